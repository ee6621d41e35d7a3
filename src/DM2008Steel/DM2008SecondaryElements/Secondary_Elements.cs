/*
 * Reads and stores which bars of the open Robot model are marked as secondary elements, using a
 * string parameter named "Secondary" in the "NTC2008" parameter schema. SecondaryElementsList
 * makes sure the schema and parameter exist, then builds one SecondaryElement for each bar whose
 * parameter holds "sec". Each SecondaryElement copies the bar's number, section and material label
 * names, structural type text and unique id. Callers change the list with AddElements and
 * RemoveElements, then call SetParameters to write the marks back to the model.
 */
using RobotOM;
using System;
using System.Collections.Generic;

using Autodesk.REX.Framework;

namespace DM2008Steel.DM2008SecondaryElements
{
    public class SecondaryElement
    {
        public int elementNumber;
        public string elementType;
        public string sectionName;
        public double gamma;
        public string materialName;
        public int uniqueID;

        /// <summary>
        /// Starts from the defaults in Initialize, so if the "NTC2008" schema is absent the object
        /// keeps number 0, id 0 and empty strings. gamma is never set here and stays 0.0.
        /// </summary>
        public SecondaryElement(RobotApplication robot, int objNum)
        {
            Initialize(); //Empty data
            RobotStructure st = robot.Project.Structure;
            RobotParamServer ps = st.ExtParams;

            if (ps.Schemas.GetByName("NTC2008") != null)
            {
                elementNumber = objNum;

                RobotBar bar = st.Bars.Get(objNum);
                RobotLabel label = null;
                // A failing section-label lookup is swallowed, so a bar without a section leaves
                // sectionName empty instead of stopping construction.
                try
                {
                    label = (RobotLabel)bar.GetLabel(IRobotLabelType.I_LT_BAR_SECTION);
                }
                catch { }
                if (label != null) sectionName = label.Name;

                // Structural types other than these three leave elementType as the empty string
                // from Initialize.
                if (bar.StructuralType == IRobotObjectStructuralType.I_OST_COLUMN) { elementType = Resources.Strings.Texts.Column; }
                else if (bar.StructuralType == IRobotObjectStructuralType.I_OST_BEAM) { elementType = Resources.Strings.Texts.Beam; }
                else if (bar.StructuralType == IRobotObjectStructuralType.I_OST_UNDEFINED) { elementType = Resources.Strings.Texts.Undefined; }

                label = (RobotLabel)bar.GetLabel(IRobotLabelType.I_LT_MATERIAL);
                if (label != null) materialName = label.Name;
                // The unique id, not the bar number, is the key that the list's schema GetParam,
                // SetParam and RemoveParam calls use.
                uniqueID = bar.UniqueId;
            }
        }

        private void Initialize()
        {
            elementNumber = 0;
            elementType = "";
            sectionName = "";
            gamma = 0.0;
            materialName = "";
            uniqueID = 0;
        }
    }

    /// <summary>
    /// Owns the schema reference, which must be set by InitializeSchema before InitializeList reads
    /// parameters through it; the constructor keeps that order.
    /// </summary>
    public class SecondaryElementsList : List<SecondaryElement>
    {
        RobotApplication robot;
        RobotParamSchema schema;

        public SecondaryElementsList(RobotApplication robotApp)
        {
            robot = robotApp;
            InitializeSchema();
            InitializeList();
        }

        private void InitializeList()
        {
            RobotStructure st = robot.Project.Structure;
            RobotParamServer ps = st.ExtParams;

            IRobotCollection coll = st.Bars.GetAll();
            string stCheck = "";
            RobotBar bar = null;
            // The Robot collection is 1-based, so item i + 1 is read for loop index i.
            for (int i = 0; i < coll.Count; i++)
            {
                // Reset on each pass so that a bar without the parameter cannot match on the value
                // left by the previous bar.
                stCheck = "";
                bar = (RobotBar)coll.Get(i + 1);
                schema.GetParam(bar.UniqueId, "Secondary", out stCheck);
                if (stCheck == "sec") this.Add(new SecondaryElement(robot, bar.Number));
            }
        }

        private void InitializeSchema()
        {
            RobotParamServer ps = robot.Project.Structure.ExtParams;
            schema = ps.Schemas.GetByName("NTC2008");
            // Reuses an existing "NTC2008" schema and creates it only when none is found.
            if (schema == null) schema = ps.Schemas.Create("NTC2008");

            RobotParamDef def = new RobotParamDef();
            def.ValueType = IRobotParamValueType.I_PVT_STRING;
            def.GuiVisible = true;
            def.Name = "Secondary";
            // Declares "Secondary" as a GUI-visible string parameter, which InitializeList reads
            // and SetParameters writes.
            schema.Def.AddParam(def);
        }

        /// <summary>
        /// Builds a bar selection from every element number in the list and returns it in Robot's
        /// text form.
        /// </summary>
        public string ToRobotSelection()
        {
            RobotStructure st = robot.Project.Structure;
            IRobotSelection sel = st.Selections.Create(IRobotObjectType.I_OT_BAR);
            for (int i = 0; i < this.Count; i++)
            {
                sel.AddOne(this[i].elementNumber);
            }
            return sel.ToText();
        }

        public bool ElementAlreadyPresent(int elementNumber)
        {
            foreach (SecondaryElement se in this)
            {
                if (se.elementNumber == elementNumber) return true;
            }
            return false;
        }

        /// <summary>
        /// Removes only the first element with this number. Returning right after Remove avoids
        /// continuing the foreach over a list that has just changed.
        /// </summary>
        private void RemoveByNumber(int elementNumber)
        {
            foreach (SecondaryElement se in this)
            {
                if (se.elementNumber == elementNumber)
                {
                    this.Remove(se);
                    return;
                }
            }
        }

        public void RemoveElements(List<int> elementsNumber)
        {
            foreach (int elem in elementsNumber)
            {
                RemoveByNumber(elem);
            }
        }

        /// <summary>
        /// Parses Robot selection text into bar numbers, 1-based like other Robot collections.
        /// Numbers already in the list are skipped, so adding "1to3" twice keeps three elements.
        /// The method always returns true.
        /// </summary>
        public bool AddElements(string selectionStr)
        {
            RobotStructure st = robot.Project.Structure;
            IRobotSelection sel = st.Selections.Create(IRobotObjectType.I_OT_BAR);
            sel.FromText(selectionStr);

            for (int i = 0; i < sel.Count; i++)
            {
                if (!ElementAlreadyPresent(sel.Get(i+1)))
                {
                    SecondaryElement se = new SecondaryElement(robot, sel.Get(i + 1));
                    this.Add(se);
                }
            }

            return true;
        }

        /// <summary>
        /// First clears the parameter on every bar, so bars removed from the list lose their mark.
        /// Then it writes "sec" only for the current elements.
        /// </summary>
        public void SetParameters()
        {
            ResetAllSecondaryElements();
            RobotStructure st = robot.Project.Structure;
            foreach (SecondaryElement se in this)
            {
                schema.SetParam(se.uniqueID, "Secondary", "sec");
            }
        }

        private void ResetAllSecondaryElements()
        {
            RobotStructure st = robot.Project.Structure;
            IRobotCollection coll = st.Bars.GetAll();
            RobotBar bar = null;
            for (int i = 0; i < coll.Count; i++)
            {
                bar = (RobotBar)coll.Get(i + 1);
                schema.RemoveParam(bar.UniqueId, "Secondary");
            }
        }
    }
}
