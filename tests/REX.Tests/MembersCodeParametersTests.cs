/*
 * Drives the DM2008 members code parameters module through its pages the way a user would. Each
 * test starts the module on the one sample model, finds controls on a page by name, sets values
 * and presses an apply button. It then reads the stored values back from the model's NTC2008
 * schema through Parameter. Start, Page, Find, Column, SaveAs, FileCommand and Report rest on the
 * ModuleHost base. Every test opens with a start that must return null, because every page and
 * schema lookup after it works on the running module. The last three tests check the notes the
 * module writes instead of the schema.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DM2008Steel.DM2008Schema;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The DM2008 steel members code parameters module (part 016) as the analysis host starts it, on the
    /// sample model stubs/RobotOM/samples/dm2008-members.xml (MRF columns 1, 2; tube X bracings 10, 11;
    /// concentric bracing column 3 and beam 6; eccentric bracing link 8, beams 7, 9, diagonals 12, 13,
    /// column 4): the parameters set on the pages are read back from the model's NTC2008 schema.
    /// </summary>
    public class MembersCodeParametersTests : ModuleHost
    {
        private static string Sample()
        {
            // Every test here runs on this one model, so the file name is fixed in one place.
            return Sample("dm2008-members.xml");
        }

        private string Start(string Model)
        {
            // A null result counts as a clean start; any returned text fails the Assert.Null that
            // opens each test.
            return StartOrWarning("DM2008SteelMembersCodeParameters", Model);
        }

        private static string Report()
        {
            // The module's current notes, compared with a saved file or searched for page
            // headings.
            return Report("DM2008SteelMembersCodeParameters");
        }

        private static IEnumerable<string> Bars(IEnumerable<int> Numbers)
        {
            // Turns bar numbers into the text the grids show: 10 and 11 become "10" and "11".
            return Numbers.Select(Number => Number.ToString());
        }

        /// <summary>The value of a bar's parameter in the model's NTC2008 schema.</summary>
        private string Parameter(int Bar, string Name)
        {
            // Value starts as null and is filled through the ref argument.
            string Value = null;
            // A new schema reader is built on every call, and the bar is found by its UniqueId;
            // the returned bool is asserted, so a value that can't be read fails here instead of
            // coming back as null.
            Assert.True(new DM2008RobotSchema(robot).GetElementParameterValue(robot.Project.Structure.Bars.Get(Bar).UniqueId, Name, ref Value));
            return Value;
        }

        [Fact]
        public void MRFColumnsGetTheirBucklingParameters()
        {
            Assert.Null(Start(Sample()));
            Control Columns = Page("L1");
            // Column 0 of the grid holds bar numbers; page L1 must list only the MRF columns 1 and
            // 2.
            Assert.Equal(new[] { "1", "2" }, Column(Find<DataGridView>(Columns, "dataGridViewElementBuckling"), 0));

            Find<REXEditBox>(Columns, "rexEditBoxElementBetaY").Text = "0.7";
            Find<RadioButton>(Columns, "radioButtonY").Checked = true;
            Find<RadioButton>(Columns, "radioButtonZtype2").Checked = true;
            // Only bar 2 is selected, so bar 1 must keep BetaY 1.0, which the last assertion
            // checks.
            Find<REXEditBox>(Columns, "rexEditBoxSelection").Text = "2";
            Find<Button>(Columns, "buttonApplyBuckling").PerformClick();

            Assert.Equal(0.7, double.Parse(Parameter(2, "BucklingBetaY")));
            // The Y radio button is stored as buckling type "1", and the second Z option as Z
            // diagram "2".
            Assert.Equal("1", Parameter(2, "BucklingType"));
            Assert.Equal("2", Parameter(2, "BucklingZDiagram"));
            Assert.Equal(1.0, double.Parse(Parameter(1, "BucklingBetaY")));
        }

        [Fact]
        public void ConcentricBracingsGetTheirBucklingAndTubeParameters()
        {
            Assert.Null(Start(Sample()));
            Control Bracings = Page("L2");
            Assert.Equal(new[] { "10", "11" }, Column(Find<DataGridView>(Bracings, "dataGridViewBracingBuckling"), 0));

            Find<REXEditBox>(Bracings, "rexEditBoxBracingBetaY").Text = "0.6";
            // Clearing the lambda check and applying it to bar 10 alone stores Landa as "False"
            // for that bar.
            Find<CheckBox>(Bracings, "checkBoxLambda").Checked = false;
            Find<REXEditBox>(Bracings, "rexEditBoxBarList").Text = "10";
            Find<Button>(Bracings, "buttonApplyTo").PerformClick();
            // The stiffening check has its own selection and button, so it reaches bar 11 only;
            // bar 10 reads RigidTube "False", and bar 11 keeps BetaY 1.0.
            Find<CheckBox>(Bracings, "checkBoxStiffenings").Checked = true;
            Find<REXEditBox>(Bracings, "rexEditBoxSelectionTube").Text = "11";
            Find<Button>(Bracings, "buttonApplyStiffenings").PerformClick();

            Assert.Equal(0.6, double.Parse(Parameter(10, "BetaY")));
            Assert.Equal("False", Parameter(10, "Landa"));
            Assert.Equal(1.0, double.Parse(Parameter(11, "BetaY")));
            Assert.Equal("True", Parameter(11, "RigidTube"));
            Assert.Equal("False", Parameter(10, "RigidTube"));
        }

        [Fact]
        public void TheNotesShowTheOmegaAndLambdaFlagsOfABracingUnderTheirHeadings()
        {
            Assert.Null(Start(Sample()));
            Control Bracings = Page("L2");
            Find<CheckBox>(Bracings, "checkBoxLambda").Checked = false;
            Find<CheckBox>(Bracings, "checkBoxOmegaActive").Checked = true;
            Find<REXEditBox>(Bracings, "rexEditBoxBarList").Text = "10";
            Find<Button>(Bracings, "buttonApplyTo").PerformClick();
            // A new GUID in the name keeps repeated or parallel runs from reading each other's
            // file.
            string Saved = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".mht");

            // SaveAs gets the path and the action that runs the Save As command, and its result
            // must be true before the file is read.
            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));
            string Notes = File.ReadAllText(Saved);
            // The file is deleted before the match, so a failed assertion leaves no file behind.
            File.Delete(Saved);
            // the bar, its two betas, then omega (heading 4) and lambda (heading 5)
            Assert.Matches("<td[^>]*>10</td>(<td[^>]*>[^<]*</td>){2}<td[^>]*>Yes</td><td[^>]*>No</td>", Notes);
        }

        [Fact]
        public void MembersOfTheConcentricBracingsGetTheirLateralBuckling()
        {
            Assert.Null(Start(Sample()));
            Control Elements = Page("L3");
            // Page L3 lists only the members of the concentric bracings, bars 3 and 6.
            Assert.Equal(new[] { "3", "6" }, Column(Find<DataGridView>(Elements, "dataGridViewElementBuckling"), 0));

            Find<REXEditBox>(Elements, "rexEditBoxElementBetaZ").Text = "0.5";
            Find<REXEditBox>(Elements, "rexEditBoxSelection").Text = "3";
            // The selection text is "3", so bar 6 keeps its BetaZ of 1.0.
            Find<Button>(Elements, "buttonAllBuckling").PerformClick();

            Assert.Equal(0.5, double.Parse(Parameter(3, "BucklingBetaZ")));
            Assert.Equal(1.0, double.Parse(Parameter(6, "BucklingBetaZ")));
        }

        [Fact]
        public void EccentricBracingLinksGetTheirOmegaFlag()
        {
            Assert.Null(Start(Sample()));
            Control Links = Page("L4");
            Assert.Equal(new[] { "8" }, Column(Find<DataGridView>(Links, "dataGridViewLinks"), 0));
            // The flag is read before any change, so the later "False" can only come from the
            // apply button.
            Assert.Equal("True", Parameter(8, "OmegaEccActive"));

            Find<CheckBox>(Links, "checkBoxOmegaActive").Checked = false;
            Find<REXEditBox>(Links, "rexEditBoxSelection").Text = "8";
            Find<Button>(Links, "buttonApplyTo").PerformClick();

            Assert.Equal("False", Parameter(8, "OmegaEccActive"));
        }

        [Fact]
        public void MembersOfTheEccentricBracingsGetTheirLateralBuckling()
        {
            Assert.Null(Start(Sample()));
            Control Elements = Page("L5");
            // The grid order isn't checked, so the numbers are sorted as integers; a text sort
            // would put "12" and "13" before "4".
            Assert.Equal(new[] { "4", "7", "9", "12", "13" }, Column(Find<DataGridView>(Elements, "dataGridViewElementBuckling"), 0).OrderBy(Bar => int.Parse(Bar)));

            Find<REXEditBox>(Elements, "rexEditBoxElementBetaYEcc").Text = "0.8";
            Find<RadioButton>(Elements, "radioButtonZ").Checked = true;
            // Two bars separated by a space: bar 13 gets beta 0.8 and bar 12 the type from
            // radioButtonZ, stored as "2", while bar 7 is outside the selection and stays at "0".
            Find<REXEditBox>(Elements, "rexEditBoxSelection").Text = "12 13";
            Find<Button>(Elements, "buttonApply").PerformClick();

            Assert.Equal(0.8, double.Parse(Parameter(13, "BucklingBetaY")));
            Assert.Equal("2", Parameter(12, "BucklingType"));
            Assert.Equal("0", Parameter(7, "BucklingType"));
        }

        [Fact]
        public void TheDataIsSavedToTheChosenFile()
        {
            Assert.Null(Start(Sample()));
            string Saved = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".rex");

            // This save goes through the host toolbar's Save button, not the File menu, and writes
            // a .rex file.
            Assert.True(SaveAs(Saved, () => extension.UI.GetToolBar().Items["ToolStripButtonSave"].PerformClick()));

            // Only the module's name is looked for in the saved text.
            Assert.Contains("DM2008SteelMembersCodeParameters", File.ReadAllText(Saved));
            File.Delete(Saved);
        }

        [Fact]
        public void TheNotesOfAPageAreSavedWhereTheUserChooses()
        {
            Assert.Null(Start(Sample()));
            // Page L4 is shown first, so the saved notes must equal Report() exactly and carry the
            // eccentric links heading.
            Page("L4");
            string Saved = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".mht");

            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));

            string Notes = File.ReadAllText(Saved);
            Assert.Equal(Report(), Notes);
            Assert.Contains("DM2008 steel code parameters", Notes);
            Assert.Contains("Links of the eccentric bracings", Notes);
            File.Delete(Saved);
        }

        [Fact]
        public void PrintHandsTheNotesToTheBrowsersPrintDialog()
        {
            Assert.Null(Start(Sample()));
            Page("L1");

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
            // Page L1 was shown, so the notes still carry the MRF columns heading after the print
            // attempt throws.
            Assert.Contains("Columns of the moment resisting frames", Report());
        }
    }
}
