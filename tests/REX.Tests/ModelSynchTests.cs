/*
 * Runs the model synchronization program on private copies of the sample drawing and its linked
 * model, then checks both files. Each test instance makes its own temporary folder with the copies
 * in the constructor and deletes it in Dispose, after the base cleanup, so any test can edit its
 * drawing freely. Synchronize runs the program on the drawing. Model reopens the linked model file
 * to see what a run wrote, and EditDrawing rewrites the drawing's XML between runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.ASD.Root;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The model synchronization extension (020) run by the detailing host's stand-in (stubs/ASDSynchHost) on a copy of
    /// its sample drawing and linked analysis-host model: the drawing's members go into the model as bars, the link is
    /// saved in the drawing and read back by the next run, and a drawing whose database the code can't synchronize with
    /// gets the manager's message.
    /// </summary>
    public class ModelSynchTests : ModuleHost
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-modelsynch-" + Guid.NewGuid().ToString("N"));
        private readonly string drawing;
        private readonly string model;

        public ModelSynchTests()
        {
            Directory.CreateDirectory(folder);
            drawing = Path.Combine(folder, "drawing.xml");
            model = Path.Combine(folder, "frame.xml");
            // Copies, not the samples, are used, because the runs and EditDrawing write into these
            // files.
            File.Copy(Path.Combine(Root(), "stubs", "ASDSynchHost", "samples", "drawing.xml"), drawing);
            File.Copy(Path.Combine(Root(), "stubs", "ASDSynchHost", "samples", "frame.xml"), model);
        }

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(folder, true);
        }

        private bool Synchronize()
        {
            // The program works on the drawing's path and the inherited version as text, and
            // returns whether it synchronized.
            return ASDSynchHost.Program.Run(new RbctDotAutoCAD(drawing), version.ToString());
        }

        private RobotStructure Model()
        {
            // The model is opened from its file each time, so the checks see what the run saved.
            robot.Project.Open(model);
            return robot.Project.Structure;
        }

        private void EditDrawing(Action<XElement> Edit)
        {
            XDocument Document = XDocument.Load(drawing);
            Edit(Document.Root);
            Document.Save(drawing);
        }

        [Fact]
        public void Synchronize_AddsTheMembersAsBarsAndSavesTheLink()
        {
            Assert.True(Synchronize());

            RobotStructure Structure = Model();
            Assert.Equal(4, Structure.Bars.GetAll().Count);
            RobotBar Beam = Structure.Bars.Get(4);
            Assert.Equal("IPE400", Beam.GetLabel(IRobotLabelType.I_LT_BAR_SECTION).Name);
            Assert.Equal(4.0, Structure.Nodes.Get(Beam.StartNode).Z, 6);
            Assert.Equal(6.0, Structure.Nodes.Get(Beam.EndNode).X, 6);
            // the beam shares the column's top node
            Assert.Equal(Structure.Bars.Get(2).EndNode, Beam.StartNode);

            // The link is XML text stored inside the drawing's single ExtensionData element, so it
            // is parsed a second time to count its objects.
            string Link = XDocument.Load(drawing).Root.Elements("ExtensionData").Single().Value;
            Assert.Contains("<LinkedApplication>Robot</LinkedApplication>", Link);
            Assert.Equal(3, XDocument.Parse(Link).Descendants("SynLinkObject").Count());
        }

        [Fact]
        public void SynchronizeAgain_UsesTheStoredLink_MovesAndDeletesBars()
        {
            Assert.True(Synchronize());
            EditDrawing(Root =>
            {
                // Profile 1 is removed, and profile 2's end is raised to 4500 in the drawing,
                // which the test expects as Z 4.5 in the model.
                Root.Elements("Profile").First(P => (string)P.Attribute("Id") == "1").Remove();
                Root.Elements("Profile").First(P => (string)P.Attribute("Id") == "2").SetAttributeValue("End", "6000 0 4500");
            });

            Assert.True(Synchronize());

            RobotStructure Structure = Model();
            // Bar 2 is gone and bars 1, 3 and 4 remain; Exist returns nonzero for a bar that is
            // there.
            Assert.Equal(new[] { 1, 3, 4 }, Enumerable.Range(1, 4).Where(N => Structure.Bars.Exist(N) != 0));
            Assert.Equal(4.5, Structure.Nodes.Get(Structure.Bars.Get(3).EndNode).Z, 6);
        }

        [Fact]
        public void DatabaseOfTheBridgesProgram_IsRefusedWithTheManagersMessage()
        {
            // The database kind "rbcr" is the one the program must refuse.
            EditDrawing(Root => Root.Element("Database").SetAttributeValue("Kind", "rbcr"));
            // The model text is kept to show that the refused run leaves the file as it was and
            // writes no link into the drawing.
            string Before = File.ReadAllText(model);

            string Text = MessageDuring(() => Synchronize());

            Assert.Equal("The ASD model can't be synchronized with a Bridges model.", Text);
            Assert.Equal(Before, File.ReadAllText(model));
            Assert.Empty(XDocument.Load(drawing).Root.Elements("ExtensionData"));
        }

        [Fact]
        public void MissingLinkedModel_IsRefusedWithTheManagersMessage()
        {
            // Without the linked model file, the message must name the path the drawing points to.
            File.Delete(model);

            string Text = MessageDuring(() => Synchronize());

            Assert.Equal("The Robot model of the drawing (\"" + model + "\") can't be found.", Text);
        }
    }
}
