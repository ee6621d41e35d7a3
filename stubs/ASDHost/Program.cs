// Stands in for the steel-detailing host's part in running a connection add-in: it opens its drawing (a model file
// of the detailing SDK's stand-in), takes the user's picks (part or connection ids), loads the add-in's application
// class from the modules folder as the host does (REX.<Name>.Application of <modules>/<Name>/<Name>.dll), creates it
// in its context (product: the detailing host, run context: the command) and sends it the command's requests.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.REX.Framework;
using ASD.RbcsCommon;
using ASD.RbcsCommon.Model;
using REX.Common;

namespace ASDHost
{
    public static class Program
    {
        /// <summary>
        /// ASDHost.exe &lt;command&gt; &lt;model.xml&gt; [picked ids]: create (two members: column, rafter) and modify (a
        /// connection) open the connection's dialog; OK creates or changes it in the model file. matchprop (source
        /// connection, then targets), hide and defnew (a connection) run the dialog's interactive commands; update
        /// generates every such connection again, generate the picked ones, copy the picked connection onto the
        /// further picked member pairs. The exit code is 0 when the command ran.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            string[] Commands = { "create", "modify", "matchprop", "hide", "defnew", "update", "generate", "copy" };
            if (args.Length < 2 || !Commands.Contains(args[0]))
            {
                Console.Error.WriteLine("usage: ASDHost.exe create|modify|matchprop|hide|defnew|update|generate|copy <model.xml> [picked ids]");
                return 1;
            }
            string Version = REXConst.ENG_DedicatedVersionName;
            Host.Program.Register(Version);
            AsdModel.Open(args[1]);
            foreach (string Id in args.Skip(2))
            {
                ASDCommand.Picks.Enqueue(int.Parse(Id));
            }
            REXApplication Application = Load("DASDSteelConnRotBCEP", Version);
            bool Result = Run(Application, Version, args[0], true);
            Console.WriteLine(args[0] + ": " + Result);
            return Result ? 0 : 1;
        }

        /// <summary>The add-in's application class from the modules folder registered for the version.</summary>
        public static REXApplication Load(string Name, string Version)
        {
            string Modules;
            using (Microsoft.Win32.RegistryKey Directories = new REXRegistry(Version).GetEngineUserKey(true, false).OpenSubKey(REXRegistry.DirectoriesKey))
            {
                Modules = Directories.GetValue("Modules").ToString();
            }
            Assembly AddIn = Assembly.LoadFrom(Path.Combine(Modules, Name, Name + ".dll"));
            return (REXApplication)Activator.CreateInstance(AddIn.GetType("REX." + Name + ".Application", true));
        }

        /// <summary>
        /// Creates the add-in for the command and sends it the command's requests; with Show the dialog of create and
        /// modify is shown (modal) once the engine asks for it.
        /// </summary>
        public static bool Run(REXApplication Application, string Version, string Command, bool Show)
        {
            REXContext Context = new REXContext();
            Context.Product.Type = REXInterfaceType.ASD;
            Context.Product.VersionName = Version;
            Context.Product.Objects["AutoCAD"] = AsdModel.Current;
            Context.Product.Objects["GalriVo"] = RbcsCommon.Galrivo;
            Context.Control.Mode = REXMode.Dialog;
            Context.Extension.References["REX_RunContext"] = Command == "create" ? "ASDCreate" : Command == "modify" ? "ASDModify" : Command == "update" ? "ASDUpdate"
                : Command == "generate" ? "ASDGenerate" : Command == "copy" ? "ASDMcopy" : "ASDCommand";
            new REXEnvironment(Version).LoadEngine(ref Context);
            Context.Control.ControlMode = REXControlMode.ModalDialog;
            bool Created = Application.Create(Context);
            if (Command == "update" || Command == "generate" || Command == "copy")
            {
                return Created;
            }
            if (!Created)
            {
                return false;
            }
            if (Command == "create" || Command == "modify")
            {
                if (!(Send(Application, REXCommandType.Edit, "UserInterface") is bool Ask && Ask))
                {
                    return false;
                }
                // the connection's parts are (re)created in the model when the dialog ends with OK
                Send(Application, REXCommandType.Create, null);
                return !Show || Application.Show();
            }
            Send(Application, REXCommandType.Edit, Command == "matchprop" ? "MatchProp" : Command == "hide" ? "Hide" : "DefNew");
            return Send(Application, REXCommandType.Edit, "REX_InteractiveCommandCall") is bool Done && Done;
        }

        /// <summary>The host sends its requests to the add-in's extension.</summary>
        public static object Send(REXApplication Application, REXCommandType Type, object Argument)
        {
            REXCommand Command = new REXCommand(Type, Argument);
            return Application.GetExtension().Command(ref Command);
        }
    }
}
