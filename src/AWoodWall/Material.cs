/*
 * Material holds a material name and its Ro value, starting from fixed defaults. Change swaps both
 * by reading a row of the materials database by name, while GetOtherMaterialParams only reports Ro
 * for a given name and leaves the object unchanged. ReadXml and WriteXml round-trip the same two
 * values as attributes of one Material element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace REX.AWoodWall
{
    class Material
    {

        public Material()
        {
            //Fix for eneble run a wall at first
            _Name = "C22";
            _Ro = 339.88379204892965;
        }

        public string Name
        {
            get
            {
                return _Name;
            }
        }

        public double Ro
        {
            get
            {
                return _Ro;
            }
            set
            {
                _Ro = value;
            }
        }

        string _Name;
        double _Ro;

        /// <summary>
        /// Returns false and keeps the current name and Ro when no row matches. When a row is
        /// found, the name is always replaced and Ro comes from the RO column, or is 0 if that
        /// column is absent.
        /// </summary>
        internal bool Change(string newMaterial)
        {
            DBaccess Access = new DBaccess();

            Access.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_REGLE_FILES, syspathsLib.SYSNPaths.SYSN_PATH_DB, EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Materials)); 

            // The name is placed inside a quoted SQL literal, so its quotes are doubled first. For
            // example, a'b becomes a''b.
            Dictionary<string, object> dic = Access.GetRow("Select * From Materials Where NAME='" + EscapeSql(newMaterial) + "'");
            Access.Dispose();

            if (dic != null)
            {
                _Name = newMaterial;
                object temp = null;

                dic.TryGetValue("RO", out temp);
                if (temp != null)
                {
                    _Ro = Convert.ToDouble(temp);
                }
                else
                {
                    _Ro = 0;
                }

                return true;
            }
            else return false;

        }

        /// <summary>
        /// Answers from the cached _Ro when the name is the current one, without a database query.
        /// Otherwise it queries the database and returns false with Ro = 0 when no row or no RO
        /// value is found.
        /// </summary>
        internal bool GetOtherMaterialParams(string newMaterial, out double Ro)
        {
            if (_Name == newMaterial)
            {
                Ro = _Ro;
                return true;
            }

            DBaccess Access = new DBaccess();

            Access.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_REGLE_FILES, syspathsLib.SYSNPaths.SYSN_PATH_DB, EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Materials)); 

            Dictionary<string, object> dic = Access.GetRow("Select * From Materials Where NAME='" + EscapeSql(newMaterial) + "'");
            Access.Dispose();

            if (dic != null)
            {
                object temp = null;

                dic.TryGetValue("RO", out temp);
                if (temp != null)
                {
                    Ro = Convert.ToDouble(temp);
                    return true;
                }
            }

             Ro = 0;
             return false;
        }

        /// <summary>
        /// Null passes through as null. Each single quote is doubled to keep it inside the SQL
        /// string literal.
        /// </summary>
        static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void ReadXml(XmlReader reader)
        {
            bool done = false;

            // Reads until a Material element is found; if none follows, this loop stops at the
            // end of the input.
            while (!done)
            {
                if (!reader.Read())
                    break;
                if (reader.Name == "Material" && reader.NodeType == XmlNodeType.Element)
                {
                    // Only attributes named Name and Ro are used; others are ignored. A missing
                    // attribute leaves that field at its current value.
                    for (int j = 0; j < reader.AttributeCount; ++j)
                    {
                        reader.MoveToAttribute(j);

                        switch (reader.Name)
                        {
                            case "Name":
                                _Name = reader.Value;
                                break;
                            case "Ro":
                                _Ro = Double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                        }
                    }
                    done = true;
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Material");
            writer.WriteAttributeString("Name", _Name);
            // Ro is written with the default double.ToString(), and ReadXml passes the text
            // through EC5Utils.FixString before parsing.
            writer.WriteAttributeString("Ro", _Ro.ToString());
            writer.WriteEndElement();
        }

    }
}
