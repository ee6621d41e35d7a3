// Stands in for the analysis host's program while a BIM-host add-in works with it: the process is named "robot" (as
// the analysis host's program is, which the add-ins look for with Process.GetProcessesByName("robot")); it opens the
// model file in the object model stand-in and registers its application as the running analysis host
// ("Robot.Application" in the running object table stand-in), then plays the BIM host (stubs/Host's revit verb) in the
// same session. When the command ends it saves the project's RC design (code, bar database, RC components the add-in
// created or changed) into the model file (the object model stand-in's own format).
//   robot.exe <model.xml> revit <assembly.dll> <full class name> <document.xml> [selected element ids]
using System;
using System.IO;
using System.Linq;

using RobotOM;

namespace Robot
{
    public static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 5 || args[1] != "revit")
            {
                Console.Error.WriteLine("usage: robot.exe <model.xml> revit <assembly.dll> <full class name> <document.xml> [selected element ids]");
                return 1;
            }
            RobotApplicationClass Robot = new RobotApplicationClass();
            RunningObjects.RunningObjectTable.Register("Robot.Application", Robot);
            try
            {
                string Model = Path.GetFullPath(args[0]);
                Robot.Project.Open(Model);
                int Result = Host.Program.RunBimHost(args.Skip(1).ToArray());
                Robot.Project.SaveAs(Model);
                Console.WriteLine("Saved analysis host model: " + Model);
                return Result;
            }
            finally
            {
                RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            }
        }
    }
}
