using System.Collections.Generic;

namespace REX.Common.Geometry
{
    /// <summary>The REXxyz forms of the plane and vector operations (026's section viewer, 017's rebars).</summary>
    public static partial class REXGeometry
    {
        public static REXxyz Subtract(REXxyz a, REXxyz b)
        {
            return a - b;
        }

        /// <summary>The point turned clockwise about the center (in XY) by angle.</summary>
        public static REXxyz RotateXYClockwise(REXxyz pt, REXxyz center, double angle)
        {
            return center + RotateXYClockwise(pt - center, angle);
        }

        /// <summary>True when the closed contour runs clockwise in the XY plane.</summary>
        public static bool IsClockwiseOrientation(List<REXxyz> contour)
        {
            double Area = 0.0;
            for (int i = 0; i < contour.Count; i++)
            {
                REXxyz Next = contour[(i + 1) % contour.Count];
                Area += contour[i].x * Next.y - Next.x * contour[i].y;
            }
            return Area < 0.0;
        }

        public static bool IsIntersectionLine2D(REXxyz a1, REXxyz a2, REXxyz b1, REXxyz b2, bool segment, out REXxyz intersection)
        {
            double[] Point;
            bool Found = IsIntersectionLine2D(a1.getDblArray(), a2.getDblArray(), b1.getDblArray(), b2.getDblArray(), segment, out Point);
            intersection = Found ? new REXxyz(Point) : null;
            return Found;
        }

        public static REXxyz TransformSinglePt2Local(REXxyz pt, TransformREXxyz tran)
        {
            return new REXxyz(TransformSinglePt2Local(pt.getDblArray(), tran.ToTransformDbl()));
        }

        public static REXxyz TransformSinglePt2Global(REXxyz pt, TransformREXxyz tran)
        {
            return new REXxyz(TransformSinglePt2Global(pt.getDblArray(), tran.ToTransformDbl()));
        }
    }
}
