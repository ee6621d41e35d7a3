/*
 * Edits one plate's three length dimensions and its material, moving values between a stored plate
 * and three edit boxes through the extension's unit converter. Initialize must run first, because
 * every other method reads the data, converter and plate it stores. SetLayout then sets the labels
 * and registers the boxes as length units, SetDialog copies the plate into the controls, and
 * SetData writes the controls back to the stored plate. For the horizontal plate, leaving the
 * thickness box recomputes the diagonal gaps in the shared data and refreshes both diagonal
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common;

namespace REX.DSteelConnTubeTruss.Resources.Dialogs
{
    public partial class UsrCtrlDimsPlate : REXExtensionControl
    {
        //--------------------------------------------------
        // Declarations 
        //--------------------------------------------------
        private Data.Plate m_Plate;
        /// <summary>
        /// Shared joint data, read for materials, tube type and section sizes, and written with new
        /// gap values when the thickness box is left.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Unit converter; every read and write of the three boxes goes through it.
        /// </summary>
        private REXDFM m_dfm;
        /// <summary>
        /// Set by Initialize; picks the labels in SetLayout and whether leaving the thickness box
        /// recomputes gaps.
        /// </summary>
        private Types m_Type;

        public enum Types
        {
          HPlate,
          VPlate,
          TLPlate,
          TRPlate,
        };

        //--------------------------------------------------
        // Constructors 
        //--------------------------------------------------
        public UsrCtrlDimsPlate()
        {
            InitializeComponent();
        }

        //--------------------------------------------------
        // Functions
        //--------------------------------------------------
        public void Initialize(Types type, REXExtension Ext, Data.Plate splate)
        {
            // Ext must be an Extension or the casts below throw InvalidCastException; it is kept
            // so the leave handler can reach the diagonal controls.
            ThisExtension = Ext;
            m_Type = type;
            m_Data = ((Extension)Ext).Data;
            m_dfm = ((Extension)Ext).DFM;
            m_Plate = splate;
        }

        //--------------------------------------------------
        public void SetLayout()
        {
            // The plate types label the lp and bp boxes as l and b, but TLPlate and TRPlate label
            // them as b and h.
            switch (m_Type)
            {
                case Types.HPlate:
                    lpIndexLabel.Text = "l{ph} =";
                    bpIndexLabel.Text = "b{ph} =";
                    tpIndexLabel.Text = "t{ph} =";
                    break;
                case Types.VPlate:
                    lpIndexLabel.Text = "l{pv} =";
                    bpIndexLabel.Text = "b{pv} =";
                    tpIndexLabel.Text = "t{pv} =";
                    break;
                case Types.TLPlate:
                    lpIndexLabel.Text = "b{p1} =";
                    bpIndexLabel.Text = "h{p1} =";
                    tpIndexLabel.Text = "t{p1} =";
                    break;
                case Types.TRPlate:
                    // For TRPlate the suffix 2 is used only for a KT joint; any other tube type
                    // gets a plain p, and SetLabelsIndex repeats this for a given type.
                    lpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "b{p2} =" : "b{p} =";
                    bpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "h{p2} =" : "h{p} =";
                    tpIndexLabel.Text = (m_Data.global.tubeType == Data.TubeType.tube_KT) ? "t{p2} =" : "t{p} =";
                    break;
                default:
                    break;
            }
            // Editboxes
            Autodesk.REX.Framework.EUnitType unitType = Autodesk.REX.Framework.EUnitType.UT_LENGTH;

            // Must run before SetDialog and SetData, which read and write these boxes through the
            // converter.
            m_dfm.AddUnitObject(bpEditBox, unitType, 1);
            m_dfm.AddUnitObject(lpEditBox, unitType, 1);
            m_dfm.AddUnitObject(tpEditBox, unitType, 1);

            // Passes a base minimum of 1e-12, a value just above zero.
            m_dfm.SetBaseMinValue(bpEditBox, true, 0.000000000001);
            m_dfm.SetBaseMinValue(lpEditBox, true, 0.000000000001);
            m_dfm.SetBaseMinValue(tpEditBox, true, 0.000000000001);

            // Cleared first so that calling this again does not append the materials a second
            // time.
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
        }

        //--------------------------------------------------
        public void SetDialog()
        {
            MaterialComboBox.Items.Clear();
            MaterialComboBox.Items.AddRange(m_Data.global.availableMaterials);
            // Gives a default selection, so SetData always finds an item; this throws if the
            // material list is empty, and the plate's own material replaces the default only when
            // its name is non-empty.
            MaterialComboBox.SelectedIndex = 0;
            if (m_Plate.materialName.Length > 0)
              MaterialComboBox.SelectedItem = m_Plate.materialName;

            // The bp box holds height, the lp box length and the tp box thickness; SetData uses
            // the same mapping in reverse.
            m_dfm.SetDataBase(bpEditBox, m_Plate.height);
            m_dfm.SetDataBase(lpEditBox, m_Plate.length);
            m_dfm.SetDataBase(tpEditBox, m_Plate.thick);
        }

        //--------------------------------------------------
        public void SetData()
        {
            m_Plate.height = m_dfm.GetDataBase(bpEditBox);
            m_Plate.length = m_dfm.GetDataBase(lpEditBox);
            m_Plate.thick = m_dfm.GetDataBase(tpEditBox);
            // SelectedItem must be non-null here or ToString throws.
            m_Plate.materialName = MaterialComboBox.SelectedItem.ToString();
        }

        //--------------------------------------------------
        public void SetEnabled(Boolean Value)
        {
            lpIndexLabel.Enabled = Value;
            lpEditBox.Enabled = Value;
            bpIndexLabel.Enabled = Value;
            bpEditBox.Enabled = Value;
            tpIndexLabel.Enabled = Value;
            tpEditBox.Enabled = Value;
            MaterialComboBox.Enabled = Value;

            // Enabled boxes keep their text while disabled boxes are set to delete it.
            if (Value)
            {
                lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
                bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
                tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Keep;
            }
            else
            {
                lpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
                bpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
                tpEditBox.OnDisableAction = REX.Controls.Common.EOnDisable.Delete;
            }
        }

        public void SetLabelsIndex(Data.TubeType jointType)
        {
                // Only TRPlate labels depend on the joint type; other plate types are left
                // unchanged.
                if (m_Type == Types.TRPlate)
                {
                    lpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "b{p2} =" : "b{p} =";
                    bpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "h{p2} =" : "h{p} =";
                    tpIndexLabel.Text = (jointType == Data.TubeType.tube_KT) ? "t{p2} =" : "t{p} =";
                }
        }

        private void tpEditBox_Leave(object sender, EventArgs e)
        {
            // Leave the H plate
            if (m_Type == Types.HPlate)
            {
                // The thickness is read in base units, so the gaps below are in the same units as
                // the section heights.
                double tp = m_dfm.GetDataBase(tpEditBox);
                double e0 = m_Data.e0;
                double h1 = m_Data.flange.section.Dimens.h;
                double h2 = m_Data.diagLeft.bar.section.Dimens.h;
                double h3 = m_Data.diagRight.bar.section.Dimens.h;
                double h4 = m_Data.post.section.Dimens.h;
                double alpha1 = m_Data.diagLeft.alpha;
                double sinAlpha1 = Math.Sin(alpha1);
                double cotAlpha1 = Math.Tan(alpha1);
                double alpha2 = m_Data.diagRight.alpha;
                double sinAlpha2 = Math.Sin(alpha2);
                double cotAlpha2 = Math.Tan(alpha2);
                // Example with alpha1 = 45° in radians, h1 = 200, e0 = 0, tp = 10 and h2 = 100:
                // 110 / tan 45° = 110, minus 50 / 0.7071 ≈ 70.7, giving a gap of about 39.3.
                double leftGap = (0.5 * h1 + e0 + tp) / cotAlpha1 - 0.5 * h2 / sinAlpha1;
                double rightGap = (0.5 * h1 + e0 + tp) / cotAlpha2 - 0.5 * h3 / sinAlpha2;
                // A K joint stores both gaps as computed, an N joint stores only the right gap
                // less half the post height, and a KT joint takes half the post height off both
                // gaps; any other tube type leaves the stored gaps as they were, though both
                // refreshes still run.
                switch (m_Data.global.tubeType)
                {
                    case Data.TubeType.tube_K:
                        m_Data.diagLeft.g = leftGap;
                        m_Data.diagRight.g = rightGap;
                        break;
                    case Data.TubeType.tube_N:
                        rightGap = rightGap - 0.5 * h4;
                        m_Data.diagRight.g = rightGap;
                        break;
                    case Data.TubeType.tube_KT:
                        leftGap = leftGap - 0.5 * h4;
                        rightGap = rightGap - 0.5 * h4;
                        m_Data.diagLeft.g = leftGap;
                        m_Data.diagRight.g = rightGap;
                        break;
                    default: break;
                }
                ((Extension)ThisExtension).CtrlDiagonals.LeftUsrCtrlDiagonalBar.SetCurrGapValue();
                ((Extension)ThisExtension).CtrlDiagonals.RightUsrCtrlDiagonalBar.SetCurrGapValue();
            }
        }
    }
}
