using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnB2CEP.Properties.Resources;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>Main control of the end-plate joint editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }
    }
}
