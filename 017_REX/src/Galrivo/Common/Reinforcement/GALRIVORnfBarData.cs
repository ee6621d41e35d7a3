/*
 * Loads an existing reinforcement bar, identified by its object id, into plain public fields. The
 * constructor opens a graphical-definition editor on that id, fills the fields through a fixed
 * chain of private readers, and then releases the editor, so every field is a snapshot taken at
 * construction. Lengths and coordinates are converted from work units to user units as they are
 * read, while hook angles are kept as stored. Point geometry is held twice: in the bar's local
 * coordinate system, and in global coordinates obtained by multiplying by the stored 4x4 local
 * matrix. The public helpers then compute positions and angles from that global geometry and the
 * covers.
 */
using System;
using RBCTCOMSERVERLib;
using Autodesk.GALRIVO.Geometry;
using REX.Geometry2d;
using REX.Mathematics.Matrix;

namespace Galrivo.Common.Reinforcement
{
    #region GALRIVORnfBarData

    internal class GALRIVORnfBarData : GALRIVORnfEntity
    {
        #region Public member variables

        public string Steel;
        public double Diameter;  
        public string DiameterName;
        public double DiameterReal;            
        public double Cover;     
        public double CoverBeg;   
        public double CoverEnd;     
        /// <summary>
        /// One cover per boundary segment, indexed like the segments; it stays all zero for bar
        /// types other than Bar, Stirrup and Special.
        /// </summary>
        public Double[] CoverSeg;
        /// <summary>
        /// Hook angles are kept exactly as read, with no unit conversion, unlike the hook lengths
        /// below.
        /// </summary>
        public double hookA1;                
        public double hookA2;              
        public double hookL1;                
        public double hookL2;
        public int SegmentsNum;

        public GALRIVOPointArray Points;
        /// <summary>
        /// CurvePoints and LcsCurvePoints have one slot per segment, non-null only for arc
        /// segments, and stay null altogether when the bar has no arc segment.
        /// </summary>
        public GALRIVOPoint[] CurvePoints;
        public GALRIVOPointArray LcsPoints;
        public GALRIVOPoint[] LcsCurvePoints;
        public GALRIVOPoint LcsOrigin;
        public GALRIVOVector LcsVector;
        /// <summary>
        /// Row-major 4x4 transform from local to global coordinates, applied by UcsToWcs to
        /// homogeneous points.
        /// </summary>
        public double[,] LcsMatrix;
        public double Lap;
        public EBarType BarType;
        public long objID;

        #endregion

        #region Constructor

        internal GALRIVORnfBarData(GALRIVOSystem _sys, long _id)
            : base(_sys, _sys.Trash.DefArea)
        {
            objID = _id;
            ObjType = rcSys.Tool.IdToGalrivoEnt((int)objID).ObjectType();

            irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType, ERbcrEditorType.ERbcrGraphicalDefinition);
            irEd.SetId((int)objID);
            irEd.Open(0);
            pData = irEd.GetData();

            // The reader order matters: SetMainData fills SegmentsNum and BarType, which SetCovers
            // and SetPoints depend on, and SetUcsMatrix must run before SetPoints because the
            // global points are computed with LcsMatrix.
            SetMainData();
            SetCovers();
            SetHooks();
            SetUcsMatrix();
            SetPoints();

            // The editor handles are released once all fields are read; the public helpers below
            // work only on the stored fields.
            KillEdAll();        
        }

        #endregion

        #region Other functions

        private void SetMainData()
        {
            // Get number of bar segments
            SegmentsNum = pData.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");

            // Get bar params
            pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
            // The bar type is read as a long and turned into EBarType through its string form;
            // Enum.Parse accepts a numeric string, so a value with no named member still parses.
            BarType = (EBarType)Enum.Parse(typeof(EBarType), pAtt.GetLongValue("RBCR_PAR_BAR_TYPE").ToString());
            Cover = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BAR_COV"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);            

            // Get shape params
            pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
            Steel = pAtt.GetStringValue("RBCR_PAR_CLASS");
            Diameter = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_DIAMETER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            // The same parameter key is read twice: as a double for the numeric diameter and as a
            // string for the diameter name.
            DiameterName = pAtt.GetStringValue("RBCR_PAR_DIAMETER");
            DiameterReal = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_DIAMETER_REAL"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User); 
        }

