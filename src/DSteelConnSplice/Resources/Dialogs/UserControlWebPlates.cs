/*
 * Keeps the web plate's length and its two edge distances consistent, in one of two modes chosen
 * by the centre check box. Uncentred, the distances are the input and SetLengthPlate derives the
 * length. Centred, the length is the input and OnCenter splits it evenly into both distances. Each
 * edit handler then calls ControlWebBolts.SetDistances, so the bolt layout follows the new plate
 * size. SetDialog_Common loads Plates[0] into the boxes and SetData_Common writes them back. The
 * onSetFlag field and the shared connImage sketch tie the load and the event handlers together.
 */
using System;
using System.ComponentModel;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    using REX.Controls.Forms;
    using REX.Common.Engine.Controls;
    using REX.Controls.Common;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using REX.Mathematics;

    /// <summary>
    /// Settings tab for the web cover plates. It keeps plate length, the two edge distances and the
    /// gap between bar edges consistent, and redraws the sketch when they change.
    /// </summary>
    internal class UserControlWebPlates : UserControlBaseClass
    {
        /// <summary>
        /// Set while SetDialog_Common and SetLayout_Common load values, so the CheckedChanged
        /// handlers neither recompute distances nor redraw partway through a load.
        /// </summary>
        private bool onSetFlag;
        /// <summary>
        /// Sketch renderer for this tab, created in InitializeControl_Common. The one-sided handler
        /// writes Params.OneWebPlate into it, and EnableControls reads Params.SameMaterials from it
        /// to lock the material list.
        /// </summary>
        private ImageDrawing connImage;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox webPlatesParamsGroup;
        private REXEditBox thicknessEditBox;
        private System.Windows.Forms.Label thicknessLabel;
        private REXEditBox lengthEditBox;
        private System.Windows.Forms.Label lengthLabel;
        private REXEditBox distanceFromRightBarEdgeEditBox;
        private REXEditBox distanceFromLeftBarEdgeEditBox;
        private System.Windows.Forms.Label materialLabel;
        private System.Windows.Forms.ComboBox materialComboBox;
        private REXEditBox widthEditBox;
        private System.Windows.Forms.Label widthLabel;
        private System.Windows.Forms.CheckBox oneSidedCheckBox;
        /// <summary>
        /// Index labels get their layout and text only from the resource file; nothing outside
        /// InitializeComponent touches them.
        /// </summary>
        private REXIndexLabel c2wLabel;
        private REXIndexLabel c1wLabel;
        private REXIndexLabel tpwLabel;
        private REXIndexLabel bpwLabel;
        private REXIndexLabel lpwLabel;
        private REXIndexLabel dpwLabel;
        /// <summary>
        /// Editable only when not centred. EnableControls forces it to 0 when centred, and
        /// SetData_Common stores it as distanceFromEdgeOrRightBarAxis.
        /// </summary>
        private REXEditBox distanceFromRightBarAxisEditBox;
        private System.Windows.Forms.Label distanceFromRightBarAxisLabel;
        private REXPictureBox pictureBox;
        private System.Windows.Forms.Label distanceFromLeftBarEdgeLabel;
        private System.Windows.Forms.Label distanceFromRightBarEdgeLabel;
        private CheckBox centerCheckBox;

        /// <summary>
        /// InitializeComponent creates the controls first, so whatever InitializeControl sets up
        /// finds them already in place.
        /// </summary>
        public UserControlWebPlates(REX.Common.REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
            this.InitializeControl();
        }

        /// <summary>
        /// These getters read through DFM the same way SetData_Common does, so callers see the
        /// values that would be stored in Plates[0].
        /// </summary>
        public double GetDistanceFromRightBarEdge()
        {
            return this.DFM.GetDataBase(this.distanceFromRightBarEdgeEditBox);
        }
        public double GetDistanceFromLeftBarEdge()
        {
            return this.DFM.GetDataBase(this.distanceFromLeftBarEdgeEditBox);
        }
        public double GetWebPlateWidth()
        {
            return this.DFM.GetDataBase(this.widthEditBox);
        }
        /// <summary>
        /// If the box is already ticked, no CheckedChanged fires, so the centring is applied
        /// explicitly here.
        /// </summary>
        public void Center()
        {
            if (!this.centerCheckBox.Checked) 
            {
                this.centerCheckBox.Checked = true;
            }

            this.OnCenter();
            this.EnableControls();
        }
        /// <summary>
        /// An unknown name leaves the current selection as it is, but the list is still locked.
        /// </summary>
        public void SetTheSameMaterialForAllComponents(string materialName)
        {
            // Items.IndexOf needs an exact match of the item; the index found is also kept in Tag.
            int selectedIndex = this.materialComboBox.Items.IndexOf(materialName);

            if (selectedIndex > -1)
            {
                this.materialComboBox.SelectedIndex = selectedIndex;
                this.materialComboBox.Tag = selectedIndex;
            }
            
            this.materialComboBox.Enabled = false;
        }

        /// <summary>
        /// Called from the edge-distance handlers. Those boxes are editable only when not centred,
        /// so this is the uncentred direction of the relation. It reads the current box values, not
        /// Plates[0].
        /// </summary>
        public void SetLengthPlate()
        {
            double distanceFromLeftEdge = this.DFM.GetDataBase(this.distanceFromLeftBarEdgeEditBox);
            double distanceFromRightEdge = this.DFM.GetDataBase(this.distanceFromRightBarEdgeEditBox);

            // Length is the left distance plus the right distance. For column2column that is all,
            // e.g. 100 + 100 = 200.
            double length = distanceFromLeftEdge + distanceFromRightEdge;

            // Beams also span the gap between bar edges, e.g. 100 + 100 + 10 = 210.
            if(this.ThisData.General.subType == Data.GeneralParams.SubType.beam2beam) 
            {
                length += this.ThisExtension.ControlGeom.GetDistanceBetweenBarsEdge();
            }

            this.DFM.SetDataBase(this.lengthEditBox, length);
        }
        
        /// <summary>
        /// Forcing one side ticks the box, which redraws through its handler, then locks it.
        /// Passing false only unlocks the box and leaves its state unchanged.
        /// </summary>
        public void OnWebPlateOneSidedOnly(bool only)
        {
            if(only) 
            {
                this.oneSidedCheckBox.Checked = true;
            }

            this.oneSidedCheckBox.Enabled = !only;
        }

        /// <summary>
        /// Also wired to Enter, so symmetry is checked again each time the tab is shown or entered.
        /// </summary>
        private void UserControlWebPlates_VisibleChanged(object sender, System.EventArgs e)
        {
            // Here onSetFlag is false, so if SetCenterCheckBoxStatus ticks the box, its handler
            // runs OnCenter and the distances are recomputed from the current length.
            this.SetCenterCheckBoxStatus();
            this.connImage.ReDraw();
        }
        private void oneSidedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox oneSidedCheckBox = sender as CheckBox;

            // During a load the sketch parameter is not set here; SetDialog_Common ends with
            // connImage.Draw instead.
            if (this.onSetFlag)
            {
                return;
            }

            this.connImage.Params.OneWebPlate = oneSidedCheckBox.Checked;
            this.connImage.ReDraw();
        }
        /// <summary>
        /// Ticking recomputes both distances from the length. Unticking only re-enables the
        /// distance boxes, because OnCenter returns early and leaves the values unchanged.
        /// </summary>
        private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.onSetFlag)
            {
                return;
            }
            
            this.OnCenter();
            this.EnableControls();
        }
        /// <summary>
        /// Shared by the left and right edge boxes for LostFocus. Their Validated handlers do the
        /// same work.
        /// </summary>
        private void distanceFromBarEdgeEditBox_LostFocus(object sender, EventArgs e)
        {
            this.SetLengthPlate();
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        /// <summary>
        /// Bolt distances are refreshed after the plate values are updated, so they follow the new
        /// plate size.
        /// </summary>
        private void lengthEditBox_LostFocus(object sender, EventArgs e)
        {
            // OnCenter does nothing when not centred; the length box is disabled in that mode
            // anyway.
            this.OnCenter();
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        /// <summary>
        /// Both LostFocus and Validated recompute, so an edit is applied whichever event arrives
        /// first.
        /// </summary>
        private void lengthEditBox_Validated(object sender, EventArgs e)
        {
            this.OnCenter();
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        /// <summary>
        /// Width changes only the bolts; the length relation does not involve width.
        /// </summary>
        private void widthEditBox_Validated(object sender, EventArgs e)
        {
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        private void distanceFromRightBarEdgeEditBox_Validated(object sender, EventArgs e)
        {
            this.SetLengthPlate();
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        private void distanceFromLeftBarEdgeEditBox_Validated(object sender, EventArgs e)
        {
            this.SetLengthPlate();
            this.ThisMainExtension.ControlWebBolts.SetDistances();
        }
        /// <summary>
        /// All six edit boxes are registered as lengths. The thickness and axis boxes have no
        /// change handlers, so their edits reach the data only through SetData_Common.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.Length;
            this.DFM.AddUnitObject(this.distanceFromRightBarEdgeEditBox, unitType, 1);
            this.DFM.AddUnitObject(this.distanceFromLeftBarEdgeEditBox, unitType, 1);
            this.DFM.AddUnitObject(this.lengthEditBox, unitType, 1);
            this.DFM.AddUnitObject(this.widthEditBox, unitType, 1);
            this.DFM.AddUnitObject(this.thicknessEditBox, unitType, 1);
            this.DFM.AddUnitObject(this.distanceFromRightBarAxisEditBox, unitType, 1);
            // Edge distances may be zero, which gives a plate that ends at the bar edge on that
            // side.
            this.DFM.SetBaseMinValue(this.distanceFromRightBarEdgeEditBox, true, 0.0);
            this.DFM.SetBaseMinValue(this.distanceFromLeftBarEdgeEditBox, true, 0.0);
            // A tiny minimum rather than 0 keeps length, width and thickness strictly positive.
            // The edge distances may be zero.
            this.DFM.SetBaseMinValue(this.lengthEditBox, true, 1e-12);
            this.DFM.SetBaseMinValue(this.widthEditBox, true, 1e-12);
            this.DFM.SetBaseMinValue(this.thicknessEditBox, true, 1e-12);
            // The visibility and one-sided handlers use connImage, so they depend on this having
            // run first.
            this.connImage = new ImageDrawing(pictureBox, ImageDrawing.TabType.WebPlates);

            // Labels are set here for the subtype current at that moment, and set again on each
            // SetDialog_Common.
            this.SetTitleControls();
        }
        /// <summary>
        /// Writes the tab back into Plates[0]. With no material selected, the stored material name
        /// is kept.
        /// </summary>
        protected override void SetData_Common()
        {
            REX.Common.REXDFM DFM = this.ThisExtension.DFM;

            this.ThisData.Plates[0].oneSided = this.oneSidedCheckBox.Checked;
            this.ThisData.Plates[0].center = this.centerCheckBox.Checked;
            this.ThisData.Plates[0].distanceFromRightBarEdge = DFM.GetDataBase(this.distanceFromRightBarEdgeEditBox);
            this.ThisData.Plates[0].distanceFromLeftBarEdge = DFM.GetDataBase(this.distanceFromLeftBarEdgeEditBox);
            this.ThisData.Plates[0].length = DFM.GetDataBase(this.lengthEditBox);
            this.ThisData.Plates[0].width = DFM.GetDataBase(this.widthEditBox);
            this.ThisData.Plates[0].thick = DFM.GetDataBase(this.thicknessEditBox);
            // When centred this is the 0 forced by EnableControls.
            this.ThisData.Plates[0].distanceFromEdgeOrRightBarAxis = DFM.GetDataBase(this.distanceFromRightBarAxisEditBox);

            if (this.materialComboBox.SelectedIndex > -1)
            {
                this.ThisData.Plates[0].materialName = this.materialComboBox.Text;
            }
        }
        protected override void SetDialog_Common()
        {
            // Setting Checked below fires both CheckedChanged handlers; with the flag set they
            // return at once.
            this.onSetFlag = true;

            this.oneSidedCheckBox.Checked = this.ThisData.Plates[0].oneSided;
            this.centerCheckBox.Checked = this.ThisData.Plates[0].center;
            this.DFM.SetDataBase(this.distanceFromRightBarEdgeEditBox, this.ThisData.Plates[0].distanceFromRightBarEdge);
            this.DFM.SetDataBase(this.distanceFromLeftBarEdgeEditBox, this.ThisData.Plates[0].distanceFromLeftBarEdge);
            // The length is loaded as stored and is not recomputed from the distances, so a stored
            // inconsistency stays until the next edit.
            this.DFM.SetDataBase(this.lengthEditBox, this.ThisData.Plates[0].length);
            this.DFM.SetDataBase(this.widthEditBox, this.ThisData.Plates[0].width);
            this.DFM.SetDataBase(this.thicknessEditBox, this.ThisData.Plates[0].thick);
            this.DFM.SetDataBase(this.distanceFromRightBarAxisEditBox, this.ThisData.Plates[0].distanceFromEdgeOrRightBarAxis);

            // This may tick the centre box while onSetFlag is set, so OnCenter does not run and
            // the stored distances stay as loaded.
            this.SetCenterCheckBoxStatus();

            // FindStringExact gives -1 for a name that is not in the list, which clears the
            // selection.
            this.materialComboBox.SelectedIndex = this.materialComboBox.FindStringExact(this.ThisData.Plates[0].materialName);
            // The sketch is drawn once for the loaded values instead of once per changed control.
            this.connImage.Draw(this.ThisData.General.subType);
            this.SetTitleControls();

            // Cleared only at the end, so handlers fired by any assignment above are suppressed.
            this.onSetFlag = false;
        }
        protected override void SetLayout_Common()
        {
            this.onSetFlag = true;
            // The flag covers unit-name updates and the material fill below.
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(this.ThisExtension, this);
            // The selection starts at the first material whenever the list is not empty.
            this.materialComboBox.Items.AddRange(this.ThisData.availableMaterials);

            if (this.materialComboBox.Items.Count > 0)
            {
                // With an empty list SelectedIndex stays -1, and SetData_Common then keeps the
                // stored material name.
                this.materialComboBox.SelectedIndex = 0;
            }

            this.onSetFlag = false;
        }
        /// <summary>
        /// Whether ticking the box here recomputes distances depends on the caller. From
        /// VisibleChanged it does; from SetDialog_Common it does not, because the flag is set.
        /// </summary>
        private void SetCenterCheckBoxStatus()
        {
            // Symmetrical geometry always forces centring, and EnableControls then locks the check
            // box.
            if(this.ThisExtension.ControlGeom.Symmetrical() &&  !this.centerCheckBox.Checked)
            {
                this.centerCheckBox.Checked = true;
            }

            // Runs even when the box state did not change, so the enabled states always match the
            // current mode.
            this.EnableControls();
        }
        private void EnableControls()
        {
            // Symmetrical geometry locks the box, which SetCenterCheckBoxStatus has already
            // ticked.
            this.centerCheckBox.Enabled = !this.ThisExtension.ControlGeom.Symmetrical();
            // The material list is unlocked whenever Params.SameMaterials is false, even after
            // SetTheSameMaterialForAllComponents has disabled it.
            this.materialComboBox.Enabled = !this.connImage.Params.SameMaterials;

            // When centred, the length is the input and the distances are derived from it.
            // Otherwise the distances are the input and the length is derived, so exactly one side
            // of the relation is editable.
            this.lengthEditBox.Enabled = this.centerCheckBox.Checked;
            this.distanceFromLeftBarEdgeEditBox.Enabled = !this.centerCheckBox.Checked;
            this.distanceFromRightBarEdgeEditBox.Enabled = !this.centerCheckBox.Checked;
            this.distanceFromRightBarAxisEditBox.Enabled = !this.centerCheckBox.Checked;

            // A centred plate has no offset from the axis, so the stored axis distance is forced
            // to zero.
            if(this.centerCheckBox.Checked) 
            {
                // The write goes through DFM, so the displayed text and the stored value both
                // become 0.
                this.DFM.SetDataBase(this.distanceFromRightBarAxisEditBox, 0.0);
            }
        }
        
        /// <summary>
        /// Inverse of SetLengthPlate, used only when centred: the length is split equally. For
        /// example, length 210 with a gap of 10 gives (210 - 10) / 2 = 100 on each side.
        /// </summary>
        private void OnCenter()
        {
            // Uncentred mode leaves the distances untouched; SetLengthPlate handles that
            // direction.
            if (!this.centerCheckBox.Checked)
            { 
                return; 
            }

            double length = this.DFM.GetDataBase(this.lengthEditBox);
            double newDistance = 0;

            if(this.ThisData.General.subType == Data.GeneralParams.SubType.beam2beam)
            {
                // The gap is read at call time, so a change in geometry takes effect only on the
                // next OnCenter.
                newDistance = (length - this.ThisExtension.ControlGeom.GetDistanceBetweenBarsEdge()) / 2.0;
            }
            else
            {
                // column2column has no gap term, e.g. length 200 gives 100 on each side, the
                // inverse of SetLengthPlate's 100 + 100.
                newDistance = (length) / 2.0;
            }

            // Both sides get the same value, so a later SetLengthPlate gives back the same length.
            this.DFM.SetDataBase(this.distanceFromRightBarEdgeEditBox, newDistance);
            this.DFM.SetDataBase(this.distanceFromLeftBarEdgeEditBox, newDistance);
        }
        /// <summary>
        /// column2column relabels right and left as lower and upper. Any other subtype keeps the
        /// current labels.
        /// </summary>
        private void SetTitleControls()
        {
            // Texts.Title_* are resource strings. beam2beam restores the right and left labels
            // after a column2column relabel.
            switch (this.ThisData.General.subType)
            {
                case Data.GeneralParams.SubType.beam2beam:
                    this.distanceFromRightBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromRightBarEdge;
                    this.distanceFromLeftBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromLeftBarEdge;
                    this.distanceFromRightBarAxisLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromRightBarAxis;
                    break;
                case Data.GeneralParams.SubType.column2column:
                    this.distanceFromRightBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromLowerBarEdge;
                    this.distanceFromLeftBarEdgeLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromUpperBarEdge;
                    this.distanceFromRightBarAxisLabel.Text = REX.DSteelConnSplice.Resources.Strings.Texts.Title_DistanceFromLowerBarAxis;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The designer container is released before the base control disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls, applies layout and text from the resource file, and wires the
        /// handlers. Length and both edge boxes get LostFocus and Validated; width gets Validated
        /// only; both check boxes get CheckedChanged; VisibleChanged and Enter share one handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlWebPlates));
            this.webPlatesParamsGroup = new System.Windows.Forms.GroupBox();
            this.distanceFromLeftBarEdgeLabel = new System.Windows.Forms.Label();
            this.distanceFromRightBarEdgeLabel = new System.Windows.Forms.Label();
            this.centerCheckBox = new System.Windows.Forms.CheckBox();
            this.dpwLabel = new REXIndexLabel();
            this.distanceFromRightBarAxisEditBox = new REXEditBox();
            this.distanceFromRightBarAxisLabel = new System.Windows.Forms.Label();
            this.c2wLabel = new REXIndexLabel();
            this.c1wLabel = new REXIndexLabel();
            this.tpwLabel = new REXIndexLabel();
            this.bpwLabel = new REXIndexLabel();
            this.lpwLabel = new REXIndexLabel();
            this.oneSidedCheckBox = new System.Windows.Forms.CheckBox();
            this.widthEditBox = new REXEditBox();
            this.widthLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.materialComboBox = new System.Windows.Forms.ComboBox();
            this.distanceFromRightBarEdgeEditBox = new REXEditBox();
            this.distanceFromLeftBarEdgeEditBox = new REXEditBox();
            this.thicknessEditBox = new REXEditBox();
            this.thicknessLabel = new System.Windows.Forms.Label();
            this.lengthEditBox = new REXEditBox();
            this.lengthLabel = new System.Windows.Forms.Label();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.webPlatesParamsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // webPlatesParamsGroup
            // 
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeLabel);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarEdgeLabel);
            this.webPlatesParamsGroup.Controls.Add(this.centerCheckBox);
            this.webPlatesParamsGroup.Controls.Add(this.dpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarAxisEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarAxisLabel);
            this.webPlatesParamsGroup.Controls.Add(this.c2wLabel);
            this.webPlatesParamsGroup.Controls.Add(this.c1wLabel);
            this.webPlatesParamsGroup.Controls.Add(this.tpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.bpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.lpwLabel);
            this.webPlatesParamsGroup.Controls.Add(this.oneSidedCheckBox);
            this.webPlatesParamsGroup.Controls.Add(this.widthEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.widthLabel);
            this.webPlatesParamsGroup.Controls.Add(this.materialLabel);
            this.webPlatesParamsGroup.Controls.Add(this.materialComboBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromRightBarEdgeEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.distanceFromLeftBarEdgeEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.thicknessEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.thicknessLabel);
            this.webPlatesParamsGroup.Controls.Add(this.lengthEditBox);
            this.webPlatesParamsGroup.Controls.Add(this.lengthLabel);
            this.webPlatesParamsGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.webPlatesParamsGroup, "webPlatesParamsGroup");
            this.webPlatesParamsGroup.Name = "webPlatesParamsGroup";
            this.webPlatesParamsGroup.TabStop = false;
            // 
            // distanceFromLeftBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromLeftBarEdgeLabel, "distanceFromLeftBarEdgeLabel");
            this.distanceFromLeftBarEdgeLabel.Name = "distanceFromLeftBarEdgeLabel";
            // 
            // distanceFromRightBarEdgeLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarEdgeLabel, "distanceFromRightBarEdgeLabel");
            this.distanceFromRightBarEdgeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeLabel.Name = "distanceFromRightBarEdgeLabel";
            // 
            // centerCheckBox
            // 
            resources.ApplyResources(this.centerCheckBox, "centerCheckBox");
            this.centerCheckBox.Name = "centerCheckBox";
            this.centerCheckBox.UseVisualStyleBackColor = true;
            this.centerCheckBox.CheckedChanged += new System.EventHandler(this.centerCheckBox_CheckedChanged);
            // 
            // dpwLabel
            // 
            this.dpwLabel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.dpwLabel, "dpwLabel");
            this.dpwLabel.IndexCoeff = 0.9D;
            this.dpwLabel.LeftAlign = false;
            this.dpwLabel.Name = "dpwLabel";
            // 
            // distanceFromRightBarAxisEditBox
            // 
            this.distanceFromRightBarAxisEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarAxisEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarAxisEditBox.Complex = false;
            this.distanceFromRightBarAxisEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromRightBarAxisEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarAxisEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarAxisEditBox.CorrectValue = "";
            this.distanceFromRightBarAxisEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.distanceFromRightBarAxisEditBox.Epsilon = 0D;
            this.distanceFromRightBarAxisEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarAxisEditBox, "distanceFromRightBarAxisEditBox");
            this.distanceFromRightBarAxisEditBox.MaxTokens = 0;
            this.distanceFromRightBarAxisEditBox.MinTokens = 0;
            this.distanceFromRightBarAxisEditBox.Name = "distanceFromRightBarAxisEditBox";
            this.distanceFromRightBarAxisEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.distanceFromRightBarAxisEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarAxisEditBox.RangeMax = 0D;
            this.distanceFromRightBarAxisEditBox.RangeMin = 0D;
            this.distanceFromRightBarAxisEditBox.RememberCorrect = true;
            this.distanceFromRightBarAxisEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.distanceFromRightBarAxisEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarAxisEditBox.Separator = ",";
            this.distanceFromRightBarAxisEditBox.Tag = "UC_SectionDim";
            // 
            // distanceFromRightBarAxisLabel
            // 
            resources.ApplyResources(this.distanceFromRightBarAxisLabel, "distanceFromRightBarAxisLabel");
            this.distanceFromRightBarAxisLabel.Name = "distanceFromRightBarAxisLabel";
            // 
            // c2wLabel
            // 
            this.c2wLabel.IndexCoeff = 0.9D;
            this.c2wLabel.LeftAlign = false;
            resources.ApplyResources(this.c2wLabel, "c2wLabel");
            this.c2wLabel.Name = "c2wLabel";
            // 
            // c1wLabel
            // 
            this.c1wLabel.IndexCoeff = 0.9D;
            this.c1wLabel.LeftAlign = false;
            resources.ApplyResources(this.c1wLabel, "c1wLabel");
            this.c1wLabel.Name = "c1wLabel";
            // 
            // tpwLabel
            // 
            this.tpwLabel.IndexCoeff = 0.9D;
            this.tpwLabel.LeftAlign = false;
            resources.ApplyResources(this.tpwLabel, "tpwLabel");
            this.tpwLabel.Name = "tpwLabel";
            // 
            // bpwLabel
            // 
            this.bpwLabel.IndexCoeff = 0.9D;
            this.bpwLabel.LeftAlign = false;
            resources.ApplyResources(this.bpwLabel, "bpwLabel");
            this.bpwLabel.Name = "bpwLabel";
            // 
            // lpwLabel
            // 
            this.lpwLabel.IndexCoeff = 0.9D;
            this.lpwLabel.LeftAlign = false;
            resources.ApplyResources(this.lpwLabel, "lpwLabel");
            this.lpwLabel.Name = "lpwLabel";
            // 
            // oneSidedCheckBox
            // 
            resources.ApplyResources(this.oneSidedCheckBox, "oneSidedCheckBox");
            this.oneSidedCheckBox.Name = "oneSidedCheckBox";
            this.oneSidedCheckBox.UseVisualStyleBackColor = true;
            this.oneSidedCheckBox.CheckedChanged += new System.EventHandler(this.oneSidedCheckBox_CheckedChanged);
            // 
            // widthEditBox
            // 
            this.widthEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.widthEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.widthEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.widthEditBox.Complex = false;
            this.widthEditBox.ComplexSeparator = "\u00A0";
            this.widthEditBox.ComplexSpaceSeparator = false;
            this.widthEditBox.ComplexUnitOnEnd = false;
            this.widthEditBox.CorrectValue = "";
            this.widthEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.widthEditBox.Epsilon = 0D;
            this.widthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.widthEditBox, "widthEditBox");
            this.widthEditBox.MaxTokens = 0;
            this.widthEditBox.MinTokens = 0;
            this.widthEditBox.Name = "widthEditBox";
            this.widthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.widthEditBox.OriginalTextOnEnter = true;
            this.widthEditBox.RangeMax = 0D;
            this.widthEditBox.RangeMin = 0D;
            this.widthEditBox.RememberCorrect = true;
            this.widthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.widthEditBox.RoundingIncrement = 0.01D;
            this.widthEditBox.Separator = ",";
            this.widthEditBox.Tag = "UC_SectionDim";
            this.widthEditBox.Validated += new System.EventHandler(this.widthEditBox_Validated);
            // 
            // widthLabel
            // 
            resources.ApplyResources(this.widthLabel, "widthLabel");
            this.widthLabel.Name = "widthLabel";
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
            // distanceFromRightBarEdgeEditBox
            // 
            this.distanceFromRightBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromRightBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromRightBarEdgeEditBox.Complex = false;
            this.distanceFromRightBarEdgeEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromRightBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromRightBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromRightBarEdgeEditBox.CorrectValue = "";
            this.distanceFromRightBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.distanceFromRightBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromRightBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromRightBarEdgeEditBox, "distanceFromRightBarEdgeEditBox");
            this.distanceFromRightBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromRightBarEdgeEditBox.MinTokens = 0;
            this.distanceFromRightBarEdgeEditBox.Name = "distanceFromRightBarEdgeEditBox";
            this.distanceFromRightBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.distanceFromRightBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromRightBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromRightBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromRightBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromRightBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.distanceFromRightBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromRightBarEdgeEditBox.Separator = ",";
            this.distanceFromRightBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromRightBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            this.distanceFromRightBarEdgeEditBox.Validated += new System.EventHandler(this.distanceFromRightBarEdgeEditBox_Validated);
            // 
            // distanceFromLeftBarEdgeEditBox
            // 
            this.distanceFromLeftBarEdgeEditBox.BackColor = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            this.distanceFromLeftBarEdgeEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
            this.distanceFromLeftBarEdgeEditBox.Complex = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexSeparator = "\u00A0";
            this.distanceFromLeftBarEdgeEditBox.ComplexSpaceSeparator = false;
            this.distanceFromLeftBarEdgeEditBox.ComplexUnitOnEnd = false;
            this.distanceFromLeftBarEdgeEditBox.CorrectValue = "";
            this.distanceFromLeftBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.distanceFromLeftBarEdgeEditBox.Epsilon = 0D;
            this.distanceFromLeftBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.distanceFromLeftBarEdgeEditBox, "distanceFromLeftBarEdgeEditBox");
            this.distanceFromLeftBarEdgeEditBox.MaxTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.MinTokens = 0;
            this.distanceFromLeftBarEdgeEditBox.Name = "distanceFromLeftBarEdgeEditBox";
            this.distanceFromLeftBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.distanceFromLeftBarEdgeEditBox.OriginalTextOnEnter = true;
            this.distanceFromLeftBarEdgeEditBox.RangeMax = 0D;
            this.distanceFromLeftBarEdgeEditBox.RangeMin = 0D;
            this.distanceFromLeftBarEdgeEditBox.RememberCorrect = true;
            this.distanceFromLeftBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
            this.distanceFromLeftBarEdgeEditBox.RoundingIncrement = 0.01D;
            this.distanceFromLeftBarEdgeEditBox.Separator = ",";
            this.distanceFromLeftBarEdgeEditBox.Tag = "UC_SectionDim";
            this.distanceFromLeftBarEdgeEditBox.LostFocus += new System.EventHandler(this.distanceFromBarEdgeEditBox_LostFocus);
            this.distanceFromLeftBarEdgeEditBox.Validated += new System.EventHandler(this.distanceFromLeftBarEdgeEditBox_Validated);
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
            this.thicknessEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.thicknessEditBox.Epsilon = 0D;
            this.thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.thicknessEditBox, "thicknessEditBox");
            this.thicknessEditBox.MaxTokens = 0;
            this.thicknessEditBox.MinTokens = 0;
            this.thicknessEditBox.Name = "thicknessEditBox";
            this.thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.thicknessEditBox.OriginalTextOnEnter = true;
            this.thicknessEditBox.RangeMax = 0D;
            this.thicknessEditBox.RangeMin = 0D;
            this.thicknessEditBox.RememberCorrect = true;
            this.thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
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
            this.lengthEditBox.DataType = REX.Controls.Common.EControlType.Standard;
            this.lengthEditBox.Epsilon = 0D;
            this.lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lengthEditBox, "lengthEditBox");
            this.lengthEditBox.MaxTokens = 0;
            this.lengthEditBox.MinTokens = 0;
            this.lengthEditBox.Name = "lengthEditBox";
            this.lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.FullUpdate;
            this.lengthEditBox.OriginalTextOnEnter = true;
            this.lengthEditBox.RangeMax = 0D;
            this.lengthEditBox.RangeMin = 0D;
            this.lengthEditBox.RememberCorrect = true;
            this.lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.Round;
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
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // UserControlWebPlates
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.webPlatesParamsGroup);
            this.Name = "UserControlWebPlates";
            this.VisibleChanged += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.Enter += new System.EventHandler(this.UserControlWebPlates_VisibleChanged);
            this.webPlatesParamsGroup.ResumeLayout(false);
            this.webPlatesParamsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
