using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the modules' shared one, with the OK button under it (the module hides its
    /// Calculations menu: OK sends, as the framework's Finish, and closes; File > Close closes without).
    /// </summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            Controls.Add(OkButtonPanel("Buttons", "ButtonOK", REXCommandType.Finish));
        }

        /// <summary>
        /// The window's layout is the shared one: nothing of its own to place.
        /// </summary>
        public void SetLayout()
        {
        }
    }
}
