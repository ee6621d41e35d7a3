using System;
using System.Linq;

using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    // Class definition for a seismic combination of manual type
    public class SLVManualCombination : SLVCombination
    {
        // Returns the name of the combination
        public override string GetCombinationName
        {
            get
            {
                // The combination is identified by its Robot case number alone, so this name is
                // unique per case but carries no label text.
                return caseNumber.ToString();
            }
        }

        // Returns the name of the combination for results tab 
        // header (number + type)
        public override string GetCombinationNameForResults
        {
            get
            {
                string combName = "";
                // Result header is the case number, a space, then the type text; for case 12 of
                // ULS type this gives "12 " followed by Texts.ULS.
                combName = combName + caseNumber.ToString() + " ";
                if (!IsExceptional)
                {
                    // Uses primary load combination
                    combName = combName + Texts.ULS;
                }
                else
                {
                    // Uses exceptional combination
                    combName = combName + Texts.EXC;
                }

                return combName;
            }
        }

        // Returns if the combination has been created by the user 
        // with combination type "exceptional"
        public override bool IsExceptional
        {
            get
            {
                // Only an accidental (I_CT_ACC) combination counts as exceptional; ULS and every
                // other type fall to false. The cast assumes the case is a case combination.
                if (((IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).CombinationType ==
                                        IRobotCombinationType.I_CT_ACC)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        // Class constructor
        public SLVManualCombination(RobotApplication robotApp, int caseNumber,
                REXUnits rexUnits)
                : base(robotApp, caseNumber)
        {
            // The type must be set before the definition is built so later code can tell manual
            // from code combinations.
            combinationType = CombinationType.MANUAL;
            // GetDefinition also clears onlySeismicComponent when a non-seismic simple case is
            // present, so this call sets that flag as a side effect.
            definition = GetDefinition(rexUnits);

            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            name = robotCase.Name;

            // Searchs for the associated seismic combination with Newmark effects 
            associatedSLVNewmark = new SLVNewmark(robotApp, this);
        }

        // Gets the definition of the robot combination from case factors
        private string GetDefinition(REXUnits rexUnits)
        {
            // The field is reset here, so calling this again rebuilds the string instead of
            // appending to an old one.
            definition = "";

            // We get the combination
            IRobotCaseCombination combination =
                    (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);

            // We get the cases of the combination
            IRobotCase robotCase = null;
            IRobotCaseFactor caseFactor = null;
            IRobotSimpleCase simpleCase = null;
            double factorValue = 0;
            // Robot collections are 1-based, so the loop runs from 1 to Count inclusive.
            for (int i = 1; i <= combination.CaseFactors.Count; i++)
            {
                // Gets the current case factor and the associated simple case
                caseFactor = combination.CaseFactors.Get(i);
                robotCase = robotApp.Project.Structure.Cases.Get(caseFactor.CaseNumber);

                // Checks if the case is simple. If so, build the definition string.
                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    simpleCase = (IRobotSimpleCase)robotCase;

                    // Checks if it is seismic case or not
                    if (simpleCase.Nature != IRobotCaseNature.I_CN_SEISMIC)
                    {
                        onlySeismicComponent = false;
                    }

                    factorValue = caseFactor.Factor;
                    // Each term reads factor*label; with factors 1.00 and 0.30 on cases labelled
                    // G1 and EX the result is like "1.00*G1+0.30*EX", with the number formatted
                    // through the REX units.
                    definition = definition + 
                                DM2008GlobalFunctions.FormatFunctions.FormatValue(rexUnits, factorValue, 
                                                                    EUnitType.Other_Coefficient , false) +
                                 "*" + simpleCase.label;

                    // The separator is decided by position, not by whether a later term is
                    // written, so if the last component is not simple the string ends in a
                    // trailing "+".
                    if (i != combination.CaseFactors.Count)
                    {
                        definition += "+";
                    }
                }
            }

            return definition;
        }

        // Checks if the seismic combination exists in the structure
        public override bool Exists()
        {
            // Exist returns -1 when the case is present; any other value means it is missing.
            if (robotApp.Project.Structure.Cases.Exist(caseNumber) == -1)
                {
                // A present case of any type other than a plain combination is treated as not
                // existing.
                if (robotApp.Project.Structure.Cases.Get(caseNumber).Type != IRobotCaseType.I_CT_COMBINATION)
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        // Checks if the seismic case is one of the seismic combination
        public override bool IsSeismicCombination(SLVCase slvCase)
        {
            // Gets the seismic combination
            IRobotCaseCombination combination =
                    (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);

            IRobotCaseFactor combCaseFactor = null;

            // Only ULS and accidental combinations are searched; any other type always returns
            // false.
            if (combination.CombinationType == IRobotCombinationType.I_CT_ULS ||
                combination.CombinationType == IRobotCombinationType.I_CT_ACC)
            {
                for (int i = 1; i <= combination.CaseFactors.Count; i++)
                {
                    combCaseFactor = combination.CaseFactors.Get(i);

                    // Matches on the resolved case number, so the seismic case must appear
                    // directly as a component of this combination.
                    if (robotApp.Project.Structure.Cases.Get(combCaseFactor.CaseNumber).Number ==
                        slvCase.caseNumber)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        // Gets the cases and factors 
        public override CombinationFactors CaseComponents()
        {
            CombinationFactors combinationFactors = new CombinationFactors();

            // Gets the combination and the associated cases factors
            IRobotCaseCombination combination =
                                (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotCase robotCase = null;
            IRobotCaseFactor robotCaseFactor = null;

            for (int i = 1; i <= combination.CaseFactors.Count; i++)
            {
                robotCaseFactor = combination.CaseFactors.Get(i);
                robotCase = robotApp.Project.Structure.Cases.Get(robotCaseFactor.CaseNumber);

                // Checks if the case is seismic, isn't taken into account.
                if (robotCase.Nature != IRobotCaseNature.I_CN_SEISMIC && robotCase.Nature != IRobotCaseNature.I_CN_USER)
                {
                    combinationFactors.caseComponentsIndex.Add(robotCase.Number);
                    combinationFactors.caseComponentsFactor.Add
                            (((IRobotCaseFactor)combination.CaseFactors.Get(i)).Factor);
                }
            }

            return combinationFactors;
        }

        // Gets the cases and factors which contains Newmark effects
        public override CombinationFactors CaseNewmarkComponents()
        {
            CombinationFactors combinationFactors = new CombinationFactors();

            // Gets the combination and the associated cases factors
            IRobotCaseCombination combination =
                                (IRobotCaseCombination)robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotCase robotCase = null;
            IRobotCaseFactor robotCaseFactor = null;

            for (int i = 1; i <= combination.CaseFactors.Count; i++)
            {
                // Get the factored case
                robotCaseFactor = combination.CaseFactors.Get(i);
                robotCase = robotApp.Project.Structure.Cases.Get(robotCaseFactor.CaseNumber);

                // Checks if the case is seismic
                if (robotCase.Nature == IRobotCaseNature.I_CN_SEISMIC)
                {
                    combinationFactors.caseComponentsIndex.Add(robotCase.Number);
                    combinationFactors.caseComponentsFactor.Add
                                (((IRobotCaseFactor)combination.CaseFactors.Get(i)).Factor);
                }
            }

            return combinationFactors;
        }

        // Gets the maximum absolute action in a bar when using 
        // this combination
        public override double GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision, ActionType actionType)
        {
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
                // numOfPtsDivision must be at least 1; with 0 the first position is 0/0, which is
                // NaN.
                posX = 1.0 * j / numOfPtsDivision;

                barForceData = forceBarServer.Value(barNumber, caseNumber, posX);
                action = GetAction(barForceData, actionType);

                // Keeps the signed value with the largest magnitude, so -50 beats +30 and the
                // result is -50; it stays 0 if every sample is 0.
                if (Math.Abs(action) > Math.Abs(maxAction))
                {
                    maxAction = action;
                }
            }

            return maxAction;
        }

        // Gets the maximum tension in a bar when using 
        // this combination
        public override double GetMaxNtension(int barNumber,
                        int numOfPtsDivision)
        {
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
                posX = 1.0 * j / numOfPtsDivision;

                barForceData = forceBarServer.Value(barNumber, caseNumber, posX);
                action = GetAction(barForceData, ActionType.N);

                // Seeding from the first sample lets the result be positive when the bar is
                // compressed everywhere, instead of sticking at 0.
                if (j == 0)
                {
                    // Initializes 
                    maxAction = action;
                }
                // Keeps the smallest axial force along the bar, so this returns the most negative
                // FX found.
                if (action < maxAction)
                {
                    maxAction = action;
                }
            }

            return maxAction;
        }

        // Gets the action in a bar node (first or last) when using
        // this combination 
        public override double GetForceByPoint(int barNumber, NodePosition nodePosition,
                    ActionType actionType)
        {
            RobotOM.RobotBar bar =
                 (RobotOM.RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);

            RobotOM.IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);

            RobotOM.RobotBarForceServer forceBarServer =
                                robotApp.Project.Structure.Results.Bars.Forces;
            RobotOM.IRobotBarForceData barForceData = null;
            // Relative position 0 is the bar start and 1 its end.
            double posX = nodePosition == NodePosition.FIRST_NODE ? 0 : 1;

            barForceData = forceBarServer.Value(barNumber, caseNumber, posX);

            return GetAction(barForceData, actionType);
        }

        // Gets the displacements of a node when using this combination
        public override double[] GetNodeDisplacement(int nodeNumber)
        {
            double[] displacement = new double[3];

            // Gets the displacements of the node from the actual combination case
            RobotOM.IRobotDisplacementData displData =
                robotApp.Project.Structure.Results.Nodes.Displacements.Value(nodeNumber, caseNumber);

            // Only translations are returned, in the order UX, UY, UZ; rotations are dropped.
            displacement[0] = displData.UX;
            displacement[1] = displData.UY;
            displacement[2] = displData.UZ;

            return displacement;
        }


    }
}
