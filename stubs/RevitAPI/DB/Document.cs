// Stand-in for the BIM host API (Autodesk.Revit.DB): a document, holding its elements, categories and
// shared-parameter bindings.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal readonly Dictionary<long, Element> Elements = new Dictionary<long, Element>();

        internal Document()
        {
            Settings = new Settings();
            ParameterBindings = new BindingMap();
            Units = new Units();
        }

        internal Units Units;

        public ProjectInfo ProjectInformation { get; internal set; }

        public Settings Settings { get; private set; }

        public BindingMap ParameterBindings { get; private set; }

        public Element GetElement(ElementId id)
        {
            Element element;
            return id != null && Elements.TryGetValue(id.Value, out element) ? element : null;
        }

        /// <summary>Deletes the element and returns the ids of what was deleted.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            List<ElementId> deleted = new List<ElementId>();
            if (Elements.Remove(elementId.Value))
            {
                deleted.Add(elementId);
            }
            return deleted;
        }

        public Units GetUnits()
        {
            return Units;
        }
    }
}
