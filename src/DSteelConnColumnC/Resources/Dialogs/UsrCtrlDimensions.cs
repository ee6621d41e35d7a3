/*
 * Edits a column's five cross-section dimensions (h, b, tw, tf, r) as lengths and copies them
 * between the edit boxes and the extension's shared Data.Column.Dimens object. The extension's DFM
 * converts units, so values enter and leave in base units and are shown in the current length
 * unit. Callers must run SetParameters and then SetLayout before SetDialog or SetData. Both of
 * those cast ThisExtension and use the dfm field, which SetLayout fills.
 */
using Autodesk.REX.Framework;

namespace REX.DSteelConnColumnC.Resources.Dialogs
{
    using System.ComponentModel;
    using System.Windows.Forms;

    using REX.Common;
    using REX.Common.Engine.Controls;
    using REX.Controls.Forms;
    using REX.Controls.Common;

    public class UsrCtrlDimensions : REXExtensionControl
    {
        #region Private Members

        /// <summary>
        /// Re-read from the extension at the start of SetDialog and SetData, so it follows whatever
        /// Data object the extension holds at that moment.
        /// </summary>
        private Data m_Data;

        /// <summary>
        /// Null until SetLayout runs, and SetDialog and SetData dereference it without a check.
        /// </summary>
        private REXDFM dfm;

        #endregion

        #region Constructors

        public UsrCtrlDimensions()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Sets REXExtension to controls.
        /// </summary>
        /// <param name="ext">Data of extension to set to controls.</param>
        public void SetParameters(REXExtension ext)
        {
            this.ThisExtension = ext;
        }

