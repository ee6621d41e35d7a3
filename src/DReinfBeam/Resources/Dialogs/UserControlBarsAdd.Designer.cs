using REX.Controls.Forms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.DReinfBeam.Resources.Dialogs
{

  partial class UserControlBarsAdd
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBarsAdd));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.edLr1 = new REXEditBox();
      this.edLl1 = new REXEditBox();
      this.edDiam1 = new REXEditBox();
      this.label11 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label41 = new System.Windows.Forms.Label();
      this.label40 = new System.Windows.Forms.Label();
      this.label13 = new System.Windows.Forms.Label();
      this.label34 = new System.Windows.Forms.Label();
      this.label23 = new System.Windows.Forms.Label();
      this.updnLeftBar = new System.Windows.Forms.NumericUpDown();
      this.chkLeftBar = new System.Windows.Forms.CheckBox();
      this.pictureBox1 = new REXPictureBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.cboLeftBarMaterial = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboLeftBar = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboLeftBarHook = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.edLr2 = new REXEditBox();
      this.edLl2 = new REXEditBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.label19 = new System.Windows.Forms.Label();
      this.label21 = new System.Windows.Forms.Label();
      this.edDiam2 = new REXEditBox();
      this.updnMiddleBar = new System.Windows.Forms.NumericUpDown();
      this.chkMiddleBar = new System.Windows.Forms.CheckBox();
      this.pictureBox2 = new REXPictureBox();
      this.label15 = new System.Windows.Forms.Label();
      this.label16 = new System.Windows.Forms.Label();
      this.label17 = new System.Windows.Forms.Label();
      this.label18 = new System.Windows.Forms.Label();
      this.label20 = new System.Windows.Forms.Label();
      this.cboMiddleBarMaterial = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboMiddleBar = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboMiddleBarHook = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.edLr3 = new REXEditBox();
      this.edLl3 = new REXEditBox();
      this.edDiam3 = new REXEditBox();
      this.label12 = new System.Windows.Forms.Label();
      this.label45 = new System.Windows.Forms.Label();
      this.label44 = new System.Windows.Forms.Label();
      this.label43 = new System.Windows.Forms.Label();
      this.label42 = new System.Windows.Forms.Label();
      this.label39 = new System.Windows.Forms.Label();
      this.label25 = new System.Windows.Forms.Label();
      this.updnRightBar = new System.Windows.Forms.NumericUpDown();
      this.chkRightBar = new System.Windows.Forms.CheckBox();
      this.pictureBox3 = new REXPictureBox();
      this.label26 = new System.Windows.Forms.Label();
      this.label27 = new System.Windows.Forms.Label();
      this.label28 = new System.Windows.Forms.Label();
      this.label29 = new System.Windows.Forms.Label();
      this.label30 = new System.Windows.Forms.Label();
      this.cboRightBarMaterial = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboRightBar = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.cboRightBarHook = new REX.DReinfBeam.Resources.Dialogs.UserComboBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.rexIndexLabel1 = new REX.Common.Engine.Controls.REXIndexLabel();
      this.edLpMax = new REXEditBox();
      this.label22 = new System.Windows.Forms.Label();
      this.rilSpanLen = new REX.Common.Engine.Controls.REXIndexLabel();
      this.edSpanLen = new REXEditBox();
      this.label35 = new System.Windows.Forms.Label();
      this.label31 = new System.Windows.Forms.Label();
      this.updnSpan = new System.Windows.Forms.NumericUpDown();
      this.groupBox1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnLeftBar ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).BeginInit();
      this.groupBox2.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnMiddleBar ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox2 ) ).BeginInit();
      this.groupBox3.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnRightBar ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox3 ) ).BeginInit();
      this.groupBox4.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnSpan ) ).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.edLr1 );
      this.groupBox1.Controls.Add( this.edLl1 );
      this.groupBox1.Controls.Add( this.edDiam1 );
      this.groupBox1.Controls.Add( this.label11 );
      this.groupBox1.Controls.Add( this.label6 );
      this.groupBox1.Controls.Add( this.label41 );
      this.groupBox1.Controls.Add( this.label40 );
      this.groupBox1.Controls.Add( this.label13 );
      this.groupBox1.Controls.Add( this.label34 );
      this.groupBox1.Controls.Add( this.label23 );
      this.groupBox1.Controls.Add( this.updnLeftBar );
      this.groupBox1.Controls.Add( this.chkLeftBar );
      this.groupBox1.Controls.Add( this.pictureBox1 );
      this.groupBox1.Controls.Add( this.label5 );
      this.groupBox1.Controls.Add( this.label4 );
      this.groupBox1.Controls.Add( this.label2 );
      this.groupBox1.Controls.Add( this.label1 );
      this.groupBox1.Controls.Add( this.label3 );
      this.groupBox1.Controls.Add( this.cboLeftBarMaterial );
      this.groupBox1.Controls.Add( this.cboLeftBar );
      this.groupBox1.Controls.Add( this.cboLeftBarHook );
      resources.ApplyResources( this.groupBox1, "groupBox1" );
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // edLr1
      // 
      this.edLr1.BackColor = System.Drawing.SystemColors.Window;
      this.edLr1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLr1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLr1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLr1.Complex = false;
      this.edLr1.ComplexSpaceSeparator = false;
      this.edLr1.ComplexUnitOnEnd = false;
      this.edLr1.CorrectValue = "";
      this.edLr1.DataType = REX.Controls.Common.EControlType.Double;
      this.edLr1.Epsilon = 0D;
      this.edLr1.InvalidCharacters = "";
      resources.ApplyResources( this.edLr1, "edLr1" );
      this.edLr1.MaxTokens = 0;
      this.edLr1.MinTokens = 0;
      this.edLr1.Name = "edLr1";
      this.edLr1.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLr1.OriginalTextOnEnter = false;
      this.edLr1.RangeMax = 0D;
      this.edLr1.RangeMin = 0D;
      this.edLr1.RememberCorrect = true;
      this.edLr1.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLr1.RoundingIncrement = 0.01D;
      this.edLr1.Separator = ".";
      this.edLr1.Tag = "UC_StructureDim";
      // 
      // edLl1
      // 
      this.edLl1.BackColor = System.Drawing.SystemColors.Window;
      this.edLl1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLl1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLl1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLl1.Complex = false;
      this.edLl1.ComplexSpaceSeparator = false;
      this.edLl1.ComplexUnitOnEnd = false;
      this.edLl1.CorrectValue = "";
      this.edLl1.DataType = REX.Controls.Common.EControlType.Double;
      this.edLl1.Epsilon = 0D;
      this.edLl1.InvalidCharacters = "";
      resources.ApplyResources( this.edLl1, "edLl1" );
      this.edLl1.MaxTokens = 0;
      this.edLl1.MinTokens = 0;
      this.edLl1.Name = "edLl1";
      this.edLl1.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLl1.OriginalTextOnEnter = false;
      this.edLl1.RangeMax = 0D;
      this.edLl1.RangeMin = 0D;
      this.edLl1.RememberCorrect = true;
      this.edLl1.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLl1.RoundingIncrement = 0.01D;
      this.edLl1.Separator = ".";
      this.edLl1.Tag = "UC_StructureDim";
      // 
      // edDiam1
      // 
      this.edDiam1.BackColor = System.Drawing.SystemColors.Window;
      this.edDiam1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edDiam1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edDiam1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edDiam1.Complex = false;
      this.edDiam1.ComplexSpaceSeparator = false;
      this.edDiam1.ComplexUnitOnEnd = false;
      this.edDiam1.CorrectValue = "";
      this.edDiam1.DataType = REX.Controls.Common.EControlType.Double;
      this.edDiam1.Epsilon = 0D;
      this.edDiam1.InvalidCharacters = "";
      resources.ApplyResources( this.edDiam1, "edDiam1" );
      this.edDiam1.MaxTokens = 0;
      this.edDiam1.MinTokens = 0;
      this.edDiam1.Name = "edDiam1";
      this.edDiam1.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edDiam1.OriginalTextOnEnter = false;
      this.edDiam1.RangeMax = 0D;
      this.edDiam1.RangeMin = 0D;
      this.edDiam1.RememberCorrect = true;
      this.edDiam1.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edDiam1.RoundingIncrement = 0.01D;
      this.edDiam1.Separator = ".";
      this.edDiam1.Tag = "UC_BarDiameter";
      // 
      // label11
      // 
      resources.ApplyResources( this.label11, "label11" );
      this.label11.Name = "label11";
      // 
      // label6
      // 
      resources.ApplyResources( this.label6, "label6" );
      this.label6.Name = "label6";
      // 
      // label41
      // 
      resources.ApplyResources( this.label41, "label41" );
      this.label41.Name = "label41";
      // 
      // label40
      // 
      resources.ApplyResources( this.label40, "label40" );
      this.label40.Name = "label40";
      // 
      // label13
      // 
      resources.ApplyResources( this.label13, "label13" );
      this.label13.Name = "label13";
      // 
      // label34
      // 
      resources.ApplyResources( this.label34, "label34" );
      this.label34.Name = "label34";
      // 
      // label23
      // 
      resources.ApplyResources( this.label23, "label23" );
      this.label23.Name = "label23";
      // 
      // updnLeftBar
      // 
      resources.ApplyResources( this.updnLeftBar, "updnLeftBar" );
      this.updnLeftBar.BackColor = System.Drawing.SystemColors.Window;
      this.updnLeftBar.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
      this.updnLeftBar.Name = "updnLeftBar";
      this.updnLeftBar.ReadOnly = true;
      this.updnLeftBar.ValueChanged += new System.EventHandler( this.numericUpDown2_ValueChanged );
      // 
      // chkLeftBar
      // 
      resources.ApplyResources( this.chkLeftBar, "chkLeftBar" );
      this.chkLeftBar.Checked = true;
      this.chkLeftBar.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkLeftBar.Name = "chkLeftBar";
      this.chkLeftBar.UseVisualStyleBackColor = true;
      this.chkLeftBar.CheckedChanged += new System.EventHandler( this.checkBox1_CheckedChanged );
      // 
      // pictureBox1
      // 
      this.pictureBox1.BackColor = System.Drawing.Color.White;
      resources.ApplyResources( this.pictureBox1, "pictureBox1" );
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.TabStop = false;
      // 
      // label5
      // 
      resources.ApplyResources( this.label5, "label5" );
      this.label5.Name = "label5";
      // 
      // label4
      // 
      resources.ApplyResources( this.label4, "label4" );
      this.label4.Name = "label4";
      // 
      // label2
      // 
      resources.ApplyResources( this.label2, "label2" );
      this.label2.Name = "label2";
      this.label2.Tag = "";
      // 
      // label1
      // 
      resources.ApplyResources( this.label1, "label1" );
      this.label1.Name = "label1";
      // 
      // label3
      // 
      resources.ApplyResources( this.label3, "label3" );
      this.label3.Name = "label3";
      // 
      // cboLeftBarMaterial
      // 
      this.cboLeftBarMaterial.BackColor = System.Drawing.SystemColors.Window;
      this.cboLeftBarMaterial.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboLeftBarMaterial.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboLeftBarMaterial.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboLeftBarMaterial.Complex = false;
      this.cboLeftBarMaterial.ComplexSpaceSeparator = false;
      this.cboLeftBarMaterial.ComplexUnitOnEnd = false;
      this.cboLeftBarMaterial.CorrectValue = "";
      this.cboLeftBarMaterial.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboLeftBarMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboLeftBarMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLeftBarMaterial.DropDownWidthLimit = 400;
      this.cboLeftBarMaterial.Epsilon = 0D;
      this.cboLeftBarMaterial.FormattingEnabled = true;
      this.cboLeftBarMaterial.InvalidCharacters = "";
      this.cboLeftBarMaterial.ListValidation = false;
      resources.ApplyResources( this.cboLeftBarMaterial, "cboLeftBarMaterial" );
      this.cboLeftBarMaterial.MaxTokens = 0;
      this.cboLeftBarMaterial.MinTokens = 0;
      this.cboLeftBarMaterial.Name = "cboLeftBarMaterial";
      this.cboLeftBarMaterial.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboLeftBarMaterial.OriginalTextOnEnter = false;
      this.cboLeftBarMaterial.RangeMax = 0D;
      this.cboLeftBarMaterial.RangeMin = 0D;
      this.cboLeftBarMaterial.RememberCorrect = false;
      this.cboLeftBarMaterial.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboLeftBarMaterial.RoundingIncrement = 1E-08D;
      this.cboLeftBarMaterial.Separator = ".";
      this.cboLeftBarMaterial.Tag = "Material";
      this.cboLeftBarMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboLeftBarMaterial.TextBoxMode = false;
      this.cboLeftBarMaterial.SelectedIndexChanged += new System.EventHandler( this.comboBox4_SelectedIndexChanged );
      // 
      // cboLeftBar
      // 
      resources.ApplyResources( this.cboLeftBar, "cboLeftBar" );
      this.cboLeftBar.BackColor = System.Drawing.SystemColors.Window;
      this.cboLeftBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboLeftBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboLeftBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboLeftBar.Complex = false;
      this.cboLeftBar.ComplexSpaceSeparator = false;
      this.cboLeftBar.ComplexUnitOnEnd = false;
      this.cboLeftBar.CorrectValue = "";
      this.cboLeftBar.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboLeftBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboLeftBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLeftBar.DropDownWidthLimit = 400;
      this.cboLeftBar.Epsilon = 0D;
      this.cboLeftBar.FormattingEnabled = true;
      this.cboLeftBar.InvalidCharacters = "";
      this.cboLeftBar.ListValidation = false;
      this.cboLeftBar.MaxTokens = 0;
      this.cboLeftBar.MinTokens = 0;
      this.cboLeftBar.Name = "cboLeftBar";
      this.cboLeftBar.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboLeftBar.OriginalTextOnEnter = false;
      this.cboLeftBar.RangeMax = 0D;
      this.cboLeftBar.RangeMin = 0D;
      this.cboLeftBar.RememberCorrect = false;
      this.cboLeftBar.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboLeftBar.RoundingIncrement = 1E-08D;
      this.cboLeftBar.Separator = ".";
      this.cboLeftBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboLeftBar.TextBoxMode = false;
      this.cboLeftBar.SelectedIndexChanged += new System.EventHandler( this.comboBox2_SelectedIndexChanged );
      // 
      // cboLeftBarHook
      // 
      resources.ApplyResources( this.cboLeftBarHook, "cboLeftBarHook" );
      this.cboLeftBarHook.BackColor = System.Drawing.SystemColors.Window;
      this.cboLeftBarHook.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboLeftBarHook.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboLeftBarHook.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboLeftBarHook.Complex = false;
      this.cboLeftBarHook.ComplexSpaceSeparator = false;
      this.cboLeftBarHook.ComplexUnitOnEnd = false;
      this.cboLeftBarHook.CorrectValue = "";
      this.cboLeftBarHook.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboLeftBarHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboLeftBarHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboLeftBarHook.DropDownWidthLimit = 400;
      this.cboLeftBarHook.Epsilon = 0D;
      this.cboLeftBarHook.FormattingEnabled = true;
      this.cboLeftBarHook.InvalidCharacters = "";
      this.cboLeftBarHook.ListValidation = false;
      this.cboLeftBarHook.MaxTokens = 0;
      this.cboLeftBarHook.MinTokens = 0;
      this.cboLeftBarHook.Name = "cboLeftBarHook";
      this.cboLeftBarHook.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboLeftBarHook.OriginalTextOnEnter = false;
      this.cboLeftBarHook.RangeMax = 0D;
      this.cboLeftBarHook.RangeMin = 0D;
      this.cboLeftBarHook.RememberCorrect = false;
      this.cboLeftBarHook.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboLeftBarHook.RoundingIncrement = 1E-08D;
      this.cboLeftBarHook.Separator = ".";
      this.cboLeftBarHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboLeftBarHook.TextBoxMode = false;
      this.cboLeftBarHook.SelectedIndexChanged += new System.EventHandler( this.comboBox1_SelectedIndexChanged );
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add( this.edLr2 );
      this.groupBox2.Controls.Add( this.edLl2 );
      this.groupBox2.Controls.Add( this.label7 );
      this.groupBox2.Controls.Add( this.label8 );
      this.groupBox2.Controls.Add( this.label9 );
      this.groupBox2.Controls.Add( this.label10 );
      this.groupBox2.Controls.Add( this.label14 );
      this.groupBox2.Controls.Add( this.label19 );
      this.groupBox2.Controls.Add( this.label21 );
      this.groupBox2.Controls.Add( this.edDiam2 );
      this.groupBox2.Controls.Add( this.updnMiddleBar );
      this.groupBox2.Controls.Add( this.chkMiddleBar );
      this.groupBox2.Controls.Add( this.pictureBox2 );
      this.groupBox2.Controls.Add( this.label15 );
      this.groupBox2.Controls.Add( this.label16 );
      this.groupBox2.Controls.Add( this.label17 );
      this.groupBox2.Controls.Add( this.label18 );
      this.groupBox2.Controls.Add( this.label20 );
      this.groupBox2.Controls.Add( this.cboMiddleBarMaterial );
      this.groupBox2.Controls.Add( this.cboMiddleBar );
      this.groupBox2.Controls.Add( this.cboMiddleBarHook );
      resources.ApplyResources( this.groupBox2, "groupBox2" );
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      // 
      // edLr2
      // 
      this.edLr2.BackColor = System.Drawing.SystemColors.Window;
      this.edLr2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLr2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLr2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLr2.Complex = false;
      this.edLr2.ComplexSpaceSeparator = false;
      this.edLr2.ComplexUnitOnEnd = false;
      this.edLr2.CorrectValue = "";
      this.edLr2.DataType = REX.Controls.Common.EControlType.Double;
      this.edLr2.Epsilon = 0D;
      this.edLr2.InvalidCharacters = "";
      resources.ApplyResources( this.edLr2, "edLr2" );
      this.edLr2.MaxTokens = 0;
      this.edLr2.MinTokens = 0;
      this.edLr2.Name = "edLr2";
      this.edLr2.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLr2.OriginalTextOnEnter = false;
      this.edLr2.RangeMax = 0D;
      this.edLr2.RangeMin = 0D;
      this.edLr2.RememberCorrect = true;
      this.edLr2.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLr2.RoundingIncrement = 0.01D;
      this.edLr2.Separator = ".";
      this.edLr2.Tag = "UC_StructureDim";
      // 
      // edLl2
      // 
      this.edLl2.BackColor = System.Drawing.SystemColors.Window;
      this.edLl2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLl2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLl2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLl2.Complex = false;
      this.edLl2.ComplexSpaceSeparator = false;
      this.edLl2.ComplexUnitOnEnd = false;
      this.edLl2.CorrectValue = "";
      this.edLl2.DataType = REX.Controls.Common.EControlType.Double;
      this.edLl2.Epsilon = 0D;
      this.edLl2.InvalidCharacters = "";
      resources.ApplyResources( this.edLl2, "edLl2" );
      this.edLl2.MaxTokens = 0;
      this.edLl2.MinTokens = 0;
      this.edLl2.Name = "edLl2";
      this.edLl2.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLl2.OriginalTextOnEnter = false;
      this.edLl2.RangeMax = 0D;
      this.edLl2.RangeMin = 0D;
      this.edLl2.RememberCorrect = true;
      this.edLl2.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLl2.RoundingIncrement = 0.01D;
      this.edLl2.Separator = ".";
      this.edLl2.Tag = "UC_StructureDim";
      // 
      // label7
      // 
      resources.ApplyResources( this.label7, "label7" );
      this.label7.Name = "label7";
      // 
      // label8
      // 
      resources.ApplyResources( this.label8, "label8" );
      this.label8.Name = "label8";
      // 
      // label9
      // 
      resources.ApplyResources( this.label9, "label9" );
      this.label9.Name = "label9";
      // 
      // label10
      // 
      resources.ApplyResources( this.label10, "label10" );
      this.label10.Name = "label10";
      // 
      // label14
      // 
      resources.ApplyResources( this.label14, "label14" );
      this.label14.Name = "label14";
      // 
      // label19
      // 
      resources.ApplyResources( this.label19, "label19" );
      this.label19.Name = "label19";
      // 
      // label21
      // 
      resources.ApplyResources( this.label21, "label21" );
      this.label21.Name = "label21";
      // 
      // edDiam2
      // 
      this.edDiam2.BackColor = System.Drawing.SystemColors.Window;
      this.edDiam2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edDiam2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edDiam2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edDiam2.Complex = false;
      this.edDiam2.ComplexSpaceSeparator = false;
      this.edDiam2.ComplexUnitOnEnd = false;
      this.edDiam2.CorrectValue = "";
      this.edDiam2.DataType = REX.Controls.Common.EControlType.Double;
      this.edDiam2.Epsilon = 0D;
      this.edDiam2.InvalidCharacters = "";
      resources.ApplyResources( this.edDiam2, "edDiam2" );
      this.edDiam2.MaxTokens = 0;
      this.edDiam2.MinTokens = 0;
      this.edDiam2.Name = "edDiam2";
      this.edDiam2.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edDiam2.OriginalTextOnEnter = false;
      this.edDiam2.RangeMax = 0D;
      this.edDiam2.RangeMin = 0D;
      this.edDiam2.RememberCorrect = true;
      this.edDiam2.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edDiam2.RoundingIncrement = 0.01D;
      this.edDiam2.Separator = ".";
      this.edDiam2.Tag = "UC_BarDiameter";
      // 
      // updnMiddleBar
      // 
      resources.ApplyResources( this.updnMiddleBar, "updnMiddleBar" );
      this.updnMiddleBar.BackColor = System.Drawing.SystemColors.Window;
      this.updnMiddleBar.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
      this.updnMiddleBar.Name = "updnMiddleBar";
      this.updnMiddleBar.ReadOnly = true;
      this.updnMiddleBar.ValueChanged += new System.EventHandler( this.numericUpDown3_ValueChanged );
      // 
      // chkMiddleBar
      // 
      resources.ApplyResources( this.chkMiddleBar, "chkMiddleBar" );
      this.chkMiddleBar.Checked = true;
      this.chkMiddleBar.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkMiddleBar.Name = "chkMiddleBar";
      this.chkMiddleBar.UseVisualStyleBackColor = true;
      this.chkMiddleBar.CheckedChanged += new System.EventHandler( this.checkBox2_CheckedChanged );
      // 
      // pictureBox2
      // 
      this.pictureBox2.BackColor = System.Drawing.Color.White;
      resources.ApplyResources( this.pictureBox2, "pictureBox2" );
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.TabStop = false;
      // 
      // label15
      // 
      resources.ApplyResources( this.label15, "label15" );
      this.label15.Name = "label15";
      // 
      // label16
      // 
      resources.ApplyResources( this.label16, "label16" );
      this.label16.Name = "label16";
      // 
      // label17
      // 
      resources.ApplyResources( this.label17, "label17" );
      this.label17.Name = "label17";
      // 
      // label18
      // 
      resources.ApplyResources( this.label18, "label18" );
      this.label18.Name = "label18";
      // 
      // label20
      // 
      resources.ApplyResources( this.label20, "label20" );
      this.label20.Name = "label20";
      // 
      // cboMiddleBarMaterial
      // 
      this.cboMiddleBarMaterial.BackColor = System.Drawing.SystemColors.Window;
      this.cboMiddleBarMaterial.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboMiddleBarMaterial.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboMiddleBarMaterial.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboMiddleBarMaterial.Complex = false;
      this.cboMiddleBarMaterial.ComplexSpaceSeparator = false;
      this.cboMiddleBarMaterial.ComplexUnitOnEnd = false;
      this.cboMiddleBarMaterial.CorrectValue = "";
      this.cboMiddleBarMaterial.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboMiddleBarMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboMiddleBarMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMiddleBarMaterial.DropDownWidthLimit = 400;
      this.cboMiddleBarMaterial.Epsilon = 0D;
      this.cboMiddleBarMaterial.FormattingEnabled = true;
      this.cboMiddleBarMaterial.InvalidCharacters = "";
      this.cboMiddleBarMaterial.ListValidation = false;
      resources.ApplyResources( this.cboMiddleBarMaterial, "cboMiddleBarMaterial" );
      this.cboMiddleBarMaterial.MaxTokens = 0;
      this.cboMiddleBarMaterial.MinTokens = 0;
      this.cboMiddleBarMaterial.Name = "cboMiddleBarMaterial";
      this.cboMiddleBarMaterial.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboMiddleBarMaterial.OriginalTextOnEnter = false;
      this.cboMiddleBarMaterial.RangeMax = 0D;
      this.cboMiddleBarMaterial.RangeMin = 0D;
      this.cboMiddleBarMaterial.RememberCorrect = false;
      this.cboMiddleBarMaterial.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboMiddleBarMaterial.RoundingIncrement = 1E-08D;
      this.cboMiddleBarMaterial.Separator = ".";
      this.cboMiddleBarMaterial.Tag = "Material";
      this.cboMiddleBarMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboMiddleBarMaterial.TextBoxMode = false;
      this.cboMiddleBarMaterial.SelectedIndexChanged += new System.EventHandler( this.comboBox5_SelectedIndexChanged );
      // 
      // cboMiddleBar
      // 
      resources.ApplyResources( this.cboMiddleBar, "cboMiddleBar" );
      this.cboMiddleBar.BackColor = System.Drawing.SystemColors.Window;
      this.cboMiddleBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboMiddleBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboMiddleBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboMiddleBar.Complex = false;
      this.cboMiddleBar.ComplexSpaceSeparator = false;
      this.cboMiddleBar.ComplexUnitOnEnd = false;
      this.cboMiddleBar.CorrectValue = "";
      this.cboMiddleBar.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboMiddleBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboMiddleBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMiddleBar.DropDownWidthLimit = 400;
      this.cboMiddleBar.Epsilon = 0D;
      this.cboMiddleBar.FormattingEnabled = true;
      this.cboMiddleBar.InvalidCharacters = "";
      this.cboMiddleBar.ListValidation = false;
      this.cboMiddleBar.MaxTokens = 0;
      this.cboMiddleBar.MinTokens = 0;
      this.cboMiddleBar.Name = "cboMiddleBar";
      this.cboMiddleBar.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboMiddleBar.OriginalTextOnEnter = false;
      this.cboMiddleBar.RangeMax = 0D;
      this.cboMiddleBar.RangeMin = 0D;
      this.cboMiddleBar.RememberCorrect = false;
      this.cboMiddleBar.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboMiddleBar.RoundingIncrement = 1E-08D;
      this.cboMiddleBar.Separator = ".";
      this.cboMiddleBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboMiddleBar.TextBoxMode = false;
      this.cboMiddleBar.SelectedIndexChanged += new System.EventHandler( this.comboBox7_SelectedIndexChanged );
      // 
      // cboMiddleBarHook
      // 
      resources.ApplyResources( this.cboMiddleBarHook, "cboMiddleBarHook" );
      this.cboMiddleBarHook.BackColor = System.Drawing.SystemColors.Window;
      this.cboMiddleBarHook.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboMiddleBarHook.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboMiddleBarHook.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboMiddleBarHook.Complex = false;
      this.cboMiddleBarHook.ComplexSpaceSeparator = false;
      this.cboMiddleBarHook.ComplexUnitOnEnd = false;
      this.cboMiddleBarHook.CorrectValue = "";
      this.cboMiddleBarHook.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboMiddleBarHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboMiddleBarHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboMiddleBarHook.DropDownWidthLimit = 400;
      this.cboMiddleBarHook.Epsilon = 0D;
      this.cboMiddleBarHook.FormattingEnabled = true;
      this.cboMiddleBarHook.InvalidCharacters = "";
      this.cboMiddleBarHook.ListValidation = false;
      this.cboMiddleBarHook.MaxTokens = 0;
      this.cboMiddleBarHook.MinTokens = 0;
      this.cboMiddleBarHook.Name = "cboMiddleBarHook";
      this.cboMiddleBarHook.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboMiddleBarHook.OriginalTextOnEnter = false;
      this.cboMiddleBarHook.RangeMax = 0D;
      this.cboMiddleBarHook.RangeMin = 0D;
      this.cboMiddleBarHook.RememberCorrect = false;
      this.cboMiddleBarHook.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboMiddleBarHook.RoundingIncrement = 1E-08D;
      this.cboMiddleBarHook.Separator = ".";
      this.cboMiddleBarHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboMiddleBarHook.TextBoxMode = false;
      this.cboMiddleBarHook.SelectedIndexChanged += new System.EventHandler( this.comboBox8_SelectedIndexChanged );
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add( this.edLr3 );
      this.groupBox3.Controls.Add( this.edLl3 );
      this.groupBox3.Controls.Add( this.edDiam3 );
      this.groupBox3.Controls.Add( this.label12 );
      this.groupBox3.Controls.Add( this.label45 );
      this.groupBox3.Controls.Add( this.label44 );
      this.groupBox3.Controls.Add( this.label43 );
      this.groupBox3.Controls.Add( this.label42 );
      this.groupBox3.Controls.Add( this.label39 );
      this.groupBox3.Controls.Add( this.label25 );
      this.groupBox3.Controls.Add( this.updnRightBar );
      this.groupBox3.Controls.Add( this.chkRightBar );
      this.groupBox3.Controls.Add( this.pictureBox3 );
      this.groupBox3.Controls.Add( this.label26 );
      this.groupBox3.Controls.Add( this.label27 );
      this.groupBox3.Controls.Add( this.label28 );
      this.groupBox3.Controls.Add( this.label29 );
      this.groupBox3.Controls.Add( this.label30 );
      this.groupBox3.Controls.Add( this.cboRightBarMaterial );
      this.groupBox3.Controls.Add( this.cboRightBar );
      this.groupBox3.Controls.Add( this.cboRightBarHook );
      resources.ApplyResources( this.groupBox3, "groupBox3" );
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.TabStop = false;
      // 
      // edLr3
      // 
      this.edLr3.BackColor = System.Drawing.SystemColors.Window;
      this.edLr3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLr3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLr3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLr3.Complex = false;
      this.edLr3.ComplexSpaceSeparator = false;
      this.edLr3.ComplexUnitOnEnd = false;
      this.edLr3.CorrectValue = "";
      this.edLr3.DataType = REX.Controls.Common.EControlType.Double;
      this.edLr3.Epsilon = 0D;
      this.edLr3.InvalidCharacters = "";
      resources.ApplyResources( this.edLr3, "edLr3" );
      this.edLr3.MaxTokens = 0;
      this.edLr3.MinTokens = 0;
      this.edLr3.Name = "edLr3";
      this.edLr3.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLr3.OriginalTextOnEnter = false;
      this.edLr3.RangeMax = 0D;
      this.edLr3.RangeMin = 0D;
      this.edLr3.RememberCorrect = true;
      this.edLr3.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLr3.RoundingIncrement = 0.01D;
      this.edLr3.Separator = ".";
      this.edLr3.Tag = "UC_StructureDim";
      // 
      // edLl3
      // 
      this.edLl3.BackColor = System.Drawing.SystemColors.Window;
      this.edLl3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLl3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLl3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLl3.Complex = false;
      this.edLl3.ComplexSpaceSeparator = false;
      this.edLl3.ComplexUnitOnEnd = false;
      this.edLl3.CorrectValue = "";
      this.edLl3.DataType = REX.Controls.Common.EControlType.Double;
      this.edLl3.Epsilon = 0D;
      this.edLl3.InvalidCharacters = "";
      resources.ApplyResources( this.edLl3, "edLl3" );
      this.edLl3.MaxTokens = 0;
      this.edLl3.MinTokens = 0;
      this.edLl3.Name = "edLl3";
      this.edLl3.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLl3.OriginalTextOnEnter = false;
      this.edLl3.RangeMax = 0D;
      this.edLl3.RangeMin = 0D;
      this.edLl3.RememberCorrect = true;
      this.edLl3.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLl3.RoundingIncrement = 0.01D;
      this.edLl3.Separator = ".";
      this.edLl3.Tag = "UC_StructureDim";
      // 
      // edDiam3
      // 
      this.edDiam3.BackColor = System.Drawing.SystemColors.Window;
      this.edDiam3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edDiam3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edDiam3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edDiam3.Complex = false;
      this.edDiam3.ComplexSpaceSeparator = false;
      this.edDiam3.ComplexUnitOnEnd = false;
      this.edDiam3.CorrectValue = "";
      this.edDiam3.DataType = REX.Controls.Common.EControlType.Double;
      this.edDiam3.Epsilon = 0D;
      this.edDiam3.InvalidCharacters = "";
      resources.ApplyResources( this.edDiam3, "edDiam3" );
      this.edDiam3.MaxTokens = 0;
      this.edDiam3.MinTokens = 0;
      this.edDiam3.Name = "edDiam3";
      this.edDiam3.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edDiam3.OriginalTextOnEnter = false;
      this.edDiam3.RangeMax = 0D;
      this.edDiam3.RangeMin = 0D;
      this.edDiam3.RememberCorrect = true;
      this.edDiam3.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edDiam3.RoundingIncrement = 0.01D;
      this.edDiam3.Separator = ".";
      this.edDiam3.Tag = "UC_BarDiameter";
      // 
      // label12
      // 
      resources.ApplyResources( this.label12, "label12" );
      this.label12.Name = "label12";
      // 
      // label45
      // 
      resources.ApplyResources( this.label45, "label45" );
      this.label45.Name = "label45";
      // 
      // label44
      // 
      resources.ApplyResources( this.label44, "label44" );
      this.label44.Name = "label44";
      // 
      // label43
      // 
      resources.ApplyResources( this.label43, "label43" );
      this.label43.Name = "label43";
      // 
      // label42
      // 
      resources.ApplyResources( this.label42, "label42" );
      this.label42.Name = "label42";
      // 
      // label39
      // 
      resources.ApplyResources( this.label39, "label39" );
      this.label39.Name = "label39";
      // 
      // label25
      // 
      resources.ApplyResources( this.label25, "label25" );
      this.label25.Name = "label25";
      // 
      // updnRightBar
      // 
      resources.ApplyResources( this.updnRightBar, "updnRightBar" );
      this.updnRightBar.BackColor = System.Drawing.SystemColors.Window;
      this.updnRightBar.Maximum = new decimal( new int[] {
            3000,
            0,
            0,
            0} );
      this.updnRightBar.Name = "updnRightBar";
      this.updnRightBar.ReadOnly = true;
      this.updnRightBar.ValueChanged += new System.EventHandler( this.numericUpDown4_ValueChanged );
      // 
      // chkRightBar
      // 
      resources.ApplyResources( this.chkRightBar, "chkRightBar" );
      this.chkRightBar.Checked = true;
      this.chkRightBar.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkRightBar.Name = "chkRightBar";
      this.chkRightBar.UseVisualStyleBackColor = true;
      this.chkRightBar.CheckedChanged += new System.EventHandler( this.checkBox3_CheckedChanged );
      // 
      // pictureBox3
      // 
      this.pictureBox3.BackColor = System.Drawing.Color.White;
      resources.ApplyResources( this.pictureBox3, "pictureBox3" );
      this.pictureBox3.Name = "pictureBox3";
      this.pictureBox3.TabStop = false;
      // 
      // label26
      // 
      resources.ApplyResources( this.label26, "label26" );
      this.label26.Name = "label26";
      // 
      // label27
      // 
      resources.ApplyResources( this.label27, "label27" );
      this.label27.Name = "label27";
      // 
      // label28
      // 
      resources.ApplyResources( this.label28, "label28" );
      this.label28.Name = "label28";
      // 
      // label29
      // 
      resources.ApplyResources( this.label29, "label29" );
      this.label29.Name = "label29";
      // 
      // label30
      // 
      resources.ApplyResources( this.label30, "label30" );
      this.label30.Name = "label30";
      // 
      // cboRightBarMaterial
      // 
      this.cboRightBarMaterial.BackColor = System.Drawing.SystemColors.Window;
      this.cboRightBarMaterial.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboRightBarMaterial.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboRightBarMaterial.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboRightBarMaterial.Complex = false;
      this.cboRightBarMaterial.ComplexSpaceSeparator = false;
      this.cboRightBarMaterial.ComplexUnitOnEnd = false;
      this.cboRightBarMaterial.CorrectValue = "";
      this.cboRightBarMaterial.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboRightBarMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboRightBarMaterial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRightBarMaterial.DropDownWidthLimit = 400;
      this.cboRightBarMaterial.Epsilon = 0D;
      this.cboRightBarMaterial.FormattingEnabled = true;
      this.cboRightBarMaterial.InvalidCharacters = "";
      this.cboRightBarMaterial.ListValidation = false;
      resources.ApplyResources( this.cboRightBarMaterial, "cboRightBarMaterial" );
      this.cboRightBarMaterial.MaxTokens = 0;
      this.cboRightBarMaterial.MinTokens = 0;
      this.cboRightBarMaterial.Name = "cboRightBarMaterial";
      this.cboRightBarMaterial.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboRightBarMaterial.OriginalTextOnEnter = false;
      this.cboRightBarMaterial.RangeMax = 0D;
      this.cboRightBarMaterial.RangeMin = 0D;
      this.cboRightBarMaterial.RememberCorrect = false;
      this.cboRightBarMaterial.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboRightBarMaterial.RoundingIncrement = 1E-08D;
      this.cboRightBarMaterial.Separator = ".";
      this.cboRightBarMaterial.Tag = "Material";
      this.cboRightBarMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboRightBarMaterial.TextBoxMode = false;
      this.cboRightBarMaterial.SelectedIndexChanged += new System.EventHandler( this.comboBox9_SelectedIndexChanged );
      // 
      // cboRightBar
      // 
      resources.ApplyResources( this.cboRightBar, "cboRightBar" );
      this.cboRightBar.BackColor = System.Drawing.SystemColors.Window;
      this.cboRightBar.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboRightBar.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboRightBar.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboRightBar.Complex = false;
      this.cboRightBar.ComplexSpaceSeparator = false;
      this.cboRightBar.ComplexUnitOnEnd = false;
      this.cboRightBar.CorrectValue = "";
      this.cboRightBar.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboRightBar.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboRightBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRightBar.DropDownWidthLimit = 400;
      this.cboRightBar.Epsilon = 0D;
      this.cboRightBar.FormattingEnabled = true;
      this.cboRightBar.InvalidCharacters = "";
      this.cboRightBar.ListValidation = false;
      this.cboRightBar.MaxTokens = 0;
      this.cboRightBar.MinTokens = 0;
      this.cboRightBar.Name = "cboRightBar";
      this.cboRightBar.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboRightBar.OriginalTextOnEnter = false;
      this.cboRightBar.RangeMax = 0D;
      this.cboRightBar.RangeMin = 0D;
      this.cboRightBar.RememberCorrect = false;
      this.cboRightBar.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboRightBar.RoundingIncrement = 1E-08D;
      this.cboRightBar.Separator = ".";
      this.cboRightBar.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboRightBar.TextBoxMode = false;
      this.cboRightBar.SelectedIndexChanged += new System.EventHandler( this.comboBox11_SelectedIndexChanged );
      // 
      // cboRightBarHook
      // 
      resources.ApplyResources( this.cboRightBarHook, "cboRightBarHook" );
      this.cboRightBarHook.BackColor = System.Drawing.SystemColors.Window;
      this.cboRightBarHook.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.cboRightBarHook.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.cboRightBarHook.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
      this.cboRightBarHook.Complex = false;
      this.cboRightBarHook.ComplexSpaceSeparator = false;
      this.cboRightBarHook.ComplexUnitOnEnd = false;
      this.cboRightBarHook.CorrectValue = "";
      this.cboRightBarHook.DataType = REX.Controls.Common.EControlType.Steel;
      this.cboRightBarHook.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cboRightBarHook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboRightBarHook.DropDownWidthLimit = 400;
      this.cboRightBarHook.Epsilon = 0D;
      this.cboRightBarHook.FormattingEnabled = true;
      this.cboRightBarHook.InvalidCharacters = "";
      this.cboRightBarHook.ListValidation = false;
      this.cboRightBarHook.MaxTokens = 0;
      this.cboRightBarHook.MinTokens = 0;
      this.cboRightBarHook.Name = "cboRightBarHook";
      this.cboRightBarHook.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.cboRightBarHook.OriginalTextOnEnter = false;
      this.cboRightBarHook.RangeMax = 0D;
      this.cboRightBarHook.RangeMin = 0D;
      this.cboRightBarHook.RememberCorrect = false;
      this.cboRightBarHook.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.cboRightBarHook.RoundingIncrement = 1E-08D;
      this.cboRightBarHook.Separator = ".";
      this.cboRightBarHook.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
      this.cboRightBarHook.TextBoxMode = false;
      this.cboRightBarHook.SelectedIndexChanged += new System.EventHandler( this.comboBox12_SelectedIndexChanged );
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add( this.rexIndexLabel1 );
      this.groupBox4.Controls.Add( this.edLpMax );
      this.groupBox4.Controls.Add( this.label22 );
      this.groupBox4.Controls.Add( this.rilSpanLen );
      this.groupBox4.Controls.Add( this.edSpanLen );
      this.groupBox4.Controls.Add( this.label35 );
      this.groupBox4.Controls.Add( this.label31 );
      this.groupBox4.Controls.Add( this.updnSpan );
      resources.ApplyResources( this.groupBox4, "groupBox4" );
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.TabStop = false;
      // 
      // rexIndexLabel1
      // 
      resources.ApplyResources( this.rexIndexLabel1, "rexIndexLabel1" );
      this.rexIndexLabel1.IndexCoeff = 0.9D;
      this.rexIndexLabel1.LeftAlign = false;
      this.rexIndexLabel1.Name = "rexIndexLabel1";
      // 
      // edLpMax
      // 
      this.edLpMax.BackColor = System.Drawing.SystemColors.Window;
      this.edLpMax.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edLpMax.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edLpMax.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edLpMax.Complex = false;
      this.edLpMax.ComplexSpaceSeparator = false;
      this.edLpMax.ComplexUnitOnEnd = false;
      this.edLpMax.CorrectValue = "";
      this.edLpMax.DataType = REX.Controls.Common.EControlType.Double;
      this.edLpMax.Epsilon = 0D;
      this.edLpMax.InvalidCharacters = "";
      resources.ApplyResources( this.edLpMax, "edLpMax" );
      this.edLpMax.MaxTokens = 0;
      this.edLpMax.MinTokens = 0;
      this.edLpMax.Name = "edLpMax";
      this.edLpMax.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edLpMax.OriginalTextOnEnter = false;
      this.edLpMax.RangeMax = 0D;
      this.edLpMax.RangeMin = 0D;
      this.edLpMax.RememberCorrect = true;
      this.edLpMax.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edLpMax.RoundingIncrement = 0.01D;
      this.edLpMax.Separator = ".";
      this.edLpMax.Tag = "UC_StructureDim";
      // 
      // label22
      // 
      resources.ApplyResources( this.label22, "label22" );
      this.label22.Name = "label22";
      // 
      // rilSpanLen
      // 
      resources.ApplyResources( this.rilSpanLen, "rilSpanLen" );
      this.rilSpanLen.IndexCoeff = 0.9D;
      this.rilSpanLen.LeftAlign = false;
      this.rilSpanLen.Name = "rilSpanLen";
      // 
      // edSpanLen
      // 
      this.edSpanLen.BackColor = System.Drawing.SystemColors.Window;
      this.edSpanLen.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
      this.edSpanLen.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
      this.edSpanLen.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
      this.edSpanLen.Complex = false;
      this.edSpanLen.ComplexSpaceSeparator = false;
      this.edSpanLen.ComplexUnitOnEnd = false;
      this.edSpanLen.CorrectValue = "";
      this.edSpanLen.DataType = REX.Controls.Common.EControlType.Double;
      this.edSpanLen.Epsilon = 0D;
      this.edSpanLen.InvalidCharacters = "";
      resources.ApplyResources( this.edSpanLen, "edSpanLen" );
      this.edSpanLen.MaxTokens = 0;
      this.edSpanLen.MinTokens = 0;
      this.edSpanLen.Name = "edSpanLen";
      this.edSpanLen.OnDisableAction = REX.Controls.Common.EOnDisable.Default;
      this.edSpanLen.OriginalTextOnEnter = false;
      this.edSpanLen.RangeMax = 0D;
      this.edSpanLen.RangeMin = 0D;
      this.edSpanLen.RememberCorrect = true;
      this.edSpanLen.RoundingFractional = REX.Controls.Common.EFractialRound.General;
      this.edSpanLen.RoundingIncrement = 0.01D;
      this.edSpanLen.Separator = ".";
      this.edSpanLen.Tag = "UC_StructureDim";
      // 
      // label35
      // 
      resources.ApplyResources( this.label35, "label35" );
      this.label35.Name = "label35";
      // 
      // label31
      // 
      resources.ApplyResources( this.label31, "label31" );
      this.label31.Name = "label31";
      // 
      // updnSpan
      // 
      resources.ApplyResources( this.updnSpan, "updnSpan" );
      this.updnSpan.Name = "updnSpan";
      this.updnSpan.ValueChanged += new System.EventHandler( this.numericUpDown1_ValueChanged );
      // 
      // UserControlBarsAdd
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.groupBox4 );
      this.Controls.Add( this.groupBox3 );
      this.Controls.Add( this.groupBox2 );
      this.Controls.Add( this.groupBox1 );
      this.Name = "UserControlBarsAdd";
      this.groupBox1.ResumeLayout( false );
      this.groupBox1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnLeftBar ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox1 ) ).EndInit();
      this.groupBox2.ResumeLayout( false );
      this.groupBox2.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnMiddleBar ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox2 ) ).EndInit();
      this.groupBox3.ResumeLayout( false );
      this.groupBox3.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnRightBar ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.pictureBox3 ) ).EndInit();
      this.groupBox4.ResumeLayout( false );
      this.groupBox4.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.updnSpan ) ).EndInit();
      this.ResumeLayout( false );

    }
    #endregion  

    private System.Windows.Forms.GroupBox groupBox1;
    private UserComboBox cboLeftBarMaterial;
    private UserComboBox cboLeftBar;
    private UserComboBox cboLeftBarHook;
    private System.Windows.Forms.CheckBox chkLeftBar;
    private REXPictureBox pictureBox1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox chkMiddleBar;
    private REXPictureBox pictureBox2;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.Label label16;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label18;
    private System.Windows.Forms.Label label20;
    private UserComboBox cboMiddleBarMaterial;
    private UserComboBox cboMiddleBar;
    private UserComboBox cboMiddleBarHook;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.CheckBox chkRightBar;
    private REXPictureBox pictureBox3;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.Label label30;
    private UserComboBox cboRightBarMaterial;
    private UserComboBox cboRightBar;
    private UserComboBox cboRightBarHook;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.NumericUpDown updnSpan;
    private System.Windows.Forms.NumericUpDown updnLeftBar;
    private System.Windows.Forms.NumericUpDown updnMiddleBar;
    private System.Windows.Forms.NumericUpDown updnRightBar;
    private System.Windows.Forms.Label label40;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label41;
    private System.Windows.Forms.Label label45;
    private System.Windows.Forms.Label label44;
    private System.Windows.Forms.Label label43;
    private System.Windows.Forms.Label label42;
    private System.Windows.Forms.Label label39;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label12;
    private REXEditBox edLr1;
    private REXEditBox edLl1;
    private REXEditBox edDiam1;
    private REXEditBox edSpanLen;
    private REXEditBox edDiam2;
    private REXEditBox edLr3;
    private REXEditBox edLl3;
    private REXEditBox edDiam3;
    private REXEditBox edLr2;
    private REXEditBox edLl2;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label21;
    private REX.Common.Engine.Controls.REXIndexLabel rexIndexLabel1;
    private REXEditBox edLpMax;
    private System.Windows.Forms.Label label22;
    private REX.Common.Engine.Controls.REXIndexLabel rilSpanLen;
  }

  
}
