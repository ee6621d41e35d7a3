/*
 * Edits one seat of a steel beam connection: its length, whether it exists, how it joins the main
 * member and the beam, its position and its profile section. SetParameters must run first to bind
 * the extension, bitmap manager, shared Data and seat; SetLayout then fills the image combos and
 * unit handling, and SetDialog copies the model into the controls while SetDialogFlag mutes the
 * change handlers. SetData copies the controls back, and the event handlers write single changes
 * straight into the seat and the shared Data. On becoming visible the control resyncs its profile
 * type and, for the left seat of a symmetrical connection, copies the right seat.
 */
using Autodesk.REX.Framework;
using REX.Common.Engine.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using REX.Common.Robot.Tools;
using REX.Common.Robot.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;

using RobotOM;

namespace REX.DSteelConnComponents
{
    /// <summary>
    /// One instance serves one seat, chosen by the upper/left flags passed to SetParameters.
    /// </summary>
    public class UsrCtrlSeat : REXExtensionControl, RassExtensionDialInterface
    {
        /// <summary>
        /// Shared connection data; handlers read selections from it and write joint types into both
        /// sides' seats.
        /// </summary>
        private Data m_Data;
        private Data.SeatParams m_Seat;
        private REXDFM dfm;
        private BitmapManagerSeat bMgr;
        bool m_IsUpper;
        bool m_IsLeft;
        string m_MainText;
        /// <summary>
        /// Children of TittleGroupBox except existCheckBox, enabled or disabled together by the
        /// exist state so the check box itself stays usable.
        /// </summary>
        List<Control> controlCollection;
        /// <summary>
        /// Set in SetParameters; selects between the Revit and Robot profile controls in every
        /// method that touches the profile.
        /// </summary>
        private REXInterfaceType m_InterfaceType;
        private RobotOM.RJointConnectionInfo m_JointInfo;
        /// <summary>
        /// Replaced by SetSeatTypeData with the extension's profile for this seat's side and level.
        /// </summary>
        private RobotOM.RJointProfile m_SeatProfile;

        private IContainer components;
        private GroupBox TittleGroupBox;
        private REXEditBox lsEditBox;
        private Label LengthLabel;
        private REXIndexLabel lsIndexLabel;
        private GroupBox ConnectedGroupBox;
        private Label PositionLabel;
        private Label Conn2BeamLabel;
        private Label Conn2MainLabel;
        private ComboBoxImage PositionComboBoxImage;
        private ComboBoxImage Conn2BeamComboBoxImage;
        private ComboBoxImage Conn2MainComboBoxImage;
        private Label sideLabel;
        private CheckBox existCheckBox;
        private Panel profilePanel;
        private UserControlRevitElem m_ControlRevitProfile;
        private UserCtrlProfile m_ControlRobotProfile;

        /// <summary>
        /// Starts true, so handlers ignore the changes the controls get before the first SetDialog
        /// finishes.
        /// </summary>
        private bool SetDialogFlag = true;

        public UsrCtrlSeat()
        {
            InitializeComponent();
            // The combos exist only after InitializeComponent, so this scaling must follow it.
            Conn2MainComboBoxImage.AdjustToCurrentResolution();
            Conn2BeamComboBoxImage.AdjustToCurrentResolution();
            PositionComboBoxImage.AdjustToCurrentResolution();
        }

        // set parameters

        internal void SetParameters(REXExtension Ext, BitmapManagerSeat bMgr, ref Data.SeatParams seat_data, 
            ref Data data, bool isUpper, bool isLeft, string mainText)
        {
            // Must run before SetLayout and SetDialog, which use dfm, bMgr and m_Seat set here.
            ThisExtension = Ext;

            dfm = ThisExtension.DFM;
            this.bMgr = bMgr;
            m_Data = data;
            m_Seat = seat_data;
            m_IsUpper = isUpper;
            m_IsLeft = isLeft;
            m_MainText = mainText;
            controlCollection = new List<Control>();
            foreach (Control control in TittleGroupBox.Controls)
            {
                controlCollection.Add(control);
            }
            // Removed so that unchecking it does not also disable the box, which would stop the
            // user rechecking it.
            controlCollection.Remove(existCheckBox);
            m_InterfaceType = REXInterfaceType.REX_ROBOT_STEEL;
            if (REXInterfaceType.REX_REVIT != m_InterfaceType)
            {
                m_ControlRobotProfile = new UserCtrlProfile();
                // Right seat type seatP gives BOLTED3 and any other type gives BOLTED2L;
                // SetSeatTypeData and the visibility check use the same rule.
                m_ControlRobotProfile.SetParameters(ThisExtension, (m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatP) ? IRJointComponentType.I_JCOT_STIFFENER_BOLTED3 : IRJointComponentType.I_JCOT_STIFFENER_BOLTED2L);
                profilePanel.Controls.Add(m_ControlRobotProfile);
            }
        }

