using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The RC column module (026 DReinfColumn) in the analysis host, as the start runs it: the RC design project of one
    /// active column (stubs/RobotOM/samples/rc-column-model.xml with its bar database and bar types, copied for each
    /// test), the host's application registered as the running one, the module shown in the host's window; the
    /// reinforcement generated on Run is written back into the host's column, which the test reads.
    /// </summary>
    public class DReinfColumnRobotTests : ModuleHost
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-dreinfcolumn-" + Guid.NewGuid().ToString("N"));
        private readonly string model;

        public DReinfColumnRobotTests()
        {
            Directory.CreateDirectory(folder);
            foreach (string Name in new[] { "rc-column-model.xml", "rc-column-bars.xml", "rc-column-types.xml" })
                File.Copy(Sample(Name), Path.Combine(folder, Name));
            model = Path.Combine(folder, "rc-column-model.xml");
            RunningObjects.RunningObjectTable.Register("Robot.Application", robot);
        }

        public override void Dispose()
        {
            RunningObjects.RunningObjectTable.Revoke("Robot.Application");
            base.Dispose();
            Directory.Delete(folder, true);
        }

        /// <summary>The bars of the host's active RC column.</summary>
        private List<butl.RCReinforcingBar> ColumnBars()
        {
            IRobotCollection Columns = robot.Project.ComponentMngr.Get(RobotProjectComponentType.I_PCT_RCCOLUMN, "Level 1");
            bcl.RCColumn Column = (bcl.RCColumn)((RobotProjectComponent)Columns.Get(1)).Data;
            return ((butl.RCReinforcement)Column.Reinforcement).Bars.Cast<butl.RCReinforcingBar>().ToList();
        }

        /// <summary>
        /// The bars page: 3 bars along B and 4 along H of 20 mm; Run generates them with the stirrups and writes them
        /// into the host's column: 2 x (3 + 4) - 4 = 10 longitudinal bars of 20 mm, all parametric.
        /// </summary>
        [Fact]
        public void RunWritesTheGeneratedBarsIntoTheHostsColumn()
        {
            extension = Start("DReinfColumn", model);
            Control Bars = Page("L3");
            Find<NumericUpDown>(Bars, "numericUpDown1").Value = 3;
            Find<NumericUpDown>(Bars, "numericUpDown2").Value = 4;
            ComboBox Diameter = Find<ComboBox>(Bars, "comboBox2");
            Diameter.SelectedItem = Diameter.Items.Cast<REX.Common.Structural.Concrete.REXBar>().Single(Bar => Bar.Name == "20");
            Run();

            List<butl.RCReinforcingBar> Written = ColumnBars();
            List<butl.RCReinforcingBar> Longitudinal = Written.Where(Bar => Bar.SteelType == butl.IRCSteelType.LongitudinalReinforcingSteel).ToList();
            Assert.Equal(10, Longitudinal.Count);
            Assert.All(Longitudinal, Bar => Assert.Equal(0.020, Bar.Diameter, 6));
            Assert.Contains(Written, Bar => Bar.SteelType == butl.IRCSteelType.TransversalReinforcingSteel);
            Assert.All(Written, Bar => Assert.True(Bar.IsParametric));
        }

        /// <summary>
        /// The host's geometry definition of the column ("RCT:GEOM", sent once the module is created): only the geometry
        /// page shows; Run writes the width typed there (45 cm) into the host's column and no bars.
        /// </summary>
        [Fact]
        public void GeometryDefinitionWritesTheSectionIntoTheHostsColumnAndNoBars()
        {
            Autodesk.REX.Loader.IRexExtensionCOM Loaded = Loader(model).Extension("DReinfColumn", "");
            Assert.True(Loaded.Create(false, true));
            Loaded.Command("RCT:GEOM");
            Assert.True(Loaded.Run());
            REXExtensionMainControl Main = Assert.IsAssignableFrom<REXExtensionMainControl>(Loaded.Control());
            host.Controls.Add(Main);
            host.Show();
            System.Windows.Forms.Application.DoEvents();
            extension = Main.ThisExtension;
            Assert.False(extension.Layout.GetItem("L3").Visible);

            Control Width = Find<Control>(Page("L1"), "editSectionB");
            extension.DFM.SetDataBase(Width, 0.45);
            Invoke(Width, "OnValidated");
            Run();

            IRobotCollection Columns = robot.Project.ComponentMngr.Get(RobotProjectComponentType.I_PCT_RCCOLUMN, "Level 1");
            IRConcrColumn Column = (IRConcrColumn)((RobotProjectComponent)Columns.Get(1)).Data;
            Assert.Equal(0.45, Column.Geometry.get_Dim(IRConcrColumnDimensionType.ColWidth), 6);
            Assert.Empty(ColumnBars());
        }

        /// <summary>A project whose column is not active: the module is not created (its dialogs would read no column).</summary>
        [Fact]
        public void NoActiveColumnFailsTheCreation()
        {
            File.WriteAllText(model, File.ReadAllText(model).Replace("active=\"true\"", "active=\"false\""));
            Assert.False(Loader(model).Extension("DReinfColumn", "").Create(false, true));
        }
    }

    /// <summary>
    /// The RC column module's required areas page (L6) in the BIM host on a copy of its sample document, the module
    /// started on the rectangular column (10) as the Manager starts it: the factory's host-data load ends by showing the
    /// page (ShowReinfAreaLayout(true), as the beam's does).
    /// Its open-CSV button (bOpenCsv) opens a file the user wrote; the areas read are in the grid and the module's data.
    /// </summary>
    public class DReinfColumnAreasTests : ModuleHost
    {
        private readonly string document;

        public DReinfColumnAreasTests()
        {
            document = SampleDocument("DReinfColumn", "column.xml");
        }

        /// <summary>Starts the module on the column 10 with the areas page, its window shown; gives the page.</summary>
        private Control Start()
        {
            Assert.True(CreateModule("DReinfColumn", OpenDocument(document, 10), true));
            ShowModule();
            return Page("L6");
        }

        /// <summary>
        /// Clicks the open-CSV button, answers its Open dialog with the file and the message boxes that follow with OK; gives
        /// the messages' texts.
        /// </summary>
        private static List<string> ReadCsv(Control page, string file)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Open");
                    if (dialog != null)
                    {
                        List<ComboBox> boxes = dialog.Controls.OfType<ComboBox>().ToList();
                        if (boxes.Count(box => box.Text == "") != 1)
                            return;
                        boxes.Single(box => box.Text == "").Text = file;
                        dialog.Controls.OfType<Button>().First(button => button.Text == "Open").PerformClick();
                        return;
                    }
                    foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                Find<Button>(page, "bOpenCsv").PerformClick();
            }
            return shown;
        }

        /// <summary>
        /// A file of two positions with their required areas along b and h (";" between values, "." in numbers): after
        /// the page's question it replaces the grid and the module's required areas, in the page's units (mm, cm2/m).
        /// </summary>
        [Fact]
        public void ReadCsvFillsTheGridAndTheRequiredAreas()
        {
            Control page = Start();
            string file = Path.Combine(TempFolder(), "areas.csv");
            File.WriteAllText(file, "500;12.5;10\r\n1500;8;6\r\n");

            List<string> shown = ReadCsv(page, file);

            Assert.Equal(new[] { "The rows from the pasting position on will be replaced. Continue?" }, shown);
            List<ReinfAreaColumn> areas = ((REX.DReinfColumn.Extension)extension).Data.FormsAreas.TheoreticalReinf.Cast<ReinfAreaColumn>().ToList();
            Assert.Equal(new[] { 0.5, 1.5 }, areas.Select(area => Math.Round(area.Position, 6)));
            Assert.Equal(new[] { 12.5e-4, 8e-4 }, areas.Select(area => Math.Round(area.ReinfAlongB, 9)));
            Assert.Equal(new[] { 10e-4, 6e-4 }, areas.Select(area => Math.Round(area.ReinfAlongH, 9)));
            DataGridView grid = Find<DataGridView>(page, "dgvAreaReinf");
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(file, Find<Control>(page, "ebOpenCsv").Text);
        }

        /// <summary>A file with a word among the values: the page gives its message and keeps its grid and areas.</summary>
        [Fact]
        public void CsvFileWithTextIsRefusedWithTheModulesMessage()
        {
            Control page = Start();
            List<double> before = ((REX.DReinfColumn.Extension)extension).Data.FormsAreas.TheoreticalReinf.Cast<ReinfAreaColumn>().Select(area => area.Position).ToList();
            string file = Path.Combine(TempFolder(), "areas.csv");
            File.WriteAllText(file, "0.5;twelve;10\r\n");

            List<string> shown = ReadCsv(page, file);

            Assert.Equal(new[] { "The file does not hold valid reinforcement areas." }, shown);
            Assert.Equal(before, ((REX.DReinfColumn.Extension)extension).Data.FormsAreas.TheoreticalReinf.Cast<ReinfAreaColumn>().Select(area => area.Position));
            Assert.Equal("", Find<Control>(page, "ebOpenCsv").Text);
        }
    }
}
