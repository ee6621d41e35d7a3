using System;

using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    // Class definition for a associated seismic combination 
    // with Newmark effects
    public class SLVNewmark
    {
        public int caseNumber;
        /// <summary>
        /// Also true when a single seismic component is matched directly.
        /// </summary>
        private bool foundAssociatedNewmark;
        /// <summary>
        /// Defaults to POSITIVE, so forces are read unsigned unless an opposite-factor match, or a
        /// single seismic component with a negative factor, was found.
        /// </summary>
        public Sign sign;
        private RobotApplication robotApp;

        // Returns if the seismic combination with Newmark 
        // effects has been found or not
        public bool FoundAssociatedNewmark
        {
            get
            {
                return foundAssociatedNewmark;
            }
        }

        // Returns the associated combination with Newmark effects
        public string Definition
        {
            get
            {
                if (sign == Sign.POSITIVE)
                {
                    // The prefix shows which sign was used; case 25 matched by opposite factors
                    // shows as "(-)25".
                    return "(+)" + caseNumber.ToString();
                }
                else
                {
                    return "(-)" + caseNumber.ToString();
                }
            }
        }

        // Class constructor
        public SLVNewmark(RobotApplication robotApp, SLVCombination slvCombination)
        {
            // Seeks for the searched combination with Newmark effects
            caseNumber = FindSLVNewmarkAssociated(robotApp, slvCombination);

            // robotApp is stored after the search; the search uses the parameter, not this field.
            this.robotApp = robotApp;
        }

        // Gets the maximum and minimum action of the combination
        public ExtremeResultMaxMin GetMaxMinActions(int barNumber, int numOfPtsDivision,
                     ActionType actionType)
        {
            ExtremeResultMaxMin extremeResult = new ExtremeResultMaxMin();
            // Both extremes start at 0, so maxAction is never below 0 and minAction never above 0,
            // and the name stays empty when no sample passes zero.
            extremeResult.maxAction = 0;
            extremeResult.minAction = 0;
            extremeResult.combinationNameMax = "";
            extremeResult.combinationNameMin = "";

            RobotOM.RobotBar bar =
                (RobotOM.RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            RobotOM.IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);

            RobotOM.IRobotBarForceServer forceBarServer =
                                robotApp.Project.Structure.Results.Bars.Forces;
            RobotOM.IRobotBarForceData barForceData = null;
            double action = 0;
            double minAction = 0;
            double posX = 0;

            // Gets the maximum and minimum actions from robot results
            for (int j = 0; j <= numOfPtsDivision; j++)
            {
                posX = 1.0 * j / numOfPtsDivision;

                barForceData = forceBarServer.Value(barNumber, caseNumber, posX);
                action = GetAction(barForceData, actionType);

                if (action > extremeResult.maxAction)
                {
                    extremeResult.maxAction = action;
                    extremeResult.combinationNameMax = Definition;
                }

                // Reads the same value as action; the max and min checks are independent, so one
                // sample may set both.
                minAction = GetAction(barForceData, actionType);

                if (minAction < extremeResult.minAction)
                {
                    extremeResult.minAction = minAction;
                    extremeResult.combinationNameMin = Definition;
                }
            }

            return extremeResult;
        }

        // Gets the action considering the sign
        private double GetAction(IRobotBarForceData barForceData, ActionType actionType)
        {
            double action = 0;

            // Gets the robot internal forces
            switch (actionType)
            {
                case ActionType.N:
                    action = barForceData.FX;
                    break;
                case ActionType.VY:
                    action = barForceData.FY;
                    break;
                case ActionType.VZ:
                    action = barForceData.FZ;
                    break;
                case ActionType.MZ:
                    action = barForceData.MZ;
                    break;
                case ActionType.MY:
                    action = barForceData.MY;
                    break;
            }

            // Applies sign
            if (sign == Sign.POSITIVE)
            {
                return action;
            }
            else
            {
                return -action;
            }
        }

        // Searches for the associated seismic combination with 
        // Newmark effects, factor to factor
        private int FindSLVNewmarkAssociated(RobotApplication robotApp,
                SLVCombination slvCombination)
        {
            int slvNewmarkIndex = -1;
            foundAssociatedNewmark = false;

            // Gets the case factor which contains Newmark effects
            CombinationFactors caseNewmarkFacts = slvCombination.CaseNewmarkComponents();

            // In case there is only one associated Newmark, then associated combination is the ones
            // with seismic case marked as Newmark
            if (caseNewmarkFacts.caseComponentsFactor.Count == 1)
            {
                foundAssociatedNewmark = true;
                sign = caseNewmarkFacts.caseComponentsFactor[0] < 0 ? Sign.NEGATIVE : Sign.POSITIVE;
                return caseNewmarkFacts.caseComponentsIndex[0];
            }

            // In case there are more than one associated Newmark, then associated combination is the ones
            // with factors associated to Newmark replicated
            if (caseNewmarkFacts.caseComponentsIndex.Count > 1)
            {
                // Gets all cases
                IRobotCaseCollection cases = robotApp.Project.Structure.Cases.GetAll();
                IRobotCase robotCase = null;
                RobotCaseCombination robotCaseCombination = null;
                CombinationFactors seismicCaseFactors = null;

                // Searches all cases trying to find a combination which contains Newmark effects
                // with all their factors equal to the combination given
                for (int i = 1; i <= cases.Count; i++)
                {
                    robotCase = (IRobotCase)cases.Get(i);

                    // Checks if it is combination and if it is one of seismic type
                    if (robotCase.Type == IRobotCaseType.I_CT_COMBINATION)
                    {
                        // Gets the combination and tries to find the seismic case associated
                        robotCaseCombination = (RobotCaseCombination)robotCase;

                        seismicCaseFactors = new CombinationFactors(robotCaseCombination);
                        if (caseNewmarkFacts.EqualFactors(seismicCaseFactors))
                        {
                            foundAssociatedNewmark = true;
                            sign = Sign.POSITIVE;
                            return robotCase.Number;
                        }

                        if (caseNewmarkFacts.OppositeFactors(seismicCaseFactors))
                        {
                            foundAssociatedNewmark = true;
                            sign = Sign.NEGATIVE;
                            return robotCase.Number;
                        }
                    }
                }
            }

            return slvNewmarkIndex;
        }

        // Gets the action in a bar when using this combination based on a 
        // division of the points in the bar
        public double GetPointActions(int barNumber, int numOfPtsDivision, int pointNumber,
                                    ActionType actionType)
        {
            RobotOM.RobotBar bar =
                (RobotOM.RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            RobotOM.IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);

            RobotOM.RobotBarForceServer forceBarServer =
                                robotApp.Project.Structure.Results.Bars.Forces;
            RobotOM.IRobotBarForceData barForceData = null;
            // pointNumber / numOfPtsDivision gives the relative position; point 2 of 4 is at 0.5
            // of the bar.
            double posX = 1.0 * pointNumber / numOfPtsDivision;
            barForceData = forceBarServer.Value(barNumber, caseNumber, posX);
            return GetAction(barForceData, actionType);
        }
    }
}
