/*
 * Edits the EC32Params part of ThisData for a steel joint: two lengths, two shear factors, a shear
 * category and choices of global analysis type and frame type. Radio button clicks write their
 * choice into ThisData at once, while SetData_Common copies every control into ThisData and
 * SetDialog_Common copies ThisData back into the controls. InitializeControl_Common registers
 * units and lower bounds with DFM, and the DFM calls in the copy methods convert between displayed
 * and base values. The shear category decides whether the two factor edit boxes can be used.
 */
using REX.Common.Engine.Controls;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>
    /// Uživatelské okno pro nastavení parametrů tuhosti spoje (získávání analytického modelu)
    /// a parametrů smykových spojů
    /// </summary>
    internal class UserControlCodeParamsEC32 : UserControlBaseClass
    {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the three analysis-type radio buttons, which map to elastic, elastic_plastic and
		/// plastic.
		/// </summary>
		private System.Windows.Forms.GroupBox globalAnalTypeGroupBox;
		private System.Windows.Forms.RadioButton analType1RadioButton3;
		private System.Windows.Forms.RadioButton analType1RadioButton2;
		private System.Windows.Forms.RadioButton analType1RadioButton;
		private System.Windows.Forms.GroupBox paramRigidGroupBox;
		private System.Windows.Forms.Label CalculLengthLabel;
		private System.Windows.Forms.Label RealLengthLabel;
		private System.Windows.Forms.RadioButton SwayFrameRadioButton;
		private System.Windows.Forms.RadioButton FrameBraceRadioButton;
		private System.Windows.Forms.Label FrameTypeLabel;
		/// <summary>
		/// Its base value is stored as EC32Params.LengthCalc, and RealLengthEdit's as
		/// EC32Params.Length.
		/// </summary>
		private REX.Controls.Forms.REXEditBox CalculLengthEdit;
		private REX.Controls.Forms.REXEditBox RealLengthEdit;
		private System.Windows.Forms.GroupBox DiffParametersGroupBox;
		private System.Windows.Forms.Label FactorLabel;
		private System.Windows.Forms.Label ShearFactorLabel;
		private System.Windows.Forms.Label CategoryOnShearLabel;
		/// <summary>
		/// Its indexes 0, 1 and 2 stand for the stored ShearCtg strings "1", "2" and "3".
		/// </summary>
		private System.Windows.Forms.ComboBox CategoryOnSherComboBox;
		/// <summary>
		/// Its base value is stored as EC32Params.Ks, and ShearFactorEdit's as EC32Params.Mi.
		/// </summary>
		private REX.Controls.Forms.REXEditBox FactorEdit;
		private REX.Controls.Forms.REXEditBox ShearFactorEdit;
		private REX.Common.Engine.Controls.REXIndexLabel ksIndexLabel;
		private REX.Common.Engine.Controls.REXIndexLabel mikroIndexLabel;
		private System.Windows.Forms.Label Table3_6_Label;
		private System.Windows.Forms.Label Table3_7_Label;
		private System.Windows.Forms.Label Part3_4_1_Label;

        /// <summary>
        /// Inicializace nového uživatelského okna
        /// </summary>
        /// <param name="Ext">Rodič</param>
        public UserControlCodeParamsEC32(REX.Common.REXExtension Ext) : base(Ext)
        {
            // Creates the controls before InitializeControl runs, so code reached through these
            // fields does not find them null.
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Deklarace rámu okolo spoje
        /// </summary>
        private void FrameBraceRadioButton_Click(object sender, System.EventArgs e)
        {
            ThisData.EC32Params.FrameType = Data.ParamEC32.JointFrameType.braced;
        }

        /// <summary>
        /// Deklarace rámu okolo spoje
        /// </summary>
        private void SwayFrameRadioButton_Click(object sender, System.EventArgs e)
        {
            ThisData.EC32Params.FrameType = Data.ParamEC32.JointFrameType.sway;
        }
        /// <summary>
        /// Typ globálního modelu
        /// </summary>
        //Zavolano kliknutim na radio button
        private void analType1RadioButton_Click(object sender, System.EventArgs e)
        {            
                 // Click is raised only by the user, so the programmatic Checked changes in
                 // SetDialog_Common do not come back through here.
                 ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.elastic;
        }
        /// <summary>
        /// Typ globálního modelu
        /// </summary>
        private void analType1RadioButton2_Click(object sender, System.EventArgs e)
        {
            ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.elastic_plastic;            
        }
        /// <summary>
        /// Typ globálního modelu
        /// </summary>
        private void analType1RadioButton3_Click(object sender, System.EventArgs e)
        {
            ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.plastic;            
        }
        /// <summary>
        /// Nastavení faktorů podle vybrané třídy smykových deformací;
        /// </summary>
        private void CategoryOnSherComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			System.Windows.Forms.ComboBox comboBox = sender as System.Windows.Forms.ComboBox;
			// True for index 1 or 2. Example: index 0 gives false, which disables both factor
			// labels and edits; index 2 gives true and enables them.
			bool isIndex1Selected = comboBox.SelectedIndex > 0;

			ThisData.EC32Params.ShearCtg = (sender as System.Windows.Forms.ComboBox).SelectedText;

			ShearFactorLabel.Enabled = isIndex1Selected;
			ShearFactorEdit.Enabled = isIndex1Selected;
			// A disabled box gets EOnDisable.Disable and an enabled one gets ResetValue, so the
			// action is switched at the same moment as the state.
			ShearFactorEdit.OnDisableAction = isIndex1Selected ? REX.Controls.Common.EOnDisable.ResetValue : REX.Controls.Common.EOnDisable.Disable;

			FactorLabel.Enabled = isIndex1Selected;
			FactorEdit.Enabled = isIndex1Selected;
			FactorEdit.OnDisableAction = isIndex1Selected ? REX.Controls.Common.EOnDisable.ResetValue : REX.Controls.Common.EOnDisable.Disable;

		}

        protected override void InitializeControl_Common()
        {
            // Both lengths use the FL_Small length unit type and both factors the dimensionless
            // Factor type, so DFM converts between displayed and base values.
            Autodesk.REX.Framework.EUnitType length = Autodesk.REX.Framework.EUnitType.FL_Small;
			ThisExtension.DFM.AddUnitObject(RealLengthEdit, length, 1);
            ThisExtension.DFM.AddUnitObject(CalculLengthEdit, length, 1);

			Autodesk.REX.Framework.EUnitType factor = Autodesk.REX.Framework.EUnitType.Factor;
			ThisExtension.DFM.AddUnitObject(ShearFactorEdit, factor, 1);
			ThisExtension.DFM.AddUnitObject(FactorEdit, factor, 1);

			// Sets a base-unit minimum of 1e-12 for all four boxes, a small positive floor above
			// the zero that NumNonnegative allows.
			ThisExtension.DFM.SetBaseMinValue(RealLengthEdit, true, 1e-12);
            ThisExtension.DFM.SetBaseMinValue(CalculLengthEdit, true, 1e-12);

			ThisExtension.DFM.SetBaseMinValue(ShearFactorEdit, true, 1e-12);
			ThisExtension.DFM.SetBaseMinValue(FactorEdit, true, 1e-12);
		}

        protected override object Query_Common(string query, params object[] args)
        {
            // Answers no queries and returns null for every query string.
            return null;
        }

        protected override void SetData_Common()
        {
            // GetDataBase returns the value in base units, which is the form EC32Params stores.
            ThisData.EC32Params.Length = ThisExtension.DFM.GetDataBase(RealLengthEdit);
            ThisData.EC32Params.LengthCalc = ThisExtension.DFM.GetDataBase(CalculLengthEdit);
			ThisData.EC32Params.Mi = ThisExtension.DFM.GetDataBase(ShearFactorEdit);
			ThisData.EC32Params.Ks = ThisExtension.DFM.GetDataBase(FactorEdit);


			// With no selection (index -1), ShearCtg keeps whatever the selection handler or an
			// earlier call stored.
			switch (CategoryOnSherComboBox.SelectedIndex)
            {
                case 0:
                    ThisData.EC32Params.ShearCtg = "1";
                    break;
                case 1:
                    ThisData.EC32Params.ShearCtg = "2";
                    break;
                case 2:
                    ThisData.EC32Params.ShearCtg = "3";
                    break;
            }


            // The group box lets only one button be checked, so at most one branch runs. If none
            // is checked, GlobAnalType keeps its previous value.
            if (analType1RadioButton.Checked)
            {
                ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.elastic;
            }
            if(analType1RadioButton2.Checked )
            {
                ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.elastic_plastic;
            }
            if(analType1RadioButton3.Checked)
            {
                ThisData.EC32Params.GlobAnalType = Data.ParamEC32.GlobalAnalysisType.plastic;
            }

            // FrameType is likewise left unchanged when neither frame button is checked.
            if (FrameBraceRadioButton.Checked)
            {
                ThisData.EC32Params.FrameType = Data.ParamEC32.JointFrameType.braced;
            }
            if (SwayFrameRadioButton.Checked)
            {
                ThisData.EC32Params.FrameType = Data.ParamEC32.JointFrameType.sway;
            }
        }

        protected override void SetDialog_Common()
        {
            // SetDataBase takes base units, which DFM shows in the unit registered in
            // InitializeControl_Common.
            ThisExtension.DFM.SetDataBase(RealLengthEdit, ThisData.EC32Params.Length);
            ThisExtension.DFM.SetDataBase(CalculLengthEdit, ThisData.EC32Params.LengthCalc);
			ThisExtension.DFM.SetDataBase(ShearFactorEdit, ThisData.EC32Params.Mi);
			ThisExtension.DFM.SetDataBase(FactorEdit, ThisData.EC32Params.Ks);
            // A GlobAnalType outside these three values leaves all three buttons unchecked.
            analType1RadioButton.Checked = ThisData.EC32Params.GlobAnalType == Data.ParamEC32.GlobalAnalysisType.elastic;
            analType1RadioButton2.Checked = ThisData.EC32Params.GlobAnalType == Data.ParamEC32.GlobalAnalysisType.elastic_plastic;
            analType1RadioButton3.Checked = ThisData.EC32Params.GlobAnalType == Data.ParamEC32.GlobalAnalysisType.plastic;

            FrameBraceRadioButton.Checked = ThisData.EC32Params.FrameType == Data.ParamEC32.JointFrameType.braced; 
            SwayFrameRadioButton.Checked = ThisData.EC32Params.FrameType == Data.ParamEC32.JointFrameType.sway;

			// Setting SelectedIndex to a new value raises SelectedIndexChanged, so the handler
			// also enables or disables the factor boxes. A string other than "1", "2" or "3"
			// leaves the current selection alone.
			switch (ThisData.EC32Params.ShearCtg)
			{
				case "1":
					CategoryOnSherComboBox.SelectedIndex = 0;
					break;
				case "2":
					CategoryOnSherComboBox.SelectedIndex = 1;
					break;
				case "3":
					CategoryOnSherComboBox.SelectedIndex = 2;
					break;
			}
		}

        protected override void SetLayout_Common()
        {
			// Refreshes the unit captions across this whole control through REXTools.
			REXTools.UpdateUnitName(ThisExtension, this);
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit dispose. The base Dispose
			// is called in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeParamsEC32));
			this.globalAnalTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.analType1RadioButton3 = new System.Windows.Forms.RadioButton();
			this.analType1RadioButton2 = new System.Windows.Forms.RadioButton();
			this.analType1RadioButton = new System.Windows.Forms.RadioButton();
			this.paramRigidGroupBox = new System.Windows.Forms.GroupBox();
			this.CalculLengthEdit = new REX.Controls.Forms.REXEditBox();
			this.RealLengthEdit = new REX.Controls.Forms.REXEditBox();
			this.CalculLengthLabel = new System.Windows.Forms.Label();
			this.RealLengthLabel = new System.Windows.Forms.Label();
			this.SwayFrameRadioButton = new System.Windows.Forms.RadioButton();
			this.FrameBraceRadioButton = new System.Windows.Forms.RadioButton();
			this.FrameTypeLabel = new System.Windows.Forms.Label();
			this.DiffParametersGroupBox = new System.Windows.Forms.GroupBox();
			this.Table3_6_Label = new System.Windows.Forms.Label();
			this.Table3_7_Label = new System.Windows.Forms.Label();
			this.Part3_4_1_Label = new System.Windows.Forms.Label();
			this.ksIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.mikroIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
			this.CategoryOnSherComboBox = new System.Windows.Forms.ComboBox();
			this.FactorEdit = new REX.Controls.Forms.REXEditBox();
			this.ShearFactorEdit = new REX.Controls.Forms.REXEditBox();
			this.FactorLabel = new System.Windows.Forms.Label();
			this.ShearFactorLabel = new System.Windows.Forms.Label();
			this.CategoryOnShearLabel = new System.Windows.Forms.Label();
			this.globalAnalTypeGroupBox.SuspendLayout();
			this.paramRigidGroupBox.SuspendLayout();
			this.DiffParametersGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// globalAnalTypeGroupBox
			// 
			this.globalAnalTypeGroupBox.Controls.Add(this.analType1RadioButton3);
			this.globalAnalTypeGroupBox.Controls.Add(this.analType1RadioButton2);
			this.globalAnalTypeGroupBox.Controls.Add(this.analType1RadioButton);
			this.globalAnalTypeGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.globalAnalTypeGroupBox, "globalAnalTypeGroupBox");
			this.globalAnalTypeGroupBox.Name = "globalAnalTypeGroupBox";
			this.globalAnalTypeGroupBox.TabStop = false;
			// 
			// analType1RadioButton3
			// 
			resources.ApplyResources(this.analType1RadioButton3, "analType1RadioButton3");
			this.analType1RadioButton3.Name = "analType1RadioButton3";
			this.analType1RadioButton3.TabStop = true;
			this.analType1RadioButton3.UseVisualStyleBackColor = true;
			this.analType1RadioButton3.Click += new System.EventHandler(this.analType1RadioButton3_Click);
			// 
			// analType1RadioButton2
			// 
			resources.ApplyResources(this.analType1RadioButton2, "analType1RadioButton2");
			this.analType1RadioButton2.Name = "analType1RadioButton2";
			this.analType1RadioButton2.TabStop = true;
			this.analType1RadioButton2.UseVisualStyleBackColor = true;
			this.analType1RadioButton2.Click += new System.EventHandler(this.analType1RadioButton2_Click);
			// 
			// analType1RadioButton
			// 
			resources.ApplyResources(this.analType1RadioButton, "analType1RadioButton");
			this.analType1RadioButton.Name = "analType1RadioButton";
			this.analType1RadioButton.TabStop = true;
			this.analType1RadioButton.UseVisualStyleBackColor = true;
			this.analType1RadioButton.Click += new System.EventHandler(this.analType1RadioButton_Click);
			// 
			// paramRigidGroupBox
			// 
			this.paramRigidGroupBox.Controls.Add(this.CalculLengthEdit);
			this.paramRigidGroupBox.Controls.Add(this.RealLengthEdit);
			this.paramRigidGroupBox.Controls.Add(this.CalculLengthLabel);
			this.paramRigidGroupBox.Controls.Add(this.RealLengthLabel);
			this.paramRigidGroupBox.Controls.Add(this.SwayFrameRadioButton);
			this.paramRigidGroupBox.Controls.Add(this.FrameBraceRadioButton);
			this.paramRigidGroupBox.Controls.Add(this.FrameTypeLabel);
			this.paramRigidGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.paramRigidGroupBox, "paramRigidGroupBox");
			this.paramRigidGroupBox.Name = "paramRigidGroupBox";
			this.paramRigidGroupBox.TabStop = false;
			// 
			// CalculLengthEdit
			// 
			this.CalculLengthEdit.BackColor = System.Drawing.Color.LightCoral;
			this.CalculLengthEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.CalculLengthEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.CalculLengthEdit.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.CalculLengthEdit.Complex = false;
			this.CalculLengthEdit.ComplexSeparator = "\u00A0";
			this.CalculLengthEdit.ComplexSpaceSeparator = false;
			this.CalculLengthEdit.ComplexUnitOnEnd = false;
			this.CalculLengthEdit.CorrectValue = "";
			this.CalculLengthEdit.DataType = REX.Controls.Common.EControlType.NumNonnegative;
			this.CalculLengthEdit.Epsilon = 0D;
			this.CalculLengthEdit.InvalidCharacters = "";
			resources.ApplyResources(this.CalculLengthEdit, "CalculLengthEdit");
			this.CalculLengthEdit.MaxTokens = 0;
			this.CalculLengthEdit.MinTokens = 0;
			this.CalculLengthEdit.Name = "CalculLengthEdit";
			this.CalculLengthEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ResetValue;
			this.CalculLengthEdit.OriginalTextOnEnter = true;
			this.CalculLengthEdit.RangeMax = 0D;
			this.CalculLengthEdit.RangeMin = 0D;
			this.CalculLengthEdit.RememberCorrect = true;
			this.CalculLengthEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Base;
			this.CalculLengthEdit.RoundingIncrement = 0.01D;
			this.CalculLengthEdit.Separator = ",";
			this.CalculLengthEdit.Tag = "UC_SectionDim";
			// 
			// RealLengthEdit
			// 
			this.RealLengthEdit.BackColor = System.Drawing.Color.LightCoral;
			this.RealLengthEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.RealLengthEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.RealLengthEdit.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.RealLengthEdit.Complex = false;
			this.RealLengthEdit.ComplexSeparator = "\u00A0";
			this.RealLengthEdit.ComplexSpaceSeparator = false;
			this.RealLengthEdit.ComplexUnitOnEnd = false;
			this.RealLengthEdit.CorrectValue = "";
			this.RealLengthEdit.DataType = REX.Controls.Common.EControlType.NumNonnegative;
			this.RealLengthEdit.Epsilon = 0D;
			this.RealLengthEdit.InvalidCharacters = "";
			resources.ApplyResources(this.RealLengthEdit, "RealLengthEdit");
			this.RealLengthEdit.MaxTokens = 0;
			this.RealLengthEdit.MinTokens = 0;
			this.RealLengthEdit.Name = "RealLengthEdit";
			this.RealLengthEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ResetValue;
			this.RealLengthEdit.OriginalTextOnEnter = true;
			this.RealLengthEdit.RangeMax = 0D;
			this.RealLengthEdit.RangeMin = 0D;
			this.RealLengthEdit.RememberCorrect = true;
			this.RealLengthEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Base;
			this.RealLengthEdit.RoundingIncrement = 0.01D;
			this.RealLengthEdit.Separator = ",";
			this.RealLengthEdit.Tag = "UC_SectionDim";
			// 
			// CalculLengthLabel
			// 
			resources.ApplyResources(this.CalculLengthLabel, "CalculLengthLabel");
			this.CalculLengthLabel.Name = "CalculLengthLabel";
			// 
			// RealLengthLabel
			// 
			resources.ApplyResources(this.RealLengthLabel, "RealLengthLabel");
			this.RealLengthLabel.Name = "RealLengthLabel";
			// 
			// SwayFrameRadioButton
			// 
			resources.ApplyResources(this.SwayFrameRadioButton, "SwayFrameRadioButton");
			this.SwayFrameRadioButton.Name = "SwayFrameRadioButton";
			this.SwayFrameRadioButton.TabStop = true;
			this.SwayFrameRadioButton.UseVisualStyleBackColor = true;
			this.SwayFrameRadioButton.Click += new System.EventHandler(this.SwayFrameRadioButton_Click);
			// 
			// FrameBraceRadioButton
			// 
			resources.ApplyResources(this.FrameBraceRadioButton, "FrameBraceRadioButton");
			this.FrameBraceRadioButton.Name = "FrameBraceRadioButton";
			this.FrameBraceRadioButton.TabStop = true;
			this.FrameBraceRadioButton.UseVisualStyleBackColor = true;
			this.FrameBraceRadioButton.Click += new System.EventHandler(this.FrameBraceRadioButton_Click);
			// 
			// FrameTypeLabel
			// 
			resources.ApplyResources(this.FrameTypeLabel, "FrameTypeLabel");
			this.FrameTypeLabel.Name = "FrameTypeLabel";
			// 
			// DiffParametersGroupBox
			// 
			this.DiffParametersGroupBox.Controls.Add(this.Table3_6_Label);
			this.DiffParametersGroupBox.Controls.Add(this.Table3_7_Label);
			this.DiffParametersGroupBox.Controls.Add(this.Part3_4_1_Label);
			this.DiffParametersGroupBox.Controls.Add(this.ksIndexLabel);
			this.DiffParametersGroupBox.Controls.Add(this.mikroIndexLabel);
			this.DiffParametersGroupBox.Controls.Add(this.CategoryOnSherComboBox);
			this.DiffParametersGroupBox.Controls.Add(this.FactorEdit);
			this.DiffParametersGroupBox.Controls.Add(this.ShearFactorEdit);
			this.DiffParametersGroupBox.Controls.Add(this.FactorLabel);
			this.DiffParametersGroupBox.Controls.Add(this.ShearFactorLabel);
			this.DiffParametersGroupBox.Controls.Add(this.CategoryOnShearLabel);
			this.DiffParametersGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.DiffParametersGroupBox, "DiffParametersGroupBox");
			this.DiffParametersGroupBox.Name = "DiffParametersGroupBox";
			this.DiffParametersGroupBox.TabStop = false;
			// 
			// Table3_6_Label
			// 
			resources.ApplyResources(this.Table3_6_Label, "Table3_6_Label");
			this.Table3_6_Label.Name = "Table3_6_Label";
			// 
			// Table3_7_Label
			// 
			resources.ApplyResources(this.Table3_7_Label, "Table3_7_Label");
			this.Table3_7_Label.Name = "Table3_7_Label";
			// 
			// Part3_4_1_Label
			// 
			resources.ApplyResources(this.Part3_4_1_Label, "Part3_4_1_Label");
			this.Part3_4_1_Label.Name = "Part3_4_1_Label";
			// 
			// ksIndexLabel
			// 
			this.ksIndexLabel.IndexCoeff = 0.9D;
			this.ksIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.ksIndexLabel, "ksIndexLabel");
			this.ksIndexLabel.Name = "ksIndexLabel";
			// 
			// mikroIndexLabel
			// 
			this.mikroIndexLabel.IndexCoeff = 0.9D;
			this.mikroIndexLabel.LeftAlign = false;
			resources.ApplyResources(this.mikroIndexLabel, "mikroIndexLabel");
			this.mikroIndexLabel.Name = "mikroIndexLabel";
			// 
			// CategoryOnSherComboBox
			// 
			this.CategoryOnSherComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CategoryOnSherComboBox.FormattingEnabled = true;
			this.CategoryOnSherComboBox.Items.AddRange(new object[] {
            resources.GetString("CategoryOnSherComboBox.Items"),
            resources.GetString("CategoryOnSherComboBox.Items1"),
            resources.GetString("CategoryOnSherComboBox.Items2")});
			resources.ApplyResources(this.CategoryOnSherComboBox, "CategoryOnSherComboBox");
			this.CategoryOnSherComboBox.Name = "CategoryOnSherComboBox";
			this.CategoryOnSherComboBox.SelectedIndexChanged += new System.EventHandler(this.CategoryOnSherComboBox_SelectedIndexChanged);
			// 
			// FactorEdit
			// 
			this.FactorEdit.BackColor = System.Drawing.Color.LightCoral;
			this.FactorEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.FactorEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.FactorEdit.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.FactorEdit.Complex = false;
			this.FactorEdit.ComplexSeparator = "\u00A0";
			this.FactorEdit.ComplexSpaceSeparator = false;
			this.FactorEdit.ComplexUnitOnEnd = false;
			this.FactorEdit.CorrectValue = "";
			this.FactorEdit.DataType = REX.Controls.Common.EControlType.NumNonnegative;
			this.FactorEdit.Epsilon = 0D;
			this.FactorEdit.InvalidCharacters = "";
			resources.ApplyResources(this.FactorEdit, "FactorEdit");
			this.FactorEdit.MaxTokens = 0;
			this.FactorEdit.MinTokens = 0;
			this.FactorEdit.Name = "FactorEdit";
			this.FactorEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ResetValue;
			this.FactorEdit.OriginalTextOnEnter = true;
			this.FactorEdit.RangeMax = 0D;
			this.FactorEdit.RangeMin = 0D;
			this.FactorEdit.RememberCorrect = true;
			this.FactorEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Base;
			this.FactorEdit.RoundingIncrement = 0.01D;
			this.FactorEdit.Separator = ",";
			this.FactorEdit.Tag = "UC_None";
			// 
			// ShearFactorEdit
			// 
			this.ShearFactorEdit.BackColor = System.Drawing.Color.LightCoral;
			this.ShearFactorEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
			this.ShearFactorEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
			this.ShearFactorEdit.ColorBackgroundStandard = System.Drawing.Color.LightGray;
			this.ShearFactorEdit.Complex = false;
			this.ShearFactorEdit.ComplexSeparator = "\u00A0";
			this.ShearFactorEdit.ComplexSpaceSeparator = false;
			this.ShearFactorEdit.ComplexUnitOnEnd = false;
			this.ShearFactorEdit.CorrectValue = "";
			this.ShearFactorEdit.DataType = REX.Controls.Common.EControlType.NumNonnegative;
			this.ShearFactorEdit.Epsilon = 0D;
			this.ShearFactorEdit.InvalidCharacters = "";
			resources.ApplyResources(this.ShearFactorEdit, "ShearFactorEdit");
			this.ShearFactorEdit.MaxTokens = 0;
			this.ShearFactorEdit.MinTokens = 0;
			this.ShearFactorEdit.Name = "ShearFactorEdit";
			this.ShearFactorEdit.OnDisableAction = REX.Controls.Common.EOnDisable.ResetValue;
			this.ShearFactorEdit.OriginalTextOnEnter = true;
			this.ShearFactorEdit.RangeMax = 0D;
			this.ShearFactorEdit.RangeMin = 0D;
			this.ShearFactorEdit.RememberCorrect = true;
			this.ShearFactorEdit.RoundingFractional = REX.Controls.Common.EFractialRound.Base;
			this.ShearFactorEdit.RoundingIncrement = 0.01D;
			this.ShearFactorEdit.Separator = ",";
			this.ShearFactorEdit.Tag = "UC_None";
			// 
			// FactorLabel
			// 
			resources.ApplyResources(this.FactorLabel, "FactorLabel");
			this.FactorLabel.Name = "FactorLabel";
			// 
			// ShearFactorLabel
			// 
			resources.ApplyResources(this.ShearFactorLabel, "ShearFactorLabel");
			this.ShearFactorLabel.Name = "ShearFactorLabel";
			// 
			// CategoryOnShearLabel
			// 
			resources.ApplyResources(this.CategoryOnShearLabel, "CategoryOnShearLabel");
			this.CategoryOnShearLabel.Name = "CategoryOnShearLabel";
			// 
			// UserControlCodeParamsEC32
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DiffParametersGroupBox);
			this.Controls.Add(this.paramRigidGroupBox);
			this.Controls.Add(this.globalAnalTypeGroupBox);
			this.Name = "UserControlCodeParamsEC32";
			this.globalAnalTypeGroupBox.ResumeLayout(false);
			this.globalAnalTypeGroupBox.PerformLayout();
			this.paramRigidGroupBox.ResumeLayout(false);
			this.paramRigidGroupBox.PerformLayout();
			this.DiffParametersGroupBox.ResumeLayout(false);
			this.DiffParametersGroupBox.PerformLayout();
			this.ResumeLayout(false);

        }
		#endregion
	}
}
