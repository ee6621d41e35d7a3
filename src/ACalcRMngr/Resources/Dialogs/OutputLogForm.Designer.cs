namespace ACalcRMngr.Resources.Dialogs
{
    partial class OutputLogForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputLogForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewLog = new System.Windows.Forms.DataGridView();
            ColumnDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            buttonClose = new System.Windows.Forms.Button();
            buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dataGridViewLog).BeginInit();
            SuspendLayout();
            // 
            // dataGridViewLog
            // 
            resources.ApplyResources(dataGridViewLog, "dataGridViewLog");
            dataGridViewLog.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnDateTime, ColumnNote });
            dataGridViewLog.Name = "dataGridViewLog";
            dataGridViewLog.RowHeadersVisible = false;
            dataGridViewLog.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewLog.RowTemplate.ReadOnly = true;
            // 
            // ColumnDateTime
            // 
            ColumnDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            ColumnDateTime.FillWeight = 25F;
            resources.ApplyResources(ColumnDateTime, "ColumnDateTime");
            ColumnDateTime.Name = "ColumnDateTime";
            ColumnDateTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnNote
            // 
            ColumnNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            ColumnNote.DefaultCellStyle = dataGridViewCellStyle1;
            ColumnNote.FillWeight = 75F;
            resources.ApplyResources(ColumnNote, "ColumnNote");
            ColumnNote.Name = "ColumnNote";
            ColumnNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // buttonClose
            // 
            resources.ApplyResources(buttonClose, "buttonClose");
            buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonClose.Name = "buttonClose";
            buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            resources.ApplyResources(buttonSave, "buttonSave");
            buttonSave.Name = "buttonSave";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += buttonSave_Click;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(buttonSave);
            Controls.Add(buttonClose);
            Controls.Add(dataGridViewLog);
            Name = "OutputLogForm";
            Load += OutputLogForm_Load;
            ((System.ComponentModel.ISupportInitialize)dataGridViewLog).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewLog;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnNote;
    }
}
