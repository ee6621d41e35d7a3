/*
 * Shows the eccentric bracing links held in the extension's Data as a four-column grid, with
 * counts of links and SLV combinations. It also lets the user edit the node tolerance, the number
 * of division points, Qx, Qy, Qz and the ductility class, and writes each change straight back
 * into that shared Data object. The constructor must register each edit box with the DFM under a
 * string name before setting a limit by that name, and it must add the grid columns before the
 * rows. Each TextChanged handler copies a valid entry into Data, each Leave handler either commits
 * the entry or restores the Data value into the box, and every handler sets result flags in Data
 * to false. The Q handlers also store the current value as a schema default, the ductility
 * handlers call SaveToRobot, and CreateNotes reads the grid rows back to build an HTML table.
 */
using System;
using System.Windows.Forms;

using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;

using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008GlobalCostants;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    /// <summary>
    /// Settings panel for the eccentric bracing links: it shows the links grid and counts, edits
    /// the node tolerance, division points and Qx/Qy/Qz through the DFM, and writes the links table
    /// into the notes.
    /// </summary>
    public class SubControlLinksSelection : REXExtensionControl
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parent of both ductility radio buttons; because they share this container, checking one
        /// clears the other.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxStructureDuctility;
        private System.Windows.Forms.RadioButton radioButtonDcutilityClassCDB;
        private System.Windows.Forms.RadioButton radioButtonDuctilityClassCDA;
        private System.Windows.Forms.GroupBox groupBoxStatistics;
        private System.Windows.Forms.Label labelSLVCombinations;
        private System.Windows.Forms.Label labelTotalLinks;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Filled once from LinksList in the constructor and not refreshed anywhere in this class,
        /// so later changes to LinksList do not appear here or in CreateNotes.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewLinks;
        private System.Windows.Forms.GroupBox groupBoxDirection;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound to the DFM name MaxNodeTolerance; its two handlers keep Data.NodeTolerance equal
        /// to the last valid entry.
        /// </summary>
        private REXEditBox rexEditBoxMaxNodeTolerance;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private REXEditBox rexEditBoxQz;
        private System.Windows.Forms.Label label5;
        private REXEditBox rexEditBoxQy;
        private System.Windows.Forms.Label label4;
        private REXEditBox rexEditBoxQx;
        /// <summary>
        /// The three check boxes are wired to separate handlers that behave alike, each touching
        /// only its own Q edit box and ResultsUpdated.
        /// </summary>
        private CheckBox checkBoxQz;
        private CheckBox checkBoxQy;
        private CheckBox checkBoxQx;
        /// <summary>
        /// Bound to the DFM name NumOfDivisionPoints; its DataType is Double while Data stores an
        /// int, which is why its handlers cast.
        /// </summary>
        private REXEditBox rexEditBoxPointDivision;
        private Label label7;
        /// <summary>
        /// Shows Data.TotalSelectedSLVCombination, placed beside labelSLVCombinations, which shows
        /// the full count.
        /// </summary>
        private Label labelSelectedCombinations;
        private Label label8;


        #region Constructor

        /// <summary>
        /// Every method here casts ThisExtension to Extension, so Ext must be of that type.
        /// InitializeComponent has to run first, because all the following steps use the controls
        /// it creates.
        /// </summary>
        public SubControlLinksSelection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            // Match the Q edit boxes to the initial state of their check boxes
            rexEditBoxQx.Enabled = !checkBoxQx.Checked;
            rexEditBoxQy.Enabled = !checkBoxQy.Checked;
            rexEditBoxQz.Enabled = !checkBoxQz.Checked;

            // Add sub panel controls
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxMaxNodeTolerance, "MaxNodeTolerance", Autodesk.REX.Framework.EUnitType.Dimensions_Length, 1);
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxPointDivision, "NumOfDivisionPoints", Autodesk.REX.Framework.EUnitType.Other_Number, 1);

            // Qx, Qy and Qz
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxQx, "Qx", Autodesk.REX.Framework.EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxQy, "Qy", Autodesk.REX.Framework.EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(this.rexEditBoxQz, "Qz", Autodesk.REX.Framework.EUnitType.Other_Coefficient, 1);

            // The limits are set by DFM name, so each name must be registered with AddUnitObject
            // above first. Tolerance is kept between 1e-4 and 0.10 base length units.
            ThisExtension.DFM.SetBaseMinValue("MaxNodeTolerance", true, EccentricBracingCostants.NODE_TOL_MIN);
            ThisExtension.DFM.SetBaseMaxValue("MaxNodeTolerance", true, EccentricBracingCostants.NODE_TOL_MAX);

            // This allows 3 to 100 division points. The event handlers cast the value to int.
            ThisExtension.DFM.SetBaseMinValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MIN);
            ThisExtension.DFM.SetBaseMaxValue("NumOfDivisionPoints", true, GenericCostants.NUM_OF_DIVISION_POINT_MAX);

            // Qx, Qy and Qz are each limited to 1..10.
            ThisExtension.DFM.SetBaseMinValue("Qx", true, QFactorCostants.Q_X_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("Qx", true, QFactorCostants.Q_X_MAX_VALUE);

            ThisExtension.DFM.SetBaseMinValue("Qy", true, QFactorCostants.Q_Y_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("Qy", true, QFactorCostants.Q_Y_MAX_VALUE);

            ThisExtension.DFM.SetBaseMinValue("Qz", true, QFactorCostants.Q_Z_MIN_VALUE);
            ThisExtension.DFM.SetBaseMaxValue("Qz", true, QFactorCostants.Q_Z_MAX_VALUE);

            //Add Columns
            AddDataGridViewColumns();

            // Add Section Table
            AddDefiniedLinks();

            //Update Label Count
            UpdateLabelCount();

            //Update Radiobuttons
            UpdateRadioButton();

        }

        /// <summary>
        /// This is the same cast the other members repeat inline; an InvalidCastException results
        /// if ThisExtension is some other REXExtension type.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get
            {
                return (Extension)ThisExtension;
            }
        }


        #endregion

        #region // == < MAIN METHODS > == // 

        /// <summary>
        /// This pushes the values stored in Data into the DFM edit boxes. The DFM converts them to
        /// display units.
        /// </summary>
        public void SetDialog()
        {
            // Data is read at call time, so SetDialog shows whatever values Data holds when it is
            // called. If writing a value changes a box's text, that box's TextChanged handler
            // runs: it clears the result flags and, for Qx, Qy and Qz, saves the schema default
            // again.
            Data data = ((Extension)ThisExtension).Data;

            ThisExtension.DFM.SetDataBase("MaxNodeTolerance", data.NodeTolerance);
            ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
            ThisExtension.DFM.SetDataBase("Qx", data.Qx);
            ThisExtension.DFM.SetDataBase("Qy", data.Qy);
            ThisExtension.DFM.SetDataBase("Qz", data.Qz);

        }

        #endregion

        #region // = < TOOLS > = //

        private void AddDataGridViewColumns()
        {
            // The grid-level format is applied while the grid still has no columns; each column
            // gets its own format in the loop below.
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewLinks);

            // The column order must match the cell order from ToDataGridViewLinkSelection and the
            // cell indices 0..3 used in CreateNotes.
            this.dataGridViewLinks.Columns.Add("ColBracingNum", Resources.Strings.Texts.COLUMN_member);
            this.dataGridViewLinks.Columns.Add("ColBracingSection", Resources.Strings.Texts.COLUMN_element_section);
            this.dataGridViewLinks.Columns.Add("ColBracingLenght", Resources.Strings.Texts.COLUMN_bracing_lenght);
            this.dataGridViewLinks.Columns.Add("ColBracingMaterial", Resources.Strings.Texts.COLUMN_element_material);


            // The loop covers exactly the four columns just added, in index order 0 to 3.
            for (int i = 0; i < dataGridViewLinks.Columns.Count; i++)
            {
                DataGridViewColumn column_i = dataGridViewLinks.Columns[i];

                // The 120 width is set before FormatColumns, so any width FormatColumns sets takes
                // precedence.
                column_i.Width = 120;
                DataGridFormatFunction.FormatColumns(column_i, false);
            }
        }

        /// <summary>
        /// Each item in LinksList yields one row. An empty list leaves only the headers, and
        /// CreateNotes then writes a table with just its header row.
        /// </summary>
        private void AddDefiniedLinks()
        {
            // Fill sizing is in effect only while rows are added. Afterwards it is switched to
            // None, so later changes do not resize the columns.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewLinks);

            foreach (var item in ((Extension)ThisExtension).Data.dm2008LinksVerifications.LinksList)
            {
                // Each item builds its own cell values from the extension's Units; the values land
                // in the four columns in the order they were added.
                this.dataGridViewLinks.Rows.Add(item.ToDataGridViewLinkSelection(ThisExtension.Units));
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewLinks);
        }

        /// <summary>
        /// This runs only from the constructor, so the three labels keep the counts from
        /// construction time even if the lists change later.
        /// </summary>
        private void UpdateLabelCount()
        {
            Data data = ((Extension)ThisExtension).Data;

            // For example, a LinksList with 12 links and 8 SLV combinations, 3 of them selected,
            // shows 12, 8 and 3 in the three labels.
            int count = data.dm2008LinksVerifications.LinksList.Count;
            labelTotalLinks.Text = count.ToString();

            // This is the total number of SLV combinations; the next label shows how many are
            // selected.
            count = data.slvCombinationsList.Count;
            labelSLVCombinations.Text = count.ToString();

            labelSelectedCombinations.Text = data.TotalSelectedSLVCombination.ToString();
        }


        #endregion

        #region // = < EVENTS > = //

        /// <summary>
        /// Partial input such as "0." can leave the box in a state other than eOK; in that case
        /// Data keeps its previous tolerance until a valid text appears or the box is left.
        /// </summary>
        private void rexEditBoxMaxNodeTolerance_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // The value is copied only when the box reports a correct, non-empty entry. The result
            // flags are cleared on every keystroke, even if nothing was copied.
            if ((rexEditBoxMaxNodeTolerance.ControlState == EControlState.eOK) && (rexEditBoxMaxNodeTolerance.Text != ""))
            {
                data.NodeTolerance = ThisExtension.DFM.GetDataBase("MaxNodeTolerance");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

        }

        /// <summary>
        /// On leaving, either the typed value becomes Data.NodeTolerance, or the box is reset to
        /// the stored value, so no invalid text stays visible after focus moves.
        /// </summary>
        private void rexEditBoxMaxNodeTolerance_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxMaxNodeTolerance.ControlState == EControlState.eOK) && (rexEditBoxMaxNodeTolerance.Text != ""))
            {
                data.NodeTolerance = ThisExtension.DFM.GetDataBase("MaxNodeTolerance");
            }
            else
            {
                // This writes the stored value back into the box, which can raise TextChanged
                // again; that handler only clears flags and keeps the value.
                ThisExtension.DFM.SetDataBase("MaxNodeTolerance", data.NodeTolerance);
            }

            // Only ResultsUpdated is cleared here; ElementsResultsUpdated stays as it is.
            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Switching class raises this handler and the CDB one, once for the button being unchecked
        /// and once for the one being checked. Both calls clear the flags and save to Robot, but
        /// only the checked button changes ductilityType.
        /// </summary>
        private void radioButtonDuctilityClassCDA_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // CDA (Normal Ductility)
            if (radioButtonDuctilityClassCDA.Checked == true)
            {
                data.ductilityClass.ductilityType = DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDA;
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.ductilityClass.SaveToRobot();
        }
        private void radioButtonDcutilityClassCDB_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // CDB (High Ductility)
            if (radioButtonDcutilityClassCDB.Checked == true)
            {
                data.ductilityClass.ductilityType = DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDB;
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.ductilityClass.SaveToRobot();
        }

        private void rexEditBoxPointDivision_TextChanged(object sender, EventArgs e)
        {
            // Example: an entry of 7.9 that the box accepts is stored as 7, while the box itself
            // keeps showing 7.9.
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxPointDivision.ControlState == EControlState.eOK) && (rexEditBoxPointDivision.Text != ""))
            {
                // The DFM returns a double, and the cast drops any fractional part.
                data.NumOfDivisionPoint = (int)ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;
        }

        /// <summary>
        /// Same commit-or-restore logic as the tolerance Leave handler, applied to the integer
        /// division count.
        /// </summary>
        private void rexEditBoxPointDivision_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxPointDivision.ControlState == EControlState.eOK) && (rexEditBoxPointDivision.Text != ""))
            {
                // In the valid branch nothing is written back to the box, so a fractional entry
                // stays on screen even though Data holds the truncated integer.
                data.NumOfDivisionPoint = (int)ThisExtension.DFM.GetDataBase("NumOfDivisionPoints");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("NumOfDivisionPoints", data.NumOfDivisionPoint);
            }

            // As in the tolerance Leave handler, ElementsResultsUpdated is not touched here; only
            // the TextChanged handler clears it.
            data.ResultsUpdated = false;
        }

        private void rexEditBoxQx_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // Qx
            if ((rexEditBoxQx.ControlState == EControlState.eOK) && (rexEditBoxQx.Text != ""))
            {
                data.Qx = ThisExtension.DFM.GetDataBase("Qx");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            // The default is saved on every text change. If the entry is invalid, Data.Qx still
            // holds the previous value, so that previous value is what gets saved.
            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qx", data.Qx);

        }

        /// <summary>
        /// Same steps as the Qx handler, applied to Data.Qy and the schema parameter named "Qy".
        /// </summary>
        private void rexEditBoxQy_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // Qy
            if ((rexEditBoxQy.ControlState == EControlState.eOK) && (rexEditBoxQy.Text != ""))
            {
                data.Qy = ThisExtension.DFM.GetDataBase("Qy");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qy", data.Qy);

        }

        /// <summary>
        /// Same steps as the Qx handler, applied to Data.Qz and the schema parameter named "Qz".
        /// </summary>
        private void rexEditBoxQz_TextChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            // Qz
            if ((rexEditBoxQz.ControlState == EControlState.eOK) && (rexEditBoxQz.Text != ""))
            {
                data.Qz = ThisExtension.DFM.GetDataBase("Qz");
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qz", data.Qz);
        }
        

        /// <summary>
        /// This works like the tolerance Leave handler: invalid or empty text is replaced by
        /// Data.Qx. It also clears both flags and saves the schema default.
        /// </summary>
        private void rexEditBoxQx_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxQx.ControlState == EControlState.eOK) && (rexEditBoxQx.Text != ""))
            {
                data.Qx = ThisExtension.DFM.GetDataBase("Qx");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("Qx", data.Qx);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qx", data.Qx);
        }

        /// <summary>
        /// Same commit-or-restore steps as the Qx Leave handler, applied to Qy.
        /// </summary>
        private void rexEditBoxQy_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxQy.ControlState == EControlState.eOK) && (rexEditBoxQy.Text != ""))
            {
                data.Qy = ThisExtension.DFM.GetDataBase("Qy");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("Qy", data.Qy);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qy", data.Qy);

        }

        /// <summary>
        /// Same commit-or-restore steps as the Qx Leave handler, applied to Qz.
        /// </summary>
        private void rexEditBoxQz_Leave(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            if ((rexEditBoxQz.ControlState == EControlState.eOK) && (rexEditBoxQz.Text != ""))
            {
                data.Qz = ThisExtension.DFM.GetDataBase("Qz");
            }
            else
            {
                ThisExtension.DFM.SetDataBase("Qz", data.Qz);
            }

            data.ResultsUpdated = false;
            data.ElementsResultsUpdated = false;

            data.qCalculatorSchema.SaveParameterDefinitionDefaultValue("Qz", data.Qz);
        }

        /// <summary>
        /// A checked box disables the matching Qx edit box, but Data.Qx is left unchanged. The
        /// designer starts all three boxes checked, so the Q edit boxes start disabled.
        /// </summary>
        private void checkBoxQx_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the edit box handlers, this clears only ResultsUpdated and does not save a
            // schema default.
            Data data = ((Extension)ThisExtension).Data;

            rexEditBoxQx.Enabled = !checkBoxQx.Checked;

            data.ResultsUpdated = false;
        }

        /// <summary>
        /// Mirrors the Qx check box handler for Qy.
        /// </summary>
        private void checkBoxQy_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            rexEditBoxQy.Enabled = !checkBoxQy.Checked;

            data.ResultsUpdated = false;
        }


        /// <summary>
        /// Mirrors the Qx check box handler for Qz.
        /// </summary>
        private void checkBoxQz_CheckedChanged(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;

            rexEditBoxQz.Enabled = !checkBoxQz.Checked;

            data.ResultsUpdated = false;
        }

        #endregion

        #region // - < DATA > - //

        /// <summary>
        /// Any ductility type other than ModerateDissipative selects CDB.
        /// </summary>
        private void UpdateRadioButton()
        {
            // CDA (Normal Ductility)
            if (((Extension)ThisExtension).Data.ductilityClass.ductilityType == DM2008Steel.DM2008GlobalCostants.DM2008DuctilityType.CDA)
            {
                // If this changes the Checked state, the button's CheckedChanged handler runs
                // during construction, so the ductility type is saved to Robot and both flags are
                // cleared before the panel is shown.
                this.radioButtonDuctilityClassCDA.Checked = true;
            }
            // CDB (High Ductility)
            else
            {
                this.radioButtonDcutilityClassCDB.Checked = true;
            }
        }

        #endregion

        #region // - < NOTES > - //

        /// <summary>
        /// This copies the grid as shown, not LinksList, so the table follows the grid rows in
        /// their current order.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            // Everything is appended to the document body, after any content the document already
            // holds.
            ROHTMLLib.IXHTMLElement body = Doc.Body;

            body.AddHeader(1, Resources.Strings.Texts.Title_ECC_Links).AddAttribute("align", "center");
            body.AddLineBreak();
            // The table is placed inside an empty blockquote, so it appears indented below the
            // centred header.
            ROHTMLLib.IXHTMLTable table = body.AddBlockquote("").AddTable();

            // ROHTMLLib cells are 1-based. Row 1 holds the headers, so the data rows start at 2.
            table.Columns = 4;

            // AddRow must come before any get_Cell call that uses the new row index; the header
            // row becomes row 1.
            table.AddRow();
            table.get_Cell(1, 1).AddText(Resources.Strings.Texts.COLUMN_member);
            table.get_Cell(1, 2).AddText(Resources.Strings.Texts.COLUMN_element_section);
            table.get_Cell(1, 3).AddText(Resources.Strings.Texts.COLUMN_bracing_lenght);
            table.get_Cell(1, 4).AddText(Resources.Strings.Texts.COLUMN_element_material);

            // This must stay equal to the table's current row count plus one after each AddRow, or
            // the text goes into the wrong row.
            int roww = 2;

            // Example: with three grid rows, roww takes the values 2, 3 and 4, and the finished
            // table has four rows including the header.
            foreach (DataGridViewRow row1 in this.dataGridViewLinks.Rows)
            {
                table.AddRow();

                // Every cell needs a non-null Value, because ToString is called on it directly.
                table.get_Cell(roww, 1).AddText(row1.Cells[0].Value.ToString());
                table.get_Cell(roww, 2).AddText(row1.Cells[1].Value.ToString());
                table.get_Cell(roww, 3).AddText(row1.Cells[2].Value.ToString());
                table.get_Cell(roww, 4).AddText(row1.Cells[3].Value.ToString());

                // Incremented after the four cells are filled, so the next AddRow and this index
                // stay in step.
                roww++;
            }

            table.AutoFormat(ROHTMLLib.ROHTMLTableFormats.XHTML_TABLE_BORDER_THIN);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only set when the designer creates non-control components, so it can
            // be null here.
            if (disposing && (components != null))
            {
                // Disposing components releases the non-control components; base.Dispose then
                // handles the child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each Q check box has Checked set to true before its CheckedChanged handler is attached,
        /// so those handlers do not run here, and the constructor syncs the Q edit boxes instead.
        /// The edit boxes keep RangeMin and RangeMax at 0, and the constructor sets their limits
        /// through the DFM by name. Layout is suspended on each group box and on the panel while
        /// children are added, then resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlLinksSelection));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            groupBoxStructureDuctility = new GroupBox();
            radioButtonDcutilityClassCDB = new RadioButton();
            radioButtonDuctilityClassCDA = new RadioButton();
            groupBoxStatistics = new GroupBox();
            labelSelectedCombinations = new Label();
            label8 = new Label();
            labelSLVCombinations = new Label();
            labelTotalLinks = new Label();
            label3 = new Label();
            label2 = new Label();
            dataGridViewLinks = new DataGridView();
            groupBoxDirection = new GroupBox();
            rexEditBoxPointDivision = new REXEditBox();
            label7 = new Label();
            label1 = new Label();
            rexEditBoxMaxNodeTolerance = new REXEditBox();
            groupBox1 = new GroupBox();
            checkBoxQz = new CheckBox();
            checkBoxQy = new CheckBox();
            checkBoxQx = new CheckBox();
            label6 = new Label();
            rexEditBoxQz = new REXEditBox();
            label5 = new Label();
            rexEditBoxQy = new REXEditBox();
            label4 = new Label();
            rexEditBoxQx = new REXEditBox();
            groupBoxStructureDuctility.SuspendLayout();
            groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewLinks).BeginInit();
            groupBoxDirection.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxStructureDuctility
            // 
            groupBoxStructureDuctility.Controls.Add(radioButtonDcutilityClassCDB);
            groupBoxStructureDuctility.Controls.Add(radioButtonDuctilityClassCDA);
            resources.ApplyResources(groupBoxStructureDuctility, "groupBoxStructureDuctility");
            groupBoxStructureDuctility.Name = "groupBoxStructureDuctility";
            groupBoxStructureDuctility.TabStop = false;
            // 
            // radioButtonDcutilityClassCDB
            // 
            resources.ApplyResources(radioButtonDcutilityClassCDB, "radioButtonDcutilityClassCDB");
            radioButtonDcutilityClassCDB.Name = "radioButtonDcutilityClassCDB";
            radioButtonDcutilityClassCDB.TabStop = true;
            radioButtonDcutilityClassCDB.UseVisualStyleBackColor = true;
            radioButtonDcutilityClassCDB.CheckedChanged += radioButtonDcutilityClassCDB_CheckedChanged;
            // 
            // radioButtonDuctilityClassCDA
            // 
            resources.ApplyResources(radioButtonDuctilityClassCDA, "radioButtonDuctilityClassCDA");
            radioButtonDuctilityClassCDA.Name = "radioButtonDuctilityClassCDA";
            radioButtonDuctilityClassCDA.TabStop = true;
            radioButtonDuctilityClassCDA.UseVisualStyleBackColor = true;
            radioButtonDuctilityClassCDA.CheckedChanged += radioButtonDuctilityClassCDA_CheckedChanged;
            // 
            // groupBoxStatistics
            // 
            groupBoxStatistics.Controls.Add(labelSelectedCombinations);
            groupBoxStatistics.Controls.Add(label8);
            groupBoxStatistics.Controls.Add(labelSLVCombinations);
            groupBoxStatistics.Controls.Add(labelTotalLinks);
            groupBoxStatistics.Controls.Add(label3);
            groupBoxStatistics.Controls.Add(label2);
            resources.ApplyResources(groupBoxStatistics, "groupBoxStatistics");
            groupBoxStatistics.Name = "groupBoxStatistics";
            groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedCombinations
            // 
            resources.ApplyResources(labelSelectedCombinations, "labelSelectedCombinations");
            labelSelectedCombinations.Name = "labelSelectedCombinations";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // labelSLVCombinations
            // 
            resources.ApplyResources(labelSLVCombinations, "labelSLVCombinations");
            labelSLVCombinations.Name = "labelSLVCombinations";
            // 
            // labelTotalLinks
            // 
            resources.ApplyResources(labelTotalLinks, "labelTotalLinks");
            labelTotalLinks.Name = "labelTotalLinks";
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
            // dataGridViewLinks
            // 
            dataGridViewLinks.AllowUserToAddRows = false;
            dataGridViewLinks.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewLinks.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewLinks.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(dataGridViewLinks, "dataGridViewLinks");
            dataGridViewLinks.Name = "dataGridViewLinks";
            dataGridViewLinks.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewLinks.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // groupBoxDirection
            // 
            groupBoxDirection.Controls.Add(rexEditBoxPointDivision);
            groupBoxDirection.Controls.Add(label7);
            groupBoxDirection.Controls.Add(label1);
            groupBoxDirection.Controls.Add(rexEditBoxMaxNodeTolerance);
            resources.ApplyResources(groupBoxDirection, "groupBoxDirection");
            groupBoxDirection.Name = "groupBoxDirection";
            groupBoxDirection.TabStop = false;
            // 
            // rexEditBoxPointDivision
            // 
            rexEditBoxPointDivision.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxPointDivision.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxPointDivision.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxPointDivision.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxPointDivision.Complex = false;
            rexEditBoxPointDivision.ComplexSpaceSeparator = false;
            rexEditBoxPointDivision.ComplexUnitOnEnd = false;
            rexEditBoxPointDivision.CorrectValue = "";
            rexEditBoxPointDivision.DataType = EControlType.Double;
            resources.ApplyResources(rexEditBoxPointDivision, "rexEditBoxPointDivision");
            rexEditBoxPointDivision.Epsilon = 0D;
            rexEditBoxPointDivision.InvalidCharacters = "";
            rexEditBoxPointDivision.MaxTokens = 0;
            rexEditBoxPointDivision.MinTokens = 0;
            rexEditBoxPointDivision.Name = "rexEditBoxPointDivision";
            rexEditBoxPointDivision.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxPointDivision.OriginalTextOnEnter = false;
            rexEditBoxPointDivision.RangeMax = 0D;
            rexEditBoxPointDivision.RangeMin = 0D;
            rexEditBoxPointDivision.RememberCorrect = false;
            rexEditBoxPointDivision.RoundingFractional = EFractialRound.None;
            rexEditBoxPointDivision.RoundingIncrement = 1E-08D;
            rexEditBoxPointDivision.Separator = ".";
            rexEditBoxPointDivision.TextChanged += rexEditBoxPointDivision_TextChanged;
            rexEditBoxPointDivision.Leave += rexEditBoxPointDivision_Leave;
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // rexEditBoxMaxNodeTolerance
            // 
            rexEditBoxMaxNodeTolerance.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxMaxNodeTolerance.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxMaxNodeTolerance.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxMaxNodeTolerance.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxMaxNodeTolerance.Complex = false;
            rexEditBoxMaxNodeTolerance.ComplexSpaceSeparator = false;
            rexEditBoxMaxNodeTolerance.ComplexUnitOnEnd = false;
            rexEditBoxMaxNodeTolerance.CorrectValue = "";
            rexEditBoxMaxNodeTolerance.DataType = EControlType.Double;
            resources.ApplyResources(rexEditBoxMaxNodeTolerance, "rexEditBoxMaxNodeTolerance");
            rexEditBoxMaxNodeTolerance.Epsilon = 0D;
            rexEditBoxMaxNodeTolerance.InvalidCharacters = "";
            rexEditBoxMaxNodeTolerance.MaxTokens = 0;
            rexEditBoxMaxNodeTolerance.MinTokens = 0;
            rexEditBoxMaxNodeTolerance.Name = "rexEditBoxMaxNodeTolerance";
            rexEditBoxMaxNodeTolerance.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxMaxNodeTolerance.OriginalTextOnEnter = false;
            rexEditBoxMaxNodeTolerance.RangeMax = 0D;
            rexEditBoxMaxNodeTolerance.RangeMin = 0D;
            rexEditBoxMaxNodeTolerance.RememberCorrect = false;
            rexEditBoxMaxNodeTolerance.RoundingFractional = EFractialRound.None;
            rexEditBoxMaxNodeTolerance.RoundingIncrement = 1E-08D;
            rexEditBoxMaxNodeTolerance.Separator = ".";
            rexEditBoxMaxNodeTolerance.TextChanged += rexEditBoxMaxNodeTolerance_TextChanged;
            rexEditBoxMaxNodeTolerance.Leave += rexEditBoxMaxNodeTolerance_Leave;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(checkBoxQz);
            groupBox1.Controls.Add(checkBoxQy);
            groupBox1.Controls.Add(checkBoxQx);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(rexEditBoxQz);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(rexEditBoxQy);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(rexEditBoxQx);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // checkBoxQz
            // 
            resources.ApplyResources(checkBoxQz, "checkBoxQz");
            checkBoxQz.Checked = true;
            checkBoxQz.CheckState = CheckState.Checked;
            checkBoxQz.Name = "checkBoxQz";
            checkBoxQz.UseVisualStyleBackColor = true;
            checkBoxQz.CheckedChanged += checkBoxQz_CheckedChanged;
            // 
            // checkBoxQy
            // 
            resources.ApplyResources(checkBoxQy, "checkBoxQy");
            checkBoxQy.Checked = true;
            checkBoxQy.CheckState = CheckState.Checked;
            checkBoxQy.Name = "checkBoxQy";
            checkBoxQy.UseVisualStyleBackColor = true;
            checkBoxQy.CheckedChanged += checkBoxQy_CheckedChanged;
            // 
            // checkBoxQx
            // 
            resources.ApplyResources(checkBoxQx, "checkBoxQx");
            checkBoxQx.Checked = true;
            checkBoxQx.CheckState = CheckState.Checked;
            checkBoxQx.Name = "checkBoxQx";
            checkBoxQx.UseVisualStyleBackColor = true;
            checkBoxQx.CheckedChanged += checkBoxQx_CheckedChanged;
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // rexEditBoxQz
            // 
            rexEditBoxQz.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxQz.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxQz.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxQz.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxQz.Complex = false;
            rexEditBoxQz.ComplexSpaceSeparator = false;
            rexEditBoxQz.ComplexUnitOnEnd = false;
            rexEditBoxQz.CorrectValue = "";
            rexEditBoxQz.DataType = EControlType.Double;
            resources.ApplyResources(rexEditBoxQz, "rexEditBoxQz");
            rexEditBoxQz.Epsilon = 0D;
            rexEditBoxQz.InvalidCharacters = "";
            rexEditBoxQz.MaxTokens = 0;
            rexEditBoxQz.MinTokens = 0;
            rexEditBoxQz.Name = "rexEditBoxQz";
            rexEditBoxQz.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxQz.OriginalTextOnEnter = false;
            rexEditBoxQz.RangeMax = 0D;
            rexEditBoxQz.RangeMin = 0D;
            rexEditBoxQz.RememberCorrect = false;
            rexEditBoxQz.RoundingFractional = EFractialRound.None;
            rexEditBoxQz.RoundingIncrement = 1E-08D;
            rexEditBoxQz.Separator = ".";
            rexEditBoxQz.TextChanged += rexEditBoxQz_TextChanged;
            rexEditBoxQz.Leave += rexEditBoxQz_Leave;
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // rexEditBoxQy
            // 
            rexEditBoxQy.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxQy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxQy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxQy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxQy.Complex = false;
            rexEditBoxQy.ComplexSpaceSeparator = false;
            rexEditBoxQy.ComplexUnitOnEnd = false;
            rexEditBoxQy.CorrectValue = "";
            rexEditBoxQy.DataType = EControlType.Double;
            resources.ApplyResources(rexEditBoxQy, "rexEditBoxQy");
            rexEditBoxQy.Epsilon = 0D;
            rexEditBoxQy.InvalidCharacters = "";
            rexEditBoxQy.MaxTokens = 0;
            rexEditBoxQy.MinTokens = 0;
            rexEditBoxQy.Name = "rexEditBoxQy";
            rexEditBoxQy.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxQy.OriginalTextOnEnter = false;
            rexEditBoxQy.RangeMax = 0D;
            rexEditBoxQy.RangeMin = 0D;
            rexEditBoxQy.RememberCorrect = false;
            rexEditBoxQy.RoundingFractional = EFractialRound.None;
            rexEditBoxQy.RoundingIncrement = 1E-08D;
            rexEditBoxQy.Separator = ".";
            rexEditBoxQy.TextChanged += rexEditBoxQy_TextChanged;
            rexEditBoxQy.Leave += rexEditBoxQy_Leave;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // rexEditBoxQx
            // 
            rexEditBoxQx.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxQx.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxQx.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxQx.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxQx.Complex = false;
            rexEditBoxQx.ComplexSpaceSeparator = false;
            rexEditBoxQx.ComplexUnitOnEnd = false;
            rexEditBoxQx.CorrectValue = "";
            rexEditBoxQx.DataType = EControlType.Double;
            resources.ApplyResources(rexEditBoxQx, "rexEditBoxQx");
            rexEditBoxQx.Epsilon = 0D;
            rexEditBoxQx.InvalidCharacters = "";
            rexEditBoxQx.MaxTokens = 0;
            rexEditBoxQx.MinTokens = 0;
            rexEditBoxQx.Name = "rexEditBoxQx";
            rexEditBoxQx.OnDisableAction = EOnDisable.ReadOnly;
            rexEditBoxQx.OriginalTextOnEnter = false;
            rexEditBoxQx.RangeMax = 0D;
            rexEditBoxQx.RangeMin = 0D;
            rexEditBoxQx.RememberCorrect = false;
            rexEditBoxQx.RoundingFractional = EFractialRound.None;
            rexEditBoxQx.RoundingIncrement = 1E-08D;
            rexEditBoxQx.Separator = ".";
            rexEditBoxQx.TextChanged += rexEditBoxQx_TextChanged;
            rexEditBoxQx.Leave += rexEditBoxQx_Leave;
            // 
            // SubControlLinksSelection
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Controls.Add(groupBoxDirection);
            Controls.Add(groupBoxStructureDuctility);
            Controls.Add(groupBoxStatistics);
            Controls.Add(dataGridViewLinks);
            Name = "SubControlLinksSelection";
            groupBoxStructureDuctility.ResumeLayout(false);
            groupBoxStructureDuctility.PerformLayout();
            groupBoxStatistics.ResumeLayout(false);
            groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewLinks).EndInit();
            groupBoxDirection.ResumeLayout(false);
            groupBoxDirection.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
