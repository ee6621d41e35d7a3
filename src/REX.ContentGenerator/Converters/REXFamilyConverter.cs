using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Settings;
using REX.ContentGenerator.Map;

namespace REX.ContentGenerator.Converters
{
    /// <summary>
    /// Reads the content databases into family types and matches family types with them. A database is a DataSet
    /// XML file (.mdb or .xml, with or without its schema) in the category's folder under DatabasesPath (Prof: sections, Mate: materials, Rebar:
    /// rebar bar types, Shape: rebar shapes); each row of its first table is one entry, its columns named as the
    /// entry's description, dimension and characteristic properties (NAME, SHAPE_TYPE, H, B, ...).
    /// </summary>
    public partial class REXFamilyConverter
    {
        public REXFamilyConverterSettings Settings = new REXFamilyConverterSettings();
        public REXContentMapper ContentMapper;

        public REXFamilyConverter()
        {
            ContentMapper = new REXContentMapper { Converter = this };
        }

        /// <summary>
        /// The databases' root folder unless set: the Data folder beside this library or, for a library in a module's
        /// folder, the nearest one above it (the program folder's Data).
        /// </summary>
        public string DatabasesPath = FindDataFolder();

        private static string FindDataFolder()
        {
            string start = Path.GetDirectoryName(typeof(REXFamilyConverter).Assembly.Location);
            for (DirectoryInfo folder = new DirectoryInfo(start); folder != null; folder = folder.Parent)
            {
                string data = Path.Combine(folder.FullName, "Data");
                if (Directory.Exists(data))
                    return data;
            }
            return Path.Combine(start, "Data");
        }

        public static string GetCategoryFolder(ECategoryType category)
        {
            switch (category)
            {
                case ECategoryType.MATERIAL: return "Mate";
                case ECategoryType.REBAR: return "Rebar";
                case ECategoryType.REBAR_SHAPE: return "Shape";
                default: return "Prof";
            }
        }

        /// <summary>The names of the category's databases (their file names without extension), sorted.</summary>
        public List<string> GetDatabases(ECategoryType category)
        {
            List<string> names = new List<string>();
            string folder = Path.Combine(DatabasesPath, GetCategoryFolder(category));
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder))
                    if (file.EndsWith(".mdb", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                        names.Add(Path.GetFileNameWithoutExtension(file));
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        /// <summary>The entries of the category's database as family types; empty when there is no such database.</summary>
        public List<REXFamilyType> GetFamilies(ECategoryType category, string database)
        {
            return GetFamilies(Path.Combine(DatabasesPath, GetCategoryFolder(category)), database, category);
        }

        /// <summary>The entries of the database in the folder given (empty: the category's folder) as family types.</summary>
        public List<REXFamilyType> GetFamilies(string folder, string database, ECategoryType category)
        {
            List<REXFamilyType> families = new List<REXFamilyType>();
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(DatabasesPath, GetCategoryFolder(category));
            string path = Path.Combine(folder, database + ".mdb");
            if (!File.Exists(path))
                path = Path.Combine(folder, database + ".xml");
            if (!File.Exists(path))
                return families;

            DataSet data = new DataSet();
            data.ReadXml(path, XmlReadMode.Auto);
            if (data.Tables.Count == 0)
                return families;
            foreach (DataRow row in data.Tables[0].Rows)
            {
                REXFamilyType family = REXFamilyTypeFactory.Create(category);
                foreach (object part in GetParts(family))
                    Fill(part, row);
                REXDBDescription db = family.Description as REXDBDescription;
                if (db != null)
                    db.DBName = database;
                family.TypeName = family.Description.GetName();
                families.Add(family);
            }
            return families;
        }

        /// <summary>The parameter groups of a family type a database row fills.</summary>
        private static IEnumerable<object> GetParts(REXFamilyType family)
        {
            REXFamilyType_DBSection section = family as REXFamilyType_DBSection;
            if (section != null)
                return new object[] { section.Parameters.Description, section.Parameters.Dimensions, section.Parameters.Characteristics };
            REXFamilyType_Material material = family as REXFamilyType_Material;
            if (material != null)
                return new object[] { material.Parameters.Description, material.Parameters.Characteristics };
            REXFamilyType_ParamSection param = family as REXFamilyType_ParamSection;
            if (param != null)
                return new object[] { param.Parameters.Description, param.Parameters.Dimensions };
            REXFamilyType_RebarShape shape = family as REXFamilyType_RebarShape;
            if (shape != null)
                return new object[] { shape.Parameters, shape.Parameters.Dimensions };
            return new object[] { family.Description };
        }

        private static void Fill(object target, DataRow row)
        {
            foreach (PropertyInfo p in target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanWrite || p.GetIndexParameters().Length > 0)
                    continue;
                DataColumn column = row.Table.Columns[p.Name];
                if (column == null || row.IsNull(column))
                    continue;
                object value = row[column];
                if (p.PropertyType.IsEnum)
                    p.SetValue(target, Enum.Parse(p.PropertyType, Convert.ToString(value, CultureInfo.InvariantCulture)), null);
                else
                    p.SetValue(target, Convert.ChangeType(value, p.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }

        /// <summary>
        /// The family among the list matching the pattern: same category and name (case ignored), from the
        /// pattern's database when it names one; with none, the list's first when setDefaults, else null.
        /// </summary>
        public REXFamilyType FindFamily(REXFamilyType pattern, List<REXFamilyType> families, bool setDefaults)
        {
            if (pattern != null)
            {
                REXDBDescription patternDB = pattern.Description as REXDBDescription;
                foreach (REXFamilyType family in families)
                {
                    if (family.CompareTo(pattern) != 0)
                        continue;
                    REXDBDescription db = family.Description as REXDBDescription;
                    if (patternDB != null && !string.IsNullOrEmpty(patternDB.DBName) && db != null
                        && !string.Equals(db.DBName, patternDB.DBName, StringComparison.OrdinalIgnoreCase))
                        continue;
                    return family;
                }
            }
            if (setDefaults && families.Count > 0)
                return families[0];
            return null;
        }

        public virtual void Close()
        {
        }
    }
}
