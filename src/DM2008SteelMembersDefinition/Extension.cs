using REX.Common;
using Autodesk.REX.Framework;
using RobotOM;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalFunctions;
using ROHTMLLib;
using REX.DM2008SteelMembersDefinition.Resources.Dialogs;

namespace REX.DM2008SteelMembersDefinition
{
    // The DM2008based standalone module must define a new Extension class derived from the REXExtension abstract
    // class in the REX.Common namespace and it must override the useful methods. The most important methods are:
    // GetForm(), GetControl(), GetData(), GetResults(), GetSettings(), OnCreateDialogs(), OnCreateLayout().
    // We suggest to perform preliminary check on the project inside the OnInitialize method that is the first
    // method called at the creation of the Extension.

    // The methods that must be overrided and that are used to perform the internal computations are OnRun(),
    // OnShowResults(), OnSaveTemplate(), OnLoadTemplate() and OnShowHelp().

    /// <summary>
    /// This class contains the members that implement the commands, the callbacks, the behavior of the module.
    /// </summary>
    internal class Extension : REX.Common.REXExtension
    {
        /// <summary>
        /// This is the backup reference of the Data class of the module that computes the resist.check. The memeber Data of the class must return the backup reference after its casting on the REXData abstract class.
        /// </summary>
        private Data DataRef;

        /// <summary>
        /// This is the backup reference of the Results class of the module that computes the resist.check. The memeber Results of the class must return the backup reference after its casting on the REXResults abstract class.
        /// </summary>
        private Results ResultsRef;

        /// <summary>
        /// This is the backup reference of the main form of the module that computes the resist.check. The memeber GetForm of the class must return the backup reference after its casting on the REXExtensionForm abstract class.
        /// </summary>
        private MainForm FormRef;

        /// <summary>
        /// This is the backup reference of the main control of the module that computes the resist.check. The memeber GetControl of the class must return the backup reference after its casting on the REXExtensionControl abstract class.
        /// </summary>
        private MainControl ControlRef;

        /// <summary>
        /// This is the backup reference of the sub control for yhe definition of member in DM2008 that is the user control that will be added to the MainControl.
        /// </summary>
        private SubControlMembersDefinition SubControlMembersDefinition;

        /// <summary>
        /// This is the backup reference of the sub control for yhe dentoning robot groups in DM2008 that is the user control that will be added to the MainControl.
        /// </summary>
        private SubControlRobotGroup SubControlRobotGroup;

        /// <summary>
        /// This is the backup reference of the settings of this standalone module. The memeber GetSettings of the class must return the backup reference after its casting on the REXData abstract class.
        /// </summary>
        private ExtensionSettings ExtensionSettingsRef;

        /// <summary>
        /// Here we may add the extension from the Robot API to the parent extension.
        /// </summary>
        private IREXExtension ExtensionRef;

        /// <summary>
        /// Creates a new Extension class
        /// </summary>
        /// <param name="App">The current Robot application</param>
        public Extension(REXApplication App) : base(App)
        {
            // It can be useful to initialize here the Data and the Results classes of the module.
            DataRef = new Data(this);
            // Data and Results are created once here. Data and GetData, and Results and
            // GetResults, always return these same instances.
            ResultsRef = new Results(this);
        }

        /// <summary>
        /// This method is the first method (side callback) called at the creation of the Extension class. It returns a boolean flag. A return value of true in tells to the REX.Framework that is all OK, while a returned
        /// value of false invild the creation of the module. Some methods are called AFTER the end of this method if it has returned true. If the OnInitialize method returns false some methods of the derived Extension class
        /// are NOT called. Typically we may perform some check here before the creation of the module. Checks can be done also in the method OnCreate.
        /// </summary>
        /// <returns>returns true in case of successful initialization, otherwise it returns false</returns>
        public override bool OnInitialize()
        {
            // The Robot extension is created only when the host is Robot. Every later forwarding
            // call checks ExtensionRef for null, so under any other host these calls simply fall
            // through to the base class.
            if (ThisApplication.Context2.Product.Type == Autodesk.REX.Framework.REXInterfaceType.Robot)
            {
                ExtensionRef = new Main.Robot.ExtensionRobot(this);
            }

            // Initialization fails if the Robot extension refuses to initialize or if
            // MainForm.Exists is true. In that case an error with empty texts is registered and
            // base.OnInitialize is never reached.
            if (ExtensionRef != null)
                if (!ExtensionRef.OnInitialize() || (MainForm.Exists))
                {
                    System.SystemBase.Errors.AddError("", "", null);
                    return false;
                }
            return base.OnInitialize();
        }

