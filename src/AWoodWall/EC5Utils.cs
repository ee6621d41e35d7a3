/*
 * Helpers shared by the wall code: a decimal-separator fix, the file name of each database,
 * readers that list values from those databases through DBaccess, a diameter lookup, and a
 * per-user boolean kept in the registry. Each reader follows the same steps: pick the file name,
 * let GetPath build the path from a folder type, read one or more columns, and build a string
 * array. On a database error, most readers show a message that includes the path and return an
 * empty array; the diameter lookup returns 0 instead.
 */
using System;
using System.Windows.Forms;

namespace REX.AWoodWall
{
    internal class EC5Utils
    {
        public enum DatabaseName
        {
            Sections,
            PanelMaterials,
            Materials,
            Nails,
            Staples
        }
        /// <summary>
        /// Finds the current culture's decimal separator from the text of 1.2 and converts the
        /// other common separator to it. Under a comma culture "0.15" becomes "0,15", and under a
        /// dot culture "0,15" becomes "0.15".
        /// </summary>
        public static string FixString(string str)
        {
            string sample = 1.2d.ToString();
            if (sample[1].ToString() != ".")
            {
                return str.Replace(".", sample[1].ToString());
            }
            return str.Replace(",", sample[1].ToString());
        }
        /// <summary>
        /// An unknown value maps to an empty name, which GetPath turns into a folder path ending in
        /// a backslash.
        /// </summary>
        public static string GetDatabaseName(DatabaseName dbName)
        {
            switch (dbName)
            {
                case DatabaseName.Materials:
                    return "Eurocode.mdb";
                case DatabaseName.Nails:
                    return "nails_EC.mdb";
                case DatabaseName.Sections:
                    return "Boispro.mdb";
                case DatabaseName.Staples:
                    return "Staples.mdb";
                case DatabaseName.PanelMaterials:
                    return "Panels_EN_12369.mdb";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns one text per row of Shape. The three columns come from separate queries and are
        /// paired by index, so the rows must come back in the same order for each query.
        /// </summary>
        internal static string[] GetSections()
        {
            //Trouve le nom complet de la des bases de données
            string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Sections);

            DBaccess db = new DBaccess();
            // The path is kept only so the error message can show which file was tried.
            string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_PROFIL_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
            System.Collections.Generic.List<object> columnsName = null;
            System.Collections.Generic.List<object> columnsWidth = null;
            System.Collections.Generic.List<object> columnsHeigh = null;
            try
            {
                columnsName = db.GetColumn("Select NAME From Shape", 0);
                columnsWidth = db.GetColumn("Select DIM1 From Shape", 0);
                columnsHeigh = db.GetColumn("Select DIM3 From Shape", 0);
            }
            catch
            {
                // After this message, columnsName is an empty list so an empty array is returned.
                MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                columnsName = new System.Collections.Generic.List<object>();
            }
            db.Dispose();

            //formule un tableau de string
            string[] res = new string[columnsName.Count];
            for (int i = 0; i < columnsName.Count; i++)
            {
                // For example, NAME S1 with DIM1 0.1 and DIM3 0.2 gives "S1 0.1x0.2", each number
                // formatted with the current culture.
                res[i] = columnsName[i].ToString() + " " + columnsWidth[i].ToString() + "x" + columnsHeigh[i].ToString();
            }

            return res;
        }
        
        internal static string[] GetMaterials()
        {
            //Trouve le nom complet de la des bases de données
            string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Materials);

            DBaccess db = new DBaccess();
            string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_REGLE_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
            System.Collections.Generic.List<object> columnsName = null;
            try
            {
                // Only rows with TYPE 4 are listed.
                columnsName = db.GetColumn("Select NAME From MATERIALS Where TYPE=4", 0);
            }
            catch
            {
                MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                columnsName = new System.Collections.Generic.List<object>();
            }
            db.Dispose();

            //formule un tableau de string
            string[] res = new string[columnsName.Count];
            for (int i = 0; i < columnsName.Count; i++)
            {
                res[i] = columnsName[i].ToString();
            }

            return res;
        }
        internal static string[] GetStaples()
        {
            //Trouve le nom complet de la des bases de données
            string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Staples);

            DBaccess db = new DBaccess();
            // Staples.mdb is read from the connection files folder, like in GetConnectors.
            string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
            System.Collections.Generic.List<object> columnsName = null;
            try
            {
                columnsName = db.GetColumn("Select Name From Staples", 0);
            }
            catch
            {
                MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                columnsName = new System.Collections.Generic.List<object>();
            }
            db.Dispose();

            //formule un tableau de string
            string[] res = new string[columnsName.Count];
            for (int i = 0; i < columnsName.Count; i++)
            {
                res[i] = columnsName[i].ToString();
            }

            return res;
        }
        internal static string[] GetPanelMaterials()
        {
            //Trouve le nom complet de la des bases de données
            string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.PanelMaterials);

