// Stand-in for the BIM host API (Autodesk.Revit.DB, Autodesk.Revit.Creation): what a steel connection of a beam and
// a column is made of in a document: the planar faces of a member's box (its geometry in the document file), a new
// family document of a category with its types, loaded into a project, its active types, and face-based family
// instances placed on a member's face (hosted by that member, with a box at the placing point as their geometry).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A face of an element's geometry.</summary>
    public abstract partial class Face
    {
        public Reference Reference { get; protected set; }
    }

    /// <summary>A plane face: a side of an element's box.</summary>
    public partial class PlanarFace : Face
    {
        public PlanarFace(Element element)
        {
            Reference = new Reference(element);
        }
    }

    /// <summary>A reference to (a piece of geometry of) an element.</summary>
    public class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; private set; }
    }

    public partial class FamilySymbol
    {
        /// <summary>True once the type was activated.</summary>
        public bool IsActive { get; private set; }

        /// <summary>Makes the type ready to place instances of.</summary>
        public void Activate()
        {
            IsActive = true;
        }
    }

    public partial class Family
    {
        /// <summary>The category of the family's instances (set in the family's own document).</summary>
        public Category FamilyCategory
        {
            get { return Category; }
            set { CategoryId = value.BuiltInCategory; }
        }
    }

    /// <summary>The types of a family document.</summary>
    public class FamilyManager
    {
        private readonly Document Owner;

        internal FamilyManager(Document owner)
        {
            Owner = owner;
        }

        internal readonly List<string> TypeNames = new List<string>();

        /// <summary>Adds a type of the name to the family.</summary>
        public void NewType(string typeName)
        {
            if (TypeNames.Contains(typeName))
            {
                throw new ArgumentException("The family has a type named " + typeName + ".");
            }
            TypeNames.Add(typeName);
            Owner.Changed();
        }
    }

    public partial class Document
    {
        private Autodesk.Revit.Creation.Document CreationRef;
        private FamilyManager FamilyManagerRef;

        /// <summary>The creation of elements in the document.</summary>
        public Autodesk.Revit.Creation.Document Create
        {
            get { return CreationRef ?? (CreationRef = new Autodesk.Revit.Creation.Document(this)); }
        }

        /// <summary>The family a family document edits; null in a project.</summary>
        public Family OwnerFamily
        {
            get { return IsFamilyDocument ? Elements.Values.OfType<Family>().FirstOrDefault() : null; }
        }

        /// <summary>The types of a family document; null in a project.</summary>
        public FamilyManager FamilyManager
        {
            get { return IsFamilyDocument ? FamilyManagerRef ?? (FamilyManagerRef = new FamilyManager(this)) : null; }
        }

        /// <summary>
        /// Loads this family document's family into the project: the family (of the owner family's name and category)
        /// with one symbol each type. Throws when the project has a family of that name.
        /// </summary>
        public Family LoadFamily(Document targetDocument)
        {
            Family Owner = OwnerFamily;
            if (Owner == null)
            {
                throw new InvalidOperationException("The document is not a family document.");
            }
            if (targetDocument.Elements.Values.OfType<Family>().Any(f => f.Name == Owner.Name))
            {
                throw new ArgumentException("The document has a family named " + Owner.Name + ".");
            }
            Family Loaded = new Family { ClassName = "Family", Name = Owner.Name, CategoryId = Owner.CategoryId };
            targetDocument.Add(Loaded);
            foreach (string TypeName in FamilyManager.TypeNames)
            {
                targetDocument.Add(new FamilySymbol { ClassName = "FamilySymbol", Name = TypeName, CategoryId = Owner.CategoryId, HostIdValue = Loaded.Id.Value });
            }
            return Loaded;
        }
    }
}

namespace Autodesk.Revit.ApplicationServices
{
    using Autodesk.Revit.DB;

    public partial class Application
    {
        /// <summary>A new family document from the template: its family is named as the template file, of no category.</summary>
        public Document NewFamilyDocument(string templateFileName)
        {
            Document Made = new Document { Application = this, Title = System.IO.Path.GetFileNameWithoutExtension(templateFileName), IsFamilyDocument = true };
            Made.Add(new Family { ClassName = "Family", Name = Made.Title });
            return Made;
        }
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    /// <summary>The creation of elements in a document.</summary>
    public class Document
    {
        private readonly Autodesk.Revit.DB.Document Owner;

        internal Document(Autodesk.Revit.DB.Document owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Places an instance of the active type on the face, at the location (feet), its reference direction given:
        /// the instance is of the type's category, hosted by the face's element; its geometry is the point's box.
        /// </summary>
        public FamilyInstance NewFamilyInstance(Face face, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
        {
            if (!symbol.IsActive)
            {
                throw new InvalidOperationException("The family symbol is not active.");
            }
            FamilyInstance Made = new FamilyInstance
            {
                ClassName = "FamilyInstance",
                Name = symbol.Name,
                CategoryId = symbol.CategoryId,
                TypeIdValue = symbol.Id.Value,
                HostIdValue = face.Reference.ElementId.Value,
            };
            Made.GeometryNode = new XElement("Geometry", new XElement("Box", new XAttribute("min", location.ToString()), new XAttribute("max", location.ToString())));
            Owner.Add(Made);
            return Made;
        }
    }
}
