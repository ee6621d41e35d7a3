/*
 * Reports an unhandled exception in a Windows Forms dialog that shows a date or source line and
 * two read-only text boxes of exception details. The constructor records the thread that built the
 * form. Each public text or window method checks the caller against that thread and, on any other
 * thread, re-calls itself through Invoke so the controls are touched only on the creating thread.
 * On closing, the "do not show again" choice is saved as a registry value. The explicit interface
 * members pass visibility, Show and Close straight to the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.UI;
using REX.UI.Forms;

namespace REX.UI.Forms
{
	public class UnhandledException : SystemForm, IREXUnhandledExceptionDialog, IREXSystemControls
	{
		private REXUnhandledExceptionEngine _engine;

		private System.Threading.Thread thread;

		private IContainer components;

		private PanelEx PanelTop;

		private Panel PanelDevider;

		internal Label labelTitle;

		private Panel PanelDesc;

		private Panel PanelButtons;

		internal Button buttonSend;

		private Button buttonNotSend;

		internal CheckBox checkBoxDontShow;

		public CheckBox checkBox1;

		private Label labelDescription;

		private Label labelExceptionDate;

		public TextBox detailBox;

		private Panel PanelDetails;

		private Panel PanelWidth;

		private Timer timer;

		private Panel panel1;

		public TextBox textBoxComment;

		private Label labelComment;

		private Panel panel2;

		private Panel panel3;

		private TextBox textBoxEMail;

		private Label labelEMail;

		private Label label1;

		private Label label3;

		private Label label2;

		private Label label4;

		private Panel panelTitle;

		public TextBox detailBoxTitle;

		public UnhandledException()
		{
			InitializeComponent();
			_engine = new REXUnhandledExceptionEngine();
			// The constructor must run on the UI thread, because every cross-thread check below
			// compares against this thread.
			thread = System.Threading.Thread.CurrentThread;
			FormClosing += UnhandledException_FormClosing;
		}

		private void UnhandledException_FormClosing(object sender, FormClosingEventArgs e)
		{
			REXEnvironment current = REXEnvironment.Current;
			if (current != null)
			{
				// A checked box is stored as 1 and an unchecked box as 0. Nothing is saved when
				// there is no current environment.
				current.SetRegistryData("DoNotShowExceptionMessage", (!checkBoxDontShow.Checked) ? 0 : 1);
			}
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// Empties both the details box and the title box, so a new report does not follow the old
		/// text.
		/// </summary>
		public void ClearDetailedText()
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action(ClearDetailedText));
			}
			else
			{
				detailBox.Clear();
				detailBoxTitle.Clear();
			}
		}

		public void AppendTitleText(string txt)
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action<string>(AppendTitleText), txt);
			}
			else
			{
				detailBoxTitle.AppendText(txt);
			}
		}

		public void AppendDetailedText(string txt)
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action<string>(AppendDetailedText), txt);
			}
			else
			{
				detailBox.AppendText(txt);
			}
		}

		public void SetDetailedText(string txt)
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action<string>(SetDetailedText), txt);
			}
			else
			{
				detailBox.Text = txt;
			}
		}

		public void Initialize()
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action(Initialize));
				return;
			}
			buttonNotSend.Focus();
			// The designer text holds a "{0:F}" placeholder, which is filled here with the current
			// full date and time. If SetSource has already replaced the text, there is no
			// placeholder and the text stays as it is.
			labelExceptionDate.Text = string.Format(labelExceptionDate.Text, DateTime.Now);
			// Setting this raises CheckedChanged, which shows the details and title panels.
			checkBox1.Checked = true;
		}

		public void ForceForward()
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action(ForceForward));
				return;
			}
			TopMost = true;
			Win32.User32.BringWindowToTop(base.Handle);
			// Following the Win32 SetWindowPos convention, -1 places the window in the topmost
			// band and flags 3 keep its current size and position.
			Win32.User32.SetWindowPos(base.Handle, new IntPtr(-1), 0, 0, 0, 0, 3);
		}

		public void SetSource(string src)
		{
			if (thread.ManagedThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
			{
				Invoke(new Action<string>(SetSource), src);
			}
			else
			{
				// Overwrites the date line that Initialize formats, so the last of the two calls
				// decides what is shown.
				labelExceptionDate.Text = "This error occured on: " + src;
			}
		}

		private void buttonSend_Click(object sender, EventArgs e)
		{
			// Only hides the dialog. The button's DialogResult is what ends a modal ShowDialog.
			Visible = false;
		}

		private void buttonNotSend_Click(object sender, EventArgs e)
		{
			Visible = false;
		}

		private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
		{
			PanelDetails.Visible = checkBox1.Checked;
			panelTitle.Visible = checkBox1.Checked;
		}

		private void UnhandledExDlgForm_Shown(object sender, EventArgs e)
		{
			// Resets the engine's send flag each time the dialog is shown.
			_engine.Send = false;
			ForceForward();
			BringToFront();
			Activate();
			UpdateZOrder();
			base.WindowState = FormWindowState.Normal;
			// Forces the window forward again after restoring the window state, since that change
			// can alter its place in the z-order.
			ForceForward();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UnhandledException));
			PanelTop = new PanelEx();
			labelTitle = new Label();
			PanelDevider = new Panel();
			PanelDesc = new Panel();
			labelDescription = new Label();
			labelExceptionDate = new Label();
			checkBox1 = new CheckBox();
			PanelButtons = new Panel();
			buttonSend = new Button();
			buttonNotSend = new Button();
			checkBoxDontShow = new CheckBox();
			detailBox = new TextBox();
			PanelDetails = new Panel();
			PanelWidth = new Panel();
			timer = new Timer(components);
			panel1 = new Panel();
			labelComment = new Label();
			label1 = new Label();
			textBoxComment = new TextBox();
			panel2 = new Panel();
			panel3 = new Panel();
			label3 = new Label();
			textBoxEMail = new TextBox();
			label2 = new Label();
			label4 = new Label();
			labelEMail = new Label();
			panelTitle = new Panel();
			detailBoxTitle = new TextBox();
			PanelTop.SuspendLayout();
			PanelDesc.SuspendLayout();
			PanelButtons.SuspendLayout();
			PanelDetails.SuspendLayout();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			panelTitle.SuspendLayout();
			SuspendLayout();
			PanelTop.BackColor = SystemColors.Window;
			PanelTop.BorderColor = Color.Black;
			PanelTop.BorderWidth = 1;
			PanelTop.Controls.Add(labelTitle);
			PanelTop.Dock = DockStyle.Top;
			PanelTop.GradientFill = true;
			PanelTop.Location = new Point(0, 0);
			PanelTop.Name = "PanelTop";
			PanelTop.Size = new Size(459, 65);
			PanelTop.TabIndex = 1;
			labelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			labelTitle.BackColor = Color.Transparent;
			labelTitle.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
			labelTitle.Location = new Point(6, 12);
			labelTitle.Name = "labelTitle";
			labelTitle.Size = new Size(447, 44);
			labelTitle.TabIndex = 0;
			labelTitle.Text = "Extensions encountered a problem.";
			PanelDevider.BorderStyle = BorderStyle.FixedSingle;
			PanelDevider.Dock = DockStyle.Top;
			PanelDevider.Location = new Point(0, 65);
			PanelDevider.Name = "PanelDevider";
			PanelDevider.Size = new Size(459, 2);
			PanelDevider.TabIndex = 1;
			PanelDesc.Controls.Add(labelDescription);
			PanelDesc.Controls.Add(labelExceptionDate);
			PanelDesc.Dock = DockStyle.Top;
			PanelDesc.Location = new Point(0, 67);
			PanelDesc.Name = "PanelDesc";
			PanelDesc.Size = new Size(459, 58);
			PanelDesc.TabIndex = 0;
			labelDescription.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			labelDescription.Font = new Font("Microsoft Sans Serif", 8f);
			labelDescription.Location = new Point(9, 23);
			labelDescription.Name = "labelDescription";
			labelDescription.Size = new Size(443, 33);
			labelDescription.TabIndex = 13;
			labelDescription.Text = "We appologize for the inconvenience. An error report has been generated.  Please contact the provider of the Extension for help.";
			labelExceptionDate.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			labelExceptionDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			labelExceptionDate.Location = new Point(5, 5);
			labelExceptionDate.Name = "labelExceptionDate";
			labelExceptionDate.Size = new Size(448, 16);
			labelExceptionDate.TabIndex = 11;
			labelExceptionDate.Text = "This error occured on {0:F}";
			checkBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			checkBox1.AutoSize = true;
			checkBox1.CheckAlign = ContentAlignment.MiddleRight;
			checkBox1.Location = new Point(134, 13);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(318, 17);
			checkBox1.TabIndex = 14;
			checkBox1.Text = "To see what data this error report contains, please see details.";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged_1;
			PanelButtons.Controls.Add(buttonSend);
			PanelButtons.Controls.Add(buttonNotSend);
			PanelButtons.Controls.Add(checkBoxDontShow);
			PanelButtons.Dock = DockStyle.Top;
			PanelButtons.Location = new Point(0, 786);
			PanelButtons.Name = "PanelButtons";
			PanelButtons.Size = new Size(459, 41);
			PanelButtons.TabIndex = 13;
			buttonSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonSend.DialogResult = DialogResult.Yes;
			buttonSend.Location = new Point(264, 12);
			buttonSend.Name = "buttonSend";
			buttonSend.Size = new Size(107, 23);
			buttonSend.TabIndex = 9;
			buttonSend.Text = "&Send Report";
			buttonSend.UseVisualStyleBackColor = true;
			buttonSend.Visible = false;
			buttonSend.Click += buttonSend_Click;
			buttonNotSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonNotSend.DialogResult = DialogResult.Cancel;
			buttonNotSend.Location = new Point(378, 12);
			buttonNotSend.Name = "buttonNotSend";
			buttonNotSend.Size = new Size(75, 23);
			buttonNotSend.TabIndex = 8;
			buttonNotSend.Text = "&Close";
			buttonNotSend.UseVisualStyleBackColor = true;
			buttonNotSend.Click += buttonNotSend_Click;
			checkBoxDontShow.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			checkBoxDontShow.AutoSize = true;
			checkBoxDontShow.Location = new Point(8, 16);
			checkBoxDontShow.Name = "checkBoxDontShow";
			checkBoxDontShow.Size = new Size(199, 17);
			checkBoxDontShow.TabIndex = 6;
			checkBoxDontShow.Text = "Do not show me this message again.";
			checkBoxDontShow.UseVisualStyleBackColor = true;
			detailBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			detailBox.BackColor = SystemColors.Window;
			detailBox.Location = new Point(6, 0);
			detailBox.Multiline = true;
			detailBox.Name = "detailBox";
			detailBox.ReadOnly = true;
			detailBox.ScrollBars = ScrollBars.Both;
			detailBox.Size = new Size(446, 205);
			detailBox.TabIndex = 10;
			PanelDetails.Controls.Add(detailBox);
			PanelDetails.Dock = DockStyle.Top;
			PanelDetails.Location = new Point(0, 581);
			PanelDetails.Name = "PanelDetails";
			PanelDetails.Size = new Size(459, 205);
			PanelDetails.TabIndex = 12;
			PanelWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			PanelWidth.BorderStyle = BorderStyle.FixedSingle;
			PanelWidth.Location = new Point(0, -1);
			PanelWidth.Name = "PanelWidth";
			PanelWidth.Size = new Size(459, 0);
			PanelWidth.TabIndex = 2;
			panel1.Controls.Add(labelComment);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(textBoxComment);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 276);
			panel1.Name = "panel1";
			panel1.Size = new Size(459, 148);
			panel1.TabIndex = 14;
			panel1.Visible = false;
			labelComment.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			labelComment.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			labelComment.Location = new Point(3, 4);
			labelComment.Name = "labelComment";
			labelComment.Size = new Size(449, 18);
			labelComment.TabIndex = 12;
			labelComment.Text = "Details";
			label1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label1.Location = new Point(41, 22);
			label1.Name = "label1";
			label1.Size = new Size(411, 32);
			label1.TabIndex = 11;
			label1.Text = "Providing a step-by-step description of what you were doing when the problem occurred will help us resolve the issue.";
			textBoxComment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			textBoxComment.BackColor = SystemColors.Window;
			textBoxComment.Location = new Point(6, 57);
			textBoxComment.Multiline = true;
			textBoxComment.Name = "textBoxComment";
			textBoxComment.ScrollBars = ScrollBars.Both;
			textBoxComment.Size = new Size(446, 85);
			textBoxComment.TabIndex = 11;
			panel2.Controls.Add(checkBox1);
			panel2.Dock = DockStyle.Top;
			panel2.Location = new Point(0, 424);
			panel2.Name = "panel2";
			panel2.Size = new Size(459, 33);
			panel2.TabIndex = 15;
			panel3.Controls.Add(label3);
			panel3.Controls.Add(textBoxEMail);
			panel3.Controls.Add(label2);
			panel3.Controls.Add(label4);
			panel3.Controls.Add(labelEMail);
			panel3.Dock = DockStyle.Top;
			panel3.Location = new Point(0, 125);
			panel3.Name = "panel3";
			panel3.Size = new Size(459, 151);
			panel3.TabIndex = 16;
			panel3.Visible = false;
			label3.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			label3.Location = new Point(3, 5);
			label3.Name = "label3";
			label3.Size = new Size(449, 18);
			label3.TabIndex = 12;
			label3.Text = "Benefits";
			textBoxEMail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			textBoxEMail.Location = new Point(44, 107);
			textBoxEMail.Name = "textBoxEMail";
			textBoxEMail.Size = new Size(408, 20);
			textBoxEMail.TabIndex = 13;
			label2.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			label2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			label2.Location = new Point(41, 23);
			label2.Name = "label2";
			label2.Size = new Size(408, 66);
			label2.TabIndex = 11;
			label2.Text = resources.GetString("label2.Text");
			label4.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			label4.Location = new Point(41, 130);
			label4.Name = "label4";
			label4.Size = new Size(411, 20);
			label4.TabIndex = 12;
			label4.Text = "Note: Data gethered will be used in accordance with the Contoso Privacy Policy.";
			labelEMail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			labelEMail.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
			labelEMail.Location = new Point(41, 89);
			labelEMail.Name = "labelEMail";
			labelEMail.Size = new Size(112, 15);
			labelEMail.TabIndex = 12;
			labelEMail.Text = "Email address:";
			panelTitle.Controls.Add(detailBoxTitle);
			panelTitle.Dock = DockStyle.Top;
			panelTitle.Location = new Point(0, 457);
			panelTitle.Name = "panelTitle";
			panelTitle.Size = new Size(459, 124);
			panelTitle.TabIndex = 17;
			detailBoxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			detailBoxTitle.BackColor = SystemColors.Window;
			detailBoxTitle.Location = new Point(6, 0);
			detailBoxTitle.Multiline = true;
			detailBoxTitle.Name = "detailBoxTitle";
			detailBoxTitle.ReadOnly = true;
			detailBoxTitle.ScrollBars = ScrollBars.Both;
			detailBoxTitle.Size = new Size(446, 124);
			detailBoxTitle.TabIndex = 10;
			detailBoxTitle.WordWrap = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			base.ClientSize = new Size(459, 803);
			base.ControlBox = false;
			base.Controls.Add(PanelWidth);
			base.Controls.Add(PanelButtons);
			base.Controls.Add(PanelDetails);
			base.Controls.Add(panelTitle);
			base.Controls.Add(panel2);
			base.Controls.Add(panel1);
			base.Controls.Add(panel3);
			base.Controls.Add(PanelDesc);
			base.Controls.Add(PanelDevider);
			base.Controls.Add(PanelTop);
			Cursor = Cursors.Default;
			Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "UnhandledException";
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "Extensions Error Report";
			base.TopMost = true;
			base.Shown += UnhandledExDlgForm_Shown;
			PanelTop.ResumeLayout(false);
			PanelDesc.ResumeLayout(false);
			PanelButtons.ResumeLayout(false);
			PanelButtons.PerformLayout();
			PanelDetails.ResumeLayout(false);
			PanelDetails.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panelTitle.ResumeLayout(false);
			panelTitle.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Implemented explicitly so the interface reads and writes the form's own Visible.
		/// </summary>
		bool IREXUnhandledExceptionDialog.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}

		void IREXSystemControls.Show()
		{
			Show();
		}

		void IREXSystemControls.Close()
		{
			Close();
		}
	}
}
