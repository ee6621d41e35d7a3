using System.Linq;
using System.Windows.Forms;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The beam-to-column end-plate joint editor (part 019) as the analysis host starts it on the sample model, whose
    /// current joint 1 is a knee joint of column bar 1 (HEB 300) and beam bar 3 (IPE 300): an end plate 300 x 420 x 20
    /// mm (the page shows mm, the welds cm) bolted to the column flange by 4 rows of 2 M20 bolts, a haunch under the beam. The test works its pages as a
    /// user does and reads the joint back from the host.
    /// </summary>
    public class DSteelConnB2CEPTests : ModuleHost
    {
        public DSteelConnB2CEPTests()
        {
            extension = Start("DSteelConnB2CEP", Sample("b2cep-model.xml"));
        }

        private RJointKnee Joint(int Number) => (RJointKnee)robot.Project.Connections.Get(Number);

        /// <summary>The extension's factory of the host's joints, through its connection API.</summary>
        private object Factory => extension.GetType().GetProperty("CurrentFactory").GetValue(extension);

        private object Call(string Method, params object[] Args)
        {
            return Factory.GetType().GetMethod(Method, Args.Select(a => a.GetType()).ToArray()).Invoke(Factory, Args);
        }

        [Fact]
        public void OpensOnTheKneeJointAndShowsItsValues()
        {
            Control Plates = Page("L3");
            Assert.Equal(20, Find<REXEditBox>(Plates, "frontPlateThickEdit").GetValue(), 6);
            Assert.Equal(420, Find<REXEditBox>(Plates, "frontPlateHeightEdit").GetValue(), 6);

            Control Bolts = Page("L4");
            Assert.Equal(4, Find<REXEditBox>(Bolts, "rowsEdit").GetValue(), 6);
            Assert.Equal("M20", Find<ComboBox>(Bolts, "diameterCombo").Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJoint()
        {
            Type(Find<REXEditBox>(Page("L3"), "frontPlateThickEdit"), "25");
            Run();

            RJointKnee Stored = Joint(1);
            Assert.Equal(0.025, Stored.FrontPlate.Thick, 6);
            Assert.Equal(0.3, Stored.FrontPlate.Width, 6);
            Assert.Equal("M20", Stored.Bolts.DiameterName);
            Assert.Equal(4, Stored.Bolts.Rows);
            Assert.Equal(1, Stored.BracketDown.Type);
        }

        [Fact]
        public void AWeldThroatOfZeroIsRefused()
        {
            REXEditBox Flange = Find<REXEditBox>(Page("L7"), "flangeEdit");
            Type(Flange, "0");
            Assert.Equal(0.8, Flange.GetValue(), 6);
        }
    
        [Fact]
        public void ConnectionDataIsACopyThatSetConnectionDataTakesBack()
        {
            object Copy = Call("GetConnectionData");
            Type(Find<REXEditBox>(Page("L3"), "frontPlateThickEdit"), "30");
            extension.OnSetData();
            Assert.True((bool)Call("SetConnectionData", Copy));
            Assert.False((bool)Call("SetConnectionData", "not the joint's data"));
            Assert.True((int)Call("Execute") == 1);

            Assert.Equal(0.02, Joint(1).FrontPlate.Thick, 6);
            Assert.Equal(new[] { 0.1, 0.1, 0.1 }, Joint(1).Bolts.VerSpacing);
        }

        [Fact]
        public void RemoveConnectionDeletesTheJoint()
        {
            Call("RemoveConnection");
            Assert.Null(robot.Project.Connections.Get(1));
        }
    }
}
