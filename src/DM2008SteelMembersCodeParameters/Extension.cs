using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

// Autodesk
using Autodesk.REX.Framework;

// Robot
using RobotOM;

// REX
using REX.Common;
using REX.DM2008SteelMembersCodeParameters.Resources.Dialogs;
using REX.DM2008SteelMembersCodeParameters.Resources.Strings;
using REX.Controls;
using DM2008Steel.DM2008GlobalFunctions;

// ROHTMLLib
using ROHTMLLib;
using DM2008Steel.DM2008SteelElement;

namespace REX.DM2008SteelMembersCodeParameters
{
    /// <summary>
    /// REX class Extension
    /// The Extension showed in Robot by default menu option.
    /// </summary>
    class Extension : REXExtension
    {
        #region Singlenton members
        /// <summary>
        /// Data and Results are created in the constructor. The form and control are created on
        /// first request by GetForm and MainControl.
        /// </summary>
        private Data DataRef;
        private Results ResultsRef;
        private MainForm FormRef;
        private MainControl ControlRef;
        #endregion

        #region Steel element type user controls
        /// <summary>
        /// Null until OnCreateDialogs runs. OnSetDialogs, OnActivateLayout, OnDataSave and
        /// CreateNotes call into them and need that callback to have run first.
        /// </summary>
        private SubControlConcentricBracings subControlConcentricBracings;
        private SubControlConcentricBracingElements subControlConcentricBracingElements;
        private SubControlEccentricBracingElements subControlEccentricBracingElements;
        private SubControlEccentricBracingLinks subControlEccentricBracingLinks;
        private SubControlMRFColumns subControlMRFColumns;
        #endregion
        
        //REX - Settings
        private ExtensionSettings ExtensionSettingsRef;

        /// <summary>
        /// Assigned only when the product type is RXIF_REX. Otherwise it stays null and every
        /// forwarding call below is skipped.
        /// </summary>
        IREXExtension ExtensionRef;

        #region Initialize
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="App"></param>
        public Extension(REXApplication App)
            : base(App)
        {
            DataRef = new Data(this);
            ResultsRef = new Results(this);            
        }

        /// <summary>
        /// Function called to initialize an extension.
        /// </summary>
        /// <returns></returns>
        public override bool OnInitialize()
        {
            if (base.ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                // Create interface specific extension
                ExtensionRef = new Main.Robot.ExtensionRobot(this);
            }

            if (ExtensionRef != null)
            {
                // Initialization fails, with an empty error entry, if the interface extension
                // fails to initialize or MainForm.Exists reports true.
                if (!ExtensionRef.OnInitialize() || MainForm.Exists)
                {
                    this.System.SystemBase.Errors.AddError("", "", null);
                    return false;
                }
            }

            return base.OnInitialize();
        }

        /// <summary>
        /// Function that create the extension dialog.
        /// </summary>
        public override void OnCreate()
        {
            string errorMessage = "";

            // The project type is checked before base.OnCreate. If the check fails, only a warning
            // is recorded and the base and interface creation steps do not run.
            if (ControlFunctions.CheckProjectType(ref errorMessage, this.Data.robotApp.Project))
            {
                base.OnCreate();
                if (ExtensionRef != null)
                {
                    ExtensionRef.OnCreate();
                }
            }
            else
            {
                this.System.SystemBase.Errors.AddError(
                   Texts.Warnings, errorMessage,
                   null, REXErrorLevel.Warning);
            }
        }

        /// <summary>
        /// Callback function that will be called when creating the dialogs (only once).
        /// Here the dialog should be initialized with eventually default parameters or generic value.
        /// </summary>
        public override void OnCreateDialogs()
        {
            // dialog controls setup
            base.OnCreateDialogs();

            // These must exist before OnCreateLayout hands them to the layout items, and before
            // OnSetDialogs calls SetDialog on them.
            subControlConcentricBracings = new SubControlConcentricBracings(this);
            subControlConcentricBracingElements = new SubControlConcentricBracingElements(this);
            subControlEccentricBracingElements = new SubControlEccentricBracingElements(this);
            subControlEccentricBracingLinks = new SubControlEccentricBracingLinks(this);
            subControlMRFColumns = new SubControlMRFColumns(this);
            
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateDialogs();
            }
        }

