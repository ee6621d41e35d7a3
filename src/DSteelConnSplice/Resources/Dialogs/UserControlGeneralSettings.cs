/*
 * Lets the user pick one material, one bolt set and one web and one flange weld thickness, and
 * apply each to all matching parts of the connection. The setup hooks build a working BoltsParams
 * from ThisData.Bolts[1], register units on the edit boxes and create the preview drawing.
 * SetLayout_Common fills the lists, SetDialog_Common loads stored values, and SetData_Common
 * writes the check-box states back to ThisData.General. The event handlers update that BoltsParams
 * and the preview's Same* flags, then push values to the web, lower flange and upper flange panels
 * of the extension. The shared onSetFlag makes every handler ignore control changes made while the
 * dialog is being filled.
 */
using Autodesk.REX.Framework;
using REX.Common.Robot;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms; // REXEditBox & REXPictureBox
using System;
using System.Windows.Forms;
using static REX.DSteelConnSplice.Data;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// Class represents general settings for connections.
    /// </summary>
    class UserControlGeneralSettings : UserControlBaseClass
    {
        /// <summary>
        /// True while SetLayout_Common or SetDialog_Common assign control values; every handler
        /// returns at once while it is set, so filling the dialog never pushes values to the other
        /// panels.
        /// </summary>
        private bool onSetFlag;
        /// <summary>
        /// Bolt parameters edited on this panel, built from entry 1 of ThisData.Bolts in
        /// InitializeControl_Common and again in SetDialog_Common; edits reach the bolt panels only
        /// through the SetTheSameBolts* calls.
        /// </summary>
        private BoltsParams bolts;
        /// <summary>
        /// Preview drawing whose Params hold the Same* flags read by the handlers and enable
        /// helpers, plus the plate and joint data tested by TheSameCheckBoxesEnable.
        /// </summary>
        private ImageDrawing connImage;

        /// <summary>
        /// Each entry must be one character: the category handler keeps only the first character of
        /// the selected text, and SetDialog_Common selects by bolts.category.ToString().
        /// </summary>
        private string[] availableConnectionCategories = { "A", "B", "C" };
        /// <summary>
        /// The order matters: the handler maps entry 0 to Part_Without_Thread and anything else to
        /// Part_With_Thread, while SetDialog_Common selects by the integer value of
        /// bolts.shearPortion, so this order has to follow the enum's values.
        /// </summary>
        private string[] availableShearPlanes = { Strings.Texts.ControlBolts_ShearPlane_Unthreaded, Strings.Texts.ControlBolts_ShearPlane_Threaded };
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bolt controls sit inside boltsGroup and weld controls inside weldsGroupBox; the material
        /// check box, the material combo and the same-bolts check box sit directly on the panel.
        /// </summary>
        private REXPictureBox pictureBox;
        private GroupBox boltsGroup;
        private Label classLabel;
        private ComboBox classComboBox;
        /// <summary>
        /// Web weld thickness, read in base units when it is pushed to the welds panel.
        /// </summary>
        private REXEditBox awEditBox;
        private Label diameterLabel;
        private ComboBox diameterComboBox;
        private CheckBox awCheckBox;
        private GroupBox weldsGroupBox;
        private REXIndexLabel awLabel;
        private REXIndexLabel afLabel;
        private CheckBox afCheckBox;
        /// <summary>
        /// Flange weld thickness, read in base units when it is pushed to the welds panel.
        /// </summary>
        private REXEditBox afEditBox;
        private Label miFactorLabel;
        private Label slipFactorLabel;
        private REXIndexLabel ksLabel;
        private REXEditBox ksEditBox;
        private REXIndexLabel miLabel;
        private REXEditBox miEditBox;
        private Label connectionCategoryLabel;
        private ComboBox connectionCategoryComboBox;
        private Label shearPlaneLabel;
        private ComboBox shearPlaneComboBox;
        private ComboBox theSameMaterialComboBox;
        private CheckBox theSameMaterialCheckBox;
        private CheckBox theSameSettingsForAllBoltsCheckBox;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null if the designer created components that need disposing,
            // hence the check.
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlGeneralSettings));
            pictureBox = new REX.Controls.Forms.REXPictureBox();
            boltsGroup = new GroupBox();
            miFactorLabel = new Label();
            slipFactorLabel = new Label();
            ksLabel = new REXIndexLabel();
            ksEditBox = new REXEditBox();
            miLabel = new REXIndexLabel();
            miEditBox = new REXEditBox();
            connectionCategoryLabel = new Label();
            connectionCategoryComboBox = new ComboBox();
            shearPlaneLabel = new Label();
            shearPlaneComboBox = new ComboBox();
            diameterLabel = new Label();
            diameterComboBox = new ComboBox();
            classLabel = new Label();
            classComboBox = new ComboBox();
            theSameSettingsForAllBoltsCheckBox = new CheckBox();
            awCheckBox = new CheckBox();
            awEditBox = new REX.Controls.Forms.REXEditBox();
            weldsGroupBox = new GroupBox();
            afLabel = new REXIndexLabel();
            afCheckBox = new CheckBox();
            afEditBox = new REXEditBox();
            awLabel = new REXIndexLabel();
            theSameMaterialComboBox = new ComboBox();
            theSameMaterialCheckBox = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
            boltsGroup.SuspendLayout();
            weldsGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBox
            // 
            pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(pictureBox, "pictureBox");
            pictureBox.BorderStyle = BorderStyle.FixedSingle;
            pictureBox.Name = "pictureBox";
            pictureBox.TabStop = false;
            // 
            // boltsGroup
            // 
            boltsGroup.Controls.Add(miFactorLabel);
            boltsGroup.Controls.Add(slipFactorLabel);
            boltsGroup.Controls.Add(ksLabel);
            boltsGroup.Controls.Add(ksEditBox);
            boltsGroup.Controls.Add(miLabel);
            boltsGroup.Controls.Add(miEditBox);
            boltsGroup.Controls.Add(connectionCategoryLabel);
            boltsGroup.Controls.Add(connectionCategoryComboBox);
            boltsGroup.Controls.Add(shearPlaneLabel);
            boltsGroup.Controls.Add(shearPlaneComboBox);
            boltsGroup.Controls.Add(diameterLabel);
            boltsGroup.Controls.Add(diameterComboBox);
            boltsGroup.Controls.Add(classLabel);
            boltsGroup.Controls.Add(classComboBox);
            boltsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(boltsGroup, "boltsGroup");
            boltsGroup.Name = "boltsGroup";
            boltsGroup.TabStop = false;
            // 
            // miFactorLabel
            // 
            resources.ApplyResources(miFactorLabel, "miFactorLabel");
            miFactorLabel.Name = "miFactorLabel";
            // 
            // slipFactorLabel
            // 
            resources.ApplyResources(slipFactorLabel, "slipFactorLabel");
            slipFactorLabel.Name = "slipFactorLabel";
            // 
            // ksLabel
            // 
            resources.ApplyResources(ksLabel, "ksLabel");
            ksLabel.IndexCoeff = 0.9D;
            ksLabel.LeftAlign = false;
            ksLabel.Name = "ksLabel";
            // 
            // ksEditBox
            // 
            ksEditBox.BackColor = System.Drawing.SystemColors.Window;
            ksEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            ksEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            ksEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            ksEditBox.Complex = false;
            ksEditBox.ComplexSeparator = "\u00A0";
            ksEditBox.ComplexSpaceSeparator = false;
            ksEditBox.ComplexUnitOnEnd = false;
            ksEditBox.CorrectValue = "";
            ksEditBox.DataType = REX.Controls.Common.EControlType.Number;
            ksEditBox.Epsilon = 0D;
            ksEditBox.InvalidCharacters = "";
            resources.ApplyResources(ksEditBox, "ksEditBox");
            ksEditBox.MaxTokens = 0;
            ksEditBox.MinTokens = 0;
            ksEditBox.Name = "ksEditBox";
            ksEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
            ksEditBox.OriginalTextOnEnter = true;
            ksEditBox.RangeMax = 0D;
            ksEditBox.RangeMin = 0D;
            ksEditBox.RememberCorrect = true;
            ksEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            ksEditBox.RoundingIncrement = 1E-08D;
            ksEditBox.Separator = ".";
            ksEditBox.Tag = "UC_SectionDim";
            ksEditBox.LostFocus += ksEditBox_LostFocus;
            // 
            // miLabel
            // 
            resources.ApplyResources(miLabel, "miLabel");
            miLabel.IndexCoeff = 0.9D;
            miLabel.LeftAlign = false;
            miLabel.Name = "miLabel";
            // 
            // miEditBox
            // 
            miEditBox.BackColor = System.Drawing.SystemColors.Window;
            miEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            miEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            miEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            miEditBox.Complex = false;
            miEditBox.ComplexSeparator = "\u00A0";
            miEditBox.ComplexSpaceSeparator = false;
            miEditBox.ComplexUnitOnEnd = false;
            miEditBox.CorrectValue = "";
            miEditBox.DataType = REX.Controls.Common.EControlType.Number;
            miEditBox.Epsilon = 0D;
            miEditBox.InvalidCharacters = "";
            resources.ApplyResources(miEditBox, "miEditBox");
            miEditBox.MaxTokens = 0;
            miEditBox.MinTokens = 0;
            miEditBox.Name = "miEditBox";
            miEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
            miEditBox.OriginalTextOnEnter = true;
            miEditBox.RangeMax = 0D;
            miEditBox.RangeMin = 0D;
            miEditBox.RememberCorrect = true;
            miEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            miEditBox.RoundingIncrement = 1E-08D;
            miEditBox.Separator = ".";
            miEditBox.Tag = "UC_SectionDim";
            miEditBox.LostFocus += miEditBox_LostFocus;
            // 
            // connectionCategoryLabel
            // 
            resources.ApplyResources(connectionCategoryLabel, "connectionCategoryLabel");
            connectionCategoryLabel.Name = "connectionCategoryLabel";
            // 
            // connectionCategoryComboBox
            // 
            connectionCategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            connectionCategoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(connectionCategoryComboBox, "connectionCategoryComboBox");
            connectionCategoryComboBox.Name = "connectionCategoryComboBox";
            connectionCategoryComboBox.SelectedIndexChanged += connectionCategoryComboBox_SelectedIndexChanged;
            // 
            // shearPlaneLabel
            // 
            resources.ApplyResources(shearPlaneLabel, "shearPlaneLabel");
            shearPlaneLabel.Name = "shearPlaneLabel";
            // 
            // shearPlaneComboBox
            // 
            shearPlaneComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            shearPlaneComboBox.FormattingEnabled = true;
            resources.ApplyResources(shearPlaneComboBox, "shearPlaneComboBox");
            shearPlaneComboBox.Name = "shearPlaneComboBox";
            shearPlaneComboBox.SelectedIndexChanged += shearPlaneComboBox_SelectedIndexChanged;
            // 
            // diameterLabel
            // 
            resources.ApplyResources(diameterLabel, "diameterLabel");
            diameterLabel.Name = "diameterLabel";
            // 
            // diameterComboBox
            // 
            diameterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            diameterComboBox.FormattingEnabled = true;
            resources.ApplyResources(diameterComboBox, "diameterComboBox");
            diameterComboBox.Name = "diameterComboBox";
            diameterComboBox.SelectedIndexChanged += diameterCombo_SelectedIndexChanged;
            // 
            // classLabel
            // 
            resources.ApplyResources(classLabel, "classLabel");
            classLabel.Name = "classLabel";
            // 
            // classComboBox
            // 
            classComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            classComboBox.FormattingEnabled = true;
            resources.ApplyResources(classComboBox, "classComboBox");
            classComboBox.Name = "classComboBox";
            classComboBox.SelectedIndexChanged += classComboBox_SelectedIndexChanged;
            // 
            // theSameSettingsForAllBoltsCheckBox
            // 
            resources.ApplyResources(theSameSettingsForAllBoltsCheckBox, "theSameSettingsForAllBoltsCheckBox");
            theSameSettingsForAllBoltsCheckBox.Name = "theSameSettingsForAllBoltsCheckBox";
            theSameSettingsForAllBoltsCheckBox.UseVisualStyleBackColor = true;
            theSameSettingsForAllBoltsCheckBox.CheckedChanged += theSameSettingsForAllBoltsCheckBox_CheckedChanged;
            // 
            // awCheckBox
            // 
            resources.ApplyResources(awCheckBox, "awCheckBox");
            awCheckBox.Name = "awCheckBox";
            awCheckBox.UseVisualStyleBackColor = true;
            awCheckBox.CheckedChanged += awCheckBox_CheckedChanged;
            // 
            // awEditBox
            // 
            awEditBox.BackColor = System.Drawing.SystemColors.Window;
            awEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            awEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            awEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            awEditBox.Complex = false;
            awEditBox.ComplexSeparator = "\u00A0";
            awEditBox.ComplexSpaceSeparator = false;
            awEditBox.ComplexUnitOnEnd = false;
            awEditBox.CorrectValue = "";
            awEditBox.DataType = REX.Controls.Common.EControlType.Number;
            awEditBox.Epsilon = 0D;
            awEditBox.InvalidCharacters = "";
            resources.ApplyResources(awEditBox, "awEditBox");
            awEditBox.MaxTokens = 0;
            awEditBox.MinTokens = 0;
            awEditBox.Name = "awEditBox";
            awEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
            awEditBox.OriginalTextOnEnter = true;
            awEditBox.RangeMax = 0D;
            awEditBox.RangeMin = 0D;
            awEditBox.RememberCorrect = true;
            awEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            awEditBox.RoundingIncrement = 1E-08D;
            awEditBox.Separator = ".";
            awEditBox.Tag = "UC_SectionDim";
            awEditBox.LostFocus += awEditBox_LostFocus;
            // 
            // weldsGroupBox
            // 
            weldsGroupBox.Controls.Add(afLabel);
            weldsGroupBox.Controls.Add(afCheckBox);
            weldsGroupBox.Controls.Add(afEditBox);
            weldsGroupBox.Controls.Add(awLabel);
            weldsGroupBox.Controls.Add(awCheckBox);
            weldsGroupBox.Controls.Add(awEditBox);
            weldsGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(weldsGroupBox, "weldsGroupBox");
            weldsGroupBox.Name = "weldsGroupBox";
            weldsGroupBox.TabStop = false;
            // 
            // afLabel
            // 
            resources.ApplyResources(afLabel, "afLabel");
            afLabel.IndexCoeff = 0.9D;
            afLabel.LeftAlign = false;
            afLabel.Name = "afLabel";
            // 
            // afCheckBox
            // 
            resources.ApplyResources(afCheckBox, "afCheckBox");
            afCheckBox.Name = "afCheckBox";
            afCheckBox.UseVisualStyleBackColor = true;
            afCheckBox.CheckedChanged += afCheckBox_CheckedChanged;
            // 
            // afEditBox
            // 
            afEditBox.BackColor = System.Drawing.SystemColors.Window;
            afEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            afEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            afEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            afEditBox.Complex = false;
            afEditBox.ComplexSeparator = "\u00A0";
            afEditBox.ComplexSpaceSeparator = false;
            afEditBox.ComplexUnitOnEnd = false;
            afEditBox.CorrectValue = "";
            afEditBox.DataType = REX.Controls.Common.EControlType.Number;
            afEditBox.Epsilon = 0D;
            afEditBox.InvalidCharacters = "";
            resources.ApplyResources(afEditBox, "afEditBox");
            afEditBox.MaxTokens = 0;
            afEditBox.MinTokens = 0;
            afEditBox.Name = "afEditBox";
            afEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Neutral;
            afEditBox.OriginalTextOnEnter = true;
            afEditBox.RangeMax = 0D;
            afEditBox.RangeMin = 0D;
            afEditBox.RememberCorrect = true;
            afEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            afEditBox.RoundingIncrement = 1E-08D;
            afEditBox.Separator = ".";
            afEditBox.Tag = "UC_SectionDim";
            afEditBox.LostFocus += afEditBox_LostFocus;
            // 
            // awLabel
            // 
            awLabel.IndexCoeff = 0.9D;
            awLabel.LeftAlign = false;
            resources.ApplyResources(awLabel, "awLabel");
            awLabel.Name = "awLabel";
            // 
            // theSameMaterialComboBox
            // 
            theSameMaterialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            theSameMaterialComboBox.DropDownWidth = 118;
            theSameMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(theSameMaterialComboBox, "theSameMaterialComboBox");
            theSameMaterialComboBox.Name = "theSameMaterialComboBox";
            theSameMaterialComboBox.SelectedIndexChanged += theSameMaterialComboBox_SelectedIndexChanged;
            // 
            // theSameMaterialCheckBox
            // 
            resources.ApplyResources(theSameMaterialCheckBox, "theSameMaterialCheckBox");
            theSameMaterialCheckBox.Name = "theSameMaterialCheckBox";
            theSameMaterialCheckBox.UseVisualStyleBackColor = true;
            theSameMaterialCheckBox.CheckedChanged += theSameMaterialCheckBox_CheckedChanged;
            // 
            // UserControlGeneralSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(theSameSettingsForAllBoltsCheckBox);
            this.Controls.Add(theSameMaterialComboBox);
            this.Controls.Add(theSameMaterialCheckBox);
            this.Controls.Add(weldsGroupBox);
            this.Controls.Add(boltsGroup);
            this.Controls.Add(pictureBox);
            this.Name = "UserControlGeneralSettings";
            this.VisibleChanged += UserControlGeneralSettings_VisibleChanged;
            ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
            boltsGroup.ResumeLayout(false);
            boltsGroup.PerformLayout();
            weldsGroupBox.ResumeLayout(false);
            weldsGroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="Ext">REX Extension</param>
        public UserControlGeneralSettings(REX.Common.REXExtension Ext) : base(Ext)
        {
            // Creates the edit boxes and picture box that the base setup then registers units on
            // and draws into, so it has to run before InitializeControl.
            InitializeComponent();
            InitializeControl();
        }

        /// <summary>
        /// Sets up the bolt parameters, the units of the edit boxes and the preview image.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            // SetLayout_Common reads bolts.cls and bolts.diam from this object, so it has to exist
            // before the lists are filled.
            bolts = new BoltsParams(ThisData.Bolts[1]);
            EUnitType weldThicknessUnit = EUnitType.GT_LENGTH_BASESECOND;
            // Both weld thickness boxes use the length unit type, so SetDataBase and GetDataBase
            // convert between base units and the displayed unit.
            DFM.AddUnitObject(awEditBox, weldThicknessUnit, 1);
            DFM.AddUnitObject(afEditBox, weldThicknessUnit, 1);
            // The two bolt factors use the factor unit type instead of a length.
            DFM.AddUnitObject(miEditBox, EUnitType.GT_BASESECFACTOR, 1);
            DFM.AddUnitObject(ksEditBox, EUnitType.GT_BASESECFACTOR, 1);
            // Gives all four boxes a lower bound of 1e-12 in base units, just above zero.
            DFM.SetBaseMinValue(miEditBox, true, 0.000000000001);
            DFM.SetBaseMinValue(ksEditBox, true, 0.000000000001);
            DFM.SetBaseMinValue(awEditBox, true, 0.000000000001);
            DFM.SetBaseMinValue(afEditBox, true, 0.000000000001);
            // Created last because the handlers, VisibleChanged and SetDialog_Common all read
            // connImage.Params.
            connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.GeneralSettings);
        }

        /// <summary>
        /// Stores the state of the check boxes in the general data.
        /// </summary>
        protected override void SetData_Common()
        {
            // Only the four check-box states are stored here; the chosen material, bolt and weld
            // values are handed to the other panels as they change.
            ThisData.General.theSameMaterialForAllComponents = theSameMaterialCheckBox.Checked;
            ThisData.General.theSameSettingsForAllBolts = theSameSettingsForAllBoltsCheckBox.Checked;
            ThisData.General.theSameThicknessForWebWelds = awCheckBox.Checked;
            ThisData.General.theSameThicknessForFlangeWelds = afCheckBox.Checked;
        }

        /// <summary>
        /// Shows the joint's check boxes, the bolts of entry 1 of ThisData.Bolts and the web and upper flange welds.
        /// </summary>
        protected override void SetDialog_Common()
        {
            // The assignments below raise CheckedChanged and SelectedIndexChanged; the raised flag
            // makes those handlers return without pushing anything.
            onSetFlag = true;
            // Rebuilt so the panel shows the current contents of ThisData.Bolts[1] rather than the
            // object made at setup.
            bolts = new BoltsParams(ThisData.Bolts[1]);
            // Chained assignment: the stored flag goes into the preview parameters first and then
            // into the check box, so both agree.
            theSameMaterialCheckBox.Checked = connImage.Params.SameMaterials = ThisData.General.theSameMaterialForAllComponents;
            theSameSettingsForAllBoltsCheckBox.Checked = connImage.Params.SameBolts = ThisData.General.theSameSettingsForAllBolts;
            awCheckBox.Checked = connImage.Params.SameWebWelds = ThisData.General.theSameThicknessForWebWelds;
            afCheckBox.Checked = connImage.Params.SameFlangesWelds = ThisData.General.theSameThicknessForFlangeWelds;
            // The material combo shows the material of the first plate entry.
            theSameMaterialComboBox.SelectedItem = ThisData.Plates[0].materialName;
            diameterComboBox.SelectedItem = bolts.diam_selected;
            classComboBox.SelectedItem = bolts.cls_selected;
            // The integer value of the enum is used as the list index, which relies on the order
            // of availableShearPlanes.
            shearPlaneComboBox.SelectedIndex = (int)bolts.shearPortion;
            // The stored category is a char, so it is turned into a string to match the "A", "B"
            // and "C" items.
            connectionCategoryComboBox.SelectedItem = bolts.category.ToString();
            DFM.SetDataBase(miEditBox, bolts.mi);
            DFM.SetDataBase(ksEditBox, bolts.ks);
            // The web box shows the right web weld thickness and the flange box the right external
            // upper flange thickness, both in base units.
            DFM.SetDataBase(awEditBox, ThisData.Welds.webThicknessRight);
            DFM.SetDataBase(afEditBox, ThisData.Welds.upperFlangeExternalThicknessRight);
            // The material combo is only enabled while the same-material check box is checked.
            ControlEnable.Enable(theSameMaterialComboBox, theSameMaterialCheckBox.Checked, false);
            // These read the Same* flags set just above, so they must come after those
            // assignments.
            TheSameBoltsControlsEnable();
            TheSameWeldsControlsEnable();
            TheSameFlangesControlsEnable();
            onSetFlag = false;
        }

        /// <summary>
        /// Fills the lists of the dialog.
        /// </summary>
        protected override void SetLayout_Common()
        {
            // Selecting index 0 below raises SelectedIndexChanged, which must not push values
            // while the lists are being built.
            onSetFlag = true;
            theSameMaterialComboBox.Items.AddRange(ThisData.availableMaterials);
            // Setting SelectedIndex to 0 on an empty combo throws, so the first item is selected
            // only if a material was added.
            if (theSameMaterialComboBox.Items.Count > 0) {
                theSameMaterialComboBox.SelectedIndex = 0;
            }
            
            // The class list is added only when it is non-null, non-empty and its first entry is
            // non-null; otherwise the combo stays empty and the count check below skips the
            // selection.
            if (bolts.cls != null && bolts.cls.Length > 0 && bolts.cls[0] != null) {
                classComboBox.Items.AddRange(bolts.cls);
            }

            if (classComboBox.Items.Count > 0) {
                classComboBox.SelectedIndex = 0;
            }

            if (bolts.diam != null && bolts.diam.Length > 0 && bolts.diam[0] != null) {
                diameterComboBox.Items.AddRange(bolts.diam);
            }

            if (diameterComboBox.Items.Count > 0) {
                diameterComboBox.SelectedIndex = 0;
            }
            
            // These two lists are fixed and non-empty, so index 0 is selected without a count
            // check.
            shearPlaneComboBox.Items.AddRange(availableShearPlanes);
            shearPlaneComboBox.SelectedIndex = 0;

            connectionCategoryComboBox.Items.AddRange(availableConnectionCategories);
            connectionCategoryComboBox.SelectedIndex = 0;

            // Refreshes the unit names shown on this control now that the edit boxes are
            // registered.
            REXTools.UpdateUnitName(ThisExtension, this);
            onSetFlag = false;
        }

        /// <summary>
        /// Each time the panel is shown or hidden, works out from the preview's plates and joints
        /// which "same" check boxes apply, then repaints.
        /// </summary>
        private void UserControlGeneralSettings_VisibleChanged(object sender, EventArgs e)
        {
            TheSameCheckBoxesEnable();
            connImage.ReDraw();
        }

        /// <summary>
        /// Stores the new flag in the preview, enables or disables the material combo, and pushes
        /// the chosen material when the flag is on.
        /// </summary>
        private void theSameMaterialCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            CheckBox chb = sender as CheckBox;

            connImage.Params.SameMaterials = chb.Checked;
            ControlEnable.Enable(theSameMaterialComboBox, chb.Checked, false);
            SetTheSameMaterials();
            connImage.ReDraw();
        }

        /// <summary>
        /// SetTheSameMaterials pushes only while the same-material flag is on.
        /// </summary>
        private void theSameMaterialComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            SetTheSameMaterials();
        }

        /// <summary>
        /// Turning the option on pushes all six bolt values held in bolts to the three bolt panels
        /// at once; turning it off pushes nothing and only disables the bolt controls.
        /// </summary>
        private void theSameSettingsForAllBoltsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            CheckBox chb = sender as CheckBox;

            connImage.Params.SameBolts = chb.Checked;
            connImage.ReDraw();

            TheSameBoltsControlsEnable();
            
            if(connImage.Params.SameBolts)
            {
                SetTheSameBoltsDiameter();
                SetTheSameBoltsClass();
                SetTheSameBoltsShearPlane();
                SetTheSameBoltsConnectionCategory();
                SetTheSameBoltsMiFactor();
                SetTheSameBoltsKsFactor();
            }
        }

        /// <summary>
        /// The diameter, class, shear plane, category and factor handlers push without checking
        /// SameBolts; those controls are only enabled while SameBolts is set.
        /// </summary>
        private void diameterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            ComboBox chb = sender as ComboBox;

            bolts.diam_idx = chb.SelectedIndex;
            bolts.diam_selected = chb.Text;

            SetTheSameBoltsDiameter();
        }

        private void classComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            ComboBox chb = sender as ComboBox;

            bolts.cls_idx = chb.SelectedIndex;
            bolts.cls_selected = chb.Text;
            SetTheSameBoltsClass();
        }

        private void shearPlaneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            ComboBox chb = sender as ComboBox;
            // For example, selecting the unthreaded label gives Part_Without_Thread, and any other
            // text gives Part_With_Thread.
            bolts.shearPortion = chb.Text == availableShearPlanes[0] ? 
                                           BoltsParams.ShearPortionType.Part_Without_Thread : 
                                           BoltsParams.ShearPortionType.Part_With_Thread;
            
            SetTheSameBoltsShearPlane();
        }

        private void connectionCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            ComboBox chb = sender as ComboBox;
            // Keeps the first character, so "B" becomes 'B'; empty text falls back to 'A', the
            // first character of the first entry.
            bolts.category = chb.Text.Length > 0 ? chb.Text[0] : availableConnectionCategories[0][0];
            
            SetTheSameBoltsConnectionCategory();
        }

        private void miEditBox_LostFocus(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            // Read when the box loses focus rather than on each keystroke; the value is in base
            // units.
            bolts.mi = DFM.GetDataBase(miEditBox);
            
            SetTheSameBoltsMiFactor();
        }

        
        private void ksEditBox_LostFocus(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            bolts.ks = DFM.GetDataBase(ksEditBox);

            SetTheSameBoltsKsFactor();
        }

        /// <summary>
        /// Stores the flag, enables or disables the web thickness box, and pushes the thickness
        /// when the flag is on.
        /// </summary>
        private void awCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            CheckBox chb = sender as CheckBox;

            connImage.Params.SameWebWelds = chb.Checked;
            TheSameWeldsControlsEnable();
            SetTheSameWebWelds();
            connImage.ReDraw();
        }

        /// <summary>
        /// Same steps as the web weld option, for the flange thickness box.
        /// </summary>
        private void afCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;

            CheckBox chb = sender as CheckBox;

            connImage.Params.SameFlangesWelds = chb.Checked;
            TheSameFlangesControlsEnable();
            SetTheSameFlangesWelds();
            connImage.ReDraw();
        }

        /// <summary>
        /// The thickness is pushed only while the matching Same* flag is on; the check is inside
        /// SetTheSame*Welds.
        /// </summary>
        private void awEditBox_LostFocus(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;
            SetTheSameWebWelds();
        }
        private void afEditBox_LostFocus(object sender, EventArgs e)
        {
            if (onSetFlag)
                return;
            SetTheSameFlangesWelds();
        }

        /// <summary>
        /// Sends the combo text to the web, lower flange and upper flange plate panels, only when
        /// the same-material flag is on.
        /// </summary>
        private void SetTheSameMaterials()
        {
            if (connImage.Params.SameMaterials)
            {
                ThisExtension.ControlWebPlates.SetTheSameMaterialForAllComponents(theSameMaterialComboBox.Text);
                ThisExtension.ControlLowerFlangePlates.SetTheSameMaterialForAllComponents(theSameMaterialComboBox.Text);
                ThisExtension.ControlUpperFlangePlates.SetTheSameMaterialForAllComponents(theSameMaterialComboBox.Text);
            }
        }

        /// <summary>
        /// Each of the SetTheSameBolts* helpers sends one value from bolts to the web, lower flange
        /// and upper flange bolt panels, in that order.
        /// </summary>
        private void SetTheSameBoltsDiameter()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsDiameter(bolts.diam_selected);
        }

        private void SetTheSameBoltsClass()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsClass(bolts.cls_selected);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsClass(bolts.cls_selected);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsClass(bolts.cls_selected);
        }
        
        private void SetTheSameBoltsShearPlane()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsShearPlane(bolts.shearPortion);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsShearPlane(bolts.shearPortion);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsShearPlane(bolts.shearPortion);
        }

        private void SetTheSameBoltsConnectionCategory()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsConnectionCategory(bolts.category);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsConnectionCategory(bolts.category);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsConnectionCategory(bolts.category);
        }

        private void SetTheSameBoltsMiFactor()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsMiFactor(bolts.mi);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsMiFactor(bolts.mi);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsMiFactor(bolts.mi);
        }

        private void SetTheSameBoltsKsFactor()
        {
            ThisExtension.ControlWebBolts.SetTheSameBoltsKsFactor(bolts.ks);
            ThisExtension.ControlLowerFlangeBolts.SetTheSameBoltsKsFactor(bolts.ks);
            ThisExtension.ControlUpperFlangeBolts.SetTheSameBoltsKsFactor(bolts.ks);
        }

        private void SetTheSameWebWelds()
        {
            if (connImage.Params.SameWebWelds)
            {
                // Reads the box directly in base units, so any value typed before focus is lost is
                // used.
                ThisExtension.ControlWelds.SetTheSameWebWelds(DFM.GetDataBase(awEditBox));
            }
        }

        private void SetTheSameFlangesWelds()
        {
            if (connImage.Params.SameFlangesWelds)
            {
                ThisExtension.ControlWelds.SetTheSameFlangesWelds(DFM.GetDataBase(afEditBox));
            }
        }

        /// <summary>
        /// Methods for control layout enable/disable.
        /// </summary>
        private void TheSameCheckBoxesEnable()
        {
            // The bolts check box is enabled if any existing part has a bolted joint on either
            // side: a web plate with WebJoint[0] or [1] bolted, an upper flange plate (external or
            // internal) with FlangeUpJoint bolted, or a lower flange plate with FlangeDownJoint
            // bolted. For example, only WEB_PLATE_EXIST set and WebJoint = {Welded, Bolded} makes
            // both this test and the welded test below true.
            bool result = false;
            if(((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0 && 
                (connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Bolded || 
                 connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Bolded)) ||

                (((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 ||
                  (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0) &&
                  (connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Bolded ||
                   connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Bolded)) ||

                 (((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 ||
                  (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) &&
                  (connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Bolded ||
                   connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Bolded)))
            {
                result = true;
            }

            theSameSettingsForAllBoltsCheckBox.Enabled = result;

            result = false;

            if (((connImage.Params.PlatesExist & ImageDrawing.Parameters.WEB_PLATE_EXIST) > 0 && 
                (connImage.Params.WebJoint[0] == ImageDrawing.Parameters.JointType.Welded || 
                 connImage.Params.WebJoint[1] == ImageDrawing.Parameters.JointType.Welded)) ||

                (((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_UP_PLATE_EXIST) > 0 ||
                  (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_UP_PLATE_EXIST) > 0) &&
                  (connImage.Params.FlangeUpJoint[0] == ImageDrawing.Parameters.JointType.Welded ||
                   connImage.Params.FlangeUpJoint[1] == ImageDrawing.Parameters.JointType.Welded)) ||

                 (((connImage.Params.PlatesExist & ImageDrawing.Parameters.EXTERNAL_DOWN_PLATE_EXIST) > 0 ||
                  (connImage.Params.PlatesExist & ImageDrawing.Parameters.INTERNAL_DOWN_PLATE_EXIST) > 0) &&
                  (connImage.Params.FlangeDownJoint[0] == ImageDrawing.Parameters.JointType.Welded ||
                   connImage.Params.FlangeDownJoint[1] == ImageDrawing.Parameters.JointType.Welded)))
            {
                result = true;
            }

            // Both weld check boxes share one result, so a welded joint on any part enables the
            // web and flange options together.
            awCheckBox.Enabled = result;
            afCheckBox.Enabled = result;

        }

        private void TheSameBoltsControlsEnable()
        {
            // SameBolts decides the whole bolt group; each edit box becomes Inactive when disabled
            // and Neutral when enabled.
            var enabled = connImage.Params.SameBolts;
            
            boltsGroup.Enabled = enabled;
            diameterLabel.Enabled = enabled;
            ControlEnable.Enable(diameterComboBox, enabled, false);
            classLabel.Enabled = enabled;
            ControlEnable.Enable(classComboBox, enabled, false);
            shearPlaneLabel.Enabled = enabled;
            ControlEnable.Enable(shearPlaneComboBox, enabled, false);
            connectionCategoryLabel.Enabled = enabled;
            ControlEnable.Enable(connectionCategoryComboBox, enabled, false);
            slipFactorLabel.Enabled = enabled;
            miLabel.Enabled = enabled;
            miEditBox.Enabled = enabled;
            miEditBox.OnDisableAction = miEditBox.Enabled ? REX.Controls.Common.EOnDisable.Neutral : REX.Controls.Common.EOnDisable.Inactive;
            miFactorLabel.Enabled = enabled;
            ksLabel.Enabled = enabled;
            ksEditBox.Enabled = enabled;
            ksEditBox.OnDisableAction = ksEditBox.Enabled ? REX.Controls.Common.EOnDisable.Neutral : REX.Controls.Common.EOnDisable.Inactive;

        }
        
        private void TheSameFlangesControlsEnable()
        {
            // Only the flange thickness label and box follow this flag; afCheckBox itself is
            // governed by TheSameCheckBoxesEnable.
            var enabled = connImage.Params.SameFlangesWelds;
            afLabel.Enabled = enabled;
            afEditBox.Enabled = enabled;
            afEditBox.OnDisableAction = afEditBox.Enabled ? REX.Controls.Common.EOnDisable.Neutral : REX.Controls.Common.EOnDisable.Inactive;
        }

        private void TheSameWeldsControlsEnable()
        {
            // Only the web thickness label and box follow this flag; awCheckBox itself is governed
            // by TheSameCheckBoxesEnable.
            var enabled = connImage.Params.SameWebWelds;
            awLabel.Enabled = enabled;
            awEditBox.Enabled = enabled;
            awEditBox.OnDisableAction = awEditBox.Enabled ? REX.Controls.Common.EOnDisable.Neutral : REX.Controls.Common.EOnDisable.Inactive;
        }
    }
}
