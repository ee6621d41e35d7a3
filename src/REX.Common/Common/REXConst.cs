namespace REX.Common
{
    /// <summary>
    /// The version name the framework is dedicated to: the registry key, user folders and parameter
    /// files of this generation carry it.
    /// </summary>
    public static class REXConst
    {
        public const string ENG_DedicatedVersionName = REXFileProperties.Major;

        /// <summary>
        /// The version before: its parameter files and definitions are still read.
        /// </summary>
        public static readonly string ENG_DedicatedCompatibileVersionName = (int.Parse(ENG_DedicatedVersionName) - 1).ToString();
    }
}
