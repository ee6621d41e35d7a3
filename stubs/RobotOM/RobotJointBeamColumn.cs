// Stand-in for the analysis host's COM object model (type library RobotOM): the beam-to-column joint
// (RJointBeamColumn) with its column and beams, angles, end plates, L and T seats, brackets (flange plates), bolts and
// welds. Every value is one of the joint's stored parameters (names under the part's prefix, e.g.
// "AngleRight.Element.Length"); the joint's bolt classes and diameters are the host's bolt catalogue. The stand-in
// designs and checks nothing.
using System.Collections.Generic;

namespace RobotOM
{
    /// <summary>The components of a beam-to-column joint, joined to the column web or flange.</summary>
    public enum IRJointBeamColumnElementType
    {
        I_BCET_ANGLE_WEB = 0,
        I_BCET_ANGLE_FLANGE = 1,
        I_BCET_PLATE_WEB = 2,
        I_BCET_PLATE_FLANGE = 3,
        I_BCET_L_SEAT_WEB = 4,
        I_BCET_L_SEAT_FLANGE = 5,
        I_BCET_T_SEAT_WEB = 6,
        I_BCET_T_SEAT_FLANGE = 7,
        I_BCET_ANGLE_LSEAT_WEB = 8,
        I_BCET_ANGLE_LSEAT_FLANGE = 9,
        I_BCET_ANGLE_TSEAT_WEB = 10,
        I_BCET_ANGLE_TSEAT_FLANGE = 11,
        I_BCET_ANGLE_BRACKET_WEB = 12,
        I_BCET_ANGLE_BRACKET_FLANGE = 13,
        I_BCET_PLATE_LSEAT_WEB = 14,
        I_BCET_PLATE_LSEAT_FLANGE = 15,
        I_BCET_PLATE_TSEAT_WEB = 16,
        I_BCET_PLATE_TSEAT_FLANGE = 17,
        I_BCET_PLATE_BRACKET_WEB = 18,
        I_BCET_PLATE_BRACKET_FLANGE = 19,
    }

    public interface IRJointAngle
    {
        RJointProfile Profile { get; }
    }

    public interface IRJointBeamAngle
    {
        RJointColumnAngle Element { get; }
    }

    public interface IRJointBeamSeatL
    {
        RJointProfile Profile { get; }
    }

    public interface IRJointBeamSeatT
    {
        RJointProfile Profile { get; }
    }

    public interface IRJointBeamColumn
    {
        RJointBeamAngle AngleLeft { get; }
        RJointBeamAngle AngleRight { get; }
        RJointBeamSeatL LSeatLeftUp { get; }
        RJointBeamSeatL LSeatLeftDown { get; }
        RJointBeamSeatL LSeatRightUp { get; }
        RJointBeamSeatL LSeatRightDown { get; }
        RJointBeamSeatT TSeatLeftUp { get; }
        RJointBeamSeatT TSeatLeftDown { get; }
        RJointBeamSeatT TSeatRightUp { get; }
        RJointBeamSeatT TSeatRightDown { get; }
    }

    /// <summary>The angle of a beam-to-column joint.</summary>
    public class RJointColumnAngle : RJointAngle, IRJointAngle
    {
        internal RJointColumnAngle(Dictionary<string, string> values, string prefix) : base(values, prefix) { }
    }

    /// <summary>The angles of one beam at the column: the angle, how it is fixed to beam and column, welds and bolts.</summary>
    public class RJointBeamAngle : RJointPart, IRJointBeamAngle
    {
        internal RJointBeamAngle(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointColumnAngle Element => Part("Element", (v, p) => new RJointColumnAngle(v, p));
        public IRJointConnectorsType ConnectorsBeam { get => GetEnum<IRJointConnectorsType>("ConnectorsBeam"); set => SetEnum("ConnectorsBeam", value); }
        public IRJointConnectorsType ConnectorsMain { get => GetEnum<IRJointConnectorsType>("ConnectorsMain"); set => SetEnum("ConnectorsMain", value); }
        public int CenterElement { get => GetInt("CenterElement"); set => SetInt("CenterElement", value); }
        public RJointWeld WeldsMain => Part("WeldsMain", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamBolts(v, p));
        public RJointMainBolts BoltsMain => Part("BoltsMain", (v, p) => new RJointMainBolts(v, p));
    }

    /// <summary>Bolts of a seat through the column, placed from the column flange's edge and the seat's edge.</summary>
    public class RJointBeamSeatMainBolts : RJointBoltsBase
    {
        internal RJointBeamSeatMainBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double DistFromFlangeEdge { get => GetDouble("DistFromFlangeEdge"); set => SetDouble("DistFromFlangeEdge", value); }
        public double DistFromVertElementEdge { get => GetDouble("DistFromVertElementEdge"); set => SetDouble("DistFromVertElementEdge", value); }
    }

