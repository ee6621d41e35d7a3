using REX.Common;

namespace REX.NTC2008SecondaryElements.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the analysis-host modules' shared one. Closing it stores the
    /// secondary elements in the model.
    /// </summary>
    public class MainForm : REXModuleMainForm<MainForm>
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }

        protected override void OnExtensionClosing()
        {
            StoreSecondaryMarks(ThisExtension);
        }

        /// <summary>
        /// The list of secondary elements is kept in memory while the module is open; when it closes
        /// with a changed list, the marks are written into the model's parameter schema.
        /// </summary>
        internal static void StoreSecondaryMarks(REXExtension Ext)
        {
            Data data = ((Extension)Ext).Data;
            if (data.listModified)
            {
                data.secElementsList.SetParameters();
                data.listModified = false;
            }
        }
    }
}
