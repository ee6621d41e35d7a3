/*
 * Registry key paths as constants. Components and Rsa are built at compile time from RootOld and
 * RsaVersion, so changing RsaVersion moves both keys.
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
