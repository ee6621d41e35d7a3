/*
 * Edits one flange splice plate: its length, width, thickness, two edge distances, distance from
 * the flange edge and material. It reads and writes the data.Plates slot chosen by plateType,
 * converting through the extension's DFM between base and display length units.
 * InitializeControl_Common registers the boxes and adapts the labels, SetLayout_Common fills the
 * material list, SetDialog_Common loads a slot into the controls, and SetData_Common writes them
 * back. The centre check box switches between two modes. When it is checked, the length is typed
 * and OnCenter derives both distances. When it is cleared, the distances are typed and
 * SetLengthPlate derives the length. Symmetrical geometry forces the centred mode.
 */
using Autodesk.Common.AResourcesControl;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.Controls.Common;
using REX.Controls.Forms;
using static REX.DSteelConnSplice.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static REX.DSteelConnSplice.Data.PlateParams;

namespace REX.DSteelConnSplice.Resources.Dialogs
{
    /// <summary>
    /// Every method below reaches data, the DFM and the control geometry through ThisExtension cast
    /// to Extension. They therefore rely on ThisExtension being an Extension when they run.
    /// </summary>
    internal class UserControlFlangePlates : REXExtensionControl
    {
        /// <summary>
        /// -1 means the designer height of the group has not been captured yet. AdjustControl
        /// captures it on its first call.
        /// </summary>
        int plateParamsGroupFullHeight = -1;

        /// <summary>
        /// Set while SetDialog_Common and SetLayout_Common fill the controls, so that setting the
        /// centre check box from data does not run OnCenter and overwrite the loaded distances.
        /// </summary>
        bool onSetFlag = false;

        /// <summary>
        /// Also used as the index into data.Plates, so each enum value must map to a valid slot.
        /// </summary>
        PlateType plateType;

        /// <summary>
        /// Builds only the child controls and passes no extension to the base class.
        /// </summary>
        public UserControlFlangePlates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the extension to the base class, where the methods below reach it as
        /// ThisExtension.
        /// </summary>
        public UserControlFlangePlates(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// If the box is already checked, no change event fires, so the distances are not
        /// recomputed by this call.
        /// </summary>
        public void Center()
        {
            // Checking the box runs the change handler, which recomputes both distances from the
            // length unless onSetFlag is set.
            if (!centerCheckBox.Checked)
            {
                centerCheckBox.Checked = true;
            }

            // The box stays checked either way; only its enabled state follows the symmetry of the
            // geometry.
            centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
        }

        /// <summary>
        /// Selects the given material and locks the box. A later EnableControls call turns the box
        /// on again only when sameMaterials is false and enable is true.
        /// </summary>
        public void SetTheSameMaterialForAllComponents(String materialName)
        {
            int index = materialComboBox.Items.IndexOf(materialName);
            // A name not in the list leaves the current selection, but the box is still locked
            // below.
            if (index > -1)
            {
                materialComboBox.SelectedIndex = index;
                materialComboBox.Tag = index;
            }
            materialComboBox.Enabled = false;
        }

        /// <summary>
        /// Sets every input row from two flags: enable switches the whole panel, and sameMaterials
        /// locks the material list. For example, enable true with the box checked leaves both
        /// distance rows off and the length row on. Enable false turns everything off, and each box
        /// set to eClearAndDisable also clears its text.
        /// </summary>
        public void EnableControls(bool enable, bool sameMaterials)
        {
            centerCheckBox.Enabled = enable && !((Extension)ThisExtension).ControlGeom.Symmetrical();

            // False whenever the panel is disabled; otherwise true only when the plate is not
            // centred.
            bool enableDistanceToRightBarEdge = enable ? !centerCheckBox.Checked : enable;

            distanceFromRightBarEdgeLabel.Enabled = enableDistanceToRightBarEdge;
            c1Label.Enabled = enableDistanceToRightBarEdge;
            distanceFromRightBarEdgeEditBox.Enabled = enableDistanceToRightBarEdge;
            // The | binds before ?:, so the box is cleared only when the whole panel is disabled.
            // When it is merely centred, it keeps showing the derived value.
            distanceFromRightBarEdgeEditBox.OnDisableAction = enableDistanceToRightBarEdge | enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            distanceFromLeftBarEdgeLabel.Enabled = enableDistanceToRightBarEdge;
            c2Label.Enabled = enableDistanceToRightBarEdge;
            distanceFromLeftBarEdgeEditBox.Enabled = enableDistanceToRightBarEdge;
            distanceFromLeftBarEdgeEditBox.OnDisableAction = enableDistanceToRightBarEdge | enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            // This equals enable && centerCheckBox.Checked. The length is typed only in centred
            // mode; otherwise it is derived from the two distances.
            lengthLabel.Enabled = enable && !enableDistanceToRightBarEdge;
            lpLabel.Enabled = enable && !enableDistanceToRightBarEdge;
            lengthEditBox.Enabled = enable && !enableDistanceToRightBarEdge;
            // This depends only on enable. In non-centred mode the length box is therefore
            // disabled but keeps showing the length derived by SetLengthPlate.
            lengthEditBox.OnDisableAction = enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            widthLabel.Enabled = enable;
            bpLabel.Enabled = enable;
            widthEditBox.Enabled = enable;
            widthEditBox.OnDisableAction = enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            thicknessLabel.Enabled = enable;
            tpLabel.Enabled = enable;
            thicknessEditBox.Enabled = enable;
            thicknessEditBox.OnDisableAction = enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            distanceFromRightBarAxisLabel.Enabled = enable;
            dpLabel.Enabled = enable;
            distanceFromRightBarAxisEditBox.Enabled = enable;
            distanceFromRightBarAxisEditBox.OnDisableAction = enable ? EOnDisable.eDisable : EOnDisable.eClearAndDisable;

            materialLabel.Enabled = enable;
            ControlEnable.Enable(materialComboBox, !sameMaterials, false);
            // Set after the helper call, so the final state also depends on enable.
            materialComboBox.Enabled = enable && !sameMaterials;
        }

        /// <summary>
        /// Writes the derived length only to the length box. data.Plates changes only when
        /// SetData_Common runs. For the two methods to round-trip, the gap taken here from the
        /// control geometry must equal data.General.distanceBetweenBarsEdge, which OnCenter
        /// subtracts.
        /// </summary>
        public void SetLengthPlate()
        {
            Data data = ((Extension)ThisExtension).ThisData;
            REXDFM dfm = ThisExtension.DFM;
            double distanceFromLeftBarEdge = dfm.GetDataBase(distanceFromLeftBarEdgeEditBox);
            double distanceFromRightBarEdge = dfm.GetDataBase(distanceFromRightBarEdgeEditBox);
            // This is the inverse of OnCenter. For example, 100 from each edge plus a beam-to-beam
            // gap of 10 gives length 210.
            double length = distanceFromLeftBarEdge + distanceFromRightBarEdge;
            if (data.General.subType == GeneralParams.SubType.beam2beam)
            {
                length += ((Extension)ThisExtension).ControlGeom.GetDistanceBetweenBarsEdge();
            }
            dfm.SetDataBase(lengthEditBox, length);
        }

        /// <summary>
        /// Runs on every change of Checked, including those made in code by Center and
        /// SetCenterCheckBoxStatus; only onSetFlag stops it.
        /// </summary>
        private void centerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetFlag)
            {
                return;
            }
            lengthEditBox.Enabled = centerCheckBox.Checked;
            distanceFromLeftBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            // This runs on both check and uncheck, so after unchecking the plate starts from equal
            // distances derived from the current length.
            OnCenter();
        }

