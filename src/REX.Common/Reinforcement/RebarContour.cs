using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Geometry;

namespace REX.ContentGenerator.Geometry
{
    /// <summary>
    /// A 3D polyline: the centerline of a rebar, point by point.
    /// </summary>
    public class Contour_3D
    {
        private readonly List<REXxyz> m_Points = new List<REXxyz>();

        public void Add(REXxyz point)
        {
            m_Points.Add(point);
        }

        /// <summary>
        /// The points (copies); with unique, a point equal to the one before it is left out.
        /// </summary>
        public List<REXxyz> GetPointList(bool unique)
        {
            List<REXxyz> points = new List<REXxyz>();
            foreach (REXxyz point in m_Points)
            {
                if (unique && points.Count > 0 && REXGeometry.IsZero(REXGeometry.GetLength(new double[] {
                        point.x - points[points.Count - 1].x, point.y - points[points.Count - 1].y, point.z - points[points.Count - 1].z })))
                    continue;
                points.Add(new REXxyz(point));
            }
            return points;
        }
    }
}

namespace REX.Common.Reinforcement
{
    /// <summary>
    /// The RC modules' reading of a rebar drawn in the document (the beam's user rebars).
    /// </summary>
    public static class RVTFamilyConverterRebarContour
    {
        /// <summary>
        /// The rebar's centerline (without hooks) as a contour; Distribution gets the normal of the
        /// bar's plane (the direction its set is laid along) when its segments span one, Spacing
        /// and Count the set's spacing and number of bars, FirstSegment the first segment's direction.
        /// </summary>
        public static Contour_3D GetRebarContour(this RVTFamilyConverter converter, Rebar rebar, ref REXxyz Distribution, ref double Spacing, ref int Count, ref REXxyz FirstSegment)
        {
            Contour_3D contour = new Contour_3D();
            IList<Curve> curves = rebar.GetCenterlineCurves(false, true, true);
            for (int i = 0; i < curves.Count; i++)
            {
                if (i == 0)
                    contour.Add(Point(curves[i].GetEndPoint(0)));
                contour.Add(Point(curves[i].GetEndPoint(1)));
            }
            if (curves.Count > 0)
            {
                double[] first = Direction(curves[0]);
                FirstSegment = new REXxyz(first[0], first[1], first[2]);
                for (int i = 1; i < curves.Count; i++)
                {
                    double[] normal = REXGeometry.CrossProduct(first, Direction(curves[i]));
                    if (!REXGeometry.IsZero(REXGeometry.GetLength(normal)))
                    {
                        normal = REXGeometry.GetUnitVector(normal);
                        Distribution = new REXxyz(normal[0], normal[1], normal[2]);
                        break;
                    }
                }
            }
            Spacing = rebar.MaxSpacing;
            Count = rebar.NumberOfBarPositions;
            return contour;
        }

        private static REXxyz Point(XYZ point)
        {
            return new REXxyz(point.X, point.Y, point.Z);
        }

        private static double[] Direction(Curve curve)
        {
            XYZ start = curve.GetEndPoint(0);
            XYZ end = curve.GetEndPoint(1);
            return new double[] { end.X - start.X, end.Y - start.Y, end.Z - start.Z };
        }
    }
}
