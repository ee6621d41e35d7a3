using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main control of the module: the modules' shared one (menus, toolbar, page toolbox, page area).
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
