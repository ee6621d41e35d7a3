namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  internal partial class UsrCtrlStiffeners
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

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlStiffeners));
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.StiffenersGroupBox = new System.Windows.Forms.GroupBox();
      this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.tpEditBox = new REX.Controls.Forms.REXEditBox();
      this.tpLabel = new System.Windows.Forms.Label();
      this.d2EditBox = new REX.Controls.Forms.REXEditBox();
      this.d1EditBox = new REX.Controls.Forms.REXEditBox();
      this.d2IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.d1IndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.d2Label = new System.Windows.Forms.Label();
      this.d1Label = new System.Windows.Forms.Label();
      this.tsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.tsEditBox = new REX.Controls.Forms.REXEditBox();
      this.tsLabel = new System.Windows.Forms.Label();
      this.wsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.hsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.lsIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.wsLabel = new System.Windows.Forms.Label();
      this.hsLabel = new System.Windows.Forms.Label();
      this.lsLabel = new System.Windows.Forms.Label();
      this.wsEditBox = new REX.Controls.Forms.REXEditBox();
      this.hsEditBox = new REX.Controls.Forms.REXEditBox();
      this.lsEditBox = new REX.Controls.Forms.REXEditBox();
      this.TypeLabel = new System.Windows.Forms.Label();
      this.TypeComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
      this.StiffTypeImageList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.StiffenersGroupBox.SuspendLayout();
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
      // StiffenersGroupBox
      // 
      this.StiffenersGroupBox.Controls.Add(this.tpIndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.tpEditBox);
      this.StiffenersGroupBox.Controls.Add(this.tpLabel);
      this.StiffenersGroupBox.Controls.Add(this.d2EditBox);
      this.StiffenersGroupBox.Controls.Add(this.d1EditBox);
      this.StiffenersGroupBox.Controls.Add(this.d2IndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.d1IndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.d2Label);
      this.StiffenersGroupBox.Controls.Add(this.d1Label);
      this.StiffenersGroupBox.Controls.Add(this.tsIndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.tsEditBox);
      this.StiffenersGroupBox.Controls.Add(this.tsLabel);
      this.StiffenersGroupBox.Controls.Add(this.wsIndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.hsIndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.lsIndexLabel);
      this.StiffenersGroupBox.Controls.Add(this.wsLabel);
      this.StiffenersGroupBox.Controls.Add(this.hsLabel);
      this.StiffenersGroupBox.Controls.Add(this.lsLabel);
      this.StiffenersGroupBox.Controls.Add(this.wsEditBox);
      this.StiffenersGroupBox.Controls.Add(this.hsEditBox);
      this.StiffenersGroupBox.Controls.Add(this.lsEditBox);
      this.StiffenersGroupBox.Controls.Add(this.TypeLabel);
      this.StiffenersGroupBox.Controls.Add(this.TypeComboBoxImage);
      resources.ApplyResources(this.StiffenersGroupBox, "StiffenersGroupBox");
      this.StiffenersGroupBox.Name = "StiffenersGroupBox";
      this.StiffenersGroupBox.TabStop = false;
      // 
      // tpIndexLabel
      // 
      this.tpIndexLabel.IndexCoeff = 0.9D;
      this.tpIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
      this.tpIndexLabel.Name = "tpIndexLabel";
      // 
      // tpEditBox
      // 
      this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.tpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.tpEditBox.Complex = false;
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
      this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.tpEditBox.OriginalTextOnEnter = true;
      this.tpEditBox.RangeMax = 0D;
      this.tpEditBox.RangeMin = 0D;
      this.tpEditBox.RememberCorrect = true;
      this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.tpEditBox.RoundingIncrement = 1E-08D;
      this.tpEditBox.Separator = ".";
      // 
      // tpLabel
      // 
      resources.ApplyResources(this.tpLabel, "tpLabel");
      this.tpLabel.Name = "tpLabel";
      // 
      // d2EditBox
      // 
      this.d2EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.d2EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.d2EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.d2EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.d2EditBox.Complex = false;
      this.d2EditBox.ComplexSpaceSeparator = false;
      this.d2EditBox.ComplexUnitOnEnd = false;
      this.d2EditBox.CorrectValue = "";
      this.d2EditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.d2EditBox.Epsilon = 0D;
      this.d2EditBox.InvalidCharacters = "";
      resources.ApplyResources(this.d2EditBox, "d2EditBox");
      this.d2EditBox.MaxTokens = 0;
      this.d2EditBox.MinTokens = 0;
      this.d2EditBox.Name = "d2EditBox";
      this.d2EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.d2EditBox.OriginalTextOnEnter = true;
      this.d2EditBox.RangeMax = 0D;
      this.d2EditBox.RangeMin = 0D;
      this.d2EditBox.RememberCorrect = true;
      this.d2EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.d2EditBox.RoundingIncrement = 1E-08D;
      this.d2EditBox.Separator = ".";
      // 
      // d1EditBox
      // 
      this.d1EditBox.BackColor = System.Drawing.SystemColors.Window;
      this.d1EditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.d1EditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.d1EditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.d1EditBox.Complex = false;
      this.d1EditBox.ComplexSpaceSeparator = false;
      this.d1EditBox.ComplexUnitOnEnd = false;
      this.d1EditBox.CorrectValue = "";
      this.d1EditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.d1EditBox.Epsilon = 0D;
      this.d1EditBox.InvalidCharacters = "";
      resources.ApplyResources(this.d1EditBox, "d1EditBox");
      this.d1EditBox.MaxTokens = 0;
      this.d1EditBox.MinTokens = 0;
      this.d1EditBox.Name = "d1EditBox";
      this.d1EditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.d1EditBox.OriginalTextOnEnter = true;
      this.d1EditBox.RangeMax = 0D;
      this.d1EditBox.RangeMin = 0D;
      this.d1EditBox.RememberCorrect = true;
      this.d1EditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.d1EditBox.RoundingIncrement = 1E-08D;
      this.d1EditBox.Separator = ".";
      // 
      // d2IndexLabel
      // 
      this.d2IndexLabel.IndexCoeff = 0.9D;
      this.d2IndexLabel.LeftAlign = false;
      resources.ApplyResources(this.d2IndexLabel, "d2IndexLabel");
      this.d2IndexLabel.Name = "d2IndexLabel";
      // 
      // d1IndexLabel
      // 
      this.d1IndexLabel.IndexCoeff = 0.9D;
      this.d1IndexLabel.LeftAlign = false;
      resources.ApplyResources(this.d1IndexLabel, "d1IndexLabel");
      this.d1IndexLabel.Name = "d1IndexLabel";
      // 
      // d2Label
      // 
      resources.ApplyResources(this.d2Label, "d2Label");
      this.d2Label.Name = "d2Label";
      // 
      // d1Label
      // 
      resources.ApplyResources(this.d1Label, "d1Label");
      this.d1Label.Name = "d1Label";
      // 
      // tsIndexLabel
      // 
      this.tsIndexLabel.IndexCoeff = 0.9D;
      this.tsIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.tsIndexLabel, "tsIndexLabel");
      this.tsIndexLabel.Name = "tsIndexLabel";
      // 
      // tsEditBox
      // 
      this.tsEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.tsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.tsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.tsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.tsEditBox.Complex = false;
      this.tsEditBox.ComplexSpaceSeparator = false;
      this.tsEditBox.ComplexUnitOnEnd = false;
      this.tsEditBox.CorrectValue = "";
      this.tsEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.tsEditBox.Epsilon = 0D;
      this.tsEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.tsEditBox, "tsEditBox");
      this.tsEditBox.MaxTokens = 0;
      this.tsEditBox.MinTokens = 0;
      this.tsEditBox.Name = "tsEditBox";
      this.tsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.tsEditBox.OriginalTextOnEnter = true;
      this.tsEditBox.RangeMax = 0D;
      this.tsEditBox.RangeMin = 0D;
      this.tsEditBox.RememberCorrect = true;
      this.tsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.tsEditBox.RoundingIncrement = 1E-08D;
      this.tsEditBox.Separator = ".";
      // 
      // tsLabel
      // 
      resources.ApplyResources(this.tsLabel, "tsLabel");
      this.tsLabel.Name = "tsLabel";
      // 
      // wsIndexLabel
      // 
      this.wsIndexLabel.IndexCoeff = 0.9D;
      this.wsIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.wsIndexLabel, "wsIndexLabel");
      this.wsIndexLabel.Name = "wsIndexLabel";
      // 
      // hsIndexLabel
      // 
      this.hsIndexLabel.IndexCoeff = 0.9D;
      this.hsIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.hsIndexLabel, "hsIndexLabel");
      this.hsIndexLabel.Name = "hsIndexLabel";
      // 
      // lsIndexLabel
      // 
      this.lsIndexLabel.IndexCoeff = 0.9D;
      this.lsIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.lsIndexLabel, "lsIndexLabel");
      this.lsIndexLabel.Name = "lsIndexLabel";
      // 
      // wsLabel
      // 
      resources.ApplyResources(this.wsLabel, "wsLabel");
      this.wsLabel.Name = "wsLabel";
      // 
      // hsLabel
      // 
      resources.ApplyResources(this.hsLabel, "hsLabel");
      this.hsLabel.Name = "hsLabel";
      // 
      // lsLabel
      // 
      resources.ApplyResources(this.lsLabel, "lsLabel");
      this.lsLabel.Name = "lsLabel";
      // 
      // wsEditBox
      // 
      this.wsEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.wsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.wsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.wsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.wsEditBox.Complex = false;
      this.wsEditBox.ComplexSpaceSeparator = false;
      this.wsEditBox.ComplexUnitOnEnd = false;
      this.wsEditBox.CorrectValue = "";
      this.wsEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.wsEditBox.Epsilon = 0D;
      this.wsEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.wsEditBox, "wsEditBox");
      this.wsEditBox.MaxTokens = 0;
      this.wsEditBox.MinTokens = 0;
      this.wsEditBox.Name = "wsEditBox";
      this.wsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.wsEditBox.OriginalTextOnEnter = true;
      this.wsEditBox.RangeMax = 0D;
      this.wsEditBox.RangeMin = 0D;
      this.wsEditBox.RememberCorrect = true;
      this.wsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.wsEditBox.RoundingIncrement = 1E-08D;
      this.wsEditBox.Separator = ".";
      // 
      // hsEditBox
      // 
      this.hsEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.hsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.hsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.hsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.hsEditBox.Complex = false;
      this.hsEditBox.ComplexSpaceSeparator = false;
      this.hsEditBox.ComplexUnitOnEnd = false;
      this.hsEditBox.CorrectValue = "";
      this.hsEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.hsEditBox.Epsilon = 0D;
      this.hsEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.hsEditBox, "hsEditBox");
      this.hsEditBox.MaxTokens = 0;
      this.hsEditBox.MinTokens = 0;
      this.hsEditBox.Name = "hsEditBox";
      this.hsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.hsEditBox.OriginalTextOnEnter = true;
      this.hsEditBox.RangeMax = 0D;
      this.hsEditBox.RangeMin = 0D;
      this.hsEditBox.RememberCorrect = true;
      this.hsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.hsEditBox.RoundingIncrement = 1E-08D;
      this.hsEditBox.Separator = ".";
      // 
      // lsEditBox
      // 
      this.lsEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.lsEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.lsEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.lsEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.lsEditBox.Complex = false;
      this.lsEditBox.ComplexSpaceSeparator = false;
      this.lsEditBox.ComplexUnitOnEnd = false;
      this.lsEditBox.CorrectValue = "";
      this.lsEditBox.DataType = REX.Controls.Common.EControlType.Double;
      this.lsEditBox.Epsilon = 0D;
      this.lsEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.lsEditBox, "lsEditBox");
      this.lsEditBox.MaxTokens = 0;
      this.lsEditBox.MinTokens = 0;
      this.lsEditBox.Name = "lsEditBox";
      this.lsEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.ResetOldValue;
      this.lsEditBox.OriginalTextOnEnter = true;
      this.lsEditBox.RangeMax = 0D;
      this.lsEditBox.RangeMin = 0D;
      this.lsEditBox.RememberCorrect = true;
      this.lsEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Ceiling;
      this.lsEditBox.RoundingIncrement = 1E-08D;
      this.lsEditBox.Separator = ".";
      // 
      // TypeLabel
      // 
      resources.ApplyResources(this.TypeLabel, "TypeLabel");
      this.TypeLabel.Name = "TypeLabel";
      // 
      // TypeComboBoxImage
      // 
      this.TypeComboBoxImage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.TypeComboBoxImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.TypeComboBoxImage.FormattingEnabled = true;
      resources.ApplyResources(this.TypeComboBoxImage, "TypeComboBoxImage");
      this.TypeComboBoxImage.Name = "TypeComboBoxImage";
      this.TypeComboBoxImage.SelectedIndexChanged += new System.EventHandler(this.TypeComboBoxImage_SelectedIndexChanged);
      // 
      // StiffTypeImageList
      // 
      this.StiffTypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      resources.ApplyResources(this.StiffTypeImageList, "StiffTypeImageList");
      this.StiffTypeImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // UsrCtrlStiffeners
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.StiffenersGroupBox);
      this.Controls.Add(this.pictureBox);
      this.Name = "UsrCtrlStiffeners";
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.StiffenersGroupBox.ResumeLayout(false);
      this.StiffenersGroupBox.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private REX.Controls.Forms.REXPictureBox pictureBox;
    private System.Windows.Forms.GroupBox StiffenersGroupBox;
    private REX.Common.Engine.Controls.ComboBoxImage TypeComboBoxImage;
    private System.Windows.Forms.Label wsLabel;
    private System.Windows.Forms.Label hsLabel;
    private System.Windows.Forms.Label lsLabel;
    private REX.Controls.Forms.REXEditBox wsEditBox;
    private REX.Controls.Forms.REXEditBox hsEditBox;
    private REX.Controls.Forms.REXEditBox lsEditBox;
    private System.Windows.Forms.Label TypeLabel;
    private REX.Common.Engine.Controls.REXIndexLabel tsIndexLabel;
    private REX.Controls.Forms.REXEditBox tsEditBox;
    private System.Windows.Forms.Label tsLabel;
    private REX.Common.Engine.Controls.REXIndexLabel wsIndexLabel;
    private REX.Common.Engine.Controls.REXIndexLabel hsIndexLabel;
    private REX.Common.Engine.Controls.REXIndexLabel lsIndexLabel;
    private REX.Common.Engine.Controls.REXIndexLabel d1IndexLabel;
    private System.Windows.Forms.Label d2Label;
    private System.Windows.Forms.Label d1Label;
    private REX.Controls.Forms.REXEditBox d2EditBox;
    private REX.Controls.Forms.REXEditBox d1EditBox;
    private REX.Common.Engine.Controls.REXIndexLabel d2IndexLabel;
    private System.Windows.Forms.ImageList StiffTypeImageList;
    private REX.Common.Engine.Controls.REXIndexLabel tpIndexLabel;
    private REX.Controls.Forms.REXEditBox tpEditBox;
    private System.Windows.Forms.Label tpLabel;
  }
}
