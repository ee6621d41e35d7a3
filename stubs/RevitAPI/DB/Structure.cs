// Stand-in for the BIM host API (Autodesk.Revit.DB.Structure): structural elements (reinforcement bars).
namespace Autodesk.Revit.DB.Structure
{
    /// <summary>A reinforcement bar set, held by a host element.</summary>
    public class Rebar : Element
    {
        internal ElementId HostId;

        public ElementId GetHostId()
        {
            return HostId;
        }
    }
}
