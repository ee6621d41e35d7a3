/*
 * Provides a WinForms panel where the user picks the column base stiffener type (none, simple or
 * with plate) and whether an upper plate is added, and stores the choice in
 * ThisData.BaseStiffTypes. SetDialog_Common pushes the stored type onto the radio buttons. Each
 * radio handler writes the type back, calls FitLayouts to show or hide the "Stiffeners" layout
 * item and keep a visible layout selected, and then refreshes the stiffener, weld and anchorage
 * controls on ThisExtension. The upper-plate check box is enabled only for some codes, button
 * states and the X section shape, and on the two pin-plate detail codes it switches between simple
 * and complex. Layout changes are announced through ProperLayoutChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using REX.Common;
using REX.DSteelConnColumnB.Data;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    internal class UsrCtrlBaseTypeFix : UserControlBaseClass
    {
        private IContainer components = null;
        private GroupBox StiffenersGroupBox;
        private CheckBox StiffenersWithPlateUpCheckBox;
        private RadioButton StiffenersWithPlateRadioButton;
        private RadioButton SimpleStiffenersRadioButton;
        private RadioButton NoneRadioButton;

        public UsrCtrlBaseTypeFix()
        {
            InitializeComponent();
        }

        public UsrCtrlBaseTypeFix(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        public delegate void OnProperLayoutChange();
        /// <summary>
        /// FitLayouts and the check box handler raise this with the null-forgiving operator and no
        /// null check, so a handler must be attached before either runs, or the call throws
        /// NullReferenceException.
        /// </summary>
        public event OnProperLayoutChange? ProperLayoutChanged;

        /// <summary>
        /// Hides the "Angles" and "Bearning" layout items and re-enables the simple button before
        /// ShowProperControls sets the plate button and the check box for the current section
        /// shape.
        /// </summary>
        protected override void SetLayout_Common()
        {
            ThisExtension.Layout.GetItem("Angles").Visible = false;
            ThisExtension.Layout.GetItem("Bearning").Visible = false;
            SimpleStiffenersRadioButton.Enabled = true;
            ShowProperControls();
        }

        protected override void SetDialog_Common()
        {
            // Giving a radio button a new Checked value fires its CheckedChanged handler, and that
            // handler already calls FitLayouts. When a button already matches the data no event
            // fires, so needsFitLayout makes sure the layout is still refitted. For example,
            // stored type trapezoid with the plate button already checked raises no event, so
            // FitLayouts is called directly at the end.
            bool needsFitLayout = false;

            if( NoneRadioButton.Checked == (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none) ) {
                needsFitLayout = true;
            } else {
                NoneRadioButton.Checked = ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.none;
            }
            // Simple and complex share the one simple button; which of the two is stored is
            // decided by its handler and the upper-plate flag.
            if( SimpleStiffenersRadioButton.Checked == (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple || ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.complex) ) {
                needsFitLayout = true;
            } else {
                SimpleStiffenersRadioButton.Checked = ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple || ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.complex;
            }
            if( StiffenersWithPlateRadioButton.Checked == (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid) ) {
                needsFitLayout = true;
            } else {
                StiffenersWithPlateRadioButton.Checked = ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.trapezoid;
            }

            if( needsFitLayout == true ) FitLayouts();

            // This is set after the type because the check box handler reads stiffType and, on the
            // pin-plate codes, may switch between simple and complex again.
            StiffenersWithPlateUpCheckBox.Checked = ThisData.BaseStiffTypes.isUpperPlate;
        }


        public void SetData()
        {

        }

        /// <summary>
        /// The check box is allowed for the Robot code, for the simple button, or for the plate
        /// button on a code other than the two pin-plate details, and even then only for the X
        /// section shape. Every other case disables and clears it; if it was checked, that fires
        /// its handler, which resets isUpperPlate to false.
        /// </summary>
        private void StiffenersWithPlateUpCheckBox_Enable()
        {
            if( (ThisData.Global.code == ECode.Robot || ((StiffenersWithPlateRadioButton.Checked && ThisData.Global.code != ColumnBaseCodes.DETAILS_515_PinPlate && ThisData.Global.code != ColumnBaseCodes.DETAILS_514_PinRaisedPlate || SimpleStiffenersRadioButton.Checked))) ) {
                if( ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.X ) {
                    StiffenersWithPlateUpCheckBox.Enabled = true;
                } else {
                    StiffenersWithPlateUpCheckBox.Enabled = false;
                    StiffenersWithPlateUpCheckBox.Checked = false;
                }
            } else {
                StiffenersWithPlateUpCheckBox.Enabled = false;
                StiffenersWithPlateUpCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Every type except none shows the "Stiffeners" item, and a type outside the four cases
        /// leaves its visibility unchanged. If no layout is current, or the current one is hidden,
        /// "Column" is selected before Setup rebuilds the layout.
        /// </summary>
        private void FitLayouts()
        {
            switch( ThisData.BaseStiffTypes.stiffType ) {
                case BaseStiffTypesParams.StiffTypes.none:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = false;
                    break;
                case BaseStiffTypesParams.StiffTypes.simple:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                    break;
                case BaseStiffTypesParams.StiffTypes.complex:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                    break;
                case BaseStiffTypesParams.StiffTypes.trapezoid:
                    ThisExtension.Layout.GetItem("Stiffeners").Visible = true;
                    break;
            }

            if( ThisExtension.Layout.Current == null || ThisExtension.Layout.Current.Visible == false ) {
                ThisExtension.Layout.SelectLayout("Column");
            }
            ThisExtension.Layout.Setup();

            // The check box is re-evaluated after the layout because its state depends on which
            // button is checked.
            StiffenersWithPlateUpCheckBox_Enable();
            ProperLayoutChanged!();
        }


        private void NoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // In a radio group, CheckedChanged fires for the button losing the check as well as
            // the one gaining it, so returning on the unchecked one lets only the newly selected
            // type act.
            if( !((RadioButton)sender).Checked ) return;

            ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.none;

            // Unlike the other two handlers, this one does not call CtrlStiffeners.SetDialog;
            // FitLayouts has just hidden the "Stiffeners" item.
            FitLayouts();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();

        }

        private void SimpleStiffenersRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if( !((RadioButton)sender).Checked ) return;
            
            // Complex is stored only on the pin-plate detail codes with an upper plate. For
            // example, DETAILS_514_PinRaisedPlate with isUpperPlate true gives complex, the same
            // code without the flag gives simple, and any other code gives simple.
            if( (ThisData.Global.code == ColumnBaseCodes.DETAILS_515_PinPlate || ThisData.Global.code==ColumnBaseCodes.DETAILS_514_PinRaisedPlate) && ThisData.BaseStiffTypes.isUpperPlate ) {
                ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.complex;
            } else {
                ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.simple;
            }

            FitLayouts();
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void StiffenersWithPlateRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if( !((RadioButton)sender).Checked ) return;

            ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.trapezoid;

            FitLayouts();
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        private void StiffenersWithPlateUpCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if( ((CheckBox)sender).Checked ) {
                ThisData.BaseStiffTypes.isUpperPlate = true;
            } else {
                ThisData.BaseStiffTypes.isUpperPlate = false;
            }

            // Other codes and other types keep the stiffener type and record only the flag.
            if( (ThisData.Global.code == ColumnBaseCodes.DETAILS_515_PinPlate || ThisData.Global.code==ColumnBaseCodes.DETAILS_514_PinRaisedPlate) && (ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.simple || ThisData.BaseStiffTypes.stiffType == BaseStiffTypesParams.StiffTypes.complex) ) {
                if( ThisData.BaseStiffTypes.isUpperPlate ) {
                    ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.complex;
                } else {
                    ThisData.BaseStiffTypes.stiffType = BaseStiffTypesParams.StiffTypes.simple;
                }
            }

            // This path skips FitLayouts, so the "Stiffeners" visibility and the selected layout
            // stay as they are. Listeners are notified and the dependent controls refresh with the
            // possibly changed type.
            ProperLayoutChanged!();
            ThisExtension.CtrlStiffeners.SetDialog();
            ThisExtension.CtrlWelds.OnStiffTypeChanged();
            ThisExtension.CtrlAnchorage.RefreshControls();
        }

        #region Other_Methods
        /// <summary>
        /// The plate button is enabled only for the X and R section shapes; disabling it clears
        /// neither its check nor the stored type. The check box is then re-evaluated.
        /// </summary>
        public void ShowProperControls()
        {
            if( ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.X || ThisData.SectionShapeType.sectionShapeType == SectionShapeTypeParams.SectionShapeType.R ) {
                StiffenersWithPlateRadioButton.Enabled = true;
            } else {
                StiffenersWithPlateRadioButton.Enabled = false;
            }

            StiffenersWithPlateUpCheckBox_Enable();
        }
        #endregion
        

        #region Component_Designer_generated_code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not create the components container, so this branch runs
            // only if it was assigned.
            if( disposing && (components != null) ) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlBaseTypeFix));
            this.StiffenersGroupBox = new System.Windows.Forms.GroupBox();
            this.StiffenersWithPlateUpCheckBox = new System.Windows.Forms.CheckBox();
            this.StiffenersWithPlateRadioButton = new System.Windows.Forms.RadioButton();
            this.SimpleStiffenersRadioButton = new System.Windows.Forms.RadioButton();
            this.NoneRadioButton = new System.Windows.Forms.RadioButton();
            this.StiffenersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // StiffenersGroupBox
            // 
            this.StiffenersGroupBox.Controls.Add(this.StiffenersWithPlateUpCheckBox);
            this.StiffenersGroupBox.Controls.Add(this.StiffenersWithPlateRadioButton);
            this.StiffenersGroupBox.Controls.Add(this.SimpleStiffenersRadioButton);
            this.StiffenersGroupBox.Controls.Add(this.NoneRadioButton);
            resources.ApplyResources(this.StiffenersGroupBox, "StiffenersGroupBox");
            this.StiffenersGroupBox.Name = "StiffenersGroupBox";
            this.StiffenersGroupBox.TabStop = false;
            // 
            // StiffenersWithPlateUpCheckBox
            // 
            resources.ApplyResources(this.StiffenersWithPlateUpCheckBox, "StiffenersWithPlateUpCheckBox");
            this.StiffenersWithPlateUpCheckBox.Name = "StiffenersWithPlateUpCheckBox";
            this.StiffenersWithPlateUpCheckBox.UseVisualStyleBackColor = true;
            this.StiffenersWithPlateUpCheckBox.CheckedChanged += new System.EventHandler(this.StiffenersWithPlateUpCheckBox_CheckedChanged);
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
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.StiffenersGroupBox);
            this.Name = "UsrCtrlBaseTypeFix";
            this.StiffenersGroupBox.ResumeLayout(false);
            this.StiffenersGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        
    }
}
