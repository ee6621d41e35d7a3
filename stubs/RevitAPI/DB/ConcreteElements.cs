// Stand-in for the BIM host API (Autodesk.Revit.DB): what the RC element manager and utilities read and write on the
// elements of an RC design: a level's elevation, a family instance's type, a wall's width and type (class "WallType" in
// the document file), a material's appearance and structural asset, the structural asset elements (PropertySetElement)
// with their structural values, and whether a parameter can be set. As for the other elements, the values are the
// elements' parameters in the document file:
//   <Element id="2" class="Level" name="Level 1"><Parameter builtIn="LEVEL_ELEV" storage="Double">10</Parameter></Element>
//   <Element id="7" class="WallType" name="Generic 200"><Parameter builtIn="WALL_ATTR_WIDTH_PARAM" storage="Double">0.656</Parameter></Element>
//   <Element id="3" class="Material" name="Concrete">
//     <Parameter builtIn="PHY_MATERIAL_PARAM_CLASS" storage="Integer">3</Parameter>        a StructuralAssetClass
//     <Parameter builtIn="STRUCTURAL_ASSET_PARAM" storage="ElementId">8</Parameter>      its structural asset element
//   </Element>
//   <Element id="8" class="PropertySetElement" name="Concrete">
//     <Parameter builtIn="PHY_MATERIAL_PARAM_YOUNG_MOD1" storage="Double">...</Parameter> ...
//   </Element>
// A material's color, transparency, smoothness and shininess are its integer parameters of those names (the color as
// red + 256 green + 65536 blue).
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>A color of red, green and blue (0..255).</summary>
    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; private set; }
        public byte Green { get; private set; }
        public byte Blue { get; private set; }
    }

    public enum MaterialAspect
    {
        Structural = 1,
    }

    public enum StructuralBehavior
    {
        Isotropic = 0,
        Orthotropic = 1,
        TransverseIsotropic = 2,
    }

    /// <summary>
    /// The structural values of a material: its name, class and behaviour. A new asset keeps them until an element is
    /// made of it (PropertySetElement.Create); the asset of an element reads and writes the element's parameters.
    /// </summary>
    public class StructuralAsset
    {
        private readonly PropertySetElement Owner;
        private StructuralBehavior OwnBehavior;

        public StructuralAsset(string name, StructuralAssetClass assetClass)
        {
            Name = name;
            StructuralAssetClass = assetClass;
        }

        internal StructuralAsset(PropertySetElement owner)
        {
            Owner = owner;
            Name = owner.Name;
            StructuralAssetClass = (StructuralAssetClass)ConcreteParameters.Value(owner, BuiltInParameter.PHY_MATERIAL_PARAM_CLASS, StorageType.Integer).AsInteger();
        }

        public string Name { get; set; }

        public StructuralAssetClass StructuralAssetClass { get; private set; }

        public StructuralBehavior Behavior
        {
            get
            {
                return Owner == null ? OwnBehavior
                    : (StructuralBehavior)ConcreteParameters.Value(Owner, BuiltInParameter.PHY_MATERIAL_PARAM_BEHAVIOR, StorageType.Integer).AsInteger();
            }
            set
            {
                if (Owner == null)
                {
                    OwnBehavior = value;
                }
                else
                {
                    ConcreteParameters.Value(Owner, BuiltInParameter.PHY_MATERIAL_PARAM_BEHAVIOR, StorageType.Integer).Set((int)value);
                }
            }
        }
    }

    public partial class PropertySetElement
    {
        /// <summary>The structural values every asset element holds (0 until set).</summary>
        private static readonly BuiltInParameter[] StructuralValues =
        {
            BuiltInParameter.PHY_MATERIAL_PARAM_YOUNG_MOD1, BuiltInParameter.PHY_MATERIAL_PARAM_SHEAR_MOD1,
            BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD, BuiltInParameter.PHY_MATERIAL_PARAM_POISSON_MOD1,
            BuiltInParameter.PHY_MATERIAL_PARAM_EXP_COEFF1, BuiltInParameter.PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY,
        };

        /// <summary>The values of concrete assets only.</summary>
        private static readonly BuiltInParameter[] ConcreteValues = { BuiltInParameter.PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION };

        /// <summary>The values of metal assets only.</summary>
        private static readonly BuiltInParameter[] MetalValues =
        {
            BuiltInParameter.PHY_MATERIAL_PARAM_REDUCTION_FACTOR, BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS,
            BuiltInParameter.PHY_MATERIAL_PARAM_MINIMUM_TENSILE_STRENGTH,
        };

        /// <summary>An asset element of the asset (its name, class, behaviour and the structural values of its class).</summary>
        public static PropertySetElement Create(Document document, StructuralAsset asset)
        {
            PropertySetElement Made = new PropertySetElement { ClassName = "PropertySetElement", Name = asset.Name };
            document.Add(Made);
            ConcreteParameters.Value(Made, BuiltInParameter.PHY_MATERIAL_PARAM_CLASS, StorageType.Integer).Set((int)asset.StructuralAssetClass);
            ConcreteParameters.Value(Made, BuiltInParameter.PHY_MATERIAL_PARAM_BEHAVIOR, StorageType.Integer).Set((int)asset.Behavior);
            BuiltInParameter[] Own = asset.StructuralAssetClass == StructuralAssetClass.Concrete ? ConcreteValues
                : asset.StructuralAssetClass == StructuralAssetClass.Metal ? MetalValues : new BuiltInParameter[0];
            foreach (BuiltInParameter Value in StructuralValues.Concat(Own))
            {
                ConcreteParameters.Value(Made, Value, StorageType.Double).Set(0.0);
            }
            return Made;
        }

        public StructuralAsset GetStructuralAsset()
        {
            return new StructuralAsset(this);
        }
    }

    public partial class Material
    {
        /// <summary>True when no material of the document has the name.</summary>
        public static bool IsNameUnique(Document document, string name)
        {
            return !document.Elements.Values.OfType<Material>().Any(m => m.Name == name);
        }

        /// <summary>The material's structural asset element (InvalidElementId when it has none).</summary>
        public ElementId StructuralAssetId
        {
            get
            {
                Parameter Found = get_Parameter(BuiltInParameter.STRUCTURAL_ASSET_PARAM);
                return Found == null ? ElementId.InvalidElementId : Found.AsElementId();
            }
        }

        /// <summary>Gives the material the asset element of the aspect; its structural class becomes the asset's.</summary>
        public void SetMaterialAspectByPropertySet(MaterialAspect aspect, ElementId propertySetId)
        {
            ConcreteParameters.Value(this, BuiltInParameter.STRUCTURAL_ASSET_PARAM, StorageType.ElementId).Set(propertySetId);
            PropertySetElement Asset = Document.GetElement(propertySetId) as PropertySetElement;
            if (Asset != null)
            {
                ConcreteParameters.Value(this, BuiltInParameter.PHY_MATERIAL_PARAM_CLASS, StorageType.Integer).Set((int)Asset.GetStructuralAsset().StructuralAssetClass);
            }
        }

        public Color Color
        {
            get
            {
                int Value = ConcreteParameters.Named(this, "Color").AsInteger();
                return new Color((byte)(Value & 255), (byte)((Value >> 8) & 255), (byte)((Value >> 16) & 255));
            }
            set { ConcreteParameters.Named(this, "Color").Set(value.Red + 256 * value.Green + 65536 * value.Blue); }
        }

        public int Transparency
        {
            get { return ConcreteParameters.Named(this, "Transparency").AsInteger(); }
            set { ConcreteParameters.Named(this, "Transparency").Set(value); }
        }

        public int Smoothness
        {
            get { return ConcreteParameters.Named(this, "Smoothness").AsInteger(); }
            set { ConcreteParameters.Named(this, "Smoothness").Set(value); }
        }

        public int Shininess
        {
            get { return ConcreteParameters.Named(this, "Shininess").AsInteger(); }
            set { ConcreteParameters.Named(this, "Shininess").Set(value); }
        }
    }

    public partial class Level
    {
        /// <summary>The level's elevation (feet): its LEVEL_ELEV parameter.</summary>
        public double Elevation
        {
            get
            {
                Parameter Found = get_Parameter(BuiltInParameter.LEVEL_ELEV);
                return Found == null ? 0.0 : Found.AsDouble();
            }
        }
    }

    public partial class FamilyInstance
    {
        /// <summary>The instance's type.</summary>
        public FamilySymbol Symbol
        {
            get { return Document == null ? null : Document.GetElement(new ElementId(TypeIdValue)) as FamilySymbol; }
        }
    }

    public class WallType : ElementType
    {
        internal WallType()
        {
        }
    }

    public partial class Wall
    {
        /// <summary>The wall's thickness (feet): the WALL_ATTR_WIDTH_PARAM of its type (of the wall itself when it names no type).</summary>
        public double Width
        {
            get
            {
                Element Type = Document == null ? null : Document.GetElement(new ElementId(TypeIdValue)) as WallType;
                Parameter Found = (Type ?? this).get_Parameter(BuiltInParameter.WALL_ATTR_WIDTH_PARAM);
                return Found == null ? 0.0 : Found.AsDouble();
            }
        }
    }

    public partial class Parameter
    {
        /// <summary>True for a value the host computes from the model (an element's volume).</summary>
        public bool IsReadOnly
        {
            get { return BuiltIn == BuiltInParameter.HOST_VOLUME_COMPUTED; }
        }
    }

    internal static class ConcreteParameters
    {
        /// <summary>The element's built-in parameter, added empty with the storage when it has none.</summary>
        internal static Parameter Value(Element element, BuiltInParameter parameterId, StorageType storage)
        {
            Parameter Found = element.get_Parameter(parameterId);
            if (Found == null)
            {
                Found = new Parameter(element, new InternalDefinition(parameterId.ToString(), null, parameterId), storage);
                Found.BuiltIn = parameterId;
                element.OwnParameters.Add(Found);
            }
            return Found;
        }

        /// <summary>The element's parameter of the name (an integer unless said), added empty when it has none.</summary>
        internal static Parameter Named(Element element, string name, StorageType storage = StorageType.Integer)
        {
            Parameter Found = element.OwnParameters.FirstOrDefault(p => p.BuiltIn == BuiltInParameter.INVALID && !p.IsShared && p.Definition.Name == name);
            if (Found == null)
            {
                Found = new Parameter(element, new InternalDefinition(name, null, BuiltInParameter.INVALID), storage);
                element.OwnParameters.Add(Found);
            }
            return Found;
        }
    }
}
