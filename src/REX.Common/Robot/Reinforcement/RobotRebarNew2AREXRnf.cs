/*
 * Converts RobotRebarNew reinforcement into RnfBar, RnfStirrup, RnfDistZone and AREX shape-bar or
 * shape-stirrup objects, moving every point and vector into a second coordinate system on the way.
 * The constructor picks that mapping. With a TransformDbl, points and vectors are transformed into
 * its local frame. Without one, their axes are rotated and points are centred on the section width
 * and height. The Convert overloads send bar types in a fixed set down the stirrup path
 * (ConvertStir or ConvertShapeStir) and the rest down the bar path, and pair each result with
 * zones built from the spacing of its insertion points. Shape objects get insertion points shifted
 * by fractions of the bar diameter chosen by design code, shape code and IsBeam, so IsBeam must be
 * set before converting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REX.Common.Reinforcement;
using REX.Common.Geometry;

namespace REX.Common.Robot.Reinforcement
{
	/// <summary>
	/// Holds either the section size or the transform chosen at construction, plus helper objects;
	/// no field changes after construction except IsBeam.
	/// </summary>
	class RobotRebarNew2AREXRnf
	{
		/// <summary>
		/// Scale applied to diameters, lengths and untransformed coordinates; at 1.0 it leaves them
		/// unchanged.
		/// </summary>
		public const double M2FT = 1.0;
		
		RobotPoint m_ElemStart;
		double m_SectionB;         // [m] - in Cartesian section coordintate system
		double m_SectionH;         // [m] - in Cartesian section coordintate system
		eRobotRnfShapeCode m_Code;
		AREXRnfGeom m_Geom;
		AREXRnfUtil m_Util;
		RobotReinfSettings m_Settings;

		/// <summary>
		/// When non-null, every point and vector conversion goes through this transform and
		/// m_SectionB and m_SectionH are not read; only the second constructor sets it.
		/// </summary>
		REX.Common.Geometry.TransformDbl m_tran = null;

		/// <summary>
		/// Read only by the stirrup AdjustOrigin. When true, offsets for non-empty shape codes are
		/// skipped, except codes 41 and 00 under design codes other than ACI_2009, and an empty
		/// shape code shifts by 0.5 instead of 1.5 diameters.
		/// </summary>
		public bool IsBeam = false;

		/// <summary>
		/// Leaves m_tran null, so points are axis-rotated and shifted by half the section size;
		/// e.g. with B = 0.3 and H = 0.5 the input point (2, 0.15, 0.25) becomes (0, 0, 2).
		/// </summary>
		public RobotRebarNew2AREXRnf(RobotPoint _StartPnt,
								   double _SectionB,
								   double _SectionH,
								   eRobotRnfShapeCode _Code,
			RobotReinfSettings _Settings)
		{
			m_ElemStart = _StartPnt;
			m_SectionB = _SectionB;
			m_SectionH = _SectionH;
			m_Code = _Code;
			m_Geom = new AREXRnfGeom();
			m_Util = new AREXRnfUtil();
			m_Settings = _Settings;
		}

		/// <summary>
		/// Maps through _Tran; the section sizes stay 0, which the transform branch of the
		/// conversions never reads.
		/// </summary>
		public RobotRebarNew2AREXRnf(eRobotRnfShapeCode _Code, 
										  RobotReinfSettings _Settings,
										  TransformDbl _Tran)
		{
			m_tran = _Tran;
			m_Code = _Code;
			m_Geom = new AREXRnfGeom();
			m_Util = new AREXRnfUtil();
			m_Settings = _Settings;
		}

		/// <summary>
		/// Returns one shape bar per insertion point, index-aligned with ConvertBar's output.
		/// Unlike ConvertShapeBar2, the insertion point, frame and Vector are taken from _Bar
		/// without passing through the coordinate conversion; only the wrapped RnfBar geometry is
		/// converted.
		/// </summary>
		public List<AREXRnfShapeBar> ConvertShapeBar(RobotRebarNew _Bar)
		{
			List<RnfBar> robotBars = this.ConvertBar(_Bar);
			List<AREXRnfShapeBar> resultBars = new List<AREXRnfShapeBar>();
		
			int i = 0;
			foreach (RnfBar robotBar in robotBars) {
				AREXRnfShapeBar arexBar = new AREXRnfShapeBar(robotBar);
				arexBar.ShapeCode = _Bar.NewShapeCode;
				// InsPnt[i] matches robotBars[i] because ConvertBar creates exactly one RnfBar per
				// InsPnt entry.
				arexBar.InsPoint = _Bar.InsPnt[i].GetDoubleArray();
			
				arexBar.ShapeDims = _Bar.ShapeDims;
				arexBar.TranRexLoc = new TransformDbl(_Bar.TranRexLoc);
			
				// Origin is reset after the frame is built so each bar's frame sits at its own
				// insertion point rather than the one held in _Bar.TranRexLoc.
				arexBar.TranRexLoc.Origin = _Bar.InsPnt[i].GetDoubleArray();
				arexBar.Vector = _Bar.Vector;
			
				arexBar.AnalyticalType = (int) _Bar.BarType;
				arexBar.AnalyticalSubtype = (int) _Bar.BarSubType;
			
				arexBar.HookStart = robotBar.intHookStart;
				arexBar.HookEnd = robotBar.intHookEnd;
			
				arexBar.Normal = new double[3];
				// Normal is filled by copying into a new array, so the shape bar does not hold the
				// RnfBar's normal array.
				robotBar.dblNormal.CopyTo(arexBar.Normal, 0);
				resultBars.Add(arexBar);
				i++;
			}
			
			return resultBars;
		}

		/// <summary>
		/// Creates one RnfBar per insertion point. All of them share diameter, length, hooks and
		/// steel, and differ only in the bar points read for index i.
		/// </summary>
		public List<RnfBar> ConvertBar(RobotRebarNew _Bar) 
		{
			var Bars = new List<RnfBar>(_Bar.InsPnt.Count);
		
			for(var i = 0; i < _Bar.InsPnt.Count; i++) 
			{
				var tmpBar = new RnfBar();

				tmpBar.dblCover = 0;
				tmpBar.dblDiam = _Bar.Diameter * M2FT;
				tmpBar.dblLength = _Bar.Length * M2FT;
				tmpBar.Visible = true;
			
				var _param = _Bar.DirectionX.GetDoubleArray();

				// The distribution direction and the normal are converted but not normalised here,
				// so they keep DirectionX's length; ConvertBar2 normalises both.
				tmpBar.dblDistributionDir = ConvVecFromRobotLCS2RexLCS(_param);

				// Transverse steel takes the settings' transverse name; every other steel type
				// gets the longitudinal name.
				if(_Bar.SteelType == butl.IRCSteelType.rcstTransvers) 
					tmpBar.strSteel = m_Settings.TranSteelName;
				else
					tmpBar.strSteel = m_Settings.LongSteelName;
			
				tmpBar.dblHookDirStart = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.StartHook.Vector.GetDoubleArray()));
				tmpBar.dblHookDirEnd = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.EndHook.Vector.GetDoubleArray()));
			
				var tmpDbl = _Bar.DirectionX.GetDoubleArray();
				tmpBar.dblNormal = ConvVecFromRobotLCS2RexLCS(tmpDbl);

				// Hook angles are cast to int, which drops any fractional part, e.g. 89.9 becomes
				// 89.
				tmpBar.intHookStart = (int)_Bar.StartHook.Angle;
				tmpBar.dblHookStartLen = _Bar.StartHook.Length;
				tmpBar.intHookEnd = (int)_Bar.EndHook.Angle;
				tmpBar.dblHookEndLen = _Bar.EndHook.Length;
				tmpBar.dblHookBend = _Bar.BendDiam;
				tmpBar.dblBend = tmpBar.dblHookBend;
				// The count comes from GetBarPoints(i) and the coordinates from
				// BarPointsAsArray(i). The outline is a separate clone of the points, so editing
				// one array does not change the other.
				tmpBar.intNumPts = _Bar.GetBarPoints(i).Count;
				tmpBar.dblPoints = ConvPtsFromRobotLCS2RexLCS(_Bar.BarPointsAsArray(i));
				tmpBar.intNumOutlnPts = tmpBar.intNumPts;
				tmpBar.dblOutline = tmpBar.dblPoints.Clone() as double[];
			
				Bars.Add(tmpBar);
			}
			return Bars;
		}

		/// <summary>
		/// Used by two Convert overloads. Every vector and the insertion point pass through the
		/// coordinate conversion and are normalised, and the insertion point is shifted by
		/// AdjustOrigin.
		/// </summary>
		public List<AREXRnfShapeBar> ConvertShapeBar2(RobotRebarNew _Bar) 
		{
			List<RnfBar> robotBars = this.ConvertBar2(_Bar);
			List<AREXRnfShapeBar> resultBars = new List<AREXRnfShapeBar>();
		
			int i = 0;
			foreach (RnfBar robotBar in robotBars) {
				AREXRnfShapeBar arexBar = new AREXRnfShapeBar(robotBar);
				arexBar.ShapeCode = _Bar.NewShapeCode;
				arexBar.ShapeDims = _Bar.ShapeDims;

				// ShapeCode must already be set here because AdjustOrigin picks its offsets from
				// it.
				arexBar.InsPoint = AdjustOrigin(_Bar, i, arexBar);

				// The frame is rebuilt: its origin is the adjusted insertion point and its bases
				// are the converted unit bases of _Bar.TranRexLoc.
				arexBar.TranRexLoc = new TransformDbl();
				arexBar.InsPoint.CopyTo(arexBar.TranRexLoc.Origin, 0);
				arexBar.TranRexLoc.BasisX = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.TranRexLoc.BasisX));
				arexBar.TranRexLoc.BasisY = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.TranRexLoc.BasisY));
				arexBar.TranRexLoc.BasisZ = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.TranRexLoc.BasisZ));

				arexBar.Vector = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.Vector));
			
				arexBar.AnalyticalType = (int) _Bar.BarType;
				arexBar.AnalyticalSubtype = (int) _Bar.BarSubType;
			
				arexBar.HookStart = robotBar.intHookStart;
				arexBar.HookEnd = robotBar.intHookEnd;
			
				arexBar.Normal = new double[3];
				robotBar.dblNormal.CopyTo(arexBar.Normal, 0);
				resultBars.Add(arexBar);
				i++;
			}
			
			return resultBars;
		}

		/// <summary>
		/// Returns insertion point _Index, converted and then moved by half-diameter offsets across
		/// the bar, chosen by design code, shape code and point count. If the guard fails, the zero
		/// point is returned; with a null shape bar the point is only converted.
		/// </summary>
		private double[] AdjustOrigin(RobotRebarNew _Rbar, int _Index, AREXRnfShapeBar _ShapeBar)
		{
			double[] res = new double[3];

			if (_Rbar != null && _Rbar.InsertionPoints != null && _Rbar.InsertionPoints.Count >= _Index)
			{
				res = ConvPtsFromRobotLCS2RexLCS(_Rbar.InsertionPoints[_Index].GetDoubleArray());

				if (_ShapeBar != null)
				{

					RnfBar bar = _ShapeBar.GetBar();

					double[] offsetX = new double[3];
					double[] offsetY = new double[3];

					double[] vecY = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rbar.DirectionY.GetDoubleArray()));
					double[] vecZ = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rbar.DirectionZ.GetDoubleArray()));
					double[] vecX = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rbar.DirectionX.GetDoubleArray()));

					// The converted unit directions are negated, so a positive factor moves
					// against DirectionY or DirectionZ (below, these names mean the converted unit
					// vectors); e.g. d = 0.02 makes offsetX 0.01 along −DirectionY.
					vecY = REXGeometry.Multiply(vecY, -1);
					vecZ = REXGeometry.Multiply(vecZ, -1);
					vecX = REXGeometry.Multiply(vecX, -1);

					offsetX = REXGeometry.Multiply(vecY, 0.5 * bar.dblDiam);

					if (m_Code == eRobotRnfShapeCode.ACI_2009)
					{
						if (_ShapeBar.ShapeCode != "")
						{
							if (_ShapeBar.ShapeCode == "T9" || _ShapeBar.ShapeCode == "T5")
							{
								// For T9 and T5 the directions are turned back, so offsetY is
								// +DirectionZ·d/2, while offsetX keeps the −DirectionY·d/2
								// computed before the flip.
								vecY = REXGeometry.Multiply(vecY, -1);
								vecZ = REXGeometry.Multiply(vecZ, -1);
								vecX = REXGeometry.Multiply(vecX, -1);
								offsetY = REXGeometry.Multiply(vecZ, 0.5 * bar.dblDiam);
							}
							else if (_ShapeBar.ShapeCode == "1")
							{
								// Code 1 drops the sideways shift; the negative factor on the
								// negated vecZ gives +DirectionZ·d/2.
								offsetX = new double[3];
								offsetY = REXGeometry.Multiply(vecZ, -0.5 * bar.dblDiam);
							}
							else if (bar.intNumPts == 2)
							{
								// Other two-point bars get +DirectionZ·d/2 on top of the default
								// −DirectionY·d/2.
								offsetY = REXGeometry.Multiply(vecZ, -0.5 * bar.dblDiam);
							}
							else if (bar.intNumPts == 3)
							{
								// Three-point bars reverse both signs of the two-point case,
								// giving +DirectionY·d/2 and −DirectionZ·d/2.
								offsetX = REXGeometry.Multiply(vecY, -0.5 * bar.dblDiam);
								offsetY = REXGeometry.Multiply(vecZ,0.5 * bar.dblDiam);
							}
							else
							{
								// With four or more points only the default −DirectionY·d/2
								// remains, because this offset is zero.
								offsetY = REXGeometry.Multiply(vecZ, 0 * bar.dblDiam);
							}
						}
						else
						{
							// An empty shape code under ACI_2009 cancels the default shift; only
							// two-point bars move, by −DirectionZ·d/2.
							offsetX = new double[3];
							offsetY = new double[3];
							if (bar.intNumPts == 2)
							{
								offsetY = REXGeometry.Multiply(vecZ, 0.5 * bar.dblDiam);

							}
						}
					}
					else
					{
						// Other design codes keep the −DirectionY·d/2 shift and add
						// −DirectionZ·d/2 when the shape code is non-empty.
						if (_ShapeBar.ShapeCode != "")
						{
							offsetY = REXGeometry.Multiply(vecZ, 0.5 * bar.dblDiam);
						}
					}

					// Both offsets are added in the converted frame, the same frame as res.
					res = REXGeometry.Add(res, offsetX);
					res = REXGeometry.Add(res, offsetY);
				}
			}

			return res;
		}

		/// <summary>
		/// Gives the same one-RnfBar-per-insertion-point output as ConvertBar, but the distribution
		/// direction and normal are unit vectors.
		/// </summary>
		public List<RnfBar> ConvertBar2(RobotRebarNew _Bar) 
		{
			var Bars = new List<RnfBar>(_Bar.InsPnt.Count);
		
			for(var i = 0; i < _Bar.InsPnt.Count; i++) 
			{
				var tmpBar = new RnfBar();

				tmpBar.dblCover = 0;
				tmpBar.dblDiam = _Bar.Diameter * M2FT;
				tmpBar.dblLength = _Bar.Length * M2FT;
				tmpBar.Visible = true;
			
				var _param = _Bar.DirectionX.GetDoubleArray();
				tmpBar.dblDistributionDir = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_param));

				if(_Bar.SteelType == butl.IRCSteelType.rcstTransvers) 
					tmpBar.strSteel = m_Settings.TranSteelName;
				else
					tmpBar.strSteel = m_Settings.LongSteelName;
			
				tmpBar.dblHookDirStart = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.StartHook.Vector.GetDoubleArray()));
				tmpBar.dblHookDirEnd = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.EndHook.Vector.GetDoubleArray()));
			
				var tmpDbl = _Bar.DirectionX.GetDoubleArray();
				tmpBar.dblNormal = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(tmpDbl));

				tmpBar.intHookStart = (int)_Bar.StartHook.Angle;
				tmpBar.dblHookStartLen = _Bar.StartHook.Length;
				tmpBar.intHookEnd = (int)_Bar.EndHook.Angle;
				tmpBar.dblHookEndLen = _Bar.EndHook.Length;
				tmpBar.dblHookBend = _Bar.BendDiam;
				tmpBar.dblBend = tmpBar.dblHookBend;
				tmpBar.intNumPts = _Bar.GetBarPoints(i).Count;
				tmpBar.dblPoints = ConvPtsFromRobotLCS2RexLCS(_Bar.BarPointsAsArray(i));
				tmpBar.intNumOutlnPts = tmpBar.intNumPts;
				tmpBar.dblOutline = tmpBar.dblPoints.Clone() as double[];
			
				Bars.Add(tmpBar);
			}
			return Bars;
		}

		/// <summary>
		/// Converts only the bar points at index 0 into a single RnfBar, filling the same fields as
		/// ConvertBar2 except that dblDistributionDir is converted but not normalised.
		/// </summary>
		public RnfBar ConvertBar2Single(RobotRebarNew _Bar)
		{
			int count = _Bar.InsPnt.Count;

			RnfBar tmpBar = new RnfBar();

			tmpBar.dblCover = 0;
			tmpBar.dblDiam = _Bar.Diameter * M2FT;
			tmpBar.dblLength = _Bar.Length * M2FT;
			tmpBar.Visible = true;

			if (_Bar.SteelType == butl.IRCSteelType.rcstTransvers)
				tmpBar.strSteel = m_Settings.TranSteelName;
			else
				tmpBar.strSteel = m_Settings.LongSteelName;

			tmpBar.dblHookDirStart = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.StartHook.Vector.GetDoubleArray()));
			tmpBar.dblHookDirEnd = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Bar.EndHook.Vector.GetDoubleArray()));

			double[] dir = _Bar.DirectionX.GetDoubleArray();
			tmpBar.dblNormal = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(dir));

			tmpBar.intHookStart = (int)_Bar.StartHook.Angle;
			tmpBar.dblHookStartLen = _Bar.StartHook.Length;
			tmpBar.intHookEnd = (int)_Bar.EndHook.Angle;
			tmpBar.dblHookEndLen = _Bar.EndHook.Length;
			tmpBar.dblHookBend = _Bar.BendDiam;
			tmpBar.dblBend = tmpBar.dblHookBend;
			tmpBar.intNumPts = _Bar.GetBarPoints(0).Count;
			tmpBar.dblPoints = ConvPtsFromRobotLCS2RexLCS(_Bar.BarPointsAsArray(0));
			tmpBar.intNumOutlnPts = tmpBar.intNumPts;
			tmpBar.dblOutline = tmpBar.dblPoints.Clone() as double[];
			tmpBar.dblDistributionDir = ConvVecFromRobotLCS2RexLCS(_Bar.DirectionX.GetDoubleArray());

			return tmpBar;
		}

		/// <summary>
		/// True only for the six listed ShapeCode values; any other value gives false.
		/// </summary>
		public bool IsRoundStir(RobotRebarNew _Stir)
		{
			switch (_Stir.ShapeCode)
			{
				case 800:
				case 8001:
				case 8002:
				case 9930:
				case 9931:
				case 9932:
					return true;
			}

			return false;
		}

		/// <summary>
		/// Builds the stirrup with ConvertStir, wraps it, then fills the frame. The order matters:
		/// AdjustOrigin reads ShapeCode, and AdjustInsertionPoint reads ShapeCode, ShapeDims and
		/// the BasisX set just before it.
		/// </summary>
		public AREXRnfShapeStirrup ConvertShapeStir(RobotRebarNew _Stir, bool _MoveToBorder)
		{
			RnfStirrup robotRes = this.ConvertStir(_Stir, _MoveToBorder);
			AREXRnfShapeStirrup arexstir = new AREXRnfShapeStirrup(robotRes);
			arexstir.SetStirrup(robotRes);
			arexstir.CalculateOutline();
			arexstir.ShapeCode = _Stir.NewShapeCode;
			arexstir.ShapeDims = _Stir.ShapeDims;
			arexstir.TranRexLoc = new TransformDbl();
			arexstir.TranRexLoc.BasisX = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.TranRexLoc.BasisX));
			arexstir.TranRexLoc.BasisY = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.TranRexLoc.BasisY));
			arexstir.TranRexLoc.BasisZ = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.TranRexLoc.BasisZ));
			// The origin comes from the first insertion point shifted by AdjustOrigin; the
			// insertion point is then derived from this origin, not from the raw insertion point.
			arexstir.TranRexLoc.Origin = AdjustOrigin(_Stir, arexstir);
			arexstir.InsPoint = AdjustInsertionPoint(arexstir, arexstir.TranRexLoc.Origin);
			arexstir.Vector = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.Vector));
			arexstir.AnalyticalType = (int)_Stir.BarType;
			arexstir.AnalyticalSubtype = (int)_Stir.BarSubType;
			arexstir.HookStart = robotRes.intHookStart;
			arexstir.HookEnd = robotRes.intHookEnd;
			arexstir.Normal = new double[3];
			robotRes.dblNormal.CopyTo(arexstir.Normal, 0);
			return arexstir;
		}

		/// <summary>
		/// Returns the converted first insertion point, with its third coordinate replaced by the
		/// first stirrup point's, then shifted by diameter multiples chosen by design code, IsBeam
		/// and shape code. Without insertion points the zero point is returned.
		/// </summary>
		private double[] AdjustOrigin(RobotRebarNew _Rstir, AREXRnfShapeStirrup _ShapeStir)
		{
			double[] res = new double[3];

			if (_Rstir != null && _Rstir.InsertionPoints != null && _Rstir.InsertionPoints.Count > 0)
			{
				res = ConvPtsFromRobotLCS2RexLCS(_Rstir.InsertionPoints[0].GetDoubleArray());

				if (_ShapeStir != null)
				{

					RnfStirrup stir = _ShapeStir.GetStirrup();

					// res[2] takes the third coordinate of the first converted stirrup point, so
					// the origin shares that coordinate with the stirrup whatever the insertion
					// point's value.
					res[2] = stir.dblPoints[2];

					double[] offsetY = new double[3];
					double[] offsetZ = new double[3];

					double[] vecY = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rstir.DirectionY.GetDoubleArray()));
					double[] vecZ = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rstir.DirectionZ.GetDoubleArray()));
					double[] vecX = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Rstir.DirectionX.GetDoubleArray()));

					// As in the bar version, the unit directions are negated: a positive factor
					// shifts along −DirectionY or −DirectionZ.
					vecY = REXGeometry.Multiply(vecY, -1);
					vecZ = REXGeometry.Multiply(vecZ, -1);
					vecX = REXGeometry.Multiply(vecX, -1);


					if (_ShapeStir.ShapeCode != "")
					{
						if (m_Code == eRobotRnfShapeCode.ACI_2009)
						{
							if (!IsBeam)
							{
								// Closed stirrups and codes T1 and T2 shift by −DirectionZ·d/2,
								// open ones with fewer than three points by +DirectionZ·d/2, and
								// the rest not at all in Z; every non-beam case then adds
								// −DirectionY·d/2.
								if (stir.blnIsClosed || _ShapeStir.ShapeCode == "T1" || _ShapeStir.ShapeCode == "T2")
								{
									offsetZ = REXGeometry.Multiply(vecZ, 0.5 * stir.dblDiam);
								}
								else if (stir.intNumPts < 3)
								{
									offsetZ = REXGeometry.Multiply(vecZ, -0.5 * stir.dblDiam);
								}
								res = REXGeometry.Add(res, offsetZ);

								offsetY = REXGeometry.Multiply(vecY, 0.5 * stir.dblDiam);
								res = REXGeometry.Add(res, offsetY);
							}
						}
						else
						{
							// offsetY is reused for both Z and Y shifts; e.g. a non-beam code 31
							// stirrup gets −DirectionZ·d/2 and then −DirectionY·d/2, while code 21
							// gets no Z shift.
							offsetY = new double[3];
							if (!IsBeam)
							{
								if (_ShapeStir.ShapeCode != "21")
								{
									offsetY = REXGeometry.Multiply(vecZ, 0.5 * stir.dblDiam);
									res = REXGeometry.Add(res, offsetY);
								}
								if (_ShapeStir.ShapeCode == "31")
								{
									offsetY = REXGeometry.Multiply(vecY, 0.5 * stir.dblDiam);
									res = REXGeometry.Add(res, offsetY);
								}
							}

							// These two codes apply whether or not IsBeam is set: 41 moves a full
							// diameter along +DirectionY, and 00 moves half a diameter.
							if (_ShapeStir.ShapeCode == "41")
							{
								offsetY = REXGeometry.Multiply(vecY, -1 * stir.dblDiam);
								res = REXGeometry.Add(res, offsetY);
							}
							else if (_ShapeStir.ShapeCode == "00")
							{
								offsetY = REXGeometry.Multiply(vecY, -0.5 * stir.dblDiam);
								res = REXGeometry.Add(res, offsetY);
							}
						}
					}
					else
					{
						// With an empty shape code, a non-beam stirrup moves 1.5 diameters along
						// both −DirectionY and −DirectionZ (0.015 each for d = 0.01); a beam
						// stirrup moves 0.5 diameter along −DirectionY only.
						if (!IsBeam)
						{
							offsetY = REXGeometry.Multiply(vecY, 1.5 * stir.dblDiam);
							res = REXGeometry.Add(res, offsetY);

							offsetZ = REXGeometry.Multiply(vecZ, 1.5 * stir.dblDiam);
							res = REXGeometry.Add(res, offsetZ);
						}
						else
						{
							offsetY = REXGeometry.Multiply(vecY, 0.5 * stir.dblDiam);
							res = REXGeometry.Add(res, offsetY);
						}
					}


				}


			}
			return res;
		}

		/// <summary>
		/// Returns a new copy of OriginPnt. For T9 and T5 the copy is moved along −BasisX by
		/// ShapeDims.B minus the stirrup diameter, e.g. 0.29 for B = 0.30 and d = 0.01; BasisX must
		/// already be set on the stirrup frame.
		/// </summary>
		private double[] AdjustInsertionPoint(AREXRnfShapeStirrup _ShapeStir, double[] OriginPnt)
		{
			double[] res = new double[3];
			OriginPnt.CopyTo(res, 0);
			if (_ShapeStir.ShapeCode == "T9" || _ShapeStir.ShapeCode == "T5")
			{
				double[] offset = REXGeometry.GetUnitVector(_ShapeStir.TranRexLoc.BasisX);
				offset = REXGeometry.Multiply(offset, -1 * (_ShapeStir.ShapeDims.B - _ShapeStir.GetStirrup().dblDiam));
				res = REXGeometry.Add(OriginPnt, offset);
			}

			return res;
		}

		/// <summary>
		/// Builds one RnfStirrup from the bar points at index 0; the insertion points are used only
		/// by the zone builders. _MoveToBorder zeroes the first coordinate of every point before
		/// conversion.
		/// </summary>
		public RnfStirrup ConvertStir(RobotRebarNew _Stir, bool _MoveToBorder)
		{
			RnfStirrup Res;

			RobotRebarShapeNew RobotShape = new RobotRebarShapeNew(m_Code);

			int TotalCnt = _Stir.InsPnt.Count;

			Res = new RnfStirrup();
			Res.dblCover = 0;
			Res.dblDiam = _Stir.Diameter * M2FT;
			

			if (_Stir.SteelType == butl.IRCSteelType.rcstTransvers) 
				Res.strSteel = m_Settings.TranSteelName;
			else
				Res.strSteel = m_Settings.LongSteelName;
			
			Res.dblHookDirStart = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.StartHook.Vector.GetDoubleArray()));
			Res.dblHookDirEnd = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_Stir.EndHook.Vector.GetDoubleArray()));
			

			Res.dblDistributionDir = REXGeometry.GetUnitVector( ConvVecFromRobotLCS2RexLCS( _Stir.DirectionX.GetDoubleArray()));

			// Here the vector is normalised before conversion, the reverse order of the
			// distribution direction above.
			double[] tmpDbl = REXGeometry.GetUnitVector(_Stir.DirectionX.GetDoubleArray());
			Res.dblNormal = ConvVecFromRobotLCS2RexLCS(tmpDbl);

			Res.intHookStart = (int)_Stir.StartHook.Angle;
			Res.dblHookStartLen = _Stir.StartHook.Length;
			Res.intHookEnd = (int)_Stir.EndHook.Angle;
			Res.dblHookEndLen = _Stir.EndHook.Length;
			Res.dblHookBend = _Stir.BendDiam;
			Res.dblBend = Res.dblHookBend;
			// A stirrup counts as closed when its first and last points compare equal with == and
			// its new shape code is non-empty. A closed outline leaves the repeated last point out
			// of the count, e.g. 5 points give 4.
			Res.blnIsClosed = _Stir.GetBarPoints(0)[0] == _Stir.GetBarPoints(0)[(_Stir.GetBarPoints(0).Count - 1)] && (_Stir.NewShapeCode != "");
			
			if (Res.blnIsClosed)
				Res.intNumOutlnPts = _Stir.GetBarPoints(0).Count - 1;
			else
				Res.intNumOutlnPts = _Stir.GetBarPoints(0).Count;

			Res.dblOutline = _Stir.BarPointsAsArray(0);

			if (_MoveToBorder)
			{
				// pointCount uses integer division, so a trailing partial triple is ignored;
				// m_Util indexes points from 1, hence n + 1.
				int pointCount = Res.dblOutline.GetLength(0) / 3;

				for (int n = 0; n < pointCount; n++)
				{
					// Zeroing the first input coordinate puts every point at the same position
					// along that axis, which the untransformed conversion maps to the third axis.
					m_Util.SetPnt(Res.dblOutline, n + 1, 0, m_Util.GetY(Res.dblOutline, n + 1), m_Util.GetZ(Res.dblOutline, n + 1));
				}
			}


			Res.dblOutline = ConvPtsFromRobotLCS2RexLCS(Res.dblOutline);

			// dblPoints is copied before the RADIUS adjustment below, so only dblOutline receives
			// it.
			Res.dblPoints = new double[Res.dblOutline.GetLength(0)];

			Res.dblOutline.CopyTo(Res.dblPoints,0);

			// intNumPts equals intNumOutlnPts, so for a closed stirrup dblPoints holds one more
			// point than intNumPts counts.
			Res.intNumPts = Res.intNumOutlnPts;

			

			// Attributes are matched by position: only entry 0 is checked for RADIUS and only
			// entry 1 for LAPSPLICE. RADIUS is added to the first coordinate of the first outline
			// point.
			if (_Stir.Attributes.Count > 0)
			{
				RobotRebarAttr attr = _Stir.Attributes[0];
				if(attr.Name == "RADIUS")
				{
					Res.dblOutline[0] += attr.Value;
				}
			}

			if (_Stir.Attributes.Count > 1)
			{
				RobotRebarAttr attr = _Stir.Attributes[1];
				if (attr.Name == "LAPSPLICE")
				{
					Res.dblLapSpliceCoeff = attr.Value;
				}
			}

			return Res;
		}

		/// <summary>
		/// Defaults to CLOSED. Only the NF design code maps the listed ShapeCode values; any other
		/// code, unlisted shape code or null stirrup gives CLOSED.
		/// </summary>
		public RnfStirType GetBeamStirType( RobotRebarNew _Stir)
		{
			RnfStirType Res = RnfStirType.CLOSED;

			if((_Stir != null) && (m_Code == eRobotRnfShapeCode.NF))
			{
				switch(_Stir.ShapeCode) 
				{
					case 500:
					case 520:
					case 521:
					case 522:
						return RnfStirType.CLOSED;

					case 400:
					case 420:
					case 422:
					case 429:
						return RnfStirType.U_LETTER;

					case 624:
						return RnfStirType.SEISMIC;
				}

			}

			return Res;
		}

		/// <summary>
		/// Builds zones from the X coordinates of the insertion points, with a fixed (0,0,1)
		/// distribution direction; fewer than two points give an empty list. A gap within 0.001 of
		/// the current zone's spacing extends that zone.
		/// </summary>
		public List<RnfDistZone> CreateStirDistZones(RobotRebarNew _Bar, out double[] _DistDir)
		{
			List<RnfDistZone> Res = new List<RnfDistZone>();
			_DistDir = new double[] { 0, 0, 1 };

			if(_Bar.InsertionPoints.Count > 1)
			{
				_Bar.XSortInsPts();

				RnfDistZone tmpZone = new RnfDistZone();
				tmpZone.dblStartPos = _Bar.InsertionPoints[0].X * M2FT;
				tmpZone.dblSpacing = _Bar.InsertionPoints[1].X * M2FT - tmpZone.dblStartPos;
				tmpZone.dblLen = tmpZone.dblSpacing;
				tmpZone.intElemNum = 1;

				// Trace for X = 0, 0.1, 0.2, 0.4: zone 1 starts at 0 with spacing 0.1 and grows to
				// length 0.2 and 2 elements; the 0.2 gap then closes it and opens zone 2 at 0.2.
				for (int i = 2; i < _Bar.InsertionPoints.Count; i++)
				{
					double newSpacing = (_Bar.InsertionPoints[i].X - _Bar.InsertionPoints[i - 1].X) * M2FT;

					if (Math.Abs(newSpacing - tmpZone.dblSpacing) < 0.001)
					{
						tmpZone.dblLen += tmpZone.dblSpacing;
						tmpZone.intElemNum++;
					}
					else
					{
						Res.Add(tmpZone);
						tmpZone = new RnfDistZone();
						
						tmpZone.dblStartPos = _Bar.InsertionPoints[i - 1].X * M2FT;
						tmpZone.dblSpacing = newSpacing;
						tmpZone.dblLen = tmpZone.dblSpacing;
						tmpZone.intElemNum = 1;
					}
				}

				// The closing increment makes the last zone count its end point too, so the
				// element counts add up to the number of points: 2 + 2 = 4 in the trace above.
				tmpZone.intElemNum++;
				Res.Add(tmpZone);
			}

			return Res;
		}

		/// <summary>
		/// Builds zones from the spacing of the insertion points measured along DirectionX, with
		/// start positions measured from the first point. It also returns the direction from the
		/// first two points, and sets _ReverseHooks when that direction disagrees with DirectionX.
		/// </summary>
		public List<RnfDistZone> CreateBarDistZones(RobotRebarNew _Bar, out double[] _DistDir, out bool _ReverseHooks)
		{
			List<RnfDistZone> Res = new List<RnfDistZone>();
			_DistDir = _Bar.DirectionX.GetDoubleArray();
			_ReverseHooks = false;

			if (_Bar.InsertionPoints.Count > 1)
			{
				double[] dblPnt = _Bar.InsertionPoints[0].GetDoubleArray();
				// The direction runs from insertion point 0 to point 1 in the input frame, so it
				// follows the list order, not DirectionX.
				_DistDir = REXGeometry.Subtract(_Bar.InsertionPoints[1].GetDoubleArray(), dblPnt);
				_DistDir = REXGeometry.GetUnitVector(_DistDir);

				double[] barDistDir = _Bar.DirectionX.GetDoubleArray();
				barDistDir = REXGeometry.GetUnitVector(barDistDir);
				// Bar types in this set never set _ReverseHooks. For other types, any component
				// differing by more than 0.001 from unit DirectionX sets it; e.g. an opposite
				// direction does.
				bool topOneIsBeamBar = false;
				if( _Bar.BarType == butl.IRCBarType.rcbtBeam
					|| _Bar.BarType == butl.IRCBarType.rcbtBeamTrees  // 512
					|| _Bar.BarType == butl.IRCBarType.rcbtBeamHangers // 8
					|| _Bar.BarType == butl.IRCBarType.rcbtBeamCages_2007 //2048
					|| _Bar.BarType == butl.IRCBarType.rcbtColumn //2
					|| _Bar.BarType == butl.IRCBarType.rcbtColumnCages2007 //8192
					|| _Bar.BarType == butl.IRCBarType.rcbtBeamStirrups //32
					)
				{
					topOneIsBeamBar = true;
				}

				if (!topOneIsBeamBar)
				{
					if (Math.Abs(_DistDir[0] - barDistDir[0]) > 0.001 ||
						Math.Abs(_DistDir[1] - barDistDir[1]) > 0.001 ||
						Math.Abs(_DistDir[2] - barDistDir[2]) > 0.001)
					{
						_ReverseHooks = true;
					}
				}


				_DistDir = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_DistDir));
				RnfDistZone tmpZone = new RnfDistZone();

				// This frame has a zero origin and the bar's three directions, so
				// TransformSinglePt2Local expresses each insertion point in the bar's own axes;
				// only component 0 is used.
				TransformDbl tmptran = new TransformDbl();
				tmptran.Origin = new double[3];
				tmptran.BasisX = _Bar.DirectionX.GetDoubleArray();
				tmptran.BasisY = _Bar.DirectionY.GetDoubleArray();
				tmptran.BasisZ = _Bar.DirectionZ.GetDoubleArray();

				double[] tmpDbl = new double[3];
				double[] tmpDbl2 = new double[3];
				tmpDbl = REXGeometry.TransformSinglePt2Local(_Bar.InsertionPoints[0].GetDoubleArray(),tmptran);
				
				tmpZone.dblStartPos = tmpDbl[0];

				tmpZone.dblStartPos = 0;


				// Res_End is the running distance from the first insertion point, which itself
				// gets start 0; each new zone starts at the current Res_End.
				double Res_End = tmpZone.dblStartPos;

				tmpDbl2 = REXGeometry.TransformSinglePt2Local(_Bar.InsertionPoints[1].GetDoubleArray(), tmptran);
				tmpZone.dblSpacing = Math.Abs(tmpDbl2[0] - tmpDbl[0]);

				tmpZone.dblLen = tmpZone.dblSpacing;
				tmpZone.intElemNum = 1;
				Res_End += tmpZone.dblSpacing;

				for (int i = 2; i < _Bar.InsertionPoints.Count; i++)
				{
					tmpDbl = REXGeometry.TransformSinglePt2Local(_Bar.InsertionPoints[i].GetDoubleArray(), tmptran);
					tmpDbl2 = REXGeometry.TransformSinglePt2Local(_Bar.InsertionPoints[i - 1].GetDoubleArray(), tmptran);
					double newSpacing = Math.Abs(tmpDbl[0] - tmpDbl2[0]);

					// Same 0.001 tolerance as the stirrup zones; e.g. local positions 0, 0.1, 0.2,
					// 0.4 give a 2-element zone at 0 and a new zone at Res_End = 0.2.
					if (Math.Abs(newSpacing - tmpZone.dblSpacing) < 0.001)
					{
						tmpZone.dblLen += Math.Abs(tmpZone.dblSpacing);
						tmpZone.intElemNum++;
					}
					else
					{
						tmpZone.dblSpacing = Math.Abs(tmpZone.dblSpacing);
						Res.Add(tmpZone);
						tmpZone = new RnfDistZone();
						dblPnt = ConvPtsFromRobotLCS2RexLCS(_Bar.InsertionPoints[i].GetDoubleArray());
						tmpZone.dblStartPos = Res_End;
						tmpZone.dblSpacing = newSpacing;
						tmpZone.dblLen = Math.Abs(tmpZone.dblSpacing);
						tmpZone.intElemNum = 1;
					}
					Res_End += newSpacing;
				}

				// As in CreateStirDistZones, the last zone also counts its end point.
				tmpZone.intElemNum++;
				Res.Add(tmpZone);
			}
			else
			{
				// One insertion point, or none, gives a single one-element zone whose spacing and
				// length equal the bar diameter, with the converted unit DirectionX as the
				// direction.
				RnfDistZone tmpZone = new RnfDistZone();

				tmpZone.dblStartPos = 0;
				tmpZone.dblSpacing = _Bar.Diameter;
				tmpZone.dblLen = _Bar.Diameter;
				tmpZone.intElemNum = 1;
				Res.Add(tmpZone);
				_DistDir = _Bar.DirectionX.GetDoubleArray();
				_DistDir = REXGeometry.GetUnitVector(ConvVecFromRobotLCS2RexLCS(_DistDir));
			}

			return Res;
		}

		/// <summary>
		/// Each stirrup-type rebar adds one entry each to _Stirs, _Zones and _ShapeStirs at the
		/// same index, with zones from CreateStirDistZones. Other rebars add one shape bar and one
		/// RnfBar per insertion point.
		/// </summary>
		public void Convert(ref List<RobotRebarNew> _ReBars,
			out List<RnfBar> _Bars, 
			out List<RnfStirrup> _Stirs, 
			out List<List<RnfDistZone>> _Zones,
			out List<AREXRnfShapeBar> _ShapeBars,
			out List<AREXRnfShapeStirrup> _ShapeStirs)
		{
			_Bars = new List<RnfBar>();
			_Stirs = new List<RnfStirrup>();
			_Zones = new List<List<RnfDistZone>>();
			_ShapeBars = new List<AREXRnfShapeBar>();
			_ShapeStirs = new List<AREXRnfShapeStirrup>();
			int cnt = 0;
			foreach (RobotRebarNew rebar in _ReBars)
			{
				try
				{
					if (rebar.BarType == butl.IRCBarType.rcbtBeam // 128
						|| rebar.BarType == butl.IRCBarType.rcbtBeamTrees  // 512
						|| rebar.BarType == butl.IRCBarType.rcbtBeamHangers // 8
						|| rebar.BarType == butl.IRCBarType.rcbtBeamCages_2007 //2048
						|| rebar.BarType == butl.IRCBarType.rcbtColumn //2
						|| rebar.BarType == butl.IRCBarType.rcbtColumnCages2007 //8192
						|| rebar.BarType == butl.IRCBarType.rcbtBeamStirrups //32
						)
					{

						// Passing true flattens the stirrup points before conversion.
						AREXRnfShapeStirrup arexstir = this.ConvertShapeStir(rebar,true);

						double[] tmpDbl = new double[3];
						List<RnfDistZone> zones = this.CreateStirDistZones(rebar, out tmpDbl);

						RnfStirrup stir = arexstir.GetStirrup();

						// The stirrup's distribution direction is overwritten with the (0,0,1)
						// from CreateStirDistZones and written back through SetStirrup, so the
						// shape stirrup carries it too.
						tmpDbl.CopyTo(stir.dblDistributionDir, 0);
						arexstir.SetStirrup(stir);

						_Stirs.Add(stir);
						_Zones.Add(zones);
						_ShapeStirs.Add(arexstir);
					}
					else
					{


						List<AREXRnfShapeBar> shapes = this.ConvertShapeBar2(rebar);

						_ShapeBars.AddRange(shapes);

						foreach (AREXRnfShapeBar shape in shapes)
						{
							// _Bars receives the RnfBar held by each shape bar, which keeps _Bars
							// and _ShapeBars index-aligned.
							_Bars.Add(shape.GetBar());
						}
					}
				}
				catch (Exception ex)
				{
					// A failed rebar is reported with its list index and ShapeCode and then
					// skipped; cnt counts every rebar, so the index matches _ReBars.
					MessageBox.Show("Bar convertion problem: bar index = " + cnt.ToString() + " ShapeCode = " + rebar.ShapeCode.ToString());
				}
				cnt++;
			}
		}

		/// <summary>
		/// Stirrups come from ConvertStir with flattening and get zones from CreateStirDistZones,
		/// whose direction is discarded. Bars give one RnfBar per insertion point and no zones.
		/// </summary>
		public void Convert(ref List<RobotRebarNew>  _ReBars,
			out List<RnfBar> _Bars,
			out List<RnfStirrup> _Stirs, 
			out List<List<RnfDistZone>> _Zones)
		{
			_Bars = new List<RnfBar>();
			_Stirs = new List<RnfStirrup>();
			_Zones = new List<List<RnfDistZone>>();
			int cnt = 0;
			foreach(RobotRebarNew rebar in _ReBars) 
			{
				try
				{
					if (rebar.BarType == butl.IRCBarType.rcbtBeam
						|| rebar.BarType == butl.IRCBarType.rcbtBeamTrees
						|| rebar.BarType == butl.IRCBarType.rcbtBeamHangers
						|| rebar.BarType == butl.IRCBarType.rcbtBeamCages_2007
						|| rebar.BarType == butl.IRCBarType.rcbtColumn
						|| rebar.BarType == butl.IRCBarType.rcbtColumnCages2007
						|| rebar.BarType == butl.IRCBarType.rcbtBeamStirrups)
					{
						RnfStirrup stir =
							this.ConvertStir(rebar, true);

						double[] tmpDbl = new double[3];
						List<RnfDistZone> zones =
							this.CreateStirDistZones(rebar, out tmpDbl);

						_Stirs.Add(stir);
						_Zones.Add(zones);
					}
					else
					{
						List<RnfBar> newBars = 
							this.ConvertBar2(rebar);

						_Bars.AddRange(newBars);
					}
				}
				catch(Exception ex)
				{
					// Same reporting as the other overloads; the loop goes on with the next rebar.
					MessageBox.Show("Bar convertion problem: bar index = " + cnt.ToString() + " ShapeCode = " + rebar.ShapeCode.ToString());
				}
				 cnt++;
			}
		}

		/// <summary>
		/// Bars and stirrups each get their own zones and distribution vector from
		/// CreateBarDistZones. Each rebar adds exactly one entry to either the bar lists or the
		/// stirrup lists, so entries within each group share an index.
		/// </summary>
		public  void Convert( ref List<RobotRebarNew>  _ReBars,
			out List<RnfBar> _Bars,
			out List<List<RnfDistZone>> _BarZones,
			out List<double[]> _BarDistVec,
			out List<RnfStirrup> _Stirs, 
			out List<List<RnfDistZone>> _StirZones,
			out List<double[]> _StirDistVec)
		{
			_Bars = new List<RnfBar>();
			_Stirs  = new List<RnfStirrup>();
			_BarZones  = new List<List<RnfDistZone>>();
			_StirZones  = new List<List<RnfDistZone>>();
			_BarDistVec  = new List<double[]>();
			_StirDistVec  = new List<double[]>();
			int cnt = 0;
			foreach(RobotRebarNew rebar in _ReBars) {
				try
				{
					if (rebar.BarType == butl.IRCBarType.rcbtBeam // 128
						|| rebar.BarType == butl.IRCBarType.rcbtBeamTrees  // 512
						|| rebar.BarType == butl.IRCBarType.rcbtBeamHangers // 8
						|| rebar.BarType == butl.IRCBarType.rcbtBeamCages_2007 //2048
						|| rebar.BarType == butl.IRCBarType.rcbtColumn //2
						|| rebar.BarType == butl.IRCBarType.rcbtColumnCages2007 //8192
						|| rebar.BarType == butl.IRCBarType.rcbtBeamStirrups //32
						)
					{

						// Stirrups are not flattened in this overload.
						RnfStirrup stir = this.ConvertStir(rebar, false);

						double[] tmpDbl = new double[3];
						bool reverseHooks = false;
						List<RnfDistZone> zones =
							this.CreateBarDistZones(rebar, out tmpDbl, out reverseHooks);

						//inverting the distribution vector. 
						//This is the stirrup modification. Hooks are winded. First  distribution vec pointed 
						//in the hook direction, we modify that.
						tmpDbl[0] = -tmpDbl[0];
						tmpDbl[1] = -tmpDbl[1];
						tmpDbl[2] = -tmpDbl[2];

						_Stirs.Add(stir);
						_StirZones.Add(zones);
						_StirDistVec.Add(tmpDbl);
					}
					else
					{

						double[] tmpDbl = new double[3];
						// Every per-insertion-point bar is built, but only the first is kept
						// below; the zones record the spacing of all insertion points.
						List<RnfBar> newBars = this.ConvertBar(rebar);
						bool reverseHooks = false;
						List<RnfDistZone> zones =
							this.CreateBarDistZones(rebar, out tmpDbl, out reverseHooks);

						newBars.RemoveRange(1, newBars.Count - 1);

						//inverting the distribution vector. GiD bar recognition wants the distribution
						//to be in opposite way than the hooks are
						if (reverseHooks)
						{

							// The changed bar is put back by removing index 0 and appending it,
							// which leaves it as the only entry.
							RnfBar bar = newBars[0];

							bar.dblHookDirStart = GetReversedHookVector(bar.dblHookDirStart);
							bar.dblHookDirEnd = GetReversedHookVector(bar.dblHookDirEnd);
							newBars.RemoveAt(0);

							newBars.Add(bar);
						}


						_Bars.AddRange(newBars);
						_BarZones.Add(zones);
						// Unlike the stirrup vector above, the bar vector is not negated and does
						// not depend on reverseHooks.
						_BarDistVec.Add(tmpDbl);
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("Bar convertion problem: bar index = " + cnt.ToString() + " ShapeCode = " + rebar.ShapeCode.ToString());
				}
				 cnt++;
			}
		}

		/// <summary>
		/// Shape-object form of the previous overload. Stirrups go through ConvertShapeStir without
		/// flattening and take the direction from CreateBarDistZones without negation. Bars keep
		/// only the first shape bar, with its hooks reversed through GetBar and SetBar when needed.
		/// </summary>
		public void Convert(ref List<RobotRebarNew> _ReBars,
		out List<RnfBar> _Bars,
		out List<List<RnfDistZone>> _BarZones,
		out List<double[]> _BarDistVec,
		out List<RnfStirrup> _Stirs,
		out List<List<RnfDistZone>> _StirZones,
		out List<double[]> _StirDistVec,
		out List<AREXRnfShapeBar> _ShapeBars,
		out List<AREXRnfShapeStirrup> _ShapeStirs)
		{
			_Bars = new List<RnfBar>();
			_Stirs = new List<RnfStirrup>();
			_BarZones = new List<List<RnfDistZone>>();
			_StirZones = new List<List<RnfDistZone>>();
			_BarDistVec = new List<double[]>();
			_StirDistVec = new List<double[]>();

			_ShapeBars = new List<AREXRnfShapeBar>();
			_ShapeStirs = new List<AREXRnfShapeStirrup>();



			int cnt = 0;
			foreach (RobotRebarNew rebar in _ReBars)
			{
				try
				{

					if (rebar.BarType == butl.IRCBarType.rcbtBeam // 128
						|| rebar.BarType == butl.IRCBarType.rcbtBeamTrees  // 512
						|| rebar.BarType == butl.IRCBarType.rcbtBeamHangers // 8
						|| rebar.BarType == butl.IRCBarType.rcbtBeamCages_2007 //2048
						|| rebar.BarType == butl.IRCBarType.rcbtColumn //2
						|| rebar.BarType == butl.IRCBarType.rcbtColumnCages2007 //8192
						|| rebar.BarType == butl.IRCBarType.rcbtBeamStirrups //32
						)
					{

						AREXRnfShapeStirrup arexstir = this.ConvertShapeStir(rebar, false);

						double[] tmpDbl = new double[3];
						bool reverseHooks = false;
						List<RnfDistZone> zones =
							this.CreateBarDistZones(rebar, out tmpDbl, out reverseHooks);

						RnfStirrup stir = arexstir.GetStirrup();
						// The direction is copied into the stirrup and written back, so both the
						// shape stirrup and the _Stirs entry carry it.
						tmpDbl.CopyTo(stir.dblDistributionDir, 0);
						arexstir.SetStirrup(stir);

						_Stirs.Add(stir);
						_StirZones.Add(zones);
						_StirDistVec.Add(tmpDbl);
						_ShapeStirs.Add(arexstir);
					}
					else
					{

						double[] tmpDbl = new double[3];
						List<AREXRnfShapeBar> shapes = this.ConvertShapeBar2(rebar);
						bool reverseHooks = false;
						List<RnfDistZone> zones =
							this.CreateBarDistZones(rebar, out tmpDbl, out reverseHooks);



						// Only the first shape bar per rebar remains, so _Bars, _BarZones,
						// _BarDistVec and _ShapeBars each get one entry per bar rebar.
						shapes.RemoveRange(1, shapes.Count - 1);


						//inverting the distribution vector. GiD bar recognition wants the distribution
						//to be in opposite way than the hooks are
						if (reverseHooks)
						{

							foreach (AREXRnfShapeBar shapebar in shapes)
							{
								RnfBar bar = shapebar.GetBar();

								bar.dblHookDirStart = GetReversedHookVector(bar.dblHookDirStart);
								bar.dblHookDirEnd = GetReversedHookVector(bar.dblHookDirEnd);
								// SetBar stores the edited hook directions in the shape bar, which
								// the _Bars loop below then reads.
								shapebar.SetBar(bar);
							}
						}

						foreach (AREXRnfShapeBar shapebar in shapes)
						{
							_Bars.Add(shapebar.GetBar());
						}
						_BarZones.Add(zones);
						_BarDistVec.Add(tmpDbl);

						_ShapeBars.AddRange(shapes);


					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Bar convertion problem: bar index = " + cnt.ToString() + " ShapeCode = " + rebar.ShapeCode.ToString());
				}
				cnt++;
			}
		}


		/// <summary>
		/// Normalises, then negates; e.g. (0, 2, 0) becomes (0, −1, 0).
		/// </summary>
		private double[] GetReversedHookVector(double[] _Hook)
		{
			double[] res = REXGeometry.GetUnitVector(_Hook);
			res[0] = -res[0];
			res[1] = -res[1];
			res[2] = -res[2];

			return res;
		}

		/// <summary>
		/// Converts a flat x,y,z array point by point into a clone. With m_tran set, each point
		/// goes into m_tran's local frame. Otherwise input Y and Z, centred by half the section
		/// width and height, become X and Y, and input X becomes Z.
		/// </summary>
		private double[] ConvPtsFromRobotLCS2RexLCS(double[] _RobotPnt)
		{
			double[] RexPnt = (double[]) _RobotPnt.Clone();
			int count = (_RobotPnt.GetLength(0) + 1) / 3;
			double[] tmpPnt = new double[3];
			// Robot (Y,Z,X) => AREX (X,Y,Z) 
			// also Transform to local rebar origin

			for(int i = 0; i < count; i++) 
			{
				if (m_tran != null)
				{
					tmpPnt[0] = _RobotPnt[(i) * 3];
					tmpPnt[1] = _RobotPnt[(i) * 3 + 1];
					tmpPnt[2] = _RobotPnt[(i) * 3 + 2];

					tmpPnt = REXGeometry.TransformSinglePt2Local(tmpPnt, m_tran);

					RexPnt[(i) * 3] = tmpPnt[0];
					RexPnt[(i) * 3 + 1] = tmpPnt[1];
					RexPnt[(i) * 3 + 2] = tmpPnt[2];
				}
				else
				{
					RexPnt[(i) * 3] = M2FT * (_RobotPnt[(i) * 3 + 1] - 0.5 * m_SectionB);
					RexPnt[(i) * 3 + 1] = M2FT * (_RobotPnt[(i) * 3 + 2] - 0.5 * m_SectionH);
					RexPnt[(i) * 3 + 2] = M2FT * _RobotPnt[(i) * 3];
				}
			}

			return RexPnt;
		}

		/// <summary>
		/// Vectors get the same axis rotation as points but no shift, e.g. (1, 2, 3) becomes (2, 3,
		/// 1); with m_tran set, TransformVector2Local is used instead. Nothing is normalised here.
		/// </summary>
		private double[] ConvVecFromRobotLCS2RexLCS(double[] _RobotVec) 
		{

			double[] tmp = new double[3];

			if (m_tran != null) {
				tmp = REXGeometry.TransformVector2Local(_RobotVec, m_tran);
				
			} else {
				tmp[0] = _RobotVec[1];
				tmp[1] = _RobotVec[2];
				tmp[2] = _RobotVec[0];
			}

			return tmp;
		}
		
		/// <summary>
		/// Returns a new array with every point translated by _Vec; m_Util point indexes start at
		/// 1.
		/// </summary>
		private double[] MovePts(double[] _Pts, double[] _Vec) 
		{
			int cnt = (_Pts.GetLength(0) + 1)/3;
			double[] res = new double[cnt*3];
			if(cnt > 0) {
				for(int i = 1; i <= cnt; i++) 
				{
					double[] tmpPt = new double[3];
					m_Util.GetFromPnt(tmpPt, 1, _Pts, i);
					tmpPt = m_Geom.VecAdd(tmpPt, _Vec);
					m_Util.SetPnt(res, i, tmpPt[0], tmpPt[1], tmpPt[2]);
				}
			}
			return res;
		}

		/// <summary>
		/// Rebuilds the outline of a bent bar from its segments (length, bend angle, diameter). It
		/// traces a 2D polyline, places corners at segment-line intersections or offsets them for
		/// sharp bends, and turns a full-circle bend into 32 arc points. It then maps the points
		/// onto DirectionY and DirectionZ and moves them so point _StartSegIdx lands on insertion
		/// point _InsPntIdx. With no segments it returns false, null outputs and a zero count.
		/// </summary>
		private bool CalcPts(RobotRebarNew _Bar,
			int _InsPntIdx,
			int _StartSegIdx,
			int _HookStartAngle,
			int _HookEndAngle,
			bool _IsClosed,
			bool _IsRoundStir,
			out double[] _RobotSegStart,
			out double[] _BarPts,
			out int _BarPtsCount)
		{
			_RobotSegStart = null;
			_BarPtsCount = 0;
			_BarPts = null;

			if (_Bar.Segments.Count > 0)
			{
				// _RobotSegStart and robotPts hold each segment's start and end point, 1-based
				// through m_Util; the trace starts at the origin heading along +X.
				_RobotSegStart = new double[_Bar.Segments.Count * 3];
				double[] robotPts = new double[_Bar.Segments.Count * 3];
				double[] robotVecStart = new double[] { 1, 0, 0 };
				double[] robotPt = new double[3];
				int x = 0;

				foreach (RobotBarSegment segment in _Bar.Segments)
				{
					// From the second segment on, the running point moves half the segment
					// diameter along VecNorm of the current heading, with the sign set by the bend
					// direction. It then moves back by that offset rotated by the bend angle,
					// shifting the next start to allow for bending around that diameter.
					if (x > 0)
					{
						double[] robotOffset = m_Geom.VecNorm(robotVecStart);
						robotOffset = m_Geom.VecUnit(robotOffset);

						if (segment.Angle > 0)
							robotOffset = m_Geom.VecMultiply(robotOffset, -1.0 * 0.5 * segment.Diameter);
						else
							robotOffset = m_Geom.VecMultiply(robotOffset, 0.5 * segment.Diameter);

						robotPt = m_Geom.VecAdd(robotPt, robotOffset);
						robotOffset = m_Geom.VecMultiply(robotOffset, -1);
						robotOffset = m_Geom.VecRotateXY(robotOffset, segment.Angle);
						robotPt = m_Geom.VecAdd(robotPt, robotOffset);
					}

					// The heading is rotated by the bend angle before the segment start is stored,
					// then scaled to the segment length to reach the segment end.
					robotVecStart = m_Geom.VecRotateXY(robotVecStart, segment.Angle);
					m_Util.GetFromPnt(_RobotSegStart, x + 1, robotPt, 1);
					robotVecStart = m_Geom.VecUnit(robotVecStart);
					robotVecStart = m_Geom.VecMultiply(robotVecStart, segment.Length);
					robotPt = m_Geom.VecAdd(robotPt, robotVecStart);
					m_Util.GetFromPnt(robotPts, x + 1, robotPt, 1);

					x++;
				}

				// One point per segment end plus the first start. Each hooked end removes one
				// point, and a start hook also lowers _StartSegIdx because segment 0 is then
				// skipped.
				_BarPtsCount = _Bar.Segments.Count + 1;
				double[] pnt = new double[3];

				if (_HookStartAngle != 0)
				{
					_BarPtsCount = _BarPtsCount - 1;
					_StartSegIdx--;
				}

				if (_HookEndAngle != 0)
					_BarPtsCount = _BarPtsCount - 1;

				// The extra 96 doubles leave room for the 32 arc points a full-circle bend can
				// add.
				_BarPts = new double[(_BarPtsCount * 2 * 3) + 96];
				double[] pt1 = new double[3];
				double[] pt2 = new double[3];
				double[] vec1 = new double[3];
				double[] vec2 = new double[3];
				double[] p1 = new double[3];
				double[] p2 = new double[3];
				bool DummyPt = false;
				double[] DummyRobotPt = new double[3];

				int s = 1;
				int i;

				for (i = 0; i < _Bar.Segments.Count; i++)
				{
					// Segment 0 is skipped entirely when there is a start hook; s is the 1-based
					// write position in _BarPts.
					if (i != 0 || _HookStartAngle == 0)
					{
						if (i == 0 && _HookStartAngle == 0)
						{
							m_Util.GetFromPnt(_BarPts, s, _RobotSegStart, 1);
							s++;
						}

						// p1 is the line through the previous segment and p2 the line through this
						// one; their intersection is the default corner.
						if (i > 0)
						{
							m_Util.GetFromPnt(pt1, 1, _RobotSegStart, i);
							m_Util.GetFromPnt(pt2, 1, robotPts, i);
							vec1 = m_Geom.VecDefine(pt1, pt2);
							p1 = m_Geom.PointVectToLine(pt2, vec1);

							m_Util.GetFromPnt(pt1, 1, robotPts, i + 1);
							m_Util.GetFromPnt(pt2, 1, _RobotSegStart, i + 1);
							vec2 = m_Geom.VecDefine(pt1, pt2);
							p2 = m_Geom.PointVectToLine(pt2, vec2);

							double Angle = Math.Abs(_Bar.Segments[i].Angle);
							// For round stirrups with two segments, an angle within 0.1 of 2π is
							// raised by 0.1 so that it passes the full-circle test below even when
							// slightly short.
							if (_IsRoundStir)
							{
								if (_Bar.Segments.Count == 2)
								{
									if(Math.Abs(_Bar.Segments[i].Angle-2.0*Math.PI) < 0.1)
									{
										Angle = Angle + 0.1;
									}
								}
							}

							// Full circle: the centre lies R, half the segment diameter, from the
							// previous segment's start, at the accumulated heading plus π/2. 32
							// points are written by rotating a radius vector by Angle/32 each
							// time; e.g. 2π gives steps of about 0.196 rad.
							if (Angle >= 2 * Math.PI - 0.0001)
							{
								double tmpAnglePrev = 0d;

								for (int j = 0; j < i; j++)
								{
									tmpAnglePrev += _Bar.Segments[j].Angle;
								}
								double dblDelta = Angle / 32;
								double tmpAngleStart = tmpAnglePrev + 0.5 * Math.PI;
								double dblR = 0.5 * _Bar.Segments[i].Diameter;
								m_Util.GetFromPnt(pt1, 1, _RobotSegStart, i);
								m_Util.GetFromPnt(pt2, 1, pt1, 1);
								pt2[0] += dblR * Math.Cos(tmpAngleStart);
								pt2[1] += dblR * Math.Sin(tmpAngleStart);
								vec1 = m_Geom.VecDefine(pt2, pt1);

								double dblOffset = 0;
								double[] startPt = new double[3];
								double[] tmpVec1 = new double[3];
								// If points were already written, the sweep widens by
								// atan(distance to the first written point / R) on each side and
								// the radius vector starts toward that point.
								if (s > 1)
								{
									m_Util.GetFromPnt(startPt, 1, _BarPts, 1);
									tmpVec1 = m_Geom.VecDefine(pt1, startPt);
									dblOffset = Math.Atan(m_Geom.VecLen(tmpVec1) / dblR);
									vec1 = m_Geom.VecDefine(pt2, startPt);
									dblDelta = (Angle + 2 * dblOffset) / 32;
									tmpAngleStart += dblOffset;
									m_Util.GetFromPnt(pt1, 1, _RobotSegStart, i);
									m_Util.GetFromPnt(pt2, 1, pt1, 1);
									pt2[0] += dblR * Math.Cos(tmpAngleStart);
									pt2[1] += dblR * Math.Sin(tmpAngleStart);
									vec1 = m_Geom.VecDefine(pt2, startPt);
								}

								for (int j = 0; j < 32; j++)
								{
									vec1 = m_Geom.VecRotateXY(vec1, dblDelta);
									pt1 = m_Geom.VecAdd(pt2, vec1);
									m_Util.GetFromPnt(_BarPts, s, pt1, 1);
									s++;
								}

								// The count is raised by 30 and the loop stops, so segments after
								// a full circle add no points.
								_BarPtsCount = _BarPtsCount + 30;
								break;
							}
							else if (Angle >= Math.PI - 0.0001 && Angle < 2 * Math.PI)
							{
								// Bends of at least π. When not next to a hooked end, two points
								// are written, each half the bend diameter along the neighbouring
								// segment from its end, and _StartSegIdx moves past the inserted
								// point if it lies at or after it. Next to a hook, a single offset
								// point is used instead.
								if (((i > 1 && _HookStartAngle > 0) || (_HookStartAngle == 0)) &&
									((i < _Bar.Segments.Count - 1 && _HookEndAngle > 0) || (_HookEndAngle == 0)))
								{
									vec1 = m_Geom.VecUnit(vec1);
									vec1 = m_Geom.VecMultiply(vec1, 0.5 * _Bar.BendDiam);
									m_Util.GetFromPnt(pnt, 1, robotPts, i);
									pnt = m_Geom.VecAdd(pnt, vec1);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);

									if (_StartSegIdx >= s - 1)
										_StartSegIdx++;

									_BarPtsCount = _BarPtsCount + 1;
									s++;
									vec2 = m_Geom.VecUnit(vec2);
									vec2 = m_Geom.VecMultiply(vec2, 0.5 * _Bar.BendDiam);
									m_Util.GetFromPnt(pnt, 1, _RobotSegStart, i + 1);
									pnt = m_Geom.VecAdd(pnt, vec2);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								}
								else if (i <= Math.Round((double) (_Bar.Segments.Count / 2)))
								{
									// Reached when i <= Math.Round(Segments.Count / 2), where the
									// division is done on integers before rounding, so with 5
									// segments it means i <= 2. The point lies half the bend
									// diameter plus one bar diameter from this segment's start
									// along it; the else branch does the same from the previous
									// segment's end.
									vec2 = m_Geom.VecUnit(vec2);
									vec2 = m_Geom.VecMultiply(vec2, 0.5 * _Bar.BendDiam + _Bar.Diameter);
									m_Util.GetFromPnt(pnt, 1, _RobotSegStart, i + 1);
									pnt = m_Geom.VecAdd(pnt, vec2);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								}
								else
								{
									vec1 = m_Geom.VecUnit(vec1);
									vec1 = m_Geom.VecMultiply(vec1, 0.5 * _Bar.BendDiam + _Bar.Diameter);
									m_Util.GetFromPnt(pnt, 1, robotPts, i);
									pnt = m_Geom.VecAdd(pnt, vec1);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								}
							}
							else if (Angle >= 0.74 * Math.PI &&
								Angle <= 0.76 * Math.PI &&
								!_IsClosed &&
								(i != 1 || _HookStartAngle != 0) &&
								(i != _Bar.Segments.Count - 1 || _HookEndAngle != 0))
							{
								// Bends between 0.74π and 0.76π (about 133° to 137°) on open bars,
								// other than an unhooked first or last bend, get the same single
								// offset point chosen by the same half-count rule.
								if (i <= Math.Round((double) (_Bar.Segments.Count / 2)))
								{
									vec2 = m_Geom.VecUnit(vec2);
									vec2 = m_Geom.VecMultiply(vec2, 0.5 * _Bar.BendDiam + _Bar.Diameter);
									m_Util.GetFromPnt(pnt, 1, _RobotSegStart, i + 1);
									pnt = m_Geom.VecAdd(pnt, vec2);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								}
								else
								{
									vec1 = m_Geom.VecUnit(vec1);
									vec1 = m_Geom.VecMultiply(vec1, 0.5 * _Bar.BendDiam + _Bar.Diameter);
									m_Util.GetFromPnt(pnt, 1, robotPts, i);
									pnt = m_Geom.VecAdd(pnt, vec1);
									m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								}
							}
							else
							{
								// Remaining bends use the line intersection. A first bend in the
								// 0.74π–0.76π range without a start hook also gets a dummy point,
								// half the bend diameter plus half the bar diameter along a
								// segment; when _StartSegIdx is 0 or 1 it becomes the anchor.
								pnt = m_Geom.FindPointFromLines(p1, p2);
								m_Util.SetPnt(_BarPts, s, pnt[0], pnt[1], 0.0);
								pnt = new double[3];

								if (Angle >= 0.74 * Math.PI &&
									Angle <= 0.76 * Math.PI &&
									!_IsClosed &&
									i == 1 &&
									_HookStartAngle == 0)
								{
									if (_StartSegIdx == 0 || _StartSegIdx == 1)
									{
										DummyPt = true;
										if (i <= Math.Round((double) (_Bar.Segments.Count / 2)))
										{
											vec2 = m_Geom.VecUnit(vec2);
											vec2 = m_Geom.VecMultiply(vec2, 0.5 * _Bar.BendDiam + 0.5 * _Bar.Diameter);
											m_Util.GetFromPnt(pnt, 1, _RobotSegStart, i + 1);
											pnt = m_Geom.VecAdd(pnt, vec2);
											m_Util.SetPnt(DummyRobotPt, 1, pnt[0], pnt[1], 0.0);
										}
										else
										{
											vec1 = m_Geom.VecUnit(vec1);
											vec1 = m_Geom.VecMultiply(vec1, 0.5 * _Bar.BendDiam + 0.5 * _Bar.Diameter);
											m_Util.GetFromPnt(pnt, 1, robotPts, i);
											pnt = m_Geom.VecAdd(pnt, vec1);
											m_Util.SetPnt(DummyRobotPt, 1, pnt[0], pnt[1], 0.0);
										}
									}
								}
							}

							s++;
						}

						// The end of the last segment is written only when there is no end hook.
						if (i == _Bar.Segments.Count - 1 && _HookEndAngle == 0)
						{
							m_Util.GetFromPnt(_BarPts, s, robotPts, i + 1);
							s++;
						}
					}
				}

				// Only the first _BarPtsCount points are kept, dropping the unused buffer space.
				double[] tmpBarPts = new double[_BarPtsCount * 3];

				for (i = 0; i < _BarPtsCount; i++)
				{
					m_Util.GetFromPnt(tmpBarPts, i + 1, _BarPts, i + 1);
				}

				_BarPts = tmpBarPts;

				// For closed bars, the first and last points become the intersection of the lines
				// through points 1–2 and 4–5, so at least five points are needed.
				if (_IsClosed)
				{
					m_Util.GetFromPnt(pt1, 1, _BarPts, 1);
					m_Util.GetFromPnt(pt2, 1, _BarPts, 2);
					vec1 = m_Geom.VecDefine(pt1, pt2);
					p1 = m_Geom.PointVectToLine(pt1, vec1);

					m_Util.GetFromPnt(pt1, 1, _BarPts, 4);
					m_Util.GetFromPnt(pt2, 1, _BarPts, 5);
					vec2 = m_Geom.VecDefine(pt1, pt2);
					p2 = m_Geom.PointVectToLine(pt1, vec2);

					pnt = new double[3];
					pnt = m_Geom.FindPointFromLines(p1, p2);
					m_Util.SetPnt(_BarPts, 1, pnt[0], pnt[1], 0.0);
					m_Util.SetPnt(_BarPts, _BarPtsCount, pnt[0], pnt[1], 0.0);
				}

				double[] y = new double[3];
				y[0] = _Bar.DirectionY.X;
				y[1] = _Bar.DirectionY.Y;
				y[2] = _Bar.DirectionY.Z;
				y = m_Geom.VecUnit(y);

				double[] z = new double[3];
				z[0] = _Bar.DirectionZ.X;
				z[1] = _Bar.DirectionZ.Y;
				z[2] = _Bar.DirectionZ.Z;
				z = m_Geom.VecUnit(z);

				double[] tmp = new double[3];
				double[] tmpZ = new double[3];

				// Each 2D point (u, v) becomes u·unit(DirectionY) + v·unit(DirectionZ), which
				// places the outline in the bar's cross plane.
				for (i = 0; i < _BarPtsCount; i++)
				{
					m_Util.GetFromPnt(pt1, 1, _BarPts, i + 1);
					tmp = m_Geom.VecMultiply(y, pt1[0]);
					tmpZ = m_Geom.VecMultiply(z, pt1[1]);
					pt2 = m_Geom.VecAdd(tmp, tmpZ);
					m_Util.GetFromPnt(_BarPts, i + 1, pt2, 1);
				}

				if (DummyPt)
				{
					m_Util.GetFromPnt(pt1, 1, DummyRobotPt, 1);
					tmp = m_Geom.VecMultiply(y, pt1[0]);
					tmpZ = m_Geom.VecMultiply(z, pt1[1]);
					pt2 = m_Geom.VecAdd(tmp, tmpZ);
					m_Util.GetFromPnt(DummyRobotPt, 1, pt2, 1);
				}

				// The anchor is point _StartSegIdx + 1 (1-based), or the dummy point when one was
				// made; subtracting it moves the anchor to the origin before the insertion point
				// is added.
				double[] offset = new double[3];
				m_Util.GetFromPnt(offset, 1, _BarPts, _StartSegIdx + 1);

				if (DummyPt)
					m_Util.GetFromPnt(offset, 1, DummyRobotPt, 1);

				offset[0] = -offset[0];
				offset[1] = -offset[1];
				offset[2] = -offset[2];

				pnt = new double[3];
				for (i = 0; i < _BarPtsCount; i++)
				{
					pnt = m_Util.GetPoint(_BarPts, i + 1);
					pnt[0] = pnt[0] + offset[0];
					pnt[1] = pnt[1] + offset[1];
					pnt[2] = pnt[2] + offset[2];
					m_Util.GetFromPnt(_BarPts, i + 1, pnt, 1);
				}

				// Every point is finally moved by insertion point _InsPntIdx, in input coordinates
				// and without conversion.
				double[] Ins = new double[3];
				Ins[0] = _Bar.InsPnt[_InsPntIdx].X;
				Ins[1] = _Bar.InsPnt[_InsPntIdx].Y;
				Ins[2] = _Bar.InsPnt[_InsPntIdx].Z;

				for (i = 0; i < _BarPtsCount; i++)
				{
					m_Util.GetFromPnt(pt1, 1, _BarPts, i + 1);
					pt2 = m_Geom.VecAdd(pt1, Ins);
					m_Util.GetFromPnt(_BarPts, i + 1, pt2, 1);
				}

				return true;
			}

			return false;
		}
	}
}
