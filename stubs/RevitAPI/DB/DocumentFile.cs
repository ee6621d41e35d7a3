// Stand-in for the BIM host API: reads and writes the plain XML file of a document. The format:
//
// <Document title="Sample" [family="true"]>          family: a family document (IsFamilyDocument)
//   <Units>                                        display units by spec (default: lengths in feet)
//     <FormatOptions spec="autodesk.spec.aec:length-2.0.0" unit="autodesk.unit.unit:millimeters" accuracy="1" />
//   </Units>
//   <Bindings>                                     shared parameters bound to categories (written by BindingMap)
//     <Binding guid="..." name="REX_Extension" group="Extensions.2024" type="TEXT" categories="OST_Walls OST_ProjectInformation" />
//   </Bindings>
//   <Schemas>                                      extensible storage schemas of the entities below
//     <Schema guid="..." name="REXData">
//       <Field name="Data" container="Simple|Array|Map" type="System.String" key="System.String (maps)" />
//     </Schema>
//   </Schemas>
//   <Elements>
//     <Element id="1" class="ProjectInfo" category="OST_ProjectInformation" name="Project Information" />
//     <Element id="2" class="Level" name="Level 1" />
//     <Element id="3" class="Material" category="OST_Materials" name="Concrete" />
//     <Element id="4" class="ViewFamilyType" name="3D View" viewFamily="ThreeDimensional" />
//     <Element id="10" class="FamilyInstance" category="OST_StructuralFraming" name="Beam" level="2" uniqueId="..."
//              host="(id of the host, for Rebar/Opening)" type="(id of its type)">
//       <Parameter builtIn="ALL_MODEL_MARK" name="Mark" storage="String">B1</Parameter>
//       <Parameter builtIn="STRUCTURAL_MATERIAL_PARAM" name="Structural Material" storage="ElementId"
//                  spec="autodesk.spec.reference:material-1.0.0">3</Parameter>
//       <Parameter guid="..." storage="String">value of a bound shared parameter</Parameter>
//       <Entity schema="...">
//         <Field name="Data">text</Field>
//         <Field name="List"><Item>a</Item><Item>b</Item></Field>
//         <Field name="Map"><Item key="k">v</Item></Field>
//       </Entity>
//       <Geometry><Box min="0 0 10" max="20 1 11" /></Geometry>      kept as given, in feet
//     </Element>
//   </Elements>
// </Document>
//
// class is one of Element, ElementType, ProjectInfo, Material, Level, FamilyInstance, Opening,
// Rebar, BoundaryConditions, ViewFamilyType, View3D, RevitLinkInstance, Wall, Floor, WallFoundation. A missing uniqueId is made from the id.
// Numbers are invariant; lengths are in feet (the host's internal unit). A view writes its hidden element ids
// (hidden="5 6").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Reads an XML document file into a Document and writes one back, standing in for the host's
    /// own project and family files (.rvt, .rfa), which are binary and which this stub cannot open
    /// or produce. Read fills units, shared parameter bindings, extensible storage schemas and then
    /// elements. Bindings come before elements because shared parameters find their definitions by
    /// GUID, and schemas come before elements because entities look up their schema. Write emits
    /// the same sections from the document's current state.
    /// </summary>
    internal static class DocumentFile
    {
        private static readonly Dictionary<string, Func<Element>> Classes = new Dictionary<string, Func<Element>>
        {
            { "Element", () => new Element() },
            { "ElementType", () => new ElementType() },
            { "ProjectInfo", () => new ProjectInfo() },
            { "Material", () => new Material() },
            { "Level", () => new Level() },
            { "FamilyInstance", () => new FamilyInstance() },
            { "Opening", () => new Opening() },
            { "Rebar", () => new Rebar() },
            { "AreaReinforcement", () => new AreaReinforcement() },
            { "AreaReinforcementType", () => new AreaReinforcementType() },
            { "BoundaryConditions", () => new BoundaryConditions() },
            { "ViewFamilyType", () => new ViewFamilyType() },
            { "View3D", () => new View3D() },
            { "RevitLinkInstance", () => new RevitLinkInstance() },
            { "Wall", () => new Wall() },
            { "Floor", () => new Floor() },
            { "WallFoundation", () => new WallFoundation() },
            { "Family", () => new Family() },
            { "FamilySymbol", () => new FamilySymbol() },
            { "RebarBarType", () => new Autodesk.Revit.DB.Structure.RebarBarType() },
            { "RebarCoverType", () => new Autodesk.Revit.DB.Structure.RebarCoverType() },
            { "RebarHookType", () => new Autodesk.Revit.DB.Structure.RebarHookType() },
            { "RebarShape", () => new Autodesk.Revit.DB.Structure.RebarShape() },
            { "PropertySetElement", () => new PropertySetElement() },
            { "WallType", () => new WallType() },
        };

        /// <summary>Fills the document from the file's root node, replacing what it held.</summary>
        public static void Read(Document document, XElement root)
        {
            document.Title = (string)root.Attribute("title") ?? document.Title;
            document.IsFamilyDocument = (bool?)root.Attribute("family") ?? false;

            // Unlike the host, where a document's units come from its file or template, every read
            // here starts from lengths in feet, and the file's FormatOptions then override it spec
            // by spec.
            document.Units = new Units();
            document.Units.SetFormatOptions(SpecTypeId.Length, new FormatOptions(UnitTypeId.Feet));
            foreach (XElement Node in Children(root, "Units", "FormatOptions"))
            {
                FormatOptions Options = new FormatOptions(new ForgeTypeId((string)Node.Attribute("unit")));
                if (Node.Attribute("accuracy") != null)
                {
                    Options.Accuracy = Number(Node, "accuracy");
                }
                document.Units.SetFormatOptions(new ForgeTypeId((string)Node.Attribute("spec")), Options);
            }

            document.ParameterBindings.Items.Clear();
            Dictionary<Guid, ExternalDefinition> Definitions = new Dictionary<Guid, ExternalDefinition>();
            foreach (XElement Node in Children(root, "Bindings", "Binding"))
            {
                Guid Id = new Guid((string)Node.Attribute("guid"));
                string Type = (string)Node.Attribute("type") ?? "TEXT";
                ExternalDefinition Definition = new ExternalDefinition((string)Node.Attribute("name"),
                    Type == "TEXT" ? SpecTypeId.String : new ForgeTypeId(Type), Id, new DefinitionGroup((string)Node.Attribute("group") ?? ""), "");
                CategorySet Categories = new CategorySet();
                foreach (string Name in ((string)Node.Attribute("categories") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Categories.Insert(document.Settings.Categories.get_Item((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Name)));
                }
                Definitions[Id] = Definition;
                document.ParameterBindings.Items.Add(new KeyValuePair<ExternalDefinition, ElementBinding>(Definition, new InstanceBinding(Categories)));
            }

            foreach (XElement Node in Children(root, "Schemas", "Schema"))
            {
                Guid Id = new Guid((string)Node.Attribute("guid"));
                if (Schema.Lookup(Id) == null)
                {
                    SchemaBuilder Builder = new SchemaBuilder(Id);
                    Builder.SetSchemaName((string)Node.Attribute("name") ?? "");
                    foreach (XElement FieldNode in Node.Elements("Field"))
                    {
                        string Name = (string)FieldNode.Attribute("name");
                        Type ValueType = TypeOf((string)FieldNode.Attribute("type"));
                        switch ((string)FieldNode.Attribute("container") ?? "Simple")
                        {
                            case "Array": Builder.AddArrayField(Name, ValueType); break;
                            case "Map": Builder.AddMapField(Name, TypeOf((string)FieldNode.Attribute("key")), ValueType); break;
                            default: Builder.AddSimpleField(Name, ValueType); break;
                        }
                    }
                    Builder.Finish();
                }
            }

            document.Elements.Clear();
            // Element ids are taken from the file as written, and NextId moves past the largest
            // one. A file may therefore use any numbering, with gaps, where the host assigns ids
            // itself. With ids 1, 2 and 10, the next element added gets 11.
            document.NextId = 1;
            foreach (XElement Node in Children(root, "Elements", "Element"))
            {
                string ClassName = (string)Node.Attribute("class") ?? "Element";
                Element Item = Classes[ClassName]();
                Item.ClassName = ClassName;
                long Id = (long)Number(Node, "id");
                Item.Id = new ElementId(Id);
                // A missing uniqueId becomes "element-" followed by the id, a form unlike the one
                // Document.Add makes: a new GUID, a dash, and the id in eight hex digits.
                Item.UniqueId = (string)Node.Attribute("uniqueId") ?? "element-" + Id.ToString(CultureInfo.InvariantCulture);
                Item.Name = (string)Node.Attribute("name") ?? "";
                Item.Document = document;
                if (Node.Attribute("category") != null)
                {
                    Item.CategoryId = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)Node.Attribute("category"));
                }
                Item.LevelIdValue = Node.Attribute("level") != null ? (long)Number(Node, "level") : -1;
                Item.HostIdValue = Node.Attribute("host") != null ? (long)Number(Node, "host") : -1;
                Item.TypeIdValue = Node.Attribute("type") != null ? (long)Number(Node, "type") : -1;
                if (Item is ViewFamilyType)
                {
                    ((ViewFamilyType)Item).ViewFamily = (ViewFamily)Enum.Parse(typeof(ViewFamily), (string)Node.Attribute("viewFamily") ?? "Invalid");
                }
                if (Item is View && Node.Attribute("hidden") != null)
                {
                    foreach (string Hidden in ((string)Node.Attribute("hidden")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        ((View)Item).HiddenIds.Add(long.Parse(Hidden, CultureInfo.InvariantCulture));
                    }
                }
                foreach (XElement ParameterNode in Node.Elements("Parameter"))
                {
                    Item.OwnParameters.Add(ReadParameter(Item, ParameterNode, Definitions));
                }
                foreach (XElement EntityNode in Node.Elements("Entity"))
                {
                    Entity Stored = ReadEntity(EntityNode);
                    Item.Entities[Stored.Schema.GUID] = Stored;
                }
                // Geometry is copied as raw XML and never computed from parameters, unlike the
                // host, which regenerates it. Changing a parameter here leaves the stored box as
                // it was.
                Item.GeometryNode = Node.Element("Geometry") == null ? null : new XElement(Node.Element("Geometry"));
                document.Elements[Id] = Item;
                document.NextId = Math.Max(document.NextId, Id + 1);
            }
        }

        private static Parameter ReadParameter(Element item, XElement node, Dictionary<Guid, ExternalDefinition> definitions)
        {
            StorageType Storage = (StorageType)Enum.Parse(typeof(StorageType), (string)node.Attribute("storage") ?? "String");
            ForgeTypeId Spec = node.Attribute("spec") != null ? new ForgeTypeId((string)node.Attribute("spec")) : null;
            Parameter Result;
            if (node.Attribute("guid") != null)
            {
                Guid Id = new Guid((string)node.Attribute("guid"));
                ExternalDefinition Definition;
                if (!definitions.TryGetValue(Id, out Definition))
                {
                    Definition = new ExternalDefinition((string)node.Attribute("name") ?? "", Spec ?? SpecTypeId.String, Id, new DefinitionGroup(""), "");
                }
                Result = new Parameter(item, Definition, Storage);
                Result.GUID = Id;
                Result.IsShared = true;
            }
            else
            {
                BuiltInParameter BuiltIn = node.Attribute("builtIn") != null
                    ? (BuiltInParameter)Enum.Parse(typeof(BuiltInParameter), (string)node.Attribute("builtIn")) : BuiltInParameter.INVALID;
                Result = new Parameter(item, new InternalDefinition((string)node.Attribute("name") ?? BuiltIn.ToString(), Spec, BuiltIn), Storage);
                Result.BuiltIn = BuiltIn;
            }
            if (!node.IsEmpty || Storage == StorageType.String)
            {
                Result.SetValueText(node.Value);
            }
            if (node.Attribute("group") != null)
            {
                Result.Definition.GroupTypeId = new ForgeTypeId((string)node.Attribute("group"));
            }
            return Result;
        }

        private static Entity ReadEntity(XElement node)
        {
            Schema Owner = Schema.Lookup(new Guid((string)node.Attribute("schema")));
            Entity Stored = new Entity(Owner);
            foreach (XElement FieldNode in node.Elements("Field"))
            {
                Field Field = Owner.GetField((string)FieldNode.Attribute("name"));
                if (Field.ContainerType == ContainerType.Array)
                {
                    IList Values = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Field.ValueType));
                    foreach (XElement ItemNode in FieldNode.Elements("Item"))
                    {
                        Values.Add(Field.Read(Field.ValueType, ItemNode.Value));
                    }
                    Stored.Values[Field.FieldName] = Values;
                }
                else if (Field.ContainerType == ContainerType.Map)
                {
                    IDictionary Values = (IDictionary)Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(Field.KeyType, Field.ValueType));
                    foreach (XElement ItemNode in FieldNode.Elements("Item"))
                    {
                        Values.Add(Field.Read(Field.KeyType, (string)ItemNode.Attribute("key")), Field.Read(Field.ValueType, ItemNode.Value));
                    }
                    Stored.Values[Field.FieldName] = Values;
                }
                else
                {
                    Stored.Values[Field.FieldName] = Field.Read(Field.ValueType, FieldNode.Value);
                }
            }
            return Stored;
        }

        /// <summary>The document as its file holds it.</summary>
        public static XElement Write(Document document)
        {
            XElement Root = new XElement("Document", new XAttribute("title", document.Title ?? ""));
            if (document.IsFamilyDocument)
            {
                Root.SetAttributeValue("family", true);
            }

            XElement UnitsNode = new XElement("Units");
            foreach (KeyValuePair<ForgeTypeId, FormatOptions> Item in document.Units.All())
            {
                UnitsNode.Add(new XElement("FormatOptions", new XAttribute("spec", Item.Key.TypeId), new XAttribute("unit", Item.Value.GetUnitTypeId().TypeId),
                    new XAttribute("accuracy", Item.Value.Accuracy.ToString("R", CultureInfo.InvariantCulture))));
            }
            Root.Add(UnitsNode);

            XElement BindingsNode = new XElement("Bindings");
            foreach (KeyValuePair<ExternalDefinition, ElementBinding> Item in document.ParameterBindings.Items)
            {
                BindingsNode.Add(new XElement("Binding", new XAttribute("guid", Item.Key.GUID), new XAttribute("name", Item.Key.Name),
                    new XAttribute("group", Item.Key.OwnerGroup == null ? "" : Item.Key.OwnerGroup.Name),
                    new XAttribute("type", Item.Key.GetDataType() == SpecTypeId.String ? "TEXT" : Item.Key.GetDataType().TypeId),
                    new XAttribute("categories", string.Join(" ", Item.Value.Categories.Items.Select(c => c.BuiltInCategory.ToString())))));
            }
            Root.Add(BindingsNode);

            XElement SchemasNode = new XElement("Schemas");
            foreach (Guid Id in document.Elements.Values.SelectMany(e => e.Entities.Keys).Distinct())
            {
                Schema Owner = Schema.Lookup(Id);
                XElement SchemaNode = new XElement("Schema", new XAttribute("guid", Id), new XAttribute("name", Owner.SchemaName ?? ""));
                foreach (Field Item in Owner.Fields)
                {
                    XElement FieldNode = new XElement("Field", new XAttribute("name", Item.FieldName), new XAttribute("container", Item.ContainerType),
                        new XAttribute("type", Item.ValueType.FullName));
                    if (Item.KeyType != null)
                    {
                        FieldNode.Add(new XAttribute("key", Item.KeyType.FullName));
                    }
                    SchemaNode.Add(FieldNode);
                }
                SchemasNode.Add(SchemaNode);
            }
            Root.Add(SchemasNode);

            XElement ElementsNode = new XElement("Elements");
            foreach (Element Item in document.Elements.Values)
            {
                ElementsNode.Add(WriteElement(Item));
            }
            Root.Add(ElementsNode);
            return Root;
        }

        private static XElement WriteElement(Element item)
        {
            XElement Node = new XElement("Element", new XAttribute("id", item.Id.Value), new XAttribute("class", item.ClassName ?? "Element"),
                new XAttribute("uniqueId", item.UniqueId), new XAttribute("name", item.Name ?? ""));
            if (item.CategoryId != BuiltInCategory.INVALID)
            {
                Node.Add(new XAttribute("category", item.CategoryId));
            }
            if (item.LevelIdValue != -1)
            {
                Node.Add(new XAttribute("level", item.LevelIdValue));
            }
            if (item.HostIdValue != -1)
            {
                Node.Add(new XAttribute("host", item.HostIdValue));
            }
            if (item.TypeIdValue != -1)
            {
                Node.Add(new XAttribute("type", item.TypeIdValue));
            }
            if (item is ViewFamilyType)
            {
                Node.Add(new XAttribute("viewFamily", ((ViewFamilyType)item).ViewFamily));
            }
            if (item is View && ((View)item).HiddenIds.Count > 0)
            {
                Node.Add(new XAttribute("hidden", string.Join(" ", ((View)item).HiddenIds)));
            }
            foreach (Parameter Own in item.OwnParameters)
            {
                XElement ParameterNode = new XElement("Parameter", new XAttribute("name", Own.Definition.Name), new XAttribute("storage", Own.StorageType));
                if (Own.IsShared)
                {
                    ParameterNode.Add(new XAttribute("guid", Own.GUID));
                }
                else if (Own.BuiltIn != BuiltInParameter.INVALID)
                {
                    ParameterNode.Add(new XAttribute("builtIn", Own.BuiltIn));
                }
                if (!string.IsNullOrEmpty(Own.Definition.GetDataType().TypeId) && !Own.IsShared)
                {
                    ParameterNode.Add(new XAttribute("spec", Own.Definition.GetDataType().TypeId));
                }
                if (!string.IsNullOrEmpty(Own.Definition.GroupTypeId.TypeId))
                {
                    ParameterNode.Add(new XAttribute("group", Own.Definition.GroupTypeId.TypeId));
                }
                if (Own.ValueText != null)
                {
                    ParameterNode.Add(Own.ValueText);
                }
                Node.Add(ParameterNode);
            }
            foreach (Entity Stored in item.Entities.Values)
            {
                XElement EntityNode = new XElement("Entity", new XAttribute("schema", Stored.Schema.GUID));
                foreach (KeyValuePair<string, object> Value in Stored.Values)
                {
                    XElement FieldNode = new XElement("Field", new XAttribute("name", Value.Key));
                    if (Value.Value is IDictionary)
                    {
                        foreach (DictionaryEntry Pair in (IDictionary)Value.Value)
                        {
                            FieldNode.Add(new XElement("Item", new XAttribute("key", Field.Write(Pair.Key)), Field.Write(Pair.Value)));
                        }
                    }
                    else if (Value.Value is IList)
                    {
                        foreach (object Listed in (IList)Value.Value)
                        {
                            FieldNode.Add(new XElement("Item", Field.Write(Listed)));
                        }
                    }
                    else
                    {
                        FieldNode.Add(Field.Write(Value.Value));
                    }
                    EntityNode.Add(FieldNode);
                }
                Node.Add(EntityNode);
            }
            if (item.GeometryNode != null)
            {
                Node.Add(new XElement(item.GeometryNode));
            }
            return Node;
        }

        private static IEnumerable<XElement> Children(XElement root, string group, string name)
        {
            XElement Group = root.Element(group);
            return Group == null ? Enumerable.Empty<XElement>() : Group.Elements(name);
        }

        private static double Number(XElement node, string attribute)
        {
            return double.Parse((string)node.Attribute(attribute), CultureInfo.InvariantCulture);
        }

        private static Type TypeOf(string name)
        {
            return name == typeof(ElementId).FullName ? typeof(ElementId) : name == typeof(XYZ).FullName ? typeof(XYZ) : Type.GetType(name, true);
        }
    }
}
