namespace Autodesk.REX.Framework
{
    /// <summary>
    /// The window's constant options (Layout.ConstOptions) named by what the window offers: the menu-driven window
    /// with its pages (tool menu, no docking, sized to its pages; the module's window holds its run command in the tool menu), the list of the pages, and the regional settings
    /// and help entries of the menu (bits above REXUI.SetupOptions' and REXLayoutOption's).
    /// </summary>
    public static class REXELayoutConstOptions
    {
        public const long MENU_LAYOUTS = (long)(global::REX.Common.REXUI.SetupOptions.ToolMenu | global::REX.Common.REXUI.SetupOptions.DisableDocking | global::REX.Common.REXUI.SetupOptions.AutoSizeForm);
        public const long MENU_LAYOUTS_LIST = (long)global::REX.Common.REXUI.SetupOptions.List;
        public const long MENU_PREF_REGIONAL_SETTINGS = 524288;
        public const long MENU_HELP = 1048576;
    }
}
