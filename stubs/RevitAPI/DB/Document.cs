// Stand-in for the BIM host API (Autodesk.Revit.DB): a document: the elements of a plain XML document file
// (its format: DocumentFile.cs), its display units, categories and shared parameter bindings. Changes are made
// in transactions (Transaction.cs); a committed one marks the document modified, and Save writes it back.
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        internal readonly SortedDictionary<long, Element> Elements = new SortedDictionary<long, Element>();
        /// <summary>Open transactions and sub-transactions, innermost last.</summary>
        internal readonly List<object> OpenTransactions = new List<object>();
        internal long NextId = 1;
        /// <summary>Counts the changes made; a transaction compares it with its start to know whether it changed anything.</summary>
        internal long ChangeCount;

        internal Document()
        {
            Units = new Units();
            Settings = new Settings();
            ParameterBindings = new BindingMap(this);
        }

        internal Units Units;

        public Units GetUnits()
        {
            return Units;
        }

        public Application Application { get; internal set; }

        public string Title { get; internal set; }

        public string PathName { get; internal set; }

        /// <summary>True once a transaction that changed the document was committed, until it is saved.</summary>
        public bool IsModified { get; internal set; }

        public Settings Settings { get; private set; }

        public BindingMap ParameterBindings { get; private set; }

        public ProjectInfo ProjectInformation
        {
            get { return Elements.Values.OfType<ProjectInfo>().FirstOrDefault(); }
        }

        public Element GetElement(ElementId id)
        {
            Element Found;
            return id != null && Elements.TryGetValue(id.Value, out Found) ? Found : null;
        }

        /// <summary>Deletes the element and the elements hosted by it; returns the ids deleted.</summary>
        public ICollection<ElementId> Delete(ElementId elementId)
        {
            if (!Elements.ContainsKey(elementId.Value))
            {
                throw new ArgumentException("The element " + elementId + " is not in the document.");
            }
            List<ElementId> Deleted = new List<ElementId>();
            Remove(elementId.Value, Deleted);
            Changed();
            return Deleted;
        }

        private void Remove(long id, List<ElementId> deleted)
        {
            if (Elements.Remove(id))
            {
                deleted.Add(new ElementId(id));
                foreach (Element Hosted in Elements.Values.Where(e => e.HostIdValue == id).ToList())
                {
                    Remove(Hosted.Id.Value, deleted);
                }
            }
        }

        /// <summary>Geometry is kept as the file gives it, so there is nothing to regenerate.</summary>
        public void Regenerate()
        {
        }

        /// <summary>Writes the document to its file.</summary>
        public bool Save()
        {
            DocumentFile.Write(this).Save(PathName);
            IsModified = false;
            return true;
        }

        internal bool Contains(Element element)
        {
            Element Found;
            return Elements.TryGetValue(element.Id.Value, out Found) && ReferenceEquals(Found, element);
        }

        internal IEnumerable<Element> AllElements()
        {
            return Elements.Values.ToList();
        }

        /// <summary>Adds a new element with the next free id.</summary>
        internal void Add(Element element)
        {
            element.Id = new ElementId(NextId++);
            element.UniqueId = Guid.NewGuid().ToString() + "-" + element.Id.Value.ToString("x8");
            element.Document = this;
            Elements[element.Id.Value] = element;
            Changed();
        }

        internal void Changed()
        {
            ChangeCount++;
        }
    }
}
