using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The SLV combinations module (part 052) as the analysis host starts it: the host's root object
    /// goes to the loader, which loads the module from the modules folder of the build and creates it
    /// on the sample model (seismic cases Ex and Ey, SLV combinations 8, 9 and code combination 12, X
    /// bracings 25 to 48); the test then works its pages as a user does.
    /// </summary>
    public class SLVCombinationsTests : ModuleHost
    {
        /// <summary>
        /// Opens the sample model and starts the module in the host's window (control mode), as the start does.
        /// </summary>
        public SLVCombinationsTests()
        {
            extension = Start("SLVCombinations", Sample("slv-model.xml"));
        }

        private static string Report()
        {
            return Report("SLVCombinations");
        }

        private List<int> InactiveBars()
        {
            return Enumerable.Range(1, 48).Where(Bar => robot.Project.Structure.Bars.Get(Bar).InactiveBar).ToList();
        }

        [Fact]
        public void ThePagesListTheSeismicCasesAndCombinationsOfTheModel()
        {
            Assert.Equal("L1", extension.Layout.Current.Name);
            DataGridView Cases = Find<DataGridView>(Page("L1"), "dataGridViewSLVLoadCases");
            Assert.Equal(new[] { "5", "6" }, Column(Cases, 1));
            Assert.Equal(new[] { "Ex", "Ey" }, Column(Cases, 2));
            // the stored selection "5 6 " ticks both
            Assert.Equal(new[] { "True", "True" }, Column(Cases, 0));

            // the Newmark combinations 10 and 11 hold seismic cases only, 13 and 14 none
            DataGridView Combinations = Find<DataGridView>(Page("L2"), "dataGridViewSLVCombinations");
            Assert.Equal(new[] { "8", "9", "12(C)1", "12(C)2" }, Column(Combinations, 1));
            Assert.Equal("1.00*G1+1.00*G2+0.30*Q+1.00*Ex+0.30*Ey", Column(Combinations, 3)[0]);
        }

        [Fact]
        public void TheReportHoldsTheChosenCombinations()
        {
            DataGridView Combinations = Find<DataGridView>(Page("L2"), "dataGridViewSLVCombinations");
            Combinations.Rows[1].Cells[0].Value = false;

            Page("L4");

            string Text = Report();
            Assert.Contains("SLV +Ex +0.3Ey", Text);
            Assert.Contains("1.00*G1+1.00*G2+0.30*Q+1.00*Ey+0.30*Ex", Text);
            Assert.DoesNotContain("SLV -Ex -0.3Ey", Text);
        }

        [Fact]
        public void PrintHandsTheReportToTheBrowsersPrintDialog()
        {
            Page("L4");

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }

        [Fact]
        public void TheReportIsSavedWhereTheUserChooses()
        {
            string Saved = Path.Combine(Path.GetTempPath(), "slv-" + Guid.NewGuid().ToString("N") + ".mht");
            Page("L4");

            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));

            Assert.Equal(Report(), File.ReadAllText(Saved));
            File.Delete(Saved);
        }

        [Fact]
        public void WithoutSeismicCasesTheReportIsEmpty()
        {
            Find<Button>(Page("L1"), "buttonNone").PerformClick();

            Assert.Empty(Find<DataGridView>(Page("L2"), "dataGridViewSLVCombinations").Rows);
            Page("L4");
            Assert.DoesNotContain("<table", Report());
        }

        /// <summary>
        /// In combination 8 (+Ex) the even bracings are compressed (the sample's FX is positive in
        /// compression), in 9 (-Ex) the odd ones.
        /// </summary>
        [Fact]
        public void SetInactiveSwitchesOffTheBracingsCompressedInTheChosenCombination()
        {
            Control Combinations = Page("L2");
            Find<Button>(Combinations, "buttonNone").PerformClick();
            Find<DataGridView>(Combinations, "dataGridViewSLVCombinations").Rows[1].Cells[0].Value = true;

            Control Bracings = Page("L3");
            Assert.Equal("9", Find<Label>(Bracings, "labelSeismicCombination").Text);
            Find<Button>(Bracings, "buttonInactive").PerformClick();

            Assert.Equal(Enumerable.Range(25, 24).Where(Bar => Bar % 2 == 1), InactiveBars());
        }

        [Fact]
        public void BracingsNeedExactlyOneCombination()
        {
            Control Bracings = Page("L3");

            Assert.Equal("n.a.", Find<Label>(Bracings, "labelSeismicCombination").Text);
            Assert.False(Find<Button>(Bracings, "buttonInactive").Enabled);
            Assert.Equal(24, Find<DataGridView>(Bracings, "dataGridViewBracings").Rows.Count);
        }

        [Fact]
        public void AddingHighlightedRowsWithNoneHighlightedGivesTheMessage()
        {
            Control Combinations = Page("L2");
            Find<DataGridView>(Combinations, "dataGridViewSLVCombinations").ClearSelection();

            Assert.Equal("No rows selected.", MessageDuring(Find<Button>(Combinations, "buttonAddSelected").PerformClick));
        }

        [Fact]
        public void CasesAreChosenByNumberText()
        {
            Control Cases = Page("L1");
            Find<REXEditBox>(Cases, "rexEditBoxSLVCases").Text = "6";
            Find<Button>(Cases, "buttonCancelSelected").PerformClick();

            Assert.Equal(new[] { "True", "False" }, Column(Find<DataGridView>(Cases, "dataGridViewSLVLoadCases"), 0));
        }

        /// <summary>
        /// The case list box of the module: disabled it stays enabled with its text selected; the
        /// millimetre rounding keeps three decimals in metres.
        /// </summary>
        [Fact]
        public void EditBoxOptionsOfTheModule()
        {
            REXEditBox Box = new REXEditBox { DataType = EControlType.Text, OnDisableAction = EOnDisable.EnableAndSelectAll, Text = "5 6" };
            Box.Enabled = false;
            Assert.True(Box.Enabled);
            Assert.Equal("5 6", Box.SelectedText);

            REX.Controls.UnitBody Body = new REX.Controls.UnitBody { RoundingFractional = EFractialRound.MM1, UnitSymbol = "m" };
            Assert.Equal("1.235 m", Body.Format(1.23456));
            Body.UnitSymbol = "mm";
            Assert.Equal("1235 mm", Body.Format(1234.56));
        }
    }
}
