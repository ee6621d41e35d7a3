/*
 * Holds the fastener settings of a wall (connector type, name, diameter, two spacings and three
 * anchor values), starting from built-in defaults. Change looks up a named nail or staple in its
 * database through DBaccess and replaces the name, diameter and type only when a row is found.
 * GetOtherConnectionParams runs the same nail lookup against a file the caller names, but only
 * reports the diameter. WriteXml stores all eight fields as attributes of one Connection element,
 * and ReadXml reads those same attributes back.
 */
namespace REX.AWoodWall
{
    internal class Connection
    {
        public enum ConnType
        {
            Nails = 0,
            Staples = 1
        }
        ConnType _Type;
        string _Name;
        double _Diameter;
        double _AnchorStiffness;
        double _AnchorPerMeter;
        double _AnchorDiameter;
        double _SpacingRegular;
        double _SpacingIntermediate;
        /// <summary>
        /// Lengths are on a metre scale: a 0.002 diameter, spacings of 0.15 and 0.3 and a 0.012
        /// anchor diameter. Change writes nail diameters on this same scale.
        /// </summary>
        public Connection()
        {
            _Type = ConnType.Nails;
            _Name = "RN 2x25";
            _Diameter = 0.002;
            _SpacingRegular = 0.15;
            _SpacingIntermediate = 0.3;
            _AnchorPerMeter = 2;
            _AnchorStiffness = 3000000;
            _AnchorDiameter = 0.012;
        }
        /// <summary>
        /// Name and Diameter have no setter, so they change only through Change or ReadXml. This
        /// keeps them tied to a database row or a saved file.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
        }
        public double Diameter
        {
            get
            {
                return _Diameter;
            }
        }
        /// <summary>
        /// The spacings and anchor values can be set freely, and WriteXml saves them as they are.
        /// </summary>
        public double SpacingRegular
        {
            get { return _SpacingRegular; }
            set { _SpacingRegular = value; }
        }
        public double SpacingIntermediate
        {
            get { return _SpacingIntermediate; }
            set { _SpacingIntermediate = value; }
        }
        public double AnchorStiffness
        {
            get { return _AnchorStiffness; }
            set { _AnchorStiffness = value; }
        }
        public double AnchorPerMeter
        {
            get { return _AnchorPerMeter; }
            set { _AnchorPerMeter = value; }
        }
        /// <summary>
        /// This property reads and writes the field that ReadXml and WriteXml carry as the
        /// AnchorDiameter attribute.
        /// </summary>
        public double AnchorDimeter
        {
            get { return _AnchorDiameter; }
            set { _AnchorDiameter = value; }
        }
        public ConnType ConnectionType
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

        /// <summary>
        /// Searches for newConn in the nails or staples database, chosen by conType, and returns
        /// whether a row matched. Any type other than Nails takes the staples branch, and a null
        /// name is searched as an empty string. On a miss the method returns false and every field
        /// keeps its value.
        /// </summary>
        internal bool Change(string newConn, ConnType conType)
        {
            if (conType == Connection.ConnType.Nails)
            {
                //Trouve le diametre de la vis
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Nails);
                DBaccess db = new DBaccess();
                db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                System.Collections.Generic.Dictionary<string, object> rowValue = db.GetRow("Select * From Nails Where Symbol=?", newConn ?? "");
                // Closing here is harmless because GetRow has already copied the row into the
                // dictionary.
                db.Dispose();

                object value = null;
                if (rowValue != null)
                {
                    _Name = newConn;
                    value = null;
                    rowValue.TryGetValue("a", out value);
                    // The factor 0.001 puts the stored value on the metre scale, so a stored 2.5
                    // becomes 0.0025. A row with no a column sets the diameter to 0.
                    if (value != null) _Diameter = 0.001 * System.Convert.ToDouble(value); else _Diameter = 0;
                    // Name, diameter and type are set together and only on success, so they
                    // describe the same database row.
                    _Type = conType;
                    return true;
                }
                return false;
            }
            else
            {
                string getDatabase = EC5Utils.GetDatabaseName(EC5Utils.DatabaseName.Staples);
                DBaccess db = new DBaccess();
                db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, getDatabase);
                System.Collections.Generic.Dictionary<string, object> rowValue = db.GetRow("Select * From Staples Where Name=?", newConn ?? "");
                db.Dispose();

