/*
 * Shows the concentric bracings stored in the extension's Data in a read-only grid, shows how many
 * bracings and SLV combinations exist, and lets the user edit the ductility class, the direction
 * tolerance, the number of division points and the omega sign option. The constructor binds the
 * two edit boxes to DFM keys with base-unit limits, builds the grid columns and then the rows,
 * fills the count labels and sets the ductility radio button. Event handlers write user edits back
 * into the shared Data object reached through ThisExtension, and most of them clear
 * Data.ResultsUpdated so that earlier results count as stale. SetDialog copies Data back into the
 * controls, and CreateNotes copies the grid rows into an HTML report table, so the grid must be
 * filled before a report is made.
 */
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using ROHTMLLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DM2008ConcentricBracings.Resources.Strings;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    /// <summary>
    /// A sub-panel hosted by the extension; it keeps no data of its own and reads and writes
    /// everything through the extension's Data.
    /// </summary>
    public class SubControlBracingList : REXExtensionControl
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Setting the ductility radio button at the end of construction raises its CheckedChanged
        /// handler, so building this control already calls SaveToRobot and clears ResultsUpdated.
        /// </summary>
        public SubControlBracingList(REXExtension Ext)
            : base(Ext)
        {
            // Must run first, because it creates the edit boxes, grid and labels that the DFM
            // bindings and the fill methods below use.
            this.InitializeComponent();

            // Binds each edit box to a DFM key. The handlers below read and write through these
            // same keys, so the strings must match exactly.
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxMaxDirTolerance, "MaxTolerance", EUnitType.Dimensions_Length, 1);
            this.ThisExtension.DFM.AddUnitObject(rexEditBoxPointDivision, "NumOfDivisionPoints", EUnitType.Other_Number, 1);
            // Tolerance accepted by the DFM lies in 0.0001..0.1 and the division count in 3..100,
            // in base units.
            this.ThisExtension.DFM.SetBaseMinValue("MaxTolerance", true, ConcentricBracingCostants.DIRECTION_TOL_MIN);
            this.ThisExtension.DFM.SetBaseMaxValue("MaxTolerance", true, ConcentricBracingCostants.DIRECTION_TOL_MAX);
            this.ThisExtension.DFM.SetBaseMinValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MIN);
            this.ThisExtension.DFM.SetBaseMaxValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MAX);

            // The columns must exist before rows are added, because each row array is matched to
            // the columns by position.
            this.AddDataGridViewColumns();
            // The count labels that follow are read from Data, not from the grid, so they stay
            // correct even if a row fails to render.
            this.AddDefiniedConcentricBracings();
            this.UpdateLabelBracingsCount();
            this.UpdateLabelCombinationsCount();
            this.UpdateRadioButton();

            // The omega sign is joined to the localized text at run time and replaces whatever
            // text the resources gave the check box.
            char charOmega = 'Ω';
            this.checkBoxOmegaSignActive.Text = charOmega + " " + Texts.CheckBoxSign;
        }

        /// <summary>
        /// Typed access to the extension; the cast throws InvalidCastException if the hosting
        /// extension is not an Extension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }

        /// <summary>
        /// Pushes the stored sign flag, tolerance and division count into the controls. Setting
        /// Checked raises CheckedChanged only when the value differs, and that handler just writes
        /// the same value back into Data. Both numbers are passed as base-unit values under the
        /// same keys bound in the constructor.
        /// </summary>
        public void SetDialog()
        {
            Data data = ((Extension)ThisExtension).Data;
            this.checkBoxOmegaSignActive.Checked = data.ConsiderSignForTensionBracings;

            ThisExtension.DFM.SetDataBase("MaxTolerance", data.DirectionTolerance);
            ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
        }

        private void AddDataGridViewColumns()
        {
            // General grid formatting and fill sizing are applied before any column exists, so the
            // columns added below inherit them.
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewCBFBracings);
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewCBFBracings);
            // Column order fixes the cell indices that CreateNotes reads (Cells[0] storey through
            // Cells[4] material). Reorder both together.
            this.dataGridViewCBFBracings.Columns.Add("ColBracingStorey", Texts.COLUMN_element_storey);
            this.dataGridViewCBFBracings.Columns.Add("ColBracingNum", Texts.COLUMN_element_num);
            this.dataGridViewCBFBracings.Columns.Add("ColBracingSection", Texts.COLUMN_element_section);
            this.dataGridViewCBFBracings.Columns.Add("ColBracingElementType", Texts.COLUMN_element_type);
            this.dataGridViewCBFBracings.Columns.Add("ColBracingMaterial", Texts.COLUMN_element_material);
            // Every column gets the same formatting call, so a new column added above needs no
            // extra step here.
            for (int i = 0; i < this.dataGridViewCBFBracings.Columns.Count; i++)
            {
                DataGridFormatFunction.FormatColumns(this.dataGridViewCBFBracings.Columns[i], false);
            }

            // Fill mode is on only while the columns are formatted. Switching to None before
            // AutoResizeColumns sizes each column to its content.
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewCBFBracings);
            this.dataGridViewCBFBracings.AutoResizeColumns();
        }

        private void AddDefiniedConcentricBracings()
        {
            // Fill mode is turned on only while rows are added and switched off at the end, the
            // same pattern as AddDataGridViewColumns.
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewCBFBracings);
            Data data = ((Extension)ThisExtension).Data;
            // Rows are listed X first, then V, then diagonal. UpdateLabelBracingsCount sums the
            // same three lists, so the label matches the row count.
            foreach (DM2008ConcentricBracing conc in data.concentricBracingVerifications.XConcentricBracingList)
            {
                // Each bracing builds its own row array with the storey list; its values fill the
                // five columns by position.
                dataGridViewCBFBracings.Rows.Add(conc.ToDataGridViewElementSelection(data.storeyList));
            }
            foreach (DM2008ConcentricBracing conc in data.concentricBracingVerifications.VConcentricBracingList)
            {
                dataGridViewCBFBracings.Rows.Add(conc.ToDataGridViewElementSelection(data.storeyList));
            }
            foreach (DM2008ConcentricBracing conc in data.concentricBracingVerifications.DiagonalConcentricBracingList)
            {
                dataGridViewCBFBracings.Rows.Add(conc.ToDataGridViewElementSelection(data.storeyList));
            }
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewCBFBracings);
        }

        private void UpdateLabelBracingsCount()
        {
            Data data = ((Extension)ThisExtension).Data;
            // Example: 2 V, 3 X and 1 diagonal bracing give the label text "6", the same as the
            // number of grid rows.
            int count = data.concentricBracingVerifications.VConcentricBracingList.Count;
            count += data.concentricBracingVerifications.XConcentricBracingList.Count;
            count += data.concentricBracingVerifications.DiagonalConcentricBracingList.Count;
            this.labelTotalBracings.Text = count.ToString();
        }

        /// <summary>
        /// Selects one of the two radio buttons from the stored ductility type; the CheckedChanged
        /// handler of the newly checked button then writes the type back.
        /// </summary>
        private void UpdateRadioButton()
        {
            // Any ductility type other than CDA is shown as CDB.
            if (((Extension)ThisExtension).Data.ductilicyClass.ductilityType == DM2008DuctilityType.CDA)
            {
                this.radioButtonDuctilityClassCDA.Checked = true;
                return;
            }

            this.radioButtonDcutilityClassCDB.Checked = true;
        }

        private void UpdateLabelCombinationsCount()
        {
            Data data = ((Extension)ThisExtension).Data;
            // The label pair shows all combinations and the selected ones, for example "12" and
            // "4"; the selected count comes straight from Data and is not computed here.
            int count = data.slvCombinationsList.Count;
            this.labelSLVCombinations.Text = count.ToString();
            this.labelSLVCombinationsSelected.Text = data.TotalSelectedSLVCombination.ToString();
        }

        private void radioButtonDuctilityClassCDA_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            // Switching class fires this handler on both buttons, once for the newly checked one
            // and once for the unchecked one. Both calls clear ResultsUpdated and save to Robot,
            // but only the checked one changes the type.
            if (radioButtonDuctilityClassCDA.Checked)
            {
                data.ductilicyClass.ductilityType = DM2008DuctilityType.CDA;
            }

            data.ResultsUpdated = false;
            data.ductilicyClass.SaveToRobot();
        }

        /// <summary>
        /// Same steps as the CDA handler, with CDB as the type set when this button becomes
        /// checked.
        /// </summary>
        private void radioButtonDcutilityClassCDB_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            if (radioButtonDcutilityClassCDB.Checked)
            {
                data.ductilicyClass.ductilityType = DM2008DuctilityType.CDB;
            }

            data.ResultsUpdated = false;
            data.ductilicyClass.SaveToRobot();
        }

        /// <summary>
        /// A valid value reaches Data on each keystroke, so Data follows the box while typing, and
        /// the Leave handler only repairs the last entry.
        /// </summary>
        private void rexEditBoxMaxDirTolerance_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            // Only a valid, non-empty entry reaches Data. Every keystroke still marks results as
            // stale, even one the DFM rejects.
            if (rexEditBoxMaxDirTolerance.ControlState == EControlState.eOK && rexEditBoxMaxDirTolerance.Text != "")
            {
                data.DirectionTolerance = this.ThisExtension.DFM.GetDataBase("MaxTolerance");
            }

            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Runs when focus moves away and settles the final value: a valid entry is stored,
        /// otherwise the box is reset from Data.
        /// </summary>
        private void rexEditBoxMaxDirTolerance_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            if (rexEditBoxMaxDirTolerance.ControlState == EControlState.eOK && rexEditBoxMaxDirTolerance.Text != "")
            {
                data.DirectionTolerance = this.ThisExtension.DFM.GetDataBase("MaxTolerance");
            }
            else
            {
                // On leaving with an invalid or empty entry, the last accepted tolerance is
                // written back into the box.
                this.ThisExtension.DFM.SetDataBase("MaxTolerance", data.DirectionTolerance);
            }

            data.ResultsUpdated = false;
        }

        private void rexEditBoxPointDivision_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            // Example: a valid entry of 12.6 is stored as 12 points.
            if (rexEditBoxPointDivision.ControlState == EControlState.eOK && rexEditBoxPointDivision.Text != "")
            {
                // The DFM value is a double, and the cast truncates it to a whole number of
                // points.
                data.NumOfDivisionPoint = (int)this.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }

            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Same repair step as the tolerance Leave handler, here for the division count key.
        /// </summary>
        private void rexEditBoxPointDivision_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            if (rexEditBoxPointDivision.ControlState == EControlState.eOK && rexEditBoxPointDivision.Text != "")
            {
                data.NumOfDivisionPoint = (int)this.ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }
            else
            {
                // On leaving with an invalid or empty entry, the last accepted division count is
                // restored in the box.
                this.ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
            }

            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Unlike the other handlers, changing the sign option does not clear ResultsUpdated.
        /// </summary>
        private void checkBoxOmegaSignActive_CheckedChanged(object sender, EventArgs e)
        {
            ((Extension)ThisExtension).Data.ConsiderSignForTensionBracings = this.checkBoxOmegaSignActive.Checked;
        }

        /// <summary>
        /// Writes the bracing grid into the report as a five-column table. Row 1 holds the headers
        /// and data starts at row 2, because table cells are 1-based.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            // Builds a centered level-1 title, a line break and an indented block that holds the
            // table.
            IXHTMLElement body = Doc.Body;

            body.AddHeader(1, Texts.Title_CBF_Links).AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLElement horizontalIndent = body.AddBlockquote("");
            IXHTMLTable table = horizontalIndent.AddTable();
            table.Columns = 5;
            // A row must be added before its cells are written; this first row carries the same
            // header texts as the grid columns.
            table.AddRow();

            table.get_Cell(1, 1).AddText(Texts.COLUMN_element_storey);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_element_num);
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_element_type);
            table.get_Cell(1, 5).AddText(Texts.COLUMN_element_material);

            // The table row index runs one ahead of the grid row count, so grid row 0 becomes
            // table row 2.
            int rowIndex = 2;
            foreach (DataGridViewRow row in this.dataGridViewCBFBracings.Rows)
            {
                table.AddRow();
                // Every grid cell must hold a value here, since ToString is called on it directly.
                table.get_Cell(rowIndex, 1).AddText(row.Cells[0].Value.ToString());
                table.get_Cell(rowIndex, 2).AddText(row.Cells[1].Value.ToString());
                table.get_Cell(rowIndex, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(rowIndex, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(rowIndex, 5).AddText(row.Cells[4].Value.ToString());

                rowIndex++;
            }

            // Formatting is applied after all rows exist so that it covers the whole table.
            table.AutoFormat(ROHTMLTableFormats.AF_ReversedBorderGrid);
        }

        /// <summary>
        /// Releases the designer container, then lets the base control dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlBracingList));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.groupBoxStatistics = new GroupBox();
            this.labelSLVCombinationsSelected = new Label();
            this.label4 = new Label();
            this.labelSLVCombinations = new Label();
            this.labelTotalBracings = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.dataGridViewCBFBracings = new DataGridView();
            this.groupBoxStructureDuctility = new GroupBox();
            this.radioButtonDcutilityClassCDB = new RadioButton();
            this.radioButtonDuctilityClassCDA = new RadioButton();
            this.rexEditBoxMaxDirTolerance = new REXEditBox();
            this.label1 = new Label();
            this.groupBoxDirection = new GroupBox();
            this.checkBoxOmegaSignActive = new CheckBox();
            this.rexEditBoxPointDivision = new REXEditBox();
            this.label7 = new Label();
            this.groupBoxStatistics.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewCBFBracings)).BeginInit();
            this.groupBoxStructureDuctility.SuspendLayout();
            this.groupBoxDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.AccessibleDescription = null;
            this.groupBoxStatistics.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.BackgroundImage = null;
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinationsSelected);
            this.groupBoxStatistics.Controls.Add(this.label4);
            this.groupBoxStatistics.Controls.Add(this.labelSLVCombinations);
            this.groupBoxStatistics.Controls.Add(this.labelTotalBracings);
            this.groupBoxStatistics.Controls.Add(this.label3);
            this.groupBoxStatistics.Controls.Add(this.label2);
            this.groupBoxStatistics.Font = null;
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSLVCombinationsSelected
            // 
            this.labelSLVCombinationsSelected.AccessibleDescription = null;
            this.labelSLVCombinationsSelected.AccessibleName = null;
            resources.ApplyResources(this.labelSLVCombinationsSelected, "labelSLVCombinationsSelected");
            this.labelSLVCombinationsSelected.Font = null;
            this.labelSLVCombinationsSelected.Name = "labelSLVCombinationsSelected";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // labelSLVCombinations
            // 
            this.labelSLVCombinations.AccessibleDescription = null;
            this.labelSLVCombinations.AccessibleName = null;
            resources.ApplyResources(this.labelSLVCombinations, "labelSLVCombinations");
            this.labelSLVCombinations.Font = null;
            this.labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalBracings
            // 
            this.labelTotalBracings.AccessibleDescription = null;
            this.labelTotalBracings.AccessibleName = null;
            resources.ApplyResources(this.labelTotalBracings, "labelTotalBracings");
            this.labelTotalBracings.Font = null;
            this.labelTotalBracings.Name = "labelTotalBracings";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // dataGridViewCBFBracings
            // 
            this.dataGridViewCBFBracings.AccessibleDescription = null;
            this.dataGridViewCBFBracings.AccessibleName = null;
            this.dataGridViewCBFBracings.AllowUserToAddRows = false;
            this.dataGridViewCBFBracings.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewCBFBracings, "dataGridViewCBFBracings");
            this.dataGridViewCBFBracings.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewCBFBracings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCBFBracings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridViewCBFBracings.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCBFBracings.Font = null;
            this.dataGridViewCBFBracings.Name = "dataGridViewCBFBracings";
            this.dataGridViewCBFBracings.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCBFBracings.RowTemplate.Height = 24;
            this.dataGridViewCBFBracings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // groupBoxStructureDuctility
            // 
            this.groupBoxStructureDuctility.AccessibleDescription = null;
            this.groupBoxStructureDuctility.AccessibleName = null;
            resources.ApplyResources(this.groupBoxStructureDuctility, "groupBoxStructureDuctility");
            this.groupBoxStructureDuctility.BackgroundImage = null;
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDcutilityClassCDB);
            this.groupBoxStructureDuctility.Controls.Add(this.radioButtonDuctilityClassCDA);
            this.groupBoxStructureDuctility.Font = null;
            this.groupBoxStructureDuctility.Name = "groupBoxStructureDuctility";
            this.groupBoxStructureDuctility.TabStop = false;
            // 
            // radioButtonDcutilityClassCDB
            // 
            this.radioButtonDcutilityClassCDB.AccessibleDescription = null;
            this.radioButtonDcutilityClassCDB.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDcutilityClassCDB, "radioButtonDcutilityClassCDB");
            this.radioButtonDcutilityClassCDB.BackgroundImage = null;
            this.radioButtonDcutilityClassCDB.Font = null;
            this.radioButtonDcutilityClassCDB.Name = "radioButtonDcutilityClassCDB";
            this.radioButtonDcutilityClassCDB.TabStop = true;
            this.radioButtonDcutilityClassCDB.UseVisualStyleBackColor = true;
            this.radioButtonDcutilityClassCDB.CheckedChanged += new EventHandler(this.radioButtonDcutilityClassCDB_CheckedChanged);
            // 
            // radioButtonDuctilityClassCDA
            // 
            this.radioButtonDuctilityClassCDA.AccessibleDescription = null;
            this.radioButtonDuctilityClassCDA.AccessibleName = null;
            resources.ApplyResources(this.radioButtonDuctilityClassCDA, "radioButtonDuctilityClassCDA");
            this.radioButtonDuctilityClassCDA.BackgroundImage = null;
            this.radioButtonDuctilityClassCDA.Font = null;
            this.radioButtonDuctilityClassCDA.Name = "radioButtonDuctilityClassCDA";
            this.radioButtonDuctilityClassCDA.TabStop = true;
            this.radioButtonDuctilityClassCDA.UseVisualStyleBackColor = true;
            this.radioButtonDuctilityClassCDA.CheckedChanged += new EventHandler(this.radioButtonDuctilityClassCDA_CheckedChanged);
            // 
            // rexEditBoxMaxDirTolerance
            // 
            this.rexEditBoxMaxDirTolerance.AccessibleDescription = null;
            this.rexEditBoxMaxDirTolerance.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxMaxDirTolerance, "rexEditBoxMaxDirTolerance");
            this.rexEditBoxMaxDirTolerance.BackColor = SystemColors.Window;
            this.rexEditBoxMaxDirTolerance.BackgroundImage = null;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxMaxDirTolerance.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxMaxDirTolerance.Complex = false;
            this.rexEditBoxMaxDirTolerance.ComplexSpaceSeparator = false;
            this.rexEditBoxMaxDirTolerance.ComplexUnitOnEnd = false;
            this.rexEditBoxMaxDirTolerance.CorrectValue = "";
            this.rexEditBoxMaxDirTolerance.DataType = EControlType.Double;
            this.rexEditBoxMaxDirTolerance.Epsilon = 0;
            this.rexEditBoxMaxDirTolerance.Font = null;
            this.rexEditBoxMaxDirTolerance.InvalidCharacters = "";
            this.rexEditBoxMaxDirTolerance.MaxTokens = 0;
            this.rexEditBoxMaxDirTolerance.MinTokens = 0;
            this.rexEditBoxMaxDirTolerance.Name = "rexEditBoxMaxDirTolerance";
            this.rexEditBoxMaxDirTolerance.OnDisableAction = EOnDisable.ReadOnly;
            this.rexEditBoxMaxDirTolerance.OriginalTextOnEnter = false;
            this.rexEditBoxMaxDirTolerance.RangeMax = 0;
            this.rexEditBoxMaxDirTolerance.RangeMin = 0;
            this.rexEditBoxMaxDirTolerance.RememberCorrect = false;
            this.rexEditBoxMaxDirTolerance.RoundingFractional = EFractialRound.NONE;
            this.rexEditBoxMaxDirTolerance.RoundingIncrement = 1E-08;
            this.rexEditBoxMaxDirTolerance.Separator = ".";
            this.rexEditBoxMaxDirTolerance.TextChanged += new EventHandler(this.rexEditBoxMaxDirTolerance_TextChanged);
            this.rexEditBoxMaxDirTolerance.Leave += new EventHandler(this.rexEditBoxMaxDirTolerance_Leave);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.AccessibleDescription = null;
            this.groupBoxDirection.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDirection, "groupBoxDirection");
            this.groupBoxDirection.BackgroundImage = null;
            this.groupBoxDirection.Controls.Add(this.checkBoxOmegaSignActive);
            this.groupBoxDirection.Controls.Add(this.rexEditBoxPointDivision);
            this.groupBoxDirection.Controls.Add(this.label7);
            this.groupBoxDirection.Controls.Add(this.label1);
            this.groupBoxDirection.Controls.Add(this.rexEditBoxMaxDirTolerance);
            this.groupBoxDirection.Font = null;
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.TabStop = false;
            // 
            // checkBoxOmegaSignActive
            // 
            this.checkBoxOmegaSignActive.AccessibleDescription = null;
            this.checkBoxOmegaSignActive.AccessibleName = null;
            resources.ApplyResources(this.checkBoxOmegaSignActive, "checkBoxOmegaSignActive");
            this.checkBoxOmegaSignActive.BackgroundImage = null;
            this.checkBoxOmegaSignActive.Checked = true;
            this.checkBoxOmegaSignActive.CheckState = CheckState.Checked;
            this.checkBoxOmegaSignActive.Font = null;
            this.checkBoxOmegaSignActive.Name = "checkBoxOmegaSignActive";
            this.checkBoxOmegaSignActive.UseVisualStyleBackColor = true;
            this.checkBoxOmegaSignActive.CheckedChanged += new EventHandler(this.checkBoxOmegaSignActive_CheckedChanged);
            // 
            // rexEditBoxPointDivision
            // 
            this.rexEditBoxPointDivision.AccessibleDescription = null;
            this.rexEditBoxPointDivision.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxPointDivision, "rexEditBoxPointDivision");
            this.rexEditBoxPointDivision.BackColor = SystemColors.Window;
            this.rexEditBoxPointDivision.BackgroundImage = null;
            this.rexEditBoxPointDivision.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxPointDivision.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxPointDivision.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxPointDivision.Complex = false;
            this.rexEditBoxPointDivision.ComplexSpaceSeparator = false;
            this.rexEditBoxPointDivision.ComplexUnitOnEnd = false;
            this.rexEditBoxPointDivision.CorrectValue = "";
            this.rexEditBoxPointDivision.DataType = EControlType.Double;
            this.rexEditBoxPointDivision.Epsilon = 0;
            this.rexEditBoxPointDivision.Font = null;
            this.rexEditBoxPointDivision.InvalidCharacters = "";
            this.rexEditBoxPointDivision.MaxTokens = 0;
            this.rexEditBoxPointDivision.MinTokens = 0;
            this.rexEditBoxPointDivision.Name = "rexEditBoxPointDivision";
            this.rexEditBoxPointDivision.OnDisableAction = EOnDisable.ReadOnly;
            this.rexEditBoxPointDivision.OriginalTextOnEnter = false;
            this.rexEditBoxPointDivision.RangeMax = 0;
            this.rexEditBoxPointDivision.RangeMin = 0;
            this.rexEditBoxPointDivision.RememberCorrect = false;
            this.rexEditBoxPointDivision.RoundingFractional = EFractialRound.NONE;
            this.rexEditBoxPointDivision.RoundingIncrement = 1E-08;
            this.rexEditBoxPointDivision.Separator = ".";
            this.rexEditBoxPointDivision.TextChanged += new EventHandler(this.rexEditBoxPointDivision_TextChanged);
            this.rexEditBoxPointDivision.Leave += new EventHandler(this.rexEditBoxPointDivision_Leave);
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Font = null;
            this.label7.Name = "label7";
            // 
            // SubControlBracingList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxDirection);
            this.Controls.Add(this.groupBoxStructureDuctility);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.dataGridViewCBFBracings);
            this.Font = null;
            this.Name = "SubControlBracingList";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewCBFBracings)).EndInit();
            this.groupBoxStructureDuctility.ResumeLayout(false);
            this.groupBoxStructureDuctility.PerformLayout();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.ResumeLayout(false);

        }
        private GroupBox groupBoxStatistics;
        /// <summary>
        /// The count labels are filled only in the constructor, so they show the Data counts from
        /// when the control was built.
        /// </summary>
        private Label labelSLVCombinations;
        private Label labelTotalBracings;
        private Label label3;
        private Label label2;
        private DataGridView dataGridViewCBFBracings;
        private GroupBox groupBoxStructureDuctility;
        /// <summary>
        /// Both ductility buttons sit in one group box, which makes them mutually exclusive; their
        /// handlers are wired in InitializeComponent.
        /// </summary>
        private RadioButton radioButtonDcutilityClassCDB;
        private RadioButton radioButtonDuctilityClassCDA;
        /// <summary>
        /// Both edit boxes use the Double data type, which is why the division count handler casts
        /// the DFM value to int.
        /// </summary>
        private REXEditBox rexEditBoxMaxDirTolerance;
        private Label label1;
        private GroupBox groupBoxDirection;
        private REXEditBox rexEditBoxPointDivision;
        private Label label7;
        private Label labelSLVCombinationsSelected;
        private Label label4;
        /// <summary>
        /// Starts checked in the designer, and SetDialog later overwrites this with the value
        /// stored in Data.
        /// </summary>
        private CheckBox checkBoxOmegaSignActive;

        #endregion
    }
}