        /// <summary>
        /// Wired to the length box's LostFocus event. That box is enabled only in centred mode, so
        /// it can normally take focus only there.
        /// </summary>
        private void lengthEditBox_LostFocus(object sender, EventArgs e)
        {
            // In centred mode the length is the input, so leaving it re-derives both edge
            // distances.
            OnCenter();
        }

        /// <summary>
        /// Shared by the LostFocus events of both edge-distance boxes.
        /// </summary>
        private void distanceFromBarEdgeEditBox_LostFocus(object sender, EventArgs e)
        {
            // Outside centred mode the distances are the inputs, so leaving either one re-derives
            // the length.
            SetLengthPlate();
        }


        /// <summary>
        /// Must run before the load and save methods. It sets plateType, which picks the
        /// data.Plates slot, and registers the six boxes as length-unit objects, which the
        /// GetDataBase and SetDataBase calls below use.
        /// </summary>
        public void InitializeControl_Common(PlateType plateType)
        {
            this.plateType = plateType;

            var dfm = ThisExtension.DFM;
            var unitType = EUnitType.eLength;
            dfm.AddUnitObject(distanceFromRightBarEdgeEditBox, unitType, 1);
            dfm.AddUnitObject(distanceFromLeftBarEdgeEditBox, unitType, 1);
            dfm.AddUnitObject(lengthEditBox, unitType, 1);
            dfm.AddUnitObject(widthEditBox, unitType, 1);
            dfm.AddUnitObject(thicknessEditBox, unitType, 1);
            dfm.AddUnitObject(distanceFromRightBarAxisEditBox, unitType, 1);

            dfm.SetBaseMinValue(distanceFromRightBarEdgeEditBox, true, 0);
            dfm.SetBaseMinValue(distanceFromLeftBarEdgeEditBox, true, 0);
            // Distances may be zero, but length, width and thickness must be strictly positive;
            // the tiny floor excludes zero.
            dfm.SetBaseMinValue(lengthEditBox, true, 1e-12);
            dfm.SetBaseMinValue(widthEditBox, true, 1e-12);
            dfm.SetBaseMinValue(thicknessEditBox, true, 1e-12);
            dfm.SetBaseMinValue(distanceFromRightBarAxisEditBox, true, 0);

            AdjustControl(plateType);
        }

