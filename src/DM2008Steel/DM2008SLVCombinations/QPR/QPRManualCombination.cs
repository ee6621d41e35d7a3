/*
 * Wraps a manual load combination in Robot, identified by its case number, and reads its data
 * through the RobotOM API. The main constructor reads the case once to build a text definition
 * from its simple-case factors and to take its Robot name. The copy constructor reuses those
 * values without querying Robot again. The action methods sample bar force results for this case
 * at numOfPtsDivision + 1 evenly spaced relative positions from 0 to 1. At each position, the
 * inherited GetAction picks out the requested action.
 */
using RobotOM;
using System;

namespace DM2008Steel.DM2008SLVCombinations.QPR
{
    public class QPRManualCombination : QPRCombination
    {
        /// <summary>
        /// The case number as text serves as the name, which is what SLVMessage compares when it
        /// removes duplicates.
        /// </summary>
        public override string GetCombinationName { get { return (caseNumber.ToString()); } }

        public QPRManualCombination(RobotApplication robotApp, int caseNumber) : base(robotApp, caseNumber)
        {
            combinationType = CombinationType.MANUAL;
            // GetDefinition also assigns the field itself. Storing its return value here gives the
            // same string.
            definition = GetDefinition();
            IRobotCase robotQPRCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            name = robotQPRCase.Name;
        }

        public QPRManualCombination(QPRManualCombination qprManualCmb) : base(qprManualCmb.robotApp, qprManualCmb.caseNumber)
        {
            combinationType = qprManualCmb.combinationType;
            definition = qprManualCmb.definition;
            name = qprManualCmb.name;
        }

        /// <summary>
        /// Walks the combination's factors through Robot's 1-based collection and keeps only those
        /// that point to simple cases. For example, factors 1.35 on a case labelled G and 1.5 on
        /// one labelled Q give "1.35*G+1.50*Q".
        /// </summary>
        private string GetDefinition()
        {
            definition = "";
            IRobotCaseCombination robotCaseCombination = (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotCase robotCase = null;
            IRobotCaseFactor robotCaseFactor = null;
            IRobotSimpleCase simpleCase = null;
            double simpleCaseFactor = 0;
            for (int i = 1; i <= robotCaseCombination.CaseFactors.Count; i++)
            {
                robotCaseFactor = robotCaseCombination.CaseFactors.Get(i);
                robotCase = robotApp.Project.Structure.Cases.Get(robotCaseFactor.CaseNumber);
                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    simpleCase = (IRobotSimpleCase)robotCase;
                    simpleCaseFactor = robotCaseFactor.Factor;
                    definition += simpleCaseFactor.ToString("0.00") + "*" + simpleCase.label;
                    // The separator depends on the factor's position in the whole factor list, not
                    // only among the simple cases.
                    if (i != robotCaseCombination.CaseFactors.Count)
                    {
                        definition +=  "+" ;
                    }
                }
            }
            return definition;
        }

        public override bool Exists()
        {
            // The code treats -1 from Exist as the case being present. The method returns true
            // only when the case is present and its type is a combination.
            if (robotApp.Project.Structure.Cases.Exist(caseNumber) == -1)
            {
                if(robotApp.Project.Structure.Cases.Get(caseNumber).Type != IRobotCaseType.I_CT_COMBINATION)
                {
                    return(false);
                }
                return(true);
            }
            return(false);
        }

        /// <summary>
        /// Seismic components are skipped. Index and factor are added together, so the two lists
        /// stay parallel, entry by entry.
        /// </summary>
        public override CombinationFactors CaseComponents()
        {
            CombinationFactors caseComponents = new CombinationFactors();
            IRobotCaseCombination robotCaseCombination = (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotCase robotCase = null;
            IRobotCaseFactor robotCaseFactor = null;
            for (int i = 1; i <= robotCaseCombination.CaseFactors.Count; i++)
            {
                robotCaseFactor = robotCaseCombination.CaseFactors.Get(i);
                robotCase = robotApp.Project.Structure.Cases.Get(robotCaseFactor.CaseNumber);
                if (robotCase.Nature != IRobotCaseNature.I_CN_SEISMIC)
                {
                    caseComponents.caseComponentsIndex.Add(robotCase.Number);
                    caseComponents.caseComponentsFactor.Add(robotCaseCombination.CaseFactors.Get(i).Factor);
                }
            }
            return (caseComponents);
        }

        /// <summary>
        /// Keeps the signed value with the largest magnitude. A later point replaces it only when
        /// strictly larger, so ties keep the earlier point. With numOfPtsDivision 4, the positions
        /// sampled are 0, 0.25, 0.5, 0.75 and 1. Values -7, 3 and 6 give -7.
        /// </summary>
        public override double GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision, ActionType actionType)
        {
            double maxAction = 0;
            IRobotBar robotBar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotBarForceServer forceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData robotForces = null;
            double actionActual = 0;
            double xi = 0;
            for (int i = 0; i <= numOfPtsDivision; i++)
            {
                xi = (1.0 * i) / numOfPtsDivision;
                robotForces = forceServer.Value(barNumber, caseNumber, xi);
                actionActual = GetAction(robotForces, actionType);
                if (Math.Abs(actionActual) > Math.Abs(maxAction))
                {
                    maxAction = actionActual;
                }
            }
            return maxAction;
        }

        /// <summary>
        /// Both extremes start at 0, so a maximum is recorded only if some value is positive and a
        /// minimum only if some value is negative. Otherwise that side stays 0 with an empty name.
        /// Values -3, 2 and 5 give max 5 and min -3. Each side is labelled with the definition
        /// string.
        /// </summary>
        public override ExtremeResultMaxMin GetMaxMinActions(int barNumber, int numOfPtsDivision, ActionType actionType)
        {
            ExtremeResultMaxMin extremeActionResult = new ExtremeResultMaxMin();
            extremeActionResult.maxAction = 0;
            extremeActionResult.minAction = 0;
            extremeActionResult.combinationNameMax = "";
            extremeActionResult.combinationNameMin = "";
            IRobotBar robotBar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotBarForceServer forceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData robotForces = null;
            double maxAction = 0;
            double minAction = 0;
            double xi = 0;
            for (int i = 0; i <= numOfPtsDivision; i++)
            {
                xi = (1.0 * i) / numOfPtsDivision;
                robotForces = forceServer.Value(barNumber, caseNumber, xi);
                maxAction = GetAction(robotForces, actionType);
                if (maxAction > extremeActionResult.maxAction)
                {
                    extremeActionResult.maxAction = maxAction;
                    extremeActionResult.combinationNameMax = definition;
                }
                minAction = GetAction(robotForces, actionType);
                if (minAction < extremeActionResult.minAction)
                {
                    extremeActionResult.minAction = minAction;
                    extremeActionResult.combinationNameMin = definition;
                }
            }
            return extremeActionResult;
        }

        /// <summary>
        /// Reads a single position, pointNumber / numOfPtsDivision. For example, point 2 of 4 reads
        /// the midpoint at 0.5.
        /// </summary>
        public override double GetPointActions(int barNumber, int numOfPtsDivision, int pointNumber, ActionType actionType)
        {
            IRobotBar robotBar = (IRobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            RobotBarForceServer forceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData robotForces = null;
            double xi = (1.0 * pointNumber) / numOfPtsDivision;
            robotForces = forceServer.Value(barNumber, caseNumber, xi);
            return (GetAction(robotForces, actionType));
        }

        /// <summary>
        /// Gives the same text as GetCombinationName.
        /// </summary>
        public override string ToString()
        {
            return (caseNumber.ToString());
        }
    }
}
