/*
 * Finds the X, V and diagonal concentric bracing bars in the Robot model, drops those whose
 * section type is not recognized, and runs the seismic checks on the rest. The constructor creates
 * the schema, ductility class, storey list and message manager. It then hands them to every
 * bracing it builds and filters the three lists through ControlList. CheckConcentricBracings
 * checks each bracing and builds one omega result per selected SLV combination. It optionally
 * checks storeys and folds every outcome into allVerified. The note methods write HTML report
 * sections from the lists and omega results, so they come after a check; before one,
 * omegaResultList is null.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.Resources.Other;
using DM2008Steel.Resources.Strings;
using static DM2008Steel.DM2008BarMessageManager.BarMessageManager;
using REX.Common;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.Linq;
using static DM2008Steel.Resources.Strings.Texts;
using System.Windows.Forms;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    public class DM2008ConcentricBracingVerifications
    {
        private RobotOM.RobotApplication robotApp;
        private DM2008RobotSchema schema;
        private SLVCombinationsList slvCombinationList;
        private StoreyList storeyList;
        /// <summary>
        /// The constructor leaves this at false. Each CheckConcentricBracings call sets it to true,
        /// and only a failed storey check lowers it again.
        /// </summary>
        private bool storeysVerified;
        /// <summary>
        /// Read from the model once in the constructor and given to every bracing.
        /// </summary>
        private DuctilityClass ductilityClass;

        /// <summary>
        /// After ControlList these lists hold only bars whose section type is neither II_SECTION
        /// nor OTHER_SECTION; removal happens in place.
        /// </summary>
        private List<DM2008ConcentricBracing> xConcentricBracingList;
        private List<DM2008ConcentricBracing> vConcentricBracingList;
        private List<DM2008ConcentricBracing> diagonalConcentricBracingList;

        /// <summary>
        /// False until a CheckConcentricBracings call in which every stage passes.
        /// </summary>
        private bool allVerified;
        //Check Tollerance on the direction between X Y of elements and the directions of search base(for element recognition)
        private double directionTolerance;

        /// <summary>
        /// One entry per selected SLV combination after a bracing check. It is null until
        /// CheckConcentricBracings first runs.
        /// </summary>
        private List<OmegaResult> omegaResultList;
        bool omegaVerified;
        /// <summary>
        /// The largest delta percent over the omega results, starting from 0. Results at or below 0
        /// leave it at 0.
        /// </summary>
        double maxDeltaOmegaPercent;

        /// <summary>
        /// The same instance goes to every bracing, so warnings from all bars collect here.
        /// </summary>
        private BarMessageManager messageManager;

        // Class Properties
        #region "Class Properties"
        public List<OmegaResult> GetOmegaResultList { get { return omegaResultList; } }
        public List<DM2008ConcentricBracing> XConcentricBracingList {
            get
            {
                return xConcentricBracingList;
            }
        }

        public List<DM2008ConcentricBracing> VConcentricBracingList
        {
            get
            {
                return vConcentricBracingList;
            }
        }

        public List<DM2008ConcentricBracing> DiagonalConcentricBracingList { get { return diagonalConcentricBracingList; } }

        public bool OmegaVerified
        {
            get
            {
                return this.omegaVerified;
            }
        }

        public bool StoreysVerified
        {
            get
            {
                return this.storeysVerified;
            }
        }

        public bool Verified
        {
            get
            {
                return allVerified;
            }
        }
        public double GetMaxDeltaOmegaPercent { get { return maxDeltaOmegaPercent; } }

        /// <summary>
        /// Joins the manager's text with the omega and storey warnings, each followed by CRLF. The
        /// manager line is added even when empty. Both flags start false, so reading this before
        /// any check includes both warnings.
        /// </summary>
        public string Warnings
        {
            get
            {
                string brc = "\r\n";
                string warnings = "";
                warnings += messageManager.ToString(robotApp) + brc;

                if (!this.omegaVerified)
                {
                    warnings += Warning_Omega_not_verified + brc;
                }


                if (!this.storeysVerified)
                {
                    warnings += Warning_Storeys_not_verified + brc;
                }

                return warnings;
            }
        }
        #endregion

        #region "Class Methods"
        /// <summary>
        /// The order matters. The shared objects must exist before InitializeConcentricBracingList
        /// passes them to each bracing, and ControlList needs the filled lists.
        /// </summary>
        public DM2008ConcentricBracingVerifications(RobotOM.RobotApplication robotApp,
            SLVCombinationsList slvCombinationList, double directionTolerance,
            Autodesk.REX.Framework.IREXProgress Progress)
        {
            this.robotApp = robotApp;
            this.slvCombinationList = slvCombinationList;
            this.schema = new DM2008RobotSchema(robotApp);
            this.ductilityClass = new DuctilityClass(robotApp);
            this.storeyList = new StoreyList(robotApp);
            this.messageManager = new BarMessageManager();
            this.allVerified = false;
            this.omegaVerified = false;
            this.directionTolerance = directionTolerance;
            InitializeConcentricBracingList(Progress);
            ControlList(messageManager);
        }

        /// <summary>
        /// Asks the steel element list for the bar numbers of each bracing type and wraps each
        /// number in a DM2008ConcentricBracing of that type.
        /// </summary>
        private void InitializeConcentricBracingList(Autodesk.REX.Framework.IREXProgress Progress)
        {
            SteelElementList steelElementList = new SteelElementList(this.robotApp, Progress);

            List<int> passingBarsXConcentricBracings = steelElementList.ToRobotSelection(DM2008SteelElementType.X_CONCENTRIC_BRACINGS, Progress);
            List<int> passingBarsVConcentricBracings = steelElementList.ToRobotSelection(DM2008SteelElementType.V_CONCENTRIC_BRACINGS, Progress);
            List<int> passingBarsDiagonalConcentricBracings = steelElementList.ToRobotSelection(DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS, Progress);

            xConcentricBracingList = new List<DM2008ConcentricBracing>();
            foreach (int barNumber in passingBarsXConcentricBracings)
            {
                this.xConcentricBracingList.Add(new DM2008ConcentricBracing(robotApp, barNumber, directionTolerance, DM2008SteelElementType.X_CONCENTRIC_BRACINGS,
                    this.slvCombinationList, this.ductilityClass, this.schema, this.messageManager));
            }

            vConcentricBracingList = new List<DM2008ConcentricBracing>();
            foreach (int barNumber in passingBarsVConcentricBracings)
            {
                this.vConcentricBracingList.Add(new DM2008ConcentricBracing(robotApp, barNumber, directionTolerance, DM2008SteelElementType.V_CONCENTRIC_BRACINGS,
                    this.slvCombinationList, this.ductilityClass, this.schema, this.messageManager));
            }

            diagonalConcentricBracingList = new List<DM2008ConcentricBracing>();
            foreach (int barNumber in passingBarsDiagonalConcentricBracings)
            {
                this.diagonalConcentricBracingList.Add(new DM2008ConcentricBracing(robotApp, barNumber, directionTolerance, DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS,
                    this.slvCombinationList, this.ductilityClass, this.schema, this.messageManager));
            }
        }
        /// <summary>
        /// Warns about, and removes, every bar whose section type is II_SECTION or OTHER_SECTION,
        /// then shows any manager text in a warning box. The manager is cleared first, so messages
        /// recorded earlier are lost.
        /// </summary>
        private void ControlList(BarMessageManager barMessageManger)
        {
            barMessageManger.Clear();

            // i is the slot being inspected. After a removal, j is set so that the loop's j++
            // brings it back to i, and the item that slid into slot i is tested next. Example with
            // [A bad, B good]: A is removed and B moves to slot 0 and is tested at j = 0. B is
            // kept, i becomes 1, and j = 1 ends the loop.
            int i = 0;
            for (int j = 0; j < xConcentricBracingList.Count; j++)
            {
                if (xConcentricBracingList[i].GetSection.GetSectionType == SectionType.II_SECTION ||
                    xConcentricBracingList[i].GetSection.GetSectionType == SectionType.OTHER_SECTION)
                {
                    barMessageManger.AddWarning(xConcentricBracingList[i].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    xConcentricBracingList.RemoveAt(i);
                    j = i - 1;
                }
                else
                    i += 1;
            }

            i = 0;
            for (int j = 0; j < vConcentricBracingList.Count; j++)
            { 
                if (vConcentricBracingList[i].GetSection.GetSectionType == SectionType.II_SECTION ||
                    vConcentricBracingList[i].GetSection.GetSectionType == SectionType.OTHER_SECTION)
                {
                    barMessageManger.AddWarning(vConcentricBracingList[i].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    vConcentricBracingList.RemoveAt(i);
                    j = i - 1;
                }
                else
                    i += 1;
            }

            i = 0;
            for (int j = 0; j < diagonalConcentricBracingList.Count; j++)
            {
                if (diagonalConcentricBracingList[i].GetSection.GetSectionType == SectionType.II_SECTION ||
                    diagonalConcentricBracingList[i].GetSection.GetSectionType == SectionType.OTHER_SECTION)
                {
                    barMessageManger.AddWarning(diagonalConcentricBracingList[i].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    diagonalConcentricBracingList.RemoveAt(i);
                    j = i - 1;
                }
                else
                    i += 1;
            }


            // This reads the field, and both call sites pass that field as the parameter, so the
            // box includes the warnings just added.
            string formattedErrorMessage = messageManager.ToString(robotApp);
            if (formattedErrorMessage != "")
            {
                System.Windows.Forms.MessageBox.Show(formattedErrorMessage, Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region "Verifications"
        /// <summary>
        /// Resets the flags to true and lets each stage lower them. The storeyList parameter, not
        /// the field, decides the storey rule and receives the areas, while the per-bracing checks
        /// use the field's storey count.
        /// </summary>
        public void CheckConcentricBracings(int numOfPtsDivision, StoreyList storeyList, bool checkBracings, bool checkStoreys, double directionTolerance, Autodesk.REX.Framework.IREXProgress Progress, bool considerSign)
        {
            this.allVerified = true;
            this.omegaVerified = true;
            bool moreThantTwoStoreys = storeyList.MoreThanTwoStoreys;
            this.omegaResultList = new List<OmegaResult>();
            this.directionTolerance = directionTolerance;

            bool xConcentricBracingsVerified = true;
            bool vConcentricBracingsVerified = true;
            bool diagonalConcentricBracingsVerified = true;
            this.storeysVerified = true;

            // When checkBracings is false, no omega results are built: the list stays empty and
            // omegaVerified stays true.
            if (checkBracings)
            {
                // An empty list is skipped and counts as verified.
                if (this.xConcentricBracingList.Count > 0)
                {

                    xConcentricBracingsVerified = CheckConcentricBracingsList(numOfPtsDivision, this.xConcentricBracingList, directionTolerance, Progress);

                }
                if (this.vConcentricBracingList.Count > 0)
                {
                    vConcentricBracingsVerified = CheckConcentricBracingsList(numOfPtsDivision, this.vConcentricBracingList, directionTolerance, Progress);
                }
                if (this.diagonalConcentricBracingList.Count > 0)
                {
                    diagonalConcentricBracingsVerified = CheckConcentricBracingsList(numOfPtsDivision, this.diagonalConcentricBracingList, directionTolerance, Progress);
                }

                //Omega check
                SetOmegaResults(numOfPtsDivision, considerSign);
            }

            // The storey check needs both the flag and more than two storeys; otherwise
            // storeysVerified stays true.
            if (checkStoreys && moreThantTwoStoreys)
            {
                // Bracing properties are computed here only when this call did not run the bracing
                // checks.
                if (!checkBracings)
                {
                    InitializeBracingsProperties(Progress);
                }
                // Areas are computed from all three lists after any filtering done by ControlList.
                storeyList.CalculateAreas(xConcentricBracingList, vConcentricBracingList, diagonalConcentricBracingList);

                storeysVerified = storeyList.StoreysVerified;
            }

            // A failure in any one stage fails the whole verification.
            allVerified = xConcentricBracingsVerified && vConcentricBracingsVerified && diagonalConcentricBracingsVerified && omegaVerified && storeysVerified;
        }

        /// <summary>
        /// Computes bracing properties for all three lists, with one progress counter running
        /// across them. ControlList runs first again, which clears the message manager and may drop
        /// bars.
        /// </summary>
        private void InitializeBracingsProperties(Autodesk.REX.Framework.IREXProgress Progress)
        {
            Progress.Header = Title_Concentric_Bracings_Verifications;
            Progress.Text = Progress_Check_Bracings;

            int BarsSelectedCount = xConcentricBracingList.Count + vConcentricBracingList.Count + diagonalConcentricBracingList.Count;

            Progress.Steps = BarsSelectedCount;

            Progress.Position = 0;
            Progress.Show(BarsSelectedCount);

            // Progress refreshes about every 1/300 of the bars, but at most once every 10 bars.
            // For example, 6000 bars gives a step of 20, while 1000 bars gives 3, which is raised
            // to 10.
            int progressStepBar = BarsSelectedCount / 300;
            progressStepBar = Math.Max(progressStepBar, 10);

            int progressStepOfsset = progressStepBar;
            int i = 0;
            ControlList(messageManager);
            foreach (DM2008ConcentricBracing dm2008Bracing in xConcentricBracingList)
            {
                dm2008Bracing.CalculateBracingProperties(this.slvCombinationList, directionTolerance);

                // With a step of 10, updates happen at i = 11, 21, 31 and so on.
                if (i > progressStepOfsset)
                {
                    Progress.Position = i;
                    Progress.Step(i.ToString() + "/" + BarsSelectedCount.ToString());
                    Progress.Text = i.ToString() + "/" + BarsSelectedCount.ToString();
                    progressStepOfsset += progressStepBar;
                }

                i++;
            }

            foreach (DM2008ConcentricBracing dm2008Bracing in vConcentricBracingList)
            {
                dm2008Bracing.CalculateBracingProperties(this.slvCombinationList, directionTolerance);

                if (i > progressStepOfsset)
                {
                    Progress.Position = i;
                    Progress.Step(i.ToString() + "/" + BarsSelectedCount.ToString());
                    Progress.Text = i.ToString() + "/" + BarsSelectedCount.ToString();
                    progressStepOfsset += progressStepBar;
                }

                i++;
            }

            foreach (DM2008ConcentricBracing dm2008Bracing in diagonalConcentricBracingList)
            {
                dm2008Bracing.CalculateBracingProperties(this.slvCombinationList, directionTolerance);

                if (i > progressStepOfsset)
                {
                    Progress.Position = i;
                    Progress.Step(i.ToString() + "/" + BarsSelectedCount.ToString());
                    Progress.Text = i.ToString() + "/" + BarsSelectedCount.ToString();
                    progressStepOfsset += progressStepBar;
                }

                i++;
            }

            Progress.Hide();
        }

        /// <summary>
        /// Runs each bracing's own check and returns false if any bracing ends unverified. Every
        /// bracing is still checked after a failure.
        /// </summary>
        private bool CheckConcentricBracingsList(int numOfPtsDivision,
            List<DM2008ConcentricBracing> concentricBracing, double directionTolerance, Autodesk.REX.Framework.IREXProgress Progress)
        {
            Progress.Header = Title_Concentric_Bracings_Verifications;
            Progress.Text = Progress_Check_Bracings;

            Progress.Steps = concentricBracing.Count;

            Progress.Position = 0;
            Progress.Show(concentricBracing.Count);

            int step = 1;
            bool allVerifiedReturn = true;
            foreach (DM2008ConcentricBracing dm2008Bracing in concentricBracing)
            {
                // The storey rule passed to each bracing comes from the field, not from the list
                // given to CheckConcentricBracings.
                dm2008Bracing.CheckConcentricBracings(this.slvCombinationList, numOfPtsDivision, storeyList.MoreThanTwoStoreys, directionTolerance);

                if (!dm2008Bracing.Verified)
                {
                    allVerifiedReturn = false;
                }

                // The position advances by one per bracing, so it ends at the list count.
                Progress.Position = step;
                step++;
            }

            Progress.Hide();

            return allVerifiedReturn;
        }

        /// <summary>
        /// Builds one omega result per selected combination from all three lists and records the
        /// largest delta percent. It can only lower omegaVerified, so it relies on
        /// CheckConcentricBracings having set the flag to true.
        /// </summary>
        private void SetOmegaResults(int numOfPtsDivision, bool considerSign)
        {
            this.omegaResultList = new List<OmegaResult>();
            maxDeltaOmegaPercent = 0;

            OmegaResult omegaResult = null;
            foreach (DM2008SLVCombinations.SLV.SLVCombination slvCombination in slvCombinationList)
            {
                // Unselected combinations get no omega result, so they never reach the report or
                // the verdict.
                if (slvCombination.selected)
                {
                    omegaResult = new OmegaResult(slvCombination);
                    omegaResult.CalculateOmegaResults(
                        this.xConcentricBracingList, this.vConcentricBracingList, this.diagonalConcentricBracingList, numOfPtsDivision, considerSign);
                    this.omegaResultList.Add(omegaResult);

                    if (omegaResult.GetDeltaPercent> maxDeltaOmegaPercent)
                    {
                        maxDeltaOmegaPercent = omegaResult.GetDeltaPercent;
                    }
                }
            }

            // One failed result decides the outcome, so the loop stops there.
            foreach (OmegaResult omegaResult2 in omegaResultList)
            {
                if (!omegaResult2.Verified)
                {
                    this.omegaVerified = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the omega summary. Each combination with bracings gets a row in a 7-column table;
        /// each combination without bracings gets a line of text naming it.
        /// </summary>
        public void CreateOmegaNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {
            Doc.NumberedHeaders = true;

            IXHTMLElement documentBody = Doc.Body;
            documentBody.AddHeader(1, Title_omega).AddAttribute("align", "center");
            documentBody.AddLineBreak();

            IXHTMLElement documentBodyQuote1 = documentBody.AddBlockquote("");
            documentBodyQuote1.AddText(Message_Bracings_Omega + " ");
            documentBodyQuote1.AddSymbol("DW");
            documentBodyQuote1.AddText(" <= 25%.");

            documentBodyQuote1.AddLineBreak();
            documentBodyQuote1.AddLineBreak();
            documentBodyQuote1.AddLineBreak();

            XHTMLTable omegaTable = documentBodyQuote1.AddTable();
            omegaTable.Columns = 7;
            omegaTable.AddRow();
            omegaTable.Cell[1, 1].AddText(Column_Combination);
            omegaTable.Cell[1, 2].AddSymbol("W");
            omegaTable.Cell[1, 2].AddSubscript("min");
            omegaTable.Cell[1, 3].AddText(Texts.COLUMN_member);
            omegaTable.Cell[1, 4].AddSymbol("W");
            omegaTable.Cell[1, 4].AddSubscript("max");
            omegaTable.Cell[1, 5].AddText(Texts.COLUMN_member);
            omegaTable.Cell[1, 6].AddText("% ");
            omegaTable.Cell[1, 6].AddSymbol("DW");
            omegaTable.Cell[1, 7].AddText(Texts.COLUMN_Status);

            // row goes up only for the combinations that get a row, so it matches the row just added.
            int row = 2;
            foreach (OmegaResult result in omegaResultList)
            {
                if (result.BracingsCount > 0)
                {
                    result.CreateNotesOmegaVerification(omegaTable, row, rexUnits);
                    row++;
                }
                else
                {
                    // These combinations add no table row, so row is not advanced for them.
                    documentBodyQuote1.AddText(Omega_Bracing_Not_Present + result.CombinationName + "\r\n");
                    documentBodyQuote1.AddLineBreak();
                }
            }

            omegaTable.AutoFormat(ROHTMLTableFormats.TopShadowDbl);
        }

        /// <summary>
        /// Splits the combinations the same way as the summary, but each one with bracings writes
        /// detailed notes that use the storey list.
        /// </summary>
        public void CreateDetailedOmegaNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {
            Doc.NumberedHeaders = true;

            IXHTMLElement documentBody = Doc.Body;
            documentBody.AddHeader(1, Title_omega).AddAttribute("align", "center");
            documentBody.AddLineBreak();

            IXHTMLElement documentBodyQuote1 = documentBody.AddBlockquote("");

            string imagesPath = PathFunctions.GetImagesPath();

            foreach (OmegaResult result in omegaResultList)
            {
                if (result.BracingsCount > 0)
                {
                    documentBodyQuote1.AddLineBreak();
                    result.CreateDetailedNotesOmega(documentBodyQuote1, storeyList, rexUnits);
                    documentBodyQuote1.AddLineBreak();
                }
                else
                {
                    documentBodyQuote1.AddText(Omega_Bracing_Not_Present + result.CombinationName + "\r\n");
                    documentBodyQuote1.AddLineBreak();
                }
            }
        }

        /// <summary>
        /// A three-column table with one header row and two data rows: ductility class and storey
        /// count. Any ductility type other than CDA prints as CD"B".
        /// </summary>
        public void CreateNotesStructure(IXHTMLDocument Doc)
        {
            IXHTMLElement documentBody = Doc.Body;
            documentBody.AddHeader(1, Title_Structure_Information).AddAttribute("align", "center");
            documentBody.AddLineBreak();

            IXHTMLElement documentBodyQuote1 = documentBody.AddBlockquote("");

            XHTMLTable structureTable = documentBodyQuote1.AddTable();
            structureTable.Columns = 3;
            structureTable.AddRow();
            structureTable.Cell[1, 1].AddText(Column_Symbol);
            structureTable.Cell[1, 2].AddText(Column_Value);
            structureTable.Cell[1, 3].AddText(Column_Paragraph);
            int tableIndex = 2;
            
            structureTable.AddRow();
            structureTable.Cell[tableIndex, 1].AddText(Ductility_class);
            // The paragraph reference is fixed text; the storey row leaves its reference cell
            // empty.
            structureTable.Cell[tableIndex, 2].AddText(ductilityClass.ductilityType == DM2008DuctilityType.CDA ? "CD\"A\"" : "CD\"B\"");
            structureTable.Cell[tableIndex, 3].AddText("Tab. 7.5.III");
            tableIndex++;
            
            structureTable.AddRow();
            structureTable.Cell[tableIndex, 1].AddText(Texts.Storeys);
            structureTable.Cell[tableIndex, 2].AddText(storeyList.Count.ToString());
            structureTable.Cell[tableIndex, 3].AddText("");
            tableIndex++;

            structureTable.AutoFormat(ROHTMLTableFormats.TopShadowDbl);
            documentBodyQuote1.AddLineBreak();
        }

        /// <summary>
        /// Writes one table row per bracing: the X list first, then V, then diagonal. Row numbers
        /// run on across the three lists, and each row is added here before AddBracingNote fills
        /// it.
        /// </summary>
        public void CreateBracingNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {
            IXHTMLElement documentBody = Doc.Body;
            documentBody.AddHeader(1, Title_Bracing_Slenderness_Verification).AddAttribute("align", "center");
            documentBody.AddLineBreak();

            IXHTMLElement documentBodyQuote1 = documentBody.AddBlockquote("");
            documentBodyQuote1.AddText(Message_XBracings + " ");
            // The heading text states the accepted range as 1,3 to 2,0, using comma decimals.
            documentBodyQuote1.AddText("1,3 <= ");
            documentBodyQuote1.AddSymbol("l");
            documentBodyQuote1.AddText(" <= 2,0. ");
            documentBodyQuote1.AddText(Message_Diagonal_Bracings);

            documentBodyQuote1.AddLineBreak();
            documentBodyQuote1.AddLineBreak();

            XHTMLTable bracingsTable = documentBodyQuote1.AddTable();
            bracingsTable.Columns = 8;
            bracingsTable.AddRow();
            bracingsTable.Cell[1, 1].AddText(Texts.COLUMN_member);
            bracingsTable.Cell[1, 2].AddText(COLUMN_element_section);
            bracingsTable.Cell[1, 3].AddText(COLUMN_element_section_class);
            bracingsTable.Cell[1, 4].AddText(COLUMN_element_type);
            bracingsTable.Cell[1, 5].AddText(Texts.COLUMN_element_material);
            bracingsTable.Cell[1, 6].AddSymbol("l");
            bracingsTable.Cell[1, 6].AddSubscript("y");
            bracingsTable.Cell[1, 7].AddSymbol("l");
            bracingsTable.Cell[1, 7].AddSubscript("z");
            bracingsTable.Cell[1, 8].AddText(Texts.COLUMN_Status);

            int row = 2;

            string imagesPath = PathFunctions.GetImagesPath();

            // The row is added before the note call so that index row exists when AddBracingNote
            // writes into it.
            foreach (DM2008ConcentricBracing dm2008Bracing in xConcentricBracingList)
            {
                bracingsTable.AddRow();
                dm2008Bracing.AddBracingNote(bracingsTable, row, rexUnits);
                row++;
            }

            foreach (DM2008ConcentricBracing dm2008Bracing in vConcentricBracingList)
            {
                bracingsTable.AddRow();
                dm2008Bracing.AddBracingNote(bracingsTable, row, rexUnits);
                row++;
            }

            foreach (DM2008ConcentricBracing dm2008Bracing in diagonalConcentricBracingList)
            {
                bracingsTable.AddRow();
                dm2008Bracing.AddBracingNote(bracingsTable, row, rexUnits);
                row++;
            }

            bracingsTable.AutoFormat(ROHTMLTableFormats.TopShadowDbl);
            documentBodyQuote1.AddLineBreak();
        }
        #endregion
        #endregion
    }
}
