// Stand-in for the spreadsheet program's automation interop (Microsoft.Office.Interop.Excel): an application whose
// workbooks hold worksheets of cells, saved as an XML spreadsheet (the program's "XML Spreadsheet 2003" format:
// Workbook / Worksheet / Table / Row / Cell / Data in the urn:schemas-microsoft-com:office:spreadsheet namespace).
// No window is shown: Visible is only kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlXMLSpreadsheet = 46,
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1,
    }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; }
        public bool Visible { get; set; }
    }

    public class Workbooks
    {
        internal Workbooks()
        {
        }

        /// <summary>A new workbook with one empty worksheet; a template file is not read.</summary>
        public Workbook Add(object Template)
        {
            // The Template argument is ignored here. Excel would base the new workbook on that
            // file or template type.
            return new WorkbookClass();
        }
    }

    public interface _Workbook
    {
        Sheets Worksheets { get; }

        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local);
    }

    public interface Workbook : _Workbook
    {
    }

    public class WorkbookClass : Workbook
    {
        private static readonly XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";

        internal WorkbookClass()
        {
            Worksheets = new Sheets();
            Worksheets.Add(new WorksheetClass("Sheet1"));
        }

        public Sheets Worksheets { get; }

        /// <summary>Writes the worksheets to the file as an XML spreadsheet, the one format this stand-in knows.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            // Only the XML spreadsheet format is accepted, and the password, backup and other
            // arguments are ignored. Excel writes many formats and applies those arguments.
            if (!(FileFormat is XlFileFormat) || (XlFileFormat)FileFormat != XlFileFormat.xlXMLSpreadsheet)
            {
                throw new ArgumentException("Only the XML spreadsheet format can be written.", "FileFormat");
            }

            XElement workbook = new XElement(ss + "Workbook", new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName));
            foreach (WorksheetClass sheet in Worksheets.All)
            {
                XElement table = new XElement(ss + "Table");
                foreach (IGrouping<int, KeyValuePair<Tuple<int, int>, object>> row in sheet.Cells.Values.GroupBy(cell => cell.Key.Item1).OrderBy(row => row.Key))
                {
                    XElement rowElement = new XElement(ss + "Row", new XAttribute(ss + "Index", row.Key));
                    foreach (KeyValuePair<Tuple<int, int>, object> cell in row.OrderBy(cell => cell.Key.Item2))
                    {
                        rowElement.Add(new XElement(ss + "Cell", new XAttribute(ss + "Index", cell.Key.Item2), Data(cell.Value)));
                    }

                    table.Add(rowElement);
                }

                workbook.Add(new XElement(ss + "Worksheet", new XAttribute(ss + "Name", sheet.Name), table));
            }

            new XDocument(new XDeclaration("1.0", "utf-8", null), new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""), workbook)
                .Save(Convert.ToString(Filename, CultureInfo.InvariantCulture));
        }

        private static XElement Data(object value)
        {
            if (value == null)
            {
                return null;
            }

            bool number = value is int || value is long || value is short || value is double || value is float || value is decimal;
            return new XElement(ss + "Data", new XAttribute(ss + "Type", number ? "Number" : "String"), Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>The worksheets of a workbook, numbered from 1.</summary>
    public class Sheets
    {
        private readonly List<Worksheet> m_Sheets = new List<Worksheet>();

        internal Sheets()
        {
        }

        public object this[object Index]
        {
            // Only a number works as an index here. Excel also takes a sheet name, which throws a
            // FormatException in this stub.
            get { return m_Sheets[Convert.ToInt32(Index, CultureInfo.InvariantCulture) - 1]; }
        }

        internal IEnumerable<Worksheet> All
        {
            get { return m_Sheets; }
        }

        internal void Add(Worksheet sheet)
        {
            m_Sheets.Add(sheet);
        }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
    }

    public interface Worksheet : _Worksheet
    {
    }

    public class WorksheetClass : Worksheet
    {
        internal WorksheetClass(string name)
        {
            Name = name;
            Cells = new Range();
        }

        internal string Name { get; }
        public Range Cells { get; }
    }

    /// <summary>The cells of a worksheet, addressed by row and column from 1.</summary>
    public class Range
    {
        internal readonly Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        internal Range()
        {
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                int row = Convert.ToInt32(RowIndex, CultureInfo.InvariantCulture);
                int column = Convert.ToInt32(ColumnIndex, CultureInfo.InvariantCulture);
                if (row < 1 || column < 1)
                {
                    throw new ArgumentOutOfRangeException("RowIndex", "Cells are numbered from 1.");
                }

                Values[Tuple.Create(row, column)] = value;
            }
        }
    }
}
