using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnGussBracing.Properties.Resources;

namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
    /// <summary>Main control of the gusset bracing editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>Fills the toolbox icons of the pages, in the order of the pages.</summary>
        public void SetImageList()
        {
            SetImageList("List_Geom", "List_Bars13", "List_Bars24", "List_Connectors13", "List_Connectors24", "List_Plate");
        }
    }
}
