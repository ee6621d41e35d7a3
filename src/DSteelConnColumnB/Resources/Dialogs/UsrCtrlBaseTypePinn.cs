/*
 * Keeps a pinned column-base option panel and the shared data object in step. Radio buttons pick
 * the stiffener type and whether the pin is completed by welds or angles, and a bearing check box
 * built at run time toggles the bearing. Each handler writes its choice into ThisData, then
 * FitLayouts and ShowProperControls send named queries that the Query_CodeIndependent or
 * Query_Robot overrides answer by showing or hiding layout items and enabling controls. SetDialog
 * copies data into the buttons and relies on their change handlers to refit the layouts, calling
 * FitLayouts directly when a button needs no change. The stiffener, weld and anchorage controls
 * are refreshed after changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using REX.Common;

using Data = REX.DSteelConnColumnB.Data;
using Strings = REX.DSteelConnColumnB.Resources.Strings;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    /// <summary>
    /// ThisData and ThisExtension, used throughout, are not declared in this class and are
    /// inherited from UserControlBaseClass.
    /// </summary>
    internal class UsrCtrlBaseTypePinn : UserControlBaseClass
    {
        /// <summary>
        /// Query keys that both Query overrides switch on; any other key falls to the default case
        /// and does nothing.
        /// </summary>
        private const string queryFitLayouts = "FitLayouts";
        private const string queryShowProperControls = "ShowProperControls";

        //CheckBoxes
        private System.Windows.Forms.CheckBox BearingCheckBox;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox AnglesGroupBox;
        private System.Windows.Forms.RadioButton AnglesRadioButton;
        private System.Windows.Forms.RadioButton WeldsRadioButton;
        private System.Windows.Forms.GroupBox StiffenersTypeGroupBox;
        private System.Windows.Forms.RadioButton StiffenersWithPlateRadioButton;
        private System.Windows.Forms.RadioButton SimpleStiffenersRadioButton;
        private System.Windows.Forms.RadioButton NoneRadioButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        /// <summary>
        /// Builds only the designer controls, with no extension and without calling
        /// base.InitializeControl.
        /// </summary>
        public UsrCtrlBaseTypePinn()
        {
            InitializeComponent();
        }
        public UsrCtrlBaseTypePinn(REXExtension Ext) : base(Ext)
        {
            // Designer controls are created before base initialization runs.
            InitializeComponent();
            base.InitializeControl();
        }
        /// <summary>
        /// Raised at the end of every layout fit and invoked without a null check, so a handler
        /// must be attached before any fit runs.
        /// </summary>
        public delegate void OnProperLayoutChange();
        public event OnProperLayoutChange ProperLayoutChanged; 

        protected override void InitializeControl_Common()
        {
        }

        #region InitializeControl_CodeIndependent
        protected override void InitializeControl_CodeIndependent()
        {
            #region create new controls

            // The bearing check box is created in code, inside the angles group, below the two
            // completion buttons.
            BearingCheckBox = new System.Windows.Forms.CheckBox();
            this.AnglesGroupBox.Controls.Add(BearingCheckBox);
            #endregion

            //Bearning CheckBox
            this.BearingCheckBox.Name = "BearingCheckBox";
            this.BearingCheckBox.UseVisualStyleBackColor = true;
            // Bearing defaults to present; SetDialog_CodeIndependent later copies this flag into
            // the check box.
            ThisData.Bearing.Exists = true;

            // These positions replace the designer values so that welds (y 23), angles (y 51) and
            // bearing (y 83) stack about 30 px apart.
            this.WeldsRadioButton.Location = new System.Drawing.Point(18, 23);
            this.AnglesRadioButton.Location = new System.Drawing.Point(18, 51);

            this.BearingCheckBox.Location = new System.Drawing.Point(18, 83);
            this.BearingCheckBox.Size = new System.Drawing.Size(87, 17);
            this.BearingCheckBox.Text = Strings.Texts.Layout_Bearning;
            this.BearingCheckBox.CheckedChanged += new System.EventHandler(BearingCheckBox_CheckedChanged);
        }

        #endregion

        #region SetLayout
        protected override void SetLayout_Common()
        {
            // Only control enabling is refreshed here; layout item visibility is handled by
            // FitLayouts.
            ShowProperControls();
        }
        #endregion

        #region SetDialog
        protected override void SetDialog_CodeIndependent()
        {
            // Set when a button already matches the data. Setting Checked raises CheckedChanged
            // only when the value changes, so with no change no handler would run FitLayouts.
            // Example: stiffType none with None already checked raises no event, so the flag
            // forces a fit at the end.
            bool requireFitForm = false;

            bool helperBool;

            // StiffTypes
            helperBool = ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.none;
            if (NoneRadioButton.Checked != helperBool)
            {
                NoneRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            // Simple stiffeners match only with welded completion, so angles with simple
            // stiffeners check none of the three stiffener buttons in this step.
            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds &&
                ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.simple;
            if (SimpleStiffenersRadioButton.Checked != helperBool)
            {
                SimpleStiffenersRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            helperBool = ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.trapezoid;
            if (StiffenersWithPlateRadioButton.Checked != helperBool)
            {
                StiffenersWithPlateRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            if (ThisData.SectionShapeType.sectionShapeType != Data.SectionShapeTypeParams.SectionShapeType.I)
            {
                ThisData.BaseStiffTypes.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.welds;
                AnglesRadioButton.Enabled = false;
            }
            else
            {
                AnglesRadioButton.Enabled = true;
            }

            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds;
            if (WeldsRadioButton.Checked != helperBool)
            {
                WeldsRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.angles;
            if (AnglesRadioButton.Checked != helperBool)
            {
                AnglesRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            // Runs once, however many buttons already matched.
            if (requireFitForm == true)
            {
                FitLayouts();
            }

            // Synced last because FitRevitLayouts overwrites Bearing.Exists for welds or angles.
            // The CheckedChanged handler then updates the bearing layout item.
            BearingCheckBox.Checked = ThisData.Bearing.Exists;
        }
        /// <summary>
        /// Robot variant: simple stiffeners also match a none completion, plate stiffeners match
        /// only a none completion, and welds are forced for non-I sections only under the two
        /// pin-plate codes. The bearing check box is not synced here.
        /// </summary>
        protected override void SetDialog_Robot()
        {
            bool requireFitForm = false;

            bool helperBool;

            // StiffTypes
            helperBool = ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.none;
            if (NoneRadioButton.Checked != helperBool)
            {
                NoneRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            helperBool = (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.none || ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds) &&
                ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.simple;
            if (SimpleStiffenersRadioButton.Checked != helperBool)
            {
                SimpleStiffenersRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.none && ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.trapezoid;
            if (StiffenersWithPlateRadioButton.Checked != helperBool)
            {
                StiffenersWithPlateRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            if (ThisData.Global.code == Data.ColumnBaseCodes.DETAILS_515_PinPlate || ThisData.Global.code == Data.ColumnBaseCodes.DETAILS_514_PinRaisedPlate)
            {
                if (ThisData.SectionShapeType.sectionShapeType != Data.SectionShapeTypeParams.SectionShapeType.I)
                {
                    ThisData.BaseStiffTypes.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.welds;
                }
            }


            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds;
            if (WeldsRadioButton.Checked != helperBool)
            {
                WeldsRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            helperBool = ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.angles;
            if (AnglesRadioButton.Checked != helperBool)
            {
                AnglesRadioButton.Checked = helperBool;
            }
            else
            {
                requireFitForm = true;
            }

            if (requireFitForm == true)
            {
                FitLayouts();
            }
        }
        #endregion

        #region SetData
        protected override void SetData_CodeIndependent()
        {
            // Only the bearing flag is read back, because the radio button handlers write their
            // choices into ThisData directly.
            ThisData.Bearing.Exists = BearingCheckBox.Checked;

        }

        /// <summary>
        /// Nothing is read back; on this path FitRobotLayouts sets Bearing.Exists from the
        /// completion type.
        /// </summary>
        protected override void SetData_Robot()
        {
        }

        #endregion

        #region Query
        /// <summary>
        /// Runs the CodeIndependent variants of the two queries and returns null for every key.
        /// </summary>
        protected override object Query_CodeIndependent(string query, params object[] args)
        {
            switch (query)
            {
                case queryFitLayouts:
                    FitRevitLayouts();
                    break;
                case queryShowProperControls:
                    ShowRevitProperControls();
                    break;
                default:
                    break;
            }
            return null;
        }
        /// <summary>
        /// Same dispatch as Query_CodeIndependent, routed to the Robot variants.
        /// </summary>
        protected override object Query_Robot(string query, params object[] args)
        {
            switch (query)
            {
                case queryFitLayouts:
                    FitRobotLayouts();
                    break;
                case queryShowProperControls:
                    ShowRobotProperControls();
                    break;
                default:
                    break;
            }
            return null;
        }
        #endregion

        private void FitLayouts()
        {
            // Goes through the base Query; the handling shown is in the two Query overrides.
            Query(queryFitLayouts);
        }

        private void FitRevitLayouts()
        {
            // Angles show only with angle completion. Stiffeners show for simple or trapezoid
            // types unless angles are used. Welds force the bearing on and enable its box, and
            // angles force it off and lock the box. Example: welds with simple stiffeners shows
            // Stiffeners, hides Angles and sets Bearing.Exists true.
            switch (ThisData.BaseStiffTypes.pinnCompl)
            {
                case Data.BaseStiffTypesParams.PinnCompls.none:
                    ThisExtension.Layout.GetItem("Angles").Visible = false;
                    switch (ThisData.BaseStiffTypes.stiffType)
                    {
                        case Data.BaseStiffTypesParams.StiffTypes.none:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.simple:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                            break;
                        default:
                            break;
                    }                    
                    break;
                case Data.BaseStiffTypesParams.PinnCompls.welds:
                    if (ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.none)
                    {
                        ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                    }
                    else
                    {
                        ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                    }

                    ThisExtension.Layout.GetItem("Angles").Visible = false;
                    BearingCheckBox.Enabled = true;
                    BearingCheckBox.Checked = true;
                    ThisData.Bearing.Exists = true;
                    break;
                case Data.BaseStiffTypesParams.PinnCompls.angles:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                    ThisExtension.Layout.GetItem("Angles").Visible = true;
                    BearingCheckBox.Checked = false;
                    BearingCheckBox.Enabled = false;
                    ThisData.Bearing.Exists = false;
                    break;
            }
            // If no layout is selected or the selected one was just hidden, the Column layout is
            // selected before Setup rebuilds the list.
            if (ThisExtension.Layout.Current == null || ThisExtension.Layout.Current.Visible == false)
            {
                ThisExtension.Layout.SelectLayout("Column");
            }
            ThisExtension.Layout.Setup();
            ProperLayoutChanged();
        }

        /// <summary>
        /// Same mapping as FitRevitLayouts, but it toggles the Bearning layout item instead of the
        /// check box; the item shows only with welds.
        /// </summary>
        private void FitRobotLayouts()
        {
            switch (ThisData.BaseStiffTypes.pinnCompl)
            {
                case Data.BaseStiffTypesParams.PinnCompls.none:
                    ThisExtension.Layout.GetItem("Angles").Visible = false;
                    ThisExtension.Layout.GetItem("Bearning").Visible = false;
                    switch (ThisData.BaseStiffTypes.stiffType)
                    {
                        case Data.BaseStiffTypesParams.StiffTypes.none:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.simple:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                            break;
                        case Data.BaseStiffTypesParams.StiffTypes.trapezoid:
                            ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                            break;
                        default:
                            break;
                    }
                    break;
                case Data.BaseStiffTypesParams.PinnCompls.welds:
                    if (ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.none)
                    {
                        ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                    }
                    else
                    {
                        ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                    }

                    ThisExtension.Layout.GetItem("Angles").Visible = false;
                    ThisExtension.Layout.GetItem("Bearning").Visible = true;
                    ThisData.Bearing.Exists = true;
                    break;
                case Data.BaseStiffTypesParams.PinnCompls.angles:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                    ThisExtension.Layout.GetItem("Angles").Visible = true;
                    ThisExtension.Layout.GetItem("Bearning").Visible = false;
                    ThisData.Bearing.Exists = false;
                    break;
            }
            // Unlike the CodeIndependent path, a null current layout is left as it is; only a
            // hidden current layout switches to Column.
            if (ThisExtension.Layout.Current != null && ThisExtension.Layout.Current.Visible == false)
            {
                ThisExtension.Layout.SelectLayout("Column");
            }
            ThisExtension.Layout.Setup();
            ProperLayoutChanged();
        }

        private void NoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Returns on the event raised for the button being unchecked, so each group change is
            // handled once, by the newly checked button.
            if (((RadioButton)sender).Checked == false) return;
            ThisData.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.none;
            FitLayouts();
            // The weld and anchorage controls depend on the stiffener type, so they refresh after
            // the layout fit.
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void SimpleStiffenersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            ThisData.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.simple;
            FitLayouts();
            // The stiffener dialog is refreshed only for the two stiffener types; None hides that
            // layout.
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void StiffenersWithPlateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            ThisData.BaseStiffTypes.stiffType = Data.BaseStiffTypesParams.StiffTypes.trapezoid;
            FitLayouts();
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void WeldsRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            ThisData.BaseStiffTypes.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.welds;
            FitLayouts();
            // Welds make the stiffener group selectable, so control states are recomputed after
            // the fit.
            ShowProperControls();
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void AnglesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            ThisData.BaseStiffTypes.pinnCompl = Data.BaseStiffTypesParams.PinnCompls.angles;
            // With no stiffeners the fit and refreshes run here. Otherwise checking None passes
            // them to NoneRadioButton_CheckedChanged, which also resets stiffType to none, so
            // choosing angles clears any stiffeners.
            if (ThisData.BaseStiffTypes.stiffType == Data.BaseStiffTypesParams.StiffTypes.none)
            {
                FitLayouts();
                ThisExtension.CtrlWelds.OnStiffTypeChanged();
                ThisExtension.CtrlAnchorage.RefreshControls();
            }
            else
            {
                NoneRadioButton.Checked = true;
            }
            // Runs after the possible switch to None, so the enable states reflect the final data.
            ShowProperControls();
        }

        //CheckBoxes
        private void BearingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, including when FitRevitLayouts sets Checked, so the
            // Bearning item always follows the box.
            ThisData.Bearing.Exists = BearingCheckBox.Checked;

            ThisExtension.Layout.GetItem("Bearning").Visible = BearingCheckBox.Checked;
            // The same fallback to Column as in the fit methods, in case hiding Bearning hid the
            // current layout.
            if (ThisExtension.Layout.Current == null || ThisExtension.Layout.Current.Visible == false)
            {
                ThisExtension.Layout.SelectLayout("Column");
            }
            ThisExtension.Layout.Setup();
        }

        public void ShowProperControls()
        {
            // Can be called from outside this control; it uses the same Query dispatch as
            // FitLayouts.
            Query(queryShowProperControls);
        }

        private void ShowRevitProperControls()
        {
            if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds)
            {
                StiffenersTypeGroupBox.Enabled = true;
                if (ThisData.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.I)
                {
                    StiffenersWithPlateRadioButton.Enabled = true;
                }
                else
                {
                    StiffenersWithPlateRadioButton.Enabled = false;
                }

            }
            else
            {
                StiffenersTypeGroupBox.Enabled = false;
            }
            AnglesGroupBox.Enabled = true;

        }

        private void ShowRobotProperControls()
        {

            if (ThisData.Global.code == Data.ColumnBaseCodes.DETAILS_515_PinPlate || ThisData.Global.code == Data.ColumnBaseCodes.DETAILS_514_PinRaisedPlate)
            {

                if (ThisData.SectionShapeType.sectionShapeType != Data.SectionShapeTypeParams.SectionShapeType.I)
                {
                    AnglesRadioButton.Enabled = false;
                }
                else
                {
                    AnglesRadioButton.Enabled = true;
                }

                if (ThisData.BaseStiffTypes.pinnCompl == Data.BaseStiffTypesParams.PinnCompls.welds)
                {
                    StiffenersTypeGroupBox.Enabled = true;
                    StiffenersWithPlateRadioButton.Enabled = false;
                }
                else
                {
                    StiffenersTypeGroupBox.Enabled = false;
                }
                AnglesGroupBox.Enabled = true;
                return;
            }

            StiffenersTypeGroupBox.Enabled = true;
            AnglesGroupBox.Enabled = false;


            if (ThisData.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.I || 
                ThisData.SectionShapeType.sectionShapeType == Data.SectionShapeTypeParams.SectionShapeType.R)
            {
                StiffenersWithPlateRadioButton.Enabled = true;
                return;
            }
            StiffenersWithPlateRadioButton.Enabled = false;

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Text, size and position come from the resource file through ApplyResources.
        /// InitializeControl_CodeIndependent later overrides the Welds and Angles positions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBaseTypePinn));
            this.AnglesGroupBox = new System.Windows.Forms.GroupBox();
            this.AnglesRadioButton = new System.Windows.Forms.RadioButton();
            this.WeldsRadioButton = new System.Windows.Forms.RadioButton();
            this.StiffenersTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.StiffenersWithPlateRadioButton = new System.Windows.Forms.RadioButton();
            this.SimpleStiffenersRadioButton = new System.Windows.Forms.RadioButton();
            this.NoneRadioButton = new System.Windows.Forms.RadioButton();
            this.AnglesGroupBox.SuspendLayout();
            this.StiffenersTypeGroupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // AnglesGroupBox
            // 
            this.AnglesGroupBox.Controls.Add(this.AnglesRadioButton);
            this.AnglesGroupBox.Controls.Add(this.WeldsRadioButton);
            resources.ApplyResources(this.AnglesGroupBox, "AnglesGroupBox");
            this.AnglesGroupBox.Name = "AnglesGroupBox";
            this.AnglesGroupBox.TabStop = false;
            // 
            // AnglesRadioButton
            // 
            resources.ApplyResources(this.AnglesRadioButton, "AnglesRadioButton");
            this.AnglesRadioButton.Name = "AnglesRadioButton";
            this.AnglesRadioButton.TabStop = true;
            this.AnglesRadioButton.UseVisualStyleBackColor = true;
            this.AnglesRadioButton.CheckedChanged += new System.EventHandler(this.AnglesRadioButton_CheckedChanged);
            // 
            // WeldsRadioButton
            // 
            resources.ApplyResources(this.WeldsRadioButton, "WeldsRadioButton");
            this.WeldsRadioButton.Name = "WeldsRadioButton";
            this.WeldsRadioButton.TabStop = true;
            this.WeldsRadioButton.UseVisualStyleBackColor = true;
            this.WeldsRadioButton.CheckedChanged += new System.EventHandler(this.WeldsRadioButton_CheckedChanged);
            // 
            // StiffenersTypeGroupBox
            // 
            this.StiffenersTypeGroupBox.Controls.Add(this.groupBox4);
            this.StiffenersTypeGroupBox.Controls.Add(this.StiffenersWithPlateRadioButton);
            this.StiffenersTypeGroupBox.Controls.Add(this.SimpleStiffenersRadioButton);
            this.StiffenersTypeGroupBox.Controls.Add(this.NoneRadioButton);
            resources.ApplyResources(this.StiffenersTypeGroupBox, "StiffenersTypeGroupBox");
            this.StiffenersTypeGroupBox.Name = "StiffenersTypeGroupBox";
            this.StiffenersTypeGroupBox.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioButton9);
            this.groupBox4.Controls.Add(this.radioButton10);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // radioButton9
            // 
            resources.ApplyResources(this.radioButton9, "radioButton9");
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.TabStop = true;
            this.radioButton9.UseVisualStyleBackColor = true;
            // 
            // radioButton10
            // 
            resources.ApplyResources(this.radioButton10, "radioButton10");
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabStop = true;
            this.radioButton10.UseVisualStyleBackColor = true;
            // 
            // StiffenersWithPlateRadioButton
            // 
            resources.ApplyResources(this.StiffenersWithPlateRadioButton, "StiffenersWithPlateRadioButton");
            this.StiffenersWithPlateRadioButton.Name = "StiffenersWithPlateRadioButton";
            this.StiffenersWithPlateRadioButton.TabStop = true;
            this.StiffenersWithPlateRadioButton.UseVisualStyleBackColor = true;
            this.StiffenersWithPlateRadioButton.CheckedChanged += new System.EventHandler(this.StiffenersWithPlateRadioButton_CheckedChanged);
            // 
            // SimpleStiffenersRadioButton
            // 
            resources.ApplyResources(this.SimpleStiffenersRadioButton, "SimpleStiffenersRadioButton");
            this.SimpleStiffenersRadioButton.Name = "SimpleStiffenersRadioButton";
            this.SimpleStiffenersRadioButton.TabStop = true;
            this.SimpleStiffenersRadioButton.UseVisualStyleBackColor = true;
            this.SimpleStiffenersRadioButton.CheckedChanged += new System.EventHandler(this.SimpleStiffenersRadioButton_CheckedChanged);
            // 
            // NoneRadioButton
            // 
            resources.ApplyResources(this.NoneRadioButton, "NoneRadioButton");
            this.NoneRadioButton.Name = "NoneRadioButton";
            this.NoneRadioButton.TabStop = true;
            this.NoneRadioButton.UseVisualStyleBackColor = true;
            this.NoneRadioButton.CheckedChanged += new System.EventHandler(this.NoneRadioButton_CheckedChanged);
            // 
            // UsrCtrlBaseTypePinn
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.AnglesGroupBox);
            this.Controls.Add(this.StiffenersTypeGroupBox);
            this.Name = "UsrCtrlBaseTypePinn";
            this.AnglesGroupBox.ResumeLayout(false);
            this.AnglesGroupBox.PerformLayout();
            this.StiffenersTypeGroupBox.ResumeLayout(false);
            this.StiffenersTypeGroupBox.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
