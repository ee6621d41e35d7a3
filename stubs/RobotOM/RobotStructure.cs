// Stand-in for the analysis host's COM object model (type library RobotOM): the structure (nodes, bars, groups,
// storeys, cases, labels, parameters, results) as read from the XML model file by RobotModelLoader.
using System;
using System.Collections.Generic;
using System.Linq;

namespace RobotOM
{
    public interface IRobotStructure
    {
        RobotNodeServer Nodes { get; }
        RobotBarServer Bars { get; }
        RobotCaseServer Cases { get; }
        RobotLabelServer Labels { get; }
        RobotParamServer ExtParams { get; }
        RobotObjObjectServer Objects { get; }
        RobotSelectionFactory Selections { get; }
        RobotGroupServer Groups { get; }
    }

    public class RobotStructure : IRobotStructure
    {
        private int m_LastUniqueId;

        internal RobotStructure()
        {
            Nodes = new RobotNodeServer(this);
            Bars = new RobotBarServer(this);
            Cases = new RobotCaseServer(this);
            Selections = new RobotSelectionFactory(this);
            Labels = new RobotLabelServer(this);
            Groups = new RobotGroupServer(this);
            Storeys = new RobotStoreyMngr(this);
            ExtParams = new RobotParamServer();
            Results = new RobotResultServer(this);
            Objects = new RobotObjObjectServer();
            SectionDatabases = new RobotSectionDatabaseList();
        }

        public RobotNodeServer Nodes { get; }
        public RobotBarServer Bars { get; }
        public RobotCaseServer Cases { get; }
        public RobotSelectionFactory Selections { get; }
        public RobotLabelServer Labels { get; }
        public RobotGroupServer Groups { get; }
        public RobotStoreyMngr Storeys { get; }
        public RobotParamServer ExtParams { get; }
        public RobotResultServer Results { get; }
        public RobotObjObjectServer Objects { get; }

        /// <summary>The active section databases, which the model file lists.</summary>
        internal RobotSectionDatabaseList SectionDatabases { get; }

        /// <summary>Merges the structure of the merge data into this one (see RobotStructureMerge for the commands).</summary>
        public void Merge(RobotStructureMergeData mergeData, RobotNamesArray commands)
        {
            RobotStructureMerge.Merge(this, mergeData.Structure, commands);
        }

        /// <summary>Removes all objects, labels and parameters.</summary>
        public void Clear()
        {
            Nodes.Clear();
            Bars.Clear();
            Labels.Clear();
            ExtParams.Schemas.Clear();
        }

        /// <summary>Unique ids are shared by all objects of the structure, as in the host.</summary>
        internal int NextUniqueId()
        {
            return ++m_LastUniqueId;
        }

        internal bool ObjectExists(IRobotObjectType type, int number)
        {
            switch (type)
            {
                case IRobotObjectType.I_OT_NODE:
                    return Nodes.Find(number) != null;
                case IRobotObjectType.I_OT_BAR:
                    return Bars.Find(number) != null;
                case IRobotObjectType.I_OT_CASE:
                    return Cases.Find(number) != null;
                default:
                    return false;
            }
        }
    }

    public class RobotNode : IRobotNode
    {
        internal RobotNode(int number, int uniqueId, double x, double y, double z)
        {
            Number = number;
            UniqueId = uniqueId;
            X = x;
            Y = y;
            Z = z;
        }

