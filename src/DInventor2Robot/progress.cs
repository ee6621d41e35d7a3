/*
 * Wraps a framework progress indicator, choosing its header from the host mode and transfer
 * direction and clearing text, position and step count. It also remembers the last window handle,
 * so the parameterless show reuses it.
 */
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.Common;

namespace REX.DInventor2Robot
{
    public class progress
    {
        protected IREXProgress _progress = null;
        protected IWin32Window _wndHandle = null;

        public progress(IREXProgress progres, bool isRobotMode, REX.DInventor2Robot.extMode eMode)
        {
            _progress = progres;
            // A Robot host loading from RTD gets the RSA-load header and any other Robot-host mode
            // the IFA-save header; outside Robot, the Inventor header is used whatever eMode is.
            _progress.Header =
                 isRobotMode ? (eMode == extMode.LOAD_RTD ? REX.DInventor2Robot.Resources.Strings.Texts.PROGRES_RSALoad :
                                                        REX.DInventor2Robot.Resources.Strings.Texts.PROGRES_IFASave)
                         : REX.DInventor2Robot.Resources.Strings.Texts.PROGRES_IFASaveInv;
            _progress.Text = "";
            _progress.Position = 0;
            _progress.Steps = 0;
        }

        /// <summary>
        /// Hides the indicator when the wrapper is collected, in case hide was never called.
        /// </summary>
        ~progress()
        {
            _progress.Hide();
        }

        public void hide()
        {
            _progress.Hide();
        }

        public void show()
        {
            // Before any show(handle) call the stored handle is still null, and that null is
            // passed on.
            show(_wndHandle);
        }

        public void show(IWin32Window wndHandle)
        {
            _wndHandle = wndHandle;
            _progress.Show(wndHandle);
        }

        public void step(string s)
        {
            _progress.Step(s);
        }
    }
}
