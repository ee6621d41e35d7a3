// Stand-in for the BIM host API (Autodesk.Revit.DB): shared parameters. A shared parameters file is the host's
// tab-separated text file:
//   # comment lines
//   *GROUP  ID  NAME                     (header lines start with '*')
//   GROUP   1   Extensions.2024
//   *PARAM  GUID  NAME  DATATYPE  DATACATEGORY  GROUP  VISIBLE  DESCRIPTION  USERMODIFIABLE
//   PARAM   <guid>  <name>  TEXT  <empty>  1  1  <description>  1
// Binding a definition to categories (BindingMap.Insert) gives every element of those categories a parameter
// with the definition's GUID; the bindings and the values are saved in the document file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DefinitionFile
    {
        internal DefinitionFile(string filename)
        {
            Filename = filename;
            Groups = new DefinitionGroups();
            Dictionary<string, DefinitionGroup> GroupsById = new Dictionary<string, DefinitionGroup>();
            foreach (string Line in File.ReadAllLines(filename))
            {
                if (Line.StartsWith("#") || Line.StartsWith("*") || Line.Trim().Length == 0)
                {
                    continue;
                }
                string[] Fields = Line.Split('\t');
                if (Fields[0] == "GROUP" && Fields.Length >= 3)
                {
                    DefinitionGroup Group = new DefinitionGroup(Fields[2]);
                    GroupsById[Fields[1]] = Group;
                    Groups.Items.Add(Group);
                }
                else if (Fields[0] == "PARAM" && Fields.Length >= 6)
                {
                    DefinitionGroup Group;
                    if (GroupsById.TryGetValue(Fields[5], out Group))
                    {
                        // Only the TEXT data type is mapped, to SpecTypeId.String; any other name,
                        // such as LENGTH, becomes a ForgeTypeId holding that raw name in this
                        // stub, whereas Revit maps each shared-parameter data type to its own
                        // spec.
                        ForgeTypeId DataType = Fields[3] == "TEXT" ? SpecTypeId.String : new ForgeTypeId(Fields[3]);
                        Group.Definitions.Items.Add(new ExternalDefinition(Fields[2], DataType, new Guid(Fields[1]), Group, Fields.Length > 7 ? Fields[7] : ""));
                    }
                }
            }
        }

        public string Filename { get; private set; }

        public DefinitionGroups Groups { get; private set; }
    }

    public class DefinitionGroups : IEnumerable
    {
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();

        public int Size
        {
            get { return Items.Count; }
        }

        public DefinitionGroup get_Item(string name)
        {
            return Items.FirstOrDefault(g => g.Name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup(string name)
        {
            Name = name;
            Definitions = new Definitions();
        }

        public string Name { get; private set; }

        public Definitions Definitions { get; private set; }
    }

    public class Definitions : IEnumerable
    {
        internal readonly List<Definition> Items = new List<Definition>();

        public int Size
        {
            get { return Items.Count; }
        }

        public Definition get_Item(string name)
        {
            return Items.FirstOrDefault(d => d.Name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class CategorySet : IEnumerable
    {
        internal readonly List<Category> Items = new List<Category>();

        public int Size
        {
            get { return Items.Count; }
        }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        public bool Insert(Category category)
        {
            if (Contains(category))
            {
                return false;
            }
            Items.Add(category);
            return true;
        }

        public bool Contains(Category category)
        {
            return Items.Any(c => c.Id == category.Id);
        }

        public void Clear()
        {
            Items.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class ElementSet : IEnumerable
    {
        private readonly List<Element> Items = new List<Element>();

        public int Size
        {
            get { return Items.Count; }
        }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        public bool Insert(Element element)
        {
            if (Contains(element))
            {
                return false;
            }
            Items.Add(element);
            return true;
        }

        public bool Contains(Element element)
        {
            return Items.Any(e => e.Id == element.Id);
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public abstract class Binding
    {
        internal Binding()
        {
        }
    }

    public abstract class ElementBinding : Binding
    {
        internal ElementBinding(CategorySet categories)
        {
            Categories = categories;
        }

        public CategorySet Categories { get; set; }
    }

    public class InstanceBinding : ElementBinding
    {
        internal InstanceBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    /// <summary>The shared parameters bound in a document, with the categories of each.</summary>
    public class BindingMap : IEnumerable
    {
        private readonly Document Document;
        internal readonly List<KeyValuePair<ExternalDefinition, ElementBinding>> Items = new List<KeyValuePair<ExternalDefinition, ElementBinding>>();

        internal BindingMap(Document document)
        {
            Document = document;
        }

        public int Size
        {
            get { return Items.Count; }
        }

        public bool Insert(Definition key, Binding item)
        {
            ExternalDefinition Definition = key as ExternalDefinition;
            ElementBinding Categories = item as ElementBinding;
            if (Definition == null || Categories == null || Contains(key))
            {
                return false;
            }
            CategorySet Copy = new CategorySet();
            foreach (Category Item in Categories.Categories)
            {
                Copy.Insert(Item);
            }
            // Any ElementBinding passed in is stored as an InstanceBinding over a copy of its
            // categories in this stub; in Revit a TypeBinding stays a type binding.
            Items.Add(new KeyValuePair<ExternalDefinition, ElementBinding>(Definition, new InstanceBinding(Copy)));
            Document.Changed();
            return true;
        }

        public bool Contains(Definition key)
        {
            return Find(key) >= 0;
        }

        public bool Remove(Definition key)
        {
            int Index = Find(key);
            if (Index < 0)
            {
                return false;
            }
            Guid Removed = Items[Index].Key.GUID;
            Items.RemoveAt(Index);
            foreach (Element Item in Document.AllElements())
            {
                Item.OwnParameters.RemoveAll(p => p.IsShared && p.GUID == Removed);
            }
            Document.Changed();
            return true;
        }

        public Binding get_Item(Definition key)
        {
            int Index = Find(key);
            return Index < 0 ? null : Items[Index].Value;
        }

        private int Find(Definition key)
        {
            ExternalDefinition Definition = key as ExternalDefinition;
            return Definition == null ? -1 : Items.FindIndex(i => i.Key.GUID == Definition.GUID);
        }

        /// <summary>The definitions bound to the element's category.</summary>
        internal IEnumerable<ExternalDefinition> DefinitionsFor(Element element)
        {
            Category Category = element.Category;
            if (Category == null)
            {
                return Enumerable.Empty<ExternalDefinition>();
            }
            return Items.Where(i => i.Value.Categories.Contains(Category)).Select(i => i.Key).ToList();
        }

        public IEnumerator GetEnumerator()
        {
            // Enumerating yields the bound definitions in this stub; in Revit the map's iterator
            // gives each Binding as Current, with its Definition as Key.
            return Items.Select(i => i.Key).GetEnumerator();
        }
    }
}
