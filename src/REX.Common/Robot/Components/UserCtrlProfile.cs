/*
 * Edits a joint profile's material and section. SetDialog fills the material list from the host's
 * steel materials and shows the section name on a button, and SetData writes the chosen material
 * and the button text back into the section parameters. In SteelConn mode the button opens the
 * host's component editor, rereads the section and runs the refresh delegate; in LTFrame3D mode it
 * does nothing. SteelConn controls get the host application and section from SetLayout, while
 * LTFrame3D controls take the application and an empty section in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using RobotOM;
using REX.Common.Robot.Tools;
using REX.Common.Engine.Controls;

namespace REX.Common.Robot.Components
{
    public partial class UserCtrlProfile : REXExtensionControl
    {
        public enum ControlMode
        {
            SteelConn, LTFrame3D
        }
        #region Variables

        ControlMode controlMode;
        public SectionParams m_Section;
        RJointProfile m_Profile;
        RobotApplication m_RobotApp;
        RJointConnectionInfo m_JointInfo;
        IRJointComponentType m_Type;
        SetDialogDelegate m_SetDialogDelegate;

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public SectionParams Section
        {
            get { return m_Section; }
            set
            {
                m_Section = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public RJointProfile Profile
        {
            get { return m_Profile; }
            // Copies material and section into the profile already held instead of replacing it,
            // so m_Profile must first be set by SetDialog.
            set { 
                ((IRJointProfile)m_Profile).Material = ((IRJointProfile)value).Material;
                ((IRJointProfile)m_Profile).Section = ((IRJointProfile)value).Section;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public IRJointComponentType Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
        #endregion

        #region Constructors

        public UserCtrlProfile(ControlMode controlMode_, REXExtension Ext)
            : base(Ext)
        {
            controlMode = controlMode_;
            if (controlMode == ControlMode.LTFrame3D)
            {
                m_RobotApp = this.ThisExtension.Robot.RobotApplication;
                // With empty names, SetDialog shows a blank button and appends an empty material
                // item unless the loaded list already holds one.
                Section = new SectionParams();
                Section.name = "";
                Section.materialName = "";
            }
            this.InitializeComponent();
        }

        public UserCtrlProfile()
        {
            this.InitializeComponent();
        }

        public void SetParameters(REXExtension Ext, IRJointComponentType type)
        {
            this.ThisExtension = Ext;
            m_Type = type;
        }
        #endregion

        #region InternalMethods

        internal void SetLayout(
           SectionParams section,
           SetDialogDelegate setDialogDelegate)
        {
            REXTools.UpdateUnitName(this.ThisExtension, this);
            m_RobotApp = this.ThisExtension.Robot.RobotApplication;
            m_Section = section;
            m_SetDialogDelegate = setDialogDelegate;
        }

        public void SetDialog()
        {
        }


        public void SetDialog(RJointProfile profile,
            RJointConnectionInfo JointInfo)
        {
            m_Profile = profile;
            m_JointInfo = JointInfo;

            string[] materials = new string[1];
            // The one-element array is passed by ref, so the loader can replace it, and every
            // entry it ends up with becomes an item.
            RobotDataManagers.LoadSteelMaterials(ref materials, m_RobotApp);
            this.materialCombo.Items.Clear();
            materialCombo.Items.AddRange(materials);

            int Ind = 0;

            this.sectionButton.Text = m_Section.name;
            string check = m_Section.materialName;
            Ind = materialCombo.Items.IndexOf(check);
            // A section material that is missing from the host's list is appended and selected so
            // it still shows; for example, a material named in the section but not loaded becomes
            // the last item.
            if (Ind < 0)
            {
                materialCombo.Items.Add(check);
                materialCombo.SelectedIndex = materialCombo.Items.IndexOf(check);
            }
            else { materialCombo.SelectedIndex = Ind; }


        }

        public void SetData()
        {
            m_Section.materialName = materialCombo.Text; ;
            m_Section.name = sectionButton.Text;
        }

        private void sectionButton_Click(object sender, EventArgs e)
        {
            if (controlMode == ControlMode.SteelConn)
            {
                m_Profile.EditComponent(m_Type);
                // The section is read after the editor returns, so changes made there reach
                // m_Section before the delegate refreshes the dialog.
                RobotDataManagers.ReadSectionData(m_JointInfo.Node, m_Profile, ref m_Section, m_RobotApp, this.ThisExtension.Units, m_JointInfo.DefType);
                // The material is captured before the delegate runs and written back afterwards,
                // so the user's choice is restored whatever the delegate does to the combo.
                string mat = materialCombo.Text;
                m_SetDialogDelegate();
                materialCombo.Text = mat;
            }
            else if (controlMode == ControlMode.LTFrame3D)
            {
                // Nothing to do for this type of control.
            }
        }

        #endregion
    }
}
