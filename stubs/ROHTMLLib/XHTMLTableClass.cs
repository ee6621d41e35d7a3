// Stand-in for the analysis host's HTML report library (COM library ROHTMLLib): a table of a report, its
// rows and cells (indexed from 1) and its AutoFormat looks, written out as an HTML table with inline styles.
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ROHTMLLib
{
    [Guid("6F0C1A41-5B7E-4C1D-9E8A-3B2C4D5E6F12")]
    [ClassInterface(ClassInterfaceType.None)]
    public class XHTMLTableClass : XHTMLElementClass, XHTMLTable
    {
        // Accent colours of the looks, picked by the look's number.
        private static readonly string[] Accents = { "#1F4E79", "#943634", "#4F6228", "#5F497A", "#31849B", "#E36C09", "#595959", "#17365D", "#7F6000" };

        private readonly List<List<XHTMLElementClass>> cells = new List<List<XHTMLElementClass>>();
        private int columns;
        private ROHTMLTableFormats format;

        public XHTMLTableClass()
            : base("table")
        {
            Cell = new XHTMLTableCells(this);
        }

        public int Columns
        {
            get { return columns; }
            set
            {
                columns = value;
                foreach (List<XHTMLElementClass> row in cells)
                {
                    Resize(row);
                }
            }
        }

        public int Rows
        {
            get { return cells.Count; }
            set
            {
                while (cells.Count < value)
                {
                    AddRow();
                }
                if (cells.Count > value)
                {
                    cells.RemoveRange(value, cells.Count - value);
                }
            }
        }

        public XHTMLTableCells Cell { get; private set; }

        public int HeaderRows { get; set; }

        public int Border { get; set; }

        public IXHTMLTableCell this[int Row, int Column]
        {
            get { return get_Cell(Row, Column); }
        }

        public void AddRow()
        {
            List<XHTMLElementClass> row = new List<XHTMLElementClass>();
            Resize(row);
            cells.Add(row);
        }

        private void Resize(List<XHTMLElementClass> row)
        {
            while (row.Count < columns)
            {
                row.Add(new XHTMLElementClass("td"));
            }
            if (row.Count > columns)
            {
                row.RemoveRange(columns, row.Count - columns);
            }
        }

        public IXHTMLTableCell get_Cell(int Row, int Column)
        {
            return cells[Row - 1][Column - 1];
        }

        public void AutoFormat(ROHTMLTableFormats Format)
        {
            format = Format;
        }

        private bool Has(ROHTMLTableFormats option)
        {
            return (format & option) == option;
        }

        internal override void Write(XHTMLWriter writer)
        {
            int look = (int)format & 0xFF;
            int family = look >> 4;
            string accent = Accents[((look & 0xF) + Accents.Length - 1) % Accents.Length];

            StringBuilder tableStyle = new StringBuilder("border-collapse:collapse;");
            if (Has(ROHTMLTableFormats.BorderBox))
            {
                tableStyle.Append("border:2px solid #000000;");
            }
            if (Has(ROHTMLTableFormats.BorderTop))
            {
                tableStyle.Append("border-top:2px solid #000000;");
            }
            if (Has(ROHTMLTableFormats.BorderBottom))
            {
                tableStyle.Append("border-bottom:2px solid #000000;");
            }
            if (family == 0xC)
            {
                tableStyle.Append("border:3px double ").Append(accent).Append(';');
            }

            writer.Html.Append("<table");
            WriteAttributes(writer, tableStyle.ToString());
            writer.Html.Append(">\r\n");

            for (int r = 0; r < cells.Count; r++)
            {
                // The looks and the heading option treat the first row as the heading.
                bool heading = r == 0 && (family != 0 || Has(ROHTMLTableFormats.HeadingRow)) || r < HeaderRows;
                writer.Html.Append("<tr>");
                for (int c = 0; c < cells[r].Count; c++)
                {
                    XHTMLElementClass cell = cells[r][c];
                    writer.Html.Append("<td");
                    cell.WriteAttributes(writer, CellStyle(family, accent, r, c, heading));
                    writer.Html.Append('>');
                    cell.WriteChildren(writer);
                    writer.Html.Append("</td>");
                }
                writer.Html.Append("</tr>\r\n");
            }
            writer.Html.Append("</table>\r\n");
        }

        /// <summary>The inline style of one cell under the table's format.</summary>
        private string CellStyle(int family, string accent, int row, int column, bool heading)
        {
            StringBuilder style = new StringBuilder("padding:2px 6px;");
            bool striped = row % 2 == 0;

            switch (family)
            {
                case 0x1: // Simple: a rule under the heading.
                    if (heading) style.Append("border-bottom:1px solid ").Append(accent).Append(';');
                    break;
                case 0x2: // Classic: black grid, dark heading.
                    style.Append("border:1px solid #000000;");
                    if (heading) style.Append("background:").Append(accent).Append(";color:#FFFFFF;font-weight:bold;");
                    break;
                case 0x3: // Colorful: coloured heading, banded rows.
                    style.Append("border:1px solid #BFBFBF;");
                    if (heading) style.Append("background:").Append(accent).Append(";color:#FFFFFF;font-weight:bold;");
                    else if (striped) style.Append("background:#F2F2F2;");
                    break;
                case 0x4: // Columns: banded columns, bold first column.
                    if (column % 2 == 0) style.Append("background:#EAEAEA;");
                    if (heading || column == 0) style.Append("font-weight:bold;");
                    break;
                case 0x5: // Grid: full grid, bold heading.
                    style.Append("border:1px solid #000000;");
                    if (heading) style.Append("font-weight:bold;");
                    break;
                case 0x6: // List: rules between rows, banded rows.
                    style.Append("border-bottom:1px solid #D9D9D9;");
                    if (heading) style.Append("font-weight:bold;border-bottom:2px solid ").Append(accent).Append(';');
                    else if (striped) style.Append("background:#F7F7F7;");
                    break;
                case 0x8: // Web: inset cells, coloured heading.
                    style.Append("border:1px inset #A0A0A0;");
                    if (heading) style.Append("background:").Append(accent).Append(";color:#FFFFFF;");
                    break;
                case 0x9: // Table: coloured grid, light heading.
                    style.Append("border:1px solid ").Append(accent).Append(';');
                    if (heading) style.Append("background:#DCE6F1;font-weight:bold;");
                    break;
                case 0xA: // Nice: light blue grid and heading.
                    style.Append("border:1px solid #95B3D7;");
                    if (heading) style.Append("background:#DCE6F1;font-weight:bold;");
                    break;
                case 0xB: // Blue: blue heading, light blue rows.
                    style.Append("border:1px solid #4F81BD;");
                    style.Append(heading ? "background:#4F81BD;color:#FFFFFF;font-weight:bold;" : "background:#EEF3FA;");
                    break;
                case 0xC: // Double: double rule under the heading.
                    if (heading) style.Append("border-bottom:3px double ").Append(accent).Append(";font-weight:bold;");
                    break;
            }

            if (Has(ROHTMLTableFormats.Borders)) style.Append("border:1px solid #000000;");
            if (Border > 0) style.Append("border:").Append(Border).Append("px solid #000000;");
            if (row < HeaderRows) style.Append("font-weight:bold;");
            if (heading && Has(ROHTMLTableFormats.HeadingRow)) style.Append("font-weight:bold;background:#D9D9D9;");
            if (column == 0 && Has(ROHTMLTableFormats.FirstColumn)) style.Append("font-weight:bold;");
            if (column == cells[row].Count - 1 && Has(ROHTMLTableFormats.LastColumn)) style.Append("font-weight:bold;");
            if (Has(ROHTMLTableFormats.FontSmall)) style.Append("font-size:smaller;");
            if (!heading && Has(ROHTMLTableFormats.TextColumns)) style.Append("background:#FAFAFA;");
            if (!heading && Has(ROHTMLTableFormats.DataCentered)) style.Append("text-align:center;");
            if (Has(ROHTMLTableFormats.AutoFitContent)) style.Append("white-space:nowrap;");
            return style.ToString();
        }
    }

    /// <summary>The cells of a table, as table.Cell[row, column] (both from 1).</summary>
    public class XHTMLTableCells
    {
        private readonly XHTMLTableClass table;

        internal XHTMLTableCells(XHTMLTableClass table)
        {
            this.table = table;
        }

        public IXHTMLTableCell this[int Row, int Column]
        {
            get { return table.get_Cell(Row, Column); }
        }
    }
}
