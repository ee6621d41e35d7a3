namespace Autodesk.Common
{
    internal class RSAFileProperties
    {
        public const string Major = "40";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "12707";
        /// <summary>
        /// Version repeats Major, Minor, Patch and Compilation joined by dots, so a change to any
        /// part must be made here as well.
        /// </summary>
        public const string Version = "40.0.0.12707";
        public const string Company = "Autodesk, Inc.";
        public const string Description = "Robot Structural Analysis Professional";
        public const string Product = "Robot Structural Analysis Professional 2027";
        public const string Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk®";
    }
}
