/*
 * Represents one component of a Robot code combination as an SLV combination, identified by the
 * combination's case number and a 1-based component number. The constructor reads the component to
 * build a text definition and a name, then attaches an SLVNewmark built from this object. Queries
 * read the combination from the project again on each call. Exists checks that the case is still a
 * code combination with that component. CaseComponents and CaseNewmarkComponents split the
 * component's factors into non-seismic and seismic parts. The result methods read bar forces and
 * node displacements for this case and component.
 */
using System;
using System.Linq;

using RobotOM;
using REX.Common;

using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.Resources.Strings;

namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public class SLVCodeCombination : SLVCombination
    {
        public int componentNumber;

        /// <summary>
        /// E.g. case 12, component 3 gives "12(C)3".
        /// </summary>
        public override string GetCombinationName
        {
            get { return caseNumber.ToString() + "(C)" + componentNumber.ToString(); }
        }

        /// <summary>
        /// Case number, a space, the ULS or EXC text depending on IsExceptional, then the component
        /// between slashes; e.g. case 12 component 3 gives "12 " + ULS text + " /3/".
        /// </summary>
        public override string GetCombinationNameForResults
        {
            get
            {
                string caseName = "";
                caseName += caseNumber.ToString() + " ";
                if (!IsExceptional) { caseName += Texts.ULS; }
                else { caseName += Texts.EXC; }
                caseName += " /" + componentNumber.ToString() + "/";
                return caseName;
            }
        }

        /// <summary>
        /// True only when the code combination's type is accidental; the cast assumes caseNumber
        /// still refers to a code combination.
        /// </summary>
        public override bool IsExceptional
        {
            get
            {
                if (((IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).CombinationType == IRobotCombinationType.I_CBT_ACC)
                {
                    return true;
                }
                return false;
            }
        }

        public SLVCodeCombination(RobotApplication robotApp, int caseNumber, int componentNumber, REXUnits rexUnits)
            : base(robotApp, caseNumber)
        {
            // componentNumber is set before GetDefinition, which reads it to pick the component.
            this.componentNumber = componentNumber;
            this.combinationType = CombinationType.CODE;

            this.definition = GetDefinition(rexUnits);

            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            this.name = Texts.CODE_COMBINATION_NAME + " - " + robotCase.Name;

            // Created last, after caseNumber, componentNumber, combinationType, definition and
            // name have been set.
            associatedSLVNewmark = new SLVNewmark(robotApp, this);
        }

        /// <summary>
        /// Builds a text of factor*label terms joined by "+" from the component's simple cases,
        /// each factor formatted as a coefficient through FormatValue; entries that are not simple
        /// cases add nothing. Any simple case that is not seismic clears onlySeismicComponent,
        /// which this method never sets back to true.
        /// </summary>
        private string GetDefinition(REXUnits rexUnits)
        {
            definition = "";
            IRobotCodeCmbComponent component = (((IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).Components).Get(componentNumber);

            IRobotCase robotCase = null;
            IRobotCodeCmbFactor factor = null;
            IRobotSimpleCase simpleCase = null;

            double factorValue = 0;

            for (int i = 1; i <= component.Count; i++)
            {
                factor = component.Get(i);
                factorValue = factor.Factor;

                robotCase = robotApp.Project.Structure.Cases.Get(factor.CaseNumber);

                if (robotCase.Type == IRobotCaseType.I_CT_SIMPLE)
                {
                    factorValue = factor.Factor;
                    simpleCase = (IRobotSimpleCase)robotCase;
                    if (simpleCase.Nature != IRobotCaseNature.I_CN_SEISMIC) { onlySeismicComponent = false; }

                    definition += FormatFunctions.FormatValue(rexUnits, factorValue, Autodesk.REX.Framework.EUnitType.Other_Coefficient, false) + "*" + simpleCase.label;
                    if (i != component.Count) { definition += "+"; }
                }
            }

            return definition;
        }

        public override bool Exists()
        {
            bool caseDefinition = false;
            // A return value of -1 from Exist is taken as the case being present; only then is the
            // case type checked, and it must be a code combination.
            if (robotApp.Project.Structure.Cases.Exist(caseNumber) == -1)
            {
                if (robotApp.Project.Structure.Cases.Get(caseNumber).Type != IRobotCaseType.I_CT_CODE_COMBINATION)
                {
                    caseDefinition = false;
                }
                else
                {
                    caseDefinition = true;
                }
            }
            else
            {
                caseDefinition = false;
            }

            if (caseDefinition)
            {
                int componentCount = (((IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).Components).Count;
                // componentNumber is 1-based, so valid values run from 1 to the component count.
                if (componentNumber < 1 || componentNumber > componentCount)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only for ULS or accidental code combinations whose selected component includes the
        /// given case number; any other combination type gives false.
        /// </summary>
        public override bool IsSeismicCombination(SLVCase slvCase)
        {
            IRobotCodeCombination combination = (IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber);
            RobotCodeCmbComponent component = combination.Components.Get(componentNumber);
            if (combination.CombinationType == IRobotCombinationType.I_CBT_ULS || combination.CombinationType == IRobotCombinationType.I_CBT_ACC)
            {
                for (int j = 1; j <= component.Count; j++)
                {
                    if (component.Get(j).CaseNumber == slvCase.caseNumber)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region Combination Components
        /// <summary>
        /// Collects the component's cases whose nature is neither seismic nor accidental, with
        /// their factors. Together with CaseNewmarkComponents it splits the component, and
        /// accidental cases end up in neither set.
        /// </summary>
        public override CombinationFactors CaseComponents()
        {
            CombinationFactors cmbFactors = new CombinationFactors();

            IRobotCase robotCase = null;
            RobotCodeCmbComponent component = ((IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).Components.Get(componentNumber);

            int caseIndex = 0;
            for (int i = 1; i <= component.Count; i++)
            {
                caseIndex = component.Get(i).CaseNumber;
                robotCase = robotApp.Project.Structure.Cases.Get(caseIndex);
                if (robotCase.Nature != IRobotCaseNature.I_CN_SEISMIC && robotCase.Nature != IRobotCaseNature.I_CN_ACCIDENTAL)
                {
                    cmbFactors.caseComponentsIndex.Add(robotCase.Number);
                    cmbFactors.caseComponentsFactor.Add(component.Get(i).Factor);
                }
            }
            return cmbFactors;
        }

        /// <summary>
        /// Collects only the seismic-nature cases of the component and their factors.
        /// </summary>
        public override CombinationFactors CaseNewmarkComponents()
        {
            CombinationFactors cmbFactors = new CombinationFactors();

            IRobotCase robotCase = null;
            RobotCodeCmbComponent component = ((IRobotCodeCombination)robotApp.Project.Structure.Cases.Get(caseNumber)).Components.Get(componentNumber);

            int caseIndex = 0;
            for (int i = 1; i <= component.Count; i++)
            {
                caseIndex = component.Get(i).CaseNumber;
                robotCase = robotApp.Project.Structure.Cases.Get(caseIndex);
                if (robotCase.Nature == IRobotCaseNature.I_CN_SEISMIC)
                {
                    cmbFactors.caseComponentsIndex.Add(robotCase.Number);
                    cmbFactors.caseComponentsFactor.Add(component.Get(i).Factor);
                }
            }
            return cmbFactors;
        }
        #endregion

        #region Results Critical Values
        /// <summary>
        /// Samples numOfPtsDivision + 1 evenly spaced relative positions, e.g. 4 gives 0, 0.25,
        /// 0.5, 0.75 and 1, and returns the signed value with the largest magnitude. Ties keep the
        /// earlier point, and all-zero results give 0. numOfPtsDivision must be positive, since 0
        /// makes the position 0/0, which is NaN.
        /// </summary>
        public override double GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision, ActionType actionType)
        {
            double maxValue = 0;
            RobotBar bar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotBarForceServer barForceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData barForceData = null;

            double value = 0;
            double section = 0;

            for (int i = 0; i <= numOfPtsDivision; i++)
            {
                section = 1.0 * i / numOfPtsDivision;
                barForceData = barForceServer.ValueEx(barNumber, caseNumber, componentNumber, section);
                value = GetAction(barForceData, actionType);
                if (Math.Abs(value) > Math.Abs(maxValue))
                {
                    maxValue = value;
                }
            }
            return maxValue;
        }

        /// <summary>
        /// Samples the same positions as GetMaxAbsoluteAction and returns the smallest signed axial
        /// force FX. The first point seeds maxValue, so a bar with all positive N returns its least
        /// positive value rather than 0.
        /// </summary>
        public override double GetMaxNtension(int barNumber, int numOfPtsDivision)
        {
            double maxValue = 0;
            RobotBar bar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            IRobotBarForceServer barForceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData barForceData = null;

            double value = 0;
            double section = 0;

            for (int i = 0; i <= numOfPtsDivision; i++)
            {
                section = 1.0 * i / numOfPtsDivision;
                barForceData = barForceServer.ValueEx(barNumber, caseNumber, componentNumber, section);
                value = GetAction(barForceData, ActionType.N);
                if (i == 0)
                {
                    maxValue = value;
                }
                if (value < maxValue)
                {
                    maxValue = value;
                }
            }
            return maxValue;
        }

        public override double GetForceByPoint(int barNumber, NodePosition nodePosition, ActionType actionType)
        {
            RobotBar bar = (RobotBar)robotApp.Project.Structure.Bars.Get(barNumber);
            IRobotCase robotCase = robotApp.Project.Structure.Cases.Get(caseNumber);
            RobotBarForceServer barForceServer = robotApp.Project.Structure.Results.Bars.Forces;
            IRobotBarForceData barForceData = null;

            // Positions along the bar run from 0 to 1, so the first node reads 0 and any other
            // NodePosition reads the end at 1.
            double section = nodePosition == NodePosition.FIRST_NODE ? 0d : 1.0;
            barForceData = barForceServer.ValueEx(barNumber, caseNumber, componentNumber, section);
            return GetAction(barForceData, actionType);
        }

        /// <summary>
        /// Returns only the translations UX, UY and UZ, in that order; rotations are not read.
        /// </summary>
        public override double[] GetNodeDisplacement(int nodeNumber)
        {
            double[] displacements = new double[3];

            IRobotDisplacementData displacementsData = robotApp.Project.Structure.Results.Nodes.Displacements.ValueEx(nodeNumber, caseNumber, componentNumber);
            displacements[0] = displacementsData.UX;
            displacements[1] = displacementsData.UY;
            displacements[2] = displacementsData.UZ;

            return displacements;
        }
        #endregion

    }
}
