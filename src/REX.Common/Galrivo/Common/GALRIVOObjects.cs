/*
 * Mutable geometry types for 2D and 3D work: points with arithmetic operators, a point list that
 * owns copies of its points and caches its bounding box, a box of two corner points, a line in A x
 * + B y + C = 0 form, and a vector that stores Start, End and their cached difference. Vectors
 * turn into lines through their unit normal. The point list and the vector projection call
 * GALRIVOGeom to intersect such lines, which lets the list find where a polyline crosses a line.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace Galrivo.Common
{
	//
	// Datove typy
	//
	// GALRIVOPoint - 3D bod (3x double)
	// GALRIVOVector - vektor (2x GALRIVOPoint, vznikne odectenim GALRIVOPoint od GALRIVOPoint)
	// GALRIVOPointArray - GALRIVOPoint pasmo (ArrayList od GALRIVOPoint)
	// GALRIVOBoundary - ohranicujici objem, dva GALRIVOPoint


	[DebuggerDisplay("X={X}, Y={Y}, Z={Z}")]
	public class GALRIVOPoint
	{
		/// <summary>x-ova souradnice</summary>
		public double X;
		/// <summary>y-ova souradnice</summary>
		public double Y;
		/// <summary>z-ova souradnice</summary>
		public double Z;

		/// <summary>konstruktor (primo bez paramteru)</summary>
		public GALRIVOPoint()
		{
			this.Set(0, 0, 0);
		}

		/// <summary>konstruktor - v 2D</summary>
		public GALRIVOPoint(double _x, double _y)
		{
			this.Set(_x, _y);
		}

		/// <summary>konstruktor</summary>
		public GALRIVOPoint(double _x, double _y, double _z)
		{
			this.Set(_x, _y, _z);
		}

		/// <summary>kopie</summary>
		public GALRIVOPoint(GALRIVOPoint _pt)
		{
			this.Set(_pt.X, _pt.Y, _pt.Z);
		}

		/// <summary>konverze z pole</summary>
		public GALRIVOPoint(double[] _ptarr)
		{
			// A two-element array gives a point with Z = 0, and fewer than two elements throw an
			// index exception.
			this.Set(_ptarr[0], _ptarr[1], _ptarr.Length > 2 ? _ptarr[2] : 0.0);
		}

		/// <summary>nastaveni, 2D</summary>
		public void Set(double _x, double _y)
		{
			this.Set(_x, _y, 0);
		}

		/// <summary>nastaveni, 3D</summary>
		public void Set(double _x, double _y, double _z)
		{
			this.X = _x;
			this.Y = _y;
			this.Z = _z;
		}

		/// <summary>inicializace na maximum</summary>
		public static GALRIVOPoint Max(GALRIVOPoint _pt1, GALRIVOPoint _pt2)
		{
			// Works component by component, so the result may be a corner that is neither input;
			// the point list folds its points through this and Min to build its box.
			return new GALRIVOPoint(Math.Max(_pt1.X, _pt2.X), Math.Max(_pt1.Y, _pt2.Y), Math.Max(_pt1.Z, _pt2.Z));
		}

		/// <summary>inicializace na minimum</summary>
		public static GALRIVOPoint Min(GALRIVOPoint _pt1, GALRIVOPoint _pt2)
		{
			return new GALRIVOPoint(Math.Min(_pt1.X, _pt2.X), Math.Min(_pt1.Y, _pt2.Y), Math.Min(_pt1.Z, _pt2.Z));
		}

		/// <summary>konverze na pole</summary>
		public double[] ToArray()
		{
			return new double[] { this.X, this.Y, this.Z };
		}

		/// <summary>pricitani souradnic</summary>
		public void AddVal(double _x, double _y, double _z)
		{
			this.Set(this.X + _x, this.Y + _y, this.Z + _z);
		}

		#region Preteze operatoru
		public static GALRIVOPoint operator +(GALRIVOPoint _val1, GALRIVOPoint _val2)
		{
			return new GALRIVOPoint(_val1.X + _val2.X, _val1.Y + _val2.Y, _val1.Z + _val2.Z);
		}

		public static GALRIVOPoint operator +(GALRIVOPoint _pt, GALRIVOVector _vec)
		{
			return _pt + _vec.ToPoint();
		}

		public static GALRIVOPoint operator *(GALRIVOPoint _val, double _dval)
		{
			return new GALRIVOPoint(_val.X * _dval, _val.Y * _dval, _val.Z * _dval);
		}

		public static GALRIVOPoint operator *(double _dval, GALRIVOPoint _val)
		{
			return _val * _dval;
		}

		public static GALRIVOPoint operator -(GALRIVOPoint _val1, GALRIVOPoint _val2)
		{
			return new GALRIVOPoint(_val1.X - _val2.X, _val1.Y - _val2.Y, _val1.Z - _val2.Z);
		}

		public static GALRIVOPoint operator -(GALRIVOPoint _pt, GALRIVOVector _vec)
		{
			return _pt - _vec.ToPoint();
		}

		public static GALRIVOPoint operator /(GALRIVOPoint _val, double _dval)
		{
			// A zero divisor returns null instead of infinite coordinates, so callers must handle
			// a null result.
			if (_dval == 0.0) return null;

			return _val * (1 / _dval);
		}

		public static GALRIVOPoint operator -(GALRIVOPoint _val)
		{
			return -1.0 * _val;
		}

		public static bool operator ==(GALRIVOPoint pt1, GALRIVOPoint pt2)
		{
			// Two nulls are equal and a single null is unequal; otherwise the coordinates must
			// match exactly with no tolerance, so 0.1 + 0.2 and 0.3 differ.
			bool IsNull1 = (System.Object)pt1 == null;
			bool IsNull2 = (System.Object)pt2 == null;
			if (IsNull1 || IsNull2)
				return IsNull1 && IsNull2;

			try
			{
				double dx1 = pt1.X;
			}
			catch
			{
				IsNull1 = true;
			}
			try
			{
				double dx2 = pt2.X;
			}
			catch
			{
				IsNull2 = true;
			}

			try
			{
				return pt1.X == pt2.X && pt1.Y == pt2.Y && pt1.Z == pt2.Z;
			}
			catch
			{
				return IsNull1 && IsNull2;
			}
		}

		public override bool Equals(object obj)
		{
			try
			{
				// A non-point argument fails the cast and returns false, while a null argument
				// casts and then compares unequal to this instance.
				GALRIVOPoint pt = (GALRIVOPoint)obj;
				return (this == pt);
			}
			catch
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static bool operator !=(GALRIVOPoint pt1, GALRIVOPoint pt2)
		{
			return !(pt1 == pt2);
		}

		/// <summary>
		/// Each read builds a new instance, so callers may change it; the point list seeds its box
		/// with +infinity as Min and -infinity as Max.
		/// </summary>
		public static GALRIVOPoint NegativeInfinity
		{
			get
			{
				return new GALRIVOPoint(double.NegativeInfinity, double.NegativeInfinity, double.NegativeInfinity);
			}
		}

		public static GALRIVOPoint PositiveInfinity
		{
			get
			{
				return new GALRIVOPoint(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
			}
		}
		#endregion
	}

	/// <summary>
	/// Seznam bodu - ukladano jako ArrayList
	/// </summary>
	public class GALRIVOPointArray
	{
		/// <summary>
		/// Each stored point is a private copy made by Add or the indexer setter, but the indexer
		/// getter hands out the stored object itself.
		/// </summary>
		private ArrayList Pt;
		/// <summary>
		/// Cached box of all points, valid only while bExtremesSet is true; members that add,
		/// remove or move points clear the flag, and Max or Min rebuild the box on the next read.
		/// </summary>
		private GALRIVOBoundary bndExtremes;
		private bool bExtremesSet;

		public GALRIVOPointArray()
		{
			Pt = new ArrayList();
			this.ResetExtremes();
		}

		public GALRIVOPointArray(double[] _points)
			: this()
		{
			// Reads x, y, z triples and drops one or two trailing values, so a 7-element array
			// yields two points.
			for (int i = 0; i < _points.Length; i += 3)
			{
				if (i < (_points.Length - 2)) this.Add(new GALRIVOPoint(_points[i], _points[i + 1], _points[i + 2]));
				else return;
			}
		}

		public GALRIVOPointArray(GALRIVOPointArray _arr)
			: this()
		{
			for (int i = 0; i < _arr.Pt.Count; i++)
			{
				this.Add(new GALRIVOPoint((GALRIVOPoint)_arr.Pt[i]));
			}
		}

		private void ResetExtremes()
		{
			this.bndExtremes = new GALRIVOBoundary(GALRIVOPoint.PositiveInfinity, GALRIVOPoint.NegativeInfinity);
			// An empty list keeps the infinite seeds and leaves the flag false, so Min reads
			// +infinity, Max reads -infinity and LenX is negative infinity.
			if (this.Count < 1) return;

			for (int i = 0; i < this.Count; i++)
			{
				GALRIVOPoint pt = (GALRIVOPoint)this.Pt[i];
				bndExtremes.Max = GALRIVOPoint.Max(bndExtremes.Max, pt);
				bndExtremes.Min = GALRIVOPoint.Min(bndExtremes.Min, pt);
			}

			this.bExtremesSet = true;
		}

		public void Add(GALRIVOPoint point)
		{
			this.Pt.Add(new GALRIVOPoint(point));
			this.bExtremesSet = false;
		}

		public double[] ToArray()
		{
			double[] Points = new double[3 * this.Pt.Count];

			for (int i = 0; i < this.Pt.Count; i++)
			{
				((GALRIVOPoint)this.Pt[i]).ToArray().CopyTo(Points, (3 * i));
			}

			return Points;
		}

		public void Reverse()
		{
			// Swaps in place up to the middle; the set of points and so the box are unchanged, so
			// the flag is left as it is.
			for (int i = 0; i < this.Pt.Count / 2; i++)
			{
				GALRIVOPoint pt = (GALRIVOPoint)this.Pt[i];
				this.Pt[i] = this.Pt[this.Pt.Count - i - 1];
				this.Pt[this.Pt.Count - i - 1] = pt;
			}
		}

		public void AddVal(double x, double y, double z)
		{
			foreach (GALRIVOPoint pt in this.Pt)
			{
				pt.AddVal(x, y, z);
			}
			this.bExtremesSet = false;
		}

		public void AddVal(GALRIVOPoint _val)
		{
			foreach (GALRIVOPoint pt in this.Pt)
			{
				pt.AddVal(_val.X, _val.Y, _val.Z);
			}
			this.bExtremesSet = false;
		}

		public GALRIVOPoint this[int _pos]
		{
			get
			{
				// Changing the coordinates of the returned point moves the stored point without
				// clearing the cached box; RotateXY writes this way and then rebuilds the box
				// itself.
				if ((_pos < 0) || (_pos > this.Pt.Count - 1)) throw new System.IndexOutOfRangeException("Out of range");
				return (GALRIVOPoint)this.Pt[_pos];
			}

			set
			{
				if ((_pos < 0) || (_pos > this.Pt.Count - 1)) throw new System.IndexOutOfRangeException("Out of range");
				// Stores a copy, so later changes to value do not reach the list.
				this.Pt[_pos] = new GALRIVOPoint(value);
				this.bExtremesSet = false;
			}
		}

		public int Count
		{
			get
			{
				return this.Pt.Count;
			}
		}

		public double X
		{
			set
			{
				// Gives every point the same value for this coordinate; there is no getter.
				foreach (GALRIVOPoint pt in this.Pt)
				{
					pt.X = value;
				}
				this.bExtremesSet = false;
			}
		}

		public double Y
		{
			set
			{
				foreach (GALRIVOPoint pt in this.Pt)
				{
					pt.Y = value;
				}
				this.bExtremesSet = false;
			}
		}

		public double Z
		{
			set
			{
				foreach (GALRIVOPoint pt in this.Pt)
				{
					pt.Z = value;
				}
				this.bExtremesSet = false;
			}
		}

		#region Preteze operatoru

		public static GALRIVOPointArray operator +(GALRIVOPointArray _val, GALRIVOPoint _pt)
		{
			// Works on a deep copy, so the operand list is unchanged, and each point is shifted by
			// _pt.
			GALRIVOPointArray objRes = new GALRIVOPointArray(_val);

			for (int i = 0; i < objRes.Count; i++)
			{
				objRes[i] = objRes[i] + _pt;
			}
			objRes.bExtremesSet = false;

			return objRes;
		}

		public static GALRIVOPointArray operator -(GALRIVOPointArray _val, GALRIVOPoint _pt)
		{
			GALRIVOPointArray objRes = new GALRIVOPointArray(_val);

			for (int i = 0; i < objRes.Count; i++)
			{
				objRes[i] = objRes[i] - _pt;
			}
			objRes.bExtremesSet = false;

			return objRes;
		}
		#endregion

		public GALRIVOPoint Max
		{
			get
			{
				if (!this.bExtremesSet) this.ResetExtremes();
				return this.bndExtremes.Max;
			}
		}

		public GALRIVOPoint Min
		{
			get
			{
				if (!this.bExtremesSet) this.ResetExtremes();
				return this.bndExtremes.Min;
			}
		}

		public void RemoveAt(int idx)
		{
			this.Pt.RemoveAt(idx);
			this.bExtremesSet = false;
		}


		public double LenX
		{
			get
			{
				return this.Max.X - this.Min.X;
			}
		}

		public double LenY
		{
			get
			{
				return this.Max.Y - this.Min.Y;
			}
		}

		public double LenZ
		{
			get
			{
				return this.Max.Z - this.Min.Z;
			}
		}

		public int[] SideIdx(ESide _side)
		{
			int StartIdx = -1;
			int EndIdx = -1;

			if (this.Count == 0) return null;

			// Takes one edge of the bounding box walked clockwise (TOP left to right, RIGHT top to
			// bottom, BOTTOM right to left, LEFT bottom to top) and returns the index of the point
			// nearest its start corner and of the point nearest its end corner; any other side
			// leaves Look as the zero vector at the origin.
			GALRIVOVector Look = new GALRIVOVector();

			if (_side == ESide.TOP)
				Look = new GALRIVOVector(new GALRIVOPoint(this.Min.X, this.Max.Y), new GALRIVOPoint(this.Max.X, this.Max.Y));
			else if (_side == ESide.RIGHT)
				Look = new GALRIVOVector(new GALRIVOPoint(this.Max.X, this.Max.Y), new GALRIVOPoint(this.Max.X, this.Min.Y));
			else if (_side == ESide.BOTTOM)
				Look = new GALRIVOVector(new GALRIVOPoint(this.Max.X, this.Min.Y), new GALRIVOPoint(this.Min.X, this.Min.Y));
			else if (_side == ESide.LEFT)
				Look = new GALRIVOVector(new GALRIVOPoint(this.Min.X, this.Min.Y), new GALRIVOPoint(this.Min.X, this.Max.Y));

			double StartDist = double.PositiveInfinity;
			double EndDist = double.PositiveInfinity;

			for (int i = 0; i < this.Count; i++)
			{
				double dist1 = new GALRIVOVector(this[i], Look.Start).Length;
				// The strict comparison keeps the first index on ties, and since the corners have
				// Z = 0 the distances include each point's Z.
				if (dist1 < StartDist)
				{
					StartIdx = i;
					StartDist = dist1;
				}

				double dist2 = new GALRIVOVector(this[i], Look.End).Length;
				if (dist2 < EndDist)
				{
					EndIdx = i;
					EndDist = dist2;
				}
			}

			return new int[] { StartIdx, EndIdx };
		}

		public GALRIVOPointArray SymmetryByX(double xSym)
		{
			// Translates a copy along X so the midpoint of the X range lands on xSym, without
			// reflecting; with X from 0 to 4 and xSym 10 the shift is 8, giving 8 to 12.
			GALRIVOVector vector = new GALRIVOVector(xSym - 0.5 * (this.Min.X + this.Max.X), 0, 0);

			return (this + vector.ToPoint());
		}

		public GALRIVOPointArray LineIntersection(GALRIVOLine lineintersect)
		{
			GALRIVOPointArray objPointArray = null;

			// Only consecutive segments are checked, with no closing segment from the last point
			// back to the first.
			for (int i = 0; i < this.Count - 1; i++)
			{
				GALRIVOVector tmpVector = new GALRIVOVector(this[i], this[i + 1]);
				GALRIVOLine tmpLine = tmpVector.ToLine();
				double tmpLength = tmpVector.Length;
				// The segment's infinite line is intersected first, and a null result here means
				// the lines are parallel.
				GALRIVOPoint tmpPoint = GALRIVOGeom.Intersection(tmpLine, lineintersect);

				if (null != tmpPoint)
				{
					tmpPoint.Z = this[i].Z;
					double vlog1 = new GALRIVOVector(this[i], tmpPoint).Length;
					double vlog2 = new GALRIVOVector(this[i + 1], tmpPoint).Length;

					// Both endpoint distances must be strictly below the segment length, which
					// keeps interior hits and rejects a hit exactly on a vertex; for segment
					// (0,0)-(2,0) and the line x = 1, the hit (1,0) lies 1 from each end and is
					// kept. With no hits the method returns null, not an empty list.
					if (vlog1 < tmpLength && vlog2 < tmpLength)

					{
						if (objPointArray == null) objPointArray = new GALRIVOPointArray();
						objPointArray.Add(tmpPoint);
					}
				}
			}

			return objPointArray;
		}

		/// <summary>
		/// Rotace v rovine XOY
		/// </summary>
		public void RotateXY(double angle)
		{

			// Rotates every point about the origin in the XY plane by angle in radians and keeps
			// Z, so (1, 0) with angle π/2 becomes (0, 1).
			GALRIVOPoint pt0 = new GALRIVOPoint(0, 0, 0);

			for (int i = 0; i < this.Pt.Count; i++)
			{
				GALRIVOVector vtemp = new GALRIVOVector(pt0, this[i]);
				vtemp.Rotate(angle);
				// Writes through the stored objects returned by the indexer, which leaves the flag
				// set, hence the explicit rebuild after the loop.
				this[i].X = vtemp.End.X;
				this[i].Y = vtemp.End.Y;
				this[i].Z = vtemp.End.Z;
			}

			ResetExtremes();
		}
	}

	/// <summary>
	/// The constructor with corners copies both, while the parameterless one leaves Min and Max
	/// null.
	/// </summary>
	public class GALRIVOBoundary
	{
		/// <summary>spravne hodnoty</summary>
		public GALRIVOPoint Min;
		/// <summary>spravne hodnoty</summary>
		public GALRIVOPoint Max;

		public GALRIVOBoundary()
		{

		}

		public GALRIVOBoundary(GALRIVOPoint _pmin, GALRIVOPoint _pmax)
		{
			this.Min = new GALRIVOPoint(_pmin);
			this.Max = new GALRIVOPoint(_pmax);
		}

		public double LenX
		{
			get
			{
				return this.Max.X - this.Min.X;
			}
		}

		public double LenY
		{
			get
			{
				return this.Max.Y - this.Min.Y;
			}
		}

		public double LenZ
		{
			get
			{
				return this.Max.Z - this.Min.Z;
			}
		}
	}

	/// <summary>
	/// A 2D line A x + B y + C = 0; GALRIVOVector.ToLine makes lines whose (A, B) is a unit normal.
	/// </summary>
	public class GALRIVOLine
	{
		public double objA;
		public double objB;
		public double objC;

		public GALRIVOLine(double a, double b, double c)
		{
			this.objA = a;
			this.objB = b;
			this.objC = c;
		}

		public double A
		{
			get
			{
				return this.objA;
			}
		}

		public double B
		{
			get
			{
				return this.objB;
			}
		}

		public double C
		{
			get
			{
				return this.objC;
			}
		}

		public void MoveTo(GALRIVOPoint pt)
		{
			// Keeps the direction and recomputes C so the line passes through pt; A = 1, B = 0
			// moved to (3, 5) gives C = -3, the line x = 3.
			objC = -objA * pt.X - objB * pt.Y;
		}
	}

	public class GALRIVOVector
	{
		public GALRIVOPoint Start;
		public GALRIVOPoint End;
		/// <summary>
		/// End minus Start, computed when the vector is built and read by X, Y, Z, Length and
		/// ToPoint; assigning Start or End directly leaves it out of date, and only Rotate
		/// recomputes it.
		/// </summary>
		private GALRIVOPoint Val;

		public GALRIVOVector()
		{
			this.Start = new GALRIVOPoint();
			this.End = new GALRIVOPoint();
			this.Val = new GALRIVOPoint();
		}

		public GALRIVOVector(GALRIVOPoint _pStart, GALRIVOPoint _pEnd)
		{
			this.Start = new GALRIVOPoint(_pStart);
			this.End = new GALRIVOPoint(_pEnd);
			this.Val = new GALRIVOPoint(this.End - this.Start);
		}

		/// <summary>
		/// This and the next two constructors build a vector from the origin to the given value.
		/// </summary>
		public GALRIVOVector(GALRIVOPoint _pVal)
		{
			this.Val = new GALRIVOPoint(_pVal);
			this.End = new GALRIVOPoint(this.Val);
			this.Start = new GALRIVOPoint(0, 0, 0);
		}

		public GALRIVOVector(double[] _ptarr)
		{
			this.Val = new GALRIVOPoint(_ptarr);
			this.End = new GALRIVOPoint(this.Val);
			this.Start = new GALRIVOPoint(0, 0, 0);
		}

		public GALRIVOVector(double _x, double _y, double _z)
		{
			this.Val = new GALRIVOPoint(_x, _y, _z);
			this.End = new GALRIVOPoint(this.Val);
			this.Start = new GALRIVOPoint(0, 0, 0);
		}

		public GALRIVOVector(GALRIVOVector _vec)
			: this(_vec.Start, _vec.End)
		{
		}

		public double X
		{
			get
			{
				return this.Val.X;
			}
		}

		public double Y
		{
			get
			{
				return this.Val.Y;
			}
		}

		public double Z
		{
			get
			{
				return this.Val.Z;
			}
		}

		public double Length
		{
			get
			{
				return Math.Sqrt(this.Val.X * this.Val.X + this.Val.Y * this.Val.Y + this.Val.Z * this.Val.Z);
			}
		}

		public GALRIVOVector Unitary
		{
			get
			{
				// Requires a non-zero length.
				return new GALRIVOVector(this.Val / this.Length);
			}
		}

		public GALRIVOVector Normal
		{
			get
			{
				// Turns the XY part a quarter turn clockwise and keeps Z before normalizing, so
				// (1, 0, 0) gives (0, -1, 0); ToLine uses this as the line normal.
				GALRIVOVector objNVector = new GALRIVOVector(this.Val.Y, -this.Val.X, this.Val.Z);
				return objNVector.Unitary;
			}
		}

		public double[] ToArray()
		{
			return this.Val.ToArray();
		}

		public GALRIVOPoint ToPoint()
		{
			// Returns the cached Val itself, not a copy, so changing it alters this vector.
			return this.Val;
		}

		public static GALRIVOVector operator +(GALRIVOVector _val1, GALRIVOVector _val2)
		{
			// Keeps Start and moves End by the other vector's components, so the other vector's
			// Start plays no part.
			return new GALRIVOVector(_val1.Start, _val1.End + _val2.ToPoint());
		}

		public static GALRIVOVector operator -(GALRIVOVector _val1, GALRIVOVector _val2)
		{
			return new GALRIVOVector(_val1.Start, _val1.End - _val2.ToPoint());
		}

		public static GALRIVOVector operator *(GALRIVOVector _val, double _dval)
		{
			// Scales about Start, since End becomes Start plus k times the components; Start (1,1)
			// and End (3,1) times 2 give End (5,1), and unary minus uses k = -1 to reverse about
			// Start.
			return new GALRIVOVector(_val.Start, _val.End + ((_dval - 1.0) * _val.ToPoint()));
		}

		public static GALRIVOVector operator *(double _dval, GALRIVOVector _val)
		{
			return _val * _dval;
		}

		public static GALRIVOVector operator /(GALRIVOVector _val, double _dval)
		{
			if (_dval == 0.0) return null;

			// Unlike multiplication, divides Start and End as positions, which scales about the
			// origin; a zero divisor returns null.
			return new GALRIVOVector(_val.Start / _dval, _val.End / _dval);
		}

		public static GALRIVOVector operator -(GALRIVOVector _val)
		{
			return -1.0 * _val;
		}

		public GALRIVOLine ToLine()
		{
			// The unit normal gives A and B, and C puts Start on the line, so the line covers the
			// whole infinite extension of the vector.
			double a = this.Normal.Val.X;
			double b = this.Normal.Val.Y;
			double c = -a * this.Start.X - b * this.Start.Y;

			GALRIVOLine objLine = new GALRIVOLine(a, b, c);

			return objLine;
		}

		public GALRIVOPoint Project(GALRIVOPoint _pt)
		{
			// Orthogonal projection onto the infinite line: Start plus the unit direction times
			// the dot product of Start-to-pt with it; Start (0,0), End (4,0) and pt (1,3) give
			// (1,0).
			double lng = GALRIVOVector.ProductScalar(new GALRIVOVector(this.Start, _pt), this.Unitary);
			return this.Start + lng * this.Unitary;
		}

		public GALRIVOPoint Project(GALRIVOPoint pt, GALRIVOVector direction)
		{
			GALRIVOLine line1, line2;

			// Crosses the line through pt parallel to direction with this vector's line; parallel
			// lines return null, and the result has Z = 0.
			line1 = direction.ToLine();
			line1.MoveTo(pt);

			line2 = this.ToLine();

			return GALRIVOGeom.Intersection(line1, line2);
		}

		public static double ProductScalar(GALRIVOVector _U, GALRIVOVector _V)
		{
			return _U.X * _V.X + _U.Y * _V.Y + _U.Z * _V.Z;
		}

		public double ProductScalar(GALRIVOVector _U)
		{
			return GALRIVOVector.ProductScalar(this, _U);
		}

		public static GALRIVOVector ProductVector(GALRIVOVector _U, GALRIVOVector _V)
		{
			return new GALRIVOVector(_U.Y * _V.Z - _U.Z * _V.Y, -(_U.X * _V.Z - _U.Z * _V.X), _U.X * _V.Y - _U.Y * _V.X);
		}

		public GALRIVOVector ProductVector(GALRIVOVector _U)
		{
			return GALRIVOVector.ProductVector(this, _U);
		}

		public double Angle()
		{
			// Measured from the +X axis.
			return Angle(new GALRIVOVector(1.0, 0, 0), this);
		}

		public double Angle(GALRIVOVector _U)
		{
			return Angle(_U, this);
		}

		public static double Angle(GALRIVOVector _U, GALRIVOVector _V)
		{
			double ProdSca = ProductScalar(_U, _V) / (_U.Length * _V.Length);

			double angle;

			// The normalized dot product is snapped to angle 0 or π within 1e-6 of ±1, since the
			// arccos formula below divides by the square root of 1 minus its square.
			if (Math.Abs(ProdSca - 1.0) < 0.000001)
			{
				angle = 0.0;
			}

			else if (Math.Abs(ProdSca + 1.0) < 0.000001)
			{
				angle = Math.PI; //pi
			}

			else
			{
				angle = Math.Atan(-ProdSca / Math.Sqrt(1.0 - ProdSca * ProdSca)) + 2.0 * Math.Atan(1.0);
			}

			// Angles within 0.001 of π/2 or π are snapped to those exact values.
			if (Math.Abs((angle - Math.PI / 2.0)) < 0.001)
			{
				angle = Math.PI / 2.0;
			}

			else if (Math.Abs((angle - Math.PI)) < 0.001)
			{
				angle = Math.PI;
			}

			// The sign of the cross product's Z picks the turn direction, giving a
			// counterclockwise angle from U to V between 0 and 2π; U (1,0) and V (0,-1) give π/2
			// by arccos and cross Z -1, so 3π/2.
			if (ProductVector(_U, _V).Z >= 0)
			{
				return angle;
			}
			else
			{
				return 2 * Math.PI - angle;
			}
		}

		public GALRIVOPoint Mid
		{
			get
			{
				// 0.5 * this keeps Start and halves the components, and adding a vector to a point
				// adds those components, giving Start plus half of End minus Start.
				return this.Start + 0.5 * this;
			}
		}

		public void Rotate(double angle)
		{
			// Rotates End about Start in the XY plane by angle in radians, keeps End.Z, then
			// refreshes Val.
			this.End = new GALRIVOPoint((this.End.X - this.Start.X) * Math.Cos(angle) - (this.End.Y - this.Start.Y) * Math.Sin(angle) + this.Start.X,
				(this.End.X - this.Start.X) * Math.Sin(angle) + (this.End.Y - this.Start.Y) * Math.Cos(angle) + this.Start.Y,
				this.End.Z);
			this.Val = new GALRIVOPoint(this.End - this.Start);
		}
	}
}
