// Stand-in for the BIM host API (Autodesk.Revit.DB): the elements of a document, as read from its file
// (DocumentFile.cs): id, unique id, name, category, level, host, parameters, the entities of extensible
// storage, and the geometry as the file gives it (boxes). Nothing is regenerated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        internal readonly List<Parameter> OwnParameters = new List<Parameter>();
        internal readonly Dictionary<Guid, Entity> Entities = new Dictionary<Guid, Entity>();
        internal BuiltInCategory CategoryId = BuiltInCategory.INVALID;
        internal long LevelIdValue = -1;
        internal long HostIdValue = -1;
        internal long TypeIdValue = -1;
        /// <summary>The element's Geometry node of the file, kept as given (its Box children are read).</summary>
        internal XElement GeometryNode;
        /// <summary>The file's class name of the element, written back on save.</summary>
        internal string ClassName;

        internal Element()
        {
        }

        public ElementId Id { get; internal set; }

        public string UniqueId { get; internal set; }

        public virtual string Name { get; set; }

        public Document Document { get; internal set; }

        public bool IsValidObject
        {
            get { return Document != null && Document.Contains(this); }
        }

        public Category Category
        {
            get { return CategoryId == BuiltInCategory.INVALID ? null : Document.Settings.Categories.get_Item(CategoryId); }
        }

        public ElementId LevelId
        {
            get { return new ElementId(LevelIdValue); }
        }

        public ElementId GetTypeId()
        {
            return new ElementId(TypeIdValue);
        }

        /// <summary>The element's own parameters and the shared parameters bound to its category.</summary>
        public ParameterSet Parameters
        {
            get
            {
                ParameterSet Set = new ParameterSet();
                foreach (Parameter Item in OwnParameters)
                {
                    Set.Insert(Item);
                }
                if (Document != null)
                {
                    foreach (ExternalDefinition Definition in Document.ParameterBindings.DefinitionsFor(this))
                    {
                        if (!OwnParameters.Any(p => p.IsShared && p.GUID == Definition.GUID))
                        {
                            Set.Insert(BindShared(Definition));
                        }
                    }
                }
                return Set;
            }
        }

        public Parameter get_Parameter(BuiltInParameter parameterId)
        {
            return OwnParameters.FirstOrDefault(p => p.BuiltIn == parameterId && parameterId != BuiltInParameter.INVALID);
        }

        /// <summary>A shared parameter: its value if the element holds one, else an empty one when its
        /// definition is bound to the element's category; null when it is not bound.</summary>
        public Parameter get_Parameter(Guid guid)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.IsShared && p.GUID == guid);
            if (Found != null)
            {
                return Found;
            }
            ExternalDefinition Definition = Document == null ? null : Document.ParameterBindings.DefinitionsFor(this).FirstOrDefault(d => d.GUID == guid);
            return Definition == null ? null : BindShared(Definition);
        }

        private Parameter BindShared(ExternalDefinition Definition)
        {
            Parameter Shared = new Parameter(this, Definition, StorageType.String);
            Shared.GUID = Definition.GUID;
            Shared.IsShared = true;
            Shared.Value = "";
            OwnParameters.Add(Shared);
            return Shared;
        }

        public Entity GetEntity(Schema schema)
        {
            Entity Stored;
            if (Entities.TryGetValue(schema.GUID, out Stored))
            {
                return Stored.Copy();
            }
            return new Entity();
        }

        public void SetEntity(Entity entity)
        {
            if (!entity.IsValid())
            {
                throw new ArgumentException("The entity is not valid.");
            }
            Entities[entity.Schema.GUID] = entity.Copy();
            Document.Changed();
        }

        /// <summary>The element's geometry: the boxes its file gives; null when it gives none.</summary>
        public GeometryElement get_Geometry(Options options)
        {
            List<BoundingBoxXYZ> Boxes = GetBoxes();
            return Boxes.Count == 0 ? null : new GeometryElement(Boxes);
        }

        /// <summary>The box around the element's geometry; null when it has none.</summary>
        public BoundingBoxXYZ get_BoundingBox(View view)
        {
            List<BoundingBoxXYZ> Boxes = GetBoxes();
            if (Boxes.Count == 0)
            {
                return null;
            }
            BoundingBoxXYZ Result = new BoundingBoxXYZ();
            Result.Min = new XYZ(Boxes.Min(b => b.Min.X), Boxes.Min(b => b.Min.Y), Boxes.Min(b => b.Min.Z));
            Result.Max = new XYZ(Boxes.Max(b => b.Max.X), Boxes.Max(b => b.Max.Y), Boxes.Max(b => b.Max.Z));
            return Result;
        }

        internal List<BoundingBoxXYZ> GetBoxes()
        {
            List<BoundingBoxXYZ> Boxes = new List<BoundingBoxXYZ>();
            if (GeometryNode != null)
            {
                foreach (XElement Box in GeometryNode.Elements("Box"))
                {
                    BoundingBoxXYZ Item = new BoundingBoxXYZ();
                    Item.Min = XYZ.Parse((string)Box.Attribute("min"));
                    Item.Max = XYZ.Parse((string)Box.Attribute("max"));
                    Boxes.Add(Item);
                }
            }
            return Boxes;
        }

        /// <summary>Views hide elements that have a category, but not element types.</summary>
        public bool CanBeHidden(View view)
        {
            return !(this is ElementType) && !(this is View) && Category != null;
        }

        public bool IsHidden(View view)
        {
            return view.HiddenIds.Contains(Id.Value);
        }
    }

    public class ElementType : Element
    {
        internal ElementType()
        {
        }
    }

    public class ProjectInfo : Element
    {
        internal ProjectInfo()
        {
        }
    }

    public partial class Material : Element
    {
        internal Material()
        {
        }
    }

    public partial class Level : Element
    {
        internal Level()
        {
        }
    }

    public partial class FamilyInstance : Element
    {
        internal FamilyInstance()
        {
        }

        /// <summary>The structural use of the instance, by its category (framing, column, foundation).</summary>
        public Structure.StructuralType StructuralType
        {
            get
            {
                switch (CategoryId)
                {
                    case BuiltInCategory.OST_StructuralFraming: return Structure.StructuralType.Beam;
                    case BuiltInCategory.OST_StructuralColumns: return Structure.StructuralType.Column;
                    case BuiltInCategory.OST_StructuralFoundation: return Structure.StructuralType.Footing;
                    default: return Structure.StructuralType.NonStructural;
                }
            }
        }

        /// <summary>The element the instance was placed on (null when none).</summary>
        public Element Host
        {
            get { return Document.GetElement(new ElementId(HostIdValue)); }
        }
    }

    public class Opening : Element
    {
        internal Opening()
        {
        }

        public Element Host
        {
            get { return Document.GetElement(new ElementId(HostIdValue)); }
        }
    }

    public class RevitLinkInstance : Element
    {
        internal RevitLinkInstance()
        {
        }
    }

    public class Category
    {
        internal Category(BuiltInCategory id)
        {
            Id = new ElementId(id);
            BuiltInCategory = id;
            Name = id.ToString().Substring(4);
            // Views, levels, materials and links take no bound parameters; model categories and the
            // project information do.
            AllowsBoundParameters = id != BuiltInCategory.OST_Views && id != BuiltInCategory.OST_Levels
                && id != BuiltInCategory.OST_Materials && id != BuiltInCategory.OST_RvtLinks;
        }

        public ElementId Id { get; private set; }

        /// <summary>The category's material: none in a document file (null).</summary>
        public Material Material { get; internal set; }

        public BuiltInCategory BuiltInCategory { get; private set; }

        public string Name { get; private set; }

        public bool AllowsBoundParameters { get; private set; }
    }

    /// <summary>The categories of a document: every built-in category.</summary>
    public class Categories : IEnumerable
    {
        private readonly Dictionary<BuiltInCategory, Category> Items = new Dictionary<BuiltInCategory, Category>();

        internal Categories()
        {
            foreach (BuiltInCategory Id in Enum.GetValues(typeof(BuiltInCategory)))
            {
                if (Id != BuiltInCategory.INVALID)
                {
                    Items[Id] = new Category(Id);
                }
            }
        }

        public int Size
        {
            get { return Items.Count; }
        }

        public Category get_Item(BuiltInCategory categoryId)
        {
            Category Found;
            return Items.TryGetValue(categoryId, out Found) ? Found : null;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.Values.GetEnumerator();
        }
    }

    public class Settings
    {
        internal Settings()
        {
            Categories = new Categories();
        }

        public Categories Categories { get; private set; }
    }
}
