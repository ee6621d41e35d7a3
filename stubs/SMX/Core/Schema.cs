// Stand-in for the structural model exchange library (Autodesk.SMX.Core.Schema): the exchange model and the
// elements the transfers read and write. An exchange model is a plain XML file (text); its format:
//
// <smx [kind="epilog"]>                               kind: set by a transfer's epilog pass
//   <nodes>
//     <node id="1" x="0" y="0" z="0" />              coordinates in m
//   </nodes>
//   <pointSupports>
//     <pointSupport id="1" node="1" />
//   </pointSupports>
//   <rigidLinks>
//     <rigidLink id="1" start="1" end="2">           start and end: node ids
//       <param name="RobotId" value="rl:1:2" />      external parameters of any element (ExternalSmxParams)
//     </rigidLink>
//   </rigidLinks>
//   <members>                                         the BIM document's elements
//     <member id="1" revitId="(unique id)" category="OST_StructuralFraming" name="Beam">
//       <param name="Mark" value="B1" />            its parameters, by name, as text
//     </member>
//   </members>
// </smx>
//
// Ids are unique within a table; numbers are invariant.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.SMX.Core.Schema
{
    /// <summary>An element of the exchange model: its id in its table and its external parameters.</summary>
    public abstract class SmxElement
    {
        public long Id { get; set; }

        public Dictionary<string, string> Params { get; } = new Dictionary<string, string>();
    }

    public class Node : SmxElement
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class PointSupport : SmxElement
    {
        public long Node { get; set; }
    }

    public class Member : SmxElement
    {
        public string RevitId { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
    }

    public class RigidLink : SmxElement
    {
        public long StartNode { get; set; }
        public long EndNode { get; set; }

        /// <summary>
        /// The groups of nodes joined by the links, directly or through other links (connected components of the
        /// graph whose edges are the links): each node of a link is in exactly one group.
        /// </summary>
        public static IEnumerable<HashSet<long>> FindRigidLinkedComponents(IEnumerable<RigidLink> links)
        {
            Dictionary<long, List<long>> neighbours = new Dictionary<long, List<long>>();
            foreach (RigidLink link in links)
            {
                Neighbours(neighbours, link.StartNode).Add(link.EndNode);
                Neighbours(neighbours, link.EndNode).Add(link.StartNode);
            }

            List<HashSet<long>> components = new List<HashSet<long>>();
            HashSet<long> visited = new HashSet<long>();
            foreach (long start in neighbours.Keys)
            {
                if (!visited.Add(start))
                {
                    continue;
                }
                HashSet<long> component = new HashSet<long> { start };
                Stack<long> open = new Stack<long>();
                open.Push(start);
                while (open.Count > 0)
                {
                    foreach (long next in neighbours[open.Pop()])
                    {
                        if (visited.Add(next))
                        {
                            component.Add(next);
                            open.Push(next);
                        }
                    }
                }
                components.Add(component);
            }
            return components;
        }

        private static List<long> Neighbours(Dictionary<long, List<long>> neighbours, long node)
        {
            List<long> list;
            if (!neighbours.TryGetValue(node, out list))
            {
                list = new List<long>();
                neighbours.Add(node, list);
            }
            return list;
        }
    }

    /// <summary>The exchange model: its tables of elements.</summary>
    public class SMXModel
    {
        public string Kind { get; set; } = "";

        public List<Node> Nodes { get; } = new List<Node>();
        public List<PointSupport> PointSupports { get; } = new List<PointSupport>();
        public List<RigidLink> RigidLinks { get; } = new List<RigidLink>();
        public List<Member> Members { get; } = new List<Member>();

        /// <summary>Adds a node with the next free id of its table.</summary>
        public Node AddNode(Node node)
        {
            node.Id = NextId(Nodes);
            Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Adds a link with the next free id. With allowDuplicates false, a link joining the same two nodes as one
        /// already in the model (either way round) is not added again.
        /// </summary>
        public void AddRigidLink(RigidLink link, bool allowDuplicates)
        {
            if (!allowDuplicates && RigidLinks.Any(existing =>
                (existing.StartNode == link.StartNode && existing.EndNode == link.EndNode) ||
                (existing.StartNode == link.EndNode && existing.EndNode == link.StartNode)))
            {
                return;
            }
            link.Id = NextId(RigidLinks);
            RigidLinks.Add(link);
        }

        public Member AddMember(Member member)
        {
            member.Id = NextId(Members);
            Members.Add(member);
            return member;
        }

        private static long NextId<T>(List<T> table) where T : SmxElement
        {
            return table.Count == 0 ? 1 : table.Max(element => element.Id) + 1;
        }

        /// <summary>The model as the text of its file.</summary>
        public string SaveToText()
        {
            XElement root = new XElement("smx",
                new XElement("nodes", Nodes.Select(node => Write("node", node,
                    new XAttribute("x", node.X), new XAttribute("y", node.Y), new XAttribute("z", node.Z)))),
                new XElement("pointSupports", PointSupports.Select(support => Write("pointSupport", support, new XAttribute("node", support.Node)))),
                new XElement("rigidLinks", RigidLinks.Select(link => Write("rigidLink", link,
                    new XAttribute("start", link.StartNode), new XAttribute("end", link.EndNode)))),
                new XElement("members", Members.Select(member => Write("member", member,
                    new XAttribute("revitId", member.RevitId ?? ""), new XAttribute("category", member.Category ?? ""), new XAttribute("name", member.Name ?? "")))));
            if (Kind.Length > 0)
            {
                root.SetAttributeValue("kind", Kind);
            }
            return root.ToString();
        }

        /// <summary>Reads the text of an exchange model file.</summary>
        public static SMXModel LoadFromText(string text)
        {
            XElement root;
            try
            {
                root = XElement.Parse(text);
            }
            catch (System.Xml.XmlException ex)
            {
                throw new InvalidDataException("The text is not an exchange model: " + ex.Message);
            }
            if (root.Name.LocalName != "smx")
            {
                throw new InvalidDataException("The text is not an exchange model: its root element must be <smx>.");
            }

            SMXModel model = new SMXModel { Kind = (string)root.Attribute("kind") ?? "" };
            model.Nodes.AddRange(Children(root, "nodes", "node").Select(e => Read(e, new Node { X = Number(e, "x"), Y = Number(e, "y"), Z = Number(e, "z") })));
            model.PointSupports.AddRange(Children(root, "pointSupports", "pointSupport").Select(e => Read(e, new PointSupport { Node = Id(e, "node") })));
            model.RigidLinks.AddRange(Children(root, "rigidLinks", "rigidLink").Select(e => Read(e, new RigidLink { StartNode = Id(e, "start"), EndNode = Id(e, "end") })));
            model.Members.AddRange(Children(root, "members", "member").Select(e => Read(e, new Member
            {
                RevitId = (string)e.Attribute("revitId"),
                Category = (string)e.Attribute("category"),
                Name = (string)e.Attribute("name"),
            })));
            return model;
        }

        private static XElement Write(string name, SmxElement element, params object[] content)
        {
            return new XElement(name, new XAttribute("id", element.Id), content,
                element.Params.Select(param => new XElement("param", new XAttribute("name", param.Key), new XAttribute("value", param.Value))));
        }

        private static T Read<T>(XElement source, T element) where T : SmxElement
        {
            element.Id = Id(source, "id");
            foreach (XElement param in source.Elements("param"))
            {
                element.Params[(string)param.Attribute("name")] = (string)param.Attribute("value");
            }
            return element;
        }

        private static IEnumerable<XElement> Children(XElement root, string table, string row)
        {
            XElement element = root.Element(table);
            return element == null ? Enumerable.Empty<XElement>() : element.Elements(row);
        }

        private static long Id(XElement element, string name)
        {
            XAttribute attribute = element.Attribute(name);
            if (attribute == null)
            {
                throw new InvalidDataException("The exchange model's " + element.Name.LocalName + " has no " + name + ".");
            }
            return long.Parse(attribute.Value, CultureInfo.InvariantCulture);
        }

        private static double Number(XElement element, string name)
        {
            return double.Parse((string)element.Attribute(name) ?? "0", CultureInfo.InvariantCulture);
        }
    }
}
