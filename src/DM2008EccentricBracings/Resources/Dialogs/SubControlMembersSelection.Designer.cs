namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    partial class SubControlMembersSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMembersSelection));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxStatistics = new System.Windows.Forms.GroupBox();
            this.labelSelectedCombinations = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTotalCombinations = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelTotalElements = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonUnCheckSelected = new System.Windows.Forms.Button();
            this.buttonNone = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.dataGridViewElements = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.rexEditBoxBarList = new REX.Controls.Forms.REXEditBox();
            this.buttonAddSelected = new System.Windows.Forms.Button();
            this.groupBoxStatistics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxStatistics
            // 
            this.groupBoxStatistics.Controls.Add(this.labelSelectedCombinations);
            this.groupBoxStatistics.Controls.Add(this.label2);
            this.groupBoxStatistics.Controls.Add(this.labelTotalCombinations);
            this.groupBoxStatistics.Controls.Add(this.label5);
            this.groupBoxStatistics.Controls.Add(this.labelTotalElements);
            this.groupBoxStatistics.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBoxStatistics, "groupBoxStatistics");
            this.groupBoxStatistics.Name = "groupBoxStatistics";
            this.groupBoxStatistics.TabStop = false;
            // 
            // labelSelectedCombinations
            // 
            resources.ApplyResources(this.labelSelectedCombinations, "labelSelectedCombinations");
            this.labelSelectedCombinations.Name = "labelSelectedCombinations";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelTotalCombinations
            // 
            resources.ApplyResources(this.labelTotalCombinations, "labelTotalCombinations");
            this.labelTotalCombinations.Name = "labelTotalCombinations";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelTotalElements
            // 
            resources.ApplyResources(this.labelTotalElements, "labelTotalElements");
            this.labelTotalElements.Name = "labelTotalElements";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // buttonUnCheckSelected
            // 
            resources.ApplyResources(this.buttonUnCheckSelected, "buttonUnCheckSelected");
            this.buttonUnCheckSelected.Name = "buttonUnCheckSelected";
            this.buttonUnCheckSelected.UseVisualStyleBackColor = true;
            this.buttonUnCheckSelected.Click += new System.EventHandler(this.buttonCancelSelected_Click);
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // dataGridViewElements
            // 
            this.dataGridViewElements.AllowUserToAddRows = false;
            this.dataGridViewElements.AllowUserToDeleteRows = false;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElements.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewElements.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            defaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewElements.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(this.dataGridViewElements, "dataGridViewElements");
            this.dataGridViewElements.Name = "dataGridViewElements";
            this.dataGridViewElements.RowHeadersVisible = false;
            this.dataGridViewElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewElements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewElements.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewElements_CellValueChanged);
            this.dataGridViewElements.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewElements_CurrentCellDirtyStateChanged);
            this.dataGridViewElements.SelectionChanged += new System.EventHandler(this.dataGridViewElements_SelectionChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rexEditBoxBarList
            // 
            this.rexEditBoxBarList.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxBarList.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxBarList.Complex = false;
            this.rexEditBoxBarList.ComplexSpaceSeparator = false;
            this.rexEditBoxBarList.ComplexUnitOnEnd = false;
            this.rexEditBoxBarList.CorrectValue = "";
            this.rexEditBoxBarList.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxBarList.Epsilon = 0D;
            this.rexEditBoxBarList.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxBarList, "rexEditBoxBarList");
            this.rexEditBoxBarList.MaxTokens = 0;
            this.rexEditBoxBarList.MinTokens = 0;
            this.rexEditBoxBarList.Name = "rexEditBoxBarList";
            this.rexEditBoxBarList.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxBarList.OriginalTextOnEnter = false;
            this.rexEditBoxBarList.RangeMax = 0D;
            this.rexEditBoxBarList.RangeMin = 0D;
            this.rexEditBoxBarList.RememberCorrect = false;
            this.rexEditBoxBarList.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.rexEditBoxBarList.RoundingIncrement = 1E-08D;
            this.rexEditBoxBarList.Separator = ".";
            // 
            // buttonAddSelected
            // 
            resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
            this.buttonAddSelected.Name = "buttonAddSelected";
            this.buttonAddSelected.UseVisualStyleBackColor = true;
            this.buttonAddSelected.Click += new System.EventHandler(this.buttonAddSelected_Click);
            // 
            // SubControlMembersSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rexEditBoxBarList);
            this.Controls.Add(this.groupBoxStatistics);
            this.Controls.Add(this.buttonUnCheckSelected);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAddSelected);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.dataGridViewElements);
            this.Name = "SubControlMembersSelection";
            this.groupBoxStatistics.ResumeLayout(false);
            this.groupBoxStatistics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElements)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxStatistics;
        private System.Windows.Forms.Label labelTotalElements;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonUnCheckSelected;
        private System.Windows.Forms.Button buttonNone;
        private System.Windows.Forms.Button buttonAll;
        private System.Windows.Forms.DataGridView dataGridViewElements;
        private System.Windows.Forms.Label labelTotalCombinations;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelSelectedCombinations;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private REX.Controls.Forms.REXEditBox rexEditBoxBarList;
        private System.Windows.Forms.Button buttonAddSelected;
    }
}
