/*
 * Provides the plate page of the connection dialog. It moves plate length, height or diameter,
 * thickness, material and the varying-loads flag between ThisData and the edit boxes through the
 * DFM unit manager, and draws a sketch in pictureBox through ImageDrawing. The base-class hooks
 * divide the work: InitializeControl_Common registers units and creates the drawing,
 * SetLayout_Common fills the material list, SetDialog_Common pushes data into the controls, and
 * SetData_Common reads them back. Edits to length or height notify
 * ControlConnectors.OnPlatesChanged. The current bolt arrangement sets the labels and which inputs
 * are enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Bitmap = System.Drawing.Bitmap;

using Autodesk.REX.Framework;

using REX.Common;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.Mathematics;
using REX.Common.Engine.Controls;
using REX.DSteelConnTie.Resources.Strings;
using static REX.DSteelConnTie.Data;

namespace REX.DSteelConnTie.Resources.Dialogs
{
    #region ===============================   UserControlPlates   ==============================================

    internal class UserControlPlates : UserControlBaseClass
    {
        /// <summary>
        /// Sketch bound to pictureBox. Its Params.TypeSec picks which boxes feed length and width,
        /// and its boltsArrangement and SameMaterials drive labels and enabled states.
        /// </summary>
        private ImageDrawing connImage;
        private System.ComponentModel.IContainer components;
        private GroupBox platesParamsGroup;
        private REXEditBox thicknessEditBox;
        private Label thicknessLabel;
        private REXEditBox lengthEditBox;
        private Label lengthLabel;
        private Label materialLabel;
        private ComboBox materialComboBox;
        private REXEditBox heightEditBox;
        private Label heightLabel;
        private REXIndexLabel tpLabel;
        private REXIndexLabel dpLabel;
        private REXIndexLabel lpLabel;
        private REXPictureBox pictureBox;
        private CheckBox varyingLoadsCheckBox;

        public UserControlPlates(REXExtension Ext)
            : base(Ext)
        {
            // The designer controls are created here first, because the overrides in this class
            // register the edit boxes with DFM and pass pictureBox to ImageDrawing.
            InitializeComponent();

            this.InitializeControl();
        }

        /// <summary>
        /// Values come from DFM.GetDataBase, so they are in the base units the boxes were
        /// registered with, not the units shown on screen.
        /// </summary>
        public void SetPlatesData(ref PlatesParams plates)
        {
            var dfm = this.ThisExtension.DFM;

            // A TYPE_O plate takes both length and width from the height box, so the plate is
            // square to its diameter. TYPE_R reads length and height separately. Any other section
            // type leaves length and width unchanged.
            switch (this.connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    plates.length = dfm.GetDataBase(heightEditBox);
                    plates.width = dfm.GetDataBase(heightEditBox);
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    plates.length = dfm.GetDataBase(lengthEditBox);
                    plates.width = dfm.GetDataBase(heightEditBox);
                    break;
            }

            // Thickness is read for every section type, including types that the switch above
            // skips.
            plates.thick = dfm.GetDataBase(thicknessEditBox);
            // With no selection, the stored material name is kept, so a name that is missing from
            // the list does not clear the data.
            if (this.materialComboBox.SelectedIndex > -1)
            {
                plates.materialName = materialComboBox.Text;
            }
        }

        /// <summary>
        /// IndexOf compares against the items added in SetLayout_Common, so the name must match one
        /// of them exactly.
        /// </summary>
        public void SetTheSameMaterial(string materialName)
        {
            int index = this.materialComboBox.Items.IndexOf(materialName);
            if (index > -1)
            {
                this.materialComboBox.SelectedIndex = index;
                // Tag holds the selected index. A name that is not in the list leaves both the
                // selection and Tag unchanged.
                this.materialComboBox.Tag = index;
            }
        }

        public void SetControlsDependingCode()
        {
            // Varying loads are offered only under EN1993. Under other codes the stored flag is
            // still written back by SetData_Common.
            varyingLoadsCheckBox.Visible = ThisData.code == REX.Common.Steel.Connections.JointCodeNumber.SteelCodeEC3;
        }

        public void ChangeProfile(double hi, double bi)
        {
            switch (this.connImage.Params.TypeSec)
            {
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_O:
                    // Each plate side is the profile dimension plus seven bolt diameters. For
                    // example, bi = 200 and a bolt diameter of 20 give 200 + 7·20 = 340.
                    ThisData.Plates.length = bi + 7 * this.ThisData.Bolts.diameter;
                    // Width follows the same rule from hi. For example, hi = 300 and a bolt
                    // diameter of 20 give 300 + 140 = 440.
                    ThisData.Plates.width = hi + 7 * this.ThisData.Bolts.diameter;
                    // ThisData is updated before the boxes, so each box shows the value just
                    // stored.
                    this.DFM.SetDataBase(this.lengthEditBox, this.ThisData.Plates.length);
                    this.DFM.SetDataBase(this.heightEditBox, this.ThisData.Plates.width);
                    // Only this branch also refreshes the thickness box. The TYPE_R branch leaves
                    // thickness as it is.
                    this.DFM.SetDataBase(this.thicknessEditBox, this.ThisData.Plates.thick);
                    break;
                case ImageDrawing.Parameters.TYPE_SECTION.TYPE_R:
                    ThisData.Plates.length = bi + 7 * this.ThisData.Bolts.diameter;
                    ThisData.Plates.width = hi + 7 * this.ThisData.Bolts.diameter;
                    this.DFM.SetDataBase(this.lengthEditBox, this.ThisData.Plates.length);
                    this.DFM.SetDataBase(this.heightEditBox, this.ThisData.Plates.width);
                    break;
            }
        }

        /// <summary>
        /// This runs when the page is shown and also when it is hidden, so the sketch is redrawn
        /// both times.
        /// </summary>
        private void UserControlPlates_VisibleChanged(object sender, EventArgs e)
        {
            // Here the arrangement comes from the drawing parameters rather than ThisData, so the
            // labels match what the sketch shows.
            this.AdjustControl(connImage.Params.boltsArrangement);
            EnableControls(connImage.Params.boltsArrangement);
            connImage.ReDraw();
        }

        #region ==============   Validated and final changes   =============

        /// <summary>
        /// Both Validated and LostFocus raise OnPlatesChanged, so one edit can notify it twice. It
        /// must tolerate repeated calls.
        /// </summary>
        private void heightEditBox_Validated(object sender, EventArgs e)
        {
            this.ThisExtension.ControlConnectors.OnPlatesChanged();
        }

        private void lengthEditBox_Validated(object sender, EventArgs e)
        {
            this.ThisExtension.ControlConnectors.OnPlatesChanged();
        }

        private void heightEditBox_LostFocus(object sender, EventArgs e)
        {
            this.ThisExtension.ControlConnectors.OnPlatesChanged();
        }

        private void lengthEditBox_LostFocus(object sender, EventArgs e)
        {
            this.ThisExtension.ControlConnectors.OnPlatesChanged();
        }

        #endregion

        #region ============   Initialization   =============

        protected override void InitializeControl_Common()
        {
            {
                // All three boxes share the section-dimension unit type, so one unit change
                // converts them together.
                var units = EUnitType.UT_Geometry_SectionDimension;
                this.DFM.AddUnitObject(lengthEditBox, units, 1);
                this.DFM.AddUnitObject(heightEditBox, units, 1);
                this.DFM.AddUnitObject(thicknessEditBox, units, 1);

                // A lower bound of 1e-12 in base units rejects zero and negative dimensions.
                this.DFM.SetBaseMinValue(lengthEditBox, true, 1e-12);
                this.DFM.SetBaseMinValue(heightEditBox, true, 1e-12);
                this.DFM.SetBaseMinValue(thicknessEditBox, true, 1e-12);
            }

            // The drawing must exist before SetDialog_Common or VisibleChanged run, because both
            // dereference connImage.
            this.connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.Plates);
        }

        protected override void SetData_Common()
        {
            // Plates are written before the varying-loads flag. The two steps are independent and
            // write different parts of ThisData.
            SetPlatesData(ref this.ThisData.Plates);
            this.ThisData.Geometry.varyingLoads = varyingLoadsCheckBox.Checked;
        }

        protected override void SetDialog_Common()
        {
            // Width goes into heightEditBox, the same box that SetPlatesData reads width from, so
            // one round trip keeps the value in that box.
            this.DFM.SetDataBase(this.lengthEditBox, this.ThisData.Plates.length);
            this.DFM.SetDataBase(this.heightEditBox, this.ThisData.Plates.width);
            this.DFM.SetDataBase(this.thicknessEditBox, this.ThisData.Plates.thick);

            // FindStringExact returns -1 for an unknown name, which leaves nothing selected.
            // SetPlatesData then keeps the previous material name.
            this.materialComboBox.SelectedIndex = materialComboBox.FindStringExact(this.ThisData.Plates.materialName);
            // The flag is restored whether or not SetControlsDependingCode has hidden the
            // checkbox.
            varyingLoadsCheckBox.Checked = this.ThisData.Geometry.varyingLoads;

            // Labels and enabled states follow the values so that they match the stored bolt
            // arrangement before the sketch is drawn.
            this.AdjustControl(this.ThisData.Bolts.arrangement);
            // Both calls use ThisData.Bolts.arrangement here. VisibleChanged uses the drawing's
            // arrangement instead.
            EnableControls(this.ThisData.Bolts.arrangement);

            connImage.Draw();
        }

        protected override void SetLayout_Common()
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);

            // SetDialog_Common and SetTheSameMaterial later look up names in this list, so a
            // material missing from availableMaterials can never be selected.
            materialComboBox.Items.AddRange(this.ThisData.availableMaterials);

            // The first material is selected by default. With an empty list, the selection stays
            // at -1.
            if (this.materialComboBox.Items.Count > 0)
            {
                this.materialComboBox.SelectedIndex = 0;
            }
        }

        #endregion

        #region ============   Controls Enabled / Disabled   ================

        /// <summary>
        /// For example, Simple disables lengthLabel, lpLabel and lengthEditBox and sets OD_Clear.
        /// Any other arrangement enables all three and sets OD_Keep, so the typed length stays.
        /// </summary>
        private void EnableControls(BoltsParams.ArrangementType arrangement)
        {
            // A Simple arrangement uses a diameter rather than a length, so the length input is
            // disabled. OD_Clear then blanks its text.
            lengthLabel.Enabled = (arrangement != BoltsParams.ArrangementType.Simple);
            lpLabel.Enabled = lengthLabel.Enabled;
            lengthEditBox.Enabled = lpLabel.Enabled;
            lengthEditBox.OnDisableAction = lengthEditBox.Enabled ? EOnDisable.OD_Keep : EOnDisable.OD_Clear;

            // When materials are shared, the material is set through SetTheSameMaterial, not by
            // the user.
            materialComboBox.Enabled = !connImage.Params.SameMaterials;
        }

        /// <summary>
        /// Only the height label and its symbol change. The height box holds a diameter for Simple
        /// and a height otherwise, and the value is kept either way.
        /// </summary>
        public void AdjustControl(BoltsParams.ArrangementType arrangement)
        {
            if (arrangement == BoltsParams.ArrangementType.Simple)
            {
                this.heightLabel.Text = Texts.Plates_Label_Diameter;
                this.dpLabel.Text = "d{p} =";
            }
            else
            {
                this.heightLabel.Text = Texts.Plates_Label_Height;
                this.dpLabel.Text = "h{p} =";
            }
        }

        #endregion

        #region ============   Compoment Designer code ============

        /// <summary>
        /// InitializeComponent never assigns components, so the null check stops this from throwing
        /// and only the base dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
           
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control gets its localized text, position and size from the resource manager.
        /// Validated and LostFocus handlers are wired to heightEditBox and lengthEditBox only, so
        /// editing thickness does not raise OnPlatesChanged.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlPlates));
            this.varyingLoadsCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.platesParamsGroup = new System.Windows.Forms.GroupBox();
            this.tpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.dpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.lpLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.heightEditBox = new REX.Controls.Forms.REXEditBox();
            this.heightLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.thicknessEditBox = new REX.Controls.Forms.REXEditBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lengthEditBox = new REX.Controls.Forms.REXEditBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.platesParamsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // varyingLoadsCheckBox
            // 
            resources.ApplyResources(this.varyingLoadsCheckBox, "varyingLoadsCheckBox");
            this.varyingLoadsCheckBox.Name = "varyingLoadsCheckBox";
            this.varyingLoadsCheckBox.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // platesParamsGroup
            // 
            this.platesParamsGroup.Controls.Add(this.tpLabel);
            this.platesParamsGroup.Controls.Add(this.dpLabel);
            this.platesParamsGroup.Controls.Add(this.lpLabel);
            this.platesParamsGroup.Controls.Add(this.heightEditBox);
            this.platesParamsGroup.Controls.Add(this.heightLabel);
            this.platesParamsGroup.Controls.Add(this.materialLabel);
            this.platesParamsGroup.Controls.Add(this.materialComboBox);
            this.platesParamsGroup.Controls.Add(this.thicknessEditBox);
            this.platesParamsGroup.Controls.Add(this.thicknessLabel);
            this.platesParamsGroup.Controls.Add(this.lengthEditBox);
            this.platesParamsGroup.Controls.Add(this.lengthLabel);
            this.platesParamsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.platesParamsGroup, "platesParamsGroup");
            this.platesParamsGroup.Name = "platesParamsGroup";
            this.platesParamsGroup.TabStop = false;
            // 
            // tpLabel
            // 
            resources.ApplyResources(this.tpLabel, "tpLabel");
            this.tpLabel.IndexCoeff = 0.9;
            this.tpLabel.LeftAlign = false;
            this.tpLabel.Name = "tpLabel";
            // 
            // dpLabel
            // 
            resources.ApplyResources(this.dpLabel, "dpLabel");
            this.dpLabel.IndexCoeff = 0.9;
            this.dpLabel.LeftAlign = false;
            this.dpLabel.Name = "dpLabel";
            // 
            // lpLabel
            // 
            resources.ApplyResources(this.lpLabel, "lpLabel");
            this.lpLabel.IndexCoeff = 0.9;
            this.lpLabel.LeftAlign = false;
            this.lpLabel.Name = "lpLabel";
            // 
            // heightEditBox
            // 
            this.heightEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.heightEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.heightEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.heightEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.heightEditBox.Complex = false;
            this.heightEditBox.ComplexSeparator = "\u00A0";
            this.heightEditBox.ComplexSpaceSeparator = false;
            this.heightEditBox.ComplexUnitOnEnd = false;
            this.heightEditBox.CorrectValue = "";
            this.heightEditBox.DataType = REX.Controls.Common.EControlType.CT_None;
            this.heightEditBox.Epsilon = 0D;
            this.heightEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.heightEditBox, "heightEditBox");
            this.heightEditBox.MaxTokens = 0;
            this.heightEditBox.MinTokens = 0;
            this.heightEditBox.Name = "heightEditBox";
            this.heightEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Keep;
            this.heightEditBox.OriginalTextOnEnter = true;
            this.heightEditBox.RangeMax = 0D;
            this.heightEditBox.RangeMin = 0D;
            this.heightEditBox.RememberCorrect = true;
            this.heightEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_None;
            this.heightEditBox.RoundingIncrement = 0.01D;
            this.heightEditBox.Separator = ",";
            this.heightEditBox.Tag = "UC_SectionDim";
            this.heightEditBox.LostFocus += new System.EventHandler(this.heightEditBox_LostFocus);
            this.heightEditBox.Validated += new System.EventHandler(this.heightEditBox_Validated);
            // 
            // heightLabel
            // 
            resources.ApplyResources(this.heightLabel, "heightLabel");
            this.heightLabel.Name = "heightLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(this.materialLabel, "materialLabel");
            this.materialLabel.Name = "materialLabel";
            // 
            // materialComboBox
            // 
            this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.materialComboBox, "materialComboBox");
            this.materialComboBox.Name = "materialComboBox";
            // 
            // thicknessEditBox
            // 
            this.thicknessEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.thicknessEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.thicknessEditBox.Complex = false;
            this.thicknessEditBox.ComplexSeparator = "\u00A0";
            this.thicknessEditBox.ComplexSpaceSeparator = false;
            this.thicknessEditBox.ComplexUnitOnEnd = false;
            this.thicknessEditBox.CorrectValue = "";
            this.thicknessEditBox.DataType = REX.Controls.Common.EControlType.CT_None;
            this.thicknessEditBox.Epsilon = 0D;
            this.thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.thicknessEditBox, "thicknessEditBox");
            this.thicknessEditBox.MaxTokens = 0;
            this.thicknessEditBox.MinTokens = 0;
            this.thicknessEditBox.Name = "thicknessEditBox";
            this.thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Keep;
            this.thicknessEditBox.OriginalTextOnEnter = true;
            this.thicknessEditBox.RangeMax = 0D;
            this.thicknessEditBox.RangeMin = 0D;
            this.thicknessEditBox.RememberCorrect = true;
            this.thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_None;
            this.thicknessEditBox.RoundingIncrement = 0.01D;
            this.thicknessEditBox.Separator = ",";
            this.thicknessEditBox.Tag = "UC_SectionDim";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(this.thicknessLabel, "thicknessLabel");
            this.thicknessLabel.Name = "thicknessLabel";
            // 
            // lengthEditBox
            // 
            this.lengthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.lengthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.lengthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.lengthEditBox.Complex = false;
            this.lengthEditBox.ComplexSeparator = "\u00A0";
            this.lengthEditBox.ComplexSpaceSeparator = false;
            this.lengthEditBox.ComplexUnitOnEnd = false;
            this.lengthEditBox.CorrectValue = "";
            this.lengthEditBox.DataType = REX.Controls.Common.EControlType.CT_None;
            this.lengthEditBox.Epsilon = 0D;
            this.lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lengthEditBox, "lengthEditBox");
            this.lengthEditBox.MaxTokens = 0;
            this.lengthEditBox.MinTokens = 0;
            this.lengthEditBox.Name = "lengthEditBox";
            this.lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.OD_Keep;
            this.lengthEditBox.OriginalTextOnEnter = true;
            this.lengthEditBox.RangeMax = 0D;
            this.lengthEditBox.RangeMin = 0D;
            this.lengthEditBox.RememberCorrect = true;
            this.lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.FR_None;
            this.lengthEditBox.RoundingIncrement = 0.01D;
            this.lengthEditBox.Separator = ",";
            this.lengthEditBox.Tag = "UC_SectionDim";
            this.lengthEditBox.LostFocus += new System.EventHandler(this.lengthEditBox_LostFocus);
            this.lengthEditBox.Validated += new System.EventHandler(this.lengthEditBox_Validated);
            // 
            // lengthLabel
            // 
            resources.ApplyResources(this.lengthLabel, "lengthLabel");
            this.lengthLabel.Name = "lengthLabel";
            // 
            // UserControlPlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.varyingLoadsCheckBox);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.platesParamsGroup);
            this.Name = "UserControlPlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlPlates_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.platesParamsGroup.ResumeLayout(false);
            this.platesParamsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    #endregion
}
