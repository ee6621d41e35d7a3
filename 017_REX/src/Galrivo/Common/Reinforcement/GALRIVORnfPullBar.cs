/*
 * Builds a pull bar reinforcement object from the data of the bar whose ID it is given, shifted by
 * an offset or pulled past a border, with an optional description tablet. The constructor only
 * reads a SortedList of named parameters into fields and applies defaults; all drawing happens in
 * Draw. Draw loads the source bar's data and writes its coordinate system, points, covers and
 * hooks into an editor object. It then closes and reopens the object by ID to write the tablet
 * attributes, registers it with the trash and, when BySide is set, moves it with MoveToPosition.
 * objPullVec records the shift that was applied and is exposed through PullVec.
 */
namespace Galrivo.Common.Reinforcement
{
    using System;
    using System.Collections;

    public class GALRIVORnfPullBar: Galrivo.Common.Reinforcement.GALRIVORnfBarEntity
    {
        /// <summary>
        /// Keys for the constructor's parameter list; the suffix names the type the value is cast
        /// to, so a value of another type makes the cast throw inside the constructor's try.
        /// </summary>
        public struct PAR {
		    public const string ID_INT = "ID";
		    public const string OFFSET_PT = "OFFSET";
		    public const string DESCSIDE_ESIDE = "DESCSIDE";
		    public const string HAVEDESCRIPTION_BOOL = "HAVEDESCRIPTION";
		
		    public const string HAVENUMBER_BOOL = "HAVENUMBER";
		    public const string HAVESPACE_BOOL = "HAVESPACE";
		    public const string POSITION_INT = "POSITION";
		    public const string BARCOUNT_INT = "BARCOUNT";
		    public const string SPACE_DBL = "SPACE";
		    public const string TABLETANGLE_DBL = "TABLETANGLE";
			public const string PULLSIDE_ESIDE = "PULLSIDE";
			public const string DISTANCE_DBL = "DISTANCE";
			public const string BYSIDE_BOOL = "BYSIDE";
			public const string BORDER_BND = "BORDER";
		    public const string SEGMENTDESCRIPTION_BOOL = "SEGMENTDESCRIPTION";
		    public const string MOVEENDS_BOOL = "MOVEENDS";
	    }

        #region Member Variables

	    /// <summary>
	    /// ID of the bar whose data Draw reads; it is also stored as the hard pointer of the
	    /// reshape attribute.
	    /// </summary>
	    private int barID;                             
        private int position;
	    private int barCount;                             
	    /// <summary>
	    /// Added to the source bar's LCS origin in Draw; forced to zero when BySide is set.
	    /// </summary>
	    private GALRIVOPoint ptOffset;                   
	    private ESide eDescSide;                      
	    private ESide ePullSide;

	    private bool bHaveDescription;                
	    private bool bHaveNumber;                     
	    private bool bHaveSpace;
        private bool bBySide;
        private bool bSegmentDescription;
        private bool bMoveEnds;
	    private double barSpace;                      
	    private double tabletAngle;

        private double pullDistance;
        private GALRIVOBoundary bndBorder;
        /// <summary>
        /// Shift applied to the drawn object: a zero vector after construction, ptOffset after
        /// Draw, and the computed pull vector once MoveToPosition has run.
        /// </summary>
        private GALRIVOVector objPullVec;
	    #endregion Member Variables

        #region private functions

