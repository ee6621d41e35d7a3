namespace ACalcRMngr.Resources.Dialogs
{
    partial class ACalcRFormForm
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
            dataGridViewFiles = new System.Windows.Forms.DataGridView();
            ColumnFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColumnState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            buttonAdd = new System.Windows.Forms.Button();
            buttonRemove = new System.Windows.Forms.Button();
            buttonStart = new System.Windows.Forms.Button();
            buttonLog = new System.Windows.Forms.Button();
            buttonClose = new System.Windows.Forms.Button();
            groupBoxOptions = new System.Windows.Forms.GroupBox();
            checkBoxPrepare = new System.Windows.Forms.CheckBox();
            checkBoxCalculate = new System.Windows.Forms.CheckBox();
            checkBoxIgnoreWarnings = new System.Windows.Forms.CheckBox();
            checkBoxStopOnWarnings = new System.Windows.Forms.CheckBox();
            groupBoxEngine = new System.Windows.Forms.GroupBox();
            labelMemory = new System.Windows.Forms.Label();
            labelMemoryValue = new System.Windows.Forms.Label();
            labelDisc = new System.Windows.Forms.Label();
            labelDiscValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)dataGridViewFiles).BeginInit();
            groupBoxOptions.SuspendLayout();
            groupBoxEngine.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridViewFiles
            // 
            dataGridViewFiles.AllowUserToAddRows = false;
            dataGridViewFiles.AllowUserToDeleteRows = false;
            dataGridViewFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewFiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { ColumnFile, ColumnState });
            dataGridViewFiles.Location = new System.Drawing.Point(12, 12);
            dataGridViewFiles.Name = "dataGridViewFiles";
            dataGridViewFiles.ReadOnly = true;
            dataGridViewFiles.RowHeadersVisible = false;
            dataGridViewFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dataGridViewFiles.Size = new System.Drawing.Size(500, 280);
            dataGridViewFiles.TabIndex = 0;
            // 
            // ColumnFile
            // 
            ColumnFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ColumnFile.HeaderText = "File";
            ColumnFile.Name = "ColumnFile";
            ColumnFile.ReadOnly = true;
            ColumnFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnState
            // 
            ColumnState.HeaderText = "State";
            ColumnState.Name = "ColumnState";
            ColumnState.ReadOnly = true;
            ColumnState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ColumnState.Width = 200;
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonAdd.Location = new System.Drawing.Point(524, 12);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(75, 23);
            buttonAdd.TabIndex = 1;
            buttonAdd.Text = "Add...";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += buttonAdd_Click;
            // 
            // buttonRemove
            // 
            buttonRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonRemove.Location = new System.Drawing.Point(524, 41);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Size = new System.Drawing.Size(75, 23);
            buttonRemove.TabIndex = 2;
            buttonRemove.Text = "Remove";
            buttonRemove.UseVisualStyleBackColor = true;
            buttonRemove.Click += buttonRemove_Click;
            // 
            // buttonStart
            // 
            buttonStart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonStart.Location = new System.Drawing.Point(524, 90);
            buttonStart.Name = "buttonStart";
            buttonStart.Size = new System.Drawing.Size(75, 23);
            buttonStart.TabIndex = 3;
            buttonStart.Text = "Start";
            buttonStart.UseVisualStyleBackColor = true;
            buttonStart.Click += buttonStart_Click;
            // 
            // buttonLog
            // 
            buttonLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonLog.Location = new System.Drawing.Point(524, 119);
            buttonLog.Name = "buttonLog";
            buttonLog.Size = new System.Drawing.Size(75, 23);
            buttonLog.TabIndex = 4;
            buttonLog.Text = "Log...";
            buttonLog.UseVisualStyleBackColor = true;
            buttonLog.Click += buttonLog_Click;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            buttonClose.Location = new System.Drawing.Point(524, 347);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(75, 23);
            buttonClose.TabIndex = 7;
            buttonClose.Text = "Close";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // groupBoxOptions
            // 
            groupBoxOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupBoxOptions.Controls.Add(checkBoxPrepare);
            groupBoxOptions.Controls.Add(checkBoxCalculate);
            groupBoxOptions.Controls.Add(checkBoxIgnoreWarnings);
            groupBoxOptions.Controls.Add(checkBoxStopOnWarnings);
            groupBoxOptions.Location = new System.Drawing.Point(12, 300);
            groupBoxOptions.Name = "groupBoxOptions";
            groupBoxOptions.Size = new System.Drawing.Size(300, 70);
            groupBoxOptions.TabIndex = 5;
            groupBoxOptions.TabStop = false;
            groupBoxOptions.Text = "Options";
            // 
            // checkBoxPrepare
            // 
            checkBoxPrepare.AutoSize = true;
            checkBoxPrepare.Location = new System.Drawing.Point(10, 20);
            checkBoxPrepare.Name = "checkBoxPrepare";
            checkBoxPrepare.TabIndex = 0;
            checkBoxPrepare.Text = "Prepare";
            checkBoxPrepare.UseVisualStyleBackColor = true;
            // 
            // checkBoxCalculate
            // 
            checkBoxCalculate.AutoSize = true;
            checkBoxCalculate.Checked = true;
            checkBoxCalculate.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxCalculate.Location = new System.Drawing.Point(10, 43);
            checkBoxCalculate.Name = "checkBoxCalculate";
            checkBoxCalculate.TabIndex = 1;
            checkBoxCalculate.Text = "Calculate";
            checkBoxCalculate.UseVisualStyleBackColor = true;
            // 
            // checkBoxIgnoreWarnings
            // 
            checkBoxIgnoreWarnings.AutoSize = true;
            checkBoxIgnoreWarnings.Location = new System.Drawing.Point(140, 20);
            checkBoxIgnoreWarnings.Name = "checkBoxIgnoreWarnings";
            checkBoxIgnoreWarnings.TabIndex = 2;
            checkBoxIgnoreWarnings.Text = "Ignore warnings";
            checkBoxIgnoreWarnings.UseVisualStyleBackColor = true;
            // 
            // checkBoxStopOnWarnings
            // 
            checkBoxStopOnWarnings.AutoSize = true;
            checkBoxStopOnWarnings.Location = new System.Drawing.Point(140, 43);
            checkBoxStopOnWarnings.Name = "checkBoxStopOnWarnings";
            checkBoxStopOnWarnings.TabIndex = 3;
            checkBoxStopOnWarnings.Text = "Stop on warnings";
            checkBoxStopOnWarnings.UseVisualStyleBackColor = true;
            // 
            // groupBoxEngine
            // 
            groupBoxEngine.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            groupBoxEngine.Controls.Add(labelMemory);
            groupBoxEngine.Controls.Add(labelMemoryValue);
            groupBoxEngine.Controls.Add(labelDisc);
            groupBoxEngine.Controls.Add(labelDiscValue);
            groupBoxEngine.Location = new System.Drawing.Point(320, 300);
            groupBoxEngine.Name = "groupBoxEngine";
            groupBoxEngine.Size = new System.Drawing.Size(192, 70);
            groupBoxEngine.TabIndex = 6;
            groupBoxEngine.TabStop = false;
            groupBoxEngine.Text = "CalcR";
            // 
            // labelMemory
            // 
            labelMemory.AutoSize = true;
            labelMemory.Location = new System.Drawing.Point(10, 22);
            labelMemory.Name = "labelMemory";
            labelMemory.Text = "Memory:";
            // 
            // labelMemoryValue
            // 
            labelMemoryValue.AutoSize = true;
            labelMemoryValue.Location = new System.Drawing.Point(80, 22);
            labelMemoryValue.Name = "labelMemoryValue";
            // 
            // labelDisc
            // 
            labelDisc.AutoSize = true;
            labelDisc.Location = new System.Drawing.Point(10, 45);
            labelDisc.Name = "labelDisc";
            labelDisc.Text = "Disc:";
            // 
            // labelDiscValue
            // 
            labelDiscValue.AutoSize = true;
            labelDiscValue.Location = new System.Drawing.Point(80, 45);
            labelDiscValue.Name = "labelDiscValue";
            // 
            // ACalcRFormForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(611, 382);
            Controls.Add(groupBoxEngine);
            Controls.Add(groupBoxOptions);
            Controls.Add(buttonClose);
            Controls.Add(buttonLog);
            Controls.Add(buttonStart);
            Controls.Add(buttonRemove);
            Controls.Add(buttonAdd);
            Controls.Add(dataGridViewFiles);
            Name = "ACalcRFormForm";
            Text = "CalcR manager";
            ((System.ComponentModel.ISupportInitialize)dataGridViewFiles).EndInit();
            groupBoxOptions.ResumeLayout(false);
            groupBoxOptions.PerformLayout();
            groupBoxEngine.ResumeLayout(false);
            groupBoxEngine.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewFiles;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnState;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.CheckBox checkBoxPrepare;
        private System.Windows.Forms.CheckBox checkBoxCalculate;
        private System.Windows.Forms.CheckBox checkBoxIgnoreWarnings;
        private System.Windows.Forms.CheckBox checkBoxStopOnWarnings;
        private System.Windows.Forms.GroupBox groupBoxEngine;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelMemoryValue;
        private System.Windows.Forms.Label labelDisc;
        private System.Windows.Forms.Label labelDiscValue;
    }
}
