using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// Base of an extension's main window. The extension's main control is placed into the
    /// window's panel named MainPanel (REXUI.SetupForm).
    /// </summary>
    public class REXExtensionForm : Form
    {
        private REXExtension ExtensionRef;

        /// <summary>
        /// For the designer only; the window of a running extension is made with its extension.
        /// </summary>
        public REXExtensionForm()
        {
        }

        public REXExtensionForm(REXExtension Ext)
        {
            ExtensionRef = Ext;
        }

        public REXExtension ThisExtension
        {
            get { return ExtensionRef; }
        }

        public REXApplication ThisApplication
        {
            get { return ExtensionRef != null ? ExtensionRef.ThisApplication : null; }
        }
    }
}