        /// <summary>
        /// ID is the only required key and every other key has a default. Any failure, including a
        /// missing ID or a value of the wrong type, is rethrown as ERRCantInit with the first error
        /// kept as InnerException.
        /// </summary>
        internal GALRIVORnfPullBar (GALRIVOSystem sys, string area, SortedList param)
		        : base(sys,area,EBarType.Other) {

            try {
                //-------------------------------------------------------------
                //--   Set parameters
                //-------------------------------------------------------------
                if (param.ContainsKey(PAR.ID_INT))
                    barID = (int)param[PAR.ID_INT];
                else
                    throw new Exception(RCADTXT.ERR+RCADTXT.ERRNoIDSent);

                position = param.ContainsKey(PAR.POSITION_INT) ? (int)param[PAR.POSITION_INT] : 0;
                ptOffset = param.ContainsKey(PAR.OFFSET_PT) ? (GALRIVOPoint)param[PAR.OFFSET_PT] : new GALRIVOPoint();

                // A description is on by default, while number and space default to off.
                bHaveDescription = param.ContainsKey(PAR.HAVEDESCRIPTION_BOOL) ? (bool)param[PAR.HAVEDESCRIPTION_BOOL] : true;
                // Without DESCSIDE the side is the enum's zero value; GetTabletPosition handles
                // only BOTTOM, RIGHT, TOP and LEFT.
                eDescSide = param.ContainsKey(PAR.DESCSIDE_ESIDE) ? (ESide)param[PAR.DESCSIDE_ESIDE] : (ESide)0;
                barCount = param.ContainsKey(PAR.BARCOUNT_INT) ? (int)param[PAR.BARCOUNT_INT] : 0;
                bHaveNumber = param.ContainsKey(PAR.HAVENUMBER_BOOL) ? (bool)param[PAR.HAVENUMBER_BOOL] : false;
                bHaveSpace = param.ContainsKey(PAR.HAVESPACE_BOOL) ? (bool)param[PAR.HAVESPACE_BOOL] : false;
                barSpace = param.ContainsKey(PAR.SPACE_DBL) ? (double)param[PAR.SPACE_DBL] : 0.0;
                // TABLETANGLE arrives in radians and is stored in degrees, so 0.5*PI becomes 90.
                // Later code passes the stored value as a degree angle and converts it back
                // to radians for Math.Cos/Math.Sin.
                tabletAngle = param.ContainsKey(PAR.TABLETANGLE_DBL) ? (double)param[PAR.TABLETANGLE_DBL]/Math.PI*180 : 0.0;

                bBySide = param.ContainsKey(PAR.BYSIDE_BOOL) ? (bool)param[PAR.BYSIDE_BOOL] : false;
                bMoveEnds = param.ContainsKey(PAR.MOVEENDS_BOOL) ? (bool)param[PAR.MOVEENDS_BOOL] : true;

                // In by-side mode any OFFSET given is dropped, so the final placement comes only
                // from MoveToPosition after drawing; PULLSIDE defaults to LEFT and the border to
                // an empty boundary.
                if (bBySide) {
                    ePullSide = param.ContainsKey(PAR.PULLSIDE_ESIDE) ? (ESide)param[PAR.PULLSIDE_ESIDE] : ESide.LEFT;
                    pullDistance = param.ContainsKey(PAR.DISTANCE_DBL) ? (double)param[PAR.DISTANCE_DBL] : 0.0;
                    bndBorder = param.ContainsKey(PAR.BORDER_BND) ? (GALRIVOBoundary)param[PAR.BORDER_BND] : new GALRIVOBoundary();
                    ptOffset = new GALRIVOPoint();
                }

                bSegmentDescription = param.ContainsKey(PAR.SEGMENTDESCRIPTION_BOOL) ? (bool)param[PAR.SEGMENTDESCRIPTION_BOOL] : true;
                bSegmentDescription = true;
            }
            catch (Exception e) {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit, e);
            }

            //-----------------------------------------------------------------
		    //--   Set data
            //-----------------------------------------------------------------
		    this.ObjType = RBCTCOMSERVERLib.ERbcrObjectType.rbcrPullBarType; 
            // Starts as a zero vector so PullVec is never null before Draw runs.
            this.objPullVec = new GALRIVOVector();

	    }

	    /// <exception cref="ERemoteSystemError">Greska pri pristupu</exception>
	    private void CheckLastPoint (ref GALRIVOPointArray pta, GALRIVORnfBarData barData) {
		    // Runs only when the first and last points are equal. It needs at least two points,
		    // because it takes the vector from the second-to-last point to the last one.
		    if (pta[0] == pta[pta.Count-1]) {
			    GALRIVOVector objVec = new GALRIVOVector(pta[pta.Count-2], pta[pta.Count-1]);
			    //Vektor ne sme biti duzine nula
			    if (objVec.Length > 0)				
			    {
				    // The end hook angle hookA2 is stored in radians and is turned into whole
				    // degrees for the lookup, so 0.5*PI gives 90.
				    double hookLen = rcSys.Database.Bar.HookLength(barData.Steel, barData.Diameter,
					    (int)Math.Round(barData.hookA2*180/Math.PI));
				    // This bends the closing segment by asin(3*hook/len). For example, a hook of
				    // 100 on a 600 segment gives asin(0.5), which is 30 degrees. If 3*hook is
				    // longer than the segment, the last point is left as it is.
				    if (3*hookLen <= objVec.Length) {
					    double beta = Math.Asin(3*hookLen/objVec.Length);
					    objVec.Rotate(beta);
					    pta[pta.Count-1] = pta[pta.Count-2]+objVec;
				    }
			    }
		    }
	    }

