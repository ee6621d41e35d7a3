// Stand-in for the ribbon library's component manager (AdWindows, Autodesk.Windows.ComponentManager): the one
// place that holds the application's quick access toolbar, application menu, help button, theme, InfoCenter and
// the command handler the ribbon items run through. Only what parts 042 and 070 call.
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Interop;
using Autodesk.Internal.InfoCenter;
using Autodesk.Internal.Windows;
using Autodesk.Private.Windows;

namespace Autodesk.Windows
{
    public class QuickAccessToolBarSource : INotifyPropertyChanged
    {
        private bool isMenuBarVisible;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsMenuBarVisible
        {
            get { return isMenuBarVisible; }
            set
            {
                isMenuBarVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("IsMenuBarVisible"));
            }
        }

        public bool MultipleUndo { get; set; } = true;
        public bool MultipleRedo { get; set; } = true;

        /// <summary>
        /// The toolbar's buttons; Undo and Redo are there from the start.
        /// </summary>
        public RibbonItemCollection Items { get; } = new RibbonItemCollection
        {
            new RibbonButton { Id = "ID_Undo", Text = "Undo" },
            new RibbonButton { Id = "ID_Redo", Text = "Redo" },
        };

        /// <summary>
        /// The commands of the toolbar's customize menu; showing the menu bar is hidden at first.
        /// </summary>
        public RibbonItemCollection CustomizeCommands { get; } = new RibbonItemCollection
        {
            new RibbonButton { Id = "ID_ShowMenuBarCommand", Text = "Show Menu Bar", IsVisible = false },
        };
    }

    public class ToolTipSettings
    {
        public bool IsVideoToolClipAutoPlayEnabled { get; set; }
    }

    /// <summary>
    /// A native window the InfoCenter toolbar lives in; Handle is zero until it is created.
    /// </summary>
    public class ToolBarHost
    {
        public IntPtr Handle { get; internal set; }
    }

    public static class ComponentManager
    {
        private static Theme currentTheme;

        public static event PropertyChangedEventHandler PropertyChanged;
        public static event EventHandler ToolTipOpened;

        public static QuickAccessToolBarSource QuickAccessToolBar { get; } = new QuickAccessToolBarSource();
        public static ToolTipSettings ToolTipSettings { get; } = new ToolTipSettings();
        public static ApplicationMenu ApplicationMenu { get; } = new ApplicationMenu();
        public static RibbonSplitButton HelpButton { get; } = new RibbonSplitButton { Id = "ID_Help", Text = "Help" };
        public static PaletteMgr InfoCenterPaletteManager { get; } = new PaletteMgr();
        public static ToolBarHost InfoCenterToolBarHost { get; } = new ToolBarHost();
        public static IntPtr ApplicationWindow { get; set; }
        public static ICommand CommandHandler { get; set; }
        public static IComponentHostService HostService { get; set; }
        public static bool IsCIPEnabled { get; set; }

        /// <summary>
        /// Setting it raises PropertyChanged("CurrentTheme") every time, so listeners can re-apply
        /// it.
        /// </summary>
        public static Theme CurrentTheme
        {
            get { return currentTheme ?? Themes.Light; }
            set
            {
                currentTheme = value;
                if (PropertyChanged != null)
                    PropertyChanged(null, new PropertyChangedEventArgs("CurrentTheme"));
            }
        }

        /// <summary>
        /// Creates the native window of the InfoCenter toolbar, of that size, under the application
        /// window, and gives its handle.
        /// </summary>
        public static IntPtr GetInfoClicHWnd(double width, double height)
        {
            HwndSourceParameters parameters = new HwndSourceParameters("InfoCenter", (int)width, (int)height);
            parameters.ParentWindow = ApplicationWindow;
            HwndSource source = new HwndSource(parameters);
            InfoCenterToolBarHost.Handle = source.Handle;
            return source.Handle;
        }
    }
}
