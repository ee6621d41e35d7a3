using System.Windows.Forms;
using REX.Common;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// Main window of the extension: the analysis-host modules' main window (MainPanel, which the framework fills with
    /// the main control) over the OK and Cancel buttons of the dialog. It tells whether it was closed with OK: the
    /// script entry gives the data and the results only then.
    /// </summary>
    internal class MainForm : REXModuleMainForm<MainForm>
    {
        private System.Windows.Forms.Panel ButtonsPanel;
        private Button ButtonOK;
        private Button ButtonCancel;
        private bool _OKpressed;

        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>True once the window was closed with OK.</summary>
        public bool OKpressed
        {
            get { return _OKpressed; }
        }

        private void ButtonOK_Click(object sender, System.EventArgs e)
        {
            _OKpressed = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            _OKpressed = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.ButtonOK = new Button();
            this.ButtonCancel = new Button();
            this.SuspendLayout();
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ButtonOK.SetBounds(820, 6, 80, 26);
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ButtonCancel.SetBounds(910, 6, 80, 26);
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Dock = DockStyle.Bottom;
            this.ButtonsPanel.Size = new System.Drawing.Size(1000, 38);
            this.ButtonsPanel.Controls.Add(this.ButtonOK);
            this.ButtonsPanel.Controls.Add(this.ButtonCancel);
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.ButtonsPanel);
            this.ResumeLayout(false);
        }
    }
}
