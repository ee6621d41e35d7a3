using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;
using REX.DReinfColumn.Resources.Strings;
using REX.DReinfColumn.Resources.Dialogs;
using REX.API.Reinforcement.ReinforcementAreasProperties;
using REX.Geometry.Revit;
using Autodesk.Revit.DB;
using REX.Common.Revit.Cover;
using REX.Common.Revit.Geometry;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Storage;

namespace REX.DReinfColumn
{
    ///<summary>
    /// Main class with all extension functionalities
    ///</summary>
    sealed class Extension : REXExtension
    {
        ///<summary>
        /// Reference to data object
        ///</summary>
        Data DataRef;
        
        ///<summary>
        /// Reference to results
        ///</summary>
        Results ResultsRef;

        ///<summary>
        /// Flag indicating if robot data has to be removed from element (backup)
        ///</summary>
        bool bRemoveRobotData;
        ///<summary>
        /// Flag indicating if can choose arbitrary bars placement
        ///</summary>
        bool isArbitrary;
        ///<summary>
        /// Flag indicating if mounting parts panel is shown
        ///</summary>
        bool isMountPartPanel;
        ///<summary>
        /// Flag indicating if reinforcement areas panel is shown
        ///</summary>
        bool isAreaReinfPanel;
        ///<summary>
        /// Flag indicating if robot data has to be loaded
        ///</summary>
        bool isAreaFromRobot;
        ///<summary>
        /// Flag indicating if results builder areas has to be loaded
        ///</summary>
        bool isResultsBuilderArea;
        ///<summary>
        /// Flag indicating if additional stirrup layout is shown
        ///</summary>
        bool isStirrupAdd;
        /// <summary>
        /// Flag indicating additional stirrup layout is active
        /// </summary>
        bool isStirrupAddLayoutActive = false;
        ///<summary>
        /// Reference to form
        ///</summary>
        MainForm FormRef;
        ///<summary>
        /// Reference to main control
        ///</summary>
        MainControl ControlRef;
        ///<summary>
        /// Reference to geometry panel
        ///</summary>
        UserControlGeom ControlGeom;
        ///<summary>
        /// Reference to stirrup panel
        ///</summary>
        UserControlStirrup ControlStirrup;
        ///<summary>
        /// Reference to bars panel
        ///</summary>
        UserControlBars ControlBars;
        ///<summary>
        /// Reference to ASD geometry panel
        ///</summary>
        UserControlGeomASD ControlGeomAsd;
        ///<summary>
        /// Reference to RSA geometry panel
        ///</summary>
        UserControlGeomRSA ControlGeomRsa;
        ///<summary>
        /// Reference to arbitrary panel
        ///</summary>
        UserControlArbitrary ControlArbitrary;
        ///<summary>
        /// Reference to reinforcement area panel
        ///</summary>
        UserControlReinfAreas ControlAreaReinf;
        ///<summary>
        /// Reference to mounting parts panel
        ///</summary>
        UserControlMountingParts ControlMountingParts;
        ///<summary>
        /// Reference to walls additional stirrup panel
        ///</summary>
        UserControlStirrupAdditional ControlStirrupAdd;
        ///<summary>
        /// Reference to dowels panel
        ///</summary>
        UserControlDowels ControlDowels;
        /// <summary>
        /// Reference to class used to manage interaction with apropriate environment (RSA, RVT)
        /// </summary>
        ReinfFactory RnfFactory;

        /// <summary>
        /// Flag indicating if is formwork only
        /// </summary>
        bool IsFormworkOnly;

        /// <summary>
        /// Current application mode
        /// </summary>
        RobotContextMode RobotCntx = RobotContextMode.eREINFORCEMENT_PARAM;

        #region API
        ///<summary>
        /// Reference to sect geometry API object
        ///</summary>
        private REX.API.Reinforcement.Column.Geometry API_GeometryRef;
        ///<summary>
        /// Reference to longitudinal API object
        ///</summary>
        private REX.API.Reinforcement.Column.Bars API_LongitudinalRef;
        ///<summary>
        /// Reference to stirrup API object
        ///</summary>
        private REX.API.Reinforcement.Column.Stirrup API_StirrupRef;
        ///<summary>
        /// Reference to internal stirrup API object
        ///</summary>
        private REX.API.Reinforcement.Column.InternalStirrups API_InternalStirrupsRef;
        ///<summary>
        /// Reference to dowel stirrup API object
        ///</summary>
        private REX.API.Reinforcement.Column.DowelStirrups API_DowelStirrupsRef;
        ///<summary>
        /// Reference to reinforcement areas API object
        ///</summary>
        private REX.API.Reinforcement.Column.ReinforcementAreas API_ReinforcementAreasRef;
        /// <summary>
        /// List of maintained api objects
        /// </summary>
        List<object> API_ListObjectRef;
        #endregion

        /// <summary>
        /// Reference to extension API
        /// </summary>
        ExtensionAPI ExtensionAPIRef;

        /// <summary>
        /// Default class constructor
        /// </summary>
        /// <param name="App">Reference to the application</param>
        public Extension(REXApplication App) : base(App)
        {
            DataRef = new Data(this);
            ResultsRef = new Results(this);
            bRemoveRobotData = false;

            // Arbitrary bars start enabled. OnCreate turns them off for Robot only.
            IsArbitrary = true;
            IsAreaReinfPanel = false;
            IsAreaFromRobot = false;
            IsStirrupAdd = false;

            API_GeometryRef = new REX.API.Reinforcement.Column.Geometry();
            API_LongitudinalRef = new REX.API.Reinforcement.Column.Bars();
            API_StirrupRef = new REX.API.Reinforcement.Column.Stirrup();
            API_InternalStirrupsRef = new REX.API.Reinforcement.Column.InternalStirrups();
            API_DowelStirrupsRef = new REX.API.Reinforcement.Column.DowelStirrups();
            API_ReinforcementAreasRef = new REX.API.Reinforcement.Column.ReinforcementAreas();

            API_ListObjectRef = new List<object>();
        }

        public override bool OnInitialize()
        {
            // Regional settings support is enabled only when hosted in Revit.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
            { 
                ExtensionContext.Control.RegionalSettingsSupport = true; 
            }

            return base.OnInitialize();
        }

        /// <summary>
        /// Called once the extension was loaded in context of the application
        /// </summary>
        public override void OnCreate()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
            {
                // In Revit, the user's element selection is restored automatically after the
                // extension runs.
                Revit.AutoSelectionRestore = true;
            }

            bool bAPI = false;
            // An inquiry run (eInquiryMaxValue) returns before base.OnCreate. No factory, data or
            // panels are created in that context.
            if (ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.eInquiryMaxValue)
                bAPI = true;
            if (bAPI)
                return;

