namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    partial class SubControlBeamVerifications
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlBeamVerifications));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlVerifications = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewBeams = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxWarnings = new System.Windows.Forms.RichTextBox();
            this.buttonCalculation = new System.Windows.Forms.Button();
            this.tabControlVerifications.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBeams)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlVerifications
            // 
            this.tabControlVerifications.AccessibleDescription = null;
            this.tabControlVerifications.AccessibleName = null;
            resources.ApplyResources(this.tabControlVerifications, "tabControlVerifications");
            this.tabControlVerifications.BackgroundImage = null;
            this.tabControlVerifications.Controls.Add(this.tabPage1);
            this.tabControlVerifications.Controls.Add(this.tabPage2);
            this.tabControlVerifications.Font = null;
            this.tabControlVerifications.Name = "tabControlVerifications";
            this.tabControlVerifications.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleDescription = null;
            this.tabPage1.AccessibleName = null;
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackgroundImage = null;
            this.tabPage1.Controls.Add(this.dataGridViewBeams);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewBeams
            // 
            this.dataGridViewBeams.AccessibleDescription = null;
            this.dataGridViewBeams.AccessibleName = null;
            this.dataGridViewBeams.AllowUserToAddRows = false;
            this.dataGridViewBeams.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewBeams, "dataGridViewBeams");
            this.dataGridViewBeams.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBeams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBeams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBeams.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBeams.Font = null;
            this.dataGridViewBeams.Name = "dataGridViewBeams";
            this.dataGridViewBeams.RowHeadersVisible = false;
            this.dataGridViewBeams.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBeams.RowTemplate.Height = 24;
            this.dataGridViewBeams.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBeams_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleDescription = null;
            this.tabPage2.AccessibleName = null;
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackgroundImage = null;
            this.tabPage2.Controls.Add(this.richTextBoxWarnings);
            this.tabPage2.Font = null;
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxWarnings
            // 
            this.richTextBoxWarnings.AccessibleDescription = null;
            this.richTextBoxWarnings.AccessibleName = null;
            resources.ApplyResources(this.richTextBoxWarnings, "richTextBoxWarnings");
            this.richTextBoxWarnings.BackgroundImage = null;
            this.richTextBoxWarnings.Font = null;
            this.richTextBoxWarnings.Name = "richTextBoxWarnings";
            // 
            // buttonCalculation
            // 
            this.buttonCalculation.AccessibleDescription = null;
            this.buttonCalculation.AccessibleName = null;
            resources.ApplyResources(this.buttonCalculation, "buttonCalculation");
            this.buttonCalculation.BackgroundImage = null;
            this.buttonCalculation.Font = null;
            this.buttonCalculation.Name = "buttonCalculation";
            this.buttonCalculation.UseVisualStyleBackColor = true;
            this.buttonCalculation.Click += new System.EventHandler(this.buttonCalculation_Click);
            // 
            // SubControlBeamVerifications
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tabControlVerifications);
            this.Controls.Add(this.buttonCalculation);
            this.Font = null;
            this.Name = "SubControlBeamVerifications";
            this.tabControlVerifications.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBeams)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlVerifications;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewBeams;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button buttonCalculation;
        private System.Windows.Forms.RichTextBox richTextBoxWarnings;
    }
}
