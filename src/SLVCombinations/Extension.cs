using System;
using System.Text;
using System.Drawing;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.Common;
using REX.SLVCombinations.Resources.Dialogs;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;

namespace REX.SLVCombinations
{
    /// <summary>
    /// Main extension. Each lifecycle call does its own work, then forwards to the Robot-specific
    /// ExtensionRef when one exists.
    /// </summary>
    class Extension : REXExtension
    {
        #region Members

        Data DataRef;
        Results ResultsRef;

        MainForm FormRef;
        MainControl ControlRef;

        SubControlSLVLoadCasesSelection subControlSLVLoadCasesSelection;
        SubControlSLVCombinationsSelection subControlSLVCombinationsSelection;
        SubControlConcentricBracings subControlConcentricBracings;
        ExtensionSettings ExtensionSettingsRef;
        IREXExtension ExtensionRef;

        #endregion

        #region Constructors

        public Extension(REXApplication App) : base(App)
        {
            // Data and Results are created with the extension, so the Data and Results properties
            // are never null afterwards.
            DataRef = new Data(this);
            ResultsRef = new Results(this);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Called after having loaded all extensions and only if the Create returned true and only one instance of the (REX) application is currently running
        /// </summary>
        public override bool OnInitialize()
        {
            // ExtensionRef is created only when the host is Robot. Every later forward checks it
            // for null, so other hosts run with the base behaviour alone.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                ExtensionRef = new Main.Robot.ExtensionRobot(this);
            }

            if (ExtensionRef != null)
            {
                // Initialisation fails if the Robot extension fails to initialise or
                // MainForm.Exists reports true. In that case base.OnInitialize is not called.
                if (ExtensionRef.OnInitialize() == false || Resources.Dialogs.MainForm.Exists == true)
                {
                    System.SystemBase.Errors.AddError("", "", null); 

                    return false;
                }
            }

            return base.OnInitialize();
        }

        /// <summary>
        /// Occurs after having loaded the extension modules
        /// In this step you can add errors using the AddError function
        /// In this step you can query interoperability information about interoperable products
        /// </summary>
        public override void OnCreate()
        {
            string sMessage = "";
            // The project type check gates the rest of creation. When it fails, neither
            // base.OnCreate nor the Robot extension's OnCreate runs, and only a warning with the
            // returned message is recorded.
            if (ControlFunctions.CheckProjectType(ref sMessage, Data.robotApp.Project))
            {
                base.OnCreate();

                if (ExtensionRef != null)
                {
                    ExtensionRef.OnCreate();
                }
            }
            else
            {
                System.SystemBase.Errors.AddError(Resources.Strings.Texts.Caption_Warnings,sMessage, null, REXErrorLevel.Warning);
            }
        }

        /// <summary>
        /// Occurs after having loaded the extension modules
        /// If you need to create dialogs you can override this function
        /// In this step you can receive an error message about resources loading by overriding OnDialogsError
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // The layout pages added in OnCreateLayout take these instances, so they have to exist
            // before the layout is built.
            subControlSLVLoadCasesSelection = new SubControlSLVLoadCasesSelection(this);
            subControlSLVCombinationsSelection = new SubControlSLVCombinationsSelection(this);
            subControlConcentricBracings = new SubControlConcentricBracings(this);

            if (ExtensionRef != null)
            { ExtensionRef.OnCreateDialogs(); }
        }

