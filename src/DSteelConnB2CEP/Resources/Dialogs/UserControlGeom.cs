/*
 * Builds the geometry tab for a steel joint and moves its values between the shared ThisData model
 * and the controls, in Robot, ASD or code-independent mode. After the designer code runs, the
 * InitializeControl_ methods register the length boxes with DFM and place mode-specific element
 * controls in the panels. SetLayout_ fills the material list and, in Robot mode, hooks the profile
 * buttons. SetDialog_ loads ThisData into the controls while onSetDialogFlag mutes their change
 * handlers, then replays one radio handler. SetData_ writes the angle and joint type back. The
 * radio handlers keep m_welded and ThisData.Global.isBolted together, redraw the previews on this
 * and four other tabs, and toggle layout items L3, L4 and L7.
 */
using System;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    /// <summary>
    /// Geometry tab: member dimensions, joint angle, welded or bolted fixing, and one default
    /// material for plates, brackets and stiffeners. Its handlers also refresh the previews and tab
    /// visibility on the dependent tabs.
    /// </summary>
    internal class UserControlGeom : UserControlBaseClass
    {
        #region Generated Method

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeom));
            this.mainElemGroup = new System.Windows.Forms.GroupBox();
            this.rcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.twcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bfcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.columnElemPanel = new System.Windows.Forms.Panel();
            this.rcTextLabel = new System.Windows.Forms.Label();
            this.tfcTextLabel = new System.Windows.Forms.Label();
            this.twcTextLabel = new System.Windows.Forms.Label();
            this.bcTextLabel = new System.Windows.Forms.Label();
            this.hcTextLabel = new System.Windows.Forms.Label();
            this.hcEdit = new REX.Controls.Forms.REXEditBox();
            this.rcEdit = new REX.Controls.Forms.REXEditBox();
            this.bcEdit = new REX.Controls.Forms.REXEditBox();
            this.tfcEdit = new REX.Controls.Forms.REXEditBox();
            this.twcEdit = new REX.Controls.Forms.REXEditBox();
            this.fixTypeGroup = new System.Windows.Forms.GroupBox();
            this.weldedRadio = new System.Windows.Forms.RadioButton();
            this.boltedRadio = new System.Windows.Forms.RadioButton();
            this.secondElemGroup = new System.Windows.Forms.GroupBox();
            this.rbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tfbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.twbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.bfbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.hbIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.beamElemPanel = new System.Windows.Forms.Panel();
            this.angleLabel = new System.Windows.Forms.Label();
            this.rbTextLabel = new System.Windows.Forms.Label();
            this.tfbTextLabel = new System.Windows.Forms.Label();
            this.angleLabel2 = new System.Windows.Forms.Label();
            this.twbTextLabel = new System.Windows.Forms.Label();
            this.hbEdit = new REX.Controls.Forms.REXEditBox();
            this.bbTextLabel = new System.Windows.Forms.Label();
            this.angleEditBox = new REX.Controls.Forms.REXEditBox();
            this.rbEdit = new REX.Controls.Forms.REXEditBox();
            this.hbTextLabel = new System.Windows.Forms.Label();
            this.bbEdit = new REX.Controls.Forms.REXEditBox();
            this.twbEdit = new REX.Controls.Forms.REXEditBox();
            this.angleLabel3 = new System.Windows.Forms.Label();
            this.tfbEdit = new REX.Controls.Forms.REXEditBox();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.elemsMaterCheckBox = new System.Windows.Forms.CheckBox();
            this.elemsMaterCombo = new System.Windows.Forms.ComboBox();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.mainElemGroup.SuspendLayout();
            this.fixTypeGroup.SuspendLayout();
            this.secondElemGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainElemGroup
            // 
            this.mainElemGroup.Controls.Add(this.rcIndexLabel);
            this.mainElemGroup.Controls.Add(this.tfcIndexLabel);
            this.mainElemGroup.Controls.Add(this.twcIndexLabel);
            this.mainElemGroup.Controls.Add(this.bfcIndexLabel);
            this.mainElemGroup.Controls.Add(this.hcIndexLabel);
            this.mainElemGroup.Controls.Add(this.columnElemPanel);
            this.mainElemGroup.Controls.Add(this.rcTextLabel);
            this.mainElemGroup.Controls.Add(this.tfcTextLabel);
            this.mainElemGroup.Controls.Add(this.twcTextLabel);
            this.mainElemGroup.Controls.Add(this.bcTextLabel);
            this.mainElemGroup.Controls.Add(this.hcTextLabel);
            this.mainElemGroup.Controls.Add(this.hcEdit);
            this.mainElemGroup.Controls.Add(this.rcEdit);
            this.mainElemGroup.Controls.Add(this.bcEdit);
            this.mainElemGroup.Controls.Add(this.tfcEdit);
            this.mainElemGroup.Controls.Add(this.twcEdit);
            this.mainElemGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.mainElemGroup, "mainElemGroup");
            this.mainElemGroup.Name = "mainElemGroup";
            this.mainElemGroup.TabStop = false;
            // 
            // rcIndexLabel
            // 
            this.rcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.rcIndexLabel.IndexCoeff = 0.9;
            this.rcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rcIndexLabel, "rcIndexLabel");
            this.rcIndexLabel.Name = "rcIndexLabel";
            // 
            // tfcIndexLabel
            // 
            this.tfcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tfcIndexLabel.IndexCoeff = 0.9;
            this.tfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfcIndexLabel, "tfcIndexLabel");
            this.tfcIndexLabel.Name = "tfcIndexLabel";
            // 
            // twcIndexLabel
            // 
            this.twcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.twcIndexLabel.IndexCoeff = 0.9;
            this.twcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twcIndexLabel, "twcIndexLabel");
            this.twcIndexLabel.Name = "twcIndexLabel";
            // 
            // bfcIndexLabel
            // 
            this.bfcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.bfcIndexLabel.IndexCoeff = 0.9;
            this.bfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfcIndexLabel, "bfcIndexLabel");
            this.bfcIndexLabel.Name = "bfcIndexLabel";
            // 
            // hcIndexLabel
            // 
            this.hcIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.hcIndexLabel.IndexCoeff = 0.9;
            this.hcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hcIndexLabel, "hcIndexLabel");
            this.hcIndexLabel.Name = "hcIndexLabel";
            // 
            // columnElemPanel
            // 
            resources.ApplyResources(this.columnElemPanel, "columnElemPanel");
            this.columnElemPanel.Name = "columnElemPanel";
            // 
            // rcTextLabel
            // 
            resources.ApplyResources(this.rcTextLabel, "rcTextLabel");
            this.rcTextLabel.Name = "rcTextLabel";
            // 
            // tfcTextLabel
            // 
            resources.ApplyResources(this.tfcTextLabel, "tfcTextLabel");
            this.tfcTextLabel.Name = "tfcTextLabel";
            // 
            // twcTextLabel
            // 
            resources.ApplyResources(this.twcTextLabel, "twcTextLabel");
            this.twcTextLabel.Name = "twcTextLabel";
            // 
            // bcTextLabel
            // 
            resources.ApplyResources(this.bcTextLabel, "bcTextLabel");
            this.bcTextLabel.Name = "bcTextLabel";
            // 
            // hcTextLabel
            // 
            resources.ApplyResources(this.hcTextLabel, "hcTextLabel");
            this.hcTextLabel.Name = "hcTextLabel";
            // 
            // hcEdit
            // 
            this.hcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.hcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hcEdit.Complex = false;
            this.hcEdit.ComplexSeparator = "\u00a0";
            this.hcEdit.ComplexSpaceSeparator = false;
            this.hcEdit.ComplexUnitOnEnd = false;
            this.hcEdit.CorrectValue = "";
            this.hcEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.hcEdit, "hcEdit");
            this.hcEdit.Epsilon = 0;
            this.hcEdit.InvalidCharacters = "";
            this.hcEdit.MaxTokens = 0;
            this.hcEdit.MinTokens = 0;
            this.hcEdit.Name = "hcEdit";
            this.hcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.hcEdit.OriginalTextOnEnter = true;
            this.hcEdit.RangeMax = 0;
            this.hcEdit.RangeMin = 0;
            this.hcEdit.RememberCorrect = true;
            this.hcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.hcEdit.RoundingIncrement = 1e-08;
            this.hcEdit.Separator = ".";
            this.hcEdit.Tag = "UC_SectionDim";
            // 
            // rcEdit
            // 
            this.rcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.rcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rcEdit.Complex = false;
            this.rcEdit.ComplexSeparator = "\u00a0";
            this.rcEdit.ComplexSpaceSeparator = false;
            this.rcEdit.ComplexUnitOnEnd = false;
            this.rcEdit.CorrectValue = "";
            this.rcEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.rcEdit, "rcEdit");
            this.rcEdit.Epsilon = 0;
            this.rcEdit.InvalidCharacters = "";
            this.rcEdit.MaxTokens = 0;
            this.rcEdit.MinTokens = 0;
            this.rcEdit.Name = "rcEdit";
            this.rcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.rcEdit.OriginalTextOnEnter = true;
            this.rcEdit.RangeMax = 0;
            this.rcEdit.RangeMin = 0;
            this.rcEdit.RememberCorrect = true;
            this.rcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.rcEdit.RoundingIncrement = 0.01;
            this.rcEdit.Separator = ",";
            this.rcEdit.Tag = "UC_SectionDim";
            // 
            // bcEdit
            // 
            this.bcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.bcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bcEdit.Complex = false;
            this.bcEdit.ComplexSeparator = "\u00a0";
            this.bcEdit.ComplexSpaceSeparator = false;
            this.bcEdit.ComplexUnitOnEnd = false;
            this.bcEdit.CorrectValue = "";
            this.bcEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.bcEdit, "bcEdit");
            this.bcEdit.Epsilon = 0;
            this.bcEdit.InvalidCharacters = "";
            this.bcEdit.MaxTokens = 0;
            this.bcEdit.MinTokens = 0;
            this.bcEdit.Name = "bcEdit";
            this.bcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.bcEdit.OriginalTextOnEnter = true;
            this.bcEdit.RangeMax = 0;
            this.bcEdit.RangeMin = 0;
            this.bcEdit.RememberCorrect = true;
            this.bcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.bcEdit.RoundingIncrement = 0.01;
            this.bcEdit.Separator = ",";
            this.bcEdit.Tag = "UC_SectionDim";
            // 
            // tfcEdit
            // 
            this.tfcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.tfcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfcEdit.Complex = false;
            this.tfcEdit.ComplexSeparator = "\u00a0";
            this.tfcEdit.ComplexSpaceSeparator = false;
            this.tfcEdit.ComplexUnitOnEnd = false;
            this.tfcEdit.CorrectValue = "";
            this.tfcEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.tfcEdit, "tfcEdit");
            this.tfcEdit.Epsilon = 0;
            this.tfcEdit.InvalidCharacters = "";
            this.tfcEdit.MaxTokens = 0;
            this.tfcEdit.MinTokens = 0;
            this.tfcEdit.Name = "tfcEdit";
            this.tfcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.tfcEdit.OriginalTextOnEnter = true;
            this.tfcEdit.RangeMax = 0;
            this.tfcEdit.RangeMin = 0;
            this.tfcEdit.RememberCorrect = true;
            this.tfcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.tfcEdit.RoundingIncrement = 0.01;
            this.tfcEdit.Separator = ",";
            this.tfcEdit.Tag = "UC_SectionDim";
            // 
            // twcEdit
            // 
            this.twcEdit.BackColor = System.Drawing.SystemColors.Window;
            this.twcEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twcEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twcEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twcEdit.Complex = false;
            this.twcEdit.ComplexSeparator = "\u00a0";
            this.twcEdit.ComplexSpaceSeparator = false;
            this.twcEdit.ComplexUnitOnEnd = false;
            this.twcEdit.CorrectValue = "";
            this.twcEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.twcEdit, "twcEdit");
            this.twcEdit.Epsilon = 0;
            this.twcEdit.InvalidCharacters = "";
            this.twcEdit.MaxTokens = 0;
            this.twcEdit.MinTokens = 0;
            this.twcEdit.Name = "twcEdit";
            this.twcEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.twcEdit.OriginalTextOnEnter = true;
            this.twcEdit.RangeMax = 0;
            this.twcEdit.RangeMin = 0;
            this.twcEdit.RememberCorrect = true;
            this.twcEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.twcEdit.RoundingIncrement = 0.01;
            this.twcEdit.Separator = ",";
            this.twcEdit.Tag = "UC_SectionDim";
            // 
            // fixTypeGroup
            // 
            this.fixTypeGroup.BackColor = System.Drawing.SystemColors.Control;
            this.fixTypeGroup.Controls.Add(this.weldedRadio);
            this.fixTypeGroup.Controls.Add(this.boltedRadio);
            this.fixTypeGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.fixTypeGroup, "fixTypeGroup");
            this.fixTypeGroup.Name = "fixTypeGroup";
            this.fixTypeGroup.TabStop = false;
            // 
            // weldedRadio
            // 
            resources.ApplyResources(this.weldedRadio, "weldedRadio");
            this.weldedRadio.Name = "weldedRadio";
            this.weldedRadio.TabStop = true;
            this.weldedRadio.UseVisualStyleBackColor = true;
            this.weldedRadio.CheckedChanged += new System.EventHandler(this.weldedRadio_CheckedChanged);
            // 
            // boltedRadio
            // 
            resources.ApplyResources(this.boltedRadio, "boltedRadio");
            this.boltedRadio.Name = "boltedRadio";
            this.boltedRadio.TabStop = true;
            this.boltedRadio.UseVisualStyleBackColor = true;
            this.boltedRadio.CheckedChanged += new System.EventHandler(this.boldedRadio_CheckedChanged);
            // 
            // secondElemGroup
            // 
            this.secondElemGroup.Controls.Add(this.rbIndexLabel);
            this.secondElemGroup.Controls.Add(this.tfbIndexLabel);
            this.secondElemGroup.Controls.Add(this.twbIndexLabel);
            this.secondElemGroup.Controls.Add(this.bfbIndexLabel);
            this.secondElemGroup.Controls.Add(this.hbIndexLabel);
            this.secondElemGroup.Controls.Add(this.beamElemPanel);
            this.secondElemGroup.Controls.Add(this.angleLabel);
            this.secondElemGroup.Controls.Add(this.rbTextLabel);
            this.secondElemGroup.Controls.Add(this.tfbTextLabel);
            this.secondElemGroup.Controls.Add(this.angleLabel2);
            this.secondElemGroup.Controls.Add(this.twbTextLabel);
            this.secondElemGroup.Controls.Add(this.hbEdit);
            this.secondElemGroup.Controls.Add(this.bbTextLabel);
            this.secondElemGroup.Controls.Add(this.angleEditBox);
            this.secondElemGroup.Controls.Add(this.rbEdit);
            this.secondElemGroup.Controls.Add(this.hbTextLabel);
            this.secondElemGroup.Controls.Add(this.bbEdit);
            this.secondElemGroup.Controls.Add(this.twbEdit);
            this.secondElemGroup.Controls.Add(this.angleLabel3);
            this.secondElemGroup.Controls.Add(this.tfbEdit);
            this.secondElemGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.secondElemGroup, "secondElemGroup");
            this.secondElemGroup.Name = "secondElemGroup";
            this.secondElemGroup.TabStop = false;
            // 
            // rbIndexLabel
            // 
            this.rbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.rbIndexLabel.IndexCoeff = 0.9;
            this.rbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rbIndexLabel, "rbIndexLabel");
            this.rbIndexLabel.Name = "rbIndexLabel";
            // 
            // tfbIndexLabel
            // 
            this.tfbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.tfbIndexLabel.IndexCoeff = 0.9;
            this.tfbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfbIndexLabel, "tfbIndexLabel");
            this.tfbIndexLabel.Name = "tfbIndexLabel";
            // 
            // twbIndexLabel
            // 
            this.twbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.twbIndexLabel.IndexCoeff = 0.9;
            this.twbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twbIndexLabel, "twbIndexLabel");
            this.twbIndexLabel.Name = "twbIndexLabel";
            // 
            // bfbIndexLabel
            // 
            this.bfbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.bfbIndexLabel.IndexCoeff = 0.9;
            this.bfbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfbIndexLabel, "bfbIndexLabel");
            this.bfbIndexLabel.Name = "bfbIndexLabel";
            // 
            // hbIndexLabel
            // 
            this.hbIndexLabel.BackColor = System.Drawing.SystemColors.Control;
            this.hbIndexLabel.IndexCoeff = 0.9;
            this.hbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hbIndexLabel, "hbIndexLabel");
            this.hbIndexLabel.Name = "hbIndexLabel";
            // 
            // beamElemPanel
            // 
            resources.ApplyResources(this.beamElemPanel, "beamElemPanel");
            this.beamElemPanel.Name = "beamElemPanel";
            // 
            // angleLabel
            // 
            resources.ApplyResources(this.angleLabel, "angleLabel");
            this.angleLabel.Name = "angleLabel";
            // 
            // rbTextLabel
            // 
            resources.ApplyResources(this.rbTextLabel, "rbTextLabel");
            this.rbTextLabel.Name = "rbTextLabel";
            // 
            // tfbTextLabel
            // 
            resources.ApplyResources(this.tfbTextLabel, "tfbTextLabel");
            this.tfbTextLabel.Name = "tfbTextLabel";
            // 
            // angleLabel2
            // 
            resources.ApplyResources(this.angleLabel2, "angleLabel2");
            this.angleLabel2.Name = "angleLabel2";
            // 
            // twbTextLabel
            // 
            resources.ApplyResources(this.twbTextLabel, "twbTextLabel");
            this.twbTextLabel.Name = "twbTextLabel";
            // 
            // hbEdit
            // 
            this.hbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.hbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.hbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hbEdit.Complex = false;
            this.hbEdit.ComplexSeparator = "\u00a0";
            this.hbEdit.ComplexSpaceSeparator = false;
            this.hbEdit.ComplexUnitOnEnd = false;
            this.hbEdit.CorrectValue = "";
            this.hbEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.hbEdit, "hbEdit");
            this.hbEdit.Epsilon = 0;
            this.hbEdit.InvalidCharacters = "";
            this.hbEdit.MaxTokens = 0;
            this.hbEdit.MinTokens = 0;
            this.hbEdit.Name = "hbEdit";
            this.hbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.hbEdit.OriginalTextOnEnter = true;
            this.hbEdit.RangeMax = 0;
            this.hbEdit.RangeMin = 0;
            this.hbEdit.RememberCorrect = true;
            this.hbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.hbEdit.RoundingIncrement = 0.01;
            this.hbEdit.Separator = ",";
            this.hbEdit.Tag = "UC_SectionDim";
            // 
            // bbTextLabel
            // 
            resources.ApplyResources(this.bbTextLabel, "bbTextLabel");
            this.bbTextLabel.Name = "bbTextLabel";
            // 
            // angleEditBox
            // 
            this.angleEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.angleEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.angleEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.angleEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.angleEditBox.Complex = false;
            this.angleEditBox.ComplexSeparator = "\u00a0";
            this.angleEditBox.ComplexSpaceSeparator = false;
            this.angleEditBox.ComplexUnitOnEnd = false;
            this.angleEditBox.CorrectValue = "";
            this.angleEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.angleEditBox.Epsilon = 0;
            this.angleEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.angleEditBox, "angleEditBox");
            this.angleEditBox.MaxTokens = 0;
            this.angleEditBox.MinTokens = 0;
            this.angleEditBox.Name = "angleEditBox";
            this.angleEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.angleEditBox.OriginalTextOnEnter = true;
            this.angleEditBox.RangeMax = 0;
            this.angleEditBox.RangeMin = 0;
            this.angleEditBox.RememberCorrect = true;
            this.angleEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.angleEditBox.RoundingIncrement = 0.01;
            this.angleEditBox.Separator = ",";
            this.angleEditBox.Tag = "UC_Angle";
            // 
            // rbEdit
            // 
            this.rbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.rbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.rbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rbEdit.Complex = false;
            this.rbEdit.ComplexSeparator = "\u00a0";
            this.rbEdit.ComplexSpaceSeparator = false;
            this.rbEdit.ComplexUnitOnEnd = false;
            this.rbEdit.CorrectValue = "";
            this.rbEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.rbEdit, "rbEdit");
            this.rbEdit.Epsilon = 0;
            this.rbEdit.InvalidCharacters = "";
            this.rbEdit.MaxTokens = 0;
            this.rbEdit.MinTokens = 0;
            this.rbEdit.Name = "rbEdit";
            this.rbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.rbEdit.OriginalTextOnEnter = true;
            this.rbEdit.RangeMax = 0;
            this.rbEdit.RangeMin = 0;
            this.rbEdit.RememberCorrect = true;
            this.rbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.rbEdit.RoundingIncrement = 0.01;
            this.rbEdit.Separator = ",";
            this.rbEdit.Tag = "UC_SectionDim";
            // 
            // hbTextLabel
            // 
            resources.ApplyResources(this.hbTextLabel, "hbTextLabel");
            this.hbTextLabel.Name = "hbTextLabel";
            // 
            // bbEdit
            // 
            this.bbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.bbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.bbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bbEdit.Complex = false;
            this.bbEdit.ComplexSeparator = "\u00a0";
            this.bbEdit.ComplexSpaceSeparator = false;
            this.bbEdit.ComplexUnitOnEnd = false;
            this.bbEdit.CorrectValue = "";
            this.bbEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.bbEdit, "bbEdit");
            this.bbEdit.Epsilon = 0;
            this.bbEdit.InvalidCharacters = "";
            this.bbEdit.MaxTokens = 0;
            this.bbEdit.MinTokens = 0;
            this.bbEdit.Name = "bbEdit";
            this.bbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.bbEdit.OriginalTextOnEnter = true;
            this.bbEdit.RangeMax = 0;
            this.bbEdit.RangeMin = 0;
            this.bbEdit.RememberCorrect = true;
            this.bbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.bbEdit.RoundingIncrement = 0.01;
            this.bbEdit.Separator = ",";
            this.bbEdit.Tag = "UC_SectionDim";
            // 
            // twbEdit
            // 
            this.twbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.twbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.twbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twbEdit.Complex = false;
            this.twbEdit.ComplexSeparator = "\u00a0";
            this.twbEdit.ComplexSpaceSeparator = false;
            this.twbEdit.ComplexUnitOnEnd = false;
            this.twbEdit.CorrectValue = "";
            this.twbEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.twbEdit, "twbEdit");
            this.twbEdit.Epsilon = 0;
            this.twbEdit.InvalidCharacters = "";
            this.twbEdit.MaxTokens = 0;
            this.twbEdit.MinTokens = 0;
            this.twbEdit.Name = "twbEdit";
            this.twbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.twbEdit.OriginalTextOnEnter = true;
            this.twbEdit.RangeMax = 0;
            this.twbEdit.RangeMin = 0;
            this.twbEdit.RememberCorrect = true;
            this.twbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.twbEdit.RoundingIncrement = 0.01;
            this.twbEdit.Separator = ",";
            this.twbEdit.Tag = "UC_SectionDim";
            // 
            // angleLabel3
            // 
            resources.ApplyResources(this.angleLabel3, "angleLabel3");
            this.angleLabel3.Name = "angleLabel3";
            // 
            // tfbEdit
            // 
            this.tfbEdit.BackColor = System.Drawing.SystemColors.Window;
            this.tfbEdit.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfbEdit.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.tfbEdit.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfbEdit.Complex = false;
            this.tfbEdit.ComplexSeparator = "\u00a0";
            this.tfbEdit.ComplexSpaceSeparator = false;
            this.tfbEdit.ComplexUnitOnEnd = false;
            this.tfbEdit.CorrectValue = "";
            this.tfbEdit.DataType = REX.Controls.Common.EControlType.Double;
            resources.ApplyResources(this.tfbEdit, "tfbEdit");
            this.tfbEdit.Epsilon = 0;
            this.tfbEdit.InvalidCharacters = "";
            this.tfbEdit.MaxTokens = 0;
            this.tfbEdit.MinTokens = 0;
            this.tfbEdit.Name = "tfbEdit";
            this.tfbEdit.OnDisableAction = REX.Controls.Common.EOnDisable.UseZero;
            this.tfbEdit.OriginalTextOnEnter = true;
            this.tfbEdit.RangeMax = 0;
            this.tfbEdit.RangeMin = 0;
            this.tfbEdit.RememberCorrect = true;
            this.tfbEdit.RoundingFractional = REX.Controls.Common.EFractialRound.ToNearest;
            this.tfbEdit.RoundingIncrement = 0.01;
            this.tfbEdit.Separator = ",";
            this.tfbEdit.Tag = "UC_SectionDim";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // elemsMaterCheckBox
            // 
            resources.ApplyResources(this.elemsMaterCheckBox, "elemsMaterCheckBox");
            this.elemsMaterCheckBox.Name = "elemsMaterCheckBox";
            this.elemsMaterCheckBox.UseVisualStyleBackColor = true;
            this.elemsMaterCheckBox.CheckedChanged += new System.EventHandler(this.elemsMaterCheckBox_CheckedChanged);
            // 
            // elemsMaterCombo
            // 
            this.elemsMaterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.elemsMaterCombo.DropDownWidth = 118;
            this.elemsMaterCombo.FormattingEnabled = true;
            resources.ApplyResources(this.elemsMaterCombo, "elemsMaterCombo");
            this.elemsMaterCombo.Name = "elemsMaterCombo";
            this.elemsMaterCombo.SelectedIndexChanged += new System.EventHandler(this.elemsMaterCombo_SelectedIndexChanged);
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // UserControlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.elemsMaterCombo);
            this.Controls.Add(this.elemsMaterCheckBox);
            this.Controls.Add(this.secondElemGroup);
            this.Controls.Add(this.fixTypeGroup);
            this.Controls.Add(this.mainElemGroup);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserControlGeom";
            this.mainElemGroup.ResumeLayout(false);
            this.mainElemGroup.PerformLayout();
            this.fixTypeGroup.ResumeLayout(false);
            this.fixTypeGroup.PerformLayout();
            this.secondElemGroup.ResumeLayout(false);
            this.secondElemGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Created only by InitializeControl_Robot and used only by the Robot methods, so it stays
        /// null in the other modes.
        /// </summary>
        public Common.Robot.Components.UserControlJointNoName m_ControlRobotJointNoName;
        /// <summary>
        /// This holds the opposite of ThisData.Global.isBolted and selects the welded or bolted
        /// preview image.
        /// </summary>
        private bool m_welded = false;
        /// <summary>
        /// Main-member control, created in InitializeControl_CodeIndependent and also used by
        /// SetDialog_ASD; it is shown in columnElemPanel.
        /// </summary>
        private UserControlRevitElem m_ControlMainElem;
        /// <summary>
        /// Second-member control, created next to m_ControlMainElem and shown in beamElemPanel.
        /// </summary>
        private UserControlRevitElem m_ControlSecondElem;
        /// <summary>
        /// Robot column control, created in InitializeControl_Robot; SetLayout_Robot hooks its
        /// profile button to sectionButton_Click.
        /// </summary>
        private Common.Robot.Components.UserControlRobotElemWithLabels m_ControlColumnElem;
        /// <summary>
        /// Robot beam control; like the column control, it receives ThisData.Column as its second
        /// profile in a beam-to-beam joint.
        /// </summary>
        private Common.Robot.Components.UserControlRobotElemWithLabels m_ControlBeamElem;
        /// <summary>
        /// True only while SetDialog_Common writes stored values into the controls; every change
        /// handler in this class returns at once while it is set.
        /// </summary>
        private bool onSetDialogFlag;

        /// <summary>
        /// The base class receives the extension; the ThisExtension, ThisData and DFM members used
        /// throughout come through it.
        /// </summary>
        public UserControlGeom(Common.REXExtension Ext)
            : base(Ext)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // This must follow InitializeComponent, because the mode-specific setup adds controls
            // into columnElemPanel, beamElemPanel and jointNoNamePanel.
            InitializeControl();
        }

        #region Event Handlers

        /// <summary>
        /// OnClick event raised when user clicks "Profile" button.
        /// </summary>
        /// <param name="sender">A object where event comes from.</param>
        /// <param name="e">Arguments of event.</param>
        private void sectionButton_Click(object sender, EventArgs e)
        {
            // This runs when the profile button of either Robot element control is clicked, after
            // SetLayout_Robot has added the handler; the brackets tab is resized before the plates
            // tab.
            ThisExtension.ControlBrackets.SetBracketWidth();
            ThisExtension.ControlPlates.SetPlateWidth();
        }

        /// <summary>
        /// Changed connection type to bolted joint
        /// </summary>
        /// <param name="sender">A object where event comes from.</param>
        /// <param name="e">Arguments of event.</param>
        private void boldedRadio_CheckedChanged(object sender, EventArgs e)
        {
            // During SetDialog_Common this returns before any state changes; SetDialog_Common
            // calls the handler itself afterwards, once the flag is cleared.
            if (onSetDialogFlag)
                return;

            // m_welded must be set before SetProperPicture, which chooses the bolted or welded
            // image from it.
            m_welded = false;
            // This is set before SetProperPicture, because the other tabs refresh their pictures
            // from there and may read the joint type from ThisData.
            ThisData.Global.isBolted = true;

            SetProperPicture();
            // CheckedChanged fires both for the button being checked and for the one being
            // unchecked. These lines read boltedRadio.Checked rather than the event, so either
            // handler gives the same visibility.
            ThisExtension.Layout.GetItem("L3").Visible = boltedRadio.Checked;
            ThisExtension.Layout.GetItem("L4").Visible = boltedRadio.Checked;
            // L7 is toggled only in Robot context with this check code. Otherwise its visibility
            // is left as it was.
            if (IsRobotContext && ThisConnectionExtension.CodeNumber == (Common.Steel.Connections.JointCodeNumber)Common.RConnectCode.CheckCode.RIS_B2_CHECK)
            {
                ThisExtension.Layout.GetItem("L7").Visible = boltedRadio.Checked;
            }

            // The visibility changes above take effect only after Setup.
            ThisExtension.Layout.Setup();
        }
        /// <summary>
        /// Changed connection type to welded joint
        /// </summary>
        /// <param name="sender">A object where event comes from.</param>
        /// <param name="e">Arguments of event.</param>
        private void weldedRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as in the bolted handler; loaded values are applied by SetDialog_Common,
            // not here.
            if (onSetDialogFlag)
                return;

            // This is the reverse of the bolted handler: m_welded true and isBolted false select
            // the welded preview and the welded data state.
            m_welded = true;
            ThisData.Global.isBolted = false;

            SetProperPicture();
            // This is the mirror of the bolted handler: !weldedRadio.Checked equals
            // boltedRadio.Checked while exactly one button is checked.
            ThisExtension.Layout.GetItem("L3").Visible = !weldedRadio.Checked;
            ThisExtension.Layout.GetItem("L4").Visible = !weldedRadio.Checked;
            if (IsRobotContext && ThisConnectionExtension.CodeNumber == (Common.Steel.Connections.JointCodeNumber)Common.RConnectCode.CheckCode.RIS_B2_CHECK)
            {
                ThisExtension.Layout.GetItem("L7").Visible = !weldedRadio.Checked;
            }

            // Each run of either handler ends with one Setup call, so the L3, L4 and L7 changes
            // above are applied together.
            ThisExtension.Layout.Setup();
        }

        /// <summary>
        /// Change material of elements checkbox
        /// </summary>
        /// <param name="sender">A object where event comes from.</param>
        /// <param name="e">Arguments of event.</param>
        private void elemsMaterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Without this guard, restoring the check box in SetDialog_Common would write the flag
            // back and push materials to the other tabs.
            if (onSetDialogFlag)
                return;

            var chBox = sender as System.Windows.Forms.CheckBox;
            // The sender must be the check box; this is wired only to its CheckedChanged event.
            ThisData.Global.isDefComponentMaterialSet = chBox.Checked;
            // SetMaterCombos updates the combo's enabled state from the new flag and pushes the
            // current material only when the flag is now true.
            SetMaterCombos();
        }

        /// <summary>
        /// Change combobox material of elements
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void elemsMaterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Restoring SelectedItem in SetDialog_Common raises this event; the guard stops it
            // from overwriting the stored name with itself.
            if (onSetDialogFlag)
                return;

            // The combo is a drop-down list, so Text is the selected item's text; the name is
            // stored, while SetMaterCombos passes the index to the other tabs.
            ThisData.Global.defComponentMaterialName = elemsMaterCombo.Text;
            SetMaterCombos();
        }

        /// <summary>
        /// Common code for set 
        /// </summary>
        private void SetMaterCombos()
        {
            // The enabled state is refreshed even when the flag is false, so unchecking the box
            // greys the combo without changing any part materials.
            EnableElemsMaterCombo();
            // This passes SelectedIndex, not the name, so the combo items must keep the order of
            // availableMaterials. With nothing selected the index is -1. When the flag is off, the
            // parts keep their own materials.
            if (ThisData.Global.isDefComponentMaterialSet)
            {
                // The plates, brackets and stiffeners tabs all receive the same index, so one
                // selection sets the material of all three part groups.
                ThisExtension.ControlPlates.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
                ThisExtension.ControlBrackets.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
                ThisExtension.ControlStiffeners.SetComponentMaterials(elemsMaterCombo.SelectedIndex);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Sets pictures for types of connection (bolted or welded).
        /// </summary>
        private void SetProperPicture()
        {
            // The canvas matches the picture box. Each image is drawn at the origin at its own
            // size. For any kneeType other than the two cases, the canvas is left blank.
            System.Drawing.Bitmap bmpMerged = new System.Drawing.Bitmap(pictureBox.Width, pictureBox.Height);
            // Anything drawn beyond the canvas is clipped, so an image larger than the picture box
            // shows only its top-left part.
            var merged = System.Drawing.Graphics.FromImage(bmpMerged);

            // kneeType chooses the image pair, and m_welded chooses the welded or bolted image
            // within that pair.
            switch (ThisData.Global.kneeType)
            {
                case Data.GlobalParams.Type.beam2beam:
                    if (m_welded)
                    {
                        merged.DrawImage(Properties.Resources.BMP_BC_geom_welded, 0, 0);
                    }
                    else
                    {
                        merged.DrawImage(Properties.Resources.BMP_BC_geom_bolted, 0, 0);
                    }
                    break;
                // The beam-to-column continuous joint uses its own image pair, different from the
                // beam-to-beam pair above.
                case Data.GlobalParams.Type.beam2column_continue:
                    if (m_welded)
                    {
                        merged.DrawImage(Properties.Resources.BMP_picture_geom_welds, 0, 0);
                    }
                    else
                    {
                        merged.DrawImage(Properties.Resources.BMP_picture_geom_bolds, 0, 0);
                    }
                    break;

            }

            // The previews on the brackets, welds, plates and stiffeners tabs are refreshed
            // together with this one, so every tab shows the same joint type.
            pictureBox.Image = bmpMerged;

            // This method is called from both radio handlers and from SetDialog_Common, so each of
            // those paths also redraws these four tabs.
            ThisExtension.ControlBrackets.SetProperPicture();
            ThisExtension.ControlWelds.SetProperPicture();
            ThisExtension.ControlPlates.SetProperPicture();
            ThisExtension.ControlStiffeners.SetProperPicture();
        }

        /// <summary>
        /// This reads the stored flag rather than the check box, so the combo's state is correct
        /// even before the check box is updated.
        /// </summary>
        private void EnableElemsMaterCombo()
        {
            elemsMaterCombo.Enabled = ThisData.Global.isDefComponentMaterialSet;
        }

        #endregion

        #region Code Specific Methods

        /// <summary>
        /// Initialize dialog in common for all code, called in InitializeDialog method
        /// </summary>
        protected override void InitializeControl_Common()
        {
            // All ten section dimension boxes share this length unit type. The angle box is
            // registered without one.
            Autodesk.REX.Framework.EUnitType unitLength = Autodesk.REX.Framework.EUnitType.UT_MAX_STANDARD + 2;

            // These boxes are later filled through DFM.SetDataBase in SetDialog_Common; column
            // boxes come first, then beam boxes, all with the same unit type.
            DFM.AddUnitObject(hcEdit, unitLength);
            DFM.AddUnitObject(bcEdit, unitLength);
            DFM.AddUnitObject(twcEdit, unitLength);
            DFM.AddUnitObject(tfcEdit, unitLength);
            DFM.AddUnitObject(rcEdit, unitLength);

            DFM.AddUnitObject(hbEdit, unitLength);
            DFM.AddUnitObject(bbEdit, unitLength);
            DFM.AddUnitObject(twbEdit, unitLength);
            DFM.AddUnitObject(tfbEdit, unitLength);
            DFM.AddUnitObject(rbEdit, unitLength);

            // The angle box's Tag is UC_Angle, while the ten section boxes use UC_SectionDim.
            DFM.AddUnitObject(angleEditBox);
        }

        /// <summary>
        /// Initialize dialog in code independent mode, called in InitializeDialog method
        /// </summary>
        protected override void InitializeControl_CodeIndependent()
        {
            // The unit registration is shared, so it runs before the mode-specific element
            // controls are created.
            InitializeControl_Common();

            //elements
            m_ControlMainElem = new UserControlRevitElem(ThisExtension, UserControlRevitElem.ElemType.MAIN);
            // MAIN goes into columnElemPanel and SECOND into beamElemPanel, matching the two group
            // boxes on the tab.
            m_ControlSecondElem = new UserControlRevitElem(ThisExtension, UserControlRevitElem.ElemType.SECOND);

            columnElemPanel.Controls.Add(m_ControlMainElem);
            beamElemPanel.Controls.Add(m_ControlSecondElem);
        }

        /// <summary>
        /// Initialize dialog if Robot is started, called in InitializeDialog method
        /// </summary>
        protected override void InitializeControl_Robot()
        {
            InitializeControl_Common();

            //elements
            m_ControlRobotJointNoName = new Common.Robot.Components.UserControlJointNoName(ThisExtension);
            // jointNoNamePanel is filled only here, so it stays empty outside Robot mode.
            jointNoNamePanel.Controls.Add(m_ControlRobotJointNoName);
            // The column and beam controls differ only in the Robot joint component type and the
            // panel that hosts them.
            m_ControlColumnElem = new Common.Robot.Components.UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_JCT_COLUMN);
            columnElemPanel.Controls.Add(m_ControlColumnElem);
            m_ControlBeamElem = new Common.Robot.Components.UserControlRobotElemWithLabels(ThisExtension, RobotOM.IRJointComponentType.I_JCT_BEAM);
            beamElemPanel.Controls.Add(m_ControlBeamElem);
        }

        /// <summary>
        /// Query method in common for all code.
        /// </summary>
        /// <param name="query">Query string.</param>
        /// <param name="args">Optional arguments.</param>
        /// <returns>Result of the query. NULL if the query is not valid for this class.</returns>
        protected override object Query_Common(string query, params object[] args)
        {
            // No query is answered by this tab: null is returned whatever the query string or
            // arguments.
            return null;
        }

        /// <summary>
        /// Set Data in common for all code. It is called from SetData()
        /// </summary>
        protected override void SetData_Common()
        {
            // The angle is read back in database units through DFM, the same way SetDialog_Common
            // writes it.
            ThisData.Beam.angle = this.ThisExtension.DFM.GetDataBase(angleEditBox);
            // Only the angle and joint type are written back here; the ten section boxes are
            // filled from ThisData but not read back in this method.
            ThisData.Global.isBolted = boltedRadio.Checked;
        }

        /// <summary>
        /// Set Data in code independent mode. It is called from SetData().
        /// </summary>
        protected override void SetData_CodeIndependent()
        {
            // Shared values are written first, then each element control writes its own member
            // data.
            SetData_Common();

            m_ControlMainElem.SetData();
            m_ControlSecondElem.SetData();
        }

        /// <summary>
        /// Set Data if Robot is started. It is called from SetData().
        /// </summary>
        protected override void SetData_Robot()
        {
            // Same order as in code-independent mode, with the joint-name control and the two
            // Robot element controls instead.
            SetData_Common();

            m_ControlRobotJointNoName.SetData();
            m_ControlColumnElem.SetData();
            m_ControlBeamElem.SetData();
        }

        /// <summary>
        /// Update dialog in common for all code. It is called from SetDialog()
        /// </summary>
        protected override void SetDialog_Common()
        {
            // Setting the radio buttons, combo and check box below raises their change events.
            // This flag makes those handlers return at once, so loading stored values does not
            // write them back into ThisData or push materials to the other tabs.
            onSetDialogFlag = true;

            // The five column boxes are filled from ThisData.Column.Dimens, converted by DFM from
            // database units for display.
            DFM.SetDataBase(hcEdit, ThisData.Column.Dimens.h);
            DFM.SetDataBase(bcEdit, ThisData.Column.Dimens.b);
            DFM.SetDataBase(twcEdit, ThisData.Column.Dimens.tw);
            DFM.SetDataBase(tfcEdit, ThisData.Column.Dimens.tf);
            DFM.SetDataBase(rcEdit, ThisData.Column.Dimens.r);

            // The beam boxes read ThisData.Beam.Section.Dimens, whereas the column reads its
            // dimensions straight from ThisData.Column.
            DFM.SetDataBase(hbEdit, ThisData.Beam.Section.Dimens.h);
            DFM.SetDataBase(bbEdit, ThisData.Beam.Section.Dimens.b);
            DFM.SetDataBase(twbEdit, ThisData.Beam.Section.Dimens.tw);
            DFM.SetDataBase(tfbEdit, ThisData.Beam.Section.Dimens.tf);
            DFM.SetDataBase(rbEdit, ThisData.Beam.Section.Dimens.r);

            DFM.SetDataBase(angleEditBox, ThisData.Beam.angle);

            // Both buttons are set explicitly, and m_welded is set here too because the muted
            // handlers do not update it.
            boltedRadio.Checked = ThisData.Global.isBolted;
            weldedRadio.Checked = !ThisData.Global.isBolted;
            m_welded = !ThisData.Global.isBolted;

            // A joint taken from the structure keeps its angle locked; the other modes may change
            // this again after this method returns.
            angleEditBox.Enabled = !ThisData.Global.isFromStructure;

            //elements material
            elemsMaterCombo.SelectedItem = ThisData.Global.defComponentMaterialName;

            // The preview is drawn once here with the flag still set; the handler replayed at the
            // end draws it again.
            SetProperPicture();

            // This reads the flag from ThisData rather than from the check box, so it can run
            // before the check box is set. Setting the check box while the flag is still true does
            // not push materials to the other tabs.
            EnableElemsMaterCombo();
            elemsMaterCheckBox.Checked = ThisData.Global.isDefComponentMaterialSet;

            // The handlers must be live again before the replay below, or it would return at once.
            onSetDialogFlag = false;

            // The flag is now cleared, so the matching handler runs once on its own to set the
            // L3/L4/L7 tab visibility and the previews from the loaded state. It is called with a
            // null sender, which neither radio handler reads.
            if (ThisData.Global.isBolted)
                boldedRadio_CheckedChanged(null, null);
            else
                weldedRadio_CheckedChanged(null, null);
        }

        /// <summary>
        /// Set Dialog in code independent mode. It is called from SetDialog().
        /// </summary>
        protected override void SetDialog_CodeIndependent()
        {
            // Shared values first; the element controls then load their own data and are locked.
            SetDialog_Common();

            // The main-member control loads before the second-member control, the same order used
            // in SetData_CodeIndependent.
            m_ControlMainElem.SetDialog();
            m_ControlSecondElem.SetDialog();

            // In this mode the element controls only display the members and cannot be edited.
            m_ControlMainElem.Enabled = false;
            m_ControlSecondElem.Enabled = false;
        }

        /// <summary>
        /// Set Dialog if Robot is started. It is called from SetDialog().
        /// </summary>
        protected override void SetDialog_Robot()
        {
            SetDialog_Common();
            
            m_ControlRobotJointNoName.SetDialog();

            // CurrentFactory must be a RobotB2CEPFactory in Robot mode; any other type makes this
            // cast throw InvalidCastException.
            RobotB2CEPFactory robotFactory =
                (RobotB2CEPFactory)CurrentFactory;

            // The column control gets the column from the Robot joint and the shared joint info.
            m_ControlColumnElem.SetDialog(robotFactory.JointKnee.Column, robotFactory.JointInfo);
            // In a beam-to-beam joint both members are beams, so each element control also gets
            // the profile of the other member.
            if (ThisData.Global.kneeType == Data.GlobalParams.Type.beam2beam)
                m_ControlColumnElem.SetSecondProfile(ThisData.Beam.Section, robotFactory.JointKnee.Beam, robotFactory.m_RobotApp, this.ThisExtension.Units);

            // The beam control gets the Robot beam and the same joint info as the column control.
            m_ControlBeamElem.SetDialog(robotFactory.JointKnee.Beam, robotFactory.JointInfo);
            if (ThisData.Global.kneeType == Data.GlobalParams.Type.beam2beam)
                m_ControlBeamElem.SetSecondProfile(ThisData.Column, robotFactory.JointKnee.Column, robotFactory.m_RobotApp, this.ThisExtension.Units);

            // The column element control is locked when the joint comes from the structure, like
            // the angle box.
            m_ControlColumnElem.Enabled = !ThisData.Global.isFromStructure;
        }

        /// <summary>
        /// Set Dialog if ASD is started. It is called from SetDialog().
        /// </summary>
        protected override void SetDialog_ASD()
        {
            // ASD mode reuses the main and second element controls but loads them through
            // SetDialog_ASD.
            SetDialog_Common();
            m_ControlMainElem.SetDialog_ASD();
            m_ControlSecondElem.SetDialog_ASD();

            // As in code-independent mode, the element controls only display the members.
            m_ControlMainElem.Enabled = false;
            m_ControlSecondElem.Enabled = false;

            // This must come after SetDialog_Common, which enables the angle box whenever
            // isFromStructure is false. In ASD mode the angle is always locked.
            angleEditBox.Enabled = false;
        }

        /// <summary>
        /// Update layout in common for all code. It is called from SetLayout().
        /// </summary>
        protected override void SetLayout_Common()
        {
            // AddRange appends to the existing items. SelectedIndex in SetMaterCombos relies on
            // these items keeping the order of availableMaterials.
            elemsMaterCombo.Items.AddRange(ThisData.Global.availableMaterials);

            // Set unit names in the user interface dialog
            Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
        }

        /// <summary>
        /// Set Layout in code independent mode. It is called from SetLayout().
        /// </summary>
        protected override void SetLayout_CodeIndependent()
        {
            // The element controls are laid out before the shared part, which fills the material
            // combo and unit names for the whole tab.
            m_ControlMainElem.SetLayout();
            m_ControlSecondElem.SetLayout();

            SetLayout_Common();
        }

        /// <summary>
        /// Set Layout if Robot is started. It is called from SetLayout().
        /// </summary>
        protected override void SetLayout_Robot()
        {
            // The joint-name control is laid out first; SetLayout_Common runs last, as in
            // code-independent mode.
            m_ControlRobotJointNoName.SetLayout();
            // The element controls receive SetDialog so that they can refresh this whole panel
            // after a profile change.
            m_ControlColumnElem.SetLayout(ThisData.Column, new Common.Robot.Components.SetDialogDelegate(SetDialog));
            // Each Robot element control is bound to the ThisData section object it edits, the
            // column section or the beam section.
            m_ControlBeamElem.SetLayout(ThisData.Beam.Section, new Common.Robot.Components.SetDialogDelegate(SetDialog));

            // After a profile is chosen, the bracket and plate widths are recomputed to fit the
            // new section.
            m_ControlColumnElem.usrCtrlProfileLabels.sectionButton.Click += new EventHandler(sectionButton_Click);
            m_ControlBeamElem.usrCtrlProfileLabels.sectionButton.Click += new EventHandler(sectionButton_Click);

            // Unit names are updated after the element controls are laid out, so their labels are
            // included.
            SetLayout_Common();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This disposes the designer container only on an explicit Dispose; the base call then
            // releases the control and its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.GroupBox mainElemGroup;
        private REX.Controls.Forms.REXPictureBox pictureBox;
        private System.Windows.Forms.GroupBox fixTypeGroup;
        private System.Windows.Forms.RadioButton weldedRadio;
        private System.Windows.Forms.RadioButton boltedRadio;
        private System.Windows.Forms.GroupBox secondElemGroup;
        /// <summary>
        /// The five column boxes are filled from ThisData.Column.Dimens and registered with the
        /// length unit type.
        /// </summary>
        private Controls.Forms.REXEditBox twcEdit;
        private Controls.Forms.REXEditBox bcEdit;
        private Controls.Forms.REXEditBox hcEdit;
        private Controls.Forms.REXEditBox rcEdit;
        private Controls.Forms.REXEditBox tfcEdit;
        private System.Windows.Forms.Label tfcTextLabel;
        private System.Windows.Forms.Label twcTextLabel;
        private System.Windows.Forms.Label bcTextLabel;
        private System.Windows.Forms.Label hcTextLabel;
        private System.Windows.Forms.Label rcTextLabel;
        private System.Windows.Forms.Label rbTextLabel;
        private System.Windows.Forms.Label tfbTextLabel;
        private System.Windows.Forms.Label twbTextLabel;
        /// <summary>
        /// The five beam boxes are filled from ThisData.Beam.Section.Dimens and registered with the
        /// same length unit type.
        /// </summary>
        private Controls.Forms.REXEditBox hbEdit;
        private System.Windows.Forms.Label bbTextLabel;
        private Controls.Forms.REXEditBox rbEdit;
        private System.Windows.Forms.Label hbTextLabel;
        private Controls.Forms.REXEditBox bbEdit;
        private Controls.Forms.REXEditBox twbEdit;
        private Controls.Forms.REXEditBox tfbEdit;
        private System.Windows.Forms.Label angleLabel;
        private System.Windows.Forms.Label angleLabel2;
        /// <summary>
        /// Holds ThisData.Beam.angle; it is disabled when the joint comes from the structure and
        /// always disabled in ASD mode.
        /// </summary>
        private Controls.Forms.REXEditBox angleEditBox;
        private System.Windows.Forms.Label angleLabel3;
        private System.Windows.Forms.Panel columnElemPanel;
        private System.Windows.Forms.Panel beamElemPanel;
        /// <summary>
        /// Its state mirrors ThisData.Global.isDefComponentMaterialSet and decides whether the
        /// combo is enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox elemsMaterCheckBox;
        /// <summary>
        /// Its items come from ThisData.Global.availableMaterials; their order must match the
        /// indexes passed in SetMaterCombos.
        /// </summary>
        private System.Windows.Forms.ComboBox elemsMaterCombo;
        /// <summary>
        /// The index labels are configured only in the designer code, with the same IndexCoeff and
        /// alignment for all ten.
        /// </summary>
        private Common.Engine.Controls.REXIndexLabel bfcIndexLabel;
        private Common.Engine.Controls.REXIndexLabel hcIndexLabel;
        private Common.Engine.Controls.REXIndexLabel rcIndexLabel;
        private Common.Engine.Controls.REXIndexLabel tfcIndexLabel;
        private Common.Engine.Controls.REXIndexLabel twcIndexLabel;
        private Common.Engine.Controls.REXIndexLabel hbIndexLabel;
        private Common.Engine.Controls.REXIndexLabel twbIndexLabel;
        private Common.Engine.Controls.REXIndexLabel bfbIndexLabel;
        private Common.Engine.Controls.REXIndexLabel tfbIndexLabel;
        private Common.Engine.Controls.REXIndexLabel rbIndexLabel;
        /// <summary>
        /// Hosts the Robot joint-name control; it is added last in the designer code, so it is
        /// first in the tab's control order.
        /// </summary>
        private System.Windows.Forms.Panel jointNoNamePanel;
    }
}
