/*
 * Stores a horizontal direction as a unit vector [l, m] and tests two directions for parallelism
 * or perpendicularity through the absolute value of their dot product.
 */
using Autodesk.REX.Framework;
using System;

namespace DM2008Steel.DM2008GenericBar
{
    #region Utilities

    /// <summary>
    /// Notazioni orizzontali
    /// </summary>
    /// Contiene due cordinate che definiscono il versore normalizzato [l,m] 
    public class HorizontalDirection
    {
        private double l;
        private double m;

        public HorizontalDirection(double l, double m)
        {
            Normalize(l, m, out this.l, out this.m);
        }

        /// <summary>
        /// Divides both components by the length, so (3, 4) becomes (0.6, 0.8). A length of 0.01 or
        /// less yields (0, 0).
        /// </summary>
        private void Normalize(double l, double m, out double l_out, out double m_out)
        {
            double modulo = Math.Sqrt(Math.Pow(l, 2.0d) + Math.Pow(m, 2.0d));

            if (modulo > 0.01)
            {
                l_out = l / modulo;
                m_out = m / modulo;
            }

            else
            {
                l_out = 0;
                m_out = 0;
            }
        }

        /// <summary>
        /// Because of the absolute value, opposite directions count as parallel. A zero direction
        /// gives a dot product of 0, so it is parallel to nothing when the tolerance is below 1.
        /// </summary>
        public bool AreParallel(HorizontalDirection direction, double directionTolerance)
        {
            double verify = Math.Abs(this.l * direction.l + this.m * direction.m);

            if (Math.Abs(verify - 1.0) <= directionTolerance)
            {
                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// A zero direction gives 0 here and is reported perpendicular to every direction.
        /// </summary>
        public bool ArePerpendicular(HorizontalDirection direction, double directionTolerance)
        {
            double verify = Math.Abs(this.l * direction.l + this.m * direction.m);

            if (Math.Abs(verify) <= directionTolerance)
            {
                return true;
            }

            else
            {
                return false;
            }
        }
    }

    #endregion
}
