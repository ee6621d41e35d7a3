namespace REX.Common
{
	/// <summary>
	/// Build and product metadata constants; Version is kept by hand and must match Major, Minor,
	/// Patch and Compilation joined with dots.
	/// </summary>
	internal class REXFileProperties
	{
		public const string Major = "2027";

		public const string Minor = "0";

		public const string Patch = "0";

		public const string Compilation = "5402";

		public const string Version = "2027.0.0.5402";

		public const string Company = "Contoso Ltd.";

		public const string Copyright = "© 2026 Contoso Ltd. All rights reserved.";

		public const string Trademark = "Contoso Ltd.";
	}
}
