namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    partial class UsrCtrlPlate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.PlateGroupBox = new System.Windows.Forms.GroupBox();
            this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MaterialComboBox = new System.Windows.Forms.ComboBox();
            this.tpEditBox = new REX.Controls.Forms.REXEditBox();
            this.bpEditBox = new REX.Controls.Forms.REXEditBox();
            this.lpEditBox = new REX.Controls.Forms.REXEditBox();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.ThickLabel = new System.Windows.Forms.Label();
            this.WidthLabel = new System.Windows.Forms.Label();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.CalcModelGroupBox = new System.Windows.Forms.GroupBox();
            this.PlasticRadioButton = new System.Windows.Forms.RadioButton();
            this.ElasticRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.PlateGroupBox.SuspendLayout();
            this.CalcModelGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBox
            //
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnC.Properties.Resources.BMP_Plate_foot_rect;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            //
            // PlateGroupBox
            //
            this.PlateGroupBox.Controls.Add(this.tpIndexLabel);
            this.PlateGroupBox.Controls.Add(this.bpIndexLabel);
            this.PlateGroupBox.Controls.Add(this.lpIndexLabel);
            this.PlateGroupBox.Controls.Add(this.MaterialComboBox);
            this.PlateGroupBox.Controls.Add(this.tpEditBox);
            this.PlateGroupBox.Controls.Add(this.bpEditBox);
            this.PlateGroupBox.Controls.Add(this.lpEditBox);
            this.PlateGroupBox.Controls.Add(this.MaterialLabel);
            this.PlateGroupBox.Controls.Add(this.ThickLabel);
            this.PlateGroupBox.Controls.Add(this.WidthLabel);
            this.PlateGroupBox.Controls.Add(this.LengthLabel);
            this.PlateGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.PlateGroupBox, "PlateGroupBox");
            this.PlateGroupBox.Name = "PlateGroupBox";
            this.PlateGroupBox.TabStop = false;
            //
            // tpIndexLabel
            //
            this.tpIndexLabel.IndexCoeff = 0.9D;
            this.tpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
            this.tpIndexLabel.Name = "tpIndexLabel";
            //
            // bpIndexLabel
            //
            this.bpIndexLabel.IndexCoeff = 0.9D;
            this.bpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bpIndexLabel, "bpIndexLabel");
            this.bpIndexLabel.Name = "bpIndexLabel";
            //
            // lpIndexLabel
            //
            this.lpIndexLabel.IndexCoeff = 0.9D;
            this.lpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
            this.lpIndexLabel.Name = "lpIndexLabel";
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
            this.tpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tpEditBox.Complex = false;
            this.tpEditBox.ComplexSpaceSeparator = false;
            this.tpEditBox.ComplexUnitOnEnd = false;
            this.tpEditBox.CorrectValue = "";
            this.tpEditBox.DataType = REX.Controls.Common.EControlType.eNUMERIC;
            this.tpEditBox.Epsilon = 0D;
            this.tpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tpEditBox, "tpEditBox");
            this.tpEditBox.MaxTokens = 0;
            this.tpEditBox.MinTokens = 0;
            this.tpEditBox.Name = "tpEditBox";
            this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eONREMOVEUNIT;
            this.tpEditBox.OriginalTextOnEnter = true;
            this.tpEditBox.RangeMax = 0D;
            this.tpEditBox.RangeMin = 0D;
            this.tpEditBox.RememberCorrect = true;
            this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eTRUNCATED;
            this.tpEditBox.RoundingIncrement = 1E-08D;
            this.tpEditBox.Separator = ".";
            //
            // bpEditBox
            //
            this.bpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bpEditBox.Complex = false;
            this.bpEditBox.ComplexSpaceSeparator = false;
            this.bpEditBox.ComplexUnitOnEnd = false;
            this.bpEditBox.CorrectValue = "";
            this.bpEditBox.DataType = REX.Controls.Common.EControlType.eNUMERIC;
            this.bpEditBox.Epsilon = 0D;
            this.bpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bpEditBox, "bpEditBox");
            this.bpEditBox.MaxTokens = 0;
            this.bpEditBox.MinTokens = 0;
            this.bpEditBox.Name = "bpEditBox";
            this.bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eONREMOVEUNIT;
            this.bpEditBox.OriginalTextOnEnter = true;
            this.bpEditBox.RangeMax = 0D;
            this.bpEditBox.RangeMin = 0D;
            this.bpEditBox.RememberCorrect = true;
            this.bpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eTRUNCATED;
            this.bpEditBox.RoundingIncrement = 1E-08D;
            this.bpEditBox.Separator = ".";
            //
            // lpEditBox
            //
            this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lpEditBox.Complex = false;
            this.lpEditBox.ComplexSpaceSeparator = false;
            this.lpEditBox.ComplexUnitOnEnd = false;
            this.lpEditBox.CorrectValue = "";
            this.lpEditBox.DataType = REX.Controls.Common.EControlType.eNUMERIC;
            this.lpEditBox.Epsilon = 0D;
            this.lpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lpEditBox, "lpEditBox");
            this.lpEditBox.MaxTokens = 0;
            this.lpEditBox.MinTokens = 0;
            this.lpEditBox.Name = "lpEditBox";
            this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eONREMOVEUNIT;
            this.lpEditBox.OriginalTextOnEnter = true;
            this.lpEditBox.RangeMax = 0D;
            this.lpEditBox.RangeMin = 0D;
            this.lpEditBox.RememberCorrect = true;
            this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eTRUNCATED;
            this.lpEditBox.RoundingIncrement = 1E-08D;
            this.lpEditBox.Separator = ".";
            //
            // MaterialLabel
            //
            resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
            this.MaterialLabel.Name = "MaterialLabel";
            //
            // ThickLabel
            //
            resources.ApplyResources(this.ThickLabel, "ThickLabel");
            this.ThickLabel.Name = "ThickLabel";
            //
            // WidthLabel
            //
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            //
            // LengthLabel
            //
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            //
            // CalcModelGroupBox
            //
            this.CalcModelGroupBox.Controls.Add(this.PlasticRadioButton);
            this.CalcModelGroupBox.Controls.Add(this.ElasticRadioButton);
            this.CalcModelGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.CalcModelGroupBox, "CalcModelGroupBox");
            this.CalcModelGroupBox.Name = "CalcModelGroupBox";
            this.CalcModelGroupBox.TabStop = false;
            //
            // PlasticRadioButton
            //
            resources.ApplyResources(this.PlasticRadioButton, "PlasticRadioButton");
            this.PlasticRadioButton.Name = "PlasticRadioButton";
            this.PlasticRadioButton.TabStop = true;
            this.PlasticRadioButton.UseVisualStyleBackColor = true;
            //
            // ElasticRadioButton
            //
            resources.ApplyResources(this.ElasticRadioButton, "ElasticRadioButton");
            this.ElasticRadioButton.Name = "ElasticRadioButton";
            this.ElasticRadioButton.TabStop = true;
            this.ElasticRadioButton.UseVisualStyleBackColor = true;
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CalcModelGroupBox);
            this.Controls.Add(this.PlateGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlPlate";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.PlateGroupBox.ResumeLayout(false);
            this.PlateGroupBox.PerformLayout();
            this.CalcModelGroupBox.ResumeLayout(false);
            this.CalcModelGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox PlateGroupBox;
        private REX.Common.Engine.Controls.REXIndexLabel lpIndexLabel;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private REX.Controls.Forms.REXEditBox tpEditBox;
        private REX.Controls.Forms.REXEditBox bpEditBox;
        private REX.Controls.Forms.REXEditBox lpEditBox;
        private System.Windows.Forms.Label MaterialLabel;
        private System.Windows.Forms.Label ThickLabel;
        private System.Windows.Forms.Label WidthLabel;
        private System.Windows.Forms.Label LengthLabel;
        private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel bpIndexLabel;
        private System.Windows.Forms.GroupBox CalcModelGroupBox;
        private System.Windows.Forms.RadioButton PlasticRadioButton;
        private System.Windows.Forms.RadioButton ElasticRadioButton;
    }
}
