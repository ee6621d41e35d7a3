using System.Windows.Forms;

namespace REX.Common
{
    /// <summary>
    /// Base of an extension's dialogs (the pages of its layout and its main control).
    /// </summary>
    public class REXExtensionControl : UserControl
    {
        private REXExtension ExtensionRef;

        /// <summary>
        /// For the designer only; a dialog of a running extension is made with its extension.
        /// </summary>
        public REXExtensionControl()
        {
        }

        public REXExtensionControl(REXExtension Ext)
        {
            ExtensionRef = Ext;
        }

        public REXExtension ThisExtension
        {
            get { return ExtensionRef; }
            set { ExtensionRef = value; }
        }

        public REXApplication ThisApplication
        {
            get { return ExtensionRef != null ? ExtensionRef.ThisApplication : null; }
        }
    }
}
