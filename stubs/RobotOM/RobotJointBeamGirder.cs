// Stand-in for the analysis host's COM object model (type library RobotOM): the beam-to-girder joint
// (RJointBeamGirder) with its beams, angles, plates, seats, stiffeners, bolts and welds. Every value is one of the
// joint's stored parameters (names under the part's prefix, e.g. "AngleRight.Element.Length"); the joint's bolt
// classes and diameters are the host's bolt catalogue. The stand-in designs and checks nothing.
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
    /// <summary>The components of a beam-to-girder joint; the order follows the editor's element types.</summary>
    public enum IRJointElementType
    {
        I_SNG_BEAM_W_WEB = 0,
        I_SNG_BEAM_W_FLANGE = 1,
        I_SNG_BEAM_W_STIFF3 = 2,
        I_SNG_BEAM_W_STIFF4 = 3,
        I_SNG_BEAM_W_SEAT = 4,
        I_SNG_BEAM_W_WEB_SEAT = 5,
        I_SNG_BEAM_W_PLATE4 = 6,
        I_SNG_BEAM_BEAM = 7,
        I_SNG_BEAM_BEAM_STIFF3 = 8,
        I_SNG_BEAM_BEAM_STIFF34 = 9,
        I_SNG_BEAM_BEAM_STIFF4 = 10,
        I_SNG_BEAM_BEAM_STIFF44 = 11,
        I_SNG_BEAM_BEAM_SEAT = 12,
        I_SNG_BEAM_W_WEB_BEAM_WEB_SEAT = 13,
        I_SNG_BEAM_BEAM_W_WEB_SEAT = 14,
        I_SNG_BEAM_BEAM_W_WEB_BEAM_WEB_SEAT = 15,
        I_SNG_BEAM_W_WEB_PLATE = 16,
        I_SNG_BEAM_W_WEB_PLATE_WELD = 17,
        I_SNG_BEAM_BEAM_W_WEB_PLATE_WELD = 18,
        I_SNG_BEAM_BEAM_W_WEB_PLATE_WELD_SEAT = 19,
        I_SNG_BEAM_BEAM_W_WEB_PLATE_SEAT = 20,
        I_SNG_BEAM_W_WEB_BEAM_PLATE_WELD_SEAT = 21,
    }

    public enum IRJointConnectorsType
    {
        I_JCT_BOLTED = 0,
        I_JCT_WELDED = 1,
        I_CT_BOLTED = I_JCT_BOLTED,
        I_CT_WELDED = I_JCT_WELDED,
    }

    public enum IRJointWeldType
    {
        I_JWT_BUTT = 0,
        I_JWT_FILLET = 1,
        I_WT_BUTT = I_JWT_BUTT,
        I_WT_FILLET = I_JWT_FILLET,
    }

    public enum IRJointAngleProfilePosition
    {
        I_APP_NORMAL = 0,
        I_APP_REVERSED = 1,
        I_APP_LONG = I_APP_NORMAL,
        I_APP_SHORT = I_APP_REVERSED,
    }

    public enum IRJointAngleType
    {
        I_AT_VERTICAL = 0,
        I_AT_HORIZONTAL = 1,
    }

    /// <summary>A weld of a component: its kind and throat thickness.</summary>
    public class RJointWeld : RJointPart
    {
        internal RJointWeld(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointWeldType Type { get => GetEnum<IRJointWeldType>("Type"); set => SetEnum("Type", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
    }

    /// <summary>The bolt group's class, diameter, grid and shear plane, the part all bolt groups share.</summary>
    public class RJointBoltsBase : RJointPart
    {
        internal RJointBoltsBase(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public string ClassName { get => GetText("ClassName"); set => SetText("ClassName", value); }
        public int Diameter { get => GetInt("Diameter"); set => SetInt("Diameter", value); }
        public string DiameterName { get => GetText("DiameterName"); set => SetText("DiameterName", value); }
        public int Rows { get => GetInt("Rows"); set => SetInt("Rows", value); }
        public int Cols { get => GetInt("Cols"); set => SetInt("Cols", value); }
        public double SpacingV { get => GetDouble("SpacingV"); set => SetDouble("SpacingV", value); }
        public double SpacingH { get => GetDouble("SpacingH"); set => SetDouble("SpacingH", value); }
        public int CenterElement { get => GetInt("CenterElement"); set => SetInt("CenterElement", value); }
        public IRJointBoltShearPortion ShearPortion { get => GetEnum<IRJointBoltShearPortion>("ShearPortion"); set => SetEnum("ShearPortion", value); }
    }

    /// <summary>Bolts through the beam, placed from the beam's upper and vertical edges.</summary>
    public class RJointBeamBolts : RJointBoltsBase
    {
        internal RJointBeamBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double DistFromUpperBeamEdge { get => GetDouble("DistFromUpperBeamEdge"); set => SetDouble("DistFromUpperBeamEdge", value); }
        public double DistFromVertBeamEdge { get => GetDouble("DistFromVertBeamEdge"); set => SetDouble("DistFromVertBeamEdge", value); }
    }

    /// <summary>Bolts through the main member (the girder), placed from the element's edges.</summary>
    public class RJointMainBolts : RJointBoltsBase
    {
        internal RJointMainBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double DistFromUpperElementEdge { get => GetDouble("DistFromUpperElementEdge"); set => SetDouble("DistFromUpperElementEdge", value); }
        public double DistFromVertElementEdge { get => GetDouble("DistFromVertElementEdge"); set => SetDouble("DistFromVertElementEdge", value); }
    }

    /// <summary>Bolts of a seat, placed from the seat arm's edges.</summary>
    public class RJointBeamGirderSeatBolts : RJointBoltsBase
    {
        internal RJointBeamGirderSeatBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double DistFromPerpendicularArmEdge { get => GetDouble("DistFromPerpendicularArmEdge"); set => SetDouble("DistFromPerpendicularArmEdge", value); }
        public double DistFromVertEdge { get => GetDouble("DistFromVertEdge"); set => SetDouble("DistFromVertEdge", value); }
    }

    /// <summary>The end of a beam cut back at the girder: cut length and the heights cut off above and below.</summary>
    public class RJointCutEnd : RJointPart
    {
        internal RJointCutEnd(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double HeightUpper { get => GetDouble("HeightUpper"); set => SetDouble("HeightUpper", value); }
        public double HeightLower { get => GetDouble("HeightLower"); set => SetDouble("HeightLower", value); }
    }

    /// <summary>A beam of the joint: its bar and its cut end.</summary>
    public class RJointBeam : RJointPart
    {
        internal RJointBeam(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public RJointCutEnd CutEnd => Part("CutEnd", (v, p) => new RJointCutEnd(v, p));
    }

    /// <summary>The angle itself: its section, length, position on the beam and arm orientation.</summary>
    public class RJointAngle : RJointPart
    {
        internal RJointAngle(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double DistFromUpperBeamEdge { get => GetDouble("DistFromUpperBeamEdge"); set => SetDouble("DistFromUpperBeamEdge", value); }
        public IRJointAngleProfilePosition ProfilePosition { get => GetEnum<IRJointAngleProfilePosition>("ProfilePosition"); set => SetEnum("ProfilePosition", value); }
        public IRJointAngleType Type { get => GetEnum<IRJointAngleType>("Type"); set => SetEnum("Type", value); }
    }

    /// <summary>The web angles of one beam: the angle, how it is fixed to beam and girder, its welds and bolts.</summary>
    public class RJointBeamGirderAngle : RJointPart
    {
        internal RJointBeamGirderAngle(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointAngle Element => Part("Element", (v, p) => new RJointAngle(v, p));
        public IRJointConnectorsType ConnectorsBeam { get => GetEnum<IRJointConnectorsType>("ConnectorsBeam"); set => SetEnum("ConnectorsBeam", value); }
        public IRJointConnectorsType ConnectorsMain { get => GetEnum<IRJointConnectorsType>("ConnectorsMain"); set => SetEnum("ConnectorsMain", value); }
        public int CenterElement { get => GetInt("CenterElement"); set => SetInt("CenterElement", value); }
        public RJointWeld WeldsMain => Part("WeldsMain", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamBolts(v, p));
        public RJointMainBolts BoltsMain => Part("BoltsMain", (v, p) => new RJointMainBolts(v, p));
    }

    /// <summary>The fin plate of one beam.</summary>
    public class RJointBeamPlate : RJointPart
    {
        internal RJointBeamPlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public bool OneSided { get => GetInt("OneSided") != 0; set => SetInt("OneSided", value ? 1 : 0); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public double DistFromUpperBeamEdge { get => GetDouble("DistFromUpperBeamEdge"); set => SetDouble("DistFromUpperBeamEdge", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public IRJointConnectorsType ConnectorsType { get => GetEnum<IRJointConnectorsType>("ConnectorsType"); set => SetEnum("ConnectorsType", value); }
        public int CenterElement { get => GetInt("CenterElement"); set => SetInt("CenterElement", value); }
        public RJointWeld WeldsMain => Part("WeldsMain", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamBolts(v, p));
    }

    /// <summary>An angle seat above or below one beam.</summary>
    public class RJointBeamGirderSeat : RJointPart
    {
        internal RJointBeamGirderSeat(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public IRJointConnectorsType ConnectorsToBeamFlange { get => GetEnum<IRJointConnectorsType>("ConnectorsToBeamFlange"); set => SetEnum("ConnectorsToBeamFlange", value); }
        public IRJointConnectorsType ConnectorsToWebType { get => GetEnum<IRJointConnectorsType>("ConnectorsToWebType"); set => SetEnum("ConnectorsToWebType", value); }
        public IRJointAngleProfilePosition ProfilePosition { get => GetEnum<IRJointAngleProfilePosition>("ProfilePosition"); set => SetEnum("ProfilePosition", value); }
        public RJointWeld WeldsGirder => Part("WeldsGirder", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamGirderSeatBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamGirderSeatBolts(v, p));
        public RJointBeamGirderSeatBolts BoltsGirder => Part("BoltsGirder", (v, p) => new RJointBeamGirderSeatBolts(v, p));
    }

    /// <summary>A stiffener plate of the girder at one beam, with its cuts, welds and bolts.</summary>
    public class RJointBeamGirderStiffener : RJointPart
    {
        internal RJointBeamGirderStiffener(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public IRJointConnectorsType ConnectorsType { get => GetEnum<IRJointConnectorsType>("ConnectorsType"); set => SetEnum("ConnectorsType", value); }
        public double CutEdge { get => GetDouble("CutEdge"); set => SetDouble("CutEdge", value); }
        public double CutHeightUp { get => GetDouble("CutHeightUp"); set => SetDouble("CutHeightUp", value); }
        public double CutHeightDown { get => GetDouble("CutHeightDown"); set => SetDouble("CutHeightDown", value); }
        public double CutLength { get => GetDouble("CutLength"); set => SetDouble("CutLength", value); }
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamBolts(v, p));
    }

    /// <summary>
    /// What the beam joints (beam-to-girder, beam-to-column) share: the symmetry, the left beam, the shear portion of
    /// all bolts, and the host's bolt catalogue.
    /// </summary>
    public abstract class RJointBeamConnection : RJointConnection
    {
        internal RJointBeamConnection(RJointConnectionServer server, IRJointConnectionType type, Dictionary<string, string> values)
            : base(server, type, values)
        {
        }

        public bool IsSymetric { get => GetInt("IsSymetric") != 0; set => SetInt("IsSymetric", value ? 1 : 0); }
        public bool BeamLeftExist { get => GetInt("BeamLeftExist") != 0; set => SetInt("BeamLeftExist", value ? 1 : 0); }
        public bool IsShearPortionAllBolts { get => GetInt("IsShearPortionAllBolts") != 0; set => SetInt("IsShearPortionAllBolts", value ? 1 : 0); }
        public IRJointBoltShearPortion ShearPortionAllBolts { get => GetEnum<IRJointBoltShearPortion>("ShearPortionAllBolts"); set => SetEnum("ShearPortionAllBolts", value); }

        /// <summary>The host's bolt classes.</summary>
        public RobotNamesArray BoltsClassVector => new RobotNamesArray(BoltClasses);

        /// <summary>The host's metric bolt sizes by name (M16), and their diameters (m) in the same order.</summary>
        public RobotNamesArray BoltsDimensionNamesVector => new RobotNamesArray(BoltDiameters.Select(d => "M" + d));
        public RobotDoubleArray BoltsDimensionsVector => new RobotDoubleArray(BoltDiameters.Select(d => d / 1000.0));

        internal static readonly string[] BoltClasses = { "4.6", "4.8", "5.6", "5.8", "6.8", "8.8", "10.9" };
        internal static readonly int[] BoltDiameters = { 12, 14, 16, 18, 20, 22, 24, 27, 30, 33, 36 };

        /// <summary>The bolt diameter (m) the host gives a new joint on a wall that thick: the largest catalogue size up to twice it (else the smallest).</summary>
        internal static double DefaultBolt(double thick)
        {
            double bolt = BoltDiameters.LastOrDefault(b => b <= 2000 * thick + 1e-6) / 1000.0;
            return bolt > 0 ? bolt : BoltDiameters[0] / 1000.0;
        }

        /// <summary>The value rounded up to the step (a new joint's sizes).</summary>
        internal static double Up(double x, double step) => System.Math.Ceiling(x / step - 1e-6) * step;
    }

    /// <summary>
    /// A beam-to-girder joint: the girder, the right beam and an optional left beam, and the components that join
    /// them (JCT_BEAM_GIRDER joints of the model file).
    /// </summary>
    public class RJointBeamGirder : RJointBeamConnection
    {
        internal RJointBeamGirder(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_BEAM_GIRDER, values)
        {
        }

        public RJointProfile Girder => Part("Girder", (v, p) => new RJointProfile(v, p));
        public RJointBeam BeamLeft => Part("BeamLeft", (v, p) => new RJointBeam(v, p));
        public RJointBeam BeamRight => Part("BeamRight", (v, p) => new RJointBeam(v, p));

        public double DistGirderToBeamLeft { get => GetDouble("DistGirderToBeamLeft"); set => SetDouble("DistGirderToBeamLeft", value); }
        public double DistGirderToBeamRight { get => GetDouble("DistGirderToBeamRight"); set => SetDouble("DistGirderToBeamRight", value); }
        public double DistGirderFlangeToBeamFlangeLeft { get => GetDouble("DistGirderFlangeToBeamFlangeLeft"); set => SetDouble("DistGirderFlangeToBeamFlangeLeft", value); }
        public double DistGirderFlangeToBeamFlangeRight { get => GetDouble("DistGirderFlangeToBeamFlangeRight"); set => SetDouble("DistGirderFlangeToBeamFlangeRight", value); }

        public RJointBeamGirderAngle AngleLeft => Part("AngleLeft", (v, p) => new RJointBeamGirderAngle(v, p));
        public RJointBeamGirderAngle AngleRight => Part("AngleRight", (v, p) => new RJointBeamGirderAngle(v, p));
        public RJointBeamPlate PlateLeft => Part("PlateLeft", (v, p) => new RJointBeamPlate(v, p));
        public RJointBeamPlate PlateRight => Part("PlateRight", (v, p) => new RJointBeamPlate(v, p));
        public RJointBeamGirderSeat SeatLeftUp => Part("SeatLeftUp", (v, p) => new RJointBeamGirderSeat(v, p));
        public RJointBeamGirderSeat SeatLeftDown => Part("SeatLeftDown", (v, p) => new RJointBeamGirderSeat(v, p));
        public RJointBeamGirderSeat SeatRightUp => Part("SeatRightUp", (v, p) => new RJointBeamGirderSeat(v, p));
        public RJointBeamGirderSeat SeatRightDown => Part("SeatRightDown", (v, p) => new RJointBeamGirderSeat(v, p));
        public RJointBeamGirderStiffener StiffenerLeft => Part("StiffenerLeft", (v, p) => new RJointBeamGirderStiffener(v, p));
        public RJointBeamGirderStiffener StiffenerRight => Part("StiffenerRight", (v, p) => new RJointBeamGirderStiffener(v, p));

        public IRJointElementType ElementType { get => GetEnum<IRJointElementType>("ElementType"); set => SetEnum("ElementType", value); }
    }
}
