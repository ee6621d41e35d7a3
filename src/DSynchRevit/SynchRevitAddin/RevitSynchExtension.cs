namespace SynchRevitAddin
{
    using System.Windows.Forms;

    using Autodesk.ASD.Root;
    using Autodesk.REX.Framework;

    using REX.Common;
    using REX.DSynchRevit.Resources.Dialogs;
    using REX.DSynchRevit.Resources.Strings;
    using REX.ModelSynch;

    using SynchLinkSerialization;

    /// <summary>
    /// The DSynchRevit REX external application.
    /// </summary>
    internal sealed class RevitSynchExtension : REXExtension
    {
        #region Fields
        private SynchLinkSerializer customSerializer;
        private ExtensionData data;
        private ExtensionResults results;
        private MainForm mainForm;
        private MainControl mainControl;

        /// <summary>
        /// CAD application object proxy used by the synchronization.
        /// </summary>
        public CadObjProxy CadProxy;

        private SynchronizationManager manager;
        #endregion Fields

        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="RevitSynchExtension"/> class.
        /// </summary>
        /// <param name="App">The REX application.</param>
        public RevitSynchExtension(REXApplication App)
            : base(App)
        {
            // The serializer and manager are built here, once per extension, so every link load
            // and save goes through this same data object.
            this.data = new ExtensionData(this);
            this.results = new ExtensionResults(this);
            this.customSerializer = new SynchLinkSerializer(this, this.data);
            // The manager holds the serializer, so link persistence happens only through the
            // SynchLinkSerializer calls back into this extension.
            this.manager = new SynchronizationManager(this.customSerializer);
            // Stays null until OnRun runs in the ASD product; OnLinkLoaded and OnLinkSaved
            // dereference it, so they rely on that ordering.
            this.CadProxy = null;
        }
        #endregion Construction

        #region OnCreate Methods
        /// <summary>
        /// Called from outside when the extension was created but not set up
        /// </summary>
        public override void OnCreate()
        {
            if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.Revit)
            {
                // Only set when hosted in Revit; other products leave selection restore unchanged.
                this.Revit.AutoSelectionRestore = true;
            }

            base.OnCreate();
        }

        /// <summary>
        /// Called from outside when Create() was executed and before Setup()
        /// This method should create the dialogs in the generic GUI level.
        /// To do this use the CreateTabDialog() or CreateModalDialog() methods.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();
        }

        /// <summary>
        /// Called from outside when Create() was executed and before Setup()
        /// This method should create the layout.
        /// To do this use the CreateLayoutBook() methods.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
        }
        #endregion OnCreate Methods

        #region OnSetData Methods
        /// <summary>
        /// Called from outside when you have to set up the dialogs from some interface data.
        /// You can do it to create adequate sizes of the frame for example.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
        }

        /// <summary>
        /// Called from outside Only when the extension is modal and the dialog is called.
        /// This method should be created to set up common data if any has been entered in the GUI level.
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();
        }
        #endregion OnSetData Methods

        #region OnRun Methods
        /// <summary>
        /// Determines whether the extension can be run now or not
        /// </summary>
        /// <returns>Value determining whether the extension can be run now or not</returns>
        public override bool OnCanRun()
        {
            return this.RunQuestion(Texts.REX_ModuleDescription(), Texts.REX_VersionInfo());
        }

        /// <summary>
        /// Called from the outside when the extension should be run.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();

            // A clear operation runs the base behaviour only and skips all synchronization setup.
            if (this.ExtensionContext.Control.RunContext == "OperationClear")
            {
                return;
            }

            IREXProgress progress = this.Progress;
            IWin32Window windowForParent = this.GetWindowForParent();

            // The icon is handed to the manager before Setup so any dialog it shows can use it.
            this.manager.SetIcon(this.GetIcon());
            bool setupResult = false;

            // Synchronization only runs when hosted in ASD; in any other product OnRun does
            // nothing beyond the base call.
            if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
            {
                IRbctDotAutoCAD owner = (IRbctDotAutoCAD)this.GALRIVO.AutoCAD;
                IRbctDotGalrivo rexDoc = (IRbctDotGalrivo)this.GALRIVO.GalriVo;

                // Create CAD application proxy - ASD/ACAD2005
                this.CadProxy = new CadObjProxy(rexDoc, owner);
                // The proxy must be registered with the manager before Setup and LoadLink, which
                // may call back into OnLinkLoaded through the serializer.
                manager.SetBaseApplicationObject(new CadAppProxy(this.CadProxy));

                bool isRobot = rexDoc.IsCurDbRbcx();
                bool isReinforcing = rexDoc.IsCurDbRbcs();
                bool isBridges = rexDoc.IsCurDbRbcr();

                // Robot wins over Reinforcing, and anything that is neither falls through to
                // Bridges, so a database matching none of the three checks is treated as Bridges.
                EnumSynchAppType anotherApp = isRobot ? EnumSynchAppType.Robot : (isReinforcing ? EnumSynchAppType.Reinforcing : EnumSynchAppType.Bridges);

                // This end of the link is always ASD; the partner type comes from the current
                // database.
                setupResult = this.manager.Setup(anotherApp, this.GetDefaultSynchAppType(), null, windowForParent);
                if (setupResult == true)
                {
                    // The stored link is read only after a successful setup, so a cancelled or
                    // failed setup leaves the model link untouched.
                    this.manager.LoadLink(anotherApp, this.GetDefaultSynchAppType());
                }

                if (setupResult == true)
                {
                    try
                    {
                        // Any exception from the run is caught and not rethrown, so OnRun returns
                        // normally even when synchronization fails.
                        this.manager.Run(windowForParent, progress);
                    }
                    catch (System.Exception exc)
                    {
                        MessageBox.Show(windowForParent, exc.Message);
                    }
                }
            }
        }
        #endregion OnRun Methods

        #region OnShowResults
        /// <summary>
        /// Called from outside when the extension's results should be shown
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();
        }
        #endregion OnShowResults

        #region OnClose Methods
        /// <summary>
        /// Called from the outside when the extension should decide if it agrees to be closed.
        /// <param name="e">e - Event with a type.
        /// </param>
        /// <returns>true - the extension can be closed immediately.</returns>
        /// </summary>
        public override bool OnCanClose(REXCanCloseType e)
        {
            return base.OnCanClose(e);
        }

        /// <summary>
        /// Called from the outside when the extension is going to be closed.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
        }
        #endregion OnClose Methods

        #region Overrides
        /// <summary>
        /// Called when layout is activated by user
        /// </summary>
        /// <param name="e"><see cref="REX.Common.REXLayoutItem"/> object</param>
        /// <param name="i"><see cref="bool"/> whether the method has been invoked automatically or by user</param>
        public override void OnActivateLayout(REXLayoutItem e, bool i)
        {
            base.OnActivateLayout(e, i);
        }

        /// <summary>
        /// Called when errors are selected by the user.
        /// </summary>
        /// <param name="e">Messages selected by the user</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Returns text resources for the extension.
        /// </summary>
        /// <param name="id">Text symbol. <br></br>
        /// REX_ModuleDescription - Description in Application's Module dialog box<br></br>
        /// REX_VersionInfo - Version info in Application's Module dialog box
        /// </param>
        /// <returns>Appropriate text</returns>
        public override string OnGetText(string id)
        {
            if (id == "REX_ModuleDescription")
            {
                return Texts.Description();
            }
            else if (id == "REX_VersionInfo")
            {
                return Texts.Version();
            }

            // Any other id is looked up in the string resources; an unknown id yields whatever the
            // resource manager returns for a missing key.
            return Texts.ResourceManager.GetString(id);
        }
        #endregion Overrides

        #region Create Methods
        /// <summary>
        /// Create Method
        /// </summary>
        /// <returns>true - extension was created</returns>
        public override bool Create()
        {
            return base.Create();
        }

        /// <summary>
        /// Setup Method
        /// </summary>
        public override void Setup()
        {
            base.Setup();
        }
        #endregion Create Methods

        #region Command Methods
        /// <summary>
        /// Command method called by the file-exe and other non-graphics mode.
        /// </summary>
        /// <param name="registerCommand">Command to be processed</param>
        /// <returns>Accordingly to command</returns>
        public override object Command(ref REXCommand registerCommand)
        {
            // Only a Message command whose object is exactly the string "UserInterface" is handled
            // here; everything else goes to the base class.
            if ((registerCommand.Command == REXCommandType.Message) && registerCommand.CommandObject.GetType().Equals(typeof(string)) && (((string)registerCommand.CommandObject) == "UserInterface"))
            {
                if (this.ThisApplication.Context2.Product.Type == REXInterfaceType.ASD)
                {
                    // In ASD the user interface is requested only for the create and modify run
                    // contexts; other ASD contexts get false.
                    if (this.ExtensionContext.Control.RunContext == "ASDCreate" ||
                        this.ExtensionContext.Control.RunContext == "ASDModify")
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // Outside ASD the answer is null rather than true or false.
                    return null;
                }
            }

            return base.Command(ref registerCommand);
        }

        /// <summary>
        /// Events support method.
        /// </summary>
        /// <param name="registerEvent">event to be processed</param>
        /// <returns>Accordingly to event type</returns>
        public override object Event(ref REXEvent registerEvent)
        {
            return base.Event(ref registerEvent);
        }
        #endregion Command Methods

        #region DocumentForm, MainControl, Data Methods

        /// <summary>
        /// Gets the main control of the extension, creating it when needed.
        /// </summary>
        /// <returns>Extension main control</returns>
        public MainControl GetMainControl()
        {
            // Created lazily on first request and then reused, so GetControl always returns the
            // same instance.
            if (this.mainControl == null)
            {
                this.mainControl = new MainControl(this);
            }

            return this.mainControl;
        }

        /// <summary>
        /// Gets the form object for the extension.
        /// </summary>
        /// <returns>Extension document form</returns>
        public override REXExtensionForm GetForm()
        {
            // Created lazily and cached, like the main control.
            if (this.mainForm == null)
            {
                this.mainForm = new MainForm(this);
            }

            return this.mainForm;
        }

        /// <summary>
        /// Gets the control for the extension.
        /// </summary>
        /// <returns>Extension control</returns>
        public override REXExtensionControl GetControl()
        {
            return this.GetMainControl();
        }

        /// <summary>
        /// Returns the extension data
        /// </summary>
        /// <returns><see cref="ExtensionData"/> object</returns>
        public ExtensionData GetExtensionData()
        {
            return this.data;
        }

        /// <summary>
        /// Returns the extension results
        /// </summary>
        /// <returns><see cref="ExtensionResults"/> object</returns>
        public ExtensionResults GetResultsObject()
        {
            return this.results;
        }

        /// <summary>
        /// Returns the extension result data
        /// </summary>
        /// <returns><see cref="ExtensionResults"/> object</returns>
        public override REXResults GetResults()
        {
            return this.results;
        }

        /// <summary>
        /// Returns the extension interface data
        /// </summary>
        /// <returns><see cref="ExtensionData"/> object</returns>
        public override REXData GetData()
        {
            return this.data;
        }
        #endregion DocumentForm, MainControl, Data Methods

        /// <summary>
        /// Returns a type of external application.
        /// </summary>
        /// <returns>Application type for this end of DSynch.</returns>
        public EnumSynchAppType GetDefaultSynchAppType()
        {
            // The extension always identifies itself as the ASD end of the synchronization.
            return EnumSynchAppType.ASD;
        }

        internal void OnLinkLoaded()
        {
            IRbctDotGalrivo rexDoc = (IRbctDotGalrivo)this.CadProxy.GetGalrivo();
        }

        internal void OnLinkSaved()
        {
            IRbctDotGalrivo rexDoc = (IRbctDotGalrivo)this.CadProxy.GetGalrivo();
        }
    }
}
