/*
 * Creates the WinForms versions of the framework's system windows and shows message boxes. The
 * message boxes map the framework's level and button enums to WinForms ones.
 */
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.UI.Forms
{
    /// <summary>
    /// The WinForms system windows: Progress, ErrorsForm and the crash report (028's
    /// UnhandledException), and WinForms message boxes.
    /// </summary>
    public class REXUIFactoryForms : REXUIFactory
    {
        public override IREXErrorsDialog CreateErrorsDialog()
        {
            // Each call makes a new window. A modeless errors window hides instead of closing, so
            // a caller can keep it and show it again.
            return new ErrorsForm();
        }

        public override IREXProgressDialog CreateProgress()
        {
            return new Progress();
        }

        public override IREXUnhandledExceptionDialog CreateUnhandledException()
        {
            return new UnhandledException();
        }

        /// <summary>
        /// Error and Critical show the error icon; unknown buttons give OK.
        /// </summary>
        public override void ShowMessageBox(REXErrorLevel error, string caption, string message, EMessageBoxButtons buttons, object parent)
        {
            // A level outside the four listed gets no icon.
            MessageBoxIcon Icon = MessageBoxIcon.None;
            switch (error)
            {
                case REXErrorLevel.Error:
                case REXErrorLevel.Critical:
                    Icon = MessageBoxIcon.Error;
                    break;
                case REXErrorLevel.Warning:
                    Icon = MessageBoxIcon.Warning;
                    break;
                case REXErrorLevel.Info:
                    Icon = MessageBoxIcon.Information;
                    break;
            }

            // Any button choice not listed below, OK among them, gives OK.
            MessageBoxButtons Buttons = MessageBoxButtons.OK;
            switch (buttons)
            {
                case EMessageBoxButtons.OKCancel:
                    Buttons = MessageBoxButtons.OKCancel;
                    break;
                case EMessageBoxButtons.YesNo:
                    Buttons = MessageBoxButtons.YesNo;
                    break;
                case EMessageBoxButtons.YesNoCancel:
                    Buttons = MessageBoxButtons.YesNoCancel;
                    break;
            }

            // A parent that is not a WinForms window, null included, gives a box with no owner.
            // The button pressed is not passed back.
            IWin32Window Owner = parent as IWin32Window;
            if (Owner != null)
                MessageBox.Show(Owner, message, caption, Buttons, Icon);
            else
                MessageBox.Show(message, caption, Buttons, Icon);
        }

        public override REXPresentationTechnologyType GetTechnology()
        {
            return REXPresentationTechnologyType.Forms;
        }
    }
}
