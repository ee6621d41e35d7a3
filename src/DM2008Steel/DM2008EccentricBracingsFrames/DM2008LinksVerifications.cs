using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using DM2008Steel.Resources.Strings;
using REX.Common;
using ROHTMLLib;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    public class DM2008LinksVerifications
    {
        // dichiarazione delle variabili
        private RobotApplication robotApp;
        /// <summary>
        /// Horizontal links come first, then vertical ones, and the report rows keep this order.
        /// </summary>
        private List<DM2008Link> linksList;
        /// <summary>
        /// Stays false until CheckEccentricBracingLinks runs. After that it is true only if every
        /// remaining link passes, so an empty list counts as verified.
        /// </summary>
        private bool elementAllVerified;
        /// <summary>
        /// This list and the five below are parallel. Entry k of each belongs to the k-th selected
        /// SLV combination, in the order of the combination list.
        /// </summary>
        private List<double> omegaMaxList;
        private List<int> omegaMaxLinkNumber;
        private List<double> omegaMinList;
        private List<int> omegaMinLinkNumber;
        private List<double> deltaPercentList;
        private List<bool> omegaVerifiedList;
        BarMessageManager messageManager;

        public List<DM2008Link> LinksList { get { return linksList; } }
        public List<double> OmegaMinList { get { return omegaMinList; } }

        public bool AllVerified { get { return elementAllVerified; } }

        public bool OmegaVerified
        {
            get
            {
                // True when every selected combination passes the spread check. It is also true
                // before any check has run or when nothing is selected.
                foreach(bool b in omegaVerifiedList)
                {
                    if(!b)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public double MaxDeltaPercentOmega
        {
            get
            {
                // Starting at 0 makes the result 0 when there are no entries. A combination whose
                // spread was set to double.MaxValue makes that value the result.
                double max = 0;
                foreach(double d in deltaPercentList)
                {
                    if(d > max)
                    {
                        max = d;
                    }
                }
                return max;
            }
        }

        // definizione costruttore
        public DM2008LinksVerifications(RobotApplication robotApp, SLVCombinationsList slvCombinationList, double nodeTolerance, BarMessageManager messageManager, SteelElementList steelElementList, DM2008RobotSchema schema, Autodesk.REX.Framework.IREXProgress Progress)
        {
            this.robotApp = robotApp;
            elementAllVerified = false;
            this.messageManager = messageManager;
            // The link list is built and filtered before the result lists exist. InitializeList
            // only creates them empty, so the omega properties report nothing until a check runs.
            InitializeEccentricBracingLinksList(slvCombinationList, nodeTolerance, steelElementList, schema, messageManager, Progress);
            InitializeList();
        }

        private void InitializeEccentricBracingLinksList(SLVCombinationsList slvCombinationList, double nodeTolerance, SteelElementList steelElementList, DM2008RobotSchema schema, BarMessageManager barMessageManger, IREXProgress Progress)
        {
            linksList = new List<DM2008Link>();
            // Each of the two phases loads the bar numbers of one element type and creates one
            // link per bar with the matching geometry type.
            List<int> eccentricBracingHorizontalLinksBarNumber = steelElementList.ToRobotSelection(DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS, Progress);
            Progress.Header = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS);
            Progress.Text = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.ECCENTRIC_BRACINGS_HORIZONTAL_LINKS);
            Progress.Steps = eccentricBracingHorizontalLinksBarNumber.Count;
            Progress.Position = 0;
            Progress.Show(eccentricBracingHorizontalLinksBarNumber.Count);
            // The progress display is refreshed about every step bars, and step is never below 10.
            // progressCounter starts at step and an update fires once counter exceeds it, so step
            // 10 updates at counters 11, 21, 31 and so on.
            int step = (eccentricBracingHorizontalLinksBarNumber.Count) / GenericCostants.STEP_INTERVAL;
            step = Math.Max(step, 10);
            int progressCounter = step;
            int counter = 0;
            foreach (int i in eccentricBracingHorizontalLinksBarNumber)
            {
                linksList.Add(new DM2008Link(robotApp, i , GeometryLinkType.HORIZONTAL, messageManager, slvCombinationList, nodeTolerance, schema));
                if (counter > progressCounter)
                {
                    Progress.Position = counter;
                    Progress.Step(counter.ToString() + "/" + eccentricBracingHorizontalLinksBarNumber.Count.ToString());
                    Progress.Text = counter.ToString() + "/" + eccentricBracingHorizontalLinksBarNumber.Count.ToString();
                    progressCounter += step;
                }
                counter++;
            }
            // The vertical phase reuses the same variable and counters, and the progress bar
            // restarts from 0.
            eccentricBracingHorizontalLinksBarNumber = steelElementList.ToRobotSelection(DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS, Progress);
            Progress.Header = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS);
            Progress.Text = ElementTypeFunctions.DM2008ElementTypeToGUIString(DM2008SteelElementType.ECCENTRIC_BRACINGS_VERTICAL_LINKS);
            Progress.Steps = eccentricBracingHorizontalLinksBarNumber.Count;
            Progress.Position = 0;
            Progress.Show(eccentricBracingHorizontalLinksBarNumber.Count);
            step = (eccentricBracingHorizontalLinksBarNumber.Count) / GenericCostants.STEP_INTERVAL;
            step = Math.Max(step, 10);
            progressCounter = step;
            counter = 0;
            foreach (int i in eccentricBracingHorizontalLinksBarNumber)
            {
                linksList.Add(new DM2008Link(robotApp, i, GeometryLinkType.VERTICAL, messageManager, slvCombinationList, nodeTolerance, schema));
                if (counter > progressCounter)
                {
                    Progress.Position = counter;
                    Progress.Step(counter.ToString() + "/" + eccentricBracingHorizontalLinksBarNumber.Count.ToString());
                    Progress.Text = counter.ToString() + "/" + eccentricBracingHorizontalLinksBarNumber.Count.ToString();
                    progressCounter += step;
                }
                counter++;
            }
            Progress.Hide();
            ControlList(barMessageManger);
            barMessageManger.DisplayMessage(robotApp);
        }

        private void InitializeList()
        {
            omegaMaxList = new List<double>();
            omegaMaxLinkNumber = new List<int>();
            omegaMinList = new List<double>();
            omegaMinLinkNumber = new List<int>();
            deltaPercentList = new List<double>();
            omegaVerifiedList = new List<bool>();
        }

        public void CheckEccentricBracingLinks(DM2008ECCElementsVerifications dm2008ElementsVerifications, int numOfPtsDivision, SLVCombinationsList slvCombinationsList, DM2008DuctilityClass.DuctilityClass ductilityClass, double qx, double qy, double qz, double nodeTolerance, DM2008RobotSchema schema, BarMessageManager barMessageManger, IREXProgress Progress)
        {
            // The section filter is repeated and the given manager is cleared first, so it holds
            // only the warnings from this pass.
            ControlList(barMessageManger);
            messageManager = new BarMessageManager();
            Progress.Show(linksList.Count);
            Progress.Header = Texts.Title_Eccentric_Bracing_Links_Verifications;
            Progress.Text = "";
            Progress.Steps = linksList.Count;
            Progress.Position = 0;
            // Assumed true and cleared by the first failing link. With no links it stays true.
            elementAllVerified = true;
            int counter = 1;
            foreach (DM2008Link link in linksList)
            {
                // Each link computes its own results, including the omega values that
                // SetOmegaMaxAndMin reads afterwards.
                link.CheckLink(dm2008ElementsVerifications, slvCombinationsList, ductilityClass, numOfPtsDivision, qx, qy, qz, nodeTolerance);
                if(!link.Verified)
                {
                    elementAllVerified = false;
                }
                Progress.Position = counter;
                Progress.Text = counter.ToString() + "/" + linksList.Count.ToString();
                counter++;
            }
            // This must follow the loop, since it reads the omega values that each link has just
            // computed.
            SetOmegaMaxAndMin(slvCombinationsList);
            Progress.Hide();
        }

        private void ClearAllList()
        {
            omegaMaxList.Clear();
            omegaMaxLinkNumber.Clear();
            omegaMinList.Clear();
            omegaMinLinkNumber.Clear();
            deltaPercentList.Clear();
            omegaVerifiedList.Clear();
        }

        public bool CheckIfAtLeastOneLinkIsActive()
        {
            // Returns false for an empty list. Only active links take part in the omega spread
            // check.
            foreach(DM2008Link link in linksList)
            {
                if(link.IsActiveInOmegaCalculations)
                {
                    return true;
                }
            }
            return false;
        }

        // definizione funzioni
        private void SetOmegaMaxAndMin(SLVCombinationsList slvCombinationsList)
        {
            ClearAllList();
            // index counts only selected combinations. It is the position used to read each link's
            // omega list and later to read these lists back in the report.
            int index = 0;
            foreach(SLVCombination slvCombination in slvCombinationsList)
            {
                if(slvCombination.selected)
                {
                    // Appends one entry per selected combination; the lists are cleared above.
                    SetOmegaMaxAndMin(index);
                    index++;
                }
            }

        }

        private void ControlList(BarMessageManager barMessageManger)
        {
            barMessageManger.Clear();
            int index = 0;
            // i and index move together. index advances only past kept links, and after a removal
            // i is reset to index - 1 so that the loop increment brings it back to index, which
            // now holds the next link. Example: for [A ok, B bad, C ok], B is removed at i=1, i
            // becomes 0, C is then checked at i=1 and two links remain.
            for(int i=0;i< linksList.Count;i++)
            {
                if(linksList[index].GetSection.IsAnISection)
                {
                    index++;
                }
                else
                {
                    barMessageManger.AddWarning(linksList[index].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    linksList.RemoveAt(index);
                    i = index - 1;
                }
            }
        }

        private void SetOmegaMaxAndMin(int slvCombinationIndex)
        {
            // These start values let the first active link set both extremes. With no active link
            // the maximum stays 0, the minimum stays double.MaxValue and both bar numbers stay 0.
            double omegaMax = 0;
            double omegaMin = double.MaxValue;
            int omegaMaxBarNumber = 0;
            int omegaMinBarNumber = 0;
            foreach(DM2008Link link in linksList)
            {
                if(link.IsActiveInOmegaCalculations)
                {
                    // The strict comparisons keep the first link found when values tie.
                    if(link.GetOmegaList[slvCombinationIndex] > omegaMax)
                    {
                        omegaMax = link.GetOmegaList[slvCombinationIndex];
                        omegaMaxBarNumber = link.BarNumber;
                    }
                    if (link.GetOmegaList[slvCombinationIndex] < omegaMin)
                    {
                        omegaMin = link.GetOmegaList[slvCombinationIndex];
                        omegaMinBarNumber = link.BarNumber;
                    }
                }
            }
            double deltaOmega = 0;
            // The spread is computed only when the maximum omega exceeds 1.0; otherwise it becomes
            // double.MaxValue and the check fails. Example: max 1.5 and min 1.2 give |(1.5 - 1.2)
            // / 1.5 * 100| = 20 percent, which is then compared against the allowed percentage.
            if(omegaMax > 1.0)
            {
                deltaOmega = Math.Abs((omegaMax - omegaMin) / omegaMax * 100);
            }
            else
            {
                deltaOmega = double.MaxValue;
            }
            bool result = true;
            if(deltaOmega > EccentricBracingCostants.ECCENTRIC_BRACING_MAX_DELTA_PERCENT_OMEGA)
            {
                result = false;
            }
            omegaMaxList.Add(omegaMax);
            omegaMaxLinkNumber.Add(omegaMaxBarNumber);
            omegaMinList.Add(omegaMin);
            omegaMinLinkNumber.Add(omegaMinBarNumber);
            deltaPercentList.Add(deltaOmega);
            omegaVerifiedList.Add(result);
        }

        public void CreateElementsNotes(IXHTMLDocument Doc, string title, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            // Writes a centered title and an 11-column table. Row 1 is the header, then each link
            // writes its own row starting at row 2, and the omega table is appended after it.
            IXHTMLElement title1 = Doc.Body;
            IXHTMLElement header = title1.AddHeader((short)1, title);
            header.AddAttribute("align", "center");
            title1.AddLineBreak();

            IXHTMLElement body = title1.AddBlockquote("");
            body.AddLineBreak();

            IXHTMLTable table = body.AddTable();
            table.Columns = 11;
            table.AddRow();
            table.Cell[1, 1].AddText(Texts.COLUMN_member);
            table.Cell[1, 2].AddText("N");
            table.Cell[1, 2].AddSubscript("ed");
            table.Cell[1, 2].AddText("/N");
            table.Cell[1, 2].AddSubscript("pl,rd");
            table.Cell[1, 3].AddText(Texts.Column_Case + " (N)");
            table.Cell[1, 4].AddText("V");
            table.Cell[1, 4].AddSubscript("ed");
            table.Cell[1, 4].AddText("/V");
            table.Cell[1, 4].AddSubscript("pl,rd");
            table.Cell[1, 5].AddText(Texts.Column_Case + " (V)");
            table.Cell[1, 6].AddText("M");
            table.Cell[1, 6].AddSubscript("ed");
            table.Cell[1, 6].AddText("/M");
            table.Cell[1, 6].AddSubscript("pl,rd");
            table.Cell[1, 7].AddText(Texts.Column_Case + " (M)");
            table.Cell[1, 8].AddSymbol("q");
            table.Cell[1, 8].AddSubscript("p");
            table.Cell[1, 9].AddSymbol("q");
            table.Cell[1, 9].AddSubscript("p,lim");
            table.Cell[1, 10].AddText(Texts.Column_Case + " (");
            table.Cell[1, 10].AddSymbol("q");
            table.Cell[1, 10].AddText(")");
            table.Cell[1, 11].AddText(Texts.COLUMN_element_status);
            int index = 2;
            foreach (DM2008Link l in linksList)
            {
                l.AddElementNote(table, index, rexUnits);
                index++;
            }

            table.AutoFormat(ROHTMLTableFormats.RXTABLE_FMT_TEXTCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_BORDERS);

            CreateOmegaNotesVerifications(Doc, slvCombinationsList, rexUnits);
        }

        private void CreateOmegaNotesVerifications(IXHTMLDocument Doc, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            Doc.NumberedHeaders = true;
            IXHTMLElement title1 = Doc.Body;
            IXHTMLElement header = title1.AddHeader((short)1, Texts.Title_omega);
            header.AddAttribute("align", "center");
            title1.AddLineBreak();

            IXHTMLElement body = title1.AddBlockquote("");
            body.AddText(Texts.Message_Links_Omega + " ");
            body.AddSymbol("DW");
            body.AddText(" <= 25%.");
            body.AddLineBreak();
            body.AddLineBreak();

            IXHTMLTable table = body.AddTable();
            table.Columns = 7;
            table.AddRow();
            table.Cell[1, 1].AddText((Texts.Column_Combination));
            table.Cell[1, 2].AddSymbol("W");
            table.Cell[1, 2].AddSubscript("min");
            table.Cell[1, 3].AddText(Texts.COLUMN_member);
            table.Cell[1, 4].AddSymbol("W");
            table.Cell[1, 4].AddSubscript("max");
            table.Cell[1, 5].AddText(Texts.COLUMN_member);
            table.Cell[1, 6].AddText("% ");
            table.Cell[1, 6].AddSymbol("DW");
            table.Cell[1, 7].AddText(Texts.COLUMN_element_status);

            // Rows start at 2, below the header. omegaIndex advances only on selected
            // combinations, in the same way SetOmegaMaxAndMin filled the lists, so the selection
            // must match the one used at the last check.
            int rowIndex = 2;
            int omegaIndex = 0;
            for (int i = 0; i < slvCombinationsList.Count; i++)
            {
                if (slvCombinationsList[i].selected)
                {
                    table.AddRow();
                    table.Cell[rowIndex, 1].AddText(slvCombinationsList[i].GetCombinationName);
                    table.Cell[rowIndex, 2].AddText(FormatFunctions.FormatValue(rexUnits, omegaMinList[omegaIndex], EUnitType.Other_Coefficient));
                    table.Cell[rowIndex, 3].AddText(omegaMinLinkNumber[omegaIndex].ToString());
                    table.Cell[rowIndex, 4].AddText(FormatFunctions.FormatValue(rexUnits, omegaMaxList[omegaIndex], EUnitType.Other_Coefficient));
                    table.Cell[rowIndex, 5].AddText(omegaMaxLinkNumber[omegaIndex].ToString());
                    table.Cell[rowIndex, 6].AddText(FormatFunctions.FormatValue(rexUnits, deltaPercentList[omegaIndex], EUnitType.Other_Coefficient));
                    ImagesFunction.AddImageVerified(table.Cell[rowIndex, 7], omegaVerifiedList[omegaIndex]);
                    rowIndex++;
                    omegaIndex++;
                }
            }

            table.AutoFormat(ROHTMLTableFormats.RXTABLE_FMT_TEXTCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_BORDERS);
            body.AddLineBreak();
        }

        public void CreateNotesStructure(IXHTMLDocument Doc, DM2008DuctilityClass.DuctilityClass ductilityClass, double qx, double qy, double qz, SLVCombinationsList slvCombinationsList, REXUnits rexUnits)
        {
            // Writes a three-column table of symbol, value and paragraph reference, with rows for
            // the ductility class and then the behaviour factors qx, qy and qz.
            IXHTMLElement title1 = Doc.Body;
            IXHTMLElement header = title1.AddHeader((short)1, Texts.Title_Structure_Information);
            header.AddAttribute("align", "center");
            title1.AddLineBreak();

            IXHTMLElement body = title1.AddBlockquote("");
            XHTMLTable table = body.AddTable() as XHTMLTable;
            table.Columns = 3;
            table.AddRow();
            table.Cell[1, 1].AddText(Texts.Column_Symbol);
            table.Cell[1, 2].AddText(Texts.Column_Value);
            table.Cell[1, 3].AddText(Texts.Column_Paragraph);
            int rowIndex = 2;

            table.AddRow();
            table.Cell[rowIndex, 1].AddText(Texts.Ductility_class);
            // Only CDA prints as CD"A"; any other class prints as CD"B".
            table.Cell[rowIndex, 2].AddText(ductilityClass.ductilityType == DM2008DuctilityType.CDA ? "CD\"A\"" : "CD\"B\"");
            table.Cell[rowIndex, 3].AddText("Tab. 7.5.III");
            rowIndex++;
            table.AddRow();
            table.Cell[rowIndex, 1].AddText("q");
            table.Cell[rowIndex, 1].AddSubscript("x");
            table.Cell[rowIndex, 2].AddText(FormatFunctions.FormatValue(rexUnits, qx, EUnitType.Other_Coefficient));
            table.Cell[rowIndex, 3].AddText("7.5.2.2");
            rowIndex++;
            table.AddRow();
            table.Cell[rowIndex, 1].AddText("q");
            table.Cell[rowIndex, 1].AddSubscript("y");
            table.Cell[rowIndex, 2].AddText(FormatFunctions.FormatValue(rexUnits, qy, EUnitType.Other_Coefficient));
            table.Cell[rowIndex, 3].AddText("7.5.2.2");
            rowIndex++;
            table.AddRow();
            table.Cell[rowIndex, 1].AddText("q");
            table.Cell[rowIndex, 1].AddSubscript("z");
            table.Cell[rowIndex, 2].AddText(FormatFunctions.FormatValue(rexUnits, qz, EUnitType.Other_Coefficient));
            table.Cell[rowIndex, 3].AddText("7.5.2.2");
            rowIndex++;
            body.AddLineBreak();

            table.AutoFormat(ROHTMLTableFormats.RXTABLE_FMT_TEXTCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_HEADERCOLSTYLE |
                             ROHTMLTableFormats.RXTABLE_FMT_BORDERS);
        }

        public void CreateDetailedElementsNotes(IXHTMLDocument Doc, string title, SLVCombinationsList slvCombinationList, REXUnits rexUnits)
        {
            IXHTMLElement title1 = Doc.Body;
            IXHTMLElement header = title1.AddHeader((short)1, title);
            header.AddAttribute("align", "center");
            title1.AddLineBreak();
            IXHTMLElement body = title1.AddBlockquote("");
            // Each link writes its own detailed section to the document, in list order.
            foreach(DM2008Link link in LinksList)
            {
                link.CreateDetailedNotes(Doc, slvCombinationList, rexUnits);
            }
        }

    }
}
