using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Storage;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The storage's look-up the dynamic update calls with an out list.
    /// </summary>
    internal static class StorageGeneralExtensions
    {
        /// <summary>
        /// The names of the modules whose data the element (or its host) keeps; the elements holding it go into Elements.
        /// </summary>
        public static List<string> GetExtensionsIdFromElement(this REXStorageGeneral Storage, Element Element, out List<Element> Elements)
        {
            Elements = new List<Element>();
            return Storage.GetExtensionsIdFromElement(Element, ref Elements);
        }
    }

    /// <summary>
    /// The data's extensible-storage part (IREXRevitData: the ids of the rebars and mounting parts the module made,
    /// which the data's binary part no longer holds) kept on the element beside the data, under the module's name.
    /// </summary>
    internal class REXStorageRevitData : REXStorage
    {
        private readonly string Prefix;

        public REXStorageRevitData(Element Element, string Extension, bool ReadOnly)
            : base(Element, ReadOnly, new Guid("{2B7D4E91-6F3A-4C08-8E15-9A0C3D5B7F26}"), "REXRevitData")
        {
            Prefix = Extension + "/";
        }

        /// <summary>Writes the data's named id lists.</summary>
        public void Save(IREXRevitData Data)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            Data.OnSave(new REXExtensibleStorageWriter(values));
            foreach (KeyValuePair<string, object> value in values)
            {
                IList<ElementId> ids = value.Value as IList<ElementId>;
                if (ids != null)
                    Set(Prefix + value.Key, string.Join(" ", ids.Select(id => id.Value.ToString())));
            }
        }

        /// <summary>Reads the named id lists back into the data.</summary>
        public void Load(IREXRevitData Data)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> value in Values.Where(v => v.Key.StartsWith(Prefix)))
                values[value.Key.Substring(Prefix.Length)] = value.Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(id => new ElementId(long.Parse(id))).ToList();
            Data.OnLoad(new REXExtensibleStorageReader(values));
        }

        /// <summary>Takes the module's values off the element.</summary>
        public void Clear()
        {
            foreach (string name in Values.Keys.Where(k => k.StartsWith(Prefix)).ToList())
                Remove(name);
        }
    }
}
