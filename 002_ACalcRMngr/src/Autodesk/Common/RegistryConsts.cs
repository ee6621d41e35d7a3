/*
 * Registry subkey paths built from constant parts; Rsa, which Program reads for the calcr and help
 * lookups, resolves to RootOld\RSA\40.0.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Autodesk.Common
{
    [ComVisible(false)]
    public class RegistryConsts
    {
        public const string RsaVersion = "40.0";
        public const string RootOld = @"Software\Autodesk\Structural";
        public const string RootNew = @"Software\Autodesk";
        public const string Components = RootOld + @"\RSAComponents" + @"\" + RsaVersion;
        public const string Rsa = RootOld + @"\RSA" + @"\" + RsaVersion;
    }
}
