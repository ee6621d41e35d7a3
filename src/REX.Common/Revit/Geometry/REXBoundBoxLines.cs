using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Lines of an element's box (document axes, feet). The box's sides: front at its smallest Y, back at its largest
    /// Y, left at its smallest X, right at its largest X, bottom and top at its smallest and largest Z. The height
    /// lines are its vertical edges at the smallest (MIN) and largest (MAX) X and Y; the width lines run along its
    /// longer horizontal side through the middle of the shorter one, at the bottom (MIN) and top (MAX); the
    /// FIXED_DUE_LOCATION width lines do the same along the element's own axis.
    /// </summary>
    public enum EBoundBoxLine
    {
        HEIGHT_MIN,
        HEIGHT_MAX,
        WIDTH_MIN,
        WIDTH_MAX,
        FIXED_DUE_LOCATION_WIDTH_MIN,
        FIXED_DUE_LOCATION_WIDTH_MAX,
        FrontTopEdge,
        BackTopEdge,
        FrontBottomEdge,
        BottomBackEdge,
        LeftBackEdge,
        RightBackEdge,
    }

    /// <summary>How box lines are read: the tolerance (feet) the box is grown by.</summary>
    public class BoundBoxAnalysisSetting
    {
        public BoundBoxAnalysisSetting(double tolerance)
        {
            Tolerance = tolerance;
        }

        public double Tolerance { get; private set; }
    }

    public partial class REXBoundBoxRevitElement
    {
        /// <summary>The line of the box (two points, feet).</summary>
        public REXxyz[] GetBoundingBoxLine(BoundBoxAnalysisSetting setting, EBoundBoxLine lineType)
        {
            double t = setting == null ? 0.0 : setting.Tolerance;
            double x0 = Min.X - t, y0 = Min.Y - t, z0 = Min.Z - t, x1 = Max.X + t, y1 = Max.Y + t, z1 = Max.Z + t;
            bool AlongX = x1 - x0 >= y1 - y0;
            double xm = (x0 + x1) / 2, ym = (y0 + y1) / 2;
            switch (lineType)
            {
                case EBoundBoxLine.HEIGHT_MIN: return Line(x0, y0, z0, x0, y0, z1);
                case EBoundBoxLine.HEIGHT_MAX: return Line(x1, y1, z0, x1, y1, z1);
                case EBoundBoxLine.FrontTopEdge: return Line(x0, y0, z1, x1, y0, z1);
                case EBoundBoxLine.BackTopEdge: return Line(x0, y1, z1, x1, y1, z1);
                case EBoundBoxLine.FrontBottomEdge: return Line(x0, y0, z0, x1, y0, z0);
                case EBoundBoxLine.BottomBackEdge: return Line(x0, y1, z0, x1, y1, z0);
                case EBoundBoxLine.LeftBackEdge: return Line(x0, y1, z0, x0, y1, z1);
                case EBoundBoxLine.RightBackEdge: return Line(x1, y1, z0, x1, y1, z1);
                default:
                    double z = lineType == EBoundBoxLine.WIDTH_MAX || lineType == EBoundBoxLine.FIXED_DUE_LOCATION_WIDTH_MAX ? z1 : z0;
                    return AlongX ? Line(x0, ym, z, x1, ym, z) : Line(xm, y0, z, xm, y1, z);
            }
        }

        /// <summary>
        /// The width line along the element's own axis (its location line, else the box's): at the bottom (MIN) or top
        /// (MAX) of the box; the other lines as GetBoundingBoxLine gives them.
        /// </summary>
        public REXxyz[] GetBoundingBoxLineFixedDueToLocation(BoundBoxAnalysisSetting setting, EBoundBoxLine lineType, Document document)
        {
            REXxyz[] Line = GetBoundingBoxLine(setting, lineType);
            if (lineType != EBoundBoxLine.FIXED_DUE_LOCATION_WIDTH_MIN && lineType != EBoundBoxLine.FIXED_DUE_LOCATION_WIDTH_MAX
                && lineType != EBoundBoxLine.WIDTH_MIN && lineType != EBoundBoxLine.WIDTH_MAX)
            {
                return Line;
            }
            Element Owner = document == null ? null : document.GetElement(Id);
            REXElement Axis = Owner == null ? null : new REXAnalyseElement(null).GetElemConcrete(Owner, false);
            if (Axis == null)
            {
                return Line;
            }
            double z = Line[0].z;
            return new[] { new REXxyz(Axis.rvtStartPoint.X, Axis.rvtStartPoint.Y, z), new REXxyz(Axis.rvtEndPoint.X, Axis.rvtEndPoint.Y, z) };
        }

        /// <summary>
        /// The part of the segment start-end inside this box (a segment running along a face counts when touching);
        /// an empty list when the segment misses the box or only touches it at a point.
        /// </summary>
        public List<REXxyz[]> GetCommonEdgesWithIntersectionLine(REXxyz start, REXxyz end, bool touching)
        {
            List<REXxyz[]> Result = new List<REXxyz[]>();
            double e = touching ? REXGeometry.EpsilonLength : -REXGeometry.EpsilonLength;
            double[] From = start.getDblArray(), Direction = (end - start).getDblArray();
            double[] Low = { Min.X, Min.Y, Min.Z }, High = { Max.X, Max.Y, Max.Z };
            double t0 = 0.0, t1 = 1.0;
            for (int k = 0; k < 3; k++)
            {
                if (Math.Abs(Direction[k]) < REXGeometry.EpsilonDouble)
                {
                    if (From[k] < Low[k] - e || From[k] > High[k] + e)
                    {
                        return Result;
                    }
                    continue;
                }
                double a = (Low[k] - From[k]) / Direction[k], b = (High[k] - From[k]) / Direction[k];
                t0 = Math.Max(t0, Math.Min(a, b));
                t1 = Math.Min(t1, Math.Max(a, b));
            }
            REXxyz[] Part = { start + (end - start) * t0, start + (end - start) * t1 };
            if (t1 > t0 && (Part[1] - Part[0]).GetLength() > REXGeometry.EpsilonLength)
            {
                Result.Add(Part);
            }
            return Result;
        }

        private static REXxyz[] Line(double x0, double y0, double z0, double x1, double y1, double z1)
        {
            return new[] { new REXxyz(x0, y0, z0), new REXxyz(x1, y1, z1) };
        }
    }
}
