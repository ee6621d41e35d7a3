/*
 * Builds the beam-column joints of a moment-resisting frame from the Robot model, screens them,
 * runs their checks, creates Robot groups for them and writes a results table. Initialization
 * loads all primary and secondary beams and all columns. It pairs each column with the column
 * found above it and builds one MRFNode for each pair, giving it every loaded beam. A column with
 * no column above it is only recorded by its bar number. ControlList then removes joints that have
 * no beams and shows the collected warnings. CheckMRFNodes, AddGroups and
 * CreateTableNodesVerification all work on this same screened node list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;

using REX.Common;

using ROHTMLLib;

using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008MRFNode;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008DuctilityClass;


using DM2008Steel.Resources.Strings;





namespace DM2008Steel.DM2008MomentResistingFrames
{
    public class MRFNodeVerification
    {
        #region Private fields
        /// <summary>
        /// Represents the Robot application instance.
        /// </summary>
        private RobotApplication robotApp;

        /// <summary>
        /// List of nodes
        /// </summary>
        private List<MRFNode> MRFNodeList;

        /// <summary>
        /// Beam column list
        /// </summary>
        private List<MRFBeam> MRFBeamList;

        /// <summary>
        /// string with the barrilard number of colums not with a top columns
        /// </summary>
        private string listOfColumnsWithAnyTopColumn;

        /// <summary>
        /// Object to manage the warning messages
        /// </summary>
        BarMessageManager messageManager;

        /// <summary>
        /// if the nodes do not meet the verifications
        /// </summary>
        private bool allVerified;

        #endregion

        /// <summary>
        /// Gets the property to return the MRF nodes
        /// </summary>
        public List<MRFNode> GetMRFNodeList
        {
            // Returns the list itself, not a copy, so callers see the result of the ControlList
            // removals.
            get { return MRFNodeList; }
        }

        /// <summary>
        /// Gets the property to return if all nodes meet the verification
        /// </summary>
        public bool AllVerified
        {
            // Stays false until CheckMRFNodes runs.
            get { return allVerified; }
        }

        /// <summary>
        /// Constructor of the verification class
        /// </summary>
        /// <param name="robotApp"></param>
        /// <param name="slvCombinationsList"></param>
        /// <param name="Progress"></param>
        public MRFNodeVerification(RobotApplication robotApp, SLVCombinationsList slvCombinationsList, double directionTolerance, DM2008RobotSchema schema, IREXProgress Progress)
        {
            this.robotApp = robotApp;
            allVerified = false;

            // Starts as an empty string because InitializeMRFNode builds it by appending to it.
            listOfColumnsWithAnyTopColumn = "";

            // This manager belongs to the node verification alone. The beam and column
            // verifications keep their own managers.
            messageManager = new BarMessageManager();

            InitializeMRFNode(slvCombinationsList, directionTolerance, schema, Progress);
        }

        /// <summary>
        /// Initialize the MRF node for the verifications
        /// </summary>
        private void InitializeMRFNode(SLVCombinationsList slvCombinationsList, double directionTolerance, DM2008RobotSchema schema, IREXProgress Progress)
        {
            // ControlList does not clear the manager, so warnings raised from here on while
            // building beams, columns and nodes are all shown in its dialog.
            messageManager.Clear();
            SteelElementList elementSelection = new SteelElementList(robotApp, Progress);

            List<int> primaryBeamList = elementSelection.ToRobotSelection(DM2008SteelElementType.MRF_PRIMARY_BEAM, Progress);
            // Primary beams are added before secondary beams, and both kinds go into the single
            // list that every node receives.
            List<int> secondaryBeamList = elementSelection.ToRobotSelection(DM2008SteelElementType.MRF_SECONDARY_BEAM, Progress);

            MRFBeamList = new List<MRFBeam>();

            foreach (var primaryBeam in primaryBeamList)
            {
                MRFBeamList.Add(new MRFBeam(robotApp, primaryBeam, slvCombinationsList, DM2008SteelElementType.MRF_PRIMARY_BEAM, messageManager));
            }
            foreach (var secondaryBeam in secondaryBeamList)
            {
                MRFBeamList.Add(new MRFBeam(robotApp, secondaryBeam, slvCombinationsList, DM2008SteelElementType.MRF_SECONDARY_BEAM, messageManager));
            }

            List<int> columnBarillardList = elementSelection.ToRobotSelection(DM2008SteelElementType.MRF_COLUMN, Progress);

            // tmpList holds every column because GetTopColumn searches it for the column above
            // each one. The list is local, so only the nodes built from it are stored.
            List<MRFColumn> tmpList = new List<MRFColumn>();
            foreach (var columnBarillard in columnBarillardList)
            {
                tmpList.Add(new MRFColumn(robotApp, columnBarillard, slvCombinationsList, messageManager, schema));
            }

            MRFNodeList = new List<MRFNode>();
            foreach (MRFColumn column in tmpList)
            {
                // The same directionTolerance is used for the top-column search and for building
                // the node.
                MRFColumn topColumn = column.GetTopColumn(tmpList, directionTolerance, messageManager);
                if (topColumn != null)
                {
                    // Each node receives the whole beam list, not a subset.
                    MRFNodeList.Add(new MRFNode(robotApp, column, topColumn, MRFBeamList, directionTolerance, messageManager));
                }
                else
                {
                    // For example, columns 12 and 40 with no column above them produce the text
                    // "12 40 ".
                    listOfColumnsWithAnyTopColumn = listOfColumnsWithAnyTopColumn + column.BarNumber.ToString() + " ";

                }
            }

            ControlList(messageManager);
        }

        private void ControlList(BarMessageManager barMessageManager)
        {
            // Removes nodes whose TotalBeam is 0 and warns by node number. The warnings go to the
            // messageManager field, whichever manager is passed in. Decrementing i after RemoveAt
            // keeps the node that moves into slot i from being skipped.
            for (int i = 0; i < MRFNodeList.Count; i++)
            {
                if (MRFNodeList[i].TotalBeam == 0)
                {
                    messageManager.AddWarning(MRFNodeList[i].NodeNumber, BAR_MESSAGE_CODE.MRF_NODE_NO_BEAMS);
                    MRFNodeList.RemoveAt(i);
                    i--;
                }
            }

            if (messageManager.ToString(robotApp) != "")
            {
                MessageBox.Show(messageManager.ToString(robotApp), Resources.Strings.Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Method to start the verification of MRF nodes
        /// </summary>
        public void CheckMRFNodes(SLVCombinationsList slvCombinationsList, DuctilityClass ductilityClass, int numOfPtsDivision, IREXProgress Progress)
        {
            // With a fresh manager, the dialog shown by ControlList lists only the nodes removed
            // in this pass.
            messageManager = new BarMessageManager();
            ControlList(messageManager);

            // Starts true and turns false at the first node whose Verified is false. An empty node
            // list leaves it true.
            allVerified = true;
            Progress.Header = Texts.Progress_Title_Node_verification;
            Progress.Text = Texts.Progress_Title_Node_verification;
            Progress.Steps = MRFNodeList.Count;
            Progress.Position = 0;

            int numOfMessage = MRFNodeList.Count / GenericCostants.STEP_INTERVAL;
            // Progress is reported about once every numOfMessage nodes, with a floor of 60.
            numOfMessage = Math.Max(numOfMessage, 60);
            int limit = numOfMessage;
            int index = 0;
            foreach (MRFNode nodeMRF in MRFNodeList)
            {
                // Of the ductility class, only its Gamma value is passed to the node check.
                nodeMRF.CheckNode(slvCombinationsList, numOfPtsDivision, ductilityClass.Gamma);
                if (!nodeMRF.Verified)
                {
                    allVerified = false;
                }
                if (index > limit)
                {
                    Progress.Position = index;
                    Progress.Step(index.ToString() + "/" + MRFNodeList.Count.ToString());
                    Progress.Text = index.ToString() + "/" + MRFNodeList.Count.ToString();
                    limit += numOfMessage;
                }
                index++;
            }
            Progress.Hide();
        }

        /// <summary>
        /// Method to add node, beams and column groups
        /// </summary>
        public void AddGroups(RobotApplication robotApp, bool overwriteExistingGroup, IREXProgress Progress)
        {
            Progress.Header = Texts.Progress_Title_Node_Add_Groups;
            Progress.Text = Texts.Progress_Title_Node_Add_Groups;
            Progress.Steps = MRFNodeList.Count;
            Progress.Position = 0;

            int index = 0;

            int numOfMessage = MRFNodeList.Count / GenericCostants.STEP_INTERVAL;
            // The floor between progress updates is GenericCostants.MIN_STEP here, not 60.
            numOfMessage = Math.Max(numOfMessage, GenericCostants.MIN_STEP);
            int limit = numOfMessage;
            foreach (MRFNode nodeMRF in MRFNodeList)
            {
                // The robotApp argument is used here, not the field. overwriteExistingGroup is
                // passed unchanged to every node.
                nodeMRF.AddGroups(robotApp, overwriteExistingGroup);
                if (index > limit)
                {
                    Progress.Position = index;
                    Progress.Step(index.ToString() + "/" + MRFNodeList.Count.ToString());
                    Progress.Text = index.ToString() + "/" + MRFNodeList.Count.ToString();
                    limit += numOfMessage;
                }
                index++;
            }
            Progress.Hide();
        }

        //Method to create the table with the results of MRF nodes
        public IXHTMLTable CreateTableNodesVerification(IXHTMLElement poem, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable tableNodesVerification = poem.AddTable();
            // The 14 columns are: node, combination, beams in directions Y and Z, top and bottom
            // column, a factor, then for each axis y and z two moment resistance terms and their
            // ratio, and finally the status.
            tableNodesVerification.Columns = 14;
            tableNodesVerification.AddRow();
            tableNodesVerification.get_Cell(1, 1).AddText("Node");
            tableNodesVerification.get_Cell(1, 2).AddText("Comb");
            tableNodesVerification.get_Cell(1, 3).AddText("Beam dir Y");
            tableNodesVerification.get_Cell(1, 4).AddText("Beam dir Z");
            tableNodesVerification.get_Cell(1, 5).AddText("Top Column");
            tableNodesVerification.get_Cell(1, 6).AddText("Bottom Column");
            tableNodesVerification.get_Cell(1, 7).AddSymbol("g"); tableNodesVerification.get_Cell(1, 7).AddSubscript("RD");
            tableNodesVerification.get_Cell(1, 8).AddSymbol("S"); tableNodesVerification.get_Cell(1, 8).AddText("M"); tableNodesVerification.get_Cell(1, 8).AddSubscript("C,pl,rd,y");
            tableNodesVerification.get_Cell(1, 9).AddSymbol("S"); tableNodesVerification.get_Cell(1, 9).AddText("M"); tableNodesVerification.get_Cell(1, 9).AddSubscript("b,pl,rd,y");
            tableNodesVerification.get_Cell(1, 10).AddText("Ratio"); tableNodesVerification.get_Cell(1, 10).AddSubscript("y");
            tableNodesVerification.get_Cell(1, 11).AddSymbol("S"); tableNodesVerification.get_Cell(1, 11).AddText("M"); tableNodesVerification.get_Cell(1, 11).AddSubscript("C,pl,rd,z");
            tableNodesVerification.get_Cell(1, 12).AddSymbol("S"); tableNodesVerification.get_Cell(1, 12).AddText("M"); tableNodesVerification.get_Cell(1, 12).AddSubscript("b,pl,rd,z");
            tableNodesVerification.get_Cell(1, 13).AddText("Ratio"); tableNodesVerification.get_Cell(1, 13).AddSubscript("z");
            tableNodesVerification.get_Cell(1, 14).AddText(Texts.COLUMN_bar_status);

            foreach (MRFNode nodeMRF in MRFNodeList)
            {
                // Each node writes its own rows. Their order follows MRFNodeList.
                nodeMRF.CreateRowNode(tableNodesVerification, rexUnits);
            }

            tableNodesVerification.AutoFormat(ROHTMLTableFormats.rohtmlTableAutofitContent);

            // The table is returned after autoformatting, so the caller can keep working with it.
            return tableNodesVerification;
        }
    }
}
