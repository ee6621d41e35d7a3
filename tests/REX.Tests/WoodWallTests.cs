using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Win32;
using REX.AWoodWall;
using REX.Common;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The timber shear walls module (part 039): a storey written for the tests (WoodWall/Storey.xml: a 5 m x 10 m box
    /// of four wall assemblies with a door, wind on each facade, a line load and a point load, two combinations) is
    /// given to the module through its script entry, computed, reported and given back as the script host's tables.
    /// </summary>
    public class WoodWallTests : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 300 };
        private readonly List<string> messages = new List<string>();

        private static readonly string Root = RootFolder();
        private static readonly string StoreyXml = File.ReadAllText(Path.Combine(Root, "tests", "REX.Tests", "WoodWall", "Storey.xml"));

        public WoodWallTests()
        {
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        private static string RootFolder([CallerFilePath] string source = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(source), "..", ".."));
        }

        private static Floor ReadStorey()
        {
            Floor floor = new Floor();
            XmlTextReader reader = new XmlTextReader(new StringReader(StoreyXml));
            while (reader.Read())
            {
                if (reader.Name == "Floor" && reader.NodeType == XmlNodeType.Element)
                {
                    floor.ReadXml(reader);
                    break;
                }
            }
            return floor;
        }

        /// <summary>
        /// Runs the script entry with the module's windows answered by the user: its messages read and closed, and OK
        /// pressed in its main window once it shows.
        /// </summary>
        private ExtensionModule StartScriptEntry()
        {
            timer.Tick += (sender, e) =>
            {
                foreach (Form window in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    if (window.GetType().Name.Contains("MessageBox"))
                    {
                        messages.Add(string.Join("|", window.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(field => field.FieldType == typeof(string)).Select(field => (string)field.GetValue(window))));
                        window.Close();
                    }
                    else if (window.Visible && window.Controls.Find("ButtonOK", true).FirstOrDefault() is Button ok)
                    {
                        ok.PerformClick();
                    }
                }
            };
            timer.Start();
            ExtensionModule module = new ExtensionModule();
            Assert.True(module.Run(0, -1));
            return module;
        }

        private static Extension ExtensionOf(ExtensionModule module)
        {
            return (Extension)typeof(ExtensionModule).GetField("Ext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(module);
        }

        /// <summary>The extension's page held in the named field.</summary>
        private static Control SubPage(Extension extension, string Field)
        {
            return (Control)typeof(Extension).GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(extension);
        }

        [Fact]
        public void ScriptEntry_GivesTheStoreyAndItsResultTablesAfterOK()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Assert.Equal("", module.GetData());
            module.Show();

            XElement data = XElement.Parse(module.GetData());
            Assert.Equal("Storey1", (string)data.Attribute("Name"));
            Assert.Equal(new[] { "WA1", "WA2", "WA3", "WA4" }, data.Descendants("WallAssembly").Select(wa => (string)wa.Attribute("Name")));

            XElement tables = XElement.Parse(module.GetResult());
            Assert.Equal(tables.Elements("Table").Count(), (int)tables.Attribute("Count"));
            XElement geometry = tables.Elements("Table").First();
            Assert.Equal(new[] { "WA1", "WA2", "WA3", "WA4" }, geometry.Descendants("Row").Select(row => (string)row.Attribute("Col1")));
        }

        [Fact]
        public void Floor_SharesTheWindAmongTheWallsByTheirStiffness()
        {
            Floor floor = ReadStorey();
            string error = "";
            Assert.True(floor.Calculate(ref error));

            // the door splits WA1 into two walls of 1.5 m and 2.5 m; the longer wall is the stiffer
            WallAssembly wa1 = floor.WallAssemblies[0];
            Assert.Equal(2, wa1.Walls.Count);
            Assert.True(wa1.Walls[1].K_wall > wa1.Walls[0].K_wall);

            // ULS 14: the wind on the fourth facade (along X) is taken by WA1 and WA3, each wall by its stiffness
            Combination uls14 = floor.Combinations.FindComb("ULS 14");
            Assert.True(floor.CalculateFrontage(uls14, Frontage.CalculationCase.Case1, floor.Frontages[3]));
            Wall left = wa1.Walls[0], right = wa1.Walls[1];
            Assert.NotEqual(0.0, left.Fvedsm);
            Assert.Equal(left.K_wall / right.K_wall, left.Fvedsm / right.Fvedsm, 9);

            // ULS 12: the line load on WA1 (5 kN/m, permanent, 1.35) goes half to each support of a wall
            floor.CalculateReactions(floor.Combinations.FindComb("ULS 12"));
            Assert.Equal(0.5 * 1.35 * 5000 * 1.5, left.Rminus, 6);
        }

        [Fact]
        public void Floor_KeepsTheWindResultsOfTheLastCombinationCalculated()
        {
            // without ULS 14 the last combination is ULS 12, whose wind is on the first facade
            Floor floor = ReadStorey();
            floor.Combinations.FindComb("ULS 14").IsActive = false;
            string error = "";
            Assert.True(floor.Calculate(ref error));
            Assert.Contains(floor.WallAssemblies, wa => wa.Fveds != 0);
        }

        [Fact]
        public void Floor_WithoutWallsIsReadBackFromItsSavedText()
        {
            StringWriter text = new StringWriter();
            new Floor().WriteXml(new XmlTextWriter(text));
            Floor floor = new Floor();
            XmlTextReader reader = new XmlTextReader(new StringReader(text.ToString()));
            reader.Read();
            Assert.True(System.Threading.Tasks.Task.Run(() => floor.ReadXml(reader)).Wait(10000));
            Assert.Empty(floor.WallAssemblies);
        }

        [Fact]
        public void Report_HoldsTheStoreysTables()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Extension extension = ExtensionOf(module);
            // the Report page's Calculate button
            extension.SetResults("");
            Floor floor = extension.CurrentFloor;
            string report = File.ReadAllText(Path.Combine(new HTMLresults(ref floor, extension).getTempPath(), "AWoodWallHtmlRes.htm"));
            Assert.Contains("<table", report);
            Assert.Contains("WA4", report);
            // the panel results table: its header, then the first panel's row, each value under its own header
            string[] lines = report.Split('\n');
            int header = Array.FindIndex(lines, line => line.Contains(REX.AWoodWall.Resources.Strings.Texts.tbWlPnlResCol8));
            string[] cells = System.Text.RegularExpressions.Regex.Matches(lines[header + 1], "<p[^>]*>([^<]*)</p>")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value).ToArray();
            WallPanel panel = floor.WallAssemblies[0].Walls[0].WallPanels[0];
            Assert.Equal(panel.Name, cells[2]);
            Assert.Equal(panel.Kserfp.ToString("#0.00"), cells[6]);
            Assert.Equal(panel.K_smp.ToString("#0.00"), cells[7]);
            module.Show();
        }

        [Fact]
        public void Closing_ABoxsEntryGoesToItsOwnPageOnly()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Extension extension = ExtensionOf(module);
            // OK or Cancel closes the view, then the form validates the boxes of the page it shows: the wall assembly's
            // entry goes to its own page only (the openings page has no part in it), the openings page's is only kept
            extension.OnClose();
            MethodInfo OnValidated = typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);
            OnValidated.Invoke(SubPage(extension, "SubWallAssembly").Controls.Find("txtHeight", true)[0], new object[] { EventArgs.Empty });
            OnValidated.Invoke(SubPage(extension, "SubOpening").Controls.Find("txtPositionX", true)[0], new object[] { EventArgs.Empty });
        }

        [Fact]
        public void Database_GivesTheNailsAndSections()
        {
            Connection connection = new Connection();
            Assert.True(connection.Change("RN 3.1x70", Connection.ConnType.Nails));
            Assert.Equal(0.0031, connection.Diameter, 9);
            Assert.False(connection.Change("no such nail", Connection.ConnType.Nails));
            Assert.True(connection.Change("ST 1.8x55", Connection.ConnType.Staples));
            Assert.Equal(0.0018, connection.Diameter, 9);
            Assert.Contains("R 60x140", EC5Utils.GetSections());
            Assert.Equal(new[] { "ST 1.53x50", "ST 1.8x55", "ST 2x60" }, EC5Utils.GetConnectors(Connection.ConnType.Staples));
        }

        [Fact]
        public void Database_GivesNoDiameterForAConnectorItDoesNotHold()
        {
            Assert.Equal(0.0, EC5Utils.GetConnectionDiam(Connection.ConnType.Nails, "no such nail"));
            Assert.Equal(0.0, EC5Utils.GetConnectionDiam(Connection.ConnType.Staples, "no such staple"));
            Assert.Equal(0.0018, EC5Utils.GetConnectionDiam(Connection.ConnType.Staples, "ST 1.8x55"), 9);
        }

        [Fact]
        public void Matrix_Mul4x3KeepsItsOwnTranslation()
        {
            // a move by (1, 2, 3) followed by a move by (10, 0, 0) takes the origin to (11, 2, 3)
            Matrix4 move = new Matrix4();
            move.SetTranslation(1, 2, 3);
            Matrix4 next = new Matrix4();
            next.SetTranslation(10, 0, 0);
            move.Mul4x3(next);
            REX.AWoodWall.Point origin = new REX.AWoodWall.Point();
            origin.Set(0, 0, 0);
            move.Transform(origin);
            Assert.Equal(new[] { 11.0, 2.0, 3.0 }, new[] { origin.X, origin.Y, origin.Z });
        }

        [Fact]
        public void Connection_ShowsTheDiameterOfTheStaplesChosen()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Extension extension = ExtensionOf(module);
            Control page = SubPage(extension, "SubConnection");
            extension.CurrentWallAssembly = extension.CurrentFloor.WallAssemblies[0];
            ((RadioButton)page.Controls.Find("radioStaples", true)[0]).Checked = true;
            ((ComboBox)page.Controls.Find("cboName", true)[0]).SelectedItem = "ST 1.8x55";
            Assert.Equal(0.0018, extension.DFM.GetDataBase(page.Controls.Find("txtDiameter", true)[0]), 9);
            // a wall of nails shown, then this one again: each keeps its own connector
            extension.CurrentWallAssembly = extension.CurrentFloor.WallAssemblies[1];
            extension.CurrentWallAssembly = extension.CurrentFloor.WallAssemblies[0];
            Assert.Equal("RN 2.8x60", extension.CurrentFloor.WallAssemblies[1].ConnectionSettings.Name);
            Assert.Equal("ST 1.8x55", extension.CurrentFloor.WallAssemblies[0].ConnectionSettings.Name);
            module.Show();
        }

        [Fact]
        public void Opening_StartedFromTheKeyboardCanBeEdited()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Extension extension = ExtensionOf(module);
            Control page = SubPage(extension, "SubOpening");
            extension.View.WorkingWallAssemblies.Add(extension.CurrentFloor.WallAssemblies[0]);
            page.GetType().GetMethod("button2_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { page, EventArgs.Empty });
            Assert.True(page.Controls.Find("txtPositionX", true)[0].Enabled && page.Controls.Find("btnApply", true)[0].Enabled);
            module.Show();
        }

        [Fact]
        public void Opening_WithoutAValidRectangleIsRefusedWithItsMessage()
        {
            ExtensionModule module = StartScriptEntry();
            module.SetData(StoreyXml);
            Extension extension = ExtensionOf(module);
            extension.FinishOpeningAdvancedAdd();
            System.Windows.Forms.Application.DoEvents();
            Assert.Contains(REX.AWoodWall.Resources.Strings.Texts.MsgInvalidOpening, string.Join("\n", messages));
            module.Show();
        }
    }
}
