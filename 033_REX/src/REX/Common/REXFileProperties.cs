/*
 * Holds string constants for version and company metadata, where Version is the four version parts
 * joined with dots.
 */
namespace REX.Common
{
    class REXFileProperties
    {
        public const string Major = "2026";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5301";
        public const string Version = "2026.0.0.5301";
        public const string Company = "Example Software, Inc.";
        public const string Copyright = "© 2025 Example Software, Inc. All rights reserved.";
        public const string Trademark = "Example Software, Inc.";
    }
}
