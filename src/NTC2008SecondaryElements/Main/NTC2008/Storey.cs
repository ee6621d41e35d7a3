/*
 * Represents one Robot storey for the secondary-column check: the constructor copies the storey's
 * top level, height and name, and the object then answers two queries per load case. ReducedForce
 * returns the storey's reduced horizontal forces from Robot results. TotalShearOnSecondaryColumns
 * sums the shear each secondary column carries at the storey's top level. Structure compares these
 * two values to get each column's share.
 */
using RobotOM;
using System.Collections.Generic;



namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    partial class Storey
    {
        private double level;
        private double h;
        private string name;
        private int id;
        private bool selected;


        private List<SecondaryColumn> secondaryColumnList;

        private RobotApplication robotAppl;

        public double Level
        {
            get
            {
                return level;
            }
        }

        public List<SecondaryColumn> SecondaryColumns
        {
            get
            {
                return secondaryColumnList;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public bool Selected
        {
            get
            {
                return selected;
            }

            set
            {
                selected = value;
            }
        }

        public Storey(RobotApplication robot, int storeyId)
        {
            robotAppl = robot;


            RobotStoreyMngr storeys = robotAppl.Project.Structure.Storeys;

            IRobotStorey robotStorey = storeys.Get(storeyId);

            id = storeyId;
            level = robotStorey.TopLevel;
            h = robotStorey.Height;
            name = robotStorey.Name;

            secondaryColumnList = new List<SecondaryColumn>();
        }

        public Force ReducedForce(int loadCaseIndex)
        {
            RobotStoreyResultServer robotStoreyReducedForce = robotAppl.Project.Structure.Results.Storeys;

            RobotStoreyReducedForces reducedForces = robotStoreyReducedForce.ReducedForces(id, loadCaseIndex);

            // Only FX and FY are passed on; Structure uses the Force's Module as the total storey
            // shear.
            return new Force(reducedForces.FX, reducedForces.FY);
        }

        /// <summary>
        /// Returns 0 while the column list is empty, as it is right after construction.
        /// </summary>
        public double TotalShearOnSecondaryColumns(int loadCaseIndex)
        {
            double shear = 0;

            foreach(SecondaryColumn col in secondaryColumnList)
            {
                shear = shear + col.Shear(level, loadCaseIndex);
            }

            return shear;
        }
    }
}
