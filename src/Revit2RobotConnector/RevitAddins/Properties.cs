/*
 * Holds the version and company strings of the add-in as compile-time constants.
 */
namespace RevitAddins
{
    class Properties
    {
        public const string Major = "2026";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation =
               "5301";

        /// <summary>
        /// Joins the parts with dots, giving 2026.0.0.5301; AssemblyVersion uses 0 in place of the
        /// build number.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string AssemblyVersion = Major + "." + Minor + "." + Patch + "." + "0";

        public const string
                        Company = "Autodesk, Inc.",
                        Copyright = "Copyright © 2025 Autodesk, Inc. All rights reserved.",
                        Trademark = "Autodesk, Inc.";
    }
}