        /// <summary>
        /// This method is the second method (side callback) called at the creation of the Extension class. Which is the difference between the OnInitialize and this method? Here we have the possibility to check
        /// the status of the Data class in the Robot.Data, so we may perform checks if some data of the structure has beee modified. Moreover this method is called inside a try-catch so we may return to the calling
        /// routine without crashing the software.
        /// </summary>
        public override void OnCreate()
        {
            //check di congruenza tra opzione d'avvio e tipo di computazione richiesta:
            string message = "";
            // CheckProjectType fills message when the project type does not fit. Only on success
            // are the base and Robot extension OnCreate called. Otherwise a critical error is
            // raised with that message.
            if (DM2008Steel.DM2008GlobalFunctions.ControlFunctions.CheckProjectType(ref message, this.Data.robotApp.Project))
            {
                //super chiamata:
                base.OnCreate();

                if (ExtensionRef != null)
                {
                    ExtensionRef.OnCreate();
                }


            }
            else
            {
                System.SystemBase.Errors.AddError(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.MessageBox_Caption_Warnings,  // CAPTION della messageBox
                    message, null, REXErrorLevel.Critical);
            }//end if


        }

        /// <summary>
        /// This method overrides the OnCreateDialogs of the REXExtension. Here we must create all dialogs of the module, above all the two main dialogs: the REXExtensionForm and the REXExtensionControl. All dialogs
        /// that we will visualize so them must be created beforehand. The call of the method OnCreateDialogs is followed by the call of the OnCreateLayout method.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // The sub controls must exist before OnCreateLayout, which attaches them to the L1 and
            // L2 items.
            SubControlMembersDefinition = new SubControlMembersDefinition(this);
            SubControlRobotGroup = new SubControlRobotGroup(this);

            if (ExtensionRef != null)
                ExtensionRef.OnCreateDialogs();
        }

        /// <summary>
        /// This method overrides the OnCreateLayout of the REXExtension class. Here the layout items of the module are created: the definition group with the
        /// members and groups pages and the report group with the notes page.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();

            // Some code of the baseExtension is required.
            System.SetCaption();
            System.Drawing.Image ICON_SteelElement = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_SteelElement;
            System.Drawing.Image ICON_SteelElementGroup = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_SteelElementGroup;
            System.Drawing.Image ICON_SteelElementSelection = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_SteelElement;
            System.Drawing.Image ICON_Note = global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Note;


            //ACCORDION
            Layout.ConstOptions = 12288;
            Layout.ConstOptions |= 82433;

