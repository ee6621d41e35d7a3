// Stand-in for the analysis host's COM object model (type library RobotOM): preferences, units, section databases,
// the kernel, window, view and print objects, names arrays, and the licence probe. The stand-in works in SI units
// and has no window, views or printer of its own.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;

namespace RobotOM
{
    public enum IRobotUnitType
    {
        I_UT_LENGTH = 0,
        I_UT_SECTION_DIMENSION = 5,
        I_UT_SECTION_GEOMETRY = 6,
        I_UT_MASS = 10,
    }

    public enum IRobotLanguage
    {
        I_RL_GLOBAL = 0,
        I_L_ACTIVE_INTERFACE = 1,
    }

    public enum IRobotDirectory
    {
        I_DIR_TYPE_RES = 1,
        I_CD_HELP = 2,
        I_DIR_PROJECT = 3,
    }

    /// <summary>A 1-based array of names.</summary>
    public class RobotNamesArray
    {
        private readonly List<string> m_Names;

        internal RobotNamesArray(IEnumerable<string> names)
        {
            m_Names = new List<string>(names);
        }

        public int Count
        {
            get { return m_Names.Count; }
        }

        public string Get(int idx)
        {
            return m_Names[idx - 1];
        }

        public void Set(int idx, string name)
        {
            m_Names[idx - 1] = name;
        }

        /// <summary>Resizes the array: new entries are empty, entries beyond the new size are dropped.</summary>
        public void SetSize(int size)
        {
            while (m_Names.Count < size)
            {
                m_Names.Add("");
            }

            if (m_Names.Count > size)
            {
                m_Names.RemoveRange(size, m_Names.Count - size);
            }
        }

        /// <summary>1-based index of the name, searching from the given index; -1 when it is not there.</summary>
        public int Find(string name, int start)
        {
            int index = m_Names.FindIndex(Math.Max(start - 1, 0), existing => existing == name);
            return index < 0 ? -1 : index + 1;
        }
    }

