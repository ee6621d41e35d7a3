using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    public static partial class REXBoundBoxExtended
    {
        /// <summary>
        /// The boxes of the elements (see the overload with minimum sizes) as the elements are, boxes closer than offset
        /// being neighbours. range is the number of cells per axis the host's search grid splits the model into and size
        /// the distance within which the host's grid takes two edges as one; the search here compares every pair of
        /// boxes, so it needs neither.
        /// </summary>
        public static void BuildElementsBoundingBox(IList<Element> elements, int range, double size, double offset, ViewDetailLevel detLevel,
            ref Dictionary<long, REXBoundBoxRevitElement> dictionaryElements)
        {
            BuildElementsBoundingBox(elements, 0.0, 0.0, 0.0, offset, detLevel, out dictionaryElements);
        }
    }
}
