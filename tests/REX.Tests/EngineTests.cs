/*
 * Loads the engine through a framework context and checks its units, its error list and window,
 * its progress objects, the about window, the crash report and the regional catalogue settings.
 * Each test instance registers a unique version name whose Engine and Configuration folders point
 * at the engine's build output, and LoadEngine's context names that version and folder. Dispose
 * removes the version's registry tree and its per-user data folder and restores the thread
 * culture. The thread runs under the invariant culture for the whole test, so formatted numbers
 * use a dot.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Microsoft.Win32;
using REX.Common;
using REX.Preferences;
using REX.Preferences.Resources.Dialogs;
using REX.UI;
using REX.UI.Forms;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The engine (REX.Engine.dll) as the framework loads it for a context, with its units, errors,
    /// progress and about window, the crash report of its folder, and the regional settings of part 036.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// A fresh eight-hex-digit suffix per test instance keeps the registry keys and data
        /// folders of different tests apart.
        /// </summary>
        private readonly string version = "engine" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Captured before the constructor switches to the invariant culture, and put back in
        /// Dispose.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        /// <summary>
        /// The engine's output folder, built beside this one (src/REX.Engine/bin/&lt;configuration&gt;).
        /// </summary>
        private static readonly string EngineFolder = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(typeof(EngineTests).Assembly.Location), "..", "..", "..", "..", "src", "REX.Engine", "bin",
            Path.GetFileName(Path.GetDirectoryName(typeof(EngineTests).Assembly.Location)))) + Path.DirectorySeparatorChar;

        /// <summary>
        /// The version's engine and configuration folders are the engine's, as the start registers them.
        /// </summary>
        public EngineTests()
        {
            // With the invariant culture, FormatDisplayValue gives "12.35" with a dot whatever the
            // machine's regional settings are.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Registers the version's folder entries the same way the start does, so anything that
            // resolves the engine or configuration folder by version name finds the build output.
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(REXRegistry.RootKey + "\\" + version + "\\" + REXRegistry.DirectoriesKey))
            {
                Key.SetValue("Engine", EngineFolder);
                Key.SetValue("Configuration", Path.Combine(EngineFolder, "Configuration"));
            }
            new REXEnvironment(version).LoadSettings(true);
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            // The version's per-user folder under application data is deleted when present, so
            // nothing written during the test survives it.
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version);
            if (Directory.Exists(user))
                Directory.Delete(user, true);
        }

        private REXContext LoadEngine()
        {
            // Only the version name and the REX_EnginePath reference are set here; callers read
            // Context.Engine afterwards.
            REXContext Context = new REXContext();
            Context.Product.VersionName = version;
            Context.Control.References.Add("REX_EnginePath", EngineFolder);
            return Context;
        }

        [Fact]
        public void TheContextLoadsTheEngineWithItsPreferencesUnitsAndSystem()
        {
            REXContext Context = LoadEngine();
            REXContextEngine Engine = Context.Engine;

            Assert.NotNull(Engine.Units);
            Assert.Same(Context, Engine.System.Context);
            Assert.Same(Engine.System, Engine.Preferences.System);
            // Prograss is expected to be the very same progress object as Progress.
            Assert.Same(Engine.System.Tools.Progress, Engine.System.Tools.Prograss);
            Assert.NotNull(Engine.System.Resources.EngineIcon());
            IREXRegionalSettings Regional = ((IREXPreferences2)Engine.Preferences).RegionalSettings;
            // The regional settings loaded for this version are expected to select Italy out of
            // six regions.
            Assert.Equal("Italy", Regional.Selected.Country);
            Assert.Equal(6, Regional.Regionals.Count);
        }

        /// <summary>
        /// Base units (SI) shown in the units of the context's system, named and rounded as the
        /// category says; the analysis host's interface units are the base units.
        /// </summary>
        [Fact]
        public void UnitsConvertBetweenBaseDisplayAndInterfaceUnits()
        {
            IREXUnits2 Units = (IREXUnits2)LoadEngine().Engine.Units;

            // Base values are SI: 12500 N displays as 12.5, and Base multiplies 25 by 1e6 to give
            // 2.5e7 Pa for stress.
            Assert.Equal(12.5, Units.Display(12500, "UC_Force"), 9);
            Assert.Equal("kN*m", Units.DisplayName("UC_Moment"));
            Assert.Equal("12.35", Units.FormatDisplayValue("UC_Force", 12.346));
            Assert.Equal(2.5e7, Units.Base(25, "UC_Stress"), 3);
            // With the extra argument 4 the unit name is cm4, and since 1 cm4 is 1e-8 m4, 3e-8
            // displays as 3.
            Assert.Equal(3, Units.Display(3e-8, "UC_SectionChar", 4), 9);
            Assert.Equal("cm4", Units.DisplayName("UC_SectionChar", 4));
            // 293.15 K displays as 20 in degrees Celsius, and as 68 once the imperial system is
            // active.
            Assert.Equal(20, Units.Display(293.15, "UC_Temp"), 9);
            Assert.Equal("\u00b0C", Units.DisplayName("UC_Temp"));
            Assert.Equal("", Units.DisplayName("UC_Coefficient"));
            Assert.Equal(7.5, Units.Interface(7.5, "UC_Force", REXInterfaceType.Robot));
            // 1 kN*m is 1000 N times 1000 mm, which gives the expected 1e6 N*mm.
            Assert.Equal(1e6, Units.Calculate(1, 1, "UC_Moment", "kN*m", "N*mm"), 6);
            Assert.False(Units.SetDisplayName("UC_Moment", "kN/m"));

            // The system switch affects the display names and factors of the later calls: 2 ×
            // 4448.2216152605 N displays as 2 kip, and Display reports Imperial for force.
            Units.UnitsSystem = REXUnitsSystemType.Imperial;
            Assert.Equal("kip*ft", Units.DisplayName("UC_Moment"));
            Assert.Equal(2, Units.Display(2 * 4448.2216152605, "UC_Force"), 9);
            Assert.Equal(68, Units.Display(293.15, "UC_Temp"), 9);
            Assert.Equal(REXUnitsSystemType.Imperial, Units.DisplayUnitSystem("UC_Force"));
        }

        [Fact]
        public void ErrorsAreCountedBySourceAndNameAndFilteredByLevelInTheirWindow()
        {
            IREXSystemErrors4 Errors = (IREXSystemErrors4)LoadEngine().Engine.System.Errors;
            // Cleared first so that Is and Count reflect only the errors added here.
            Errors.Clear();
            Assert.False(Errors.Is);

            Errors.AddError("Beams", "B1", "Beam 1 is not verified.", 1, REXErrorLevel.Error);
            Errors.AddError("Beams", "B2", "Beam 2 has no section.", 2, REXErrorLevel.Warning);
            Errors.AddError("Columns", "C1", "Column 1 is verified.", 3, REXErrorLevel.Info);
            Errors.AddError("Model", "No load cases.", null);

            Assert.True(Errors.Is);
            Assert.Equal(4, Errors.Count);
            Assert.Equal("Beam 2 has no section.", Errors.GetDescription("B2"));
            // GetTag returns the number passed with C1's entry, and name lookups work across
            // sources.
            Assert.Equal(3, Errors.GetTag("C1"));
            Assert.True(Errors.IsError("Beams"));

            // the window shows every level until a level's button is switched off
            ErrorsForm Window = (ErrorsForm)Errors.GetType().GetField("Dialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Errors);
            // The window and its list are private fields read by reflection, so renaming either
            // field makes this test fail at run time.
            ListView Rows = (ListView)typeof(ErrorsForm).GetField("listView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
            Assert.Equal(4, Rows.Items.Count);
            Assert.True(Rows.ShowGroups);
            ((ToolStripButton)typeof(ErrorsForm).GetField("buttonWarnings", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window)).PerformClick();
            Assert.Equal(new[] { "Beam 1 is not verified.", "Column 1 is verified." }, Rows.Items.Cast<ListViewItem>().Select(i => i.Text));

            // Clearing by source drops both Beams entries and RemoveError drops the Model entry,
            // which leaves only C1; with a single row left, the list is expected to stop grouping.
            Errors.Clear("Beams");
            Assert.False(Errors.IsError("Beams"));
            Errors.RemoveError("Model");
            Assert.Equal(1, Errors.Count);
            Assert.False(Rows.ShowGroups);
        }

        [Fact]
        public void ProgressStepsWithinItsStepsAndWritesToTheControlsItIsConnectedTo()
        {
            REXContextEngine Engine = LoadEngine().Engine;
            IREXProgress Progress = Engine.System.Tools.Progress;

            // Three steps: Step("1/3") moves to 1, and the two-argument Step moves to 2 and sets
            // the header.
            Progress.Show(null, 3);
            Progress.Step("1/3");
            Progress.Step("Beams", "2/3");
            Assert.Equal(2, Progress.Position);
            Assert.Equal("Beams", Progress.Header);
            // Two more steps are expected to stop at the limit of 3 rather than reach 4.
            Progress.Step();
            Progress.Step();
            Assert.Equal(3, Progress.Position);
            Progress.StepBack("back");
            Assert.Equal(2, Progress.Position);
            Progress.Hide();
            Assert.Equal(0, Progress.Position);
            Assert.Equal("", Progress.Text);

            using (Form Window = new Form())
            {
                StatusStrip Status = new StatusStrip();
                ToolStripProgressBar Bar = new ToolStripProgressBar();
                ToolStripStatusLabel Header = new ToolStripStatusLabel();
                ToolStripStatusLabel Text = new ToolStripStatusLabel();
                Status.Items.AddRange(new ToolStripItem[] { Header, Text, Bar });
                Window.Controls.Add(Status);
                IREXProgress Task = Engine.System.Tools.ProgressTask;
                // ConnectExternal sends the task progress into the given status bar items: Steps
                // becomes the bar's Maximum, and each Step writes the bar value and both labels.
                Task.ConnectExternal(Bar, Header, Text);
                Task.Steps = 4;
                Task.Step("Columns", "1/4");
                Assert.Equal(4, Bar.Maximum);
                Assert.Equal(1, Bar.Value);
                Assert.Equal("Columns", Header.Text);
                Assert.Equal("1/4", Text.Text);
            }
        }

        /// <summary>
        /// The about window of a technology that has one (the WPF one), as the engine fills it.
        /// </summary>
        private class AboutWindow : IREXAboutDialog
        {
            /// <summary>
            /// Records only the calls the test checks, in call order; the other members do nothing.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            public void SetBackground(string FileName) { }
            public void SetCopyrightYear(string Year) { }
            public void SetProduct(string Name) => Calls.Add("product " + Name);
            public void SetCopyright(string Copyright) { }
            public void SetDescription(string Description) => Calls.Add("description " + Description);
            public void SetCaption(string Caption) => Calls.Add("caption " + Caption);
            public object GetIcon() => null;
            public void SetIcon(object icon) { }
            public bool GetVisible() => false;
            public void SetVisible(bool visible) { }
            public void Show() { }
            public void Show(object parent) { }
            public void ShowDialog() => Calls.Add("shown");
            public void ShowDialog(object parent) => Calls.Add("shown");
            public void Hide() { }
            public void Close() { }
            public void SetStartPosition(EDialogStartPosition position) { }
        }

        private class AboutFactory : REXUIFactoryForms
        {
            public readonly AboutWindow Window = new AboutWindow();
            public override IREXAboutDialog CreateAboutDialog() => Window;
            /// <summary>
            /// A message box records "box", so any error shown in place of the about window makes
            /// the call list differ from the expected one.
            /// </summary>
            public override void ShowMessageBox(REXErrorLevel error, string caption, string message, EMessageBoxButtons buttons, object parent) => Window.Calls.Add("box");
        }

        [Fact]
        public void AboutShowsTheAboutWindowOfTheTechnologyWithTheModulesDescription()
        {
            REXContext Context = LoadEngine();
            Context.Extension.Name = "SLVCombinations";
            Context.Extension.Description = "SLV combinations";
            IREXSystem System = Context.Engine.System;
            AboutFactory Factory = new AboutFactory();
            // REXSystemModules is created by reflection from the engine assembly, with the system
            // and the recording factory as constructor arguments, so About uses the fake window.
            IREXSystemModules Modules = (IREXSystemModules)Activator.CreateInstance(System.GetType().Assembly.GetType("REX.Engine.REXSystemModules"), System, Factory);

            Modules.About("SLVCombinations");

            // The window gets the module name as its caption and product, then the extension's
            // description, and is shown once.
            Assert.Equal(new[] { "caption SLVCombinations", "product SLVCombinations", "description SLV combinations", "shown" }, Factory.Window.Calls);
        }

        /// <summary>
        /// A critical log with its dialog flag, as the engine's handler of an unhandled exception
        /// writes it, shows the crash report of REX.Service.exe in the engine folder; closed with
        /// "Do not show" ticked, it opens no more, in a new process too: Mono writes the key to
        /// disk as it is closed, and a crashing process has no normal exit to write it.
        /// </summary>
        [Fact]
        public void ACriticalLogWithItsDialogFlagShowsTheCrashReportUntilItIsTurnedOff()
        {
            // The static Current environment is swapped for one of the test version, so the flag
            // is stored under that version's key; the finally block puts the previous one back
            // even if logging throws.
            PropertyInfo Current = typeof(REXEnvironment).GetProperty("Current");
            object Before = Current.GetValue(null);
            Current.SetValue(null, new REXEnvironment(version));
            List<string> Shown = new List<string>();
            // The timer fires on the UI thread's message loop; on each tick it records the text of
            // every open crash report, ticks "Do not show" and closes the report.
            System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 500 };
            Closer.Tick += (sender, e) =>
            {
                foreach (UnhandledException Report in Application.OpenForms.OfType<UnhandledException>().ToList())
                {
                    Shown.Add(Report.detailBox.Text);
                    Report.checkBoxDontShow.Checked = true;
                    Report.Close();
                }
            };
            try
            {
                Closer.Start();
                REXLogger.Log(REXLogger.Level.CRITICAL, "Unhandled exception!", new InvalidOperationException("The module failed."), true);
                // The second critical log must show nothing, because the first report was closed
                // with "Do not show" ticked; Assert.Single checks this.
                REXLogger.Log(REXLogger.Level.CRITICAL, "Unhandled exception!", new InvalidOperationException("Again."), true);
            }
            finally
            {
                Closer.Stop();
                Current.SetValue(null, Before);
            }

            // The detail text is the log message, a newline, and then the exception type with its
            // message.
            Assert.Equal("Unhandled exception!" + Environment.NewLine + "System.InvalidOperationException: The module failed.", Assert.Single(Shown));
            // Mono stores the registry as values.xml files under the home folder, mirroring the
            // key path in lower case with forward slashes; the flag's name must appear in this
            // version's file.
            Assert.Contains("DoNotShowExceptionMessage", File.ReadAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                ".mono", "registry", "CurrentUser", (REXRegistry.RootKey + "/" + version).Replace('\\', '/').ToLowerInvariant(), "values.xml")));
        }

        /// <summary>
        /// A catalogue page lists the databases of its region, makes the first one current when
        /// none is, and writes that back; the settings keep it through their text.
        /// </summary>
        [Fact]
        public void ACataloguePageMakesTheFirstDatabaseOfTheRegionCurrent()
        {
            RegionalSettings Settings = new RegionalSettings();
            // EURO and ITAL serve ITA, while AISC serves only USA.
            REXCatalogue Profiles = new REXCatalogue { Name = "Profiles", Visible = true };
            Profiles.Databases.Add(new REXDatabase { Name = "EURO", Regions = new List<string> { "ITA", "FRA" } });
            Profiles.Databases.Add(new REXDatabase { Name = "ITAL", Regions = new List<string> { "ITA" } });
            Profiles.Databases.Add(new REXDatabase { Name = "AISC", Regions = new List<string> { "USA" } });
            Settings.Catalogues.Add(Profiles);

            using (PreferencesCatalogues Page = new PreferencesCatalogues(Settings) { CatalogueName = "Profiles", RegionName = "ITA" })
            {
                // SetDialogs fills the page for region ITA, so only EURO and ITAL are listed, in
                // catalogue order.
                Page.SetDialogs();
                Assert.Equal(new[] { "EURO", "ITAL" }, Page.GetDatabases().Select(d => d.Name));
                // SetData writes the page back; with no current database, the first one listed,
                // EURO, becomes selected.
                Page.SetData();
            }
            Assert.Equal(new[] { true, false, false }, Profiles.Databases.Select(d => d.Selected));

            string Data = null;
            // Save fills the string passed by reference, and Load parses it into a fresh object
            // and returns true on success.
            Settings.Save(ref Data);
            RegionalSettings Copy = new RegionalSettings();
            Assert.True(Copy.Load(ref Data));
            // The catalogue saved as "Profiles" is found as "profiles", so the test expects lookup
            // by name to ignore case.
            REXDatabases Databases = Copy.Catalogues["profiles"].Databases;
            Assert.Equal("EURO", Databases.GetSelectedByRegionOne("ITA").Name);
            // AISC was never selected, so the USA region has no selected database.
            Assert.Null(Databases.GetSelectedByRegionOne("USA"));
        }
    }
}
