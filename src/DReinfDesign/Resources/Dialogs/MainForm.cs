using REX.Common;

namespace REX.DReinfDesign.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the modules' shared one.
    /// </summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }

        /// <summary>
        /// The window's layout is the shared one: nothing of its own to place.
        /// </summary>
        public void SetLayout()
        {
        }
    }
}
