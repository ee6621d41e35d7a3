namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    partial class UsrCtrlDimsPlate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlDimsPlate));
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.bpEditBox = new REX.Controls.Forms.REXEditBox();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.SuspendLayout();
            // 
            // MaterialComboBox
            // 
            this.MaterialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.MaterialComboBox, "MaterialComboBox");
            this.MaterialComboBox.Name = "MaterialComboBox";
            // 
            // tpEditBox
            // 
            this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSeparator = ",";
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.tpEditBox.Epsilon = 0D;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0D;
            this.tpEditBox.RangeMin = 0D;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.tpEditBox.RoundingIncrement = 1E-08D;
            this.tpEditBox.Separator = ".";
            this.tpEditBox.Leave += new System.EventHandler(this.tpEditBox_Leave);
            // 
            // lpEditBox
            // 
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSeparator = ",";
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.lpEditBox.Epsilon = 0D;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0D;
            this.lpEditBox.RangeMin = 0D;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.lpEditBox.RoundingIncrement = 1E-08D;
            this.lpEditBox.Separator = ".";
            // 
            // bpEditBox
            // 
            this.bpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.bpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bpEditBox.Complex = false;
            this.bpEditBox.ComplexSeparator = ",";
            this.bpEditBox.ComplexSpaceSeparator = false;
            this.bpEditBox.ComplexUnitOnEnd = false;
            this.bpEditBox.CorrectValue = "";
            this.bpEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.bpEditBox.Epsilon = 0D;
            this.bpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bpEditBox, "bpEditBox");
            this.bpEditBox.MaxTokens = 0;
            this.bpEditBox.MinTokens = 0;
            this.bpEditBox.Name = "bpEditBox";
            this.bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            this.bpEditBox.OriginalTextOnEnter = true;
            this.bpEditBox.RangeMax = 0D;
            this.bpEditBox.RangeMin = 0D;
            this.bpEditBox.RememberCorrect = true;
            this.bpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.bpEditBox.RoundingIncrement = 1E-08D;
            this.bpEditBox.Separator = ".";
            // 
            // tpIndexLabel
            // 
            this.tpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.IndexCoeff = 0.9;
            this.tpIndexLabel.LeftAlign = false;
            this.tpIndexLabel.Name = "tpIndexLabel";
            // 
            // lpIndexLabel
            // 
            this.lpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.IndexCoeff = 0.9;
            this.lpIndexLabel.LeftAlign = false;
            this.lpIndexLabel.Name = "lpIndexLabel";
            // 
            // bpIndexLabel
            // 
            this.bpIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.bpIndexLabel, "bpIndexLabel");
            this.bpIndexLabel.IndexCoeff = 0.9;
            this.bpIndexLabel.LeftAlign = false;
            this.bpIndexLabel.Name = "bpIndexLabel";
            // 
            // UsrCtrlDimsPlate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tpIndexLabel);
            this.Controls.Add(this.lpIndexLabel);
            this.Controls.Add(this.bpIndexLabel);
            this.Controls.Add(this.MaterialComboBox);
            this.Controls.Add(this.tpEditBox);
            this.Controls.Add(this.lpEditBox);
            this.Controls.Add(this.bpEditBox);
            this.Name = "UsrCtrlDimsPlate";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bpIndexLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private REX.Controls.Forms.REXEditBox bpEditBox;
    }
}
