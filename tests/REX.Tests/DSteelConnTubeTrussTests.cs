using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The tubular truss node editor (part 045) as the analysis host starts it on the sample model, whose current
    /// joint 1 is a KT node at node 2: an RHS chord (bar 1, 1200 mm, eccentricity 20 mm), a post and two diagonals
    /// at 45 degrees to the chord, a horizontal bracket; the test works its pages as a user does and reads the joint back from
    /// the host.
    /// </summary>
    public class DSteelConnTubeTrussTests : ModuleHost
    {
        public DSteelConnTubeTrussTests()
        {
            extension = Start("DSteelConnTubeTruss", Sample("tube-truss-model.xml"));
        }

        private RJointTube Joint => (RJointTube)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            // a KT node: its diagonals have their page
            Assert.True(extension.Layout.GetItem("Diagonals").Visible);

            Control Geometry = Page("Geometry");
            Assert.Equal(20, Find<REXEditBox>(Geometry, "e0EditBox").GetValue(), 6);
            Assert.Equal(4, Find<REXEditBox>(Geometry, "aEditBox").GetValue(), 6);
            Assert.Equal("RHS 200x120x8", Find<Button>(Find<Control>(Geometry, "ChordUsrCtrlBar"), "sectionButton").Text);
            // the chord's and the post's widths from their sections
            Assert.Equal(120, Find<REXEditBox>(Find<Control>(Geometry, "ChordUsrCtrlBar"), "bfEditBox").GetValue(), 6);
            Assert.Equal(100, Find<REXEditBox>(Find<Control>(Geometry, "PostUsrCtrlBar"), "bfEditBox").GetValue(), 6);

            Control Diagonals = Page("Diagonals");
            Control Left = Find<Control>(Diagonals, "LeftUsrCtrlDiagonalBar");
            Assert.Equal(45, Find<REXEditBox>(Left, "alphaEditBox").GetValue(), 6);
            // the gap the chord (half its 200 mm height, 20 mm eccentricity, 10 mm bracket), the post (100 mm) and
            // the diagonal (80 mm at 45 degrees) leave
            Assert.Equal(130 - 50 - 40 * System.Math.Sqrt(2), Find<REXEditBox>(Left, "gEditBox").GetValue(), 3);

            Control Brackets = Page("Brackets");
            Assert.True(Find<CheckBox>(Brackets, "HorizontalBracketCheckBox").Checked);
            Assert.False(Find<CheckBox>(Brackets, "VerticalBracketCheckBox").Checked);
        }

        [Fact]
        public void PageChangesAndRunAreWrittenIntoTheJoint()
        {
            Type(Find<REXEditBox>(Page("Geometry"), "e0EditBox"), "35");
            Type(Find<REXEditBox>(Page("Brackets"), "abEditBox"), "0.6");
            Run();

            Assert.Equal(0.035, Joint.Flange.Excentr, 6);
            Assert.Equal(0.006, Joint.WeldStiff.Thick, 6);
            Assert.Equal(IRJointTubeType.I_TJTT_KK, Joint.TubeType);
            // the left diagonal's angle goes back measured from the chord's other end
            Assert.Equal(135, Joint.DiagLeftUpper.Profile.Angle, 6);
        }

        [Fact]
        public void AKJointsGapGivesTheEccentricityAboveItsBracket()
        {
            Find<ComboBox>(Page("Geometry"), "TubeTypeComboBoxImage").SelectedIndex = 4;
            Type(Find<REXEditBox>(Find<Control>(Page("Diagonals"), "RightUsrCtrlDiagonalBar"), "gEditBox"), "150");
            // the gap and both diagonals (80 mm at 45 degrees) over half the chord (200 mm) and the 10 mm bracket
            Assert.Equal((150 + 80 * System.Math.Sqrt(2)) / 2 - 100 - 10, Find<REXEditBox>(Page("Geometry"), "e0EditBox").GetValue(), 3);
        }

        [Fact]
        public void ChordLengthOutOfRangeIsRefused()
        {
            REXEditBox Length = Find<REXEditBox>(Find<Control>(Page("Geometry"), "ChordUsrCtrlBar"), "LEditBox");
            Invoke(Length, "OnEnter");
            ((TextBox)Length).Text = "-5";
            Assert.Equal(EControlState.eRANGE_MIN, Length.GetState());
            Assert.Equal(Length.ColorBackgroundError, Length.BackColor);

            // leaving the box gives back the last correct length
            Invoke(Length, "OnLeave");
            Assert.Equal(1200, Length.GetValue(), 6);
            Run();
            Assert.Equal(1.2, Joint.Flange.Length, 6);
        }

        [Fact]
        public void TheHostsRefreshReadsTheChangedJointAgain()
        {
            RJointTube Changed = Joint;
            Changed.Flange.Excentr = 0.05;
            Changed.SetToRobot(robot.Project.Connections.GetInfo(1));

            Command(REXCommandType.OvOther, "RASS:Refresh");
            Assert.Equal(50, Find<REXEditBox>(Page("Geometry"), "e0EditBox").GetValue(), 6);
        }
    }
}
