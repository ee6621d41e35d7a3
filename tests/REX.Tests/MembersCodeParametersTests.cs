using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using Microsoft.Win32;
using REX.Common;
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
    public class MembersCodeParametersTests : IDisposable
    {
        private readonly int version = new Random().Next(10000, 99999);
        private readonly RobotApplicationClass robot = new RobotApplicationClass();
        private readonly Form host = new Form { Size = new Size(1000, 700) };
        private REXExtension extension;

        public void Dispose()
        {
            host.Dispose();
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            string User = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version.ToString());
            if (Directory.Exists(User))
                Directory.Delete(User, true);
        }

        private static string Root([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        private static string Sample()
        {
            return Path.Combine(Root(), "stubs", "RobotOM", "samples", "dm2008-members.xml");
        }

        /// <summary>
        /// Registers the build's folders as the start does, opens the model and starts the module in
        /// the host's window (control mode). The warning window of the pre-checks, when it shows, is
        /// closed and its lines given.
        /// </summary>
        private string Start(string Model)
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
            robot.Project.Open(Model);

            Integrator Loader = new Integrator();
            object Root_ = robot;
            Assert.Equal(0, Loader.Init(ref Root_, 0, "robot" + version));
            IRexExtensionCOM Module = Loader.Extension("DM2008SteelMembersCodeParameters", "");

            string Warning = null;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Window = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Visible && F.GetType().Name == "ErrorsForm");
                    if (Window != null)
                    {
                        Timer.Stop();
                        Warning = string.Join("\n", All(Window).Select(C => C is ListView List ? string.Join("\n", List.Items.Cast<ListViewItem>().Select(I => I.Text)) : "").Where(T => T != ""));
                        Window.Close();
                    }
                };
                Timer.Start();
                if (Module.Create(false, true) && Module.Run())
                {
                    REXExtensionMainControl Main = Assert.IsAssignableFrom<REXExtensionMainControl>(Module.Control());
                    Main.Dock = DockStyle.Fill;
                    host.Controls.Add(Main);
                    host.Show();
                    Application.DoEvents();
                    extension = Main.ThisExtension;
                }
                for (int Wait = 0; Wait < 10 && Warning == null && extension == null; Wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            }
            return Warning;
        }

        private static IEnumerable<Control> All(Control Parent)
        {
            foreach (Control Child in Parent.Controls)
            {
                yield return Child;
                foreach (Control Grandchild in All(Child))
                    yield return Grandchild;
            }
        }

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

        private static string Report()
        {
            string Path = new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation() + "\\DM2008SteelMembersCodeParameters.mht";
            return File.ReadAllText(Path);
        }

        private ToolStripItem FileCommand(string Name)
        {
            ToolStripDropDownItem File = (ToolStripDropDownItem)extension.UI.GetMenuBar().Items["ToolStripButtonFile"];
            return File.DropDownItems[Name];
        }

        private static IEnumerable<string> Bars(IEnumerable<int> Numbers)
        {
            return Numbers.Select(Number => Number.ToString());
        }

        /// <summary>
        /// Does what is given and gives the texts of the message boxes it shows, closing them.
        /// </summary>
        private static List<string> Messages(Action Action)
        {
            List<string> Texts = new List<string>();
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Texts.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box));
                        Box.Close();
                    }
                };
                Timer.Start();
                Action();
            }
            return Texts;
        }

        /// <summary>The value of a bar's parameter in the model's NTC2008 schema.</summary>
        private string Parameter(int Bar, string Name)
        {
            string Value = null;
            Assert.True(new DM2008RobotSchema(robot).GetElementParameterValue(robot.Project.Structure.Bars.Get(Bar).UniqueId, Name, ref Value));
            return Value;
        }

        [Fact]
        public void MRFColumnsGetTheirBucklingParameters()
        {
            Assert.Null(Start(Sample()));
            Control Columns = Page("L1");
            Assert.Equal(new[] { "1", "2" }, Column(Find<DataGridView>(Columns, "dataGridViewElementBuckling"), 0));

            Find<REXEditBox>(Columns, "rexEditBoxElementBetaY").Text = "0.7";
            Find<RadioButton>(Columns, "radioButtonY").Checked = true;
            Find<RadioButton>(Columns, "radioButtonZtype2").Checked = true;
            Find<REXEditBox>(Columns, "rexEditBoxSelection").Text = "2";
            Find<Button>(Columns, "buttonApplyBuckling").PerformClick();

            Assert.Equal(0.7, double.Parse(Parameter(2, "BucklingBetaY")));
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
            Find<CheckBox>(Bracings, "checkBoxLambda").Checked = false;
            Find<REXEditBox>(Bracings, "rexEditBoxBarList").Text = "10";
            Find<Button>(Bracings, "buttonApplyTo").PerformClick();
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
        public void MembersOfTheConcentricBracingsGetTheirLateralBuckling()
        {
            Assert.Null(Start(Sample()));
            Control Elements = Page("L3");
            Assert.Equal(new[] { "3", "6" }, Column(Find<DataGridView>(Elements, "dataGridViewElementBuckling"), 0));

            Find<REXEditBox>(Elements, "rexEditBoxElementBetaZ").Text = "0.5";
            Find<REXEditBox>(Elements, "rexEditBoxSelection").Text = "3";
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
            Assert.Equal(new[] { "4", "7", "9", "12", "13" }, Column(Find<DataGridView>(Elements, "dataGridViewElementBuckling"), 0).OrderBy(Bar => int.Parse(Bar)));

            Find<REXEditBox>(Elements, "rexEditBoxElementBetaYEcc").Text = "0.8";
            Find<RadioButton>(Elements, "radioButtonZ").Checked = true;
            Find<REXEditBox>(Elements, "rexEditBoxSelection").Text = "12 13";
            Find<Button>(Elements, "buttonApply").PerformClick();

            Assert.Equal(0.8, double.Parse(Parameter(13, "BucklingBetaY")));
            Assert.Equal("2", Parameter(12, "BucklingType"));
            Assert.Equal("0", Parameter(7, "BucklingType"));
        }

        /// <summary>Clicks and answers the Save As dialog the click opens with the path given.</summary>
        private static bool SaveAs(string Path, Action Click)
        {
            bool Shown = false;
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Text == "Save As" && F.Visible);
                    if (Dialog != null)
                    {
                        Timer.Stop();
                        Shown = true;
                        List<Control> Controls = Dialog.Controls.Cast<Control>().ToList();
                        Controls.OfType<ComboBox>().First(Box => Box.Text == "").Text = Path;
                        Controls.OfType<Button>().First(Button => Button.Text == "Save").PerformClick();
                    }
                };
                Timer.Start();
                Click();
            }
            return Shown;
        }

        [Fact]
        public void TheDataIsSavedToTheChosenFile()
        {
            Assert.Null(Start(Sample()));
            string Saved = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".rex");

            Assert.True(SaveAs(Saved, () => extension.UI.GetToolBar().Items["ToolStripButtonSave"].PerformClick()));

            Assert.Contains("DM2008SteelMembersCodeParameters", File.ReadAllText(Saved));
            File.Delete(Saved);
        }

        [Fact]
        public void TheNotesOfAPageAreSavedWhereTheUserChooses()
        {
            Assert.Null(Start(Sample()));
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
            Assert.Contains("Columns of the moment resisting frames", Report());
        }
    }
}
