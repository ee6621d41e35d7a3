/*
 * Holds the parameter model for a steel beam connection and persists a small part of it through
 * the REX data framework. Data groups nested parameter classes for angles, plates, brackets,
 * seats, welds, stiffeners and bolt patterns, with separate left and right instances and, for some
 * bolt groups, a main one. OnSetDefaults is the only code here that creates these objects, so it
 * must run before any field is read. OnSave and OnLoad move just three integers, in an order both
 * must share. Each Copy method writes values into the receiver's existing nested objects and keeps
 * its own references.
 */
using System.Drawing;

namespace REX.DSteelConnBeamData;

using REX.Common;
using REX.Common.Robot.Tools;
using System.Collections.Generic;

using Autodesk.REX.Framework;

/// <summary>
/// Data class for REX example
/// </summary>
public class Data(REXExtension Ext) : REXData(Ext)
{
    /// <summary>
    /// This count is the first value written by OnSave and the first read by OnLoad.
    /// </summary>
    public int GeomGroupsCount;

    public GlobalParams Global;
    public BeamParams BeamParamsLeft;
    public BeamParams BeamParamsRight;
    public SelectionParams Selection;

    public SectionParams Girder;
    public SectionParams BeamRight;
    public SectionParams BeamLeft;

    public AngleParams AngleLeft;
    public AngleParams AngleRight;
    public PlateParams PlateLeft;
    public PlateParams PlateRight;
    public PlateParams FrontPlateLeft;
    public PlateParams FrontPlateRight;
    public BracketsParams BracketLeft;
    public BracketsParams BracketRight;
    public SeatsParams SeatLeft;
    public SeatsParams SeatRight;
    public WeldsParams WeldsLeft;
    public WeldsParams WeldsRight;
    public SBWeldsParams SBWeldsLeft;
    public SBWeldsParams SBWeldsRight;
    public StiffParams StiffLeft;
    public StiffParams StiffRight;

    /// <summary>
    /// Each bolt group is its own BoltsParams object, created in OnSetDefaults, so editing one
    /// group never changes another.
    /// </summary>
    public BoltsParams AngleBoltsLeft;
    public BoltsParams AngleBoltsMain;
    public BoltsParams AngleBoltsRight;
    public BoltsParams PlateBoltsLeft;
    public BoltsParams PlateBoltsRight;
    public BoltsParams StiffBoltsLeft;
    public BoltsParams StiffBoltsRight;
    public BoltsParams SeatBoltsUpperLeft;
    public BoltsParams SeatBoltsLowerLeft;
    public BoltsParams SeatBoltsUpperMain;
    public BoltsParams SeatBoltsLowerMain;
    public BoltsParams SeatBoltsUpperRight;
    public BoltsParams SeatBoltsLowerRight;
    public BoltsParams BracketBoltsUpperLeft;
    public BoltsParams BracketBoltsLowerLeft;
    public BoltsParams BracketBoltsUpperRight;
    public BoltsParams BracketBoltsLowerRight;

    /// <summary>
    /// A double wrapped in a reference type. Holders create their own instance, and Copy writes
    /// through val, so each holder keeps a distinct object after copying.
    /// </summary>
    public class RexDouble
    {
        public double val;
    }

    /// <summary>
    /// Members have explicit values from 501 to 527, with 516 unused. An integer cast to this enum
    /// must use those exact numbers, not positions in the list.
    /// </summary>
    public enum JointCodeNumber
    {
        NF_P22_250 = 501,
        NF_P22_255 = 502,
        NF_P22_258 = 503,
        NF_P22_430 = 504,
        NF_P22_460 = 505,
        GER = 506,
        USA = 507,
        PN03200 = 508,
        BEL = 509,
        ESP = 510,
        ITALY = 511,
        UK = 512,
        NORGE = 513,
        EURO = 514,
        CM66 = 515,
        ASD = 517,
        LRFD = 518,
        BS5950 = 519,
        PN03215 = 520,
        SNIP = 521,
        CAN = 522,
        EURO2004 = 523,
        EURO2004_POL = 524,
        EURO2004_ESP = 525,
        EURO2004_FRA = 526,
        EURO2004_SWE = 527
    };

