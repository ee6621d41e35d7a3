namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    partial class SubControlLinksVerifications
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulisce le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlLinksVerifications));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlVerifications = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewLinksVerifications = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxWarnings = new System.Windows.Forms.RichTextBox();
            this.buttonCalculation = new System.Windows.Forms.Button();
            this.groupBoxOmega = new System.Windows.Forms.GroupBox();
            this.pictureBoxOmega = new System.Windows.Forms.PictureBox();
            this.labelOmegaVerified = new System.Windows.Forms.Label();
            this.labelDeltaOmegaVal = new System.Windows.Forms.Label();
            this.labelMaxDeltaOmega = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.tabControlVerifications.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinksVerifications)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBoxOmega.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOmega)).BeginInit();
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
            this.tabPage1.Controls.Add(this.dataGridViewLinksVerifications);
            this.tabPage1.Font = null;
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLinksVerifications
            // 
            this.dataGridViewLinksVerifications.AccessibleDescription = null;
            this.dataGridViewLinksVerifications.AccessibleName = null;
            this.dataGridViewLinksVerifications.AllowUserToAddRows = false;
            this.dataGridViewLinksVerifications.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGridViewLinksVerifications, "dataGridViewLinksVerifications");
            this.dataGridViewLinksVerifications.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinksVerifications.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLinksVerifications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLinksVerifications.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLinksVerifications.Font = null;
            this.dataGridViewLinksVerifications.Name = "dataGridViewLinksVerifications";
            this.dataGridViewLinksVerifications.RowHeadersVisible = false;
            this.dataGridViewLinksVerifications.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLinksVerifications.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLinksVerifications.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLinksVerifications_CellDoubleClick);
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
            this.richTextBoxWarnings.Text = "";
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
            // groupBoxOmega
            // 
            this.groupBoxOmega.AccessibleDescription = null;
            this.groupBoxOmega.AccessibleName = null;
            resources.ApplyResources(this.groupBoxOmega, "groupBoxOmega");
            this.groupBoxOmega.BackgroundImage = null;
            this.groupBoxOmega.Controls.Add(this.pictureBoxOmega);
            this.groupBoxOmega.Controls.Add(this.labelOmegaVerified);
            this.groupBoxOmega.Controls.Add(this.labelDeltaOmegaVal);
            this.groupBoxOmega.Controls.Add(this.labelMaxDeltaOmega);
            this.groupBoxOmega.Controls.Add(this.labelStatus);
            this.groupBoxOmega.Font = null;
            this.groupBoxOmega.Name = "groupBoxOmega";
            this.groupBoxOmega.TabStop = false;
            // 
            // pictureBoxOmega
            // 
            this.pictureBoxOmega.AccessibleDescription = null;
            this.pictureBoxOmega.AccessibleName = null;
            resources.ApplyResources(this.pictureBoxOmega, "pictureBoxOmega");
            this.pictureBoxOmega.BackgroundImage = null;
            this.pictureBoxOmega.Font = null;
            this.pictureBoxOmega.ImageLocation = null;
            this.pictureBoxOmega.Name = "pictureBoxOmega";
            this.pictureBoxOmega.TabStop = false;
            // 
            // labelOmegaVerified
            // 
            this.labelOmegaVerified.AccessibleDescription = null;
            this.labelOmegaVerified.AccessibleName = null;
            resources.ApplyResources(this.labelOmegaVerified, "labelOmegaVerified");
            this.labelOmegaVerified.Font = null;
            this.labelOmegaVerified.Name = "labelOmegaVerified";
            // 
            // labelDeltaOmegaVal
            // 
            this.labelDeltaOmegaVal.AccessibleDescription = null;
            this.labelDeltaOmegaVal.AccessibleName = null;
            resources.ApplyResources(this.labelDeltaOmegaVal, "labelDeltaOmegaVal");
            this.labelDeltaOmegaVal.Font = null;
            this.labelDeltaOmegaVal.Name = "labelDeltaOmegaVal";
            // 
            // labelMaxDeltaOmega
            // 
            this.labelMaxDeltaOmega.AccessibleDescription = null;
            this.labelMaxDeltaOmega.AccessibleName = null;
            resources.ApplyResources(this.labelMaxDeltaOmega, "labelMaxDeltaOmega");
            this.labelMaxDeltaOmega.Font = null;
            this.labelMaxDeltaOmega.Name = "labelMaxDeltaOmega";
            // 
            // labelStatus
            // 
            this.labelStatus.AccessibleDescription = null;
            this.labelStatus.AccessibleName = null;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Font = null;
            this.labelStatus.Name = "labelStatus";
            // 
            // SubControlLinksVerifications
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxOmega);
            this.Controls.Add(this.tabControlVerifications);
            this.Controls.Add(this.buttonCalculation);
            this.Font = null;
            this.Name = "SubControlLinksVerifications";
            this.tabControlVerifications.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinksVerifications)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBoxOmega.ResumeLayout(false);
            this.groupBoxOmega.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOmega)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlVerifications;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dataGridViewLinksVerifications;
        private System.Windows.Forms.Button buttonCalculation;
        private System.Windows.Forms.RichTextBox richTextBoxWarnings;
        private System.Windows.Forms.GroupBox groupBoxOmega;
        private System.Windows.Forms.PictureBox pictureBoxOmega;
        private System.Windows.Forms.Label labelOmegaVerified;
        private System.Windows.Forms.Label labelDeltaOmegaVal;
        private System.Windows.Forms.Label labelMaxDeltaOmega;
        private System.Windows.Forms.Label labelStatus;
    }
}
