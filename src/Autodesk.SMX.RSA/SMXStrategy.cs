using System;

using Autodesk.SMX.Core;
using Autodesk.SMX.RSA.ElementUtils;
using Autodesk.SMX.RSA.Model;
using RobotOM;

namespace Autodesk.SMX.RSA
{
    /// <summary>An import session: the exchange model coming in, the ids it maps, the structure it goes into.</summary>
    internal class ImportSession
    {
        public SmxFile SmxInput { get; set; }
        public SessionData SessionData { get; set; }
        public RobotStructure Structure { get; set; }
        public IObserver Observer { get; set; }
    }

    /// <summary>An export session: the exchange model going out, the ids it maps, the structure it is read from.</summary>
    internal class ExportSession
    {
        public SmxFile SmxOutput { get; set; }
        public SessionData SessionData { get; set; }
        public RobotStructure Structure { get; set; }
    }

    /// <summary>
    /// The exchange between an exchange model and the analysis host's model: import (nodes, then rigid links), the
    /// incremental update from a transfer plan, and export. The session data keeps which exchange ids stand for which
    /// node numbers, so an update after an import finds the nodes it imported.
    /// </summary>
    class SMXStrategy
    {
        public SMXStrategy(RobotAccess robotAccess, IObserver observer)
        {
            RobotAccess = robotAccess;
            Observer = observer;
            SessionData = new SessionData();
            Nodes = new RobotNodes(this);
            RigidLinks = new RobotRigidLinks(this);
        }

        public RobotAccess RobotAccess { get; private set; }
        public IObserver Observer { get; private set; }
        public SessionData SessionData { get; private set; }

        public RobotStructure Structure
        {
            get { return RobotAccess.Structure; }
        }

        internal RobotNodes Nodes { get; private set; }
        internal RobotRigidLinks RigidLinks { get; private set; }
        internal ImportSession Import { get; private set; }
        internal ExportSession Export { get; private set; }

        /// <summary>Imports the exchange model into the structure.</summary>
        public void ImportFromSmx(SmxFile input)
        {
            Import = new ImportSession { SmxInput = input, SessionData = SessionData, Structure = Structure, Observer = Observer };
            Nodes.ImportNodesFromSmx();
            RigidLinks.ImportRigidLinksFromSmx();
        }

        /// <summary>Updates the structure from the plan's incoming model (the base model being the last one imported).</summary>
        public void UpdateFromSmx(TransferPlan plan)
        {
            Import = new ImportSession { SmxInput = plan.IncomingModel, SessionData = SessionData, Structure = Structure, Observer = Observer };
            Nodes.ImportNodesFromSmxActions(plan);
            RigidLinks.ImportRigidLinksFromSmxActions(plan);
        }

        /// <summary>The structure's rigid links, and the nodes they join, as a new exchange model.</summary>
        public SmxFile ExportToSmx()
        {
            Export = new ExportSession { SmxOutput = new SmxFile(new Core.Schema.SMXModel()), SessionData = new SessionData(), Structure = Structure };
            RigidLinks.ExportRigidLinksToSmx();
            return Export.SmxOutput;
        }
    }

    /// <summary>What the element utilities share: the strategy, its sessions and the progress messages.</summary>
    internal abstract class RobotBaseUtil
    {
        protected readonly SMXStrategy _strategy;

        protected RobotBaseUtil(SMXStrategy strategy)
        {
            _strategy = strategy;
        }

        protected ImportSession Import
        {
            get { return _strategy.Import; }
        }

        protected ExportSession Export
        {
            get { return _strategy.Export; }
        }

        protected void MessageStartElementsProcess(Type elementType, int count)
        {
            _strategy.Observer.Message(new Message { Type = Message.MessageType.Info, Text = elementType.Name + ": " + count + " to process" });
        }

        protected void MessageProcessElement(Type elementType, string element)
        {
            _strategy.Observer.Message(new Message { Type = Message.MessageType.Info, Text = elementType.Name + " " + element });
        }

        protected void MessageEndElementsProcess(Type elementType)
        {
            _strategy.Observer.Message(new Message { Type = Message.MessageType.Info, Text = elementType.Name + ": done" });
        }
    }
}
