/*
 * Holds build and publisher strings as constants; Version spells out Major, Minor, Patch and
 * Compilation joined by dots, so changing one part means editing Version too.
 */
namespace REX.Common 
{
    internal class REXFileProperties
    {
		public REXFileProperties() { }

        public const string Major = "2027";
        public const string Minor = "0";
        public const string Patch = "0";
        public const string Compilation = "5402";
        public const string Version = "2027.0.0.5402";
        public const string Company = "Example Engineering, Inc.";
        public const string Copyright = "\u00A9 2026 Example Engineering, Inc. All rights reserved.";
        public const string Trademark = "Example Engineering, Inc.";
    }
}
