/*
 * Lets the user choose the connecting components of a beam-to-girder joint (plate, angle,
 * stiffener, seats) and keeps those choices in step with the shared m_Data.Selection. SetLayout
 * prepares the image combo through the bitmap manager. SetDialog copies Selection into the
 * checkboxes with their handlers muted, and SetData copies the checkboxes back. Each checkbox
 * handler applies the exclusion rules between components, updates Data, then refreshes layouts,
 * bitmaps and combo visibility. GetElemType turns the Selection flags into one ElemTypeG, which
 * the combo handler uses to recompute stiffener widths.
 */
using REX.Common.Engine.Controls;
using REX.Common.Robot.Tools;
using REX.DSteelConnBeamData;

using System;
using System.Windows.Forms;

namespace REX.DSteelConnB2G.Resources.Dialogs
{
    internal partial class UsrCtrlComponentType : REX.Common.REXExtensionControl, REX.Common.Robot.Tools.RassExtensionDialInterface
    {
        #region Private Variables

        /********************************************************/
        private REX.DSteelConnBeamData.Data m_Data;
        private REX.Common.REXDFM dfm;
        /// <summary>
        /// ThisExtension cast to Extension; it supplies Data and SetVisibleLayouts, which every
        /// checkbox handler calls.
        /// </summary>
        private Extension ext;
        /// <summary>
        /// Handlers and SetDialog set it before writing Checked themselves, so the CheckedChanged
        /// events raised by those writes return at once instead of re-running the exclusion rules.
        /// </summary>
        private bool checkBoxHandlerFlag; // synchronization flag that disables (true) checkBox event handlers
        /// <summary>
        /// Only the combo handler sets it; SetDialog clears it again.
        /// </summary>
        private bool comboHandlerFlag;    // synchronization flag that disables (true) comboBox event handlers
        /// <summary>
        /// Comes from the caller; fills ElementsComboBoxImage, manages the bitmaps and decides
        /// whether the combo is shown.
        /// </summary>
        private BitmapManagerSelection bMgr;
        ///********************************************************/
        #endregion

        #region Constructors
        public UsrCtrlComponentType()
        {
            /********************************************************/
            InitializeComponent();
            /********************************************************/

            ElementsComboBoxImage.AdjustToCurrentResolution();
        }

        // DND - Design Navigator requires UserControlPlugin to have 
        //		 parameterless constructor
        // DSNE - copy all lines of constructor below here
        public UsrCtrlComponentType(REX.Common.REXExtension Ext, BitmapManagerSelection bMgr)
            : base(Ext)
        {
            /********************************************************/
            InitializeComponent();
            // With the parameterless constructor bMgr, ext and m_Data stay null, so SetLayout,
            // SetDialog and the handlers depend on this constructor having run.
            this.bMgr = bMgr;
            this.ext = (Extension)ThisExtension;
            m_Data = ext.Data;
            /********************************************************/
            ElementsComboBoxImage.AdjustToCurrentResolution();
        }
        #endregion

        #region Public methods								 
        /********************************************************/
        public void SetLayout()
        {
            REX.Common.Engine.Controls.REXTools.UpdateUnitName(ThisExtension, this);
            // The combo field is passed by ref, so the manager works on the field itself and may
            // replace it.
            bMgr.Initialize(ref ElementsComboBoxImage);
        }

        public void SetDialog() 
        {
            // Combo visibility is settled first so it follows the manager's state before the
            // checkboxes are touched.
            ShowCombo();

            // Stiffeners and seats are offered only for the web beam type; for flange only plate
            // and angle remain visible.
            this.StiffenerCheckBox.Visible = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;
            this.SeatsCheckBox.Visible     = m_Data.Selection.beamType == Data.SelectionParams.BeamType.web;

            // Muting the handlers keeps these assignments from clearing other boxes or writing
            // back into Selection while Data is being shown.
            this.checkBoxHandlerFlag = true;
            this.PlateCheckBox.Checked = m_Data.Selection.plate;
            this.AngleCheckBox.Checked = m_Data.Selection.angle;

            this.StiffenerCheckBox.Checked = m_Data.Selection.stiff;

            this.SeatsCheckBox.Checked = m_Data.Selection.seat;
            this.checkBoxHandlerFlag = false;

            this.comboHandlerFlag = false;

            // Bitmaps and layouts are refreshed only after the checkboxes match Data.
            bMgr.ManageBitmaps();
            ext.SetVisibleLayouts();

            bool enbl;
            // Only these design codes enable plate, stiffener and seats; under any other code just
            // the angle box stays enabled.
            enbl = m_Data.Global.code == Data.JointCodeNumber.EURO2004 || 
                      m_Data.Global.code == Data.JointCodeNumber.EURO2004_POL || 
                      m_Data.Global.code == Data.JointCodeNumber.EURO2004_FRA ||
                      m_Data.Global.code == Data.JointCodeNumber.EURO2004_SWE ||
                      m_Data.Global.code == Data.JointCodeNumber.PN03200;
            PlateCheckBox.Enabled = enbl;
            StiffenerCheckBox.Enabled = enbl;
            SeatsCheckBox.Enabled = enbl;

            /************************************************s********/
        }

