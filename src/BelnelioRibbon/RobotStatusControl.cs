/*
 * Hosts the WPF status bar inside a native window supplied by the host and keeps its look in step
 * with the ribbon theme. Initialize must run first: it creates an HwndSource under the host's
 * handle, puts a new status bar tray in it and passes the child handle back to the host.
 * LoadStatus then reads DefaultModeSource from status_bar.xaml, preselects the theme button,
 * subscribes to ComponentManager property changes and calls ReloadTheme. ReloadTheme reapplies
 * toolbar colours and item styles, and it runs again on every theme switch.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Windows;
using Autodesk.Internal;
using Autodesk.Internal.Windows;
using Autodesk.Internal.Windows.ToolBars;
using System.Security.Cryptography;


namespace BelnelioRibbon
{
    /// <summary>
    /// The RobotStatusControl class.
    /// </summary>
    public class RobotStatusControl
    {
        /// <summary>
        /// The mHwndSource field.
        /// </summary>
        private System.Windows.Interop.HwndSource mHwndSource;
        private object mStatusBarTray;
        private IStatusControlHostWindow mHostHwnd;
        private Autodesk.Windows.ToolBars.StatusBarTraySource currentSource;

        /// <summary>
        /// Initialize the component.
        /// </summary>
        /// <param name="hostHwnd">Value of the parent window.</param>
        public void Initialize(IStatusControlHostWindow hostHwnd, bool isDark)
        {
            mHostHwnd = hostHwnd;
            mHwndSource = Autodesk.Windows.ToolBars.StatusBarTraySource.CreateHwndSource(hostHwnd.GetHandle(), "StatusBarHwndSource");

            mStatusBarTray = Autodesk.Windows.ToolBars.StatusBarTraySource.CreateControl();
            Autodesk.Windows.ToolBars.StatusBarTraySource.ApplyRootVisual(mHwndSource, mStatusBarTray);

            mHostHwnd.SetChildWnd(mHwndSource.Handle);

        }

        /// <summary>
        /// Loads the status bar.
        /// </summary>
        /// <returns>Returns true.</returns>
        public bool LoadStatus()
        {
            // The dictionary must contain DefaultModeSource; if it is missing or of another type,
            // currentSource is null and the loop below throws.
            ResourceDictionary newTabRootContainerResDict = RobotRibbonControl.LoadValidateXaml("status_bar.xaml") as ResourceDictionary;

            currentSource = newTabRootContainerResDict["DefaultModeSource"] as Autodesk.Windows.ToolBars.StatusBarTraySource;
            foreach (var toolBar in (currentSource as Autodesk.Windows.ToolBars.ToolBarTraySource).Items)
            {
                foreach (RibbonItem ribbonItem in (toolBar as Autodesk.Windows.ToolBars.ToolBarSource).Items)
                {
                    // Under the dark theme the split button shows its first item, otherwise its
                    // second. The break ends only the inner loop, so other toolbars are still
                    // scanned.
                    if (ribbonItem.Id == "ID_Theme")
                    {
                        (ribbonItem as RibbonSplitButton).Current = (ribbonItem as RibbonSplitButton).Items[(ComponentManager.CurrentTheme == Autodesk.Internal.Windows.Themes.Dark) ? 0 : 1];
                        break;
                    }
                }
            }
            // Each LoadStatus call adds one more handler, so calling it twice reloads the theme
            // twice per switch.
            ComponentManager.PropertyChanged += ComponentManager_PropertyChanged;
            ReloadTheme();
            return true;
        }

        /// <summary>
        /// Sets the colors based on the selected theme.
        /// </summary>
        private void ReloadTheme()
        {
            // Both branches replace the tray theme and then set a fixed CurrentBrush on it, so the
            // source is complete before ApplySource pushes it to the tray.
            if (ComponentManager.CurrentTheme == Themes.Dark)
            {
                (currentSource as Autodesk.Windows.ToolBars.ToolBarTraySource).Theme = ToolBarThemes.DarkQuickAccessToolBar;
                (currentSource as Autodesk.Windows.ToolBars.ToolBarTraySource).Theme.CurrentBrush = new SolidColorBrush(Color.FromRgb(0x4a, 0x4a, 0x4a));
            }
            else
            {
                (currentSource as Autodesk.Windows.ToolBars.ToolBarTraySource).Theme = ToolBarThemes.LightQuickAccessToolBar ;
                (currentSource as Autodesk.Windows.ToolBars.ToolBarTraySource).Theme.CurrentBrush = new SolidColorBrush(Color.FromRgb(0xef, 0xef, 0xef));
            }

            // mStatusBarTray comes from Initialize; ApplySource runs on every reload so the tray
            // picks up the changed theme.
            Autodesk.Windows.ToolBars.StatusBarTraySource.ApplySource(mStatusBarTray, currentSource);

            // Adjust the panel size and apply the item style to the status bar controls
            try
            {
                Control statusControl = mStatusBarTray as Control;
                // PART_EquallyResizePanel must exist in the control template. If it is missing,
                // resizePanel is null and the catch skips all styling.
                Grid resizePanel = statusControl.Template.FindName("PART_EquallyResizePanel", statusControl) as Grid;
                resizePanel.Height = statusControl.Height;
                resizePanel.Margin = new Thickness(4, 4, 4, 4);

                foreach (UIElement item in resizePanel.Children)
                {
                    ContentPresenter presenter = item as ContentPresenter;
                    if (presenter != null)
                    {
                        // ApplyTemplate builds the presenter's visual children now, so the child
                        // walk below finds them even before layout.
                        presenter.ApplyTemplate();

                        int count = System.Windows.Media.VisualTreeHelper.GetChildrenCount(presenter);
                        // Only direct children of each presenter are checked; each
                        // StatusBarControl among them gets the current theme's quick access
                        // toolbar item style.
                        for (int i = 0; i < count; ++i)
                        {
                            Autodesk.Private.Windows.ToolBars.StatusBarControl statusBarControl = System.Windows.Media.VisualTreeHelper.GetChild(presenter, i) as Autodesk.Private.Windows.ToolBars.StatusBarControl;
                            if (statusBarControl != null)
                            {
                                ItemStyleProperties props = Autodesk.Windows.ComponentManager.CurrentTheme.ToolbarItem.QuickAccessToolBarItemStyle.ItemStyleProperties;
                                statusBarControl.SetValue(RibbonItemStyle.ItemStylePropertiesProperty, props);
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { };
        }

        private void ComponentManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other property names are ignored, so only a theme switch triggers a reload.
            if (e.PropertyName == "CurrentTheme")
            {
                ReloadTheme();
            }
        }
    }
}
