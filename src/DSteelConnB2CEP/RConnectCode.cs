namespace REX.Common
{
    /// <summary>The analysis host's steel joint check codes the pages test for.</summary>
    public static class RConnectCode
    {
        public enum CheckCode
        {
            /// <summary>The PN-90 (B2) check of a bolted knee joint: its omega coefficients page.</summary>
            RIS_B2_CHECK = 508,
        }
    }
}
