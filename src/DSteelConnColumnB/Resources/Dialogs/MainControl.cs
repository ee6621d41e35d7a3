using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnColumnB.Properties.Resources;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>Main control of the column base editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>The toolbox icons of the pages, in the order of the pages.</summary>
        public void SetImageList()
        {
            SetImageList("List_Column", "List_Plates", "List_Anchorage", "List_Stiffeners", "List_Wedge", "List_Angles", "List_Bearing", "List_Welds", "List_Foot", "List_CodeParams");
        }
    }
}
