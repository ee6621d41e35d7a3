// Stands in for the detailing SDK's geometry (ASD.RbcsCommon.RBCSGeometry): points, vectors, planes and frames
// (a frame's columns are its X, Y, Z axes; TransformBy maps local to world coordinates, Transpose gives the inverse).
using System;

namespace ASD.RbcsCommon.RBCSGeometry
{
    public class Vector3d
    {
        public double x;
        public double y;
        public double z;

        public Vector3d() { }
        public Vector3d(double X, double Y, double Z) { x = X; y = Y; z = Z; }
        public Vector3d(Vector3d V) { x = V.x; y = V.y; z = V.z; }
        /// <summary>The vector from A to B.</summary>
        public Vector3d(Point3d A, Point3d B) { x = B.x - A.x; y = B.y - A.y; z = B.z - A.z; }

        public double Length { get { return Math.Sqrt(x * x + y * y + z * z); } }

        public void unitVector()
        {
            double L = Length;
            if (L > 0.0) { x /= L; y /= L; z /= L; }
        }

        public double Dot(Vector3d V) { return x * V.x + y * V.y + z * V.z; }

        public Vector3d ProdVector(Vector3d V)
        {
            return new Vector3d(y * V.z - z * V.y, z * V.x - x * V.z, x * V.y - y * V.x);
        }

        /// <summary>The angle to V, 0..pi.</summary>
        public double AngleBy(Vector3d V)
        {
            double L = Length * V.Length;
            if (L == 0.0) return 0.0;
            double C = Math.Max(-1.0, Math.Min(1.0, Dot(V) / L));
            return Math.Acos(C);
        }

        /// <summary>The angle to the plane's normal.</summary>
        public double AngleBy(Plane P) { return AngleBy(new Vector3d(P.x, P.y, P.z)); }

        public void Invert() { x = -x; y = -y; z = -z; }
        public void Invert(out Vector3d Result) { Result = new Vector3d(-x, -y, -z); }

        /// <summary>Turns the vector by the frame's axes (no translation).</summary>
        public void TransformBy(Matrix M)
        {
            double X = x, Y = y, Z = z;
            x = M.XVector.x * X + M.YVector.x * Y + M.ZVector.x * Z;
            y = M.XVector.y * X + M.YVector.y * Y + M.ZVector.y * Z;
            z = M.XVector.z * X + M.YVector.z * Y + M.ZVector.z * Z;
        }

        public static Vector3d operator *(Vector3d V, double S) { return new Vector3d(V.x * S, V.y * S, V.z * S); }

        public override string ToString() { return Model.AsdModel.Format(x, y, z); }
    }

    public class Point3d
    {
        public double x;
        public double y;
        public double z;

        public Point3d() { }
        public Point3d(double X, double Y, double Z) { x = X; y = Y; z = Z; }
        public Point3d(Point3d P) { x = P.x; y = P.y; z = P.z; }

        public double DistTo(Point3d P) { return new Vector3d(this, P).Length; }

        /// <summary>Signed distance to the plane along its normal, as its absolute value.</summary>
        public double DistTo(Plane P) { return Math.Abs(P.Value(this)); }

        public Point3d MiddlePoint(Point3d P) { return new Point3d((x + P.x) / 2.0, (y + P.y) / 2.0, (z + P.z) / 2.0); }

        public void Move(Vector3d V) { x += V.x; y += V.y; z += V.z; }
        public void Move(Vector3d V, out Point3d Result) { Result = new Point3d(x + V.x, y + V.y, z + V.z); }

        /// <summary>Orthogonal projection onto the plane.</summary>
        public Point3d Project(Plane P) { return Project(P, new Vector3d(P.x, P.y, P.z)); }

        /// <summary>Projection onto the plane along the direction (this point when parallel to the plane).</summary>
        public Point3d Project(Plane P, Vector3d Direction)
        {
            double Denominator = P.x * Direction.x + P.y * Direction.y + P.z * Direction.z;
            if (Math.Abs(Denominator) < 1e-12) return new Point3d(this);
            double T = -P.Value(this) / Denominator;
            return new Point3d(x + Direction.x * T, y + Direction.y * T, z + Direction.z * T);
        }

