// Stand-in for the BIM host API (Autodesk.Revit.DB.ExtensibleStorage): schemas of named, typed fields (simple
// values, arrays, maps), and entities of a schema stored on elements. Schemas live in the application (Lookup)
// and are saved with each document file that holds an entity of theirs; entities are saved on their elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum ContainerType
    {
        Simple,
        Array,
        Map,
    }

    public class Field
    {
        internal Field(Schema schema, string fieldName, ContainerType containerType, Type valueType, Type keyType)
        {
            Schema = schema;
            FieldName = fieldName;
            ContainerType = containerType;
            ValueType = valueType;
            KeyType = keyType;
        }

        public Schema Schema { get; private set; }

        public string FieldName { get; private set; }

        public ContainerType ContainerType { get; private set; }

        public Type ValueType { get; private set; }

        public Type KeyType { get; private set; }

        public ForgeTypeId Spec { get; internal set; }

        /// <summary>One value of the field's value or key type as the document file writes it.</summary>
        internal static string Write(object value)
        {
            if (value is ElementId)
            {
                return ((ElementId)value).Value.ToString(CultureInfo.InvariantCulture);
            }
            if (value is XYZ)
            {
                return ((XYZ)value).ToString();
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        internal static object Read(Type type, string text)
        {
            if (type == typeof(ElementId))
            {
                return new ElementId(long.Parse(text, CultureInfo.InvariantCulture));
            }
            if (type == typeof(XYZ))
            {
                return XYZ.Parse(text);
            }
            if (type == typeof(Guid))
            {
                return new Guid(text);
            }
            return Convert.ChangeType(text ?? "", type, CultureInfo.InvariantCulture);
        }
    }

    public class FieldBuilder
    {
        internal readonly Field Field;

        internal FieldBuilder(Field field)
        {
            Field = field;
        }

        /// <summary>The spec of a value with a unit (length, area, ...): its values are given with a unit when set.</summary>
        public FieldBuilder SetSpec(ForgeTypeId specTypeId)
        {
            Field.Spec = specTypeId;
            return this;
        }
    }

    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Schemas = new Dictionary<Guid, Schema>();
        internal readonly List<Field> Fields = new List<Field>();

        internal Schema(Guid guid, string schemaName)
        {
            GUID = guid;
            SchemaName = schemaName;
        }

        public Guid GUID { get; private set; }

        public string SchemaName { get; internal set; }

        public static Schema Lookup(Guid guid)
        {
            lock (Schemas)
            {
                Schema Found;
                return Schemas.TryGetValue(guid, out Found) ? Found : null;
            }
        }

        internal static void Register(Schema schema)
        {
            lock (Schemas)
            {
                Schemas[schema.GUID] = schema;
            }
        }

        public Field GetField(string fieldName)
        {
            return Fields.FirstOrDefault(f => f.FieldName == fieldName);
        }
    }

    public class SchemaBuilder
    {
        private readonly Schema Schema;

        public SchemaBuilder(Guid guid)
        {
            Schema = new Schema(guid, "");
        }

        /// <summary>
        /// Any name is accepted here, empty or not; Revit rejects a schema name that
        /// SchemaBuilder.AcceptableName would refuse.
        /// </summary>
        public SchemaBuilder SetSchemaName(string schemaName)
        {
            Schema.SchemaName = schemaName;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            return Add(new Field(Schema, fieldName, ContainerType.Simple, fieldType, null));
        }

        public FieldBuilder AddArrayField(string fieldName, Type fieldType)
        {
            return Add(new Field(Schema, fieldName, ContainerType.Array, fieldType, null));
        }

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType)
        {
            return Add(new Field(Schema, fieldName, ContainerType.Map, valueType, keyType));
        }

        /// <summary>
        /// This stub checks a field name only for duplicates; Revit also rejects a field name that
        /// is not an acceptable name.
        /// </summary>
        private FieldBuilder Add(Field field)
        {
            if (Schema.GetField(field.FieldName) != null)
            {
                throw new ArgumentException("The schema already has a field " + field.FieldName + ".");
            }
            Schema.Fields.Add(field);
            return new FieldBuilder(field);
        }

        /// <summary>Registers the schema; a schema of that GUID already registered is returned instead.</summary>
        public Schema Finish()
        {
            Schema Existing = Schema.Lookup(Schema.GUID);
            if (Existing != null)
            {
                return Existing;
            }
            Schema.Register(Schema);
            return Schema;
        }
    }

    /// <summary>The values of a schema's fields; an entity made without a schema is not valid.</summary>
    public class Entity
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public Entity()
        {
        }

        /// <summary>
        /// A null schema is kept here and gives an entity that is not valid; Revit throws
        /// ArgumentNullException for it.
        /// </summary>
        public Entity(Schema schema)
        {
            Schema = schema;
        }

        public Schema Schema { get; private set; }

        public bool IsValid()
        {
            return Schema != null;
        }

        public FieldType Get<FieldType>(string fieldName)
        {
            return Get<FieldType>(FieldOf(fieldName));
        }

        /// <summary>A field never set reads as its type's default; an array or map as an empty one.</summary>
        public FieldType Get<FieldType>(Field field)
        {
            object Value;
            if (Values.TryGetValue(field.FieldName, out Value))
            {
                return (FieldType)Value;
            }
            if (field.ContainerType == ContainerType.Array)
            {
                return (FieldType)Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
            }
            if (field.ContainerType == ContainerType.Map)
            {
                return (FieldType)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType));
            }
            if (field.ValueType == typeof(string))
            {
                return (FieldType)(object)"";
            }
            return default(FieldType);
        }

        public void Set<FieldType>(string fieldName, FieldType value)
        {
            Set<FieldType>(FieldOf(fieldName), value);
        }

        /// <summary>
        /// This stub does not check that the value's type matches the field's value type; Revit
        /// throws an ArgumentException when they differ.
        /// </summary>
        public void Set<FieldType>(Field field, FieldType value)
        {
            Values[field.FieldName] = Copy(field, value);
        }

        /// <summary>A value given in a unit is kept in the host's internal unit (a map or array: each of its values).</summary>
        public void Set<FieldType>(string fieldName, FieldType value, ForgeTypeId unitTypeId)
        {
            Field Found = FieldOf(fieldName);
            object Internal = value;
            // Only a double and a map of doubles are converted here; an array of doubles or an XYZ
            // is stored as given, where Revit converts those values too.
            if (value is double)
            {
                Internal = UnitUtils.ConvertToInternalUnits((double)(object)value, unitTypeId);
            }
            else if (value is IDictionary && Found.ValueType == typeof(double))
            {
                IDictionary Converted = (IDictionary)Activator.CreateInstance(value.GetType());
                foreach (DictionaryEntry Entry in (IDictionary)value)
                {
                    Converted[Entry.Key] = UnitUtils.ConvertToInternalUnits((double)Entry.Value, unitTypeId);
                }
                Internal = Converted;
            }
            Values[Found.FieldName] = Copy(Found, (FieldType)Internal);
        }

        private Field FieldOf(string fieldName)
        {
            Field Found = Schema == null ? null : Schema.GetField(fieldName);
            if (Found == null)
            {
                throw new ArgumentException("The schema has no field " + fieldName + ".");
            }
            return Found;
        }

        /// <summary>Arrays and maps are held as copies, so a caller's later changes don't reach the element.</summary>
        private static object Copy(Field field, object value)
        {
            if (field.ContainerType == ContainerType.Array)
            {
                IList Copied = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
                foreach (object Item in (IEnumerable)value)
                {
                    Copied.Add(Item);
                }
                return Copied;
            }
            if (field.ContainerType == ContainerType.Map)
            {
                IDictionary Copied = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(field.KeyType, field.ValueType));
                foreach (DictionaryEntry Item in (IDictionary)value)
                {
                    Copied.Add(Item.Key, Item.Value);
                }
                return Copied;
            }
            return value;
        }

        internal Entity Copy()
        {
            Entity Copied = new Entity(Schema);
            foreach (KeyValuePair<string, object> Item in Values)
            {
                Copied.Values[Item.Key] = Copy(Schema.GetField(Item.Key), Item.Value);
            }
            return Copied;
        }
    }
}
