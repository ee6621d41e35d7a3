using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace REX.Common.Revit.Storage
{
    /// <summary>
    /// The data the framework keeps on a host element, in the element's extensible storage: one
    /// schema a kind of data, holding one map of named texts. It is read when made (IsLoaded: the
    /// element held it) and, unless ReadOnly, written back when disposed if anything was set.
    /// </summary>
    public abstract class REXStorage : IDisposable
    {
        const string FieldName = "Values";

        protected readonly Element Element;
        readonly Schema Schema;
        protected readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        bool Changed;

        protected REXStorage(Element Element, bool ReadOnly, Guid SchemaId, string SchemaName)
        {
            this.Element = Element;
            this.ReadOnly = ReadOnly;
            Schema = Schema.Lookup(SchemaId);
            if (Schema == null)
            {
                SchemaBuilder Builder = new SchemaBuilder(SchemaId);
                Builder.SetSchemaName(SchemaName);
                Builder.AddMapField(FieldName, typeof(string), typeof(string));
                Schema = Builder.Finish();
            }
            Entity Data = Element.GetEntity(Schema);
            if (Data != null && Data.IsValid())
            {
                IDictionary<string, string> Stored = Data.Get<IDictionary<string, string>>(FieldName);
                if (Stored != null)
                {
                    foreach (KeyValuePair<string, string> Item in Stored) Values[Item.Key] = Item.Value;
                }
                IsLoaded = true;
            }
        }

        public bool ReadOnly { get; set; }

        public bool IsLoaded { get; private set; }

        protected string Get(string Name)
        {
            string Value;
            return Values.TryGetValue(Name, out Value) ? Value : null;
        }

        protected void Set(string Name, string Value)
        {
            if (Get(Name) == Value) return;
            Values[Name] = Value;
            Changed = true;
        }

        protected void Remove(string Name)
        {
            Changed |= Values.Remove(Name);
        }

        /// <summary>
        /// Puts what a derived class keeps aside back into the values, before they are written.
        /// </summary>
        protected virtual void Flush()
        {
        }

        public void Dispose()
        {
            Flush();
            if (ReadOnly || !Changed) return;
            Entity Data = new Entity(Schema);
            Data.Set<IDictionary<string, string>>(FieldName, new Dictionary<string, string>(Values));
            Element.SetEntity(Data);
            Changed = false;
        }
    }

    /// <summary>
    /// The common data of an element: the id of the element it was written for (ElementId, -1
    /// when none; a copied element keeps the id of its original) and the framework's parameters
    /// by name. Writing a parameter ties the data to the element.
    /// </summary>
    public class REXStorageCommon : REXStorage
    {
        public REXStorageCommon(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E01}"), "REXStorageCommon")
        {
        }

        public long ElementId
        {
            get
            {
                string Value = Get("ElementId");
                return Value == null ? -1 : long.Parse(Value, CultureInfo.InvariantCulture);
            }
            set { Set("ElementId", value.ToString(CultureInfo.InvariantCulture)); }
        }

        public string GetParameter(string Name)
        {
            return Get("Parameter." + Name);
        }

        public void SetParameter(string Name, string Value)
        {
            if (Get("ElementId") == null) ElementId = Element.Id.Value;
            Set("Parameter." + Name, Value);
        }
    }

    /// <summary>
    /// The regional settings stored in the project (on its project information), as the engine
    /// writes them.
    /// </summary>
    public class REXStorageRegionalSettings : REXStorage
    {
        public REXStorageRegionalSettings(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E02}"), "REXStorageRegionalSettings")
        {
        }

        public string RegionalSettingsXML
        {
            get { return Get("RegionalSettings") ?? ""; }
            set { Set("RegionalSettings", value); }
        }
    }

    /// <summary>
    /// The extension modules that keep data on an element (they generated it or it hosts what
    /// they generated): module id to its data.
    /// </summary>
    public class REXStorageExtensions : REXStorage
    {
        public REXStorageExtensions(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E03}"), "REXStorageExtensions")
        {
        }

        /// <summary>
        /// A copy: change it through SetExtension and RemoveExtension.
        /// </summary>
        public Dictionary<string, string> Extensions
        {
            get { return new Dictionary<string, string>(Values); }
        }

        public void SetExtension(string Id, string Data)
        {
            Set(Id, Data ?? "");
        }

        public void RemoveExtension(string Id)
        {
            Remove(Id);
        }
    }

    /// <summary>
    /// The project's settings kept on its project information: dynamic update on or off, in
    /// general (on when never set) and by extension.
    /// </summary>
    public class REXStorageProjectInformation : REXStorage
    {
        const string Prefix = "DynamicUpdate.";

        public REXStorageProjectInformation(Element Element, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{6C0E2A8B-3A1D-4E55-9D2B-7F0B1D6C2E04}"), "REXStorageProjectInformation")
        {
        }

        public bool EnableDynamicUpdate
        {
            get { return Get("EnableDynamicUpdate") != bool.FalseString; }
            set { Set("EnableDynamicUpdate", value.ToString()); }
        }

        Dictionary<string, bool> Extensions;

        /// <summary>
        /// The settings by extension; changes to the dictionary are stored with the rest.
        /// </summary>
        public Dictionary<string, bool> DynamicUpdateExtensions
        {
            get
            {
                if (Extensions == null)
                {
                    Extensions = Values.Where(v => v.Key.StartsWith(Prefix)).ToDictionary(v => v.Key.Substring(Prefix.Length), v => v.Value == bool.TrueString);
                }
                return Extensions;
            }
            set { Extensions = value ?? new Dictionary<string, bool>(); }
        }

        protected override void Flush()
        {
            if (Extensions == null) return;
            foreach (string Key in Values.Keys.Where(k => k.StartsWith(Prefix) && !Extensions.ContainsKey(k.Substring(Prefix.Length))).ToList()) Remove(Key);
            foreach (KeyValuePair<string, bool> Item in Extensions) Set(Prefix + Item.Key, Item.Value.ToString());
        }
    }
}
