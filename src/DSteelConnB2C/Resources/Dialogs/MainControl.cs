using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnBeamData;
using AppResources = REX.DSteelConnB2C.Properties.Resources;

namespace REX.DSteelConnB2C.Resources.Dialogs
{
    /// <summary>Main control of the beam-to-column editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>
        /// Fills the toolbox icons of the pages, in the order of the pages, with the web or flange
        /// set of the joint's beam type.
        /// </summary>
        public void SetImageList()
        {
            bool web = ((Extension)ThisExtension).Data.Selection.beamType == Data.SelectionParams.BeamType.web;
            SetImageList(
                web ? "List_WebGeom" : "List_Geom", web ? "List_WebProfiles" : "List_Profiles", web ? "List_WebAngle" : "List_Angle",
                web ? "List_WebPlate" : "List_Plate", web ? "List_WebBrackets" : "List_Brackets", "List_WeldsAnglePlate", "List_WeldsSeatBracket",
                web ? "List_WebSeats" : "List_Seats", web ? "List_WebBoltsPlate" : "List_BoltsPlate", web ? "List_WebBoltsAngle" : "List_BoltsAngle",
                web ? "List_WebBoltsBrackets" : "List_BoltsBrackets", web ? "List_WebBoltsSeats" : "List_BoltsSeats");
        }
    }
}