        public void TransformBy(Matrix M)
        {
            double X = x, Y = y, Z = z;
            x = M.mPoint.x + M.XVector.x * X + M.YVector.x * Y + M.ZVector.x * Z;
            y = M.mPoint.y + M.XVector.y * X + M.YVector.y * Y + M.ZVector.y * Z;
            z = M.mPoint.z + M.XVector.z * X + M.YVector.z * Y + M.ZVector.z * Z;
        }

        public override string ToString() { return Model.AsdModel.Format(x, y, z); }
    }

    /// <summary>
    /// The plane x*X + y*Y + z*Z + d = 0 with (x, y, z) its unit normal; raising d moves it against its normal.
    /// </summary>
    public class Plane
    {
        public double x;
        public double y;
        public double z;
        public double d;

        public Plane() { }
        public Plane(Plane P) { x = P.x; y = P.y; z = P.z; d = P.d; }
        public Plane(Point3d Point, Vector3d Normal)
        {
            Vector3d N = new Vector3d(Normal);
            N.unitVector();
            x = N.x; y = N.y; z = N.z;
            d = -(x * Point.x + y * Point.y + z * Point.z);
        }

        public Vector3d Normal { get { return new Vector3d(x, y, z); } }

        public double Value(Point3d P) { return x * P.x + y * P.y + z * P.z + d; }

        public Point3d PointOnPlane { get { return new Point3d(-d * x, -d * y, -d * z); } }

        /// <summary>The point the three planes share (Cramer's rule; NaN when two are parallel).</summary>
        public Point3d IntersectPlane(Plane B, Plane C)
        {
            double Det = x * (B.y * C.z - B.z * C.y) - y * (B.x * C.z - B.z * C.x) + z * (B.x * C.y - B.y * C.x);
            double R1 = -d, R2 = -B.d, R3 = -C.d;
            double Px = R1 * (B.y * C.z - B.z * C.y) - y * (R2 * C.z - B.z * R3) + z * (R2 * C.y - B.y * R3);
            double Py = x * (R2 * C.z - B.z * R3) - R1 * (B.x * C.z - B.z * C.x) + z * (B.x * R3 - R2 * C.x);
            double Pz = x * (B.y * R3 - R2 * C.y) - y * (B.x * R3 - R2 * C.x) + R1 * (B.x * C.y - B.y * C.x);
            return new Point3d(Px / Det, Py / Det, Pz / Det);
        }
    }

    public class Matrix
    {
        public Point3d mPoint = new Point3d();
        public Vector3d XVector = new Vector3d(1.0, 0.0, 0.0);
        public Vector3d YVector = new Vector3d(0.0, 1.0, 0.0);
        public Vector3d ZVector = new Vector3d(0.0, 0.0, 1.0);

        public Matrix() { }

        public Matrix(Point3d Origin, Vector3d Z, Vector3d Y, Vector3d X)
        {
            mPoint = new Point3d(Origin);
            ZVector = new Vector3d(Z);
            YVector = new Vector3d(Y);
            XVector = new Vector3d(X);
        }

        /// <summary>The inverse frame of an orthonormal one: world to local coordinates.</summary>
        public Matrix Transpose()
        {
            Matrix R = new Matrix();
            R.XVector = new Vector3d(XVector.x, YVector.x, ZVector.x);
            R.YVector = new Vector3d(XVector.y, YVector.y, ZVector.y);
            R.ZVector = new Vector3d(XVector.z, YVector.z, ZVector.z);
            R.mPoint = new Point3d(-(XVector.Dot(Origin)), -(YVector.Dot(Origin)), -(ZVector.Dot(Origin)));
            return R;
        }

        private Vector3d Origin { get { return new Vector3d(mPoint.x, mPoint.y, mPoint.z); } }
    }
}
