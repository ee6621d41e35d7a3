using System.Windows.Forms;

namespace REX.Common.Robot.Tools
{
    /// <summary>
    /// Enables a control of a joint page. A locked control (its value follows another one, such as the second side of
    /// a symmetrical joint or the common material) stays disabled while the page part is enabled.
    /// </summary>
    public static class ControlEnable
    {
        public static void Enable(Control control, bool enable)
        {
            Enable(control, enable, false);
        }

        public static void Enable(Control control, bool enable, bool locked)
        {
            control.Enabled = enable && !locked;
        }
    }
}