        /************************************************************/

        public void SetData()
        {
            // Must run before Selection is read elsewhere, since the handlers are the only other
            // place that copies the checkboxes into Data.
            SetData_ComponentCheckBoxes();
        }

        public bool IsVisible()
        {
            // The panel is always shown, whatever the selection.
            return true;
        }

        /// <summary>
        /// When the joint is symmetrical, makes the left side match the right for each component in
        /// use, then redraws through SetDialog. Example: symmetrical, angle and seat on,
        /// AngleRight.exist false gives AngleLeft.exist false and angle off, leaving seats only.
        /// </summary>
        public void CopyRightToLeft()
        {
            Data.SelectionParams s = m_Data.Selection;
            if (s.symmetrical == true && s.stiff == true)
            {
                // Writes go through s, the Selection read from m_Data.
                s.stiffLeft = s.stiffRight;
            }

            if (s.symmetrical == true && s.angle == true && s.seat == true)
            {
                m_Data.AngleLeft.exist = m_Data.AngleRight.exist;
                if (!m_Data.AngleRight.exist)
                    s.angle = false;
            }

            if (s.symmetrical == true && s.plate == true && s.seat == true)
            {
                m_Data.PlateLeft.exist = m_Data.PlateRight.exist;
                if (!m_Data.PlateRight.exist)
                    s.plate = false;
            }

            SetDialog();
        }

        /// <summary>
        /// Picks the element type from beamType, beamExistLeft and the component flags; within each
        /// branch the first matching test wins, so the order of the tests decides the result.
        /// Example: web, no left beam, angle and seat on gives r_seats_angles.
        /// </summary>
        public REX.DSteelConnBeamData.Data.ElemTypeG GetElemType()
        {
            if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web &&
                m_Data.Selection.beamExistLeft == false)
            {
                // Angles are tested before plates, plates before stiffeners, and seats alone last.
                if (
                    (m_Data.Selection.angle == true && m_Data.Selection.seat == false)
                   )
                {
                    return Data.ElemTypeG.r_angles_web;
                }
                else if (
                        (m_Data.Selection.angle == true && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.r_seats_angles;
                }
                else if (
                    (m_Data.Selection.plate == true && m_Data.Selection.seat == false)
                   )
                {
                    return Data.ElemTypeG.r_plates_web;
                }
                else if (
                        (m_Data.Selection.plate == true && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.r_seats_plates;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.generic)
                   )
                {
                    // With a stiffener, stiffRight alone chooses long or short, since there is no
                    // left beam.
                    return Data.ElemTypeG.r_stiff_long;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s)
                   )
                {
                    return Data.ElemTypeG.r_stiff_short;
                }
                else if (m_Data.Selection.seat == true && m_Data.Selection.angle == false)
                {
                    return Data.ElemTypeG.r_seats;
                }
            }
            else if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.web &&
                    m_Data.Selection.beamExistLeft == true)
            {
                if (
                    (m_Data.Selection.angle == true && m_Data.Selection.seat == false)
                   )
                {
                    // With a left beam, angles without seats give this type whatever
                    // AngleLeft.exist and AngleRight.exist hold.
                    return Data.ElemTypeG.l_angles_r_angles_web;
                }
                else if (
                        (m_Data.Selection.angle == true && m_Data.AngleLeft.exist == true && m_Data.AngleRight.exist == true && m_Data.Selection.seat == true)
                        )
                {
                    // With seats, the exist flags pick the type: both sides, left only or right
                    // only; if neither side has angles, the later tests decide.
                    return Data.ElemTypeG.l_seats_angles_r_seats_angles;
                }
                else if (
                        (m_Data.Selection.angle == true && m_Data.AngleLeft.exist == true && m_Data.AngleRight.exist == false && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.l_seats_angles_r_seats;
                }
                else if (
                        (m_Data.Selection.angle == true && m_Data.AngleLeft.exist == false && m_Data.AngleRight.exist == true && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.l_seats_r_seats_angles;
                }
                else if (
                    (m_Data.Selection.plate == true && m_Data.Selection.seat == false)
                   )
                {
                    return Data.ElemTypeG.l_plates_r_plates_web;
                }
                else if (
                        (m_Data.Selection.plate == true && m_Data.PlateLeft.exist == true && m_Data.PlateRight.exist == true && m_Data.Selection.seat == true)
                        )
                {
                    // Same split by PlateLeft.exist and PlateRight.exist as for angles.
                    return Data.ElemTypeG.l_seats_plates_r_seats_plates;
                }
                else if (
                        (m_Data.Selection.plate == true && m_Data.PlateLeft.exist == true && m_Data.PlateRight.exist == false && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.l_seats_plates_r_seats;
                }
                else if (
                        (m_Data.Selection.plate == true && m_Data.PlateLeft.exist == false && m_Data.PlateRight.exist == true && m_Data.Selection.seat == true)
                        )
                {
                    return Data.ElemTypeG.l_seats_r_seats_plates;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.generic && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.generic)
                   )
                {
                    // The four stiffener cases cover each pairing of generic and short_s on the
                    // left and right.
                    return Data.ElemTypeG.l_stiff_long_r_stiff_long;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.generic && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s)
                   )
                {
                    return Data.ElemTypeG.l_stiff_long_r_stiff_short;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.generic)
                   )
                {
                    return Data.ElemTypeG.l_stiff_short_r_stiff_long;
                }
                else if (
                    (m_Data.Selection.stiff == true && m_Data.Selection.stiffLeft == Data.SelectionParams.StiffType.short_s && m_Data.Selection.stiffRight == Data.SelectionParams.StiffType.short_s)
                   )
                {
                    return Data.ElemTypeG.l_stiff_short_r_stiff_short;
                }
                else if (m_Data.Selection.seat == true && m_Data.Selection.angle == false)
                {
                    return Data.ElemTypeG.l_seats_r_seats;
                }
            }
            else if (m_Data.Selection.beamType == Data.SelectionParams.BeamType.flange)
            {
                // For flange, angle wins over plate, and seats and stiffeners are ignored.
                if (m_Data.Selection.angle == true)
                {
                    return Data.ElemTypeG.r_angles_flange;
                }
                else if (m_Data.Selection.plate == true)
                {
                    return Data.ElemTypeG.r_plates;
                }
            }

