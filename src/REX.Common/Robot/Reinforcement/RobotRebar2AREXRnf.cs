/*
 * Converts RobotRebar objects into REX reinforcement records (RnfBar, RnfStirrup, RnfDistZone) for
 * one element whose start point, section size, code, steel settings and version string are fixed
 * in the constructor. Convert routes each bar by type: stirrup-like types become one RnfStirrup
 * plus distribution zones built from the spacing of its insertion points, and other bars become
 * one RnfBar per insertion point. Both paths read hook data from RobotRebarShape and build the
 * path in CalcPts. The path is then permuted from Robot axes to REX axes centred on the section
 * and shifted by the element start. CalcPts works in a 2D bend plane using one-based flat point
 * arrays accessed through AREXRnfUtil.
 */
using butl;
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
    internal class RobotRebar2AREXRnf
    {

        #region Constants

        /// <summary>
        /// Multiplier applied to every length, diameter and coordinate passed out; at 1.0 values go
        /// through unchanged.
        /// </summary>
        public const double M2FT = 1.0;

        /// <summary>
        /// Number of points used to trace a full-turn bend in CalcPts, and the fixed head-room
        /// reserved for them in its point buffer.
        /// </summary>
        private const int NumHookPoints = 32;

        #endregion

        #region Private fields

        /// <summary>
        /// Start point given to the constructor; MovePts adds it to every point after the axis
        /// permutation.
        /// </summary>
        private RobotPoint m_ElemStart;
        /// <summary>
        /// Half of this width and half of the height are subtracted in ConvPtsFromRobotLCS2RexLCS,
        /// so the section centre becomes the REX origin.
        /// </summary>
        private double m_SectionB;
        private double m_SectionH;
        /// <summary>
        /// Passed to every RobotRebarShape; GetBeamStirType classifies stirrups only when it is BA.
        /// </summary>
        private eRobotRnfCode m_Code;
        private AREXRnfGeom m_Geom;
        private AREXRnfUtil m_Util;
        /// <summary>
        /// Supplies the steel names and strengths used to build the strSteel labels.
        /// </summary>
        private RobotReinfSettings m_Settings;
        /// <summary>
        /// Compared by its first six characters in CalcPts, so it must hold at least six characters
        /// or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        private string m_RobotVersion;

        #endregion

        #region Contructor

        public RobotRebar2AREXRnf(RobotPoint _StartPnt, double _SectionB, double _SectionH, eRobotRnfCode _Code, RobotReinfSettings _Settings, string _RobotVersion)
        {
            m_ElemStart = _StartPnt;
            m_SectionB = _SectionB;
            m_SectionH = _SectionH;
            m_Code = _Code;
            m_Geom = new AREXRnfGeom();
            m_Util = new AREXRnfUtil();
            m_Settings = _Settings;
            m_RobotVersion = _RobotVersion;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Emits one RnfBar per entry of _Bar.InsPnt, all identical except for the insertion point
        /// CalcPts moves the path to. An empty InsPnt gives an empty list.
        /// </summary>
        public List<RnfBar> ConvertBar(RobotRebar _Bar)
        {
            RobotRebarShape shape = new RobotRebarShape(m_Code);
            List<RnfBar> Bars = new List<RnfBar>(_Bar.InsPnt.Count);

            for (int i = 0; i < _Bar.InsPnt.Count; i++)
            {
                RnfBar Bar = new RnfBar();

                Bar.dblCover = 0; 
                Bar.dblDiam = _Bar.Diameter * M2FT;
                Bar.dblLength = _Bar.Length * M2FT; 

                if (_Bar.BarSubType == IRCBarSubType.eTransSubTyp1)
                    Bar.dblDistributionDir = new double[] { 0.0, 1.0, 0.0 };
                else
                    Bar.dblDistributionDir = new double[] { 0.0, -1.0, 0.0 };

                // The strength is divided by 1,000,000 and printed with no decimals, so 500000000
                // gives the steel name followed by " 500".
                if (_Bar.SteelType == IRCSteelType.eTrasStel)
                    Bar.strSteel = m_Settings.TranSteelName + " " + (m_Settings.TranSteelStrength / 1000000.0).ToString("#0");
                else
                    Bar.strSteel = m_Settings.LongSteelName + " " + (m_Settings.LongSteelStrength / 1000000.0).ToString("#0");

                double dblDist = 0;
                double dist1 = 0;
                double dist2 = 0;
                double[] angVec1 = new double[] { 0, 0, 0 };
                double[] angVec2 = new double[] { 0, 0, 0 };

                int intAngle = 0;
                bool blnHooked;
                // GetShapeParam fills the hook values, hook lengths, bend value, hook directions,
                // a start index and a hooked flag. intAngle goes on to CalcPts as the start-point
                // index and blnHooked as its closed flag; a nonzero hook value makes CalcPts drop
                // that end segment.
                shape.GetShapeParam(_Bar, out Bar.intHookStart, out Bar.intHookEnd, out dblDist, out dist1, out dist2, out angVec1, out angVec2, out intAngle, out blnHooked);
                // Hook directions come back in Robot axes and are only permuted, not centred or
                // shifted, because they are vectors rather than positions.
                Bar.dblHookDirStart = ConvVecFromRobotLCS2RexLCS(angVec1);
                Bar.dblHookDirEnd = ConvVecFromRobotLCS2RexLCS(angVec2);
                Bar.dblHookStartLen = dblDist * M2FT;
                Bar.dblHookEndLen = dist1 * M2FT;
                Bar.dblHookBend = dist2 * M2FT;
                Bar.dblBend = Bar.dblHookBend;

                Bar.intNumPts = _Bar.Segments.Count - 1;


                // A zero bend diameter on the RobotRebar itself is replaced by dist2 before
                // CalcPts, which reads _Bar.BendDiam for its bend offsets.
                if (_Bar.BendDiam == 0)
                    _Bar.BendDiam = dist2;

                // Calculate path in global coordinate system
                double[] dblSegStart;
                // CalcPts overwrites Bar.intNumPts with the count of points it actually produced.
                // This differs from Segments.Count - 1 once hooks are dropped or bends add points.
                CalcPts(_Bar, i, intAngle, Bar.intHookStart, Bar.intHookEnd, blnHooked, false, out dblSegStart, out Bar.dblPoints, out Bar.intNumPts);

                // Convert path from Robot to AREX coordinate system
                Bar.dblPoints = ConvPtsFromRobotLCS2RexLCS(Bar.dblPoints, m_SectionB, m_SectionH);
                // Order matters: the permutation and section centring run first, then the element
                // start is added to each point.
                Bar.dblPoints = MovePts(Bar.dblPoints, m_ElemStart.GetDoubleArray());

                Bar.intNumOutlnPts = Bar.intNumPts;
                // The outline is a separate copy of the path, so later changes to one array do not
                // affect the other.
                Bar.dblOutline = (double[])Bar.dblPoints.Clone();

                // Determine distribution direction
                Bar.dblDistributionDir = ConvVecFromRobotLCS2RexLCS(_Bar.DirectionZ.GetDoubleArray());

                Bars.Add(Bar);
            }

            return Bars;
        }

        /// <summary>
        /// True only for the six shape codes listed. ConvertStir passes the result to CalcPts,
        /// where it nudges a two-segment near-full-turn bend into the arc branch.
        /// </summary>
        public bool IsRoundStir(RobotRebar _Stir)
        {
            ushort shapeCode = _Stir.ShapeCode;

            switch (shapeCode)
            {
                case 800:
                case 8001:
                case 8002:
                case 9930:
                case 9931:
                case 9932:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds one RnfStirrup from the first insertion point only. The positions of the other
        /// insertion points are described by CreateDistZones, which Convert calls alongside.
        /// </summary>
        public RnfStirrup ConvertStir(RobotRebar _Stir)
        {
            RnfStirrup stir = new RnfStirrup();
            RobotRebarShape shape = new RobotRebarShape(m_Code);

            // Create reinforcement bar 
            stir.dblCover = 0;
            stir.dblDiam = _Stir.Diameter * M2FT;
            if (_Stir.SteelType == IRCSteelType.eTrasStel)
                stir.strSteel = m_Settings.TranSteelName + " " + (m_Settings.TranSteelStrength / 1000000.0).ToString("#0");
            else
                stir.strSteel = m_Settings.LongSteelName + " " + (m_Settings.LongSteelStrength / 1000000.0).ToString("#0");

            double dblDist = 0;
            double dist1 = 0;
            double dist2 = 0;
            double[] angVec1 = new double[] { 0, 0, 0 };
            double[] angVec2 = new double[] { 0, 0, 0 };

            int intAngle = 0;
            bool blnHooked;
            shape.GetShapeParam(_Stir, out stir.intHookStart, out stir.intHookEnd, out dblDist, out dist1, out dist2, out angVec1, out angVec2, out intAngle, out blnHooked);
            stir.dblHookDirStart = ConvVecFromRobotLCS2RexLCS(angVec1);
            stir.dblHookDirEnd = ConvVecFromRobotLCS2RexLCS(angVec2);
            stir.dblHookStartLen = dblDist * M2FT;
            stir.dblHookEndLen = dist1 * M2FT;
            stir.dblHookBend = dist2 * M2FT;
            stir.dblBend = dist2 * M2FT;

            // The hooked flag marks the stirrup closed and makes CalcPts join its first and last
            // points at a single corner.
            stir.blnIsClosed = blnHooked;

            if (_Stir.BendDiam == 0)
                _Stir.BendDiam = dist2;

            // Create AREX coordinate
            double[] dblSegStart;
            CalcPts(_Stir, 0, intAngle, stir.intHookStart, stir.intHookEnd, blnHooked, IsRoundStir(_Stir), out dblSegStart, out stir.dblPoints, out stir.intNumPts);

            // Sets X of every path point to 0 before the permutation. Robot X becomes REX Z, so
            // every stirrup point lands at the element start's Z, and placement along the element
            // is left to the distribution zones.
            for (int i = 0; i < stir.intNumPts; i++)
                m_Util.SetPnt(stir.dblPoints, i + 1, 0.0, m_Util.GetY(stir.dblPoints, i + 1), m_Util.GetZ(stir.dblPoints, i + 1));

            // Convert from Robot to AREX coordinate system
            stir.dblPoints = ConvPtsFromRobotLCS2RexLCS(stir.dblPoints, m_SectionB, m_SectionH);
            stir.dblPoints = MovePts(stir.dblPoints, m_ElemStart.GetDoubleArray());

            stir.intNumOutlnPts = stir.intNumPts;
            stir.dblOutline = (double[])stir.dblPoints.Clone();

            return stir;
        }

        /// <summary>
        /// Returns CLOSED for a null stirrup, for any element code other than BA, and for any shape
        /// code not listed. The listed codes map to CLOSED, U_LETTER or SEISMIC.
        /// </summary>
        public RnfStirType GetBeamStirType(RobotRebar _Stir)
        {
            RnfStirType t = RnfStirType.CLOSED;
            if ((_Stir != null) && (m_Code == eRobotRnfCode.BA))
            {
                switch (_Stir.ShapeCode)
                {
                    case 500:
                    case 520:
                    case 521:
                    case 522:
                        // Closed loop with hooks
                        return RnfStirType.CLOSED;
                    case 400:
                    case 420:
                    case 422:
                    case 429:
                        // U shape
                        return RnfStirType.U_LETTER;
                    case 624:
                        // Seismic
                        return RnfStirType.SEISMIC;
                }
            }
            return t;
        }

        /// <summary>
        /// Groups the X positions of the insertion points into runs of equal spacing, within 0.001.
        /// Fewer than two points gives an empty list, and _DistDir is always (0,0,1). Example: X =
        /// 0, 0.1, 0.2, 0.35, 0.5 gives {start 0, spacing 0.1, length 0.2, 2 bars} and {start 0.2,
        /// spacing 0.15, length 0.3, 3 bars}.
        /// </summary>
        public List<RnfDistZone> CreateDistZones(RobotRebar _Bar, out double[] _DistDir)
        {
            List<RnfDistZone> zone = new List<RnfDistZone>();
            _DistDir = new double[] { 0, 0, 1 };

            if (_Bar.InsertionPoints.Count > 1)
            {
                // The spacing logic below needs neighbours in X order, which XSortInsPts is called
                // to provide.
                _Bar.XSortInsPts();

                RnfDistZone dz = new RnfDistZone();
                dz.dblStartPos = _Bar.InsertionPoints[0].X * M2FT;
                dz.dblSpacing = _Bar.InsertionPoints[1].X * M2FT - dz.dblStartPos;
                dz.dblLen = dz.dblSpacing;
                // intElemNum counts bars that start an interval. The bar on a zone's closing
                // boundary is counted as the first bar of the next zone.
                dz.intElemNum = 1;

                double dblDist;
                for (int i = 2; i < _Bar.InsertionPoints.Count; i++)
                {
                    dblDist = (_Bar.InsertionPoints[i].X - _Bar.InsertionPoints[i - 1].X) * M2FT;

                    // A spacing within 0.001 of the current one extends the zone by one interval.
                    // Any other spacing closes the zone and opens a new one at the previous point.
                    if (Math.Abs(dblDist - dz.dblSpacing) < 0.001)
                    {
                        dz.dblLen += dz.dblSpacing;
                        dz.intElemNum++;
                    }
                    else
                    {
                        zone.Add(dz);
                        dz = new RnfDistZone();
                        dz.dblStartPos = _Bar.InsertionPoints[i - 1].X * M2FT;
                        dz.dblSpacing = dblDist;
                        dz.dblLen = dz.dblSpacing;
                        dz.intElemNum = 1;
                    }
                }

                // Adds the final bar, which closes the last zone and has no following zone to
                // count it, so the counts sum to the number of insertion points.
                dz.intElemNum++;
                zone.Add(dz);
            }

            return zone;
        }

        /// <summary>
        /// Each stirrup in _Stirs pairs with the zone list at the same index in _Zones. Both are
        /// added only after both conversions succeed, so a failure keeps the two lists aligned.
        /// </summary>
        public void Convert(ref List<RobotRebar> _ReBars, out List<RnfBar> _Bars, out List<RnfStirrup> _Stirs, out List<List<RnfDistZone>> _Zones)
        {
            // Convert reinforcement to internal REX format

            _Bars = new List<RnfBar>();
            _Stirs = new List<RnfStirrup>();
            _Zones = new List<List<RnfDistZone>>();

            int index = 0;
            foreach (RobotRebar bar in _ReBars)
            {
                try
                {
                    // These seven bar types take the stirrup path; every other type becomes
                    // straight or bent bars.
                    if ((bar.BarType == IRCBarType.eLatRefBar) || (bar.BarType == IRCBarType.eLatRefCol) ||
                          (bar.BarType == IRCBarType.eStirrup) ||
                          (bar.BarType == IRCBarType.eWeldedMesh) || (bar.BarType == IRCBarType.eLatRefWall) ||
                          (bar.BarType == IRCBarType.eOffset) || (bar.BarType == IRCBarType.eLatRef))
                    {
                        RnfStirrup stir = ConvertStir(bar);
                        double[] dblDistDir = new double[3] { 0, 0, 1 };
                        List<RnfDistZone> zones = CreateDistZones(bar, out dblDistDir);

                        _Stirs.Add(stir);
                        _Zones.Add(zones);
                    }
                    else
                    {
                        // A RobotRebar with several insertion points yields several RnfBars, all
                        // appended.
                        List<RnfBar> sameBars = ConvertBar(bar);
                        _Bars.AddRange(sameBars);
                    }
                }
                catch (Exception)
                {
                    // A failure on one bar shows a message with its position and shape code,
                    // leaves that bar out of the output, and the loop continues with the next bar.
                    System.Windows.Forms.MessageBox.Show("Bar convertion problem: bar index = " + index.ToString() + " ShapeCode = " + bar.ShapeCode.ToString());
                }

                index++;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Maps each point (x, y, z) to (y - B/2, z - H/2, x), scaled by M2FT. Example: with B =
        /// 0.4 and H = 0.6, (2, 0.3, 0.5) becomes (0.1, 0.2, 2).
        /// </summary>
        private double[] ConvPtsFromRobotLCS2RexLCS(double[] _RobotPnt, double _SectionB, double _SectionH)
        {
            double[] dblPnt = (double[])_RobotPnt.Clone();
            // (Length + 1) / 3 with integer division gives the point count of a flat x,y,z array:
            // 9 values give 3.
            int intPtsCount = (_RobotPnt.GetLength(0) + 1) / 3;

            for (int i = 0; i < intPtsCount; i++)
            {
                dblPnt[i * 3] = (_RobotPnt[i * 3 + 1] - 0.5 * m_SectionB) * M2FT;
                dblPnt[i * 3 + 1] = (_RobotPnt[i * 3 + 2] - 0.5 * _SectionH) * M2FT;
                dblPnt[i * 3 + 2] = _RobotPnt[i * 3] * M2FT;
            }

            return dblPnt;
        }

        /// <summary>
        /// Same axis permutation as for points, without centring or scaling, since directions are
        /// not positions.
        /// </summary>
        private double[] ConvVecFromRobotLCS2RexLCS(double[] _RobotPnt)
        {
            return new double[] { _RobotPnt[1], _RobotPnt[2], _RobotPnt[0] };
        }

        /// <summary>
        /// Returns a new array with _Vec added to each point; AREXRnfUtil indexes points from 1,
        /// hence the loop bounds.
        /// </summary>
        private double[] MovePts(double[] _Pts, double[] _Vec)
        {
            int ptsCount = (_Pts.GetLength(0) + 1) / 3;
            double[] dblRes = new double[ptsCount * 3];

            if (ptsCount > 0)
            {
                for (int i = 1; i <= ptsCount; i++)
                {
                    double[] dblPnt = new double[3];
                    m_Util.GetFromPnt(dblPnt, 1, _Pts, i);

                    dblPnt = m_Geom.VecAdd(dblPnt, _Vec);
                    m_Util.SetPnt(dblRes, i, dblPnt[0], dblPnt[1], dblPnt[2]);
                }
            }

            return dblRes;
        }

        /// <summary>
        /// Builds the bar path in five stages. It lays out the segments in a 2D bend plane and
        /// drops hooked end segments. It turns each bend into one corner point, two offset points
        /// or a 32-point arc. It maps the plane onto DirectionY and DirectionZ. Finally it
        /// translates the path so the vertex at _StartSegIdx sits on insertion point _InsPntIdx.
        /// Returns false with null outputs when the bar has no segments.
        /// </summary>
        private bool CalcPts(RobotRebar _Bar, int _InsPntIdx, int _StartSegIdx, int _HookStartAngle, int _HookEndAngle, bool _IsClosed, bool _IsRoundStir, out double[] _RobotSegStart, out double[] _BarPts, out int _BarPtsCount)
        {
            _RobotSegStart = null;
            _BarPtsCount = 0;
            _BarPts = null;

            if (_Bar.Segments.Count > 0)
            {
                // Start and end of each segment, stored as one-based points in flat arrays.
                _RobotSegStart = new double[_Bar.Segments.Count * 3];
                double[] dblSegEnd = new double[_Bar.Segments.Count * 3];
                // Running direction, rotated by each segment's Angle in turn, so every angle is
                // relative to the previous segment.
                double[] dirOrientace = new double[3] { 1, 0, 0 };
                double[] dirPoint = new double[3];

                // Defince start/end point of each segment
                int segIdx = 0;
                foreach (RobotBarSegment seg in _Bar.Segments)
                {
                    // Between segments, the current point is rotated by seg.Angle about a centre
                    // half of seg.Diameter away along VecNorm of the direction. The sign of the
                    // angle chooses the side, so the next segment starts where it would after a
                    // bend of that diameter.
                    if (segIdx > 0)
                    {
                        double[] tmpVec = m_Geom.VecNorm(dirOrientace);
                        tmpVec = m_Geom.VecUnit(tmpVec);

                        if (seg.Angle > 0)
                            tmpVec = m_Geom.VecMultiply(tmpVec, -0.5 * seg.Diameter);
                        else
                            tmpVec = m_Geom.VecMultiply(tmpVec, 0.5 * seg.Diameter);
                        dirPoint = m_Geom.VecAdd(dirPoint, tmpVec);
                        tmpVec = m_Geom.VecMultiply(tmpVec, -1);

                        tmpVec = m_Geom.VecRotateXY(tmpVec, seg.Angle);
                        dirPoint = m_Geom.VecAdd(dirPoint, tmpVec);
                    }

                    dirOrientace = m_Geom.VecRotateXY(dirOrientace, seg.Angle);

                    m_Util.GetFromPnt(_RobotSegStart, segIdx + 1, dirPoint, 1);
                    dirOrientace = m_Geom.VecUnit(dirOrientace);
                    // The direction is rescaled to the segment Length, so the segment end is its
                    // start plus Length along the new direction.
                    dirOrientace = m_Geom.VecMultiply(dirOrientace, seg.Length);
                    dirPoint = m_Geom.VecAdd(dirPoint, dirOrientace);
                    m_Util.GetFromPnt(dblSegEnd, segIdx + 1, dirPoint, 1);

                    segIdx++;
                }

                // One point per joint plus both ends, before hooks and bends adjust the count.
                _BarPtsCount = _Bar.Segments.Count + 1;

                // REX Code
                double[] dblPnt = new double[3];

                // Process all inner bends
                double[] dirS1 = new double[3];
                double[] dirV1 = new double[3];
                double[] dirV2 = new double[3];
                double[] pntO1 = new double[3];
                double[] pntO2 = new double[3];

                // A hooked start drops the first segment from the path, and _StartSegIdx moves
                // down by one because one point less precedes it.
                if (_HookStartAngle != 0)
                {
                    _BarPtsCount--;
                    _StartSegIdx--;
                }

                if (_HookEndAngle != 0)
                    _BarPtsCount--;

                // Room for a full arc of NumHookPoints points plus two points per joint, since a
                // half-turn bend can emit two points instead of one.
                _BarPts = new double[NumHookPoints * 3 + _BarPtsCount * 2 * 3];

                double[] sf1 = new double[3];
                double[] sf2 = new double[3];
                double[] vf1 = new double[3];
                double[] vf2 = new double[3];
 
                // Round stirrup problem
                bool blnRoundStirProblem = false;
                // specPnt2 holds an alternative origin for blnRoundStirProblem bars and is not
                // part of the point list.
                double[] specPnt = new double[3];
                double[] specPnt2 = new double[3];
                // One-based write position in _BarPts, advanced after each emitted point.
                int intPtPos = 1;

                for (int j = 0; j < _Bar.Segments.Count; j++)
                {
                    // With a hooked start, segment 0 emits nothing itself, but its joint with
                    // segment 1 is still processed at j = 1.
                    if (!((j == 0) && (_HookStartAngle != 0)))
                    {
                        // Straight bar start/end
                        if ((j == 0) && (_HookStartAngle == 0))
                        {
                            m_Util.GetFromPnt(_BarPts, intPtPos, _RobotSegStart, 1);
                            intPtPos++;
                        }
                        // Bar Bend
                        if (j > 0)
                        {
                            // Line-1 :	From last point of 'Segment[]' to 'SegEnd[]'
                            m_Util.GetFromPnt(sf1, 1, _RobotSegStart, j);
                            m_Util.GetFromPnt(vf1, 1, dblSegEnd, j);
                            dirV1 = m_Geom.VecDefine(sf1, vf1);

                            // Normal 'SegEnd[]' to 'SegStart[]'
                            pntO1 = m_Geom.PointVectToLine(vf1, dirV1);

                            // Line-2 :	'SegStart[] - SegEnd[]'
                            m_Util.GetFromPnt(sf2, 1, dblSegEnd, j + 1);
                            m_Util.GetFromPnt(vf2, 1, _RobotSegStart, j + 1);
                            dirV2 = m_Geom.VecDefine(sf2, vf2);

                            // Normal 'SegStart[]' to 'SegEnd[]'
                            pntO2 = m_Geom.PointVectToLine(vf2, dirV2);

                            // Rounding 
                            double angleRad = Math.Abs(_Bar.Segments[j].Angle);

                            // For a two-segment round stirrup whose second angle is within 0.1 of
                            // a full turn, adding 0.1 makes it pass the full-turn test below even
                            // when it is slightly short.
                            if ((_IsRoundStir) && (_Bar.Segments.Count == 2) && (Math.Abs(_Bar.Segments[j].Angle - 2 * Math.PI) < 0.1))
                                angleRad += 0.1;

                            bool blnBendDone = false;

                            // Full-turn bend: the centre lies one radius from the previous
                            // segment's start, at the summed heading plus a quarter turn, and
                            // NumHookPoints points are emitted around it. The loop then ends, so
                            // later segments are ignored. Example: two plain segments start with a
                            // count of 3, write the start point and 32 arc points, and the count
                            // grows by 30 to 33.
                            if (angleRad >= 2 * Math.PI - 0.0001)
                            {
                                double dblSumAngle = 0.0;

                                for(int k = 0; k < j; k++)
                                    dblSumAngle += _Bar.Segments[k].Angle;

                                double dblAngleZ = angleRad / NumHookPoints;
                                double dblAngleXY = dblSumAngle + Math.PI / 2;
                                double dblRadius = 0.5 * _Bar.Segments[j].Diameter;
                                m_Util.GetFromPnt(sf1, 1, _RobotSegStart, j);
                                m_Util.GetFromPnt(vf1, 1, sf1, 1);
                                vf1[0] = vf1[0] + dblRadius * Math.Cos(dblAngleXY);
                                vf1[1] = vf1[1] + dblRadius * Math.Sin(dblAngleXY);
                                dirV1 = m_Geom.VecDefine(vf1, sf1);

                                double dblAngleInc = 0.0;
                                // When a point has already been written, the sweep is widened on
                                // both sides by atan(distance from the segment start to that first
                                // point / radius). The start heading turns by the same amount, so
                                // the arc runs through the first point.
                                if (intPtPos > 1)
                                {
                                    double[] dblPntStart = new double[3];
                                    double[] dblV = new double[3];

                                    m_Util.GetFromPnt(dblPntStart, 1, _BarPts, 1);
                                    dblV = m_Geom.VecDefine(sf1, dblPntStart);

                                    dblAngleInc = Math.Atan(m_Geom.VecLen(dblV) / dblRadius);
                                    dirV1 = m_Geom.VecDefine(vf1, dblPntStart);
                                    dblAngleZ = (angleRad + 2 * dblAngleInc) / NumHookPoints;
                                    dblAngleXY += dblAngleInc;

                                    m_Util.GetFromPnt(sf1, 1, _RobotSegStart, j);
                                    m_Util.GetFromPnt(vf1, 1, sf1, 1);
                                    vf1[0] = vf1[0] + dblRadius * Math.Cos(dblAngleXY);
                                    vf1[1] = vf1[1] + dblRadius * Math.Sin(dblAngleXY);
                                    dirV1 = m_Geom.VecDefine(vf1, dblPntStart);
                                }

                                for (int k = 0; k < NumHookPoints; k++)
                                {
                                    dirV1 = m_Geom.VecRotateXY(dirV1, dblAngleZ);
                                    sf1 = m_Geom.VecAdd(vf1, dirV1);
                                    m_Util.GetFromPnt(_BarPts, intPtPos, sf1, 1);
                                    intPtPos++;
                                }
                                // The 32 arc points replace the joint and end point this path had
                                // counted, hence 30 more.
                                _BarPtsCount += (NumHookPoints - 2);

                                break;
                                // => END FOR
                            }
                            else if (angleRad >= Math.PI - 0.0001 && angleRad < 2 * Math.PI)
                            {
                                // Half-turn or larger bend away from any hook: emits two points,
                                // the previous segment's end and segment j's start. Each is pushed
                                // half of BendDiam along its own line, with Z forced to 0.
                                if (((j > 1) && (_HookStartAngle > 0)) || (_HookStartAngle == 0))
                                {
                                    if (((j < _Bar.Segments.Count - 1) && (_HookEndAngle > 0)) || (_HookEndAngle == 0))
                                    {
                                        dirS1 = m_Geom.VecUnit(dirV1);
                                        dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam);
                                        m_Util.GetFromPnt(specPnt, 1, dblSegEnd, j);
                                        specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                        m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);

                                        // The extra point shifts later vertices by one, so a start
                                        // index at or after it is moved along to keep naming the
                                        // same vertex.
                                        if (_StartSegIdx >= intPtPos - 1)
                                            _StartSegIdx++;

                                        // Counts the first extra point; the shared intPtPos++
                                        // after the branches advances past the second one.
                                        _BarPtsCount++;
                                        intPtPos++;

                                        dirS1 = m_Geom.VecUnit(dirV2);
                                        dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam);

                                        m_Util.GetFromPnt(specPnt, 1, _RobotSegStart, j + 1);
                                        specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                        m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);

                                        blnBendDone = true;
                                    }
                                }
                                // Next to a hook only one point is emitted, offset by half of
                                // BendDiam plus the bar Diameter. In the first half of the bar it
                                // comes from segment j's start, in the second half from the
                                // previous segment's end. Segments.Count / 2 is integer division
                                // before Math.Round, so 5 segments give 2.
                                if (!blnBendDone)
                                {
                                    if (j <= Math.Round((double)(_Bar.Segments.Count / 2)))
                                    {
                                        dirS1 = m_Geom.VecUnit(dirV2);
                                        dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + _Bar.Diameter);

                                        m_Util.GetFromPnt(specPnt, 1, _RobotSegStart, j + 1);
                                        specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                        m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);
                                    }
                                    else
                                    {
                                        dirS1 = m_Geom.VecUnit(dirV1);
                                        dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + _Bar.Diameter);

                                        m_Util.GetFromPnt(specPnt, 1, dblSegEnd, j);
                                        specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                        m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);
                                    }
                                }
                            }
                            else
                            {
                                // An open bar whose angle falls inside this fixed band gets the
                                // same single offset point as the hook case, instead of a corner.
                                // This applies except at a joint next to a straight (unhooked)
                                // end.
                                if (angleRad >= 2.324778563656447 && angleRad <= 2.3876104167282426 && !_IsClosed)
                                {
                                    if (j != 1 || _HookStartAngle != 0)
                                    {
                                        if (j != _Bar.Segments.Count - 1 || _HookEndAngle != 0)
                                        {
                                            if (j <= Math.Round((double)(_Bar.Segments.Count / 2)))
                                            {
                                                dirS1 = m_Geom.VecUnit(dirV2);
                                                dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + _Bar.Diameter);

                                                m_Util.GetFromPnt(specPnt, 1, _RobotSegStart, j + 1);
                                                specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                                m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);
                                            }
                                            else
                                            {
                                                dirS1 = m_Geom.VecUnit(dirV1);
                                                dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + _Bar.Diameter);

                                                m_Util.GetFromPnt(specPnt, 1, dblSegEnd, j);
                                                specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                                m_Util.SetPnt(_BarPts, intPtPos, specPnt[0], specPnt[1], 0.0);
                                            }
                                            blnBendDone = true;
                                        }
                                    }
                                }

                                if (!blnBendDone)
                                {
                                    // Default bend: the intersection of the two segment lines,
                                    // with Z set to 0.
                                    double[] crossPoint = m_Geom.FindPointFromLines(pntO1, pntO2);
                                    m_Util.SetPnt(_BarPts, intPtPos, crossPoint[0], crossPoint[1], 0.0);

                                    // Same angle band at the first joint of an open bar with a
                                    // straight start and a start index of 0 or 1. The corner is
                                    // still written, but an offset point is kept in specPnt2 and
                                    // later used as the origin instead of a vertex.
                                    if (angleRad >= 2.324778563656447 && angleRad <= 2.3876104167282426 && !_IsClosed && j == 1 && _HookStartAngle == 0)
                                    {
                                        if (_StartSegIdx == 0 || _StartSegIdx == 1)
                                        {
                                            blnRoundStirProblem = true;

                                            if (j <= Math.Round((double)(_Bar.Segments.Count / 2)))
                                            {
                                                dirS1 = m_Geom.VecUnit(dirV2);
                                                dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + 0.5 * _Bar.Diameter);

                                                m_Util.GetFromPnt(specPnt, 1, _RobotSegStart, j + 1);
                                                specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                                m_Util.SetPnt(specPnt2, 1, specPnt[0], specPnt[1], 0.0);
                                            }
                                            else
                                            {
                                                dirS1 = m_Geom.VecUnit(dirV1);
                                                dirS1 = m_Geom.VecMultiply(dirS1, 0.5 * _Bar.BendDiam + 0.5 * _Bar.Diameter);

                                                m_Util.GetFromPnt(specPnt, 1, dblSegEnd, j);
                                                specPnt = m_Geom.VecAdd(specPnt, dirS1);
                                                m_Util.SetPnt(specPnt2, 1, specPnt[0], specPnt[1], 0.0);
                                            }
                                        }
                                    }
                                }
                            }

                            intPtPos++;
                        }

                        // A straight end adds the last segment's end point; a hooked end leaves it
                        // out along with its dropped segment.
                        if ((j == _Bar.Segments.Count - 1) && (_HookEndAngle == 0))
                        {
                            m_Util.GetFromPnt(_BarPts, intPtPos, dblSegEnd, j + 1);
                            intPtPos++;
                        }
                    }
                }

                // Final points
                double[] fb = new double[_BarPtsCount * 3];
                // Copies only the _BarPtsCount counted points, discarding unused buffer space.
                for (int i = 0; i < _BarPtsCount; i++)
                    m_Util.GetFromPnt(fb, i + 1, _BarPts, i + 1);
                _BarPts = fb;

                // REX CODE
                if (_IsClosed)
                {
                    double[] dblPntS1 = new double[3];
                    double[] dblPntV1 = new double[3];
                    double[] dblPntE1 = new double[3];

                    m_Util.GetFromPnt(dblPntS1, 1, _BarPts, 1);
                    m_Util.GetFromPnt(dblPntV1, 1, _BarPts, 2);
                    dirV1 = m_Geom.VecDefine(dblPntS1, dblPntV1);
                    pntO1 = m_Geom.PointVectToLine(dblPntS1, dirV1);


                    m_Util.GetFromPnt(dblPntS1, 1, _BarPts, 4);
                    m_Util.GetFromPnt(dblPntV1, 1, _BarPts, 5);
                    dirV2 = m_Geom.VecDefine(dblPntS1, dblPntV1);
                    pntO2 = m_Geom.PointVectToLine(dblPntS1, dirV2);

                    dblPntE1 = new double[3];
                    dblPntE1 = m_Geom.FindPointFromLines(pntO1, pntO2);

                    m_Util.SetPnt(_BarPts, 1, dblPntE1[0], dblPntE1[1], 0.0);
                    m_Util.SetPnt(_BarPts, _BarPtsCount, dblPntE1[0], dblPntE1[1], 0.0);
                }

                // Local X of the bend plane maps onto the unit DirectionY and local Y onto the
                // unit DirectionZ; each point's local Z is dropped.
                double[] currDirX = new double[3];
                currDirX[0] = _Bar.DirectionY.X;
                currDirX[1] = _Bar.DirectionY.Y;
                currDirX[2] = _Bar.DirectionY.Z;
                currDirX = m_Geom.VecUnit(currDirX);

                double[] currDirY = new double[3];
                currDirY[0] = _Bar.DirectionZ.X;
                currDirY[1] = _Bar.DirectionZ.Y;
                currDirY[2] = _Bar.DirectionZ.Z;
                currDirY = m_Geom.VecUnit(currDirY);

                double[] dummy0 = new double[3];
                double[] dummy1 = new double[3];

                for (int i = 0; i < _BarPtsCount; i++)
                {
                    m_Util.GetFromPnt(dblPnt, 1, _BarPts, i + 1);
                    dummy0 = m_Geom.VecMultiply(currDirX, dblPnt[0]);
                    dummy1 = m_Geom.VecMultiply(currDirY, dblPnt[1]);
                    dummy0 = m_Geom.VecAdd(dummy0, dummy1);

                    m_Util.GetFromPnt(_BarPts, i + 1, dummy0, 1);
                }

                // specPnt2 is mapped the same way so it stays consistent with the path when used
                // as the origin.
                if (blnRoundStirProblem)
                {
                    m_Util.GetFromPnt(dblPnt, 1, specPnt2, 1);

                    dummy0 = m_Geom.VecMultiply(currDirX, dblPnt[0]);
                    dummy1 = m_Geom.VecMultiply(currDirY, dblPnt[1]);
                    dummy0 = m_Geom.VecAdd(dummy0, dummy1);

                    m_Util.GetFromPnt(specPnt2, 1, dummy0, 1);
                }

                // Use the lowest point (by Z, then by X) as the start point
                if (m_RobotVersion.Substring(0,6) == "20.1.3" && _Bar.SteelType != IRCSteelType.eTrasStel && _Bar.ShapeCode == 21000)
                {
                    // Applies only for the version prefix, non-transverse steel and shape code
                    // 21000 tested above, and only when DirectionY.X or DirectionZ.Z is below
                    // -0.5. The start index then becomes the point with the lowest Z, ties within
                    // 0.001 broken by the lowest X.
                    if (_Bar.DirectionY.X < -0.5 || _Bar.DirectionZ.Z < -0.5)
                    {
                        double lowestZ = 999999;
                        for (int k = 0; k < _BarPtsCount; k++)
                        {
                            double z = m_Util.GetZ(_BarPts, k + 1);
                            if (z < lowestZ)
                                lowestZ = z;
                        }

                        List<int> lowestZPoints = new List<int>();
                        for (int k = 0; k < _BarPtsCount; k++)
                            if (Math.Abs(m_Util.GetZ(_BarPts, k + 1) - lowestZ) < 0.001)
                                lowestZPoints.Add(k);

                        double lowestX = 999999;
                        foreach (int lowestZPointIndex in lowestZPoints)
                        {
                            double x = m_Util.GetX(_BarPts, lowestZPointIndex + 1);
                            if (x < lowestX)
                                lowestX = x;
                        }

                        int foundIndex = -1;
                        foreach (int lowestZPointIndex in lowestZPoints)
                        {
                            if (Math.Abs(m_Util.GetX(_BarPts, lowestZPointIndex + 1) - lowestX) < 0.001)
                            {
                                foundIndex = lowestZPointIndex;
                                break;
                            }
                        }
                        // If no point qualifies, the start index set earlier is kept.
                        if (foundIndex > -1)
                            _StartSegIdx = foundIndex;
                    }
                }


                // Subtracting the start vertex (or specPnt2) and then adding the insertion point
                // puts that vertex exactly on the insertion point. Example: start vertex (0.2, 0,
                // 0.1) and insertion point (5, 0, 0) move every point by (4.8, 0, -0.1).
                double[] aa = new double[3];
                // _StartSegIdx is zero-based, hence + 1 for the one-based accessor.
                m_Util.GetFromPnt(aa, 1, _BarPts, _StartSegIdx + 1);
                if (blnRoundStirProblem)
                    m_Util.GetFromPnt(aa, 1, specPnt2, 1);

                double[] ptOrig = new double[3];
                ptOrig[0] = -aa[0];
                ptOrig[1] = -aa[1];
                ptOrig[2] = -aa[2];

                double[] vecCurr = new double[3];
                for (int i = 0; i < _BarPtsCount; i++)
                {
                    vecCurr = m_Util.GetPoint(_BarPts, i + 1);

                    vecCurr[0] = vecCurr[0] + ptOrig[0];
                    vecCurr[1] = vecCurr[1] + ptOrig[1];
                    vecCurr[2] = vecCurr[2] + ptOrig[2];

                    m_Util.GetFromPnt(_BarPts, i + 1, vecCurr, 1);
                }

                double[] ptMove = new double[3];
                ptMove[0] = _Bar.InsPnt[_InsPntIdx].X;
                ptMove[1] = _Bar.InsPnt[_InsPntIdx].Y;
                ptMove[2] = _Bar.InsPnt[_InsPntIdx].Z;

                double[] v = new double[3];
                for (int i = 0; i < _BarPtsCount; i++)
                {
                    m_Util.GetFromPnt(v, 1, _BarPts, i + 1);
                    dirS1 = m_Geom.VecAdd(v, ptMove);
                    m_Util.GetFromPnt(_BarPts, i + 1, dirS1, 1);
                }


                return true;
            }

            return false;
        }
        #endregion

    }
}