        public int Number { get; }
        public int UniqueId { get; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    public partial class RobotNodeServer
    {
        private readonly RobotStructure m_Structure;
        private readonly SortedDictionary<int, RobotNode> m_Nodes = new SortedDictionary<int, RobotNode>();

        internal RobotNodeServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public RobotNode Get(int number)
        {
            RobotNode node = Find(number);
            if (node == null)
            {
                throw new ArgumentException("Node " + number + " does not exist.");
            }

            return node;
        }

        internal RobotNode Find(int number)
        {
            RobotNode node;
            return m_Nodes.TryGetValue(number, out node) ? node : null;
        }

        internal IEnumerable<RobotNode> All
        {
            get { return m_Nodes.Values; }
        }

        public IRobotCollection GetAll()
        {
            return new RobotCollection(m_Nodes.Values);
        }

        internal void Clear()
        {
            m_Nodes.Clear();
        }

        internal RobotNode Add(int number, double x, double y, double z)
        {
            RobotNode node = new RobotNode(number, m_Structure.NextUniqueId(), x, y, z);
            m_Nodes.Add(number, node);
            return node;
        }
    }

    public interface IRobotBar
    {
        int Number { get; }
        int UniqueId { get; }
        string Name { get; }
        int StartNode { get; }
        int EndNode { get; }
        double Length { get; }

        /// <summary>Rotation of the section about the bar axis, in degrees.</summary>
        double Gamma { get; }
        bool InactiveBar { get; }
        RobotLabel GetLabel(IRobotLabelType type);
        void GetLocalMtx(out double x1, out double y1, out double z1, out double x2, out double y2, out double z2, out double x3, out double y3, out double z3);
    }

    public class RobotBar : IRobotBar
    {
        private readonly RobotStructure m_Structure;

        internal RobotBar(RobotStructure structure, int number, int uniqueId, int startNode, int endNode)
        {
            m_Structure = structure;
            Number = number;
            UniqueId = uniqueId;
            StartNode = startNode;
            EndNode = endNode;
            Name = "";
        }

        public int Number { get; }
        public int UniqueId { get; }
        public string Name { get; internal set; }
        public int StartNode { get; }
        public int EndNode { get; }
        public double Gamma { get; internal set; }
        public bool InactiveBar { get; internal set; }
        public IRobotObjectStructuralType StructuralType { get; internal set; }
        internal string SectionName { get; set; }
        internal string MaterialName { get; set; }

        public double Length
        {
            get
            {
                double[] axis = Axis();
                return Math.Sqrt(axis[0] * axis[0] + axis[1] * axis[1] + axis[2] * axis[2]);
            }
        }

        /// <summary>The bar's section or material label; null when the bar has none of that kind.</summary>
        public RobotLabel GetLabel(IRobotLabelType type)
        {
            switch (type)
            {
                case IRobotLabelType.I_LT_BAR_SECTION:
                    return SectionName == null ? null : m_Structure.Labels.Find(type, SectionName);
                case IRobotLabelType.I_LT_MATERIAL:
                    return MaterialName == null ? null : m_Structure.Labels.Find(type, MaterialName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Rows of the local system: x along the bar from start to end; for a bar that is not vertical, z lies in the
        /// vertical plane through x and points up; for a vertical bar, y is the global Y axis. Then y and z turn by Gamma about x.
        /// </summary>
        public void GetLocalMtx(out double x1, out double y1, out double z1, out double x2, out double y2, out double z2, out double x3, out double y3, out double z3)
        {
            double[] x = Axis();
            double length = Math.Sqrt(x[0] * x[0] + x[1] * x[1] + x[2] * x[2]);
            x = new[] { x[0] / length, x[1] / length, x[2] / length };

            double[] y0;
            double[] z0;
            if (Math.Sqrt(x[0] * x[0] + x[1] * x[1]) < 1e-9)
            {
                y0 = new[] { 0.0, 1.0, 0.0 };
                z0 = Cross(x, y0);
            }
            else
            {
                z0 = new[] { -x[2] * x[0], -x[2] * x[1], 1.0 - x[2] * x[2] };
                double norm = Math.Sqrt(z0[0] * z0[0] + z0[1] * z0[1] + z0[2] * z0[2]);
                z0 = new[] { z0[0] / norm, z0[1] / norm, z0[2] / norm };
                y0 = Cross(z0, x);
            }

            double gamma = Gamma * Math.PI / 180.0;
            double cos = Math.Cos(gamma);
            double sin = Math.Sin(gamma);
            x1 = x[0];
            y1 = x[1];
            z1 = x[2];
            x2 = cos * y0[0] + sin * z0[0];
            y2 = cos * y0[1] + sin * z0[1];
            z2 = cos * y0[2] + sin * z0[2];
            x3 = -sin * y0[0] + cos * z0[0];
            y3 = -sin * y0[1] + cos * z0[1];
            z3 = -sin * y0[2] + cos * z0[2];
        }

        private double[] Axis()
        {
            RobotNode start = m_Structure.Nodes.Find(StartNode);
            RobotNode end = m_Structure.Nodes.Find(EndNode);
            return new[] { end.X - start.X, end.Y - start.Y, end.Z - start.Z };
        }

        private static double[] Cross(double[] a, double[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }
    }

    public interface IRobotBarServer
    {
        RobotBar Get(int number);

        /// <summary>-1 (true) when the bar exists, 0 otherwise.</summary>
        int Exist(int number);
        IRobotCollection GetAll();
    }

    public class RobotBarServer : IRobotBarServer
    {
        private readonly RobotStructure m_Structure;
        private readonly SortedDictionary<int, RobotBar> m_Bars = new SortedDictionary<int, RobotBar>();

        internal RobotBarServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public RobotBar Get(int number)
        {
            RobotBar bar = Find(number);
            if (bar == null)
            {
                throw new ArgumentException("Bar " + number + " does not exist.");
            }

            return bar;
        }

        public int Exist(int number)
        {
            return Find(number) != null ? -1 : 0;
        }

        public IRobotCollection GetAll()
        {
            return new RobotCollection(m_Bars.Values);
        }

        /// <summary>Switches the bars of a selection text off (or on again).</summary>
        public void SetInactive(string selection, bool inactive)
        {
            foreach (int number in RobotSelection.ParseText(selection))
            {
                RobotBar bar = Find(number);
                if (bar != null)
                {
                    bar.InactiveBar = inactive;
                }
            }
        }

        internal RobotBar Find(int number)
        {
            RobotBar bar;
            return m_Bars.TryGetValue(number, out bar) ? bar : null;
        }

        internal IEnumerable<RobotBar> All
        {
            get { return m_Bars.Values; }
        }

        internal void Clear()
        {
            m_Bars.Clear();
        }

        internal RobotBar Add(int number, int startNode, int endNode)
        {
            if (m_Structure.Nodes.Find(startNode) == null || m_Structure.Nodes.Find(endNode) == null)
            {
                throw new ArgumentException("Bar " + number + " refers to a node that does not exist.");
            }

            RobotBar bar = new RobotBar(m_Structure, number, m_Structure.NextUniqueId(), startNode, endNode);
            m_Bars.Add(number, bar);
            return bar;
        }
    }

    public class RobotGroup
    {
        internal RobotGroup(string name, string selList, int color)
        {
            Name = name;
            SelList = selList;
            Color = color;
        }

        public string Name { get; }
        public string SelList { get; internal set; }
        public int Color { get; internal set; }
    }

    /// <summary>Named groups of objects, kept per object type and numbered from 1 in creation order.</summary>
    public class RobotGroupServer
    {
        private readonly RobotStructure m_Structure;
        private readonly Dictionary<IRobotObjectType, List<RobotGroup>> m_Groups = new Dictionary<IRobotObjectType, List<RobotGroup>>();

        internal RobotGroupServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        /// <summary>Creates the group, or replaces the objects of an existing group of that name.</summary>
        public void Create(IRobotObjectType type, string name, string selList, int color)
        {
            RobotSelection selection = m_Structure.Selections.Create(type);
            selection.FromText(selList);
            int index = Find(type, name);
            if (index > 0)
            {
                RobotGroup group = GroupsOf(type)[index - 1];
                group.SelList = selection.ToText();
                group.Color = color;
            }
            else
            {
                GroupsOf(type).Add(new RobotGroup(name, selection.ToText(), color));
            }
        }

        /// <summary>Number of groups of the object type.</summary>
        public int GetCount(IRobotObjectType type)
        {
            return GroupsOf(type).Count;
        }

        /// <summary>The group at a 1-based index.</summary>
        public RobotGroup Get(IRobotObjectType type, int index)
        {
            return GroupsOf(type)[index - 1];
        }

        /// <summary>1-based index of the group with that name, 0 when there is none.</summary>
        public int Find(IRobotObjectType type, string name)
        {
            return GroupsOf(type).FindIndex(group => group.Name == name) + 1;
        }

        private List<RobotGroup> GroupsOf(IRobotObjectType type)
        {
            List<RobotGroup> groups;
            if (!m_Groups.TryGetValue(type, out groups))
            {
                groups = new List<RobotGroup>();
                m_Groups.Add(type, groups);
            }

            return groups;
        }
    }

    public class RobotStorey : IRobotStorey
    {
        private readonly RobotStructure m_Structure;

        internal RobotStorey(RobotStructure structure, string name, double level, double height)
        {
            m_Structure = structure;
            Name = name;
            Level = level;
            Height = height;
        }

        public string Name { get; }
        public double Level { get; }
        public double Height { get; }

        public double TopLevel
        {
            get { return Level + Height; }
        }

        /// <summary>
        /// Selection text of the bars of the storey: bars that lie between its level and its top level and reach above
        /// its level (a beam on the level belongs to the storey below).
        /// </summary>
        public string Objects
        {
            get
            {
                const double tolerance = 1e-6;
                RobotSelection selection = m_Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (RobotBar bar in m_Structure.Bars.All)
                {
                    double z1 = m_Structure.Nodes.Find(bar.StartNode).Z;
                    double z2 = m_Structure.Nodes.Find(bar.EndNode).Z;
                    double bottom = Math.Min(z1, z2);
                    double top = Math.Max(z1, z2);
                    if (bottom >= Level - tolerance && top <= TopLevel + tolerance && top > Level + tolerance)
                    {
                        selection.AddOne(bar.Number);
                    }
                }

                return selection.ToText();
            }
        }
    }

    /// <summary>The storeys, from the lowest up.</summary>
    public class RobotStoreyMngr
    {
        private readonly RobotStructure m_Structure;
        private readonly List<RobotStorey> m_Storeys = new List<RobotStorey>();
        private double? m_BaseLevel;

        internal RobotStoreyMngr(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public int Count
        {
            get { return m_Storeys.Count; }
        }

        /// <summary>The level the storeys start from: as set in the model file, else the lowest storey level.</summary>
        public double BaseLevel
        {
            get
            {
                if (m_BaseLevel.HasValue)
                {
                    return m_BaseLevel.Value;
                }

                return m_Storeys.Count == 0 ? 0.0 : m_Storeys.Min(storey => storey.Level);
            }
            internal set
            {
                m_BaseLevel = value;
            }
        }

        public RobotStorey Get(int idx)
        {
            if (idx < 1 || idx > m_Storeys.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Storey index out of range (1.." + m_Storeys.Count + ").");
            }

            return m_Storeys[idx - 1];
        }

        internal void Add(string name, double level, double height)
        {
            m_Storeys.Add(new RobotStorey(m_Structure, name, level, height));
            m_Storeys.Sort((a, b) => a.Level.CompareTo(b.Level));
        }
    }
}
