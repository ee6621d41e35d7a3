using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    public static partial class REXBoundBoxExtended
    {
        /// <summary>
        /// The boxes of the elements (see the overload with minimum sizes), each at least size long in every direction,
        /// boxes closer than offset being neighbours. range is the number of cells per axis the host's search grid
        /// splits the model into; the search here compares every pair of boxes, so it needs no grid.
        /// </summary>
        public static void BuildElementsBoundingBox(IList<Element> elements, int range, double size, double offset, ViewDetailLevel detLevel,
            ref Dictionary<long, REXBoundBoxRevitElement> dictionaryElements)
        {
            BuildElementsBoundingBox(elements, size, size, size, offset, detLevel, out dictionaryElements);
        }
    }
}
