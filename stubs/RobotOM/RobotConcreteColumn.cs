// Stand-in for the analysis host's COM object model (type library RobotOM): the RC column of the host's RC design
// (IRConcrColumn): its section and dimensions (and which of them are fixed), the number of elements it stands for, the
// upper column, the calculation options (cover), the bar database of its steels and the frozen state of its bars. The
// RC column design library's column (bcl.RCColumn) is the same object seen through these interfaces, as the host's COM
// objects are. It designs nothing. The RC design columns of the model file (see RobotModelLoader), by level; the active
// one is the column the host's RC design works on:
//   <rcColumns> <level name="Level 1">
//     <column name="C1" uniqueId="7" [active="true"] [elements="1"] section="I_icSecTypeRectangle" [sectionName="R 40x40"]
//             database="bars.xml" longitudinal="B500B" transverse="B500B" cover="0.03">   bar database file (beside the model
//             file when relative), steels, cover (m)
//       <dim type="I_icdimBX" value="0.4" [fixed="true"] />     the dimensions (m) by IRConcrColumnDimensionType name
//       [<upper dy="0" dz="0" section=".."> <dim .. /> </upper>]   the column above, offset (m), with its section
//       [<bar shape="00" type=".." subType=".." steel=".." diameter="0.016" x=".." y=".." z=".." [parametric="true"] />]
//     </column>
//   </level> </rcColumns>
// The bars are the column's reinforcement; SaveAs writes the columns back with their bars.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    /// <summary>The section types of an RC column (the names of two generations of the type library).</summary>
    public enum IRConcrColumnSectionType
    {
        I_icSecTypeRectangle = 1,
        I_icSecTypeCircle = 2,
        I_icSecTypeT = 3,
        I_icSecTypeTbl = 4,
        I_icSecTypeTeeShaped = 5,
        I_icSecTypeCircleHole = 6,
        I_icSecTypeCircleL = 7,
        I_icSecTypeCircleSemi = 8,
        Rectangular = I_icSecTypeRectangle,
        Circle = I_icSecTypeCircle,
        L = I_icSecTypeT,
        T = I_icSecTypeTbl,
        I = I_icSecTypeTeeShaped,
        Circle_Ring = I_icSecTypeCircleHole,
        Polygonal = I_icSecTypeCircleL,
        Ellipse = I_icSecTypeCircleSemi,
    }

    /// <summary>The dimensions of an RC column (the names of two generations of the type library).</summary>
    public enum IRConcrColumnDimensionType
    {
        /// <summary>Width of the section.</summary>
        I_icdimBX = 1,
        /// <summary>Height (depth) of the section.</summary>
        I_icdimBY = 2,
        I_icdimHZ = 3,
        I_icdimBZ = 4,
        I_icdimBY2 = 5,
        I_icdimHY2 = 6,
        I_icdimDiameter = 7,
        /// <summary>Number of sides of a ring's segments.</summary>
        I_icdimWall = 8,
        /// <summary>Thickness of the slab over the column.</summary>
        I_icdimHBT = 9,
        /// <summary>Height of the column below the slab.</summary>
        I_icdimH = 10,
        /// <summary>Height of the column below the beams.</summary>
        I_icdimHT = 11,
        I_icdimUpperHT = 12,
        ColWidth = I_icdimBX,
        ColHeightB = I_icdimBY,
        ColPolyTWidth = I_icdimHZ,
        ColPolyTA = I_icdimBZ,
        ColPolyTB = I_icdimBY2,
        ColPolyTHeight = I_icdimHY2,
        ColDiameter = I_icdimDiameter,
        ColNumberOfSegments = I_icdimWall,
        ColHeight = I_icdimHBT,
        ColHeightA = I_icdimH,
        BeamHeight = I_icdimHT,
        UpperColBeamHeight = I_icdimUpperHT,
    }

    public interface IRConcrColumnGeometry
    {
        IRConcrColumnSectionType Section { get; set; }
        string SectionName { get; }
        double get_Dim(IRConcrColumnDimensionType type);
        void set_Dim(IRConcrColumnDimensionType type, double value);
        bool get_DimIsFixed(IRConcrColumnDimensionType type);
        void set_DimIsFixed(IRConcrColumnDimensionType type, bool isFixed);
    }

    public interface IRConcrCalculationOptions
    {
        /// <summary>The concrete cover of the bars (m).</summary>
        double Cover { get; set; }
    }

    public partial interface IRConcrColumn
    {
        IRConcrColumnGeometry Geometry { get; }
        int NumberOfElements { get; set; }
        IRConcrCalculationOptions CalculationOptions { get; }
        bool HasUpperColumn { get; }
        IRConcrColumn UpperColumn { get; }
        /// <summary>The upper column's offset along the section's width and depth (m).</summary>
        double UpperColumnDY { get; }
        double UpperColumnDZ { get; }
    }

    public partial interface IRConcrSteel
    {
        /// <summary>The file of the bar database the steels come from.</summary>
        string BarsDatabasePath { get; }
    }

    public partial interface IRConcrReinforcement
    {
        /// <summary>True when the host's design leaves the bars as they are.</summary>
        bool IsFrozen { get; }
        /// <summary>Removes the bars laid out from parameters (the arbitrary ones stay).</summary>
        void RemoveParametric();
    }

    /// <summary>An RC design element the model file holds (read on opening, written by SaveAs).</summary>
    public interface IRConcrModelFileElement
    {
        void Read(XElement node, RobotProject project);
        XElement Write();
    }

    /// <summary>A column's section type, its dimensions and which of them are fixed.</summary>
    public class RConcrColumnGeometry : IRConcrColumnGeometry
    {
        private readonly Dictionary<IRConcrColumnDimensionType, double> m_Dims = new Dictionary<IRConcrColumnDimensionType, double>();
        private readonly HashSet<IRConcrColumnDimensionType> m_Fixed = new HashSet<IRConcrColumnDimensionType>();

        public IRConcrColumnSectionType Section { get; set; } = IRConcrColumnSectionType.I_icSecTypeRectangle;

        /// <summary>The name the file gives, else the section's type and dimensions in cm (R 40x60, C 50).</summary>
        public string SectionName
        {
            get
            {
                if (!string.IsNullOrEmpty(m_Name))
                    return m_Name;
                if (Section == IRConcrColumnSectionType.I_icSecTypeRectangle)
                    return "R " + Cm(IRConcrColumnDimensionType.I_icdimBX) + "x" + Cm(IRConcrColumnDimensionType.I_icdimBY);
                if (Section == IRConcrColumnSectionType.I_icSecTypeCircle)
                    return "C " + Cm(IRConcrColumnDimensionType.I_icdimDiameter);
                return Section.ToString();
            }
        }

        private string m_Name;

        private string Cm(IRConcrColumnDimensionType type)
        {
            return (get_Dim(type) * 100.0).ToString("0.#", CultureInfo.InvariantCulture);
        }

        public double get_Dim(IRConcrColumnDimensionType type)
        {
            double value;
            return m_Dims.TryGetValue(type, out value) ? value : 0.0;
        }

        public void set_Dim(IRConcrColumnDimensionType type, double value)
        {
            m_Dims[type] = value;
            m_Name = null;
        }

        public bool get_DimIsFixed(IRConcrColumnDimensionType type)
        {
            return m_Fixed.Contains(type);
        }

        public void set_DimIsFixed(IRConcrColumnDimensionType type, bool isFixed)
        {
            if (isFixed)
                m_Fixed.Add(type);
            else
                m_Fixed.Remove(type);
        }

        /// <summary>Reads the section and the dim children of a column (or upper) node.</summary>
        public void Read(XElement node)
        {
            if (node.Attribute("section") != null)
                Section = (IRConcrColumnSectionType)System.Enum.Parse(typeof(IRConcrColumnSectionType), (string)node.Attribute("section"));
            foreach (XElement dim in node.Elements("dim"))
            {
                IRConcrColumnDimensionType type = (IRConcrColumnDimensionType)System.Enum.Parse(typeof(IRConcrColumnDimensionType), (string)dim.Attribute("type"));
                set_Dim(type, double.Parse((string)dim.Attribute("value"), CultureInfo.InvariantCulture));
                set_DimIsFixed(type, (string)dim.Attribute("fixed") == "true");
            }
            m_Name = (string)node.Attribute("sectionName");
        }

        /// <summary>Writes the section and the dimensions into a column (or upper) node.</summary>
        public void Write(XElement node)
        {
            node.SetAttributeValue("section", Section);
            foreach (KeyValuePair<IRConcrColumnDimensionType, double> dim in m_Dims.OrderBy(d => (int)d.Key))
            {
                XElement child = new XElement("dim", new XAttribute("type", dim.Key), new XAttribute("value", dim.Value.ToString("R", CultureInfo.InvariantCulture)));
                if (m_Fixed.Contains(dim.Key))
                    child.Add(new XAttribute("fixed", "true"));
                node.Add(child);
            }
        }
    }

    public class RConcrCalculationOptions : IRConcrCalculationOptions
    {
        public double Cover { get; set; }
    }

    public partial class RConcrReinforcingBars
    {
        /// <summary>Removes the bars laid out from parameters.</summary>
        internal void RemoveParametric()
        {
            m_Bars.RemoveAll(b => b.IsParametric);
        }
    }

    public partial class RConcrReinforcement
    {
        public bool IsFrozen { get; set; }

        public void RemoveParametric()
        {
            ((RConcrReinforcingBars)Bars).RemoveParametric();
        }
    }

    public partial class RConcrSteel
    {
        /// <summary>The project's bar database (the model file's concrete node).</summary>
        public string BarsDatabasePath
        {
            get { return m_Project == null ? "" : m_Project.RcDatabase; }
        }
    }

    /// <summary>An RC component's data seen as a column: its column geometry and options (no upper column).</summary>
    public partial class RConcrElement
    {
        private readonly RConcrColumnGeometry m_ColumnGeometry = new RConcrColumnGeometry();
        private readonly RConcrCalculationOptions m_Options = new RConcrCalculationOptions();

        IRConcrColumnGeometry IRConcrColumn.Geometry
        {
            get { return m_ColumnGeometry; }
        }

        public IRConcrCalculationOptions CalculationOptions
        {
            get { return m_Options; }
        }

        public bool HasUpperColumn
        {
            get { return false; }
        }

        public IRConcrColumn UpperColumn
        {
            get { return null; }
        }

        public double UpperColumnDY
        {
            get { return 0.0; }
        }

        public double UpperColumnDZ
        {
            get { return 0.0; }
        }
    }

    public partial class RobotProjectComponentMngr
    {
        /// <summary>The model file's RC design columns (rcColumns), each created as the host's RC design creates one.</summary>
        internal void ReadDesignColumns(RobotProject project, XElement columns)
        {
            if (columns == null)
                return;
            foreach (XElement level in columns.Elements("level"))
            {
                foreach (XElement node in level.Elements("column"))
                {
                    RobotProjectComponent component = Create(RobotProjectComponentType.I_PCT_RCCOLUMN, (string)node.Attribute("name"), (string)level.Attribute("name"));
                    ((IRConcrModelFileElement)component.Data).Read(node, project);
                }
            }
        }

        /// <summary>The rcColumns node of the model file: the RC design columns by level.</summary>
        internal XElement WriteDesignColumns()
        {
            XElement columns = new XElement("rcColumns");
            foreach (KeyValuePair<string, List<RobotProjectComponent>> level in m_DesignComponents)
            {
                List<RobotProjectComponent> found = level.Value.FindAll(c => (int)c.Type == (int)RobotProjectComponentType.I_PCT_RCCOLUMN);
                if (found.Count == 0)
                    continue;
                XElement levelNode = new XElement("level", new XAttribute("name", level.Key));
                foreach (RobotProjectComponent component in found)
                {
                    XElement node = ((IRConcrModelFileElement)component.Data).Write();
                    node.SetAttributeValue("name", component.Name);
                    levelNode.Add(node);
                }
                columns.Add(levelNode);
            }
            return columns;
        }
    }
}
