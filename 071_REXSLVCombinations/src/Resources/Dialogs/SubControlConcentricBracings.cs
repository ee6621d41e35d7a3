/*
 * Shows the X and diagonal bracing bars held in the extension's Data in a grid, and lets the user
 * make inactive, in the Robot model, the bracings judged to be in compression under one selected
 * seismic combination. SetDialog must run first: it checks for FEM results, finds the selected
 * combination, rebuilds the grid when Data asks for it, and enables the controls only when results
 * exist, exactly one combination is selected and at least one bracing exists. The button handler
 * then builds a space-separated list of compressed bars through IsBarInTension, greys their rows
 * and passes the list to Robot's SetInactive. Tension is judged either by the sign of the axial
 * force or by comparing deformed and undeformed bar length.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DM2008Steel;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;

using RobotOM;

namespace REX.SLVCombinations.Resources.Dialogs
{
    public class SubControlConcentricBracings : REX.Common.REXExtensionControl
    {

        #region Private Fields

        /// <summary>
        /// Set by each SetDialog call from CheckFEMResultsAvailable and used there to decide
        /// whether the controls are enabled.
        /// </summary>
        private bool resultsUpdated;
        /// <summary>
        /// Combination chosen by SetDialog, or null when the dialog state is invalid;
        /// IsBarInTension reads its members, so calls there rely on SetDialog having left it
        /// non-null.
        /// </summary>
        private DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombinationSelected;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxBracings;
        private System.Windows.Forms.GroupBox groupBoxCombination;
        private System.Windows.Forms.GroupBox groupBoxTension;
        private System.Windows.Forms.RadioButton radioButtonDeformation;
        private System.Windows.Forms.RadioButton radioButtonSign;
        private System.Windows.Forms.Button buttonInactive;
        private System.Windows.Forms.DataGridView dataGridViewBracings;
        private System.Windows.Forms.Label labelSeismicCombination;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBarNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColElementType;
        private System.Windows.Forms.GroupBox groupBoxCompression;


        #region Get Private Fields

        /// <summary>
        /// Casts the base ThisExtension to this add-in's Extension type to reach the shared Data
        /// object.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)this.ThisExtension; }
        }

        #endregion

        #endregion

        #region Constructor
        public SubControlConcentricBracings(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // The grid columns are created here, so InitializeDataGridView must come after this
            // call.
            InitializeComponent();
            InitializeDataGridView();
            slvCombinationSelected = null;
        }

        #endregion

        #region Private Methods

        // Initialization
        void InitializeDataGridView()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewBracings);
            foreach (DataGridViewColumn item in dataGridViewBracings.Columns)
            {
                DataGridFormatFunction.FormatColumns(item, false);

            }
        }

        // Set Dialog
        public void SetDialog()
        {
            // Refreshes the whole dialog from Data and is expected to run each time the page is
            // shown.
            Data data = this.ThisMainExtension.Data;
            int i = 0;

            // Check FEM Results available
            resultsUpdated = CheckFEMResultsAvailable();


            // Counts the selected combinations and keeps the last one found; with two selected, i
            // is 2, the state below is false and the field is cleared again to null.
            foreach (DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombination in data.slvCombinationsList)
            {
                if (slvCombination.selected)
                {
                    slvCombinationSelected = slvCombination;
                    i++;
                }
            }

            // Runs before the bracing lists are counted below.
            data.InitializeSteelElementList();

            int nBarsSelected = data.XBracings.Count + data.DiagonalBracings.Count;

            // Example: results available, one combination selected, 3 X and 2 diagonal bracings
            // gives true; with 0 bracings, no results or two selected combinations it is false.
            bool state = resultsUpdated && i == 1 && nBarsSelected != 0;

            SetState(state);

            // Columns fill the grid while rows are added and are switched back to fixed sizing at
            // the end of the method.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBracings);
            // The grid is rebuilt only when Data flags the bracing lists as changed; the flag is
            // cleared afterwards, so later calls keep the existing rows.
            if (data.UpdateXBracings)
            {
                // One array is reused for every row: cell 0 holds the bar number as an int, which
                // FindAssociateRow later casts back, and cell 1 the display name of the element
                // type.
                object[] values = new object[2];

                dataGridViewBracings.Rows.Clear();

                // Progress
                var progress = this.ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(this.ThisExtension.GetWindowForParent());
                // Position is set before count is incremented, so with 5 bars the bar goes from 0
                // to 4.
                progress.Steps = nBarsSelected;
                progress.Header = REX.SLVCombinations.Resources.Strings.Texts.AddingBracings;
                int count = 0;

                foreach (int barNumber in data.XBracings)
                {
                    values[0] = barNumber;
                    values[1] = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.XBracings);

                    dataGridViewBracings.Rows.Add(values);

                    progress.Position = count;
                    count++;
                }

                foreach (int barNumber in data.DiagonalBracings)
                {
                    values[0] = barNumber;
                    values[1] = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.DiagonalBracings);

                    dataGridViewBracings.Rows.Add(values);

                    progress.Position = count;
                    count++;
                }
                data.UpdateXBracings = false;
                progress.Hide();
            }

            // Check if the combination is defined
            if (state)
            {
                // state being true guarantees exactly one selected combination, so the field is
                // non-null here.
                labelSeismicCombination.Text = slvCombinationSelected.GetCombinationName;
            }
            else
            {
                labelSeismicCombination.Text = "n.a.";
                slvCombinationSelected = null;
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBracings);

            // Cleared at the end of every refresh, as the button handler also does.
            data.FormDeactivated = false;
        }

        // Set the state
        private void SetState(bool enabled)
        {
            // Enables or disables every interactive control together; only the inactivation button
            // inside the compression group is toggled, not the group itself.
            buttonInactive.Enabled = enabled;
            groupBoxTension.Enabled = enabled;
            radioButtonDeformation.Enabled = enabled;
            radioButtonSign.Enabled = enabled;
            dataGridViewBracings.Enabled = enabled;
            groupBoxBracings.Enabled = enabled;
            groupBoxCombination.Enabled = enabled;
            labelSeismicCombination.Enabled = enabled;
        }


        // Check FEM Results 
        private bool CheckFEMResultsAvailable()
        {
            // Robot reports 0 when no analysis results are available.
            if (this.ThisMainExtension.Data.robotApp.Project.Structure.Results.Available == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        private bool IsBarInTension(int barNumber)
        {
            bool isBarInTension = false;

            // Sign mode, the default set in InitializeComponent: a negative maximum axial force
            // from GetMaxNtension counts as tension, zero or positive as compression.
            if (radioButtonSign.Checked)
            {
                if (slvCombinationSelected.GetMaxNtension(barNumber, 10) < 0)
                {
                    isBarInTension = true;
                }
                else
                {
                    isBarInTension = false;
                }
            }
            else
            {
                // Deformation mode: compares the bar's Robot length with the distance between its
                // end nodes after adding the start (0) and end (1) displacements from the
                // combination's results.
                Data data = this.ThisMainExtension.Data;
                IRobotBar robotBar = (IRobotBar)data.robotApp.Project.Structure.Bars.Get((int)barNumber);
                double barLength = robotBar.Length;
                IRobotDisplacementData uBarBegin = null;
                IRobotDisplacementData uBarEnd = null;

                // Code combinations read results by their case and component numbers; manual
                // combinations use their case number with component 0.
                if (slvCombinationSelected.combinationType == DM2008Steel.DM2008SLVCombinations.CombinationType.DigitalCombination)
                {
                    var digitalCombination = (DM2008Steel.DM2008SLVCombinations.SLV.SLVCodeCombination)slvCombinationSelected;
                    uBarBegin = this.ThisMainExtension.Data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        0,
                        digitalCombination.caseNumber,
                        digitalCombination.componentNumber);

                    uBarEnd = this.ThisMainExtension.Data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        1,
                        digitalCombination.caseNumber,
                        digitalCombination.componentNumber);
                }
                else
                {
                    DM2008Steel.DM2008SLVCombinations.SLV.SLVManualCombination manualCombination = (DM2008Steel.DM2008SLVCombinations.SLV.SLVManualCombination)slvCombinationSelected;
                    uBarBegin = this.ThisMainExtension.Data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        0,
                        manualCombination.caseNumber,
                        0);

                    uBarEnd = this.ThisMainExtension.Data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        1,
                        manualCombination.caseNumber,
                        0);
                }

                RobotNode nodeStart = (RobotNode)this.ThisMainExtension.Data.robotApp.Project.Structure.Nodes.Get(robotBar.StartNode);
                RobotNode nodeEnd = (RobotNode)this.ThisMainExtension.Data.robotApp.Project.Structure.Nodes.Get(robotBar.EndNode);
                double xA = nodeStart.X + uBarBegin.UX;
                double yA = nodeStart.Y + uBarBegin.UY;
                double zA = nodeStart.Z + uBarBegin.UZ;
                double xB = nodeEnd.X + uBarEnd.UX;
                double yB = nodeEnd.Y + uBarEnd.UY;
                double zB = nodeEnd.Z + uBarEnd.UZ;

                // Example: nodes at (0,0,0) and (3,4,0) give length 5; an end displacement UX of
                // 0.03 moves B to (3.03,4,0), so the deformed length is about 5.018 and the bar
                // counts as in tension.
                double barLengthDeformed = Math.Sqrt(Math.Pow((xB - xA), 2) + Math.Pow((yB - yA), 2) + Math.Pow((zB - zA), 2));

                // A bar whose length is unchanged counts as compression.
                if (barLengthDeformed > barLength)
                {
                    isBarInTension = true;
                }
                else
                {
                    isBarInTension = false;
                }
            }

            return isBarInTension;
        }

        /// <summary>
        /// Joins every X and diagonal bracing number into one space-separated string with a
        /// trailing space, e.g. bars 12 and 15 give "12 15 ".
        /// </summary>
        private string GetSelectionStringAllBracings()
        {
            Data data = this.ThisMainExtension.Data;
            string selectionString = "";
            int nBars = data.XBracings.Count + data.DiagonalBracings.Count;

            // Progress
            var progress = this.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(this.ThisExtension.GetWindowForParent());
            progress.Steps = nBars;
            progress.Header = REX.SLVCombinations.Resources.Strings.Texts.AddingBracings;
            int count = 0;

            foreach (int barNumber in data.XBracings)
            {
                selectionString = selectionString + barNumber.ToString() + " ";

                progress.Position = count;
                count++;
            }

            foreach (int barNumber in data.DiagonalBracings)
            {
                selectionString = selectionString + barNumber.ToString() + " ";

                progress.Position = count;
                count++;
            }

            progress.Hide();
            return selectionString;
        }

        /// <summary>
        /// Same format as the list of all bracings, but only bars not in tension under the selected
        /// combination; each such bar's grid row is also greyed to mark it as made inactive.
        /// </summary>
        private string GetSelectionStringOnlyComnpressionBracings()
        {
            Data data = this.ThisMainExtension.Data;
            string selectionString = "";
            int nBars = data.XBracings.Count + data.DiagonalBracings.Count;

            // Progress
            var progress = this.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(this.ThisExtension.GetWindowForParent());
            progress.Steps = nBars;
            progress.Header = REX.SLVCombinations.Resources.Strings.Texts.AddingBracings;
            int count = 0;

            foreach (int barNumber in data.XBracings)
            {
                // Needs the matching grid row from SetDialog, since FindAssociateRow is
                // dereferenced directly.
                if (!IsBarInTension(barNumber))
                {
                    selectionString = selectionString + barNumber.ToString() + " ";
                    FindAssociateRow(barNumber).DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;

                    progress.Position = count;
                    count++;
                }
            }

            foreach (int barNumber in data.DiagonalBracings)
            {
                if (!IsBarInTension(barNumber))
                {
                    selectionString = selectionString + barNumber.ToString() + " ";
                    FindAssociateRow(barNumber).DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;

                    progress.Position = count;
                    count++;
                }
            }

            progress.Hide();

            return selectionString;
        }

        #endregion

        #region Events

        /// <summary>
        /// The button is disabled while working so a second click cannot start a second pass.
        /// </summary>
        private void buttonInactive_Click(object sender, EventArgs e)
        {
            buttonInactive.Enabled = false;
            Data data = this.ThisMainExtension.Data;
            data.FormDeactivated = false;


            // Results are checked again because the model may have changed since SetDialog ran.
            if (CheckFEMResultsAvailable())
            {
                string selectionString = GetSelectionStringOnlyComnpressionBracings();

                // Makes all listed bars inactive in one call and then redraws the Robot views.
                data.robotApp.Project.Structure.Bars.SetInactive(selectionString, true);
                data.robotApp.Project.ViewMngr.Refresh();
            }

            data.FormDeactivated = false;
            buttonInactive.Enabled = true;
        }

        /// <summary>
        /// Linear search of the grid for the row whose first cell equals the bar number; returns
        /// null when no row matches.
        /// </summary>
        private DataGridViewRow FindAssociateRow(int barNumber)
        {
            Data data = this.ThisMainExtension.Data;
            int barNum = -1;

            foreach (DataGridViewRow row in dataGridViewBracings.Rows)
            {
                barNum = (int)row.Cells[0].Value;

                if (barNumber == barNum)
                {
                    return row;
                }
            }

            return null;
        }

        #endregion

        #region Designer

        /// <summary>
        /// Standard designer disposal of the component container before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: the bracing grid is read-only with no user add or delete, and the
        /// sign radio button starts checked, so tension is judged by sign unless the user switches.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlConcentricBracings));
            this.groupBoxBracings = new System.Windows.Forms.GroupBox();
            this.dataGridViewBracings = new System.Windows.Forms.DataGridView();
            this.ColBarNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColElementType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxCombination = new System.Windows.Forms.GroupBox();
            this.labelSeismicCombination = new System.Windows.Forms.Label();
            this.groupBoxTension = new System.Windows.Forms.GroupBox();
            this.radioButtonDeformation = new System.Windows.Forms.RadioButton();
            this.radioButtonSign = new System.Windows.Forms.RadioButton();
            this.buttonInactive = new System.Windows.Forms.Button();
            this.groupBoxCompression = new System.Windows.Forms.GroupBox();
            this.groupBoxBracings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracings)).BeginInit();
            this.groupBoxCombination.SuspendLayout();
            this.groupBoxTension.SuspendLayout();
            this.groupBoxCompression.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxBracings
            // 
            this.groupBoxBracings.Controls.Add(this.dataGridViewBracings);
            resources.ApplyResources(this.groupBoxBracings, "groupBoxBracings");
            this.groupBoxBracings.Name = "groupBoxBracings";
            this.groupBoxBracings.TabStop = false;
            // 
            // dataGridViewBracings
            // 
            this.dataGridViewBracings.AllowUserToAddRows = false;
            this.dataGridViewBracings.AllowUserToDeleteRows = false;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBracings.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewBracings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBracings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBarNumber,
            this.ColElementType});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBracings.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dataGridViewBracings, "dataGridViewBracings");
            this.dataGridViewBracings.Name = "dataGridViewBracings";
            this.dataGridViewBracings.RowHeadersVisible = false;
            this.dataGridViewBracings.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBracings.RowTemplate.Height = 24;
            // 
            // ColBarNumber
            // 
            resources.ApplyResources(this.ColBarNumber, "ColBarNumber");
            this.ColBarNumber.Name = "ColBarNumber";
            this.ColBarNumber.ReadOnly = true;
            this.ColBarNumber.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColElementType
            // 
            resources.ApplyResources(this.ColElementType, "ColElementType");
            this.ColElementType.Name = "ColElementType";
            this.ColElementType.ReadOnly = true;
            this.ColElementType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // groupBoxCombination
            // 
            this.groupBoxCombination.Controls.Add(this.labelSeismicCombination);
            resources.ApplyResources(this.groupBoxCombination, "groupBoxCombination");
            this.groupBoxCombination.Name = "groupBoxCombination";
            this.groupBoxCombination.TabStop = false;
            // 
            // labelSeismicCombination
            // 
            resources.ApplyResources(this.labelSeismicCombination, "labelSeismicCombination");
            this.labelSeismicCombination.Name = "labelSeismicCombination";
            // 
            // groupBoxTension
            // 
            this.groupBoxTension.Controls.Add(this.radioButtonDeformation);
            this.groupBoxTension.Controls.Add(this.radioButtonSign);
            resources.ApplyResources(this.groupBoxTension, "groupBoxTension");
            this.groupBoxTension.Name = "groupBoxTension";
            this.groupBoxTension.TabStop = false;
            // 
            // radioButtonDeformation
            // 
            resources.ApplyResources(this.radioButtonDeformation, "radioButtonDeformation");
            this.radioButtonDeformation.Name = "radioButtonDeformation";
            this.radioButtonDeformation.UseVisualStyleBackColor = true;
            // 
            // radioButtonSign
            // 
            resources.ApplyResources(this.radioButtonSign, "radioButtonSign");
            this.radioButtonSign.Checked = true;
            this.radioButtonSign.Name = "radioButtonSign";
            this.radioButtonSign.TabStop = true;
            this.radioButtonSign.UseVisualStyleBackColor = true;
            // 
            // buttonInactive
            // 
            resources.ApplyResources(this.buttonInactive, "buttonInactive");
            this.buttonInactive.Name = "buttonInactive";
            this.buttonInactive.UseVisualStyleBackColor = true;
            this.buttonInactive.Click += new System.EventHandler(this.buttonInactive_Click);
            // 
            // groupBoxCompression
            // 
            this.groupBoxCompression.Controls.Add(this.buttonInactive);
            resources.ApplyResources(this.groupBoxCompression, "groupBoxCompression");
            this.groupBoxCompression.Name = "groupBoxCompression";
            this.groupBoxCompression.TabStop = false;
            // 
            // SubControlConcentricBracings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCompression);
            this.Controls.Add(this.groupBoxTension);
            this.Controls.Add(this.groupBoxCombination);
            this.Controls.Add(this.groupBoxBracings);
            this.Name = "SubControlConcentricBracings";
            this.groupBoxBracings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBracings)).EndInit();
            this.groupBoxCombination.ResumeLayout(false);
            this.groupBoxCombination.PerformLayout();
            this.groupBoxTension.ResumeLayout(false);
            this.groupBoxTension.PerformLayout();
            this.groupBoxCompression.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
