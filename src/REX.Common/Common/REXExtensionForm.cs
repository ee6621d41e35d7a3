using System.Windows.Forms;
using Autodesk.REX.Framework;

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

        /// <summary>
        /// The window's bottom strip with an OK button (OkName) that sends the extension the command (the extension's
        /// run, then the window closes).
        /// </summary>
        protected Panel OkButtonPanel(string PanelName, string OkName, REXCommandType Command)
        {
            Button Ok = new Button { Name = OkName, Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new System.Drawing.Point(910, 6), Size = new System.Drawing.Size(80, 24) };
            Ok.Click += (sender, e) => { REXCommand Com = new REXCommand(Command, null); ThisExtension.Command(ref Com); };
            Panel Buttons = new Panel { Dock = DockStyle.Bottom, Name = PanelName, Size = new System.Drawing.Size(1000, 36) };
            Buttons.Controls.Add(Ok);
            return Buttons;
        }
    }
}
