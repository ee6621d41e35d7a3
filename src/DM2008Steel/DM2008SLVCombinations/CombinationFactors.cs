/*
 * Holds a combination's component load cases as two parallel lists, case numbers and their
 * factors, matched by position, and compares two such sets. The Robot-based constructor reads
 * CaseFactors only for code combinations and plain combinations. Any other case type yields empty
 * lists, as does the parameterless constructor. EqualFactors and OppositeFactors both match
 * components by case number rather than by position, using IndexOfElement to find the partner
 * factor, so component order does not matter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations
{
    public class CombinationFactors
    {
        /// <summary>
        /// Parallel to caseComponentsFactor: entry k of each list describes the same component, so
        /// anything added to one must be added to the other.
        /// </summary>
        public List<int> caseComponentsIndex;
        public List<double> caseComponentsFactor;

        public CombinationFactors()
        {
            caseComponentsIndex = new List<int>();
            caseComponentsFactor = new List<double>();
        }

        public CombinationFactors(RobotCaseCombination robotCase)
        {
            caseComponentsIndex = new List<int>();
            caseComponentsFactor = new List<double>();
            if (robotCase.Type == IRobotCaseType.I_CT_CODE_COMBINATION || robotCase.Type == IRobotCaseType.I_CT_COMBINATION)
            {
                RobotCaseFactorMngr caseFactors = robotCase.CaseFactors;
                for (int i = 1; i <= caseFactors.Count; i++)
                {
                    caseComponentsIndex.Add(caseFactors.Get(i).CaseNumber);
                    caseComponentsFactor.Add(caseFactors.Get(i).Factor);
                }
            }
        }

        /// <summary>
        /// True when both sets hold the same case numbers with exactly equal factors, in any order;
        /// e.g. {1:1.3, 2:1.5} equals {2:1.5, 1:1.3}. Factors are compared with exact double
        /// equality.
        /// </summary>
        public bool EqualFactors(CombinationFactors cmbFactors)
        {
            // The count check lets the loop, which only looks for this set's cases in the other,
            // also rule out extra cases on the other side.
            if (this.caseComponentsIndex.Count != cmbFactors.caseComponentsIndex.Count)
            {
                return false;
            }

            int index = 0;
            int iterator = 0;
            foreach (int caseNumber in caseComponentsIndex)
            {
                if (!cmbFactors.caseComponentsIndex.Contains(caseNumber))
                {
                    return false;
                }

                index = IndexOfElement(cmbFactors.caseComponentsIndex, caseNumber);
                if (cmbFactors.caseComponentsFactor[index] != this.caseComponentsFactor[iterator])
                {
                    return false;
                }
                iterator++;
            }

            return true;
        }

        /// <summary>
        /// Same matching as EqualFactors, but each partner factor must be the exact negation; e.g.
        /// {1:1.0, 3:-0.3} is opposite to {3:0.3, 1:-1.0}.
        /// </summary>
        public bool OppositeFactors(CombinationFactors cmbFactors)
        {
            if (this.caseComponentsIndex.Count != cmbFactors.caseComponentsIndex.Count)
            {
                return false;
            }

            int index;
            int iterator = 0;
            foreach (int caseNumber in this.caseComponentsIndex)
            {
                if (!cmbFactors.caseComponentsIndex.Contains(caseNumber))
                {
                    return false;
                }

                index = IndexOfElement(cmbFactors.caseComponentsIndex, caseNumber);
                if (cmbFactors.caseComponentsFactor[index] != -this.caseComponentsFactor[iterator])
                {
                    return false;
                }
                iterator++;
            }

            return true;
        }

        /// <summary>
        /// Returns the position of the first occurrence of value, or -1 when absent; with duplicate
        /// case numbers only the first match is used.
        /// </summary>
        private int IndexOfElement(List<int> listOfCaseNumber, int value)
        {
            if (!listOfCaseNumber.Contains(value))
            {
                return -1;
            }

            int index = 0;
            foreach (int caseNumber in listOfCaseNumber)
            {
                if (caseNumber == value)
                {
                    return index;
                }
                index++;
            }

            return index;
        }
    }
}
