/*
 * Edits a set of PN90 parameters kept in ThisData.PN90Params: fourteen omega coefficients split
 * into a bending group and a tension group, two further coefficients, a three-way category choice
 * and two flags. SetDialog_Common copies the stored values into the controls and SetData_Common
 * copies them back, while the event handlers also write some fields straight away and change which
 * inputs are enabled. All values pass through DFM, where InitializeControl_Common registers the
 * edit boxes and sets their bounds. The constructor builds the layout before calling
 * InitializeControl.
 */
using REX.Common;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.DSteelConnB2CEP.B2C;
using B2CData;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace REX.DSteelConnB2CEP.Resources.Dialogs
{
    internal class UserControlCodeParamsPN90 : UserControlBaseClass
    {
        REXControlEditBox m_EditCtrl;

        /// <summary>
        /// The designer layout has to exist first, because InitializeControl reaches the edit boxes
        /// through DFM.
        /// </summary>
        public UserControlCodeParamsPN90(REXExtension Ext): base(Ext)
        {
            InitializeComponent();
            InitializeControl();
        }

        #region Event handlery

        /// <summary>
        /// Automatic mode locks the omega inputs. bChecked is the inverse of the box, so a ticked
        /// box disables every edit box and index label in both groups.
        /// </summary>
        private void AutomaticCalcCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool bChecked = !(sender as CheckBox).Checked;

            // The flag is stored at once, so the data reflects the box even before SetData_Common
            // runs.
            ThisData.PN90Params.omegaAutoTxt = (sender as CheckBox).Checked;

            // Only direct children of the group box are visited. An input moved into a nested
            // panel would stop following the automatic toggle.
            foreach (Control TmpControl in this.BendingGroupBox.Controls)
            {
                // OnDisableAction is set before Enabled so that the chosen action is already in
                // place when the box is disabled. Disabled boxes get ResetText and re-enabled
                // boxes get Hide.
                if (TmpControl is REXEditBox)
                {
                    (TmpControl as REXEditBox).OnDisableAction = bChecked ? EOnDisable.Hide : EOnDisable.ResetText;
                    (TmpControl as REXEditBox).Enabled = bChecked;
                }

                if (TmpControl is REXIndexLabel) (TmpControl as REXIndexLabel).Enabled = bChecked;
            }

            // Same treatment for the tension group, whose inputs are disabled or enabled together
            // with the bending group's.
            foreach (Control TmpControl in this.TensionGroupBox.Controls)
            {
                if (TmpControl is REXEditBox)
                {
                    (TmpControl as REXEditBox).OnDisableAction = bChecked ? EOnDisable.Hide : EOnDisable.ResetText;
                    (TmpControl as REXEditBox).Enabled = bChecked;
                }

                if (TmpControl is REXIndexLabel) (TmpControl as REXIndexLabel).Enabled = bChecked;
            }
        }

        private void MultiLoadCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as soon as it changes. SetData_Common writes the same value again.
            ThisData.PN90Params.variableLoads = (sender as CheckBox).Checked;
        }

        private void ConnCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This stores the displayed item text, not the letter. SetData_Common later replaces
            // it with "D", "E" or "F" according to the index.
            ThisData.PN90Params.category = (sender as ComboBox).Text;

            // The list holds three items, so only index 2 (the third item, stored as "F") enables
            // the alpha and mu inputs. Indices -1, 0 and 1 disable them.
            bool bLoadOmcCategory = (sender as ComboBox).SelectedIndex > 1;

            ConditionalFactorLabel.Enabled = bLoadOmcCategory;
            alphasIndexLabel.Enabled = bLoadOmcCategory;

            // As in the automatic toggle, the disable action is chosen before Enabled changes.
            alfasTextBox.OnDisableAction = bLoadOmcCategory ? EOnDisable.Hide : EOnDisable.ResetText;
            alfasTextBox.Enabled = bLoadOmcCategory;

            FricFactorLabel.Enabled = bLoadOmcCategory;
            mikroIndexLabel.Enabled = bLoadOmcCategory;

            miTextBox.OnDisableAction = bLoadOmcCategory ? EOnDisable.Hide : EOnDisable.ResetText;
            miTextBox.Enabled = bLoadOmcCategory;
        }

        #endregion Event handlery

        #region Privatni metody

        /// <summary>
        /// Registers all sixteen inputs as dimensionless. Only the fourteen omega boxes get bounds,
        /// so alpha and mu have no range set here.
        /// </summary>
        protected override void InitializeControl_Common()
        {
            EUnitType type = EUnitType.Dimensionless;
            DFM.AddUnitObject(alfasTextBox, type, 1);
            DFM.AddUnitObject(miTextBox, type, 1);
            DFM.AddUnitObject(wt1BendingTextBox, type, 1);
            DFM.AddUnitObject(wt2BendingTextBox, type, 1);
            DFM.AddUnitObject(wt3BendingTextBox, type, 1);
            DFM.AddUnitObject(wt4BendingTextBox, type, 1);
            DFM.AddUnitObject(wr1BendingTextBox, type, 1);
            DFM.AddUnitObject(wr2BendingTextBox, type, 1);
            DFM.AddUnitObject(wr3BendingTextBox, type, 1);
            DFM.AddUnitObject(wr4BendingTextBox, type, 1);
            DFM.AddUnitObject(wt1TensionTextBox, type, 1);
            DFM.AddUnitObject(wt2TensionTextBox, type, 1);
            DFM.AddUnitObject(wt3TensionTextBox, type, 1);
            DFM.AddUnitObject(wr1TensionTextBox, type, 1);
            DFM.AddUnitObject(wr2TensionTextBox, type, 1);
            DFM.AddUnitObject(wr3TensionTextBox, type, 1);

            DFM.SetBaseMinValue(wt1BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wt2BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wt3BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wt4BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wr1BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wr2BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wr3BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wr4BendingTextBox, true, 0);
            DFM.SetBaseMinValue(wt1TensionTextBox, true, 0);
            DFM.SetBaseMinValue(wt2TensionTextBox, true, 0);
            DFM.SetBaseMinValue(wt3TensionTextBox, true, 0);
            DFM.SetBaseMinValue(wr1TensionTextBox, true, 0);
            DFM.SetBaseMinValue(wr2TensionTextBox, true, 0);
            DFM.SetBaseMinValue(wr3TensionTextBox, true, 0);

            // The upper bound is 1 plus 1e-12 rather than exactly 1. This keeps an entry of
            // exactly 1, or one that rounds to just over 1, inside the range, for example
            // 1.0000000000001.
            DFM.SetBaseMaxValue(wt1BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt2BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt3BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt4BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr1BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr2BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr3BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr4BendingTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt1TensionTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt2TensionTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wt3TensionTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr1TensionTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr2TensionTextBox, true, 1 + 1e-12);
            DFM.SetBaseMaxValue(wr3TensionTextBox, true, 1 + 1e-12);
        }

        /// <summary>
        /// No query is handled, so every request returns null.
        /// </summary>
        protected override object Query_Common(string query, params object[] args)
        {
            switch (query)
            {
                default: return null;
            }
        }

        /// <summary>
        /// Reads values through DFM in base units and writes all of them into PN90Params,
        /// overwriting anything the handlers stored earlier.
        /// </summary>
        protected override void SetData_Common()
        {
            ThisData.PN90Params.coeff_alfa = DFM.GetDataBase(alfasTextBox);
            ThisData.PN90Params.coeff_friction = DFM.GetDataBase(miTextBox);

            ThisData.PN90Params.coeff_omegaTM1 = DFM.GetDataBase(wt1BendingTextBox);
            ThisData.PN90Params.coeff_omegaTM2 = DFM.GetDataBase(wt2BendingTextBox);
            ThisData.PN90Params.coeff_omegaTM3 = DFM.GetDataBase(wt3BendingTextBox);
            ThisData.PN90Params.coeff_omegaTM4 = DFM.GetDataBase(wt4BendingTextBox);
            ThisData.PN90Params.coeff_omegaRM1 = DFM.GetDataBase(wr1BendingTextBox);
            ThisData.PN90Params.coeff_omegaRM2 = DFM.GetDataBase(wr2BendingTextBox);
            ThisData.PN90Params.coeff_omegaRM3 = DFM.GetDataBase(wr3BendingTextBox);
            ThisData.PN90Params.coeff_omegaRM4 = DFM.GetDataBase(wr4BendingTextBox);

            ThisData.PN90Params.coeff_omegaTN1 = DFM.GetDataBase(wt1TensionTextBox);
            ThisData.PN90Params.coeff_omegaTN2 = DFM.GetDataBase(wt2TensionTextBox);
            ThisData.PN90Params.coeff_omegaTN3 = DFM.GetDataBase(wt3TensionTextBox);
            ThisData.PN90Params.coeff_omegaRN1 = DFM.GetDataBase(wr1TensionTextBox);
            ThisData.PN90Params.coeff_omegaRN2 = DFM.GetDataBase(wr2TensionTextBox);
            ThisData.PN90Params.coeff_omegaRN3 = DFM.GetDataBase(wr3TensionTextBox);

            // Index 0 gives "D", index 1 gives "E" and index 2 gives "F". With no selection (-1)
            // the previously stored category is kept.
            switch (ConnCategoryComboBox.SelectedIndex)
            {
                case 0: ThisData.PN90Params.category = "D"; break;
                case 1: ThisData.PN90Params.category = "E"; break;
                case 2: ThisData.PN90Params.category = "F"; break;
            }

            ThisData.PN90Params.omegaAutoTxt = AutomaticCalcCheckBox.Checked;
            ThisData.PN90Params.variableLoads = MultiLoadCheckBox.Checked;
        }

        /// <summary>
        /// Loads the stored values into the controls. The controls whose handlers write back to the
        /// data are set last, after every numeric value is in place.
        /// </summary>
        protected override void SetDialog_Common()
        {
            // A new editor control replaces any earlier one each time the dialog is filled.
            m_EditCtrl = new REXControlEditBox(ThisExtension, 4, REXInterfaceType.Editor);

            DFM.SetDataBase(alfasTextBox, ThisData.PN90Params.coeff_alfa);
            DFM.SetDataBase(miTextBox, ThisData.PN90Params.coeff_friction);

            DFM.SetDataBase(wt1BendingTextBox, ThisData.PN90Params.coeff_omegaTM1);
            DFM.SetDataBase(wt2BendingTextBox, ThisData.PN90Params.coeff_omegaTM2);
            DFM.SetDataBase(wt3BendingTextBox, ThisData.PN90Params.coeff_omegaTM3);
            DFM.SetDataBase(wt4BendingTextBox, ThisData.PN90Params.coeff_omegaTM4);
            DFM.SetDataBase(wr1BendingTextBox, ThisData.PN90Params.coeff_omegaRM1);
            DFM.SetDataBase(wr2BendingTextBox, ThisData.PN90Params.coeff_omegaRM2);
            DFM.SetDataBase(wr3BendingTextBox, ThisData.PN90Params.coeff_omegaRM3);
            DFM.SetDataBase(wr4BendingTextBox, ThisData.PN90Params.coeff_omegaRM4);

            DFM.SetDataBase(wt1TensionTextBox, ThisData.PN90Params.coeff_omegaTN1);
            DFM.SetDataBase(wt2TensionTextBox, ThisData.PN90Params.coeff_omegaTN2);
            DFM.SetDataBase(wt3TensionTextBox, ThisData.PN90Params.coeff_omegaTN3);
            DFM.SetDataBase(wr1TensionTextBox, ThisData.PN90Params.coeff_omegaRN1);
            DFM.SetDataBase(wr2TensionTextBox, ThisData.PN90Params.coeff_omegaRN2);
            DFM.SetDataBase(wr3TensionTextBox, ThisData.PN90Params.coeff_omegaRN3);

            // An unrecognized category string leaves the combo box as it was. Setting a new index
            // fires the selection handler, which replaces the stored letter with the displayed
            // text and updates the alpha and mu inputs. If the index is unchanged, no event fires
            // and their enabled state is not recalculated.
            switch (ThisData.PN90Params.category)
            {
                case "D": ConnCategoryComboBox.SelectedIndex = 0; break;
                case "E": ConnCategoryComboBox.SelectedIndex = 1; break;
                case "F": ConnCategoryComboBox.SelectedIndex = 2; break;
            }

            // Setting Checked fires the automatic-mode handler only when the value actually
            // changes. Setting it after the omega boxes are filled means any disable and ResetText
            // act on the loaded values.
            AutomaticCalcCheckBox.Checked = ThisData.PN90Params.omegaAutoTxt;
            MultiLoadCheckBox.Checked = ThisData.PN90Params.variableLoads;
        }

        protected override void SetLayout_Common()
        {
            // Refreshes the unit captions for the controls of this page.
            REXTools.UpdateUnitName(ThisExtension, this);
        }

        #endregion Privatni metody

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls. The Controls collections of BendingGroupBox and
        /// TensionGroupBox decide which inputs the automatic toggle affects.
        /// </summary>
        private IContainer components;
        private GroupBox LoadDistribiuteGroupBox;
        private GroupBox TensionGroupBox;
        private GroupBox BendingGroupBox;
        private REXEditBox wt4BendingTextBox;
        private REXEditBox wt3BendingTextBox;
        private REXEditBox wt2BendingTextBox;
        private REXEditBox wt1BendingTextBox;
        private Label ConnCategoryLabel;
        private Label FricFactorLabel;
        private REXEditBox wr1BendingTextBox;
        private ComboBox ConnCategoryComboBox;
        private REXEditBox wr3TensionTextBox;
        private REXEditBox wr2TensionTextBox;
        private REXEditBox wr1TensionTextBox;
        private REXEditBox wt3TensionTextBox;
        private REXEditBox wt2TensionTextBox;
        private REXEditBox wt1TensionTextBox;
        private REXEditBox wr4BendingTextBox;
        private REXEditBox wr3BendingTextBox;
        private REXEditBox wr2BendingTextBox;
        private REXEditBox miTextBox;
        private Label ConditionalFactorLabel;
        private CheckBox AutomaticCalcCheckBox;
        private REXEditBox alfasTextBox;
        private REXIndexLabel omegat2BendingIndexLabel;
        private REXIndexLabel omegat1BendingIndexLabel;
        private REXIndexLabel mikroIndexLabel;
        private REXIndexLabel alphasIndexLabel;
        private REXIndexLabel omegat4BendingIndexLabel;
        private REXIndexLabel omegat3BendingIndexLabel;
        private REXIndexLabel omegar4BendingIndexLabel;
        private REXIndexLabel omegar3BendingIndexLabel;
        private REXIndexLabel omegar2BendingIndexLabel;
        private REXIndexLabel omegar1BendingIndexLabel;
        private REXIndexLabel omegat3TensionIndexLabel;
        private REXIndexLabel omegat2TensionIndexLabel;
        private REXIndexLabel omegat1TensionIndexLabel;
        private REXIndexLabel omegar3TensionIndexLabel;
        private REXIndexLabel omegar2TensionIndexLabel;
        private REXIndexLabel omegar1TensionIndexLabel;
        private CheckBox MultiLoadCheckBox;
        private REXPictureBox pictureBox;

        /// <summary>
        /// Releases designer components if any exist, then passes disposal on to the base control.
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
        /// Builds the layout. The omega edit boxes and their index labels are placed directly
        /// inside the bending and tension group boxes, which both sit in LoadDistribiuteGroupBox.
        /// The category list is a fixed three-item drop-down list filled from resources, so its
        /// index can only be -1, 0, 1 or 2. Both checkboxes and the combo box get their event
        /// handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlCodeParamsPN90));
            this.LoadDistribiuteGroupBox = new System.Windows.Forms.GroupBox();
            this.AutomaticCalcCheckBox = new System.Windows.Forms.CheckBox();
            this.TensionGroupBox = new System.Windows.Forms.GroupBox();
            this.omegar3TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegar2TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegar1TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat3TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat2TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat1TensionIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.wr3TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.wr2TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.wr1TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt3TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt2TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt1TensionTextBox = new REX.Controls.Forms.REXEditBox();
            this.BendingGroupBox = new System.Windows.Forms.GroupBox();
            this.omegar4BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegar3BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegar2BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegar1BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat4BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat3BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat2BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.omegat1BendingIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.wr4BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wr3BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wr2BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wr1BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt4BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt3BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt2BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.wt1BendingTextBox = new REX.Controls.Forms.REXEditBox();
            this.ConnCategoryLabel = new System.Windows.Forms.Label();
            this.FricFactorLabel = new System.Windows.Forms.Label();
            this.ConnCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.miTextBox = new REX.Controls.Forms.REXEditBox();
            this.ConditionalFactorLabel = new System.Windows.Forms.Label();
            this.alfasTextBox = new REX.Controls.Forms.REXEditBox();
            this.mikroIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.alphasIndexLabel = new REX.Common.Engine.Controls.REXIndexLabel();
            this.MultiLoadCheckBox = new System.Windows.Forms.CheckBox();
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.LoadDistribiuteGroupBox.SuspendLayout();
            this.TensionGroupBox.SuspendLayout();
            this.BendingGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LoadDistribiuteGroupBox
            // 
            this.LoadDistribiuteGroupBox.Controls.Add(this.AutomaticCalcCheckBox);
            this.LoadDistribiuteGroupBox.Controls.Add(this.TensionGroupBox);
            this.LoadDistribiuteGroupBox.Controls.Add(this.BendingGroupBox);
            this.LoadDistribiuteGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.LoadDistribiuteGroupBox, "LoadDistribiuteGroupBox");
            this.LoadDistribiuteGroupBox.Name = "LoadDistribiuteGroupBox";
            this.LoadDistribiuteGroupBox.TabStop = false;
            // 
            // AutomaticCalcCheckBox
            // 
            resources.ApplyResources(this.AutomaticCalcCheckBox, "AutomaticCalcCheckBox");
            this.AutomaticCalcCheckBox.Name = "AutomaticCalcCheckBox";
            this.AutomaticCalcCheckBox.UseVisualStyleBackColor = true;
            this.AutomaticCalcCheckBox.CheckedChanged += new System.EventHandler(this.AutomaticCalcCheckBox_CheckedChanged);
            // 
            // TensionGroupBox
            // 
            this.TensionGroupBox.Controls.Add(this.omegar3TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.omegar2TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.omegar1TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.omegat3TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.omegat2TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.omegat1TensionIndexLabel);
            this.TensionGroupBox.Controls.Add(this.wr3TensionTextBox);
            this.TensionGroupBox.Controls.Add(this.wr2TensionTextBox);
            this.TensionGroupBox.Controls.Add(this.wr1TensionTextBox);
            this.TensionGroupBox.Controls.Add(this.wt3TensionTextBox);
            this.TensionGroupBox.Controls.Add(this.wt2TensionTextBox);
            this.TensionGroupBox.Controls.Add(this.wt1TensionTextBox);
            this.TensionGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.TensionGroupBox, "TensionGroupBox");
            this.TensionGroupBox.Name = "TensionGroupBox";
            this.TensionGroupBox.TabStop = false;
            // 
            // omegar3TensionIndexLabel
            // 
            resources.ApplyResources(this.omegar3TensionIndexLabel, "omegar3TensionIndexLabel");
            this.omegar3TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegar3TensionIndexLabel.LeftAlign = false;
            this.omegar3TensionIndexLabel.Name = "omegar3TensionIndexLabel";
            // 
            // omegar2TensionIndexLabel
            // 
            resources.ApplyResources(this.omegar2TensionIndexLabel, "omegar2TensionIndexLabel");
            this.omegar2TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegar2TensionIndexLabel.LeftAlign = false;
            this.omegar2TensionIndexLabel.Name = "omegar2TensionIndexLabel";
            // 
            // omegar1TensionIndexLabel
            // 
            resources.ApplyResources(this.omegar1TensionIndexLabel, "omegar1TensionIndexLabel");
            this.omegar1TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegar1TensionIndexLabel.LeftAlign = false;
            this.omegar1TensionIndexLabel.Name = "omegar1TensionIndexLabel";
            // 
            // omegat3TensionIndexLabel
            // 
            resources.ApplyResources(this.omegat3TensionIndexLabel, "omegat3TensionIndexLabel");
            this.omegat3TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegat3TensionIndexLabel.LeftAlign = false;
            this.omegat3TensionIndexLabel.Name = "omegat3TensionIndexLabel";
            // 
            // omegat2TensionIndexLabel
            // 
            resources.ApplyResources(this.omegat2TensionIndexLabel, "omegat2TensionIndexLabel");
            this.omegat2TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegat2TensionIndexLabel.LeftAlign = false;
            this.omegat2TensionIndexLabel.Name = "omegat2TensionIndexLabel";
            // 
            // omegat1TensionIndexLabel
            // 
            resources.ApplyResources(this.omegat1TensionIndexLabel, "omegat1TensionIndexLabel");
            this.omegat1TensionIndexLabel.IndexCoeff = 0.9D;
            this.omegat1TensionIndexLabel.LeftAlign = false;
            this.omegat1TensionIndexLabel.Name = "omegat1TensionIndexLabel";
            // 
            // wr3TensionTextBox
            // 
            this.wr3TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr3TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr3TensionTextBox.Complex = false;
            this.wr3TensionTextBox.ComplexSeparator = "\u00A0";
            this.wr3TensionTextBox.ComplexSpaceSeparator = false;
            this.wr3TensionTextBox.ComplexUnitOnEnd = false;
            this.wr3TensionTextBox.CorrectValue = "";
            this.wr3TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr3TensionTextBox.Epsilon = 0;
            this.wr3TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr3TensionTextBox, "wr3TensionTextBox");
            this.wr3TensionTextBox.MaxTokens = 0;
            this.wr3TensionTextBox.MinTokens = 0;
            this.wr3TensionTextBox.Name = "wr3TensionTextBox";
            this.wr3TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr3TensionTextBox.OriginalTextOnEnter = true;
            this.wr3TensionTextBox.RangeMax = 0;
            this.wr3TensionTextBox.RangeMin = 0;
            this.wr3TensionTextBox.RememberCorrect = true;
            this.wr3TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr3TensionTextBox.RoundingIncrement = 0.01D;
            this.wr3TensionTextBox.Separator = ",";
            // 
            // wr2TensionTextBox
            // 
            this.wr2TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr2TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr2TensionTextBox.Complex = false;
            this.wr2TensionTextBox.ComplexSeparator = "\u00A0";
            this.wr2TensionTextBox.ComplexSpaceSeparator = false;
            this.wr2TensionTextBox.ComplexUnitOnEnd = false;
            this.wr2TensionTextBox.CorrectValue = "";
            this.wr2TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr2TensionTextBox.Epsilon = 0;
            this.wr2TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr2TensionTextBox, "wr2TensionTextBox");
            this.wr2TensionTextBox.MaxTokens = 0;
            this.wr2TensionTextBox.MinTokens = 0;
            this.wr2TensionTextBox.Name = "wr2TensionTextBox";
            this.wr2TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr2TensionTextBox.OriginalTextOnEnter = true;
            this.wr2TensionTextBox.RangeMax = 0;
            this.wr2TensionTextBox.RangeMin = 0;
            this.wr2TensionTextBox.RememberCorrect = true;
            this.wr2TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr2TensionTextBox.RoundingIncrement = 0.01D;
            this.wr2TensionTextBox.Separator = ",";
            // 
            // wr1TensionTextBox
            // 
            this.wr1TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr1TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr1TensionTextBox.Complex = false;
            this.wr1TensionTextBox.ComplexSeparator = "\u00A0";
            this.wr1TensionTextBox.ComplexSpaceSeparator = false;
            this.wr1TensionTextBox.ComplexUnitOnEnd = false;
            this.wr1TensionTextBox.CorrectValue = "";
            this.wr1TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr1TensionTextBox.Epsilon = 0;
            this.wr1TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr1TensionTextBox, "wr1TensionTextBox");
            this.wr1TensionTextBox.MaxTokens = 0;
            this.wr1TensionTextBox.MinTokens = 0;
            this.wr1TensionTextBox.Name = "wr1TensionTextBox";
            this.wr1TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr1TensionTextBox.OriginalTextOnEnter = true;
            this.wr1TensionTextBox.RangeMax = 0;
            this.wr1TensionTextBox.RangeMin = 0;
            this.wr1TensionTextBox.RememberCorrect = true;
            this.wr1TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr1TensionTextBox.RoundingIncrement = 0.01D;
            this.wr1TensionTextBox.Separator = ",";
            // 
            // wt3TensionTextBox
            // 
            this.wt3TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt3TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt3TensionTextBox.Complex = false;
            this.wt3TensionTextBox.ComplexSeparator = "\u00A0";
            this.wt3TensionTextBox.ComplexSpaceSeparator = false;
            this.wt3TensionTextBox.ComplexUnitOnEnd = false;
            this.wt3TensionTextBox.CorrectValue = "";
            this.wt3TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt3TensionTextBox.Epsilon = 0;
            this.wt3TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt3TensionTextBox, "wt3TensionTextBox");
            this.wt3TensionTextBox.MaxTokens = 0;
            this.wt3TensionTextBox.MinTokens = 0;
            this.wt3TensionTextBox.Name = "wt3TensionTextBox";
            this.wt3TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt3TensionTextBox.OriginalTextOnEnter = true;
            this.wt3TensionTextBox.RangeMax = 0;
            this.wt3TensionTextBox.RangeMin = 0;
            this.wt3TensionTextBox.RememberCorrect = true;
            this.wt3TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt3TensionTextBox.RoundingIncrement = 0.01D;
            this.wt3TensionTextBox.Separator = ",";
            // 
            // wt2TensionTextBox
            // 
            this.wt2TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt2TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt2TensionTextBox.Complex = false;
            this.wt2TensionTextBox.ComplexSeparator = "\u00A0";
            this.wt2TensionTextBox.ComplexSpaceSeparator = false;
            this.wt2TensionTextBox.ComplexUnitOnEnd = false;
            this.wt2TensionTextBox.CorrectValue = "";
            this.wt2TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt2TensionTextBox.Epsilon = 0;
            this.wt2TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt2TensionTextBox, "wt2TensionTextBox");
            this.wt2TensionTextBox.MaxTokens = 0;
            this.wt2TensionTextBox.MinTokens = 0;
            this.wt2TensionTextBox.Name = "wt2TensionTextBox";
            this.wt2TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt2TensionTextBox.OriginalTextOnEnter = true;
            this.wt2TensionTextBox.RangeMax = 0;
            this.wt2TensionTextBox.RangeMin = 0;
            this.wt2TensionTextBox.RememberCorrect = true;
            this.wt2TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt2TensionTextBox.RoundingIncrement = 0.01D;
            this.wt2TensionTextBox.Separator = ",";
            // 
            // wt1TensionTextBox
            // 
            this.wt1TensionTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt1TensionTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt1TensionTextBox.Complex = false;
            this.wt1TensionTextBox.ComplexSeparator = "\u00A0";
            this.wt1TensionTextBox.ComplexSpaceSeparator = false;
            this.wt1TensionTextBox.ComplexUnitOnEnd = false;
            this.wt1TensionTextBox.CorrectValue = "";
            this.wt1TensionTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt1TensionTextBox.Epsilon = 0;
            this.wt1TensionTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt1TensionTextBox, "wt1TensionTextBox");
            this.wt1TensionTextBox.MaxTokens = 0;
            this.wt1TensionTextBox.MinTokens = 0;
            this.wt1TensionTextBox.Name = "wt1TensionTextBox";
            this.wt1TensionTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt1TensionTextBox.OriginalTextOnEnter = true;
            this.wt1TensionTextBox.RangeMax = 0;
            this.wt1TensionTextBox.RangeMin = 0;
            this.wt1TensionTextBox.RememberCorrect = true;
            this.wt1TensionTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt1TensionTextBox.RoundingIncrement = 0.01D;
            this.wt1TensionTextBox.Separator = ",";
            // 
            // BendingGroupBox
            // 
            this.BendingGroupBox.Controls.Add(this.omegar4BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegar3BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegar2BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegar1BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegat4BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegat3BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegat2BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.omegat1BendingIndexLabel);
            this.BendingGroupBox.Controls.Add(this.wr4BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wr3BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wr2BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wr1BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wt4BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wt3BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wt2BendingTextBox);
            this.BendingGroupBox.Controls.Add(this.wt1BendingTextBox);
            this.BendingGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.BendingGroupBox, "BendingGroupBox");
            this.BendingGroupBox.Name = "BendingGroupBox";
            this.BendingGroupBox.TabStop = false;
            // 
            // omegar4BendingIndexLabel
            // 
            resources.ApplyResources(this.omegar4BendingIndexLabel, "omegar4BendingIndexLabel");
            this.omegar4BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegar4BendingIndexLabel.LeftAlign = false;
            this.omegar4BendingIndexLabel.Name = "omegar4BendingIndexLabel";
            // 
            // omegar3BendingIndexLabel
            // 
            resources.ApplyResources(this.omegar3BendingIndexLabel, "omegar3BendingIndexLabel");
            this.omegar3BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegar3BendingIndexLabel.LeftAlign = false;
            this.omegar3BendingIndexLabel.Name = "omegar3BendingIndexLabel";
            // 
            // omegar2BendingIndexLabel
            // 
            resources.ApplyResources(this.omegar2BendingIndexLabel, "omegar2BendingIndexLabel");
            this.omegar2BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegar2BendingIndexLabel.LeftAlign = false;
            this.omegar2BendingIndexLabel.Name = "omegar2BendingIndexLabel";
            // 
            // omegar1BendingIndexLabel
            // 
            resources.ApplyResources(this.omegar1BendingIndexLabel, "omegar1BendingIndexLabel");
            this.omegar1BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegar1BendingIndexLabel.LeftAlign = false;
            this.omegar1BendingIndexLabel.Name = "omegar1BendingIndexLabel";
            // 
            // omegat4BendingIndexLabel
            // 
            resources.ApplyResources(this.omegat4BendingIndexLabel, "omegat4BendingIndexLabel");
            this.omegat4BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegat4BendingIndexLabel.LeftAlign = false;
            this.omegat4BendingIndexLabel.Name = "omegat4BendingIndexLabel";
            // 
            // omegat3BendingIndexLabel
            // 
            resources.ApplyResources(this.omegat3BendingIndexLabel, "omegat3BendingIndexLabel");
            this.omegat3BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegat3BendingIndexLabel.LeftAlign = false;
            this.omegat3BendingIndexLabel.Name = "omegat3BendingIndexLabel";
            // 
            // omegat2BendingIndexLabel
            // 
            resources.ApplyResources(this.omegat2BendingIndexLabel, "omegat2BendingIndexLabel");
            this.omegat2BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegat2BendingIndexLabel.LeftAlign = false;
            this.omegat2BendingIndexLabel.Name = "omegat2BendingIndexLabel";
            // 
            // omegat1BendingIndexLabel
            // 
            resources.ApplyResources(this.omegat1BendingIndexLabel, "omegat1BendingIndexLabel");
            this.omegat1BendingIndexLabel.IndexCoeff = 0.9D;
            this.omegat1BendingIndexLabel.LeftAlign = false;
            this.omegat1BendingIndexLabel.Name = "omegat1BendingIndexLabel";
            // 
            // wr4BendingTextBox
            // 
            this.wr4BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr4BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr4BendingTextBox.Complex = false;
            this.wr4BendingTextBox.ComplexSeparator = "\u00A0";
            this.wr4BendingTextBox.ComplexSpaceSeparator = false;
            this.wr4BendingTextBox.ComplexUnitOnEnd = false;
            this.wr4BendingTextBox.CorrectValue = "";
            this.wr4BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr4BendingTextBox.Epsilon = 0;
            this.wr4BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr4BendingTextBox, "wr4BendingTextBox");
            this.wr4BendingTextBox.MaxTokens = 0;
            this.wr4BendingTextBox.MinTokens = 0;
            this.wr4BendingTextBox.Name = "wr4BendingTextBox";
            this.wr4BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr4BendingTextBox.OriginalTextOnEnter = true;
            this.wr4BendingTextBox.RangeMax = 0;
            this.wr4BendingTextBox.RangeMin = 0;
            this.wr4BendingTextBox.RememberCorrect = true;
            this.wr4BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr4BendingTextBox.RoundingIncrement = 0.01D;
            this.wr4BendingTextBox.Separator = ",";
            // 
            // wr3BendingTextBox
            // 
            this.wr3BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr3BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr3BendingTextBox.Complex = false;
            this.wr3BendingTextBox.ComplexSeparator = "\u00A0";
            this.wr3BendingTextBox.ComplexSpaceSeparator = false;
            this.wr3BendingTextBox.ComplexUnitOnEnd = false;
            this.wr3BendingTextBox.CorrectValue = "";
            this.wr3BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr3BendingTextBox.Epsilon = 0;
            this.wr3BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr3BendingTextBox, "wr3BendingTextBox");
            this.wr3BendingTextBox.MaxTokens = 0;
            this.wr3BendingTextBox.MinTokens = 0;
            this.wr3BendingTextBox.Name = "wr3BendingTextBox";
            this.wr3BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr3BendingTextBox.OriginalTextOnEnter = true;
            this.wr3BendingTextBox.RangeMax = 0;
            this.wr3BendingTextBox.RangeMin = 0;
            this.wr3BendingTextBox.RememberCorrect = true;
            this.wr3BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr3BendingTextBox.RoundingIncrement = 0.01D;
            this.wr3BendingTextBox.Separator = ",";
            // 
            // wr2BendingTextBox
            // 
            this.wr2BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr2BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr2BendingTextBox.Complex = false;
            this.wr2BendingTextBox.ComplexSeparator = "\u00A0";
            this.wr2BendingTextBox.ComplexSpaceSeparator = false;
            this.wr2BendingTextBox.ComplexUnitOnEnd = false;
            this.wr2BendingTextBox.CorrectValue = "";
            this.wr2BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr2BendingTextBox.Epsilon = 0;
            this.wr2BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr2BendingTextBox, "wr2BendingTextBox");
            this.wr2BendingTextBox.MaxTokens = 0;
            this.wr2BendingTextBox.MinTokens = 0;
            this.wr2BendingTextBox.Name = "wr2BendingTextBox";
            this.wr2BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr2BendingTextBox.OriginalTextOnEnter = true;
            this.wr2BendingTextBox.RangeMax = 0;
            this.wr2BendingTextBox.RangeMin = 0;
            this.wr2BendingTextBox.RememberCorrect = true;
            this.wr2BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr2BendingTextBox.RoundingIncrement = 0.01D;
            this.wr2BendingTextBox.Separator = ",";
            // 
            // wr1BendingTextBox
            // 
            this.wr1BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wr1BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wr1BendingTextBox.Complex = false;
            this.wr1BendingTextBox.ComplexSeparator = "\u00A0";
            this.wr1BendingTextBox.ComplexSpaceSeparator = false;
            this.wr1BendingTextBox.ComplexUnitOnEnd = false;
            this.wr1BendingTextBox.CorrectValue = "";
            this.wr1BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wr1BendingTextBox.Epsilon = 0;
            this.wr1BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wr1BendingTextBox, "wr1BendingTextBox");
            this.wr1BendingTextBox.MaxTokens = 0;
            this.wr1BendingTextBox.MinTokens = 0;
            this.wr1BendingTextBox.Name = "wr1BendingTextBox";
            this.wr1BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wr1BendingTextBox.OriginalTextOnEnter = true;
            this.wr1BendingTextBox.RangeMax = 0;
            this.wr1BendingTextBox.RangeMin = 0;
            this.wr1BendingTextBox.RememberCorrect = true;
            this.wr1BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wr1BendingTextBox.RoundingIncrement = 0.01D;
            this.wr1BendingTextBox.Separator = ",";
            // 
            // wt4BendingTextBox
            // 
            this.wt4BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt4BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt4BendingTextBox.Complex = false;
            this.wt4BendingTextBox.ComplexSeparator = "\u00A0";
            this.wt4BendingTextBox.ComplexSpaceSeparator = false;
            this.wt4BendingTextBox.ComplexUnitOnEnd = false;
            this.wt4BendingTextBox.CorrectValue = "";
            this.wt4BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt4BendingTextBox.Epsilon = 0;
            this.wt4BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt4BendingTextBox, "wt4BendingTextBox");
            this.wt4BendingTextBox.MaxTokens = 0;
            this.wt4BendingTextBox.MinTokens = 0;
            this.wt4BendingTextBox.Name = "wt4BendingTextBox";
            this.wt4BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt4BendingTextBox.OriginalTextOnEnter = true;
            this.wt4BendingTextBox.RangeMax = 0;
            this.wt4BendingTextBox.RangeMin = 0;
            this.wt4BendingTextBox.RememberCorrect = true;
            this.wt4BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt4BendingTextBox.RoundingIncrement = 0.01D;
            this.wt4BendingTextBox.Separator = ",";
            // 
            // wt3BendingTextBox
            // 
            this.wt3BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt3BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt3BendingTextBox.Complex = false;
            this.wt3BendingTextBox.ComplexSeparator = "\u00A0";
            this.wt3BendingTextBox.ComplexSpaceSeparator = false;
            this.wt3BendingTextBox.ComplexUnitOnEnd = false;
            this.wt3BendingTextBox.CorrectValue = "";
            this.wt3BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt3BendingTextBox.Epsilon = 0;
            this.wt3BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt3BendingTextBox, "wt3BendingTextBox");
            this.wt3BendingTextBox.MaxTokens = 0;
            this.wt3BendingTextBox.MinTokens = 0;
            this.wt3BendingTextBox.Name = "wt3BendingTextBox";
            this.wt3BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt3BendingTextBox.OriginalTextOnEnter = true;
            this.wt3BendingTextBox.RangeMax = 0;
            this.wt3BendingTextBox.RangeMin = 0;
            this.wt3BendingTextBox.RememberCorrect = true;
            this.wt3BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt3BendingTextBox.RoundingIncrement = 0.01D;
            this.wt3BendingTextBox.Separator = ",";
            // 
            // wt2BendingTextBox
            // 
            this.wt2BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt2BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt2BendingTextBox.Complex = false;
            this.wt2BendingTextBox.ComplexSeparator = "\u00A0";
            this.wt2BendingTextBox.ComplexSpaceSeparator = false;
            this.wt2BendingTextBox.ComplexUnitOnEnd = false;
            this.wt2BendingTextBox.CorrectValue = "";
            this.wt2BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt2BendingTextBox.Epsilon = 0;
            this.wt2BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt2BendingTextBox, "wt2BendingTextBox");
            this.wt2BendingTextBox.MaxTokens = 0;
            this.wt2BendingTextBox.MinTokens = 0;
            this.wt2BendingTextBox.Name = "wt2BendingTextBox";
            this.wt2BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt2BendingTextBox.OriginalTextOnEnter = true;
            this.wt2BendingTextBox.RangeMax = 0;
            this.wt2BendingTextBox.RangeMin = 0;
            this.wt2BendingTextBox.RememberCorrect = true;
            this.wt2BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt2BendingTextBox.RoundingIncrement = 0.01D;
            this.wt2BendingTextBox.Separator = ",";
            // 
            // wt1BendingTextBox
            // 
            this.wt1BendingTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.wt1BendingTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.wt1BendingTextBox.Complex = false;
            this.wt1BendingTextBox.ComplexSeparator = "\u00A0";
            this.wt1BendingTextBox.ComplexSpaceSeparator = false;
            this.wt1BendingTextBox.ComplexUnitOnEnd = false;
            this.wt1BendingTextBox.CorrectValue = "";
            this.wt1BendingTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.wt1BendingTextBox.Epsilon = 0;
            this.wt1BendingTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.wt1BendingTextBox, "wt1BendingTextBox");
            this.wt1BendingTextBox.MaxTokens = 0;
            this.wt1BendingTextBox.MinTokens = 0;
            this.wt1BendingTextBox.Name = "wt1BendingTextBox";
            this.wt1BendingTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.wt1BendingTextBox.OriginalTextOnEnter = true;
            this.wt1BendingTextBox.RangeMax = 0;
            this.wt1BendingTextBox.RangeMin = 0;
            this.wt1BendingTextBox.RememberCorrect = true;
            this.wt1BendingTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.wt1BendingTextBox.RoundingIncrement = 0.01D;
            this.wt1BendingTextBox.Separator = ",";
            // 
            // ConnCategoryLabel
            // 
            resources.ApplyResources(this.ConnCategoryLabel, "ConnCategoryLabel");
            this.ConnCategoryLabel.Name = "ConnCategoryLabel";
            // 
            // FricFactorLabel
            // 
            resources.ApplyResources(this.FricFactorLabel, "FricFactorLabel");
            this.FricFactorLabel.Name = "FricFactorLabel";
            // 
            // ConnCategoryComboBox
            // 
            this.ConnCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConnCategoryComboBox.FormattingEnabled = true;
            this.ConnCategoryComboBox.Items.AddRange(new object[] {
            resources.GetString("ConnCategoryComboBox.Items"),
            resources.GetString("ConnCategoryComboBox.Items1"),
            resources.GetString("ConnCategoryComboBox.Items2")});
            resources.ApplyResources(this.ConnCategoryComboBox, "ConnCategoryComboBox");
            this.ConnCategoryComboBox.Name = "ConnCategoryComboBox";
            this.ConnCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.ConnCategoryComboBox_SelectedIndexChanged);
            // 
            // miTextBox
            // 
            this.miTextBox.BackColor = System.Drawing.Color.LightCoral;
            this.miTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.miTextBox.Complex = false;
            this.miTextBox.ComplexSeparator = "\u00A0";
            this.miTextBox.ComplexSpaceSeparator = false;
            this.miTextBox.ComplexUnitOnEnd = false;
            this.miTextBox.CorrectValue = "";
            this.miTextBox.DataType = REX.Controls.Common.EControlType.Double;
            this.miTextBox.Epsilon = 0;
            this.miTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.miTextBox, "miTextBox");
            this.miTextBox.MaxTokens = 0;
            this.miTextBox.MinTokens = 0;
            this.miTextBox.Name = "miTextBox";
            this.miTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.miTextBox.OriginalTextOnEnter = true;
            this.miTextBox.RangeMax = 0;
            this.miTextBox.RangeMin = 0;
            this.miTextBox.RememberCorrect = true;
            this.miTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.miTextBox.RoundingIncrement = 0.01D;
            this.miTextBox.Separator = ",";
            // 
            // ConditionalFactorLabel
            // 
            resources.ApplyResources(this.ConditionalFactorLabel, "ConditionalFactorLabel");
            this.ConditionalFactorLabel.Name = "ConditionalFactorLabel";
            // 
            // alfasTextBox
            // 
            this.alfasTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.alfasTextBox.ColorBackgroundDisabled = System.Drawing.SystemColors.Control;
            this.alfasTextBox.Complex = false;
            this.alfasTextBox.ComplexSeparator = "\u00A0";
            this.alfasTextBox.ComplexSpaceSeparator = false;
            this.alfasTextBox.ComplexUnitOnEnd = false;
            this.alfasTextBox.CorrectValue = "";
            this.alfasTextBox.DataType = REX.Controls.Common.EControlType.Angle;
            this.alfasTextBox.Epsilon = 0;
            this.alfasTextBox.InvalidCharacters = "";
            resources.ApplyResources(this.alfasTextBox, "alfasTextBox");
            this.alfasTextBox.MaxTokens = 0;
            this.alfasTextBox.MinTokens = 0;
            this.alfasTextBox.Name = "alfasTextBox";
            this.alfasTextBox.OnDisableAction = REX.Controls.Common.EOnDisable.Hide;
            this.alfasTextBox.OriginalTextOnEnter = true;
            this.alfasTextBox.RangeMax = 0;
            this.alfasTextBox.RangeMin = 0;
            this.alfasTextBox.RememberCorrect = true;
            this.alfasTextBox.RoundingFractional = REX.Controls.Common.EFractialRound.Exact;
            this.alfasTextBox.RoundingIncrement = 1E-08D;
            this.alfasTextBox.Separator = ".";
            // 
            // mikroIndexLabel
            // 
            resources.ApplyResources(this.mikroIndexLabel, "mikroIndexLabel");
            this.mikroIndexLabel.IndexCoeff = 0.9D;
            this.mikroIndexLabel.LeftAlign = false;
            this.mikroIndexLabel.Name = "mikroIndexLabel";
            // 
            // alphasIndexLabel
            // 
            resources.ApplyResources(this.alphasIndexLabel, "alphasIndexLabel");
            this.alphasIndexLabel.IndexCoeff = 0.9D;
            this.alphasIndexLabel.LeftAlign = false;
            this.alphasIndexLabel.Name = "alphasIndexLabel";
            // 
            // MultiLoadCheckBox
            // 
            resources.ApplyResources(this.MultiLoadCheckBox, "MultiLoadCheckBox");
            this.MultiLoadCheckBox.Name = "MultiLoadCheckBox";
            this.MultiLoadCheckBox.UseVisualStyleBackColor = true;
            this.MultiLoadCheckBox.CheckedChanged += new System.EventHandler(this.MultiLoadCheckBox_CheckedChanged);
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.Image = global::REX.DSteelConnB2CEP.Properties.Resources.BMP_paramsPN90_omega;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // UserControlCodeParamsPN90
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.MultiLoadCheckBox);
            this.Controls.Add(this.alphasIndexLabel);
            this.Controls.Add(this.mikroIndexLabel);
            this.Controls.Add(this.alfasTextBox);
            this.Controls.Add(this.ConditionalFactorLabel);
            this.Controls.Add(this.miTextBox);
            this.Controls.Add(this.ConnCategoryComboBox);
            this.Controls.Add(this.FricFactorLabel);
            this.Controls.Add(this.ConnCategoryLabel);
            this.Controls.Add(this.LoadDistribiuteGroupBox);
            this.Name = "UserControlCodeParamsPN90";
            this.LoadDistribiuteGroupBox.ResumeLayout(false);
            this.LoadDistribiuteGroupBox.PerformLayout();
            this.TensionGroupBox.ResumeLayout(false);
            this.TensionGroupBox.PerformLayout();
            this.BendingGroupBox.ResumeLayout(false);
            this.BendingGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
