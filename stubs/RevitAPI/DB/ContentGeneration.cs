// Stand-in for the BIM host API (Autodesk.Revit.DB): the content the content generator makes in a document:
// families and their types (family symbols), materials and rebar bar types. A family file cannot be read here:
// loading one makes the family named as the file with one type of the same name; a type's parameters, the file's,
// are made as they are looked up (LookupParameter). Types hang on their family through the element's host, so they
// are written to and read from the document file as any element.
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal Family()
        {
        }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.Elements.Values.OfType<FamilySymbol>().Where(s => s.HostIdValue == Id.Value).Select(s => s.Id));
        }
    }

    public partial class FamilySymbol : ElementType
    {
        internal FamilySymbol()
        {
        }

        public Family Family
        {
            get { return Document == null ? null : Document.GetElement(new ElementId(HostIdValue)) as Family; }
        }

        /// <summary>A copy of this type under a new name, in the same family, category and parameters.</summary>
        public ElementType Duplicate(string name)
        {
            FamilySymbol Copy = new FamilySymbol { ClassName = ClassName, Name = name, CategoryId = CategoryId, HostIdValue = HostIdValue };
            Document.Add(Copy);
            foreach (Parameter Own in OwnParameters.Where(p => !p.IsShared))
            {
                Parameter Copied = new Parameter(Copy, Own.Definition, Own.StorageType) { BuiltIn = Own.BuiltIn };
                Copied.Value = Own.Value;
                Copy.OwnParameters.Add(Copied);
            }
            return Copy;
        }
    }

    public partial class Document
    {
        /// <summary>
        /// Loads a family file: the family (named as the file) with one type of the same name, in the structural
        /// framing category. False when a family of that name is already loaded (as the host answers).
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            string Name = Path.GetFileNameWithoutExtension(filename);
            family = Elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == Name);
            if (family != null)
            {
                return false;
            }
            family = new Family { ClassName = "Family", Name = Name, CategoryId = BuiltInCategory.OST_StructuralFraming };
            Add(family);
            FamilySymbol Symbol = new FamilySymbol { ClassName = "FamilySymbol", Name = Name, CategoryId = BuiltInCategory.OST_StructuralFraming, HostIdValue = family.Id.Value };
            Add(Symbol);
            return true;
        }
    }

    public partial class Material
    {
        /// <summary>Makes a material of the name in the document; returns its id.</summary>
        public static ElementId Create(Document document, string name)
        {
            Material Made = new Material { ClassName = "Material", Name = name, CategoryId = BuiltInCategory.OST_Materials };
            document.Add(Made);
            return Made.Id;
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A rebar bar type: its name and diameters (in feet, kept as the type's parameters).</summary>
    public partial class RebarBarType : ElementType
    {
        internal RebarBarType()
        {
        }

        public static RebarBarType Create(Document document)
        {
            RebarBarType Made = new RebarBarType { ClassName = "RebarBarType", Name = "Rebar Bar", CategoryId = BuiltInCategory.OST_Rebar };
            document.Add(Made);
            return Made;
        }

        public double BarDiameter
        {
            get { return Get("Bar Diameter"); }
            set { Set("Bar Diameter", value); }
        }

        public double StandardBendDiameter
        {
            get { return Get("Standard Bend Diameter"); }
            set { Set("Standard Bend Diameter", value); }
        }

        public double StirrupTieBendDiameter
        {
            get { return Get("Stirrup/Tie Bend Diameter"); }
            set { Set("Stirrup/Tie Bend Diameter", value); }
        }

        private double Get(string name)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == name);
            return Found == null ? 0 : Found.AsDouble();
        }

        private void Set(string name, double value)
        {
            Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == name);
            if (Found == null)
            {
                Found = new Parameter(this, new InternalDefinition(name, SpecTypeId.Length, BuiltInParameter.INVALID), StorageType.Double);
                OwnParameters.Add(Found);
            }
            Found.Set(value);
            Document.Changed();
        }
    }
}
