/*
 * Runs a steel concentric-bracing check inside the REX framework by overriding its lifecycle hooks
 * and forwarding many of them to a host-specific extension, which is created only under Robot.
 * OnCreate first runs six model checks that each add a line to one warning message, and the
 * extension is only created when all of them pass. The layout builds twelve pages in three groups:
 * bracings, beams and columns. Activating a note page rebuilds an HTML report, saves it to one
 * shared .mht file in the user location and loads that file into the note browser. Save and print
 * rebuild the note for the current page, then copy or print that same file.
 */
#pragma warning disable IDE1006 // Naming Styles

using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using REX.Common;
using REX.DM2008ConcentricBracings.Main.Robot;
using REX.DM2008ConcentricBracings.Resources.Dialogs;
using REX.DM2008ConcentricBracings.Resources.Strings;
using ROHTMLLib;
using RobotOM;

namespace REX.DM2008ConcentricBracings
{
    /// <summary>
    /// Holds the typed data and results created in the constructor, plus the form, control and
    /// settings created on first request. It also keeps the six selection and verification
    /// sub-controls and the optional host-specific extension that most overrides forward to.
    /// </summary>
    class Extension : REXExtension
    {
        /// <summary>
        /// Created once in the constructor. Both the Data property and GetData return this same
        /// instance, so every caller shares one state object.
        /// </summary>
        private Data DataRef;
        private Results ResultsRef;
        private MainForm FormRef;
        private MainControl ControlRef;
        /// <summary>
        /// The six sub-controls are created in OnCreateDialogs. They must exist before
        /// OnCreateLayout attaches them to pages, and before OnSetDialogs and OnActivateLayout call
        /// SetDialog on them.
        /// </summary>
        private SubControlBracingList subControlBracingSelection;
        private SubControlBracingVerifications subControlBracingVerifications;
        private SubControlBeamSelection subControlBeamSelection;
        private SubControlBeamVerifications subControlBeamVerifications;
        private SubControlColumnSelection subControlColumnSelection;
        private SubControlColumnVerifications subControlColumnVerifications;
        private ExtensionSettings ExtensionSettingsRef;
        /// <summary>
        /// Null unless the host is Robot. Every forwarding call below is guarded by a null check,
        /// so the class still works, with base behaviour only, under another host.
        /// </summary>
        private IREXExtension ExtensionRef;
        
        /// <summary>
        /// Only the data and results objects are built here, each given this extension. Dialogs,
        /// layout, form and control come later through the framework hooks or lazy getters.
        /// </summary>
        public Extension(REXApplication App) : base(App)
        {
            DataRef = new Data(this);
            ResultsRef = new Results(this);
        }

        /// <summary>
        /// When initialization is refused, false is returned before base.OnInitialize runs, so the
        /// base initialization only happens on the accepted path.
        /// </summary>
        public override bool OnInitialize()
        {
            // ExtensionRef is only set when the host is Robot; under any other host it stays null
            // and every override below falls back to the base behaviour alone.
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
                ExtensionRef = new ExtensionRobot(this);

            if (ExtensionRef != null)
            {
                // Initialization is refused when the Robot-specific part fails or when a MainForm
                // already exists, so a second instance cannot open alongside the first.
                if (!ExtensionRef.OnInitialize() || MainForm.Exists)
                {
                    System.SystemBase.Errors.AddError("", "", null);
                    return false;
                }
            }

            // With no host-specific extension neither refusal test applies, and the base result
            // alone decides.
            return base.OnInitialize();
        }

        /// <summary>
        /// The checks read Data.robotApp and the bracing lists, so they depend on the Data instance
        /// built in the constructor already being filled for the model.
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            
            // Each failed check appends its text plus a CR LF. For example, a model with no
            // results and no storeys yields two lines, one per failure.
            string Message = "";
            // All six checks run unconditionally, not short-circuited, so every failed
            // precondition appends its own line to Message and the user sees the full list in one
            // warning.
            bool CheckProjectType = ControlFunctions.CheckProjectType(ref Message, Data.robotApp.Project);
            bool FEMResults = CheckFEMResultsAvailable(ref Message);
            bool CheckConcentricBracings = CheckConcentricBracingNumber(ref Message);
            bool CheckSeismicCaseCombinations = CheckSeismicCombinations(ref Message);
            bool CheckStoreys = this.CheckStoreys(ref Message);
            bool BracingsStoreysCheck = CheckConcentricBracingStoreys(ref Message);

