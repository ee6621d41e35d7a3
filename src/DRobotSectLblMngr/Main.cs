/*
 * Holds process-wide static state: the section label dialog, a timer, a robot object, and the
 * timer handler. firstOnTimer starts false, so it must be set true before ticks arrive or the
 * dialog's Init never runs.
 */
namespace DRobotSectLblMngr
{
    internal static class Main
    {
        public static frmSectionLabelManager mainDlg;
        public static bool firstOnTimer;
        public static clRTimer TheTimer;
        public static ECRobot TheRobot = new ECRobot();
        public static bool LangGeneration;
        private static short posTop;
        private static short posLeft;

        public static void OnPrefChange()
        {
        }

        public static void OnJPrefChange()
        {
        }

        public static void MainOnTimer()
        {
            bool oldState = false;
            // Init runs only on the first tick after firstOnTimer is set, and the flag is cleared
            // first so it cannot run again.
            if (firstOnTimer)
            {
                firstOnTimer = false;
                if (mainDlg != null)
                {
                    mainDlg.Init();
                }
            }
            else
            {
                if (mainDlg != null)
                {
                    // oldState is false on each call, so this matches only a disabled dialog,
                    // which is then enabled; an enabled dialog is left as it is.
                    if (mainDlg.Enabled == oldState)
                    {
                        oldState = mainDlg.Enabled;
                        mainDlg.Enabled = !oldState;
                    }
                }
            }
        }
    }
}
