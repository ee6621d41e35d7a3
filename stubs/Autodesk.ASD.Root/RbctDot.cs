// Stands in for the steel-detailing program's root objects: the CAD application (IRbctDotAutoCAD) with its open
// drawing and the detailing engine (IRbctDotGalrivo) over it: the drawing's structural members, the engine's current
// database (the model of the program the drawing is worked on with) and the data the extensions keep in the drawing.
//
// Drawing file format (the detailing SDK's model file, stubs/ASD.RbcsCommon/AsdModel.cs, lengths in mm), of which
// this stand-in reads and writes:
//   <AsdModel Units="mm">
//     <Database Kind="rbcx|rbcs|rbcr" Path="model.xml" />   the current database: of the analysis host (rbcx), of the
//                                                            reinforcement program (rbcs) or of the bridges program
//                                                            (rbcr); Path relative to the drawing or absolute
//     <Profile Id="1" SecType="HEA300" SecID="11" d="290" bf="300" tw="8.5" tf="14" Start="0 0 0" End="0 0 3000"
//              [Material="S235"] />                          a beam or column: its section and axis
//     <ExtensionData Name="...">text</ExtensionData>         what an extension keeps in the drawing, by name
//   </AsdModel>
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.ASD.Root
{
    /// <summary>The CAD application of the detailing program.</summary>
    public interface IRbctDotAutoCAD
    {
        /// <summary>The full path of the open drawing.</summary>
        string GetActiveDocumentPath();
    }

    /// <summary>The detailing engine over the open drawing.</summary>
    public interface IRbctDotGalrivo
    {
        /// <summary>The current database is the analysis host's.</summary>
        bool IsCurDbRbcx();

        /// <summary>The current database is the reinforcement program's.</summary>
        bool IsCurDbRbcs();

        /// <summary>The current database is the bridges program's.</summary>
        bool IsCurDbRbcr();

        /// <summary>The full path of the current database's model, "" when the drawing has none.</summary>
        string GetCurDbPath();

        /// <summary>The drawing's beams and columns.</summary>
        RbctMember[] GetMembers();

        /// <summary>The text an extension keeps in the drawing under the name, null when there is none.</summary>
        string GetData(string Name);

        /// <summary>Keeps the text in the drawing under the name and saves the drawing.</summary>
        void SetData(string Name, string Value);
    }

    /// <summary>A beam or column of the drawing (lengths in mm).</summary>
    public class RbctMember
    {
        public int Id;
        public string Section;
        public int SectionId;
        public double Depth;
        public double Width;
        public double WebThickness;
        public double FlangeThickness;
        public string Material;
        public double[] Start;
        public double[] End;
    }

    /// <summary>The CAD application with its drawing, read from the drawing file.</summary>
    public class RbctDotAutoCAD : IRbctDotAutoCAD
    {
        public RbctDotAutoCAD(string DrawingPath)
        {
            Path = System.IO.Path.GetFullPath(DrawingPath);
            Drawing = XDocument.Load(Path);
        }

        public string Path { get; }

        public XDocument Drawing { get; }

        public string GetActiveDocumentPath()
        {
            return Path;
        }

        public void Save()
        {
            Drawing.Save(Path);
        }
    }

    /// <summary>The detailing engine of the CAD application's drawing.</summary>
    public class RbctDotGalrivo : IRbctDotGalrivo
    {
        private readonly RbctDotAutoCAD Cad;

        public RbctDotGalrivo(RbctDotAutoCAD AutoCAD)
        {
            Cad = AutoCAD;
        }

        private XElement Database
        {
            get { return Cad.Drawing.Root.Element("Database"); }
        }

        private bool IsCurDb(string Kind)
        {
            return Database != null && (string)Database.Attribute("Kind") == Kind;
        }

        public bool IsCurDbRbcx()
        {
            return IsCurDb("rbcx");
        }

        public bool IsCurDbRbcs()
        {
            return IsCurDb("rbcs");
        }

        public bool IsCurDbRbcr()
        {
            return IsCurDb("rbcr");
        }

        public string GetCurDbPath()
        {
            string Model = Database == null ? null : (string)Database.Attribute("Path");
            if (string.IsNullOrEmpty(Model))
            {
                return "";
            }
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Cad.Path), Model));
        }

        public RbctMember[] GetMembers()
        {
            return Cad.Drawing.Root.Elements("Profile").Select(Profile => new RbctMember
            {
                Id = (int)Profile.Attribute("Id"),
                Section = (string)Profile.Attribute("SecType"),
                SectionId = (int?)Profile.Attribute("SecID") ?? 0,
                Depth = Number(Profile, "d"),
                Width = Number(Profile, "bf"),
                WebThickness = Number(Profile, "tw"),
                FlangeThickness = Number(Profile, "tf"),
                Material = (string)Profile.Attribute("Material"),
                Start = Point(Profile, "Start"),
                End = Point(Profile, "End"),
            }).ToArray();
        }

        public string GetData(string Name)
        {
            XElement Data = Cad.Drawing.Root.Elements("ExtensionData").FirstOrDefault(E => (string)E.Attribute("Name") == Name);
            return Data == null ? null : Data.Value;
        }

        public void SetData(string Name, string Value)
        {
            XElement Data = Cad.Drawing.Root.Elements("ExtensionData").FirstOrDefault(E => (string)E.Attribute("Name") == Name);
            if (Data == null)
            {
                Data = new XElement("ExtensionData", new XAttribute("Name", Name));
                Cad.Drawing.Root.Add(Data);
            }
            Data.Value = Value;
            Cad.Save();
        }

        private static double Number(XElement Element, string Name)
        {
            string Text = (string)Element.Attribute(Name);
            return Text == null ? 0.0 : double.Parse(Text, CultureInfo.InvariantCulture);
        }

        private static double[] Point(XElement Element, string Name)
        {
            return ((string)Element.Attribute(Name)).Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(Value => double.Parse(Value, CultureInfo.InvariantCulture)).ToArray();
        }
    }
}
