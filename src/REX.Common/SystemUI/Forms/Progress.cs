/*
 * Shows a long task's progress through a REXProgressEngine, which holds the header, text, steps
 * and position and writes them to the bar and labels it was given. The form first gives the engine
 * its own controls. ConnectExternal swaps in another window's controls and sets a flag; after
 * that, ShowProgress and CloseProgress leave this window alone. The Break button reports a stop
 * request through ProgressEventHandler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.REX.Framework;

namespace REX.UI.Forms
{
    /// <summary>
    /// The WinForms progress window: a header, a text, a bar and, when Buttons has Break, a Break
    /// button. Connected to external controls (ConnectExternal) it writes to those and is never
    /// shown itself. Hiding keeps the window, so it can be shown again.
    /// </summary>
    public class Progress : SystemForm, IREXProgressDialog
    {
        private Label labelHeader;
        private Label labelText;
        private ProgressBar progressBar;
        private Button buttonBreak;
        private REXProgressEngine engine;
        private bool externalControls;
        private long buttonsSet;

        public event ProgressEventHandler ProgressEventHandler;

        public Progress()
        {
            InitializeComponent();

            engine = new REXProgressEngine();
            engine.SetControls(new REXProgressBarForm(progressBar), new REXProgressLabelForm(labelHeader), new REXProgressLabelForm(labelText));
            buttonBreak.Text = UIResources.GetText("REXBreakDot");
            // The window starts with no buttons: Break is hidden and the window is 88 high.
            SetButtons(0);
        }

        #region IREXProgressDialog Members

        /// <summary>
        /// The bar may be a ProgressBar or a ToolStripProgressBar, the labels Labels or
        /// ToolStripLabels (status bar labels).
        /// </summary>
        public void ConnectExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx)
        {
            // An unsupported bar or label reaches the engine as null; VerifyExternal tells
            // beforehand whether all three are of a supported type. Once set, the flag is not
            // cleared again.
            IREXProgressBar Bar = null;
            if (ProgressBarEx is ProgressBar)
                Bar = new REXProgressBarForm((ProgressBar)ProgressBarEx);
            else if (ProgressBarEx is ToolStripProgressBar)
                Bar = new REXProgressBarToolStipForm((ToolStripProgressBar)ProgressBarEx);
            engine.SetControls(Bar, GetLabel(HeaderLabelEx), GetLabel(LabelEx));
            externalControls = true;
        }

        public bool VerifyExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx)
        {
            return (ProgressBarEx is ProgressBar || ProgressBarEx is ToolStripProgressBar) &&
                (HeaderLabelEx is Label || HeaderLabelEx is ToolStripLabel) &&
                (LabelEx is Label || LabelEx is ToolStripLabel);
        }

        private static IREXProgressLabel GetLabel(object LabelEx)
        {
            if (LabelEx is Label)
                return new REXProgressLabelForm((Label)LabelEx);
            if (LabelEx is ToolStripLabel)
                return new REXProgressToolStipLabelForm((ToolStripLabel)LabelEx);
            return null;
        }

        /// <summary>
        /// A window already shown is only repainted; with external controls nothing is shown.
        /// </summary>
        public void ShowProgress(object Parent, bool Modal)
        {
            if (externalControls)
                return;
            // With 0 or fewer steps, only the header and text show.
            progressBar.Visible = Steps > 0;
            if (Visible)
            {
                Refresh();
                return;
            }
            if (Modal)
            {
                // ShowDialog returns only once the window is hidden or closed. The modeless window
                // is repainted at once, so its labels show before the caller's work goes on.
                ShowDialog(Parent);
            }
            else
            {
                Show(Parent);
                Refresh();
            }
        }

        public bool CloseProgress()
        {
            // The texts and position are reset for external controls too, so a connected status
            // bar is left empty.
            LabelHeader = "";
            LabelText = "";
            Position = 0;
            if (externalControls)
                return false;
            Hide();
            return true;
        }

        public string LabelHeader
        {
            get { return engine.LabelHeader; }
            set { engine.LabelHeader = value; }
        }

        public string LabelText
        {
            get { return engine.LabelText; }
            set { engine.LabelText = value; }
        }

        public int Steps
        {
            get { return engine.Steps; }
            set { engine.Steps = value; }
        }

        public int Position
        {
            get { return engine.Position; }
            set { engine.Position = value; }
        }

        public void Step()
        {
            engine.Step();
        }

        public void StepBack()
        {
            engine.StepBack();
        }

        public long Buttons
        {
            get { return buttonsSet; }
            set { SetButtons(value); }
        }

        /// <summary>
        /// The Break button shows only with the Break flag; the window grows by its row.
        /// </summary>
        private void SetButtons(long Buttons)
        {
            buttonsSet = Buttons;
            // Example: with Break set the height is 122, leaving room for the button at 88 and its
            // 25 height. Without Break the window ends at 88, just above the button.
            bool Break = (Buttons & (long)REXProgressButtons.Break) != 0;
            buttonBreak.Visible = Break;
            ClientSize = new Size(ClientSize.Width, Break ? 122 : 88);
        }

        public void SetButtonLabel(long Button, string Text)
        {
            // Only the Break flag has a button; other flags change nothing.
            if ((Button & (long)REXProgressButtons.Break) != 0)
                buttonBreak.Text = Text;
        }

        #endregion

        private void buttonBreak_Click(object sender, EventArgs e)
        {
            // Each click makes a new arguments object with Break true; nothing happens when no
            // handler is attached.
            ProgressEventArgs Args = new ProgressEventArgs();
            Args.Break = true;
            if (ProgressEventHandler != null)
                ProgressEventHandler(this, Args);
        }

        /// <summary>
        /// Fixed layout: a box with no control box, always on top, whose height SetButtons changes
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            labelHeader = new Label();
            labelText = new Label();
            progressBar = new ProgressBar();
            buttonBreak = new Button();
            SuspendLayout();

            labelHeader.AutoEllipsis = true;
            labelHeader.Font = new Font(Font, FontStyle.Bold);
            labelHeader.Location = new Point(12, 10);
            labelHeader.Size = new Size(376, 18);

            labelText.AutoEllipsis = true;
            labelText.Location = new Point(12, 32);
            labelText.Size = new Size(376, 18);

            progressBar.Location = new Point(12, 56);
            progressBar.Size = new Size(376, 20);

            buttonBreak.Location = new Point(288, 88);
            buttonBreak.Size = new Size(100, 25);
            buttonBreak.Click += new EventHandler(buttonBreak_Click);

            ClientSize = new Size(400, 122);
            Controls.Add(labelHeader);
            Controls.Add(labelText);
            Controls.Add(progressBar);
            Controls.Add(buttonBreak);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            TopMost = true;
            Text = "";
            ResumeLayout(false);
        }
    }
}