            // The factory is built only once. A later OnCreate reuses the existing factory and its
            // environment choice, and skips base.OnCreate.
            if (RnfFactory == null)
            {
                if (DataRef == null)
                    DataRef = new Data(this);
                base.OnCreate();

                if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
                {
                    // The mounting parts panel is offered only in Revit with a UI. Robot and other
                    // products never get it.
                    if (!ExtensionContext.Control.NoUI)
                        IsMountPartPanel = true;

                    // In every product, the API context selects the non-interactive factory
                    // variant, and an interactive run selects the dialog variant.
                    if (ExtensionContext.Control.APIContext)
                        RnfFactory = new ReinfFactoryRevitAPI(this);
                    else
                        RnfFactory = new ReinfFactoryRevit(this);
                }

                else if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
                {
                    if (ExtensionContext.Control.APIContext)
                        RnfFactory = new ReinfFactoryRobotAPI(this);
                    else
                        RnfFactory = new ReinfFactoryRobot(this);
                    // Arbitrary bars are switched off for Robot. This flag decides whether the
                    // arbitrary panel is created, laid out, filled and loaded.
                    IsArbitrary = false;
                }

                else
                {
                    if (ExtensionContext.Control.APIContext)
                        RnfFactory = new ReinfFactoryOtherAPI(this);
                    else
                        RnfFactory = new ReinfFactoryOther(this);
                }
            }

            // For event-driven runs the factory is created but its OnCreate is not called.
            // OnUpdate builds its own factory instead.
            if (ExtensionContext.Control.StandardRunContext != REXExtensionContext.REXStandardRunContext.eEvent)
                RnfFactory.OnCreate();
        }
        