        // set layout

        public void SetLayout()
        {
            REXTools.UpdateUnitName(ThisExtension, this);
            // bMgr receives the three combos and the data here; later ManageBitmaps calls depend
            // on this setup.
            bMgr.Initialize(ref Conn2MainComboBoxImage, ref Conn2BeamComboBoxImage, ref PositionComboBoxImage, m_Data, m_Seat);

            dfm.AddUnitObject(lsEditBox, EUnitType.T_LENGTH, 1);
            // Gives the length box a base minimum of 1e-12, so a zero length is below the lower
            // bound.
            dfm.SetBaseMinValue(lsEditBox, true, 1e-12);

            if (REXInterfaceType.REX_REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetLayout(m_Seat.section);
            }
            else
            {
                // SetDialog is passed as a delegate so the profile control can call back into this
                // control.
                m_ControlRobotProfile.SetLayout(m_Seat.section, new SetDialogDelegate(SetDialog));
            }
            Conn2MainLabel.Text = m_MainText;
            if (m_IsUpper)
            {
                lsIndexLabel.Text = "l{su} =";
            }
            else
            {
                lsIndexLabel.Text = "l{sd} =";
            }

        }
        // set dialog

        public void SetDialog(RobotOM.RJointConnectionInfo JointInfo, RobotOM.RJointProfile seatProfile)
        {
            // Stored for the parameterless SetDialog, whose Robot path reads m_JointInfo.DefType
            // in SetSeatTypeData.
            m_JointInfo = JointInfo;
            m_SeatProfile = seatProfile;
            SetDialog();
        }

        public void SetDialog()
        {
            // Raised while values are pushed in, so the SelectedIndexChanged and CheckedChanged
            // handlers do not write them back; cleared at the end.
            SetDialogFlag = true;
            dfm.SetDataBase(lsEditBox, m_Seat.length.val);
            // The side label shows only for the lower seat and the exist box only for the upper
            // seat.
            sideLabel.Visible = !m_IsUpper;
            existCheckBox.Visible = m_IsUpper;
            EnableUpperSeat();
            Conn2MainComboBoxImage.SelectedIndex = (int) m_Seat.joint2main;
            Conn2BeamComboBoxImage.SelectedIndex = (int) m_Seat.joint2beam;
            // Index 0 means left and 1 means right, matching SetData and the position handler.
            PositionComboBoxImage.SelectedIndex = (m_Seat.position == Data.Position.left) ? 0 : 1;
           if (REXInterfaceType.REX_REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetDialog();
            }
            else
            {
                // On the Robot path this swaps m_SeatProfile for the extension's profile, so the
                // profile stored by the two-argument overload is replaced before the profile
                // control is filled.
                SetSeatTypeData();
                m_ControlRobotProfile.SetDialog(m_SeatProfile, m_JointInfo);
            }
            bMgr.ManageBitmaps();
            SetDialogFlag = false;
        }

        // set data

        public void SetData()
        {
            m_Seat.length.val = dfm.GetDataBase(lsEditBox);
            m_Seat.exist = existCheckBox.Checked;
            // The casts assume combo index order equals the FixType order; the handlers instead
            // map index 0 to welding and any other to bolted.
            m_Seat.joint2main = (Data.FixType) Conn2MainComboBoxImage.SelectedIndex;
            m_Seat.joint2beam = (Data.FixType) Conn2BeamComboBoxImage.SelectedIndex;
            m_Seat.position = (PositionComboBoxImage.SelectedIndex == 0) ? Data.Position.left : Data.Position.right;
            if (REXInterfaceType.REX_REVIT == m_InterfaceType)
            {
                m_ControlRevitProfile.SetData();
            }
            else
            {
                m_ControlRobotProfile.SetData();
            }

        }

