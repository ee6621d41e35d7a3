using Autodesk.REX.Framework;
using REX.UI;

namespace REX.Engine
{
    /// <summary>
    /// A progress of the engine: a header, a text and a position out of Steps, shown in a progress
    /// window (or in the controls of another window, once connected). Step advances the position
    /// by one and StepBack takes it back, within 0..Steps. Hide clears and hides the window so it
    /// can be shown again.
    /// </summary>
    public class REXSystemProgress : IREXProgress2
    {
        private readonly IREXProgressDialog Dialog;

        public event REXProgressEventHandler ProgressEventHandler;

        public REXSystemProgress(REXUIFactory Factory)
        {
            Dialog = Factory.CreateProgress();
            Dialog.ProgressEventHandler += new REX.UI.ProgressEventHandler(Dialog_ProgressEventHandler);
        }

        /// <summary>
        /// The user pressed Break.
        /// </summary>
        private void Dialog_ProgressEventHandler(object sender, ProgressEventArgs e)
        {
            if (ProgressEventHandler != null)
            {
                REXProgressEventArgs Args = new REXProgressEventArgs();
                Args.Progress = this;
                Args.Break = e.Break;
                ProgressEventHandler(this, Args);
            }
        }

        #region IREXProgress Members

        public void ConnectExternal(object ProgressBar, object HeaderLabel, object Label)
        {
            Dialog.ConnectExternal(ProgressBar, HeaderLabel, Label);
        }

        public string Header
        {
            get { return Dialog.LabelHeader; }
            set { Dialog.LabelHeader = value; }
        }

        public void Hide()
        {
            Dialog.CloseProgress();
        }

        public int Position
        {
            get { return Dialog.Position; }
            set { Dialog.Position = value; }
        }

        /// <summary>
        /// Shows the window over the parent (a window or a window handle) with the steps set
        /// before.
        /// </summary>
        public void Show(object Parent)
        {
            Dialog.ShowProgress(Parent, false);
        }

        public void Show(int Steps)
        {
            Show(null, Steps);
        }

        public void Show(object Parent, int Steps)
        {
            this.Steps = Steps;
            Show(Parent);
        }

        public void Step(string Text)
        {
            this.Text = Text;
            Step();
        }

        public void Step(string Header, string Text)
        {
            this.Header = Header;
            Step(Text);
        }

        public void Step()
        {
            Dialog.Step();
        }

        public void StepBack(string Header, string Text)
        {
            this.Header = Header;
            StepBack(Text);
        }

        public void StepBack(string Text)
        {
            this.Text = Text;
            StepBack();
        }

        public void StepBack()
        {
            Dialog.StepBack();
        }

        /// <summary>
        /// A new number of steps starts from position 0.
        /// </summary>
        public int Steps
        {
            get { return Dialog.Steps; }
            set { Dialog.Steps = value; }
        }

        public string Text
        {
            get { return Dialog.LabelText; }
            set { Dialog.LabelText = value; }
        }

        /// <summary>
        /// REXProgressButtons flags: Break shows the Break button, reported through
        /// ProgressEventHandler.
        /// </summary>
        public long Buttons
        {
            get { return Dialog.Buttons; }
            set { Dialog.Buttons = value; }
        }

        #endregion
        #region IREXProgress2 Members

        public void SetButtonText(long Button, string Text)
        {
            Dialog.SetButtonLabel(Button, Text);
        }

        #endregion
    }
}
