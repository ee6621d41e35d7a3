/*
 * Checks the beam-to-column strength hierarchy at one moment-resisting frame node. In each
 * direction, the plastic moment resistances of the columns above and below the node are added, and
 * that sum must be at least gammaRd times the summed plastic resistances of the beams framing in
 * that direction. The constructor has the bottom column sort the incoming beams into Y and Z
 * lists, and it keeps their bar numbers as text. CheckNode must run before CreateRowNode, because
 * it fills the parallel per-combination lists of names, resistances and ratios that the report
 * reads by a shared index. AddGroups and ToDataGridViewElementSelection reuse the stored bar
 * number strings to create a Robot bar group and a grid row.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.Resources.Strings;
using REX.Common;
using RobotOM;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.Linq;
namespace DM2008Steel.DM2008MRFNode
{
    /// <summary>
    /// Class that facilitates the checking of all beam-to-column panel zones of a MRF by providing methods and attributes for initializing 
    /// all mechanical properties of the nodes and performing 
    /// the corresponding checks.
    /// </summary>
    public class MRFNode
    {
        // MRF bottom column upstream the node 
        private MRFColumn mrfBottomColumn;

        // MRF top column downstream the node 
        private MRFColumn mrfTopColumn;
        /// <summary>
        /// Beams in the Y and Z directions, taken from the bottom column's sorting in
        /// InitializeList; TotalBeam, CheckNode, AddGroups and CreateRowNode all branch on their
        /// counts.
        /// </summary>
        private List<MRFBeam> beamDirectionY;
        private List<MRFBeam> beamDirectionZ;
        /// <summary>
        /// Bar numbers of those beams, in the same order as the beam lists.
        /// </summary>
        private List<Int32> beamNumberYDirection;
        private List<Int32> beamNumberZDirection;
        /// <summary>
        /// Space-separated bar numbers with a trailing space, such as "12 15 ", or "n.a." when the
        /// direction has no beams; the string is used as-is in report cells, the grid row and the
        /// group bar list.
        /// </summary>
        private String listOfBeamDirY;
        private String listOfBeamDirZ;
        /// <summary>
        /// Set by CheckNode when neither direction has beams; CreateRowNode then writes no rows.
        /// </summary>
        private Boolean noBeams;

        /// <summary>
        /// Overstrength factor stored by CheckNode so that CreateRowNode can print the value that
        /// was used in the ratios.
        /// </summary>
        private Double gammaRd;
        private Int32 nodeNumber;
        /// <summary>
        /// Per-combination column resistances filled by CheckNode, where entry i belongs to
        /// combinationNames[i]; the y lists get entries only when Y beams exist, and the z lists
        /// only when Z beams exist.
        /// </summary>
        private List<Double> Mplrd_y_List_Top_column;
        private List<Double> Mplrd_y_List_Bottom_column;
        private List<Double> Mplrd_z_List_Top_column;
        private List<Double> Mplrd_z_List_Bottom_column;
        /// <summary>
        /// Sum of the Mpl,Rd of all beams in that direction, one entry per evaluated combination.
        /// </summary>
        private List<Double> Mplrd_y_List_Beam;
        private List<Double> Mplrd_z_List_Beam;
        private List<String> combinationNames;
        /// <summary>
        /// Column-to-beam ratios per evaluated combination; a value below 1.0 fails the check.
        /// </summary>
        private List<Double> My_Ratio_List;
        private List<Double> Mz_Ratio_List;
        /// <summary>
        /// Smaller of the Y and Z ratio per combination; a direction without beams contributes
        /// Double.MaxValue, so the other direction's ratio is the one kept.
        /// </summary>
        private List<Double> Min_Ratio_List;
        /// <summary>
        /// Index of the evaluated combination with the smallest ratio in each direction; it stays 0
        /// when the direction has no beams.
        /// </summary>
        private Int32 indexMinMyRatio;
        private Int32 indexMinMzRatio;
        private List<Boolean> MyverifiedList;
        private List<Boolean> MzverifiedList;
        /// <summary>
        /// Overall result: false if the node has no beams or if any evaluated combination gives a
        /// ratio below 1.0 in either direction.
        /// </summary>
        private Boolean verified;

        /// <summary>
        /// True when the direction has at least one beam; only those directions are checked and
        /// reported with values.
        /// </summary>
        private Boolean verificationInYdirection;
        private Boolean verificationInZdirection;

        // Message manager for logging warnings and errors.
        private BarMessageManager messageManager;

        /// <summary>
        /// Gets a value indicating whether the node is verified.
        /// </summary>
        /// <value>A boolean value indicating whether the node is verified.</value>
        public Boolean Verified 
        {
            get
            {
               return verified;
            }
        }

        /// <summary>
        /// Gets the total number of beams connected to the node.
        /// </summary>
        /// <value>An integer representing the total number of beams connected to the node.</value>
        public Int32 TotalBeam
        {
            get
            {
                return beamDirectionY.Count + beamDirectionZ.Count;
            }
        }

        /// <summary>
        /// Gets the node number of the node.
        /// </summary>
        /// <value>An integer representing the node number of the node.</value>
        public Int32 NodeNumber
        {
            get
            {
                return nodeNumber;
            }
        }

        /// <summary>
        /// Constructor of the MRFNode class.
        /// </summary>
        /// <param name="robotApp">The Robot application.</param>
        /// <param name="mrfBottomColumn">The column upstream the node.</param>
        /// <param name="mrfTopColumn">The column downstream the node.</param>
        /// <param name="beamList">The list of MRF beams connected to the node.</param>
        /// <param name="directionTolerance">The maximum deviation for the beams.</param>
        public MRFNode(RobotApplication robotApp, MRFColumn mrfBottomColumn, MRFColumn mrfTopColumn, List<MRFBeam> beamList, Double directionTolerance, BarMessageManager messageManager)
        {
            this.mrfBottomColumn = mrfBottomColumn;
            this.mrfTopColumn = mrfTopColumn;
            this.messageManager = messageManager;

            // Runs after the columns are stored, because InitializeList calls into
            // mrfBottomColumn.
            InitializeList(beamList, directionTolerance);
        }

        /// <summary>
        /// Method that initializes the beams arranged by direction and the bottom, top columns.
        /// </summary>
        /// <param name="beamList">The list of MRF beams connected to the node.</param>
        /// <param name="directionTolerance">The maximum deviation for the beams.</param>
        private void InitializeList(List<MRFBeam> beamList, Double directionTolerance)
        {
            Mplrd_y_List_Top_column = new List<Double>();
            Mplrd_y_List_Bottom_column = new List<Double>();
            Mplrd_z_List_Top_column = new List<Double>();
            Mplrd_z_List_Bottom_column = new List<Double>();
            Mplrd_y_List_Beam = new List<Double>();
            Mplrd_z_List_Beam = new List<Double>();
            combinationNames = new List<String>();

            // The bottom column sorts the beams by direction within directionTolerance, and the
            // node then reads the result from it, so this call must come before the two reads
            // below.
            mrfBottomColumn.InitializeListOfMRFBeams(beamList, directionTolerance);

            beamDirectionY = mrfBottomColumn.GetMRFBeamDirectionYList;
            beamDirectionZ = mrfBottomColumn.GetMRFBeamDirectionZList;

            beamNumberYDirection = new List<Int32>();
            beamNumberZDirection = new List<Int32>();

            My_Ratio_List = new List<Double>();
            Mz_Ratio_List = new List<Double>();
            Min_Ratio_List = new List<Double>();

            MyverifiedList = new List<Boolean>();
            MzverifiedList = new List<Boolean>();
            listOfBeamDirY = "";

            // Builds the display string and the number list together, so both keep the beam order.
            foreach (MRFBeam b in beamDirectionY)
            {
                listOfBeamDirY = listOfBeamDirY + b.BarNumber.ToString() + " ";
                beamNumberYDirection.Add(b.BarNumber);
            }          

            listOfBeamDirZ = "";

            foreach (MRFBeam b in beamDirectionZ)
            {
                listOfBeamDirZ = listOfBeamDirZ + b.BarNumber.ToString() + " ";
                beamNumberZDirection.Add(b.BarNumber);
            }

            // An empty direction shows "n.a."; code that builds bar lists checks the beam count
            // instead of this string.
            if (listOfBeamDirY == "")
            {
                listOfBeamDirY = "n.a.";
            }

            if (listOfBeamDirZ == "")
            {
                listOfBeamDirZ = "n.a.";
            }

            // The node is identified by the top end node of the bottom column.
            nodeNumber = mrfBottomColumn.GetColumnTopNode.GetNodeNumber;
        }

        /// <summary>
        /// Method that clears all lists with mechanical properties.
        /// </summary>
        private void ClearList()
        {
            // Empties the per-combination lists so that a repeated CheckNode call fills them again
            // from index 0.
            Mplrd_y_List_Top_column.Clear();
            Mplrd_y_List_Bottom_column.Clear();

            Mplrd_z_List_Top_column.Clear();
            Mplrd_z_List_Bottom_column.Clear();

            Mplrd_y_List_Beam.Clear();
            Mplrd_z_List_Beam.Clear();

            My_Ratio_List.Clear();
            Mz_Ratio_List.Clear();

            MyverifiedList.Clear();
            MzverifiedList.Clear();

            combinationNames.Clear();
        }

        /// <summary>
        /// Method that initializes the mechanical properties of Mpl,Rd for the panel zone.
        /// </summary>
        /// <param name="slvCombinationList">The list of SLV combinations.</param>
        private void InitializeMechanicalPropertiesForColumnsAndBeam(SLVCombinationsList slvCombinationList)
        {
            // Mechanical properties of beams
            foreach (MRFBeam b in beamDirectionY)
            {
                // The resistance properties of every beam and of both columns are computed before
                // any Mpl,Rd is read in the combination loop.
                b.CalculateResistanceProperties(slvCombinationList);
            }

            foreach (MRFBeam b in beamDirectionZ)
            {
                b.CalculateResistanceProperties(slvCombinationList);
            }

            // Mechanical properties of columns
            mrfBottomColumn.CalculateResistanceProperties(slvCombinationList);
            mrfTopColumn.CalculateResistanceProperties(slvCombinationList);
        }

        /// <summary>
        /// Method that performs the checks of the column to beam node of the MRF.
        /// </summary>
        /// <param name="slvCombinationList">The list of SLV combinations.</param>
        /// <param name="numOfPtsDivision">The number of points for the preliminary check.</param>
        /// <param name="gammaRd">The amplification ratio due to overstrength.</param>
        public void CheckNode(SLVCombinationsList slvCombinationList, Int32 numOfPtsDivision, Double gammaRd)
        {
            // Every call resets the result, so the outcome of an earlier check does not carry
            // over.
            verified = true;
            noBeams = false;
            this.gammaRd = gammaRd;
            if(beamDirectionY.Count > 0)
            {
                verificationInYdirection = true;
            }
            else
            {
                verificationInYdirection = false;
            }

            if (beamDirectionZ.Count > 0)
            {
                verificationInZdirection = true;
            }
            else
            {
                verificationInZdirection = false;
            }

            // With no beams in either direction, a warning is logged for the bottom column and no
            // ratios are computed.
            if ((beamDirectionY.Count + beamDirectionZ.Count) == 0)
            {
                messageManager.AddWarning(mrfBottomColumn.BarNumber, BAR_MESSAGE_CODE.MRF_COLUMN_NO_BEAMS);
                verified = false; noBeams = true;
            }

            if (verified)
            {
                InitializeMechanicalPropertiesForColumnsAndBeam(slvCombinationList);
                // Cleared after the properties are computed and before the loop, so the counter i
                // starting at 0 matches the empty lists.
                ClearList();
                Double Mplrd_y_Beam = 0;
                Double Mplrd_z_Beam = 0;

                Double Chk_Nodes_y_Ratio = 0;
                Double Chk_Nodes_z_Ratio = 0;

                // Running minima start at MaxValue so the first ratio always replaces them.
                Double Chk_Nodes_y_Ratio_min = Double.MaxValue;
                Double Chk_Nodes_z_Ratio_min = Double.MaxValue;

                // Counts evaluated combinations; it is the shared index into all the
                // per-combination lists.
                Int32 i = 0;

                indexMinMyRatio = 0;
                indexMinMzRatio = 0;

                Boolean hasBeenStoredPseudoStaticComb = false;
                Boolean hasBeenStoredSeismicComb = false;
                foreach (SLVCombination slvCombination in slvCombinationList)
                {
                    if (slvCombination.selected)
                    {
                        // Only the first selected exceptional combination and the first selected
                        // non-exceptional one can be evaluated, and each kind only when the list
                        // reports containing that kind. The flags set below after any selected
                        // combination of a kind make later ones of the same kind skipped.
                        if ((slvCombination.IsExceptional && !hasBeenStoredSeismicComb && slvCombinationList.ContainsExceptionalCombinations) || (!slvCombination.IsExceptional && !hasBeenStoredPseudoStaticComb && slvCombinationList.ContainsULSSeismicCombinations))
                        {
                            // The report label adds the EXC or ULS text to the combination name.
                            String name = slvCombination.GetCombinationName + " - " + ((slvCombination.IsExceptional) ? Texts.EXC : Texts.ULS);
                            combinationNames.Add(name);


                            Mplrd_y_Beam = 0;
                            Mplrd_z_Beam = 0;

                            // Starting at MaxValue means a direction that is not checked does not
                            // lower the minimum taken for Min_Ratio_List.
                            Chk_Nodes_y_Ratio = Double.MaxValue;
                            Chk_Nodes_z_Ratio = Double.MaxValue;
                            if (verificationInYdirection)
                            {
                                foreach (MRFBeam b in beamDirectionY)
                                {
                                    // Beam resistances in the direction are added together, using
                                    // the beam's own material Fyk and the combination's
                                    // exceptional flag.
                                    Mplrd_y_Beam = Mplrd_y_Beam + b.GetSection.MRFBeamMplrd(b.GetMaterial.Fyk, slvCombination.IsExceptional, messageManager);
                                }
                                Mplrd_y_List_Beam.Add(Mplrd_y_Beam);
                                // For the Y beams the column resistance is taken with
                                // Direction.DIR_Z; for the Z beams, below, it is taken with
                                // Direction.DIR_Y.
                                Mplrd_y_List_Bottom_column.Add(mrfBottomColumn.GetSection.Mplrd(mrfBottomColumn.GetMaterial.Fyk, slvCombination.IsExceptional, Direction.DIR_Z, messageManager));
                                Mplrd_y_List_Top_column.Add(mrfTopColumn.GetSection.Mplrd(mrfTopColumn.GetMaterial.Fyk, slvCombination.IsExceptional, Direction.DIR_Z, messageManager));

                                // A summed beam resistance below 0.01 gives a ratio of 0, which is
                                // below 1.0 and so marks the node as not verified; this branch
                                // also avoids dividing by a near-zero sum.
                                if (Mplrd_y_Beam>=0.01)
                                {
                                    // Entry i was just appended, so it is valid here; for example,
                                    // top 300 plus bottom 300 over 1.1 × 500 gives 600 / 550 ≈
                                    // 1.09, which passes.
                                    Chk_Nodes_y_Ratio = (Mplrd_y_List_Top_column[i] + Mplrd_y_List_Bottom_column[i]) / (gammaRd * Mplrd_y_Beam);
                                }
                                else
                                {
                                    Chk_Nodes_y_Ratio = 0;
                                }

                                
                                My_Ratio_List.Add(Chk_Nodes_y_Ratio);
                                if (Chk_Nodes_y_Ratio >= 1.000)
                                {
                                    MyverifiedList.Add(true);
                                }
                                else
                                {
                                    MyverifiedList.Add(false);
                                    verified = false;
                                }
                                // Records the smallest Y ratio and which combination gave it; with
                                // equal ratios the earlier index is kept.
                                if (Chk_Nodes_y_Ratio < Chk_Nodes_y_Ratio_min)
                                {
                                    Chk_Nodes_y_Ratio_min = Chk_Nodes_y_Ratio;
                                    indexMinMyRatio = i;
                                }
                            }
                           
                            
                            if (verificationInZdirection)
                            {
                                foreach (MRFBeam b in beamDirectionZ)
                                {
                                    Mplrd_z_Beam = Mplrd_z_Beam + b.GetSection.MRFBeamMplrd(b.GetMaterial.Fyk, slvCombination.IsExceptional, messageManager);
                                }
                                Mplrd_z_List_Beam.Add(Mplrd_z_Beam);
                                Mplrd_z_List_Bottom_column.Add(mrfBottomColumn.GetSection.Mplrd(mrfBottomColumn.GetMaterial.Fyk, slvCombination.IsExceptional, Direction.DIR_Y, messageManager));
                                Mplrd_z_List_Top_column.Add(mrfTopColumn.GetSection.Mplrd(mrfTopColumn.GetMaterial.Fyk, slvCombination.IsExceptional, Direction.DIR_Y, messageManager));

                                if (Mplrd_z_Beam>=0.01)
                                {
                                    // Same formula as for Y; for example, 200 + 200 over 1.2 × 400
                                    // gives 400 / 480 ≈ 0.83, which fails.
                                    Chk_Nodes_z_Ratio = (Mplrd_z_List_Top_column[i] + Mplrd_z_List_Bottom_column[i]) / (gammaRd * Mplrd_z_Beam);
                                }
                                else
                                {
                                    Chk_Nodes_z_Ratio = 0;
                                }
                                Mz_Ratio_List.Add(Chk_Nodes_z_Ratio);
                                if (Chk_Nodes_z_Ratio >= 1.000)
                                {
                                    MzverifiedList.Add(true);
                                }
                                else
                                {
                                    MzverifiedList.Add(false);
                                    verified = false;
                                }

                                if (Chk_Nodes_z_Ratio < Chk_Nodes_z_Ratio_min)
                                {
                                    Chk_Nodes_z_Ratio_min = Chk_Nodes_z_Ratio;
                                    indexMinMzRatio = i;
                                }
                            }
                            // One entry per evaluated combination, even when only one direction
                            // was checked.
                            Min_Ratio_List.Add(Math.Min(Chk_Nodes_y_Ratio, Chk_Nodes_z_Ratio));

                            // Advances only for evaluated combinations, keeping every list aligned
                            // with combinationNames.
                            i++;
                        }
                        // Marks the kind as handled whether or not this combination was evaluated.
                        if(slvCombination.IsExceptional)
                        {
                            hasBeenStoredSeismicComb = true;
                        }
                        else
                        {
                            hasBeenStoredPseudoStaticComb = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method that adds the corresponding groups of elements to the panel zone.
        /// </summary>
        /// <param name="robotApp">The Robot application.</param>
        /// <param name="overwriteExistingGroup">Determines whether an existing group must be overwritten.</param>
        public void AddGroups(RobotApplication robotApp, Boolean overwriteExistingGroup)
        {
            // No group is created for a node without beams.
            if ((beamDirectionY.Count + beamDirectionZ.Count) > 0)
            {
                String listOfBarNumbers = mrfBottomColumn.BarNumber.ToString() + " " + mrfTopColumn.BarNumber.ToString() + " ";

                // The count checks keep the "n.a." placeholder out of the bar number list.
                if (beamDirectionY.Count > 0)
                {
                    listOfBarNumbers = listOfBarNumbers + listOfBeamDirY + " ";
                }

                if (beamDirectionZ.Count > 0)
                {
                    listOfBarNumbers = listOfBarNumbers + listOfBeamDirZ + " ";
                }

                // The group is named after the node, so the same node always maps to the same
                // group name.
                String groupName = Texts.Node + " " + mrfBottomColumn.GetColumnTopNode.GetNodeNumber.ToString();
                // Random.Next(1, 30) returns a colour index from 1 to 29.
                Int32 color = new Random().Next(1, 30);

                // When overwriting, Create is called even if a group with this name exists;
                // otherwise a Find result below 1 is treated as no existing group, and only then
                // is one created.
                if (overwriteExistingGroup)
                {
                    robotApp.Project.Structure.Groups.Create(IRobotObjectType.I_OT_BAR, groupName, listOfBarNumbers, color);
                }
                else
                {
                    if (robotApp.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR, groupName) < 1)
                    {
                        robotApp.Project.Structure.Groups.Create(IRobotObjectType.I_OT_BAR, groupName, listOfBarNumbers, color);
                    }
                }
            }
        }

        /// <summary>
        /// Method that converts the node information to an array of strings 
        /// for displaying it in the GUI.
        /// </summary>
        /// <returns>An array of objects containing the node data.</returns>
        public Object[] ToDataGridViewElementSelection()
        {
           // The cell order is node number, top column, bottom column, Y beams and then Z beams.
           return new object[] { mrfBottomColumn.GetColumnTopNode.GetNodeNumber.ToString(), mrfTopColumn.BarNumber.ToString(),
                                         mrfBottomColumn.BarNumber.ToString(), listOfBeamDirY, listOfBeamDirZ };
        }

        /// <summary>
        /// Method that creates a row in the HTML table with the calculation report.
        /// </summary>
        /// <param name="table">The table for reporting the node check.</param>
        /// <param name="rexUnits">The REX units.</param>
        public void CreateRowNode(IXHTMLTable table,  REXUnits rexUnits)
        {
            // Without beams CheckNode filled no lists, so no rows are written.
            if (!noBeams)
            {
                Int32 k = 0;
                Int32 rowIndex =0;
                Double Mpl_pz_y = 0;
                Double Mpl_pz_z = 0;
                foreach (String combinationName in combinationNames)
                {
                    table.AddRow();
                    // After AddRow, Rows gives the row count, which is used as the index of the
                    // new row.
                    rowIndex = table.Rows;
                    table.get_Cell(rowIndex, 1).AddText(nodeNumber.ToString());
                    table.get_Cell(rowIndex, 2).AddText(combinationName);
                    table.get_Cell(rowIndex, 3).AddText(listOfBeamDirY);
                    table.get_Cell(rowIndex, 4).AddText(listOfBeamDirZ);
                    table.get_Cell(rowIndex, 5).AddText(mrfTopColumn.BarNumber.ToString());
                    table.get_Cell(rowIndex, 6).AddText(mrfBottomColumn.BarNumber.ToString());
                    table.get_Cell(rowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits, gammaRd, EUnitType.Other_Coefficient));

                    // Entry k of the value lists belongs to the combination on this row, because
                    // CheckNode filled them in the same order as combinationNames.
                    if (beamDirectionY.Count > 0)
                    {
                        // The reported column capacity is the sum of the top and bottom column
                        // resistances, the numerator of the ratio.
                        Mpl_pz_y = Mplrd_y_List_Top_column[k] + Mplrd_y_List_Bottom_column[k];
                        table.get_Cell(rowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, Mpl_pz_y, EUnitType.Forces_Moment));
                        table.get_Cell(rowIndex, 9).AddText(FormatFunctions.FormatValue(rexUnits, Mplrd_y_List_Beam[k], EUnitType.Forces_Moment));
                        table.get_Cell(rowIndex, 10).AddText(FormatFunctions.FormatValue(rexUnits, My_Ratio_List[k], EUnitType.Other_Coefficient));
                    }
                    else
                    {
                        // A direction without beams has no list entries, so placeholder text is
                        // written instead of reading the lists.
                        table.get_Cell(rowIndex, 8).AddText(Texts.NOT_AVAILABLE);
                        table.get_Cell(rowIndex, 9).AddText(Texts.NOT_AVAILABLE);
                        table.get_Cell(rowIndex, 10).AddText(Texts.NOT_AVAILABLE);
                    }

                    if (beamDirectionZ.Count > 0)
                    {
                        Mpl_pz_z = Mplrd_z_List_Top_column[k] + Mplrd_z_List_Bottom_column[k];
                        table.get_Cell(rowIndex, 11).AddText(FormatFunctions.FormatValue(rexUnits, Mpl_pz_z, EUnitType.Forces_Moment));
                        table.get_Cell(rowIndex, 12).AddText(FormatFunctions.FormatValue(rexUnits, Mplrd_z_List_Beam[k], EUnitType.Forces_Moment));
                        table.get_Cell(rowIndex, 13).AddText(FormatFunctions.FormatValue(rexUnits, Mz_Ratio_List[k], EUnitType.Other_Coefficient));
                    }
                    else
                    {
                        table.get_Cell(rowIndex, 11).AddText(Texts.NOT_AVAILABLE);
                        table.get_Cell(rowIndex, 12).AddText(Texts.NOT_AVAILABLE);
                        table.get_Cell(rowIndex, 13).AddText(Texts.NOT_AVAILABLE);
                    }
                    // The image shows the node's overall verified flag, so it is the same on every
                    // row of this node.
                    ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 14), verified);               
                    k++;
                }
            }
         }  
     }
}
