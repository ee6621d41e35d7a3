/*
 * Builds the host application's extension buttons from the installed module records. OnStartup
 * loads settings and module data through PrepareData, groups the records into categories with
 * CreateInternalItems, and turns those into pulldown and push button descriptions with
 * CreateUIItems. It then lays them out either by tab and panel (GroupUIItems plus the tab-based
 * CreateUI) or in a single tab. Real UI objects are made only by the virtual On* hooks that a
 * derived class overrides, and a hook hands what it made back through lastCreatedUIObject.
 * Context, setRef, ModulesDict, ModulesKeys, Categories and Tabs are shared state filled in that
 * order during startup, so UpdateSettings and OnShutdown depend on a completed OnStartup.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Media.Imaging;

using Autodesk.Common;
using Autodesk.REX.Framework;
using REX.Manager;
using REX.Common;
using REX.Common.Manager;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

namespace REX.Common.Start
{
    /// <summary>
    /// Template for the startup sequence: the layout logic lives here, and everything that touches
    /// the host UI is left to overridable hooks.
    /// </summary>
    public class REXStartProxy
    {
        /// <summary>
        /// Host context. PrepareData reads it at once for settings and culture, OnShutdown reads
        /// its engine, and it is passed by ref to REXController.GetProductName when building module
        /// image paths; a derived class supplies it in OnSetContext.
        /// </summary>
        protected REXContext Context;
        protected string Message;
        /// <summary>
        /// Created anew on every PrepareData call and its watch process is started there; every
        /// GetBitmap lookup and module assembly path is resolved through it, so image lookups work
        /// only after PrepareData has run.
        /// </summary>
        protected Settings setRef;

        /// <summary>
        /// Switched to Manage while CreateSystemUI emits the manager, modifier, remover and
        /// preferences buttons, and back to Module for module buttons, so hooks can tell which kind
        /// of button they are making.
        /// </summary>
        protected CreateContextType CreateContext;

        /// <summary>
        /// True only while OnConfigure is running its call to OnStartup.
        /// </summary>
        protected bool IsConfiguring = false;

        protected bool OpenPlatform = true;
        protected bool InCategories = true;
        /// <summary>
        /// When true, the single-tab layout makes one panel per category instead of one shared
        /// strModules panel of pulldowns, and the tab title is taken from a category description.
        /// </summary>
        protected bool PanelAsCategory = false;
        /// <summary>
        /// When true, CreateUIItems turns the background colour RGB (212, 208, 200) transparent in
        /// module images whose path contains .bmp or .jpg; other formats are left as loaded.
        /// </summary>
        protected bool MakeTransparent = true;
        /// <summary>
        /// When true, every external module goes into one shared group stored under the key
        /// "External" instead of into its own category.
        /// </summary>
        protected bool ExternalAsCategory = true;

        /// <summary>
        /// Default tab title; OnStartup compares menuName against it to tell whether a category
        /// description has already replaced it.
        /// </summary>
        protected static string MENU_NAME = "Extensions";
        protected static string MENU_NAME_ADSK = "Autodesk Revit Extensions";
        protected static string MENU_NAME_EXTERNAL = "External Extensions";

        /// <summary>
        /// Categories by category name, plus the optional "External" group; rebuilt by
        /// CreateInternalItems on each startup.
        /// </summary>
        protected Dictionary<string, InternalCategory> Categories;
        /// <summary>
        /// All module records read from the modules XML. PrepareData fills it together with
        /// ModulesKeys, and OnStartup stops if either is null or empty.
        /// </summary>
        protected Dictionary<string, REXManagerXMLItem> ModulesDict;
        protected List<string> ModulesKeys;

        /// <summary>
        /// List of names of modules which were part of assembly updater
        /// </summary>
        private Dictionary<string, string> updaterModules;

        /// <summary>
        /// Handoff slot between hooks and builder. CreateUI reads it after OnCreatePanel,
        /// OnCreatePulldownButton and OnCreateButton and stores the value in PanelObject or
        /// ButtonObject. It is cleared only before each panel, so a hook that does not set it
        /// leaves the previous value to be read.
        /// </summary>
        protected object lastCreatedUIObject;

        /// <summary>
        /// List of names of modules which were part of assembly updater
        /// </summary>
        public Dictionary<string, string> UpdaterModules
        {
            // Null until CreateInternalItems meets the first module flagged Updater. Keys are
            // module keys; values are "Category - Description" when the module has a category,
            // else just its description.
            get
            {
                return updaterModules;
            }
        }

        /// <summary>
        /// Defaults are a big-button limit of 6 and a system area with manager, modifier and
        /// remover but no preferences. UIGrouping off selects the single-tab layout. Shared
        /// assemblies are initialised before any module can be loaded.
        /// </summary>
        public REXStartProxy()
        {
            this.BigButtonsLimit = 6;
            this.ShowComponents = UIComponents.Manager | UIComponents.Modifier | UIComponents.Remover;
            this.UIGrouping = false;

            REXSharedAssemblies.Initialize();
        }

        /// <summary>
        /// Loads the assembly from the given file path, creates Class by its parameterless
        /// constructor and calls the method named Method with no arguments by reflection,
        /// discarding its return value. Returns true when the call completes. Returns false, after
        /// logging, when CreateInstance yields null or when loading, creating or calling throws.
        /// </summary>
        protected bool RunClass(string Assembly, string Class, string Method)
        {
            try
            {
                Assembly asb = System.Reflection.Assembly.LoadFrom(Assembly);
                object? oAct = asb.CreateInstance(Class);
                if (oAct == null)
                {
                    REXLogger.Set("");
                    REXLogger.Log(REXLogger.Level.Error, "REX create class error: (" + Assembly + "/" + Class + "/" + Method + ")");
                    return false;
                }

                Type oActType = oAct.GetType();

                // An exception raised inside the invoked method arrives wrapped in
                // TargetInvocationException and is logged by the catch below.
                object oResult = oActType.InvokeMember(Method, // Method name
                                System.Reflection.BindingFlags.InvokeMethod,
                                null,
                                oAct,
                                null);

                return true;
            }
            catch (Exception e)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Error, "REX create class error: (" + Assembly + "/" + Class + "/" + Method + ") " + e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// Probes four places under the configuration path and returns the first file that exists,
        /// in this order: Resources\name.png, Resources\Categories\name.png, Icons\name.bmp,
        /// Resources\name.bmp. Returns an empty string when none exists, which callers treat as no
        /// image. Example: "Manager" finds Resources\Manager.png before any .bmp of the same name.
        /// </summary>
        protected string GetBitmap(string name)
        {
            string path;

            path = setRef.getConfigurationPath() + "\\Resources\\" + name + ".png";
            if (File.Exists(path) == true)
                return path;

            path = setRef.getConfigurationPath() + "\\Resources\\Categories\\" + name + ".png";
            if (File.Exists(path) == true)
                return path;

            path = setRef.getConfigurationPath() + "\\Icons\\" + name + ".bmp";
            if (File.Exists(path) == true)
                return path;

            path = setRef.getConfigurationPath() + "\\Resources\\" + name + ".bmp";
            if (File.Exists(path) == true)
                return path;

            return "";
        }

        /// <summary>
        /// The small variant only appends "_small" before probing, so "external" becomes
        /// "external_small"; this overload does not fall back to the plain name.
        /// </summary>
        protected string GetBitmap(string name, bool small)
        {
            if (small == true) name = name + "_small";
            return GetBitmap(name);
        }

        /// <summary>
        /// Tooltip images use the suffix "_tooltip" with the same four-place search, so "Modify"
        /// looks for Modify_tooltip.png first.
        /// </summary>
        protected string GetBitmapTootltip(string name)
        {
            name = name + "_tooltip";
            return GetBitmap(name);
        }

        protected string GetImageSourceTooltipPath(string name)
        {
            return GetBitmapTootltip(name);
        }

        protected string GetImageSourcePath(string name)
        {
            return GetImageSourcePath(name, false);
        }

        /// <summary>
        /// For a small image, tries name_small first and falls back to the plain name if nothing is
        /// found; a large request tries only the plain name. Example: ("Modify", true) returns
        /// Resources\Modify_small.png if present, else whatever GetBitmap("Modify") finds, which
        /// may be empty.
        /// </summary>
        protected string GetImageSourcePath(string name, bool small)
        {
            string path = "";
            if (small == true) path = GetBitmap(name, true);
            if (String.IsNullOrEmpty(path)) path = GetBitmap(name);

            return path;
        }

        #region Override Methods

        /// <summary>
        /// Hook for the base name of the DLL that CreateSystemUI points the system buttons at; it
        /// also forms the class names "REX.&lt;name&gt;.Manager" and so on. The base returns an
        /// empty name.
        /// </summary>
        protected virtual string OnGetAssemblyName()
        {
            return "";
        }

        /// <summary>
        /// Hook for localized text by key, such as strExternal, strManager or strModules; the base
        /// returns empty text, so labels stay empty unless it is overridden.
        /// </summary>
        protected virtual string OnGetText(string Name)
        {
            return "";
        }

        /// <summary>
        /// First step of OnStartup. An override must set Context here, because PrepareData
        /// dereferences it at once.
        /// </summary>
        protected virtual void OnSetContext()
        {
        }

        /// <summary>
        /// Returning false makes OnStartup skip all UI creation, including OnEndUI, yet still
        /// report success.
        /// </summary>
        protected virtual bool OnBeginUI()
        {
            return true;
        }

        protected virtual void OnEndUI()
        {
        }

        protected virtual void OnCreateTab(string Name)
        {
        }

        protected virtual void OnCreatePanel(string Name)
        {
        }

        protected virtual void OnCreatePanel(string Name, string InsertPanel)
        {
        }

        /// <summary>
        /// The builder calls only the overloads with the isExternal and isItems flags; the base
        /// versions drop those flags and forward to the shorter overloads, so a derived class may
        /// override at either level.
        /// </summary>
        protected virtual void OnCreatePanel(string Name, bool isExternal, bool isItems)
        {
            OnCreatePanel(Name);
        }

        protected virtual void OnCreatePanel(string Name, string InsertPanel, bool isExternal, bool isItems)
        {
            OnCreatePanel(Name, InsertPanel);
        }

        /// <summary>
        /// Parent is null for a top-level button, or the category pulldown the button belongs to.
        /// </summary>
        protected virtual void OnCreateButton(ButtonData Parent, ButtonData Button)
        {
        }

        protected virtual void OnCreatePulldownButton(ButtonData Parent, ButtonData Button)
        {
        }

        /// <summary>
        /// Receives two or three category buttons, with Button3 null for two. Returning null makes
        /// CreateUI add no child buttons and skip OnCreateStackedButtonFinally for that group. A
        /// non-null list is indexed by position and each entry is cast to PulldownButton, so it
        /// needs at least as many PulldownButton entries as buttons passed in.
        /// </summary>
        protected virtual List<ButtonData> OnCreateStackedButton(ButtonData Parent, ButtonData Button1, ButtonData Button2, ButtonData Button3)
        {
            return null;
        }

        /// <summary>
        /// Called once per stack in the single-tab layout, after all child buttons of that stack
        /// have been created; also called for a lone leftover pulldown.
        /// </summary>
        protected virtual void OnCreateStackedButtonFinally(List<ButtonData> Buttons)
        {
        }

        protected virtual void OnCreateSeparator(ButtonData Parent)
        {
        }

        #endregion

        #region Custom Styles

        /// <summary>
        /// Bit flags combined in ShowComponents; CreateSystemUI tests each bit on its own, so any
        /// mix is allowed.
        /// </summary>
        [Flags]
        protected enum UIComponents
        {
            Manager = 1,
            Modifier = 2,
            Remover = 4,
            Preferences = 8
        }

        #endregion

        /// <summary>
        /// Runs the whole startup with IsConfiguring set so overrides can tell a reconfiguration
        /// from the first start; OnStartup catches its own exceptions, so the flag is cleared
        /// afterwards.
        /// </summary>
        public virtual bool OnConfigure()
        {
            IsConfiguring = true;
            bool result = OnStartup();
            IsConfiguring = false;
            return result;
        }

        /// <summary>
        /// Turns the first space into a newline to give a two-line label. Text with no space, or
        /// whose first space is at index 0, is returned unchanged. Example: "Control Panel" becomes
        /// "Control\nPanel", and "A B C" becomes "A\nB C".
        /// </summary>
        protected string LineBreakOnFirstSpace(string text)
        {
            int index = text.IndexOf(" ");
            if (index > 0)
            {
                return text.Remove(index, 1).Insert(index, "\n");
            }
            else
            {
                return text;
            }
        }

        protected enum CreateContextType
        {
            Manage,
            Module
        }

        /// <summary>
        /// In the single-tab layout, fewer categories than this value, or a value below 1, gives
        /// each category its own pulldown; otherwise categories are packed into stacks of up to
        /// three.
        /// </summary>
        protected int BigButtonsLimit { get; set; }
        protected UIComponents ShowComponents { get; set; }
        protected bool GroupInPanels { get; set; }
        /// <summary>
        /// True lays out by the TabId and PanelId of each category record through GroupUIItems;
        /// false builds one tab through the single-tab CreateUI.
        /// </summary>
        protected bool UIGrouping { get; set; }
        /// <summary>
        /// Filled only by the grouped layout; UpdateSettings iterates it, so it needs grouped
        /// startup to have run.
        /// </summary>
        protected List<InternalTab> Tabs { get; set; }

        /// <summary>
        /// A category record with its modules keyed by FullDescription, so only the first of two
        /// modules with the same full description is kept. Category is null for the shared External
        /// group.
        /// </summary>
        protected class InternalCategory
        {
            public REXManagerXMLItem Category;
            public Dictionary<string, REXManagerXMLItem> Items = new Dictionary<string, REXManagerXMLItem>();

            public InternalCategory()
            {
            }
        }

        /// <summary>
        /// UI-neutral description of a button handed to the hooks; ButtonObject is free for
        /// whatever UI object a hook makes for it.
        /// </summary>
        protected class ButtonData
        {
            public object ButtonObject;


            public BitmapSource TooltipImage;
            public BitmapSource Image;
            public BitmapSource LargeImage;
            public string ImagePath;
            public string LargeImagePath;
            public string TooltipImagePath;

            public string HelpPath;
            public string HelpType;

            /// <summary>
            /// Depending on the constructor, either Assembly and Class (a runnable module) or
            /// Method is filled; the other stays empty.
            /// </summary>
            public string Id = "", Name = "", Text = "", Tooltip = "", Assembly = "", Class = "", Method = "";

            public REXManagerXMLItem ManagerItem;

            private bool largeImageOnly = true;

            /// <summary>
            /// Assembly and Class constructors differ from Method constructors only by parameter
            /// count: nine against eight, and eleven against ten. That count is what picks the
            /// overload.
            /// </summary>
            public ButtonData(string Id, string Name, string Text, string Tooltip, string Assembly, string Class, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                this(Id, Name, Text, Tooltip, Assembly, Class, ImagePath, LargeImagePath, TooltipImagePath, "", "")
            {
            }
            public ButtonData(string Id, string Name, string Text, string Tooltip, string Method, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                this(Id, Name, Text, Tooltip, Method, ImagePath, LargeImagePath, TooltipImagePath, "", "")
            {
            }

            /// <summary>
            /// Images are loaded at once from the three paths, and the paths are kept as well.
            /// CreateUIItems checks the image fields for null afterwards and substitutes module
            /// icons.
            /// </summary>
            public ButtonData(string Id, string Name, string Text, string Tooltip, string Assembly, string Class, string ImagePath, string LargeImagePath, string TooltipImagePath, string HelpType, string HelpPath)
            {
                this.Id = Id;
                this.Name = Name;
                this.Text = Text;
                this.Tooltip = Tooltip;
                this.Class = Class;
                this.Assembly = Assembly;
                this.Image = Common.Tools.Drawing.BitmapConvert.CreateImageSource16x16(ImagePath);
                this.LargeImage = Common.Tools.Drawing.BitmapConvert.CreateImageSource32x32(LargeImagePath);
                this.TooltipImage = Common.Tools.Drawing.BitmapConvert.CreateImageSource(TooltipImagePath);

                this.ImagePath = ImagePath;
                this.LargeImagePath = LargeImagePath;
                this.TooltipImagePath = TooltipImagePath;

                this.HelpType = HelpType;
                this.HelpPath = HelpPath;
            }
            /// <summary>
            /// Method variant: Assembly and Class keep their empty defaults.
            /// </summary>
            public ButtonData(string Id, string Name, string Text, string Tooltip, string Method, string ImagePath, string LargeImagePath, string TooltipImagePath, string HelpType, string HelpPath)
            {
                this.Id = Id;
                this.Name = Name;
                this.Text = Text;
                this.Tooltip = Tooltip;
                this.Method = Method;
                this.Image = Common.Tools.Drawing.BitmapConvert.CreateImageSource16x16(ImagePath);
                this.LargeImage = Common.Tools.Drawing.BitmapConvert.CreateImageSource32x32(LargeImagePath);
                this.TooltipImage = Common.Tools.Drawing.BitmapConvert.CreateImageSource(TooltipImagePath);

                this.ImagePath = ImagePath;
                this.LargeImagePath = LargeImagePath;
                this.TooltipImagePath = TooltipImagePath;

                this.HelpType = HelpType;
                this.HelpPath = HelpPath;
            }

            /// <summary>
            /// Command-type records always report false whatever was stored; every other button
            /// returns the stored flag, which starts as true.
            /// </summary>
            public bool LargeImageOnly
            {
                get
                {
                    if (this.ManagerItem != null && this.ManagerItem.Type == REXManagerXMLItemType.Command)
                    {
                        return false;
                    }
                    else
                    {
                        return this.largeImageOnly;
                    }
                }
                set
                {
                    this.largeImageOnly = value;
                }
            }
        }

        /// <summary>
        /// Leaf button for a runnable module; CreateUIItems builds one per module whose assembly
        /// file exists.
        /// </summary>
        protected class PushButton : ButtonData
        {
            public PushButton(string Id, string Name, string Text, string Tooltip, string Assembly, string Class, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                base(Id, Name, Text, Tooltip, Assembly, Class, ImagePath, LargeImagePath, TooltipImagePath)
            {
            }
            public PushButton(string Id, string Name, string Text, string Tooltip, string Assembly, string Class, string ImagePath, string LargeImagePath, string TooltipImagePath, string HelpType, string HelpPath) :
                base(Id, Name, Text, Tooltip, Assembly, Class, ImagePath, LargeImagePath, TooltipImagePath, HelpType, HelpPath)
            {
            }

            public PushButton(string Id, string Name, string Text, string Tooltip, string Method, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                base(Id, Name, Text, Tooltip, Method, ImagePath, LargeImagePath, TooltipImagePath)
            {
            }

            public PushButton(string Id, string Name, string Text, string Tooltip, string Method, string ImagePath, string LargeImagePath, string TooltipImagePath, string HelpType, string HelpPath) :
                base(Id, Name, Text, Tooltip, Method, ImagePath, LargeImagePath, TooltipImagePath, HelpType, HelpPath)
            {
            }

        }

        /// <summary>
        /// Category container; the stacked layout casts the buttons returned by
        /// OnCreateStackedButton to this type.
        /// </summary>
        protected class PulldownButton : ButtonData
        {
            public PulldownButton(string Id, string Name, string Text, string Tooltip, string Assembly, string Class, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                base(Id, Name, Text, Tooltip, Assembly, Class, ImagePath, LargeImagePath, TooltipImagePath)
            {
            }

            public PulldownButton(string Id, string Name, string Text, string Tooltip, string Method, string ImagePath, string LargeImagePath, string TooltipImagePath) :
                base(Id, Name, Text, Tooltip, Method, ImagePath, LargeImagePath, TooltipImagePath)
            {
            }
        }

        /// <summary>
        /// Grouped-layout tab; Id and Name come from a category record's TabId and Tab, and panels
        /// keep first-seen order.
        /// </summary>
        protected class InternalTab
        {
            public string Id;
            public string Name;
            public List<InternalPanel> Items = new List<InternalPanel>();
        }

        /// <summary>
        /// PanelObject holds what OnCreatePanel left in lastCreatedUIObject, and UpdateSettings
        /// shows, hides and redraws through it. InsertPanelName is passed on to OnCreatePanel.
        /// </summary>
        protected class InternalPanel
        {
            public object PanelObject { get; set; }
            public string Id;
            public string Name;
            public string InsertPanelName;
            public List<InternalCategoryButton> Items = new List<InternalCategoryButton>();
        }

        /// <summary>
        /// One category: ManagerItem is the category record (null for External), Category is its
        /// pulldown description, and Items holds its module push buttons.
        /// </summary>
        protected class InternalCategoryButton
        {
            public REXManagerXMLItem ManagerItem;
            public ButtonData Category;

            public object ButtonObject { get; set; }

            public List<ButtonData> Items = new List<ButtonData>();
        }

        /// <summary>
        /// Order of work: context, module data, OnBeginUI, categories, buttons, layout, OnEndUI.
        /// Returns false when there are no modules or on any exception, which is logged; otherwise
        /// returns true, also when OnBeginUI declines or no category was built. OnEndUI runs even
        /// when there are no categories.
        /// </summary>
        public virtual bool OnStartup()
        {

            try
            {
                OnSetContext();

                PrepareData(out ModulesDict, out ModulesKeys);

                // An empty module list ends startup before OnBeginUI, so no UI hook is called.
                if (ModulesDict == null || ModulesDict.Count == 0) return false;
                if (ModulesKeys == null || ModulesKeys.Count == 0) return false;

                if (OnBeginUI() == false) return true;


                Categories = this.CreateInternalItems(ModulesDict, ModulesKeys);

                //
                // Items
                //
                if (Categories != null && Categories.Count > 0)
                {
                    // The presence of the External group is read once and passed as isExternal to
                    // every panel hook.
                    InternalCategory? External = null;
                    if (Categories.ContainsKey("External")) External = Categories["External"];

                    List<InternalCategoryButton> Items = CreateUIItems(Categories);

                    if (UIGrouping)
                    {
                        Tabs = this.GroupUIItems(Items);
                        if (Tabs != null && Tabs.Count > 0)
                        {
                            if (Tabs != null && Tabs.Count > 0)
                            {
                                // isItems is always true here because the enclosing check ensures
                                // categories exist; the system buttons join the Extensions tab
                                // only when a module keyed Extensions.ControlPanel is present.
                                this.CreateUI(Tabs, (External != null), (Categories.Keys.Count > 0), (ModulesKeys.Contains("Extensions.ControlPanel")));
                            }
                        }
                    }
                    else
                    {
                        string menuName = MENU_NAME;
                        if (PanelAsCategory)
                        {
                            // The loop breaks on the first key, so the title is the Description of
                            // whichever category enumerates first.
                            foreach (string key in Categories.Keys)
                            {
                                if (menuName == MENU_NAME)
                                {
                                    menuName = Categories[key].Category.Description;
                                    break;
                                }
                            }
                        }

                        //Create Tab
                        if (Items != null && Items.Count > 0)
                        {
                            // The tab is created only when there is at least one category button,
                            // and the system panels come before the module panels.
                            OnCreateTab(menuName);

                            if (ModulesKeys.Contains("Extensions.ControlPanel"))
                            {
                                CreateSystemUI((External != null), (Categories.Keys.Count > 0));
                            }
                            CreateUI(Items, (External != null), (Categories.Keys.Count > 0));
                        }
                    }
                }

                OnEndUI();

            }
            catch (Exception e)
            {
                REXLogger.Log(REXLogger.Level.Error, "REX startup failed: " + e.Message, e);
                return false;
            }
            return true;
        }

        public virtual bool AddModule(ModuleData data)
        {
            return false;
        }

        /// <summary>
        /// Condition is a list of "name,value" pairs separated by ';'. Returns true on the first
        /// pair whose name and value both match, ignoring case through ToLower. Example: Condition
        /// "Product,Steel;Mode,Full" with ("mode", "FULL") is true. An empty Condition or a pair
        /// without a comma gives false, and any parts after the second comma are ignored.
        /// </summary>
        protected bool CheckCondition(REXManagerXMLItem info, string name, string value)
        {
            if (!String.IsNullOrEmpty(info.Condition))
            {
                string[] conds = info.Condition.Split(';');
                foreach (string cond in conds)
                {
                    string[] nameValue = cond.Split(',');
                    if (nameValue.Length > 1
                        && nameValue[0].ToLower() == name.ToLower()
                        && nameValue[1].ToLower() == value.ToLower())
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds settings from Context, starts their watch process, configures the logger from
        /// the configuration file, removes the modules file, looks for new modules and reads the
        /// module XML into a dictionary. Both out values come from the XMLStructure, and dict is
        /// used right away to copy its keys.
        /// </summary>
        protected void PrepareData(out Dictionary<string, REXManagerXMLItem> dict, out List<string> keys)
        {
            //
            // Load settings
            //

            setRef = new Settings();
            var config = new Configuration();
            setRef.Initialize(Context);
            setRef.StartWatchProcess();

            // Culture is taken from the host control's CultureInfoName before any resource text is
            // requested.
            AResourcesControlCultureManager.Get(Context.Control.CultureInfoName);
            config.Load(setRef.getConfigFilename());
            // Logging settings come from the configuration file loaded just above, so log calls
            // made earlier in this method do not follow them.
            REXLogger.Set("Revit", config.LogFile, config.LogFormat, (REXLogger.Level)config.LogLevel);

            //
            // Check file version
            //
            string modulesFilename = setRef.getModulesFilename();
            if (System.IO.File.Exists(modulesFilename))
            {
                // A read-only flag is cleared first so the delete can succeed; any failure in this
                // block is ignored and startup continues.
                try
                {
                    // Get the attributes of the file
                    FileAttributes attributes = File.GetAttributes(modulesFilename);

                    // Check if the file is read-only
                    if ((attributes & FileAttributes.ReadOnly) != 0)
                    {
                        // Remove the read-only attribute
                        File.SetAttributes(modulesFilename, attributes & ~FileAttributes.ReadOnly);
                    }


                    System.IO.File.Delete(modulesFilename);
                }
                catch
                {
                }
            }

            setRef.CheckModulesFilenameVer();

            //
            // Find modules
            //

            REX.Manager.Manager.FindNewModules(Context, setRef);

            //
            // Read manager xml data
            //

            REXLogger.Log(REXLogger.Level.Info, "REXStarter begin");

            XMLStructure structure = new XMLStructure();
            if (structure == null)
            {
                REXLogger.Log(REXErrors.ErrorCode.LoadExtensionsLibraryError);
            }
            else
            {
                setRef.CheckModulesFilenameVer();
                structure.ReadExtensionsXMLData(setRef.getModulesFilename(), setRef.getBaseManagerXMLFile(), setRef.getBaseManagerXMLResourceFile());
            }

            //
            // Take modules for ui
            //

            dict = structure.GetItemsDictionary();
            // Keys are copied in the dictionary's enumeration order; CreateInternalItems walks
            // them in that order, which fixes the order in which categories are added.
            keys = new List<string>(dict.Keys);
        }

        /// <summary>
        /// Sorts module records into categories in a single pass. Updater modules are recorded in
        /// updaterModules. External modules go to the shared group when ExternalAsCategory is on;
        /// the rest go to the category named by info.Category.Name, created on first use. A record
        /// whose Category is null and that is not routed to the external group is left out of the
        /// result.
        /// </summary>
        private Dictionary<string, InternalCategory> CreateInternalItems(Dictionary<string, REXManagerXMLItem> dict, List<string> keys)
        {
            Dictionary<string, InternalCategory> Categories = new Dictionary<string, InternalCategory>();
            InternalCategory IC = null;

            foreach (string key in keys)
            {
                if (dict.ContainsKey(key))
                {
                    REXManagerXMLItem info = dict[key];
                    if (!(info is REXManagerXMLCategory))
                    {
                        if (info.Updater)
                        {
                            if (updaterModules == null)
                            {
                                updaterModules = new Dictionary<string, string>();
                            }
                            if (info.Category != null)
                            {
                                // Example: category description "Analysis" and module description
                                // "Loads" give "Analysis - Loads".
                                updaterModules.Add(key, info.Category.Description + " - " + info.Description);
                            }
                            else
                            {
                                updaterModules.Add(key, info.Description);
                            }
                        }
                    }

                    // With ExternalAsCategory off, external modules fall through to the ordinary
                    // category grouping below.
                    if (info.IsExternal && this.ExternalAsCategory)
                    {
                        if (!(info is REXManagerXMLCategory))
                        {
                            if (IC == null) IC = new InternalCategory();

                            IC.Category = null;
                            // Keyed by FullDescription, so a second external module with the same
                            // full description is dropped.
                            if (IC.Items.ContainsKey(info.FullDescription) == false)
                                IC.Items.Add(info.FullDescription, info);
                        }
                    }
                    else
                    {
                        if (info.Category != null)
                        {
                            if (Categories.ContainsKey(info.Category.Name) == false)
                            {
                                InternalCategory category = new InternalCategory();
                                category.Category = info.Category;
                                if (category.Items.ContainsKey(info.FullDescription) == false)
                                    category.Items.Add(info.FullDescription, info);
                                Categories.Add(info.Category.Name, category);
                            }
                            else
                            {
                                if (!Categories[info.Category.Name].Items.ContainsKey(info.FullDescription))
                                    Categories[info.Category.Name].Items.Add(info.FullDescription, info);
                            }
                        }
                    }
                }
            }

            List<string> Keys = new List<string>(Categories.Keys);
            Keys.Sort();

            // The External group is added after all named categories, and later code looks it up
            // by this exact key.
            if (IC != null) Categories.Add("External", IC);

            return Categories;
        }

        /// <summary>
        /// Per-module filter used by CreateUIItems; the base accepts every record.
        /// </summary>
        protected virtual bool CheckCondition(REXManagerXMLItem info)
        {
            return true;
        }

        /// <summary>
        /// Makes one InternalCategoryButton per category, with modules in sorted FullDescription
        /// order. Only records whose runtime type is exactly REXManagerXMLItemExtension or
        /// REXManagerXMLItemShell become buttons, since Type.Equals does not match subclasses. They
        /// are also kept only when the module's assembly file exists, so a category can end up with
        /// no buttons.
        /// </summary>
        private List<InternalCategoryButton> CreateUIItems(Dictionary<string, InternalCategory> cats)
        {
            List<InternalCategoryButton> Items = new List<InternalCategoryButton>();
            foreach (string key in cats.Keys)
            {
                List<string> Keys = new List<string>(cats[key].Items.Keys);
                Keys.Sort();

                InternalCategoryButton ICB = new InternalCategoryButton();
                ICB.ManagerItem = cats[key].Category;

                PulldownButton PD;
                if (key == "External")
                {
                    // The External pulldown takes its name, two-line label and tooltip from the
                    // localized strExternal, and its images from the "external" resources.
                    PD = new PulldownButton("External",
                        OnGetText("strExternal"),
                        LineBreakOnFirstSpace(OnGetText("strExternal")),
                        OnGetText("strExternal"),
                        "",
                        GetImageSourcePath("external", true),
                        GetImageSourcePath("external"),
                        GetImageSourceTooltipPath("external"));
                }
                else
                {
                    PD = new PulldownButton(cats[key].Category.Name,
                        cats[key].Category.Description,
                        LineBreakOnFirstSpace(cats[key].Category.Description),
                        cats[key].Category.FullDescription,
                        "",
                        GetImageSourcePath(key, true),
                        GetImageSourcePath(key),
                        GetImageSourceTooltipPath(key));
                }

                // The category button is added to the result even when none of its modules later
                // qualify.
                Items.Add(ICB);
                ICB.Category = PD;

                foreach (string k in Keys)
                {
                    REXManagerXMLItem item = cats[key].Items[k];
                    if (item != null && CheckCondition(item))
                    {
                        if (item.GetType().Equals(typeof(REXManagerXMLItemExtension))
                            || item.GetType().Equals(typeof(REXManagerXMLItemShell))
                            )
                        {
                            // The assembly path is resolved against the environment from settings;
                            // if the file is missing, the module quietly gets no button.
                            string buttonAssemblyPath = ((REXManagerXMLItemRunnable)item).GetAssemblyPath(setRef.GetEnv());
                            if (File.Exists(buttonAssemblyPath))
                            {
                                // Mapping: Id is the module Name, Name and Tooltip are
                                // FullDescription, Text is Description. The button's small, large
                                // and tooltip image paths come from REXAccessibility.
                                PushButton PB = new PushButton(item.Name,
                                    item.FullDescription,
                                    item.Description,
                                    item.FullDescription,
                                    buttonAssemblyPath,
                                    ((REXManagerXMLItemRunnable)item).DirectClass,
                                    REXAccessibility.GetModuleImagePath(item.Name, REXController.GetProductName(ref this.Context), true, false),
                                    REXAccessibility.GetModuleImagePath(item.Name, REXController.GetProductName(ref this.Context), false, false),
                                    REXAccessibility.GetModuleImagePath(item.Name, REXController.GetProductName(ref this.Context), "tooltip", false, true),
                                    item.HelpType, item.HelpPath);
                                PB.ManagerItem = item;

                                // The path-based images take priority. Only a field still null is
                                // filled from the record's own Icon, or from the REXAccessibility
                                // module icon (small for Image, large for LargeImage) when the
                                // record has none.
                                if (item.Icon != null)
                                {
                                    if (PB.Image == null) PB.Image = Common.Tools.Drawing.BitmapConvert.IconToImageSource(item.Icon);
                                    if (PB.LargeImage == null) PB.LargeImage = Common.Tools.Drawing.BitmapConvert.IconToImageSource(item.Icon);
                                }
                                else
                                {
                                    if (PB.Image == null) PB.Image = Common.Tools.Drawing.BitmapConvert.IconToImageSource(REXAccessibility.GetModuleIcon(item.Name, REXController.GetProductName(ref this.Context), true));
                                    if (PB.LargeImage == null) PB.LargeImage = Common.Tools.Drawing.BitmapConvert.IconToImageSource(REXAccessibility.GetModuleIcon(item.Name, REXController.GetProductName(ref this.Context), false));
                                }

                                // The check is on the path, case-insensitive, and requires ".bmp"
                                // or ".jpg" after position 0. It is applied to the image now in
                                // the field, which may already be an icon substitute.
                                if (this.MakeTransparent)
                                {
                                    if (!string.IsNullOrEmpty(PB.LargeImagePath))
                                    {
                                        if (PB.LargeImagePath.ToLower().IndexOf(".bmp") > 0
                                            || PB.LargeImagePath.ToLower().IndexOf(".jpg") > 0)
                                            PB.LargeImage = Common.Tools.Drawing.BitmapConvert.MakeTransparentBitmap(PB.LargeImage, System.Windows.Media.Color.FromRgb(212, 208, 200));
                                    }

                                    if (!string.IsNullOrEmpty(PB.ImagePath))
                                    {
                                        if (PB.ImagePath.ToLower().IndexOf(".bmp") > 0
                                            || PB.ImagePath.ToLower().IndexOf(".jpg") > 0)
                                            PB.Image = Common.Tools.Drawing.BitmapConvert.MakeTransparentBitmap(PB.Image, System.Windows.Media.Color.FromRgb(212, 208, 200));
                                    }
                                }

                                ICB.Items.Add(PB);
                            }
                        }
                    }
                }
            }
            return Items;
        }

        /// <summary>
        /// Two passes over the categories. The first creates tabs and panels in first-seen order
        /// from each category record's TabId and PanelId. The second places each visible category
        /// in a panel. The last step sorts categories within each panel and buttons within each
        /// category.
        /// </summary>
        private List<InternalTab> GroupUIItems(List<InternalCategoryButton> items)
        {
            List<InternalTab> Tabs = new List<InternalTab>();
            foreach (InternalCategoryButton icb in items)
            {
                if (icb.ManagerItem != null)
                {
                    InternalTab Tab = null;
                    if (!String.IsNullOrEmpty(icb.ManagerItem.TabId))
                    {
                        Tab = Tabs.Find(itab => (itab.Id == icb.ManagerItem.TabId));
                        if (Tab == null)
                        {
                            Tab = new InternalTab();
                            Tab.Id = icb.ManagerItem.TabId;
                            Tab.Name = icb.ManagerItem.Tab;
                            Tabs.Add(Tab);
                        }
                    }
                    else
                    {
                        // No tab is created for a record without TabId; it can only use a tab
                        // whose Id is "Extensions", which exists only if some record declared that
                        // TabId.
                        Tab = Tabs.Find(itab => itab.Id == "Extensions");
                    }

                    if (Tab != null && !String.IsNullOrEmpty(icb.ManagerItem.PanelId))
                    {
                        InternalPanel Panel = Tab.Items.Find(ipanel => ipanel.Id == icb.ManagerItem.PanelId);
                        if (Panel == null)
                        {
                            Panel = new InternalPanel();
                            Panel.Name = icb.ManagerItem.Panel;
                            Panel.Id = icb.ManagerItem.PanelId;
                            Panel.InsertPanelName = icb.ManagerItem.PanelInsert;
                            Tab.Items.Add(Panel);
                        }
                    }
                }
            }
            foreach (InternalCategoryButton icb in items)
            {
                if (icb.ManagerItem != null)
                {
                    InternalTab Tab = null;
                    if (!String.IsNullOrEmpty(icb.ManagerItem.TabId))
                    {
                        Tab = Tabs.Find(itab => (itab.Id == icb.ManagerItem.TabId));
                    }

                    // The first pass created a tab for every non-empty TabId, so this fallback
                    // applies only to records without a TabId.
                    if (Tab == null)
                    {
                        Tab = Tabs.Find(itab => itab.Id == "Extensions");
                    }

                    InternalPanel Panel = null;
                    if (Tab != null && !String.IsNullOrEmpty(icb.ManagerItem.PanelId))
                    {
                        Panel = Tab.Items.Find(ipanel => ipanel.Id == icb.ManagerItem.PanelId);
                    }

                    // A category whose PanelId is empty or unmatched goes to the tab's first
                    // panel; if the tab has no panels it is not placed at all.
                    if (Panel == null)
                    {
                        if (Tab != null && Tab.Items.Count > 0) Panel = Tab.Items[0];
                    }

                    // Invisible category records are not placed, so they get no UI.
                    if (Panel != null && icb.ManagerItem.Visible) Panel.Items.Add(icb);
                }
                else
                {
                    // Categories without a record, such as the External group, go to the first
                    // panel of the Extensions tab, or are dropped if there is none.
                    InternalTab Tab = Tabs.Find(itab => itab.Id == "Extensions");
                    if (Tab != null && Tab.Items.Count > 0)
                    {
                        Tab.Items[0].Items.Add(icb);
                    }
                }
            }

            foreach (InternalTab tab in Tabs)
            {
                foreach (InternalPanel panel in tab.Items)
                {
                    // Within a panel, categories with Order values sort ascending ahead of those
                    // with Order 0 or no record. Within a category, buttons sort by Text.
                    panel.Items.Sort(CompareButtons);

                    foreach (InternalCategoryButton categoryButton in panel.Items)
                    {
                        categoryButton.Items.Sort(CompareButtonsText);
                    }
                }
            }
            return Tabs;
        }

        /// <summary>
        /// String.CompareTo uses the current culture, so the order of button text can depend on
        /// locale.
        /// </summary>
        private int CompareButtonsText(ButtonData left, ButtonData right)
        {
            return left.Text.CompareTo(right.Text);
        }

        /// <summary>
        /// Nonzero Order values come first in ascending order, then Order 0. Example: orders 3, 0,
        /// 1 sort as 1, 3, 0. List.Sort is not stable, so equal Orders may change places.
        /// </summary>
        private int CompareButtons(InternalCategoryButton left, InternalCategoryButton right)
        {
            if (left.ManagerItem == null && right.ManagerItem != null) return 1;
            if (left.ManagerItem != null && right.ManagerItem == null) return -1;

            if (left.ManagerItem.Order == 0 && right.ManagerItem.Order != 0) return 1;
            if (left.ManagerItem.Order != 0 && right.ManagerItem.Order == 0) return -1;

            return left.ManagerItem.Order.CompareTo(right.ManagerItem.Order);
        }

        /// <summary>
        /// Applies visibility flags to the grouped layout. A module with an empty Visibility is
        /// always shown. Otherwise it is shown when any of its lowercased ';'-separated tokens
        /// appears in flags, compared exactly as given. Example: Visibility "Steel;Concrete" with
        /// flags ["concrete"] is shown. A category or panel whose modules are all hidden is itself
        /// hidden.
        /// </summary>
        internal void UpdateSettings(List<string> flags)
        {
            foreach (InternalTab Tab in this.Tabs)
            {
                foreach (InternalPanel Panel in Tab.Items)
                {
                    bool panelAllSupportsHidden = true;
                    foreach (InternalCategoryButton Category in Panel.Items)
                    {
                        // The category is shown first and then set again after its children are
                        // checked, ending visible only if at least one child is shown.
                        OnVisible(Category.Category.ButtonObject, true);
                        bool categoryAllSupportsHidden = true;

                        foreach (ButtonData item in Category.Items)
                        {
                            bool supported = true;
                            if (item.ManagerItem != null && !string.IsNullOrEmpty(item.ManagerItem.Visibility))
                            {
                                supported = false;
                                string[] vs = item.ManagerItem.Visibility.ToLower().Split(';');
                                foreach (string v in vs)
                                {
                                    if (flags.Contains(v))
                                    {
                                        supported = true;
                                        break;
                                    }
                                }
                            }
                            // OnSettings is called for every button with its support result, even
                            // when ManagerItem is null.
                            OnSettings(item.ManagerItem, supported);
                            OnVisible(item.ButtonObject, supported);
                            if (supported)
                            {
                                if (panelAllSupportsHidden) panelAllSupportsHidden = false;
                                if (categoryAllSupportsHidden) categoryAllSupportsHidden = false;
                            }
                        }
                        OnVisible(Category.Category.ButtonObject, !categoryAllSupportsHidden);
                    }
                    // The panel is hidden only when no button in any of its categories was shown,
                    // and it is redrawn after each update.
                    OnVisible(Panel.PanelObject, !panelAllSupportsHidden);
                    OnRedraw(Panel.PanelObject);
                }
            }
        }

        protected virtual void OnSettings(REXManagerXMLItem item, bool supported)
        {
        }

        protected virtual void OnVisible(object obj, bool visible)
        {
        }

        protected virtual void OnRedraw(object obj)
        {
        }

        /// <summary>
        /// Grouped layout. The tab hook runs only for tabs that have panels. The system panels are
        /// added at the start of the Extensions tab when the control-panel module is present, and
        /// CreateContext is set back to Module afterwards because CreateSystemUI switches it to
        /// Manage.
        /// </summary>
        private void CreateUI(List<InternalTab> tabs, bool isExternal, bool isItems, bool isControlPanel)
        {
            CreateContext = CreateContextType.Module;
            foreach (InternalTab Tab in tabs)
            {
                if (Tab.Items.Count > 0) OnCreateTab(Tab.Name);

                if (Tab.Id == "Extensions")
                {
                    if (isControlPanel && Tab.Items.Count > 0)
                    {
                        if (isControlPanel)
                        {
                            CreateSystemUI(isExternal, isItems);
                        }
                    }

                    CreateContext = CreateContextType.Module;
                }

                foreach (InternalPanel Panel in Tab.Items)
                {
                    // Cleared before the panel hook so PanelObject stays null when the hook makes
                    // nothing.
                    lastCreatedUIObject = null;
                    OnCreatePanel(Panel.Name, Panel.InsertPanelName, isExternal, isItems);
                    Panel.PanelObject = lastCreatedUIObject;

                    for (int i = 0; i < Panel.Items.Count; i++)
                    {
                        // A category whose record is itself an Extension or Command has no
                        // pulldown; its buttons go straight into the panel, with text wrapped at
                        // 25 characters.
                        if (Panel.Items[i].ManagerItem != null && (Panel.Items[i].ManagerItem.Type == Common.Manager.REXManagerXMLItemType.Extension || Panel.Items[i].ManagerItem.Type == Common.Manager.REXManagerXMLItemType.Command))
                        {
                            foreach (ButtonData bdata in Panel.Items[i].Items)
                            {
                                bdata.Text = WrapText(bdata.Text, 25);
                                OnCreateButton(null, bdata);
                            }
                        }
                        else
                        {
                            // All becomes true when any button in the category is neither an
                            // Extension nor a Command; only then is a pulldown made, and just
                            // those buttons go inside it while the rest sit at panel level.
                            bool All = false;

                            foreach (ButtonData bData in Panel.Items[i].Items)
                            {
                                if (bData.ManagerItem.Type != REXManagerXMLItemType.Extension && bData.ManagerItem.Type != REXManagerXMLItemType.Command)
                                {
                                    All = true;
                                    break;
                                }
                            }


                            if (All == true)
                            {
                                OnCreatePulldownButton(null, Panel.Items[i].Category);

                                Panel.Items[i].ButtonObject = lastCreatedUIObject;

                            }

                            foreach (ButtonData bData in Panel.Items[i].Items)
                            {
                                if (bData.ManagerItem.Type != REXManagerXMLItemType.Extension && bData.ManagerItem.Type != REXManagerXMLItemType.Command)
                                {
                                    OnCreateButton(Panel.Items[i].Category, bData);
                                    Panel.Items[i].ButtonObject = lastCreatedUIObject;
                                }
                                else
                                {
                                    OnCreateButton(null, bData);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Text that already has a newline, for example from LineBreakOnFirstSpace, is returned
        /// unchanged; otherwise the lines from Wrap are joined with "\n".
        /// </summary>
        public static string WrapText(string text, int maxLength)
        {
            if (text.Contains("\n"))
            {
                return text;
            }

            string[] lines = Wrap(text, maxLength);
            return String.Join("\n", lines);
        }

        /// <summary>
        /// Splits text into lines shorter than maxLength. Separators become spaces, a space is
        /// added after '.', '&gt;', ',' and ';', and "&lt;br&gt;" is removed. A word starting with
        /// '&lt;' opens tag mode: words are appended regardless of length until one containing
        /// '&gt;' closes it, without advancing curLength. Example with maxLength 10 and "Import
        /// data from file": " Import", "data from", "file", where the first line keeps a leading
        /// space.
        /// </summary>
        public static string[] Wrap(string text, int maxLength)
        {
            text = text.Replace("\n", " ");
            text = text.Replace("\r", " ");
            text = text.Replace(".", ". ");
            text = text.Replace(">", "> ");
            text = text.Replace("\t", " ");
            text = text.Replace(",", ", ");
            text = text.Replace(";", "; ");
            text = text.Replace("<br>", " ");
            text = text.Replace(" ", " ");

            string[] words = text.Split(' ');

            int curLength = 0;
            // maxLength must be positive, because zero would divide by zero here; the value only
            // sets the starting capacity.
            System.Collections.ArrayList strings = new System.Collections.ArrayList(text.Length / maxLength);
            StringBuilder line = new StringBuilder();
            bool start = false;
            foreach (string s in words)
            {
                if (s.Length > 0)
                {
                    if (s.Substring(0, 1) == "<")
                        start = true;

                    if (start)
                    {
                        // Inside a tag, a word following a line that ends with '.' is joined
                        // without a space.
                        if (line.ToString().EndsWith("."))
                            line.Append(s);
                        else
                            line.Append(" " + s);
                        if (s.IndexOf(">") > -1)
                            start = false;
                    }
                    else
                        if (curLength + s.Length + 1 < maxLength)
                    {
                        line.Append(" " + s);
                        curLength += s.Length + 1;
                    }
                    else
                    {
                        strings.Add(line.ToString());
                        line = new StringBuilder(s);
                        curLength = s.Length;
                    }
                }
            }
            // The last, unfinished line is flushed here; empty text gives an empty array.
            if (line.ToString() != "")
            {
                strings.Add(line.ToString());
            }
            string[] linesStack = new string[strings.Count];
            strings.CopyTo(linesStack, 0);
            return linesStack;
        }

        /// <summary>
        /// System buttons point at the DLL named by OnGetAssemblyName in this assembly's folder,
        /// with classes "REX.&lt;name&gt;.Manager", ".Modifier", ".Remover" and ".Preferences".
        /// Manager and Preferences each get their own panel. Modify and Delete share one
        /// strSelection panel, made by whichever of them comes first, since isPanelCreated starts
        /// true and is cleared once that panel exists. With the defaults this yields a Manager
        /// panel and a Selection panel holding Modify and Delete.
        /// </summary>
        private void CreateSystemUI(bool isExternal, bool isItems)
        {
            string name = OnGetAssemblyName();

            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + name + ".dll";
            CreateContext = CreateContextType.Manage;

            if ((ShowComponents & UIComponents.Manager) != 0)
            {
                OnCreatePanel(OnGetText("strManager"), isExternal, isItems);
                OnCreateButton(null, new ButtonData("Manager", OnGetText("strManager"), LineBreakOnFirstSpace(OnGetText("strManager")), OnGetText("strManager"), path, "REX." + name + ".Manager", GetImageSourcePath("Manager", true), GetImageSourcePath("Manager"), GetImageSourceTooltipPath("Manager")));
            }

            bool isPanelCreated = true;

            if ((ShowComponents & UIComponents.Modifier) != 0)
            {
                if (isPanelCreated)
                {
                    OnCreatePanel(OnGetText("strSelection"), isExternal, isItems);
                    isPanelCreated = false;
                }
                OnCreateButton(null, new ButtonData("Modify", OnGetText("strModify"), LineBreakOnFirstSpace(OnGetText("strModify")), OnGetText("strModify"), path, "REX." + name + ".Modifier", GetImageSourcePath("Modify", true), GetImageSourcePath("Modify"), GetImageSourceTooltipPath("Modify")));
            }

            if ((ShowComponents & UIComponents.Remover) != 0)
            {
                if (isPanelCreated)
                {
                    OnCreatePanel(OnGetText("strSelection"), isExternal, isItems);
                    isPanelCreated = false;
                }
                OnCreateButton(null, new ButtonData("Delete", OnGetText("strDelete"), LineBreakOnFirstSpace(OnGetText("strDelete")), OnGetText("strDelete"), path, "REX." + name + ".Remover", GetImageSourcePath("Delete", true), GetImageSourcePath("Delete"), GetImageSourceTooltipPath("Delete")));
            }

            if ((ShowComponents & UIComponents.Preferences) != 0)
            {
                OnCreatePanel(OnGetText("strProject"), isExternal, isItems);
                OnCreateButton(null, new ButtonData("Prefernces", OnGetText("strPreferences"), LineBreakOnFirstSpace(OnGetText("strPreferences")), OnGetText("strPreferences"), path, "REX." + name + ".Preferences", GetImageSourcePath("Preferences", true), GetImageSourcePath("Preferences"), GetImageSourceTooltipPath("Preferences")));
            }
        }

        /// <summary>
        /// Single-tab layout. Unless PanelAsCategory is set, all categories share one strModules
        /// panel. Below BigButtonsLimit, each category gets its own pulldown, or its own panel when
        /// PanelAsCategory is set, with its modules as children. At or above the limit, categories
        /// go into stacks of three; example: 7 categories with limit 6 give stacks of 3 and 3, then
        /// a single pulldown.
        /// </summary>
        private void CreateUI(List<InternalCategoryButton> items, bool isExternal, bool isItems)
        {
            CreateContext = CreateContextType.Module;

            if (PanelAsCategory == false)
            {
                OnCreatePanel(OnGetText("strModules"), isExternal, isItems);
            }

            if (BigButtonsLimit < 1 || items.Count < BigButtonsLimit)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    if (PanelAsCategory == true)
                    {
                        OnCreatePanel(items[i].Category.Name, isExternal, isItems);
                    }
                    else
                    {
                        OnCreatePulldownButton(null, items[i].Category);
                    }

                    foreach (ButtonData bdata in items[i].Items)
                    {
                        OnCreateButton(items[i].Category, bdata);
                    }
                }
            }
            else
            {
                while (items.Count > 0)
                {
                    List<ButtonData> Stacked = null;
                    int count = Math.Min(items.Count, 3);

                    if (count == 1)
                    {
                        Stacked = new List<ButtonData>();
                        // A lone leftover category gets a plain pulldown and is wrapped in a list
                        // so the child loop below handles it like a stack.
                        OnCreatePulldownButton(null, items[0].Category);
                        Stacked.Add(items[0].Category);
                    }
                    if (count == 2)
                    {
                        Stacked = OnCreateStackedButton(null, items[0].Category, items[1].Category, null);
                    }
                    if (count == 3)
                    {
                        Stacked = OnCreateStackedButton(null, items[0].Category, items[1].Category, items[2].Category);
                    }

                    if (Stacked != null)
                    {
                        for (int si = 0; si < count; si++)
                        {
                            PulldownButton Stack = (PulldownButton)Stacked[si];
                            foreach (ButtonData bdata in items[si].Items)
                            {
                                OnCreateButton(Stack, bdata);
                            }
                        }
                        OnCreateStackedButtonFinally(Stacked);
                    }

                    // Removes the handled categories from the front of the caller's list, so the
                    // list is empty once the loop ends; each pass removes at least one, which ends
                    // the loop.
                    for (int si = 0; si < count; si++)
                    {
                        items.Remove(items[0]);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a prior PrepareData, because setRef is created there; the module level call runs
        /// only when the engine system exists.
        /// </summary>
        public virtual bool OnShutdown()
        {
            REXLogger.Log(REXLogger.Level.Info, "REXStarter done");
            setRef.StopWatchProcess();

            if (Context.Engine.System != null)
            {
                Context.Engine.System.Modules.Level("~");
            }
            return true;
        }

        /// <summary>
        /// True only when all four ARGB channels match; unlike Color.Equals, this ignores whether
        /// the colours were created by name.
        /// </summary>
        private bool equalColors(System.Drawing.Color f, System.Drawing.Color s)
        {
            if (f.A == s.A &&
                f.B == s.B &&
                f.G == s.G &&
                f.R == s.R)
                return true;

            return false;
        }

        /// <summary>
        /// Looks for "&lt;ModuleName&gt;.bmp" under the product path, then under the module path,
        /// then "REX.bmp" under the module path. The final product-path "REX.bmp" is returned
        /// without an existence check, so the result is never empty.
        /// </summary>
        private string getBitmapPath(string ModuleName)
        {
            //
            // Products\Revit
            //

            string result = setRef.GetEnv().GetModulePath(REXEnvironment.PathType.Product, ModuleName);
            result = Path.Combine(result, ModuleName + ".bmp");
            if (File.Exists(result)) return result;

            //
            // Modules
            //

            result = setRef.GetEnv().GetModulePath(REXEnvironment.PathType.Module, ModuleName);
            result = Path.Combine(result, ModuleName + ".bmp");
            if (File.Exists(result)) return result;


            result = setRef.GetEnv().GetModulePath(REXEnvironment.PathType.Module, ModuleName);
            result = Path.Combine(result, "REX.bmp");
            if (File.Exists(result)) return result;


            //
            // Products\General
            //

            result = setRef.GetEnv().GetModulePath(REXEnvironment.PathType.Product, ModuleName);
            result = Path.Combine(result, "REX.bmp");

            return result;
        }

        /// <summary>
        /// Takes the directory part of the given path and appends filename after a backslash; for
        /// example, a path ending in \mods\a.dll with "x.bmp" gives \mods\x.bmp.
        /// </summary>
        private string getBitmapPath(string AssemblyName, string filename)
        {
            return Path.GetDirectoryName(AssemblyName) + "\\" + filename;
        }
    }
}
