// Stand-in for the analysis host's COM object model (type library RobotOM): the application root object and its
// project. It computes no analysis; the structure and its results come from a plain XML model file that
// Project.Open reads (format: see RobotModelLoader).
using System;

namespace RobotOM
{
    public interface IRobotApplication
    {
        RobotProject Project { get; }
        RobotPreferences Preferences { get; }
    }

    public class RobotApplication : IRobotApplication
    {
        protected RobotApplication()
        {
            Project = new RobotProject();
            Preferences = new RobotPreferences();
            Kernel = new RobotKernel(Project);
            Window = new RobotWindow();
        }

        public RobotProject Project { get; }
        public RobotPreferences Preferences { get; }
        public RobotKernel Kernel { get; }
        public RobotWindow Window { get; }

        /// <summary>The version of the object model the stand-in follows, as the host gives its own: major.minor.patch.build.</summary>
        public string ProgramVersion
        {
            get { return "23.0.0.0"; }
        }
    }

    /// <summary>Created by the host (or a client) to reach the object model.</summary>
    public class RobotApplicationClass : RobotApplication
    {
        public RobotApplicationClass()
        {
        }
    }

    public interface IRobotProject
    {
        RobotStructure Structure { get; }
        RobotProjectPreferences Preferences { get; }
        RobotPrintEngine PrintEngine { get; }
    }

    public class RobotProject : IRobotProject
    {
        internal RobotProject()
        {
            FileName = "";
            Structure = new RobotStructure();
            ViewMngr = new RobotViewMngr();
            Preferences = new RobotProjectPreferences(this);
            PrintEngine = new RobotPrintEngine();
        }

        public string FileName { get; private set; }
        public IRobotProjectType Type { get; internal set; }
        public RobotStructure Structure { get; private set; }
        public RobotViewMngr ViewMngr { get; }
        public RobotProjectPreferences Preferences { get; }
        public RobotPrintEngine PrintEngine { get; }

        /// <summary>Reads the structure of an XML model file.</summary>
        public void Open(string fileName)
        {
            RobotStructure structure = new RobotStructure();
            Type = RobotModelLoader.Load(fileName, structure);
            Structure = structure;
            FileName = fileName;
        }
    }

    /// <summary>The host's views; the stand-in has none on screen, so there is nothing to redraw.</summary>
    public class RobotViewMngr
    {
        internal RobotViewMngr()
        {
        }

        public void Refresh()
        {
        }
    }
}
