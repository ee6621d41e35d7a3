/*
 * Wraps the profile editor for one joint member and, for joints not defined by plates, adds a
 * member-number list that swaps the edited profile with a second one. SetLayout hands the section
 * and refresh delegate down to the inner profile control, and SetDialog loads the profile and
 * joint and decides whether the list is shown. SetSecondProfile, called after SetDialog, enables
 * swapping and refills the list with both bar numbers. Choosing a member exchanges the two
 * profiles' data, rereads both sections and calls the refresh delegate.
 */
using System;
using System.Windows.Forms;
using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{
    public partial class UserControlRobotElemWithLabels : REXExtensionControl
    {
        

        public UserControlRobotElemWithLabels(REXExtension Ext, IRJointComponentType type)
            : base(Ext)
        {
            this.InitializeComponent();

            this.usrCtrlProfileLabels.SetParameters(Ext, type);
        }

        /// <summary>
        /// This constructor skips SetParameters, so the inner profile control gets no extension or
        /// component type.
        /// </summary>
        public UserControlRobotElemWithLabels()
        {
            this.InitializeComponent();
        }

        RJointConnectionInfo m_JointInfo;
        private RJointProfile m_Profile, m_SecondProfile;
        private REX.Common.Robot.Tools.SectionParams m_Section, m_SecondSection;
        /// <summary>
        /// Set by SetSecondProfile and cleared by SetDialog, so SetDialog must run first or the
        /// second bar number is left out of the list.
        /// </summary>
        bool canSwapProfiles = false;

        SetDialogDelegate m_SetDialogDelegate;
        /// <summary>
        /// Set while code fills the member list, because setting SelectedIndex raises
        /// SelectedIndexChanged, which would otherwise start a swap.
        /// </summary>
        bool onSetDialogFlag = false;

        RobotApplication m_RobotApp;

        REXUnits units;

        /// <summary>
        /// Also supplies the host application and units that the swap handler uses to reread both
        /// sections.
        /// </summary>
        public void SetSecondProfile(REX.Common.Robot.Tools.SectionParams section, RJointProfile profile, RobotApplication RobotApp, REXUnits units)
        {
            onSetDialogFlag = true;
            canSwapProfiles = true;

            m_SecondProfile = profile;
            m_SecondSection = section;
            m_RobotApp = RobotApp;
            this.units = units;

            FillMemberNoCombo();

            onSetDialogFlag = false;
        }

        internal void SetLayout(
            REX.Common.Robot.Tools.SectionParams section,
            SetDialogDelegate setDialogDelegate)
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);

            m_Section = section;
            m_SetDialogDelegate = setDialogDelegate;
            usrCtrlProfileLabels.SetLayout(section, setDialogDelegate);
        }

        internal void SetDialog(RJointProfile profile,
            RJointConnectionInfo JointInfo)
        {
            onSetDialogFlag = true;

            m_JointInfo = JointInfo;
            m_Profile = profile;
            canSwapProfiles = false;

            usrCtrlProfileLabels.SetDialog(m_Profile, m_JointInfo);

            // A joint that is not plate-based locks the profile control and lets the user pick the
            // member; a plate-based joint or missing joint info hides the list and unlocks the
            // control.
            if ((m_JointInfo != null) && (((IRJointConnectionInfo)m_JointInfo).DefType != IRJointConnectionDefType.I_JCDT_PLATE_BASED))
            {
                memberLabel.Show();
                memberNoComboBox.Show();

                FillMemberNoCombo();
                usrCtrlProfileLabels.Enabled = false;
            }
            else
            {
                memberLabel.Hide();
                memberNoComboBox.Hide();
                usrCtrlProfileLabels.Enabled = true;
            }

            onSetDialogFlag = false;
        }

        private void FillMemberNoCombo()
        {
            memberNoComboBox.Items.Clear();

            // The first item is the current profile's bar number and is selected; the second is
            // appended only when swapping is enabled.
            memberNoComboBox.Items.Add(((IRJointProfile)m_Profile).BarNumber.ToString());
            memberNoComboBox.SelectedIndex = 0;

            if (canSwapProfiles == true)
            { memberNoComboBox.Items.Add(((IRJointProfile)m_SecondProfile).BarNumber.ToString()); }
        }

        public void SetData()
        {
            usrCtrlProfileLabels.SetData();
        }

        private void memberNoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onSetDialogFlag == true) { return; }

            // The current profile's values are saved before they are overwritten, so the four
            // fields are exchanged rather than copied one way.
            double angle2 = ((IRJointProfile)m_Profile).Angle;
            int BarNumber2 = ((IRJointProfile)m_Profile).BarNumber;
            string strMaterial2 = ((IRJointProfile)m_Profile).Material;
            string strSection2 = ((IRJointProfile)m_Profile).Section;

            ((IRJointProfile)m_Profile).BarNumber = ((IRJointProfile)m_SecondProfile).BarNumber;
            ((IRJointProfile)m_Profile).Material = ((IRJointProfile)m_SecondProfile).Material;
            ((IRJointProfile)m_Profile).Section = ((IRJointProfile)m_SecondProfile).Section;
            ((IRJointProfile)m_Profile).Angle = ((IRJointProfile)m_SecondProfile).Angle;

            ((IRJointProfile)m_SecondProfile).BarNumber = BarNumber2;
            ((IRJointProfile)m_SecondProfile).Material = strMaterial2;
            ((IRJointProfile)m_SecondProfile).Section = strSection2;
            ((IRJointProfile)m_SecondProfile).Angle = angle2;

            // Both sections are reread at the joint's node from the profiles' new data before the
            // delegate refreshes the dialog.
            Tools.RobotDataManagers.ReadSectionData(((IRJointConnectionInfo)m_JointInfo).Node,
                m_Profile, ref m_Section, m_RobotApp, units);

            Tools.RobotDataManagers.ReadSectionData(((IRJointConnectionInfo)m_JointInfo).Node,
                m_SecondProfile, ref m_SecondSection, m_RobotApp, units);

            m_SetDialogDelegate();
        }

    }
}
