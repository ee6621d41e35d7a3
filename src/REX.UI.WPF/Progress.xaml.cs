/*
 * Shows a progress window whose progress bar and two text labels are driven by a
 * REXProgressEngine, or drives an external bar and labels passed to ConnectExternal. Public
 * setters and step calls are marshalled onto the window's dispatcher thread and then applied to
 * the engine. Each marshalled method calls itself with first set to false so that the real work
 * runs on the UI thread. Once the window has closed, OnClosed sets _closed and those calls do
 * nothing. SetButtons shrinks or grows the window by the button panel's height, and the Break
 * button raises ProgressEventHandler with Break set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace REX.UI.WPF
{
    /// <summary>
    /// Interaction logic for Progress.xaml
    /// </summary>

    public partial class Progress : Window, IREXProgressDialog, IREXSystemControls
    {
        /// <summary>
        /// Bit mask from the last SetButtons call; the Break bit controls whether the Break button
        /// is visible.
        /// </summary>
        long ButtonsSet;
        /// <summary>
        /// Window height with the button panel shown, taken from the XAML before the constructor's
        /// SetButtons(0) shrinks it; SetButtons compares against it to avoid shrinking or growing
        /// twice.
        /// </summary>
        double DefHeight;
        REXProgressEngine _engine;
        bool _externalControls;
        bool _modal;
        bool _closed;

        #region Universal part
        REXUIResources _resources = null;
        #endregion
        public Progress()
        {
            InitializeComponent();
            this.SnapsToDevicePixels = true;
            // Must be read before SetButtons(0), because that call reduces Height by the button
            // panel.
            DefHeight = this.Height;

            _engine = new REXProgressEngine();
            // The window's own bar is wrapped with changeVisibility true, whereas ConnectExternal
            // passes false for a caller's bar.
            _engine.SetControls(
                new REXProgressBarWpf(ProgressBar, true),
                new REXProgressLabelWpf(LabelTop),
                new REXProgressLabelWpf(LabelBottom));
            SetButtons(0);

            _resources = new REXUIResources();

            buttonBreak.Content = _resources.GetText("REXBreakDot");
            _closed = false;
        }

        #region Event
        public event ProgressEventHandler ProgressEventHandler;
        #endregion

        #region IREXProgressDlg Members
        /// <summary>
        /// Redirects the engine to caller-owned controls, replacing the window's own ones;
        /// afterwards SetButtons stops resizing and CloseProgress never closes or hides the window.
        /// </summary>
        public void ConnectExternal(ProgressBar ProgressBarEx, TextBlock HeaderLabelEx, TextBlock LabelEx)
        {
            _engine.SetControls(
                new REXProgressBarWpf(ProgressBarEx, false),
                new REXProgressLabelWpf(HeaderLabelEx),
                new REXProgressLabelWpf(LabelEx));
            _externalControls = true;
        }

        public void SetVisible(bool Value)
        {
            if (Value)
                Visibility = Visibility.Visible;
            else
                Visibility = Visibility.Hidden;
        }

        public bool GetVisible()
        {
            return base.IsVisible;
        }

        /// <summary>
        /// When Steps is 0 the bar is hidden so only the labels show. With Modal true, ShowDialog
        /// blocks the caller until the window closes.
        /// </summary>
        public void ShowProgress(bool Modal, object parent)
        {
            if (Steps == 0)
                ProgressBar.Visibility = Visibility.Hidden;
            else
                ProgressBar.Visibility = Visibility.Visible;

            Topmost = true;
            WPFCommon.SetOwner(parent, this);

            _modal = Modal;
            if (!Modal)
                Show();
            else
                ShowDialog();
        }

        /// <summary>
        /// The labels and position are cleared first through the marshalled setters. A modal window
        /// is closed; a non-modal one is only hidden so it can be shown again. Returns false
        /// without touching the window when external controls are connected or a modal window has
        /// already closed.
        /// </summary>
        public bool CloseProgress()
        {
            LabelHeader = "";
            LabelText = "";
            Position = 0;

            if (_externalControls || (_closed && _modal))
                return false;
            if (_modal)
                Dispatcher.Invoke(new Action(Close), DispatcherPriority.Send);
            else
                Dispatcher.Invoke(new Action(Hide), DispatcherPriority.Send);

            return true;
        }

        public string LabelHeader
        {
            get { return _engine.LabelHeader; }
            set
            {
                SetEngineValue("LabelHeader", value, true);
            }
        }

        public string LabelText
        {
            get { return _engine.LabelText; }
            set
            {
                SetEngineValue("LabelText", value, true);
            }
        }

        /// <summary>
        /// Setting this alone does not change bar visibility; ShowProgress checks it only when the
        /// window is shown.
        /// </summary>
        public int Steps
        {
            get { return _engine.Steps; }
            set
            {
                SetEngineValue("Steps", value, true);
            }
        }

        public int Position
        {
            get { return _engine.Position; }
            set
            {
                SetEngineValue("Position", value, true);
            }
        }

        public void Step()
        {
            Step(true);
        }

        /// <summary>
        /// The first call re-enters itself through Dispatcher.Invoke at Render priority with first
        /// set to false, so _engine.Step always runs on the UI thread.
        /// </summary>
        private void Step(bool first)
        {
            if (_closed)
                return;
            if (first)
                Dispatcher.Invoke(new Action<bool>(Step), DispatcherPriority.Render, false);
            else
                _engine.Step();
        }

        public void StepBack()
        {
            StepBack(true);
        }

        private void StepBack(bool first)
        {
            if (_closed)
                return;
            if (first)
                Dispatcher.Invoke(new Action<bool>(StepBack), DispatcherPriority.Render, false);
            else
                _engine.StepBack();
        }

        /// <summary>
        /// The setter stores the mask and then applies it through SetButtons, which stores it again
        /// on the UI thread.
        /// </summary>
        public long Buttons
        {
            get { return ButtonsSet; }
            set
            {
                ButtonsSet = value;
                SetButtons(value);
            }
        }

        /// <summary>
        /// Applies a value to the engine property with the given name through reflection once on
        /// the UI thread. An unknown name is silently ignored. The value must match the property's
        /// type or SetValue throws.
        /// </summary>
        private void SetEngineValue(string property, object value, bool first)
        {
            if (_closed)
                return;
            if (first)
                Dispatcher.Invoke(new Action<string, object, bool>(SetEngineValue), DispatcherPriority.Render, property, value, false);
            else
            {
                var type = _engine.GetType();
                var prop = type.GetProperty(property);
                if (prop != null)
                    prop.SetValue(_engine, value, null);
            }
        }

        public void SetButtons(long Buttons)
        {
            SetButtons(Buttons, true);
        }

        /// <summary>
        /// Example with DefHeight 150 and a 30-high panel: SetButtons(0) gives 120, and a second
        /// SetButtons(0) leaves 120. SetButtons(Break) then gives 150 and shows the Break button. A
        /// non-zero mask without the Break bit restores the height but leaves the button hidden.
        /// </summary>
        private void SetButtons(long Buttons, bool first)
        {
            if (_closed)
                return;
            if (first)
                Dispatcher.Invoke(new Action<long, bool>(SetButtons), DispatcherPriority.Render, Buttons, false);
            else
            {
                ButtonsSet = Buttons;
                if (!_externalControls)
                {
                    if (ButtonsSet == 0)
                    {
                        if (this.Height == DefHeight)
                        {
                            this.Height -= ButtonPanel.Height;
                            buttonBreak.Visibility = Visibility.Hidden;
                            ProgressBar.UpdateLayout();
                        }
                    }
                    else
                    {
                        if (this.Height < DefHeight)
                        {
                            this.Height += ButtonPanel.Height;

                            if ((Buttons & (int)Autodesk.REX.Framework.REXProgressButtons.Break) != 0)
                                buttonBreak.Visibility = Visibility.Visible;
                            ProgressBar.UpdateLayout();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the Break bit is honoured; other button bits are ignored.
        /// </summary>
        public void SetButtonLabel(long Button, string Text)
        {
            if ((Button & (int)Autodesk.REX.Framework.REXProgressButtons.Break) != 0)
                buttonBreak.Content = Text;
        }

        #endregion
        /// <summary>
        /// Reports a break request by raising ProgressEventHandler with Break set, when there is a
        /// subscriber.
        /// </summary>
        private void buttonBreak_Click(object sender, EventArgs e)
        {
            ProgressEventArgs args = new ProgressEventArgs();
            args.Break = true;
            if (ProgressEventHandler != null)
                ProgressEventHandler(this, args);
        }

        #region IREXProgressDialog Members

        /// <summary>
        /// Arguments of the wrong type become null through the as casts, and the wrappers then
        /// ignore them; VerifyExternal can check the types first.
        /// </summary>
        public void ConnectExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx)
        {
            ConnectExternal(ProgressBarEx as ProgressBar, HeaderLabelEx as TextBlock, LabelEx as TextBlock);
        }

        public void ShowProgress(object Parent, bool Modal)
        {
            ShowProgress(Modal, Parent);
        }

        #endregion

        #region IREXProgressDialog Members
        public void ShowProgress(object Parent)
        {
            ShowProgress(Parent, false);
        }

        public void ShowProgressAndCreateParent(bool Modal)
        {
            ShowProgress(Modal, null);
        }
        #endregion

        /// <summary>
        /// Marks the window closed so every later marshalled call returns without touching the
        /// disposed window.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            _closed = true;
            base.OnClosed(e);
        }

        #region IREXSystemControls Members
        public object GetIcon()
        {
            return Icon;
        }

        /// <summary>
        /// Hides the inherited IsVisible property with a method of the same name, as the interface
        /// requires.
        /// </summary>
        public new bool IsVisible()
        {
            return base.IsVisible;
        }

        public void SetIcon(object icon)
        {
            Icon = icon as ImageSource;
        }

        public void Show(object parent)
        {
            ShowProgress(false, parent);
        }

        public void ShowDialog(object parent)
        {
            ShowProgress(true, parent);
        }

        void IREXSystemControls.ShowDialog()
        {
            ShowProgress(true, null);
        }

        public void SetStartPosition(EDialogStartPosition position)
        {
        }
        #endregion

        public bool VerifyExternal(object ProgressBarEx, object HeaderLabelEx, object LabelEx)
        {
            return ProgressBarEx is ProgressBar && HeaderLabelEx is TextBlock && LabelEx is TextBlock;
        }

        private void buttonBreak_Click(object sender, RoutedEventArgs e)
        {
            ProgressEventArgs args = new ProgressEventArgs();
            args.Break = true;
            if (ProgressEventHandler != null)
                ProgressEventHandler(this, args);
        }

        /// <summary>
        /// Calls Window.Show directly, so unlike ShowProgress it sets neither Topmost, the owner
        /// nor _modal.
        /// </summary>
        void IREXSystemControls.Show()
        {
            Show();
        }

        void IREXSystemControls.Hide()
        {
            Hide();
        }

        void IREXSystemControls.Close()
        {
            Close();
        }
    }
}
