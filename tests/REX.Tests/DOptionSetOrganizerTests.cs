/*
 * Builds a temporary folder with a templates file, an options file, two 16x16 bitmaps and a
 * resource script that maps image ids 101 and 102 to them. The tests then drive the organizer
 * through Init, Create, Show and its dialogs. They check the item list, the tree rows, the exact
 * sequence of callback calls and what gets written back to the templates file. The helpers read
 * private fields by reflection, and they answer modal forms with a polling timer because the call
 * that opens such a form blocks until it closes. Open must run before any tree helper, since Tree
 * reads the manager that Open brings up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Common.DOptionSetOrganizer;
using Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs;
using Microsoft.Win32;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// Drives the organizer as the native host does (Init, Create, Show, GetItems, the callback sink) and as the user
    /// does (the dialog's buttons and check cells, the templates dialog, the questions it asks), on option files and a
    /// bitmap module made in a temporary folder. The dialog's registry key is saved and put back around each test.
    /// </summary>
    public class DOptionSetOrganizerTests : IDisposable
    {
        /// <summary>
        /// The whole key is deleted after each test and then rebuilt from savedKey, so a key that
        /// did not exist before the test is left absent.
        /// </summary>
        private const string DialogKey = @"Software\Autodesk\Structural\RSAComponents\40.0\DOptionSetOrganizer";

        /// <summary>
        /// The {0} slot is the header version. Two options carry image ids that match bitmaps.rc
        /// and Loads carries none. The Labels configuration group has defaults of true and false,
        /// which the Init test expects as the starting On states.
        /// </summary>
        private const string OptionsXml =
            "<ROXML version='1.0'><header><contents type='configuration' version='{0}' /></header><data>" +
            "<options><item name='Nodes' image='101' /><item name='Bars' image='102' /><item name='Loads' /></options>" +
            "<itemGroups><itemGroup name='Labels'><item name='Node numbers' default='true' />" +
            "<item name='Bar numbers' default='false' /></itemGroup></itemGroups></data></ROXML>";

        /// <summary>
        /// The {0} slot is the version and {1} is the Standard template's group name, so the merge
        /// test can tell a shipped file from the local one. Standard is read-only and Mine is
        /// active, which is why the dialog opens on Mine.
        /// </summary>
        private const string TemplatesXml =
            "<ROXML version='1.0'><header><contents type='configuration' version='{0}' /></header><data>" +
            "<template name='Standard' readOnly='true'><options><item name='Nodes' /></options>" +
            "<group name='{1}'><item name='Nodes' /><item name='Bars' /><item name='Labels' /></group></template>" +
            "<template name='Mine'><options><item name='Bars' /></options>" +
            "<group name='All'><item name='Nodes' /><item name='Bars' /><item name='Loads' /></group></template>" +
            "<activeTemplate name='Mine' /></data></ROXML>";

        /// <summary>
        /// The Guid suffix gives each test instance its own folder, so files from other tests or
        /// earlier runs never collide.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DOptionSetOrganizerTests" + Guid.NewGuid().ToString("N"));
        private readonly string fileDft, fileUsr;
        /// <summary>
        /// Holds the key's values as they were before the test, and stays empty when the key did
        /// not exist.
        /// </summary>
        private readonly Dictionary<string, object> savedKey = new Dictionary<string, object>();
        private readonly Form hostWindow = new Form();
        private readonly Sink sink = new Sink();
        private readonly DOptionSetOrganizerExtension organizer = new DOptionSetOrganizerExtension();

        public DOptionSetOrganizerTests()
        {
            Directory.CreateDirectory(folder);
            fileDft = Path.Combine(folder, "Templates.xml");
            fileUsr = Path.Combine(folder, "Options.xml");
            // Both local files carry version 1.0; the merge test gets its different version by
            // pointing Init at a 2.0 options file instead.
            File.WriteAllText(fileDft, string.Format(TemplatesXml, "1.0", "Structure"));
            File.WriteAllText(fileUsr, string.Format(OptionsXml, "1.0"));
            SaveBitmap("nodes.bmp", Color.Red);
            SaveBitmap("bars.bmp", Color.Blue);
            // Each line ties an image id to a bitmap file, so Nodes (101) is drawn red and Bars
            // (102) blue.
            File.WriteAllText(Path.Combine(folder, "bitmaps.rc"), "101 BITMAP \"nodes.bmp\"\n102 BITMAP \"bars.bmp\"\n");

            // Only the values stored directly on the key are saved; subkeys are not.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DialogKey))
            {
                if (key != null)
                    foreach (string name in key.GetValueNames())
                        savedKey[name] = key.GetValue(name);
            }
            // Makes sure the host window has a handle before the tests pass it to Create.
            hostWindow.CreateControl();
            // The organizer releases its callback as a COM object when collected; this sink is a managed object.
            GC.SuppressFinalize(organizer);
            organizer.SetCallback(sink);
            // The bitmap module is the resource script written above, so the organizer resolves
            // image ids from the temporary folder.
            organizer.SetBmbDllFilNm(Path.Combine(folder, "bitmaps.rc"));
        }

        public void Dispose()
        {
            // Closes the organizer first and only then deletes the folder that holds its files.
            organizer.Close();
            hostWindow.Dispose();
            Directory.Delete(folder, true);
            // With false as the second argument, DeleteSubKeyTree does not throw when the key is
            // absent.
            Registry.CurrentUser.DeleteSubKeyTree(DialogKey, false);
            if (savedKey.Count > 0)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(DialogKey))
                {
                    foreach (KeyValuePair<string, object> value in savedKey)
                        key.SetValue(value.Key, value.Value);
                }
            }
        }

        /// <summary>
        /// Records every callback as a string in Calls, and the tests compare these against exact
        /// sequences. Apply reads the organizer's current items and records the names of the
        /// checked ones, for example "Apply Loads,Node numbers". HookItem records the item name
        /// with " (last)" appended when the flag is set, and always returns false.
        /// </summary>
        private class Sink : IOptionSetOrganizerCallBack
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Has to be set before Apply can run. Open sets it, and a test that skips Open sets it
            /// itself.
            /// </summary>
            public DOptionSetOrganizerExtension Organizer;

            public bool Apply()
            {
                ICheckedArray items = Organizer.GetItems();
                Calls.Add("Apply " + string.Join(",", Enumerable.Range(0, (int)items.ItemsCount)
                    .Select(i => items.ItemByIdx(i)).Where(item => item.On).Select(item => item.ItemName)));
                return true;
            }

            public void OnClosed() { Calls.Add("OnClosed"); }
            public void OnClosing() { Calls.Add("OnClosing"); }

            public bool HookItem(string item, bool last)
            {
                Calls.Add(item + (last ? " (last)" : ""));
                return false;
            }
        }

        private void SaveBitmap(string name, Color color)
        {
            // Fills all 16x16 pixels with one color, so sampling the centre pixel (8, 8)
            // identifies which bitmap a row received.
            using (Bitmap bitmap = new Bitmap(16, 16))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(Path.Combine(folder, name), ImageFormat.Bmp);
            }
        }

        private static T Field<T>(object owner, string name)
        {
            // Walks up the base types because GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            // The exception names the runtime type, not the type in which the search ended.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls a protected Control handler such as OnKeyPress by name, as if the event had
            // really happened.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Answers the next modal form of that type (MessageBoxForm for a message box) once it shows.</summary>
        private static void Answer(string formType, Action<Form> answer)
        {
            // This is a WinForms timer, so its ticks run on the UI thread inside the modal form's
            // own message loop. It must therefore be started before the call that opens that form.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
                if (form == null)
                    return;
                // Stops and disposes the timer before answering, so each call to Answer handles
                // only one form.
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>Runs the action and returns the text of the message box it shows, answered with the button.</summary>
        private static string MessageOf(Action action, DialogResult button = DialogResult.OK)
        {
            // Stays null if no message box appears during the action.
            string text = null;
            Answer("MessageBoxForm", box =>
            {
                text = Field<string>(box, "msgbox_text");
                // Setting DialogResult closes the modal box and lets the action return.
                box.DialogResult = button;
            });
            action();
            return text;
        }

        /// <summary>The host's start: Init, the options it shows now, Create in its window, Show.</summary>
        private DOptionSetOrganizerExtensionDlg Open(params string[] shown)
        {
            sink.Organizer = organizer;
            // Passes 0 as the first argument to Init.
            Assert.True(organizer.Init(0, fileDft, fileUsr));
            // The options are checked before Create, so the tree is built with them already on;
            // Open("Bars") shows only Bars checked.
            foreach (string name in shown)
                organizer.GetItems().ItemByNam(name).On = true;
            organizer.Create(hostWindow.Handle.ToInt32());
            organizer.Show();
            return organizer.newForm;
        }

        /// <summary>
        /// Reads the manager's private tree afresh on every use, so it only works after Open.
        /// </summary>
        private OrganizerTreeSer Tree => Field<OrganizerTreeSer>(organizer.menag, "tree");

        /// <summary>
        /// First throws when no row has that name, which makes a test fail on a missing row.
        /// </summary>
        private int Row(string name) => Enumerable.Range(0, Tree.size).First(i => Tree.GetName(i) == name);

        /// <summary>The user's click on the check cell of a tree row.</summary>
        private void ClickCheck(DOptionSetOrganizerExtensionDlg dialog, string name)
        {
            // The test places the check cell at column GetMaxDep() + 2. It invokes
            // OnCellContentClick directly, because setting the cell value would not raise the
            // click.
            DataGridView grid = Field<DataGridView>(dialog, "dataGridViewItems");
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(Tree.GetMaxDep() + 2, Row(name)) });
        }

        private static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        private DUserDlg OpenTemplates(DOptionSetOrganizerExtensionDlg dialog)
        {
            // The Load button opens the templates dialog, which the manager keeps in its chechDlg
            // field.
            dialog.buttonLoad.PerformClick();
            return Field<DUserDlg>(organizer.menag, "chechDlg");
        }

        private XElement SavedTemplate(string name) =>
            XDocument.Load(fileDft).Descendants("template").FirstOrDefault(t => (string)t.Attribute("name") == name);

        // --- the jobs ---

        [Fact]
        public void InitReadsBothFilesAndGetItemsGivesTheActiveTemplatesOptions()
        {
            Assert.True(organizer.Init(0, fileDft, fileUsr));

            ICheckedArray items = organizer.GetItems();

            // The plain options come first, then each group's name followed by its items.
            Assert.Equal(new[] { "Nodes", "Bars", "Loads", "Labels", "Node numbers", "Bar numbers" },
                Enumerable.Range(0, (int)items.ItemsCount).Select(i => items.ItemByIdx(i).ItemName));
            // Items of a configuration group start at their default.
            Assert.True(items.ItemByNam("Node numbers").On);
            Assert.False(items.ItemByNam("Bar numbers").On);
        }

        [Fact]
        public void ShowEmbedsTheGroupsAndTheCheckableTreeWithTheHostsIcons()
        {
            // Mine is active, so the tree shows its group All with three rows. Loads has no image
            // attribute and therefore gets Null_bmp.
            DOptionSetOrganizerExtensionDlg dialog = Open("Bars");

            Assert.Same(hostWindow, organizer.win32);
            Assert.Equal("Mine", dialog.comboBoxTemplate.Text);
            Assert.Equal(new[] { "All" }, dialog.listBoxGroups.Items.Cast<object>().Select(o => o.ToString()));
            Assert.Equal(new[] { "Nodes", "Bars", "Loads" }, Enumerable.Range(0, Tree.size).Select(Tree.GetName));
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckTrue, Tree.GetValue(Row("Bars")));
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckFalse, Tree.GetValue(Row("Nodes")));
            Assert.Equal(Color.Red.ToArgb(), Tree.GetBitmap(Row("Nodes")).GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), Tree.GetBitmap(Row("Bars")).GetPixel(8, 8).ToArgb());
            Assert.Same(Tree.Null_bmp, Tree.GetBitmap(Row("Loads")));
            Assert.True(Field<DataGridView>(dialog, "dataGridViewItems").Columns["ColumnIcon"].Visible);
        }

        [Fact]
        public void ACheckedOptionIsHookedAndApplyAndOkReportTheChosenTemplateThroughTheCallback()
        {
            DOptionSetOrganizerExtensionDlg dialog = Open();

            // Order traced: the click hooks "Loads (last)". Apply reports Loads together with Node
            // numbers, which is on by default. Switching to Standard makes OK apply Standard's
            // only option, Nodes, and then come OnClosing and OnClosed.
            ClickCheck(dialog, "Loads");
            dialog.buttonApply.PerformClick();
            dialog.comboBoxTemplate.SelectedIndex = 0;
            dialog.buttonOK.PerformClick();

            Assert.Equal(new[] { "Loads (last)", "Apply Loads,Node numbers", "Apply Nodes", "OnClosing", "OnClosed" }, sink.Calls);
            Assert.Null(organizer.newForm);
            // Closing with OK writes the template chosen in the combo box as the active one.
            Assert.Equal("Standard", (string)XDocument.Load(fileDft).Descendants("activeTemplate").Single().Attribute("name"));
        }

        [Fact]
        public void TheTemplatesDialogMakesARenamedTemplateWithANewGroupAndSavesIt()
        {
            DOptionSetOrganizerExtensionDlg dialog = Open();
            DUserDlg templates = OpenTemplates(dialog);
            // The main dialog stays disabled while the templates dialog is open.
            Assert.False(dialog.Enabled);

            Click(templates, "buttonNew");
            ComboBox name = Field<ComboBox>(templates, "comboBoxTempl");
            // New proposes the name "Template 1".
            Assert.Equal("Template 1", name.Text);
            name.Text = "Beams view";
            // An Enter key press commits the typed name. The rename answer is set up only
            // afterwards, because the dialog it answers is opened by buttonNewGrp and names the
            // new group Beams.
            Raise(name, "OnKeyPress", new KeyPressEventArgs('\r'));
            Answer("DRename", rename =>
            {
                rename.Controls["textBoxName"].Text = "Beams";
                ((Button)rename.Controls["buttonOK"]).PerformClick();
            });
            Click(templates, "buttonNewGrp");
            templates.buttonSave.PerformClick();
            Click(templates, "buttonClose");

            Assert.True(dialog.Enabled);
            Assert.Equal("Beams view", dialog.comboBoxTemplate.Text);
            Assert.Equal(new[] { "All", "Beams" }, dialog.listBoxGroups.Items.Cast<object>().Select(o => o.ToString()));
            // The new template keeps Mine's group All and adds Beams, and Mine is still saved
            // beside it.
            Assert.Equal(new[] { "All", "Beams" }, SavedTemplate("Beams view").Elements("group").Select(g => (string)g.Attribute("name")));
            Assert.NotNull(SavedTemplate("Mine"));
        }

        [Fact]
        public void TheTemplatesDialogRenamesAndDeletesGroupsAndDeletesATemplateAfterAsking()
        {
            DOptionSetOrganizerExtensionDlg dialog = Open();
            DUserDlg templates = OpenTemplates(dialog);
            ListBox groups = Field<ListBox>(templates, "listBoxGrp");

            // Clears the selection before setting SelectedIndex, so exactly one group row is
            // selected.
            groups.ClearSelected();
            groups.SelectedIndex = 0;
            Answer("DRename", rename =>
            {
                rename.Controls["textBoxName"].Text = "Everything";
                ((Button)rename.Controls["buttonOK"]).PerformClick();
            });
            Click(templates, "buttonRenGrp");
            Assert.Equal("Everything", groups.Items[0].ToString());
            groups.ClearSelected();
            // Items in this list carry leading spaces, hence the Trim when looking for the Bars
            // item.
            groups.SelectedIndex = groups.Items.Cast<object>().ToList().FindIndex(o => o.ToString().Trim() == "Bars");
            Click(templates, "buttonDelGrp");
            templates.buttonSave.PerformClick();
            // The first group of Mine, now renamed, keeps Nodes and Loads once Bars is deleted.
            Assert.Equal(new[] { "Nodes", "Loads" },
                SavedTemplate("Mine").Element("group").Elements("item").Select(i => (string)i.Attribute("name")));

            // Yes confirms the deletion, and the question text is captured for the assertion
            // below.
            string question = MessageOf(() => Click(templates, "buttonDel"), DialogResult.Yes);
            templates.buttonSave.PerformClick();
            Click(templates, "buttonClose");

            Assert.Equal("Delete the template Mine", question);
            Assert.Null(SavedTemplate("Mine"));
            // Only Standard remains in the main dialog once the templates dialog closes.
            Assert.Equal(new[] { "Standard" }, dialog.comboBoxTemplate.Items.Cast<object>());
        }

        [Theory]
        [InlineData("opt1", "loadDefaultSettings")]
        [InlineData("opt2", "retrieveDefaultSettings")]
        [InlineData("opt3", "setDefaultSettings")]
        public void TheDefaultSettingsChoiceGoesToTheHost(string option, string hook)
        {
            DOptionSetOrganizerExtensionDlg dialog = Open();
            // Loads is turned on after Show, and only the option that loads the defaults writes it
            // into Mine's saved options.
            organizer.GetItems().ItemByNam("Loads").On = true;

            Answer("DefSettingsForm", choice =>
            {
                Field<RadioButton>(choice, option).Checked = true;
                choice.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
            });
            dialog.buttonDefSettings.PerformClick();

            // The chosen action reaches the host through HookItem under that name, with the last
            // flag off.
            Assert.Equal(new[] { hook }, sink.Calls);
            // Loading the defaults also saves the active template's options.
            Assert.Equal(option == "opt1", SavedTemplate("Mine").Element("options").Elements("item").Any(i => (string)i.Attribute("name") == "Loads"));
        }

        // --- the rules they rest on ---

        [Fact]
        public void InitRefusesAMissingFileWithItsMessageButTakesNoUserFile()
        {
            string missing = Path.Combine(folder, "missing.xml");
            bool result = true;

            // Either file missing makes Init show "<path> does not exist." and return false, but
            // an empty user file name is accepted.
            Assert.Equal(missing + " does not exist.", MessageOf(() => result = organizer.Init(0, missing, fileUsr)));
            Assert.False(result);
            Assert.Equal(missing + " does not exist.", MessageOf(() => result = organizer.Init(0, fileDft, missing)));
            Assert.False(result);
            Assert.True(organizer.Init(0, fileDft, ""));
        }

        [Fact]
        public void AConfigurationGroupRowFollowsItsItemsAndCheckingItRestoresTheirDefaults()
        {
            DOptionSetOrganizerExtensionDlg dialog = Open();
            // Index 0 is Standard, the template whose group contains Labels.
            dialog.comboBoxTemplate.SelectedIndex = 0;
            int labels = Row("Labels");
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckFalse, Tree.GetValue(labels));

            // Checking Labels puts Node numbers and Bar numbers back to their defaults, which
            // hooks both of them, the second one as last.
            ClickCheck(dialog, "Labels");
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckTrue, Tree.GetValue(Row("Node numbers")));
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckFalse, Tree.GetValue(Row("Bar numbers")));
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckTrue, Tree.GetValue(labels));

            ClickCheck(dialog, "Bar numbers");
            // Clicking Bar numbers away from its default leaves Labels in the in-between state.
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckInter, Tree.GetValue(labels));
            Assert.Equal(new[] { "Node numbers", "Bar numbers (last)", "Bar numbers (last)" }, sink.Calls);
        }

        [Fact]
        public void AConfigurationGroupItemTheHostFiltersOutGetsNoRow_AndSelectAllChecksTheOthers()
        {
            sink.Organizer = organizer;
            Assert.True(organizer.Init(0, fileDft, fileUsr));
            // Bar numbers is filtered before Create, so it gets no row. Loads has no row either,
            // because Standard's group does not list it.
            organizer.GetItems().ItemByNam("Bar numbers").Filter();
            organizer.Create(hostWindow.Handle.ToInt32());
            organizer.Show();
            organizer.newForm.comboBoxTemplate.SelectedIndex = 0;

            Assert.Equal(new[] { "Nodes", "Bars", "Labels", "Node numbers" }, Enumerable.Range(0, Tree.size).Select(Tree.GetName));
            // Select all checks every row that is still present.
            organizer.newForm.buttonAll.PerformClick();
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckTrue, Tree.GetValue(Row("Node numbers")));
            Assert.Equal(OrganizerTreeSer.CheckValue.CheckTrue, Tree.GetValue(Row("Bars")));
        }

        [Fact]
        public void ANewerOptionsFileMergesTheShippedReadOnlyTemplatesIntoTheTemplatesFile()
        {
            // The shipped Templates.xml sits beside the newer 2.0 options file; its Standard
            // template has a different group name so the merge shows up in the result.
            string shipped = Path.Combine(folder, "shipped");
            Directory.CreateDirectory(shipped);
            string options = Path.Combine(shipped, "Options.xml");
            File.WriteAllText(options, string.Format(OptionsXml, "2.0"));
            File.WriteAllText(Path.Combine(shipped, "Templates.xml"), string.Format(TemplatesXml, "2.0", "Shipped group"));

            Assert.True(organizer.Init(0, fileDft, options));
            // The assertions below read the local templates file only after GetItems has been
            // called.
            organizer.GetItems();

            XDocument merged = XDocument.Load(fileDft);
            Assert.Equal("2.0", (string)merged.Descendants("contents").Single().Attribute("version"));
            Assert.Equal("Shipped group", (string)SavedTemplate("Standard").Element("group").Attribute("name"));
            // Mine appears once after the merge, so templates that share a name are not
            // duplicated.
            Assert.Equal(1, merged.Descendants("template").Count(t => (string)t.Attribute("name") == "Mine"));
        }
    }
}
