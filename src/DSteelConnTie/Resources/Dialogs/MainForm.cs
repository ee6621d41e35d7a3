using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>Main window of the extension (the shared joint editor window).</summary>
    public class MainForm : ConnectionMainForm
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
