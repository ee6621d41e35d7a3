// Stand-in for the analysis host's COM object model (type library RobotOM): labels (bar sections with their shape
// and section values, materials with their data), as read from the XML model file; a section label's values can be
// loaded from the active section databases.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    public interface IRobotBarSectionData
    {
        IRobotBarSectionShapeType ShapeType { get; }

        /// <summary>A section value in SI units (m, m2, m3, m4, kg/m); 0 when the section does not give it.</summary>
        double GetValue(IRobotBarSectionDataValue value);

        bool LoadFromDBase(string sectionName);
    }

    public class RobotBarSectionData : IRobotBarSectionData
    {
        private readonly Dictionary<IRobotBarSectionDataValue, double> m_Values = new Dictionary<IRobotBarSectionDataValue, double>();
        private readonly RobotSectionDatabaseList m_Databases;

        internal RobotBarSectionData(IRobotBarSectionShapeType shapeType, RobotSectionDatabaseList databases = null)
        {
            ShapeType = shapeType;
            m_Databases = databases;
        }

        public IRobotBarSectionShapeType ShapeType { get; private set; }

        /// <summary>
        /// Takes the shape and values of the named section from the first active section database that holds it: its
        /// "type" field and the fields named by the end of an IRobotBarSectionDataValue name. False when none holds it.
        /// </summary>
        public bool LoadFromDBase(string sectionName)
        {
            XElement row = m_Databases == null ? null : m_Databases.All.Select(database => database.FindSection(sectionName)).FirstOrDefault(found => found != null);
            if (row == null)
            {
                return false;
            }

            ShapeType = (IRobotBarSectionShapeType)System.Enum.Parse(typeof(IRobotBarSectionShapeType), (string)row.Attribute("type"));
            m_Values.Clear();
            foreach (XAttribute attribute in row.Attributes())
            {
                IRobotBarSectionDataValue value;
                if (System.Enum.TryParse("I_BSDV_" + attribute.Name.LocalName, out value))
                {
                    m_Values[value] = double.Parse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
            }

            return true;
        }

        public double GetValue(IRobotBarSectionDataValue value)
        {
            double result;
            return m_Values.TryGetValue(value, out result) ? result : 0.0;
        }

        internal void SetValue(IRobotBarSectionDataValue value, double number)
        {
            m_Values[value] = number;
        }
    }

    public interface IRobotMaterialData
    {
        string Name { get; }
        IRobotMaterialType Type { get; }

        /// <summary>Young's modulus, Pa.</summary>
        double E { get; }

        /// <summary>Yield strength (steel) or design resistance, Pa.</summary>
        double RE { get; }
    }

    public class RobotMaterialData : IRobotMaterialData
    {
        internal RobotMaterialData(string name, IRobotMaterialType type, double e, double re)
        {
            Name = name;
            Type = type;
            E = e;
            RE = re;
        }

        public string Name { get; }
        public IRobotMaterialType Type { get; }
        public double E { get; }
        public double RE { get; }
    }

    public interface IRobotLabel
    {
        string Name { get; }

        /// <summary>The label's data: a RobotBarSectionData for a section, a RobotMaterialData for a material.</summary>
        dynamic Data { get; }
    }

    public class RobotLabel : IRobotLabel
    {
        internal RobotLabel(IRobotLabelType type, string name, object data)
        {
            Type = type;
            Name = name;
            DataObject = data;
        }

        public string Name { get; }
        public IRobotLabelType Type { get; }

        public dynamic Data
        {
            get { return DataObject; }
        }

        internal object DataObject { get; }
    }

    public interface IRobotLabelServer
    {
        RobotLabel Get(IRobotLabelType type, string name);
        RobotNamesArray GetAvailableNames(IRobotLabelType type);
        IRobotCollection GetMany(IRobotLabelType type);
    }

    public partial class RobotLabelServer : IRobotLabelServer
    {
        private readonly RobotStructure m_Structure;
        private readonly List<RobotLabel> m_Labels = new List<RobotLabel>();

        internal RobotLabelServer(RobotStructure structure)
        {
            m_Structure = structure;
        }

        public RobotLabel Get(IRobotLabelType type, string name)
        {
            RobotLabel label = Find(type, name);
            if (label == null)
            {
                throw new ArgumentException("Label " + name + " does not exist.");
            }

            return label;
        }

        /// <summary>Names of the labels of a type, in the order they were defined.</summary>
        public RobotNamesArray GetAvailableNames(IRobotLabelType type)
        {
            return new RobotNamesArray(m_Labels.Where(label => label.Type == type).Select(label => label.Name));
        }

        /// <summary>The labels of a type, in the order they were defined.</summary>
        public IRobotCollection GetMany(IRobotLabelType type)
        {
            return new RobotCollection(m_Labels.Where(label => label.Type == type));
        }

        /// <summary>Whether a bar uses the section or material label.</summary>
        public bool IsUsed(IRobotLabelType type, string name)
        {
            return m_Structure.Bars.All.Any(bar => bar.GetLabel(type) != null && bar.GetLabel(type).Name == name);
        }

        /// <summary>A new label, not yet stored; a section label starts with no shape and no values.</summary>
        public RobotLabel Create(IRobotLabelType type, string name)
        {
            object data = null;
            if (type == IRobotLabelType.I_LT_BAR_SECTION)
            {
                data = new RobotBarSectionData(IRobotBarSectionShapeType.I_BSST_UNKNOWN_MEMBER, m_Structure.SectionDatabases);
            }

            return new RobotLabel(type, name, data);
        }

        /// <summary>Stores the label, in place of a stored label of the same type and name.</summary>
        public void Store(RobotLabel label)
        {
            int index = m_Labels.FindIndex(existing => existing.Type == label.Type && existing.Name == label.Name);
            if (index >= 0)
            {
                m_Labels[index] = label;
            }
            else
            {
                m_Labels.Add(label);
            }
        }

        public void Delete(IRobotLabelType type, string name)
        {
            m_Labels.RemoveAll(label => label.Type == type && label.Name == name);
        }

        internal IEnumerable<RobotLabel> All
        {
            get { return m_Labels; }
        }

        internal void Clear()
        {
            m_Labels.Clear();
        }

        internal IEnumerable<string> MaterialNames(IRobotMaterialType type)
        {
            return m_Labels.Where(label => label.Type == IRobotLabelType.I_LT_MATERIAL && ((RobotMaterialData)label.DataObject).Type == type).Select(label => label.Name);
        }

        internal RobotLabel Find(IRobotLabelType type, string name)
        {
            return m_Labels.Find(label => label.Type == type && label.Name == name);
        }

        internal void Add(RobotLabel label)
        {
            if (Find(label.Type, label.Name) != null)
            {
                throw new ArgumentException("Label " + label.Name + " is defined twice.");
            }

            m_Labels.Add(label);
        }
    }
}
