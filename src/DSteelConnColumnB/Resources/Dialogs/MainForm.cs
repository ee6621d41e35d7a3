using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>Main window of the column base editor (the shared joint editor window).</summary>
    public class MainForm : ConnectionMainForm
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
