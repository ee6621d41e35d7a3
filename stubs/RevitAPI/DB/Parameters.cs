// Stand-in for the BIM host API (Autodesk.Revit.DB): parameters of elements, shared-parameter definitions
// (the definition file, its groups and definitions) and the bindings of definitions to categories.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A text parameter of an element.</summary>
    public class Parameter
    {
        private string value;

        internal Parameter(Definition definition)
        {
            Definition = definition;
        }

        public Definition Definition { get; private set; }

        public bool Set(string value)
        {
            this.value = value;
            return true;
        }

        public string AsString()
        {
            return value;
        }
    }

    public abstract class Definition
    {
        public string Name { get; internal set; }
    }

    /// <summary>A definition read from a shared-parameter file.</summary>
    public class ExternalDefinition : Definition
    {
        public Guid GUID { get; internal set; }
    }

    /// <summary>The definitions of a group.</summary>
    public class Definitions : IEnumerable<Definition>
    {
        internal readonly List<Definition> Items = new List<Definition>();

        public int Size
        {
            get { return Items.Count; }
        }

        public IEnumerator<Definition> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class DefinitionGroup
    {
        internal DefinitionGroup()
        {
            Definitions = new Definitions();
        }

        public string Name { get; internal set; }

        public Definitions Definitions { get; private set; }
    }

    /// <summary>The groups of a definition file.</summary>
    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();

        public IEnumerator<DefinitionGroup> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>A shared-parameter file: the host's tab-separated text format (*GROUP and *PARAM tables).</summary>
    public class DefinitionFile
    {
        internal DefinitionFile()
        {
            Groups = new DefinitionGroups();
        }

        public DefinitionGroups Groups { get; private set; }

        internal static DefinitionFile Read(string fileName)
        {
            DefinitionFile file = new DefinitionFile();
            Dictionary<string, DefinitionGroup> groupsById = new Dictionary<string, DefinitionGroup>();
            foreach (string line in System.IO.File.ReadAllLines(fileName))
            {
                string[] fields = line.Split('\t');
                if (fields[0] == "GROUP" && fields.Length >= 3)
                {
                    DefinitionGroup group = new DefinitionGroup { Name = fields[2] };
                    groupsById[fields[1]] = group;
                    file.Groups.Items.Add(group);
                }
                else if (fields[0] == "PARAM" && fields.Length >= 6)
                {
                    // PARAM  GUID  NAME  DATATYPE  DATACATEGORY  GROUP ...
                    DefinitionGroup group;
                    if (groupsById.TryGetValue(fields[5], out group))
                    {
                        group.Definitions.Items.Add(new ExternalDefinition { GUID = new Guid(fields[1]), Name = fields[2] });
                    }
                }
            }
            return file;
        }
    }

    public abstract class Binding
    {
    }

    public abstract class ElementBinding : Binding
    {
        protected ElementBinding(CategorySet categories)
        {
            Categories = categories;
        }

        public CategorySet Categories { get; set; }
    }

    /// <summary>Binds a definition to each element of its categories.</summary>
    public class InstanceBinding : ElementBinding
    {
        public InstanceBinding(CategorySet categories)
            : base(categories)
        {
        }
    }

    /// <summary>The bindings of the definitions of a document to categories.</summary>
    public class BindingMap
    {
        private readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();

        private bool Contains(Definition key)
        {
            return items.FindIndex(item => SameDefinition(item.Key, key)) >= 0;
        }

        public bool Insert(Definition key, Binding item)
        {
            if (Contains(key))
            {
                return false;
            }
            items.Add(new KeyValuePair<Definition, Binding>(key, item));
            return true;
        }

        public bool Remove(Definition key)
        {
            return items.RemoveAll(item => SameDefinition(item.Key, key)) > 0;
        }

        private static bool SameDefinition(Definition left, Definition right)
        {
            ExternalDefinition leftExternal = left as ExternalDefinition;
            ExternalDefinition rightExternal = right as ExternalDefinition;
            if (leftExternal != null && rightExternal != null)
            {
                return leftExternal.GUID == rightExternal.GUID;
            }
            return ReferenceEquals(left, right);
        }

        /// <summary>The definition of the given GUID when it is bound to the category.</summary>
        internal ExternalDefinition BoundDefinition(Guid guid, Category category)
        {
            foreach (KeyValuePair<Definition, Binding> item in items)
            {
                ExternalDefinition definition = item.Key as ExternalDefinition;
                ElementBinding binding = item.Value as ElementBinding;
                if (definition != null && definition.GUID == guid && binding != null && binding.Categories.Contains(category))
                {
                    return definition;
                }
            }
            return null;
        }
    }
}
