// Stand-in for the analysis host's COM object model (type library RobotOM): the reduced forces of the storeys (the
// storey's shear and axial force in the global axes), input from the XML model file like the other results, and
// the interfaces of the storeys, nodes and parameter servers that callers hold them by.
namespace RobotOM
{
    public interface IRobotStorey
    {
        string Name { get; }
        double Height { get; }
        double TopLevel { get; }
    }

    public interface IRobotNode
    {
        double Z { get; }
    }

    public interface IRobotParamServer
    {
    }

    public interface IRobotParamSchemaMngr
    {
        RobotParamSchema GetByName(string name);
    }

    /// <summary>Reduced forces of a storey for a case: the resultant of the forces in its elements, global axes, N.</summary>
    public class RobotStoreyReducedForces
    {
        internal RobotStoreyReducedForces(double[] values)
        {
            FX = values[0];
            FY = values[1];
        }

        public double FX { get; }
        public double FY { get; }
    }

    /// <summary>Reduced forces of the storeys (numbered from 1, from the lowest up) per case (see RobotResultServer).</summary>
    public class RobotStoreyResultServer
    {
        private readonly RobotResultServer m_Results;

        internal RobotStoreyResultServer(RobotResultServer results)
        {
            m_Results = results;
        }

        public RobotStoreyReducedForces ReducedForces(int storey, int caseNumber)
        {
            return new RobotStoreyReducedForces(m_Results.StoreyForces(storey, caseNumber));
        }
    }
}
