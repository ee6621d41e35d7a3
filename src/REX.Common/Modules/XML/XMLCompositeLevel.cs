/*
 * Loads an XML file into a tree of CompositeLevel nodes and writes such a tree back to a file.
 * ReadXml recursively walks the loaded document through ReadNode. Each element becomes a node: the
 * element name becomes its level, the "name" attribute becomes its name, the remaining attributes
 * go into a dictionary, and text content becomes its value. WriteXML reverses this through
 * WriteNode, creating one element per node and writing double values with en-US number formatting.
 * CompositeLevel keeps a parent link and an ordered child list, and offers lookups by index,
 * level, name or attributes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Globalization;

namespace REX.Common.Modules.XML
{
    class XMLCompositeLevel
    {
        /// <summary>
        /// A placeholder root with empty level and name collects the top element. If the file does
        /// not exist, that empty placeholder is returned rather than null. Malformed XML makes Load
        /// throw, and the exception propagates to the caller.
        /// </summary>
        public static CompositeLevel ReadXml(string path)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            CompositeLevel root = new CompositeLevel(null, "", "");
            if (File.Exists(path))
            {
                doc.Load(path);
                // The document node is not an element, so ReadNode only recurses into its
                // children, using root as their parent.
                ReadNode(doc, root);
                if (root != null)
                {
                    if (root.Count == 1)
                    {
                        // Detaching the single top node makes it a real root, so GetLevel returns
                        // 0 for it.
                        root[0].parent = null;
                        root = root[0];
                    } else
                    {
                        // Any count other than one yields null rather than the placeholder.
                        return null;
                    }
                }
            }
            return root;
        }

        public static void WriteXML(string path, CompositeLevel cl)
        {
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
            doc.InsertBefore(xmlDeclaration, doc.DocumentElement);
            // Passing the document as the parent node makes the top CompositeLevel the document
            // element, placed after the declaration.
            WriteNode(doc, doc, cl);
            doc.Save(path);
        }

        /// <summary>
        /// cl is the node that receives this node's children: the new node for an element,
        /// otherwise the incoming parent. Node types other than element and text add nothing, but
        /// their children are still visited. Example: &lt;bar name="B1" d="12"&gt;5&lt;/bar&gt;
        /// gives level "bar", name "B1", Attributes {d: "12"} and value "5".
        /// </summary>
        static void ReadNode(XmlNode node, CompositeLevel parent)
        {
            CompositeLevel cl = parent;
            if (node.NodeType == XmlNodeType.Element)
            {
                var level = node.Name;
                var name = "";
                var nn = node.Attributes.GetNamedItem(CompositeLevel.xmlName);
                if (nn != null)
                    name = nn.Value.ToString();
                CompositeLevel xn = new CompositeLevel(parent, level, name);
                foreach (XmlAttribute attr in node.Attributes)
                {
                    // The name attribute is kept only in the name property, so it is not
                    // duplicated in Attributes.
                    if (attr.Name != CompositeLevel.xmlName)
                    {
                        xn.AddAttribute(attr.Name, attr.Value);
                    }
                }                
                if (parent == null)
                    parent = xn;
                else
                    parent.AddChild(xn);
                cl = xn;
            }
            else if (node.NodeType == XmlNodeType.Text && parent != null)
            {
                // Text is stored on the enclosing element's node as a string; if an element has
                // several text pieces, the last one wins.
                parent.value = node.Value;
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                ReadNode(childNode, cl);
            }
        }

        /// <summary>
        /// The level must be a valid XML element name, because CreateElement throws on an empty
        /// one, as in the placeholder root. An Attributes entry keyed "name" is set after the name
        /// property and overwrites it.
        /// </summary>
        static void WriteNode(XmlDocument doc, XmlNode parentnode, CompositeLevel cl)
        {
            XmlElement el = doc.CreateElement(cl.level);
            if (cl.name != "")
                el.SetAttribute(CompositeLevel.xmlName, cl.name);
            if (cl.value != null)
                el.InnerText = FormatValue(cl.value);
            foreach (string key in cl.Attributes.Keys)
            {
                el.SetAttribute(key, cl.Attributes[key]);
            }
            parentnode.AppendChild(el);

            foreach (CompositeLevel childcl in cl)
            {
                WriteNode(doc, el, childcl);
            }
        }

        /// <summary>
        /// Parses with a "." decimal separator whatever the machine culture, so "2.5" reads as 2.5.
        /// </summary>
        static double GetDouble(string val)
        {
            return System.Convert.ToDouble(val, new CultureInfo("en-US", false).NumberFormat);
        }

        /// <summary>
        /// Formats 2.5 as "2.5" even under cultures that use a comma.
        /// </summary>
        static string GetDouble(double val)
        {
            return System.Convert.ToString(val, new CultureInfo("en-US", false).NumberFormat);
        }

        /// <summary>
        /// Only a boxed double gets fixed formatting; every other type, float and decimal included,
        /// uses its own ToString.
        /// </summary>
        static string FormatValue(object val)
        {
            if(val is double)
            {
                return GetDouble((double)val);
            } else
            {
                return val.ToString();
            }
        }
    }


/// <summary>
/// Enumerating a node yields its direct children in insertion order.
/// </summary>
internal class CompositeLevel : IEnumerable<CompositeLevel>
    {

        /// <summary>
        /// This field is static and writable, so changing it changes the name attribute for every
        /// read and write.
        /// </summary>
        public static string xmlName = "name";

        private List<CompositeLevel> _children;
        public CompositeLevel parent { get; set; }

        public string name { get; set; }

        public string level { get; set; }

        public Dictionary<string, string> Attributes { get; private set; }

        public object value { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// This constructor does not register the node with the parent; the caller must still call
        /// AddChild, as ReadNode does.
        /// </summary>
        public CompositeLevel(CompositeLevel in_parent, string in_level, string in_name)
        {
            this.parent = in_parent;
            this._children = new List<CompositeLevel>();            
            this.name = in_name;
            this.level = in_level;
            this.Attributes = new Dictionary<string, string>();
        }

        public CompositeLevel(CompositeLevel in_parent, string in_level, string in_name, bool in_add2Parent)
        {
            this.parent = in_parent;
            this._children = new List<CompositeLevel>();
            this.name = in_name;
            this.level = in_level;
            this.Attributes = new Dictionary<string, string>();
            if (in_add2Parent) { if (in_parent != null) { in_parent.AddChild(this); } }
        }

        /// <summary>
        /// Returns a copy, so changes to it leave the node unchanged; an existing "name" attribute
        /// takes precedence over the name property.
        /// </summary>
        public Dictionary<string, string> GetAllAttributes()
        {
            Dictionary<string, string> all = new Dictionary<string, string>(this.Attributes);

            if (!all.ContainsKey(xmlName))            
                all.Add(xmlName, this.name);
            return all;
        }

        /// <summary>
        /// An index past the end returns null, while a negative index throws from the list.
        /// </summary>
        public CompositeLevel GetChild(int i)
        {
            if (this._children.Count <= i)
                return null;
            else
                return this._children[i];
        }

        /// <summary>
        /// Depth-first, pre-order search that includes this node itself; the first match in child
        /// order wins.
        /// </summary>
        public CompositeLevel GetChildOfLevel(string level)
        {
            if (this.level == level)
                return this;
            else
            {
                foreach (CompositeLevel child in this._children)
                {
                    CompositeLevel res = child.GetChildOfLevel(level);
                    if (res != null)
                        return res;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks direct children only, with a case-sensitive match, and returns the first hit.
        /// </summary>
        public CompositeLevel GetChildOfName(string in_name)
        {
            foreach (CompositeLevel child in this._children)
            {
                if (child.name == in_name)
                {
                    return child;
                }
            }
            return null;
        }


        /// <summary>
        /// Child names are always lowercased, but in_name is lowercased only when setName2Lower is
        /// true. So with false, a name containing capitals never matches.
        /// </summary>
        public CompositeLevel GetChildOfNameCaseUnsensitive(string in_name, bool setName2Lower)
        {
            string name;
            if (setName2Lower)
            { name = in_name.ToLower(); }
            else
            { name = in_name; }

            foreach (CompositeLevel child in this._children)
            {
                if (child.name.ToLower() == name)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// A child missing the attribute never matches; present values must equal name exactly.
        /// </summary>
        public CompositeLevel GetChildOfAttribute(string in_attribute, string name)
        {
            foreach (CompositeLevel child in this._children)
            {
                object val = child.GetAttribute(in_attribute);
                if (val != null && val.ToString() == name)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// A child must match every pair; an empty dictionary returns the first child, or null if
        /// there are no children.
        /// </summary>
        public CompositeLevel GetChildOfAttributes(Dictionary<string, string> attributes)
        {
            foreach (CompositeLevel child in this._children)
            {
                bool found = true;
                foreach (string key in attributes.Keys)
                {
                    object val = child.GetAttribute(key);
                    if (val == null || val.ToString() != attributes[key])
                    {
                        found = false;
                        break;
                    }                    
                }
                if (found)                
                    return child;
            }
            return null;
        }

        public CompositeLevel GetChildOfAttributesAndName(Dictionary<string, string> attributes, string name)
        {
            foreach (CompositeLevel child in this._children)
            {
                if(child.name == name)
                {
                    bool found = true;
                    foreach (string key in attributes.Keys)
                    {
                        object val = child.GetAttribute(key);
                        if (val == null || val.ToString() != attributes[key])
                        {
                            found = false;
                            break;
                        }
                    }
                    if (found)
                        return child;
                }                
            }
            return null;
        }

        /// <summary>
        /// Compares only the name and the argument's attributes; level, value and any extra
        /// attributes on candidates are ignored.
        /// </summary>
        public CompositeLevel GetSameChild(CompositeLevel child)
        {
            return this.GetChildOfAttributesAndName(child.Attributes,child.name);
        }

        /// <summary>
        /// No duplicate check is made, and the node is not removed from a previous parent's list.
        /// </summary>
        public void AddChild(CompositeLevel in_el)
        {
            this._children.Add(in_el);
            if (in_el.parent != this)
            {
                in_el.parent = this;
            }
        }

        public void AddAttribute(string in_name, string in_value)
        {
            // Dictionary.Add throws on a duplicate key.
            this.Attributes.Add(in_name, in_value);
        }

        public System.Object GetAttribute(string in_name)
        {
            string val;
            if (this.Attributes.TryGetValue(in_name, out val))
                return val;
            else
                return null;
        }

        public string GetAttributeString(string in_name)
        {
            System.Object val = this.GetAttribute(in_name);
            if (val != null)
            {
                return val.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Removes only the first child with that name; the removed node keeps its parent link.
        /// </summary>
        public void RemoveChild(string in_name)
        {
            CompositeLevel elnext = this.GetChildOfName(in_name);
            if (elnext != null)
            {
                this._children.Remove(elnext);
            }
        }

        public void RemoveAllChildren()
        {
            this._children.Clear();
        }

        /// <summary>
        /// Recursively empties children and attributes but keeps name, level, value and Tag.
        /// </summary>
        public void Clear()
        {
            foreach(CompositeLevel child in this._children)
            {
                child.Clear();
            }
            this._children.Clear();
            this.Attributes.Clear();
        }

        /// <summary>
        /// Counts parent links up to the root: a root gives 0 and its grandchild gives 2.
        /// </summary>
        public int GetLevel()
        {
            if (this.parent != null)
                return this.parent.GetLevel() + 1;
            else
                return 0;
        }

        public CompositeLevel this[int i]
        {
            get { return this.GetChild(i); }
        }

        public int Count
        {
            get { return this._children.Count; }
        }

        public virtual string GetName()
        {
            return name;
        }

        /// <summary>
        /// Renames only the first child with oldName; returns false when none exists.
        /// </summary>
        public bool RenameChild(string oldName, string newName)
        {
            CompositeLevel child = this.GetChildOfName(oldName);
            if (child != null)
            {
                child.name = newName;
                return true;
            }
            return false;
        }

        public bool RenameMe(string newName)
        {
            this.name = newName;
            return true;
        }

        public IEnumerator<CompositeLevel> GetEnumerator()
        {
            return this._children.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this._children.GetEnumerator();
        }
    }
}
