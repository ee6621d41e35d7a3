/*
 * Builds a snapshot of one Robot bar for the secondary-element list: its number, section and
 * material label names, its structural kind as localized text, and its unique id. Fields are first
 * reset to empty defaults and are filled only when the parameter schema named by SCHEMA_NAME
 * already exists in the project, so a bar read before that schema exists keeps number 0 and empty
 * texts.
 */
using RobotOM;

namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    class SecondaryElement
    {
        public int elementNumber;
        public string elementType;
        public string sectionName;
        public double gamma;
        public string materialName;
        public int uniqueID;

        /// <summary>
        /// objNum is the bar number in the structure, not its unique id; the unique id is read
        /// separately and is the key the parameter schema is accessed by.
        /// </summary>
        public SecondaryElement(RobotApplication robot, int objNum)
        {
            Initialize();

            RobotStructure robotStructure = robot.Project.Structure;
            RobotBar robotBar;

       
            IRobotParamSchemaMngr schemas = robotStructure.ExtParams.Schemas;

            if (schemas.GetByName(GlobalCostants.SCHEMA_NAME) != null)
            {
                elementNumber = objNum;

                robotBar = (RobotBar)robotStructure.Bars.Get(objNum);

                RobotLabel label = null;

                // A failure to read the section label is swallowed, leaving sectionName empty.
                try
                {
                    label = (RobotLabel)robotBar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
                }
                catch
                {
                }

                if (label != null)
                {
                    sectionName = label.Name;
                }

                // Any structural type other than column, beam or none leaves elementType at its
                // empty default.
                if (robotBar.StructuralType == IRobotObjectStructuralType.I_OST_COLUMN)
                {
                    elementType = REX.NTC2008SecondaryElements.Resources.Strings.Texts.Column;
                }
                else if(robotBar.StructuralType == IRobotObjectStructuralType.I_OST_BEAM)
                {
                    elementType = REX.NTC2008SecondaryElements.Resources.Strings.Texts.Beam;
                }
                else if (robotBar.StructuralType == IRobotObjectStructuralType.I_OST_NONE)
                {
                    elementType = REX.NTC2008SecondaryElements.Resources.Strings.Texts.Undefined;
                }

                label = (RobotLabel)robotBar.GetLabel(IRobotLabelType.I_LT_MATERIAL);

                if (label != null)
                {
                    materialName = label.Name;
                }

                uniqueID = robotBar.UniqueId;
            }
        }

        private void Initialize()
        {
            elementNumber = 0;
            elementType = "";
            sectionName = "";
            gamma = 0;
            materialName = "";
            uniqueID = 0;
        }
    }
}