    public class GlobalParams
    {
        /// <summary>
        /// j2d and b2b share values with b2c and b2g. A switch cannot list both an alias and its
        /// target, and ToString on such a value may print either name.
        /// </summary>
        public enum ConnectionType
        {
            b2c,
            b2g,
            j2d = b2c,
            b2b = b2g
        };
        public enum BoltsType
        {
            vertical,
            horizontal
        };

        public string[] availableMaterials;
        /// <summary>
        /// The three bolt lists start empty; nothing in this class fills them.
        /// </summary>
        public List<string>	BoltsDimensionNamesVector = [];
        public List<string>	BoltsClassVector = [];
        public List<double>	BoltsDimensionsVector = [];

        public Data.GlobalParams.ConnectionType connectionType;
        public Data.JointCodeNumber code;

        public GlobalParams()
        {
            // The constructor leaves a one-element array, so code reading the materials never sees
            // null after construction.
            availableMaterials = ["default"];
        }
        /// <summary>
        /// This is an integer System.Drawing.Point, set to (1, 1) for every new GlobalParams.
        /// </summary>
        public Point Location = new(1, 1);
        public bool isFromStructure;
        public BoltsType boltsType;
        public bool isAllShearPortion;
        /// <summary>
        /// This field is not set here, so it defaults to unthreaded, which has value 0.
        /// </summary>
        public ShearPortionType allShearPortion;
    };

    public class SelectionParams
    {
        public enum BeamType
        {
            web,
            flange,
            /// <summary>
            /// beam is an alias of web, so both compare equal.
            /// </summary>
            beam = web
        };
        public enum StiffType
        {
            long_s,
            short_s,
            /// <summary>
            /// generic and long_t equal long_s, and short_t equals short_s, so only two distinct
            /// values exist.
            /// </summary>
            generic = long_s,
            long_t = long_s,
            short_t = short_s
        };
        public bool plate;
        public bool angle;
        public bool stiff;
        public bool seat;
        public bool beamExistLeft;

        public bool symmetrical;

        public StiffType stiffLeft;
        public StiffType stiffRight;

        public BeamType beamType;
    };

    public class AngleParams
    {
        public SectionParams section;
        public RexDouble length;
        public bool center;
        public double distance;
        public FixType joint2main;
        public FixType joint2beam;
        public Position position;
        public bool exist;
		/// <summary>
		/// The nested section and length are created here because Copy writes into them instead of
		/// replacing them. A null would make Copy throw.
		/// </summary>
		public AngleParams() 
		{ 
			section = new SectionParams();
			length = new();
        }
        /// <summary>
        /// Copy calls section.Copy and writes length.val into the receiver's own objects. par must
        /// therefore have non-null section and length too.
        /// </summary>
        public void Copy(AngleParams par)
        {
            section.Copy(par.section);
            length.val = par.length.val;
            center = par.center;
            distance = par.distance;
            joint2main = par.joint2main;
            joint2beam = par.joint2beam;
            position = par.position;
            exist = par.exist;
        }
    };

    public class BeamParams
    {
        /// <summary>
        /// All five values are plain doubles and start at 0 until they are set.
        /// </summary>
        public double dist;
        public double level;
        public double cutLength;
        public double cutUp;
        public double cutDown;
        public void Copy(BeamParams par)
        {
            dist = par.dist;
            level = par.level;
            cutLength = par.cutLength;
            cutUp = par.cutUp;
            cutDown = par.cutDown;
        }
        public BeamParams()
        { }
    };

    public class PlateParams
    {
        public bool oneSided;
		/// <summary>
		/// height is created in its field initializer, since PlateParams has no constructor of its
		/// own.
		/// </summary>
		public RexDouble height = new();
		public double length;
        public double thick;
        public bool center;
        public double dist;
        public string materialName;
        public FixType joint2beam;
        public bool exist;
        public void Copy(PlateParams par)
        {
            oneSided = par.oneSided;
            length = par.length;
            // The value goes through height.val, so the two plates never share one RexDouble.
            height.val = par.height.val;
            thick = par.thick;
            center = par.center;
            dist = par.dist;
            materialName = par.materialName;
            joint2beam = par.joint2beam;
            exist = par.exist;
        }
    };

