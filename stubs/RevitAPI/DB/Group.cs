// Stands in for the BIM host's group of elements: a named set of the document's elements (the beam module looks into a
// selected group for its beams).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Group : Element
    {
        internal readonly List<ElementId> Members = new List<ElementId>();

        public ICollection<ElementId> GetMemberIds()
        {
            return new List<ElementId>(Members);
        }
    }
}
