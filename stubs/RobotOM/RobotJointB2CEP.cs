// Stand-in for the analysis host's COM object model (type library RobotOM): the frame knee joint (RJointKnee, a
// beam fixed to a column, or to another beam, by an end plate bolted or welded to it) with its members, end plate,
// column plates, bolts, haunches (brackets), tension plates, stiffeners, welds and code parameters. Every value is
// one of the joint's stored parameters (names under the part's prefix, e.g. "FrontPlate.Thick"); the bolt classes
// and diameters are the host's bolt catalogue. The stand-in designs and checks nothing.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
    /// <summary>What the beam of a knee joint meets: a column (its flange), a column that goes on above, or a beam.</summary>
    public enum IRJointKneeType
    {
        I_JKT_BEAM_COLUMN = 0,
        I_JKT_BEAM_COLUMN_CONTINUE = 1,
        I_JKT_BEAM_BEAM = 2,
    }

    /// <summary>A plate of the knee joint: width, height, thickness, material, whether it exists and its place.</summary>
    public class RJointKneePlate : RJointPart
    {
        internal RJointKneePlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public bool Exist { get => GetInt("Exist") != 0; set => SetInt("Exist", value ? 1 : 0); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        /// <summary>Distance from the beam flange (column plates) or the plate's extension above the beam (end plate).</summary>
        public double PosUp { get => GetDouble("PosUp"); set => SetDouble("PosUp", value); }
        public double PosDown { get => GetDouble("PosDown"); set => SetDouble("PosDown", value); }
    }

    /// <summary>The end plate's bolts: class and size by name, rows and columns, the spacings and the bolts in each row.</summary>
    public class RJointKneeBolts : RJointPart
    {
        internal RJointKneeBolts(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public string ClassName { get => GetText("ClassName"); set => SetText("ClassName", value); }
        public string DiameterName { get => GetText("DiameterName"); set => SetText("DiameterName", value); }
        public int Rows { get => GetInt("Rows"); set => SetInt("Rows", value); }
        public int Cols { get => GetInt("Cols"); set => SetInt("Cols", value); }
        public double DistFromUpperEdge { get => GetDouble("DistFromUpperEdge"); set => SetDouble("DistFromUpperEdge", value); }
        public IRJointBoltShearPortion ShearPortion { get => GetEnum<IRJointBoltShearPortion>("ShearPortion"); set => SetEnum("ShearPortion", value); }
        /// <summary>Horizontal spacings (m), space-separated.</summary>
        public double[] HorSpacing { get => GetList("HorSpacing"); set => SetList("HorSpacing", value); }
        public double[] VerSpacing { get => GetList("VerSpacing"); set => SetList("VerSpacing", value); }
        public double[] BoltsInRows { get => GetList("BoltsInRows"); set => SetList("BoltsInRows", value); }

        private double[] GetList(string name)
        {
            return GetText(name).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        private void SetList(string name, double[] values)
        {
            SetText(name, string.Join(" ", values.Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
        }
    }

    /// <summary>A haunch under or over the beam (0 none, 1 a haunch, 2 a vertical stiffener in its place).</summary>
    public class RJointKneeBracket : RJointPart
    {
        internal RJointKneeBracket(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Type { get => GetInt("Type"); set => SetInt("Type", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double FlangeThick { get => GetDouble("FlangeThick"); set => SetDouble("FlangeThick", value); }
        public double WebThick { get => GetDouble("WebThick"); set => SetDouble("WebThick", value); }
        public double Angle { get => GetDouble("Angle"); set => SetDouble("Angle", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
        public double WeldFlange { get => GetDouble("WeldFlange"); set => SetDouble("WeldFlange", value); }
        public double WeldWeb { get => GetDouble("WeldWeb"); set => SetDouble("WeldWeb", value); }
    }

    /// <summary>A pair of stiffeners (at the upper and the lower beam flange).</summary>
    public class RJointKneeStiffeners : RJointPart
    {
        internal RJointKneeStiffeners(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public bool Exist { get => GetInt("Exist") != 0; set => SetInt("Exist", value ? 1 : 0); }
        public double UpThick { get => GetDouble("UpThick"); set => SetDouble("UpThick", value); }
        public double DownThick { get => GetDouble("DownThick"); set => SetDouble("DownThick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>The column web's stiffening: 0 none, 1 a web plate, 2 a diagonal (its side: 0 left, 1 right, 2 both).</summary>
    public class RJointKneeWebStiffener : RJointPart
    {
        internal RJointKneeWebStiffener(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Type { get => GetInt("Type"); set => SetInt("Type", value); }
        public int DiagonalType { get => GetInt("DiagonalType"); set => SetInt("DiagonalType", value); }
        public double DiagonalThick { get => GetDouble("DiagonalThick"); set => SetDouble("DiagonalThick", value); }
        public bool PlateBilateral { get => GetInt("PlateBilateral") != 0; set => SetInt("PlateBilateral", value ? 1 : 0); }
        public RJointKneePlate Plate => Part("Plate", (v, p) => new RJointKneePlate(v, p));
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>The knee joint's welds (throats, m).</summary>
    public class RJointKneeWelds : RJointPart
    {
        internal RJointKneeWelds(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Flange { get => GetDouble("Flange"); set => SetDouble("Flange", value); }
        public double Web { get => GetDouble("Web"); set => SetDouble("Web", value); }
        public double Stiffener { get => GetDouble("Stiffener"); set => SetDouble("Stiffener", value); }
        public double PlateHorizontal { get => GetDouble("PlateHorizontal"); set => SetDouble("PlateHorizontal", value); }
        public double PlateVertical { get => GetDouble("PlateVertical"); set => SetDouble("PlateVertical", value); }
    }

    /// <summary>
    /// A frame knee joint (JCT_FRAME_KNEE joints of the model file): the column and the beam, how they are fixed,
    /// and its components. Code parameters are stored by name under "Code." (Code.Friction, Code.Length, ...).
    /// </summary>
    public class RJointKnee : RJointBeamConnection
    {
        internal RJointKnee(RJointConnectionServer server, Dictionary<string, string> values)
            : base(server, IRJointConnectionType.JCT_FRAME_KNEE, values)
        {
        }

        public RJointProfile Column => Part("Column", (v, p) => new RJointProfile(v, p));
        public RJointProfile Beam => Part("Beam", (v, p) => new RJointProfile(v, p));

        public IRJointKneeType KneeType { get => GetEnum<IRJointKneeType>("KneeType"); set => SetEnum("KneeType", value); }
        public bool Bolted { get => GetInt("Bolted") != 0; set => SetInt("Bolted", value ? 1 : 0); }
        /// <summary>The beam's slope (degrees).</summary>
        public double BeamAngle { get => GetDouble("BeamAngle"); set => SetDouble("BeamAngle", value); }

        public RJointKneePlate FrontPlate => Part("FrontPlate", (v, p) => new RJointKneePlate(v, p));
        public RJointKneePlate ColumnPlateUp => Part("ColumnPlateUp", (v, p) => new RJointKneePlate(v, p));
        public RJointKneePlate ColumnPlateDown => Part("ColumnPlateDown", (v, p) => new RJointKneePlate(v, p));
        public RJointKneePlate TensionPlateUp => Part("TensionPlateUp", (v, p) => new RJointKneePlate(v, p));
        public RJointKneePlate TensionPlateDown => Part("TensionPlateDown", (v, p) => new RJointKneePlate(v, p));
        public RJointKneeBolts Bolts => Part("Bolts", (v, p) => new RJointKneeBolts(v, p));
        public RJointKneeBracket BracketUp => Part("BracketUp", (v, p) => new RJointKneeBracket(v, p));
        public RJointKneeBracket BracketDown => Part("BracketDown", (v, p) => new RJointKneeBracket(v, p));
        public RJointKneeStiffeners ColumnStiffeners => Part("ColumnStiffeners", (v, p) => new RJointKneeStiffeners(v, p));
        public RJointKneeStiffeners BeamStiffeners => Part("BeamStiffeners", (v, p) => new RJointKneeStiffeners(v, p));
        public RJointKneeWebStiffener ColumnWebStiffener => Part("ColumnWebStiffener", (v, p) => new RJointKneeWebStiffener(v, p));
        public RJointKneeWelds Welds => Part("Welds", (v, p) => new RJointKneeWelds(v, p));

        /// <summary>A code parameter by name (0 or "" when the joint holds none).</summary>
        public double GetCodeParameter(string name) { return GetDouble("Code." + name); }
        public void SetCodeParameter(string name, double value) { SetDouble("Code." + name, value); }
        public string GetCodeText(string name) { return GetText("Code." + name); }
        public void SetCodeText(string name, string value) { SetText("Code." + name, value); }
    }
}
