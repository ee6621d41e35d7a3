using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;
using RobotOM;
using Xunit;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using Form = System.Windows.Forms.Form;

namespace REX.Tests
{
    /// <summary>
    /// The RC column module (026 DReinfColumn) in the analysis host, as the start runs it: the RC design project of one
    /// active column (stubs/RobotOM/samples/rc-column-model.xml with its bar database and bar types, copied for each
    /// test), the host's application registered as the running one, the module shown in the host's window; the
    /// reinforcement generated on Run is written back into the host's column, which the test reads. The required areas
    /// page is the BIM host's (its provided areas come from the BIM-host generation): there, started as the Manager starts
    /// it on the column of src/DReinfColumn/samples/column.xml, the required areas are read from a CSV file the test
    /// writes, through the page's Read button and the file dialog it opens.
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
            if (module != null)
                module.Close();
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

        private REXApplication module;

        /// <summary>
        /// Starts the module in the BIM host on the sample document's column 10 (as the Manager does) and shows its
        /// required areas page; gives the page.
        /// </summary>
        private Control AreasPage()
        {
            string Document = Path.Combine(folder, "column.xml");
            File.Copy(Path.Combine(Root(), "src", "DReinfColumn", "samples", "column.xml"), Document);
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            UIApplication UI = new UIApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA));
            UIDocument Active = UI.OpenAndActivateDocument(Document);
            Active.Selection.SetElementIds(new List<ElementId> { new ElementId(10) });
            string Message = "";
            REXContext Context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, "Autodesk Revit " + REXConst.ENG_DedicatedVersionName,
                LanguageType.English_USA, new ExternalCommandData(UI), ref Message, new ElementSet());
            Context.Control.ControlMode = REXControlMode.Dialog;
            Context.Extension.Name = "DReinfColumn";
            REXApplicationInstance Instance = new REXApplicationInstance();
            Assert.True(Instance.LoadExtension(Path.Combine(Root(), "bin", "modules", "DReinfColumn", "DReinfColumn.dll"), "REX.DReinfColumn.Application"));
            module = (REXApplication)Instance.Extension;
            extension = module.GetExtension();
            Assert.True(Instance.Extension.Create(ref Context));
            extension.GetType().GetMethod("ShowReinfAreaLayout").Invoke(extension, new object[] { true });
            return Page("L6");
        }

        /// <summary>
        /// Clicks the page's Read button, answers the file dialog with the file, confirms the question whether the rows
        /// are replaced; gives the texts of the message boxes shown.
        /// </summary>
        private static List<string> ReadCsv(Control Areas, string FileName)
        {
            List<string> Texts = new List<string>();
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    Form Dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(F => F.Text == "Open" && F.Visible);
                    if (Dialog != null)
                    {
                        List<Control> Controls = Dialog.Controls.Cast<Control>().ToList();
                        Controls.OfType<ComboBox>().First(Box => Box.Text == "").Text = FileName;
                        Controls.OfType<Button>().First(Button => Button.Text == "Open").PerformClick();
                        return;
                    }
                    foreach (Form Box in Application.OpenForms.Cast<Form>().Where(F => F.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Texts.Add((string)Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Box));
                        Button Ok = Box.Controls.OfType<Button>().FirstOrDefault(Button => Button.Text == "OK");
                        if (Ok != null)
                            Ok.PerformClick();
                        else
                            Box.Close();
                    }
                };
                Timer.Start();
                Find<Button>(Areas, "bReadCsv").PerformClick();
            }
            return Texts;
        }

        /// <summary>
        /// A CSV file of required areas (position; along B; along H, in the display units): read into the areas page's
        /// rows after the page asks whether its rows are replaced.
        /// </summary>
        [Fact]
        public void CsvFileOfRequiredAreasFillsTheAreasPage()
        {
            Control Areas = AreasPage();
            string Csv = Path.Combine(folder, "areas.csv");
            File.WriteAllText(Csv, "0.5;4.2;3.1\r\n1.5;5.0;2.0\r\n");
            List<string> Shown = ReadCsv(Areas, Csv);
            Assert.Equal(new[] { "The rows from the pasting position on will be replaced. Continue?" }, Shown);
            DataGridView Grid = Find<DataGridView>(Areas, "dgvAreaReinf");
            Assert.Equal(2, Grid.Rows.Cast<DataGridViewRow>().Count(Row => !Row.IsNewRow));
        }

        /// <summary>A CSV file with a value that is no number is refused with the module's message; the rows stay.</summary>
        [Fact]
        public void CsvFileWithoutNumbersIsRefusedWithTheModulesMessage()
        {
            Control Areas = AreasPage();
            DataGridView Grid = Find<DataGridView>(Areas, "dgvAreaReinf");
            int Before = Grid.Rows.Count;
            string Csv = Path.Combine(folder, "areas.csv");
            File.WriteAllText(Csv, "0.5;much;3.1\r\n");
            List<string> Shown = ReadCsv(Areas, Csv);
            Assert.Equal(new[] { "The file does not hold valid reinforcement areas." }, Shown);
            Assert.Equal(Before, Grid.Rows.Count);
        }
    }
}