                object value = null;
                if (rowValue != null)
                {
                    _Name = newConn;
                    value = null;
                    rowValue.TryGetValue("Diameter", out value);
                    // The staples database holds the diameter in metres already, so it is taken as
                    // it is, on the nails' scale.
                    if (value != null) _Diameter = System.Convert.ToDouble(value); else _Diameter = 0;
                    _Type = conType;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the diameter of nail newConn from the database file newDB and changes no field of
        /// this object. It returns true only for Nails with a matching row and a non-null a value.
        /// In every other case, including every staple, Diameter stays 0 and the result is false.
        /// </summary>
        internal bool GetOtherConnectionParams(string newDB ,string newConn, Connection.ConnType conType, out double Diameter)
        {
            Diameter = 0;

            if (conType == Connection.ConnType.Nails)
            {
                DBaccess db = new DBaccess();
                db.GetPath(syspathsLib.SYSNPathTypeDataFiles.FTT_CONNECTION_FILES, syspathsLib.SYSNPaths.FICHIER_DATA, newDB);
                System.Collections.Generic.Dictionary<string, object> rowValue = db.GetRow("Select * From Nails Where Symbol=?", newConn ?? "");
                db.Dispose();

                object value = null;
                if (rowValue != null)
                {
                    value = null;
                    rowValue.TryGetValue("a", out value);
                    if (value != null) { Diameter = 0.001 * System.Convert.ToDouble(value); return true; } 
                }
            }
            
            return false;
        }

        /// <summary>
        /// Advances the reader to the first Connection element and copies its known attributes into
        /// the fields. Unknown attributes are skipped, and any field without an attribute keeps its
        /// current value. When the element has attributes, the reader is left positioned on its
        /// last one.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            bool exit = false;
            while (!exit)
            {
                // If the stream ends before a Connection element appears, this loop stops there.
                if (!reader.Read())
                    break;
                if (reader.Name == "Connection" && reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        reader.MoveToAttribute(i);
                        switch (reader.Name)
                        {
                            case "Type":
                                // Enum.Parse accepts the names WriteXml writes and also numeric
                                // text; any other text throws.
                                _Type = (ConnType)System.Enum.Parse(typeof(Connection.ConnType), reader.Value);
                                break;
                            case "Name":
                                _Name = reader.Value;
                                break;
                            case "Diameter":
                                // FixString changes the separator to the reading machine's before
                                // parsing. For example, a file holding 0.002 still parses under a
                                // culture that uses a comma.
                                _Diameter = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "AnchorStiffness":
                                _AnchorStiffness = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "AnchorPerMeter":
                                _AnchorPerMeter = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "AnchorDiameter":
                                _AnchorDiameter = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "SpacingRegular":
                                _SpacingRegular = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                            case "SpacingIntermediate":
                                _SpacingIntermediate = double.Parse(EC5Utils.FixString(reader.Value));
                                break;
                        }
                    }
                    // This is set only when a Connection element is found; otherwise the loop runs
                    // until Read returns false.
                    exit = true;
                }
            }
        }
        /// <summary>
        /// Numbers are written with the current culture's ToString, so the decimal separator
        /// depends on the machine that writes. ReadXml maps either a dot or a comma back through
        /// FixString.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("Connection");
            writer.WriteAttributeString("Type", _Type.ToString());
            writer.WriteAttributeString("Name", _Name);
            writer.WriteAttributeString("Diameter", _Diameter.ToString());
            writer.WriteAttributeString("AnchorStiffness", _AnchorStiffness.ToString());
            writer.WriteAttributeString("AnchorPerMeter", _AnchorPerMeter.ToString());
            writer.WriteAttributeString("AnchorDiameter", _AnchorDiameter.ToString());
            writer.WriteAttributeString("SpacingRegular", _SpacingRegular.ToString());
            writer.WriteAttributeString("SpacingIntermediate", _SpacingIntermediate.ToString());
            writer.WriteEndElement();
        }
    }
}
