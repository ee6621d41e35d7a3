// Stand-in for the CAD program's automation interop (namespace Inventor): the running application with its active
// document, edition, locale, add-ins and file dialog, and its frame-analysis add-in, whose automation object exports the
// document's frame model as the analysis host's exchange file (.rtd).
//
// The document is a frame model file (XML; SI units: m, Pa, m2; numbers with a dot):
//   <frameModel>
//     <material name="S235" E="2.1E11" fy="2.35E8" />                 steel: E modulus and yield strength
//     <section name="IPE 200" shape="I_BSST_GEN_I" area="2.85E-3" />   shape: an IRobotBarSectionShapeType name
//     <member id="M1" name="Column 1" start="0 0 0" end="0 0 3" section="IPE 200" material="S235" />
//   </frameModel>
// A model without members holds no frame analysis (CanExportData answers false).
// The .rtd written is the analysis-host stand-in's XML model (see stubs/RobotOM/RobotModelLoader.cs): a node at each
// distinct member end, a bar per member, and the schema "Inventor2RobotSchema" with the member ids ("Object" of each
// bar) and the add-in's version (IFAVersion).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Inventor
{
    public enum ProductEditionEnum
    {
        kInventorStandard = 1,
        kInventorPro = 2,
        kInventorShop = 3,
    }

    public class SoftwareVersion
    {
        internal SoftwareVersion(ProductEditionEnum edition)
        {
            ProductEdition = edition;
        }

        public ProductEditionEnum ProductEdition { get; }
    }

    public class Document
    {
        internal Document(string fullFileName)
        {
            FullFileName = fullFileName;
        }

        public string FullFileName { get; }
    }

    public class FileOptions
    {
        internal FileOptions(string projectsPath)
        {
            ProjectsPath = projectsPath;
        }

        public string ProjectsPath { get; }
    }

    public class ApplicationAddIn
    {
        internal ApplicationAddIn(object automation, bool activated)
        {
            Automation = automation;
            Activated = activated;
        }

        public bool Activated { get; set; }
        public object Automation { get; }
    }

    public class ApplicationAddIns
    {
        private readonly Dictionary<string, ApplicationAddIn> m_AddIns = new Dictionary<string, ApplicationAddIn>(StringComparer.OrdinalIgnoreCase);

        internal ApplicationAddIns()
        {
        }

        /// <summary>The add-in of that class id ("{...}"); null when it is not installed.</summary>
        public ApplicationAddIn get_ItemById(string classIdString)
        {
            ApplicationAddIn addIn;
            return m_AddIns.TryGetValue(classIdString, out addIn) ? addIn : null;
        }

        internal void Add(string classIdString, ApplicationAddIn addIn)
        {
            m_AddIns[classIdString] = addIn;
        }
    }

    /// <summary>The program's file dialog; with CancelError set, a cancel throws (as the program's dialog does).</summary>
    public class FileDialog
    {
        internal FileDialog()
        {
            Filter = "";
            FileName = "";
            InitialDirectory = "";
        }

        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }
        public bool CancelError { get; set; }

        public void ShowSave()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = Filter, FilterIndex = FilterIndex, InitialDirectory = InitialDirectory, FileName = FileName })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FileName = dialog.FileName;
                }
                else if (CancelError)
                {
                    throw new COMException("The user cancelled the dialog.", unchecked((int)0x80004004));
                }
            }
        }
    }

    /// <summary>
    /// The running CAD program. Start opens a frame model file as the active document and registers the program as
    /// running ("Inventor.Application"); the frame-analysis add-in is installed and activated unless told otherwise.
    /// </summary>
    public class Application
    {
        /// <summary>The class id of the frame-analysis add-in.</summary>
        public const string FrameAnalysisAddInId = "{B3D5D5E0-5A5B-4B44-9A51-6C1B6A0C7E01}";

        public Application(string documentFile, ProductEditionEnum edition = ProductEditionEnum.kInventorPro, bool frameAnalysisActivated = true)
        {
            ActiveDocument = new Document(Path.GetFullPath(documentFile));
            SoftwareVersion = new SoftwareVersion(edition);
            FileOptions = new FileOptions(Path.GetDirectoryName(ActiveDocument.FullFileName));
            ApplicationAddIns = new ApplicationAddIns();
            ApplicationAddIns.Add(FrameAnalysisAddInId, new ApplicationAddIn(new FrameAnalysisAutomation(), frameAnalysisActivated));
            Locale = CultureInfo.CurrentCulture.LCID;
        }

        public Document ActiveDocument { get; }
        public SoftwareVersion SoftwareVersion { get; }
        public ApplicationAddIns ApplicationAddIns { get; }
        public FileOptions FileOptions { get; }
        public int Locale { get; }

        public void CreateFileDialog(out FileDialog dialog)
        {
            dialog = new FileDialog();
        }

        /// <summary>Registers the program as running, so GetActiveObject("Inventor.Application") finds it.</summary>
        public void Start()
        {
            RunningObjects.RunningObjectTable.Register("Inventor.Application", this);
        }

        public void Quit()
        {
            RunningObjects.RunningObjectTable.Revoke("Inventor.Application");
        }
    }

    /// <summary>The frame-analysis add-in's automation object (called by name: CanExportData, ExportData).</summary>
    public class FrameAnalysisAutomation
    {
        public const string Version = "1.0";

        /// <summary>True when the document holds a frame model with members.</summary>
        public void CanExportData(Document document, ref bool canExport)
        {
            XElement model = XDocument.Load(document.FullFileName).Root;
            canExport = model != null && model.Name.LocalName == "frameModel" && model.Elements("member").Any();
        }

        /// <summary>Writes the document's frame model as an exchange file (.rtd).</summary>
        public void ExportData(Document document, string fileName)
        {
            XElement frame = XDocument.Load(document.FullFileName).Root;
            if (frame == null || frame.Name.LocalName != "frameModel" || !frame.Elements("member").Any())
            {
                throw new InvalidDataException(document.FullFileName + " holds no frame model with members.");
            }

            List<double[]> points = new List<double[]>();
            XElement nodes = new XElement("nodes");
            XElement bars = new XElement("bars");
            XElement schema = new XElement("schema", new XAttribute("name", "Inventor2RobotSchema"),
                new XElement("definition", new XAttribute("name", "Object")),
                new XElement("definition", new XAttribute("name", "IFAVersion"), new XAttribute("default", Version)));
            foreach (XElement member in frame.Elements("member"))
            {
                int bar = bars.Elements().Count() + 1;
                bars.Add(new XElement("bar", new XAttribute("number", bar),
                    new XAttribute("start", Node(points, nodes, (string)member.Attribute("start"))),
                    new XAttribute("end", Node(points, nodes, (string)member.Attribute("end"))),
                    new XAttribute("section", (string)member.Attribute("section")),
                    new XAttribute("material", (string)member.Attribute("material")),
                    new XAttribute("name", (string)member.Attribute("name") ?? "")));
                schema.Add(new XElement("value", new XAttribute("bar", bar), new XAttribute("name", "Object"), new XAttribute("value", (string)member.Attribute("id"))));
            }

            new XElement("model", new XAttribute("type", "I_PT_FRAME_3D"),
                nodes,
                new XElement("materials", frame.Elements("material").Select(m => new XElement("material", m.Attribute("name"),
                    new XAttribute("type", "I_MT_STEEL"), m.Attribute("E"), new XAttribute("RE", (string)m.Attribute("fy"))))),
                new XElement("sections", frame.Elements("section").Select(s => new XElement("section", s.Attribute("name"), s.Attribute("shape"),
                    new XAttribute("AX", (string)s.Attribute("area"))))),
                bars,
                new XElement("parameters", schema)).Save(fileName);
        }

        /// <summary>The number of the node at the point "x y z", added when none is there yet.</summary>
        private static int Node(List<double[]> points, XElement nodes, string point)
        {
            double[] xyz = point.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            int index = points.FindIndex(p => Math.Abs(p[0] - xyz[0]) < 1e-6 && Math.Abs(p[1] - xyz[1]) < 1e-6 && Math.Abs(p[2] - xyz[2]) < 1e-6);
            if (index < 0)
            {
                points.Add(xyz);
                index = points.Count - 1;
                nodes.Add(new XElement("node", new XAttribute("number", index + 1),
                    new XAttribute("x", xyz[0].ToString("R", CultureInfo.InvariantCulture)),
                    new XAttribute("y", xyz[1].ToString("R", CultureInfo.InvariantCulture)),
                    new XAttribute("z", xyz[2].ToString("R", CultureInfo.InvariantCulture))));
            }
            return index + 1;
        }
    }
}
