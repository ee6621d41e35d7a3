/*
 * Gathers the bars marked in Robot as eccentric bracing beams, columns and diagonals into one list
 * of DM2008BracingElement, then runs their checks and report notes. The constructor builds the
 * list, drops bars whose section is not recognized and shows the resulting warnings. CheckElements
 * filters the list again and checks only the elements whose ToBeChecked flag is set, clearing
 * AllVerified when one of them fails. CreateDetailedElementsNotes writes notes for the same
 * flagged elements and uses the results of those checks. One BarMessageManager is shared with
 * every element and is cleared each time the list is filtered.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008BarMessageManager;
using DM2008Steel.DM2008DuctilityClass;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008Section;
using DM2008Steel.DM2008SLVCombinations.SLV;
using DM2008Steel.DM2008SteelElement;
using REX.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DM2008Steel.DM2008EccentricBracingsFrames
{
    public class DM2008ECCElementsVerifications
    {
        #region FIELDS

        private RobotOM.RobotApplication robotApp;
        private DM2008RobotSchema schema;

        private List<DM2008BracingElement> elementList;
        /// <summary>
        /// False after construction; set true at the start of each check pass and cleared by any
        /// failing element. With an empty list no pass runs and the flag keeps its previous value.
        /// </summary>
        private bool elementAllVerified;

        private BarMessageManager messageManager;

        #endregion FIELDS

        #region PROPERTIES

        public List<DM2008BracingElement> GetElementList
        {
            get { return elementList; }
        }

        public bool AllVerified
        {
            get { return elementAllVerified; }
        }

        #endregion PROPERTIES

        #region CONSTRUCTOR

        public DM2008ECCElementsVerifications(RobotOM.RobotApplication robotApp, SLVCombinationsList slvCombinationList, DM2008RobotSchema schema, double nodeTolerance, BarMessageManager barMessageManger, IREXProgress Progress)
        {
            this.robotApp = robotApp;
            this.elementAllVerified = false;
            messageManager = barMessageManger;
            this.schema = schema;

            InitializeEccentricBracingLinksList(slvCombinationList, nodeTolerance, barMessageManger, Progress);
        }

        #endregion CONSTRUCTOR

        #region PRIVATE METHODS VERIFICHE

        /// <summary>
        /// Beams are added first, then columns, then diagonals, each tagged with its bracing role,
        /// so the list is grouped by role. Each group resets the progress bar to its own count.
        /// </summary>
        private void InitializeEccentricBracingLinksList(SLVCombinationsList slvCombinationsList, double nodeTolerance, BarMessageManager barMessageManger, IREXProgress Progress)
        {
            SteelElementList steelBeamsReal = new SteelElementList(robotApp, Progress);

            List<int> elementSelection = steelBeamsReal.ToRobotSelection(DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS, Progress);

            elementList = new List<DM2008BracingElement>();

            Progress.Show(elementSelection.Count);
            Progress.Position = 0;
            Progress.Steps = elementSelection.Count;
            Progress.Header = Resources.Strings.Texts.Progress_Title_Adding_Beams;

            int counter = 0;
            // Beam progress updates only once counter passes modulo, and the step is at least 10.
            // With a step of 10 the bar moves at counter 11, 21, 31 and so on, while columns and
            // diagonals update at every element.
            int progressStep = (elementSelection.Count / GenericCostants.STEP_INTERVAL);
            progressStep = Math.Max(progressStep, 10);

            int modulo = progressStep;
            foreach (int elementNumber in elementSelection)
            {
                elementList.Add(new DM2008BracingElement(robotApp, elementNumber, nodeTolerance, slvCombinationsList, EccentricBracingElementType.BEAM, schema, barMessageManger));

                if (counter > modulo)
                {
                    Progress.Position = counter;
                    Progress.Step(counter.ToString() + "/" + elementSelection.Count.ToString());
                    Progress.Text = counter.ToString() + "/" + elementSelection.Count.ToString();
                    modulo = modulo + progressStep;
                }

                counter++;
            }
            elementSelection = steelBeamsReal.ToRobotSelection(DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS, Progress);

            Progress.Show(elementSelection.Count);
            Progress.Header = Resources.Strings.Texts.Progress_Title_Adding_Columns;
            Progress.Steps = elementSelection.Count;
            Progress.Position = 0;
            counter = 0;
            foreach (int elementNumber in elementSelection)
            {
                elementList.Add(new DM2008BracingElement(robotApp, elementNumber, nodeTolerance, slvCombinationsList, EccentricBracingElementType.COLUMN, schema, barMessageManger));
                Progress.Text = counter.ToString() + "/" + elementSelection.Count.ToString();
                Progress.Position = counter;
                counter++;
            }
            elementSelection = steelBeamsReal.ToRobotSelection(DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS, Progress);
            Progress.Show(elementSelection.Count);
            Progress.Header = Resources.Strings.Texts.Progress_Title_Adding_Diagonals;
            Progress.Steps = elementSelection.Count;
            Progress.Position = 0;
            counter = 0;
            foreach (int elementNumber in elementSelection)
            {
                elementList.Add(new DM2008BracingElement(robotApp, elementNumber, nodeTolerance, slvCombinationsList, EccentricBracingElementType.DIAGONAL, schema, barMessageManger));
                Progress.Text = counter.ToString() + "/" + elementSelection.Count.ToString();
                Progress.Position = counter;
                counter++;
            }

            // Unrecognized sections are removed before the messages are displayed, and the filter
            // clears the manager first, so only its warnings are shown.
            ControlList(barMessageManger);
            barMessageManger.DisplayMessage(robotApp);
            Progress.Hide();
        }

        /// <summary>
        /// Clears every message in the manager, then removes each element whose section type is
        /// OTHER_SECTION and adds a BAR_SECTION_NOT_RECOGNIZED warning for its bar.
        /// </summary>
        private void ControlList(BarMessageManager barMessageManger)
        {
            barMessageManger.Clear();
            int index = 0;
            for (int i = 0; i < elementList.Count; i++)
            {
                if (elementList[index].GetSection.GetSectionType != SectionType.OTHER_SECTION)
                {
                    index++;
                }
                else
                {
                    barMessageManger.AddWarning(elementList[index].BarNumber, BAR_MESSAGE_CODE.BAR_SECTION_NOT_RECOGNIZED);
                    elementList.RemoveAt(index);
                    // After a removal the next element moves into index, so i is set back to stay
                    // in step with index and that element is tested on the next pass. For [A ok, B
                    // other, C ok], B is removed when i is 1, i becomes 0 and then 1 again, and C
                    // is tested at index 1.
                    i = index - 1;
                }
            }
        }

        #endregion PRIVATE METHODS VERIFICHE

        #region PUBLIC METHODS VERIFICHE

        public void CheckElements(DM2008LinksVerifications dm2008LinksVerifications, SLVCombinationsList slvCombinationsList, int numOfPtsDivision, DuctilityClass ductilityClass, List<double> omegaMinList, double nodeTolerance, BarMessageManager barMessageManger, IREXProgress Progress)
        {
            // Filtering runs again and clears the message manager, so messages recorded before
            // this call are dropped before the elements are checked.
            ControlList(barMessageManger);

            if (elementList.Count > 0)
            {
                CheckElementList(dm2008LinksVerifications, slvCombinationsList, numOfPtsDivision, ductilityClass, omegaMinList, nodeTolerance, Progress);
            }
        }

        private void CheckElementList(DM2008LinksVerifications dm2008LinksVerifications, SLVCombinationsList slvCombinationsList, int numOfPtsDivision, DuctilityClass ductilityClass, List<double> omegaMinList, double nodeTolerance, IREXProgress Progress)
        {
            Progress.Show(elementList.Count);
            Progress.Header = Resources.Strings.Texts.Title_Eccentric_Bracing_Elements_Verifications;
            Progress.Text = "";
            Progress.Steps = elementList.Count;
            Progress.Position = 0;
            // The flag starts true for this pass; elements with ToBeChecked false are skipped and
            // cannot lower it.
            elementAllVerified = true;

            int i = 1;
            foreach (DM2008BracingElement element in elementList)
            {
                if (element.ToBeChecked)
                {
                    element.CheckElement(ductilityClass, slvCombinationsList, omegaMinList, numOfPtsDivision, nodeTolerance);
                    if (!element.Verified)
                    {
                        elementAllVerified = false;
                    }
                }
                // Progress counts every element, checked or skipped, from 1 up to the list size.
                Progress.Position = i;
                Progress.Text = i.ToString() + "/" + elementList.Count.ToString();
                i++;
            }

            Progress.Hide();
        }

        #endregion PUBLIC METHODS VERIFICHE

        #region PUBLIC METHODS REPORT

        /// <summary>
        /// Writes a centered title, then one notes block per element with ToBeChecked set, in list
        /// order; each element's CreateNotes uses the verified flag and ratios from its check.
        /// </summary>
        public void CreateDetailedElementsNotes(ROHTMLLib.IXHTMLDocument Doc, string title, REXUnits rexUnits)
        {
            ROHTMLLib.IXHTMLElement h1 = Doc.Body;
            h1.AddHeader(1, title).AddAttribute("align", "center");
            h1.AddLineBreak();
            h1.AddBlockquote("");

            foreach (DM2008BracingElement element in elementList)
            {
                if (element.ToBeChecked)
                {
                    element.CreateNotes(Doc, rexUnits);
                }
            }
        }

        #endregion PUBLIC METHODS REPORT
    }
}
