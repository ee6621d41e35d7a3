namespace REX.DSteelConnSplice.Resources.Dialogs
{
    partial class UserControlBolts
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBolts));
            this.connectionCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.sideGroup = new System.Windows.Forms.GroupBox();
            this.centerCheckBox = new System.Windows.Forms.CheckBox();
            this.colsLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rowsLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.ksLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.miLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.rowsEditBox = new REX.Controls.Forms.REXEditBox();
            this.miEditBox = new REX.Controls.Forms.REXEditBox();
            this.colsEditBox = new REX.Controls.Forms.REXEditBox();
            this.ksEditBox = new REX.Controls.Forms.REXEditBox();
            this.shearPortionComboBox = new System.Windows.Forms.ComboBox();
            this.classComboBox = new System.Windows.Forms.ComboBox();
            this.diameterComboBox = new System.Windows.Forms.ComboBox();
            this.p2Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e2Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.p1Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e1Label = new REX.Common.Engine.Controls.REXIndexLabel();
            this.e2EditBox = new REX.Controls.Forms.REXEditBox();
            this.e1EditBox = new REX.Controls.Forms.REXEditBox();
            this.p2EditBox = new REX.Controls.Forms.REXEditBox();
            this.p1EditBox = new REX.Controls.Forms.REXEditBox();
            this.sideGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // connectionCategoryComboBox
            // 
            this.connectionCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.connectionCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.connectionCategoryComboBox, "connectionCategoryComboBox");
            this.connectionCategoryComboBox.Name = "connectionCategoryComboBox";
            this.connectionCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.connectionCategoryComboBox_SelectedIndexChanged);
            // 
            // sideGroup
            // 
            this.sideGroup.Controls.Add(this.centerCheckBox);
            this.sideGroup.Controls.Add(this.colsLabel);
            this.sideGroup.Controls.Add(this.rowsLabel);
            this.sideGroup.Controls.Add(this.ksLabel);
            this.sideGroup.Controls.Add(this.miLabel);
            this.sideGroup.Controls.Add(this.rowsEditBox);
            this.sideGroup.Controls.Add(this.miEditBox);
            this.sideGroup.Controls.Add(this.colsEditBox);
            this.sideGroup.Controls.Add(this.ksEditBox);
            this.sideGroup.Controls.Add(this.shearPortionComboBox);
            this.sideGroup.Controls.Add(this.classComboBox);
            this.sideGroup.Controls.Add(this.diameterComboBox);
            this.sideGroup.Controls.Add(this.p2Label);
            this.sideGroup.Controls.Add(this.e2Label);
            this.sideGroup.Controls.Add(this.p1Label);
            this.sideGroup.Controls.Add(this.e1Label);
            this.sideGroup.Controls.Add(this.e2EditBox);
            this.sideGroup.Controls.Add(this.e1EditBox);
            this.sideGroup.Controls.Add(this.p2EditBox);
            this.sideGroup.Controls.Add(this.p1EditBox);
            this.sideGroup.Controls.Add(this.connectionCategoryComboBox);
            this.sideGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.sideGroup, "sideGroup");
            this.sideGroup.Name = "sideGroup";
            this.sideGroup.TabStop = false;
            // 
            // centerCheckBox
            // 
            resources.ApplyResources(this.centerCheckBox, "centerCheckBox");
            this.centerCheckBox.Name = "centerCheckBox";
            this.centerCheckBox.UseVisualStyleBackColor = true;
            this.centerCheckBox.CheckedChanged += new System.EventHandler(this.centerCheckBox_CheckedChanged);
            // 
            // colsLabel
            // 
            resources.ApplyResources(this.colsLabel, "colsLabel");
            this.colsLabel.IndexCoeff = 0.9;
            this.colsLabel.LeftAlign = false;
            this.colsLabel.Name = "colsLabel";
            // 
            // rowsLabel
            // 
            resources.ApplyResources(this.rowsLabel, "rowsLabel");
            this.rowsLabel.IndexCoeff = 0.9;
            this.rowsLabel.LeftAlign = false;
            this.rowsLabel.Name = "rowsLabel";
            // 
            // ksLabel
            // 
            resources.ApplyResources(this.ksLabel, "ksLabel");
            this.ksLabel.IndexCoeff = 0.9;
            this.ksLabel.LeftAlign = false;
            this.ksLabel.Name = "ksLabel";
            // 
            // miLabel
            // 
            resources.ApplyResources(this.miLabel, "miLabel");
            this.miLabel.IndexCoeff = 0.9;
            this.miLabel.LeftAlign = false;
            this.miLabel.Name = "miLabel";
            // 
            // rowsEditBox
            // 
            this.rowsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.rowsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rowsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rowsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rowsEditBox.Complex = false;
            this.rowsEditBox.ComplexSeparator = "\u00A0";
            this.rowsEditBox.ComplexSpaceSeparator = false;
            this.rowsEditBox.ComplexUnitOnEnd = false;
            this.rowsEditBox.CorrectValue = "";
            this.rowsEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.rowsEditBox.Epsilon = 0D;
            this.rowsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.rowsEditBox, "rowsEditBox");
            this.rowsEditBox.MaxTokens = 0;
            this.rowsEditBox.MinTokens = 0;
            this.rowsEditBox.Name = "rowsEditBox";
            this.rowsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.rowsEditBox.OriginalTextOnEnter = true;
            this.rowsEditBox.RangeMax = 0D;
            this.rowsEditBox.RangeMin = 0D;
            this.rowsEditBox.RememberCorrect = true;
            this.rowsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.rowsEditBox.RoundingIncrement = 0.01;
            this.rowsEditBox.Separator = ",";
            this.rowsEditBox.Tag = "UC_SectionDim";
            this.rowsEditBox.LostFocus += new System.EventHandler(this.rowsEditBox_LostFocus);
            this.rowsEditBox.Validated += new System.EventHandler(this.rowsEditBox_Validated);
            // 
            // miEditBox
            // 
            this.miEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.miEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.miEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.miEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.miEditBox.Complex = false;
            this.miEditBox.ComplexSeparator = "\u00A0";
            this.miEditBox.ComplexSpaceSeparator = false;
            this.miEditBox.ComplexUnitOnEnd = false;
            this.miEditBox.CorrectValue = "";
            this.miEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.miEditBox.Epsilon = 0D;
            this.miEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.miEditBox, "miEditBox");
            this.miEditBox.MaxTokens = 0;
            this.miEditBox.MinTokens = 0;
            this.miEditBox.Name = "miEditBox";
            this.miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.miEditBox.OriginalTextOnEnter = true;
            this.miEditBox.RangeMax = 0D;
            this.miEditBox.RangeMin = 0D;
            this.miEditBox.RememberCorrect = true;
            this.miEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.miEditBox.RoundingIncrement = 0.01;
            this.miEditBox.Separator = ",";
            this.miEditBox.Tag = "UC_SectionDim";
            this.miEditBox.LostFocus += new System.EventHandler(this.miEditBox_LostFocus);
            // 
            // colsEditBox
            // 
            this.colsEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.colsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.colsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.colsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.colsEditBox.Complex = false;
            this.colsEditBox.ComplexSeparator = "\u00A0";
            this.colsEditBox.ComplexSpaceSeparator = false;
            this.colsEditBox.ComplexUnitOnEnd = false;
            this.colsEditBox.CorrectValue = "";
            this.colsEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.colsEditBox.Epsilon = 0D;
            this.colsEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.colsEditBox, "colsEditBox");
            this.colsEditBox.MaxTokens = 0;
            this.colsEditBox.MinTokens = 0;
            this.colsEditBox.Name = "colsEditBox";
            this.colsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.colsEditBox.OriginalTextOnEnter = true;
            this.colsEditBox.RangeMax = 0D;
            this.colsEditBox.RangeMin = 0D;
            this.colsEditBox.RememberCorrect = true;
            this.colsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.colsEditBox.RoundingIncrement = 0.01;
            this.colsEditBox.Separator = ",";
            this.colsEditBox.Tag = "UC_SectionDim";
            this.colsEditBox.LostFocus += new System.EventHandler(this.colsEditBox_LostFocus);
            this.colsEditBox.Validated += new System.EventHandler(this.colsEditBox_Validated);
            // 
            // ksEditBox
            // 
            this.ksEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.ksEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.ksEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.ksEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.ksEditBox.Complex = false;
            this.ksEditBox.ComplexSeparator = "\u00A0";
            this.ksEditBox.ComplexSpaceSeparator = false;
            this.ksEditBox.ComplexUnitOnEnd = false;
            this.ksEditBox.CorrectValue = "";
            this.ksEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.ksEditBox.Epsilon = 0D;
            this.ksEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.ksEditBox, "ksEditBox");
            this.ksEditBox.MaxTokens = 0;
            this.ksEditBox.MinTokens = 0;
            this.ksEditBox.Name = "ksEditBox";
            this.ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.ksEditBox.OriginalTextOnEnter = true;
            this.ksEditBox.RangeMax = 0D;
            this.ksEditBox.RangeMin = 0D;
            this.ksEditBox.RememberCorrect = true;
            this.ksEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.ksEditBox.RoundingIncrement = 0.01;
            this.ksEditBox.Separator = ",";
            this.ksEditBox.Tag = "UC_SectionDim";
            this.ksEditBox.TokensRangeMinCheck = true;
            this.ksEditBox.LostFocus += new System.EventHandler(this.ksEditBox_LostFocus);
            // 
            // shearPortionComboBox
            // 
            this.shearPortionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shearPortionComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.shearPortionComboBox, "shearPortionComboBox");
            this.shearPortionComboBox.Name = "shearPortionComboBox";
            this.shearPortionComboBox.SelectedIndexChanged += new System.EventHandler(this.shearPortionComboBox_SelectedIndexChanged);
            // 
            // classComboBox
            // 
            this.classComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.classComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.classComboBox, "classComboBox");
            this.classComboBox.Name = "classComboBox";
            this.classComboBox.SelectedIndexChanged += new System.EventHandler(this.classComboBox_SelectedIndexChanged);
            // 
            // diameterComboBox
            // 
            this.diameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.diameterComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.diameterComboBox, "diameterComboBox");
            this.diameterComboBox.Name = "diameterComboBox";
            this.diameterComboBox.SelectedIndexChanged += new System.EventHandler(this.diameterComboBox_SelectedIndexChanged);
            // 
            // p2Label
            // 
            resources.ApplyResources(this.p2Label, "p2Label");
            this.p2Label.IndexCoeff = 0.9;
            this.p2Label.LeftAlign = false;
            this.p2Label.Name = "p2Label";
            // 
            // e2Label
            // 
            resources.ApplyResources(this.e2Label, "e2Label");
            this.e2Label.IndexCoeff = 0.9;
            this.e2Label.LeftAlign = false;
            this.e2Label.Name = "e2Label";
            // 
            // p1Label
            // 
            resources.ApplyResources(this.p1Label, "p1Label");
            this.p1Label.IndexCoeff = 0.9;
            this.p1Label.LeftAlign = false;
            this.p1Label.Name = "p1Label";
            // 
            // e1Label
            // 
            resources.ApplyResources(this.e1Label, "e1Label");
            this.e1Label.IndexCoeff = 0.9;
            this.e1Label.LeftAlign = false;
            this.e1Label.Name = "e1Label";
            // 
            // e2EditBox
            // 
            this.e2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e2EditBox.Complex = false;
            this.e2EditBox.ComplexSeparator = "\u00A0";
            this.e2EditBox.ComplexSpaceSeparator = false;
            this.e2EditBox.ComplexUnitOnEnd = false;
            this.e2EditBox.CorrectValue = "";
            this.e2EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.e2EditBox.Epsilon = 0D;
            this.e2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e2EditBox, "e2EditBox");
            this.e2EditBox.MaxTokens = 0;
            this.e2EditBox.MinTokens = 0;
            this.e2EditBox.Name = "e2EditBox";
            this.e2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.e2EditBox.OriginalTextOnEnter = true;
            this.e2EditBox.RangeMax = 0D;
            this.e2EditBox.RangeMin = 0D;
            this.e2EditBox.RememberCorrect = true;
            this.e2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.e2EditBox.RoundingIncrement = 0.01;
            this.e2EditBox.Separator = ",";
            this.e2EditBox.Tag = "UC_SectionDim";
            this.e2EditBox.LostFocus += new System.EventHandler(this.e2EditBox_LostFocus);
            // 
            // e1EditBox
            // 
            this.e1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.e1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.e1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.e1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.e1EditBox.Complex = false;
            this.e1EditBox.ComplexSeparator = "\u00A0";
            this.e1EditBox.ComplexSpaceSeparator = true;
            this.e1EditBox.ComplexUnitOnEnd = false;
            this.e1EditBox.CorrectValue = "";
            this.e1EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.e1EditBox.Epsilon = 0D;
            this.e1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.e1EditBox, "e1EditBox");
            this.e1EditBox.MaxTokens = 0;
            this.e1EditBox.MinTokens = 0;
            this.e1EditBox.Name = "e1EditBox";
            this.e1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.e1EditBox.OriginalTextOnEnter = true;
            this.e1EditBox.RangeMax = 0D;
            this.e1EditBox.RangeMin = 0D;
            this.e1EditBox.RememberCorrect = true;
            this.e1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.e1EditBox.RoundingIncrement = 0.01;
            this.e1EditBox.Separator = ",";
            this.e1EditBox.Tag = "UC_SectionDim";
            this.e1EditBox.LostFocus += new System.EventHandler(this.e1EditBox_LostFocus);
            // 
            // p2EditBox
            // 
            this.p2EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.p2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.p2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.p2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.p2EditBox.Complex = false;
            this.p2EditBox.ComplexSeparator = "\u00A0";
            this.p2EditBox.ComplexSpaceSeparator = false;
            this.p2EditBox.ComplexUnitOnEnd = false;
            this.p2EditBox.CorrectValue = "";
            this.p2EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.p2EditBox.Epsilon = 0D;
            this.p2EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.p2EditBox, "p2EditBox");
            this.p2EditBox.MaxTokens = 0;
            this.p2EditBox.MinTokens = 0;
            this.p2EditBox.Name = "p2EditBox";
            this.p2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.p2EditBox.OriginalTextOnEnter = true;
            this.p2EditBox.RangeMax = 0D;
            this.p2EditBox.RangeMin = 0D;
            this.p2EditBox.RememberCorrect = true;
            this.p2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.p2EditBox.RoundingIncrement = 0.01;
            this.p2EditBox.Separator = ",";
            this.p2EditBox.Tag = "UC_SectionDim";
            this.p2EditBox.LostFocus += new System.EventHandler(this.p2EditBox_LostFocus);
            // 
            // p1EditBox
            // 
            this.p1EditBox.BackColor = System.Drawing.SystemColors.Window;
            this.p1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.p1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.p1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.p1EditBox.Complex = false;
            this.p1EditBox.ComplexSeparator = "\u00A0";
            this.p1EditBox.ComplexSpaceSeparator = false;
            this.p1EditBox.ComplexUnitOnEnd = false;
            this.p1EditBox.CorrectValue = "";
            this.p1EditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.p1EditBox.Epsilon = 0D;
            this.p1EditBox.InvalidCharacters = "";
            resources.ApplyResources(this.p1EditBox, "p1EditBox");
            this.p1EditBox.MaxTokens = 0;
            this.p1EditBox.MinTokens = 0;
            this.p1EditBox.Name = "p1EditBox";
            this.p1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.DO_NOCHANGE;
            this.p1EditBox.OriginalTextOnEnter = true;
            this.p1EditBox.RangeMax = 0D;
            this.p1EditBox.RangeMin = 0D;
            this.p1EditBox.RememberCorrect = true;
            this.p1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Math;
            this.p1EditBox.RoundingIncrement = 0.01;
            this.p1EditBox.Separator = ",";
            this.p1EditBox.Tag = "UC_SectionDim";
            this.p1EditBox.LostFocus += new System.EventHandler(this.p1EditBox_LostFocus);
            // 
            // UserControlBolts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sideGroup);
            this.Name = "UserControlBolts";
            this.sideGroup.ResumeLayout(false);
            this.sideGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ComboBox connectionCategoryComboBox;
        private System.Windows.Forms.GroupBox sideGroup;
        private System.Windows.Forms.CheckBox centerCheckBox;
        private REX.Common.Engine.Controls.REXIndexLabel colsLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rowsLabel;
        private REX.Common.Engine.Controls.REXIndexLabel ksLabel;
        private REX.Common.Engine.Controls.REXIndexLabel miLabel;
        private REX.Controls.Forms.REXEditBox rowsEditBox;
        private REX.Controls.Forms.REXEditBox miEditBox;
        private REX.Controls.Forms.REXEditBox colsEditBox;
        private REX.Controls.Forms.REXEditBox ksEditBox;
        private System.Windows.Forms.ComboBox shearPortionComboBox;
        private System.Windows.Forms.ComboBox classComboBox;
        private System.Windows.Forms.ComboBox diameterComboBox;
        private REX.Common.Engine.Controls.REXIndexLabel p2Label;
        private REX.Common.Engine.Controls.REXIndexLabel e2Label;
        private REX.Common.Engine.Controls.REXIndexLabel p1Label;
        private REX.Common.Engine.Controls.REXIndexLabel e1Label;
        private REX.Controls.Forms.REXEditBox e2EditBox;
        private REX.Controls.Forms.REXEditBox e1EditBox;
        private REX.Controls.Forms.REXEditBox p2EditBox;
        private REX.Controls.Forms.REXEditBox p1EditBox;
    }
}
