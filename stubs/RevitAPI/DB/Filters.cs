// Stand-in for the BIM host API (Autodesk.Revit.DB): element filters and the collector that applies them to
// the elements of a document.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    /// <summary>Passes the elements of one category.</summary>
    public class ElementCategoryFilter : ElementFilter
    {
        private readonly long categoryId;

        public ElementCategoryFilter(BuiltInCategory category)
        {
            categoryId = (long)category;
        }

        public override bool PassesFilter(Element element)
        {
            return element.Category != null && element.Category.Id.Value == categoryId;
        }
    }

    /// <summary>Passes the elements that pass any of its filters.</summary>
    public class LogicalOrFilter : ElementFilter
    {
        private readonly List<ElementFilter> filters;

        public LogicalOrFilter(IList<ElementFilter> filters)
        {
            if (filters == null || filters.Count == 0)
            {
                throw new System.ArgumentException("The filter list is empty.", "filters");
            }
            this.filters = new List<ElementFilter>(filters);
        }

        public override bool PassesFilter(Element element)
        {
            return filters.Any(filter => filter.PassesFilter(element));
        }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> elements;

        public FilteredElementCollector(Document document)
        {
            elements = document.Elements.Values;
        }

        public FilteredElementCollector WherePasses(ElementFilter filter)
        {
            elements = elements.Where(filter.PassesFilter).ToList();
            return this;
        }

        public IList<Element> ToElements()
        {
            return elements.ToList();
        }
    }
}
