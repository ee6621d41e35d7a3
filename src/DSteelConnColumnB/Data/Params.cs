using System.Collections.Generic;
using System.IO;
using REX.Common.Robot.Tools;
using REX.Common.Steel.Connections;

namespace REX.DSteelConnColumnB.Data
{
    /// <summary>
    /// The parts of the column base's data. Each part stores its members by name (GetMembersStringList); lengths are
    /// in base units (m).
    /// </summary>
    public class GlobalParams
    {
        public JointCodeNumber code;
        public ColumnBaseType columnBaseType;
        public bool isFromStructure;
        public string[] availableMaterials = new string[0];
        public string[] availableConcrets = new string[0];
        public string[] availableBoltsClasses = new string[0];
        public string[] availableBoltDiameters = new string[0];
        public double[] availableDimensionsBolts = new double[0];
        public string[] availableAnchorBoltsClasses = new string[0];
        public string[] availableAnchorBoltDiameters = new string[0];
    }

    /// <summary>The stiffening of the base: the stiffener type, the upper plate, and the pinned base's complement.</summary>
    public class BaseStiffTypesParams : REXSerializableObject
    {
        public enum StiffTypes
        {
            none = 0,
            simple = 1,
            complex = 2,
            trapezoid = 3,
            steel_plate = 4,
            None = none,
            no = none,
        }

        public enum PinnCompls
        {
            none = 0,
            welds = 1,
            angles = 2,
        }

        /// <summary>Stiffeners of a pinned base's welded complement: left (L), right (R) or both, straight (I) or diagonal.</summary>
        public enum PinnComplStiffTypes
        {
            none = 0,
            LI = 1,
            RI = 2,
            LRI = 3,
            Ldiag = 4,
            Rdiag = 5,
            LRdiag = 6,
            LICM66 = 7,
            RICM66 = 8,
            LRICM66 = 9,
            LdiagCM66 = 10,
            RdiagCM66 = 11,
            LRdiagCM66 = 12,
        }

