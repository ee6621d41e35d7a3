/*
 * Gathers the project's serviceability combinations as quasi-permanent candidates and finds, among
 * the selected ones, the one giving the largest absolute action in a bar. Initialization scans
 * every Robot case once. Each serviceability code combination adds one code entry per component,
 * and each serviceability manual combination adds one manual entry; other cases are ignored.
 * GetQPRMaxAction then works only through the entries' selected flags and their result methods, so
 * those flags decide which entries take part.
 */
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.QPR
{
    // Class definition for a list of quasipermanent combinations
    public class QPRCombinationsList : List<QPRCombination>
    {
        /// <summary>
        /// Used only while initializing; GetQPRMaxAction reads results through the entries
        /// themselves.
        /// </summary>
        private RobotApplication robotApp;

        // Class constructor
        public QPRCombinationsList(RobotApplication robotApp, bool initialize)
        {
            this.robotApp = robotApp;

            // With initialize false, the list starts empty and the caller fills it with Add.
            if (initialize == true)
            {
                InitializeQPRCombinations();
            }
        }

        // Initializes the list of quasipermanent combinations
        private void InitializeQPRCombinations()
        {
            IRobotCaseCollection cases = robotApp.Project.Structure.Cases.GetAll();
            IRobotCase robotCase = null;
            QPRManualCombination qprManualComb = null;
            QPRCodeCombination qprCodeComb = null;
            IRobotCodeCombination codeCmb = null;
            IRobotCaseCombination caseCmb = null;

            // Loop in all cases
            for (int i = 1; i <= cases.Count; i++)
            {
                robotCase = (IRobotCase)cases.Get(i);

                // Simple cases and other case types fall through both branches and add nothing.
                if (robotCase.Type == IRobotCaseType.I_CT_CODE_COMBINATION)
                {
                    codeCmb = (IRobotCodeCombination)robotCase;

                    // Gets only serviceability combinations
                    if (codeCmb.CombinationType == IRobotCombinationType.I_CT_SLS)
                    {
                        // A code combination with three components yields three entries, numbered
                        // 1 to 3 and all sharing its case number.
                        for (int j = 1; j <= codeCmb.Components.Count; j++)
                        {
                            qprCodeComb = new QPRCodeCombination(robotApp,
                                                            codeCmb.Number, j);
                            base.Add(qprCodeComb);
                        }
                    }
                }
                else if (robotCase.Type == IRobotCaseType.I_CT_COMBINATION)
                {
                    // Checks if it is a serviceability combination
                    caseCmb = (IRobotCaseCombination)robotCase;
                    if (caseCmb.CombinationType == IRobotCombinationType.I_CT_SLS)
                    {
                        qprManualComb = new QPRManualCombination(robotApp, caseCmb.Number);
                        base.Add(qprManualComb);
                    }
                }
            }
        }

        // Gets the maximum action from all the combinations considered in the list
        public ExtremeResult GetQPRMaxAction(int barNumber, int numOfPtsDivision, ActionType actionType)
        {
            double maxAction = 0;
            // These starting values, 0 and an empty name, come back when no entry is selected or
            // every sampled action is zero.
            ExtremeResult extremeResult = new ExtremeResult();
            extremeResult.maxAction = 0;
            extremeResult.combinationName = "";
            QPRManualCombination manualComb = null;
            QPRCodeCombination codeComb = null;

            foreach (QPRCombination qprComb in this)
            {
                // Unselected entries are skipped entirely.
                if (qprComb.selected == true)
                {
                    // Gets its name
                    if (qprComb.combinationType == CombinationType.CODE)
                    {
                        // Gets the maximum absolute action
                        codeComb = (QPRCodeCombination)qprComb;
                        // Every type other than CODE goes to the manual branch, which expects a
                        // QPRManualCombination.
                        maxAction = codeComb.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, actionType);
                        // The strict comparison keeps the earlier entry on equal magnitudes, and
                        // the stored value keeps its sign. For example, -8 followed by 8 keeps -8
                        // and the first entry's name.
                        if (Math.Abs(maxAction) > Math.Abs(extremeResult.maxAction))
                        {
                            extremeResult.maxAction = maxAction;
                            // Code entries report names such as 12(C)3.
                            extremeResult.combinationName = codeComb.GetCombinationName;
                        }
                    }
                    else
                    {
                        // Gets the maximum absolute action
                        manualComb = (QPRManualCombination)qprComb;
                        maxAction = manualComb.GetMaxAbsoluteAction(barNumber, numOfPtsDivision, actionType);
                        if (Math.Abs(maxAction) > Math.Abs(extremeResult.maxAction))
                        {
                            extremeResult.maxAction = maxAction;
                            extremeResult.combinationName = manualComb.GetCombinationName;
                        }
                    }
                }
            }

            return extremeResult;
        }
    }
}