	    /// <summary>
	    /// d is the larger of the tablet size and 1.5 text sizes, times the scale, converted
	    /// between the work unit and millimetres. For example, TabSize 3, TxtSize 2.5 and scale 50
	    /// give max(3, 3.75)*50 = 187.5 before conversion. The tablet is centred on the chosen side
	    /// of the bar's boundary. RIGHT and TOP add one DigitIncrement more than LEFT and BOTTOM
	    /// do. Any other side returns null, and Draw uses the point only when a description is on.
	    /// </summary>
	    private GALRIVOPoint GetTabletPosition() {
		    double d = rcSys.Pref.Convert(Math.Max(rcSys.Pref.Pull.TabSize, 1.5*rcSys.Pref.Pull.TxtSize)*rcSys.Pref.Scale, rcSys.Pref.Unit.Work, EUnit.MM),
				    DigitIncrement = rcSys.Pref.Convert((rcSys.Pref.Pull.TxtSize+rcSys.Pref.Pull.TxtDist)*rcSys.Pref.Scale, rcSys.Pref.Unit.Work, EUnit.MM);
		    GALRIVOPoint ptTablet = null;
		    // Read after Draw's first SetBoundary, so it is the boundary of the bar just drawn.
		    GALRIVOBoundary objIronBnd = this.Boundary;
		
		    switch (eDescSide) {
		    case ESide.BOTTOM:
			    ptTablet = new GALRIVOPoint(objIronBnd.Min.X+0.5*objIronBnd.LenX, objIronBnd.Min.Y-d, objIronBnd.Min.Z);
			    break;
		    case ESide.RIGHT:
			    ptTablet = new GALRIVOPoint(objIronBnd.Max.X+d+DigitIncrement, objIronBnd.Min.Y+0.5*objIronBnd.LenY, objIronBnd.Max.Z);
			    break;
		    case ESide.TOP:
			    ptTablet = new GALRIVOPoint(objIronBnd.Min.X+0.5*objIronBnd.LenX, objIronBnd.Max.Y+d+DigitIncrement, objIronBnd.Max.Z);
			    break;
		    case ESide.LEFT:
			    ptTablet = new GALRIVOPoint(objIronBnd.Min.X-d, objIronBnd.Min.Y+0.5*objIronBnd.LenY, objIronBnd.Min.Z);
			    break;
                }
		    return ptTablet;
	    }

        #endregion private functions

        #region Public functions

