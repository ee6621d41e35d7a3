using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnTubeTruss.Properties.Resources;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    /// <summary>Main control of the tube truss node editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>The toolbox icons of the pages, in the order of the pages.</summary>
        public void SetImageList()
        {
            SetImageList("List_Geom", "List_Diagonals", "List_Brackets");
        }
    }
}
