// Stand-in for the analysis host's COM object model (type library RobotOM): the steel column base (RJointColumnBase),
// a joint of Project.Connections; its plates, anchorage, stiffeners, shear key, angles, bearing plate, welds, concrete foot
// and code parameters read and write the joint's stored parameters (see RobotJoints.cs). Lengths are in the host's interface units;
// kinds are the numbers of the editor's choices; flags are 1 or 0.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
    public enum IRJointColumnBaseType
    {
        I_JCBT_FIXED = 0,
        I_JCBT_PINNED = 1,
    }

    /// <summary>A plate of the base (the plate under the column, the upper plate over the stiffeners, the base plate under a tube core): its size and steel.</summary>
    public class RJointColumnBasePlate : RJointPart
    {
        internal RJointColumnBasePlate(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>The anchorage: its kind, the anchor bolts' grid, spacings, class and diameter, the hook lengths, the shear plane, the anchor plate (its kind: 0 rectangular, 1 tube) and the washer.</summary>
    public class RJointColumnBaseAnchors : RJointPart
    {
        internal RJointColumnBaseAnchors(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Type { get => GetInt("Type"); set => SetInt("Type", value); }
        public int Rows { get => GetInt("Rows"); set => SetInt("Rows", value); }
        public int Cols { get => GetInt("Cols"); set => SetInt("Cols", value); }
        public double SpacingH { get => GetDouble("SpacingH"); set => SetDouble("SpacingH", value); }
        public double SpacingV { get => GetDouble("SpacingV"); set => SetDouble("SpacingV", value); }
        public string Class { get => GetText("Class"); set => SetText("Class", value); }
        public string DiameterName { get => GetText("DiameterName"); set => SetText("DiameterName", value); }
        public double Diameter { get => GetDouble("Diameter"); set => SetDouble("Diameter", value); }
        public double L1 { get => GetDouble("L1"); set => SetDouble("L1", value); }
        public double L2 { get => GetDouble("L2"); set => SetDouble("L2", value); }
        public double L3 { get => GetDouble("L3"); set => SetDouble("L3", value); }
        public double L4 { get => GetDouble("L4"); set => SetDouble("L4", value); }
        public IRJointBoltShearPortion ShearPortion { get => GetEnum<IRJointBoltShearPortion>("ShearPortion"); set => SetEnum("ShearPortion", value); }
        public RJointColumnBasePlate Plate => Part("Plate", (v, p) => new RJointColumnBasePlate(v, p));
        public int PlateType { get => GetInt("PlateType"); set => SetInt("PlateType", value); }
        public RJointColumnBasePlate Washer => Part("Washer", (v, p) => new RJointColumnBasePlate(v, p));
    }

    /// <summary>The base's stiffening: its kind, the upper plate flag and the stiffener's size.</summary>
    public class RJointColumnBaseStiffeners : RJointPart
    {
        internal RJointColumnBaseStiffeners(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Type { get => GetInt("Type"); set => SetInt("Type", value); }
        public int UpperPlate { get => GetInt("UpperPlate"); set => SetInt("UpperPlate", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
    }

    /// <summary>The shear key under the base plate: its kind and size (a profile key's section is the joint's Wedge profile).</summary>
    public class RJointColumnBaseWedge : RJointPart
    {
        internal RJointColumnBaseWedge(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Type { get => GetInt("Type"); set => SetInt("Type", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
    }

    /// <summary>The bearing (shim) plate: whether there is one (1) and its size and steel.</summary>
    public class RJointColumnBaseBearing : RJointPart
    {
        internal RJointColumnBaseBearing(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int Exist { get => GetInt("Exist"); set => SetInt("Exist", value); }
        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Thick { get => GetDouble("Thick"); set => SetDouble("Thick", value); }
        public string Material { get => GetText("Material"); set => SetText("Material", value); }
    }

    /// <summary>The weld thicknesses: column to plate, stiffeners, the base plate under the plate, and the shear key.</summary>
    public class RJointColumnBaseWelds : RJointPart
    {
        internal RJointColumnBaseWelds(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Column { get => GetDouble("Column"); set => SetDouble("Column", value); }
        public double Stiffeners { get => GetDouble("Stiffeners"); set => SetDouble("Stiffeners", value); }
        public double BasePlate { get => GetDouble("BasePlate"); set => SetDouble("BasePlate", value); }
        public double Wedge { get => GetDouble("Wedge"); set => SetDouble("Wedge", value); }
    }

    /// <summary>The concrete foot: its size, grout thickness and concrete.</summary>
    public class RJointColumnBaseFoot : RJointPart
    {
        internal RJointColumnBaseFoot(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public double Width { get => GetDouble("Width"); set => SetDouble("Width", value); }
        public double Height { get => GetDouble("Height"); set => SetDouble("Height", value); }
        public double GroutThick { get => GetDouble("GroutThick"); set => SetDouble("GroutThick", value); }
        public string Concrete { get => GetText("Concrete"); set => SetText("Concrete", value); }
    }

    public interface IRJointColumnSquare
    {
        RJointProfile Profile { get; }
    }

    /// <summary>
    /// The angles a pinned column stands in: their profile, length, and the bolts through each angle (their number,
    /// class and diameter name, the distance of the first from the edge and their spacing).
    /// </summary>
    public class RJointColumnSquare : RJointPart, IRJointColumnSquare
    {
        internal RJointColumnSquare(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public RJointProfile Profile => Part("Profile", (v, p) => new RJointProfile(v, p));

        public double Length { get => GetDouble("Length"); set => SetDouble("Length", value); }
        public int BoltsNumber { get => GetInt("BoltsNumber"); set => SetInt("BoltsNumber", value); }
        public string BoltsClassName { get => GetText("BoltsClassName"); set => SetText("BoltsClassName", value); }
        public string BoltsDiameterName { get => GetText("BoltsDiameterName"); set => SetText("BoltsDiameterName", value); }
        public double BoltsEdgeDistance { get => GetDouble("BoltsEdgeDistance"); set => SetDouble("BoltsEdgeDistance", value); }
        public double BoltsSpacing { get => GetDouble("BoltsSpacing"); set => SetDouble("BoltsSpacing", value); }
    }

    public interface IRJointPinnedColumnBase
    {
        IRJointColumnSquare Square { get; }
        int Complement { get; set; }
    }

    /// <summary>The parts only a pinned base has: the angles, and the column's complement (the editor's kinds: 0 none, 1 welds, 2 angles).</summary>
    public class RJointPinnedColumnBase : RJointPart, IRJointPinnedColumnBase
    {
        internal RJointPinnedColumnBase(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public IRJointColumnSquare Square => Part("Square", (v, p) => new RJointColumnSquare(v, p));
        public int Complement { get => GetInt("Complement"); set => SetInt("Complement", value); }
    }

    /// <summary>
    /// The CM66 code's parameters: how the steel/concrete coefficient n is had (0 automatic, 1 the manual value) and
    /// that value, the punching coefficient's method, how the coefficient K is had (0: 1.5, 1 automatic, 2 the manual value) and that value.
    /// </summary>
    public class RJointColumnBaseCM66 : RJointPart
    {
        internal RJointColumnBaseCM66(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int SteelConcreteCoeffType { get => GetInt("SteelConcreteCoeffType"); set => SetInt("SteelConcreteCoeffType", value); }
        public double SteelConcreteCoeff { get => GetDouble("SteelConcreteCoeff"); set => SetDouble("SteelConcreteCoeff", value); }
        public int PunchingMethod { get => GetInt("PunchingMethod"); set => SetInt("PunchingMethod", value); }
        public int CoeffKType { get => GetInt("CoeffKType"); set => SetInt("CoeffKType", value); }
        public double CoeffK { get => GetDouble("CoeffK"); set => SetDouble("CoeffK", value); }
    }

    /// <summary>The PN90 code's parameters: whether the column's end is milled (1) and the check model of a fixed base (0 elastic, 1 plastic).</summary>
    public class RJointColumnBasePN90 : RJointPart
    {
        internal RJointColumnBasePN90(Dictionary<string, string> values, string prefix) : base(values, prefix) { }

        public int ColumnEndMilled { get => GetInt("ColumnEndMilled"); set => SetInt("ColumnEndMilled", value); }
        public int CalcModel { get => GetInt("CalcModel"); set => SetInt("CalcModel", value); }
    }

    public partial class RJointColumnBase
    {
        public IRJointColumnBaseType BaseType { get => GetEnum<IRJointColumnBaseType>("BaseType"); set => SetEnum("BaseType", value); }

        public RJointColumnBasePlate Plate => Part("Plate", (v, p) => new RJointColumnBasePlate(v, p));
        public RJointColumnBasePlate UpperPlate => Part("UpperPlate", (v, p) => new RJointColumnBasePlate(v, p));
        public RJointColumnBasePlate BasePlate => Part("BasePlate", (v, p) => new RJointColumnBasePlate(v, p));
        public RJointColumnBaseAnchors Anchors => Part("Anchors", (v, p) => new RJointColumnBaseAnchors(v, p));
        public RJointColumnBaseStiffeners Stiffeners => Part("Stiffeners", (v, p) => new RJointColumnBaseStiffeners(v, p));
        public RJointColumnBaseWedge WedgeParams => Part("WedgeParams", (v, p) => new RJointColumnBaseWedge(v, p));
        public RJointColumnBaseBearing Bearing => Part("Bearing", (v, p) => new RJointColumnBaseBearing(v, p));
        public RJointColumnBaseWelds Welds => Part("Welds", (v, p) => new RJointColumnBaseWelds(v, p));
        public RJointColumnBaseFoot Foot => Part("Foot", (v, p) => new RJointColumnBaseFoot(v, p));
        public IRJointPinnedColumnBase Pinned => Part("Pinned", (v, p) => new RJointPinnedColumnBase(v, p));
        public RJointColumnBaseCM66 CM66 => Part("CM66", (v, p) => new RJointColumnBaseCM66(v, p));
        public RJointColumnBasePN90 PN90 => Part("PN90", (v, p) => new RJointColumnBasePN90(v, p));

        public double FrictionCoeff { get => GetDouble("FrictionCoeff"); set => SetDouble("FrictionCoeff", value); }
        public double ColumnLength { get => GetDouble("ColumnLength"); set => SetDouble("ColumnLength", value); }
        /// <summary>The grout's characteristic strength (Pa).</summary>
        public double CharactResist { get => GetDouble("CharactResist"); set => SetDouble("CharactResist", value); }

        /// <summary>The anchor bolt classes of the host's bolt database (the model's "AnchorBolts.Classes", ';'-separated).</summary>
        public RobotNamesArray AnchorBoltsClassVector => new RobotNamesArray(List("AnchorBolts.Classes"));

        /// <summary>The classes and diameter names (M16) of the host's bolt database for the angles' bolts (the model's "Bolts.Classes" and "Bolts.Diameters", ';'-separated).</summary>
        public RobotNamesArray BoltsClassVector => new RobotNamesArray(List("Bolts.Classes"));
        public RobotNamesArray BoltsDimensionNamesVector => new RobotNamesArray(List("Bolts.Diameters").Select(d => "M" + d));

        /// <summary>
        /// The anchor bolt diameters of a kind of anchor (0: the joint's anchor bolts; 1..5: the anchor kinds of the
        /// codes that have them, "AnchorBolts.Diameters&lt;kind&gt;", else the general list), as names (M16) and sizes.
        /// </summary>
        public RobotNamesArray GetAnchorBoltsDimensionNames(int kind)
        {
            return new RobotNamesArray(Diameters(kind).Select(d => "M" + d));
        }

        public RobotDoubleArray GetAnchorBoltsDimensions(int kind)
        {
            return new RobotDoubleArray(Diameters(kind).Select(d => double.Parse(d, System.Globalization.CultureInfo.InvariantCulture)));
        }

        private IEnumerable<string> Diameters(int kind)
        {
            string[] own = kind > 0 ? List("AnchorBolts.Diameters" + kind) : new string[0];
            return own.Length > 0 ? own : List("AnchorBolts.Diameters");
        }

        private string[] List(string name)
        {
            return GetText(name).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
