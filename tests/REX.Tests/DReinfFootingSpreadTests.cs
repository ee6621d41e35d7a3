using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC spread footing module (061) in the BIM host on a copy of its sample document (a 1800 x 1800 x 500
    /// footing, id 12, with a 400 x 400 column on it): started from the manager on the selected footing, its
    /// pages show the bars and take the values typed in; Run generates the bottom bars both ways, the top bars
    /// and the dowels as rebars hosted by the footing, saved with the document.
    /// </summary>
    public class DReinfFootingSpreadTests : ModuleHost
    {
        private readonly string document;
        private readonly Queue<Action<Form>> drivers = new Queue<Action<Form>>();
        private readonly List<Form> driven = new List<Form>();

        public DReinfFootingSpreadTests()
        {
            document = SampleDocument("DReinfFootingSpread", "footing.xml");
            System.Windows.Forms.Application.Idle += Drive;
        }

        public override void Dispose()
        {
            System.Windows.Forms.Application.Idle -= Drive;
            base.Dispose();
        }

        /// <summary>The texts of windows no test step expected (closed at once, so a test fails instead of waiting).</summary>
        private readonly List<string> unexpected = new List<string>();

        private void Drive(object sender, EventArgs e)
        {
            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !driven.Contains(f) && f != host);
            if (form == null)
                return;
            driven.Add(form);
            if (drivers.Count > 0)
            {
                drivers.Dequeue()(form);
                return;
            }
            unexpected.Add(form.GetType().Name + ": " + form.Text + " " + string.Join(" ", All(form).Select(c => c is ListView list ? string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text)) : c.Text)));
            form.Close();
        }

        /// <summary>Starts the module on the selection as the manager does (the BIM host's context); its window shown.</summary>
        private bool Start(params long[] selected)
        {
            if (!CreateModule("DReinfFootingSpread", OpenDocument(document, selected)))
                return false;
            driven.Add(extension.GetForm());
            ShowModule();
            return true;
        }

        private List<XElement> Saved(string className)
        {
            if (active.Document.IsModified)
                active.Document.Save();
            return XElement.Load(document).Descendants("Element").Where(e => (string)e.Attribute("class") == className).ToList();
        }

        private static string ModulesFile()
        {
            REXContext context = new REXContext();
            context.Product.VersionName = REXConst.ENG_DedicatedVersionName;
            REX.Manager.Settings settings = new REX.Manager.Settings();
            settings.Initialize(context);
            return settings.getModulesFilename();
        }

        private void OnDialogs(params Action<Form>[] actions)
        {
            foreach (Action<Form> action in actions)
                drivers.Enqueue(action);
        }

        /// <summary>The saved rebars: bar type id, number of bars, spacing (m), length of a bar (m); by host 12.</summary>
        private List<(string Type, int Count, double Spacing, double Length)> Rebars()
        {
            Assert.Empty(unexpected);
            Func<XElement, string, string> value = (e, name) => (string)e.Elements("Parameter").Single(p => (string)p.Attribute("name") == name);
            return Saved("Rebar").Where(e => (string)e.Attribute("host") == "12")
                .Select(e => ((string)e.Attribute("type"), int.Parse(value(e, "REBAR_NUMBER_OF_BAR_POSITIONS")),
                    Math.Round(double.Parse(value(e, "REBAR_ELEM_BAR_SPACING"), CultureInfo.InvariantCulture) * 0.3048, 6),
                    Math.Round(double.Parse(value(e, "REBAR_ELEM_LENGTH"), CultureInfo.InvariantCulture) * 0.3048, 6)))
                .ToList();
        }

        private static void Choose(ComboBox combo, string text)
        {
            combo.SelectedIndex = combo.Items.Cast<object>().Select(item => item.ToString()).ToList().IndexOf(text);
        }

        /// <summary>
        /// The manager starts the module on the selected footing; Run with the pages as they open generates the
        /// bottom bars both ways (12 mm at 200 mm across 1800 - 2 x 50 mm of cover: 9 bars of 1.7 m each way) and
        /// the four corner dowels of the 400 x 400 column; the host saves the document when the window closes.
        /// </summary>
        [Fact]
        public void ManagerStartsTheModuleOnTheFootingAndRunGeneratesItsBars()
        {
            File.Delete(ModulesFile());
            OnDialogs(form =>
            {
                REX.Manager.ModulesForm modules = (REX.Manager.ModulesForm)form;
                modules.List.Items["DReinfFootingSpread"].Selected = true;
                modules.Accept.PerformClick();
            }, form =>
            {
                extension = ((REXExtensionForm)form).ThisExtension;
                Assert.Equal("12M", Find<ComboBox>(Page("Bottom"), "comboBox1").Text);
                Run();
                form.Close();
            });

            string message = "";
            Assert.Equal((Result.Succeeded, ""), (new REX.AREXRevitMngr.Manager().Execute(OpenDocument(document, 12), ref message, new ElementSet()), message));

            List<(string Type, int Count, double Spacing, double Length)> bars = Rebars();
            Assert.Equal(new[] { ("31", 9, 0.2, 1.7), ("31", 9, 0.2, 1.7) }, bars.Where(b => b.Count > 1));
            Assert.Equal(4, bars.Count(b => b.Count == 1));
        }

        /// <summary>
        /// The bottom page's bar and spacing are the long bars': 16 mm at 150 mm fit 12 bars across the
        /// 1800 - 2 x 50 - 16 mm between the outer bars' axes; the bars along B keep 12 mm at 200 mm.
        /// </summary>
        [Fact]
        public void BottomBarsTakeThePagesBarAndSpacing()
        {
            Assert.True(Start(12));
            Control bottom = Page("Bottom");
            Choose(Find<ComboBox>(bottom, "comboBox1"), "16M");
            Type(Find<Control>(bottom, "editBox1"), "15");
            Run();

            List<(string Type, int Count, double Spacing, double Length)> bars = Rebars();
            Assert.Contains(("32", 12, 0.15, 1.7), bars);
            Assert.Contains(("31", 9, 0.2, 1.7), bars);
        }

        /// <summary>Ticked, the top bars page adds a layer each way under the top face (none unticked).</summary>
        [Fact]
        public void TopBarsAreGeneratedWhenTicked()
        {
            Assert.True(Start(12));
            Control top = Page("Top");
            Assert.False(Find<CheckBox>(top, "checkBox1").Checked);
            Find<CheckBox>(top, "checkBox1").Checked = true;
            Choose(Find<ComboBox>(top, "comboBox5"), "10M");
            Run();

            List<(string Type, int Count, double Spacing, double Length)> bars = Rebars().Where(b => b.Count > 1).ToList();
            Assert.Equal(4, bars.Count);
            Assert.Contains(("30", 9, 0.2, 1.7), bars);
        }

        /// <summary>
        /// The dowels page's counts place the dowels round the rectangular column: 3 on each side along b and
        /// 1 more on each side along h make 8 dowels of the chosen bar; unticked, none.
        /// </summary>
        [Fact]
        public void DowelsToTheColumnTakeTheirCountAndBar()
        {
            Assert.True(Start(12));
            Control dowels = Page("Dowels");
            Find<NumericUpDown>(dowels, "numericUpDown1").Value = 3;
            Find<NumericUpDown>(dowels, "numericUpDown2").Value = 1;
            Choose(Find<ComboBox>(dowels, "comboBox1"), "20M");
            Run();

            Assert.Equal(8, Rebars().Count(b => b.Count == 1 && b.Type == "33"));
        }

        /// <summary>
        /// Unticked, the dowels' cover follows the stirrups' (40 mm and the 12 mm bar: 52 mm): Run keeps the
        /// document's cover type of that distance as the dowels' cover.
        /// </summary>
        [Fact]
        public void AnUntickedDowelsCoverFollowsTheStirrupsToTheDocumentsCoverType()
        {
            File.WriteAllText(document, File.ReadAllText(document).Replace("  </Elements>", "<Element id=\"47\" class=\"RebarCoverType\" category=\"OST_Rebar\" name=\"Dowels\">"
                + "<Parameter builtIn=\"CLEAR_COVER\" name=\"Length\" storage=\"Double\" spec=\"autodesk.spec.aec:length-2.0.0\">0.1706036745</Parameter></Element>\n  </Elements>"));
            Assert.True(Start(12));
            Find<CheckBox>(Page("Dowels"), "checkBox1").Checked = false;
            Run();

            object data = extension.GetData();
            object dowels = data.GetType().GetField("FormsRnfD").GetValue(data);
            Assert.Equal(0.052, Math.Round((double)dowels.GetType().GetField("Cover").GetValue(dowels), 6));
            Assert.Equal("Dowels", ((REX.Common.Structural.Concrete.REXCover)dowels.GetType().GetField("NewCover").GetValue(dowels)).Name);
        }

        /// <summary>
        /// DReinfDesign's send and import of a footing through the module's API (created without a window):
        /// Revit2Robot gives the analysis host's RC footing the footing's sizes and bar layers (9 bars of 12 mm at
        /// 200 mm each way, 4 dowels); Robot2Revit writes the host's layers, one changed there to 16 mm, back into
        /// the document as rebars hosted by the footing.
        /// </summary>
        [Fact]
        public void TheDesignSendsTheFootingAndImportsItsBarsBack()
        {
            Assert.True(CreateModule("DReinfFootingSpread", OpenDocument(document), false, context =>
            {
                REXController.SetAPIRunContext(ref context);
                context.Product.References["REX_NoUI"] = true;
            }));
            REXCommand command = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
            REX.API.IExtensionAPI2 api = Assert.IsAssignableFrom<REX.API.IExtensionAPI2>(module.GetExtension().Command(ref command));

            List<object> footing = new List<object> { active.Document.GetElement(new ElementId(12)) };
            RobotOM.RobotProjectComponent component = new RobotOM.RobotApplicationClass().Project.ComponentMngr.Create(RobotOM.IRobotProjectComponentType.I_PCT_FOOTING, "F1", "Level 1");
            Assert.Empty(api.Draw.Revit2Robot(footing, null, true, true, false, false, component));
            RobotOM.RConcrElement sent = (RobotOM.RConcrElement)component.Data;
            Assert.Equal((1.8, 1.8, 0.5), (Math.Round(sent.FootingLength, 6), Math.Round(sent.FootingWidth, 6), Math.Round(sent.FootingHeight, 6)));
            Assert.Equal(new[] { (9, 0.012, 0.2), (9, 0.012, 0.2) }, sent.FootingLayers.Where(l => l.Count > 1).Select(l => (l.Count, Math.Round(l.Diameter, 6), Math.Round(l.Spacing, 6))));
            Assert.Equal(4, sent.FootingLayers.Count(l => l.Count == 1));

            sent.FootingLayers[0].Diameter = 0.016;
            Assert.Empty(api.Draw.Robot2Revit(footing, null, false, component));
            List<(string Type, int Count, double Spacing, double Length)> bars = Rebars();
            Assert.Equal(new[] { ("32", 9, 0.2, 1.7), ("31", 9, 0.2, 1.7) }, bars.Where(b => b.Count > 1));
            Assert.Equal(4, bars.Count(b => b.Count == 1));
        }

        /// <summary>A selection without a spread footing is refused with the module's message.</summary>
        [Fact]
        public void SelectionWithoutFootingIsRefused()
        {
            string shown = null;
            OnDialogs(form =>
            {
                shown = string.Join("\n", All(form).OfType<ListView>().SelectMany(l => l.Items.Cast<ListViewItem>()).Select(i => i.Text));
                form.Close();
            });
            Assert.False(Start(11));
            Assert.Contains("Select a spread footing.", shown);
            Assert.Empty(Rebars());
        }
    }
}
