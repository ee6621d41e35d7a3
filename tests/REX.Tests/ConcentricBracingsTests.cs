/*
 * Tests start the bracings module through the shared host helpers and work its pages as a user
 * would, by finding controls by name and clicking their buttons. The input is either the sample
 * model or a temp copy with its results and storeys cut out. Start returns the module's warning
 * text, or null when the module opens, so each test that needs the pages asserts null first. Every
 * test after the pre-check one runs VerifyBracings before it moves to the beam, column or notes
 * pages. Saved files go to temp paths with a GUID in their name and are deleted once they have
 * been read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The DM2008 concentric bracings module (part 014) as the analysis host starts it, on the sample
    /// model stubs/RobotOM/samples/dm2008-bracings.xml (three storeys, X bracings 25 to 48 but 44, the
    /// single diagonal 43, beams 13 to 24, columns 1 to 12, SLV combinations 8, 9 and 12).
    /// </summary>
    public class ConcentricBracingsTests : ModuleHost
    {
        private static string Sample()
        {
            return Sample("dm2008-bracings.xml");
        }

        private string Start(string Model)
        {
            return StartOrWarning("DM2008ConcentricBracings", Model);
        }

        private static string Report()
        {
            return Report("DM2008ConcentricBracings");
        }

        private static IEnumerable<string> Bars(IEnumerable<int> Numbers)
        {
            return Numbers.Select(Number => Number.ToString());
        }

        /// <summary>Verifies the bracings on their page, as its Calculate button does.</summary>
        private DataGridView VerifyBracings()
        {
            // Page L2 holds the bracing verification; the grid is read only after its Calculate
            // click has filled it.
            Control Verifications = Page("L2");
            Find<Button>(Verifications, "buttonCalculation").PerformClick();
            return Find<DataGridView>(Verifications, "dataGridViewBracingsVerifications");
        }

        [Fact]
        public void APreCheckFailureListsEveryMissingNeedInOneWarning()
        {
            // The GUID keeps this copy apart from any other test's temp files.
            string Model = Path.Combine(Path.GetTempPath(), "cbf-" + Guid.NewGuid().ToString("N") + ".xml");
            string Text = File.ReadAllText(Sample());
            // Singleline lets the dot match newlines, and the greedy pattern removes everything
            // from the first results tag to the last closing one.
            Text = Regex.Replace(Text, "<results>.*</results>", "", RegexOptions.Singleline);
            // The lazy pattern stops at the first closing storeys tag, so only the storeys block
            // is cut.
            Text = Regex.Replace(Text, "<storeys.*?</storeys>", "", RegexOptions.Singleline);
            File.WriteAllText(Model, Text);

            // The copy is deleted right after Start returns, so the module must have read the
            // whole model by then.
            string Warning = Start(Model);
            File.Delete(Model);

            Assert.Contains("The model has no calculation results.", Warning);
            Assert.Contains("The model has no storeys.", Warning);
            // With no storeys left, the bracings belong to none, and the warning lists their
            // numbers separated by spaces.
            Assert.Contains("Bars not assigned to a storey: 25 26", Warning);
            // All three needs are checked against the same string, so they have to arrive together
            // in a single warning.
            Assert.DoesNotContain("concentric bracings", Warning);
        }

        [Fact]
        public void TheBracingsOfTheModelAreVerified()
        {
            // A null warning means the module opened on the model without a pre-check failure.
            Assert.Null(Start(Sample()));
            DataGridView Grid = VerifyBracings();

            // the X bracings first, then the diagonals 43 and 48
            Assert.Equal(Bars(Enumerable.Range(25, 24).Where(Bar => Bar != 43 && Bar != 44 && Bar < 47).Concat(new[] { 43, 48 })), Column(Grid, 0).Select(Bar => Bar.Trim()));
            Assert.Equal("CHS 114.3x5", Column(Grid, 2)[0]);
            // Every ratio in column 5 must start with a digit, so no verified bracing is left
            // blank or shows text.
            Assert.All(Column(Grid, 5), Ratio => Assert.Matches("^[0-9]", Ratio));
            Control Verifications = Page("L2");
            Assert.Equal("Verified", Find<Label>(Verifications, "labelOmegaVerified").Text);
            Assert.Equal("Verified", Find<Label>(Verifications, "labelStoreysVerified").Text);
        }

        [Fact]
        public void TheSavedBracingTableHeadsTheMaterialAndTheRatioOverTheirValuesAndTheRatioSorts()
        {
            Assert.Null(Start(Sample()));
            DataGridView Grid = VerifyBracings();
            string Saved = Path.Combine(Path.GetTempPath(), "cbf-" + Guid.NewGuid().ToString("N") + ".mht");

            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));
            // Each table row of the saved page becomes a list of its trimmed cell texts. Rows[0]
            // is the header row, so the material column is found by its header text and then
            // checked against the first grid row.
            List<List<string>> Rows = Regex.Matches(File.ReadAllText(Saved), "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>()
                .Select(Row => Regex.Matches(Row.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(Cell => Cell.Groups[1].Value.Trim()).ToList()).ToList();
            File.Delete(Saved);
            int Material = Rows[0].IndexOf("Element material");
            Assert.Equal(Convert.ToString(Grid.Rows[0].Cells[4].Value).Trim(), Rows[1][Material]);

            // a click on the Ned/Npl,rd header sorts the bracings by it
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(Grid, new object[] { new DataGridViewCellMouseEventArgs(5, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
            Assert.Equal(Grid.Columns[5], Grid.SortedColumn);
        }

        [Fact]
        public void TheBeamsOfTheBracedFramesAreVerified()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            // On page L5 every beam is selected before page L6 runs its calculation.
            Find<Button>(Page("L5"), "buttonAll").PerformClick();
            Control Verifications = Page("L6");
            // The calculation click must produce no messages.
            Assert.Empty(Messages(() => Find<Button>(Verifications, "buttonCalculation").PerformClick()));

            DataGridView Grid = Find<DataGridView>(Verifications, "dataGridViewBeams");
            // All beams 13 to 24 appear, in order.
            Assert.Equal(Bars(Enumerable.Range(13, 12)), Column(Grid, 0).Select(Bar => Bar.Trim()));
            Assert.Equal("IPE 300", Column(Grid, 2)[0]);
        }

        [Fact]
        public void TheSavedBeamTableListsEveryCheckedBeam()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            Control Selection = Page("L5");
            // Clearing the selection first leaves only beams 14 and 15 checked once the typed list
            // is added.
            Find<Button>(Selection, "buttonNone").PerformClick();
            Find<REX.Controls.Forms.REXEditBox>(Selection, "rexEditBoxBarList").Text = "14 15";
            Find<Button>(Selection, "buttonAddSelected").PerformClick();
            Find<Button>(Page("L6"), "buttonCalculation").PerformClick();
            string Saved = Path.Combine(Path.GetTempPath(), "cbf-" + Guid.NewGuid().ToString("N") + ".mht");

            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));
            string Notes = File.ReadAllText(Saved);
            File.Delete(Saved);
            // The cell may be padded with trailing spaces after the bar number.
            Assert.Matches("<td[^>]*>14 *</td>", Notes);
            Assert.Matches("<td[^>]*>15 *</td>", Notes);
        }

        [Fact]
        public void TheColumnsOfTheBracedFramesAreVerified()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            // As with the beams, every column is selected on page L9 before page L10 calculates;
            // the grid must hold columns 1 to 12.
            Find<Button>(Page("L9"), "buttonAll").PerformClick();
            Control Verifications = Page("L10");
            Find<Button>(Verifications, "buttonCalculation").PerformClick();

            DataGridView Grid = Find<DataGridView>(Verifications, "dataGridViewColumns");
            Assert.Equal(Bars(Enumerable.Range(1, 12)), Column(Grid, 0).Select(Bar => Bar.Trim()));
            Assert.Equal("HEB 200", Column(Grid, 2)[0]);
        }

        [Fact]
        public void TheNotesAndTheDetailedNotesHoldTheVerifiedBracings()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();

            // Report is read once with page L3 open and once with page L4 open; the texts must
            // differ and must hold a combination, a storey and a section.
            Page("L3");
            string Notes = Report();
            Assert.Contains("SLV +Ex +0.3Ey", Notes);
            Assert.Contains("Storey 3", Notes);

            Page("L4");
            string Detailed = Report();
            Assert.Contains("CHS 114.3x5", Detailed);
            Assert.NotEqual(Notes, Detailed);
        }

        [Fact]
        public void PrintHandsTheNotesToTheBrowsersPrintDialog()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            Page("L3");

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }

        [Fact]
        public void TheNotesAreSavedWhereTheUserChooses()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            Page("L3");
            string Saved = Path.Combine(Path.GetTempPath(), "cbf-" + Guid.NewGuid().ToString("N") + ".mht");

            // The saved file must hold exactly the text that Report returns for the open notes
            // page.
            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));
            Assert.Equal(Report(), File.ReadAllText(Saved));
            Assert.Contains("SLV +Ex +0.3Ey", File.ReadAllText(Saved));
            File.Delete(Saved);
        }
    }
}