        public StiffTypes stiffType;
        public bool isUpperPlate;
        public PinnCompls pinnCompl;
        public PinnComplStiffTypes pinnComplStiffType;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "stiffType", "isUpperPlate", "pinnCompl", "pinnComplStiffType" };
        }
    }

    /// <summary>The shape of the column's section: I, rectangular tube (R), round tube (O), cross (X).</summary>
    public class SectionShapeTypeParams
    {
        public enum SectionShapeType
        {
            I = 0,
            R = 1,
            O = 2,
            X = 3,
        }

        public SectionShapeType sectionShapeType;
    }

    /// <summary>A plate: length, width, thickness, steel, and the bolt hole diameter (lower plate).</summary>
    public class PlateParams : REXSerializableObject
    {
        public double length;
        public double width;
        public double thick;
        public string materialName = "";
        public double diameter_d0;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "length", "width", "thick", "materialName", "diameter_d0" };
        }
    }

    public class PlatesParams : REXSerializableObject
    {
        public PlateParams Up = new PlateParams();
        public PlateParams Down = new PlateParams();
        public PlateParams Base = new PlateParams();
        public bool isBasePlate;
        public bool isCenterAnchor;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "Up", "Down", "Base", "isBasePlate", "isCenterAnchor" };
        }
    }

    /// <summary>The anchor bolts: their grid, spacings (one value, or a list per gap), class, diameter and shear plane.</summary>
    public class FootBoltsParams : REXSerializableObject
    {
        public enum BoltsArrangement
        {
            _2hor = 0,
            _2vert = 1,
            _4comb = 2,
            _4vert = 3,
        }

        public BoltsArrangement arrangement;
        public int rows;
        public int cols;
        public double spacingH;
        public double spacingV;
        public List<double> vecSpacingH = new List<double>();
        public List<double> vecSpacingV = new List<double>();
        public bool equalHorSpacing;
        public bool equalVertSpacing;
        public string className = "";
        public string materialName = "";
        public string diameterName = "";
        public double diameter;
        public ShearPortionType shearPortion;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "arrangement", "rows", "cols", "spacingH", "spacingV", "vecSpacingH", "vecSpacingV", "equalHorSpacing", "equalVertSpacing", "className", "materialName", "diameterName", "diameter", "shearPortion" };
        }

        protected override bool SaveSpecialMember(string member, ref BinaryWriter Data, long Version)
        {
            List<double> list = member == "vecSpacingH" ? vecSpacingH : member == "vecSpacingV" ? vecSpacingV : null;
            if (list == null) return false;
            Data.Write(list.Count);
            list.ForEach(Data.Write);
            return true;
        }

        protected override bool LoadSpecialMember(string member, ref BinaryReader Data, long Version)
        {
            if (member != "vecSpacingH" && member != "vecSpacingV") return false;
            List<double> list = new List<double>();
            for (int count = Data.ReadInt32(); count > 0; count--) list.Add(Data.ReadDouble());
            if (member == "vecSpacingH") vecSpacingH = list; else vecSpacingV = list;
            return true;
        }
    }

    /// <summary>The anchor's hook or bend lengths L1..L4.</summary>
    public class TigleParams : REXSerializableObject
    {
        public double L1;
        public double L2;
        public double L3;
        public double L4;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "L1", "L2", "L3", "L4" };
        }
    }

    /// <summary>The anchor plate (rectangular, tube or plate).</summary>
    public class AnchorPlateParams : PlateParams
    {
        public enum AnchorPlateType
        {
            rect = 0,
            tube = 1,
            // the page's other name of the rectangular plate (it sets rect and selects by plate)
            plate = rect,
        }

        public AnchorPlateType type;

        protected override List<string> GetMembersStringList(long Version)
        {
            List<string> members = base.GetMembersStringList(Version);
            members.Add("type");
            return members;
        }
    }

    /// <summary>The anchorage: its kind, anchor bolts, hook lengths, anchor plate and washer.</summary>
    public class AnchorParams : REXSerializableObject
    {
        public enum AnchorType
        {
            none = 0,
            simple = 1,
            rod = 2,
            plate = 3,
            pin = 4,
            None = none,
        }

        public AnchorType Type;
        public FootBoltsParams Bolts = new FootBoltsParams();
        public TigleParams Tigle = new TigleParams();
        public AnchorPlateParams AnchorPlate = new AnchorPlateParams();
        public PlateParams Washer = new PlateParams();

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "Type", "Bolts", "Tigle", "AnchorPlate", "Washer" };
        }
    }

    /// <summary>A stiffener: size, thickness, cuts, and its sub type (the drawing it follows).</summary>
    public class StiffParams : REXSerializableObject
    {
        public enum SubTypes
        {
            jfst_0 = 0,
            jfst_1 = 1,
            jfst_2 = 2,
            jfst_3 = 3,
            jfst_4 = 4,
            jfst_5 = 5,
            jfst_6 = 6,
            jfst_7 = 7,
            None = jfst_0,
        }

        public SubTypes subType;
        public double length;
        public double width;
        public double height;
        public double thick;
        public double cutHorizontal;
        public double cutVertical;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "subType", "length", "width", "height", "thick", "cutHorizontal", "cutVertical" };
        }
    }

    public class ComplexStiffParams : REXSerializableObject
    {
        public double length;
        public double height;
        public double thickStiff;
        public double thickPlateHor;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "length", "height", "thickStiff", "thickPlateHor" };
        }
    }

    public class PinnComplStiffParams : REXSerializableObject
    {
        public double length;
        public double width;
        public double thick;
        public double thickHoriz;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "length", "width", "thick", "thickHoriz" };
        }
    }

    public class StiffenersParams : REXSerializableObject
    {
        public StiffParams simpleStiff = new StiffParams();
        public StiffParams trapezoidStiff = new StiffParams();
        public ComplexStiffParams complexStiff = new ComplexStiffParams();
        public PinnComplStiffParams pinnComplStiff = new PinnComplStiffParams();

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "simpleStiff", "trapezoidStiff", "complexStiff", "pinnComplStiff" };
        }
    }

    /// <summary>The shear key under the base plate: none, a cross of plates, or a profile.</summary>
    public class WedgeParams : REXSerializableObject
    {
        public enum Types
        {
            no = 0,
            x = 1,
            prof = 2,
        }

        public enum ProfTypes
        {
            prof_I = 0,
            prof_L = 1,
        }

        public Types type;
        public ProfTypes profType;
        public double length;
        public double width;
        public double height;
        public double thick;
        public SectionParams section = new SectionParams();

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "type", "profType", "length", "width", "height", "thick" };
        }
    }

    /// <summary>The angles of a pinned base: their section, bolts (number, diameter, class) and distances.</summary>
    public class AnglesParams : REXSerializableObject
    {
        public SectionParams section = new SectionParams();
        public double l;
        public double a;
        public double e;
        public int n;
        public string diam = "";
        public string className = "";

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "l", "a", "e", "n", "diam", "className" };
        }
    }

    /// <summary>The bearing (shim) plate under the base plate and the limit of its thickness.</summary>
    public class BearingParams : REXSerializableObject
    {
        public bool Exists;
        public double length;
        public double width;
        public double thick;
        public string materialName = "";
        public double limitBearingThick;
        public PlateParams Plate = new PlateParams();

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "Exists", "length", "width", "thick", "materialName", "limitBearingThick", "Plate" };
        }
    }

    /// <summary>The weld thicknesses: column to plate, stiffeners, base plate (under the lower plate), shear key.</summary>
    public class WeldsParams : REXSerializableObject
    {
        public double column;
        public double stiffeners;
        public double basePlate;
        public double wedge;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "column", "stiffeners", "basePlate", "wedge" };
        }
    }

    /// <summary>The concrete foot: its size, concrete and the grout thickness tg.</summary>
    public class FootParams : REXSerializableObject
    {
        public double length;
        public double width;
        public double height;
        public double tg;
        public string materialName = "";

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "length", "width", "height", "tg", "materialName" };
        }
    }

    /// <summary>The Eurocode (EC3/EC2) parameters: concrete and frame type, friction, beta, strength, column length, CEB checks.</summary>
    public class ParamsEC32 : REXSerializableObject
    {
        public enum ConcreteTypes
        {
            noCracked = 0,
            cracked = 1,
        }

        public enum FrameTypes
        {
            noSway = 0,
            sway = 1,
        }

        public ConcreteTypes concreteType;
        public FrameTypes frameType;
        public double frictionCoeff;
        public double betaCoeff;
        public double charactResist;
        public double columnLength;
        /// <summary>The CEB failure checks asked for, one bit each.</summary>
        public int cebFailureType;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "concreteType", "frameType", "frictionCoeff", "betaCoeff", "charactResist", "columnLength", "cebFailureType" };
        }
    }

    /// <summary>
    /// The CM66 parameters: how the steel/concrete coefficient n is had (automatic, or the manual value), the punching
    /// coefficient's method, and how the coefficient K is had (1.5, automatic, or the manual value).
    /// </summary>
    public class ParamsCM66 : REXSerializableObject
    {
        public enum SteelConcrCoeffType
        {
            auto = 0,
            manual = 1,
        }

        public enum CoeffPunchMethods
        {
            lescouarch = 0,
            B_A_E_L = 1,
        }

        public enum CalcTypesCoeffK
        {
            coeff_K_1_5 = 0,
            coeff_K_auto = 1,
            coeff_K_manual = 2,
        }

        public SteelConcrCoeffType steelConcrCoeffType;
        public double manualSteelConcrCoeff;
        public CoeffPunchMethods coeffPunchMethod;
        public CalcTypesCoeffK calcTypeCoeffK;
        public double coeffK;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "steelConcrCoeffType", "manualSteelConcrCoeff", "coeffPunchMethod", "calcTypeCoeffK", "coeffK" };
        }
    }

    /// <summary>The PN90 parameters: whether the column's end is milled (frez) and the check model of a fixed base.</summary>
    public class ParamsPN90 : REXSerializableObject
    {
        public enum ColumnEndTypes
        {
            noFrez = 0,
            frez = 1,
        }

        public enum CalcModels
        {
            elastic = 0,
            plastic = 1,
        }

        public ColumnEndTypes columnEndType;
        public CalcModels calcModel;

        protected override List<string> GetMembersStringList(long Version)
        {
            return new List<string> { "columnEndType", "calcModel" };
        }
    }
}
