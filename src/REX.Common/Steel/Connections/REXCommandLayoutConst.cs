namespace REX.Common
{
    /// <summary>
    /// The commands an older connection extension asks its window to offer, as bits of Layout.ConstOptions above the
    /// REXUI.SetupOptions bits: the preferences and the languages. The joint windows built here have neither
    /// command, so no layout reads these bits.
    /// </summary>
    public enum REXCommandLayoutConst : long
    {
        RX_Preferences = 1 << 17,
        RX_Languages = 1 << 18,
    }
}
