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
        /// <summary>
        /// A client's new application attaches to the host's running one (registered as "Robot.Application" in the
        /// running object table stand-in), as the host's single-instance server does; else it is a program of its own.
        /// </summary>
        protected RobotApplication()
        {
            RobotApplication running = RunningObjects.RunningObjectTable.Find("Robot.Application") as RobotApplication;
            Project = running != null ? running.Project : new RobotProject();
            Preferences = running != null ? running.Preferences : new RobotPreferences();
            Kernel = running != null ? running.Kernel : new RobotKernel(Project);
            Window = running != null ? running.Window : new RobotWindow();
            CmpntFactory = new RobotComponentFactory();
        }

        public RobotProject Project { get; }
        public RobotPreferences Preferences { get; }
        public RobotKernel Kernel { get; }
        public RobotWindow Window { get; }
        public RobotComponentFactory CmpntFactory { get; }

        /// <summary>1 while the host's window is shown, 0 hidden; the stand-in has none on screen.</summary>
        public int Visible { get; set; }

        /// <summary>True once the user controls the program (it stays open after the client ends).</summary>
        public bool UserControl { get; set; }

        /// <summary>1 while the host's window follows changes; the stand-in has none on screen.</summary>
        public int Interactive { get; set; }

        /// <summary>The version of the object model the stand-in follows, as the host gives its own: major.minor.patch.build.</summary>
        public string ProgramVersion
        {
            get { return "40.0.0.0"; }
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
        RobotProjectComponentMngr ComponentMngr { get; }
    }

    public partial class RobotProject : IRobotProject
    {
        internal RobotProject()
        {
            FileName = "";
            Structure = new RobotStructure();
            ViewMngr = new RobotViewMngr();
            Preferences = new RobotProjectPreferences(this);
            PrintEngine = new RobotPrintEngine();
            Connections = new RJointConnectionServer(Structure);
        }

        public string FileName { get; private set; }
        public IRobotProjectType Type { get; internal set; }
        public RobotStructure Structure { get; private set; }
        public RobotViewMngr ViewMngr { get; }
        public RobotProjectPreferences Preferences { get; }
        public RobotPrintEngine PrintEngine { get; }
        public RJointConnectionServer Connections { get; private set; }
        public RobotProjectComponentMngr ComponentMngr { get; private set; } = new RobotProjectComponentMngr();

        /// <summary>-1 (true) while a project is open: the stand-in's always is.</summary>
        public int IsActive
        {
            get { return -1; }
        }

        /// <summary>Starts a new, empty project of the type.</summary>
        public void New(IRobotProjectType type)
        {
            Type = type;
            Structure = new RobotStructure();
            Connections = new RJointConnectionServer(Structure);
            ComponentMngr = new RobotProjectComponentMngr();
            FileName = "";
        }

        /// <summary>Reads the structure of an XML model file.</summary>
        public void Open(string fileName)
        {
            RobotStructure structure = new RobotStructure();
            Type = RobotModelLoader.Load(fileName, structure);
            Structure = structure;
            System.Xml.Linq.XElement model = System.Xml.Linq.XDocument.Load(fileName).Root;
            Connections = new RJointConnectionServer(structure);
            Connections.Load(model.Element("joints"));
            ComponentMngr = RobotProjectComponentMngr.Load(model);
            FileName = fileName;
            ReadConcrete(model);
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

        /// <summary>The view of that number (1: the main view), kept while the program runs.</summary>
        public RobotView GetView(int number)
        {
            RobotView view;
            if (!m_Views.TryGetValue(number, out view))
            {
                view = new RobotView();
                m_Views.Add(number, view);
            }
            return view;
        }

        private readonly System.Collections.Generic.Dictionary<int, RobotView> m_Views = new System.Collections.Generic.Dictionary<int, RobotView>();
    }
}
