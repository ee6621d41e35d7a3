/*
 * Transfers rigid links between the SMX model and the Robot structure. On import, each group of
 * nodes joined by SMX rigid links becomes one Robot rigid link definition under a shared label,
 * with one master node and the rest as slaves. The incremental import compares incoming groups
 * against the base model: it keeps Robot definitions whose group is unchanged, removes the others
 * and reinserts the changed groups. On export, each Robot definition is split into one SMX link
 * per slave. Both directions tag SMX links with an id from GenerateRobotId, built from the pair of
 * Robot node numbers.
 */
using Autodesk.SMX.Core;
using Autodesk.SMX.Core.Schema;
using RobotOM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.SMX.RSA.ElementUtils
{
    internal class RobotRigidLinks : RobotBaseUtil
    {
        /// <summary>
        /// Name of the node rigid link label that every inserted definition is stored under.
        /// </summary>
        private const string _revitDefaultRigidLinkName = "RevitRigidLink";
        /// <summary>
        /// Starting value of the master id until a real node is chosen.
        /// </summary>
        private const int NULL_NODE_ID = -1;

        public RobotRigidLinks(SMXStrategy strategy)
          : base(strategy)
        {
        }

        /// <summary>
        /// Full import: every rigid-linked component of the SMX model is written to Robot, with no
        /// comparison against existing definitions.
        /// </summary>
        internal void ImportRigidLinksFromSmx()
        {
            SMXModel smx = Import.SmxInput.Data;
            SessionData sessionData = Import.SessionData;
            RobotNodeRigidLinkServer robRigidLinks = Import.Structure.Nodes.RigidLinks;

            // Each set holds the SMX node ids of one component. The label is only ensured when
            // there is something to insert, so a model without links leaves Robot labels
            // untouched.
            IEnumerable<HashSet<long>> components = RigidLink.FindRigidLinkedComponents(smx.RigidLinks);
            string rigidLinkLabel = "";
            if (components.Count() > 0)
            {
                rigidLinkLabel = EnsureRigidLinkLabel();
            }

            // Supported nodes are gathered once, because InsertRigidLinkComponent makes a
            // supported node the master.
            var supportedNodes = new HashSet<long>();
            foreach (PointSupport sup in smx.PointSupports)
            {
                supportedNodes.Add(sup.Node);
            }

            MessageStartElementsProcess(typeof(RigidLink), components.Count());
            foreach (HashSet<long> nodesSet in components)
            {
                // The progress text is the component's node ids joined by spaces, for example "4 8
                // 15".
                MessageProcessElement(typeof(RigidLink), nodesSet.Aggregate("", (acc, s) => acc + " " + s.ToString()).Trim());
                InsertRigidLinkComponent(smx, sessionData, robRigidLinks, rigidLinkLabel, supportedNodes, nodesSet);
            }
            MessageEndElementsProcess(typeof(RigidLink));
        }

        /// <summary>
        /// Writes one component as a single Robot definition. It removes surplus supported nodes
        /// from nodesSet in place, so the caller's set is changed.
        /// </summary>
        private void InsertRigidLinkComponent(SMXModel smx, SessionData sessionData, RobotNodeRigidLinkServer rl, string rigidLinkLabel, HashSet<long> supportedNodes, HashSet<long> nodesSet)
        {
            var selectedSupportedNodes = nodesSet.Where(n => supportedNodes.Contains(n)).ToList();
            // More than one supported node in one component is reported as an invalid rigid link,
            // but the import still goes on with a reduced component.
            if (selectedSupportedNodes.Count > 1)
            {
                Import.Observer.Message(new ModelMessage
                {
                    Type = Message.MessageType.Error,
                    ModelMessageContent = ModelMessage.ModelMessageType.InvalidRigidLink
                });
            }

            // Only the smallest supported id stays: with supported nodes {7, 9} in {3, 7, 9}, node
            // 9 is dropped and the component becomes {3, 7}.
            if (selectedSupportedNodes.Count > 1)
            {
                var minSupportedNode = selectedSupportedNodes.Min();
                foreach (var node in selectedSupportedNodes)
                {
                    if (node != minSupportedNode)
                    {
                        nodesSet.Remove(node);
                    }
                }
                selectedSupportedNodes = new List<long> { minSupportedNode };
            }

            // A component left with one node has no slave, so no definition is written.
            if (nodesSet.Count >= 2)
            {
                List<long> unsupportedNodesList = new List<long>(nodesSet.Where(n => !supportedNodes.Contains(n)));

                long masterSmxNodeId = NULL_NODE_ID;
                if (selectedSupportedNodes.Count > 0)
                {
                    masterSmxNodeId = selectedSupportedNodes[0];
                }
                else
                {
                    // With no supported node, the smallest id becomes master and leaves the slave
                    // list: {5, 7, 9} gives master 5 and slaves 7 and 9.
                    masterSmxNodeId = unsupportedNodesList.Min();
                    unsupportedNodesList.Remove(masterSmxNodeId);
                }

                // Slaves are Robot node numbers sorted ascending and joined by single spaces, for
                // example "12 40".
                string slaveNodes = String.Join(" ", unsupportedNodesList.Select(n => sessionData.NodesIdMap.BySmxId[n].NativeId).OrderBy(n => n));
                long nativeNodeId = sessionData.NodesIdMap.BySmxId[masterSmxNodeId].NativeId;

                // Every rigid link in the model is tagged here, not only the links inside this
                // component.
                foreach (RigidLink rigidLink in smx.RigidLinks)
                {
                    var rsaNode1Number = sessionData.NodesIdMap.BySmxId[rigidLink.StartNode].NativeId;
                    var rsaNode2Number = sessionData.NodesIdMap.BySmxId[rigidLink.EndNode].NativeId;
                    string rigidLinkId = GenerateRobotId(rsaNode1Number, rsaNode2Number);
                    ExternalSmxParams.SetSmxRobotId(rigidLink, rigidLinkId);
                }

                // Convert.ToInt32 throws OverflowException if the native number exceeds the int
                // range.
                int masterNativeNodeId = Convert.ToInt32(nativeNodeId);

                rl.Set(masterNativeNodeId, slaveNodes, rigidLinkLabel);
            }
        }

        /// <summary>
        /// Smaller number first, so both directions give the same id: (12, 4) and (4, 12) both
        /// produce "rl:4:12".
        /// </summary>
        private static string GenerateRobotId(long rsaNode1Number, long rsaNode2Number)
        {
            return $"rl:{Math.Min(rsaNode1Number, rsaNode2Number)}:{Math.Max(rsaNode1Number, rsaNode2Number)}";
        }

        /// <summary>
        /// Returns the label name to use. It returns the default name without creating a label when
        /// IsAvailable reports true. It returns null if Create gives no label, and callers then
        /// pass that null to Set.
        /// </summary>
        private string EnsureRigidLinkLabel()
        {
            RobotLabelServer labels = Import.Structure.Labels;
            if (labels.IsAvailable(IRobotLabelType.I_LT_NODE_RIGID_LINK, _revitDefaultRigidLinkName))
                return _revitDefaultRigidLinkName;

            IRobotLabel newNodeRigidLinkLabel = labels.Create(IRobotLabelType.I_LT_NODE_RIGID_LINK, _revitDefaultRigidLinkName);
            if (newNodeRigidLinkLabel != null)
            {
                labels.Store(newNodeRigidLinkLabel);
                return newNodeRigidLinkLabel.Name;
            }
            return null;
        }

        /// <summary>
        /// Reads each Robot definition and adds one SMX link per slave, with the master as
        /// StartNode.
        /// </summary>
        internal void ExportRigidLinksToSmx()
        {
            var robRigidLinks = Export.Structure.Nodes.RigidLinks;

            // Robot collections are indexed from 1 to Count inclusive.
            for (int i = 1; i <= robRigidLinks.Count; i++)
            {
                RobotNodeRigidLinkDef robotRigidLinkDef = robRigidLinks.Get(i);

                int mNum = robotRigidLinkDef.Master;
                List<int> sNumbers = new();
                // Empty pieces from repeated spaces are dropped. int.Parse below throws on any
                // token that is not a number or a range.
                IEnumerable<string> sNumberStrings = robotRigidLinkDef.Slaves.Split(' ').Where(s => s.Trim().Length > 0);
                foreach (string sNumberString in sNumberStrings)
                {
                    // A range token such as "3to9By3" becomes "3 9 3". The trailing number is the
                    // step, so slaves 3, 6 and 9 are added.
                    if (sNumberString.Contains("to"))
                    {
                        string sNumberStringTo = sNumberString.Replace("to", " ");
                        int by = 1;

                        bool bySuccess = false;
                        if (sNumberStringTo.Contains("By"))
                        {
                            var stringWithBy = sNumberStringTo.Replace("By", " ");
                            bySuccess = true;
                            sNumberStringTo = stringWithBy;
                        }

                        var rangeNumbers = sNumberStringTo.Split(' ')
                            .Where(s => s.Trim().Length > 0)
                            .Select(s => int.Parse(s)).ToList();

                        // Without "By" the step stays 1, so "2to4" yields 2, 3 and 4.
                        if (bySuccess)
                        {
                            by = rangeNumbers.ElementAt(rangeNumbers.Count() - 1);
                            rangeNumbers.RemoveAt(rangeNumbers.Count() - 1);
                        }

                        // One number gives a single slave. No numbers leaves from at 0 and to at
                        // -1, so nothing is added.
                        int from = 0;
                        int to = -1;
                        if (rangeNumbers.Count() >= 1)
                            from = to = rangeNumbers.ElementAt(0);
                        if (rangeNumbers.Count() >= 2)
                            to = rangeNumbers.ElementAt(1);

                        if (from <= to)
                        {
                            // The end is inclusive but may be skipped by the step: "1to6By2"
                            // yields 1, 3 and 5.
                            for (int sNumberToAdd = from; sNumberToAdd <= to; sNumberToAdd = sNumberToAdd + by)
                            {
                                sNumbers.Add(sNumberToAdd);
                            }
                        }
                    }
                    else
                    {
                        sNumbers.Add(int.Parse(sNumberString));
                    }

                }
                var rigidLinkDefParams = sNumbers.Select(sNumber => new { robotMasterId = mNum, robotSlaveId = sNumber });
                foreach (var rigidLinkDefParam in rigidLinkDefParams)
                {
                    RigidLink smxRigidLink = new();
                    var robotMasterId = rigidLinkDefParam.robotMasterId;
                    var robotSlaveId = rigidLinkDefParam.robotSlaveId;

                    // Both endpoints are resolved to nodes of the output model so that the link
                    // can refer to their SMX ids.
                    Autodesk.SMX.Core.Schema.Node smxMasterNode = _strategy.Nodes.EnsureSmxNode(Export.SmxOutput.Data, (RobotNode)_strategy.Structure.Nodes.Get(robotMasterId));
                    Autodesk.SMX.Core.Schema.Node smxSlaveNode = _strategy.Nodes.EnsureSmxNode(Export.SmxOutput.Data, (RobotNode)_strategy.Structure.Nodes.Get(robotSlaveId));

                    smxRigidLink.StartNode = smxMasterNode.Id;
                    smxRigidLink.EndNode = smxSlaveNode.Id;

                    // The id uses Robot numbers in the same scheme as the import, so a link maps
                    // to the same id in both directions.
                    ExternalSmxParams.SetSmxRobotId(smxRigidLink, GenerateRobotId(robotMasterId, robotSlaveId));
                    Export.SmxOutput.Data.AddRigidLink(smxRigidLink, false);
                }
            }
        }

        /// <summary>
        /// Incremental import driven by a transfer plan. Only components that differ from the base
        /// model are rewritten in Robot.
        /// </summary>
        internal void ImportRigidLinksFromSmxActions(TransferPlan plan)
        {
            MessageStartElementsProcess(typeof(RigidLink), 0);

            var rlBaseComponents = RigidLink.FindRigidLinkedComponents(plan.BaseModel.Data.RigidLinks);
            var rlIncomingComponents = RigidLink.FindRigidLinkedComponents(plan.IncomingModel.Data.RigidLinks);

            // Map smx id -> its base connected component
            var nodesAssignedToComponents = new Dictionary<long, HashSet<long>>();
            foreach (HashSet<long> comp in rlBaseComponents)
            {
                foreach (var nodeSmxId in comp)
                {
                    // Dictionary.Add throws ArgumentException if one node id appears in two base
                    // components.
                    nodesAssignedToComponents.Add(nodeSmxId, comp);
                }
            }

            // Map incoming node smx ids to base node smx ids.
            Dictionary<long, long> nodesMap = plan.Actions
                .Where(a => a.AffectedTable == ETable.Nodes && a.Kind == TransferAction.ActionKind.Model)
                .Where(a => a.BaseSmxIds.Count == 1 && a.IncomingSmxIds.Count == 1)
                .ToDictionary(a => a.IncomingSmxIds.Single(), a => a.BaseSmxIds.Single());

            string rigidLinkLabel = "";
            if (rlIncomingComponents.Count() > 0)
            {
                rigidLinkLabel = EnsureRigidLinkLabel();
            }

            var supportedNodes = new HashSet<long>();
            foreach (PointSupport sup in plan.IncomingModel.Data.PointSupports)
            {
                supportedNodes.Add(sup.Node);
            }

            var componentsChanged = new List<HashSet<long>>(); // Affected by new component structure
            // Holds the Robot numbers of nodes in unchanged base components. Robot definitions
            // whose master is not in this set are deleted below.
            var keptNodes = new HashSet<long>();
            // Find modeled components
            // If all nodes from incoming matches with an old, unchanged component, skip the update.
            foreach (var component in rlIncomingComponents)
            {
                // Collects the distinct base components touched by this incoming component,
                // compared by reference. Null stands for a node with no base component.
                var correspondingOriginalComponents = new HashSet<HashSet<long>>(new Comp());
                foreach (var nodeIncomingId in component)
                {
                    // nodesMap holds only nodes matched one to one by a node action, so nodes that
                    // are new or merged count as unmatched.
                    if (nodesMap.TryGetValue(nodeIncomingId, out long nodeBaseId))
                    {
                        if (nodesAssignedToComponents.TryGetValue(nodeBaseId, out var baseComponent))
                        {
                            correspondingOriginalComponents.Add(baseComponent);
                        }
                        else
                        {
                            correspondingOriginalComponents.Add(null);
                        }
                    }
                    else
                    {
                        correspondingOriginalComponents.Add(null);
                    }
                }

                // If every node maps into the same base component and the sizes are equal, the
                // component is kept; for example, incoming {10, 11, 12} mapped to base {1, 2, 3}
                // is kept. If all nodes are unmatched, or fewer nodes map to the base component,
                // it is rewritten.
                if (correspondingOriginalComponents.Count == 1)
                {
                    if (correspondingOriginalComponents.Single() == null)
                    {
                        componentsChanged.Add(component);
                    }
                    else if (component.Count == correspondingOriginalComponents.Single().Count)
                    {
                        keptNodes.UnionWith(correspondingOriginalComponents.Single().Select(n => Import.SessionData.NodesIdMap.BySmxId[n].NativeId));
                    }
                    else
                    {
                        componentsChanged.Add(component);
                    }
                }
                else if (correspondingOriginalComponents.Count > 1)
                {
                    // Nodes spread over several base components, or mixed with unmatched nodes,
                    // mean the grouping changed.
                    componentsChanged.Add(component);
                }
            }

            // Delete components that have changed
            var rls = Import.Structure.Nodes.RigidLinks;
            // Iterating downward keeps the indices still to be visited valid after Remove. This
            // also deletes definitions for base components absent from the incoming model.
            for (int i = rls.Count; i >= 1; i--)
            {
                var master = rls.Get(i).Master;
                if (!keptNodes.Contains(master))
                {
                    rls.Remove(i);
                }
            }

            // Generate new components
            foreach (HashSet<long> nodesSet in componentsChanged)
            {
                // Changed components are written the same way as in the full import, using the
                // incoming model's links and supports.
                InsertRigidLinkComponent(plan.IncomingModel.Data, Import.SessionData, Import.Structure.Nodes.RigidLinks, rigidLinkLabel, supportedNodes, nodesSet);
            }

            MessageEndElementsProcess(typeof(RigidLink));
        }

        /// <summary>
        /// Compares component sets by reference, so two distinct base components with equal
        /// contents still count as different.
        /// </summary>
        private class Comp : IEqualityComparer<HashSet<long>>
        {
            public bool Equals(HashSet<long> x, HashSet<long> y)
            {
                return x == y;
            }
            public int GetHashCode(HashSet<long> obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
