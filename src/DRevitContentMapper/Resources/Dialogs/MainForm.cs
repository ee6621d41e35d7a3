using REX.Common;

namespace REX.DRevitContentMapper
{
    /// <summary>
    /// Main window of the extension: the modules' shared one.
    /// </summary>
    class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