        public void SetDialog_Common(PlateType plateType)
        {
            // Swaps the plate type only for the load, so this panel can show another plate's data.
            // AdjustControl inside adapts labels and height to the swapped type, and they stay
            // that way after the field is restored.
            var plateTypeBufor = this.plateType;
            this.plateType = plateType;
            SetDialog_Common();
            this.plateType = plateTypeBufor;
        }

        /// <summary>
        /// Copies each control into the plateType slot of data.Plates in base units. Nothing is
        /// re-derived here, so the length and distances are stored as the LostFocus and check box
        /// handlers last left them.
        /// </summary>
        public void SetData_Common()
        {
            var dfm = ThisExtension.DFM;

            var data = ((Extension)ThisExtension).ThisData;

            // Stored as shown, including when SetCenterCheckBoxStatus forced it on for symmetrical
            // geometry.
            data.Plates[(int)plateType].center = centerCheckBox.Checked;

            data.Plates[(int)plateType].distanceFromRightBarEdge = dfm.GetDataBase(distanceFromRightBarEdgeEditBox);

            data.Plates[(int)plateType].distanceFromLeftBarEdge = dfm.GetDataBase(distanceFromLeftBarEdgeEditBox);

            data.Plates[(int)plateType].length = dfm.GetDataBase(lengthEditBox);

            data.Plates[(int)plateType].width = dfm.GetDataBase(widthEditBox);

            data.Plates[(int)plateType].thick = dfm.GetDataBase(thicknessEditBox);

            // Stored even for external plates, whose row AdjustControl hides, so such a slot keeps
            // whatever value was last loaded into the box.
            data.Plates[(int)plateType].distanceFromEdgeOrRightBarAxis = dfm.GetDataBase(distanceFromRightBarAxisEditBox);

            // With no selection, the stored material name is kept rather than overwritten with
            // empty text.
            if (materialComboBox.SelectedIndex > -1)
            {
                data.Plates[(int)plateType].materialName = materialComboBox.Text;
            }
        }

        /// <summary>
        /// Loads the plateType slot of data.Plates into the controls, then relabels the panel.
        /// </summary>
        public void SetDialog_Common()
        {
            // Must be set before the check box changes below, including the forced check in
            // SetCenterCheckBoxStatus.
            onSetFlag = true;
            var data = ((Extension)ThisExtension).ThisData;

            centerCheckBox.Checked = data.Plates[(int)plateType].center;
            SetCenterCheckBoxStatus();
            // The check box handler is suppressed here, so its enabling is repeated by hand. In
            // centred mode the length is edited and the two edge distances follow from it.
            lengthEditBox.Enabled = centerCheckBox.Checked;
            distanceFromLeftBarEdgeEditBox.Enabled = !centerCheckBox.Checked;
            distanceFromRightBarEdgeEditBox.Enabled = !centerCheckBox.Checked;

            var dfm = ThisExtension.DFM;

            // The distances and the length are loaded as stored, without OnCenter or
            // SetLengthPlate. A stored set that does not add up is shown as it is until the user
            // leaves one of the boxes.
            dfm.SetDataBase(distanceFromRightBarEdgeEditBox, data.Plates[(int)plateType].distanceFromRightBarEdge);
            dfm.SetDataBase(distanceFromLeftBarEdgeEditBox, data.Plates[(int)plateType].distanceFromLeftBarEdge);
            dfm.SetDataBase(lengthEditBox, data.Plates[(int)plateType].length);
            dfm.SetDataBase(widthEditBox, data.Plates[(int)plateType].width);
            dfm.SetDataBase(thicknessEditBox, data.Plates[(int)plateType].thick);
            dfm.SetDataBase(distanceFromRightBarAxisEditBox, data.Plates[(int)plateType].distanceFromEdgeOrRightBarAxis);
            // An unknown name yields -1 and clears the selection. SetData_Common then leaves the
            // stored name unchanged.
            materialComboBox.SelectedIndex = materialComboBox.FindStringExact(data.Plates[(int)plateType].materialName);

            AdjustControl(plateType);
            onSetFlag = false;
        }

        /// <summary>
        /// Refreshes the unit names shown on this panel and fills the material list. onSetFlag is
        /// held during this, so a check box change made here does not recompute distances.
        /// </summary>
        public void SetLayout_Common()
        {
            onSetFlag = true;
            REXTools.UpdateUnitName(ThisExtension, this);
            var data = ((Extension)ThisExtension).ThisData;
            // Items are appended to what the list already holds. The first one is selected so that
            // a material is set whenever the list is non-empty.
            materialComboBox.Items.AddRange(data.availableMaterials);
            if (materialComboBox.Items.Count > 0)
            {
                materialComboBox.SelectedIndex = 0;
            }
            onSetFlag = false;
        }

