/*
 * Shows a beam's reinforcement areas in a grid and lets the user edit or paste them. Each row
 * holds a position along the beam, the theoretical bottom and top areas, and the parametric bottom
 * and top areas computed from them. SetDialog loads the extension's data, picks a row factory,
 * builds the columns, the results combo and the edit boxes, then fills the rows. SetData writes
 * the grid back into FormsAreas.TheoreticalReinf, sorted by position. Clipboard text and CSV text
 * are split by CopyPasteMngr, checked through the ebPosition and ebArea edit boxes, and written
 * over the rows from the paste point down, after which the parametric areas are recomputed and the
 * grid is refilled.
 */
using Autodesk.Common;
using Autodesk.Revit.DB.ResultsBuilder;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using REX.Common.Revit;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using REX.DReinfBeam.Resources.Strings;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using static REX.DReinfBeam.Data;

namespace REX.DReinfBeam.Resources.Dialogs
{
    class UserControlReinfAreas : REXExtensionControl
    {
        #region CopyPasteMngr
        /// <summary>
        /// Splits pasted text into non-empty lines and picks the list separator and decimal
        /// separator that VerifyAndPasteData uses to split and check each cell.
        /// </summary>
        internal class CopyPasteMngr
        {
            /// <summary>
            /// Left null when no text could be read from the source.
            /// </summary>
            private string[] m_Lines;
            /// <summary>
            /// Kept as a one-element array because string.Split(string[], StringSplitOptions) takes
            /// an array of separators.
            /// </summary>
            private string[] m_ListSeparator;
            private string m_DecimalSeparator;
            private string m_DataFormats;

            public string[] Lines
            {
                get { return m_Lines; }
            }
            public string DecimalSeparator
            {
                get { return m_DecimalSeparator; }
            }

            public string[] ListSeparator
            {
                get { return m_ListSeparator; }
            }

            #region Constructors
            /// <summary>
            /// The format is chosen by probing the system Clipboard, but the data is read from the
            /// given data object. The preference order is CSV, then Unicode text, then plain text.
            /// </summary>
            internal CopyPasteMngr(IDataObject dataObject)
            {
                if (!CanBePasted())
                    return;

                if (Clipboard.ContainsData(DataFormats.CommaSeparatedValue))
                    m_DataFormats = DataFormats.CommaSeparatedValue;
                else if (Clipboard.ContainsData(DataFormats.UnicodeText))
                    m_DataFormats = DataFormats.UnicodeText;
                else if (Clipboard.ContainsData(DataFormats.Text))
                    m_DataFormats = DataFormats.Text;

                // CSV data can arrive as a MemoryStream rather than a string, so both forms are
                // tried. If neither works, the constructor stops with no lines.
                object data = dataObject.GetData(m_DataFormats);
                string sText = data as string;
                if(sText == null)
                {
                    MemoryStream ms = data as MemoryStream;
                    if (ms != null)
                    {
                        sText = new StreamReader(ms).ReadToEnd();
                    }
                }

                if (sText == null)
                    return;

                // Splitting on CR, LF and NUL with RemoveEmptyEntries keeps CRLF pairs and a
                // trailing NUL from producing blank lines. For example, "1;2\r\n3;4\r\n\0" gives
                // two lines.
                char[] separators = new char[] { '\r', '\n', '\0' };
                m_Lines = sText.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                string[] listSeparator = new string[] { string.Empty };
                string[] decimalSeparator = new string[] { string.Empty };
                // Both separators default to the current UI culture. The currency decimal
                // separator stands in for the decimal separator.
                listSeparator[0] =
                    Autodesk.Common.AResourcesControlCultureManager.UserCurrentUICulture.TextInfo.ListSeparator;
                decimalSeparator[0] =
                    Autodesk.Common.AResourcesControlCultureManager.UserCurrentUICulture.NumberFormat.CurrencyDecimalSeparator;
                // CSV data keeps the culture's list separator. Any other text format has its list
                // separator guessed from the first line.
                if (!m_DataFormats.Equals(DataFormats.CommaSeparatedValue))
                {
                    FindSeparators(m_Lines.Length > 0 ? m_Lines[0] : null, ref listSeparator[0], ref decimalSeparator[0]);
                }

                m_DecimalSeparator = decimalSeparator[0];
                m_ListSeparator = listSeparator;
            }

            /// <summary>
            /// Used for CSV file contents passed as a string. Its separators are always guessed
            /// from the first line.
            /// </summary>
            internal CopyPasteMngr(string data)
            {
                if (data == null)
                    return;

                char[] separators = new char[] { '\r', '\n', '\0' };
                m_Lines = data.Split(separators, StringSplitOptions.RemoveEmptyEntries);

                string[] listSeparator = new string[] { string.Empty };
                string[] decimalSeparator = new string[] { string.Empty };
                listSeparator[0] =
                    Autodesk.Common.AResourcesControlCultureManager.UserCurrentUICulture.TextInfo.ListSeparator;
                decimalSeparator[0] =
                    Autodesk.Common.AResourcesControlCultureManager.UserCurrentUICulture.NumberFormat.CurrencyDecimalSeparator;
                FindSeparators(m_Lines.Length > 0 ? m_Lines[0] : null, ref listSeparator[0], ref decimalSeparator[0]);

                m_DecimalSeparator = decimalSeparator[0];
                m_ListSeparator = listSeparator;
            }
            #endregion
            #region Public Methods
            /// <summary>
            /// True when the clipboard holds CSV, Unicode text or plain text. This is the same set
            /// of formats the data-object constructor can read.
            /// </summary>
            internal static bool CanBePasted()
            {
                bool canPaste = false;
                if (Clipboard.ContainsData(DataFormats.CommaSeparatedValue) ||
                    Clipboard.ContainsData(DataFormats.UnicodeText) ||
                    Clipboard.ContainsData(DataFormats.Text))
                {
                    canPaste = true;
                }
                return canPaste;
            }
            #endregion
            #region private Methods
            /// <summary>
            /// Runs only if the decimal separator is one character long. It collects every
            /// non-letter, non-digit character of the text other than that decimal character, then
            /// picks the first one present in the order ';', ',', tab, space. If none is present,
            /// the culture default is kept. For example, with decimal ',' the line "2,5;1,2" leaves
            /// ";" and gives ';'. With decimal '.' the line "2.5,1.2" leaves "," and gives ','.
            /// </summary>
            private void FindSeparators(string text, ref string listSeparator, ref string decimalSeparator)
            {
                char dec;
                if (!string.IsNullOrEmpty(text) && char.TryParse(decimalSeparator, out dec))
                {
                    string alternativeSeparators = string.Empty;
                    int pos = 0;
                    foreach (char ch in text)
                    {
                        if (!char.IsLetterOrDigit(ch) && !ch.Equals(dec))
                            alternativeSeparators = alternativeSeparators.Insert(pos++, ch.ToString());
                    }

                    char s1 = ',';
                    char s2 = ';';
                    char s3 = '\t';
                    char s4 = ' ';
                    if (alternativeSeparators.Contains(s2.ToString()))
                        listSeparator = s2.ToString();
                    else if (alternativeSeparators.Contains(s1.ToString()))
                        listSeparator = s1.ToString();
                    else if (alternativeSeparators.Contains(s3.ToString()))
                        listSeparator = s3.ToString();
                    else if (alternativeSeparators.Contains(s4.ToString()))
                        listSeparator = s4.ToString();
                }
            }

