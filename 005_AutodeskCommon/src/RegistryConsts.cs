/*
 * Builds registry key paths from constants, e.g. Components becomes
 * Software\Autodesk\Structural\RSAComponents\40.0, and Rsa is built the same way with \RSA\.
 */
namespace Autodesk.Common
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class RegistryConsts
	{
		public const string RsaVersion = "40.0";
		public const string RootOld = @"Software\Autodesk\Structural";
		public const string RootNew = @"Software\Autodesk";
		public const string Components = RootOld + @"\RSAComponents\" + RsaVersion;
		public const string Rsa = RootOld + @"\RSA\" + RsaVersion;
	}
}
