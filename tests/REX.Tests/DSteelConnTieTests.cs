using System;
using System.IO;
using System.Windows.Forms;
using REX.Controls.Common;
using REX.Controls.Forms;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The tie joint editor (part 047) as the analysis host starts it on the sample model, whose current joint 1 is a
    /// bolted tie of two round tubes (bars 1 and 2, TRON 168.3x8; end plates 300 x 300 x 20 mm, radial stiffeners,
    /// eight M20 bolts on a circle, fillet welds); the test works its pages as a user does and reads the joint back
    /// from the host. Values are compared in base units (m) through the pages' unit manager.
    /// </summary>
    public class DSteelConnTieTests : ModuleHost
    {
        public DSteelConnTieTests()
        {
            extension = Start("DSteelConnTie", Sample("tie-model.xml"));
        }

        private RJointTie Joint => (RJointTie)robot.Project.Connections.Get(1);

        private Control Bolts => Find<Control>(Page("L3"), "boltsParametersControl");

        private double Base(Control Box) => extension.DFM.GetDataBase(Box);

        [Fact]
        public void OpensOnTheTieAndShowsItsValues()
        {
            Control Geometry = Page("L1");
            Assert.Equal(0.05, Base(Find<REXEditBox>(Geometry, "hsEditBox")), 6);
            Assert.Equal(0.12, Base(Find<REXEditBox>(Geometry, "lsEditBox")), 6);

            Control Plates = Page("L2");
            Assert.Equal(0.02, Base(Find<REXEditBox>(Plates, "thicknessEditBox")), 6);
            Assert.Equal("S355", Find<ComboBox>(Plates, "materialComboBox").Text);

            Assert.Equal("M20", Find<ComboBox>(Bolts, "diameterComboBox").Text);
            Assert.Equal("8.8", Find<ComboBox>(Bolts, "classComboBox").Text);
            Assert.Equal(8, Base(Find<REXEditBox>(Bolts, "nhEditBox")), 6);
            Assert.Equal(0.006, Base(Find<REXEditBox>(Page("L3"), "awEditBox")), 6);
        }

        [Fact]
        public void TheGeometryPageShowsTheNumberAndNameRowAndTheMembersWhole()
        {
            Control Geometry = Page("L1");
            foreach (string Name in new[] { "jointNoNamePanel", "primaryBarPanel", "secondaryBarPanel" })
            {
                Control Panel = Find<Control>(Geometry, Name);
                Assert.True(Panel.Controls[0].Height <= Panel.Height, Name);
            }
            Assert.True(Find<Control>(Geometry, "jointNoNamePanel").Bottom <= Find<Control>(Geometry, "primaryBarGroup").Top);
        }

        [Fact]
        public void ChangesOnThePagesAndRunAreWrittenIntoTheJoint()
        {
            REXEditBox Thickness = Find<REXEditBox>(Page("L2"), "thicknessEditBox");
            Type(Thickness, Thickness.ValueFormat(Thickness.GetValue() * 1.25));
            Type(Find<REXEditBox>(Bolts, "nhEditBox"), "12");
            Find<ComboBox>(Bolts, "diameterComboBox").SelectedItem = "M24";
            Run();

            RJointTie Stored = Joint;
            Assert.Equal(0.025, Stored.Plates.Thick, 6);
            Assert.Equal(0.3, Stored.Plates.Length, 6);
            Assert.Equal(12, Stored.Connectors.Bolts.CircularNumber);
            Assert.Equal("M24", Stored.Connectors.Bolts.DiameterName);
            Assert.Equal(IRJointTieBoltsArrangementType.I_ARRANGEMENTTYPE_Circular, Stored.Connectors.Bolts.Arrangement);
            Assert.Equal(IRJointTieStiffenersType.I_STIFFENERTYPE_Radial, Stored.Stiffeners.Type);
            Assert.Equal(0.006, Stored.Connectors.Welds.a_w, 6);
        }

        [Fact]
        public void TheBoltsEdgeDistanceComesBackFromTheSavedData()
        {
            var Data = extension.GetData();
            object Bolts = Data.GetType().GetField("Bolts").GetValue(Data);
            System.Reflection.FieldInfo E1h = Bolts.GetType().GetField("e1h");
            E1h.SetValue(Bolts, 0.07);
            MemoryStream Stream = new MemoryStream();
            Assert.True(Data.Save(new BinaryWriter(Stream)));
            E1h.SetValue(Bolts, 0.0);
            Stream.Position = 0;
            Assert.True(Data.Load(new BinaryReader(Stream)));
            Assert.Equal(0.07, (double)E1h.GetValue(Bolts), 6);
        }

        [Fact]
        public void ABoltCountOutOfRangeIsRefused()
        {
            REXEditBox Count = Find<REXEditBox>(Bolts, "nhEditBox");
            Invoke(Count, "OnEnter");
            ((TextBox)Count).Text = "101";
            Assert.Equal(EControlState.eRANGE_MAX, Count.GetState());
            Assert.Equal(Count.ColorBackgroundError, Count.BackColor);

            // leaving the box gives back the last correct count
            Invoke(Count, "OnLeave");
            Assert.Equal(8, Count.GetValue(), 6);
            Run();
            Assert.Equal(8, Joint.Connectors.Bolts.CircularNumber);
        }

        [Fact]
        public void RectangularBoltsDropTheRadialStiffenersOfARectangularTie()
        {
            // a tie made on the selected bars 3 and 4 (RHS 160x80x6), with edge bolts and radial stiffeners
            robot.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR).FromText("3 4");
            object Factory = extension.GetType().GetProperty("CurrentFactory").GetValue(extension);
            Factory.GetType().GetMethod("SetSelection").Invoke(Factory, new object[] { new object[] { 3, 4 }, true });
            Assert.True((bool)Factory.GetType().GetMethod("CreateConnectionOnSelection").Invoke(Factory, null));
            extension.GetType().GetMethod("SetDialogs").Invoke(extension, null);
            ComboBox Stiffeners = Find<ComboBox>(Page("L1"), "stiffenersTypesComboBox");
            Find<ComboBox>(Bolts, "arrangementComboBox").SelectedIndex = 1;
            Stiffeners.SelectedIndex = 4;

            // the module's own switch of the bolts, as a section change makes it
            object Connectors = extension.GetType().GetProperty("ControlConnectors").GetValue(extension);
            System.Reflection.MethodInfo SetArrangement = Connectors.GetType().GetMethod("SetArrangement");
            SetArrangement.Invoke(Connectors, new[] { Enum.Parse(SetArrangement.GetParameters()[0].ParameterType, "Rectangular") });
            Assert.Equal(0, Stiffeners.SelectedIndex);
        }

        /// <summary>
        /// The BIM-host command, run by the host's revit verb on the sample document: the module is created in the BIM
        /// host, where the tie has no joint to work on (its extension makes a factory for the analysis host's joints
        /// only), so the command fails, rolls its transaction back and the document is not saved.
        /// </summary>
        [Fact]
        public void TheBimHostCommandRollsBackWhereTheTieHasNoJoint()
        {
            string Document = Path.Combine(Path.GetTempPath(), "tie-" + version + ".xml");
            File.Copy(Path.Combine(Root(), "src", "DSteelConnTie", "samples", "tie-document.xml"), Document, true);
            DateTime Written = File.GetLastWriteTimeUtc(Document);
            try
            {
                string Module = Path.Combine(Root(), "bin", "modules", "DSteelConnTie", "DSteelConnTie.dll");
                Assert.Equal(1, global::Host.Program.RunBimHost(new[] { "revit", Module, "REX.DSteelConnTie.DirectRevitAccess", Document, "10", "11" }));
                Assert.Equal(Written, File.GetLastWriteTimeUtc(Document));
            }
            finally
            {
                File.Delete(Document);
            }
        }
    }
}
