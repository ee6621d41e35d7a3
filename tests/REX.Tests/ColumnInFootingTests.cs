using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The column-in-footing joint editor (part 037) as the analysis host starts it on the sample model, whose current
    /// joint 1 is an HEB 300 column set 600 mm deep in a rectangular footing 2000 x 1800 x 900 mm of C25/30 with a
    /// 400 x 400 x 20 mm end plate (code PN-90/B-03200: column, end plate and foot pages); the host holds lengths in m
    /// (the engine's base units), the pages show them in the display units. The test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class ColumnInFootingTests : ModuleHost
    {
        public ColumnInFootingTests()
        {
            extension = Start("DSteelConnColumnC", Sample("column-footing-model.xml"));
        }

        /// <summary>Types a value given in base units (m) in the unit the box shows.</summary>
        private void TypeBase(REXEditBox Box, double BaseValue)
        {
            double Scale = Box.GetValue() / extension.DFM.GetDataBase(Box);
            Type(Box, (BaseValue * Scale).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private RJointConcreteColumn Joint => (RJointConcreteColumn)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Assert.Equal(0.6, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L1"), "lcEditBox", true)), 6);
            Assert.Equal(0.02, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L2"), "tpEditBox", true)), 6);
            Control Foot = Page("L3");
            Assert.Equal(2.0, extension.DFM.GetDataBase(Find<REXEditBox>(Foot, "LEditBox", true)), 6);
            Assert.Equal("C25/30", Find<ComboBox>(Foot, "concretesCombo", true).Text);
        }

        [Fact]
        public void AChangeOnAPageAndRunIsWrittenIntoTheJointAndReadBack()
        {
            Control Foot = Page("L3");
            Find<ComboBox>(Foot, "TypeComboBoxImage", true).SelectedIndex = 1;
            TypeBase(Find<REXEditBox>(Foot, "HEditBox", true), 1.0);
            Command(REXCommandType.CalculationStart);

            RJointConcreteColumn Stored = Joint;
            Assert.Equal(1.0, Stored.Foundation.par_h, 6);
            Assert.Equal(IRJointSpreadFootingType.I_SFT_SELECT, Stored.SpreadFootingType);
            Assert.Equal(2.0, Stored.Foundation.par_l, 6);
            Assert.Equal(0.02, Stored.Base.Thick, 6);
            Assert.Equal(0.6, Stored.Depth, 6);

            // The host's "parameters changed" message reloads the joint it holds into the pages.
            Stored.Foundation.par_h = 1.1;
            Stored.SetToRobot(robot.Project.Connections.GetInfo(1));
            Command(REXCommandType.Message, "RASS:UpdateParams");
            Assert.Equal(1.1, extension.DFM.GetDataBase(Find<REXEditBox>(Page("L3"), "HEditBox", true)), 6);
        }

        [Fact]
        public void TheCementAmountAndTheSteelConcreteCoefficientAreShownAndStoredAsTheJointHoldsThem()
        {
            string Model = Path.Combine(TempFolder(), "column-footing-cm66.xml");
            File.WriteAllText(Model, File.ReadAllText(Sample("column-footing-model.xml")).Replace("code=\"PN-90/B-03200\" codeNumber=\"508\"", "code=\"CM66\" codeNumber=\"515\""));
            extension = Start("DSteelConnColumnC", Model);

            Assert.Equal(350, Find<REXEditBox>(Page("L1"), "CementAmountEditBox", true).GetValue(), 6);
            REXEditBox Coefficient = Find<REXEditBox>(Page("L1"), "nEditBox", true);
            Assert.Equal(15, Coefficient.GetValue(), 6);
            Type(Coefficient, "12");
            Command(REXCommandType.CalculationStart);
            Assert.Equal(12, Joint.Materials.CoeffBA, 6);
        }

        [Fact]
        public void AFootingSizeOutOfRangeIsRefused()
        {
            REXEditBox Length = Find<REXEditBox>(Page("L3"), "LEditBox", true);
            Type(Length, "-5");
            Assert.Equal(2.0, extension.DFM.GetDataBase(Length), 6);
        }

        [Fact]
        public void TheFootingTypeEnablesItsStepSizes()
        {
            Control Foot = Page("L3");
            Assert.False(Find<REXEditBox>(Foot, "l1EditBox", true).Enabled);
            Find<ComboBox>(Foot, "TypeComboBoxImage", true).SelectedIndex = 1;
            Assert.True(Find<REXEditBox>(Foot, "l1EditBox", true).Enabled);
            Assert.False(Find<REXEditBox>(Foot, "l2EditBox", true).Enabled);
            Find<ComboBox>(Foot, "TypeComboBoxImage", true).SelectedIndex = 2;
            Assert.True(Find<REXEditBox>(Foot, "l2EditBox", true).Enabled);
        }
    }
}
