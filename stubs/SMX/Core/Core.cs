// Stand-in for the structural model exchange library (Autodesk.SMX.Core): the exchange file (format in Schema.cs),
// the observer a transfer reports to and its messages, external parameters of exchange elements, the id maps of a
// transfer session, and the plan of an incremental transfer (which elements of an incoming model match a base model's).
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.SMX.Core.Schema;

namespace Autodesk.SMX.Core
{
    /// <summary>An exchange model file: the model and where it is read from or written to.</summary>
    public class SmxFile
    {
        public SmxFile(SMXModel data)
        {
            Data = data;
        }

        public SMXModel Data { get; private set; }
    }

    public enum ObserverConfirmationDesc
    {
    }

    /// <summary>What a transfer reports to: its messages and whether to go on.</summary>
    public interface IObserver
    {
        void Message(Message message);

        bool ShouldContinue();
    }

    public class Message
    {
        public enum MessageType
        {
            Info,
            Warning,
            Error,
        }

        public MessageType Type { get; set; }

        public string Text { get; set; } = "";

        /// <summary>One line: the type, then the text ("Error: ...").</summary>
        public static string SerializeToText(Message message)
        {
            return message.Type + ": " + message.Describe();
        }

        protected virtual string Describe()
        {
            return Text;
        }
    }

    /// <summary>A message about the model's contents, of a known kind.</summary>
    public class ModelMessage : Message
    {
        public enum ModelMessageType
        {
            None,
            InvalidRigidLink,
            ElementNotFound,
        }

        public ModelMessageType ModelMessageContent { get; set; }

        protected override string Describe()
        {
            return Text.Length == 0 ? ModelMessageContent.ToString() : ModelMessageContent + " " + Text;
        }
    }

    /// <summary>Parameters that a program stores on exchange elements beside the schema's own data.</summary>
    public static class ExternalSmxParams
    {
        public const string RobotId = "RobotId";

        public static void SetSmxRobotId(SmxElement element, string robotId)
        {
            element.Params[RobotId] = robotId;
        }

        public static string GetSmxRobotId(SmxElement element)
        {
            string robotId;
            return element.Params.TryGetValue(RobotId, out robotId) ? robotId : null;
        }
    }

    /// <summary>An exchange element's id and the id of the program's object it stands for.</summary>
    public class IdMapEntry
    {
        public long SmxId { get; set; }
        public long NativeId { get; set; }
    }

    public class IdMap
    {
        public Dictionary<long, IdMapEntry> BySmxId { get; } = new Dictionary<long, IdMapEntry>();
        public Dictionary<long, IdMapEntry> ByNativeId { get; } = new Dictionary<long, IdMapEntry>();

        public void Add(long smxId, long nativeId)
        {
            IdMapEntry entry = new IdMapEntry { SmxId = smxId, NativeId = nativeId };
            BySmxId[smxId] = entry;
            ByNativeId[nativeId] = entry;
        }
    }

    /// <summary>What one transfer session knows: which exchange elements stand for which of the program's objects.</summary>
    public class SessionData
    {
        public IdMap NodesIdMap { get; } = new IdMap();
    }

    public enum ETable
    {
        Nodes,
    }

    /// <summary>One step of an incremental transfer: elements of the base and incoming models of one table.</summary>
    public class TransferAction
    {
        public enum ActionKind
        {
            /// <summary>The element is in both models (kept or changed): the base ids match the incoming ids.</summary>
            Model,
            /// <summary>Only in the incoming model.</summary>
            Add,
            /// <summary>Only in the base model.</summary>
            Delete,
        }

        public ETable AffectedTable { get; set; }
        public ActionKind Kind { get; set; }
        public List<long> BaseSmxIds { get; } = new List<long>();
        public List<long> IncomingSmxIds { get; } = new List<long>();
    }

    /// <summary>
    /// An incremental transfer: the model the program sent last (base), the one coming back (incoming), and the
    /// actions that take the one to the other. Nodes match when they lie at the same place (within 1e-6 m).
    /// </summary>
    public class TransferPlan
    {
        private const double Tolerance = 1e-6;

        public TransferPlan(SmxFile baseModel, SmxFile incomingModel)
        {
            BaseModel = baseModel;
            IncomingModel = incomingModel;
            HashSet<long> matchedBase = new HashSet<long>();
            foreach (Node incoming in incomingModel.Data.Nodes)
            {
                Node match = baseModel.Data.Nodes.FirstOrDefault(node => !matchedBase.Contains(node.Id) &&
                    Math.Abs(node.X - incoming.X) <= Tolerance && Math.Abs(node.Y - incoming.Y) <= Tolerance && Math.Abs(node.Z - incoming.Z) <= Tolerance);
                TransferAction action = new TransferAction { AffectedTable = ETable.Nodes, Kind = match == null ? TransferAction.ActionKind.Add : TransferAction.ActionKind.Model };
                action.IncomingSmxIds.Add(incoming.Id);
                if (match != null)
                {
                    matchedBase.Add(match.Id);
                    action.BaseSmxIds.Add(match.Id);
                }
                Actions.Add(action);
            }
            foreach (Node removed in baseModel.Data.Nodes.Where(node => !matchedBase.Contains(node.Id)))
            {
                TransferAction action = new TransferAction { AffectedTable = ETable.Nodes, Kind = TransferAction.ActionKind.Delete };
                action.BaseSmxIds.Add(removed.Id);
                Actions.Add(action);
            }
        }

        public SmxFile BaseModel { get; private set; }
        public SmxFile IncomingModel { get; private set; }
        public List<TransferAction> Actions { get; } = new List<TransferAction>();
    }
}
