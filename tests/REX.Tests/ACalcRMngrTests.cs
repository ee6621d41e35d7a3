using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using ACalcRMngr;
using ACalcRMngr.Resources.Dialogs;
using ACalcRMngr.Resources.Strings;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Part 002 ACalcRMngr: the main form's Start joined to the program's handler, as Main joins them,
    /// running the calcr stand-in (found as calcr.exe in the working directory, the test output folder)
    /// over models made in a temp folder whose name holds a space.
    /// </summary>
    public class ACalcRMngrTests : IDisposable
    {
        /// <summary>
        /// Static and instance together let one constant find initConf, dlg_OncalcFile and the
        /// form's fields.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        /// <summary>
        /// The space in the folder name makes every model path one that needs quoting on a command
        /// line.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "acalcr tests " + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Bar lengths of 3 + 4 + 3 = 10 m give the totalLength of 10 checked below.
        /// </summary>
        private const string Frame =
            "<model name='Frame'><node id='1' x='0' y='0' z='0' support='fixed'/><node id='2' x='0' y='0' z='3'/>" +
            "<node id='3' x='4' y='0' z='3'/><node id='4' x='4' y='0' z='0' support='pinned'/>" +
            "<bar id='1' start='1' end='2' section='HEB 200'/><bar id='2' start='2' end='3' section='IPE 300'/>" +
            "<bar id='3' start='3' end='4' section='HEB 200'/><case id='1' name='DL1'/></model>";
        // No section, a loose node and no load case: three warnings.
        private const string Beam =
            "<model name='Beam'><node id='1' x='0' y='0' z='0' support='fixed'/><node id='2' x='5' y='0' z='0'/>" +
            "<node id='3' x='9' y='0' z='0'/><bar id='1' start='1' end='2'/></model>";

        public ACalcRMngrTests()
        {
            Directory.CreateDirectory(dir);
            // OutputLog is one shared instance, so it is cleared for Log() to see only this test's
            // entries.
            OutputLog.Instance.Clear();
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string Model(string name, string xml)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, xml);
            return path;
        }

        private static T Field<T>(ACalcRFormForm form, string name)
        {
            return (T)typeof(ACalcRFormForm).GetField(name, Private).GetValue(form);
        }

        /// <summary>
        /// Adds the files as the Add button does, sets the options and clicks Start; returns the form.
        /// </summary>
        private static ACalcRFormForm Run(bool prepare, bool calculate, bool ignoreWarnings, bool stopOnWarnings,
            ACalcRFormForm.CalcRDelegat before, params string[] files)
        {
            // The two sizes take the " n MB" form that initConf gives.
            ACalcRFormForm form = new ACalcRFormForm(" 1 MB", " 2 MB");
            DataGridView grid = Field<DataGridView>(form, "dataGridViewFiles");
            foreach (string file in files)
                form.setRowState(grid.Rows.Add(file, ""), ACalcRFormForm.rowState.todo);
            Field<CheckBox>(form, "checkBoxPrepare").Checked = prepare;
            Field<CheckBox>(form, "checkBoxCalculate").Checked = calculate;
            Field<CheckBox>(form, "checkBoxIgnoreWarnings").Checked = ignoreWarnings;
            Field<CheckBox>(form, "checkBoxStopOnWarnings").Checked = stopOnWarnings;
            // Delegates run in the order they are added, so this handler sees the row before the
            // program's handler changes it.
            if (before != null)
                form.OncalcFile += before;
            // The two-argument CreateDelegate binds only a static method, with no target.
            form.OncalcFile += (ACalcRFormForm.CalcRDelegat)Delegate.CreateDelegate(typeof(ACalcRFormForm.CalcRDelegat),
                typeof(ACalcRMngrApplication).GetMethod("dlg_OncalcFile", Private));
            typeof(ACalcRFormForm).GetMethod("buttonStart_Click", Private).Invoke(form, new object[] { null, EventArgs.Empty });
            return form;
        }

        private static string State(ACalcRFormForm form, int row)
        {
            // Cell 1 of a row holds its state text.
            return (string)Field<DataGridView>(form, "dataGridViewFiles").Rows[row].Cells[1].Value;
        }

        private static string[] Log()
        {
            return OutputLog.Instance.Select(e => e.Message).ToArray();
        }

        [Fact]
        public void EngineInfo_GetLogicLang_GivesLanguageMemoryAndDisc()
        {
            object[] args = { null, null };
            // Reflection writes the two out values back into args.
            int lang = (int)typeof(ACalcRMngrApplication).GetMethod("initConf", Private).Invoke(null, args);

            Assert.True(lang > 0);
            Assert.Matches(@"^ \d+ MB$", (string)args[0]);
            Assert.Matches(@"^ \d+ MB$", (string)args[1]);
        }

        [Fact]
        public void Calculate_WritesResultsBesideModel_AndShowsEngineResultPerRow()
        {
            string frame = Model("frame.rtd", Frame);

            ACalcRFormForm form = Run(false, true, false, false, null, frame);

            Assert.Equal("Calculated: 3 bars, 15 equations", State(form, 0));
            XElement results = XDocument.Load(Path.Combine(dir, "frame_RES.rtd")).Root.Element("results");
            Assert.Equal("10", (string)results.Attribute("totalLength"));
            Assert.Equal(new[] { Texts.start, Texts.beginning_calc + ": " + frame }, Log().Take(2));
            Assert.Equal(Texts.end, Log().Last());
        }

        [Fact]
        public void PrepareThenCalculate_RowIsBusyPreparing_AndResultsGoToPreparedFile()
        {
            string frame = Model("frame.rtd", Frame);
            string stateDuringRun = null;

            ACalcRFormForm form = Run(true, true, false, false, (s, a) => stateDuringRun = State((ACalcRFormForm)s, a.row), frame);

            Assert.Equal(Texts.busy_prep, stateDuringRun);
            Assert.Equal("Calculated: 3 bars, 15 equations", State(form, 0));
            XElement root = XDocument.Load(Path.Combine(dir, "frame_RES.rtd")).Root;
            Assert.Equal("15", (string)root.Element("prepared").Attribute("equations"));
            Assert.NotNull(root.Element("results"));
            Assert.Contains(Texts.beginning_prepare + ": " + frame, Log());
        }

        [Fact]
        public void Prepare_LargeModelWhoseWarningsOverfillThePipe_Finishes()
        {
            // 3000 bars without a section give 3000 warnings. That is more output than a pipe
            // holds unless it is read while the process runs.
            string bars = string.Concat(Enumerable.Range(1, 3000).Select(i => "<bar id='" + i + "' start='1' end='2'/>"));
            string large = Model("large.rtd", "<model name='Large'><node id='1' x='0' y='0' z='0' support='fixed'/>" +
                "<node id='2' x='0' y='0' z='3'/>" + bars + "<case id='1' name='DL1'/></model>");

            // On its own task, a hang fails the one-minute wait instead of blocking the whole run.
            var run = System.Threading.Tasks.Task.Run(() => Run(true, false, false, false, null, large));

            Assert.True(run.Wait(TimeSpan.FromMinutes(1)));
            Assert.Equal(Texts.done, State(run.Result, 0));
            Assert.Equal("6", (string)XDocument.Load(Path.Combine(dir, "large_RES.rtd")).Root.Element("prepared").Attribute("equations"));
        }

        [Fact]
        public void Warnings_DefaultReports_StopHalts_IgnoreWinsOverStop()
        {
            string beam = Model("beam.rtd", Beam);

            Assert.Equal("Calculated: 1 bars, 12 equations, 3 warning(s)", State(Run(false, true, false, false, null, beam), 0));
            Assert.Contains("Warning: Node 3 is not connected to any bar", Log());
            // The file is removed so that the next run's check for no results file is not met by
            // this run's file.
            File.Delete(Path.Combine(dir, "beam_RES.rtd"));

            Assert.Equal("Stopped on 3 warning(s)", State(Run(false, true, false, true, null, beam), 0));
            Assert.False(File.Exists(Path.Combine(dir, "beam_RES.rtd")));

            // With both options set, ignoring wins: no warnings are counted or reported.
            Assert.Equal("Calculated: 1 bars, 12 equations", State(Run(false, true, true, true, null, beam), 0));
        }

        [Fact]
        public void FailedPreparation_MarksRowError_AndSkipsCalculation()
        {
            // Bar 1 ends at node 7, which the model lacks.
            string broken = Model("broken.rtd", "<model name='Broken'><node id='1'/><bar id='1' start='1' end='7' section='IPE 100'/></model>");
            string frame = Model("frame.rtd", Frame);

            ACalcRFormForm form = Run(true, true, false, false, null, broken, frame);

            Assert.Equal(Texts.error, State(form, 0));
            // The error stops only its own row, and the next file still runs.
            Assert.Equal("Calculated: 3 bars, 15 equations", State(form, 1));
            Assert.Contains("Bar 1: node 7 does not exist", Log());
            Assert.DoesNotContain(Texts.beginning_calc + ": " + broken, Log());
            Assert.False(File.Exists(Path.Combine(dir, "broken_RES.rtd")));
        }

        [Fact]
        public void OutputReader_FirstMatchOnly_LogsOnlyNotesAndErrors()
        {
            // Fields are split on ##, with each name followed by its value. The trailing note has
            // no value.
            OutputReader reader = new OutputReader("##note##a##result##first##error##b##result##second##result_prep##True##note");

            // The second result is never returned, because only the first match counts.
            Assert.True(reader.GetString("result", out string result));
            Assert.Equal("first", result);
            Assert.True(reader.GetString("result_prep", out string prep));
            Assert.Equal("True", prep);
            // A missing name gives an empty string, not null.
            Assert.False(reader.GetString("missing", out string missing));
            Assert.Equal("", missing);

            reader.AddToLog();
            // The empty message comes from the note with no value.
            Assert.Equal(new[] { "a", "b", "" }, Log());
            Assert.All(OutputLog.Instance, e => Assert.Equal(OutputLogEntry.Type.Note, e.EntryType));
        }

        [Fact]
        public void LogWindow_ListsEntries_MarksBeginningsAndErrors()
        {
            OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Beginning, Texts.start));
            OutputLog.Instance.Add(new OutputLogEntry(OutputLogEntry.Type.Error, Texts.calcrNotFind));

            OutputLogForm logForm = new OutputLogForm();
            // The form is never shown, so its Load handler is called by hand.
            typeof(OutputLogForm).GetMethod("OutputLogForm_Load", Private).Invoke(logForm, new object[] { null, EventArgs.Empty });
            DataGridView grid = (DataGridView)typeof(OutputLogForm).GetField("dataGridViewLog", Private).GetValue(logForm);

            Assert.Equal(Texts.start, grid.Rows[0].Cells[1].Value);
            Assert.Equal(Texts.calcrNotFind, grid.Rows[1].Cells[1].Value);
            Assert.Equal(System.Drawing.Color.Gold, grid.Rows[0].Cells[1].Style.BackColor);
            Assert.Equal(System.Drawing.Color.Red, grid.Rows[1].Cells[0].Style.ForeColor);
        }
    }
}
