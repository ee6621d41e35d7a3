/*
 * Binds a gusset-bracing Data object to a WinForms panel that edits four diagonal bars (whether
 * each exists, and bolted or welded fixing), how the gusset's profile cut pairs those bars, and
 * the shear-portion option, and shows a composite preview image. The host calls SetDialog to push
 * Data into the controls and SetData to read the bar and cut controls back. Between those calls,
 * event handlers write most edits straight into Data and then call SetProperControls and
 * SetProperPicture to rebuild the controls and the preview from it. SetProperControls raises
 * onSetProperControls while it writes to controls, so the handlers it triggers return at once
 * instead of feeding back into Data. When the host product is not the add-in type, a Robot
 * joint-name subcontrol is hosted in jointNoNamePanel, and SetLayout, SetDialog and SetData are
 * forwarded to it.
 */
using REX.DSteelConnGuss;
using REX.DSteelConnGussBracing.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;
using static REX.DSteelConnGuss.Data;
using REXCommon = REX.Common;
using REXFW = Autodesk.REX.Framework;
using REXControlsForms = REX.Controls.Forms;
using REXComRobotUserControl = REX.Common.Robot.Components;

namespace REX.DSteelConnGussBracing.Resources.Dialogs
{
    public class UsrCtrlGeom:REXCommon::REXExtensionControl
    {
        /// <summary>
        /// If Ext is not an Extension, the as-cast yields null and reading Data throws. m_Data is
        /// read once here, and all later handlers work on that reference.
        /// </summary>
        public UsrCtrlGeom(REXCommon::REXExtension Ext) : base(Ext)
        {
            InitializeComponent();

            ThisExtension = Ext;

            m_Data = (Ext as Extension)!.Data;

            // The joint-name subcontrol is created only for non-add-in products. In the add-in
            // case m_UsrCtrlRobotJointNoName stays null, which is why each public method repeats
            // this product check before touching it.
            if (ThisExtension.ThisApplication.Context2.Product.Type != REXFW::REXInterfaceType.RexTypeAddin)
            {
                m_UsrCtrlRobotJointNoName = new REXComRobotUserControl.UserControlJointNoName(ThisExtension);
                jointNoNamePanel.Controls.Add(m_UsrCtrlRobotJointNoName);
            }
        }
        /// <summary>
        /// Builds only the designer controls. ThisExtension and m_Data stay unset, so
        /// SetProperPicture skips drawing, and the other methods that read m_Data need the
        /// extension constructor.
        /// </summary>
        public UsrCtrlGeom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the joint-name subcontrol is laid out here; this control's own layout items are
        /// shown or hidden by FitLayouts.
        /// </summary>
        public void SetLayout()
        {
            if (ThisExtension.ThisApplication.Context2.Product.Type != REXFW::REXInterfaceType.RexTypeAddin)
            {
                m_UsrCtrlRobotJointNoName.SetLayout();
            }
        }
        /// <summary>
        /// Checking a cut radio here raises its CheckedChanged handler when its state changes,
        /// since onSetProperControls is false at this point. That handler rewrites the same cut,
        /// copies the paired fix type, and refreshes controls and picture before the explicit
        /// refresh below.
        /// </summary>
        public void SetDialog()
        {
            if (ThisExtension.ThisApplication.Context2.Product.Type != REXFW::REXInterfaceType.RexTypeAddin)
            {
                m_UsrCtrlRobotJointNoName.SetDialog();
            }

            // A profileCut matching none of the cases leaves all three cut radios as they were.
            switch (m_Data.gussetCross.profileCut)
            {
                case Data.GussCrossProfCutParams.UperLeft_LowerRight:
                    {
                        UL_LR_RadioButton.Checked = true;
                        break;
                    }
                case Data.GussCrossProfCutParams.LowerLeft_UperRight:
                    {
                        LL_UR_RadioButton.Checked = true;
                        break;
                    }
                case Data.GussCrossProfCutParams.allCutted:
                    {
                        AllCuttedRadioButton.Checked = true;
                        break;
                    }
                default:
                    break;
            }

            // FitLayouts runs before SetProperControls, so layout visibility follows the stored
            // exist flags rather than the checkboxes that SetProperControls may force on.
            FitLayouts();
            SetProperPicture();
            SetProperControls();

            // Checking a shear radio also fires its handler, which writes the same value back into
            // globalParams.
            switch (m_Data.globalParams.allShearPortion)
            {
                case Data.ShearPortionType.unthreaded:
                    {
                        UnthreadedRadioButton.Checked = true;
                        break;
                    }
                case Data.ShearPortionType.threaded:
                    {
                        ThreadedRadioButton.Checked = true;
                        break;
                    }

                default:
                    break;
            }
            ShearPlaneCheckBox.Checked = m_Data.globalParams.isAllShearPortion;
            // This is set explicitly because the checkbox handler, which does the same, fires only
            // when Checked actually changes.
            SherPlaneGroupBox.Enabled = m_Data.globalParams.isAllShearPortion;
        }
        /// <summary>
        /// Copies the bar and cut controls into m_Data; the shear options are not read here because
        /// their handlers store them on each change. A bar counts as bolted only when its
        /// RadioButton1 is checked, so a bar with neither radio checked is saved as welded.
        /// </summary>
        public void SetData()
        {
            if (ThisExtension.ThisApplication.Context2.Product.Type != REXFW::REXInterfaceType.RexTypeAddin)
            {
                m_UsrCtrlRobotJointNoName.SetData();
            }

            m_Data.diagonalUpperLeft.exist = Bar1CheckBox.Checked;
            m_Data.diagonalUpperRight.exist = Bar2CheckBox.Checked;
            m_Data.diagonalLowerRight.exist = Bar3CheckBox.Checked;
            m_Data.diagonalLowerLeft.exist = Bar4CheckBox.Checked;

            m_Data.diagonalUpperLeft.fixType = Bar1RadioButton1.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            m_Data.diagonalUpperRight.fixType = Bar2RadioButton1.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            m_Data.diagonalLowerRight.fixType = Bar3RadioButton1.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            m_Data.diagonalLowerLeft.fixType = Bar4RadioButton1.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;

            // The three cut radios share one group box, so at most one of these branches matches.
            // With none checked, profileCut keeps its earlier value.
            if (UL_LR_RadioButton.Checked == true)
            {
                m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.UperLeft_LowerRight;
            }
            if (LL_UR_RadioButton.Checked == true)
            {
                m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.LowerLeft_UperRight;
            }
            if (AllCuttedRadioButton.Checked == true)
            {
                m_Data.gussetCross.profileCut = Data.GussCrossProfCutParams.allCutted;
            }
        }

