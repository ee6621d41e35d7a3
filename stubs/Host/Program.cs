// Stands in for the analysis host's side of starting an extension module: the host opens its model, creates the
// loader (Autodesk.REX.Loader.Integrator), hands it its root object and runs the module. Before that it registers
// the framework's folders the way an installation does, pointed at the build output.
// Its second verb (revit) plays the BIM host instead: it opens a document file in the BIM host API's stand-in and
// runs a command (IExternalCommand) or starts an application (IExternalApplication) class of an add-in assembly.
// Its third verb (joint) plays the host's joint frame, in which the steel-joint editors are embedded: the module's
// control in a window with the host's Apply button.
// Its verb robot-transfer plays the analysis host asking the BIM host's transfer connector for a model (RobotTransfer.cs).
// Its fourth verb (inventor) plays the CAD program: it runs with a frame model file open and starts its add-in, the
// frame-model transfer module (or runs beside the analysis host while that runs a module).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

using Autodesk.REX.Loader;
using REX.Common;
using RobotOM;

namespace Host
{
    public static partial class Program
    {
        /// <summary>
        /// Host.exe &lt;Module&gt; &lt;model.xml&gt; [context]: opens the model in the object model, then
        /// Init(root, 0, "robot&lt;version&gt;") and Run(module, context). The exit code is the loader's result.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "revit")
            {
                return RunBimHost(args);
            }
            if (args.Length > 0 && args[0] == "robot-transfer")
            {
                return RunRobotTransfer(args);
            }
            if (args.Length > 0 && args[0] == "inventor")
            {
                return RunCadProgram(args);
            }
            bool Joint = args.Length > 0 && args[0] == "joint";
            if (Joint)
            {
                args = args.Skip(1).ToArray();
            }
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe [joint] <Module> <model.xml> [context]");
                Console.Error.WriteLine("       Host.exe joint <Module> <model.xml> <selected bar numbers>");
                Console.Error.WriteLine("       Host.exe revit <assembly.dll> <full class name> <document.xml> [selected element ids]");
                Console.Error.WriteLine("       Host.exe inventor <frame.xml> [<Module> <model.xml> [context]]");
                Console.Error.WriteLine("       Host.exe robot-transfer <assembly.dll> <application class> <document.xml> <exchange.xml> [apply]");
                return 1;
            }

            string Version = REXConst.ENG_DedicatedVersionName;
            Register(Version);

