using System;
using System.Collections.Generic;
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
    /// The content generator module (024) in the BIM host on a copy of its sample document: the manager starts it;
    /// what is ticked on its pages (database sections, a parametric section added on its page, materials, rebar bar
    /// types, rebar shapes) is generated into the document, which is saved; the rebar shapes' variants and a
    /// parametric section's name refuse what the code rejects.
    /// </summary>
    public class ContentGeneratorModuleTests : ModuleHost
    {
        private readonly string document;
        private readonly Queue<Action<Form>> drivers = new Queue<Action<Form>>();
        private readonly List<Form> driven = new List<Form>();

        public ContentGeneratorModuleTests()
        {
            document = SampleDocument("DRevitContentGenerator", "Structure.xml");
            System.Windows.Forms.Application.Idle += Drive;
        }

        public override void Dispose()
        {
            System.Windows.Forms.Application.Idle -= Drive;
            base.Dispose();
        }

        /// <summary>Runs the actions, one each, on the windows shown next (once shown).</summary>
        private void OnDialogs(params Action<Form>[] actions)
        {
            foreach (Action<Form> action in actions)
                drivers.Enqueue(action);
        }

        private void Drive(object sender, EventArgs e)
        {
            driven.RemoveAll(f => !System.Windows.Forms.Application.OpenForms.Cast<Form>().Contains(f));
            if (drivers.Count == 0)
                return;
            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !driven.Contains(f));
            if (form == null)
                return;
            driven.Add(form);
            drivers.Dequeue()(form);
        }

        /// <summary>
        /// Starts the module on the document as the manager does (the BIM host's context), its window shown
        /// without waiting for it to close.
        /// </summary>
        private void Start()
        {
            Assert.True(CreateModule("DRevitContentGenerator", OpenDocument(document)));
            ShowModule();
            driven.Add(extension.GetForm());
        }

        /// <summary>The page's tree.</summary>
        private TreeView Tree(string page)
        {
            return All(Page(page)).OfType<TreeView>().Single();
        }

        private static TreeNode Node(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text)
                    return node;
                TreeNode found = Node(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        private void Tick(string page, string text)
        {
            Node(Tree(page).Nodes, text).Checked = true;
        }

        /// <summary>The saved document's elements of the class.</summary>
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

        [Fact]
        public void ManagerStartsTheModuleAndTheTickedSectionBecomesAFamilyType()
        {
            File.Delete(ModulesFile());
            OnDialogs(form =>
            {
                REX.Manager.ModulesForm modules = (REX.Manager.ModulesForm)form;
                modules.List.Items["DRevitContentGenerator"].Selected = true;
                modules.Accept.PerformClick();
            }, form =>
            {
                extension = ((REXExtensionForm)form).ThisExtension;
                Tick("DB", "IPE 300");
                Run();
                form.Close();
            });

            string message = "";
            Assert.Equal(Result.Succeeded, new REX.AREXRevitMngr.Manager().Execute(OpenDocument(document), ref message, new ElementSet()));

            Assert.Equal(new[] { "IPE 300" }, Saved("FamilySymbol").Select(e => (string)e.Attribute("name")).Where(n => n.StartsWith("IPE")));
        }

        [Fact]
        public void TickedMaterialsAndBarTypesAreGenerated()
        {
            Start();
            Tick("Material", "S355");
            Tick("Rebar", "12");
            Run();

            Assert.Contains("S355", Saved("Material").Select(e => (string)e.Attribute("name")));
            XElement bar = Saved("RebarBarType").Single();
            Assert.Equal("B500B 12", (string)bar.Attribute("name"));
            Assert.Equal(0.012 / 0.3048, (double)bar.Elements("Parameter").First(p => (string)p.Attribute("name") == "Bar Diameter"), 9);
        }

        /// <summary>
        /// Add on the parametric sections page asks for the kind of section (steel, its first type: rectangular) and
        /// adds it ticked, its dimensions typed in the grid; Add on the material asks again (an I section of
        /// thickness t, then an L); Run makes them types of their families with the dimensions typed and the L's area
        /// (0.4 x 0.05 + 0.1 x 0.75).
        /// </summary>
        [Fact]
        public void AddedParametricSectionIsGenerated()
        {
            Start();
            Control page = Page("Param");
            REXPropertyGrid grid = All(page).OfType<REXPropertyGrid>().Single();
            OnDialogs(form => ((Form)form).AcceptButton.PerformClick());
            Find<Button>(page, "button_add").PerformClick();
            Assert.True(grid.SetValue("b", "300 mm"));
            foreach (string type in new[] { "GenericI", "GenericL" })
            {
                Tree("Param").SelectedNode = Node(Tree("Param").Nodes, "Steel");
                OnDialogs(form =>
                {
                    All(form).OfType<ComboBox>().Last().SelectedItem = type;
                    ((Form)form).AcceptButton.PerformClick();
                });
                Find<Button>(page, "button_add").PerformClick();
            }
            Assert.True(grid.SetValue("b", "400 mm") && grid.SetValue("tf", "50 mm"));
            Tree("Param").SelectedNode = Node(Tree("Param").Nodes, "GenericI1");
            Assert.True(grid.SetValue("t", "20 mm") && grid.SetValue("b", "200 mm"));

            Assert.True(Node(Tree("Param").Nodes, "GenericRectangular1").Checked);
            Run();

            XElement family = Saved("Family").Single(e => (string)e.Attribute("name") == "GenericRectangular");
            XElement symbol = Saved("FamilySymbol").Single(e => (string)e.Attribute("name") == "GenericRectangular1" && (string)e.Attribute("host") == (string)family.Attribute("id"));
            Func<XElement, string, double> value = (e, name) => (double)e.Elements("Parameter").Single(p => (string)p.Attribute("name") == name);
            Assert.Equal(0.3 / 0.3048, value(symbol, "b"), 9);
            Assert.Equal(0.2 / 0.3048, value(Saved("FamilySymbol").Single(e => (string)e.Attribute("name") == "GenericI1"), "b"), 9);
            Assert.Equal(0.095 / 0.3048 / 0.3048, value(Saved("FamilySymbol").Single(e => (string)e.Attribute("name") == "GenericL1"), "A"), 9);
        }

        /// <summary>
        /// A parametric section can't take the name of another of its kind: the grid says so and keeps the name.
        /// </summary>
        [Fact]
        public void ParametricSectionRefusesANameTaken()
        {
            Start();
            Control page = Page("Param");
            OnDialogs(form => ((Form)form).AcceptButton.PerformClick());
            Find<Button>(page, "button_add").PerformClick();
            // the section added is the current one: Add adds another of its kind at once
            Find<Button>(page, "button_add").PerformClick();
            Assert.Empty(drivers);
            Tree("Param").SelectedNode = Node(Tree("Param").Nodes, "GenericRectangular2");
            REXPropertyGrid grid = All(page).OfType<REXPropertyGrid>().Single();

            string message = MessageDuring(() => Assert.False(grid.SetValue("Name", "GenericRectangular1")));

            Assert.Equal("Name: GenericRectangular1 - the value is not valid.", message);
            Assert.Equal("GenericRectangular2", grid.GetValue("Name"));
            Assert.True(grid.SetValue("Name", "Column 40x40"));
            Assert.NotNull(Node(Tree("Param").Nodes, "Column 40x40"));
        }

        /// <summary>
        /// A ticked rebar shape becomes rebar shapes of its segments, one per variant the shape page gives (bar or
        /// stirrup, hook angles and orientations at its ends; no orientation without a hook): 2 x (1 + 12 + 36).
        /// </summary>
        [Fact]
        public void TickedRebarShapeIsGeneratedWithItsSegmentsAndHooks()
        {
            Start();
            Tick("Shape", "11");
            Run();

            List<XElement> shapes = Saved("RebarShape");
            Func<XElement, string, string> value = (e, name) => (string)e.Elements("Parameter").Single(p => (string)p.Attribute("name") == name);
            Assert.Equal(98, shapes.Select(e => (string)e.Attribute("name")).Distinct().Count());
            XElement bar = shapes.Single(e => (string)e.Attribute("name") == "11");
            Assert.Equal("Standard", value(bar, "Style"));
            Assert.Equal("2", value(bar, "Segments"));
            Assert.Equal(0.5 / 0.3048, double.Parse(value(bar, "A"), System.Globalization.CultureInfo.InvariantCulture), 9);
            Assert.Equal(0.3 / 0.3048, double.Parse(value(bar, "B"), System.Globalization.CultureInfo.InvariantCulture), 9);
            XElement stirrup = shapes.Single(e => (string)e.Attribute("name") == "11 stirrup 90L-135R");
            Assert.Equal("StirrupTie", value(stirrup, "Style"));
            Assert.Equal(new[] { "90", "Left", "135", "Right" }, new[] { "Hook At Start", "Hook Orientation At Start", "Hook At End", "Hook Orientation At End" }.Select(n => value(stirrup, n)));
        }

        /// <summary>
        /// A rebar shape's variants: standard or stirrup must stay; unticking the last of them is taken back.
        /// </summary>
        [Fact]
        public void RebarShapeKeepsOneOfStandardAndStirrup()
        {
            Start();
            Control page = Page("Shape");
            Tree("Shape").SelectedNode = Node(Tree("Shape").Nodes, "11");
            CheckBox standard = Find<CheckBox>(page, "checkBox_standard");
            CheckBox stirrup = Find<CheckBox>(page, "checkBox_stirrup");
            Assert.True(standard.Checked && stirrup.Checked);

            standard.Checked = false;
            stirrup.Checked = false;

            Assert.True(stirrup.Checked);
            Assert.False(standard.Checked);
        }
    }
}
