/*
 * Vector and angle helpers for points and vectors stored as three-element double arrays, with
 * plane lines kept as coefficients (a, b, c) of ax + by + c = 0. Angles are in radians, and RAD
 * converts them to degrees. FindBisectorPoint chains the others: it offsets a point along two
 * direction normals, builds lines with PointVectToLine, and intersects them with
 * FindPointFromLines.
 */
using System;

namespace REX.Common.Reinforcement
{
	internal class AREXRnfGeom
	{
		public const double RAD = 180.0 / Math.PI;

		public AREXRnfGeom()
		{
			
		}

		/// <summary>
		/// ArcCos gives 0 to π, and a sine below -0.001 mirrors that into π to 2π; a sine between
		/// -0.001 and 0 counts as non-negative.
		/// </summary>
		public double GetAngle(double dblCos, double dblSin)
		{
			double dblAngle;
		
			dblAngle = ArcCos(dblCos);
			if (dblSin < 0.0 && Math.Abs(dblSin) > 0.001)
				dblAngle = (2.0 * Math.PI) - dblAngle;

			return dblAngle;
		}

		public double GetAngleByVectors(double[] _Vec01, double[] _Vec02)
		{
			double dblCos =ProdScal(_Vec01, _Vec02) /
				(VecLen(_Vec01) * VecLen(_Vec02));
			// This sine comes from a square root and is never negative, so the result stays within
			// 0 to π and carries no turning direction.
			double dblSin = Math.Sqrt(1.0 - dblCos * dblCos);

			return GetAngle(dblCos, dblSin);

		}
	
		public double ArcCos(double dblCos)
		{
			double dbl;

			// True when |cos| times 1000 truncates to 1000 through 1999, i.e. |cos| of 1 or
			// slightly over, giving 0 or π. This keeps the square root below off negative input;
			// otherwise acos(x) = atan(-x / sqrt(1 - x²)) + π/2.
			if (((long)((Math.Abs(dblCos) * 1000.0)) / 1000) == 1 )
			{	
				if (dblCos > 0.0)
				{
					dbl = 0.0;
				}
				else
				{
					dbl = 4.0 * Math.Atan(1.0);
				}
			}
			else
			{
				dbl = Math.Atan(-dblCos / Math.Sqrt((-dblCos * dblCos) + 1.0)) +
					(2.0 * Math.Atan(1.0));
			}

			return  dbl;
		}

		public double[] VecDefine(double[] startPt, double[] endPt)
		{
			double[] newVec = new double[3];
			for (int i = 0; i < 3; i++)
			{
				newVec[i] = endPt[i] - startPt[i];
			}
			return newVec;
		}
		
		/// <summary>
		/// A zero-length vector yields the zero vector instead of dividing by zero.
		/// </summary>
		public double[] VecUnit(double[] _dVec)
		{
			double[] vecUnit= new double[3];
			double dlbLen = VecLen(_dVec);
			if (dlbLen != 0.0)
			{
				for (int i = 0; i < _dVec.Length; i++)
				{
					vecUnit[i] = _dVec[i] / dlbLen;
				}
			}
			return vecUnit;
		}

		public double VecLen(double[] _dVec)
		{
			double result = 0;

			for (int i = 0; i < _dVec.Length; i++)
			{
				result = result + _dVec[i] * _dVec[i];
			}

			return Math.Sqrt(result);
		}

		/// <summary>
		/// Turns (x, y) to (y, -x), a -90 degree turn in the x-y plane, keeps z, then scales the
		/// whole result to unit length.
		/// </summary>
		public double[] VecNorm(double[] _dVec)
		{
			double[] normVect = new double[3];

			normVect[0] = _dVec[1];
			normVect[1] = -_dVec[0];
			normVect[2] = _dVec[2];

			return VecUnit(normVect);
		}

		/// <summary>
		/// Loops over the first vector's length into a three-element result, so inputs must have at
		/// most 3 components.
		/// </summary>
		public double[] VecAdd(double[] _dVec01, double[] _dVec02)
		{
			double[] vecU = new double[3];
			for (int i = 0; i < _dVec01.Length; i++)
			{
				vecU[i] = _dVec01[i] + _dVec02[i];
			}

			return vecU;
		}