         /// <exception cref="ERemoteSystemError">Greska pri pristupu</exception>
        internal override long Draw() {

            try
            {
                // Everything up to the first Close writes geometry into the new object's data.
                pData = GetNewRbcrObjectData();
                GALRIVORnfBarData barData = new GALRIVORnfBarData(rcSys, this.barID);

                BType = barData.BarType;

                // Copying ptOffset here means PullVec reports the offset actually used. In by-side
                // mode it is a zero vector until MoveToPosition replaces it.
                objPullVec = new GALRIVOVector(ptOffset);
                SET_LCS(barData.LcsOrigin+objPullVec, barData.LcsVector);
                GALRIVOPointArray pta = new GALRIVOPointArray(barData.LcsPoints);


                // A single-segment bar is written as a round stirrup with a lap. Otherwise its
                // points are written as segments with per-node covers.
                if (barData.SegmentsNum == 1) {
                    SET_ROUND_STIRRUP_POINTS(pta, barData.CoverSeg[0]);
                    SET_LAP(barData.Lap);
                }
                else {
			        //--------------------------------------------
			        //--   Ubacivanje zadnje tacke za stremeni	--
			        //--------------------------------------------					
                    if (barData.BarType == EBarType.Stirrup && bMoveEnds) {
                        // Only stirrups with MoveEnds set get their closing segment bent by
                        // CheckLastPoint.
                        CheckLastPoint(ref pta, barData);
                    }

                    GALRIVOPoint[] cp = null;
                    
                    if (barData.LcsCurvePoints != null) {
                        // Sized by segment count. Indexes with no curve point stay null, which
                        // leaves those segments straight.
                        cp = new GALRIVOPoint[barData.SegmentsNum];
                        for(int i=0;i<barData.LcsCurvePoints.Length;i++)
                            if (null!=barData.LcsCurvePoints[i])
                                cp[i] = barData.LcsCurvePoints[i];
                    }

                    SET_SEGMENTS_POINTS_AND_COVERS(pta, barData.CoverSeg, cp);

                    SET_NODE_COVER(0, barData.CoverBeg);
                    // Covers go on the first node and the last node, whose index is pta.Count-1.
                    SET_NODE_COVER(pta.Count-1, barData.CoverEnd);
                }

                // Hook angles and lengths are passed as start and end pairs.
                SET_HOOKS(new double[]{barData.hookA1, barData.hookA2}, new double[]{barData.hookL1, barData.hookL2});
                SET_MAIN_ATTRIBUTES(barData.Steel, barData.Diameter, barData.Cover);

                if (bSegmentDescription) {
                    pAtt = pData.GetAttribute("RBCR_ATT_SEGMENT_DESCRIPTION_JIGCOORD", -1);
                    pAtt.SetLongValue("RBCR_PAR_DESCPOSITION",1);
                }

                // Copies the default representation name into the active representation attribute
                // of the entity data.
                pData = irEd.GetEntityData();
                pAtt = pData.GetAttribute("RBCR_ATT_ENTITY_REPREZENTATION_DEFAULT", -1);
                string sRep = pAtt.GetStringValue("RBCR_PAR_ENTITY_REPREZENTATION_NAME");

                pAtt = pData.GetAttribute("RBCR_ATT_ENTITY_REPREZENTATION", -1);
                pAtt.SetStringValue("RBCR_PAR_ENTITY_REPREZENTATION_NAME", sRep);

                // The object is refreshed and closed before SetBoundary, so Boundary reflects the
                // new geometry that GetTabletPosition needs.
                irEd.RefreshObject();
                irEd.RefreshEntity();
                irEd.Close();
                SetBoundary();

                // Reopened by its own ID to write the description attributes into the object data.
                irEd.SetId((int)this.ID);
                irEd.Open(1);
                pData = irEd.GetData();

                GALRIVOPoint ptTablet = GetTabletPosition();

                pAtt = pData.GetAttribute("RBCR_ATT_HAVEDESC", -1);
                pAtt.SetLongValue("RBCR_PAR_LONG_LONG", bHaveDescription?1:0);
                if (bHaveDescription) {
                    pAtt = pData.GetAttribute("RBCR_ATT_RESHAPE", -1);
                    pAtt.SetObjectIdValue("RBCR_PAR_HARDPOINTER_LONG", this.barID);

                    pAtt = pData.GetAttribute("RBCR_ATT_TABLETPOINT", 0);
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(ptTablet.ToArray()));

                    pAtt = pData.GetAttribute("RBCR_ATT_BARDESC", 1);

                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEPOSITION", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_POSITION", this.position);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_COUNTPOSITION", 0);

                    // A positive bar count always turns the number on and writes the count as
                    // text, overriding the HAVENUMBER flag.
                    if (barCount > 0) {
                        pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER", 1);
                        pAtt.SetStringValue("RBCR_PAR_BARTABLET_NUMBER", this.barCount.ToString());
                    } 
                    else {
                        pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVENUMBER", bHaveNumber?1:0);
                    }


                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESPACE", this.bHaveSpace?1:0);
                    if (bHaveSpace)
                        pAtt.SetStringValue("RBCR_PAR_BARTABLET_SPACE", this.barSpace.ToString());

                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVECOMMENT", 0);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVEDIAMETER", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVELENGTH", 1);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESTEELTYPE", 0);
                    pAtt.SetLongValue("RBCR_PAR_BARTABLET_HAVESHAPE", 1);

