using System;

namespace REX.Common.Geometry
{
    /// <summary>
    /// The framework's vector geometry over points and vectors given as three values (double[3]), point lists given
    /// as flat arrays (x0, y0, z0, x1, ...) and REXxyz; local systems are TransformDbl.
    /// </summary>
    public static partial class REXGeometry
    {
        /// <summary>The tolerance of values (lengths, coordinates, factors) compared as doubles.</summary>
        public static double EpsilonDouble = 1.0e-9;

        /// <summary>The tolerance of angles, in radians (callers use it as a constant).</summary>
        public const double EpsilonRadian = 1.0e-6;

        public static bool IsEqual(double a, double b)
        {
            return Math.Abs(a - b) < EpsilonDouble;
        }

        /// <summary>The index wrapped into 0..size-1 (contours are closed).</summary>
        public static int GetIndex(int size, int index)
        {
            if (size <= 0)
            {
                return 0;
            }
            return ((index % size) + size) % size;
        }

        /// <summary>Point number index of a flat point list.</summary>
        public static double[] GetXYZ(double[] points, int index)
        {
            return new[] { points[3 * index], points[3 * index + 1], points[3 * index + 2] };
        }

        public static double[] Add(double[] a, double[] b)
        {
            return new[] { a[0] + b[0], a[1] + b[1], a[2] + b[2] };
        }

        public static double[] Subtract(double[] a, double[] b)
        {
            return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        }

        public static double[] Multiply(double[] a, double factor)
        {
            return new[] { a[0] * factor, a[1] * factor, a[2] * factor };
        }

        public static double DotProduct(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        public static double[] CrossProduct(double[] a, double[] b)
        {
            return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        public static double GetLength(double[] a)
        {
            return Math.Sqrt(DotProduct(a, a));
        }

        public static double GetDistance(double[] a, double[] b)
        {
            return GetLength(Subtract(b, a));
        }

        /// <summary>The vector scaled to length 1; a vector shorter than EpsilonDouble comes back as zero.</summary>
        public static double[] GetUnitVector(double[] a)
        {
            double Length = GetLength(a);
            if (Length < EpsilonDouble)
            {
                return new double[3];
            }
            return Multiply(a, 1.0 / Length);
        }

        /// <summary>The angle between two vectors, 0..pi.</summary>
        public static double AngleBetween(double[] a, double[] b)
        {
            double Lengths = GetLength(a) * GetLength(b);
            if (Lengths < EpsilonDouble)
            {
                return 0.0;
            }
            double Cos = DotProduct(a, b) / Lengths;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, Cos)));
        }

        public static double AngleBetween(REXxyz a, REXxyz b)
        {
            return AngleBetween(a.getDblArray(), b.getDblArray());
        }

        /// <summary>True when the two points lie closer than EpsilonLength in each coordinate.</summary>
        public static bool PointsAreAlmostEqual(double[] a, double[] b)
        {
            return Math.Abs(a[0] - b[0]) < EpsilonLength && Math.Abs(a[1] - b[1]) < EpsilonLength && Math.Abs(a[2] - b[2]) < EpsilonLength;
        }

        public static REXxyz Add(REXxyz a, REXxyz b)
        {
            return a + b;
        }

        public static REXxyz Multiply(REXxyz a, double factor)
        {
            return a * factor;
        }

        public static REXxyz GetUnitVector(REXxyz a)
        {
            return a.GetUnitVector();
        }

        /// <summary>The vector turned about the Z axis by angle, counter-clockwise seen from +Z.</summary>
        public static double[] RotateXYAntiClockwise(double[] v, double angle)
        {
            double Cos = Math.Cos(angle), Sin = Math.Sin(angle);
            return new[] { v[0] * Cos - v[1] * Sin, v[0] * Sin + v[1] * Cos, v[2] };
        }

        /// <summary>
        /// The box around a flat point list: minimums at 0..2, maximums at 3..5; null for an empty list.
        /// </summary>
        public static double[] GetBoundaryBox(double[] points)
        {
            if (points == null || points.Length < 3)
            {
                return null;
            }
            double[] Box = { points[0], points[1], points[2], points[0], points[1], points[2] };
            for (int i = 3; i + 2 < points.Length; i += 3)
            {
                for (int k = 0; k < 3; k++)
                {
                    Box[k] = Math.Min(Box[k], points[i + k]);
                    Box[k + 3] = Math.Max(Box[k + 3], points[i + k]);
                }
            }
            return Box;
        }

        /// <summary>True when the point lies inside the closed contour (a flat point list) in the XY plane, or on
        /// its boundary.</summary>
        public static bool InsideObjectXY(double[] contour, double[] point)
        {
            int Count = contour.Length / 3;
            bool Inside = false;
            for (int i = 0, j = Count - 1; i < Count; j = i++)
            {
                double[] Pi = GetXYZ(contour, i), Pj = GetXYZ(contour, j);
                if (IsPointOnLine(Pj, Pi, new[] { point[0], point[1], Pi[2] }, true)
                    && Math.Abs(Pi[2] - Pj[2]) < EpsilonLength)
                {
                    return true;
                }
                if ((Pi[1] > point[1]) != (Pj[1] > point[1])
                    && point[0] < (Pj[0] - Pi[0]) * (point[1] - Pi[1]) / (Pj[1] - Pi[1]) + Pi[0])
                {
                    Inside = !Inside;
                }
            }
            return Inside;
        }

