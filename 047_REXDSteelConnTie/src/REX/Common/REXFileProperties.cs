using System;

namespace REX.Common
{
    internal class REXFileProperties
    {
        public const string Major = "2025";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5215";
        /// <summary>
        /// Literal equal to Major, Minor, Patch and Compilation joined by dots, so a change to any
        /// part must be repeated here.
        /// </summary>
        public const string Version = "2025.0.0.5215";

        public const string Company = "Example Vendor Ltd.";
        public const string Copyright = "© 2024 Example Vendor Ltd. All rights reserved.";
        public const string Trademark = "Example Vendor Ltd.";
    }
}
