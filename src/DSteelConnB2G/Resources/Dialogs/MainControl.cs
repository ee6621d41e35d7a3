using REX.Common;
using REX.Common.Steel.Connections;
using REX.DSteelConnBeamData;
using AppResources = REX.DSteelConnB2G.Properties.Resources;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
    /// <summary>Main control of the beam-to-girder editor (the shared joint editor control).</summary>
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
                web ? "List_Geom" : "List_FlangeGeom", web ? "List_Profiles" : "List_FlangeProfiles", web ? "List_Angle" : "List_FlangeAngle",
                web ? "List_Plate" : "List_FlangePlate", "List_Seats", "List_Stiffs", web ? "List_WeldsAnglePlate" : "List_FlangeWeldsAnglePlate",
                "List_WeldsSeats", web ? "List_BoltsAngle" : "List_FlangeBoltsAngle", web ? "List_BoltsPlate" : "List_FlangeBoltsPlate", "List_BoltsSeats", "List_BoltsStiff");
        }
    }
}
