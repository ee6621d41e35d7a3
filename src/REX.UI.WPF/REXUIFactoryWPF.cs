/*
 * Supplies the WPF versions of the framework's UI factory. Each Create method returns a new window
 * behind its dialog interface. The other members translate framework error levels, button sets,
 * parents and handles into their WPF equivalents. Message boxes use a parent only when it is a WPF
 * Window; any other parent gives an unowned box.
 */
using Autodesk.REX.Framework;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;

namespace REX.UI.WPF
{
    public class REXUIFactoryWPF : REXUIFactory
    {
        #region Windows
        public override IREXAboutDialog CreateAboutDialog()
        {
            return new AboutWindow();
        }

        public override IREXAboutHTMLDialog CreateAboutHTMLDialog()
        {
            return new AboutHTMLWindow();
        }

        public override IREXErrorsDialog CreateErrorsDialog()
        {
            return new ErrorsWindow();
        }

        public override IREXProgressDialog CreateProgress()
        {
            return new Progress();
        }

        public override IREXUnhandledExceptionDialog CreateUnhandledException()
        {
            return new UnhandledExceptionWindow();
        }
        #endregion

        #region Other
        /// <summary>
        /// A parent that is not a Window, such as a native handle, is ignored and the box is shown
        /// without an owner.
        /// </summary>
        public override bool ShowMessageBox(string caption, string message, object parent)
        {
            if ((parent != null) && (parent is Window))
                return MessageBox.Show(parent as Window, message, caption, MessageBoxButton.OK) == MessageBoxResult.OK;
            else
                return MessageBox.Show(message, caption, MessageBoxButton.OK) == MessageBoxResult.OK;
        }


        /// <summary>
        /// Error and Critical both map to the Stop icon, and any unmatched level shows no icon. An
        /// unmatched button value falls back to OK, and the user's choice is not returned.
        /// </summary>
        public override void ShowMessageBox(REXErrorLevel error, string caption, string message, EMessageBoxButtons buttons, object parent)
        {
            MessageBoxImage img = MessageBoxImage.None;
            switch(error)
            {
                case REXErrorLevel.Error:
                    img = MessageBoxImage.Stop;
                    break;
                case REXErrorLevel.Critical:
                    img = MessageBoxImage.Stop;
                    break;
                case REXErrorLevel.Warning:
                    img = MessageBoxImage.Warning;
                    break;
                case REXErrorLevel.Info:
                    img = MessageBoxImage.Information;
                    break;
            }

            MessageBoxButton b = MessageBoxButton.OK;
            switch(buttons)
            {
                case EMessageBoxButtons.OK:
                    b = MessageBoxButton.OK;
                    break;
                case EMessageBoxButtons.OKCancel:
                    b = MessageBoxButton.OKCancel;
                    break;
                case EMessageBoxButtons.YesNo:
                    b = MessageBoxButton.YesNo;
                    break;
                case EMessageBoxButtons.YesNoCancel:
                    b = MessageBoxButton.YesNoCancel;
                    break;
            }

            if ((parent != null) && (parent is Window))
                MessageBox.Show(parent as Window, message, caption, b, img);
            else
                MessageBox.Show(message, caption, b, img);

        }


        public override object GetActiveWindow()
        {
            return null;
        }


        /// <summary>
        /// ToInt32 throws in a 64-bit process if the handle does not fit in 32 bits. Objects that
        /// are not a Window give 0, and so does a Window whose native window has not been created
        /// yet, since its handle is zero.
        /// </summary>
        public override int GetHandle(object obj)
        {
            if (obj is Window)
            {
                return new WindowInteropHelper(obj as Window).Handle.ToInt32();
            }
            else
                return 0;
        }

        public override object GetIcon(object obj)
        {
            Window wnd = obj as Window;
            if (wnd != null)
                return wnd.Icon;
            return null;
        }

        /// <summary>
        /// Accepts the same three parent forms that WPFCommon.SetOwner handles: a Window, an
        /// IWin32Window or a raw handle.
        /// </summary>
        public override bool ValidateParent(object obj)
        {
            return ((obj is Window) || (obj is System.Windows.Interop.IWin32Window) || (obj is nint));
        }
        #endregion

        #region New threading model
        /// <summary>
        /// Invoking an empty delegate synchronously at Background priority returns only after
        /// queued work of higher priority, such as input and rendering, has run, which pumps the
        /// UI. The timer is never started; it only supplies the current thread's dispatcher.
        /// </summary>
        public override void DoEventsInApplication()
        {
            DispatcherTimer time = new DispatcherTimer();
            time.Dispatcher.Invoke(DispatcherPriority.Background, 
                                   new Action(delegate { }));
        }
        #endregion

        public override REXPresentationTechnologyType GetTechnology()
        {
            return REXPresentationTechnologyType.WPF;
        }
    }
}
