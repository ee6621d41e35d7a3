namespace REX.Common.Robot.Components
{
    partial class UserCtrlProfileWithLabels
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrlProfileWithLabels));
            this.sectionLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // sectionButton
            // 
            resources.ApplyResources(this.sectionButton, "sectionButton");
            // 
            // materialCombo
            // 
            resources.ApplyResources(this.materialCombo, "materialCombo");
            // 
            // sectionLabel
            // 
            resources.ApplyResources(this.sectionLabel, "sectionLabel");
            this.sectionLabel.Name = "sectionLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // UserCtrlProfileWithLabels
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.sectionLabel);
            this.Controls.Add(this.materialLabel);
            this.Name = "UserCtrlProfileWithLabels";
            this.Controls.SetChildIndex(this.materialLabel, 0);
            this.Controls.SetChildIndex(this.sectionLabel, 0);
            this.Controls.SetChildIndex(this.sectionButton, 0);
            this.Controls.SetChildIndex(this.materialCombo, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Label sectionLabel;
        public System.Windows.Forms.Label materialLabel;

    }
}
