// Stand-in for the analysis host's COM object model (type library RobotOM): preferences, units, section databases,
// the kernel, window, view and print objects, names arrays, and the licence probe. The stand-in works in SI units
// and has no window, views or printer of its own.
using System;
using System.Collections.Generic;
using System.IO;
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

    public interface IRobotUnitData
    {
        string Name { get; }
    }

    public class RobotUnitData : IRobotUnitData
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
            return new RobotUnitData(type == IRobotUnitType.I_UT_MASS ? "kg" : "m");
        }
    }

    public class RobotSectionDatabase
    {
        internal RobotSectionDatabase(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }
        public string Description { get; }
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
        RobotSectionDatabaseList SectionsActive { get; }
        RobotMaterialDatabase Materials { get; }
    }

    public class RobotProjectPreferences : IRobotProjectPreferences
    {
        internal RobotProjectPreferences(RobotProject project)
        {
            Units = new RobotUnitMngr();
            SectionsActive = new RobotSectionDatabaseList();
            Materials = new RobotMaterialDatabase(project);
        }

        public RobotUnitMngr Units { get; }
        public RobotSectionDatabaseList SectionsActive { get; }
        public RobotMaterialDatabase Materials { get; }
    }

    public interface IRobotPreferences
    {
        int GetLanguage(IRobotLanguage kind);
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
        internal RobotKernel(RobotProject project)
        {
            ProjectPreferences = project.Preferences;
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

    public class RobotView
    {
        internal RobotView()
        {
        }
    }

    public class RobotPageSetup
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
