using REX.Common;
using Autodesk.REX.Framework;
using RobotOM;

namespace DM2008Steel.DM2008SLVCombinations.QPR
{
    // Defines a quasipermanent combination used for a seismic design
    public abstract class QPRCombination : Combinations
    {
        // Constructor
        public QPRCombination(RobotApplication robotApp, int caseNumber)
            : base(robotApp, caseNumber)
        {
        }

        // Virtual functions

        // Returns the action of a combination (max and combination)
        public virtual ExtremeResultMaxMin GetMaxMinActions(int barNumber, int numOfPtsDivision, 
                                ActionType actionType)
        {
            return new ExtremeResultMaxMin();
        }

        // Returns the action of a combination in a specific point of a bar
        public virtual double GetPointActions(int barNumber, int numOfPtsDivision,
                                int pointNumber, ActionType actionType)
        {
            // The base gives 0 at every point; subclasses supply the forces.
            return 0;
        }

    }
}
