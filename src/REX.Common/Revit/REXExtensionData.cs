namespace REX.Common
{
    public static class REXExtensionData
    {
        public enum DataMode { Automatic, Manual }
    }
}
