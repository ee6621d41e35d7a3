using System.Collections.Generic;
using REX.API;
using REX.Common;

namespace REX.DReinfFootingSpread
{
    /// <summary>
    /// The footing module's programming interface (Extension.GetAPI, the "APIInterface" command) DReinfDesign uses
    /// when it hands a spread footing over: the footing's data read from the BIM host's element and the transfer of
    /// its geometry and bars to the analysis host's RC footing and back (ReinfFactoryRevit).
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

        /// <summary>Runs of the module on host elements: the footing's bars generated into the document.</summary>
        private class AutomationAPI : REXExtensionObject, IAutomation
        {
            public AutomationAPI(Extension Ext) : base(Ext)
            {
            }

            private ReinfFactoryRevit Factory
            {
                get { return ((Extension)ThisExtension).Factory; }
            }

            public List<string> Execute(List<object> Element, string Template, bool Progress)
            {
                List<string> Errors = new List<string>();
                foreach (object Item in Element)
                    Errors.AddRange(Execute(Item, Template));
                return Errors;
            }

            public List<string> Execute(object Element, string Template)
            {
                return Factory.Execute(Element);
            }

            public REXElementData GetElementData(object element)
            {
                return Factory.GetElementData(element);
            }

            /// <summary>0 when both data describe the same footing, 1 otherwise.</summary>
            public int Compare(REXElementData d1, REXElementData d2)
            {
                return Equals(d1, d2) ? 0 : 1;
            }
        }

        /// <summary>The footing's data and mapping, and the transfer to and from the analysis host.</summary>
        private class DrawAPI : REXExtensionObject, IDraw
        {
            public DrawAPI(Extension Ext) : base(Ext)
            {
            }

            private ReinfFactoryRevit Factory
            {
                get { return ((Extension)ThisExtension).Factory; }
            }

            /// <summary>The model's boxes: the footing finds its column by its own box.</summary>
            public void SetBoxModel(object boxes)
            {
            }

            public REXElementData GetElementData(object element, ref object mappingData)
            {
                return Factory.GetElementData(element);
            }

            public REXElementData GetExtendedElementData(object element, ref object mappingData, out string name, out string mark, out double volume,
                out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material)
            {
                return Factory.GetExtendedElementData(element, out name, out mark, out volume, out reinforcementExist, out rexDataExist, out levels, out material);
            }

            public List<string> Revit2Robot(List<object> elements, object mappingData, bool geometry, bool reinforcement, bool freeze, bool progress, object rsaRcObject)
            {
                return Factory.Revit2Robot(elements, geometry, reinforcement, rsaRcObject);
            }

            public List<string> Robot2Revit(List<object> elements, object mappingData, bool progress, object rsaRcObject)
            {
                return Factory.Robot2Revit(elements, rsaRcObject);
            }

            /// <summary>0 when both data hold the same footing, 1 otherwise.</summary>
            public int CompareReinforcement(REXElementData d1, REXElementData d2)
            {
                return Equals(d1, d2) ? 0 : 1;
            }
        }
    }
}
