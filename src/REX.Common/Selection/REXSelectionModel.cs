using System;
using System.Collections;
using System.Collections.Generic;

namespace REX.Selection
{
    /// <summary>
    /// A host category a selection takes: its name (the host's category or component type name), the geometry type
    /// it must have (empty: any), the element type the module gives its elements, and the modules that work on it.
    /// </summary>
    public class REXSelectionCategory
    {
        public REXSelectionCategory()
        {
            Name = "";
            GeometryType = "";
            ElementType = "";
            Modules = new List<string>();
        }

        public REXSelectionCategory(string name, string elementType)
            : this()
        {
            Name = name;
            ElementType = elementType;
        }

        public string Name { get; set; }

        public string GeometryType { get; set; }

        public string ElementType { get; set; }

        public List<string> Modules { get; set; }
    }

    /// <summary>
    /// The categories a selection takes; elements of other categories are unsupported.
    /// </summary>
    public class REXSelectionFilter
    {
        public REXSelectionFilter()
        {
            Categories = new List<REXSelectionCategory>();
        }

        public List<REXSelectionCategory> Categories { get; private set; }
    }

    /// <summary>
    /// A module of a selected element (one whose data the element holds, or one that works on its category), and
    /// whether it works on the element's category (Available).
    /// </summary>
    public class REXSelectionModule
    {
        public REXSelectionModule(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public bool Available { get; set; }
    }

    /// <summary>
    /// One selected host element (or the copies of a grouped one): its ids, and, as the options ask, the host
    /// objects, mark, name, material, levels, reinforcement, the modules whose data it holds and the host element ids
    /// stored with it.
    /// </summary>
    public class REXSelectionElement
    {
        public REXSelectionElement()
        {
            ElementType = "";
            Mark = "";
            Name = "";
            ListElementID = new List<long>();
            ListElements = new List<object>();
            ListLevels = new List<object>();
            Modules = new List<REXSelectionModule>();
            ListRevitElementID = new List<long>();
        }

        public string ElementType { get; set; }

        public List<long> ListElementID { get; private set; }

        public List<object> ListElements { get; private set; }

        public string Mark { get; set; }

        public string Name { get; set; }

        public object Material { get; set; }

        public List<object> ListLevels { get; private set; }

        public bool ReinforcementExist { get; set; }

        public double ReinforcementVolume { get; set; }

        public bool REXDataExist { get; set; }

        public List<REXSelectionModule> Modules { get; private set; }

        public List<long> ListRevitElementID { get; set; }
    }

    /// <summary>
    /// The selected elements of one call, and whether the scope held elements no category of the filter takes.
    /// </summary>
    public class REXSelectionElements : IEnumerable<REXSelectionElement>
    {
        private readonly List<REXSelectionElement> elements = new List<REXSelectionElement>();

        public bool UnsupportedElementsExist { get; set; }

        public int Count
        {
            get { return elements.Count; }
        }

        /// <summary>
        /// The entry holding the host element id; null when none does.
        /// </summary>
        public REXSelectionElement this[long id]
        {
            get { return elements.Find(e => e.ListElementID.Contains(id)); }
        }

        public void Add(REXSelectionElement element)
        {
            elements.Add(element);
        }

        public IEnumerator<REXSelectionElement> GetEnumerator()
        {
            return elements.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return elements.GetEnumerator();
        }
    }

    /// <summary>
    /// The selected elements of one element type.
    /// </summary>
    public class REXSelectionGroupData
    {
    }
}
