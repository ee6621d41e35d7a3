/*
 * User control for choosing which concentric-bracing beams of the Robot model get verified.
 * SetDialog builds the shared list of beam verifications once, fills the grid with one row per
 * element in the same order, and shows counts of SLV combinations and beams. The buttons and the
 * bar-list edit box then switch each element's ToBeChecked flag and its grid check box together,
 * and each such change clears beamResultsUpdated. CreateNotes writes the checked beams into an
 * HTML report table, reading cell values from the grid.
 */
using Autodesk.REX.Framework;
using RobotOM;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel;
using DM2008Steel.DM2008GlobalCostants;
using REX.DM2008ConcentricBracings;
using REX.Controls.Forms;
using REX.DM2008ConcentricBracings.Resources;
using REX.DM2008ConcentricBracings.Resources.Strings;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM2008Steel.DM2008GenericBar;


namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlBeamSelection : REX.Common.REXExtensionControl
    {
        private IContainer components;
        private GroupBox groupBoxStatistics;
        private Label labelSLVCombinations;
        private Label labelTotalBeams;
        private Label label3;
        private Label label2;
        private Button buttonAll;
        /// <summary>
        /// Row N always stands for ElementList[N]; every handler and CreateNotes rely on this index
        /// match.
        /// </summary>
        private DataGridView dataGridViewBeams;
        private Label labelSLVCombinationsSelected;
        private Label label1;
        private Button buttonNone;
        private Button buttonCancelSelected;
        private Button buttonAddSelected;
        private Label label4;
        /// <summary>
        /// Holds a Robot bar-list text that AddCancelElement parses and that grid selection
        /// overwrites.
        /// </summary>
        private REXEditBox rexEditBoxBarList;

        //The below code is used to obtain a reference to the main extension object whenever needed.
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// InitializeComponent must run first so the grid, buttons and edit box exist before
        /// SetDialog uses them.
        /// </summary>
        public SubControlBeamSelection(REX.Common.REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Safe to call more than once: the bar list is refreshed each time, but the verifications,
        /// columns and rows are built only while data.beamVerifications is null, so the grid is not
        /// filled twice.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;

            IRobotSelection oSelection = (IRobotSelection)data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            // An empty selection text leaves whatever the edit box already holds.
            if (oSelection.ToText() != "") { rexEditBoxBarList.Text = oSelection.ToText(); }

            if (data.beamVerifications == null)
            {
                IREXProgress rexProgress = ThisExtension.System.SystemBase.Tools.Progress;
                rexProgress.Show(ThisExtension.GetWindowForParent());

                // Only these two element types are collected, so the grid and counts cover plain
                // and V concentric-bracing beams only.
                List<DM2008SteelElementType> dm2008ElementType = new List<DM2008SteelElementType>();
                dm2008ElementType.Add(DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS);
                dm2008ElementType.Add(DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS);

                data.beamVerifications = new DM2008ConcentricElementVerifications(data.robotApp, dm2008ElementType, data.slvCombinationsList, rexProgress);
                
                AddDataGridViewColumns();
                AddDefiniedBeams();
                UpdateLabelCombinationsCount();
                UpdateLabelBeamsCount();
            }

        }

        /// <summary>
        /// Builds six columns: index 0 is the check box and indexes 1 to 5 are storey, number,
        /// section, material and overstrength. CreateNotes reads cells 1 to 5 in this same order.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewBeams);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBeams);
            DataGridViewCheckBoxColumn ColCheck = new DataGridViewCheckBoxColumn();
            ColCheck.HeaderText = Texts.COLUMN_element_check;
            ColCheck.Name = "ColElementCheck";
            ColCheck.Width = 90;
            dataGridViewBeams.Columns.Add(ColCheck);
            dataGridViewBeams.Columns.Add("ColElementStorey", Texts.COLUMN_element_storey);
            dataGridViewBeams.Columns.Add("ColElementNum", Texts.COLUMN_element_num);
            dataGridViewBeams.Columns.Add("ColElementSection", Texts.COLUMN_element_section);
            dataGridViewBeams.Columns.Add("ColElementMaterial", Texts.COLUMN_element_material);
            dataGridViewBeams.Columns.Add("ColElementMaterialOverstrength", Texts.COLUMN_element_material_overstrength);
            DataGridViewColumn dgr = null;
            // Widths are set while fill mode is on, then mode None and AutoResizeColumns size the
            // columns to their content.
            for (int i = 0; i < dataGridViewBeams.Columns.Count; i++)
            {
                dgr = dataGridViewBeams.Columns[i];
                DataGridFormatFunction.FormatColumns(dgr, i == 0);
                if (i == 0)
                {
                    dgr.Width = 90;
                }
                else dgr.Width = 105;
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBeams);
            dataGridViewBeams.AutoResizeColumns();
        }

        /// <summary>
        /// Adds rows in ElementList order, which is what makes row index equal element index.
        /// </summary>
        private void AddDefiniedBeams()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBeams);
            Data data = ThisMainExtension.Data;

            IREXProgress rexProgress = ThisExtension.System.SystemBase.Tools.Progress;
            rexProgress.Show(ThisExtension.GetWindowForParent());
            rexProgress.Header = Texts.Progress_Title_Add_Beams;
            rexProgress.Steps = data.beamVerifications.ElementList.Count;
            rexProgress.Position = 0;
            int i = 0;
            foreach (DM2008ConcentricBracingElement beam in data.beamVerifications.ElementList)
            {
                var beamSectionRow = beam.ToDataGridViewElementSelection(ThisMainExtension.Units);
                dataGridViewBeams.Rows.Add(beamSectionRow);
                // Position is set before i grows, so with 3 elements the text reads 0/3, 1/3, 2/3
                // and the last position is Steps minus 1.
                rexProgress.Position = i;
                rexProgress.Text = i.ToString() + "/" + data.beamVerifications.ElementList.Count.ToString();
                i++;
            }
            rexProgress.Hide();
            data.FormDeactivated = false;//Questo serve per disabilitare gli eventi all'apertura della form
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBeams);
        }

        private void UpdateLabelCombinationsCount()
        {
            Data data = ThisMainExtension.Data;
            int numComb = data.slvCombinationsList.Count;
            labelSLVCombinations.Text = numComb.ToString();
            labelSLVCombinationsSelected.Text = data.TotalSelectedSLVCombination.ToString();
        }

        /// <summary>
        /// Shows ElementCount from the verifications object, not the number of grid rows.
        /// </summary>
        private void UpdateLabelBeamsCount()
        {
            int numElements = ThisMainExtension.Data.beamVerifications.ElementCount;
            labelTotalBeams.Text = numElements.ToString();
        }

        /// <summary>
        /// Walks the grid rows with a separate counter i so the same index reaches ElementList; it
        /// only works while rows and elements stay the same count.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            int i = 0;
            foreach (DataGridViewRow dataGridRow in dataGridViewBeams.Rows)
            {
                dataGridRow.Cells[0].Value = true;
                data.beamVerifications.ElementList[i].ToBeChecked = true;
                i++;
            }
            // Any change to the check state marks earlier beam results as stale.
            data.beamResultsUpdated = false;
        }

        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            int i = 0;
            foreach (DataGridViewRow dataGridRow in dataGridViewBeams.Rows)
            {
                dataGridRow.Cells[0].Value = false;
                data.beamVerifications.ElementList[i].ToBeChecked = false;
                i++;
            }
            data.beamResultsUpdated = false;
        }

        private void buttonCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonUncheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Committing at once makes a check-box click raise CellValueChanged straight away instead
        /// of waiting until the cell loses focus.
        /// </summary>
        private void dataGridViewBeams_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {// Questo serve per catturare l'evento CellValueChanged prima che il valore della cella venga cambiato
            if (dataGridViewBeams.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridViewBeams.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Acts only when the grid has focus, so selection changes made by code do not overwrite
        /// the bar list the user typed.
        /// </summary>
        private void dataGridViewBeams_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewBeams.Focused)
            {//Se il controllo ha il focus
                Data data = ThisMainExtension.Data;
                IRobotSelection selection = (IRobotSelection)data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow dataGridRow in dataGridViewBeams.SelectedRows)
                {
                    // Skips rows with a negative index before it is used to reach ElementList.
                    if (dataGridRow.Index >= 0)
                    {
                        selection.AddText(data.beamVerifications.ElementList[dataGridRow.Index].BarNumber.ToString());
                    }
                }

                rexEditBoxBarList.Text = selection.ToText();
            }
        }

        /// <summary>
        /// Compares the text in cell 2 (the number column) with each element's Definition and
        /// returns the first matching position, or -1 when none matches.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data data = ThisMainExtension.Data;
            int index = 0;
            string sectionDefinition = (string)row.Cells[2].Value;
            foreach (DM2008ConcentricBracingElement e in data.beamVerifications.ElementList)
            {
                if (e.Definition == sectionDefinition)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Parses the edit box text into a Robot bar selection and sets each listed bar's element
        /// and check box to add. Bars that are not in ElementList give -1 and are skipped; for
        /// example, with "3 7" where only bar 3 is a bracing beam, only that row changes.
        /// </summary>
        private void AddCancelElement(bool add)
        {
            Data data = ThisMainExtension.Data;
            IRobotSelection oSelection = (IRobotSelection)data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            oSelection.FromText(rexEditBoxBarList.Text);

            int barNumber = 1, index = 0;
            for (int i = 0; i < oSelection.Count; i++)
            {
                // Get is called with i + 1 because the loop counts from 0 while Get is used here
                // with positions starting at 1.
                barNumber = oSelection.Get(i + 1);
                index = FindBarAssociatedIndex(barNumber);
                if (index != -1)
                {
                    data.beamVerifications.ElementList[index].ToBeChecked = add;
                    dataGridViewBeams.Rows[index].Cells[0].Value = add;
                }

            }

            // Cleared even when no listed bar matched an element.
            data.beamResultsUpdated = false;

        }

        /// <summary>
        /// Linear search; returns the first element with this bar number, or -1.
        /// </summary>
        private int FindBarAssociatedIndex(int barNumber)
        {
            int index = 0;
            foreach (DM2008ConcentricBracingElement element in ThisMainExtension.Data.beamVerifications.ElementList)
            {
                if (element.BarNumber == barNumber)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private void buttonAddByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonRemoveByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Row 1 of the report table holds the headers, so data rows start at 2. i counts table
        /// rows and grows only for checked elements, while j follows every grid row; with four
        /// elements of which the 2nd and 4th are checked, they land in table rows 2 and 3.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement body_ = Doc.Body;
            body_.AddHeader(1, Texts.Title_CBF_Beams).AddAttribute("align", "center");
            body_.AddLineBreak();
            IXHTMLTable table_ = body_.AddBlockquote("").AddTable();
            table_.Columns = 5;
            table_.AddRow();

            table_.get_Cell(1, 1).AddText(Texts.COLUMN_element_storey);
            table_.get_Cell(1, 2).AddText(Texts.COLUMN_element_num);
            table_.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            table_.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
            table_.get_Cell(1, 5).AddText(Texts.COLUMN_element_material_overstrength);

            Data data = ThisMainExtension.Data;

            int i = 2, j = 0;
            foreach (DataGridViewRow dataGridRow in dataGridViewBeams.Rows)
            {

                if (data.beamVerifications.ElementList[j].ToBeChecked)
                {
                    table_.AddRow();
                    // Reads cells 1 to 5 as strings, so each of these cells must hold a value.
                    table_.get_Cell(i, 1).AddText(dataGridRow.Cells[1].Value.ToString());
                    table_.get_Cell(i, 2).AddText(dataGridRow.Cells[2].Value.ToString());
                    table_.get_Cell(i, 3).AddText(dataGridRow.Cells[3].Value.ToString());
                    table_.get_Cell(i, 4).AddText(dataGridRow.Cells[4].Value.ToString());
                    table_.get_Cell(i, 5).AddText(dataGridRow.Cells[5].Value.ToString());

                    i++;
                }

                j++;
            }
            // Formatting is applied after all rows exist so it covers the whole table.
            table_.AutoFormat(ROHTMLTableFormats.FMT_PAP);
        }

        /// <summary>
        /// Releases the designer components container before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies the localized layout from resources and wires the events.
        /// The grid blocks user adding and deleting of rows, which keeps the row-to-element index
        /// match, and uses full-row selection so SelectedRows is filled when SelectionChanged runs.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlBeamSelection));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            groupBoxStatistics = new GroupBox();
            labelSLVCombinationsSelected = new Label();
            label1 = new Label();
            labelSLVCombinations = new Label();
            labelTotalBeams = new Label();
            label3 = new Label();
            label2 = new Label();
            buttonAll = new Button();
            dataGridViewBeams = new DataGridView();
            buttonNone = new Button();
            buttonCancelSelected = new Button();
            buttonAddSelected = new Button();
            label4 = new Label();
            rexEditBoxBarList = new REXEditBox();
            groupBoxStatistics.SuspendLayout();
            ((ISupportInitialize)dataGridViewBeams).BeginInit();
            SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            groupBoxStatistics.Controls.Add(labelSLVCombinationsSelected);
            groupBoxStatistics.Controls.Add(label1);
            groupBoxStatistics.Controls.Add(labelSLVCombinations);
            groupBoxStatistics.Controls.Add(labelTotalBeams);
            groupBoxStatistics.Controls.Add(label3);
            groupBoxStatistics.Controls.Add(label2);
            resources.ApplyResources(groupBoxStatistics, "groupBoxStatistics");
            groupBoxStatistics.Name = "groupBoxStatistics";
            groupBoxStatistics.TabStop = false;
            // 
            // labelSLVCombinationsSelected
            // 
            resources.ApplyResources(labelSLVCombinationsSelected, "labelSLVCombinationsSelected");
            labelSLVCombinationsSelected.Name = "labelSLVCombinationsSelected";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // labelSLVCombinations
            // 
            resources.ApplyResources(labelSLVCombinations, "labelSLVCombinations");
            labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalBeams
            // 
            resources.ApplyResources(labelTotalBeams, "labelTotalBeams");
            labelTotalBeams.Name = "labelTotalBeams";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // buttonAll
            // 
            resources.ApplyResources(buttonAll, "buttonAll");
            buttonAll.Name = "buttonAll";
            buttonAll.UseVisualStyleBackColor = true;
            buttonAll.Click += new EventHandler(buttonAll_Click);
            // 
            // dataGridViewBeams
            // 
            dataGridViewBeams.AllowUserToAddRows = false;
            dataGridViewBeams.AllowUserToDeleteRows = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = Color.Gray;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewBeams.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dataGridViewBeams.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.ControlLightLight;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewBeams.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(dataGridViewBeams, "dataGridViewBeams");
            dataGridViewBeams.Name = "dataGridViewBeams";
            dataGridViewBeams.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewBeams.RowTemplate.Height = 24;
            dataGridViewBeams.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewBeams.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewBeams_CellValueChanged);
            dataGridViewBeams.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewBeams_CurrentCellDirtyStateChanged);
            dataGridViewBeams.SelectionChanged += new EventHandler(dataGridViewBeams_SelectionChanged);
            // 
            // buttonNone
            // 
            resources.ApplyResources(buttonNone, "buttonNone");
            buttonNone.Name = "buttonNone";
            buttonNone.UseVisualStyleBackColor = true;
            buttonNone.Click += new EventHandler(buttonNone_Click);
            // 
            // buttonCancelSelected
            // 
            resources.ApplyResources(buttonCancelSelected, "buttonCancelSelected");
            buttonCancelSelected.Name = "buttonCancelSelected";
            buttonCancelSelected.UseVisualStyleBackColor = true;
            buttonCancelSelected.Click += new EventHandler(buttonUncheckSelected_Click);
            // 
            // buttonAddSelected
            // 
            resources.ApplyResources(buttonAddSelected, "buttonAddSelected");
            buttonAddSelected.Name = "buttonAddSelected";
            buttonAddSelected.UseVisualStyleBackColor = true;
            buttonAddSelected.Click += new EventHandler(buttonCheckSelected_Click);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // rexEditBoxBarList
            // 
            rexEditBoxBarList.BackColor = SystemColors.Window;
            rexEditBoxBarList.ColorBackgroundDisabled = Color.LightGray;
            rexEditBoxBarList.ColorBackgroundNeutral = SystemColors.Window;
            rexEditBoxBarList.ColorBackgroundStandard = Color.LightGray;
            rexEditBoxBarList.Complex = false;
            rexEditBoxBarList.ComplexSpaceSeparator = false;
            rexEditBoxBarList.ComplexUnitOnEnd = false;
            rexEditBoxBarList.CorrectValue = "";
            rexEditBoxBarList.DataType = (REX.Controls.Common.EControlType)3;
            rexEditBoxBarList.Epsilon = 0d;
            rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(rexEditBoxBarList, "rexEditBoxBarList");
            rexEditBoxBarList.MaxTokens = 0;
            rexEditBoxBarList.MinTokens = 0;
            rexEditBoxBarList.Name = "rexEditBoxBarList";
            rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            rexEditBoxBarList.OriginalTextOnEnter = false;
            rexEditBoxBarList.RangeMax = 0d;
            rexEditBoxBarList.RangeMin = 0d;
            rexEditBoxBarList.RememberCorrect = false;
            rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            rexEditBoxBarList.RoundingIncrement = 1e-08;
            rexEditBoxBarList.Separator = ".";
            // 
            // SubControlBeamSelection
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label4);
            Controls.Add(rexEditBoxBarList);
            Controls.Add(groupBoxStatistics);
            Controls.Add(buttonCancelSelected);
            Controls.Add(buttonNone);
            Controls.Add(buttonAddSelected);
            Controls.Add(buttonAll);
            Controls.Add(dataGridViewBeams);
            Name = "SubControlBeamSelection";
            groupBoxStatistics.ResumeLayout(false);
            groupBoxStatistics.PerformLayout();
            ((ISupportInitialize)dataGridViewBeams).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }

}
