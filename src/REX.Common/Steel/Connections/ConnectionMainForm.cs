using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// Main window of a joint editor. It holds MainPanel, which the framework fills with the
    /// main control, and the OK button. A close the extension refuses (OnCanClose) keeps the window open; otherwise
    /// the extension closes with it.
    /// </summary>
    public class ConnectionMainForm : REXExtensionForm
    {
        private Panel MainPanel;

        public ConnectionMainForm(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ThisExtension.OnCanClose(REXCanCloseType.Check))
            {
                e.Cancel = true;
                return;
            }
            REXCommand Com = new REXCommand(REXCommandType.Destroy, true);
            ThisExtension.Command(ref Com);
        }

        private void InitializeComponent()
        {
            MainPanel = new Panel { Dock = DockStyle.Fill, Name = "MainPanel", Size = new System.Drawing.Size(1000, 640) };
            // OK runs the extension (the connection is written to its host) and closes the window with OK (a modal
            // start keeps the host's changes only then); the menu's Close closes it without.
            Panel ButtonsPanel = OkButtonPanel("ButtonsPanel", "OkButton", REXCommandType.ExecuteAndClose);
            SuspendLayout();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 640);
            Controls.Add(MainPanel);
            Controls.Add(ButtonsPanel);
            MinimumSize = new System.Drawing.Size(800, 560);
            Name = "MainForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += MainForm_FormClosing;
            ResumeLayout(false);
        }
    }
}
