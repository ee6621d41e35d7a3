// Stand-in for the analysis host's COM object model (type library RobotOM): the reduced forces of the storeys (the
// storey's shear and axial force in the global axes), input from the XML model file like the other results, and
// the interfaces of the storeys, nodes and parameter servers that callers hold them by.
using System;
using System.Collections.Generic;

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

    /// <summary>
    /// Reduced forces of the storeys (numbered from 1, from the lowest up) per case, as the model file gives them; a
    /// combination the file gives none for gets the sum of its cases' forces times the factors, a simple case zero.
    /// </summary>
    public class RobotStoreyResultServer
    {
        private readonly RobotStructure m_Structure;
        private readonly Dictionary<Tuple<int, int>, double[]> m_Forces = new Dictionary<Tuple<int, int>, double[]>();

        internal RobotStoreyResultServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public RobotStoreyReducedForces ReducedForces(int storey, int caseNumber)
        {
            return new RobotStoreyReducedForces(Forces(storey, caseNumber));
        }

        internal void Add(int storey, int caseNumber, double[] values)
        {
            m_Forces[Tuple.Create(storey, caseNumber)] = values;
        }

        private double[] Forces(int storey, int caseNumber)
        {
            m_Structure.Storeys.Get(storey);
            RobotCase robotCase = m_Structure.Cases.Find(caseNumber);
            if (robotCase == null)
            {
                throw new ArgumentException("Case " + caseNumber + " does not exist.");
            }

            double[] values;
            if (m_Forces.TryGetValue(Tuple.Create(storey, caseNumber), out values))
            {
                return values;
            }

            double[] sum = new double[2];
            if (robotCase is RobotCaseCombination)
            {
                foreach (RobotCaseFactor factor in ((RobotCaseCombination)robotCase).CaseFactors.All)
                {
                    double[] caseValues = Forces(storey, factor.CaseNumber);
                    sum[0] += caseValues[0] * factor.Factor;
                    sum[1] += caseValues[1] * factor.Factor;
                }
            }

            return sum;
        }
    }
}
