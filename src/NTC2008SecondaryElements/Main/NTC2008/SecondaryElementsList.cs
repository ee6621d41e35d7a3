/*
 * Keeps the set of Robot bars marked as secondary elements and keeps it in step with a text
 * parameter stored on each bar. Construction first makes sure the parameter schema and its
 * definition exist, then scans every bar and loads those whose parameter equals VALUE_SECONDARY.
 * Edits go through AddElements, which takes a Robot selection string, and RemoveElements, which
 * takes bar numbers. SetParameters writes the list back by clearing the mark on all bars and then
 * setting it on each listed one. Lookups use bar numbers, while parameter storage uses unique ids.
 */
using REX.NTC2008SecondaryElements.Main.NTC2008;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace REX.NTC2008SecondaryElements.Main.NTC2008
{
    class SecondaryElementsList : List<SecondaryElement>
    {
        private RobotApplication robot;
        private RobotParamSchema schema;


        public SecondaryElementsList(RobotApplication robotApp)
        {
            robot = robotApp;

            // The schema must be set before InitializeList, which reads parameters through it. Its
            // existence also lets each SecondaryElement constructor fill its fields.
            InitializeSchema();
            InitializeList();
        }

        private void InitializeList()
        {
            RobotStructure structure = robot.Project.Structure;
            IRobotParamServer extParam = structure.ExtParams;

           

            IRobotCollection bars = structure.Bars.GetAll();
            string paramValue = "";
            IRobotBar robotBar;


            // Robot collections are indexed from 1, hence Get(i + 1).
            for (int i = 0; i < bars.Count; i++)
            {
                paramValue = "";
                robotBar = (RobotBar)bars.Get(i + 1);

                schema.GetParam(robotBar.UniqueId, GlobalCostants.PARAMETER_NAME, out paramValue);

                if (paramValue == GlobalCostants.VALUE_SECONDARY)
                {
                    Add(new SecondaryElement(robot, robotBar.Number));
                }
            } 
        }


        private void InitializeSchema()
        {
            RobotParamServer extParam = robot.Project.Structure.ExtParams;

            schema = (RobotParamSchema)extParam.Schemas.GetByName(GlobalCostants.SCHEMA_NAME);

            if (schema == null)
            {
                schema = (RobotParamSchema)extParam.Schemas.Create(GlobalCostants.SCHEMA_NAME);
            }


            RobotParamDef paramDef = new RobotParamDef();

            paramDef.ValueType = IRobotParamValueType.I_PVT_STRING;
            paramDef.GuiVisible = true;
            paramDef.Name = GlobalCostants.PARAMETER_NAME;


            // The text parameter definition (the mark is the text VALUE_SECONDARY) is added every
            // time the list is built, including when the schema already exists.
            schema.Def.AddParam(paramDef);
        }

        /// <summary>
        /// Returns Robot's text form of a bar selection that holds each listed element number, in
        /// the same text format AddElements parses.
        /// </summary>
        public string ToRobotSelection()
        {
            RobotSelection robotSelection = robot.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);


            for (int i = 0; i < Count; i++)
            {
                robotSelection.AddOne(this[i].elementNumber);
            }
            return robotSelection.ToText();
        }

        public bool ElementAlreadyPresent(int elementNumber)
        {
            foreach(SecondaryElement element in this)
            {
                if ( element.elementNumber == elementNumber)
                {
                    return true;
                }
            }

            return false;
        }


        private void RemoveByNumber(int elementNumber)
        {
            // The break is required because removing from the list inside foreach would make the
            // next enumeration step throw. Only the first element with the number is removed.
            foreach (SecondaryElement element in this)
            {
                if (element.elementNumber == elementNumber)
                {
                    Remove(element);
                    break;
                }
            }
        }


        public void RemoveElements(List<int> elementsNumber)
        {
            foreach(int number in elementsNumber)
            {
                RemoveByNumber(number);
            }
        }


        public bool AddElements(String selectionStr)
        {
            
                RobotSelection selection = robot.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

                selection.FromText(selectionStr);

            // Bars already in the list, compared by number, are skipped, so an overlapping
            // selection adds no duplicates. The method returns true in every case.
            for (int i = 0; i < selection.Count; i++)
            {
                if (!ElementAlreadyPresent(selection.Get(i + 1)))
                {
                    SecondaryElement element = new SecondaryElement(robot, selection.Get(i + 1));

                    Add(element);
                    
                }
            }

            return true;
           
        }

        public void SetParameters()
        {
            // Clearing the mark on every bar first means bars dropped from the list lose it, so
            // the stored marks end up matching the list exactly.
            ResetAllSecondaryElements();

            RobotStructure structure = robot.Project.Structure;
            
            foreach (SecondaryElement el in this)
            {
                schema.SetParam(el.uniqueID, GlobalCostants.PARAMETER_NAME, GlobalCostants.VALUE_SECONDARY);
            }
        }

        private void ResetAllSecondaryElements()
        {
           IRobotCollection bars = robot.Project.Structure.Bars.GetAll();
           
            IRobotBar robotBar;

            for (int i = 0; i < bars.Count; i++)
            {
                robotBar = (RobotBar)bars.Get(i + 1);
                schema.RemoveParam(robotBar.UniqueId, GlobalCostants.PARAMETER_NAME);
            }
        }
    }
}
