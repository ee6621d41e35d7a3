/*
 * Runs an extension's lifecycle inside a host application. Create builds the system, UI, layout,
 * data and results objects and runs the OnCreate and OnCreateDialogs hooks. Command then handles
 * host requests such as Run, Destroy, Status and Requests. Run calls Setup once when a user
 * interface is enabled, pushes dialog data, checks OnCanRun and the shared error list, then
 * chooses update, clear, template save or OnRun from the standard run context. The CanCloseVal,
 * Closed and SetupDone flags are shared by Run, Close, Command and OnCanClose to control closing
 * and one-time setup. Derived classes supply the form, control, data and results by overriding the
 * virtual Get and On methods, whose defaults here are mostly empty or return null.
 */
using ROHTMLLib;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using REX.Common.ROHTML;
using REX.Common.HTML;
using Autodesk.REX.Framework;

#nullable disable

namespace REX.Common
{
    /// <summary>
    /// One class implements all four extension interface versions; the host reaches it through
    /// them, and a derived extension changes behaviour by overriding the virtual On methods.
    /// </summary>
    public class REXExtension : IREXExtension4, IREXExtension3, IREXExtension2, IREXExtension
    {
        /// <summary>
        /// Built in Create on top of UIRef, so Layout is null until Create has run.
        /// </summary>
        private REXLayout LayoutRef;

        /// <summary>
        /// Replaced by a fresh object on each Create call; it keeps the main form and control
        /// returned by GetForm and GetControl.
        /// </summary>
        private REXUI UIRef;

        /// <summary>
        /// Created in Create, or lazily by the System property; the error list that Create, Run and
        /// Close read lives under its SystemBase.
        /// </summary>
        private REXSystem SystemRef;

        /// <summary>
        /// Host application passed to the constructor; both Context and ThisContext read Context2
        /// from it.
        /// </summary>
        private REXApplication ApplicationRef;

        /// <summary>
        /// Set from GetData in Create, which calls SetDefaults on it right away, so a derived class
        /// must override GetData to return an object.
        /// </summary>
        private REXData DataRef;

        /// <summary>
        /// Set from GetResults in Create and given SetDefaults the same way as DataRef, so
        /// GetResults must be overridden too.
        /// </summary>
        private REXResults ResultsRef;

        /// <summary>
        /// Close permission read by OnCanClose; Run sets it false when errors remain, RunQuestion
        /// and SetCanClose set it, and OnCanClose sets it back to true after refusing one non-Check
        /// request.
        /// </summary>
        private bool CanCloseVal;

        /// <summary>
        /// Created in the constructor; OnInitialize calls its Create, OnClose destroys or detaches
        /// it, and the product properties look up access objects through it.
        /// </summary>
        private REXAccess AccessRef;

        /// <summary>
        /// Created together with the object so ExtensionContext works before Create; its Control
        /// flags steer UI, error dialogs, run context and hiding of the manager.
        /// </summary>
        private REXExtensionContext ExtensionContextRef = new REXExtensionContext();

        /// <summary>
        /// Created on first GetSettings call and reused afterwards.
        /// </summary>
        private REXExtensionSettings ExtensionSettingsRef;

        /// <summary>
        /// Created on first GetREXEnvironment call from a fixed version-name constant and reused
        /// afterwards.
        /// </summary>
        private Autodesk.REX.Framework.REXEnvironment EnvRef;

        /// <summary>
        /// Set at the end of Setup so later Run calls skip UI setup; after the constructor nothing
        /// here sets it back to false, Create included.
        /// </summary>
        private bool SetupDone;

        /// <summary>
        /// Set after OnClose runs, so Close and the Destroy command call OnClose at most once per
        /// Create; Create clears it.
        /// </summary>
        private bool Closed;

        /// <summary>
        /// Created on first DFM access and reused afterwards.
        /// </summary>
        private REXDFM DFMRef;

        /// <summary>
        /// Cached document wrapper from ROHTMLDocument; ROHTMLReleaseDocument clears it so the next
        /// call builds a new one.
        /// </summary>
        private REX.Common.ROHTML.XHTMLDocumentClass DocumentClassRef;
        /// <summary>
        /// Each product property asks MainAccess for the access object stored under a fixed key;
        /// the as cast yields null instead of throwing when the returned object has another type.
        /// </summary>
        public REXInventorAccess Inventor
        {
            get
            {
                return AccessRef.Access("Inventor") as REXInventorAccess;
            }
        }

        public REXRevitAccess Revit
        {
            get
            {
                return AccessRef.Access("Revit") as REXRevitAccess;
            }
        }

        public REXGalrivoAccess GALRIVO
        {
            get
            {
                return AccessRef.Access("GALRIVO") as REXGalrivoAccess;
            }
        }

        public REXRobotAccess Robot
        {
            get
            {
                return AccessRef.Access("Robot") as REXRobotAccess;
            }
        }

        /// <summary>
        /// Only stores the application and builds the access object; system, UI, layout, data and
        /// results stay unset until Create, and closing is allowed from the start.
        /// </summary>
        public REXExtension(REXApplication App)
        {
            ApplicationRef = App;

            AccessRef = new REXAccess(App);

            CanCloseVal = true;
            SetupDone = false;
        }

        /// <summary>
        /// Passes the current host context to the OnSetContext hook, which does nothing in this
        /// base class.
        /// </summary>
        public void SetContext()
        {
            OnSetContext(ThisContext);
        }

