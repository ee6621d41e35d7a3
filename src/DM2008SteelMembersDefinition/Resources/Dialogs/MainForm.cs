using REX.Common;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the analysis-host modules' shared one.
    /// </summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
