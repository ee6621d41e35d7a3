namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    partial class UsrCtrlCodeParamsCM66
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlCodeParamsCM66));
            this.CoeffPunchingGroupBox = new System.Windows.Forms.GroupBox();
            this.MethodBaelRadioButton = new System.Windows.Forms.RadioButton();
            this.MethodLescouarchRadioButton = new System.Windows.Forms.RadioButton();
            this.CoeffSteelContreteGoupBox = new System.Windows.Forms.GroupBox();
            this.ManulRadioButton = new System.Windows.Forms.RadioButton();
            this.nCoeffEditBox = new REX.Controls.Forms.REXEditBox();
            this.AutomaticRadioButton = new System.Windows.Forms.RadioButton();
            this.CoeffsKGroupBox = new System.Windows.Forms.GroupBox();
            this.KEditBox = new REX.Controls.Forms.REXEditBox();
            this.CoeffKManualRadioButton = new System.Windows.Forms.RadioButton();
            this.CoeffKAutomaticRadioButton = new System.Windows.Forms.RadioButton();
            this.CoeffsK_1_5RadioButton = new System.Windows.Forms.RadioButton();
            this.CoeffPunchingGroupBox.SuspendLayout();
            this.CoeffSteelContreteGoupBox.SuspendLayout();
            this.CoeffsKGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CoeffPunchingGroupBox
            // 
            this.CoeffPunchingGroupBox.Controls.Add(this.MethodBaelRadioButton);
            this.CoeffPunchingGroupBox.Controls.Add(this.MethodLescouarchRadioButton);
            resources.ApplyResources(this.CoeffPunchingGroupBox, "CoeffPunchingGroupBox");
            this.CoeffPunchingGroupBox.Name = "CoeffPunchingGroupBox";
            this.CoeffPunchingGroupBox.TabStop = false;
            // 
            // MethodBaelRadioButton
            // 
            resources.ApplyResources(this.MethodBaelRadioButton, "MethodBaelRadioButton");
            this.MethodBaelRadioButton.Name = "MethodBaelRadioButton";
            this.MethodBaelRadioButton.TabStop = true;
            this.MethodBaelRadioButton.UseVisualStyleBackColor = true;
            // 
            // MethodLescouarchRadioButton
            // 
            resources.ApplyResources(this.MethodLescouarchRadioButton, "MethodLescouarchRadioButton");
            this.MethodLescouarchRadioButton.Name = "MethodLescouarchRadioButton";
            this.MethodLescouarchRadioButton.TabStop = true;
            this.MethodLescouarchRadioButton.UseVisualStyleBackColor = true;
            // 
            // CoeffSteelContreteGoupBox
            // 
            this.CoeffSteelContreteGoupBox.Controls.Add(this.ManulRadioButton);
            this.CoeffSteelContreteGoupBox.Controls.Add(this.nCoeffEditBox);
            this.CoeffSteelContreteGoupBox.Controls.Add(this.AutomaticRadioButton);
            resources.ApplyResources(this.CoeffSteelContreteGoupBox, "CoeffSteelContreteGoupBox");
            this.CoeffSteelContreteGoupBox.Name = "CoeffSteelContreteGoupBox";
            this.CoeffSteelContreteGoupBox.TabStop = false;
            // 
            // ManulRadioButton
            // 
            resources.ApplyResources(this.ManulRadioButton, "ManulRadioButton");
            this.ManulRadioButton.Name = "ManulRadioButton";
            this.ManulRadioButton.TabStop = true;
            this.ManulRadioButton.UseVisualStyleBackColor = true;
            this.ManulRadioButton.CheckedChanged += new System.EventHandler(this.ManulRadioButton_CheckedChanged);
            // 
            // nCoeffEditBox
            // 
            this.nCoeffEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.nCoeffEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.nCoeffEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.nCoeffEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.nCoeffEditBox.Complex = false;
            this.nCoeffEditBox.ComplexSeparator = ",";
            this.nCoeffEditBox.ComplexSpaceSeparator = false;
            this.nCoeffEditBox.ComplexUnitOnEnd = false;
            this.nCoeffEditBox.CorrectValue = "";
            this.nCoeffEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.nCoeffEditBox.Epsilon = 0D;
            this.nCoeffEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.nCoeffEditBox, "nCoeffEditBox");
            this.nCoeffEditBox.MaxTokens = 0;
            this.nCoeffEditBox.MinTokens = 0;
            this.nCoeffEditBox.Name = "nCoeffEditBox";
            this.nCoeffEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
            this.nCoeffEditBox.OriginalTextOnEnter = true;
            this.nCoeffEditBox.RangeMax = 0D;
            this.nCoeffEditBox.RangeMin = 0D;
            this.nCoeffEditBox.RememberCorrect = true;
            this.nCoeffEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UNIT_OBJECT_FRACTIAL_ROUND_RECALCULATE;
            this.nCoeffEditBox.RoundingIncrement = 1E-08D;
            this.nCoeffEditBox.Separator = ".";
            // 
            // AutomaticRadioButton
            // 
            resources.ApplyResources(this.AutomaticRadioButton, "AutomaticRadioButton");
            this.AutomaticRadioButton.Name = "AutomaticRadioButton";
            this.AutomaticRadioButton.TabStop = true;
            this.AutomaticRadioButton.UseVisualStyleBackColor = true;
            this.AutomaticRadioButton.CheckedChanged += new System.EventHandler(this.AutomaticRadioButton_CheckedChanged);
            // 
            // CoeffsKGroupBox
            // 
            this.CoeffsKGroupBox.Controls.Add(this.KEditBox);
            this.CoeffsKGroupBox.Controls.Add(this.CoeffKManualRadioButton);
            this.CoeffsKGroupBox.Controls.Add(this.CoeffKAutomaticRadioButton);
            this.CoeffsKGroupBox.Controls.Add(this.CoeffsK_1_5RadioButton);
            resources.ApplyResources(this.CoeffsKGroupBox, "CoeffsKGroupBox");
            this.CoeffsKGroupBox.Name = "CoeffsKGroupBox";
            this.CoeffsKGroupBox.TabStop = false;
            // 
            // KEditBox
            // 
            this.KEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.KEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.KEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.KEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.KEditBox.Complex = false;
            this.KEditBox.ComplexSeparator = ",";
            this.KEditBox.ComplexSpaceSeparator = false;
            this.KEditBox.ComplexUnitOnEnd = false;
            this.KEditBox.CorrectValue = "";
            this.KEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.KEditBox.Epsilon = 0D;
            this.KEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.KEditBox, "KEditBox");
            this.KEditBox.MaxTokens = 0;
            this.KEditBox.MinTokens = 0;
            this.KEditBox.Name = "KEditBox";
            this.KEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
            this.KEditBox.OriginalTextOnEnter = true;
            this.KEditBox.RangeMax = 0D;
            this.KEditBox.RangeMin = 0D;
            this.KEditBox.RememberCorrect = true;
            this.KEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.REX_UNIT_OBJECT_FRACTIAL_ROUND_RECALCULATE;
            this.KEditBox.RoundingIncrement = 1E-08D;
            this.KEditBox.Separator = ".";
            // 
            // CoeffKManualRadioButton
            // 
            resources.ApplyResources(this.CoeffKManualRadioButton, "CoeffKManualRadioButton");
            this.CoeffKManualRadioButton.Name = "CoeffKManualRadioButton";
            this.CoeffKManualRadioButton.TabStop = true;
            this.CoeffKManualRadioButton.UseVisualStyleBackColor = true;
            this.CoeffKManualRadioButton.CheckedChanged += new System.EventHandler(this.CoeffKManualRadioButton_CheckedChanged);
            // 
            // CoeffKAutomaticRadioButton
            // 
            resources.ApplyResources(this.CoeffKAutomaticRadioButton, "CoeffKAutomaticRadioButton");
            this.CoeffKAutomaticRadioButton.Name = "CoeffKAutomaticRadioButton";
            this.CoeffKAutomaticRadioButton.TabStop = true;
            this.CoeffKAutomaticRadioButton.UseVisualStyleBackColor = true;
            this.CoeffKAutomaticRadioButton.CheckedChanged += new System.EventHandler(this.CoeffKAutomaticRadioButton_CheckedChanged);
            // 
            // CoeffsK_1_5RadioButton
            // 
            resources.ApplyResources(this.CoeffsK_1_5RadioButton, "CoeffsK_1_5RadioButton");
            this.CoeffsK_1_5RadioButton.Name = "CoeffsK_1_5RadioButton";
            this.CoeffsK_1_5RadioButton.TabStop = true;
            this.CoeffsK_1_5RadioButton.UseVisualStyleBackColor = true;
            this.CoeffsK_1_5RadioButton.CheckedChanged += new System.EventHandler(this.CoeffsK_1_5RadioButton_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CoeffsKGroupBox);
            this.Controls.Add(this.CoeffSteelContreteGoupBox);
            this.Controls.Add(this.CoeffPunchingGroupBox);
            this.Name = "UsrCtrlCodeParamsCM66";
            this.CoeffPunchingGroupBox.ResumeLayout(false);
            this.CoeffPunchingGroupBox.PerformLayout();
            this.CoeffSteelContreteGoupBox.ResumeLayout(false);
            this.CoeffSteelContreteGoupBox.PerformLayout();
            this.CoeffsKGroupBox.ResumeLayout(false);
            this.CoeffsKGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox CoeffPunchingGroupBox;
        private System.Windows.Forms.GroupBox CoeffSteelContreteGoupBox;
        private System.Windows.Forms.RadioButton MethodBaelRadioButton;
        private System.Windows.Forms.RadioButton MethodLescouarchRadioButton;
        private System.Windows.Forms.RadioButton ManulRadioButton;
        private System.Windows.Forms.RadioButton AutomaticRadioButton;
        private REX.Controls.Forms.REXEditBox nCoeffEditBox;
        private System.Windows.Forms.GroupBox CoeffsKGroupBox;
        private System.Windows.Forms.RadioButton CoeffKManualRadioButton;
        private System.Windows.Forms.RadioButton CoeffKAutomaticRadioButton;
        private System.Windows.Forms.RadioButton CoeffsK_1_5RadioButton;
        private REX.Controls.Forms.REXEditBox KEditBox;
    }
}