        private void SetCovers()
        {
            // Covers per segment
            CoverSeg = new double[SegmentsNum];
            // Per-segment and end covers are read only for these three bar types; for any other
            // type CoverBeg and CoverEnd remain 0.
            if ((BarType == EBarType.Bar) || (BarType == EBarType.Stirrup) || (BarType == EBarType.Special))
            {
                for (int i = 0; i < SegmentsNum; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
                    CoverSeg[i] = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                }
                // Get Covers 
                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)0);
                // CoverBeg is the node cover of the first segment and CoverEnd that of the last;
                // with a single segment both come from segment 0.
                CoverBeg = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)(SegmentsNum - 1));
                CoverEnd = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);                
            }
        }

        private void SetHooks()
        {
            // Set Hooks
            pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
            hookA1 = pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKA1");
            hookA2 = pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKA2");
            hookL1 = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKL1"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            hookL2 = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BAR_HOOKL2"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
        }

        private void SetUcsMatrix()
        {
            pAtt = pData.GetAttribute("RBCR_ATT_LCS", 0);
            // The matrix is kept in work units, which is why SetPoints transforms points before
            // converting them to user units.
            LcsMatrix = (double[,])pAtt.GetPoint3dValue("RBCR_PAR_MATRIX");

            LcsVector = new GALRIVOVector((double[])pAtt.GetPoint3dValue("RBCR_PAR_X_VECTOR"));
            LcsOrigin = new GALRIVOPoint(rcSys.Pref.Convert((double[])pAtt.GetPoint3dValue("RBCR_PAR_ORIGIN"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User));
        }

        public GALRIVOPoint UcsToWcs(GALRIVOPoint pt)
        {
            // The point is extended to homogeneous form (x, y, z, 1) so the fourth matrix column
            // adds the translation; with an identity rotation and a last column of (5, 0, 0, 1),
            // the point (1, 2, 3) maps to (6, 2, 3).
            double[] ptArr = new double[4];
            pt.ToArray().CopyTo(ptArr, 0);
            ptArr[3] = 1;
            double[] res = new double[4]; 

            try
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        res[i] += LcsMatrix[i, j] * ptArr[j];
                    }
                }
                return new GALRIVOPoint(res);
            }
            catch
            {
                // If the multiplication throws, for example because LcsMatrix is null or smaller
                // than 4x4, the input point is returned unchanged.
                return pt;
            }
        }

        private void SetSegments()
        {
            pAtt = pData.GetAttribute("RBCR_ATT_REAL_GEOMETRY", -1);
            IRbctData pOjData = pAtt.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
            int SegNum = pOjData.GetAttributeNumber("RBCR_ATT_RG_SEGMENT");

            for (short i = 0; i < SegNum; i++)
            {
                pAtt = pOjData.GetAttribute("RBCR_ATT_RG_SEGMENT", i);
                long Type = pAtt.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE");
                
                // Get Segment Data
                IRbctData pSegment = pAtt.GetDataPointerValue("RBCR_PAR_SEGMENT");
                pAtt = pSegment.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 1);
                Type = pAtt.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE");

                GALRIVOPointArray pts = new GALRIVOPointArray();
                GALRIVOPoint pt;
                pt = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT"));
                pts.Add(pt);

                if (Type == (long)EBarSegmentType.Line)
                {
                    pt = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_LASTPOINT"));
                    pts.Add(pt);
                }
                else
                {
                    pt = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT"));
                    pts.Add(pt);


                    if (Type == (long)EBarSegmentType.Arc)
                    {
                        pt = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_LASTPOINT"));
                        pts.Add(pt);
                    }
                    else if (Type == (long)EBarSegmentType.Circle)
                    {
                        pt = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT"));
                        pts.Add(pt);
                    }
                }                
            }
        }

        private void SetPoints()
        {
            LcsPoints = new GALRIVOPointArray();

            // A single boundary segment is read as a full circle given by three points on it, and
            // only in this case is the lap length read; if reading the lap throws, Lap is set to
            // 0.
            if (SegmentsNum == 1)
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);
                LcsPoints.Add(new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT")));
                LcsPoints.Add(new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT")));
                LcsPoints.Add(new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT")));

                try
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                    Lap = rcSys.Pref.Convert(pAtt.GetDoubleValue("RBCR_PAR_BAR_LAP"), rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                }
                catch
                {
                    Lap = 0;
                }
            }
            else
            {
                // For several segments only each segment's first point is kept, so LcsPoints has
                // one point per segment; an arc segment also stores its middle point at the same
                // index in LcsCurvePoints.
                for (int i = 0; i < SegmentsNum; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
                    LcsPoints.Add(new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT")));
                    // curve segment
                    if ((int)EBarSegmentType.Arc == pAtt.GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE"))
                    {
                        if (LcsCurvePoints == null)
                        {
                            LcsCurvePoints = new GALRIVOPoint[SegmentsNum];
                        }
                        LcsCurvePoints[i] = new GALRIVOPoint((double[])pAtt.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT"));
                    }
                }
            }

            // Global points are computed while the local points are still in work units, matching
            // LcsMatrix; both arrays are converted to user units only afterwards.
            Points = new GALRIVOPointArray();
            for (int i = 0; i < LcsPoints.Count; i++)
            {
                Points.Add(UcsToWcs(LcsPoints[i]));
            }

            LcsPoints = rcSys.Pref.Convert(LcsPoints, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            Points = rcSys.Pref.Convert(Points, rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);

            if (LcsCurvePoints != null)
            {
                CurvePoints = new GALRIVOPoint[LcsCurvePoints.Length];
                for (int i = 0; i < CurvePoints.Length; i++)
                {
                    // Null entries belong to non-arc segments and stay null in CurvePoints as
                    // well.
                    if (null != LcsCurvePoints[i])
                    {
                        CurvePoints[i] = UcsToWcs(LcsCurvePoints[i]);

                        LcsCurvePoints[i] = rcSys.Pref.Convert(LcsCurvePoints[i], rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                        CurvePoints[i] = rcSys.Pref.Convert(CurvePoints[i], rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
                    }
                }
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Always returns 0 and draws nothing; instances only expose the data read in the
        /// constructor.
        /// </summary>
        internal override long Draw()
        {
            return 0;
        }

        internal GALRIVOPoint GetOnSegmentPosition(int iSegment, double dPos)
        {
            // dPos is a fraction of segment iSegment, from Points[iSegment] toward Points[iSegment
            // + 1], and the result is moved off the segment along its normal by that segment's
            // cover; with points (0,0,0) and (10,0,0), dPos 0.3 and a cover of 2, the point is
            // (3,0,0) shifted 2 along the normal. iSegment + 1 must be a valid index in Points.
            GALRIVOVector vec = new GALRIVOVector(Points[iSegment], Points[iSegment + 1]);
            return vec.Start + vec.Unitary * (dPos * vec.Length) +
                vec.Normal * CoverSeg[iSegment];
        }

        internal double GetSegmentAngle(int iSegment)
        {
            GALRIVOVector vec = new GALRIVOVector(Points[iSegment], Points[iSegment + 1]);
            // Angle between the segment direction and the global X axis, as returned by
            // GALRIVOVector.Angle.
            return vec.Angle(new GALRIVOVector(1, 0, 0));
        }

        public GALRIVOPoint GetOnCirclePosition(double _angle)
        {
            // Intended for the three-point circular geometry: the center is computed from Points
            // and the radius is the distance from Points[0] to it.
            GALRIVOPoint ptC = GALRIVOGeom.CircleCenter(Points);
            GALRIVOVector vec = new GALRIVOVector(Points[0], ptC);
            double r = vec.Length;
            // A positive cover shrinks the radius, while a negative cover enlarges it by the
            // diameter plus the cover's magnitude; with radius 10 and diameter 1.2, cover 2 gives
            // 8 and cover -2 gives 13.2. _angle is in radians in the XY plane, with no Z offset
            // from the center.
            int sign = (Cover < 0) ? 1 : 0;
            r = r + sign * Diameter - Cover;
            return ptC + new GALRIVOPoint(r * Math.Cos(_angle), r * Math.Sin(_angle), 0);
        }

        #endregion
    }

    #endregion
}
