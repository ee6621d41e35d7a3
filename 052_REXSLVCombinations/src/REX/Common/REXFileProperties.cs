namespace REX.Common
{
    internal class REXFileProperties
    {
        public const string Major = "2025";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5209";
        /// <summary>
        /// Version joins Major, Minor, Patch and Compilation with dots, so changing any part means
        /// editing this string to match.
        /// </summary>
        public const string Version = "2025.0.0.5209";
        public const string Company = "Example Software Ltd.";
        public const string Copyright = "© 2024 Example Software Ltd. All rights reserved.";
        public const string Trademark = "Example Software Ltd.";
    }
}