    /// <summary>
    /// left and right are aliases of long_p and short_p, so a stored Position can read as either
    /// name.
    /// </summary>
    public enum Position
    {
        long_p,
        short_p,
        left = long_p,
        right = short_p
    };
    /// <summary>
    /// An unset FixType field is bolted, the value 0. BOLTED, joint, WELD, welding and weldType are
    /// aliases, so only bolted, welded and none differ.
    /// </summary>
    public enum FixType
    {
        bolted,
        welded,
        none,
        BOLTED = bolted,
        WELD = welded,
        welding = welded,
        joint = bolted,
        weldType = welded
    };
    /// <summary>A notched bracket is the bolted one.</summary>
    public static class NotchType
    {
        /// <summary>
        /// Because notched is a const equal to FixType.bolted, a comparison with notched is true
        /// for any bolted value.
        /// </summary>
        public const FixType notched = FixType.bolted;
    }
    public class SeatParams
    {
        public bool exist;
        public SectionParams section;
        public RexDouble length;
        public FixType joint2main;
        public FixType joint2beam;
        public Position position;
		/// <summary>
		/// section and length are created up front so that Copy can fill them in place.
		/// </summary>
		public SeatParams() 
		{
			section = new SectionParams();
			length = new();
        }
        public void Copy(SeatParams par)
        {
			exist = par.exist;
			section.Copy(par.section);
            length.val = par.length.val;
            joint2main = par.joint2main;
            joint2beam = par.joint2beam;
            position = par.position;
        }
    };

    public class SeatsParams
    {
        public enum SeatType
        {
            seatL,
            seatT,
            seatP
        };
        public SeatType seatType;
        public SeatParams upper;
        public SeatParams lower;
        /// <summary>
        /// Both seats are built here, so upper and lower are never null after construction.
        /// </summary>
        public SeatsParams()
        {
            upper = new();
            lower = new();
        }
        public void Copy(SeatsParams par)
        {
            // Each seat copies into its own existing SeatParams through SeatParams.Copy.
            upper.Copy(par.upper);
            lower.Copy(par.lower);
        }
        /// <summary>
        /// The setter writes both seats, but the getter reads only lower. For example, with
        /// upper.exist true and lower.exist false, exist returns false.
        /// </summary>
        public bool exist
        {
            set
            {
                lower.exist = value;
                upper.exist = value;
            }

            get
            {
                return lower.exist;
            }
        }
    };

    public class BracketParams
    {
        public bool exist;
        public RexDouble length;
		public RexDouble width;
		public double thick;
        public string materialName;
        public FixType joint2beam;
		/// <summary>
		/// length and width are created here so that Copy can assign through val.
		/// </summary>
		public BracketParams()
		{
			length = new();
			width = new();
        }
        public void Copy(BracketParams par)
        {
            exist = par.exist;
            length.val = par.length.val;
            width.val = par.width.val;
            thick = par.thick;
            materialName = par.materialName;
            joint2beam = par.joint2beam;
        }
    };

    public class BracketsParams
    {
        public BracketParams upper;
		public BracketParams lower;
		public BracketsParams()
		{
			upper = new();
			lower = new();
        }
        public void Copy(BracketsParams par)
        {
            upper.Copy(par.upper);
            lower.Copy(par.lower);
        }
        /// <summary>
        /// As with seats, setting exist marks both brackets, while reading it reports only
        /// lower.exist.
        /// </summary>
        public bool exist
        {
            set
            {
                lower.exist = value;
                upper.exist = value;
            }

            get
            {
                return lower.exist;
            }
        }
    };

    /// <summary>
    /// fullpen is an alias of butt. An unset WeldType field is therefore butt, the value 0.
    /// </summary>
    public enum WeldType
    {
        butt,
        fillet,
        fullpen = butt
    };

    /// <summary>
    /// Every field is a value type, so Copy fully separates the two objects.
    /// </summary>
    public class WeldsParams
    {
        public WeldType mainPlateType;
        public double mainPlate;
        public double plateBeam;
        public double mainAngle;
        public double angleBeam;
        public double stiffBeam;
        public void Copy(WeldsParams par)
        {
            mainPlateType = par.mainPlateType;
            mainPlate = par.mainPlate;
            plateBeam = par.plateBeam;
            mainAngle = par.mainAngle;
            angleBeam = par.angleBeam;
            stiffBeam = par.stiffBeam;
        }
    };

