using System;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.DSteelConnBeamData;
using REX.DSteelConnComponents;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The beam-to-girder joint editor (part 059) as the analysis host starts it on the sample model, whose
    /// current joint 1 is a beam (bar 3) fixed to the girder's web by two bolted angles (200 mm long, two bolts
    /// in each leg); the test works its pages as a user does and reads the joint back from the host.
    /// </summary>
    public class BeamGirderTests : ModuleHost
    {
        public BeamGirderTests()
        {
            extension = Start("DSteelConnB2G", Sample("b2g-model.xml"));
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

        private RJointBeamGirder Joint => (RJointBeamGirder)robot.Project.Connections.Get(1);

        [Fact]
        public void OpensOnTheJointAndShowsItsValues()
        {
            Assert.True(Visible(Data.LNames.angles));
            Assert.True(Visible(Data.LNames.angle_bolts));
            Assert.False(Visible(Data.LNames.plate));
            Assert.False(Visible(Data.LNames.seats));

            Control Right = Page(Data.LNames.angles).rightControl;
            REXEditBox Length = Find<REXEditBox>(Right, "laEditBox");
            Assert.Equal(200, Length.GetValue(), 6);
            Assert.Equal(50, Find<REXEditBox>(Right, "daEditBox").GetValue(), 6);

            Control Bolts = Page(Data.LNames.angle_bolts).rightControl;
            Assert.Equal(2, Data.AngleBoltsRight.rows);
            Assert.Equal("M16", Data.AngleBoltsRight.diameterName);
            Assert.Equal(2, Find<REXEditBox>(Bolts, "wEditBox").GetValue(), 6);
            Assert.Equal("M16", Find<ComboBox>(Bolts, "DiameterComboBox").Text);
        }

        [Fact]
        public void PageChangeAndRunAreWrittenIntoTheJoint()
        {
            REXEditBox Length = Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox");
            Type(Length, "250", false);
            Run();

            Assert.Equal(0.25, Joint.AngleRight.Element.Length, 6);
            Assert.Equal(IRJointElementType.I_SNG_BEAM_W_WEB, Joint.ElementType);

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
            Assert.Equal(IRJointElementType.I_SNG_BEAM_W_WEB_PLATE, Joint.ElementType);
        }

        /// <summary>
        /// A plate's or stiffener's material that the model's list lacks (S355) is shown and written back as it
        /// is, also after the host's refresh.
        /// </summary>
        [Fact]
        public void AMaterialMissingFromTheModelsListIsKeptThroughRun()
        {
            RJointBeamGirder Changed = Joint;
            Changed.ElementType = IRJointElementType.I_SNG_BEAM_W_WEB_PLATE;
            Changed.PlateRight.Material = "S355";
            Changed.StiffenerRight.Material = "S355";
            Changed.SetToRobot(robot.Project.Connections.GetInfo(1));
            HostCommand("RASS:Refresh");
            Assert.Equal("S355", Find<ComboBox>(Page(Data.LNames.plate).rightControl, "MaterialComboBox").Text);

            Run();
            Assert.Equal("S355", Joint.PlateRight.Material);
            Assert.Equal("S355", Joint.StiffenerRight.Material);
        }

        /// <summary>A seat's material chosen on its page is written into the joint after the page was left and shown again.</summary>
        [Fact]
        public void ASeatsMaterialChosenOnItsPageIsKeptWhenThePageIsShownAgain()
        {
            RJointBeamGirder Changed = Joint;
            Changed.ElementType = IRJointElementType.I_SNG_BEAM_W_SEAT;
            Changed.SeatRightUp.Exist = 1;
            Changed.SeatRightUp.Profile.Section = "CAE 80x8";
            Changed.SeatRightUp.Profile.Material = "S235";
            Changed.SetToRobot(robot.Project.Connections.GetInfo(1));
            HostCommand("RASS:Refresh");

            UsrCtrlSeats Seats = (UsrCtrlSeats)Page(Data.LNames.seats).rightControl;
            Find<ComboBox>(Seats.seatUpper, "materialCombo").SelectedItem = "S275";
            Page(Data.LNames.selection.ToString());
            Page(Data.LNames.seats);
            Run();
            Assert.Equal("S275", Joint.SeatRightUp.Material);
        }

        [Fact]
        public void LengthOutOfRangeIsRefused()
        {
            REXEditBox Length = Find<REXEditBox>(Page(Data.LNames.angles).rightControl, "laEditBox");
            Invoke(Length, "OnEnter");
            ((TextBox)Length).Text = "-5";
            Assert.Equal(EControlState.eRANGE_MIN, Length.GetState());
            Assert.Equal(Length.ColorBackgroundError, Length.BackColor);

            // leaving the box gives back the last correct length
            Invoke(Length, "OnLeave");
            Assert.Equal(200, Length.GetValue(), 6);
            Run();
            Assert.Equal(0.2, Joint.AngleRight.Element.Length, 6);
        }
    }
}
