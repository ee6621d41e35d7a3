using System.Windows.Forms;
using REX.Common;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    /// <summary>
    /// Main control of the extension: the modules' shared one (tool menu, page toolbox); the extension hides
    /// the file and print commands it doesn't offer (Extension.OnCreateLayout). The window's calculation command
    /// (which generates the ticked content) is offered at the top of the tool menu's File drop-down, above Close.
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
            ToolStripItem Calc = ((ToolStripMenuItem)((MenuStrip)Controls.Find("Menu", true)[0]).Items["MenuItemCalculations"]).DropDownItems["MenuItemCalc"];
            ((ToolStripDropDownItem)((ToolStrip)Controls.Find("ToolMenu", true)[0]).Items["ToolStripButtonFile"]).DropDownItems.Insert(0, Calc);
        }
    }
}
