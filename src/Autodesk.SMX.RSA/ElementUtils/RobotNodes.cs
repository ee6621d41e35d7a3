using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.SMX.Core;
using Autodesk.SMX.Core.Schema;
using RobotOM;

namespace Autodesk.SMX.RSA.ElementUtils
{
    /// <summary>
    /// The exchange model's nodes in the structure: a node at the place of a structure node (within 1e-6 m) is that
    /// node; any other is created with the next free number. The session maps each exchange id to its node number.
    /// </summary>
    internal class RobotNodes : RobotBaseUtil
    {
        private const double Tolerance = 1e-6;

        public RobotNodes(SMXStrategy strategy)
          : base(strategy)
        {
        }

        internal void ImportNodesFromSmx()
        {
            MessageStartElementsProcess(typeof(Node), Import.SmxInput.Data.Nodes.Count);
            foreach (Node node in Import.SmxInput.Data.Nodes)
            {
                Import.SessionData.NodesIdMap.Add(node.Id, EnsureRobotNode(node));
            }
            MessageEndElementsProcess(typeof(Node));
        }

        /// <summary>An incoming node that the plan matches with a base node is the base node's structure node.</summary>
        internal void ImportNodesFromSmxActions(TransferPlan plan)
        {
            Dictionary<long, long> matches = plan.Actions
                .Where(a => a.AffectedTable == ETable.Nodes && a.Kind == TransferAction.ActionKind.Model)
                .ToDictionary(a => a.IncomingSmxIds.Single(), a => a.BaseSmxIds.Single());
            MessageStartElementsProcess(typeof(Node), plan.IncomingModel.Data.Nodes.Count);
            foreach (Node node in plan.IncomingModel.Data.Nodes)
            {
                long baseId;
                IdMapEntry entry;
                long native = matches.TryGetValue(node.Id, out baseId) && Import.SessionData.NodesIdMap.BySmxId.TryGetValue(baseId, out entry)
                    ? entry.NativeId : EnsureRobotNode(node);
                Import.SessionData.NodesIdMap.Add(node.Id, native);
            }
            MessageEndElementsProcess(typeof(Node));
        }

        /// <summary>The exchange node of the structure node in the export's model, added (with its place) when it is not there yet.</summary>
        internal Node EnsureSmxNode(SMXModel smx, RobotNode robotNode)
        {
            IdMapEntry entry;
            if (Export.SessionData.NodesIdMap.ByNativeId.TryGetValue(robotNode.Number, out entry))
            {
                return smx.Nodes.First(node => node.Id == entry.SmxId);
            }
            Node added = smx.AddNode(new Node { X = robotNode.X, Y = robotNode.Y, Z = robotNode.Z });
            Export.SessionData.NodesIdMap.Add(added.Id, robotNode.Number);
            return added;
        }

        private long EnsureRobotNode(Node node)
        {
            RobotNodeServer nodes = Import.Structure.Nodes;
            IRobotCollection all = nodes.GetAll();
            for (int index = 1; index <= all.Count; index++)
            {
                RobotNode robotNode = (RobotNode)all.Get(index);
                if (Math.Abs(robotNode.X - node.X) <= Tolerance && Math.Abs(robotNode.Y - node.Y) <= Tolerance && Math.Abs(robotNode.Z - node.Z) <= Tolerance)
                {
                    return robotNode.Number;
                }
            }
            int number = nodes.FreeNumber;
            nodes.Create(number, node.X, node.Y, node.Z);
            return number;
        }
    }
}
