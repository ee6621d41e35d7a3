/*
 * Collects the steel bars of the requested concentric-bracing element types from the Robot model
 * and wraps each in a DM2008ConcentricBracingElement. Bars whose section type is II_SECTION or
 * OTHER_SECTION are dropped with a warning, and each remaining element runs its own check against
 * a list of OmegaResult values before writing HTML report notes. OmegaResult works per SLV
 * combination: it gathers the axial demand Ned and the plastic resistance Nplrd of the eligible
 * bracings and derives omega = |Nplrd / Ned| for each. It then checks that the spread between the
 * largest and smallest omega stays within 25 percent, keeping the per-bracing data in four
 * index-aligned lists that the note tables read back in the same order. The element checks run
 * only when the given DM2008ConcentricBracingVerifications reports Verified.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RobotOM;
using Autodesk.REX.Framework;
using ROHTMLLib;
using REX.Common;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.Resources.Strings;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.DM2008GlobalCostants;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{

    /// <summary>
    /// Owns the element list and one set of helper objects (ductility class, storey list, schema,
    /// message manager) that is passed to every element it creates, so all elements share the same
    /// instances.
    /// </summary>
    public class DM2008ConcentricElementVerifications
    {
        private readonly RobotApplication robotApp;
        /// <summary>
        /// Starts false and is set true only by CheckElementList; a failed bracing-level check or
        /// any failing checked element sets it back to false.
        /// </summary>
        private bool allVerified;
        private List<DM2008ConcentricBracingElement> elementList;
        private readonly DuctilityClass ductilityClass;
        private readonly StoreyList storeyList;
        private readonly DM2008RobotSchema schema;
        private readonly BarMessageManager messageManager;

        public List<DM2008ConcentricBracingElement> ElementList { get => elementList; }
        public bool Verified { get => allVerified; }
        public int ElementCount { get => elementList.Count; }
        /// <summary>
        /// Rebuilt from the shared message manager each time it is read, so it shows whatever the
        /// manager holds at that moment.
        /// </summary>
        public string Warnings { get => messageManager.ToString(robotApp); }

        /// <summary>
        /// Order matters: the helpers must exist before InitializeElementList because each element
        /// receives them, and ControlList runs last so unsupported sections are removed before any
        /// caller reads ElementList.
        /// </summary>
        public DM2008ConcentricElementVerifications(RobotApplication robotApp, List<DM2008SteelElementType> elementTypes, SLVCombinationsList slvCombinations, IREXProgress Progress)
        {
            this.robotApp = robotApp;
            this.ductilityClass = new DuctilityClass(robotApp);
            this.storeyList = new StoreyList(robotApp);
            this.schema = new DM2008RobotSchema(robotApp);
            this.messageManager = new BarMessageManager();

            allVerified = false;

            InitializeElementList(slvCombinations, Progress, elementTypes);
            ControlList(messageManager);
        }

        private void InitializeElementList(SLVCombinationsList slvCombinations, IREXProgress Progress, List<DM2008SteelElementType> elementTypes)
        {
            // For each requested type, SteelElementList turns the type into Robot bar numbers and
            // every number becomes one element, so a bar returned for two types yields two
            // elements.
            SteelElementList steelElementList = new SteelElementList(robotApp, Progress);
            List<int> barRobotNumbers = new List<int>();
            elementList = new List<DM2008ConcentricBracingElement>();

            foreach (DM2008SteelElementType type in elementTypes)
            {
                // Show is called again on each pass with the number of types, before the bars of
                // that type are read.
                Progress.Show(elementTypes.Count);
                barRobotNumbers = steelElementList.ToRobotSelection(type, Progress);
                foreach (int barRobotNumber in barRobotNumbers)
                {
                    elementList.Add(new DM2008ConcentricBracingElement(robotApp, barRobotNumber, type, slvCombinations, messageManager, schema, ductilityClass, storeyList));
                }
            }
        }

        private void ControlList(BarMessageManager barMessageManger)
        {
            // Clearing first discards any earlier messages in the shared manager, so afterwards it
            // holds only the warnings raised by this pass.
            barMessageManger.Clear();
            // index is the read position in the shrinking list and i is reset to follow it.
            // Example with [A (II_SECTION), B]: A is removed and i becomes -1, the loop step makes
            // it 0, B is read at index 0 and kept, index becomes 1, and the loop ends because i
            // reaches the new Count of 1.
            int index = 0;

            for (int i = 0; i < elementList.Count; i++)
            {
                if (elementList[index].GetSection.GetSectionType == DM2008Section.SectionType.II_SECTION ||
                    elementList[index].GetSection.GetSectionType == DM2008Section.SectionType.OTHER_SECTION)
                {
                    barMessageManger.AddWarning(elementList[index].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    elementList.RemoveAt(index);
                    i = index - 1;

                }
                else
                {
                    index++;
                }
            }

            // The warning box appears only when the manager produces non-empty text, so a pass
            // that removes no bars stays silent.
            string errors = messageManager.ToString(robotApp);
            if (errors != "")
            {
                MessageBox.Show(errors, Texts.Warnings, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// Re-runs the section filter before checking. When the bracing-level check passed but the
        /// list is empty, nothing runs and Verified keeps its previous value.
        /// </summary>
        public void CheckElements(int numOfPtsDivision, DM2008ConcentricBracingVerifications concentricBracingVerification, IREXProgress Progress, SLVCombinationsList slvCombinationsList)
        {
            ControlList(messageManager);

            if (concentricBracingVerification.Verified)
            {
                if (elementList.Count > 0)
                {
                    CheckElementList(numOfPtsDivision, elementList, concentricBracingVerification.GetOmegaResultList, Progress, slvCombinationsList);
                }
            }
            else
            {
                allVerified = false;

                MessageBox.Show(Texts.Warning_Concentric_bracing_not_verified,
                        Texts.MessageBox_Caption_Warnings,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
            }
        }

        private void CheckElementList(int numOfPtsDivision, List<DM2008ConcentricBracingElement> elementList, List<OmegaResult> omegaResultList, IREXProgress Progress, SLVCombinationsList slvCombinationsList)
        {
            Progress.Show(elementList.Count);
            Progress.Header = Texts.Title_Concentric_Bracings_Verifications;
            Progress.Text = "";
            Progress.Steps = elementList.Count;
            Progress.Position = 0;

            // Starts true and only ever goes false. Elements with ToBeChecked false are skipped
            // and never affect the result, but they still advance the progress counter, which runs
            // from 1 to Count.
            allVerified = true;
            int index = 1;
            foreach (DM2008ConcentricBracingElement element in elementList)
            {
                if (element.ToBeChecked == true)
                {
                    element.CheckElement(omegaResultList, numOfPtsDivision, slvCombinationsList);

                    if (element.Verified == false)
                    {
                        allVerified = false;
                    }
                }
                Progress.Text = index.ToString() + "/" + elementList.Count.ToString();
                Progress.Position = index++;
            }

            Progress.Hide();
        }

        /// <summary>
        /// Row 1 holds the combination label and the omega-min symbol, and data rows start at 2.
        /// Combinations whose omegaMin is not positive add no row, so index advances only when a
        /// row is written.
        /// </summary>
        private void CreateOmegaTable(IXHTMLElement poem, List<OmegaResult> omegaResultList)
        {
            IXHTMLTable table = poem.AddTable();
            table.Columns = 2;
            table.AddRow();

            table.get_Cell(1, 1).AddText(Texts.Column_Combination);
            table.get_Cell(1, 2).AddSymbol("W");
            table.get_Cell(1, 2).AddSubscript("min");
            int index = 2;

            foreach (OmegaResult omegaResult in omegaResultList)
            {
                if (omegaResult.ElementVerificationNecessary)
                {
                    table.AddRow();
                    table.get_Cell(index, 1).AddText(omegaResult.GetSLVCombination.GetCombinationName);
                    table.get_Cell(index, 2).AddText(string.Format("{0:0.00}", omegaResult.GetOmegaMin));
                    index++;
                }
            }
            table.AutoFormat(ROHTMLTableFormats.RohtmlTblFmtTable8);

        }

        /// <summary>
        /// Writes one centred title and a blockquote. Then, for each element to be checked, it
        /// writes the compression notes followed by the tension notes, each ending with a line
        /// break.
        /// </summary>
        public void CreateElementsNotes(IXHTMLDocument Doc, string title, REXUnits rexUnits)
        {
            IXHTMLElement generalBody = Doc.Body;

            IXHTMLElement header = generalBody.AddHeader(1, title);
            header.AddAttribute("align", "center");
            generalBody.AddLineBreak();
            IXHTMLElement poem = generalBody.AddBlockquote("");
            string imagesPath = PathFunctions.GetImagesPath();

            foreach (DM2008ConcentricBracingElement element in elementList)
            {
                if (element.ToBeChecked == true)
                {
                    element.CreateNotesCompressionResults(poem, rexUnits);
                    poem.AddLineBreak();
                    element.CreateNotesTensionResults(poem, rexUnits);
                    poem.AddLineBreak();
                }

            }
        }
    }

    /// <summary>
    /// Holds the omega check for one SLV combination; CalculateOmegaResults must run before the
    /// note methods, because they read the lists and extremes it fills.
    /// </summary>
    public class OmegaResult
    {
        private SLVCombination slvCombination;
        private List<DM2008ConcentricBracing> concentricBracings;

        /// <summary>
        /// NedList, NplrdList and omegaList are aligned with concentricBracings by index: entry k
        /// of each list belongs to the k-th bracing added.
        /// </summary>
        private List<double> NedList;
        private List<double> NplrdList;
        private List<double> omegaList;
        private bool verified;
        private double deltaPercent;
        private double omegaMin;
        private double omegaMax;
        /// <summary>
        /// Bar numbers of the bracings that set omegaMin and omegaMax; they keep their previous
        /// values (0 before any calculation) when no bracing qualifies.
        /// </summary>
        private int barNumberOmegaMin;
        private int barNumberOmegaMax;
        public SLVCombination GetSLVCombination { get => slvCombination; }
        public List<double> GetNedList { get => NedList; }
        public List<double> GetNplrdList { get => NplrdList; }
        public List<double> GetomegaList { get => omegaList; }
        public bool Verified { get => verified; }
        public int BracingsCount { get => concentricBracings.Count; }
        public string CombinationName { get => slvCombination.GetCombinationName; }
        /// <summary>
        /// Reads false before CalculateOmegaResults has run, since omegaMin is then 0. After it has
        /// run, it is false only when some added bracing has omega 0.
        /// </summary>
        public bool ElementVerificationNecessary { get => omegaMin > 0; }

        public double GetOmegaMin { get => omegaMin; }
        public double GetDeltaPercent { get => deltaPercent; }

        public OmegaResult(SLVCombination slvCombination)
        {
            this.slvCombination = slvCombination;
            verified = false;
            deltaPercent = 0;

            InitializeList();
        }

        private void InitializeList()
        {
            concentricBracings = new List<DM2008ConcentricBracing>();

            NedList = new List<double>();
            NplrdList = new List<double>();
            omegaList = new List<double>();
        }

        private void ClearList()
        {
            concentricBracings.Clear();

            NedList.Clear();
            NplrdList.Clear();
            omegaList.Clear();
        }

        /// <summary>
        /// Recomputes from scratch: the lists are cleared, omegaMax is reset to 0 and omegaMin to
        /// double.MaxValue so the first qualifying omega sets both. X, V and diagonal bracings are
        /// added in that order, which fixes the row order of the note tables.
        /// </summary>
        public void CalculateOmegaResults(List<DM2008ConcentricBracing> xConcentricBracingList, List<DM2008ConcentricBracing> vConcentricBracingList, List<DM2008ConcentricBracing> diagonalConcentricBracingList, int numOfPtsDivision, bool considerSign)
        {
            ClearList();
            omegaMax = 0;
            omegaMin = double.MaxValue;

            foreach (DM2008ConcentricBracing concentricBracing in xConcentricBracingList)
            {
                AddConcentricBracing(concentricBracing, numOfPtsDivision, considerSign);
            }
            foreach (DM2008ConcentricBracing concentricBracing in vConcentricBracingList)
            {
                AddConcentricBracing(concentricBracing, numOfPtsDivision, considerSign);
            }
            foreach (DM2008ConcentricBracing concentricBracing in diagonalConcentricBracingList)
            {
                AddConcentricBracing(concentricBracing, numOfPtsDivision, considerSign);
            }

            if (omegaList.Count > 0)
            {
                if (omegaMax > 1)
                {
                    // Spread relative to the smallest omega. Example: omegaMin 1.20 and omegaMax
                    // 1.44 give |0.24 / 1.20| * 100 = 20, which passes the 25 percent limit; 1.20
                    // and 1.56 give 30 and fail.
                    deltaPercent = Math.Abs((omegaMax - omegaMin) / omegaMin) * 100;
                }
                else
                {
                    // If no omega exceeds 1, deltaPercent is set to double.MaxValue so the
                    // comparison below fails.
                    deltaPercent = double.MaxValue;
                }

                if (deltaPercent <= 25)
                {
                    verified = true;
                }
                else
                {
                    verified = false;
                }
            }
            else
            {
                // With no qualifying bracing the combination counts as verified with zero spread.
                verified = true;
                deltaPercent = 0;
            }

        }

        private void AddConcentricBracing(DM2008ConcentricBracing concentricBracing, int numOfPtsDivision, bool considerSign)
        {
            // Ned is computed for every bracing, even those later excluded, because the inclusion
            // rule for non-V bracings depends on its sign.
            double Ned = CalculateNed(concentricBracing, numOfPtsDivision);

            if (MustBeConsideredInOmegaCalculation(concentricBracing, Ned, considerSign))
            {
                concentricBracings.Add(concentricBracing);

                NedList.Add(Ned);
                double Nplrd = concentricBracing.Section.Nplrd(concentricBracing.Material.Fyk, slvCombination.IsExceptional);
                NplrdList.Add(Nplrd);

                double omega = 0;
                // Any |Ned| within GENERIC_ACTIONS_TOL gets omega = double.MaxValue instead of a
                // ratio with a near-zero divisor. Example: Nplrd 500000 and Ned -400000 give omega
                // 1.25.
                if (Math.Abs(Ned) > ActionsCostants.GENERIC_ACTIONS_TOL)
                {
                    omega = Math.Abs(Nplrd / Ned);
                }
                else
                {
                    omega = double.MaxValue;
                }

                omegaList.Add(omega);

                // Both comparisons run for every omega, so the first added bracing sets both
                // extremes and their bar numbers.
                if (omega > omegaMax)
                {
                    omegaMax = omega;
                    barNumberOmegaMax = concentricBracing.BarNumber;
                }
                if (omega < omegaMin)
                {
                    omegaMin = omega;
                    barNumberOmegaMin = concentricBracing.BarNumber;
                }
            }

        }

        /// <summary>
        /// The combination is cast to its concrete type by combinationType: CODE means
        /// SLVCodeCombination, anything else SLVManualCombination. V bracings take the largest
        /// absolute axial force N, while X and diagonal bracings take GetMaxNtension, both sampled
        /// with numOfPtsDivision.
        /// </summary>
        private double CalculateNed(DM2008ConcentricBracing concentricBracing, int numOfPtsDivision)
        {
            SLVManualCombination manualSLVcombination = null;
            SLVCodeCombination codeSLVcombination;

            int barNumber = concentricBracing.BarNumber;
            double Ned = 0;

            if (slvCombination.combinationType == CombinationType.CODE)
            {
                codeSLVcombination = (SLVCodeCombination)slvCombination;
                if (concentricBracing.BracingType == DM2008SteelElementType.V_CONCENTRIC_BRACINGS)
                {
                    Ned = codeSLVcombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, ActionType.N);
                }
                else
                {
                    Ned = codeSLVcombination.GetMaxNtension(barNumber, numOfPtsDivision);
                }
            }
            else
            {
                manualSLVcombination = (SLVManualCombination)slvCombination;
                if (concentricBracing.BracingType == DM2008SteelElementType.V_CONCENTRIC_BRACINGS)
                {
                    Ned = manualSLVcombination.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, ActionType.N);
                }
                else
                {
                    Ned = manualSLVcombination.GetMaxNtension(barNumber, numOfPtsDivision);
                }
            }

            return Ned;
        }

        /// <summary>
        /// Inactive bracings are never included and V bracings always are. For other bracings a
        /// negative Ned is always included, while a Ned of zero or more is included only when
        /// considerSign is false.
        /// </summary>
        private bool MustBeConsideredInOmegaCalculation(DM2008ConcentricBracing concentricBracing, double Ned, bool considerSign)
        {
            if (!concentricBracing.IsActiveInOmegaCalculations)
            {
                return false;
            }

            if (concentricBracing.BracingType == DM2008SteelElementType.V_CONCENTRIC_BRACINGS)
            {
                return true;
            }
            else
            {
                if (Ned >= 0)
                {
                    if (!considerSign)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Writes one row per included bracing, following the index-aligned lists, with forces
        /// printed as plain two-decimal numbers under an [N] label. CreateDetailedNotesOmega builds
        /// the same layout but formats the values through the report units.
        /// </summary>
        public IXHTMLTable CreateNotesOmega(IXHTMLElement poem, StoreyList storeyList)
        {
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 8;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.Column_Combination);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_element_num);
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_omega_active);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_element_type);
            table.get_Cell(1, 5).AddText(Texts.COLUMN_element_storey);
            table.get_Cell(1, 6).AddText("N");
            table.get_Cell(1, 6).AddSubscript("ed");
            table.get_Cell(1, 6).AddText(" [N]");
            table.get_Cell(1, 7).AddText("N");
            table.get_Cell(1, 7).AddSubscript("pl,rd");
            table.get_Cell(1, 7).AddText(" [N]");
            table.get_Cell(1, 8).AddSymbol("W");
            int rowIndex = 2;
            int listIndex = 0;

            foreach (DM2008ConcentricBracing bracing in concentricBracings)
            {
                table.AddRow();
                table.get_Cell(rowIndex, 1).AddText(slvCombination.GetCombinationName);
                table.get_Cell(rowIndex, 2).AddText(bracing.BarNumber.ToString());
                table.get_Cell(rowIndex, 3).AddText(bracing.IsActiveInOmegaCalculations ? Texts.Yes : Texts.No);
                table.get_Cell(rowIndex, 4).AddText(ElementTypeFunctions.DM2008ElementTypeToGUIString(bracing.BracingType));
                table.get_Cell(rowIndex, 5).AddText(storeyList.StoreyOfBar(bracing.BarNumber));
                table.get_Cell(rowIndex, 6).AddText(string.Format("{0:0.00}", NedList[listIndex]));
                table.get_Cell(rowIndex, 7).AddText(string.Format("{0:0.00}", NplrdList[listIndex]));
                table.get_Cell(rowIndex, 8).AddText(string.Format("{0:0.00}", omegaList[listIndex]));
                listIndex++;
                rowIndex++;
            }
            table.AutoFormat(ROHTMLTableFormats.RohtmlTblFmtTable8);
            return table;

        }

        /// <summary>
        /// The caller must pass the number of the row that the AddRow here creates. The columns
        /// give omegaMin and its bar, omegaMax and its bar, the percentage spread and a verified
        /// image.
        /// </summary>
        public void CreateNotesOmegaVerification(IXHTMLTable table, int rowIndex, REXUnits rexUnits)
        {
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText(slvCombination.GetCombinationName);
            table.get_Cell(rowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, omegaMin, EUnitType.Other_Coefficient, false));
            table.get_Cell(rowIndex, 3).AddText(barNumberOmegaMin.ToString());
            table.get_Cell(rowIndex, 4).AddText(FormatFunctions.FormatValue(rexUnits, omegaMax, EUnitType.Other_Coefficient, false));
            table.get_Cell(rowIndex, 5).AddText(barNumberOmegaMax.ToString());
            table.get_Cell(rowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, deltaPercent, EUnitType.Other_Coefficient, false));

            ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 7), verified);
        }

        public IXHTMLTable CreateDetailedNotesOmega(IXHTMLElement poem, StoreyList storeyList, REXUnits rexUnits)
        {
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 8;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.Column_Combination);
            table.get_Cell(1, 2).AddText(Texts.COLUMN_element_num);
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_omega_active);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_element_type);
            table.get_Cell(1, 5).AddText(Texts.COLUMN_element_storey);
            table.get_Cell(1, 6).AddText("N");
            table.get_Cell(1, 6).AddSubscript("ed");
            table.get_Cell(1, 7).AddText("N");
            table.get_Cell(1, 7).AddSubscript("pl,rd");
            table.get_Cell(1, 8).AddSymbol("W");
            int rowIndex = 2;
            int listIndex = 0;

            foreach (DM2008ConcentricBracing bracing in concentricBracings)
            {
                table.AddRow();
                table.get_Cell(rowIndex, 1).AddText(slvCombination.GetCombinationName);
                table.get_Cell(rowIndex, 2).AddText(bracing.BarNumber.ToString());
                table.get_Cell(rowIndex, 3).AddText(bracing.IsActiveInOmegaCalculations ? Texts.Yes : Texts.No);
                table.get_Cell(rowIndex, 4).AddText(ElementTypeFunctions.DM2008ElementTypeToGUIString(bracing.BracingType));
                table.get_Cell(rowIndex, 5).AddText(storeyList.StoreyOfBar(bracing.BarNumber));
                table.get_Cell(rowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits, NedList[listIndex], EUnitType.Forces_Force, true));
                table.get_Cell(rowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits, NplrdList[listIndex], EUnitType.Forces_Force, true));
                table.get_Cell(rowIndex, 8).AddText(FormatFunctions.FormatValue(rexUnits, omegaList[listIndex], EUnitType.Other_Coefficient, false));
                listIndex++;
                rowIndex++;
            }
            table.AutoFormat(ROHTMLTableFormats.RohtmlTblFmtTable8);
            return table;
        }

    }

}
