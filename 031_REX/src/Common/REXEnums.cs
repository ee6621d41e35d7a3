/*
 * Declares the process architecture values x86, x64 and Other inside a static class.
 */
namespace REX.Common
{
    static class REXEnums
    {
        public enum ProcessArchitecture
        {
            x86,
            x64,
            Other
        }
    }
}
