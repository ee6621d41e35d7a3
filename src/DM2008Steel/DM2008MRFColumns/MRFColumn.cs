/*
 * Performs the seismic ductility check of one steel moment-resisting-frame column in a Robot model
 * and builds its grid rows and HTML notes. The check runs through CheckColumnDuctility. It
 * recomputes the section properties, then sorts the beams meeting at the column top into the local
 * Y and Z directions. Next it reduces the beams' per-combination omega factors to one value per
 * selected combination. Last it runs the section class, resistance and shear checks, recording
 * warnings in the shared message manager. The grid rows, top-column lookup and notes read the beam
 * lists, omega list, verified flag and shear result lists that this check fills, so they must run
 * after it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008MRFBeams;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.Resources.Other;
using Strings = DM2008Steel.Resources.Strings;
using DM2008Steel.Resources.Strings;
using REX.Common;
using RobotOM;
using ROHTMLLib;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;

namespace DM2008Steel.DM2008MRFColumns
{
    public partial class MRFColumn : GenericBarInstability
    {
        /// <summary>
        /// Backs ToBeChecked. The constructor sets it to true, and it is shown as the first cell of
        /// the element selection row.
        /// </summary>
        bool toBeChecked;

        /// <summary>
        /// Horizontal direction of the local Y axis. It is compared against beam directions when
        /// sorting beams and against other columns in HasTheSameDirection.
        /// </summary>
        HorizontalDirection localYAxisHorizontalDirection;

        /// <summary>
        /// Horizontal direction of the local Z axis, used only as the second sorting target for
        /// beams that are not parallel to the local Y direction.
        /// </summary>
        HorizontalDirection localZAxisHorizontalDirection;

        /// <summary>
        /// Beam which are used to evaluate omega factor with respect local direction
        /// </summary>
        List<MRFBeam> mrfBeamsDirectionY;

        /// <summary>
        /// Beam which are used to evaluate omega factor with respect local direction
        /// </summary>
        List<MRFBeam> mrfBeamsDirectionZ;

        /// <summary>
        /// Omega list
        /// </summary>
        List<double> omegaList;

        /// <summary>
        /// Check element is verified
        /// </summary>
        public bool ToBeChecked
        {
            get
            {
                return toBeChecked;
            }
            set
            {
                toBeChecked = value;
            }
        }

        /// <summary>
        /// Get the node with greater z coordinate
        /// </summary>
        public Node GetColumnTopNode
        {
            get
            {
                // When both nodes have the same Z, the second node is returned.
                // GetColumnBottomNode then returns the first node, so top and bottom never
                // coincide.
                Node fn = GetFirstNode();
                Node sn = GetSecondNode();
                if (sn.GetZ >= fn.GetZ)
                {
                    return sn;
                }
                else
                {
                    return fn;
                }
            }
        }

        /// <summary>
        /// Get the node with smaller z coordinate
        /// </summary>
        public Node GetColumnBottomNode
        {
            get
            {
                // Mirrors GetColumnTopNode with a strict comparison: a tie yields the first node.
                Node fn = GetFirstNode();
                Node sn = GetSecondNode();
                if (sn.GetZ < fn.GetZ)
                {
                    return sn;
                }
                else
                {
                    return fn;
                }
            }
        }

        /// <summary>
        /// Get beam list to evaluate omega factor (local Y axis direction)
        /// </summary>
        public List<MRFBeam> GetMRFBeamDirectionYList
        {
            get
            {
                return mrfBeamsDirectionY;
            }
        }

        /// <summary>
        /// Get beam list to evaluate omega factor (local Z axis direction)
        /// </summary>
        public List<MRFBeam> GetMRFBeamDirectionZList
        {
            get
            {
                return mrfBeamsDirectionZ;
            }
        }

        /// <summary>
        /// The column starts flagged as to be checked, and InitializeHorizontalDirection runs as
        /// part of construction.
        /// </summary>
        public MRFColumn(RobotApplication robotApp, int barNumber, SLVCombinationsList slvCombinationList, BarMessageManager messageManager, DM2008RobotSchema schema)
            : base(robotApp, barNumber, slvCombinationList, DM2008SteelElementType.MRF_COLUMN, schema, messageManager)
        {
            toBeChecked = true;
            InitializeHorizontalDirection();
        }

        /// <summary>
        /// Check if current column has the same local direction of local Y axis direction of passed column
        /// </summary>
        /// <param name="column">Column is checked</param>
        /// <param name="tolerance">Tolerance</param>
        bool HasTheSameDirection(MRFColumn column, double tolerance)
        {
            // Only the local Y directions are compared. A column whose Y axis is parallel within
            // tolerance counts as aligned, even if its orientation differs by 180 degrees when
            // AreParallel accepts that.
            return this.localYAxisHorizontalDirection.AreParallel(column.localYAxisHorizontalDirection, tolerance);
        }

        /// <summary>
        /// Exposes the section property calculation so it can be run without the full ductility
        /// check.
        /// </summary>
        public void CalculateResistanceProperties(SLVCombinationsList slvCombinationsList)
        {
            CalculateSectionProperties(slvCombinationsList);
        }

        #region MRF check
        /// <summary>
        /// Execute MRF bar check
        /// </summary>
        /// <param name="slvCombinationList">SLV Combination list</param>
        /// <param name="numOfPtsDivision">Number of points used to divide the bar in order to evaluate position with min and max internal force</param>
        /// <param name="beamList">To evaluate width/thickness</param>
        /// <param name="directionTolerance">Direction tolerance required to check parallelism</param>
        /// <param name="ductilityClass">Ductility class</param>
        public void CheckColumnDuctility(SLVCombinationsList slvCombinationList,int numOfPtsDivision, List<MRFBeam> beamList,double directionTolerance,DuctilityClass ductilityClass)
        {
            // Section properties are recomputed first because the class and resistance checks
            // below read them.
            CalculateSectionProperties(slvCombinationList);
            verified = true;
            // The beam lists must be built before InitializeOmegaFactor, which indexes into them.
            // Each MRFBeam must already hold its own omega list, one entry per selected
            // combination.
            InitializeListOfMRFBeams(beamList, directionTolerance);
            InitializeOmegaFactor(slvCombinationList);
            bool sectionClassCheck = true;
            bool resistanceCheck = true;
            // If no beam frames into the top node, a warning is raised here and the omega list
            // holds zeros. The check continues rather than returning.
            if (mrfBeamsDirectionY.Count + mrfBeamsDirectionZ.Count <= 0)
            {
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_COLUMN_NO_BEAMS);
            }
            IRobotBar bar = robotApp.Project.Structure.Bars.Get(barNumber);

            // For ductility type CDB the section may be class 1 or 2. Any other ductility type
            // accepts only class 1. For example, a class 2 section passes under CDB but fails
            // otherwise.
            if (ductilityClass.ductilityType == DM2008DuctilityType.CDB)
            {
                if (section.GetSectionClass.Class == 1 || section.GetSectionClass.Class == 2)
                {
                    sectionClassCheck = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    sectionClassCheck = false;
                }
            }
            else
            {
                if (section.GetSectionClass.Class == 1)
                {
                    sectionClassCheck = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    sectionClassCheck = false;
                }
            }
            // The omega list built above is passed so the resistance check can use one factor per
            // selected combination.
            if (!CheckResistance(slvCombinationList, omegaList, numOfPtsDivision,false,true))
            {
                resistanceCheck = false;
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_NOT_VERIFIED_AXIAL_FORCE_WITH_BUCKLING);
            }
            // CheckShear raises a warning for each ratio above the limit. The result is then
            // combined with the other checks.
            bool shearOk = CheckShear();
            if (!shearOk)
            {
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_COLUMN_VED_ON_VPLRD_NOT_VERIFIED);
            }

            // The three outcomes are combined into the final flag. This overwrites any earlier
            // assignment made during beam sorting or shear checking.
            verified = sectionClassCheck && resistanceCheck && shearOk;

            // Any warning recorded for this bar in the message manager, including the no-beams
            // warning, forces the element to not verified.
            if (messageManager.MessageForSingleBar(barNumber) != "")
            {
                verified = false;
            }
        }

        bool CheckShear()
        {
            bool shearOk = true;
            // Each ratio in the base class list is compared with the MRF limit, and a warning is
            // added once per ratio that exceeds it.
            foreach (double ratio in this.MaxVedOnResistanceRatioList)
            {
                if (ratio > MRFCostants.MAX_VedOnVplrd)
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_COLUMN_VED_ON_VPLRD_NOT_VERIFIED);
                    verified = false;
                }
            }
            return shearOk;
        }

        /// <summary>
        /// Clear list of verification for resistance check
        /// </summary>
        void ClearVerificationList()
        {
            // Only the omega list is emptied; the beam lists and shear lists are left unchanged.
            omegaList.Clear();
        }

        /// <summary>
        /// Initialize lists of MRFBeams divided by direction with respect to the local axis
        /// </summary>
        /// <param name="beamList">Beam list</param>
        /// <param name="directionTolerance">Accepted tolerance to evaluate parallelism</param>
        public void InitializeListOfMRFBeams(List<MRFBeam> beamList, double directionTolerance)
        {
            // The lists are replaced, not appended to, so calling this again drops the previous
            // sorting.
            mrfBeamsDirectionY = new List<MRFBeam>();
            mrfBeamsDirectionZ = new List<MRFBeam>();
            Node topNode = this.GetColumnTopNode;
            Node firstNode, secondNode = null;
            HorizontalDirection tmpHorDir = null;

            foreach (MRFBeam beam in beamList)
            {
                firstNode = beam.GetFirstNode();
                secondNode = beam.GetSecondNode();
                // Only beams that share the column's top node take part. The comparison uses the
                // == operator on Node.
                if (firstNode == topNode || secondNode == topNode)
                {
                    tmpHorDir = beam.GetHorizontalDirection;
                    // The Y direction is tested first, so a beam within tolerance of both axes
                    // goes to the Y list only. Beams parallel to neither axis are ignored.
                    if (tmpHorDir.AreParallel(this.localYAxisHorizontalDirection, directionTolerance))
                    {
                        mrfBeamsDirectionY.Add(beam);
                    }
                    else if (tmpHorDir.AreParallel(localZAxisHorizontalDirection, directionTolerance))
                    {
                        mrfBeamsDirectionZ.Add(beam);
                    }
                }
            }

            // With no connected beam the element is marked not verified and warned.
            if (mrfBeamsDirectionY.Count + mrfBeamsDirectionZ.Count == 0)
            {
                messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_COLUMN_NO_BEAMS);
                verified = false;
            }
        }

        /// <summary>
        /// Initialize omega factor
        /// </summary>
        /// <param name="slvCombinationList">Combination list</param>
        void InitializeOmegaFactor(SLVCombinationsList slvCombinationList)
        {
            // Each selected combination gets the smallest omega among all connected beams in both
            // directions. For example, Y beams with 1.3 and 1.1 and a Z beam with 1.2 give 1.1.
            double currOmega = double.MaxValue;
            int index = 0;
            omegaList = new List<double>();
            // With no connected beams, 0 is stored per selected combination, so the list length
            // still equals the number of selected combinations.
            bool noBeam = mrfBeamsDirectionY.Count + mrfBeamsDirectionZ.Count == 0;

            foreach (SLVCombination combination in slvCombinationList)
            {
                // Unselected combinations are skipped without advancing the index. Beam omega
                // lists are therefore indexed by position among selected combinations only.
                if (combination.selected)
                {
                    if (!noBeam)
                    {
                        currOmega = double.MaxValue;
                        foreach (MRFBeam mrfBeam in this.mrfBeamsDirectionY)
                        {
                            if (mrfBeam.GetOmegaList[index] < currOmega)
                            {
                                currOmega = mrfBeam.GetOmegaList[index];
                            }
                        }

                        foreach (MRFBeam mrfBeam in this.mrfBeamsDirectionZ)
                        {
                            if (mrfBeam.GetOmegaList[index] < currOmega)
                            {
                                currOmega = mrfBeam.GetOmegaList[index];
                            }
                        }
                        omegaList.Add(currOmega);
                    }
                    else
                    {
                        omegaList.Add(0);
                    }
                    // The index advances once per selected combination, keeping it aligned with
                    // each beam's omega list.
                    index++;
                }
            }
        }
        #endregion

        #region Results view
        /// <summary>
        /// Get the row for the element selection datagridview
        /// </summary>
        public object[] ToDataGridViewElementSelection()
        {
            // The row has four cells in order: check flag, definition, section name and material
            // name.
            object[] row = new object[4];
            row[0] = toBeChecked;
            row[1] = definition;
            row[2] = section.GetSectionName;
            row[3] = material.Name;
            return row;
        }

        /// <summary>
        /// Get the row for the results datagridview
        /// </summary>
        /// <param name="rexUnits">Units</param>
        public object[] ToDataGridViewResults(REXUnits rexUnits)
        {

            string strMRFY = "";
            // Beam numbers are joined with a trailing space, so beams 12 and 15 give "12 15 ". An
            // empty result is replaced with the localized "none" text.
            foreach (MRFBeam beam in this.mrfBeamsDirectionY)
            {
                strMRFY += beam.BarNumber.ToString() + " ";
            }
            if (strMRFY == "")
            {
                strMRFY = Strings.Texts.None;
            }

            string strMRFZ = "";
            foreach (MRFBeam beam in this.mrfBeamsDirectionZ)
            {
                strMRFZ += beam.BarNumber.ToString() + " ";
            }
            if (strMRFZ == "")
            {
                strMRFZ = Strings.Texts.None;
            }

            // The compression cells come from the worst bending-torsion-buckling result. The shear
            // cells use the base class indices of the largest Y and Z shear ratios.
            BendingTorsionBucklingResults maxRatio = GetMaxRatio();

            object[] row = {
                                        definition,
                                        verified ? Images.Verified : Images.NotVerified,
                                        section.GetSectionName,
                                        material.Name,
                                        strMRFY,
                                        strMRFZ,

                                        FormatFunctions.FormatValue(rexUnits, maxRatio.NedCompression, EUnitType.Forces_Force, true),
                                        FormatFunctions.FormatValue(rexUnits, maxRatio.MeqY, EUnitType.Forces_Moment, true),
                                        FormatFunctions.FormatValue(rexUnits, maxRatio.MeqZ, EUnitType.Forces_Moment, true),
                                        maxRatio.combinationNameCompression,
                                        FormatFunctions.FormatValue(rexUnits, maxRatio.RatioCompression, EUnitType.Other_Coefficient, false),

                                        FormatFunctions.FormatValue(rexUnits,this.VedYList[MaxShearYRatioIndex], EUnitType.Forces_Force, true),
                                        this.MaxShearYRatioCombName,
                                        FormatFunctions.FormatValue(rexUnits,this.VedyOnResistanceRatioList[MaxShearYRatioIndex], EUnitType.Other_Coefficient, false),

                                        FormatFunctions.FormatValue(rexUnits,this.VedZList[MaxShearZRatioIndex], EUnitType.Forces_Force, true),
                                        this.MaxShearZRatioCombName,
                                        FormatFunctions.FormatValue(rexUnits,this.VedzOnResistanceRatioList[MaxShearZRatioIndex], EUnitType.Other_Coefficient, false)
                                    };
            return row;
        }
        /// <summary>
        /// Get the column placed on top of the current one
        /// </summary>
        public MRFColumn GetTopColumn(List<MRFColumn> mrfColumnList, double tolerance, BarMessageManager messageManager)
        {
            // The search stops at the first column whose bottom node equals this column's top
            // node.
            Node topNode = this.GetColumnTopNode;
            foreach (MRFColumn column in mrfColumnList)
            {
                // Columns at the node are matched by the == operator on Node, as in the beam
                // sorting.
                if (column.GetColumnBottomNode == topNode)
                {
                    if (HasTheSameDirection(column, tolerance))
                    {
                        return column;
                    }
                    else
                    {
                        // A misaligned column above produces a warning and null without looking at
                        // further candidates. The result is then indistinguishable from having no
                        // column above.
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.MRF_TOP_COLUMN_INCORRECT_LOCAL_AXIS);
                        return null;
                    }
                }
            }
            return null;
        }
        #endregion

        #region Notes
        /// <summary>
        /// Create notes for current element
        /// </summary>
        public void CreateDetailedNotes(IXHTMLDocument Doc, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            // The notes are built inside a blockquote whose header table holds the title in the
            // first cell and a pass/fail image plus ratio in the second cell.
            Doc.NumberedHeaders = false;
            IXHTMLElement elem = Doc.Body.AddBlockquote("");
            
            string poemtext = Strings.Texts.NOTE_title_MRF_Columns;
            poemtext += barNumber.ToString();

            XHTMLTable mainTable = elem.AddTable();
            mainTable.Columns = 2;
            mainTable.AddRow();

            mainTable.get_Cell(1, 1).AddHeader(1, poemtext);

            IXHTMLTable table = mainTable.get_Cell(1, 2).AddTable();
            table.Columns = 1;
            table.AddRow();
            if (verified)
            {
                table.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.IMAGE_YES).AddAttribute("align", "right");

            }
            else
            {
                table.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.IMAGE_NO).AddAttribute("align", "right");
            }

            table.AddRow();
            BendingTorsionBucklingResults tmpRatio = GetMaxRatio();
            // The displayed ratio is the largest of the compression, tension and shear ratios.
            double ratio = Math.Max(tmpRatio.RatioCompression, tmpRatio.RatioTension);
            ratio = Math.Max(ratio,GetMaxRationShearForMRFColumns());
            table.get_Cell(2, 1).AddText(Strings.Texts.Ratio + FormatFunctions.FormatValue(rexUnits, ratio, EUnitType.Other_Coefficient, false));
            mainTable.AutoFormat(ROHTMLTableFormats.ROTABLEFORMAT_CLASSIC_1);
            elem.AddLineBreak();

            // The warnings block is written only when the message manager holds text for this bar.
            string strWarnings = messageManager.MessageForSingleBar(barNumber);
            if (strWarnings != "")
            {
                elem.AddLine(Strings.Texts.Title_warnings + "\n");
                elem.AddLine(strWarnings);
                elem.AddLineBreak();

            }
            elem.AddLine(Strings.Texts.Title_Section_table + " " + section.GetSectionName + "\n");
            section.CreateNotes(elem, rexUnits);
            elem.AddLineBreak();

            elem.AddLine(Strings.Texts.Title_material + "\n");
            material.CreateNotes(elem, slvCombinationsList.ContainsExceptionalCombinations, rexUnits);
            elem.AddLineBreak();

            elem.AddLine(Strings.Texts.Title_section_class + "\n");
            section.GetSectionClass.CreateNotes(elem, rexUnits);
            elem.AddLineBreak();

            elem.AddLine(Strings.Texts.Title_slenderness);
            CreateNotesSlenderness(elem, rexUnits);
            elem.AddLineBreak();

            // Compression and shear results are written only when beams frame into the top node,
            // matching the case in which real omega values exist.
            if (mrfBeamsDirectionY.Count + mrfBeamsDirectionZ.Count > 0)
            {
                CreateNotesCompressionResults(elem, rexUnits);
                elem.AddLineBreak();

                CreateNotesShear(elem, slvCombinationsList, rexUnits);
                elem.AddLineBreak();
            }
        }

        public void CreateNotesShear(IXHTMLElement poem, SLVCombinationsList slvCombinationList, REXUnits rexUnits)
        {
            // Builds a seven-column table with a header row, then one row per selected combination
            // starting at row 2.
            poem.AddText(Strings.Texts.ShearVerificationTitle + barNumber.ToString());
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            // The columns hold the combination name, followed by value, ratio and status for the Y
            // shear and then for the Z shear.
            table.Columns = 7;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Strings.Texts.Column_Combination);
            //ved y
            table.get_Cell(1, 2).AddText("V");
            table.get_Cell(1, 2).AddSubscript("ed,y");
            table.get_Cell(1, 3).AddText("Ratio");
            table.get_Cell(1, 4).AddText(Strings.Texts.Columns_status);
            //ved Z
            table.get_Cell(1, 5).AddText("V");
            table.get_Cell(1, 5).AddSubscript("ed,z");
            table.get_Cell(1, 6).AddText("Ratio");
            table.get_Cell(1, 7).AddText(Strings.Texts.Columns_status);

            // Row tracks the table row, while index tracks the position among selected
            // combinations in the shear lists. Row is always index plus two.
            int row = 2;
            int index = 0;

            foreach (SLVCombination combination in slvCombinationList)
            {
                if (combination.selected)
                {
                    table.AddRow();
                    table.get_Cell(row, 1).AddText(combination.GetCombinationName);
                    //ved y
                    table.get_Cell(row, 2).AddText(FormatFunctions.FormatValue(rexUnits, this.VedYList[index], EUnitType.Forces_Force, true));
                    table.get_Cell(row, 3).AddText(FormatFunctions.FormatValue(rexUnits, this.VedyOnResistanceRatioList[index], EUnitType.Other_Coefficient, false));
                    // The status image shows verified only when the ratio is strictly below the
                    // MRF limit.
                    ImagesFunction.AddImageVerified(table.get_Cell(row, 4), VedyOnResistanceRatioList[index] < MRFCostants.MAX_VedOnVplrd);
                    //ved z
                    table.get_Cell(row, 5).AddText(FormatFunctions.FormatValue(rexUnits, this.VedZList[index], EUnitType.Forces_Force, true));
                    table.get_Cell(row, 6).AddText(FormatFunctions.FormatValue(rexUnits, this.VedzOnResistanceRatioList[index], EUnitType.Other_Coefficient, false));
                    ImagesFunction.AddImageVerified(table.get_Cell(row, 7), VedzOnResistanceRatioList[index] < MRFCostants.MAX_VedOnVplrd);
                    row++;
                    index++;
                }
            }
            table.AutoFormat(ROHTMLTableFormats.ROTABLEFORMAT_LIST_1);
        }
        #endregion
    }
}
