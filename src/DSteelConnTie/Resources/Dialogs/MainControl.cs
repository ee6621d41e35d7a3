using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnTie.Properties.Resources;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    /// <summary>Main control of the tie editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>
        /// Fills the toolbox icons of the pages, in the order of the pages (geometry, plates, connectors); the
        /// connectors of a tie of rectangular sections have their own icon.
        /// </summary>
        public void SetImageList()
        {
            bool rectangular = RobotTieFactory.TieTypeSec(((Extension)ThisExtension).ThisData.PrimaryBar.Section.type) == RobotTieFactory.TypeSec.R;
            SetImageList("GeomListBox", "PlatesListBox", rectangular ? "RectangleConnectorsListBox" : "ConnectorsListBox");
        }
    }
}
