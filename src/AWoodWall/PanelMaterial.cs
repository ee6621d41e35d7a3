/*
 * Describes a panel material by name, Ro value and thickness, starting from fixed defaults. Change
 * and GetPanelMaterialParams each look up one row by name in the panel-materials database and read
 * its RO and THICK columns; a missing value becomes 0.0. Change stores the results in this
 * instance, while GetPanelMaterialParams returns them through out parameters. ReadXml and WriteXml
 * keep the three fields as attributes of a single PanelMaterial element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace REX.AWoodWall
{
    class PanelMaterial
    {
        // Ogni pannello viene identificato dallo spessore e dal nome del materiale
        public double _Thickness;
        string _Name;
        double _Ro;

        public string Name
        {
            get { return _Name; }
        }

        public double Ro
        {
            get { return _Ro; }
        }

        /// <summary>
        /// Doubles each single quote so the name stays one SQL string literal; for example, a'b
        /// becomes a''b. Null passes through as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        internal bool Change(string newPanelMaterial)
        {
            string filename = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.PanelMaterials);
            DBaccess db = new DBaccess();
            db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_DRESSE, syspathsLib.SYSNPaths.SYSN_PATH_USER, filename);
            Dictionary<string, object> dic;

            string str = "Select * From Panels Where NAME='" + EscapeSql(newPanelMaterial) + "'";
            dic = db.GetRow(str);
            // The db object serves only this one GetRow query and is disposed before the row is
            // examined.
            db.Dispose();
            // A null row means no material has that name. The instance is then left as it was, and
            // false is returned.
            if (dic != null)
            {
                _Name = newPanelMaterial;
                object value = null;
                dic.TryGetValue("RO", out value);
                // A missing or null RO value sets Ro to 0.0; the previous value is not kept.
                if (value != null)
                {
                    _Ro = Convert.ToDouble(value);
                }
                else
                {
                    _Ro = 0.0;
                }
                dic.TryGetValue("THICK", out value);
                if (value != null)
                {
                    _Thickness = Convert.ToDouble(value);
                }
                else
                {
                    _Thickness = 0.0;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Performs the same lookup as Change but touches no instance. When no row is found, both
        /// outputs are set to 0.0, so the out parameters always hold a value.
        /// </summary>
        public static bool GetPanelMaterialParams(string panelMaterial, out double Ro, out double Thick)
        {
            string filename = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.PanelMaterials);
            DBaccess db = new DBaccess();
            db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_DRESSE, syspathsLib.SYSNPaths.SYSN_PATH_USER, filename);
            Dictionary<string, object> dic;

            string str = "Select * From PANELS Where NAME='" + EscapeSql(panelMaterial) + "'";
            dic = db.GetRow(str);
            db.Dispose();
            if (dic != null)
            {
                object value = null;
                dic.TryGetValue("RO", out value);
                if (value != null)
                {
                    Ro = Convert.ToDouble(value);
                }
                else
                {
                    Ro = 0.0;
                }
                dic.TryGetValue("THICK", out value);
                if (value != null)
                {
                    Thick = Convert.ToDouble(value);
                }
                else
                {
                    Thick = 0.0;
                }
                return true;
            }
            else
            {
                Ro = 0.0;
                Thick = 0.0;
                return false;
            }
        }

        /// <summary>
        /// The defaults are a thickness of 0.006, the name "OSB/2_ep6" and Ro 550.0. They stay
        /// until Change or ReadXml overwrite them.
        /// </summary>
        public PanelMaterial()
        {
            _Thickness = 0.006;
            _Name = "OSB/2_ep6";
            _Ro = 550.0;
        }

        #region Read write xml
        public void ReadXml(XmlReader reader)
        {
            // Reads forward to the first PanelMaterial start element, copies its known attributes
            // and then stops. Unknown attributes are ignored. If the input ends first, every field
            // keeps its value.
            Boolean Read = false;
            while (Read == false)
            {
                if (!reader.Read())
                    break;
                if ((reader.Name == "PanelMaterial") && (reader.NodeType == XmlNodeType.Element))
                {
                    for (int b = 0; b < reader.AttributeCount; b++)
                    {
                        reader.MoveToAttribute(b);
                        switch (reader.Name)
                        {
                            case "_Thickness":
                                // double.Parse uses the current culture, as ToString does in
                                // WriteXml. The text is first passed through EC5Utils.FixString.
                                _Thickness = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "_Name":
                                _Name = reader.Value;
                                break;
                            case "_Ro":
                                _Ro = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                        }
                    }
                    Read = true;
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("PanelMaterial");
            writer.WriteAttributeString("_Thickness", _Thickness.ToString());
            writer.WriteAttributeString("_Name", _Name);
            writer.WriteAttributeString("_Ro", _Ro.ToString());
            writer.WriteEndElement();
        }
        #endregion
    }
}
