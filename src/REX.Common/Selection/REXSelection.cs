using System;
using System.Collections.Generic;

namespace REX.Selection
{
    /// <summary>
    /// Gives the selection source of a host, and the rules each source applies to an entry it collects.
    /// </summary>
    public static class REXSelection
    {
        /// <summary>
        /// The source over the host application given: the analysis host's root object or the BIM host's
        /// application; null for any other object.
        /// </summary>
        public static IREXSelection Create(object application)
        {
            if (application is RobotOM.RobotApplication)
            {
                return new REX.Selection.RSA.REXRSASelection(application);
            }
            if (application is Autodesk.Revit.ApplicationServices.Application)
            {
                return new REX.Selection.Revit.REXRevitSelection(application);
            }
            return null;
        }

        /// <summary>
        /// Marks the modules of the entry that work on the category, and adds the category's other modules, compared
        /// without regard to case.
        /// </summary>
        public static void SetModules(REXSelectionElement element, REXSelectionCategory category)
        {
            foreach (REXSelectionModule module in element.Modules)
            {
                module.Available = category.Modules.Exists(m => string.Compare(m, module.Name, true) == 0);
            }
            foreach (string name in category.Modules)
            {
                if (!element.Modules.Exists(m => string.Compare(m.Name, name, true) == 0))
                {
                    REXSelectionModule module = new REXSelectionModule(name);
                    module.Available = true;
                    element.Modules.Add(module);
                }
            }
        }

        /// <summary>
        /// Keeps one host element in the entry (the first; with dataPriority, the first only when the entry holds
        /// module data, else the entry is left as it is).
        /// </summary>
        public static void ForceOneElementType(REXSelectionElement element, bool dataPriority)
        {
            if (dataPriority && !element.REXDataExist)
            {
                return;
            }
            Trim(element.ListElementID);
            Trim(element.ListElements);
            Trim(element.ListLevels);
        }

        private static void Trim<T>(List<T> list)
        {
            if (list.Count > 1)
            {
                list.RemoveRange(1, list.Count - 1);
            }
        }
    }
}
