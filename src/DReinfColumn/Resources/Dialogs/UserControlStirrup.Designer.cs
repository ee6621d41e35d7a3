namespace REX.DReinfColumn.Resources.Dialogs
{
    internal partial class UserControlStirrup
    {
        private REX.Common.Structural.Concrete.REXHook m_HookMain1;
        private REX.Common.Structural.Concrete.REXHook m_HookMain11;
        private REX.Common.Structural.Concrete.REXHook m_HookMain2;
        private REX.Common.Structural.Concrete.REXHook m_HookMain21;
        private REX.Common.Structural.Concrete.REXBar m_RebarMain;
        private REX.Common.Structural.Concrete.REXBarParam m_ParamMain;

        private int m_ComboImageIndx1; // current combo image index1
        private int m_ComboImageIndx2; // current combo image index2
        private bool bStarted;
        private REX.Controls.Forms.REXEditBox vEdit; // virtual edit box
        private bool bASD;
        private bool bRSA;
        private REX.Common.Structural.Concrete.REXCover m_Cover; //current REXCover
        private Data m_Data;
        private Extension m_Ext;
        private REX.Common.REXDFM m_Dfm;

        #region Windows Form Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(REX.DReinfColumn.Resources.Dialogs.UserControlStirrup));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkStirrupsExist = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox3 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
            this.editBox3 = new REX.Controls.Forms.REXEditBox();
            this.editBox2 = new REX.Controls.Forms.REXComboBox();
            this.editBox1 = new REX.Controls.Forms.REXEditBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxImage1 = new REX.Common.Engine.Controls.ComboBoxImage();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox4 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
            this.comboBox1 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
            this.comboBox2 = new REX.DReinfColumn.Resources.Dialogs.UserComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoTiesUpToBeam = new System.Windows.Forms.RadioButton();
            this.rdoTiesUpToSlab = new System.Windows.Forms.RadioButton();
            this.chkRnfUpToBeam = new System.Windows.Forms.CheckBox();
            this.chkSpiral = new System.Windows.Forms.CheckBox();
            this.editBox7 = new REX.Controls.Forms.REXEditBox();
            this.editBox6 = new REX.Controls.Forms.REXEditBox();
            this.editBox5 = new REX.Controls.Forms.REXEditBox();
            this.editBox4 = new REX.Controls.Forms.REXEditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxImage2 = new REX.Common.Engine.Controls.ComboBoxImage();
            this.label2 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new REX.Controls.Forms.REXPictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkStirrupsExist);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.comboBox3);
            this.groupBox1.Controls.Add(this.editBox3);
            this.groupBox1.Controls.Add(this.editBox2);
            this.groupBox1.Controls.Add(this.editBox1);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxImage1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox4);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.comboBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkStirrupsExist
            // 
            resources.ApplyResources(this.chkStirrupsExist, "chkStirrupsExist");
            this.chkStirrupsExist.Name = "chkStirrupsExist";
            this.chkStirrupsExist.UseVisualStyleBackColor = true;
            this.chkStirrupsExist.CheckedChanged += new System.EventHandler(this.chkStirrupsExist_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBox3
            // 
            this.comboBox3.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox3.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.comboBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox3.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.comboBox3.Complex = false;
            this.comboBox3.ComplexSpaceSeparator = false;
            this.comboBox3.ComplexUnitOnEnd = false;
            this.comboBox3.CorrectValue = "";
            this.comboBox3.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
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
            this.comboBox3.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.comboBox3.OriginalTextOnEnter = false;
            this.comboBox3.RangeMax = 0D;
            this.comboBox3.RangeMin = 0D;
            this.comboBox3.RememberCorrect = false;
            this.comboBox3.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.comboBox3.RoundingIncrement = 1E-08D;
            this.comboBox3.Separator = ".";
            this.comboBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox3.TextBoxMode = false;
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // editBox3
            // 
            this.editBox3.BackColor = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox3.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox3.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox3.Complex = false;
            this.editBox3.ComplexSpaceSeparator = false;
            this.editBox3.ComplexUnitOnEnd = false;
            this.editBox3.CorrectValue = "";
            this.editBox3.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox3.Epsilon = 0D;
            this.editBox3.InvalidCharacters = "";
            resources.ApplyResources(this.editBox3, "editBox3");
            this.editBox3.MaxTokens = 0;
            this.editBox3.MinTokens = 0;
            this.editBox3.Name = "editBox3";
            this.editBox3.OnDisableAction = REX.Controls.Common.EOnDisable.ValueAndKeep;
            this.editBox3.OriginalTextOnEnter = false;
            this.editBox3.RangeMax = 0D;
            this.editBox3.RangeMin = 0D;
            this.editBox3.RememberCorrect = true;
            this.editBox3.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox3.RoundingIncrement = 0.01D;
            this.editBox3.Separator = ".";
            this.editBox3.Tag = "UC_SectionDim";
            // 
            // editBox2
            // 
            this.editBox2.BackColor = System.Drawing.SystemColors.Window;
            this.editBox2.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox2.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox2.Complex = false;
            this.editBox2.ComplexSeparator = ",";
            this.editBox2.ComplexSpaceSeparator = false;
            this.editBox2.ComplexUnitOnEnd = false;
            this.editBox2.CorrectValue = "";
            this.editBox2.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.editBox2.DropDownWidthLimit = 400;
            this.editBox2.Epsilon = 0D;
            this.editBox2.InvalidCharacters = "";
            this.editBox2.ListValidation = false;
            resources.ApplyResources(this.editBox2, "editBox2");
            this.editBox2.MaxTokens = 0;
            this.editBox2.MinTokens = 0;
            this.editBox2.Name = "editBox2";
            this.editBox2.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.editBox2.OriginalTextOnEnter = false;
            this.editBox2.RangeMax = 0D;
            this.editBox2.RangeMin = 0D;
            this.editBox2.RememberCorrect = true;
            this.editBox2.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox2.RoundingIncrement = 0.01D;
            this.editBox2.Separator = ".";
            this.editBox2.Tag = "UC_CoverChar";
            this.editBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.editBox2.TextBoxMode = false;
            this.editBox2.SelectedIndexChanged += new System.EventHandler(this.editBox2_SelectedIndexChanged);
            this.editBox2.TextChanged += new System.EventHandler(this.editBox2_TextChanged);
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
            this.editBox1.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox1.Epsilon = 0D;
            this.editBox1.InvalidCharacters = "";
            resources.ApplyResources(this.editBox1, "editBox1");
            this.editBox1.MaxTokens = 0;
            this.editBox1.MinTokens = 0;
            this.editBox1.Name = "editBox1";
            this.editBox1.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.editBox1.OriginalTextOnEnter = false;
            this.editBox1.RangeMax = 0D;
            this.editBox1.RangeMin = 0D;
            this.editBox1.RememberCorrect = false;
            this.editBox1.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox1.RoundingIncrement = 0.01D;
            this.editBox1.Separator = ".";
            this.editBox1.Tag = "UC_BarDiameter";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxImage1
            // 
            this.comboBoxImage1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage1.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImage1, "comboBoxImage1");
            this.comboBoxImage1.Name = "comboBoxImage1";
            this.comboBoxImage1.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage1_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // comboBox4
            // 
            this.comboBox4.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox4.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.comboBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox4.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.comboBox4.Complex = false;
            this.comboBox4.ComplexSpaceSeparator = false;
            this.comboBox4.ComplexUnitOnEnd = false;
            this.comboBox4.CorrectValue = "";
            this.comboBox4.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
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
            this.comboBox4.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.comboBox4.OriginalTextOnEnter = false;
            this.comboBox4.RangeMax = 0D;
            this.comboBox4.RangeMin = 0D;
            this.comboBox4.RememberCorrect = false;
            this.comboBox4.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.comboBox4.RoundingIncrement = 1E-08D;
            this.comboBox4.Separator = ".";
            this.comboBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox4.TextBoxMode = false;
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.comboBox1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.comboBox1.Complex = false;
            this.comboBox1.ComplexSpaceSeparator = false;
            this.comboBox1.ComplexUnitOnEnd = false;
            this.comboBox1.CorrectValue = "";
            this.comboBox1.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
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
            this.comboBox1.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.comboBox1.OriginalTextOnEnter = false;
            this.comboBox1.RangeMax = 0D;
            this.comboBox1.RangeMin = 0D;
            this.comboBox1.RememberCorrect = false;
            this.comboBox1.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.comboBox1.RoundingIncrement = 1E-08D;
            this.comboBox1.Separator = ".";
            this.comboBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox1.TextBoxMode = false;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox2.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            this.comboBox2.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.comboBox2.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            this.comboBox2.Complex = false;
            this.comboBox2.ComplexSpaceSeparator = false;
            this.comboBox2.ComplexUnitOnEnd = false;
            this.comboBox2.CorrectValue = "";
            this.comboBox2.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.comboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.DropDownWidthLimit = 400;
            this.comboBox2.Epsilon = 0D;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.InvalidCharacters = "";
            this.comboBox2.ListValidation = false;
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.MaxTokens = 0;
            this.comboBox2.MinTokens = 0;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.comboBox2.OriginalTextOnEnter = false;
            this.comboBox2.RangeMax = 0D;
            this.comboBox2.RangeMin = 0D;
            this.comboBox2.RememberCorrect = false;
            this.comboBox2.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.comboBox2.RoundingIncrement = 1E-08D;
            this.comboBox2.Separator = ".";
            this.comboBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.comboBox2.TextBoxMode = false;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoTiesUpToBeam);
            this.groupBox2.Controls.Add(this.rdoTiesUpToSlab);
            this.groupBox2.Controls.Add(this.chkRnfUpToBeam);
            this.groupBox2.Controls.Add(this.chkSpiral);
            this.groupBox2.Controls.Add(this.editBox7);
            this.groupBox2.Controls.Add(this.editBox6);
            this.groupBox2.Controls.Add(this.editBox5);
            this.groupBox2.Controls.Add(this.editBox4);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.comboBoxImage2);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // rdoTiesUpToBeam
            // 
            resources.ApplyResources(this.rdoTiesUpToBeam, "rdoTiesUpToBeam");
            this.rdoTiesUpToBeam.BackColor = System.Drawing.Color.Transparent;
            this.rdoTiesUpToBeam.Name = "rdoTiesUpToBeam";
            this.rdoTiesUpToBeam.TabStop = true;
            this.rdoTiesUpToBeam.UseVisualStyleBackColor = false;
            this.rdoTiesUpToBeam.CheckedChanged += new System.EventHandler(this.rdoTiesUpToBeam_CheckedChanged);
            // 
            // rdoTiesUpToSlab
            // 
            resources.ApplyResources(this.rdoTiesUpToSlab, "rdoTiesUpToSlab");
            this.rdoTiesUpToSlab.BackColor = System.Drawing.Color.Transparent;
            this.rdoTiesUpToSlab.Name = "rdoTiesUpToSlab";
            this.rdoTiesUpToSlab.TabStop = true;
            this.rdoTiesUpToSlab.UseVisualStyleBackColor = false;
            this.rdoTiesUpToSlab.CheckedChanged += new System.EventHandler(this.rdoTiesUpToSlab_CheckedChanged);
            // 
            // chkRnfUpToBeam
            // 
            resources.ApplyResources(this.chkRnfUpToBeam, "chkRnfUpToBeam");
            this.chkRnfUpToBeam.Name = "chkRnfUpToBeam";
            this.chkRnfUpToBeam.UseVisualStyleBackColor = true;
            this.chkRnfUpToBeam.CheckedChanged += new System.EventHandler(this.chkRnfUpToBeam_CheckedChanged);
            // 
            // chkSpiral
            // 
            resources.ApplyResources(this.chkSpiral, "chkSpiral");
            this.chkSpiral.Name = "chkSpiral";
            this.chkSpiral.UseVisualStyleBackColor = true;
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
            this.editBox7.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox7.Epsilon = 0D;
            this.editBox7.InvalidCharacters = "";
            resources.ApplyResources(this.editBox7, "editBox7");
            this.editBox7.MaxTokens = 0;
            this.editBox7.MinTokens = 0;
            this.editBox7.Name = "editBox7";
            this.editBox7.OnDisableAction = REX.Controls.Common.EOnDisable.ValueAndKeep;
            this.editBox7.OriginalTextOnEnter = false;
            this.editBox7.RangeMax = 0D;
            this.editBox7.RangeMin = 0D;
            this.editBox7.RememberCorrect = true;
            this.editBox7.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox7.RoundingIncrement = 0.01D;
            this.editBox7.Separator = ".";
            this.editBox7.Tag = "UC_StructureDim";
            this.editBox7.TextChanged += new System.EventHandler(this.editBox7_TextChanged);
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
            this.editBox6.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox6.Epsilon = 0D;
            this.editBox6.InvalidCharacters = "";
            resources.ApplyResources(this.editBox6, "editBox6");
            this.editBox6.MaxTokens = 0;
            this.editBox6.MinTokens = 0;
            this.editBox6.Name = "editBox6";
            this.editBox6.OnDisableAction = REX.Controls.Common.EOnDisable.ValueAndKeep;
            this.editBox6.OriginalTextOnEnter = false;
            this.editBox6.RangeMax = 0D;
            this.editBox6.RangeMin = 0D;
            this.editBox6.RememberCorrect = true;
            this.editBox6.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox6.RoundingIncrement = 0.01D;
            this.editBox6.Separator = ".";
            this.editBox6.Tag = "UC_Spacing";
            // 
            // editBox5
            // 
            this.editBox5.BackColor = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox5.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox5.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox5.Complex = false;
            this.editBox5.ComplexSpaceSeparator = false;
            this.editBox5.ComplexUnitOnEnd = false;
            this.editBox5.CorrectValue = "";
            this.editBox5.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            resources.ApplyResources(this.editBox5, "editBox5");
            this.editBox5.Epsilon = 0D;
            this.editBox5.InvalidCharacters = "";
            this.editBox5.MaxTokens = 0;
            this.editBox5.MinTokens = 0;
            this.editBox5.Name = "editBox5";
            this.editBox5.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.editBox5.OriginalTextOnEnter = false;
            this.editBox5.RangeMax = 0D;
            this.editBox5.RangeMin = 0D;
            this.editBox5.RememberCorrect = true;
            this.editBox5.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox5.RoundingIncrement = 0.01D;
            this.editBox5.Separator = ".";
            this.editBox5.Tag = "UC_StructureDim";
            // 
            // editBox4
            // 
            this.editBox4.BackColor = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.editBox4.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.editBox4.ColorBackgroundStandard = System.Drawing.SystemColors.Window;
            this.editBox4.Complex = false;
            this.editBox4.ComplexSpaceSeparator = false;
            this.editBox4.ComplexUnitOnEnd = false;
            this.editBox4.CorrectValue = "";
            this.editBox4.DataType = REX.Controls.Common.EControlType.NUMERICALLY_FLOAT;
            this.editBox4.Epsilon = 0D;
            this.editBox4.InvalidCharacters = "";
            resources.ApplyResources(this.editBox4, "editBox4");
            this.editBox4.MaxTokens = 0;
            this.editBox4.MinTokens = 0;
            this.editBox4.Name = "editBox4";
            this.editBox4.OnDisableAction = REX.Controls.Common.EOnDisable.FormSetAndHold;
            this.editBox4.OriginalTextOnEnter = false;
            this.editBox4.RangeMax = 0D;
            this.editBox4.RangeMin = 0D;
            this.editBox4.RememberCorrect = true;
            this.editBox4.RoundingFractional = REX.Controls.Common.EFractialRound.ROUND_STANDARDLY;
            this.editBox4.RoundingIncrement = 0.01D;
            this.editBox4.Separator = ".";
            this.editBox4.Tag = "UC_Spacing";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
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
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // comboBoxImage2
            // 
            this.comboBoxImage2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImage2.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxImage2, "comboBoxImage2");
            this.comboBoxImage2.Name = "comboBoxImage2";
            this.comboBoxImage2.SelectedIndexChanged += new System.EventHandler(this.comboBoxImage2_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList2
            // 
            this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList2, "imageList2");
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // UserControlStirrup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UserControlStirrup";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private UserComboBox comboBox1;
        private UserComboBox comboBox2;
        private UserComboBox comboBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private REX.Controls.Forms.REXPictureBox pictureBox1;
        private REX.Common.Engine.Controls.ComboBoxImage comboBoxImage1;
        private REX.Common.Engine.Controls.ComboBoxImage comboBoxImage2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private REX.Controls.Forms.REXEditBox editBox3;
        private REX.Controls.Forms.REXComboBox editBox2;
        private REX.Controls.Forms.REXEditBox editBox1;
        private REX.Controls.Forms.REXEditBox editBox7;
        private REX.Controls.Forms.REXEditBox editBox6;
        private REX.Controls.Forms.REXEditBox editBox5;
        private REX.Controls.Forms.REXEditBox editBox4;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.CheckBox chkSpiral;
        private System.Windows.Forms.CheckBox chkRnfUpToBeam;
        private System.Windows.Forms.Label label12;
        private UserComboBox comboBox3;
        private System.Windows.Forms.RadioButton rdoTiesUpToSlab;
        private System.Windows.Forms.RadioButton rdoTiesUpToBeam;
        private System.Windows.Forms.CheckBox chkStirrupsExist;

    }
}
