using REX.Common;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    /// <summary>
    /// Main control of the module: the analysis-host modules' shared one (menus, toolbar, page toolbox,
    /// dialog/view/report tabs).
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
