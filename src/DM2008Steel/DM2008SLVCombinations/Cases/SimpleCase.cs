/*
 * Holds one load case's selection flag, number, label and name, and formats the number and label
 * as one display string.
 */
using REX.Common;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.Cases
{
    // Class definition for a simple case
    public class SimpleCase
    {
        public bool selected;
        public int caseNumber;
        public string label;
        public string name;

        /// <summary>
        /// For case number 3 with label G, this yields "3 - G".
        /// </summary>
        public string GetDefinition
        {
            get
            {
                return caseNumber.ToString() + " - " + label;
            }
        }

        public SimpleCase(bool selected, int caseNumber, string label, string name)
        {
            this.selected = selected;
            this.caseNumber = caseNumber;
            this.label = label;
            this.name = name;
        }
    }
}
