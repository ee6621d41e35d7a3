// ReSharper disable once CheckNamespace
namespace REX.Common
{
    /// <summary>
    /// REX file properties
    /// </summary>
    // ReSharper disable InconsistentNaming
    internal class REXFileProperties
    {
        public const string Major = "2025";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5215";
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

        public const string Company = "Autodesk, Inc.";
        public const string Copyright = "© 2024 Autodesk, Inc. All rights reserved.";
        public const string Trademark = "Autodesk, Inc.";
    }
}
