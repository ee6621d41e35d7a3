namespace REX.SLVCombinations.Resources.Dialogs
{
    partial class SubControlSLVLoadCasesSelection
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlSLVLoadCasesSelection));
            this.dataGridViewSLVLoadCases = new System.Windows.Forms.DataGridView();
            this.buttonAddSelected = new System.Windows.Forms.Button();
            this.buttonAll = new System.Windows.Forms.Button();
            this.rexEditBoxSLVCases = new REX.Controls.Forms.REXEditBox();
            this.buttonNone = new System.Windows.Forms.Button();
            this.buttonCancelSelected = new System.Windows.Forms.Button();
            this.groupBoxLoads = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMethod = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSLVLoadCases)).BeginInit();
            this.groupBoxLoads.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewSLVLoadCases
            // 
            this.dataGridViewSLVLoadCases.AllowUserToAddRows = false;
            this.dataGridViewSLVLoadCases.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSLVLoadCases.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSLVLoadCases.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSLVLoadCases.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewSLVLoadCases, "dataGridViewSLVLoadCases");
            this.dataGridViewSLVLoadCases.Name = "dataGridViewSLVLoadCases";
            this.dataGridViewSLVLoadCases.RowHeadersVisible = false;
            this.dataGridViewSLVLoadCases.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSLVLoadCases.RowTemplate.Height = 24;
            this.dataGridViewSLVLoadCases.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSLVLoadCases.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSLVLoadCases_CellValueChanged);
            this.dataGridViewSLVLoadCases.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewSLVLoadCases_CurrentCellDirtyStateChanged);
            this.dataGridViewSLVLoadCases.SelectionChanged += new System.EventHandler(this.dataGridViewSLVLoadCases_SelectionChanged);
            // 
            // buttonAddSelected
            // 
            resources.ApplyResources(this.buttonAddSelected, "buttonAddSelected");
            this.buttonAddSelected.Name = "buttonAddSelected";
            this.buttonAddSelected.UseVisualStyleBackColor = true;
            this.buttonAddSelected.Click += new System.EventHandler(this.buttonAddSelected_Click);
            // 
            // buttonAll
            // 
            resources.ApplyResources(this.buttonAll, "buttonAll");
            this.buttonAll.Name = "buttonAll";
            this.buttonAll.UseVisualStyleBackColor = true;
            this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
            // 
            // rexEditBoxSLVCases
            // 
            this.rexEditBoxSLVCases.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSLVCases.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSLVCases.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSLVCases.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSLVCases.Complex = false;
            this.rexEditBoxSLVCases.ComplexSpaceSeparator = false;
            this.rexEditBoxSLVCases.ComplexUnitOnEnd = false;
            this.rexEditBoxSLVCases.CorrectValue = "";
            this.rexEditBoxSLVCases.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxSLVCases.Epsilon = 0D;
            this.rexEditBoxSLVCases.InvalidCharacters = "";
            resources.ApplyResources(this.rexEditBoxSLVCases, "rexEditBoxSLVCases");
            this.rexEditBoxSLVCases.MaxTokens = 0;
            this.rexEditBoxSLVCases.MinTokens = 0;
            this.rexEditBoxSLVCases.Name = "rexEditBoxSLVCases";
            this.rexEditBoxSLVCases.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.rexEditBoxSLVCases.OriginalTextOnEnter = false;
            this.rexEditBoxSLVCases.RangeMax = 0D;
            this.rexEditBoxSLVCases.RangeMin = 0D;
            this.rexEditBoxSLVCases.RememberCorrect = false;
            this.rexEditBoxSLVCases.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.rexEditBoxSLVCases.RoundingIncrement = 1E-08D;
            this.rexEditBoxSLVCases.Separator = ".";
            // 
            // buttonNone
            // 
            resources.ApplyResources(this.buttonNone, "buttonNone");
            this.buttonNone.Name = "buttonNone";
            this.buttonNone.UseVisualStyleBackColor = true;
            this.buttonNone.Click += new System.EventHandler(this.buttonNone_Click);
            // 
            // buttonCancelSelected
            // 
            resources.ApplyResources(this.buttonCancelSelected, "buttonCancelSelected");
            this.buttonCancelSelected.Name = "buttonCancelSelected";
            this.buttonCancelSelected.UseVisualStyleBackColor = true;
            this.buttonCancelSelected.Click += new System.EventHandler(this.buttonCancelSelected_Click);
            // 
            // groupBoxLoads
            // 
            this.groupBoxLoads.Controls.Add(this.label1);
            this.groupBoxLoads.Controls.Add(this.comboBoxMethod);
            this.groupBoxLoads.Controls.Add(this.rexEditBoxSLVCases);
            resources.ApplyResources(this.groupBoxLoads, "groupBoxLoads");
            this.groupBoxLoads.Name = "groupBoxLoads";
            this.groupBoxLoads.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMethod.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMethod, "comboBoxMethod");
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxMethod_SelectedIndexChanged);
            // 
            // SubControlSLVLoadCasesSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxLoads);
            this.Controls.Add(this.buttonCancelSelected);
            this.Controls.Add(this.buttonNone);
            this.Controls.Add(this.buttonAddSelected);
            this.Controls.Add(this.buttonAll);
            this.Controls.Add(this.dataGridViewSLVLoadCases);
            this.Name = "SubControlSLVLoadCasesSelection";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSLVLoadCases)).EndInit();
            this.groupBoxLoads.ResumeLayout(false);
            this.groupBoxLoads.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewSLVLoadCases;
        private System.Windows.Forms.Button buttonAddSelected;
        private System.Windows.Forms.Button buttonAll;
        private REX.Controls.Forms.REXEditBox rexEditBoxSLVCases;
        private System.Windows.Forms.Button buttonNone;
        private System.Windows.Forms.Button buttonCancelSelected;
        private System.Windows.Forms.GroupBox groupBoxLoads;
        private System.Windows.Forms.ComboBox comboBoxMethod;
        private System.Windows.Forms.Label label1;
    }
}
