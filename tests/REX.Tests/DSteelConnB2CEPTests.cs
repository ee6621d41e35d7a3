using System;
using System.Collections.Generic;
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

    /// <summary>
    /// The end-plate connection in the BIM host, started by the host's revit verb on the sample frame (column 20, beam
    /// 21): its window is answered as a user does (a value typed, OK), and the saved document is read back.
    /// </summary>
    public class DSteelConnB2CEPRevitTests : ModuleHost
    {
        private readonly string document = Path.Combine(Path.GetTempPath(), "b2cep-frame-" + new Random().Next(10000, 99999) + ".xml");

        public DSteelConnB2CEPRevitTests()
        {
            File.Copy(Path.Combine(Root(), "src", "DSteelConnB2CEP", "samples", "frame.xml"), document, true);
        }

        public override void Dispose()
        {
            File.Delete(document);
            base.Dispose();
        }

        /// <summary>Runs a command of the module on the document with the elements selected; the joint's window, when
        /// it shows, is given to the answer (which closes it).</summary>
        private int Command(string Class, Action<REXExtension> Answer, params string[] Selected)
        {
            string Module = Path.Combine(Root(), "bin", "modules", "DSteelConnB2CEP", "DSteelConnB2CEP.dll");
            using (Timer Timer = new Timer { Interval = 200 })
            {
                Timer.Tick += (sender, e) =>
                {
                    REXExtensionForm Window = Application.OpenForms.OfType<REXExtensionForm>().FirstOrDefault(F => F.Visible);
                    if (Window != null)
                    {
                        Timer.Stop();
                        Answer(Window.ThisExtension);
                    }
                };
                Timer.Start();
                return global::Host.Program.RunBimHost(new[] { "revit", Module, "REX.DSteelConnB2CEP." + Class, document }.Concat(Selected).ToArray());
            }
        }

        private static void Ok(REXExtension Extension)
        {
            REXCommand Com = new REXCommand(REXCommandType.ExecuteAndClose, null);
            Extension.Command(ref Com);
        }

        private static Control PageOf(REXExtension Extension, string Name)
        {
            Assert.True(Extension.Layout.SelectLayout(Name));
            return (Control)Extension.Layout.GetItem(Name).Dialog;
        }

        private List<XElement> Connections()
        {
            return XDocument.Load(document).Descendants("Element").Where(E => (string)E.Attribute("category") == "OST_StructConnections"
                && (string)E.Attribute("class") == "FamilyInstance").ToList();
        }

        private XElement Element(string Id)
        {
            return XDocument.Load(document).Descendants("Element").Single(E => (string)E.Attribute("id") == Id);
        }

        /// <summary>Creates a connection of a 25 mm end plate on the frame; gives the connection instance's id.</summary>
        private string Create()
        {
            Assert.Equal(0, Command("RevitCommand", Extension =>
            {
                Type(Find<REXEditBox>(PageOf(Extension, "L3"), "frontPlateThickEdit"), "25");
                Ok(Extension);
            }, "20", "21"));
            return (string)Assert.Single(Connections()).Attribute("id");
        }

        [Fact]
        public void OkCreatesTheConnectionOnTheColumnFaceWithItsDataStored()
        {
            XElement Connection = Element(Create());
            Assert.Equal("20", (string)Connection.Attribute("host"));
            Assert.NotEmpty(Connection.Elements("Entity"));
            Assert.NotEmpty(Element("20").Elements("Entity"));
            Assert.NotEmpty(Element("21").Elements("Entity"));
        }

        [Fact]
        public void TheConnectionReopensWithItsStoredValuesAndItsDataIsGivenAndTaken()
        {
            string Id = Create();
            double Thick = 0;
            bool Refused = true;
            Assert.Equal(1, Command("RevitCommand", Extension =>
            {
                Thick = Find<REXEditBox>(PageOf(Extension, "L3"), "frontPlateThickEdit").GetValue();
                object Factory = Extension.GetType().GetProperty("CurrentFactory").GetValue(Extension);
                object Copy = Factory.GetType().GetMethod("GetConnectionData").Invoke(Factory, null);
                Refused = !(bool)Factory.GetType().GetMethod("SetConnectionData").Invoke(Factory, new[] { Copy })
                    || (bool)Factory.GetType().GetMethod("SetConnectionData").Invoke(Factory, new object[] { "not the joint's data" });
                Extension.ThisApplication.Close();
            }, Id));
            Assert.Equal(25, Thick, 6);
            Assert.False(Refused);
        }

        [Fact]
        public void AnEditedConnectionIsKeptWithItsNewValues()
        {
            string Id = Create();
            Assert.Empty(Messages(() => Assert.Equal(0, Command("RevitCommand", Extension =>
            {
                Type(Find<REXEditBox>(PageOf(Extension, "L3"), "frontPlateThickEdit"), "30");
                Ok(Extension);
            }, Id))));
            // the instance, its type and family (of the deleted one's name, made again)
            XElement Connection = Assert.Single(Connections());
            Assert.Equal("Family", (string)Element((string)Element((string)Connection.Attribute("type")).Attribute("host")).Attribute("class"));
            double Thick = 0;
            Command("RevitCommand", Extension =>
            {
                Thick = Find<REXEditBox>(PageOf(Extension, "L3"), "frontPlateThickEdit").GetValue();
                Extension.ThisApplication.Close();
            }, (string)Connection.Attribute("id"));
            Assert.Equal(30, Thick, 6);
        }

        [Fact]
        public void RemoveDeletesTheConnectionAndItsRecordsOnTheMembers()
        {
            string Id = Create();
            Assert.Equal(0, Command("RevitRemoveCommand", Extension => { }, Id));
            Assert.Empty(Connections());
            foreach (string Member in new[] { "20", "21" })
                Assert.DoesNotContain(Element(Member).Descendants("Item"), Item => (string)Item.Attribute("key") == "DSteelConnB2CEP");
        }

        /// <summary>With bolt-count symmetry a first entry of 4 goes to the two outer rows at each end only; the middle row of five takes 2.</summary>
        [Fact]
        public void SymmetricBoltCountsOfFourLeaveTheInnerRowsTwo()
        {
            List<double> Counts = null;
            Command("RevitCommand", Extension =>
            {
                Control Bolts = PageOf(Extension, "L4");
                Type(Find<REXEditBox>(Bolts, "columnsEdit"), "4");
                Type(Find<REXEditBox>(Bolts, "verSpacEdit"), "50");
                Type(Find<REXEditBox>(Bolts, "rowsEdit"), "5");
                Find<CheckBox>(Bolts, "numBoltsSymCheckBox").Checked = true;
                Type(Find<REXEditBox>(Bolts, "numBoltsRowEditBox"), "4");
                Counts = Find<REXEditBox>(Bolts, "numBoltsRowEditBox").GetComplexDoubleValue();
                Extension.ThisApplication.Close();
            }, "20", "21");
            Assert.Equal(new double[] { 4, 4, 2, 4, 4 }, Counts);
        }
    }
}
