/*
 * Drives the secondary-elements check inside the framework. The constructor creates the Data and
 * Results objects, and OnInitialize puts a Robot-specific delegate in ExtensionRef when the host
 * product is Robot. Nearly every framework callback does its own work and then forwards to that
 * delegate if it exists, while commands and events go to the delegate first and fall back to the
 * base class only on a null answer. Activating pages L2 to L4 reruns the note command, refreshes
 * the results dialog or rebuilds the HTML note, which is saved as an .mht file in the user
 * location and loaded into the note browser.
 */
using System;
using System.Text;

using REX.Common;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using REX.NTC2008SecondaryElements.Resources.Dialogs;
using REX.NTC2008SecondaryElements.Main.NTC2008;
using REX.NTC2008SecondaryElements.Resources.Strings;
using REX.NTC2008SecondaryElements.Main.Robot;
using RobotOM;

namespace REX.NTC2008SecondaryElements
{
	class Extension : REXExtension
    {
        //Definition of the class Data referce
        private Data                DataRef;

        private Results             ResultsRef;

        //Definition of the classes which manage the dialogs and the layout
        //Main form
        private MainForm            FormRef;

        private SubControlSelection SubControlSelection;

        //Secondary elements set dialog
        private SubControlSetSecondary SubControlSetSecondary;

        //Results selection dialog
        private SubControlResults   SubControResults;

        //extension settings reference
        private ExtensionSettings ExtensionSettingsRef;

        //Definition of the class ExtensionAPI referce
        private ExtensionAPI        ExtensionAPIRef;

        // estensione utilizzata per ottenere i vari metodi utilizzati.
        private IREXExtension ExtensionRef;

        //constructors
        public Extension(REXApplication App)
            : base(App)
        {
            // Created once here; GetData, GetResults and the Data and Results properties always
            // return these instances.
            DataRef = new Data(this);
            ResultsRef = new Results(this);            
        }

        //...Initialization from Extension.Setup()
        public override Boolean OnInitialize()
        {
            // For any other product ExtensionRef stays null, and every forwarding call below then
            // does only its own and the base work.
            if(base.ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Robot)
            {
                ExtensionRef = new ExtensionRobot(this);
            }

            // A delegate that fails its own initialization stops the process before the base class
            // initializes.
            if (ExtensionRef != null && !ExtensionRef.OnInitialize())
            {
                return false;
            }

            return base.OnInitialize();
        }
        
        //...Create the extension framework...
        public override void OnCreate()
        {
            // Without FEM results in the Robot project the framework is never created: a message
            // is shown and the extension closes.
            if(this.CheckFEMResultsAvailable())
            {
                base.OnCreate();
                if (ExtensionRef != null)
                {
                    ExtensionRef.OnCreate();
                }
            }
            else
            {
                base.Close();
            }
             
        }

        /// <summary>
        /// Called from OnCreate before the base framework exists; it reads Robot directly through
        /// the base Robot property.
        /// </summary>
        private Boolean
            CheckFEMResultsAvailable()
        {
            RobotApplication robot = Robot.RobotApplication;
            // Robot reports 0 in Results.Available when no results exist; any other value counts
            // as available.
            int resultAvailableValue = robot.Project.Structure.Results.Available;
            if (resultAvailableValue == 0)
            {
                global::System.Windows.Forms.MessageBox.Show(Resources.Strings.Texts.MessageBox_NotResults);
                return false;
            }
            return true;
        }
        
