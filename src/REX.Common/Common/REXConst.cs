namespace REX.Common
{
    /// <summary>
    /// Version names the framework is dedicated to: the registry key, user folders and parameter
    /// files of this generation carry the dedicated name; the compatible name selects the files of
    /// the generation whose data this one still reads ("" is the unversioned one).
    /// </summary>
    public static class REXConst
    {
        public const string ENG_DedicatedVersionName = REXFileProperties.Major;
        public const string ENG_DedicatedCompatibileVersionName = "";
    }
}