            // Add a new Layout
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_TREE_MENU,
                REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Group_Definition, "", REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Group_Definition,
                 0,
                null,
                null,
                0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_STANDARD,
                "L1", REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Group_Definition, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Item_Members,
                2,
                SubControlMembersDefinition,
                null,
                ICON_SteelElement));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_STANDARD,
                "L2", REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Group_Definition, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layout_Item_Groups,
                2,
                SubControlRobotGroup,
                null,
                ICON_SteelElementGroup));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_TREE_MENU,
                REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layoute_Item_Report, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layoute_Item_Report, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layoute_Item_Report,
                0,
                null,
                null,
                0));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.LAYOUT_STANDARD,
                "L3", REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layoute_Item_Report, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Layoute_Item_Report,
                8,
                null,
                null,
                ICON_Note));

            // Printing and saving are disabled on the groups page only. Both commands remain
            // available on the other pages.
            REXLayoutItem layout2 = Layout.GetItem("L2");
            layout2.DisableCommands.Add("ToolStripMenuItemPrint");
            layout2.DisableCommands.Add("ToolStripMenuItemSaveAs");

            if (ExtensionRef != null)
                ExtensionRef.OnCreateLayout();
        }

        /// <summary>
        /// This method is called by the class REXExtension after the creation of every Layout of the module. This method is not overridable by the calling code so it can be used only to set methods common to
        /// all layouts. The first step of this method is the assigment of the two callbacks OnDialogRequest and OnDBRequest if they have not been assigned.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            //vado nel primo folder
            Layout.SelectLayout("L1");

            if (ExtensionRef != null)
                ExtensionRef.OnSetDialogs();
        }

        /// <summary>
        /// This is the nucleus of a possible layout callback. This method is called always BEFORE the method OnMetaFileCreate. This method should be the right place to change parameters of the user interface.
        /// The call of this method is for each layout in the LayoutList embedded in the Layout class.
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();

            if (ExtensionRef != null)
                ExtensionRef.OnSetData();
        }

        /// <summary>
        /// This method is called once at the start of the application after the call of OnSetData() in order that the module can obtain its contents and store it. If it returns true the REXExtension assumes that
        /// the data loading has been done successfully.
        /// </summary>
        /// <returns>It returns a boolean flag. If it returns false it does not assume that the data loading has been done</returns>
        public override bool OnDataLoad()
        {
            // No data is loaded here. Returning true only tells the framework that loading
            // succeeded.
            return true;
        }

        public override void OnDataLoaded(bool Result)
        {
        }

        public override bool OnDataSave()
        {
            // OnCanClose sets OnFormClosing when the form has focus. In that case nothing is
            // pushed back to the dialogs or regenerated during the final save.
            if (!Data.OnFormClosing)
            {
                SubControlMembersDefinition.SetData();

            // Only the page currently shown is refreshed. L2 is refreshed when the group count is
            // stale, and L3 when the selection strings are stale. L1 needs only the SetData call
            // above.
            if (Layout.Current.Name == "L2")
            {
                if (!Data.BarGroupsCountUpdated)
                {
                    SubControlRobotGroup.SetDialog();
                }
            }
            else if (Layout.Current.Name == "L3")
            {
                if (!Data.BarSelectionStringsUpdated)
                {
                    CreateNotes();
                    LoadResultsOnUI();
                }
            }
            }
            return true;
        }

        /// <summary>
        /// This method is called before closing the module after calling the OnDataSave method (does nothing).
        /// </summary>
        /// <param name="Result">A boolean flag to inform if we want to overwrite</param>
        public override void OnDataSaved(bool Result)
        {
            
        }

        /// <summary>
        /// This method overrides the OnClear method of the REXExtension and it is called when you are visualizing the layout item of the main tree menu with the Clear item that now is implemented. Here the user
        /// must clear every possible fields of the Extension to perform a new computation. The called method OnClear by the RobotApplication object has the duty to reset all fields of the allocated modules
        /// (extensions). A module may reinitialize its fields inside this method also with its existence.
        /// </summary>
        /// <param name="Implemented">It can be used to state if the implementation of this method has cleared the module's fields</param>
        /// <returns>Returns true if the clearing operation has been successful</returns>
        public override bool OnClear(out bool Implemented)
        {
            // Returning true with Implemented false tells the framework that this module clears
            // nothing itself.
            Implemented = false;
            return true;
        }

        public override bool OnLoadTemplate()
        {
            return true;
        }

        public override bool OnSaveTemplate()
        {
            return true;
        }

        public override bool OnCanRun()
        {
            bool Result = true;

            // Running is refused whenever the main form holds focus, and also when there is no
            // Robot extension. Only in the remaining case does the Robot extension decide.
            bool formHasFocus = UI.GetForm().ContainsFocus;

            if (ExtensionRef != null && !formHasFocus)
                Result &= ExtensionRef.OnCanRun();
            else Result = false;


            return Result;
        }

        public override void OnRun()
        {
            base.OnRun();
            if (ExtensionRef != null)
                ExtensionRef.OnRun();
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            if (ExtensionRef != null)
                ExtensionRef.OnShowResults();
        }

        /// <summary>
        /// The code in this method must check if it possible to exit from the module.
        /// </summary>
        /// <param name="Type">A code with the type of close <see cref="REXCanCloseType"/></param>
        /// <returns>Boolean flag that control if the module can be closed</returns>
        public override bool OnCanClose(REXCanCloseType Type)
        {
          bool Result = true;
            // When the form has focus the Robot extension decides and OnFormClosing is set for
            // OnDataSave. Otherwise closing also requires the form to have focus, which the else
            // branch's condition already excludes, so that branch returns false.
            if (ExtensionRef != null && (UI.GetForm().ContainsFocus))
            {
                Result &= ExtensionRef.OnCanClose(Type);
                Data.OnFormClosing = true;
            }
            else
            {
                Result &= base.OnCanClose(Type);
                Result &= (UI.GetForm().ContainsFocus);
            }
            return Result;
        }

        public override void OnClose()
        {
            base.OnClose();
            if (ExtensionRef != null)
                ExtensionRef.OnClose();
        }

        /// <summary>
        /// Appends a line to message instead of replacing it, so several checks can accumulate
        /// their texts. A value of 0 for Available means no analysis results exist.
        /// </summary>
        private bool CheckFEMResultsAvailable(ref string message)
        {
            if (Robot.RobotApplication.Project.Structure.Results.Available == 0)
            {
                message = message + REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.MessageBox_NoResults + "\r\n";
                return false;
            }
            return true;
        }

        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            // Actions run only on activation, not on deactivation. L2 reloads its dialog and L3
            // rebuilds and shows the note each time it is opened.
            if (Activate)
            {
                if (LItem.Name == "L2")
                {
                    SubControlRobotGroup.SetDialog();
                }
                else if (LItem.Name == "L3")
                {
                    CreateNotes();
                    LoadResultsOnUI();
                }
            }

            // The Robot extension is notified for both activation and deactivation.
            if (ExtensionRef != null)
                ExtensionRef.OnActivateLayout(LItem, Activate);

        }

        /// <summary>
        /// Overridable method that is called when the user clicks on the Errors and Warning messages floating window.
        /// </summary>
        /// <param name="e">Clicked item event arguments</param>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            if (ExtensionRef != null)
                ExtensionRef.OnErrorSelected(e);
        }

        /// <summary>
        /// This method is called when the user changes one or more parameter of the module using the command showed by the standard REX.Framework user interface. Here we must recompute the data structure contents.
        /// </summary>
        public override void OnPreferencesChanged()
        {
            // The base and Robot preference handlers run between BeforeParamsChange and
            // AfterParamsChange. This order must be kept for every parameter update.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();

            if (ExtensionRef != null)
                ExtensionRef.OnPreferencesChanged();

            DFM.AfterParamsChange();
        }

        /// <summary>
        /// Overridable method that is asked to return some strings of the module definition to the various groups that exist in the REX.Framework.
        /// </summary>
        /// <param name="Name">Name of the requested text</param>
        /// <returns>The text for the requested name</returns>
        public override string OnGetText(string Name)
        {
            // Lookup order is the module's own description and version first, then the Robot
            // extension's non-empty text, then the resource table. ResourceManager.GetString
            // returns null for a name it does not hold.
            if (Name == "REX_ModuleDescription")
                return REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.REX_ModuleDescription;

            else if (Name == "REX_VersionInfo")
                return REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.REX_VersionInfo;
            else
            if (ExtensionRef != null)
            {
                var text = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(text))
                    return text;
            }


            return Resources.Strings.Texts.ResourceManager.GetString(Name);
        }

        public override object OnCommand(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            object Result = null;

            // The local commands below run regardless of what the Robot extension returned. The
            // base handler is called only when the Robot extension returned null.
            if (ExtensionRef != null)
                Result = ExtensionRef.OnCommand(ref CommandStruct);

            // Evaluation of the commands stored in the Command object.
            if ((string)CommandStruct.CommandObject == "RunNote")
                {
                    // Create Notes
                    CreateNotes();
                    
                    // Load Results in UI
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


            if (Result == null) return base.OnCommand(ref CommandStruct);
            else return Result;
        }

        private void SaveNotes()
        {
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.InitialDirectory = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.MyDocuments);
            // Only .mht files are offered, matching the single-file format written by
            // SaveAsSingleFile.
            dialog.Filter = "(*.mht)|*.mht";
            dialog.FilterIndex =  +1;
            string path = "";

            if (dialog.ShowDialog() == global::System.Windows.Forms.DialogResult.OK)
            {
                path = dialog.FileName;
                // The note is regenerated before the copy so the saved file matches the current
                // data and the current page.
                CreateNotes();

                try
                {
                    // Copies the note that CreateNotes has just written, using the same user
                    // location and extension name path. An existing target file is overwritten.
                    // Any failure, such as a locked or read-only destination, is reported with a
                    // message box instead of being thrown.
                    global::System.IO.File.Copy(GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht", path, true);
                }
                catch
                {
                    global::System.Windows.Forms.MessageBox.Show(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.MessageBox_Error_Save, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.MessageBox_Error_Save_Caption, global::System.Windows.Forms.MessageBoxButtons.OK, global::System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Method to load results on the User Interface. The results printed are the HTML note.
        /// </summary>
        private void LoadResultsOnUI()
        {
            // This path must stay identical to the one used by CreateNotesTable,
            // CreateNotesLayoutL1 and SaveNotes, otherwise the browser would show a different file
            // from the one just written.
            string NoteName = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            // Loading the URL alone may show a cached page, so the browser is refreshed
            // afterwards.
            UI.LoadNoteUrl(NoteName);
            UI.GetNoteWebBrowser().Refresh();
        }
        /// <summary>
        /// Regenerates the note and reloads it before opening the print dialog, so the printout
        /// reflects the current page and data.
        /// </summary>
        private void PrintResults()
        {
            CreateNotes();
            LoadResultsOnUI();
            UI.GetNoteWebBrowser().Refresh();
            UI.GetNoteWebBrowser().ShowPrintDialog();
        }
        private string GetAssemblyPath()
        {
            // CodeBase is a URI, so its path is unescaped before the directory name is taken, for
            // example "%20" becomes a space.
            System.UriBuilder uri = new System.UriBuilder(global::System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return global::System.IO.Path.GetDirectoryName(global::System.Uri.UnescapeDataString(uri.Path));
        }
        /// <summary>
        /// The picture is added only when the file exists. A missing file is skipped silently,
        /// while any exception from AddPicture shows a file-not-found message.
        /// </summary>
        private void AddImage(IXHTMLElement element, string pictureName)
        {
            try
            {
                if (global::System.IO.File.Exists(pictureName))
                {
                    element.AddPicture(pictureName);
                }
            }
            catch
            {
                global::System.Windows.Forms.MessageBox.Show(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.MessageBox_FileNotFound);
            }
        }

        /// <summary>
        /// Maps a group colour index to its embedded icon. Only the indices 1, 2, 3, 5, 6, 7, 8,
        /// 11, 14, 15, 16, 17, 18, 19 and 22 have an icon. Any other index falls to the default
        /// case and adds nothing to the cell.
        /// </summary>
        private void AddGroupImage(IXHTMLElement cellImage, int colorIndex)
        {
            switch (colorIndex)
            {
                case 1:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_01, "ICON_Color_01");
                    break;
                case 2:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_02, "ICON_Color_02");
                    break;
                case 3:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_03, "ICON_Color_03");
                    break;
                case 5:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_05, "ICON_Color_05");
                    break;
                case 6:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_06, "ICON_Color_06");
                    break;
                case 7:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_07, "ICON_Color_07");
                    break;
                case 8:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_08, "ICON_Color_08");
                    break;
                case 11:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_11, "ICON_Color_11");
                    break;
                case 14:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_14, "ICON_Color_14");
                    break;
                case 15:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_15, "ICON_Color_15");
                    break;
                case 16:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_16, "ICON_Color_16");
                    break;
                case 17:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_17, "ICON_Color_17");
                    break;
                case 18:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_18, "ICON_Color_18");
                    break;
                case 19:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_19, "ICON_Color_19");
                    break;
                case 22:
                    ImagesFunction.AddImage(cellImage, global::REX.DM2008SteelMembersDefinition.Properties.Resources.ICON_Color_22, "ICON_Color_22");
                    break;

                default:
                    break;
            }


        }

        /// <summary>
        /// Chooses which report to build from the current page. L1 gets the member definition notes
        /// from its sub control, and every other page gets the summary table. Both versions are
        /// written to the same .mht file, so whichever ran last is what LoadResultsOnUI,
        /// PrintResults and SaveNotes use.
        /// </summary>
        private void CreateNotes()
        {
            if (Layout.Current.Name == "L1")
            {
                CreateNotesLayoutL1();
            }
            else
            {
                CreateNotesTable();

            }
        }

        private void CreateNotesTable()
        {
            Data data = this.Data;
            //prendo il documento html:
            IXHTMLDocument newDoc = ROHTMLDocument();

            newDoc.NumberedHeaders = false;

            //prendo il body del documento:
            IXHTMLElement body = newDoc.Body;
            IXHTMLElement newHeader = body.AddHeader(1, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Note_title_Steel_Members);
            newHeader.AddAttribute("align", "center");

            body.AddLineBreak();
            IXHTMLElement section = body.AddBlockquote("");
            // A group colour column is needed as soon as any single member type has its group
            // option set.
            bool AddGroup = data.AddMRFPrimaryBeamGroup || data.AddMRFSecondaryBeamGroup || data.AddMRFColumnGroup || data.AddXConcentricGroup ||
                data.AddDiagonalConcentricBracingGroup || data.AddVConcentricGroup || data.AddConcentricBracingBeamGroup || data.AddVConcentricBracingBeamGroup ||
                data.AddConcentricBracingColumnGroup || 
                data.AddHorizontalLinksGroup || data.AddVerticalLinksGroup || data.AddEccentricBeamsGroup || data.AddEccentricColumnsGroup || data.AddEccentricDiagonalsGroup;

            // The result is stored on Data as well as used locally, so code outside this method
            // sees the same decision about whether the colour column exists.
            data.AddGroup = AddGroup;

            if (data.steelElementList.Count > 0)
            {
                //aggiungo la tab. del rif.
                IXHTMLTable tableRegRef = section.AddTable();
                // With no group requested the table has three columns. Column 4 is then never
                // written, because every row guards its image cell with the same AddGroup flag.
                if (AddGroup)
                    tableRegRef.Columns = 4;
                else tableRegRef.Columns = 3;
                tableRegRef.AddRow();
                tableRegRef.Cell[1, 1].AddText(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.COLUMN_element_type);
                tableRegRef.Cell[1, 2].AddText(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.COLUMN_element_list);
                tableRegRef.Cell[1, 3].AddText(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.COLUMN_paragraph);
                if (AddGroup)
                    tableRegRef.Cell[1, 4].AddText(REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.COLUMN_group_color);


                //ricostruisco le string delle selection Robot
                int rowCount = 2;
                // Selection strings are rebuilt from steelElementList only while
                // BarSelectionStringsUpdated is false. Otherwise the strings cached in
                // barRobotSelectionString are reused, so any edit to the member list must clear
                // that flag or the report will show stale lists.
                if (!data.BarSelectionStringsUpdated)
                {
                    IREXProgress progress = System.SystemBase.Tools.Progress;
                    progress.Show(GetWindowForParent());
                    // The progress window is shown only while the selection strings are rebuilt.
                    data.barRobotSelectionString = (data.steelElementList).ToRobotSelectionString(progress);
                }

                //copro le travi primarie:
                string strSelectionTemp = data.barRobotSelectionString.MRFPrimaryBeamsStr;
                // An empty string means no member of this type, so no row is added and rowCount
                // stays unchanged. The same rule applies to every type below.
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    // A newline is appended after the type name in every row.
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_PRIMARY_BEAM) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.1)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        // The colour index passed here must be one of the cases handled in
                        // AddGroupImage. Any other value leaves the cell empty without an error.
                        AddGroupImage(cellImage, 1);
                    }

                    rowCount++;
                }
                //copro le travi secondarie:
                strSelectionTemp = data.barRobotSelectionString.MRFSecondaryBeamsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_SECONDARY_BEAM) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.1)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 2);
                    }

                    rowCount++;
                }
                //copro le colonne:
                strSelectionTemp = data.barRobotSelectionString.MRFColumnsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.MRF_COLUMN) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.2)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 5);
                    }

                    rowCount++;
                }
                //copro le X concentrically
                strSelectionTemp = data.barRobotSelectionString.XConcentricBracingsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.X_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.5)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 6);
                    }

                    rowCount++;
                }
                strSelectionTemp = data.barRobotSelectionString.DiagonalConcentricBracingStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.5)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 7);
                    }

                    rowCount++;
                }
                //copro la V concentrically
                strSelectionTemp = data.barRobotSelectionString.VConcentricBracingsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.V_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.5)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 8);
                    }

                    rowCount++;
                }
                //copro le travi delle XConcentrically
                strSelectionTemp = data.barRobotSelectionString.ConcentricBracingBeamsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.1)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 11);
                    }

                    rowCount++;
                }
                //copro le travi delle VConcentrically
                strSelectionTemp = data.barRobotSelectionString.VConcentricBracingBeamsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.1)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 14);
                    }

                    rowCount++;
                }


                //copro le colonne delle XConcentrically
                strSelectionTemp = data.barRobotSelectionString.ConcentricBracingColumnsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.4.1)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 15);
                    }

                    rowCount++;
                }
                //copro le travi di legame
                strSelectionTemp = data.barRobotSelectionString.HorizontalLinksStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.6)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 16);
                    }

                    rowCount++;
                }
                //copro le colonne di legame
                strSelectionTemp = data.barRobotSelectionString.VerticalLinksStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.6)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 17);
                    }

                    rowCount++;
                }
                //copro le travi di legame delle eccentric
                strSelectionTemp = data.barRobotSelectionString.EccentricBracingsBeamsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.6)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 18);
                    }

                    rowCount++;
                }
                //copro le colonne legame delle eccentric
                strSelectionTemp = data.barRobotSelectionString.EccentricBracingsColumnsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.6)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        // Eccentric bracing columns use colour 22 while the diagonals below use
                        // 19, so the indices do not follow the row order.
                        AddGroupImage(cellImage, 22);
                    }

                    rowCount++;
                }
                //copro le diagonali legame delle eccentric
                strSelectionTemp = data.barRobotSelectionString.EccentricBracingsDiagonalsStr;
                if (strSelectionTemp != "")
                {
                    tableRegRef.AddRow();
                    tableRegRef.Cell[rowCount, 1].AddText(DM2008Steel.DM2008GlobalFunctions.ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008Steel.DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS) + "\n");
                    tableRegRef.Cell[rowCount, 2].AddText(strSelectionTemp);
                    tableRegRef.Cell[rowCount, 3].AddText("(7.5.6)");
                    if (AddGroup)
                    {
                        IXHTMLElement cellImage = tableRegRef.Cell[rowCount, 4];
                        AddGroupImage(cellImage, 19);
                    }

                    rowCount++;
                }

                // The format flags are distinct bits, combined with |.
                tableRegRef.AutoFormat(ROHTMLTableFormats.ROHTML_FORMAT_3DEFFECT1 | ROHTMLTableFormats.ROHTML_FORMAT_FONT_SMALL |
                    ROHTMLTableFormats.ROHTML_FORMAT_LAST_COLUMN);
            }
            // Set even when steelElementList is empty and no table was built. OnDataSave checks
            // this flag and skips regenerating the notes on the L3 page while it stays true.
            data.BarSelectionStringsUpdated = true;
            //aggiungo le note su nome del progetto e spada robot:
            NotesFunction.AddFileNameDate(data.robotApp, newDoc);

            //salvo la pagina  
            string path = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            // The file is saved before the document is released. Releasing it first would leave
            // nothing to save.
            newDoc.SaveAsSingleFile(path);

            //rilascio il documento HTML
            ROHTMLReleaseDocument();
        }

        private void CreateNotesLayoutL1()
        {
            // The body is filled by SubControlMembersDefinition.CreateNotes instead of the table,
            // and the selection string flag is left unchanged.
            Data data = this.Data;

            //prendo il documento html:
            IXHTMLDocument newDoc = ROHTMLDocument();

            newDoc.NumberedHeaders = false;

            //prendo il body del documento:
            IXHTMLElement body = newDoc.Body;
            IXHTMLElement newHeader = body.AddHeader(1, REX.DM2008SteelMembersDefinition.Resources.Strings.Texts.Note_title_Steel_Members);
            newHeader.AddAttribute("align", "center");

            body.AddLineBreak();
            IXHTMLElement section = body.AddBlockquote("");
            SubControlMembersDefinition.CreateNotes(section);

            //salvo la pagina  
            string path = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            newDoc.SaveAsSingleFile(path);

            //rilascio il documento HTML
            ROHTMLReleaseDocument();
        }

        /// <summary>
        /// Passes the event to the Robot extension; if it returns nothing the base implementation handles the event.
        /// </summary>
        /// <param name="EventStruct">A code that describe the reason of the event command.</param>
        /// <returns>The result returned by the Robot extension or by the base implementation.</returns>
        public override object OnEvent(ref Autodesk.REX.Framework.REXEvent EventStruct)
        {
            // The base handler runs only when the Robot extension is absent or returned null.
            object Result = null;
            if (ExtensionRef != null)
                Result = ExtensionRef.OnEvent(ref EventStruct);

            if (Result == null)
                return base.OnEvent(ref EventStruct);
            else return Result;
        }

        public override object Command(ref Autodesk.REX.Framework.REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }

        public override object Event(ref Autodesk.REX.Framework.REXEvent EventStruct)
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

        /// <summary>
        /// Created on the first call and reused afterwards. GetControl goes through here, so both
        /// return the same control.
        /// </summary>
        public MainControl MainControl()
        {
            if (ControlRef == null)
                ControlRef = new MainControl(this);
            return ControlRef;
        }

        /// <summary>
        /// This method must return the main form of the GUI of the new module. The form is created at the first call and the same reference is returned afterwards.
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            // Created on the first call and the same instance is returned afterwards.
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }

        /// <summary>
        /// The GetControl method of the REXExtension class returns the reference of the user control in the form. This user control is added to the controlplus the controls in the layout to the UserForm to build the user interface. The implementation of this property is the same of the FormRef.
        /// </summary>
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        /// <summary>
        /// Returns the backup reference of the Data class of the module that computes the resist.check.
        /// </summary>
        public Data Data
        {
            get
            {
                return this.DataRef;
            }
        }

        /// <summary>
        /// Returns the backup reference of the Results class of the module that computes the resist.check.
        /// </summary>
        public Results Results
        {
            get
            {
                return this.ResultsRef;
            }
        }

        /// <summary>
        /// This method overrides the GetResults of the REXExtension.
        /// </summary>
        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        /// <summary>
        /// This method overrides the GetData of the REXExtension.
        /// </summary>
        public override REXData GetData()
        {
            return DataRef;
        }
        /// <summary>
        /// This method return settings of the REXExtension.
        /// </summary>
        public override REXExtensionSettings GetSettings()
        {
            // The settings object is created on first request and reused afterwards.
            if (ExtensionSettingsRef == null)
                ExtensionSettingsRef = new ExtensionSettings(this);
            return ExtensionSettingsRef;
        }
    };
}
