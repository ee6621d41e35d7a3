/*
 * Holds the program's version and branding strings as compile-time constants. Version joins the
 * four parts with dots, giving "38.0.0.11110".
 */
namespace Autodesk.Common
{
	internal class RSAFileProperties
	{
		// Just keep these string version strings here as Constants
		public const string Major = "38";
		public const string Minor = "0";
		public const string Patch = "0";
		public const string Compilation = "11110";
		/// <summary>
		/// Version is built only from constants, so it is itself a constant; editing any part
		/// changes it on the next build.
		/// </summary>
		public const string Version = Major + "." + Minor + "." + Patch + "." + Compilation;

		public const string Company = "Autodesk, Inc.";
		public const string Description = "Robot Structural Analysis Professional";
		public const string Product = "Robot Structural Analysis Professional 2025";
		public const string Copyright = "© 2024 Autodesk, Inc. All rights reserved.";
		public const string Trademark = "Autodesk®";
	}
}
