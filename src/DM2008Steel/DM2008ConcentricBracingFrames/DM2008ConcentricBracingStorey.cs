/*
 * Models Robot storeys for the concentric-bracing area balance check. Each Storey keeps the bar
 * numbers listed in its Robot storey. For each direction it sums the absolute projected areas of
 * its bracings in the positive and negative versus, and passes when |A+ - A-| / (A+ + A-) is at
 * most 0.05. StoreyList loads the storeys, builds one shared DirectionList from all X, V and
 * diagonal bracings and runs every storey against it, so CalculateAreas must run before
 * CreateNotes reads the per-direction results. Tables are written only for more than two storeys;
 * otherwise a formula text is written.
 */
using System;
using System.Collections.Generic;
using RobotOM;
using Autodesk.REX.Framework;
using ROHTMLLib;
using REX.Common;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008ConcentricBracingFrames
{
    /// <summary>
    /// One Robot storey with its bar numbers and the per-direction area results of its last
    /// CheckBracingArea call.
    /// </summary>
    public class Storey
    {
        private string name;
        /// <summary>
        /// Filled once from the Robot storey; ContainBar checks membership in this list.
        /// </summary>
        private List<int> barsNumber;
        private List<double> APosList;
        /// <summary>
        /// APosList, ANegList, ratioDirList and verifiedDirList hold one entry per direction, in
        /// the order of the DirectionList given to CheckBracingArea, and CreateNotes indexes that
        /// same list with the same positions.
        /// </summary>
        private List<double> ANegList;
        private List<double> ratioDirList;
        private List<bool> verifiedDirList;
        private bool bracingStoreyVerified;

        public string Name { get => name; }
        public List<double> GetAPosList { get => APosList; }
        public List<double> GetANegList { get => ANegList; }
        public List<double> GetRatioDirList { get => ratioDirList; }
        public List<bool> VerifiedDirList { get => verifiedDirList; }
        public bool Verified { get => bracingStoreyVerified; }


        public Storey(RobotApplication robotApp, RobotStorey storey)
        {
            name = storey.Name;
            barsNumber = new List<int>();

            // The storey's object list is text, so it is parsed through a temporary bar selection;
            // selection indices are 1-based, hence index + 1.
            string barNumbersString = storey.Objects;
            IRobotSelection selection = robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            selection.AddText(barNumbersString);

            for (int index = 0; index < selection.Count; index++)
            {
                barsNumber.Add(selection.Get(index + 1));
            }

            InitializeVerificationLists();
        }

        private void InitializeVerificationLists()
        {
            APosList = new List<double>();
            ANegList = new List<double>();
            ratioDirList = new List<double>();
            verifiedDirList = new List<bool>();
            bracingStoreyVerified = false;

        }

        private void ClearVerificationLists()
        {
            APosList.Clear();
            ANegList.Clear();
            ratioDirList.Clear();
            verifiedDirList.Clear();
            bracingStoreyVerified = false;
        }

        public void CheckBracingArea(List<DM2008ConcentricBracing> xBracingList, List<DM2008ConcentricBracing> vBracingList, List<DM2008ConcentricBracing> diagonalBracingList, DirectionList directionList)
        {
            // Results are cleared first so repeated calls do not append to earlier ones.
            ClearVerificationLists();
            double APos = 0;
            double ANeg = 0;
            double ratioDir;
            bool verifiedDir;

            foreach (Direction direction in directionList)
            {
                APos = 0;
                ANeg = 0;

                APos += CalculateArea(xBracingList, direction, Versus.POS);
                APos += CalculateArea(vBracingList, direction, Versus.POS);
                APos += CalculateArea(diagonalBracingList, direction, Versus.POS);

                ANeg += CalculateArea(xBracingList, direction, Versus.NEG);
                ANeg += CalculateArea(vBracingList, direction, Versus.NEG);
                ANeg += CalculateArea(diagonalBracingList, direction, Versus.NEG);

                // Example: A+ 100 and A- 95 give 5 / 195, about 0.026, which passes; 100 and 90
                // give 10 / 190, about 0.053, which fails.
                if (APos + ANeg > 0)
                {
                    ratioDir = Math.Abs(APos - ANeg) / (APos + ANeg);
                    if (ratioDir <= 0.05)
                    {
                        verifiedDir = true;
                    }
                    else
                    {
                        verifiedDir = false;
                    }
                }
                else
                {
                    // Both sums are totals of absolute values, so reaching here means the summed
                    // areas are zero, which counts as balanced with ratio 0.
                    if (APos + ANeg == 0)
                    {
                        verifiedDir = true;
                    }
                    else
                    {
                        verifiedDir = false;
                    }
                    ratioDir = 0;
                }

                APosList.Add(APos);
                ANegList.Add(ANeg);
                ratioDirList.Add(ratioDir);
                verifiedDirList.Add(verifiedDir);

            }

            // The storey passes only if every direction passes; with no directions it passes.
            bracingStoreyVerified = true;
            foreach (bool verified in verifiedDirList)
            {
                if (!verified)
                {
                    bracingStoreyVerified = false;
                    break;
                }
            }


        }

        private DirectionList GetDirectionList(List<DM2008ConcentricBracing> xBracingList, List<DM2008ConcentricBracing> vBracingList, List<DM2008ConcentricBracing> diagonalBracing)
        {
            DirectionList directionList = new DirectionList();
            foreach (DM2008ConcentricBracing element in xBracingList)
            {
                directionList.Add(element.GetDirection);
            }
            foreach (DM2008ConcentricBracing element in vBracingList)
            {
                directionList.Add(element.GetDirection);
            }
            foreach (DM2008ConcentricBracing element in diagonalBracing)
            {
                directionList.Add(element.GetDirection);
            }
            return directionList;
        }

        /// <summary>
        /// Counts a bracing only if its bar belongs to this storey and the direction assigns it the
        /// requested versus. Areas are taken as absolute values, so the sign of ProjectedArea does
        /// not matter.
        /// </summary>
        private double CalculateArea(List<DM2008ConcentricBracing> bracingList, Direction direction, Versus versus)
        {
            double Area = 0;

            foreach (DM2008ConcentricBracing bracing in bracingList)
            {
                if (ContainBar(bracing.BarNumber) && direction.GetVersus(bracing) == versus)
                {
                    Area += Math.Abs(bracing.ProjectedArea);
                }
            }

            return Area;
        }

        public bool ContainBar(int barNumber)
        {
            return barsNumber.Contains(barNumber);
        }



        /// <summary>
        /// Writes one row per stored direction result, with the area cells formatted as squared
        /// section dimensions followed by the unit and a superscript 2.
        /// </summary>
        public IXHTMLTable CreateNotes(IXHTMLElement poem, DirectionList directionList, REXUnits rexUnits)
        {
            poem.AddTextBold(name);
            poem.AddLineBreak();
            IXHTMLTable table = poem.AddTable();
            table.Columns = 5;
            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.Column_Direction);
            table.get_Cell(1, 2).AddText("A+");
            table.get_Cell(1, 3).AddText("A-");
            table.get_Cell(1, 4).AddText("Ratio");
            table.get_Cell(1, 5).AddText(Texts.Column_Storey_Status);
            int i = 2;

            for (int index = 0; index < APosList.Count; index++)
            {

                table.AddRow();
                table.get_Cell(i, 1).AddText(directionList[index].ToString());
                table.get_Cell(i, 2).AddText(FormatFunctions.FormatValueLengthPower(rexUnits, APosList[index], EUnitType.Dimensions_SectionDim, false, 2));
                table.get_Cell(i, 2).AddText(" " + FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(i, 2).AddSuperscript("2");
                table.get_Cell(i, 3).AddText(" " + FormatFunctions.FormatValueLengthPower(rexUnits, ANegList[index], EUnitType.Dimensions_SectionDim, false, 2));
                table.get_Cell(i, 3).AddText(" " + FormatFunctions.GetUnit(rexUnits, EUnitType.Dimensions_SectionDim));
                table.get_Cell(i, 3).AddSuperscript("2");
                table.get_Cell(i, 4).AddText(FormatFunctions.FormatValue(rexUnits, ratioDirList[index], EUnitType.Other_Coefficient, false));
                ImagesFunction.AddImageVerified(table.get_Cell(i, 5), verifiedDirList[index]);
                i++;
            }
            table.AutoFormat(ROHTMLTableFormats.RohtmlTblFmtTable8);
            return table;

        }

    }

    /// <summary>
    /// A list of storeys that also keeps the shared direction list and the overall pass flag of the
    /// last CalculateAreas run.
    /// </summary>
    public class StoreyList : List<Storey>
    {
        private List<bool> storeysVerifiedList;
        private DirectionList directionList;
        private bool storeysVerified;
        public bool StoreysVerified { get => storeysVerified; }
        public bool MoreThanTwoStoreys { get => this.Count > 2; }

        /// <summary>
        /// Storeys are read with 1-based Get. A storey whose top level exactly equals the base
        /// level is skipped, so it takes part in neither the check nor StoreyOfBar.
        /// </summary>
        public StoreyList(RobotApplication robotApp)
        {
            RobotStoreyMngr storeyMngr = robotApp.Project.Structure.Storeys;
            double baseLevel = storeyMngr.BaseLevel;
            for (int i = 1; i <= storeyMngr.Count; i++)
            {
                if (storeyMngr.Get(i).TopLevel != baseLevel)
                {
                    this.Add(new Storey(robotApp, storeyMngr.Get(i)));
                }

            }
            storeysVerifiedList = new List<bool>();
            directionList = new DirectionList();
        }

        /// <summary>
        /// Returns the name of the first storey containing the bar, or an empty string when none
        /// does.
        /// </summary>
        public string StoreyOfBar(int barNumber)
        {
            string storeyName = "";

            foreach (Storey storey in this)
            {
                if (storey.ContainBar(barNumber))
                {
                    return storey.Name;
                }
            }

            return storeyName;
        }

        /// <summary>
        /// Rebuilds the shared direction list from all bracings in X, V, diagonal order; every
        /// storey later reads its directions from this one list.
        /// </summary>
        private void InitializeDirectionListAndBracingsProperties(List<DM2008ConcentricBracing> xBracingList, List<DM2008ConcentricBracing> vBracingList, List<DM2008ConcentricBracing> diagonalConcentricBracings)
        {
            directionList.Clear();

            foreach (DM2008ConcentricBracing bracing in xBracingList)
            {
                directionList.AddConcentricBracings(bracing);

            }
            foreach (DM2008ConcentricBracing bracing in vBracingList)
            {
                directionList.AddConcentricBracings(bracing);
            }
            foreach (DM2008ConcentricBracing bracing in diagonalConcentricBracings)
            {
                directionList.AddConcentricBracings(bracing);
            }

        }


        /// <summary>
        /// storeysVerified starts true and goes false if any storey fails; each storey's result is
        /// also appended to storeysVerifiedList.
        /// </summary>
        public void CalculateAreas(List<DM2008ConcentricBracing> xBracingList, List<DM2008ConcentricBracing> vBracingList, List<DM2008ConcentricBracing> diagonalConcentricBracings)
        {
            InitializeDirectionListAndBracingsProperties(xBracingList, vBracingList, diagonalConcentricBracings);
            storeysVerified = true;

            foreach (Storey bracingStorey in this)
            {
                bracingStorey.CheckBracingArea(xBracingList, vBracingList, diagonalConcentricBracings, directionList);
                storeysVerifiedList.Add(bracingStorey.Verified);
                if (!bracingStorey.Verified)
                {
                    storeysVerified = false;
                }
            }


        }

        public void CreateNotes(IXHTMLDocument Doc, REXUnits rexUnits)
        {

            IXHTMLElement generalBody = Doc.Body;

            IXHTMLElement header = generalBody.AddHeader(1, Texts.Note_Title_7_5_6);
            header.AddAttribute("align", "center");
            generalBody.AddLineBreak();
            IXHTMLElement poem = generalBody.AddBlockquote("");
            poem.AddLineBreak();

            // Uses the same threshold as MoreThanTwoStoreys: with two storeys or fewer, the
            // per-storey tables are replaced by the formula text.
            if (this.Count > 2)
            {
                foreach (Storey bracingStorey in this)
                {
                    bracingStorey.CreateNotes(poem, directionList, rexUnits);
                    poem.AddLineBreak();
                }

            }
            else
            {

                poem.AddText(Texts.CBF_Formula_756);
            }


        }
    }
}
