using REX.Common;

namespace REX.DReinfFootingSpread.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the modules' shared one.
    /// </summary>
    internal class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }

    /// <summary>
    /// Main control of the extension: the modules' shared one (tool menu, page toolbox).
    /// </summary>
    internal class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