        /// <summary>
        /// The null test covers the parameterless constructor, where m_Data is never set.
        /// </summary>
        public void SetProperPicture()
        {
            if (m_Data is not null)
            {
                pictureBox.Image = GetBmpGeometry();
            }
        }

        /// <summary>
        /// The flag is raised first because each Checked assignment below raises CheckedChanged.
        /// Without it, the handlers would write half-updated values back into m_Data and call this
        /// method again.
        /// </summary>
        private void SetProperControls()
        {
            onSetProperControls = true;

            // Checkboxes.
            Bar1CheckBox.Checked = m_Data.diagonalUpperLeft.exist;
            Bar2CheckBox.Checked = m_Data.diagonalUpperRight.exist;
            Bar3CheckBox.Checked = m_Data.diagonalLowerRight.exist;
            Bar4CheckBox.Checked = m_Data.diagonalLowerLeft.exist;

            // Radio buttons.
            Bar1RadioButton1.Checked = m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted;
            // A fixType that is neither bolted nor welded leaves both radios of that bar
            // unchecked.
            Bar1RadioButton2.Checked = m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.welded;
            Bar2RadioButton1.Checked = m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.bolted;
            Bar2RadioButton2.Checked = m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.welded;
            Bar3RadioButton1.Checked = m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.bolted;
            Bar3RadioButton2.Checked = m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.welded;
            Bar4RadioButton1.Checked = m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted;
            Bar4RadioButton2.Checked = m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.welded;

            // A bar's fixing can only be edited while the bar is stored as existing.
            Bar1RadioButton1.Enabled = m_Data.diagonalUpperLeft.exist;
            Bar1RadioButton2.Enabled = m_Data.diagonalUpperLeft.exist;
            Bar2RadioButton1.Enabled = m_Data.diagonalUpperRight.exist;
            Bar2RadioButton2.Enabled = m_Data.diagonalUpperRight.exist;
            Bar3RadioButton1.Enabled = m_Data.diagonalLowerRight.exist;
            Bar3RadioButton2.Enabled = m_Data.diagonalLowerRight.exist;
            Bar4RadioButton1.Enabled = m_Data.diagonalLowerLeft.exist;
            Bar4RadioButton2.Enabled = m_Data.diagonalLowerLeft.exist;

            // In structure mode, bars cannot be added or removed here, so all four checkboxes are
            // locked.
            if (m_Data.globalParams.isFromStructure)
            {
                Bar1CheckBox.Enabled = false;
                Bar2CheckBox.Enabled = false;
                Bar3CheckBox.Enabled = false;
                Bar4CheckBox.Enabled = false;
            }
            else
            {
                // A paired cut forces on and locks the two bars it runs along, and the other two
                // stay optional. These forced checks change only the checkboxes: the handlers
                // return early, so m_Data's exist flags follow only when SetData reads the boxes.
                // Example: with cut UperLeft_LowerRight and only bar 2 stored, bars 1, 2 and 3
                // show checked, and only bars 2 and 4 are enabled.
                switch (m_Data.gussetCross.profileCut)
                {
                    case GussCrossProfCutParams.UperLeft_LowerRight:
                        Bar1CheckBox.Checked = true;
                        Bar3CheckBox.Checked = true;
                        Bar1CheckBox.Enabled = false;
                        Bar2CheckBox.Enabled = true;
                        Bar3CheckBox.Enabled = false;
                        Bar4CheckBox.Enabled = true;
                        break;

                    case GussCrossProfCutParams.LowerLeft_UperRight:
                        Bar2CheckBox.Checked = true;
                        Bar4CheckBox.Checked = true;
                        Bar1CheckBox.Enabled = true;
                        Bar2CheckBox.Enabled = false;
                        Bar3CheckBox.Enabled = true;
                        Bar4CheckBox.Enabled = false;
                        break;

                    // allCutted pairs no bars, so every checkbox is editable.
                    case GussCrossProfCutParams.allCutted:
                        Bar1CheckBox.Enabled = true;
                        Bar2CheckBox.Enabled = true;
                        Bar3CheckBox.Enabled = true;
                        Bar4CheckBox.Enabled = true;
                        break;

                    default:
                        break;
                }
            }


            // Outside structure mode, both paired cuts are always offered. In structure mode, a
            // cut is offered only when both bars of its diagonal exist. The all-cut radio is not
            // disabled here.
            UL_LR_RadioButton.Enabled = !m_Data.globalParams.isFromStructure ||
                (m_Data.diagonalUpperLeft.exist && m_Data.diagonalLowerRight.exist);
            LL_UR_RadioButton.Enabled = !m_Data.globalParams.isFromStructure ||
                (m_Data.diagonalLowerLeft.exist && m_Data.diagonalUpperRight.exist);

            onSetProperControls = false;
        }
        /// <summary>
        /// Shows layout items L2 and L4 when bar 1 or bar 3 exists, and L3 and L5 when bar 2 or bar
        /// 4 exists; items that GetItem does not find are skipped. Setup runs after all visibility
        /// changes so the layout is rebuilt with them.
        /// </summary>
        private void FitLayouts()
        {
            if (ThisExtension.Layout.GetItem("L2") is not null)
                ThisExtension.Layout.GetItem("L2").Visible = m_Data.diagonalUpperLeft.exist || m_Data.diagonalLowerRight.exist;
            if (ThisExtension.Layout.GetItem("L4") is not null)
                ThisExtension.Layout.GetItem("L4").Visible = m_Data.diagonalUpperLeft.exist || m_Data.diagonalLowerRight.exist;
            if (ThisExtension.Layout.GetItem("L3") is not null)
                ThisExtension.Layout.GetItem("L3").Visible = m_Data.diagonalUpperRight.exist || m_Data.diagonalLowerLeft.exist;
            if (ThisExtension.Layout.GetItem("L5") is not null)
                ThisExtension.Layout.GetItem("L5").Visible = m_Data.diagonalUpperRight.exist || m_Data.diagonalLowerLeft.exist;

            ThisExtension.Layout.Setup();
        }

