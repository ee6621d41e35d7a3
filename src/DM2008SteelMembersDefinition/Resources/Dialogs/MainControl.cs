using REX.Common;

namespace REX.DM2008SteelMembersDefinition.Resources.Dialogs
{
    /// <summary>
    /// Main control of the module: the analysis-host modules' shared one, whose Close closes with OK: the module
    /// writes its groups and inactive bars to the model only on an OK close (ExtensionRobot.OnCanClose); the
    /// window's own close cancels.
    /// </summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }

        protected override void RunCommand(string Name)
        {
            if (Name == "MenuItemClose" || Name == "ToolStripMenuItemClose")
            {
                ThisExtension.Close();
                return;
            }
            base.RunCommand(Name);
        }
    }
}
