/*
 * Builds named tables of columns and rows in memory and turns them into one XML string. The
 * manager holds a list of tables; CreateXML makes a single XmlDocument, has each table build its
 * own Table element in that document, and writes the tree out as text. Each table keeps column
 * definitions keyed by name and rows as object lists matched to columns by position. Columns must
 * be added before rows, because any change to the columns clears all rows.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace REX.AWoodWall
{
    /// <summary>
    /// Unit and IsNumeric are only written out as attributes; nothing checks row values against
    /// them.
    /// </summary>
    internal class EsopXmlTableColumn
    {
        public EsopXmlTableColumn(string _Name, string _Unit, bool _IsNumeric)
        {
            Name = _Name;
            Unit = _Unit;
            IsNumeric = _IsNumeric;
        }
        public string Name;
        public string Unit;
        public bool IsNumeric;
    }
    internal class EsopXmlTable
    {
        public EsopXmlTable(string _Name)
        {
            Name = _Name;
        }
        public string Name;
        /// <summary>
        /// Keyed by name, so a second column with the same name is rejected. Columns are written in
        /// the dictionary's enumeration order, while row values are written purely by position.
        /// </summary>
        private Dictionary<string,EsopXmlTableColumn> Columns = new Dictionary<string, EsopXmlTableColumn>();
        /// <summary>
        /// Each inner list holds one value per column; AddRow stores the caller's list itself, so
        /// later changes to it show up in the output.
        /// </summary>
        private List<List<object>> Data = new List<List<object>>();

        /// <summary>
        /// A duplicate name returns false and leaves the rows intact; otherwise rows are cleared
        /// first, since every existing row would be one value short.
        /// </summary>
        public bool AddColumn(EsopXmlTableColumn _Column)
        {
            if (!Columns.ContainsKey(_Column.Name))
            {
                RemoveAllRows();
                Columns.Add(_Column.Name, _Column);
                return true;
            }
            else
                return false;
        }

        public bool RemoveColumn(string _Name)
        {
            if (Columns.ContainsKey(_Name) == true)
            {
                RemoveAllRows();
                Columns.Remove(_Name);
                Columns = new Dictionary<string, EsopXmlTableColumn>(Columns);
                return true;
            }
            return false;
        }
        public void RemoveAllRows()
        {
            Data.Clear();
        }

        public bool AddRow(List<object> _Values)
        {
            // Only the value count is checked, not value types or IsNumeric; with three columns a
            // two-value row is refused and returns false.
            if ( _Values.Count == Columns.Count)
            {
                Data.Add(_Values);
                return true;
            }
            else
                return false;
        }

        public bool RemoveRow(int _RowIndex)
        {
            // An out-of-range index returns false rather than throwing.
            if (Data.Count > 0 && _RowIndex >= 0 && _RowIndex < Data.Count)
            {
                Data.RemoveAt(_RowIndex);
                return true;
            }
            return false;
        }

        public int GetRowCount()
        {
            return Data.Count;
        }

        /// <summary>
        /// The element belongs to _Doc but is not attached; the caller appends it. It holds a Name
        /// attribute, a Columns child with Count and one Column per definition, and a Rows child
        /// with Count and one Row per data row.
        /// </summary>
        public XmlElement CreateTableNode(XmlDocument _Doc)
        {
            XmlElement Node = _Doc.CreateElement("Table");

            XmlAttribute NodeAttribute = _Doc.CreateAttribute("Name");
            NodeAttribute.Value = Name;
            Node.Attributes.Append(NodeAttribute);

            XmlElement ColumnsNode = _Doc.CreateElement("Columns");
            NodeAttribute = _Doc.CreateAttribute("Count");
            NodeAttribute.Value = Columns.Count.ToString();
            ColumnsNode.Attributes.Append(NodeAttribute);

            Dictionary<string, EsopXmlTableColumn>.Enumerator ColumnEnumerator = Columns.GetEnumerator();
            while (ColumnEnumerator.MoveNext())
            {
                EsopXmlTableColumn Value = ColumnEnumerator.Current.Value;
                XmlElement ColumnNode = _Doc.CreateElement("Column");
                
                NodeAttribute = _Doc.CreateAttribute("Name");
                NodeAttribute.Value = Value.Name;
                ColumnNode.Attributes.Append(NodeAttribute);
                
                NodeAttribute = _Doc.CreateAttribute("Unit");
                NodeAttribute.Value = Value.Unit;
                ColumnNode.Attributes.Append(NodeAttribute);
                
                NodeAttribute = _Doc.CreateAttribute("IsNumeric");
                // IsNumeric is written as "1" or "0", not "True" or "False".
                if (Value.IsNumeric == true)
                    NodeAttribute.Value = "1";
                else
                    NodeAttribute.Value = "0";
                ColumnNode.Attributes.Append(NodeAttribute);

                ColumnsNode.AppendChild(ColumnNode);
            }

            Node.AppendChild(ColumnsNode);

            XmlElement RowsNode = _Doc.CreateElement("Rows");
            NodeAttribute = _Doc.CreateAttribute("Count");
            NodeAttribute.Value = Data.Count.ToString();
            RowsNode.Attributes.Append(NodeAttribute);

            foreach (List<object> Row in Data)
            {
                XmlElement RowNode = _Doc.CreateElement("Row");
                // Values become attributes Col1, Col2 and so on by position, so the third value of
                // a row is Col3 whatever that column is named.
                int ColIndex = 1;
                foreach (object Value in Row)
                {
                    string ColName = "Col" + ColIndex.ToString();
                    NodeAttribute = _Doc.CreateAttribute(ColName);
                    // Formattable values use the invariant culture, so a double such as 1.1111111
                    // is always written with a period as the decimal separator; a null value throws
                    // NullReferenceException.
                    NodeAttribute.Value = Value is System.IFormattable ? ((System.IFormattable)Value).ToString(null, CultureInfo.InvariantCulture) : Value.ToString();
                    RowNode.Attributes.Append(NodeAttribute);
                    ColIndex++;
                }
                RowsNode.AppendChild(RowNode);
            }

            Node.AppendChild(RowsNode);

            return Node;
        }
    }


    internal class EsopXmlTableManager
    {
        public string CreateXML()
        {
            string Res = "";
            // With no tables the result is an empty string, not an empty Tables element.
            if (Tables.Count > 0)
            {
                XmlDocument Doc = new XmlDocument();
                XmlElement TablesNode = Doc.CreateElement("Tables");
                XmlAttribute Att = Doc.CreateAttribute("Count");
                Att.Value = Tables.Count.ToString();
                TablesNode.Attributes.Append(Att);
                
                foreach (EsopXmlTable Table in Tables)
                {
                    TablesNode.AppendChild(Table.CreateTableNode(Doc));    
                }

                Doc.AppendChild(TablesNode);

                StringWriter SW = new StringWriter();
                // The document has no declaration node, so the output starts directly with the
                // Tables element.
                XmlTextWriter XTW = new XmlTextWriter(SW);
                Doc.WriteContentTo(XTW);
                Res = SW.ToString();
                SW.Dispose();
            }
            return Res;
        }

        public List<EsopXmlTable> Tables = new List<EsopXmlTable>();
    }

    internal class EsopXmlTableManagerTest
    {
        /// <summary>
        /// Builds one table with three columns and four rows, so the output has Tables Count="1",
        /// Columns Count="3" and Rows Count="4"; the first row becomes Col1="1" Col2="Opis1"
        /// Col3="1.1111111".
        /// </summary>
        public string Test()
        {
            EsopXmlTableManager Manager = new EsopXmlTableManager();

            EsopXmlTable Table = new EsopXmlTable("Tabela1");

            // All columns are added before any row, since each AddColumn call empties the table's
            // rows.
            EsopXmlTableColumn Column = new EsopXmlTableColumn("Index", "", true);
            Table.AddColumn(Column);
            Column = new EsopXmlTableColumn("Desc", "", false);
            Table.AddColumn(Column);
            Column = new EsopXmlTableColumn("DimSect", "DimSect", true);
            Table.AddColumn(Column);

            List<object> Row = new List<object>();
            Row.Add(1);
            Row.Add("Opis1");
            Row.Add(1.1111111);
            Table.AddRow(Row);
            
            Row = new List<object>();
            Row.Add(2);
            Row.Add("Opis2");
            Row.Add(2.22222);
            Table.AddRow(Row);

            Row = new List<object>();
            Row.Add(3);
            Row.Add("Opis3");
            Row.Add(3.3333333);
            Table.AddRow(Row);

            Row = new List<object>();
            Row.Add(4);
            Row.Add("Opis4");
            Row.Add(4.4444);
            Table.AddRow(Row);

            // The table is added after it is filled; CreateXML reads the tables only when it runs,
            // so the order makes no difference to the output.
            Manager.Tables.Add(Table);

            return Manager.CreateXML();
        }
        
    }
}
