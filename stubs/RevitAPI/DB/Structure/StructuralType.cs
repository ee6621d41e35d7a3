// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure, Autodesk.Revit.DB): the structural use of a family
// instance (from its category, as the host gives it for the structural framing, column and foundation families), and the
// element classes the RC design transfer tells apart (walls, floors, wall foundations), read from the document file
// like other elements.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType
    {
        NonStructural = 0,
        Beam = 1,
        Brace = 2,
        Column = 3,
        Footing = 4,
        UnknownFraming = 5,
    }
}

namespace Autodesk.Revit.DB
{
    public partial class Wall : Element
    {
        internal Wall()
        {
        }
    }

    public class Floor : Element
    {
        internal Floor()
        {
        }
    }

    public class WallFoundation : Element
    {
        internal WallFoundation()
        {
        }
    }
}
