/*
 * Builds a fixed-size dialog whose three radio buttons act as one group, with opt1 checked at
 * start. OK and Cancel close it through their DialogResult values.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    /// <summary>
    /// Asks what to do with the default settings: load them (opt1), retrieve the original defaults
    /// (opt2) or make the current settings the defaults (opt3). The organizer reads the choice
    /// after the dialog closes with OK.
    /// </summary>
    [ComVisible(false)]
    internal class DefSettingsForm : Form
    {
        /// <summary>
        /// Public so the caller can read Checked after the dialog closes.
        /// </summary>
        public RadioButton opt1;
        public RadioButton opt2;
        public RadioButton opt3;
        private Button buttonOK;
        private Button buttonCancel;
        private HelpProvider helpPrvdDefSettings;

        public DefSettingsForm()
        {
            InitializeComponent();
        }

        public void SetHelpPath(string hlpath)
        {
            // Call only after construction, since InitializeComponent creates the provider.
            helpPrvdDefSettings.HelpNamespace = hlpath;
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter to OK and Esc to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            opt1 = new RadioButton();
            opt2 = new RadioButton();
            opt3 = new RadioButton();
            buttonOK = new Button();
            buttonCancel = new Button();
            helpPrvdDefSettings = new HelpProvider();
            SuspendLayout();
            // 
            // opt1
            // 
            opt1.AutoSize = true;
            opt1.Checked = true;
            opt1.Location = new System.Drawing.Point(12, 12);
            opt1.Name = "opt1";
            opt1.TabIndex = 0;
            opt1.TabStop = true;
            opt1.Text = "Load the default settings";
            // 
            // opt2
            // 
            opt2.AutoSize = true;
            opt2.Location = new System.Drawing.Point(12, 38);
            opt2.Name = "opt2";
            opt2.TabIndex = 1;
            opt2.Text = "Retrieve the original default settings";
            // 
            // opt3
            // 
            opt3.AutoSize = true;
            opt3.Location = new System.Drawing.Point(12, 64);
            opt3.Name = "opt3";
            opt3.TabIndex = 2;
            opt3.Text = "Save the current settings as default";
            // 
            // buttonOK
            // 
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new System.Drawing.Point(112, 100);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(75, 23);
            buttonOK.TabIndex = 3;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(193, 100);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(75, 23);
            buttonCancel.TabIndex = 4;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DefSettingsForm
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(280, 135);
            Controls.Add(opt1);
            Controls.Add(opt2);
            Controls.Add(opt3);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DefSettingsForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Default settings";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
