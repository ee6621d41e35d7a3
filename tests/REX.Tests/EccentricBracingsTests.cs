using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// model stubs/RobotOM/samples/dm2008-eccentric.xml (two storeys, horizontal links 9 and 10, beams
    /// 5 to 8, columns 1 to 4, diagonals 11 to 14, SLV combinations 7 and 8).
    /// </summary>
    public class EccentricBracingsTests : ModuleHost
    {
        private static string Sample()
        {
            return Sample("dm2008-eccentric.xml");
        }

        private string Start(string Model)
        {
            return StartOrWarning("DM2008EccentricBracings", Model);
        }

        private static string Report()
        {
            return Report("DM2008EccentricBracings");
        }

        /// <summary>Runs a verification page's Calculate button and gives its grid.</summary>
        private DataGridView Verify(string Layout, string Grid)
        {
            Control Verifications = Page(Layout);
            Find<Button>(Verifications, "buttonCalculation").PerformClick();
            return Find<DataGridView>(Verifications, Grid);
        }

        /// <summary>Verifies every braced member of a copy of the sample edited by <paramref name="Edit"/> and gives their grid.</summary>
        private DataGridView Members(Func<string, string> Edit)
        {
            string Model = Path.Combine(Path.GetTempPath(), "ebf-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(Model, Edit(File.ReadAllText(Sample())));
            Assert.Null(Start(Model));
            File.Delete(Model);
            Verify("L2", "dataGridViewLinksVerifications");
            Find<Button>(Page("L5"), "buttonAll").PerformClick();
            return Verify("L6", "dataGridViewElements");
        }

        [Fact]
        public void APreCheckFailureListsEveryMissingNeedInOneWarning()
        {
            string Model = Path.Combine(Path.GetTempPath(), "ebf-" + Guid.NewGuid().ToString("N") + ".xml");
            string Text = File.ReadAllText(Sample());
            Text = Regex.Replace(Text, "<results>.*</results>", "", RegexOptions.Singleline);
            Text = Text.Replace("name=\"OmegaEccActive\" value=\"True\"", "name=\"OmegaEccActive\" value=\"False\"");
            File.WriteAllText(Model, Text);

            string Warning = Start(Model);
            File.Delete(Model);

            Assert.Null(extension);
            Assert.Contains("No results available", Warning);
            Assert.Contains("omega factor was not found", Warning);
            Assert.DoesNotContain("No seismic load case", Warning);
        }

        [Fact]
        public void TheLinksOfTheModelAreVerified()
        {
            Assert.Null(Start(Sample()));
            DataGridView Grid = Verify("L2", "dataGridViewLinksVerifications");

            Assert.Equal(new[] { "9", "10" }, Column(Grid, 0, true));
        }

        [Fact]
        public void TheBracedMembersOfTheModelAreVerified()
        {
            Assert.Null(Start(Sample()));
            Verify("L2", "dataGridViewLinksVerifications");
            Find<Button>(Page("L5"), "buttonAll").PerformClick();
            DataGridView Grid = Verify("L6", "dataGridViewElements");

            // columns 1 to 4, beams 5 to 8, diagonals 11 to 14
            Assert.Equal(12, Grid.Rows.Count);
        }

        [Fact]
        public void AMemberPushedSomewhereInACombinationGetsNoTensionCheckForIt()
        {
            // Ex pulls diagonal 12 at its foot and pushes it at its top: each combination has it pushed somewhere.
            DataGridView Grid = Members(Text => Text.Replace("bar=\"12\" case=\"4\" position=\"1\" FX=\"-340000\"", "bar=\"12\" case=\"4\" position=\"1\" FX=\"340000\""));

            Assert.Equal("n.a.", Column(Grid, 12, true)[Column(Grid, 0, true).IndexOf("12")]);
        }

        [Fact]
        public void AShearAboveHalfItsResistanceLeavesTheYieldStrengthTimesOneMinusRho()
        {
            // Diagonal 13 gets a shear of 0.75 Vpl,Rd (HEB 200: Az = 2483 mm2, fy = 275 MPa) and no other:
            // rho = (2 * 0.75 - 1)^2 = 0.25, so its ratio is that of its mirror, diagonal 14, over 1 - rho.
            DataGridView Grid = Members(Text => Regex.Replace(Text, "(bar=\"13\" case=\"([1-5])\" position=\"[01]\" FX=\"[0-9]+\" FZ=)\"[0-9]+\"",
                Match => Match.Groups[1].Value + (Match.Groups[2].Value == "1" ? "\"295677\"" : "\"0\"")));
            List<string> Bars = Column(Grid, 0, true);

            Assert.Equal(double.Parse(Column(Grid, 8)[Bars.IndexOf("14")], CultureInfo.InvariantCulture) / 0.75, double.Parse(Column(Grid, 8)[Bars.IndexOf("13")], CultureInfo.InvariantCulture), 0.02);
        }

        [Fact]
        public void ACompressionAboveTheBucklingResistanceButBelowTheEulerLoadFails()
        {
            // Ex compresses diagonal 11 (HEB 200, 4.42 m) to Ned = 1715.74 kN in combination 7: above its buckling
            // resistance Nb,Rd,z = 1152.76 kN (chi,z = 0.54, gamma M1 = 1 in the SLV combinations), below its Euler
            // load Ncr,z = 2124.59 kN. Its ratio is Ned / Nb,Rd.
            DataGridView Grid = Members(Text => Regex.Replace(Text, "(bar=\"11\" case=\"4\" position=\"[01]\" FX=)\"340000\"", "$1\"600000\""));

            Assert.Equal(1715.74 / 1152.76, double.Parse(Column(Grid, 8)[Column(Grid, 0, true).IndexOf("11")], CultureInfo.InvariantCulture), 0.01);
        }

        [Fact]
        public void TheNotesAreWrittenSavedAndPrinted()
        {
            Assert.Null(Start(Sample()));
            Verify("L2", "dataGridViewLinksVerifications");
            Page("L3");
            Assert.Contains("IPE 300", Report());

            string Saved = Path.Combine(Path.GetTempPath(), "ebf-" + Guid.NewGuid().ToString("N") + ".mht");
            SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick());
            Assert.Equal(Report(), File.ReadAllText(Saved));
            File.Delete(Saved);

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }
    }
}