    public class SBWeldsParams
    {
        public double mainUpperSeat;
        public double mainLowerSeat;
        public double upperSeatBeam;
        public double lowerSeatBeam;
        /// <summary>
        /// The two bracket weld types start as butt unless they are set.
        /// </summary>
        public WeldType columnBracketUpperType;
        public WeldType columnBracketLowerType;
        public double mainUpperBracket;
        public double mainLowerBracket;
        public double upperBracketBeam;
        public double lowerBracketBeam;
        public void Copy(SBWeldsParams par)
        {
            mainUpperSeat = par.mainUpperSeat;
            mainLowerSeat = par.mainLowerSeat;
            upperSeatBeam = par.upperSeatBeam;
            lowerSeatBeam = par.lowerSeatBeam;
            columnBracketUpperType = par.columnBracketUpperType;
            columnBracketLowerType = par.columnBracketLowerType;
            mainUpperBracket = par.mainUpperBracket;
            mainLowerBracket = par.mainLowerBracket;
            upperBracketBeam = par.upperBracketBeam;
            lowerBracketBeam = par.lowerBracketBeam;
        }
    };

    public class StiffCutsParams
    {
        public double edge;
        public double top;
        public double bottom;
        public double length;
        public void Copy(StiffCutsParams par)
        {
            edge = par.edge;
            top = par.top;
            bottom = par.bottom;
            length = par.length;
        }
    };

    public class StiffParams
    {
        public RexDouble width;
		public double length;
        public double thick;
        public string materialName;
        public StiffCutsParams cutsParams;
        public FixType joint2beam;
		/// <summary>
		/// cutsParams and width are created here because Copy fills both in place rather than
		/// replacing them.
		/// </summary>
		public StiffParams()
		{
			cutsParams = new();
            width = new();
        }
        public void Copy(StiffParams par)
        {
            width.val = par.width.val;
            length = par.length;
            thick = par.thick;
            materialName = par.materialName;
            // The cut values are copied through StiffCutsParams.Copy into this object's own
            // cutsParams.
            cutsParams.Copy(par.cutsParams);
            joint2beam = par.joint2beam;
        }
    };

    public enum ShearPortionType
    {
        unthreaded,
        threaded
    };

    public class BoltsParams
    {
        public double diameter;
        public string diameterName;
        public string className;
        /// <summary>
        /// rows and cols are plain ints with no range check here, and they start at 0.
        /// </summary>
        public int rows;
        public int cols;
        public double dist_e1;
        public double dist_e2;
        public double dist_p;
        public double dist_p2;
        public bool symmetry;
        public ShearPortionType shearPortion;
        /// <summary>
        /// All fields are values or strings, and strings are immutable, so after Copy the two
        /// groups can change independently.
        /// </summary>
        public void Copy(BoltsParams par)
        {
            diameter = par.diameter;
            diameterName = par.diameterName;
            className = par.className;
            rows = par.rows;
            cols = par.cols;
            dist_e1 = par.dist_e1;
            dist_e2 = par.dist_e2;
            dist_p = par.dist_p;
            dist_p2 = par.dist_p2;
            symmetry = par.symmetry;
            shearPortion = par.shearPortion;
        }
    };

    public enum Side
    {
        left,
        main,
        right
    };