		public double[] VecMultiply(double[] _dVec, double _multip)
		{
			double[] vecU = new double[3];
			for (int i = 0; i < _dVec.Length; i++)
			{
				vecU[i] = _dVec[i] * _multip;
			}
			return vecU;
		}

		public double[] VecRotateXY(double[] _dVec, double _alpha)
		{
			double[] dResVec = new double[3];
				dResVec[0] = Math.Cos(_alpha) * _dVec[0] - Math.Sin(_alpha) * _dVec[1];
				dResVec[1] = Math.Sin(_alpha) * _dVec[0] + Math.Cos(_alpha) * _dVec[1];
				dResVec[2] = _dVec[2];
			return dResVec;
		}

		public double[] VecZero()
		{
			return new double[] {0, 0, 0};
		}

		/// <summary>
		/// (vy, -vx) gives a and b, and c is chosen so the point satisfies the equation; z is
		/// ignored.
		/// </summary>
		public double[] PointVectToLine(double[] _dPnt, double[] _dVect)
		{
			double[] res = new double[3];
			res[0] = _dVect[1];
			res[1] = -_dVect[0];
			res[2] = - res[0] * _dPnt[0] - res[1] * _dPnt[1];
			return res;
		}

		/// <summary>
		/// Solves the two line equations by Cramer's rule; exactly parallel lines (zero
		/// determinant) give null.
		/// </summary>
		public double[] FindPointFromLines(double[] _dLine01, double[] _dLine02)
		{
			double[] dPnt = new double[2];
			double dAlpha; //Operator
			double dBeta, dGamma;

			dAlpha = _dLine01[0] * _dLine02[1] - _dLine02[0] * _dLine01[1];
			if (dAlpha == 0.0)
				return null;

			dBeta = -_dLine01[2] * _dLine02[1]  + _dLine02[2] * _dLine01[1];
			dGamma = -_dLine01[0] * _dLine02[2]  + _dLine02[0] * _dLine01[2];
			dPnt[0] = dBeta/dAlpha;
			dPnt[1] = dGamma/dAlpha;

			return dPnt;

		}

		/// <summary>
		/// Shifts _dPt by _dShift against the first direction's normal and along the second's,
		/// draws a line parallel to each direction, and returns their 2D intersection, or null when
		/// parallel.
		/// </summary>
		public double[] FindBisectorPoint(double[] _dPt, double[] _dVec01,
			double[] _dVec02, double _dShift)
		{
			double[] dPoint = VecAdd(_dPt, VecMultiply(VecNorm(_dVec01), -_dShift));
			double[] dPnt = VecAdd(_dPt, VecMultiply(VecNorm(_dVec02), _dShift));
			dPoint = PointVectToLine(dPoint, VecUnit(_dVec01));
			dPnt = PointVectToLine(dPnt, VecUnit(_dVec02));
			dPoint = FindPointFromLines(dPoint, dPnt);

			return dPoint;
		}


		public double[] ProdVect(double[] _U, double[] _V)
		{
			double[] dResVect = new double[3];
			dResVect[0] = _U[1] * _V[2] - _U[2] * _V[1];
			dResVect[1] = -(_U[0] * _V[2] - _U[2] * _V[0]);
			dResVect[2] = _U[0] * _V[1] - _U[1] *_V[0];
			return dResVect;
		}

		public double ProdScal(double[]_U, double[]_V)
		{
			return _U[0] * _V[0] + _U[1] * _V[1] + _U[2] * _V[2];
		}


		/// <summary>
		/// The dot product with the unit direction gives the signed distance of _Pt's foot from
		/// _linePt.
		/// </summary>
		public double[] ProjectPtOnPtVec(double[] _Pt, double[] _linePt, double[] _lineVec)
		{
			double[] lineVec = VecUnit(_lineVec);
			double d = ProdScal(VecDefine(_linePt, _Pt), lineVec);

			return VecAdd(_linePt , VecMultiply(lineVec, d));
		}
	}
}
