using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Autodesk.Common
{
    [ComVisibleAttribute(false)]
    public class RegistryConsts
    {
        #region Registry Path

        /// <summary>
        /// Major and minor only, so all patch and build versions share the same registry location.
        /// </summary>
        public const string RsaVersion = TextIDs.MajorVersion + "." + TextIDs.MinorVersion;

        public const string RootOld = "Software\\Autodesk\\Structural";
        public const string RootNew = "Software\\Autodesk";
        // Common location for all RSA components data
        public const string Components = RootOld + "\\RSAComponents\\" + RsaVersion;

        // Common location for all RSA install data
        public const string Rsa = RootOld + "\\RSA\\" + RsaVersion;


        #endregion
    }
}
