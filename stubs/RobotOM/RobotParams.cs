// Stand-in for the analysis host's COM object model (type library RobotOM): external parameter schemas, their
// parameter definitions and the values stored per object unique id, as read from the XML model file.
using System;
using System.Collections.Generic;

namespace RobotOM
{
    /// <summary>A parameter definition; callers create it with new and add it to a schema definition.</summary>
    public class RobotParamDef
    {
        public RobotParamDef()
        {
            Name = "";
            DefaultValue = "";
        }

        public string Name { get; set; }
        public IRobotParamValueType ValueType { get; set; }
        public string DefaultValue { get; set; }
        public bool GuiVisible { get; set; }
        public bool GuiReadOnly { get; set; }
    }

    public class RobotParamDefClass : RobotParamDef
    {
    }

    public class RobotParamSchemaDef
    {
        private readonly List<RobotParamDef> m_Defs = new List<RobotParamDef>();

        internal RobotParamSchemaDef()
        {
        }

        public string Name { get; internal set; }

        public int ParamCount
        {
            get { return m_Defs.Count; }
        }

        public RobotParamDef GetParam(int idx)
        {
            if (idx < 1 || idx > m_Defs.Count)
            {
                throw new ArgumentOutOfRangeException("idx", idx, "Parameter index out of range (1.." + m_Defs.Count + ").");
            }

            return m_Defs[idx - 1];
        }

        /// <summary>Adds the definition; a definition of the same name takes its place.</summary>
        public void AddParam(RobotParamDef def)
        {
            int index = m_Defs.FindIndex(existing => existing.Name == def.Name);
            if (index >= 0)
            {
                m_Defs[index] = def;
            }
            else
            {
                m_Defs.Add(def);
            }
        }
    }

    /// <summary>A named schema: parameter definitions, and values stored per object unique id.</summary>
    public class RobotParamSchema
    {
        private readonly Dictionary<int, Dictionary<string, string>> m_Values = new Dictionary<int, Dictionary<string, string>>();

        internal RobotParamSchema(string name)
        {
            Name = name;
            Def = new RobotParamSchemaDef { Name = name };
        }

        public string Name { get; }
        public RobotParamSchemaDef Def { get; }

        public void SetParam(int uniqueId, string name, string value)
        {
            Dictionary<string, string> values;
            if (!m_Values.TryGetValue(uniqueId, out values))
            {
                values = new Dictionary<string, string>();
                m_Values.Add(uniqueId, values);
            }

            values[name] = value;
        }

        /// <summary>True with the value when the object holds one for that name; false with "" otherwise.</summary>
        public bool GetParam(int uniqueId, string name, out string value)
        {
            Dictionary<string, string> values;
            if (m_Values.TryGetValue(uniqueId, out values) && values.TryGetValue(name, out value))
            {
                return true;
            }

            value = "";
            return false;
        }

        /// <summary>The values the object holds, by name.</summary>
        internal IEnumerable<KeyValuePair<string, string>> Values(int uniqueId)
        {
            Dictionary<string, string> values;
            return m_Values.TryGetValue(uniqueId, out values) ? values : new Dictionary<string, string>();
        }

        public void RemoveParam(int uniqueId, string name)
        {
            Dictionary<string, string> values;
            if (m_Values.TryGetValue(uniqueId, out values))
            {
                values.Remove(name);
            }
        }
    }

    public class RobotParamSchemaMngr : IRobotParamSchemaMngr
    {
        private readonly List<RobotParamSchema> m_Schemas = new List<RobotParamSchema>();

        internal RobotParamSchemaMngr()
        {
        }

        public int SchemaCount
        {
            get { return m_Schemas.Count; }
        }

        /// <summary>The schema at a 1-based index.</summary>
        public RobotParamSchema Get(int idx)
        {
            return m_Schemas[idx - 1];
        }

        internal void Clear()
        {
            m_Schemas.Clear();
        }

        public bool Exist(string name)
        {
            return GetByName(name) != null;
        }

        public RobotParamSchema GetByName(string name)
        {
            return m_Schemas.Find(schema => schema.Name == name);
        }

        public RobotParamSchema Create(string name)
        {
            RobotParamSchema schema = new RobotParamSchema(name);
            m_Schemas.Add(schema);
            return schema;
        }
    }

    public class RobotParamServer : IRobotParamServer
    {
        internal RobotParamServer()
        {
            Schemas = new RobotParamSchemaMngr();
        }

        public RobotParamSchemaMngr Schemas { get; }
    }
}
