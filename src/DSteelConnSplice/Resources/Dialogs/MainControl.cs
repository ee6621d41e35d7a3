using System;
using REX.Common;
using REX.Common.Steel.Connections;
using AppResources = REX.DSteelConnSplice.Properties.Resources;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>Main control of the splice editor (the shared joint editor control).</summary>
    public class MainControl : ConnectionMainControl
    {
        public MainControl(REXExtension Ext)
            : base(Ext, AppResources.ResourceManager)
        {
        }

        /// <summary>
        /// Fills the toolbox icons of the pages, in the order of the pages (eLayouts), with the
        /// beam-beam or column-column set of the joint; a symmetrical joint shows one flange plates
        /// page and one flange bolts page for both flanges.
        /// </summary>
        public void SetImageList(bool symmetrical)
        {
            bool beams = ((Extension)ThisExtension).ThisData.General.subType == Data.GeneralParams.SubType.beam2beam;
            string kind = beams ? "List_B2B_" : "List_C2C_";
            string[] names = new string[]
            {
                "Geom", "Settings", "WebPlates",
                symmetrical ? "FlangesPlates" : beams ? "UpperPlates" : "RightPlates",
                beams ? "LowerPlates" : "LeftPlates",
                "BoltsWeb",
                symmetrical ? "BoltsFlanges" : beams ? "BoltsUpperFlange" : "BoltsRightFlange",
                beams ? "BoltsLowerFlange" : "BoltsLeftFlange",
                "Welds"
            };
            SetImageList(Array.ConvertAll(names, name => kind + name));
        }
    }
}
