using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnColumnC.Properties.Resources;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    /// <summary>Main control of the column-in-footing editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>The toolbox icons of the pages: column (L1), end plate (L2), foot (L3).</summary>
        public void SetImageList()
        {
            SetImageList("List_Column", "List_Plate", "List_Foot");
        }
    }
}
