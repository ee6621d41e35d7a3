/*
 * Collects the document's instance elements whose category is one of the given built-in
 * categories.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    public static partial class REXGeometryRvt
    {
        /// <summary>The document's elements (not types) of the given categories.</summary>
        public static IList<Element> FilterElements(Document doc, BuiltInCategory[] categories)
        {
            // Elements with no category are skipped, and each category id is cast to a
            // BuiltInCategory and looked up in the array, so an empty array gives an empty list.
            return new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements().Where(e => e.Category != null && System.Array.IndexOf(categories, (BuiltInCategory)e.Category.Id.Value) >= 0).ToList();
        }
    }
}