            // The extension is only created when every check passed; otherwise base.OnCreate has
            // run once but ExtensionRef.OnCreate is never called and only the collected warning is
            // reported.
            if (FEMResults && CheckConcentricBracings && CheckSeismicCaseCombinations && CheckStoreys && BracingsStoreysCheck && CheckProjectType)
            {
                base.OnCreate();
                if (ExtensionRef != null)
                    ExtensionRef.OnCreate();
            }
            else
                System.SystemBase.Errors.AddError(Texts.MessageBox_Caption_Warnings, Message, null, REXErrorLevel.Warning);
        }

        /// <summary>
        /// Any non-zero value of Available counts as results being present; only exactly zero
        /// fails.
        /// </summary>
        private bool CheckFEMResultsAvailable(ref string message)
        {
            if (Data.robotApp.Project.Structure.Results.Available == 0)
            {
                message += Texts.MessageBox_NoResults + "\r\n";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The three list counts are added together, so one non-empty list is enough. For example,
        /// 0 X, 0 V and 2 diagonal gives 2, which passes; only three empty lists fail.
        /// </summary>
        private bool CheckConcentricBracingNumber(ref string message)
        {
            Data data = Data;

            if (data.concentricBracingVerifications.XConcentricBracingList.Count + data.concentricBracingVerifications.VConcentricBracingList.Count + data.concentricBracingVerifications.DiagonalConcentricBracingList.Count > 0)
                return true;

            message += Texts.MessageBox_NoConcentricBracings + "\r\n";
            return false;
        }

        /// <summary>
        /// Scans every bracing in the X, diagonal and V lists, in that order, under a progress
        /// window. It fails with the numbers of the bars that data.storeyList places in no storey.
        /// </summary>
        private bool CheckConcentricBracingStoreys(ref string message)
        {
            Data data = Data;
            string NotAssignedString = "";

            IREXProgress iprogress = System.SystemBase.Tools.Progress;
            iprogress.Show(GetWindowForParent());

            // One progress step per bracing across the X, diagonal and V lists, matching the three
            // loops below.
            int Steps = data.concentricBracingVerifications.XConcentricBracingList.Count + data.concentricBracingVerifications.DiagonalConcentricBracingList.Count + data.concentricBracingVerifications.VConcentricBracingList.Count;
            iprogress.Header = Texts.Title_Check_Bracing_Stories;
            iprogress.Text = "";
            iprogress.Steps = Steps;
            iprogress.Position = 0;
            // i is shared by all three loops and never reset, so the positions run continuously.
            // For example, 3 X and 2 V bracings give positions 0 to 4, and the last text shown is
            // "4/5".
            int i = 0;

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.XConcentricBracingList)
            {
                // An empty storey name means the bar belongs to no storey; all such bar numbers
                // are collected, space separated, into one message.
                if (data.storeyList.StoreyOfBar(cb.BarNumber) == "")
                    NotAssignedString += cb.BarNumber + " ";

                iprogress.Position = i;
                iprogress.Text = i + "/" + Steps;
                i++;
            }

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.DiagonalConcentricBracingList)
            {
                if (data.storeyList.StoreyOfBar(cb.BarNumber) == "")
                    NotAssignedString += cb.BarNumber + " ";

                iprogress.Position = i;
                iprogress.Text = i + "/" + Steps;
                i++;
            }

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.VConcentricBracingList)
            {
                if (data.storeyList.StoreyOfBar(cb.BarNumber) == "")
                    NotAssignedString += cb.BarNumber + " ";

                iprogress.Position = i;
                iprogress.Text = i + "/" + Steps;
                i++;
            }

            // The progress window is hidden before the result is decided, so it closes on both the
            // passing and the failing path.
            iprogress.Hide();

