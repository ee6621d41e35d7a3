/*
 * Checks one concentric bracing bar of a Robot model against seismic design rules and reports the
 * results. Per-element settings come from the schema as strings keyed by uniqueId: the omega flag,
 * the buckling factors, the slenderness flag and the rigid-tube flag. The bar's direction and
 * projected area come from its local matrix. CheckConcentricBracings runs these checks in turn:
 * section class against ductility class, the section's own bracing rules, Ned/Nplrd for each
 * selected SLV combination, and slenderness. It stores the verified flag, the per-combination
 * lists, the slenderness values and genericMaxRatio in fields. ToDataGridViewResults, CreateNotes
 * and AddBracingNote only read those fields, so the check must run before them.
 */
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelMaterial;
using DM2008Steel.Resources.Other;
using DM2008Steel.Resources.Strings;
using RobotOM;
using ROHTMLLib;
using System;
using System.Collections.Generic;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    public partial class DM2008ConcentricBracing : GenericBar
    {
        //Private fields
        private DuctilityClass ductilityClass;
        /// <summary>
        /// Source of per-element parameters; each value is read as a string by uniqueId and then
        /// parsed, so a missing or malformed value makes Boolean.Parse or Double.Parse throw.
        /// </summary>
        private DM2008RobotSchema schema;
        private SLVCombinationsList slvCombinationList;
        private DM2008SteelElementType bracingType;
        private bool isARigidTube;
        /// <summary>
        /// Critical loads, buckling lengths and buckling factors; all are filled by
        /// CalculateSlenderness and stay zero until it runs.
        /// </summary>
        private double Ncry, Ncrz, Loy, Loz, factorLoy, factorLoz;
        /// <summary>
        /// Normalized slenderness sqrt(Ax * Fyk / Ncr) about each axis; both the grids and the
        /// notes print these values.
        /// </summary>
        private double landaY, landaZ;
        private Direction direction;
        private double projectedArea;
        /// <summary>
        /// The next four lists run in parallel: entry i in each belongs to the i-th selected SLV
        /// combination.
        /// </summary>
        private List<double> NedTensionCompressionList;
        private List<double> NplrdList;
        private List<double> NedOnNplRdList;
        private List<bool> NedOnNplRdVerifiedList;
        /// <summary>
        /// Position in NedOnNplRdList of the largest ratio; ToDataGridViewResults reads the ratio
        /// at this position.
        /// </summary>
        private int indexMaxNedRatio;
        private bool activeForOmegaCalculations;
        /// <summary>
        /// Largest utilisation found by the resistance and slenderness checks, where a value above
        /// 1 means a limit is exceeded. It is reset to 0 at each CheckConcentricBracings and
        /// printed in the note header.
        /// </summary>
        private double genericMaxRatio;
        //Public Properties
        public IRobotBar GetRobotBar
        {
            // Fetches the bar from the Robot project on every access instead of caching it.
            get { return (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber); }
        }
        public RobotNode GetRobotFirstNode
        {
            get
            {
                // Reads the bar's start node number, then looks that node up in the project's node
                // collection.
                int index = ((IRobotBar)this.robotApp.Project.Structure.Bars.Get(this.barNumber)).StartNode;
                return (RobotNode)this.robotApp.Project.Structure.Nodes.Get(index);
            }
        }
        public RobotNode GetRobotSecondNode
        {
            get
            {
                // Same lookup as the first node, but with the bar's end node number.
                int index = ((IRobotBar)this.robotApp.Project.Structure.Bars.Get(this.barNumber)).EndNode;
                return (RobotNode)this.robotApp.Project.Structure.Nodes.Get(index);
            }
        }
        public Direction GetDirection
        {
            get { return direction; }
        }
        public double ProjectedArea
        {
            get { return projectedArea; }
        }
        public DM2008SteelElementType BracingType
        {
            get { return bracingType; }
        }
        public BarSection Section
        {
            get { return section; }
        }
        public SteelMaterial Material
        {
            get { return material; }
        }
        public bool IsActiveInOmegaCalculations
        {
            get { return activeForOmegaCalculations; }
        }
        /// <summary>
        /// Stores the check context, then reads direction and omega settings; verified stays false
        /// until CheckConcentricBracings runs.
        /// </summary>
        public DM2008ConcentricBracing(RobotApplication robotApp, int barNumber, double directionTolerance, DM2008SteelElementType bracingType, SLVCombinationsList slvCombinationList, DuctilityClass ductilityClass, DM2008RobotSchema schema, BarMessageManager globalMessageManager) : base(robotApp, barNumber, slvCombinationList, bracingType, globalMessageManager)
        {
            this.ductilityClass = ductilityClass;
            this.schema = schema;
            this.slvCombinationList = slvCombinationList;
            verified = false;
            InitializeProperties(barNumber, bracingType, slvCombinationList, globalMessageManager, directionTolerance);
        }
        /// <summary>
        /// Uses the section inherited from the base, since SetDirection needs its area.
        /// </summary>
        private void InitializeProperties(int barNumber, DM2008SteelElementType bracingType, SLVCombinationsList slvCombinations, BarMessageManager globalMessageManager, double directionTolerance)
        {
            this.barNumber = barNumber;
            this.bracingType = bracingType;
            this.messageManager = globalMessageManager;
            //Direction
            SetDirection(directionTolerance);
            //Omega
            activeForOmegaCalculations = true;
            string valueString = "";
            schema.GetElementParameterValue(uniqueId, "OmegaConcActive", ref valueString);
            activeForOmegaCalculations = Boolean.Parse(valueString);
        }
        //Slenderness check
        private void InitializeBetaBucklingValue()
        {
            string valueString = "";
            schema.GetElementParameterValue(uniqueId, "BetaY", ref valueString);
            factorLoy = Double.Parse(valueString);
            valueString = "";
            schema.GetElementParameterValue(uniqueId, "BetaZ", ref valueString);
            factorLoz = Double.Parse(valueString);
        }
        private void CalculateSlenderness()
        {
            // Re-reads the factors each time, so schema changes are picked up on the next check.
            InitializeBetaBucklingValue();
            // Buckling length is bar length times factor, e.g. a 4 m bar with factor 0.5 gives Loy
            // = 2 m.
            Loy = barLength * factorLoy;
            Loz = barLength * factorLoz;
            double E = material.GetE;
            // Euler critical load pi^2 * E * I / L0^2; doubling the buckling length cuts the load
            // to a quarter.
            Ncry = Math.Pow(Math.PI, 2) * E * section.GetIy / (Math.Pow(Loy, 2));
            Ncrz = Math.Pow(Math.PI, 2) * E * section.GetIz / (Math.Pow(Loz, 2));
            double Fyk = material.Fyk;
            double Ax = section.GetAx;
            // If Ncry equals Ax * Fyk then landaY is 1; if Ncry is a quarter of it, landaY is 2.
            landaY = Math.Sqrt((Ax * Fyk) / Ncry);
            landaZ = Math.Sqrt((Ax * Fyk) / Ncrz);
        }
        private bool CheckSlenderness(bool moreThanTwoStories, BarMessageManager messageManager)
        {
            // Recomputes the slenderness values even when the check below is skipped, so the notes
            // always show current values.
            CalculateSlenderness();
            bool localVerified;
            bool landaYVerified;
            bool landaZVerified;
            string valueString = "";
            schema.GetElementParameterValue(uniqueId, "Landa", ref valueString);
            // The per-element "Landa" flag turns the slenderness limits on or off for this bar.
            bool checkedLanda = Boolean.Parse(valueString);
            //Check if landa barre is needed
            localVerified = true;
            landaZVerified = true;
            double localRatio = 0;
            // Limits apply only when the structure has more than two storeys and the element's
            // flag is set.
            if (moreThanTwoStories && checkedLanda)
            {
                if (bracingType == DM2008SteelElementType.X_CONCENTRIC_BRACINGS)
                {
                    // X bracings must lie inside a closed range, with both a lower and an upper
                    // limit.
                    landaYVerified = landaY >= ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MIN_SLENDERNESS && landaY <= ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MAX_SLENDERNESS;
                    landaZVerified = landaZ >= ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MIN_SLENDERNESS && landaZ <= ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MAX_SLENDERNESS;
                    localVerified = landaYVerified && landaZVerified;
                    if (!landaYVerified)
                    {
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Y);
                    }
                    if (!landaZVerified)
                    {
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Z);
                    }
                    // Each ratio exceeds 1 only when its limit is broken. Below the minimum,
                    // min/landa > 1: if landaY is half the minimum, the ratio is 2. Above the
                    // maximum, landa/max > 1.
                    localRatio = (ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MIN_SLENDERNESS / landaY);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                    localRatio = (ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MIN_SLENDERNESS / landaZ);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                    localRatio = (landaY / ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MAX_SLENDERNESS);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                    localRatio = (landaZ / ConcentricBracingCostants.CONCENTRIC_BRACINGS_X_MAX_SLENDERNESS);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                }
                else if (bracingType == DM2008SteelElementType.V_CONCENTRIC_BRACINGS || bracingType == DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS)
                {
                    // V and diagonal bracings have only an upper limit of 2 on each axis.
                    landaYVerified = landaY <= 2;
                    landaZVerified = landaZ <= 2;
                    localVerified = landaYVerified && landaZVerified;
                    if (!landaYVerified)
                    {
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Y);
                    }
                    if (!landaZVerified)
                    {
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.CONC_BRACING_LANDA_Z);
                    }
                    // For example, landaY = 2.5 gives a ratio of 1.25, which shows in the note as
                    // a failure.
                    localRatio = (landaY / 2.0);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                    localRatio = (landaZ / 2.0);
                    if (localRatio > genericMaxRatio) genericMaxRatio = localRatio;
                }
            }
            return localVerified;
        }
        private void InitializeVerificationsList()
        {
            // Recreated at every resistance check, so the lists hold only the latest run and never
            // pile up across calls.
            this.NplrdList = new List<double>();
            this.NedTensionCompressionList = new List<double>();
            this.NedOnNplRdList = new List<double>();
            this.NedOnNplRdVerifiedList = new List<bool>();
        }
        private bool CheckResistance(SLVCombinationsList slvCombinationsList, int numOfPtsDivision)
        {
            var horizontalDirection = section.GetVerticalDirection;
            InitializeVerificationsList();
            bool singleVerification;
            bool localVerified = true;
            double maxlocalRatio = 0;
            int i = 0;
            // i counts only selected combinations, so list positions do not match positions in
            // slvCombinationsList.
            foreach (var slv in slvCombinationsList)
            {
                if (slv.selected)
                {
                    // Plastic resistance depends on whether the combination is exceptional, so it
                    // is worked out for each combination.
                    NplrdList.Add(section.Nplrd(material.Fyk, slv.IsExceptional));
                    // Largest absolute axial force along the bar, sampled at numOfPtsDivision
                    // points.
                    NedTensionCompressionList.Add(slv.GetMaxAbsoluteAction(this.barNumber, numOfPtsDivision, ActionType.N));
                    // Ned is divided by Nplrd and the absolute value taken, so tension and
                    // compression are treated alike. For example, Ned = -300 with Nplrd = 400
                    // gives 0.75.
                    NedOnNplRdList.Add(Math.Abs(NedTensionCompressionList[i] / NplrdList[i]));
                    if (NedOnNplRdList[i] <= ConcentricBracingCostants.MAX_NedOnNplrd)
                    {
                        singleVerification = true;
                    }
                    else
                    {
                        singleVerification = false;
                        localVerified = false;
                        // A warning is added for each failing combination, so one bar can get
                        // several.
                        messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.CONC_BRACING_NED_ON_NPLRD_NOT_VERIFIED);
                    }
                    NedOnNplRdVerifiedList.Add(singleVerification);
                    // The strict comparison keeps the earliest combination when two ratios are
                    // equal.
                    if (NedOnNplRdList[i] > maxlocalRatio)
                    {
                        maxlocalRatio = NedOnNplRdList[i];
                        indexMaxNedRatio = i;
                    }
                    if (maxlocalRatio > genericMaxRatio) genericMaxRatio = maxlocalRatio;
                    i++;
                }
            }
            return localVerified;
        }
        //Calculations
        public void CalculateBracingProperties(SLVCombinationsList slvCombinationsList, double directionTolerance)
        {
            //Section Properties, Direction, Omega
            CalculateSectionProperties(slvCombinationsList);
            // Re-reads the omega flag, as in InitializeProperties, so schema edits are picked up
            // on each check.
            activeForOmegaCalculations = true;
            string valueString = "";
            schema.GetElementParameterValue(uniqueId, "OmegaConcActive", ref valueString);
            activeForOmegaCalculations = Boolean.Parse(valueString);
            // Runs after the section properties are worked out, because the projected area uses
            // the section area.
            SetDirection(directionTolerance);
        }
        public void CheckConcentricBracings(SLVCombinationsList slvCombinationsList, int numOfPtsDivision, bool moreThanTwoStories, double directionTolerance)
        {
            // Passes the field stored at construction, while the resistance check below uses the
            // slvCombinationsList parameter.
            CalculateBracingProperties(slvCombinationList, directionTolerance);
            bool resistanceVerified = true;
            bool slendernessVerified = true;
            bool sectionClassVerified = true;
            bool classifiedVerified = true;
            // Reset so the maximum covers only this run; CheckResistance and CheckSlenderness then
            // raise it.
            genericMaxRatio = 0;
            IRobotBar tempBar = (IRobotBar)this.robotApp.Project.Structure.Bars.Get(barNumber);
            int sectionClass = section.GetSectionClass.Class;
            // Ductility class CDB accepts section class 1 or 2; any other ductility type accepts
            // only class 1.
            if (ductilityClass.ductilityType == DM2008DuctilityType.CDB)
            {
                if (sectionClass == 1 || sectionClass == 2)
                {
                    classifiedVerified = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    classifiedVerified = false;
                }
            }
            else
            {
                if (sectionClass == 1)
                {
                    classifiedVerified = true;
                }
                else
                {
                    messageManager.AddWarning(barNumber, BAR_MESSAGE_CODE.BAR_SECTION_INCORRECT_CLASS);
                    classifiedVerified = false;
                }
            }
            string valueString;
            // RigidTube is optional per element; when it is absent the bar is treated as not
            // rigid. The flag also decides which tube limits CreateNotes prints.
            if (schema.ElementHasParameterValue(uniqueId, "RigidTube"))
            {
                valueString = "";
                schema.GetElementParameterValue(uniqueId, "RigidTube", ref valueString);
                isARigidTube = Boolean.Parse(valueString);
            }
            else
            {
                isARigidTube = false;
            }
            // All three checks always run, even after a failure, so every warning and
            // genericMaxRatio are complete.
            sectionClassVerified = section.CheckConcentricBracingSection(tempBar,isARigidTube, messageManager);
            resistanceVerified = CheckResistance(slvCombinationsList, numOfPtsDivision);
            slendernessVerified = CheckSlenderness(moreThanTwoStories, messageManager);
            verified = classifiedVerified && sectionClassVerified && slendernessVerified && resistanceVerified;
            // Any message stored for this bar in the shared manager makes it fail, including
            // messages that did not come from this check.
            if (messageManager.MessageForSingleBar(barNumber) != "")
            {
                verified = false;
            }
        }
        //Object[] for data grid
        public object[] ToDataGridViewElementSelection(StoreyList storeyList)
        {
            // Builds one row for the element-selection grid, starting with the storey that holds
            // the bar.
            string storeyOfBar = storeyList.StoreyOfBar(barNumber);
            return new object[]
            {
                storeyOfBar,
                this.definition,
                section.GetSectionName,
                BracingTypeToString(),
                material.Name
            };
        }
        /// <summary>
        /// Returns an empty string for types other than the three bracing kinds.
        /// </summary>
        private string BracingTypeToString()
        {
            string result = "";
            switch(bracingType)
            {
                case DM2008SteelElementType.X_CONCENTRIC_BRACINGS:
                    result = Texts.xBracings;
                    break;
                case DM2008SteelElementType.V_CONCENTRIC_BRACINGS:
                    result = Texts.vBracings;
                    break;
                case DM2008SteelElementType.DIAGONAL_CONCENTRIC_BRACINGS:
                    result = Texts.diagonalBracings;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Reads lists and slenderness values filled by CheckConcentricBracings, so it must run
        /// after that check. The slenderness columns show a text in place of numbers when there are
        /// two storeys or fewer.
        /// </summary>
        public object[] ToDataGridViewResults(bool moreThanTwoStories, REX.Common.REXUnits rexUnits)
        {

            return new object[]
            {
                definition,
                verified ? Images.Verified : Images.NotVerified,
                section.GetSectionName,
                section.GetSectionClass.Class.ToString(),
                material.Name,
                FormatFunctions.FormatValue(rexUnits,NedOnNplRdList[indexMaxNedRatio]),
                moreThanTwoStories ? FormatFunctions.FormatValue(rexUnits,landaY) : Texts.NonApplicable,
                moreThanTwoStories ? FormatFunctions.FormatValue(rexUnits,landaZ) : Texts.NonApplicable
            };
        }
        //Set bar properties
        private void SetDirection(double directionTolerance)
        {
            double cosX;
            double cosY;
            double cosZ;
            double rad;
            double beta;
            double gama;
            double lxx;
            double lyy;
            double lzz;
            ((IRobotBar)this.robotApp.Project.Structure.Bars.Get(barNumber)).GetLocalMtx(out cosX, out cosY, out cosZ, out rad, out beta, out gama, out lxx, out lyy, out lzz);
            // Direction classifies the bar's plan orientation from the two cosines, within the
            // given tolerance.
            this.direction = new Direction(cosX, cosY, directionTolerance);
            // cos1 is the length of the (cosX, cosY) pair; e.g. cosX = 0.6 and cosY = 0 give 0.6,
            // so projectedArea = 0.6 * Ax.
            double cos1 = Math.Sqrt(cosX * cosX + cosY * cosY);
            this.projectedArea = section.GetAx * cos1;
        }
        //NOTES rtf and pdf
        public void CreateNotes(IXHTMLDocument Doc, bool moreThanTwoStoreys, REX.Common.REXUnits rexUnits)
        {
            Doc.NumberedHeaders = false;
            IXHTMLElement oBody = Doc.Body;
            // Every type other than X, diagonal included, gets the V bracing title.
            string titleNote = (bracingType == DM2008SteelElementType.X_CONCENTRIC_BRACINGS) ? Texts.NOTE_title_xBracing : Texts.NOTE_title_vBracing;
            titleNote += barNumber.ToString();
            oBody.AddLineBreak();

            IXHTMLElement oTitleQuote = oBody.AddBlockquote("");
            // Two-column header: title on the left, pass/fail image and ratio on the right.
            XHTMLTable table = oTitleQuote.AddTable();
            table.Columns = 2;
            table.AddRow();
            table.get_Cell(1, 1).AddHeader(1, titleNote);
            XHTMLTable tableImages = (XHTMLTable)table.get_Cell(1, 2).AddTable();
            tableImages.Columns = 1;
            tableImages.AddRow();
            if (verified)
            {
                tableImages.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.ROHTMLStdImageCheckMark).AddAttribute("align", "right");
            }
            else
            {
                tableImages.get_Cell(1, 1).AddImageStd(ROHTMLStdImages.ROHTMLStdImageRedX).AddAttribute("align", "right");
            }
            tableImages.AddRow();
            // Shows genericMaxRatio, the largest utilisation from the last check.
            tableImages.get_Cell(2, 1).AddText(Texts.Ratio + FormatFunctions.FormatValue(rexUnits, genericMaxRatio));
            table.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatColumns1);

            oTitleQuote.AddLineBreak();

            // The warnings block is added only when the bar has messages.
            string message = messageManager.MessageForSingleBar(barNumber);
            if (message != "")
            {
                oTitleQuote.AddLine(Texts.Title_warnings + "\n");
                oTitleQuote.AddLine(message);
                oTitleQuote.AddLineBreak();
            }

            oTitleQuote.AddLine(Texts.Title_Section_table + section.GetSectionName + "\n");
            // The section writes its own table and returns it, so the rows below are appended to
            // that table.
            IXHTMLTable sectionTable = section.CreateNotes(oTitleQuote, rexUnits);
            oTitleQuote.AddLineBreak();

            ProjectedAreaTable(sectionTable, rexUnits);
            // Circular sections get CHS limits; RHS or SHS sections get tube limits only when not
            // marked as a rigid tube.
            if (section.IsCircular(barNumber))
            {
                CHSTubeLimits(sectionTable, rexUnits);
            }
            else if(section.IsRHSorSHSSections(barNumber) && !isARigidTube)
            {
                RHSCHSTubeLimits(sectionTable, rexUnits);
            }
            oTitleQuote.AddLine(Texts.Title_material + "\n");
            // The material note lists exceptional-combination values only when the combination
            // list contains any.
            material.CreateNotes(oTitleQuote, slvCombinationList.ContainsExceptionalCombinations, rexUnits);
            oTitleQuote.AddLineBreak();
            oTitleQuote.AddLine(Texts.Title_section_class + "\n");
            section.GetSectionClass.CreateNotes(oTitleQuote, rexUnits);
            oTitleQuote.AddLineBreak();
            // The slenderness table, built from values set by CalculateSlenderness, appears only
            // for more than two storeys.
            if (moreThanTwoStoreys)
            {
                oTitleQuote.AddLine(Texts.Title_slenderness);
                CreateNotesSlenderness(oTitleQuote, rexUnits);
                oTitleQuote.AddLineBreak();
            }
        }
        private void ProjectedAreaTable(IXHTMLTable table, REX.Common.REXUnits rexUnits)
        {
            table.AddRow();
            // After AddRow the row count equals the new row's 1-based index.
            int i = table.Rows;
            table.get_Cell(i, 1).AddText(Texts.ProjectedArea);
            // The area is shown in section-dimension units raised to the power 2, with the unit
            // and a superscript 2 in the next cell.
            table.get_Cell(i, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits,projectedArea,Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim,false,2));
            table.get_Cell(i, 3).AddText(" " + FormatFunctions.GetUnit(rexUnits,Autodesk.REX.Framework.EUnitType.Dimensions_SectionDim));
            table.get_Cell(i, 3).AddSuperscript("2");
            table.get_Cell(i, 4).AddText("");
            table.get_Cell(i, 5).AddText("[C7.5.6]");
        }
        /// <summary>
        /// Builds a five-column table with a header row, then one row per value; rowIndex always
        /// matches the row just added.
        /// </summary>
        public IXHTMLTable CreateNotesSlenderness(IXHTMLElement poem, REX.Common.REXUnits rexUnits)
        {
            poem.AddLineBreak();
            XHTMLTable table = poem.AddTable();
            table.Columns = 5;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.Column_Symbol);
            table.get_Cell(1, 2).AddText(Texts.Column_Value);
            table.get_Cell(1, 3).AddText(Texts.Column_Unit);
            table.get_Cell(1, 4).AddText(Texts.Column_Symbol_description);
            table.get_Cell(1, 5).AddText(Texts.Column_Paragraph);
            int rowIndex = 2;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText("L");
            // Bar length is printed with the unit text "m" added by hand in the next cell.
            table.get_Cell(rowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, barLength, default(Autodesk.REX.Framework.EUnitType), true));
            table.get_Cell(rowIndex, 3).AddText("m");
            table.get_Cell(rowIndex, 4).AddText(Texts.Lenght);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddSymbol("b");
            table.get_Cell(rowIndex, 1).AddSubscript("y");
            table.get_Cell(rowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, factorLoy));
            table.get_Cell(rowIndex, 3).AddText("");
            table.get_Cell(rowIndex, 4).AddText(Texts.Buckling_factor);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddSymbol("b");
            table.get_Cell(rowIndex, 1).AddSubscript("z");
            table.get_Cell(rowIndex, 2).AddText(FormatFunctions.FormatValue(rexUnits, factorLoz));
            table.get_Cell(rowIndex, 3).AddText("");
            table.get_Cell(rowIndex, 4).AddText(Texts.Buckling_factor);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText("N");
            table.get_Cell(rowIndex, 1).AddSubscript("cr,y");
            // Critical loads are printed with two fixed decimals and the unit label "N", not
            // through the units formatter.
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", Ncry));
            table.get_Cell(rowIndex, 3).AddText("N");
            table.get_Cell(rowIndex, 4).AddText(Texts.Nrcy);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText("N");
            table.get_Cell(rowIndex, 1).AddSubscript("cr,z");
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", Ncrz));
            table.get_Cell(rowIndex, 3).AddText("N");
            table.get_Cell(rowIndex, 4).AddText(Texts.Nrcz);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText("L");
            table.get_Cell(rowIndex, 1).AddSubscript("0,y");
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", Loy));
            table.get_Cell(rowIndex, 3).AddText("m");
            table.get_Cell(rowIndex, 4).AddText(Texts.L0y);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddText("L");
            table.get_Cell(rowIndex, 1).AddSubscript("0,z");
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", Loz));
            table.get_Cell(rowIndex, 3).AddText("m");
            table.get_Cell(rowIndex, 4).AddText(Texts.L0z);
            table.get_Cell(rowIndex, 5).AddText("");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddSymbol("l");
            table.get_Cell(rowIndex, 1).AddSubscript("y");
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", landaY));
            table.get_Cell(rowIndex, 3).AddText("");
            table.get_Cell(rowIndex, 4).AddText(Texts.Landa);
            table.get_Cell(rowIndex, 5).AddText("[4.2.46]");
            rowIndex++;
            table.AddRow();
            table.get_Cell(rowIndex, 1).AddSymbol("l");
            table.get_Cell(rowIndex, 1).AddSubscript("z");
            table.get_Cell(rowIndex, 2).AddText(String.Format("{0:0.00}", landaZ));
            table.get_Cell(rowIndex, 3).AddText("");
            table.get_Cell(rowIndex, 4).AddText(Texts.Landa);
            table.get_Cell(rowIndex, 5).AddText("[4.2.46]");
            rowIndex++;
            table.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormatBorderTop | ROHTMLTableFormats.ROHTMLTableFormatBorderBottom);
            return table;
        }
        /// <summary>
        /// Fills an existing row of a caller-owned table, columns 1 to 8; the caller must add the
        /// row first.
        /// </summary>
        public void AddBracingNote(IXHTMLTable table, int rowIndex, REX.Common.REXUnits rexUnits)
        {
            table.get_Cell(rowIndex, 1).AddText(definition);
            table.get_Cell(rowIndex, 2).AddText(section.GetSectionName);
            table.get_Cell(rowIndex, 3).AddText(section.GetSectionClass.Class.ToString());
            table.get_Cell(rowIndex, 4).AddText(ElementTypeFunctions.DM2008ElementTypeToGUIString(bracingType));
            table.get_Cell(rowIndex, 5).AddText(material.Name);
            table.get_Cell(rowIndex, 6).AddText(FormatFunctions.FormatValue(rexUnits,landaY));
            table.get_Cell(rowIndex, 7).AddText(FormatFunctions.FormatValue(rexUnits,landaZ));
            // Puts the pass/fail image for this bar's last check into the final column.
            ImagesFunction.AddImageVerified(table.get_Cell(rowIndex, 8), verified);
        }

    }
}
