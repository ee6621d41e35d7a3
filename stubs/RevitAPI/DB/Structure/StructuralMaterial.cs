// Stand-in for the BIM host API: the structural material kinds of a family (Autodesk.Revit.DB.Structure) and the
// class of a material's structural asset (Autodesk.Revit.DB); the document file gives them as integer parameters.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined = 0,
        Steel = 1,
        Concrete = 2,
        Wood = 3,
        Other = 4,
        PrecastConcrete = 5,
        Generic = 6,
        Aluminum = 7,
    }
}

namespace Autodesk.Revit.DB
{
    public enum StructuralAssetClass
    {
        Undefined = -1,
        Basic = 0,
        Generic = 1,
        Metal = 2,
        Concrete = 3,
        Wood = 4,
        Liquid = 5,
        Gas = 6,
        Plastic = 7,
    }
}
