/*
 * Lets the user renumber and rename a joint connection held by the host model. SetLayout must run
 * first, because it fetches the host application, and the other methods return early or do nothing
 * while that is null. SetDialog picks the joint to edit, clears both combo boxes and refills them
 * from all connections in the project. SetData then writes the edited number and name back into
 * the picked joint and marks it with the unknown-joint type, which WasChanged reports.
 */
using System;
using System.Windows.Forms;
using RobotOM;


namespace REX.Common.Robot.Components
{
    public partial class UserControlJointNoName : REXExtensionControl
    {
        private REXExtension m_Ext;
        RobotApplication m_RobotApp;
        /// <summary>
        /// Joint being edited; it stays null when SetDialog is given a new joint numbered 0, which
        /// makes SetData do nothing and WasChanged return false.
        /// </summary>
        RJointConnectionInfo m_JointInfo;

        public UserControlJointNoName(REXExtension Ext)
            : base(Ext)
        {
            this.InitializeComponent();
            this.m_Ext = Ext;
        }
       

        public RJointConnectionInfo JointInfo
        {
            get { return m_JointInfo; }
        }

        public bool WasChanged
        {
            get
            {
                // Reads the type that SetData writes on every number or name change; a null joint
                // gives false.
                return ((m_JointInfo != null) && (((IRJointConnectionInfo)m_JointInfo).Type == IRJointConnectionType.I_JCNT_UNKNOWN_JOINT));
            }
        }

        /// <summary>
        /// Adds each connection's number and name only when no item with the same text is listed
        /// yet, so joints that share a name appear once; nothing is removed here, which is why
        /// SetDialog clears both lists before calling it.
        /// </summary>
        public void UpdateJointsNoName()
        {
            if (m_RobotApp == null) { return; }
            RJointConnectionServer connServer = ((RobotOM.IRobotApplication)m_RobotApp).Project.Connections;
            RJointConnectionInfo connInfo;

            IRobotNumbersArray connNumbers = ((IRJointConnectionServer)connServer).GetAllNumbers();
            // The numbers array is 1-based, so indices run from 1 to Count inclusive.
            for (int i = 1; i <= connNumbers.Count; i++)
            {
                int connNumber = connNumbers.Get(i);

                connInfo = connServer.GetInfo(connNumber) as RJointConnectionInfo;
                if (connInfo != null)
                {
                    if (NumberComboBox.FindStringExact(((IRJointConnectionInfo)connInfo).Number.ToString()) < 0)
                    { NumberComboBox.Items.Add(((IRJointConnectionInfo)connInfo).Number); }

                    if ((NameComboBox.FindStringExact((((IRJointConnectionInfo)connInfo).Name)) < 0))
                    { NameComboBox.Items.Add(((IRJointConnectionInfo)connInfo).Name); }
                }
            }
        }

        public void SetLayout()
        {
            m_RobotApp = m_Ext.Robot.RobotApplication;
        }
        /// <summary>
        /// Shows the host's current joint; a new joint the module made (number 0, not yet in the host) is shown
        /// instead, under the number the host gives a new one.
        /// </summary>
        public void SetDialog(RJointConnectionInfo newJoint = null)
        {
            if (m_RobotApp == null) { return; }

            // A given joint numbered 0 leaves m_JointInfo null; in every other case, including no
            // argument, the host's current joint is read, which is also null if it is not an
            // RJointConnectionInfo.
            m_JointInfo = newJoint != null && newJoint.Number == 0 ? null : ((IRJointConnectionServer)m_RobotApp.Project.Connections).GetInfo(-1) as RJointConnectionInfo;
            NumberComboBox.Items.Clear();
            NameComboBox.Items.Clear();

            UpdateJointsNoName();

            if (m_JointInfo != null)
            {
                NumberComboBox.SelectedItem = ((IRJointConnectionInfo)m_JointInfo).Number;
                NameComboBox.SelectedItem = ((IRJointConnectionInfo)m_JointInfo).Name;
            }
            else if (newJoint != null)
            {
                NumberComboBox.Text = m_RobotApp.Project.Connections.CreateInfo().Number.ToString();
                NameComboBox.Text = newJoint.Name;
            }
        }
        public void SetData()
        {
            if (m_JointInfo != null)
            {
                int jointNumber;
                // Text that does not parse, or equals the current number, leaves number and type
                // untouched; for example, text "7" on joint 5 sets 7, sets the unknown type and
                // adds 7 to the list if it is absent.
                if ((int.TryParse(NumberComboBox.Text, out jointNumber) && (((IRJointConnectionInfo)m_JointInfo).Number != jointNumber)))
                {
                    ((IRJointConnectionInfo)m_JointInfo).Number = jointNumber;
                    ((IRJointConnectionInfo)m_JointInfo).Type = IRJointConnectionType.I_JCNT_UNKNOWN_JOINT;

                    if (NumberComboBox.FindStringExact(jointNumber.ToString()) < 0)
                    {
                        NumberComboBox.Items.Add(jointNumber);
                        NumberComboBox.SelectedItem = jointNumber;
                    }
                }

                string name = NameComboBox.Text;
                // The comparison is case-sensitive, so changing only the letter case still counts
                // as a rename and sets the unknown-joint type.
                if (!name.Equals(((IRJointConnectionInfo)m_JointInfo).Name))
                {
                    ((IRJointConnectionInfo)m_JointInfo).Name = NameComboBox.Text;
                    ((IRJointConnectionInfo)m_JointInfo).Type = IRJointConnectionType.I_JCNT_UNKNOWN_JOINT;

                    if (NameComboBox.FindStringExact(name) < 0)
                    {
                        NameComboBox.Items.Add(name);
                        NameComboBox.SelectedItem = name;
                    }
                }
            }
        }

    }
}