    /// <summary>A seat above or below one beam (an angle, or a T): connectors, length, section, welds and bolts.</summary>
    public class RJointBeamSeat : RJointPart
    {
        internal RJointBeamSeat(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public IRJointConnectorsType ConnectorsToBeam { get => GetEnum<IRJointConnectorsType>("ConnectorsToBeam"); set => SetEnum("ConnectorsToBeam", value); }
        public IRJointConnectorsType ConnectorsToMain { get => GetEnum<IRJointConnectorsType>("ConnectorsToMain"); set => SetEnum("ConnectorsToMain", value); }
        public RJointWeld WeldsMain => Part("WeldsMain", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsBeam => Part("WeldsBeam", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts BoltsBeam => Part("BoltsBeam", (v, p) => new RJointBeamBolts(v, p));
        public RJointBeamSeatMainBolts BoltsMain => Part("BoltsMain", (v, p) => new RJointBeamSeatMainBolts(v, p));
    }

    /// <summary>An angle seat: it also has the position of its arms.</summary>
    public class RJointBeamSeatL : RJointBeamSeat, IRJointBeamSeatL
    {
        internal RJointBeamSeatL(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointAngleProfilePosition ProfilePosition { get => GetEnum<IRJointAngleProfilePosition>("ProfilePosition"); set => SetEnum("ProfilePosition", value); }
    }

    /// <summary>A T seat.</summary>
    public class RJointBeamSeatT : RJointBeamSeat, IRJointBeamSeatT
    {
        internal RJointBeamSeatT(Dictionary<string, string> values, string prefix) : base(values, prefix) { }
    }

    /// <summary>A bracket: a plate on the column at a beam flange, with its welds and bolts.</summary>
    public class RJointBeamColumnFlangePlate : RJointPart
    {
        internal RJointBeamColumnFlangePlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public IRJointConnectorsType ConnectorsType { get => GetEnum<IRJointConnectorsType>("ConnectorsType"); set => SetEnum("ConnectorsType", value); }
        public RJointWeld WeldsMain => Part("WeldsMain", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldsFlange => Part("WeldsFlange", (v, p) => new RJointWeld(v, p));
        public RJointBeamBolts Bolts => Part("Bolts", (v, p) => new RJointBeamBolts(v, p));
    }

    /// <summary>
    /// A beam-to-column joint: the column, the right beam and an optional left beam, and the components that join
    /// them (JCT_BEAM_COLUMN joints of the model file).
    /// </summary>
    public class RJointBeamColumn : RJointBeamConnection, IRJointBeamColumn
    {
        internal RJointBeamColumn(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_BEAM_COLUMN, values)
        {
        }

        public RJointProfile Column => Part("Column", (v, p) => new RJointProfile(v, p));
        public RJointProfile BeamLeft => Part("BeamLeft", (v, p) => new RJointProfile(v, p));
        public RJointProfile BeamRight => Part("BeamRight", (v, p) => new RJointProfile(v, p));
        public RJointCutEnd BeamLeftCutEnd => Part("BeamLeftCutEnd", (v, p) => new RJointCutEnd(v, p));
        public RJointCutEnd BeamRightCutEnd => Part("BeamRightCutEnd", (v, p) => new RJointCutEnd(v, p));

        public double DistColumnToBeamLeft { get => GetDouble("DistColumnToBeamLeft"); set => SetDouble("DistColumnToBeamLeft", value); }
        public double DistColumnToBeamRight { get => GetDouble("DistColumnToBeamRight"); set => SetDouble("DistColumnToBeamRight", value); }

        public RJointBeamAngle AngleLeft => Part("AngleLeft", (v, p) => new RJointBeamAngle(v, p));
        public RJointBeamAngle AngleRight => Part("AngleRight", (v, p) => new RJointBeamAngle(v, p));
        public RJointBeamPlate PlateLeft => Part("PlateLeft", (v, p) => new RJointBeamPlate(v, p));
        public RJointBeamPlate PlateRight => Part("PlateRight", (v, p) => new RJointBeamPlate(v, p));
        public RJointBeamSeatL LSeatLeftUp => Part("LSeatLeftUp", (v, p) => new RJointBeamSeatL(v, p));
        public RJointBeamSeatL LSeatLeftDown => Part("LSeatLeftDown", (v, p) => new RJointBeamSeatL(v, p));
        public RJointBeamSeatL LSeatRightUp => Part("LSeatRightUp", (v, p) => new RJointBeamSeatL(v, p));
        public RJointBeamSeatL LSeatRightDown => Part("LSeatRightDown", (v, p) => new RJointBeamSeatL(v, p));
        public RJointBeamSeatT TSeatLeftUp => Part("TSeatLeftUp", (v, p) => new RJointBeamSeatT(v, p));
        public RJointBeamSeatT TSeatLeftDown => Part("TSeatLeftDown", (v, p) => new RJointBeamSeatT(v, p));
        public RJointBeamSeatT TSeatRightUp => Part("TSeatRightUp", (v, p) => new RJointBeamSeatT(v, p));
        public RJointBeamSeatT TSeatRightDown => Part("TSeatRightDown", (v, p) => new RJointBeamSeatT(v, p));
        public RJointBeamColumnFlangePlate BracketLeftUp => Part("BracketLeftUp", (v, p) => new RJointBeamColumnFlangePlate(v, p));
        public RJointBeamColumnFlangePlate BracketLeftDown => Part("BracketLeftDown", (v, p) => new RJointBeamColumnFlangePlate(v, p));
        public RJointBeamColumnFlangePlate BracketRightUp => Part("BracketRightUp", (v, p) => new RJointBeamColumnFlangePlate(v, p));
        public RJointBeamColumnFlangePlate BracketRightDown => Part("BracketRightDown", (v, p) => new RJointBeamColumnFlangePlate(v, p));

        public IRJointBeamColumnElementType ElementType { get => GetEnum<IRJointBeamColumnElementType>("ElementType"); set => SetEnum("ElementType", value); }
    }
}
