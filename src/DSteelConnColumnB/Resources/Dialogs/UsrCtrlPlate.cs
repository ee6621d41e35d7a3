/*
 * Binds one plate's length, width, thickness and material, chosen by the Types value given to
 * Initialize, between the edit boxes and combo box and the shared ThisData model. Dialog fill,
 * write-back and layout are split into overrides of UserControlBaseClass. Layout changes and
 * material-selection changes go through Query with a string key, and Query_CodeIndependent or
 * Query_Robot then routes them to the matching *_Revit / *_Robot handler. The enabled state of the
 * fields follows settings in ThisData.BaseStiffTypes and ThisData.Plates, so ChangeLayout must run
 * again whenever those change.
 */
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Common.Steel.Connections;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnColumnB.Data;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs;

/// <summary>
/// One instance edits one plate; which plate it is comes from m_Type, so the same control class
/// serves the upper, lower and base plate pages.
/// </summary>
internal class UsrCtrlPlate : UserControlBaseClass
{
    /// <summary>
    /// Picks both the ThisData.Plates member (Up, Down, Base) that is read and written and the
    /// label texts and enable rules applied in the layout methods.
    /// </summary>
    public enum Types
    {
        UpPlate,
        DownPlate,
        BasePlate
    }


    /// <summary>
    /// Both constants are the case labels in Query_CodeIndependent and Query_Robot, so a key
    /// changed here changes both dispatch tables.
    /// </summary>
    private const string queryChangeLayout = "ChangeLayout";
    private const string queryMaterialComboBox_SelectedIndexChanged = "materialComboBox_SelectedIndexChanged";

    /// <summary>
    /// Assigned only in Initialize; if Initialize is never called it keeps the enum default
    /// UpPlate.
    /// </summary>
    private Types m_Type;

    private System.ComponentModel.IContainer components;
    private Label LengthLabel;
    private Label ThickLabel;
    private Label WidthLabel;
    private Label MaterialLabel;
    private ComboBox materialComboBox;
    private REXEditBox tpEditBox;
    private REXEditBox wpEditBox;
    private REXEditBox lpEditBox;
    private REXIndexLabel lpIndexLabel;
    private REXIndexLabel wpIndexLabel;
    private REXIndexLabel tpIndexLabel;


    /// <summary>
    /// Builds the child controls only; no extension or plate type is set until Initialize runs.
    /// </summary>
    public UsrCtrlPlate()
    {
        InitializeComponent();
    }

    public UsrCtrlPlate(REXExtension Ext)
        : base(Ext)
    {
        InitializeComponent();
    }

    /// <summary>
    /// Assigns m_Type and ThisExtension before InitializeControl, so any override that call reaches
    /// sees the right plate type and data.
    /// </summary>
    public void Initialize(Types Type, REXExtension Ext)
    {
        m_Type = Type;

        ((REX.Common.REXExtensionControl)this).ThisExtension = Ext;
        InitializeControl();
    }

    /// <summary>
    /// Registers all three edit boxes with DFM as metric lengths and sets EPS as their base
    /// minimum, so the same unit and lower limit apply to length, width and thickness.
    /// </summary>
    protected override void InitializeControl_Common()
    {
        EUnitType unitSize = EUnitType.EUT_LengthMetric;

        DFM.AddUnitObject(lpEditBox, unitSize, 1);
        DFM.AddUnitObject(wpEditBox, unitSize, 1);
        DFM.AddUnitObject(tpEditBox, unitSize, 1);

        DFM.SetBaseMinValue(lpEditBox, true, EPS);
        DFM.SetBaseMinValue(wpEditBox, true, EPS);
        DFM.SetBaseMinValue(tpEditBox, true, EPS);
    }

    /// <summary>
    /// Sets the three symbol labels for the current plate, e.g. DownPlate gives "l{pd} =", "b{pd}
    /// =", "t{pd} =", then reapplies the enable rules through ChangeLayout.
    /// </summary>
    protected override void SetLayout_Common()
    {
        switch (m_Type)
        {
            case Types.UpPlate:
                lpIndexLabel.Text = "l{pu} =";
                wpIndexLabel.Text = "b{pu} =";
                tpIndexLabel.Text = "t{pu} =";
                break;
            case Types.DownPlate:
                lpIndexLabel.Text = "l{pd} =";
                wpIndexLabel.Text = "b{pd} =";
                tpIndexLabel.Text = "t{pd} =";
                break;
            case Types.BasePlate:
                lpIndexLabel.Text = "l{pp} =";
                wpIndexLabel.Text = "b{pp} =";
                tpIndexLabel.Text = "t{pp} =";
                break;
        }
        ChangeLayout();
    }

