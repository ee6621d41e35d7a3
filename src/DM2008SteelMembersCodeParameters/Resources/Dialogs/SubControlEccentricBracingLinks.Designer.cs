namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    partial class SubControlEccentricBracingLinks
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxLinks;
        private System.Windows.Forms.CheckBox checkBoxOmegaActive;
        private System.Windows.Forms.Button buttonApplyTo;
        private REX.Controls.Forms.REXEditBox rexEditBoxSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelOmegaActive;
        private System.Windows.Forms.DataGridView dataGridViewLinks;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlEccentricBracingLinks));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxLinks = new System.Windows.Forms.GroupBox();
            this.dataGridViewLinks = new System.Windows.Forms.DataGridView();
            this.labelOmegaActive = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonApplyTo = new System.Windows.Forms.Button();
            this.rexEditBoxSelection = new REX.Controls.Forms.REXEditBox();
            this.checkBoxOmegaActive = new System.Windows.Forms.CheckBox();
            this.groupBoxLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxLinks
            // 
            this.groupBoxLinks.AccessibleDescription = null;
            this.groupBoxLinks.AccessibleName = null;
            resources.ApplyResources(this.groupBoxLinks, "groupBoxLinks");
            this.groupBoxLinks.BackgroundImage = null;
            this.groupBoxLinks.Controls.Add(this.dataGridViewLinks);
            this.groupBoxLinks.Controls.Add(this.labelOmegaActive);
            this.groupBoxLinks.Controls.Add(this.label1);
            this.groupBoxLinks.Controls.Add(this.buttonApplyTo);
            this.groupBoxLinks.Controls.Add(this.rexEditBoxSelection);
            this.groupBoxLinks.Controls.Add(this.checkBoxOmegaActive);
            this.groupBoxLinks.Font = null;
            this.groupBoxLinks.Name = "groupBoxLinks";
            this.groupBoxLinks.TabStop = false;
            // 
            // dataGridViewLinks
            // 
            this.dataGridViewLinks.AccessibleDescription = null;
            this.dataGridViewLinks.AccessibleName = null;
            this.dataGridViewLinks.AllowUserToAddRows = false;
            this.dataGridViewLinks.AllowUserToDeleteRows = false;
            this.dataGridViewLinks.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridViewLinks, "dataGridViewLinks");
            this.dataGridViewLinks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewLinks.BackgroundImage = null;
            this.dataGridViewLinks.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinks.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLinks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLinks.Font = null;
            this.dataGridViewLinks.Name = "dataGridViewLinks";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinks.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLinks.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewLinks.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLinks.RowTemplate.Height = 24;
            this.dataGridViewLinks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLinks.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewLinks_CellValueChanged);
            this.dataGridViewLinks.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewLinks_CurrentCellDirtyStateChanged);
            this.dataGridViewLinks.SelectionChanged += new System.EventHandler(this.dataGridViewLinks_SelectionChanged);
            // 
            // labelOmegaActive
            // 
            this.labelOmegaActive.AccessibleDescription = null;
            this.labelOmegaActive.AccessibleName = null;
            resources.ApplyResources(this.labelOmegaActive, "labelOmegaActive");
            this.labelOmegaActive.Font = null;
            this.labelOmegaActive.Name = "labelOmegaActive";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // buttonApplyTo
            // 
            this.buttonApplyTo.AccessibleDescription = null;
            this.buttonApplyTo.AccessibleName = null;
            resources.ApplyResources(this.buttonApplyTo, "buttonApplyTo");
            this.buttonApplyTo.BackgroundImage = null;
            this.buttonApplyTo.Font = null;
            this.buttonApplyTo.Name = "buttonApplyTo";
            this.buttonApplyTo.UseVisualStyleBackColor = true;
            this.buttonApplyTo.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // rexEditBoxSelection
            // 
            this.rexEditBoxSelection.AccessibleDescription = null;
            this.rexEditBoxSelection.AccessibleName = null;
            resources.ApplyResources(this.rexEditBoxSelection, "rexEditBoxSelection");
            this.rexEditBoxSelection.BackColor = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.BackgroundImage = null;
            this.rexEditBoxSelection.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rexEditBoxSelection.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.rexEditBoxSelection.Complex = false;
            this.rexEditBoxSelection.ComplexSpaceSeparator = false;
            this.rexEditBoxSelection.ComplexUnitOnEnd = false;
            this.rexEditBoxSelection.CorrectValue = "";
            this.rexEditBoxSelection.DataType = REX.Controls.Common.EControlType.Text;
            this.rexEditBoxSelection.Epsilon = 0;
            this.rexEditBoxSelection.Font = null;
            this.rexEditBoxSelection.InvalidCharacters = "";
            this.rexEditBoxSelection.MaxTokens = 0;
            this.rexEditBoxSelection.MinTokens = 0;
            this.rexEditBoxSelection.Name = "rexEditBoxSelection";
            this.rexEditBoxSelection.OnDisableAction = REX.Controls.Common.EOnDisable.ReadOnly;
            this.rexEditBoxSelection.OriginalTextOnEnter = false;
            this.rexEditBoxSelection.RangeMax = 0;
            this.rexEditBoxSelection.RangeMin = 0;
            this.rexEditBoxSelection.RememberCorrect = false;
            this.rexEditBoxSelection.RoundingFractional = REX.Controls.Common.EFractialRound.Nearest;
            this.rexEditBoxSelection.RoundingIncrement = 1E-08;
            this.rexEditBoxSelection.Separator = ".";
            // 
            // checkBoxOmegaActive
            // 
            this.checkBoxOmegaActive.AccessibleDescription = null;
            this.checkBoxOmegaActive.AccessibleName = null;
            resources.ApplyResources(this.checkBoxOmegaActive, "checkBoxOmegaActive");
            this.checkBoxOmegaActive.BackgroundImage = null;
            this.checkBoxOmegaActive.Font = null;
            this.checkBoxOmegaActive.Name = "checkBoxOmegaActive";
            this.checkBoxOmegaActive.UseVisualStyleBackColor = true;
            // 
            // SubControlEccentricBracingLinks
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBoxLinks);
            this.Font = null;
            this.Name = "SubControlEccentricBracingLinks";
            this.groupBoxLinks.ResumeLayout(false);
            this.groupBoxLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLinks)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
