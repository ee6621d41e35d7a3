using REX.Common;

namespace REX.DRevitContentGenerator.Resources.Dialogs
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
    }
}
