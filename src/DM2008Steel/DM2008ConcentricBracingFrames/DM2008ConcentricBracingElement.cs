/*
 * Checks one concentric-bracing beam or column bar against the seismic rules, then reports the
 * outcome as grid rows and an HTML note. CheckElement must run first. It computes section
 * properties, tests the section class against the ductility class, runs the inherited resistance
 * check on the combinations that the omega results flag, and sets verified and
 * findExceptionalCombination. The grid methods and CreateNotes then read those fields, the base
 * class's maximum ratios and the message manager that this bar shares with other bars. Any message
 * recorded for the bar in that manager makes the element unverified.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.Resources.Other;
using DM2008Steel.Resources.Strings;
using REX.Common;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.Linq;
using static DM2008Steel.DM2008BarMessageManager.BarMessageManager;
using static DM2008Steel.Resources.Strings.Texts;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// Adds the ductility class and the storey list to the instability-checked bar. They drive the
    /// seismic section-class rule and the storey lookup.
    /// </summary>
    public class DM2008ConcentricBracingElement : GenericBarInstability
    {
        // Class Attributes
        #region "Class Attributes"
        private bool toBeChecked;
        /// <summary>
        /// Under CDB a section of class 1 or 2 passes; under any other ductility type only class 1
        /// passes.
        /// </summary>
        private DuctilityClass ductilityClass;

        /// <summary>
        /// Used only to look up the bar's storey for the selection grid row.
        /// </summary>
        private StoreyList storeyList;
        /// <summary>
        /// True when at least one combination needing verification is exceptional. It is passed to
        /// the material notes.
        /// </summary>
        private bool findExceptionalCombination;
        #endregion

        // Class Properties
        #region "Class Properties"
        public bool IsVConcentricBracingBeam { 
            // True only for the V-bracing beam type; the other concentric-bracing types give
            // false.
            get
            {
                return steelElementType == DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS;
            }
        }

        /// <summary>
        /// Only initialized here (to false); its value otherwise comes from callers.
        /// </summary>
        public bool ToBeChecked
        {
            get { return toBeChecked; }
            set { toBeChecked = value; }
        }
        #endregion

        #region "Class Methods"
        /// <summary>
        /// The element starts unverified and with no exceptional combination until CheckElement
        /// runs.
        /// </summary>
        public DM2008ConcentricBracingElement(RobotOM.RobotApplication robotApp, int barNumber, DM2008SteelElementType elementType, DM2008SLVCombinations.SLV.SLVCombinationsList slvCombinationList, BarMessageManager globalMessageManager, DM2008Schema.DM2008RobotSchema schema, 
            DuctilityClass ductilityClass, StoreyList storeyList) : base(robotApp, barNumber, slvCombinationList, elementType, schema, globalMessageManager)
        {
            this.robotApp = robotApp;
            this.ductilityClass = ductilityClass;
            this.storeyList = storeyList;
            verified = false;
            toBeChecked = false;
            findExceptionalCombination = false;
        }

        /// <summary>
        /// Combines two outcomes: the section-class rule and the resistance check. The resistance
        /// check covers only the combinations whose omega result says verification is necessary. If
        /// none do, CheckResistance receives two empty lists.
        /// </summary>
        public void CheckElement(List<OmegaResult> omegaResultList, int numOfPtsDivision, SLVCombinationsList slvList)
        {
            //Calculate section properties
            CalculateSectionProperties(slvList);

            bool checkSectionClass = true;
            bool checkResistance = true;
        
            _ = (RobotOM.IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            // The section properties are computed above, before the class is read here.
            int sectionClass = section.GetSectionClass.Class;

            // Example: a class 2 section passes under CDB. Under CDA it adds
            // BAR_SECTION_INCORRECT_CLASS and fails.
            if (ductilityClass.ductilityType == DM2008DuctilityType.CDB)
            {
                if (sectionClass == 1 || sectionClass == 2)
                {
                    checkSectionClass = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    checkSectionClass = false;
                }
            }
            else
            {
                if (sectionClass == 1)
                {
                    checkSectionClass = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    checkSectionClass = false;
                }
            }
        
            // Reset so that a rerun does not keep the flag from an earlier call.
            findExceptionalCombination = false;
            // Both lists are filled in the same loop, so entry k of omegaMinList belongs to
            // combination k.
            List<SLVCombination> slvCombinationListResults = new List<SLVCombination>();
            List<double> omegaMinList = new List<double>();
        
            foreach (OmegaResult omegaResult in omegaResultList)
            {
                if (omegaResult.ElementVerificationNecessary)
                {
                    slvCombinationListResults.Add(omegaResult.GetSLVCombination);
                    if (omegaResult.GetSLVCombination.IsExceptional)
                    {
                        findExceptionalCombination = true;
                    }
                    omegaMinList.Add(omegaResult.GetOmegaMin);
                }
            }
        
            // Only the boolean result of the base check is used; its two flags are passed as
            // false.
            if (!CheckResistance(slvCombinationListResults, omegaMinList, numOfPtsDivision, false, false))
            {
                checkResistance = false;
            }

            verified = checkSectionClass && checkResistance;

            // The manager is shared, so any message on this bar fails the element even if both
            // checks passed. That includes the class warning above.
            if (messageManager.MessageForSingleBar(barNumber) != "")
            {
                verified = false;
            }
        }

        /// <summary>
        /// Row order: verified flag, storey, definition, section name, material name, and the
        /// material overstrength formatted as a coefficient.
        /// </summary>
        public object[] ToDataGridViewElementSelection(REXUnits rexUnits)
        {
            object[] myArray = { verified, storeyList.StoreyOfBar(barNumber),
                     this.definition, this.section.GetSectionName, this.material.Name, FormatFunctions.FormatValue(rexUnits, material.MaterialOverStrength, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false)
            };

            return myArray;
        }

        /// <summary>
        /// Every value comes from GetMaxRatio. First come the compression force, the two equivalent
        /// moments, the combination name and the ratio. Then the tension force, its two moments,
        /// its combination name and its ratio.
        /// </summary>
        public object[] ToDataGridViewResults(REXUnits rexUnits)
        {
            BendingTorsionBucklingResults maxResults = GetMaxRatio();

            object[] myArray = { this.definition, 
                     verified ? Images.Verified : Images.NotVerified,                                             
                      this.section.GetSectionName, this.material.Name,
                      FormatFunctions.FormatValue(rexUnits, maxResults.NedCompression, Autodesk.REX.Framework.EUnitType.Forces_Force, true),
                     FormatFunctions.FormatValue(rexUnits, maxResults.MeqY, Autodesk.REX.Framework.EUnitType.Forces_Moment, true),
                      FormatFunctions.FormatValue(rexUnits, maxResults.MeqZ, Autodesk.REX.Framework.EUnitType.Forces_Moment, true),
                      maxResults.combinationNameCompression, 
                      FormatFunctions.FormatValue(rexUnits, maxResults.RatioCompression, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false),
                     FormatFunctions.FormatValue(rexUnits, maxResults.NedTension, Autodesk.REX.Framework.EUnitType.Forces_Force, true),
                     FormatFunctions.FormatValue(rexUnits, maxResults.MedY, Autodesk.REX.Framework.EUnitType.Forces_Moment, true),
                    FormatFunctions.FormatValue(rexUnits, maxResults.MedZ, Autodesk.REX.Framework.EUnitType.Forces_Moment, true),
                      maxResults.combinationNameTension, 
                      FormatFunctions.FormatValue(rexUnits, maxResults.RatioTension, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false)
            };
            return myArray;
        }

        /// <summary>
        /// Builds a two-cell header table: the title, and a status icon with the governing ratio.
        /// After it come warnings, section, material, section class and slenderness, in that order.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {
            Doc.NumberedHeaders = false; // The Tables of the results must be not numbered
            IXHTMLElement documentBody = Doc.Body.AddBlockquote("");
            string description = "";

            // Any other element type leaves the description empty, so the title is just the bar
            // number.
            if (steelElementType == DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS)
            {
                description = NOTE_title_BeamConcentricBracingDetailed;
            }
            else if (steelElementType == DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS)
            {
                description = NOTE_title_BeamConcentricVBracingDetailed;
            }
            else if (steelElementType == DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS)
            {
                description = NOTE_title_ColumnConcentricBracingDetailed;
            }

            description += barNumber.ToString();

            XHTMLTable ET = documentBody.AddTable();
            ET.Columns = 2;
            ET.AddRow();
            ET.Cell[1, 1].AddHeader((short)1, description);

            IXHTMLTable Tbl4 = ET.Cell[1, 2].AddTable();
            Tbl4.Columns = 1;
            Tbl4.AddRow();

            if (verified)
            {
                Tbl4.Cell[1, 1].AddImageStd(ROHTMLStdImages.OK).AddAttribute("align", "right");
            }
            else
            {
                Tbl4.Cell[1, 1].AddImageStd(ROHTMLStdImages.NotOK).AddAttribute("align", "right");
            }

            Tbl4.AddRow();

            BendingTorsionBucklingResults maxResults = GetMaxRatio();
            // The governing ratio is the larger of the two. For example, compression 0.85 and
            // tension 0.62 shows 0.85.
            double maxValue = Math.Max(maxResults.RatioCompression, maxResults.RatioTension);
            Tbl4.Cell[2, 1].AddText(Ratio + FormatFunctions.FormatValue(rexUnits, maxValue, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false));

            ET.AutoFormat(ROHTMLTableFormats.Classic3);

            documentBody.AddLineBreak();

            // The warnings block appears only when the shared manager holds text for this bar.
            string warningText = messageManager.MessageForSingleBar(barNumber);
            if (warningText != "")
            {
                documentBody.AddLine(Title_warnings + "\n");
                documentBody.AddLine(warningText);
                documentBody.AddLineBreak();
            }

            documentBody.AddLine(Title_Section_table + section.GetSectionName + "\n"); section.CreateNotes(documentBody, rexUnits);
            documentBody.AddLineBreak();

            documentBody.AddLine(Title_material + "\n");
            // Uses the flag from the most recent CheckElement call.
            material.CreateNotes(documentBody, findExceptionalCombination, rexUnits);
            documentBody.AddLineBreak();

            documentBody.AddLine(Title_section_class + "\n");
            section.GetSectionClass.CreateNotes(documentBody, rexUnits);
            documentBody.AddLineBreak();

            documentBody.AddLine(Title_slenderness);
            CreateNotesSlenderness(documentBody, rexUnits);
            documentBody.AddLineBreak();

        }

        /// <summary>
        /// Maps the three concentric-bracing member types to their short codes; any other type
        /// returns an empty string.
        /// </summary>
        private string TypeToSimpleCode(DM2008SteelElementType steelElementType)
        {
            string typeString = "";
            switch (steelElementType)
            {
                case DM2008SteelElementType.BEAM_CONCENTRIC_BRACINGS:
                    typeString = BeamConcentricBracingSimpleCode;
                    break;
                case DM2008SteelElementType.BEAM_V_CONCENTRIC_BRACINGS:
                    typeString = BeamConcentricVBracingSimpleCode;
                    break;
                case DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS:
                    typeString = ColumnConcentricBracingSimpleCode;
                    break;
            }

            return typeString;
        }
    }
    #endregion
}
