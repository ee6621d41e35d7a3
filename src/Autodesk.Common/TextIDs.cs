namespace Autodesk.Common
{
    /// <summary>
    /// Product version parts that RegistryConsts, ROFileProperties and the online help read.
    /// </summary>
    internal static class TextIDs
    {
        public const string MajorVersion = "40";
        public const string MinorVersion = "0";
        public const string PatchVersion = "0";
        public const string BuildVersion = "12707";
    }
}
