using System;

namespace REX.Common.Geometry
{
    /// <summary>
    /// Angle conversions of the RC column (hook angles kept in whole degrees, the bar types' in radians).
    /// </summary>
    public static partial class REXGeometry
    {
        /// <summary>The angle in whole degrees, rounded (pi/2 gives 90).</summary>
        public static int RadiansToDegrees(double Angle)
        {
            return (int)Math.Round(Angle * 180.0 / Math.PI);
        }

        public static double DegreesToRadians(double Angle)
        {
            return Angle * Math.PI / 180.0;
        }

        /// <summary>True when pt lies on the segment from pt1 to pt2.</summary>
        public static bool IsPointOnLine(double[] pt1, double[] pt2, double[] pt)
        {
            return IsPointOnLine(pt1, pt2, pt, true);
        }
    }
}
