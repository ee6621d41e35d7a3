using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.ABufferClean.Resources.Dialogs {
  partial class MainForm {
    private IContainer components;
    private Button buttonHelp;
    private Button buttonRemove;
    private Button buttonClose;
    private DataGridView dataGridViewBuffers;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripButtonMarkAll;
    private ToolStripButton toolStripButtonMarkNone;
    private GroupBox groupBox1;
    private Label labelTotalSize;
    private Label labelMarkedSize;
    private Label labelTotalSizeLabel;
    private Label labelMarkedSizeLabel;
    private DataGridViewCheckBoxColumn ColumnRemove;
    private DataGridViewTextBoxColumn ColumnProject;
    private DataGridViewTextBoxColumn ColumnLocalization;
    private DataGridViewTextBoxColumn ColumnBufferNumber;
    private DataGridViewTextBoxColumn ColumnSize;
    private DataGridViewTextBoxColumn ColumnDate;

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
      DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle bufferNumberStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle sizeStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
      buttonHelp = new Button();
      buttonRemove = new Button();
      buttonClose = new Button();
      dataGridViewBuffers = new DataGridView();
      ColumnRemove = new DataGridViewCheckBoxColumn();
      ColumnProject = new DataGridViewTextBoxColumn();
      ColumnLocalization = new DataGridViewTextBoxColumn();
      ColumnBufferNumber = new DataGridViewTextBoxColumn();
      ColumnSize = new DataGridViewTextBoxColumn();
      ColumnDate = new DataGridViewTextBoxColumn();
      toolStrip1 = new ToolStrip();
      toolStripButtonMarkAll = new ToolStripButton();
      toolStripButtonMarkNone = new ToolStripButton();
      groupBox1 = new GroupBox();
      labelTotalSize = new Label();
      labelMarkedSize = new Label();
      labelTotalSizeLabel = new Label();
      labelMarkedSizeLabel = new Label();
      ((ISupportInitialize)dataGridViewBuffers).BeginInit();
      toolStrip1.SuspendLayout();
      groupBox1.SuspendLayout();
      SuspendLayout();
      //
      // buttonHelp
      //
      resources.ApplyResources(buttonHelp, "buttonHelp");
      buttonHelp.Name = "buttonHelp";
      buttonHelp.UseVisualStyleBackColor = true;
      buttonHelp.Click += new EventHandler(buttonHelp_Click);
      //
      // buttonRemove
      //
      resources.ApplyResources(buttonRemove, "buttonRemove");
      buttonRemove.Name = "buttonRemove";
      buttonRemove.UseVisualStyleBackColor = true;
      buttonRemove.Click += new EventHandler(buttonRemove_Click);
      //
      // buttonClose
      //
      resources.ApplyResources(buttonClose, "buttonClose");
      buttonClose.DialogResult = DialogResult.OK;
      buttonClose.Name = "buttonClose";
      buttonClose.UseVisualStyleBackColor = true;
      buttonClose.Click += new EventHandler(buttonClose_Click);
      //
      // dataGridViewBuffers
      //
      dataGridViewBuffers.AllowUserToAddRows = false;
      dataGridViewBuffers.AllowUserToDeleteRows = false;
      dataGridViewBuffers.AllowUserToResizeRows = false;
      resources.ApplyResources(dataGridViewBuffers, "dataGridViewBuffers");
      dataGridViewBuffers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      headerStyle.BackColor = SystemColors.Control;
      headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      headerStyle.ForeColor = SystemColors.WindowText;
      headerStyle.SelectionBackColor = SystemColors.Highlight;
      headerStyle.SelectionForeColor = SystemColors.HighlightText;
      headerStyle.WrapMode = DataGridViewTriState.True;
      dataGridViewBuffers.ColumnHeadersDefaultCellStyle = headerStyle;
      dataGridViewBuffers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dataGridViewBuffers.Columns.AddRange(new DataGridViewColumn[] {
        ColumnRemove,
        ColumnProject,
        ColumnLocalization,
        ColumnBufferNumber,
        ColumnSize,
        ColumnDate});
      dataGridViewBuffers.Name = "dataGridViewBuffers";
      dataGridViewBuffers.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewBuffers_CellValueChanged);
      dataGridViewBuffers.SortCompare += new DataGridViewSortCompareEventHandler(dataGridViewBuffers_SortCompare);
      dataGridViewBuffers.CurrentCellDirtyStateChanged += new EventHandler(dataGridViewBuffers_CurrentCellDirtyStateChanged);
      //
      // ColumnRemove
      //
      ColumnRemove.FillWeight = 5.456128F;
      resources.ApplyResources(ColumnRemove, "ColumnRemove");
      ColumnRemove.Name = "ColumnRemove";
      //
      // ColumnProject
      //
      ColumnProject.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      ColumnProject.FillWeight = 20F;
      resources.ApplyResources(ColumnProject, "ColumnProject");
      ColumnProject.Name = "ColumnProject";
      ColumnProject.ReadOnly = true;
      //
      // ColumnLocalization
      //
      ColumnLocalization.FillWeight = 38.28064F;
      resources.ApplyResources(ColumnLocalization, "ColumnLocalization");
      ColumnLocalization.Name = "ColumnLocalization";
      ColumnLocalization.ReadOnly = true;
      //
      // ColumnBufferNumber
      //
      bufferNumberStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      ColumnBufferNumber.DefaultCellStyle = bufferNumberStyle;
      ColumnBufferNumber.FillWeight = 10.27484F;
      resources.ApplyResources(ColumnBufferNumber, "ColumnBufferNumber");
      ColumnBufferNumber.Name = "ColumnBufferNumber";
      ColumnBufferNumber.ReadOnly = true;
      //
      // ColumnSize
      //
      sizeStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      ColumnSize.DefaultCellStyle = sizeStyle;
      ColumnSize.FillWeight = 12.73096F;
      resources.ApplyResources(ColumnSize, "ColumnSize");
      ColumnSize.Name = "ColumnSize";
      ColumnSize.ReadOnly = true;
      //
      // ColumnDate
      //
      dateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      ColumnDate.DefaultCellStyle = dateStyle;
      ColumnDate.FillWeight = 10.91226F;
      resources.ApplyResources(ColumnDate, "ColumnDate");
      ColumnDate.Name = "ColumnDate";
      ColumnDate.ReadOnly = true;
      //
      // toolStrip1
      //
      toolStrip1.Items.AddRange(new ToolStripItem[] {
        toolStripButtonMarkAll,
        toolStripButtonMarkNone});
      resources.ApplyResources(toolStrip1, "toolStrip1");
      toolStrip1.Name = "toolStrip1";
      //
      // toolStripButtonMarkAll
      //
      toolStripButtonMarkAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(toolStripButtonMarkAll, "toolStripButtonMarkAll");
      toolStripButtonMarkAll.Name = "toolStripButtonMarkAll";
      toolStripButtonMarkAll.Click += new EventHandler(toolStripButtonMarkAll_Click);
      //
      // toolStripButtonMarkNone
      //
      toolStripButtonMarkNone.DisplayStyle = ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(toolStripButtonMarkNone, "toolStripButtonMarkNone");
      toolStripButtonMarkNone.Name = "toolStripButtonMarkNone";
      toolStripButtonMarkNone.Click += new EventHandler(toolStripButtonMarkNone_Click);
      //
      // groupBox1
      //
      resources.ApplyResources(groupBox1, "groupBox1");
      groupBox1.Controls.Add(labelTotalSize);
      groupBox1.Controls.Add(labelMarkedSize);
      groupBox1.Controls.Add(labelTotalSizeLabel);
      groupBox1.Controls.Add(labelMarkedSizeLabel);
      groupBox1.Name = "groupBox1";
      groupBox1.TabStop = false;
      //
      // labelTotalSize
      //
      resources.ApplyResources(labelTotalSize, "labelTotalSize");
      labelTotalSize.Name = "labelTotalSize";
      //
      // labelMarkedSize
      //
      resources.ApplyResources(labelMarkedSize, "labelMarkedSize");
      labelMarkedSize.Name = "labelMarkedSize";
      //
      // labelTotalSizeLabel
      //
      resources.ApplyResources(labelTotalSizeLabel, "labelTotalSizeLabel");
      labelTotalSizeLabel.Name = "labelTotalSizeLabel";
      //
      // labelMarkedSizeLabel
      //
      resources.ApplyResources(labelMarkedSizeLabel, "labelMarkedSizeLabel");
      labelMarkedSizeLabel.Name = "labelMarkedSizeLabel";
      //
      // MainForm
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = buttonClose;
      Controls.Add(groupBox1);
      Controls.Add(toolStrip1);
      Controls.Add(dataGridViewBuffers);
      Controls.Add(buttonClose);
      Controls.Add(buttonRemove);
      Controls.Add(buttonHelp);
      Name = "MainForm";
      Load += new EventHandler(MainForm_Load);
      ((ISupportInitialize)dataGridViewBuffers).EndInit();
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    #endregion
  }
}