            #endregion
        }
        #endregion
        #region class 
        /// <summary>
        /// Describes one grid column: where it is inserted, its header, its unit and the power
        /// passed to the edit-box column, and its value range.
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
                HeaderName = string.Empty;
                Unit = EUnitType.UT_invalid;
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
        #endregion
        #region AreaReinfsFactory
        /// <summary>
        /// Maps ReinfArea objects to grid rows and back, and defines the columns for one kind of
        /// section.
        /// </summary>
        internal abstract class GridAreaReinfFactory
        {
            internal abstract ReinfArea GetDataFromRow(DataGridViewRow row);
            internal abstract void SetDataIntoRow(ReinfArea theorArea, ReinfArea paramArea, DataGridViewRow row);
            internal abstract void InitializeDataGridView(ref List<AreaColumn> columns, double beamLength);
            internal abstract void UpadateAreasForPosition(ReinfArea paramArea, DataGridViewRow row);

            /// <summary>
            /// Returns 0 unless both areas are ReinfAreaBeam, so any other areas sort as equal.
            /// </summary>
            internal int ComparePositions(ReinfArea ra1, ReinfArea ra2)
            {
                int result = 0;

                var reinfArea1 = ra1 as ReinfAreaBeam;
                var reinfArea2 = ra2 as ReinfAreaBeam;
                if (reinfArea1 != null && reinfArea2 != null)
                    result = reinfArea1.Position.CompareTo(reinfArea2.Position);

                return result;
            }
        }

        internal class GridAreaReinfFactoryBeam : GridAreaReinfFactory
        {
            /// <summary>
            /// A row without a position gives null, and SetData skips it. A missing bottom or top
            /// stays NaN. The unboxing casts need each cell value to be a boxed double.
            /// </summary>
            internal override ReinfArea GetDataFromRow(DataGridViewRow row)
            {
                ReinfArea rArea = null;
                if (row.Cells[0].Value != null)
                {
                    var area = new ReinfAreaBeam(
                        (double)row.Cells[0].Value, double.NaN, double.NaN);

                    if (row.Cells[1].Value != null)
                        area.ReinfAlongBottom = (double)row.Cells[1].Value;

                    if (row.Cells[2].Value != null)
                        area.ReinfAlongTop = (double)row.Cells[2].Value;

                    rArea = area;
                }
                return rArea;
            }

