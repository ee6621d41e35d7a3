using System.Windows.Forms;

namespace DRobotSectLblMngr
{
    /// <summary>
    /// The add-in's timer: once its interval is set it ticks on the dialog's thread and calls Main.MainOnTimer.
    /// </summary>
    internal class clRTimer
    {
        private readonly Timer m_Timer = new Timer();

        public clRTimer()
        {
            m_Timer.Tick += (sender, e) => Main.MainOnTimer();
        }

        /// <summary>Milliseconds between ticks; a value above 0 starts the timer, 0 stops it.</summary>
        public int interval
        {
            get { return m_Timer.Interval; }
            set
            {
                m_Timer.Enabled = false;
                if (value > 0)
                {
                    m_Timer.Interval = value;
                    m_Timer.Enabled = true;
                }
            }
        }
    }
}
