/*
 * A Windows Forms page for a REX extension that shows moment-frame joints in a grid, runs their
 * check, saves them as groups in the model and writes them into an HTML report. SetDialog must run
 * first. On its first call it creates the verification object in the extension's shared Data, then
 * builds the grid columns, the grid rows and the total label. The two button handlers and
 * CreateNotes all go through that same Data object. CreateNotes reads the grid rather than the
 * verification list, so the report holds exactly the rows the grid shows.
 */
using Autodesk.REX.Framework;
using REX.DM2008MRFVerifications.Main.DM2008;
using REX.DM2008MRFVerifications.Resources.Strings;
using REX.Common;
using ROHTMLLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MRFNode;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    /// <summary>
    /// Page that lists the moment-frame joints, runs their check, stores them as model groups and
    /// writes them into the report.
    /// </summary>
    public class SubControlNodesSelection : REXExtensionControl
    {
        /// <summary>
        /// Set true by the constructor and cleared at the end of SetDialog's first build, so the
        /// build block runs at most once on success.
        /// </summary>
        bool firstRun;
        // Handling the object resources
		private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxStatistics;
        private Label labelTotalNodes;
        private Label label3;
        private DataGridView dataGridViewMRFNodes;
        private Button buttonCalculation;
        private GroupBox groupBoxUserGroups;
        private CheckBox checkBoxOverwriteGroups;
        private Button buttonSaveGroups;

        /// <summary>
        /// No model data is read here, so the grid stays empty until SetDialog is called.
        /// </summary>
        public SubControlNodesSelection(REXExtension Ext) : base(Ext)
        {
            // Creates the designer controls and attaches the Click handlers of both buttons.
            InitializeComponent();

            firstRun = true;
        }

        /// <summary>
        /// An explicit reference cast, so it throws InvalidCastException if the host extension is
        /// not an Extension; the methods below repeat the same cast inline.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        // Manage the setting of the control
        public void SetDialog()
        {
            // Data is the object shared with the extension, and the verification created below is
            // stored on it for the handlers and CreateNotes.
            Data data = ((Extension)ThisExtension).Data;
            // The verification object, columns and rows are built only on the first call. Later
            // calls leave the grid and earlier results untouched, so rows are never added twice.
            if (firstRun)
            {
                var progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());
                // The progress is shown first because the constructor receives it.
                data.mrfNodeVerification = new(data.robotApp, data.slvCombinationsList, data.directionTolerance, data.schema, progress);

                // Columns must exist before rows are added, because row values are placed by
                // column position.
                AddDataGridViewColumns();
                AddDefiniedMRFNode();
                // Called after the rows are added; its count comes from the same node list the
                // rows came from.
                UpdateTotalMRFNodes();

                // Cleared only after all three steps return, so an exception in any of them leaves
                // firstRun true.
                firstRun = false;
            }
        }

        private void AddDataGridViewColumns()
        {
            // Grid formatting is applied before any column exists, and Fill mode is switched on
            // while the columns are added and sized.
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFNodes);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFNodes);
            dataGridViewMRFNodes.Columns.Add(GlobalCostants.COLUMNS_NODE_NUMBER, Texts.Column_Node);
            dataGridViewMRFNodes.Columns.Add(GlobalCostants.COLUMNS_NODE_TOP_COLUMN, Texts.COLUMN_node_list_column_top);
            dataGridViewMRFNodes.Columns.Add(GlobalCostants.COLUMNS_NODE_BOTTOM_COLUMN, Texts.COLUMN_node_list_column_bottom);
            dataGridViewMRFNodes.Columns.Add(GlobalCostants.COLUMNS_NODE_BEAM_DIR_Y, Texts.COLUMN_node_list_dir_y_beam);
            dataGridViewMRFNodes.Columns.Add(GlobalCostants.COLUMNS_NODE_BEAM_DIR_Z, Texts.COLUMN_node_list_dir_z_beam);

            DataGridViewColumn col = null;
            // Each of the five columns just added is formatted; only the width differs between the
            // first column and the rest.
            for (int index = 0; index < dataGridViewMRFNodes.Columns.Count; index++)
            {
                col = dataGridViewMRFNodes.Columns[index];
                DataGridFormatFunction.FormatColumns(col, false);
                // Index 0 is the node number column. Total width is 100 + 4 × 120 = 580 pixels.
                if (index == 0)
                {
                    col.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;
                }
                else
                {
                    col.Width = GlobalCostants.COLUMNS_WIDTH_MEDIUM;
                }
            }
            // Auto-size is turned off again once widths are set, the same Fill and None pair that
            // AddDefiniedMRFNode puts around its row adds.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFNodes);
        }

        private void AddDefiniedMRFNode()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFNodes);
            // Reads the node list from the verification object built in SetDialog, so this must
            // run after that constructor.
            var nodes = ((Extension)ThisExtension).Data.mrfNodeVerification.GetMRFNodeList;
            foreach (MRFNode node in nodes)
            {
                // The values from ToDataGridViewElementSelection fill the cells in column order,
                // and CreateNotes later reads them back by index 0 to 4.
                dataGridViewMRFNodes.Rows.Add(node.ToDataGridViewElementSelection());
            }
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFNodes);
        }

        private void UpdateTotalMRFNodes()
        {
            Data data = ((Extension)ThisExtension).Data;
            // Counts the verification's node list rather than the grid. Both match because one row
            // is added per node.
            labelTotalNodes.Text = data.mrfNodeVerification.GetMRFNodeList.Count.ToString();
        }

        /// <summary>
        /// Runs the joint check for the seismic combinations. The button stays disabled until the
        /// run returns.
        /// </summary>
        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // Get Data
            Data data = ((Extension)ThisExtension).Data;

            // Impact
            buttonCalculation.Enabled = false;
            // Cleared on the shared Data before the run, as buttonSaveGroups_Click also does.
            data.FormDeactivated = false;
            // A progress object is fetched and shown for this run; the check receives it and it is
            // hidden after the layout switch.
            var progress = ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());

            // Set Results
            data.mrfNodeVerification.CheckMRFNodes(data.slvCombinationsList, data.ductilicyClass, data.NumOfDivisionPoint, progress);
            // Set on the shared Data only after CheckMRFNodes returns.
            data.NodesResultsUpdated = true;
            // Layout L10 is selected only after the check has returned and NodesResultsUpdated is
            // set.
            ThisExtension.Layout.SelectLayout("L10");

            // Release
            progress.Hide();
            // Runs only after the check, the flag, the layout change and the progress hide have
            // all completed.
            buttonCalculation.Enabled = true;
        }

        /// <summary>
        /// Writes the verification's joints to the model through robotApp, disabling both buttons
        /// so neither can be clicked while the groups are being added.
        /// </summary>
        private void buttonSaveGroups_Click(object sender, EventArgs e)
        {
            // Get Data
            Data data = ((Extension)ThisExtension).Data;

            // Impact
            buttonCalculation.Enabled = false;
            buttonSaveGroups.Enabled = false;
            data.FormDeactivated = false;
            var progress = ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());

            // The overwrite choice is read when the button is clicked, not when the page is set.
            data.mrfNodeVerification.AddGroups(data.robotApp, checkBoxOverwriteGroups.Checked, progress);

            // Release
            buttonCalculation.Enabled = true;
            // Both buttons are enabled again once AddGroups returns.
            buttonSaveGroups.Enabled = true;
        }

        // Handling report generation
        public void CreateNotes(IXHTMLDocument Doc)
        {
            // Manage column sections
            IXHTMLElement bodySec = Doc.Body;
            // A level-1 header, centred through the align attribute, heads the joint table.
            bodySec.AddHeader(1, Texts.Title_MRF_Beams).AddAttribute("align", "center");
            bodySec.AddLineBreak();

            // The table sits inside a blockquote added to the body and has five columns, one for
            // each grid column.
            IXHTMLTable tableSec = bodySec.AddBlockquote("").AddTable();
            // Setting the total number of columns
            tableSec.Columns = 5;
            // Row 1 holds the headers, and cells are addressed from 1. The first header uses a
            // different string resource from the grid's node column.
            tableSec.AddRow();
            // Adding content fixed columns
            tableSec.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            tableSec.get_Cell(1, 2).AddText(Texts.COLUMN_node_list_column_top);
            tableSec.get_Cell(1, 3).AddText(Texts.COLUMN_node_list_column_bottom);
            tableSec.get_Cell(1, 4).AddText(Texts.COLUMN_node_list_dir_y_beam);
            tableSec.get_Cell(1, 5).AddText(Texts.COLUMN_node_list_dir_z_beam);

            // Add the rows
            int count = 2;
            // Reads grid cells 0–4 by position, in the order the columns were added. Every cell
            // needs a value because ToString is called on it.
            foreach (DataGridViewRow row in dataGridViewMRFNodes.Rows)
            {
                // Each grid row adds one table row, and count holds its 1-based index: the first
                // grid row goes to table row 2, the third to row 4.
                tableSec.AddRow();
                // Adding content fixed
                tableSec.get_Cell(count, 1).AddText(row.Cells[0].Value.ToString());
                tableSec.get_Cell(count, 2).AddText(row.Cells[1].Value.ToString());
                tableSec.get_Cell(count, 3).AddText(row.Cells[2].Value.ToString());
                tableSec.get_Cell(count, 4).AddText(row.Cells[3].Value.ToString());
                tableSec.get_Cell(count, 5).AddText(row.Cells[4].Value.ToString());
                // Advanced after all five cells are filled, so it always matches the row just
                // added.
                count += 1;
            }
            // The grid format is applied once, after the header row and every data row are in
            // place.
            tableSec.AutoFormat(ROHTMLTableFormats.ROHTMLTABLEFORMAT_GRID_5);
        }

        // Clean up used resources
		protected override void Dispose( bool disposing )
		{
			// Container components are released only on an explicit Dispose, not from the
			// finalizer.
			if( disposing )
			{
				// The designer container is created as null and is released only when it exists.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, whether called explicitly or from the
			// finalizer.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlNodesSelection));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            groupBoxStatistics = new GroupBox();
            labelTotalNodes = new Label();
            label3 = new Label();
            dataGridViewMRFNodes = new DataGridView();
            buttonCalculation = new Button();
            groupBoxUserGroups = new GroupBox();
            checkBoxOverwriteGroups = new CheckBox();
            buttonSaveGroups = new Button();
            groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewMRFNodes).BeginInit();
            groupBoxUserGroups.SuspendLayout();
            SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            groupBoxStatistics.AccessibleDescription = null;
            groupBoxStatistics.AccessibleName = null;
            resources.ApplyResources(groupBoxStatistics, "groupBoxStatistics");
            groupBoxStatistics.BackgroundImage = null;
            groupBoxStatistics.Controls.Add(labelTotalNodes);
            groupBoxStatistics.Controls.Add(label3);
            groupBoxStatistics.Font = null;
            groupBoxStatistics.Name = "groupBoxStatistics";
            groupBoxStatistics.TabStop = false;
            // 
            // labelTotalNodes
            // 
            labelTotalNodes.AccessibleDescription = null;
            labelTotalNodes.AccessibleName = null;
            resources.ApplyResources(labelTotalNodes, "labelTotalNodes");
            labelTotalNodes.Font = null;
            labelTotalNodes.Name = "labelTotalNodes";
            // 
            // label3
            // 
            label3.AccessibleDescription = null;
            label3.AccessibleName = null;
            resources.ApplyResources(label3, "label3");
            label3.Font = null;
            label3.Name = "label3";
            // 
            // dataGridViewMRFNodes
            // 
            dataGridViewMRFNodes.AccessibleDescription = null;
            dataGridViewMRFNodes.AccessibleName = null;
            dataGridViewMRFNodes.AllowUserToAddRows = false;
            dataGridViewMRFNodes.AllowUserToDeleteRows = false;
            resources.ApplyResources(dataGridViewMRFNodes, "dataGridViewMRFNodes");
            dataGridViewMRFNodes.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewMRFNodes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewMRFNodes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewMRFNodes.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewMRFNodes.Font = null;
            dataGridViewMRFNodes.Name = "dataGridViewMRFNodes";
            dataGridViewMRFNodes.RowHeadersVisible = false;
            dataGridViewMRFNodes.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewMRFNodes.RowTemplate.Height = 24;
            // 
            // buttonCalculation
            // 
            buttonCalculation.AccessibleDescription = null;
            buttonCalculation.AccessibleName = null;
            resources.ApplyResources(buttonCalculation, "buttonCalculation");
            buttonCalculation.BackgroundImage = null;
            buttonCalculation.Font = null;
            buttonCalculation.Name = "buttonCalculation";
            buttonCalculation.UseVisualStyleBackColor = true;
            buttonCalculation.Click += buttonCalculation_Click;
            // 
            // groupBoxUserGroups
            // 
            groupBoxUserGroups.AccessibleDescription = null;
            groupBoxUserGroups.AccessibleName = null;
            resources.ApplyResources(groupBoxUserGroups, "groupBoxUserGroups");
            groupBoxUserGroups.BackgroundImage = null;
            groupBoxUserGroups.Controls.Add(checkBoxOverwriteGroups);
            groupBoxUserGroups.Controls.Add(buttonSaveGroups);
            groupBoxUserGroups.Font = null;
            groupBoxUserGroups.Name = "groupBoxUserGroups";
            groupBoxUserGroups.TabStop = false;
            // 
            // checkBoxOverwriteGroups
            // 
            checkBoxOverwriteGroups.AccessibleDescription = null;
            checkBoxOverwriteGroups.AccessibleName = null;
            resources.ApplyResources(checkBoxOverwriteGroups, "checkBoxOverwriteGroups");
            checkBoxOverwriteGroups.BackgroundImage = null;
            checkBoxOverwriteGroups.Font = null;
            checkBoxOverwriteGroups.Name = "checkBoxOverwriteGroups";
            checkBoxOverwriteGroups.UseVisualStyleBackColor = true;
            // 
            // buttonSaveGroups
            // 
            buttonSaveGroups.AccessibleDescription = null;
            buttonSaveGroups.AccessibleName = null;
            resources.ApplyResources(buttonSaveGroups, "buttonSaveGroups");
            buttonSaveGroups.BackgroundImage = null;
            buttonSaveGroups.Font = null;
            buttonSaveGroups.Name = "buttonSaveGroups";
            buttonSaveGroups.UseVisualStyleBackColor = true;
            buttonSaveGroups.Click += buttonSaveGroups_Click;
            // 
            // SubControlNodesSelection
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(groupBoxUserGroups);
            Controls.Add(buttonCalculation);
            Controls.Add(groupBoxStatistics);
            Controls.Add(dataGridViewMRFNodes);
            Font = null;
            Name = "SubControlNodesSelection";
            groupBoxStatistics.ResumeLayout(false);
            groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewMRFNodes).EndInit();
            groupBoxUserGroups.ResumeLayout(false);
            groupBoxUserGroups.PerformLayout();
            ResumeLayout(false);
        }
        #endregion  // Component Designer generated code
    }
}
