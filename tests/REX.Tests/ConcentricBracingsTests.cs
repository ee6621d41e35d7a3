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
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The DM2008 concentric bracings module (part 014) as the analysis host starts it, on the sample
    /// model stubs/RobotOM/samples/dm2008-bracings.xml (three storeys, X bracings 25 to 48 but 44, the
    /// single diagonal 43, beams 13 to 24, columns 1 to 12, SLV combinations 8, 9 and 12).
    /// </summary>
    public class ConcentricBracingsTests : IDisposable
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
            return Path.Combine(Root(), "stubs", "RobotOM", "samples", "dm2008-bracings.xml");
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
            IRexExtensionCOM Module = Loader.Extension("DM2008ConcentricBracings", "");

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
            string Path = new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation() + "\\DM2008ConcentricBracings.mht";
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

        /// <summary>Verifies the bracings on their page, as its Calculate button does.</summary>
        private DataGridView VerifyBracings()
        {
            Control Verifications = Page("L2");
            Find<Button>(Verifications, "buttonCalculation").PerformClick();
            return Find<DataGridView>(Verifications, "dataGridViewBracingsVerifications");
        }

        [Fact]
        public void APreCheckFailureListsEveryMissingNeedInOneWarning()
        {
            string Model = Path.Combine(Path.GetTempPath(), "cbf-" + Guid.NewGuid().ToString("N") + ".xml");
            string Text = File.ReadAllText(Sample());
            Text = Regex.Replace(Text, "<results>.*</results>", "", RegexOptions.Singleline);
            Text = Regex.Replace(Text, "<storeys.*?</storeys>", "", RegexOptions.Singleline);
            File.WriteAllText(Model, Text);

            string Warning = Start(Model);
            File.Delete(Model);

            Assert.Contains("The model has no calculation results.", Warning);
            Assert.Contains("The model has no storeys.", Warning);
            Assert.Contains("Bars not assigned to a storey: 25 26", Warning);
            Assert.DoesNotContain("concentric bracings", Warning);
        }

        [Fact]
        public void TheBracingsOfTheModelAreVerified()
        {
            Assert.Null(Start(Sample()));
            DataGridView Grid = VerifyBracings();

            // the X bracings first, then the diagonals 43 and 48
            Assert.Equal(Bars(Enumerable.Range(25, 24).Where(Bar => Bar != 43 && Bar != 44 && Bar < 47).Concat(new[] { 43, 48 })), Column(Grid, 0).Select(Bar => Bar.Trim()));
            Assert.Equal("CHS 114.3x5", Column(Grid, 2)[0]);
            Assert.All(Column(Grid, 5), Ratio => Assert.Matches("^[0-9]", Ratio));
            Control Verifications = Page("L2");
            Assert.Equal("Verified", Find<Label>(Verifications, "labelOmegaVerified").Text);
            Assert.Equal("Verified", Find<Label>(Verifications, "labelStoreysVerified").Text);
        }

        [Fact]
        public void TheBeamsOfTheBracedFramesAreVerified()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
            Find<Button>(Page("L5"), "buttonAll").PerformClick();
            Control Verifications = Page("L6");
            Assert.Empty(Messages(() => Find<Button>(Verifications, "buttonCalculation").PerformClick()));

            DataGridView Grid = Find<DataGridView>(Verifications, "dataGridViewBeams");
            Assert.Equal(Bars(Enumerable.Range(13, 12)), Column(Grid, 0).Select(Bar => Bar.Trim()));
            Assert.Equal("IPE 300", Column(Grid, 2)[0]);
        }

        [Fact]
        public void TheColumnsOfTheBracedFramesAreVerified()
        {
            Assert.Null(Start(Sample()));
            VerifyBracings();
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
                        Controls.OfType<ComboBox>().First(Box => Box.Text == "").Text = Saved;
                        Controls.OfType<Button>().First(Button => Button.Text == "Save").PerformClick();
                    }
                };
                Timer.Start();
                FileCommand("ToolStripMenuItemSaveAs").PerformClick();
            }

            Assert.True(Shown);
            Assert.Equal(Report(), File.ReadAllText(Saved));
            Assert.Contains("SLV +Ex +0.3Ey", File.ReadAllText(Saved));
            File.Delete(Saved);
        }
    }
}
