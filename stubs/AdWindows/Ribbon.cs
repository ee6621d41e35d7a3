// Stand-in for the ribbon library's ribbon model (AdWindows, namespace Autodesk.Windows): items, tabs, panels,
// the ribbon control and its host window contract. Items are plain data the ribbon shows; only what part 042 calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using Autodesk.Internal.Windows;

namespace Autodesk.Windows
{
    public class RibbonItem : INotifyPropertyChanged
    {
        private string id;
        private string text;
        private bool isVisible = true;
        private object toolTip;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Id { get { return id; } set { id = value; NotifyPropertyChanged("Id"); } }
        public string Text { get { return text; } set { text = value; NotifyPropertyChanged("Text"); } }
        public bool IsVisible { get { return isVisible; } set { isVisible = value; NotifyPropertyChanged("IsVisible"); } }
        public object ToolTip { get { return toolTip; } set { toolTip = value; NotifyPropertyChanged("ToolTip"); } }
        public object Tag { get; set; }
        public string HelpSource { get; set; }
        public string HelpTopic { get; set; }
        /// <summary>
        /// The bindings (System.Windows.Data.BindingBase) the item's small and large images are
        /// read through.
        /// </summary>
        public object ImageBinding { get; set; }
        public object LargeImageBinding { get; set; }

        /// <summary>
        /// A text tooltip becomes a ribbon tooltip titled by the item's text; a tooltip already
        /// resolved is kept; with none, the item's text is its tooltip.
        /// </summary>
        public void ResolveToolTip()
        {
            if (ToolTip is RibbonToolTip)
                return;
            ToolTip = new RibbonToolTip { Title = Text, Content = ToolTip as string ?? Text };
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class RibbonItemCollection : ObservableCollection<RibbonItem>
    {
    }

    public class RibbonCommandItem : RibbonItem
    {
        private bool isChecked;

        public bool IsCheckable { get; set; }
        public bool IsActive { get; set; }
        public bool IsChecked { get { return isChecked; } set { isChecked = value; NotifyPropertyChanged("IsChecked"); } }
    }

    public class RibbonButton : RibbonCommandItem
    {
    }

    public class RibbonToggleButton : RibbonButton
    {
        public RibbonToggleButton()
        {
            IsCheckable = true;
        }
    }

    /// <summary>
    /// A button with a drop-down list; Current is the item the button shows and runs.
    /// </summary>
    [ContentProperty("Items")]
    public class RibbonListButton : RibbonButton
    {
        private RibbonItem current;

        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
        public RibbonItem Current { get { return current; } set { current = value; NotifyPropertyChanged("Current"); } }
    }

    public class RibbonSplitButton : RibbonListButton
    {
    }

    [ContentProperty("Items")]
    public class RibbonMenuItem : RibbonCommandItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    public class RibbonSeparator : RibbonItem
    {
    }

    public class RibbonToolTip
    {
        public string Title { get; set; }
        public object Content { get; set; }
    }

    /// <summary>
    /// A recent document of the application menu.
    /// </summary>
    public class DocumentItem : RibbonItem
    {
        public string FullName { get; set; }
        public DateTime LastWriteTime { get; set; }
        public DateTime LastAccessTime { get; set; }
        public ulong FileSize { get; set; }
    }

    public class MenuContent
    {
        public ObservableCollection<DocumentItem> RecentDocuments { get; } = new ObservableCollection<DocumentItem>();
    }

    /// <summary>
    /// The application button's menu: Opening is raised before it shows its content.
    /// </summary>
    public class ApplicationMenu
    {
        public event EventHandler Opening;
        public event EventHandler Closing;

        public MenuContent MenuContent { get; set; }
    }

    [ContentProperty("Items")]
    public class RibbonPanelSource
    {
        public string Title { get; set; }
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    [ContentProperty("Source")]
    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; } = new RibbonPanelSource();
        public Brush CustomPanelBackground { get; set; }
        public Brush CustomSlideOutPanelBackground { get; set; }

        /// <summary>
        /// The panel's item of that id, searched through the list buttons and menus too.
        /// </summary>
        public RibbonItem FindItem(string id)
        {
            return Find(Source.Items, id);
        }

        private static RibbonItem Find(RibbonItemCollection items, string id)
        {
            foreach (RibbonItem item in items)
            {
                if (item.Id == id)
                    return item;
                RibbonItemCollection children = item is RibbonListButton ? ((RibbonListButton)item).Items : item is RibbonMenuItem ? ((RibbonMenuItem)item).Items : null;
                RibbonItem found = children != null ? Find(children, id) : null;
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    [ContentProperty("Panels")]
    public class RibbonTab
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public bool IsContextualTab { get; set; }
        public bool IsMergedContextualTab { get; set; }
        public TabTheme Theme { get; set; }
        public ObservableCollection<RibbonPanel> Panels { get; } = new ObservableCollection<RibbonPanel>();

        public event EventHandler Deactivated;
    }

    [Flags]
    public enum RibbonLockModes
    {
        None = 0,
        Hide = 1,
        PreventPinning = 2,
        HideAndPreventPinning = Hide | PreventPinning,
    }

    public class RibbonHostWindowSizeEventArgs : EventArgs
    {
        public RibbonHostWindowSizeEventArgs(Size size)
        {
            Size = size;
        }

        public Size Size { get; }
    }

    /// <summary>
    /// The window that holds a ribbon and tells it when it moves or changes size.
    /// </summary>
    public interface IRibbonControlHostWindow
    {
        event EventHandler<RibbonHostWindowSizeEventArgs> HostSizeChanged;
        event EventHandler Moved;
    }

    /// <summary>
    /// The ribbon: its tabs in order, shown as a tab strip.
    /// </summary>
    [ContentProperty("Tabs")]
    public class RibbonControl : System.Windows.Controls.Control
    {
        public ObservableCollection<RibbonTab> Tabs { get; } = new ObservableCollection<RibbonTab>();
        public IRibbonControlHostWindow HostWindow { get; set; }
        public bool AreFloatingPanelsVisible { get; set; }
        public RibbonLockModes LockMode { get; set; }
        public bool OffsetTabs { get; set; }

        public RibbonTab FindTab(string id)
        {
            return Tabs.FirstOrDefault(t => t.Id == id);
        }
    }

    /// <summary>
    /// The control that shows a ribbon toggle button.
    /// </summary>
    public class ToggleButtonControl : System.Windows.Controls.Primitives.ToggleButton
    {
    }

    public class RibbonItemToolTipEventArgs : EventArgs
    {
        public RibbonItem Item { get; set; }
        public bool IsFirstTime { get; set; }
    }
}
