// Stand-in for the analysis host's COM object model (type library RobotOM): the tubular truss node joint (RJointTube)
// with its chord, post and diagonals, stiffeners, brackets, transverse plates and welds. Every value is one of the
// joint's stored parameters (names under the part's prefix, e.g. "DiagLeftUpper.Gap"), in the host's base units
// (m); angles in degrees. The stand-in designs and checks nothing.
using System;
using System.Collections.Generic;

namespace RobotOM
{
    /// <summary>The kind of a tubular truss node (KK is the KT node).</summary>
    public enum IRJointTubeType
    {
        I_TJTT_T = 0,
        I_TJTT_Y = 1,
        I_TJTT_X = 2,
        I_TJTT_N = 3,
        I_TJTT_K = 4,
        I_TJTT_KK = 5,
    }

    public enum IRJointAngleUnit
    {
        I_AU_DEGREES = 0,
        I_AU_RADIANS = 1,
        // the gusset joint's names
        I_AUNIT_DEGREES = I_AU_DEGREES, I_AUNIT_RADIANS = I_AU_RADIANS,
    }

    /// <summary>The angle of a joint bar's profile in a chosen unit (the profile stores degrees), by the accessors the tube node calls.</summary>
    public partial class RJointProfile
    {
        public double get_AngleExt(IRJointAngleUnit unit)
        {
            return AngleExt[unit];
        }

        public void set_AngleExt(IRJointAngleUnit unit, double value)
        {
            AngleExt[unit] = value;
        }
    }

    /// <summary>A plate of the node (stiffener, bracket, transverse plate): whether it exists (1) and its dimensions.</summary>
    public class RJointTubePlate : RJointPart
    {
        internal RJointTubePlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
    }

    /// <summary>The chord of the node: its bar, length, rotation about its axis (Gamma) and eccentricity.</summary>
    public class RJointTubeFlangeProfile : RJointPart
    {
        internal RJointTubeFlangeProfile(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Gamma { get => GetDouble("Gamma"); set => SetDouble("Gamma", value); }
        public double Excentr { get => GetDouble("Excentr"); set => SetDouble("Excentr", value); }
    }

    /// <summary>The post of the node: whether it exists, its bar, length and rotation about its axis.</summary>
    public class RJointTubePostProfile : RJointPart
    {
        internal RJointTubePostProfile(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public bool Exist { get => GetInt("Exist") != 0; set => SetInt("Exist", value ? 1 : 0); }
        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Gamma { get => GetDouble("Gamma"); set => SetDouble("Gamma", value); }
    }

    /// <summary>A diagonal of the node: its bar, angle to the chord (degrees), length, gap and overlap, rotation about its axis.</summary>
    public class RJointTubeDiagProfile : RJointPart
    {
        internal RJointTubeDiagProfile(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));
        public double Angle { get => GetDouble("Angle"); set => SetDouble("Angle", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Gap { get => GetDouble("Gap"); set => SetDouble("Gap", value); }
        public double Overlap { get => GetDouble("Overlap"); set => SetDouble("Overlap", value); }
        public double Gamma { get => GetDouble("Gamma"); set => SetDouble("Gamma", value); }
    }

    /// <summary>
    /// A tubular truss node (JCT_TUBE joints of the model file): the chord (Flange), the post and up to three
    /// diagonals, and the plates and welds that join them.
    /// </summary>
    public class RJointTube : RJointConnection
    {
        internal RJointTube(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_TUBE, values)
        {
        }

        public IRJointTubeType TubeType { get => GetEnum<IRJointTubeType>("TubeType"); set => SetEnum("TubeType", value); }

        public RJointTubeFlangeProfile Flange => Part("Flange", (v, p) => new RJointTubeFlangeProfile(v, p));
        public RJointTubePostProfile PostUpper => Part("PostUpper", (v, p) => new RJointTubePostProfile(v, p));
        public RJointTubeDiagProfile DiagLeftUpper => Part("DiagLeftUpper", (v, p) => new RJointTubeDiagProfile(v, p));
        public RJointTubeDiagProfile DiagLeftLower => Part("DiagLeftLower", (v, p) => new RJointTubeDiagProfile(v, p));
        public RJointTubeDiagProfile DiagRightUpper => Part("DiagRightUpper", (v, p) => new RJointTubeDiagProfile(v, p));

        public RJointTubePlate StiffLateral => Part("StiffLateral", (v, p) => new RJointTubePlate(v, p));
        public RJointTubePlate StiffHoriz => Part("StiffHoriz", (v, p) => new RJointTubePlate(v, p));
        public string StiffMaterial { get => GetText("StiffMaterial"); set => SetText("StiffMaterial", value); }
        public string StiffHBracketMaterial { get => GetText("StiffHBracketMaterial"); set => SetText("StiffHBracketMaterial", value); }

        public RJointTubePlate TransversePlate => Part("TransversePlate", (v, p) => new RJointTubePlate(v, p));
        public RJointTubePlate TransversePlateLeft => Part("TransversePlateLeft", (v, p) => new RJointTubePlate(v, p));
        public string TransversePlateMaterial { get => GetText("TransversePlateMaterial"); set => SetText("TransversePlateMaterial", value); }
        public string TransversePlateLeftMaterial { get => GetText("TransversePlateLeftMaterial"); set => SetText("TransversePlateLeftMaterial", value); }

        public double ThickStiffWebChord { get => GetDouble("ThickStiffWebChord"); set => SetDouble("ThickStiffWebChord", value); }
        public bool IsStiffWebChordDiagLeft { get => GetInt("IsStiffWebChordDiagLeft") != 0; set => SetInt("IsStiffWebChordDiagLeft", value ? 1 : 0); }
        public bool IsStiffWebChordDiagRight { get => GetInt("IsStiffWebChordDiagRight") != 0; set => SetInt("IsStiffWebChordDiagRight", value ? 1 : 0); }
        public bool IsStiffWebChordPost { get => GetInt("IsStiffWebChordPost") != 0; set => SetInt("IsStiffWebChordPost", value ? 1 : 0); }
        public bool IsEccentricityTake { get => GetInt("IsEccentricityTake") != 0; set => SetInt("IsEccentricityTake", value ? 1 : 0); }

        public RJointWeld WeldDiag => Part("WeldDiag", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldStiff => Part("WeldStiff", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldStiffWebChord => Part("WeldStiffWebChord", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldTransPlate => Part("WeldTransPlate", (v, p) => new RJointWeld(v, p));
        public RJointWeld WeldTransPlateLeft => Part("WeldTransPlateLeft", (v, p) => new RJointWeld(v, p));
    }
}
