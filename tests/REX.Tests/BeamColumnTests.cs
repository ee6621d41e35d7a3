using System;
using System.Linq;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using REX.DSteelConnComponents;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The beam-to-column joint editor (part 030) as the analysis host starts it on the sample model, whose
    /// current joint 1 is a beam (bar 3) fixed to the column's flange by two bolted angles (200 mm long, two bolts
    /// in each leg); the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class BeamColumnTests : ModuleHost
    {
        public BeamColumnTests()
        {
            extension = Start("DSteelConnB2C", Sample("b2c-model.xml"));
        }

        private Data Data => (Data)extension.GetData();

        private bool Visible(Data.LNames Name) => extension.Layout.GetItem(Name.ToString()).Visible;

        /// <summary>Shows a page of the layout, as its toolbox item does, and gives its dialog.</summary>
        private UsrCtrlAngles Page(Data.LNames Name)
        {
            return (UsrCtrlAngles)Page(Name.ToString());
        }

        private void HostCommand(string Name)
        {
            Command(REXCommandType.OvOther, Name);
        }

        private RJointBeamColumn Joint => (RJointBeamColumn)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Assert.True(Visible(Data.LNames.angles));
            Assert.True(Visible(Data.LNames.angle_bolts));
            Assert.False(Visible(Data.LNames.plate));
            Assert.False(Visible(Data.LNames.seats));
            Assert.Equal(Data.SelectionParams.BeamType.flange, Data.Selection.beamType);

            Control Right = Page(Data.LNames.angles).rightControl;
            Assert.Equal(200, Find<REXEditBox>(Right, "laEditBox").GetValue(), 6);
            Assert.Equal(50, Find<REXEditBox>(Right, "daEditBox").GetValue(), 6);
            Assert.Equal("HEB 300", Data.Girder.name);
            Assert.Equal(2, Data.AngleBoltsRight.rows);
            Assert.Equal("M16", Data.AngleBoltsRight.diameterName);
        }

        [Fact]
        public void PageChangeAndRunAreWrittenIntoTheJoint()
        {
            REXEditBox Length = Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox");
            Type(Length, "250", false);
            Run();

            Assert.Equal(0.25, Joint.AngleRight.Element.Length, 6);
            Assert.Equal(IRJointBeamColumnElementType.I_BCET_ANGLE_FLANGE, Joint.ElementType);

            // the host's refresh reads the joint again: the page shows what the joint now holds
            HostCommand("RASS:Refresh");
            Assert.Equal(250, Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox").GetValue(), 6);
        }

        [Fact]
        public void ComponentTypeChangeIsWrittenAsTheJointsElementType()
        {
            Control Selection = extension.Layout.GetItem(Data.LNames.selection.ToString()).Dialog;
            Find<CheckBox>(Selection, "PlateCheckBox").Checked = true;
            Assert.True(Visible(Data.LNames.plate));
            Assert.False(Visible(Data.LNames.angles));

            Run();
            Assert.Equal(IRJointBeamColumnElementType.I_BCET_PLATE_FLANGE, Joint.ElementType);
            Assert.Equal(0.12, Joint.PlateRight.Length, 6);
        }
    }
}
