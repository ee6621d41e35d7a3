// Stand-in for the analysis host's COM object model (type library RobotOM): the tie of two bars (RJointTie, a joint
// of Project.Connections, kind I_JCT_RIBKNEECONN): the two bars' profiles, the plates, the stiffeners and the
// connectors (bolts, welds); they read and write the joint's stored parameters (see RobotJoints.cs). Lengths are in
// the host's interface units (m, its base units); flags are 1 or 0. The bolt classes and diameters are the host's bolt catalogue. The stand-in designs
// and checks nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
    public enum IRJointTieStiffenersType
    {
        I_STIFFENERTYPE_NO = 0,
        I_STIFFENERTYPE_Radial = 1,
        I_STIFFENERTYPE_Radial2Bolts = 2,
        I_STIFFENERTYPE_Vertical = 3,
        I_STIFFENERTYPE_Horizontal = 4,
        I_STIFFENERTYPE_VerticalAndHorizontal = 5,
    }

    public enum IRJointTieBoltsConnectionCategory
    {
        I_CONNECTIONCATEGORY_D = 0,
        I_CONNECTIONCATEGORY_E = 1,
        I_CONNECTIONCATEGORY_F = 2,
    }

    public enum IRJointTieBoltsArrangementType
    {
        I_ARRANGEMENTTYPE_Circular = 0,
        I_ARRANGEMENTTYPE_Rectangular = 1,
        I_ARRANGEMENTTYPE_Edge = 2,
    }

    /// <summary>The stiffeners of the tie: their kind, size, cuts and material.</summary>
    public class RJointTieStiffeners : RJointPart
    {
        internal RJointTieStiffeners(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointTieStiffenersType Type { get => GetEnum<IRJointTieStiffenersType>("Type"); set => SetEnum("Type", value); }
        public double Heigth { get => GetDouble("Heigth"); set => SetDouble("Heigth", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Thickness { get => GetDouble("Thickness"); set => SetDouble("Thickness", value); }
        public double CutVertical { get => GetDouble("CutVertical"); set => SetDouble("CutVertical", value); }
        public double CutHorizontal { get => GetDouble("CutHorizontal"); set => SetDouble("CutHorizontal", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>The end plates of the tie: size and material.</summary>
    public class RJointTiePlates : RJointPart
    {
        internal RJointTiePlates(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>
    /// The bolts joining the plates: size and class, category, arrangement (on a circle, a rectangle or along the
    /// edges), counts, edge distances and spacings.
    /// </summary>
    public class RJointTieBolts : RJointPart
    {
        internal RJointTieBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public string DiameterName { get => GetText("DiameterName"); set => SetText("DiameterName", value); }
        public string ClassName { get => GetText("ClassName"); set => SetText("ClassName", value); }

        /// <summary>The diameter (m) of the catalogue size the bolts have (M16: 0.016).</summary>
        public double Diameter
        {
            get
            {
                string name = DiameterName;
                double diameter;
                return name.StartsWith("M") && double.TryParse(name.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out diameter) ? diameter / 1000.0 : 0.0;
            }
        }

        public IRJointTieBoltsConnectionCategory ConnectionCategory { get => GetEnum<IRJointTieBoltsConnectionCategory>("ConnectionCategory"); set => SetEnum("ConnectionCategory", value); }
        public IRJointTieBoltsArrangementType Arrangement { get => GetEnum<IRJointTieBoltsArrangementType>("Arrangement"); set => SetEnum("Arrangement", value); }
        public int CircularNumber { get => GetInt("CircularNumber"); set => SetInt("CircularNumber", value); }
        public int VerticalNumber { get => GetInt("VerticalNumber"); set => SetInt("VerticalNumber", value); }
        public int HorizontalNumber { get => GetInt("HorizontalNumber"); set => SetInt("HorizontalNumber", value); }
        public double DistanceFromHorizontalRectPlateEdge { get => GetDouble("DistanceFromHorizontalRectPlateEdge"); set => SetDouble("DistanceFromHorizontalRectPlateEdge", value); }
        public double DistanceFromVerticalRectPlateEdge { get => GetDouble("DistanceFromVerticalRectPlateEdge"); set => SetDouble("DistanceFromVerticalRectPlateEdge", value); }
        public double DistanceFromHorizontalRectProfileEdge { get => GetDouble("DistanceFromHorizontalRectProfileEdge"); set => SetDouble("DistanceFromHorizontalRectProfileEdge", value); }
        public double DistanceFromVerticalRectProfileEdge { get => GetDouble("DistanceFromVerticalRectProfileEdge"); set => SetDouble("DistanceFromVerticalRectProfileEdge", value); }
        public double DistanceFromCirclePlateEdge { get => GetDouble("DistanceFromCirclePlateEdge"); set => SetDouble("DistanceFromCirclePlateEdge", value); }
        public int HorizontalSpacingInputByDistanceFromEdge { get => GetInt("HorizontalSpacingInputByDistanceFromEdge"); set => SetInt("HorizontalSpacingInputByDistanceFromEdge", value); }
        public int VerticalSpacingInputByDistanceFromEdge { get => GetInt("VerticalSpacingInputByDistanceFromEdge"); set => SetInt("VerticalSpacingInputByDistanceFromEdge", value); }
        public double HorizontalSpacing { get => GetDouble("HorizontalSpacing"); set => SetDouble("HorizontalSpacing", value); }
        public double VerticalSpacing { get => GetDouble("VerticalSpacing"); set => SetDouble("VerticalSpacing", value); }
    }

    /// <summary>The welds of the bars (a_w) and of the stiffeners (a_s): their kind and thickness.</summary>
    public class RJointTieWelds : RJointPart
    {
        internal RJointTieWelds(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double a_w { get => GetDouble("a_w"); set => SetDouble("a_w", value); }
        public double a_s { get => GetDouble("a_s"); set => SetDouble("a_s", value); }
        public IRJointWeldType BarsType { get => GetEnum<IRJointWeldType>("BarsType"); set => SetEnum("BarsType", value); }
        public IRJointWeldType StiffenersType { get => GetEnum<IRJointWeldType>("StiffenersType"); set => SetEnum("StiffenersType", value); }
    }

    /// <summary>The connectors of the tie: bolts and welds.</summary>
    public class RJointTieConnectors : RJointPart
    {
        internal RJointTieConnectors(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointTieBolts Bolts => Part("Bolts", (v, p) => new RJointTieBolts(v, p));
        public RJointTieWelds Welds => Part("Welds", (v, p) => new RJointTieWelds(v, p));
    }

    /// <summary>A tie: the primary and secondary bars' profiles, the plates, stiffeners and connectors.</summary>
    public class RJointTie : RJointConnection
    {
        internal RJointTie(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.I_JCT_RIBKNEECONN, values)
        {
        }

        public RJointProfile PrimaryProfile => Part("PrimaryProfile", (v, p) => new RJointProfile(v, p));
        public RJointProfile SecondaryProfile => Part("SecondaryProfile", (v, p) => new RJointProfile(v, p));
        public RJointTiePlates Plates => Part("Plates", (v, p) => new RJointTiePlates(v, p));
        public RJointTieStiffeners Stiffeners => Part("Stiffeners", (v, p) => new RJointTieStiffeners(v, p));
        public RJointTieConnectors Connectors => Part("Connectors", (v, p) => new RJointTieConnectors(v, p));

        public int TheSameMaterialForAllComponents { get => GetInt("TheSameMaterialForAllComponents"); set => SetInt("TheSameMaterialForAllComponents", value); }
        public int VaryingLoads { get => GetInt("VaryingLoads"); set => SetInt("VaryingLoads", value); }

        /// <summary>The host's bolt classes, and its metric bolt sizes by name (M16).</summary>
        public RobotNamesArray BoltsClassVector => new RobotNamesArray(RJointBeamConnection.BoltClasses);
        public RobotNamesArray BoltsDimensionNamesVector => new RobotNamesArray(RJointBeamConnection.BoltDiameters.Select(d => "M" + d));

        /// <summary>
        /// What the host gives a new tie, from the first bar's section (d, bf, wall tw): bolts 8.8 of the largest catalogue
        /// size up to twice the wall, 1.5 diameters (up to 5 mm) from the plate's edges, on a circle around a round tube (as
        /// many as fit 3.5 diameters apart, up to 5 mm), else two by two in the corners; plates the section and seven bolt
        /// diameters (up to 10 mm), twice the wall thick; stiffeners radial on a round tube, else vertical, as high as the
        /// plate beyond the section (down to 5 mm), twice as long, the wall thick, cut a quarter of their height; fillet
        /// welds 0.7 the wall on the bars and half the stiffener on the stiffeners (up to the mm).
        /// </summary>
        internal void SetDefaults(IRobotBarSectionData s)
        {
            Func<double, double, double> up = RJointBeamConnection.Up;
            double d = s.GetValue(IRobotBarSectionDataValue.I_BSDV_D), bf = s.GetValue(IRobotBarSectionDataValue.I_BSDV_BF), t = up(s.GetValue(IRobotBarSectionDataValue.I_BSDV_TW), 0.001);
            bool round = s.ShapeType == IRobotBarSectionShapeType.I_BSST_TRON;
            double bolt = RJointBeamConnection.DefaultBolt(t);
            double e = up(1.5 * bolt, 0.005), p = up(3.5 * bolt, 0.005);
            Plates.Length = up(bf + 7 * bolt, 0.01);
            Plates.Width = up(d + 7 * bolt, 0.01);
            Plates.Thick = 2 * t;
            RJointTieBolts bolts = Connectors.Bolts;
            bolts.DiameterName = "M" + Math.Round(bolt * 1000);
            bolts.ClassName = "8.8";
            bolts.Arrangement = round ? IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Circular : IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Rectangular;
            bolts.CircularNumber = (int)Math.Floor(Math.PI * (Plates.Width - 2 * e) / p + 1e-6);
            bolts.VerticalNumber = bolts.HorizontalNumber = 2;
            bolts.DistanceFromCirclePlateEdge = bolts.DistanceFromHorizontalRectPlateEdge = bolts.DistanceFromVerticalRectPlateEdge = e;
            bolts.HorizontalSpacing = round ? Math.PI * (Plates.Width - 2 * e) / bolts.CircularNumber : Plates.Length - 2 * e;
            bolts.VerticalSpacing = round ? bolts.HorizontalSpacing : Plates.Width - 2 * e;
            Stiffeners.Type = round ? IRJointTieStiffenersType.I_STIFFENERTYPE_Radial : IRJointTieStiffenersType.I_STIFFENERTYPE_Vertical;
            Stiffeners.Heigth = Math.Floor((Plates.Width - d) / 2 / 0.005 + 1e-6) * 0.005;
            Stiffeners.Length = 2 * Stiffeners.Heigth;
            Stiffeners.Thickness = t;
            Stiffeners.CutVertical = Stiffeners.CutHorizontal = up(Stiffeners.Heigth / 4, 0.005);
            Connectors.Welds.a_w = up(0.7 * t, 0.001);
            Connectors.Welds.a_s = up(t / 2, 0.001);
            Connectors.Welds.BarsType = Connectors.Welds.StiffenersType = IRJointWeldType.I_JWT_FILLET;
        }
    }
}
