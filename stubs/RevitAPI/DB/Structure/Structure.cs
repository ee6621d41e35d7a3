// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure): the structural elements the parts test for (a
// rebar's host, boundary conditions); read from the document file like other elements.
namespace Autodesk.Revit.DB.Structure
{
    public partial class Rebar : Element
    {
        internal Rebar()
        {
        }

        public ElementId GetHostId()
        {
            return new ElementId(HostIdValue);
        }
    }

    public class BoundaryConditions : Element
    {
        internal BoundaryConditions()
        {
        }
    }
}
