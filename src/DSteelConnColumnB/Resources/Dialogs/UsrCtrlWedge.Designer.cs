using System.Windows.Forms;
using REX.Common.Engine.Controls;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
  partial class UsrCtrlWedge
  {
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlWedge));
      this.WedgeGroupBox = new System.Windows.Forms.GroupBox();
      this.hwEditBox = new REX.Controls.Forms.REXEditBox();
      this.hwIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.hwLabel = new System.Windows.Forms.Label();
      this.sectionPanel = new System.Windows.Forms.Panel();
      this.TypeLabel = new System.Windows.Forms.Label();
      this.TypeComboBoxImage = new REX.Common.Engine.Controls.ComboBoxImage();
      this.twEditBox = new REX.Controls.Forms.REXEditBox();
      this.bwEditBox = new REX.Controls.Forms.REXEditBox();
      this.lwEditBox = new REX.Controls.Forms.REXEditBox();
      this.twIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.bwIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.lwIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
      this.ThickLabel = new System.Windows.Forms.Label();
      this.WidthLabel = new System.Windows.Forms.Label();
      this.LengthLabel = new System.Windows.Forms.Label();
      this.TypeImageList = new System.Windows.Forms.ImageList(this.components);
      this.pictureBox = new REX.Controls.Forms.REXPictureBox();
      this.WedgeGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // WedgeGroupBox
      // 
      this.WedgeGroupBox.Controls.Add(this.hwEditBox);
      this.WedgeGroupBox.Controls.Add(this.hwIndexLabel);
      this.WedgeGroupBox.Controls.Add(this.hwLabel);
      this.WedgeGroupBox.Controls.Add(this.sectionPanel);
      this.WedgeGroupBox.Controls.Add(this.TypeLabel);
      this.WedgeGroupBox.Controls.Add(this.TypeComboBoxImage);
      this.WedgeGroupBox.Controls.Add(this.twEditBox);
      this.WedgeGroupBox.Controls.Add(this.bwEditBox);
      this.WedgeGroupBox.Controls.Add(this.lwEditBox);
      this.WedgeGroupBox.Controls.Add(this.twIndexLabel);
      this.WedgeGroupBox.Controls.Add(this.bwIndexLabel);
      this.WedgeGroupBox.Controls.Add(this.lwIndexLabel);
      this.WedgeGroupBox.Controls.Add(this.ThickLabel);
      this.WedgeGroupBox.Controls.Add(this.WidthLabel);
      this.WedgeGroupBox.Controls.Add(this.LengthLabel);
      resources.ApplyResources(this.WedgeGroupBox, "WedgeGroupBox");
      this.WedgeGroupBox.Name = "WedgeGroupBox";
      this.WedgeGroupBox.TabStop = false;
      // 
      // hwEditBox
      // 
      this.hwEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.hwEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.hwEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.hwEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.hwEditBox.Complex = false;
      this.hwEditBox.ComplexSpaceSeparator = false;
      this.hwEditBox.ComplexUnitOnEnd = false;
      this.hwEditBox.CorrectValue = "";
      this.hwEditBox.DataType = REX.Controls.Common.EControlType.kDouble;
      this.hwEditBox.Epsilon = 0D;
      this.hwEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.hwEditBox, "hwEditBox");
      this.hwEditBox.MaxTokens = 0;
      this.hwEditBox.MinTokens = 0;
      this.hwEditBox.Name = "hwEditBox";
      this.hwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
      this.hwEditBox.OriginalTextOnEnter = true;
      this.hwEditBox.RangeMax = 0D;
      this.hwEditBox.RangeMin = 0D;
      this.hwEditBox.RememberCorrect = true;
      this.hwEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.kRegular;
      this.hwEditBox.RoundingIncrement = 1E-08D;
      this.hwEditBox.Separator = ".";
      // 
      // hwIndexLabel
      // 
      resources.ApplyResources(this.hwIndexLabel, "hwIndexLabel");
      this.hwIndexLabel.IndexCoeff = 0.9D;
      this.hwIndexLabel.LeftAlign = false;
      this.hwIndexLabel.Name = "hwIndexLabel";
      // 
      // hwLabel
      // 
      resources.ApplyResources(this.hwLabel, "hwLabel");
      this.hwLabel.Name = "hwLabel";
      // 
      // sectionPanel
      // 
      resources.ApplyResources(this.sectionPanel, "sectionPanel");
      this.sectionPanel.Name = "sectionPanel";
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
      // twEditBox
      // 
      this.twEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.twEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.twEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.twEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.twEditBox.Complex = false;
      this.twEditBox.ComplexSpaceSeparator = false;
      this.twEditBox.ComplexUnitOnEnd = false;
      this.twEditBox.CorrectValue = "";
      this.twEditBox.DataType = REX.Controls.Common.EControlType.kDouble;
      this.twEditBox.Epsilon = 0D;
      this.twEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.twEditBox, "twEditBox");
      this.twEditBox.MaxTokens = 0;
      this.twEditBox.MinTokens = 0;
      this.twEditBox.Name = "twEditBox";
      this.twEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
      this.twEditBox.OriginalTextOnEnter = true;
      this.twEditBox.RangeMax = 0D;
      this.twEditBox.RangeMin = 0D;
      this.twEditBox.RememberCorrect = true;
      this.twEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.kRegular;
      this.twEditBox.RoundingIncrement = 1E-08D;
      this.twEditBox.Separator = ".";
      // 
      // bwEditBox
      // 
      this.bwEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.bwEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.bwEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.bwEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.bwEditBox.Complex = false;
      this.bwEditBox.ComplexSpaceSeparator = false;
      this.bwEditBox.ComplexUnitOnEnd = false;
      this.bwEditBox.CorrectValue = "";
      this.bwEditBox.DataType = REX.Controls.Common.EControlType.kDouble;
      this.bwEditBox.Epsilon = 0D;
      this.bwEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.bwEditBox, "bwEditBox");
      this.bwEditBox.MaxTokens = 0;
      this.bwEditBox.MinTokens = 0;
      this.bwEditBox.Name = "bwEditBox";
      this.bwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
      this.bwEditBox.OriginalTextOnEnter = true;
      this.bwEditBox.RangeMax = 0D;
      this.bwEditBox.RangeMin = 0D;
      this.bwEditBox.RememberCorrect = true;
      this.bwEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.kRegular;
      this.bwEditBox.RoundingIncrement = 1E-08D;
      this.bwEditBox.Separator = ".";
      this.bwEditBox.TextChanged += new System.EventHandler(this.bwEditBox_TextChanged);
      // 
      // lwEditBox
      // 
      this.lwEditBox.BackColor = System.Drawing.SystemColors.Window;
      this.lwEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.lwEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.lwEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.lwEditBox.Complex = false;
      this.lwEditBox.ComplexSpaceSeparator = false;
      this.lwEditBox.ComplexUnitOnEnd = false;
      this.lwEditBox.CorrectValue = "";
      this.lwEditBox.DataType = REX.Controls.Common.EControlType.kDouble;
      this.lwEditBox.Epsilon = 0D;
      this.lwEditBox.InvalidCharacters = "";
      resources.ApplyResources(this.lwEditBox, "lwEditBox");
      this.lwEditBox.MaxTokens = 0;
      this.lwEditBox.MinTokens = 0;
      this.lwEditBox.Name = "lwEditBox";
      this.lwEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.KeepValue;
      this.lwEditBox.OriginalTextOnEnter = true;
      this.lwEditBox.RangeMax = 0D;
      this.lwEditBox.RangeMin = 0D;
      this.lwEditBox.RememberCorrect = true;
      this.lwEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.kRegular;
      this.lwEditBox.RoundingIncrement = 1E-08D;
      this.lwEditBox.Separator = ".";
      // 
      // twIndexLabel
      // 
      this.twIndexLabel.IndexCoeff = 0.9D;
      this.twIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.twIndexLabel, "twIndexLabel");
      this.twIndexLabel.Name = "twIndexLabel";
      // 
      // bwIndexLabel
      // 
      this.bwIndexLabel.IndexCoeff = 0.9D;
      this.bwIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.bwIndexLabel, "bwIndexLabel");
      this.bwIndexLabel.Name = "bwIndexLabel";
      // 
      // lwIndexLabel
      // 
      this.lwIndexLabel.IndexCoeff = 0.9D;
      this.lwIndexLabel.LeftAlign = false;
      resources.ApplyResources(this.lwIndexLabel, "lwIndexLabel");
      this.lwIndexLabel.Name = "lwIndexLabel";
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
      // TypeImageList
      // 
      this.TypeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      resources.ApplyResources(this.TypeImageList, "TypeImageList");
      this.TypeImageList.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // pictureBox
      // 
      this.pictureBox.BackColor = System.Drawing.Color.White;
      this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Wedge;
      resources.ApplyResources(this.pictureBox, "pictureBox");
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.TabStop = false;
      // 
      // UsrCtrlWedge
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.WedgeGroupBox);
      this.Controls.Add(this.pictureBox);
      this.Name = "UsrCtrlWedge";
      this.WedgeGroupBox.ResumeLayout(false);
      this.WedgeGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private System.ComponentModel.ComponentResourceManager resources;

    private REX.Controls.Forms.REXPictureBox pictureBox;
    private GroupBox WedgeGroupBox;
    private System.Windows.Forms.Label ThickLabel;
    private System.Windows.Forms.Label WidthLabel;
    private System.Windows.Forms.Label LengthLabel;
    private REX.Controls.Forms.REXEditBox bwEditBox;
    private REX.Controls.Forms.REXEditBox lwEditBox;
    private REXIndexLabel twIndexLabel;
    private REXIndexLabel bwIndexLabel;
    private REXIndexLabel lwIndexLabel;
    private System.Windows.Forms.Label TypeLabel;
    private ComboBoxImage TypeComboBoxImage;
    public  REX.Controls.Forms.REXEditBox twEditBox;
    private System.Windows.Forms.ImageList TypeImageList;
    private Panel sectionPanel;
    private REX.Controls.Forms.REXEditBox hwEditBox;
    private REXIndexLabel hwIndexLabel;
    private System.Windows.Forms.Label hwLabel;
  }
}
