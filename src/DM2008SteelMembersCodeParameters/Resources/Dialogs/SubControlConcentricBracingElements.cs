/*
 * Shows the concentric bracing elements of the shared Data object in a read-only six-column grid
 * and writes new buckling settings to a chosen set of bars. The grid is filled from per-element
 * text parameters in data.schema, keyed by each element's uniqueID and read in list order, so grid
 * row i stands for list element i. The βy and βz boxes copy accepted values into Data fields. The
 * apply button turns the selection text into a RobotSelection and writes Data's β values, plus the
 * radio-button choices, both to the schema and to the matching grid rows. Clicking grid rows
 * rewrites the selection text, and CreateNotes copies the grid's displayed text into a report
 * table.
 */
using REX.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Controls.Forms;
using RobotOM;
using DM2008Steel;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using ROHTMLLib;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    /// <summary>
    /// Panel that lists the concentric bracing elements with their βy, βz, diagram types and active
    /// buckling axis, and writes new values to a chosen selection of bars.
    /// </summary>
    public class SubControlConcentricBracingElements : REXExtensionControl
    {
        private IContainer components;
        private GroupBox groupBox2;
        private Button buttonAllBuckling;
        private DataGridView dataGridViewElementBuckling;
        private GroupBox groupBoxDirY;
        private RadioButton radioButtonYtype2;
        private RadioButton radioButtonYtype1;
        private GroupBox groupBoxDirZ;
        private RadioButton radioButtonZtype2;
        private RadioButton radioButtonZtype1;
        private Label label5;
        private REXEditBox rexEditBoxElementBetaZ;
        private Label label4;
        private REXEditBox rexEditBoxElementBetaY;
        private GroupBox groupBox1;
        private RadioButton radioButtonZ;
        private RadioButton radioButtonY;
        private RadioButton radioButtonYZ;
        private Label label1;
        /// <summary>
        /// Holds the bar list as Robot selection text. The apply button reads it, and grid clicks,
        /// SetDialog, SetData and the constructor overwrite it.
        /// </summary>
        private REXEditBox rexEditBoxSelection;

        /// <summary>
        /// Registers both β boxes with DFM under the keys used later by GetDataBase and
        /// SetDataBase, then builds the grid and seeds the selection box.
        /// </summary>
        public SubControlConcentricBracingElements(REXExtension Ext) : base(Ext)
        {
            // Must run first: the DFM registrations below pass the edit-box fields, which stay
            // null until InitializeComponent creates them.
            InitializeComponent();

            //unit settings
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxElementBetaY, "ConcElementBetaY", EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxElementBetaZ, "ConcElementBetaZ", EUnitType.Other_Coefficient, 1);
            // βy and βz are limited to 0.1 through 10.0 in base units.
            ThisExtension.DFM.SetBaseMinValue("ConcElementBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("ConcElementBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);
            ThisExtension.DFM.SetBaseMinValue("ConcElementBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("ConcElementBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);

            // Columns must exist before rows are added, because each row is built as a six-value
            // array.
            AddDataGridViewColumns();
            // Uses whatever list Data already holds at construction. Unlike SetData, it does not
            // reload the list from the model.
            AddDefiniedBracingsElements();
            Data data = ThisMainExtension.Data;
            // The box starts with the model's current bar selection, so pressing apply right away
            // targets those bars.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        /// <summary>
        /// Casts the base extension to this project's Extension type. The cast throws
        /// InvalidCastException if the control was built with another REXExtension.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        #region SetDialog
        /// <summary>
        /// Pushes the βy and βz stored in Data into the edit boxes and refreshes the selection text
        /// from the model.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            // Only the boxes change here. The grid is left as it was, and SetData rebuilds it.
            ThisExtension.DFM.SetDataBase("ConcElementBetaY", data.ConcentricBracingElementBetaY);
            ThisExtension.DFM.SetDataBase("ConcElementBetaZ", data.ConcentricBracingElementBetaZ);
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();
        }
        #endregion

        #region SetData
        /// <summary>
        /// Reloads the bracing elements from the model and rebuilds the grid from the schema.
        /// </summary>
        public void SetData()
        {
            Data data = ThisMainExtension.Data;
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).ToText();

            //gets data from the model
            data.concentricBracingElementBuckling = data.ParametersManager.GetConcentricBracingsElements(data.steelElementList);

            // The grid is rebuilt after the list is reloaded, so row indices match list indices
            // again for ModifyElements.
            AddDefiniedBracingsElements();
        }
        #endregion

        #region AddDataGridViewColumns
        /// <summary>
        /// Fixes the column order that every index-based cell access in this class depends on: 0
        /// element number, 1 βy, 2 βz, 3 diagram Y, 4 diagram Z, 5 active axis.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            //formats the data grid view
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewElementBuckling);

            //adds the columns
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementNum", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            // The two β headers are literal text. The other four headers come from the localized
            // Texts resources.
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            this.dataGridViewElementBuckling.Columns.Add("ColumnElementActive", DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);

            //formats each column
            for (int c = 0; c < this.dataGridViewElementBuckling.Columns.Count; c++)
            {
                DataGridViewColumn column = this.dataGridViewElementBuckling.Columns[c];
                // Cells are edited only through the apply button, never typed into.
                column.ReadOnly = true;
                column.MinimumWidth = 50;
                // Sorting stays off because row order must match list order.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                DataGridFormatFunction.FormatColumns(column, false);
            }
        }
        #endregion

        #region AddDefiniedBracingsElements
        /// <summary>
        /// Clears the grid and adds one text row per element of
        /// data.concentricBracingElementBuckling, in list order. It makes five schema reads per
        /// element, and all five reuse the same result string.
        /// </summary>
        private void AddDefiniedBracingsElements()
        {
            // Auto-fill sizing is used only while rows are added, then switched back to none at
            // the end.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);

            //adds the bars
            this.dataGridViewElementBuckling.Rows.Clear();
            Data data = ThisMainExtension.Data;
            string result = "";
            foreach (SteelElement element in data.concentricBracingElementBuckling)
            {
                // The six slots follow the column order set in AddDataGridViewColumns.
                // SetRowValues and CreateNotes read the cells by the same indices.
                Object[] row = new Object[6];
                // The number is stored as text. SelectionChanged passes it to
                // RobotSelection.AddText, and CreateNotes copies it into the report.
                row[0] = element.elementNumber.ToString();

                //beta Y
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaY", ref result);
                // The stored text comes from double.ToString() in SetSteelElementValue and is
                // parsed here with the same current culture. Both sides must keep one format for
                // the value to round-trip.
                row[1] = FormatFunctions.FormatValue(this.ThisMainExtension.Units, double.Parse(result), EUnitType.Other_Coefficient, false);

                //beta Z
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaZ", ref result);
                // double.Parse and Int32.Parse throw FormatException on text they cannot read. The
                // exception leaves the rows added so far and skips the switch back to no auto-size
                // at the end.
                row[2] = FormatFunctions.FormatValue(this.ThisMainExtension.Units, double.Parse(result), EUnitType.Other_Coefficient, false);

                //diagram Y
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingYDiagram", ref result);
                // The stored diagram type is an integer, written as 1 or 2 by ModifyElements. It
                // is turned back into display text by the same helper that SetRowValues uses.
                row[3] = BucklingFunctions.LateralBucklingDiagramTypeToString(Int32.Parse(result));

                //diagram Z
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingZDiagram", ref result);
                row[4] = BucklingFunctions.LateralBucklingDiagramTypeToString(Int32.Parse(result));

                //buckling axis
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingType", ref result);
                // Mirrors the (int)BucklingAxis written by SetSteelElementValue: 0 is YZ, 1 is Y,
                // any other value is Z.
                int cbresult = Int32.Parse(result);
                if (cbresult == 0)
                    row[5] = BucklingAxis.YZ.ToString();
                else
                {
                    if (cbresult == 1)
                        row[5] = BucklingAxis.Y.ToString();
                    else
                        row[5] = BucklingAxis.Z.ToString();
                }

                //arranges the row in the list
                this.dataGridViewElementBuckling.Rows.Add(row);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);
        }
        #endregion

        #region Buckling
        /// <summary>
        /// Builds a fresh selection from the box text each time, so text typed into the box wins
        /// over earlier grid clicks.
        /// </summary>
        private void buttonApplyBuckling_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the selection is written to the schema.
            this.buttonAllBuckling.Enabled = false;
            RobotSelection selection = ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            // Any bar number can be parsed here. Numbers that are not bracing elements are dropped
            // later, in ModifyElements.
            selection.FromText(rexEditBoxSelection.Text);
            ModifyElements(selection);
            this.buttonAllBuckling.Enabled = true;
        }

        /// <summary>
        /// Applies the panel's current βy, βz, diagram types and axis to every selected bar that is
        /// in the bracing list. Bars not in the list (index below zero) are skipped. Grid row i is
        /// used for list element i, so this holds only while the grid is filled in list order and
        /// cannot be sorted or have rows added or removed.
        /// </summary>
        private void ModifyElements(RobotSelection selection)
        {
            Data data = ThisMainExtension.Data;
            // Type 1 when its radio button is checked, otherwise type 2.
            int diagramTypeY = (this.radioButtonYtype1.Checked) ? 1 : 2;
            int diagramTypeZ = (this.radioButtonZtype1.Checked) ? 1 : 2;
            BucklingAxis axis = BucklingAxis.YZ;

            // YZ is kept when neither Y nor Z is checked, which matches radioButtonYZ being the
            // designer default.
            if (this.radioButtonY.Checked) axis = BucklingAxis.Y;
            else 
            {
                if (this.radioButtonZ.Checked) axis = BucklingAxis.Z;
            }
            
            SteelElement element = null;
            DataGridViewRow row = null;

            // An empty selection has Count 0, so nothing is written.
            for (int i = 0; i < selection.Count; i++)
            {
                // RobotSelection.Get is 1-based, so the loop index is shifted by one.
                int elementNumber = selection.Get(i + 1);
                // For example, with list bars 4, 7, 9 and selection "7 12": bar 7 gives index 1,
                // so list element 1 and grid row 1 are updated; bar 12 gives a negative index and
                // is skipped.
                int index = data.GetElementIndex(data.concentricBracingElementBuckling, elementNumber);
                if (index >= 0)
                {
                    element = data.concentricBracingElementBuckling[index];
                    row = this.dataGridViewElementBuckling.Rows[index];

                    // modifies the element in the schema
                    this.SetSteelElementValue(element, data.ConcentricBracingElementBetaY, data.ConcentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, axis);
                    
                    //modifies the row
                    this.SetRowValues(row, data.ConcentricBracingElementBetaY, data.ConcentricBracingElementBetaZ, diagramTypeY, diagramTypeZ, axis);
                }
            }
        }

        /// <summary>
        /// Runs on every text change and reads the value through the DFM entry registered in the
        /// constructor under the same key. An edit that is out of range or empty leaves Data
        /// unchanged.
        /// </summary>
        private void rexEditBoxElementBetaY_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // Only a neutral, non-empty box is copied into Data, so text still being typed or out
            // of range never reaches it.
            if (rexEditBoxElementBetaY.ControlState == EControlState.eOK && rexEditBoxElementBetaY.Text != "")
            {
                data.ConcentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ConcElementBetaY");
            }
        }

        /// <summary>
        /// Same rule as the βy handler, for βz.
        /// </summary>
        private void rexEditBoxElementBetaZ_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaZ.ControlState == EControlState.eOK && rexEditBoxElementBetaZ.Text != "")
            {
                data.ConcentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ConcElementBetaZ");
            }
        }

        private void rexEditBoxElementBetaY_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // On leaving the box, an invalid or empty entry is replaced by the last accepted value
            // from Data, so the box and Data agree again.
            if (rexEditBoxElementBetaY.ControlState == EControlState.eOK && rexEditBoxElementBetaY.Text != "")
            {
                data.ConcentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ConcElementBetaY");
            }
            else ThisExtension.DFM.SetDataBase("ConcElementBetaY", data.ConcentricBracingElementBetaY);
        }

        private void rexEditBoxElementBetaZ_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaZ.ControlState == EControlState.eOK && rexEditBoxElementBetaZ.Text != "")
            {
                data.ConcentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ConcElementBetaZ");
            }
            else ThisExtension.DFM.SetDataBase("ConcElementBetaZ", data.ConcentricBracingElementBetaZ);
        }

        /// <summary>
        /// Formats the cells with the same calls used when the grid is built, so an edited row
        /// looks the same as it will after a reload. Cell 0, the element number, is left unchanged.
        /// </summary>
        private void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            row.Cells[1].Value = FormatFunctions.FormatValue(this.ThisMainExtension.Units, betaY, EUnitType.Other_Coefficient, false);
            row.Cells[2].Value = FormatFunctions.FormatValue(this.ThisMainExtension.Units, betaZ , EUnitType.Other_Coefficient, false);
            row.Cells[3].Value = BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
            row.Cells[4].Value = BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);
            row.Cells[5].Value = bucklingAxis.ToString();
        }

        /// <summary>
        /// Writes all five parameters as text under the element's uniqueID. Nothing is read back
        /// here, so the paired SetRowValues call is what keeps the grid in step with the schema.
        /// </summary>
        private void SetSteelElementValue(SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            Data data = ThisMainExtension.Data;
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());
            // The stored integer is read back in AddDefiniedBracingsElements as 0 = YZ, 1 = Y,
            // anything else = Z. BucklingAxis must keep those numbers, or a written row will read
            // back as a different axis.
            int axis = (int)bucklingAxis;
            data.schema.SetElementParameter(element.uniqueID, "BucklingType", axis.ToString());
        }

        private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
        {
            // Rows.Clear and Rows.Add also raise SelectionChanged while the grid is rebuilt. The
            // focus check lets only user clicks rewrite the selection text.
            if (dataGridViewElementBuckling.Focused)
            {
                RobotSelection selection = ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                // Walks every row and keeps the selected ones, so bars are added in grid order,
                // not in click order.
                foreach (DataGridViewRow row in this.dataGridViewElementBuckling.Rows)
                    if (row.Selected)
                    {
                        // Cell 0 holds the element number as text. AddText adds each selected row
                        // to the selection.
                        selection.AddText(row.Cells[0].Value.ToString());
                    }
                this.rexEditBoxSelection.Text = selection.ToText();
            }
        }
        #endregion

        #region CreateNotes
        /// <summary>
        /// Adds a titled table to the report that copies the grid's formatted text, so the report
        /// shows what the grid shows. With no rows, only the header row is written.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            poem.AddLineBreak();
            poem.AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.Title_CONC_Bracing_Elements);
            poem.AddLineBreak();

            IXHTMLTable table = poem.AddTable();
            // Six table columns match the grid's six cells, which are copied by index below.
            table.Columns = 6;

            table.AddRow();
            table.get_Cell(1, 1).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_element_num);
            // The β headers are built from a symbol plus a subscript instead of the grid's literal
            // header text.
            table.get_Cell(1, 2).AddSymbol("B");
            table.get_Cell(1, 2).AddSubscript("y");
            table.get_Cell(1, 3).AddSymbol("B");
            table.get_Cell(1, 3).AddSubscript("z");
            table.get_Cell(1, 4).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Y);
            table.get_Cell(1, 5).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Diagram_Type_Z);
            table.get_Cell(1, 6).AddText(DM2008SteelMembersCodeParameters.Resources.Strings.Texts.COLUMN_Buckling_active);

            // Row 1 is the header. Table cells are 1-based, so data rows start at 2.
            int i = 2;
            foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
            {
                table.AddRow();
                // Every cell was filled as text by AddDefiniedBracingsElements or SetRowValues, so
                // each Value here is a string.
                table.get_Cell(i, 1).AddText(row.Cells[0].Value.ToString());
                table.get_Cell(i, 2).AddText(row.Cells[1].Value.ToString());
                table.get_Cell(i, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(i, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(i, 5).AddText(row.Cells[4].Value.ToString());
                table.get_Cell(i, 6).AddText(row.Cells[5].Value.ToString());

                i++;
            }
            table.AutoFormat(ROHTMLTableFormats.rtfTable4Grid5);

            return table;
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Disposes the components container when one exists, then lets the base class release the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// Creates and lays out the controls and wires the handlers: TextChanged and Leave on both
        /// β boxes, Click on the apply button and SelectionChanged on the grid. The YZ, Y type-1
        /// and Z type-1 radio buttons start checked, so applying without changing them writes
        /// diagram types 1 and 1 with axis YZ. The grid is read-only, allows no added or deleted
        /// rows and selects full rows, which helps keep row indices aligned with list indices.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlConcentricBracingElements));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonZ = new System.Windows.Forms.RadioButton();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonYZ = new System.Windows.Forms.RadioButton();
            this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaZ = new REX.Controls.Forms.REXEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rexEditBoxElementBetaY = new REX.Controls.Forms.REXEditBox();
            this.groupBoxDirZ = new System.Windows.Forms.GroupBox();
            this.radioButtonZtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonZtype1 = new System.Windows.Forms.RadioButton();
            this.groupBoxDirY = new System.Windows.Forms.GroupBox();
            this.radioButtonYtype2 = new System.Windows.Forms.RadioButton();
            this.radioButtonYtype1 = new System.Windows.Forms.RadioButton();
            this.buttonAllBuckling = new System.Windows.Forms.Button();
            this.dataGridViewElementBuckling = new System.Windows.Forms.DataGridView();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDirZ.SuspendLayout();
            this.groupBoxDirY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.rexEditBoxSelection);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaZ);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaY);
            this.groupBox2.Controls.Add(this.groupBoxDirZ);
            this.groupBox2.Controls.Add(this.groupBoxDirY);
            this.groupBox2.Controls.Add(this.buttonAllBuckling);
            this.groupBox2.Controls.Add(this.dataGridViewElementBuckling);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonZ);
            this.groupBox1.Controls.Add(this.radioButtonY);
            this.groupBox1.Controls.Add(this.radioButtonYZ);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonZ
            // 
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.Name = "radioButtonZ";
            this.radioButtonZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY
            // 
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.Name = "radioButtonY";
            this.radioButtonY.UseVisualStyleBackColor = true;
            // 
            // radioButtonYZ
            // 
            resources.ApplyResources(this.radioButtonYZ, "radioButtonYZ");
            this.radioButtonYZ.Checked = true;
            this.radioButtonYZ.Name = "radioButtonYZ";
            this.radioButtonYZ.TabStop = true;
            this.radioButtonYZ.UseVisualStyleBackColor = true;
            // 
            // rexEditBoxSelection
            // 
            this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.Complex = false;
            this.rexEditBoxSelection.ComplexSpaceSeparator = false;
            this.rexEditBoxSelection.ComplexUnitOnEnd = false;
            this.rexEditBoxSelection.CorrectValue = "";
            this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxSelection.Epsilon = 0D;
            this.rexEditBoxSelection.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0D;
            this.rexEditBoxSelection.RangeMin = 0D;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08D;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // rexEditBoxElementBetaZ
            // 
            this.rexEditBoxElementBetaZ.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZ.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZ.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaZ.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaZ.Complex = false;
            this.rexEditBoxElementBetaZ.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaZ.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaZ.CorrectValue = "";
            this.rexEditBoxElementBetaZ.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxElementBetaZ.Epsilon = 0D;
            this.rexEditBoxElementBetaZ.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxElementBetaZ, "rexEditBoxElementBetaZ");
            this.rexEditBoxElementBetaZ.MaxTokens = 0;
            this.rexEditBoxElementBetaZ.MinTokens = 0;
            this.rexEditBoxElementBetaZ.Name = "rexEditBoxElementBetaZ";
            this.rexEditBoxElementBetaZ.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxElementBetaZ.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaZ.RangeMax = 0D;
            this.rexEditBoxElementBetaZ.RangeMin = 0D;
            this.rexEditBoxElementBetaZ.RememberCorrect = false;
            this.rexEditBoxElementBetaZ.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxElementBetaZ.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaZ.Separator = ".";
            this.rexEditBoxElementBetaZ.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaZ_TextChanged);
            this.rexEditBoxElementBetaZ.Leave += new System.EventHandler(this.rexEditBoxElementBetaZ_Leave);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // rexEditBoxElementBetaY
            // 
            this.rexEditBoxElementBetaY.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaY.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxElementBetaY.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxElementBetaY.Complex = false;
            this.rexEditBoxElementBetaY.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaY.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaY.CorrectValue = "";
            this.rexEditBoxElementBetaY.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxElementBetaY.Epsilon = 0D;
            this.rexEditBoxElementBetaY.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxElementBetaY, "rexEditBoxElementBetaY");
            this.rexEditBoxElementBetaY.MaxTokens = 0;
            this.rexEditBoxElementBetaY.MinTokens = 0;
            this.rexEditBoxElementBetaY.Name = "rexEditBoxElementBetaY";
            this.rexEditBoxElementBetaY.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxElementBetaY.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaY.RangeMax = 0D;
            this.rexEditBoxElementBetaY.RangeMin = 0D;
            this.rexEditBoxElementBetaY.RememberCorrect = false;
            this.rexEditBoxElementBetaY.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxElementBetaY.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaY.Separator = ".";
            this.rexEditBoxElementBetaY.TextChanged += new System.EventHandler(this.rexEditBoxElementBetaY_TextChanged);
            this.rexEditBoxElementBetaY.Leave += new System.EventHandler(this.rexEditBoxElementBetaY_Leave);
            // 
            // groupBoxDirZ
            // 
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype2);
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype1);
            resources.ApplyResources(this.groupBoxDirZ, "groupBoxDirZ");
            this.groupBoxDirZ.Name = "groupBoxDirZ";
            this.groupBoxDirZ.TabStop = false;
            // 
            // radioButtonZtype2
            // 
            resources.ApplyResources(this.radioButtonZtype2, "radioButtonZtype2");
            this.radioButtonZtype2.Name = "radioButtonZtype2";
            this.radioButtonZtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonZtype1
            // 
            resources.ApplyResources(this.radioButtonZtype1, "radioButtonZtype1");
            this.radioButtonZtype1.Checked = true;
            this.radioButtonZtype1.Name = "radioButtonZtype1";
            this.radioButtonZtype1.TabStop = true;
            this.radioButtonZtype1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirY
            // 
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype2);
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype1);
            resources.ApplyResources(this.groupBoxDirY, "groupBoxDirY");
            this.groupBoxDirY.Name = "groupBoxDirY";
            this.groupBoxDirY.TabStop = false;
            // 
            // radioButtonYtype2
            // 
            resources.ApplyResources(this.radioButtonYtype2, "radioButtonYtype2");
            this.radioButtonYtype2.Name = "radioButtonYtype2";
            this.radioButtonYtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonYtype1
            // 
            resources.ApplyResources(this.radioButtonYtype1, "radioButtonYtype1");
            this.radioButtonYtype1.Checked = true;
            this.radioButtonYtype1.Name = "radioButtonYtype1";
            this.radioButtonYtype1.TabStop = true;
            this.radioButtonYtype1.UseVisualStyleBackColor = true;
            // 
            // buttonAllBuckling
            // 
            resources.ApplyResources(this.buttonAllBuckling, "buttonAllBuckling");
            this.buttonAllBuckling.Name = "buttonAllBuckling";
            this.buttonAllBuckling.UseVisualStyleBackColor = true;
            this.buttonAllBuckling.Click += new System.EventHandler(this.buttonApplyBuckling_Click);
            // 
            // dataGridViewElementBuckling
            // 
            this.dataGridViewElementBuckling.AllowUserToAddRows = false;
            this.dataGridViewElementBuckling.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.dataGridViewElementBuckling, "dataGridViewElementBuckling");
            this.dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
            this.dataGridViewElementBuckling.ReadOnly = true;
            this.dataGridViewElementBuckling.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewElementBuckling.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewElementBuckling.RowTemplate.Height = 24;
            this.dataGridViewElementBuckling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElementBuckling.SelectionChanged += new System.EventHandler(this.dataGridViewElementBuckling_SelectionChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "SubControlConcentricBracingElements";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDirZ.ResumeLayout(false);
            this.groupBoxDirZ.PerformLayout();
            this.groupBoxDirY.ResumeLayout(false);
            this.groupBoxDirY.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElementBuckling)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
