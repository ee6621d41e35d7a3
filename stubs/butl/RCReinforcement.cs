// Stand-in for the analysis host's RC design utility COM library butl: an RC element's steel (the chosen steel names
// and bar diameters per steel type) and its reinforcement (the bars with their shape code, type, diameter, steel,
// position, directions, span, shape segments, attributes and the shape database data). It stores what the calls set
// and gives it back; it designs nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using ROBarShapeDbLib;

namespace butl
{
    public enum IRCSteelType
    {
        LongitudinalReinforcingSteel = 1,
        I_ST_STEEL_1 = LongitudinalReinforcingSteel,
        IDC_SIT_LONG_BAR = LongitudinalReinforcingSteel,
        TransversalReinforcingSteel = 2,
        I_ST_STEEL_2 = TransversalReinforcingSteel,
        eTrasStel = TransversalReinforcingSteel,
        rcstTransvers = TransversalReinforcingSteel,
        IDC_SIT_REINFORCING = TransversalReinforcingSteel,
        // the RC beam's names
        RCSTEEL_LONGITUDINAL = LongitudinalReinforcingSteel,
        RCSTEEL_TRANSVERSAL = TransversalReinforcingSteel,
    }

    public enum IRCBarType
    {
        I_BV_LONGITUDINAL_REINFORCING = 1,
        rcbtColumn = 2,
        I_BV_TRANSVERSE_REINFORCING = 4,
        rcbtBeamHangers = 8,
        rcbtBeamStirrups = 32,
        rcbtBeam = 128,
        rcbtBeamTrees = 512,
        rcbtBeamCages_2007 = 2048,
        rcbtColumnCages2007 = 8192,
        eLatRef = 16384,
        eLatRefBar,
        eLatRefCol,
        eLatRefWall,
        eStirrup,
        eWeldedMesh,
        eOffset,
        I_RC_BAR_TYPE_TB_BENT,
        I_RC_BAR_TYPE_TB_DOWEL,
        I_RC_BAR_TYPE_TB_INTERSTORY,
        I_RC_BAR_TYPE_TB_STIRRUP,
        I_RC_BAR_TYPE_TB_TOP,
        I_RC_BAR_TYPE_TB_WELDED,
        I_RC_BAR_TYPE_FOUNDATION_TIEBACK,
        // the RC column's name of a stirrup
        Stirrup = eStirrup,
        // the RC beam's names: main bars, stirrups, and the construction (mounting) bars and their stirrups
        REINF_BAR_TYPE_MAIN = I_BV_LONGITUDINAL_REINFORCING,
        REINF_STIRRUP = rcbtBeamStirrups,
        REINF_BAR_CONSTRUCTION = 1 << 16,
        REINF_STIRRUP_CONSTRUCTION = 1 << 17,
    }

    public enum IRCBarSubType
    {
        I_BS_CORNER_LONGITUDINAL = 1,
        I_BS_STIRRUP,
        eTransSubTyp1,
        IDC_ST_BEAM_HORIZONTAL_REINF,
        IDC_ST_BEAM_TORSIONAL_REINF,
        IDC_ST_ROD_DESIGN_CALCULATION,
        // the RC column's names: a column's standard bar or stirrup, a dowel (a bar spliced by coupling to the one below)
        ColumnStandard,
        Cadwelding,
        // the RC beam's names: bars at the bottom and at the top of the section
        REINF_BAR_SUBTYPE_DOWN,
        REINF_BAR_SUBTYPE_TOP,
    }

    public class RCPoint
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class RCReinforcingBarSegment
    {
        public double Angle { get; set; }
        public double Diameter { get; set; }
        public double Length { get; set; }
    }

    public class RCReinforcingBarHook
    {
        public double Angle { get; set; }
        public double Length { get; set; }
    }

    /// <summary>A bar's shape: its segments (1-based, as many as set) and its length, the sum of theirs.</summary>
    public class RCReinforcingBarShape
    {
        private readonly List<RCReinforcingBarSegment> m_Segments = new List<RCReinforcingBarSegment>();

        public RCReinforcingBarShape()
        {
            Segments = new RCReinforcingBarSegments(m_Segments);
        }

        public RCReinforcingBarSegments Segments { get; }

        public double Length
        {
            get
            {
                double length = 0.0;
                m_Segments.ForEach(s => length += s.Length);
                return length;
            }
        }
    }

    public class RCReinforcingBarSegments
    {
        private readonly List<RCReinforcingBarSegment> m_Segments;

        internal RCReinforcingBarSegments(List<RCReinforcingBarSegment> segments)
        {
            m_Segments = segments;
        }

        public int Count
        {
            get { return m_Segments.Count; }
        }

        /// <summary>The segment of the 1-based index, added when the shape has fewer.</summary>
        public RCReinforcingBarSegment this[int index]
        {
            get
            {
                while (m_Segments.Count < index)
                {
                    m_Segments.Add(new RCReinforcingBarSegment());
                }
                return m_Segments[index - 1];
            }
        }
    }

    public partial class RCReinforcingBar
    {
        private readonly Dictionary<string, object> m_Attributes = new Dictionary<string, object>();
        private readonly RbctData m_ShapeData = new RbctData();

        internal RCReinforcingBar(string shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, double bendDiameter)
        {
            NewShapeCode = shapeCode;
            short code;
            ShapeCode = short.TryParse(shapeCode, out code) ? code : (short)0;
            Type = type;
            SubType = subType;
            Diameter = diameter;
            BendDiameter = bendDiameter;
            Position = new RCPoint();
            Shape = new RCReinforcingBarShape();
            StartHook = new RCReinforcingBarHook();
            EndHook = new RCReinforcingBarHook();
            DirectionX = new RCPoint();
            DirectionY = new RCPoint();
        }

