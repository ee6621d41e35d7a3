/*
 * Locates named WPF elements inside a host window and an extension control, and switches their
 * visibility, placement and enabled state from bit-flag options. Every lookup goes through
 * GetControl, which searches the logical tree by name and then falls back to walking the Items of
 * ItemsControls. SetupControl does most of the work. It adds and removes tab pages, shows or hides
 * splitters, toolbars and the status bar, moves a layout item's dialog and view between docking
 * panels and tab pages, and enables or disables commands by name. Hidden command names collect in
 * a list that PreSetupControl applies to menus and toolstrips. Fields kept between calls let
 * repeated SetupControl calls skip work. These are the first-run flag, the last tab flags, the
 * last layout item name and the cached panels and tab items.
 */
#pragma warning disable CS3005
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace REX.Common
{
    public class REXUI
    {
        #region Declarations

        /// <summary>
        /// Element names that GetControl looks up. Each must equal the Name given to the element in
        /// the host control or window markup. The fields are public and writable, so changing one
        /// changes every later lookup.
        /// </summary>
        public static string NameMenu = "Menu";
        public static string NameToolBar = "ToolBar";
        public static string NameToolMenu = "ToolMenu";
        public static string NameToolBarInner = "ToolBarInner";

        /// <summary>
        /// NameTabControl names the TabControl itself. The three Tab* names are the TabItems that
        /// SetupControl adds to and removes from it.
        /// </summary>
        public static string NameTabControl = "TabControl";
        public static string NameTabView = "TabView";
        public static string NameTabDialog = "TabDialog";
        public static string NameTabNote = "TabNote";

        /// <summary>
        /// Panels that hold the dialog, the view and the note. SetupControl resolves them once and
        /// keeps them in DialogRef, ViewRef and NoteRef.
        /// </summary>
        public static string NameDialog = "DialogContainer";
        public static string NameView = "ViewContainer";
        public static string NameNote = "NoteContainer";

        /// <summary>
        /// Searched for in the window rather than the extension control. SetupForm adds a user
        /// control to this panel.
        /// </summary>
        public static string NameMainPanel = "MainPanel";

        /// <summary>
        /// Each value is a distinct power of two, so options are combined with OR into the long
        /// passed to SetupControl. For example TabView | TabNote = 4 + 8 = 12. Passing -1 to
        /// SetupControl sets every bit, and SetupControl treats it as "change nothing".
        /// </summary>
        [Flags]
        public enum SetupOptions : int
        {
            None = 0,
            /// <summary>
            /// Toggles the vertical splitter and the toolbox, not the list element itself.
            /// </summary>
            List = 1,
            TabDialog = 2,
            TabView = 4,
            TabNote = 8,
            /// <summary>
            /// Docks the dialog in HSplitGridBottom and shows the horizontal splitter. With neither
            /// this nor TabDialog set, the dialog panel is collapsed.
            /// </summary>
            DialogBottom = 16,
            Status = 32,
            Menu = 64,
            ToolBar = 128,
            ToolBarInner = 256,
            ToolMenu = 512,
            ActivateControl = 1024,
            /// <summary>
            /// Sets the window's ResizeMode to NoResize. Without this flag SetupControl sets it to
            /// CanResize.
            /// </summary>
            FormFixed = 2048,
            VSplitFixed = 4096,
            HSplitFixed = 8192,
            DisableDocking = 16384,
            /// <summary>
            /// Grows the window height once by a toolbar or menu height, guarded by
            /// FormIncremented.
            /// </summary>
            ToolbarIncrementForm = 32768,
            /// <summary>
            /// Read by WindowRef_Loaded from the options stored with SetFormSize, which then
            /// enlarges the window to fit the content size.
            /// </summary>
            AutoSizeForm = 65536
        }

        /// <summary>
        /// GridSplitters. SetupControl does nothing unless both are found.
        /// </summary>
        public static string NameHSplit = "HSplit";
        public static string NameVSplit = "VSplit";

        /// <summary>
        /// Panels of the split grids. HSplitGridBottom receives the dialog when it is docked at the
        /// bottom. VSplitGridRight takes the view and the note when their tab pages cannot be
        /// found.
        /// </summary>
        public static string NameHSplitGrid = "HSplitGrid";
        public static string NameVSplitGrid = "VSplitGrid";
        public static string NameHSplitGridTop = "HSplitGridTop";
        public static string NameHSplitGridBottom = "HSplitGridBottom";
        public static string NameVSplitGridLeft = "VSplitGridLeft";
        public static string NameVSplitGridRight = "VSplitGridRight";

        public static string NameList = "ListView";
        public static string NameToolbox = "Toolbox";
        public static string NameListImageListLarge = "ListImageListLarge";
        public static string NameListImageListSmall = "ListImageListSmall";

        /// <summary>
        /// The progress bar and the two status labels are searched for under the StatusBar rather
        /// than from the control root.
        /// </summary>
        public static string NameStatus = "Status";
        public static string NameStatusProgress = "StatusProgress";
        public static string NameStatusLabel = "StatusLabel";
        public static string NameStatusHeaderLabel = "StatusHeaderLabel";

        /// <summary>
        /// The logo is looked up in the window; SetupControl sets its left margin to 10 when a menu
        /// is shown.
        /// </summary>
        public static string NameLogo = "Logo";
        public static string NameRightContainer = "ToolStripContainerInner";

        /// <summary>
        /// Each single value maps through MapCommand to one element name. A combined value such as
        /// ToolBarOpen | ToolBarSave = 3 matches no case and maps to "", so the enum overloads of
        /// HideCommand and ShowCommand ignore it.
        /// </summary>
        [Flags]
        public enum CommandOptions : int
        {
            None = 0,

            /// <summary>
            /// Buttons placed directly on a toolstrip.
            /// </summary>
            ToolBarOpen = 1,
            ToolBarSave = 2,
            ToolBarCalculate = 4,
            ToolBarHelp = 8,

            /// <summary>
            /// Items of the menu inside the ToolMenu strip.
            /// </summary>
            ToolMenuFile = 16,
            ToolMenuFileOpen = 32,
            ToolMenuFileSave = 64,
            ToolMenuFileSaveAs = 128,
            ToolMenuFilePrint = 256,
            ToolMenuFileClose = 512,

            ToolMenuCalculation = 1024,
            ToolMenuCalculationRun = 2048,

            ToolMenuHelp = 4096,
            ToolMenuHelpRun = 8192,
            ToolMenuHelpAbout = 16384,

            /// <summary>
            /// Items of the main Menu element.
            /// </summary>
            MenuFile = 32768,
            MenuFileOpen = 65536,
            MenuFileSave = 131072,
            MenuFileSaveAs = 262144,
            MenuFilePrint = 524288,
            MenuFileClose = 1048576,

            MenuCalculation = 2097152,
            MenuCalculationRun = 4194304,

            MenuHelp = 8388608,
            MenuHelpRun = 16777216,
            MenuHelpAbout = 33554432
        }

        /// <summary>
        /// Pairs a SetupOptions bit with an element name. ObjectRef caches the element the first
        /// time SetupControl finds it, so a tab page removed from the TabControl can still be
        /// reached later.
        /// </summary>
        private struct NamedControl
        {
            /// <summary>
            /// Widens the flag to long so it can be ANDed with the long Options. The reference
            /// stays null until SetupControl resolves it.
            /// </summary>
            public NamedControl(SetupOptions id, string control)    //ById constructor
            {
                this.Name = control;
                this.Option = (long)id;
                this.ObjectRef = null;
                this.LongParam = 0;
            }

            public string Name;                                 // Name of the control
            public long Option;                                 // Bit value of your Options flags
            public object ObjectRef;                                 // Reference to the control
            public long LongParam;
        }

        /// <summary>
        /// SetupControl walks this table twice, once to count the enabled tab options and once to
        /// apply the options. Because TabView comes before TabDialog, the insert-index rule yields
        /// the order Dialog, View, Note. Starting from an empty TabControl with all three on: View
        /// is added to give [View]. Dialog then sees a count of 1 &gt; 0 and is inserted at 0,
        /// giving [Dialog, View]. Note sees a count of 2, which is not &gt; 2, and is appended,
        /// giving [Dialog, View, Note].
        /// </summary>
        private NamedControl[] NamedControls = new NamedControl[]
        {
            new NamedControl(SetupOptions.TabView, NameTabView),
            new NamedControl(SetupOptions.TabDialog, NameTabDialog),
            new NamedControl(SetupOptions.TabNote, NameTabNote),
            new NamedControl(SetupOptions.DialogBottom, NameDialog),
            new NamedControl(SetupOptions.Status,   NameStatus),
            new NamedControl(SetupOptions.ToolBar,   NameToolBar),
            new NamedControl(SetupOptions.ToolBarInner,   NameToolBarInner),
            new NamedControl(SetupOptions.Menu,   NameMenu),
            new NamedControl(SetupOptions.ToolMenu,   NameToolMenu),

            new NamedControl(SetupOptions.List,   NameList)
        };

        /// <summary>
        /// Names compared with == by FindHiddenCommand. HideCommand keeps the entries unique.
        /// </summary>
        internal List<string> HideCommands = new List<string>();
        /// <summary>
        /// Filled through AddToolStrip, which does not check for duplicates.
        /// </summary>
        internal List<string> ToolStrips = new List<string>();

        #endregion

        #region Constructors

        /// <summary>
        /// Clears the cached panels so SetupControl resolves them on its first call. It also
        /// registers the ToolMenu and ToolBar strip names.
        /// </summary>
        public REXUI()			// Constructor
        {
            this.DialogRef = null;
            this.ViewRef = null;
            this.NoteRef = null;

            this.AddToolStrip(REXUI.NameToolMenu);
            this.AddToolStrip(REXUI.NameToolBar);
        }

        #endregion

        #region Public Tools

        /// <summary>
        /// Searches MainWindow, not MainControl. Returns null when no window is set, when nothing
        /// carries the name, or when the match is not an Image.
        /// </summary>
        public System.Windows.Controls.Image GetLogo()
        {
            if (this.MainWindow != null)
            {
                System.Windows.FrameworkElement element = GetControl(MainWindow, NameLogo);
                if (element != null && element is System.Windows.Controls.Image)
                {
                    return (System.Windows.Controls.Image)element;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when GetLogo finds no image.
        /// </summary>
        public void SetLogo(System.Windows.Media.ImageSource LogoImage)
        {
            System.Windows.Controls.Image logo = this.GetLogo();
            if (logo != null)
            {
                logo.Source = LogoImage;
            }
        }

        /// <summary>
        /// Setting a window attaches WindowRef_Loaded, so the auto-size step runs when that window
        /// loads. It acts on whatever SetFormSize stored beforehand.
        /// </summary>
        public System.Windows.Window MainWindow { get => WindowRef; set { WindowRef = value; if (WindowRef != null) { WindowRef.Loaded += new System.Windows.RoutedEventHandler(this.WindowRef_Loaded); } } }

        /// <summary>
        /// Root for every GetControl(string) search and the element whose layout SetupControl
        /// updates at the end. It has to be set before SetupControl or PreSetupControl run.
        /// </summary>
        public REXExtensionControl MainControl { get => ControlRef; set => ControlRef = value; }

        /// <summary>
        /// A linear scan with exact, case-sensitive string equality. It returns false on an empty
        /// list.
        /// </summary>
        public bool FindHiddenCommand(string Name)
        {
            bool FoundHiddenCommand = false;
            foreach (string s in this.HideCommands)
            {
                if (s == Name)
                {
                    FoundHiddenCommand = true;
                    break;
                }
            }
            return FoundHiddenCommand; 
        }

        /// <summary>
        /// Returns false for None, for combined flags and for any other value that MapCommand turns
        /// into "".
        /// </summary>
        public bool FindHiddenCommand(REXUI.CommandOptions command)
        {
            String commandName = this.MapCommand(command);
            return !String.IsNullOrEmpty(commandName) && this.FindHiddenCommand(commandName);
        }

        /// <summary>
        /// Only records the name; nothing is collapsed until PreSetupControl walks the menus and
        /// strips.
        /// </summary>
        public void HideCommand(string Name)
        {
            if (!this.FindHiddenCommand(Name))
            {
                this.HideCommands.Add(Name);
            }
        }

        /// <summary>
        /// Unmapped or combined flags are ignored.
        /// </summary>
        public void HideCommand(REXUI.CommandOptions command)
        {
            String commandName = this.MapCommand(command);
            if (!String.IsNullOrEmpty(commandName))
            {
                this.HideCommand(commandName);
            }
        }

        /// <summary>
        /// Only removes the name from the list. An element that is already collapsed is not made
        /// visible here. Toolstrip items become visible again in SetupControl when a layout item
        /// with DisableCommands is passed.
        /// </summary>
        public void ShowCommand(string Name)
        {
            if (this.FindHiddenCommand(Name))
            {
                this.HideCommands.Remove(Name);
            }
        }

        /// <summary>
        /// Unmapped or combined flags are ignored.
        /// </summary>
        public void ShowCommand(REXUI.CommandOptions command)
        {
            String commandName = this.MapCommand(command);
            if (!String.IsNullOrEmpty(commandName))
            {
                this.ShowCommand(commandName);
            }
        }

        /// <summary>
        /// Matches exact single flag values only. Anything else, including None and combinations,
        /// returns an empty string, which callers check before use.
        /// </summary>
        private String MapCommand(REXUI.CommandOptions command)
        {
            switch (command)
            {
                case REXUI.CommandOptions.ToolBarOpen: return "ToolStripButtonOpen";
                case REXUI.CommandOptions.ToolBarSave: return "ToolStripButtonSave";
                case REXUI.CommandOptions.ToolBarCalculate: return "ToolStripCalculate";
                case REXUI.CommandOptions.ToolBarHelp: return "ToolStripButtonHelp";

                case REXUI.CommandOptions.ToolMenuFile: return "ToolStripMenuItemFile";
                case REXUI.CommandOptions.ToolMenuFileOpen: return "ToolStripMenuItemOpen";
                case REXUI.CommandOptions.ToolMenuFileSave: return "ToolStripMenuItemSave";
                case REXUI.CommandOptions.ToolMenuFileSaveAs: return "ToolStripMenuItemSaveAs";
                case REXUI.CommandOptions.ToolMenuFilePrint: return "ToolStripMenuItemPrint";
                case REXUI.CommandOptions.ToolMenuFileClose: return "ToolStripMenuItemClose";

                case REXUI.CommandOptions.ToolMenuCalculation: return "ToolStripMenuItemCalculations";
                case REXUI.CommandOptions.ToolMenuCalculationRun: return "ToolStripMenuItemCalc";

                case REXUI.CommandOptions.ToolMenuHelp: return "ToolStripMenuItemHelp";
                case REXUI.CommandOptions.ToolMenuHelpRun: return "ToolStripMenuItemHelpIndex";
                case REXUI.CommandOptions.ToolMenuHelpAbout: return "ToolStripMenuItemAbout";

                case REXUI.CommandOptions.MenuFile: return "MenuItemFile";
                case REXUI.CommandOptions.MenuFileOpen: return "MenuItemOpen";
                case REXUI.CommandOptions.MenuFileSave: return "MenuItemSave";
                case REXUI.CommandOptions.MenuFileSaveAs: return "MenuItemSaveAs";
                case REXUI.CommandOptions.MenuFilePrint: return "MenuItemPrint";
                case REXUI.CommandOptions.MenuFileClose: return "MenuItemClose";

                case REXUI.CommandOptions.MenuCalculation: return "MenuItemCalculations";
                case REXUI.CommandOptions.MenuCalculationRun: return "MenuItemCalc";

                case REXUI.CommandOptions.MenuHelp: return "MenuItemHelp";
                case REXUI.CommandOptions.MenuHelpRun: return "MenuItemHelpIndex";
                case REXUI.CommandOptions.MenuHelpAbout: return "MenuItemAbout";
                default: return "";
            }
        }

        /// <summary>
        /// Appends without checking for an existing entry.
        /// </summary>
        public void AddToolStrip(string Name)
        {
            this.ToolStrips.Add(Name);
        }

        /// <summary>
        /// Copies the TabControl's current selection into the layout item, so a later SetupControl
        /// that rebuilds the tabs can reselect it through ActiveTabPage. Nothing is stored when the
        /// TabControl is missing or not visible. The direct cast throws if the element named
        /// TabControl has another type.
        /// </summary>
        public void RememberControl(long Options, REXLayoutItem LayoutItem)
        {
            System.Windows.Controls.TabControl Tabber = (System.Windows.Controls.TabControl)GetControl(NameTabControl);
            if (Tabber == null)
            {
                return;
            }
            if (Tabber.Visibility == System.Windows.Visibility.Visible)
            {
                LayoutItem.ActiveTabPage = Tabber.SelectedIndex;
            }
        }

        /// <summary>
        /// Collapses a menu item whose name is hidden and stops there, since a collapsed parent
        /// also hides its children. Otherwise it recurses into child MenuItems and collapses other
        /// child elements, such as separators, whose names are hidden.
        /// </summary>
        private void HideSubMenuItems(System.Windows.Controls.MenuItem itm)
        {
            if (this.FindHiddenCommand(itm.Name))
            {
                itm.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            System.Windows.Controls.MenuItem dropDownMenuItem = itm;
            if (dropDownMenuItem != null)
            {
                if (this.FindHiddenCommand(itm.Name))
                {
                    itm.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }
                System.Windows.Controls.MenuItem menuItem = dropDownMenuItem as System.Windows.Controls.MenuItem;
                if (menuItem != null)
                {
                    // Logical children can include non-element content. Only MenuItems and
                    // FrameworkElements are inspected.
                    foreach (var sub1 in System.Windows.LogicalTreeHelper.GetChildren(menuItem))
                    {
                        if (sub1 is System.Windows.Controls.MenuItem)
                        {
                            this.HideSubMenuItems(sub1 as System.Windows.Controls.MenuItem);
                        }
                        else if (sub1 is System.Windows.FrameworkElement && this.FindHiddenCommand((sub1 as System.Windows.FrameworkElement).Name))
                        {
                            (sub1 as System.Windows.FrameworkElement).Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the hidden-command list by collapsing matching elements; it never makes anything
        /// visible. It does nothing while the list is empty. It first walks the top items of the
        /// main Menu, then each of the three toolbars.
        /// </summary>
        internal void PreSetupControl()
        {
            if (this.HideCommands.Count > 0)
            {
                {

                #region Menu

                    System.Windows.Controls.Menu menu = this.GetMenu();
                    if (menu != null)
                    {
                        foreach (var menuItem in System.Windows.LogicalTreeHelper.GetChildren(menu))
                        {
                            if (menuItem is System.Windows.Controls.MenuItem)
                            {
                                this.HideSubMenuItems(menuItem as System.Windows.Controls.MenuItem);
                            }
                        }
                    }

                #endregion Menu

                #region STRIP

                    // Index 0, 1 and 2 select the ToolMenu, ToolBar and ToolBarInner strips. Each
                    // getter casts directly, so an element with one of those names that is not a
                    // ToolBar throws.
                    for (int i = 0; i < 3; i++)
                    {
                        System.Windows.Controls.ToolBar strip;
                        if (i == 0)
                        {
                            strip = this.GetMenuBar();
                        }
                        else if (i == 1)
                        {
                            strip = this.GetToolBar();
                        }
                        else
                        {
                            strip = this.GetToolBarInner();
                        }

                        if (strip != null)
                        {
                            // A strip's children can be a nested Menu, whose drop-downs are
                            // checked one level down and then recursed, a MenuItem, or any element
                            // collapsed by its own name.
                            foreach (var c in System.Windows.LogicalTreeHelper.GetChildren(strip))
                            {
                                if (c is System.Windows.FrameworkElement)
                                {
                                    System.Windows.FrameworkElement control = c as System.Windows.FrameworkElement;
                                    if (control is System.Windows.Controls.Menu)
                                    {
                                        foreach (var d in System.Windows.LogicalTreeHelper.GetChildren((System.Windows.Controls.Menu)(control as System.Windows.Controls.Menu)))
                                        {
                                            System.Windows.FrameworkElement dropDown = d as System.Windows.FrameworkElement;
                                            if (this.FindHiddenCommand(dropDown.Name))
                                            {
                                                dropDown.Visibility = System.Windows.Visibility.Collapsed;
                                            }
                                            if (dropDown is System.Windows.Controls.MenuItem)
                                            {
                                                this.HideSubMenuItems(dropDown as System.Windows.Controls.MenuItem);
                                            }
                                        }
                                    }
                                    if (control is System.Windows.Controls.MenuItem)
                                    {
                                        this.HideSubMenuItems(control as System.Windows.Controls.MenuItem);
                                    }
                                    if (this.FindHiddenCommand(control.Name))
                                    {
                                        control.Visibility = System.Windows.Visibility.Collapsed;
                                    }
                                }
                            }
                        }
                    }

                #endregion STRIP
                }
            }
        }

        // Sets up the controls visibility
        public void SetupControl(long Options)
        { this.SetupControl(Options, null); }

        /// <summary>
        /// Applies the options to the host layout and docks the layout item's dialog and view.
        /// MainControl and MainWindow must be set, because after the element checks the window's
        /// ResizeMode is written without a null test.
        /// </summary>
        public void SetupControl(long Options, REXLayoutItem LayoutItem)
        {
            // -1 sets every bit, and callers use it to leave the layout untouched.
            if (Options == -1)
            {
                return;
            }

            // A second call with the same non-empty layout item name returns at once, even if
            // Options differ. For example, calling with item "A" and then again with "A" applies
            // only the first call. A null layout item never takes this shortcut.
            if (LayoutItem != null &&
                LastLeyoutItemName == LayoutItem.Name &&
                LastLeyoutItemName != "")
            {
                return;
            }

            // Uses `as`, so a missing element or one of the wrong type yields null rather than an
            // exception.
            System.Windows.Controls.TabControl Tabber = GetControl(NameTabControl) as System.Windows.Controls.TabControl;
            System.Windows.Controls.GridSplitter HSplit = GetControl(NameHSplit) as System.Windows.Controls.GridSplitter;
            System.Windows.Controls.GridSplitter VSplit = GetControl(NameVSplit) as System.Windows.Controls.GridSplitter;

            System.Windows.Controls.Panel HSplitGrid =  GetControl(NameHSplitGrid) as System.Windows.Controls.Panel;
            System.Windows.Controls.Panel VSplitGrid =  GetControl(NameVSplitGrid) as System.Windows.Controls.Panel;
            System.Windows.Controls.Panel HSplitGridTop =  GetControl(NameHSplitGridTop) as System.Windows.Controls.Panel;
            System.Windows.Controls.Panel HSplitGridBottom =  GetControl(NameHSplitGridBottom) as System.Windows.Controls.Panel;
            System.Windows.Controls.Panel VSplitGridLeft =  GetControl(NameVSplitGridLeft) as System.Windows.Controls.Panel;
            System.Windows.Controls.Panel VSplitGridRight =  GetControl(NameVSplitGridRight) as System.Windows.Controls.Panel;

            REX.Controls.WPF.REXToolbox Toolbox = this.GetToolbox();

            // The panels are resolved once and cached. Once a panel is detached, for example when
            // a tab page's Content is cleared, a fresh search from MainControl may no longer reach
            // it.
            if (this.DialogRef == null)
            {
                this.DialogRef = GetControl(NameDialog) as System.Windows.Controls.Panel;
            }
            if (this.ViewRef == null)
            {
                this.ViewRef = GetControl(NameView) as System.Windows.Controls.Panel;
            }
            if (this.NoteRef == null)
            {
                this.NoteRef = GetControl(NameNote) as System.Windows.Controls.Panel;
            }

            System.Windows.Controls.Panel Dialog = this.DialogRef;
            System.Windows.Controls.Panel View = this.ViewRef;
            System.Windows.Controls.Panel Note = this.NoteRef;

            // If any required element is missing, nothing changes and the first-run flag and
            // last-call state stay as they were.
            if (Tabber == null ||
                HSplit == null ||
                VSplit == null ||
                Dialog == null || View == null || Note == null ||
                VSplitGridRight == null)
            {
                return;
            }

            // Set when any tab page is rebuilt. It decides whether the TabControl is hidden or
            // shown afterwards and whether the saved tab selection is restored.
            bool TabPageChanged = false;

            // The first pass only counts enabled tab options and ORs their bits. For example
            // Options = TabDialog | TabNote = 10 gives a count of 2 and flags of 10, which are
            // compared against the previous call's flags below.
            int TabCommandsCount = 0;
            long TabCommandsFlags = 0;
            for (int i = 0; i < this.NamedControls.GetLength(0); i++)
            {
                bool State = ((Options & this.NamedControls[i].Option) != 0) ? true : false;
                if (this.NamedControls[i].Option == (int)SetupOptions.TabView ||
                    this.NamedControls[i].Option == (int)SetupOptions.TabDialog ||
                    this.NamedControls[i].Option == (int)SetupOptions.TabNote)
                {
                    if (State)
                    {
                        TabCommandsCount++;
                        TabCommandsFlags |= this.NamedControls[i].Option;
                    }
                }
            }

            for (int i = 0; i < this.NamedControls.GetLength(0); i++)
            {
                bool State = ((Options & this.NamedControls[i].Option) != 0) ? true : false;

                // The Dialog panel is not a Control, so its entry gets null here. Its branch uses
                // HSplit instead.
                System.Windows.Controls.Control ctrl = GetControl(this.NamedControls[i].Name) as System.Windows.Controls.Control;

                // Caches the element the first time it is found. If the lookup returns null,
                // ObjectRef stays null and the next call searches again.
                if (this.NamedControls[i].ObjectRef == null)
                {
                    this.NamedControls[i].ObjectRef = ctrl;
                }
                else
                {
                    ctrl = (System.Windows.Controls.Control)this.NamedControls[i].ObjectRef;
                }

                if (this.NamedControls[i].Option == (int)SetupOptions.TabView ||
                    this.NamedControls[i].Option == (int)SetupOptions.TabDialog ||
                    this.NamedControls[i].Option == (int)SetupOptions.TabNote)
                {
                    // Tab pages are rebuilt when more than one tab option is on, on the first
                    // call, or when the set of tab flags changed since the last call. With a
                    // single unchanged tab option this branch is skipped, and the general branch
                    // below toggles that TabItem's own Visibility instead.
                    if (TabCommandsCount > 1 || this.SetupControlFirst ||
                        this.SetupControlLastTabOptions != TabCommandsFlags)
                    {
                        if (ctrl == null)
                        {
                            continue;
                        }

                        // A direct cast, so the element registered under a tab name must be a
                        // TabItem.
                        System.Windows.Controls.TabItem TabPage = (System.Windows.Controls.TabItem)ctrl;

                        // On later calls a page that is enabled and already present is left
                        // untouched, keeping its content.
                        if (!this.SetupControlFirst && State && Tabber.Items.Contains(TabPage))
                        {
                            continue;
                        }

                        TabPageChanged = true;
                        // Clears the page's content so the hosted panel or dialog can be
                        // re-parented; a WPF element can have only one logical parent at a time.
                        TabPage.Content = null;

                        // The user has selected to disable this function.
                        if (!State)
                        {
                            Tabber.Items.Remove(TabPage);
                        }
                        else
                        {
                            // The insert index depends on how many pages already exist: Dialog
                            // goes to 0 when at least one exists, View to 1 when at least two
                            // exist, Note to 2 when at least three exist. Otherwise the page is
                            // appended.
                            int TabIndex = -1;
                            if (this.NamedControls[i].Option == (int)SetupOptions.TabDialog && Tabber.Items.Count > 0)
                            {
                                TabIndex = 0;
                            }
                            if (this.NamedControls[i].Option == (int)SetupOptions.TabView && Tabber.Items.Count > 1)
                            {
                                TabIndex = 1;
                            }
                            if (this.NamedControls[i].Option == (int)SetupOptions.TabNote && Tabber.Items.Count > 2)
                            {
                                TabIndex = 2;
                            }

                            if (!Tabber.Items.Contains(TabPage))
                            {
                                if (TabIndex >= 0)
                                {
                                    Tabber.Items.Insert(TabIndex, TabPage);
                                }
                                else
                                {
                                    Tabber.Items.Add(TabPage);
                                }
                            }
                        }
                        continue;
                    }
                }

                // The List option shows or hides the vertical splitter and the toolbox; the list
                // element itself keeps its visibility.
                if (this.NamedControls[i].Option == (long)SetupOptions.List)
                {
                    // The user has selected to disable this function.
                    if (!State)
                    {
                        if (VSplit.Visibility != System.Windows.Visibility.Collapsed)
                        {
                            VSplit.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else if (State)
                    {
                        if (VSplit.Visibility != System.Windows.Visibility.Visible)
                        {
                            VSplit.Visibility = System.Windows.Visibility.Visible;
                        }
                    }

                    // Toolbox
                    if (Toolbox != null)
                    {
                        if (!State)
                        {
                            if (Toolbox.Visibility != System.Windows.Visibility.Collapsed)
                            {
                                Toolbox.Visibility = System.Windows.Visibility.Collapsed;
                            }
                        }
                        else if (State)
                        {
                            if (Toolbox.Visibility != System.Windows.Visibility.Visible)
                            {
                                Toolbox.Visibility = System.Windows.Visibility.Visible;
                            }
                        }
                    }
                }
                else if (this.NamedControls[i].Option == (long)SetupOptions.DialogBottom)
                {
                    // The user has selected to disable this function.
                    if (!State)
                    {
                        // DialogBottom only toggles the horizontal splitter here; the dialog is
                        // placed into HSplitGridBottom further below.
                        if (HSplit.Visibility != System.Windows.Visibility.Collapsed)
                        {
                            HSplit.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                    else if (State)
                    {
                        if (HSplit.Visibility != System.Windows.Visibility.Visible)
                        {
                            HSplit.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
                else
                {
                    // Status, the toolbars, the menus and a single unchanged tab page have their
                    // own Visibility set from the flag. Elements that were not found are skipped.
                    if(ctrl != null)
                    {
                        // The user has selected to disable this function.
                        if (!State)
                        {
                            if (ctrl.Visibility != System.Windows.Visibility.Collapsed)
                            {
                                ctrl.Visibility = System.Windows.Visibility.Collapsed;
                            }
                        }
                        else if (State)
                        {
                            if (ctrl.Visibility != System.Windows.Visibility.Visible)
                            {
                                ctrl.Visibility = System.Windows.Visibility.Visible;
                            }
                        }
                    }
                }
            }

            // Tab an — Hide the parent tab when the count of tab pages is <= 1.
            if (TabPageChanged)
            {
                // With fewer than two pages, a TabControl is not worth showing. It is collapsed,
                // each page's content is cleared and the pages are removed. For example, with only
                // TabNote on, the lookup of the TabNote page inside the TabControl then fails, and
                // the note panel goes to VSplitGridRight instead. Removed pages are reached again
                // only through the ObjectRef cache.
                if (Tabber.Items.Count < 2)
                {
                    Tabber.Visibility = System.Windows.Visibility.Collapsed;
                    foreach (System.Windows.Controls.TabItem it in Tabber.Items)
                    {
                        it.Content = null;
                    }
                    Tabber.Items.Clear();
                }
                else
                {
                    Tabber.Visibility = System.Windows.Visibility.Visible;
                }
            }

            // Layout Item keine Anzeige vorhanden
            if (LayoutItem != null && LayoutItem.Dialog != null)
            {
                // When the dialog is not docked at the bottom, it is detached from the bottom grid
                // and the dialog tab page. It is then placed alone in the Dialog panel, with Clear
                // removing any previous occupant.
                if ((Options & (long)SetupOptions.DialogBottom) == 0)
                {
                    if (HSplitGridBottom.Children.Contains(LayoutItem.Dialog))
                    {
                        HSplitGridBottom.Children.Remove(LayoutItem.Dialog);
                    }

                    System.Windows.Controls.TabItem TabDialog = (System.Windows.Controls.TabItem)this.GetControl(Tabber, NameTabDialog);
                    if(TabDialog != null)
                    {
                        if (TabDialog.Content == LayoutItem.Dialog)
                        {
                            TabDialog.Content = null;
                        }
                    }
                    this.SetControl(Dialog, LayoutItem.Dialog, true);
                }
            }
            else
            {
                // Without a dialog to show, the Dialog panel is emptied.
                if (Dialog.Children.Count > 0)
                {
                    Dialog.Children.Clear();
                }
            }

            // The view replaces whatever the View panel held, or the panel is emptied when there
            // is no view.
            if (LayoutItem != null && LayoutItem.View != null)
            {
                this.SetControl(View, LayoutItem.View, true);
            }
            else
            {
                if (View.Children.Count > 0)
                {
                    View.Children.Clear();
                }
            }

            // Adapt the visibility of the splitter
            if ((Options & (long)SetupOptions.HSplitFixed) != 0)
            {
                // Runs after the List and DialogBottom handling, so a fixed splitter stays
                // collapsed even when those options just made it visible.
                if (HSplit.Visibility == System.Windows.Visibility.Visible)
                {
                    HSplit.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            if ((Options & (long)SetupOptions.VSplitFixed) != 0)
            {
                if (VSplit.Visibility == System.Windows.Visibility.Visible)
                {
                    VSplit.Visibility = System.Windows.Visibility.Collapsed; 
                }
            }
            // On the first call ResizeMode is written even when it already has the target value;
            // later calls write only on change.
            if ((Options & (long)SetupOptions.FormFixed) != 0)
            {
                if (this.WindowRef.ResizeMode != System.Windows.ResizeMode.NoResize || this.SetupControlFirst == true)
                {
                    this.WindowRef.ResizeMode = System.Windows.ResizeMode.NoResize;
                }
            }
            else
            {
                if (this.WindowRef.ResizeMode != System.Windows.ResizeMode.CanResize || this.SetupControlFirst == true)
                {
                    this.WindowRef.ResizeMode = System.Windows.ResizeMode.CanResize;
                }
            }

            // SetControl makes HSplitGridBottom visible again when the dialog is later docked
            // there.
            if ((Options & (long)SetupOptions.DialogBottom) == 0)
            {
                HSplitGridBottom.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The dialog moves from the Dialog panel into the Dialog tab page only when the
            // TabControl holds more than one page. Otherwise it stays in the Dialog panel, where
            // the earlier step put it.
            if ((Options & (long)SetupOptions.TabDialog) != 0)
            {
                if (Tabber.Items.Count > 1 && LayoutItem != null && LayoutItem.Dialog != null)
                {
                    // Remove Docking
                    if (Dialog.Children.Contains(LayoutItem.Dialog))
                    {
                        Dialog.Children.Remove(LayoutItem.Dialog);
                    }

                    System.Windows.Controls.TabItem TabDialog = (System.Windows.Controls.TabItem)this.GetControl(Tabber, NameTabDialog);
                    if (TabDialog != null)
                    {
                        this.SetControl(TabDialog, LayoutItem.Dialog);
                    }
                }
            }
            else if ((Options & (long)SetupOptions.DialogBottom) != 0)
            {
                // Remove Docking
                if (LayoutItem != null && LayoutItem.Dialog != null && Dialog.Children.Contains(LayoutItem.Dialog))
                {
                    // Bottom docking: the dialog is detached from the Dialog panel and from the
                    // dialog tab page before it is added to HSplitGridBottom, since it can have
                    // only one parent.
                    Dialog.Children.Remove(LayoutItem.Dialog);
                }

                System.Windows.Controls.TabItem TabDialog = (System.Windows.Controls.TabItem)this.GetControl(Tabber, NameTabDialog);

                if (TabDialog != null) 
                {
                    if (LayoutItem != null && TabDialog.Content == LayoutItem.Dialog)
                    {
                        TabDialog.Content = null;
                    }
                }
                if (LayoutItem != null && LayoutItem.Dialog != null)
                {
                    this.SetControl(HSplitGridBottom, LayoutItem.Dialog);
                }
            }
            else
            {
                // With neither tab nor bottom docking requested, both dialog hosts are collapsed.
                if (Dialog.Visibility != System.Windows.Visibility.Collapsed)
                {
                    Dialog.Visibility = System.Windows.Visibility.Collapsed;
                }
                if (HSplitGridBottom.Visibility != System.Windows.Visibility.Collapsed)
                {
                    HSplitGridBottom.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // The view moves out of the View panel into its tab page, or into VSplitGridRight when
            // the page cannot be found, for example after the TabControl was cleared.
            if ((Options & (long)SetupOptions.TabView) != 0 && LayoutItem != null && LayoutItem.View != null)
            {
                // Remove Docking
                if (View.Children.Contains(LayoutItem.View))
                {
                    View.Children.Remove(LayoutItem.View);
                }

                System.Windows.Controls.TabItem TabView = (System.Windows.Controls.TabItem)this.GetControl(Tabber, NameTabView);
                if (TabView != null)
                {
                    this.SetControl(TabView, LayoutItem.View);
                }
                else
                {
                    this.SetControl(VSplitGridRight, LayoutItem.View);
                }
            }
            else
            {
                // Without TabView, or without a view to show, the View panel is collapsed.
                if (View.Visibility != System.Windows.Visibility.Collapsed)
                {
                    View.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // The Note panel itself is moved into the note tab page or into VSplitGridRight.
            // NoteRef keeps the reference for later calls.
            if ((Options & (long)SetupOptions.TabNote) != 0)
            {
                System.Windows.Controls.TabItem TabNote = (System.Windows.Controls.TabItem)this.GetControl(Tabber, NameTabNote);
                if (TabNote != null)
                {
                    this.SetControl(TabNote, Note);
                }
                else
                {
                    this.SetControl(VSplitGridRight, Note);
                }
            }
            else
            {
                if (Note.Visibility != System.Windows.Visibility.Collapsed)
                {
                    Note.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // The saved selection is restored only when pages were rebuilt in this call, since
            // otherwise the current selection is still valid.
            if (LayoutItem != null && Tabber.Visibility == System.Windows.Visibility.Visible && TabPageChanged)
            {
                Tabber.SelectedIndex = LayoutItem.ActiveTabPage;
            }

            if (this.WindowRef != null)
            {
                // The heights are not added together: each later flag overwrites the earlier one,
                // so the last enabled element in the order Menu, ToolMenu, ToolBar, ToolBarInner
                // decides. For example, with Menu at height 20 and ToolBar at height 30, the
                // window grows by 30. An unset height is NaN, which fails the > 0 test, so nothing
                // changes and FormIncremented stays false.
                if ((Options & (long)SetupOptions.ToolbarIncrementForm) != 0 && !this.FormIncremented)
                {
                    double height = 0;

                    if ((Options & (long)SetupOptions.Menu) != 0)
                    {
                        height = GetMenu().Height;
                    }
                    if ((Options & (long)SetupOptions.ToolMenu) != 0)
                    {
                        height = GetMenuBar().Height;
                    }
                    if ((Options & (long)SetupOptions.ToolBar) != 0)
                    {
                        height = GetToolBar().Height;
                    }
                    if ((Options & (long)SetupOptions.ToolBarInner) != 0)
                    {
                        height = GetToolBarInner().Height;
                    }

                    if (height > 0)
                    {
                        this.WindowRef.Height += height;
                        this.FormIncremented = true;
                    }
                }

                // When a menu is shown, the Help and About links in the window are hidden but keep
                // their space, and the logo's left margin is set to 10.
                if ((Options & (long)SetupOptions.ToolMenu) != 0 ||
                    (Options & (long)SetupOptions.Menu) != 0)
                {
                    System.Windows.FrameworkElement link = this.GetHelpLink();
                    if (link != null)
                    {
                        link.Visibility = System.Windows.Visibility.Hidden;
                    }
                    link = this.GetAboutLink();
                    if (link != null)
                    {
                        link.Visibility = System.Windows.Visibility.Hidden;
                    }

                    System.Windows.Controls.Image logo = this.GetLogo();
                    if (logo != null)
                    {
                        logo.Margin = new System.Windows.Thickness(10, logo.Margin.Top, logo.Margin.Right , logo.Margin.Bottom);
                    }
                }

                if ((Options & (long)SetupOptions.AutoSizeForm) != 0)
                {
                    // Only records that auto-sizing was requested; the window is resized in
                    // WindowRef_Loaded.
                    if (this.FormAutoSized == false)
                    {
                        this.FormAutoSized = true;
                    }
                }
            }

            if (LayoutItem != null)
            {
                // Every top-level item of the main Menu is enabled unless its name appears in
                // DisableCommands. The foreach casts each item to FrameworkElement, and GetMenu
                // must return a menu here.
                if (LayoutItem.DisableCommands != null)
                {
                    foreach (System.Windows.FrameworkElement cmd in ((System.Windows.Controls.Menu)this.GetMenu()).Items)
                    {
                        bool state = true;
                        foreach (string n in LayoutItem.DisableCommands)
                        {
                            if (n == cmd.Name)
                            {
                                state = false;
                                break;
                            }
                        }
                        // Writes only on change, except on the first call, when every item is
                        // written.
                        if (cmd.IsEnabled != state || this.SetupControlFirst)
                        {
                            cmd.IsEnabled = state;
                        }
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        System.Windows.Controls.ToolBar strip;
                        if (i == 0)
                        {
                            strip = this.GetMenuBar();
                        }
                        else if (i == 1)
                        {
                            strip = this.GetToolBar();
                        }
                        else
                        {
                            strip = this.GetToolBarInner();
                        }

                        if (strip != null)
                        {
                            foreach (System.Windows.FrameworkElement cmd in strip.Items)
                            {
                                // Icons are default visible
                                if (!this.FindHiddenCommand(cmd.Name))
                                {
                                    cmd.Visibility = System.Windows.Visibility.Visible;
                                }

                                bool state = true;
                                foreach (string n in LayoutItem.DisableCommands)
                                {
                                    if (n == cmd.Name)
                                    {
                                        state = false;
                                        break;
                                    }
                                }
                                if (cmd.IsEnabled != state || this.SetupControlFirst)
                                {
                                    cmd.IsEnabled = state;
                                }

                                // A Menu placed inside a strip has its top-level items enabled or
                                // disabled by the same name rule.
                                if (cmd is System.Windows.Controls.Menu)
                                {
                                    foreach (System.Windows.FrameworkElement cmd1 in ((System.Windows.Controls.Menu)cmd as System.Windows.Controls.Menu).Items)
                                    {
                                        state = true;
                                        foreach (string n in LayoutItem.DisableCommands)
                                        {
                                            if (n == cmd1.Name)
                                            {
                                                state = false;
                                                break;
                                            }
                                        }
                                        if (cmd1.IsEnabled != state || this.SetupControlFirst)
                                        {
                                            cmd1.IsEnabled = state;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Records this call's state for the next one. The first-run flag, tab flags and item
            // name drive the shortcuts at the top of the method. UpdateLayout then runs measure
            // and arrange synchronously so the new arrangement takes effect at once.
            this.SetupControlFirst = false;
            this.SetupControlLastTabCounter = TabCommandsCount;
            if (LayoutItem != null)
            {
                this.LastLeyoutItemName = LayoutItem.Name;
            }
            this.SetupControlLastTabOptions = TabCommandsFlags;
            this.ControlRef.UpdateLayout();
        }

        /// <summary>
        /// Adds the control to the window's MainPanel. Width and Height of NaN mean Auto in WPF, so
        /// the control sizes to its panel. Nothing happens if MainPanel is missing or not a Panel.
        /// </summary>
        internal void SetupForm(System.Windows.Controls.UserControl Control)
        {
            System.Windows.FrameworkElement element = this.GetFormPanel();
            if (element != null && element is System.Windows.Controls.Panel)
            {
                (element as System.Windows.Controls.Panel).Children.Add(Control);
                Control.Width = double.NaN;
                Control.Height = double.NaN;
                Control.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Stores the sizes and options that WindowRef_Loaded reads, so it has to run before the
        /// window loads.
        /// </summary>
        internal void SetFormSize(REXSetFormStruct setFormData)
        {
            this.SetFormData = setFormData;
        }

        /// <summary>
        /// Enlarges the window by the difference between the required content size and the current
        /// size of the area that hosts it. In single-host mode, for example, an AllControlsSize
        /// width of 600 with VSplitGridRight.ActualWidth of 450 adds 150. The direct casts throw if
        /// the named elements have another type.
        /// </summary>
        private void WindowRef_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if ((this.SetFormData.Options & (long)REXUI.SetupOptions.AutoSizeForm) == 0)
            {
                return;
            }

            System.Windows.Controls.TabControl Tabber = (System.Windows.Controls.TabControl)this.GetControl(REXUI.NameTabControl);
            if (Tabber == null)
            {
                return;
            }

            System.Windows.Controls.Panel VSplitGridRight = (System.Windows.Controls.Panel)this.GetControl(REXUI.NameVSplitGridRight);
            if (VSplitGridRight == null)
            {
                return;
            }

            // Counts the tab options in the stored options the same way SetupControl does, which
            // decides whether the TabControl or VSplitGridRight is measured.
            int TabCommandsCount = 0;
            if ((this.SetFormData.Options & (long)REXUI.SetupOptions.TabDialog) != 0)
            {
                TabCommandsCount++;
            }
            if ((this.SetFormData.Options & (long)REXUI.SetupOptions.TabView) != 0)
            {
                TabCommandsCount++;
            }
            if ((this.SetFormData.Options & (long)REXUI.SetupOptions.TabNote) != 0)
            {
                TabCommandsCount++;
            }

            double width = 0, height = 0;

            // With tabs, the tab padding counts on both sides plus 2. For example, width 600,
            // Tabber.ActualWidth 500 and Padding.Left 2 give 600 - 500 + 4 + 2 = 106.
            if (TabCommandsCount > 1)
            {
                width = this.SetFormData.AllControlsSize.Width - Tabber.ActualWidth + Tabber.Padding.Left *2 + 2;
                height = this.SetFormData.AllControlsSize.Height - Tabber.ActualHeight + Tabber.Padding.Top *2 + 2;
            }
            else
            {
                width = this.SetFormData.AllControlsSize.Width - VSplitGridRight.ActualWidth;
                height = this.SetFormData.AllControlsSize.Height - VSplitGridRight.ActualHeight;
            }

            if ((this.SetFormData.Options & (long)REXUI.SetupOptions.DialogBottom) != 0)
            {
                System.Windows.Controls.Panel HSplitGridBottom = this.GetControl(REXUI.NameHSplitGridBottom) as System.Windows.Controls.Panel;
                if (HSplitGridBottom != null)
                {
                    // The bottom width only adds when it is larger than the current width. The
                    // bottom height difference is added even when negative. For example, a needed
                    // height of 100 against an actual height of 140 shrinks the window by 40.
                    width = width + (this.SetFormData.BottomAllControlsSize.Width - HSplitGridBottom.ActualWidth > 0 ? this.SetFormData.BottomAllControlsSize.Width - HSplitGridBottom.ActualWidth : 0);
                        height = height + (this.SetFormData.BottomAllControlsSize.Height - HSplitGridBottom.ActualHeight);
                }
            }

            this.WindowRef.Width += width;
            this.WindowRef.Height += height;
        }

        #endregion

        #region Control Accessor

        /// <summary>
        /// A direct cast: a missing toolbox returns null, but an element of another type named
        /// Toolbox throws.
        /// </summary>
        public REX.Controls.WPF.REXToolbox GetToolbox()
        {
            return (REX.Controls.WPF.REXToolbox)this.GetControl(REXUI.NameToolbox);
        }

        /// <summary>
        /// The About link is collapsed at once. The About menu items and separators are only
        /// recorded in the hidden list and are collapsed by the next PreSetupControl.
        /// </summary>
        public void HideAboutControls()
        {
            this.HideAboutLink();
            this.HideCommand(REXUI.CommandOptions.MenuHelpAbout);
            this.HideCommand(REXUI.CommandOptions.ToolMenuHelpAbout);
            this.HideCommand("ToolStripSeparatorBeforeAbout");
            this.HideCommand("ToolStripMenuSeparatorBeforeAbout");
        }

        /// <summary>
        /// Uses Collapsed, which frees the link's space. SetupControl uses Hidden when a menu is
        /// shown.
        /// </summary>
        public void HideHelpLink()
        {
            System.Windows.FrameworkElement link = this.GetHelpLink();
            if (link != null)
            {
                link.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public void HideAboutLink()
        {
            System.Windows.FrameworkElement link = this.GetAboutLink();
            if (link != null)
            {
                link.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Searched in the window, not in the extension control.
        /// </summary>
        public System.Windows.FrameworkElement GetHelpLink()
        {
            return this.GetControl(this.WindowRef, "Help");
        }

        public System.Windows.FrameworkElement GetAboutLink()
        {
            return this.GetControl(this.WindowRef, "About");
        }

        public System.Windows.FrameworkElement GetDialog()
        {
            return this.GetControl(NameDialog);
        }

        public System.Windows.FrameworkElement GetNote()
        {
            return this.GetControl(NameNote);
        }

        /// <summary>
        /// The first WebBrowser that the Note container (the panel SetupControl requires) holds;
        /// null when it holds none.
        /// </summary>
        public System.Windows.Controls.WebBrowser GetNoteWebBrowser()
        {
            return ((System.Windows.Controls.Panel)this.GetNote()).Children.OfType<System.Windows.Controls.WebBrowser>().FirstOrDefault();
        }

        public System.Windows.FrameworkElement GetViewer()
        {
            return this.GetControl(NameView);
        }

        /// <summary>
        /// The getters below cast directly, so a match of another type throws, while a missing
        /// element returns null.
        /// </summary>
        public System.Windows.Controls.Menu GetMenu()
        {
            return (System.Windows.Controls.Menu)this.GetControl(NameMenu);
        }

        public System.Windows.Controls.ToolBar GetMenuBar()
        {
            return (System.Windows.Controls.ToolBar)this.GetControl(NameToolMenu);
        }

        public System.Windows.Controls.ToolBar GetToolBar()
        {
            return (System.Windows.Controls.ToolBar)this.GetControl(NameToolBar);
        }

        public System.Windows.Controls.ToolBar GetToolBarInner()
        {
            return (System.Windows.Controls.ToolBar)this.GetControl(NameToolBarInner);
        }

        public System.Windows.Controls.Primitives.StatusBar GetStatus()
        {
            return (System.Windows.Controls.Primitives.StatusBar)this.GetControl(NameStatus);
        }

        /// <summary>
        /// Searches inside the StatusBar rather than from the control root.
        /// </summary>
        public System.Windows.Controls.ProgressBar GetStatusProgress()
        {
            return this.GetControl(this.GetStatus(), NameStatusProgress) as System.Windows.Controls.ProgressBar;
        }

        public System.Windows.Controls.Label GetStatusLabel()
        {
            return this.GetControl(this.GetStatus(), NameStatusLabel) as System.Windows.Controls.Label;
        }
        public System.Windows.Controls.Label GetStatusHeaderLabel()
        {
            return this.GetControl(this.GetStatus(), NameStatusHeaderLabel) as System.Windows.Controls.Label;
        }

        public System.Windows.Window GetWindow()
        {
            return this.WindowRef;
        }

        /// <summary>
        /// A single helper instance is created on first use and reused. Each call assigns the URL
        /// and the note's browser, then starts it.
        /// </summary>
        private REXWebBrowser WB;
        public void LoadNoteUrl(String URL)
        {
            if (WB == null)
            {
                WB = new REXWebBrowser();
            }

            WB.URL = URL;
            WB.WB = this.GetNoteWebBrowser();
            WB.Start();
        }

        #endregion

        #region Private Tools

        /// <summary>
        /// Searched in the window, which holds the panel that SetupForm fills.
        /// </summary>
        private System.Windows.FrameworkElement GetFormPanel()
        {
            return this.GetControl(this.WindowRef, NameMainPanel);
        }

        /// <summary>
        /// Every search by name alone starts at MainControl.
        /// </summary>
        private System.Windows.FrameworkElement GetControl(string Name)
        {
            return GetControl(this.ControlRef, Name);
        }

        private System.Windows.FrameworkElement GetControl(System.Windows.Window Window, string Name)
        {
            return this.GetControl((System.Windows.FrameworkElement)Window, Name);
        }

        /// <summary>
        /// FindLogicalNode is tried first. If it finds nothing, the Items of an ItemsControl are
        /// walked depth-first, comparing each element's Name and then recursing into it. Items that
        /// are not FrameworkElements, such as plain data objects, are skipped. The first match
        /// wins, and null is returned when nothing carries the name.
        /// </summary>
        private System.Windows.FrameworkElement GetControl(System.Windows.FrameworkElement frameworkElement, string Name)
        {
            object Container = System.Windows.LogicalTreeHelper.FindLogicalNode(frameworkElement, Name);
            if (Container is System.Windows.FrameworkElement && Container != null)
            {
                return Container as System.Windows.FrameworkElement;
            }
            else
            {
                if (frameworkElement is System.Windows.Controls.ItemsControl)
                {
                    foreach (var Item in (frameworkElement as System.Windows.Controls.ItemsControl).Items)
                    {
                        if (Item is System.Windows.FrameworkElement)
                        {
                            System.Windows.FrameworkElement frameElement = Item as System.Windows.FrameworkElement;
                            if (frameElement.Name == Name)
                            {
                                return frameElement;
                            }

                            Container = GetControl(frameElement, Name);
                            if (Container is System.Windows.FrameworkElement && Container != null)
                            {
                                return Container as System.Windows.FrameworkElement;
                            }
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Fills MainControl itself without clearing.
        /// </summary>
        private void SetControl(System.Windows.FrameworkElement ControlFill)
        {
            this.SetControl(this.ControlRef, ControlFill);
        }

        /// <summary>
        /// Adds without clearing existing children of a panel parent.
        /// </summary>
        private void SetControl(System.Windows.FrameworkElement ControlParent, System.Windows.FrameworkElement ControlFill)
        {
            this.SetControl(ControlParent, ControlFill, false);
        }

        /// <summary>
        /// Makes both elements visible and resets the child's size to Auto before attaching it. An
        /// ItemsControl parent gains the child in Items if absent. A ContentControl, such as a
        /// TabItem, has its Content replaced. A Panel is left alone if it already holds the child;
        /// otherwise it is optionally cleared and the child is added.
        /// </summary>
        private void SetControl(System.Windows.FrameworkElement ControlParent, System.Windows.FrameworkElement ControlFill, bool Clear)
        {
            if (ControlFill.Visibility != System.Windows.Visibility.Visible)
            {
                ControlFill.Visibility = System.Windows.Visibility.Visible;
            }
            if (ControlParent.Visibility != System.Windows.Visibility.Visible)
            {
                ControlParent.Visibility = System.Windows.Visibility.Visible;
            }

            // NaN width and height mean Auto in WPF, so the child fills its new host instead of
            // keeping a fixed size.
            if (ControlFill.Width != double.NaN)
            {
                ControlFill.Width = double.NaN;
            }
            if (ControlFill.Height != double.NaN)
            {
                ControlFill.Height = double.NaN;
            }

            if (ControlParent is System.Windows.Controls.ItemsControl)
            {
                System.Windows.Controls.ItemsControl cpi = ControlParent as System.Windows.Controls.ItemsControl;
                if (!cpi.Items.Contains(ControlFill))
                {
                    cpi.Items.Add(ControlFill);
                }
            }
            else if(ControlParent is System.Windows.Controls.ContentControl)
            {
                (ControlParent as System.Windows.Controls.ContentControl).Content = ControlFill;
            }
            else if(ControlParent is System.Windows.Controls.Panel)
            {
                System.Windows.Controls.Panel cpp = ControlParent as System.Windows.Controls.Panel;
                if (cpp.Children.Contains(ControlFill))
                {
                    return;
                }
                if (Clear)
                {
                    cpp.Children.Clear();
                }
                cpp.Children.Add(ControlFill);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Stored by SetFormSize and read when the window's Loaded event fires.
        /// </summary>
        private REXSetFormStruct SetFormData;
        /// <summary>
        /// True until the first SetupControl completes. While true, tabs are rebuilt and enabled
        /// states and ResizeMode are written even when unchanged.
        /// </summary>
        private bool SetupControlFirst = true;
        /// <summary>
        /// The OR of the enabled tab bits from the last completed SetupControl, compared to decide
        /// whether tab pages need rebuilding.
        /// </summary>
        private long SetupControlLastTabOptions = 0;
        /// <summary>
        /// The enabled tab count from the last completed SetupControl; -1 before any.
        /// </summary>
        private int SetupControlLastTabCounter = -1;
        /// <summary>
        /// Name of the last layout item applied; a repeat call with the same non-empty name returns
        /// early.
        /// </summary>
        private string LastLeyoutItemName = "";
        private System.Windows.Window WindowRef = null;
        private REXExtensionControl ControlRef = null;
        /// <summary>
        /// Cached host panels, resolved on SetupControl's first successful pass so they stay
        /// reachable after being moved between hosts.
        /// </summary>
        private System.Windows.Controls.Panel DialogRef = null;
        private System.Windows.Controls.Panel ViewRef = null;
        private System.Windows.Controls.Panel NoteRef = null;
        /// <summary>
        /// Set once the window height has grown for a toolbar, so ToolbarIncrementForm grows it
        /// only once.
        /// </summary>
        private bool FormIncremented = false;
        private bool FormAutoSized = false;
        #endregion
    }
}
