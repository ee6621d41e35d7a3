/*
 * Drives the DM2008 members definition module on its own sample model. Bars get DM2008 roles on
 * page L1, groups are chosen on page L2, and the report is read from page L3. Each bar's role is
 * read back from the SteelElementType parameter of the NTC2008 schema. Most tests start the module
 * inside the host's window through Start. The two close tests run it through the loader's Run
 * instead, which doesn't return while the module is open, so a WinForms Timer polls for the
 * module's visible window and does the user's part from the message loop. Add bundles the five
 * steps that tag bars from a selection text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using Autodesk.REX.Loader;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The DM2008 steel members definition module (part 055) as the analysis host starts it, on the sample
    /// model stubs/RobotOM/samples/dm2008-members-definition.xml: MRF columns 1 and 2 already tagged, beams
    /// 5 to 9 (IPE 300, 8 is the eccentric link), tube bracings 10 and 11 (group "Bracings"), the concrete
    /// column 14 and the secondary beam 15.
    /// </summary>
    public class MembersDefinitionTests : ModuleHost
    {
        private Integrator Loader()
        {
            // A new loader on the definition sample is built on each call; Start and both Run
            // tests go through it.
            return Loader(Sample("dm2008-members-definition.xml"));
        }

        /// <summary>Starts the module in the host's window (control mode).</summary>
        private void Start()
        {
            // The shown extension is kept in the inherited extension field; the Run tests set that
            // field from the window instead.
            extension = Show(Loader().Extension("DM2008SteelMembersDefinition", ""));
        }

        private static string Report()
        {
            return Report("DM2008SteelMembersDefinition");
        }

        /// <summary>The DM2008 role stored for the bar in the model's NTC2008 schema ("" when none).</summary>
        private string Role(int Bar)
        {
            string Value;
            // The parameter comes through the out argument.
            robot.Project.Structure.ExtParams.Schemas.GetByName("NTC2008").GetParam(robot.Project.Structure.Bars.Get(Bar).UniqueId, "SteelElementType", out Value);
            // Null becomes "", so a bar without a stored role reads as "" (bar 3, 14 and 15
            // below).
            return Value ?? "";
        }

        /// <summary>Adds the bars of the selection text with the role at the given frame and member positions of the page's lists.</summary>
        private void Add(Control Members, int Frame, int Member, string Bars)
        {
            // Frame and Member are list positions, not role names: Add(..., 0, 0, ...) picks the
            // first frame type and its first member type, the concentric bracings and X bracing
            // used in the later tests.
            Find<ComboBox>(Members, "comboBoxDM2008FrameType").SelectedIndex = Frame;
            Find<ComboBox>(Members, "comboBoxDM2008ElementType").SelectedIndex = Member;
            // Bar selection mode makes the button take the bars from rexEditBoxSelection instead
            // of a section or a group.
            Find<RadioButton>(Members, "radioButtonBarSelection").Checked = true;
            Find<REXEditBox>(Members, "rexEditBoxSelection").Text = Bars;
            Find<Button>(Members, "buttonAdd").PerformClick();
        }

        [Fact]
        public void BarsPickedBySectionGroupOrListGetTheirRoleInTheModel()
        {
            Start();
            Control Members = Page("L1");
            DataGridView Grid = Find<DataGridView>(Members, "dataGridViewSteelMembers");
            // Bars 1 and 2 are already tagged in the sample, so the grid opens with just them.
            Assert.Equal(new[] { "1", "2" }, Grid.Rows.Cast<DataGridViewRow>().Select(Row => Row.Cells[0].Value.ToString()));

            // moment resisting frame (third list), primary beam: every IPE 300 bar
            Find<ComboBox>(Members, "comboBoxDM2008FrameType").SelectedIndex = 2;
            Find<ComboBox>(Members, "comboBoxDM2008ElementType").SelectedIndex = 1;
            // Section mode with IPE 300 picks every bar of that section at once: beams 5 to 9.
            Find<RadioButton>(Members, "radioButtonSection").Checked = true;
            Find<ComboBox>(Members, "comboBoxSections").SelectedItem = "IPE 300";
            Find<Button>(Members, "buttonAdd").PerformClick();
            // concentric bracings, X bracing: the bars of the group "Bracings"
            Find<ComboBox>(Members, "comboBoxDM2008FrameType").SelectedIndex = 0;
            Find<ComboBox>(Members, "comboBoxDM2008ElementType").SelectedIndex = 0;
            Find<RadioButton>(Members, "radioButtonGroupSelection").Checked = true;
            Find<ComboBox>(Members, "comboBoxGroups").SelectedItem = "Bracings";
            Find<Button>(Members, "buttonAdd").PerformClick();
            // eccentric bracings, horizontal link: bar 8 changes its role
            Find<ComboBox>(Members, "comboBoxDM2008FrameType").SelectedIndex = 1;
            Find<ComboBox>(Members, "comboBoxDM2008ElementType").SelectedIndex = 0;
            Find<RadioButton>(Members, "radioButtonBarSelection").Checked = true;
            Find<REXEditBox>(Members, "rexEditBoxSelection").Text = "8";
            // Bar 8 was added a step earlier as an IPE 300 primary beam, so Modify, not Add, gives
            // it the link role.
            Find<Button>(Members, "buttonModify").PerformClick();

            // Nine rows: columns 1 and 2, beams 5 to 9 and bracings 10 and 11; modified bar 8 is
            // still one row.
            Assert.Equal(9, Grid.Rows.Count);
            Assert.Equal("MRF_COLUMN", Role(1));
            Assert.Equal("MRF_PRIMARY_BEAM", Role(5));
            Assert.Equal("MRF_PRIMARY_BEAM", Role(9));
            Assert.Equal("ECCENTRIC_BRACINGS_HORIZONTAL_LINKS", Role(8));
            Assert.Equal("X_CONCENTRIC_BRACINGS", Role(10));
            Assert.Equal("X_CONCENTRIC_BRACINGS", Role(11));
            // Bar 3 was in no selection, so it has no role.
            Assert.Equal("", Role(3));
        }

        [Fact]
        public void BarsNotSteelSecondaryOrAlreadyDefinedAreRefusedWithTheirReasons()
        {
            Start();
            Control Members = Page("L1");

            // The text of the message box shown while the add runs is captured, and it lists each
            // refused bar under its reason.
            string Message = MessageDuring(() => Add(Members, 0, 0, "1 14 15"));

            Assert.Contains("Secondary elements: 15", Message);
            Assert.Contains("Elements already present: 1", Message);
            Assert.Contains("Elements not in steel: 14", Message);
            // None of the refused bars changed: bar 1 keeps its earlier role, and 14 and 15 stay
            // without one.
            Assert.Equal("MRF_COLUMN", Role(1));
            Assert.Equal("", Role(14));
            Assert.Equal("", Role(15));
        }

        [Fact]
        public void OkMakesAColouredGroupPerChosenRoleAndSwitchesOffTheChosenBraces()
        {
            // As the start runs it: the module's own window, closed from its File menu.
            bool Closed = false;
            // Run doesn't return while the module is open, so the timer's ticks, run by the
            // message loop, do the user's part every 300 ms.
            using (Timer Timer = new Timer { Interval = 300 })
            {
                Timer.Tick += (sender, e) =>
                {
                    REXExtensionForm Window = Application.OpenForms.OfType<REXExtensionForm>().FirstOrDefault(F => F.Visible);
                    // Ticks before the module's window is visible just return, and the timer keeps
                    // firing.
                    if (Window == null)
                        return;
                    // The timer is stopped first, so no further tick enters while this one is
                    // still running.
                    Timer.Stop();
                    // The window's own extension replaces the field, so the page helpers act on
                    // the module this run opened.
                    extension = Window.ThisExtension;
                    Add(Page("L1"), 0, 0, "10 11");
                    Control Groups = Page("L2");
                    Find<CheckBox>(Groups, "checkBoxMRFColumns").Checked = true;
                    Find<CheckBox>(Groups, "checkBoxXConcentricBracings").Checked = true;
                    Find<CheckBox>(Groups, "checkBoxInactiveXBracings").Checked = true;
                    // No V concentric bracing was tagged, and its check must be disabled.
                    Assert.False(Find<CheckBox>(Groups, "checkBoxVConcentricBracings").Enabled);
                    Find<CheckBox>(Groups, "checkBoxMRFColumns").Focus();
                    FileCommand("ToolStripMenuItemClose").PerformClick();
                    // The outcome is only recorded here; it is asserted after Run returns.
                    Closed = !Window.Visible;
                };
                Timer.Start();
                // Run must return 0 once the window has closed.
                Assert.Equal(0, Loader().Run("DM2008SteelMembersDefinition", ""));
            }
            Assert.True(Closed);

            RobotGroupServer Server = robot.Project.Structure.Groups;
            // Groups are looked up by name; Find gives the number that Get needs.
            RobotGroup Columns = Server.Get(IRobotObjectType.I_OT_BAR, Server.Find(IRobotObjectType.I_OT_BAR, "MRF columns"));
            Assert.Equal("1 2", Columns.SelList);
            Assert.Equal(5, Columns.Color);
            RobotGroup Bracings = Server.Get(IRobotObjectType.I_OT_BAR, Server.Find(IRobotObjectType.I_OT_BAR, "CB X bracings"));
            Assert.Equal("10 11", Bracings.SelList);
            Assert.Equal(6, Bracings.Color);
            // Three bar groups: the sample's "Bracings" plus the two made on close.
            Assert.Equal(3, Server.GetCount(IRobotObjectType.I_OT_BAR));
            // The inactive X bracings check made bars 10 and 11 inactive, while MRF column 1 stays
            // active.
            Assert.True(robot.Project.Structure.Bars.Get(10).InactiveBar);
            Assert.True(robot.Project.Structure.Bars.Get(11).InactiveBar);
            Assert.False(robot.Project.Structure.Bars.Get(1).InactiveBar);
        }

        [Fact]
        public void FileCloseClosesWithOkAfterAMessageBox()
        {
            bool Closed = false;
            using (Timer Timer = new Timer { Interval = 300 })
            {
                Timer.Tick += (sender, e) =>
                {
                    REXExtensionForm Window = Application.OpenForms.OfType<REXExtensionForm>().FirstOrDefault(F => F.Visible);
                    if (Window == null)
                        return;
                    Timer.Stop();
                    extension = Window.ThisExtension;
                    // MRF columns are checked before the refusal, so the close has a group to
                    // make, which the last assertion looks for.
                    Find<CheckBox>(Page("L2"), "checkBoxMRFColumns").Checked = true;
                    Control Members = Page("L1");
                    Find<REXEditBox>(Members, "rexEditBoxSelection").Focus();
                    // the refusal's message box: the window is to get its focus back when it ends
                    Assert.Contains("Elements already present: 1", MessageDuring(() => Add(Members, 0, 0, "1 10")));
                    // Messages left pending after the message box are handled before Close runs.
                    Application.DoEvents();
                    FileCommand("ToolStripMenuItemClose").PerformClick();
                    Closed = !Window.Visible;
                    // A window that stayed open is disposed so Run can return; the test then fails
                    // on Closed instead of hanging.
                    if (!Closed)
                        Window.Dispose();
                };
                Timer.Start();
                Assert.Equal(0, Loader().Run("DM2008SteelMembersDefinition", ""));
            }
            Assert.True(Closed);
            // A group number above 0 shows the close kept the MRF columns choice made before the
            // message box.
            Assert.True(robot.Project.Structure.Groups.Find(IRobotObjectType.I_OT_BAR, "MRF columns") > 0);
        }

        [Fact]
        public void GroupNamesAreTextAndARolesInactiveMarkOutlastsADialog()
        {
            Start();
            Add(Page("L1"), 0, 0, "10 11");
            Control Groups = Page("L2");
            // Once bars 10 and 11 carry the X bracing role, the group name box for that role must
            // be in the OK state.
            Assert.Equal(REX.Controls.Common.EControlState.eOK, Find<REXEditBox>(Groups, "rexEditBoxGroupXConcentricBracings").ControlState);
            Find<CheckBox>(Groups, "checkBoxInactiveXBracings").Checked = true;

            // a modal dialog disables the window's controls while it shows
            MessageDuring(() => MessageBox.Show("Dialog"));

            // The check must still be set after the dialog has ended and the controls are enabled
            // again.
            Assert.True(Find<CheckBox>(Groups, "checkBoxInactiveXBracings").Checked);
        }

        [Fact]
        public void TheReportListsTheRolesWithTheirGroupColoursAndIsSavedWhereTheUserChooses()
        {
            Start();
            Add(Page("L1"), 0, 0, "10 11");
            Find<CheckBox>(Page("L2"), "checkBoxXConcentricBracings").Checked = true;
            Page("L3");

            // After page L3 is shown, the report lists the X bracing role with bars 10 and 11, the
            // clause (7.5.5), MRF columns 1 and 2, and an image for a group colour.
            string Text = Report();
            Assert.Contains("X diagonal concentric bracing", Text);
            Assert.Contains("10 11", Text);
            Assert.Contains("(7.5.5)", Text);
            Assert.Contains("1 2", Text);
            Assert.Contains("<img", Text);

            string Saved = Path.Combine(Path.GetTempPath(), "members-" + Guid.NewGuid().ToString("N") + ".mht");
            Assert.True(SaveAs(Saved, () => FileCommand("ToolStripMenuItemSaveAs").PerformClick()));
            // The saved file must equal the report text exactly.
            Assert.Equal(Report(), File.ReadAllText(Saved));
            File.Delete(Saved);
        }

        [Fact]
        public void PrintHandsTheReportToTheBrowsersPrintDialog()
        {
            Start();
            Page("L3");

            // Mono's web browser has no engine and no print dialog: reaching it is as far as printing goes here.
            Assert.Throws<NotImplementedException>(() => FileCommand("ToolStripMenuItemPrint").PerformClick());
        }
    }
}
