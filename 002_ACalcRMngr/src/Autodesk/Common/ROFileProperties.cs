/*
 * File property constants; Version is joined at compile time from the four number parts, which
 * gives "40.0.0.12707".
 */
namespace Autodesk.Common
{
    class ROFileProperties
    {
        public const string Major = "40";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "12707";

        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

        public const string Company = "Autodesk, Inc.";
        public const string Description = "Structural Common Component";
        public const string Product = "Structural Common Component 2027";
        public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk®";
    }
}