            /// <summary>
            /// Column 0 gets the parametric position. Columns 1 and 2 get the theoretical bottom
            /// and top, but only when a theoretical area exists. Columns 3 and 4 get the parametric
            /// bottom and top.
            /// </summary>
            internal override void SetDataIntoRow(ReinfArea theorArea, ReinfArea paramArea, DataGridViewRow row)
            {
                var theorAreaBeam = theorArea as ReinfAreaBeam;
                var paramAreaBeam = paramArea as ReinfAreaBeam;

                if(paramAreaBeam != null)
                {
                    row.Cells[0].Value = paramAreaBeam.Position;

                    if(theorAreaBeam != null)
                        row.Cells[1].Value = theorAreaBeam.ReinfAlongBottom;

                    if(theorAreaBeam != null)
                        row.Cells[2].Value = theorAreaBeam.ReinfAlongTop;

                    row.Cells[3].Value = paramAreaBeam.ReinfAlongBottom;
                    row.Cells[4].Value = paramAreaBeam.ReinfAlongTop;
                }
            }
            /// <summary>
            /// Builds five columns. The position is limited to 0..beamLength and every area to
            /// 0..MaxEpsilon. The layout matches the cell indices used by GetDataFromRow and
            /// SetDataIntoRow.
            /// </summary>
            internal override void InitializeDataGridView(ref List<AreaColumn> columns, double beamLength)
            {
                columns.Add(new AreaColumn(0, Texts.Area_Position, EUnitType.UT_Length_General, 1, 0.0, beamLength));
                columns.Add(new AreaColumn(1, Texts.Area_Theor_Bottom, EUnitType.UT_Area_Reinforcement_Total, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(2, Texts.Area_Theor_Top, EUnitType.UT_Area_Reinforcement_Total, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(3, Texts.Area_Param_Bottom, EUnitType.UT_Area_Reinforcement_Total, 1, 0.0, MaxEpsilon));
                columns.Add(new AreaColumn(4, Texts.Area_Param_Top, EUnitType.UT_Area_Reinforcement_Total, 1, 0.0, MaxEpsilon));
            }
            /// <summary>
            /// Refreshes only the parametric columns 3 and 4 of the given row. The position and
            /// theoretical cells are left as they are.
            /// </summary>
            internal override void UpadateAreasForPosition(ReinfArea paramArea, DataGridViewRow row)
            {
                var paramAreaBeam = paramArea as ReinfAreaBeam;
                if (row != null && paramAreaBeam != null)
                {
                    row.Cells[3].Value = paramAreaBeam.ReinfAlongBottom;
                    row.Cells[4].Value = paramAreaBeam.ReinfAlongTop;
                }
            }
        }
        #endregion

        #region Private Members & Constants
        /// <summary>
        /// Column descriptions, refilled by the factory on each InitializeDataGridView call.
        /// </summary>
        private List<AreaColumn> m_columns = new List<AreaColumn>();
        /// <summary>
        /// Upper bound for area values in the grid columns and in ebArea.
        /// </summary>
        private const double MaxEpsilon = 10000000;
        /// <summary>
        /// Number of positions generated when no step number is stored.
        /// </summary>
        private const int PositionNumber = 10;
        /// <summary>
        /// Upper limit for the position count in ebPosNum.
        /// </summary>
        private const int MaxPositionNumber = 1000;
        private Data m_Data;
        private double m_beamLength;
        private static Color Black = Color.Black, Red = Color.Red, Green = Color.Green;

        private GridAreaReinfFactory m_currentFactory;
        /// <summary>
        /// Parametric areas returned by OnParametricReinfAreas. Each one becomes a grid row in
        /// FillParametricReinf.
        /// </summary>
        private List<ReinfArea> m_ParamAreas;

        /// <summary>
        /// Set at the end of SetDialog. Until then cboResultSet_SelectedIndexChanged ignores
        /// selection changes.
        /// </summary>
        private bool m_Initialized;
        /// <summary>
        /// Results packages in the order returned by the extension. The names list and the combo
        /// items follow the same order.
        /// </summary>
        private readonly List<object> m_ResultsPackages = new List<object>();
        private List<string> m_ResultsPackageNames = new List<string>();
        /// <summary>
        /// Combo index of the package whose GUID matches the stored PackageGuid, or -1 when none
        /// matches.
        /// </summary>
        private int m_ResultsPackageIndex = -1;

        #endregion
        #region Constructors
        public UserControlReinfAreas(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            m_beamLength = 0.0;
            m_ParamAreas = null;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// The order matters. The factory must exist before the columns are built, and the columns
        /// must exist before GeneratePositions fills rows. Positions are reset only when no step
        /// number is stored and the areas do not come from Robot, so stored positions survive
        /// reopening.
        /// </summary>
        public void SetDialog()
        {
            m_Data = ThisMainExtension.Data;
            m_beamLength = ThisMainExtension.Data.GeomData.GeomLength;

            SetFactory();
            InitializeDataGridView();
            InitializeResultCombo();
            InitializeControlEdit();

            GeneratePositions(PositionNumber, m_Data.FormsAreas.StepNumber == 0 && !ThisMainExtension.IsAreaFromRobot);

            m_Initialized = true;
        }

        /// <summary>
        /// Rebuilds TheoreticalReinf from every row except the last one, which the loop treats as
        /// the grid's new-row placeholder. The result is then sorted by position.
        /// </summary>
        public void SetData()
        {
            if (null != m_Data)
            {
                var data = m_Data.FormsAreas;
                data.TheoreticalReinf = new List<ReinfArea>();
                for (int i = 0; i < dgvAreaReinf.Rows.Count - 1; i++)
                {
                    DataGridViewRow row = dgvAreaReinf.Rows[i];
                    ReinfArea area = m_currentFactory.GetDataFromRow(row);
                    if (area != null)
                    {
                        data.TheoreticalReinf.Add(area);
                    }
                }

                data.TheoreticalReinf.Sort(
                    delegate (ReinfArea area1, ReinfArea area2)
                    {
                        return m_currentFactory.ComparePositions(area1, area2);
                    }
                );
            }
        }

        /// <summary>
        /// Enabling re-enables the controls and reloads the grid through SetDialog. Disabling saves
        /// the grid with SetData first, then makes the grids read-only with greyed columns and
        /// disables every other control.
        /// </summary>
        public void EnableControls(bool enable)
        {
            if (enable)
            {
                foreach (Control c in Controls)
                {
                    c.Enabled = true;
                    if (c is DataGridView)
                    {
                        (c as DataGridView).ReadOnly = false;
                    }
                }

                SetDialog();
            }
            else
            {
                SetData();
                foreach (Control c in Controls)
                {
                    if (c is DataGridView)
                    {
                        (c as DataGridView).ReadOnly = true;

                        foreach(DataGridViewColumn col in (c as DataGridView).Columns)
                            col.DefaultCellStyle.BackColor = Control.DefaultBackColor;
                    }
                    else
                        c.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Refreshes unit names, then rebuilds the rows with the current ebPosNum count without
        /// resetting the stored positions.
        /// </summary>
        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisMainExtension, this);
            GeneratePositions(GetPositionCount, false);
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// With five columns, paramIndex = ceil(4 * 0.5) = 2, so columns 0..2 are editable and
        /// columns 3..4 are read-only. When the areas come from Robot, paramIndex is -1, which
        /// makes every column read-only and disables both group boxes' controls.
        /// </summary>
        private void InitializeDataGridView()
        {
            m_columns.Clear();
            m_currentFactory.InitializeDataGridView(ref m_columns, m_beamLength);

            dgvAreaReinf.Columns.Clear();
            int paramIndex = (int)(Math.Ceiling((m_columns.Count - 1) * 0.5));
            if (ThisMainExtension.IsAreaFromRobot)
            {
                paramIndex = -1;

                foreach (var ctrl in groupBox1.Controls)
                    (ctrl as Control).Enabled = false;

                foreach (var ctrl in groupBox2.Controls)
                    (ctrl as Control).Enabled = false;
            }

            for (int i = 0; i < m_columns.Count; i++)
            {
                var col = m_columns[i];
                // Each column is a REX edit-box column, so cell input is unit-aware and limited to
                // the column's MinValue..MaxValue.
                dgvAreaReinf.Columns.Insert(col.Index, 
                    new DataGridViewREXEditBoxColumn(col.HeaderName, ThisMainExtension, col.Unit, row_StartInserting: true, 
                    col.MaxValue, EpsilonUse_Max: true, col.MinValue, null, col.Power));

                if(paramIndex < i)
                {
                    dgvAreaReinf.Columns[i].ReadOnly = true;
                    dgvAreaReinf.Columns[i].DefaultCellStyle.BackColor = Control.DefaultBackColor;
                }
                else
                {
                    dgvAreaReinf.Columns[i].ReadOnly = false;
                    dgvAreaReinf.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
                }
            }
                      
        }

        /// <summary>
        /// The results combo is enabled only when the areas come from Robot through the results
        /// builder. Otherwise it is emptied and disabled.
        /// </summary>
        private void InitializeResultCombo()
        {
            var data = m_Data.FormsAreas;

            if (ThisMainExtension.IsAreaFromRobot && ThisMainExtension.IsResultsBuilderArea)
            {
                lResultSet.Enabled = true;
                cboResultSet.Enabled = true;
                cboResultSet.Items.Clear();
                InitializeResultComboRB();

            }
            else
            {
                lResultSet.Enabled = false;
                cboResultSet.Enabled = false;
                cboResultSet.Items.Clear();
            }

        }

        /// <summary>
        /// Finds the package whose GUID matches the stored PackageGuid and selects its name in the
        /// combo. That selection does not trigger a reload, because the handler sees the same index
        /// as m_ResultsPackageIndex.
        /// </summary>
        private void InitializeResultComboRB()
        {
            var data = m_Data.FormsAreas; ;
            int iIndex = 0;
            foreach (object o in ThisMainExtension.GetTheoreticalResultPackages())
            {
                ResultsPackage package = o as ResultsPackage;
                m_ResultsPackages.Add(package);
                if (package.GUID == data.PackageGuid)
                    m_ResultsPackageIndex = iIndex;

                iIndex++;
            }

            m_ResultsPackageNames = REXResultsBuilder.GetPackageNames(m_ResultsPackages);

            iIndex = 0;
            foreach (string packageName in m_ResultsPackageNames)
            {
                cboResultSet.Items.Add(packageName);

                if (iIndex == m_ResultsPackageIndex)
                    cboResultSet.SelectedIndex = iIndex;

                iIndex++;
            }
        }

        /// <summary>
        /// Sets up three edit boxes. ebPosNum takes the position count (0..MaxPositionNumber).
        /// ebPosition and ebArea also serve as the parsers CanInsertValue uses for pasted text,
        /// limited to 0..beam length and 0..MaxEpsilon.
        /// </summary>
        private void InitializeControlEdit()
        {
            var data = m_Data.FormsAreas;

            // Parsed as (StepNumber == 0 && !fromRobot) ? PositionNumber : StepNumber. For
            // example, StepNumber 0 without Robot gives 10, while StepNumber 0 from Robot stays 0.
            int defaultsteps = (data.StepNumber == 0) && 
                !ThisMainExtension.IsAreaFromRobot ? PositionNumber : data.StepNumber;
            ThisMainExtension.DFM.AddUnitObject(ebPosNum, EUnitType.UT_Number, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebPosNum, true, 0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebPosNum, true, MaxPositionNumber);
            ThisMainExtension.DFM.SetDataBase(ebPosNum, defaultsteps);
        
           
            ThisMainExtension.DFM.AddUnitObject(ebPosition, EUnitType.UT_Length_General, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebPosition, true, 0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebPosition, true, m_beamLength);

            ThisMainExtension.DFM.AddUnitObject(ebArea, EUnitType.UT_Area_Reinforcement, 1);
            ThisMainExtension.DFM.SetBaseMinValue(ebArea, true, 0);
            ThisMainExtension.DFM.SetBaseMaxValue(ebArea, true, MaxEpsilon);
         
            ebArea.SetValue(0); ebPosition.SetValue(0);
        }

        /// <summary>
        /// Replaces all rows with one row per parametric area. The matching theoretical area is
        /// looked up by position, and if none is found the row stays empty. Numbering and coloring
        /// follow.
        /// </summary>
        private void FillParametricReinf()
        {
            var data = m_Data.FormsAreas;

            if (m_ParamAreas != null)
            {
                dgvAreaReinf.Rows.Clear();
                for (int i = 0; i < m_ParamAreas.Count; i++)
                {
                    int rowIndex = dgvAreaReinf.Rows.Add();
                    ReinfArea area = data.GetReinfByPosition(m_ParamAreas[i]);
                    if (area != null)
                        m_currentFactory.SetDataIntoRow(area, m_ParamAreas[i], dgvAreaReinf.Rows[rowIndex]);
                }

                NumerateRows();
                CompareValues();
            }
        }

        /// <summary>
        /// Assigns a factory only for rectangular and T-shaped sections. Any other section leaves
        /// m_currentFactory unchanged.
        /// </summary>
        public void SetFactory()
        {
            if (m_Data.GeomData.Section == eBeamSection.Rectangular ||
                m_Data.GeomData.Section == eBeamSection.Tshape)
                m_currentFactory = new GridAreaReinfFactoryBeam();
        }

        /// <summary>
        /// The base extension cast to this module's Extension type.
        /// </summary>
        private Extension ThisMainExtension
        {
            get { return ((Extension)base.ThisExtension); }
        }

        /// <summary>
        /// Position count taken from ebPosNum's base value and cast to int.
        /// </summary>
        private int GetPositionCount
        {
            get { return (int)ThisMainExtension.DFM.GetDataBase(ebPosNum); }
        }

        /// <summary>
        /// Numbers the row headers 1..Count-1 on rows 0..Count-2, so the last (new) row gets no
        /// number.
        /// </summary>
        private void NumerateRows()
        {
            for (int i = 1; i < dgvAreaReinf.Rows.Count; i++)
            {
                dgvAreaReinf.Rows[i - 1].HeaderCell.Value = i.ToString();
            }
        }

        /// <summary>
        /// Pairs each theoretical column with its parametric column. With five columns,
        /// paramColumnsCount is (5 - 1) / 2 = 2, so column 1 pairs with 3 and column 2 with 4. A
        /// parametric value that is at least the theoretical one turns green. A smaller one turns
        /// red: for example, theoretical 4.0 against parametric 3.5 is red. A cell with either
        /// value missing is black.
        /// </summary>
        private void CompareValues()
        {
            int paramColumnsCount = (dgvAreaReinf.ColumnCount - 1) / 2;

            foreach (DataGridViewRow row in dgvAreaReinf.Rows)
            {
                for (int i = 1; i <= paramColumnsCount; i++)
                {
                    if (row.Cells[i].Value != null && row.Cells[i + paramColumnsCount].Value != null)
                    {
                        double theorVal = (double)row.Cells[i].Value;
                        double paramVal = (double)row.Cells[i + paramColumnsCount].Value;
                        if (theorVal <= paramVal)
                        {
                            row.Cells[i + paramColumnsCount].Style.ForeColor = Green;
                        }
                        else
                        {
                            row.Cells[i + paramColumnsCount].Style.ForeColor = Red;
                        }
                    }
                    else
                    {
                        row.Cells[i + paramColumnsCount].Style.ForeColor = Black;
                    }
                }
            }
        }

        /// <summary>
        /// Finds each parametric area whose position equals the row's position within
        /// REXGeometry.IsEqual's tolerance and copies its bottom and top into that row. The caller
        /// ensures cell 0 is non-null before the double cast.
        /// </summary>
        private void UpadateAreasForPosition(int rowIndex)
        {
            var data = m_Data.FormsAreas;
            if (m_ParamAreas != null)
            {
              
                for (int i = 0; i < m_ParamAreas.Count; i++)
                {
                    ReinfAreaBeam paramArea = m_ParamAreas[i] as ReinfAreaBeam;
                    if (paramArea != null)
                    {
                        double pos = (double)(dgvAreaReinf.Rows[rowIndex].Cells[0].Value);
                        if (REXGeometry.IsEqual(paramArea.Position, pos))
                        {
                            m_currentFactory.UpadateAreasForPosition(m_ParamAreas[i], dgvAreaReinf.Rows[rowIndex]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pastes CSV text starting at row 0, column 0. On success the file path is shown in
        /// ebOpenCsv; on failure an error message is shown.
        /// </summary>
        public void PasteFromCsv(string data, string filePath)
        {
            CopyPasteMngr CopyPasteMngr = new CopyPasteMngr(data);
            if (!VerifyAndPasteData(CopyPasteMngr, 0, 0, filePath))
            {
                MessageBox.Show(ThisExtension.GetForm(), Texts.Error_CsvPaste, Texts.REX_ModuleDescription);
            }
        }

        /// <summary>
        /// Puts the grid's selected cells on the clipboard in the formats
        /// DataGridView.GetClipboardContent produces.
        /// </summary>
        private void CopyToClipboard()
        {
            Clipboard.SetDataObject(dgvAreaReinf.GetClipboardContent());
        }

        private void PasteFromClipboard()
        {
            // If the new-row placeholder is selected, it is deselected and its edit cancelled
            // before pasting replaces the rows below the paste point.
            if (dgvAreaReinf.NewRowIndex >= 0 &&
                dgvAreaReinf.SelectedRows.Contains(dgvAreaReinf.Rows[dgvAreaReinf.NewRowIndex]))
            {
                dgvAreaReinf.Rows[dgvAreaReinf.NewRowIndex].Selected = false;
                dgvAreaReinf.CancelEdit();
            }
            IDataObject dataObject = Clipboard.GetDataObject();
            if (CopyPasteMngr.CanBePasted())
                PasteFromClipboard(dataObject);
        }

        /// <summary>
        /// The paste point is the top-left corner of the selection: the smallest row and column
        /// over all selected cells, starting from the current cell. For example, selected cells at
        /// (2,3) and (3,1) give row 2, column 1.
        /// </summary>
        private void PasteFromClipboard(IDataObject dataObject)
        {
            int row = dgvAreaReinf.CurrentCell.RowIndex;
            int column = dgvAreaReinf.CurrentCell.ColumnIndex;
            foreach (DataGridViewCell cell in dgvAreaReinf.SelectedCells)
            {
                column = cell.ColumnIndex < column ? cell.ColumnIndex : column;
                row = cell.RowIndex < row ? cell.RowIndex : row;
            }

            CopyPasteMngr CopyPasteMngr = new CopyPasteMngr(dataObject);

            if (!VerifyAndPasteData(CopyPasteMngr, row, column, string.Empty))
            {
                MessageBox.Show(ThisExtension.GetForm(), Texts.ErrorCopyPaste, Texts.REX_ModuleDescription);
            }
        }

        /// <summary>
        /// With clearStruct set, the beam is split into posNumber equal steps: length 6.0 with 10
        /// positions gives a step of 0.6. A count of 0 gives a step of 0 instead of dividing by
        /// zero. Parametric areas are then recomputed, the grid is refilled and the CSV path is
        /// cleared.
        /// </summary>
        private void GeneratePositions(int posNumber, bool clearStruct)
        {
            if (clearStruct)
            {
                double delta = posNumber == 0 ? 0 : m_beamLength / posNumber;
                ThisMainExtension.Data.FormsAreas.SetValues(posNumber, delta);
            }

            ((ReinfFactoryRevit)ThisMainExtension.ReinfFactory).OnParametricReinfAreas(out m_ParamAreas);
            FillParametricReinf();

            ebOpenCsv.Text = string.Empty;
        }

        /// <summary>
        /// Works in two phases. First every line is parsed into a NaN-filled matrix three values
        /// wide, stopping at the first bad cell so nothing is changed on failure. Then, after the
        /// user confirms, the rows from the paste point down are replaced, the grid is saved and
        /// the parametric areas are recomputed and refilled.
        /// </summary>
        private bool VerifyAndPasteData(CopyPasteMngr pasteMngr, int row, int column, string filePath)
        {
            bool success = true;
            double[][] insertData = new double[pasteMngr.Lines.Length][];
            for (int i = 0; i < insertData.Length; i++)
            {
                insertData[i] = new double[3];
                for (int j = 0; j < insertData[i].Length; j++)
                    insertData[i][j] = double.NaN;
            }

            success = true;
            for (int Row = 0; Row < pasteMngr.Lines.Length && success; Row++)
            {
                if (pasteMngr.Lines[Row].Length <= 0) break;

                string[] strCells = pasteMngr.Lines[Row].Split(pasteMngr.ListSeparator, StringSplitOptions.None);
                for (int Column = 0; Column < strCells.Length && success; Column++)
                {
                    // Cells past the grid's last column or landing on a read-only column are
                    // dropped. Outside Robot mode the parametric columns 3 and 4 are read-only, so
                    // at most the first three values of a line are used when pasting at column 0.
                    if (column + Column >= dgvAreaReinf.ColumnCount ||
                        dgvAreaReinf.Rows[row].Cells[column + Column].ReadOnly)
                        break;

                    success = CanInsertValue(column + Column, strCells[Column],
                        pasteMngr.DecimalSeparator, ref insertData[Row][Column]);
                }
            }

            if (success)
            {
                if (DialogResult.OK == MessageBox.Show(ThisExtension.GetForm(), 
                    Texts.MSG_GridData_Remove, Texts.REX_ModuleDescription, MessageBoxButtons.OKCancel))
                {
                    // The end index i is fixed at the old row count minus 1, and removal always
                    // happens at the paste row. For example, with 6 rows (5 data rows plus the new
                    // row) and paste row 2, three rows go, leaving rows 0, 1 and the new row.
                    for (int i = dgvAreaReinf.Rows.Count - 1, j = row; j < i; j++)
                        dgvAreaReinf.Rows.RemoveAt(row);

                    for (int i = 0; i < insertData.Length; i++)
                    {
                        // New rows are added before the new-row placeholder, so the row for line i
                        // ends up at index row + i.
                        dgvAreaReinf.Rows.Add();
                        for (int j = 0; j < insertData[i].Length && column + j < dgvAreaReinf.ColumnCount; j++)
                        {
                            try
                            {
                                // Cells a line did not fill receive NaN.
                                dgvAreaReinf.Rows[row + i].Cells[column + j].Value = insertData[i][j];
                            }
                            catch (FormatException)
                            {
                                dgvAreaReinf.CancelEdit();
                                success = false;
                            }
                        }
                    }

                    if (success)
                    {
                        SetData();
                        ((ReinfFactoryRevit)ThisMainExtension.ReinfFactory).OnParametricReinfAreas(out m_ParamAreas);
                        FillParametricReinf();

                        ebOpenCsv.Text = filePath;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Empty text succeeds and leaves the value as NaN. Other text must be a plain unsigned
        /// number using the decimal separator, or a feet-inches form such as 3'-6". It is then
        /// parsed through ebPosition for column 0 or ebArea otherwise, which applies the unit
        /// conversion and range limits, and the value is taken only when the box reports a correct
        /// state.
        /// </summary>
        private bool CanInsertValue(int columnIdx, string text, string decSeparator, ref double value)
        {
            bool success = true;
            if (!string.IsNullOrEmpty(text))
            {
                REXEditBox control = columnIdx == 0 ? ebPosition : ebArea;

                Regex isIdenticalValues = new Regex(@"^\d+(" + decSeparator + @"\d+)?$");
                Regex isImperialUnits = new Regex(@"^(\d+'?)? *-? *(\d+""?)? *((\d+) */ *(\d+)""?)?$");
                if (isIdenticalValues.IsMatch(text) || isImperialUnits.IsMatch(text))
                {
                    ThisMainExtension.DFM.SetDataText(control, text);
                    if (control.ControlState == EControlState.CS_Correct)
                    {
                        value = ThisMainExtension.DFM.GetDataBase(control);
                    }
                    else
                    {
                        success = false;
                    }
                }
                else
                {
                    success = false;
                }
            }
            return success;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Resets the stored positions to ebPosNum's count spread evenly over the beam, then
        /// rebuilds the grid.
        /// </summary>
        private void bGenerate_Click(object sender, EventArgs e)
        {
            GeneratePositions(GetPositionCount, true);
        }

        /// <summary>
        /// Leaves Robot mode. It re-enables the editable columns 0..paramIndex, every control in
        /// groupBox1, and groupBox2's controls except its edit box, then disables itself. Finally
        /// it clears the Robot data and reactivates the current layout so the dialog reloads.
        /// </summary>
        private void bClear_Click(object sender, EventArgs e)
        {
            int paramIndex = (int)(Math.Ceiling((m_columns.Count - 1) * 0.5));
            for (int i = 0; i < m_columns.Count && paramIndex >= i; i++)
            {
                dgvAreaReinf.Columns[i].ReadOnly = false;
                dgvAreaReinf.Columns[i].DefaultCellStyle.BackColor = SystemColors.Window;
            }

            foreach (var ctrl in groupBox1.Controls)
                (ctrl as Control).Enabled = true;

            foreach (Control ctrl in groupBox2.Controls)
            {
                REXEditBox ebox = ctrl as REXEditBox;
                if (ebox == null)
                    ctrl.Enabled = true;
            }

            bClear.Enabled = false;

            ThisMainExtension.ClearRobotData();
            ThisMainExtension.OnActivateLayout(ThisMainExtension.Layout.Current, true);
        }

        /// <summary>
        /// Delegates reading the CSV file to the extension.
        /// </summary>
        private void bOpenCsv_Click(object sender, EventArgs e)
        {
            ThisMainExtension.ReadCsvFile();
        }

        /// <summary>
        /// Keeps the row headers in sequence after rows are added.
        /// </summary>
        private void dgvAreaReinf_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            NumerateRows();
        }

        /// <summary>
        /// Keeps the row headers in sequence after rows are removed.
        /// </summary>
        private void dgvAreaReinf_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            NumerateRows();
        }

        /// <summary>
        /// When a position is edited, the grid is saved and the parametric areas are recomputed so
        /// that row's parametric cells match the new position. The colors are refreshed after any
        /// edit.
        /// </summary>
        private void dgvAreaReinf_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && dgvAreaReinf.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                SetData();
                ((ReinfFactoryRevit)ThisMainExtension.ReinfFactory).OnParametricReinfAreas(out m_ParamAreas);

                UpadateAreasForPosition(e.RowIndex);
            }

            CompareValues();
        }

        /// <summary>
        /// Ctrl+C is marked handled so the grid's own copy does not also run. Colors are refreshed
        /// after a Ctrl+V paste.
        /// </summary>
        private void dgvAreaReinf_KeyDown(object sender, KeyEventArgs e)
        {
            // If copying data with Ctrl + C
            if (e.KeyCode == Keys.C && e.Control)
            {
                CopyToClipboard();

                e.Handled = true;
            }
            // If pasting data with Ctrl + V
            if (e.KeyCode == Keys.V && e.Control)
            {
                PasteFromClipboard();
                CompareValues();
            }
        }

        /// <summary>
        /// Ignores changes made before SetDialog finishes and reselection of the current package.
        /// Otherwise it stores the new package GUID, and if the theoretical results reload, it
        /// rebuilds the columns and rows.
        /// </summary>
        private void cboResultSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Initialized && cboResultSet.SelectedIndex != m_ResultsPackageIndex)
            {
                var data = m_Data.FormsAreas;
                m_ResultsPackageIndex = cboResultSet.SelectedIndex;
                data.PackageGuid = (m_ResultsPackages[m_ResultsPackageIndex] as ResultsPackage).GUID;
                if (ThisMainExtension.UpdateTheoreticalResults())
                {
                    InitializeDataGridView();
                    GeneratePositions(PositionNumber, m_Data.FormsAreas.StepNumber == 0 && !ThisMainExtension.IsAreaFromRobot);
                }
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer components container together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It creates the grid, edit boxes, group boxes, buttons and combo, and
        /// wires the grid, button and combo events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlReinfAreas));
            this.dgvAreaReinf = new System.Windows.Forms.DataGridView();
            this.ebPosition = new REX.Controls.Forms.REXEditBox();
            this.ebArea = new REX.Controls.Forms.REXEditBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lPosNum = new System.Windows.Forms.Label();
            this.ebPosNum = new REX.Controls.Forms.REXEditBox();
            this.bGenerate = new System.Windows.Forms.Button();
            this.bClear = new System.Windows.Forms.Button();
            this.bOpenCsv = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lOpenCsv = new System.Windows.Forms.Label();
            this.ebOpenCsv = new REX.Controls.Forms.REXEditBox();
            this.cboResultSet = new REX.Controls.Forms.REXComboBox();
            this.lResultSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAreaReinf)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // dgvAreaReinf
            this.dgvAreaReinf.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dgvAreaReinf, "dgvAreaReinf");
            this.dgvAreaReinf.Name = "dgvAreaReinf";
            this.dgvAreaReinf.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAreaReinf_CellEndEdit);
            this.dgvAreaReinf.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvAreaReinf_RowsAdded);
            this.dgvAreaReinf.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvAreaReinf_RowsRemoved);
            this.dgvAreaReinf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAreaReinf_KeyDown);
            // ebPosition
            this.ebPosition.BackColor = System.Drawing.SystemColors.Window;
            this.ebPosition.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.ebPosition.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ebPosition.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.ebPosition.Complex = false;
            this.ebPosition.ComplexSpaceSeparator = false;
            this.ebPosition.ComplexUnitOnEnd = false;
            this.ebPosition.CorrectValue = "";
            this.ebPosition.DataType = REX.Controls.Common.EControlType.CT_Number;
            this.ebPosition.Epsilon = 0D;
            this.ebPosition.InvalidCharacters = "";
            resources.ApplyResources(this.ebPosition, "ebPosition");
            this.ebPosition.MaxTokens = 0;
            this.ebPosition.MinTokens = 0;
            this.ebPosition.Name = "ebPosition";
            this.ebPosition.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.ebPosition.OriginalTextOnEnter = false;
            this.ebPosition.RangeMax = 0D;
            this.ebPosition.RangeMin = 0D;
            this.ebPosition.RememberCorrect = false;
            this.ebPosition.RoundingFractional = REX.Controls.Common.EFractialRound.ND;
            this.ebPosition.RoundingIncrement = 0.0001D;
            this.ebPosition.Separator = ",";
            this.ebPosition.Tag = "UC_StructureDim";
            // ebArea
            this.ebArea.BackColor = System.Drawing.SystemColors.Window;
            this.ebArea.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.ebArea.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ebArea.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.ebArea.Complex = false;
            this.ebArea.ComplexSpaceSeparator = false;
            this.ebArea.ComplexUnitOnEnd = false;
            this.ebArea.CorrectValue = "";
            this.ebArea.DataType = REX.Controls.Common.EControlType.CT_Number;
            this.ebArea.Epsilon = 0D;
            this.ebArea.InvalidCharacters = "";
            resources.ApplyResources(this.ebArea, "ebArea");
            this.ebArea.MaxTokens = 0;
            this.ebArea.MinTokens = 0;
            this.ebArea.Name = "ebArea";
            this.ebArea.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.ebArea.OriginalTextOnEnter = false;
            this.ebArea.RangeMax = 0D;
            this.ebArea.RangeMin = 0D;
            this.ebArea.RememberCorrect = false;
            this.ebArea.RoundingFractional = REX.Controls.Common.EFractialRound.ND;
            this.ebArea.RoundingIncrement = 0.001D;
            this.ebArea.Separator = ".";
            this.ebArea.Tag = "UC_StructureDim";
            // groupBox1
            this.groupBox1.Controls.Add(this.lPosNum);
            this.groupBox1.Controls.Add(this.ebPosNum);
            this.groupBox1.Controls.Add(this.bGenerate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // lPosNum
            resources.ApplyResources(this.lPosNum, "lPosNum");
            this.lPosNum.Name = "lPosNum";
            // ebPosNum
            this.ebPosNum.BackColor = System.Drawing.SystemColors.Window;
            this.ebPosNum.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ebPosNum.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ebPosNum.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.ebPosNum.Complex = false;
            this.ebPosNum.ComplexSpaceSeparator = false;
            this.ebPosNum.ComplexUnitOnEnd = false;
            this.ebPosNum.CorrectValue = "";
            this.ebPosNum.DataType = REX.Controls.Common.EControlType.CT_Integer;
            this.ebPosNum.Epsilon = 0D;
            this.ebPosNum.InvalidCharacters = "";
            resources.ApplyResources(this.ebPosNum, "ebPosNum");
            this.ebPosNum.MaxTokens = 0;
            this.ebPosNum.MinTokens = 0;
            this.ebPosNum.Name = "ebPosNum";
            this.ebPosNum.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.ebPosNum.OriginalTextOnEnter = false;
            this.ebPosNum.RangeMax = 0D;
            this.ebPosNum.RangeMin = 0D;
            this.ebPosNum.RememberCorrect = false;
            this.ebPosNum.RoundingFractional = REX.Controls.Common.EFractialRound.ND;
            this.ebPosNum.RoundingIncrement = 1E-08D;
            this.ebPosNum.Separator = ".";
            // bGenerate
            resources.ApplyResources(this.bGenerate, "bGenerate");
            this.bGenerate.Name = "bGenerate";
            this.bGenerate.UseVisualStyleBackColor = true;
            this.bGenerate.Click += new System.EventHandler(this.bGenerate_Click);
            // bClear
            resources.ApplyResources(this.bClear, "bClear");
            this.bClear.Name = "bClear";
            this.bClear.UseVisualStyleBackColor = true;
            this.bClear.Click += new System.EventHandler(this.bClear_Click);
            // bOpenCsv
            resources.ApplyResources(this.bOpenCsv, "bOpenCsv");
            this.bOpenCsv.Name = "bOpenCsv";
            this.bOpenCsv.UseVisualStyleBackColor = true;
            this.bOpenCsv.Click += new System.EventHandler(this.bOpenCsv_Click);
            // groupBox2
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.lOpenCsv);
            this.groupBox2.Controls.Add(this.ebOpenCsv);
            this.groupBox2.Controls.Add(this.bClear);
            this.groupBox2.Controls.Add(this.bOpenCsv);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // lOpenCsv
            resources.ApplyResources(this.lOpenCsv, "lOpenCsv");
            this.lOpenCsv.Name = "lOpenCsv";
            // ebOpenCsv
            this.ebOpenCsv.BackColor = System.Drawing.SystemColors.Window;
            this.ebOpenCsv.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ebOpenCsv.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ebOpenCsv.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.ebOpenCsv.Complex = false;
            this.ebOpenCsv.ComplexSpaceSeparator = false;
            this.ebOpenCsv.ComplexUnitOnEnd = false;
            this.ebOpenCsv.CorrectValue = "";
            this.ebOpenCsv.DataType = REX.Controls.Common.EControlType.CT_Integer;
            resources.ApplyResources(this.ebOpenCsv, "ebOpenCsv");
            this.ebOpenCsv.Epsilon = 0D;
            this.ebOpenCsv.InvalidCharacters = "";
            this.ebOpenCsv.MaxTokens = 0;
            this.ebOpenCsv.MinTokens = 0;
            this.ebOpenCsv.Name = "ebOpenCsv";
            this.ebOpenCsv.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.ebOpenCsv.OriginalTextOnEnter = false;
            this.ebOpenCsv.RangeMax = 0D;
            this.ebOpenCsv.RangeMin = 0D;
            this.ebOpenCsv.RememberCorrect = false;
            this.ebOpenCsv.RoundingFractional = REX.Controls.Common.EFractialRound.ND;
            this.ebOpenCsv.RoundingIncrement = 1E-08D;
            this.ebOpenCsv.Separator = ".";
            // cboResultSet
            this.cboResultSet.BackColor = System.Drawing.SystemColors.Window;
            this.cboResultSet.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.cboResultSet.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.cboResultSet.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.cboResultSet.Complex = false;
            this.cboResultSet.ComplexSpaceSeparator = false;
            this.cboResultSet.ComplexUnitOnEnd = false;
            this.cboResultSet.CorrectValue = "";
            this.cboResultSet.DataType = REX.Controls.Common.EControlType.CT_Integer;
            this.cboResultSet.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboResultSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboResultSet.DropDownWidthLimit = 400;
            this.cboResultSet.Epsilon = 0D;
            this.cboResultSet.FormattingEnabled = true;
            this.cboResultSet.InvalidCharacters = "";
            this.cboResultSet.ListValidation = false;
            resources.ApplyResources(this.cboResultSet, "cboResultSet");
            this.cboResultSet.MaxTokens = 0;
            this.cboResultSet.MinTokens = 0;
            this.cboResultSet.Name = "cboResultSet";
            this.cboResultSet.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.cboResultSet.OriginalTextOnEnter = false;
            this.cboResultSet.RangeMax = 0D;
            this.cboResultSet.RangeMin = 0D;
            this.cboResultSet.RememberCorrect = false;
            this.cboResultSet.RoundingFractional = REX.Controls.Common.EFractialRound.ND;
            this.cboResultSet.RoundingIncrement = 1E-08D;
            this.cboResultSet.Separator = ".";
            this.cboResultSet.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.cboResultSet.TextBoxMode = false;
            this.cboResultSet.SelectedIndexChanged += new System.EventHandler(this.cboResultSet_SelectedIndexChanged);
            // lResultSet
            resources.ApplyResources(this.lResultSet, "lResultSet");
            this.lResultSet.Name = "lResultSet";
            // UserControlReinfAreas
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboResultSet);
            this.Controls.Add(this.lResultSet);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ebPosition);
            this.Controls.Add(this.ebArea);
            this.Controls.Add(this.dgvAreaReinf);
            this.Name = "UserControlReinfAreas";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAreaReinf)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dgvAreaReinf;
        /// <summary>
        /// Parses and range-checks pasted positions in CanInsertValue. Its limits are set in
        /// InitializeControlEdit.
        /// </summary>
        private REXEditBox ebPosition;
        /// <summary>
        /// Parses and range-checks pasted area values in CanInsertValue.
        /// </summary>
        private REXEditBox ebArea;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bGenerate;
        /// <summary>
        /// Holds the position count read by GetPositionCount for Generate and SetLayout.
        /// </summary>
        private REXEditBox ebPosNum;
        private System.Windows.Forms.Label lPosNum;
        private System.Windows.Forms.Button bClear;
        private System.Windows.Forms.Button bOpenCsv;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Shows the path of the last successfully pasted CSV file. GeneratePositions clears it.
        /// </summary>
        private REXEditBox ebOpenCsv;
        private System.Windows.Forms.Label lOpenCsv;
        /// <summary>
        /// Lists results package names. It is enabled only for Robot results-builder areas.
        /// </summary>
        private REXComboBox cboResultSet;
        private Label lResultSet;
        private IContainer components;
        #endregion
    }
}