            if (NotAssignedString != "")
            {
                // With bars 12 and 40 unassigned, the appended line is the resource text followed
                // by "12 40 " and a line break.
                message += Texts.Bar_Not_Assigned_To_Storey + NotAssignedString + "\r\n";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes only for a positive count of selected SLV combinations; zero or a negative count
        /// fails.
        /// </summary>
        private bool CheckSeismicCombinations(ref string message)
        {
            if (Data.TotalSelectedSLVCombination > 0)
                return true;
            message += Texts.MessageBox_NoSeismicCombination + "\r\n";
            return false;
        }

        /// <summary>
        /// Reads the storey count from the model's structure through robotApp, not from
        /// data.storeyList, which the bracing-storey check uses.
        /// </summary>
        private bool CheckStoreys(ref string message)
        {
            if (Data.robotApp.Project.Structure.Storeys.Count > 0)
                return true;
            message += Texts.MessageBox_NoStoreys + "\r\n";
            return false;
        }

        /// <summary>
        /// The sub-controls are built before the host-specific dialogs, and before OnCreateLayout,
        /// whose page items take them as their controls.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            subControlBracingSelection = new SubControlBracingList(this);
            subControlBracingVerifications = new SubControlBracingVerifications(this);

            subControlBeamSelection = new SubControlBeamSelection(this);
            subControlBeamVerifications = new SubControlBeamVerifications(this);
            
            subControlColumnSelection = new SubControlColumnSelection(this);
            subControlColumnVerifications = new SubControlColumnVerifications(this);
            
            if (ExtensionRef != null)
                ExtensionRef.OnCreateDialogs();
        }
        
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            
            // The caption is set before the layout items are added.
            System.SetCaption();
            // The option mask is set and then extended with OR, so both sets of bits end up
            // active.
            Layout.ConstOptions = 12288L;
            Layout.ConstOptions |= 82433L;
            Image BracingIcon = global::REX.DM2008ConcentricBracings.Properties.Resources.ICON_Controventi;
            Image NoteIcon = global::REX.DM2008ConcentricBracings.Properties.Resources.ICON_Note;
            Image BeamIcon = global::REX.DM2008ConcentricBracings.Properties.Resources.ICON_SteelElement;
            Image ColumnIcon = global::REX.DM2008ConcentricBracings.Properties.Resources.ICON_Columns;
            
