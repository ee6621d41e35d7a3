using REX.Common;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    /// <summary>Main window of the tube truss node editor (the shared joint editor window).</summary>
    public class MainForm : ConnectionMainForm
    {
        public MainForm(REXExtension Ext)
            : base(Ext)
        {
        }
    }
}
