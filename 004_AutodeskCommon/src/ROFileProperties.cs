/*
 * String constants for the assembly's version and file metadata. Version holds Major, Minor, Patch
 * and Compilation joined by dots, so editing a part means editing Version as well.
 */
namespace Autodesk.Common
{
    [System.Reflection.Obfuscation(Exclude = true)]
    class ROFileProperties
    {
        public const string Major = "40";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "12707";
        public const string Version = "40.0.0.12707";
		public const string Company = "Autodesk, Inc.";
        public const string Description = "Structural Common Component";
        public const string Product = "Structural Common Component 2027";
        public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk®";
    }
}
