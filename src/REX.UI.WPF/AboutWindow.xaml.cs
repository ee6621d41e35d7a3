using Autodesk.REX.Framework;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace REX.UI.WPF
{
    /// <summary>
    /// Interaction logic for AboutWindow.xaml
    /// </summary>
    public partial class AboutWindow : Window, IREXAboutDialog, IREXSystemControls
    {
        private REXUIResources _resources;

        public AboutWindow()
        {
            InitializeComponent();
            this.SnapsToDevicePixels = true;
            _resources = new REXUIResources();

            // This default text is what SetCopyrightYear edits in place until SetCopyright
            // replaces it.
            this.labelCopyright.Content = _resources.GetText("REXCopyrightInfo");
        }

        /// <summary>
        /// The black background is always set, even when no image is loaded; an empty, null or
        /// missing path leaves the image unchanged.
        /// </summary>
        public void SetBackground(string FileName)
        {
            this.gridBackground.Background = Brushes.Black;
            if ((FileName != null) && (FileName != "") && File.Exists(FileName))
            {
                // Uri here needs an absolute path, so the name is resolved to a full path first.
                var uriSource = new Uri(Path.GetFullPath(FileName));
                this.imageBackground.Source = new BitmapImage(uriSource);
            }
        }

        public void SetCopyrightYear(string Year)
        {
            // Every occurrence of the substring "2008" in the current text is replaced by Year;
            // text without that substring stays unchanged, so a second call has no effect.
            this.labelCopyright.Content = this.labelCopyright.Content.ToString().Replace("2008", Year);
        }

        public void SetProduct(string Name)
        {
            this.labelProduct.Content = Name;
        }

        public void SetCopyright(string Copyright)
        {
            this.labelCopyright.Content = Copyright;
        }

        public void SetDescription(string Description)
        {
            this.labelInformation.Content = Description;
        }

        public void SetCaption(string Caption)
        {
            this.Title = Caption;
        }

        /// <summary>
        /// Left empty, so the window keeps its default start position.
        /// </summary>
        public void SetStartPosition(EDialogStartPosition position)
        {

        }

        public object GetIcon()
        {
            return this.Icon;
        }


        public bool GetVisible()
        {
            return this.IsVisible;
        }

        public void SetVisible(bool visible)
        {
            if (visible)
                this.Visibility = System.Windows.Visibility.Visible;
            else
                this.Visibility = System.Windows.Visibility.Hidden;
        }

        public void SetIcon(object icon)
        {
            // An object that is not an ImageSource becomes null and clears the icon.
            this.Icon = icon as ImageSource;
        }

        public void Show(object parent)
        {
            // With a null parent the window is shown without an owner.
            if (parent != null)
                WPFCommon.SetOwner(parent, this);
            this.Show();
        }
        public void ShowDialog(object parent)
        {
            if (parent != null)
                WPFCommon.SetOwner(parent, this);
            this.ShowDialog();
        }

        #region IREXSystemControls Members
        /// <summary>
        /// This explicit interface member gives callers that use IREXSystemControls a modal dialog
        /// with no owner.
        /// </summary>
        void IREXSystemControls.ShowDialog()
        {
            this.ShowDialog();
        }
        #endregion
    }
}
