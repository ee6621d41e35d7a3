/*
 * Holds compile-time string constants for file metadata, with the version string built from four
 * separate parts.
 */
namespace Autodesk.Common
{
    class RSAFileProperties
    {
        public const string Major = "38";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "11110";
        /// <summary>
        /// Joining constants yields another constant, so this stays usable wherever a const is
        /// required; the parts shown give "38.0.0.11110".
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Autodesk, Inc.";
        public const string Description = "Robot Structural Analysis Professional";
        public const string Product = "Robot Structural Analysis Professional 2025";
        public const string Copyright = "© 2024 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk®";
    }
}
