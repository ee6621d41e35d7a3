/*
 * Shows unhandled-exception details in a window where the user can add a comment and an e-mail
 * address. The user then either sends everything through REXUnhandledExceptionEngine.SendToServer
 * or dismisses the window; both buttons only hide it. Initialize collapses the details and title
 * panels and shrinks the window by their heights. The details checkbox adds those heights back or
 * removes them again. On closing, the "do not show" checkbox is written to registry data when a
 * current REXEnvironment exists.
 */
using System;
using Autodesk.REX.Framework;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace REX.UI.WPF
{
    /// <summary>
    /// Interaction logic for UnhandledExceptionWindow.xaml
    /// </summary>
    public partial class UnhandledExceptionWindow : System.Windows.Window, IREXUnhandledExceptionDialog, IREXSystemControls
    {
        protected REXUIResources UIResources { get; set; }
        private REXUnhandledExceptionEngine _engine;

        public UnhandledExceptionWindow()
        {
            InitializeComponent();
            UIResources = REXUIResources.NewResources();
            _engine = new REXUnhandledExceptionEngine();
            this.Closing += new System.ComponentModel.CancelEventHandler(UnhandledExceptionWindow_Closing);
	    }

        /// <summary>
        /// Stores 1 or 0 under DoNotShowExceptionMessage on every close; without a current
        /// environment nothing is saved.
        /// </summary>
        void UnhandledExceptionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            REXEnvironment env = REXEnvironment.Current;
            if(env != null)
                env.SetRegistryData("DoNotShowExceptionMessage", checkBoxDoNotShow.IsChecked.Value ? 1 : 0);
        }

        #region IREXUnhandledExceptionDlg Members
        public void AppendDetailedText(string txt)
        {
            detailBox.AppendText(txt);
        }

        public void ClearDetailedText()
        {
            detailBox.Clear();
        }

        public void ForceForward()
        {
            Topmost = true;
            WindowState = System.Windows.WindowState.Normal;
            Activate();
        }

        /// <summary>
        /// Expects the panels to be visible and the window at full height, because it subtracts
        /// their heights unconditionally. A second call would shrink the window again. The date
        /// label's existing text is used as the format string, with the current time as argument
        /// {0}.
        /// </summary>
        public void Initialize()
        {
            buttonNotSend.Focus();

            labelExceptionDate.Text = String.Format(labelExceptionDate.Text, DateTime.Now);
           
            Height -= PanelDetails.Height;
            Height -= PanelTitle.Height;
            PanelDetails.Visibility = Visibility.Collapsed;
            PanelTitle.Visibility = Visibility.Collapsed;
        }

        public void SetDetailedText(string txt)
        {
            detailBox.Text = txt;
        }

        /// <summary>
        /// Replaces the whole date label, including any date that Initialize formatted into it.
        /// </summary>
        public void SetSource(string src)
        {
            labelExceptionDate.Text = "This error occured on: " + src;
        }

        public bool Visible
        {
            get
            {
                return this.GetVisible();
            }
            set
            {
                if (value)
                    Visibility = Visibility.Visible;
                else
                    Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region IREXSystemControls Members
        public void SetStartPosition(EDialogStartPosition position)
        {
        }

        public void SetVisible(bool visible)
        {
            if (visible)
                Visibility = Visibility.Visible;
            else
                Visibility = Visibility.Hidden;
        }

        public object GetIcon()
        {
            return Icon;
        }

        public bool GetVisible()
        {
            return IsVisible;
        }

        public void SetIcon(object icon)
        {
            Icon = icon as ImageSource;
        }

        /// <summary>
        /// The owner is set only for a non-null parent; otherwise the window is shown without an
        /// owner.
        /// </summary>
        public void Show(object parent)
        {
            if (parent != null)
                WPFCommon.SetOwner(parent, this);
            Show();
        }

        public void ShowDialog(object parent)
        {
            if (parent != null)
                WPFCommon.SetOwner(parent, this);
            ShowDialog();
        }

        void IREXSystemControls.ShowDialog()
        {
            ShowDialog();
        }
        #endregion

        /// <summary>
        /// Mirrors Initialize: shows both panels and adds back exactly the heights it removed, so
        /// checking and unchecking keeps the window size consistent.
        /// </summary>
        private void checkBox1_Checked(object sender, RoutedEventArgs e)
        {
            PanelDetails.Visibility = Visibility.Visible;
            PanelTitle.Visibility = Visibility.Visible;
            Height += PanelDetails.Height;
            Height += PanelTitle.Height;
        }

        private void checkBox1_Unchecked(object sender, RoutedEventArgs e)
        {
            PanelDetails.Visibility = Visibility.Collapsed;
            PanelTitle.Visibility = Visibility.Collapsed;
            Height -= PanelDetails.Height;
            Height -= PanelTitle.Height;
        }

        private void buttonNotSend_Click(object sender, RoutedEventArgs e)
        {
            Visible = false;
        }

        /// <summary>
        /// Sends the details, comment and e-mail text as they currently appear, then hides rather
        /// than closes the window, so the Closing handler does not run here.
        /// </summary>
        private void buttonSend_Click(object sender, RoutedEventArgs e)
        {
            _engine.SendToServer(detailBox.Text, textBoxComment.Text, textBoxEMail.Text);
            Visible = false;
        }

        public void AppendTitleText(string txt)
        {
            titleBox.AppendText(txt);
        }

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
