/*
 * Wraps one component of a Robot code combination and reads bar results for that component alone;
 * the component is addressed by the combination's case number and a 1-based component index. The
 * constructor sets the combination type, then builds a definition string from the component's
 * factors and a display name from the Robot case. CaseComponents exposes the component's factor
 * list. The three result methods sample ValueEx bar forces at evenly spaced relative positions and
 * convert each sample with GetAction from the base. The copy constructor duplicates an instance
 * without querying Robot again for the definition or the name.
 */
using System;

using Autodesk.REX.Framework;
using RobotOM;
using REX.Common;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008SLVCombinations.QPR
{
    // Class definition for a code combination type used for seismic analysis
    public class QPRCodeCombination : QPRCombination
    {
        public int componentNumber;

        // Class constructor
        public QPRCodeCombination(RobotApplication robotApp, int caseNumber, int componentNumber)
                : base(robotApp, caseNumber)
        {
            this.componentNumber = componentNumber;
            this.combinationType = CombinationType.CODE;
            // GetDefinition reads componentNumber and writes the definition field itself, so
            // componentNumber must be assigned before this call.
            this.definition = GetDefinition();

            IRobotCase thisCase = this.robotApp.Project.Structure.Cases.Get(caseNumber);
            name = Texts.CODE_COMBINATION_NAME + " - " + thisCase.Name;
        }

        // Class copy constructor
        public QPRCodeCombination(QPRCodeCombination qprCodeCmb) :
                base (qprCodeCmb.robotApp, qprCodeCmb.caseNumber)
        {
            // The definition and name are copied rather than rebuilt, so the copy keeps the
            // source's text even if the Robot model has changed since.
            this.componentNumber = qprCodeCmb.componentNumber;
            this.combinationType = qprCodeCmb.combinationType;
            this.definition = qprCodeCmb.definition;
            this.name = qprCodeCmb.name;
        }

        // Gets the definition of the robot combination
        private string GetDefinition()
        {
            // Resetting here keeps a repeated call from appending to an earlier definition.
            this.definition = "";

            // We get the combination component
            IRobotCodeCmbComponent cmbComponent =
                ((IRobotCodeCombination)this.robotApp.Project.Structure.
                                Cases.Get(this.caseNumber)).Components.Get(this.componentNumber);

            // We get the cases of the combination
            IRobotCase robotCase = null;
            IRobotCodeCmbFactor codeCmbFactor = null;
            IRobotSimpleCase simpleCase = null;
            double factorValue = 0;
            // Indexes run from 1 to Count inclusive, which is how the component's factors are read
            // throughout this class.
            for (int i = 1; i <= cmbComponent.Count; i++)
            {
                // Gets the current case factor and the associated simple case
                codeCmbFactor = cmbComponent.Get(i);
                factorValue = codeCmbFactor.Factor;
                robotCase = this.robotApp.Project.Structure.Cases.Get(codeCmbFactor.CaseNumber);

                // Checks if the case is simple. If so, build the definition string.
                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    factorValue = codeCmbFactor.Factor;
                    simpleCase = (IRobotSimpleCase)robotCase;
                    // Factors on cases that are not simple add no term. Each term is the factor to
                    // two decimals in the current culture, a star and the case label. For example,
                    // factors 1.35 and 1.5 on cases labelled G and Q give 1.35*G+1.50*Q.
                    this.definition = this.definition + factorValue.ToString("0.00") +
                                        "*" + simpleCase.label;

                    // No separator is written after the term for the component's last factor.
                    if (i != cmbComponent.Count)
                    {
                        this.definition += "+";
                    }
                }
            }

            return this.definition;
        }

        // Gets the cases and factors 
        public override CombinationFactors CaseComponents()
        {
            // The index list holds case numbers and the factor list holds the matching factors at
            // the same positions.
            CombinationFactors combinationFactors = new CombinationFactors();

            // Gets the combination component
            IRobotCase robotCase = null;

            RobotCodeCmbComponent cmbComponent =
                ((IRobotCodeCombination)this.robotApp.Project.Structure.
                                Cases.Get(this.caseNumber)).Components.Get(this.componentNumber);

            // Gets the components cases
            int caseNumber = 0;
            // Unlike GetDefinition, this keeps every factor, whatever the type of its case.
            for (int i = 1; i <= cmbComponent.Count; i++)
            {
                // This local hides the field throughout the method, which is why the component
                // lookup above writes this.caseNumber.
                caseNumber = ((IRobotCodeCmbFactor)cmbComponent.Get(i)).CaseNumber;
                robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
                combinationFactors.caseComponentsIndex.Add(robotCase.Number);
                combinationFactors.caseComponentsFactor.Add
                            (((IRobotCodeCmbFactor)cmbComponent.Get(i)).Factor);
            }

            return combinationFactors;
        }

        // Gets the maximum absolute action of the combination
        public override double GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision,
                                                    ActionType actionType)
        {
            // Starting at zero means a bar whose sampled actions are all zero returns 0.
            double maxAction = 0;

            RobotOM.RobotBar bar =
                (RobotOM.RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            RobotOM.IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);

            RobotOM.IRobotBarForceServer forceBarServer =
                                robotApp.Project.Structure.Results.Bars.Forces;
            RobotOM.IRobotBarForceData barForceData = null;
            double action = 0;
            double posX = 0;

            // Gets the maximum action from robot results
            for (int j = 0; j <= numOfPtsDivision; j++)
            {
                // Sample j sits at j/numOfPtsDivision along the bar, so 4 divisions give 0, 0.25,
                // 0.5, 0.75 and 1. numOfPtsDivision must be positive, because 0 gives a NaN
                // position.
                posX = 1.0 * j / numOfPtsDivision;

                // Passing componentNumber reads the forces of this component of the combination.
                barForceData = forceBarServer.ValueEx(barNumber, caseNumber,
                                        componentNumber, posX);
                action = GetAction(barForceData, actionType);

                // The signed value with the largest magnitude wins, and ties keep the earlier
                // sample. For example, samples -5 and 3 return -5.
                if (Math.Abs(action) > Math.Abs(maxAction))
                {
                    maxAction = action;
                }
            }

            return maxAction;
        }

        // Returns the action of a combination (max and combination)
        public override ExtremeResultMaxMin GetMaxMinActions(int barNumber, 
                                int numOfPtsDivision, ActionType actionType)
        {
            ExtremeResultMaxMin extremeResult = new ExtremeResultMaxMin();
            // Both extremes start at 0, so the maximum only takes positive actions and the minimum
            // only negative ones. When every action is positive, minAction stays 0 and
            // combinationNameMin stays empty.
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

                barForceData = forceBarServer.ValueEx(barNumber, caseNumber, 
                                                componentNumber, posX);
                action = GetAction(barForceData, actionType);

                if (action > extremeResult.maxAction)
                {
                    extremeResult.maxAction = action;

                    // Gets its name
                    extremeResult.combinationNameMax = this.definition;
                }

                minAction = GetAction(barForceData, actionType);

                if (minAction < extremeResult.minAction)
                {
                    extremeResult.minAction = minAction;

                    // Gets its name
                    extremeResult.combinationNameMin = this.definition;
                }
            }

            return extremeResult;
        }

        // Returns the action of a combination in a specific point
        public override double GetPointActions(int barNumber, 
                                int numOfPtsDivision, int pointNumber,
                                ActionType actionType)
        {
            RobotOM.RobotBar bar =
                (RobotOM.RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            RobotOM.IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);

            RobotOM.RobotBarForceServer forceBarServer =
                                robotApp.Project.Structure.Results.Bars.Forces;
            RobotOM.IRobotBarForceData barForceData = null;
            // Point 2 of 4 divisions maps to position 0.5; point numbers 0 to numOfPtsDivision
            // cover positions 0 to 1.
            double posX = 1.0 * pointNumber / numOfPtsDivision;
            barForceData = forceBarServer.ValueEx(barNumber, caseNumber, 
                                                  componentNumber, posX);
            return GetAction(barForceData, actionType);
        }

        // Returns the name of the combination
        public override string GetCombinationName
        {
            get
            {
                // Case 12, component 3 yields 12(C)3.
                return caseNumber.ToString() + "(C)" + componentNumber.ToString();
            }
        }
    }
}
