namespace REX.Common.Geometry
{
    /// <summary>
    /// Geometry constants and helpers of the framework; partial, so the parts that need more of it add their members
    /// in their own files.
    /// </summary>
    public static partial class REXGeometry
    {
        /// <summary>The length below which two lengths are taken as equal (host units, feet); callers may change it.</summary>
        public static double EpsilonLength = 1.0e-6;
    }
}
