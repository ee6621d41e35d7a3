/*
 * Each test starts the splice extension on a sample model through ModuleHost.Start. It then either
 * drives the extension's page controls by name or calls its connection factory by reflection, and
 * checks the joint the host stores. The extension and robot fields, and the Page, Find, Type and
 * Run helpers, come from ModuleHost.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The splice joint editor (part 021) as the analysis host starts it on the sample model, whose current joint 1
    /// is a bolted beam-beam splice of bars 1 and 2 (IPE 300; web plates 250 x 200 x 8 mm, three M16 bolts on each
    /// side of the web); the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class SpliceTests : ModuleHost
    {
        public SpliceTests()
        {
            // xUnit builds a new instance per test, so every test starts its own extension on the
            // sample file.
            extension = Start("DSteelConnSplice", Sample("splice-model.xml"));
        }

        /// <summary>
        /// The cast throws InvalidCastException when the connection with that number is not a
        /// splice.
        /// </summary>
        private RJointSplice Joint(int Number) => (RJointSplice)robot.Project.Connections.Get(Number);

        /// <summary>The extension's factory of the host's joints, through its connection API.</summary>
        private object Factory => extension.GetType().GetProperty("CurrentFactory").GetValue(extension);

        private object Call(string Method, params object[] Args)
        {
            // The overload is chosen by the runtime types of the arguments, so ("SetSelection",
            // object[], true) looks up SetSelection(object[], bool). A null argument would fail at
            // GetType, and if no overload matches, GetMethod returns null and Invoke throws.
            return Factory.GetType().GetMethod(Method, Args.Select(a => a.GetType()).ToArray()).Invoke(Factory, Args);
        }

        [Fact]
        public void OpensOnTheSpliceAndShowsItsValues()
        {
            Control Plates = Page("L3");
            Assert.Equal(250, Find<REXEditBox>(Plates, "lengthEditBox", true).GetValue(), 6);
            Assert.Equal(8, Find<REXEditBox>(Plates, "thicknessEditBox", true).GetValue(), 6);

            // Bolt settings sit on page L6 inside the right-bolts control. The true flag makes
            // Find search nested controls.
            Control Bolts = Find<Control>(Page("L6"), "rightBoltsParametersControl", true);
            Assert.Equal(3, Find<REXEditBox>(Bolts, "rowsEditBox", true).GetValue(), 6);
            Assert.Equal("M16", Find<ComboBox>(Bolts, "diameterComboBox", true).Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJoint()
        {
            Control Plates = Page("L3");
            Type(Find<REXEditBox>(Plates, "thicknessEditBox", true), "12");
            Run();

            RJointSplice Stored = Joint(1);
            // The page works in millimetres and the joint in metres: 12 typed is stored as 0.012,
            // and the unchanged 250 as 0.25.
            Assert.Equal(0.012, Stored.get_Plate(IRJointSplicePlateType.JSPT_WEB).Thick, 6);
            Assert.Equal(0.25, Stored.get_Plate(IRJointSplicePlateType.JSPT_WEB).Length, 6);
            // Bolts are read back from the right web set, showing that a plate change leaves them
            // as they were.
            Assert.Equal("M16", Stored.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT).DiameterName);
            Assert.Equal(3, Stored.get_Bolts(IRJointSpliceBoltsSetType.JSBST_WEB_RIGHT).Rows);
        }

        [Fact]
        public void TheGeneralSettingsPageShowsTheJointsBoltsAndWelds()
        {
            Control General = Page("L2");
            Assert.Equal(0.5, Find<REXEditBox>(General, "miEditBox", true).GetValue(), 6);
            Assert.Equal(1, Find<REXEditBox>(General, "ksEditBox", true).GetValue(), 6);
            Assert.Equal(4, Find<REXEditBox>(General, "awEditBox", true).GetValue(), 6);
            Assert.Equal("M16", Find<ComboBox>(General, "diameterComboBox", true).Text);
            Assert.Equal("8.8", Find<ComboBox>(General, "classComboBox", true).Text);
        }

        [Fact]
        public void ABoltRowCountOutOfRangeIsRefused()
        {
            REXEditBox Rows = Find<REXEditBox>(Find<Control>(Page("L6"), "rightBoltsParametersControl", true), "rowsEditBox", true);
            // 101 rows is rejected, so the box keeps its earlier value of 3.
            Type(Rows, "101");
            Assert.Equal(3, Rows.GetValue(), 6);
        }

        [Fact]
        public void CreatesASpliceOnSelectedBarsAndExecuteGivesItsNumber()
        {
            // Bars 1 and 2 already carry joint 1, so the new splice is stored as number 2 and
            // joint 1 stays in place.
            Call("SetSelection", new object[] { 1, 2 }, true);
            Assert.True((bool)Call("CreateConnectionOnSelection"));
            int Number = (int)Call("Execute");

            Assert.Equal(2, Number);
            Assert.Equal(IRJointSpliceType.JST_BEAM_2_BEAM, Joint(2).SubType);
            // Elements in the connection info are indexed from 1, so Range(1, Count) reads each
            // bar of joint 2 in order.
            Assert.Equal(new[] { 1, 2 }, Enumerable.Range(1, robot.Project.Connections.GetInfo(2).Elements.Count).Select(robot.Project.Connections.GetInfo(2).Elements.Get));
            Assert.NotNull(Joint(1));
        }

        [Fact]
        public void ANewSpliceShowsTheNumberAndNameItIsStoredUnder()
        {
            Call("SetSelection", new object[] { 3, 4 }, true);
            Assert.True((bool)Call("CreateConnectionOnSelection"));
            extension.GetType().GetMethod("SetDialogs").Invoke(extension, null);

            Control Geometry = Page("L1");
            // The splice on bars 3 and 4 is the second joint, so the number box shows 2 once
            // SetDialogs has run.
            Assert.Equal("2", Find<ComboBox>(Geometry, "NumberComboBox").Text);
            Assert.Equal("Splice", Find<ComboBox>(Geometry, "NameComboBox").Text);
        }
    }
}
