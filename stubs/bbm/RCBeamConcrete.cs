// Stand-in for the analysis host's RC beam design COM library bbm: the RC beam seen as the object model's RC beam
// (RobotOM.IRConcrBeam: name, unique id, steels, reinforcement), as the host's COM objects are one object. The project's
// component manager gives it its component's name and unique id when it creates it; SaveAs writes it with its bars
// (rcBeams node of the model file, see stubs/RobotOM/RobotConcreteBeam.cs) and Read gives it back. It designs nothing.
using System.Globalization;
using System.Xml.Linq;
using butl;
using RobotOM;

namespace bbm
{
    public partial class RCBeam : IRConcrBeam, IRConcrDesignElement, IRConcrModelFileElement
    {
        public int UniqueId { get; private set; }
        public string Name { get; private set; } = "";
        public bool IsSelected { get; private set; }

        IRConcrReinforcement IRConcrElement.Reinforcement
        {
            get { return (IRConcrReinforcement)Reinforcement; }
        }

        IRConcrSteel IRConcrElement.Steel
        {
            get { return (IRConcrSteel)Steel; }
        }

        /// <summary>The concrete is not given by the design library: its strength stays 0.</summary>
        public IRConcrConcrete Concrete { get; } = new RConcrConcrete();

        public void SetComponent(string name, int uniqueId)
        {
            Name = name ?? "";
            UniqueId = uniqueId;
        }

        private static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double Number(XElement node, string name)
        {
            XAttribute attribute = node.Attribute(name);
            return attribute == null ? 0.0 : double.Parse((string)attribute, CultureInfo.InvariantCulture);
        }

        /// <summary>Fills the beam from its node of the model file (Write's format).</summary>
        public void Read(XElement node, RobotProject project)
        {
            Name = (string)node.Attribute("name") ?? "";
            UniqueId = node.Attribute("uniqueId") == null ? 0 : int.Parse((string)node.Attribute("uniqueId"), CultureInfo.InvariantCulture);
            NumberOfElements = node.Attribute("elements") == null ? 1 : int.Parse((string)node.Attribute("elements"), CultureInfo.InvariantCulture);
            ((RCSteel)Steel).set_SelectedName(IRCSteelType.LongitudinalReinforcingSteel, (string)node.Attribute("longitudinal") ?? "");
            ((RCSteel)Steel).set_SelectedName(IRCSteelType.TransversalReinforcingSteel, (string)node.Attribute("transverse") ?? "");
            Geometry.LeftCantilever = (string)node.Attribute("leftCantilever") == "true";
            Geometry.RightCantilever = (string)node.Attribute("rightCantilever") == "true";
            Geometry.SpanNumber = 0;
            foreach (XElement child in node.Elements("span"))
            {
                Geometry.SpanNumber++;
                RCBeamSpan span = Geometry.get_Span((short)Geometry.SpanNumber);
                span.Length = Number(child, "length");
                span.LeftSupport.Width = Number(child, "leftSupport");
                span.RightSupport.Width = Number(child, "rightSupport");
                span.get_Segment(1).set_Dim(RCBeamSectionDim.SectionDim_H, Number(child, "h"));
                span.get_Segment(1).set_Dim(RCBeamSectionDim.SectionDim_Bw, Number(child, "bw"));
                span.get_Segment(1).set_Dim(RCBeamSectionDim.SectionDim_Hw, Number(child, "hw"));
            }
            foreach (XElement child in node.Elements("bar"))
            {
                RCReinforcingBar bar = ((RCReinforcement)Reinforcement).Bars.Add2((string)child.Attribute("shape") ?? "",
                    (IRCBarType)System.Enum.Parse(typeof(IRCBarType), (string)child.Attribute("type")),
                    (IRCBarSubType)System.Enum.Parse(typeof(IRCBarSubType), (string)child.Attribute("subType")), Number(child, "diameter"));
                bar.SteelType = (IRCSteelType)System.Enum.Parse(typeof(IRCSteelType), (string)child.Attribute("steel"));
                bar.Span = (short)Number(child, "span");
                bar.Position.X = Number(child, "x");
                bar.Position.Y = Number(child, "y");
                bar.Position.Z = Number(child, "z");
                bar.IsParametric = (string)child.Attribute("parametric") == "true";
            }
        }

        /// <summary>The beam's node of the model file: its spans (clear length, supports' widths, section) and bars.</summary>
        public XElement Write()
        {
            XElement node = new XElement("beam", new XAttribute("name", Name), new XAttribute("uniqueId", UniqueId),
                new XAttribute("elements", NumberOfElements),
                new XAttribute("longitudinal", ((RCSteel)Steel).get_SelectedName(IRCSteelType.LongitudinalReinforcingSteel)),
                new XAttribute("transverse", ((RCSteel)Steel).get_SelectedName(IRCSteelType.TransversalReinforcingSteel)),
                new XAttribute("leftCantilever", Geometry.LeftCantilever ? "true" : "false"),
                new XAttribute("rightCantilever", Geometry.RightCantilever ? "true" : "false"));
            for (short i = 1; i <= Geometry.SpanNumber; i++)
            {
                RCBeamSpan span = Geometry.get_Span(i);
                RCBeamSegment section = span.get_Segment(1);
                node.Add(new XElement("span", new XAttribute("length", Text(span.Length)),
                    new XAttribute("leftSupport", Text(span.LeftSupport.Width)), new XAttribute("rightSupport", Text(span.RightSupport.Width)),
                    new XAttribute("h", Text(section.get_Dim(RCBeamSectionDim.SectionDim_H))), new XAttribute("bw", Text(section.get_Dim(RCBeamSectionDim.SectionDim_Bw))),
                    new XAttribute("hw", Text(section.get_Dim(RCBeamSectionDim.SectionDim_Hw)))));
            }
            foreach (RCReinforcingBar bar in ((RCReinforcement)Reinforcement).Bars)
            {
                node.Add(new XElement("bar", new XAttribute("shape", bar.NewShapeCode ?? ""), new XAttribute("type", bar.Type), new XAttribute("subType", bar.SubType),
                    new XAttribute("steel", bar.SteelType), new XAttribute("diameter", Text(bar.Diameter)), new XAttribute("span", bar.Span),
                    new XAttribute("x", Text(bar.Position.X)), new XAttribute("y", Text(bar.Position.Y)), new XAttribute("z", Text(bar.Position.Z)),
                    new XAttribute("parametric", bar.IsParametric ? "true" : "false")));
            }
            return node;
        }
    }
}
