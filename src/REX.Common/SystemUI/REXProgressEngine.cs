namespace REX.UI
{
    /// <summary>
    /// The state of a progress window, whatever presentation technology shows it: a header, a text
    /// and a position out of a number of steps, written through to the bar and the two labels the
    /// window (or the host's status bar) gives. The position stays within 0..Steps, so stepping
    /// past the end leaves the bar full. With no steps the bar is hidden.
    /// </summary>
    public class REXProgressEngine
    {
        private IREXProgressBar bar;
        private IREXProgressLabel header;
        private IREXProgressLabel text;
        private string labelHeader = "";
        private string labelText = "";
        private int steps;
        private int position;

        /// <summary>
        /// Points the engine at other controls; they are filled with the current state at once.
        /// </summary>
        public void SetControls(IREXProgressBar Bar, IREXProgressLabel Header, IREXProgressLabel Text)
        {
            bar = Bar;
            header = Header;
            text = Text;
            WriteLabel(header, labelHeader);
            WriteLabel(text, labelText);
            WriteSteps();
        }

        public string LabelHeader
        {
            get { return labelHeader; }
            set
            {
                labelHeader = value ?? "";
                WriteLabel(header, labelHeader);
            }
        }

        public string LabelText
        {
            get { return labelText; }
            set
            {
                labelText = value ?? "";
                WriteLabel(text, labelText);
            }
        }

        /// <summary>
        /// A new number of steps starts again from position 0.
        /// </summary>
        public int Steps
        {
            get { return steps; }
            set
            {
                steps = value < 0 ? 0 : value;
                position = 0;
                WriteSteps();
            }
        }

        public int Position
        {
            get { return position; }
            set
            {
                position = value;
                if (position > steps)
                {
                    position = steps;
                }
                if (position < 0)
                {
                    position = 0;
                }
                WritePosition();
            }
        }

        public void Step()
        {
            Position = position + 1;
        }

        public void StepBack()
        {
            Position = position - 1;
        }

        private void WriteSteps()
        {
            if (bar == null)
            {
                return;
            }
            bar.Minimum = 0;
            bar.Value = 0;
            bar.Maximum = steps;
            if (bar.ChangeVisibility)
            {
                bar.Visible = steps > 0;
            }
            WritePosition();
        }

        private void WritePosition()
        {
            if (bar == null)
            {
                return;
            }
            bar.Value = position;
            bar.Refresh();
        }

        /// <summary>
        /// The label's container is repainted at once, as the work runs on the window's thread and
        /// no paint message is handled before it ends.
        /// </summary>
        private static void WriteLabel(IREXProgressLabel Label, string Value)
        {
            if (Label == null)
            {
                return;
            }
            Label.Text = Value;
            Label.Invalidate();
            Label.RefreshParent();
        }
    }
}
