/*
 * A Windows Forms panel lists the concentric bracing bars (X and diagonal) held in the extension's
 * Data and shows the one selected seismic (SLV) combination. It lets the user set the bracings
 * judged to be in compression inactive in the Robot model. SetDialog must run first: it rebuilds
 * the grid when Data asks for it, picks the selected combination and enables the controls only
 * when the state is usable. The button handler then builds a space-separated bar list with the
 * tension test, which uses either the axial force sign or the deformed bar length. It also greys
 * the matching grid rows and passes the list to Robot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.SLVCombinations.Resources.Dialogs
{
    using Autodesk.REX.Framework;
    using DM2008Steel.DM2008GlobalCostants;
    using DM2008Steel.DM2008GlobalFunctions;
    using DM2008Steel.DM2008SLVCombinations;
    using DM2008Steel.DM2008SLVCombinations.SLV;
    using REX.Common;
    using RobotOM;

    /// <summary>
    /// Hosted by the REX framework; every Data access goes through ThisMainExtension, so the host
    /// extension must be the SLVCombinations Extension.
    /// </summary>
    public class SubControlConcentricBracings : REXExtensionControl
    {
        private System.Windows.Forms.GroupBox groupBoxBracings;
        /// <summary>
        /// Set by SetDialog and read by IsBarInTension; it is null whenever SetDialog left the
        /// controls disabled.
        /// </summary>
        private DM2008Steel.DM2008SLVCombinations.SLV.SLVCombination slvCombinationSelected;

        /// <summary>
        /// True when Robot reports results available; recomputed on each SetDialog call.
        /// </summary>
        private bool resultsUpdated;

#pragma warning disable 169
        private System.ComponentModel.IContainer components;
#pragma warning restore 169
        private System.Windows.Forms.GroupBox groupBoxCombination;
        private System.Windows.Forms.Label labelSeismicCombination;
        private System.Windows.Forms.GroupBox groupBoxTension;
        private System.Windows.Forms.RadioButton radioButtonDeformation;
        private System.Windows.Forms.RadioButton radioButtonSign;
        private System.Windows.Forms.Button buttonInactive;

        /// <summary>
        /// InitializeDataGridView must follow InitializeComponent because the grid and its columns
        /// are created there.
        /// </summary>
        public SubControlConcentricBracings(REXExtension Ext) : base(Ext)
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            this.InitializeDataGridView();

            slvCombinationSelected = null;
        }

        /// <summary>
        /// Casts the framework extension to this module's Extension to reach Data; an invalid cast
        /// throws here.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }


        /// <summary>
        /// Initialize the data grid view.
        /// </summary>
        private void InitializeDataGridView()
        {
            // Applies the shared grid look first, then formats each column created by
            // InitializeComponent.
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewBracings);
            foreach (DataGridViewColumn dataGridViewColumn in this.dataGridViewBracings.Columns)
            {
                DataGridFormatFunction.FormatColumns(dataGridViewColumn, false);
            }
        }


        /// <summary>
        /// Set dialog.
        /// </summary>
        public void SetDialog()
        {
            // Data is shared with the rest of the extension, so flags read and reset here
            // (UpdateXBracings, FormDeactivated) affect other panels.
            REX.SLVCombinations.Data data = ThisMainExtension.Data;
            int counter = 0;

            //Check if there are some results
            resultsUpdated = CheckFEMResultsAvailable();

            //Exist SLV combinations?
            foreach (SLVCombination seismicCombination in data.slvCombinationsList)
            {
                // The loop keeps the last selected combination and counts them all, so the later
                // check can demand exactly one selection.
                if (seismicCombination.selected)
                {
                    slvCombinationSelected = seismicCombination;
                    counter++;
                }
            }

            //Initialize element list
            data.InitializeSteelElementList();

            //bar number
            int numberElements = data.XBracings.Count + data.DiagonalBracings.Count;

            // Controls are usable only with results, exactly one selected combination and at least
            // one bracing; for example, two selected combinations or zero bracings disable
            // everything.
            bool enableControls = ((resultsUpdated == true) &&
            (counter == 1) &&
            (numberElements > 0));

            // Setting the state before the grid refresh means the rows may be rebuilt while the
            // grid is disabled.
            SetState(enableControls);

            //Reset data grid size mode
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewBracings);

            //Update data grid only when the bracings list has to be refreshed
            if (true == data.UpdateXBracings)
            {
                // One two-element array is reused per row: column 0 takes the bar number as an int
                // and column 1 the display text of the element type.
                Object[] values = new object[2];

                // Rows are cleared only when a rebuild is requested, so otherwise the grid keeps
                // earlier rows and any grey colouring set by the button.
                this.dataGridViewBracings.Rows.Clear();

                //Add progress bar *******
                IREXProgress progressSLV = ThisExtension.System.SystemBase.Tools.Progress;
                progressSLV.Show(ThisExtension.GetWindowForParent());
                // Steps equals the X count plus the diagonal count, matching the one-per-bar
                // position updates in the two loops.
                progressSLV.Steps = numberElements;
                progressSLV.Header = Resources.Strings.Texts.AddingBracings;
                int step = 0;

                foreach (int barNumber in data.XBracings)
                {
                    values[0] = barNumber;
                    values[1] = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.X_CONCENTRIC_BRACINGS);
                    this.dataGridViewBracings.Rows.Add(values);

                    //Progress bar.
                    progressSLV.Position = step;
                    step++;
                }

                foreach (int barNumber in data.DiagonalBracings)
                {
                    values[0] = barNumber;
                    values[1] = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS);
                    this.dataGridViewBracings.Rows.Add(values);

                    //Progress bar.
                    progressSLV.Position = step;
                    step++;
                }

                // Clearing the flag stops later SetDialog calls from rebuilding the grid until
                // Data requests it again.
                data.UpdateXBracings = false;

                //Hide progress bar *******
                progressSLV.Hide();
            }

            if (enableControls == true)
            {
                labelSeismicCombination.Text = slvCombinationSelected.GetCombinationName;
            }
            else
            {
                // With disabled controls the combination is dropped so no stale selection is used
                // by the tension test.
                labelSeismicCombination.Text = "n.a.";
                slvCombinationSelected = null;
            }

            //Reset data grid size mode
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewBracings);

            // Column autosizing is switched to Fill for the rebuild above and back to None here;
            // FormDeactivated is then cleared.
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Set state.
        /// </summary>
        /// <param name="enabled">Enabled.</param>
        private void SetState(bool enabled)
        {
            // Toggles every interactive control and its group box together, so no part of the
            // panel stays active alone.
            buttonInactive.Enabled = enabled;
            groupBoxTension.Enabled = enabled;
            radioButtonDeformation.Enabled = enabled;
            radioButtonSign.Enabled = enabled;
            dataGridViewBracings.Enabled = enabled;
            groupBoxBracings.Enabled = enabled;
            groupBoxCombination.Enabled = enabled;
            labelSeismicCombination.Enabled = enabled;
        }

        /// <summary>
        /// Check FEM results availability.
        /// </summary>
        /// <returns>True or false.</returns>
        private bool CheckFEMResultsAvailable()
        {
            // Robot's Available value is compared with zero: zero means no results, any other
            // value means results exist.
            if (ThisMainExtension.Data.robotApp.Project.Structure.Results.Available == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the bar counts as in tension for the selected combination, using the
        /// method chosen by the radio buttons; slvCombinationSelected must be set.
        /// </summary>
        private bool IsBarInTension(int barNumber)
        {
            bool barInTension = false;
            if (true == radioButtonSign.Checked)
            {
                // Sign mode: the bar is in tension only when GetMaxNtension returns a value below
                // zero; zero or above counts as compression.
                if (slvCombinationSelected.GetMaxNtension(barNumber, 10) < 0.0)
                {
                    barInTension = true;
                }
                else
                {
                    barInTension = false;
                }
            }
            else
            {
                REX.SLVCombinations.Data data = ThisMainExtension.Data;
                // Deformation mode: compares the undeformed bar length with the distance between
                // its end nodes after adding their displacements.
                RobotBar barInStructure = (RobotBar)data.robotApp.Project.Structure.Bars.Get(barNumber);
                double lenght = barInStructure.Length;
                IRobotDisplacementData displacementsStart = null;
                IRobotDisplacementData displacementsEnd = null;

                // Code combinations are read with their case and component numbers; manual ones
                // use their case number with component 0.
                if (CombinationType.CODE == slvCombinationSelected.combinationType)
                {
                    SLVCodeCombination slvCodeCombination = (SLVCodeCombination)slvCombinationSelected;
                    // Displacements are read at positions 0.0 and 1.0 along the bar, paired below
                    // with the start and end nodes.
                    displacementsStart =
                        data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        0.0,
                        slvCodeCombination.caseNumber,
                        slvCodeCombination.componentNumber);
    
                    displacementsEnd =
                        data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        1.0,
                        slvCodeCombination.caseNumber,
                        slvCodeCombination.componentNumber);
                }
                else
                {
                    SLVManualCombination slvManualCombination = (SLVManualCombination)slvCombinationSelected;
                    displacementsStart =
                        data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        0.0,
                        slvManualCombination.caseNumber,
                        0);

                    displacementsEnd =
                        data.robotApp.Project.Structure.Results.Bars.Displacements.Value(
                        barNumber,
                        1.0,
                        slvManualCombination.caseNumber,
                        0);
                }

                RobotNode barStart = (RobotNode)data.robotApp.Project.Structure.Nodes.Get(barInStructure.StartNode);
                RobotNode barEnd = (RobotNode)data.robotApp.Project.Structure.Nodes.Get(barInStructure.EndNode);

                double xStart = barStart.X + displacementsStart.UX;
                double yStart = barStart.Y + displacementsStart.UY;
                double zStart = barStart.Z + displacementsStart.UZ;

                double xEnd = barEnd.X + displacementsEnd.UX;
                double yEnd = barEnd.Y + displacementsEnd.UY;
                double zEnd = barEnd.Z + displacementsEnd.UZ;

                // Example: nodes at (0,0,0) and (3,4,0) with Length 5, zero start displacement and
                // end UX 0.03, UY 0.04 give an end point of (3.03,4.04,0). The deformed length is
                // 5.05, which exceeds 5, so the bar is in tension.
                double deformedLenght = System.Math.Sqrt(System.Math.Pow((xEnd - xStart), 2.0) +
                                                     System.Math.Pow((yEnd - yStart), 2.0) +
                                                     System.Math.Pow((zEnd - zStart), 2.0));
                // An unchanged length counts as compression, since only a strictly longer bar is
                // in tension.
                if (deformedLenght > lenght)
                {
                    barInTension = true;
                }
                else
                {
                    barInTension = false;
                }
            }

            return barInTension;
        }

        /// <summary>
        /// Builds a Robot selection text of all bracing bars, X bars first, each followed by a
        /// space, e.g. "12 15 ".
        /// </summary>
        private string GetSelectionStringAllBracings()
        {
            REX.SLVCombinations.Data data = ThisMainExtension.Data;
            //Prepare selection string.
            string selectionString = "";

            //bar number
            int numberElements = data.XBracings.Count + data.DiagonalBracings.Count;

            //Add progress bar *******
            IREXProgress progressSLV = ThisExtension.System.SystemBase.Tools.Progress;
            progressSLV.Show(ThisExtension.GetWindowForParent());
            progressSLV.Steps = numberElements;
            progressSLV.Header = Resources.Strings.Texts.AddingBracings;

            int step = 0;

            foreach (int barNumber in data.XBracings)
            {
                selectionString += barNumber.ToString() + " ";

                //Progress bar.
                progressSLV.Position = step;
                step++;
            }

            foreach (int barNumber in data.DiagonalBracings)
            {
                selectionString += barNumber.ToString() + " ";

                //Progress bar.
                progressSLV.Position = step;
                step++;
            }

            //Hide progress bar *******
            progressSLV.Hide();

            return selectionString;
        }

        /// <summary>
        /// Same format as the all-bracings string, but keeps only bars for which IsBarInTension is
        /// false and greys their grid rows.
        /// </summary>
        private string GetSelectionStringOnlyComnpressionBracings()
        {
            REX.SLVCombinations.Data data = ThisMainExtension.Data;
            //Prepare selection string.
            string selectionString = "";

            //bar number
            int numberElements = data.XBracings.Count + data.DiagonalBracings.Count;

            //Add progress bar *******
            IREXProgress progressSLV = ThisExtension.System.SystemBase.Tools.Progress;
            progressSLV.Show(ThisExtension.GetWindowForParent());
            progressSLV.Steps = numberElements;
            progressSLV.Header = Resources.Strings.Texts.AddingBracings;

            int step = 0;

            foreach (int barNumber in data.XBracings)
            {
                if (false == IsBarInTension(barNumber))
                {
                    selectionString += barNumber.ToString() + " ";
                    // The row is looked up by bar number in column 0, so the grid must have been
                    // filled by SetDialog for these bars.
                    DataGridViewRow rowBar = FindAssociateRow(barNumber);
                    rowBar.DefaultCellStyle.BackColor = Color.LightGray;
                    
                    //Progress bar.
                    progressSLV.Position = step;
                    step++;
                }
            }

            foreach (int barNumber in data.DiagonalBracings)
            {
                if (false == IsBarInTension(barNumber))
                {
                    selectionString += barNumber.ToString() + " ";
                    DataGridViewRow rowBar = FindAssociateRow(barNumber);
                    rowBar.DefaultCellStyle.BackColor = Color.LightGray;

                    //Progress bar.
                    progressSLV.Position = step;
                    step++;
                }
            }

            //Hide progress bar *******
            progressSLV.Hide();

            return selectionString;
        }

        /// <summary>
        /// The button is disabled while the work runs, so a second click cannot start it again
        /// before it finishes.
        /// </summary>
        void buttonInactive_Click(object sender, EventArgs e)
        {
            buttonInactive.Enabled = false;

            REX.SLVCombinations.Data data = ThisMainExtension.Data;
            data.FormDeactivated = false;

            // Results are checked again because the tension tests read Robot results that may have
            // changed since SetDialog.
            if (CheckFEMResultsAvailable() == true)
            {
                string selectionString = GetSelectionStringOnlyComnpressionBracings();
                // Sets the compression bracings in the selection string inactive, then refreshes
                // Robot's views so the change shows.
                data.robotApp.Project.Structure.Bars.SetInactive(selectionString, true);
                data.robotApp.Project.ViewMngr.Refresh();
            }

            data.FormDeactivated = false;

            buttonInactive.Enabled = true;
        }

        /// <summary>
        /// Linear scan over the grid rows comparing the int in column 0; returns null when no row
        /// holds the bar.
        /// </summary>
        private DataGridViewRow FindAssociateRow(int barNumber)
        {
            REX.SLVCombinations.Data data = ThisMainExtension.Data;

            int barNumberSearched = -1;

            foreach (DataGridViewRow row in this.dataGridViewBracings.Rows)
            {
                barNumberSearched = (int)row.Cells[0].Value;
                if (barNumber == barNumberSearched)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer, following
            // the standard Windows Forms pattern.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubControlConcentricBracings));
            groupBoxBracings = new GroupBox();
            dataGridViewBracings = new DataGridView();
            ColBarNumber = new DataGridViewTextBoxColumn();
            ColElementType = new DataGridViewTextBoxColumn();
            groupBoxCombination = new GroupBox();
            labelSeismicCombination = new Label();
            groupBoxTension = new GroupBox();
            radioButtonDeformation = new RadioButton();
            radioButtonSign = new RadioButton();
            buttonInactive = new Button();
            groupBoxCompression = new GroupBox();
            groupBoxBracings.SuspendLayout();
            ((ISupportInitialize)(dataGridViewBracings)).BeginInit();
            groupBoxCombination.SuspendLayout();
            groupBoxTension.SuspendLayout();
            groupBoxCompression.SuspendLayout();
            base.SuspendLayout();
            // 
            // groupBoxBracings
            // 
            groupBoxBracings.Controls.Add(dataGridViewBracings);
            resources.ApplyResources(groupBoxBracings, "groupBoxBracings");
            groupBoxBracings.Name = "groupBoxBracings";
            groupBoxBracings.TabStop = false;
            // 
            // dataGridViewBracings
            // 
            dataGridViewBracings.AllowUserToAddRows = false;
            dataGridViewBracings.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewBracings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewBracings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewBracings.Columns.AddRange(new DataGridViewColumn[] {
            ColBarNumber,
            ColElementType});
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dataGridViewBracings.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(dataGridViewBracings, "dataGridViewBracings");
            dataGridViewBracings.Name = "dataGridViewBracings";
            dataGridViewBracings.RowHeadersVisible = false;
            dataGridViewBracings.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewBracings.RowTemplate.Height = 24;
            // 
            // ColBarNumber
            // 
            resources.ApplyResources(ColBarNumber, "ColBarNumber");
            ColBarNumber.Name = "ColBarNumber";
            ColBarNumber.ReadOnly = true;
            ColBarNumber.Resizable = DataGridViewTriState.True;
            // 
            // ColElementType
            // 
            resources.ApplyResources(ColElementType, "ColElementType");
            ColElementType.Name = "ColElementType";
            ColElementType.ReadOnly = true;
            ColElementType.Resizable = DataGridViewTriState.True;
            // 
            // groupBoxCombination
            // 
            groupBoxCombination.Controls.Add(labelSeismicCombination);
            resources.ApplyResources(groupBoxCombination, "groupBoxCombination");
            groupBoxCombination.Name = "groupBoxCombination";
            groupBoxCombination.TabStop = false;
            // 
            // labelSeismicCombination
            // 
            resources.ApplyResources(labelSeismicCombination, "labelSeismicCombination");
            labelSeismicCombination.Name = "labelSeismicCombination";
            // 
            // groupBoxTension
            // 
            groupBoxTension.Controls.Add(radioButtonDeformation);
            groupBoxTension.Controls.Add(radioButtonSign);
            resources.ApplyResources(groupBoxTension, "groupBoxTension");
            groupBoxTension.Name = "groupBoxTension";
            groupBoxTension.TabStop = false;
            // 
            // radioButtonDeformation
            // 
            resources.ApplyResources(radioButtonDeformation, "radioButtonDeformation");
            radioButtonDeformation.Name = "radioButtonDeformation";
            radioButtonDeformation.UseVisualStyleBackColor = true;
            // 
            // radioButtonSign
            // 
            resources.ApplyResources(radioButtonSign, "radioButtonSign");
            radioButtonSign.Checked = true;
            radioButtonSign.Name = "radioButtonSign";
            radioButtonSign.TabStop = true;
            radioButtonSign.UseVisualStyleBackColor = true;
            // 
            // buttonInactive
            // 
            resources.ApplyResources(buttonInactive, "buttonInactive");
            buttonInactive.Name = "buttonInactive";
            buttonInactive.UseVisualStyleBackColor = true;
            buttonInactive.Click += new EventHandler(buttonInactive_Click);
            // 
            // groupBoxCompression
            // 
            groupBoxCompression.Controls.Add(buttonInactive);
            resources.ApplyResources(groupBoxCompression, "groupBoxCompression");
            groupBoxCompression.Name = "groupBoxCompression";
            groupBoxCompression.TabStop = false;
            // 
            // SubControlConcentricBracings
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBoxCompression);
            Controls.Add(groupBoxTension);
            Controls.Add(groupBoxCombination);
            Controls.Add(groupBoxBracings);
            Name = "SubControlConcentricBracings";
            groupBoxBracings.ResumeLayout(false);
            ((ISupportInitialize)(dataGridViewBracings)).EndInit();
            groupBoxCombination.ResumeLayout(false);
            groupBoxCombination.PerformLayout();
            groupBoxTension.ResumeLayout(false);
            groupBoxTension.PerformLayout();
            groupBoxCompression.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Filled by SetDialog; FindAssociateRow casts column 0 back to int, so that column must
        /// hold int bar numbers.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewBracings;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBarNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColElementType;
        private System.Windows.Forms.GroupBox groupBoxCompression;
    }
}