        /// <summary>True when pt lies on the line through pt1 and pt2 (within EpsilonLength); with segment, only
        /// between the two points.</summary>
        public static bool IsPointOnLine(double[] pt1, double[] pt2, double[] pt, bool segment)
        {
            double[] Direction = Subtract(pt2, pt1);
            double Length2 = DotProduct(Direction, Direction);
            if (Length2 < EpsilonDouble)
            {
                return GetDistance(pt1, pt) < EpsilonLength;
            }
            double t = DotProduct(Subtract(pt, pt1), Direction) / Length2;
            double[] Projection = Add(pt1, Multiply(Direction, t));
            if (GetDistance(Projection, pt) >= EpsilonLength)
            {
                return false;
            }
            if (!segment)
            {
                return true;
            }
            double Tolerance = EpsilonLength / Math.Sqrt(Length2);
            return t >= -Tolerance && t <= 1.0 + Tolerance;
        }

        /// <summary>True when pt lies on the segment from pt1 to pt2.</summary>
        public static bool IsPointOnLine(REXxyz pt1, REXxyz pt2, REXxyz pt)
        {
            return IsPointOnLine(pt1.getDblArray(), pt2.getDblArray(), pt.getDblArray(), true);
        }

        /// <summary>
        /// The crossing of line a1-a2 with line b1-b2 in 3D (the lines must meet within EpsilonLength); with
        /// segment, the crossing must lie on both segments. False for parallel lines or lines that do not meet.
        /// </summary>
        public static bool IsIntersectionLine3D(double[] a1, double[] a2, double[] b1, double[] b2, bool segment, out double[] intersection)
        {
            intersection = null;
            double[] u = Subtract(a2, a1), v = Subtract(b2, b1), w = Subtract(a1, b1);
            double a = DotProduct(u, u), b = DotProduct(u, v), c = DotProduct(v, v), d = DotProduct(u, w), e = DotProduct(v, w);
            double Denominator = a * c - b * b;
            if (a < EpsilonDouble || c < EpsilonDouble || Math.Abs(Denominator) < EpsilonDouble * a * c)
            {
                return false;
            }
            double s = (b * e - c * d) / Denominator, t = (a * e - b * d) / Denominator;
            double[] Pa = Add(a1, Multiply(u, s)), Pb = Add(b1, Multiply(v, t));
            if (GetDistance(Pa, Pb) >= EpsilonLength)
            {
                return false;
            }
            if (segment)
            {
                double ToleranceA = EpsilonLength / Math.Sqrt(a), ToleranceB = EpsilonLength / Math.Sqrt(c);
                if (s < -ToleranceA || s > 1.0 + ToleranceA || t < -ToleranceB || t > 1.0 + ToleranceB)
                {
                    return false;
                }
            }
            intersection = Pa;
            return true;
        }

        /// <summary>The crossing of the two lines in the XY plane (z of the first line's start).</summary>
        public static bool IsIntersectionLine2D(double[] a1, double[] a2, double[] b1, double[] b2, bool segment, out double[] intersection)
        {
            if (!IsIntersectionLine3D(new[] { a1[0], a1[1], 0.0 }, new[] { a2[0], a2[1], 0.0 }, new[] { b1[0], b1[1], 0.0 },
                new[] { b2[0], b2[1], 0.0 }, segment, out intersection))
            {
                return false;
            }
            intersection[2] = a1[2];
            return true;
        }

        /// <summary>Sorts the columns of a two-row table by the values of its second row (row 1), ascending.</summary>
        public static void SortByY(ref double[,] table)
        {
            int Columns = table.GetLength(1);
            double[,] Source = table;
            int[] Order = new int[Columns];
            for (int i = 0; i < Columns; i++)
            {
                Order[i] = i;
            }
            Array.Sort(Order, (p, q) => Source[1, p] != Source[1, q] ? Source[1, p].CompareTo(Source[1, q]) : p.CompareTo(q));
            double[,] Sorted = new double[table.GetLength(0), Columns];
            for (int i = 0; i < Columns; i++)
            {
                for (int r = 0; r < table.GetLength(0); r++)
                {
                    Sorted[r, i] = Source[r, Order[i]];
                }
            }
            table = Sorted;
        }

        /// <summary>A global vector in the local system's axes.</summary>
        public static double[] TransformVector2Local(double[] v, TransformDbl tran)
        {
            return new[] { DotProduct(v, tran.BasisX), DotProduct(v, tran.BasisY), DotProduct(v, tran.BasisZ) };
        }

        /// <summary>A local vector in global axes.</summary>
        public static double[] TransformVector2Global(double[] v, TransformDbl tran)
        {
            return Add(Add(Multiply(tran.BasisX, v[0]), Multiply(tran.BasisY, v[1])), Multiply(tran.BasisZ, v[2]));
        }

        public static double[] TransformSinglePt2Local(double[] pt, TransformDbl tran)
        {
            return TransformVector2Local(Subtract(pt, tran.Origin), tran);
        }

        public static double[] TransformSinglePt2Global(double[] pt, TransformDbl tran)
        {
            return Add(tran.Origin, TransformVector2Global(pt, tran));
        }

        /// <summary>Each point of a flat point list in the local system.</summary>
        public static double[] TransformManyPt2Local(double[] points, TransformDbl tran)
        {
            return TransformMany(points, tran, TransformSinglePt2Local);
        }

        public static double[] TransformManyPt2Global(double[] points, TransformDbl tran)
        {
            return TransformMany(points, tran, TransformSinglePt2Global);
        }

        private static double[] TransformMany(double[] points, TransformDbl tran, Func<double[], TransformDbl, double[]> transform)
        {
            if (points == null)
            {
                return null;
            }
            double[] Result = new double[points.Length];
            for (int i = 0; i + 2 < points.Length; i += 3)
            {
                double[] Point = transform(GetXYZ(points, i / 3), tran);
                Array.Copy(Point, 0, Result, i, 3);
            }
            return Result;
        }
    }
}
