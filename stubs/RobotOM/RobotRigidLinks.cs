// Stand-in for the analysis host's COM object model (type library RobotOM): the nodes' rigid link definitions (a
// master node and the text of its slave nodes, with a rigid link label), as the model file lists them (format:
// RobotModelLoader.cs); node creation by number; rigid link labels.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    public class RobotNodeRigidLinkDef
    {
        internal RobotNodeRigidLinkDef(int master, string slaves, string labelName)
        {
            Master = master;
            Slaves = slaves;
            LabelName = labelName;
        }

        public int Master { get; internal set; }

        /// <summary>The slave nodes as the host writes a selection: numbers and ranges ("2 5to9By2").</summary>
        public string Slaves { get; internal set; }

        public string LabelName { get; internal set; }
    }

    /// <summary>The definitions, numbered from 1 in the order they were set.</summary>
    public class RobotNodeRigidLinkServer
    {
        private readonly List<RobotNodeRigidLinkDef> m_Definitions = new List<RobotNodeRigidLinkDef>();

        internal RobotNodeRigidLinkServer()
        {
        }

        public int Count
        {
            get { return m_Definitions.Count; }
        }

        public RobotNodeRigidLinkDef Get(int index)
        {
            return m_Definitions[index - 1];
        }

        /// <summary>Defines the master's slaves and label, in place of the master's definition if it has one.</summary>
        public void Set(int master, string slaves, string labelName)
        {
            RobotNodeRigidLinkDef definition = m_Definitions.FirstOrDefault(existing => existing.Master == master);
            if (definition == null)
            {
                m_Definitions.Add(new RobotNodeRigidLinkDef(master, slaves, labelName));
            }
            else
            {
                definition.Slaves = slaves;
                definition.LabelName = labelName;
            }
        }

        public void Remove(int index)
        {
            m_Definitions.RemoveAt(index - 1);
        }

        internal void Load(XElement rigidLinks)
        {
            m_Definitions.Clear();
            if (rigidLinks == null)
            {
                return;
            }
            foreach (XElement definition in rigidLinks.Elements("rigidLink"))
            {
                Set((int)definition.Attribute("master"), (string)definition.Attribute("slaves") ?? "", (string)definition.Attribute("label") ?? "");
            }
        }
    }

    public partial class RobotNodeServer
    {
        private RobotNodeRigidLinkServer m_RigidLinks;

        public RobotNodeRigidLinkServer RigidLinks
        {
            get { return m_RigidLinks ?? (m_RigidLinks = new RobotNodeRigidLinkServer()); }
        }

        /// <summary>The number after the highest node number.</summary>
        public int FreeNumber
        {
            get { return m_Nodes.Count == 0 ? 1 : m_Nodes.Keys.Max() + 1; }
        }

        public void Create(int number, double x, double y, double z)
        {
            Add(number, x, y, z);
        }
    }

    public partial class RobotLabelServer
    {
        /// <summary>Whether a label of the type and name exists.</summary>
        public bool IsAvailable(IRobotLabelType type, string name)
        {
            return m_Labels.Any(label => label.Type == type && label.Name == name);
        }

        public void Store(IRobotLabel label)
        {
            Store((RobotLabel)label);
        }
    }
}