        //...Create all dialog instances for user interface and assign the relative layout item...
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            //dialogs...
            SubControlSetSecondary = new SubControlSetSecondary(this);
            // OnCreateLayout passes these sub-controls to its pages, so they must exist before the
            // layout is built.
            SubControlSelection = new SubControlSelection(this);
            SubControResults = new SubControlResults(this);

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateDialogs();
            }
        }
        
        //...Create the layout of the extension...
	    public override void
            OnCreateLayout()
        {
            // Page names L1 to L4 are also used by GetItem below, by SelectLayout in OnSetDialogs
            // and by OnActivateLayout; renaming one means changing all of them.
            base.OnCreateLayout();

            //Set extension name...
            base.System.SetCaption();

            //Maintain the following layouts...
            base.Layout.ConstOptions = 14336;
            
            //select commands from BASE PANEL...
            base.Layout.ConstOptions |= 82433;

            System.Drawing.Image SubControlSetEmptyImage = Properties.Resources.LAYOUT_RC;
            System.Drawing.Image noteImage = Properties.Resources.ICON_Note;
            System.Drawing.Image glassImage = Properties.Resources.ICON_Selection;
            System.Drawing.Image percImage = Properties.Resources.ICON_Percentage;
            System.Drawing.Image iconGraph = Properties.Resources.ICON_Graph;
            
            // Each Group item is followed by its pages, whose third argument repeats the group's
            // text.
            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutItemSetElements, "", Texts.LayoutItemSetElements));
            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", Texts.LayoutItemSetElements, Texts.LayoutItemSetElements, 2, SubControlSetSecondary, null, SubControlSetEmptyImage));

            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LAYOUTGroupVerification, "", Texts.LAYOUTGroupVerification));
            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", Texts.LAYOUTGroupVerification, Texts.LayoutItemSelection, 2, SubControlSelection, null, glassImage));
            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L3", Texts.LAYOUTGroupVerification, Texts.LayoutItemCalculation, 2, SubControResults, null, percImage));

            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Resources.Strings.Texts.LAYOUT_item_report, Resources.Strings.Texts.LAYOUT_item_report, Resources.Strings.Texts.LAYOUT_item_report));
            // The report page has no sub-control; activating it fills the note browser through
            // CreateNotes and LoadResultsOnUI.
            base.Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L4", Resources.Strings.Texts.LAYOUT_item_report, Resources.Strings.Texts.LAYOUT_item_report, 8, null, null, noteImage));
            
            //disable PRINT and EXCEL commands for the items...
            base.Layout.GetItem("L1").DisableCommands.Add("ToolStripMenuItemPrint");
            // Printing is turned off on the first three pages and Excel export on the last three,
            // so among these pages only the report page can print.
            REXLayoutItem LItemSelection = base.Layout.GetItem("L2");
            LItemSelection.DisableCommands.Add("ToolStripMenuItemPrint");
            LItemSelection.DisableCommands.Add("ToolStripMenuItemConversionToEXCEL");
            REXLayoutItem LItem = base.Layout.GetItem("L3");
            LItem.DisableCommands.Add("ToolStripMenuItemPrint");
            LItem.DisableCommands.Add("ToolStripMenuItemConversionToEXCEL");
            base.Layout.GetItem("L4").DisableCommands.Add("ToolStripMenuItemConversionToEXCEL");

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        //...Setup the dialog with current extension options...
        public override void
            OnSetDialogs()
        {
            base.OnSetDialogs();
            // The results dialog is refreshed before L1 is selected as the starting page.
            this.SubControResults.SetDialog();
            base.Layout.SelectLayout("L1");

            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }
        
        //...Setup the data with the extension data...
        public override void
            OnSetData()
        {
            base.OnSetData();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }
        
        //...Load the data of the extension...
        public override Boolean
            OnDataLoad()
        {          

            return true;
        }
        
        //...Event after loaded data happens...
        public override void
            OnDataLoaded(Boolean Result)
        {
        }
        
        //...Save the data of the extension...
        public override Boolean OnDataSave()
        {
            return true;
        }
        
        //...Event after saved data happens...
        public override void OnDataSaved(Boolean Result)
        {
        }
        
        //...Clear the data...
        public override Boolean OnClear(out Boolean Implemented)
        {
            Implemented = false;
            return true;
        }
        
        //...Load a template...
        public override Boolean OnLoadTemplate()
        {
            return true;
        }
        
        //...Save a template...
        public override Boolean OnSaveTemplate()
        {
            return true;
        }
        
        //...Check whether the calculation can be run...
        public override Boolean OnCanRun()
        {
            // Starts true, so without a delegate the run is always allowed; a delegate can only
            // refuse it.
            Boolean allowedToRun = true;

            if (ExtensionRef != null)
            {
                allowedToRun &= ExtensionRef.OnCanRun();
            }
            return allowedToRun;
        }
        
        //...Start calculation...
        public override void OnRun()
        {          
            base.OnRun();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }
        
        //...Show results...
        public override void OnShowResults()
        {
            base.OnShowResults();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }
        
        //...User wants to close or cancel your work, check if it is accordingly to your data...
        public override Boolean OnCanClose(REXCanCloseType Type)
        {
            // Uses &= rather than && so the base class is asked even after the delegate refuses;
            // closing needs both to agree.
            Boolean AllowToClose = true;

            if (ExtensionRef != null)
            {
                AllowToClose &= ExtensionRef.OnCanClose(Type);
            }

            AllowToClose &= base.OnCanClose(Type);

            return AllowToClose;
        } 

        public override void
            OnClose()
        {
            base.OnClose();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }

        public override void
            OnActivateLayout(REXLayoutItem LItem, Boolean Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            // Only activation triggers page work; deactivation is just forwarded.
            if(Activate)
            {
                if(LItem.Name == "L2")
                {
                    // L2 issues RunNote through Command; OnCommand answers RunNote by rebuilding
                    // and reloading the note, and the layout is updated afterwards.
                    REXCommand command = new REXCommand(REXCommandType.Command, "RunNote");
                    Command(ref command);
                    base.Layout.Update();
                }
                else if (LItem.Name == "L3")
                {
                    // L3 re-reads its dialog state each time it is shown, as OnSetDialogs does at
                    // start.
                    this.SubControResults.SetDialog();
                }
                else if (LItem.Name == "L4")
                {
                    // LoadResultsOnUI calls CreateNotes itself, so the note file is written again
                    // before it is loaded.
                    this.CreateNotes();
                    this.LoadResultsOnUI();
                }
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

        public override void
            OnPreferencesChanged()
        {
            // The base and delegate preference changes both happen between BeforeParamsChange and
            // AfterParamsChange, so that pair must stay wrapped around both calls.
            base.DFM.BeforeParamsChange();
            base.OnPreferencesChanged();

            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }

            base.DFM.AfterParamsChange();
        }
        
        //...Framework needs some description for the interface...
        public override String
            OnGetText(String Name)
        {
            // Lookup order is the two fixed keys, then a non-empty answer from the delegate, then
            // the string resources. ResourceManager.GetString returns null for a name that none of
            // these sources knows.
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }

            if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }

            if (ExtensionRef != null)
            {
                String value = ExtensionRef.OnGetText(Name);

                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            return Texts.ResourceManager.GetString(Name);
        }

        #region Commands
        public override System.Object
            OnCommand(ref REXCommand CommandStruct)
        {
            // The delegate sees every command first. The string commands below are handled
            // whatever it returned, and the base class runs only if it returned null.
            Object returnValue = null;
            if (ExtensionRef != null)
            {
                returnValue = ExtensionRef.OnCommand(ref CommandStruct);
            }

            // Assumes CommandObject is a string or null; any other type would throw at the cast.
            if ((string)CommandStruct.CommandObject == "RunNote")
            {
                this.LoadResultsOnUI();
            }

            if ((string)CommandStruct.CommandObject == "Print")
            {
                this.PrintResults();
            }

            if ((string)CommandStruct.CommandObject == "ToExcel")
            {
                // Excel export always comes from the secondary-elements sub-control, whichever
                // page is active.
                SubControlSetSecondary.SaveToExcel();
            }

            if (returnValue == null)
            {
                return base.OnCommand(ref CommandStruct);
            }
            else
            {
                return returnValue;
            }
        }

        private void LoadResultsOnUI()
        {
            this.CreateNotes();
            // Must match the path CreateNotes saves to: the user location, a backslash, the
            // extension name and .mht.
            string tempFilePath = base.GetREXEnvironment().GetUserLocation() + "\\" + base.ThisApplication.Context2.Extension.Name + ".mht";
            base.UI.LoadNoteUrl(tempFilePath);
            // The URL is the same on every call, so the browser is refreshed to pick up the
            // rewritten file.
            base.UI.GetNoteWebBrowser().Refresh();
        }

        private void PrintResults()
        {
            // Refreshed first so the print dialog shows the note as last saved.
            base.UI.GetNoteWebBrowser().Refresh();
            base.UI.GetNoteWebBrowser().ShowPrintDialog();
        }

        private void CreateNotes()
        {
            Data data = this.Data;
            // The document comes from the base class and is released with ROHTMLReleaseDocument at
            // the end of this method.
            ROHTMLLib.IXHTMLDocument doc = base.ROHTMLDocument();
            doc.NumberedHeaders = true;
            ROHTMLLib.IXHTMLElement Body = doc.Body;
            // secElementsList must be set by now; OnSetDefaults does not create it, so a null list
            // throws here.
            string elementsSelection = data.secElementsList.ToRobotSelection();

            // A centred level-1 title comes first; the blockquote then holds the list caption and
            // the Robot selection text of the elements.
            Body.AddHeader(1, Texts.NOTE_title).AddAttribute("align", "center");
            Body.AddLineBreak();

            ROHTMLLib.IXHTMLElement Note = Body.AddBlockquote("");
            Note.AddLine(Texts.Sec_Elements_List + "\n");
            Note.AddLine(elementsSelection + "\n");
            
            string path = base.GetREXEnvironment().GetUserLocation() +"\\"+ base.ThisApplication.Context2.Extension.Name + ".mht";
            // Saved before release, so the file is complete when LoadResultsOnUI loads it.
            doc.SaveAsSingleFile(path);
            base.ROHTMLReleaseDocument();
        }
        #endregion

        #region Events
        public override System.Object OnEvent(ref REXEvent EventStruct)
        {
            // Same rule as OnCommand: a non-null delegate answer wins and the base handler is
            // skipped.
            System.Object returnValue = null;

            if (ExtensionRef != null)
            {
                returnValue = ExtensionRef.OnEvent(ref EventStruct);
            }

            if (returnValue == null)
            {
                return base.OnEvent(ref EventStruct);
            }
            else
            {                
                return returnValue;
            }
        }
        #endregion

        #region Virtual Overrides
        
        /// <summary>
        /// These overrides only pass through to the base class.
        /// </summary>
        public override Object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        public override Object Event(ref REXEvent EventStruct)
        {
            return base.Event(ref EventStruct);
        }

        public override bool Create()
        {
            return base.Create();
        }

        public override void Setup()
        {
            base.Setup();
        }
        #endregion

        //...Create and return a dialog for the main page of the layout...
        private MainControl ControlRef;

        public MainControl MainControl()
        {
            // Created on first request and reused, so GetControl always returns the same
            // MainControl.
            if (ControlRef == null)
            {
                ControlRef = new MainControl(this);
            }
            return ControlRef;
        }
        
        //...Create and return the dialog call for the flyout...
        public override REXExtensionForm GetForm()
        {
            // Built lazily like MainControl, giving one MainForm per extension.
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
        
        //...Get the data of the extension...
		public Data Data
		{
			get
			{
				return DataRef;
			}
        }

        public Results Results
        {
            get
            {
                return ResultsRef;
            }
        }
        
        //...Get exposed and supported API objects of the extension...
        public override Object GetAPI()
        {
            // One ExtensionAPI per extension, built on first request.
            if (ExtensionAPIRef == null)
            {
                ExtensionAPIRef = new ExtensionAPI(this);
            }
            return ExtensionAPIRef;
        }
        
        //...Get the custom partial results object...
        public override REXResults GetResults()
        {
            return ResultsRef;
        }
        
        //...Get the custom data object...
        public override REXData GetData()
        {
            return DataRef;
        }

        //...obtain the setting of some functions

        public override REXExtensionSettings GetSettings()
        {
            // The settings object is also built on first request and reused.
            if (ExtensionSettingsRef == null)
            {
                ExtensionSettingsRef = new ExtensionSettings(this);
            }
            return ExtensionSettingsRef;
        }
	}
}
