// Stand-in for the BIM host API (Autodesk.Revit.DB): parameters of elements and their definitions. An element's
// own parameters come from its file (built-in ones by BuiltInParameter name, others by name); a shared parameter
// (by GUID) holds a value once its definition is bound to the element's category (SharedParameters.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        internal object Value;

        internal Parameter(Element element, Definition definition, StorageType storageType)
        {
            Element = element;
            Definition = definition;
            StorageType = storageType;
            BuiltIn = BuiltInParameter.INVALID;
        }

        public Element Element { get; private set; }

        public Definition Definition { get; private set; }

        public StorageType StorageType { get; private set; }

        /// <summary>
        /// For a parameter that isn't shared, this stub gives the property's default value, whereas
        /// the host API throws an InvalidOperationException.
        /// </summary>
        public Guid GUID { get; internal set; }

        public bool IsShared { get; internal set; }

        internal BuiltInParameter BuiltIn;

        public string AsString()
        {
            return StorageType == StorageType.String ? (string)Value : null;
        }

        public double AsDouble()
        {
            return StorageType == StorageType.Double && Value != null ? (double)Value : 0.0;
        }

        public int AsInteger()
        {
            return StorageType == StorageType.Integer && Value != null ? Convert.ToInt32(Value, CultureInfo.InvariantCulture) : 0;
        }

        public ElementId AsElementId()
        {
            return StorageType == StorageType.ElementId && Value != null ? new ElementId((long)Value) : ElementId.InvalidElementId;
        }

        public bool Set(string value)
        {
            return Assign(StorageType.String, value);
        }

        public bool Set(double value)
        {
            return Assign(StorageType.Double, value);
        }

        public bool Set(int value)
        {
            return Assign(StorageType.Integer, value);
        }

        public bool Set(ElementId value)
        {
            return Assign(StorageType.ElementId, value.Value);
        }

        /// <summary>
        /// The storage type is the only check here: the value is set even outside an open
        /// transaction or on a read-only parameter, both of which make the host API throw.
        /// </summary>
        private bool Assign(StorageType type, object value)
        {
            if (type != StorageType)
            {
                return false;
            }
            object Old = Value;
            Value = value;
            ColumnOffsets.Apply(this, Old);
            Element.Document.Changed();
            return true;
        }

        /// <summary>The value as the file writes it.</summary>
        internal string ValueText
        {
            get { return Value == null ? null : Convert.ToString(Value, CultureInfo.InvariantCulture); }
        }

        internal void SetValueText(string text)
        {
            switch (StorageType)
            {
                case StorageType.String: Value = text; break;
                case StorageType.Double: Value = double.Parse(text, CultureInfo.InvariantCulture); break;
                case StorageType.Integer: Value = int.Parse(text, CultureInfo.InvariantCulture); break;
                case StorageType.ElementId: Value = long.Parse(text, CultureInfo.InvariantCulture); break;
            }
        }
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> Items = new List<Parameter>();

        public int Size
        {
            get { return Items.Count; }
        }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        /// <summary>
        /// This stub adds the parameter and returns true even when the set already holds it,
        /// whereas the host API's set reports through its result whether the item was inserted.
        /// </summary>
        public bool Insert(Parameter item)
        {
            Items.Add(item);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public abstract class Definition
    {
        private readonly ForgeTypeId DataType;

        internal Definition(string name, ForgeTypeId dataType)
        {
            Name = name;
            DataType = dataType ?? new ForgeTypeId("");
        }

        public string Name { get; private set; }

        public ForgeTypeId GetDataType()
        {
            return DataType;
        }

        /// <summary>The group the parameter is shown in (the document file's group of the parameter; none: empty).</summary>
        internal ForgeTypeId GroupTypeId = new ForgeTypeId("");

        public ForgeTypeId GetGroupTypeId()
        {
            return GroupTypeId;
        }
    }

    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ForgeTypeId dataType, BuiltInParameter builtInParameter)
            : base(name, dataType)
        {
            BuiltInParameter = builtInParameter;
        }

        public BuiltInParameter BuiltInParameter { get; private set; }
    }

    /// <summary>A definition of a shared parameters file.</summary>
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ForgeTypeId dataType, Guid guid, DefinitionGroup ownerGroup, string description)
            : base(name, dataType)
        {
            GUID = guid;
            OwnerGroup = ownerGroup;
            Description = description;
        }

        public Guid GUID { get; private set; }

        public DefinitionGroup OwnerGroup { get; private set; }

        public string Description { get; private set; }
    }
}
