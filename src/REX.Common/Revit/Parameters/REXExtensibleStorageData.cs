using Autodesk.Revit.DB.ExtensibleStorage;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// One named value of a module's data kept in the BIM host's extensible storage: declares its field in a schema
    /// and writes its value to an entity of that schema (017's REXExtensibleStorageDictionaryData derives from it).
    /// </summary>
    public abstract class REXExtensibleStorageData
    {
        protected REXExtensibleStorageData(string parameter, object value, Autodesk.Revit.DB.ForgeTypeId dispUnitType, Autodesk.Revit.DB.ForgeTypeId unitType)
        {
            Parameter = parameter;
            Value = value;
            DisplayUnitType = dispUnitType;
            UnitType = unitType;
        }

        public string Parameter { get; protected set; }

        public object Value { get; protected set; }

        /// <summary>The unit the value is given in (converted to the host's internal unit when written); null: none.</summary>
        public Autodesk.Revit.DB.ForgeTypeId DisplayUnitType { get; protected set; }

        /// <summary>The spec of the field (length, area, ...); null: a value without unit.</summary>
        public Autodesk.Revit.DB.ForgeTypeId UnitType { get; protected set; }

        public abstract void AddToSchema(SchemaBuilder schemaBuilder);

        public abstract void SetValue(Entity entity);
    }
}
