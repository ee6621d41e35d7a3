/*
 * Holds one stirrup's central line and outline points, hook directions and lengths, normal,
 * distribution direction, bar data and covers. The == operator compares shape and bar data within
 * REXGeometry.EpsilonRadian. ReplaceHooks swaps start and end hook data. Transform passes the
 * point arrays and vectors through REXGeometry with a TransformDbl.
 */
using System;
using REX.Common.Geometry;
using System.Xml.Serialization;

namespace REX.Common.Reinforcement
{
	internal struct RnfStirrup
	{
		public int intID;

		// Points of central line
		public double[] dblPoints;
		public int intNumPts;
		// flag of closing stirrup
		public bool blnIsClosed;

		// Points of Outline
		public double[] dblOutline;
		public int intNumOutlnPts;

		// Hooks initial direction vectors
		public double[] dblHookDirStart;
		public double[] dblHookDirEnd;

		public double[] dblNormal;

		public double[] dblDistributionDir;

		public string strSteel;
		public double dblDiam;
		// Stirrup points number with hook
		public int intHookStart;
		public int intHookEnd;
		// Hook length 
		public double dblHookStartLen;
		public double dblHookEndLen;
		// Concrete cover
		public double dblCover;
		public double dblBend;
		public double dblHookBend;
		public double dblLapSpliceCoeff;

		public RnfCover[]  CoverNode;
		public RnfCover[]  CoverSide;

		public int intMaterialIdx;
		#region and  others
		/// <summary>
		/// Diameter, bend and hook bend are compared within the tolerance, while material index and
		/// point and hook counts must match exactly. A vector or point array is compared only when
		/// both sides have it, so a null on one side never makes stirrups unequal. intID, strSteel,
		/// dblCover, hook lengths, dblDistributionDir, dblLapSpliceCoeff and cover arrays are not
		/// compared.
		/// </summary>
		public static bool operator ==(RnfStirrup stir1, RnfStirrup stir2)
		{
			double epsilonAngle = REX.Common.Geometry.REXGeometry.EpsilonRadian;
			if (stir1 != null && stir2 != null)
			{
				if (Math.Abs(stir1.dblDiam - stir2.dblDiam) > epsilonAngle)
					return false;
				if (Math.Abs(stir1.dblBend - stir2.dblBend) > epsilonAngle)
					return false;

				if (Math.Abs(stir1.dblHookBend - stir2.dblHookBend) > epsilonAngle)
					return false;
				if (stir1.intMaterialIdx != stir2.intMaterialIdx)
					return false;
				if (stir1.intNumPts != stir2.intNumPts)
					return false;
				if (stir1.intNumOutlnPts != stir2.intNumOutlnPts)
					return false;
				if (stir1.intHookStart != stir2.intHookStart)
					return false;		
				if (stir1.intHookEnd != stir2.intHookEnd)
					return false;

				if (stir1.dblNormal != null && stir2.dblNormal != null)
				{
					if (Math.Abs(stir1.dblNormal[0] - stir2.dblNormal[0]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblNormal[1] - stir2.dblNormal[1]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblNormal[2] - stir2.dblNormal[2]) > epsilonAngle)
						return false;
				}
				if (stir1.dblHookDirStart != null && stir2.dblHookDirStart != null)
				{
					if (Math.Abs(stir1.dblHookDirStart[0] - stir2.dblHookDirStart[0]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblHookDirStart[1] - stir2.dblHookDirStart[1]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblHookDirStart[2] - stir2.dblHookDirStart[2]) > epsilonAngle)
						return false;
				}
				if (stir1.dblHookDirEnd != null && stir2.dblHookDirEnd != null)
				{
					if (Math.Abs(stir1.dblHookDirEnd[0] - stir2.dblHookDirEnd[0]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblHookDirEnd[1] - stir2.dblHookDirEnd[1]) > epsilonAngle)
						return false;
					if (Math.Abs(stir1.dblHookDirEnd[2] - stir2.dblHookDirEnd[2]) > epsilonAngle)
						return false;
				}
				if (stir1.dblPoints != null && stir2.dblPoints != null)
				{
					if (stir1.dblPoints.Length != stir2.dblPoints.Length)
						return false;
                    // Equal-length point arrays are compared by the distances between consecutive
                    // points, passed to DistPts as indices i + 1 and i + 2, so the same segment
                    // lengths placed elsewhere still match. With 12 values, numPts is 13/3 = 4,
                    // giving 3 distances.
                    int numPts = (stir1.dblPoints.Length + 1) / 3;
					AREXRnfUtil _util = new AREXRnfUtil();
					for (int i = 0; i < numPts-1; i++)
					{
						double d1 = _util.DistPts(stir1.dblPoints, i + 1, i + 2);
						double d2 = _util.DistPts(stir2.dblPoints, i + 1, i + 2);
						if (Math.Abs(d1 - d2) > epsilonAngle)
							return false;
					}
				}
				if (stir1.dblOutline != null && stir2.dblOutline != null)
				{
					if (stir1.dblOutline.Length != stir2.dblOutline.Length)
						return false;
                    int numPts = (stir1.dblOutline.Length + 1) / 3;
					AREXRnfUtil _util = new AREXRnfUtil();
					for (int i = 0; i < numPts-1; i++)
					{
						double d1 = _util.DistPts(stir1.dblOutline, i + 1, i + 2);
						double d2 = _util.DistPts(stir2.dblOutline, i + 1, i + 2);
						if (Math.Abs(d1 - d2)>epsilonAngle)
							return false;
					}
				}
			}
			return true;
		}
		public static bool operator !=(RnfStirrup stir1, RnfStirrup stir2)
		{
			if (stir1 == stir2)
				return false;
			return true;
		}
		#endregion


