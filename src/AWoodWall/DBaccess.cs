/*
 * Opens an Access file through the Jet OLE DB provider and returns query results as plain
 * collections. A caller creates a DBaccess, calls GetPath to set the file, runs GetRow or
 * GetColumn, then calls Dispose. The path must be set first because the connection is built from
 * it on the first query. Each query opens the connection, reads every result set and closes it
 * again, so one object can run several queries in a row, as GetSections does.
 */
namespace REX.AWoodWall
{
    internal class DBaccess : System.IDisposable
    {
        /// <summary>
        /// This path service is set up in the constructor, and GetPath asks it for a path first.
        /// </summary>
        private syspathsLib.Sysn Sysn;

        /// <summary>
        /// GetPath sets this value and Connect2DB reads it. Changing it after the first query has
        /// no effect, since the connection is built only once.
        /// </summary>
        private string m_DBpath;

        /// <summary>
        /// Created on the first query and kept, then opened and closed around each query.
        /// </summary>
        private System.Data.OleDb.OleDbConnection m_Conn;

        internal DBaccess()
        {
            m_Conn = null;
            m_DBpath = "";
            this.Sysn = new syspathsLib.SysnClass();
            this.Sysn.REP.InitProductByEnum(syspathsLib.SYSNProductEnum.ANALYSIS_SYSTEM);
            this.Sysn.REP.Init();
        }
        public void Dispose()
        {
            m_Conn.Dispose();
            this.Sysn = null;
        }

        /// <summary>
        /// Builds the path as a folder chosen by fileType plus name. For example,
        /// FTT_CONNECTION_FILES with nails_EC.mdb gives BinPath + Data\Conn\nails_EC.mdb. The path
        /// returned by Repert is overwritten. If the registry key is absent, or fileType is none of
        /// the four handled types, the result is a backslash followed by name.
        /// </summary>
        internal string GetPath(syspathsLib.SYSNPathTypeDataFiles fileType, syspathsLib.SYSNPaths syspath, string name)
        {
            m_DBpath = "";
            this.Sysn.REP.Repert((int)fileType, (int)syspath, name, out m_DBpath);

            string path = "";

            // OpenSubKey under LocalMachine reads the key and returns null if it is absent.
            var registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\Structural\RESC\2025.0\Directories");
            if (null != registryKey)
            {
                if (fileType == syspathsLib.SYSNPathTypeDataFiles.FTT_REGLE_FILES)
                {
                    // Each folder name is appended straight onto BinPath, with no separator added
                    // between them.
                    path = registryKey.GetValue("BinPath").ToString() + @"Data\Mate";
                }
                if (fileType == syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES)
                {
                    path = registryKey.GetValue("BinPath").ToString() + @"Data\Conn";
                }
                if (fileType == syspathsLib.SYSNPathTypeDataFiles.FTT_PROFIL_FILES)
                {
                    path = registryKey.GetValue("BinPath").ToString() + @"Data\Prof";
                }
                if (fileType == syspathsLib.SYSNPathTypeDataFiles.FTT_DRESSE)
                {
                    path = registryKey.GetValue("BinPath").ToString() + @"Data\Other";
                }
            }
            if (null != registryKey) registryKey.Close();
            path = path + @"\" + name;
            m_DBpath = path;

            return m_DBpath;
        }

        /// <summary>
        /// Only builds the OleDbConnection object from m_DBpath and does not open the file. A
        /// missing file therefore shows up later, when GetRow or GetColumn calls Open; neither
        /// caller reads this return value.
        /// </summary>
        private bool Connect2DB()
        {
            string str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_DBpath;

            try
            {
                this.m_Conn = new System.Data.OleDb.OleDbConnection(str);
                return true;
            }
            catch (System.Exception)
            {
                try
                {
                    str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + m_DBpath;
                    this.m_Conn = new System.Data.OleDb.OleDbConnection(str);
                    return true;
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Trace.Assert(false, "Can't open database!", ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// Runs sql with positional ? parameters, in the order given, and returns a dictionary
        /// mapping column name to value, or null when no row comes back. Columns of every row go
        /// into the same dictionary, so a query matching two rows throws on the repeated name. It
        /// therefore suits queries that match at most one row.
        /// </summary>
        internal System.Collections.Generic.Dictionary<string, object> GetRow(string sql, params object[] parameters)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();

            if (m_Conn == null)
            {
                this.Connect2DB();
            }

            this.m_Conn.Open();

            cmd.Connection = this.m_Conn;
            cmd.CommandText = sql;
            if (parameters != null)
            {
                foreach (object parameter in parameters)
                {
                    // A null parameter is sent as an empty string, so it matches only rows whose
                    // value is empty.
                    cmd.Parameters.AddWithValue("?", parameter ?? "");
                }
            }

            System.Data.OleDb.OleDbDataReader tempSetTable = cmd.ExecuteReader();

            System.Collections.Generic.Dictionary<string, object> tempRow = null;

            // NextResult moves through any further result sets, adding their rows the same way.
            do
            {
                while (tempSetTable.Read())
                {
                    for (int i = 0; i < tempSetTable.FieldCount; i++)
                    {
                        if (tempRow == null)
                        {
                            tempRow = new System.Collections.Generic.Dictionary<string, object>();
                        }
                        tempRow.Add(tempSetTable.GetName(i), tempSetTable.GetValue(i));
                    }
                }
            }
            while (tempSetTable.NextResult());

            tempSetTable.Close();
            tempSetTable.Dispose();
            cmd.Dispose();
            // The connection is closed but kept, so the next query on this object opens it again.
            this.m_Conn.Close();

            return tempRow;
        }
        
        /// <summary>
        /// Returns the value at colIdx from each row, in reader order and across all result sets.
        /// When there are no rows it returns null rather than an empty list, so callers test for
        /// null. colIdx must be below the query's column count or GetValue throws.
        /// </summary>
        internal System.Collections.Generic.List<object> GetColumn(string sql, int colIdx, params object[] parameters)
        {
            System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
            if (this.m_Conn == null)
            {
                this.Connect2DB();
            }
            this.m_Conn.Open();
            cmd.Connection = this.m_Conn;
            cmd.CommandText = sql;
            if (parameters != null)
            {
                foreach (object parameter in parameters)
                {
                    cmd.Parameters.AddWithValue("?", parameter ?? "");
                }
            }

            System.Data.OleDb.OleDbDataReader tempSetTable = cmd.ExecuteReader();
            System.Collections.Generic.List<object> colValue = null;

            do
            {
                while (tempSetTable.Read())
                {
                    if (colValue == null)
                    {
                        colValue = new System.Collections.Generic.List<object>();
                    }
                    colValue.Add(tempSetTable.GetValue(colIdx));
                }
            }
            while (tempSetTable.NextResult());

            tempSetTable.Close();
            tempSetTable.Dispose();
            cmd.Dispose();
            this.m_Conn.Close();

            return colValue;
        }
    }
}
