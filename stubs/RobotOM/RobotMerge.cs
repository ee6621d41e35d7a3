// Stand-in for the analysis host's COM object model (type library RobotOM): structure merging (a model file loaded
// into merge data, then merged into the project's structure by the commands of a names array), the names array a
// client creates, and the component factory's parameter definitions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RobotOM
{
    public enum IRobotComponentType
    {
        I_CT_PARAM_DEF = 1,
    }

    /// <summary>Creates the host's small components for a client.</summary>
    public class RobotComponentFactory
    {
        internal RobotComponentFactory()
        {
        }

        public object Create(IRobotComponentType type)
        {
            switch (type)
            {
                case IRobotComponentType.I_CT_PARAM_DEF:
                    return new RobotParamDefClass();
                default:
                    throw new ArgumentException("Unknown component type " + type + ".");
            }
        }
    }

    /// <summary>An empty names array a client creates (SetSize, then Set).</summary>
    public class RobotNamesArrayClass : RobotNamesArray
    {
        public RobotNamesArrayClass()
            : base(new string[0])
        {
        }
    }

    /// <summary>A structure loaded from a model file (format: RobotModelLoader) to be merged into a project's structure.</summary>
    public class RobotStructureMergeData
    {
        public RobotStructureMergeData()
        {
            Structure = new RobotStructure();
        }

        public RobotStructure Structure { get; private set; }

        public void LoadStructure(string fileName)
        {
            RobotStructure structure = new RobotStructure();
            RobotModelLoader.Load(fileName, structure);
            Structure = structure;
        }
    }

    public class RobotStructureMergeDataClass : RobotStructureMergeData
    {
    }

    /// <summary>
    /// The merge: materials and sections the structure lacks are added; each node of the merge data is matched to a
    /// node of the structure at the same place (within 1e-6 m), else added under the next free number; each bar is
    /// added under the next free number between its matched nodes. The commands, "NAME=VALUE" entries of the names
    /// array (empty entries are skipped):
    ///   MergeFromSchemaId=&lt;schema&gt;  a bar whose "Object" parameter of that schema equals the one of a bar already in
    ///                                the structure updates that bar instead of adding one: its section (when the
    ///                                Section= command is given) and material; the number of bars whose section
    ///                                changed is written back to the merge data's schema as SectUpdatedCount (object 0);
    ///   Section=&lt;name&gt;             sections are updated on matched bars;
    ///   UseCopyMethod=TRUE           the objects are copied (the stand-in always copies);
    ///   CorrectModel, CorrectZAxis   model and axis corrections, which the stand-in does not make.
    /// The parameter values of the merged objects are copied into the structure's schemas of the same names.
    /// </summary>
    internal static class RobotStructureMerge
    {
        internal static void Merge(RobotStructure target, RobotStructure source, RobotNamesArray commands)
        {
            Dictionary<string, string> command = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i <= commands.Count; i++)
            {
                string entry = commands.Get(i) ?? "";
                int equal = entry.IndexOf('=');
                if (equal > 0)
                {
                    command[entry.Substring(0, equal)] = entry.Substring(equal + 1);
                }
            }

            foreach (RobotLabel label in source.Labels.All.Where(label => target.Labels.Find(label.Type, label.Name) == null))
            {
                target.Labels.Add(new RobotLabel(label.Type, label.Name, label.DataObject));
            }

            Dictionary<int, int> nodes = new Dictionary<int, int>();
            foreach (RobotNode node in source.Nodes.All)
            {
                RobotNode same = target.Nodes.All.FirstOrDefault(t => Math.Abs(t.X - node.X) < 1e-6 && Math.Abs(t.Y - node.Y) < 1e-6 && Math.Abs(t.Z - node.Z) < 1e-6);
                if (same == null)
                {
                    same = target.Nodes.Add(target.Nodes.All.Select(t => t.Number).DefaultIfEmpty(0).Max() + 1, node.X, node.Y, node.Z);
                }
                nodes.Add(node.Number, same.Number);
                CopyValues(source, node.UniqueId, target, same.UniqueId);
            }

            string schemaName;
            RobotParamSchema sourceSchema = command.TryGetValue("MergeFromSchemaId", out schemaName) ? source.ExtParams.Schemas.GetByName(schemaName) : null;
            RobotParamSchema targetSchema = sourceSchema == null ? null : target.ExtParams.Schemas.GetByName(schemaName);
            int sectionsUpdated = 0;
            foreach (RobotBar bar in source.Bars.All.ToList())
            {
                RobotBar same = null;
                string id;
                if (targetSchema != null && sourceSchema.GetParam(bar.UniqueId, "Object", out id) && id.Length > 0)
                {
                    same = target.Bars.All.FirstOrDefault(t => { string other; return targetSchema.GetParam(t.UniqueId, "Object", out other) && other == id; });
                }

                if (same != null)
                {
                    if (command.ContainsKey("Section") && bar.SectionName != same.SectionName)
                    {
                        same.SectionName = bar.SectionName;
                        sectionsUpdated++;
                    }
                    same.MaterialName = bar.MaterialName;
                }
                else
                {
                    same = target.Bars.Add(target.Bars.All.Select(t => t.Number).DefaultIfEmpty(0).Max() + 1, nodes[bar.StartNode], nodes[bar.EndNode]);
                    same.Name = bar.Name;
                    same.SectionName = bar.SectionName;
                    same.MaterialName = bar.MaterialName;
                    same.StructuralType = bar.StructuralType;
                    same.Gamma = bar.Gamma;
                    same.InactiveBar = bar.InactiveBar;
                }
                CopyValues(source, bar.UniqueId, target, same.UniqueId);
            }

            if (sourceSchema != null)
            {
                sourceSchema.SetParam(0, "SectUpdatedCount", sectionsUpdated.ToString(CultureInfo.InvariantCulture));
            }
        }

        private static void CopyValues(RobotStructure source, int sourceId, RobotStructure target, int targetId)
        {
            for (int i = 1; i <= source.ExtParams.Schemas.SchemaCount; i++)
            {
                RobotParamSchema schema = source.ExtParams.Schemas.Get(i);
                foreach (KeyValuePair<string, string> value in schema.Values(sourceId))
                {
                    RobotParamSchema into = target.ExtParams.Schemas.GetByName(schema.Name) ?? target.ExtParams.Schemas.Create(schema.Name);
                    into.SetParam(targetId, value.Key, value.Value);
                }
            }
        }
    }
}
