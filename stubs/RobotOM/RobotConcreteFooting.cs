// Stand-in for the analysis host's COM object model (type library RobotOM): the RC spread footing of the host's RC
// design (IRConcrFooting) as the footing module (DReinfFootingSpread) hands it over and takes it back: the footing's
// sizes and the column's on it, and its bar layers (each a row of straight bars: the first bar from (x1,y1,z1) to
// (x2,y2,z2), Count bars at Spacing along the normal). It designs nothing. In the model file, inside the footing's rc node:
//   <footing length="1.8" width="1.8" height="0.5" columnLength="0.4" columnWidth="0.4">   sizes (m)
//     <layer name="Bottom L" diameter="0.012" count="9" spacing="0.2" x1=".." y1=".." z1=".." x2=".." y2=".." z2=".."
//            nx="1" ny="0" nz="0" />
//   </footing>
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace RobotOM
{
    /// <summary>A row of straight bars of an RC footing.</summary>
    public class RConcrFootingBarLayer
    {
        public string Name { get; set; } = "";
        public double Diameter { get; set; }
        public int Count { get; set; }
        public double Spacing { get; set; }
        public double X1 { get; set; }
        public double Y1 { get; set; }
        public double Z1 { get; set; }
        public double X2 { get; set; }
        public double Y2 { get; set; }
        public double Z2 { get; set; }
        public double NX { get; set; }
        public double NY { get; set; }
        public double NZ { get; set; }
    }

    public partial class RConcrElement
    {
        private readonly List<RConcrFootingBarLayer> m_FootingLayers = new List<RConcrFootingBarLayer>();

        /// <summary>The footing's sizes (m): length, width, height; the column's on it (0 without a column).</summary>
        public double FootingLength { get; set; }
        public double FootingWidth { get; set; }
        public double FootingHeight { get; set; }
        public double ColumnLength { get; set; }
        public double ColumnWidth { get; set; }

        /// <summary>The footing's bar layers.</summary>
        public List<RConcrFootingBarLayer> FootingLayers
        {
            get { return m_FootingLayers; }
        }

        private static string FootingText(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double FootingNumber(XElement node, string name)
        {
            XAttribute attribute = node.Attribute(name);
            return attribute == null ? 0.0 : double.Parse((string)attribute, CultureInfo.InvariantCulture);
        }

        internal void ReadFooting(XElement rc)
        {
            XElement footing = rc.Element("footing");
            if (footing == null)
            {
                return;
            }
            FootingLength = FootingNumber(footing, "length");
            FootingWidth = FootingNumber(footing, "width");
            FootingHeight = FootingNumber(footing, "height");
            ColumnLength = FootingNumber(footing, "columnLength");
            ColumnWidth = FootingNumber(footing, "columnWidth");
            foreach (XElement node in footing.Elements("layer"))
            {
                m_FootingLayers.Add(new RConcrFootingBarLayer
                {
                    Name = (string)node.Attribute("name") ?? "",
                    Diameter = FootingNumber(node, "diameter"),
                    Count = (int)FootingNumber(node, "count"),
                    Spacing = FootingNumber(node, "spacing"),
                    X1 = FootingNumber(node, "x1"), Y1 = FootingNumber(node, "y1"), Z1 = FootingNumber(node, "z1"),
                    X2 = FootingNumber(node, "x2"), Y2 = FootingNumber(node, "y2"), Z2 = FootingNumber(node, "z2"),
                    NX = FootingNumber(node, "nx"), NY = FootingNumber(node, "ny"), NZ = FootingNumber(node, "nz"),
                });
            }
        }

        internal void WriteFooting(XElement rc)
        {
            XElement footing = new XElement("footing", new XAttribute("length", FootingText(FootingLength)), new XAttribute("width", FootingText(FootingWidth)),
                new XAttribute("height", FootingText(FootingHeight)), new XAttribute("columnLength", FootingText(ColumnLength)),
                new XAttribute("columnWidth", FootingText(ColumnWidth)));
            foreach (RConcrFootingBarLayer layer in m_FootingLayers)
            {
                footing.Add(new XElement("layer", new XAttribute("name", layer.Name), new XAttribute("diameter", FootingText(layer.Diameter)),
                    new XAttribute("count", layer.Count), new XAttribute("spacing", FootingText(layer.Spacing)),
                    new XAttribute("x1", FootingText(layer.X1)), new XAttribute("y1", FootingText(layer.Y1)), new XAttribute("z1", FootingText(layer.Z1)),
                    new XAttribute("x2", FootingText(layer.X2)), new XAttribute("y2", FootingText(layer.Y2)), new XAttribute("z2", FootingText(layer.Z2)),
                    new XAttribute("nx", FootingText(layer.NX)), new XAttribute("ny", FootingText(layer.NY)), new XAttribute("nz", FootingText(layer.NZ))));
            }
            rc.Add(footing);
        }
    }
}
