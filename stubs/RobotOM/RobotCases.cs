// Stand-in for the analysis host's COM object model (type library RobotOM): load cases, combinations with their
// case factors and code combinations with their components, as read from the XML model file.
using System;
using System.Collections.Generic;

namespace RobotOM
{
    /// <summary>
    /// Keeps the cases read from the model file in a dictionary sorted by number, so GetAll and All
    /// yield them in ascending number order, and Add throws ArgumentException for a number already
    /// present. Get throws for a missing number, while Find gives null and Exist gives -1 or 0.
    /// Factor and component lists are read through a 1-based Get, where idx 1 is the first item
    /// added, and any idx outside 1..Count throws ArgumentOutOfRangeException. Items can be added
    /// to them only through the internal Add methods.
    /// </summary>
    public interface IRobotCase
    {
        int Number { get; }
        string Name { get; }
        IRobotCaseType Type { get; }
        IRobotCaseNature Nature { get; }
        IRobotCaseAnalizeType AnalizeType { get; }
    }

    /// <summary>What every kind of case has.</summary>
    public abstract class RobotCase : IRobotCase
    {
        internal RobotCase(int number, string name, string label, IRobotCaseNature nature, IRobotCaseAnalizeType analizeType)
        {
            Number = number;
            Name = name;
            Label = label;
            Nature = nature;
            AnalizeType = analizeType;
        }

        public int Number { get; }
        public string Name { get; }
        public abstract IRobotCaseType Type { get; }
        public IRobotCaseNature Nature { get; }
        public IRobotCaseAnalizeType AnalizeType { get; }
        internal string Label { get; }
    }

    public interface IRobotSimpleCase : IRobotCase
    {
        /// <summary>The case's short label, e.g. "G1".</summary>
        string label { get; }
    }

    public class RobotSimpleCase : RobotCase, IRobotSimpleCase
    {
        internal RobotSimpleCase(int number, string name, string label, IRobotCaseNature nature, IRobotCaseAnalizeType analizeType)
            : base(number, name, label, nature, analizeType)
        {
        }

        public override IRobotCaseType Type
        {
            get { return IRobotCaseType.I_CT_SIMPLE; }
        }

        public string label
        {
            get { return Label; }
        }
    }

    public interface IRobotCaseFactor
    {
        int CaseNumber { get; }
        double Factor { get; }
    }

    public class RobotCaseFactor : IRobotCaseFactor
    {
        internal RobotCaseFactor(int caseNumber, double factor)
        {
            CaseNumber = caseNumber;
            Factor = factor;
        }

        public int CaseNumber { get; }
        public double Factor { get; }
    }

    public class RobotCaseFactorMngr
    {
        private readonly List<RobotCaseFactor> m_Factors = new List<RobotCaseFactor>();

        internal RobotCaseFactorMngr()
        {
        }

        public int Count
        {
            get { return m_Factors.Count; }
        }

        public RobotCaseFactor Get(int idx)
        {
            if (idx < 1 || idx > m_Factors.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Case factor index out of range (1.." + m_Factors.Count + ").");
            }

            return m_Factors[idx - 1];
        }

        internal IEnumerable<RobotCaseFactor> All
        {
            get { return m_Factors; }
        }

        internal void Add(int caseNumber, double factor)
        {
            m_Factors.Add(new RobotCaseFactor(caseNumber, factor));
        }
    }

    public interface IRobotCaseCombination : IRobotCase
    {
        IRobotCombinationType CombinationType { get; }
        RobotCaseFactorMngr CaseFactors { get; }
    }

    /// <summary>A combination defined by the user: a sum of cases times factors.</summary>
    public class RobotCaseCombination : RobotCase, IRobotCaseCombination
    {
        internal RobotCaseCombination(int number, string name, string label, IRobotCaseNature nature, IRobotCaseAnalizeType analizeType, IRobotCombinationType combinationType)
            : base(number, name, label, nature, analizeType)
        {
            CombinationType = combinationType;
            CaseFactors = new RobotCaseFactorMngr();
        }

        public override IRobotCaseType Type
        {
            get { return IRobotCaseType.I_CT_COMBINATION; }
        }

        public IRobotCombinationType CombinationType { get; }
        public RobotCaseFactorMngr CaseFactors { get; }
    }

    public interface IRobotCodeCmbFactor
    {
        int CaseNumber { get; }
        double Factor { get; }
    }