    public enum LNames
    {
        selection,
        profiles,
        angles,
        brackets,
        seats,
        plate,
        stiffeners,
        welds,
        sb_welds,
        angle_bolts,
        plate_bolts,
        seat_bolts,
        stiff_bolts,
        bracket_bolts
    };
    public enum DialogType
    {
        angle,
        bracket,
        plate,
        seat,
        stiffener,
        weld,
        sb_weld,
        angle_bolts,
        plate_bolts,
        seat_bolts,
        stiff_bolts,
        bracket_bolts
    };
    /// <summary>
    /// Members take implicit values from 0 in listed order, so inserting a member shifts the
    /// numbers of every member after it.
    /// </summary>
    public enum ElemTypeC
    {
        angles_web,
        angles_flange,
        plates_web,
        plates_flange,
        lseats_web,
        lseats_flange,
        tseats_web,
        tseats_flange,
        angles_lseats_web,
        angles_lseats_flange,
        angles_tseats_web,
        angles_tseats_flange,
        angles_brackets_web,
        angles_brackets_flange,
        plates_lseats_web,
        plates_lseats_flange,
        plates_tseats_web,
        plates_tseats_flange,
        plates_brackets_web,
        plates_brackets_flange,
        angles_web_left,
        plates_web_left,
        lseats_web_left,
        tseats_web_left,
        angles_lseats_web_left,
        angles_tseats_web_left,
        angles_brackets_web_left,
        plates_lseats_web_left,
        plates_tseats_web_left,
        plates_brackets_web_left
    };
    /// <summary>
    /// Values are implicit. elemTypeSize is last, so it equals 22, the number of members before it.
    /// A member added above it raises it by one.
    /// </summary>
    public enum ElemTypeG
    {
        r_angles_web,
        r_angles_flange,
        r_stiff_short,
        r_stiff_long,
        r_seats,
        r_seats_angles,
        r_plates,

        l_angles_r_angles_web,
        l_stiff_short_r_stiff_short,
        l_stiff_short_r_stiff_long,
        l_stiff_long_r_stiff_short,
        l_stiff_long_r_stiff_long,
        l_seats_r_seats,
        l_seats_r_seats_angles,
        l_seats_angles_r_seats,
        l_seats_angles_r_seats_angles,
        r_plates_web,
        r_seats_plates,
        l_plates_r_plates_web,
        l_seats_plates_r_seats_plates,
        l_seats_plates_r_seats,
        l_seats_r_seats_plates,

        elemTypeSize
    };

    /// <summary>
    /// UnitsSystem is never read, so the defaults are the same for every units system. Each call
    /// replaces every object, discarding earlier edits.
    /// </summary>
    protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
    {
        Global = new();
        Selection = new();
        BeamParamsLeft = new();
        BeamParamsRight = new();
        Girder = new();
        // Girder is the only section that gets a Dimens object here.
        Girder.Dimens = new();
        BeamRight = new();
        BeamLeft = new();

        AngleLeft = new();
        AngleRight = new();
        PlateLeft = new();
        PlateRight = new();
        FrontPlateLeft = new();
        FrontPlateRight = new();
        BracketLeft = new();
        BracketRight = new();
        SeatLeft = new();
        SeatRight = new();
        WeldsLeft = new();
        WeldsRight = new();
        SBWeldsLeft = new();
        SBWeldsRight = new();
        StiffLeft = new();
        StiffRight = new();

        AngleBoltsLeft = new();
        AngleBoltsMain = new();
        AngleBoltsRight = new();
        PlateBoltsLeft = new();
        PlateBoltsRight = new();
        StiffBoltsLeft = new();
        StiffBoltsRight = new();
        SeatBoltsUpperLeft = new();
        SeatBoltsLowerLeft = new();
        SeatBoltsUpperMain = new();
        SeatBoltsLowerMain = new();
        SeatBoltsUpperRight = new();
        SeatBoltsLowerRight = new();
        BracketBoltsUpperLeft = new();
        BracketBoltsLowerLeft = new();
        BracketBoltsUpperRight = new();
        BracketBoltsLowerRight = new();
    }

    /// <summary>
    /// Three integers are written in a fixed order: group count, girder type, then right beam type.
    /// Girder and BeamRight must already exist, so OnSetDefaults has to have run. The method always
    /// returns true.
    /// </summary>
    protected override bool OnSave(ref System.IO.BinaryWriter Data)
    {
        Data.Write(GeomGroupsCount);
        Data.Write(Girder.type);
        Data.Write(BeamRight.type);
        return true;
    }
    /// <summary>
    /// The values are read as three Int32s in the same order OnSave wrote them, for example 12
    /// bytes in total. BinaryReader throws if the stream ends early. Every other field keeps the
    /// value it had before loading.
    /// </summary>
    protected override bool OnLoad(ref System.IO.BinaryReader Data)
    {
        GeomGroupsCount = Data.ReadInt32();
        Girder.type = Data.ReadInt32();
        BeamRight.type = Data.ReadInt32();
        return true;
    }
}
