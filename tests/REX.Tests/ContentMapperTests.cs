using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.REX.Framework;
using REX.Common;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;
using REX.ContentGenerator.Map;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The content mapper module (029) started by its BIM-host command on a document written here: rows mapped in its
    /// grid are applied to the saved document, a user map file saved and loaded gives the same map, the map saved to
    /// the global one comes back on its reload, the mapper refuses to close while an element is unmapped, and it maps
    /// a converter's family types (no document) too.
    /// </summary>
    public class ContentMapperTests : ModuleHost
    {
        private readonly string folder;
        private readonly string document;
        private readonly string globalMap = new REXContentMapper().GlobalMapPath;
        private readonly string globalKept;
        private Exception failure;

        public ContentMapperTests()
        {
            Host.Program.Register(REXConst.ENG_DedicatedVersionName);
            // the mapper is loaded through the process's first environment, which another test may have made for its own version
            typeof(REXEnvironment).GetProperty("Current").SetValue(null, new REXEnvironment(REXConst.ENG_DedicatedVersionName));
            folder = TempFolder();
            // the file dialogs open in the user's desktop folder when the last one they showed is gone: a user has one
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            document = Path.Combine(folder, "Structure.xml");
            File.WriteAllText(document, @"<Document title='Structure'><Elements>
  <Element id='1' class='ProjectInfo' category='OST_ProjectInformation' name='Project Information' />
  <Element id='3' class='Material' category='OST_Materials' name='S355' />
  <Element id='10' class='Family' category='OST_StructuralFraming' name='I-Beam' />
  <Element id='11' class='FamilySymbol' category='OST_StructuralFraming' name='IPE 300' host='10' />
  <Element id='12' class='FamilySymbol' category='OST_StructuralFraming' name='W12x26' host='10' />
</Elements></Document>");
            // the user's global map is the mapper's own file: kept and given back
            globalKept = File.Exists(globalMap) ? File.ReadAllText(globalMap) : null;
        }

        public override void Dispose()
        {
            if (globalKept != null)
                File.WriteAllText(globalMap, globalKept);
            else
                File.Delete(globalMap);
            base.Dispose();
        }

        /// <summary>
        /// Runs a step of a timer that drives a dialog: a failure is kept (Map throws it once the command returned) and
        /// closes every window, so no modal one is left waiting (nor an exception dialog shown).
        /// </summary>
        private void Guard(Action step)
        {
            try
            {
                step();
            }
            catch (Exception e)
            {
                failure = failure ?? e;
                CloseAll();
            }
        }

        private void CloseAll()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Reverse().Where(f => f != host).ToList())
                form.Close();
        }

        /// <summary>
        /// Runs the map owner's command (stubs/ContentMapperHost) on the document; once the module's window shows, the work is done in it (the page's
        /// extension set) and the window is closed with OK (or, where the work closes it, left to it).
        /// </summary>
        private Result Map(Action work, bool accept = true)
        {
            Result result = Result.Failed;
            failure = null;
            // nothing may wait for ever: after a minute every window is closed (again each second until all are)
            DateTime deadline = DateTime.Now.AddMinutes(1);
            using (Timer watchdog = new Timer { Interval = 1000 })
            using (Timer timer = new Timer { Interval = 200 })
            {
                watchdog.Tick += (sender, e) =>
                {
                    if (DateTime.Now < deadline)
                        return;
                    failure = failure ?? new TimeoutException("a window was left open: " + string.Join(", ", System.Windows.Forms.Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "' " + f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f))));
                    CloseAll();
                };
                watchdog.Start();
                timer.Tick += (sender, e) =>
                {
                    // shown once its pages are laid out
                    REXExtensionForm form = System.Windows.Forms.Application.OpenForms.OfType<REXExtensionForm>().FirstOrDefault(f => f.Visible && f.ThisExtension.Layout.Current != null);
                    if (form == null)
                        return;
                    timer.Stop();
                    extension = form.ThisExtension;
                    Guard(() =>
                    {
                        work();
                        if (accept)
                            MenuCommand("MenuItemOK").PerformClick();
                    });
                };
                timer.Start();
                string message = "";
                // the map's owner in the host (stubs/ContentMapperHost) runs the module on the document
                result = new ContentMapperHost.MapContentCommand().Execute(OpenDocument(document), ref message, new ElementSet());
            }
            if (failure != null)
                throw new Exception("the mapper's window failed", failure);
            if (active.Document.IsModified)
                active.Document.Save();
            return result;
        }

        /// <summary>An item of the File menu of the window's menu bar.</summary>
        private ToolStripItem MenuCommand(string name)
        {
            MenuStrip menu = (MenuStrip)extension.GetForm().Controls.Find("Menu", true)[0];
            return ((ToolStripDropDownItem)menu.Items["MenuItemFile"]).DropDownItems[name];
        }

        private DataGridView Grid(string page)
        {
            return Find<DataGridView>(Page(page), "dataGridView1");
        }

        private static string Dest(DataGridView grid, string source)
        {
            return Convert.ToString(grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == source).Cells[1].Value);
        }

        /// <summary>Clicks the row's database element and chooses the entry in the dialog it opens.</summary>
        private void Choose(DataGridView grid, string source, string entry)
        {
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == source).Index;
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "ContentDialog" && f.Visible);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    Guard(() =>
                    {
                        ListBox list = Find<ListBox>(dialog, "listEntries");
                        list.SelectedIndex = list.Items.IndexOf(entry);
                        Find<Button>(dialog, "buttonOK").PerformClick();
                    });
                };
                timer.Start();
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
            }
        }

        /// <summary>
        /// Runs the action and answers the file dialog it opens (Open or Save As) with the file name, once the dialog is
        /// filled: its file type box shows the filter, the file name box is the one left empty.
        /// </summary>
        private void AnswerFile(string title, string fileName, Action open)
        {
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                    if (dialog == null)
                        return;
                    List<ComboBox> boxes = dialog.Controls.OfType<ComboBox>().ToList();
                    if (boxes.Count(box => box.Text == "") != 1)
                        return;
                    timer.Stop();
                    Guard(() =>
                    {
                        boxes.Single(box => box.Text == "").Text = fileName;
                        dialog.Controls.OfType<Button>().First(button => button.Text == (title == "Open" ? "Open" : "Save")).PerformClick();
                    });
                };
                timer.Start();
                open();
            }
        }

        [Fact]
        public void MappedRowsAreAppliedToTheSavedDocument()
        {
            List<string> shown = null;
            Assert.Equal(Result.Succeeded, Map(() =>
            {
                DataGridView grid = Grid("DB");
                shown = Column(grid, 0);
                Choose(grid, "I-Beam:W12x26", "EURO: HEB 300");
            }));

            Assert.Equal(new[] { "I-Beam:IPE 300", "I-Beam:W12x26" }, shown);
            RVTFamilyConverter reader = new RVTFamilyConverter(OpenDocument(document), false) { DatabasesPath = Path.Combine(Root(), "bin", "modules", "DRevitContentMapper", "Data") };
            REXFamilyType beam = reader.GetFamily(active.Document.GetElement(new ElementId(12)), ECategoryType.Section);
            Assert.Equal("HEB 300", beam.Description.GetName());
            Assert.Equal("EURO", ((REXDBDescription)beam.Description).DBName);
            Assert.Equal("S355", reader.GetFamily(active.Document.GetElement(new ElementId(3)), ECategoryType.Material).Description.GetName());
            Assert.Equal(ECategoryType.SECTION, reader.GetCertifiedCategoryOfElement(active.Document.GetElement(new ElementId(11))));
        }

        [Fact]
        public void UserMapFileSavedAndLoadedGivesTheSameMap()
        {
            string file = Path.Combine(folder, "UserMap.xml");
            List<string> reloaded = null, loaded = null;
            Map(() =>
            {
                Choose(Grid("DB"), "I-Beam:W12x26", "EURO: HEB 300");
                AnswerFile("Save As", file, () => MenuCommand("MenuItemSaveAs").PerformClick());
                MenuCommand("MenuItemReloadGlobal").PerformClick();
                reloaded = Column(Grid("DB"), 1);
                AnswerFile("Open", file, () => MenuCommand("MenuItemOpen").PerformClick());
                loaded = Column(Grid("DB"), 1);
            });

            Assert.Equal(new[] { "IPE 300", "<not assigned>" }, reloaded);
            Assert.Equal(new[] { "IPE 300", "HEB 300" }, loaded);
            XElement map = XElement.Load(file);
            Assert.Contains(map.Elements("Map"), m => (string)m.Attribute("source") == "I-Beam:W12x26" && (string)m.Attribute("name") == "HEB 300" && (string)m.Attribute("db") == "EURO");
        }

        [Fact]
        public void MapSavedToTheGlobalMapComesBackOnItsReload()
        {
            File.Delete(globalMap);
            // closed without applying: the next start knows the map from the global one only
            Assert.Equal(Result.Cancelled, Map(() =>
            {
                Choose(Grid("DB"), "I-Beam:W12x26", "EURO: IPE 200");
                MenuCommand("MenuItemSaveToGlobal").PerformClick();
                extension.GetForm().Close();
            }, false));

            List<string> started = null, global = null;
            Map(() =>
            {
                started = Column(Grid("DB"), 1);
                Choose(Grid("DB"), "I-Beam:W12x26", "EURO: HEB 300");
                MenuCommand("MenuItemReloadGlobal").PerformClick();
                global = Column(Grid("DB"), 1);
                extension.GetForm().Close();
            }, false);
            Assert.Equal(new[] { "IPE 300", "IPE 200" }, started);
            Assert.Equal(new[] { "IPE 300", "IPE 200" }, global);
        }

        /// <summary>The owner asks for everything mapped: OK on an unmapped row is refused with the module's message.</summary>
        [Fact]
        public void UnmappedRowRefusesToCloseWithItsMessage()
        {
            string refused = null;
            Assert.Equal(Result.Cancelled, Map(() =>
            {
                refused = MessageDuring(() => MenuCommand("MenuItemOK").PerformClick());
                Assert.True(extension.GetForm().Visible);
                extension.GetForm().Close();
            }, false));

            Assert.Equal("Not all elements are mapped. Close anyway?", refused);
            Assert.DoesNotContain("Entity", File.ReadAllText(document));
        }

        /// <summary>A converter's family types (no document): the control the owner embeds maps them on Apply.</summary>
        [Fact]
        public void ConverterFamilyTypesAreMapped()
        {
            string message = "";
            REXContext context = (REXContext)new REXRevitContext().Get(REXConst.ENG_DedicatedVersionName, "Autodesk Revit " + REXConst.ENG_DedicatedVersionName,
                LanguageType.English_USA, OpenDocument(document), ref message, new ElementSet());
            REXFamilyConverter converter = new REXFamilyConverter { DatabasesPath = Path.Combine(Root(), "bin", "modules", "DRevitContentMapper", "Data") };
            REXContentMapDialogSettings settings = converter.ContentMapper.DialogSettings;
            settings.MaterialSettings.Visible = true;
            settings.MaterialSettings.Databases.Add("EUROCODE");
            REXFamilyType_Material named = new REXFamilyType_Material();
            named.Parameters.Description.NAME = "c25/30";
            REXFamilyType_Material unknown = new REXFamilyType_Material();
            unknown.Parameters.Description.NAME = "Concrete - Cast-in-Place";
            settings.MaterialSettings.Elements.AddRange(new object[] { named, unknown });

            Control control = (Control)converter.ContentMapper.CreateMapControl(ref context);
            Assert.NotNull(control);
            converter.ContentMapper.ApplyMapControl();
            converter.ContentMapper.CloseMapControl();

            REXFamilyType mapped = converter.ContentMapper.GetMapElement(named, ECategoryType.Material);
            Assert.Equal("C25/30", mapped.Description.GetName());
            Assert.Equal("EUROCODE", ((REXDBDescription)mapped.Description).DBName);
            Assert.Null(converter.ContentMapper.GetMapElement(unknown, ECategoryType.Material));
            Assert.Equal(new[] { "EUROCODE" }, settings.MaterialSettings.DatabasesResult);
        }
    }
}
