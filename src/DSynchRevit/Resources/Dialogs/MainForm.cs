using REX.Common;

namespace REX.DSynchRevit.Resources.Dialogs
{
    /// <summary>Main window of the extension: the modules' shared one.</summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }

    /// <summary>Main control of the extension: the modules' shared one.</summary>
    public class MainControl : REXModuleMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