        /// <summary>
        /// Called after receiving of any command started by menu, ribbon items or internal triggers
        /// </summary>
        /// <param name="CommandStruct">Command identification</param>
        /// <returns>Should return null or a value depends on processed command</returns>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            if (CommandStruct.CommandObject != null)
            {
                if (CommandStruct.CommandObject.GetType() == typeof(string))
                {
                    string strCommand = (string)CommandStruct.CommandObject;
                    // Only these two string commands are handled, and each switches the Robot
                    // context mode. Other commands and non-string command objects are ignored, and
                    // null is always returned.
                    if (strCommand == "RCT:GEOM")
                    {
                        RobotCntx = RobotContextMode.eGEOM_DEFINITION;
                    }

                    if (strCommand == "RCT:REINF")
                    {
                        RobotCntx = RobotContextMode.eREINFORCEMENT_PARAM;                        
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Called to create extension dialogs
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            //Reference to bars
            if (ControlBars == null)
                ControlBars = new UserControlBars(this);

            //Reference to dowels
            if (ControlDowels == null)
                ControlDowels = new UserControlDowels(this);

            //Reference to geometry panel
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
            {
                // Only one geometry panel exists per product: ControlGeomRsa in Robot and
                // ControlGeom elsewhere. Every later use chooses between them with the same
                // product test.
                if (ControlGeomRsa == null)
                    ControlGeomRsa = new UserControlGeomRSA(this);
            }
            else
            {
                if (ControlGeom == null)
                    ControlGeom = new UserControlGeom(this);
            }

            //Reference to stirrup panel
            if (ControlStirrup == null)
                ControlStirrup = new UserControlStirrup(this);

            //Create stirrup additional control
            if (IsStirrupAdd)
            {
                if (ControlStirrupAdd == null)
                    ControlStirrupAdd = new UserControlStirrupAdditional(this);
            }

            //Reference to arbitrary bars panel
            if (IsArbitrary)
            {
                if (ControlArbitrary == null)
                    ControlArbitrary = new UserControlArbitrary(this);
            }

            //Reference to mounting panel
            if (IsMountPartPanel)
            {
                if (ControlMountingParts == null)
                    ControlMountingParts = new UserControlMountingParts(this);
            }
        }

        /// <summary>
        /// Called to configure extension layout item
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            FormRef.SetLayout();
            ControlBars.SetLayout();
            ControlDowels.SetLayout();

            if (IsRobotGeomDefinitionMode)
                System.SetCaptionFull(Texts.GeometryDefinitionTitle);

            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
                ControlGeomRsa.SetLayout();
            else
                ControlGeom.SetLayout();

            ControlStirrup.SetLayout();

            UI.HideCommand("ToolStripSeparatorBPrint");
            UI.HideCommand("ToolStripMenuItemPrint");
            UI.HideCommand("toolStripSeparator7");
            UI.HideCommand("MenuItemPrint");
            UI.HideCommand("MenuItemCalculations");

            // The layout option bits are combined with OR, so the three values add up instead of
            // replacing each other.
            Layout.ConstOptions = 2049L;
            Layout.ConstOptions |= 49216L;
            Layout.ConstOptions |= 65536L;
            //Layout

            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L1", "", Texts.ListType1, 2, ControlGeomRsa, null, 0));
            else
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L1", "", Texts.ListType1, 2, ControlGeom, null, 0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L3", "", Texts.ListType3, 2, ControlBars, null, 2));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L2", "", Texts.ListType2, 2, ControlStirrup, null, 1));
            if (IsStirrupAdd)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L7", "", Texts.ListType7, 2, ControlStirrupAdd, null, 6));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L8", "", Texts.ListType8, 2, ControlDowels, null, 7));
            if (IsArbitrary)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L4", "", Texts.ListType4, 2, ControlArbitrary, null, 3));

            if (IsMountPartPanel)
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L5", "", Texts.ListType5, 2, ControlMountingParts, null, 4));

            // In formwork-only or Robot geometry-definition mode, only the geometry layout L1
            // stays visible. L2 to L8 are hidden where they exist.
            if (IsFormworkOnly || IsRobotGeomDefinitionMode)
            {
                for (int i = 2; i <= 8; i++)
                {
                    // L5 is touched only when the mounting panel exists. GetItem returns null for
                    // layouts that were never added, and those are skipped.
                    if (i != 5 || IsMountPartPanel)
                    {
                        REXLayoutItem li = Layout.GetItem("L" + i.ToString());
                        if (li != null)
                            li.Visible = false;
                    }
                }                
            }

            REXLayoutItem liTmp = Layout.GetItem("L1");
            // Printing is disabled on the geometry layout, alongside the print commands hidden
            // above.
            liTmp.DisableCommands.Add("ToolStripMenuItemPrint");
        }

        /// <summary>
        /// Called while get dialogs in response of Data Open/Save/Import/Export operations
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            // The factory gets its dialog pass before the panels are refreshed from data in
            // OnDialogs.
            if(RnfFactory != null)
                RnfFactory.OnSetDialogs();

            OnDialogs();
        }

        /// <summary>
        /// Shows or hides layout for additional stirrup
        /// </summary>
        /// <param name="show">Flag indicating show or hide layout</param>
        public void ShowStirrupAddLayout(bool show)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                // Inserting L7 directly would place it after the layouts that are already present.
                // L8, L4, L5 and L6 are removed and added back after L7, so the additional
                // stirrups appear before dowels, arbitrary, mounting and areas.
                if (Layout.GetItem("L7") == null && show)
                {
                    if (ControlStirrupAdd == null)
                    {
                        ControlStirrupAdd = new UserControlStirrupAdditional(this);
                        // A panel created here is filled at once. Layouts added earlier were
                        // filled by OnDialogs.
                        ControlStirrupAdd.SetDialog();
                    }

                    REXLayoutItem liDowel = Layout.GetItem("L8");
                    Layout.RemoveLayout("L8");

                    REXLayoutItem liArbitrary = Layout.GetItem("L4");
                    Layout.RemoveLayout("L4");

                    REXLayoutItem liMounting = Layout.GetItem("L5");
                    if (liMounting != null)
                        Layout.RemoveLayout("L5");

                    REXLayoutItem liArea = Layout.GetItem("L6");
                    if (liArea != null)
                        Layout.RemoveLayout("L6");

                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L7", "", Texts.ListType7, 2, ControlStirrupAdd, null, 6));

                    Layout.AddLayout(liDowel);
                    if(liArbitrary != null)
                        Layout.AddLayout(liArbitrary);
                    if(liMounting != null) 
                        Layout.AddLayout(liMounting);
                    if(liArea != null)
                        Layout.AddLayout(liArea);

                    // Setup rebuilds the layout list after the remove and re-add sequence.
                    Layout.Setup();
                }
                else if (Layout.GetItem("L7") != null && !show)
                {
                    Layout.RemoveLayout("L7");
                }
                else
                {
                    // If the layout is already in the requested state, the panel content is only
                    // refreshed from data.
                    if (ControlStirrupAdd != null)
                        ControlStirrupAdd.SetDialog();
                }
            }
        }

        /// <summary>
        /// Shows or hides layout for arbitrary reinforcement
        /// </summary>
        /// <param name="show">Flag indicating show or hide layout</param>
        public void ShowArbitraryLayout(bool show)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                // L4 is added only if it is absent, and removed only if it is present, so repeated
                // calls with the same value do nothing.
                if (Layout.GetItem("L4") == null && show)
                {
                    if (ControlArbitrary == null)
                    {
                        ControlArbitrary = new UserControlArbitrary(this);
                        ControlArbitrary.SetDialog();
                    }
                    Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L4", "", Texts.ListType4, 2, ControlArbitrary, null, 3));
                    Layout.Setup();
                }
                else if (Layout.GetItem("L4") != null && !show)
                {
                    Layout.RemoveLayout("L4");
                }
            }
        }

        /// <summary>
        /// Shows or hides layout for area reinforcements
        /// </summary>
        /// <param name="show">Flag indicating show or hide layout</param>
        public void ShowReinfAreaLayout(bool show)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                if (show)
                {
                    // The areas panel is offered only for SectType 2 or 7. For other section
                    // types, a request to show it does nothing.
                    if (Data.GeomData.SectType == (int)SectionType.RECTANGULAR || Data.GeomData.SectType == (int)SectionType.CIRCULAR)
                    {
                        IsAreaReinfPanel = true;
                        // The control is created only once. The L6 layout is added whenever it
                        // is absent.
                        if (ControlAreaReinf == null)
                            ControlAreaReinf = new UserControlReinfAreas(this);
                        if (Layout.GetItem("L6") == null)
                        {
                            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.eDEDICATED, "L6", "", Texts.ListType6, 2, ControlAreaReinf, null, 5));
                            Layout.Setup();
                        }
                    }
                }
                else if (Layout.GetItem("L6") != null && !show)
                {
                    // Hiding removes only the layout. ControlAreaReinf itself is kept.
                    IsAreaReinfPanel = false;
                    Layout.RemoveLayout("L6");
                }
            }
        }

        /// <summary>
        /// Called before any dialog refresh to set data from object (dialog objects)
        /// </summary>
        public override void OnSetData()
        {
            // Every panel copies its dialog values into the data here. Panels that were never
            // created are skipped. The arbitrary, mounting and areas panels are also skipped while
            // their feature flag is off.
            base.OnSetData();

            //Set bars data
            if (ControlBars != null)
                ControlBars.SetData();

            //Set dowels data
            if (ControlDowels != null)
                ControlDowels.SetData();

            //Set geometry data
            if (ControlGeom != null)
                ControlGeom.SetData();

            //Set stirrup data
            if (ControlStirrup != null)
                ControlStirrup.SetData();

            //Set stirrup additional data
            if(ControlStirrupAdd != null)
                ControlStirrupAdd.SetData();

            //Set geometry asd data
            if (ControlGeomAsd != null)
                ControlGeomAsd.SetData();

            //Set geometry rsa data
            if (ControlGeomRsa != null)
                ControlGeomRsa.SetData();

            //Set arbitrary data
            if (IsArbitrary)
            {
                if (ControlArbitrary != null)
                    ControlArbitrary.SetData();
            }

            //Set mounting data
            if (IsMountPartPanel)
            {
                if (ControlMountingParts != null)
                    ControlMountingParts.SetData();
            }

            if (IsAreaReinfPanel)
            {
                if (ControlAreaReinf != null)
                    ControlAreaReinf.SetData();
            }

            //Set extension form data
            if (FormRef != null)
                FormRef.SetData();
        }

        /// <summary>
        /// Called from any text control to get the text export for controls
        /// </summary>
        /// <param name="Name">Name of the resource string</param>
        /// <returns>Export text for the input string</returns>
        public override string OnGetText(string Name)
        {
            // The module description has its own resource property. Any other name is looked up in
            // the resource manager by name.
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            else
                return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// Called if necessary to build an extension name in a specified context
        /// </summary>
        /// <param name="nameContext">Context where the extension name is requested</param>
        /// <returns></returns>
        public override string OnGetExtensionName(REXExtensionNameContext nameContext)
        {
            // While ClearRobotData runs, the extension reports the name "ReinforcementColumnAreas"
            // instead of its normal name, so the removal acts on data stored under that name.
            if (bRemoveRobotData)
                return "ReinforcementColumnAreas";
            else
                return base.OnGetExtensionName(nameContext);
        }


        /// <summary>
        /// Called to determine if the extension can run (true) in regard with current context and initialization parameters
        /// </summary>
        /// <returns>Flag indicating if the extension can run or not</returns>
        public override bool OnCanRun()
        {
            // In Robot geometry-definition mode, closing is allowed only while the RSA geometry
            // dialog holds valid data.
            if (ControlGeomRsa != null && IsRobotGeomDefinitionMode)
                SetCanClose(ControlGeomRsa.IsDialogDataValid());

            return base.OnCanRun();
        }

        /// <summary>
        /// Called to determine if the extension can close (true) in regard with current context and initialization parameters
        /// </summary>
        /// <returns></returns>
        public override bool OnCanClose()
        {
            return base.OnCanClose();
        }

        /// <summary>
        /// Closes extension release unused resources
        /// </summary>
        public override void OnClose()
        {
            //Release factory
            if (RnfFactory != null)
                ReinfFactory.OnClose();

            //Clear data
            Data.Clear();

            //Clear backed data
            if (API_ListObjectRef != null)
                API_ListObjectRef.Clear();

            base.OnClose();

            //API
            if (ThisApplication.ThisExtension.ExtensionContext.Control.APIContext)
            {
                //geometry
                if (ControlGeom != null && !ControlGeom.IsDisposed)
                    ControlGeom.Dispose();

                //Stirrup
                if (ControlStirrup != null && !ControlStirrup.IsDisposed)
                    ControlStirrup.Dispose();

                // Stirrup additional
                if (ControlStirrupAdd != null && !ControlStirrupAdd.IsDisposed)
                    ControlStirrupAdd.Dispose();

                //Bars
                if (ControlBars != null && !ControlBars.IsDisposed)
                    ControlBars.Dispose();

                //Dowels
                if (ControlDowels != null && !ControlDowels.IsDisposed)
                    ControlDowels.Dispose();

                //Geometry
                if (ControlGeomAsd != null && !ControlGeomAsd.IsDisposed)
                    ControlGeomAsd.Dispose();

                //Geometry
                if (ControlGeomRsa != null && !ControlGeomRsa.IsDisposed)
                    ControlGeomRsa.Dispose();

                //Bars
                if (ControlArbitrary != null && !ControlArbitrary.IsDisposed)
                    ControlArbitrary.Dispose();

                //Reinf area
                if (ControlAreaReinf != null && !ControlAreaReinf.IsDisposed)
                    ControlAreaReinf.Dispose();

                //Mounting area
                if (ControlMountingParts != null && !ControlMountingParts.IsDisposed)
                    ControlMountingParts.Dispose();

                //Main control
                if (ControlRef != null && !ControlRef.IsDisposed)
                    ControlRef.Dispose();

                //Main form
                if (FormRef != null && !FormRef.IsDisposed)
                    FormRef.Dispose();
            }
        }

        /// <summary>
        /// Called to run the extension functionality in regard with current context
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();

            if(RnfFactory != null)
                RnfFactory.OnRun();
        }

        /// <summary>
        /// Called to run the post-calculation functionality in regard with current context
        /// </summary>
        public override void OnShowResults()
        {
            if (ControlGeomRsa != null && IsRobotGeomDefinitionMode)
            {
                // In geometry-definition mode the first invalid edit box gets focus before results
                // are shown.
                REXEditBox ebox = ControlGeomRsa.GetFirstInValidEditBox();
                if (ebox != null)
                    ebox.Focus();
            }

            base.OnShowResults();

            // Errors are cleared after the base call, so they do not carry over into the next run.
            System.SystemBase.Errors.Clear();
        }

        /// <summary>
        /// Callback that allows the user to determine if the layout activation can be performed
        /// </summary>
        /// <param name="LItem">Layout to be activated</param>
        /// <returns>Result depends on implementation. Default is true.</returns>
        public override bool OnCanActivateLayout(REXLayoutItem LItem)
        {
            if (Layout.Current != null)
            {
                // When the user leaves the mounting parts layout, its panel is notified before the
                // base method decides on the switch.
                if ("L5" == Layout.Current.Name)
                {
                    ControlMountingParts.LayoutChange();
                }
            }
            return base.OnCanActivateLayout(LItem);
        }

        /// <summary>
        /// Called before layout LItem will be selected/deselected in dialog
        /// </summary>
        /// <param name="LItem">Layout reference</param>
        /// <param name="Activate">True if the layout will be activated, false if will be deactivated</param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            if (LItem == null)
                return;

            base.OnActivateLayout(LItem, Activate);

            if (Activate)
            {
                // The active flag is reset on every activation. Only activating L7 sets it to true
                // again.
                isStirrupAddLayoutActive = false;
                Data.NameLayout = LItem.Name;
                // Add, modify and delete buttons are hidden by default. Only the L7 case shows
                // them.
                FormRef.ShowAddModifyDeleteButtons(false, ControlStirrup.IsStirEnabled);

                // The dynamic update control is shown only in Revit, where OnUpdate regeneration
                // exists.
                if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
                    FormRef.ShowDynamicUpdateControl(true, true);
                else
                    FormRef.ShowDynamicUpdateControl(false, false);

                switch (LItem.Name)
                {
                    case "L1":
                        if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
                            ControlGeomRsa.SetLayout();
                        else
                            ControlGeom.SetLayout();
                        break;

                    case "L2":
                        ControlStirrup.SetLayout();
                        break;

                    case "L3":
                        ControlBars.SetLayout();
                        break;

                    case "L4":
                        if (IsArbitrary)
                            ControlArbitrary.SetLayout();
                        break;

                    case "L5":
                        if (IsMountPartPanel)
                            ControlMountingParts.SetLayout();
                        break;

                    case "L6":
                        if (IsAreaReinfPanel)
                        {
                            // The areas and additional stirrup layouts push all dialog values into
                            // the data before their own layout is set.
                            OnSetData();
                            ControlAreaReinf.SetLayout();
                        }
                        break;

                    case "L7":
                        if (IsStirrupAdd)
                        {
                            isStirrupAddLayoutActive = true;
                            FormRef.ShowAddModifyDeleteButtons(true, ControlStirrup.IsStirEnabled);
                            // On L7 the dynamic update control is set with (false, true) instead
                            // of the Revit default of (true, true).
                            FormRef.ShowDynamicUpdateControl(false, true);
                            OnSetData();
                            ControlStirrupAdd.SetLayout();
                        }
                        break;
                        
                    case "L8":
                        ControlDowels.SetLayout();
                        break;
                }
            }
        }

        /// <summary>
        /// Called after adding error in the module (can be used to tune-up the error behavior)
        /// </summary>
        /// <param name="e">Arguments</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
        }

        /// <summary>
        /// Called while data are loaded
        /// </summary>
        /// <returns>Returns true if data can be loaded (in some cases as in robot context the module can be declined the ability to load data)</returns>
        public override bool OnDataLoad()
        {
            // This pushes the current parameters before loading. OnDataLoaded pops them back when
            // the factory rejects the loaded data.
            return System.DataStackPush(REXSystem.DataOperationType.ePARAMETERS, REXExtensionData.DataMode.eReadMode);
        }

        /// <summary>
        /// Called while the data of module are loaded
        /// </summary>
        /// <param name="Result">Result of load operation</param>
        public override void OnDataLoaded(bool Result)
        {
            base.OnDataLoaded(Result);

            if (RnfFactory != null)
            {
                if (!ExtensionContext.Control.APIContext)
                {
                    // If the factory accepts the loaded data, the dialogs are refreshed from it.
                    // If it rejects the data, the parameters pushed in OnDataLoad are restored and
                    // the factory reverts. API runs skip both steps.
                    if (RnfFactory.OnDataLoaded(Result))
                        OnDialogs();
                    else
                    {
                        System.DataStackPop(REXSystem.DataOperationType.ePARAMETERS, REXExtensionData.DataMode.eReadMode);
                        RnfFactory.OnDataBack();
                    }                        
                }
            }
        }

        /// <summary>
        /// Called while data are saved
        /// </summary>
        /// <returns>Returns true if data can be loaded (in some cases as in robot context the module can be declined the ability to save data)</returns>
        public override bool OnDataSave()
        {
            bool result = base.OnDataSave();
            // Dialog values are pushed into the data after the base save.
            OnSetData();
            return result;
        }

        /// <summary>
        /// Called while clear the data of module
        /// </summary>
        /// <param name="Implemented">true if the method is implemented</param>
        /// <returns></returns>
        public override bool OnClear(out bool Implemented)
        {
            Implemented = true;
            // Without a factory, clear reports false, but Implemented is still set to true.
            return RnfFactory != null ? RnfFactory.OnClear() : false;
        }

        /// <summary>
        /// Function to be called to clear the extension data backed on analytical model (robot object)
        /// </summary>
        public void ClearRobotData()
        {
            // The flag is raised only for the OnRemoveSave call, so OnGetExtensionName returns the
            // alternate name during that call. It is reset afterwards in every product.
            bRemoveRobotData = true;

            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
            {
                if (RnfFactory != null)
                    (RnfFactory as ReinfFactoryRevit).OnRemoveSave(this);
            }

            bRemoveRobotData = false;
            IsAreaFromRobot = false;
        }

        /// <summary>
        /// Function to get list of theoretical results per element
        /// </summary>
        public List<object> GetTheoreticalResultPackages()
        {
            // Theoretical results exist only in Revit. Other products get null here and false from
            // UpdateTheoreticalResults.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
            {
                if (RnfFactory != null)
                    return (RnfFactory as ReinfFactoryRevit).GetTheoreticalResultPackages();
            }
            return null;
        }

        /// <summary>
        /// Function to update the reinforcement of theoretical results
        /// </summary>
        /// <returns></returns>
        public bool UpdateTheoreticalResults()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eREVIT)
            {
                if (RnfFactory != null)
                    return (RnfFactory as ReinfFactoryRevit).UpdateTheoreticalResults();
            }
            return false;
        }

        /// <summary>
        /// Called to set (load) dialog objects
        /// </summary>
        private void OnDialogs()
        {
            //Display geometry
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT)
                ControlGeomRsa.SetDialog();
            else
                ControlGeom.SetDialog();

            ControlBars.SetDialog();
            ControlStirrup.SetDialog();
            ControlDowels.SetDialog();
            if (IsArbitrary)
                ControlArbitrary.SetDialog();
            if (IsMountPartPanel)
                ControlMountingParts.SetDialog();
            if (IsAreaReinfPanel)
                ControlAreaReinf.SetDialog();

            // Even when IsStirrupAdd is set, the additional stirrup layout is not shown in
            // formwork-only mode.
            if (IsStirrupAdd && !IsFormworkOnly)
                ShowStirrupAddLayout(IsStirrupAdd);

            FormRef.SetDialog();

            // A saved layout name that is empty, unknown or hidden falls back to L1, so the
            // selected layout always exists and is visible.
            if (Data.NameLayout == "")
                Data.NameLayout = "L1";
     
            else //Test your layout if is valid
            {
                REXLayoutItem li = Layout.GetItem(Data.NameLayout);
                if (li == null || !li.Visible)
                    Data.NameLayout = "L1";
            }
            
            Layout.SelectLayout(Data.NameLayout);
            // Selecting the layout is followed by an explicit activation, so the button and panel
            // setup in OnActivateLayout runs for it.
            OnActivateLayout(Layout.GetItem(Data.NameLayout), true);

            if (IsFormworkOnly)
                ThisApplication.GetExtension().GetForm().Text = Texts.NameColumn;
        }
