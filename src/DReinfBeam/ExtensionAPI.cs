/*
 * Exposes the module's automation and drawing interfaces as two nested objects, each made once in
 * the constructor. Every method of those objects looks up the extension's current reinforcement
 * factory at call time and passes its arguments straight through. AutomationAPI casts that factory
 * to ReinfFactoryAPI and DrawAPI casts it to IReinfFactoryRobotAPI, so which host's behaviour runs
 * depends on the factory the extension holds when the call arrives. Comparisons turn the factory's
 * boolean into an integer: 0 for equal, 1 otherwise.
 */
using System.Collections.Generic;
using REX.API;
using REX.Common;

namespace REX.DReinfBeam
{
    /// <summary>
    /// The module's API (Command(REXCommand_GetAPIInterface)): the beam reinforcement API
    /// (ExtensionAPIReinforcementBeam) and the RC design's IExtensionAPI2, whose Automation and
    /// Draw pass each call to the factory of the host the module runs in.
    /// </summary>
    internal class ExtensionAPI : ExtensionAPIReinforcementBeam, IExtensionAPI2
    {
        /// <summary>
        /// Both objects are built once here and returned by the properties, so callers get the same
        /// instances on every read.
        /// </summary>
        private readonly AutomationAPI AutomationRef;
        private readonly DrawAPI DrawRef;

        public ExtensionAPI(Extension Ext) : base(Ext)
        {
            AutomationRef = new AutomationAPI(Ext);
            DrawRef = new DrawAPI(Ext);
        }

        public IAutomation Automation
        {
            get { return AutomationRef; }
        }

        public IDraw Draw
        {
            get { return DrawRef; }
        }

        private class AutomationAPI : REXExtensionObject, IAutomation
        {
            public AutomationAPI(Extension Ext) : base(Ext)
            {
            }

            /// <summary>
            /// The factory is resolved on every call rather than stored, so a factory the extension
            /// replaces later is the one used; it must implement ReinfFactoryAPI for these calls to
            /// reach it.
            /// </summary>
            private ReinfFactoryAPI Factory
            {
                get { return ((Extension)ThisExtension).ReinfFactory as ReinfFactoryAPI; }
            }

            public List<string> Execute(List<object> Element, string Template, bool Progress)
            {
                return Factory.Execute(Element, Template, Progress);
            }

            public List<string> Execute(object Element, string Template)
            {
                return Factory.Execute(Element, Template);
            }

            public REXElementData GetElementData(object element)
            {
                return Factory.GetElementData(element);
            }

            public int Compare(REXElementData d1, REXElementData d2)
            {
                // True from the factory (same data) gives 0 and false gives 1; no negative value
                // is ever returned, so the result tells equality only, not order.
                return Factory.Compare(d1, d2) ? 0 : 1;
            }
        }

        private class DrawAPI : REXExtensionObject, IDraw
        {
            public DrawAPI(Extension Ext) : base(Ext)
            {
            }

            /// <summary>
            /// Resolved per call like the automation side; the current factory must implement
            /// IReinfFactoryRobotAPI.
            /// </summary>
            private IReinfFactoryRobotAPI Factory
            {
                get { return ((Extension)ThisExtension).ReinfFactory as IReinfFactoryRobotAPI; }
            }

            public void SetBoxModel(object boxes)
            {
                Factory.SetBoxModel(boxes);
            }

            public REXElementData GetElementData(object element, ref object mappingData)
            {
                return Factory.GetElementData(element, ref mappingData);
            }

            public REXElementData GetExtendedElementData(object element, ref object mappingData, out string name, out string mark, out double volume, out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material)
            {
                // All seven out values are exactly those the factory assigns; nothing is added or
                // checked here.
                return Factory.GetExtendedElementData(element, ref mappingData, out name, out mark, out volume, out reinforcementExist, out rexDataExist, out levels, out material);
            }

            public List<string> Revit2Robot(List<object> elements, object mappingData, bool geometry, bool reinforcement, bool freeze, bool progress, object rsaRcObject)
            {
                return Factory.Revit2Robot(elements, mappingData, geometry, reinforcement, freeze, progress, rsaRcObject);
            }

            public List<string> Robot2Revit(List<object> elements, object mappingData, bool progress, object rsaRcObject)
            {
                return Factory.Robot2Revit(elements, mappingData, progress, rsaRcObject);
            }

            public int CompareReinforcement(REXElementData d1, REXElementData d2)
            {
                // Same mapping as Compare: 0 when the reinforcement matches, otherwise 1.
                return Factory.CompareReinforcement(d1, d2) ? 0 : 1;
            }
        }
    }
}