            // Each group item is added before its pages. Its pages pass the same group text as
            // their third argument.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutIGroupBracing, "", Texts.LayoutIGroupBracing));
            // Layout names L1 to L12 are the keys matched in OnActivateLayout, CreateAllNotes and
            // CreateNotesTableLayout; renaming one here requires changing them there too.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", Texts.LayoutIGroupBracing, Texts.LayoutItemBracingSelection, 2L, subControlBracingSelection, null, BracingIcon));
            // Pages that carry a sub-control use 2L. Note pages use 8L and pass no control,
            // because their content is the .mht file loaded in OnActivateLayout.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", Texts.LayoutIGroupBracing, Texts.LayoutItemBracingVerifications, 2L, subControlBracingVerifications, null, BracingIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L3", Texts.LayoutIGroupBracing, Texts.LayoutItemBracingNotes, 8L, null, null, NoteIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L4", Texts.LayoutIGroupBracing, Texts.LayoutItemBracingDetailedNotes, 8L, null, null, NoteIcon));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutIGroupBeams, "", Texts.LayoutIGroupBeams));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L5", Texts.LayoutIGroupBeams, Texts.LayoutItemBeamSelection, 2L, subControlBeamSelection, null, BeamIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L6", Texts.LayoutIGroupBeams, Texts.LayoutItemBeamVerifications, 2L, subControlBeamVerifications, null, BeamIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L7", Texts.LayoutIGroupBeams, Texts.LayoutItemBeamNotes, 8L, null, null, NoteIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L8", Texts.LayoutIGroupBeams, Texts.LayoutItemDetailedNotes, 8L, null, null, NoteIcon));

            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutIGroupColumns, "", Texts.LayoutIGroupColumns));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L9", Texts.LayoutIGroupColumns, Texts.LayoutItemColumnSelection, 2L, subControlColumnSelection, null, ColumnIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L10", Texts.LayoutIGroupColumns, Texts.LayoutItemColumnVerifications, 2L, subControlColumnVerifications, null, ColumnIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L11", Texts.LayoutIGroupColumns, Texts.LayoutItemColumnNotes, 8L, null, null, NoteIcon));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L12", Texts.LayoutIGroupColumns, Texts.LayoutItemDetailedNotes, 8L, null, null, NoteIcon));
            
            // The host-specific layout step runs only after all twelve pages exist.
            if (ExtensionRef != null)
                ExtensionRef.OnCreateLayout();
        }
        
        /// <summary>
        /// Only the bracing selection, beam verification and column verification controls are set
        /// here. The others get SetDialog when their page is activated. L1 is then selected as the
        /// starting page.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();

            subControlBracingSelection.SetDialog();
            subControlBeamVerifications.SetDialog();
            subControlColumnVerifications.SetDialog();
            
            Layout.SelectLayout("L1");

            if (ExtensionRef != null)
                ExtensionRef.OnSetDialogs();
        }
        
        /// <summary>
        /// Only forwards. No data is pushed into the sub-controls here.
        /// </summary>
        public override void OnSetData()
        {
            base.OnSetData();
            if (ExtensionRef != null)
                ExtensionRef.OnSetData();
        }

        /// <summary>
        /// The load, save and template hooks report success without reading or writing anything, so
        /// this class persists no state of its own through them.
        /// </summary>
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

        /// <summary>
        /// Reports the clear as not implemented while still returning success.
        /// </summary>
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
            // result starts true and is ANDed with the host answer, so in that branch ExtensionRef
            // alone decides. The else branch covers both a missing ExtensionRef and a focused
            // form.
            bool result = true;
            
            // Running is only allowed while the form does not hold focus and a host-specific
            // extension exists; with no ExtensionRef the result is always false.
            bool formhasfocus = UI.GetForm().ContainsFocus;
            if (ExtensionRef != null && !formhasfocus)
                result &= ExtensionRef.OnCanRun();
            else
                result = false;
        
            return result;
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
        /// Three conditions are ANDed and any false one refuses the close. The host-specific
        /// extension is asked first, then the base.
        /// </summary>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool result = true;
            
            if (ExtensionRef != null)
                result &= ExtensionRef.OnCanClose(Type);
            
            result &= base.OnCanClose(Type);

            // Unless the data flags that the form must close, closing is only allowed while the
            // form holds focus, so a close request arriving while another window is active is
            // declined.
            if (!DataRef.FormMustBeClosed)
                result &= UI.GetForm().ContainsFocus;

            return result;
        }

        /// <summary>
        /// Base closing runs before the host-specific close.
        /// </summary>
        public override void OnClose()
        {
            base.OnClose();
            
            if (ExtensionRef != null)
                ExtensionRef.OnClose();
        }

        /// <summary>
        /// Work is done only on activation. On deactivation the layout item is just passed to the
        /// base and the host-specific handler. Selection and verification pages refresh their
        /// control, while note pages rebuild the shared .mht file and reload it. L2 has no branch
        /// here.
        /// </summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            if (Activate)
            {
                Data data = Data;

                // The bracing selection control is refreshed each time its page is shown, not only
                // once in OnSetDialogs.
                if (LItem.Name == "L1")
                {
                    subControlBracingSelection.SetDialog();
                }
                else if (LItem.Name == "L3")
                {
                    // The summary bracing notes are also built when only storeys are checked,
                    // since in that mode the structure and storey sections are still meaningful.
                    if (data.ResultsUpdated || data.CheckOnlyStoreys)
                        CreateNotesBracings();
                    else
                        CreateEmptyNotes();
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L4")
                {
                    // Detailed bracing notes need full bracing results, so a storeys-only check
                    // gets an empty page instead.
                    if (data.ResultsUpdated && !data.CheckOnlyStoreys)
                        CreateDetailedNotesBracings();
                    else
                        CreateEmptyNotes();
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L5")
                {
                    subControlBeamSelection.SetDialog();
                }
                else if (LItem.Name == "L6")
                {
                    subControlBeamVerifications.SetDialog();
                }
                else if (LItem.Name == "L7")
                {
                    // With beam results not updated, nothing is regenerated and the previously
                    // saved file is left as is, unlike the other note pages which always rewrite
                    // it.
                    if (data.beamResultsUpdated)
                    {
                        if (data.ResultsUpdated)
                            CreateNotesBracingBeams();
                        else
                            CreateEmptyNotes();
                        LoadResultsOnUI();
                    }
                }
                else if (LItem.Name == "L8")
                {
                    if (data.ResultsUpdated && data.beamResultsUpdated)
                        CreateDetailedNotesBeams();
                    else
                        CreateEmptyNotes();
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L9")
                {
                    subControlColumnSelection.SetDialog();
                }
                else if (LItem.Name == "L10")
                {
                    subControlColumnVerifications.SetDialog();
                }
                else if (LItem.Name == "L11")
                {
                    if (data.ResultsUpdated && data.columnResultsUpdated)
                        CreateNotesBracingColumns();
                    else
                        CreateEmptyNotes();
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L12")
                {
                    if (data.ResultsUpdated && data.columnResultsUpdated)
                        CreateDetailedNotesColumns();
                    else
                        CreateEmptyNotes();
                    LoadResultsOnUI();
                }
            }

            if (ExtensionRef != null)
                ExtensionRef.OnActivateLayout(LItem, Activate);
        }

        /// <summary>
        /// Builds the path the same way as every note builder, so the browser always opens the file
        /// the last builder wrote. The refresh follows so content already shown is reloaded.
        /// </summary>
        private void LoadResultsOnUI()
        {
            // Every note builder writes to this same file in the user location, named after the
            // extension, so whichever builder ran last decides what the browser shows.
            string url = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            UI.LoadNoteUrl(url);
            UI.GetNoteWebBrowser().Refresh();
        }

        /// <summary>
        /// Rebuilds the note for the current page and loads it, then refreshes once more before
        /// opening the browser's print dialog. What is printed is whatever CreateAllNotes last
        /// wrote to the shared file.
        /// </summary>
        private void PrintResults()
        {
            CreateAllNotes();

            LoadResultsOnUI();

            UI.GetNoteWebBrowser().Refresh();
            UI.GetNoteWebBrowser().ShowPrintDialog();
        }

        /// <summary>
        /// Writes the summary bracing report in a fixed order: structure, SLV combinations (passed
        /// false), bracing results, omega results, storeys, then the file name and date. The bar
        /// has 3 steps: bracings move it to 1, omega to 2 and storeys to 3.
        /// </summary>
        private void CreateNotesBracings()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            // The progress object is reached through data.ThisExtension, which the constructor
            // sets to this extension, rather than through this directly.
            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = Texts.Title_Note_Creation;
            iprogress.Steps = 3;
            iprogress.Position = 0;

            data.concentricBracingVerifications.CreateNotesStructure(doc);

            data.slvCombinationsList.CreateNotesCombinations(doc, false);

            // The bracing and omega sections are skipped in storeys-only mode; the progress bar
            // then jumps straight to the storey step or stays at 0.
            if (!data.CheckOnlyStoreys)
            {
                data.concentricBracingVerifications.CreateBracingNotes(doc, Units);
                iprogress.Position = 1;

                data.concentricBracingVerifications.CreateOmegaNotes(doc, Units);
                iprogress.Position = 2;
            }
            
            // The storey section depends on data.CheckStoreys, a separate flag from
            // CheckOnlyStoreys. A build can therefore hold bracing sections only, storeys only,
            // both, or neither beyond structure and combinations.
            if (data.CheckStoreys)
            {
                data.storeyList.CreateNotes(doc, Units);
                iprogress.Position = 3;
            }

            // The file name and date are added after every section, so they end the report.
            NotesFunction.AddFileNameDate(data.robotApp,doc);

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            // The document is saved before it is released. Each builder gets its own document from
            // ROHTMLDocument rather than reusing one.
            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            // Every note builder ends by setting FormDeactivated back to false.
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Writes the beam summary: an overall pass or fail icon, the element notes under the beam
        /// title, then the file name and date.
        /// </summary>
        private void CreateNotesBracingBeams()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            // A pass or fail icon is placed at the right of the report before the element notes,
            // based on the overall beam verification flag.
            if (data.beamVerifications.Verified)
                body.AddImageStd(ROHTMLStdImages.ROIMG_CORRECT).AddAttribute("align", "right");
            else
                body.AddImageStd(ROHTMLStdImages.ROIMG_WRONG).AddAttribute("align", "right");

            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = "";
            // Steps equals the element count, but only position 1 is ever set afterwards, so the
            // bar never advances by element.
            iprogress.Steps = data.beamVerifications.ElementList.Count;
            iprogress.Position = 0;

            data.beamVerifications.CreateElementsNotes(doc, Texts.NOTE_title_BeamConcentricBracing, Units);

            NotesFunction.AddFileNameDate(data.robotApp,doc);

            iprogress.Position = 1;

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Mirrors the beam summary, using columnVerifications and the column title resource.
        /// </summary>
        private void CreateNotesBracingColumns()
        {
            Data data = Data;            
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            if (data.columnVerifications.Verified)
                body.AddImageStd(ROHTMLStdImages.ROIMG_CORRECT).AddAttribute("align", "right");
            else
                body.AddImageStd(ROHTMLStdImages.ROIMG_WRONG).AddAttribute("align", "right");

            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = "";
            iprogress.Steps = data.columnVerifications.ElementList.Count;
            iprogress.Position = 0;

            data.columnVerifications.CreateElementsNotes(doc, Texts.NOTE_title_ColumnConcentricBracing, Units);

            NotesFunction.AddFileNameDate(data.robotApp,doc);

            iprogress.Position = 1;
            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Saves a document with nothing added to the shared file. A page without results therefore
        /// shows a blank note instead of whatever another page wrote there before.
        /// </summary>
        private void CreateEmptyNotes()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            // This uses the Progress member, not the tool progress shown by the other builders, to
            // hide any bar left open.
            Progress.Hide();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Writes the detailed bracing notes: omega details first, then each bracing's own notes.
        /// Bracings run in X, V, diagonal order, which differs from the X, diagonal, V order of the
        /// storey check. Each bracing receives data.storeyList.MoreThanTwoStoreys.
        /// </summary>
        private void CreateDetailedNotesBracings()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            // Omega notes are written before the progress bar is shown, so that part of the work
            // is not reflected in progress.
            data.concentricBracingVerifications.CreateDetailedOmegaNotes(doc, Units);

            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = Texts.Title_Note_Creation;
            iprogress.Steps = data.concentricBracingVerifications.XConcentricBracingList.Count +
                              data.concentricBracingVerifications.VConcentricBracingList.Count +
                              data.concentricBracingVerifications.DiagonalConcentricBracingList.Count;
            iprogress.Position = 0;

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.XConcentricBracingList)
            {
                cb.CreateNotes(doc, data.storeyList.MoreThanTwoStoreys, Units);
                // Position advances once per bracing. For example, 2 X, 1 V and 3 diagonal
                // bracings give Steps 6, and Position ends at 6.
                iprogress.Position++;
            }

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.VConcentricBracingList)
            {
                cb.CreateNotes(doc, data.storeyList.MoreThanTwoStoreys, Units);
                iprogress.Position++;
            }

            foreach (DM2008ConcentricBracing cb in data.concentricBracingVerifications.DiagonalConcentricBracingList)
            {
                cb.CreateNotes(doc, data.storeyList.MoreThanTwoStoreys, Units);
                iprogress.Position++;
            }

            NotesFunction.AddFileNameDate(data.robotApp,doc);

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            data.FormDeactivated = false;
        }
        
        /// <summary>
        /// Writes detailed notes only for beam elements flagged ToBeChecked, in ElementList order,
        /// then the file name and date.
        /// </summary>
        private void CreateDetailedNotesBeams()
        {
            Data data = Data;            
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;
            
            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = "";
            iprogress.Steps = data.beamVerifications.ElementList.Count;
            iprogress.Position = 0;

            foreach (DM2008ConcentricBracingElement cb in data.beamVerifications.ElementList)
            {
                // Elements not marked for checking still advance the progress bar so it reaches
                // Steps exactly.
                if (cb.ToBeChecked)
                    cb.CreateNotes(doc, Units);
                iprogress.Position++;
            }
            
            NotesFunction.AddFileNameDate(data.robotApp,doc);

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";

            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Same as the beam details, over columnVerifications.ElementList.
        /// </summary>
        private void CreateDetailedNotesColumns()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();
            IXHTMLElement body = doc.Body;

            IREXProgress iprogress = data.ThisExtension.System.SystemBase.Tools.Progress;
            iprogress.Show(data.ThisExtension.GetWindowForParent());
            iprogress.Header = Texts.Title_Note_Creation;
            iprogress.Text = "";
            iprogress.Steps = data.columnVerifications.ElementList.Count;
            iprogress.Position = 0;

            foreach (DM2008ConcentricBracingElement cb in data.columnVerifications.ElementList)
            {
                if (cb.ToBeChecked)
                    cb.CreateNotes(doc, Units);
                iprogress.Position++;
            }

            NotesFunction.AddFileNameDate(data.robotApp,doc);

            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();

            iprogress.Hide();
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Asks for a target .mht file starting in My Documents. Cancelling leaves everything
        /// untouched, and no note is rebuilt.
        /// </summary>
        private void SaveNotes()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.MyDocuments);
            saveFileDialog1.Filter = "(*.mht)|*.mht";
            saveFileDialog1.FilterIndex = 1;
            string filename = "";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                filename = saveFileDialog1.FileName;

                // The shared file is rebuilt for the current page only after a target is chosen.
                // The copied report therefore matches the page on screen.
                CreateAllNotes();

                try
                {
                    // The report is copied from the shared working file, so CreateAllNotes must
                    // run first; overwrite is allowed, and any copy failure is reported by message
                    // box rather than thrown.
                    File.Copy(GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht", filename, true);
                }
                catch
                {
                    MessageBox.Show(Texts.MessageBox_Error_Save, Texts.MessageBox_Error_Save_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the note for the current page using the same conditions as OnActivateLayout. It
        /// is called by save and print. On L7 with beamResultsUpdated false, it falls through to
        /// CreateNotesTableLayout, which has no L7 branch and so saves an empty document to the
        /// shared file.
        /// </summary>
        private void CreateAllNotes()
        {
            Data data = Data;

            // The note built depends on the current layout page; pages not listed here, such as
            // the selection and verification tables, go through CreateNotesTableLayout.
            if (Layout.Current.Name == "L3")
            {
                if (data.ResultsUpdated || data.CheckOnlyStoreys)
                    CreateNotesBracings();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }

            else if (Layout.Current.Name == "L4")
            {
                if (data.ResultsUpdated && !data.CheckOnlyStoreys)
                    CreateDetailedNotesBracings();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L7" && data.beamResultsUpdated)
            {
                if (data.ResultsUpdated)
                    CreateNotesBracingBeams();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L8")
            {
                if (data.ResultsUpdated && data.beamResultsUpdated)
                    CreateDetailedNotesBeams();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L11")
            {
                if (data.ResultsUpdated && data.columnResultsUpdated)
                    CreateNotesBracingColumns();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L12")
            {
                if (data.ResultsUpdated && data.columnResultsUpdated)
                    CreateDetailedNotesColumns();
                else
                    CreateEmptyNotes();
                LoadResultsOnUI();
            }
            else
                CreateNotesTableLayout();

            data.FormDeactivated = false;
        }

        /// <summary>
        /// Builds the table notes for the selection and verification pages. The three if-chains are
        /// independent, but only one can match the single current page name. Any other page gets an
        /// empty document saved to the shared file.
        /// </summary>
        private void CreateNotesTableLayout()
        {
            Data data = Data;
            IXHTMLDocument doc = ROHTMLDocument();

            // Table pages are written without numbered headers.
            doc.NumberedHeaders = false;

            if (Layout.Current.Name == "L1")
                subControlBracingSelection.CreateNotes(doc);
            else if (Layout.Current.Name == "L2")
            {
                // Verification tables need results. Bracing needs ResultsUpdated, and beams and
                // columns also need their own updated flag.
                if (data.ResultsUpdated)
                    subControlBracingVerifications.CreateNotes(doc);
                else
                {
                    // Without results, an empty file is saved and a warning shown; the document
                    // created above is then saved again over it below.
                    CreateEmptyNotes();
                    MessageBox.Show(Texts.MessageBox_NoResults, Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (Layout.Current.Name == "L5")
                subControlBeamSelection.CreateNotes(doc);
            else if (Layout.Current.Name == "L6")
            {
                if (data.beamResultsUpdated && data.ResultsUpdated)
                    subControlBeamVerifications.CreateNotes(doc);
                else
                {
                    CreateEmptyNotes();
                    MessageBox.Show(Texts.MessageBox_NoResults, Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (Layout.Current.Name == "L9")
                subControlColumnSelection.CreateNotes(doc);
            else if (Layout.Current.Name == "L10")
            {
                if (data.columnResultsUpdated && data.ResultsUpdated)
                    subControlColumnVerifications.CreateNotes(doc);
                else
                {
                    CreateEmptyNotes();
                    MessageBox.Show(Texts.MessageBox_NoResults, Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Saved after whichever branch ran, so this document is the final content of the
            // shared file for these pages.
            string filename = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            doc.SaveAsSingleFile(filename);
            ROHTMLReleaseDocument();
        }

        /// <summary>
        /// The base handles the selected error first, then the host-specific extension.
        /// </summary>
        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            if (ExtensionRef != null)
                ExtensionRef.OnErrorSelected(e);
        }

        public override void OnPreferencesChanged()
        {
            // Parameter changes are bracketed by Before and After calls so both the base and the
            // host-specific handlers run inside that window.
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            if (ExtensionRef != null)
                ExtensionRef.OnPreferencesChanged();
            DFM.AfterParamsChange();
        }
        
        /// <summary>
        /// The module description and version text are answered here before the host is asked. Any
        /// other name goes to the host first, then to the resources. For example, "REX_VersionInfo"
        /// never reaches ExtensionRef.
        /// </summary>
        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
                return Texts.REX_ModuleDescription;
            if (Name == "REX_VersionInfo")
                return Texts.REX_VersionInfo;
            if (ExtensionRef != null)
            {
                // The host-specific text wins when it is non-empty; otherwise the name is looked
                // up in the string resources, which may return null.
                string refref = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(refref))
                    return refref;
            }
            return Texts.ResourceManager.GetString(Name);
        }
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object result = null;

            if (ExtensionRef != null)
                result = ExtensionRef.OnCommand(ref CommandStruct);

            // Save and print are handled here after ExtensionRef has seen the command, and they
            // run even when ExtensionRef returned a result; base.OnCommand is only reached when
            // that result is null.
            if ((string)CommandStruct.CommandObject == "SaveNotesAs")
                SaveNotes();
            else if ((string)CommandStruct.CommandObject == "Print")
                PrintResults();

            if (result == null)
                return base.OnCommand(ref CommandStruct);

            return result;
        }

        /// <summary>
        /// The host-specific extension gets the event first, and the base handler runs only when
        /// that answer is null.
        /// </summary>
        public override object OnEvent(ref REXEvent EventStruct)
        {
            object result = null;
            
            if (ExtensionRef != null)
                result = ExtensionRef.OnEvent(ref EventStruct);

            if (result == null)
                return base.OnEvent(ref EventStruct);
            
            return result;
        }
        
        /// <summary>
        /// Command, Event, Create and Setup forward to the base unchanged.
        /// </summary>
        public override object Command(ref REXCommand CommandStruct)
        {
            return base.Command(ref CommandStruct);
        }
        
        public override object Event(ref REXEvent EventStruct)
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
        
        public MainControl MainControl()
        {
            // The control, form and settings are created lazily on first request and then reused.
            if (ControlRef == null)
                ControlRef = new MainControl(this);
            return ControlRef;
        }
        
        /// <summary>
        /// The form is created on the first request and the same instance is returned afterwards.
        /// </summary>
        public override REXExtensionForm GetForm()
        {
            if (FormRef == null)
                FormRef = new MainForm(this);
            return FormRef;
        }
        
        /// <summary>
        /// Returns the lazily created MainControl, so GetControl and MainControl() share one
        /// instance.
        /// </summary>
        public override REXExtensionControl GetControl()
        {
            return MainControl();
        }

        /// <summary>
        /// Hides the base Data member to return the typed instance created in the constructor.
        /// </summary>
        public new Data Data => DataRef;
        
        /// <summary>
        /// Exposes the typed results created in the constructor. GetResults returns the same object
        /// as the framework base type.
        /// </summary>
        public Results Results => ResultsRef;

        public override REXResults GetResults()
        {
            return ResultsRef;
        }

        public override REXData GetData()
        {
            return DataRef;
        }
        
        /// <summary>
        /// The settings are created on the first request and reused after that.
        /// </summary>
        public override REXExtensionSettings GetSettings()
        {
            if (ExtensionSettingsRef == null)
                ExtensionSettingsRef = new ExtensionSettings(this);

            return ExtensionSettingsRef;
        }
    }
}
