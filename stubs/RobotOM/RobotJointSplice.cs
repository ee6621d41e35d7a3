// Stand-in for the analysis host's COM object model (type library RobotOM): the splice of two beams or two columns
// (RJointSplice), a joint of Project.Connections; its plates, bolt sets and welds read and write the joint's stored
// parameters (see RobotJoints.cs). Lengths are in the host's interface units; flags are 1 or 0. The bolt classes and
// diameters are the host's bolt catalogue.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
    public enum IRJointSpliceType
    {
        JST_BEAM_2_BEAM = 0,
        JST_COLUMN_2_COLUMN = 1,
    }

    public enum IRJointSplicePlateType
    {
        JSPT_WEB = 0,
        JSPT_UPPER_FLANGE_EXTERNAL = 1,
        JSPT_UPPER_FLANGE_INTERNAL = 2,
        JSPT_LOWER_FLANGE_EXTERNAL = 3,
        JSPT_LOWER_FLANGE_INTERNAL = 4,
    }

    public enum IRJointSplicePlatesSetType
    {
        JSPST_PRIMARY_WEB_SET = 0,
        JSPST_SECONDARY_WEB_SET = 1,
        JSPST_PRIMARY_UPPER_FLANGE_SET = 2,
        JSPST_SECONDARY_UPPER_FLANGE_SET = 3,
        JSPST_PRIMARY_LOWER_FLANGE_SET = 4,
        JSPST_SECONDARY_LOWER_FLANGE_SET = 5,
    }

    public enum IRJointSplicePlateJointType
    {
        JSPJT_BOLTED = 0,
        JSPJT_WELDED = 1,
    }

    public enum IRJointSpliceBoltsSetType
    {
        JSBST_WEB_LEFT = 0,
        JSBST_WEB_RIGHT = 1,
        JSBST_UPPER_FLANGE_LEFT = 2,
        JSBST_UPPER_FLANGE_RIGHT = 3,
        JSBST_LOWER_FLANGE_LEFT = 4,
        JSBST_LOWER_FLANGE_RIGHT = 5,
    }

    public enum IRJointSpliceBoltsConnectionCategory
    {
        JSBCC_A = 0,
        JSBCC_B = 1,
        JSBCC_C = 2,
    }

    /// <summary>A splice plate: kind, whether it is there, centred or one-sided, its size and distances.</summary>
    public class RJointSplicePlate : RJointPart
    {
        internal RJointSplicePlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointSplicePlateType Type { get => GetEnum<IRJointSplicePlateType>("Type"); set => SetEnum("Type", value); }
        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
        public int Center { get => GetInt("Center"); set => SetInt("Center", value); }
        public int OneSided { get => GetInt("OneSided"); set => SetInt("OneSided", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public double DistanceFromEdgeOrPrimaryBarAxis { get => GetDouble("DistanceFromEdgeOrPrimaryBarAxis"); set => SetDouble("DistanceFromEdgeOrPrimaryBarAxis", value); }
        public double DistanceFromPrimaryBarEdge { get => GetDouble("DistanceFromPrimaryBarEdge"); set => SetDouble("DistanceFromPrimaryBarEdge", value); }
        public double DistanceFromSecondaryBarEdge { get => GetDouble("DistanceFromSecondaryBarEdge"); set => SetDouble("DistanceFromSecondaryBarEdge", value); }
    }

    /// <summary>A bolt set of the splice: its place, bolts, grid, edge distances and friction values.</summary>
    public class RJointSpliceBolts : RJointPart
    {
        internal RJointSpliceBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointSpliceBoltsSetType SetType { get => GetEnum<IRJointSpliceBoltsSetType>("SetType"); set => SetEnum("SetType", value); }
        public double Diameter { get => GetDouble("Diameter"); set => SetDouble("Diameter", value); }
        public string DiameterName { get => GetText("DiameterName"); set => SetText("DiameterName", value); }
        public string ClassName { get => GetText("ClassName"); set => SetText("ClassName", value); }
        public IRJointBoltShearPortion ShearPortion { get => GetEnum<IRJointBoltShearPortion>("ShearPortion"); set => SetEnum("ShearPortion", value); }
        public IRJointSpliceBoltsConnectionCategory ConnectionCategory { get => GetEnum<IRJointSpliceBoltsConnectionCategory>("ConnectionCategory"); set => SetEnum("ConnectionCategory", value); }
        public double SlipFactor { get => GetDouble("SlipFactor"); set => SetDouble("SlipFactor", value); }
        public double Ks { get => GetDouble("Ks"); set => SetDouble("Ks", value); }
        public int Center { get => GetInt("Center"); set => SetInt("Center", value); }
        public int Rows { get => GetInt("Rows"); set => SetInt("Rows", value); }
        public int Cols { get => GetInt("Cols"); set => SetInt("Cols", value); }
        public double DistanceFromHorizontalEdge { get => GetDouble("DistanceFromHorizontalEdge"); set => SetDouble("DistanceFromHorizontalEdge", value); }
        public double DistanceFromVerticalEdge { get => GetDouble("DistanceFromVerticalEdge"); set => SetDouble("DistanceFromVerticalEdge", value); }
        public double SpacingH { get => GetDouble("SpacingH"); set => SetDouble("SpacingH", value); }
        public double SpacingV { get => GetDouble("SpacingV"); set => SetDouble("SpacingV", value); }
    }

    /// <summary>The weld thicknesses of the welded splice, per flange side and bar.</summary>
    public class RJointSpliceWelds : RJointPart
    {
        internal RJointSpliceWelds(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double WebThicknessPrimary { get => GetDouble("WebThicknessPrimary"); set => SetDouble("WebThicknessPrimary", value); }
        public double WebThicknessSecondary { get => GetDouble("WebThicknessSecondary"); set => SetDouble("WebThicknessSecondary", value); }
        public double UpperFlangeExternalThicknessPrimary { get => GetDouble("UpperFlangeExternalThicknessPrimary"); set => SetDouble("UpperFlangeExternalThicknessPrimary", value); }
        public double UpperFlangeExternalThicknessSecondary { get => GetDouble("UpperFlangeExternalThicknessSecondary"); set => SetDouble("UpperFlangeExternalThicknessSecondary", value); }
        public double UpperFlangeInternalThicknessPrimary { get => GetDouble("UpperFlangeInternalThicknessPrimary"); set => SetDouble("UpperFlangeInternalThicknessPrimary", value); }
        public double UpperFlangeInternalThicknessSecondary { get => GetDouble("UpperFlangeInternalThicknessSecondary"); set => SetDouble("UpperFlangeInternalThicknessSecondary", value); }
        public double LowerFlangeExternalThicknessPrimary { get => GetDouble("LowerFlangeExternalThicknessPrimary"); set => SetDouble("LowerFlangeExternalThicknessPrimary", value); }
        public double LowerFlangeExternalThicknessSecondary { get => GetDouble("LowerFlangeExternalThicknessSecondary"); set => SetDouble("LowerFlangeExternalThicknessSecondary", value); }
        public double LowerFlangeInternalThicknessPrimary { get => GetDouble("LowerFlangeInternalThicknessPrimary"); set => SetDouble("LowerFlangeInternalThicknessPrimary", value); }
        public double LowerFlangeInternalThicknessSecondary { get => GetDouble("LowerFlangeInternalThicknessSecondary"); set => SetDouble("LowerFlangeInternalThicknessSecondary", value); }
    }

    /// <summary>A splice: the two bars' profiles, the general choices, plates, bolt sets and welds.</summary>
    public class RJointSplice : RJointConnection
    {
        internal RJointSplice(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_SPLICE, values)
        {
        }

        public RJointProfile PrimaryProfile => Part("PrimaryProfile", (v, p) => new RJointProfile(v, p));
        public RJointProfile SecondaryProfile => Part("SecondaryProfile", (v, p) => new RJointProfile(v, p));
        public RJointSpliceWelds Welds => Part("Welds", (v, p) => new RJointSpliceWelds(v, p));

        public IRJointSpliceType SubType { get => GetEnum<IRJointSpliceType>("SubType"); set => SetEnum("SubType", value); }
        public int Symmetrical { get => GetInt("Symmetrical"); set => SetInt("Symmetrical", value); }
        public int AlignUpperBarsEdge { get => GetInt("AlignUpperBarsEdge"); set => SetInt("AlignUpperBarsEdge", value); }
        public int TheSameMaterialForAllComponents { get => GetInt("TheSameMaterialForAllComponents"); set => SetInt("TheSameMaterialForAllComponents", value); }
        public int TheSameSettingsForAllBolts { get => GetInt("TheSameSettingsForAllBolts"); set => SetInt("TheSameSettingsForAllBolts", value); }
        public int TheSameThicknessForWebWelds { get => GetInt("TheSameThicknessForWebWelds"); set => SetInt("TheSameThicknessForWebWelds", value); }
        public int TheSameThicknessForFlangeWelds { get => GetInt("TheSameThicknessForFlangeWelds"); set => SetInt("TheSameThicknessForFlangeWelds", value); }
        public double DistanceBetweenBarsEdge { get => GetDouble("DistanceBetweenBarsEdge"); set => SetDouble("DistanceBetweenBarsEdge", value); }
        public double DistanceFromBarAxis { get => GetDouble("DistanceFromBarAxis"); set => SetDouble("DistanceFromBarAxis", value); }

        /// <summary>The host's bolt catalogue: its metric bolt sizes by name (M16) and its bolt classes.</summary>
        public RobotNamesArray BoltsDimensionNamesVector => new RobotNamesArray(RJointBeamConnection.BoltDiameters.Select(d => "M" + d));
        public RobotNamesArray BoltsClassVector => new RobotNamesArray(RJointBeamConnection.BoltClasses);

        public RJointSplicePlate get_Plate(IRJointSplicePlateType type) => Part("Plate" + type, (v, p) => new RJointSplicePlate(v, p));
        public RJointSpliceBolts get_Bolts(IRJointSpliceBoltsSetType type) => Part("Bolts" + type, (v, p) => new RJointSpliceBolts(v, p));
        public IRJointSplicePlateJointType get_PlateJointType(IRJointSplicePlatesSetType set) => GetEnum<IRJointSplicePlateJointType>("PlateJointType" + set);
        public void set_PlateJointType(IRJointSplicePlatesSetType set, IRJointSplicePlateJointType type) => SetEnum("PlateJointType" + set, type);

        /// <summary>
        /// What the host gives a new splice, from the first bar's section (d, bf, tw, tf, root radius r): a 10 mm gap;
        /// bolts 8.8 of the largest catalogue size up to twice the web plate, edge distances 2.5 and spacings 3.5 bolt
        /// diameters (up to 5 mm), as many rows as fit across each plate, one column on the web and two on the flanges;
        /// web plates tw thick (up to the mm) as high as the straight web (down to 10 mm), flange plates tf thick, the
        /// external ones as wide as the flange, the internal ones (not there) beside the web; every plate centred, as long
        /// as its bolts on both bars and the gap; welds half the web thickness (up to the mm).
        /// </summary>
        internal void SetDefaults(IRobotBarSectionData s)
        {
            Func<double, double, double> up = RJointBeamConnection.Up;
            double d = s.GetValue(IRobotBarSectionDataValue.I_BSDV_D), bf = s.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), r = s.GetValue(IRobotBarSectionDataValue.I_BSDV_RA);
            double tw = up(s.GetValue(IRobotBarSectionDataValue.I_BSDV_TW), 0.001), tf = up(s.GetValue(IRobotBarSectionDataValue.I_BSDV_TF), 0.001);
            double bolt = RJointBeamConnection.DefaultBolt(tw);
            double e = up(2.5 * bolt, 0.005), p = up(3.5 * bolt, 0.005), inner = Math.Floor(((bf - tw) / 2 - r) / 0.005 + 1e-6) * 0.005;
            double[] widths = { Math.Floor((d - 2 * tf - 2 * r) / 0.01 + 1e-6) * 0.01, bf, inner, bf, inner };
            DistanceBetweenBarsEdge = 0.01;
            foreach (IRJointSplicePlateType type in Enum.GetValues(typeof(IRJointSplicePlateType)))
            {
                RJointSplicePlate plate = get_Plate(type);
                plate.Type = type;
                plate.Exist = type == IRJointSplicePlateType.JSPT_UPPER_FLANGE_INTERNAL || type == IRJointSplicePlateType.JSPT_LOWER_FLANGE_INTERNAL ? 0 : 1;
                plate.Center = 1;
                plate.Width = widths[(int)type];
                plate.Thick = type == IRJointSplicePlateType.JSPT_WEB ? tw : tf;
                plate.DistanceFromPrimaryBarEdge = plate.DistanceFromSecondaryBarEdge = 2 * e + (type == IRJointSplicePlateType.JSPT_WEB ? 0 : p);
                plate.Length = 2 * plate.DistanceFromPrimaryBarEdge + DistanceBetweenBarsEdge;
            }
            foreach (IRJointSpliceBoltsSetType set in Enum.GetValues(typeof(IRJointSpliceBoltsSetType)))
            {
                // the web's sets (0, 1) on the web plate, the flanges' (2, 3 and 4, 5) on the external plates (1 and 3)
                int plate = (int)set < 2 ? 0 : (int)set - 1 - (int)set % 2;
                RJointSpliceBolts bolts = get_Bolts(set);
                bolts.SetType = set;
                bolts.Diameter = bolt;
                bolts.DiameterName = "M" + Math.Round(bolt * 1000);
                bolts.ClassName = "8.8";
                bolts.ShearPortion = IRJointBoltShearPortion.I_BSP_UNTHREADED;
                bolts.SlipFactor = 0.5;
                bolts.Ks = 1;
                bolts.Rows = Math.Max(1, (int)Math.Floor((widths[plate] - 2 * e) / p + 1e-6) + 1);
                bolts.Cols = plate == 0 ? 1 : 2;
                bolts.DistanceFromHorizontalEdge = bolts.DistanceFromVerticalEdge = e;
                bolts.SpacingH = bolts.SpacingV = p;
            }
            foreach (string weld in new[] { "Web", "UpperFlangeExternal", "UpperFlangeInternal", "LowerFlangeExternal", "LowerFlangeInternal" })
                foreach (string bar in new[] { "Primary", "Secondary" })
                    Welds.SetDouble(weld + "Thickness" + bar, up(tw / 2, 0.001));
        }
    }
}
