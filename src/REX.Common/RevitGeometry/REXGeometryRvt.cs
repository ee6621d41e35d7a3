using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Helpers over the BIM host's elements; partial, so the parts that need more of them add their members in their
    /// own files.
    /// </summary>
    public static partial class REXGeometryRvt
    {
        /// <summary>The elements of the document of the given class (and its subclasses).</summary>
        public static IList<Element> FilterElements(Document doc, Type type)
        {
            return new FilteredElementCollector(doc).OfClass(type).ToElements();
        }

        /// <summary>Sets an integer parameter of the element; false when it has no such parameter.</summary>
        public static bool SetParameter(Element element, BuiltInParameter parameterId, int value)
        {
            Parameter parameter = element.get_Parameter(parameterId);
            return parameter != null && parameter.Set(value);
        }
    }
}
