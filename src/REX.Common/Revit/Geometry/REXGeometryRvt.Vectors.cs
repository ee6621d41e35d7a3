using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// The framework's vector geometry over the BIM host's points (XYZ, XYZArray) and systems (Transform), and the
    /// element look-ups (material kind, parameters, categories) the parts call.
    /// </summary>
    public static partial class REXGeometryRvt
    {
        /// <summary>The built-in category ids (Category.Id.Value) of the elements the joints and members test for.</summary>
        public static class REXCategoryBIC
        {
            public const long Beam = (long)BuiltInCategory.OST_StructuralFraming;
            public const long Column = (long)BuiltInCategory.OST_StructuralColumns;
            public const long ConnectionBC = (long)BuiltInCategory.OST_StructConnections;
        }

        public static double[] getDblArray(this XYZ pt)
        {
            return new[] { pt.X, pt.Y, pt.Z };
        }

        public static XYZ Clone(this XYZ pt)
        {
            return new XYZ(pt.X, pt.Y, pt.Z);
        }

        private static XYZ ToXYZ(double[] pt)
        {
            return new XYZ(pt[0], pt[1], pt[2]);
        }

        /// <summary>The elements of the document of any of the given classes.</summary>
        public static IList<Element> FilterElements(Document doc, Type[] types)
        {
            List<Element> Result = new List<Element>();
            foreach (Type Item in types)
            {
                Result.AddRange(FilterElements(doc, Item).Where(e => !Result.Contains(e)));
            }
            return Result;
        }

        public static XYZ Add(XYZ a, XYZ b)
        {
            return new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static XYZ Subtract(XYZ a, XYZ b)
        {
            return new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static XYZ Multiply(XYZ a, double factor)
        {
            return new XYZ(a.X * factor, a.Y * factor, a.Z * factor);
        }

        public static double DotProduct(XYZ a, XYZ b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static double GetLength(XYZ a)
        {
            return Math.Sqrt(DotProduct(a, a));
        }

        public static double GetDistance(XYZ a, XYZ b)
        {
            return GetLength(Subtract(b, a));
        }

        public static XYZ GetUnitVector(XYZ a)
        {
            return ToXYZ(REXGeometry.GetUnitVector(a.getDblArray()));
        }

        public static bool PointsAreAlmostEqual(XYZ a, XYZ b)
        {
            return REXGeometry.PointsAreAlmostEqual(a.getDblArray(), b.getDblArray());
        }

        public static XYZ RotateXYAntiClockwise(XYZ v, double angle)
        {
            return ToXYZ(REXGeometry.RotateXYAntiClockwise(v.getDblArray(), angle));
        }

        /// <summary>The direction of the vector from center to pt in the XY plane, measured from X, 0..2pi.</summary>
        public static double AngleBetweenX(XYZ center, XYZ pt)
        {
            double Angle = Math.Atan2(pt.Y - center.Y, pt.X - center.X);
            return Angle < 0 ? Angle + 2 * Math.PI : Angle;
        }

        /// <summary>The axis the line runs most along: 0 X, 1 Y, 2 Z (vertical).</summary>
        public static int GetLineDirection(XYZ start, XYZ end)
        {
            XYZ d = Subtract(end, start);
            double x = Math.Abs(d.X), y = Math.Abs(d.Y), z = Math.Abs(d.Z);
            if (z >= x && z >= y)
            {
                return 2;
            }
            return y > x ? 1 : 0;
        }

        /// <summary>Where pt's projection lies along start→end, as a part of the length (0 at start, 1 at end).</summary>
        public static double GetRelativeDistance(XYZ start, XYZ end, XYZ pt)
        {
            XYZ Direction = Subtract(end, start);
            double Length2 = DotProduct(Direction, Direction);
            return Length2 < REXGeometry.EpsilonDouble ? 0.0 : DotProduct(Subtract(pt, start), Direction) / Length2;
        }

        public static bool IsPointOnLine(XYZ pt1, XYZ pt2, XYZ pt)
        {
            return REXGeometry.IsPointOnLine(pt1.getDblArray(), pt2.getDblArray(), pt.getDblArray(), true);
        }

        public static bool IsIntersectionLine3D(XYZ a1, XYZ a2, XYZ b1, XYZ b2, bool segment, ref XYZ intersection)
        {
            double[] Point;
            if (!REXGeometry.IsIntersectionLine3D(a1.getDblArray(), a2.getDblArray(), b1.getDblArray(), b2.getDblArray(), segment, out Point))
            {
                return false;
            }
            intersection = ToXYZ(Point);
            return true;
        }

        public static bool IsIntersectionLine2D(XYZ a1, XYZ a2, XYZ b1, XYZ b2, bool segment, ref XYZ intersection)
        {
            double[] Point;
            if (!REXGeometry.IsIntersectionLine2D(a1.getDblArray(), a2.getDblArray(), b1.getDblArray(), b2.getDblArray(), segment, out Point))
            {
                return false;
            }
            intersection = ToXYZ(Point);
            return true;
        }

        /// <summary>A flat point list (x0, y0, z0, x1, ...) as points.</summary>
        public static XYZArray DoubleArrayToXYZArray(double[] points)
        {
            XYZArray Result = new XYZArray();
            for (int i = 0; points != null && i + 2 < points.Length; i += 3)
            {
                Result.Append(new XYZ(points[i], points[i + 1], points[i + 2]));
            }
            return Result;
        }

        private static double[] ToDoubleArray(XYZArray points)
        {
            double[] Result = new double[points.Size * 3];
            for (int i = 0; i < points.Size; i++)
            {
                Result[3 * i] = points[i].X;
                Result[3 * i + 1] = points[i].Y;
                Result[3 * i + 2] = points[i].Z;
            }
            return Result;
        }

        /// <summary>The box around the points: minimum [0], maximum [1]; empty for no points.</summary>
        public static XYZArray GetBoundaryBox(XYZArray points)
        {
            XYZArray Result = new XYZArray();
            double[] Box = REXGeometry.GetBoundaryBox(ToDoubleArray(points));
            if (Box != null)
            {
                Result.Append(new XYZ(Box[0], Box[1], Box[2]));
                Result.Append(new XYZ(Box[3], Box[4], Box[5]));
            }
            return Result;
        }

        /// <summary>True when pt lies inside the closed contour in the XY plane, or on its boundary.</summary>
        public static bool InsideObjectXY(XYZArray contour, XYZ pt)
        {
            return REXGeometry.InsideObjectXY(ToDoubleArray(contour), pt.getDblArray());
        }

        /// <summary>
        /// The contour's vertices seen from its centre in the XY plane: the one at the smallest angle to the X axis, 0..pi
        /// on either side of it (indexMin), and the one at the largest (indexMax).
        /// </summary>
        public static void GetAngleSection(XYZArray section, ref int indexMin, ref int indexMax)
        {
            if (section.Size == 0)
            {
                return;
            }
            XYZ Centre = new XYZ(section.Average(p => p.X), section.Average(p => p.Y), section.Average(p => p.Z));
            double Min = double.MaxValue, Max = double.MinValue;
            for (int i = 0; i < section.Size; i++)
            {
                double Angle = Math.Abs(Math.Atan2(section[i].Y - Centre.Y, section[i].X - Centre.X));
                if (Angle < Min - REXGeometry.EpsilonRadian)
                {
                    Min = Angle;
                    indexMin = i;
                }
                if (Angle > Max + REXGeometry.EpsilonRadian)
                {
                    Max = Angle;
                    indexMax = i;
                }
            }
        }

        public static XYZ TransformSinglePt2Local(XYZ pt, Transform transform)
        {
            return transform.Inverse.OfPoint(pt);
        }

        /// <summary>The structural material kind of the family instance (its FAMILY_STRUCT_MATERIAL_TYPE, else its
        /// type's); Other when neither gives one.</summary>
        public static StructuralMaterialType GetFamilyMaterial(Element element)
        {
            Parameter Kind = element.get_Parameter(BuiltInParameter.FAMILY_STRUCT_MATERIAL_TYPE);
            if (Kind == null && element.Document != null)
            {
                Element Type = element.Document.GetElement(element.GetTypeId());
                Kind = Type == null ? null : Type.get_Parameter(BuiltInParameter.FAMILY_STRUCT_MATERIAL_TYPE);
            }
            return Kind == null ? StructuralMaterialType.Other : (StructuralMaterialType)Kind.AsInteger();
        }

        /// <summary>The class of the material's structural asset (PHY_MATERIAL_PARAM_CLASS); Undefined when it has
        /// none.</summary>
        public static StructuralAssetClass GetStructuralMaterialType(Material material)
        {
            Parameter Class = material == null ? null : material.get_Parameter(BuiltInParameter.PHY_MATERIAL_PARAM_CLASS);
            return Class == null ? StructuralAssetClass.Undefined : (StructuralAssetClass)Class.AsInteger();
        }

        public static double GetParameterDbl(Element element, BuiltInParameter parameterId)
        {
            Parameter Found = element.get_Parameter(parameterId);
            return Found == null ? 0.0 : Found.AsDouble();
        }

        public static string GetParameterStr(Element element, BuiltInParameter parameterId)
        {
            Parameter Found = element.get_Parameter(parameterId);
            return Found == null ? "" : Found.AsString();
        }

        public static ElementId GetParameterId(Element element, BuiltInParameter parameterId)
        {
            Parameter Found = element.get_Parameter(parameterId);
            return Found == null ? ElementId.InvalidElementId : Found.AsElementId();
        }
    }
}
