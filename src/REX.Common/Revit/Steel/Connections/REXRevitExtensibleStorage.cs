using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.Revit.DB;
using REX.Common.Revit.Storage;

namespace REX.Common.Revit.Parameters
{
    /// <summary>
    /// The extension's data (REXData.Save) kept on a BIM-host element in its extensible storage, under the extension's
    /// name, with the element id lists of a data that writes itself by name (IREXRevitData): Save writes it, Load reads
    /// it back into the extension's data (when the element holds it), RemoveData takes it off.
    /// </summary>
    public class REXRevitExtensibleStorage
    {
        public bool Save(Element elem, REXExtension ext)
        {
            using (REXStorageExtensionData storage = new REXStorageExtensionData(elem, false))
            {
                if (ext.GetData() is IREXRevitData)
                    storage.SaveNamed(ext, (IREXRevitData)ext.GetData());
                return storage.Save(ext);
            }
        }

        public bool Load(Element elem, REXExtension ext)
        {
            using (REXStorageExtensionData storage = new REXStorageExtensionData(elem, true))
            {
                bool loaded = storage.Load(ext);
                if (loaded && ext.GetData() is IREXRevitData)
                    storage.LoadNamed(ext, (IREXRevitData)ext.GetData());
                return loaded;
            }
        }

        /// <summary>Takes the extension's data off the element; serialType tells which record of the data it was (not
        /// kept apart here: the element holds one).</summary>
        public bool RemoveData(Element elem, REXExtension ext, int serialType)
        {
            using (REXStorageExtensionData storage = new REXStorageExtensionData(elem, false))
            {
                return storage.RemoveData(ext);
            }
        }
    }

    /// <summary>
    /// The extensions' data kept on an element, one text (the data's bytes in base 64) an extension name; the schema
    /// is given by the derived class (the extensible storage's, or the parameters').
    /// </summary>
    public class REXStorageExtensionData : REXStorage
    {
        public REXStorageExtensionData(Element element, bool readOnly)
            : this(element, readOnly, new Guid("{3F1B9C52-7D04-4A8E-B6E1-52C0A9D4E7F3}"), "REXExtensibleStorage")
        {
        }

        protected REXStorageExtensionData(Element element, bool readOnly, Guid schemaId, string schemaName)
            : base(element, readOnly, schemaId, schemaName)
        {
        }

        private static string NameOf(REXExtension ext)
        {
            return ext.Context.Extension.Name ?? "";
        }

        public bool Save(REXExtension ext)
        {
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                if (!ext.GetData().Save(writer))
                {
                    return false;
                }
                writer.Flush();
                Set(NameOf(ext), Convert.ToBase64String(stream.ToArray()));
            }
            return true;
        }

        /// <summary>False when the element keeps no data of the extension.</summary>
        public bool Load(REXExtension ext)
        {
            string text = Get(NameOf(ext));
            if (text == null)
            {
                return false;
            }
            using (BinaryReader reader = new BinaryReader(new MemoryStream(Convert.FromBase64String(text))))
            {
                return ext.GetData().Load(reader);
            }
        }

        /// <summary>The data's named element id lists (IREXRevitData), each under the extension's name and its own.</summary>
        public void SaveNamed(REXExtension ext, IREXRevitData data)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            data.OnSave(new REXExtensibleStorageWriter(values));
            foreach (KeyValuePair<string, object> value in values)
            {
                IList<ElementId> ids = value.Value as IList<ElementId>;
                if (ids != null)
                    Set(NameOf(ext) + "/" + value.Key, string.Join(" ", ids.Select(id => id.Value.ToString())));
            }
        }

        /// <summary>Reads the data's named element id lists back (when the element holds them).</summary>
        public void LoadNamed(REXExtension ext, IREXRevitData data)
        {
            string prefix = NameOf(ext) + "/";
            Dictionary<string, object> values = Values.Where(v => v.Key.StartsWith(prefix)).ToDictionary(v => v.Key.Substring(prefix.Length),
                v => (object)v.Value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(id => new ElementId(long.Parse(id))).ToList());
            if (values.Count > 0)
                data.OnLoad(new REXExtensibleStorageReader(values));
        }

        /// <summary>False when the element kept no data of the extension.</summary>
        public bool RemoveData(REXExtension ext)
        {
            bool held = Get(NameOf(ext)) != null;
            Remove(NameOf(ext));
            foreach (string name in Values.Keys.Where(k => k.StartsWith(NameOf(ext) + "/")).ToList())
                Remove(name);
            return held;
        }
    }
}
