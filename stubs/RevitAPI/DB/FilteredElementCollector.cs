// Stand-in for the BIM host API (Autodesk.Revit.DB): the element collector and its filters, over the elements of
// a document in id order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter
    {
        internal abstract bool Passes(Element element);
    }

    public class ElementCategoryFilter : ElementFilter
    {
        private readonly BuiltInCategory Category;
        private readonly bool Inverted;

        public ElementCategoryFilter(BuiltInCategory category)
            : this(category, false)
        {
        }

        public ElementCategoryFilter(BuiltInCategory category, bool inverted)
        {
            Category = category;
            Inverted = inverted;
        }

        internal override bool Passes(Element element)
        {
            return (element.CategoryId == Category) != Inverted;
        }
    }

    public class ElementClassFilter : ElementFilter
    {
        private readonly Type Type;

        public ElementClassFilter(Type type)
        {
            Type = type;
        }

        internal override bool Passes(Element element)
        {
            return Type.IsInstanceOfType(element);
        }
    }

    public class ElementIsElementTypeFilter : ElementFilter
    {
        private readonly bool Inverted;

        public ElementIsElementTypeFilter()
            : this(false)
        {
        }

        public ElementIsElementTypeFilter(bool inverted)
        {
            Inverted = inverted;
        }

        internal override bool Passes(Element element)
        {
            return (element is ElementType) != Inverted;
        }
    }

    /// <summary>Passes what any of its filters passes; it needs at least one.</summary>
    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> Filters;

        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2)
            : this(new List<ElementFilter> { filter1, filter2 })
        {
        }

        public LogicalOrFilter(IList<ElementFilter> filters)
        {
            if (filters == null || filters.Count == 0)
            {
                throw new ArgumentException("The filters list is empty.");
            }
            Filters = filters.ToList();
        }

        internal override bool Passes(Element element)
        {
            return Filters.Any(f => f.Passes(element));
        }
    }

    /// <summary>Each Where/Of call narrows this collector and returns it.</summary>
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private readonly Document Document;
        private readonly List<ElementFilter> Filters = new List<ElementFilter>();

        public FilteredElementCollector(Document document)
        {
            Document = document;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            Filters.Add(filter);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            return WherePasses(new ElementIsElementTypeFilter(true));
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            return WherePasses(new ElementIsElementTypeFilter());
        }

        public FilteredElementCollector OfClass(Type type)
        {
            return WherePasses(new ElementClassFilter(type));
        }

        public IList<Element> ToElements()
        {
            // All filters are applied here, over every element of the document. When no filter has
            // been added, this stub returns every element, whereas the host API throws an
            // InvalidOperationException for a collector that has no filter applied.
            return Document.AllElements().Where(e => Filters.All(f => f.Passes(e))).ToList();
        }

        public IEnumerator<Element> GetEnumerator()
        {
            return ToElements().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
