/*
 * Abstract base for a load combination tied to one Robot case number, keeping the Robot
 * application, a selection flag (false on construction), a name, a type and a text definition. Its
 * virtual members return neutral defaults for subclasses to override: empty names, false, an empty
 * CombinationFactors and zero. GetAction lets those overrides pick one internal force out of a
 * Robot bar result.
 */
using RobotOM;
using REX.Common;

namespace DM2008Steel.DM2008SLVCombinations
{
    public abstract class Combinations
    {
        protected RobotApplication robotApp;

        public bool selected;
        public string name;
        public int caseNumber;
        public CombinationType combinationType;

        public string definition;

        public virtual string GetCombinationName
        {
            get { return ""; }
        }

        public virtual string GetCombinationNameForResults
        {
            get { return ""; }
        }

        public Combinations(RobotApplication robotApp, int caseNumber)
        {
            this.robotApp = robotApp;
            this.caseNumber = caseNumber;
            InitializeParameter();
        }

        private void InitializeParameter()
        {
            this.selected = false;
        }

        public virtual bool Exists() { return false; }
        public virtual CombinationFactors CaseComponents() { return new CombinationFactors(); }

        #region Results Critical Values
        /// <summary>
        /// Maps N, VY, VZ, MZ and MY to FX, FY, FZ, MZ and MY of the result; any other ActionType
        /// gives 0.
        /// </summary>
        protected double GetAction(IRobotBarForceData barForceData, ActionType actionType)
        {
            double action = 0;
            switch (actionType)
            {
                case ActionType.N: action = barForceData.FX; break;
                case ActionType.VY: action = barForceData.FY; break;
                case ActionType.VZ: action = barForceData.FZ; break;
                case ActionType.MZ: action = barForceData.MZ; break;
                case ActionType.MY: action = barForceData.MY; break;
            }
            return action;
        }

        public virtual double GetMaxAbsoluteAction(int barNumber, int numOfPtsDivision, ActionType actionType) { return 0; }

        public virtual double GetMaxNtension(int barNumber, int numOfPtsDivision) { return 0; }
        #endregion

    }

}
