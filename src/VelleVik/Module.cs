/*
 * Connects a host application to a ribbon library's help menu and to the InfoCenter toolbar,
 * palette and balloon services. It works through static calls on those libraries. The event
 * handlers at the top only write what was clicked or changed to the debug output, except
 * OnRequestExchangeButtonUrl, which fills in the exchange-button request. The public methods are
 * entry points for the host: setting the host name, window, culture and CIP flag, building the
 * help menu, and setting help paths. Most of them swallow any exception, so the caller gets no
 * sign of failure; CheckProcessesCount instead reports a failure by returning -1.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.Reflection;
using BelnelioRibbon;
using System.Windows;
using System.Collections.Specialized;


namespace VelleVik
{
    internal static partial class Module
    {
        #region ICQuery

        /// <summary>
        /// Only logs the clicked item. It returns early when there is no sender, and logs nothing
        /// when the event args are null.
        /// </summary>
        private static void OnLaunchIC(Object sender, Autodesk.Internal.InfoCenter.IcLaunchEventArgs args)
        {
            if (sender == null)
            {
                return;
            }

            if (args != null)
            {
                System.Diagnostics.Debug.WriteLine("InfoCenter Item Clicked");
                System.Diagnostics.Debug.WriteLine(" --Type:" + args.mIcType);

                System.Diagnostics.Debug.WriteLine(" --Category:" + args.mCategory);
                System.Diagnostics.Debug.WriteLine(" --Group:" + args.mGroup);
                System.Diagnostics.Debug.WriteLine(" --Title:" + args.mTitle);
                System.Diagnostics.Debug.WriteLine(" --Url:" + args.mUrl);
            }
        }

        static void OnComponentsSettingsClick(Object sender, EventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("InfoCenter Settings Dialog launched");
        }
       
        static void OnActivePaletteCloseClick(Object sender, EventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("InfoCenter Active Palette Closed");
        }

        static void OnActivePalettePinClick(Object sender, EventArgs args)
        {
             System.Diagnostics.Debug.WriteLine("InfoCenter Active Palette Pin State Toggled");
        }

        private static void OnRSSPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("Property changed: " + args.PropertyName);
        }

        static void OnRSSCollectionChanged(Object sender, NotifyCollectionChangedEventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("RSS Collection Changed: " + args.Action.ToString());
        }

        static void OnSearchCollectionChanged(Object sender, NotifyCollectionChangedEventArgs args)
        {
            System.Diagnostics.Debug.WriteLine("Search Collection Changed: " + args.Action.ToString());
        }

        /// <summary>
        /// When SearchAll is set, only the query is logged; otherwise the group and category that
        /// scope the search are logged as well.
        /// </summary>
        static void OnSearchOptionsClicked(Object sender, Autodesk.Internal.InfoCenter.SearchLocationClickedEventArgs args)
        {
            if (args == null)
                return;

            System.Diagnostics.Debug.WriteLine("Search DropDown Item Clicked");

            string queryText = args.QueryText;
            System.Diagnostics.Debug.WriteLine(" --Query: " + queryText);
            bool bSearchAll = args.SearchAll;
            if (bSearchAll == true)
            {
                System.Diagnostics.Debug.WriteLine(" --Search ALL");
            }
            else
            {
                string strGroup = args.SearchGroup;
                System.Diagnostics.Debug.WriteLine(" --Group: " + strGroup);
                string strCat = args.SearchCategory;
                System.Diagnostics.Debug.WriteLine(" --Category: " + strCat);
            }

        }

        /// <summary>
        /// PaletteIndex tells which palette the toolbar button belongs to; it is written out
        /// together with the current query text.
        /// </summary>
        static void OnIcToolbarButtonClicked(Object sender, Autodesk.Internal.InfoCenter.InfoToolbarItemClickedEventArgs args)
        {
            if (sender == null)
                return;

            if (args != null)
            {
                System.Diagnostics.Debug.WriteLine("InfoCenter Toolbar Button Clicked");
                System.Diagnostics.Debug.WriteLine("--PaletteIndex:" + args.PaletteIndex);
                System.Diagnostics.Debug.WriteLine("--Query:" + args.QueryText);
            }
        }

        /// <summary>
        /// Fills the request in place rather than returning a value. It sets the URL, then derives
        /// ProductLine and Release from the library's NameVersion string.
        /// </summary>
        static void OnRequestExchangeButtonUrl(Object sender, Autodesk.Internal.InfoCenter.RequestExchangeButtonUrlEventArgs args)
        {
            if (sender == null)
                return;

            if (args != null)
            {
                args.FullUrl = "https://apps.autodesk.com";
                string nameVersion = BelnelioRibbon.CommCtrConnector.NameVersion;
                // Splitting on both ':' and ' ' leaves an empty piece after a colon followed by a
                // space. "Name: 5" gives ["Name", "", "5"], so with three or more pieces the
                // release is taken from index 2; "Name:5" gives two pieces and the release comes
                // from index 1.
                string[] parts = nameVersion.Split(new char[] { ':', ' ' });
                if (parts.Length > 0)
                {
                    args.ProductLine = parts[0];
                    // With a single piece, only ProductLine is set and Release keeps whatever
                    // value it already had.
                    if (parts.Length == 2)
                    {
                        args.Release = parts[1];
                    }
                    else if (parts.Length >= 3)
                    {
                        args.Release = parts[2];
                    }
                }
                else
                {
                    args.ProductLine = "RSA";
                }
            }
        }

        #endregion //Dll interface ICQuery

        /// <summary>
        /// Returns the native window handle of the InfoCenter toolbar host, so that the host
        /// application can place it inside its own window.
        /// </summary>
        public static nint GetInfoCenterToolbarHandle()
        {
            return Autodesk.Windows.ComponentManager.InfoCenterToolBarHost.Handle;
        }

        /// <summary>
        /// The width and height are passed straight through to ComponentManager, which returns the
        /// window handle for the requested size.
        /// </summary>
        public static nint GetInfoClicHandle(double width, double height)
        {
            return Autodesk.Windows.ComponentManager.GetInfoClicHWnd(width, height);
        }

        /// <summary>
        /// The last argument is XAML markup for a StackPanel, which becomes the balloon's content.
        /// The outer TextBlock is the main message and the inner StackPanel holds the expanded
        /// text. It does nothing if no palette manager exists yet.
        /// </summary>
        public static void ShowTestBalloon()
        {
            Autodesk.Internal.InfoCenter.PaletteMgr paletteManager = Autodesk.Windows.ComponentManager.InfoCenterPaletteManager;
            if (paletteManager != null)
            {
                paletteManager.ShowBalloon("IC_DYK_1", "Robot", "InfoCenter - Test Did You Know Balloon Notification", "<StackPanel xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"                 xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\"                 xmlns:src=\"clr-namespace:Autodesk.Windows;assembly=AdWindows\"                 Height=\"Auto\" Width=\"Auto\" xml:space=\"preserve\" >                 <TextBlock Width =\"Auto\" Margin=\"0,5,0,5\" TextWrapping=\"Wrap\"                 Background=\"Transparent\" Cursor=\"Arrow\">This is the Main Test message.</TextBlock>                 <StackPanel Height=\"Auto\" Width=\"Auto\">                     <TextBlock Width =\"Auto\" Margin=\"0,5,0,5\" TextWrapping=\"Wrap\"                     Background=\"Transparent\" Cursor=\"Arrow\">This is the Expanded Test Message.</TextBlock>                 </StackPanel>                </StackPanel>");
            }
        }

        public static void ToggleDidYouKnowBalloons()
        {
            Autodesk.Internal.InfoCenter.PaletteMgr paletteManager = Autodesk.Windows.ComponentManager.InfoCenterPaletteManager;
            if (paletteManager != null)
            {
                Autodesk.Internal.InfoCenter.Configuration configuration = paletteManager.Configuration;
                // Reads the current setting and writes back its negation, so each call flips the
                // balloons between enabled and disabled.
                configuration.IsEnabledDidYouKnowBalloons = !paletteManager.Configuration.IsEnabledDidYouKnowBalloons;
            }
        }

        // WM_GETDLGCODE is answered with DLGC_WANTALLKEYS
        public static nint OnHostWindowMessage(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
        {
            // Only this message is claimed. For every other message, handled is left as the caller
            // passed it and zero is returned, so default processing goes on.
            if (msg == 0x0087)
            {
                handled = true;
                return new IntPtr(0x0004);
            }
            return IntPtr.Zero;
        }

        public static void InvalidateCommands()
        {
            // Makes WPF raise CanExecute queries again, so command-bound ribbon buttons refresh
            // their enabled state after the host changes its own state.
            System.Windows.Input.CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// Builds a fixed help menu. Items with an empty parent id are top level, and entries
        /// captioned "separator" with empty ids act as dividers.
        /// </summary>
        public static void InitializeHelp()
        {
            try
            {
                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "ID_HELP", "Help"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "", "separator"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "ID_TIP_OF_THE_DAY", "Tip of the day"));
                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "ID_WEB_PAGES", "Web pages"));

                // These two entries name ID_WEB_PAGES as their parent, so they nest under the "Web
                // pages" item, which is added before them.
                BelnelioRibbon.Module.Help.Add(new RMenuItem("ID_WEB_PAGES", "ID_WEB_PAGE_AUTODESK_USER_GROUP_INTERNATIONAL", "Autodesk User Group International"));
                BelnelioRibbon.Module.Help.Add(new RMenuItem("ID_WEB_PAGES", "ID_WEB_PAGE_STUDENT_COMMUNITY", "Student Community"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "", "separator"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "ID_CUSTOMER_INVOLVEMENT_PROGRAM", "Customer Involvement Program"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "", "separator"));

                BelnelioRibbon.Module.Help.Add(new RMenuItem("", "ID_ABOUT", "About"));
                // Called only after every item has been added, so the ribbon library builds the
                // menu from the complete list. If any Add throws, this call is skipped.
                BelnelioRibbon.Module.InitializeHelp();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Does the same job as the parameterless overload, but takes the menu contents from the
        /// caller.
        /// </summary>
        public static void InitializeHelp(IList<string> help)
        {
            RMenuItem item;

            try
            {
                // The list is flat triples of parent id, item id and caption. A count that is not
                // a multiple of three makes help[i + 1] or help[i + 2] throw; the catch swallows
                // it, the items already added stay, and BelnelioRibbon.Module.InitializeHelp is
                // skipped.
                for (int i = 0; i < help.Count; i = i + 3)
                {
                    item = new RMenuItem(help[i].ToString(), help[i + 1].ToString(), help[i + 2].ToString());
                    BelnelioRibbon.Module.Help.Add(item);
                }
                // Reached only when every triple was added without an exception.
                BelnelioRibbon.Module.InitializeHelp();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stored on the ribbon library; an exception from the setter is discarded.
        /// </summary>
        public static void SetHostApplicationName(string pszAppName)
        {
            try
            {
                BelnelioRibbon.Module.HostApplicationName = pszAppName;
            }
            catch (Exception ex)
            {
            }
        }

        public static void SetHostApplicationWindow(nint hwnd)
        {
            try
            {
                BelnelioRibbon.Module.HostApplicationMainWindow = hwnd;
            }
            catch (Exception ex)
            {
            }

        }

        public static void SetIsCIPEnabled(bool bIsCIPEnable)
        {
            try
            {
                Autodesk.Windows.ComponentManager.IsCIPEnabled = bIsCIPEnable;
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Both the formatting culture and the UI culture are set for the current thread only. An
        /// unknown culture name throws on the first line, so neither value changes.
        /// </summary>
        public static void SetUICulture(string lang)
        {
            try
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(lang);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);

            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Both paths are assigned before InitializeICQuery runs, so that the query setup sees the
        /// new offline and online locations.
        /// </summary>
        public static void HelpPaths(string offLinePath, string onLinePath)
        {
            BelnelioRibbon.Module.HelpPathOffLine = offLinePath;

            BelnelioRibbon.Module.HelpPathOnLine = onLinePath;
            BelnelioRibbon.Module.InitializeICQuery();
        }

        /// <summary>
        /// Asks the communication center manager for this process id to poll for data at once.
        /// </summary>
        public static void CheckUpdates()
        {
            Autodesk.Private.InfoCenterLib.CommCntrManager commCntrManager = null;
            Autodesk.Private.InfoCenterLib.CommCntrController commCntrController = null;

            try
            {
                // check once only
                if (checkOnce == true)
                {
                    // The flag is cleared before the controller is created, so a later call does
                    // nothing even if this attempt throws.
                    checkOnce = false;
                    commCntrController = new Autodesk.Private.InfoCenterLib.CommCntrController();
                    if (null != commCntrController)
                    {
                        commCntrManager = commCntrController.GetCommCntrManager(System.Diagnostics.Process.GetCurrentProcess().Id);
                        if (null != commCntrManager)
                        {
                            commCntrManager.PollDataNow();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Returns how many running processes have the given name, and 0 when none are found. An
        /// exception such as a bad name argument yields -1, which callers can tell apart from a
        /// count.
        /// </summary>
        public static int CheckProcessesCount(string processName)
        {
            System.Diagnostics.Process[] processes = null;

            try
            {
                processes = System.Diagnostics.Process.GetProcessesByName(processName);
                if (processes != null)
                {
                    return processes.Length;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return -1;
            }

        }
    }
}
