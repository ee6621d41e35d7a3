// Stand-in for the BIM host's regeneration of a column whose level offset changes: the top offset moves the top of its
// geometry, the base offset its bottom, by the change (feet).
using System.Globalization;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    internal static class ColumnOffsets
    {
        internal static void Apply(Parameter parameter, object old)
        {
            FamilyInstance Column = parameter.Element as FamilyInstance;
            bool Top = parameter.BuiltIn == BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM;
            if (Column == null || Column.GeometryNode == null || !(Top || parameter.BuiltIn == BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM))
            {
                return;
            }
            double Change = parameter.AsDouble() - (old is double ? (double)old : 0.0);
            foreach (XElement Box in Column.GeometryNode.Elements("Box"))
            {
                XAttribute End = Box.Attribute(Top ? "max" : "min");
                XYZ Point = XYZ.Parse((string)End);
                End.Value = new XYZ(Point.X, Point.Y, Point.Z + Change).ToString();
            }
        }
    }
}
