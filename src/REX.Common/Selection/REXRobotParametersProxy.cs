using System.Collections.Generic;

using REX.Common.Parameters;
using RobotOM;

namespace REX.Common.Robot.Parameters
{
    /// <summary>
    /// Holds the parameters object through which the analysis host's selection keeps data on the host's objects.
    /// </summary>
    public class REXParametersProxy
    {
        public REXParametersProxy()
        {
            Parameters = new REXObjectDataParameters();
        }

        public REXObjectDataParameters Parameters { get; private set; }
    }

    /// <summary>
    /// Named data of the framework kept on the analysis host's objects, by their unique id, in the structure's
    /// external parameters schema "REX" (each value serialized). The id of the module that keeps data on an object
    /// is its "Extension" value.
    /// </summary>
    public class REXObjectDataParameters
    {
        const string SchemaName = "REX";
        const string ExtensionName = "Extension";

        private RobotApplication application;

        public bool Setup(RobotApplication application, DelegateGetExtensionName getExtensionName)
        {
            this.application = application;
            return application != null;
        }

        private RobotParamSchema Schema(bool create)
        {
            RobotParamSchemaMngr schemas = application.Project.Structure.ExtParams.Schemas;
            RobotParamSchema schema = schemas.GetByName(SchemaName);
            return schema == null && create ? schemas.Create(SchemaName) : schema;
        }

        /// <summary>
        /// Keeps the serializable data under the name on the object; false when it cannot be serialized.
        /// </summary>
        public bool SaveToHost(long id, string name, object data)
        {
            string text = REXHostDataText.Serialize(data);
            if (text == null)
            {
                return false;
            }
            Schema(true).SetParam((int)id, name, text);
            return true;
        }

        /// <summary>
        /// The data kept under the name on the object; null when there is none.
        /// </summary>
        public object LoadFromHost(long id, string name)
        {
            RobotParamSchema schema = Schema(false);
            string text;
            if (schema == null || !schema.GetParam((int)id, name, out text))
            {
                return null;
            }
            return REXHostDataText.Deserialize(text);
        }

        /// <summary>
        /// The ids of the modules keeping data on the object, with the object's id for each in ids.
        /// </summary>
        public List<string> GetExtensionsIdFromElement(long id, ref List<long> ids, bool recognizeHost)
        {
            List<string> extensions = new List<string>();
            RobotParamSchema schema = Schema(false);
            string extension;
            if (schema != null && schema.GetParam((int)id, ExtensionName, out extension) && !string.IsNullOrEmpty(extension))
            {
                extensions.Add(extension);
                ids.Add(id);
            }
            return extensions;
        }

        public bool IsExtensionsData(long id)
        {
            List<long> ids = new List<long>();
            return GetExtensionsIdFromElement(id, ref ids, false).Count > 0;
        }
    }
}

namespace REX.Selection.RSA
{
    /// <summary>
    /// A component of the analysis host found by a selection, with its level's name and the number of copies made of
    /// it (the elements of a group).
    /// </summary>
    class REXRSASelectedObject
    {
        public REXRSASelectedObject(RobotOM.IRobotProjectComponent component, string levelName, int count)
        {
            Component = component;
            LevelName = levelName;
            Count = count;
        }

        public RobotOM.IRobotProjectComponent Component { get; private set; }

        public string LevelName { get; private set; }

        public int Count { get; private set; }
    }
}
