/*
 * Each test opens the sample model of secondary columns, or a copy of it edited as XML in the temp
 * folder, loads the NTC2008 secondary elements module and drives its pages L1 to L4 through the
 * host helpers. Load only builds the module, Start also shows it, so a test that needs the
 * creation message calls Load on its own. Bar marks are read back from the model's NTC2008
 * parameter schema. The tests cover marking, case selection, the shear check, notes, export and
 * the failure messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The NTC2008 secondary elements module (part 035) as the analysis host starts it, on the sample
    /// model ntc2008-secondary.xml: a two-storey frame whose columns 2 (storey 1) and 8 (storey 2) are
    /// marked secondary, seismic cases Ex (3) and Ey (4) and a seismic combination (5). In Ex the
    /// secondary columns carry 50 kN of 500 kN (storey 1) and 60 kN of 300 kN (storey 2).
    /// </summary>
    public class SecondaryElementsTests : ModuleHost
    {
        /// <summary>
        /// Opens the model and loads the module for the host, as the start does.
        /// </summary>
        private IRexExtensionCOM Load(string Model)
        {
            return Loader(Model).Extension("NTC2008SecondaryElements", "");
        }

        /// <summary>
        /// Edited copies of the sample go through this overload; the parameterless one below uses
        /// the unchanged sample.
        /// </summary>
        private void Start(string Model)
        {
            extension = Show(Load(Model));
        }

        private void Start()
        {
            Start(Sample("ntc2008-secondary.xml"));
        }

        /// <summary>
        /// Lists, in ascending order, the bars among 1 to 26 whose "Secondary" parameter in the
        /// NTC2008 schema reads "sec"; other values, including none, leave the bar out.
        /// </summary>
        private List<int> MarkedBars()
        {
            RobotParamSchema Schema = robot.Project.Structure.ExtParams.Schemas.GetByName("NTC2008");
            return Enumerable.Range(1, 26).Where(Bar =>
            {
                string Value;
                // The parameter is looked up by the bar's UniqueId, not by its number.
                Schema.GetParam(robot.Project.Structure.Bars.Get(Bar).UniqueId, "Secondary", out Value);
                return Value == "sec";
            }).ToList();
        }

        [Fact]
        public void BarsAreMarkedFromASelectionAndStoredInTheModelOnClosing()
        {
            Start();
            Control Elements = Page("L1");
            DataGridView Grid = Find<DataGridView>(Elements, "dataGridViewSecElements");
            Assert.Equal(new[] { "2", "8" }, Column(Grid, 0));
            Assert.Equal("Column", Column(Grid, 1)[0]);
            Assert.Equal("HEB 200", Column(Grid, 2)[0]);

            // Bar 2 is already listed, so only 5 is appended: the grid then reads 2, 8, 5, with no
            // duplicate.
            Find<REXEditBox>(Elements, "rexEditBox1").Text = "5 2";
            Find<Button>(Elements, "buttonAdd").PerformClick();
            Assert.Equal(new[] { "2", "8", "5" }, Column(Grid, 0));
            Grid.ClearSelection();
            // Only the first row, bar 2, is highlighted, so only it is removed.
            Grid.Rows[0].Selected = true;
            Find<Button>(Elements, "buttonRemoveSelected").PerformClick();
            Assert.Equal(new[] { "8", "5" }, Column(Grid, 0));

            // the model changes only when the module closes
            Assert.Equal(new[] { 2, 8 }, MarkedBars());
            // Closing writes the grid to the model: 5 gains the mark, 2 loses it, giving 5, 8 in
            // bar order.
            FileCommand("ToolStripMenuItemClose").PerformClick();
            Assert.Equal(new[] { 5, 8 }, MarkedBars());
        }

        /// <summary>
        /// The mark is the text "sec": the parameter is declared as text, as the DM2008 modules declare it.
        /// </summary>
        [Fact]
        public void TheMarkIsStoredInATextParameter()
        {
            Start();
            FileCommand("ToolStripMenuItemClose").PerformClick();
            RobotParamSchemaDef Def = robot.Project.Structure.ExtParams.Schemas.GetByName("NTC2008").Def;
            // GetParam counts from 1, so the range runs 1 to ParamCount; Single also requires
            // exactly one definition named "Secondary".
            Assert.Equal(IRobotParamValueType.I_PVT_STRING, Enumerable.Range(1, Def.ParamCount).Select(Def.GetParam).Single(P => P.Name == "Secondary").ValueType);
            Assert.Equal(new[] { 2, 8 }, MarkedBars());
        }

        [Fact]
        public void TheSelectionPageListsTheStoreysAndTheSimpleSeismicCases()
        {
            Start();
            Control Selection = Page("L2");
            CheckedListBox Storeys = Find<CheckedListBox>(Selection, "checkedListBoxStories");
            CheckedListBox Cases = Find<CheckedListBox>(Selection, "checkedListBoxSeismic");

            Assert.Equal(new[] { "Storey 1", "Storey 2" }, Storeys.Items.Cast<string>());
            Assert.Equal(new[] { "Ex", "Ey" }, Cases.Items.Cast<string>());
            // Both seismic cases start ticked.
            Assert.Equal(2, Cases.CheckedItems.Count);

            // The filter "Ey" with the remove button unticks the matching case only; the list
            // still holds both items.
            Find<REXEditBox>(Selection, "rexEditBoxSeismicFilter").Text = "Ey";
            Find<Button>(Selection, "buttonSeismicRemove").PerformClick();
            Assert.Equal(new[] { "Ex" }, Cases.CheckedItems.Cast<string>());
        }

        /// <summary>
        /// Storey 1 in Ex: 50 kN on column 2 against 450 kN on the primary structure, 11.1 %; storey 2:
        /// 60 kN against 240 kN, 25 %, over the 15 % limit.
        /// </summary>
        [Fact]
        public void TheCheckComparesTheSecondaryShareOfTheStoreyShearWithTheLimit()
        {
            Start();
            Control Selection = Page("L2");
            // Unticking Ey leaves the check on Ex alone, the case the expected colours are worked
            // out for.
            Find<REXEditBox>(Selection, "rexEditBoxSeismicFilter").Text = "Ey";
            Find<Button>(Selection, "buttonSeismicRemove").PerformClick();

            Control Results = Page("L3");
            Find<Button>(Results, "buttonCheck").PerformClick();

            DataGridView Columns = Find<DataGridView>(Results, "dataGridViewSecondaryColumns");
            Assert.Equal(new[] { "2", "8" }, Column(Columns, 0));
            Assert.Equal(new[] { "Storey 1", "Storey 2" }, Column(Columns, 1));
            // White marks a share within the limit and Red one over it, so storey 1 and its column
            // 2 stay white while storey 2 and column 8 turn red.
            Assert.Equal(new[] { Color.White, Color.Red }, Columns.Rows.Cast<DataGridViewRow>().Select(Row => Row.DefaultCellStyle.BackColor));

            DataGridView Storeys = Find<DataGridView>(Results, "dataGridViewStoreyResults");
            Assert.Equal(new[] { "Storey 1", "Storey 2" }, Column(Storeys, 0));
            Assert.Equal(new[] { Color.White, Color.Red }, Storeys.Rows.Cast<DataGridViewRow>().Select(Row => Row.DefaultCellStyle.BackColor));
        }

        /// <summary>
        /// Column 2 drawn downwards, from node 8 to node 2, with 100 kN at its foot: its shear is read at the storey's
        /// top level, its start, 50 kN against 450 kN.
        /// </summary>
        [Fact]
        public void TheShearOfAColumnDrawnDownwardsIsReadAtTheStoreyTop()
        {
            string Model = Path.Combine(Path.GetTempPath(), "ntc-" + Guid.NewGuid().ToString("N") + ".xml");
            XDocument Document = XDocument.Load(Path.Combine(Root(), "stubs", "RobotOM", "samples", "ntc2008-secondary.xml"));
            // Swapping start and end makes node 8 the start and node 2 the end of column 2.
            XElement Column2 = Document.Root.Element("bars").Elements("bar").First(B => (string)B.Attribute("number") == "2");
            Column2.SetAttributeValue("start", "8");
            Column2.SetAttributeValue("end", "2");
            // Position 1 is now the foot; FY 60000 and FZ 80000 N give a resultant of 100000 N,
            // the 100 kN of the summary.
            XElement Foot = Document.Root.Element("results").Elements("barForces").First(F => (string)F.Attribute("bar") == "2" && (string)F.Attribute("case") == "3" && (string)F.Attribute("position") == "1");
            Foot.SetAttributeValue("FY", "60000");
            Foot.SetAttributeValue("FZ", "80000");
            // The edited model is saved under a unique name and deleted right after the module
            // starts.
            Document.Save(Model);
            Start(Model);
            File.Delete(Model);
            Control Selection = Page("L2");
            Find<REXEditBox>(Selection, "rexEditBoxSeismicFilter").Text = "Ey";
            Find<Button>(Selection, "buttonSeismicRemove").PerformClick();

            Control Results = Page("L3");
            Find<Button>(Results, "buttonCheck").PerformClick();

            DataGridView Columns = Find<DataGridView>(Results, "dataGridViewSecondaryColumns");
            Assert.Equal("2", Column(Columns, 0)[0]);
            // Read at the foot instead, 100 kN against 400 kN would be 25 % and turn the row red;
            // white shows the start value was used.
            Assert.Equal(Color.White, Columns.Rows[0].DefaultCellStyle.BackColor);
        }

        /// <summary>
        /// A storey whose shear is below the tolerance (1 N) is left out with the code's message.
        /// </summary>
        [Fact]
        public void AStoreyWithoutShearGivesItsMessage()
        {
            string Model = Path.Combine(Path.GetTempPath(), "ntc-" + Guid.NewGuid().ToString("N") + ".xml");
            XDocument Document = XDocument.Load(Path.Combine(Root(), "stubs", "RobotOM", "samples", "ntc2008-secondary.xml"));
            XElement Storey2 = Document.Root.Element("results").Elements("storeyForces").First(F => (string)F.Attribute("storey") == "2" && (string)F.Attribute("case") == "3");
            // FX 0.5 N and FY 0 give a storey 2 shear of 0.5 N in case 3 (Ex), below the 1 N
            // tolerance.
            Storey2.SetAttributeValue("FX", "0.5");
            Storey2.SetAttributeValue("FY", "0");
            Document.Save(Model);
            Start(Model);
            File.Delete(Model);
            Control Selection = Page("L2");
            Find<REXEditBox>(Selection, "rexEditBoxSeismicFilter").Text = "Ey";
            Find<Button>(Selection, "buttonSeismicRemove").PerformClick();

            Control Results = Page("L3");
            Assert.Equal("The storey shear is too small in the case Ex", MessageDuring(() => Find<Button>(Results, "buttonCheck").PerformClick()));
            // Storey 2 is skipped, so its column 8 gets no row and only column 2 remains.
            Assert.Equal(new[] { "2" }, Column(Find<DataGridView>(Results, "dataGridViewSecondaryColumns"), 0));
        }

        [Fact]
        public void WithoutResultsTheModuleClosesWithItsMessage()
        {
            string Model = Path.Combine(Path.GetTempPath(), "ntc-" + Guid.NewGuid().ToString("N") + ".xml");
            XDocument Document = XDocument.Load(Path.Combine(Root(), "stubs", "RobotOM", "samples", "ntc2008-secondary.xml"));
            // Removing the whole results element leaves the model with no analysis results.
            Document.Root.Element("results").Remove();
            Document.Save(Model);
            // The module is loaded but not shown, so that Create can be called inside
            // MessageDuring and its message read.
            IRexExtensionCOM Module = Load(Model);
            File.Delete(Model);
            Assert.Equal("The model has no results. Calculate the model first.", MessageDuring(() => Module.Create(false, true)));
        }

        [Fact]
        public void TheNotesListTheSecondaryElements()
        {
            Start();
            Page("L4");

            // The notes page writes its report as an MHT file in the user location of the REX
            // environment.
            string Path_ = new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation() + "\\NTC2008SecondaryElements.mht";
            string Text = File.ReadAllText(Path_);
            Assert.Contains("NTC2008 secondary elements", Text);
            // "2 8" is the list of secondary bars as written in the notes.
            Assert.Contains("2 8", Text);

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }

        [Fact]
        public void TheListIsExportedToAnXmlSpreadsheet()
        {
            Start();
            string Saved = Path.Combine(Path.GetTempPath(), "sec-" + Guid.NewGuid().ToString("N") + ".xls");

            // The export is a SpreadsheetML document saved under the .xls name given.
            SaveAs(Saved, () => FileCommand("ToolStripMenuItemConversionToEXCEL").PerformClick());

            // Each Row becomes the list of its cells' Data texts; a cell without Data gives null.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<List<string>> Rows = XDocument.Load(Saved).Descendants(ss + "Row")
                .Select(Row => Row.Elements(ss + "Cell").Select(Cell => (string)Cell.Element(ss + "Data")).ToList()).ToList();
            File.Delete(Saved);
            // Row 0 is the header; the following rows hold one bar each in list order, 2 then 8.
            Assert.Equal(new[] { "Bar", "Element type", "Section", "Gamma", "Material" }, Rows[0]);
            Assert.Equal(new[] { "2", "Column", "HEB 200", "0", "S275" }, Rows[1]);
            Assert.Equal("8", Rows[2][0]);
        }

        [Fact]
        public void ACancelledExportGivesItsMessage()
        {
            Start();

            string Message = null;
            // With null as the chosen file the export ends with its message; the lambda stores
            // that message in Message.
            SaveAs(null, () => Message = MessageDuring(() => FileCommand("ToolStripMenuItemConversionToEXCEL").PerformClick()));

            Assert.Equal("The file was not saved.", Message);
        }
    }
}
