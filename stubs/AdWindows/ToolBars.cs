// Stand-in for the ribbon library's toolbars and status bar (AdWindows, namespaces Autodesk.Windows.ToolBars and
// Autodesk.Private.Windows.ToolBars): a tray of toolbars of ribbon items, and the status bar tray shown in a
// native child window of the host. Only what part 042 calls.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Markup;
using Autodesk.Internal.Windows.ToolBars;

namespace Autodesk.Windows.ToolBars
{
    [ContentProperty("Items")]
    public class ToolBarSource
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }

    [ContentProperty("Items")]
    public class ToolBarTraySource
    {
        public ObservableCollection<ToolBarSource> Items { get; } = new ObservableCollection<ToolBarSource>();
        public ToolBarTheme Theme { get; set; }
    }

    /// <summary>
    /// The status bar's toolbars, and the helpers that show them in a native child window: the
    /// tray control is the window's root and shows the source applied to it.
    /// </summary>
    public class StatusBarTraySource : ToolBarTraySource
    {
        public static HwndSource CreateHwndSource(IntPtr parent, string name)
        {
            HwndSourceParameters parameters = new HwndSourceParameters(name);
            parameters.ParentWindow = parent;
            parameters.WindowStyle = 0x40000000 | 0x10000000; // WS_CHILD | WS_VISIBLE
            return new HwndSource(parameters);
        }

        public static object CreateControl()
        {
            return new Autodesk.Private.Windows.ToolBars.StatusBarTray();
        }

        public static void ApplyRootVisual(HwndSource source, object control)
        {
            source.RootVisual = (System.Windows.Media.Visual)control;
        }

        public static void ApplySource(object control, StatusBarTraySource source)
        {
            Autodesk.Private.Windows.ToolBars.StatusBarTray tray = (Autodesk.Private.Windows.ToolBars.StatusBarTray)control;
            tray.Source = source;
            tray.Background = source.Theme != null ? source.Theme.CurrentBrush : null;
        }
    }
}

namespace Autodesk.Private.Windows.ToolBars
{
    /// <summary>
    /// The status bar tray: one status bar control per item of its source's toolbars.
    /// </summary>
    public class StatusBarTray : ItemsControl
    {
        private Autodesk.Windows.ToolBars.StatusBarTraySource source;

        public Autodesk.Windows.ToolBars.StatusBarTraySource Source
        {
            get { return source; }
            set
            {
                source = value;
                Items.Clear();
                foreach (Autodesk.Windows.ToolBars.ToolBarSource toolBar in source.Items)
                    foreach (Autodesk.Windows.RibbonItem item in toolBar.Items)
                        Items.Add(new StatusBarControl { Content = item.Text, DataContext = item });
            }
        }
    }

    /// <summary>
    /// The control that shows one status bar item.
    /// </summary>
    public class StatusBarControl : ContentControl
    {
    }
}
