/*
 * Shows reinforcement areas at positions along a column's height in a grid, with editable
 * theoretical values beside read-only parametric values, and writes the grid back into the
 * extension's data. SetDialog must run first: it takes m_Data and the column height from the
 * extension, picks a grid factory by section type, builds the columns, the result combo and the
 * edit boxes, then fills the grid. The factory decides the column layout and how each row maps to
 * a ReinfAreaColumn. Parametric areas come back from ReinfFactoryRevit.OnParametricReinfAreas and
 * are matched to theoretical areas by position. Clipboard and CSV text go through CopyPasteMngr,
 * then VerifyAndPasteData, which checks every value before changing any row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

//AutoDesk namespeces
using Autodesk.REX.Framework;
using Autodesk.Revit.DB.ResultsBuilder;
//REX.Common namespeces
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Revit;
using REX.Common.Geometry;
//REX.Controls namespeces
using REX.Controls.Forms;
using REX.Controls.Common;
//REX.Reinforcement.ReinfAreas namespeces
using REX.Reinforcement.ReinfAreas.CalculationPoints;

namespace REX.DReinfColumn.Resources.Dialogs
{
	/// <summary>
    /// REX extension a properties Dialog
    /// </summary>
	public partial class UserControlReinfAreas : REXExtensionControl
	{
        /// <summary>
        /// Colors set by CompareValues: green when the theoretical value is at most the parametric
        /// one, red when it is larger, black when either cell is empty.
        /// </summary>
        private static System.Drawing.Color Black = System.Drawing.Color.Black;
        private static System.Drawing.Color Red = System.Drawing.Color.Red;
        private static System.Drawing.Color Green = System.Drawing.Color.Green;

        /// <summary>
        /// Upper bound for every area column and for ebArea, which validates pasted area values.
        /// </summary>
        private const double MaxEpsilon = 1.0e+7;
        /// <summary>
        /// Default position count, used when a column is loaded for the first time and when the
        /// result set changes.
        /// </summary>
        private const int PositionNumber = 10;
        /// <summary>
        /// Upper limit of the position count that ebPosNum accepts.
        /// </summary>
        private const int MaxPositionNumber = 1000;

        #region INTERNAL CLASSES & INITIALIZATION

        /// <summary>
        /// Splits pasted text into lines and works out the list and decimal separators. When a
        /// constructor returns early, Lines, ListSeparator and DecimalSeparator stay null.
        /// </summary>
        internal class CopyPasteMngr
        {
            private string[] m_Lines = null;
            public string[] Lines
            {
                get { return m_Lines; }
            }
            /// <summary>
            /// Kept as a one-element array so it can go straight to string.Split(string[],
            /// StringSplitOptions).
            /// </summary>
            private string[] m_ListSeparator = null;
            private string m_DecimalSeparator = null;
            public string DecimalSeparator
            {
                get { return m_DecimalSeparator; }
            }
            public string[] ListSeparator
            {
                get { return m_ListSeparator; }
            }
            private string m_DataFormats = null;

            /// <summary>
            /// The format is chosen by priority: CSV, then Unicode text, then plain text. The
            /// formats are checked on the clipboard, but the data is read from the dataObject
            /// argument.
            /// </summary>
            internal CopyPasteMngr(IDataObject dataObject)
            {
                if (CanBePasted() == false)
                    return;                

                if (Clipboard.ContainsData(DataFormats.CommaSeparatedValue))
                    m_DataFormats = DataFormats.CommaSeparatedValue;
                else if (Clipboard.ContainsData(DataFormats.UnicodeText))
                    m_DataFormats = DataFormats.UnicodeText;
                else if (Clipboard.ContainsData(DataFormats.Text))
                    m_DataFormats = DataFormats.Text;

                // The data may arrive as a string or as a MemoryStream. A stream is read to the
                // end as text.
                object dataObj = dataObject.GetData(m_DataFormats);

                string csvData = dataObj as string;
                if (csvData == null)
                {
                    MemoryStream memStrData = dataObj as MemoryStream;
                    if (memStrData != null)
                        csvData = new StreamReader(memStrData).ReadToEnd();
                }
                if (csvData == null)
                    return;

                // Splitting on CR, LF and NUL with RemoveEmptyEntries drops blank lines and a
                // trailing NUL. For example, "1.5,2\r\n3,4\r\n\0" gives two lines.
                char[] charSeparators = new char[]{ '\r', '\n', '\0' };
                m_Lines = csvData.Split(charSeparators, System.StringSplitOptions.RemoveEmptyEntries);

                string[] listSeparator = new string[] { String.Empty };
                string[] decSeparator = new string[] { String.Empty };

                // Separators default to the current UI culture: the list separator from TextInfo,
                // the decimal separator from the currency decimal separator.
                listSeparator[0] = Autodesk.Common.AResourcesControl.CultureManager.UserCurrentUICulture.TextInfo.ListSeparator;
                decSeparator[0] = Autodesk.Common.AResourcesControl.CultureManager.UserCurrentUICulture.NumberFormat.CurrencyDecimalSeparator;

                // CSV data keeps the culture separators. Any other format gets its list separator
                // inferred from the first line.
                if(m_DataFormats.Equals(DataFormats.CommaSeparatedValue) == false)
                    FindSeparators(m_Lines.Length > 0 ? m_Lines[0] : null, ref listSeparator[0], ref decSeparator[0]);

                m_DecimalSeparator = decSeparator[0];
                m_ListSeparator = listSeparator;
            }
            /// <summary>
            /// Builds the manager from file text. Null data leaves Lines null. Here the list
            /// separator is always inferred from the first line.
            /// </summary>
            internal CopyPasteMngr(string data)
            {
                if (data == null)
                    return;

                char[] charSeparators = new char[] { '\r', '\n', '\0' };
                m_Lines = data.Split(charSeparators, System.StringSplitOptions.RemoveEmptyEntries);

                string[] listSeparator = new string[] { String.Empty };
                string[] decSeparator = new string[] { String.Empty };

                listSeparator[0] = Autodesk.Common.AResourcesControl.CultureManager.UserCurrentUICulture.TextInfo.ListSeparator;
                decSeparator[0] = Autodesk.Common.AResourcesControl.CultureManager.UserCurrentUICulture.NumberFormat.CurrencyDecimalSeparator;

                FindSeparators(m_Lines.Length > 0 ? m_Lines[0] : null, ref listSeparator[0], ref decSeparator[0]);

                m_DecimalSeparator = decSeparator[0];
                m_ListSeparator = listSeparator;
            }
            /// <summary>
            /// True when the clipboard holds CSV, Unicode text or plain text.
            /// </summary>
            internal static bool CanBePasted()
            {
                bool canBePasted = false;
                if (Clipboard.ContainsData(DataFormats.CommaSeparatedValue) ||
                    Clipboard.ContainsData(DataFormats.UnicodeText) ||
                    Clipboard.ContainsData(DataFormats.Text))
                {
                    canBePasted = true;
                }
                return canBePasted;
            }
            /// <summary>
            /// Collects every character of the line that is not a letter, a digit or the decimal
            /// separator. It then picks ';' first, then ',', then tab, then space. If none of them
            /// occurs, the caller's list separator stays as it was. With decimal '.', "0.5\t1.25"
            /// leaves only a tab, so the tab is chosen.
            /// </summary>
            private void FindSeparators(string text, ref string listSeparator, ref string decimalSeparator)
            {
                //Based on .csv in US:
                //ListSeparator [,], deciamlSeparator: [.] --> text: 1.1,2.2,3.3,...
                //Based on .csv in CZE:
                //ListSeparator[;], decimalSeparator: [.] --> text: 1.1;2.2;3.3;...
                //Another option is to the clipboard data being Text from Excel.
                //In that case, there is no deteminitant for separators.
                //Non buggy option for this case is the splitter to be space or tabulator ('\t')

                char cDecSeparator;
                // Nothing is inferred for an empty line, or when the decimal separator is not
                // exactly one character.
                if (String.IsNullOrEmpty(text) || char.TryParse(decimalSeparator, out cDecSeparator) == false)
                    return;

                string separators = String.Empty;
                int sepCount = 0;
                foreach (char ch in text)
                {
                    if (char.IsLetterOrDigit(ch))
                        continue;
                    else if (ch.Equals(cDecSeparator))
                        continue;
                    // Inserting at sepCount appends, so separators keeps the order in which the
                    // characters appear.
                    separators = separators.Insert(sepCount++, ch.ToString());
                }

                char defListSep = ',';
                char conListSep = ';';
                char conSep = '\t';
                char conConSep = ' ';

                if (separators.Contains(conListSep.ToString()))
                    listSeparator = conListSep.ToString();
                else if (separators.Contains(defListSep.ToString()))
                    listSeparator = defListSep.ToString();
                else if (separators.Contains(conSep.ToString()))
                    listSeparator = conSep.ToString();
                else if (separators.Contains(conConSep.ToString()))
                    listSeparator = conConSep.ToString();
            }
        }        
        /// <summary>
        /// Describes one grid column: where it goes, its header, its unit and power, and the
        /// minimum and maximum that its edit-box cells accept.
        /// </summary>
        internal class AreaColumn
        {
            internal int Index { get; set; }
            internal string HeaderName { get; set; }
            internal EUnitType Unit { get; set; }
            internal int Power { get; set; }
            internal double MinValue { get; set; }
            internal double MaxValue { get; set; }

            internal AreaColumn()
            {
                Index = 0;
                HeaderName = String.Empty;
                Unit = EUnitType.UT_Section_Dimension;
                Power = 1;
                MinValue = 0.0;
                MaxValue = 0.0;
            }
            internal AreaColumn(int index, string headerName, EUnitType unit, int power, double minVal, double maxVal)
            {
                Index = index;
                HeaderName = headerName;
                Unit = unit;
                Power = power;
                MinValue = minVal;
                MaxValue = maxVal;
            }
        }
        /// <summary>
        /// Lays out the grid for one section type. Column 0 is always the position, followed by the
        /// theoretical columns and then the same number of parametric columns. CompareValues and
        /// the read-only split in InitializeDataGridView rely on this layout.
        /// </summary>
        internal abstract class GridAreaReinfFactory
        {
            internal abstract ReinfArea GetDataFromRow(DataGridViewRow row);
            internal abstract void SetDataIntoRow(ReinfArea theorArea, ReinfArea paramArea, DataGridViewRow row);
            internal abstract void InitializeDataGridView(ref List<AreaColumn> columns, double colHeight);
            internal abstract void UpadateAreasForPosition(ReinfArea paramArea, DataGridViewRow row);
            /// <summary>
            /// Returns 0 when either area is not a ReinfAreaColumn, so the sort treats such entries
            /// as equal.
            /// </summary>
            internal int ComparePositions(ReinfArea ra1, ReinfArea ra2)
            {
                int retVal = 0;
                ReinfAreaColumn ra1Column = ra1 as ReinfAreaColumn;
                ReinfAreaColumn ra2Column = ra2 as ReinfAreaColumn;
                if(ra1Column != null && ra2Column != null)
                    retVal = ra1Column.Position.CompareTo(ra2Column.Position);
                return retVal;
            }
        }
        /// <summary>
        /// Circular section: one total area per position, in three columns: position, theoretical
        /// and parametric.
        /// </summary>
        internal class GridAreaReinfFactoryCircle : GridAreaReinfFactory
        {
            /// <summary>
            /// Returns null for a missing row or a row without a position. Only the position and
            /// the theoretical cell are read, and the parametric column is ignored.
            /// </summary>
            internal override ReinfArea GetDataFromRow(DataGridViewRow row)
            {
                ReinfArea reinfArea = null;

                if ((row != null) && (row.Cells[0].Value != null))
                {
                    // Cell values are unboxed as double. The two remaining constructor arguments
                    // are NaN, and ReinfAlongB is filled only when column 1 has a value.
                    ReinfAreaColumn ra = new ReinfAreaColumn((double)row.Cells[0].Value, Double.NaN, Double.NaN);

                    if (row.Cells[1].Value != null)
                        ra.ReinfAlongB = (double)row.Cells[1].Value;

                    reinfArea = ra;
                }

                return reinfArea;
            }
            /// <summary>
            /// The position always comes from the parametric area. The theoretical cell is written
            /// only when theorArea is a ReinfAreaColumn, and the parametric value goes in the last
            /// column.
            /// </summary>
            internal override void SetDataIntoRow(ReinfArea theorArea, ReinfArea paramArea, DataGridViewRow row)
            {
                ReinfAreaColumn theorValueColumn = theorArea as ReinfAreaColumn;
                ReinfAreaColumn paramValueColumn = paramArea as ReinfAreaColumn;
                if (row != null && paramValueColumn != null)
                {
                    row.Cells[0].Value = paramValueColumn.Position;
                    if (theorValueColumn != null)
                        row.Cells[1].Value = theorValueColumn.ReinfAlongB;
                    row.Cells[2].Value = paramValueColumn.ReinfAlongB;
                }
            }
            /// <summary>
            /// Positions are bounded by the column height. The areas use the total reinforcement
            /// area unit, up to MaxEpsilon.
            /// </summary>
            internal override void InitializeDataGridView(ref List<AreaColumn> columns, double colHeight)
            {
                columns.Add(new AreaColumn(0, Resources.Strings.Texts.Area_Position, EUnitType.UT_Length, 1, 0.0, colHeight));
                columns.Add(new AreaColumn(1, Resources.Strings.Texts.Area_Theor_Global, EUnitType.UT_Reinforcement_Area, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(2, Resources.Strings.Texts.Area_Param_Global, EUnitType.UT_Reinforcement_Area, 1, 0.0, MaxEpsilon));
            }
            /// <summary>
            /// Overwrites only the parametric cell, so the position and the theoretical input the
            /// user edited stay as they are.
            /// </summary>
            internal override void UpadateAreasForPosition(ReinfArea paramArea, DataGridViewRow row)
            {
                ReinfAreaColumn paramValueColumn = paramArea as ReinfAreaColumn;
                if (row != null && paramValueColumn != null)
                {
                    row.Cells[2].Value = paramValueColumn.ReinfAlongB;
                }
            }
        }
        /// <summary>
        /// Rectangular section: areas along B and along H, per unit length.
        /// </summary>
        internal class GridAreaReinfFactoryRectangle : GridAreaReinfFactory
        {
            /// <summary>
            /// Columns 1 and 2 fill ReinfAlongB and ReinfAlongH. Each stays NaN when its cell is
            /// empty.
            /// </summary>
            internal override ReinfArea GetDataFromRow(DataGridViewRow row)
            {
                ReinfArea reinfArea = null;

                if ((row != null) && (row.Cells[0].Value != null))
                {
                    ReinfAreaColumn ra = new ReinfAreaColumn((double)row.Cells[0].Value, Double.NaN, Double.NaN);

                    if (row.Cells[1].Value != null)
                        ra.ReinfAlongB = (double)row.Cells[1].Value;

                    if (row.Cells[2].Value != null)
                        ra.ReinfAlongH = (double)row.Cells[2].Value;
                    
                    reinfArea = ra;
                }

                return reinfArea;
            }
            internal override void SetDataIntoRow(ReinfArea theorArea, ReinfArea paramArea, DataGridViewRow row)
            {
                ReinfAreaColumn theorValueColumn = theorArea as ReinfAreaColumn;
                ReinfAreaColumn paramValueColumn = paramArea as ReinfAreaColumn;
                if (row != null && paramValueColumn != null)
                {
                    row.Cells[0].Value = paramValueColumn.Position;
                    if (theorValueColumn != null)
                        row.Cells[1].Value = theorValueColumn.ReinfAlongB;
                    if (theorValueColumn != null)
                        row.Cells[2].Value = theorValueColumn.ReinfAlongH;                    
                    row.Cells[3].Value = paramValueColumn.ReinfAlongB;
                    row.Cells[4].Value = paramValueColumn.ReinfAlongH;
                }
            }
            /// <summary>
            /// Layout: 0 position, 1–2 theoretical B/H, 3–4 parametric B/H.
            /// </summary>
            internal override void InitializeDataGridView(ref List<AreaColumn> columns, double colHeight)
            {
                columns.Add(new AreaColumn(0, Resources.Strings.Texts.Area_Position, EUnitType.UT_Length, 1, 0.0, colHeight));
                columns.Add(new AreaColumn(1, Resources.Strings.Texts.Area_Theor_AlongB, EUnitType.UT_Reinforcement_Area_Along_Unit_Length, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(2, Resources.Strings.Texts.Area_Theor_AlongH, EUnitType.UT_Reinforcement_Area_Along_Unit_Length, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(3, Resources.Strings.Texts.Area_Param_AlongB, EUnitType.UT_Reinforcement_Area_Along_Unit_Length, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(4, Resources.Strings.Texts.Area_Param_AlongH, EUnitType.UT_Reinforcement_Area_Along_Unit_Length, 1, 0.0, MaxEpsilon));
            }
            internal override void UpadateAreasForPosition(ReinfArea paramArea, DataGridViewRow row)
            {
                ReinfAreaColumn paramValueColumn = paramArea as ReinfAreaColumn;
                if(row != null && paramValueColumn != null)
                {
                    row.Cells[3].Value = paramValueColumn.ReinfAlongB;
                    row.Cells[4].Value = paramValueColumn.ReinfAlongH;
                }
            }
        }

        #endregion

        #region MEMBERS & CONSTRUCTOR

        /// <summary>
        /// Rebuilt by InitializeDataGridView from the current factory.
        /// </summary>
        private List<AreaColumn> m_columns = new List<AreaColumn>();

        private Data m_Data;
        /// <summary>
        /// Upper bound for positions, and the length that GeneratePositions divides into equal
        /// steps.
        /// </summary>
        private double m_columnHeight;      //Column height
 
        /// <summary>
        /// Set by SetFactory. It stays unchanged when the section type is neither rectangular nor
        /// circular.
        /// </summary>
        private GridAreaReinfFactory m_currentFactory;

        /// <summary>
        /// Filled through the out parameter of OnParametricReinfAreas. It stays null until that is
        /// first called, and FillParametricReinf does nothing while it is null.
        /// </summary>
        private List<ReinfArea> m_ParamAreas;
        /// <summary>
        /// First stored theoretical area. When IsAreaFromRobot is set, GeneratePositions clones it
        /// to every generated position.
        /// </summary>
        private ReinfArea m_AreaToClone;

        //ResultsBuilder specific
        private List<object> m_ResultsPackages = new List<object>();
        /// <summary>
        /// Display names of m_ResultsPackages, filled in the same pass as the combo items.
        /// </summary>
        private List<string> m_ResultsPackageNames = new List<string>();
        /// <summary>
        /// Combo index of the active results package. It is -1 until a package matching the stored
        /// GUID is found.
        /// </summary>
        private int m_ResultsPackageIndex = -1;
        /// <summary>
        /// Stays false during the first SetDialog, so the SelectedIndex set while the combo is
        /// filled does not reload results.
        /// </summary>
        private bool m_Initialized = false;

        /// <summary>
        /// Data is not loaded here. SetDialog must be called before the grid is used.
        /// </summary>
        public UserControlReinfAreas(REXExtension Ext)
            : base(Ext)
		{
			InitializeComponent();

            m_columnHeight = 0.0;
            m_ParamAreas = null;
        }

        private Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Method initializes Dialog to current new input values
        /// </summary>
        public void SetDialog()
        {
            m_Data = ThisMainExtension.Data;
            m_columnHeight = ThisMainExtension.Data.GeomData.Height;

            //Due to incorrect functionality of Robot, area for cloning cannot be copied when Area table has from'robot' data
            m_AreaToClone = m_Data.FormsAreas.StepNumber > 0 ? m_Data.FormsAreas.TheoreticalReinf[0] : null;

            //When loaded 1st time --> store areas for curr. column, else keep store before Dialog's "prev -> next" change
            bool loadNewColumn = ((m_Data.FormsAreas.StepNumber == 0 && ThisMainExtension.IsAreaFromRobot == false) ||
                                 (m_Data.FormsAreas.StepNumber == 1 && ThisMainExtension.IsAreaFromRobot));

            // Order matters: the factory has to exist before the columns are built, and the
            // columns before the grid is filled. loadNewColumn makes GeneratePositions replace the
            // stored areas with PositionNumber evenly spaced positions. Otherwise the stored areas
            // are shown again.
            SetFactory();
            InitializeDataGridView();
            InitializeResultCombo();
            InitializeControlEdit(loadNewColumn);

            //Generate REXDataGridView contents in accordance with preferred distance
            GeneratePositions(PositionNumber, loadNewColumn);
            
            // From here on, a change in the result combo reloads the theoretical results.
            m_Initialized = true;
        }

        /// <summary>
        /// Method transfers common data from current REXDataGridView to output structure
        /// </summary>
        public void SetData()
        {
            // Does nothing until SetDialog has set m_Data.
            if (null != m_Data)
            {
                Data.UserCntrlReinfAreas formsAreas = m_Data.FormsAreas;

                // The list is replaced on each call. The last grid row is skipped because it is
                // the grid's new-row placeholder.
                formsAreas.TheoreticalReinf = new List<ReinfArea>();
                
                for(int i = 0; i < dgvAreaReinf.Rows.Count-1; i++)
                {
                    DataGridViewRow row = dgvAreaReinf.Rows[i];
                    ReinfArea reinfArea = m_currentFactory.GetDataFromRow(row);

                    if (reinfArea != null)
                        formsAreas.TheoreticalReinf.Add(reinfArea);
                }
                
                // Sorted by position. Rows entered at 2.0 and then 0.5 are stored as 0.5, 2.0.
                formsAreas.TheoreticalReinf.Sort(delegate(ReinfArea area1, ReinfArea area2)
                { return m_currentFactory.ComparePositions(area1, area2); });
            }
        }

        /// <summary>
        /// Method enables input for dialog combo, manipulation buttons etc.
        /// </summary>
        /// <param name="enable">Opens/Closes calculated structure to user access</param>
        public void EnableControls(bool enable)
        {
            // Enabling turns every control back on and rebuilds the dialog through SetDialog.
            // Disabling saves the grid first, then makes the grid read-only, grays its columns and
            // disables every other control. The grid itself stays enabled, so it can still be
            // scrolled.
            if (enable)
            {
                foreach (Control ctrl in Controls)
                {
                    ctrl.Enabled = true;
                    if (ctrl is DataGridView)
                        ((DataGridView)ctrl).ReadOnly = false;
                }
                SetDialog();
            }
            else
            {
                //When diabling controls, stored unchanged structure before dialog o.close, calculate and store changed --> Dialog.OpenClose-Calculate-Revit.Replace
                SetData();

                foreach (Control ctrl in Controls)
                {
                    if (ctrl is DataGridView)
                    {
                        ((DataGridView)ctrl).ReadOnly = true;
                        foreach (DataGridViewColumn col in ((DataGridView)ctrl).Columns)
                            col.DefaultCellStyle.BackColor = Control.DefaultBackColor;
                    }
                    else
                        ctrl.Enabled = false;
                } 
            }
        }

        /// <summary>
        /// Method compiles Text data in accordance with current system settings
        /// </summary>
        public void SetLayout()
        {
            // Refreshes the unit names, then refills the grid for the count in ebPosNum without
            // replacing the stored areas.
            REXTools.UpdateUnitName(ThisMainExtension, this);
            GeneratePositions(GetPositionCount, false);
        }

        /// <summary>
        /// Method selects grid factory in accordance with section type
        /// </summary>
        public void SetFactory()
        {
            // The factory is replaced on each call, so the grid layout follows the current section
            // type.
            if (m_Data.GeomData.SectType == (int)SectionType.RECTANGULAR)
                m_currentFactory = new GridAreaReinfFactoryRectangle();
            else if (m_Data.GeomData.SectType == (int)SectionType.CIRCULAR)
                m_currentFactory = new GridAreaReinfFactoryCircle();
        }

        #endregion

        #region PRIVATE METHODS

        //Initializing DataGridView
        private void InitializeDataGridView()
        {
            //Clear columns every recalculation
            m_columns.Clear();

            // The factory appends its columns in index order, and Columns.Insert below relies on
            // that order.
            m_currentFactory.InitializeDataGridView(ref m_columns, m_columnHeight);
            dgvAreaReinf.Columns.Clear();

            // Columns with an index above maxColindex become read-only. With 5 columns, ceil(4 ×
            // 0.5) = 2, so columns 0–2 can be edited and 3–4 cannot. With 3 columns, columns 0–1
            // can be edited. When IsAreaFromRobot is set, -1 locks every column and both input
            // groups; bClear_Click undoes this.
            int maxColindex = (int)Math.Ceiling((m_columns.Count - 1) * 0.5);
            //When Area Reinforcement from Robot --> input disable
            if (ThisMainExtension.IsAreaFromRobot)
            {
                maxColindex = -1;
                foreach (Control ctrl in this.groupBox1.Controls)
                {
                    ctrl.Enabled = false;
                }
                foreach (Control ctrl in this.groupBox2.Controls)
                {
                    ctrl.Enabled = false;
                }
            }

            for (int i = 0; i < m_columns.Count; i++)
            {
                AreaColumn col = m_columns[i];
                // Each column's cells are edit boxes that carry the column's unit, power and
                // min/max limits.
                dgvAreaReinf.Columns.Insert(col.Index, new DataGridViewREXEditBoxColumn(col.HeaderName, ThisMainExtension, col.Unit, true, col.MaxValue, true, col.MinValue, null, col.Power));
                if (maxColindex < i)
                {
                    dgvAreaReinf.Columns[i].ReadOnly = true;
                    dgvAreaReinf.Columns[i].DefaultCellStyle.BackColor = Control.DefaultBackColor;
                }
            }
        }

        //Initialize result combo
        private void InitializeResultCombo()
        {
            // Both branches enable and clear the combo. Only the ResultsBuilder case fills it.
            Data.UserCntrlReinfAreas reinfAreaData = m_Data.FormsAreas;

            if (ThisMainExtension.IsAreaFromRobot && ThisMainExtension.IsResultsBuilderArea)
            {
                lResultSet.Enabled = true;
                cboResultSet.Enabled = true;
                cboResultSet.Items.Clear();
                InitializeResultComboRB();
            }
            else
            {
                lResultSet.Enabled = true;
                cboResultSet.Enabled = true;
                cboResultSet.Items.Clear();
            }
        }
        private void InitializeResultComboRB()
        {
            Data.UserCntrlReinfAreas reinfAreaData = m_Data.FormsAreas;

            // Scans the packages for the one whose GUID matches the stored PackageGuid. If none
            // matches, m_ResultsPackageIndex keeps its earlier value.
            m_ResultsPackages.Clear();
            int packageIndex = 0;
            foreach (Object res in ThisMainExtension.GetTheoreticalResultPackages())
            {
                ResultsPackage results = res as ResultsPackage;
                m_ResultsPackages.Add(results);
                if (results.GUID == reinfAreaData.PackageGuid)
                    m_ResultsPackageIndex = packageIndex;
                packageIndex++;
            }

            //fill combo with names
            m_ResultsPackageNames = REXResultsBuilder.GetPackageNames(m_ResultsPackages);
            packageIndex = 0;
            foreach (string name in m_ResultsPackageNames)
            {
                cboResultSet.Items.Add(name);
                // Setting SelectedIndex raises SelectedIndexChanged. The handler ignores it,
                // because m_Initialized is false on the first call and the index already equals
                // m_ResultsPackageIndex on later calls.
                if (packageIndex == m_ResultsPackageIndex)
                    cboResultSet.SelectedIndex = packageIndex;
                packageIndex++;
            }
        }

        //Initialize control edit
        private void InitializeControlEdit(bool defaultPositionCount)
        {
            // A new column starts with PositionNumber positions; otherwise the stored step count
            // is shown. ebPosition and ebArea are registered here with their units and limits, and
            // CanInsertValue uses them to parse pasted text. Their limits therefore also bound
            // pasted values: position 0 to column height, area 0 to MaxEpsilon.
            int posNumber = defaultPositionCount ? PositionNumber : m_Data.FormsAreas.StepNumber;
            
            ThisMainExtension.DFM.AddUnitObject(ebPosNum, EUnitType.UT_Unitless, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebPosNum, true, 0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebPosNum, true, MaxPositionNumber);
            ThisMainExtension.DFM.SetDataBase(ebPosNum, posNumber);

            ThisMainExtension.DFM.AddUnitObject(ebPosition, EUnitType.UT_Length, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebPosition, true, 0.0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebPosition, true, m_columnHeight);

            ThisMainExtension.DFM.AddUnitObject(ebArea, EUnitType.UT_Reinforcement_Area_Along_Unit_Length, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebArea, true, 0.0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebArea, true, MaxEpsilon);

            ebArea.SetValue(0.0);
            ebPosition.SetValue(0.0);
        }

        //Fill area DataGridView
		private void FillParametricReinf()
		{
            // Builds one row per parametric area and looks up the theoretical area at the same
            // position. A row whose lookup fails is added but left empty.
            Data.UserCntrlReinfAreas reinfAreaData = m_Data.FormsAreas;

            if (m_ParamAreas != null)
            {
                dgvAreaReinf.Rows.Clear();

                for (int i = 0; i < m_ParamAreas.Count; i++)
                {
                    int rowIndex = dgvAreaReinf.Rows.Add();
                    ReinfArea theorArea = reinfAreaData.GetReinfByPosition(m_ParamAreas[i]);
                    if(theorArea != null)
                        m_currentFactory.SetDataIntoRow(theorArea, m_ParamAreas[i], dgvAreaReinf.Rows[rowIndex]);
                }

                NumerateRows();
                CompareValues();
            }
		}

        //Generate Areas positions
        private void GeneratePositions(int posNumber, bool clearStruct)
        {
            // With clearStruct, the step is height divided by count. For example, height 3.0 and
            // 10 positions give 0.3. A count of 0 gives a step of 0, which avoids dividing by
            // zero. The stored areas are then cloned from m_AreaToClone when IsAreaFromRobot is
            // set, and reset through SetValues otherwise.
            if (clearStruct)
            {
                double deltaPosition = (posNumber == 0) ? 0.0 : (m_columnHeight / posNumber);
                if (ThisMainExtension.IsAreaFromRobot)
                {
                    ThisMainExtension.Data.FormsAreas.CloneValues(m_AreaToClone, posNumber, deltaPosition);
                }
                else
                {
                    ThisMainExtension.Data.FormsAreas.SetValues(posNumber, deltaPosition);
                }
            }

            (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).OnParametricReinfAreas(out m_ParamAreas);
            
            // Refills the grid from the parametric areas just recomputed, and clears the shown CSV
            // path because the grid no longer comes from a file.
            FillParametricReinf();
            ebOpenCsv.Text = String.Empty;
        }

        //Copy to clipboard
        private void CopyToClipboard()
        {
            Clipboard.SetDataObject(dgvAreaReinf.GetClipboardContent());
        }

        //Paste data from csv file
        public void PasteFromCsv(string data, string filePath)
        {
            // CSV data always goes to row 0, column 0. The error is shown only when validation or
            // cell assignment fails; cancelling the confirmation returns true.
            CopyPasteMngr pasteMngr = new CopyPasteMngr(data);
           
            if (VerifyAndPasteData(pasteMngr, 0, 0, filePath) == false)
                MessageBox.Show(ThisExtension.GetForm(), Resources.Strings.Texts.Error_CsvPaste, Resources.Strings.Texts.REX_ModuleDescription);
        }

        //Paste data from clipboard
        private void PasteFromClipboard()
        {
            // Takes the placeholder new row out of the selection, so it does not count when the
            // paste origin is taken from the selected cells.
            if(dgvAreaReinf.NewRowIndex >= 0 && dgvAreaReinf.SelectedRows.Contains(dgvAreaReinf.Rows[dgvAreaReinf.NewRowIndex]))
            {   //Deselect new row
                dgvAreaReinf.Rows[dgvAreaReinf.NewRowIndex].Selected = false;
                dgvAreaReinf.CancelEdit();
            }

            IDataObject dataObject = Clipboard.GetDataObject();
            // Pastes only when the clipboard holds one of the supported text formats.
            if (CopyPasteMngr.CanBePasted())
                PasteFromClipboard(dataObject);
        }
        private void PasteFromClipboard(IDataObject dataObject)
        {
            //Get indexes of first (top & left) cells selected
            int startRIdx = dgvAreaReinf.CurrentCell.RowIndex;
            int startCIdx = dgvAreaReinf.CurrentCell.ColumnIndex;

            // The paste origin is the smallest row and column among the selected cells, starting
            // from the current cell. A selection over rows 2–4 and columns 1–2 starts at (2, 1).
            foreach (DataGridViewCell cel in dgvAreaReinf.SelectedCells)
            {
                startCIdx = (cel.ColumnIndex < startCIdx) ? cel.ColumnIndex : startCIdx;
                startRIdx = (cel.RowIndex < startRIdx) ? cel.RowIndex : startRIdx;
            }

            CopyPasteMngr pasteMngr = new CopyPasteMngr(dataObject);

            if (VerifyAndPasteData(pasteMngr, startRIdx, startCIdx, String.Empty) == false)
                MessageBox.Show(ThisExtension.GetForm(), Resources.Strings.Texts.ErrorCopyPaste, Resources.Strings.Texts.REX_ModuleDescription);
        }

        //Check data to be pasted and paste if no error occurs
        private bool VerifyAndPasteData(CopyPasteMngr pasteMngr, int row, int column, string filePath)
        {
            // Works in two phases. Every value is parsed into data first, and rows are replaced
            // only if all of them are valid and the user confirms.
            bool canBePasted = true;

            // Each line gets three slots preset to NaN. A slot stays NaN when its text is empty or
            // its column is skipped.
            double[][] data = new double[pasteMngr.Lines.Length][];
            for(int i = 0; i < data.Length; i++)
            {
                data[i] = new double[3];
                for(int j = 0; j < data[i].Length; j++)
                    data[i][j] = Double.NaN;
            }

            bool canInsert = true;
            // Parsing stops at the first invalid value.
            for (int i = 0; i < pasteMngr.Lines.Length && canInsert; i++)
            {
                   if(pasteMngr.Lines[i].Length <= 0)
                       break;            

                string[] lineCells = pasteMngr.Lines[i].Split(pasteMngr.ListSeparator, StringSplitOptions.None);

                for (int j = 0; j < lineCells.Length && canInsert; j++)
                {
                    // A line's remaining cells are skipped once they pass the last grid column, or
                    // reach a read-only cell in the start row.
                    if (column + j >= dgvAreaReinf.ColumnCount || dgvAreaReinf.Rows[row].Cells[column + j].ReadOnly)
                        break;

                    // A valid value is written into the slot through the ref argument.
                    canInsert = CanInsertValue(column + j, lineCells[j], pasteMngr.DecimalSeparator, ref data[i][j]);
                }
            }
            //Confirm paste to rows which are not empty
            canBePasted = canInsert;
            
            // Cancel leaves the grid untouched and still returns true.
            if (canBePasted && DialogResult.OK == MessageBox.Show(ThisExtension.GetForm(), Resources.Strings.Texts.MSG_GridData_Remove, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OKCancel))
            {
                //Remove data in grid after pasting starting position
                for (int i = dgvAreaReinf.Rows.Count - 1, j = row; j < i; j++)
                {
                    // Removes every row from the start row up to the placeholder. With 5 data rows
                    // plus the placeholder and a start row of 2, rows 2–4 are removed and rows 0–1
                    // stay.
                    dgvAreaReinf.Rows.RemoveAt(row);
                }

                for (int i = 0; i < data.Length; i++)
                {
                    // Rows.Add inserts before the placeholder, so after the removal each new row
                    // lands at row + i.
                    dgvAreaReinf.Rows.Add();
                    for (int j = 0; j < data[i].Length; j++)
                    {
                        if (column + j >= dgvAreaReinf.ColumnCount)
                            break;

                        try
                        {
                            // NaN slots are written too. A FormatException cancels the edit and
                            // marks the paste as failed, but the remaining cells are still
                            // assigned.
                            dgvAreaReinf.Rows[row + i].Cells[column + j].Value = data[i][j];
                        }
                        catch (FormatException)
                        {
                            dgvAreaReinf.CancelEdit();
                            canBePasted = false;
                        }
                    }
                }
            
                if (canBePasted)
                {
                    SetData();                                          //Needed data for analytical functions are calculated in SetData function
                    (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).OnParametricReinfAreas(out m_ParamAreas);
                    // The grid is rebuilt from the recomputed parametric areas, so the pasted rows
                    // end up in FillParametricReinf's order and layout.
                    FillParametricReinf();
                    ebOpenCsv.Text = filePath;
                }
            }

            return canBePasted;
        }

        //Check pasted value values format
        private bool CanInsertValue(int columnIdx, string text, string decSeparator, ref double value)
        {
            // Empty text counts as valid and leaves value unchanged, so it stays NaN. Other text
            // must match either a plain unsigned number that uses the detected decimal separator,
            // such as "12.5", or a feet-inch form such as 5' 6 1/2". It is then parsed by the
            // matching edit box: ebPosition for column 0, ebArea otherwise. The base value is
            // taken only when that box reports a valid state, so its range limits also apply.
            bool typeCorrect = true;
            
            if (String.IsNullOrEmpty(text))
                return typeCorrect;
            //Regular expresion for Double value ("1", "0.123456789" , "10" ,"15.321654")
            Regex doubleReg = new Regex("^\\d+(" + decSeparator + "\\d+)?$");         //e.g. "^\d+(,\d+)?$"
            //? at the end of "^(foot+\\\'?)?" means optional write foot
            Regex footInchVariantReg = new Regex("^(\\d+'?)? *-? *(\\d+\"?)? *((\\d+) */ *(\\d+)\"?)?$");         //e.g. "^(\d+'?)? *-? *(\d+\"?)? *((\d+) */ *(\d+)\"?)?$"
            //EditBox for validation
            REXEditBox eb = (columnIdx == 0) ? ebPosition : ebArea;
            //Examining given value
            if (doubleReg.IsMatch(text) || footInchVariantReg.IsMatch(text))
            {
                ThisMainExtension.DFM.SetDataText(eb, text);
                if (eb.ControlState == EControlState.REX_CONTROL_VALID)
                    value = ThisMainExtension.DFM.GetDataBase(eb);
                else
                    typeCorrect = false;
            }
            else
                typeCorrect = false;
            
            return typeCorrect;
        }

        //Getter of position number from edit box
        private int GetPositionCount
        {
            // Reads the count's base value and truncates it to int.
            get { return (int)ThisMainExtension.DFM.GetDataBase(ebPosNum); }
        }

        #endregion

        #region DATAGRID-VIEW EVENTS

        //Numerate rows (every row gets a number in the row header cell)
        private void NumerateRows()
        {
            // Headers are numbered from 1 on every row except the last, which is left for the
            // placeholder row.
            for(int i = 1; i < dgvAreaReinf.Rows.Count; i++)
            {
                dgvAreaReinf.Rows[i - 1].HeaderCell.Value = i.ToString();
            }
        }

        //Compare Values (insufficient cells are colored into red / sufficient cells are colored into green)
        private void CompareValues()
        {
			// colMax pairs each theoretical column i with the parametric column i + colMax. With 5
			// columns, colMax is 2, giving the pairs (1,3) and (2,4); with 3 columns the pair is
			// (1,2). A theoretical 4.0 against a parametric 5.0 turns green, and 6.0 against 5.0
			// turns red. A NaN value is not null and fails the <= test, so it shows red.
			int colMax = (dgvAreaReinf.ColumnCount - 1) / 2;
			foreach (DataGridViewRow row in dgvAreaReinf.Rows)
			{
				for (int i = 1; i <= colMax; i++)
				{
					if (row.Cells[i].Value != null && row.Cells[i + colMax].Value != null)
					{
                        double columnA = (double)row.Cells[i].Value;
                        double columnB = (double)row.Cells[i + colMax].Value;
                        if (columnA <= columnB)
							row.Cells[i + colMax].Style.ForeColor = Green;										
                        else                      
							row.Cells[i + colMax].Style.ForeColor = Red;
                    }
					else
						row.Cells[i + colMax].Style.ForeColor = Black;
				}
			}
        }

        //Update parametric areas for row position
        private void UpadateAreasForPosition(int rowIndex)
        {
            // Finds every parametric area whose position equals the edited row's position, as
            // judged by REXGeometry.IsEqual, and copies its values into that row's parametric
            // cells.
            Data.UserCntrlReinfAreas areaData = this.m_Data.FormsAreas;

            if (m_ParamAreas != null)
            {
                for (var i = 0; i < m_ParamAreas.Count; i++)
                {
                    ReinfAreaColumn reinfCol = m_ParamAreas[i] as ReinfAreaColumn;
                    if (reinfCol != null)
                    {
                        // The caller only gets here after checking that the position cell is not
                        // null.
                        double rowPos = (double)dgvAreaReinf.Rows[rowIndex].Cells[0].Value;
                        if(REXGeometry.IsEqual(reinfCol.Position, rowPos))
                            m_currentFactory.UpadateAreasForPosition(m_ParamAreas[i], dgvAreaReinf.Rows[rowIndex]);
                    }
                }
            }
        }

        #endregion

        #region BUTTONS

        //Generate Data
        private void bGenerate_Click(object sender, EventArgs e)
        {
            // Replaces the stored areas with evenly spaced positions, using the count in ebPosNum.
            GeneratePositions(GetPositionCount, true);
        }

        //Read CSV file
        private void bReadCsv_Click(object sender, EventArgs e)
        {
            ThisMainExtension.ReadCsvFile();
        }

        //Clear button
        private void bClear_Click(object sender, EventArgs e)
        {
            // Unlocks the same position and theoretical columns that InitializeDataGridView made
            // editable, and re-enables both input groups, except the CSV path box, which stays
            // display-only. bClear is then disabled and the extension's imported data is cleared.
            int maxColIndex = (int)Math.Ceiling((m_columns.Count - 1) * 0.5);
			for (int i = 0; i < m_columns.Count && maxColIndex >= i; i++)
			{
				dgvAreaReinf.Columns[i].ReadOnly = false;
				dgvAreaReinf.Columns[i].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
			}
			foreach (Control ctrl in this.groupBox1.Controls)
			{
				ctrl.Enabled = true;
			}
            foreach (Control ctrl in this.groupBox2.Controls)
            {
                if (ctrl is REXEditBox)
                    continue;

                ctrl.Enabled = true;
            }

            bClear.Enabled = false;
            ThisMainExtension.ClearRobotData();
        }

        #endregion

        #region CELL EVENTS

        private void dgvAreaReinf_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            NumerateRows();
        }

        private void dgvAreaReinf_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            NumerateRows();            
        }

        /// <summary>
        /// A finished edit of the position saves the grid, recomputes the parametric areas and
        /// refreshes that row's parametric cells. Any edit recolors the grid.
        /// </summary>
        private void dgvAreaReinf_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if(e.ColumnIndex == 0 && dgvAreaReinf.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                SetData();
                (ThisMainExtension.ReinfFactory as ReinfFactoryRevit).OnParametricReinfAreas(out m_ParamAreas);
                UpadateAreasForPosition(e.RowIndex);
            }
            CompareValues();
        }

        private void dgvAreaReinf_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C is marked handled, so the grid's own copy does not run as well. Ctrl+V is
            // pasted and recolored without being marked handled.
            if (e.KeyCode == Keys.C && e.Control)
            {
                CopyToClipboard();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.V && e.Control)
            {
                PasteFromClipboard();
                CompareValues();
            }
        }

        #endregion

        #region COMBO EVENTS

        /// <summary>
        /// Ignored during initialization and when the same package is chosen again. Otherwise the
        /// chosen package's GUID is stored. When UpdateTheoreticalResults succeeds, the columns are
        /// rebuilt and the grid is regenerated with PositionNumber positions; the stored areas are
        /// replaced only when StepNumber is 0 and IsAreaFromRobot is false.
        /// </summary>
        private void cboResultSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Initialized && cboResultSet.SelectedIndex != m_ResultsPackageIndex)
            {
                Data.UserCntrlReinfAreas reinfAreaData = m_Data.FormsAreas;

                m_ResultsPackageIndex = cboResultSet.SelectedIndex;
                ResultsPackage results = m_ResultsPackages[m_ResultsPackageIndex] as ResultsPackage;
                reinfAreaData.PackageGuid = results.GUID;

                if (ThisMainExtension.UpdateTheoreticalResults())
                {
                    InitializeDataGridView();
                    GeneratePositions(PositionNumber, m_Data.FormsAreas.StepNumber == 0 && ThisMainExtension.IsAreaFromRobot == false);
                }
            }
        }

        #endregion
	}
}