    public class RobotCodeCmbFactor : IRobotCodeCmbFactor
    {
        internal RobotCodeCmbFactor(int caseNumber, double factor)
        {
            CaseNumber = caseNumber;
            Factor = factor;
        }

        public int CaseNumber { get; }
        public double Factor { get; }
    }

    public interface IRobotCodeCmbComponent
    {
        int Count { get; }
        RobotCodeCmbFactor Get(int idx);
    }

    /// <summary>One component of a code combination: cases times factors.</summary>
    public class RobotCodeCmbComponent : IRobotCodeCmbComponent
    {
        private readonly List<RobotCodeCmbFactor> m_Factors = new List<RobotCodeCmbFactor>();

        internal RobotCodeCmbComponent()
        {
        }

        public int Count
        {
            get { return m_Factors.Count; }
        }

        public RobotCodeCmbFactor Get(int idx)
        {
            if (idx < 1 || idx > m_Factors.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Component factor index out of range (1.." + m_Factors.Count + ").");
            }

            return m_Factors[idx - 1];
        }

        internal IEnumerable<RobotCodeCmbFactor> All
        {
            get { return m_Factors; }
        }

        internal void Add(int caseNumber, double factor)
        {
            m_Factors.Add(new RobotCodeCmbFactor(caseNumber, factor));
        }
    }

    public class RobotCodeCmbComponentMngr
    {
        private readonly List<RobotCodeCmbComponent> m_Components = new List<RobotCodeCmbComponent>();

        internal RobotCodeCmbComponentMngr()
        {
        }

        public int Count
        {
            get { return m_Components.Count; }
        }

        public RobotCodeCmbComponent Get(int idx)
        {
            if (idx < 1 || idx > m_Components.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Component index out of range (1.." + m_Components.Count + ").");
            }

            return m_Components[idx - 1];
        }

        internal RobotCodeCmbComponent Add()
        {
            RobotCodeCmbComponent component = new RobotCodeCmbComponent();
            m_Components.Add(component);
            return component;
        }
    }

    public interface IRobotCodeCombination : IRobotCase
    {
        IRobotCombinationType CombinationType { get; }
        RobotCodeCmbComponentMngr Components { get; }
    }

    /// <summary>A combination generated to the design code: several components, each a sum of cases times factors.</summary>
    public class RobotCodeCombination : RobotCase, IRobotCodeCombination
    {
        internal RobotCodeCombination(int number, string name, string label, IRobotCaseNature nature, IRobotCaseAnalizeType analizeType, IRobotCombinationType combinationType)
            : base(number, name, label, nature, analizeType)
        {
            CombinationType = combinationType;
            Components = new RobotCodeCmbComponentMngr();
        }

        public override IRobotCaseType Type
        {
            get { return IRobotCaseType.I_CT_CODE_COMBINATION; }
        }

        public IRobotCombinationType CombinationType { get; }
        public RobotCodeCmbComponentMngr Components { get; }
    }

    public interface IRobotCaseCollection
    {
        int Count { get; }

        /// <summary>Case at a 1-based index.</summary>
        object Get(int idx);
    }

    public class RobotCaseCollection : RobotCollection, IRobotCaseCollection
    {
        internal RobotCaseCollection(IEnumerable<object> cases)
            : base(cases)
        {
        }
    }

    public interface IRobotCaseServer
    {
        RobotCaseCollection GetAll();
    }

    /// <summary>The cases, in ascending number order.</summary>
    public class RobotCaseServer : IRobotCaseServer
    {
        private readonly RobotStructure m_Structure;
        private readonly SortedDictionary<int, RobotCase> m_Cases = new SortedDictionary<int, RobotCase>();

        internal RobotCaseServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public RobotCase Get(int number)
        {
            RobotCase robotCase = Find(number);
            if (robotCase == null)
            {
                throw new ArgumentException("Case " + number + " does not exist.");
            }

            return robotCase;
        }

        public int Exist(int number)
        {
            return Find(number) != null ? -1 : 0;
        }

        public RobotCaseCollection GetAll()
        {
            return new RobotCaseCollection(m_Cases.Values);
        }

        internal IEnumerable<RobotCase> All
        {
            get { return m_Cases.Values; }
        }

        internal RobotCase Find(int number)
        {
            RobotCase robotCase;
            return m_Cases.TryGetValue(number, out robotCase) ? robotCase : null;
        }

        internal void Add(RobotCase robotCase)
        {
            m_Cases.Add(robotCase.Number, robotCase);
        }
    }
}