        public short ShapeCode { get; set; }
        /// <summary>The shape code of the shape database (text).</summary>
        public string NewShapeCode { get; set; }
        public IRCBarType Type { get; set; }
        public IRCBarSubType SubType { get; set; }
        public double Diameter { get; set; }
        public double BendDiameter { get; set; }
        public IRCSteelType SteelType { get; set; }
        public short Span { get; set; }
        public RCPoint Position { get; }
        public RCPoint DirectionX { get; }
        public RCPoint DirectionY { get; }
        public RCReinforcingBarShape Shape { get; }
        public RCReinforcingBarHook StartHook { get; }
        public RCReinforcingBarHook EndHook { get; }

        /// <summary>Steel density 7850 kg/m3 times the bar's volume.</summary>
        public double Weight
        {
            get { return 7850.0 * Math.PI * Diameter * Diameter / 4.0 * Shape.Length; }
        }

        public void SetAttribute(object name, object value)
        {
            m_Attributes[Convert.ToString(name)] = value;
        }

        public object GetAttribute(object name)
        {
            object value;
            return m_Attributes.TryGetValue(Convert.ToString(name), out value) ? value : null;
        }

        public void SetDirections(double xx, double xy, double xz, double yx, double yy, double yz)
        {
            DirectionX.X = xx;
            DirectionX.Y = xy;
            DirectionX.Z = xz;
            DirectionY.X = yx;
            DirectionY.Y = yy;
            DirectionY.Z = yz;
        }

        /// <summary>The editor of the bar's shape database data (kept with the bar).</summary>
        public object GetROBarEditor(bool readOnly)
        {
            return new ROBarEditor(m_ShapeData);
        }
    }

    public partial interface IRCReinforcingBars : IEnumerable
    {
        int Count { get; }
        RCReinforcingBar Get(int index);
        RCReinforcingBar Add(short shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, object bendDiameter);
        RCReinforcingBar Add2(string shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, object bendRadius = null);
        void Delete(int index);
        void Clear();
    }

    public partial class RCReinforcingBars : IRCReinforcingBars
    {
        private readonly List<RCReinforcingBar> m_Bars = new List<RCReinforcingBar>();

        public int Count
        {
            get { return m_Bars.Count; }
        }

        /// <summary>The bar of the 1-based index.</summary>
        public RCReinforcingBar Get(int index)
        {
            return m_Bars[index - 1];
        }

        public RCReinforcingBar Add(short shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, object bendDiameter)
        {
            RCReinforcingBar bar = new RCReinforcingBar(shapeCode.ToString(), type, subType, diameter, Number(bendDiameter));
            bar.ShapeCode = shapeCode;
            Append(bar);
            return bar;
        }

        public RCReinforcingBar Add2(string shapeCode, IRCBarType type, IRCBarSubType subType, double diameter, object bendRadius = null)
        {
            RCReinforcingBar bar = new RCReinforcingBar(shapeCode, type, subType, diameter, 2.0 * Number(bendRadius));
            Append(bar);
            return bar;
        }

        public void Delete(int index)
        {
            m_Bars.RemoveAt(index - 1);
        }

        public void Clear()
        {
            m_Bars.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return m_Bars.GetEnumerator();
        }

        private static double Number(object value)
        {
            return value == null || value == Type.Missing || value is System.Reflection.Missing ? 0.0 : Convert.ToDouble(value);
        }
    }

    public partial interface IRCReinforcement
    {
        IRCReinforcingBars Bars { get; }
    }

    public partial class RCReinforcement : IRCReinforcement
    {
        public IRCReinforcingBars Bars { get; } = new RCReinforcingBars();
    }

    public partial interface IRCBarDiameters
    {
        int Count { get; }
        double Get(int index);
        void Add(double diameter);
        void Clear();
    }

    public partial class RCBarDiameters : IRCBarDiameters
    {
        private readonly List<double> m_Diameters = new List<double>();

        public int Count
        {
            get { return m_Diameters.Count; }
        }

        /// <summary>The diameter of the 1-based index.</summary>
        public double Get(int index)
        {
            return m_Diameters[index - 1];
        }

        public void Add(double diameter)
        {
            m_Diameters.Add(diameter);
        }

        public void Clear()
        {
            m_Diameters.Clear();
        }
    }

    /// <summary>The element's steel: the chosen steel name and the bar diameters of each steel type.</summary>
    public partial class RCSteel
    {
        private readonly Dictionary<IRCSteelType, string> m_Names = new Dictionary<IRCSteelType, string>();
        private readonly Dictionary<IRCSteelType, RCBarDiameters> m_Diameters = new Dictionary<IRCSteelType, RCBarDiameters>();

        public string get_SelectedName(IRCSteelType type)
        {
            string name;
            return m_Names.TryGetValue(type, out name) ? name : "";
        }

        public void set_SelectedName(IRCSteelType type, string name)
        {
            m_Names[type] = name;
        }

        public IRCBarDiameters get_BarDiameters(IRCSteelType type)
        {
            RCBarDiameters diameters;
            if (!m_Diameters.TryGetValue(type, out diameters))
            {
                m_Diameters[type] = diameters = new RCBarDiameters();
            }
            return diameters;
        }
    }
}
