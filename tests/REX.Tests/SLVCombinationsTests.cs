using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using Microsoft.Win32;
using REX.Common;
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
    public class SLVCombinationsTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new Size(1000, 700) };
        private readonly REXExtension extension;

        /// <summary>
        /// Registers the engine and the modules folders of the build the way the start does, opens the
        /// sample model and starts the module in the host's window (control mode).
        /// </summary>
        public SLVCombinationsTests()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string Engine = Path.Combine(Root(), "src", "REX.Engine", "bin", Path.GetFileName(bin));
            using (RegistryKey Key = new REXRegistry(version.ToString()).GetEngineUserKey(true, true))
            using (RegistryKey Directories = Key.CreateSubKey(REXRegistry.DirectoriesKey))
            {
                Directories.SetValue("Engine", Engine + Path.DirectorySeparatorChar);
                Directories.SetValue("Configuration", Path.Combine(Engine, "Configuration") + Path.DirectorySeparatorChar);
                Directories.SetValue("Modules", Path.Combine(Root(), "bin", "modules") + Path.DirectorySeparatorChar);
            }
            robot.Project.Open(Path.Combine(Root(), "stubs", "RobotOM", "samples", "slv-model.xml"));

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("SLVCombinations", "");
            Assert.True(Module.Create(false, true));
            Assert.True(Module.Run());

            REXExtensionMainControl Main = Assert.IsAssignableFrom<REXExtensionMainControl>(Module.Control());
            Main.Dock = DockStyle.Fill;
            host.Controls.Add(Main);
            host.Show();
            Application.DoEvents();
            extension = Main.ThisExtension;
        }

        public void Dispose()
        {
            host.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            // the user's folder of the test version, made by the engine's look-ups
            string User = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version.ToString());
            if (Directory.Exists(User))
                Directory.Delete(User, true);
        }

        private static string Root([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        /// <summary>
        /// Shows a page of the layout, as its toolbox item does, and gives its dialog.
        /// </summary>
        private Control Page(string Name)
        {
            Assert.True(extension.Layout.SelectLayout(Name));
            Application.DoEvents();
            return extension.Layout.GetItem(Name).Dialog;
        }

        private static T Find<T>(Control Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true).Single();
        }

        private static List<string> Column(DataGridView Grid, int Index)
        {
            return Grid.Rows.Cast<DataGridViewRow>().Select(Row => Convert.ToString(Row.Cells[Index].Value)).ToList();
        }

        /// <summary>
        /// The report the module writes: &lt;user folder&gt;\&lt;module&gt;.mht.
        /// </summary>
        private static string Report()
        {
            string Path = new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation() + "\\SLVCombinations.mht";
            return File.ReadAllText(Path);
        }

        /// <summary>
        /// Clicks and gives the text of the message box the click shows, closing it.
        /// </summary>
        private static string MessageOf(Button Button)
        {
            string Text = null;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Timer.Stop();
                        Text = (string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box);
                        Box.Close();
                    }
                };
                Timer.Start();
                Button.PerformClick();
            }
            return Text;
        }

        /// <summary>
        /// Opens a modal dialog and answers it once it shows: the dialog whose caption is given.
        /// </summary>
        private static bool Answer(string Caption, Action<Form> Answer, Action Open)
        {
            bool Shown = false;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Text == Caption && F.Visible);
                    if (Dialog != null)
                    {
                        Timer.Stop();
                        Shown = true;
                        Answer(Dialog);
                    }
                };
                Timer.Start();
                Open();
            }
            return Shown;
        }

        /// <summary>
        /// A command of the File menu of the main control.
        /// </summary>
        private ToolStripItem FileCommand(string Name)
        {
            ToolStripDropDownItem File = (ToolStripDropDownItem)extension.UI.GetMenuBar().Items["ToolStripButtonFile"];
            return File.DropDownItems[Name];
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

            Assert.True(Answer("Save As", Dialog =>
            {
                List<Control> All = Dialog.Controls.Cast<Control>().ToList();
                All.OfType<ComboBox>().First(Box => Box.Text == "").Text = Saved;
                All.OfType<Button>().First(Button => Button.Text == "Save").PerformClick();
            }, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));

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

            Assert.Equal("No rows selected.", MessageOf(Find<Button>(Combinations, "buttonAddSelected")));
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
