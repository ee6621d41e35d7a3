/*
 * Drives the DM2008MRFVerifications module on the dm2008-mrf sample, started either on the sample
 * itself or on an edited copy. Each test presses a verification page's Calculate button and reads
 * the grid or the report it produces. The beam check on L2 runs before the column check on L6,
 * with L5 optionally selecting the columns; nodes are verified on L9, which moves the layout on to
 * L10. Model writes a copy with chosen combinations and a compressive force on beam 9. The
 * pre-check test instead strips the results and the beam designations, so that several needs fail
 * in one warning.
 */
using System;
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
    /// The DM2008 eccentric bracings module (part 015) as the analysis host starts it, on the sample
    /// model stubs/RobotOM/samples/dm2008-mrf.xml (two storeys, horizontal links 9 and 10, beams
    /// 5 to 8, columns 1 to 4, diagonals 11 to 14, SLV combinations 7 and 8).
    /// </summary>
    public class MRFVerificationsTests : ModuleHost
    {
        private static string Sample()
        {
            return Sample("dm2008-mrf.xml");
        }

        private string Start(string Model)
        {
            return StartOrWarning("DM2008MRFVerifications", Model);
        }

        private static string Report()
        {
            return Report("DM2008MRFVerifications");
        }

        /// <summary>The sample model with the combinations chosen by the text given, and beam 9 compressed by 200 kN of dead load.</summary>
        private string Model(string Chosen)
        {
            // A fixed name in TempFolder, so each call overwrites the previous copy.
            string Model = Path.Combine(TempFolder(), "mrf.xml");
            // Replaces the sample's default combination list "7 8 " with the given text; the
            // trailing space is part of the match.
            string Text = File.ReadAllText(Sample()).Replace("default=\"7 8 \"", "default=\"" + Chosen + "\"");
            // Adds FX = -200000 N, a 200 kN compression, to beam 9's forces in case 1.
            File.WriteAllText(Model, Text.Replace("<barForces bar=\"9\" case=\"1\" ", "<barForces bar=\"9\" case=\"1\" FX=\"-200000\" "));
            return Model;
        }

        /// <summary>Runs a verification page's Calculate button and gives its grid.</summary>
        private DataGridView Verify(string Layout, string Grid)
        {
            Control Verifications = Page(Layout);
            Find<Button>(Verifications, "buttonCalculation").PerformClick();
            return Find<DataGridView>(Verifications, Grid);
        }

        [Fact]
        public void APreCheckFailureListsEveryMissingNeedInOneWarning()
        {
            string Model = Path.Combine(Path.GetTempPath(), "mrf-" + Guid.NewGuid().ToString("N") + ".xml");
            string Text = File.ReadAllText(Sample());
            // Singleline lets .* run across lines, so the whole results block is removed.
            Text = Regex.Replace(Text, "<results>.*</results>", "", RegexOptions.Singleline);
            // Turning every primary beam into a secondary one leaves no designed beams, a second
            // failing need.
            Text = Text.Replace("value=\"MRF_PRIMARY_BEAM\"", "value=\"MRF_SECONDARY_BEAM\"");
            File.WriteAllText(Model, Text);

            string Warning = Start(Model);
            File.Delete(Model);

            Assert.Null(extension);
            Assert.Contains("There isn't any result yet.", Warning);
            Assert.Contains("There are not RC MRF designed beams", Warning);
            // The combinations are left in place, so their message must be absent: the warning
            // lists only the needs that fail.
            Assert.DoesNotContain("There are not Seismic Combinations", Warning);
        }

        [Fact]
        public void TheBeamsOfTheModelAreVerifiedAndReported()
        {
            // Null means the module started without a warning.
            Assert.Null(Start(Model("7 8 ")));
            DataGridView Grid = Verify("L2", "dataGridViewMRFBeams");

            // The beams are bars 9 to 16.
            Assert.Equal(Enumerable.Range(9, 8).Select(Bar => Bar.ToString()), Column(Grid, 0, true));
            // beam 9: bending governs in combination 7 (tied with 8), the axial force in 8 (205 kN against 195 kN)
            Assert.Equal("0.14", Column(Grid, 5)[0]);
            // Opening L3 builds the report that is read next.
            Page("L3");
            Assert.Contains("IPE 300", Report());
        }

        [Fact]
        public void TheBeamSummaryNamesTheChosenCombination()
        {
            Assert.Null(Start(Model("8 ")));
            Verify("L2", "dataGridViewMRFBeams");
            Page("L3");

            // Splitting at this heading separates the summary from the resistance table. Only
            // combination 8 was chosen, so neither part may show 7.
            string[] Tables = Report().Split(new[] { "Resistance and verifications" }, StringSplitOptions.None);
            Assert.DoesNotContain(">7</td>", Tables[0]);
            Assert.DoesNotContain(">7</td>", Tables[1]);
        }

        [Fact]
        public void TheChosenColumnsAreVerified()
        {
            Assert.Null(Start(Sample()));
            Verify("L2", "dataGridViewMRFBeams");
            Control Selection = Page("L5");
            // Selects every column before L6 runs.
            Find<Button>(Selection, "buttonAll").PerformClick();
            DataGridView Grid = Verify("L6", "dataGridViewMRFColumns");

            Assert.Equal(Enumerable.Range(1, 8).Select(Bar => Bar.ToString()), Column(Grid, 0, true));
        }

        [Fact]
        public void TheColumnsAreVerifiedAndReportedWithoutOpeningTheirSelection()
        {
            Assert.Null(Start(Sample()));
            Verify("L2", "dataGridViewMRFBeams");
            // With L5 never opened, columns 1 to 8 are still all verified.
            DataGridView Grid = Verify("L6", "dataGridViewMRFColumns");

            Assert.Equal(Enumerable.Range(1, 8).Select(Bar => Bar.ToString()), Column(Grid, 0, true));
            // column 1's shears tie in combinations 7 and 8: the first is named for Ved,y and Ved,z
            Assert.Equal(new[] { "7", "7" }, new[] { Column(Grid, 12, true)[0], Column(Grid, 15, true)[0] });
            Page("L8");
            Assert.Contains("HEB 240", Report());
        }

        [Fact]
        public void TheNodesAreVerifiedReportedAndSavedAsGroups()
        {
            Assert.Null(Start(Sample()));
            DataGridView Grid = Verify("L9", "dataGridViewMRFNodes");

            Assert.Equal(new[] { "5", "6", "7", "8" }, Column(Grid, 0, true));
            // Calculating on L9 moves the layout on to L10.
            Assert.Equal("L10", extension.Layout.Current.Name);
            Assert.Contains("<table", Report());

            // Each verified node must then be found as a bar group named after it.
            Find<Button>(Page("L9"), "buttonSaveGroups").PerformClick();
            Assert.All(new[] { 5, 6, 7, 8 }, Node => Assert.True(robot.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR, "Node " + Node) > 0));
        }
    }
}
