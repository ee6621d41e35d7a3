namespace REX.Common.Geometry
{
    /// <summary>
    /// A point or vector of the framework's geometry (x, y, z); the vector operations the parts call.
    /// </summary>
    public class REXxyz
    {
        public double x;
        public double y;
        public double z;

        public REXxyz()
        {
        }

        public REXxyz(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public REXxyz(REXxyz pt)
            : this(pt.x, pt.y, pt.z)
        {
        }

        /// <summary>A point of the XY plane (z = 0).</summary>
        public REXxyz(double x, double y)
            : this(x, y, 0.0)
        {
        }

        /// <summary>From the first three values of an array.</summary>
        public REXxyz(double[] pt)
        {
            x = pt[0];
            y = pt[1];
            z = pt[2];
        }

        public REXxyz Add(REXxyz v)
        {
            return this + v;
        }

        public REXxyz Subtract(REXxyz v)
        {
            return this - v;
        }

        public double[] getDblArray()
        {
            return new double[] { x, y, z };
        }

        public double GetLength()
        {
            return System.Math.Sqrt(x * x + y * y + z * z);
        }

        /// <summary>The vector scaled to length 1; a zero vector stays zero.</summary>
        public REXxyz GetUnitVector()
        {
            return new REXxyz(REXGeometry.GetUnitVector(getDblArray()));
        }

        public REXxyz CrossProduct(REXxyz v)
        {
            return new REXxyz(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }

        public double DotProduct(REXxyz v)
        {
            return x * v.x + y * v.y + z * v.z;
        }

        public static REXxyz operator +(REXxyz a, REXxyz b)
        {
            return new REXxyz(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static REXxyz operator -(REXxyz a, REXxyz b)
        {
            return new REXxyz(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static REXxyz operator *(REXxyz a, double factor)
        {
            return new REXxyz(a.x * factor, a.y * factor, a.z * factor);
        }

        public static REXxyz operator *(double factor, REXxyz a)
        {
            return a * factor;
        }

    }
}
