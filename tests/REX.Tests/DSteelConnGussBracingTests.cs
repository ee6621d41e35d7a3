using System.IO;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The gusset-plate cross bracing joint editor (part 056) as the analysis host starts it on the sample model,
    /// whose current joint 1 joins four CAE 80x8 diagonals at a 600 x 450 x 12 mm plate, bars 1 and 3 running through,
    /// each bar bolted with three M16 bolts; the test works its pages as a user does and reads the joint back from the
    /// host.
    /// </summary>
    public class DSteelConnGussBracingTests : ModuleHost
    {
        public DSteelConnGussBracingTests()
        {
            extension = Start("DSteelConnGussBracing", Sample("gusset-model.xml"));
        }

        private RJointGussetCross Joint => (RJointGussetCross)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Control Geometry = Page("L1");
            Assert.True(Find<RadioButton>(Geometry, "UL_LR_RadioButton").Checked);
            Assert.True(Find<RadioButton>(Geometry, "Bar2RadioButton1").Checked);

            Assert.Equal("CAE 80x8", Find<TextBox>(Find<Control>(Page("L3"), "lowerBar"), "sectionTextBox").Text);
            Control Connector = Find<Control>(Page("L4"), "upperConnector");
            Assert.Equal(3, Find<REXEditBox>(Connector, "nbEditBox").GetValue(), 6);
            Assert.Equal(60, Find<REXEditBox>(Connector, "pEditBox").GetValue(), 6);
            Assert.Equal("M16", Find<ComboBox>(Connector, "diameterComboBox").Text);
            Assert.Equal(12, Find<REXEditBox>(Page("L6"), "tpEditBox").GetValue(), 6);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJoint()
        {
            Type(Find<REXEditBox>(Page("L6"), "tpEditBox"), "15");
            Type(Find<REXEditBox>(Find<Control>(Page("L5"), "lowerConnector"), "nbEditBox"), "4");
            Run();

            RJointGussetCross Stored = Joint;
            Assert.Equal(0.015, Stored.GussetPlate.Thick, 6);
            Assert.Equal(0.6, Stored.GussetPlate.Length, 6);
            Assert.Equal(4, Stored.DiagLeftLower.BoltsDiag.Rows);
            Assert.Equal(3, Stored.DiagLeftLower.BoltsDiag.Spacing.Count);
            Assert.Equal(0.06, Stored.DiagLeftLower.BoltsDiag.Spacing.Get(3), 6);
            Assert.Equal(3, Stored.DiagRightUpper.BoltsDiag.Rows);
            Assert.Equal(IRJointGussetCrossProfileCutting.I_CPC_CUTTED_UPPER_LEFT_LOWER_RIGHT, Stored.ProfileCutting);
        }

        /// <summary>
        /// Diagonals of an unequal-leg angle (CAI 100x50x8) keep their place through Run: the upper left one in the
        /// left-up/right-down position, the upper right one in the same position rotated.
        /// </summary>
        [Fact]
        public void AnUnequalAngleKeepsItsPositionThroughRun()
        {
            string Model = Path.Combine(TempFolder(), "gusset-unequal.xml");
            File.WriteAllText(Model, File.ReadAllText(Sample("gusset-model.xml"))
                .Replace("  </sections>", "    <section name=\"CAI 100x50x8\" shape=\"I_BSST_GEN_L\" D=\"0.1\" BF=\"0.05\" TW=\"0.008\" TF=\"0.008\" RA=\"0.008\" AX=\"0.00115\" />\n  </sections>")
                .Replace("\"DiagLeftUpper.Profile.Section\" value=\"CAE 80x8\"", "\"DiagLeftUpper.Profile.Section\" value=\"CAI 100x50x8\"")
                .Replace("\"DiagRightUpper.Profile.Section\" value=\"CAE 80x8\"", "\"DiagRightUpper.Profile.Section\" value=\"CAI 100x50x8\"")
                .Replace("\"DiagRightUpper.Position\" value=\"I_GDPT_LEFT_UP_RIGHT_DOWN\"", "\"DiagRightUpper.Position\" value=\"I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE\""));
            robot.Project.Open(Model);
            Command(REXCommandType.OvOther, "RASS:Refresh");
            Run();

            Assert.Equal(IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN, Joint.DiagLeftUpper.Position);
            Assert.Equal(IRJointGussetDiagonalePositionType.I_GDPT_LEFT_UP_RIGHT_DOWN_ROTATE, Joint.DiagRightUpper.Position);
        }

        /// <summary>On a model whose current joint is no cross gusset the editor opens on its defaults and writes nothing.</summary>
        [Fact]
        public void OpensWhereTheCurrentJointIsNoCrossGusset()
        {
            extension = Start("DSteelConnGussBracing", Sample("b2g-model.xml"));
            Run();
            Assert.IsType<RJointBeamGirder>(robot.Project.Connections.Get(1));
        }

        [Fact]
        public void APlateThicknessOutOfRangeIsRefused()
        {
            REXEditBox Thickness = Find<REXEditBox>(Page("L6"), "tpEditBox");
            Invoke(Thickness, "OnEnter");
            ((TextBox)Thickness).Text = "-5";
            Assert.Equal(EControlState.eRANGE_MIN, Thickness.GetState());

            // leaving the box gives back the last correct thickness
            Invoke(Thickness, "OnLeave");
            Assert.Equal(12, Thickness.GetValue(), 6);
            Run();
            Assert.Equal(0.012, Joint.GussetPlate.Thick, 6);
        }
    }
}