                    pAtt = pData.GetAttribute("RBCR_ATT_DESCPOLARCOORD", -1);
                    pAtt.SetLongValue("RBCR_PAR_DESCPOSITION", 1);
                    // tabletAngle is passed on in degrees, as stored by the constructor.
                    pAtt.SetDoubleValue("RBCR_PAR_TABLETANGLE", tabletAngle);

                    // The description point is moved three quarters of a tablet size along
                    // tabletAngle. Cos and Sin receive the stored degree value converted back to
                    // radians.
                    ptTablet += rcSys.Pref.Convert(new GALRIVOPoint(0.75*rcSys.Pref.Pull.TabSize*rcSys.Pref.Scale*Math.Cos(tabletAngle*Math.PI/180), 0.75*rcSys.Pref.Pull.TabSize*rcSys.Pref.Scale*Math.Sin(tabletAngle*Math.PI/180), 0.0), rcSys.Pref.Unit.Work, EUnit.MM);
                    pAtt = pData.GetAttribute("RBCR_ATT_DESCRIPTIONPOINT", -1);
                    // This is the tablet point after the three-quarter-tablet shift along
                    // tabletAngle.
                    pAtt.SetPoint3dValue("RBCR_PAR_POINT_POINT", rcSys.Pref.Convert(ptTablet.ToArray()));
                    pAtt.SetDoubleValue("RBCR_PAR_ANGLE", tabletAngle);
                }

                irEd.RefreshEntity();
                irEd.Close();
                // Releases the editors before the trash registration and the move, which go
                // through rcSys rather than irEd.
                KillEdAll();
                //-------------------------------------------------------------
                //--   Setup trash
                //-------------------------------------------------------------
                rcSys.Trash.AddRnfObj(this.sAreaName, ID, this.ObjType);
                // The move runs after the object is registered, because MoveToPosition works on
                // the drawn object by ID.
                if (bBySide) {
                    MoveToPosition();
                }
                //-------------------------------------------------------------
                //--   Ako se poziva Draw iz jigng-a onda ovaj poziv resava
                //      gresku kada se eksplicitno pozio Rotate() posle Draw()
                //--   Greske kada se poziva iz ostalih delova programa nema
                //-------------------------------------------------------------
                SetBoundary();
                // Set only when every step succeeded, and just before returning the new object's
                // ID.
                bIsDrawn = true;
                return ID;
            }
            catch {
                // Any failure releases the editors and is reported as ERRBadEdData, without the
                // original exception attached.
                KillEdAll();		
			    throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
	    }

        /// <summary>
        /// Computes a vector that puts the bar fully past the border on ePullSide, with a gap of
        /// pullDistance. For example, with TOP, a border Max.Y of 1000, a bar Min.Y of 200 and a
        /// distance of 300, dy = 300+1000-200 = 1100, so the bar's bottom lands at 1300. For any
        /// other side, objPullVec keeps the zero vector set in Draw.
        /// </summary>
        private void MoveToPosition() {
             // The boundary is refreshed first, because every case measures from the current
             // Boundary.
             SetBoundary();

            switch (ePullSide) {
                case ESide.BOTTOM:
                    // Moves down until the bar's top is pullDistance below the border's bottom.
                    objPullVec = new GALRIVOVector(0, -(pullDistance+Boundary.Max.Y-bndBorder.Min.Y), 0);
                    break;
                case ESide.RIGHT:
                    objPullVec = new GALRIVOVector(pullDistance+bndBorder.Max.X-Boundary.Min.X, 0, 0);
                    break;
                case ESide.TOP:
                    objPullVec = new GALRIVOVector(0, pullDistance+bndBorder.Max.Y-Boundary.Min.Y, 0);
                    break;
                case ESide.LEFT:
                    // Moves left until the bar's right edge is pullDistance left of the border's
                    // left edge.
                    objPullVec = new GALRIVOVector(-(pullDistance+Boundary.Max.X-bndBorder.Min.X), 0, 0);
                    break;
            }

            rcSys.Tool.Boundary(ID);

            rcSys.Tool.MoveObject(ID, objPullVec);

        }

        /// <summary>
        /// Lets callers read the shift applied to the object; it is only meaningful after Draw has
        /// run.
        /// </summary>
        public GALRIVOVector PullVec {
            get { 
                return objPullVec;
            }
        }
        #endregion Public functions
    }
}