            RobotApplicationClass Robot = new RobotApplicationClass();
            RunningObjects.RunningObjectTable.Register("Robot.Application", Robot);
            Robot.Project.Open(Path.GetFullPath(args[1]));
            // The joint verb's bar numbers: the bars the user selected in the host for a new joint.
            int[] Bars = Joint && args.Length > 2 && args.Skip(2).All(Arg => int.TryParse(Arg, out _)) ? args.Skip(2).Select(int.Parse).ToArray() : null;
            Array.ForEach(Bars ?? new int[0], Robot.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).AddOne);

            Integrator Loader = new Integrator();
            object Root = Robot;
            int Result = Loader.Init(ref Root, 0, "robot" + Version);
            if (Result == 0)
            {
                Result = Joint ? RunJointFrame(Loader, args[0], args.Length > 2 && Bars == null ? args[2] : "", Bars) : Loader.Run(args[0], args.Length > 2 ? args[2] : "");
            }
            Loader.Dispose();

            if (Result != 0)
            {
                Console.Error.WriteLine("The loader returned " + Result + " for " + args[0] + ".");
            }
            return Result;
        }

        /// <summary>
        /// Host.exe inventor &lt;frame.xml&gt; [&lt;Module&gt; &lt;model.xml&gt; [context]]: plays the CAD program, which runs
        /// (registered as "Inventor.Application") with the frame model file as its active document. Alone, it runs its
        /// add-in, the transfer module's own start (REX.DInventor2Robot.ExtensionModule.Run of
        /// bin/modules/DInventor2Robot/DInventor2Robot.dll), and keeps its message loop while the add-in's window is
        /// open. With a module and a model, the analysis host runs that module (as Host.exe &lt;Module&gt; &lt;model.xml&gt;)
        /// while the CAD program runs beside it.
        /// </summary>
        public static int RunCadProgram(string[] args)
        {
            if (args.Length != 2 && args.Length < 4)
            {
                Console.Error.WriteLine("usage: Host.exe inventor <frame.xml> [<Module> <model.xml> [context]]");
                return 1;
            }
            Inventor.Application Cad = new Inventor.Application(args[1]);
            Cad.Start();
            try
            {
                if (args.Length > 2)
                {
                    return Main(args.Skip(2).ToArray());
                }

                Register(REXConst.ENG_DedicatedVersionName);
                string Root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "..", "..", "..", ".."));
                object AddIn = Activator.CreateInstance(Assembly.LoadFrom(Path.Combine(Root, "bin", "modules", "DInventor2Robot", "DInventor2Robot.dll"))
                    .GetType("REX.DInventor2Robot.ExtensionModule", true));
                bool Result = (bool)AddIn.GetType().GetMethod("Run").Invoke(AddIn, null);
                Console.WriteLine("Add-in started: " + Result);
                while (System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(Form => Form.Visible))
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                return Result ? 0 : 1;
            }
            finally
            {
                Cad.Quit();
            }
        }

        /// <summary>
        /// Host.exe joint &lt;Module&gt; &lt;model.xml&gt; [context]: the module is created as a control
        /// (Create(false, true)) and started (Run), its control shown in the host's joint frame, and the frame's Apply sends the host's Run
        /// (StandardCommand(Run)), which writes the edited joint back into the model.
        /// With selected bars, the host's create-on-selection: the module's factory is given the bars (SetSelection) and
        /// creates a joint on them (CreateConnectionOnSelection), the pages show it, and Apply takes the pages' values
        /// (OnSetData) and stores the joint (Execute), printing its number.
        /// </summary>
        private static int RunJointFrame(Integrator Loader, string Name, string Context, int[] Bars)
        {
            IRexExtensionCOM Module = Loader.Extension(Name, Context);
            if (Module == null || !Module.Create(false, true) || !Module.Run())
            {
                return -2;
            }
            Action Store = null;
            if (Bars != null)
            {
                REXExtension Extension = ((REXExtensionMainControl)Module.Control()).ThisExtension;
                object Factory = Extension.GetType().GetProperty("CurrentFactory").GetValue(Extension);
                Func<string, object[], object> Call = (Method, Args) => Factory.GetType().GetMethod(Method).Invoke(Factory, Args);
                Call("SetSelection", new object[] { Bars.Cast<object>().ToArray(), true });
                if (!(bool)Call("CreateConnectionOnSelection", null))
                {
                    Console.Error.WriteLine("No joint was created on the bars " + string.Join(" ", Bars) + ".");
                    return 1;
                }
                Extension.GetType().GetMethod("SetDialogs", Type.EmptyTypes).Invoke(Extension, null);
                Store = () => { Extension.OnSetData(); Console.WriteLine("Joint: " + Call("Execute", null)); };
            }
            using (System.Windows.Forms.Form Frame = new System.Windows.Forms.Form { Text = Name, Width = 900, Height = 700 })
            {
                System.Windows.Forms.Control Page = (System.Windows.Forms.Control)Module.Control();
                Page.Dock = System.Windows.Forms.DockStyle.Fill;
                System.Windows.Forms.Button Apply = new System.Windows.Forms.Button { Text = "Apply", Dock = System.Windows.Forms.DockStyle.Bottom };
                if (Store == null)
                    Apply.Click += (Sender, Args) => Console.WriteLine("Apply: " + Module.StandardCommand(IRexExtensionCommand.Run, null));
                else
                    Apply.Click += (Sender, Args) => Store();
                Frame.Controls.Add(Page);
                Frame.Controls.Add(Apply);
                System.Windows.Forms.Application.Run(Frame);
            }
            Module.Close();
            return 0;
        }

        /// <summary>
        /// Host.exe revit &lt;assembly.dll&gt; &lt;full class name&gt; &lt;document.xml&gt; [selected element ids]: opens the
        /// document as the active one with those elements selected, creates the class and, for a command, calls
        /// Execute(command data, ref message, selected elements); for an application, OnStartup(controlled application).
        /// Prints the result (and the command's message, or the ribbon the application built); saves the document when a
        /// committed transaction changed it.
        /// The exit code is 0 when the result is Succeeded.
        /// </summary>
        public static int RunBimHost(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: Host.exe revit <assembly.dll> <full class name> <document.xml> [selected element ids]");
                return 1;
            }

            string Version = REXConst.ENG_DedicatedVersionName;
            Register(Version);

            Autodesk.Revit.ApplicationServices.Application RevitApp =
                new Autodesk.Revit.ApplicationServices.Application(Version, Autodesk.Revit.ApplicationServices.LanguageType.English_USA);
            Autodesk.Revit.UI.UIApplication UIApp = new Autodesk.Revit.UI.UIApplication(RevitApp);
            Autodesk.Revit.UI.UIDocument UIDoc = UIApp.OpenAndActivateDocument(Path.GetFullPath(args[3]));

            List<Autodesk.Revit.DB.ElementId> Selected = new List<Autodesk.Revit.DB.ElementId>();
            Autodesk.Revit.DB.ElementSet Elements = new Autodesk.Revit.DB.ElementSet();
            for (int Index = 4; Index < args.Length; Index++)
            {
                Autodesk.Revit.DB.ElementId Id = new Autodesk.Revit.DB.ElementId(long.Parse(args[Index], CultureInfo.InvariantCulture));
                Autodesk.Revit.DB.Element Element = UIDoc.Document.GetElement(Id);
                if (Element == null)
                {
                    Console.Error.WriteLine("The document has no element " + Id + ".");
                    return 1;
                }
                Selected.Add(Id);
                Elements.Insert(Element);
            }
            UIDoc.Selection.SetElementIds(Selected);

            object Instance = Activator.CreateInstance(Assembly.LoadFrom(Path.GetFullPath(args[1])).GetType(args[2], true));
            Autodesk.Revit.UI.Result Result;
            if (Instance is Autodesk.Revit.UI.IExternalCommand)
            {
                string Message = "";
                Result = ((Autodesk.Revit.UI.IExternalCommand)Instance).Execute(new Autodesk.Revit.UI.ExternalCommandData(UIApp), ref Message, Elements);
                Console.WriteLine("Result: " + Result);
                if (!string.IsNullOrEmpty(Message))
                {
                    Console.WriteLine("Message: " + Message);
                }
            }
            else if (Instance is Autodesk.Revit.UI.IExternalApplication)
            {
                Autodesk.Revit.UI.UIControlledApplication Controlled = new Autodesk.Revit.UI.UIControlledApplication(RevitApp);
                Result = ((Autodesk.Revit.UI.IExternalApplication)Instance).OnStartup(Controlled);
                Console.WriteLine("Result: " + Result);
                Controlled.ListRibbon().ForEach(Console.WriteLine);
            }
            else
            {
                Console.Error.WriteLine(args[2] + " is neither a command nor an application.");
                return 1;
            }

            if (UIDoc.Document.IsModified)
            {
                UIDoc.Document.Save();
                Console.WriteLine("Saved: " + UIDoc.Document.PathName);
            }
            return Result == Autodesk.Revit.UI.Result.Succeeded ? 0 : 1;
        }

        /// <summary>
        /// The folders the framework reads from SOFTWARE\Autodesk\REX\&lt;version&gt;\Directories: the engine
        /// (REX.Engine.dll) is src/REX.Engine's output, with the configuration files (units, regional settings) in its
        /// Configuration folder, the modules folder bin/modules holds &lt;Name&gt;/&lt;Name&gt;.dll, and the host's folder
        /// (Contexts\Robot\Local) holds its module manager library AREXRobotMngr.dll; all found from this
        /// program's place in the repository (stubs/Host/bin/&lt;configuration&gt;/, or a folder as deep, as the tests' output).
        /// </summary>
        public static void Register(string Version)
        {
            string HostFolder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            string Configuration = Path.GetFileName(HostFolder);
            string Root = Path.GetFullPath(Path.Combine(HostFolder, "..", "..", "..", ".."));

            string Engine = Path.Combine(Root, "src", "REX.Engine", "bin", Configuration);

            using (RegistryKey Key = new REXRegistry(Version).GetEngineUserKey(true, true))
            using (RegistryKey Directories = Key.CreateSubKey(REXRegistry.DirectoriesKey))
            using (RegistryKey Robot = Key.CreateSubKey(REXRegistry.ContextsKey + "\\Robot"))
            {
                Directories.SetValue("Engine", Engine + Path.DirectorySeparatorChar);
                Directories.SetValue("Configuration", Path.Combine(Engine, "Configuration") + Path.DirectorySeparatorChar);
                Directories.SetValue("Modules", Path.Combine(Root, "bin", "modules") + Path.DirectorySeparatorChar);
                Robot.SetValue("Local", Path.Combine(Root, "stubs", "AREXRobotMngr", "bin", Configuration) + Path.DirectorySeparatorChar);
            }
            // The analysis host's program folder, whose Data folder holds the databases the modules read (AWoodWall's
            // nails, staples, sections, materials and panels are copied to bin/Data by its build), and its ProgID, as its
            // installation registers it (its clients check it is installed). These are the machine's keys, which only
            // root may write: they are written when they don't hold these values yet.
            SetMachineValue(Registry.LocalMachine, @"SOFTWARE\Autodesk\Structural\RESC\2025.0\Directories", "BinPath", Path.Combine(Root, "bin") + Path.DirectorySeparatorChar);
            SetMachineValue(Registry.ClassesRoot, @"Robot.Application\CLSID", "", "{0E5A4E1C-3B7D-4F4A-9C61-2D8F5B7A9E33}");
        }

        private static void SetMachineValue(RegistryKey Hive, string Path, string Name, string Value)
        {
            using (RegistryKey Key = Hive.OpenSubKey(Path))
            {
                if (Key != null && Value.Equals(Key.GetValue(Name)))
                {
                    return;
                }
            }
            using (RegistryKey Key = Hive.CreateSubKey(Path))
            {
                Key.SetValue(Name, Value);
            }
        }
    }
}
