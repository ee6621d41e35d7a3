/*
 * Binds the EC32 code parameters in ThisData.EC32Params to a WinForms panel in both directions.
 * The constructor builds the controls and registers the four numeric boxes with the unit manager
 * DFM. The SetDialog overrides copy stored values into the controls, and SetData_Common copies
 * them back. The eight anchor failure check boxes are packed into the single integer
 * cebFailureType, one bit per box, and a master check box drives all eight through its
 * CheckedChanged handler. Whether column length can be edited depends on where the data came from:
 * the structure flag, or Robot joint info.
 */
using Autodesk.REX.Framework;
using RevitAPI = Autodesk.Revit.DB;
using REX.Common;
using REX.Controls.Forms;
using System;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// Settings panel for the EC32 design-code inputs: column length, frame type, concrete type,
    /// grout, anchor coefficient and the selected anchor failure checks.
    /// </summary>
    internal class UsrCtrlCodeParamsEC32 : UserControlBaseClass
    {
        #region Components

        /// <summary>
        /// Container for designer components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label LengthLabel;

        /// <summary>
        /// Column length. It is read and written in base units through DFM and stored in
        /// columnLength.
        /// </summary>
        private REXEditBox LcEditBox;
        private Common.Engine.Controls.REXIndexLabel LcIndexLabel;
        private GroupBox FrameTypeGroupBox;
        private RadioButton NoSwayRadioButton;
        private RadioButton SwayRadioButton;
        private GroupBox ConcreteTypeGroupBox;
        private RadioButton NoCrackedRadioButton;
        private RadioButton CrackedRadioButton;
        private GroupBox GroutLayerGroupBox;
        private Label FrictionCoeffLabel;
        private Label CharacteristicResistanceLabel;
        private Common.Engine.Controls.REXIndexLabel CfdIndexLabel;
        private Common.Engine.Controls.REXIndexLabel fckgIndexLabel;
        /// <summary>
        /// Grout friction coefficient, stored in frictionCoeff. It is handled as a Fraction, and no
        /// minimum is set for it.
        /// </summary>
        private REXEditBox CfdEditBox;
        /// <summary>
        /// Grout characteristic resistance, stored in charactResist. It is handled as a Stress, and
        /// the constructor gives it a minimum of EPS.
        /// </summary>
        private REXEditBox fckgEditBox;
        private GroupBox anchorsGroupBox;
        private Label betaLabel;
        private Common.Engine.Controls.REXIndexLabel betaIndexLabel;
        /// <summary>
        /// Anchor coefficient, stored in betaCoeff as a Fraction with no minimum.
        /// </summary>
        private REXEditBox betaEditBox;
        private GroupBox CEBAnalysisGroupBox;
        /// <summary>
        /// Master box. It sits on the panel itself, not inside CEBAnalysisGroupBox, so the
        /// handler's loop over that group never touches it.
        /// </summary>
        private CheckBox CEBAnalysisCheckBox;
        private Label ShearLabel;
        private Label TensionLabel;
        /// <summary>
        /// Each of the eight failure boxes owns one bit of cebFailureType. SetDialog_Common and
        /// SetData_Common use the same bit values, so the two methods must be changed together.
        /// </summary>
        private CheckBox shearSteelFailureCheckBox;
        private CheckBox shearWithLeverArmCheckBox;
        private CheckBox shearConcretePryOutFailureCheckBox;
        private CheckBox shearConcreteEdgeFailureCheckBox;
        private CheckBox tensionPullOutFailureCheckBox;
        private CheckBox tensionConcreteConeFailureCheckBox;
        private CheckBox tensionSplittingFailureCheckBox;
        private CheckBox tensionSteelFailureCheckBox;
        #endregion

        #region Constructor

        public UsrCtrlCodeParamsEC32(Common.REXExtension Ext)
            : base(Ext)
        {
            // Must run first, because the edit boxes handed to DFM below are created here.
            InitializeComponent();

            // Registers the edit boxes with the unit system so values are shown in display units
            // and stored in base units.
            DFM.AddUnitObject(LcEditBox, EUnitType.Length, 1);
            DFM.AddUnitObject(fckgEditBox, EUnitType.Stress, 1);
            DFM.AddUnitObject(CfdEditBox, EUnitType.Fraction, 1);
            DFM.AddUnitObject(betaEditBox, EUnitType.Fraction, 1);

            // Length and grout strength must be at least EPS, so zero is not accepted; the two
            // fractions get no minimum here.
            DFM.SetBaseMinValue(LcEditBox, true, EPS);
            DFM.SetBaseMinValue(fckgEditBox, true, EPS);
        }

        #endregion

        #region ISetLayout

        /// <summary>
        /// No layout adjustments are made for any host.
        /// </summary>
        protected override void SetLayout_Common() { }

        #endregion

        #region ISetDialog

        protected override void SetDialog_Common()
        {
            DFM.SetDataBase(LcEditBox, ThisData.EC32Params.columnLength);

            // Any other frame type leaves both radio buttons in their current state.
            switch (ThisData.EC32Params.frameType)
            {
                case Data.ParamsEC32.FrameTypes.sway:
                    SwayRadioButton.Checked = true;
                    NoSwayRadioButton.Checked = false;
                    break;
                case Data.ParamsEC32.FrameTypes.noSway:
                    SwayRadioButton.Checked = false;
                    NoSwayRadioButton.Checked = true;
                    break;
            }

            // As with the frame type, a value that matches neither case leaves both concrete
            // buttons unchanged.
            switch (ThisData.EC32Params.concreteType)
            {
                case Data.ParamsEC32.ConcreteTypes.noCracked:
                    NoCrackedRadioButton.Checked = true;
                    CrackedRadioButton.Checked = false;
                    break;
                case Data.ParamsEC32.ConcreteTypes.cracked:
                    NoCrackedRadioButton.Checked = false;
                    CrackedRadioButton.Checked = true;
                    break;
            }

            // This must come before the individual bits. Setting the master box raises its
            // CheckedChanged handler, which checks or unchecks every child box; the lines below
            // then restore each one.
            CEBAnalysisCheckBox.Checked = ThisData.EC32Params.cebFailureType > 0;
            // Bits 1, 2, 4 and 8 are tension checks; 16, 32, 64 and 128 are shear checks. For
            // example, 129 means tension steel failure (1) plus shear concrete edge failure (128).
            tensionSteelFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 1) > 0;
            tensionPullOutFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 2) > 0;
            tensionConcreteConeFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 4) > 0;
            tensionSplittingFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 8) > 0;
            shearSteelFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 16) > 0;
            shearWithLeverArmCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 32) > 0;
            shearConcretePryOutFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 64) > 0;
            shearConcreteEdgeFailureCheckBox.Checked = (ThisData.EC32Params.cebFailureType & 128) > 0;

            // Each box maps to one EC32Params field: fckg to charactResist, Cfd to frictionCoeff
            // and beta to betaCoeff. SetData_Common reads the same pairs back.
            DFM.SetDataBase(LcEditBox, ThisData.EC32Params.columnLength);
            DFM.SetDataBase(fckgEditBox, ThisData.EC32Params.charactResist);
            DFM.SetDataBase(CfdEditBox, ThisData.EC32Params.frictionCoeff);
            DFM.SetDataBase(betaEditBox, ThisData.EC32Params.betaCoeff);
        }

        protected override void SetDialog_CodeIndependent()
        {
            // Fills every control from the data first; after that, only the length box's Enabled
            // state is decided here.
            SetDialog_Common();
            // Column length can be edited only when the data was not taken from the structure.
            LcEditBox.Enabled = !ThisData.Global.isFromStructure;
        }

        protected override void SetDialog_Robot()
        {
            SetDialog_Common();
            // Joint info comes from this extension's Robot factory and can be null, which the next
            // check handles.
            RobotOM.IRJointConnectionInfo jointInfo = ThisExtension.RobotFactory.JointInfo;
            // Length can be edited only when Robot supplies joint info defined as a column;
            // missing joint info locks it.
            LcEditBox.Enabled = (jointInfo != null) && (jointInfo.DefType == RobotOM.IRJointConnectionDefType.I_RJCDT_COLUMN);
        }

        #endregion

        #region IGetData

        protected override void SetData_Common()
        {
            ThisData.EC32Params.columnLength = DFM.GetDataBase(LcEditBox);

            // If neither button is checked, the stored frame type keeps its previous value.
            if (SwayRadioButton.Checked) ThisData.EC32Params.frameType = Data.ParamsEC32.FrameTypes.sway;
            else if (NoSwayRadioButton.Checked) ThisData.EC32Params.frameType = Data.ParamsEC32.FrameTypes.noSway;

            // The two concrete buttons share ConcreteTypeGroupBox, so WinForms auto-checking lets
            // at most one of them be checked at a time.
            if (NoCrackedRadioButton.Checked) ThisData.EC32Params.concreteType = Data.ParamsEC32.ConcreteTypes.noCracked;
            else if (CrackedRadioButton.Checked) ThisData.EC32Params.concreteType = Data.ParamsEC32.ConcreteTypes.cracked;

            ThisData.EC32Params.columnLength = DFM.GetDataBase(LcEditBox);
            // Values come back in base units. Only length and grout strength have the EPS minimum
            // set in the constructor, so the two fractions can come back as zero or negative.
            ThisData.EC32Params.charactResist = DFM.GetDataBase(fckgEditBox);
            ThisData.EC32Params.frictionCoeff = DFM.GetDataBase(CfdEditBox);
            ThisData.EC32Params.betaCoeff = DFM.GetDataBase(betaEditBox);

            // Cleared first so that unchecked boxes drop their bits. The master box itself is not
            // stored. If no child box is checked, the value is 0, and the master box loads
            // unchecked next time.
            ThisData.EC32Params.cebFailureType = 0;
            // Example: tension steel, concrete cone and shear edge checked gives 1 | 4 | 128 =
            // 133. Reloading 133 ticks the master box, because 133 > 0, and then ticks those three
            // boxes again.
            if (tensionSteelFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 1;
            }
            if (tensionPullOutFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 2;
            }
            if (tensionConcreteConeFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 4;
            }
            if (tensionSplittingFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 8;
            }
            if (shearSteelFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 16;
            }
            if (shearWithLeverArmCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 32;
            }
            if (shearConcretePryOutFailureCheckBox.Checked) { 
                ThisData.EC32Params.cebFailureType |= 64;
            }
            if (shearConcreteEdgeFailureCheckBox.Checked) {
                ThisData.EC32Params.cebFailureType |= 128;
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// Ticking the master box enables and ticks all eight failure checks; unticking disables
        /// and clears them all.
        /// </summary>
        private void CEBAnalysisCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires this handler only to CEBAnalysisCheckBox, so sender is always
            // that box.
            bool state = (sender as CheckBox).Checked;

            // The group holds the two labels and all eight failure check boxes. Unticking a single
            // child here does not change the master box.
            foreach (Control c in CEBAnalysisGroupBox.Controls)
            {
                c.Enabled = state;

                // Labels in the group are only enabled or disabled; only check boxes have their
                // Checked state set.
                if (c is CheckBox)
                {
                    (c as CheckBox).Checked = state;
                }
            }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not during finalization, and
            // only when it was created.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlCodeParamsEC32));
            this.CEBAnalysisGroupBox = new System.Windows.Forms.GroupBox();
            this.ShearLabel = new System.Windows.Forms.Label();
            this.TensionLabel = new System.Windows.Forms.Label();
            this.shearSteelFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.shearWithLeverArmCheckBox = new System.Windows.Forms.CheckBox();
            this.shearConcretePryOutFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.shearConcreteEdgeFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionPullOutFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionConcreteConeFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionSplittingFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.tensionSteelFailureCheckBox = new System.Windows.Forms.CheckBox();
            this.CEBAnalysisCheckBox = new System.Windows.Forms.CheckBox();
            this.anchorsGroupBox = new System.Windows.Forms.GroupBox();
            this.betaEditBox = new REX.Controls.Forms.REXEditBox();
            this.betaIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.betaLabel = new System.Windows.Forms.Label();
            this.GroutLayerGroupBox = new System.Windows.Forms.GroupBox();
            this.CfdIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.fckgIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.CfdEditBox = new REX.Controls.Forms.REXEditBox();
            this.fckgEditBox = new REX.Controls.Forms.REXEditBox();
            this.FrictionCoeffLabel = new System.Windows.Forms.Label();
            this.CharacteristicResistanceLabel = new System.Windows.Forms.Label();
            this.ConcreteTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.NoCrackedRadioButton = new System.Windows.Forms.RadioButton();
            this.CrackedRadioButton = new System.Windows.Forms.RadioButton();
            this.FrameTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.NoSwayRadioButton = new System.Windows.Forms.RadioButton();
            this.SwayRadioButton = new System.Windows.Forms.RadioButton();
            this.LcIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.LcEditBox = new REX.Controls.Forms.REXEditBox();
            this.LengthLabel = new System.Windows.Forms.Label();
            this.CEBAnalysisGroupBox.SuspendLayout();
            this.anchorsGroupBox.SuspendLayout();
            this.GroutLayerGroupBox.SuspendLayout();
            this.ConcreteTypeGroupBox.SuspendLayout();
            this.FrameTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // CEBAnalysisGroupBox
            //
            this.CEBAnalysisGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.CEBAnalysisGroupBox.Controls.Add(this.ShearLabel);
            this.CEBAnalysisGroupBox.Controls.Add(this.TensionLabel);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearSteelFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearWithLeverArmCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearConcretePryOutFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.shearConcreteEdgeFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionPullOutFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionConcreteConeFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionSplittingFailureCheckBox);
            this.CEBAnalysisGroupBox.Controls.Add(this.tensionSteelFailureCheckBox);
            resources.ApplyResources(this.CEBAnalysisGroupBox, "CEBAnalysisGroupBox");
            this.CEBAnalysisGroupBox.Name = "CEBAnalysisGroupBox";
            this.CEBAnalysisGroupBox.TabStop = false;
            //
            // ShearLabel
            //
            resources.ApplyResources(this.ShearLabel, "ShearLabel");
            this.ShearLabel.Name = "ShearLabel";
            //
            // TensionLabel
            //
            resources.ApplyResources(this.TensionLabel, "TensionLabel");
            this.TensionLabel.Name = "TensionLabel";
            //
            // shearSteelFailureCheckBox
            //
            resources.ApplyResources(this.shearSteelFailureCheckBox, "shearSteelFailureCheckBox");
            this.shearSteelFailureCheckBox.Name = "shearSteelFailureCheckBox";
            this.shearSteelFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // shearWithLeverArmCheckBox
            //
            resources.ApplyResources(this.shearWithLeverArmCheckBox, "shearWithLeverArmCheckBox");
            this.shearWithLeverArmCheckBox.Name = "shearWithLeverArmCheckBox";
            this.shearWithLeverArmCheckBox.UseVisualStyleBackColor = true;
            //
            // shearConcretePryOutFailureCheckBox
            //
            resources.ApplyResources(this.shearConcretePryOutFailureCheckBox, "shearConcretePryOutFailureCheckBox");
            this.shearConcretePryOutFailureCheckBox.Name = "shearConcretePryOutFailureCheckBox";
            this.shearConcretePryOutFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // shearConcreteEdgeFailureCheckBox
            //
            resources.ApplyResources(this.shearConcreteEdgeFailureCheckBox, "shearConcreteEdgeFailureCheckBox");
            this.shearConcreteEdgeFailureCheckBox.Name = "shearConcreteEdgeFailureCheckBox";
            this.shearConcreteEdgeFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // tensionPullOutFailureCheckBox
            //
            resources.ApplyResources(this.tensionPullOutFailureCheckBox, "tensionPullOutFailureCheckBox");
            this.tensionPullOutFailureCheckBox.Name = "tensionPullOutFailureCheckBox";
            this.tensionPullOutFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // tensionConcreteConeFailureCheckBox
            //
            resources.ApplyResources(this.tensionConcreteConeFailureCheckBox, "tensionConcreteConeFailureCheckBox");
            this.tensionConcreteConeFailureCheckBox.Name = "tensionConcreteConeFailureCheckBox";
            this.tensionConcreteConeFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // tensionSplittingFailureCheckBox
            //
            resources.ApplyResources(this.tensionSplittingFailureCheckBox, "tensionSplittingFailureCheckBox");
            this.tensionSplittingFailureCheckBox.Name = "tensionSplittingFailureCheckBox";
            this.tensionSplittingFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // tensionSteelFailureCheckBox
            //
            resources.ApplyResources(this.tensionSteelFailureCheckBox, "tensionSteelFailureCheckBox");
            this.tensionSteelFailureCheckBox.Name = "tensionSteelFailureCheckBox";
            this.tensionSteelFailureCheckBox.UseVisualStyleBackColor = true;
            //
            // CEBAnalysisCheckBox
            //
            resources.ApplyResources(this.CEBAnalysisCheckBox, "CEBAnalysisCheckBox");
            this.CEBAnalysisCheckBox.Name = "CEBAnalysisCheckBox";
            this.CEBAnalysisCheckBox.UseVisualStyleBackColor = true;
            this.CEBAnalysisCheckBox.CheckedChanged += new System.EventHandler(this.CEBAnalysisCheckBox_CheckedChanged);
            //
            // anchorsGroupBox
            //
            this.anchorsGroupBox.Controls.Add(this.betaEditBox);
            this.anchorsGroupBox.Controls.Add(this.betaIndexLabel);
            this.anchorsGroupBox.Controls.Add(this.betaLabel);
            resources.ApplyResources(this.anchorsGroupBox, "anchorsGroupBox");
            this.anchorsGroupBox.Name = "anchorsGroupBox";
            this.anchorsGroupBox.TabStop = false;
            //
            // betaEditBox
            //
            this.betaEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.betaEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.betaEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.betaEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.betaEditBox.Complex = false;
            this.betaEditBox.ComplexSeparator = ",";
            this.betaEditBox.ComplexSpaceSeparator = false;
            this.betaEditBox.ComplexUnitOnEnd = false;
            this.betaEditBox.CorrectValue = "";
            this.betaEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.betaEditBox.Epsilon = 0D;
            this.betaEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.betaEditBox, "betaEditBox");
            this.betaEditBox.MaxTokens = 0;
            this.betaEditBox.MinTokens = 0;
            this.betaEditBox.Name = "betaEditBox";
            this.betaEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Ignore;
            this.betaEditBox.OriginalTextOnEnter = true;
            this.betaEditBox.RangeMax = 0D;
            this.betaEditBox.RangeMin = 0D;
            this.betaEditBox.RememberCorrect = true;
            this.betaEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.betaEditBox.RoundingIncrement = 1E-08D;
            this.betaEditBox.Separator = ".";
            //
            // betaIndexLabel
            //
            resources.ApplyResources(this.betaIndexLabel, "betaIndexLabel");
            this.betaIndexLabel.IndexCoeff = 0.9D;
            this.betaIndexLabel.LeftAlign = false;
            this.betaIndexLabel.Name = "betaIndexLabel";
            //
            // betaLabel
            //
            resources.ApplyResources(this.betaLabel, "betaLabel");
            this.betaLabel.Name = "betaLabel";
            //
            // GroutLayerGroupBox
            //
            this.GroutLayerGroupBox.Controls.Add(this.CfdIndexLabel);
            this.GroutLayerGroupBox.Controls.Add(this.fckgIndexLabel);
            this.GroutLayerGroupBox.Controls.Add(this.CfdEditBox);
            this.GroutLayerGroupBox.Controls.Add(this.fckgEditBox);
            this.GroutLayerGroupBox.Controls.Add(this.FrictionCoeffLabel);
            this.GroutLayerGroupBox.Controls.Add(this.CharacteristicResistanceLabel);
            resources.ApplyResources(this.GroutLayerGroupBox, "GroutLayerGroupBox");
            this.GroutLayerGroupBox.Name = "GroutLayerGroupBox";
            this.GroutLayerGroupBox.TabStop = false;
            //
            // CfdIndexLabel
            //
            resources.ApplyResources(this.CfdIndexLabel, "CfdIndexLabel");
            this.CfdIndexLabel.IndexCoeff = 0.9D;
            this.CfdIndexLabel.LeftAlign = false;
            this.CfdIndexLabel.Name = "CfdIndexLabel";
            //
            // fckgIndexLabel
            //
            resources.ApplyResources(this.fckgIndexLabel, "fckgIndexLabel");
            this.fckgIndexLabel.IndexCoeff = 0.9D;
            this.fckgIndexLabel.LeftAlign = false;
            this.fckgIndexLabel.Name = "fckgIndexLabel";
            //
            // CfdEditBox
            //
            this.CfdEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.CfdEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.CfdEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.CfdEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.CfdEditBox.Complex = false;
            this.CfdEditBox.ComplexSeparator = ",";
            this.CfdEditBox.ComplexSpaceSeparator = false;
            this.CfdEditBox.ComplexUnitOnEnd = false;
            this.CfdEditBox.CorrectValue = "";
            this.CfdEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.CfdEditBox.Epsilon = 0D;
            this.CfdEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.CfdEditBox, "CfdEditBox");
            this.CfdEditBox.MaxTokens = 0;
            this.CfdEditBox.MinTokens = 0;
            this.CfdEditBox.Name = "CfdEditBox";
            this.CfdEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Ignore;
            this.CfdEditBox.OriginalTextOnEnter = true;
            this.CfdEditBox.RangeMax = 0D;
            this.CfdEditBox.RangeMin = 0D;
            this.CfdEditBox.RememberCorrect = true;
            this.CfdEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.CfdEditBox.RoundingIncrement = 1E-08D;
            this.CfdEditBox.Separator = ".";
            //
            // fckgEditBox
            //
            this.fckgEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.fckgEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.fckgEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.fckgEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.fckgEditBox.Complex = false;
            this.fckgEditBox.ComplexSeparator = ",";
            this.fckgEditBox.ComplexSpaceSeparator = false;
            this.fckgEditBox.ComplexUnitOnEnd = false;
            this.fckgEditBox.CorrectValue = "";
            this.fckgEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.fckgEditBox.Epsilon = 0D;
            this.fckgEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.fckgEditBox, "fckgEditBox");
            this.fckgEditBox.MaxTokens = 0;
            this.fckgEditBox.MinTokens = 0;
            this.fckgEditBox.Name = "fckgEditBox";
            this.fckgEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Ignore;
            this.fckgEditBox.OriginalTextOnEnter = true;
            this.fckgEditBox.RangeMax = 0D;
            this.fckgEditBox.RangeMin = 0D;
            this.fckgEditBox.RememberCorrect = true;
            this.fckgEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.fckgEditBox.RoundingIncrement = 1E-08D;
            this.fckgEditBox.Separator = ".";
            //
            // FrictionCoeffLabel
            //
            resources.ApplyResources(this.FrictionCoeffLabel, "FrictionCoeffLabel");
            this.FrictionCoeffLabel.Name = "FrictionCoeffLabel";
            //
            // CharacteristicResistanceLabel
            //
            resources.ApplyResources(this.CharacteristicResistanceLabel, "CharacteristicResistanceLabel");
            this.CharacteristicResistanceLabel.Name = "CharacteristicResistanceLabel";
            //
            // ConcreteTypeGroupBox
            //
            this.ConcreteTypeGroupBox.Controls.Add(this.NoCrackedRadioButton);
            this.ConcreteTypeGroupBox.Controls.Add(this.CrackedRadioButton);
            resources.ApplyResources(this.ConcreteTypeGroupBox, "ConcreteTypeGroupBox");
            this.ConcreteTypeGroupBox.Name = "ConcreteTypeGroupBox";
            this.ConcreteTypeGroupBox.TabStop = false;
            //
            // NoCrackedRadioButton
            //
            resources.ApplyResources(this.NoCrackedRadioButton, "NoCrackedRadioButton");
            this.NoCrackedRadioButton.Name = "NoCrackedRadioButton";
            this.NoCrackedRadioButton.TabStop = true;
            this.NoCrackedRadioButton.UseVisualStyleBackColor = true;
            //
            // CrackedRadioButton
            //
            resources.ApplyResources(this.CrackedRadioButton, "CrackedRadioButton");
            this.CrackedRadioButton.Name = "CrackedRadioButton";
            this.CrackedRadioButton.TabStop = true;
            this.CrackedRadioButton.UseVisualStyleBackColor = true;
            //
            // FrameTypeGroupBox
            //
            this.FrameTypeGroupBox.Controls.Add(this.NoSwayRadioButton);
            this.FrameTypeGroupBox.Controls.Add(this.SwayRadioButton);
            resources.ApplyResources(this.FrameTypeGroupBox, "FrameTypeGroupBox");
            this.FrameTypeGroupBox.Name = "FrameTypeGroupBox";
            this.FrameTypeGroupBox.TabStop = false;
            //
            // NoSwayRadioButton
            //
            resources.ApplyResources(this.NoSwayRadioButton, "NoSwayRadioButton");
            this.NoSwayRadioButton.Name = "NoSwayRadioButton";
            this.NoSwayRadioButton.TabStop = true;
            this.NoSwayRadioButton.UseVisualStyleBackColor = true;
            //
            // SwayRadioButton
            //
            resources.ApplyResources(this.SwayRadioButton, "SwayRadioButton");
            this.SwayRadioButton.Name = "SwayRadioButton";
            this.SwayRadioButton.TabStop = true;
            this.SwayRadioButton.UseVisualStyleBackColor = true;
            //
            // LcIndexLabel
            //
            resources.ApplyResources(this.LcIndexLabel, "LcIndexLabel");
            this.LcIndexLabel.IndexCoeff = 0.9D;
            this.LcIndexLabel.LeftAlign = false;
            this.LcIndexLabel.Name = "LcIndexLabel";
            //
            // LcEditBox
            //
            this.LcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.LcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.LcEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.LcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.LcEditBox.Complex = false;
            this.LcEditBox.ComplexSeparator = ",";
            this.LcEditBox.ComplexSpaceSeparator = false;
            this.LcEditBox.ComplexUnitOnEnd = false;
            this.LcEditBox.CorrectValue = "";
            this.LcEditBox.DataType = REX.Controls.Common.EControlType.Double;
            this.LcEditBox.Epsilon = 0D;
            this.LcEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.LcEditBox, "LcEditBox");
            this.LcEditBox.MaxTokens = 0;
            this.LcEditBox.MinTokens = 0;
            this.LcEditBox.Name = "LcEditBox";
            this.LcEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Ignore;
            this.LcEditBox.OriginalTextOnEnter = true;
            this.LcEditBox.RangeMax = 0D;
            this.LcEditBox.RangeMin = 0D;
            this.LcEditBox.RememberCorrect = true;
            this.LcEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.None;
            this.LcEditBox.RoundingIncrement = 1E-08D;
            this.LcEditBox.Separator = ".";
            //
            // LengthLabel
            //
            resources.ApplyResources(this.LengthLabel, "LengthLabel");
            this.LengthLabel.Name = "LengthLabel";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CEBAnalysisCheckBox);
            this.Controls.Add(this.CEBAnalysisGroupBox);
            this.Controls.Add(this.anchorsGroupBox);
            this.Controls.Add(this.GroutLayerGroupBox);
            this.Controls.Add(this.ConcreteTypeGroupBox);
            this.Controls.Add(this.FrameTypeGroupBox);
            this.Controls.Add(this.LcIndexLabel);
            this.Controls.Add(this.LcEditBox);
            this.Controls.Add(this.LengthLabel);
            this.Name = "UsrCtrlCodeParamsEC32";
            this.CEBAnalysisGroupBox.ResumeLayout(false);
            this.CEBAnalysisGroupBox.PerformLayout();
            this.anchorsGroupBox.ResumeLayout(false);
            this.anchorsGroupBox.PerformLayout();
            this.GroutLayerGroupBox.ResumeLayout(false);
            this.GroutLayerGroupBox.PerformLayout();
            this.ConcreteTypeGroupBox.ResumeLayout(false);
            this.ConcreteTypeGroupBox.PerformLayout();
            this.FrameTypeGroupBox.ResumeLayout(false);
            this.FrameTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
