/*
 * Shows and edits buckling settings for the steel elements kept in
 * data.eccentricBracingElementBuckling, storing them both in the extension's Data and in
 * per-element schema parameters. The constructor binds the two beta edit boxes to DFM keys, builds
 * the six-column grid, fills one row per listed element, then seeds the bar selection box from
 * Robot's current bar selection. Beta edits flow into Data through those DFM keys. Apply combines
 * the selection text, the radio buttons and the Data betas, writes them to each matching element's
 * schema parameters and refreshes that element's grid row in place. CreateNotes copies the grid
 * text into a report table.
 */
using Autodesk.REX.Framework;

using DM2008Steel;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SteelElement;

using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;

using RobotOM;

using ROHTMLLib;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static DM2008Steel.DM2008GlobalFunctions.FormatFunctions;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    /// <summary>
    /// Eccentric bracing element sub control.
    /// </summary>
    public class SubControlEccentricBracingElements : REXExtensionControl
    {

        #region Constants

        /// <summary>
        /// Unit type of the buckling coefficients.
        /// </summary>
        private const EUnitType BetaUnitType = EUnitType.Other_Coefficient;

        /// <summary>
        /// Data type of the edit boxes.
        /// </summary>
        private const EControlType EditBoxDataType = (EControlType)3;

        #endregion

        #region Construction

        /// <summary>
        /// Order matters: InitializeComponent creates the edit boxes and grid the later calls use,
        /// and the columns must exist before AddDefiniedBracingsElements adds six-value rows into
        /// them.
        /// </summary>
        public SubControlEccentricBracingElements(REXExtension Ext) : base(Ext)
        {
            //Prepare the Control
            InitializeComponent();
            AddUnitObjects();
            AddDataGridViewColumns();
            AddDefiniedBracingsElements();

            // Start Current selection
            Data data = ThisMainExtension.Data;
            // Seeds the selection box with whatever bars are selected in Robot when the control is
            // built, so Apply acts on that selection unless the user edits the text or picks grid
            // rows.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections
                .Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        #endregion

        #region Properties - Local

        /// <summary>
        /// Gets the parent <i>Extension</i>
        /// </summary>
        internal Extension ThisMainExtension
        { get { return (Extension)base.ThisExtension; } }

        #endregion

        #region Methods - Public

        /// <summary>
        /// Sets the dialog controls from extension data.
        /// </summary>
        public void SetDialog()
        {
            //Bind the data to the controls to imitate the data bindings
            Data data = ThisMainExtension.Data;

            // Pushes the stored coefficients into the DFM by key, which updates the bound edit
            // boxes; the keys must match those registered in AddUnitObjects.
            ThisExtension.DFM.SetDataBase("ElementEccBetaY", data.EccentricBracingElementBetaY);
            ThisExtension.DFM.SetDataBase("ElementEccBetaZ", data.EccentricBracingElementBetaZ);

            // Re-reads Robot's current bar selection each time the dialog is set, replacing any
            // text left from an earlier visit.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections
                .Get(IRobotObjectType.I_OT_BAR).ToText();
        }

        /// <summary>
        /// Sets all internal data from extension data.
        /// </summary>
        public void SetData()
        {
            // Start Current selection
            Data data = ThisMainExtension.Data;
            // Refreshes the selection box in the same way as the constructor before the element
            // list is rebuilt.
            rexEditBoxSelection.Text = data.robotApp.Project.Structure.Selections
                .Get(IRobotObjectType.I_OT_BAR).ToText();

            // Eccentric bracing element - buckling
            data.eccentricBracingElementBuckling =
                data.ParametersManager.GetEccentricBracingsElements(data.steelElementList);

            // Clears and refills the grid from the new list; without this the rows would describe
            // the old list.
            AddDefiniedBracingsElements();
        }

        #endregion

        #region Methods - Private

        /// <summary>
        /// Registers each beta edit box with the DFM under a string key with the coefficient unit
        /// type, so later GetDataBase and SetDataBase calls address the box by that key.
        /// </summary>
        private void AddUnitObjects()
        {
            // Add Elements
            ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaYEcc, "ElementEccBetaY", BetaUnitType, 1);
            // Both boxes share the same unit type and the same argument 1 passed to AddUnitObject.
            ThisExtension.DFM.AddUnitObject(rexEditBoxElementBetaZEcc, "ElementEccBetaZ", BetaUnitType, 1);

            // Bound the buckling coefficients to their range
            ThisExtension.DFM.SetBaseMinValue("ElementEccBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            // Y and Z share one min/max pair from BucklingParametersCostants, so both coefficients
            // have the same allowed range.
            ThisExtension.DFM.SetBaseMaxValue("ElementEccBetaY", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);

            ThisExtension.DFM.SetBaseMinValue("ElementEccBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("ElementEccBetaZ", true, BucklingParametersCostants.BUCKLING_AXIAL_BENDING_BETA_MAX_VALUE);
        }

        /// <summary>
        /// Add columns to data grid view with breace elements.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            // Applies the shared grid formatting before any columns exist; the column loop below
            // formats each column separately.
            DataGridFormatFunction.FormatDataGridView(dataGridViewElementBuckling);

            // Columns Initialization 
            dataGridViewElementBuckling.Columns.Add("ColumnElementNum", Texts.COLUMN_element_num);
            // Column order is fixed: number, betaY, betaZ, Y diagram, Z diagram, buckling axis.
            // AddDefiniedBracingsElements, SetRowValues and CreateNotes all address cells by these
            // positions.
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaY", "ßy");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBetaZ", "ßz");
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirY", Texts.COLUMN_Diagram_Type_Y);
            dataGridViewElementBuckling.Columns.Add("ColumnElementBucklingTypeDirZ", Texts.COLUMN_Diagram_Type_Z);
            dataGridViewElementBuckling.Columns.Add("ColumnElementActive", Texts.COLUMN_Buckling_active);

            // The loop makes every column read-only with a 50-pixel minimum width and applies the
            // shared column formatting.
            DataGridViewColumn col = null;
            // Setting Column Properties
            for (int i = 0; i < dataGridViewElementBuckling.Columns.Count;)
            {
                col = dataGridViewElementBuckling.Columns[i];
                col.ReadOnly = true;
                col.MinimumWidth = 50;
                DataGridFormatFunction.FormatColumns(col, false);
                i++;
            }
            // After the loop col refers to the last column added, the buckling-axis one.
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Add definied bracings elements.
        /// </summary>
        private void AddDefiniedBracingsElements()
        {
            // Grid sizing is switched to fill mode while rows are added and switched back at the
            // end of the method.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElementBuckling);

            // Clearing first lets SetData call this method again without duplicating rows.
            dataGridViewElementBuckling.Rows.Clear();

            Data data = ThisMainExtension.Data;
            // Reused output buffer: each GetElementParameterValue call overwrites it through ref
            // before the value is parsed.
            string elementBuckling = "";

            // Fill datagridview
            foreach (SteelElement element in data.eccentricBracingElementBuckling)
            {
                object[] values = new object[6];
                // Cell 0 holds the element number as text; the grid selection handler passes this
                // text back to Robot.
                values[0] = element.elementNumber.ToString();

                // Stored parameters are strings; SetSteelElementValue writes them with ToString
                // and they are read back here with Parse, both using the current culture.
                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaY", ref elementBuckling);
                values[1] = FormatValue(ThisExtension.Units, double.Parse(elementBuckling), BetaUnitType, false);

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingBetaZ", ref elementBuckling);
                values[2] = FormatValue(ThisExtension.Units, double.Parse(elementBuckling), BetaUnitType, false);

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingYDiagram", ref elementBuckling);
                // Diagram types are stored as integers, 1 or 2 when written by ModifyElements, and
                // shown as text through BucklingFunctions.
                values[3] = BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(elementBuckling));

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingZDiagram", ref elementBuckling);
                values[4] = BucklingFunctions.LateralBucklingDiagramTypeToString(int.Parse(elementBuckling));

                data.schema.GetElementParameterValue(element.uniqueID, "BucklingType", ref elementBuckling);
                // Stored value 0 is shown as YZ and 1 as Y; any other value falls into the Z
                // branch.
                int bucklingType = int.Parse(elementBuckling);
                if (bucklingType == 0)
                {
                    values[5] = DM2008Steel.DM2008GlobalCostants.BucklingAxis.YZ.ToString();
                }
                else if (bucklingType == 1)
                {
                    values[5] = DM2008Steel.DM2008GlobalCostants.BucklingAxis.Y.ToString();
                }
                else
                {
                    values[5] = DM2008Steel.DM2008GlobalCostants.BucklingAxis.Z.ToString();
                }
                // Rows are appended in list order, so row index i always describes
                // data.eccentricBracingElementBuckling[i].
                dataGridViewElementBuckling.Rows.Add(values);
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElementBuckling);
        }

        /// <summary>
        /// Sets the row values.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="betaY">The beta y.</param>
        /// <param name="betaZ">The beta z.</param>
        /// <param name="diagramTypeY">The diagram type y.</param>
        /// <param name="diagramTypeZ">The diagram type z.</param>
        /// <param name="bucklingAxis">The buckling axis.</param>
        private void SetRowValues(DataGridViewRow row, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            // Updates only the displayed cells 1 to 5; cell 0, the element number, is left
            // unchanged.
            row.Cells[1].Value = FormatValue(ThisExtension.Units, betaY, BetaUnitType, false);
            row.Cells[2].Value = FormatValue(ThisExtension.Units, betaZ, BetaUnitType, false);
            row.Cells[3].Value = BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeY);
            row.Cells[4].Value = BucklingFunctions.LateralBucklingDiagramTypeToString(diagramTypeZ);
            // The axis is shown by its enum name, the same text the Y and Z branches of
            // AddDefiniedBracingsElements produce.
            row.Cells[5].Value = bucklingAxis.ToString();
        }

        /// <summary>
        /// Sets the steel element value.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="betaY">The beta y.</param>
        /// <param name="betaZ">The beta z.</param>
        /// <param name="diagramTypeY">The diagram type y.</param>
        /// <param name="diagramTypeZ">The diagram type z.</param>
        /// <param name="bucklingAxis">The buckling axis.</param>
        private void SetSteelElementValue(SteelElement element, double betaY, double betaZ, int diagramTypeY, int diagramTypeZ, BucklingAxis bucklingAxis)
        {
            // Each value is written to the schema as a string keyed by the element's uniqueID,
            // with the same parameter names that AddDefiniedBracingsElements reads.
            Data data = ThisMainExtension.Data;

            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaY", betaY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingBetaZ", betaZ.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingYDiagram", diagramTypeY.ToString());
            data.schema.SetElementParameter(element.uniqueID, "BucklingZDiagram", diagramTypeZ.ToString());
            // The axis is stored as its integer enum value and read back as an integer when the
            // grid is filled.
            data.schema.SetElementParameter(element.uniqueID, "BucklingType", ((int)bucklingAxis).ToString());
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Copies the value into Data only while the box is valid and non-empty, so typing an
        /// out-of-range or blank value leaves the last good value in Data.
        /// </summary>
        private void rexEditBoxElementBetaYEcc_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaYEcc.ControlState == EControlState.eOK
                && rexEditBoxElementBetaYEcc.Text != "")
            {
                // Reads the value through the DFM key rather than the raw text, so Data receives
                // the DFM's base value for the entry.
                data.EccentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ElementEccBetaY");
            }
        }

        /// <summary>
        /// Same rule as the Y handler, applied to the Z coefficient and its key.
        /// </summary>
        private void rexEditBoxElementBetaZEcc_TextChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaZEcc.ControlState == EControlState.eOK
                && rexEditBoxElementBetaZEcc.Text != "")
            {
                data.EccentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ElementEccBetaZ");
            }
        }

        /// <summary>
        /// On leaving the box a valid entry is saved; otherwise the box is reset from Data, so an
        /// invalid or empty entry reverts to the last accepted value.
        /// </summary>
        private void rexEditBoxElementBetaYEcc_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaYEcc.ControlState == EControlState.eOK
                && rexEditBoxElementBetaYEcc.Text != "")
            {
                data.EccentricBracingElementBetaY = ThisExtension.DFM.GetDataBase("ElementEccBetaY");
            }
            else
            {
                // Restores the box to the value in Data; for example, after an empty entry the
                // previous betaY reappears.
                ThisExtension.DFM.SetDataBase("ElementEccBetaY", data.EccentricBracingElementBetaY);
            }
        }

        /// <summary>
        /// Same commit-or-revert rule as the Y leave handler, for Z.
        /// </summary>
        private void rexEditBoxElementBetaZEcc_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            if (rexEditBoxElementBetaZEcc.ControlState == EControlState.eOK
                && rexEditBoxElementBetaZEcc.Text != "")
            {
                data.EccentricBracingElementBetaZ = ThisExtension.DFM.GetDataBase("ElementEccBetaZ");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("ElementEccBetaZ", data.EccentricBracingElementBetaZ);
            }
        }

        /// <summary>
        /// The button is disabled while the elements are modified and enabled again after
        /// ModifyElements returns.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            buttonApply.Enabled = false;

            RobotOM.RobotSelection selection =
                ThisMainExtension.Data.robotApp.Project.Structure.Selections
                .Create(IRobotObjectType.I_OT_BAR);

            // Builds a new bar selection from the box text, which the user may have typed or which
            // the grid selection handler may have filled.
            selection.FromText(rexEditBoxSelection.Text);

            // Only bars that are also in the eccentric bracing list are changed; other bars in the
            // text are skipped.
            ModifyElements(selection);

            buttonApply.Enabled = true;
        }

        private void ModifyElements(RobotOM.RobotSelection selection)
        {
            // Applies one set of values to every matched element: the betas from Data, which the
            // edit box handlers keep current, and the diagram types and axis from the radio
            // buttons.
            Data data = ThisMainExtension.Data;
            // get buckling values
            int bucklingDiagramTypeY = (radioButtonYtype1.Checked) ? 1 : 2;
            // Type 1 when the first button is checked, otherwise 2; for example, with Y type 1 and
            // Z type 2 checked the values are 1 and 2.
            int bucklingDiagramTypeZ = (radioButtonZtype1.Checked) ? 1 : 2;
            DM2008Steel.DM2008GlobalCostants.BucklingAxis bucklingAxis = DM2008Steel.DM2008GlobalCostants.BucklingAxis.YZ;
            // Only the Y and Z buttons have a branch, so the default YZ button yields
            // BucklingAxis.YZ.
            if (this.radioButtonY.Checked)
            {
                bucklingAxis = DM2008Steel.DM2008GlobalCostants.BucklingAxis.Y;
            }
            else if (this.radioButtonZ.Checked)
            {
                bucklingAxis = DM2008Steel.DM2008GlobalCostants.BucklingAxis.Z;
            }

            SteelElement element = null;
            DataGridViewRow row = null;

            int index;
            int elementNumber;

            // Reads selection entries at positions 1 through Count, since Get is called with i +
            // 1.
            for (int i = 0; i < selection.Count; i++)
            {
                elementNumber = selection.Get(i + 1);

                // Find the index by element number
                index = data.GetElementIndex(data.eccentricBracingElementBuckling, elementNumber);
                // A negative index means the bar number is not in the eccentric bracing list, so
                // that bar is left alone.
                if (index >= 0)
                {
                    element = data.eccentricBracingElementBuckling[index];
                    // The list index is used as the row index, which holds because rows are added
                    // in list order and the grid does not let users add or delete rows.
                    row = dataGridViewElementBuckling.Rows[index];

                    // set
                    SetSteelElementValue(element,
                        data.EccentricBracingElementBetaY,
                        data.EccentricBracingElementBetaZ,
                        bucklingDiagramTypeY, bucklingDiagramTypeZ,
                        bucklingAxis);

                    // Updates the row in place with the same values just stored, so the grid
                    // matches the schema without a full rebuild.
                    SetRowValues(row,
                        data.EccentricBracingElementBetaY,
                        data.EccentricBracingElementBetaZ,
                        bucklingDiagramTypeY, bucklingDiagramTypeZ,
                        bucklingAxis);
                }
            }
        }

        private void dataGridViewElementBuckling_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewElementBuckling.Focused) // to avoid extra invocation when using exclusive selection
            {
                // Starts from an empty selection so the box reflects exactly the highlighted rows.
                RobotOM.RobotSelection selection =
                    ThisMainExtension.Data.robotApp.Project.Structure.Selections
                    .Create(IRobotObjectType.I_OT_BAR);

                // Add to selection elements from datagridview
                foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
                {
                    if (row.Selected)
                    {
                        // Adds each highlighted row's element number text to the selection; all
                        // selected numbers go into the one selection.
                        selection.AddText(row.Cells[0].Value.ToString());
                    }
                }
                // The box now holds the grid pick, which Apply will use.
                rexEditBoxSelection.Text = selection.ToText();
            }
        }

        #endregion

        #region Report

        /// <summary>
        /// Creates the notes.
        /// </summary>
        /// <param name="poem">The poem.</param>
        public IXHTMLTable CreateNotes(IXHTMLElement poem)
        {
            // Writes a title line, a header row and then one table row per grid row, copying the
            // grid's displayed text.
            poem.AddLineBreak();
            poem.AddText(Texts.Title_ECC_Elements);
            poem.AddLineBreak();

            IXHTMLTable table = poem.AddTable();
            // Six report columns mirror the six grid columns in the same order.
            table.Columns = 6;

            table.AddRow();
            // Table cells are indexed from 1, with row 1 as the header.
            table.Cell[1, 1].AddText(Texts.COLUMN_element_num);

            table.Cell[1, 2].AddSymbol("B");
            table.Cell[1, 2].AddSubscript("y");

            table.Cell[1, 3].AddSymbol("B");
            table.Cell[1, 3].AddSubscript("z");

            table.Cell[1, 4].AddText(Texts.COLUMN_Diagram_Type_Y);
            table.Cell[1, 5].AddText(Texts.COLUMN_Diagram_Type_Z);
            table.Cell[1, 6].AddText(Texts.COLUMN_Buckling_active);

            // Data rows start at table row 2; for example, a grid with 3 rows produces table rows
            // 2, 3 and 4.
            int i = 2;
            foreach (DataGridViewRow row in dataGridViewElementBuckling.Rows)
            {
                table.AddRow();
                // Values come from the grid cells, so the report shows the same formatted text as
                // the dialog, including any changes made by Apply.
                table.Cell[i, 1].AddText(row.Cells[0].Value.ToString());
                table.Cell[i, 2].AddText(row.Cells[1].Value.ToString());
                table.Cell[i, 3].AddText(row.Cells[2].Value.ToString());
                table.Cell[i, 4].AddText(row.Cells[3].Value.ToString());
                table.Cell[i, 5].AddText(row.Cells[4].Value.ToString());
                table.Cell[i, 6].AddText(row.Cells[5].Value.ToString());

                i++;
            }
            // Formatting is applied after all rows are added.
            table.AutoFormat(ROHTMLTableFormats.ROHTML_TABLE_FORMAT_3DEFFECTS2);

            return table;
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private GroupBox groupBox2;
        private Label label5;
        private REXEditBox rexEditBoxElementBetaZEcc;
        private Label label4;
        private REXEditBox rexEditBoxElementBetaYEcc;
        private GroupBox groupBoxDirZ;
        private RadioButton radioButtonZtype2;
        private RadioButton radioButtonZtype1;
        private GroupBox groupBoxDirY;
        private RadioButton radioButtonYtype2;
        private RadioButton radioButtonYtype1;
        private Button buttonApply;
        /// <summary>
        /// Row order must match data.eccentricBracingElementBuckling because ModifyElements
        /// addresses rows by list index.
        /// </summary>
        private DataGridView dataGridViewElementBuckling;
        private GroupBox groupBox1;
        private RadioButton radioButtonZ;
        private RadioButton radioButtonY;
        private RadioButton radioButtonYZ;
        private Label label1;
        private REXEditBox rexEditBoxSelection;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlEccentricBracingElements));
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.rexEditBoxSelection = new REXEditBox();
            this.groupBox1 = new GroupBox();
            this.radioButtonZ = new RadioButton();
            this.radioButtonY = new RadioButton();
            this.radioButtonYZ = new RadioButton();
            this.label5 = new Label();
            this.rexEditBoxElementBetaZEcc = new REXEditBox();
            this.label4 = new Label();
            this.rexEditBoxElementBetaYEcc = new REXEditBox();
            this.groupBoxDirZ = new GroupBox();
            this.radioButtonZtype2 = new RadioButton();
            this.radioButtonZtype1 = new RadioButton();
            this.groupBoxDirY = new GroupBox();
            this.radioButtonYtype2 = new RadioButton();
            this.radioButtonYtype1 = new RadioButton();
            this.buttonApply = new Button();
            this.dataGridViewElementBuckling = new DataGridView();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxDirZ.SuspendLayout();
            this.groupBoxDirY.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewElementBuckling)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.rexEditBoxSelection);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaZEcc);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.rexEditBoxElementBetaYEcc);
            this.groupBox2.Controls.Add(this.groupBoxDirZ);
            this.groupBox2.Controls.Add(this.groupBoxDirY);
            this.groupBox2.Controls.Add(this.buttonApply);
            this.groupBox2.Controls.Add(this.dataGridViewElementBuckling);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // rexEditBoxSelection
            // 
            this.rexEditBoxSelection.AccessibleDescription = null;
            this.rexEditBoxSelection.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.BackColor = SystemColors.Window;
            this.rexEditBoxSelection.BackgroundImage = null;
            this.rexEditBoxSelection.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxSelection.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxSelection.Complex = false;
            this.rexEditBoxSelection.ComplexSpaceSeparator = false;
            this.rexEditBoxSelection.ComplexUnitOnEnd = false;
            this.rexEditBoxSelection.CorrectValue = "";
            this.rexEditBoxSelection.DataType = EditBoxDataType;
            this.rexEditBoxSelection.Epsilon = 0D;
            this.rexEditBoxSelection.Font = null;
            this.rexEditBoxSelection.InvalidCharacters = "";
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = EOnDisable.ReadOnly;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0D;
            this.rexEditBoxSelection.RangeMin = 0D;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = EFractialRound.None;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08D;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.radioButtonZ);
            this.groupBox1.Controls.Add(this.radioButtonY);
            this.groupBox1.Controls.Add(this.radioButtonYZ);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // radioButtonZ
            // 
            this.radioButtonZ.AccessibleDescription = null;
            this.radioButtonZ.AccessibleName = null;
            resources.ApplyResources(this.radioButtonZ, "radioButtonZ");
            this.radioButtonZ.BackgroundImage = null;
            this.radioButtonZ.Font = null;
            this.radioButtonZ.Name = "radioButtonZ";
            this.radioButtonZ.UseVisualStyleBackColor = true;
            // 
            // radioButtonY
            // 
            this.radioButtonY.AccessibleDescription = null;
            this.radioButtonY.AccessibleName = null;
            resources.ApplyResources(this.radioButtonY, "radioButtonY");
            this.radioButtonY.BackgroundImage = null;
            this.radioButtonY.Font = null;
            this.radioButtonY.Name = "radioButtonY";
            this.radioButtonY.UseVisualStyleBackColor = true;
            // 
            // radioButtonYZ
            // 
            this.radioButtonYZ.AccessibleDescription = null;
            this.radioButtonYZ.AccessibleName = null;
            resources.ApplyResources(this.radioButtonYZ, "radioButtonYZ");
            this.radioButtonYZ.BackgroundImage = null;
            this.radioButtonYZ.Checked = true;
            this.radioButtonYZ.Font = null;
            this.radioButtonYZ.Name = "radioButtonYZ";
            this.radioButtonYZ.TabStop = true;
            this.radioButtonYZ.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Font = null;
            this.label5.Name = "label5";
            // 
            // rexEditBoxElementBetaZEcc
            // 
            this.rexEditBoxElementBetaZEcc.AccessibleDescription = null;
            this.rexEditBoxElementBetaZEcc.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxElementBetaZEcc, "rexEditBoxElementBetaZEcc");
            this.rexEditBoxElementBetaZEcc.BackColor = SystemColors.Window;
            this.rexEditBoxElementBetaZEcc.BackgroundImage = null;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxElementBetaZEcc.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxElementBetaZEcc.Complex = false;
            this.rexEditBoxElementBetaZEcc.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaZEcc.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaZEcc.CorrectValue = "";
            this.rexEditBoxElementBetaZEcc.DataType = EditBoxDataType;
            this.rexEditBoxElementBetaZEcc.Epsilon = 0D;
            this.rexEditBoxElementBetaZEcc.Font = null;
            this.rexEditBoxElementBetaZEcc.InvalidCharacters = "";
            this.rexEditBoxElementBetaZEcc.MaxTokens = 0;
            this.rexEditBoxElementBetaZEcc.MinTokens = 0;
            this.rexEditBoxElementBetaZEcc.Name = "rexEditBoxElementBetaZEcc";
            this.rexEditBoxElementBetaZEcc.OnDisableAction = EOnDisable.ReadOnly;
            this.rexEditBoxElementBetaZEcc.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaZEcc.RangeMax = 0D;
            this.rexEditBoxElementBetaZEcc.RangeMin = 0D;
            this.rexEditBoxElementBetaZEcc.RememberCorrect = false;
            this.rexEditBoxElementBetaZEcc.RoundingFractional = EFractialRound.None;
            this.rexEditBoxElementBetaZEcc.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaZEcc.Separator = ".";
            this.rexEditBoxElementBetaZEcc.TextChanged += new EventHandler(this.rexEditBoxElementBetaZEcc_TextChanged);
            this.rexEditBoxElementBetaZEcc.Leave += new EventHandler(this.rexEditBoxElementBetaZEcc_Leave);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // rexEditBoxElementBetaYEcc
            // 
            this.rexEditBoxElementBetaYEcc.AccessibleDescription = null;
            this.rexEditBoxElementBetaYEcc.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxElementBetaYEcc, "rexEditBoxElementBetaYEcc");
            this.rexEditBoxElementBetaYEcc.BackColor = SystemColors.Window;
            this.rexEditBoxElementBetaYEcc.BackgroundImage = null;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundDisabled = Color.LightGray;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundNeutral = SystemColors.Window;
            this.rexEditBoxElementBetaYEcc.ColorBackgroundStandard = Color.LightGray;
            this.rexEditBoxElementBetaYEcc.Complex = false;
            this.rexEditBoxElementBetaYEcc.ComplexSpaceSeparator = false;
            this.rexEditBoxElementBetaYEcc.ComplexUnitOnEnd = false;
            this.rexEditBoxElementBetaYEcc.CorrectValue = "";
            this.rexEditBoxElementBetaYEcc.DataType = EditBoxDataType;
            this.rexEditBoxElementBetaYEcc.Epsilon = 0D;
            this.rexEditBoxElementBetaYEcc.Font = null;
            this.rexEditBoxElementBetaYEcc.InvalidCharacters = "";
            this.rexEditBoxElementBetaYEcc.MaxTokens = 0;
            this.rexEditBoxElementBetaYEcc.MinTokens = 0;
            this.rexEditBoxElementBetaYEcc.Name = "rexEditBoxElementBetaYEcc";
            this.rexEditBoxElementBetaYEcc.OnDisableAction = EOnDisable.ReadOnly;
            this.rexEditBoxElementBetaYEcc.OriginalTextOnEnter = false;
            this.rexEditBoxElementBetaYEcc.RangeMax = 0D;
            this.rexEditBoxElementBetaYEcc.RangeMin = 0D;
            this.rexEditBoxElementBetaYEcc.RememberCorrect = false;
            this.rexEditBoxElementBetaYEcc.RoundingFractional = EFractialRound.None;
            this.rexEditBoxElementBetaYEcc.RoundingIncrement = 1E-08D;
            this.rexEditBoxElementBetaYEcc.Separator = ".";
            this.rexEditBoxElementBetaYEcc.TextChanged += new EventHandler(this.rexEditBoxElementBetaYEcc_TextChanged);
            this.rexEditBoxElementBetaYEcc.Leave += new EventHandler(this.rexEditBoxElementBetaYEcc_Leave);
            // 
            // groupBoxDirZ
            // 
            this.groupBoxDirZ.AccessibleDescription = null;
            this.groupBoxDirZ.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDirZ, "groupBoxDirZ");
            this.groupBoxDirZ.BackgroundImage = null;
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype2);
            this.groupBoxDirZ.Controls.Add(this.radioButtonZtype1);
            this.groupBoxDirZ.Font = null;
            this.groupBoxDirZ.Name = "groupBoxDirZ";
            this.groupBoxDirZ.TabStop = false;
            // 
            // radioButtonZtype2
            // 
            this.radioButtonZtype2.AccessibleDescription = null;
            this.radioButtonZtype2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonZtype2, "radioButtonZtype2");
            this.radioButtonZtype2.BackgroundImage = null;
            this.radioButtonZtype2.Font = null;
            this.radioButtonZtype2.Name = "radioButtonZtype2";
            this.radioButtonZtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonZtype1
            // 
            this.radioButtonZtype1.AccessibleDescription = null;
            this.radioButtonZtype1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonZtype1, "radioButtonZtype1");
            this.radioButtonZtype1.BackgroundImage = null;
            this.radioButtonZtype1.Checked = true;
            this.radioButtonZtype1.Font = null;
            this.radioButtonZtype1.Name = "radioButtonZtype1";
            this.radioButtonZtype1.TabStop = true;
            this.radioButtonZtype1.UseVisualStyleBackColor = true;
            // 
            // groupBoxDirY
            // 
            this.groupBoxDirY.AccessibleDescription = null;
            this.groupBoxDirY.AccessibleName = null;
            resources.ApplyResources(this.groupBoxDirY, "groupBoxDirY");
            this.groupBoxDirY.BackgroundImage = null;
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype2);
            this.groupBoxDirY.Controls.Add(this.radioButtonYtype1);
            this.groupBoxDirY.Font = null;
            this.groupBoxDirY.Name = "groupBoxDirY";
            this.groupBoxDirY.TabStop = false;
            // 
            // radioButtonYtype2
            // 
            this.radioButtonYtype2.AccessibleDescription = null;
            this.radioButtonYtype2.AccessibleName = null;
            resources.ApplyResources(this.radioButtonYtype2, "radioButtonYtype2");
            this.radioButtonYtype2.BackgroundImage = null;
            this.radioButtonYtype2.Font = null;
            this.radioButtonYtype2.Name = "radioButtonYtype2";
            this.radioButtonYtype2.UseVisualStyleBackColor = true;
            // 
            // radioButtonYtype1
            // 
            this.radioButtonYtype1.AccessibleDescription = null;
            this.radioButtonYtype1.AccessibleName = null;
            resources.ApplyResources(this.radioButtonYtype1, "radioButtonYtype1");
            this.radioButtonYtype1.BackgroundImage = null;
            this.radioButtonYtype1.Checked = true;
            this.radioButtonYtype1.Font = null;
            this.radioButtonYtype1.Name = "radioButtonYtype1";
            this.radioButtonYtype1.TabStop = true;
            this.radioButtonYtype1.UseVisualStyleBackColor = true;
            // 
            // buttonApply
            // 
            this.buttonApply.AccessibleDescription = null;
            this.buttonApply.AccessibleName = null;
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.BackgroundImage = null;
            this.buttonApply.Font = null;
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
            // 
            // dataGridViewElementBuckling
            // 
            this.dataGridViewElementBuckling.AccessibleDescription = null;
            this.dataGridViewElementBuckling.AccessibleName = null;
            this.dataGridViewElementBuckling.AllowUserToAddRows = false;
            this.dataGridViewElementBuckling.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewElementBuckling, "dataGridViewElementBuckling");
            this.dataGridViewElementBuckling.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewElementBuckling.BackgroundImage = null;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewElementBuckling.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridViewElementBuckling.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewElementBuckling.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewElementBuckling.Font = null;
            this.dataGridViewElementBuckling.Name = "dataGridViewElementBuckling";
            this.dataGridViewElementBuckling.ReadOnly = true;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewElementBuckling.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridViewElementBuckling.RowHeadersVisible = false;
            this.dataGridViewElementBuckling.RowTemplate.Height = 24;
            this.dataGridViewElementBuckling.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElementBuckling.SelectionChanged += new EventHandler(this.dataGridViewElementBuckling_SelectionChanged);
            // 
            // SubControlEccentricBracingElements
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox2);
            this.Font = null;
            this.Name = "SubControlEccentricBracingElements";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxDirZ.ResumeLayout(false);
            this.groupBoxDirZ.PerformLayout();
            this.groupBoxDirY.ResumeLayout(false);
            this.groupBoxDirY.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewElementBuckling)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
