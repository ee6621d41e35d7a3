/*
 * Shows an HTML file in a window's web browser control, optionally rewriting its text first.
 * SetReplacementDictionary has to be called before SetHTML for substitution to happen. Without a
 * dictionary the file is opened directly. With one, each key is replaced by its value and the
 * result is saved to a temporary file, which is then shown. The remaining members adapt the window
 * to the framework's dialog interfaces and assign an owner before showing when a parent is given.
 */
using Autodesk.REX.Framework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;


namespace REX.UI.WPF
{
    /// <summary>
    /// Interaction logic for AboutHTMLWindow.xaml
    /// </summary>
    public partial class AboutHTMLWindow : Window, IREXAboutHTMLDialog, IREXSystemControls
    {
        private REXUIResources _resources;
        Dictionary<string, string> dictionary;

        public AboutHTMLWindow()
        {
            InitializeComponent();
            this.SnapsToDevicePixels = true;
        }

        public void SetCaption(string caption)
        {
            this.Title = caption;
        }

        public void SetHTML(string fileName)
        {
            if (dictionary == null)
            {
                // The file URL is built by plain prefixing, so fileName is used exactly as passed.
                webBrowser.Navigate("file://" + fileName);
                return;
            }
            //replace dictionary
            string tmp = File.ReadAllText(fileName);
            // Replacements run one key at a time in enumeration order, so a value that contains
            // another key can be rewritten by a later pass.
            foreach (string key in dictionary.Keys)
                tmp = tmp.Replace(key, dictionary[key]);

            // Each call writes the same temporary file name, replacing the page written by any
            // earlier call.
            string fileNameTmp = Path.GetTempPath() + "about.html";
            File.WriteAllText(fileNameTmp, tmp);
            webBrowser.Navigate("file://" + fileNameTmp);
        }

        public void SetReplacementDictionary(Dictionary<string, string> dictionary)
        {
            this.dictionary = dictionary;
        }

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
            // Hidden keeps the window's layout, unlike Collapsed.
            if (visible)
                this.Visibility = System.Windows.Visibility.Visible;
            else
                this.Visibility = System.Windows.Visibility.Hidden;
        }

        public void SetIcon(object icon)
        {
            this.Icon = icon as ImageSource;
        }

        public void Show(object parent)
        {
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
        /// The explicit interface form shows the window modally with no owner.
        /// </summary>
        void IREXSystemControls.ShowDialog()
        {
            this.ShowDialog();
        }
        #endregion
    }
}