    public partial class RobotUnitData
    {
        internal RobotUnitData(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>The display units: the stand-in shows values as it holds them, in SI units.</summary>
    public class RobotUnitMngr
    {
        internal RobotUnitMngr()
        {
        }

        /// <summary>Factor from the held (SI) value to the displayed one.</summary>
        public double GetCoeff(IRobotUnitType type)
        {
            return 1.0;
        }

        public RobotUnitData Get(IRobotUnitType type)
        {
            return new RobotUnitData(type == IRobotUnitType.I_UT_MASS ? "kg" : "m") { Type = type };
        }
    }

    /// <summary>
    /// A section database: the file &lt;name&gt;pro.xml in the program's CFG folder (the folder the stand-in runs
    /// from), in the format of the stand-in of the host's database library (stubs/IDbRootLib): its table "shape" holds
    /// one row a section, with the family name, the dimensions dim1, dim2, dim3, the shape type and the section values.
    /// </summary>
    public class RobotSectionDatabase
    {
        private readonly string m_FileName;

        internal RobotSectionDatabase(string name)
        {
            Name = name;
            m_FileName = Path.Combine(Path.GetDirectoryName(typeof(RobotSectionDatabase).Assembly.Location), "CFG", name + "pro.xml");
            if (!File.Exists(m_FileName))
            {
                throw new FileNotFoundException("Section database " + name + " not found.", m_FileName);
            }

            Description = (string)XDocument.Load(m_FileName).Root.Attribute("description") ?? "";
        }

        public string Name { get; }
        public string Description { get; }

        /// <summary>
        /// The row of the named section, null when the database has none. A section's name is the family, a space and
        /// dim1, then "x" dim2 "x" dim3 when dim2 > 0, or "x" dim3 when only dim3 > 0 (IPE 200, CHS 114.3x5).
        /// </summary>
        internal XElement FindSection(string sectionName)
        {
            foreach (XElement table in XDocument.Load(m_FileName).Root.Elements("table").Where(table => (string)table.Attribute("name") == "shape"))
            {
                foreach (XElement row in table.Elements("row"))
                {
                    double dim2 = Dimension(row, "dim2");
                    double dim3 = Dimension(row, "dim3");
                    string name = (string)row.Attribute("name") + " " + Dimension(row, "dim1").ToString(CultureInfo.InvariantCulture);
                    if (dim2 > 0)
                    {
                        name += "x" + dim2.ToString(CultureInfo.InvariantCulture) + "x" + dim3.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (dim3 > 0)
                    {
                        name += "x" + dim3.ToString(CultureInfo.InvariantCulture);
                    }

                    if (name == sectionName)
                    {
                        return row;
                    }
                }
            }

            return null;
        }

        private static double Dimension(XElement row, string name)
        {
            XAttribute attribute = row.Attribute(name);
            return attribute == null ? 0.0 : double.Parse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The active section databases, numbered from 1.</summary>
    public class RobotSectionDatabaseList
    {
        private readonly List<RobotSectionDatabase> m_Databases = new List<RobotSectionDatabase>();

        internal RobotSectionDatabaseList()
        {
        }

        public int Count
        {
            get { return m_Databases.Count; }
        }

        /// <summary>Name of the database at a 1-based index.</summary>
        public string Get(int idx)
        {
            return m_Databases[idx - 1].Name;
        }

        public RobotSectionDatabase GetDatabase(int idx)
        {
            return m_Databases[idx - 1];
        }

        /// <summary>1-based index of the database of that name, 0 when it is not active.</summary>
        public int Find(string name)
        {
            return m_Databases.FindIndex(database => database.Name == name) + 1;
        }

        internal void Add(RobotSectionDatabase database)
        {
            m_Databases.Add(database);
        }

        internal IEnumerable<RobotSectionDatabase> All
        {
            get { return m_Databases; }
        }
    }

    public interface IRobotMaterialDatabase
    {
        RobotNamesArray Get(IRobotMaterialType type);
    }

    /// <summary>The materials of the project, by type.</summary>
    public class RobotMaterialDatabase : IRobotMaterialDatabase
    {
        private readonly RobotProject m_Project;

        internal RobotMaterialDatabase(RobotProject project)
        {
            m_Project = project;
        }

        public RobotNamesArray Get(IRobotMaterialType type)
        {
            return new RobotNamesArray(m_Project.Structure.Labels.MaterialNames(type));
        }
    }

    public interface IRobotProjectPreferences
    {
        RobotUnitMngr Units { get; }
    }

    public partial class RobotProjectPreferences : IRobotProjectPreferences
    {
        private readonly RobotProject m_Project;

        internal RobotProjectPreferences(RobotProject project)
        {
            m_Project = project;
            Units = new RobotUnitMngr();
            Materials = new RobotMaterialDatabase(project);
        }

        public RobotUnitMngr Units { get; }

        public RobotSectionDatabaseList SectionsActive
        {
            get { return m_Project.Structure.SectionDatabases; }
        }

        public RobotMaterialDatabase Materials { get; }
    }

    public interface IRobotPreferences
    {
        string GetDirectory(IRobotDirectory directory);
    }

    /// <summary>The program's preferences: English (language 0); its folders are the one the stand-in runs from.</summary>
    public class RobotPreferences : IRobotPreferences
    {
        internal RobotPreferences()
        {
        }

        public int GetLanguage(IRobotLanguage kind)
        {
            return 0;
        }

        public string GetDirectory(IRobotDirectory directory)
        {
            return Path.GetDirectoryName(typeof(RobotPreferences).Assembly.Location) + Path.DirectorySeparatorChar;
        }
    }

    public class RobotKernel
    {
        private readonly RobotProject m_Project;

        internal RobotKernel(RobotProject project)
        {
            m_Project = project;
            ProjectPreferences = project.Preferences;
        }

        /// <summary>The structure of the open project.</summary>
        public RobotStructure Structure
        {
            get { return m_Project.Structure; }
        }

        public RobotProjectPreferences ProjectPreferences { get; }
    }

    /// <summary>The program's main window; the stand-in has none on screen.</summary>
    public class RobotWindow
    {
        internal RobotWindow()
        {
        }

        public void Activate()
        {
        }
    }

    /// <summary>A view: its projection and display attributes, redrawn on request (the stand-in draws nothing).</summary>
    public class RobotView
    {
        internal RobotView()
        {
            ParamsDisplay = new RobotViewDisplayParams();
        }

        public IRobotViewProjection Projection { get; set; }
        public RobotViewDisplayParams ParamsDisplay { get; }

        public void Redraw(int all)
        {
        }
    }

    public enum IRobotViewProjection
    {
        I_VP_ISOMETRIC = 4,
    }

    public enum IRobotViewDisplayAttributes
    {
        I_VDA_NODES = 1,
    }

    /// <summary>The attributes a view displays (the stand-in draws nothing).</summary>
    public class RobotViewDisplayParams
    {
        internal RobotViewDisplayParams()
        {
        }

        public void Set(IRobotViewDisplayAttributes attribute, bool shown)
        {
        }
    }

    public partial class RobotPageSetup
    {
        internal RobotPageSetup()
        {
        }
    }

    public interface IRobotPrintEngine
    {
        RobotPageSetup PageSetup { get; }
    }

    public class RobotPrintEngine : IRobotPrintEngine
    {
        internal RobotPrintEngine()
        {
            PageSetup = new RobotPageSetup();
        }

        public RobotPageSetup PageSetup { get; }
    }

    /// <summary>The structure's other objects (panels, solids...); the stand-in's structures have none.</summary>
    public class RobotObjObjectServer
    {
        internal RobotObjObjectServer()
        {
        }

        public IRobotCollection GetAll()
        {
            return new RobotCollection(new object[0]);
        }
    }

    public class RobotProtectionInfo
    {
    }

    /// <summary>
    /// The licence probe. The stand-in holds no licence of the analysis host, so creating the probe fails as an
    /// unlicensed class does (CLASS_E_NOTLICENSED).
    /// </summary>
    public class RobotProtectionInfoClass : RobotProtectionInfo
    {
        public RobotProtectionInfoClass()
        {
            throw new COMException("Class is not licensed for use", unchecked((int)0x80040112));
        }
    }
}