        /// <summary>
        /// Forwards to the access object's own Initialize; it does not run OnInitialize, which only
        /// Create calls.
        /// </summary>
        public void Initialize()
        {
            MainAccess.Initialize();
        }

        /// <summary>
        /// Builds the per-session objects in a fixed order: system first, then UI, then a layout on
        /// that UI, all before OnInitialize, so an override of OnInitialize can already use them. A
        /// false result from OnInitialize stops Create before form, control, data or results are
        /// fetched.
        /// </summary>
        public virtual bool Create()
        {
            Closed = false;

            SystemRef = new REXSystem(this);
            UIRef = new REXUI();
            LayoutRef = new REXLayout(UIRef);

            if (!OnInitialize())
            {
                return false;
            }

            // The UI keeps whatever form and control the overrides return; the base versions
            // return null.
            UIRef.MainForm = GetForm();
            UIRef.MainControl = GetControl();
            DataRef = GetData();
            ResultsRef = GetResults();

            // Both objects receive SetDefaults before any creation hook sees them.
            DataRef.SetDefaults();
            ResultsRef.SetDefaults();

            // The subscription sends error selection from the error list to OnErrorSelected
            // through ErrorHandler; the list is then cleared and tagged with the Create context
            // while the hooks run.
            SystemRef.SystemBase.Errors.ErrorsEventHandler += ErrorHandler;

            SystemRef.SystemBase.Errors.Clear();
            SystemRef.SystemBase.Errors.Context = REXErrorContext.Create;

            // OnCreateDialogs runs only if OnCreate left no errors, and Create returns true only
            // when both hooks leave the error list empty.
            OnCreate();

            if (!System.SystemBase.Errors.Is)
            {
                OnCreateDialogs();

                if (!System.SystemBase.Errors.Is)
                {
                    return true;
                }
            }

            // With errors present, the dialog is shown only if the extension context allows it,
            // owned by the window from GetWindowForParent, and Create returns false; SetCreateFail
            // with an empty message turns that dialog off, so the failure is silent.
            if (System.SystemBase.Errors.Is)
            {
                if (ExtensionContext.Control.ShowErrorsDialog)
                {
                    System.SystemBase.Errors.Show(true, GetWindowForParent());
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Batch mode hides the close item and its separator; other modes hide the calculate
        /// buttons and their separator.
        /// </summary>
        public virtual void SetupDefaultCommands()
        {
            if (ThisContext.Control.Mode == REXMode.Batch)
            {
                UI.HideCommand("ToolStripMenuItemClose");
                UI.HideCommand("ToolStripSeparatorAPrint");
            }
            else
            {
                UI.HideCommand("ToolStripButtonCalc");
                UI.HideCommand("ToolStripButtonCalcDropDown");
                UI.HideCommand("ToolStripSeparatorAC");
            }

            // A property cannot be passed by ref, so the context goes through a local first; About
            // controls are hidden when the support-about product entry is null or empty.
            Autodesk.REX.Framework.REXContext c = ThisContext;
            if (string.IsNullOrEmpty(REXController.GetProductData(ref c, "REX_ProductSupportAbout")))
            {
                UI.HideAboutControls();
            }
        }

        /// <summary>
        /// In batch mode the layout gains the toolbar progress option, and both progress objects
        /// are bound to the status bar's progress bar and labels so progress reports appear there;
        /// the enum-driven visibility pass runs in every mode.
        /// </summary>
        public virtual void SetupCommands()
        {
            if (ThisContext.Control.Mode == REXMode.Batch)
            {
                Layout.ConstOptions |= (long)REXLayout.LayoutOptions.ToolBarProgress;

                System.SystemBase.Tools.Progress.ConnectExternal(
                    UI.GetStatusProgress(),
                    UI.GetStatusHeaderLabel(),
                    UI.GetStatusLabel());

                System.SystemBase.Tools.ProgressTask.ConnectExternal(
                    UI.GetStatusProgress(),
                    UI.GetStatusHeaderLabel(),
                    UI.GetStatusLabel());
            }

            SetupCommandsEnumBased();
        }

        /// <summary>
        /// Does nothing when the layout has no enum-based options. Otherwise each CommandOptions
        /// value is tested as a bit of Layout.CommandsOptions: a clear bit hides that command and a
        /// set bit shows it, even one hidden earlier by SetupDefaultCommands. For example, if
        /// CommandsOptions holds only the ToolMenuFileOpen bit, that command is shown and every
        /// other enum command is hidden. Separators are adjusted afterwards because they depend on
        /// the final visibility.
        /// </summary>
        private void SetupCommandsEnumBased()
        {

            if (Layout.CommandsOptionsByEnum != 0)
            {
                foreach (REXUI.CommandOptions coL in Enum.GetValues(typeof(REXUI.CommandOptions)))
                {
                    if ((Layout.CommandsOptions & (int)coL) == 0)
                    {
                        UI.HideCommand(coL);
                    }
                    else
                    {
                        UI.ShowCommand(coL);
                    }
                }
                SetSeparatorsVisibility();
            }
        }

        /// <summary>
        /// Hides separators that would sit at an edge or between nothing, applying the same rule to
        /// the tool menu, the main menu and the toolbar. The separator before print and close stays
        /// only if at least one of open, save or save-as and at least one of print or close is
        /// visible; the one after print stays only if both print and close are visible. This method
        /// only hides separators and never shows one again.
        /// </summary>
        private void SetSeparatorsVisibility()
        {
            bool oF = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuFileOpen);
            bool oS = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuFileSave);
            bool oSA = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuFileSaveAs);
            bool oP = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuFilePrint);
            bool oC = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuFileClose);