        public void EnableControls(bool enable)
        {
            TittleGroupBox.Enabled = enable;
            // After enabling the group, the upper seat's inner controls again follow the exist
            // box, so an unchecked box keeps them disabled.
            if ((m_IsUpper) && (enable))
                EnableAllwithoutExistCheckBox(existCheckBox.Checked);
        }

        private void EnableUpperSeat()
        {
            // Starts true only when neither angle nor plate is selected; on this seat's side, a
            // selected angle or plate that does not exist also sets it. Example: angle selected
            // and existing on the left, plate not selected, left seat gives false, so the exist
            // box is enabled and the upper seat's checked state is m_Seat.exist.
            bool enable = !(m_Data.Selection.angle || m_Data.Selection.plate);
            if (m_IsLeft)
            {
                if (m_Data.Selection.angle && !m_Data.AngleLeft.exist)
                    enable = true;
                if (m_Data.Selection.plate && !m_Data.PlateLeft.exist)
                    enable = true;
            }
            else
            {
                if (m_Data.Selection.angle && !m_Data.AngleRight.exist)
                    enable = true;
                if (m_Data.Selection.plate && !m_Data.PlateRight.exist)
                    enable = true;
            }
            // When enable is true the box is locked and, for the upper seat, forced checked below.
            existCheckBox.Enabled = !enable;
            if (m_IsUpper)
            {
                bool value = m_Seat.exist || enable;
                // A changed value raises CheckedChanged, whose handler stores it only while
                // SetDialogFlag is clear, so the enable state is applied here in either case.
                existCheckBox.Checked = value;
                EnableAllwithoutExistCheckBox(value);
            }
        }
        private void EnableAllwithoutExistCheckBox(bool enable)
        {
            foreach (Control conctrol in controlCollection)
            {
                conctrol.Enabled = enable;
            }
            // Bitmaps are refreshed because they depend on which controls are enabled.
            bMgr.ManageBitmaps();
        }

        #region EVENT_HANDLERS

