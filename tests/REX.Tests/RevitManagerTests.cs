/*
 * Drives the BIM host's extension commands end to end on an XML document written into a per-test
 * temporary folder, then checks the effects on that document, on a results file and on the log. A
 * test that expects a dialog first arms OnDialog. Run then opens and activates the document, sets
 * the selection, executes the command and saves the document if it changed. Meanwhile Drive,
 * hooked to the Windows Forms idle event, hands the first newly visible form to the armed action
 * once. InstallTestModule compiles and registers a module whose Create records its context to a
 * temporary file. Dispose removes that registration, the modules list, the folder and the idle
 * hook.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using Microsoft.Win32;
using REX.Common;
using REX.Common.Start;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The BIM host's Extensions ribbon (003) and the manager's commands (031) on a document written for each test, with
    /// the framework registered as the host's start does it: the ribbon lists the installed modules with the system
    /// buttons; Manager starts the chosen module; Preferences stores the chosen regional settings in the document;
    /// Modifier and Remover work on the elements a module generated, and report a selection that holds none.
    /// </summary>
    public class RevitManagerTests : IDisposable
    {
        /// <summary>
        /// The same id appears in the declared schema and in each entity Generated writes, which
        /// ties an element's stored map to that schema.
        /// </summary>
        private const string ExtensionsSchema = "6c0e2a8b-3a1d-4e55-9d2b-7f0b1d6c2e03";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and does not
        /// share the document or the module build.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-revitmngr-" + Guid.NewGuid().ToString("N"));
        private readonly string document;
        /// <summary>
        /// Forms Drive has already handed to an action; a form stays in the list after it closes,
        /// so it is never driven twice.
        /// </summary>
        private readonly List<Form> shown = new List<Form>();

        /// <summary>
        /// Two beams a test module generated (10, 11), a column of another module (12) and a plain wall (13).
        /// </summary>
        public RevitManagerTests()
        {
            // Registers under the dedicated version name, the same name ModulesFile, Run and the
            // registry cleanup in Dispose use.
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            Directory.CreateDirectory(folder);
            document = Path.Combine(folder, "Generated.xml");
            // Element 1 holds no entity, while 10 and 11 share the key RevitTestModule; that is
            // why Modifier on 10 reaches 11 too, and why Remover on 11 leaves 1, 12 and 13.
            File.WriteAllText(document, @"<Document title='Generated'>
  <Schemas><Schema guid='" + ExtensionsSchema + @"' name='REXStorageExtensions'><Field name='Values' container='Map' type='System.String' key='System.String' /></Schema></Schemas>
  <Elements>
  <Element id='1' class='ProjectInfo' category='OST_ProjectInformation' name='Project Information' />
  <Element id='10' class='FamilyInstance' category='OST_StructuralFraming' name='IPE 300'>" + Generated("RevitTestModule") + @"</Element>
  <Element id='11' class='FamilyInstance' category='OST_StructuralFraming' name='IPE 400'>" + Generated("RevitTestModule") + @"</Element>
  <Element id='12' class='FamilyInstance' category='OST_StructuralColumns' name='HEB 300'>" + Generated("OtherModule") + @"</Element>
  <Element id='13' class='Element' category='OST_Walls' name='Basic Wall' />
</Elements></Document>");
        }

        private static string Generated(string module)
        {
            // One Entity whose Values map holds a single item keyed by the module name; the tests
            // expect the commands to group generated elements by this key.
            return "<Entity schema='" + ExtensionsSchema + "'><Field name='Values'><Item key='" + module + "'>data</Item></Field></Entity>";
        }

        public void Dispose()
        {
            // Unhooks this instance's handler so it does not outlive the test.
            System.Windows.Forms.Application.Idle -= Drive;
            // Removes only the value InstallTestModule registered; the key may be absent when no
            // test installed a module, hence the null check.
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(REXRegistry.RootKey + "\\" + REXConst.ENG_DedicatedVersionName + "\\" + REXRegistry.UserModulesKey, true))
            {
                if (Key != null && Key.GetValue("RevitTestModule") != null)
                    Key.DeleteValue("RevitTestModule");
            }
            // Deleting the modules list makes the next test rebuild it from the registry as it
            // stands after this cleanup.
            File.Delete(ModulesFile());
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The pending dialog action; Drive sets it back to null once used, so each OnDialog call
        /// drives one form.
        /// </summary>
        private Action<Form> driver;

        /// <summary>
        /// The manager's list of the installed modules, rebuilt when missing.
        /// </summary>
        private static string ModulesFile()
        {
            // The settings are initialised from a context that carries only the version name, the
            // same name the tests register under.
            REXContext context = new REXContext();
            context.Product.VersionName = REXConst.ENG_DedicatedVersionName;
            REX.Manager.Settings settings = new REX.Manager.Settings();
            settings.Initialize(context);
            return settings.getModulesFilename();
        }

        /// <summary>
        /// Runs the action on the first dialog the command shows (once it is shown).
        /// </summary>
        private void OnDialog(Action<Form> action)
        {
            driver = action;
            // Idle fires only while a message loop is pumping, such as the one a shown dialog
            // runs; the handler stays hooked until Dispose.
            System.Windows.Forms.Application.Idle += Drive;
        }

        private void Drive(object sender, EventArgs e)
        {
            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !shown.Contains(f));
            if (form == null || driver == null)
                return;
            shown.Add(form);
            // Clears driver before invoking the action, so an action that shows another form or
            // pumps messages cannot run the same action again.
            Action<Form> action = driver;
            driver = null;
            action(form);
        }

        private Result Run(IExternalCommand command, params long[] selected)
        {
            // A new application and activated document are made on every call, so each run reads
            // the file as the previous save left it.
            Autodesk.Revit.ApplicationServices.Application application = new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA);
            UIApplication ui = new UIApplication(application);
            UIDocument active = ui.OpenAndActivateDocument(document);
            // With no ids the selection is empty, as in the Manager and Preferences tests.
            active.Selection.SetElementIds(selected.Select(id => new ElementId(id)).ToList());
            ElementSet elements = new ElementSet();
            string message = "";
            // The message and element set go in empty and are not read afterwards; only the Result
            // is returned.
            Result result = command.Execute(new ExternalCommandData(ui), ref message, elements);
            // Saving only when modified writes the command's changes back to the XML file, which
            // the tests then load with XDocument.
            if (active.Document.IsModified)
                active.Document.Save();
            return result;
        }

        /// <summary>
        /// A module for the BIM host, built into its own folder and registered as the user's module: its Create writes
        /// the context it got (module name, product, run context, elements to modify) in the temporary folder (one
        /// file for every test: the runtime keeps the library of the first test that loads it).
        /// </summary>
        private string InstallTestModule()
        {
            string moduleFolder = Path.Combine(folder, "RevitTestModule");
            Directory.CreateDirectory(moduleFolder);
            // Compiles against System, System.Core and the framework assembly that defines
            // REXContext, writing the library into the module's own folder.
            CompilerParameters options = new CompilerParameters(new[] { "System.dll", "System.Core.dll", typeof(REXContext).Assembly.Location }, Path.Combine(moduleFolder, "RevitTestModule.dll"));
            // Create writes Name|Type|RunContext|ids; with no REX_ModifyElements reference the
            // last field is empty, so a plain Manager start gives RevitTestModule|1|| when the run
            // context is empty too.
            CompilerResults built = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(options, @"
using System.Collections.Generic; using System.IO; using System.Linq; using Autodesk.REX.Framework;
namespace REX.RevitTestModule {
  public class Application : IREXApplication2 {
    public bool Create(ref REXContext c) {
      object ids; c.Extension.References.TryGetValue(""REX_ModifyElements"", out ids);
      File.WriteAllText(Path.Combine(Path.GetTempPath(), ""rex-revitmngr-created.txt""), c.Extension.Name + ""|"" + (int)c.Product.Type + ""|"" + c.Extension.References[""REX_RunContext""] + ""|"" + (ids == null ? """" : string.Join("","", ((List<long>)ids).Select(i => i.ToString()).ToArray())));
      return true; }
    public bool Modal(ref REXContext c) { return true; }
    public bool Modal(ref REXApplicationContext c) { return true; }
    public bool Create(ref REXApplicationContext c) { return false; }
    public bool Show() { return true; }
    public void Close() { }
    public object Control() { return null; }
    public object Event(ref REXEvent e) { return null; }
    public object Command(ref REXCommand c) { return null; }
  }
}");
            // Fails the test with every compiler message, one per line, when the source does not
            // build.
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>().Select(er => er.ToString())));
            // Registers the folder with a trailing separator as the user's module path under
            // RevitTestModule, the value Dispose deletes.
            new REXEnvironment(REXConst.ENG_DedicatedVersionName).RegisterModulePath("RevitTestModule", moduleFolder + Path.DirectorySeparatorChar);
            File.Delete(ModulesFile());
            string created = Path.Combine(Path.GetTempPath(), "rex-revitmngr-created.txt");
            // The results file is in the shared temp path, not the test folder, so a stale copy
            // from an earlier test is deleted; if the module never runs, reading it then fails.
            File.Delete(created);
            return created;
        }

        [Fact]
        public void RibbonListsTheInstalledModulesWithTheSystemButtons()
        {
            // Startup gets a controlled application built on its own application object, with no
            // document open.
            UIControlledApplication controlled = new UIControlledApplication(new Autodesk.Revit.ApplicationServices.Application(REXConst.ENG_DedicatedVersionName, LanguageType.English_USA));

            Assert.Equal(Result.Succeeded, new RevitStart().OnStartup(controlled));

            List<string> ribbon = controlled.ListRibbon();
            Assert.Equal("Tab: Extensions", ribbon[0]);
            foreach (string command in new[] { "Manager", "Modifier", "Remover", "Preferences" })
                Assert.Contains(ribbon, line => line.EndsWith("-> REX.AREXRevitMngr." + command + " (AREXRevitMngr.dll)"));
            // IndexOf gives -1 when the line is missing, and 0 would be the tab, so steel > 0
            // proves the pull-down is listed under it; the SLV button is then searched only from
            // that line on.
            int steel = ribbon.IndexOf("    Pull-down: Steel design");
            Assert.True(steel > 0);
            Assert.Equal("      Button: SLV combinations -> REX.SLVCombinations.Application (SLVCombinations.dll)", ribbon.Skip(steel).First(line => line.Contains("SLVCombinations")));
        }

        [Fact]
        public void ManagerStartsTheChosenModule()
        {
            string created = InstallTestModule();
            OnDialog(form =>
            {
                REX.Manager.ModulesForm modules = (REX.Manager.ModulesForm)form;
                // The module is picked by its list key, which is its registration name.
                modules.List.Items["RevitTestModule"].Selected = true;
                modules.Accept.PerformClick();
            });

            Assert.Equal(Result.Succeeded, Run(new REX.AREXRevitMngr.Manager()));

            // The test module's name, product type 1, an empty run context and no ids: a Manager
            // start passes no elements to modify.
            Assert.Equal("RevitTestModule|1||", File.ReadAllText(created));
        }

        [Fact]
        public void PreferencesStoresTheChosenRegionalSettingsInTheDocument()
        {
            OnDialog(form =>
            {
                // The regions list is found by its content, the one holding an item Poland, rather
                // than by a control name.
                ListBox regions = ModuleHost.All(form).OfType<ListBox>().First(l => l.Items.Cast<object>().Any(i => i.ToString() == "Poland"));
                regions.SelectedItem = regions.Items.Cast<object>().First(i => i.ToString() == "Poland");
                ModuleHost.All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });

            Assert.Equal(Result.Succeeded, Run(new REX.AREXRevitMngr.Preferences()));

            // The choice is stored as the document item keyed RegionalSettings, whose text is
            // expected to name the region POL for Poland.
            Assert.Contains("regional name=\"POL\"", System.Xml.Linq.XDocument.Load(document).Descendants("Item").Single(i => (string)i.Attribute("key") == "RegionalSettings").Value);
        }

        [Fact]
        public void ModifierReopensTheModuleOnTheElementsItGenerated()
        {
            string created = InstallTestModule();
            // Accepts the form without picking; the test expects the module of the selected
            // element to be started.
            OnDialog(form => ((REX.Manager.ModulesForm)form).Accept.PerformClick());

            Assert.Equal(Result.Succeeded, Run(new REX.AREXRevitMngr.Modifier(), 10));

            // Selecting only element 10 yields ids 10 and 11, every element carrying the same
            // module key, with run context Modify.
            Assert.Equal("RevitTestModule|1|Modify|10,11", File.ReadAllText(created));
        }

        [Fact]
        public void RemoverDeletesTheElementsOfTheChosenModule()
        {
            OnDialog(form => ((REX.Manager.ModulesForm)form).Accept.PerformClick());

            // Only 11 is selected, yet 10 goes too because both carry RevitTestModule, while 12 of
            // OtherModule and the unmarked 1 and 13 stay.
            Assert.Equal(Result.Succeeded, Run(new REX.AREXRevitMngr.Remover(), 11));

            List<string> left = System.Xml.Linq.XDocument.Load(document).Descendants("Element").Select(e => (string)e.Attribute("id")).ToList();
            Assert.Equal(new[] { "1", "12", "13" }, left);
        }

        [Fact]
        public void RemoverReportsASelectionWithoutGeneratedElements()
        {
            string caption = null;
            // Counts the log lines already present, or zero without a log, so the check below
            // looks only at lines this run appended.
            int logged = File.Exists(REXLogger.FileName) ? File.ReadAllLines(REXLogger.FileName).Length : 0;
            OnDialog(form =>
            {
                // Records the caption, then closes the message box instead of clicking a button.
                caption = form.Text;
                form.Close();
            });

            Assert.Equal(Result.Succeeded, Run(new REX.AREXRevitMngr.Remover(), 13));

            Assert.Equal("Extensions", caption);
            Assert.Contains(File.ReadAllLines(REXLogger.FileName).Skip(logged), line => line.EndsWith("The selection holds no elements generated by an extension."));
            // All five elements as written remain: nothing was removed.
            Assert.Equal(5, System.Xml.Linq.XDocument.Load(document).Descendants("Element").Count());
        }
    }
}
