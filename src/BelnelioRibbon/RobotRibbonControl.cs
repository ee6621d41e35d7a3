/*
 * Builds the application's ribbon from embedded XAML, checks each tab file's markup before use,
 * and passes ribbon events back to the host services. RobotRibbonControl keeps the latest instance
 * in a static field and acts as its own host window. Initialize registers the theme and tooltip
 * dictionaries that addContextualTheme and the tooltip handler read, and LoadRibbon merges the
 * tabs of nine XAML files and subscribes to size, focus, key, tooltip, theme and menu events.
 * Icons are bound by path through UIBindingManager's shared ImageSources, whose indexers fill in a
 * %theme% placeholder on every read, so a theme change only has to raise property-changed for the
 * images to switch. Contextual tabs are loaded on demand by ToggleView and removed when a model or
 * results tab deactivates.
 */
using Autodesk.Internal.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Windows;
using System.Windows;
using System.Windows.Input;
using System.Xml;

namespace BelnelioRibbon
{
    public class RobotRibbonControl : RibbonControl, IRibbonControlHostWindow
    {
        /// <summary>
        /// Last actual height seen by the SizeChanged handler; GetHeight returns it, and it stays
        /// zero until the first layout.
        /// </summary>
        double height;

        public event EventHandler<RibbonHostWindowSizeEventArgs> HostSizeChanged;
        public event EventHandler Moved;

        /// <summary>
        /// Overwritten by every constructor call, so OneInstance returns the most recently
        /// constructed control, or null before any exists.
        /// </summary>
        static RobotRibbonControl one;

        /// <summary>
        /// Tooltips keyed by ribbon item Id and filled in Initialize; the tooltip handler checks
        /// for null, so tooltips opened before Initialize keep their own content.
        /// </summary>
        ResourceDictionary toolTips;

        public static RobotRibbonControl OneInstance()
        {
            return one;
        }

        public RobotRibbonControl()
        {
            one = this;
            // The control is its own IRibbonControlHostWindow, so host moves and resizes arrive
            // through HostWindowMoved and HostWindowResized.
            HostWindow = this;
            AreFloatingPanelsVisible = false;
            // ORs the flag in, so any lock modes already set are kept.
            LockMode = LockMode | RibbonLockModes.HideAndPreventPinning;
        }
        /// <summary>
        /// Stores the new height and passes it to the host truncated to int; for example, 93.6 is
        /// reported as 93.
        /// </summary>
        void RobotRibbonControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            height = e.NewSize.Height;
            if (Module.HostApplicationServices != null)
            {
                Module.HostApplicationServices.RibbonResized((int)e.NewSize.Height);
            }
        }

        /// <summary>
        /// Attached only to tabs from the model and results XAML files; a sender that is not a
        /// RibbonTab does nothing.
        /// </summary>
        void HandleDeactivation(object sender, EventArgs e)
        {
            var tab = sender as RibbonTab;
            if (tab != null)
            {
                // Leaving the model tab sends a fixed command id to the host, and leaving the
                // results tab clears the host's results context.
                if (tab.Id == "ModelTab")
                {
                    if (Module.HostApplicationServices != null)
                        Module.HostApplicationServices.HandleCommand("40229");
                }
                else if (tab.Id == "Results")
                {
                    if (Module.HostApplicationServices != null)
                        Module.HostApplicationServices.SetResultsContextNone();
                }
                // Walks backward because ToggleView removes entries from Tabs, which would shift
                // the later indices in a forward loop. Every merged contextual tab is removed,
                // whichever tab triggered the event.
                for (var j = Tabs.Count - 1; j >= 0; j--)
                {
                    var t = Tabs[j];
                    if (t.IsContextualTab && t.IsMergedContextualTab)
                    {
                        ToggleView(t.Id, false);
                    }
                }
            }
        }