        /// <summary>
        /// Sets control layout.
        /// </summary>
        public void SetLayout()
        {
            // Updates the unit captions on this control before the boxes are registered with the
            // DFM.
            REXTools.UpdateUnitName((Extension)this.ThisExtension, this);

            this.dfm = ((Extension)this.ThisExtension).DFM;

            EUnitType unitType = EUnitType.Length;

            // Each box is registered as a length, so every later read or write through the DFM
            // converts between base units and the displayed unit.
            dfm.AddUnitObject(hcEditBox, unitType);
            dfm.AddUnitObject(bfcEditBox, unitType);
            dfm.AddUnitObject(twcEditbox, unitType);
            dfm.AddUnitObject(tfcEditBox, unitType);
            dfm.AddUnitObject(rcEditBox, unitType);
            // Sets a lower bound of 1e-12 in base units on each box, so an entry of 0 falls below
            // the allowed minimum.
            dfm.SetBaseMinValue(hcEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(bfcEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(twcEditbox, true, 0.000000000001);
            dfm.SetBaseMinValue(tfcEditBox, true, 0.000000000001);
            dfm.SetBaseMinValue(rcEditBox, true, 0.000000000001);
        }

        /// <summary>
        /// Sets data from object to controls.
        /// </summary>
        public void SetDialog()
        {
            m_Data = ((Extension)this.ThisExtension).Data;

            // Values are handed over in base units, and the DFM formats them in the current length
            // unit for display.
            dfm.SetDataBase(hcEditBox, m_Data.Column.Dimens.h);
            dfm.SetDataBase(bfcEditBox, m_Data.Column.Dimens.b);
            dfm.SetDataBase(twcEditbox, m_Data.Column.Dimens.tw);
            dfm.SetDataBase(tfcEditBox, m_Data.Column.Dimens.tf);
            dfm.SetDataBase(rcEditBox, m_Data.Column.Dimens.r);
        }

        /// <summary>
        /// Sets data from controls to object.
        /// </summary>
        public void SetData()
        {
            m_Data = ((Extension)this.ThisExtension).Data;

            // Reads each box back in base units and overwrites all five stored dimensions,
            // including any the user left unchanged.
            m_Data.Column.Dimens.h = dfm.GetDataBase(hcEditBox);
            m_Data.Column.Dimens.b = dfm.GetDataBase(bfcEditBox);
            m_Data.Column.Dimens.tw = dfm.GetDataBase(twcEditbox);
            m_Data.Column.Dimens.tf = dfm.GetDataBase(tfcEditBox);
            m_Data.Column.Dimens.r = dfm.GetDataBase(rcEditBox);
        }

        #endregion

        #region Protected Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose call and only if it
            // was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlDimensions));
            this.rcIndexLabel = new REXIndexLabel();
            this.tfcIndexLabel = new REXIndexLabel();
            this.twcIndexLabel = new REXIndexLabel();
            this.bfcIndexLabel = new REXIndexLabel();
            this.hcIndexLabel = new REXIndexLabel();
            this.rcEditBox = new REXEditBox();
            this.tfcEditBox = new REXEditBox();
            this.twcEditbox = new REXEditBox();
            this.bfcEditBox = new REXEditBox();
            this.hcEditBox = new REXEditBox();
            this.RadiusLabel = new Label();
            this.FlangeLabel = new Label();
            this.WebLabel = new Label();
            this.WidthLabel = new Label();
            this.HeightLabel = new Label();
            this.SuspendLayout();
            // 
            // rcIndexLabel
            // 
            this.rcIndexLabel.IndexCoeff = 0.9;
            this.rcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.rcIndexLabel, "rcIndexLabel");
            this.rcIndexLabel.Name = "rcIndexLabel";
            // 
            // tfcIndexLabel
            // 
            this.tfcIndexLabel.IndexCoeff = 0.9;
            this.tfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tfcIndexLabel, "tfcIndexLabel");
            this.tfcIndexLabel.Name = "tfcIndexLabel";
            // 
            // twcIndexLabel
            // 
            this.twcIndexLabel.IndexCoeff = 0.9;
            this.twcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.twcIndexLabel, "twcIndexLabel");
            this.twcIndexLabel.Name = "twcIndexLabel";
            // 
            // bfcIndexLabel
            // 
            this.bfcIndexLabel.IndexCoeff = 0.9;
            this.bfcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bfcIndexLabel, "bfcIndexLabel");
            this.bfcIndexLabel.Name = "bfcIndexLabel";
            // 
            // hcIndexLabel
            // 
            this.hcIndexLabel.IndexCoeff = 0.9;
            this.hcIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.hcIndexLabel, "hcIndexLabel");
            this.hcIndexLabel.Name = "hcIndexLabel";
            // 
            // rcEditBox
            // 
            this.rcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.rcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.rcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.rcEditBox.Complex = false;
            this.rcEditBox.ComplexSpaceSeparator = false;
            this.rcEditBox.ComplexUnitOnEnd = false;
            this.rcEditBox.CorrectValue = "";
            this.rcEditBox.DataType = EControlType.Length;
            resources.ApplyResources(this.rcEditBox, "rcEditBox");
            this.rcEditBox.Epsilon = 0D;
            this.rcEditBox.InvalidCharacters = "";
            this.rcEditBox.MaxTokens = 0;
            this.rcEditBox.MinTokens = 0;
            this.rcEditBox.Name = "rcEditBox";
            this.rcEditBox.OnDisableAction = EOnDisable.UnitDefault;
            this.rcEditBox.OriginalTextOnEnter = true;
            this.rcEditBox.RangeMax = 0D;
            this.rcEditBox.RangeMin = 0D;
            this.rcEditBox.RememberCorrect = true;
            this.rcEditBox.RoundingFractional = EFractialRound.NoRounding;
            this.rcEditBox.RoundingIncrement = 0.00000001D;
            this.rcEditBox.Separator = ".";
            // 
            // tfcEditBox
            // 
            this.tfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.tfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.tfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.tfcEditBox.Complex = false;
            this.tfcEditBox.ComplexSpaceSeparator = false;
            this.tfcEditBox.ComplexUnitOnEnd = false;
            this.tfcEditBox.CorrectValue = "";
            this.tfcEditBox.DataType = EControlType.Length;
            resources.ApplyResources(this.tfcEditBox, "tfcEditBox");
            this.tfcEditBox.Epsilon = 0D;
            this.tfcEditBox.InvalidCharacters = "";
            this.tfcEditBox.MaxTokens = 0;
            this.tfcEditBox.MinTokens = 0;
            this.tfcEditBox.Name = "tfcEditBox";
            this.tfcEditBox.OnDisableAction = EOnDisable.UnitDefault;
            this.tfcEditBox.OriginalTextOnEnter = true;
            this.tfcEditBox.RangeMax = 0D;
            this.tfcEditBox.RangeMin = 0D;
            this.tfcEditBox.RememberCorrect = true;
            this.tfcEditBox.RoundingFractional = EFractialRound.NoRounding;
            this.tfcEditBox.RoundingIncrement = 0.00000001D;
            this.tfcEditBox.Separator = ".";
            // 
            // twcEditbox
            // 
            this.twcEditbox.BackColor = System.Drawing.SystemColors.Window;
            this.twcEditbox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.twcEditbox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.twcEditbox.Complex = false;
            this.twcEditbox.ComplexSpaceSeparator = false;
            this.twcEditbox.ComplexUnitOnEnd = false;
            this.twcEditbox.CorrectValue = "";
            this.twcEditbox.DataType = EControlType.Length;
            resources.ApplyResources(this.twcEditbox, "twcEditbox");
            this.twcEditbox.Epsilon = 0D;
            this.twcEditbox.InvalidCharacters = "";
            this.twcEditbox.MaxTokens = 0;
            this.twcEditbox.MinTokens = 0;
            this.twcEditbox.Name = "twcEditbox";
            this.twcEditbox.OnDisableAction = EOnDisable.UnitDefault;
            this.twcEditbox.OriginalTextOnEnter = true;
            this.twcEditbox.RangeMax = 0D;
            this.twcEditbox.RangeMin = 0D;
            this.twcEditbox.RememberCorrect = true;
            this.twcEditbox.RoundingFractional = EFractialRound.NoRounding;
            this.twcEditbox.RoundingIncrement = 0.00000001D;
            this.twcEditbox.Separator = ".";
            // 
            // bfcEditBox
            // 
            this.bfcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.bfcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.bfcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.bfcEditBox.Complex = false;
            this.bfcEditBox.ComplexSpaceSeparator = false;
            this.bfcEditBox.ComplexUnitOnEnd = false;
            this.bfcEditBox.CorrectValue = "";
            this.bfcEditBox.DataType = EControlType.Length;
            resources.ApplyResources(this.bfcEditBox, "bfcEditBox");
            this.bfcEditBox.Epsilon = 0D;
            this.bfcEditBox.InvalidCharacters = "";
            this.bfcEditBox.MaxTokens = 0;
            this.bfcEditBox.MinTokens = 0;
            this.bfcEditBox.Name = "bfcEditBox";
            this.bfcEditBox.OnDisableAction = EOnDisable.UnitDefault;
            this.bfcEditBox.OriginalTextOnEnter = true;
            this.bfcEditBox.RangeMax = 0D;
            this.bfcEditBox.RangeMin = 0D;
            this.bfcEditBox.RememberCorrect = true;
            this.bfcEditBox.RoundingFractional = EFractialRound.NoRounding;
            this.bfcEditBox.RoundingIncrement = 0.00000001D;
            this.bfcEditBox.Separator = ".";
            // 
            // hcEditBox
            // 
            this.hcEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.hcEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.hcEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.hcEditBox.Complex = false;
            this.hcEditBox.ComplexSpaceSeparator = false;
            this.hcEditBox.ComplexUnitOnEnd = false;
            this.hcEditBox.CorrectValue = "";
            this.hcEditBox.DataType = EControlType.Length;
            resources.ApplyResources(this.hcEditBox, "hcEditBox");
            this.hcEditBox.Epsilon = 0D;
            this.hcEditBox.InvalidCharacters = "";
            this.hcEditBox.MaxTokens = 0;
            this.hcEditBox.MinTokens = 0;
            this.hcEditBox.Name = "hcEditBox";
            this.hcEditBox.OnDisableAction = EOnDisable.UnitDefault;
            this.hcEditBox.OriginalTextOnEnter = true;
            this.hcEditBox.RangeMax = 0D;
            this.hcEditBox.RangeMin = 0D;
            this.hcEditBox.RememberCorrect = true;
            this.hcEditBox.RoundingFractional = EFractialRound.NoRounding;
            this.hcEditBox.RoundingIncrement = 0.00000001D;
            this.hcEditBox.Separator = ".";
            // 
            // RadiusLabel
            // 
            resources.ApplyResources(this.RadiusLabel, "RadiusLabel");
            this.RadiusLabel.Name = "RadiusLabel";
            // 
            // FlangeLabel
            // 
            resources.ApplyResources(this.FlangeLabel, "FlangeLabel");
            this.FlangeLabel.Name = "FlangeLabel";
            // 
            // WebLabel
            // 
            resources.ApplyResources(this.WebLabel, "WebLabel");
            this.WebLabel.Name = "WebLabel";
            // 
            // WidthLabel
            // 
            resources.ApplyResources(this.WidthLabel, "WidthLabel");
            this.WidthLabel.Name = "WidthLabel";
            // 
            // HeightLabel
            // 
            resources.ApplyResources(this.HeightLabel, "HeightLabel");
            this.HeightLabel.Name = "HeightLabel";
            // 
            // UsrCtrlDimensions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.rcIndexLabel);
            this.Controls.Add(this.tfcIndexLabel);
            this.Controls.Add(this.twcIndexLabel);
            this.Controls.Add(this.bfcIndexLabel);
            this.Controls.Add(this.hcIndexLabel);
            this.Controls.Add(this.rcEditBox);
            this.Controls.Add(this.tfcEditBox);
            this.Controls.Add(this.twcEditbox);
            this.Controls.Add(this.bfcEditBox);
            this.Controls.Add(this.hcEditBox);
            this.Controls.Add(this.RadiusLabel);
            this.Controls.Add(this.FlangeLabel);
            this.Controls.Add(this.WebLabel);
            this.Controls.Add(this.WidthLabel);
            this.Controls.Add(this.HeightLabel);
            this.Name = "UsrCtrlDimensions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Designer Members

        /// <summary>
        /// The five edit boxes are the ones the public methods bind, and each has a matching index
        /// label and caption label.
        /// </summary>
        private IContainer components;
        private REXIndexLabel rcIndexLabel;
        private REXIndexLabel tfcIndexLabel;
        private REXIndexLabel twcIndexLabel;
        private REXIndexLabel bfcIndexLabel;
        private REXIndexLabel hcIndexLabel;
        private REXEditBox rcEditBox;
        private REXEditBox tfcEditBox;
        private REXEditBox twcEditbox;
        private REXEditBox bfcEditBox;
        private REXEditBox hcEditBox;
        private Label RadiusLabel;
        private Label FlangeLabel;
        private Label WebLabel;
        private Label WidthLabel;
        private Label HeightLabel;

        #endregion

    }
}
