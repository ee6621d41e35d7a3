using System.Collections.Generic;
using REX.API;
using REX.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The column module's programming interface (Extension.GetAPI, the "APIInterface" command): the automation of runs
    /// on host elements and the drawing/transfer part DReinfDesign uses. Both hand each call to the extension's
    /// factory of the current host (ReinfFactoryAPI, ReinfFactoryDrawingAPI).
    /// </summary>
    internal class ExtensionAPI : REXExtensionObject, IExtensionAPI2
    {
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

        /// <summary>
        /// Runs of the module on host elements, from a template file ("" for the data the element holds).
        /// </summary>
        private class AutomationAPI : REXExtensionObject, IAutomation
        {
            public AutomationAPI(Extension Ext) : base(Ext)
            {
            }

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

            /// <summary>
            /// 0 when both data describe the same element geometry, 1 otherwise.
            /// </summary>
            public int Compare(REXElementData d1, REXElementData d2)
            {
                return Factory.Compare(d1, d2) ? 0 : 1;
            }
        }

        /// <summary>
        /// An element's reinforcement data and mapping, and the transfer to and from the analysis host.
        /// </summary>
        private class DrawAPI : REXExtensionObject, IDraw
        {
            public DrawAPI(Extension Ext) : base(Ext)
            {
            }

            private ReinfFactoryDrawingAPI Factory
            {
                get { return ((Extension)ThisExtension).ReinfFactory as ReinfFactoryDrawingAPI; }
            }

            public void SetBoxModel(object boxes)
            {
                Factory.SetBoxModel(boxes);
            }

            public REXElementData GetElementData(object element, ref object mappingData)
            {
                return Factory.GetElementData(element, ref mappingData);
            }

            public REXElementData GetExtendedElementData(object element, ref object mappingData, out string name, out string mark, out double volume,
                out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material)
            {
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

            /// <summary>
            /// 0 when both data hold the same reinforcement, 1 otherwise.
            /// </summary>
            public int CompareReinforcement(REXElementData d1, REXElementData d2)
            {
                return Factory.CompareReinforcement(d1, d2) ? 0 : 1;
            }
        }
    }
}
