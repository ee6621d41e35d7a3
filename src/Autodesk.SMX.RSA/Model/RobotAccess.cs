using RobotOM;

namespace Autodesk.SMX.RSA.Model
{
    /// <summary>The analysis host the exchange reads and writes: its application and the open project's structure.</summary>
    public class RobotAccess
    {
        public RobotAccess(IRobotApplication application)
        {
            Application = application;
        }

        public IRobotApplication Application { get; private set; }

        public RobotStructure Structure
        {
            get { return Application.Project.Structure; }
        }
    }
}