            // For example, with open visible and print and close both hidden, the first test fails
            // and this separator is hidden, and the second test hides the other one; with open,
            // print and close all visible, both separators stay.
            if (!((oF || oS || oSA) && (oP || oC)))
            {
                UI.HideCommand("ToolStripSeparatorBPrint");
            }

            if (!(oP && oC))
            {
                UI.HideCommand("ToolStripSeparatorAPrint");
            }

            bool oRun = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuHelpRun);
            bool oAbout = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolMenuHelpAbout);

            // The help separator stays only when both the run-help and the about items are
            // visible.
            if (!(oRun && oAbout))
            {
                UI.HideCommand("toolStripSeparator13");
            }

            // The same open, save, print and close rule is repeated for the main menu's items and
            // separators.
            oF = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuFileOpen);
            oS = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuFileSave);
            oSA = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuFileSaveAs);
            oP = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuFilePrint);
            oC = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuFileClose);

            if (!((oF || oS || oSA) && (oP || oC)))
            {
                UI.HideCommand("toolStripSeparator7");
            }

            if (!(oP && oC))
            {
                UI.HideCommand("toolStripSeparator8");
            }

            oRun = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuHelpRun);
            oAbout = !UI.FindHiddenCommand(REXUI.CommandOptions.MenuHelpAbout);

            if (!(oRun && oAbout))
            {
                UI.HideCommand("toolStripSeparator9");
            }

            // On the toolbar, open or save on one side and calculate or help on the other keep the
            // first separator; the second needs both calculate and help visible.
            bool oFT = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolBarOpen);
            bool oST = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolBarSave);
            bool oCT = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolBarCalculate);
            bool oHT = !UI.FindHiddenCommand(REXUI.CommandOptions.ToolBarHelp);

            if (!((oFT || oST) && (oCT || oHT)))
            {
                UI.HideCommand("ToolStripSeparatorBC");
            }

            if (!(oCT && oHT))
            {
                UI.HideCommand("ToolStripSeparatorAC");
            }
        }

        /// <summary>
        /// Only with regional settings support does it add one regional-settings item to the
        /// toolbar, the menu bar and the menu, placed relative to the save or save-as entry and
        /// wired to RegionalSettings_Click. The toolbar item shows only the image, the menu items
        /// show image and text, and both texts come from the same description entry.
        /// </summary>
        public virtual void AddCommands()
        {
            if (ExtensionContext.Control.RegionalSettingsSupport)
            {
                string toolBarText = (string)System.RegionalSettings.RegionalSettingsBase.GetData("CommandDescription");
                string menuText = (string)System.RegionalSettings.RegionalSettingsBase.GetData("CommandDescription");
                System.Drawing.Image image = (Image)System.RegionalSettings.RegionalSettingsBase.GetData("CommandImage");
                REXUISupport.AddToolStripItem(UI.GetToolBar(), "ToolStripButtonSave", "ToolStripButtonRS", toolBarText, image, true, true, ToolStripItemDisplayStyle.Image, UI.HideCommands).Click += RegionalSettings_Click;
                REXUISupport.AddToolStripItem(UI.GetMenuBar(), "ToolStripMenuItemSaveAs", "ToolStripMenuItemRS", menuText, image, true, true, ToolStripItemDisplayStyle.ImageAndText, UI.HideCommands).Click += RegionalSettings_Click;
                REXUISupport.AddToolStripItem(UI.GetMenu(), "MenuItemSaveAs", "MenuItemRS", menuText, image, true, true, ToolStripItemDisplayStyle.ImageAndText, UI.HideCommands).Click += RegionalSettings_Click;
            }
        }

        /// <summary>
        /// The event handler is attached only while the modal dialog is open and removed after
        /// ShowDialog returns, so repeated clicks do not stack handlers.
        /// </summary>
        private void RegionalSettings_Click(object sender, EventArgs e)
        {
            REXRegionalSettingsFormEventHandler eventHandler = RegionalSettingsForm_Event;
            System.RegionalSettings.Form.Event += eventHandler;
            System.RegionalSettings.Form.ShowDialog(GetWindowForParent());
            System.RegionalSettings.Form.Event -= eventHandler;
        }

        /// <summary>
        /// Only an OK result saves the settings through the access object and then calls
        /// OnRegionalSettingsChanged; any other result changes nothing here.
        /// </summary>
        private void RegionalSettingsForm_Event(object sender, REXRegionalSettingsFormEventArgs e)
        {
            if (e.DialogResult == REXDialogResult.OK)
            {
                MainAccess.Event(REXAccess.REXAccessEvent.SaveRegionalSettings);
                OnRegionalSettingsChanged();
            }
        }

        /// <summary>
        /// Runs at most once per object, guarded by SetupDone, and only when the extension context
        /// has a user interface; without one it returns without setting the flag, so a later call
        /// tries again.
        /// </summary>
        public virtual void Setup()
        {
            if (SetupDone)
            {
                return;
            }

            if (ExtensionContext.Control.UserInterface)
            {
                Cursor.Current = Cursors.WaitCursor;

                // Attached mode skips the form setup step; every other mode passes the control to
                // UI.SetupForm.
                if (ThisContext.Control.ControlMode != REXControlMode.Attached)
                {
                    UI.SetupForm(GetControl());
                }

                // Order matters: default hiding comes first, then the derived layout, then the
                // option-driven pass, which can show commands again when their bit is set.
                SetupDefaultCommands();

                OnCreateLayout();

                SetupCommands();

                // Journaling data is loaded after the layout setup and before OnSetDialogs;
                // template-edit runs also load the template file after the dialogs are set.
                UI.PreSetupControl();
                Layout.Setup();
                OnLoadJournalingData();
                OnSetDialogs();
                if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationEditTemplate)
                {
                    OnLoadTemplate();
                }

                // Regional-settings items are added after all visibility has been decided; the
                // wait cursor is reset only on this path.
                AddCommands();
                SetupDone = true;

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The base version returns null; Create calls SetDefaults on the result, so derived
        /// classes override this and GetData.
        /// </summary>
        public virtual REXResults GetResults()
        {
            return null;
        }

        public virtual REXData GetData()
        {
            return null;
        }

        /// <summary>
        /// Created on first call and cached, so every caller shares one settings object.
        /// </summary>
        public virtual REXExtensionSettings GetSettings()
        {
            if (ExtensionSettingsRef == null)
            {
                ExtensionSettingsRef = new REXExtensionSettings(this);
            }
            return ExtensionSettingsRef;
        }

        public virtual Autodesk.REX.Framework.REXEnvironment GetREXEnvironment()
        {
            if (EnvRef == null)
            {
                EnvRef = new Autodesk.REX.Framework.REXEnvironment(REXConst.ENG_DedicatedVersionName);
            }

            return EnvRef;
        }

        /// <summary>
        /// Both overloads delegate to the system; this one passes no additional text.
        /// </summary>
        public virtual string GetCaption()
        {
            return System.GetCaption(null);
        }

        public virtual string GetCaption(string AdditionalText)
        {
            return System.GetCaption(AdditionalText);
        }

        /// <summary>
        /// Chooses the window icon in fallback steps. If the settings context for the current
        /// product type has the subscription option, the subscription icon is tried first.
        /// </summary>
        public virtual Icon GetIcon()
        {
            bool subscription = false;
            Icon icon = null;
            REXExtensionSettingsContext settingsContext = GetSettings().FindContext(Context.Product.Type.ToString());
            if (settingsContext != null)
            {
                subscription = settingsContext.CheckOption(REXExtensionSettingsContext.OptionList.Subscription);
            }

            if (subscription)
            {
                icon = Context.Engine.System.Resources.EngineIcon("SubscriptionIcon") as Icon;
            }

            // Otherwise, or when that lookup yields null, the icon named by OnGetExtensionName for
            // icon use is tried; failing that, an external module gets the engine's default icon
            // and any other extension the subscription icon, which can still be null.
            if (icon == null)
            {
                icon = (Context.Engine.System.Resources.EngineIcon(OnGetExtensionName(REXExtensionNameContext.Icon)) as Icon);
                if (icon == null)
                {
                    if (REXAccessibility.IsExternalModule(OnGetExtensionName(REXExtensionNameContext.Icon)))
                    {
                        icon = (Context.Engine.System.Resources.EngineIcon() as Icon);
                    }
                    else
                    {
                        icon = (Context.Engine.System.Resources.EngineIcon("SubscriptionIcon") as Icon);
                    }
                }
            }

            return icon;
        }

        /// <summary>
        /// The base version returns null; Close and the Destroy and SendCommand branches of Command
        /// set or close this form, so an extension that reaches those paths must override it.
        /// </summary>
        public virtual REXExtensionForm GetForm()
        {
            return null;
        }

        public virtual REXExtensionControl GetControl()
        {
            return null;
        }

        /// <summary>
        /// Returned to the host for the APIInterface request in Command.
        /// </summary>
        public virtual object GetAPI()
        {
            return null;
        }

        /// <summary>
        /// A preferences event first refreshes the access object through OnPreferencesChanged;
        /// every event, that one included, then goes to OnEvent, whose value is returned.
        /// </summary>
        public virtual object Event(ref REXEvent EventStruct)
        {
            if (EventStruct.Event == REXEventType.Preferences)
            {
                OnPreferencesChanged();
            }

            return OnEvent(ref EventStruct);
        }

        /// <summary>
        /// Reports visibility only in dialog mode; every other mode reports Termination.
        /// API-visible and modeless runs check the form: visible gives Visible, a set DialogResult
        /// gives Closed, otherwise Invisible. Other control modes check the control, which can only
        /// be Visible or Invisible, and a missing form or control gives Termination.
        /// </summary>
        public virtual object Status()
        {
            if (Context.Control.Mode == REXMode.Dialog)
            {
                switch (Context.Control.ControlMode)
                {
                    case REXControlMode.APIVisible:
                    case REXControlMode.Modeless:
                        if (GetForm() != null)
                        {
                            if (GetForm().Visible)
                            {
                                return REXStatusType.Visible;
                            }

                            if (GetForm().DialogResult != DialogResult.None)
                            {
                                return REXStatusType.Closed;
                            }

                            return REXStatusType.Invisible;
                        }

                        return REXStatusType.Termination;
                    default:
                        {
                            if (GetControl() != null)
                            {
                                if (GetControl().Visible)
                                {
                                    return REXStatusType.Visible;
                                }

                                return REXStatusType.Invisible;
                            }

                            return REXStatusType.Termination;
                        }
                }
            }

            return REXStatusType.Termination;
        }

        /// <summary>
        /// Handles the standard commands first and passes the command to OnCommand only when no
        /// branch has returned. About, Help, Execute and ExecuteAndClose fall through to the later
        /// checks and then OnCommand, while Status, Destroy and Run return directly.
        /// </summary>
        public virtual object Command(ref REXCommand CommandStruct)
        {
            if (CommandStruct.Command == REXCommandType.About)
            {
                System.About();
            }
            else if (CommandStruct.Command == REXCommandType.Help)
            {
                System.Help();
            }
            else
            {
                if (CommandStruct.Command == REXCommandType.Status)
                {
                    return Status();
                }

                // Destroy asks OnCanClose with the Close type, which also clears a one-time
                // refusal, and Closed keeps OnClose to one call. The CommandObject flag picks the
                // outcome: null or false closes the application and returns true; true outside
                // modeless mode closes and returns false; true in modeless mode returns true
                // without closing the application.
                if (CommandStruct.Command == REXCommandType.Destroy)
                {
                    if (OnCanClose(REXCanCloseType.Close))
                    {
                        if (!Closed)
                        {
                            OnClose();
                            Closed = true;
                        }

                        if (CommandStruct.CommandObject == null || !(bool)CommandStruct.CommandObject)
                        {
                            ThisApplication.Close();
                        }

                        if (CommandStruct.CommandObject != null && (bool)CommandStruct.CommandObject && Context.Control.ControlMode != REXControlMode.Modeless)
                        {
                            ThisApplication.Close();
                            return false;
                        }

                        return true;
                    }

                    // A refused close clears the form's dialog result so a modal form stays open,
                    // and Destroy reports false.
                    GetForm().DialogResult = DialogResult.None;
                    return false;
                }

                if (CommandStruct.Command == REXCommandType.Execute)
                {
                    Run();
                }
                else if (CommandStruct.Command == REXCommandType.ExecuteAndClose)
                {
                    // Close is attempted even if Run reported errors; it still asks OnCanClose,
                    // and Run has forbidden the next close when errors remain, so the form stays
                    // open once.
                    Run();
                    Close(DialogResult.OK, ExtensionContext.Control.ForceHideManager);
                }
                else if (CommandStruct.Command == REXCommandType.Run)
                {
                    // A string argument becomes the run context and the application rebuilds its
                    // standard context before Run; the Run result goes back to the host.
                    if (CommandStruct.CommandObject != null && CommandStruct.CommandObject.GetType() == typeof(string))
                    {
                        ExtensionContext.Control.RunContext = (string)CommandStruct.CommandObject;
                        ThisApplication.SetStandardContext();
                    }

                    return Run();
                }
            }

            // ModelessDestroy switches the control mode to modeless before closing the form;
            // OnClose reads that mode to choose between destroying and detaching the access
            // object.
            if (CommandStruct.Command == REXCommandType.SendCommand && CommandStruct.CommandObject != null && CommandStruct.CommandObject.ToString() == "ModelessDestroy")
            {
                ThisContext.Control.ControlMode = REXControlMode.Modeless;
                GetForm().Close();
                return true;
            }

            // Among string requests, APIInterface returns GetAPI, and the interactive command
            // query sets the interactive flag and closes the form, then still reaches OnCommand.
            if (CommandStruct.Command == REXCommandType.Requests && CommandStruct.CommandObject != null && CommandStruct.CommandObject.GetType().Equals(typeof(string)))
            {
                if ((string)CommandStruct.CommandObject == "APIInterface")
                {
                    return GetAPI();
                }

                if ((string)CommandStruct.CommandObject == "REX_InteractiveCommandQuery")
                {
                    ExtensionContext.Control.InteractiveCommand = true;
                    GetForm().Close();
                }
            }

            return OnCommand(ref CommandStruct);
        }

        /// <summary>
        /// Clears errors and tags them with the Setup context, then runs Setup when a user
        /// interface exists, so the UI is built on the first run.
        /// </summary>
        public virtual bool Run()
        {
            System.SystemBase.Errors.Clear();

            SystemRef.SystemBase.Errors.Context = REXErrorContext.Setup;

            if (ExtensionContext.Control.UserInterface)
            {
                Setup();
            }

            // Update runs skip data transfer and the run checks. OnUpdate's two outputs map to a
            // result type: not implemented gives Invisible, updated gives Visible, otherwise
            // Closed; Run returns true in all three cases.
            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationUpdate)
            {
                bool implemented;
                bool updated = OnUpdate(out implemented);
                if (!implemented)
                {
                    ThisContext.Extension.Result = REXResultType.Invisible;
                }
                else if (updated)
                {
                    ThisContext.Extension.Result = REXResultType.Visible;
                }
                else
                {
                    ThisContext.Extension.Result = REXResultType.Closed;
                }

                return true;
            }

            // Dialog values are pushed into data and journaling data is saved before the run
            // checks, so both happen even when OnCanRun refuses.
            OnSetData();

            OnSaveJournalingData();

            // The work step needs both OnCanRun and an empty error list, so errors added by
            // OnSetData block it; errors raised during the work are tagged with the Command
            // context.
            if (OnCanRun() && !System.SystemBase.Errors.Is)
            {
                SystemRef.SystemBase.Errors.Context = REXErrorContext.Command;

                // Clear uses the same Invisible, Visible and Closed mapping as update; template
                // editing saves the template, and every other run context calls OnRun.
                if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationClear)
                {
                    bool clearImplemented;
                    bool cleared = OnClear(out clearImplemented);
                    if (!clearImplemented)
                    {
                        ThisContext.Extension.Result = REXResultType.Invisible;
                    }
                    else if (cleared)
                    {
                        ThisContext.Extension.Result = REXResultType.Visible;
                    }
                    else
                    {
                        ThisContext.Extension.Result = REXResultType.Closed;
                    }
                }
                else if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.OperationEditTemplate)
                {
                    OnSaveTemplate();
                }
                else
                {
                    OnRun();
                }
            }

            // Errors are shown before results, and the dialog is told whether closing is allowed
            // using the Check type, which leaves CanCloseVal as it is.
            if (System.SystemBase.Errors.Is && ExtensionContext.Control.ShowErrorsDialog)
            {
                System.SystemBase.Errors.Show(OnCanClose(REXCanCloseType.Check), GetWindowForParent());
            }

            OnShowResults();

            // Remaining errors forbid the next close and make Run return false; a successful Run
            // leaves CanCloseVal unchanged rather than setting it true.
            if (System.SystemBase.Errors.Is)
            {
                CanCloseVal = false;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Allows closing first. With pending errors it asks the user: Yes clears the errors and
        /// returns true, No forbids the next close and returns false. Without errors it returns
        /// true without asking.
        /// </summary>
        public virtual bool RunQuestion(string Caption, string Text)
        {
            CanCloseVal = true;

            if (System.SystemBase.Errors.Is)
            {
                if (MessageBox.Show(GetWindowForParent(), Text, Caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    System.SystemBase.Errors.Clear();

                    CanCloseVal = true;
                }
                else
                {
                    CanCloseVal = false;
                    return false;
                }
            }

            return true;
        }

        public virtual void Close()
        {
            Close(DialogResult.OK, true);
        }

        /// <summary>
        /// The hide-manager flag is stored before OnCanClose so OnClose can read it. If closing is
        /// allowed, OnClose runs once, the application closes and the form gets the given result;
        /// otherwise the form's result is cleared so it stays open.
        /// </summary>
        public virtual void Close(DialogResult Result, bool HideManager)
        {
            ExtensionContext.Control.ForceHideManager = HideManager;

            if (OnCanClose(REXCanCloseType.OK))
            {
                if (!Closed)
                {
                    OnClose();
                    Closed = true;
                }

                ThisApplication.Close();
                GetForm().DialogResult = Result;
            }
            else
            {
                GetForm().DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Replaces any errors with a single error carrying the message, so Create or Run sees a
        /// failure; a null or empty message also turns off the errors dialog, making the failure
        /// silent.
        /// </summary>
        public virtual void SetCreateFail(string Error)
        {
            System.SystemBase.Errors.Clear();
            System.SystemBase.Errors.AddError("REXE1", Error, null, REXErrorLevel.Error);
            if (Error == null || Error == "")
            {
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        public virtual void SetCreateFail()
        {
            SetCreateFail("");
        }

        public virtual void SetCanClose(bool CanClose)
        {
            CanCloseVal = CanClose;
        }

        /// <summary>
        /// Picks an owner window for dialogs. Attached mode uses the host-supplied parent when it
        /// is a window, else the control for the process main window handle, which is null when
        /// that handle belongs to no WinForms control. Other modes use the extension form while it
        /// is visible, else the main window the library finds for this context.
        /// </summary>
        public virtual IWin32Window GetWindowForParent()
        {
            if (ThisContext.Control.ControlMode == REXControlMode.Attached)
            {
                if (ThisContext.Control.Parent != null && ThisContext.Control.Parent is IWin32Window)
                {
                    return (IWin32Window)ThisContext.Control.Parent;
                }

                return Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
            }

            if (GetForm() != null && GetForm().Visible)
            {
                return GetForm();
            }

            return REXLibrary.GetMainWindowForParent(ThisContext);
        }

        /// <summary>
        /// Prefers this application's active form when it has a normal border, skipping borderless
        /// and tool windows, so a message box is owned by the topmost regular dialog; otherwise it
        /// falls back to GetWindowForParent.
        /// </summary>
        public virtual IWin32Window GetTopWindowForParent()
        {
            if (Form.ActiveForm != null && Form.ActiveForm.FormBorderStyle != FormBorderStyle.None && Form.ActiveForm.FormBorderStyle != FormBorderStyle.FixedToolWindow && Form.ActiveForm.FormBorderStyle != FormBorderStyle.SizableToolWindow)
            {
                return Form.ActiveForm;
            }

            return GetWindowForParent();
        }

        public DialogResult ShowMessageBox(string text)
        {
            return ShowMessageBox(GetTopWindowForParent(), text);
        }

        public DialogResult ShowMessageBox(IWin32Window owner, string text)
        {
            return ShowMessageBox(owner, text, MessageBoxButtons.OK);
        }

        public DialogResult ShowMessageBox(string text, MessageBoxButtons buttons)
        {
            return ShowMessageBox(GetTopWindowForParent(), text, buttons);
        }

        /// <summary>
        /// With NoUI nothing is shown: yes/no questions return No so callers take the negative
        /// path, and other button sets return None. Otherwise the caption comes from GetCaption.
        /// </summary>
        public DialogResult ShowMessageBox(IWin32Window owner, string text, MessageBoxButtons buttons)
        {
            if (ExtensionContext.Control.NoUI)
            {
                if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel)
                {
                    return DialogResult.No;
                }

                return DialogResult.None;
            }

            return MessageBox.Show(owner, text, GetCaption(), buttons);
        }

        public virtual void OnSetContext(REXContext context)
        {
        }

        /// <summary>
        /// Creates the access object and accepts; an override returning false stops Create, and one
        /// that skips this base call leaves the access object without its Create call.
        /// </summary>
        public virtual bool OnInitialize()
        {
            AccessRef.Create();

            return true;
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnCreateDialogs()
        {
        }

        public virtual void OnCreateLayout()
        {
        }

        public virtual bool OnCanRun()
        {
            return true;
        }

        public virtual void OnRun()
        {
        }

        public virtual void OnUpdateDialogs()
        {
        }

        public virtual void OnSetDialogs()
        {
        }

        public virtual void OnSetData()
        {
        }

        public virtual void OnShowResults()
        {
        }

        /// <summary>
        /// Both journaling hooks only raise the matching access event, the load after layout setup
        /// and the save before the run checks.
        /// </summary>
        public virtual void OnLoadJournalingData()
        {
            MainAccess.Event(REXAccess.REXAccessEvent.LoadJournalingData);
        }

        public virtual void OnSaveJournalingData()
        {
            MainAccess.Event(REXAccess.REXAccessEvent.SaveJournalingData);
        }

        /// <summary>
        /// Logs a warning when the assembly name and the context's extension name differ, ignoring
        /// case. It then returns the application's unique id for the UniqueId context and the
        /// context's extension name otherwise; the assembly name is only compared, never returned.
        /// </summary>
        public virtual string OnGetExtensionName(REXExtensionNameContext nameContext)
        {
            if (string.Compare(GetType().Assembly.GetName().Name, ThisContext.Extension.Name, ignoreCase: true) != 0)
            {
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Warning, "Assembly name differs from the ThisContext.Extension.Name. \nAssembly name: " + GetType().Assembly.GetName().Name + " / ThisContext.Extension.Name: " + ThisContext.Extension.Name);
            }

            if (nameContext == REXExtensionNameContext.UniqueId)
            {
                return ThisApplication.GetUniqueId().ToString();
            }

            return ThisContext.Extension.Name;
        }

        public virtual bool OnCanActivateLayout(REXLayoutItem LItem)
        {
            return true;
        }

        public virtual void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
        }

        public virtual void OnErrorSelected(REXErrorsEventArgs e)
        {
        }

        public virtual bool OnCanClose()
        {
            return OnCanClose(REXCanCloseType.Check);
        }

        /// <summary>
        /// The Nothing type always allows. When closing is forbidden the call returns false and,
        /// unless it is only a Check, restores permission, so one refusal covers one real close
        /// attempt. For example, after a failed Run a Check returns false and keeps the flag, an OK
        /// or Close request returns false and sets it true, and the next request succeeds.
        /// </summary>
        public virtual bool OnCanClose(REXCanCloseType Type)
        {
            if (Type == REXCanCloseType.Nothing)
            {
                return true;
            }

            if (!CanCloseVal)
            {
                if (Type != REXCanCloseType.Check)
                {
                    CanCloseVal = true;
                }

                return false;
            }

            return CanCloseVal;
        }

        /// <summary>
        /// Destroys the access object for modeless runs that are not interactive commands and
        /// detaches it otherwise.
        /// </summary>
        public virtual void OnClose()
        {
            if (Context.Control.ControlMode == REXControlMode.Modeless && !ExtensionContext.Control.InteractiveCommand)
            {
                AccessRef.Destroy();
            }
            else
            {
                AccessRef.Detach();
            }

            // When the manager is to be hidden, a marker error is added and the errors dialog is
            // turned off, so the marker travels in the error list without being shown.
            if (ExtensionContext.Control.ForceHideManager)
            {
                System.SystemBase.Errors.AddError("ManagerCommand_Hide", "ManagerCommand_Hide", null);
                ExtensionContext.Control.ShowErrorsDialog = false;
            }
        }

        /// <summary>
        /// Called from Event for preference changes; the base version refreshes the access object.
        /// </summary>
        public virtual void OnPreferencesChanged()
        {
            MainAccess.Update();
        }

        public virtual void OnRegionalSettingsChanged()
        {
        }

        public virtual object OnCommand(ref REXCommand CommandStruct)
        {
            return null;
        }

        public virtual object OnEvent(ref REXEvent EventStruct)
        {
            return null;
        }

        public virtual string OnGetText(string Name)
        {
            return "";
        }

        public virtual void OnDataSaved(bool Result)
        {
        }

        public virtual bool OnDataSave()
        {
            return true;
        }

        public virtual void OnDataLoaded(bool Result)
        {
        }

        public virtual bool OnDataLoad()
        {
            return true;
        }

        /// <summary>
        /// The default reports not implemented, which Run turns into an Invisible result.
        /// </summary>
        public virtual bool OnClear(out bool Implemented)
        {
            Implemented = false;

            return false;
        }

        /// <summary>
        /// Same default as OnClear: not implemented, so an update run reports Invisible.
        /// </summary>
        public virtual bool OnUpdate(out bool Implemented)
        {
            Implemented = false;

            return false;
        }

        /// <summary>
        /// Loads from the path stored under the template-path reference; a missing or empty path
        /// counts as success without loading anything.
        /// </summary>
        public virtual bool OnLoadTemplate()
        {
            string text = "";
            if (Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                text = (string)Context.Extension.References["REX_TemplatePath"];
            }

            if (text != "")
            {
                return SystemRef.LoadFromFile(text);
            }

            return true;
        }

        /// <summary>
        /// With a stored path, saves all data there and returns that result. Without one, saves to
        /// a temporary file and stores its path under the reference, replacing an empty entry or
        /// adding a new one, so a later OnLoadTemplate reads that file.
        /// </summary>
        public virtual bool OnSaveTemplate()
        {
            string text = "";
            if (Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                text = (string)Context.Extension.References["REX_TemplatePath"];
            }

            if (text != "")
            {
                return SystemRef.SaveToFile(text, REXSystem.DataOperationType.All);
            }

            text = SystemRef.SaveToTempFile();
            if (Context.Extension.References.ContainsKey("REX_TemplatePath"))
            {
                Context.Extension.References["REX_TemplatePath"] = text;
            }
            else
            {
                Context.Extension.References.Add("REX_TemplatePath", text);
            }

            return true;
        }

        /// <summary>
        /// Returns true for external modules and for every product type other than Robot; only a
        /// non-external extension running in Robot gets null.
        /// </summary>
        public virtual bool? OnCheckValidity()
        {
            if (REXAccessibility.IsExternalModule(ThisContext.Extension.Name))
            {
                return true;
            }

            if (ThisProduct != REXInterfaceType.Robot)
            {
                return true;
            }

            return null;
        }

        public REXApplication ThisApplication
        {
            get
            {
                return ApplicationRef;
            }
        }

        /// <summary>
        /// Context read with a null check on the application; the Context property below reads the
        /// same value without that check.
        /// </summary>
        public REXContext ThisContext
        {
            get
            {
                if (ThisApplication != null)
                {
                    return ThisApplication.Context2;
                }

                return null;
            }
        }

        /// <summary>
        /// NoProduct when there is no context to ask.
        /// </summary>
        public REXInterfaceType ThisProduct
        {
            get
            {
                if (ThisContext != null)
                {
                    return ThisContext.Product.Type;
                }

                return REXInterfaceType.NoProduct;
            }
        }

        public REXExtensionContext.REXStandardRunContext ThisRunContext
        {
            get
            {
                return ExtensionContext.Control.StandardRunContext;
            }
        }

        public REXUI UI
        {
            get
            {
                return UIRef;
            }
        }

        public REXLayout Layout
        {
            get
            {
                return LayoutRef;
            }
        }

        /// <summary>
        /// Creates the system lazily if it is used before Create; Create still replaces it with a
        /// new one.
        /// </summary>
        public REXSystem System
        {
            get
            {
                if (SystemRef == null)
                {
                    SystemRef = new REXSystem(this);
                }
                return SystemRef;
            }
        }

        /// <summary>
        /// Preferences, Units and Progress read SystemRef directly, unlike System, so they need
        /// Create or an earlier System access first.
        /// </summary>
        public REXPreferences Preferences
        {
            get
            {
                return SystemRef.Preferences;
            }
        }

        public REXUnits Units
        {
            get
            {
                return SystemRef.Units;
            }
        }

        public REXExtensionContext ExtensionContext
        {
            get
            {
                return ExtensionContextRef;
            }
        }

        public REXContext Context
        {
            get
            {
                return ThisApplication.Context2;
            }
        }

        public IREXProgress Progress
        {
            get
            {
                return SystemRef.SystemBase.Tools.Progress;
            }
        }

        public REXAccess MainAccess
        {
            get
            {
                return AccessRef;
            }
        }

        /// <summary>
        /// Forwards error selection from the error list to the overridable OnErrorSelected hook.
        /// </summary>
        private void ErrorHandler(object sender, REXErrorsEventArgs e)
        {
            OnErrorSelected(e);
        }
        /// <summary>
        /// Created on first access and cached for the lifetime of the object.
        /// </summary>
        public REXDFM DFM
        {
            get
            {
                if (DFMRef == null)
                {
                    DFMRef = new REXDFM(this);
                }

                return DFMRef;
            }
        }

        /// <summary>
        /// Builds the document once and caches it; the first call registers a new document with the
        /// access layer and sets its language from the control language. Any exception during
        /// creation or access returns null instead of throwing.
        /// </summary>
        public IXHTMLDocument ROHTMLDocument()
        {
            try
            {
                if (DocumentClassRef == null)
                {
                    DocumentClassRef = new REX.Common.ROHTML.XHTMLDocumentClass();
                    ROHTMLAccess.NewDocument(DocumentClassRef.Object);
                    DocumentClassRef.Interface.Language = (short)ThisContext.Control.Language;
                    return DocumentClassRef.Interface;
                }
                else
                {
                    return DocumentClassRef.Interface;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Releases the cached document and clears the field so the next ROHTMLDocument call builds
        /// a new one; does nothing when none is cached.
        /// </summary>
        public void ROHTMLReleaseDocument()
        {
            if (DocumentClassRef != null)
            {
                DocumentClassRef.Release();
                DocumentClassRef = null;
            }
        }
    }
}
