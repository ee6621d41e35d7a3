/*
 * Holds the ductility class used by the checks, which is read from and written back to the stored
 * DuctilityClass parameter of the Robot schema, and derives the Gamma factor from that class.
 */
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008Schema;
using RobotOM;

namespace DM2008Steel.DM2008DuctilityClass
{
    public class DuctilityClass
    {
        RobotApplication robotApp;

        public DM2008DuctilityType ductilityType;

        private DM2008RobotSchema schema;

        public double Gamma
        {
            get
            {
                if (ductilityType == DM2008DuctilityType.CDA)
                {
                    return 1.3;
                }
                else
                {
                    return 1.1;
                }
            }
        }

        public DuctilityClass(RobotApplication robotApp)
        {
            this.robotApp = robotApp;
            schema = new DM2008RobotSchema(this.robotApp, "www.autodesk.com/robot/params/NTC2008QCalculator");
            string ductilityString = schema.GetParameterDefinitionDefaultValue("DuctilityClass", "CDB");
            // Any stored value other than the CDA name gives CDB, and so does the CDB default used
            // when nothing is stored.
            if(ductilityString == DM2008DuctilityType.CDA.ToString())
            {
                ductilityType = DM2008DuctilityType.CDA;
            }
            else
            {
                ductilityType = DM2008DuctilityType.CDB;
            }
        }

        public void SaveToRobot()
        {
            // Writes the enum name, which the constructor's comparison reads back as the same
            // class.
            schema.SaveParameterDefinitionDefaultValue("DuctilityClass", ductilityType.ToString());
        }
    }
}
