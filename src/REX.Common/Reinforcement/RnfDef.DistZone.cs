/*
 * Holds one distribution zone (start position, length, spacing and element count) and compares two
 * zones with a tolerance. The element count must match exactly, and each double may differ by at
 * most REXGeometry.EpsilonRadian.
 */
using REX.Common.Geometry;
using System;

namespace REX.Common.Reinforcement
{

    internal struct RnfDistZone
    {

        public double dblStartPos;
        public double dblLen;
        public double dblSpacing;
        public int intElemNum;

        /// <summary>
        /// Overwrites all four fields at once with no checks, so zero or negative values are stored
        /// as given.
        /// </summary>
        public void SetZone(double _dPos, double _dLen, double _dSpace, int _nItems)
        {
            this.dblStartPos = _dPos;
            this.dblLen = _dLen;
            this.dblSpacing = _dSpace;
            this.intElemNum = _nItems;
        }

        public static bool operator ==(RnfDistZone z1, RnfDistZone z2)
        {
            double dTHRESHOLD = REXGeometry.EpsilonRadian;
            if (z1.intElemNum != z2.intElemNum)
            {
                return false;
            }
            if (Math.Abs(z1.dblLen - z2.dblLen) > dTHRESHOLD || Math.Abs(z1.dblSpacing - z2.dblSpacing) > dTHRESHOLD || Math.Abs(z1.dblStartPos - z2.dblStartPos) > dTHRESHOLD)
            {
                return false;
            }
            return true;
        }

        public static bool operator !=(RnfDistZone z1, RnfDistZone z2)
        {
            if (z1 == z2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// GetHashCode and Equals defer to the base struct behaviour, which does not use the
        /// tolerance that == applies.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }


    }
}
