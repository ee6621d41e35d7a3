using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.API;
using REX.API.Interfaces;
using REX.Common;
using REX.DReinfDesign;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC design transfer (018 DReinfDesign) from the BIM host's command, as the start runs it: the document of RC
    /// elements (src/DReinfDesign/samples) copied for each test, the analysis host running with its RC project (its
    /// application registered as the running one), the command run on a selection; the message boxes it shows are
    /// read and closed.
    /// </summary>
    public class DReinfDesignTests : ModuleHost
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-dreinfdesign-" + Guid.NewGuid().ToString("N"));
        private readonly string document;
        private readonly string model;

        public DReinfDesignTests()
        {
            Directory.CreateDirectory(folder);
            document = Path.Combine(folder, "rc-elements.xml");
            model = Path.Combine(folder, "rc-model.xml");
            File.Copy(DesignSample("rc-elements.xml"), document);
            File.Copy(DesignSample("rc-model.xml"), model);
            // the modules load through the current environment: one of the tested version, whatever another test made first
            typeof(REXEnvironment).GetProperty("Current").SetValue(null, new REXEnvironment(REXConst.ENG_DedicatedVersionName));
        }

        public override void Dispose()
        {
            RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            Directory.Delete(folder, true);
            base.Dispose();
        }

        private static string DesignSample(string Name)
        {
            return Path.Combine(Root(), "src", "DReinfDesign", "samples", Name);
        }

        /// <summary>The analysis host runs with the RC project open.</summary>
        private void AnalysisHostRuns()
        {
            robot.Project.Open(model);
            RunningObjects.RunningObjectTable.Register("Robot.Application", robot);
        }

        /// <summary>Runs the BIM host's command on the selected elements; gives the messages it showed and its exit code.</summary>
        private List<string> Command(out int Result, params string[] Selected)
        {
            string Module = Path.Combine(Root(), "bin", "modules", "DReinfDesign", "DReinfDesign.dll");
            int Code = -1;
            List<string> Shown = Messages(() => Code = global::Host.Program.RunBimHost(new[] { "revit", Module, "REX.DReinfDesign.DirectRevitAccess", document }.Concat(Selected).ToArray()));
            Result = Code;
            return Shown;
        }

        /// <summary>
        /// A selection with no RC element (a steel beam and a wall): the transfer says the wall is left out and that
        /// nothing is left to send, and the command fails without touching the document.
        /// </summary>
        [Fact]
        public void SelectionWithoutRcElementGivesTheModulesMessage()
        {
            AnalysisHostRuns();
            string Before = File.ReadAllText(document);
            List<string> Shown = Command(out int Result, "13", "14");
            Assert.Contains("The selection holds elements that are not supported; they are left out.", Shown);
            Assert.Contains("The selection holds no RC beam, column or spread footing.", Shown);
            Assert.Equal(1, Result);
            Assert.Equal(Before, File.ReadAllText(document));
        }

        /// <summary>
        /// Without a running analysis host the command cannot connect and says which version it needs.
        /// </summary>
        [Fact]
        public void NoRunningAnalysisHostCannotConnect()
        {
            List<string> Shown = Command(out int Result, "10");
            Assert.Single(Shown);
            Assert.StartsWith("Cannot connect to the analysis host", Shown[0]);
            Assert.Equal(1, Result);
        }

        /// <summary>
        /// The transfer window's OK, the analysis host's program running (a process named as it is): the module sends
        /// the selected footing for RC design (its formwork: an RC spread footing of its sizes in the host's project, named by its mark)
        /// and the window closes, the command succeeding. Its Elements page lists the footing in a grid of named columns
        /// that all fit in it.
        /// </summary>
        [Fact]
        public void WindowsOkSendsTheFootingAndCloses()
        {
            AnalysisHostRuns();
            string Program = Path.Combine(folder, "robot");
            using (System.Diagnostics.Process Copy = System.Diagnostics.Process.Start("/bin/cp", "/bin/sleep " + Program))
                Copy.WaitForExit();
            using (System.Diagnostics.Process Running = System.Diagnostics.Process.Start(Program, "300"))
            using (System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 500 })
            {
                List<System.Windows.Forms.DataGridView> Grids = null;
                Timer.Tick += (sender, e) =>
                {
                    System.Windows.Forms.Form Window = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                        .FirstOrDefault(F => F is REX.DReinfDesign.Resources.Dialogs.MainForm && F.Visible);
                    if (Window != null)
                    {
                        Timer.Stop();
                        ((REXExtensionForm)Window).ThisExtension.Layout.SelectLayout("L2");
                        Grids = All(Window).OfType<System.Windows.Forms.DataGridView>().ToList();
                        ((System.Windows.Forms.Button)Window.Controls.Find("ButtonOK", true)[0]).PerformClick();
                    }
                };
                Timer.Start();
                List<string> Shown = Command(out int Result, "12");
                Running.Kill();
                Assert.Empty(Shown);
                Assert.Equal(0, Result);
                System.Windows.Forms.DataGridView Grid = Assert.Single(Grids);
                Assert.Equal(new[] { "", "Element type", "Group name", "Count", "Element IDs" }, Grid.Columns.Cast<System.Windows.Forms.DataGridViewColumn>().Select(C => C.HeaderText));
                Assert.Equal(new[] { "Spread footing", "F1" }, Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(R => (string)(R.Cells[1].Value ?? R.Cells[2].Value)));
                Assert.True(Grid.Columns.GetColumnsWidth(System.Windows.Forms.DataGridViewElementStates.Visible) < Grid.Width);
            }
            Assert.DoesNotContain(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>(), F => F is REX.DReinfDesign.Resources.Dialogs.MainForm);
            RobotProjectComponentMngr Components = robot.Project.ComponentMngr;
            IRobotProjectComponent Footing = (IRobotProjectComponent)Components.Get(IRobotProjectComponentType.I_PCT_FOOTING, "Level 1").Get(1);
            Assert.Equal("F1", Footing.Name);
            RConcrElement Sent = (RConcrElement)Footing.Data;
            Assert.Equal((1.8, 1.8, 0.5), (Math.Round(Sent.FootingLength, 6), Math.Round(Sent.FootingWidth, 6), Math.Round(Sent.FootingHeight, 6)));
        }

        /// <summary>
        /// RC beam, column and footing selected, the analysis host running with a supported RC code and version: the
        /// transfer starts the per-element design modules by name, each installed with the version the settings ask.
        /// </summary>
        [Fact]
        public void RcElementsStartThePerElementModules()
        {
            AnalysisHostRuns();
            Extension Module = Created(10, 11, 12);
            Module.Selection.BeamSupported = Module.RsaStatus.BeamSupported;
            Module.Selection.ColumnSupported = Module.RsaStatus.ColumnSupported;
            Module.Selection.SpreadFootSupported = Module.RsaStatus.SpreadFootSupported;
            Module.Selection.GetRevitSelection();
            Module.Selection.AnalyseElements();
            Assert.True(Module.StartReinforcementModules());
            Assert.Equal(new[] { "DReinfBeam", "DReinfColumn", "DReinfFootingSpread" }, Module.Data.ProjectSet.ModuleList
                .Where(Data => Data.StatusInstalled && Data.StatusVersion && Data.Instance != null).Select(Data => Data.Name).OrderBy(Name => Name));
        }

        /// <summary>
        /// The way back through the RC design: the analysis host's RC element imported into the BIM host's element of the
        /// id by its module; gives that element's standard rebars in the saved document.
        /// </summary>
        private List<Autodesk.Revit.DB.Structure.Rebar> ImportedBars(long Id, object HostElement)
        {
            Extension Importing = Created(Id);
            IReinforcementDesign Api = (IReinforcementDesign)((ExtensionReinforcement)((IExtensionAPI)Importing.GetAPI()).Reinforcement).Definition;
            Api.ImportFromRSA2RST(Id, HostElement);
            Assert.True(Api.GetOperationStatus());
            Assert.True(Importing.Selection.SendRobot2Revit(out List<string> Errors));
            Assert.Empty(Errors);
            Importing.Revit.CommandData().Application.ActiveUIDocument.Document.Save();
            Document Imported = new UIApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA)).OpenAndActivateDocument(document).Document;
            return new FilteredElementCollector(Imported).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar)).Cast<Autodesk.Revit.DB.Structure.Rebar>()
                .Where(Bar => Bar.GetHostId().Value == Id && Bar.get_Parameter(BuiltInParameter.REBAR_ELEM_HOOK_STYLE).AsInteger() == (int)Autodesk.Revit.DB.Structure.RebarStyle.Standard).ToList();
        }

        /// <summary>
        /// The module created as the BIM-host command creates it, without its window (REX_NoUI, as a caller of its
        /// programming interface runs it), on the document with the elements selected.
        /// </summary>
        private Extension Created(params long[] Selected)
        {
            ExternalCommandData Data = OpenDocument(document, Selected);
            string Message = "";
            ElementSet Elements = new ElementSet();
            REXContext Context = new REXContext();
            new REXDirectRevitAccess().PresetContext(ref Data, ref Message, ref Elements, ref Context);
            Context.Extension.References["REX_NoUI"] = true;
            Assert.True(new REXEnvironment(REXConst.ENG_DedicatedVersionName).LoadEngine(ref Context));
            REX.DReinfDesign.Application App = new REX.DReinfDesign.Application();
            App.Create(ref Context);
            return (Extension)((FoundationApplication)App.Application).GetExtension();
        }

        /// <summary>
        /// The programming interface (IReinforcementDesign): the export of a spread footing to an analysis host's RC
        /// element connects, finds the footing and sends it through its design module: the RC element gets the
        /// footing's sizes and its bar layers (9 bars of 12 mm at 200 mm each way, 4 dowels); a steel beam gives no RC
        /// element with reinforcement.
        /// </summary>
        [Fact]
        public void ReinforcementApiExportSendsTheElementThroughItsModule()
        {
            AnalysisHostRuns();
            Extension Module = Created(12);
            IReinforcementDesign Api = (IReinforcementDesign)((ExtensionReinforcement)((IExtensionAPI)Module.GetAPI()).Reinforcement).Definition;
            Assert.Empty(Api.IsElementWithRexReinf(new List<long> { 13 }));
            RobotProjectComponent Component = robot.Project.ComponentMngr.Create(IRobotProjectComponentType.I_PCT_FOOTING, "F1", "Level 1");
            Api.ExportFromRST2RSA(12, Component.Data, false);
            Assert.True(Api.GetOperationStatus());
            // What the run does next once the analysis host's process runs (the test's process is not it).
            Assert.True(Module.Selection.SendRevit2Robot(true, true, false, false, out List<string> Errors));
            Assert.Empty(Errors);
            RConcrElement Sent = (RConcrElement)Component.Data;
            Assert.Equal((1.8, 1.8, 0.5), (Math.Round(Sent.FootingLength, 6), Math.Round(Sent.FootingWidth, 6), Math.Round(Sent.FootingHeight, 6)));
            Assert.Equal(new[] { (9, 0.012, 0.2), (9, 0.012, 0.2) }, Sent.FootingLayers.Where(l => l.Count > 1).Select(l => (l.Count, Math.Round(l.Diameter, 6), Math.Round(l.Spacing, 6))));
            Assert.Equal(4, Sent.FootingLayers.Count(l => l.Count == 1));
        }

        /// <summary>
        /// The export of a concrete column the column module reinforced (its window's defaults, File > Calculate: 4 corner
        /// bars and a stirrup set) through that module: the analysis host's RC column gets the column's section (the
        /// sample's 1.3 ft square) and the module's bars; the saved model file holds them and gives them back. The import
        /// from that column (ImportFromRSA2RST, then the import through the module) gives the BIM host's column its rebars
        /// anew, the host's bars' count and diameter, in the saved document.
        /// </summary>
        [Fact]
        public void ReinforcementApiExportSendsTheColumnThroughItsModule()
        {
            Assert.True(CreateModule("DReinfColumn", OpenDocument(document, 11)));
            ((REX.DReinfColumn.Extension)extension).ReinfFactory.OnRun();
            module.Close();
            module = null;
            active.Document.Save();
            List<long> Generated = new FilteredElementCollector(active.Document).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar)).Select(Bar => Bar.Id.Value).ToList();

            AnalysisHostRuns();
            Extension Module = Created(11);
            IReinforcementDesign Api = (IReinforcementDesign)((ExtensionReinforcement)((IExtensionAPI)Module.GetAPI()).Reinforcement).Definition;
            RobotProjectComponent Component = robot.Project.ComponentMngr.Create(IRobotProjectComponentType.I_PCT_COLUMN, "C1", "Level 1");
            Api.ExportFromRST2RSA(11, Component.Data, false);
            Assert.True(Api.GetOperationStatus());
            Assert.True(Module.Selection.SendRevit2Robot(true, true, false, false, out List<string> Errors));
            Assert.Empty(Errors);
            IRConcrColumnGeometry Sent = ((IRConcrColumn)Component.Data).Geometry;
            Assert.Equal((IRConcrColumnSectionType.I_icSecTypeRectangle, 0.39624, 0.39624), (Sent.Section, Math.Round(Sent.get_Dim(IRConcrColumnDimensionType.I_icdimBX), 6), Math.Round(Sent.get_Dim(IRConcrColumnDimensionType.I_icdimBY), 6)));
            Assert.Equal(4, ((IRConcrColumn)Component.Data).Reinforcement.Bars.Cast<IRConcrReinforcingBar>().Count(Bar => ((butl.RCReinforcingBar)Bar).SteelType == butl.IRCSteelType.LongitudinalReinforcingSteel));
            robot.Project.SaveAs(model);
            robot.Project.Open(model);
            IRConcrColumn Saved = (IRConcrColumn)((IRobotProjectComponent)robot.Project.ComponentMngr.Get(IRobotProjectComponentType.I_PCT_COLUMN, "Level 1").Get(1)).Data;
            Assert.Equal((0.39624, ((IRConcrColumn)Component.Data).Reinforcement.Bars.Count), (Math.Round(Saved.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX), 6), Saved.Reinforcement.Bars.Count));

            List<Autodesk.Revit.DB.Structure.Rebar> Bars = ImportedBars(11, Saved);
            List<butl.RCReinforcingBar> Host = Saved.Reinforcement.Bars.Cast<butl.RCReinforcingBar>().Where(Bar => Bar.SteelType == butl.IRCSteelType.LongitudinalReinforcingSteel).ToList();
            Assert.Equal(Host.Count, Bars.Count);
            Assert.DoesNotContain(Bars, Bar => Generated.Contains(Bar.Id.Value));
            Assert.All(Bars, Bar => Assert.Equal(Host[0].Diameter, ((Autodesk.Revit.DB.Structure.RebarBarType)Bar.Document.GetElement(Bar.GetTypeId())).BarDiameter * 0.3048, 6));
        }

        /// <summary>
        /// The export of a concrete beam on three columns (the beam module's sample) the beam module reinforced (its
        /// defaults, Calculate) through that module, the RC project's bar database the content generator's: the host's
        /// RC beam gets its two spans (4.6 m between the columns' faces), their 0.4 m supports, its 0.5 x 0.3 m section and
        /// the module's bars (the main bars, a stirrup a position of the document's stirrup sets) of the steel the mapping
        /// of the beam's bar types gives; the saved model file holds them and gives them back. The import from the RC
        /// beam the host holds (ImportFromRSA2RST, then the import through the module) gives the BIM host's beam its main rebars anew,
        /// the host's bars' count and diameters, in the saved document.
        /// </summary>
        [Fact]
        public void ReinforcementApiExportSendsTheBeamThroughItsModule()
        {
            File.Copy(Path.Combine(Root(), "src", "DReinfBeam", "samples", "beam.xml"), document, true);
            Assert.True(CreateModule("DReinfBeam", OpenDocument(document, 10)));
            REX.DReinfBeam.Extension Reinforcement = (REX.DReinfBeam.Extension)extension;
            Reinforcement.ReinfFactory.OnSetDialogs();
            Transaction Generation = new Transaction(active.Document, "REX Manager");
            Generation.Start();
            Reinforcement.ReinfFactory.OnRun();
            Generation.Commit();
            module.Close();
            module = null;
            active.Document.Save();
            List<XElement> Rebars = XElement.Load(document).Descendants("Element").Where(E => (string)E.Attribute("class") == "Rebar").ToList();
            int Positions(XElement Rebar) => int.Parse(Rebar.Elements("Parameter").First(P => (string)P.Attribute("builtIn") == "REBAR_NUMBER_OF_BAR_POSITIONS").Value);

            AnalysisHostRuns();
            Extension Module = Created(10);
            IReinforcementDesign Api = (IReinforcementDesign)((ExtensionReinforcement)((IExtensionAPI)Module.GetAPI()).Reinforcement).Definition;
            RobotProjectComponent Component = robot.Project.ComponentMngr.Create(IRobotProjectComponentType.I_PCT_BEAM, "B1", "Level 1");
            Api.ExportFromRST2RSA(10, Component.Data, false);
            Assert.True(Api.GetOperationStatus());
            List<string> Errors = null;
            Assert.Empty(Messages(() => Assert.True(Module.Selection.SendRevit2Robot(true, true, false, false, out Errors))));
            Assert.Empty(Errors);
            List<Autodesk.Revit.DB.Structure.Rebar> Main = ImportedBars(10, Component.Data);
            List<butl.RCReinforcingBar> Host = ((butl.RCReinforcement)((bbm.RCBeam)Component.Data).Reinforcement).Bars.Cast<butl.RCReinforcingBar>().Where(Bar => Bar.SteelType == butl.IRCSteelType.LongitudinalReinforcingSteel).ToList();
            Assert.Equal(Host.Count, Main.Count);
            Assert.DoesNotContain(Main, Bar => Rebars.Any(R => (long)R.Attribute("id") == Bar.Id.Value));
            Assert.Equal(Host.Select(Bar => Math.Round(Bar.Diameter, 6)).OrderBy(D => D), Main.Select(Bar => Math.Round(((Autodesk.Revit.DB.Structure.RebarBarType)Bar.Document.GetElement(Bar.GetTypeId())).BarDiameter * 0.3048, 6)).OrderBy(D => D));
            robot.Project.SaveAs(model);
            robot.Project.Open(model);
            bbm.RCBeam Saved = (bbm.RCBeam)((IRobotProjectComponent)robot.Project.ComponentMngr.Get(IRobotProjectComponentType.I_PCT_BEAM, "Level 1").Get(1)).Data;
            foreach (bbm.RCBeam Sent in new[] { (bbm.RCBeam)Component.Data, Saved })
            {
                Assert.Equal(new[] { (4.6, 0.4, 0.4, 0.5, 0.3), (4.6, 0.4, 0.4, 0.5, 0.3) }, Enumerable.Range(1, Sent.Geometry.SpanNumber).Select(I => Sent.Geometry.get_Span((short)I))
                    .Select(S => (Math.Round(S.Length, 6), Math.Round(S.LeftSupport.Width, 6), Math.Round(S.RightSupport.Width, 6),
                        Math.Round(S.get_Segment(1).get_Dim(bbm.RCBeamSectionDim.SectionDim_H), 6), Math.Round(S.get_Segment(1).get_Dim(bbm.RCBeamSectionDim.SectionDim_Bw), 6))));
                List<butl.RCReinforcingBar> Bars = ((butl.RCReinforcement)Sent.Reinforcement).Bars.Cast<butl.RCReinforcingBar>().ToList();
                Assert.Equal(Rebars.Count(R => Positions(R) == 1), Bars.Count(Bar => Bar.SteelType == butl.IRCSteelType.LongitudinalReinforcingSteel));
                Assert.Equal(Rebars.Where(R => Positions(R) > 1).Sum(Positions), Bars.Count(Bar => Bar.SteelType == butl.IRCSteelType.TransversalReinforcingSteel));
                Assert.Equal("B500B", ((butl.RCSteel)Sent.Steel).get_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel));
            }
        }

        /// <summary>
        /// The analysis host's side of the transfer: each group of the BIM host's RC elements becomes an RC component of
        /// the analysis host (beam, column, spread footing), which keeps the ids of the elements it
        /// stands for, by which the reinforced components are found again for the import.
        /// </summary>
        [Fact]
        public void RcComponentsKeepTheirBimHostElements()
        {
            AnalysisHostRuns();
            Extension Module = Created(10, 11, 12);
            Module.Selection.BeamSupported = Module.RsaStatus.BeamSupported;
            Module.Selection.ColumnSupported = Module.RsaStatus.ColumnSupported;
            Module.Selection.SpreadFootSupported = Module.RsaStatus.SpreadFootSupported;
            Module.Selection.GetRevitSelection();
            Module.Selection.AnalyseElements();
            foreach (REX.DReinfDesign.ModuleData Data in Module.Data.ProjectSet.ModuleList)
                Data.StatusInstalled = Data.StatusSupported = Data.StatusVersion = true;
            Assert.True(Module.ElementControlCreate());
            Assert.True(Module.RsaStatus.CreateRcElements());

            RobotProjectComponentMngr Components = robot.Project.ComponentMngr;
            Assert.Equal(1, Components.Get(IRobotProjectComponentType.I_PCT_BEAM, "Level 1").Count);
            Assert.Equal(1, Components.Get(IRobotProjectComponentType.I_PCT_COLUMN, "Level 1").Count);
            IRConcrFooting Footing = (IRConcrFooting)((IRobotProjectComponent)Components.Get(IRobotProjectComponentType.I_PCT_FOOTING, "Level 1").Get(1)).Data;
            Assert.Equal(IRConcrFootingType.I_RCFT_SPREAD, Footing.Geometry.Type);

            Assert.True(Module.RsaStatus.GetElements(false, false));
            Assert.Equal(new long[] { 10, 11, 12 }, Module.RsaStatus.Elements.SelectMany(E => E.ElementID).Cast<long>().OrderBy(Id => Id));
        }
    }
}