        /// <summary>
        /// This also fires when a sibling unchecks this radio; m_Data is then left alone, and only
        /// controls and picture are refreshed. On checking, bar 3 takes bar 1's fix type so the
        /// paired bars start out matching.
        /// </summary>
        private void UL_LR_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            if (((RadioButton)sender).Checked == true)
            {
                m_Data.gussetCross.profileCut = GussCrossProfCutParams.UperLeft_LowerRight;
                m_Data.diagonalLowerRight.fixType = m_Data.diagonalUpperLeft.fixType;
            }

            SetProperControls();
            SetProperPicture();
        }
        /// <summary>
        /// Mirrors the upper-left handler for the other diagonal: on checking, bar 4 takes bar 2's
        /// fix type.
        /// </summary>
        private void LL_UR_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            if (((RadioButton)sender).Checked == true)
            {
                m_Data.gussetCross.profileCut = GussCrossProfCutParams.LowerLeft_UperRight;
                m_Data.diagonalLowerLeft.fixType = m_Data.diagonalUpperRight.fixType;
            }

            SetProperControls();
            SetProperPicture();
        }
        /// <summary>
        /// All-cut keeps each bar's own fix type, so nothing is copied.
        /// </summary>
        private void AllCuttedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            if (((RadioButton)sender).Checked == true)
                m_Data.gussetCross.profileCut = GussCrossProfCutParams.allCutted;

            SetProperControls();
            SetProperPicture();
        }

        /// <summary>
        /// Keeps at least one bar: when bars 2, 3 and 4 are all absent and this box is being
        /// cleared, it is checked again. That assignment re-raises this handler, which stores exist
        /// = true and refreshes; the outer call then carries on with Checked true. Example: only
        /// bar 1 exists and the user clears it, so the box snaps back on and bar 1 stays.
        /// </summary>
        private void Bar1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            CheckBox chb = (CheckBox)sender;

            if (!m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerRight.exist && !m_Data.diagonalLowerLeft.exist &&
                !chb.Checked)
            {
                chb.Checked = true;
            }

            m_Data.diagonalUpperLeft.exist = chb.Checked;

            SetProperControls();
            SetProperPicture();

            if (!m_Data.diagonalLowerRight.exist && !chb.Checked)   // Necessary to set it when switching
            {                                                       // profile cut.
                // Bar 1 and its diagonal partner bar 3 are both absent now. FitLayouts hides L2
                // and L4, and the matching cut radio is disabled.
                FitLayouts();
                UL_LR_RadioButton.Enabled = false;
            }
            else
            {
                // This overrides the enabled state SetProperControls just set. FitLayouts is rerun
                // only while L2 is still hidden, which is the case when this check has just
                // brought the diagonal back.
                UL_LR_RadioButton.Enabled = true;
                if (!ThisExtension.Layout.GetItem("L2").Visible) FitLayouts();
            }
        }
        /// <summary>
        /// Same rule as the bar 1 handler, for bar 2. Its diagonal partner is bar 4, and together
        /// they drive L3 and the lower-left/upper-right cut radio.
        /// </summary>
        private void Bar2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            CheckBox chb = (CheckBox)sender;

            if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalLowerRight.exist && !m_Data.diagonalLowerLeft.exist &&
                !chb.Checked)
            {
                chb.Checked = true;
            }

            m_Data.diagonalUpperRight.exist = chb.Checked;

            SetProperControls();
            SetProperPicture();

            if (!m_Data.diagonalLowerLeft.exist && !chb.Checked)   // Necessary to set it when switching
            {                                                      // profile cut.
                FitLayouts();
                LL_UR_RadioButton.Enabled = false;
            }
            else
            {
                LL_UR_RadioButton.Enabled = true;
                if (!ThisExtension.Layout.GetItem("L3").Visible) FitLayouts();
            }
        }
        /// <summary>
        /// Same rule for bar 3, paired with bar 1 on the L2 side and the upper-left/lower-right cut
        /// radio.
        /// </summary>
        private void Bar3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            CheckBox chb = (CheckBox)sender;

            if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerLeft.exist &&
                !chb.Checked)
            {
                chb.Checked = true;
            }

            m_Data.diagonalLowerRight.exist = chb.Checked;

            SetProperControls();
            SetProperPicture();

            if (!m_Data.diagonalUpperLeft.exist && !chb.Checked)   // Necessary to set it when switching
            {                                                      // profile cut.
                FitLayouts();
                UL_LR_RadioButton.Enabled = false;
            }
            else
            {
                UL_LR_RadioButton.Enabled = true;
                if (!ThisExtension.Layout.GetItem("L2").Visible) FitLayouts();
            }
        }
        /// <summary>
        /// Same rule for bar 4, paired with bar 2 on the L3 side and the lower-left/upper-right cut
        /// radio.
        /// </summary>
        private void Bar4CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            CheckBox chb = (CheckBox)sender;

            if (!m_Data.diagonalUpperLeft.exist && !m_Data.diagonalUpperRight.exist && !m_Data.diagonalLowerRight.exist &&
                !chb.Checked)
            {
                chb.Checked = true;
            }

            m_Data.diagonalLowerLeft.exist = chb.Checked;

            SetProperControls();
            SetProperPicture();

            if (!m_Data.diagonalUpperRight.exist && !chb.Checked)   // Necessary to set it when switching
            {                                                       // profile cut.
                FitLayouts();
                LL_UR_RadioButton.Enabled = false;
            }
            else
            {
                LL_UR_RadioButton.Enabled = true;
                if (!ThisExtension.Layout.GetItem("L3").Visible) FitLayouts();
            }
        }

        /// <summary>
        /// Only RadioButton1 of each bar has a handler. Choosing RadioButton2 unchecks it and
        /// raises this event with Checked false, which stores welded. Under the UperLeft_LowerRight
        /// cut, bar 3 gets the same type so the pair stays in step.
        /// </summary>
        private void Bar1RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            RadioButton rb = (RadioButton)sender;
            m_Data.diagonalUpperLeft.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.UperLeft_LowerRight)
            {
                m_Data.diagonalLowerRight.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            }

            SetProperControls();
            SetProperPicture();
        }
        /// <summary>
        /// Same as the bar 1 handler, for bar 2; under the LowerLeft_UperRight cut, bar 4 follows
        /// it.
        /// </summary>
        private void Bar2RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            RadioButton rb = (RadioButton)sender;
            m_Data.diagonalUpperRight.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.LowerLeft_UperRight)
            {
                m_Data.diagonalLowerLeft.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            }

            SetProperControls();
            SetProperPicture();
        }
        /// <summary>
        /// When bars 1 and 3 are paired, bar 3 sets bar 1 as well, so either bar of the pair can
        /// set their shared type.
        /// </summary>
        private void Bar3RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            RadioButton rb = (RadioButton)sender;
            m_Data.diagonalLowerRight.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.UperLeft_LowerRight)
            {
                m_Data.diagonalUpperLeft.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            }

            SetProperControls();
            SetProperPicture();
        }
        /// <summary>
        /// Bar 4 sets bar 2 as well under the LowerLeft_UperRight cut.
        /// </summary>
        private void Bar4RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (onSetProperControls == true) return;

            RadioButton rb = (RadioButton)sender;
            m_Data.diagonalLowerLeft.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            if (m_Data.gussetCross.profileCut == Data.GussCrossProfCutParams.LowerLeft_UperRight)
            {
                m_Data.diagonalUpperRight.fixType = rb.Checked == true ? Data.FixTypeParams.bolted : Data.FixTypeParams.welded;
            }

            SetProperControls();
            SetProperPicture();
        }

        /// <summary>
        /// onSetProperControls is not checked here. The handler stores the flag and enables the
        /// threaded/unthreaded group together, including when SetDialog assigns Checked.
        /// </summary>
        private void ShearPlaneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var senderChB = sender as CheckBox;
            m_Data.globalParams.isAllShearPortion = senderChB.Checked;
            SherPlaneGroupBox.Enabled = senderChB.Checked;
        }

        /// <summary>
        /// Stores unthreaded in globalParams.allShearPortion. This radio can only be used while
        /// SherPlaneGroupBox is enabled by the shear-plane checkbox.
        /// </summary>
        private void UnthreadedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_Data.globalParams.allShearPortion = Data.ShearPortionType.unthreaded;
        }
        private void ThreadedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            m_Data.globalParams.allShearPortion = Data.ShearPortionType.threaded;
        }

        /// <summary>
        /// Builds the preview by drawing the chosen bar images and their number overlays onto the
        /// plate background. Under a paired cut, one combined image stands for both cut bars; it is
        /// always drawn and uses one bar's fix type, and the other two bars are drawn only if they
        /// exist. Example: UperLeft_LowerRight, bar 2 welded, bar 4 absent draws bar13 in bar 1's
        /// type with number 1, then bar 2 welded with number 2.
        /// </summary>
        private Image GetBmpGeometry()
        {
            Bitmap bmp_Bar1 = null, bmp_Bar2 = null, bmp_Bar3 = null, bmp_Bar4 = null;

            Bitmap bmp = new Bitmap(pictureBox.Width, pictureBox.Height);
            bmp = Properties.Resources.BMP_Plate_Backround;

            // A profileCut matching none of the cases leaves all four slots empty, so only the
            // background is returned.
            switch (m_Data.gussetCross.profileCut)
            {
                case Data.GussCrossProfCutParams.UperLeft_LowerRight:
                    {
                        bmp_Bar1 = m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted ?
                            Properties.Resources.BMP_Geom_bar13_Bolted :
                            Properties.Resources.BMP_Geom_bar13_Welded;

                        if (m_Data.diagonalUpperRight.exist)
                        {
                            bmp_Bar2 = m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar2_Bolted :
                                Properties.Resources.BMP_Geom_bar2_Welded;
                        }
                        if (m_Data.diagonalLowerLeft.exist)
                        {
                            bmp_Bar4 = m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar4_Bolted :
                                Properties.Resources.BMP_Geom_bar4_Welded;
                        }

                        break;
                    }
                // Here the combined bar24 image sits in the bar 4 slot and follows bar 4's fix
                // type; bar 2's slot stays empty.
                case Data.GussCrossProfCutParams.LowerLeft_UperRight:
                    {
                        bmp_Bar4 = m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted ?
                            Properties.Resources.BMP_Geom_bar24_Bolted :
                            Properties.Resources.BMP_Geom_bar24_Welded;

                        if (m_Data.diagonalUpperLeft.exist)
                        {
                            bmp_Bar1 = m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar1_Bolted :
                                Properties.Resources.BMP_Geom_bar1_Welded;
                        }
                        if (m_Data.diagonalLowerRight.exist)
                        {
                            bmp_Bar3 = m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar3_Bolted :
                                Properties.Resources.BMP_Geom_bar3_Welded;
                        }
                        break;
                    }
                // There is no combined image in this case, so each existing bar is drawn on its
                // own.
                case Data.GussCrossProfCutParams.allCutted:
                    {
                        if (m_Data.diagonalUpperLeft.exist)
                        {
                            bmp_Bar1 = m_Data.diagonalUpperLeft.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar1_Bolted :
                                Properties.Resources.BMP_Geom_bar1_Welded;
                        }
                        if (m_Data.diagonalUpperRight.exist)
                        {
                            bmp_Bar2 = m_Data.diagonalUpperRight.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar2_Bolted :
                                Properties.Resources.BMP_Geom_bar2_Welded;
                        }
                        if (m_Data.diagonalLowerRight.exist)
                        {
                            bmp_Bar3 = m_Data.diagonalLowerRight.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar3_Bolted :
                                Properties.Resources.BMP_Geom_bar3_Welded;
                        }
                        if (m_Data.diagonalLowerLeft.exist)
                        {
                            bmp_Bar4 = m_Data.diagonalLowerLeft.fixType == Data.FixTypeParams.bolted ?
                                Properties.Resources.BMP_Geom_bar4_Bolted :
                                Properties.Resources.BMP_Geom_bar4_Welded;
                        }
                        break;
                    }
            }

            // Each image is drawn at the origin at its own size, from bar 1 to bar 4, so later
            // images paint over earlier ones where they overlap.
            Graphics graph = Graphics.FromImage(bmp);

            if (bmp_Bar1 is not null)
            {
                graph.DrawImage(bmp_Bar1, 0, 0);
                graph.DrawImage(Properties.Resources.BMP_bar1_Number, 0, 0);
            }
            if (bmp_Bar2 is not null)
            {
                graph.DrawImage(bmp_Bar2, 0, 0);
                graph.DrawImage(Properties.Resources.BMP_bar2_Number, 0, 0);
            }
            if (bmp_Bar3 is not null)
            {
                graph.DrawImage(bmp_Bar3, 0, 0);
                graph.DrawImage(Properties.Resources.BMP_bar3_Number, 0, 0);
            }
            if (bmp_Bar4 is not null)
            {
                graph.DrawImage(bmp_Bar4, 0, 0);
                graph.DrawImage(Properties.Resources.BMP_bar4_Number, 0, 0);
            }

            return bmp;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container only when disposing is true and the container
        /// exists, then disposes the base control.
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
        /// Creates the child controls, applies their localized resources and hooks the
        /// CheckedChanged handlers. RadioButton2 of each bar has no handler; its changes are seen
        /// through RadioButton1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlGeom));
            this.pictureBox = new REX.Controls.Forms.REXPictureBox();
            this.Bar1GroupBox = new System.Windows.Forms.GroupBox();
            this.Bar1CheckBox = new System.Windows.Forms.CheckBox();
            this.Bar1RadioButton2 = new System.Windows.Forms.RadioButton();
            this.Bar1RadioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Bar2CheckBox = new System.Windows.Forms.CheckBox();
            this.Bar2RadioButton2 = new System.Windows.Forms.RadioButton();
            this.Bar2RadioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Bar3CheckBox = new System.Windows.Forms.CheckBox();
            this.Bar3RadioButton2 = new System.Windows.Forms.RadioButton();
            this.Bar3RadioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.Bar4CheckBox = new System.Windows.Forms.CheckBox();
            this.Bar4RadioButton2 = new System.Windows.Forms.RadioButton();
            this.Bar4RadioButton1 = new System.Windows.Forms.RadioButton();
            this.jointNoNamePanel = new System.Windows.Forms.Panel();
            this.BarsCutsGroupBox = new System.Windows.Forms.GroupBox();
            this.AllCuttedRadioButton = new System.Windows.Forms.RadioButton();
            this.LL_UR_RadioButton = new System.Windows.Forms.RadioButton();
            this.UL_LR_RadioButton = new System.Windows.Forms.RadioButton();
            this.ShearPlaneCheckBox = new System.Windows.Forms.CheckBox();
            this.SherPlaneGroupBox = new System.Windows.Forms.GroupBox();
            this.UnthreadedRadioButton = new System.Windows.Forms.RadioButton();
            this.ThreadedRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.Bar1GroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.BarsCutsGroupBox.SuspendLayout();
            this.SherPlaneGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox.InitialImage = global::REX.DSteelConnGussBracing.Properties.Resources.BMP_Geom_plate;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // Bar1GroupBox
            // 
            this.Bar1GroupBox.Controls.Add(this.Bar1CheckBox);
            this.Bar1GroupBox.Controls.Add(this.Bar1RadioButton2);
            this.Bar1GroupBox.Controls.Add(this.Bar1RadioButton1);
            resources.ApplyResources(this.Bar1GroupBox, "Bar1GroupBox");
            this.Bar1GroupBox.Name = "Bar1GroupBox";
            this.Bar1GroupBox.TabStop = false;
            // 
            // Bar1CheckBox
            // 
            resources.ApplyResources(this.Bar1CheckBox, "Bar1CheckBox");
            this.Bar1CheckBox.Name = "Bar1CheckBox";
            this.Bar1CheckBox.UseVisualStyleBackColor = true;
            this.Bar1CheckBox.CheckedChanged += new System.EventHandler(this.Bar1CheckBox_CheckedChanged);
            // 
            // Bar1RadioButton2
            // 
            resources.ApplyResources(this.Bar1RadioButton2, "Bar1RadioButton2");
            this.Bar1RadioButton2.Name = "Bar1RadioButton2";
            this.Bar1RadioButton2.TabStop = true;
            this.Bar1RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Bar1RadioButton1
            // 
            resources.ApplyResources(this.Bar1RadioButton1, "Bar1RadioButton1");
            this.Bar1RadioButton1.Name = "Bar1RadioButton1";
            this.Bar1RadioButton1.TabStop = true;
            this.Bar1RadioButton1.UseVisualStyleBackColor = true;
            this.Bar1RadioButton1.CheckedChanged += new System.EventHandler(this.Bar1RadioButton1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Bar2CheckBox);
            this.groupBox1.Controls.Add(this.Bar2RadioButton2);
            this.groupBox1.Controls.Add(this.Bar2RadioButton1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // Bar2CheckBox
            // 
            resources.ApplyResources(this.Bar2CheckBox, "Bar2CheckBox");
            this.Bar2CheckBox.Name = "Bar2CheckBox";
            this.Bar2CheckBox.UseVisualStyleBackColor = true;
            this.Bar2CheckBox.CheckedChanged += new System.EventHandler(this.Bar2CheckBox_CheckedChanged);
            // 
            // Bar2RadioButton2
            // 
            resources.ApplyResources(this.Bar2RadioButton2, "Bar2RadioButton2");
            this.Bar2RadioButton2.Name = "Bar2RadioButton2";
            this.Bar2RadioButton2.TabStop = true;
            this.Bar2RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Bar2RadioButton1
            // 
            resources.ApplyResources(this.Bar2RadioButton1, "Bar2RadioButton1");
            this.Bar2RadioButton1.Name = "Bar2RadioButton1";
            this.Bar2RadioButton1.TabStop = true;
            this.Bar2RadioButton1.UseVisualStyleBackColor = true;
            this.Bar2RadioButton1.CheckedChanged += new System.EventHandler(this.Bar2RadioButton1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Bar3CheckBox);
            this.groupBox2.Controls.Add(this.Bar3RadioButton2);
            this.groupBox2.Controls.Add(this.Bar3RadioButton1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // Bar3CheckBox
            // 
            resources.ApplyResources(this.Bar3CheckBox, "Bar3CheckBox");
            this.Bar3CheckBox.Name = "Bar3CheckBox";
            this.Bar3CheckBox.UseVisualStyleBackColor = true;
            this.Bar3CheckBox.CheckedChanged += new System.EventHandler(this.Bar3CheckBox_CheckedChanged);
            // 
            // Bar3RadioButton2
            // 
            resources.ApplyResources(this.Bar3RadioButton2, "Bar3RadioButton2");
            this.Bar3RadioButton2.Name = "Bar3RadioButton2";
            this.Bar3RadioButton2.TabStop = true;
            this.Bar3RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Bar3RadioButton1
            // 
            resources.ApplyResources(this.Bar3RadioButton1, "Bar3RadioButton1");
            this.Bar3RadioButton1.Name = "Bar3RadioButton1";
            this.Bar3RadioButton1.TabStop = true;
            this.Bar3RadioButton1.UseVisualStyleBackColor = true;
            this.Bar3RadioButton1.CheckedChanged += new System.EventHandler(this.Bar3RadioButton1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.Bar4CheckBox);
            this.groupBox3.Controls.Add(this.Bar4RadioButton2);
            this.groupBox3.Controls.Add(this.Bar4RadioButton1);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // Bar4CheckBox
            // 
            resources.ApplyResources(this.Bar4CheckBox, "Bar4CheckBox");
            this.Bar4CheckBox.Name = "Bar4CheckBox";
            this.Bar4CheckBox.UseVisualStyleBackColor = true;
            this.Bar4CheckBox.CheckedChanged += new System.EventHandler(this.Bar4CheckBox_CheckedChanged);
            // 
            // Bar4RadioButton2
            // 
            resources.ApplyResources(this.Bar4RadioButton2, "Bar4RadioButton2");
            this.Bar4RadioButton2.Name = "Bar4RadioButton2";
            this.Bar4RadioButton2.TabStop = true;
            this.Bar4RadioButton2.UseVisualStyleBackColor = true;
            // 
            // Bar4RadioButton1
            // 
            resources.ApplyResources(this.Bar4RadioButton1, "Bar4RadioButton1");
            this.Bar4RadioButton1.Name = "Bar4RadioButton1";
            this.Bar4RadioButton1.TabStop = true;
            this.Bar4RadioButton1.UseVisualStyleBackColor = true;
            this.Bar4RadioButton1.CheckedChanged += new System.EventHandler(this.Bar4RadioButton1_CheckedChanged);
            // 
            // jointNoNamePanel
            // 
            resources.ApplyResources(this.jointNoNamePanel, "jointNoNamePanel");
            this.jointNoNamePanel.Name = "jointNoNamePanel";
            // 
            // BarsCutsGroupBox
            // 
            this.BarsCutsGroupBox.Controls.Add(this.AllCuttedRadioButton);
            this.BarsCutsGroupBox.Controls.Add(this.LL_UR_RadioButton);
            this.BarsCutsGroupBox.Controls.Add(this.UL_LR_RadioButton);
            resources.ApplyResources(this.BarsCutsGroupBox, "BarsCutsGroupBox");
            this.BarsCutsGroupBox.Name = "BarsCutsGroupBox";
            this.BarsCutsGroupBox.TabStop = false;
            // 
            // AllCuttedRadioButton
            // 
            resources.ApplyResources(this.AllCuttedRadioButton, "AllCuttedRadioButton");
            this.AllCuttedRadioButton.Name = "AllCuttedRadioButton";
            this.AllCuttedRadioButton.TabStop = true;
            this.AllCuttedRadioButton.UseVisualStyleBackColor = true;
            this.AllCuttedRadioButton.CheckedChanged += new System.EventHandler(this.AllCuttedRadioButton_CheckedChanged);
            // 
            // LL_UR_RadioButton
            // 
            resources.ApplyResources(this.LL_UR_RadioButton, "LL_UR_RadioButton");
            this.LL_UR_RadioButton.Name = "LL_UR_RadioButton";
            this.LL_UR_RadioButton.TabStop = true;
            this.LL_UR_RadioButton.UseVisualStyleBackColor = true;
            this.LL_UR_RadioButton.CheckedChanged += new System.EventHandler(this.LL_UR_RadioButton_CheckedChanged);
            // 
            // UL_LR_RadioButton
            // 
            resources.ApplyResources(this.UL_LR_RadioButton, "UL_LR_RadioButton");
            this.UL_LR_RadioButton.Name = "UL_LR_RadioButton";
            this.UL_LR_RadioButton.TabStop = true;
            this.UL_LR_RadioButton.UseVisualStyleBackColor = true;
            this.UL_LR_RadioButton.CheckedChanged += new System.EventHandler(this.UL_LR_RadioButton_CheckedChanged);
            // 
            // ShearPlaneCheckBox
            // 
            resources.ApplyResources(this.ShearPlaneCheckBox, "ShearPlaneCheckBox");
            this.ShearPlaneCheckBox.Name = "ShearPlaneCheckBox";
            this.ShearPlaneCheckBox.UseVisualStyleBackColor = true;
            this.ShearPlaneCheckBox.CheckedChanged += new System.EventHandler(this.ShearPlaneCheckBox_CheckedChanged);
            // 
            // SherPlaneGroupBox
            // 
            this.SherPlaneGroupBox.Controls.Add(this.UnthreadedRadioButton);
            this.SherPlaneGroupBox.Controls.Add(this.ThreadedRadioButton);
            resources.ApplyResources(this.SherPlaneGroupBox, "SherPlaneGroupBox");
            this.SherPlaneGroupBox.Name = "SherPlaneGroupBox";
            this.SherPlaneGroupBox.TabStop = false;
            // 
            // UnthreadedRadioButton
            // 
            resources.ApplyResources(this.UnthreadedRadioButton, "UnthreadedRadioButton");
            this.UnthreadedRadioButton.Name = "UnthreadedRadioButton";
            this.UnthreadedRadioButton.TabStop = true;
            this.UnthreadedRadioButton.UseVisualStyleBackColor = true;
            this.UnthreadedRadioButton.CheckedChanged += new System.EventHandler(this.UnthreadedRadioButton_CheckedChanged);
            // 
            // ThreadedRadioButton
            // 
            resources.ApplyResources(this.ThreadedRadioButton, "ThreadedRadioButton");
            this.ThreadedRadioButton.Name = "ThreadedRadioButton";
            this.ThreadedRadioButton.TabStop = true;
            this.ThreadedRadioButton.UseVisualStyleBackColor = true;
            this.ThreadedRadioButton.CheckedChanged += new System.EventHandler(this.ThreadedRadioButton_CheckedChanged);
            // 
            // UsrCtrlGeom
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ShearPlaneCheckBox);
            this.Controls.Add(this.SherPlaneGroupBox);
            this.Controls.Add(this.BarsCutsGroupBox);
            this.Controls.Add(this.jointNoNamePanel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Bar1GroupBox);
            this.Controls.Add(this.pictureBox);
            this.Name = "UsrCtrlGeom";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.Bar1GroupBox.ResumeLayout(false);
            this.Bar1GroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.BarsCutsGroupBox.ResumeLayout(false);
            this.BarsCutsGroupBox.PerformLayout();
            this.SherPlaneGroupBox.ResumeLayout(false);
            this.SherPlaneGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Null when the host is the add-in product type; see the extension constructor.
        /// </summary>
        public REXComRobotUserControl.UserControlJointNoName m_UsrCtrlRobotJointNoName;
        /// <summary>
        /// True only while SetProperControls is writing to controls; the bar and cut handlers
        /// return early while it is set.
        /// </summary>
        public bool onSetProperControls = false;

        /// <summary>
        /// Set from the extension's Data in the main constructor and null after the parameterless
        /// one.
        /// </summary>
        private Data m_Data;
        private REXCommon.REXDFM dfm;

        private Bitmap bmpUL, bmpUR, bmpLL, bmpLR;

        private System.ComponentModel.IContainer components;

        private REXControlsForms::REXPictureBox pictureBox;
        private GroupBox Bar1GroupBox;
        private RadioButton Bar1RadioButton2;
        private RadioButton Bar1RadioButton1;
        private CheckBox Bar1CheckBox;
        private GroupBox groupBox1;
        private CheckBox Bar2CheckBox;
        private RadioButton Bar2RadioButton2;
        private RadioButton Bar2RadioButton1;
        private GroupBox groupBox2;
        private CheckBox Bar3CheckBox;
        private RadioButton Bar3RadioButton2;
        private RadioButton Bar3RadioButton1;
        private GroupBox groupBox3;
        private CheckBox Bar4CheckBox;
        private RadioButton Bar4RadioButton2;
        private RadioButton Bar4RadioButton1;
        private Panel jointNoNamePanel;
        private GroupBox BarsCutsGroupBox;
        private RadioButton AllCuttedRadioButton;
        private RadioButton LL_UR_RadioButton;
        private RadioButton UL_LR_RadioButton;
        private CheckBox ShearPlaneCheckBox;
        private GroupBox SherPlaneGroupBox;
        private RadioButton UnthreadedRadioButton;
        private RadioButton ThreadedRadioButton;
    }
}
