/*
 * Collects the primary beams of a moment-resisting frame from the Robot model, screens them, runs
 * their seismic checks and writes the beam sections of the calculation notes. The constructor
 * builds one MRFBeam for each selected primary-beam bar, all sharing one BarMessageManager.
 * ControlBeamDirectionAndSection then removes beams whose local axes or section type cannot be
 * handled and shows the warnings in a dialog. CheckMRFBeams runs on the beams that remain and
 * folds their results into AllVerified. CalculationNotesGeneral and CreateNotesStructure then
 * append HTML tables to the notes, with one row per remaining beam.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using RobotOM;
using ROHTMLLib;

using REX.Common;

using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.Resources.Strings;



namespace DM2008Steel.DM2008MomentResistingFrames
{
    public class MRFBeamVerification
    {
        #region Private fields
        /// <summary>
        /// Represents the Robot application instance.
        /// </summary>
        private RobotApplication robotApp;

        /// <summary>
        /// List of beams
        /// </summary>
        private List<MRFBeam> MRFBeamList;

        /// <summary>
        /// Object to manage the warning messages
        /// </summary>
        private BarMessageManager messageManager;

        /// <summary>
        /// if the beams do not meet the verifications
        /// </summary>
        private bool allVerified;

        #endregion

        /// <summary>
        /// Gets the property to return the MRF beam
        /// </summary>
        public List<MRFBeam> GetMRFBeamList
        {
            // Returns the list itself, not a copy. MRFColumnVerification.CheckMRFColumns reads it,
            // so removals made by the screening also affect the column checks.
            get { return MRFBeamList; }
        }

        /// <summary>
        /// Gets the property to return the warning messages string
        /// </summary>
        public string Warnings
        {
            // The messages are formatted through the Robot application each time this is read.
            // After CheckMRFBeams it reads the manager created there, not the one filled during
            // construction.
            get { return messageManager.ToString(robotApp); }
        }

        /// <summary>
        /// Gets the property to return if all beam meet the verification
        /// </summary>
        public bool AllVerified
        {
            // Stays false from construction until CheckMRFBeams runs, so it cannot report success
            // before any check has been done.
            get { return allVerified; }
        }

        /// <summary>
        /// Constructor of the verification class
        /// </summary>
        /// <param name="robotApp"></param>
        /// <param name="slvCombinationsList"></param>
        /// <param name="Progress"></param>
        public MRFBeamVerification(RobotApplication robotApp, SLVCombinationsList slvCombinationsList, IREXProgress Progress)
        {
            this.robotApp = robotApp;
            allVerified = false;
            messageManager = new BarMessageManager();
            // Initialization needs robotApp and messageManager to be set already, because it
            // passes both to every MRFBeam it builds.
            InitializeMRFBeam(slvCombinationsList, Progress);
        }

        /// <summary>
        /// Initialize the MRF beam for the verifications
        /// </summary>
        private void InitializeMRFBeam(SLVCombinationsList slvCombinationsList, IREXProgress Progress)
        {
            SteelElementList elementSelection = new SteelElementList(robotApp, Progress);

            List<int> selection;

            // Only bars tagged as primary MRF beams are loaded here; secondary beams are not part
            // of this list.
            selection = elementSelection.ToRobotSelection(DM2008SteelElementType.MRF_PRIMARY_BEAM, Progress);
            MRFBeamList = new List<MRFBeam>();

            Progress.Header = ElementTypeFunctions.DM2008ElementTypeToGUIString( DM2008SteelElementType.MRF_PRIMARY_BEAM);
            Progress.Text = "";
            Progress.Steps = selection.Count;
            Progress.Position = 0;
            Progress.Show(selection.Count);

            // Progress is reported about once every numOfMessage beams, and never more often than
            // every 5. For example, if the division gives 2, numOfMessage becomes 5: index 6 is
            // the first reported (6 > 5), limit then moves to 10, and index 11 is reported next.
            // Indices 0 to 5 are never reported.
            int numOfMessage = selection.Count / GenericCostants.STEP_INTERVAL;
            numOfMessage = Math.Max(numOfMessage, 5);
            int limit = numOfMessage;
            int index = 0;
            foreach (int barNumber in selection)
            {                
                // Every beam receives the same messageManager, so warnings raised while building a
                // beam go into this class's manager.
                MRFBeamList.Add(new MRFBeam(robotApp, barNumber, slvCombinationsList, DM2008SteelElementType.MRF_PRIMARY_BEAM, messageManager));
                
                if (index > limit)
                {
                    Progress.Position = index;
                    Progress.Step(index.ToString() + "/" + selection.Count.ToString());
                    Progress.Text = index.ToString() + "/" + selection.Count.ToString();
                    limit += numOfMessage;
                }
                index++;
            }
            // The screening runs straight away, so the list holds only usable beams before any
            // check or note is produced.
            ControlBeamDirectionAndSection();
            Progress.Hide();
        }

        /// <summary>
        /// Method to control beams direction before start with the verification
        /// </summary>
        public bool ControlBeamDirectionAndSection()
        {
            // Only a bad gravity direction makes the result false. Beams dropped for their section
            // type are warned about and removed, but the result stays true.
            bool allBeamsOK = true;
            // Clearing here discards any warnings the MRFBeam constructors added, so the dialog
            // below shows only this screening's messages.
            messageManager.Clear();

            MRFBeam beam = null;
            for (int i = 0; i < MRFBeamList.Count; i++)
            {
                beam = MRFBeamList[i];
                // The axis direction has to be initialized before GetGravityDirection is read.
                beam.GetSection.InitializeAxisDirection();
                if (beam.GetSection.GetGravityDirection == GravityDirection.OTHER)
                {
                    messageManager.AddWarning(beam.BarNumber, BAR_MESSAGE_CODE.MRF_BEAM_INCORRECT_LOCAL_AXIS);
                    MRFBeamList.RemoveAt(i);
                    // After RemoveAt, the next beam moves into slot i. Decrementing i makes the
                    // loop visit that slot again instead of skipping it. The continue keeps the
                    // section test from running on the beam that moved in.
                    i--;
                    allBeamsOK = false;
                    continue;
                }

                // Beams with section type II_SECTION or OTHER_SECTION are removed with a warning.
                if (beam.GetSection.GetSectionType == SectionType.II_SECTION || beam.GetSection.GetSectionType == SectionType.OTHER_SECTION)
                {
                    messageManager.AddWarning(beam.BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    MRFBeamList.RemoveAt(i);
                    i--;
                }
            }

            // After the Clear above, a non-empty text means this loop removed at least one beam.
            // All such warnings are shown together in one dialog.
            if (messageManager.ToString(robotApp) != "")
            {
                MessageBox.Show(messageManager.ToString(robotApp), Resources.Strings.Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return allBeamsOK;
        }

        /// <summary>
        /// Method to start the verification of MRF beams
        /// </summary>
        public void CheckMRFBeams(SLVCombinationsList slvCombinationsList, int numOfPtsDivision, IREXProgress Progress)
        {
            // A new manager replaces the old one, so Warnings no longer returns the screening
            // messages.
            messageManager = new BarMessageManager();
            // Starts true and turns false at the first beam whose Verified is false. An empty list
            // leaves it true.
            allVerified = true;
            Progress.Show(MRFBeamList.Count);
            Progress.Header = Texts.Progress_Title_Beam_verification;
            Progress.Text = Texts.Progress_Title_Beam_verification;
            Progress.Steps = MRFBeamList.Count;
            Progress.Position = 0;

            int numOfMessage = MRFBeamList.Count / GenericCostants.STEP_INTERVAL;
            // Same throttling as during initialization, but with a floor of 60 beams between
            // progress updates.
            numOfMessage = Math.Max(numOfMessage, 60);
            int limit = numOfMessage;
            int index = 0;
            foreach (MRFBeam beamMRF in MRFBeamList)
            {
                // Each beam is checked against all SLV combinations, at numOfPtsDivision points.
                beamMRF.CheckBeam(slvCombinationsList, numOfPtsDivision);
                if (!beamMRF.Verified)
                {
                    allVerified = false;
                }
                if (index > limit)
                {
                    Progress.Position = index;
                    Progress.Step(index.ToString() + "/" + MRFBeamList.Count.ToString());
                    Progress.Text = index.ToString() + "/" + MRFBeamList.Count.ToString();
                    limit += numOfMessage;
                }
                index++;
            }
            Progress.Hide();
        }

        /// <summary>
        /// Method to create the notes for verification of beams
        /// </summary>
        /// <param name="body"></param>
        public void CalculationNotesGeneral(IXHTMLElement body, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            body.AddHeader(1, Texts.NOTE_title_MRF_Beams_Main).AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLElement blockquote;
            IXHTMLTable table;
            blockquote = body.AddBlockquote("");

            // The first table lists design actions. Row 1 holds the headers and
            // CreateNotesActionEnvelopes fills one row per beam. Each action (M, N, V with
            // subscript ed,g, V with subscript ed,m) is followed by a column for its combination.
            blockquote.AddLine(Texts.NOTE_Table_Design + "\n");
            blockquote.AddLineBreak();
            table = blockquote.AddTable();
            table.Columns = 11;
            table.AddRow();

            table.get_Cell(1, 1).AddText(Texts.COLUMN_bar);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_bar_status);
            table.get_Cell(1, 3).AddText(Texts.COLUMN_bar_Material);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_bar_Section);
            // Calling AddText and then AddSubscript on the same cell renders a symbol such as M
            // with subscript ed.
            table.get_Cell(1, 5).AddText("M"); table.get_Cell(1, 5).AddSubscript("ed");
            table.get_Cell(1, 6).AddText(Texts.COLUMN_bar_combination);
            table.get_Cell(1, 7).AddText("N"); table.get_Cell(1, 7).AddSubscript("ed");
            table.get_Cell(1, 8).AddText(Texts.COLUMN_bar_combination);
            table.get_Cell(1, 9).AddText("V"); table.get_Cell(1, 9).AddSubscript("ed,g");
            table.get_Cell(1, 10).AddText(Texts.COLUMN_bar_combination);
            table.get_Cell(1, 11).AddText("V"); table.get_Cell(1, 11).AddSubscript("ed,m");

            // Beam rows start at 2 because row 1 holds the headers. Rows follow the order of
            // MRFBeamList.
            int row = 2;
            foreach (MRFBeam beamMRF in MRFBeamList)
            {
                beamMRF.CreateNotesActionEnvelopes(table, row, slvCombinationsList, rexUnits);
                row++;
            }

            table.AutoFormat(ROHTMLTableFormats.rohtmlTableAutofitContent);
            blockquote.AddLineBreak();

            // The second table lists plastic resistances and the ratios of the design actions to
            // them, each ratio followed by its combination.
            blockquote.AddLine(Texts.NOTE_Table_ResistanceAndVerifications + "\n");
            blockquote.AddLineBreak();
            table = blockquote.AddTable();
            table.Columns = 11;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.COLUMN_bar);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_bar_status);

            table.get_Cell(1, 3).AddText("M"); table.get_Cell(1, 3).AddSubscript("pl,rd");
            table.get_Cell(1, 4).AddText("N"); table.get_Cell(1, 4).AddSubscript("pl,rd");
            table.get_Cell(1, 5).AddText("V"); table.get_Cell(1, 5).AddSubscript("pl,rd");
            table.get_Cell(1, 6).AddText("M"); table.get_Cell(1, 6).AddSubscript("ed"); table.get_Cell(1, 6).AddText("/M"); table.get_Cell(1, 6).AddSubscript("pl,rd");
            table.get_Cell(1, 7).AddText(Texts.COLUMN_bar_combination);
            table.get_Cell(1, 8).AddText("N"); table.get_Cell(1, 8).AddSubscript("ed"); table.get_Cell(1, 8).AddText("/N"); table.get_Cell(1, 8).AddSubscript("pl,rd");
            table.get_Cell(1, 9).AddText(Texts.COLUMN_bar_combination);
            table.get_Cell(1, 10).AddText("(V"); table.get_Cell(1, 10).AddSubscript("ed,g"); table.get_Cell(1, 10).AddText("+V"); table.get_Cell(1, 10).AddSubscript("ed,m"); table.get_Cell(1, 10).AddText(")/V"); table.get_Cell(1, 10).AddSubscript("pl,rd");
            table.get_Cell(1, 11).AddText(Texts.COLUMN_bar_combination);

            // row starts at 1 and is incremented before each call, so the beams again fill rows 2,
            // 3 and so on, matching the first table.
            row = 1;
            foreach (MRFBeam beamMRF in MRFBeamList)
            {
                row++;
                beamMRF.CreateNotesVerificationsEnvelopes(table, row, slvCombinationsList, rexUnits);
            }

            table.AutoFormat(ROHTMLTableFormats.rohtmlTableAutofitContent);
        }

        /// <summary>
        /// Method to create the notes
        /// </summary>
        /// <param name="Doc"></param>
        public void CreateNotesStructure(IXHTMLDocument Doc, DuctilityClass ductilityClass)
        {
            IXHTMLElement Body = Doc.Body;

            Body.AddHeader(1, Texts.Title_Structure_Information).AddAttribute("align", "center");
            Body.AddLineBreak();

            IXHTMLElement Blockquote = Body.AddBlockquote("");
            // The element returned by AddTable is cast to the concrete XHTMLTable here.
            XHTMLTable tableData = (XHTMLTable)Blockquote.AddTable();
            tableData.Columns = 3;
            tableData.AddRow();

            tableData.get_Cell(1, 1).AddText(Texts.Column_Symbol);
            tableData.get_Cell(1, 2).AddText(Texts.Column_Value);
            tableData.get_Cell(1, 3).AddText(Texts.Column_Paragraph);

            int riga = 2;

            tableData.AddRow();
            tableData.get_Cell(riga, 1).AddText(Texts.Ductility_class);
            // Any ductility type other than CDA is printed as CD"B".
            tableData.get_Cell(riga, 2).AddText(ductilityClass.ductilityType == DM2008DuctilityType.CDA ? "CD\"A\"" : "CD\"B\"");
            tableData.get_Cell(riga, 3).AddText("Tab. 7.5.III");
            riga++;

            tableData.AutoFormat(ROHTMLTableFormats.rohtmlTableAutofitContent);
            Blockquote.AddLineBreak();
        }
    }
}