        /// <summary>
        /// Hands focus back to the host view only when the focused element's type is exactly
        /// ToggleButtonControl; because the type is compared with ==, subclasses don't match.
        /// </summary>
        void OnKeyboardFocus(object sender, System.Windows.Input.KeyboardEventArgs e)
        {
            var focusedElement = FocusManager.GetFocusedElement(this);

            if (focusedElement != null
                && (focusedElement.GetType() == typeof(Autodesk.Windows.ToggleButtonControl)) && Module.HostApplicationServices != null)
            {
                Module.HostApplicationServices.SetViewFocus();
            }
        }
        /// <summary>
        /// Return or Escape sends focus back to the host view; the event is not marked handled, and
        /// other keys are ignored here.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                case Key.Escape:
                    if (Module.HostApplicationServices != null)
                        Module.HostApplicationServices.SetViewFocus();
                    break;
            }
        }
        public double GetHeight()
        {
            return height;
        }

        /// <summary>
        /// Registers both theme dictionaries and both blue tab themes under the fixed keys that
        /// addContextualTheme looks up, and replaces the control's Resources with the custom
        /// control templates.
        /// </summary>
        public void Initialize(bool isDark)
        {
            var darkThemeDict = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/DarkTheme.xaml", UriKind.Relative)) as ResourceDictionary;
            var lightThemeDict = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/LightTheme.xaml", UriKind.Relative)) as ResourceDictionary;
            var res = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/CustomControlsTemplate.xaml", UriKind.Relative)) as ResourceDictionary;
            Resources = res;

            var darkThemes = darkThemeDict["ThemeDictionary"] as ThemeDictionary;
            var lightThemes = lightThemeDict["ThemeDictionary"] as ThemeDictionary;
            Themes.ThemeDictionary["Dark"] = darkThemes["DarkTheme"];
            Themes.ThemeDictionary["Light"] = lightThemes["LightTheme"];
            Autodesk.Internal.Windows.TabThemes.CustomThemes["DarkBlue"] = darkThemeDict["DarkBlue"] as Autodesk.Internal.Windows.TabTheme;
            Autodesk.Internal.Windows.TabThemes.CustomThemes["LightBlue"] = lightThemeDict["LightBlue"] as Autodesk.Internal.Windows.TabTheme;

            toolTips = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/Tooltips/tooltips.xaml", UriKind.Relative)) as ResourceDictionary;
            if (isDark)
                Autodesk.Windows.ComponentManager.CurrentTheme = Themes.Dark;
            else
                Autodesk.Windows.ComponentManager.CurrentTheme = Themes.Light;
            //Force a change since the reaction doesn't seem to do anything.
            Autodesk.Windows.ComponentManager.CurrentTheme = isDark ? Themes.Dark : Themes.Light;
        }

        /// <summary>
        /// Recursive check over the XAML tree. Any node whose name contains one of the icon-bound
        /// button type names must carry Icon, and any button kind must carry Text or ToolTip.
        /// parentName grows into a breadcrumb such as loadsTab.xaml -&gt; RibbonTab (Title="X"),
        /// which the exception message quotes.
        /// </summary>
        static void ValidateXMLNodes(XmlNodeList nodes, string parentName)
        {
            foreach (XmlNode node in nodes)
            {
                var attribs = node.Attributes;
                // Text and comment nodes have null Attributes, so every lookup is guarded.
                var titleAttrib = attribs != null ? node.Attributes["Title"] : null;
                var textAttrib = attribs != null ? node.Attributes["Text"] : null;
                var info = node.Name + (textAttrib != null ? " (Text=\"" + textAttrib.Value + "\")" : "");

                var iconAttrib = attribs != null ? node.Attributes["Icon"] : null;
                var ttipAttrib = attribs != null ? node.Attributes["ToolTip"] : null;
                // Matching is by substring, so a namespace prefix such as local: in front of the
                // type name still matches.
                if (node.Name.Contains(typeof(RSARibbonToggleButton).Name) || node.Name.Contains(typeof(CustomRibbonToggleButton).Name) ||
                    node.Name.Contains(typeof(RSARibbonButton).Name) || node.Name.Contains(typeof(RSARibbonSplitButton).Name))
                {
                    if (iconAttrib == null)
                        throw new FormatException(info + ": \"Icon\" attribute must be set.\r\n\r\nSee: " + parentName);
                }
                // Because "RibbonButton" occurs inside RSARibbonButton and "RibbonToggleButton"
                // inside both derived toggle names, those two terms cover them;
                // RSARibbonSplitButton matches only its own term. Either Text or ToolTip is
                // enough.
                if (node.Name.Contains(typeof(RibbonButton).Name) || node.Name.Contains(typeof(RibbonToggleButton).Name) ||
                    node.Name.Contains(typeof(RSARibbonToggleButton).Name) || node.Name.Contains(typeof(CustomRibbonToggleButton).Name) ||
                    node.Name.Contains(typeof(RSARibbonButton).Name) || node.Name.Contains(typeof(RSARibbonSplitButton).Name))
                if (ttipAttrib == null && textAttrib == null)
                            throw new FormatException(info + ": \"Text or Tooltip\" attribute must be set.\r\n\r\nSee: " + parentName);
                XmlNodeList children = node.ChildNodes;
                // Recurses into every child, including text nodes, whose empty child lists end the
                // recursion.
                ValidateXMLNodes(children, parentName + " -> " + node.Name + (titleAttrib != null ? " (Title=\"" + titleAttrib.Value + "\")" : textAttrib != null ? " (Text=\"" + textAttrib.Value + "\")" : ""));
            }
        }
        /// <summary>
        /// Reads the resource twice. LoadComponent builds the object graph first, then the raw
        /// stream is parsed as XML and validated, so a FormatException propagates before the object
        /// is returned.
        /// </summary>
        public static object LoadValidateXaml(string xamlFileName)
        {
            var uri = new Uri("/BelnelioRibbon;component/Ribbon/" + xamlFileName, UriKind.Relative);
            var cont = Application.LoadComponent(uri);
            XmlDocument xmldoc = new XmlDocument();
            string res = new System.IO.StreamReader(Application.GetResourceStream(uri).Stream).ReadToEnd();

            xmldoc.LoadXml(res);

            // Validation starts at the root's children, so the root element itself is not checked.
            ValidateXMLNodes(xmldoc.DocumentElement.ChildNodes, xamlFileName);
            return cont;
        }
        /// <summary>
        /// Each call subscribes the handlers again and appends another copy of every tab, so this
        /// is meant to run once. Tabs are appended in file order.
        /// </summary>
        public void LoadRibbon()
        {
            SizeChanged += RobotRibbonControl_SizeChanged;
            GotKeyboardFocus += OnKeyboardFocus;
            KeyDown += OnKeyDown;
            // All nine files are loaded and validated before any tab is added, so a
            // FormatException in any file leaves Tabs unchanged, although the three handlers above
            // are already attached.
            var modelTabView = LoadValidateXaml("modelTabView.xaml") as RibbonControl;
            var loadsTab = LoadValidateXaml("loadsTab.xaml") as RibbonControl;
            var analysisTab = LoadValidateXaml("analysisTab.xaml") as RibbonControl;
            var resultsTab = LoadValidateXaml("resultsTab.xaml") as RibbonControl;
            var designTab = LoadValidateXaml("designTab.xaml") as RibbonControl;
            var documentsTab = LoadValidateXaml("documentsTab.xaml") as RibbonControl;
            var viewTab = LoadValidateXaml("view_tab.xaml") as RibbonControl;
            var toolsTab = LoadValidateXaml("toolsTab.xaml") as RibbonControl;
            var learnShareTab = LoadValidateXaml("learnShareTab.xaml") as RibbonControl;
            
            // OffsetTabs is the inverse of the menu bar's visibility;
            // QuickAccessToolBar_PropertyChanged keeps it in step afterwards.
            OffsetTabs = !ComponentManager.QuickAccessToolBar.IsMenuBarVisible;

            // Only model and results tabs get the deactivation handler that clears merged
            // contextual tabs.
            foreach (var tab in modelTabView.Tabs)
            {
                tab.Deactivated += HandleDeactivation;
                Tabs.Add(tab);
            }
            foreach (var tab in loadsTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in analysisTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in resultsTab.Tabs)
            {
                tab.Deactivated += HandleDeactivation;
                Tabs.Add(tab);
            }
            foreach (var tab in designTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in documentsTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in viewTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in toolsTab.Tabs)
            {
                Tabs.Add(tab);
            }
            foreach (var tab in learnShareTab.Tabs)
            {
                Tabs.Add(tab);
            }

            if (ComponentManager.QuickAccessToolBar != null)
            {
                ComponentManager.QuickAccessToolBar.PropertyChanged += QuickAccessToolBar_PropertyChanged;
                // With multi-step undo and redo off, the default undo and redo items are renamed
                // to the R3D:-prefixed ids used for host commands elsewhere in this file.
                ComponentManager.QuickAccessToolBar.MultipleRedo = false;
                ComponentManager.QuickAccessToolBar.MultipleUndo = false;
                foreach (var item in ComponentManager.QuickAccessToolBar.Items)
                {
                    if (item.Id == "ID_Undo")
                        item.Id = "R3D:IDM_OU1_UND";
                    if (item.Id == "ID_Redo")
                        item.Id = "R3D:IDM_OU1_RED";
                }
                foreach (var item in ComponentManager.QuickAccessToolBar.CustomizeCommands)
                {
                    // Shows the menu-bar entry in the toolbar's customize menu, through which
                    // IsMenuBarVisible, and with it OffsetTabs, can change.
                    if (item.Id == "ID_ShowMenuBarCommand")
                        item.IsVisible = true;
                }
            }
            // Tooltip content is attached lazily, on an item's first tooltip opening, rather than
            // at load time.
            ComponentManager.ToolTipOpened += ComponentManager_ToolTipOpened;
            ComponentManager.ToolTipSettings.IsVideoToolClipAutoPlayEnabled = true;
            ComponentManager.PropertyChanged += ComponentManager_PropertyChanged;
            if (ComponentManager.ApplicationMenu != null)
            {
                // Menu content and recent files are rebuilt on every opening rather than here.
                ComponentManager.ApplicationMenu.Opening += ApplicationMenu_Opening;
                ComponentManager.ApplicationMenu.Closing += ApplicationMenu_Closing;
            }
        }

        void QuickAccessToolBar_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsMenuBarVisible")
            {
                OffsetTabs = !ComponentManager.QuickAccessToolBar.IsMenuBarVisible;
            }
        }

        /// <summary>
        /// Gives a contextual tab the blue tab theme that matches the current theme and paints
        /// every panel and slide-out with one shared brush: RGB 70,76,83 in the dark theme and
        /// 217,241,255 otherwise. Any theme other than Dark takes the light branch.
        /// </summary>
        void addContextualTheme(Autodesk.Windows.RibbonTab tab)
        {
            System.Windows.Media.SolidColorBrush backgroundColor;
            if (ComponentManager.CurrentTheme == Themes.Dark)
            {
                tab.Theme = TabThemes.CustomThemes["DarkBlue"];
                backgroundColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(70, 76, 83)); //Panel.CustomPanelBackground
            }
            else
            {
                tab.Theme = TabThemes.CustomThemes["LightBlue"];
                backgroundColor = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(217, 241, 255));
            }

            foreach (RibbonPanel panel in tab.Panels)
            {
                panel.CustomPanelBackground = backgroundColor;
                panel.CustomSlideOutPanelBackground = backgroundColor;
            }
        }
        /// <summary>
        /// On a theme switch, recolors the contextual tabs still in Tabs and raises change notices
        /// for both image properties. Every binding made by BindImagesToIcon, and any binding on
        /// StatusBarImages, then reads its indexer again and gets the new %theme% suffix.
        /// </summary>
        void ComponentManager_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentTheme")
            {
                for (var j = Tabs.Count - 1; j >= 0; j--)
                {
                    var t = Tabs[j];
                    if (t.IsContextualTab)
                    {
                        addContextualTheme(t);
                    }
                }
                UIBindingManager.ImageSources.NotifyPropertyChanged("Images");
                UIBindingManager.ImageSources.NotifyPropertyChanged("StatusBarImages");
            }
        }

        /// <summary>
        /// Runs only on an item's first tooltip opening. If the tooltip dictionary holds a
        /// RibbonToolTip under the item's Id, that entry replaces the item's ToolTip.
        /// ResolveToolTip is called either way, so items without an entry resolve their own
        /// ToolTip.
        /// </summary>
        void ComponentManager_ToolTipOpened(object sender, EventArgs e)
        {
            RibbonItemToolTipEventArgs eventArgs = e as RibbonItemToolTipEventArgs;
            if (eventArgs != null)
            {
                RibbonItem item = eventArgs.Item;
                if (item != null)
                {
                    if (eventArgs.IsFirstTime)
                    {
                        if (toolTips != null && item.Id != null && toolTips.Contains(item.Id))
                        {
                            RibbonToolTip toolTipContent = toolTips[item.Id] as RibbonToolTip;
                            if (toolTipContent != null)
                            {
                                item.ToolTip = toolTipContent;
                            }
                        }
                        item.ResolveToolTip();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a recent-file entry from disk metadata. Any exception, such as FileInfo.Length on
        /// a file that is no longer present, gives null, and the caller skips it.
        /// </summary>
        static DocumentItem CreateDocumentItem(string file)
        {
            try
            {
                var document = new DocumentItem
                {
                    Tag = file,
                    FullName = file,
                    Text = System.IO.Path.GetFileName(file),
                    LastWriteTime = System.IO.File.GetLastWriteTime(file),
                    LastAccessTime = System.IO.File.GetLastAccessTime(file)
                };
                var fileInfo = new System.IO.FileInfo(file);
                document.FileSize = (ulong)fileInfo.Length;
                return document;
            }
            catch
            {
                // Best effort. Sometimes stuff goes wrong.
            }
            return null;
        }

        static void ApplicationMenu_Closing(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reloads the menu XAML on each opening, so the recent list is always rebuilt from
        /// scratch. Asks the host for slots 0 to 15 and skips null, empty and unreadable entries;
        /// three valid paths therefore give three entries, in slot order.
        /// </summary>
        static void ApplicationMenu_Opening(object sender, EventArgs e)
        {
            var menu = ComponentManager.ApplicationMenu;

            menu.MenuContent = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/applicationButton.xaml", UriKind.Relative)) as MenuContent;
            menu.MenuContent.RecentDocuments.Clear();
            for (var i = 0; i < 16; i++)
            {
                string file = Module.HostApplicationServices.GetRecentDocument(i);
                if (!string.IsNullOrEmpty(file))
                {
                    var document = CreateDocumentItem(file);
                    if (document != null)
                        menu.MenuContent.RecentDocuments.Add(document);
                }
            }
        }
        /// <summary>
        /// Raises Moved only when at least one handler is subscribed.
        /// </summary>
        public void HostWindowMoved()
        {
            if (Moved != null)
            {
                Moved.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// Passes the host window's new size to ribbon listeners through HostSizeChanged.
        /// </summary>
        public void HostWindowResized(Size size)
        {
            if (HostSizeChanged != null)
            {
                HostSizeChanged.Invoke(this, new RibbonHostWindowSizeEventArgs(size));
            }
        }
        /// <summary>
        /// Adds or removes a contextual tab set loaded from name + "View.xaml". Removing drops the
        /// one tab that FindTab(name) returns and gives null. Adding does nothing if that tab is
        /// already present; otherwise it themes and appends every tab in the file and returns the
        /// loaded control. For example, ToggleView("editTool", true) loads editToolView.xaml on the
        /// first call and returns null on a second.
        /// </summary>
        public RibbonControl ToggleView(string name, bool append)
        {
            RibbonTab ribbonTab = null;
            ribbonTab = FindTab(name);
            if (append == false)
            {
                if (ribbonTab != null)
                    Tabs.Remove(ribbonTab);
            }
            else if (ribbonTab == null)
            {
                // Loaded directly, so LoadValidateXaml's attribute checks don't run for these
                // files.
                var viewTab = Application.LoadComponent(new Uri("/BelnelioRibbon;component/Ribbon/" + name + "View.xaml", UriKind.Relative)) as RibbonControl;
                foreach (RibbonTab tab in viewTab.Tabs)
                {
                    addContextualTheme(tab);
                    Tabs.Add(tab);
                }
                return viewTab;
            }
            return null;
        }
		/// <summary>
		/// Shows or hides the edit-tool contextual tab. Only when a new tab set was just created is
		/// every panel titled with properties.Name, and its Drag and Angle items made visible when
		/// the matching property is non-null. Removal, or a tab that is already present, returns
		/// early and changes nothing.
		/// </summary>
		public void ToggleView(bool append, CustomContextType type, CutomEditToolProperties properties)
        {
            var viewTab = ToggleView("editTool", append);
            if (viewTab == null)
                return;
            foreach (RibbonTab tab in viewTab.Tabs)
            {
                foreach (RibbonPanel panel in tab.Panels)
                {
                    panel.Source.Title = properties.Name;
                    if (properties.Drag != null)
                    {
                        RibbonItem ri = panel.FindItem("Drag");
                        if (ri != null)
                            ri.IsVisible = true;
                    }
                    if (properties.Angle != null)
                    {
                        RibbonItem ri = panel.FindItem("Angle");
                        if (ri != null)
                            ri.IsVisible = true;
                    }
                }
            }
        }		
    }
    //The things below are required to load Images via XAML using the bindings in this file.
    public class ImageSources : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyPropertyChanging
    {
        /// <summary>
        /// Both sources are static, so every ImageSources instance hands out the same objects; the
        /// theme is applied when their indexers are read, not stored.
        /// </summary>
        static ThemedImageStatusBarSource mThemedImageStatusBarSource = new ThemedImageStatusBarSource();
        static ThemedImageSource mThemedImageSource = new ThemedImageSource();

        /// <summary>
        /// Outside this assembly the shared instance is reached through
        /// UIBindingManager.ImageSources.
        /// </summary>
        internal ImageSources()
        {
        }

        public ThemedImageSource Images
        {
            get { return mThemedImageSource; }
        }
        public ThemedImageStatusBarSource StatusBarImages
        {
            get { return mThemedImageStatusBarSource; }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Called with "Images" or "StatusBarImages" after a theme change, which makes bindings on
        /// those paths re-evaluate.
        /// </summary>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        private void NotifyPropertyChanging(string propertyName)
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, new System.ComponentModel.PropertyChangingEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Turns an image name with placeholders into a relative resource Uri for the current theme.
    /// </summary>
    public class ThemedImageUri
    {
        /// <summary>
        /// Returns an image uri based on theme
        /// </summary>
        /// <value>value is the name of the image</value>
        /// <returns></returns>
        public Uri this[string value]
        {
            get
            {
                Uri uri;
                GetImageSource(value, out uri);
                return uri;
            }
        }

        protected void GetImageSource(string str, out Uri uri)
        {
            // Without a state argument, %onoff% always becomes off.
            GetImageSource(str, out uri, false);
        }

        /// <summary>
        /// Example: "grid_%onoff%_16%theme%.ico" with the dark theme and on gives
        /// "/BelnelioRibbon;component/Ribbon/Images/grid_on_16_dark.ico". With the light theme and
        /// off it gives ".../grid_off_16.ico".
        /// </summary>
        protected void GetImageSource(string str, out Uri uri, bool on)
        {
            if (ComponentManager.CurrentTheme == Themes.Dark)
            {
                str = str.Replace("%theme%", "_dark");
            }
            else
            {
                str = str.Replace("%theme%", "");
            }
            str = str.Replace("%onoff%", (on ? "on" : "off"));

            // Names that already contain a component path, such as those built by
            // BindImagesToIcon, are kept as they are; the check ignores case.
            if (!str.ToLower().Contains(";component"))
            {
                str = "/BelnelioRibbon;component/Ribbon/Images/" + str;
            }

            uri = new Uri(str, UriKind.Relative);
        }
    }

    /// <summary>
    /// Each property asks the host whether its command is Checked and returns the on or off icon
    /// for the current theme.
    /// </summary>
    public class ThemedImageStatusBarSource : ThemedImageUri
    {
        Uri GetUri(string image, string command)
        {
            Uri uri;
            // A state of Enabled|Checked is 3, and 3 & 2 equals 2, so the icon is on; Enabled
            // alone is 1, 1 & 2 equals 0, so it is off. With the dark theme and on, Grid gives
            // grid_on_16_dark.ico.
            bool on = (Module.HostApplicationServices.CanExecuteCommand(command) & CommandStates.Checked) == CommandStates.Checked;
            GetImageSource(image, out uri, on);
            return uri;
        }

        /// <summary>
        /// Computed on each read, so these properties follow host state only when a StatusBarImages
        /// notice makes bindings read them again.
        /// </summary>
        public Uri LoadSymbols { get { return GetUri("load_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_LDS1"); } }
        public Uri LoadDescriptions { get { return GetUri("load_description_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_LDV"); } }
        public Uri FiniteElements { get { return GetUri("finite_element_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_FEM"); } }
        public Uri PanelInteriors { get { return GetUri("panel_interior_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_PAI"); } }
        public Uri LocalSystems { get { return GetUri("local_system_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_LOC"); } }
        public Uri SectionShapes { get { return GetUri("section_%onoff%_16%theme%.ico", "R3D:IDM_OLD_PRO"); } }
        public Uri SupportSymbols { get { return GetUri("support_%onoff%_16%theme%.ico", "R3D:IDM_OLD_APP"); } }
        public Uri PanelDescriptions { get { return GetUri("panel_description_%onoff%_16%theme%.ico", "R3D:IDM_OLD1_PAN"); } }
        public Uri NodeNumbers { get { return GetUri("node_number_%onoff%_16%theme%.ico", "R3D:IDM_OLD_NOE"); } }
        public Uri BarNumbers { get { return GetUri("bar_number_%onoff%_16%theme%.ico", "R3D:IDM_OLD_ELE"); } }
        public Uri Grid { get { return GetUri("grid_%onoff%_16%theme%.ico", "R3D:IDM_OUT_OPT_ARE"); } }
        public Uri OrthoMode { get { return GetUri("ortho_%onoff%_16%theme%.ico", "R3D:IDM_GRID_ORTHO_MODE"); } }
    }

    public class ThemedImageSource : ThemedImageUri
    {
        /// <summary>
        /// Returns an image source based on theme
        /// </summary>
        /// <value>value is the name of the image</value>
        /// <returns></returns>
        public System.Windows.Media.ImageSource this[string value]
        {
            get
            {
                // Builds a new BitmapImage from the themed Uri on every read.
                return new System.Windows.Media.Imaging.BitmapImage(base[value]);
            }
        }
    }

    public class UIBindingManager
    {

        /// <summary>
        /// Created on first access to ImageSources and then shared by every binding.
        /// </summary>
        private static ImageSources imageSources;
        
        public static ImageSources ImageSources
        {
            get
            {
                if (imageSources == null)
                {
                    imageSources = new ImageSources();
                }
                return imageSources;
            }
        }

        /// <summary>
        /// For icon "save" the path is
        /// "Images[/BelnelioRibbon;component/Ribbon/Images/save_16%theme%.ico]". %theme% stays in the
        /// binding path and is resolved by the indexer on each read.
        /// </summary>
        public static void BindImagesToIcon(RibbonItem item, string icon)
        {
            // Binds the _16 file to the small image and the _32 file to the large one, both
            // sourced from the shared ImageSources, so theme notices refresh them.
            System.Windows.Data.Binding ImageBinding = new System.Windows.Data.Binding("Images[/BelnelioRibbon;component/Ribbon/Images/" + icon + "_16%theme%.ico]");
            ImageBinding.Source = ImageSources;
            item.ImageBinding = ImageBinding;
            System.Windows.Data.Binding LargeImageBinding = new System.Windows.Data.Binding("Images[/BelnelioRibbon;component/Ribbon/Images/" + icon + "_32%theme%.ico]");
            LargeImageBinding.Source = ImageSources;
            item.LargeImageBinding = LargeImageBinding;
        }
    }

    /// <summary>
    /// Setting Icon binds both image sizes at once; the XAML validator requires Icon on this class
    /// and on the two classes below.
    /// </summary>
    public class RSARibbonSplitButton : RibbonSplitButton
    {
        private string icon;
        public string Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                UIBindingManager.BindImagesToIcon(this, icon);
            }
        }
        public static readonly DependencyProperty IcoProperty = DependencyProperty.RegisterAttached("Icon", typeof(string), typeof(RSARibbonSplitButton), new PropertyMetadata());
    }
    /// <summary>
    /// Same Icon behavior as RSARibbonSplitButton, for a toggle button.
    /// </summary>
    public class RSARibbonToggleButton : RibbonToggleButton
    {
        private string icon;
        public string Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                UIBindingManager.BindImagesToIcon(this, icon);
            }
        }
        public static readonly DependencyProperty IcoProperty = DependencyProperty.RegisterAttached("Icon", typeof(string), typeof(RSARibbonToggleButton), new PropertyMetadata());
    }
    /// <summary>
    /// Same Icon behavior as RSARibbonSplitButton, for a plain button.
    /// </summary>
    public class RSARibbonButton : RibbonButton
    {
        private string icon;
        public string Icon
        {
            get
            {
                return icon;
            }
            set
            {
                icon = value;
                UIBindingManager.BindImagesToIcon(this, icon);
            }
        }
        public static readonly DependencyProperty IcoProperty = DependencyProperty.RegisterAttached("Icon", typeof(string), typeof(RSARibbonButton), new PropertyMetadata());
    }
}
