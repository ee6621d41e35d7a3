namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    partial class UsrCtrlBar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBar));
            this.rEditBox = new REX.Controls.Forms.REXEditBox();
            this.twEditBox = new REX.Controls.Forms.REXEditBox();
            this.tfEditBox = new REX.Controls.Forms.REXEditBox();
            this.bfEditBox = new REX.Controls.Forms.REXEditBox();
            this.hEditBox = new REX.Controls.Forms.REXEditBox();
            this.hIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bfIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tfIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.twIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.BarPanel = new System.Windows.Forms.Panel();
            this.LEditBox = new REX.Controls.Forms.REXEditBox();
            this.LIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // rEditBox
            // 
            this.rEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.rEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rEditBox.Complex = false;
            this.rEditBox.ComplexSeparator = ",";
            this.rEditBox.ComplexSpaceSeparator = false;
            this.rEditBox.ComplexUnitOnEnd = false;
            this.rEditBox.CorrectValue = "";
            this.rEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            resources.ApplyResources(this.rEditBox, "rEditBox");
            this.rEditBox.Epsilon = 0D;
            this.rEditBox.InvalidCharacters = "";
            this.rEditBox.MaxTokens = 0;
            this.rEditBox.MinTokens = 0;
            this.rEditBox.Name = "rEditBox";
            this.rEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.rEditBox.OriginalTextOnEnter = true;
            this.rEditBox.RangeMax = 0D;
            this.rEditBox.RangeMin = 0D;
            this.rEditBox.RememberCorrect = true;
            this.rEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.rEditBox.RoundingIncrement = 1E-08D;
            this.rEditBox.Separator = ".";
            // 
            // twEditBox
            // 
            this.twEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.twEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twEditBox.Complex = false;
            this.twEditBox.ComplexSeparator = ",";
            this.twEditBox.ComplexSpaceSeparator = false;
            this.twEditBox.ComplexUnitOnEnd = false;
            this.twEditBox.CorrectValue = "";
            this.twEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            resources.ApplyResources(this.twEditBox, "twEditBox");
            this.twEditBox.Epsilon = 0D;
            this.twEditBox.InvalidCharacters = "";
            this.twEditBox.MaxTokens = 0;
            this.twEditBox.MinTokens = 0;
            this.twEditBox.Name = "twEditBox";
            this.twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.twEditBox.OriginalTextOnEnter = true;
            this.twEditBox.RangeMax = 0D;
            this.twEditBox.RangeMin = 0D;
            this.twEditBox.RememberCorrect = true;
            this.twEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.twEditBox.RoundingIncrement = 1E-08D;
            this.twEditBox.Separator = ".";
            // 
            // tfEditBox
            // 
            this.tfEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tfEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfEditBox.Complex = false;
            this.tfEditBox.ComplexSeparator = ",";
            this.tfEditBox.ComplexSpaceSeparator = false;
            this.tfEditBox.ComplexUnitOnEnd = false;
            this.tfEditBox.CorrectValue = "";
            this.tfEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            resources.ApplyResources(this.tfEditBox, "tfEditBox");
            this.tfEditBox.Epsilon = 0D;
            this.tfEditBox.InvalidCharacters = "";
            this.tfEditBox.MaxTokens = 0;
            this.tfEditBox.MinTokens = 0;
            this.tfEditBox.Name = "tfEditBox";
            this.tfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.tfEditBox.OriginalTextOnEnter = true;
            this.tfEditBox.RangeMax = 0D;
            this.tfEditBox.RangeMin = 0D;
            this.tfEditBox.RememberCorrect = true;
            this.tfEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.tfEditBox.RoundingIncrement = 1E-08D;
            this.tfEditBox.Separator = ".";
            // 
            // bfEditBox
            // 
            this.bfEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bfEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bfEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bfEditBox.Complex = false;
            this.bfEditBox.ComplexSeparator = ",";
            this.bfEditBox.ComplexSpaceSeparator = false;
            this.bfEditBox.ComplexUnitOnEnd = false;
            this.bfEditBox.CorrectValue = "";
            this.bfEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            resources.ApplyResources(this.bfEditBox, "bfEditBox");
            this.bfEditBox.Epsilon = 0D;
            this.bfEditBox.InvalidCharacters = "";
            this.bfEditBox.MaxTokens = 0;
            this.bfEditBox.MinTokens = 0;
            this.bfEditBox.Name = "bfEditBox";
            this.bfEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.bfEditBox.OriginalTextOnEnter = true;
            this.bfEditBox.RangeMax = 0D;
            this.bfEditBox.RangeMin = 0D;
            this.bfEditBox.RememberCorrect = true;
            this.bfEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.bfEditBox.RoundingIncrement = 1E-08D;
            this.bfEditBox.Separator = ".";
            // 
            // hEditBox
            // 
            this.hEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hEditBox.Complex = false;
            this.hEditBox.ComplexSeparator = ",";
            this.hEditBox.ComplexSpaceSeparator = false;
            this.hEditBox.ComplexUnitOnEnd = false;
            this.hEditBox.CorrectValue = "";
            this.hEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            resources.ApplyResources(this.hEditBox, "hEditBox");
            this.hEditBox.Epsilon = 0D;
            this.hEditBox.InvalidCharacters = "";
            this.hEditBox.MaxTokens = 0;
            this.hEditBox.MinTokens = 0;
            this.hEditBox.Name = "hEditBox";
            this.hEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.hEditBox.OriginalTextOnEnter = true;
            this.hEditBox.RangeMax = 0D;
            this.hEditBox.RangeMin = 0D;
            this.hEditBox.RememberCorrect = true;
            this.hEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.hEditBox.RoundingIncrement = 1E-08D;
            this.hEditBox.Separator = ".";
            // 
            // hIndexLabel
            // 
            this.hIndexLabel.IndexCoeff = 0.9;
            this.hIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hIndexLabel, "hIndexLabel");
            this.hIndexLabel.Name = "hIndexLabel";
            // 
            // bfIndexLabel
            // 
            this.bfIndexLabel.IndexCoeff = 0.9;
            this.bfIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfIndexLabel, "bfIndexLabel");
            this.bfIndexLabel.Name = "bfIndexLabel";
            // 
            // tfIndexLabel
            // 
            this.tfIndexLabel.IndexCoeff = 0.9;
            this.tfIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfIndexLabel, "tfIndexLabel");
            this.tfIndexLabel.Name = "tfIndexLabel";
            // 
            // twIndexLabel
            // 
            this.twIndexLabel.IndexCoeff = 0.9;
            this.twIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twIndexLabel, "twIndexLabel");
            this.twIndexLabel.Name = "twIndexLabel";
            // 
            // rIndexLabel
            // 
            this.rIndexLabel.IndexCoeff = 0.9;
            this.rIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rIndexLabel, "rIndexLabel");
            this.rIndexLabel.Name = "rIndexLabel";
            // 
            // BarPanel
            // 
            resources.ApplyResources(this.BarPanel, "BarPanel");
            this.BarPanel.Name = "BarPanel";
            // 
            // LEditBox
            // 
            this.LEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.LEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.LEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.LEditBox.Complex = false;
            this.LEditBox.ComplexSeparator = ",";
            this.LEditBox.ComplexSpaceSeparator = false;
            this.LEditBox.ComplexUnitOnEnd = false;
            this.LEditBox.CorrectValue = "";
            this.LEditBox.DataType = REX.Controls.Common.EControlType.UnitBox;
            this.LEditBox.Epsilon = 0D;
            this.LEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.LEditBox, "LEditBox");
            this.LEditBox.MaxTokens = 0;
            this.LEditBox.MinTokens = 0;
            this.LEditBox.Name = "LEditBox";
            this.LEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Nothing;
            this.LEditBox.OriginalTextOnEnter = true;
            this.LEditBox.RangeMax = 0D;
            this.LEditBox.RangeMin = 0D;
            this.LEditBox.RememberCorrect = true;
            this.LEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Safty;
            this.LEditBox.RoundingIncrement = 1E-08D;
            this.LEditBox.Separator = ".";
            // 
            // LIndexLabel
            // 
            resources.ApplyResources(this.LIndexLabel, "LIndexLabel");
            this.LIndexLabel.IndexCoeff = 0.9;
            this.LIndexLabel.LeftAlign = false;
            this.LIndexLabel.Name = "LIndexLabel";
            // 
            // UsrCtrlBar
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.LIndexLabel);
            this.Controls.Add(this.LEditBox);
            this.Controls.Add(this.BarPanel);
            this.Controls.Add(this.rIndexLabel);
            this.Controls.Add(this.twIndexLabel);
            this.Controls.Add(this.tfIndexLabel);
            this.Controls.Add(this.bfIndexLabel);
            this.Controls.Add(this.hIndexLabel);
            this.Controls.Add(this.rEditBox);
            this.Controls.Add(this.twEditBox);
            this.Controls.Add(this.tfEditBox);
            this.Controls.Add(this.bfEditBox);
            this.Controls.Add(this.hEditBox);
            this.Name = "UsrCtrlBar";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private REX.Controls.Forms.REXEditBox rEditBox;
        private REX.Controls.Forms.REXEditBox twEditBox;
        private REX.Controls.Forms.REXEditBox tfEditBox;
        private REX.Controls.Forms.REXEditBox bfEditBox;
        private REX.Controls.Forms.REXEditBox hEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel hIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bfIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tfIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel twIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rIndexLabel;
        private System.Windows.Forms.Panel BarPanel;
        public REX.Common.Robot.Components.UserControlRobotElem m_CtrlRobotElem ;
        private REX.Controls.Forms.REXEditBox LEditBox;
        private REX.Common.Engine.Controls.REXIndexLabel LIndexLabel;
    }
}
