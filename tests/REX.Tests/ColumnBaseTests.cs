using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The column base editor (part 022) as the analysis host starts it on the sample model, whose current joint 1 is
    /// a fixed base of column bar 1 (HEA 300): a 500 x 450 x 25 mm plate (the page shows mm, the joint holds m), simple stiffeners, 2 x 2 anchor bolts M24,
    /// no shear key; the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class ColumnBaseTests : ModuleHost
    {
        private readonly string temp = Path.Combine(Path.GetTempPath(), "column-base-" + Guid.NewGuid().ToString("N"));

        public ColumnBaseTests()
        {
            // Each test starts with the editor open on the sample model's current joint.
            extension = Start(Sample("column-base-model.xml"));
        }

        /// <summary>Opens a model in the host and starts the editor on its current joint, as the host does.</summary>
        private REXExtension Start(string Model)
        {
            // The controls are cleared so that a second Start in one test leaves no pages of the
            // earlier editor to be found.
            host.Controls.Clear();
            return Start("DSteelConnColumnB", Model);
        }

        /// <summary>
        /// A copy of the sample in the temp folder to the steel joints code of the number given, its joint pinned or
        /// fixed, with angles for a pinned base (L 100x10, 200 mm long, 2 bolts M20 8.8, 50 mm from the edge, 100 mm apart).
        /// </summary>
        private string Model(int CodeNumber, bool Pinned)
        {
            XDocument Model = XDocument.Load(Sample("column-base-model.xml"));
            XElement Joints = Model.Root.Element("joints");
            // The code number decides which code's parameters the CodeParams page shows, and the
            // CM66 and PN90 test relies on it.
            Joints.SetAttributeValue("codeNumber", CodeNumber);
            XElement Joint = Joints.Element("joint");
            // The sample must hold a BaseType value, or First throws.
            Joint.Elements("value").First(v => (string)v.Attribute("name") == "BaseType").SetAttributeValue("value", Pinned ? "I_JCBT_PINNED" : "I_JCBT_FIXED");
            // Lengths are in m, as the joint stores them, so 0.2 m shows as 200 mm on the page.
            string[][] Angles =
            {
                new[] { "Pinned.Complement", "2" }, new[] { "Pinned.Square.Profile.Section", "L 100x10" },
                new[] { "Pinned.Square.Profile.Material", "S235" }, new[] { "Pinned.Square.Length", "0.2" },
                new[] { "Pinned.Square.BoltsNumber", "2" }, new[] { "Pinned.Square.BoltsClassName", "8.8" },
                new[] { "Pinned.Square.BoltsDiameterName", "M20" }, new[] { "Pinned.Square.BoltsEdgeDistance", "0.05" },
                new[] { "Pinned.Square.BoltsSpacing", "0.1" },
            };
            foreach (string[] Value in Angles)
                Joint.Add(new XElement("value", new XAttribute("name", Value[0]), new XAttribute("value", Value[1])));
            Directory.CreateDirectory(temp);
            // The code number in the file name keeps the two models of one test apart.
            string Path_ = Path.Combine(temp, "model-" + CodeNumber + ".xml");
            Model.Save(Path_);
            return Path_;
        }

        public override void Dispose()
        {
            base.Dispose();
            // The folder exists only if Model was called.
            if (Directory.Exists(temp))
                Directory.Delete(temp, true);
        }

        private RJointColumnBase Joint(int Number) => (RJointColumnBase)robot.Project.Connections.Get(Number);

        [Fact]
        public void OpensOnTheColumnBaseAndShowsItsValues()
        {
            Control Plate = Find<Control>(Page("Plates"), "UsrCtrlDownPlate", true);
            // The page shows 500 mm for the joint's 0.5 m plate length.
            Assert.Equal(500, Find<REXEditBox>(Plate, "lpEditBox", true).GetValue(), 6);
            Assert.Equal(25, Find<REXEditBox>(Plate, "tpEditBox", true).GetValue(), 6);

            Control Anchorage = Page("Anchorage");
            Assert.Equal(2, Find<REXEditBox>(Anchorage, "nVEditBox", true).GetValue(), 6);
            Assert.Equal(0.6, Find<REXEditBox>(Anchorage, "L2EditBox", true).GetValue(), 6);
            Assert.Equal("M24", Find<ComboBox>(Anchorage, "DiameterComboBox", true).Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJoint()
        {
            Control Plate = Find<Control>(Page("Plates"), "UsrCtrlDownPlate", true);
            Type(Find<REXEditBox>(Plate, "tpEditBox", true), "30");
            Run();

            RJointColumnBase Stored = Joint(1);
            // The 30 mm typed is stored as 0.03 m, and the other values stay as in the sample.
            Assert.Equal(0.03, Stored.Plate.Thick, 6);
            Assert.Equal(0.5, Stored.Plate.Length, 6);
            Assert.Equal(2, Stored.Anchors.Rows);
            Assert.Equal("M24", Stored.Anchors.DiameterName);
        }

        [Fact]
        public void TheAnchorSpacingsAreShownAndAChangeIsWrittenBack()
        {
            Control Anchorage = Page("Anchorage");
            REXEditBox Horizontal = Find<REXEditBox>(Anchorage, "eHEditBox", true);
            // Spacings show in m, unlike the plate page, and are read as an array of values.
            Assert.Equal(new[] { 0.35 }, Horizontal.GetComplexDoubleValue());
            Assert.Equal(new[] { 0.3 }, Find<REXEditBox>(Anchorage, "eVEditBox", true).GetComplexDoubleValue());

            Type(Horizontal, "1");
            Run();
            Assert.Equal(1, Joint(1).Anchors.SpacingH, 6);
            Assert.Equal(0.3, Joint(1).Anchors.SpacingV, 6);
        }

        [Fact]
        public void AnEmptiedSpacingWithALetterGivesWayOnLeaveAndKeepsItsValue()
        {
            REXEditBox Horizontal = Find<REXEditBox>(Page("Anchorage"), "eHEditBox", true);
            string Shown = Horizontal.Text;
            // The focus handlers are called directly, with the text emptied and then a letter
            // typed between them.
            Invoke(Horizontal, "OnEnter");
            ((TextBox)Horizontal).Text = "";
            ((TextBox)Horizontal).Text = "a";
            Invoke(Horizontal, "OnLeave");

            // On leave, the bad text gives way to the text shown before entry.
            Assert.Equal(Shown, Horizontal.Text);
            Run();
            Assert.Equal(0.35, Joint(1).Anchors.SpacingH, 6);
        }

        [Fact]
        public void TheWasherAndTheAnchorTypeAreShownAndKeptThroughRunAndRefresh()
        {
            Control Anchorage = Page("Anchorage");
            REXEditBox Length = Find<REXEditBox>(Anchorage, "lppEditBox", true);
            Assert.Equal(0.07, Length.GetValue(), 6);
            Assert.Equal(0.008, Find<REXEditBox>(Anchorage, "tppEditBox", true).GetValue(), 6);
            ComboBox Kind = Find<ComboBox>(Anchorage, "TypeComboBoxImage", true);
            Assert.Equal(4, Kind.SelectedIndex);

            Type(Length, "0.08");
            Kind.SelectedIndex = 0;
            Run();
            // Refresh reloads the pages from the joint, so the values still shown below were
            // written and read back.
            Command(REXCommandType.OvOther, "RASS:Refresh");
            Assert.Equal(0.08, Joint(1).Anchors.Washer.Length, 6);
            Assert.Equal(0.08, Length.GetValue(), 6);
            Assert.Equal(0, Kind.SelectedIndex);
        }

        [Fact]
        public void TheAnchorageSpacingsCanBeScrolledTo()
        {
            ScrollableControl Anchorage = (ScrollableControl)Page("Anchorage");
            Control Spaces = Find<Control>(Anchorage, "SpacesGroupBox", true);
            // Before scrolling, the group lies below the visible area.
            Assert.True(Spaces.Bottom > Anchorage.ClientSize.Height);
            Anchorage.ScrollControlIntoView(Spaces);
            // After scrolling, its top is in view with at least 20 pixels to spare.
            Assert.InRange(Spaces.Top, 0, Anchorage.ClientSize.Height - 20);
        }

        [Fact]
        public void TheGroutStrengthIsShownOnTheEC3PageAndAChangeIsWrittenBack()
        {
            REXEditBox Strength = Find<REXEditBox>(Page("CodeParams"), "fckgEditBox", true);
            Assert.Equal(20, Strength.GetValue(), 6);

            Type(Strength, "30");
            Run();
            // The 30 typed is stored as 3e7, a factor of 1e6. The friction coefficient keeps its
            // sample value.
            Assert.Equal(3e7, Joint(1).CharactResist, 6);
            Assert.Equal(0.3, Joint(1).FrictionCoeff, 6);
        }

        [Fact]
        public void APlateThicknessOutOfRangeIsRefused()
        {
            REXEditBox Thick = Find<REXEditBox>(Find<Control>(Page("Plates"), "UsrCtrlDownPlate", true), "tpEditBox", true);
            Type(Thick, "-5");
            // The -5 is refused and the earlier 25 mm stays.
            Assert.Equal(25, Thick.GetValue(), 6);
        }
    
        [Fact]
        public void ABaseWithoutStiffenersHasNoStiffenerWeldAndIsWrittenSo()
        {
            Control Welds = Page("Welds");
            Assert.True(Find<REXEditBox>(Welds, "asEditBox", true).Enabled);

            Find<RadioButton>(Page("Column"), "NoneRadioButton", true).Checked = true;
            // DoEvents runs queued UI work before the checks.
            Application.DoEvents();
            Assert.False(Find<REXEditBox>(Welds, "asEditBox", true).Enabled);
            Assert.False(extension.Layout.GetItem("Stiffeners").Visible);

            Run();
            Assert.Equal(0, Joint(1).Stiffeners.Type);
            // The column weld keeps its 0.008 m when the stiffener weld goes.
            Assert.Equal(0.008, Joint(1).Welds.Column, 6);
        }

        [Fact]
        public void TheHostsRefreshReloadsTheJointIntoThePages()
        {
            RJointColumnBase Changed = Joint(1);
            Changed.Plate.Thick = 0.04;
            // The joint is changed in the host directly, not through the pages.
            Changed.SetToRobot(robot.Project.Connections.GetInfo(1));

            REXCommand Com = new REXCommand(REXCommandType.OvOther, "RASS:Refresh");
            extension.Command(ref Com);
            Application.DoEvents();

            // The 0.04 m set in the host shows as 40 mm.
            Assert.Equal(40, Find<REXEditBox>(Find<Control>(Page("Plates"), "UsrCtrlDownPlate", true), "tpEditBox", true).GetValue(), 6);
        }

        [Fact]
        public void TheAnglesOfAPinnedBaseAreShownAndAChangeIsWrittenBack()
        {
            // The editor is restarted on a pinned base, whose angles Model adds.
            extension = Start(Model(515, true));
            Control Angles = Page("Angles");
            Assert.True(extension.Layout.GetItem("Angles").Visible);
            // The 0.2 m and 0.1 m from Model show as 200 and 100 mm.
            Assert.Equal(200, Find<REXEditBox>(Angles, "laEditBox", true).GetValue(), 6);
            Assert.Equal(100, Find<REXEditBox>(Angles, "pEditBox", true).GetValue(), 6);

            Type(Find<REXEditBox>(Angles, "laEditBox", true), "250");
            Run();

            RJointColumnSquare Stored = (RJointColumnSquare)Joint(1).Pinned.Square;
            // The 250 mm typed is stored as 0.25 m, and the untouched values stay as Model set
            // them.
            Assert.Equal(0.25, Stored.Length, 6);
            Assert.Equal(0.05, Stored.BoltsEdgeDistance, 6);
            Assert.Equal(2, Stored.BoltsNumber);
            Assert.Equal("L 100x10", Stored.Profile.Section);
            Assert.Equal(2, Joint(1).Pinned.Complement);
        }

        [Fact]
        public void TheAnglesBoltListsAreTheHostsBoltDatabaseAndAChosenDiameterIsWrittenBack()
        {
            extension = Start(Model(515, true));
            Control Angles = Page("Angles");
            ComboBox Diameter = Find<ComboBox>(Angles, "DiameterComboBox", true);
            ComboBox Grade = Find<ComboBox>(Angles, "GradeComboBox", true);
            // These lists come from the host's bolt database, not from the model.
            Assert.Equal(new[] { "M12", "M16", "M20", "M24" }, Diameter.Items.Cast<string>());
            Assert.Equal(new[] { "4.6", "5.6", "8.8", "10.9" }, Grade.Items.Cast<string>());
            Assert.Equal("M20", Diameter.SelectedItem);
            Assert.Equal("8.8", Grade.SelectedItem);

            Diameter.SelectedItem = "M16";
            Run();
            Assert.Equal("M16", ((RJointColumnSquare)Joint(1).Pinned.Square).BoltsDiameterName);
        }

        [Fact]
        public void TheCM66AndPN90CodeParametersAreStoredInTheJoint()
        {
            extension = Start(Model(515, true));
            Control CM66 = Page("CodeParams");
            Find<RadioButton>(CM66, "MethodBaelRadioButton", true).Checked = true;
            Find<RadioButton>(CM66, "CoeffKManualRadioButton", true).Checked = true;
            Type(Find<REXEditBox>(CM66, "KEditBox", true), "1.8");
            Run();
            Assert.Equal(1, Joint(1).CM66.PunchingMethod);
            Assert.Equal(2, Joint(1).CM66.CoeffKType);
            Assert.Equal(1.8, Joint(1).CM66.CoeffK, 6);

            // The editor is restarted on code 508 with a fixed base for the PN90 parameters.
            extension = Start(Model(508, false));
            Control PN90 = Page("CodeParams");
            Find<RadioButton>(PN90, "frezRadioButton", true).Checked = true;
            Find<RadioButton>(PN90, "PlasticRadioButton", true).Checked = true;
            Run();
            Assert.Equal(1, Joint(1).PN90.ColumnEndMilled);
            Assert.Equal(1, Joint(1).PN90.CalcModel);
        }

        [Fact]
        public void ADecimalSpacingIsTypedWithTheUsersSeparator()
        {
            Type(Find<REXEditBox>(Page("Anchorage"), "eHEditBox", true), "0.4");
            Run();
            Assert.Equal(0.4, Joint(1).Anchors.SpacingH, 6);
        }
    }
}
