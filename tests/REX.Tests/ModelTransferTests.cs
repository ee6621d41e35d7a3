/*
 * Covers both ends of the model transfer. Transfer starts the connector in a new BIM host and sets
 * the static callback, cancel flag and handler inputs that the connector reads. It then raises the
 * external event and runs it with ExecutePending, and Callback records what the connector reports.
 * Strategy writes a small model file, opens it in the analysis application and wraps it in an
 * embedded access strategy whose Observer collects messages. Links builds exchange models with
 * rigid links from node and support XML and start-end pairs, and Definitions reads the resulting
 * master:slaves:label texts back. Each test instance owns a temporary folder that Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Revit2RobotConnector;
using Autodesk.SMX.Core;
using Autodesk.SMX.Core.Schema;
using Autodesk.SMX.RSA;
using Autodesk.SMX.RSA.Model;
using RobotOM;
using Xunit;

namespace REX.Tests
{
    /// <summary>
    /// The model transfer between the hosts: the BIM host's connector (008) sends its document as an exchange model and
    /// applies one coming back, run as its external event runs once the analysis host asked for it (the callback the
    /// duplex channel would give is the test's own); the analysis host's side (072) imports rigid links from an exchange
    /// model, updates them from an incremental plan and exports them with their node ranges expanded.
    /// </summary>
    public class ModelTransferTests : IDisposable
    {
        /// <summary>
        /// xUnit builds an instance per test, so each test writes its document and model files into
        /// its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rex-transfer-" + Guid.NewGuid().ToString("N"));

        public ModelTransferTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private class Callback : IRobotSnifferCallback
        {
            /// <summary>
            /// Error and Model stay null until Finished runs, which is how the cancelled case shows
            /// that nothing was reported.
            /// </summary>
            public readonly List<string> Messages = new List<string>();
            public string Error;
            public string Model;

            public void Message(string mess) { Messages.Add(mess); }
            public void Started() { }
            public void Finished(string errorMessage, string strSMX) { Error = errorMessage; Model = strSMX; }
            /// <summary>
            /// Every confirmation is answered yes, so none stops a transfer.
            /// </summary>
            public bool Confirm(int observerConfirmationDesc) { return true; }
        }

        private class Observer : Autodesk.SMX.Core.IObserver
        {
            public readonly List<string> Messages = new List<string>();

            public void Message(Message message) { Messages.Add(Autodesk.SMX.Core.Message.SerializeToText(message)); }
            /// <summary>
            /// Always true, so an import keeps going after an error and reports it.
            /// </summary>
            public bool ShouldContinue() { return true; }
        }

        /// <summary>
        /// Starts the connector in a BIM host with the document open (none when null) and runs a transfer of the
        /// exchange text ("" asks for the document's model) as the connector's RunTransfer sets it up.
        /// </summary>
        private Callback Transfer(string document, string smx, out UIApplication host)
        {
            // A new host on each call, so no document or state carries over from another transfer.
            host = new UIApplication(new Autodesk.Revit.ApplicationServices.Application("2026", LanguageType.English_USA));
            if (document != null)
            {
                string file = Path.Combine(folder, "Document.xml");
                File.WriteAllText(file, document);
                host.OpenAndActivateDocument(file);
            }
            // Startup must succeed before the static event members below are used.
            Assert.Equal(Result.Succeeded, new Revit2RobotConnectorApplication().OnStartup(new UIControlledApplication(host.Application)));
            Callback callback = new Callback();
            // These are static and shared by every transfer, so each call sets the callback, the
            // cancel flag and both handler inputs again; an empty strInSMX asks for the document's
            // model.
            Revit2RobotConnectorApplication.callback = callback;
            Revit2RobotConnectorApplication.Cancelled = false;
            Revit2RobotConnectorApplication.externalEventHandler.strInSMX = smx;
            Revit2RobotConnectorApplication.externalEventHandler.strSettings = "";
            Revit2RobotConnectorApplication.externalEvent.Raise();
            // Exactly one pending event, the one just raised, must run.
            Assert.Equal(1, ExternalEvent.ExecutePending(host));
            return callback;
        }

        private const string Beams = @"<Document title='Frame'><Elements>
  <Element id='2' class='Level' category='OST_Levels' name='Level 1' />
  <Element id='10' class='FamilyInstance' category='OST_StructuralFraming' name='IPE 300' uniqueId='beam-10'>
    <Parameter builtIn='ALL_MODEL_MARK' name='Mark' storage='String'>B1</Parameter>
  </Element>
</Elements></Document>";

        [Fact]
        public void SendWritesTheDocumentAsAnExchangeModel()
        {
            Callback callback = Transfer(Beams, "", out _);

            Assert.Equal("", callback.Error);
            // The document has one framing element, so the exchange model must have exactly one
            // member.
            Member beam = SMXModel.LoadFromText(callback.Model).Members.Single();
            Assert.Equal("beam-10", beam.RevitId);
            Assert.Equal("OST_StructuralFraming", beam.Category);
            Assert.Equal("B1", beam.Params["Mark"]);
        }

        [Fact]
        public void ApplyChangesTheDocument()
        {
            SMXModel back = new SMXModel();
            back.AddMember(new Member { RevitId = "beam-10", Name = "IPE 300" }).Params["Mark"] = "B1-checked";
            // gone-99 matches no element, so it must give the ElementNotFound warning while
            // beam-10 is still changed.
            back.AddMember(new Member { RevitId = "gone-99" });

            Callback callback = Transfer(Beams, back.SaveToText(), out UIApplication host);

            Assert.Equal("", callback.Error);
            Document document = host.ActiveUIDocument.Document;
            Assert.True(document.IsModified);
            Assert.Equal("B1-checked", document.GetElement(new ElementId(10)).get_Parameter(BuiltInParameter.ALL_MODEL_MARK).AsString());
            Assert.Contains("Warning: ElementNotFound gone-99", callback.Messages);
        }

        [Fact]
        public void TransferWithoutADocumentOrCancelledIsRefused()
        {
            // Both no document and a family document are refused with the same error.
            Assert.Equal("no.active.document", Transfer(null, "", out _).Error);
            Assert.Equal("no.active.document", Transfer("<Document title='Family' family='true'><Elements /></Document>", "", out _).Error);

            // A cancelled transfer runs nothing and reports nothing.
            Transfer(Beams, "", out UIApplication host);
            Callback callback = new Callback();
            Revit2RobotConnectorApplication.callback = callback;
            Revit2RobotConnectorApplication.Cancelled = true;
            Revit2RobotConnectorApplication.externalEvent.Raise();
            ExternalEvent.ExecutePending(host);
            // Error stays null because Finished was never called.
            Assert.Null(callback.Error);
        }

        private SMXStrategy Strategy(string rigidLinks, Observer observer)
        {
            string file = Path.Combine(folder, "Model.xml");
            // Model nodes 1, 2 and 3 lie at z 0 and nodes 10, 12 and 14 at z 3; the tests expect
            // exchange nodes 4 and 5 at (0,0,3) and (1,0,3) to land on 10 and 12.
            File.WriteAllText(file, @"<model type='I_PT_FRAME_3D'><nodes>
  <node number='1' x='0' y='0' z='0' /><node number='2' x='1' y='0' z='0' /><node number='3' x='2' y='0' z='0' />
  <node number='10' x='0' y='0' z='3' /><node number='12' x='1' y='0' z='3' /><node number='14' x='2' y='0' z='3' />
</nodes>" + rigidLinks + "</model>");
            // Each strategy gets a new application with the file just written.
            RobotApplicationClass robot = new RobotApplicationClass();
            robot.Project.Open(file);
            return new EmbeddedSMXAccessStrategy(new RobotAccess(robot), observer);
        }

        private static SMXModel Links(string nodes, string supports, params long[] pairs)
        {
            SMXModel model = SMXModel.LoadFromText("<smx><nodes>" + nodes + "</nodes><pointSupports>" + supports + "</pointSupports></smx>");
            // Each two values make one link: 3, 1, 2, 1 gives links 3-1 and 2-1, which share node
            // 1.
            for (int index = 0; index < pairs.Length; index += 2)
            {
                model.AddRigidLink(new RigidLink { StartNode = pairs[index], EndNode = pairs[index + 1] }, false);
            }
            return model;
        }

        private const string SixNodes = "<node id='1' x='0' y='0' z='0' /><node id='2' x='1' y='0' z='0' /><node id='3' x='2' y='0' z='0' />" +
            "<node id='4' x='0' y='0' z='3' /><node id='5' x='1' y='0' z='3' /><node id='6' x='5' y='0' z='3' />";

        private static string[] Definitions(SMXStrategy strategy)
        {
            RobotNodeRigidLinkServer links = strategy.Structure.Nodes.RigidLinks;
            // Rigid links are numbered from 1 to Count, and each reads as master:slaves:label.
            return Enumerable.Range(1, links.Count).Select(i => links.Get(i).Master + ":" + links.Get(i).Slaves + ":" + links.Get(i).LabelName).ToArray();
        }

        [Fact]
        public void ImportWritesRigidLinkDefinitions()
        {
            SMXStrategy strategy = Strategy("", new Observer());

            // Exchange node 6 lies on no node of the model: it is created as node 15.
            strategy.ImportFromSmx(new SmxFile(Links(SixNodes, "", 3, 1, 2, 1, 4, 5, 6, 5)));

            // Links 3-1 and 2-1 become master 1 with slaves 2 3; links 4-5 and 6-5 become master
            // 10 with slaves 12 and 15, the new node.
            Assert.Equal(new[] { "1:2 3:RevitRigidLink", "10:12 15:RevitRigidLink" }, Definitions(strategy));
            Assert.True(strategy.Structure.Labels.IsAvailable(IRobotLabelType.I_LT_NODE_RIGID_LINK, "RevitRigidLink"));
        }

        [Fact]
        public void ImportOfAGroupWithTwoSupportsKeepsTheLowestAndReportsIt()
        {
            Observer observer = new Observer();
            SMXStrategy strategy = Strategy("", observer);

            // The chain 1-2-3 has supports on nodes 3 and 2; the definition keeps master 2 with
            // slave 1, and the observer reports InvalidRigidLink.
            strategy.ImportFromSmx(new SmxFile(Links(SixNodes, "<pointSupport id='1' node='3' /><pointSupport id='2' node='2' />", 1, 2, 2, 3)));

            Assert.Contains("Error: InvalidRigidLink", observer.Messages);
            Assert.Equal(new[] { "2:1:RevitRigidLink" }, Definitions(strategy));
        }

        [Fact]
        public void UpdateRewritesOnlyChangedGroups()
        {
            SMXStrategy strategy = Strategy("", new Observer());
            SMXModel baseModel = Links(SixNodes, "", 1, 2, 1, 3, 4, 5);
            strategy.ImportFromSmx(new SmxFile(baseModel));
            // The unchanged group is given the label Kept, so the test can see it wasn't written
            // again.
            strategy.Structure.Nodes.RigidLinks.Set(1, "2 3", "Kept");

            // The plan goes from baseModel to the same links plus 5-6, so only the group of nodes
            // 4 and 5 changes.
            strategy.UpdateFromSmx(new TransferPlan(new SmxFile(baseModel), new SmxFile(Links(SixNodes, "", 1, 2, 1, 3, 4, 5, 5, 6))));

            // The unchanged group keeps its definition (and label); the changed one is written again.
            Assert.Equal(new[] { "1:2 3:Kept", "10:12 15:RevitRigidLink" }, Definitions(strategy));
        }

        [Fact]
        public void ExportExpandsNodeRanges()
        {
            // The slaves text mixes a double space, the stepped range 10to14By2 (10, 12, 14) and
            // the one-node range 3to3.
            SMXStrategy strategy = Strategy("<rigidLinks><rigidLink master='1' slaves='2  10to14By2 3to3' /></rigidLinks>", new Observer());

            SMXModel smx = SMXModel.LoadFromText(strategy.ExportToSmx().Data.SaveToText());

            Dictionary<long, Node> nodes = smx.Nodes.ToDictionary(n => n.Id);
            // Links keep the order of the slaves text, 2, 10, 12, 14, then 3, and each starts at
            // master 1 at the origin.
            Assert.Equal(new[] { "0 0 0-1 0 0", "0 0 0-0 0 3", "0 0 0-1 0 3", "0 0 0-2 0 3", "0 0 0-2 0 0" },
                smx.RigidLinks.Select(l => Place(nodes[l.StartNode]) + "-" + Place(nodes[l.EndNode])).ToArray());
            // Each exported link's id reads rl:master:slave.
            Assert.Equal(new[] { "rl:1:2", "rl:1:10", "rl:1:12", "rl:1:14", "rl:1:3" }, smx.RigidLinks.Select(ExternalSmxParams.GetSmxRobotId).ToArray());
        }

        private static string Place(Node node)
        {
            // Coordinates joined by spaces: node 12 gives "1 0 3".
            return node.X + " " + node.Y + " " + node.Z;
        }
    }
}
