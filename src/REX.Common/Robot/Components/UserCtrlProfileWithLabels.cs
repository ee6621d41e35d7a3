/*
 * Adds section and material labels around the inherited profile editor without changing its
 * behavior.
 */
using System.Windows.Forms;

using RobotOM;

namespace REX.Common.Robot.Components
{
    public partial class UserCtrlProfileWithLabels : UserCtrlProfile
    {
        public UserCtrlProfileWithLabels()
        {
            this.InitializeComponent();
        }

    }
}
