// Stand-in for the analysis host's COM object model (type library RobotOM): reads the plain XML model file that
// the stand-in's project opens in place of the host's own model files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RobotOM
{
    /// <summary>
    /// Reads an XML model file into a structure. Units are SI (m, N, Pa); numbers use a dot as decimal separator.
    /// Enumerated values are written with their member names (IRobotCaseNature.I_CN_SEISMIC is "I_CN_SEISMIC").
    /// Elements or attributes in [brackets] are optional.
    /// <code>
    /// &lt;model type="I_PT_FRAME_3D"&gt;                    project type, an IRobotProjectType name
    ///   &lt;nodes&gt;
    ///     &lt;node number="1" x="0" y="0" z="0" /&gt;
    ///   &lt;/nodes&gt;
    ///   [&lt;rigidLinks&gt;                                 rigid link definitions: a master node, its slave nodes as a
    ///     &lt;rigidLink master="1" slaves="2 5to9By2" [label="Rigid"] /&gt;   selection text, the rigid link label
    ///   &lt;/rigidLinks&gt;]
    ///   &lt;materials&gt;                                   material labels
    ///     &lt;material name="S275" type="I_MT_STEEL" E="2.1E11" RE="2.75E8" /&gt;     E modulus and yield strength, Pa
    ///   &lt;/materials&gt;
    ///   [&lt;sectionDatabases&gt;                          the active section databases, in the order they are searched:
    ///     &lt;database name="EURO" /&gt;                     the file EUROpro.xml of the program's CFG folder
    ///   &lt;/sectionDatabases&gt;]                          (see RobotSectionDatabase)
    ///   &lt;sections&gt;                                    bar section labels: the shape (an IRobotBarSectionShapeType name)
    ///     &lt;section name="HEA 240" shape="I_BST_SEC_I" AX="7.68E-3" JY="7.763E-5" ... /&gt;
    ///                                                  and any section value named by the end of its
    ///                                                  IRobotBarSectionDataValue name (AX for I_BSDV_AX), in m, m2, m3, m4
    ///   &lt;/sections&gt;
    ///   &lt;bars&gt;
    ///     &lt;bar number="1" start="1" end="5" section="HEA 240" material="S275" [name="C1"]
    ///          [type="I_OST_COLUMN"] [gamma="0"] [inactive="false"] /&gt;  structural type (IRobotObjectStructuralType),
    ///                                                  rotation about the bar axis in degrees, switched off or not
    ///   &lt;/bars&gt;
    ///   [&lt;groups&gt;
    ///     &lt;group type="I_OT_BAR" name="Bracings" objects="9to16" [color="0"] /&gt;  objects: a selection text
    ///   &lt;/groups&gt;]
    ///   [&lt;storeys [baseLevel="0"]&gt;                     a storey holds the bars between its level and level + height
    ///     &lt;storey name="Storey 1" level="0" height="3.5" /&gt;
    ///   &lt;/storeys&gt;]
    ///   &lt;cases&gt;                                       cases of all kinds, each with a unique number
    ///     &lt;case number="1" name="Dead load" label="G1" nature="I_CN_PERMANENT" analysis="I_CAT_STATIC_LINEAR" /&gt;
    ///     &lt;combination number="7" name="QPR" [label="QPR"] type="I_CBT_SLS" [nature=".."] [analysis=".."]&gt;
    ///       &lt;factor case="1" value="1.0" /&gt;           case factors
    ///     &lt;/combination&gt;
    ///     &lt;codeCombination number="20" name="SLV" [label=".."] type="I_CBT_ACC" [nature=".."] [analysis=".."]&gt;
    ///       &lt;component&gt;                             components, numbered from 1 in file order
    ///         &lt;factor case="1" value="1.0" /&gt;
    ///       &lt;/component&gt;
    ///     &lt;/codeCombination&gt;
    ///   &lt;/cases&gt;                                      (nature defaults to I_CN_PERMANENT, analysis to I_CAT_STATIC_LINEAR)
    ///   [&lt;parameters&gt;                                  external parameter schemas
    ///     &lt;schema name="NTC2008"&gt;
    ///       &lt;definition name="SLVLoadCasesIndex" [type="I_PVT_STRING"] [default="5 6 "] /&gt;
    ///       &lt;value bar="9" name="SteelElementType" value="X_CONCENTRIC_BRACINGS" /&gt;   value of a bar (bar=) or
    ///     &lt;/schema&gt;                                                                  node (node=), by number
    ///   &lt;/parameters&gt;]
    ///   [&lt;results&gt;                                     makes results available; all of them are input
    ///     &lt;barForces bar="9" case="5" [component="1"] position="0" FX="-1.2E5" [FY=".."] [FZ=".."] [MX=".."] [MY=".."] [MZ=".."] /&gt;
    ///     &lt;nodeDisplacements node="5" case="5" [component="1"] UX="0.012" [UY=".."] [UZ=".."] [RX=".."] [RY=".."] [RZ=".."] /&gt;
    ///     &lt;storeyForces storey="1" case="5" [FX=".."] [FY=".."] /&gt;   reduced forces of a storey (numbered from 1, lowest first)
    ///   &lt;/results&gt;]
    ///   [&lt;components&gt;                                  the project's components (Project.ComponentMngr) by level
    ///     &lt;level name="Level 1"&gt;
    ///       &lt;component type="I_PCT_BEAM" name="B1" uniqueId="5" [selected="false"] [elements="1"] /&gt;
    ///     &lt;/level&gt;                                     type: an IRobotProjectComponentType name; selected: in the host's
    ///   &lt;/components&gt;]                                 current selection; elements: the number of elements it groups
    ///   [&lt;joints [current="1"] [code="EN 1993-1-8:2005"] [codeNumber="514"]&gt;   steel joints (Project.Connections): the one the
    ///                                                  editor opens, the active steel joints code (name, number)
    ///     &lt;joint number="1" type="JCT_COLUMN_BASE" node="1" bars="1" [name="Base 1"] [defType="I_JCDT_FROM_STRUCTURE"]&gt;
    ///       &lt;value name="Column.Section" value="HEA 240" /&gt;   the joint's stored parameters (see RobotJoints.cs),
    ///     &lt;/joint&gt;                                      numbers in the host's interface units
    ///   &lt;/joints&gt;]
    /// &lt;/model&gt;
    /// </code>
    /// Bar forces are in the bar's local axes (FX positive in compression), at relative positions from 0 (start) to 1
    /// (end); node displacements are in the global axes. Component numbers belong to code combinations. A combination
    /// or code combination component without results of its own gets the sum of its cases' results times the factors.
    /// </summary>
    internal static class RobotModelLoader
    {
        internal static IRobotProjectType Load(string fileName, RobotStructure structure)
        {
            XElement model = XDocument.Load(fileName).Root;
            if (model == null || model.Name.LocalName != "model")
            {
                throw new InvalidDataException(fileName + " is not a model file: its root element must be <model>.");
            }

            IRobotProjectType type = Enum<IRobotProjectType>(model, "type", null);

            foreach (XElement node in Children(model, "nodes", "node"))
            {
                structure.Nodes.Add(Int(node, "number"), Number(node, "x"), Number(node, "y"), Number(node, "z"));
            }

            structure.Nodes.RigidLinks.Load(model.Element("rigidLinks"));

            foreach (XElement material in Children(model, "materials", "material"))
            {
                string name = Text(material, "name", null);
                RobotMaterialData data = new RobotMaterialData(name, Enum<IRobotMaterialType>(material, "type", null), Number(material, "E"), Number(material, "RE"));
                structure.Labels.Add(new RobotLabel(IRobotLabelType.I_LT_MATERIAL, name, data));
            }

            foreach (XElement database in Children(model, "sectionDatabases", "database"))
            {
                structure.SectionDatabases.Add(new RobotSectionDatabase(Text(database, "name", null)));
            }

            foreach (XElement section in Children(model, "sections", "section"))
            {
                RobotBarSectionData data = new RobotBarSectionData(Enum<IRobotBarSectionShapeType>(section, "shape", null));
                foreach (XAttribute attribute in section.Attributes())
                {
                    string attributeName = attribute.Name.LocalName;
                    if (attributeName == "name" || attributeName == "shape")
                    {
                        continue;
                    }

                    IRobotBarSectionDataValue value;
                    if (!System.Enum.TryParse("I_BSDV_" + attributeName, out value))
                    {
                        throw new InvalidDataException("Unknown section value " + attributeName + " in " + section);
                    }

                    data.SetValue(value, Number(section, attributeName));
                }

                structure.Labels.Add(new RobotLabel(IRobotLabelType.I_LT_BAR_SECTION, Text(section, "name", null), data));
            }

            foreach (XElement element in Children(model, "bars", "bar"))
            {
                RobotBar bar = structure.Bars.Add(Int(element, "number"), Int(element, "start"), Int(element, "end"));
                bar.Name = Text(element, "name", "");
                bar.SectionName = Label(structure, element, "section", IRobotLabelType.I_LT_BAR_SECTION);
                bar.MaterialName = Label(structure, element, "material", IRobotLabelType.I_LT_MATERIAL);
                bar.StructuralType = Enum<IRobotObjectStructuralType>(element, "type", IRobotObjectStructuralType.I_OST_UNDEFINED);
                bar.Gamma = Number(element, "gamma", 0.0);
                bar.InactiveBar = Bool(element, "inactive", false);
            }

            foreach (XElement group in Children(model, "groups", "group"))
            {
                structure.Groups.Create(Enum<IRobotObjectType>(group, "type", null), Text(group, "name", null), Text(group, "objects", null), Int(group, "color", 0));
            }

            XElement storeys = model.Element("storeys");
            if (storeys != null)
            {
                foreach (XElement storey in storeys.Elements("storey"))
                {
                    structure.Storeys.Add(Text(storey, "name", null), Number(storey, "level"), Number(storey, "height"));
                }

                if (storeys.Attribute("baseLevel") != null)
                {
                    structure.Storeys.BaseLevel = Number(storeys, "baseLevel");
                }
            }

            LoadCases(model, structure);
            LoadParameters(model, structure);
            LoadResults(model, structure);
            return type;
        }

        private static void LoadCases(XElement model, RobotStructure structure)
        {
            XElement cases = model.Element("cases");
            if (cases == null)
            {
                return;
            }

            foreach (XElement element in cases.Elements())
            {
                int number = Int(element, "number");
                string name = Text(element, "name", null);
                string label = Text(element, "label", "");
                IRobotCaseNature nature = Enum<IRobotCaseNature>(element, "nature", IRobotCaseNature.I_CN_PERMANENT);
                IRobotCaseAnalizeType analysis = Enum<IRobotCaseAnalizeType>(element, "analysis", IRobotCaseAnalizeType.I_CAT_STATIC_LINEAR);
                switch (element.Name.LocalName)
                {
                    case "case":
                        structure.Cases.Add(new RobotSimpleCase(number, name, label, nature, analysis));
                        break;
                    case "combination":
                        RobotCaseCombination combination = new RobotCaseCombination(number, name, label, nature, analysis, Enum<IRobotCombinationType>(element, "type", null));
                        foreach (XElement factor in element.Elements("factor"))
                        {
                            combination.CaseFactors.Add(Int(factor, "case"), Number(factor, "value"));
                        }

                        structure.Cases.Add(combination);
                        break;
                    case "codeCombination":
                        RobotCodeCombination codeCombination = new RobotCodeCombination(number, name, label, nature, analysis, Enum<IRobotCombinationType>(element, "type", null));
                        foreach (XElement componentElement in element.Elements("component"))
                        {
                            RobotCodeCmbComponent component = codeCombination.Components.Add();
                            foreach (XElement factor in componentElement.Elements("factor"))
                            {
                                component.Add(Int(factor, "case"), Number(factor, "value"));
                            }
                        }

                        structure.Cases.Add(codeCombination);
                        break;
                    default:
                        throw new InvalidDataException("Unknown case element " + element.Name.LocalName + ".");
                }
            }

            foreach (RobotCase robotCase in structure.Cases.All)
            {
                IEnumerable<int> used = Enumerable.Empty<int>();
                if (robotCase is RobotCaseCombination)
                {
                    used = ((RobotCaseCombination)robotCase).CaseFactors.All.Select(factor => factor.CaseNumber);
                }
                else if (robotCase is RobotCodeCombination)
                {
                    RobotCodeCmbComponentMngr components = ((RobotCodeCombination)robotCase).Components;
                    used = Enumerable.Range(1, components.Count).SelectMany(i => components.Get(i).All.Select(factor => factor.CaseNumber));
                }

                foreach (int caseNumber in used.Where(caseNumber => structure.Cases.Find(caseNumber) == null))
                {
                    throw new InvalidDataException("Combination " + robotCase.Number + " refers to case " + caseNumber + ", which does not exist.");
                }
            }
        }

        private static void LoadParameters(XElement model, RobotStructure structure)
        {
            foreach (XElement schemaElement in Children(model, "parameters", "schema"))
            {
                RobotParamSchema schema = structure.ExtParams.Schemas.Create(Text(schemaElement, "name", null));
                foreach (XElement definition in schemaElement.Elements("definition"))
                {
                    schema.Def.AddParam(new RobotParamDefClass
                    {
                        Name = Text(definition, "name", null),
                        ValueType = Enum<IRobotParamValueType>(definition, "type", IRobotParamValueType.I_PVT_STRING),
                        DefaultValue = Text(definition, "default", ""),
                    });
                }

                foreach (XElement value in schemaElement.Elements("value"))
                {
                    int uniqueId;
                    if (value.Attribute("bar") != null)
                    {
                        RobotBar bar = structure.Bars.Find(Int(value, "bar"));
                        if (bar == null)
                        {
                            throw new InvalidDataException("Parameter value of a bar that does not exist: " + value);
                        }

                        uniqueId = bar.UniqueId;
                    }
                    else
                    {
                        RobotNode node = structure.Nodes.Find(Int(value, "node"));
                        if (node == null)
                        {
                            throw new InvalidDataException("Parameter value of a node that does not exist: " + value);
                        }

                        uniqueId = node.UniqueId;
                    }

                    schema.SetParam(uniqueId, Text(value, "name", null), Text(value, "value", null));
                }
            }
        }

        private static void LoadResults(XElement model, RobotStructure structure)
        {
            XElement results = model.Element("results");
            if (results == null)
            {
                return;
            }

            structure.Results.Available = 1;
            foreach (XElement forces in results.Elements("barForces"))
            {
                int bar = Int(forces, "bar");
                int caseNumber = Int(forces, "case");
                if (structure.Bars.Find(bar) == null || structure.Cases.Find(caseNumber) == null)
                {
                    throw new InvalidDataException("Bar forces of a bar or case that does not exist: " + forces);
                }

                double[] values = new[] { "FX", "FY", "FZ", "MX", "MY", "MZ" }.Select(name => Number(forces, name, 0.0)).ToArray();
                structure.Results.AddBarForces(bar, caseNumber, Int(forces, "component", 0), Number(forces, "position"), values);
            }

            foreach (XElement forces in results.Elements("storeyForces"))
            {
                int storey = Int(forces, "storey");
                int caseNumber = Int(forces, "case");
                if (storey < 1 || storey > structure.Storeys.Count || structure.Cases.Find(caseNumber) == null)
                {
                    throw new InvalidDataException("Storey forces of a storey or case that does not exist: " + forces);
                }

                structure.Results.AddStoreyForces(storey, caseNumber, new[] { Number(forces, "FX", 0.0), Number(forces, "FY", 0.0) });
            }

            foreach (XElement displacements in results.Elements("nodeDisplacements"))
            {
                int node = Int(displacements, "node");
                int caseNumber = Int(displacements, "case");
                if (structure.Nodes.Find(node) == null || structure.Cases.Find(caseNumber) == null)
                {
                    throw new InvalidDataException("Displacements of a node or case that does not exist: " + displacements);
                }

                double[] values = new[] { "UX", "UY", "UZ", "RX", "RY", "RZ" }.Select(name => Number(displacements, name, 0.0)).ToArray();
                structure.Results.AddNodeDisplacements(node, caseNumber, Int(displacements, "component", 0), values);
            }
        }

        private static IEnumerable<XElement> Children(XElement model, string listName, string itemName)
        {
            XElement list = model.Element(listName);
            return list == null ? Enumerable.Empty<XElement>() : list.Elements(itemName);
        }

        private static string Label(RobotStructure structure, XElement bar, string name, IRobotLabelType type)
        {
            string label = Text(bar, name, "");
            if (label.Length == 0)
            {
                return null;
            }

            if (structure.Labels.Find(type, label) == null)
            {
                throw new InvalidDataException("Bar " + Int(bar, "number") + " uses " + name + " " + label + ", which is not defined.");
            }

            return label;
        }

        private static string Text(XElement element, string name, string defaultValue)
        {
            XAttribute attribute = element.Attribute(name);
            if (attribute != null)
            {
                return attribute.Value;
            }

            if (defaultValue == null)
            {
                throw new InvalidDataException("Attribute " + name + " missing in " + element);
            }

            return defaultValue;
        }

        private static double Number(XElement element, string name)
        {
            return double.Parse(Text(element, name, null), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static double Number(XElement element, string name, double defaultValue)
        {
            return element.Attribute(name) == null ? defaultValue : Number(element, name);
        }

        private static int Int(XElement element, string name)
        {
            return int.Parse(Text(element, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static int Int(XElement element, string name, int defaultValue)
        {
            return element.Attribute(name) == null ? defaultValue : Int(element, name);
        }

        private static bool Bool(XElement element, string name, bool defaultValue)
        {
            return element.Attribute(name) == null ? defaultValue : bool.Parse(Text(element, name, null));
        }

        private static T Enum<T>(XElement element, string name, T? defaultValue) where T : struct
        {
            if (element.Attribute(name) == null && defaultValue.HasValue)
            {
                return defaultValue.Value;
            }

            T value;
            string text = Text(element, name, null);
            if (!System.Enum.TryParse(text, out value) || !System.Enum.IsDefined(typeof(T), value))
            {
                throw new InvalidDataException("Unknown " + typeof(T).Name + " value " + text + " in " + element);
            }

            return value;
        }
    }
}
