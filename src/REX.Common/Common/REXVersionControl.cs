namespace REX.Common
{
    /// <summary>
    /// Version and platform facts of the running framework.
    /// </summary>
    public static class REXVersionControl
    {
        public const string ENG_DedicatedVersionName = REXConst.ENG_DedicatedVersionName;

        /// <summary>
        /// True in a 64-bit process, where modules may have x64 variants beside the x86 ones.
        /// </summary>
        public static bool IsX64Architecture
        {
            get { return System.Environment.Is64BitProcess; }
        }
    }
}