            // Reached when no case matches, e.g. flange with neither angle nor plate, or a
            // stiffener whose type is neither generic nor short_s.
            throw new System.Exception("Incoherent Data.Selection fields");
        }
        #endregion
        /************************************************************/
        #region Private methods

        private void SetData_ComponentCheckBoxes()
        {
            // Called by each handler after it has adjusted the boxes, so Data matches the UI
            // before layouts and bitmaps are refreshed.
            m_Data.Selection.plate = this.PlateCheckBox.Checked;
            m_Data.Selection.angle = this.AngleCheckBox.Checked;
            m_Data.Selection.stiff = this.StiffenerCheckBox.Checked;
            m_Data.Selection.seat = this.SeatsCheckBox.Checked;
        }

        /// <summary>
        /// Show image comboBox whether comboBode contains more than one element or not
        /// </summary>
        public void ShowCombo()
        {
            /* Image combobox */
            bool comboVisible = bMgr.IsComboVisible();
            this.ElementsComboBoxImage.Visible = comboVisible;
            // The label is tied to the combo and disappears with it.
            this.TypeConnectionLabel.Visible = comboVisible;
            ShowDebugInfo();
        }

        private void ShowDebugInfo()
        {
        }

        #endregion
        /************************************************************/
        #region Event handlers

        private void PlateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Re-entry guard: the Checked writes below raise this and the other handlers again,
            // and those calls must return at once.
            if (checkBoxHandlerFlag == true) return;
            checkBoxHandlerFlag = true;

            CheckBox cb = sender as CheckBox;
            // Plate and angle exclude each other and the stiffener; the exist flags are set for
            // both sides, which GetElemType reads when a left beam exists.
            if (cb.Checked)
            {
                AngleCheckBox.Checked = false;
                StiffenerCheckBox.Checked = false;

                m_Data.AngleLeft.exist = false;
                m_Data.AngleRight.exist = false;
                m_Data.PlateLeft.exist = true;
                m_Data.PlateRight.exist = true;
            }
            else if (SeatsCheckBox.Checked == false) cb.Checked = true;

            // Data is written first because layouts and bitmaps read Selection.
            SetData_ComponentCheckBoxes();
            ext.SetVisibleLayouts();
            bMgr.ManageBitmaps();
            ShowCombo();

            checkBoxHandlerFlag = false;
        }

        /// <summary>
        /// Mirror of the plate handler with plate and angle swapped.
        /// </summary>
        private void AngleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHandlerFlag == true) return;
            checkBoxHandlerFlag = true;

            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                PlateCheckBox.Checked = false;
                StiffenerCheckBox.Checked = false;

                // Angles exist on both sides and plates on neither.
                m_Data.AngleLeft.exist = true;
                m_Data.AngleRight.exist = true;
                m_Data.PlateLeft.exist = false;
                m_Data.PlateRight.exist = false;
            }
            else if (SeatsCheckBox.Checked == false) cb.Checked = true;

            SetData_ComponentCheckBoxes();
            ext.SetVisibleLayouts();
            bMgr.ManageBitmaps();
            ShowCombo();

            checkBoxHandlerFlag = false;
        }

        /// <summary>
        /// A stiffener excludes plate, angle and seats.
        /// </summary>
        private void StiffenerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHandlerFlag == true) return;
            checkBoxHandlerFlag = true;

            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                PlateCheckBox.Checked = false;
                AngleCheckBox.Checked = false;
                SeatsCheckBox.Checked = false;

                m_Data.PlateLeft.exist = false;
                m_Data.PlateRight.exist = false;
                m_Data.AngleLeft.exist = false;
                m_Data.AngleRight.exist = false;
            }
            else cb.Checked = true;

            SetData_ComponentCheckBoxes();
            ext.SetVisibleLayouts();
            bMgr.ManageBitmaps();
            ShowCombo();

            checkBoxHandlerFlag = false;
        }

        private void SeatsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxHandlerFlag == true) return;
            checkBoxHandlerFlag = true;

            CheckBox cb = sender as CheckBox;
            // Seats clear the stiffener but keep plate or angle.
            if (cb.Checked)
            {
                StiffenerCheckBox.Checked = false;
            }
            else if (PlateCheckBox.Checked == false && AngleCheckBox.Checked == false)
            {
                cb.Checked = true;
            }

            SetData_ComponentCheckBoxes();
            ext.SetVisibleLayouts();
            bMgr.ManageBitmaps();
            ShowCombo();

            checkBoxHandlerFlag = false;
        }

        /// <summary>
        /// Recomputes stiffener widths when the user picks another element image.
        /// </summary>
        private void ElementsComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboHandlerFlag == true) return;
            comboHandlerFlag = true;
            // The manager handles the new selection before the element type is read.
            bMgr.ElementsComboChanged();
            ShowDebugInfo();
            if (StiffenerCheckBox.Checked) // only when stiffener is selected (don't touch seats)
            {
                // GetElemType throws if the Selection flags match none of its cases.
                var t = GetElemType();
                // Only the no-left-beam types are handled; with a left beam the l_ types match
                // neither test and the widths stay unchanged.
                if (t == Data.ElemTypeG.r_stiff_short)
                {
                    // Short stiffener width is the beam height less its top and bottom cuts, on
                    // each side. Example: h 300, cutUp 20, cutDown 15 gives 265.
                    m_Data.StiffRight.width.val = m_Data.BeamRight.Dimens.h - m_Data.BeamParamsRight.cutUp - m_Data.BeamParamsRight.cutDown;
                    m_Data.StiffLeft.width.val = m_Data.BeamLeft.Dimens.h - m_Data.BeamParamsLeft.cutUp - m_Data.BeamParamsLeft.cutDown;
                }
                else if (t == Data.ElemTypeG.r_stiff_long)
                {
                    // Long stiffener width is the girder height less both flange thicknesses and
                    // the stiffener's own cuts. Example: h 400, tf 15, top 10, bottom 10 gives 400
                    // - 30 - 20 = 350.
                    m_Data.StiffRight.width.val = m_Data.Girder.Dimens.h - 2 * m_Data.Girder.Dimens.tf - m_Data.StiffRight.cutsParams.top - m_Data.StiffRight.cutsParams.bottom;
                    m_Data.StiffLeft.width.val = m_Data.Girder.Dimens.h - 2 * m_Data.Girder.Dimens.tf - m_Data.StiffLeft.cutsParams.top - m_Data.StiffLeft.cutsParams.bottom;
                }

                // Cast to RassExtensionInterface so SetE1 runs on the extension after the widths
                // change.
                var ssle = (RassExtensionInterface)ThisExtension;
                ssle.SetE1();
            }
            // Cleared only here, so an exception from GetElemType leaves it set and later combo
            // events return at once until SetDialog clears it.
            comboHandlerFlag = false;
        }

        #endregion
    }
}
