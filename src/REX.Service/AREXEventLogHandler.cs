using REX.UI;
using REX.UI.Forms;

namespace REX.Service
{
    /// <summary>
    /// The crash report that REXEnvironment.ShowLogDialog shows: the unhandled-exception window of
    /// the WinForms system windows, with the logged message (its first line as the title).
    /// </summary>
    public class AREXEventLogHandler
    {
        public void ShowDialog(string message)
        {
            IREXUnhandledExceptionDialog Dialog = new REXUIFactoryForms().CreateUnhandledException();
            Dialog.Initialize();
            Dialog.AppendTitleText(message.Split('\n')[0].TrimEnd('\r'));
            Dialog.SetDetailedText(message);
            Dialog.ShowDialog();
        }

        /// <summary>
        /// Loaded as a library by the framework; started as a program it has nothing to do.
        /// </summary>
        private static void Main()
        {
        }
    }
}
