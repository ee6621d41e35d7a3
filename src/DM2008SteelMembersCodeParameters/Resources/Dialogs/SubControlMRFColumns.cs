/*
 * Shows the steel elements held in data.mrfColumns in a read-only grid and lets the user apply one
 * set of buckling parameters to a chosen set of bars. The constructor binds the two beta boxes to
 * the unit manager, then builds the grid columns and fills one row per element, in list order.
 * SetDialog pushes the stored betas into the boxes, and SetData rebuilds the column list and
 * refills the grid. The apply button turns the selection text into a bar selection. ModifyElements
 * then writes schema parameters for each matching column and updates that column's row. Selecting
 * grid rows rewrites the selection text, and CreateNotes copies the grid text into a report table;
 * all of these work on the Data object reached through the extension.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using ROHTMLLib;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    /// <summary>
    /// Panel listing MRF columns, with their per-element buckling betas, diagram types and active
    /// axes. Edits are written to the schema and mirrored in the grid.
    /// </summary>
    public class SubControlMRFColumns : REX.Common.REXExtensionControl
    {
        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private RadioButton radioButtonZ;
        private RadioButton radioButtonY;
        private RadioButton radioButtonYZ;
        private Label label5;
        private REXEditBox rexEditBoxElementBetaZ;
        private Label label4;
        private REXEditBox rexEditBoxElementBetaY;
        private GroupBox groupBoxDirZ;
        private RadioButton radioButtonZtype2;
        private RadioButton radioButtonZtype1;
        private GroupBox groupBoxDirY;
        private RadioButton radioButtonYtype2;
        private RadioButton radioButtonYtype1;
        private Button buttonApplyBuckling;
        private DataGridView dataGridViewElementBuckling;
        private REXEditBox rexEditBoxSelection;
        private Label label1;

        // Properties
        internal Extension ThisMainExtension => (Extension)base.ThisExtension;

        // Constructors
        public SubControlMRFColumns(REX.Common.REXExtension Ext) : base(Ext)
        {
            // This must run first, because every control used below is created there.
            InitializeComponent();

            // Both betas are bound to unit conversion and limited to 0.1 to 10 in base units.
            base.ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaY, "MRFColumnBetaY", EUnitType.Dimensions_Length, 1);
            // The string keys given here are the names later passed to SetDataBase and
            // GetDataBase, so each box is reached through its key.
            base.ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaZ, "MRFColumnBetaZ", EUnitType.Dimensions_Length, 1);
            base.ThisExtension.DFM.SetBaseMinValue("MRFColumnBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            base.ThisExtension.DFM.SetBaseMaxValue("MRFColumnBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);
            base.ThisExtension.DFM.SetBaseMinValue("MRFColumnBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            base.ThisExtension.DFM.SetBaseMaxValue("MRFColumnBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);

            // Columns must exist before any row is added, since each row is added as six values
            // placed by column position.
            this.AddDataGridViewColumns();
            // The rows come from data.mrfColumns as it stands when the control is built.
            this.AddDefiniedMRFColumns();

            // This is the same cast that ThisMainExtension performs.
            Data data = ((Extension)base.ThisExtension).Data;
            // The selection box starts out showing the bars currently selected in the structure.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        // Methods
        public void SetDialog()
        {
            // Hands the stored betas to the unit manager as base values, which shows them in the
            // two boxes. The grid is not refilled here.
            Data data = ((Extension)base.ThisExtension).Data;
            base.ThisExtension.DFM.SetDataBase("MRFColumnBetaY", data.MRFColumnBetaY);
            base.ThisExtension.DFM.SetDataBase("MRFColumnBetaZ", data.MRFColumnBetaZ);

            // The selection text is read again each time the dialog is set, so it follows changes
            // made in the structure since the last call.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        /// <summary>
        /// Refreshes the selection text, rebuilds the column list from the current steel element
        /// list and redraws all rows from the schema.
        /// </summary>
        public void SetData()
        {
            Data data = ((Extension)base.ThisExtension).Data;

            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
            // The list is rebuilt before the grid is refilled. The grid must follow, because
            // ModifyElements maps list indices to row indices.
            data.mrfColumns = data.ParametersManager.GetMRFColumns(data.steelElementList);
            
            this.AddDefiniedMRFColumns();
        }

        /// <summary>
        /// Adds six columns whose positions match the six values filled per row in
        /// AddDefiniedMRFColumns and the cell indices 0 to 5 used by SetRowValues, SelectionChanged
        /// and CreateNotes.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewElementBuckling);
            dataGridViewElementBuckling.Columns.Add("ColumnElementNum", REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            // The beta headers are literal symbols, while the other headers come from the
            // localized texts.
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            dataGridViewElementBuckling.Columns.Add("ColumnElementActive", REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);

            // Columns are read-only and not sortable. Values change only through the apply button,
            // and row order must stay equal to the order of data.mrfColumns.
            for (int i = 0; i < dataGridViewElementBuckling.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridViewElementBuckling.Columns[i];
                column.ReadOnly = true;
                column.MinimumWidth = 50;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridFormatFunction.FormatColumns(column, false);
            }
        }

        /// <summary>
        /// For each column in data.mrfColumns, reads five schema parameters by the element's
        /// uniqueID, turns them into display text and adds one row. Stored text that does not parse
        /// as a number makes Parse throw, leaving only the rows added before that element.
        /// </summary>
        private void AddDefiniedMRFColumns()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);
            // Refills start empty because SetData calls this again after the constructor.
            dataGridViewElementBuckling.Rows.Clear();

            Data data = ((Extension)base.ThisExtension).Data;

            // One buffer is passed by ref to every parameter read below. Each Parse reads whatever
            // the preceding call left in it.
            string value = "";

            foreach (SteelElement mrfColumn in data.mrfColumns)
            {
                object[] values = new object[6];
                // Cell 0 holds the bar number as plain text, which SelectionChanged later passes
                // back to a selection.
                values[0] = mrfColumn.elementNumber.ToString();

                data.schema.GetElementParameterValue(mrfColumn.uniqueID, "BucklingBetaY", ref value);
                // The value was written with betaY.ToString() in the current culture, so this
                // Parse relies on the same culture.
                values[1] = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(base.ThisExtension.Units, double.Parse(value), EUnitType.Dimensions_Length, false);
                data.schema.GetElementParameterValue(mrfColumn.uniqueID, "BucklingBetaZ", ref value);
                values[2] = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(base.ThisExtension.Units, double.Parse(value), EUnitType.Dimensions_Length, false);

                data.schema.GetElementParameterValue(mrfColumn.uniqueID, "BucklingYDiagram", ref value);
                // Diagram types are stored as integers and shown as the text the shared buckling
                // helper gives for them.
                values[3] = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(value));
                data.schema.GetElementParameterValue(mrfColumn.uniqueID, "BucklingZDiagram", ref value);
                values[4] = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(value));

                data.schema.GetElementParameterValue(mrfColumn.uniqueID, "BucklingType", ref value);
                int bucklAxis = int.Parse(value);
                // Stored value 0 means both axes, 1 means Y only, and any other value means Z.
                // This must agree with the integer that SetSteelElementValue writes from
                // BucklingAxis.
                if (bucklAxis == 0)
                    values[5] = BucklingAxis.YZ.ToString();
                else if (bucklAxis == 1)
                    values[5] = BucklingAxis.Y.ToString();
                else
                    values[5] = BucklingAxis.Z.ToString();

                // The array order is the column order, so values[5] lands in the active-axis
                // column.
                dataGridViewElementBuckling.Rows.Add(values);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);
        }

        /// <summary>
        /// Runs on every text change and commits the value only when the box reports it as valid.
        /// </summary>
        private void rexEditBoxElementBetaY_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;
            // Only valid, non-empty text is committed, so the stored beta keeps its last good
            // value while the user is typing.
            if (rexEditBoxElementBetaY.ControlState == EControlState.eOK && rexEditBoxElementBetaY.Text != "")
            {
                // GetDataBase gives the value in base units, which is the form the schema and the
                // grid formatting receive later.
                data.MRFColumnBetaY = base.ThisExtension.DFM.GetDataBase("MRFColumnBetaY");
            }
        }

        private void rexEditBoxElementBetaZ_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;
            if (rexEditBoxElementBetaZ.ControlState == EControlState.eOK && rexEditBoxElementBetaZ.Text != "")
            {
                data.MRFColumnBetaZ = base.ThisExtension.DFM.GetDataBase("MRFColumnBetaZ");
            }
        }

        /// <summary>
        /// Handles leaving the box. Unlike TextChanged, it also repairs the box when its text is
        /// empty or invalid.
        /// </summary>
        private void rexEditBoxElementBetaY_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;

            // On leaving, invalid or empty text is replaced by the last committed value, so the
            // box never stays out of step with data.
            if (rexEditBoxElementBetaY.ControlState == (EControlState.eOK) && rexEditBoxElementBetaY.Text != "")
                data.MRFColumnBetaY = base.ThisExtension.DFM.GetDataBase("MRFColumnBetaY");
            else
                base.ThisExtension.DFM.SetDataBase("MRFColumnBetaY", data.MRFColumnBetaY);
        }

        private void rexEditBoxElementBetaZ_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)base.ThisExtension).Data;

            if (rexEditBoxElementBetaZ.ControlState == (EControlState.eOK) && rexEditBoxElementBetaZ.Text != "")
                data.MRFColumnBetaZ = base.ThisExtension.DFM.GetDataBase("MRFColumnBetaZ");
            else
                base.ThisExtension.DFM.SetDataBase("MRFColumnBetaZ", data.MRFColumnBetaZ);
        }

        /// <summary>
        /// Applies the current beta, diagram and axis choices to every bar named in the selection
        /// box.
        /// </summary>
        private void buttonApplyBuckling_Click(object sender, EventArgs e)
        {
            // The button stays off until ModifyElements returns.
            buttonApplyBuckling.Enabled = false;
            // A new bar selection is created, so the structure's own current selection is left
            // unchanged.
            RobotOM.RobotSelection selection = ((Extension)base.ThisExtension).Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            // Applies the text in the selection box, so typed bar lists work as well as rows
            // picked in the grid.
            selection.FromText(rexEditBoxSelection.Text);

            // This runs on the UI thread, so the button is off only while the schema and grid
            // updates are in progress.
            this.ModifyElements(selection);
            buttonApplyBuckling.Enabled = true;
        }

        /// <summary>
        /// Rewrites the selection box so that it names exactly the bars of the selected grid rows.
        /// </summary>
        private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only while the grid has focus, so selection changes raised by Rows.Clear or
            // Rows.Add during a refill do not overwrite the selection box.
            if (this.dataGridViewElementBuckling.Focused)
            { 
                // Starts empty, so rows that are no longer selected drop out of the text.
                RobotOM.RobotSelection sel = ((Extension)base.ThisExtension).Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in this.dataGridViewElementBuckling.Rows)
                {
                    if (row.Selected)
                    {
                        // Cell 0 holds the bar number as text, which the selection accepts
                        // directly.
                        sel.AddText(row.Cells[0].Value.ToString());
                    }
                }
                // ToText writes the combined selection back in the selection's own text form.
                this.rexEditBoxSelection.Text = sel.ToText();
            }
        }

        /// <summary>
        /// Reads the radio buttons once, then looks up each selected bar in data.mrfColumns and
        /// updates both the schema and the grid row at the index found. For example, with selection
        /// "3 7" and mrfColumns holding bars 7 and 9, if bar 3 gives a negative index it is
        /// skipped, and bar 7 gives index 0, so element 0 and row 0 get the new values.
        /// </summary>
        private void ModifyElements(RobotOM.RobotSelection selection)
        {
            Data data = ((Extension)base.ThisExtension).Data;

            // Diagram types are stored as 1 or 2, depending on which of the two radio buttons is
            // checked.
            int diagramTypeY = radioButtonYtype1.Checked ? 1 : 2;
            // Only the type-1 buttons are tested, so any state other than type 1 checked is stored
            // as 2.
            int diagramTypeZ = radioButtonZtype1.Checked ? 1 : 2;
            // Y_AND_Z is kept when neither the Y nor the Z radio button is checked.
            BucklingAxis bucklingAxis = BucklingAxis.YZ;
            if (radioButtonY.Checked) bucklingAxis = BucklingAxis.Y;
            else if (radioButtonZ.Checked) bucklingAxis = BucklingAxis.Z;
          

            // These are overwritten on each pass of the loop before they are used.
            SteelElement element = null;
            DataGridViewRow gridRow = null;
            int elemNum = 1;
            int index = -1;

            for (int i = 0; i < selection.Count; i++)
            {
                // Selection items are read with indices 1 to Count, hence i + 1.
                elemNum = selection.Get(i + 1);
                index = data.GetElementIndex(data.mrfColumns, elemNum);

                // Bars in the selection that are not MRF columns are skipped without notice.
                if (index >= 0)
                {
                    element = data.mrfColumns[index];
                    // Grid rows are added in the same order as data.mrfColumns, so one index
                    // serves both. Rebuilding the list without refilling the grid, or making the
                    // grid sortable, breaks this.
                    gridRow = this.dataGridViewElementBuckling.Rows[index];

                    // Every matched bar gets the same betas, taken from data as last committed by
                    // the edit boxes.
                    SetSteelElementValue(element, data.MRFColumnBetaY, data.MRFColumnBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);
                    SetRowValues(gridRow, data.MRFColumnBetaY, data.MRFColumnBetaZ, diagramTypeY, diagramTypeZ, bucklingAxis);
                }
            }

        }

        /// <summary>
        /// Formats values the same way as AddDefiniedMRFColumns, so an updated row matches what a
        /// full refill would show. Cell 0, the bar number, is not touched.
        /// </summary>
        private void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            row.Cells[1].Value = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(base.ThisExtension.Units, betaY, EUnitType.Dimensions_Length, false);
            row.Cells[2].Value = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(base.ThisExtension.Units, betaZ, EUnitType.Dimensions_Length, false);
            row.Cells[3].Value = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
            row.Cells[4].Value = DM2008Steel.DM2008GlobalFunctions.BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);
            // The enum name matches the text the refill writes for the same stored axis.
            row.Cells[5].Value = bucklingAxis.ToString();
        }

        /// <summary>
        /// Stores all five buckling parameters of one element in the schema as strings, keyed by
        /// the element's uniqueID.
        /// </summary>
        private void SetSteelElementValue(SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            Data data = ((Extension)base.ThisExtension).Data;

            // The betas are written as they came from the edit boxes, in base units.
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
            // Diagram types are written as the text of the integer, "1" or "2".
            data.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());
            // The enum's integer value is stored. The read side in AddDefiniedMRFColumns maps 0, 1
            // and any other value back to an axis.
            int backlAxis = (int)bucklingAxis;
            data.schema.SetElementParameter(element.uniqueID, "BucklingType", backlAxis.ToString());
        }

        /// <summary>
        /// Builds the report table from the grid's formatted cell text, so the report shows exactly
        /// what the grid displays. An empty grid gives a table with only the header row.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            // A title line precedes the table inside the given report element.
            poem.AddLineBreak();
            poem.AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Title_MRF_Columns);
            poem.AddLineBreak();

            // Six columns, matching the six grid columns in the same order.
            IXHTMLTable table = poem.AddTable();
            table.Columns = 6;
            table.AddRow();
            table.get_Cell(1, 1).AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            table.get_Cell(1, 2).AddSymbol("B");
            table.get_Cell(1, 2).AddSubscript("y");
            table.get_Cell(1, 3).AddSymbol("B");
            table.get_Cell(1, 3).AddSubscript("z");
            table.get_Cell(1, 4).AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            table.get_Cell(1, 5).AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            table.get_Cell(1, 6).AddText(REX.DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);
            // Table cells are 1-based. Row 1 is the header, so data rows start at 2.
            int rowCount = 2;

            foreach (DataGridViewRow row in this.dataGridViewElementBuckling.Rows)
            {
                table.AddRow();
                // Every row added by the grid code carries six non-null values, so each cell can
                // be turned into text.
                table.get_Cell(rowCount, 1).AddText(row.Cells[0].Value.ToString());
                table.get_Cell(rowCount, 2).AddText(row.Cells[1].Value.ToString());
                table.get_Cell(rowCount, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(rowCount, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(rowCount, 5).AddText(row.Cells[4].Value.ToString());
                table.get_Cell(rowCount, 6).AddText(row.Cells[5].Value.ToString());
                rowCount++;
            }

            // The list format is applied after all rows exist, so it covers the header and every
            // data row.
            table.AutoFormat(ROHTMLTableFormats.XHTMLTF_LIST_2);
            return table;
        }

        /// <summary>
        /// Releases the components container, and the base call disposes the control and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls and applies their localized text and layout from
        /// the resources. It checks radioButtonYZ and both type-1 buttons, so the defaults are both
        /// axes and diagram type 1. It connects the beta TextChanged and Leave handlers, the apply
        /// Click handler and the grid SelectionChanged handler. The grid is read-only, with no
        /// user-added or deleted rows and full-row selection. Because of full-row selection,
        /// row.Selected in SelectionChanged picks whole rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMRFColumns));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            groupBox2 = new GroupBox();
            label1 = new Label();
            groupBox1 = new GroupBox();
            radioButtonZ = new RadioButton();
            radioButtonY = new RadioButton();
            radioButtonYZ = new RadioButton();
            rexEditBoxSelection = new REXEditBox();
            label5 = new Label();
            rexEditBoxElementBetaZ = new REXEditBox();
            label4 = new Label();
            rexEditBoxElementBetaY = new REXEditBox();
            groupBoxDirZ = new GroupBox();
            radioButtonZtype2 = new RadioButton();
            radioButtonZtype1 = new RadioButton();
            groupBoxDirY = new GroupBox();
            radioButtonYtype2 = new RadioButton();
            radioButtonYtype1 = new RadioButton();
            buttonApplyBuckling = new Button();
            dataGridViewElementBuckling = new DataGridView();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBoxDirZ.SuspendLayout();
            groupBoxDirY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewElementBuckling)).BeginInit();
            SuspendLayout();
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.BackgroundImage = null;
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(groupBox1);
            groupBox2.Controls.Add(rexEditBoxSelection);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(rexEditBoxElementBetaZ);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(rexEditBoxElementBetaY);
            groupBox2.Controls.Add(groupBoxDirZ);
            groupBox2.Controls.Add(groupBoxDirY);
            groupBox2.Controls.Add(buttonApplyBuckling);
            groupBox2.Controls.Add(dataGridViewElementBuckling);
            groupBox2.Font = null;
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(radioButtonZ);
            groupBox1.Controls.Add(radioButtonY);
            groupBox1.Controls.Add(radioButtonYZ);
            groupBox1.Font = null;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(radioButtonZ, "radioButtonZ");
            radioButtonZ.BackgroundImage = null;
            radioButtonZ.Font = null;
            radioButtonZ.Name = "radioButtonZ";
            radioButtonZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY
            // 
            resources.ApplyResources(radioButtonY, "radioButtonY");
            radioButtonY.BackgroundImage = null;
            radioButtonY.Font = null;
            radioButtonY.Name = "radioButtonY";
            radioButtonY.UseVisualStyleBackColor = true;
            // 
            // radioButtonYZ
            // 
            resources.ApplyResources(radioButtonYZ, "radioButtonYZ");
            radioButtonYZ.BackgroundImage = null;
            radioButtonYZ.Checked = true;
            radioButtonYZ.Font = null;
            radioButtonYZ.Name = "radioButtonYZ";
            radioButtonYZ.TabStop = true;
            radioButtonYZ.UseVisualStyleBackColor = true;
            // 
            // rexEditBoxSelection
            // 
            resources.ApplyResources(rexEditBoxSelection, "rexEditBoxSelection");
            rexEditBoxSelection.BackColor = SystemColors.Window;
            rexEditBoxSelection.BackgroundImage = null;
            rexEditBoxSelection.ColorBackgroundDisabled = Color.LightGray;
            rexEditBoxSelection.ColorBackgroundNeutral = SystemColors.Window;
            rexEditBoxSelection.ColorBackgroundStandard = Color.LightGray;
            rexEditBoxSelection.Complex = false;
            rexEditBoxSelection.ComplexSpaceSeparator = false;
            rexEditBoxSelection.ComplexUnitOnEnd = false;
            rexEditBoxSelection.CorrectValue = "";
            rexEditBoxSelection.DataType = EControlType.Text;
            rexEditBoxSelection.Epsilon = 0;
            rexEditBoxSelection.Font = null;
            rexEditBoxSelection.InvalidCharacters = "";
            rexEditBoxSelection.MaxTokens = 0;
            rexEditBoxSelection.MinTokens = 0;
            rexEditBoxSelection.Name = "rexEditBoxSelection";
            rexEditBoxSelection.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxSelection.OriginalTextOnEnter = false;
            rexEditBoxSelection.RangeMax = 0;
            rexEditBoxSelection.RangeMin = 0;
            rexEditBoxSelection.RememberCorrect = false;
            rexEditBoxSelection.RoundingFractional = EFractialRound.None;
            rexEditBoxSelection.RoundingIncrement = 1E-08;
            rexEditBoxSelection.Separator = ".";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Font = null;
            label5.Name = "label5";
            // 
            // rexEditBoxElementBetaZ
            // 
            resources.ApplyResources(rexEditBoxElementBetaZ, "rexEditBoxElementBetaZ");
            rexEditBoxElementBetaZ.BackColor = SystemColors.Window;
            rexEditBoxElementBetaZ.BackgroundImage = null;
            rexEditBoxElementBetaZ.ColorBackgroundDisabled = Color.LightGray;
            rexEditBoxElementBetaZ.ColorBackgroundNeutral = SystemColors.Window;
            rexEditBoxElementBetaZ.ColorBackgroundStandard = Color.LightGray;
            rexEditBoxElementBetaZ.Complex = false;
            rexEditBoxElementBetaZ.ComplexSpaceSeparator = false;
            rexEditBoxElementBetaZ.ComplexUnitOnEnd = false;
            rexEditBoxElementBetaZ.CorrectValue = "";
            rexEditBoxElementBetaZ.DataType = EControlType.Text;
            rexEditBoxElementBetaZ.Epsilon = 0;
            rexEditBoxElementBetaZ.Font = null;
            rexEditBoxElementBetaZ.InvalidCharacters = "";
            rexEditBoxElementBetaZ.MaxTokens = 0;
            rexEditBoxElementBetaZ.MinTokens = 0;
            rexEditBoxElementBetaZ.Name = "rexEditBoxElementBetaZ";
            rexEditBoxElementBetaZ.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxElementBetaZ.OriginalTextOnEnter = false;
            rexEditBoxElementBetaZ.RangeMax = 0;
            rexEditBoxElementBetaZ.RangeMin = 0;
            rexEditBoxElementBetaZ.RememberCorrect = false;
            rexEditBoxElementBetaZ.RoundingFractional = EFractialRound.None;
            rexEditBoxElementBetaZ.RoundingIncrement = 1E-08;
            rexEditBoxElementBetaZ.Separator = ".";
            rexEditBoxElementBetaZ.TextChanged += new EventHandler(rexEditBoxElementBetaZ_TextChanged);
            rexEditBoxElementBetaZ.Leave += new EventHandler(rexEditBoxElementBetaZ_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Font = null;
            label4.Name = "label4";
            // 
            // rexEditBoxElementBetaY
            // 
            resources.ApplyResources(rexEditBoxElementBetaY, "rexEditBoxElementBetaY");
            rexEditBoxElementBetaY.BackColor = SystemColors.Window;
            rexEditBoxElementBetaY.BackgroundImage = null;
            rexEditBoxElementBetaY.ColorBackgroundDisabled = Color.LightGray;
            rexEditBoxElementBetaY.ColorBackgroundNeutral = SystemColors.Window;
            rexEditBoxElementBetaY.ColorBackgroundStandard = Color.LightGray;
            rexEditBoxElementBetaY.Complex = false;
            rexEditBoxElementBetaY.ComplexSpaceSeparator = false;
            rexEditBoxElementBetaY.ComplexUnitOnEnd = false;
            rexEditBoxElementBetaY.CorrectValue = "";
            rexEditBoxElementBetaY.DataType = EControlType.Text;
            rexEditBoxElementBetaY.Epsilon = 0;
            rexEditBoxElementBetaY.Font = null;
            rexEditBoxElementBetaY.InvalidCharacters = "";
            rexEditBoxElementBetaY.MaxTokens = 0;
            rexEditBoxElementBetaY.MinTokens = 0;
            rexEditBoxElementBetaY.Name = "rexEditBoxElementBetaY";
            rexEditBoxElementBetaY.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxElementBetaY.OriginalTextOnEnter = false;
            rexEditBoxElementBetaY.RangeMax = 0;
            rexEditBoxElementBetaY.RangeMin = 0;
            rexEditBoxElementBetaY.RememberCorrect = false;
            rexEditBoxElementBetaY.RoundingFractional = EFractialRound.None;
            rexEditBoxElementBetaY.RoundingIncrement = 1E-08;
            rexEditBoxElementBetaY.Separator = ".";
            rexEditBoxElementBetaY.TextChanged += new EventHandler(rexEditBoxElementBetaY_TextChanged);
            rexEditBoxElementBetaY.Leave += new EventHandler(rexEditBoxElementBetaY_Leave);
            // 
            // groupBoxDirZ
            // 
            resources.ApplyResources(groupBoxDirZ, "groupBoxDirZ");
            groupBoxDirZ.BackgroundImage = null;
            groupBoxDirZ.Controls.Add(radioButtonZtype2);
            groupBoxDirZ.Controls.Add(radioButtonZtype1);
            groupBoxDirZ.Font = null;
            groupBoxDirZ.Name = "groupBoxDirZ";
            groupBoxDirZ.TabStop = false;
            // 
            // radioButtonZtype2
            // 
            resources.ApplyResources(radioButtonZtype2, "radioButtonZtype2");
            radioButtonZtype2.BackgroundImage = null;
            radioButtonZtype2.Font = null;
            radioButtonZtype2.Name = "radioButtonZtype2";
            radioButtonZtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonZtype1
            // 
            resources.ApplyResources(radioButtonZtype1, "radioButtonZtype1");
            radioButtonZtype1.BackgroundImage = null;
            radioButtonZtype1.Checked = true;
            radioButtonZtype1.Font = null;
            radioButtonZtype1.Name = "radioButtonZtype1";
            radioButtonZtype1.TabStop = true;
            radioButtonZtype1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirY
            // 
            resources.ApplyResources(groupBoxDirY, "groupBoxDirY");
            groupBoxDirY.BackgroundImage = null;
            groupBoxDirY.Controls.Add(radioButtonYtype2);
            groupBoxDirY.Controls.Add(radioButtonYtype1);
            groupBoxDirY.Font = null;
            groupBoxDirY.Name = "groupBoxDirY";
            groupBoxDirY.TabStop = false;
            // 
            // radioButtonYtype2
            // 
            resources.ApplyResources(radioButtonYtype2, "radioButtonYtype2");
            radioButtonYtype2.BackgroundImage = null;
            radioButtonYtype2.Font = null;
            radioButtonYtype2.Name = "radioButtonYtype2";
            radioButtonYtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonYtype1
            // 
            resources.ApplyResources(radioButtonYtype1, "radioButtonYtype1");
            radioButtonYtype1.BackgroundImage = null;
            radioButtonYtype1.Checked = true;
            radioButtonYtype1.Font = null;
            radioButtonYtype1.Name = "radioButtonYtype1";
            radioButtonYtype1.TabStop = true;
            radioButtonYtype1.UseVisualStyleBackColor = true;
            // 
            // buttonApplyBuckling
            // 
            resources.ApplyResources(buttonApplyBuckling, "buttonApplyBuckling");
            buttonApplyBuckling.BackgroundImage = null;
            buttonApplyBuckling.Font = null;
            buttonApplyBuckling.Name = "buttonApplyBuckling";
            buttonApplyBuckling.UseVisualStyleBackColor = true;
            buttonApplyBuckling.Click += new EventHandler(buttonApplyBuckling_Click);
            // 
            // dataGridViewElementBuckling
            // 
            dataGridViewElementBuckling.AllowUserToAddRows = false;
            dataGridViewElementBuckling.AllowUserToDeleteRows = false;
            dataGridViewElementBuckling.AllowUserToResizeRows = false;
            resources.ApplyResources(dataGridViewElementBuckling, "dataGridViewElementBuckling");
            dataGridViewElementBuckling.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewElementBuckling.BackgroundImage = null;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.ControlDark;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewElementBuckling.EnableHeadersVisualStyles = false;
            dataGridViewElementBuckling.Font = null;
            dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
            dataGridViewElementBuckling.ReadOnly = true;
            dataGridViewElementBuckling.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewElementBuckling.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewElementBuckling.RowTemplate.DefaultCellStyle.BackColor = Color.Silver;
            dataGridViewElementBuckling.RowTemplate.Height = 24;
            dataGridViewElementBuckling.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewElementBuckling.SelectionChanged += new EventHandler(dataGridViewElementBuckling_SelectionChanged);
            // 
            // SubControlMRFColumns
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(groupBox2);
            Font = null;
            Name = "SubControlMRFColumns";
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBoxDirZ.ResumeLayout(false);
            groupBoxDirZ.PerformLayout();
            groupBoxDirY.ResumeLayout(false);
            groupBoxDirY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(dataGridViewElementBuckling)).EndInit();
            ResumeLayout(false);

        }
    }
}
