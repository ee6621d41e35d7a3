using System.Collections.Generic;

namespace REX.Common.Geometry
{
    /// <summary>The tolerances a caller changes for a while and brings back; the clockwise turns in XY.</summary>
    public static partial class REXGeometry
    {
        private static readonly Stack<double[]> SavedEpsilons = new Stack<double[]>();

        /// <summary>Keeps the current tolerances, so a caller may change them and RestoreEpsilon brings them back.</summary>
        public static void SaveEpsilon()
        {
            SavedEpsilons.Push(new[] { EpsilonLength, EpsilonDouble });
        }

        /// <summary>Brings back the tolerances last kept by SaveEpsilon.</summary>
        public static void RestoreEpsilon()
        {
            if (SavedEpsilons.Count == 0)
            {
                return;
            }
            double[] Saved = SavedEpsilons.Pop();
            EpsilonLength = Saved[0];
            EpsilonDouble = Saved[1];
        }

        /// <summary>The side of pt from the line pt1→pt2 in the XY plane: 1 on the left, -1 on the right, 0 on the
        /// line.</summary>
        public static int IsPointOnLineXY(double[] pt1, double[] pt2, double[] pt)
        {
            double Cross = (pt2[0] - pt1[0]) * (pt[1] - pt1[1]) - (pt2[1] - pt1[1]) * (pt[0] - pt1[0]);
            double Scale = GetLength(Subtract(pt2, pt1));
            if (System.Math.Abs(Cross) < EpsilonLength * System.Math.Max(Scale, 1.0))
            {
                return 0;
            }
            return Cross > 0 ? 1 : -1;
        }

        public static bool IsZero(double value)
        {
            return System.Math.Abs(value) < EpsilonDouble;
        }

        public static double[] RotateXYClockwise(double[] v, double angle)
        {
            return RotateXYAntiClockwise(v, -angle);
        }

        public static REXxyz RotateXYAntiClockwise(REXxyz v, double angle)
        {
            return new REXxyz(RotateXYAntiClockwise(v.getDblArray(), angle));
        }

        public static REXxyz RotateXYClockwise(REXxyz v, double angle)
        {
            return new REXxyz(RotateXYClockwise(v.getDblArray(), angle));
        }
    }
}
