using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.REX.Framework;
using REX.Common;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC beam module (017 DReinfBeam) in the BIM host on a copy of its sample document
    /// (src/DReinfBeam/samples/beam.xml): started as the Manager starts it on the selected beam, the reinforcement
    /// given in its data is generated as rebars on the beam and the saved document holds them; the RC design's API
    /// of the module; a start on no beam is refused with the module's message.
    /// </summary>
    public class DReinfBeamTests : ModuleHost
    {
        private readonly string document;

        public DReinfBeamTests()
        {
            document = SampleDocument("DReinfBeam", "beam.xml");
        }

        /// <summary>
        /// Loads the module on the selected elements as the Manager does (the BIM host's context, no window).
        /// </summary>
        private bool Create(params long[] selected)
        {
            return Create(false, selected);
        }

        /// <summary>
        /// Loads the module as the Manager does, or (api) as the RC design loads it for its API.
        /// </summary>
        private bool Create(bool api, params long[] selected)
        {
            return CreateModule("DReinfBeam", OpenDocument(document, selected), false, context =>
            {
                if (api)
                    REXController.SetAPIRunContext(ref context);
                // no window: the module's messages are kept as its errors
                context.Product.References["REX_NoUI"] = true;
            });
        }

        /// <summary>The module loaded on the selected beams generates their bars as the Manager's run does.</summary>
        private void Generate(params long[] selected)
        {
            Assert.True(Create(selected));
            REX.DReinfBeam.Extension beam = (REX.DReinfBeam.Extension)extension;
            beam.ReinfFactory.OnSetDialogs();
            Transaction transaction = new Transaction(active.Document, "REX Manager");
            transaction.Start();
            beam.ReinfFactory.OnRun();
            transaction.Commit();
        }

        /// <summary>The saved document's rebars on the element.</summary>
        private List<XElement> SavedRebars(long host)
        {
            if (active.Document.IsModified)
                active.Document.Save();
            return XElement.Load(document).Descendants("Element")
                .Where(e => (string)e.Attribute("class") == "Rebar" && (string)e.Attribute("host") == host.ToString()).ToList();
        }

        private static double[] Point(string text)
        {
            return text.Split(' ').Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
        }

        private static string Value(XElement Rebar, string BuiltIn)
        {
            return Rebar.Elements("Parameter").Where(p => (string)p.Attribute("builtIn") == BuiltIn).Select(p => p.Value).FirstOrDefault();
        }

        [Fact]
        public void GeneratedReinforcementIsInTheSavedDocument()
        {
            Assert.True(Create(10));
            REX.DReinfBeam.Extension beam = (REX.DReinfBeam.Extension)extension;
            // the data the pages show (the beam's geometry, the document's bar and hook types), then the input
            beam.ReinfFactory.OnSetDialogs();
            beam.Data.FormsMain.CountTop = 3;
            beam.Data.FormsMain.CountBot = 4;
            // the bars picked on the main bars' page: 16 mm on top, 20 mm at the bottom
            for (int i = 0; i < beam.Data.InfoData.Count_ReinfBar; i++)
            {
                REX.Common.Structural.Concrete.REXBar bar = beam.Data.InfoData.Get_ReinfBar(i);
                if (bar.Name == "16M" || bar.Name == "20M")
                {
                    bool top = bar.Name == "16M";
                    if (top) { beam.Data.FormsMain.RebarTop = bar; beam.Data.FormsMain.Cntr_ComboIndx7 = i; beam.Data.FormsMain.Cntr_FamiliesIndx7 = bar.Name; }
                    else { beam.Data.FormsMain.RebarBot = bar; beam.Data.FormsMain.Cntr_ComboIndx2 = i; beam.Data.FormsMain.Cntr_FamiliesIndx2 = bar.Name; }
                }
            }

            // the Manager runs the module inside its transaction
            Transaction transaction = new Transaction(active.Document, "REX Manager");
            transaction.Start();
            beam.ReinfFactory.OnRun();
            transaction.Commit();

            // the main bars are laid one by one (3 top of 16 mm, 4 bottom of 20 mm: bar types 32, 33) inside the beam
            // (x -0.66 to 33.46 ft, y -0.49 to 0.49 ft, z 8.20 to 9.84 ft) along it, the top ones spread across the width
            // at its top (their ends bent down into the end columns), the bottom ones across it at its bottom
            List<XElement> rebars = SavedRebars(10);
            List<XElement> main = rebars.Where(r => Value(r, "REBAR_ELEM_LAYOUT_RULE") == "0").ToList();
            Assert.Equal(3, main.Count(r => (string)r.Attribute("type") == "32"));
            Assert.Equal(4, main.Count(r => (string)r.Attribute("type") == "33"));
            foreach (XElement bar in main)
            {
                List<double[][]> lines = bar.Descendants("Line").Select(l => new[] { Point((string)l.Attribute("start")), Point((string)l.Attribute("end")) }).ToList();
                Assert.All(lines.SelectMany(l => l), p => { Assert.InRange(p[0], -0.66, 33.47); Assert.InRange(p[1], -0.50, 0.50); Assert.InRange(p[2], 8.20, 9.85); });
                double[][] along = lines.OrderByDescending(l => Math.Abs(l[1][0] - l[0][0])).First();
                Assert.InRange(Math.Abs(along[1][0] - along[0][0]), 30.0, 34.2);
                if ((string)bar.Attribute("type") == "32")
                    Assert.InRange(along[0][2], 9.4, 9.85);
                else
                    Assert.InRange(along[0][2], 8.20, 8.65);
            }
            Assert.Equal(3, main.Where(r => (string)r.Attribute("type") == "32").Select(r => Math.Round(Point((string)r.Descendants("Line").First().Attribute("start"))[1], 2)).Distinct().Count());
            Assert.Equal(4, main.Where(r => (string)r.Attribute("type") == "33").Select(r => Math.Round(Point((string)r.Descendants("Line").First().Attribute("start"))[1], 2)).Distinct().Count());

            // the stirrups as one set per span from the face of a column to the next one's (0.66 to 15.75 ft, 17.06 to
            // 32.15 ft), in equal steps: the fewest that keep to the zone's spacing
            List<XElement> stirrups = rebars.Where(r => int.Parse(Value(r, "REBAR_NUMBER_OF_BAR_POSITIONS")) > 1).ToList();
            Assert.Equal(new[] { 0.66, 17.06 }, stirrups.Select(r => Math.Round(Point((string)r.Descendants("Line").First().Attribute("start"))[0], 2)).OrderBy(x => x));
            double spacing = beam.Data.FormsZone.Dtn.Max() / 0.3048, clear = 15.7480314961 - 0.6561679790;
            foreach (XElement set in stirrups)
            {
                double step = double.Parse(Value(set, "REBAR_ELEM_BAR_SPACING"), System.Globalization.CultureInfo.InvariantCulture);
                int count = int.Parse(Value(set, "REBAR_NUMBER_OF_BAR_POSITIONS"));
                Assert.Equal((int)Math.Ceiling(clear / spacing) + 1, count);
                Assert.Equal(clear, (count - 1) * step, 3);
            }
            Assert.All(stirrups, s => Assert.Equal("41", Value(s, "REBAR_ELEM_HOOK_START_TYPE")));
        }

        /// <summary>
        /// The beam's stirrups defined by a generation, then a zone of them drawn again as the generation draws each zone:
        /// 3 stirrups 0.2 m apart are drawn; one stirrup at a spacing of 0, a layout the host refuses, is a failed draw
        /// (the generation's error), not a success with the layout left as it was.
        /// </summary>
        [Fact]
        public void AStirrupZoneTheHostCannotLayOutFailsItsDraw()
        {
            Generate(10);
            REX.Common.Revit.Concrete.REXRebarMngr rebars = (REX.Common.Revit.Concrete.REXRebarMngr)typeof(REX.DReinfBeam.ReinfFactoryRevit)
                .GetField("m_REXRebarMng", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(((REX.DReinfBeam.Extension)extension).ReinfFactory);
            Transaction transaction = new Transaction(active.Document, "REX Manager");
            transaction.Start();
            Assert.True(rebars.DrawZoneStirr(0, 0.5, 0.2, 3));
            Assert.False(rebars.DrawZoneStirr(0, 0.5, 0.0, 1));
            transaction.Commit();
        }

        /// <summary>
        /// A beam the module reinforced, then the manager's Remover on one of its rebars (its dialog accepted): the rebars
        /// the module generated are deleted, the beam stays.
        /// </summary>
        [Fact]
        public void RemoverOnARebarDeletesTheBeamsRebars()
        {
            Generate(10);
            Remove(OpenDocument(document, long.Parse((string)SavedRebars(10)[0].Attribute("id"))));

            Assert.Empty(SavedRebars(10));
            Assert.NotNull(active.Document.GetElement(new ElementId(10)));
        }

        /// <summary>
        /// Two beams the module reinforced together (the sample's and a copy of it with its columns 6 m beside it), the
        /// first one's bars then shown unobscured in the document's 3D view, the second one's not; reinforced again: each
        /// beam's new bars keep what its own old bars had.
        /// </summary>
        [Fact]
        public void RegenerationOfTwoBeamsKeepsEachBeamsBarSettings()
        {
            XElement file = XElement.Load(document);
            XElement elements = file.Element("Elements");
            foreach (XElement original in elements.Elements("Element").Where(e => (long)e.Attribute("id") >= 10 && (long)e.Attribute("id") <= 13).ToList())
            {
                XElement copy = new XElement(original);
                copy.SetAttributeValue("id", (long)original.Attribute("id") + 10);
                foreach (XAttribute corner in copy.Descendants("Box").Attributes())
                {
                    double[] p = Point(corner.Value);
                    corner.Value = FormattableString.Invariant($"{p[0]} {p[1] + 19.685} {p[2]}");
                }
                elements.Add(copy);
            }
            elements.Add(new XElement("Element", new XAttribute("id", 60), new XAttribute("class", "View3D"), new XAttribute("name", "3D")));
            file.Save(document);

            Generate(10, 20);
            View view = (View)active.Document.GetElement(new ElementId(60));
            List<Autodesk.Revit.DB.Structure.Rebar> Bars(long host) => new FilteredElementCollector(active.Document).OfClass(typeof(Autodesk.Revit.DB.Structure.Rebar))
                .Cast<Autodesk.Revit.DB.Structure.Rebar>().Where(r => r.GetHostId().Value == host).ToList();
            Bars(10).ForEach(r => r.SetUnobscuredInView(view, true));
            active.Document.Save();
            module.Close();

            // the RC design regenerates both from their stored data through the module's interface
            Assert.True(Create(true));
            REXCommand api = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
            Assert.Empty(((REX.API.IExtensionAPI2)extension.Command(ref api)).Automation.Execute(
                new List<object> { active.Document.GetElement(new ElementId(10)), active.Document.GetElement(new ElementId(20)) }, "", false));
            view = (View)active.Document.GetElement(new ElementId(60));

            Assert.Equal(6, Bars(20).Count);
            Assert.All(Bars(10), r => Assert.True(r.IsUnobscuredInView(view)));
            Assert.All(Bars(20), r => Assert.False(r.IsUnobscuredInView(view)));
        }

        [Fact]
        public void TheApiIsTheDesignsInterface()
        {
            Assert.True(Create(true));
            REXCommand api = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
            object apiObject = extension.Command(ref api);

            Assert.IsAssignableFrom<REX.API.Reinforcement.Beam.IReinforcementBeam>(apiObject);
            // the RC design reads the beam through it before sending it
            object mapping = null;
            REX.API.REXElementData data = Assert.IsAssignableFrom<REX.API.IExtensionAPI2>(apiObject).Draw.GetExtendedElementData(active.Document.GetElement(new ElementId(10)), ref mapping,
                out string name, out string mark, out double volume, out bool reinforcementExist, out bool rexDataExist, out List<object> levels, out object material);
            Assert.NotNull(data);
            Assert.Equal("B1", mark);
            Assert.False(reinforcementExist);
        }

        [Fact]
        public void AStartOnNoBeamIsRefused()
        {
            Assert.False(Create());
        }

        /// <summary>
        /// The analysis host's drawing without dialogs: the module loaded in the host (rc-column-model.xml with an RC beam
        /// B1 added) as the RC design loads it for its API; Draw on the element of the beam's component keeps the module's
        /// data on the host's beam and gives the beam's unique id as the drawing's id.
        /// </summary>
        [Fact]
        public void DrawInTheAnalysisHostSavesTheDataOnTheBeam()
        {
            string folder = TempFolder();
            foreach (string Name in new[] { "rc-column-model.xml", "rc-column-bars.xml", "rc-column-types.xml" })
                System.IO.File.Copy(Sample(Name), System.IO.Path.Combine(folder, Name));
            RunningObjects.RunningObjectTable.Register("Robot.Application", robot);
            try
            {
                Autodesk.REX.Loader.IRexExtensionCOM Loaded = Loader(System.IO.Path.Combine(folder, "rc-column-model.xml")).Extension("DReinfBeam", "");
                RobotOM.RobotProjectComponent component = robot.Project.ComponentMngr.Create(RobotOM.IRobotProjectComponentType.I_PCT_BEAM, "B1", "Level 1");
                bbm.RCBeam rcBeam = (bbm.RCBeam)component.Data;
                // the RC design's start of the module: its context in the API's mode, no window
                const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                REXContext context = (REXContext)Loaded.GetType().GetField("CtxRef", Private).GetValue(Loaded);
                REXApplicationInstance instance = (REXApplicationInstance)Loaded.GetType().GetField("InstanceRef", Private).GetValue(Loaded);
                REXController.SetAPIRunContext(ref context);
                context.Product.References["REX_NoUI"] = true;
                module = (REXApplication)instance.Extension;
                Assert.True(module.Create(ref context));
                REX.DReinfBeam.Extension beam = (REX.DReinfBeam.Extension)module.GetExtension();

                string id = "";
                List<string> errors = Assert.IsType<REX.DReinfBeam.ReinfFactoryRobotAPI>(beam.ReinfFactory).Draw(
                    new List<object> { new REXCommonTests.TestElement(REX.API.ElementType.Beam, "") { Elements = new List<object> { component }.AsReadOnly() } },
                    false, new REX.API.Reinforcement.ReinforcementSettings(), ref id);

                Assert.Empty(errors);
                Assert.Equal(rcBeam.UniqueId.ToString(), id);
                Assert.True(beam.Robot.Parameters.LoadFromHost(rcBeam.UniqueId));
            }
            finally
            {
                RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            }
        }
    }
}
