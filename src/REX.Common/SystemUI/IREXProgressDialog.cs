using System;

namespace REX.UI
{
    /// <summary>
    /// Raised by a progress window when the user asks to stop the work (its Break button).
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public bool Break;
    }

    public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

    /// <summary>
    /// A progress window: a header, a text and a bar of Steps steps; or, once connected, the bar and
    /// labels of another window (ConnectExternal), where the window itself is never shown.
    /// Buttons holds REXProgressButtons flags (Break shows the Break button).
    /// </summary>
    public interface IREXProgressDialog : IREXSystemControls
    {
        void ConnectExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx);
        bool VerifyExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx);
        void ShowProgress(object Parent, bool Modal);
        /// <summary>
        /// Hides the window and clears its state; false when there is no window of its own to hide
        /// (connected to external controls).
        /// </summary>
        bool CloseProgress();
        string LabelHeader { get; set; }
        string LabelText { get; set; }
        int Steps { get; set; }
        int Position { get; set; }
        void Step();
        void StepBack();
        long Buttons { get; set; }
        void SetButtonLabel(long Button, string Text);
        event ProgressEventHandler ProgressEventHandler;
    }
}
