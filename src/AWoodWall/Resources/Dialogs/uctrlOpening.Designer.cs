namespace REX.AWoodWall.Resources.Dialogs
{
    partial class uctrlOpening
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uctrlOpening));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPosY = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.lblPosX = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtDimensionY = new REX.Controls.Forms.REXEditBox();
            this.txtDimensionX = new REX.Controls.Forms.REXEditBox();
            this.txtPositionY = new REX.Controls.Forms.REXEditBox();
            this.txtPositionX = new REX.Controls.Forms.REXEditBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPosY);
            this.groupBox1.Controls.Add(this.lblHeight);
            this.groupBox1.Controls.Add(this.lblPosX);
            this.groupBox1.Controls.Add(this.btnApply);
            this.groupBox1.Controls.Add(this.lblWidth);
            this.groupBox1.Controls.Add(this.txtDimensionY);
            this.groupBox1.Controls.Add(this.txtDimensionX);
            this.groupBox1.Controls.Add(this.txtPositionY);
            this.groupBox1.Controls.Add(this.txtPositionX);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Tag = "Openning properties";
            // 
            // lblPosY
            // 
            resources.ApplyResources(this.lblPosY, "lblPosY");
            this.lblPosY.Name = "lblPosY";
            this.lblPosY.Tag = "Position Y";
            // 
            // lblHeight
            // 
            resources.ApplyResources(this.lblHeight, "lblHeight");
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Tag = "Height";
            // 
            // lblPosX
            // 
            resources.ApplyResources(this.lblPosX, "lblPosX");
            this.lblPosX.Name = "lblPosX";
            this.lblPosX.Tag = "Position X";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Tag = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Tag = "Width";
            // 
            // txtDimensionY
            // 
            this.txtDimensionY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtDimensionY.CorrectValue = "";
            this.txtDimensionY.DataType = REX.Controls.Common.EControlType.DISTANCE;
            this.txtDimensionY.Epsilon = 0;
            this.txtDimensionY.InvalidCharacters = "";
            resources.ApplyResources(this.txtDimensionY, "txtDimensionY");
            this.txtDimensionY.Name = "txtDimensionY";
            this.txtDimensionY.OnDisableAction = REX.Controls.Common.EOnDisable.CLEAR;
            this.txtDimensionY.RangeMax = 0;
            this.txtDimensionY.RangeMin = 0;
            this.txtDimensionY.RememberCorrect = false;
            this.txtDimensionY.RoundingFractional = REX.Controls.Common.EFractialRound.NONE;
            this.txtDimensionY.RoundingIncrement = 0.01;
            this.txtDimensionY.Separator = ",";
            this.txtDimensionY.Tag = "UC_StructureDim";
            // 
            // txtDimensionX
            // 
            this.txtDimensionX.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtDimensionX.CorrectValue = "";
            this.txtDimensionX.DataType = REX.Controls.Common.EControlType.DISTANCE;
            this.txtDimensionX.Epsilon = 0;
            this.txtDimensionX.InvalidCharacters = "";
            resources.ApplyResources(this.txtDimensionX, "txtDimensionX");
            this.txtDimensionX.Name = "txtDimensionX";
            this.txtDimensionX.OnDisableAction = REX.Controls.Common.EOnDisable.CLEAR;
            this.txtDimensionX.RangeMax = 0;
            this.txtDimensionX.RangeMin = 0;
            this.txtDimensionX.RememberCorrect = false;
            this.txtDimensionX.RoundingFractional = REX.Controls.Common.EFractialRound.NONE;
            this.txtDimensionX.RoundingIncrement = 0.01;
            this.txtDimensionX.Separator = ",";
            this.txtDimensionX.Tag = "UC_StructureDim";
            // 
            // txtPositionY
            // 
            this.txtPositionY.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtPositionY.CorrectValue = "";
            this.txtPositionY.DataType = REX.Controls.Common.EControlType.DISTANCE;
            this.txtPositionY.Epsilon = 0;
            this.txtPositionY.InvalidCharacters = "";
            resources.ApplyResources(this.txtPositionY, "txtPositionY");
            this.txtPositionY.Name = "txtPositionY";
            this.txtPositionY.OnDisableAction = REX.Controls.Common.EOnDisable.CLEAR;
            this.txtPositionY.RangeMax = 0;
            this.txtPositionY.RangeMin = 0;
            this.txtPositionY.RememberCorrect = false;
            this.txtPositionY.RoundingFractional = REX.Controls.Common.EFractialRound.NONE;
            this.txtPositionY.RoundingIncrement = 0.01;
            this.txtPositionY.Separator = ",";
            this.txtPositionY.Tag = "UC_StructureDim";
            // 
            // txtPositionX
            // 
            this.txtPositionX.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.txtPositionX.CorrectValue = "";
            this.txtPositionX.DataType = REX.Controls.Common.EControlType.DISTANCE;
            this.txtPositionX.Epsilon = 0;
            this.txtPositionX.InvalidCharacters = "";
            resources.ApplyResources(this.txtPositionX, "txtPositionX");
            this.txtPositionX.Name = "txtPositionX";
            this.txtPositionX.OnDisableAction = REX.Controls.Common.EOnDisable.CLEAR;
            this.txtPositionX.RangeMax = 0;
            this.txtPositionX.RangeMin = 0;
            this.txtPositionX.RememberCorrect = false;
            this.txtPositionX.RoundingFractional = REX.Controls.Common.EFractialRound.NONE;
            this.txtPositionX.RoundingIncrement = 0.01;
            this.txtPositionX.Separator = ",";
            this.txtPositionX.Tag = "UC_StructureDim";
            // 
            // uctrlOpening
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "uctrlOpening";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPosY;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.Label lblPosX;
        private System.Windows.Forms.Label lblWidth;
        private REX.Controls.Forms.REXEditBox txtDimensionY;
        private System.Windows.Forms.Button btnApply;
        private REX.Controls.Forms.REXEditBox txtPositionX;
        private REX.Controls.Forms.REXEditBox txtDimensionX;
        private REX.Controls.Forms.REXEditBox txtPositionY;
    }
}