        /// <summary>
        /// Adapts the group title, the symbol labels, the group height and the edge-distance texts
        /// to a plate type and to the splice subtype. A plate type or subtype that matches no case
        /// leaves the texts as they were.
        /// </summary>
        void AdjustControl(PlateParams.PlateType plateType)
        {
            if(plateParamsGroupFullHeight < 0)
            {
                // Captured from the designer layout before any shrinking, so later calls can tell
                // whether the group is already reduced.
                plateParamsGroupFullHeight = plateParamsGroup.Size.Height;
            }

            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal:
                case Data.PlateParams.PlateType.LowerFlangeExternal:
                    plateParamsGroup.Text = Resources.Strings.Texts.GeometryExternalPlateParameters;
                    break;
                case Data.PlateParams.PlateType.UpperFlangeInternal:
                case Data.PlateParams.PlateType.LowerFlangeInternal:
                    plateParamsGroup.Text = Resources.Strings.Texts.GeometryInternalPlateParameters;
                    break;
            }


            switch (plateType)
            {
                case Data.PlateParams.PlateType.UpperFlangeExternal:
                case Data.PlateParams.PlateType.LowerFlangeExternal:
                    // The fe and fi suffixes keep external and internal plate symbols apart.
                    c1Label.Text = "c{1fe} =";
                    c2Label.Text = "c{2fe} =";
                    lpLabel.Text = "l{pfe} =";
                    bpLabel.Text = "b{pfe} =";
                    tpLabel.Text = "t{pfe} =";
                    // External plates have no distance-from-flange-edge input, so that row is
                    // hidden.
                    distanceFromRightBarAxisLabel.Visible = false;
                    dpLabel.Visible = false;
                    distanceFromRightBarAxisEditBox.Visible = false;
                    // Shrinking only from the captured full height stops repeated calls for
                    // external plates from removing the hidden row's height more than once.
                    if (plateParamsGroupFullHeight == plateParamsGroup.Size.Height)
                    {
                        // The control itself shrinks by the same row height, so the group still
                        // fits. For example, a 200-high group with a 20-high row becomes 180, and
                        // the control loses 20 as well.
                        plateParamsGroup.Size = new System.Drawing.Size(plateParamsGroup.Size.Width, plateParamsGroup.Size.Height - dpLabel.Size.Height);
                        Size = new System.Drawing.Size(Size.Width, Size.Height - dpLabel.Size.Height);
                    }
                    break;
                case Data.PlateParams.PlateType.UpperFlangeInternal:
                case Data.PlateParams.PlateType.LowerFlangeInternal:
                    // Internal plates leave the axis-distance row at its current visibility;
                    // nothing here sets it back to visible.
                    c1Label.Text = "c{1fi} =";
                    c2Label.Text = "c{2fi} =";
                    lpLabel.Text = "l{pfi} =";
                    bpLabel.Text = "b{pfi} =";
                    tpLabel.Text = "t{pfi} =";
                    break;
            }

            // These texts follow the splice subtype in data.General, not the plate type.
            switch (((Extension)ThisExtension).ThisData.General.subType)
            {
                case GeneralParams.SubType.beam2beam:
                    distanceFromRightBarEdgeLabel.Text = Resources.Strings.Texts.Title_DistanceFromRightBarEdge;
                    distanceFromLeftBarEdgeLabel.Text = Resources.Strings.Texts.Title_DistanceFromLeftBarEdge;
                    break;
                case GeneralParams.SubType.column2column:
                    // Column splices reuse the same two fields, with right meaning the lower bar
                    // and left the upper bar.
                    distanceFromRightBarEdgeLabel.Text = Resources.Strings.Texts.Title_DistanceFromLowerBarEdge;
                    distanceFromLeftBarEdgeLabel.Text = Resources.Strings.Texts.Title_DistanceFromUpperBarEdge;
                    break;
            }

