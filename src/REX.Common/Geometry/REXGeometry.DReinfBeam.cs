using System.Collections.Generic;

namespace REX.Common.Geometry
{
    public static partial class REXGeometry
    {
        /// <summary>
        /// True when the contour (x, y, z triples) runs clockwise in its XY plane (the RC beam's section outline).
        /// </summary>
        public static bool IsClockwiseOrientation(double[] contour)
        {
            List<REXxyz> points = new List<REXxyz>();
            for (int i = 0; i + 2 < contour.Length; i += 3)
                points.Add(new REXxyz(contour[i], contour[i + 1], contour[i + 2]));
            return IsClockwiseOrientation(points);
        }
    }
}
