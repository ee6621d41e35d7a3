namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    partial class UsrCtrlFoot
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlFoot));
            this.FoundationGroupBox = new System.Windows.Forms.GroupBox();
            this.LIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.ConcreteComboBox = new System.Windows.Forms.ComboBox();
            this.ConcreteLabel = new System.Windows.Forms.Label();
            this.LLabel = new System.Windows.Forms.Label();
            this.LEditBox = new REX.Controls.Forms.REXEditBox();
            this.BEditBox = new REX.Controls.Forms.REXEditBox();
            this.BIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.BLabel = new System.Windows.Forms.Label();
            this.HEditBox = new REX.Controls.Forms.REXEditBox();
            this.HIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.HLabel = new System.Windows.Forms.Label();
            this.GroutLayerGroupBox = new System.Windows.Forms.GroupBox();
            this.tgIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tgEditBox = new REX.Controls.Forms.REXEditBox();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.FoundationGroupBox.SuspendLayout();
            this.GroutLayerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // FoundationGroupBox
            // 
            this.FoundationGroupBox.Controls.Add(this.LIndexLabel);
            this.FoundationGroupBox.Controls.Add(this.ConcreteComboBox);
            this.FoundationGroupBox.Controls.Add(this.ConcreteLabel);
            this.FoundationGroupBox.Controls.Add(this.LLabel);
            this.FoundationGroupBox.Controls.Add(this.LEditBox);
            this.FoundationGroupBox.Controls.Add(this.BEditBox);
            this.FoundationGroupBox.Controls.Add(this.BIndexLabel);
            this.FoundationGroupBox.Controls.Add(this.BLabel);
            this.FoundationGroupBox.Controls.Add(this.HEditBox);
            this.FoundationGroupBox.Controls.Add(this.HIndexLabel);
            this.FoundationGroupBox.Controls.Add(this.HLabel);
            resources.ApplyResources(this.FoundationGroupBox, "FoundationGroupBox");
            this.FoundationGroupBox.Name = "FoundationGroupBox";
            this.FoundationGroupBox.TabStop = false;
            // 
            // LIndexLabel
            // 
            resources.ApplyResources(this.LIndexLabel, "LIndexLabel");
            this.LIndexLabel.IndexCoeff = 0.9;
            this.LIndexLabel.LeftAlign = false;
            this.LIndexLabel.Name = "LIndexLabel";
            // 
            // ConcreteComboBox
            // 
            this.ConcreteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConcreteComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ConcreteComboBox, "ConcreteComboBox");
            this.ConcreteComboBox.Name = "ConcreteComboBox";
            // 
            // ConcreteLabel
            // 
            resources.ApplyResources(this.ConcreteLabel, "ConcreteLabel");
            this.ConcreteLabel.Name = "ConcreteLabel";
            // 
            // LLabel
            // 
            resources.ApplyResources(this.LLabel, "LLabel");
            this.LLabel.Name = "LLabel";
            // 
            // LEditBox
            // 
            this.LEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.LEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.LEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.LEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.LEditBox.Complex = false;
            this.LEditBox.ComplexSpaceSeparator = false;
            this.LEditBox.ComplexUnitOnEnd = false;
            this.LEditBox.CorrectValue = "";
            this.LEditBox.DataType = REX.Controls.Common.EControlType.TypeDouble;
            this.LEditBox.Epsilon = 0D;
            this.LEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.LEditBox, "LEditBox");
            this.LEditBox.MaxTokens = 0;
            this.LEditBox.MinTokens = 0;
            this.LEditBox.Name = "LEditBox";
            this.LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            this.LEditBox.OriginalTextOnEnter = true;
            this.LEditBox.RangeMax = 0D;
            this.LEditBox.RangeMin = 0D;
            this.LEditBox.RememberCorrect = true;
            this.LEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Standard;
            this.LEditBox.RoundingIncrement = 0.00000001D;
            this.LEditBox.Separator = ".";
            // 
            // BEditBox
            // 
            this.BEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.BEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.BEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.BEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.BEditBox.Complex = false;
            this.BEditBox.ComplexSpaceSeparator = false;
            this.BEditBox.ComplexUnitOnEnd = false;
            this.BEditBox.CorrectValue = "";
            this.BEditBox.DataType = REX.Controls.Common.EControlType.TypeDouble;
            this.BEditBox.Epsilon = 0D;
            this.BEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.BEditBox, "BEditBox");
            this.BEditBox.MaxTokens = 0;
            this.BEditBox.MinTokens = 0;
            this.BEditBox.Name = "BEditBox";
            this.BEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            this.BEditBox.OriginalTextOnEnter = true;
            this.BEditBox.RangeMax = 0D;
            this.BEditBox.RangeMin = 0D;
            this.BEditBox.RememberCorrect = true;
            this.BEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Standard;
            this.BEditBox.RoundingIncrement = 0.00000001D;
            this.BEditBox.Separator = ".";
            // 
            // BIndexLabel
            // 
            this.BIndexLabel.IndexCoeff = 0.9;
            this.BIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.BIndexLabel, "BIndexLabel");
            this.BIndexLabel.Name = "BIndexLabel";
            // 
            // BLabel
            // 
            resources.ApplyResources(this.BLabel, "BLabel");
            this.BLabel.Name = "BLabel";
            // 
            // HEditBox
            // 
            this.HEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.HEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.HEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.HEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.HEditBox.Complex = false;
            this.HEditBox.ComplexSpaceSeparator = false;
            this.HEditBox.ComplexUnitOnEnd = false;
            this.HEditBox.CorrectValue = "";
            this.HEditBox.DataType = REX.Controls.Common.EControlType.TypeDouble;
            this.HEditBox.Epsilon = 0D;
            this.HEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.HEditBox, "HEditBox");
            this.HEditBox.MaxTokens = 0;
            this.HEditBox.MinTokens = 0;
            this.HEditBox.Name = "HEditBox";
            this.HEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            this.HEditBox.OriginalTextOnEnter = true;
            this.HEditBox.RangeMax = 0D;
            this.HEditBox.RangeMin = 0D;
            this.HEditBox.RememberCorrect = true;
            this.HEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Standard;
            this.HEditBox.RoundingIncrement = 0.00000001D;
            this.HEditBox.Separator = ".";
            // 
            // HIndexLabel
            // 
            this.HIndexLabel.IndexCoeff = 0.9;
            this.HIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.HIndexLabel, "HIndexLabel");
            this.HIndexLabel.Name = "HIndexLabel";
            // 
            // HLabel
            // 
            resources.ApplyResources(this.HLabel, "HLabel");
            this.HLabel.Name = "HLabel";
            // 
            // GroutLayerGroupBox
            // 
            this.GroutLayerGroupBox.Controls.Add(this.tgIndexLabel);
            this.GroutLayerGroupBox.Controls.Add(this.tgEditBox);
            this.GroutLayerGroupBox.Controls.Add(this.ThickLabel);
            resources.ApplyResources(this.GroutLayerGroupBox, "GroutLayerGroupBox");
            this.GroutLayerGroupBox.Name = "GroutLayerGroupBox";
            this.GroutLayerGroupBox.TabStop = false;
            // 
            // tgIndexLabel
            // 
            this.tgIndexLabel.IndexCoeff = 0.9;
            this.tgIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tgIndexLabel, "tgIndexLabel");
            this.tgIndexLabel.Name = "tgIndexLabel";
            // 
            // tgEditBox
            // 
            this.tgEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tgEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tgEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tgEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tgEditBox.Complex = false;
            this.tgEditBox.ComplexSpaceSeparator = false;
            this.tgEditBox.ComplexUnitOnEnd = false;
            this.tgEditBox.CorrectValue = "";
            this.tgEditBox.DataType = REX.Controls.Common.EControlType.TypeDouble;
            this.tgEditBox.Epsilon = 0D;
            this.tgEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tgEditBox, "tgEditBox");
            this.tgEditBox.MaxTokens = 0;
            this.tgEditBox.MinTokens = 0;
            this.tgEditBox.Name = "tgEditBox";
            this.tgEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OriginalText;
            this.tgEditBox.OriginalTextOnEnter = true;
            this.tgEditBox.RangeMax = 0D;
            this.tgEditBox.RangeMin = 0D;
            this.tgEditBox.RememberCorrect = true;
            this.tgEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Standard;
            this.tgEditBox.RoundingIncrement = 0.00000001D;
            this.tgEditBox.Separator = ".";
            // 
            // ThickLabel
            // 
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Foot_tg;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroutLayerGroupBox);
            this.Controls.Add(this.FoundationGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlFoot";
            this.FoundationGroupBox.ResumeLayout(false);
            this.FoundationGroupBox.PerformLayout();
            this.GroutLayerGroupBox.ResumeLayout(false);
            this.GroutLayerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox FoundationGroupBox;
        private Controls.Forms.REXEditBox HEditBox;
        private Common.Engine.Controls.REXIndexLabel HIndexLabel;
        private System.Windows.Forms.Label HLabel;
        private System.Windows.Forms.ComboBox ConcreteComboBox;
        private System.Windows.Forms.Label ConcreteLabel;
        private System.Windows.Forms.Label LLabel;
        private Controls.Forms.REXEditBox LEditBox;
        private Controls.Forms.REXEditBox BEditBox;
        private Common.Engine.Controls.REXIndexLabel BIndexLabel;
        private System.Windows.Forms.Label BLabel;
        private System.Windows.Forms.GroupBox GroutLayerGroupBox;
        private Common.Engine.Controls.REXIndexLabel tgIndexLabel;
        private Controls.Forms.REXEditBox tgEditBox;
        private System.Windows.Forms.Label ThickLabel;
        private Common.Engine.Controls.REXIndexLabel LIndexLabel;
    }
}
