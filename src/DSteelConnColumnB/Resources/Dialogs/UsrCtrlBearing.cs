/*
 * Edits the dimensions and material of a bearing and of its bearing plate, plus a bearing
 * thickness limit, all kept on ThisData.Bearing. The constructor stores the extension, builds the
 * controls in InitializeComponent and then runs InitializeControl. InitializeControl_Common
 * registers the seven length boxes with DFM for unit conversion and a minimum. Both SetDialog
 * overrides refill the two material lists from ThisData.Global.availableMaterials, load stored
 * values through DFM.SetDataBase and finish with MaterialsSelect; the Robot variant also disables
 * the material combo boxes. SetData_Common writes the values back with DFM.GetDataBase and copies
 * a material name only when one is selected.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// User control for bearing specification and bearing plate
    /// </summary>
    internal class UsrCtrlBearing : UserControlBaseClass
    {
        #region EventHandling
        /// <summary>
        /// InitializeComponent must run before InitializeControl so the edit boxes exist when they
        /// are configured.
        /// </summary>
        public UsrCtrlBearing(REXExtension Ext)
            : base(Ext)
        {
            // Store reference to current extension.
            ((REX.Common.REXExtensionControl)this).ThisExtension = Ext;

            // Initialize Component Designer.
            InitializeComponent();

            // Initialize concrete form.
            InitializeControl();
        }
        /// <summary>
        /// Called by both SetDialog overrides once the lists are refilled. The bearing and plate
        /// names are handled independently, so an empty name on one side does not affect the other.
        /// Example: with two names in the list and a stored third name, the first assignment finds
        /// nothing, the name is appended at index 2, and the second assignment selects index 2.
        /// </summary>
        public void MaterialsSelect()
        {
            // A stored name missing from the list is appended so the saved material still shows as
            // selected and is not dropped on the next read. An empty name leaves the combo box
            // without a selection.
            if (ThisData.Bearing.materialName.Length > 0)
            {
                // The check below relies on SelectedIndex staying negative when the name is not
                // among Items.
                bMaterialComboBox.SelectedItem = ThisData.Bearing.materialName;

                // wrong select
                if (bMaterialComboBox.SelectedIndex < 0)
                {
                    //Add material type to list
                    bMaterialComboBox.Items.Add(ThisData.Bearing.materialName);
                }

                // Selected again because adding the name to the list does not select it.
                bMaterialComboBox.SelectedItem = ThisData.Bearing.materialName;
            }

            // The plate material follows the same rule as the bearing material.
            if (ThisData.Bearing.Plate.materialName.Length > 0)
            {
                bpMaterialComboBox.SelectedItem = ThisData.Bearing.Plate.materialName;

                // wrong select
                if (bpMaterialComboBox.SelectedIndex < 0)
                {
                    //Add material type to list
                    bpMaterialComboBox.Items.Add(ThisData.Bearing.Plate.materialName);
                }

                bpMaterialComboBox.SelectedItem = ThisData.Bearing.Plate.materialName;
            }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Each box passed to DFM.SetDataBase or DFM.GetDataBase elsewhere is registered here, so a
        /// new length box needs both an AddUnitObject and a SetBaseMinValue call to match the
        /// others.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            // All seven boxes share one length unit type, including the thickness limit.
            EUnitType unitLength = EUnitType.LengthMedium;

            // Add unit objects for conversion.
            DFM.AddUnitObject(lbEditBox, unitLength, 1);
            DFM.AddUnitObject(bbEditBox, unitLength, 1);
            DFM.AddUnitObject(tbEditBox, unitLength, 1);
            DFM.AddUnitObject(lbpEditBox, unitLength, 1);
            DFM.AddUnitObject(bbpEditBox, unitLength, 1);
            DFM.AddUnitObject(tbpEditBox, unitLength, 1);
            DFM.AddUnitObject(tblEditBox, unitLength, 1);

            // Setting base minimal allowed value.
            DFM.SetBaseMinValue(lbEditBox, true, EPS);
            // Each box gets the same lower bound EPS, in base units, so zero is never accepted as
            // a dimension.
            DFM.SetBaseMinValue(bbEditBox, true, EPS);
            DFM.SetBaseMinValue(tbEditBox, true, EPS);
            DFM.SetBaseMinValue(lbpEditBox, true, EPS);
            DFM.SetBaseMinValue(bbpEditBox, true, EPS);
            DFM.SetBaseMinValue(tbpEditBox, true, EPS);
            DFM.SetBaseMinValue(tblEditBox, true, EPS);
        }
        /// <summary>
        /// No layout work is done here; positions and sizes come from the resources applied in
        /// InitializeComponent.
        /// </summary>
        protected override void SetLayout_Common()
        {

        }
        #endregion

        #region DialogSetting
        /// <summary>
        /// Each list is cleared before refilling, which also drops names added earlier by
        /// MaterialsSelect. Selection runs only after both lists are filled, or it would find
        /// nothing to match.
        /// </summary>
        protected override void SetDialog_CodeIndependent()
        {
            // update materials list
            bMaterialComboBox.Items.Clear();
            // Both lists take the same global names, so bearing and plate offer identical choices
            // until MaterialsSelect appends a stored name missing from them.
            bMaterialComboBox.Items.AddRange(ThisData.Global.availableMaterials);

            // material properties
            DFM.SetDataBase(lbEditBox, ThisData.Bearing.length);
            // Stored values are in base units; the box converts them for display with the length
            // unit type registered in InitializeControl_Common.
            DFM.SetDataBase(bbEditBox, ThisData.Bearing.width);
            DFM.SetDataBase(tbEditBox, ThisData.Bearing.thick);

            // update materials list
            bpMaterialComboBox.Items.Clear();
            bpMaterialComboBox.Items.AddRange(ThisData.Global.availableMaterials);

            // material properties
            DFM.SetDataBase(lbpEditBox, ThisData.Bearing.Plate.length);
            DFM.SetDataBase(bbpEditBox, ThisData.Bearing.Plate.width);
            DFM.SetDataBase(tbpEditBox, ThisData.Bearing.Plate.thick);

            // materials selection
            MaterialsSelect();

            // The thickness limit is loaded after material selection, which does not depend on it.
            DFM.SetDataBase(tblEditBox, ThisData.Bearing.limitBearingThick);
        }
        /// <summary>
        /// Same loading as SetDialog_CodeIndependent, but both material combo boxes are disabled so
        /// the material cannot be changed with Robot. The stored names are still selected for
        /// display.
        /// </summary>
        protected override void SetDialog_Robot()
        {
            // update materials list
            bMaterialComboBox.Items.Clear();
            bMaterialComboBox.Items.AddRange(ThisData.Global.availableMaterials);

            // material properties
            DFM.SetDataBase(lbEditBox, ThisData.Bearing.length);
            DFM.SetDataBase(bbEditBox, ThisData.Bearing.width);
            DFM.SetDataBase(tbEditBox, ThisData.Bearing.thick);
            // The box is disabled before MaterialsSelect runs; setting SelectedItem still works on
            // a disabled combo box, so the stored name is shown.
            bMaterialComboBox.Enabled = false;

            // update materials list
            bpMaterialComboBox.Items.Clear();
            bpMaterialComboBox.Items.AddRange(ThisData.Global.availableMaterials);

            // material properties
            DFM.SetDataBase(lbpEditBox, ThisData.Bearing.Plate.length);
            DFM.SetDataBase(bbpEditBox, ThisData.Bearing.Plate.width);
            DFM.SetDataBase(tbpEditBox, ThisData.Bearing.Plate.thick);
            bpMaterialComboBox.Enabled = false;

            // materials selection
            MaterialsSelect();

            // Only the two material combo boxes are disabled in this variant, so the thickness
            // limit and all six dimensions stay editable under Robot.
            DFM.SetDataBase(tblEditBox, ThisData.Bearing.limitBearingThick);
        }
        #endregion

        #region DataGetting
        /// <summary>
        /// Values are read back in base units, so the display unit chosen by the user does not
        /// affect the stored data.
        /// </summary>
        protected override void SetData_Common()
        {
            // material properties
            ThisData.Bearing.length = DFM.GetDataBase(lbEditBox);
            ThisData.Bearing.width = DFM.GetDataBase(bbEditBox);
            ThisData.Bearing.thick = DFM.GetDataBase(tbEditBox);
            // The stored material name is only overwritten when an item is selected. With no
            // selection the previous name is kept.
            if (bMaterialComboBox.SelectedIndex > -1)
                ThisData.Bearing.materialName = bMaterialComboBox.SelectedItem.ToString();

            // material properties
            ThisData.Bearing.Plate.length = DFM.GetDataBase(lbpEditBox);
            ThisData.Bearing.Plate.width = DFM.GetDataBase(bbpEditBox);
            ThisData.Bearing.Plate.thick = DFM.GetDataBase(tbpEditBox);
            // If availableMaterials is empty and no plate name was stored, SelectedIndex stays -1
            // here and the plate name in the data is left as it was.
            if (bpMaterialComboBox.SelectedIndex > -1)
                ThisData.Bearing.Plate.materialName = bpMaterialComboBox.SelectedItem.ToString();

            // The limit comes from its own box outside both group boxes and is read after the
            // bearing and plate values.
            ThisData.Bearing.limitBearingThick = DFM.GetDataBase(tblEditBox);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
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
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBearing));
            this.pictureBox = new REXPictureBox();
            this.BearingGroupBox = new GroupBox();
            this.tbIndexLabel = new REXIndexLabel();
            this.bbIndexLabel = new REXIndexLabel();
            this.lbIndexLabel = new REXIndexLabel();
            this.lbEditBox = new REXEditBox();
            this.bbEditBox = new REXEditBox();
            this.tbEditBox = new REXEditBox();
            this.bMaterialComboBox = new ComboBox();
            this.bMaterialLabel = new Label();
            this.tbLabel = new Label();
            this.bbLabel = new Label();
            this.lbLabel = new Label();
            this.BearingPlateGroupBox = new GroupBox();
            this.tbpIndexLabel = new REXIndexLabel();
            this.bbpIndexLabe2 = new REXIndexLabel();
            this.lbpIndexLabel = new REXIndexLabel();
            this.lbpEditBox = new REXEditBox();
            this.bbpEditBox = new REXEditBox();
            this.tbpEditBox = new REXEditBox();
            this.bpMaterialComboBox = new ComboBox();
            this.bpMaterialLabel = new Label();
            this.tbpLabel = new Label();
            Label bbpLabel;
            this.lbpLabel = new Label();
            this.tblIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.tblEditBox = new REX.Controls.Forms.REXEditBox();
            this.tblLabel = new System.Windows.Forms.Label();
            bbpLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.BearingGroupBox.SuspendLayout();
            this.BearingPlateGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // bbpLabel
            // 
            resources.ApplyResources(bbpLabel, "bbpLabel");
            bbpLabel.Name = "bbpLabel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = Color.White;
            this.pictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnColumnB.Properties.Resources.BMP_Bearing;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // BearingGroupBox
            // 
            this.BearingGroupBox.Controls.Add(this.tbIndexLabel);
            this.BearingGroupBox.Controls.Add(this.bbIndexLabel);
            this.BearingGroupBox.Controls.Add(this.lbIndexLabel);
            this.BearingGroupBox.Controls.Add(this.lbEditBox);
            this.BearingGroupBox.Controls.Add(this.bbEditBox);
            this.BearingGroupBox.Controls.Add(this.tbEditBox);
            this.BearingGroupBox.Controls.Add(this.bMaterialComboBox);
            this.BearingGroupBox.Controls.Add(this.bMaterialLabel);
            this.BearingGroupBox.Controls.Add(this.tbLabel);
            this.BearingGroupBox.Controls.Add(this.bbLabel);
            this.BearingGroupBox.Controls.Add(this.lbLabel);
            resources.ApplyResources(this.BearingGroupBox, "BearingGroupBox");
            this.BearingGroupBox.Name = "BearingGroupBox";
            this.BearingGroupBox.TabStop = false;
            // 
            // tbIndexLabel
            // 
            this.tbIndexLabel.IndexCoeff = 0.9D;
            this.tbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tbIndexLabel, "tbIndexLabel");
            this.tbIndexLabel.Name = "tbIndexLabel";
            // 
            // bbIndexLabel
            // 
            this.bbIndexLabel.IndexCoeff = 0.9D;
            this.bbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.bbIndexLabel, "bbIndexLabel");
            this.bbIndexLabel.Name = "bbIndexLabel";
            // 
            // lbIndexLabel
            // 
            this.lbIndexLabel.IndexCoeff = 0.9D;
            this.lbIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lbIndexLabel, "lbIndexLabel");
            this.lbIndexLabel.Name = "lbIndexLabel";
            // 
            // lbEditBox
            // 
            this.lbEditBox.BackColor = SystemColors.Window;
            this.lbEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.lbEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.lbEditBox.Complex = false;
            this.lbEditBox.ComplexSpaceSeparator = false;
            this.lbEditBox.ComplexUnitOnEnd = false;
            this.lbEditBox.CorrectValue = "";
            this.lbEditBox.DataType = EControlType.LengthDimension;
            this.lbEditBox.Epsilon = 0D;
            this.lbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lbEditBox, "lbEditBox");
            this.lbEditBox.MaxTokens = 0;
            this.lbEditBox.MinTokens = 0;
            this.lbEditBox.Name = "lbEditBox";
            this.lbEditBox.OnDisableAction = EOnDisable.Empty;
            this.lbEditBox.OriginalTextOnEnter = true;
            this.lbEditBox.RangeMax = 0D;
            this.lbEditBox.RangeMin = 0D;
            this.lbEditBox.RememberCorrect = true;
            this.lbEditBox.RoundingFractional = EFractialRound.Nearest;
            this.lbEditBox.RoundingIncrement = 1E-08D;
            this.lbEditBox.Separator = ".";
            // 
            // bbEditBox
            // 
            this.bbEditBox.BackColor = SystemColors.Window;
            this.bbEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.bbEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.bbEditBox.Complex = false;
            this.bbEditBox.ComplexSpaceSeparator = false;
            this.bbEditBox.ComplexUnitOnEnd = false;
            this.bbEditBox.CorrectValue = "";
            this.bbEditBox.DataType = EControlType.LengthDimension;
            this.bbEditBox.Epsilon = 0D;
            this.bbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bbEditBox, "bbEditBox");
            this.bbEditBox.MaxTokens = 0;
            this.bbEditBox.MinTokens = 0;
            this.bbEditBox.Name = "bbEditBox";
            this.bbEditBox.OnDisableAction = EOnDisable.Empty;
            this.bbEditBox.OriginalTextOnEnter = true;
            this.bbEditBox.RangeMax = 0D;
            this.bbEditBox.RangeMin = 0D;
            this.bbEditBox.RememberCorrect = true;
            this.bbEditBox.RoundingFractional = EFractialRound.Nearest;
            this.bbEditBox.RoundingIncrement = 1E-08D;
            this.bbEditBox.Separator = ".";
            // 
            // tbEditBox
            // 
            this.tbEditBox.BackColor = SystemColors.Window;
            this.tbEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.tbEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.tbEditBox.Complex = false;
            this.tbEditBox.ComplexSpaceSeparator = false;
            this.tbEditBox.ComplexUnitOnEnd = false;
            this.tbEditBox.CorrectValue = "";
            this.tbEditBox.DataType = EControlType.LengthDimension;
            this.tbEditBox.Epsilon = 0D;
            this.tbEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tbEditBox, "tbEditBox");
            this.tbEditBox.MaxTokens = 0;
            this.tbEditBox.MinTokens = 0;
            this.tbEditBox.Name = "tbEditBox";
            this.tbEditBox.OnDisableAction = EOnDisable.Empty;
            this.tbEditBox.OriginalTextOnEnter = true;
            this.tbEditBox.RangeMax = 0D;
            this.tbEditBox.RangeMin = 0D;
            this.tbEditBox.RememberCorrect = true;
            this.tbEditBox.RoundingFractional = EFractialRound.Nearest;
            this.tbEditBox.RoundingIncrement = 1E-08D;
            this.tbEditBox.Separator = ".";
            // 
            // bMaterialComboBox
            // 
            this.bMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.bMaterialComboBox, "bMaterialComboBox");
            this.bMaterialComboBox.Name = "bMaterialComboBox";
            // 
            // bMaterialLabel
            // 
            resources.ApplyResources(this.bMaterialLabel, "bMaterialLabel");
            this.bMaterialLabel.Name = "bMaterialLabel";
            // 
            // tbLabel
            // 
            resources.ApplyResources(this.tbLabel, "tbLabel");
            this.tbLabel.Name = "tbLabel";
            // 
            // bbLabel
            // 
            resources.ApplyResources(this.bbLabel, "bbLabel");
            this.bbLabel.Name = "bbLabel";
            // 
            // lbLabel
            // 
            resources.ApplyResources(this.lbLabel, "lbLabel");
            this.lbLabel.Name = "lbLabel";
            // 
            // BearingPlateGroupBox
            // 
            this.BearingPlateGroupBox.Controls.Add(this.tbpIndexLabel);
            this.BearingPlateGroupBox.Controls.Add(this.bbpIndexLabe2);
            this.BearingPlateGroupBox.Controls.Add(this.lbpIndexLabel);
            this.BearingPlateGroupBox.Controls.Add(this.lbpEditBox);
            this.BearingPlateGroupBox.Controls.Add(this.bbpEditBox);
            this.BearingPlateGroupBox.Controls.Add(this.tbpEditBox);
            this.BearingPlateGroupBox.Controls.Add(this.bpMaterialComboBox);
            this.BearingPlateGroupBox.Controls.Add(this.bpMaterialLabel);
            this.BearingPlateGroupBox.Controls.Add(this.tbpLabel);
            this.BearingPlateGroupBox.Controls.Add(bbpLabel);
            this.BearingPlateGroupBox.Controls.Add(this.lbpLabel);
            resources.ApplyResources(this.BearingPlateGroupBox, "BearingPlateGroupBox");
            this.BearingPlateGroupBox.Name = "BearingPlateGroupBox";
            this.BearingPlateGroupBox.TabStop = false;
            // 
            // tbpIndexLabel
            // 
            this.tbpIndexLabel.IndexCoeff = 0.9D;
            this.tbpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tbpIndexLabel, "tbpIndexLabel");
            this.tbpIndexLabel.Name = "tbpIndexLabel";
            // 
            // bbpIndexLabe2
            // 
            this.bbpIndexLabe2.IndexCoeff = 0.9D;
            this.bbpIndexLabe2.LeftAlign = false;
            resources.ApplyResources(this.bbpIndexLabe2, "bbpIndexLabe2");
            this.bbpIndexLabe2.Name = "bbpIndexLabe2";
            // 
            // lbpIndexLabel
            // 
            this.lbpIndexLabel.IndexCoeff = 0.9D;
            this.lbpIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.lbpIndexLabel, "lbpIndexLabel");
            this.lbpIndexLabel.Name = "lbpIndexLabel";
            // 
            // lbpEditBox
            // 
            this.lbpEditBox.BackColor = SystemColors.Window;
            this.lbpEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.lbpEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.lbpEditBox.Complex = false;
            this.lbpEditBox.ComplexSpaceSeparator = false;
            this.lbpEditBox.ComplexUnitOnEnd = false;
            this.lbpEditBox.CorrectValue = "";
            this.lbpEditBox.DataType = EControlType.LengthDimension;
            this.lbpEditBox.Epsilon = 0D;
            this.lbpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.lbpEditBox, "lbpEditBox");
            this.lbpEditBox.MaxTokens = 0;
            this.lbpEditBox.MinTokens = 0;
            this.lbpEditBox.Name = "lbpEditBox";
            this.lbpEditBox.OnDisableAction = EOnDisable.Empty;
            this.lbpEditBox.OriginalTextOnEnter = true;
            this.lbpEditBox.RangeMax = 0D;
            this.lbpEditBox.RangeMin = 0D;
            this.lbpEditBox.RememberCorrect = true;
            this.lbpEditBox.RoundingFractional = EFractialRound.Nearest;
            this.lbpEditBox.RoundingIncrement = 1E-08D;
            this.lbpEditBox.Separator = ".";
            // 
            // bbpEditBox
            // 
            this.bbpEditBox.BackColor = SystemColors.Window;
            this.bbpEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.bbpEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.bbpEditBox.Complex = false;
            this.bbpEditBox.ComplexSpaceSeparator = false;
            this.bbpEditBox.ComplexUnitOnEnd = false;
            this.bbpEditBox.CorrectValue = "";
            this.bbpEditBox.DataType = EControlType.LengthDimension;
            this.bbpEditBox.Epsilon = 0D;
            this.bbpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.bbpEditBox, "bbpEditBox");
            this.bbpEditBox.MaxTokens = 0;
            this.bbpEditBox.MinTokens = 0;
            this.bbpEditBox.Name = "bbpEditBox";
            this.bbpEditBox.OnDisableAction = EOnDisable.Empty;
            this.bbpEditBox.OriginalTextOnEnter = true;
            this.bbpEditBox.RangeMax = 0D;
            this.bbpEditBox.RangeMin = 0D;
            this.bbpEditBox.RememberCorrect = true;
            this.bbpEditBox.RoundingFractional = EFractialRound.Nearest;
            this.bbpEditBox.RoundingIncrement = 1E-08D;
            this.bbpEditBox.Separator = ".";
            // 
            // tbpEditBox
            // 
            this.tbpEditBox.BackColor = SystemColors.Window;
            this.tbpEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.tbpEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.tbpEditBox.Complex = false;
            this.tbpEditBox.ComplexSpaceSeparator = false;
            this.tbpEditBox.ComplexUnitOnEnd = false;
            this.tbpEditBox.CorrectValue = "";
            this.tbpEditBox.DataType = EControlType.LengthDimension;
            this.tbpEditBox.Epsilon = 0D;
            this.tbpEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tbpEditBox, "tbpEditBox");
            this.tbpEditBox.MaxTokens = 0;
            this.tbpEditBox.MinTokens = 0;
            this.tbpEditBox.Name = "tbpEditBox";
            this.tbpEditBox.OnDisableAction = EOnDisable.Empty;
            this.tbpEditBox.OriginalTextOnEnter = true;
            this.tbpEditBox.RangeMax = 0D;
            this.tbpEditBox.RangeMin = 0D;
            this.tbpEditBox.RememberCorrect = true;
            this.tbpEditBox.RoundingFractional = EFractialRound.Nearest;
            this.tbpEditBox.RoundingIncrement = 1E-08D;
            this.tbpEditBox.Separator = ".";
            // 
            // bpMaterialComboBox
            // 
            this.bpMaterialComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.bpMaterialComboBox, "bpMaterialComboBox");
            this.bpMaterialComboBox.Name = "bpMaterialComboBox";
            // 
            // bpMaterialLabel
            // 
            resources.ApplyResources(this.bpMaterialLabel, "bpMaterialLabel");
            this.bpMaterialLabel.Name = "bpMaterialLabel";
            // 
            // tbpLabel
            // 
            resources.ApplyResources(this.tbpLabel, "tbpLabel");
            this.tbpLabel.Name = "tbpLabel";
            // 
            // lbpLabel
            // 
            resources.ApplyResources(this.lbpLabel, "lbpLabel");
            this.lbpLabel.Name = "lbpLabel";
            // 
            // tblIndexLabel
            // 
            this.tblIndexLabel.IndexCoeff = 0.9D;
            this.tblIndexLabel.LeftAlign = false;
            resources.ApplyResources(this.tblIndexLabel, "tblIndexLabel");
            this.tblIndexLabel.Name = "tblIndexLabel";
            // 
            // tblEditBox
            // 
            this.tblEditBox.BackColor = SystemColors.Window;
            this.tblEditBox.ColorBackgroundDisabled = Color.LightGray;
            this.tblEditBox.ColorBackgroundNeutral = SystemColors.Window;
            this.tblEditBox.Complex = false;
            this.tblEditBox.ComplexSpaceSeparator = false;
            this.tblEditBox.ComplexUnitOnEnd = false;
            this.tblEditBox.CorrectValue = "";
            this.tblEditBox.DataType = EControlType.LengthDimension;
            this.tblEditBox.Epsilon = 0D;
            this.tblEditBox.InvalidCharacters = "";
            resources.ApplyResources(this.tblEditBox, "tblEditBox");
            this.tblEditBox.MaxTokens = 0;
            this.tblEditBox.MinTokens = 0;
            this.tblEditBox.Name = "tblEditBox";
            this.tblEditBox.OnDisableAction = EOnDisable.Empty;
            this.tblEditBox.OriginalTextOnEnter = true;
            this.tblEditBox.RangeMax = 0D;
            this.tblEditBox.RangeMin = 0D;
            this.tblEditBox.RememberCorrect = true;
            this.tblEditBox.RoundingFractional = EFractialRound.Nearest;
            this.tblEditBox.RoundingIncrement = 1E-08D;
            this.tblEditBox.Separator = ".";
            // 
            // tblLabel
            // 
            resources.ApplyResources(this.tblLabel, "tblLabel");
            this.tblLabel.Name = "tblLabel";
            // 
            // UsrCtrlBearing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblIndexLabel);
            this.Controls.Add(this.tblEditBox);
            this.Controls.Add(this.tblLabel);
            this.Controls.Add(this.BearingPlateGroupBox);
            this.Controls.Add(this.BearingGroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlBearing";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.BearingGroupBox.ResumeLayout(false);
            this.BearingGroupBox.PerformLayout();
            this.BearingPlateGroupBox.ResumeLayout(false);
            this.BearingPlateGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region UI_Elements
        private IContainer components;
        private REXPictureBox pictureBox;
        private GroupBox BearingGroupBox;
        private GroupBox BearingPlateGroupBox;
        private REXIndexLabel tbIndexLabel;
        private REXIndexLabel bbIndexLabel;
        private REXIndexLabel lbIndexLabel;
        /// <summary>
        /// lbEditBox, bbEditBox and tbEditBox carry the bearing length, width and thickness in both
        /// directions between ThisData.Bearing and the dialog.
        /// </summary>
        private REXEditBox lbEditBox;
        private REXEditBox bbEditBox;
        private REXEditBox tbEditBox;
        /// <summary>
        /// Items are rebuilt on each SetDialog call; SetData_Common stores SelectedItem.ToString()
        /// as the bearing material name.
        /// </summary>
        private ComboBox bMaterialComboBox;
        private Label bMaterialLabel;
        private Label tbLabel;
        private Label lbLabel;
        private REXIndexLabel tbpIndexLabel;
        private REXIndexLabel bbpIndexLabe2;
        private REXIndexLabel lbpIndexLabel;
        /// <summary>
        /// lbpEditBox, bbpEditBox and tbpEditBox map the same way to the length, width and
        /// thickness of ThisData.Bearing.Plate.
        /// </summary>
        private REXEditBox lbpEditBox;
        private REXEditBox bbpEditBox;
        private REXEditBox tbpEditBox;
        private ComboBox bpMaterialComboBox;
        private Label bpMaterialLabel;
        private Label tbpLabel;
        /// <summary>
        /// The plate width label has no field; it is a local in InitializeComponent held only by
        /// BearingPlateGroupBox.Controls.
        /// </summary>
        private Label lbpLabel;
        private Label bbLabel;
        /// <summary>
        /// The three thickness limit controls are added straight to this control rather than to
        /// either group box.
        /// </summary>
        private REX.Common.Engine.Controls.REXIndexLabel tblIndexLabel;
        private REX.Controls.Forms.REXEditBox tblEditBox;
        private System.Windows.Forms.Label tblLabel;
        #endregion
    }
}
