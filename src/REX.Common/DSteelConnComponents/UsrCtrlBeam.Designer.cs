namespace REX.DSteelConnComponents
{
    partial class UsrCtrlBeam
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBeam));
            this.CutsBeamGroupBox = new System.Windows.Forms.GroupBox();
            this.CutLowLabel = new System.Windows.Forms.Label();
            this.CutUpLabel = new System.Windows.Forms.Label();
            this.Lengthlabel = new System.Windows.Forms.Label();
            this.lbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2bIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h1bIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.h2bEdittBox = new REX.Controls.Forms.REXEditBox();
            this.h1bEdittBox = new REX.Controls.Forms.REXEditBox();
            this.lbEdittBox = new REX.Controls.Forms.REXEditBox();
            this.sbEdittBox = new REX.Controls.Forms.REXEditBox();
            this.rbEdittBox = new REX.Controls.Forms.REXEditBox();
            this.SpaceLabel = new System.Windows.Forms.Label();
            this.LevelLabel = new System.Windows.Forms.Label();
            this.rbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.sbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.panel = new System.Windows.Forms.Panel();
            this.CutsBeamGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CutsBeamGroupBox
            // 
            this.CutsBeamGroupBox.Controls.Add(this.CutLowLabel);
            this.CutsBeamGroupBox.Controls.Add(this.CutUpLabel);
            this.CutsBeamGroupBox.Controls.Add(this.Lengthlabel);
            this.CutsBeamGroupBox.Controls.Add(this.lbIndexLabel);
            this.CutsBeamGroupBox.Controls.Add(this.h2bIndexLabel);
            this.CutsBeamGroupBox.Controls.Add(this.h1bIndexLabel);
            this.CutsBeamGroupBox.Controls.Add(this.h2bEdittBox);
            this.CutsBeamGroupBox.Controls.Add(this.h1bEdittBox);
            this.CutsBeamGroupBox.Controls.Add(this.lbEdittBox);
            resources.ApplyResources(this.CutsBeamGroupBox, "CutsBeamGroupBox");
            this.CutsBeamGroupBox.Name = "CutsBeamGroupBox";
            this.CutsBeamGroupBox.TabStop = false;
            // 
            // CutLowLabel
            // 
            resources.ApplyResources(this.CutLowLabel, "CutLowLabel");
            this.CutLowLabel.Name = "CutLowLabel";
            // 
            // CutUpLabel
            // 
            resources.ApplyResources(this.CutUpLabel, "CutUpLabel");
            this.CutUpLabel.Name = "CutUpLabel";
            // 
            // Lengthlabel
            // 
            resources.ApplyResources(this.Lengthlabel, "Lengthlabel");
            this.Lengthlabel.Name = "Lengthlabel";
            // 
            // lbIndexLabel
            // 
            this.lbIndexLabel.IndexCoeff = 0.9D;
            this.lbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lbIndexLabel, "lbIndexLabel");
            this.lbIndexLabel.Name = "lbIndexLabel";
            // 
            // h2bIndexLabel
            // 
            this.h2bIndexLabel.IndexCoeff = 0.9D;
            this.h2bIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.h2bIndexLabel, "h2bIndexLabel");
            this.h2bIndexLabel.Name = "h2bIndexLabel";
            // 
            // h1bIndexLabel
            // 
            this.h1bIndexLabel.IndexCoeff = 0.9D;
            this.h1bIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.h1bIndexLabel, "h1bIndexLabel");
            this.h1bIndexLabel.Name = "h1bIndexLabel";
            // 
            // h2bEdittBox
            // 
            this.h2bEdittBox.BackColor = System.Drawing.SystemColors.Window;
            this.h2bEdittBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.h2bEdittBox.Complex = false;
            this.h2bEdittBox.ComplexSpaceSeparator = false;
            this.h2bEdittBox.ComplexUnitOnEnd = false;
            this.h2bEdittBox.CorrectValue = "";
            this.h2bEdittBox.DataType = REX.Controls.Common.EControlType.cEDITBOX_REAL;
            this.h2bEdittBox.Epsilon = 0D;
            this.h2bEdittBox.InvalidCharacters = "";
            resources.ApplyResources(this.h2bEdittBox, "h2bEdittBox");
            this.h2bEdittBox.MaxTokens = 0;
            this.h2bEdittBox.MinTokens = 0;
            this.h2bEdittBox.Name = "h2bEdittBox";
            this.h2bEdittBox.OnDisableAction = REX.Controls.Common.EOnDisable.disIGNORE;
            this.h2bEdittBox.OriginalTextOnEnter = true;
            this.h2bEdittBox.RangeMax = 0D;
            this.h2bEdittBox.RangeMin = 0D;
            this.h2bEdittBox.RememberCorrect = true;
            this.h2bEdittBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNONE;
            this.h2bEdittBox.RoundingIncrement = 1E-08D;
            this.h2bEdittBox.Separator = ".";
            this.h2bEdittBox.Leave += new System.EventHandler(this.h2bEdittBox_Leave);
            // 
            // h1bEdittBox
            // 
            this.h1bEdittBox.BackColor = System.Drawing.SystemColors.Window;
            this.h1bEdittBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.h1bEdittBox.Complex = false;
            this.h1bEdittBox.ComplexSpaceSeparator = false;
            this.h1bEdittBox.ComplexUnitOnEnd = false;
            this.h1bEdittBox.CorrectValue = "";
            this.h1bEdittBox.DataType = REX.Controls.Common.EControlType.cEDITBOX_REAL;
            this.h1bEdittBox.Epsilon = 0D;
            this.h1bEdittBox.InvalidCharacters = "";
            resources.ApplyResources(this.h1bEdittBox, "h1bEdittBox");
            this.h1bEdittBox.MaxTokens = 0;
            this.h1bEdittBox.MinTokens = 0;
            this.h1bEdittBox.Name = "h1bEdittBox";
            this.h1bEdittBox.OnDisableAction = REX.Controls.Common.EOnDisable.disIGNORE;
            this.h1bEdittBox.OriginalTextOnEnter = true;
            this.h1bEdittBox.RangeMax = 0D;
            this.h1bEdittBox.RangeMin = 0D;
            this.h1bEdittBox.RememberCorrect = true;
            this.h1bEdittBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNONE;
            this.h1bEdittBox.RoundingIncrement = 1E-08D;
            this.h1bEdittBox.Separator = ".";
            this.h1bEdittBox.Leave += new System.EventHandler(this.h1bEdittBox_Leave);
            // 
            // lbEdittBox
            // 
            this.lbEdittBox.BackColor = System.Drawing.SystemColors.Window;
            this.lbEdittBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.lbEdittBox.Complex = false;
            this.lbEdittBox.ComplexSpaceSeparator = false;
            this.lbEdittBox.ComplexUnitOnEnd = false;
            this.lbEdittBox.CorrectValue = "";
            this.lbEdittBox.DataType = REX.Controls.Common.EControlType.cEDITBOX_REAL;
            this.lbEdittBox.Epsilon = 0D;
            this.lbEdittBox.InvalidCharacters = "";
            resources.ApplyResources(this.lbEdittBox, "lbEdittBox");
            this.lbEdittBox.MaxTokens = 0;
            this.lbEdittBox.MinTokens = 0;
            this.lbEdittBox.Name = "lbEdittBox";
            this.lbEdittBox.OnDisableAction = REX.Controls.Common.EOnDisable.disIGNORE;
            this.lbEdittBox.OriginalTextOnEnter = true;
            this.lbEdittBox.RangeMax = 0D;
            this.lbEdittBox.RangeMin = 0D;
            this.lbEdittBox.RememberCorrect = true;
            this.lbEdittBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNONE;
            this.lbEdittBox.RoundingIncrement = 1E-08D;
            this.lbEdittBox.Separator = ".";
            // 
            // sbEdittBox
            // 
            this.sbEdittBox.BackColor = System.Drawing.SystemColors.Window;
            this.sbEdittBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.sbEdittBox.Complex = false;
            this.sbEdittBox.ComplexSpaceSeparator = false;
            this.sbEdittBox.ComplexUnitOnEnd = false;
            this.sbEdittBox.CorrectValue = "";
            this.sbEdittBox.DataType = REX.Controls.Common.EControlType.cEDITBOX_REAL;
            this.sbEdittBox.Epsilon = 0D;
            this.sbEdittBox.InvalidCharacters = "";
            resources.ApplyResources(this.sbEdittBox, "sbEdittBox");
            this.sbEdittBox.MaxTokens = 0;
            this.sbEdittBox.MinTokens = 0;
            this.sbEdittBox.Name = "sbEdittBox";
            this.sbEdittBox.OnDisableAction = REX.Controls.Common.EOnDisable.disIGNORE;
            this.sbEdittBox.OriginalTextOnEnter = true;
            this.sbEdittBox.RangeMax = 0D;
            this.sbEdittBox.RangeMin = 0D;
            this.sbEdittBox.RememberCorrect = true;
            this.sbEdittBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNONE;
            this.sbEdittBox.RoundingIncrement = 1E-08D;
            this.sbEdittBox.Separator = ".";
            // 
            // rbEdittBox
            // 
            this.rbEdittBox.BackColor = System.Drawing.SystemColors.Window;
            this.rbEdittBox.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.rbEdittBox.Complex = false;
            this.rbEdittBox.ComplexSpaceSeparator = false;
            this.rbEdittBox.ComplexUnitOnEnd = false;
            this.rbEdittBox.CorrectValue = "";
            this.rbEdittBox.DataType = REX.Controls.Common.EControlType.cEDITBOX_REAL;
            this.rbEdittBox.Epsilon = 0D;
            this.rbEdittBox.InvalidCharacters = "";
            resources.ApplyResources(this.rbEdittBox, "rbEdittBox");
            this.rbEdittBox.MaxTokens = 0;
            this.rbEdittBox.MinTokens = 0;
            this.rbEdittBox.Name = "rbEdittBox";
            this.rbEdittBox.OnDisableAction = REX.Controls.Common.EOnDisable.disIGNORE;
            this.rbEdittBox.OriginalTextOnEnter = true;
            this.rbEdittBox.RangeMax = 0D;
            this.rbEdittBox.RangeMin = 0D;
            this.rbEdittBox.RememberCorrect = true;
            this.rbEdittBox.RoundingFractional = REX.Controls.Common.EFractialRound.frNONE;
            this.rbEdittBox.RoundingIncrement = 1E-08D;
            this.rbEdittBox.Separator = ".";
            
            // 
            // SpaceLabel
            // 
            resources.ApplyResources(this.SpaceLabel, "SpaceLabel");
            this.SpaceLabel.Name = "SpaceLabel";
            // 
            // LevelLabel
            // 
            resources.ApplyResources(this.LevelLabel, "LevelLabel");
            this.LevelLabel.Name = "LevelLabel";
            // 
            // rbIndexLabel
            // 
            this.rbIndexLabel.IndexCoeff = 0.9D;
            this.rbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rbIndexLabel, "rbIndexLabel");
            this.rbIndexLabel.Name = "rbIndexLabel";
            // 
            // sbIndexLabel
            // 
            this.sbIndexLabel.IndexCoeff = 0.9D;
            this.sbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.sbIndexLabel, "sbIndexLabel");
            this.sbIndexLabel.Name = "sbIndexLabel";
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            // 
            // UsrCtrlBeam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel);
            this.Controls.Add(this.rbIndexLabel);
            this.Controls.Add(this.sbIndexLabel);
            this.Controls.Add(this.LevelLabel);
            this.Controls.Add(this.SpaceLabel);
            this.Controls.Add(this.rbEdittBox);
            this.Controls.Add(this.sbEdittBox);
            this.Controls.Add(this.CutsBeamGroupBox);
            this.Name = "UsrCtrlBeam";
            this.VisibleChanged += new System.EventHandler(this.UsrCtrlBeam_VisibleChanged);
            this.CutsBeamGroupBox.ResumeLayout(false);
            this.CutsBeamGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox CutsBeamGroupBox;
        private REX.Common.Engine.Controls.REXIndexLabel h1bIndexLabel;
        private REX.Controls.Forms.REXEditBox h2bEdittBox;
        private REX.Controls.Forms.REXEditBox h1bEdittBox;
        private REX.Controls.Forms.REXEditBox lbEdittBox;
        private REX.Controls.Forms.REXEditBox sbEdittBox;
        private REX.Controls.Forms.REXEditBox rbEdittBox;
        private REX.Common.Engine.Controls.REXIndexLabel lbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel h2bIndexLabel;
        private System.Windows.Forms.Label CutLowLabel;
        private System.Windows.Forms.Label CutUpLabel;
        private System.Windows.Forms.Label Lengthlabel;
        private System.Windows.Forms.Label SpaceLabel;
        private System.Windows.Forms.Label LevelLabel;
        private REX.Common.Engine.Controls.REXIndexLabel sbIndexLabel;
        private REX.Common.Engine.Controls.REXIndexLabel rbIndexLabel;
        private System.Windows.Forms.Panel panel;
    }
}
