using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.Common
{
    /// <summary>
    /// Main window of an analysis-host module. It holds only MainPanel, which the framework fills with the
    /// main control (menus, toolbox of the pages, page area, status bar). TForm is the module's own window,
    /// so that Exists looks for an open window of that module only.
    /// </summary>
    public class REXModuleMainForm<TForm> : REXExtensionForm where TForm : REXModuleMainForm<TForm>
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel MainPanel;

        public REXModuleMainForm(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while a main window of this extension is open, so a second instance is refused.
        /// </summary>
        public static bool Exists
        {
            get
            {
                foreach (Form Window in System.Windows.Forms.Application.OpenForms)
                {
                    if (Window is TForm)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// What the module does when its window closes, before the extension is destroyed.
        /// </summary>
        protected virtual void OnExtensionClosing()
        {
        }

        /// <summary>
        /// A close the extension refuses (OnCanClose) keeps the window open; otherwise the
        /// extension closes with it.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ThisExtension.OnCanClose(REXCanCloseType.Check))
            {
                e.Cancel = true;
                return;
            }
            OnExtensionClosing();
            REXCommand Com = new REXCommand(REXCommandType.Destroy, true);
            ThisExtension.Command(ref Com);
        }

        /// <summary>
        /// A modal dialog disables the window while it shows. When it ends, Mono asks the window manager to give the
        /// window its focus back, and under Xvfb there is none, so the window takes the focus back itself. The
        /// modules close only while their window has the focus (OnCanClose).
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { ActiveControl?.Focus(); });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MainPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // MainPanel
            // 
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(1000, 640);
            this.MainPanel.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.MainPanel);
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
