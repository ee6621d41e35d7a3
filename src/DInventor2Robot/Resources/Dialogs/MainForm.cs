/*
 * Builds a fixed-size dialog holding two grouped pairs of radio buttons and three buttons, and
 * passes each button press to the extension as a REX command. The constructor that takes an
 * extension also relabels the second source choice when the host context reports the Robot
 * interface type. All three button handlers go through one Send helper.
 */
using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DInventor2Robot.Resources.Dialogs
{
    /// <summary>
    /// The module's dialog: what to transfer (radioButton1/radioButton2) and where it goes in the analysis host
    /// (radioButton3: a new project, radioButton4: merged into the current one). OK and Apply run the transfer
    /// (the extension's OK and Check commands), Cancel closes.
    /// </summary>
    public class MainForm : REXExtensionForm
    {
        /// <summary>
        /// Public, so the chosen options can be read from outside the form. Each pair sits in its
        /// own group box, so checking one button clears only its partner.
        /// </summary>
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public RadioButton radioButton3;
        public RadioButton radioButton4;
        public Button ButtonOK;
        public Button ButtonApply;
        public Button ButtonCancel;
        private GroupBox groupBoxSource;
        private GroupBox groupBoxTarget;

        public MainForm()
            : base()
        {
            InitializeComponent();
        }

        public MainForm(REXExtension Ext)
            : base(Ext)
        {
            // This must run before the relabel below, because radioButton2 stays null until
            // InitializeComponent creates it.
            InitializeComponent();
            // In the analysis host the second choice brings the CAD program's model; elsewhere it saves it as a file.
            if (Ext.ThisApplication.Context2.Product.Type == REXInterfaceType.InterfaceTypeRobot)
            {
                radioButton2.Text = "Send the CAD program's frame model";
            }
        }

        public REXContext ThisContext
        {
            get { return ThisExtension.ThisContext; }
        }

        private void Send(REXCommandType Command)
        {
            // The command carries no argument, only its type.
            REXCommand Com = new REXCommand(Command, null);
            ThisExtension.Command(ref Com);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            Send(REXCommandType.REX_COMMAND_OK);
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            Send(REXCommandType.REX_COMMAND_CHECK);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Send(REXCommandType.REX_COMMAND_CANCEL);
            // Cancel sets DialogResult after sending its command, which closes the form when it
            // was shown with ShowDialog. OK and Apply set no DialogResult here.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// radioButton1 and radioButton3 start checked. The client area is 374 by 212: the two
        /// 76-high groups start at y 8 and y 90, and the buttons sit at y 176, ending at 201.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxSource = new GroupBox();
            this.groupBoxTarget = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.ButtonOK = new Button();
            this.ButtonApply = new Button();
            this.ButtonCancel = new Button();
            this.SuspendLayout();
            // 
            // radioButton1, radioButton2
            // 
            this.radioButton1.Location = new System.Drawing.Point(12, 20);
            this.radioButton1.Size = new System.Drawing.Size(330, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Text = "Load an exchange file (.rtd) into the analysis program";
            this.radioButton1.Checked = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 44);
            this.radioButton2.Size = new System.Drawing.Size(330, 22);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Text = "Save the CAD program's frame model as .rtd";
            this.groupBoxSource.Controls.Add(this.radioButton1);
            this.groupBoxSource.Controls.Add(this.radioButton2);
            this.groupBoxSource.Location = new System.Drawing.Point(10, 8);
            this.groupBoxSource.Size = new System.Drawing.Size(354, 76);
            this.groupBoxSource.Text = "Transfer";
            // 
            // radioButton3, radioButton4
            // 
            this.radioButton3.Location = new System.Drawing.Point(12, 20);
            this.radioButton3.Size = new System.Drawing.Size(330, 22);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Text = "Create a new project";
            this.radioButton3.Checked = true;
            this.radioButton4.Location = new System.Drawing.Point(12, 44);
            this.radioButton4.Size = new System.Drawing.Size(330, 22);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Text = "Update the current project";
            this.groupBoxTarget.Controls.Add(this.radioButton3);
            this.groupBoxTarget.Controls.Add(this.radioButton4);
            this.groupBoxTarget.Location = new System.Drawing.Point(10, 90);
            this.groupBoxTarget.Size = new System.Drawing.Size(354, 76);
            this.groupBoxTarget.Text = "Analysis program";
            // 
            // buttons
            // 
            this.ButtonOK.Location = new System.Drawing.Point(126, 176);
            this.ButtonOK.Size = new System.Drawing.Size(75, 25);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Text = "OK";
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            this.ButtonApply.Location = new System.Drawing.Point(207, 176);
            this.ButtonApply.Size = new System.Drawing.Size(75, 25);
            this.ButtonApply.Name = "ButtonApply";
            this.ButtonApply.Text = "Apply";
            this.ButtonApply.Click += new EventHandler(this.ButtonApply_Click);
            this.ButtonCancel.Location = new System.Drawing.Point(288, 176);
            this.ButtonCancel.Size = new System.Drawing.Size(75, 25);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(374, 212);
            this.Controls.Add(this.groupBoxSource);
            this.Controls.Add(this.groupBoxTarget);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonApply);
            this.Controls.Add(this.ButtonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
