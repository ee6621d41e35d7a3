/*
 * Binds the CM66 design parameters in the shared data object to this control's radio buttons and
 * two edit boxes. The constructor registers both edit boxes with the extension's DFM, and
 * SetDialog and SetData then use it to move values between the data object and the controls.
 * SetDialog fills the controls from m_Data, and SetData writes the user's choices back into it.
 * The CheckedChanged handlers keep each edit box enabled only while its manual option is selected.
 * SetLayout enables the punching-method group only for the CM_66 code.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using REX.Controls.Common;
using REX.Controls.Forms;

namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    public partial class UsrCtrlCodeParamsCM66 : REXExtensionControl
    {
        /// <summary>
        /// Taken from the owning extension in the constructor; SetData writes straight into it.
        /// </summary>
        private Data.ColumnBData m_Data;
        private REXDFM m_dfm;
        public UsrCtrlCodeParamsCM66(REXExtension Ext) : base(Ext)
        {
            this.InitializeComponent();
            this.m_Data = ((Extension)this.ThisExtension).ThisData;
            Autodesk.REX.Framework.EUnitType uEUnitType = Autodesk.REX.Framework.EUnitType.Other_Coefficient;
            this.m_dfm = ((Extension)this.ThisExtension).DFM;
            // Registering with the DFM lets SetDataBase and GetDataBase convert values for these
            // boxes, so it must happen before SetDialog or SetData is called.
            this.m_dfm.AddUnitObject(this.nCoeffEditBox, uEUnitType, 1);
            this.m_dfm.AddUnitObject(this.KEditBox, uEUnitType, 1);
        }

        public void SetLayout()
        {
            // Disabling the group does not clear its buttons, and SetData still reads them
            // whatever the code is.
            this.CoeffPunchingGroupBox.Enabled = this.m_Data.Global.code == Data.Code.CM_66;
        }

        public void SetDialog()
        {
            // The manual coefficient is loaded even in automatic mode, so it is kept if the user
            // switches back to manual.
            this.m_dfm.SetDataBase(this.nCoeffEditBox, this.m_Data.CM66Params.manualSteelConcrCoeff);
            switch (this.m_Data.CM66Params.coeffPunchMethod)
            {
                case Data.ParamsCM66.CoeffPunchMethods.lescouarch:
                    this.MethodLescouarchRadioButton.Checked = true;
                    this.MethodBaelRadioButton.Checked = false;
                    break;
                case Data.ParamsCM66.CoeffPunchMethods.B_A_E_L:
                    this.MethodLescouarchRadioButton.Checked = false;
                    this.MethodBaelRadioButton.Checked = true;
                    break;
            }
            switch (this.m_Data.CM66Params.steelConcrCoeffType)
            {
                // Checking the automatic button unchecks the manual one in the same group box,
                // which runs ManulRadioButton_CheckedChanged and disables the box. If manual was
                // already unchecked, no change event fires, so the box is disabled directly here.
                case Data.ParamsCM66.SteelConcrCoeffType.auto:
                    this.AutomaticRadioButton.Checked = true;
                    if (!this.ManulRadioButton.Checked)
                    {
                        this.nCoeffEditBox.OnDisableAction = EOnDisable.Hidden;
                        this.nCoeffEditBox.Enabled = false;
                    }
                    else
                        this.ManulRadioButton.Checked = false;
                    break;
                // This mirrors the auto case. If manual is already checked, no event fires and the
                // box is enabled directly; otherwise checking it runs the handler, which enables
                // it.
                case Data.ParamsCM66.SteelConcrCoeffType.manual:
                    this.AutomaticRadioButton.Checked = false;
                    if (this.ManulRadioButton.Checked)
                    {
                        this.nCoeffEditBox.OnDisableAction = EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
                        this.nCoeffEditBox.Enabled = true;
                    }
                    else
                        this.ManulRadioButton.Checked = true;
                    break;
            }
            this.m_dfm.SetDataBase(this.KEditBox, this.m_Data.CM66Params.coeffK);
            // The K box state is set directly here rather than left to the handlers, because no
            // event fires when a button is already in the requested state.
            switch (this.m_Data.CM66Params.calcTypeCoeffK)
            {
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5:
                    this.KEditBox.OnDisableAction = EOnDisable.Hidden;
                    this.KEditBox.Enabled = false;
                    this.CoeffsK_1_5RadioButton.Checked = true;
                    break;
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto:
                    this.KEditBox.OnDisableAction = EOnDisable.Hidden;
                    this.KEditBox.Enabled = false;
                    this.CoeffKAutomaticRadioButton.Checked = true;
                    break;
                case Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual:
                    this.KEditBox.OnDisableAction = EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
                    this.KEditBox.Enabled = true;
                    this.CoeffKManualRadioButton.Checked = true;
                    break;
            }
        }

        public void SetData()
        {
            // The box value is read even in automatic mode, so a manual coefficient entered
            // earlier is saved along with the mode.
            this.m_Data.CM66Params.manualSteelConcrCoeff = this.m_dfm.GetDataBase(this.nCoeffEditBox);
            // If neither method button is checked, the stored method is left unchanged.
            if (this.MethodLescouarchRadioButton.Checked)
                this.m_Data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.lescouarch;
            else if (this.MethodBaelRadioButton.Checked)
                this.m_Data.CM66Params.coeffPunchMethod = Data.ParamsCM66.CoeffPunchMethods.B_A_E_L;
            if (this.AutomaticRadioButton.Checked)
                this.m_Data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.auto;
            else if (this.ManulRadioButton.Checked)
                this.m_Data.CM66Params.steelConcrCoeffType = Data.ParamsCM66.SteelConcrCoeffType.manual;
            this.m_Data.CM66Params.coeffK = this.m_dfm.GetDataBase(this.KEditBox);
            if (this.CoeffsK_1_5RadioButton.Checked)
                this.m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_1_5;
            else if (this.CoeffKAutomaticRadioButton.Checked)
                this.m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_auto;
            else
            {
                // If no K option is checked, the stored type is left unchanged; this is the last
                // step, so returning skips nothing.
                if (!this.CoeffKManualRadioButton.Checked)
                    return;
                this.m_Data.CM66Params.calcTypeCoeffK = Data.ParamsCM66.CalcTypesCoeffK.coeff_K_manual;
            }
        }

        /// <summary>
        /// Nothing happens here; ManulRadioButton_CheckedChanged reacts when this button clears the
        /// manual one.
        /// </summary>
        private void AutomaticRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void ManulRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.nCoeffEditBox.OnDisableAction = EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
                this.nCoeffEditBox.Enabled = true;
            }
            else
            {
                this.nCoeffEditBox.OnDisableAction = EOnDisable.Hidden;
                this.nCoeffEditBox.Enabled = false;
            }
        }

        /// <summary>
        /// This runs on every change, checked or unchecked, and always disables the K box. Only the
        /// manual handler enables it again.
        /// </summary>
        private void CoeffsK_1_5RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.KEditBox.OnDisableAction = EOnDisable.Hidden;
            this.KEditBox.Enabled = false;
        }

        private void CoeffKAutomaticRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.KEditBox.OnDisableAction = EOnDisable.Hidden;
            this.KEditBox.Enabled = false;
        }

        private void CoeffKManualRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the K box only while manual is selected; when manual is cleared, the box is
            // hidden and disabled.
            if (((RadioButton)sender).Checked)
            {
                this.KEditBox.OnDisableAction = EOnDisable.REX_UNIT_OBJECT_ON_DISABLE_CLEAR;
                this.KEditBox.Enabled = true;
            }
            else
            {
                this.KEditBox.OnDisableAction = EOnDisable.Hidden;
                this.KEditBox.Enabled = false;
            }
        }
    }
}
