/*
 * Runs a steel-check extension inside the REX framework: the overrides here answer the framework's
 * lifecycle calls, and most of them do the base work first and then pass the call on to
 * ExtensionRef, which exists only when the host product is Robot. OnCreate runs five data checks
 * and builds the UI only if all of them pass. OnCreateLayout defines eight pages named L1 to L8,
 * split into a links group and a members group. Activating a page, saving or printing writes a
 * note document to one shared .mht file in the user location, and that file is then shown in the
 * note browser. Data and Results are created once in the constructor and shared by every page, and
 * the page flags ResultsUpdated and ElementsResultsUpdated decide whether real notes or an empty
 * note are written. ResultsSerializable at the end only holds a reference to Results and writes no
 * fields when serialized.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ROHTMLLib;
using System.Runtime.Serialization;
using System.IO;
using DM2008Steel;
using REX.DM2008EccentricBracings.Resources.Strings;

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// Holds the shared data and results, the form, control and settings objects that are created
    /// on first use, the four page sub controls and an optional host-specific extension that most
    /// overrides forward to.
    /// </summary>
    class Extension : REXExtension
    {
        // Datas and results
        Data DataRef; Results ResultsRef;
        /// <summary>
        /// Stays null until GetForm creates it, and the same form is returned after that.
        /// </summary>
        Resources.Dialogs.MainForm FormRef;
        /// <summary>
        /// Stays null until MainControl creates it, and GetControl reuses it.
        /// </summary>
        Resources.Dialogs.MainControl ControlRef;

        // Sub controls
        Resources.Dialogs.SubControlLinksSelection subControlLinkSelection;
        /// <summary>
        /// The four sub controls are created only in OnCreateDialogs. OnSetDialogs, OnDataSave,
        /// OnActivateLayout and the note builders dereference them, so those calls depend on
        /// OnCreateDialogs having run first.
        /// </summary>
        Resources.Dialogs.SubControlLinksVerifications subControlLinkVerifications;

        Resources.Dialogs.SubControlMembersSelection subControlMembersSelection;
        Resources.Dialogs.SubControlMembersVerifications subControlMembersVerifications;

        /// <summary>
        /// Stays null until GetSettings creates it.
        /// </summary>
        private ExtensionSettings ExtensionSettingsRef;

        // Extension specific for robot
        IREXExtension ExtensionRef;

        /// <summary>
        /// Passes this extension to Data and Results so both can reach back to it, for example
        /// through data.ThisExtension in the note builders.
        /// </summary>
        public Extension(REXApplication App) : base(App) { DataRef = new Data(this); ResultsRef = new Results(this); }

        /// <summary>
        /// Creates the Robot part before anything else, so every later override can forward to it.
        /// </summary>
        public override bool OnInitialize()
        {
            if (ThisApplication.Context2.Product.Type == REXInterfaceType.Robot)
            {
                ExtensionRef = new Main.Robot.ExtensionRobot(this);
            }
            if (ExtensionRef != null)
            {
                // Initialization stops here when the Robot part reports failure or when
                // MainForm.Exists is true. An error is recorded and false is returned, so
                // base.OnInitialize is never reached in that case.
                if (ExtensionRef.OnInitialize() == false || Resources.Dialogs.MainForm.Exists)
                {
                    System.SystemBase.Errors.AddError("", "", null);
                    return false;
                }
            }

            // On a non-Robot host ExtensionRef is null, and the result depends only on the base
            // class.
            return base.OnInitialize();
        }

        public override void OnCreate()
        {   
            // Each check appends its reason to this string through ref, so one warning can list
            // every failed condition together.
            string message = "";
            // All five checks run before the combined test, with no short-circuit between them.
            // For example, a project with no FEM results and no links gets both reasons, one per
            // line, in the same message.
            bool SteelCheckOK = DM2008Steel.DM2008GlobalFunctions.ControlFunctions.CheckProjectType(ref message, Data.robotApp.Project);
            bool fEMResultsAvailable = CheckFEMResultsAvailable(ref message);
            bool linksNumber = CheckLinksNumber(ref message);
            bool seismicCombinations = CheckSeismicCombinations(ref message);
            bool membersNumber = CheckLinksOmegaActive(ref message);

            // The base and Robot creation steps run only when every check passes. Otherwise only
            // the warning is raised and no UI is created.
            if (fEMResultsAvailable && linksNumber && seismicCombinations && membersNumber && SteelCheckOK)
            {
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

        /// <summary>
        /// Uses the project's Results.Available value, where zero means no analysis results exist
        /// yet. It fails the check and adds the no-results text plus a line break.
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
        /// Passes when at least one link is in the verification list. An empty list adds the
        /// no-links text.
        /// </summary>
        private bool CheckLinksNumber(ref string message)
        {
            if(Data.dm2008LinksVerifications.LinksList.Count > 0)
            {
                return true;
            }
            message += Texts.MessageBox_NoLinks + "\r\n";
            return false;
        }
        /// <summary>
        /// Passes only when TotalSelectedSLVCombination is above zero.
        /// </summary>
        private bool CheckSeismicCombinations(ref string message)
        {
            if(Data.TotalSelectedSLVCombination > 0)
            {
                return true;
            }
            message += Texts.MessageBox_NoSeismicCombination + "\r\n";
            return false;
        }
        /// <summary>
        /// Passes when CheckIfAtLeastOneLinkIsActive returns true. This check is called last in
        /// OnCreate, and its text is appended without a line break, so the message ends right after
        /// it.
        /// </summary>
        private bool CheckLinksOmegaActive(ref string message)
        {
            if (Data.dm2008LinksVerifications.CheckIfAtLeastOneLinkIsActive())
            {
                return true;
            }
            message += Texts.MessageBox_NoLinks_Omega_Active;
            return false;
        }

        /// <summary>
        /// The base dialogs are created first. Then the page sub controls are created, and only
        /// then is the Robot part called, so the Robot part runs after they exist.
        /// </summary>
        public override void OnCreateDialogs()
        {
            base.OnCreateDialogs();

            // Links
            subControlLinkSelection = new Resources.Dialogs.SubControlLinksSelection(this);
            subControlLinkVerifications = new Resources.Dialogs.SubControlLinksVerifications(this);
            // Members
            subControlMembersSelection = new Resources.Dialogs.SubControlMembersSelection(this);
            subControlMembersVerifications = new Resources.Dialogs.SubControlMembersVerifications(this);
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateDialogs();
            }
        }

        /// <summary>
        /// Builds two groups of four pages. The page names L1 to L8 are the keys tested in
        /// OnActivateLayout, CreateAllNotes and CreateNotesTableLayout, so renaming a page means
        /// changing all of those places.
        /// </summary>
        public override void OnCreateLayout()
        {
            base.OnCreateLayout();
            System.SetCaption();

            // The second line ORs a further set of bits into the first value instead of replacing
            // it, so the bits from both constants stay set.
            Layout.ConstOptions = 12288L;
            Layout.ConstOptions |= 82433L;
            
            Image ICON_Size = Properties.Resources.ICON_Eccentric_bracings;
            Image ICON_Note = Properties.Resources.ICON_Note;
            Image ICON_Steel = Properties.Resources.ICON_SteelElement;

            //Links
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupBracingLinks, "", Texts.LayoutGroupBracingLinks));
            // The two pages of each group that use option 2L host a sub control. The two that use
            // option 8L pass a null control and show the generated .mht note instead.
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", Texts.LayoutGroupBracingLinks, Texts.LayoutItemBracingLinksList, 2L, subControlLinkSelection, null, ICON_Size));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", Texts.LayoutGroupBracingLinks, Texts.LayoutItemBracingLinksVerification, 2L, subControlLinkVerifications, null, ICON_Size));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L3", Texts.LayoutGroupBracingLinks, Texts.LayoutItemBracingLinksNotes, 8L, null, null, ICON_Note));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L4", Texts.LayoutGroupBracingLinks, Texts.LayoutItemBracingLinksDetailedNotes, 8L, null, null, ICON_Note));

            //Members
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, Texts.LayoutGroupBracingMembers, "", Texts.LayoutGroupBracingMembers));          
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L5", Texts.LayoutGroupBracingMembers, Texts.LayoutItemBracingMembersSelection, 2L, subControlMembersSelection, null, ICON_Steel));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L6", Texts.LayoutGroupBracingMembers, Texts.LayoutItemBracingMembersVerification, 2L, subControlMembersVerifications, null, ICON_Steel));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L7", Texts.LayoutGroupBracingMembers, Texts.LayoutItemBracingMembersNotes, 8L, null, null, ICON_Note));
            Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L8", Texts.LayoutGroupBracingMembers, Texts.LayoutItemDetailedMembersNotes, 8L, null, null, ICON_Note));

            //Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnCreateLayout();
            }
        }

        /// <summary>
        /// Fills the link selection control and opens page L1, so that page is the first one the
        /// user sees.
        /// </summary>
        public override void OnSetDialogs()
        {
            base.OnSetDialogs();          
            subControlLinkSelection.SetDialog();
            Layout.SelectLayout("L1");
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetDialogs();
            }
        }

        public override void OnSetData()
        {
            base.OnSetData();            
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnSetData();
            }
        }

        /// <summary>
        /// Loading does nothing here and always reports success.
        /// </summary>
        public override bool OnDataLoad()
        {
            return true;
        }
        public override void OnDataLoaded(bool Result)
        {  
        }
        /// <summary>
        /// Calls SetData on the member selection control before every save, and then reports
        /// success.
        /// </summary>
        public override bool OnDataSave()
        {
            subControlMembersSelection.SetData();
            return true;
        }
        public override void OnDataSaved(bool Result)
        {
        }

        /// <summary>
        /// Sets Implemented to false and returns true without clearing anything.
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

        /// <summary>
        /// Returns false whenever ExtensionRef is null or the form currently holds focus. Only in
        /// the other case does the Robot part decide. So on a non-Robot host this always returns
        /// false.
        /// </summary>
        public override bool OnCanRun()
        {
            bool Result = true;

            bool formFocus = base.UI.GetForm().ContainsFocus;
            // Robot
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
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnRun();
            }
        }

        public override void OnShowResults()
        {
            base.OnShowResults();
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnShowResults();
            }
        }

        /// <summary>
        /// The close is allowed only if the Robot part, the base class and, unless FormMustBeClosed
        /// is set, the form's focus all agree. With FormMustBeClosed false and the focus elsewhere,
        /// closing is refused.
        /// </summary>
        public override bool OnCanClose(REXCanCloseType Type)
        {
            bool Result = true;
            // Robot
            if (ExtensionRef != null)
            {
                Result &= ExtensionRef.OnCanClose(Type);
            }
            Result &= base.OnCanClose(Type);
            if (DataRef.FormMustBeClosed == false)
            {
                Result &= base.UI.GetForm().ContainsFocus; //Very important (for manual close)
            }

            return Result;
        }

        public override void OnClose()
        {
            base.OnClose();
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnClose();
            }
        }
        
        /// <summary>
        /// On activation, it refreshes the chosen page. Control pages reload their dialog. Note
        /// pages L3 and L4 use ResultsUpdated, and L7 and L8 use ElementsResultsUpdated, to choose
        /// between a real note and an empty note, and then show the file. The Robot part gets the
        /// call on both activation and deactivation.
        /// </summary>
        public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
        {
            base.OnActivateLayout(LItem, Activate);

            if (Activate == true)
            {
                Data data = Data;
                if (LItem.Name == "L1")
                {
                    subControlLinkSelection.SetDialog();
                }
                else if (LItem.Name == "L3")
                {
                    if (data.ResultsUpdated)
                    {
                        CreateNotesLinks();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    // Runs after either branch, so the browser always reloads the file that was
                    // just written.
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L4")
                {
                    if (data.ResultsUpdated)
                    {
                        CreateDetailedNotesLinks();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L5")
                {
                    subControlMembersSelection.SetDialog();
                }
                else if (LItem.Name == "L6")
                {
                    subControlMembersVerifications.SetDialog();
                }
                else if (LItem.Name == "L7")
                {
                    if (data.ElementsResultsUpdated)
                    {
                        CreateNoteElements();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    LoadResultsOnUI();
                }
                else if (LItem.Name == "L8")
                {
                    if (data.ElementsResultsUpdated)
                    {
                        CreateDetailedNotesElements();
                    }
                    else
                    {
                        CreateEmptyNotes();
                    }
                    LoadResultsOnUI();
                }
            }

            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnActivateLayout(LItem, Activate);
            }
        }

        /// <summary>
        /// Builds the summary link note in this order: structure data, seismic combinations, the
        /// link selection table, then the per-link verifications, and finally the file name and
        /// date footer. It saves the note to the shared .mht path and releases the document. The
        /// progress bar has a single step and goes from 0 to 1.
        /// </summary>
        private void CreateNotesLinks()
        {
            Data data = Data;
            // The document is obtained here and released after saving. Every note builder pairs
            // ROHTMLDocument with ROHTMLReleaseDocument in the same way.
            IXHTMLDocument document = ROHTMLDocument();
            IXHTMLElement rootElement = document.Body;

            //Download progressbar
            IREXProgress progress = data.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(data.ThisExtension.GetWindowForParent());
            progress.Header = REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_Note_Creation;
            progress.Text = "";
            progress.Steps = 1;
            progress.Position = 0;
            //Create notes
            data.dm2008LinksVerifications.CreateNotesStructure(document, data.ductilityClass, data.Qx, data.Qy, data.Qz, 
                                                                data.slvCombinationsList, Units);
            data.slvCombinationsList.CreateNotesCombinations(document, false);
            //Create notes links
            subControlLinkSelection.CreateNotes(document);
            data.dm2008LinksVerifications.CreateElementsNotes(document, Texts.Title_Eccentric_Bracing_Links_Verifications, 
                                                                    data.slvCombinationsList, Units);

            //Add file name and date
            DM2008Steel.DM2008GlobalFunctions.NotesFunction.AddFileNameDate(data.robotApp, document);
            //Save and finish
            progress.Position = 1;
            // Every note builder and LoadResultsOnUI build this same path, so they must stay
            // identical for the browser to show what was written. For user location U and
            // extension name N, the path is U\N.mht.
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
            progress.Hide();
            // Clears Data.FormDeactivated once the note has been written and the progress bar
            // hidden.
            Data.FormDeactivated = false;
        }
        /// <summary>
        /// Writes the detailed note for every link. A check image is placed first in the body,
        /// aligned right, and it shows OK only when AllVerified is true. The progress steps are set
        /// to the number of links.
        /// </summary>
        private void CreateDetailedNotesLinks()
        {
            Data data = Data;
            IXHTMLDocument document = ROHTMLDocument();
            IXHTMLElement rootElement = document.Body;
            //Check image
            if (data.dm2008LinksVerifications.AllVerified)
            {
                IXHTMLImage check = rootElement.AddImageStd(ROHTMLStdImages.ROHTMLStdImageCheckOk);
                check.AddAttribute("align", "right");
            }
            else
            {
                IXHTMLImage check = rootElement.AddImageStd(ROHTMLStdImages.ROHTMLStdImageCheckBad);
                check.AddAttribute("align", "right");
            }
            //Download progressbar
            IREXProgress progress = data.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(data.ThisExtension.GetWindowForParent());
            progress.Header = REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_Note_Creation;
            progress.Text = "";
            progress.Steps = data.dm2008LinksVerifications.LinksList.Count;
            progress.Position = 0;
            data.dm2008LinksVerifications.CreateDetailedElementsNotes(document, Texts.NOTE_title_Eccentric_Bracing_Link, 
                                                        data.slvCombinationsList, Units);
            //Add file name and date
            progress.Position = 1;
            DM2008Steel.DM2008GlobalFunctions.NotesFunction.AddFileNameDate(data.robotApp, document);
            //Save and finish
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
            progress.Hide();
            Data.FormDeactivated = false;
        }

        /// <summary>
        /// Writes the member summary note without a progress bar and with header numbering off. If
        /// ElementsResultsUpdated is false, the note still gets saved, holding only the file name
        /// and date.
        /// </summary>
        private void CreateNoteElements()
        {
            Data data = Data;
            IXHTMLDocument document = ROHTMLDocument();
            document.NumberedHeaders = false;

            if (data.ElementsResultsUpdated)
            {
                subControlMembersSelection.CreateNotes(document);
                subControlMembersVerifications.CreateNotes(document);
            }
            
            //Add file name and date
            DM2008Steel.DM2008GlobalFunctions.NotesFunction.AddFileNameDate(data.robotApp, document);
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
        }
        /// <summary>
        /// Does the same as the detailed link note, but for members. It uses the elements'
        /// AllVerified value for the check image and sets the progress steps to the element count.
        /// </summary>
        private void CreateDetailedNotesElements()
        {
            Data data = Data;
            IXHTMLDocument document = ROHTMLDocument();
            IXHTMLElement rootElement = document.Body;
            //Check image
            if (data.dm2008ElementsVerifications.AllVerified)
            {
                IXHTMLImage check = rootElement.AddImageStd(ROHTMLStdImages.ROHTMLStdImageCheckOk);
                check.AddAttribute("align", "right");
            }
            else
            {
                IXHTMLImage check = rootElement.AddImageStd(ROHTMLStdImages.ROHTMLStdImageCheckBad);
                check.AddAttribute("align", "right");
            }
            //Download progressbar
            IREXProgress progress = data.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(data.ThisExtension.GetWindowForParent());
            progress.Header = REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_Note_Creation;
            progress.Text = "";
            progress.Steps = data.dm2008ElementsVerifications.GetElementList.Count;
            progress.Position = 0;
            data.dm2008ElementsVerifications.CreateDetailedElementsNotes(document, Texts.NOTE_title_elements, Units);
            //Add file name and date
            progress.Position = 1;
            DM2008Steel.DM2008GlobalFunctions.NotesFunction.AddFileNameDate(data.robotApp, document);
            //Save and finish
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
            progress.Hide();
            Data.FormDeactivated = false;
        }
        /// <summary>
        /// Overwrites the shared .mht file with an empty document, so the browser does not keep
        /// showing a note from an earlier page or from out-of-date results.
        /// </summary>
        private void CreateEmptyNotes()
        {
            IXHTMLDocument document = ROHTMLDocument();
            IXHTMLElement rootElement = document.Body;
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
            Progress.Hide();
        }
        /// <summary>
        /// Regenerates the note for whichever page is current, using the same choices as
        /// OnActivateLayout for L3, L4, L7 and L8. Any other page gets its table notes from
        /// CreateNotesTableLayout. Saving and printing both call this first, so they always work
        /// from a fresh file.
        /// </summary>
        private void CreateAllNotes()
        {           
            Data data = Data;

            if (Layout.Current.Name == "L3")
            {
                if(data.ResultsUpdated)
                {
                    CreateNotesLinks();
                }
                else
                {
                    CreateEmptyNotes();
                }
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L4")
            {
                if (data.ResultsUpdated)
                {
                    CreateDetailedNotesLinks();
                }
                else
                {
                    CreateEmptyNotes();
                }
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L7")
            {
                if (data.ElementsResultsUpdated)
                {
                    CreateNoteElements();
                }
                else
                {
                    CreateEmptyNotes();
                }
                LoadResultsOnUI();
            }
            else if (Layout.Current.Name == "L8")
            {
                if (data.ElementsResultsUpdated)
                {
                    CreateDetailedNotesElements();
                }
                else
                {
                    CreateEmptyNotes();
                }
                LoadResultsOnUI();
            }
            else
            {
                CreateNotesTableLayout();
            }
        }
        /// <summary>
        /// Asks the user for a target path, which starts in My Documents and offers only .mht
        /// files. If the dialog is cancelled, nothing is generated. Otherwise it regenerates the
        /// current note and copies the shared file over the chosen path, overwriting it. Any
        /// exception during the copy shows an error box instead of being thrown.
        /// </summary>
        private void SaveNotes()
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            saveFileDialog1.Filter = "(*.mht)|*.mht";
            saveFileDialog1.FilterIndex = 1;
            string file = "";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                file = saveFileDialog1.FileName;
                CreateAllNotes();
                try
                {
                    global::System.IO.File.Copy(GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht", file, true);
                }
                catch
                {
                    MessageBox.Show(REX.DM2008EccentricBracings.Resources.Strings.Texts.MessageBox_Error_Save,
                         REX.DM2008EccentricBracings.Resources.Strings.Texts.MessageBox_Error_Save_Caption,
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Regenerates and reloads the current note before opening the print dialog, so the printed
        /// content matches the current page.
        /// </summary>
        private void PrintResults()
        {
            CreateAllNotes();
            LoadResultsOnUI();
            UI.GetNoteWebBrowser().Refresh();
            UI.GetNoteWebBrowser().ShowPrintDialog();
        }
        /// <summary>
        /// Writes notes for the control pages: L1 and L5 always, L2 and L6 only when their results
        /// flag is set. When the flag is not set, an empty note is written and a no-results warning
        /// is shown. On any other page the document is saved without content from any control.
        /// </summary>
        private void CreateNotesTableLayout()
        {
            Data data = Data;
            IXHTMLDocument document = ROHTMLDocument();
            document.NumberedHeaders = false;
            if (Layout.Current.Name == "L1")
            {
                subControlLinkSelection.CreateNotes(document);
            }
            else if (Layout.Current.Name == "L2")
            {
                if (data.ResultsUpdated)
                {
                    subControlLinkVerifications.CreateNotes(document);
                }
                else
                {
                    CreateEmptyNotes();
                    MessageBox.Show(REX.DM2008EccentricBracings.Resources.Strings.Texts.MessageBox_NoResults,
                        REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_warnings,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (Layout.Current.Name == "L5")
            {
                subControlMembersSelection.CreateNotes(document);
            }
            else if(Layout.Current.Name == "L6")
            {  
                if (data.ElementsResultsUpdated)
                {
                    subControlMembersVerifications.CreateNotes(document);
                }
                else
                {
                    CreateEmptyNotes();
                    MessageBox.Show(REX.DM2008EccentricBracings.Resources.Strings.Texts.MessageBox_NoResults,
                        REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_warnings,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // This save runs on every path through the method, including after the empty-note
            // branches above.
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            document.SaveAsSingleFile(file);
            ROHTMLReleaseDocument();
        }

        /// <summary>
        /// Points the note browser at the shared .mht path and refreshes it, so the browser shows
        /// whatever the last note builder wrote there.
        /// </summary>
        private void LoadResultsOnUI()
        {
            string file = GetREXEnvironment().GetUserLocation() + "\\" + ThisApplication.Context2.Extension.Name + ".mht";
            UI.LoadNoteUrl(file);
            UI.GetNoteWebBrowser().Refresh();
        }

        public override void OnErrorSelected(REXErrorsEventArgs e)
        {
            base.OnErrorSelected(e);
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnErrorSelected(e);
            }
        }

        /// <summary>
        /// The base and Robot handling of the preference change are wrapped between
        /// DFM.BeforeParamsChange and DFM.AfterParamsChange, in that order.
        /// </summary>
        public override void OnPreferencesChanged()
        {
            DFM.BeforeParamsChange();
            base.OnPreferencesChanged();
            // Robot
            if (ExtensionRef != null)
            {
                ExtensionRef.OnPreferencesChanged();
            }
            DFM.AfterParamsChange();
        }

        /// <summary>
        /// Two names return fixed resource texts. Any other name goes to the Robot part first, and
        /// its answer is used only if it is not null or empty. Otherwise the name is looked up in
        /// the resource strings, and ResourceManager.GetString returns null for a name it does not
        /// know.
        /// </summary>
        public override string OnGetText(string Name)
        {
            if (Name == "REX_ModuleDescription")
            {
                return REX.DM2008EccentricBracings.Resources.Strings.Texts.REX_ModuleDescription;
            }
            else if (Name == "REX_VersionInfo")
            {
                return REX.DM2008EccentricBracings.Resources.Strings.Texts.REX_VersionInfo;
            }
            else if (ExtensionRef != null)
            {
                string ExtensionRefString = ExtensionRef.OnGetText(Name);
                if (!string.IsNullOrEmpty(ExtensionRefString))
                {
                    return ExtensionRefString;
                }
            }

            return REX.DM2008EccentricBracings.Resources.Strings.Texts.ResourceManager.GetString(Name);
        }

        /// <summary>
        /// The Robot part sees the command first. SaveNotesAs and Print are then handled whatever
        /// the Robot part returned. The base class is asked only when the Robot result is null.
        /// </summary>
        public override object OnCommand(ref REXCommand CommandStruct)
        {
            object Return = null;
            // Robot
            if (ExtensionRef != null)
            {
                Return = ExtensionRef.OnCommand(ref CommandStruct);
            }
            if ((string)CommandStruct.CommandObject == "SaveNotesAs")
            {
                SaveNotes();
            }
            else if ((string)CommandStruct.CommandObject == "Print")
            {
                PrintResults();
            }
            if (Return == null) { return base.OnCommand(ref CommandStruct); }
            return Return;
        }
        /// <summary>
        /// The Robot part answers first, and the base class handles the event only when the Robot
        /// result is null.
        /// </summary>
        public override object OnEvent(ref REXEvent EventStruct)
        {
            object Return = null;
            // Robot
            if (ExtensionRef != null)
            {
                Return = ExtensionRef.OnEvent(ref EventStruct);
            }
            if (Return == null) { return base.OnEvent(ref EventStruct); }
            return Return;
        }


        /// <summary>
        /// These four overrides add nothing and only call the base class.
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

        /// <summary>
        /// Creates the main control once and reuses it, and GetControl returns this same instance.
        /// </summary>
        public Resources.Dialogs.MainControl MainControl()
        {
            if (ControlRef == null)
            {
                ControlRef = new Resources.Dialogs.MainControl(this);
            }
            return ControlRef;
        }

        /// <summary>
        /// Creates the main form on the first call and returns that same form on every later call.
        /// </summary>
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

        public Data          Data { get { return DataRef; } }
        public Results    Results { get { return ResultsRef; } }

        public override REXResults   GetResults() { return ResultsRef; }
        public override REXData         GetData() { return DataRef; }

        /// <summary>
        /// Creates the settings object on the first request and returns that same object on every
        /// later request.
        /// </summary>
        public override REXExtensionSettings GetSettings()
        {
            if (ExtensionSettingsRef == null)
                ExtensionSettingsRef = new ExtensionSettings(this);
            return ExtensionSettingsRef;
        }

    }

}

namespace REX.DM2008EccentricBracings
{
    /// <summary>
    /// Serializes no data: the deserializing constructor reads nothing and GetObjectData writes
    /// nothing. The Results reference is only set in memory through SetResultsReference.
    /// </summary>
    [Serializable]
    class ResultsSerializable : REXExtensionDataSerializable
    {
        /// <summary>
        /// Stays null until SetResultsReference is called, and it is never written out by
        /// GetObjectData.
        /// </summary>
        Results ResultsRef;
        public ResultsSerializable() : base() { }
        protected ResultsSerializable(SerializationInfo info, StreamingContext ctx) { }
        public override void GetObjectData(SerializationInfo info, StreamingContext ctx)   {    }
        internal void SetResultsReference(Results results) { this.ResultsRef = results;  }
    }
}
