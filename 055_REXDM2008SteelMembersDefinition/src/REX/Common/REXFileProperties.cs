namespace REX.Common
{
    class REXFileProperties
	{
		public const string Major = "2025";
		public const string Minor = "0";
		public const string Patch = "0";
		public const string Compilation = "5215";
        /// <summary>
        /// Joined with dots at compile time, so a change to any of the four parts changes Version.
        /// </summary>
        public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const string Company = "Example Corp.";
        public const string Copyright = "© 2024 " + Company + " All rights reserved.";
        public const string Trademark = Company;
    }
}
