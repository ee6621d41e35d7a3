// Stand-in for the analysis host's database COM library IDbRootLib: a database read from a plain XML file, which
// answers a small subset of SQL and keeps each answer as a named table.
// File format (numbers with a dot as decimal separator):
//   <database name="EURO" description="...">
//     <table name="shape">
//       <row name="IPE" dim1="200" dim2="0" dim3="0" ... />     a row: one attribute per field
//     </table>
//   </database>
// Queries: SELECT [DISTINCT] field, ... FROM table [WHERE field == value [AND ...]] [ORDER BY field, ...],
// with values as numbers or 'quoted text' ('' for a quote); = may stand for ==.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace IDbRootLib
{
    public interface DbDatabase
    {
        DbSource Source { get; }

        /// <summary>Runs the query; on success res names the table holding the answer.</summary>
        bool Query(string query, ref string res);

        DbTableData TableDataByName(string name);
    }

    /// <summary>Where the database is read from: the file is read on the first query after FilePath is set.</summary>
    public class DbSource
    {
        private string m_FilePath = "";

        internal DbSource()
        {
        }

        public string FilePath
        {
            get { return m_FilePath; }
            set
            {
                m_FilePath = value;
                Tables = null;
            }
        }

        internal Dictionary<string, DbTableData> Tables { get; set; }
    }

    public class DbDatabaseClass : DbDatabase
    {
        private static readonly Regex SelectPattern = new Regex(
            @"^\s*SELECT\s+(?<distinct>DISTINCT\s+)?(?<fields>.+?)\s+FROM\s+(?<table>\w+)(\s+WHERE\s+(?<where>.+?))?(\s+ORDER\s+BY\s+(?<order>.+?))?\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex ConditionPattern = new Regex(
            @"^\s*(?<field>\w+)\s*==?\s*(?:'(?<text>(?:[^']|'')*)'|(?<number>[-+0-9.eE]+))\s*$", RegexOptions.Singleline);

        private readonly Dictionary<string, DbTableData> m_Answers = new Dictionary<string, DbTableData>(StringComparer.OrdinalIgnoreCase);

        public DbDatabaseClass()
        {
            Source = new DbSource();
        }

        public DbSource Source { get; }

        /// <summary>False when the file can't be read or the query is not understood or names no table or field.</summary>
        public bool Query(string query, ref string res)
        {
            Match select = SelectPattern.Match(query ?? "");
            if (!select.Success || !Open())
            {
                return false;
            }

            DbTableData table;
            if (!Source.Tables.TryGetValue(select.Groups["table"].Value, out table))
            {
                return false;
            }

            IEnumerable<DbRow> rows = table.Rows;
            if (select.Groups["where"].Success)
            {
                foreach (string condition in Regex.Split(select.Groups["where"].Value, @"\s+AND\s+(?=(?:[^']*'[^']*')*[^']*$)", RegexOptions.IgnoreCase))
                {
                    Match match = ConditionPattern.Match(condition);
                    if (!match.Success || !table.Fields.Contains(match.Groups["field"].Value, StringComparer.OrdinalIgnoreCase))
                    {
                        return false;
                    }

                    string field = match.Groups["field"].Value;
                    object value = match.Groups["text"].Success ? match.Groups["text"].Value.Replace("''", "'") : ParseValue(match.Groups["number"].Value);
                    rows = rows.Where(row => Compare(row.Value(field), value) == 0).ToList();
                }
            }

            if (select.Groups["order"].Success)
            {
                string[] order = Fields(select.Groups["order"].Value);
                if (order.Any(field => !table.Fields.Contains(field, StringComparer.OrdinalIgnoreCase)))
                {
                    return false;
                }

                List<DbRow> sorted = rows.ToList();
                sorted.Sort((first, second) =>
                {
                    foreach (string field in order)
                    {
                        int result = Compare(first.Value(field), second.Value(field));
                        if (result != 0)
                        {
                            return result;
                        }
                    }

                    return 0;
                });
                rows = sorted;
            }

            string[] fields = Fields(select.Groups["fields"].Value);
            if (fields.Any(field => !table.Fields.Contains(field, StringComparer.OrdinalIgnoreCase)))
            {
                return false;
            }

            List<DbRow> answer = new List<DbRow>();
            foreach (DbRow row in rows)
            {
                DbRow projected = new DbRow(fields.Select(field => new DbField(field, row.Value(field))));
                if (select.Groups["distinct"].Success && answer.Any(existing => SameValues(existing, projected)))
                {
                    continue;
                }

                answer.Add(projected);
            }

            res = "Query" + (m_Answers.Count + 1);
            m_Answers[res] = new DbTableData(fields, answer);
            return true;
        }

        /// <summary>An answer of Query by its name; null when there is none.</summary>
        public DbTableData TableDataByName(string name)
        {
            DbTableData table;
            return m_Answers.TryGetValue(name, out table) ? table : null;
        }

        private bool Open()
        {
            if (Source.Tables != null)
            {
                return true;
            }

            if (!File.Exists(Source.FilePath))
            {
                return false;
            }

            Dictionary<string, DbTableData> tables = new Dictionary<string, DbTableData>(StringComparer.OrdinalIgnoreCase);
            foreach (XElement table in XDocument.Load(Source.FilePath).Root.Elements("table"))
            {
                List<DbRow> rows = table.Elements("row")
                    .Select(row => new DbRow(row.Attributes().Select(attribute => new DbField(attribute.Name.LocalName, ParseValue(attribute.Value)))))
                    .ToList();
                List<string> fields = rows.SelectMany(row => row.Fields.Select(field => field.Name)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                tables[(string)table.Attribute("name")] = new DbTableData(fields, rows);
            }

            Source.Tables = tables;
            return true;
        }

        private static string[] Fields(string list)
        {
            return list.Split(',').Select(field => field.Trim()).ToArray();
        }

        /// <summary>Numbers are held as double, anything else as text.</summary>
        private static object ParseValue(string text)
        {
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number;
            }

            return text;
        }

        private static int Compare(object first, object second)
        {
            if (first is double && second is double)
            {
                return ((double)first).CompareTo((double)second);
            }

            return string.CompareOrdinal(Convert.ToString(first, CultureInfo.InvariantCulture), Convert.ToString(second, CultureInfo.InvariantCulture));
        }

        private static bool SameValues(DbRow first, DbRow second)
        {
            for (int i = 0; i < first.FieldsCount; i++)
            {
                if (Compare(first.FieldByIndex(i).Value, second.FieldByIndex(i).Value) != 0)
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>A table: its rows numbered from 0.</summary>
    public class DbTableData
    {
        internal DbTableData(IEnumerable<string> fields, List<DbRow> rows)
        {
            Fields = fields.ToList();
            Rows = rows;
        }

        public int RowsCount
        {
            get { return Rows.Count; }
        }

        public DbRow Row(int index)
        {
            return Rows[index];
        }

        internal List<string> Fields { get; }

        internal List<DbRow> Rows { get; }
    }

    /// <summary>A row: its fields numbered from 0 in the order of the query (or of the file).</summary>
    public class DbRow
    {
        internal DbRow(IEnumerable<DbField> fields)
        {
            Fields = fields.ToList();
        }

        public int FieldsCount
        {
            get { return Fields.Count; }
        }

        public DbField FieldByIndex(int index)
        {
            return Fields[index];
        }

        internal List<DbField> Fields { get; }

        /// <summary>The value of the named field; DBNull when the row has none.</summary>
        internal object Value(string name)
        {
            DbField field = Fields.Find(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
            return field == null ? DBNull.Value : field.Value;
        }
    }

    public class DbField
    {
        internal DbField(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; }
    }
}
