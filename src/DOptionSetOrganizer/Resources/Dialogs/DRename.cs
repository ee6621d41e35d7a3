/*
 * A fixed-size modal dialog that edits one name: Execute puts the given text in the text box,
 * blocks in ShowDialog, and returns whatever the OK or Cancel handler left in _name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#nullable disable
namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    [ComVisible(false)]
    internal class DRename : Form
    {
        private IContainer components;
        private Button buttonCancel;
        private Label labelName;
        private TextBox textBoxName;
        public Button buttonOK;

        public DRename()
        {
            InitializeComponent();
        }

        string _name;

        /// <summary>
        /// Returns the edited text after OK and null after Cancel. If the dialog closes any other
        /// way, the name passed in is returned unchanged.
        /// </summary>
        public string Execute(string name)
        {
            _name = name;
            textBoxName.Text = _name;
            ShowDialog();
            return _name;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _name = textBoxName.Text;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _name = null;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DRename));
            buttonCancel = new Button();
            buttonOK = new Button();
            labelName = new Label();
            textBoxName = new TextBox();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // labelName
            // 
            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.Name = "textBoxName";
            // 
            // DRename
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(textBoxName);
            Controls.Add(labelName);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            HelpButton = true;
            MaximizeBox = false;
            Name = "DRename";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
