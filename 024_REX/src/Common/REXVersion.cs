/*
 * Holds one public constant string naming the dedicated version.
 */
namespace REX.Common
{
    public static class REXVersion
    {
        public const string DedicatedVersionName = "2027";
    }
}
