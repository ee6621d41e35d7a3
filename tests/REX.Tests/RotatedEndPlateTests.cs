/*
 * Runs the rotated end-plate connection through the steel-detailing host's Program on a private
 * copy of its sample model. Host reopens the copy, queues the picked ids, loads the module and
 * runs a command, then shows the form for create and modify. Tests type into controls with Enter,
 * which raises the same validation as leaving the box, and press OK. They then read the saved XML
 * to check connection parameters by slot and the plates, bolts and welds produced. Dispose
 * releases the last form and deletes the copy.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.REX.Framework;
using ASD.RbcsCommon;
using ASD.RbcsCommon.Model;
using REX.Common;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The rotated end-plate connection (013) run by the steel-detailing host's stand-in (stubs/ASDHost) on a copy of
    /// its sample model: a column and a rafter.
    /// </summary>
    public class RotatedEndPlateTests : ModuleHost
    {
        /// <summary>
        /// A unique file per test instance, so the connections one test saves never appear in
        /// another.
        /// </summary>
        private readonly string model = Path.Combine(Path.GetTempPath(), "knee" + Guid.NewGuid().ToString("N") + ".xml");
        /// <summary>
        /// Loaded again on every Host call; only the last one is kept.
        /// </summary>
        private REXApplication application;

        public RotatedEndPlateTests()
        {
            File.Copy(Path.Combine(Root(), "stubs", "ASDHost", "samples", "knee.xml"), model);
        }

        public override void Dispose()
        {
            // extension stays null until Host has run, so a test that failed before that skips the
            // form.
            if (extension != null)
                extension.GetForm().Dispose();
            File.Delete(model);
            base.Dispose();
        }

        /// <summary>Runs the host's command with those picks; create and modify leave the dialog open (not modal).</summary>
        private bool Host(string Command, params int[] Picks)
        {
            // The model is reopened on every call, so each command starts from the file as the
            // previous one left it.
            AsdModel.Open(model);
            // Picks are cleared and then queued in order; for matchprop the first pick is the
            // source connection and the second the target.
            ASDCommand.Picks.Clear();
            foreach (int Id in Picks)
                ASDCommand.Picks.Enqueue(Id);
            application = ASDHost.Program.Load("DASDSteelConnRotBCEP", version.ToString());
            bool Result = ASDHost.Program.Run(application, version.ToString(), Command, false);
            extension = application.GetExtension();
            // Only a successful create or modify shows the form; DoEvents handles pending messages
            // before the test reads the controls.
            if (Result && (Command == "create" || Command == "modify"))
            {
                extension.GetForm().Show();
                Application.DoEvents();
            }
            return Result;
        }

        private Control Dialog { get { return extension.GetForm(); } }

        /// <summary>Types the text into the box and validates it as leaving it does; false when refused.</summary>
        private static bool Enter(Control Box, string Text)
        {
            Box.Text = Text;
            CancelEventArgs Args = new CancelEventArgs();
            // OnValidating is protected, so it is invoked by reflection; a handler that refuses
            // the value sets Cancel, which becomes the false result.
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Box, new object[] { Args });
            return !Args.Cancel;
        }

        private void Ok()
        {
            // DoEvents after the click handles the messages it posted before the test reads the
            // file.
            Find<Button>(Dialog, "OK").PerformClick();
            Application.DoEvents();
        }

        private static XElement Connection(int Index = 0)
        {
            // Reads the file afresh each time; Index counts connections in file order, 0 being the
            // first one created.
            return XDocument.Load(AsdModel.Current.Path).Root.Elements("Connection").ElementAt(Index);
        }

        private static string Parameter(XElement Connection, int Slot, string Attribute = "Value")
        {
            // Single throws when no parameter or more than one carries the slot, so a missing slot
            // fails the test instead of yielding null.
            return (string)Connection.Elements("Parameter").Single(P => (int)P.Attribute("Slot") == Slot).Attribute(Attribute);
        }

        private static XDocument Saved { get { return XDocument.Load(AsdModel.Current.Path); } }

        [Fact]
        public void CreateShowsTheDefaultsAndOkWritesTheConnectionAndItsParts()
        {
            Assert.True(Host("create", 1, 2));
            Assert.Equal("300", Find<TextBox>(Dialog, "eWe").Text);
            ComboBox Material = Find<ComboBox>(Dialog, "eMaterial");
            Assert.Equal("S235", Material.Text);
            Assert.True(Enter(Find<TextBox>(Dialog, "eWr"), "90"));
            Material.SelectedItem = "S355";
            Ok();

            XElement Conn = Connection();
            Assert.Equal("DASDSteelConnRotBCEP", (string)Conn.Attribute("Name"));
            // The picked ids, in pick order.
            Assert.Equal("1 2", (string)Conn.Attribute("BaseParts"));
            Assert.Equal("90", Parameter(Conn, 5));
            int Id = (int)Conn.Attribute("Id");
            var Plates = Saved.Root.Elements("Plate").Where(P => (int?)P.Attribute("Connection") == Id).ToList();
            Assert.Contains(Plates, P => (string)P.Attribute("SubPart") == "1" && (string)P.Attribute("Width") == "300" && (string)P.Attribute("Material") == "S355");
            // The 90 typed into eWr is saved in slot 5 and on two plates of sub-part 3.
            Assert.Equal(2, Plates.Count(P => (string)P.Attribute("SubPart") == "3" && (string)P.Attribute("Width") == "90"));
        }

        [Fact]
        public void AValueBelowItsBoundIsRefusedWithTheControlsMessage()
        {
            Assert.True(Host("create", 1, 2));
            TextBox Width = Find<TextBox>(Dialog, "eWe");
            bool Taken = true;
            // MessageDuring captures the box shown by the refused entry, while Taken records the
            // validation result.
            string Message = MessageDuring(() => Taken = Enter(Width, "-5"));
            Assert.False(Taken);
            Assert.Equal("The value must be greater than or equal to 0.", Message);
            // a chamfer must stay above its minimum: the bound follows the minimum chamfer
            Assert.True(Enter(Find<TextBox>(Dialog, "rChamferExpected"), "10"));
            Assert.True(Enter(Find<TextBox>(Dialog, "rChamferSet"), "12"));
            // With the expected chamfer at 10, an entry of 12 passes and 10 itself is refused, so
            // the bound is strict.
            Assert.Equal("The value must be greater than 10.", MessageDuring(() => Taken = Enter(Find<TextBox>(Dialog, "rChamferSet"), "10")));
            Assert.False(Taken);
        }

        [Fact]
        public void ModifyShowsTheSavedValuesAndWritesTheChangeBack()
        {
            Assert.True(Host("create", 1, 2));
            Ok();
            int Id = (int)Connection().Attribute("Id");
            int Parts = Saved.Root.Elements("Plate").Count();

            Assert.True(Host("modify", Id));
            TextBox Height = Find<TextBox>(Dialog, "eHe");
            Assert.Equal(Parameter(Connection(), 8), Height.Text);
            double Offset = double.Parse(Find<TextBox>(Dialog, "eLe").Text);
            // Adding 40 to the height is expected to move the offset by 20, half the change.
            Assert.True(Enter(Height, (double.Parse(Height.Text) + 40).ToString()));
            // height and its offset beyond the flanges follow each other
            Assert.Equal(Offset + 20, double.Parse(Find<TextBox>(Dialog, "eLe").Text), 3);
            Ok();

            Assert.Single(Saved.Root.Elements("Connection"));
            // The slot is written with a point as the decimal separator, hence the invariant
            // culture, while the box text is parsed in the current culture.
            Assert.Equal(Offset + 20, double.Parse(Parameter(Connection(), 7), System.Globalization.CultureInfo.InvariantCulture), 3);
            // Modify rewrites the connection without adding plates, so the count matches the one
            // after create.
            Assert.Equal(Parts, Saved.Root.Elements("Plate").Count());
        }

        [Fact]
        public void TheBoltsPageSetsTheBoltGroup()
        {
            Assert.True(Host("create", 1, 2));
            Control Bolts = Find<Control>(Dialog, "rbcsBoltsCtr1");
            ComboBox Diameter = Find<ComboBox>(Bolts, "Bolt diameter");
            Diameter.SelectedItem = "24";
            Assert.True(Enter(Find<TextBox>(Bolts, "Hole diameter"), "26"));
            Ok();

            XElement Bolt = Saved.Root.Elements("Bolt").Single();
            Assert.Equal("24", (string)Bolt.Attribute("Diameter"));
            Assert.Equal("26", (string)Bolt.Attribute("DrillDiam"));
        }

        [Fact]
        public void TheWeldsPageSetsTheWelds()
        {
            Assert.True(Host("create", 1, 2));
            TextBox Thickness = Find<TextBox>(Dialog, "txtThickness1");
            Assert.True(Enter(Thickness, "7"));
            Find<CheckBox>(Dialog, "chkIS").Checked = true;
            Ok();

            // The weld thickness goes to slot 41, and the ticked chkIS to slot 46 as 1.
            Assert.Equal("7", Parameter(Connection(), 41));
            Assert.Equal("1", Parameter(Connection(), 46));
            Assert.Contains(Saved.Root.Elements("Weld"), W => (string)W.Attribute("Thick") == "7");
        }

        [Fact]
        public void MatchPropHideAndDefNewWorkOnThePickedConnections()
        {
            Assert.True(Host("create", 1, 2));
            Assert.True(Enter(Find<TextBox>(Dialog, "eWr"), "95"));
            Ok();
            int First = (int)Connection().Attribute("Id");
            Assert.True(Host("create", 1, 2));
            Ok();
            int Second = (int)Connection(1).Attribute("Id");

            // Copies from the first pick to the second, so Second, created with defaults, takes 95
            // in slot 5.
            Assert.True(Host("matchprop", First, Second));
            Assert.Equal("95", Parameter(Connection(1), 5));

            Assert.True(Host("hide", Second));
            Assert.Equal("1", (string)Connection(1).Attribute("Hidden"));
            // Hiding marks the connection and each of its plates with Hidden 1.
            Assert.All(Saved.Root.Elements("Plate").Where(P => (int?)P.Attribute("Connection") == Second), P => Assert.Equal("1", (string)P.Attribute("Hidden")));

            // defnew makes the first connection's values the defaults, so the next create shows 95
            // in eWr.
            Assert.True(Host("defnew", First));
            Assert.True(Host("create", 1, 2));
            Assert.Equal("95", Find<TextBox>(Dialog, "eWr").Text);
        }
    }
}
