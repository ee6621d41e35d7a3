namespace REX.Common.Geometry
{
    /// <summary>The smallest box holding the points added to it (026's section viewer fits its view to it).</summary>
    public class BoundingBoxREXxyz
    {
        public REXxyz Min { get; private set; }

        public REXxyz Max { get; private set; }

        public BoundingBoxREXxyz()
        {
            Min = new REXxyz(double.MaxValue, double.MaxValue, double.MaxValue);
            Max = new REXxyz(double.MinValue, double.MinValue, double.MinValue);
        }

        public void AddPoint(REXxyz point)
        {
            Min = new REXxyz(System.Math.Min(Min.x, point.x), System.Math.Min(Min.y, point.y), System.Math.Min(Min.z, point.z));
            Max = new REXxyz(System.Math.Max(Max.x, point.x), System.Math.Max(Max.y, point.y), System.Math.Max(Max.z, point.z));
        }
    }
}