#region
        // *******************************************************************
        // STANDARD EVENT
        // *******************************************************************

        /// <summary>
        /// Called once the extension was loaded in context of the application
        /// </summary>
        /// <returns></returns>
        public override bool Create()
        {
            return base.Create();
        }

        /// <summary>
        /// Called to configure extension in regard with current context
        /// </summary>
        public override void Setup()
        {
            base.Setup();
        }

        /// <summary>
        /// Called after receiving of any command started by menu, ribbon items or internal triggers
        /// </summary>
        /// <param name="CommandStruct">Command identification</param>
        /// <returns>Should return null or a value depends on processed command</returns>
        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// Called while an event is triggered by application
        /// </summary>
        /// <param name="EventStruct">Event identification</param>
        /// <returns>Returns false if extension should be close - valid only for blocking events</returns>
        public override object Event(ref REXEvent EventStruct)
        {
            base.Event(ref EventStruct);

            // The base event result is discarded, and null is always returned.
            return null;
        }
#endregion

        /// <summary>
        /// Executes the required operations for the updates
        /// </summary>
        /// <param name="Implemented">true if the update is implemented</param>
        /// <returns></returns>
        public override bool OnUpdate(out bool Implemented)
        {
            Implemented = true;            

            ClearErrors();
            // The layout is configured before NoUI is switched on and before any element data is
            // loaded. This means the panels and layout items that the loaded data may reference
            // already exist during the update.
            OnCreateLayout();
            // Everything below runs headless. ShowStirrupAddLayout, ShowArbitraryLayout,
            // ShowReinfAreaLayout and every GenerateError overload check NoUI, so they show no
            // layouts, message boxes or error entries while elements are regenerated.
            ExtensionContext.Control.NoUI = true;

            // This registers the REX_NoMessageForOverwrite entry in the product context before any
            // element is processed, so it is already present when the first element is
            // regenerated.
            ThisApplication.ContextProduct2.Objects.Add("REX_NoMessageForOverwrite", true);

            UpdaterData data = Revit.UpdaterData();
            List<Element> dataElements = new List<Element>();
            // Only modified elements that still exist, carry data stored by this extension
            // (REX_DRC_ID) and have dynamic update enabled in their header are collected. All
            // other modified elements are ignored.
            foreach (ElementId id in data.GetModifiedElementIds())
            {
                Element e = data.GetDocument().GetElement(id);
                if (e != null)
                {
                    REXStorageGeneral REXStorageData = new REXStorageGeneral();
                    REXStorageData.Setup(data.GetDocument().Application);

                    if (REXStorageData.IsExtensionsData(e))
                    {
                        List<Element> dataElement = null;
                        // The out list receives every element that holds extension data. It and
                        // the returned id list are cleared right after the check because only the
                        // membership test is needed here.
                        List<string> extensionsFromeElement = REXStorageData.GetExtensionsIdFromElement(e, out dataElement); //return names of extensions and all elements with all extension data

                        //Look for this extension with dynamic update enabled
                        if (extensionsFromeElement.Contains(ExtensionId.REX_DRC_ID))
                        {
                            if (IsDynamicUpdateEnabled(e))
                                dataElements.Add(e);
                        }
                        dataElement.Clear();
                        extensionsFromeElement.Clear();
                    }
                }
            }

            if (dataElements.Count > 0)
            {
                //Create progress bar that will appears in Revits status bar
                IREXProgress progress = System.SystemBase.Tools.Progress;
                progress.Header = Texts.ProgressAnalysis;
                progress.Text = Texts.ProgressCheckingGeometry;
                progress.Text += "\n" + Texts.ProgressDmuCanBeDisabled;
                progress.Steps = dataElements.Count + 1;
                // The step count is the number of elements plus one. The extra step is used by the
                // final progress.Step() after all updates, so 3 elements give 4 steps. The bar is
                // shown again later with the group count when the update phase starts.
                progress.Show(GetWindowForParent());//must be restarted with nr. of instructions

                if (RnfFactory != null)
                    RnfFactory.OnClose();
                // Any existing factory is closed and replaced with the API factory. The update
                // then always runs through the non-interactive Revit path, regardless of how the
                // extension was created.
                RnfFactory = new ReinfFactoryRevitAPI(this);

                // The factory was just built as ReinfFactoryRevitAPI, so it is viewed through
                // ReinfFactoryRevit to reach GetBoxModel, OnDataLoaded and IsGeometryChanged.
                ReinfFactoryRevit ReinfFactory = (RnfFactory as ReinfFactoryRevit);

                Dictionary<long, REXBoundBoxRevitElement> boundBox = ReinfFactory.GetBoxModel();

                ExtensionAPI ExtensionAPIRef = new ExtensionAPI(this);
                REX.API.IAutomation API_AutomationRef = ExtensionAPIRef.Automation;
                REX.API.IDraw API_Draw = ExtensionAPIRef.Draw;
                
                REX.API.REXElementData REXElementDataRef = null;
                
                object API_ReinforcementSettingsRef = new REX.API.Reinforcement.ReinforcementSettings();

                // The bounding-box model is handed to the draw API before any GetElementData call,
                // so every element read below uses the same box model.
                API_Draw.SetBoxModel(boundBox);
                // When several elements changed, they are grouped by reinforcement configuration
                // so that each distinct configuration is executed once. For example, if A and B
                // compare equal and C differs, there are two groups, [A,B] and [C], and two
                // Execute calls instead of three.
                if (dataElements.Count > 1)
                {
                    List<List<Element>> elementsWithConfiguration = new List<List<Element>>();
                    List<REX.API.REXElementData> elementsData = new List<REX.API.REXElementData>();

                    // Group 0 starts empty and takes the first changed element. If no element
                    // reports a geometry change, it stays empty and is skipped by the Count check
                    // in the execute loop.
                    elementsWithConfiguration.Add(new List<Element>());
                    foreach (Element element in dataElements)
                    {
                        progress.Step();
                        REXElementDataRef = API_Draw.GetElementData(element, ref API_ReinforcementSettingsRef);

                        if (REXElementDataRef != null)
                        {
                            // Loading the element's data into the factory is what sets
                            // IsGeometryChanged. Elements whose geometry did not change are read
                            // but never regenerated.
                            ReinfFactory.OnDataLoaded(true);

                            if (ReinfFactory.IsGeometryChanged)
                            {
                                if (elementsWithConfiguration[0].Count == 0)
                                {
                                    elementsWithConfiguration[0].Add(element);
                                    elementsData.Add(REXElementDataRef);
                                }
                                else
                                {
                                    // elementsData[i] holds the representative data of
                                    // elementsWithConfiguration[i]. The two lists are always
                                    // appended together, so index i stays aligned between them.
                                    int i = 0;
                                    bool bNew = false;
                                    foreach (REX.API.REXElementData data1 in elementsData)
                                    {
                                        // A compare result of 0 means the same reinforcement
                                        // configuration. The element joins the first matching
                                        // group, and the search stops.
                                        if (API_Draw.CompareReinforcement(data1, REXElementDataRef) == 0)
                                        {
                                            elementsWithConfiguration[i].Add(element);
                                            bNew = true;
                                            break;
                                        }
                                        i++;
                                    }
                                    // bNew is true only when a matching group was found. Otherwise
                                    // the element opens a new group and becomes that group's
                                    // representative.
                                    if (!bNew)
                                    {
                                        elementsWithConfiguration.Add(new List<Element>());
                                        elementsWithConfiguration[elementsWithConfiguration.Count - 1].Add(element);
                                        elementsData.Add(REXElementDataRef);
                                    }
                                }
                            }
                        }
                    }

                    //Update if counter greater than 1                
                    progress.Header = Texts.ProgressUpdate;
                    progress.Text = Texts.ProgressReinforcementUpdate;
                    // The progress bar restarts with one step per configuration group for the
                    // regeneration phase.
                    progress.Show(elementsWithConfiguration.Count);
                    foreach (List<Element> elements in elementsWithConfiguration)
                    {
                        progress.Step();
                        List<object> lst = new List<object>();
                        foreach (Element element in elements)
                        {
                            lst.Add(element);
                        }
                        // Each group is executed as a single batch. An empty group is skipped
                        // without calling Execute.
                        if (lst.Count > 0)
                            API_AutomationRef.Execute(lst, "", false);
                            
                    }
                    elementsData.Clear();
                    elementsWithConfiguration.Clear();
                    boundBox.Clear();
                }
                else
                {
                    // With a single element no grouping is needed. It is regenerated directly if
                    // its geometry changed.
                    REXElementDataRef = API_Draw.GetElementData(dataElements[0], ref API_ReinforcementSettingsRef);

                    if (REXElementDataRef != null)
                    {
                        ReinfFactory.OnDataLoaded(true);
                        // In this path the element step is counted only when element data was
                        // returned.
                        progress.Step();

                        if (ReinfFactory.IsGeometryChanged)
                        {
                            List<object> lst = new List<object>();
                            lst.Add(dataElements[0]);
                            API_AutomationRef.Execute(lst, "", false);
                        }
                    }
                }

                // This is the extra step reserved by Steps = count + 1.
                progress.Step();//final check
                progress.Hide();
                progress = null;
                dataElements.Clear();
                REXElementDataRef = null;
                API_ReinforcementSettingsRef = null;
                API_AutomationRef = null;
                API_Draw = null;
                
                // The extension closes itself only after some elements were processed. With
                // nothing to update it stays open, and true is returned in both cases.
                Close();
            }
            data = null;
            // Implemented is always true, and the method reports success whether or not any
            // element was regenerated.
            return true;
        }

        public bool IsDynamicUpdateEnabled(Element element)
        {
            // The header is opened only to read the dynamic update flag, and it is disposed as
            // soon as the flag is read.
            using (REXStorageExtensionHeader headerStorage = new REXStorageExtensionHeader(element, this, false, true))
            {
                return headerStorage.EnableDynamicUpdate;
            }
        }

        public void EnableDynamicUpdate(Element element, bool enable)
        {
            REXStorageExtensionHeader headerStorageData = new REXStorageExtensionHeader(element, this, false, true);
            // ReadOnly is cleared before the new value is set. The header is disposed at the end
            // of the using block, so any write it performs happens after EnableDynamicUpdate is
            // assigned.
            headerStorageData.ReadOnly = false;
            using (REXStorageExtensionHeader headerStorage = headerStorageData)
            {
                headerStorage.EnableDynamicUpdate = enable;
            }
        }

        /// <summary>
        /// Dialog init quick info
        /// </summary>
        public MainControl MainControl()
        {
            // The main control is created lazily once and shared by MainControl() and
            // GetControl().
            if(ControlRef == null)
                ControlRef = new MainControl(this);            

            return ControlRef;
        }


        /// <summary>
        /// Ri file from csv /mm separator
        /// </summary>
        public bool ReadCsvFile()
        {
            string fileName;
            REXEnvironment env = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Texts.REX_CsvFilter;
            openFileDialog.InitialDirectory = env.GetDocumentsLocation();
            
            if (openFileDialog.ShowDialog(GetControl()) == DialogResult.OK)
            {
                fileName = openFileDialog.FileName;
                // The chosen folder is saved as the next start location. A trailing backslash is
                // removed, so "C:\" is stored as "C:".
                string lastFolder = global::System.IO.Path.GetDirectoryName(fileName);
                if(lastFolder.EndsWith(@"\"))
                    lastFolder = lastFolder.Remove(lastFolder.Length - 1);
                env.SetDocumentsLocation(lastFolder);
            }
            else
                return false;

            // If the dialog is cancelled, or the path is empty or missing, the method returns
            // false without reading anything.
            if (fileName == "")
                return false;

            if (global::System.IO.File.Exists(fileName) == false)
                return false;

            bool Result = true;
            // Any exception while reading the file or pasting it into the areas panel makes the
            // import return false instead of propagating.
            try
            {
                string strFromFile = global::System.IO.File.ReadAllText(fileName);
                userControlAreaReinf.PasteFromCsv(strFromFile, fileName);
            }
            catch (System.Exception)
            {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Extension own form method - when form base exists
        /// </summary>
        /// <returns></returns>
        public override REXExtensionForm GetForm()
        {
            // The form is created on first request and reused afterwards. FormRef stays null until
            // GetForm is called.
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }

        /// <summary>
        /// Extension own control method - when form doesn't exists
        /// </summary>
        /// <returns></returns>
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        ///<summary>
        /// Main form reference
        ///</summary>
        public MainForm MainForm
        {
            get 
            {
                return FormRef;
            }
        }

        ///<summary>
        /// Data object reference
        ///</summary>
        public Data Data
        {
            get 
            {
                return DataRef;
            }
        }

        /// <summary>
        /// Results reference
        /// </summary>
        public Results Results
        {
            get
            {
                return ResultsRef;
            }
        }

        ///<summary>
        /// Flag indicating if is able to choose arbitrary bars placement
        ///</summary>
        public bool IsArbitrary
        {
            get 
            { 
                return isArbitrary; 
            }
            set 
            { 
                isArbitrary = value; 
            }
        }

        ///<summary>
        /// Flag indicating if is area reinforcement panel shown
        ///</summary>
        public bool IsAreaReinfPanel
        {
            get 
            { 
                return isAreaReinfPanel; 
            }
            set 
            { 
                isAreaReinfPanel = value; 
            }
        }

        ///<summary>
        /// Flag indicating if will load robot area data for additional stirrups tools
        ///</summary>
        public bool IsAreaFromRobot
        {
            get
            {
                return isAreaFromRobot;
            }
            set
            {
                isAreaFromRobot = value;
            }
        }

        ///<summary>
        /// Flag indicating if will load results builder area data for additional stirrups tools
        ///</summary>
        public bool IsResultsBuilderArea
        {
            get
            {
                return isResultsBuilderArea;
            }
            set
            {
                isResultsBuilderArea = value;
            }
        }
        ///<summary>
        /// Flag indicating if is mounting reinforcement panel shown
        ///</summary>
        public bool IsMountPartPanel
        {
            get 
            { 
                return isMountPartPanel; 
            }
            set 
            { 
                isMountPartPanel = value; 
            }
        }

        ///<summary>
        /// Flag indicating if is additional stirrup panel shown
        ///</summary>
        public bool IsStirrupAdd
        {
            get 
            { 
                return isStirrupAdd; 
            }
            set 
            { 
                isStirrupAdd = value; 
            }
        }

        /// <summary>
        /// Flag indicating is additional stirrup layout active
        /// </summary>
        public bool IsStirrupAddLayoutActive
        {
            get { return isStirrupAddLayoutActive; }
        }

        /// <summary>
        /// Get reference to results object
        /// </summary>
        /// <returns></returns>
        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        /// <summary>
        /// Gets reference to the data object
        /// </summary>
        /// <returns></returns>
        public override REXData GetData()
        {
            return DataRef;
        }

        /// <summary>
        /// Gets reference to the API object
        /// </summary>
        /// <returns></returns>
        public override object GetAPI()
        {
            if (ExtensionAPIRef == null)
                ExtensionAPIRef = new ExtensionAPI(this);
            return ExtensionAPIRef;
        }

        /// <summary>
        /// Flag indicating if module is in edit geometry mode
        /// </summary>
        public bool IsRobotGeomDefinitionMode
        {
            get
            {
                // Geometry-definition mode needs both the Robot product and a prior "RCT:GEOM"
                // command. In Revit it is always false.
                return (ThisApplication.Context2.Product.Type == REXInterfaceType.eROBOT && RobotCntx == RobotContextMode.eGEOM_DEFINITION);                
            }
        }

        /// <summary>
        /// Checks if Rsa is available to save data to robot (strength, geometry, etc are correctly defined)
        /// </summary>
        /// <returns></returns>
        public bool CouldSaveGeomToRobot()
        {
            // Without the RSA geometry panel, for example outside Robot, saving geometry to Robot
            // is always refused.
            if (ControlGeomRsa != null)
            {
                return ControlGeomRsa.IsDialogDataValid();
            }
            return false;
        }

        /// <summary>
        /// Flag indicating if is formwork only
        /// </summary>
        public bool FormworkOnly
        {
            get 
            { 
                return IsFormworkOnly; 
            }
        }

        /// <summary>
        /// Function used to activate dialog in formwork mode 
        /// </summary>
        public void GenerateReinf(bool DoGenerate)
        {
            // Panels that do not exist are skipped. The arbitrary and mounting panels are not
            // affected.
            if(ControlBars != null)
                ControlBars.EnableControls(DoGenerate);
            if(ControlStirrup != null)
                ControlStirrup.EnableControls(DoGenerate);
            if(ControlStirrupAdd != null)
                ControlStirrupAdd.EnableControls(DoGenerate);
            if(ControlDowels != null)
                ControlDowels.EnableControls(DoGenerate);

            if (ControlAreaReinf != null)
                ControlAreaReinf.EnableControls(DoGenerate);
        }

        /// <summary>
        /// Function used to initialize clean one time structure for imported data
        /// </summary>
        public void CreateNewData()
        {
            // This replaces the data object itself. Callers that hold the previous Data reference
            // keep the old instance.
            DataRef = new Data(this);
            DataRef.SetDefaults();            
        }

        /// <summary>
        /// Function used to generate an error from initialized exception
        /// </summary>
        /// <param name="exp">REX custom exception</param>
        /// <returns></returns>
        public bool GenerateError(REXRevitException exp, out string str)
        {
            // A true return marks a blocking error: missing bars, hooks or shapes. A false return
            // marks a warning that carries the exception message. Unknown types give an empty
            // warning text.
            switch (exp.errorType)
            {
                case REXError.BARS_NOT_EXIST:
                case REXError.HOOKS_NOT_EXIST:
                    {
                        str = Texts.ErrorTypeReinfHook;
                        return true;
                    }
                case REXError.DIFFERENT_SECT:
                    {
                        str = Texts.ErrorCheckGeom + exp.Message;
                        return false;
                    }
                case REXError.SHAPE_NOT_EXIST:
                    {
                        str = Texts.ErrorTypeReinfShape;
                        return true;
                    }
                case REXError.SPAN_NOT_EXIST:
                    {
                        str = Texts.ErrorElementSpan + exp.Message;
                        return false;
                    }
                default:
                    {
                        str = "";
                        return false;
                    }
            }
        }

        /// <summary>
        /// Function to show errors
        /// </summary>
        /// <param name="exceptions">List of error</param>
        public void GenerateError(List<REXRevitException> exceptions)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                // Warnings are recorded until the first blocking error. That error is recorded,
                // shown in a message box, and ends the loop, so any later exceptions are not
                // reported.
                for (int i = 0; i < exceptions.Count; i++)
                {
                    REXRevitException exp = exceptions[i];

                    string str = "";
                    if (GenerateError(exp, out str))
                    {
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.eError);
                        global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), str, Texts.REX_ModuleDescription, global::System.Windows.Forms.MessageBoxButtons.OK);
                        // The message box has already shown the error, so the errors dialog is
                        // suppressed.
                        ExtensionContext.Control.ShowErrorsDialog = false;
                        break;
                    }
                    else
                        System.SystemBase.Errors.AddError("MyError", str, null, REXErrorLevel.eWarning);
                }
            }
        }

        /// <summary>
        /// Function to generate an error from custom message
        /// </summary>
        /// <param name="s">message</param>
        /// <param name="level">error level</param>
        public void GenerateError(string s, REXErrorLevel level)
        {
            if (!ExtensionContext.Control.NoUI)
            {
                System.SystemBase.Errors.AddError("MyError", s, null, level);
                if (level == REXErrorLevel.eError)
                {
                    global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), s, Texts.REX_ModuleDescription, global::System.Windows.Forms.MessageBoxButtons.OK);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                }
                else if(s == "")
                    ExtensionContext.Control.ShowErrorsDialog = false;                
            }
        }

        /// <summary>
        /// Function to display serialization error
        /// </summary>
        /// <returns></returns>
        public bool GenerateErrorSerializable()
        {
            if (!ExtensionContext.Control.NoUI)
            {
                string str = System.SystemMessage(REXSystem.SystemMesageType.eExecuteSerialization);
                // InitializeData is cleared before the prompt, whichever button is pressed.
                Data.InitializeData = false;
                // Cancel records the message as information and returns true. OK returns false,
                // and so does a run without UI.
                if (global::System.Windows.Forms.MessageBox.Show(ThisApplication.GetExtension().GetWindowForParent(), str, Texts.REX_ModuleDescription, global::System.Windows.Forms.MessageBoxButtons.OKCancel) == global::System.Windows.Forms.DialogResult.Cancel)
                {
                    System.SystemBase.Errors.AddError("MyErrorSerializable", str, null, REXErrorLevel.eInformation);
                    ExtensionContext.Control.ShowErrorsDialog = false;
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Function to clear errors
        /// </summary>
        public void ClearErrors()
        {
            System.SystemBase.Errors.Clear();
        }

        ///<summary>
        /// Reference to bars panel
        ///</summary>
        public UserControlBars userControlBars
        {
            get 
            { 
                return ControlBars; 
            }
        }

        ///<summary>
        /// Reference to dowels panel
        ///</summary>
        public UserControlDowels userControlDowels
        {
            get 
            { 
                return ControlDowels; 
            }
        }

        ///<summary>
        /// Reference to stirrup panel
        ///</summary>
        public UserControlStirrup userControlStirrup
        {
            get 
            { 
                return ControlStirrup; 
            }
        }

        ///<summary>
        /// Reference to geometry panel
        ///</summary>
        public UserControlGeom userControlGeom
        {
            get 
            { 
                return ControlGeom; 
            }
        }

        ///<summary>
        /// Reference to ASD geometry panel
        ///</summary>
        public UserControlGeomASD userControlGeomAsd
        {
            get 
            { 
                return ControlGeomAsd; 
            }
        }

        ///<summary>
        /// Reference to arbitrary panel
        ///</summary>
        public UserControlArbitrary userControlArbitrary
        {
            get 
            { 
                return ControlArbitrary; 
            }
        }

        ///<summary>
        /// Reference to reinforcement area panel
        ///</summary>
        public UserControlReinfAreas userControlAreaReinf
        {
            get 
            { 
                return ControlAreaReinf; 
            }
        }

        ///<summary>
        /// Reference to mounting parts panel
        ///</summary>
        public UserControlMountingParts userControlMountingParts
        {
            get 
            { 
                return ControlMountingParts; 
            }
        }

        ///<summary>
        /// Reference to wall additional stirrups panel
        ///</summary>
        public UserControlStirrupAdditional userControlStirrupAdd
        {
            get 
            { 
                return ControlStirrupAdd; 
            }
        }

        /// <summary>
        /// Reference to calculation factory
        /// </summary>
        public ReinfFactory ReinfFactory
        {
            get
            {
                return RnfFactory;
            }
        }

        ///<summary>
        /// Reference to sect geometry API object
        ///</summary>
        public REX.API.Reinforcement.Column.Geometry API_Geometry
        {
            get
            {
                return API_GeometryRef;
            }
        }

        ///<summary>
        /// Reference to longitudinal API object
        ///</summary>
        public REX.API.Reinforcement.Column.Bars API_Longitudinal
        {
            get
            {
                return API_LongitudinalRef;
            }
        }

        ///<summary>
        /// Reference to stirrup API object
        ///</summary>
        public REX.API.Reinforcement.Column.Stirrup API_Stirrup
        {
            get
            {
                return API_StirrupRef;
            }
        }

        ///<summary>
        /// Reference to internal stirrup API object
        ///</summary>
        public REX.API.Reinforcement.Column.InternalStirrups API_InternalStirrups
        {
            get
            {
                return API_InternalStirrupsRef;
            }
        }

        ///<summary>
        /// Reference to dowel stirrup API object
        ///</summary>
        public REX.API.Reinforcement.Column.DowelStirrups API_DowelStirrups
        {
            get
            {
                return API_DowelStirrupsRef;
            }
        }

        ///<summary>
        /// Reference to reinforcement areas API object
        ///</summary>
        public REX.API.Reinforcement.Column.ReinforcementAreas API_ReinforcementAreas
        {
            get
            {
                return API_ReinforcementAreasRef;
            }
        }

        /// <summary>
        /// List of maintained api objects
        /// </summary>
        public List<object> API_ListObject
        {
            get
            {
                return API_ListObjectRef;
            }
            set
            {
                API_ListObjectRef = value;
            }
        }
    }//class
}//namespace
