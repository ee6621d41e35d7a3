/*
 * Tests the section label manager dialog against an analysis model that the constructor writes and
 * opens in a per-test folder. The model has two bars on HEB 200 and a section IPE 240 that no bar
 * uses. OpenDialog wires Main.TheRobot to that application, registers the dialog in Main.mainDlg,
 * shows it and runs one timer tick. The tests then select list items, press buttons and compare
 * the model's bar-section label names with the dialog's lists. Main's fields are static and shared
 * between tests, so the constructor clears mainDlg and each test sets TheRobot itself.
 */
using System;
using System.IO;
using System.Linq;
using DRobotSectLblMngr;
using DRobotSectLblMngr.Autodesk.Common.DRobotSectLblMngr;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The section label manager (part 041). Run goes through the add-in's licence probe, which the analysis host
    /// stand-in refuses. The jobs begin behind it, where RobotOpen has the application: the dialog is built, initialised
    /// as its timer does (Main.MainOnTimer), and driven through its controls on a model made in a temporary folder,
    /// with the section database EURO the database stand-in ships.
    /// </summary>
    public class SectLblMngrTests : IDisposable
    {
        /// <summary>
        /// Three nodes and two bars on HEB 200, with IPE 240 defined but on no bar; the delete test
        /// relies on that difference.
        /// </summary>
        private const string ModelXml =
            "<model type='I_PT_FRAME_2D'><nodes><node number='1' x='0' y='0' z='0' /><node number='2' x='0' y='0' z='4' />" +
            "<node number='3' x='6' y='0' z='4' /></nodes><sectionDatabases><database name='EURO' /></sectionDatabases>" +
            "<sections><section name='HEB 200' shape='I_BST_SEC_I' /><section name='IPE 240' shape='I_BST_SEC_I' /></sections>" +
            "<bars><bar number='1' start='1' end='2' section='HEB 200' /><bar number='2' start='2' end='3' section='HEB 200' /></bars></model>";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "SectLblMngrTests" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One application per test instance; the constructor opens the model in it.
        /// </summary>
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private frmSectionLabelManager dialog;

        public SectLblMngrTests()
        {
            Directory.CreateDirectory(folder);
            string model = Path.Combine(folder, "model.xml");
            File.WriteAllText(model, ModelXml);
            robot.Project.Open(model);
            // Clears any dialog left by an earlier test; RunStopsAtTheLicenceProbe checks it stays
            // null.
            Main.mainDlg = null;
        }

        public void Dispose()
        {
            // dialog is set only by OpenDialog, so tests that never open it skip the close.
            if (dialog != null)
            {
                dialog.Close();
                dialog.Dispose();
            }

            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Behind the licence check: RobotOpen has connected to the application, the dialog is shown and its first
        /// timer tick initialises it.
        /// </summary>
        private frmSectionLabelManager OpenDialog()
        {
            // TheRobot gets the application that already has the model open, in place of a
            // connection made by Run.
            Main.TheRobot = new ECRobot { robapp = robot };
            dialog = new frmSectionLabelManager();
            Main.mainDlg = dialog;
            dialog.Show();
            // The tick is called directly after Show so the lists are filled before the test reads
            // them.
            Main.MainOnTimer();
            return dialog;
        }

        private string[] Labels()
        {
            RobotNamesArray names = robot.Project.Structure.Labels.GetAvailableNames(IRobotLabelType.I_LT_BAR_SECTION);
            // The names array is indexed from 1 to Count, hence the range start.
            return Enumerable.Range(1, names.Count).Select(names.Get).ToArray();
        }

        [Fact]
        public void RunStopsAtTheLicenceProbe()
        {
            Main.TheRobot = new ECRobot();
            IRSectMngr manager = new RSectMngr();
            int parent = 0;

            // Run throws at the refused probe; the checks after it show that nothing was
            // connected, no dialog was built and the labels are unchanged.
            Assert.Throws<NullReferenceException>(() => manager.Run(ref parent));

            Assert.Null(Main.TheRobot.robapp);
            Assert.False(Main.TheRobot.IsRobotOpen());
            Assert.Null(Main.mainDlg);
            Assert.Equal(new[] { "HEB 200", "IPE 240" }, Labels());
        }

        [Fact]
        public void FamiliesAndSectionsComeFromTheDatabase()
        {
            OpenDialog();

            Assert.Equal("EURO", dialog.catalogues.Text);
            Assert.Equal("European steel sections", dialog.TextBox1.Text);
            Assert.Equal(new[] { "IPE", "HEA", "HEB", "CHS", "RHS" }, dialog.families.Items.Cast<string>());
            Assert.Equal("European I beams with parallel flanges", dialog.TextBox2.Text);
            Assert.Equal("IPE 100", dialog.ListBox1.Items[0]);
            Assert.Equal("IPE 300", dialog.ListBox1.Items[dialog.ListBox1.Items.Count - 1]);

            // Setting the family text refills both the description and the section list.
            dialog.families.Text = "CHS";
            Assert.Equal("Circular hollow sections", dialog.TextBox2.Text);
            Assert.Equal(new[] { "CHS 48.3x3.2", "CHS 60.3x3.2", "CHS 88.9x4", "CHS 114.3x5", "CHS 139.7x5", "CHS 168.3x6.3" }, dialog.ListBox1.Items.Cast<string>());

            dialog.families.Text = "RHS";
            Assert.Equal("RHS 100x50x4", dialog.ListBox1.Items[0]);
        }

        [Fact]
        public void ThePreviewShowsTheSelectedSection()
        {
            OpenDialog();
            dialog.CheckBox1.Checked = true;

            dialog.ListBox1.SetSelected(dialog.ListBox1.Items.IndexOf("IPE 200"), true);

            // The expected values are formatted in the current culture, as the boxes are: IPE 200
            // is 0.2 m high and 0.1 m wide.
            Assert.Equal(0.2.ToString(), dialog.TextBoxH.Text);
            Assert.Equal(0.1.ToString(), dialog.TextBoxBF.Text);
            Assert.Equal("(m)", dialog.LabelUH.Text);
            Assert.Equal("(m^4)", dialog.LabelUIY.Text);
            Assert.Equal("(m^3)", dialog.LabelUWY.Text);
            Assert.Equal("(m^3)", dialog.LabelUWZ.Text);
            Assert.NotNull(dialog.PictureBox1.Image);
        }

        [Fact]
        public void AddedSectionsBecomeLabels()
        {
            OpenDialog();
            dialog.ListBox1.SetSelected(dialog.ListBox1.Items.IndexOf("IPE 200"), true);
            dialog.ListBox1.SetSelected(dialog.ListBox1.Items.IndexOf("IPE 220"), true);

            dialog.btnAdd.PerformClick();

            // The new labels follow the existing two in reverse order of selection, IPE 220 before
            // IPE 200.
            Assert.Equal(new[] { "HEB 200", "IPE 240", "IPE 220", "IPE 200" }, Labels());
            // ListBox2 is expected to list the model's labels in the same order.
            Assert.Equal(Labels(), dialog.ListBox2.Items.Cast<string>());
        }

        [Fact]
        public void DeleteKeepsTheLabelsBarsUse()
        {
            OpenDialog();
            // Selects the first two labels, HEB 200 and IPE 240; only IPE 240 is removed, since
            // bars 1 and 2 use HEB 200.
            dialog.ListBox2.SetSelected(0, true);
            dialog.ListBox2.SetSelected(1, true);

            dialog.btnRemove.PerformClick();

            Assert.Equal(new[] { "HEB 200" }, Labels());
            Assert.Equal(new[] { "HEB 200" }, dialog.ListBox2.Items.Cast<string>());
        }
    }
}
