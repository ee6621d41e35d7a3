// Stand-in for the analysis host's COM object model (type library RobotOM): results of the analysis. Nothing is
// computed here: bar forces, node displacements and storey forces of the cases are input from the XML model file.
// Results of a combination (or of a code combination component) that the file does not give are the sum of its
// cases' results times the factors, as the host builds them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
    public interface IRobotBarForceData
    {
        /// <summary>Axial force, N; positive in compression.</summary>
        double FX { get; }
        double FY { get; }
        double FZ { get; }
        double MY { get; }
        double MZ { get; }
    }

    public class RobotBarForceData : IRobotBarForceData
    {
        internal RobotBarForceData(double[] values)
        {
            FX = values[0];
            FY = values[1];
            FZ = values[2];
            // values[3] is passed over. The host's bar force data also gives the torsional moment
            // MX, which this stub leaves out.
            MY = values[4];
            MZ = values[5];
        }

        public double FX { get; }
        public double FY { get; }
        public double FZ { get; }
        public double MY { get; }
        public double MZ { get; }
    }

    public interface IRobotDisplacementData
    {
        /// <summary>Displacements in the global axes, m.</summary>
        double UX { get; }
        double UY { get; }
        double UZ { get; }
    }

    public class RobotDisplacementData : IRobotDisplacementData
    {
        internal RobotDisplacementData(double[] values)
        {
            UX = values[0];
            UY = values[1];
            UZ = values[2];
        }

        public double UX { get; }
        public double UY { get; }
        public double UZ { get; }
    }

    public interface IRobotBarForceServer
    {
        /// <summary>Forces in a bar for a case at a relative position (0 start .. 1 end).</summary>
        RobotBarForceData Value(int bar, int caseNumber, double position);

        /// <summary>Forces for one component (1-based) of a code combination.</summary>
        RobotBarForceData ValueEx(int bar, int caseNumber, int component, double position);
    }

    public class RobotBarForceServer : IRobotBarForceServer
    {
        private readonly RobotResultServer m_Results;

        internal RobotBarForceServer(RobotResultServer results)
        {
            m_Results = results;
        }

        public RobotBarForceData Value(int bar, int caseNumber, double position)
        {
            return new RobotBarForceData(m_Results.BarForces(bar, caseNumber, 0, position));
        }

        public RobotBarForceData ValueEx(int bar, int caseNumber, int component, double position)
        {
            return new RobotBarForceData(m_Results.BarForces(bar, caseNumber, component, position));
        }
    }

    /// <summary>Displacements along a bar, between those of its end nodes.</summary>
    public class RobotBarDisplacementServer
    {
        private readonly RobotResultServer m_Results;

        internal RobotBarDisplacementServer(RobotResultServer results)
        {
            m_Results = results;
        }

        public RobotDisplacementData Value(int bar, double position, int caseNumber, int component)
        {
            return new RobotDisplacementData(m_Results.BarDisplacements(bar, position, caseNumber, component));
        }
    }

    public class RobotBarResultServer
    {
        internal RobotBarResultServer(RobotResultServer results)
        {
            Forces = new RobotBarForceServer(results);
            Displacements = new RobotBarDisplacementServer(results);
        }

        public RobotBarForceServer Forces { get; }
        public RobotBarDisplacementServer Displacements { get; }
    }

    public class RobotNodeDisplacementServer
    {
        private readonly RobotResultServer m_Results;

        internal RobotNodeDisplacementServer(RobotResultServer results)
        {
            m_Results = results;
        }

        public RobotDisplacementData Value(int node, int caseNumber)
        {
            return new RobotDisplacementData(m_Results.NodeDisplacements(node, caseNumber, 0));
        }

        public RobotDisplacementData ValueEx(int node, int caseNumber, int component)
        {
            return new RobotDisplacementData(m_Results.NodeDisplacements(node, caseNumber, component));
        }
    }

    public class RobotNodeResultServer
    {
        internal RobotNodeResultServer(RobotResultServer results)
        {
            Displacements = new RobotNodeDisplacementServer(results);
        }

        public RobotNodeDisplacementServer Displacements { get; }
    }

    /// <summary>
    /// Holds the results given by the model file: bar forces at relative positions (read in between by straight-line
    /// interpolation, held constant beyond the first and last position) and node displacements, per case and, for a
    /// code combination, per component; the reduced forces of the storeys (FX, FY), per case.
    /// </summary>
    public class RobotResultServer
    {
        private readonly RobotStructure m_Structure;
        private readonly Dictionary<Tuple<int, int, int>, SortedList<double, double[]>> m_BarForces = new Dictionary<Tuple<int, int, int>, SortedList<double, double[]>>();
        private readonly Dictionary<Tuple<int, int, int>, double[]> m_NodeDisplacements = new Dictionary<Tuple<int, int, int>, double[]>();
        private readonly Dictionary<Tuple<int, int>, double[]> m_StoreyForces = new Dictionary<Tuple<int, int>, double[]>();

        internal RobotResultServer(RobotStructure structure)
        {
            m_Structure = structure;
            Bars = new RobotBarResultServer(this);
            Nodes = new RobotNodeResultServer(this);
            Storeys = new RobotStoreyResultServer(this);
        }

        public int Available { get; internal set; }
        public RobotBarResultServer Bars { get; }
        public RobotNodeResultServer Nodes { get; }
        public RobotStoreyResultServer Storeys { get; }

        internal void AddBarForces(int bar, int caseNumber, int component, double position, double[] values)
        {
            Tuple<int, int, int> key = Tuple.Create(bar, caseNumber, component);
            SortedList<double, double[]> points;
            if (!m_BarForces.TryGetValue(key, out points))
            {
                points = new SortedList<double, double[]>();
                m_BarForces.Add(key, points);
            }

            points[position] = values;
        }

        internal void AddNodeDisplacements(int node, int caseNumber, int component, double[] values)
        {
            m_NodeDisplacements[Tuple.Create(node, caseNumber, component)] = values;
        }

        internal void AddStoreyForces(int storey, int caseNumber, double[] values)
        {
            m_StoreyForces[Tuple.Create(storey, caseNumber)] = values;
        }

        internal double[] BarForces(int bar, int caseNumber, int component, double position)
        {
            if (m_Structure.Bars.Find(bar) == null)
            {
                throw new ArgumentException("Bar " + bar + " does not exist.");
            }

            SortedList<double, double[]> points;
            if (m_BarForces.TryGetValue(Tuple.Create(bar, caseNumber, component), out points))
            {
                return Interpolate(points, position);
            }

            return Superpose(caseNumber, component, (number, factor) => Scale(BarForces(bar, number, 0, position), factor));
        }

        internal double[] NodeDisplacements(int node, int caseNumber, int component)
        {
            if (m_Structure.Nodes.Find(node) == null)
            {
                throw new ArgumentException("Node " + node + " does not exist.");
            }

            double[] values;
            if (m_NodeDisplacements.TryGetValue(Tuple.Create(node, caseNumber, component), out values))
            {
                return values;
            }

            return Superpose(caseNumber, component, (number, factor) => Scale(NodeDisplacements(node, number, 0), factor));
        }

        internal double[] StoreyForces(int storey, int caseNumber)
        {
            m_Structure.Storeys.Get(storey);

            double[] values;
            if (m_StoreyForces.TryGetValue(Tuple.Create(storey, caseNumber), out values))
            {
                return values;
            }

            return Superpose(caseNumber, 0, (number, factor) => Scale(StoreyForces(storey, number), factor));
        }

        internal double[] BarDisplacements(int bar, double position, int caseNumber, int component)
        {
            RobotBar robotBar = m_Structure.Bars.Find(bar);
            if (robotBar == null)
            {
                throw new ArgumentException("Bar " + bar + " does not exist.");
            }

            double[] start = NodeDisplacements(robotBar.StartNode, caseNumber, component);
            double[] end = NodeDisplacements(robotBar.EndNode, caseNumber, component);
            // Straight-line interpolation between the end nodes' displacements: a start UZ of 0
            // and an end UZ of -0.02 give -0.01 at position 0.5. Any deflection from bending
            // within the span never shows, unlike the host, which gives displacements along the
            // bar from its analysis.
            return start.Zip(end, (a, b) => a + (b - a) * position).ToArray();
        }

        /// <summary>
        /// A combination's result is the sum of its cases' results times the factors; a code combination's is that
        /// of its component. A simple case the file gives nothing for has zero results.
        /// </summary>
        private double[] Superpose(int caseNumber, int component, Func<int, double, double[]> caseResult)
        {
            RobotCase robotCase = m_Structure.Cases.Find(caseNumber);
            if (robotCase == null)
            {
                throw new ArgumentException("Case " + caseNumber + " does not exist.");
            }

            IEnumerable<Tuple<int, double>> factors;
            if (robotCase is RobotCaseCombination)
            {
                factors = ((RobotCaseCombination)robotCase).CaseFactors.All.Select(factor => Tuple.Create(factor.CaseNumber, factor.Factor));
            }
            else if (robotCase is RobotCodeCombination)
            {
                RobotCodeCmbComponentMngr components = ((RobotCodeCombination)robotCase).Components;
                if (component < 1 || component > components.Count)
                {
                    throw new ArgumentException("Code combination " + caseNumber + " has no component " + component + ".");
                }

                factors = components.Get(component).All.Select(factor => Tuple.Create(factor.CaseNumber, factor.Factor));
            }
            else
            {
                return new double[6];
            }

            double[] sum = new double[6];
            foreach (Tuple<int, double> factor in factors)
            {
                double[] values = caseResult(factor.Item1, factor.Item2);
                for (int i = 0; i < values.Length; i++)
                {
                    sum[i] += values[i];
                }
            }

            return sum;
        }

        private static double[] Scale(double[] values, double factor)
        {
            return values.Select(value => value * factor).ToArray();
        }

        private static double[] Interpolate(SortedList<double, double[]> points, double position)
        {
            IList<double> positions = points.Keys;
            if (position <= positions[0])
            {
                return points.Values[0];
            }

            for (int i = 1; i < positions.Count; i++)
            {
                if (position <= positions[i])
                {
                    double ratio = (position - positions[i - 1]) / (positions[i] - positions[i - 1]);
                    return points.Values[i - 1].Zip(points.Values[i], (a, b) => a + (b - a) * ratio).ToArray();
                }
            }

            return points.Values[positions.Count - 1];
        }
    }
}
