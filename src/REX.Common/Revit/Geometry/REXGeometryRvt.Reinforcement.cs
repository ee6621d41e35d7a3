using System;
using System.Linq;
using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>An element's local system (origin and axes in the document's coordinates) as 017's rebar managers take it.</summary>
    public class TransformRvt : Transform
    {
        public TransformRvt()
        {
        }

        public TransformRvt(Transform source)
            : base(source)
        {
        }
    }

    /// <summary>Copies and conversions of points (017's rebar and mounting-part managers).</summary>
    public static class XYZExt
    {
        public static XYZ Clone(XYZ pt)
        {
            return new XYZ(pt.X, pt.Y, pt.Z);
        }

        public static double[] getDblArray(XYZ pt)
        {
            return pt.getDblArray();
        }

        public static XYZ getXYZ(double[] pt)
        {
            return new XYZ(pt[0], pt[1], pt[2]);
        }

        /// <summary>The points of a flat list (x, y, z of each).</summary>
        public static XYZArray getXYZArray(double[] points)
        {
            return REXGeometryRvt.DoubleArrayToXYZArray(points);
        }
    }

    /// <summary>The transforms, turns and contour tests of 017's rebar and mounting-part managers.</summary>
    public static partial class REXGeometryRvt
    {
        /// <summary>The points as a flat list (x, y, z of each).</summary>
        public static double[] getDblArray(this XYZArray points)
        {
            return points.SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray();
        }

        public static XYZ getXYZ(this double[] pt)
        {
            return new XYZ(pt[0], pt[1], pt[2]);
        }

        public static bool SetParameter(Element element, BuiltInParameter parameterId, ElementId value)
        {
            Parameter parameter = element.get_Parameter(parameterId);
            return parameter != null && parameter.Set(value);
        }

        /// <summary>Sets the element's parameter of the name; false when it has no such parameter.</summary>
        public static bool SetParameter(Element element, string name, double value)
        {
            Parameter parameter = element.LookupParameter(name);
            return parameter != null && parameter.Set(value);
        }

        public static bool SetParameter(Element element, string name, int value)
        {
            Parameter parameter = element.LookupParameter(name);
            return parameter != null && parameter.Set(value);
        }

        public static bool SetParameter(Element element, string name, string value)
        {
            Parameter parameter = element.LookupParameter(name);
            return parameter != null && parameter.Set(value);
        }

        /// <summary>The system as the framework's transform (origin and axes as arrays).</summary>
        public static TransformDbl GetTransformDbl(this Transform transform)
        {
            return new TransformDbl
            {
                Origin = transform.Origin.getDblArray(),
                BasisX = transform.BasisX.getDblArray(),
                BasisY = transform.BasisY.getDblArray(),
                BasisZ = transform.BasisZ.getDblArray(),
            };
        }

        /// <summary>The bar type of the rebar (its element type); null when the document has none of its id.</summary>
        public static Autodesk.Revit.DB.Structure.RebarBarType GetRebarBarType(Autodesk.Revit.DB.Structure.Rebar rebar, Document document)
        {
            return document.GetElement(rebar.GetTypeId()) as Autodesk.Revit.DB.Structure.RebarBarType;
        }

        public static XYZ CrossProduct(XYZ a, XYZ b)
        {
            return new XYZ(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        /// <summary>A local vector in the document's axes.</summary>
        public static XYZ TransformVector2Global(XYZ v, Transform transform)
        {
            return transform.OfVector(v);
        }

        /// <summary>A vector of the document in the local axes.</summary>
        public static XYZ TransformVector2Local(XYZ v, Transform transform)
        {
            return transform.Inverse.OfVector(v);
        }

        public static XYZ TransformSinglePt2Global(XYZ pt, Transform transform)
        {
            return transform.OfPoint(pt);
        }

        public static XYZArray TransformManyPt2Global(XYZArray points, Transform transform)
        {
            return new XYZArray(points.Select(transform.OfPoint).ToList());
        }

        public static XYZArray TransformManyPt2Local(XYZArray points, Transform transform)
        {
            Transform ToLocal = transform.Inverse;
            return new XYZArray(points.Select(ToLocal.OfPoint).ToList());
        }

        /// <summary>
        /// The radius of the circle the points lie on: from the centre of their box to the first point (in XY); 0 when
        /// they don't lie on one (a straight or bent bar, whose points are all corners of their box).
        /// </summary>
        public static double GetRadius(XYZArray points)
        {
            XYZArray Box = GetBoundaryBox(points);
            double Cx = (Box[0].X + Box[1].X) / 2, Cy = (Box[0].Y + Box[1].Y) / 2;
            Func<XYZ, double> Distance = p => Math.Sqrt((p.X - Cx) * (p.X - Cx) + (p.Y - Cy) * (p.Y - Cy));
            double Radius = Distance(points[0]);
            bool OnCircle = points.All(p => Math.Abs(Distance(p) - Radius) < REXGeometry.EpsilonLength)
                && points.Any(p => p.X > Box[0].X + REXGeometry.EpsilonLength && p.X < Box[1].X - REXGeometry.EpsilonLength
                    && p.Y > Box[0].Y + REXGeometry.EpsilonLength && p.Y < Box[1].Y - REXGeometry.EpsilonLength);
            return OnCircle ? Radius : 0.0;
        }

        /// <summary>True when the closed contour runs clockwise in the XY plane.</summary>
        public static bool IsClockwiseOrientation(XYZArray contour)
        {
            double Area = 0.0;
            for (int i = 0; i < contour.Size; i++)
            {
                XYZ Next = contour[(i + 1) % contour.Size];
                Area += contour[i].X * Next.Y - Next.X * contour[i].Y;
            }
            return Area < 0.0;
        }

        /// <summary>
        /// The turn of the contour in the XY plane: the angle of its first edge from the X axis, within a quarter turn
        /// (0 for a contour whose edges run along the axes).
        /// </summary>
        public static double GetAngleSection(XYZArray section)
        {
            for (int i = 0; i + 1 < section.Size; i++)
            {
                double Dx = section[i + 1].X - section[i].X, Dy = section[i + 1].Y - section[i].Y;
                if (Math.Abs(Dx) > REXGeometry.EpsilonLength || Math.Abs(Dy) > REXGeometry.EpsilonLength)
                {
                    double Angle = Math.Atan2(Dy, Dx) % (Math.PI / 2);
                    if (Angle < 0)
                    {
                        Angle += Math.PI / 2;
                    }
                    return Math.Abs(Angle - Math.PI / 2) < REXGeometry.EpsilonRadian ? 0.0 : Angle;
                }
            }
            return 0.0;
        }

        /// <summary>Each point turned clockwise about the origin (in XY) by angle.</summary>
        public static XYZArray RotateXYClockwiseManyPoints(XYZArray points, double angle)
        {
            return new XYZArray(points.Select(p => RotateXYAntiClockwise(p, -angle)).ToList());
        }
    }

    public partial class REXElementArc
    {
        /// <summary>The arc's radius: from the centre to the start point.</summary>
        public double radius
        {
            get { return REXGeometryRvt.GetDistance(rvtCenterPoint, rvtStartPoint); }
        }

        /// <summary>True when the arc runs clockwise from the start to the end point (seen from +Z).</summary>
        public bool sideOrient;
    }

    public partial class REXElement
    {
        /// <summary>The element's geometry: a solid of each box its document file gives (none without an element).</summary>
        public System.Collections.Generic.IEnumerable<GeometryObject> get_Geometry(Options options, bool symbolGeometry)
        {
            Element Source = familyInst ?? element;
            GeometryElement Boxes = Source == null ? null : Source.get_Geometry(options);
            return Boxes == null ? Enumerable.Empty<GeometryObject>() : Boxes.Select(b => (GeometryObject)new Solid(Source, b)).ToList();
        }
    }
}
