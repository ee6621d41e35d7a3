using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Map
{
    /// <summary>
    /// The map between the names elements have in a document (a family symbol as "family:type", a material or rebar
    /// bar type by name, a family type by its name) and database entries, per category. The user's map is asked
    /// first, then the global one; each is saved to and loaded from an XML file.
    /// </summary>
    public class REXContentMapper : IMapConverter
    {
        private readonly Dictionary<string, REXMapEntry> m_UserMap = new Dictionary<string, REXMapEntry>();
        private readonly Dictionary<string, REXMapEntry> m_GlobalMap = new Dictionary<string, REXMapEntry>();

        public REXContentMapDialogSettings DialogSettings = new REXContentMapDialogSettings();
        /// <summary>The converter the map belongs to (it reads the databases the map points into).</summary>
        public REX.ContentGenerator.Converters.REXFamilyConverter Converter;

        /// <summary>The global map's file, in the user's application data unless set.</summary>
        public string GlobalMapPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            "Autodesk", "REX", "ContentGenerator", "GlobalMap.xml");

        public REXContentMapper()
        {
            ReloadGlobalMap();
        }

        /// <summary>The element's name in the map: "family:type" for a family symbol, else its name.</summary>
        public static string GetSourceName(object elem)
        {
            FamilySymbol symbol = elem as FamilySymbol;
            if (symbol != null)
                return (symbol.Family != null ? symbol.Family.Name : "") + ":" + symbol.Name;
            Element element = elem as Element;
            if (element != null)
                return element.Name;
            REXFamilyType family = elem as REXFamilyType;
            if (family != null)
                return family.Name;
            return elem == null ? "" : elem.ToString();
        }

        private static string Key(object elem, ECategoryType type)
        {
            return (int)type + "|" + GetSourceName(elem);
        }

        public REXFamilyType GetMapElement(object elem, ECategoryType type)
        {
            REXMapEntry entry;
            if (m_UserMap.TryGetValue(Key(elem, type), out entry) || m_GlobalMap.TryGetValue(Key(elem, type), out entry))
            {
                // the database's entry, filled by the converter that reads the database (the entry's name alone without it)
                REXFamilyType family = entry.CreateFamily();
                return (Converter == null ? null : Converter.GetFamily(family.Description as REXDBDescription, EElementType.N_A, EMaterial.N_A, type)) ?? family;
            }
            return null;
        }

        public void SetMapElement(bool user, object elem, REXFamilyType fam, ECategoryType type)
        {
            Dictionary<string, REXMapEntry> map = user ? m_UserMap : m_GlobalMap;
            if (fam == null)
                map.Remove(Key(elem, type));
            else
                map[Key(elem, type)] = new REXMapEntry(type, GetSourceName(elem), fam);
        }

        /// <summary>The family type the element is matched by: a family type itself, else the map's entry for it.</summary>
        public REXFamilyType GetFamilyForMap(object elem, ECategoryType type)
        {
            REXFamilyType family = elem as REXFamilyType;
            if (family != null)
                return family;
            return GetMapElement(elem, type);
        }

        public void LoadUserMap(string path)
        {
            Read(path, m_UserMap);
        }

        public void ReloadGlobalMap()
        {
            Read(GlobalMapPath, m_GlobalMap);
        }

        public void ResetUserMap()
        {
            m_UserMap.Clear();
        }

        public void SaveUserMap(string path)
        {
            Write(path, m_UserMap);
        }

        public void SaveGlobalMap()
        {
            Write(GlobalMapPath, m_GlobalMap);
        }

        /// <summary>The category's mapped entries (user's map over the global one), sorted by source name.</summary>
        public List<REXFamilyType_Label> GetLabels(ECategoryType cat)
        {
            SortedDictionary<string, REXFamilyType_Label> labels = new SortedDictionary<string, REXFamilyType_Label>();
            foreach (Dictionary<string, REXMapEntry> map in new[] { m_GlobalMap, m_UserMap })
                foreach (REXMapEntry entry in map.Values)
                    if (entry.Category == cat)
                        labels[entry.Source] = new REXFamilyType_Label { Category = cat, Name = entry.Name, DBName = entry.DBName };
            return new List<REXFamilyType_Label>(labels.Values);
        }

        private static void Read(string path, Dictionary<string, REXMapEntry> map)
        {
            map.Clear();
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return;
            foreach (XElement node in XDocument.Load(path).Root.Elements("Map"))
            {
                REXMapEntry entry = new REXMapEntry(
                    (ECategoryType)Enum.Parse(typeof(ECategoryType), (string)node.Attribute("category")),
                    (string)node.Attribute("source") ?? "", (string)node.Attribute("db") ?? "", (string)node.Attribute("name") ?? "");
                map[(int)entry.Category + "|" + entry.Source] = entry;
            }
        }

        private static void Write(string path, Dictionary<string, REXMapEntry> map)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            XElement root = new XElement("ContentMap");
            foreach (REXMapEntry entry in map.Values)
                root.Add(new XElement("Map", new XAttribute("category", entry.Category.ToString()), new XAttribute("source", entry.Source),
                    new XAttribute("db", entry.DBName), new XAttribute("name", entry.Name)));
            new XDocument(root).Save(path);
        }
    }

    /// <summary>One map line: the category, the source name and the database entry (database, name) it maps to.</summary>
    internal class REXMapEntry
    {
        public readonly ECategoryType Category;
        public readonly string Source;
        public readonly string DBName;
        public readonly string Name;

        public REXMapEntry(ECategoryType category, string source, string dbName, string name)
        {
            Category = category;
            Source = source;
            DBName = dbName ?? "";
            Name = name ?? "";
        }

        public REXMapEntry(ECategoryType category, string source, REXFamilyType fam)
            : this(category, source, fam.Description is REXDBDescription db ? db.DBName : "", fam.Description.GetName())
        {
        }

        /// <summary>A family type of the category naming the database entry (the converter fills it from the database).</summary>
        public REXFamilyType CreateFamily()
        {
            REXFamilyType family = REXFamilyTypeFactory.Create(Category);
            REXDBDescription db = family.Description as REXDBDescription;
            if (db != null)
            {
                db.DBName = DBName;
                db.NAME = Name;
            }
            family.TypeName = Name;
            return family;
        }
    }
}
