// Stand-in for the analysis host's RC column design COM library bcl: the RC column seen as the object model's RC column
// (RobotOM.IRConcrColumn: name, unique id, section and dimensions, number of elements, upper column, cover, steels with
// their bar database, reinforcement), as the host's COM objects are one object; read from and written to the model file
// (format at the top of stubs/RobotOM/RobotConcreteColumn.cs). It designs nothing.
using System.Globalization;
using System.Xml.Linq;
using butl;
using RobotOM;

namespace bcl
{
    public partial class RCColumn : IRConcrColumn, IRConcrModelFileElement, IRConcrDesignElement
    {
        private readonly RConcrColumnGeometry m_ColumnGeometry = new RConcrColumnGeometry();
        private readonly RConcrCalculationOptions m_Options = new RConcrCalculationOptions();
        private RCColumn m_Upper;

        public int UniqueId { get; private set; }
        public string Name { get; private set; } = "";
        public bool IsSelected { get; private set; }
        public int NumberOfElements { get; set; } = 1;

        IRConcrColumnGeometry IRConcrColumn.Geometry
        {
            get { return m_ColumnGeometry; }
        }

        IRConcrReinforcement IRConcrElement.Reinforcement
        {
            get { return (IRConcrReinforcement)Reinforcement; }
        }

        IRConcrSteel IRConcrElement.Steel
        {
            get { return (IRConcrSteel)Steel; }
        }

        /// <summary>The concrete is not read from the model file: its strength stays 0.</summary>
        public IRConcrConcrete Concrete { get; } = new RConcrConcrete();

        public IRConcrCalculationOptions CalculationOptions
        {
            get { return m_Options; }
        }

        public bool HasUpperColumn
        {
            get { return m_Upper != null; }
        }

        public IRConcrColumn UpperColumn
        {
            get { return m_Upper; }
        }

        public double UpperColumnDY { get; private set; }
        public double UpperColumnDZ { get; private set; }

        public void SetComponent(string name, int uniqueId)
        {
            Name = name ?? "";
            UniqueId = uniqueId;
        }

        private static double Number(XElement node, string name)
        {
            XAttribute attribute = node.Attribute(name);
            return attribute == null ? 0.0 : double.Parse((string)attribute, CultureInfo.InvariantCulture);
        }

        private static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>Fills the column from its node of the model file; made active when the file says so.</summary>
        public void Read(XElement node, RobotProject project)
        {
            Name = (string)node.Attribute("name") ?? "";
            UniqueId = node.Attribute("uniqueId") == null ? 0 : int.Parse((string)node.Attribute("uniqueId"), CultureInfo.InvariantCulture);
            NumberOfElements = node.Attribute("elements") == null ? 1 : int.Parse((string)node.Attribute("elements"), CultureInfo.InvariantCulture);
            m_ColumnGeometry.Read(node);
            m_Options.Cover = Number(node, "cover");
            RCSteel steel = (RCSteel)Steel;
            // a relative bar database file is the model file's neighbour
            string database = (string)node.Attribute("database") ?? "";
            steel.BarsDatabasePath = database != "" && !System.IO.Path.IsPathRooted(database) && project.FileName != ""
                ? System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(project.FileName)), database) : database;
            steel.set_SelectedName(IRCSteelType.LongitudinalReinforcingSteel, (string)node.Attribute("longitudinal") ?? "");
            steel.set_SelectedName(IRCSteelType.TransversalReinforcingSteel, (string)node.Attribute("transverse") ?? "");
            XElement upper = node.Element("upper");
            if (upper != null)
            {
                m_Upper = new RCColumn { Name = Name, UniqueId = UniqueId };
                m_Upper.m_ColumnGeometry.Read(upper);
                UpperColumnDY = Number(upper, "dy");
                UpperColumnDZ = Number(upper, "dz");
            }
            foreach (XElement child in node.Elements("bar"))
            {
                RCReinforcingBar bar = ((RCReinforcement)Reinforcement).Bars.Add2((string)child.Attribute("shape") ?? "",
                    (IRCBarType)System.Enum.Parse(typeof(IRCBarType), (string)child.Attribute("type")),
                    (IRCBarSubType)System.Enum.Parse(typeof(IRCBarSubType), (string)child.Attribute("subType")), Number(child, "diameter"));
                bar.SteelType = (IRCSteelType)System.Enum.Parse(typeof(IRCSteelType), (string)child.Attribute("steel"));
                bar.Position.X = Number(child, "x");
                bar.Position.Y = Number(child, "y");
                bar.Position.Z = Number(child, "z");
                bar.IsParametric = (string)child.Attribute("parametric") == "true";
            }
            if ((string)node.Attribute("active") == "true")
                Activate();
        }

        /// <summary>The column's node of the model file (its name is the component's).</summary>
        public XElement Write()
        {
            RCSteel steel = (RCSteel)Steel;
            XElement node = new XElement("column", new XAttribute("uniqueId", UniqueId), new XAttribute("elements", NumberOfElements),
                new XAttribute("database", steel.BarsDatabasePath),
                new XAttribute("longitudinal", steel.get_SelectedName(IRCSteelType.LongitudinalReinforcingSteel)),
                new XAttribute("transverse", steel.get_SelectedName(IRCSteelType.TransversalReinforcingSteel)),
                new XAttribute("cover", Text(m_Options.Cover)));
            if (IsActive)
                node.Add(new XAttribute("active", "true"));
            m_ColumnGeometry.Write(node);
            if (m_Upper != null)
            {
                XElement upper = new XElement("upper", new XAttribute("dy", Text(UpperColumnDY)), new XAttribute("dz", Text(UpperColumnDZ)));
                m_Upper.m_ColumnGeometry.Write(upper);
                node.Add(upper);
            }
            foreach (RCReinforcingBar bar in ((RCReinforcement)Reinforcement).Bars)
            {
                node.Add(new XElement("bar", new XAttribute("shape", bar.NewShapeCode ?? ""), new XAttribute("type", bar.Type), new XAttribute("subType", bar.SubType),
                    new XAttribute("steel", bar.SteelType), new XAttribute("diameter", Text(bar.Diameter)),
                    new XAttribute("x", Text(bar.Position.X)), new XAttribute("y", Text(bar.Position.Y)), new XAttribute("z", Text(bar.Position.Z)),
                    new XAttribute("parametric", bar.IsParametric ? "true" : "false")));
            }
            return node;
        }
    }
}