        /// <summary>
        /// Occurs after having loaded the extension modules
        /// If you need to create new layout you can override this function
        /// In this step you can read and set the context properties
        /// In this step you can define new resources using the DefineResource function
        /// In this step you can change the current resource name
        /// If you need to use data and base data you can obtain a reference of these objects using the Data read property
        /// In this step you can setup your parameters using shared preferences - parameters are accessible by calling ThisExtension.Preferences
        /// </summary>
        public override void OnCreateLayout()
        {
            // First you can set the caption of the form
            base.OnCreateLayout();
            System.SetCaption();

            Image ICON_Seismic = Properties.Resources.ICON_Seismic;
            Image ICON_Combinations = Properties.Resources.ICON_Combinations;
            Image ICON_Bracings = Properties.Resources.ICON_Bracings;
            Image ICON_Note = Properties.Resources.ICON_Note;

            Layout.ConstOptions = 12288;
            // The second value is OR-ed in, so the bits of both values end up set.
            Layout.ConstOptions |= 16897;

            // Page names L1 to L4 are keys used again by GetItem, SelectLayout, OnActivateLayout
            // and OnDataSave. A renamed page must be changed in all of them.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                                Resources.Strings.Texts.LayoutGroupSelection,
                                                "",
                                                Resources.Strings.Texts.LayoutGroupSelection, 0, null, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                                "L1",
                                                Resources.Strings.Texts.LayoutGroupSelection,
                                                Resources.Strings.Texts.LayoutItemSetLoadCases, 2, subControlSLVLoadCasesSelection, null, ICON_Seismic));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                                "L2",
                                                Resources.Strings.Texts.LayoutGroupSelection,
                                                Resources.Strings.Texts.LayoutItemSetCombinations, 2, subControlSLVCombinationsSelection, null, ICON_Combinations));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                                Resources.Strings.Texts.LayoutGroupBracings,
                                                Resources.Strings.Texts.LAYOUTItemReport,
                                                Resources.Strings.Texts.LayoutGroupBracings, 0, null, null, 0));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                                "L3",
                                                Resources.Strings.Texts.LayoutGroupBracings,
                                                Resources.Strings.Texts.LayoutItemBracings, 2, subControlConcentricBracings, null, ICON_Bracings));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                                Resources.Strings.Texts.LAYOUTItemReport,
                                                Resources.Strings.Texts.LAYOUTItemReport,
                                                Resources.Strings.Texts.LAYOUTItemReport, 0, null, null, 0));
            // The report page has no sub-control. Its content is the .mht file loaded by
            // LoadResultsOnUI.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                                "L4",
                                                Resources.Strings.Texts.LAYOUTItemReport,
                                                Resources.Strings.Texts.LAYOUTItemReport, 8, null, null, ICON_Note));

            // Print and Save As are turned off on the three input pages. That leaves them to the
            // report page, where the Print and SaveNotesAs commands have a document to act on.
            REXLayoutItem Item = Layout.GetItem("L1");
            Item.DisableCommands.Add("ToolStripMenuItemPrint");
            Item.DisableCommands.Add("ToolStripMenuItemSaveAs");

            REXLayoutItem Item2 = Layout.GetItem("L2");
            Item2.DisableCommands.Add("ToolStripMenuItemPrint");
            Item2.DisableCommands.Add("ToolStripMenuItemSaveAs");

            REXLayoutItem Item3 = Layout.GetItem("L3");
            Item3.DisableCommands.Add("ToolStripMenuItemPrint");
            Item3.DisableCommands.Add("ToolStripMenuItemSaveAs");

            if (ExtensionRef != null)
            { ExtensionRef.OnCreateLayout(); }
        }

        /// <summary>
        /// Occurs after having created the layout
        /// If you need to bind your dialogs to layout pages you can do here
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            // L1, the load case selection, is the first page shown.
            Layout.SelectLayout("L1");

            if (ExtensionRef != null)
            { ExtensionRef.OnSetDialogs(); }
        }

        /// <summary>
        /// Occurs after setting dialogs
        /// If you need to setup your context using the data object you can do here
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();

            if (ExtensionRef != null)
            { ExtensionRef.OnSetData(); }
        }

        /// <summary>
        /// Loads the extension data
        /// Called when the form goes on canrun state
        /// Called if refresh is required
        /// </summary>
        public override bool OnDataLoad()
        {
            return true;
        }

        /// <summary>
        /// Update the GUI after having loaded the data
        /// Called if refresh is required
        /// </summary>
        /// <param name="Result">Result returned by OnDataLoad</param>
        public override void OnDataLoaded(bool Result)
        {
        }

        /// <summary>
        /// Saves the extension data
        /// Called when the menu File->Save is activated
        /// Called after OnCanClose if Close method has been called
        /// </summary>
        public override bool OnDataSave()
        {
            #region Find SLV Cases, SLV Combinations, ...
            // While the form is closing the whole rebuild from the Robot model is skipped.
            // OnCanClose sets this flag.
            if (Data.OnFormClosing == false)
            {
                Data.UpdateXBracings = true;
                // Lists are rebuilt from the current model in dependency order. Load cases come
                // first because the combinations list is built from them.
                Data.slvLoadCasesList = new DM2008Steel.DM2008SLVCombinations.SLV.SLVCasesList(Data.robotApp);
                IREXProgress iProgress = System.SystemBase.Tools.Progress;
                iProgress.Show(GetWindowForParent());
                // Messages are cleared before the new combinations list receives this manager, so
                // old and new messages are not mixed.
                Data.slvMessageManager.Clear();
                Data.slvCombinationsList = new DM2008Steel.DM2008SLVCombinations.SLV.SLVCombinationsList(Data.robotApp, Data.slvLoadCasesList, iProgress, Data.slvMessageManager, Units);
                Data.SLVCasesSelectionChanged = false;
                Data.simpleCasesList = new DM2008Steel.DM2008SLVCombinations.Cases.SimpleCasesList(Data.robotApp);
                // Update the steel element list
                Data.steelElementList = null;

                // Dialogs are refreshed only after every list has been replaced, so they read the
                // new data.
                subControlSLVLoadCasesSelection.SetDialog();
                subControlSLVCombinationsSelection.SetDialog();
                subControlConcentricBracings.SetDialog();

                // The report is rebuilt only when its page is showing. With no combinations an
                // empty document overwrites the file, so an older report is not reloaded.
                if (Layout.Current.Name == "L4")
                {
                    if (Data.slvCombinationsList.Count > 0) 
                    {
                        CreateNotes();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    LoadResultsOnUI();
                }
                iProgress.Hide();
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Update the GUI after having saved the data
        /// Called after OnCanClose if Close method has been called
        /// </summary>
        /// <param name="Result">Result returned by OnDataSave</param>
        public override void OnDataSaved(bool Result)
        {
        }

        /// <summary>
        /// Performs application clear
        /// Called after OnCanClearData if OnCanClearData has returned a non zero value
        /// If you need to implement a procedure that clears your active model you can override this function overriding CanClear command to true
        /// </summary>
        public override bool OnClear(out bool Implemented)
        {
            Implemented = false; // Change to true if your extension supports the active model clear functionality, this change allow Model Clear button

            return true;
        }

        /// <summary>
        /// Loads an extension template
        /// Called if the user has imported a template from templates option page and the extension module is running
        /// </summary>
        public override bool OnLoadTemplate()
        {
            return true;
        }

        /// <summary>
        /// Saves an extension template
        /// Called if the user has exported a template from templates option page and the extension module is running
        /// </summary>
        public override bool OnSaveTemplate()
        {
            return true;
        }

        /// <summary>
        /// Called by extension mediout when an event occours
        /// </summary>
        public override bool OnCanRun()
        {
            // Run is allowed only when ExtensionRef exists, the form does not have focus, and
            // ExtensionRef agrees. In every other case the result is false.
            bool CUICanRun = true;
            bool CheckCanRun = UI.GetForm().ContainsFocus;

            if ((ExtensionRef != null) && !CheckCanRun)
            { CUICanRun &= ExtensionRef.OnCanRun(); }
            else { CUICanRun &= false; }

            return CUICanRun;
        }

        /// <summary>
        /// Called for executing the "run" process.
        /// You can obtain a valid reference to local data (if any) overriding the Data property
        /// You can obtain a valid reference to shared extension data (if any) overriding the ExtensionData property
        /// You can obtain a valid reference to the current form (if any) overriding the Dialog property
        /// </summary>
        public override void OnRun() 
        {
            base.OnRun();

            if (ExtensionRef != null)
            { ExtensionRef.OnRun(); }
        }

        /// <summary>
        /// Shows an extension results (if any)
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();

            if (ExtensionRef != null)
            { ExtensionRef.OnShowResults(); }
        }

        /// <summary>
        /// Called by the Form on closing to test if it's possibile to close
        /// </summary>
        /// <param name="Type">Specifies if the returning value will determine the closure of the form or not</param>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool CUICanClose = true;

            // With focus and ExtensionRef present, ExtensionRef decides, and OnFormClosing follows
            // its answer so the following OnDataSave skips the rebuild. Otherwise base must agree and the
            // form must have focus, so a close while the form is unfocused is refused.
            if ((ExtensionRef != null) && (UI.GetForm().ContainsFocus))
            {
                CUICanClose &= ExtensionRef.OnCanClose(Type);
                this.Data.OnFormClosing = CUICanClose;
            }
            else 
            { 
                CUICanClose &= base.OnCanClose(Type);
                CUICanClose &= UI.GetForm().ContainsFocus;
            }

            return CUICanClose;
        }

        /// <summary>
        /// Called by application on form closing
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();

            if (ExtensionRef != null)
            { ExtensionRef.OnClose(); }
        }

        /// <summary>
        /// Selects a new element in the layout treeview
        /// </summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            // On activation each page refreshes what depends on the rebuilt lists. L2 refreshes
            // its grid, L3 its dialog, and L4 regenerates the report file and reloads the browser.
            if (Activate)
            {
                if (LItem.Name == "L2")
                { subControlSLVCombinationsSelection.UpdateGrid(); }
                else if (LItem.Name == "L3")
                { subControlConcentricBracings.SetDialog(); }
                else if (LItem.Name == "L4")
                {
                    if (Data.slvCombinationsList.Count > 0)
                    {
                        CreateNotes();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    LoadResultsOnUI();
                }
            }

            if (ExtensionRef != null)
            { ExtensionRef.OnActivateLayout(LItem, Activate); }
        }

        /// <summary>
        /// Occurs when an error message has been selected
        /// </summary>
        /// <param name="e">Error event arguments with properties: Error, Levels, Index, IsActive, IsWarning</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);

            if (ExtensionRef != null)
            { ExtensionRef.OnErrorSelected(e); }
        }

        public override void OnPreferencesChanged()
        {
            // These two calls wrap both the base handler and the Robot extension's handler.
            DFM.BeforeParamsChange();

            base.OnPreferencesChanged();

            if (ExtensionRef != null)
            { ExtensionRef.OnPreferencesChanged(); }

            DFM.AfterParamsChange();
        }
        #endregion

        #region GetText

        /// <summary>
        /// Get a localized text indexed by a name
        /// </summary>
        public override string OnGetText(string Name)
        {
            // Returns module description
            if (Name == "REX_ModuleDescription")
            {
                return Resources.Strings.Texts.REX_ModuleDescription;
            }
            // Returns version info
            else if (Name == "REX_VersionInfo")
            {
                return Resources.Strings.Texts.REX_VersionInfo;
            }

            // Any other name goes to ExtensionRef first. A null or empty answer falls back to the
            // resource table.
            if (ExtensionRef != null)
            {
                string sTextString = ExtensionRef.OnGetText(Name);

                if (!String.IsNullOrEmpty(sTextString))
                {
                    return sTextString;
                }
            }

            // ResourceManager.GetString returns null for an unknown name, so this method can
            // return null.
            return Resources.Strings.Texts.ResourceManager.GetString(Name);
        }
        #endregion

        #region Events

        public override object OnCommand(ref REXCommand CommandStruct)
        {
            // The Robot extension sees every command first. The note commands below run whatever
            // it returned.
            object iOBJ = null;

            if (ExtensionRef != null)
            {
                iOBJ = ExtensionRef.OnCommand(ref CommandStruct);
            }

            // CommandObject is compared as a string, and a null command object matches none of the
            // names.
            if ((string)CommandStruct.CommandObject == "RunNote")
            {
                if (Data.slvCombinationsList.Count > 0)
                {
                    CreateNotes();
                }
                else
                {
                    CreateEmptyNotes();
                }
                LoadResultsOnUI();
            }
            else if ((string)CommandStruct.CommandObject == "Print")
            {
                PrintResults();
            }
            else if ((string)CommandStruct.CommandObject == "SaveNotesAs")
            {
                SaveNotes();
            }

            // A non-null result from ExtensionRef is returned as is, and base.OnCommand is then
            // not called.
            if (iOBJ == null)
            {
                return base.OnCommand(ref CommandStruct);
            }

            return iOBJ;
        }

        /// <summary>
        /// Regenerates the report and copies it to a file the user picks. Cancelling the dialog
        /// does nothing.
        /// </summary>
        void SaveNotes()
        {
            SaveFileDialog SaveFileDialog1 = new SaveFileDialog();
            SaveFileDialog1.InitialDirectory = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal);
            SaveFileDialog1.Filter = "(*.mht)|*.mht";
            SaveFileDialog1.FilterIndex = 1;
            string pathRelation = "";
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pathRelation = SaveFileDialog1.FileName;
                // The report file in the user location is rewritten before the copy, so the copy
                // holds the current combinations. An existing target file is overwritten.
                CreateNotes();
                try
                {
                    global::System.IO.File.Copy(GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht", pathRelation, true);
                }
                catch
                {
                    // Any copy failure only shows a message, and nothing is thrown to the caller.
                    MessageBox.Show(Resources.Strings.Texts.MessageBox_Error_Save, Resources.Strings.Texts.MessageBox_Error_Save_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        void LoadResultsOnUI()
        {
            // This is the same path that CreateNotes, CreateEmptyNotes and SaveNotes use, so all
            // four must stay in step.
            string path = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            UI.LoadNoteUrl(path);

            UI.GetNoteWebBrowser().Refresh();
        }

        void PrintResults()
        {
            // Refresh first so the print dialog works on the file as last written.
            UI.GetNoteWebBrowser().Refresh();
            UI.GetNoteWebBrowser().ShowPrintDialog();
        }

        /// <summary>
        /// Writes the combinations report as a single .mht file in the user location.
        /// LoadResultsOnUI and SaveNotes read that file.
        /// </summary>
        void CreateNotes()
        {
            Data d = Data;

            ROHTMLLib.IXHTMLDocument htmlDocument = ROHTMLDocument();
            htmlDocument.NumberedHeaders = false;

            ROHTMLLib.IXHTMLElement body = htmlDocument.Body;

            d.slvCombinationsList.CreateNotesCombinations(htmlDocument, true);

            string fileName = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            htmlDocument.SaveAsSingleFile(fileName);

            // The document is released only after the file has been saved.
            ROHTMLReleaseDocument();
        }

        /// <summary>
        /// Writes a blank report at the same path, so the report page still has a file to load when
        /// there are no combinations.
        /// </summary>
        void CreateEmptyNotes()
        {
            Data d = Data;

            // Create document
            ROHTMLLib.IXHTMLDocument htmlDocument = ROHTMLDocument();

            // Save extension note file
            string fileName = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            htmlDocument.SaveAsSingleFile(fileName);

            // Releases ROHTM objects
            ROHTMLReleaseDocument();
        }

        public override object OnEvent(ref REXEvent EventStruct)
        {
            // Same precedence as OnCommand: a non-null result from ExtensionRef wins, otherwise
            // base.OnEvent answers.
            object iOBJ = null;

            if (ExtensionRef != null)
            {
                iOBJ = ExtensionRef.OnEvent(ref EventStruct);
            }

            if (iOBJ == null)
            {
                return base.OnEvent(ref EventStruct);
            }
            else
            {
                return iOBJ;
            }
        }
        #endregion

        #region Event Functions

        /// <summary>
        /// Command(View.Command) = COMMAND function
        /// </summary>
        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// Event(View.Event) = EVENT function
        /// </summary>
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Create(View.Start) = CREATE function
        /// </summary>
        public override bool Create()
        {
            return base.Create();
        }

        /// <summary>
        /// Setup(View.NewDocument) = SETUP function
        /// </summary>
        public override void Setup()
        {
            base.Setup();
        }

        #endregion

        #region User Functions

        /// <summary>
        /// Returns the main dialog control of the extension
        /// </summary>
        public MainControl MainControl()
        {
            // Created on the first call and reused afterwards. GetControl returns this same
            // instance.
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }

            return ControlRef;
        }

        /// <summary>
        /// Returns the main form of the extension
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            // The form is created on the first call and reused afterwards.
            if (FormRef == null)
            {
                FormRef = new MainForm(this);
            }

            return FormRef;
        }

        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        /// <summary>
        /// Extension private data property
        /// Returns the reference to the extension private data
        /// Usefull for the life cycle of the whole extension and like Parent references
        /// </summary>
        public Data Data { get { return DataRef; } }

        /// <summary>
        /// Extension member data
        /// </summary>
        public Results Results { get { return ResultsRef; } }

        /// <summary>
        /// Extension results
        /// </summary>
        public override REXResults GetResults() { return ResultsRef; }

        /// <summary>
        /// Extension data abstarction getter
        /// </summary>
        public override REXData GetData() { return DataRef; }

        /// <summary>
        /// Extension settings abstarction getter
        /// </summary>
        public override REXExtensionSettings GetSettings() 
        {
            // Settings are created on the first request and reused afterwards.
            if (ExtensionSettingsRef == null)
            { ExtensionSettingsRef = new ExtensionSettings(this); }

            return ExtensionSettingsRef; 
        }

        #endregion
    }
}
