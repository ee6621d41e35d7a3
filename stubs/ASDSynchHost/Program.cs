// Stands in for the steel-detailing host's part in running the model synchronization extension: it opens its drawing
// (the root objects' drawing file, format in stubs/Autodesk.ASD.Root/RbctDot.cs), loads the extension's application
// class from the modules folder as the host does and creates it in its context (product: the detailing host, with its
// CAD application and detailing engine objects); the extension asks for no window in this context, so the host runs it.
using System;
using Autodesk.ASD.Root;
using Autodesk.REX.Framework;
using REX.Common;

namespace ASDSynchHost
{
    public static class Program
    {
        /// <summary>ASDSynchHost.exe &lt;drawing.xml&gt;: runs DSynchRevit on the drawing; the exit code is 0 when it ran.</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ASDSynchHost.exe <drawing.xml>");
                return 1;
            }
            string Version = REXConst.ENG_DedicatedVersionName;
            Host.Program.Register(Version);
            bool Result = Run(new RbctDotAutoCAD(args[0]), Version);
            Console.WriteLine("DSynchRevit: " + Result);
            return Result ? 0 : 1;
        }

        /// <summary>Creates the extension in the host's context and runs it (with its window when it asks for one).</summary>
        public static bool Run(RbctDotAutoCAD AutoCAD, string Version)
        {
            REXApplication Application = ASDHost.Program.Load("DSynchRevit", Version);
            REXContext Context = new REXContext();
            Context.Product.Type = REXInterfaceType.ASD;
            Context.Product.VersionName = Version;
            Context.Product.Objects["AutoCAD"] = AutoCAD;
            Context.Product.Objects["GalriVo"] = new RbctDotGalrivo(AutoCAD);
            Context.Control.Mode = REXMode.Dialog;
            new REXEnvironment(Version).LoadEngine(ref Context);
            Context.Control.ControlMode = REXControlMode.ModalDialog;
            if (!Application.Create(Context))
            {
                return false;
            }
            REXCommand Ask = new REXCommand(REXCommandType.Message, "UserInterface");
            if (Application.GetExtension().Command(ref Ask) is bool Window && Window)
            {
                return Application.Show();
            }
            return Application.GetExtension().Run();
        }
    }
}