    /// <summary>
    /// Clears the combo before AddRange, so repeated calls do not stack duplicate materials.
    /// Setting SelectedIndex to -1 first means an empty stored name shows no material. Each of
    /// these selection changes raises SelectedIndexChanged and reaches the material handler through
    /// Query.
    /// </summary>
    protected override void SetDialog_CodeIndependent()
    {
        materialComboBox.Items.Clear();
        this.materialComboBox.Items.AddRange(ThisData.Global.availableMaterials);
        materialComboBox.SelectedIndex = -1;
        switch (m_Type)
        {
            case Types.UpPlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Up.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Up.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Up.thick);
                // An empty materialName skips the assignment, so the combo stays at -1 instead of
                // keeping an earlier plate's choice.
                if (ThisData.Plates.Up.materialName.Length > 0)
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Up.materialName;
                }
                break;
            case Types.DownPlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Down.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Down.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Down.thick);
                if (ThisData.Plates.Down.materialName.Length > 0)
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Down.materialName;
                }
                break;
            case Types.BasePlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Base.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Base.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Base.thick);
                // The base plate's stored material is shown only while isBasePlate is set;
                // otherwise the combo stays empty.
                if (ThisData.Plates.isBasePlate && (ThisData.Plates.Base.materialName.Length > 0))
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Base.materialName;
                }
                break;
        }
    }

    /// <summary>
    /// Same fill as SetDialog_CodeIndependent, except that the selection starts at index 0. A plate
    /// with no stored material therefore shows the first available material, and the base plate
    /// material is restored without checking isBasePlate.
    /// </summary>
    protected override void SetDialog_Robot()
    {
        materialComboBox.Items.Clear();
        this.materialComboBox.Items.AddRange(ThisData.Global.availableMaterials);
        materialComboBox.SelectedIndex = 0;
        switch (m_Type)
        {
            case Types.UpPlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Up.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Up.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Up.thick);
                if (ThisData.Plates.Up.materialName.Length > 0)
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Up.materialName;
                }
                break;
            case Types.DownPlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Down.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Down.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Down.thick);
                if (ThisData.Plates.Down.materialName.Length > 0)
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Down.materialName;
                }
                break;
            case Types.BasePlate:
                DFM.SetDataBase(lpEditBox, ThisData.Plates.Base.length);
                DFM.SetDataBase(wpEditBox, ThisData.Plates.Base.width);
                DFM.SetDataBase(tpEditBox, ThisData.Plates.Base.thick);
                if (ThisData.Plates.Base.materialName.Length > 0)
                {
                    materialComboBox.SelectedItem = ThisData.Plates.Base.materialName;
                }
                break;
        }
    }

    /// <summary>
    /// Copies the edit box values back into the plate picked by m_Type. The material is written
    /// only when an item is selected, so an empty combo (index -1) leaves the previously stored
    /// name unchanged.
    /// </summary>
    protected override void SetData_Common()
    {
        switch (m_Type)
        {
            case Types.UpPlate:
                ThisData.Plates.Up.length = DFM.GetDataBase(lpEditBox);
                ThisData.Plates.Up.width = DFM.GetDataBase(wpEditBox);
                ThisData.Plates.Up.thick = DFM.GetDataBase(tpEditBox);
                // Mirrors the upper plate thickness into complexStiff.thickPlateHor; the
                // complex-stiffener layout branch loads tpEditBox from that field, so the value
                // entered here is the one shown there.
                ThisData.Stiffeners.complexStiff.thickPlateHor = ThisData.Plates.Up.thick;
                if (this.materialComboBox.SelectedIndex >= 0)
                {
                    ThisData.Plates.Up.materialName = materialComboBox.SelectedItem.ToString();
                }
                break;
            case Types.DownPlate:
                ThisData.Plates.Down.length = DFM.GetDataBase(lpEditBox);
                ThisData.Plates.Down.width = DFM.GetDataBase(wpEditBox);
                ThisData.Plates.Down.thick = DFM.GetDataBase(tpEditBox);
                if (this.materialComboBox.SelectedIndex >= 0)
                {
                    ThisData.Plates.Down.materialName = materialComboBox.SelectedItem.ToString();
                }
                break;
            case Types.BasePlate:
                ThisData.Plates.Base.length = DFM.GetDataBase(lpEditBox);
                ThisData.Plates.Base.width = DFM.GetDataBase(wpEditBox);
                ThisData.Plates.Base.thick = DFM.GetDataBase(tpEditBox);
                if (this.materialComboBox.SelectedIndex >= 0)
                {
                    ThisData.Plates.Base.materialName = materialComboBox.SelectedItem.ToString();
                }
                break;

        }
    }

    /// <summary>
    /// Handles the two query keys for the code-independent path; any other key is ignored and, like
    /// these, returns null.
    /// </summary>
    protected override object Query_CodeIndependent(string query, params object[] args)
    {
        switch (query)
        {
            case queryChangeLayout: ChangeRevitLayout(); break;
            case queryMaterialComboBox_SelectedIndexChanged: materialComboBox_SelectedIndexChanged_Revit(); break;
        }
        return null;
    }

    /// <summary>
    /// Same keys as Query_CodeIndependent, routed to the Robot-side layout and material handlers;
    /// other keys are ignored and null is returned.
    /// </summary>
    protected override object Query_Robot(string query, params object[] args)
    {
        switch (query)
        {
            case queryChangeLayout: ChangeRobotLayout(); break;
            case queryMaterialComboBox_SelectedIndexChanged: materialComboBox_SelectedIndexChanged_Robot(); break;
        }
        return null;
    }

    /// <summary>
    /// Goes through Query instead of calling a layout method directly, so the dispatching override
    /// picks ChangeRevitLayout or ChangeRobotLayout.
    /// </summary>
    public void ChangeLayout()
    {
        Query(queryChangeLayout);
    }

    /// <summary>
    /// Upper plate: with simple or steel_plate stiffeners the control is enabled only if
    /// isUpperPlate is set; with complex stiffeners only the thickness stays editable; any other
    /// stiffener type disables it. DownPlate is left as it is. The base plate follows isBasePlate.
    /// </summary>
    private void ChangeRevitLayout()
    {
        switch (m_Type)
        {
            case Types.UpPlate:
                switch (ThisData.BaseStiffTypes.stiffType)
                {
                    case BaseStiffTypesParams.StiffTypes.simple:
                    case BaseStiffTypesParams.StiffTypes.steel_plate:
                        Enabled = ThisData.BaseStiffTypes.isUpperPlate;
                        if (ThisData.BaseStiffTypes.isUpperPlate)
                        {
                            // Reloads the thickness from Up.thick because the complex branch may
                            // have put thickPlateHor into this box earlier.
                            DFM.SetDataBase(tpEditBox, ThisData.Plates.Up.thick);
                            // OnDisableAction is set together with the enabled state: eodContinue
                            // while the box is in use, eodExit while it is not.
                            lpEditBox.OnDisableAction = EOnDisable.eodContinue;
                            wpEditBox.OnDisableAction = EOnDisable.eodContinue;
                            tpEditBox.OnDisableAction = EOnDisable.eodContinue;

                            // Re-enables the individual labels and boxes explicitly because the
                            // complex branch turns them off one by one, and enabling the parent
                            // control alone does not undo that.
                            LengthLabel.Enabled = true;
                            lpIndexLabel.Enabled = true;
                            lpEditBox.Enabled = true;
                            WidthLabel.Enabled = true;
                            wpIndexLabel.Enabled = true;
                            wpEditBox.Enabled = true;
                            materialComboBox.Enabled = true;

                            // Restores the stored upper material, since the disabled and complex
                            // branches reset the selection to -1.
                            materialComboBox.SelectedItem = ThisData.Plates.Up.materialName;

                        }
                        else
                        {
                            lpEditBox.OnDisableAction = EOnDisable.eodExit;
                            wpEditBox.OnDisableAction = EOnDisable.eodExit;
                            tpEditBox.OnDisableAction = EOnDisable.eodExit;

                            // Clearing the selection raises SelectedIndexChanged, but the material
                            // handler returns early at index -1, so the stored materialName
                            // survives.
                            materialComboBox.SelectedIndex = -1;
                        }
                        break;
                    case BaseStiffTypesParams.StiffTypes.complex:
                        Enabled = true;
                        // With complex stiffeners the thickness shown is thickPlateHor, which
                        // SetData_Common keeps equal to Up.thick.
                        DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.complexStiff.thickPlateHor);
                        LengthLabel.Enabled = false;
                        lpIndexLabel.Enabled = false;
                        lpEditBox.Enabled = false;
                        lpEditBox.OnDisableAction = EOnDisable.eodExit;
                        WidthLabel.Enabled = false;
                        wpIndexLabel.Enabled = false;
                        wpEditBox.Enabled = false;
                        wpEditBox.OnDisableAction = EOnDisable.eodExit;
                        tpEditBox.OnDisableAction = EOnDisable.eodContinue;
                        // The material is cleared and locked because only the thickness applies in
                        // this mode.
                        materialComboBox.SelectedIndex = -1;
                        materialComboBox.Enabled = false;
                        break;
                    default:
                        Enabled = false;
                        lpEditBox.OnDisableAction = EOnDisable.eodExit;
                        wpEditBox.OnDisableAction = EOnDisable.eodExit;
                        tpEditBox.OnDisableAction = EOnDisable.eodExit;

                        materialComboBox.SelectedIndex = -1;
                        break;
                }

                break;
            case Types.DownPlate:
                break;
            case Types.BasePlate:
                // The whole control is enabled or disabled by isBasePlate alone; the child boxes
                // keep their own Enabled values.
                Enabled = ThisData.Plates.isBasePlate;
                if (ThisData.Plates.isBasePlate)
                {
                    lpEditBox.OnDisableAction = EOnDisable.eodContinue;
                    wpEditBox.OnDisableAction = EOnDisable.eodContinue;
                    tpEditBox.OnDisableAction = EOnDisable.eodContinue;

                    materialComboBox.SelectedItem = ThisData.Plates.Base.materialName;
                }
                else
                {
                    lpEditBox.OnDisableAction = EOnDisable.eodExit;
                    wpEditBox.OnDisableAction = EOnDisable.eodExit;
                    tpEditBox.OnDisableAction = EOnDisable.eodExit;

                    materialComboBox.SelectedIndex = -1;
                }
                break;

        }
    }

    /// <summary>
    /// Same upper-plate rules as ChangeRevitLayout, but each edit box's Enabled flag is also
    /// toggled here. The disabled branches leave the material selection untouched instead of
    /// clearing it.
    /// </summary>
    private void ChangeRobotLayout()
    {
        switch (m_Type)
        {
            case Types.UpPlate:
                switch (ThisData.BaseStiffTypes.stiffType)
                {
                    case BaseStiffTypesParams.StiffTypes.simple:
                    case BaseStiffTypesParams.StiffTypes.steel_plate:
                        Enabled = ThisData.BaseStiffTypes.isUpperPlate;
                        if (ThisData.BaseStiffTypes.isUpperPlate)
                        {
                            DFM.SetDataBase(tpEditBox, ThisData.Plates.Up.thick);
                            lpEditBox.OnDisableAction = EOnDisable.eodContinue;
                            lpEditBox.Enabled = true;
                            wpEditBox.OnDisableAction = EOnDisable.eodContinue;
                            wpEditBox.Enabled = true;
                            tpEditBox.OnDisableAction = EOnDisable.eodContinue;
                            tpEditBox.Enabled = true;
                            LengthLabel.Enabled = true;
                            lpIndexLabel.Enabled = true;
                            WidthLabel.Enabled = true;
                            wpIndexLabel.Enabled = true;
                            materialComboBox.Enabled = true;
                        }
                        else
                        {
                            lpEditBox.OnDisableAction = EOnDisable.eodExit;
                            lpEditBox.Enabled = false;
                            wpEditBox.OnDisableAction = EOnDisable.eodExit;
                            wpEditBox.Enabled = false;
                            tpEditBox.OnDisableAction = EOnDisable.eodExit;
                            tpEditBox.Enabled = false;
                        }
                        break;
                    case BaseStiffTypesParams.StiffTypes.complex:
                        Enabled = true;
                        DFM.SetDataBase(tpEditBox, ThisData.Stiffeners.complexStiff.thickPlateHor);
                        LengthLabel.Enabled = false;
                        lpIndexLabel.Enabled = false;
                        lpEditBox.Enabled = false;
                        lpEditBox.OnDisableAction = EOnDisable.eodExit;
                        WidthLabel.Enabled = false;
                        wpIndexLabel.Enabled = false;
                        wpEditBox.Enabled = false;
                        wpEditBox.OnDisableAction = EOnDisable.eodExit;
                        tpEditBox.OnDisableAction = EOnDisable.eodContinue;

                        materialComboBox.SelectedIndex = -1;
                        materialComboBox.Enabled = false;
                        break;
                    default:
                        Enabled = false;
                        lpEditBox.OnDisableAction = EOnDisable.eodExit;
                        lpEditBox.Enabled = false;
                        wpEditBox.OnDisableAction = EOnDisable.eodExit;
                        wpEditBox.Enabled = false;
                        tpEditBox.OnDisableAction = EOnDisable.eodExit;
                        tpEditBox.Enabled = false;
                        break;
                }

                break;
            case Types.DownPlate:
                break;
            case Types.BasePlate:
                // Outside a Robot context the code is treated as SteelColumn_TubeCore, so the base
                // plate just follows isBasePlate. Inside one, a code other than TubeCore or
                // HssCore disables all base plate fields whatever isBasePlate says.
                JointCodeNumber code = ThisMainExtension.IsRobotContext ? this.ThisData.Global.code : JointCodeNumber.SteelColumn_TubeCore;
                if ((JointCodeNumber.SteelColumn_TubeCore == code) || (JointCodeNumber.SteelColumn_HssCore == code))
                {
                    Enabled = ThisData.Plates.isBasePlate;
                    if (ThisData.Plates.isBasePlate)
                    {
                        lpEditBox.OnDisableAction = EOnDisable.eodContinue;
                        lpEditBox.Enabled = true;
                        wpEditBox.OnDisableAction = EOnDisable.eodContinue;
                        wpEditBox.Enabled = true;
                        tpEditBox.OnDisableAction = EOnDisable.eodContinue;
                        tpEditBox.Enabled = true;
                    }
                    else
                    {
                        lpEditBox.OnDisableAction = EOnDisable.eodExit;
                        lpEditBox.Enabled = false;
                        wpEditBox.OnDisableAction = EOnDisable.eodExit;
                        wpEditBox.Enabled = false;
                        tpEditBox.OnDisableAction = EOnDisable.eodExit;
                        tpEditBox.Enabled = false;
                    }
                    break;
                }
                else
                {
                    Enabled = false;
                    lpEditBox.OnDisableAction = EOnDisable.eodExit;
                    lpEditBox.Enabled = false;
                    wpEditBox.OnDisableAction = EOnDisable.eodExit;
                    wpEditBox.Enabled = false;
                    tpEditBox.OnDisableAction = EOnDisable.eodExit;
                    tpEditBox.Enabled = false;
                    break;
                }

        }
    }

    /// <summary>
    /// Wired to the combo's SelectedIndexChanged in InitializeComponent; it also fires on
    /// programmatic selection changes made by the SetDialog and layout methods.
    /// </summary>
    private void materialComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        Query(queryMaterialComboBox_SelectedIndexChanged);
    }

    /// <summary>
    /// Stores the chosen material on the plate picked by m_Type. Index -1 is ignored, so clearing
    /// the combo never erases a stored name.
    /// </summary>
    private void materialComboBox_SelectedIndexChanged_Revit()
    {
        if (materialComboBox.SelectedIndex < 0)
        {
            return;
        }

        var selectedMaterialName = materialComboBox.SelectedItem.ToString();

        switch (m_Type)
        {
            case Types.DownPlate:
                // The lower plate's material is also pushed to the bearing and its plate, and
                // CtrlBearning is asked to refresh its material selection so the two pages agree.
                ThisData.Plates.Down.materialName = selectedMaterialName;
                ThisData.Bearing.materialName = selectedMaterialName;
                ThisData.Bearing.Plate.materialName = selectedMaterialName;
                ThisMainExtension.CtrlBearning.MaterialsSelect();
                break;
            case Types.BasePlate:
                ThisData.Plates.Base.materialName = selectedMaterialName;
                break;
            case Types.UpPlate:
                ThisData.Plates.Up.materialName = selectedMaterialName;
                break;
        }
    }

    /// <summary>
    /// Acts only for the lower plate and a real selection; it updates the bearing materials and
    /// refreshes CtrlBearning. Plates.Down.materialName itself is written by SetData_Common.
    /// </summary>
    private void materialComboBox_SelectedIndexChanged_Robot()
    {
        if (Types.DownPlate == m_Type && materialComboBox.SelectedIndex >= 0)
        {
            var selectedMaterialName = materialComboBox.SelectedItem.ToString();

            ThisData.Bearing.materialName = selectedMaterialName;
            ThisData.Bearing.Plate.materialName = ThisData.Bearing.materialName;
            ThisExtension.CtrlBearning.MaterialsSelect();
        }
    }

    /// <summary>
    /// Disposes the designer component container only on an explicit dispose, then lets the base
    /// class release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and applies their resource layout. DropDownList limits the material to
    /// the listed items, and the three edit boxes are set to hold doubles. The SelectedIndexChanged
    /// hookup made here is what routes every selection change into Query.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlPlate));
        this.LengthLabel = new System.Windows.Forms.Label();
        this.ThickLabel = new System.Windows.Forms.Label();
        this.WidthLabel = new System.Windows.Forms.Label();
        this.MaterialLabel = new System.Windows.Forms.Label();
        this.materialComboBox = new System.Windows.Forms.ComboBox();
        this.tpEditBox = new REX.Controls.Forms.REXEditBox();
        this.wpEditBox = new REX.Controls.Forms.REXEditBox();
        this.lpEditBox = new REX.Controls.Forms.REXEditBox();
        this.lpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
        this.wpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
        this.tpIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
        this.SuspendLayout();
        // 
        // LengthLabel
        // 
        resources.ApplyResources(this.LengthLabel, "LengthLabel");
        this.LengthLabel.Name = "LengthLabel";
        // 
        // ThickLabel
        // 
        resources.ApplyResources(this.ThickLabel, "ThickLabel");
        this.ThickLabel.Name = "ThickLabel";
        // 
        // WidthLabel
        // 
        resources.ApplyResources(this.WidthLabel, "WidthLabel");
        this.WidthLabel.Name = "WidthLabel";
        // 
        // MaterialLabel
        // 
        resources.ApplyResources(this.MaterialLabel, "MaterialLabel");
        this.MaterialLabel.Name = "MaterialLabel";
        // 
        // materialComboBox
        // 
        this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.materialComboBox.FormattingEnabled = true;
        resources.ApplyResources(this.materialComboBox, "materialComboBox");
        this.materialComboBox.Name = "materialComboBox";
        this.materialComboBox.SelectedIndexChanged += new System.EventHandler(this.materialComboBox_SelectedIndexChanged);
        // 
        // tpEditBox
        // 
        this.tpEditBox.BackColor = System.Drawing.SystemColors.Window;
        this.tpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.tpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.tpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.tpEditBox.Complex = false;
        this.tpEditBox.ComplexSpaceSeparator = false;
        this.tpEditBox.ComplexUnitOnEnd = false;
        this.tpEditBox.CorrectValue = "";
        this.tpEditBox.DataType = REX.Controls.Common.EControlType.ectDouble;
        this.tpEditBox.Epsilon = 0D;
        this.tpEditBox.InvalidCharacters = "";
        resources.ApplyResources(this.tpEditBox, "tpEditBox");
        this.tpEditBox.MaxTokens = 0;
        this.tpEditBox.MinTokens = 0;
        this.tpEditBox.Name = "tpEditBox";
        this.tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eodContinue;
        this.tpEditBox.OriginalTextOnEnter = true;
        this.tpEditBox.RangeMax = 0D;
        this.tpEditBox.RangeMin = 0D;
        this.tpEditBox.RememberCorrect = true;
        this.tpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrNone;
        this.tpEditBox.RoundingIncrement = 1E-08D;
        this.tpEditBox.Separator = ".";
        // 
        // wpEditBox
        // 
        this.wpEditBox.BackColor = System.Drawing.SystemColors.Window;
        this.wpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.wpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.wpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.wpEditBox.Complex = false;
        this.wpEditBox.ComplexSpaceSeparator = false;
        this.wpEditBox.ComplexUnitOnEnd = false;
        this.wpEditBox.CorrectValue = "";
        this.wpEditBox.DataType = REX.Controls.Common.EControlType.ectDouble;
        this.wpEditBox.Epsilon = 0D;
        this.wpEditBox.InvalidCharacters = "";
        resources.ApplyResources(this.wpEditBox, "wpEditBox");
        this.wpEditBox.MaxTokens = 0;
        this.wpEditBox.MinTokens = 0;
        this.wpEditBox.Name = "wpEditBox";
        this.wpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eodContinue;
        this.wpEditBox.OriginalTextOnEnter = true;
        this.wpEditBox.RangeMax = 0D;
        this.wpEditBox.RangeMin = 0D;
        this.wpEditBox.RememberCorrect = true;
        this.wpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrNone;
        this.wpEditBox.RoundingIncrement = 1E-08D;
        this.wpEditBox.Separator = ".";
        // 
        // lpEditBox
        // 
        this.lpEditBox.BackColor = System.Drawing.SystemColors.Window;
        this.lpEditBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
        this.lpEditBox.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
        this.lpEditBox.ColorBackgroundStandard = System.Drawing.SystemColors.Control;
        this.lpEditBox.Complex = false;
        this.lpEditBox.ComplexSpaceSeparator = false;
        this.lpEditBox.ComplexUnitOnEnd = false;
        this.lpEditBox.CorrectValue = "";
        this.lpEditBox.DataType = REX.Controls.Common.EControlType.ectDouble;
        this.lpEditBox.Epsilon = 0D;
        this.lpEditBox.InvalidCharacters = "";
        resources.ApplyResources(this.lpEditBox, "lpEditBox");
        this.lpEditBox.MaxTokens = 0;
        this.lpEditBox.MinTokens = 0;
        this.lpEditBox.Name = "lpEditBox";
        this.lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.eodContinue;
        this.lpEditBox.OriginalTextOnEnter = true;
        this.lpEditBox.RangeMax = 0D;
        this.lpEditBox.RangeMin = 0D;
        this.lpEditBox.RememberCorrect = true;
        this.lpEditBox.RoundingFractional = REX.Controls.Common.EFractialRound.efrNone;
        this.lpEditBox.RoundingIncrement = 1E-08D;
        this.lpEditBox.Separator = ".";
        // 
        // lpIndexLabel
        // 
        this.lpIndexLabel.IndexCoeff = 0.9D;
        this.lpIndexLabel.LeftAlign = false;
        resources.ApplyResources(this.lpIndexLabel, "lpIndexLabel");
        this.lpIndexLabel.Name = "lpIndexLabel";
        // 
        // wpIndexLabel
        // 
        this.wpIndexLabel.IndexCoeff = 0.9D;
        this.wpIndexLabel.LeftAlign = false;
        resources.ApplyResources(this.wpIndexLabel, "wpIndexLabel");
        this.wpIndexLabel.Name = "wpIndexLabel";
        // 
        // tpIndexLabel
        // 
        this.tpIndexLabel.IndexCoeff = 0.9D;
        this.tpIndexLabel.LeftAlign = false;
        resources.ApplyResources(this.tpIndexLabel, "tpIndexLabel");
        this.tpIndexLabel.Name = "tpIndexLabel";
        // 
        // UsrCtrlPlate
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tpIndexLabel);
        this.Controls.Add(this.wpIndexLabel);
        this.Controls.Add(this.lpIndexLabel);
        this.Controls.Add(this.lpEditBox);
        this.Controls.Add(this.wpEditBox);
        this.Controls.Add(this.tpEditBox);
        this.Controls.Add(this.materialComboBox);
        this.Controls.Add(this.MaterialLabel);
        this.Controls.Add(this.ThickLabel);
        this.Controls.Add(this.WidthLabel);
        this.Controls.Add(this.LengthLabel);
        this.Name = "UsrCtrlPlate";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