            // Set for every plate type, including external ones where this row is hidden.
            distanceFromRightBarAxisLabel.Text = Resources.Strings.Texts.Title_DistanceFromExternalEdgeBarFlange;
        }

        /// <summary>
        /// Only ever forces the box on. With non-symmetrical geometry it keeps the loaded state and
        /// just enables the box. SetDialog_Common calls it while onSetFlag is held, so a forced
        /// check keeps the loaded distances.
        /// </summary>
        void SetCenterCheckBoxStatus()
        {
            // Symmetrical geometry forces a centred plate and locks the check box so it cannot be
            // cleared.
            if (((Extension)ThisExtension).ControlGeom.Symmetrical() && !centerCheckBox.Checked)
            {
                centerCheckBox.Checked = true;
            }
            centerCheckBox.Enabled = !((Extension)ThisExtension).ControlGeom.Symmetrical();
        }

        /// <summary>
        /// Splits the current length evenly between the two edge distances and writes them only to
        /// the boxes. data.Plates is updated later by SetData_Common.
        /// </summary>
        void OnCenter()
        {
            var data = ((Extension)ThisExtension).ThisData;
            var dfm = ThisExtension.DFM;
            double length = dfm.GetDataBase(lengthEditBox);
            double distance = 0;
            if (data.General.subType == GeneralParams.SubType.beam2beam)
            {
                // In beam-to-beam splices the plate also spans the gap between the bar ends, so
                // the gap comes off before halving. For example, length 210 with gap 10 gives 100
                // on each side. A length shorter than the gap gives a negative distance.
                distance = (length - data.General.distanceBetweenBarsEdge) / 2;
            }
            else
            {
                // Column splices subtract no gap, so length 200 gives 100 per side.
                distance = length / 2;
            }
            dfm.SetDataBase(distanceFromRightBarEdgeEditBox, distance);
            dfm.SetDataBase(distanceFromLeftBarEdgeEditBox, distance);
        }


        #region Component Designer generated code
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary> 
        private IContainer components = null;

        /// <summary>
        /// Designer-created child controls. AdjustControl rewrites the symbol text of the c, lp,
        /// bp, tp and dp index labels for each plate type, and EnableControls switches them
        /// together with their rows.
        /// </summary>
        private GroupBox plateParamsGroup;
        private REXEditBox thicknessEditBox;
        private Label thicknessLabel;
        private REXEditBox lengthEditBox;
        private Label lengthLabel;
        private REXEditBox distanceFromRightBarEdgeEditBox;
        private REXEditBox distanceFromLeftBarEdgeEditBox;
        private Label materialLabel;
        private ComboBox materialComboBox;
        private REXEditBox widthEditBox;
        private Label widthLabel;
        private REXEditBox distanceFromRightBarAxisEditBox;
        private Label distanceFromRightBarAxisLabel;
        private Label distanceFromLeftBarEdgeLabel;
        private Label distanceFromRightBarEdgeLabel;
        private CheckBox centerCheckBox;
        /// <summary>
        /// c1Label belongs to the right-edge distance row and c2Label to the left-edge row, as
        /// EnableControls pairs them with those boxes.
        /// </summary>
        private REXIndexLabel c1Label;
        private REXIndexLabel dpLabel;
        private REXIndexLabel tpLabel;
        private REXIndexLabel bpLabel;
        private REXIndexLabel lpLabel;
        private REXIndexLabel c2Label;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, not from a finalizer. The
        /// child controls sit in Controls and are released by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlFlangePlates));
            plateParamsGroup = new GroupBox();
            distanceFromLeftBarEdgeLabel = new Label();
            distanceFromRightBarEdgeLabel = new Label();
            centerCheckBox = new CheckBox();
            distanceFromRightBarAxisEditBox = new REXEditBox();
            distanceFromRightBarAxisLabel = new Label();
            widthEditBox = new REXEditBox();
            widthLabel = new Label();
            materialLabel = new Label();
            materialComboBox = new ComboBox();
            distanceFromRightBarEdgeEditBox = new REXEditBox();
            distanceFromLeftBarEdgeEditBox = new REXEditBox();
            thicknessEditBox = new REXEditBox();
            thicknessLabel = new Label();
            lengthEditBox = new REXEditBox();
            lengthLabel = new Label();
            dpLabel = new REXIndexLabel();
            tpLabel = new REXIndexLabel();
            bpLabel = new REXIndexLabel();
            lpLabel = new REXIndexLabel();
            c2Label = new REXIndexLabel();
            c1Label = new REXIndexLabel();
            plateParamsGroup.SuspendLayout();
            SuspendLayout();
            // 
            // plateParamsGroup
            // 
            plateParamsGroup.Controls.Add(dpLabel);
            plateParamsGroup.Controls.Add(tpLabel);
            plateParamsGroup.Controls.Add(bpLabel);
            plateParamsGroup.Controls.Add(lpLabel);
            plateParamsGroup.Controls.Add(c2Label);
            plateParamsGroup.Controls.Add(c1Label);
            plateParamsGroup.Controls.Add(distanceFromLeftBarEdgeLabel);
            plateParamsGroup.Controls.Add(distanceFromRightBarEdgeLabel);
            plateParamsGroup.Controls.Add(centerCheckBox);
            plateParamsGroup.Controls.Add(distanceFromRightBarAxisEditBox);
            plateParamsGroup.Controls.Add(distanceFromRightBarAxisLabel);
            plateParamsGroup.Controls.Add(widthEditBox);
            plateParamsGroup.Controls.Add(widthLabel);
            plateParamsGroup.Controls.Add(materialLabel);
            plateParamsGroup.Controls.Add(materialComboBox);
            plateParamsGroup.Controls.Add(distanceFromRightBarEdgeEditBox);
            plateParamsGroup.Controls.Add(distanceFromLeftBarEdgeEditBox);
            plateParamsGroup.Controls.Add(thicknessEditBox);
            plateParamsGroup.Controls.Add(thicknessLabel);
            plateParamsGroup.Controls.Add(lengthEditBox);
            plateParamsGroup.Controls.Add(lengthLabel);
            plateParamsGroup.ForeColor = SystemColors.ControlText;
            resources.ApplyResources(plateParamsGroup, "plateParamsGroup");
            plateParamsGroup.Name = "plateParamsGroup";
            plateParamsGroup.TabStop = false;
            // 
            // distanceFromLeftBarEdgeLabel
            // 
            resources.ApplyResources(distanceFromLeftBarEdgeLabel, "distanceFromLeftBarEdgeLabel");
            distanceFromLeftBarEdgeLabel.Name = "distanceFromLeftBarEdgeLabel";
            // 
            // distanceFromRightBarEdgeLabel
            // 
            resources.ApplyResources(distanceFromRightBarEdgeLabel, "distanceFromRightBarEdgeLabel");
            distanceFromRightBarEdgeLabel.BackColor = SystemColors.Control;
            distanceFromRightBarEdgeLabel.Name = "distanceFromRightBarEdgeLabel";
            // 
            // centerCheckBox
            // 
            resources.ApplyResources(centerCheckBox, "centerCheckBox");
            centerCheckBox.BackColor = SystemColors.Control;
            centerCheckBox.Name = "centerCheckBox";
            centerCheckBox.UseVisualStyleBackColor = false;
            centerCheckBox.CheckedChanged += centerCheckBox_CheckedChanged;
            // 
            // distanceFromRightBarAxisEditBox
            // 
            distanceFromRightBarAxisEditBox.BackColor = SystemColors.Window;
            distanceFromRightBarAxisEditBox.ColorBackgroundDisabled = SystemColors.Control;
            distanceFromRightBarAxisEditBox.ColorBackgroundNeutral = SystemColors.Window;
            distanceFromRightBarAxisEditBox.ColorBackgroundStandard = SystemColors.Control;
            distanceFromRightBarAxisEditBox.Complex = false;
            distanceFromRightBarAxisEditBox.ComplexSeparator = "\x00a0";
            distanceFromRightBarAxisEditBox.ComplexSpaceSeparator = false;
            distanceFromRightBarAxisEditBox.ComplexUnitOnEnd = false;
            distanceFromRightBarAxisEditBox.CorrectValue = "";
            distanceFromRightBarAxisEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            distanceFromRightBarAxisEditBox.Epsilon = 0D;
            distanceFromRightBarAxisEditBox.InvalidCharacters = "";
            resources.ApplyResources(distanceFromRightBarAxisEditBox, "distanceFromRightBarAxisEditBox");
            distanceFromRightBarAxisEditBox.MaxTokens = 0;
            distanceFromRightBarAxisEditBox.MinTokens = 0;
            distanceFromRightBarAxisEditBox.Name = "distanceFromRightBarAxisEditBox";
            distanceFromRightBarAxisEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            distanceFromRightBarAxisEditBox.OriginalTextOnEnter = true;
            distanceFromRightBarAxisEditBox.RangeMax = 0D;
            distanceFromRightBarAxisEditBox.RangeMin = 0D;
            distanceFromRightBarAxisEditBox.RememberCorrect = true;
            distanceFromRightBarAxisEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            distanceFromRightBarAxisEditBox.RoundingIncrement = 0.01D;
            distanceFromRightBarAxisEditBox.Separator = ",";
            distanceFromRightBarAxisEditBox.Tag = "UC_SectionDim";
            // 
            // distanceFromRightBarAxisLabel
            // 
            resources.ApplyResources(distanceFromRightBarAxisLabel, "distanceFromRightBarAxisLabel");
            distanceFromRightBarAxisLabel.Name = "distanceFromRightBarAxisLabel";
            // 
            // widthEditBox
            // 
            widthEditBox.BackColor = SystemColors.Window;
            widthEditBox.ColorBackgroundDisabled = SystemColors.Control;
            widthEditBox.ColorBackgroundNeutral = SystemColors.Window;
            widthEditBox.ColorBackgroundStandard = SystemColors.Control;
            widthEditBox.Complex = false;
            widthEditBox.ComplexSeparator = "\x00a0";
            widthEditBox.ComplexSpaceSeparator = false;
            widthEditBox.ComplexUnitOnEnd = false;
            widthEditBox.CorrectValue = "";
            widthEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            widthEditBox.Epsilon = 0D;
            widthEditBox.InvalidCharacters = "";
            resources.ApplyResources(widthEditBox, "widthEditBox");
            widthEditBox.MaxTokens = 0;
            widthEditBox.MinTokens = 0;
            widthEditBox.Name = "widthEditBox";
            widthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            widthEditBox.OriginalTextOnEnter = true;
            widthEditBox.RangeMax = 0D;
            widthEditBox.RangeMin = 0D;
            widthEditBox.RememberCorrect = true;
            widthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            widthEditBox.RoundingIncrement = 0.01D;
            widthEditBox.Separator = ",";
            widthEditBox.Tag = "UC_SectionDim";
            // 
            // widthLabel
            // 
            resources.ApplyResources(widthLabel, "widthLabel");
            widthLabel.Name = "widthLabel";
            // 
            // materialLabel
            // 
            resources.ApplyResources(materialLabel, "materialLabel");
            materialLabel.Name = "materialLabel";
            // 
            // materialComboBox
            // 
            materialComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            materialComboBox.FormattingEnabled = true;
            resources.ApplyResources(materialComboBox, "materialComboBox");
            materialComboBox.Name = "materialComboBox";
            // 
            // distanceFromRightBarEdgeEditBox
            // 
            distanceFromRightBarEdgeEditBox.BackColor = SystemColors.Window;
            distanceFromRightBarEdgeEditBox.ColorBackgroundDisabled = SystemColors.Control;
            distanceFromRightBarEdgeEditBox.ColorBackgroundNeutral = SystemColors.Window;
            distanceFromRightBarEdgeEditBox.ColorBackgroundStandard = SystemColors.Control;
            distanceFromRightBarEdgeEditBox.Complex = false;
            distanceFromRightBarEdgeEditBox.ComplexSeparator = "\x00a0";
            distanceFromRightBarEdgeEditBox.ComplexSpaceSeparator = false;
            distanceFromRightBarEdgeEditBox.ComplexUnitOnEnd = false;
            distanceFromRightBarEdgeEditBox.CorrectValue = "";
            distanceFromRightBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            distanceFromRightBarEdgeEditBox.Epsilon = 0D;
            distanceFromRightBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(distanceFromRightBarEdgeEditBox, "distanceFromRightBarEdgeEditBox");
            distanceFromRightBarEdgeEditBox.MaxTokens = 0;
            distanceFromRightBarEdgeEditBox.MinTokens = 0;
            distanceFromRightBarEdgeEditBox.Name = "distanceFromRightBarEdgeEditBox";
            distanceFromRightBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            distanceFromRightBarEdgeEditBox.OriginalTextOnEnter = true;
            distanceFromRightBarEdgeEditBox.RangeMax = 0D;
            distanceFromRightBarEdgeEditBox.RangeMin = 0D;
            distanceFromRightBarEdgeEditBox.RememberCorrect = true;
            distanceFromRightBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            distanceFromRightBarEdgeEditBox.RoundingIncrement = 0.01D;
            distanceFromRightBarEdgeEditBox.Separator = ",";
            distanceFromRightBarEdgeEditBox.Tag = "UC_SectionDim";
            distanceFromRightBarEdgeEditBox.LostFocus += distanceFromBarEdgeEditBox_LostFocus;
            // 
            // distanceFromLeftBarEdgeEditBox
            // 
            distanceFromLeftBarEdgeEditBox.BackColor = SystemColors.Window;
            distanceFromLeftBarEdgeEditBox.ColorBackgroundDisabled = SystemColors.Control;
            distanceFromLeftBarEdgeEditBox.ColorBackgroundNeutral = SystemColors.Window;
            distanceFromLeftBarEdgeEditBox.ColorBackgroundStandard = SystemColors.Control;
            distanceFromLeftBarEdgeEditBox.Complex = false;
            distanceFromLeftBarEdgeEditBox.ComplexSeparator = "\x00a0";
            distanceFromLeftBarEdgeEditBox.ComplexSpaceSeparator = false;
            distanceFromLeftBarEdgeEditBox.ComplexUnitOnEnd = false;
            distanceFromLeftBarEdgeEditBox.CorrectValue = "";
            distanceFromLeftBarEdgeEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            distanceFromLeftBarEdgeEditBox.Epsilon = 0D;
            distanceFromLeftBarEdgeEditBox.InvalidCharacters = "";
            resources.ApplyResources(distanceFromLeftBarEdgeEditBox, "distanceFromLeftBarEdgeEditBox");
            distanceFromLeftBarEdgeEditBox.MaxTokens = 0;
            distanceFromLeftBarEdgeEditBox.MinTokens = 0;
            distanceFromLeftBarEdgeEditBox.Name = "distanceFromLeftBarEdgeEditBox";
            distanceFromLeftBarEdgeEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            distanceFromLeftBarEdgeEditBox.OriginalTextOnEnter = true;
            distanceFromLeftBarEdgeEditBox.RangeMax = 0D;
            distanceFromLeftBarEdgeEditBox.RangeMin = 0D;
            distanceFromLeftBarEdgeEditBox.RememberCorrect = true;
            distanceFromLeftBarEdgeEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            distanceFromLeftBarEdgeEditBox.RoundingIncrement = 0.01D;
            distanceFromLeftBarEdgeEditBox.Separator = ",";
            distanceFromLeftBarEdgeEditBox.Tag = "UC_SectionDim";
            distanceFromLeftBarEdgeEditBox.LostFocus += distanceFromBarEdgeEditBox_LostFocus;
            // 
            // thicknessEditBox
            // 
            thicknessEditBox.BackColor = SystemColors.Window;
            thicknessEditBox.ColorBackgroundDisabled = SystemColors.Control;
            thicknessEditBox.ColorBackgroundNeutral = SystemColors.Window;
            thicknessEditBox.ColorBackgroundStandard = SystemColors.Control;
            thicknessEditBox.Complex = false;
            thicknessEditBox.ComplexSeparator = "\x00a0";
            thicknessEditBox.ComplexSpaceSeparator = false;
            thicknessEditBox.ComplexUnitOnEnd = false;
            thicknessEditBox.CorrectValue = "";
            thicknessEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            thicknessEditBox.Epsilon = 0D;
            thicknessEditBox.InvalidCharacters = "";
            resources.ApplyResources(thicknessEditBox, "thicknessEditBox");
            thicknessEditBox.MaxTokens = 0;
            thicknessEditBox.MinTokens = 0;
            thicknessEditBox.Name = "thicknessEditBox";
            thicknessEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            thicknessEditBox.OriginalTextOnEnter = true;
            thicknessEditBox.RangeMax = 0D;
            thicknessEditBox.RangeMin = 0D;
            thicknessEditBox.RememberCorrect = true;
            thicknessEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            thicknessEditBox.RoundingIncrement = 0.01D;
            thicknessEditBox.Separator = ",";
            thicknessEditBox.Tag = "UC_SectionDim";
            // 
            // thicknessLabel
            // 
            resources.ApplyResources(thicknessLabel, "thicknessLabel");
            thicknessLabel.Name = "thicknessLabel";
            // 
            // lengthEditBox
            // 
            lengthEditBox.BackColor = SystemColors.Window;
            lengthEditBox.ColorBackgroundDisabled = SystemColors.Control;
            lengthEditBox.ColorBackgroundNeutral = SystemColors.Window;
            lengthEditBox.ColorBackgroundStandard = SystemColors.Control;
            lengthEditBox.Complex = false;
            lengthEditBox.ComplexSeparator = "\x00a0";
            lengthEditBox.ComplexSpaceSeparator = false;
            lengthEditBox.ComplexUnitOnEnd = false;
            lengthEditBox.CorrectValue = "";
            lengthEditBox.DataType = REX.Controls.Common.EControlType.eDouble;
            lengthEditBox.Epsilon = 0D;
            lengthEditBox.InvalidCharacters = "";
            resources.ApplyResources(lengthEditBox, "lengthEditBox");
            lengthEditBox.MaxTokens = 0;
            lengthEditBox.MinTokens = 0;
            lengthEditBox.Name = "lengthEditBox";
            lengthEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eDisable;
            lengthEditBox.OriginalTextOnEnter = true;
            lengthEditBox.RangeMax = 0D;
            lengthEditBox.RangeMin = 0D;
            lengthEditBox.RememberCorrect = true;
            lengthEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.eRounding;
            lengthEditBox.RoundingIncrement = 0.01D;
            lengthEditBox.Separator = ",";
            lengthEditBox.Tag = "UC_SectionDim";
            lengthEditBox.LostFocus += lengthEditBox_LostFocus;
            // 
            // lengthLabel
            // 
            resources.ApplyResources(lengthLabel, "lengthLabel");
            lengthLabel.Name = "lengthLabel";
            // 
            // dpLabel
            // 
            resources.ApplyResources(dpLabel, "dpLabel");
            dpLabel.IndexCoeff = 0.9D;
            dpLabel.LeftAlign = false;
            dpLabel.Name = "dpLabel";
            // 
            // tpLabel
            // 
            resources.ApplyResources(tpLabel, "tpLabel");
            tpLabel.IndexCoeff = 0.9D;
            tpLabel.LeftAlign = false;
            tpLabel.Name = "tpLabel";
            // 
            // bpLabel
            // 
            resources.ApplyResources(bpLabel, "bpLabel");
            bpLabel.IndexCoeff = 0.9D;
            bpLabel.LeftAlign = false;
            bpLabel.Name = "bpLabel";
            // 
            // lpLabel
            // 
            resources.ApplyResources(lpLabel, "lpLabel");
            lpLabel.IndexCoeff = 0.9D;
            lpLabel.LeftAlign = false;
            lpLabel.Name = "lpLabel";
            // 
            // c2Label
            // 
            resources.ApplyResources(c2Label, "c2Label");
            c2Label.IndexCoeff = 0.9D;
            c2Label.LeftAlign = false;
            c2Label.Name = "c2Label";
            // 
            // c1Label
            // 
            c1Label.BackColor = SystemColors.Control;
            resources.ApplyResources(c1Label, "c1Label");
            c1Label.IndexCoeff = 0.9D;
            c1Label.LeftAlign = false;
            c1Label.Name = "c1Label";
            // 
            // UserControlFlangePlates
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(plateParamsGroup);
            Name = "UserControlFlangePlates";
            plateParamsGroup.ResumeLayout(false);
            plateParamsGroup.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
