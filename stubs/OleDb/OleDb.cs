// Stand-in for the OLE DB data provider (System.Data.OleDb) with the Access (Jet) provider behind it, which do not run
// here. A database is a plain file at the connection's Data Source: a DataSet written as XML with its schema, one
// table per database table. Commands run the plain queries the callers give:
//   SELECT * | column[, column...] FROM table [WHERE condition]
// where the condition is a simple comparison (NAME='x', TYPE=4, Symbol = ?); each ? takes the next parameter's value.
extern alias SystemData;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using DataSet = SystemData::System.Data.DataSet;
using DataTable = SystemData::System.Data.DataTable;
using DataRow = SystemData::System.Data.DataRow;
using XmlReadMode = SystemData::System.Data.XmlReadMode;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        private readonly string _DataSource;
        private DataSet _Database;

        /// <summary>
        /// Only the Data Source key is read and every other key is ignored, Provider included,
        /// whereas the real connection rejects a malformed string and needs a Provider to open.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int equal = part.IndexOf('=');
                if (equal > 0 && part.Substring(0, equal).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _DataSource = part.Substring(equal + 1).Trim();
            }
        }

        /// <summary>Reads the database file; a missing file fails as the provider does.</summary>
        public void Open()
        {
            string path = _DataSource ?? "";
            if (!File.Exists(path))
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(path))
                throw new InvalidOperationException("Could not find file '" + _DataSource + "'.");
            _Database = new DataSet();
            _Database.ReadXml(path, XmlReadMode.ReadSchema);
        }

        public void Close()
        {
            _Database = null;
        }

        public void Dispose()
        {
            Close();
        }

        internal DataTable Table(string name)
        {
            if (_Database == null)
                throw new InvalidOperationException("The connection is not open.");
            DataTable table = _Database.Tables[name];
            if (table == null)
                throw new InvalidOperationException("The table '" + name + "' does not exist in '" + _DataSource + "'.");
            return table;
        }
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex SelectQuery = new Regex(@"^\s*select\s+(?<columns>.+?)\s+from\s+(?<table>\w+)(\s+where\s+(?<where>.+?))?\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public OleDbCommand()
        {
            Parameters = new OleDbParameterCollection();
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public OleDbParameterCollection Parameters { get; }

        public OleDbDataReader ExecuteReader()
        {
            Match query = SelectQuery.Match(CommandText ?? "");
            if (!query.Success)
                throw new InvalidOperationException("Invalid SQL statement: " + CommandText);

            // With no Connection set this throws a NullReferenceException, whereas the real
            // command throws an InvalidOperationException.
            DataTable table = Connection.Table(query.Groups["table"].Value);
            string filter = query.Groups["where"].Success ? Bind(query.Groups["where"].Value) : "";
            DataRow[] rows = table.Select(filter);

            List<string> columns = new List<string>();
            string list = query.Groups["columns"].Value.Trim();
            if (list == "*")
            {
                foreach (SystemData::System.Data.DataColumn column in table.Columns)
                    columns.Add(column.ColumnName);
            }
            else
            {
                foreach (string name in list.Split(','))
                {
                    if (!table.Columns.Contains(name.Trim()))
                        throw new InvalidOperationException("No value given for the column '" + name.Trim() + "'.");
                    columns.Add(table.Columns[name.Trim()].ColumnName);
                }
            }
            return new OleDbDataReader(columns, rows);
        }

        /// <summary>Puts the parameters' values, in order, in place of the condition's ? marks.</summary>
        private string Bind(string condition)
        {
            int next = 0;
            return Regex.Replace(condition, @"\?", match =>
            {
                if (next >= Parameters.Count)
                    throw new InvalidOperationException("No value given for one or more required parameters.");
                object value = Parameters[next++].Value;
                if (value is string text)
                    return "'" + text.Replace("'", "''") + "'";
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            });
        }

        public void Dispose()
        {
        }
    }

    public class OleDbParameter
    {
        internal OleDbParameter(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly List<string> _Columns;
        private readonly DataRow[] _Rows;
        private int _Current = -1;

        internal OleDbDataReader(List<string> columns, DataRow[] rows)
        {
            _Columns = columns;
            _Rows = rows;
        }

        public int FieldCount
        {
            get { return _Columns.Count; }
        }

        public bool Read()
        {
            return ++_Current < _Rows.Length;
        }

        /// <summary>A query gives one result set.</summary>
        public bool NextResult()
        {
            return false;
        }

        public string GetName(int ordinal)
        {
            return _Columns[ordinal];
        }

        public object GetValue(int ordinal)
        {
            // Called before Read, this indexes row -1 and throws an IndexOutOfRangeException,
            // whereas the real reader throws an InvalidOperationException.
            return _Rows[_Current][_Columns[ordinal]];
        }

        /// <summary>
        /// This does nothing, so Read and GetValue still work afterwards, unlike the real reader,
        /// which throws once closed.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
