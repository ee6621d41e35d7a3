/*
 * Lets the user choose which moment-resisting-frame columns will be checked. SetDialog builds the
 * column verification on the shared Data once. It then fills a grid with one row per column, in
 * list order, with a checkbox in cell 0. A column's ToBeChecked mark can be changed by the All and
 * None buttons, by the buttons that parse bar numbers typed in the edit box, or by checkbox edits
 * handled in the CellValueChanged partial. Selecting grid rows writes their bar numbers back into
 * the edit box. Every change of marks clears ColumnsResultsUpdated, and CreateNotes lists only the
 * marked columns.
 */
using Autodesk.REX.Framework;
using DM2008Steel;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using RobotOM;
using ROHTMLLib;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REX.DM2008MRFVerifications.Resources.Strings;
using REX.Common;
using REX.DM2008MRFVerifications.Main.DM2008;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    public partial class SubControlColumnSelection : REXExtensionControl
    {
        /// <summary>
        /// Stays true until SetDialog has added the grid columns and rows once.
        /// </summary>
        private bool firstRun;
        private IContainer components;
        private GroupBox groupBoxStatistics;
        private Label labelSLVCombinations;
        private Label labelTotalColumns;
        private Label label3;
        private Label label2;
        private Button buttonUncheckAll;
        private Button buttonNone;
        private Button buttonCheckSelected;
        private Button buttonAll;
        private REX.Controls.Forms.REXEditBox rexEditBoxBarList;
        private DataGridView dataGridViewMRFColumns;
        private Label labelSelectedSeismicCombination;
        private Label label4;
        private Label label1;

        /// <summary>
        /// The new modifier hides an inherited member of the same name. The cast reaches this
        /// module's Data.
        /// </summary>
        internal new Extension ThisMainExtension => (Extension)ThisExtension;

        public SubControlColumnSelection(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            firstRun = true;
        }

        /// <summary>
        /// The buttons, grid events and CreateNotes all read data.mrfColumnsVerification, so this
        /// must run before any of them.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            // The verification is built once and reused on later calls; it must exist before the
            // counts and rows below read its column list.
            if (data.mrfColumnsVerification == null)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());
                // The verification is built only when missing. One already on Data, whether from
                // an earlier call or set elsewhere, is kept together with its ToBeChecked marks.
                data.mrfColumnsVerification = new DM2008Steel.DM2008MomentResistingFrames.MRFColumnVerification(data.robotApp, data.slvCombinationsList, data.schema, data.messageManager, progress);
            }
            // Grid columns and rows are created only on the first call; later calls would
            // otherwise add them again.
            if (firstRun)
            {
                // The count labels are filled only here, so they show the counts as they stood at
                // the first call.
                UpdateTotalMRFColumns();
                UpdateSLVCombinationsCount();
                // Columns must exist before rows are added.
                AddDataGridViewColumns();
                AddDefiniedMRFColumn();
                firstRun = false;
            }
        }

        /// <summary>
        /// Builds four columns: a checkbox, then number, section and material text columns. Cell
        /// indices 0 to 3 in the handlers, FindAssociateIndex and CreateNotes depend on this order.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            // Formatar DataGrid
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFColumns);

            // Adicionar coluna seleção
            var mrfSelected = new DataGridViewCheckBoxColumn();
            mrfSelected.HeaderText = Texts.COLUMN_element_selected;
            dataGridViewMRFColumns.Columns.Add(mrfSelected);

            dataGridViewMRFColumns.Columns.Add("ColBeamNum", Texts.COLUMN_element_num);
            dataGridViewMRFColumns.Columns.Add("ColBeamElementType", Texts.COLUMN_element_section);
            dataGridViewMRFColumns.Columns.Add("ColBeamMaterial", Texts.COLUMN_element_material);

            DataGridViewColumn column = null;
            for (int i = 0; i < dataGridViewMRFColumns.Columns.Count; i++)
            {
                column = dataGridViewMRFColumns.Columns[i];
                // Only column 0, the checkbox column, is passed true.
                DataGridFormatFunction.FormatColumns(column, i == 0);
                if (i == 0)
                {
                    column.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;
                }
                else
                {
                    column.Width = GlobalCostants.COLUMNS_WIDTH_MEDIUM;
                }
            }
        }

        /// <summary>
        /// Adds one row per list entry. The shown code adds rows only here, on the first SetDialog
        /// call.
        /// </summary>
        private void AddDefiniedMRFColumn()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFColumns);
            // Rows are added in list order and users can neither add nor delete rows, so grid row
            // i stands for GetMRFColumnList[i]; the button handlers, SelectionChanged,
            // AddCancelElement and CreateNotes all index the list by row position.
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn column in ThisMainExtension.Data.mrfColumnsVerification.GetMRFColumnList)
            {
                // Cells are filled in column order: checkbox, number, section, material.
                dataGridViewMRFColumns.Rows.Add(column.ToDataGridViewElementSelection());
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFColumns);
        }

        private void UpdateTotalMRFColumns()
        {
            Data data = ThisMainExtension.Data;
            labelTotalColumns.Text = data.mrfColumnsVerification.GetMRFColumnList.Count.ToString();
        }

        /// <summary>
        /// Shows the count of SLV combinations and, separately, Data's totalSeismicCombinations
        /// value.
        /// </summary>
        private void UpdateSLVCombinationsCount()
        {
            Data data = ThisMainExtension.Data;
            labelSLVCombinations.Text = data.slvCombinationsList.Count.ToString();
            labelSelectedSeismicCombination.Text = data.totalSeismicCombinations.ToString();
        }

        /// <summary>
        /// Walks grid rows and list entries with one shared counter, which relies on row i matching
        /// list item i. The grid cell and ToBeChecked both end up true.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                row.Cells[0].Value = true;
                data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked = true;
                index++;
            }
            data.ColumnsResultsUpdated = false;
        }

        /// <summary>
        /// Same walk as buttonAll_Click, setting every mark to false.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                row.Cells[0].Value = false;
                data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked = false;
                index++;
            }
            data.ColumnsResultsUpdated = false;
        }

        /// <summary>
        /// Marks the bars listed in the edit box that are MRF columns; see AddCancelElement.
        /// </summary>
        private void buttonCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        /// <summary>
        /// Unmarks the bars listed in the edit box that are MRF columns.
        /// </summary>
        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Only checkbox cells are committed early. Edits to the text cells are committed in the
        /// normal way.
        /// </summary>
        private void dataGridViewMRFColumns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewMRFColumns.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Commits the checkbox edit at once so CellValueChanged is raised on the click
                // itself rather than when the cell later loses focus.
                dataGridViewMRFColumns.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        private void dataGridViewMRFColumns_SelectionChanged(object sender, EventArgs e)
        {
            // Only selection changes made while the grid has focus rewrite the bar list, so the
            // text the user typed is kept otherwise.
            if (dataGridViewMRFColumns.Focused)
            {
                Data data = ThisMainExtension.Data;
                // A new empty bar selection collects the bar number of each selected row. The bar
                // is found in the list at the row's own index, by the row-order rule.
                RobotSelection robSelection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in dataGridViewMRFColumns.SelectedRows)
                {
                    if (row.Index >= 0)
                    {
                        robSelection.AddText(data.mrfColumnsVerification.GetMRFColumnList[row.Index].BarNumber.ToString());
                    }
                }
                // ToText turns the chosen bars back into Robot list syntax for the edit box.
                rexEditBoxBarList.Text = robSelection.ToText();
            }
        }

        /// <summary>
        /// Returns the list position of the first column whose Definition equals the text in cell 1
        /// of the row, or -1. Cell 1 must not be null; the CellValueChanged handler checks this
        /// before calling.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data data = ThisMainExtension.Data;

            int index = 0;
            string profile = row.Cells[1].Value.ToString();
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn column in data.mrfColumnsVerification.GetMRFColumnList)
            {
                if (column.Definition == profile)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private int FindAssociateIndex(int barNumber)
        {
            Data data = ThisMainExtension.Data;

            int index = 0;
            // Linear search returning the first match, or -1 when no MRF column has that bar
            // number.
            foreach (DM2008Steel.DM2008MRFColumns.MRFColumn column in data.mrfColumnsVerification.GetMRFColumnList)
            {
                if (column.BarNumber == barNumber)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Applies add to every listed bar that is an MRF column, in both the list and the grid.
        /// Example: a text naming bars 3, 7 and 12, where only bar 7 is a column, at list index 4,
        /// sets item 4 and row 4 and ignores the other bars. An empty text gives Count 0, so
        /// nothing changes except the stale flag.
        /// </summary>
        private void AddCancelElement(bool add)
        {
            Data data = ThisMainExtension.Data;

            RobotSelection robSelection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            // The edit box holds bar numbers in Robot list syntax, parsed here into a bar
            // selection.
            robSelection.FromText(rexEditBoxBarList.Text);

            int barNum = 1;
            int indextoMark = 0;

            for (int i = 0; i < robSelection.Count; i++)
            {
                // RobotSelection.Get is 1-based, hence i + 1; a text naming bars 3 and 7 gives
                // Count 2 and Get(1) = 3, Get(2) = 7.
                barNum = robSelection.Get(i + 1);
                indextoMark = FindAssociateIndex(barNum);
                // Bars in the typed list that are not MRF columns return -1 and are skipped.
                if (indextoMark != -1)
                {

                    data.mrfColumnsVerification.GetMRFColumnList[indextoMark].ToBeChecked = add;
                    // The list index is used as the row index because row i stands for list item
                    // i, so the grid cell and the list stay in step.
                    dataGridViewMRFColumns.Rows[indextoMark].Cells[0].Value = add;
                }
            }
            // Any change to the marks makes earlier column results stale; the same flag is cleared
            // by the All and None buttons.
            data.ColumnsResultsUpdated = false;
        }

        /// <summary>
        /// Writes a three-column table of number, section and material for each marked column. The
        /// table title uses the same Title_MRF_Beams text as the beam summary.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement body = Doc.Body;
            IXHTMLElement header = body.AddHeader(1, Texts.Title_MRF_Beams);
            header.AddAttribute("align", "center");
            body.AddLineBreak();

            IXHTMLTable blockQuote = body.AddBlockquote("").AddTable();
            blockQuote.Columns = 3;
            blockQuote.AddRow();
            blockQuote.Cell[1, 1].AddText(Texts.COLUMN_element_num);
            blockQuote.Cell[1, 2].AddText(Texts.COLUMN_element_section);
            blockQuote.Cell[1, 3].AddText(Texts.COLUMN_element_material);

            Data data = ThisMainExtension.Data;

            // Table rows are 1-based and row 1 is the header, so data starts at row 2; the counter
            // moves only for marked columns, leaving no gaps. With nothing marked the table holds
            // only the header.
            int indexToWork = 2;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                // The mark is read from the list while the texts come from the grid row at the
                // same index.
                if (data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked)
                {
                    blockQuote.AddRow();
                    blockQuote.Cell[indexToWork, 1].AddText(row.Cells[1].Value.ToString());
                    blockQuote.Cell[indexToWork, 2].AddText(row.Cells[2].Value.ToString());
                    blockQuote.Cell[indexToWork, 3].AddText(row.Cells[3].Value.ToString());
                    indexToWork++;
                }
                index++;
            }
            blockQuote.AutoFormat(ROHTMLTableFormats.ROTableFormats_Classic_4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the statistics group, the four mark buttons, the bar list edit box and
        /// the grid. The four buttons' Click handlers and the grid's three events are wired here,
        /// and ApplyResources sets each control's text and placement by name.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SubControlColumnSelection));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.groupBoxStatistics = new GroupBox();
            this.labelSelectedSeismicCombination = new Label();
            this.labelSLVCombinations = new Label();
            this.label4 = new Label();
            this.labelTotalColumns = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.buttonUncheckAll = new Button();
            this.buttonNone = new Button();
            this.buttonCheckSelected = new Button();
            this.buttonAll = new Button();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.dataGridViewMRFColumns = new DataGridView();
            this.label1 = new Label();
            this.groupBoxStatistics.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewMRFColumns).BeginInit();
            base.SuspendLayout();
            this.groupBoxStatistics.Controls.Add(this.labelSelectedSeismicCombination);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.label4);
            this.groupBoxStatistics.Controls.Add(this.labelTotalColumns);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            componentResourceManager.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            componentResourceManager.ApplyResources(this.labelSelectedSeismicCombination, "labelSelectedSeismicCombination");
            this.labelSelectedSeismicCombination.Name = "labelSelectedSeismicCombination";
            componentResourceManager.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            componentResourceManager.ApplyResources(this.labelTotalColumns, "labelTotalColumns");
            this.labelTotalColumns.Name = "labelTotalColumns";
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            componentResourceManager.ApplyResources(this.buttonUncheckAll, "buttonUncheckAll");
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.UseVisualStyleBackColor = true;
            this.buttonUncheckAll.Click += new EventHandler(this.buttonUncheckAll_Click);
            componentResourceManager.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new EventHandler(this.buttonNone_Click);
            componentResourceManager.ApplyResources(this.buttonCheckSelected, "buttonCheckSelected");
            this.buttonCheckSelected.Name = "buttonCheckSelected";
            this.buttonCheckSelected.UseVisualStyleBackColor = true;
            this.buttonCheckSelected.Click += new EventHandler(this.buttonCheckSelected_Click);
            componentResourceManager.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new EventHandler(this.buttonAll_Click);
            this.rexEditBoxBarList.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.Complex = false;
            this.rexEditBoxBarList.ComplexSpaceSeparator = false;
            this.rexEditBoxBarList.ComplexUnitOnEnd = false;
            this.rexEditBoxBarList.CorrectValue = "";
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxBarList.Epsilon = 0.0;
            this.rexEditBoxBarList.InvalidCharacters = "";
            componentResourceManager.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0.0;
            this.rexEditBoxBarList.RangeMin = 0.0;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.NoRounding;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08;
            this.rexEditBoxBarList.Separator = ".";

            this.dataGridViewMRFColumns.AllowUserToAddRows = false;
            this.dataGridViewMRFColumns.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewMRFColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewMRFColumns.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewMRFColumns.DefaultCellStyle = dataGridViewCellStyle2;
            componentResourceManager.ApplyResources(this.dataGridViewMRFColumns, "dataGridViewMRFColumns");
            this.dataGridViewMRFColumns.Name = "dataGridViewMRFColumns";
            this.dataGridViewMRFColumns.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMRFColumns.RowTemplate.Height = 24;
            this.dataGridViewMRFColumns.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewMRFColumns_CellValueChanged);
            this.dataGridViewMRFColumns.CurrentCellDirtyStateChanged += new EventHandler(this.dataGridViewMRFColumns_CurrentCellDirtyStateChanged);
            this.dataGridViewMRFColumns.SelectionChanged += new EventHandler(this.dataGridViewMRFColumns_SelectionChanged);
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.groupBoxStatistics);
            base.Controls.Add(this.buttonUncheckAll);
            base.Controls.Add(this.buttonNone);
            base.Controls.Add(this.buttonCheckSelected);
            base.Controls.Add(this.buttonAll);
            base.Controls.Add(this.rexEditBoxBarList);
            base.Controls.Add(this.dataGridViewMRFColumns);
            base.Name = "SubControlColumnSelection";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((ISupportInitialize)this.dataGridViewMRFColumns).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
