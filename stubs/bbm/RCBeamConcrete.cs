// Stand-in for the analysis host's RC beam design COM library bbm: the RC beam seen as the object model's RC beam
// (RobotOM.IRConcrBeam: name, unique id, steels, reinforcement), as the host's COM objects are one object. The project's
// component manager gives it its component's name and unique id when it creates it; SaveAs writes it with its bars
// (rcBeams node of the model file, see stubs/RobotOM/RobotConcreteBeam.cs). It designs nothing.
using System.Globalization;
using System.Xml.Linq;
using butl;
using RobotOM;

namespace bbm
{
    public partial class RCBeam : IRConcrBeam, IRConcrDesignElement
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

        /// <summary>The beam's node of the model file: its spans and bars.</summary>
        public XElement Write()
        {
            XElement node = new XElement("beam", new XAttribute("name", Name), new XAttribute("uniqueId", UniqueId),
                new XAttribute("elements", NumberOfElements),
                new XAttribute("longitudinal", ((RCSteel)Steel).get_SelectedName(IRCSteelType.LongitudinalReinforcingSteel)),
                new XAttribute("transverse", ((RCSteel)Steel).get_SelectedName(IRCSteelType.TransversalReinforcingSteel)));
            for (short i = 1; i <= Geometry.SpanNumber; i++)
            {
                node.Add(new XElement("span", new XAttribute("length", Text(Geometry.get_Span(i).Length))));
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