        private void Conn2MainComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }
            ComboBox cb = sender as ComboBox;
            // Index 0 stores welding; any other index stores bolted.
            m_Seat.joint2main = (cb.SelectedIndex == 0) ? Data.FixType.welding : Data.FixType.bolted;
            // The joint to the main member is written to both sides' seats at this level, keeping
            // them equal; the visibility handler reads the right side's value back.
            if (m_IsUpper)
            {
                m_Data.SeatRight.upper.joint2main = (cb.SelectedIndex == 0) ? Data.FixType.welding : Data.FixType.bolted;
                m_Data.SeatLeft.upper.joint2main = m_Data.SeatRight.upper.joint2main;
            }
            else
            {
                m_Data.SeatRight.lower.joint2main = (cb.SelectedIndex == 0) ? Data.FixType.welding : Data.FixType.bolted;
                m_Data.SeatLeft.lower.joint2main = m_Data.SeatRight.lower.joint2main;
            }
            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
            bMgr.ManageBitmaps();
        }

        private void Conn2BeamComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }
            ComboBox cb = sender as ComboBox;
            // Unlike the main-member joint, this change is not mirrored to the other side.
            m_Seat.joint2beam = (cb.SelectedIndex == 0) ? Data.FixType.welding : Data.FixType.bolted;
            ((RassExtensionInterface)ThisExtension).SetVisibleLayouts();
            bMgr.ManageBitmaps();
        }

        private void PositionComboBoxImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }
            m_Seat.position = (PositionComboBoxImage.SelectedIndex == 0) ? Data.Position.left : Data.Position.right;
        }

        private void existCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }
            CheckBox cb = sender as CheckBox;
            // Stores the choice, then enables or disables the rest of the seat to match it.
            m_Seat.exist = cb.Checked;
            EnableAllwithoutExistCheckBox(cb.Checked);
        }

        private void UsrCtrlSeat_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when shown after population; hiding does nothing.
            if (SetDialogFlag || !Visible)
            {
                return;
            }

            // Checks the running product type rather than m_InterfaceType.
            if (ThisExtension.ThisApplication.Context2.Product.Type == REXInterfaceType.REX_ROBOT_STEEL)
            {
                bool controlState = m_ControlRobotProfile.Type == IRJointComponentType.I_JCOT_STIFFENER_BOLTED3;
                bool dataState = m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatP;
                // Reloads when exactly one of the two states is set, e.g. the seat type changed
                // from seatL to seatP elsewhere while the control held a BOLTED2L profile.
                if ((dataState && !controlState) || (!dataState && controlState))
                {
                    SetSeatTypeData();
                    m_ControlRobotProfile.SetDialog(m_SeatProfile, m_JointInfo);
                }
            }

            RassExtensionInterface robotInterface = (RassExtensionInterface)ThisExtension;
            if (m_IsUpper)
            {
                // With SetDialogFlag clear, a change of index here runs the handler, which writes
                // the same value back and refreshes layouts.
                Conn2MainComboBoxImage.SelectedIndex = (m_Data.SeatRight.upper.joint2main == Data.FixType.welding) ? 0 : 1;
                if (m_Data.Selection.symmetrical && m_IsLeft)
                {
                    // For a symmetrical connection the left upper seat takes the right upper
                    // seat's data, section and material.
                    m_Seat.Copy(m_Data.SeatRight.upper);
                    m_SeatProfile.Section = robotInterface.GetRUSeat().Section;
                    m_SeatProfile.Material = robotInterface.GetRUSeat().Material;
                }
            }
            else
            {
                Conn2MainComboBoxImage.SelectedIndex = (m_Data.SeatRight.lower.joint2main == Data.FixType.welding) ? 0 : 1;
                if (m_Data.Selection.symmetrical && m_IsLeft)
                {
                    m_Seat.Copy(m_Data.SeatRight.lower);
                    m_SeatProfile.Section = robotInterface.GetRLSeat().Section;
                    m_SeatProfile.Material = robotInterface.GetRLSeat().Material;
                }
            }

            // Pushes the copied values into the controls; their handlers may run and store the
            // same values again.
            if (m_Data.Selection.symmetrical && m_IsLeft)
            {
                existCheckBox.Checked = m_Seat.exist;
                dfm.SetDataBase(lsEditBox, m_Seat.length.val);
                PositionComboBoxImage.SelectedIndex = (m_Seat.position == Data.Position.left) ? 0 : 1;
                m_ControlRobotProfile.sectionButton.Text = m_SeatProfile.Section;
                m_ControlRobotProfile.materialCombo.SelectedText = m_SeatProfile.Material;

            }
            // Recomputed because the selection or existence flags may have changed while the
            // control was hidden.
            EnableUpperSeat();
            bMgr.ManageBitmaps();

            // Position applies only to seatL seats, so its combo and label are hidden otherwise.
            PositionComboBoxImage.Visible = (m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL);
            PositionLabel.Visible = (m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatL);
        }
        private void SetSeatTypeData()
        {
            m_ControlRobotProfile.Type = (m_Data.SeatRight.seatType == Data.SeatsParams.SeatType.seatP) ? IRJointComponentType.I_JCOT_STIFFENER_BOLTED3 : IRJointComponentType.I_JCOT_STIFFENER_BOLTED2L;
            RassExtensionInterface robotInterface = (RassExtensionInterface)ThisExtension;
            // Exactly one of the four cases matches, picking the profile for left or right, upper
            // or lower.
            if (m_IsLeft && m_IsUpper)
            {
                m_SeatProfile = robotInterface.GetLUSeat();
            }
            if (m_IsLeft && !m_IsUpper)
            {
                m_SeatProfile = robotInterface.GetLLSeat();
            }
            if (!m_IsLeft && m_IsUpper)
            {
                m_SeatProfile = robotInterface.GetRUSeat();
            }
            if (!m_IsLeft && !m_IsUpper)
            {
                m_SeatProfile = robotInterface.GetRLSeat();
            }
            RobotOM.RobotApplication roApplication = ThisExtension.Robot.RobotApplication;

            // The same section is read into the profile control and into the seat; m_JointInfo
            // must already be set by the two-argument SetDialog.
            RobotDataManagers.ReadSectionData(m_SeatProfile, ref m_ControlRobotProfile.m_Section, roApplication, ThisExtension.Units, m_JointInfo.DefType);
            RobotDataManagers.ReadSectionData(m_SeatProfile, ref m_Seat.section, roApplication, ThisExtension.Units, m_JointInfo.DefType);
        }


        private void lsEditBox_Leave(object sender, EventArgs e)
        {
            if (SetDialogFlag)
            {
                return;
            }
            // The length is stored on leaving the box, not on each keystroke, and the extension is
            // then told through SetE1.
            m_Seat.length.val = dfm.GetDataBase(lsEditBox);
            ((RassExtensionInterface)ThisExtension).SetE1();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes components only on an explicit dispose, then lets the base class release
            // the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls, applies their localized layout from resources and wires the
        /// handlers above; the profile panel, edit box and exist box are children of
        /// TittleGroupBox, which the control list in SetParameters relies on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UsrCtrlSeat));
            TittleGroupBox = new GroupBox();
            profilePanel = new Panel();
            existCheckBox = new CheckBox();
            sideLabel = new Label();
            PositionComboBoxImage = new ComboBoxImage();
            PositionLabel = new Label();
            ConnectedGroupBox = new GroupBox();
            Conn2BeamComboBoxImage = new ComboBoxImage();
            Conn2MainComboBoxImage = new ComboBoxImage();
            Conn2BeamLabel = new Label();
            Conn2MainLabel = new Label();
            lsIndexLabel = new REXIndexLabel();
            lsEditBox = new REXEditBox();
            LengthLabel = new Label();
            TittleGroupBox.SuspendLayout();
            ConnectedGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // TittleGroupBox
            // 
            TittleGroupBox.BackColor = SystemColors.Control;
            TittleGroupBox.Controls.Add(profilePanel);
            TittleGroupBox.Controls.Add(existCheckBox);
            TittleGroupBox.Controls.Add(sideLabel);
            TittleGroupBox.Controls.Add(PositionComboBoxImage);
            TittleGroupBox.Controls.Add(PositionLabel);
            TittleGroupBox.Controls.Add(ConnectedGroupBox);
            TittleGroupBox.Controls.Add(lsIndexLabel);
            TittleGroupBox.Controls.Add(lsEditBox);
            TittleGroupBox.Controls.Add(LengthLabel);
            resources.ApplyResources(TittleGroupBox, "TittleGroupBox");
            TittleGroupBox.Name = "TittleGroupBox";
            TittleGroupBox.TabStop = false;
            // 
            // profilePanel
            // 
            resources.ApplyResources(profilePanel, "profilePanel");
            profilePanel.Name = "profilePanel";
            // 
            // existCheckBox
            // 
            resources.ApplyResources(existCheckBox, "existCheckBox");
            existCheckBox.Name = "existCheckBox";
            existCheckBox.UseVisualStyleBackColor = true;
            existCheckBox.CheckedChanged += new EventHandler(existCheckBox_CheckedChanged);
            // 
            // sideLabel
            // 
            resources.ApplyResources(sideLabel, "sideLabel");
            sideLabel.Name = "sideLabel";
            // 
            // PositionComboBoxImage
            // 
            PositionComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
            PositionComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
            PositionComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(PositionComboBoxImage, "PositionComboBoxImage");
            PositionComboBoxImage.Name = "PositionComboBoxImage";
            PositionComboBoxImage.SelectedIndexChanged += new EventHandler(PositionComboBoxImage_SelectedIndexChanged);
            // 
            // PositionLabel
            // 
            resources.ApplyResources(PositionLabel, "PositionLabel");
            PositionLabel.Name = "PositionLabel";
            // 
            // ConnectedGroupBox
            // 
            ConnectedGroupBox.Controls.Add(Conn2BeamComboBoxImage);
            ConnectedGroupBox.Controls.Add(Conn2MainComboBoxImage);
            ConnectedGroupBox.Controls.Add(Conn2BeamLabel);
            ConnectedGroupBox.Controls.Add(Conn2MainLabel);
            resources.ApplyResources(ConnectedGroupBox, "ConnectedGroupBox");
            ConnectedGroupBox.Name = "ConnectedGroupBox";
            ConnectedGroupBox.TabStop = false;
            // 
            // Conn2BeamComboBoxImage
            // 
            Conn2BeamComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
            Conn2BeamComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
            Conn2BeamComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(Conn2BeamComboBoxImage, "Conn2BeamComboBoxImage");
            Conn2BeamComboBoxImage.Name = "Conn2BeamComboBoxImage";
            Conn2BeamComboBoxImage.SelectedIndexChanged += new EventHandler(Conn2BeamComboBoxImage_SelectedIndexChanged);
            // 
            // Conn2MainComboBoxImage
            // 
            Conn2MainComboBoxImage.DrawMode = DrawMode.OwnerDrawFixed;
            Conn2MainComboBoxImage.DropDownStyle = ComboBoxStyle.DropDownList;
            Conn2MainComboBoxImage.FormattingEnabled = true;
            resources.ApplyResources(Conn2MainComboBoxImage, "Conn2MainComboBoxImage");
            Conn2MainComboBoxImage.Name = "Conn2MainComboBoxImage";
            Conn2MainComboBoxImage.SelectedIndexChanged += new EventHandler(Conn2MainComboBoxImage_SelectedIndexChanged);
            // 
            // Conn2BeamLabel
            // 
            resources.ApplyResources(Conn2BeamLabel, "Conn2BeamLabel");
            Conn2BeamLabel.Name = "Conn2BeamLabel";
            // 
            // Conn2MainLabel
            // 
            resources.ApplyResources(Conn2MainLabel, "Conn2MainLabel");
            Conn2MainLabel.Name = "Conn2MainLabel";
            // 
            // lsIndexLabel
            // 
            lsIndexLabel.IndexCoeff = 0.9;
            lsIndexLabel.LeftAlign = false;
            resources.ApplyResources(lsIndexLabel, "lsIndexLabel");
            lsIndexLabel.Name = "lsIndexLabel";
            // 
            // lsEditBox
            // 
            lsEditBox.BackColor = SystemColors.Window;
            lsEditBox.ColorBackgroundDisabled = Color.LightGray;
            lsEditBox.ColorBackgroundNeutral = SystemColors.Window;
            lsEditBox.ColorBackgroundStandard = SystemColors.Control;
            lsEditBox.Complex = false;
            lsEditBox.ComplexSeparator = ",";
            lsEditBox.ComplexSpaceSeparator = false;
            lsEditBox.ComplexUnitOnEnd = false;
            lsEditBox.CorrectValue = "";
            lsEditBox.DataType = EControlType.Double;
            lsEditBox.Epsilon = 0d;
            lsEditBox.InvalidCharacters = "";
            resources.ApplyResources(lsEditBox, "lsEditBox");
            lsEditBox.MaxTokens = 0;
            lsEditBox.MinTokens = 0;
            lsEditBox.Name = "lsEditBox";
            lsEditBox.OnDisableAction = EOnDisable.Unchanged;
            lsEditBox.OriginalTextOnEnter = true;
            lsEditBox.RangeMax = 0d;
            lsEditBox.RangeMin = 0d;
            lsEditBox.RememberCorrect = true;
            lsEditBox.RoundingFractional = EFractialRound.None;
            lsEditBox.RoundingIncrement = 1e-08;
            lsEditBox.Separator = ".";
            lsEditBox.Leave += new EventHandler(lsEditBox_Leave);
            // 
            // LengthLabel
            // 
            resources.ApplyResources(LengthLabel, "LengthLabel");
            LengthLabel.Name = "LengthLabel";
            // 
            // UsrCtrlSeat
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(TittleGroupBox);
            Name = "UsrCtrlSeat";
            VisibleChanged += new EventHandler(UsrCtrlSeat_VisibleChanged);
            TittleGroupBox.ResumeLayout(false);
            TittleGroupBox.PerformLayout();
            ConnectedGroupBox.ResumeLayout(false);
            ConnectedGroupBox.PerformLayout();
            ResumeLayout(false);
        }
    }
}
