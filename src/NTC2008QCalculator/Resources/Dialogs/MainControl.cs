using REX.Common;

namespace REX.NTC2008QCalculator.Resources.Dialogs
{
    /// <summary>
    /// Main control of the module: the analysis-host modules' shared one, without the report's
    /// "save as" and print items (the calculator writes no report).
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            RemoveItems(MenuItemSaveAs, MenuItemPrint, ToolStripMenuItemSaveAs, ToolStripMenuItemPrint, ToolStripSeparatorAPrint);
        }
    }
}
