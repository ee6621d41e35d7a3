namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    partial class UsrCtrlDiagonals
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlDiagonals));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.WidthFlangeLabel = new System.Windows.Forms.Label();
            this.ThickFlangeLabel = new System.Windows.Forms.Label();
            this.ThickWebLabel = new System.Windows.Forms.Label();
            this.RadiusLabel = new System.Windows.Forms.Label();
            this.SpacingLabel = new System.Windows.Forms.Label();
            this.CutLabel = new System.Windows.Forms.Label();
            this.LeftDiagGroupBox = new System.Windows.Forms.GroupBox();
            this.LeftUsrCtrlDiagonalBar = new REX.DSteelConnTubeTruss.Resources.Dialogs.UsrCtrlDiagonalBar();
            this.RightDiagGroupBox = new System.Windows.Forms.GroupBox();
            this.RightUsrCtrlDiagonalBar = new REX.DSteelConnTubeTruss.Resources.Dialogs.UsrCtrlDiagonalBar();
            this.AngleLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.LeftDiagGroupBox.SuspendLayout();
            this.RightDiagGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // MaterialLabel
            // 
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // WidthFlangeLabel
            // 
            resources.ApplyResources(this.WidthFlangeLabel, "WidthFlangeLabel");
            this.WidthFlangeLabel.Name = "WidthFlangeLabel";
            // 
            // ThickFlangeLabel
            // 
            resources.ApplyResources(this.ThickFlangeLabel, "ThickFlangeLabel");
            this.ThickFlangeLabel.Name = "ThickFlangeLabel";
            // 
            // ThickWebLabel
            // 
            resources.ApplyResources(this.ThickWebLabel, "ThickWebLabel");
            this.ThickWebLabel.Name = "ThickWebLabel";
            // 
            // RadiusLabel
            // 
            resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
            this.RadiusLabel.Name = "RadiusLabel";
            // 
            // SpacingLabel
            // 
            resources.ApplyResources(this.SpacingLabel, "SpacingLabel");
            this.SpacingLabel.Name = "SpacingLabel";
            // 
            // CutLabel
            // 
            resources.ApplyResources(this.CutLabel, "CutLabel");
            this.CutLabel.Name = "CutLabel";
            // 
            // LeftDiagGroupBox
            // 
            this.LeftDiagGroupBox.Controls.Add(this.LeftUsrCtrlDiagonalBar);
            resources.ApplyResources(this.LeftDiagGroupBox, "LeftDiagGroupBox");
            this.LeftDiagGroupBox.Name = "LeftDiagGroupBox";
            this.LeftDiagGroupBox.TabStop = false;
            // 
            // LeftUsrCtrlDiagonalBar
            // 
            this.LeftUsrCtrlDiagonalBar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.LeftUsrCtrlDiagonalBar, "LeftUsrCtrlDiagonalBar");
            this.LeftUsrCtrlDiagonalBar.Name = "LeftUsrCtrlDiagonalBar";
            this.LeftUsrCtrlDiagonalBar.ThisExtension = null;
            // 
            // RightDiagGroupBox
            // 
            this.RightDiagGroupBox.Controls.Add(this.RightUsrCtrlDiagonalBar);
            resources.ApplyResources(this.RightDiagGroupBox, "RightDiagGroupBox");
            this.RightDiagGroupBox.Name = "RightDiagGroupBox";
            this.RightDiagGroupBox.TabStop = false;
            // 
            // RightUsrCtrlDiagonalBar
            // 
            this.RightUsrCtrlDiagonalBar.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.RightUsrCtrlDiagonalBar, "RightUsrCtrlDiagonalBar");
            this.RightUsrCtrlDiagonalBar.Name = "RightUsrCtrlDiagonalBar";
            this.RightUsrCtrlDiagonalBar.ThisExtension = null;
            // 
            // AngleLabel
            // 
            resources.ApplyResources(this.AngleLabel, "AngleLabel");
            this.AngleLabel.Name = "AngleLabel";
            // 
            // LengthLabel
            // 
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            // 
            // UsrCtrlDiagonals
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.LengthLabel);
            this.Controls.Add(this.AngleLabel);
            this.Controls.Add(this.RightDiagGroupBox);
            this.Controls.Add(this.LeftDiagGroupBox);
            this.Controls.Add(this.CutLabel);
            this.Controls.Add(this.SpacingLabel);
            this.Controls.Add(this.RadiusLabel);
            this.Controls.Add(this.ThickWebLabel);
            this.Controls.Add(this.ThickFlangeLabel);
            this.Controls.Add(this.WidthFlangeLabel);
            this.Controls.Add(this.HeightLabel);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlDiagonals";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlDiagonals_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.LeftDiagGroupBox.ResumeLayout(false);
            this.RightDiagGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label MaterialLabel;
        private System.Windows.Forms.Label HeightLabel;
        private System.Windows.Forms.Label WidthFlangeLabel;
        private System.Windows.Forms.Label ThickFlangeLabel;
        private System.Windows.Forms.Label ThickWebLabel;
        private System.Windows.Forms.Label RadiusLabel;
        private System.Windows.Forms.Label SpacingLabel;
        private System.Windows.Forms.Label CutLabel;
        private System.Windows.Forms.GroupBox LeftDiagGroupBox;
        private System.Windows.Forms.GroupBox RightDiagGroupBox;
        public UsrCtrlDiagonalBar LeftUsrCtrlDiagonalBar;
        public UsrCtrlDiagonalBar RightUsrCtrlDiagonalBar;
        private System.Windows.Forms.Label AngleLabel;
        private System.Windows.Forms.Label LengthLabel;
    }
}