		/// <summary>
		/// Swaps hook point numbers, lengths and direction vectors between start and end.
		/// Directions go into new three-element arrays, and a null direction moves across as null.
		/// </summary>
		public void ReplaceHooks()
		{
			double tmp;
			int itmp = intHookStart;

			intHookStart = intHookEnd;
			intHookEnd = itmp;

			tmp = dblHookStartLen;
			dblHookStartLen = dblHookEndLen;
			dblHookEndLen = tmp;

			double [] dTmpVec;

			if (dblHookDirStart != null)
			{
				dTmpVec = new double[3];
				dblHookDirStart.CopyTo(dTmpVec, 0);
			}
			else
				dTmpVec = null;

			if (dblHookDirEnd != null)
			{
				dblHookDirStart = new double[3];
				dblHookDirEnd.CopyTo(dblHookDirStart, 0);
			}
			else
				dblHookDirStart = null;

			if (dTmpVec != null)
			{
				dblHookDirEnd = new double[3];
				dTmpVec.CopyTo(dblHookDirEnd, 0);
			}
			else
				dblHookDirEnd = null;
		}

		/// <summary>
		/// A null transform changes nothing. Each point array or vector is replaced only when it
		/// holds more than 2 values, points through TransformManyPt2Local and directions through
		/// TransformVector2Local.
		/// </summary>
		public void Transform(TransformDbl tran)
		{
			if ((object)tran != null)
			{
				if (dblPoints != null && dblPoints.GetLength(0) > 2)
					dblPoints = REXGeometry.TransformManyPt2Local(dblPoints, tran);
				if (dblOutline != null && dblOutline.GetLength(0) > 2)
					dblOutline = REXGeometry.TransformManyPt2Local(dblOutline, tran);
                
                if (dblHookDirStart != null && dblHookDirStart.GetLength(0) > 2)
					dblHookDirStart = REXGeometry.TransformVector2Local(dblHookDirStart, tran);
				if (dblHookDirEnd != null && dblHookDirEnd.GetLength(0) > 2)
					dblHookDirEnd = REXGeometry.TransformVector2Local(dblHookDirEnd, tran);
				if (dblDistributionDir != null && dblDistributionDir.GetLength(0) > 2)
					dblDistributionDir = REXGeometry.TransformVector2Local(dblDistributionDir, tran);
				if (dblNormal != null && dblNormal.GetLength(0) > 2)
					dblNormal = REXGeometry.TransformVector2Local(dblNormal, tran);
			}
		}

		#region and  others
		/// <summary>
		/// Equals and GetHashCode use the default ValueType behaviour, not the tolerance-based ==.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
