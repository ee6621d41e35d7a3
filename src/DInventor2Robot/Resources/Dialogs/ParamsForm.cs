/*
 * Shows a fixed-size dialog with two check boxes and OK and Cancel buttons. Callers set the boxes
 * through the one-argument overloads, show the form, and read the boxes back through the overloads
 * that take no argument.
 */
using System.Windows.Forms;
using REX.Common;

namespace REX.DInventor2Robot.Resources.Dialogs
{
    /// <summary>
    /// The transfer's options, asked before the model goes into the analysis host: correct the model, correct the
    /// Z axis. Check1/Check2 set (with a value) or read (without) the two boxes.
    /// </summary>
    public class ParamsForm : Form
    {
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private Button ButtonOK;
        private Button ButtonCancel;

        public ParamsForm()
        {
            InitializeComponent();
        }

        public REXExtension ThisExtension { get; set; }

        public void Check1(bool Value)
        {
            checkBox1.Checked = Value;
        }

        /// <summary>
        /// Reads the box as it stands now, so after Cancel it still shows the user's clicks.
        /// </summary>
        public bool Check1()
        {
            return checkBox1.Checked;
        }

        public void Check2(bool Value)
        {
            checkBox2.Checked = Value;
        }

        public bool Check2()
        {
            return checkBox2.Checked;
        }

        /// <summary>
        /// AcceptButton and CancelButton map Enter and Escape to the two buttons, and each button's
        /// DialogResult closes a modal dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.ButtonOK = new Button();
            this.ButtonCancel = new Button();
            this.SuspendLayout();
            this.checkBox1.Location = new System.Drawing.Point(12, 12);
            this.checkBox1.Size = new System.Drawing.Size(300, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Correct the model";
            this.checkBox2.Location = new System.Drawing.Point(12, 38);
            this.checkBox2.Size = new System.Drawing.Size(300, 22);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "Correct the Z axis";
            this.ButtonOK.Location = new System.Drawing.Point(156, 72);
            this.ButtonOK.Size = new System.Drawing.Size(75, 25);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Text = "OK";
            this.ButtonOK.DialogResult = DialogResult.OK;
            this.ButtonCancel.Location = new System.Drawing.Point(237, 72);
            this.ButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.ButtonOK;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(324, 108);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParamsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
