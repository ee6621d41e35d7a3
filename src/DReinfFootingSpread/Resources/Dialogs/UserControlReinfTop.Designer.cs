namespace REX.DReinfFootingSpread.Resources.Dialogs
{
	partial class UserControlReinfTop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlReinfTop));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.editBox3 = new REX.Controls.Forms.REXComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editBox6 = new REX.Controls.Forms.REXEditBox();
            this.editBox4 = new REX.Controls.Forms.REXComboBox();
            this.editBox1 = new REX.Controls.Forms.REXEditBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.pictureBox3 = new REX.Controls.Forms.REXPictureBox();
            this.comboBox1 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox3 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.comboBox4 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.editBox5 = new REX.Controls.Forms.REXComboBox();
            this.editBox2 = new REX.Controls.Forms.REXEditBox();
            this.editBox7 = new REX.Controls.Forms.REXEditBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.pictureBox2 = new REX.Controls.Forms.REXPictureBox();
            this.comboBox5 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox8 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.comboBox6 = new REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox();
            this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.editBox3);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // editBox3
            // 
            this.editBox3.BackColor = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.Complex = false;
            this.editBox3.ComplexSeparator = ",";
            this.editBox3.ComplexSpaceSeparator = false;
            this.editBox3.ComplexUnitOnEnd = false;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = REX.Controls.Common.EControlType.Numeric;
            this.editBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox3.DropDownWidthLimit = 400;
            this.editBox3.Epsilon = 0D;
            this.editBox3.InvalidCharacters = "";
            this.editBox3.ListValidation = false;
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.MaxTokens = 0;
            this.editBox3.MinTokens = 0;
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.editBox3.OriginalTextOnEnter = false;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = true;
            this.editBox3.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox3.RoundingIncrement = 0.01D;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_CoverChar";
            this.editBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editBox3.TextBoxMode = false;
            this.editBox3.SelectedIndexChanged += new System.EventHandler(this.editBox3_SelectedIndexChanged);
            this.editBox3.TextChanged += new System.EventHandler(this.editBox3_TextChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editBox6);
            this.groupBox3.Controls.Add(this.editBox4);
            this.groupBox3.Controls.Add(this.editBox1);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.pictureBox3);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.comboBox3);
            this.groupBox3.Controls.Add(this.comboBox4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // editBox6
            // 
            this.editBox6.BackColor = System.Drawing.SystemColors.Window;
            this.editBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox6.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox6.Complex = false;
            this.editBox6.ComplexSpaceSeparator = false;
            this.editBox6.ComplexUnitOnEnd = false;
            this.editBox6.CorrectValue = "";
            this.editBox6.DataType = REX.Controls.Common.EControlType.Numeric;
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.Epsilon = 0D;
            this.editBox6.InvalidCharacters = "";
            this.editBox6.MaxTokens = 0;
            this.editBox6.MinTokens = 0;
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.editBox6.OriginalTextOnEnter = false;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = false;
            this.editBox6.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox6.RoundingIncrement = 0.01D;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_BarDiameter";
            // 
            // editBox4
            // 
            this.editBox4.BackColor = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.Complex = false;
            this.editBox4.ComplexSeparator = ",";
            this.editBox4.ComplexSpaceSeparator = false;
            this.editBox4.ComplexUnitOnEnd = false;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = REX.Controls.Common.EControlType.Numeric;
            this.editBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox4.DropDownWidthLimit = 400;
            this.editBox4.Epsilon = 0D;
            this.editBox4.InvalidCharacters = "";
            this.editBox4.ListValidation = false;
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.MaxTokens = 0;
            this.editBox4.MinTokens = 0;
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.editBox4.OriginalTextOnEnter = false;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = true;
            this.editBox4.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox4.RoundingIncrement = 0.01D;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_CoverChar";
            this.editBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editBox4.TextBoxMode = false;
            this.editBox4.SelectedIndexChanged += new System.EventHandler(this.editBox4_SelectedIndexChanged);
            this.editBox4.TextChanged += new System.EventHandler(this.editBox4_TextChanged);
            // 
            // editBox1
            // 
            this.editBox1.BackColor = System.Drawing.SystemColors.Window;
            this.editBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox1.Complex = false;
            this.editBox1.ComplexSpaceSeparator = false;
            this.editBox1.ComplexUnitOnEnd = false;
            this.editBox1.CorrectValue = "";
            this.editBox1.DataType = REX.Controls.Common.EControlType.Numeric;
            this.editBox1.Epsilon = 0D;
            this.editBox1.InvalidCharacters = "";
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.MaxTokens = 0;
            this.editBox1.MinTokens = 0;
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = REX.Controls.Common.EOnDisable.WithoutReaction;
            this.editBox1.OriginalTextOnEnter = false;
            this.editBox1.RangeMax = 0D;
            this.editBox1.RangeMin = 0D;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox1.RoundingIncrement = 0.01D;
            this.editBox1.Separator = ".";
            this.editBox1.Tag = "UC_Spacing";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox1.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox1.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox1.Complex = false;
            this.comboBox1.ComplexSpaceSeparator = false;
            this.comboBox1.ComplexUnitOnEnd = false;
            this.comboBox1.CorrectValue = "";
            this.comboBox1.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidthLimit = 400;
            this.comboBox1.Epsilon = 0D;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.InvalidCharacters = "";
            this.comboBox1.ListValidation = false;
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.MaxTokens = 0;
            this.comboBox1.MinTokens = 0;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox1.OriginalTextOnEnter = false;
            this.comboBox1.RangeMax = 0D;
            this.comboBox1.RangeMin = 0D;
            this.comboBox1.RememberCorrect = false;
            this.comboBox1.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox1.RoundingIncrement = 1E-08D;
            this.comboBox1.Separator = ".";
            this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox1.TextBoxMode = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox3.Complex = false;
            this.comboBox3.ComplexSpaceSeparator = false;
            this.comboBox3.ComplexUnitOnEnd = false;
            this.comboBox3.CorrectValue = "";
            this.comboBox3.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.DropDownWidthLimit = 400;
            this.comboBox3.Epsilon = 0D;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.InvalidCharacters = "";
            this.comboBox3.ListValidation = false;
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.MaxTokens = 0;
            this.comboBox3.MinTokens = 0;
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox3.OriginalTextOnEnter = false;
            this.comboBox3.RangeMax = 0D;
            this.comboBox3.RangeMin = 0D;
            this.comboBox3.RememberCorrect = false;
            this.comboBox3.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox3.RoundingIncrement = 1E-08D;
            this.comboBox3.Separator = ".";
            this.comboBox3.Tag = "N";
            this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox3.TextBoxMode = false;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox4
            // 
            this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox4.Complex = false;
            this.comboBox4.ComplexSpaceSeparator = false;
            this.comboBox4.ComplexUnitOnEnd = false;
            this.comboBox4.CorrectValue = "";
            this.comboBox4.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.DropDownWidthLimit = 400;
            this.comboBox4.Epsilon = 0D;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.InvalidCharacters = "";
            this.comboBox4.ListValidation = false;
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.MaxTokens = 0;
            this.comboBox4.MinTokens = 0;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox4.OriginalTextOnEnter = false;
            this.comboBox4.RangeMax = 0D;
            this.comboBox4.RangeMin = 0D;
            this.comboBox4.RememberCorrect = false;
            this.comboBox4.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox4.RoundingIncrement = 1E-08D;
            this.comboBox4.Separator = ".";
            this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox4.TextBoxMode = false;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.editBox5);
            this.groupBox2.Controls.Add(this.editBox2);
            this.groupBox2.Controls.Add(this.editBox7);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.comboBox5);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox8);
            this.groupBox2.Controls.Add(this.comboBox6);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // editBox5
            // 
            this.editBox5.BackColor = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.Complex = false;
            this.editBox5.ComplexSeparator = ",";
            this.editBox5.ComplexSpaceSeparator = false;
            this.editBox5.ComplexUnitOnEnd = false;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = REX.Controls.Common.EControlType.Numeric;
            this.editBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox5.DropDownWidthLimit = 400;
            this.editBox5.Epsilon = 0D;
            this.editBox5.InvalidCharacters = "";
            this.editBox5.ListValidation = false;
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.MaxTokens = 0;
            this.editBox5.MinTokens = 0;
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.editBox5.OriginalTextOnEnter = false;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = true;
            this.editBox5.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox5.RoundingIncrement = 0.01D;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_CoverChar";
            this.editBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editBox5.TextBoxMode = false;
            this.editBox5.SelectedIndexChanged += new System.EventHandler(this.editBox5_SelectedIndexChanged);
            this.editBox5.TextChanged += new System.EventHandler(this.editBox5_TextChanged);
            // 
            // editBox2
            // 
            this.editBox2.BackColor = System.Drawing.SystemColors.Window;
            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.Complex = false;
            this.editBox2.ComplexSpaceSeparator = false;
            this.editBox2.ComplexUnitOnEnd = false;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = REX.Controls.Common.EControlType.Numeric;
            this.editBox2.Epsilon = 0D;
            this.editBox2.InvalidCharacters = "";
            resources.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.MaxTokens = 0;
            this.editBox2.MinTokens = 0;
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = REX.Controls.Common.EOnDisable.WithoutReaction;
            this.editBox2.OriginalTextOnEnter = false;
            this.editBox2.RangeMax = 0D;
            this.editBox2.RangeMin = 0D;
            this.editBox2.RememberCorrect = false;
            this.editBox2.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox2.RoundingIncrement = 0.01D;
            this.editBox2.Separator = ".";
            this.editBox2.Tag = "UC_Spacing";
            // 
            // editBox7
            // 
            this.editBox7.BackColor = System.Drawing.SystemColors.Window;
            this.editBox7.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox7.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox7.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox7.Complex = false;
            this.editBox7.ComplexSpaceSeparator = false;
            this.editBox7.ComplexUnitOnEnd = false;
            this.editBox7.CorrectValue = "";
            this.editBox7.DataType = REX.Controls.Common.EControlType.Numeric;
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.Epsilon = 0D;
            this.editBox7.InvalidCharacters = "";
            this.editBox7.MaxTokens = 0;
            this.editBox7.MinTokens = 0;
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.editBox7.OriginalTextOnEnter = false;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = false;
            this.editBox7.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.editBox7.RoundingIncrement = 0.01D;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_BarDiameter";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // comboBox5
            // 
            this.comboBox5.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox5.Complex = false;
            this.comboBox5.ComplexSpaceSeparator = false;
            this.comboBox5.ComplexUnitOnEnd = false;
            this.comboBox5.CorrectValue = "";
            this.comboBox5.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.DropDownWidthLimit = 400;
            this.comboBox5.Epsilon = 0D;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.InvalidCharacters = "";
            this.comboBox5.ListValidation = false;
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.MaxTokens = 0;
            this.comboBox5.MinTokens = 0;
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox5.OriginalTextOnEnter = false;
            this.comboBox5.RangeMax = 0D;
            this.comboBox5.RangeMin = 0D;
            this.comboBox5.RememberCorrect = false;
            this.comboBox5.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox5.RoundingIncrement = 1E-08D;
            this.comboBox5.Separator = ".";
            this.comboBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox5.TextBoxMode = false;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // comboBox8
            // 
            this.comboBox8.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox8.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox8.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox8.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox8.Complex = false;
            this.comboBox8.ComplexSpaceSeparator = false;
            this.comboBox8.ComplexUnitOnEnd = false;
            this.comboBox8.CorrectValue = "";
            this.comboBox8.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.DropDownWidthLimit = 400;
            this.comboBox8.Epsilon = 0D;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.InvalidCharacters = "";
            this.comboBox8.ListValidation = false;
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.MaxTokens = 0;
            this.comboBox8.MinTokens = 0;
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox8.OriginalTextOnEnter = false;
            this.comboBox8.RangeMax = 0D;
            this.comboBox8.RangeMin = 0D;
            this.comboBox8.RememberCorrect = false;
            this.comboBox8.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox8.RoundingIncrement = 1E-08D;
            this.comboBox8.Separator = ".";
            this.comboBox8.Tag = "N";
            this.comboBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox8.TextBoxMode = false;
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox8_SelectedIndexChanged);
            // 
            // comboBox6
            // 
            this.comboBox6.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox6.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.comboBox6.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox6.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.comboBox6.Complex = false;
            this.comboBox6.ComplexSpaceSeparator = false;
            this.comboBox6.ComplexUnitOnEnd = false;
            this.comboBox6.CorrectValue = "";
            this.comboBox6.DataType = REX.Controls.Common.EControlType.ComboList;
            this.comboBox6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.DropDownWidthLimit = 400;
            this.comboBox6.Epsilon = 0D;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.InvalidCharacters = "";
            this.comboBox6.ListValidation = false;
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.MaxTokens = 0;
            this.comboBox6.MinTokens = 0;
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.OnDisableAction = REX.Controls.Common.EOnDisable.TextToArrow;
            this.comboBox6.OriginalTextOnEnter = false;
            this.comboBox6.RangeMax = 0D;
            this.comboBox6.RangeMin = 0D;
            this.comboBox6.RememberCorrect = false;
            this.comboBox6.RoundingFractional = REX.Controls.Common.EFractialRound.ToCeiling;
            this.comboBox6.RoundingIncrement = 1E-08D;
            this.comboBox6.Separator = ".";
            this.comboBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox6.TextBoxMode = false;
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // UserControlReinfTop
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.pictureBox1);
            this.Name = "UserControlReinfTop";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private REX.Controls.Forms.REXPictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private REX.Controls.Forms.REXPictureBox pictureBox3;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox3;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox4;
		private System.Windows.Forms.GroupBox groupBox2;
		private REX.Controls.Forms.REXPictureBox pictureBox2;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox5;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label11;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox8;
		private REX.DReinfFootingSpread.Resources.Dialogs.UserComboBox comboBox6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label22;
		private REX.Controls.Forms.REXEditBox editBox1;
		private REX.Controls.Forms.REXComboBox editBox4;
		private REX.Controls.Forms.REXEditBox editBox6;
		private REX.Controls.Forms.REXEditBox editBox7;
		private REX.Controls.Forms.REXEditBox editBox2;
		private REX.Controls.Forms.REXComboBox editBox5;
		private REX.Controls.Forms.REXComboBox editBox3;
	}
}
