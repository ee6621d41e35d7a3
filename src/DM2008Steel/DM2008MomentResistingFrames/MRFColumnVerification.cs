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
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.Resources.Strings;



namespace DM2008Steel.DM2008MomentResistingFrames
{
    public class MRFColumnVerification
    {
        #region Private fields
        /// <summary>
        /// Represents the Robot application instance.
        /// </summary>
        private RobotApplication robotApp;

        /// <summary>
        /// Beam column list
        /// </summary>
        public List<MRFColumn> MRFColumnList;

        /// <summary>
        /// Object to manage the warning messages
        /// </summary>
        private BarMessageManager messageManager;

        /// <summary>
        /// if the columns do not meet the verifications
        /// </summary>
        private bool allVerified;

        #endregion

        /// <summary>
        /// Gets the property to return the MRF column
        /// </summary>
        public List<MRFColumn> GetMRFColumnList
        {
            get { return MRFColumnList; }
        }

        /// <summary>
        /// Gets the property to return if all columns meet the verification
        /// </summary>
        public bool AllVerified
        {
            get { return allVerified; }
        }

        /// <summary>
        /// Constructor of the verification class
        /// </summary>
        /// <param name="robotApp"></param>
        /// <param name="slvCombinationsList"></param>
        /// <param name="messageManager">Object of the log messages</param>
        /// <param name="Progress"></param>
        public MRFColumnVerification(RobotApplication robotApp, SLVCombinationsList slvCombinationsList, DM2008RobotSchema schema, BarMessageManager messageManager, IREXProgress Progress)
        {
            this.robotApp = robotApp;
            allVerified = false;

            // The manager is shared with the caller, so the Clear calls below also wipe messages
            // the caller had collected.
            this.messageManager = messageManager;           
            InitializeMRFColumn(slvCombinationsList, schema, Progress);
        }

        /// <summary>
        /// Initialize the MRF column for the verifications
        /// </summary>
        private void InitializeMRFColumn(SLVCombinationsList slvCombinationsList, DM2008RobotSchema schema, IREXProgress Progress)
        {
            SteelElementList elementSelection = new SteelElementList(robotApp, Progress);

            List<int> columnBarillardList = elementSelection.ToRobotSelection(DM2008SteelElementType.MRF_COLUMN, Progress);

            MRFColumnList = new List<MRFColumn>();
            foreach (var columnBarillard in columnBarillardList)
            {
                MRFColumnList.Add(new MRFColumn(robotApp, columnBarillard, slvCombinationsList, messageManager, schema));
            }
            // Columns with II or unrecognized sections are removed right after being built, so
            // they never reach the checks or the notes.
            ControlList(messageManager);
        }

        /// <summary>
        /// Method to control sction of columns between I and U or other
        /// </summary>
        /// <param name="barMessageManger"></param>
        private void ControlList(BarMessageManager barMessageManger)
        {
            // Clearing first means the dialog lists only section problems, not messages raised
            // while the columns were built.
            barMessageManger.Clear();
            // The i-- after RemoveAt keeps the next column, shifted into slot i, from being
            // skipped.
            for (int i = 0; i < MRFColumnList.Count; i++)
            {
                if (MRFColumnList[i].GetSection.GetSectionType == SectionType.II_SECTION || MRFColumnList[i].GetSection.GetSectionType == SectionType.OTHER_SECTION)
                {
                    messageManager.AddWarning(MRFColumnList[i].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    MRFColumnList.RemoveAt(i);
                    i--;
                }
            }

            if (messageManager.ToString(robotApp) != "")
            {
                MessageBox.Show(messageManager.ToString(robotApp), Resources.Strings.Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Method to start the verification of MRF columns
        /// </summary>
        public void CheckMRFColumns(MRFBeamVerification mrfBeamsVerification, SLVCombinationsList slvCombinationsList, int numOfPtsDivision, double directionTolerance, DuctilityClass ductilityClass, IREXProgress Progress)
        {
            messageManager.Clear();
            // Running the section filter again also reshows the warning dialog when any column is
            // still flagged; after setup none should remain.
            ControlList(messageManager);

            allVerified = true;

            Progress.Show(MRFColumnList.Count);
            Progress.Header = Texts.REX_Progess_Bar_Columns_Verifications;
            Progress.Text = Texts.REX_Progess_Bar_Status;
            Progress.Steps = MRFColumnList.Count;
            Progress.Position = 0;
            // Unlike the beam and node loops the counter starts at 1, so the shown position is
            // one-based.
            int index = 1;

            int numOfMessage = MRFColumnList.Count / GenericCostants.STEP_INTERVAL;
            numOfMessage = Math.Max(numOfMessage, 60);
            int limit = numOfMessage;

            foreach (MRFColumn column in MRFColumnList)
            {
                // Columns not marked ToBeChecked are kept in the list but do not affect
                // allVerified and are left out of the notes.
                if (column.ToBeChecked)
                {
                    // Ductility of each column is checked against the beam list of the beam
                    // verification, so beams removed there are not counted at the joint.
                    column.CheckColumnDuctility(slvCombinationsList, numOfPtsDivision, mrfBeamsVerification.GetMRFBeamList, directionTolerance, ductilityClass);
                    if (!column.Verified)
                    {
                        allVerified = false;
                    }
                }
                if (index > limit)
                {
                    Progress.Position = index;
                    Progress.Step(index.ToString() + "/" + MRFColumnList.Count.ToString());
                    Progress.Text = index.ToString() + "/" + MRFColumnList.Count.ToString();
                    limit += numOfMessage;
                }
                index++;
            }
            Progress.Hide();
        }

        /// <summary>
        /// Method to create the notes for verification of colums
        /// </summary>
        /// <param name="Doc"></param>
        public void CreateColumnsNotes(IXHTMLDocument Doc, string title, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            IXHTMLElement Body = Doc.Body;

            Body.AddHeader(1, title).AddAttribute("align", "center");
            Body.AddLineBreak();
            IXHTMLElement blockquote;
            blockquote = Body.AddBlockquote("");
            // Only columns that were checked get compression and shear notes, in list order.
            foreach (MRFColumn column in MRFColumnList)
            {
                if (column.ToBeChecked)
                {
                    // calcolo della verifica delle colonne a flessione e forza normale                        
                    column.CreateNotesCompressionResults(blockquote, rexUnits);
                    blockquote.AddLineBreak();

                    // colonne a taglio
                    column.CreateNotesShear(blockquote, slvCombinationsList, rexUnits);
                    blockquote.AddLineBreak();
                }
            }
        }
    }
}
