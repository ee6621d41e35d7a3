using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    /// <summary>Main window of the column-in-footing editor (the shared joint editor window).</summary>
    public class MainForm : ConnectionMainForm
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
