using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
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
    /// The DM2008 eccentric bracings module (part 015) as the analysis host starts it, on the sample
    /// model stubs/RobotOM/samples/dm2008-eccentric.xml (two storeys, horizontal links 9 and 10, beams
    /// 5 to 8, columns 1 to 4, diagonals 11 to 14, SLV combinations 7 and 8).
    /// </summary>
    public class EccentricBracingsTests : IDisposable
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
            return Path.Combine(Root(), "stubs", "RobotOM", "samples", "dm2008-eccentric.xml");
        }

        /// <summary>
        /// Registers the build's folders as the start does, opens the model and starts the module in
        /// the host's window (control mode). The warning window of the pre-checks, when it shows, is
        /// closed and its text given.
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
            IRexExtensionCOM Module = Loader.Extension("DM2008EccentricBracings", "");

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
            return Grid.Rows.Cast<DataGridViewRow>().Select(Row => Convert.ToString(Row.Cells[Index].Value).Trim()).ToList();
        }

        private static string Report()
        {
            return File.ReadAllText(Path.Combine(new REXEnvironment(REXConst.ENG_DedicatedVersionName).GetUserLocation(), "DM2008EccentricBracings.mht"));
        }

        private ToolStripItem FileCommand(string Name)
        {
            ToolStripDropDownItem File = (ToolStripDropDownItem)extension.UI.GetMenuBar().Items["ToolStripButtonFile"];
            return File.DropDownItems[Name];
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

            Assert.Equal(new[] { "9", "10" }, Column(Grid, 0));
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
        public void TheNotesAreWrittenSavedAndPrinted()
        {
            Assert.Null(Start(Sample()));
            Verify("L2", "dataGridViewLinksVerifications");
            Page("L3");
            Assert.Contains("IPE 300", Report());

            string Saved = Path.Combine(Path.GetTempPath(), "ebf-" + Guid.NewGuid().ToString("N") + ".mht");
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Text == "Save As" && F.Visible);
                    if (Dialog != null)
                    {
                        Timer.Stop();
                        List<Control> Controls = Dialog.Controls.Cast<Control>().ToList();
                        Controls.OfType<ComboBox>().First(Box => Box.Text == "").Text = Saved;
                        Controls.OfType<Button>().First(Button => Button.Text == "Save").PerformClick();
                    }
                };
                Timer.Start();
                FileCommand("ToolStripMenuItemSaveAs").PerformClick();
            }
            Assert.Equal(Report(), File.ReadAllText(Saved));
            File.Delete(Saved);

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }
    }
}
