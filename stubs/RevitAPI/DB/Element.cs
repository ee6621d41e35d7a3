// Stand-in for the BIM host API (Autodesk.Revit.DB): the elements of a document (Element, the project
// information element, openings) and their categories.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        // Values of the shared parameters bound to the element's category, by parameter GUID.
        private readonly Dictionary<Guid, Parameter> sharedParameters = new Dictionary<Guid, Parameter>();

        public ElementId Id { get; internal set; }

        public string UniqueId { get; internal set; }

        public Document Document { get; internal set; }

        public Category Category { get; internal set; }

        /// <summary>The shared parameter of the given GUID, when the document binds it to the element's category; null otherwise.</summary>
        public Parameter get_Parameter(Guid guid)
        {
            ExternalDefinition definition = Document.ParameterBindings.BoundDefinition(guid, Category);
            if (definition == null)
            {
                return null;
            }
            Parameter parameter;
            if (!sharedParameters.TryGetValue(guid, out parameter))
            {
                parameter = new Parameter(definition);
                sharedParameters.Add(guid, parameter);
            }
            return parameter;
        }
    }

    /// <summary>The project information element of a document.</summary>
    public class ProjectInfo : Element
    {
    }

    /// <summary>An opening cut in a host element.</summary>
    public class Opening : Element
    {
        public Element Host { get; internal set; }
    }

    public class Category
    {
        public ElementId Id { get; internal set; }

        public bool AllowsBoundParameters { get; internal set; }
    }

    /// <summary>The categories of a document.</summary>
    public class Categories : IEnumerable<Category>
    {
        internal readonly List<Category> Items = new List<Category>();

        public IEnumerator<Category> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>The settings of a document.</summary>
    public class Settings
    {
        internal Settings()
        {
            Categories = new Categories();
        }

        public Categories Categories { get; private set; }
    }

    /// <summary>A set of categories, as a binding takes it.</summary>
    public class CategorySet
    {
        private readonly List<Category> items = new List<Category>();

        public bool Insert(Category category)
        {
            if (Contains(category))
            {
                return false;
            }
            items.Add(category);
            return true;
        }

        internal bool Contains(Category category)
        {
            return category != null && items.Exists(item => item.Id == category.Id);
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    /// <summary>The built-in categories; a category's id is its built-in value.</summary>
    public enum BuiltInCategory
    {
        INVALID = -1,
    }
}
