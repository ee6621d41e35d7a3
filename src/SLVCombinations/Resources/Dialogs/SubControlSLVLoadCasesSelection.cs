/*
 * Shows the seismic load cases from Data.slvLoadCasesList in a grid with a tick column, and keeps
 * each case's selected flag in step with the ticks. Ticks change through single clicks, through
 * the All and None buttons, or through the edit box, which the combo box sets to be read either as
 * a Robot case-number list or as a name substring. Each path writes the flag into the list, calls
 * SaveSelectedLoadCaseListToRobot and sets SLVCasesSelectionChanged. In number mode, selecting
 * rows writes their case numbers into the edit box. SetDialog rebuilds the rows after the list
 * changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

using DM2008Steel;
using DM2008Steel.DM2008GlobalFunctions;
using RobotOM;

namespace REX.SLVCombinations.Resources.Dialogs
{
    /// <summary>
    /// Grid for ticking seismic load cases. Row i always shows Data.slvLoadCasesList[i], and the
    /// handlers use the row index as the list index. Rows must never be sorted, added or removed
    /// except by a full refill in list order.
    /// </summary>
    public class SubControlSLVLoadCasesSelection : REXExtensionControl
    {
        private IContainer components;
        private DataGridView dataGridViewSLVLoadCases;
        private Button buttonAddSelected;
        private Button buttonAll;
        /// <summary>
        /// Holds either a Robot case-number list or a name substring, depending on comboBoxMethod.
        /// </summary>
        private REX.Controls.Forms.REXEditBox rexEditBoxSLVCases;
        private Button buttonNone;
        private Button buttonCancelSelected;
        private GroupBox groupBoxLoads;
        /// <summary>
        /// Selects how AddRemoveLoadCaseSelection and the grid's SelectionChanged handler read the
        /// edit box.
        /// </summary>
        private ComboBox comboBoxMethod;
        private Label label1;

        /// <summary>
        /// Casts the base ThisExtension to this project's Extension, so the cast throws if the
        /// control was built with another REXExtension type.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        public SubControlSLVLoadCasesSelection(REXExtension Ext)
            : base(Ext)
        {
            // InitializeComponent must run first, because it creates the combo box and grid that
            // the following calls fill.
            InitializeComponent();
            InitializeComboBoxItems();
            Data Data = ((Extension)ThisExtension).Data;
            AddDataGridViewColumns();
            // Columns size to their content while rows are added, then sizing is fixed so later
            // ticks don't resize them.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVLoadCases);
            foreach (DM2008Steel.DM2008SLVCombinations.SLV.SLVCase slvCase in Data.slvLoadCasesList)
            {
                // Rows are appended in enumeration order, and the handlers rely on that order
                // matching the list's indexer.
                AddLoadCasesToGrid(slvCase);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVLoadCases);
        }

        /// <summary>
        /// Public refresh to call after the list is replaced or reordered. Ticks are rebuilt from
        /// each case's selected flag, not kept from the old rows.
        /// </summary>
        public void SetDialog()
        {
            Data Data = ((Extension)ThisExtension).Data;
            // A full refill in list order keeps rows aligned with the list after the list has
            // changed.
            dataGridViewSLVLoadCases.Rows.Clear();
            // Clearing must come before the fill, or new rows would be appended after the old ones
            // and row i would no longer be list entry i.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVLoadCases);
            foreach (DM2008Steel.DM2008SLVCombinations.SLV.SLVCase slvCase in Data.slvLoadCasesList)
            {
                AddLoadCasesToGrid(slvCase);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVLoadCases);
        }

        private void InitializeComboBoxItems()
        {
            comboBoxMethod.Items.Add(Resources.Strings.Texts.ComboBox_Cases_Number);
            comboBoxMethod.Items.Add(Resources.Strings.Texts.ComboBox_Cases_Name);
            // Index 0 means case numbers and 1 means name filter. The handlers test these indices,
            // so keep the order.
            comboBoxMethod.SelectedIndex = 0;
        }

        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewSLVLoadCases);
            dataGridViewSLVLoadCases.Columns.Add(new DataGridViewCheckBoxColumn
            {
                HeaderText = Resources.Strings.Texts.COLUMN_load_case_check,
                Name = "ColLoadCaseCheck",
                Width = 95
            });
            // Add(name, header) creates text columns. The handlers hard-code this order: column 0
            // is the tick, 1 the case number, 3 the name.
            dataGridViewSLVLoadCases.Columns.Add("ColLoadCaseNum", Resources.Strings.Texts.COLUMN_load_case_num);
            dataGridViewSLVLoadCases.Columns.Add("ColLoadCaseLabel", Resources.Strings.Texts.COLUMN_load_case_label);
            dataGridViewSLVLoadCases.Columns.Add("ColLoadCaseName", Resources.Strings.Texts.COLUMN_load_case_name);
            dataGridViewSLVLoadCases.Columns.Add("ColLoadCaseAnalizeType", Resources.Strings.Texts.COLUMN_load_case_analize_type);
            DataGridViewColumn dataGridViewColumn = null;
            // The width set in the check box initializer is set again here to the same 95.
            for (int index = 0; index < dataGridViewSLVLoadCases.Columns.Count; ++index)
            {
                dataGridViewColumn = dataGridViewSLVLoadCases.Columns[index];
                // Columns 0 to 2 get 95 pixels, the name 200 and the analysis type 160. Only the
                // check box column is flagged to FormatColumns.
                if (index < 3)
                    dataGridViewColumn.Width = 95;
                else if (index == 3)
                    dataGridViewColumn.Width = 200;
                else if (index == 4)
                    dataGridViewColumn.Width = 160;
                DataGridFormatFunction.FormatColumns(dataGridViewColumn, index == 0);
            }
        }

        private void AddLoadCasesToGrid(DM2008Steel.DM2008SLVCombinations.SLV.SLVCase slvCase)
        {
            // The argument order must match the column order. The first value is the bool that
            // CellValueChanged casts.
            dataGridViewSLVLoadCases.Rows.Add(slvCase.selected, slvCase.caseNumber, slvCase.label, slvCase.name, slvCase.analizeType);
        }

        /// <summary>
        /// Locks the buttons and the check box column while a bulk change updates rows and list
        /// together.
        /// </summary>
        private void EnableDisableButtonsColumns(bool enabled)
        {
            buttonAll.Enabled = enabled;
            buttonNone.Enabled = enabled;
            buttonAddSelected.Enabled = enabled;
            buttonCancelSelected.Enabled = enabled;
            // Read-only ticks stop user clicks from changing rows while a bulk loop walks them.
            dataGridViewSLVLoadCases.Columns[0].ReadOnly = !enabled;
        }

        /// <summary>
        /// Walks rows with a parallel counter, so row k updates list[k]. With three rows, list[0]
        /// to list[2] become true and the list is saved. Each cell assignment also raises
        /// CellValueChanged, which writes the same flag and saves.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            EnableDisableButtonsColumns(false);
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSLVLoadCases.Rows)
            {
                dataGridViewRow.Cells[0].Value = true;
                data.slvLoadCasesList[index].selected = true;
                ++index;
            }
            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            data.SLVCasesSelectionChanged = true;
            EnableDisableButtonsColumns(true);
        }

        /// <summary>
        /// Mirror of buttonAll_Click that clears every tick and flag instead.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e)
        {
            EnableDisableButtonsColumns(false);
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (DataGridViewRow dataGridViewRow in dataGridViewSLVLoadCases.Rows)
            {
                dataGridViewRow.Cells[0].Value = false;
                data.slvLoadCasesList[index].selected = false;
                ++index;
            }
            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            data.SLVCasesSelectionChanged = true;
            EnableDisableButtonsColumns(true);
        }

        private void dataGridViewSLVLoadCases_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Only check box cells commit at once. Text cells keep normal editing.
            if (!(dataGridViewSLVLoadCases.CurrentCell is DataGridViewCheckBoxCell))
                return;
            // Commits the tick at once, so CellValueChanged fires on the click and not when the
            // cell loses focus.
            dataGridViewSLVLoadCases.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Ticks the cases matched by the edit box text.
        /// </summary>
        private void buttonAddSelected_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(true);
        }

        /// <summary>
        /// Clears the ticks of the cases matched by the edit box text.
        /// </summary>
        private void buttonCancelSelected_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(false);
        }

        private bool ContainsString(string completeString, string stringToSearch)
        {
            // Case-insensitive substring test. An empty search string matches every name.
            return completeString.IndexOf(stringToSearch, StringComparison.InvariantCultureIgnoreCase) >= 0;
        }

        /// <summary>
        /// Name mode ticks or clears every row whose name holds the text, so empty text affects all
        /// rows. Number mode lets Robot parse the text as a case list, and numbers not in the list
        /// are skipped. The list is saved in both modes, even when nothing matched.
        /// </summary>
        private void AddRemoveLoadCaseSelection(bool select)
        {
            EnableDisableButtonsColumns(false);
            Data data = ((Extension)ThisExtension).Data;
            // Only index 1 takes the name path. Any other index, including 0, is parsed by Robot.
            if (comboBoxMethod.SelectedIndex == 1)
            {
                string completeString = "";
                foreach (DataGridViewRow dataGridViewRow in dataGridViewSLVLoadCases.Rows)
                {
                    // Column 3 holds the name, and the row's Index is used directly as the list
                    // position.
                    completeString = dataGridViewRow.Cells[3].Value.ToString();
                    if (ContainsString(completeString, rexEditBoxSLVCases.Text))
                    {
                        dataGridViewRow.Cells[0].Value = select;
                        data.slvLoadCasesList[dataGridViewRow.Index].selected = select;
                        // The changed flag is set only on a match, but the save at the end runs
                        // either way.
                        data.SLVCasesSelectionChanged = true;
                    }
                }
            }
            else
            {
                // Each call creates a new case-type selection, and AddText parses the box text
                // into case numbers. Example: if it yields 2 and 7 and only case 2 is in the list,
                // at position 0, then row 0 is set and 7 gives -1 and is skipped.
                RobotSelection robotSelection = data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_CASE);
                robotSelection.AddText(rexEditBoxSLVCases.Text);
                int loadCaseNum = 0;
                int index = 0;
                // Robot selection items are numbered from 1 to Count.
                for (int selectionIndex = 1; selectionIndex <= robotSelection.Count; ++selectionIndex)
                {
                    loadCaseNum = robotSelection.Get(selectionIndex);
                    // A list position is also a row index, by the alignment rule.
                    index = FindSLVLoadCaseIndex(loadCaseNum);
                    if (index != -1)
                    {
                        data.slvLoadCasesList[index].selected = select;
                        // The list is set before the cell, because the cell assignment raises
                        // CellValueChanged, which reads the cell and saves.
                        dataGridViewSLVLoadCases.Rows[index].Cells[0].Value = select;
                        data.SLVCasesSelectionChanged = true;
                    }
                }
            }
            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            EnableDisableButtonsColumns(true);
        }

        private void buttonAddSLVCases_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(true);
        }

        private void buttonRemoveSLVCases_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(false);
        }

        private void comboBoxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Case-number text is meaningless as a name filter and the reverse, so switching mode
            // starts empty.
            rexEditBoxSLVCases.Text = "";
        }

        private void dataGridViewSLVLoadCases_SelectionChanged(object sender, EventArgs e)
        {
            // Mirrors only selections made in the focused grid, and only in case-number mode,
            // where the edit box holds a Robot case list.
            if (!dataGridViewSLVLoadCases.Focused || comboBoxMethod.SelectedIndex != 0)
                return;
            // A fresh case selection is built on each selection change, so the box reflects only
            // the rows selected now.
            IRobotSelectionFactory selections = ((Extension)ThisExtension).Data.robotApp.Project.Structure.Selections;
            RobotSelection robotSelection = selections.Create(IRobotObjectType.I_OT_CASE);
            // Column 1 holds the case number. FullRowSelect fills SelectedRows when any cell of a
            // row is clicked.
            foreach (DataGridViewRow selectedRow in dataGridViewSLVLoadCases.SelectedRows)
                robotSelection.AddText(selectedRow.Cells[1].Value.ToString());
            // Robot formats the picked numbers as selection text, which number mode later reads
            // back.
            rexEditBoxSLVCases.Text = robotSelection.ToText();
        }

        private void dataGridViewSLVLoadCases_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only tick changes matter. Edits in other columns are ignored.
            if (e.ColumnIndex != 0)
                return;
            Data data = ((Extension)ThisExtension).Data;
            // e.RowIndex is the row the event reports, and its Index is used as the list position.
            DataGridViewRow row = dataGridViewSLVLoadCases.Rows[e.RowIndex];
            // The check box column is only filled with the bool slvCase.selected, so the cast
            // holds.
            if ((bool)((DataGridViewCheckBoxCell)row.Cells[0]).Value)
                data.slvLoadCasesList[row.Index].selected = true;
            else
                data.slvLoadCasesList[row.Index].selected = false;
            // Saved on every single tick, not only when the run ends.
            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            data.SLVCasesSelectionChanged = true;
        }

        /// <summary>
        /// Linear scan. Returns the first list position with that case number, or -1 when none has
        /// it.
        /// </summary>
        private int FindSLVLoadCaseIndex(int loadCaseNum)
        {
            // Scans the list, not the grid, so the result indexes both the list and the rows.
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;
            foreach (DM2008Steel.DM2008SLVCombinations.SLV.SLVCase slvCase in data.slvLoadCasesList)
            {
                if (slvCase.caseNumber == loadCaseNum)
                    return index;
                ++index;
            }
            return -1;
        }

        /// <summary>
        /// Disposes the designer container first, then lets the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires the grid's CellValueChanged, CurrentCellDirtyStateChanged
        /// and SelectionChanged events, four button Click events and the combo's
        /// SelectedIndexChanged. Texts and layout come from the resources through ApplyResources.
        /// Users can't add or delete rows, which keeps row positions equal to list positions. The
        /// combo is a drop-down list, so its index is always one of the two added items.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlSLVLoadCasesSelection));
            dataGridViewSLVLoadCases = new DataGridView();
            buttonAddSelected = new Button();
            buttonAll = new Button();
            rexEditBoxSLVCases = new REX.Controls.Forms.REXEditBox();
            buttonNone = new Button();
            buttonCancelSelected = new Button();
            groupBoxLoads = new GroupBox();
            label1 = new Label();
            comboBoxMethod = new ComboBox();
            ((ISupportInitialize)this.dataGridViewSLVLoadCases).BeginInit();
            this.groupBoxLoads.SuspendLayout();
            this.SuspendLayout();
            this.dataGridViewSLVLoadCases.AllowUserToAddRows = false;
            this.dataGridViewSLVLoadCases.AllowUserToDeleteRows = false;
            gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle1.BackColor = SystemColors.Control;
            gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle1.ForeColor = SystemColors.WindowText;
            gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewSLVLoadCases.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
            this.dataGridViewSLVLoadCases.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridViewCellStyle2.BackColor = SystemColors.ControlLightLight;
            gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            gridViewCellStyle2.ForeColor = SystemColors.ControlText;
            gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewSLVLoadCases.DefaultCellStyle = gridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewSLVLoadCases, "dataGridViewSLVLoadCases");
            this.dataGridViewSLVLoadCases.Name = "dataGridViewSLVLoadCases";
            this.dataGridViewSLVLoadCases.RowHeadersVisible = false;
            this.dataGridViewSLVLoadCases.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSLVLoadCases.RowTemplate.Height = 24;
            this.dataGridViewSLVLoadCases.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSLVLoadCases.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewSLVLoadCases_CellValueChanged);
            this.dataGridViewSLVLoadCases.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewSLVLoadCases_CurrentCellDirtyStateChanged);
            this.dataGridViewSLVLoadCases.SelectionChanged += new EventHandler(dataGridViewSLVLoadCases_SelectionChanged);
            resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
            this.buttonAddSelected.Name = "buttonAddSelected";
            this.buttonAddSelected.UseVisualStyleBackColor = true;
            this.buttonAddSelected.Click += new EventHandler(buttonAddSelected_Click);
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new EventHandler(buttonAll_Click);
            this.rexEditBoxSLVCases.BackColor = SystemColors.Window;
            this.rexEditBoxSLVCases.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxSLVCases.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxSLVCases.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxSLVCases.Complex = false;
            this.rexEditBoxSLVCases.ComplexSpaceSeparator = false;
            this.rexEditBoxSLVCases.ComplexUnitOnEnd = false;
            this.rexEditBoxSLVCases.CorrectValue = "";
            this.rexEditBoxSLVCases.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxSLVCases.Epsilon = 0.0;
            this.rexEditBoxSLVCases.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxSLVCases, "rexEditBoxSLVCases");
            this.rexEditBoxSLVCases.MaxTokens = 0;
            this.rexEditBoxSLVCases.MinTokens = 0;
            this.rexEditBoxSLVCases.Name = "rexEditBoxSLVCases";
            this.rexEditBoxSLVCases.OnDisableAction = REX.Controls.Common.EOnDisable.EnableAndSelectAll;
            this.rexEditBoxSLVCases.OriginalTextOnEnter = false;
            this.rexEditBoxSLVCases.RangeMax = 0.0;
            this.rexEditBoxSLVCases.RangeMin = 0.0;
            this.rexEditBoxSLVCases.RememberCorrect = false;
            this.rexEditBoxSLVCases.RoundingFractional = REX.Controls.Common.EFractialRound.MM1;
            this.rexEditBoxSLVCases.RoundingIncrement = 1E-08;
            this.rexEditBoxSLVCases.Separator = ".";
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new EventHandler(buttonNone_Click);
            resources.ApplyResources(this.buttonCancelSelected, "buttonCancelSelected");
            this.buttonCancelSelected.Name = "buttonCancelSelected";
            this.buttonCancelSelected.UseVisualStyleBackColor = true;
            this.buttonCancelSelected.Click += new EventHandler(buttonCancelSelected_Click);
            this.groupBoxLoads.Controls.Add(this.label1);
            this.groupBoxLoads.Controls.Add(this.comboBoxMethod);
            this.groupBoxLoads.Controls.Add(this.rexEditBoxSLVCases);
            resources.ApplyResources(this.groupBoxLoads, "groupBoxLoads");
            this.groupBoxLoads.Name = "groupBoxLoads";
            this.groupBoxLoads.TabStop = false;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.comboBoxMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMethod.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMethod, "comboBoxMethod");
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.SelectedIndexChanged += new EventHandler(comboBoxMethod_SelectedIndexChanged);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLoads);
            this.Controls.Add(this.buttonCancelSelected);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAddSelected);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.dataGridViewSLVLoadCases);
            this.Name = nameof(SubControlSLVLoadCasesSelection);
            ((ISupportInitialize)this.dataGridViewSLVLoadCases).EndInit();
            this.groupBoxLoads.ResumeLayout(false);
            this.groupBoxLoads.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
