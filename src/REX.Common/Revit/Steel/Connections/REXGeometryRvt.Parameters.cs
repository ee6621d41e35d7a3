using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    public static partial class REXGeometryRvt
    {
        /// <summary>Sets a number parameter of the element (host units); false when it has no such parameter.</summary>
        public static bool SetParameter(Element element, BuiltInParameter parameterId, double value)
        {
            Parameter parameter = element.get_Parameter(parameterId);
            return parameter != null && parameter.Set(value);
        }
    }
}
