/*
 * These tests check the REX framework's rules against a per-user registry key and temporary
 * folders. Each test instance gets its own version name and work folder, and Dispose removes them,
 * together with the user's application-data folder for that version. The module tests build a
 * small fake system, error list, data, extension and application, then drive them through Create,
 * Command and Show while recording which extension hooks run. A second group of fakes adds a form,
 * a main control and a page layout so that page switching in the toolbox can be checked. The
 * remaining tests cover date attributes, serialization, toolbar separators, element grouping, the
 * report document and the data file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Microsoft.Win32;
using REX.Common;
using REX.Controls.Forms.CREXToolbox;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The framework rules the module runs rest on: the registry's folders and language, the
    /// engine load of a context, the log, the data file, and an extension's create and run through
    /// its application.
    /// </summary>
    public class REXCommonTests : IDisposable
    {
        /// <summary>
        /// A random eight-hex-digit suffix gives each test instance a version key of its own, so
        /// registry values written by one test are never seen by another or by an installed
        /// version.
        /// </summary>
        private readonly string version = "test" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// The work folder also has a GUID name, so instances never share files. Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string work = Path.Combine(Path.GetTempPath(), "rex-common-" + Guid.NewGuid().ToString("N"));

        public REXCommonTests()
        {
            // The folder has to exist before any test writes module folders, naming files or data
            // files into it.
            Directory.CreateDirectory(work);
        }

        public void Dispose()
        {
            // Passing false means no exception is thrown when a test never wrote the version's
            // key, for example a test that never called RegisterFolders.
            Registry.CurrentUser.DeleteSubKeyTree(REXRegistry.RootKey + "\\" + version, false);
            // This is a recursive delete, so everything the tests created under the work folder
            // goes with it.
            Directory.Delete(work, true);
            // the user's folder of the test version, made by the module look-ups
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "REX", version);
            // The folder only exists if a test called something that creates it, so the existence
            // check keeps Dispose from failing after other tests.
            if (Directory.Exists(user))
                Directory.Delete(user, true);
        }

        /// <summary>
        /// Registers the installation's folders the way the start does: under the version's key,
        /// one value per path type.
        /// </summary>
        private void RegisterFolders(params string[] TypesAndFolders)
        {
            // CreateSubKey opens the directories key under the version's root key, or creates it
            // if it is missing. The using block closes it after the values are written.
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(REXRegistry.RootKey + "\\" + version + "\\" + REXRegistry.DirectoriesKey))
            {
                // The arguments are read as pairs: even indexes are path-type value names and odd
                // indexes are folders. RegisterFolders("Engine", e, "Modules", m) writes two
                // values, while an odd count would overrun at i + 1.
                for (int i = 0; i < TypesAndFolders.Length; i += 2)
                {
                    Key.SetValue(TypesAndFolders[i], TypesAndFolders[i + 1]);
                }
            }
        }

        /// <summary>
        /// The environment returns folders with a trailing separator, so the expected values are
        /// built through this helper. The parameter named Path hides the Path class, which is why
        /// System.IO.Path is spelled out.
        /// </summary>
        private static string Folder(string Path)
        {
            return Path + System.IO.Path.DirectorySeparatorChar;
        }

        [Fact]
        public void ModulesAreFoundInTheirRegisteredFolders()
        {
            // The Modules folder gets one module with a library, Alpha.dll, and one folder without
            // a library. The test expects the module list to hold only Alpha.
            string modules = Path.Combine(work, "Modules");
            Directory.CreateDirectory(Path.Combine(modules, "Alpha"));
            File.WriteAllText(Path.Combine(modules, "Alpha", "Alpha.dll"), "");
            Directory.CreateDirectory(Path.Combine(modules, "NoLibrary"));
            string elsewhere = Path.Combine(work, "Elsewhere");
            RegisterFolders("Engine", Path.Combine(work, "Engine"), "Modules", modules);

            REXEnvironment env = new REXEnvironment(version);
            // The Engine folder was registered without a trailing separator and comes back with
            // one.
            Assert.Equal(Folder(Path.Combine(work, "Engine")), env.GetPath(REXEnvironment.PathType.Engine));
            Assert.Equal(Folder(Path.Combine(modules, "Alpha")), env.GetModulePath(REXEnvironment.PathType.Local, "Alpha"));
            // A module's Configuration path is its local folder with "Configuration" appended.
            Assert.Equal(Folder(Path.Combine(modules, "Alpha", "Configuration")), env.GetModulePath(REXEnvironment.PathType.Configuration, "Alpha"));
            Assert.Equal(new[] { "Alpha" }, new List<string>(env.GetAllModulesList().Keys));

            // An explicitly registered module path is returned even for the Engine path type, and
            // the module appears in the list alongside those found on disk.
            env.RegisterModulePath("Beta", elsewhere);
            Assert.Equal(Folder(elsewhere), env.GetModulePath(REXEnvironment.PathType.Engine, "Beta"));
            Assert.Equal(Folder(elsewhere), env.GetAllModulesList()["Beta"]);

            // a version that is not registered has no folders
            Assert.Equal("", new REXEnvironment(version + "x").GetPath(REXEnvironment.PathType.Engine));
        }

        [Fact]
        public void LoadEngineTakesTheLanguageOfTheContextAndRemembersIt()
        {
            // Only the Engine folder is registered. LoadEngine reads it and passes it to the
            // context as the REX_EnginePath reference.
            RegisterFolders("Engine", Path.Combine(work, "Engine"));
            REXEnvironment env = new REXEnvironment(version);

            REXContext first = new REXContext();
            // The language is given as a number only. The test expects 39 to come back from
            // LoadEngine with the culture name "it-IT".
            first.Control.Language = 39;
            Assert.True(env.LoadEngine(ref first));
            Assert.Equal("it-IT", first.Control.CultureInfoName);
            Assert.Equal(Folder(Path.Combine(work, "Engine")), first.Control.References["REX_EnginePath"]);

            // a later context without a language gets the one stored
            REXContext second = new REXContext();
            // This is a fresh environment object with a context whose language is unset. It still
            // yields 39, so the language from the first load is stored beyond that environment
            // instance.
            Assert.True(new REXEnvironment(version).LoadEngine(ref second));
            Assert.Equal(39, second.Control.Language);
            Assert.Equal("it-IT", second.Control.CultureInfoName);

            // a culture name alone gives its language number
            REXContext third = new REXContext();
            // Here the reverse is tested: a culture name alone, with no number, must produce the
            // language number 33.
            third.Control.CultureInfoName = "fr-FR";
            Assert.True(env.LoadEngine(ref third));
            Assert.Equal(33, third.Control.Language);
        }

        [Fact]
        public void AnEngineThatCannotBeLoadedIsLoggedWithItsCode()
        {
            REXContext context = new REXContext();
            // The engine path points at the empty work folder, so no engine library is there to
            // load.
            context.Control.References.Add("REX_EnginePath", Folder(work));
            // The log file may already hold entries from earlier runs, so only the bytes appended
            // after this offset are read back. If the file does not exist yet, reading starts at
            // zero.
            long start = File.Exists(REXLogger.FileName) ? new FileInfo(REXLogger.FileName).Length : 0;

            // Reading Engine.System is what triggers the engine load. On failure it returns null
            // and writes the log entry checked below.
            Assert.Null(context.Engine.System);

            string log;
            // FileShare.ReadWrite lets the log be opened while the logger may still hold it open
            // for writing.
            using (FileStream stream = new FileStream(REXLogger.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(start, SeekOrigin.Begin);
                log = new StreamReader(stream).ReadToEnd();
            }
            // The entry carries the level, the source and the error code as "E" followed by the
            // enum's integer value. The next assert requires the full path of the missing
            // REX.Engine.dll as well.
            Assert.Contains("[Error] Engine: E" + (int)REXErrors.ErrorCode.eENGINE_LOAD_ENGINE, log);
            Assert.Contains(Path.Combine(work, "REX.Engine.dll"), log);
        }

        [Fact]
        public void AnExtensionLoadsByItsFileAloneWithItsDefaultInstance()
        {
            // the test assembly is in tests/REX.Tests/bin/Debug, the modules in bin/modules
            string File = Path.Combine(Path.GetDirectoryName(typeof(REXCommonTests).Assembly.Location), "..", "..", "..", "..", "bin", "modules", "SLVCombinations", "SLVCombinations.dll");

            // The static caller loads the extension from its file path alone. It is freed before
            // the instance loads the same file, so the two loads do not overlap.
            Assert.True(REXApplicationCaller.LoadExtension(File));
            REXApplicationCaller.FreeExtension();
            REXApplicationInstance Instance = new REXApplicationInstance();
            Assert.True(Instance.LoadExtension(File));
            // The instance must have created the module's Application type by default, with
            // nothing else configured.
            Assert.Equal("REX.SLVCombinations.Application", Instance.Extension.GetType().FullName);
        }

        [Fact]
        public void DottedDatesReadWithTheirMissingPartsAtTheFirst()
        {
            System.Xml.XmlDocument Doc = new System.Xml.XmlDocument();
            // The three attributes carry three, two and one dotted parts.
            Doc.LoadXml("<module full=\"2009.5.14\" monthday=\"5.14\" day=\"12\" />");

            // Missing leading parts fall back to 1. "5.14" becomes year 1, May 14, and "12"
            // becomes year 1, January 12.
            Assert.Equal(new DateTime(2009, 5, 14), REXXMLHelper.GetAttributeAsDateTime(Doc.DocumentElement, "full"));
            Assert.Equal(new DateTime(1, 5, 14), REXXMLHelper.GetAttributeAsDateTime(Doc.DocumentElement, "monthday"));
            Assert.Equal(new DateTime(1, 1, 12), REXXMLHelper.GetAttributeAsDateTime(Doc.DocumentElement, "day"));
        }

        [Fact]
        public void SerializedListsComeBackFromTheirText()
        {
            // The dictionary round-trips through a text array passed by ref: SaveToString fills
            // text, and LoadFromString builds a new dictionary into read.
            Dictionary<long, string> names = new Dictionary<long, string> { { 3, "Beam" }, { 17, "Column" } };
            string[] text = null;
            Assert.True(REXSerialization.SaveToString(ref text, ref names));

            Dictionary<long, string> read = null;
            Assert.True(REXSerialization.LoadFromString(ref text, ref read));
            Assert.Equal(names, read);

            List<int> numbers = new List<int> { 5, -2, 40 };
            // The same text array is reused for the list. It is overwritten, so LoadFromString
            // sees only the three numbers.
            Assert.True(REXSerialization.SaveToString(ref text, ref numbers));
            List<int> readNumbers = null;
            Assert.True(REXSerialization.LoadFromString(ref text, ref readNumbers));
            Assert.Equal(numbers, readNumbers);
        }

        [Fact]
        public void StoredObjectsComeBackOnlyAsRebarShapeDimensions()
        {
            // the shape dimensions a bar stores come back; an object of another type is not read
            REX.ContentGenerator.Families.REXRebarShapeDimensions dims = new REX.ContentGenerator.Families.REXRebarShapeDimensions { A = 0.3, B = 1.2 };
            // The writer's base stream is a MemoryStream. Its bytes are copied into a new stream
            // so the two objects can be read back in the order they were written.
            BinaryWriter writer = REXSerialization.CreateBinaryWriter();
            Assert.True(REXSerialization.Serialize(writer, dims));
            Assert.True(REXSerialization.Serialize(writer, new System.Collections.Hashtable { { "A", 0.3 } }));
            BinaryReader reader = new BinaryReader(new MemoryStream(((MemoryStream)writer.BaseStream).ToArray()));

            // The first object comes back as shape dimensions that compare equal to the original,
            // with A = 0.3 and B = 1.2.
            Assert.Equal(0, dims.CompareTo((REX.ContentGenerator.Families.REXRebarShapeDimensions)REXSerialization.Deserialize(reader)));
            // The Hashtable was written successfully, but reading it yields null, because only
            // rebar shape dimensions are read back.
            Assert.Null(REXSerialization.Deserialize(reader));
        }

        #region a module

        /// <summary>
        /// This fake error list records only the names of added errors, so Count and Is report
        /// whether any were added. Show counts its calls. Tags, descriptions, Close and the event
        /// do nothing.
        /// </summary>
        private class TestErrors : IREXSystemErrors
        {
            private readonly List<string> names = new List<string>();
            /// <summary>
            /// The number of times the framework showed the errors. The create-failure test expects
            /// exactly one.
            /// </summary>
            public int Shown;

            public void AddError(string Name, string Description, object Tag) { names.Add(Name); }
            public void AddError(string Name, string Description, object Tag, object ErrorImage) { names.Add(Name); }
            public void AddError(string Name, string Description, object Tag, REXErrorLevel Level) { names.Add(Name); }
            public object GetTag(string Name) { return null; }
            public string GetDescription(string Name) { return ""; }
            public void Clear() { names.Clear(); }
            public int Count { get { return names.Count; } }
            public bool Is { get { return names.Count > 0; } }
            public string Caption { get; set; }
            public void Show(bool Modal, object Parent) { Shown++; }
            public void Close() { }
            public REXErrorContext Context { get; set; }
            public event REXErrorsEventHandler ErrorsEventHandler { add { } remove { } }
        }

        /// <summary>
        /// The fake system exposes a real error list and a settable context. Modules, Tools and
        /// Resources are null, so the flows tested here must work without them.
        /// </summary>
        private class TestSystem : IREXSystem
        {
            public TestErrors ErrorsRef = new TestErrors();
            public REXContext Context { get; set; }
            public IREXSystemModules Modules { get { return null; } }
            public IREXSystemTools Tools { get { return null; } }
            public IREXSystemResources Resources { get { return null; } }
            public IREXSystemErrors Errors { get { return ErrorsRef; } }
        }

        private class TestData : REXData
        {
            public int Spans;

            /// <summary>
            /// Setting VersionCurrent to 2 lets the data-file test check that the loaded version is
            /// recorded.
            /// </summary>
            public TestData(REXExtension Ext) : base(Ext) { VersionCurrent = 2; }

            /// <summary>
            /// The default of one span is the value the data-file test expects after a foreign file
            /// has been refused.
            /// </summary>
            protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem) { Spans = 1; }

            /// <summary>
            /// OnSave writes a single Int32 and OnLoad reads one back. The two must stay in step,
            /// or the stored value is misread.
            /// </summary>
            protected override bool OnSave(ref BinaryWriter Data) { Data.Write(Spans); return true; }

            protected override bool OnLoad(ref BinaryReader Data) { Spans = Data.ReadInt32(); return true; }
        }

        /// <summary>
        /// The fake extension logs each hook it receives into Calls, so the tests can assert both
        /// which hooks the framework calls and in what order.
        /// </summary>
        private class TestExtension : REXExtension
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// When set, OnCreate adds an error. The test expects that error to be shown once and
            /// creation to fail.
            /// </summary>
            public bool FailCreate;
            public readonly TestData DataRef;
            private readonly REXResults ResultsRef;

            public TestExtension(REXApplication App) : base(App)
            {
                DataRef = new TestData(this);
                ResultsRef = new REXResults(this);
            }

            public override REXData GetData() { return DataRef; }
            public override REXResults GetResults() { return ResultsRef; }

            public override void OnCreate()
            {
                Calls.Add("OnCreate");
                if (FailCreate)
                {
                    // The error is added through the extension's system. The test expects it to
                    // reach the TestErrors object supplied in the context, since that object's
                    // Shown count is what gets checked.
                    System.SystemBase.Errors.AddError("E1", "The model has no load cases.", null);
                }
            }

            public override void OnCreateDialogs() { Calls.Add("OnCreateDialogs"); }
            public override void OnRun() { Calls.Add("OnRun"); }
            public override void OnShowResults() { Calls.Add("OnShowResults"); }
        }

        private class TestApplication : REXApplication
        {
            public readonly TestExtension Ext;

            /// <summary>
            /// The extension is built once in the constructor, so GetExtension always returns the
            /// same instance, and tests can read its Calls and DataRef.
            /// </summary>
            public TestApplication() { Ext = new TestExtension(this); }

            public override REXExtension GetExtension() { return Ext; }
        }

        /// <summary>
        /// Builds a context whose engine system is already the fake, so no engine needs to be
        /// loaded. The extension name "Test" is what the data-file test relies on to tell two
        /// extensions apart.
        /// </summary>
        private static REXContext ModuleContext(TestSystem System)
        {
            REXContext context = new REXContext();
            context.Extension.Name = "Test";
            // The engine part is fetched once and its System set. Without it, reading
            // Engine.System would try to load an engine, as the logging test shows.
            REXContextEngine engine = context.Engine;
            engine.System = System;
            return context;
        }

        #endregion

        [Fact]
        public void AnExtensionWithoutWindowRunsWhenItIsShown()
        {
            TestSystem system = new TestSystem();
            REXContext context = ModuleContext(system);
            // REX_NoUI makes the extension run without a window. Because of it, the UserInterface
            // query below returns false.
            context.Extension.References.Add("REX_NoUI", true);
            TestApplication app = new TestApplication();

            Assert.True(app.Create(ref context));
            REXCommand query = new REXCommand(REXCommandType.Query, "UserInterface");
            Assert.Equal(false, app.Command(ref query));
            // With no window, Show runs the calculation and the results hooks directly after
            // create.
            Assert.True(app.Show());

            // Create calls OnCreate and then OnCreateDialogs. Show then calls OnRun and
            // OnShowResults, in exactly this order.
            Assert.Equal(new[] { "OnCreate", "OnCreateDialogs", "OnRun", "OnShowResults" }, app.Ext.Calls);
            Assert.Equal(REXResultType.Succeeded, context.Extension.Result);
            // After these calls the error list's context is left set to Command.
            Assert.Equal(REXErrorContext.Command, system.ErrorsRef.Context);
        }

        [Fact]
        public void ErrorsOfCreateStopTheExtension()
        {
            TestSystem system = new TestSystem();
            REXContext context = ModuleContext(system);
            TestApplication app = new TestApplication();
            app.Ext.FailCreate = true;

            // An error added in OnCreate makes Create return false before OnCreateDialogs runs.
            // The errors are shown once and the result is Failed.
            Assert.False(app.Create(ref context));
            Assert.Equal(new[] { "OnCreate" }, app.Ext.Calls);
            Assert.Equal(1, system.ErrorsRef.Shown);
            Assert.Equal(REXResultType.Failed, context.Extension.Result);
        }

        [Fact]
        public void AClearRunThatTheModuleDoesNotHandleLeavesItInvisible()
        {
            TestSystem system = new TestSystem();
            REXContext context = ModuleContext(system);
            context.Extension.References.Add("REX_NoUI", true);
            // The run context "OperationClear" is one the test extension does not handle.
            context.Extension.References.Add("REX_RunContext", "OperationClear");
            TestApplication app = new TestApplication();

            Assert.True(app.Create(ref context));
            REXCommand run = new REXCommand(REXCommandType.Run);
            // The Run command still reports true, but OnRun is never called and the result is
            // Invisible.
            Assert.Equal(true, app.Command(ref run));

            Assert.DoesNotContain("OnRun", app.Ext.Calls);
            Assert.Equal(REXResultType.Invisible, context.Extension.Result);
        }

        #region a module with a window

        /// <summary>
        /// The named parts of a module's main control, as the modules' designers lay them out.
        /// </summary>
        private class TestMainControl : REXExtensionMainControl
        {
            public readonly HostToolbox Toolbox = new HostToolbox(false) { Name = "Toolbox", Dock = DockStyle.Fill };
            public readonly TabControl Tabs = new TabControl { Name = "TabControl" };
            public readonly Panel DialogContainer = new Panel { Name = "DialogContainer" };
            public readonly Panel NoteContainer = new Panel { Name = "NoteContainer" };
            public readonly ToolStripMenuItem Print = new ToolStripMenuItem("Print") { Name = "ToolStripMenuItemPrint" };

            public TestMainControl(REXExtension Ext) : base(Ext)
            {
                SplitContainer vsplit = new SplitContainer { Name = "VSplit", Dock = DockStyle.Fill };
                vsplit.Panel1.Controls.Add(Toolbox);
                // Three tab pages are added. For the second page the test expects only TabDialog
                // and TabNote to remain, so the view tab is removed for that page.
                Tabs.TabPages.Add(new TabPage { Name = "TabDialog" });
                Tabs.TabPages.Add(new TabPage { Name = "TabView" });
                Tabs.TabPages.Add(new TabPage { Name = "TabNote" });
                vsplit.Panel2.Controls.Add(DialogContainer);
                vsplit.Panel2.Controls.Add(NoteContainer);
                vsplit.Panel2.Controls.Add(Tabs);
                ToolStrip menu = new ToolStrip { Name = "ToolMenu" };
                ToolStripDropDownButton file = new ToolStripDropDownButton("File") { Name = "ToolStripButtonFile" };
                file.DropDownItems.Add(Print);
                menu.Items.Add(file);
                Controls.Add(vsplit);
                Controls.Add(menu);
                Toolbox.SelectItem += (sender, e) => Toolbox_SelectItem(sender, e);
            }
        }

        private class WindowExtension : TestExtension
        {
            public readonly REXExtensionForm Form;
            public readonly TestMainControl Main;
            public readonly UserControl Loads = new UserControl();
            public readonly UserControl Bracings = new UserControl();

            public WindowExtension(REXApplication App) : base(App)
            {
                Form = new REXExtensionForm(this);
                // The form gets a docked "MainPanel" before the main control is created.
                Form.Controls.Add(new Panel { Name = "MainPanel", Dock = DockStyle.Fill });
                Main = new TestMainControl(this);
            }

            public override REXExtensionForm GetForm() { return Form; }
            public override REXExtensionControl GetControl() { return Main; }

            public override void OnCreateLayout()
            {
                // The options for this layout are set as flags combined into one long value.
                Layout.ConstOptions = (long)(REXUI.SetupOptions.List | REXUI.SetupOptions.ToolMenu);
                // A root group named "Selection" with an empty parent. Both pages name it as their
                // parent, so they appear as items of the toolbox's first category.
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Group, "Selection", "", "Selection", 0, null, null, 0));
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L1", "Selection", "Load cases", 2, Loads, null, 0));
                Layout.AddLayout(new REXLayoutItem(REXLayoutItem.LayoutType.Page, "L2", "Selection", "Bracings", 2 | 8, Bracings, null, 0));
                // Print is disabled for L1 only. The window test expects it enabled again once L2
                // is active.
                Layout.GetItem("L1").DisableCommands.Add("ToolStripMenuItemPrint");
            }

            public override void OnActivateLayout(REXLayoutItem LItem, bool Activate)
            {
                // Records activations as "+name" and deactivations as "-name", so a page switch
                // shows up as "-L1" followed by "+L2".
                Calls.Add((Activate ? "+" : "-") + LItem.Name);
            }
        }

        private class WindowApplication : REXApplication
        {
            public readonly WindowExtension Ext;

            public WindowApplication() { Ext = new WindowExtension(this); }

            public override REXExtension GetExtension() { return Ext; }
        }

        #endregion

        [Fact]
        public void TheWindowShowsTheSelectedPageOfTheLayout()
        {
            REXContext context = ModuleContext(new TestSystem());
            // Dialog mode makes Show open the extension's form rather than run directly.
            context.Control.ControlMode = REXControlMode.Dialog;
            WindowApplication app = new WindowApplication();
            WindowExtension ext = app.Ext;
            Assert.True(app.Create(ref context));
            Assert.True(app.Show());
            try
            {
                // Pending window messages are processed so the form's layout is set up before its
                // state is checked.
                Application.DoEvents();
                // the first page: its dialog alone fills the right part, Print is disabled there
                Assert.Equal("L1", ext.Layout.Current.Name);
                // On L1 the dialog sits directly in DialogContainer, the tabs are hidden, and
                // Print is disabled.
                Assert.Same(ext.Main.DialogContainer, ext.Loads.Parent);
                Assert.True(ext.Main.DialogContainer.Visible);
                Assert.False(ext.Main.Tabs.Visible);
                Assert.False(ext.Main.Print.Enabled);
                Assert.Equal(new[] { "L1", "L2" }, ext.Main.Toolbox.Categories[0].Items.Select(i => i.Name));

                // picking the second page in the toolbox shows its dialog and note in tabs
                ext.Main.Toolbox.Categories[0].Items[1].Select();
                // After selecting the second toolbox item, L2 is current and the dialog container
                // has moved into the first tab page, with Bracings as its content.
                Assert.Equal("L2", ext.Layout.Current.Name);
                Assert.True(ext.Main.Tabs.Visible);
                Assert.Equal(new[] { "TabDialog", "TabNote" }, ext.Main.Tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Same(ext.Main.Tabs.TabPages[0], ext.Main.DialogContainer.Parent);
                Assert.Same(ext.Bracings, ext.Main.DialogContainer.Controls[0]);
                Assert.True(ext.Main.Print.Enabled);
                // The sequence includes the initial activation of L1 from Show, then the
                // deactivation of L1 before L2 is activated.
                Assert.Equal(new[] { "OnCreate", "OnCreateDialogs", "+L1", "-L1", "+L2" }, ext.Calls);

                // the window's Close command closes it
                REXCommand close = new REXCommand(REXCommandType.Close);
                // The Close command returns true and leaves the form hidden.
                Assert.Equal(true, app.Command(ref close));
                Assert.False(ext.Form.Visible);
            }
            finally
            {
                // Closing and disposing in finally releases the form even when an assert fails
                // partway through.
                ext.Form.Close();
                ext.Form.Dispose();
            }
        }

        [Fact]
        public void ToolbarSeparatorsDivideOnlyVisibleCommands()
        {
            // a leading separator is hidden, as are a doubled and a trailing one
            ToolStrip bar = new ToolStrip { Width = 600 };
            // The six items are: a leading separator, Open, a doubled separator, Save and a
            // trailing separator. Only the second separator between Open and Save stays visible,
            // giving false, true, false, true, true, false.
            bar.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), new ToolStripButton("Open"), new ToolStripSeparator(),
                new ToolStripSeparator(), new ToolStripButton("Save"), new ToolStripSeparator() });
            REXUISupport.HideToolStripSeparators(bar);
            Assert.Equal(new[] { false, true, false, true, true, false }, bar.Items.Cast<ToolStripItem>().Select(i => i.Visible));

            // a bar of separators only shows none
            ToolStrip empty = new ToolStrip { Width = 600 };
            // With no visible command between them, every separator is hidden.
            empty.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), new ToolStripSeparator() });
            REXUISupport.HideToolStripSeparators(empty);
            Assert.All(empty.Items.Cast<ToolStripItem>(), i => Assert.False(i.Visible));

            // the regional settings command after Save is set off from the Calculate right after it
            ToolStrip tools = new ToolStrip();
            tools.Items.AddRange(new ToolStripItem[] { new ToolStripButton("Save") { Name = "ToolStripButtonSave" }, new ToolStripButton("Calculate") { Name = "ToolStripButtonCalculate" } });
            REXUISupport.AddToolStripItem(tools, "ToolStripButtonSave", "ToolStripButtonRS", "Regional settings", null, true, true, ToolStripItemDisplayStyle.Image, new List<string> { "ToolStripButtonHelp" });
            Assert.Equal(new[] { "ToolStripButtonSave", "", "ToolStripButtonRS", "", "ToolStripButtonCalculate" }, tools.Items.Cast<ToolStripItem>().Select(i => i.Name));
            Assert.IsType<ToolStripSeparator>(tools.Items[3]);
        }

        /// <summary>
        /// The element stub keeps its type, mark and IDs. The other properties are plain settable
        /// values, and Levels stays null.
        /// </summary>
        internal class TestElement : REX.API.IElement
        {
            public TestElement(REX.API.ElementType Type, string Mark, params object[] Ids)
            {
                ElementType = Type;
                this.Mark = Mark;
                // The IDs are copied into a list and exposed read-only.
                ElementID = new List<object>(Ids).AsReadOnly();
            }

            public REX.API.ElementType ElementType { get; private set; }
            public System.Collections.ObjectModel.ReadOnlyCollection<object> ElementID { get; private set; }
            public string Mark { get; set; }
            public string Name { get; set; }
            public System.Collections.ObjectModel.ReadOnlyCollection<object> Elements { get; set; }
            public System.Collections.ObjectModel.ReadOnlyCollection<object> Levels { get; private set; }
            public object Material { get; set; }
            public object REXData { get; set; }
            public bool REXDataExist { get; set; }
            public object ReinfMappingData { get; set; }
            public bool ReinforcementExist { get; set; }
            public double ReinforcementVolume { get; set; }
            public object GeometricalData { get; set; }
        }

        [Fact]
        public void TheElementsPageGroupsAndNamesTheElements()
        {
            string savedConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // The config-home variable points at the work folder for the rest of the test. The
            // finally block puts back the saved value, even if that value was null.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", work);
            try
            {
                string naming = Path.Combine(work, "naming.xml");
                // The naming file gives Beam two names, B and Beam, and gives Column one name, C.
                File.WriteAllText(naming, "<ROXML><naming>" +
                    "<element type='Beam' name='Beams'><name>B</name><name>Beam</name></element>" +
                    "<element type='Column' name='Columns'><name>C</name></element></naming></ROXML>");
                REX.Elements.Resources.Dialogs.NamingPage namingPage = new REX.Elements.Resources.Dialogs.NamingPage(REX.API.ElementType.Beam | REX.API.ElementType.Column);
                Assert.True(namingPage.Naming.LoadDefinitionFromXml(naming));
                // a naming made without a list of types takes every type
                REX.Elements.Main.ElementsNaming allTypes = new REX.Elements.Main.ElementsNaming();
                Assert.True(allTypes.LoadDefinitionFromXml(naming));
                // Without a type list, both types in the file are loaded, giving two settings.
                Assert.Equal(2, allTypes.NamingSettings.Count);
                REX.Elements.Resources.Dialogs.ElementsPage page = new REX.Elements.Resources.Dialogs.ElementsPage();
                page.NamingPage = namingPage;

                // Two unmarked beams with IDs 12 and 15, and one column marked P1 with ID 7.
                page.ElementsCollection.SetElements(new REX.API.IElement[]
                {
                    new TestElement(REX.API.ElementType.Beam, "", 12),
                    new TestElement(REX.API.ElementType.Beam, "", 15),
                    new TestElement(REX.API.ElementType.Column, "P1", 7),
                }, null);

                // unmarked beams share the chosen beam name, the marked column keeps its mark
                Assert.Equal(new[] { "B (1)", "P1" }, page.ElementsCollection.Groups.Select(g => g.Name));
                Assert.Equal(4, ((DataGridView)page.Controls.Find("dataGridView", true)[0]).Rows.Count);
                Assert.True(page.ShouldDisplayNamingPage);

                // Picking the beam naming's other name renames the beam group from "B (1)" to
                // "Beam (1)".
                namingPage.Naming.NamingSettings[REX.API.ElementType.Beam].SelectedValue = "Beam";
                Assert.Equal("Beam (1)", page.ElementsCollection.Groups.First().Name);

                string report = Path.Combine(work, "groups.txt");
                ((REX.Elements.Main.ElementsCollection)page.ElementsCollection).SaveToTxt(report);
                // The report is tab-separated with a header line. Each group line gives type,
                // group name, size and its element IDs joined by ", ".
                Assert.Equal(new[] { "Element type\tGroup name\tGroup size\tElement ID", "Beam\tBeam (1)\t2\t12, 15", "Column\tP1\t1\t7" },
                    File.ReadAllLines(report));

                // without grouping each element is a group of its own
                page.GroupingEnabled = false;
                // With grouping switched off, the two beams become groups "Beam (1)" and "Beam
                // (2)", and the column keeps its mark.
                Assert.Equal(new[] { "Beam (1)", "Beam (2)", "P1" }, page.ElementsCollection.Groups.Select(g => g.Name));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfig);
            }
        }

        [Fact]
        public void TheReportDocumentComesFromTheHostLibraryUntilItIsReleased()
        {
            TestApplication app = new TestApplication();
            REXContext context = ModuleContext(new TestSystem());
            Assert.True(app.Create(ref context));

            // Repeated calls return the same document until ROHTMLReleaseDocument. After that, a
            // new one is handed out.
            ROHTMLLib.IXHTMLDocument document = app.Ext.ROHTMLDocument();
            Assert.Same(document, app.Ext.ROHTMLDocument());
            document.Body.AddHeader(1, "Seismic combinations");
            string file = Path.Combine(work, "Test.mht");
            // The header written into the body must appear in the saved single-file document.
            document.SaveAsSingleFile(file);
            app.Ext.ROHTMLReleaseDocument();

            Assert.Contains("Seismic combinations", File.ReadAllText(file));
            Assert.NotSame(document, app.Ext.ROHTMLDocument());
        }

        [Fact]
        public void TheDataFileHoldsTheDataOfItsExtensionOnly()
        {
            TestApplication app = new TestApplication();
            REXContext context = ModuleContext(new TestSystem());
            Assert.True(app.Create(ref context));
            app.Ext.DataRef.Spans = 4;
            string file = Path.Combine(work, "test.rxd");

            // Spans = 4 is saved, cleared to 0, and loaded back. VersionLoaded then equals the
            // VersionCurrent of 2 that TestData set.
            Assert.True(app.Ext.System.SaveToFile(file, REXSystem.DataOperationType.All));
            app.Ext.DataRef.Spans = 0;
            Assert.True(app.Ext.System.LoadFromFile(file));
            Assert.Equal(4, app.Ext.DataRef.Spans);
            Assert.Equal(2, app.Ext.DataRef.VersionLoaded);

            TestApplication other = new TestApplication();
            REXContext otherContext = ModuleContext(new TestSystem());
            // A second extension named "Other" refuses the file saved by "Test". Its Spans keeps
            // the default of 1 that was set during Create.
            otherContext.Extension.Name = "Other";
            Assert.True(other.Create(ref otherContext));
            Assert.False(other.Ext.System.LoadFromFile(file));
            Assert.Equal(1, other.Ext.DataRef.Spans);
        }
    }
}
