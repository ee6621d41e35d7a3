using System.Drawing;
using RobotOM;
using REX.Common.Robot.Tools;

namespace REX.Common.Robot.Components
{
    /// <summary>
    /// The joint bar of a tube truss page: its section (the host's section dialog behind the button) and material,
    /// held by the profile control it contains (usrCtrlProfile).
    /// </summary>
    public class UserControlRobotElem : REXExtensionControl
    {
        public UserCtrlProfile usrCtrlProfile;

        public UserControlRobotElem(REXExtension Ext, IRJointComponentType type)
            : base(Ext)
        {
            usrCtrlProfile = new UserCtrlProfile(UserCtrlProfile.ControlMode.SteelConn, Ext) { Name = "usrCtrlProfile", Location = new Point(0, 0) };
            usrCtrlProfile.SetParameters(Ext, type);
            Controls.Add(usrCtrlProfile);
            Name = "UserControlRobotElem";
            Size = usrCtrlProfile.Size;
        }

        public void SetLayout(SectionParams section, SetDialogDelegate setDialogDelegate)
        {
            usrCtrlProfile.SetLayout(section, setDialogDelegate);
        }

        public void SetDialog(RJointProfile profile, RJointConnectionInfo JointInfo)
        {
            usrCtrlProfile.SetDialog(profile, JointInfo);
        }

        public void SetData()
        {
            usrCtrlProfile.SetData();
        }

        /// <summary>Lets the user change the bar's section and material, or not.</summary>
        public void Enable(bool value)
        {
            usrCtrlProfile.Enabled = value;
        }
    }
}
