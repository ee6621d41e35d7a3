namespace REX.UI
{
    /// <summary>
    /// Where a system window opens.
    /// </summary>
    public enum EDialogStartPosition
    {
        CenterOtherWindow,
        CenterScreen,
        Manual,
        WindowsDefaultBounds,
        WindowsDefaultLocation,
    }

    /// <summary>
    /// A system window of the framework (progress, errors, about, unhandled exception), whatever
    /// presentation technology shows it. The parent may be a window or a window handle.
    /// </summary>
    public interface IREXSystemControls
    {
        object GetIcon();
        void SetIcon(object icon);
        bool GetVisible();
        void SetVisible(bool visible);
        void Show();
        void Show(object parent);
        void ShowDialog();
        void ShowDialog(object parent);
        void Hide();
        void Close();
        void SetStartPosition(EDialogStartPosition position);
    }

    /// <summary>
    /// A progress bar shown by a progress window or a status bar.
    /// </summary>
    public interface IREXProgressBar
    {
        /// <summary>
        /// The bar is shown and hidden with the progress.
        /// </summary>
        bool ChangeVisibility { get; }
        int Minimum { get; set; }
        int Maximum { get; set; }
        int Value { get; set; }
        bool Visible { get; set; }
        void Invalidate();
        void Refresh();
    }

    /// <summary>
    /// A text shown with a progress bar.
    /// </summary>
    public interface IREXProgressLabel
    {
        string Text { get; set; }
        void Invalidate();
        void RefreshParent();
    }

    /// <summary>
    /// The window that reports an unhandled exception: its title and details, where it occurred.
    /// </summary>
    public interface IREXUnhandledExceptionDialog : IREXSystemControls
    {
        bool Visible { get; set; }
        void Initialize();
        void ClearDetailedText();
        void AppendTitleText(string txt);
        void AppendDetailedText(string txt);
        void SetDetailedText(string txt);
        void SetSource(string src);
        void ForceForward();
    }

    /// <summary>
    /// What the user decided in the unhandled exception window: Send is true when the report is to
    /// be sent.
    /// </summary>
    public class REXUnhandledExceptionEngine
    {
        public bool Send { get; set; }

        /// <summary>
        /// The report the user chose to send: the exception's details, the user's comment and the
        /// optional e-mail address, kept with Send set for the one who sends it.
        /// </summary>
        public string Report { get; private set; }

        public void SendToServer(string Details, string Comment, string EMail)
        {
            Report = Details + System.Environment.NewLine + Comment + System.Environment.NewLine + EMail;
            Send = true;
        }
    }

    /// <summary>
    /// The texts and images of the system windows.
    /// </summary>
    public class REXUIResources
    {
        private static readonly System.Resources.ResourceManager Texts = new System.Resources.ResourceManager("REX.UI.Resources.Texts", typeof(REXUIResources).Assembly);
        private static readonly System.Resources.ResourceManager Images = new System.Resources.ResourceManager("REX.UI.Resources.Images", typeof(REXUIResources).Assembly);

        public static REXUIResources NewResources()
        {
            return new REXUIResources();
        }

        /// <summary>
        /// A GDI bitmap handle of an image of the system windows; the caller owns it.
        /// </summary>
        public System.IntPtr GetBitmapIntPtr(string Name)
        {
            return ((System.Drawing.Bitmap)Images.GetObject(Name)).GetHbitmap();
        }

        /// <summary>
        /// A text of the system windows; its name when there is none.
        /// </summary>
        public string GetText(string Name)
        {
            return Texts.GetString(Name) ?? Name;
        }
    }
}
