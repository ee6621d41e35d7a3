namespace REX.Common
{
    /// <summary>
    /// The layout options of the older connection extensions, named by what they show; they are bits of
    /// REXUI.SetupOptions (Layout.ConstOptions): the list of pages, the pages' dialog tab and the view tab.
    /// </summary>
    public enum REXLayoutConst : long
    {
        RX_Tree = REXUI.SetupOptions.List,
        RX_Multiline = REXUI.SetupOptions.TabDialog,
        RX_Examples = REXUI.SetupOptions.TabView,
    }
}
