namespace REX.Common.Geometry
{
    /// <summary>
    /// A local coordinate system in global coordinates: its origin and its three axes (each three values). A new
    /// one is the global system (identity).
    /// </summary>
    public class TransformDbl
    {
        public double[] BasisX = { 1, 0, 0 };
        public double[] BasisY = { 0, 1, 0 };
        public double[] BasisZ = { 0, 0, 1 };
        public double[] Origin = { 0, 0, 0 };

        public TransformDbl()
        {
        }

        /// <summary>A copy of the given system (its own arrays).</summary>
        public TransformDbl(TransformDbl source)
        {
            BasisX = (double[])source.BasisX.Clone();
            BasisY = (double[])source.BasisY.Clone();
            BasisZ = (double[])source.BasisZ.Clone();
            Origin = (double[])source.Origin.Clone();
        }
    }
}
