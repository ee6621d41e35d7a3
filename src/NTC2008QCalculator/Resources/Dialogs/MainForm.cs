using REX.Common;

namespace REX.NTC2008QCalculator.Resources.Dialogs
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
