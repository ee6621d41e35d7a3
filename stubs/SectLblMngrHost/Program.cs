// Stands in for the analysis host's side of the section label manager add-in (part 041): the host has its model
// open, creates the add-in's COM class RSectMngr and calls Run with its main window. The add-in reaches the host's
// application by itself, as a COM client of the running program (ECRobot.RobotOpen, after its licence probe).
// A failing call comes back to the host as an HRESULT, which it reports.
using System;
using System.IO;
using System.Runtime.InteropServices;

using DRobotSectLblMngr.Autodesk.Common.DRobotSectLblMngr;
using RobotOM;

namespace SectLblMngrHost
{
    static class Program
    {
        /// <summary>
        /// SectLblMngrHost.exe &lt;model.xml&gt;: opens the model, then Run(parent) of the add-in. The exit code is 0
        /// when Run returns, 1 when it fails.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: SectLblMngrHost.exe <model.xml>");
                return 1;
            }

            RobotApplicationClass Robot = new RobotApplicationClass();
            Robot.Project.Open(Path.GetFullPath(args[0]));

            IRSectMngr Manager = new RSectMngr();
            int Parent = 0;
            try
            {
                Manager.Run(ref Parent);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("The section label manager failed (0x" + Marshal.GetHRForException(e).ToString("X8") + "): " + e.Message);
                return 1;
            }

            return 0;
        }
    }
}
