/*
 * Builds the list of simple load cases of seismic nature found in the Robot project and keeps
 * their selection in step with a space-separated string stored in the schema parameter
 * SLVLoadCasesIndex. Construction clears the list, fills it from the project, then marks as
 * selected each case whose number appears in the stored string. SaveSelectedLoadCaseListToRobot
 * writes the current selection back. GetSelectedLoadCaseListFromRobot first prunes from the stored
 * string any number that is no longer a simple seismic case, so reading also rewrites the
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RobotOM;
using REX.Common;

using DM2008Steel.DM2008Schema;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public class SLVCasesList : List<SLVCase>
    {
        private RobotApplication robotApp;
        private DM2008RobotSchema dm2008RobotSchema;
        
        public SLVCasesList(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
            // The schema must exist before SetSeismicLoadCases runs, since that method reads the
            // stored selection through it.
            dm2008RobotSchema = new DM2008RobotSchema(robotApp);
            SetSeismicLoadCases();
        }

        #region Public Functions
        private void SetSeismicLoadCases()
        {
            this.Clear();

            IRobotCollection cases = robotApp.Project.Structure.Cases.GetAll();
            IRobotCase robotCase = null;
            IRobotSimpleCase simpleCase;

            int i;
            // Robot collections are indexed from 1, so the loop runs to Count inclusive.
            for (i = 1; i <= cases.Count; i++)
            {
                robotCase = (IRobotCase)cases.Get(i);
                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    simpleCase = (IRobotSimpleCase)robotCase;
                    if (robotCase.Nature == IRobotCaseNature.I_CN_SEISMIC)
                    {
                        Add(new SLVCase(false, simpleCase.Number, simpleCase.label, simpleCase.Name, AnalizeTypeToRow(simpleCase)));
                    }
                }
            }

            // Selection is restored by case number, so a stored number that matches no listed case
            // is simply ignored.
            List<int> selectedLoadCases = GetSelectedLoadCaseListFromRobot();
            foreach (SLVCase slvCase in this)
            {
                if (selectedLoadCases.Contains(slvCase.caseNumber)) { slvCase.selected = true; }
                else { slvCase.selected = false; }
            }
        }

        /// <summary>
        /// Writes each selected case number followed by a space, e.g. cases 3 and 7 give "3 7 ";
        /// with nothing selected an empty string is stored.
        /// </summary>
        public void SaveSelectedLoadCaseListToRobot()
        {
            string selectedLoadCasesNumber = "";
            foreach (SLVCase slvCase in this)
            {
                if (slvCase.selected)
                {
                    selectedLoadCasesNumber += slvCase.caseNumber.ToString() + " ";
                }
            }
            dm2008RobotSchema.SaveParameterDefinitionDefaultValue("SLVLoadCasesIndex", selectedLoadCasesNumber);
        }

        public List<int> GetSelectedLoadCaseListFromRobot()
        {
            List<int> selectedLoadCases = new List<int>();
            string listOfSavedLoadCases = dm2008RobotSchema.GetParameterDefinitionDefaultValue("SLVLoadCasesIndex", "");

            // This first parse only feeds the pruning step; the returned list comes from
            // re-reading the parameter after RemoveNotExistingLoadCasesFromRobotList has rewritten
            // it.
            selectedLoadCases = ParseString(listOfSavedLoadCases);

            RemoveNotExistingLoadCasesFromRobotList(selectedLoadCases);

            listOfSavedLoadCases = dm2008RobotSchema.GetParameterDefinitionDefaultValue("SLVLoadCasesIndex", "");

            selectedLoadCases = ParseString(listOfSavedLoadCases);

            return selectedLoadCases;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Keeps each stored number that still exists as a simple case of seismic nature, in its
        /// original order and the same trailing-space format, and overwrites the parameter with
        /// that string.
        /// </summary>
        private void RemoveNotExistingLoadCasesFromRobotList(List<int> robotSavedLoadCaseIndex)
        {
            IRobotCase robotCase = null;

            string selectedLoadCasesNumber = "";
            foreach (int caseIndex in robotSavedLoadCaseIndex)
            {
                if (robotApp.Project.Structure.Cases.Exist(caseIndex) != 0)
                {
                    robotCase = robotApp.Project.Structure.Cases.Get(caseIndex);

                    if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                    {
                        IRobotSimpleCase simpleCase = (IRobotSimpleCase)robotCase;
                        if (robotCase.Nature == IRobotCaseNature.I_CN_SEISMIC)
                        {
                            selectedLoadCasesNumber += caseIndex.ToString() + " ";
                        }
                    }
                }
            }

            dm2008RobotSchema.SaveParameterDefinitionDefaultValue("SLVLoadCasesIndex", selectedLoadCasesNumber);
        }

        /// <summary>
        /// Splits on single spaces and keeps each token that parses as an integer; e.g. "3 7 "
        /// gives "3", "7" and "". The empty token throws in int.Parse and is swallowed, leaving [3,
        /// 7]. Other non-numeric tokens are dropped the same way.
        /// </summary>
        private List<int> ParseString(string loadCases)
        {
            string[] listOfLoadCases = loadCases.Split(' ');
            List<int> numberedLoadCases = new List<int>();

            string dummyString = "";
            dummyString += " ";
            foreach (string element in listOfLoadCases)
            {
                if (element == dummyString)
                {
                    continue;
                }
                try
                {
                    numberedLoadCases.Add(int.Parse(element));
                }
                catch
                {
                }
            }

            return numberedLoadCases;
        }

        /// <summary>
        /// Linear static and linear mass-generating share one label, the four non-linear static
        /// variants share another, and any other analysis type gives an empty string.
        /// </summary>
        private string AnalizeTypeToRow(IRobotSimpleCase simpleCase)
        {
            string analizeType = "";

            switch (simpleCase.AnalizeType)
            {
                case IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR:
                case IRobotCaseAnalizeType.I_CAT_LIN_GENERATING_MASS:
                    analizeType = Texts.LoadCaseAnalizeTypeStaticLinear;
                    break;
                case IRobotCaseAnalizeType.I_CAT_DYNAMIC_SEISMIC:
                    analizeType = Texts.LoadCaseAnalizeTypeDynamicSeismic;
                    break;
                case IRobotCaseAnalizeType.I_CAT_SPECTRUM:
                    analizeType = Texts.LoadCaseAnalizeTypeSpectral;
                    break;

                case IRobotCaseAnalizeType.I_CAT_STATIC_NONLINEAR:
                case IRobotCaseAnalizeType.I_CAT_STATIC_NON_LINEAR_1:
                case IRobotCaseAnalizeType.I_CAT_STATIC_NON_LINEAR_2_NO_RIGID:
                case IRobotCaseAnalizeType.I_CAT_STATIC_NON_LINEAR_2_RIGID:
                    analizeType = Texts.LoadCaseAnalizeTypeStaticNonLinear;
                    break;
            }

            return analizeType;
        }
        #endregion
    }
}
