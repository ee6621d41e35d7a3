// Stands in for the analysis host's side of starting an extension module: the host opens its model, creates the
// loader (Autodesk.REX.Loader.Integrator), hands it its root object and runs the module. Before that it registers
// the framework's folders the way an installation does, pointed at the build output.
using System;
using System.IO;
using Microsoft.Win32;

using Autodesk.REX.Loader;
using REX.Common;
using RobotOM;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// Host.exe &lt;Module&gt; &lt;model.xml&gt; [context]: opens the model in the object model, then
        /// Init(root, 0, "robot&lt;version&gt;") and Run(module, context). The exit code is the loader's result.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host.exe <Module> <model.xml> [context]");
                return 1;
            }

            string Version = REXConst.ENG_DedicatedVersionName;
            Register(Version);

            RobotApplicationClass Robot = new RobotApplicationClass();
            Robot.Project.Open(Path.GetFullPath(args[1]));

            Integrator Loader = new Integrator();
            object Root = Robot;
            int Result = Loader.Init(ref Root, 0, "robot" + Version);
            if (Result == 0)
            {
                Result = Loader.Run(args[0], args.Length > 2 ? args[2] : "");
            }
            Loader.Dispose();

            if (Result != 0)
            {
                Console.Error.WriteLine("The loader returned " + Result + " for " + args[0] + ".");
            }
            return Result;
        }

        /// <summary>
        /// The folders the framework reads from SOFTWARE\Autodesk\REX\&lt;version&gt;\Directories: the engine
        /// (REX.Engine.dll) is src/REX.Engine's output, with the configuration files (units, regional settings) in its
        /// Configuration folder, and the modules folder bin/modules holds &lt;Name&gt;/&lt;Name&gt;.dll; all found from this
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
            {
                Directories.SetValue("Engine", Engine + Path.DirectorySeparatorChar);
                Directories.SetValue("Configuration", Path.Combine(Engine, "Configuration") + Path.DirectorySeparatorChar);
                Directories.SetValue("Modules", Path.Combine(Root, "bin", "modules") + Path.DirectorySeparatorChar);
            }
        }
    }
}
