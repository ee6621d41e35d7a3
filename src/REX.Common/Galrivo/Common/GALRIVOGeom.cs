/*
 * Plane geometry helpers: turning a cosine/sine pair into a full-turn angle, finding the circle
 * through three points, and intersecting lines given as two-point vectors or as A x + B y + C = 0
 * coefficients, with null returned for parallel lines.
 */
using System;
using System.Linq;

namespace Galrivo.Common
{
	public static class GALRIVOGeom
	{

		/// <summary>
		/// ArcCos gives 0 to π, and a sine below -0.001 turns that into 2π minus it, so cos 0 with
		/// sin -1 gives 3π/2.
		/// </summary>
		public static double GetAngle(double dblCos, double dblSin)
		{
			double dblAngle = GALRIVOGeom.ArcCos(dblCos);
			if ((dblSin < 0) && Math.Abs(dblSin) > 0.001)
			{
				dblAngle = 8 * Math.Atan(1) - dblAngle;
			}

			return dblAngle;
		}

		public static double ArcCos(double dblCos)
		{
			double dblAngle;
			// Truncating |cos| times 1000 and then integer-dividing by 1000 gives 1 for |cos| from
			// 1 up to below 2, so ±1 returns 0 or π without reaching the square root of zero
			// below.
			if ((long)(Math.Abs(dblCos) * 1000) / 1000 == 1)
			{
				if (dblCos > 0) dblAngle = 0;
				else dblAngle = 4 * Math.Atan(1);
			}
			else dblAngle = Math.Atan(-dblCos / Math.Sqrt(-dblCos * dblCos + 1)) + 2 * Math.Atan(1);

			return dblAngle;
		}

		public static GALRIVOPoint CircleCenter(GALRIVOPointArray ptaPoints)
		{
			if (ptaPoints.Count < 3) return null;

			// Only the first three points are used: the centre is where the perpendicular
			// bisectors of chords 0-1 and 1-2 cross.
			GALRIVOVector objVector1 = new GALRIVOVector(ptaPoints[0], ptaPoints[1]);
			GALRIVOVector objVector2 = new GALRIVOVector(ptaPoints[1], ptaPoints[2]);

			GALRIVOVector objNormal1 = new GALRIVOVector(objVector1.Mid, objVector1.Mid + objVector1.Normal);
			GALRIVOVector objNormal2 = new GALRIVOVector(objVector2.Mid, objVector2.Mid + objVector2.Normal);

			return Intersection(objNormal1, objNormal2);
		}

		public static GALRIVOPoint Intersection(GALRIVOVector _vec1, GALRIVOVector _vec2)
		{
			double a1 = _vec1.End.Y - _vec1.Start.Y;
			double b1 = -(_vec1.End.X - _vec1.Start.X);
			double c1 = _vec1.Start.Y * (_vec1.End.X - _vec1.Start.X) - _vec1.Start.X * (_vec1.End.Y - _vec1.Start.Y);

			double a2 = _vec2.End.Y - _vec2.Start.Y;
			double b2 = -(_vec2.End.X - _vec2.Start.X);
			double c2 = _vec2.Start.Y * (_vec2.End.X - _vec2.Start.X) - _vec2.Start.X * (_vec2.End.Y - _vec2.Start.Y);

			double D = (a1 * b2 - a2 * b1);
			if (0.0 == D) return null;

			double X = (b1 * c2 - b2 * c1) / D;
			double Y = (c1 * a2 - c2 * a1) / D;

			return new GALRIVOPoint(X, Y, _vec1.Z);
		}

		public static GALRIVOPoint Intersection(GALRIVOLine line1, GALRIVOLine line2)
		{
			double d = (line1.A * line2.B) - (line2.A * line1.B);
			if (d == 0) return null;

			double x1 = -line1.C * line2.B + line2.C * line1.B;
			double x2 = -line1.A * line2.C + line2.A * line1.C;
			return new GALRIVOPoint(x1 / d, x2 / d);
		}
	}
}
