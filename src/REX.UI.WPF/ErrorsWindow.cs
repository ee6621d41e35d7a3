/*
 * Provides a WPF window that lists errors, warnings and messages, and hands their bookkeeping to a
 * REXErrorsEngine built with a reference to this window. The window owns the item collection bound
 * to the list view, an image list indexed by severity, a set of named groups and three filter
 * flags. Toolbar buttons toggle these flags and then ask the engine to refilter. AreErrorsShown,
 * AreWarningShown and AreInfoShown expose the flags. Closing only hides the window, so one
 * instance can be shown again. REXListViewItem and REXListViewGroup are the bound row and group
 * objects, and an item resolves its image through the window.
 */
using Autodesk.REX.Framework;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace REX.UI.WPF
{
    /// <summary>
    /// Interaction logic for ErrorsWindow.xaml
    /// </summary>
    public partial class ErrorsWindow : Window, IREXErrorsDialog, IREXSystemControls
    {
        /// <summary>
        /// Default collection view over the bound items, created the first time grouping is turned
        /// on and reused afterwards to add or clear grouping.
        /// </summary>
        private CollectionView cv;
        private REXErrorsEngine _engine;
        private REXUIResources _resources;

        /// <summary>
        /// Images addressed by an item's ImageIndex; SetResources loads info, warning, error and
        /// critical at indexes 0 to 3, and custom images passed to AddError are appended after
        /// them.
        /// </summary>
        private List<ImageSource> _imageList;

        /// <summary>
        /// Bound as the list view's ItemsSource, so adding or removing here changes the visible
        /// list directly.
        /// </summary>
        private ObservableCollection<REXListViewItem> _listViewItems;


        /// <summary>
        /// Groups keyed by name; AddListViewGroup keeps only the first group for each name.
        /// </summary>
        private Dictionary<string, REXListViewGroup> _groups;

        /// <summary>
        /// Records whether grouping by GroupName is applied, so SetVisibilityOfGroups can skip
        /// calls that would change nothing.
        /// </summary>
        private bool _showGroups;

        /// <summary>
        /// Filter flags, where true means that level is shown; toolbar clicks toggle them and Clear
        /// sets all three back to true.
        /// </summary>
        private bool _warnings;
        private bool _errors;
        private bool _messages;

        private string _txt;

        private static bool CanResize = true;

        /// <summary>
        /// Raised when the list selection gains an item, with arguments the engine builds from that
        /// item.
        /// </summary>
        public event ErrorsEventHandler ErrorsEventHandler;
        /// <summary>
        /// Order matters here: _resources must exist before the engine and SetResources use it, and
        /// Clear touches both the engine and the toolbar, so it runs after they are set up.
        /// </summary>
        public ErrorsWindow()
        {
            InitializeComponent();
            this.SnapsToDevicePixels = true;
            _imageList = new List<ImageSource>();
            _listViewItems = new ObservableCollection<REXListViewItem>();//to bind listView

            _groups = new Dictionary<string, REXListViewGroup>();

            _resources = new REXUIResources();
            _engine = new REXErrorsEngine(this, _resources);
            SetResources();

            this.listView.ItemsSource = _listViewItems;
            // An empty string collapses the description panel until real text is set.
            this.Information = "";
            Clear();
            _closed = false;
        }

        /// <summary>
        /// Loads the severity images in the fixed order info, warning, error, critical, which is
        /// the index order that AddError and the toolbar images rely on.
        /// </summary>
        private void SetResources()
        {
            AddImage(_resources.GetBitmapIntPtr("ERR_Info"));
            AddImage(_resources.GetBitmapIntPtr("ERR_Warning"));
            AddImage(_resources.GetBitmapIntPtr("ERR_Error"));
            AddImage(_resources.GetBitmapIntPtr("ERR_Critical"));

            // The toolbar reuses the first three severity images by index.
            this.TBMessagesImage.Source = _imageList[0];
            this.TBWarningsImage.Source = _imageList[1];
            this.TBErrorsImage.Source = _imageList[2];
            this.TBSaveAsImage.Source = WPFCommon.GetImage(_resources.GetBitmapIntPtr("TOOLBAR_save_as"));

            this.TBErrorsLabel.Text = _resources.GetText("REXErrors");
            this.TBMessagesLabel.Text = _resources.GetText("REXMessages");
            this.TBWarningsLabel.Text = _resources.GetText("REXWarnings");
            this.Title = _resources.GetText("REXMessagesList");
            this.ButtonOK.Content = _resources.GetText("REXClose");
        }


        /// <summary>
        /// Returns null for any index outside the list, so an item whose index has no image simply
        /// shows none.
        /// </summary>
        internal ImageSource GetImageSource(int index)
        {
            if ((index >= 0) && (index < _imageList.Count))
                return _imageList[index];
            else
                return null;
        }

        private void TBSaveAs_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = this._resources.GetText("REXErrorFileFilter");
            dlg.OverwritePrompt = true;
            // GetValueOrDefault treats a null result, such as a dismissed dialog, as false, so
            // nothing is saved.
            if (dlg.ShowDialog(this).GetValueOrDefault())
            {
                // The engine receives the chosen name with ".txt" added, so choosing "log" saves
                // to "log.txt".
                _engine.SaveToFile(dlg.FileName + ".txt");
            }
        }

        /// <summary>
        /// The flag is flipped before Filter runs, so the engine sees the new state when it
        /// refilters.
        /// </summary>
        private void TBErrors_Click(object sender, RoutedEventArgs e)
        {
            _errors = !_errors;
            RefreshTBs();
            _engine.Filter();
        }

        private void TBWarnings_Click(object sender, RoutedEventArgs e)
        {
            _warnings = !_warnings;
            RefreshTBs();
            _engine.Filter();
        }

        private void TBMessages_Click(object sender, RoutedEventArgs e)
        {
            _messages = !_messages;
            RefreshTBs();
            _engine.Filter();
        }

        /// <summary>
        /// A checked button gets a blue border and the active caption gradient; an unchecked one
        /// gets a transparent border and no background.
        /// </summary>
        private void RefreshTB(bool isChecked, Button button)
        {
            if (isChecked)
            {
                button.BorderBrush = Brushes.Blue;
                button.Background = SystemColors.GradientActiveCaptionBrush;
            }
            else
            {
                button.BorderBrush = Brushes.Transparent;
                button.Background = null;
            }
        }

        private void RefreshTBs()
        {
            RefreshTB(_messages, TBMessages);
            RefreshTB(_warnings, TBWarnings);
            RefreshTB(_errors, TBErrors);
        }

        /// <summary>
        /// A custom image is appended and the item takes the new last index; for example, with only
        /// the four standard images loaded, the first custom image gets index 4. Each call appends
        /// again, even for an image already added. Without an image the item uses index 1, the
        /// warning image.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, ImageSource ErrorImage)
        {
            int imageIndex = -1;

            if (ErrorImage != null)
            {
                _imageList.Add(ErrorImage);
                imageIndex = _imageList.Count - 1;
            }
            else//neutral
            {
                imageIndex = 1;
            }

            AddError(Source, Name, Description, Tag, imageIndex);
        }

        /// <summary>
        /// ImageIndex: info,warning,error,critical
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="Name"></param>
        /// <param name="Description"></param>
        /// <param name="Tag"></param>
        public void AddError(string Source, string Name, string Description, object Tag, int ImageIndex)
        {
            _engine.AddError(Source, Name, Description, Tag, ImageIndex);
        }

        /// <summary>
        /// Turns a level into an image index by subtracting one, so a level whose value is 1
        /// selects index 0.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level)
        {
            _engine.AddError(Source, Name, Description, Tag, (int)Level - 1);
        }

        /// <summary>
        /// Returns the window to its starting state: empty list and groups, all three filters on,
        /// and every toolbar button collapsed until AddListViewItem sees an item of that level.
        /// </summary>
        public void Clear()
        {
            _listViewItems.Clear();

            
            _showGroups = false;
            _errors = true;
            _messages = true;
            _warnings = true;
            _groups.Clear();

            TBErrors.Visibility = Visibility.Collapsed;
            TBWarnings.Visibility = Visibility.Collapsed;
            TBMessages.Visibility = Visibility.Collapsed;

            _engine.Clear();

            // RefreshTBs runs after the flags are reset so the buttons show them all as checked.
            RefreshTBs();
        }

        public void Clear(string Source)
        {
            _engine.Clear(Source);
        }

        public void RemoveError(string Name)
        {
            _engine.RemoveError(Name);
        }

        /// <summary>
        /// Check for specified source
        /// </summary>
        /// <param name="Source"></param>
        /// <returns></returns>
        public bool IsError(string Source)
        {
            return _engine.IsError(Source);
        }

        public int Count()
        {
            return _engine.Count();
        }


        public int CountErrors()
        {
            return _engine.CountErrors();
        }

        public string GetDescription(string Name)
        {
            return _engine.GetDescription(Name);
        }


        public object GetTag(string Name)
        {
            return _engine.GetTag(Name);
        }

        /// <summary>
        /// Setting null or empty collapses the panel and stores "", so the getter then returns an
        /// empty string, never null.
        /// </summary>
        public string Information
        {
            get
            {
                return this.labelDesc.Text;
            }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    this.DescPanel.Visibility = Visibility.Visible;
                    this.labelDesc.Text = value;

                }
                else
                {
                    this.DescPanel.Visibility = Visibility.Collapsed;
                    this.labelDesc.Text = "";
                }
            }
        }

        private void UpdateSize()
        {
            if (!CanResize)
                return;

            CanResize = false;
            CanResize = true;
        }

        /// <summary>
        /// The as cast yields null when the engine's first item is not a ListViewItem.
        /// </summary>
        internal ListViewItem GetFirstItem()
        {
            return _engine.GetFirstItem() as ListViewItem;
        }

        private void Filter()
        {
            _engine.Filter();
        }

        public REXErrorLevel GetItemLevel(int index)
        {
            return _engine.GetItemLevel(index);
        }

        public string GetItemText(int index)
        {
            return _engine.GetItemText(index);
        }

        /// <summary>
        /// An image that is not an ImageSource becomes null and so falls back to the warning image
        /// at index 1.
        /// </summary>
        public void AddError(string Source, string Name, string Description, object Tag, object ErrorImage)
        {
            AddError(Source, Name, Description, Tag, ErrorImage as ImageSource);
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

        /// <summary>
        /// Hidden keeps the window's layout, unlike Collapsed.
        /// </summary>
        public void SetVisible(bool visible)
        {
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
            // Calls base.ShowDialog directly because this class's parameterless ShowDialog
            // forwards here, so calling it would recurse without end.
            base.ShowDialog();
        }

        /// <summary>
        /// This hides Window's parameterless ShowDialog and shows the window modally with no owner.
        /// </summary>
        public void ShowDialog()
        {
            this.ShowDialog(null);
        }

        /// <summary>
        /// Converts a native bitmap handle and appends it, so the image takes the next free index.
        /// </summary>
        public void AddImage(nint img)
        {
            _imageList.Add(WPFCommon.GetImage(img));
        }

        /// <summary>
        /// A later group with an existing name is ignored, and a group that is not a
        /// REXListViewGroup is stored as null by the cast.
        /// </summary>
        public void AddListViewGroup(IREXErrorsListViewGroup group)
        {
            if (!_groups.ContainsKey(group.Name))
                _groups.Add(group.Name, group as REXListViewGroup);
        }

        /// <summary>
        /// Reveals the toolbar button for the item's level, so buttons appear only for levels
        /// actually present; Error and Critical share the errors button.
        /// </summary>
        public void AddListViewItem(IREXErrorsListViewItem item)
        {
            switch(_engine.GetErrorLevel(item.ImageIndex))
            {
                case REXErrorLevel.Error:
                case REXErrorLevel.Critical:
                    TBErrors.Visibility = Visibility.Visible;
                    break;
                case REXErrorLevel.Info:
                    TBMessages.Visibility = Visibility.Visible;
                    break;
                case REXErrorLevel.Warning:
                    TBWarnings.Visibility = Visibility.Visible;
                    break;
            }


            // The as cast adds null when the item is not a REXListViewItem.
            _listViewItems.Add(item as REXListViewItem);
            RefreshTBs();
        }

        public bool AreErrorsShown()
        {
            return _errors;
        }

        public bool AreInfoShown()
        {
            return _messages;
        }

        public bool AreWarningShown()
        {
            return _warnings;
        }

        public void ClearGroups()
        {
            _groups.Clear();
        }

        public void ClearItems()
        {
            _listViewItems.Clear();

        }

        public IREXErrorsListViewGroup CreateNewListViewGroup()
        {
            return new REXListViewGroup();
        }

        public IREXErrorsListViewItem CreateNewListViewItem()
        {
            return new REXListViewItem(this);
        }


        /// <summary>
        /// Returns every item whose Name exactly equals key, in list order, or an empty list when
        /// none match.
        /// </summary>
        public List<IREXErrorsListViewItem> Find(string key, bool searchAllSubItems)
        {
            List<IREXErrorsListViewItem> result = new List<IREXErrorsListViewItem>();
            foreach(IREXErrorsListViewItem item in _listViewItems)
            {
                if (item.Name == key)
                    result.Add(item);
            }
            return result;
        }

        public int GetImageCount()
        {
            return _imageList.Count;
        }

        /// <summary>
        /// Compares by reference while walking from the end, so only the last occurrence of that
        /// item is removed.
        /// </summary>
        public void RemoveItem(IREXErrorsListViewItem item)
        {
            for (int index = _listViewItems.Count - 1; index >= 0; index--)
            {
                var listedItem = _listViewItems[index];
                if (item == listedItem)
                {
                    _listViewItems.RemoveAt(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Grouping is applied through the default collection view with a PropertyGroupDescription
        /// on GroupName. Clearing the existing descriptions first keeps repeated enabling from
        /// stacking them.
        /// </summary>
        public void SetVisibilityOfGroups(bool visible)
        {
            if (visible == _showGroups)
                return;
            _showGroups = visible;

            if (cv != null)
                cv.GroupDescriptions.Clear();

            if (visible)
            {
                if (cv == null)
                {
                    // The default view is shared with the list view bound to the same source, so
                    // grouping it changes what the list shows.
                    cv = (CollectionView)CollectionViewSource.GetDefaultView(this.listView.ItemsSource);
                }
                PropertyGroupDescription groupDescription = new PropertyGroupDescription("GroupName");

                cv.GroupDescriptions.Add(groupDescription);
            }
        }

        public string Text
        {
            get
            {
                return _txt;
            }
            set
            {
                _txt = value;
            }
        }

        /// <summary>
        /// Becomes true only when a close completes; OnClosing sets Cancel before raising Closing,
        /// so that needs a Closing handler to clear Cancel.
        /// </summary>
        private bool _closed;
        public bool IsDisposed
        {
            get
            {
                return _closed;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            _closed = true;
            base.OnClosed(e);
        }

        private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is reported, and only when the event has
            // subscribers.
            if ((e.AddedItems.Count > 0) && (ErrorsEventHandler != null))
                this.ErrorsEventHandler(this, _engine.GetNewEventArgs(e.AddedItems[0] as IREXErrorsListViewItem));
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Cancel is set before base.OnClosing so Closing subscribers see it. The window is then
        /// hidden, so both ButtonOK and the title-bar close button only hide it.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
            this.Hide();
        }
    }

    /// <summary>
    /// Row object bound into the list. It keeps the owning window so its image is looked up by
    /// ImageIndex on every read, which lets images appended later still resolve.
    /// </summary>
    internal class REXListViewItem : IREXErrorsListViewItem
    {
        private ErrorsWindow _errors;
        private REXListViewGroup _group;

        public REXListViewItem(ErrorsWindow errorsWnd)
        {
            _errors = errorsWnd;
        }

        public object VisibleElement
        {
            get
            {
                return this;
            }
        }

        public IREXErrorsListViewGroup Group
        {
            get
            {
                return _group;
            }
            set
            {
                // A group that is not a REXListViewGroup is stored as null.
                _group = value as REXListViewGroup;
            }
        }

        public int ImageIndex 
        {
            get;
            set;
        }

        public ImageSource Image
        {
            get
            {
                return _errors.GetImageSource(ImageIndex);
            }
        }


        /// <summary>
        /// Serves as the grouping key for SetVisibilityOfGroups; all items without a group share
        /// one group with an empty name.
        /// </summary>
        public string GroupName
        {
            get
            {
                if (_group != null)
                    return _group.Name;
                else
                    return "";
            }
        }

        public string Name
        {
            get;
            set;
        }

        public object Tag
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public string ToolTipText
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Group object whose Name is both the key in ErrorsWindow's group dictionary and the GroupName
    /// its items report; Header and Tag are only stored.
    /// </summary>
    internal class REXListViewGroup : IREXErrorsListViewGroup
    {
        public object VisibleElement
        {
            get
            {
                return this;
            }
        }

        public REXListViewGroup()
        {

        }
        public string Header
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public object Tag
        {
            get;
            set;
        }
    }
}