        /// <summary>
        /// Callback function that will be called when creating the dialogs (only once).
        /// Here the dialog should be initialized with eventually default parameters or generic value.
        /// </summary>
        public override void OnCreateLayout()
        {
          
            //
            // General layout setup and appearance
            //
            base.OnCreateLayout();

            this.System.SetCaption();

            // The assignment replaces any options already set, and the second value is OR-ed on
            // top.
            Layout.ConstOptions = 12288;
            Layout.ConstOptions |= 82433;

            //// ICONS
            //// Icons assigned to tree Items.
            Image IconMRFColumns = Properties.Resources.ICON_Columns;
            Image IconBracing = Properties.Resources.ICON_Controventi;
            Image IconLinks = Properties.Resources.ICON_Eccentric_bracings;

            // Group items are found by their caption text, and each normal item names its group by
            // that same text. Keep the group texts and parent texts identical.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                                Texts.LayoutIGroupMRF, "",
                                                Texts.LayoutIGroupMRF, 0, null, null, 0));

            // The item names L1 to L5 are the keys used by OnSetDialogs, OnActivateLayout and
            // CreateNotes. Rename them in all four places together.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                               "L1", Texts.LayoutIGroupMRF,
                                               Texts.LayoutItemMRFColumns, 
                                               0x0002, subControlMRFColumns, null, IconMRFColumns));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                               Texts.LayoutIGroupConcentricBracing, "",
                                               Texts.LayoutIGroupConcentricBracing, 0, null, null, 0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                               "L2", Texts.LayoutIGroupConcentricBracing,
                                               Texts.LayoutItemBracing,
                                               2, subControlConcentricBracings, null, IconBracing));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                               "L3", Texts.LayoutIGroupConcentricBracing,
                                               Texts.LayoutItemLateralBuckling,
                                               2, subControlConcentricBracingElements, null, IconBracing));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group,
                                           Texts.LayoutIGroupEccentricBracing, "",
                                           Texts.LayoutIGroupEccentricBracing, 0, null, null, 0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                               "L4", Texts.LayoutIGroupEccentricBracing,
                                               Texts.LayoutItemLinks,
                                               2, subControlEccentricBracingLinks, null, IconLinks));

            // Shares its caption with L3 and is told apart only by its group and name.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page,
                                               "L5", Texts.LayoutIGroupEccentricBracing,
                                               Texts.LayoutItemLateralBuckling,
                                               2, subControlEccentricBracingElements, null, IconLinks));

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        #endregion

        #region Access

        /// <summary>
        /// Callback function that will be called when setting the dialogs.
        /// Here the dialog should be setted with eventually default parameters or generic value.
        /// </summary>
        public override void OnSetDialogs()
        {
            // dialog controls setup
            base.OnSetDialogs();

            // All pages are filled first, then L1 is selected, so the dialog opens on the MRF
            // columns page.
            subControlMRFColumns.SetDialog();
            subControlConcentricBracings.SetDialog();
            subControlConcentricBracingElements.SetDialog();
            subControlEccentricBracingElements.SetDialog();
            subControlEccentricBracingLinks.SetDialog();
            Layout.SelectLayout("L1");

            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }

        /// <summary>
        /// Callback function that will be called when setting the dialogs.
        /// Here the dialog should be setted with eventually default parameters or generic value.
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();
            
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }

        /// <summary>
        /// Callback function that will be called before loading the persistent data.
        /// </summary>
        /// <returns></returns>
        public override bool OnDataLoad()
        {
            return true;
        }

        /// <summary>
        /// Callback function that will be called after loading the persistent data.
        /// </summary>
        /// <param name="Result"></param>
        public override void OnDataLoaded(bool Result)
        {

        }

        /// <summary>
        /// Callback function that will be called before saving the persitent data.
        /// </summary>
        /// <returns></returns>
        public override bool OnDataSave()
        {
            // Skipped once closing has started with the form focused, so control values are not
            // copied back during close.
            if (!this.Data.OnFormClosing)
            {
                subControlMRFColumns.SetData();
                subControlConcentricBracings.SetData();
                subControlConcentricBracingElements.SetData();
                subControlEccentricBracingLinks.SetData();
                subControlEccentricBracingElements.SetData();
            }

            return true;
        }

        /// <summary>
        /// Callback function that will be called after saving the persistent data.
        /// </summary>
        /// <param name="Result"></param>
        public override void OnDataSaved(bool Result)
        {
        }

        /// <summary>
        /// Callback function that will be called when extension will be cleared.
        /// </summary>
        /// <param name="Implemented"></param>
        /// <returns></returns>
        public override bool OnClear(out bool Implemented)
        {
            // Reports to the framework that clearing is not handled here, while still returning
            // success.
            Implemented = false;

            return true;
        }

        /// <summary>
        /// Callback function that will be called when loading a sample file.
        /// </summary>
        /// <returns></returns>
        public override bool OnLoadTemplate()
        {
            return true;
        }

        /// <summary>
        /// Callback function that will be called when saving a sample file.
        /// </summary>
        /// <returns></returns>
        public override bool OnSaveTemplate()
        {
            return true;
        }

        /// <summary>
        /// Callback function that will be called when the run button is being pressed by the user.
        /// This function can be used to validate form data.
        /// </summary>
        public override bool OnCanRun()
        {
            bool canRun = true;

            // Run is allowed only when the interface extension exists and the form does not hold
            // focus. In every other case the result is false.
            bool focus = this.UI.GetForm().ContainsFocus;

            if (ExtensionRef != null && !focus)
            {
                canRun &= ExtensionRef.OnCanRun();
            }
            else
            {
                canRun = false;
            }

            return canRun;
        }

        /// <summary>
        /// Callback function that will be called after the run button is pressed by the user.
        /// Here the user code will start the computation.
        /// </summary>
        public override void OnRun()
        {
            base.OnRun();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }

        /// <summary>
        /// Callback function called once the computation is done and the results Active screen is shown.
        /// </summary>
        public override void OnShowResults()
        {
            base.OnShowResults();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }

        /// <summary>
        /// Checks whether the extension can be closed.
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            // Closing needs every check to pass: the interface extension, the base class and form
            // focus.
            bool canClose = true;

            if (ExtensionRef != null)
            {
                canClose &= ExtensionRef.OnCanClose(Type);
            }

            // Close program Flag.
            this.Data.OnFormClosing = true;

            // The closing flag stays true only if the form has focus, and this is what makes
            // OnDataSave skip the controls.
            this.Data.OnFormClosing &= this.UI.GetForm().ContainsFocus;

            canClose &= base.OnCanClose(Type);

            canClose &= this.UI.GetForm().ContainsFocus;

            return canClose;
        }

        /// <summary>
        /// Save settings, clean up and save config.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }

        /// <summary>
        /// Function that handle events from tree item selection.
        /// </summary>
        /// <param name="LItem"></param>
        /// <param name="Activate"></param>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            Data Data = this.Data;

            // Activate is not checked, so the page's SetDialog runs on both activation and
            // deactivation of its item. Group items match no name here.
            if (LItem.Name == "L1")
            {
                subControlMRFColumns.SetDialog();
            }
            else if (LItem.Name == "L2")
            {
                subControlConcentricBracings.SetDialog();
            }
            else if (LItem.Name == "L3")
            {
                subControlConcentricBracingElements.SetDialog();
            }
            else if (LItem.Name == "L4")
            {
                subControlEccentricBracingLinks.SetDialog();
            }
            else if (LItem.Name == "L5")
            {
                subControlEccentricBracingElements.SetDialog();
            }

            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);

            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }

        /// <summary>
        /// Callback function that will be called when preferences change.
        /// </summary>
        public override void OnPreferencesChanged()
        {
            // Every preference update runs between BeforeParamsChange and AfterParamsChange. Keep
            // new update steps inside this pair.
            this.DFM.BeforeParamsChange();

            base.OnPreferencesChanged();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }

            this.DFM.AfterParamsChange();
        }
        
        /// <summary>
        /// Function that returns rex specific languague text.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public override string OnGetText(string Name)
        {
            // General configuration
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }
            else if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }

            // Interface Implementations
            if (ExtensionRef != null)
            {
                // An empty or null answer from the interface extension falls through to the
                // resources. ResourceManager.GetString returns null for an unknown name.
                string text = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(text))
                    return text;
            }

            // Standar Implemenetation
            return Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// Implement main extension commands.
        /// </summary>
        /// <param name="CommandStruct"></param>
        /// <returns></returns>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object commandObject = null;

            if (ExtensionRef != null)
            {
                commandObject = ExtensionRef.OnCommand(ref CommandStruct);
            }

            // The interface extension sees the command first. These two commands then run as well,
            // whatever it returned. A non-string command object makes the cast throw.
            if ((string)CommandStruct.CommandObject == "SaveNotesAs")
            {
                this.SaveNotes();
            }
            else if ((string)CommandStruct.CommandObject == "Print")
            {
                this.PrintResults();
            }

            // The base class handles the command only when the interface extension returned null.
            if (commandObject == null)
            {
                return base.OnCommand(ref CommandStruct);
            }
            else
            {
                return commandObject;
            }
        }       

        /// <summary>
        /// Function that export Notes to the location specified.
        /// </summary>
        private void SaveNotes()
        {
            // The report is rebuilt only after the user confirms a file name. A cancel leaves
            // everything untouched.
            SaveFileDialog diag = new SaveFileDialog();
            diag.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            diag.Filter = "(*.mht)|*.mht";
            diag.FilterIndex = 1;
            string path = "";

            if (diag.ShowDialog() == DialogResult.OK)
            {
                path = diag.FileName;
                this.CreateNotes();

                try
                {
                    // Copies the report written by CreateNotes, overwriting any existing target.
                    // Any failure, such as a locked target, shows an error box instead of
                    // throwing. This path is built the same way in LoadResultsOnUI and
                    // CreateNotes, so keep all three in step.
                    File.Copy(this.GetREXEnvironment().GetUserLocation() + "\\"
                                + this.ThisApplication.Context2.Extension.Name + ".mht", path, true);
                }
                catch
                {
                    MessageBox.Show(Texts.MessageBox_Error_Save, Texts.MessageBox_Error_Save_Caption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Function that print an notes result.
        /// </summary>
        private void PrintResults()
        {
            // The order matters: write the file, load it into the note browser, refresh, then open
            // the print dialog on the fresh content.
            this.CreateNotes();
            this.LoadResultsOnUI();
            this.UI.GetNoteWebBrowser().Refresh();
            this.UI.GetNoteWebBrowser().ShowPrintDialog();
        }

        /// <summary>
        /// Load results report on UI.
        /// </summary>
        private void LoadResultsOnUI()
        {
            string path = GetREXEnvironment().GetUserLocation() + "\\"
                                            + this.ThisApplication.Context2.Extension.Name + ".mht";
            UI.LoadNoteUrl(path);
            this.UI.GetNoteWebBrowser().Refresh();
        }

        /// <summary>
        /// Function that handle the creation of the form's report and convert them on html (doc).
        /// </summary>
        private void CreateNotes()
        {
            Data Data = this.Data;

            // Every document obtained here is paired with ROHTMLReleaseDocument after saving.
            IXHTMLDocument xhtmlDocument = base.ROHTMLDocument();

            xhtmlDocument.NumberedHeaders = false;

            IXHTMLElement xhtmlBody = xhtmlDocument.Body;

            xhtmlBody.AddHeader(1, Texts.Note_title_Steel_Code_Parameters).AddAttribute("align", "center");

            xhtmlBody.AddLineBreak();

            IXHTMLElement blockquote = xhtmlBody.AddBlockquote("");

            // Only the currently selected tree item is written to the report. A selected group
            // adds nothing but the title. L2 writes the tube section before the bracing section.
            if (Layout.Current.Name == "L1")
            {
                subControlMRFColumns.CreateNotes(blockquote);
            }
            else if (Layout.Current.Name == "L2")
            {
                subControlConcentricBracings.CreateNotesTubes(blockquote);
                subControlConcentricBracings.CreateNotes(blockquote);
            }
            else if (Layout.Current.Name == "L3")
            {
                subControlConcentricBracingElements.CreateNotes(blockquote);
            }
            else if (Layout.Current.Name == "L4")
            {
                subControlEccentricBracingLinks.CreateNotes(blockquote);
            }
            else if (Layout.Current.Name == "L5")
            {
                subControlEccentricBracingElements.CreateNotes(blockquote);
            }

            string filePath = this.GetREXEnvironment().GetUserLocation() + "\\"
                                            + this.ThisApplication.Context2.Extension.Name + ".mht";
            // Overwrites the single report file that SaveNotes copies and LoadResultsOnUI
            // displays.
            xhtmlDocument.SaveAsSingleFile(filePath);

            ROHTMLReleaseDocument();
        }

        #endregion

        #region REX
        /// <summary>
        /// Command Implementation.
        /// </summary>
        /// <param name="EventStruct"></param>
        /// <returns></returns>
        public override object OnEvent(ref REXEvent EventStruct)
        {
            object eventObject = null;

            if (ExtensionRef != null)
            {
                // The interface extension handles events first. The base class sees an event only
                // when this returns null.
                eventObject = ExtensionRef.OnEvent(ref EventStruct);
            }

            if (eventObject == null)
            {
                return base.OnEvent(ref EventStruct);
            }
            else
            {
                return eventObject;
            }
        }

        /// <summary>
        /// Command Implementation.
        /// </summary>
        /// <param name="CommandStruct"></param>
        /// <returns></returns>
        public override object Command(ref REXCommand CommandStruct)
        {            
            return base.Command(ref CommandStruct);
        }

        /// <summary>
        /// Event Implementation.
        /// </summary>
        /// <param name="EventStruct"></param>
        /// <returns></returns>
        public override object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        /// <summary>
        /// Create Extension.
        /// </summary>
        /// <returns></returns>
        public override bool Create()
        {
            return base.Create();
        }


        #endregion

        #region Utilities

        /// <summary>
        /// Setup extension Environment.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            
        }

        /// <summary>
        /// Singlenton function.
        /// Get dialog form owner control.
        /// </summary>
        /// <returns></returns>
        public MainControl MainControl()
        {
            // Created on first request and reused afterwards. GetControl returns this same
            // instance.
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }

            return ControlRef;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Singlenton function.
        /// Get dialog form.
        /// </summary>
        /// <returns></returns>
        public override REXExtensionForm GetForm()
        {
            // Created on first request and reused for the life of the extension.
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
        /// Get extension data.
        /// </summary>
        public Data Data
        {
            get { return DataRef; }
        }

        /// <summary>
        /// Get extension results.
        /// </summary>
        public Results Results
        {
            get { return ResultsRef; }
        }

        /// <summary>
        /// Get extension results.
        /// </summary>
        /// <returns></returns>
        public override REXResults GetResults()
        {
            return ResultsRef;
        }


        /// <summary>
        /// Get extension data.
        /// </summary>
        /// <returns></returns>
        public override REXData GetData()
        {
            return DataRef;
        }



        /// <summary>
        /// Get extension settings.
        /// </summary>
        /// <returns></returns>
        public override REXExtensionSettings GetSettings()
        {
            // Created on first request and reused afterwards.
            if (ExtensionSettingsRef == null)
            {
                ExtensionSettingsRef = new ExtensionSettings(this);
            }

            return ExtensionSettingsRef;
        }


        #endregion
    }
}
