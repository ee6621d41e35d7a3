/*
 * Loads an XML model file into memory, finds or creates its root lists (nodes, bars, sections,
 * materials) and writes a member as a bar: its end points become nodes, reusing any node within
 * Tolerance, and its section and material labels are added once by name. Changes stay in memory
 * until Save writes the whole document back to the same path, so the caller runs Open, then any
 * number of CreateBar, UpdateBar or DeleteBar calls, then Save.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.ASD.Root;

namespace REX.ModelSynch
{
    /// <summary>
    /// The analysis host's model file (its XML model, stubs/RobotOM/RobotModelLoader.cs, in m) as the synchronization
    /// writes it: nodes, bars and the section and material labels the bars use.
    /// </summary>
    internal class RobotModelFile
    {
        /// <summary>
        /// Compared after the division by 1000. For example, 1000.0005 gives 1.0000005, which
        /// differs from 1.0 by 5e-7 &lt; 1e-6, so both points share one node.
        /// </summary>
        private const double Tolerance = 1e-6;
        private readonly string Path;
        private readonly XDocument Document;

        private RobotModelFile(string path)
        {
            Path = path;
            // XDocument.Load throws when the file is missing or is not well-formed XML;
            // SynchronizationManager.Setup checks that the file exists before Run opens it.
            Document = XDocument.Load(path);
        }

        public static RobotModelFile Open(string path)
        {
            return new RobotModelFile(path);
        }

        public void Save()
        {
            Document.Save(Path);
        }

        private XElement List(string name)
        {
            XElement Element = Document.Root.Element(name);
            if (Element == null)
            {
                Element = new XElement(name);
                Document.Root.Add(Element);
            }
            return Element;
        }

        private static int Next(XElement list)
        {
            // Highest number plus one, or 1 for an empty list. Gaps are not reused: numbers 1, 2,
            // 5 give 6. Every child needs a number attribute, because the int cast of a missing
            // attribute throws.
            return list.Elements().Select(Element => (int)Element.Attribute("number")).DefaultIfEmpty(0).Max() + 1;
        }

        private static string Format(double value)
        {
            // "R" round-trips the double, so Number reads back exactly the written value, and the
            // invariant culture keeps the decimal point whatever the machine's locale.
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double Number(XElement element, string name)
        {
            return double.Parse((string)element.Attribute(name), CultureInfo.InvariantCulture);
        }

        /// <summary>The node at the point (mm), added when the model has none there.</summary>
        private int Node(double[] point)
        {
            // The point needs at least three entries; each is divided by 1000 before it is stored
            // or compared.
            double X = point[0] / 1000.0, Y = point[1] / 1000.0, Z = point[2] / 1000.0;
            XElement Nodes = List("nodes");
            // Linear scan; the first node within Tolerance on all three axes wins.
            XElement Found = Nodes.Elements("node").FirstOrDefault(Node => Math.Abs(Number(Node, "x") - X) < Tolerance
                && Math.Abs(Number(Node, "y") - Y) < Tolerance && Math.Abs(Number(Node, "z") - Z) < Tolerance);
            if (Found != null)
            {
                return (int)Found.Attribute("number");
            }
            int Number_ = Next(Nodes);
            Nodes.Add(new XElement("node", new XAttribute("number", Number_), new XAttribute("x", Format(X)), new XAttribute("y", Format(Y)), new XAttribute("z", Format(Z))));
            return Number_;
        }

        /// <summary>The member's section label, added from its dimensions (H and I sections: SecID 10..25).</summary>
        private string Section(RbctMember member)
        {
            XElement Sections = List("sections");
            if (!Sections.Elements("section").Any(Section => (string)Section.Attribute("name") == member.Section))
            {
                // Inclusive range: SectionId 12 gives I_BSST_GEN_I, 30 gives
                // I_BSST_UNKNOWN_MEMBER. A label that already exists is kept as it is, even when
                // this member's dimensions differ.
                bool IShape = member.SectionId >= 10 && member.SectionId <= 25;
                Sections.Add(new XElement("section", new XAttribute("name", member.Section), new XAttribute("shape", IShape ? "I_BSST_GEN_I" : "I_BSST_UNKNOWN_MEMBER"),
                    new XAttribute("D", Format(member.Depth / 1000.0)), new XAttribute("BF", Format(member.Width / 1000.0)),
                    new XAttribute("TW", Format(member.WebThickness / 1000.0)), new XAttribute("TF", Format(member.FlangeThickness / 1000.0))));
            }
            return member.Section;
        }

        /// <summary>The member's steel grade as a material label ("S235": yield strength 235 MPa), added when missing.</summary>
        private string Material(RbctMember member)
        {
            XElement Materials = List("materials");
            if (!Materials.Elements("material").Any(Material => (string)Material.Attribute("name") == member.Material))
            {
                double Yield;
                // "S355" becomes 355, written as RE 355000000. When parsing fails, Yield stays 0
                // and RE is written as "0".
                double.TryParse(member.Material.TrimStart('S', 's'), NumberStyles.Float, CultureInfo.InvariantCulture, out Yield);
                Materials.Add(new XElement("material", new XAttribute("name", member.Material), new XAttribute("type", "I_MT_STEEL"),
                    new XAttribute("E", "2.1E11"), new XAttribute("RE", Format(Yield * 1e6))));
            }
            return member.Material;
        }

        private void Set(XElement bar, RbctMember member)
        {
            bar.SetAttributeValue("start", Node(member.Start));
            bar.SetAttributeValue("end", Node(member.End));
            bar.SetAttributeValue("section", Section(member));
            // A null value makes SetAttributeValue remove the attribute, so a member without a
            // material clears the bar's previous one.
            bar.SetAttributeValue("material", string.IsNullOrEmpty(member.Material) ? null : Material(member));
        }

        /// <summary>A new bar for the member; its number.</summary>
        public int CreateBar(RbctMember member)
        {
            XElement Bars = List("bars");
            int Number_ = Next(Bars);
            XElement Bar = new XElement("bar", new XAttribute("number", Number_));
            Set(Bar, member);
            Bars.Add(Bar);
            return Number_;
        }

        /// <summary>The bar takes the member's axis, section and material; false when the model has no such bar.</summary>
        public bool UpdateBar(int number, RbctMember member)
        {
            XElement Bar = List("bars").Elements("bar").FirstOrDefault(Element => (int)Element.Attribute("number") == number);
            if (Bar == null)
            {
                // Run reacts to false by creating a replacement bar and storing its number in the
                // link.
                return false;
            }
            Set(Bar, member);
            return true;
        }

        public void DeleteBar(int number)
        {
            // Removes every bar with that number, and does nothing when there is none; the bar's
            // nodes and labels stay in the file.
            List("bars").Elements("bar").Where(Element => (int)Element.Attribute("number") == number).Remove();
        }
    }
}
