/*
 * Runs the MRF verification add-in inside the REX framework: it pre-checks the model, builds the
 * pages and writes HTML notes into one shared .mht file. Data holds the working state and Results
 * the results; both are made in the constructor. Each framework hook does its own work and then
 * passes the call to the Robot part (ExtensionRobot) when that part exists. OnCreate reads
 * Data.robotApp, Data.mrfBeamsVerification and Data.totalSeismicCombinations, which
 * Data.OnSetDefaults fills, so the defaults must be set before OnCreate runs. The page names L1 to
 * L10 link the layout, activation and notes code.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ROHTMLLib;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.DM2008MRFVerifications.Resources.Strings;

namespace REX.DM2008MRFVerifications
{
    /// <summary>
    /// The MRF verifications extension: pre-checks the model on opening, lays out the beam, column
    /// and node pages with their notes pages, writes the notes of the page shown and answers the
    /// Print and SaveNotesAs commands. Each hook is forwarded to the Robot part.
    /// </summary>
    class Extension : REXExtension
    {
        // Datas and results
        Data DataRef; Results ResultsRef;
        /// <summary>
        /// Made on first request by GetForm and MainControl, then reused for the life of the
        /// extension.
        /// </summary>
        Resources.Dialogs.MainForm FormRef;
        Resources.Dialogs.MainControl ControlRef;

        // Sub controls
        Resources.Dialogs.SubControlBeamList subControlBeamList;
        /// <summary>
        /// All five sub controls are null until OnCreateDialogs runs; OnSetDialogs,
        /// OnActivateLayout and CreateAllNotes call into them without null checks.
        /// </summary>
        Resources.Dialogs.SubControlBeamVerifications subControlBeamVerifications;
        Resources.Dialogs.SubControlColumnSelection subControlColumnSelection;
        Resources.Dialogs.SubControlColumnVerification subControlColumnVerification;
        Resources.Dialogs.SubControlNodesSelection subControlNodesSelection;

        // Extension specific for robot
        IREXExtension ExtensionRef;

        /// <summary>
        /// Data and Results get this extension as owner, so Data.ThisMainExtension can cast its
        /// extension back to this class.
        /// </summary>
        public Extension(REXApplication App) : base(App) { DataRef = new Data(this); ResultsRef = new Results(this); }

        public override bool OnInitialize()
        {
            // The Robot part exists only when the host product is Robot; otherwise ExtensionRef
            // stays null, every forwarding below is skipped and OnCanRun returns false.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                ExtensionRef = new Main.Robot.ExtensionRobot(this);
            }
            if (ExtensionRef != null)
            {
                // Initialization also fails when a MainForm already exists; either failure records
                // an error and returns false before base.OnInitialize is reached.
                if (ExtensionRef.OnInitialize() == false || Resources.Dialogs.MainForm.Exists)
                {
                    System.SystemBase.Errors.AddError("", "", null);
                    return false;
                }
            }

            return base.OnInitialize();
        }

        /// <summary>
        /// Every pre-check runs, so the warning lists each failing reason at once; the window is
        /// built only when all of them pass.
        /// </summary>
        public override void OnCreate()
        {
            string message = "";
            // The message is shared by reference, so each failing check appends its own line. For
            // example, a model with no results and no selected seismic combination gets two lines
            // in one warning.
            bool steelCheckOK = DM2008Steel.DM2008GlobalFunctions.ControlFunctions.CheckProjectType(ref message, Data.robotApp.Project);
            bool femResultsAvailable = CheckFEMResultsAvailable(ref message);
            bool beamsNumber = CheckMRFBeamsNumber(ref message);
            bool seismicCombinations = CheckSeismicCombinations(ref message);

            if (steelCheckOK && femResultsAvailable && beamsNumber && seismicCombinations)
            {
                // Only here is the base window created and the Robot part told to create; on
                // failure the warning is the only effect.
                base.OnCreate();

                if (ExtensionRef != null)
                {
                    ExtensionRef.OnCreate();
                }
            }
            else
            {
                System.SystemBase.Errors.AddError(Texts.MessageBox_Caption_Warnings, message, null, REXErrorLevel.Warning);
            }
        }

        private bool CheckFEMResultsAvailable(ref string message)
        {
            // Available equal to 0 means the model has no calculated results, so nothing can be
            // verified.
            if (Data.robotApp.Project.Structure.Results.Available == 0)
            {
                message += Texts.MessageBox_NoResults + "\r\n";
                return false;
            }
            return true;
        }

        private bool CheckMRFBeamsNumber(ref string message)
        {
            // The beam list comes from the MRFBeamVerification built in Data.OnSetDefaults; an
            // empty list stops the window from opening.
            if (Data.mrfBeamsVerification.GetMRFBeamList.Count > 0)
            {
                return true;
            }
            message += Texts.MessageBox_NoMRFBeams + "\r\n";
            return false;
        }

        private bool CheckSeismicCombinations(ref string message)
        {
            // The count holds only the combinations marked selected, tallied in
            // Data.OnSetDefaults.
            if (Data.totalSeismicCombinations > 0)
            {
                return true;
            }
            message += Texts.MessageBox_NoSeismicCombination + "\r\n";
            return false;
        }

        public override void OnCreateDialogs()
        {
            // Each sub control is built with this extension as owner, after the base dialogs
            // exist.
            base.OnCreateDialogs();

            subControlBeamList = new Resources.Dialogs.SubControlBeamList(this);
            subControlBeamVerifications = new Resources.Dialogs.SubControlBeamVerifications(this);
            subControlColumnSelection = new Resources.Dialogs.SubControlColumnSelection(this);
            subControlColumnVerification = new Resources.Dialogs.SubControlColumnVerification(this);
            subControlNodesSelection = new Resources.Dialogs.SubControlNodesSelection(this);

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateDialogs();
            }
        }

        /// <summary>
        /// Beams L1 to L4, columns L5 to L8, nodes L9 and L10 (the node notes page the node check
        /// selects when it ends). The items with no sub control are the notes pages.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();

            Layout.ConstOptions = 12288L;
            Layout.ConstOptions |= 82433L;

            Image ICON_Steel = Properties.Resources.ICON_SteelElement;
            Image ICON_Columns = Properties.Resources.ICON_Columns;
            Image ICON_Nodes = Properties.Resources.ICON_Nodes;
            Image ICON_Note = Properties.Resources.ICON_Note;

            // Beams
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupBeamVerifications, "", Texts.LayoutGroupBeamVerifications));
            // The names L1 to L10 are the keys that OnActivateLayout, IsNotesLayout, CreateNotes
            // and CreateAllNotes switch on, so renaming a page means changing all of them. Pages
            // with a sub control use type 2; notes pages use type 8 and pass null.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", Texts.LayoutGroupBeamVerifications, Texts.LayoutItemList, 2L, subControlBeamList, null, ICON_Steel));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", Texts.LayoutGroupBeamVerifications, Texts.LayoutItemVerifications, 2L, subControlBeamVerifications, null, ICON_Steel));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L3", Texts.LayoutGroupBeamVerifications, Texts.LAYOUT_item_report, 8L, null, null, ICON_Note));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L4", Texts.LayoutGroupBeamVerifications, Texts.LayoutItemDetailedNotes, 8L, null, null, ICON_Note));

            // Columns
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupColumnVerifications, "", Texts.LayoutGroupColumnVerifications));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L5", Texts.LayoutGroupColumnVerifications, Texts.LayoutItemSelection, 2L, subControlColumnSelection, null, ICON_Columns));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L6", Texts.LayoutGroupColumnVerifications, Texts.LayoutItemVerifications, 2L, subControlColumnVerification, null, ICON_Columns));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L7", Texts.LayoutGroupColumnVerifications, Texts.LAYOUT_item_report, 8L, null, null, ICON_Note));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L8", Texts.LayoutGroupColumnVerifications, Texts.LayoutItemDetailedNotes, 8L, null, null, ICON_Note));

            // Nodes
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupNodeVerifications, "", Texts.LayoutGroupNodeVerifications));
            // The node group has a single working page, L9, plus its notes page L10; there is no
            // separate node verification page.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L9", Texts.LayoutGroupNodeVerifications, Texts.LayoutItemVerifications, 2L, subControlNodesSelection, null, ICON_Nodes));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L10", Texts.LayoutGroupNodeVerifications, Texts.LAYOUT_item_report, 8L, null, null, ICON_Note));

            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        public override void OnSetDialogs()
        {
            base.OnSetDialogs();
            // The beam list is filled before L1 is selected, so the first page shows data at once.
            subControlBeamList.SetDialog();
            Layout.SelectLayout("L1");
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }

        public override bool OnDataLoad()
        {
            return true;
        }
        public override void OnDataLoaded(bool Result)
        {
        }
        public override bool OnDataSave()
        {
            return true;
        }
        public override void OnDataSaved(bool Result)
        {
        }

        public override bool OnClear(out bool Implemented)
        {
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
            // Running is refused while the add-in form holds the focus, and also when there is no
            // Robot part.
            bool formFocus = base.UI.GetForm().ContainsFocus;
            if ((ExtensionRef != null) && (!formFocus))
            {
                Result &= ExtensionRef.OnCanRun();
            }
            else { Result = false; }

            return Result;
        }

        public override void OnRun()
        {
            base.OnRun();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }

        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool Result = true;
            if (ExtensionRef != null)
            {
                // The Robot part, the base class and the focus test must all agree; any false
                // result blocks closing.
                Result &= ExtensionRef.OnCanClose(Type);
            }
            Result &= base.OnCanClose(Type);
            // Unless FormMustBeClosed is set, closing is allowed only while the form holds the
            // focus; setting the flag skips that test.
            if (DataRef.FormMustBeClosed == false)
            {
                Result &= base.UI.GetForm().ContainsFocus;
            }

            return Result;
        }

        public override void OnClose()
        {
            base.OnClose();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }

        /// <summary>
        /// A selection page is (re)filled when shown, the column selection also before its verification
        /// page, which checks the columns it lists; a notes page is written from current results,
        /// else as an empty page, and loaded into the notes view.
        /// </summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            if (Activate == true)
            {
                if (LItem.Name == "L1")
                {
                    subControlBeamList.SetDialog();
                }
                else if (LItem.Name == "L5")
                {
                    subControlColumnSelection.SetDialog();
                }
                else if (LItem.Name == "L6")
                {
                    // The column selection is refilled before the verification page, so the
                    // verification starts from the current column list.
                    subControlColumnSelection.SetDialog();
                    subControlColumnVerification.SetDialog();
                }
                else if (LItem.Name == "L9")
                {
                    subControlNodesSelection.SetDialog();
                }
                else if (IsNotesLayout(LItem.Name))
                {
                    // The notes file is written first and then loaded into the notes view; the
                    // reverse order would show the previous file.
                    CreateNotes(LItem.Name);
                    LoadResultsOnUI();
                }
            }

            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        private static bool IsNotesLayout(string name)
        {
            // This list must match the layout items made with no sub control (L3, L4, L7, L8,
            // L10). A page missing from it would show stale notes.
            return name == "L3" || name == "L4" || name == "L7" || name == "L8" || name == "L10";
        }

        /// <summary>
        /// The notes file all pages share: &lt;user location&gt;/&lt;extension name&gt;.mht.
        /// </summary>
        internal string NotesFile
        {
            // Every page and command writes this one path, so each write replaces the last one.
            get { return Path.Combine(GetREXEnvironment().GetUserLocation(), ThisApplication.Context2.Extension.Name + ".mht"); }
        }

        /// <summary>
        /// Writes the notes of a notes page: beams (L3 summary, L4 each beam), columns (L7 summary,
        /// L8 each checked column), nodes (L10). Without current results of that kind the page is
        /// written empty.
        /// </summary>
        private void CreateNotes(string layoutName)
        {
            Data data = Data;
            // The flag is picked by page name: L3 or L4 read the beam flag, L7 or L8 the column
            // flag, and any other name the node flag. Only the five notes names reach this method.
            bool updated = (layoutName == "L3" || layoutName == "L4") ? data.BeamResultsUpdated
                         : (layoutName == "L7" || layoutName == "L8") ? data.ColumnsResultsUpdated
                         : data.NodesResultsUpdated;

            // The document from ROHTMLDocument is saved and then released at the end of this
            // method; every path between the two reaches the save.
            IXHTMLDocument document = ROHTMLDocument();
            document.NumberedHeaders = false;
            if (updated)
            {
                IREXProgress progress = System.SystemBase.Tools.Progress;
                progress.Show(GetWindowForParent());
                progress.Header = Texts.Title_Note_Creation;
                progress.Text = "";
                // The progress bar has one step: 0 while the notes are written, 1 when they are
                // done.
                progress.Steps = 1;
                progress.Position = 0;

                switch (layoutName)
                {
                    case "L3":
                        // The L3 summary is written in this order: structure and ductility class,
                        // then the SLV combinations, then the general beam notes.
                        data.mrfBeamsVerification.CreateNotesStructure(document, data.ductilicyClass);
                        data.slvCombinationsList.CreateNotesCombinations(document, false);
                        data.mrfBeamsVerification.CalculationNotesGeneral(document.Body, data.slvCombinationsList, Units);
                        break;
                    case "L4":
                        foreach (MRFBeam beam in data.mrfBeamsVerification.GetMRFBeamList)
                        {
                            beam.CreateNotes(document, data.slvCombinationsList, Units);
                        }
                        break;
                    case "L7":
                        // mrfColumnsVerification is not made in Data.OnSetDefaults, so this branch
                        // needs it to exist whenever the column flag is true. The same holds for
                        // mrfNodeVerification on L10.
                        data.mrfColumnsVerification.CreateColumnsNotes(document, Texts.NOTE_title_columns, data.slvCombinationsList, Units);
                        break;
                    case "L8":
                        foreach (MRFColumn column in data.mrfColumnsVerification.GetMRFColumnList)
                        {
                            // Only columns marked ToBeChecked get detailed notes; the rest are
                            // skipped without any line in the notes.
                            if (column.ToBeChecked)
                            {
                                column.CreateDetailedNotes(document, data.slvCombinationsList, Units);
                            }
                        }
                        break;
                    case "L10":
                        IXHTMLElement body = document.Body;
                        body.AddHeader(1, Texts.NOTE_Node_verification).AddAttribute("align", "center");
                        body.AddLineBreak();
                        data.mrfNodeVerification.CreateTableNodesVerification(body, data.slvCombinationsList, Units);
                        break;
                }

                // The file name and date are added only when results were written; an empty page
                // gets neither.
                DM2008Steel.DM2008GlobalFunctions.NotesFunction.AddFileNameDate(data.robotApp, document);
                progress.Position = 1;
                progress.Hide();
            }
            // The file is saved even when nothing was written, so an out-of-date page replaces the
            // earlier notes with an empty document.
            document.SaveAsSingleFile(NotesFile);
            ROHTMLReleaseDocument();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Writes the notes of the page shown: a notes page its notes, a selection or verification
        /// page the table its CreateNotes builds.
        /// </summary>
        private void CreateAllNotes()
        {
            // The notes follow whatever page is current when Print or SaveNotesAs arrives.
            string name = Layout.Current.Name;
            if (IsNotesLayout(name))
            {
                CreateNotes(name);
                return;
            }

            // Every non-notes page name (L1, L2, L5, L6, L9) has a case, so each page writes
            // something into the shared file.
            IXHTMLDocument document = ROHTMLDocument();
            document.NumberedHeaders = false;
            switch (name)
            {
                case "L1":
                    subControlBeamList.CreateNotes(document);
                    break;
                case "L2":
                    subControlBeamVerifications.CreateNotes(document);
                    break;
                case "L5":
                    subControlColumnSelection.CreateNotes(document);
                    break;
                case "L6":
                    subControlColumnVerification.CreateNotes(document);
                    break;
                case "L9":
                    subControlNodesSelection.CreateNotes(document);
                    break;
            }
            document.SaveAsSingleFile(NotesFile);
            ROHTMLReleaseDocument();
        }

        /// <summary>
        /// The notes are written only once the user has chosen a file; cancelling leaves it alone.
        /// </summary>
        private void SaveNotes()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dialog opens in the user's Documents folder and offers only .mht files.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            saveFileDialog.Filter = "(*.mht)|*.mht";
            saveFileDialog.FilterIndex = 1;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The notes are regenerated into the shared file and then copied to the chosen
                // path, replacing any file already there.
                CreateAllNotes();
                try
                {
                    global::System.IO.File.Copy(NotesFile, saveFileDialog.FileName, true);
                }
                catch
                {
                    // Any failure during the copy shows an error box; the exception is not passed
                    // on, and the shared file stays as written.
                    MessageBox.Show(Texts.MessageBox_Error_Save, Texts.MessageBox_Error_Save_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void PrintResults()
        {
            // Printing regenerates the notes for the current page, loads them, refreshes the
            // browser and then opens its print dialog.
            CreateAllNotes();
            LoadResultsOnUI();
            UI.GetNoteWebBrowser().Refresh();
            UI.GetNoteWebBrowser().ShowPrintDialog();
        }

        private void LoadResultsOnUI()
        {
            // Points the notes view at the shared file and refreshes it, so it shows what was last
            // written there.
            UI.LoadNoteUrl(NotesFile);
            UI.GetNoteWebBrowser().Refresh();
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }

        public override void OnPreferencesChanged()
        {
            // The preference change, both in the base class and in the Robot part, happens between
            // DFM.BeforeParamsChange and DFM.AfterParamsChange.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }
            DFM.AfterParamsChange();
        }

        public override string OnGetText(string Name)
        {
            // Text is looked up in this order: the two fixed names, then any non-empty text from
            // the Robot part, then the resource table. ExtensionRobot returns "" for every name,
            // so with it the resource table answers.
            if (Name == "REX_ModuleDescription")
            {
                return Texts.REX_ModuleDescription;
            }
            else if (Name == "REX_VersionInfo")
            {
                return Texts.REX_VersionInfo;
            }
            else if (ExtensionRef != null)
            {
                string ExtensionRefString = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(ExtensionRefString))
                {
                    return ExtensionRefString;
                }
            }

            return Texts.ResourceManager.GetString(Name);
        }

        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object Return = null;
            if (ExtensionRef != null)
            {
                // The Robot part is asked first. SaveNotesAs and Print are handled here whatever
                // it returns, and the base class gets the command only when the Robot part returns
                // null, which ExtensionRobot always does.
                Return = ExtensionRef.OnCommand(ref CommandStruct);
            }
            if ((CommandStruct.CommandObject as string) == "SaveNotesAs")
            {
                SaveNotes();
            }
            else if ((CommandStruct.CommandObject as string) == "Print")
            {
                PrintResults();
            }
            if (Return == null) { return base.OnCommand(ref CommandStruct); }
            return Return;
        }

        public override object OnEvent(ref REXEvent EventStruct)
        {
            object Return = null;
            if (ExtensionRef != null)
            {
                Return = ExtensionRef.OnEvent(ref EventStruct);
            }
            // As with commands: the base class handles the event whenever the Robot part returns
            // null.
            if (Return == null) { return base.OnEvent(ref EventStruct); }
            return Return;
        }

        public Resources.Dialogs.MainControl MainControl()
        {
            // The first call creates the main control and later calls return the same one;
            // GetControl goes through here.
            if (ControlRef == null)
            {
                ControlRef = new Resources.Dialogs.MainControl(this);
            }
            return ControlRef;
        }

        public override REXExtensionForm GetForm()
        {
            if (FormRef == null)
            {
                FormRef = new Resources.Dialogs.MainForm(this);
            }
            return FormRef;
        }
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        public Data Data { get { return DataRef; } }
        public Results Results { get { return ResultsRef; } }

        /// <summary>
        /// The framework reaches the same Data and Results objects through these overrides as the
        /// code does through the typed properties above.
        /// </summary>
        public override REXResults GetResults() { return ResultsRef; }
        public override REXData GetData() { return DataRef; }
    }

    /// <summary>
    /// GetObjectData adds no values, so a serialized instance carries no fields;
    /// SetResultsReference only stores the link to the Results object.
    /// </summary>
    [Serializable]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        Results ResultsRef;
        public ResultsSerializable() : base() { }
        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx) { }
        public override void GetObjectData(SerializationInfo info, StreamingContext ctx) { }
        internal void SetResultsReference(Results results) { this.ResultsRef = results; }
    }
}
