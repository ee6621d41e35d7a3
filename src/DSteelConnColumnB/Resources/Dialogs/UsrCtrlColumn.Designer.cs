using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace REX.DSteelConnColumnB.Resources.Dialogs
{
	partial class UsrCtrlColumn
    {        
        private IContainer components;


        #region Components Declarations

        private REX.Controls.Forms.REXPictureBox pictureBox;        
        private GroupBox ColumnGroupBox;

        private REX.Common.Engine.Controls.REXIndexLabel rcIndexLabel;
        private Label RadiusLabel;
        private REX.Controls.Forms.REXEditBox rcEditBox;

        private REX.Common.Engine.Controls.REXIndexLabel twcIndexLabel;
        private Label WebLabel;
        private REX.Controls.Forms.REXEditBox twcEditBox;

        private REX.Common.Engine.Controls.REXIndexLabel tfcIndexLabel;
        private Label FlangeLabel;
        private REX.Controls.Forms.REXEditBox tfcEditBox;

       
        private REX.Common.Engine.Controls.REXIndexLabel bfcIndexLabel;
        private Label WidthLabel;
        private REX.Controls.Forms.REXEditBox bfcEditBox;

        private REX.Common.Engine.Controls.REXIndexLabel hcIndexLabel;
        private REX.Controls.Forms.REXEditBox hcEditBox;
        private Label HeightLabel;

        private Panel jointNoNamePanel;
        public Panel m_ElemPanel;

        public Common.Robot.Components.UserControlRobotElemWithLabels m_CtrlRobotElem;
        private Panel StiffenersTypePanel;


        #endregion  Components Declarations


        /// <summary>
        /// Method to clean resources used
        /// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}



        /// <summary>
        /// Metoda initializes all components of the User Control
        /// </summary>
		private void InitializeComponent()
		{            
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DSteelConnColumnB.Resources.Dialogs.UsrCtrlColumn));
            this.ColumnGroupBox = new System.Windows.Forms.GroupBox();
            this.rcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.RadiusLabel = new System.Windows.Forms.Label();
            this.rcEditBox = new REX.Controls.Forms.REXEditBox();
            this.twcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.WebLabel = new System.Windows.Forms.Label();
            this.twcEditBox = new REX.Controls.Forms.REXEditBox();
            this.tfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.FlangeLabel = new System.Windows.Forms.Label();
            this.tfcEditBox = new REX.Controls.Forms.REXEditBox();
            this.bfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.bfcEditBox = new REX.Controls.Forms.REXEditBox();
            this.hcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hcEditBox = new REX.Controls.Forms.REXEditBox();
            this.HeightLabel = new System.Windows.Forms.Label();
            this.m_ElemPanel = new System.Windows.Forms.Panel();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.StiffenersTypePanel = new System.Windows.Forms.Panel();
            this.ColumnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ColumnGroupBox
            // 
            this.ColumnGroupBox.Controls.Add(this.rcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.RadiusLabel);
            this.ColumnGroupBox.Controls.Add(this.rcEditBox);
            this.ColumnGroupBox.Controls.Add(this.twcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.WebLabel);
            this.ColumnGroupBox.Controls.Add(this.twcEditBox);
            this.ColumnGroupBox.Controls.Add(this.tfcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.FlangeLabel);
            this.ColumnGroupBox.Controls.Add(this.tfcEditBox);
            this.ColumnGroupBox.Controls.Add(this.bfcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.WidthLabel);
            this.ColumnGroupBox.Controls.Add(this.bfcEditBox);
            this.ColumnGroupBox.Controls.Add(this.hcIndexLabel);
            this.ColumnGroupBox.Controls.Add(this.hcEditBox);
            this.ColumnGroupBox.Controls.Add(this.HeightLabel);
            resources.ApplyResources(this.ColumnGroupBox, "ColumnGroupBox");
            this.ColumnGroupBox.Name = "ColumnGroupBox";
            this.ColumnGroupBox.TabStop = false;
            // 
            // rcIndexLabel
            // 
            this.rcIndexLabel.IndexCoeff = 0.9D;
            this.rcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rcIndexLabel, "rcIndexLabel");
            this.rcIndexLabel.Name = "rcIndexLabel";
            // 
            // RadiusLabel
            // 
            resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
            this.RadiusLabel.Name = "RadiusLabel";
            // 
            // rcEditBox
            // 
            this.rcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.rcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rcEditBox.Complex = false;
            this.rcEditBox.ComplexSeparator = ",";
            this.rcEditBox.ComplexSpaceSeparator = false;
            this.rcEditBox.ComplexUnitOnEnd = false;
            this.rcEditBox.CorrectValue = "";
            this.rcEditBox.DataType = REX.Controls.Common.EControlType.DT_Float;
            resources.ApplyResources(this.rcEditBox, "rcEditBox");
            this.rcEditBox.Epsilon = 0D;
            this.rcEditBox.InvalidCharacters = "";
            this.rcEditBox.MaxTokens = 0;
            this.rcEditBox.MinTokens = 0;
            this.rcEditBox.Name = "rcEditBox";
            this.rcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Leave;
            this.rcEditBox.OriginalTextOnEnter = true;
            this.rcEditBox.RangeMax = 0D;
            this.rcEditBox.RangeMin = 0D;
            this.rcEditBox.RememberCorrect = true;
            this.rcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RF_NONE;
            this.rcEditBox.RoundingIncrement = 1E-08D;
            this.rcEditBox.Separator = ".";
            // 
            // twcIndexLabel
            // 
            this.twcIndexLabel.IndexCoeff = 0.9D;
            this.twcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twcIndexLabel, "twcIndexLabel");
            this.twcIndexLabel.Name = "twcIndexLabel";
            // 
            // WebLabel
            // 
            resources.ApplyResources(this.WebLabel, "WebLabel");
            this.WebLabel.Name = "WebLabel";
            // 
            // twcEditBox
            // 
            this.twcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.twcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twcEditBox.Complex = false;
            this.twcEditBox.ComplexSeparator = ",";
            this.twcEditBox.ComplexSpaceSeparator = false;
            this.twcEditBox.ComplexUnitOnEnd = false;
            this.twcEditBox.CorrectValue = "";
            this.twcEditBox.DataType = REX.Controls.Common.EControlType.DT_Float;
            resources.ApplyResources(this.twcEditBox, "twcEditBox");
            this.twcEditBox.Epsilon = 0D;
            this.twcEditBox.InvalidCharacters = "";
            this.twcEditBox.MaxTokens = 0;
            this.twcEditBox.MinTokens = 0;
            this.twcEditBox.Name = "twcEditBox";
            this.twcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Leave;
            this.twcEditBox.OriginalTextOnEnter = true;
            this.twcEditBox.RangeMax = 0D;
            this.twcEditBox.RangeMin = 0D;
            this.twcEditBox.RememberCorrect = true;
            this.twcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RF_NONE;
            this.twcEditBox.RoundingIncrement = 1E-08D;
            this.twcEditBox.Separator = ".";
            // 
            // tfcIndexLabel
            // 
            this.tfcIndexLabel.IndexCoeff = 0.9D;
            this.tfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfcIndexLabel, "tfcIndexLabel");
            this.tfcIndexLabel.Name = "tfcIndexLabel";
            // 
            // FlangeLabel
            // 
            resources.ApplyResources(this.FlangeLabel, "FlangeLabel");
            this.FlangeLabel.Name = "FlangeLabel";
            // 
            // tfcEditBox
            // 
            this.tfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfcEditBox.Complex = false;
            this.tfcEditBox.ComplexSeparator = ",";
            this.tfcEditBox.ComplexSpaceSeparator = false;
            this.tfcEditBox.ComplexUnitOnEnd = false;
            this.tfcEditBox.CorrectValue = "";
            this.tfcEditBox.DataType = REX.Controls.Common.EControlType.DT_Float;
            resources.ApplyResources(this.tfcEditBox, "tfcEditBox");
            this.tfcEditBox.Epsilon = 0D;
            this.tfcEditBox.InvalidCharacters = "";
            this.tfcEditBox.MaxTokens = 0;
            this.tfcEditBox.MinTokens = 0;
            this.tfcEditBox.Name = "tfcEditBox";
            this.tfcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Leave;
            this.tfcEditBox.OriginalTextOnEnter = true;
            this.tfcEditBox.RangeMax = 0D;
            this.tfcEditBox.RangeMin = 0D;
            this.tfcEditBox.RememberCorrect = true;
            this.tfcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RF_NONE;
            this.tfcEditBox.RoundingIncrement = 1E-08D;
            this.tfcEditBox.Separator = ".";
            // 
            // bfcIndexLabel
            // 
            this.bfcIndexLabel.IndexCoeff = 0.9D;
            this.bfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfcIndexLabel, "bfcIndexLabel");
            this.bfcIndexLabel.Name = "bfcIndexLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // bfcEditBox
            // 
            this.bfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bfcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bfcEditBox.Complex = false;
            this.bfcEditBox.ComplexSeparator = ",";
            this.bfcEditBox.ComplexSpaceSeparator = false;
            this.bfcEditBox.ComplexUnitOnEnd = false;
            this.bfcEditBox.CorrectValue = "";
            this.bfcEditBox.DataType = REX.Controls.Common.EControlType.DT_Float;
            resources.ApplyResources(this.bfcEditBox, "bfcEditBox");
            this.bfcEditBox.Epsilon = 0D;
            this.bfcEditBox.InvalidCharacters = "";
            this.bfcEditBox.MaxTokens = 0;
            this.bfcEditBox.MinTokens = 0;
            this.bfcEditBox.Name = "bfcEditBox";
            this.bfcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Leave;
            this.bfcEditBox.OriginalTextOnEnter = true;
            this.bfcEditBox.RangeMax = 0D;
            this.bfcEditBox.RangeMin = 0D;
            this.bfcEditBox.RememberCorrect = true;
            this.bfcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RF_NONE;
            this.bfcEditBox.RoundingIncrement = 1E-08D;
            this.bfcEditBox.Separator = ".";
            // 
            // hcIndexLabel
            // 
            this.hcIndexLabel.IndexCoeff = 0.9D;
            this.hcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hcIndexLabel, "hcIndexLabel");
            this.hcIndexLabel.Name = "hcIndexLabel";
            // 
            // hcEditBox
            // 
            this.hcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hcEditBox.Complex = false;
            this.hcEditBox.ComplexSeparator = ",";
            this.hcEditBox.ComplexSpaceSeparator = false;
            this.hcEditBox.ComplexUnitOnEnd = false;
            this.hcEditBox.CorrectValue = "";
            this.hcEditBox.DataType = REX.Controls.Common.EControlType.DT_Float;
            resources.ApplyResources(this.hcEditBox, "hcEditBox");
            this.hcEditBox.Epsilon = 0D;
            this.hcEditBox.InvalidCharacters = "";
            this.hcEditBox.MaxTokens = 0;
            this.hcEditBox.MinTokens = 0;
            this.hcEditBox.Name = "hcEditBox";
            this.hcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Leave;
            this.hcEditBox.OriginalTextOnEnter = true;
            this.hcEditBox.RangeMax = 0D;
            this.hcEditBox.RangeMin = 0D;
            this.hcEditBox.RememberCorrect = true;
            this.hcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.RF_NONE;
            this.hcEditBox.RoundingIncrement = 1E-08D;
            this.hcEditBox.Separator = ".";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // m_ElemPanel
            // 
            resources.ApplyResources(this.m_ElemPanel, "m_ElemPanel");
            this.m_ElemPanel.Name = "m_ElemPanel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Column_without_stiffs_I;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // StiffenersTypePanel
            // 
            this.StiffenersTypePanel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.StiffenersTypePanel, "StiffenersTypePanel");
            this.StiffenersTypePanel.Name = "StiffenersTypePanel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_ElemPanel);
            this.Controls.Add(this.StiffenersTypePanel);
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.ColumnGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlColumn";
            this.ColumnGroupBox.ResumeLayout(false);
            this.ColumnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

		}
    }
}
