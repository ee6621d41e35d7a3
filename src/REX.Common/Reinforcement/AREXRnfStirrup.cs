/*
 * Wraps an RnfStirrup record and keeps two polylines in step: the outline it is given, and the bar
 * points offset from it by cover plus half the bar diameter. Each constructor copies its input
 * into a fresh RnfStirrup and ends by calling Calculate, which rebuilds the points and the cover
 * records. The detailed constructor also derives a plane normal and hook directions from the first
 * outline points. CalculateOutline runs the same bisector offset the other way, from points back
 * to outline. Steep planes are moved into a local frame where the plane is XY, because the offset
 * changes only X and Y.
 */
using System;
namespace REX.Common.Reinforcement
{
	internal class AREXRnfStirrup
	{
		/// <summary>
		/// The owned record. GetStirrup returns it without copying, so a caller's edits change this
		/// stirrup directly.
		/// </summary>
		private RnfStirrup Stir;

		/// <summary>
		/// Static helpers shared by all instances. The loops below number Util points from 1.
		/// </summary>
		private static AREXRnfUtil Util = new AREXRnfUtil();
		private static REX.Common.Reinforcement.AREXRnfGeom Geom = new REX.Common.Reinforcement.AREXRnfGeom();

		public AREXRnfStirrup()
		{
			// Initialize members
			Stir = new RnfStirrup();
		}
		/// <summary>
		/// Delegates to the full constructor with both hook lengths set to zero.
		/// </summary>
		public AREXRnfStirrup(double[] _dblOutline, int _nPts, bool _blnIsClosed,
								double _dblDiam, string _strSteel, double _dblCover, double _dblBend, double _dblHookBend,
								int _intHookStartAngle, int _intHookEndAngle, int _Mat)
			:
		this(_dblOutline, _nPts, _blnIsClosed,
								_dblDiam, _strSteel, _dblCover, _dblBend, _dblHookBend,
								_intHookStartAngle, _intHookEndAngle, _Mat, 0, 0)
		{
		}
		public AREXRnfStirrup(double[] _dblOutline, int _nPts, bool _blnIsClosed,
								double _dblDiam, string _strSteel, double _dblCover, double _dblBend, double _dblHookBend,
								int _intHookStartAngle, int _intHookEndAngle, int _Mat, double _dblHookStartLen, double _dblHookEndLen)
		{
			// Initialize members
			Stir = new RnfStirrup();

			// Define Stirrup data

			Stir.intNumOutlnPts = _nPts;
			// Copies the caller's array so that later edits on either side do not reach the other.
			Stir.dblOutline = new double[_dblOutline.Length];
			_dblOutline.CopyTo(Stir.dblOutline, 0);

			Stir.strSteel = _strSteel;
			Stir.dblDiam = _dblDiam;
			Stir.intHookStart = _intHookStartAngle;
			Stir.intHookEnd = _intHookEndAngle;
			Stir.dblHookStartLen = _dblHookStartLen;
			Stir.dblHookEndLen = _dblHookEndLen;
			Stir.dblCover = _dblCover;
			Stir.dblBend = _dblBend;
			Stir.dblHookBend = _dblHookBend;
			Stir.blnIsClosed = _blnIsClosed;
			Stir.intMaterialIdx = _Mat;
			// More than six values means at least three points, which the two segment vectors
			// need. With fewer, the normal and hook directions stay as RnfStirrup leaves them.
			if (Stir.dblOutline.Length > 6)
			{
				// Taking Subtract as first minus second, vec1 and vec2 are the first two segments.
				// For points (0,0,0), (1,0,0), (1,1,0) the normal below comes out as (0,0,-1) and
				// the start hook direction as (0,1,0), in the plane and perpendicular to the first
				// segment.
				double[] vec1 = REX.Common.Geometry.REXGeometry.Subtract(REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, 1), REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, 0));
				double[] vec2 = REX.Common.Geometry.REXGeometry.Subtract(REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, 2), REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, 1));
				if (Stir.dblNormal == null)
				{
					// Normal undefined (not given from outside)
					Stir.dblNormal = REX.Common.Geometry.REXGeometry.GetUnitVector(REX.Common.Geometry.REXGeometry.CrossProduct(vec2, vec1));
				}

				if (Stir.dblHookDirStart == null)
				{
					// Start hook direction undefined (not given from outside)
					Stir.dblHookDirStart = REX.Common.Geometry.REXGeometry.GetUnitVector(REX.Common.Geometry.REXGeometry.CrossProduct(vec1, Stir.dblNormal));
				}

				// The end hook is perpendicular to the last segment. For a closed stirrup that is
				// the closing segment from the last point back to the first; for an open one it is
				// the segment between the last two points.
				double[] vec3;
				if (Stir.blnIsClosed)
				{
					vec3 = REX.Common.Geometry.REXGeometry.Subtract(REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, 0), REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, Stir.intNumOutlnPts - 1));
				}
				else
				{
					vec3 = REX.Common.Geometry.REXGeometry.Subtract(REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, Stir.intNumOutlnPts - 1), REX.Common.Geometry.REXGeometry.GetXYZ(Stir.dblOutline, Stir.intNumOutlnPts - 2));
				}

				if (Stir.dblHookDirEnd == null)
				{
					// End hook direction undefined (not given from outside)
					Stir.dblHookDirEnd = REX.Common.Geometry.REXGeometry.GetUnitVector(REX.Common.Geometry.REXGeometry.CrossProduct(vec3, Stir.dblNormal));
				}
			}

			// Calculate stirrup cover points and outline
			Calculate();
		}
		/// <summary>
		/// Rebuilds dblPoints by moving each outline vertex along its corner bisector, then resets
		/// one side cover per point and two node covers. Every constructor calls it, and it must
		/// run again after the outline, cover or diameter change.
		/// </summary>
		public void Calculate()
		{
			double[] vec1 = new double[3];
			double[] vec2 = new double[3];
			double[] bisect;
			// Distance from the outline to the bar centreline. For example, cover 30 and diameter
			// 10 give 35.
			double off = (Stir.dblCover + Stir.dblDiam / 2);
			Stir.intNumPts = 0;
			// Leaves room for one extra point, the copy of the first point that closes a closed
			// loop. Four outline points (12 values) give 15 values, enough for 5 points.
			Stir.dblPoints = new double[Stir.dblOutline.Length + 3];
			bool inLocalFrame = false;
			REX.Common.Geometry.TransformDbl tran = new REX.Common.Geometry.TransformDbl();

			// The offset below keeps each vertex's Z and moves only X and Y. A plane whose normal
			// is closer to horizontal than vertical is therefore first mapped to a local frame.
			// Building that frame uses the second point, so at least two points are required.
			if (Stir.dblNormal != null && Math.Abs(Stir.dblNormal[2]) < 0.5 && Stir.intNumOutlnPts >= 2)
			{
				// The stirrup is along one of the sides: make calculations locals

				tran.Origin = new[] { Stir.dblOutline[0], Stir.dblOutline[1], Stir.dblOutline[2] };
				vec1 = REX.Common.Geometry.REXGeometry.GetUnitVector(Geom.VecDefine(Util.GetPoint(Stir.dblOutline, 1), Util.GetPoint(Stir.dblOutline, 2)));
				tran.BasisX = vec1;
				// Y = X × normal completes the frame, so the normal becomes local Z and the
				// outline lies flat in local XY.
				tran.BasisY = REX.Common.Geometry.REXGeometry.GetUnitVector(REX.Common.Geometry.REXGeometry.CrossProduct(vec1, Stir.dblNormal));
				tran.BasisZ = Stir.dblNormal;
				Stir.dblOutline = REX.Common.Geometry.REXGeometry.TransformManyPt2Local(Stir.dblOutline, tran);
				inLocalFrame = true;
			}

			// vec1 points toward the previous vertex and vec2 toward the next one. Ends without a
			// neighbour are filled in below.
			for (int ipt = 1; ipt <= Stir.intNumOutlnPts; ipt++)
			{
				double[] p1 = Util.GetPoint(Stir.dblOutline, ipt);

				if (ipt > 1)
				{
					vec1 = Geom.VecDefine(p1, Util.GetPoint(Stir.dblOutline, ipt - 1));
				}
				// vec2 must be set before the first-point case, which reads it for an open
				// stirrup. Likewise vec1 is set before the last-point case.
				if (ipt < Stir.intNumOutlnPts)
				{
					vec2 = Geom.VecDefine(p1, Util.GetPoint(Stir.dblOutline, ipt + 1));
				}
				// An open first point has no previous vertex, so it borrows a vector derived from
				// its one segment. The last point uses the negated form of the same idea.
				if (ipt == 1)
				{
					vec1 = Stir.blnIsClosed ? Geom.VecDefine(p1, Util.GetPoint(Stir.dblOutline, Stir.intNumOutlnPts)) : Geom.VecNorm(vec2);
				}
				if (ipt == Stir.intNumOutlnPts)
				{
					vec2 = Stir.blnIsClosed ? Geom.VecDefine(p1, Util.GetPoint(Stir.dblOutline, 1)) : Geom.VecMultiply(Geom.VecNorm(vec1), -1);
				}
				bisect = Geom.FindBisectorPoint(p1, vec1, vec2, off);
				Stir.intNumPts++;
				// Z is taken from the outline vertex, not from the bisector result.
				Util.SetPnt(Stir.dblPoints, Stir.intNumPts, bisect[0], bisect[1], Util.GetZ(Stir.dblOutline, ipt));
			}

			// A closed stirrup repeats its first point as the last, which is why the count grows
			// by one here.
			if (Stir.blnIsClosed)
			{
				Util.GetFromPnt(Stir.dblPoints, ++Stir.intNumPts, Stir.dblPoints, 1);
			}

			// Cuts the buffer down to the points actually written.
			Stir.dblPoints = Util.TrimVector(Stir.dblPoints, Stir.intNumPts);

			// The outline was replaced by its local copy above, so it must be mapped back along
			// with the points.
			if (inLocalFrame)
			{
				Stir.dblOutline = REX.Common.Geometry.REXGeometry.TransformManyPt2Global(Stir.dblOutline, tran);
				Stir.dblPoints = REX.Common.Geometry.REXGeometry.TransformManyPt2Global(Stir.dblPoints, tran);
			}

			// Assign cover 
			Stir.CoverSide = new RnfCover[Stir.intNumPts];
			// One cover record per point, closing point included, each using the stirrup cover
			// with the PLUS state.
			for (int i = 0; i < Stir.CoverSide.Length; i++)
			{
				Stir.CoverSide[i] = new RnfCover(Stir.dblCover, ERnfCoverState.PLUS);
			}

			// Two node covers, both with the same cover and state.
			Stir.CoverNode = new RnfCover[2];
			Stir.CoverNode[0] = new RnfCover(Stir.dblCover, ERnfCoverState.PLUS);
			Stir.CoverNode[1] = new RnfCover(Stir.dblCover, ERnfCoverState.PLUS);
		}
		//--------------------------------------------------------------------------

		public void CalculateOutline()
		{
			double[] vec1 = new double[3], vec2 = new double[3], bisect;
			// The negated offset moves the points back by cover plus half the diameter, giving the
			// inverse of Calculate.
			double off = -(Stir.dblCover + Stir.dblDiam / 2);
			Stir.intNumOutlnPts = 0;
			Stir.dblOutline = new double[Stir.dblPoints.Length + 3];
			bool inLocalFrame = false;
			REX.Common.Geometry.TransformDbl tran = new REX.Common.Geometry.TransformDbl();
			if (Stir.dblNormal != null && Math.Abs(Stir.dblNormal[2]) < 0.5 && Stir.intNumPts >= 2)
			{
				// The stirrup is along one of the sides: make calculations locals
				tran.Origin = new[] { Stir.dblPoints[0], Stir.dblPoints[1], Stir.dblPoints[2] };
				vec1 = REX.Common.Geometry.REXGeometry.GetUnitVector(Geom.VecDefine(Util.GetPoint(Stir.dblPoints, 1), Util.GetPoint(Stir.dblPoints, 2)));
				tran.BasisX = vec1;
				tran.BasisY = REX.Common.Geometry.REXGeometry.GetUnitVector(REX.Common.Geometry.REXGeometry.CrossProduct(vec1, Stir.dblNormal));
				tran.BasisZ = Stir.dblNormal;
				Stir.dblPoints = REX.Common.Geometry.REXGeometry.TransformManyPt2Local(Stir.dblPoints, tran);
				inLocalFrame = true;
			}
			for (int ipt = 1; ipt <= Stir.intNumPts; ipt++)
			{
				double[] p1 = Util.GetPoint(Stir.dblPoints, ipt);
				if (ipt > 1) vec1 = Geom.VecDefine(p1, Util.GetPoint(Stir.dblPoints, ipt - 1));
				if (ipt < Stir.intNumPts) vec2 = Geom.VecDefine(p1, Util.GetPoint(Stir.dblPoints, ipt + 1));
				if (ipt == 1) vec1 = Stir.blnIsClosed ? Geom.VecDefine(p1, Util.GetPoint(Stir.dblPoints, Stir.intNumPts)) : Geom.VecNorm(vec2);
				if (ipt == Stir.intNumPts) vec2 = Stir.blnIsClosed ? Geom.VecDefine(p1, Util.GetPoint(Stir.dblPoints, 1)) : Geom.VecMultiply(Geom.VecNorm(vec1), -1);
				bisect = Geom.FindBisectorPoint(p1, vec1, vec2, off);
				Stir.intNumOutlnPts++;
				Util.SetPnt(Stir.dblOutline, Stir.intNumOutlnPts, bisect[0], bisect[1], Util.GetZ(Stir.dblOutline, ipt));
			}
			if (Stir.blnIsClosed) Util.GetFromPnt(Stir.dblOutline, ++Stir.intNumOutlnPts, Stir.dblOutline, 1);
			Stir.dblOutline = Util.TrimVector(Stir.dblOutline, Stir.intNumOutlnPts);
			// Replaces each outline Z, at offset i*3-1 for 1-based point i, with the Z of the
			// matching point.
			for (int i = 1; i <= Stir.intNumPts; i++) Stir.dblOutline[i * 3 - 1] = Stir.dblPoints[i * 3 - 1];
			// Both arrays were replaced in the local frame, so both go back to global coordinates.
			if (inLocalFrame)
			{
				Stir.dblOutline = REX.Common.Geometry.REXGeometry.TransformManyPt2Global(Stir.dblOutline, tran);
				Stir.dblPoints = REX.Common.Geometry.REXGeometry.TransformManyPt2Global(Stir.dblPoints, tran);
			}
		}
		//--------------------------------------------------------------------------

		public AREXRnfStirrup(AREXRnfStirrup Source)
		{
			// Read RnfStirrup structure
			Stir = new RnfStirrup();
			// Deep copies every array field so the two wrappers never share arrays.
			RnfStirrup stir = Source.GetStirrup();
			Stir.intNumOutlnPts = stir.intNumOutlnPts;
			if (stir.dblOutline != null)
			{
				Stir.dblOutline = new double[stir.dblOutline.Length];
				stir.dblOutline.CopyTo(Stir.dblOutline, 0);
			}
			else Stir.dblOutline = null;
			if (stir.dblNormal != null)
			{
				Stir.dblNormal = new double[stir.dblNormal.Length];
				stir.dblNormal.CopyTo(Stir.dblNormal, 0);
			}
			else Stir.dblNormal = null;
			if (stir.dblDistributionDir != null)
			{
				Stir.dblDistributionDir = new double[stir.dblDistributionDir.Length];
				stir.dblDistributionDir.CopyTo(Stir.dblDistributionDir, 0);
			}
			else Stir.dblDistributionDir = null;
			Stir.strSteel = stir.strSteel;
			Stir.dblDiam = stir.dblDiam;
			Stir.intHookStart = stir.intHookStart;
			Stir.intHookEnd = stir.intHookEnd;
			Stir.dblCover = stir.dblCover;

			Stir.dblBend = stir.dblBend;
			Stir.dblHookBend = stir.dblHookBend;

			Stir.blnIsClosed = stir.blnIsClosed;
			Stir.intMaterialIdx = stir.intMaterialIdx;

			Stir.dblHookStartLen = stir.dblHookStartLen;
			Stir.dblHookEndLen = stir.dblHookEndLen;
			Stir.dblHookBend = stir.dblHookBend;
			Stir.dblLapSpliceCoeff = stir.dblLapSpliceCoeff;
			if (stir.dblHookDirStart != null)
			{
				Stir.dblHookDirStart = new double[stir.dblHookDirStart.Length];
				stir.dblHookDirStart.CopyTo(Stir.dblHookDirStart, 0);
			}
			else
				Stir.dblHookDirStart = null;
			if (stir.dblHookDirEnd != null)
			{
				Stir.dblHookDirEnd = new double[stir.dblHookDirEnd.Length];
				stir.dblHookDirEnd.CopyTo(Stir.dblHookDirEnd, 0);
			}
			else
				Stir.dblHookDirEnd = null;
			// Points and cover records are not copied; they are rebuilt from the copied outline.
			Calculate();
		}
		//--------------------------------------------------------------------------

		public AREXRnfStirrup(RnfStirrup Source)
		{
			// Read RnfStirrup structure
			Stir = new RnfStirrup();
			// Same deep copy as the wrapper constructor, so the new object does not share arrays
			// with Source.
			Stir.intNumOutlnPts = Source.intNumOutlnPts;
			if (Source.dblOutline != null)
			{
				Stir.dblOutline = new double[Source.dblOutline.Length];
				Source.dblOutline.CopyTo(Stir.dblOutline, 0);
			}
			else
				Stir.dblOutline = null;
			if (Source.dblNormal != null)
			{
				Stir.dblNormal = new double[Source.dblNormal.Length];
				Source.dblNormal.CopyTo(Stir.dblNormal, 0);
			}
			else
				Stir.dblNormal = null;
			if (Source.dblDistributionDir != null)
			{
				Stir.dblDistributionDir = new double[Source.dblDistributionDir.Length];
				Source.dblDistributionDir.CopyTo(Stir.dblDistributionDir, 0);
			}
			else
				Stir.dblDistributionDir = null;
			Stir.strSteel = Source.strSteel;
			Stir.dblDiam = Source.dblDiam;
			Stir.intHookStart = Source.intHookStart;
			Stir.intHookEnd = Source.intHookEnd;
			Stir.dblCover = Source.dblCover;
			Stir.dblBend = Source.dblBend;
			Stir.dblHookBend = Source.dblHookBend;
			Stir.blnIsClosed = Source.blnIsClosed;
			Stir.intMaterialIdx = Source.intMaterialIdx;
			Stir.dblHookStartLen = Source.dblHookStartLen;
			Stir.dblHookEndLen = Source.dblHookEndLen;
			Stir.dblHookBend = Source.dblHookBend;
			Stir.dblLapSpliceCoeff = Source.dblLapSpliceCoeff;
			if (Source.dblHookDirStart != null)
			{
				Stir.dblHookDirStart = new double[Source.dblHookDirStart.Length];
				Source.dblHookDirStart.CopyTo(Stir.dblHookDirStart, 0);
			}
			else
				Stir.dblHookDirStart = null;
			if (Source.dblHookDirEnd != null)
			{
				Stir.dblHookDirEnd = new double[Source.dblHookDirEnd.Length];
				Source.dblHookDirEnd.CopyTo(Stir.dblHookDirEnd, 0);
			}
			else
				Stir.dblHookDirEnd = null;
			Calculate();
		}

		public RnfStirrup GetStirrup()
		{
			return Stir;
		}
		/// <summary>
		/// Stores the reference as given, without copying it and without calling Calculate.
		/// </summary>
		public void SetStirrup(RnfStirrup Value)
		{
			Stir = Value;
		}
		/// <summary>
		/// Delegates to RnfStirrup.Transform, which applies the transform to the wrapped record.
		/// </summary>
		public virtual void Transform(REX.Common.Geometry.TransformDbl tran)
		{
			Stir.Transform(tran);
		}

		/// <summary>
		/// Two wrappers compare equal if they are the same object, or if both are non-null and
		/// their wrapped records are equal under RnfStirrup's ==.
		/// </summary>
		public static bool operator ==(AREXRnfStirrup stir1, REX.Common.Reinforcement.AREXRnfStirrup stir2)
			=> ReferenceEquals(stir1, stir2) || (!ReferenceEquals(stir1, null) && !ReferenceEquals(stir2, null) && stir1.GetStirrup() == stir2.GetStirrup());

		public static bool operator !=(AREXRnfStirrup stir1, REX.Common.Reinforcement.AREXRnfStirrup stir2)
		{
			if ((stir1) == (stir2)) return false;
			return true;
		}

		/// <summary>
		/// Equals and GetHashCode keep object's reference identity. Two different wrappers around
		/// one record are therefore == but not Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
