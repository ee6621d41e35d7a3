/*
 * A masonry panel that derives a factor q from the user's choices and stores it for the x, y or z
 * direction. One of three type buttons picks a multiplier of 2.0, 2.5 or 3.0. Types 1 and 2 also
 * enable a sub-type group whose checked button fixes alpha, and type 3 uses 1.3. q0 is alpha times
 * the multiplier, and q is q0 times Kr, which is 1.0 when the regularity box is checked and 0.8
 * otherwise. Each value is kept both in an edit box registered with the extension's DFM and in the
 * shared Data object, and the Update methods must run in the order Kr, alpha, q0, q because each
 * one reads its inputs back from the DFM. Check boxes switch alpha and q between derived and
 * manual entry, SetData and SetDialog move the state between the panel and Data, and the save
 * buttons refresh the chain before storing q with notes and a ductility class.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RDBLL = Autodesk.REX.Framework;
using REX.Common;
using REX.Controls;
using REX.Controls.Forms;
using REX.Controls.Common;
using REX.Common.Forms;
using REX.NTC2008QCalculator.Resources.Strings;

namespace REX.NTC2008QCalculator.Resources.Dialogs
{
    /// <summary>
    /// Summary description for SubControlMasonry.
    /// </summary>
    public class SubControlMasonry : REXExtensionControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the four edit boxes and the regularity and automatic-mode check boxes.
        /// </summary>
        private GroupBox groupBoxMasonryParameters;
        private CheckBox checkBoxMasonryAutoAlfa;
        private Label label18;
        private Label label15;
        private CheckBox checkBoxMasonryReg;
        private CheckBox checkBoxMasonryAutoQ;
        private Label label16;
        private Label label17;
        /// <summary>
        /// Sub-types for type 2, giving alpha 1.3 or 1.5. The box is enabled only while type 2 is
        /// selected.
        /// </summary>
        private GroupBox groupBoxMasonryReinforced;
        private RadioButton radioButtonMasonryGroup2bType2;
        private RadioButton radioButtonMasonryGroup2bType1;
        /// <summary>
        /// Sub-types for type 1, giving alpha 1.4 or 1.8. The box is enabled only while type 1 is
        /// selected.
        /// </summary>
        private GroupBox groupBoxMasonryOrdinary;
        private RadioButton radioButtonMasonryGroup2aType2;
        private RadioButton radioButtonMasonryGroup2aType1;
        /// <summary>
        /// The three buttons share this container, so checking one clears the other two.
        /// </summary>
        private GroupBox groupBoxMasonryType;
        private RadioButton radioButtonMasonryGroup1Type2;
        private RadioButton radioButtonMasonryGroup1Type3;
        private RadioButton radioButtonMasonryGroup1Type1;
        private Button buttonSaveQx;
        private Button buttonSaveQz;
        private Button buttonSaveQy;
        /// <summary>
        /// Read-only box whose value is written only by UpdateKr.
        /// </summary>
        private REXEditBox rexEditBoxMasonryKr;
        /// <summary>
        /// Accepts entries only while automatic alpha is off. The DFM bounds are 1.0 to 2.5.
        /// </summary>
        private REXEditBox rexEditBoxMasonryAlfauAlfa1;
        private REXEditBox rexEditBoxMasonryQ0;
        /// <summary>
        /// Holds q for both horizontal directions. Qx and Qy are both read from it when they are
        /// saved.
        /// </summary>
        private REXEditBox rexEditBoxMasonryQxy;

        /// <summary>
        /// Each value is held twice, in the edit box under its DFM string key and in Data. Every
        /// Update method writes both so they stay equal.
        /// </summary>
        public SubControlMasonry(REXExtension Ext)
            : base(Ext)
        {
            // Each designer default Checked value is assigned before that control's handler is
            // attached, so no handler runs here before the DFM keys below exist.
            InitializeComponent();

            // From here on, the string key is how every method reads and writes the box through
            // GetDataBase and SetDataBase.
            ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryKr, "MasonryKr", EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryAlfauAlfa1, "MasonryAlfauAlfa1", EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryQ0, "MasonryQ0", EUnitType.Other_Coefficient, 1);
            ThisExtension.DFM.AddUnitObject(rexEditBoxMasonryQxy, "MasonryQxy", EUnitType.Other_Coefficient, 1);
            // These bounds apply only to alpha and to the manually entered q. Kr and q0 are always
            // derived.
            ThisExtension.DFM.SetBaseMinValue("MasonryAlfauAlfa1", true, 1.0);
            ThisExtension.DFM.SetBaseMaxValue("MasonryAlfauAlfa1", true, 2.5);
            ThisExtension.DFM.SetBaseMinValue("MasonryQxy", true, 1.0);
            ThisExtension.DFM.SetBaseMaxValue("MasonryQxy", true, 100.0);

            // With the designer defaults (regular, Group1Type1, first ordinary sub-type, automatic
            // alpha and q) this gives Kr 1.0, alpha 1.4, q0 2.8 and q 2.8.
            UpdateKr();
            // The order matters: UpdateQ0 reads the alpha that this call has just written to the
            // DFM.
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        /// <summary>
        /// Casts the framework extension to this calculator's Extension type so that its Data
        /// object can be reached. A different runtime type would make the cast throw.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        /// <summary>
        /// Copies the panel state into Data, then re-derives the automatic values so that Data and
        /// the edit boxes agree.
        /// </summary>
        public void SetData()
        {
            // Writes into the same Data instance that every Update method and handler in this
            // class writes to.
            Data data = ThisMainExtension.Data;
            // All seven flags are copied, so Data keeps the same pattern of checked buttons,
            // including the cleared sub-types of an inactive group.
            data.MasonryGroup1Type1 = (radioButtonMasonryGroup1Type1.Checked);
            data.MasonryGroup1Type2 = (radioButtonMasonryGroup1Type2.Checked);
            data.MasonryGroup1Type3 = (radioButtonMasonryGroup1Type3.Checked);

            data.MasonryGroup2aType1 = (radioButtonMasonryGroup2aType1.Checked);
            data.MasonryGroup2aType2 = (radioButtonMasonryGroup2aType2.Checked);
            data.MasonryGroup2bType1 = (radioButtonMasonryGroup2bType1.Checked);
            data.MasonryGroup2bType2 = (radioButtonMasonryGroup2bType2.Checked);

            data.MasonryReg = checkBoxMasonryReg.Checked;
            data.MasonryAutoAlfa = checkBoxMasonryAutoAlfa.Checked;
            data.MasonryAutoQxy = checkBoxMasonryAutoQ.Checked;

            // Kr is read here, but UpdateKr below resets it from the regularity check box.
            data.MasonryKr = ThisExtension.DFM.GetDataBase("MasonryKr");
            // Runs before the q0 read below and the Update calls, so that a manual alpha that was
            // accepted is in the DFM when UpdateQ0 reads it.
            SetDataAlfauAlfa1();
            // Like Kr above, q0 is overwritten a few lines later by UpdateQ0.
            data.MasonryQ0 = ThisExtension.DFM.GetDataBase("MasonryQ0");
            SetDataQxy();

            // In manual mode UpdateAlfauAlfa1 and UpdateQxy change nothing, so the manual values
            // accepted above survive this refresh.
            UpdateKr();
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        /// <summary>
        /// Called only from SetData. It applies the same accept-or-revert rule as
        /// rexEditBoxManAlfauAlfa1_Leave.
        /// </summary>
        private void SetDataAlfauAlfa1()
        {
            Data data = ThisMainExtension.Data;

            // An invalid or empty entry is discarded by writing the last accepted value back into
            // the box. Only a valid entry updates Data.
            if (rexEditBoxMasonryAlfauAlfa1.ControlState != EControlState.eOK || rexEditBoxMasonryAlfauAlfa1.Text == "")
                ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", data.MasonryAlfauAlfa1);
            else data.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");
        }

        /// <summary>
        /// Called only from SetData. It applies the same rule as rexEditBoxQxy_Leave.
        /// </summary>
        private void SetDataQxy()
        {
            Data data = ThisMainExtension.Data;

            // In automatic mode UpdateQxy owns the value, so the box contents are not read.
            if (!checkBoxMasonryAutoQ.Checked)
            {
                if (rexEditBoxMasonryQxy.ControlState != EControlState.eOK || rexEditBoxMasonryQxy.Text == "")
                    ThisExtension.DFM.SetDataBase("MasonryQxy", data.MasonryQxy);
                else data.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
            }
        }

        /// <summary>
        /// Reverses SetData by restoring every control from Data and then re-deriving the automatic
        /// values.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;

            // Snapshot the manual values first. The Checked assignments below fire the
            // CheckedChanged handlers, which run UpdateAlfauAlfa1 and UpdateQxy and would
            // overwrite both values with derived ones.
            double oldMasonryQxy = data.MasonryQxy;
            double oldMasonryAlfauAlfa1 = data.MasonryAlfauAlfa1;

            // Each assignment fires its handler only when the value actually changes. Checking a
            // type button runs that type's handler, which selects a default sub-type.
            radioButtonMasonryGroup1Type1.Checked = data.MasonryGroup1Type1;
            radioButtonMasonryGroup1Type2.Checked = data.MasonryGroup1Type2;
            radioButtonMasonryGroup1Type3.Checked = data.MasonryGroup1Type3;

            // The sub-type lines come after the type lines so that the stored sub-type replaces
            // the default just chosen by the type handler. For example, with stored 2aType2,
            // 2aType1 is cleared here and 2aType2 is checked.
            radioButtonMasonryGroup2aType1.Checked = data.MasonryGroup2aType1;
            radioButtonMasonryGroup2aType2.Checked = data.MasonryGroup2aType2;
            radioButtonMasonryGroup2bType1.Checked = data.MasonryGroup2bType1;
            radioButtonMasonryGroup2bType2.Checked = data.MasonryGroup2bType2;

            checkBoxMasonryReg.Checked = data.MasonryReg;
            // AutoQ is restored before AutoAlfa because the AutoAlfa handler ends by running
            // UpdateQxy, which must already see the restored q mode.
            checkBoxMasonryAutoQ.Checked = data.MasonryAutoQxy;
            checkBoxMasonryAutoAlfa.Checked = data.MasonryAutoAlfa;

            // This runs even when no check box changed, so the derived values never depend on
            // whether any handler fired.
            UpdateKr();
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();

            // Pushes the Data values into the edit boxes. This must follow the Update calls so
            // that automatic values are shown as derived.
            ThisExtension.DFM.SetDataBase("MasonryKr", data.MasonryKr);
            ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", data.MasonryAlfauAlfa1);
            ThisExtension.DFM.SetDataBase("MasonryQ0", data.MasonryQ0);
            ThisExtension.DFM.SetDataBase("MasonryQxy", data.MasonryQxy);

            // In manual mode the snapshot wins over whatever the handlers and Update calls derived
            // while the controls were being restored.
            if (!checkBoxMasonryAutoQ.Checked)
            {
                data.MasonryQxy = oldMasonryQxy;
                // The box is reset along with Data so that the pair stays equal.
                ThisExtension.DFM.SetDataBase("MasonryQxy", oldMasonryQxy);
            }
            if (!checkBoxMasonryAutoAlfa.Checked)
            {
                data.MasonryAlfauAlfa1 = oldMasonryAlfauAlfa1;
                ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", oldMasonryAlfauAlfa1);
            }
        }

        /// <summary>
        /// Clearing a checked button fires its CheckedChanged handler, which runs the alpha, q0 and
        /// q chain once more.
        /// </summary>
        private void UncheckMasonryOrdinary()
        {
            radioButtonMasonryGroup2aType1.Checked = false;
            radioButtonMasonryGroup2aType2.Checked = false;
        }

        private void UncheckMasonryReinforced()
        {
            radioButtonMasonryGroup2bType1.Checked = false;
            radioButtonMasonryGroup2bType2.Checked = false;
        }

        private void UncheckMuraturaPanel()
        {
            // The two sub-type group boxes are separate containers, so checking a button in one
            // does not clear the other. Both are cleared and disabled here, and the caller
            // re-enables the one that applies.
            UncheckMasonryOrdinary();
            UncheckMasonryReinforced();

            // Disabling the boxes is what makes UpdateAlfauAlfa1 ignore their buttons, because it
            // tests Enabled as well as Checked.
            groupBoxMasonryOrdinary.Enabled = false;
            groupBoxMasonryReinforced.Enabled = false;
        }

        /// <summary>
        /// Always called before UpdateQ0 and UpdateQxy in a full refresh, because UpdateQxy reads
        /// Kr back from the DFM.
        /// </summary>
        private void UpdateKr()
        {
            Data data = ThisMainExtension.Data;

            // Kr is 1.0 for a regular building and 0.8 otherwise. Its edit box is read-only, so
            // this method is the only source.
            if (checkBoxMasonryReg.Checked)
            {
                ThisExtension.DFM.SetDataBase("MasonryKr", 1.0);
                data.MasonryKr = 1.0;
            }
            else
            {
                ThisExtension.DFM.SetDataBase("MasonryKr", 0.8);
                data.MasonryKr = 0.8;
            }
        }

        /// <summary>
        /// Does nothing while automatic alpha is off, so a manual alpha is never overwritten. The
        /// tests are separate ifs rather than else-ifs, and only one of them matches, because each
        /// sub-type box allows a single checked button and the inactive box is disabled.
        /// </summary>
        private void UpdateAlfauAlfa1()
        {
            Data data = ThisMainExtension.Data;

            if (checkBoxMasonryAutoAlfa.Checked)
            {
                // Enabled is false for a button whose group box is disabled, so a leftover
                // sub-type in the inactive group is ignored. Types 1 and 2 take alpha only from
                // their sub-type, while type 3 has its own value. If nothing matches, the previous
                // alpha stays.
                if (radioButtonMasonryGroup2aType1.Checked && radioButtonMasonryGroup2aType1.Enabled)
                {
                    ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.4);
                    data.MasonryAlfauAlfa1 = 1.4;
                }
                // Example: type 1 with this sub-type gives alpha 1.8, then q0 = 1.8 × 2.0 = 3.6.
                if (radioButtonMasonryGroup2aType2.Checked && radioButtonMasonryGroup2aType2.Enabled)
                {
                    ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.8);
                    data.MasonryAlfauAlfa1 = 1.8;
                }
                if (radioButtonMasonryGroup2bType1.Checked && radioButtonMasonryGroup2bType1.Enabled)
                {
                    ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.3);
                    data.MasonryAlfauAlfa1 = 1.3;
                }
                // Example: type 2 with this sub-type gives alpha 1.5, then q0 = 1.5 × 2.5 = 3.75.
                if (radioButtonMasonryGroup2bType2.Checked && radioButtonMasonryGroup2bType2.Enabled)
                {
                    ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.5);
                    data.MasonryAlfauAlfa1 = 1.5;
                }
                // Type 3 disables both sub-type boxes, so this is the only test that can match for
                // it.
                if (radioButtonMasonryGroup1Type3.Checked && radioButtonMasonryGroup1Type3.Enabled)
                {
                    ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", 1.3);
                    data.MasonryAlfauAlfa1 = 1.3;
                }
            }
        }

        private void UpdateQ0()
        {
            // Stays 0 if no type is checked, and that 0 then carries through to q.
            double dQ0 = 0.0;

            if (radioButtonMasonryGroup1Type1.Checked)
            {
                // Reads alpha from the DFM, not from Data, so the edit box must already hold the
                // current alpha. With none of the three types checked, q0 stays 0. Example:
                // Group1Type1 with alpha 1.8 gives q0 = 3.6.
                dQ0 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1") * 2.0;
            }
            if (radioButtonMasonryGroup1Type2.Checked)
            {
                dQ0 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1") * 2.5;
            }
            // Example: alpha 1.3 gives q0 = 1.3 × 3.0 = 3.9.
            if (radioButtonMasonryGroup1Type3.Checked)
            {
                dQ0 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1") * 3.0;
            }

            // Writing the DFM as well as Data is required, because UpdateQxy reads q0 from the
            // DFM.
            ThisExtension.DFM.SetDataBase("MasonryQ0", dQ0);
            ThisMainExtension.Data.MasonryQ0 = dQ0;
        }

        /// <summary>
        /// The handler does not test Checked, so it also runs when this button is cleared by a
        /// switch to another type. The handler of the newly checked type then resets the panel for
        /// that type.
        /// </summary>
        private void radioButtonMasonryGroup1Type1_CheckedChanged(object sender, EventArgs e)
        {
            UncheckMuraturaPanel();

            // Only the ordinary group is re-enabled, so its buttons pass the Enabled test in
            // UpdateAlfauAlfa1.
            groupBoxMasonryOrdinary.Enabled = true;
            // Selecting a sub-type at once keeps UpdateAlfauAlfa1 from finding no match and
            // keeping a stale alpha.
            radioButtonMasonryGroup2aType1.Checked = true;

            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void radioButtonMasonryGroup1Type2_CheckedChanged(object sender, EventArgs e)
        {
            UncheckMuraturaPanel();

            // Example with the default sub-type and regularity on: alpha 1.3, q0 = 1.3 × 2.5 =
            // 3.25, q = 3.25.
            groupBoxMasonryReinforced.Enabled = true;
            radioButtonMasonryGroup2bType1.Checked = true;

            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void radioButtonMasonryGroup1Type3_CheckedChanged(object sender, EventArgs e)
        {
            // Both sub-type boxes stay disabled, so alpha comes only from the type 3 test in
            // UpdateAlfauAlfa1.
            UncheckMuraturaPanel();

            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        /// <summary>
        /// Alpha is not recomputed because regularity does not enter it. Example: q0 2.8 with the
        /// box cleared gives Kr 0.8 and q 2.24.
        /// </summary>
        private void checkBoxMasonryReg_CheckedChanged(object sender, EventArgs e)
        {
            UpdateKr();
            UpdateQ0();
            UpdateQxy();
        }

        /// <summary>
        /// Like the other sub-type handlers, this runs both when the button is checked and when it
        /// is cleared. Repeating the chain gives the same result each time.
        /// </summary>
        private void radioButtonMasonryGroup2aType1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void radioButtonMasonryGroup2aType2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void radioButtonMasonryGroup2bType1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void radioButtonMasonryGroup2bType2_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAlfauAlfa1();
            UpdateQ0();
            UpdateQxy();
        }

        private void checkBoxAutoAlfaMur_CheckedChanged(object sender, EventArgs e)
        {
            // When alpha turns automatic it is re-derived before q0 and q. When it turns manual,
            // the last value stays until the user edits it.
            if (checkBoxMasonryAutoAlfa.Checked)
            {
                UpdateAlfauAlfa1();
                // The box is disabled after the new alpha is written, while automatic alpha is on.
                rexEditBoxMasonryAlfauAlfa1.Enabled = false;
            }
            else
            {
                rexEditBoxMasonryAlfauAlfa1.Enabled = true;
            }
        
            // q0 and q are refreshed in both branches, so switching to manual re-derives them from
            // the alpha that is kept.
            UpdateQ0();
            UpdateQxy();
        }

        /// <summary>
        /// Same revert rule as SetDataAlfauAlfa1, followed by re-deriving q0 and q from the
        /// accepted alpha.
        /// </summary>
        private void rexEditBoxManAlfauAlfa1_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (rexEditBoxMasonryAlfauAlfa1.ControlState != EControlState.eOK || rexEditBoxMasonryAlfauAlfa1.Text == "")
                ThisExtension.DFM.SetDataBase("MasonryAlfauAlfa1", data.MasonryAlfauAlfa1);
            else data.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");

            // Runs even after a revert, which recomputes q0 and q from the restored alpha.
            UpdateQ0();
            UpdateQxy();
        }

        private void checkBoxMasonryAutoQ_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to automatic recomputes q at once. Switching to manual keeps the last
            // value as the starting point.
            if (checkBoxMasonryAutoQ.Checked)
            {
                // q is recomputed from the q0 and Kr already in the DFM. q0 itself is not
                // re-derived here.
                rexEditBoxMasonryQxy.Enabled = false;
                UpdateQxy();
            }
            else
            {
                rexEditBoxMasonryQxy.Enabled = true;
            }
        }

        /// <summary>
        /// Applies the revert rule only in manual mode. In automatic mode UpdateQxy owns the value.
        /// </summary>
        private void rexEditBoxQxy_Leave(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;

            if (!checkBoxMasonryAutoQ.Checked)
            {
                if (rexEditBoxMasonryQxy.ControlState != EControlState.eOK || rexEditBoxMasonryQxy.Text == "")
                    ThisExtension.DFM.SetDataBase("MasonryQxy", data.MasonryQxy);
                else data.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
            }
        }

        private void rexEditBoxManAlfauAlfa1_TextChanged(object sender, EventArgs e)
        {
            // The box is disabled while alpha is automatic, so values written by UpdateAlfauAlfa1
            // are not fed back here. Manual edits update q0 and q as they are typed.
            if (rexEditBoxMasonryAlfauAlfa1.Enabled)
            {
                Data data = ThisMainExtension.Data;

                // Text that is partial or invalid while being typed leaves Data unchanged. The
                // Leave handler later puts the last accepted value back in the box.
                if ((rexEditBoxMasonryAlfauAlfa1.ControlState == EControlState.eOK) && (rexEditBoxMasonryAlfauAlfa1.Text != ""))
                {
                    data.MasonryAlfauAlfa1 = ThisExtension.DFM.GetDataBase("MasonryAlfauAlfa1");
                    UpdateQ0();
                    UpdateQxy();
                }
            }
        }

        /// <summary>
        /// Maps the selected type to the ductility class stored alongside the saved factors.
        /// </summary>
        private void SaveDuctilityClass()
        {
            Data data = ThisMainExtension.Data;

            // With no type checked, the previous ductility class is kept.
            if (radioButtonMasonryGroup1Type1.Checked)
                data.ductilityClass = DuctilityClass.MasonryAnyReinf;
            else if (radioButtonMasonryGroup1Type2.Checked)
                data.ductilityClass = DuctilityClass.MasonryReinf;
            else if (radioButtonMasonryGroup1Type3.Checked)
                data.ductilityClass = DuctilityClass.MasonryReinfCapDes;
        }

        private void buttonSaveQx_Click(object sender, EventArgs e)
        {
            // Re-derive Kr, q0 and q so that the saved value and notes match the current
            // selection, in the order the DFM reads require.
            UpdateKr();
            UpdateQ0();
            UpdateQxy();

            Data data = ThisMainExtension.Data;

            // In manual mode UpdateQxy leaves the box alone, so the manually entered q is the
            // value saved.
            data.Qx = ThisExtension.DFM.GetDataBase("MasonryQxy");
            // The notes read Kr and q0 from Data, which the Update calls above have just
            // refreshed.
            data.QxNotes = MasonryNotes("Qx");

            // Every save button overwrites the one shared ductility class with the current type.
            SaveDuctilityClass();
        }

        /// <summary>
        /// Same sequence as buttonSaveQx_Click, but stores q and its notes for the y direction.
        /// </summary>
        private void buttonSaveQy_Click(object sender, EventArgs e)
        {
            UpdateKr();
            UpdateQ0();
            UpdateQxy();

            Data data = ThisMainExtension.Data;

            data.Qy = ThisExtension.DFM.GetDataBase("MasonryQxy");
            data.QyNotes = MasonryNotes("Qy");

            SaveDuctilityClass();
        }

        private void buttonSaveQz_Click(object sender, EventArgs e)
        {
            UpdateKr();
            UpdateQ0();
            UpdateQxy();

            Data data = ThisMainExtension.Data;

            // The vertical factor is fixed at 1.5 whatever is selected. The Update calls above
            // only refresh the panel.
            data.Qz = 1.5;
            // Unlike Qx and Qy, the notes here carry only the masonry name, with no type, Kr or
            // q0.
            data.QzNotes = Texts.Masonry_Name;

            SaveDuctilityClass();
        }

        private void rexEditBoxMasonryQxy_TextChanged(object sender, EventArgs e)
        {
            // Only manual entries are copied to Data. Automatic values are written by UpdateQxy
            // directly.
            if (!checkBoxMasonryAutoQ.Checked)
            {
                Data data = ThisMainExtension.Data;

                // Only valid, non-empty text is copied, so Data keeps the last good value while
                // the user is typing.
                if ((rexEditBoxMasonryQxy.ControlState == EControlState.eOK) && (rexEditBoxMasonryQxy.Text != ""))
                {
                    data.MasonryQxy = ThisExtension.DFM.GetDataBase("MasonryQxy");
                }
            }
        }

        private void UpdateQxy()
        {
            Data data = ThisMainExtension.Data;

            if (checkBoxMasonryAutoQ.Checked)
            {
                // Reads q0 and Kr from the DFM, so UpdateKr and UpdateQ0 must run first. Example:
                // q0 = 3.6 on a non-regular building (Kr = 0.8) gives q = 2.88. In manual mode
                // nothing is changed.
                double dQxy = ThisExtension.DFM.GetDataBase("MasonryQ0") * ThisExtension.DFM.GetDataBase("MasonryKr");
                // Writing the DFM is what lets the save buttons read q back with GetDataBase.
                ThisExtension.DFM.SetDataBase("MasonryQxy", dQxy);
                data.MasonryQxy = dQxy;
            }
        }

        /// <summary>
        /// Builds the note text from the checked type and sub-type plus the current Kr and q0 in
        /// Data.
        /// </summary>
        private string MasonryNotes(string qtype)
        {
            string groupTypeNotes = "";
            string separator = "; ";

            if (radioButtonMasonryGroup1Type1.Checked)
            {
                // The trailing space separates the type text from the sub-type text that follows.
                groupTypeNotes = Texts.Masonry_Group1_Type1 + " ";

                // If type 1 has no checked sub-type, only the type text and its space remain
                // before "Kr".
                if (radioButtonMasonryGroup2aType1.Checked)
                {
                    groupTypeNotes += Texts.Masonry_Group2_Type1 + separator;
                }
                else if (radioButtonMasonryGroup2aType2.Checked)
                {
                    groupTypeNotes += Texts.Masonry_Group2_Type2 + separator;
                }
            }
            else if (radioButtonMasonryGroup1Type2.Checked)
            {
                groupTypeNotes = Texts.Masonry_Group1_Type2 + " "; 

                // Type 2 uses its own sub-type texts, stored under the Group3 text keys.
                if (radioButtonMasonryGroup2bType1.Checked)
                {
                    groupTypeNotes += Texts.Masonry_Group3_Type1 + separator;
                }
                else if (radioButtonMasonryGroup2bType2.Checked)
                {
                    groupTypeNotes += Texts.Masonry_Group3_Type2 + separator;
                }
            }
            else if (radioButtonMasonryGroup1Type3.Checked)
            {
                // With no type checked, groupTypeNotes stays empty and the note starts at "Kr".
                groupTypeNotes = Texts.Masonry_Group1_Type3 + " "; 
            }

            Data data = ThisMainExtension.Data;

            // Example result: "<type> <sub-type>; Kr = 0.80; q0 = 3.60; ". Type 3 has no sub-type,
            // so its text is followed by a space only. string.Format uses the current culture, so
            // the decimal separator can be a comma.
            return groupTypeNotes + "Kr = " + string.Format("{0:0.00}", data.MasonryKr) + separator + "q0 = " + string.Format("{0:0.00}", data.MasonryQ0) + separator;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always called, so the base control releases its own resources on both paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlMasonry));
            groupBoxMasonryParameters = new System.Windows.Forms.GroupBox();
            rexEditBoxMasonryQxy = new REXEditBox();
            rexEditBoxMasonryQ0 = new REXEditBox();
            rexEditBoxMasonryAlfauAlfa1 = new REXEditBox();
            rexEditBoxMasonryKr = new REXEditBox();
            checkBoxMasonryAutoAlfa = new System.Windows.Forms.CheckBox();
            label18 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            checkBoxMasonryReg = new System.Windows.Forms.CheckBox();
            checkBoxMasonryAutoQ = new System.Windows.Forms.CheckBox();
            label16 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            groupBoxMasonryReinforced = new System.Windows.Forms.GroupBox();
            radioButtonMasonryGroup2bType2 = new System.Windows.Forms.RadioButton();
            radioButtonMasonryGroup2bType1 = new System.Windows.Forms.RadioButton();
            groupBoxMasonryOrdinary = new System.Windows.Forms.GroupBox();
            radioButtonMasonryGroup2aType2 = new System.Windows.Forms.RadioButton();
            radioButtonMasonryGroup2aType1 = new System.Windows.Forms.RadioButton();
            groupBoxMasonryType = new System.Windows.Forms.GroupBox();
            radioButtonMasonryGroup1Type2 = new System.Windows.Forms.RadioButton();
            radioButtonMasonryGroup1Type3 = new System.Windows.Forms.RadioButton();
            radioButtonMasonryGroup1Type1 = new System.Windows.Forms.RadioButton();
            buttonSaveQx = new System.Windows.Forms.Button();
            buttonSaveQz = new System.Windows.Forms.Button();
            buttonSaveQy = new System.Windows.Forms.Button();
            groupBoxMasonryParameters.SuspendLayout();
            groupBoxMasonryReinforced.SuspendLayout();
            groupBoxMasonryOrdinary.SuspendLayout();
            groupBoxMasonryType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMasonryParameters
            // 
            groupBoxMasonryParameters.AccessibleDescription = null;
            groupBoxMasonryParameters.AccessibleName = null;
            resources.ApplyResources(groupBoxMasonryParameters, "groupBoxMasonryParameters");
            groupBoxMasonryParameters.BackgroundImage = null;
            groupBoxMasonryParameters.Controls.Add(rexEditBoxMasonryQxy);
            groupBoxMasonryParameters.Controls.Add(rexEditBoxMasonryQ0);
            groupBoxMasonryParameters.Controls.Add(rexEditBoxMasonryAlfauAlfa1);
            groupBoxMasonryParameters.Controls.Add(rexEditBoxMasonryKr);
            groupBoxMasonryParameters.Controls.Add(checkBoxMasonryAutoAlfa);
            groupBoxMasonryParameters.Controls.Add(label18);
            groupBoxMasonryParameters.Controls.Add(label15);
            groupBoxMasonryParameters.Controls.Add(checkBoxMasonryReg);
            groupBoxMasonryParameters.Controls.Add(checkBoxMasonryAutoQ);
            groupBoxMasonryParameters.Controls.Add(label16);
            groupBoxMasonryParameters.Controls.Add(label17);
            resources.ApplyResources(groupBoxMasonryParameters, "groupBoxMasonryParameters");
            groupBoxMasonryParameters.Name = "groupBoxMasonryParameters";
            groupBoxMasonryParameters.TabStop = false;
            // 
            // rexEditBoxMasonryQxy
            // 
            rexEditBoxMasonryQxy.AccessibleDescription = null;
            rexEditBoxMasonryQxy.AccessibleName = null;
            resources.ApplyResources(rexEditBoxMasonryQxy, "rexEditBoxMasonryQxy");
            rexEditBoxMasonryQxy.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryQxy.BackgroundImage = null;
            rexEditBoxMasonryQxy.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxMasonryQxy.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryQxy.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxMasonryQxy.Complex = false;
            rexEditBoxMasonryQxy.ComplexSpaceSeparator = false;
            rexEditBoxMasonryQxy.ComplexUnitOnEnd = false;
            rexEditBoxMasonryQxy.CorrectValue = "";
            rexEditBoxMasonryQxy.DataType = EControlType.Real;
            resources.ApplyResources(rexEditBoxMasonryQxy, "rexEditBoxMasonryQxy");
            rexEditBoxMasonryQxy.Epsilon = 0D;
            rexEditBoxMasonryQxy.Font = null;
            rexEditBoxMasonryQxy.InvalidCharacters = Texts.Masonry_Group1_Type3;
            rexEditBoxMasonryQxy.MaxTokens = 0;
            rexEditBoxMasonryQxy.MinTokens = 0;
            rexEditBoxMasonryQxy.Name = "rexEditBoxMasonryQxy";
            rexEditBoxMasonryQxy.OnDisableAction = EOnDisable.EnableAndSelectAll;
            rexEditBoxMasonryQxy.OriginalTextOnEnter = false;
            rexEditBoxMasonryQxy.RangeMax = 0D;
            rexEditBoxMasonryQxy.RangeMin = 0D;
            rexEditBoxMasonryQxy.RememberCorrect = false;
            rexEditBoxMasonryQxy.RoundingFractional = EFractialRound.None;
            rexEditBoxMasonryQxy.RoundingIncrement = 1E-08D;
            rexEditBoxMasonryQxy.Separator = ".";
            rexEditBoxMasonryQxy.TextChanged += rexEditBoxMasonryQxy_TextChanged;
            rexEditBoxMasonryQxy.Leave += rexEditBoxQxy_Leave;
            // 
            // rexEditBoxMasonryQ0
            // 
            rexEditBoxMasonryQ0.AccessibleDescription = null;
            rexEditBoxMasonryQ0.AccessibleName = null;
            resources.ApplyResources(rexEditBoxMasonryQ0, "rexEditBoxMasonryQ0");
            rexEditBoxMasonryQ0.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryQ0.BackgroundImage = null;
            rexEditBoxMasonryQ0.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxMasonryQ0.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryQ0.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxMasonryQ0.Complex = false;
            rexEditBoxMasonryQ0.ComplexSpaceSeparator = false;
            rexEditBoxMasonryQ0.ComplexUnitOnEnd = false;
            rexEditBoxMasonryQ0.CorrectValue = "";
            rexEditBoxMasonryQ0.DataType = EControlType.Real;
            resources.ApplyResources(rexEditBoxMasonryQ0, "rexEditBoxMasonryQ0");
            rexEditBoxMasonryQ0.Epsilon = 0D;
            rexEditBoxMasonryQ0.Font = null;
            rexEditBoxMasonryQ0.InvalidCharacters = Texts.Masonry_Group1_Type3;
            rexEditBoxMasonryQ0.MaxTokens = 0;
            rexEditBoxMasonryQ0.MinTokens = 0;
            rexEditBoxMasonryQ0.Name = "rexEditBoxMasonryQ0";
            rexEditBoxMasonryQ0.OnDisableAction = EOnDisable.EnableAndSelectAll;
            rexEditBoxMasonryQ0.OriginalTextOnEnter = false;
            rexEditBoxMasonryQ0.RangeMax = 0D;
            rexEditBoxMasonryQ0.RangeMin = 0D;
            rexEditBoxMasonryQ0.RememberCorrect = false;
            rexEditBoxMasonryQ0.RoundingFractional = EFractialRound.None;
            rexEditBoxMasonryQ0.RoundingIncrement = 1E-08D;
            rexEditBoxMasonryQ0.Separator = ".";
            // 
            // rexEditBoxMasonryAlfauAlfa1
            // 
            rexEditBoxMasonryAlfauAlfa1.AccessibleDescription = null;
            rexEditBoxMasonryAlfauAlfa1.AccessibleName = null;
            resources.ApplyResources(rexEditBoxMasonryAlfauAlfa1, "rexEditBoxMasonryAlfauAlfa1");
            rexEditBoxMasonryAlfauAlfa1.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryAlfauAlfa1.BackgroundImage = null;
            rexEditBoxMasonryAlfauAlfa1.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxMasonryAlfauAlfa1.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryAlfauAlfa1.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxMasonryAlfauAlfa1.Complex = false;
            rexEditBoxMasonryAlfauAlfa1.ComplexSpaceSeparator = false;
            rexEditBoxMasonryAlfauAlfa1.ComplexUnitOnEnd = false;
            rexEditBoxMasonryAlfauAlfa1.CorrectValue = "";
            rexEditBoxMasonryAlfauAlfa1.DataType = EControlType.Real;
            resources.ApplyResources(rexEditBoxMasonryAlfauAlfa1, "rexEditBoxMasonryAlfauAlfa1");
            rexEditBoxMasonryAlfauAlfa1.Epsilon = 0D;
            rexEditBoxMasonryAlfauAlfa1.Font = null;
            rexEditBoxMasonryAlfauAlfa1.InvalidCharacters = Texts.Masonry_Group1_Type3;
            rexEditBoxMasonryAlfauAlfa1.MaxTokens = 0;
            rexEditBoxMasonryAlfauAlfa1.MinTokens = 0;
            rexEditBoxMasonryAlfauAlfa1.Name = "rexEditBoxMasonryAlfauAlfa1";
            rexEditBoxMasonryAlfauAlfa1.OnDisableAction = EOnDisable.EnableAndSelectAll;
            rexEditBoxMasonryAlfauAlfa1.OriginalTextOnEnter = false;
            rexEditBoxMasonryAlfauAlfa1.RangeMax = 0D;
            rexEditBoxMasonryAlfauAlfa1.RangeMin = 0D;
            rexEditBoxMasonryAlfauAlfa1.RememberCorrect = false;
            rexEditBoxMasonryAlfauAlfa1.RoundingFractional = EFractialRound.None;
            rexEditBoxMasonryAlfauAlfa1.RoundingIncrement = 1E-08D;
            rexEditBoxMasonryAlfauAlfa1.Separator = ".";
            rexEditBoxMasonryAlfauAlfa1.TextChanged += rexEditBoxManAlfauAlfa1_TextChanged;
            rexEditBoxMasonryAlfauAlfa1.Leave += rexEditBoxManAlfauAlfa1_Leave;
            // 
            // rexEditBoxMasonryKr
            // 
            rexEditBoxMasonryKr.AccessibleDescription = null;
            rexEditBoxMasonryKr.AccessibleName = null;
            resources.ApplyResources(rexEditBoxMasonryKr, "rexEditBoxMasonryKr");
            rexEditBoxMasonryKr.BackColor = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryKr.BackgroundImage = null;
            rexEditBoxMasonryKr.ColorBackgroundDisabled = System.Drawing.Color.LightGray;
            rexEditBoxMasonryKr.ColorBackgroundNeutral = System.Drawing.SystemColors.Window;
            rexEditBoxMasonryKr.ColorBackgroundStandard = System.Drawing.Color.LightGray;
            rexEditBoxMasonryKr.Complex = false;
            rexEditBoxMasonryKr.ComplexSpaceSeparator = false;
            rexEditBoxMasonryKr.ComplexUnitOnEnd = false;
            rexEditBoxMasonryKr.CorrectValue = "";
            rexEditBoxMasonryKr.DataType = EControlType.Real;
            resources.ApplyResources(rexEditBoxMasonryKr, "rexEditBoxMasonryKr");
            rexEditBoxMasonryKr.Epsilon = 0D;
            rexEditBoxMasonryKr.Font = null;
            rexEditBoxMasonryKr.InvalidCharacters = Texts.Masonry_Group1_Type3;
            rexEditBoxMasonryKr.MaxTokens = 0;
            rexEditBoxMasonryKr.MinTokens = 0;
            rexEditBoxMasonryKr.Name = "rexEditBoxMasonryKr";
            rexEditBoxMasonryKr.OnDisableAction = EOnDisable.EnableAndSelectAll;
            rexEditBoxMasonryKr.OriginalTextOnEnter = false;
            rexEditBoxMasonryKr.RangeMax = 0D;
            rexEditBoxMasonryKr.RangeMin = 0D;
            rexEditBoxMasonryKr.ReadOnly = true;
            rexEditBoxMasonryKr.RememberCorrect = false;
            rexEditBoxMasonryKr.RoundingFractional = EFractialRound.None;
            rexEditBoxMasonryKr.RoundingIncrement = 1E-08D;
            rexEditBoxMasonryKr.Separator = ".";
            // 
            // checkBoxMasonryAutoAlfa
            // 
            checkBoxMasonryAutoAlfa.AccessibleDescription = null;
            checkBoxMasonryAutoAlfa.AccessibleName = null;
            resources.ApplyResources(checkBoxMasonryAutoAlfa, "checkBoxMasonryAutoAlfa");
            checkBoxMasonryAutoAlfa.BackgroundImage = null;
            checkBoxMasonryAutoAlfa.Checked = true;
            checkBoxMasonryAutoAlfa.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxMasonryAutoAlfa.Font = null;
            checkBoxMasonryAutoAlfa.Name = "checkBoxMasonryAutoAlfa";
            checkBoxMasonryAutoAlfa.UseVisualStyleBackColor = true;
            checkBoxMasonryAutoAlfa.CheckedChanged += checkBoxAutoAlfaMur_CheckedChanged;
            // 
            // label18
            // 
            label18.AccessibleDescription = null;
            label18.AccessibleName = null;
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // label15
            // 
            label15.AccessibleDescription = null;
            label15.AccessibleName = null;
            resources.ApplyResources(label15, "label15");
            label15.Font = null;
            label15.Name = "label15";
            // 
            // checkBoxMasonryReg
            // 
            checkBoxMasonryReg.AccessibleDescription = null;
            checkBoxMasonryReg.AccessibleName = null;
            resources.ApplyResources(checkBoxMasonryReg, "checkBoxMasonryReg");
            checkBoxMasonryReg.BackgroundImage = null;
            checkBoxMasonryReg.Checked = true;
            checkBoxMasonryReg.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxMasonryReg.Font = null;
            checkBoxMasonryReg.Name = "checkBoxMasonryReg";
            checkBoxMasonryReg.UseVisualStyleBackColor = true;
            checkBoxMasonryReg.CheckedChanged += checkBoxMasonryReg_CheckedChanged;
            // 
            // checkBoxMasonryAutoQ
            // 
            checkBoxMasonryAutoQ.AccessibleDescription = null;
            checkBoxMasonryAutoQ.AccessibleName = null;
            resources.ApplyResources(checkBoxMasonryAutoQ, "checkBoxMasonryAutoQ");
            checkBoxMasonryAutoQ.BackgroundImage = null;
            checkBoxMasonryAutoQ.Checked = true;
            checkBoxMasonryAutoQ.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxMasonryAutoQ.Font = null;
            checkBoxMasonryAutoQ.Name = "checkBoxMasonryAutoQ";
            checkBoxMasonryAutoQ.UseVisualStyleBackColor = true;
            checkBoxMasonryAutoQ.CheckedChanged += checkBoxMasonryAutoQ_CheckedChanged;
            // 
            // label16
            // 
            label16.AccessibleDescription = null;
            label16.AccessibleName = null;
            resources.ApplyResources(label16, "label16");
            label16.Font = null;
            label16.Name = "label16";
            // 
            // label17
            // 
            label17.AccessibleDescription = null;
            label17.AccessibleName = null;
            resources.ApplyResources(label17, "label17");
            label17.Font = null;
            label17.Name = "label17";
            // 
            // groupBoxMasonryReinforced
            // 
            groupBoxMasonryReinforced.AccessibleDescription = null;
            groupBoxMasonryReinforced.AccessibleName = null;
            resources.ApplyResources(groupBoxMasonryReinforced, "groupBoxMasonryReinforced");
            groupBoxMasonryReinforced.BackgroundImage = null;
            groupBoxMasonryReinforced.Controls.Add(radioButtonMasonryGroup2bType2);
            groupBoxMasonryReinforced.Controls.Add(radioButtonMasonryGroup2bType1);
            groupBoxMasonryReinforced.Name = "groupBoxMasonryReinforced";
            groupBoxMasonryReinforced.TabStop = false;
            // 
            // radioButtonMasonryGroup2bType2
            // 
            radioButtonMasonryGroup2bType2.AccessibleDescription = null;
            radioButtonMasonryGroup2bType2.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup2bType2, "radioButtonMasonryGroup2bType2");
            radioButtonMasonryGroup2bType2.BackgroundImage = null;
            radioButtonMasonryGroup2bType2.Font = null;
            radioButtonMasonryGroup2bType2.Name = "radioButtonMasonryGroup2bType2";
            radioButtonMasonryGroup2bType2.TabStop = true;
            radioButtonMasonryGroup2bType2.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup2bType2.CheckedChanged += radioButtonMasonryGroup2bType2_CheckedChanged;
            // 
            // radioButtonMasonryGroup2bType1
            // 
            radioButtonMasonryGroup2bType1.AccessibleDescription = null;
            radioButtonMasonryGroup2bType1.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup2bType1, "radioButtonMasonryGroup2bType1");
            radioButtonMasonryGroup2bType1.BackgroundImage = null;
            radioButtonMasonryGroup2bType1.Font = null;
            radioButtonMasonryGroup2bType1.Name = "radioButtonMasonryGroup2bType1";
            radioButtonMasonryGroup2bType1.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup2bType1.CheckedChanged += radioButtonMasonryGroup2bType1_CheckedChanged;
            // 
            // groupBoxMasonryOrdinary
            // 
            groupBoxMasonryOrdinary.AccessibleDescription = null;
            groupBoxMasonryOrdinary.AccessibleName = null;
            resources.ApplyResources(groupBoxMasonryOrdinary, "groupBoxMasonryOrdinary");
            groupBoxMasonryOrdinary.BackgroundImage = null;
            groupBoxMasonryOrdinary.Controls.Add(radioButtonMasonryGroup2aType2);
            groupBoxMasonryOrdinary.Controls.Add(radioButtonMasonryGroup2aType1);
            groupBoxMasonryOrdinary.Name = "groupBoxMasonryOrdinary";
            groupBoxMasonryOrdinary.TabStop = false;
            // 
            // radioButtonMasonryGroup2aType2
            // 
            radioButtonMasonryGroup2aType2.AccessibleDescription = null;
            radioButtonMasonryGroup2aType2.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup2aType2, "radioButtonMasonryGroup2aType2");
            radioButtonMasonryGroup2aType2.BackgroundImage = null;
            radioButtonMasonryGroup2aType2.Font = null;
            radioButtonMasonryGroup2aType2.Name = "radioButtonMasonryGroup2aType2";
            radioButtonMasonryGroup2aType2.TabStop = true;
            radioButtonMasonryGroup2aType2.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup2aType2.CheckedChanged += radioButtonMasonryGroup2aType2_CheckedChanged;
            // 
            // radioButtonMasonryGroup2aType1
            // 
            radioButtonMasonryGroup2aType1.AccessibleDescription = null;
            radioButtonMasonryGroup2aType1.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup2aType1, "radioButtonMasonryGroup2aType1");
            radioButtonMasonryGroup2aType1.BackgroundImage = null;
            radioButtonMasonryGroup2aType1.Checked = true;
            radioButtonMasonryGroup2aType1.Font = null;
            radioButtonMasonryGroup2aType1.Name = "radioButtonMasonryGroup2aType1";
            radioButtonMasonryGroup2aType1.TabStop = true;
            radioButtonMasonryGroup2aType1.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup2aType1.CheckedChanged += radioButtonMasonryGroup2aType1_CheckedChanged;
            // 
            // groupBoxMasonryType
            // 
            groupBoxMasonryType.AccessibleDescription = null;
            groupBoxMasonryType.AccessibleName = null;
            resources.ApplyResources(groupBoxMasonryType, "groupBoxMasonryType");
            groupBoxMasonryType.BackgroundImage = null;
            groupBoxMasonryType.Controls.Add(radioButtonMasonryGroup1Type2);
            groupBoxMasonryType.Controls.Add(radioButtonMasonryGroup1Type3);
            groupBoxMasonryType.Controls.Add(radioButtonMasonryGroup1Type1);
            groupBoxMasonryType.Name = "groupBoxMasonryType";
            groupBoxMasonryType.TabStop = false;
            // 
            // radioButtonMasonryGroup1Type2
            // 
            radioButtonMasonryGroup1Type2.AccessibleDescription = null;
            radioButtonMasonryGroup1Type2.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup1Type2, "radioButtonMasonryGroup1Type2");
            radioButtonMasonryGroup1Type2.BackgroundImage = null;
            radioButtonMasonryGroup1Type2.Font = null;
            radioButtonMasonryGroup1Type2.Name = "radioButtonMasonryGroup1Type2";
            radioButtonMasonryGroup1Type2.TabStop = true;
            radioButtonMasonryGroup1Type2.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup1Type2.CheckedChanged += radioButtonMasonryGroup1Type2_CheckedChanged;
            // 
            // radioButtonMasonryGroup1Type3
            // 
            radioButtonMasonryGroup1Type3.AccessibleDescription = null;
            radioButtonMasonryGroup1Type3.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup1Type3, "radioButtonMasonryGroup1Type3");
            radioButtonMasonryGroup1Type3.BackgroundImage = null;
            radioButtonMasonryGroup1Type3.Font = null;
            radioButtonMasonryGroup1Type3.Name = "radioButtonMasonryGroup1Type3";
            radioButtonMasonryGroup1Type3.TabStop = true;
            radioButtonMasonryGroup1Type3.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup1Type3.CheckedChanged += radioButtonMasonryGroup1Type3_CheckedChanged;
            // 
            // radioButtonMasonryGroup1Type1
            // 
            radioButtonMasonryGroup1Type1.AccessibleDescription = null;
            radioButtonMasonryGroup1Type1.AccessibleName = null;
            resources.ApplyResources(radioButtonMasonryGroup1Type1, "radioButtonMasonryGroup1Type1");
            radioButtonMasonryGroup1Type1.BackgroundImage = null;
            radioButtonMasonryGroup1Type1.Checked = true;
            radioButtonMasonryGroup1Type1.Font = null;
            radioButtonMasonryGroup1Type1.Name = "radioButtonMasonryGroup1Type1";
            radioButtonMasonryGroup1Type1.TabStop = true;
            radioButtonMasonryGroup1Type1.UseVisualStyleBackColor = true;
            radioButtonMasonryGroup1Type1.CheckedChanged += radioButtonMasonryGroup1Type1_CheckedChanged;
            // 
            // buttonSaveQx
            // 
            buttonSaveQx.AccessibleDescription = null;
            buttonSaveQx.AccessibleName = null;
            resources.ApplyResources(buttonSaveQx, "buttonSaveQx");
            buttonSaveQx.BackgroundImage = null;
            buttonSaveQx.Font = null;
            buttonSaveQx.Name = "buttonSaveQx";
            buttonSaveQx.UseVisualStyleBackColor = true;
            buttonSaveQx.Click += buttonSaveQx_Click;
            // 
            // buttonSaveQz
            // 
            buttonSaveQz.AccessibleDescription = null;
            buttonSaveQz.AccessibleName = null;
            resources.ApplyResources(buttonSaveQz, "buttonSaveQz");
            buttonSaveQz.BackgroundImage = null;
            buttonSaveQz.Font = null;
            buttonSaveQz.Name = "buttonSaveQz";
            buttonSaveQz.UseVisualStyleBackColor = true;
            buttonSaveQz.Click += buttonSaveQz_Click;
            // 
            // buttonSaveQy
            // 
            buttonSaveQy.AccessibleDescription = null;
            buttonSaveQy.AccessibleName = null;
            resources.ApplyResources(buttonSaveQy, "buttonSaveQy");
            buttonSaveQy.BackgroundImage = null;
            buttonSaveQy.Font = null;
            buttonSaveQy.Name = "buttonSaveQy";
            buttonSaveQy.UseVisualStyleBackColor = true;
            buttonSaveQy.Click += buttonSaveQy_Click;
            // 
            // SubControlMasonry
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(buttonSaveQy);
            Controls.Add(buttonSaveQz);
            Controls.Add(buttonSaveQx);
            Controls.Add(groupBoxMasonryParameters);
            Controls.Add(groupBoxMasonryReinforced);
            Controls.Add(groupBoxMasonryOrdinary);
            Controls.Add(groupBoxMasonryType);
            Font = null;
            Name = "SubControlMasonry";
            groupBoxMasonryParameters.ResumeLayout(false);
            groupBoxMasonryParameters.PerformLayout();
            groupBoxMasonryReinforced.ResumeLayout(false);
            groupBoxMasonryReinforced.PerformLayout();
            groupBoxMasonryOrdinary.ResumeLayout(false);
            groupBoxMasonryOrdinary.PerformLayout();
            groupBoxMasonryType.ResumeLayout(false);
            groupBoxMasonryType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