            DBaccess db = new DBaccess();
            // Panel materials come from the FTT_DRESSE folder, which GetPath maps to Data\Other.
            string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_DRESSE, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
            System.Collections.Generic.List<object> columnsName = null;
            try
            {
                columnsName = db.GetColumn("Select NAME From PANELS", 0);
            }
            catch
            {
                MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                columnsName = new System.Collections.Generic.List<object>();
            }
            db.Dispose();

            //formule un tableau de string
            string[] res = new string[columnsName.Count];
            for (int i = 0; i < columnsName.Count; i++)
            {
                res[i] = columnsName[i].ToString();
            }

            return res;
        }

        /// <summary>
        /// Lists the nail symbols or staple names that Connection.Change and GetConnectionDiam take
        /// as keys. Any type other than Nails reads the staples file.
        /// </summary>
        internal static string[] GetConnectors(Connection.ConnType conType)
        {
            if (conType == Connection.ConnType.Nails)
            {
                //Trouve le nom complet de la des bases de données
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Nails);

                DBaccess db = new DBaccess();
                string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                System.Collections.Generic.List<object> columnsName = null;
                try
                {
                    columnsName = db.GetColumn("Select Symbol From Nails", 0);
                }
                catch
                {
                    MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                    columnsName = new System.Collections.Generic.List<object>();
                }
                db.Dispose();

                //formule un tableau de string
                string[] res = new string[columnsName.Count];
                for (int i = 0; i < columnsName.Count; i++)
                {
                    res[i] = columnsName[i].ToString();
                }

                return res;
            }
            else
            {
                //Trouve le nom complet de la des bases de données
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Staples);

                DBaccess db = new DBaccess();
                string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                System.Collections.Generic.List<object> columnsName = null;
                try
                {
                    columnsName = db.GetColumn("Select Name From Staples", 0);
                }
                catch
                {
                    MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                    columnsName = new System.Collections.Generic.List<object>();
                }
                db.Dispose();

                //formule un tableau de string
                string[] res = new string[columnsName.Count];
                for (int i = 0; i < columnsName.Count; i++)
                {
                    res[i] = columnsName[i].ToString();
                }

                return res;
            }
        }

        /// <summary>
        /// Returns the diameter exactly as stored. Connection.Change, by contrast, scales the nail
        /// column a by 0.001, so a stored 2.5 is returned here as 2.5 while Change sets 0.0025.
        /// When several rows match, the first is used.
        /// </summary>
        internal static double GetConnectionDiam(Connection.ConnType type, string name)
        {
            if (type == Connection.ConnType.Nails)
            {
                //Trouve le nom complet de la des bases de données
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Nails);

                DBaccess db = new DBaccess();
                string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                string sql = "Select a From Nails WHERE Symbol = ?";

                System.Collections.Generic.List<object> columnsName = null;
                try
                {
                    // On a database error the message is shown and columnsName stays null, so 0 is
                    // returned.
                    columnsName = db.GetColumn(sql, 0, name ?? "");
                }
                catch
                {
                    MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                }
                db.Dispose();
                
                // Gives 0 when the database fails or no row matches the name (the list is null);
                // double.Parse uses the current culture.
                return columnsName == null ? 0.0 : double.Parse(columnsName[0].ToString());
            }
            else
            {
                //Trouve le nom complet de la des bases de données
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Staples);

                DBaccess db = new DBaccess();
                string path = db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                string sql = "Select Diameter From Staples WHERE Name = ?";

                System.Collections.Generic.List<object> columnsName = null;
                try
                {
                    columnsName = db.GetColumn(sql, 0, name ?? "");
                }
                catch
                {
                    MessageBox.Show(REX.AWoodWall.Resources.Strings.Texts.MsgDatabaseNotFound + path, "AWoodWall.dll");
                }
                db.Dispose();

                // The staple diameter is also returned as stored, parsed with the current culture.
                return columnsName == null ? 0.0 : double.Parse(columnsName[0].ToString());
            }
        }

        /// <summary>
        /// Reads a per-user flag stored as the text true or false, creating the registry key if it
        /// does not exist. When key_name exists, its stored value wins and the value argument is
        /// ignored. When it does not exist, value is written as the default and returned. Any
        /// stored text other than exactly "true", such as "True", reads as false.
        /// </summary>
        public static bool GetRegBool(string key_name, bool value)
        {
            // CreateSubKey makes sure the key exists, so the OpenSubKey that follows finds it.
            var registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Autodesk\\Structural\\AWoodWall");
            registryKey.Close();

            registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Autodesk\\Structural\\AWoodWall");
            foreach (string key in registryKey.GetValueNames())
            {
                if (key == key_name)
                {
                   return registryKey.GetValue(key_name).ToString() == "true";
                }
            }

            registryKey.Close();
            registryKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\Autodesk\\Structural\\AWoodWall");

            if (value == true)
            {
                registryKey.SetValue(key_name, "true");
            }
            else
            {
                registryKey.SetValue(key_name, "false");
            }
            registryKey.Close();

            return value;
        }
    }
}
