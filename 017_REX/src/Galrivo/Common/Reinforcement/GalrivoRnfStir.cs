/*
 * Builds new reinforcement bars from plain parameters and writes them into the reinforcement
 * editor. GALRIVORnfBarEntity holds the shared bar parameters and a set of protected writers; each
 * writer fills one attribute group of the current pData and turns any failure into the same
 * bad-editor-data exception. The stirrup classes read their parameters from a SortedList keyed by
 * the PAR constants and work out hook angles and lengths up front. In Draw they create a fresh
 * editor, call the writers in sequence, refresh, release the editor and register the new object.
 * The rectangular stirrup closes its point loop before the free-shape drawing runs, while the
 * round stirrup writes one three-point circular segment instead.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
    #region GALRIVORnfBarEntity

    /// Galrivo representation of any reinforcement bar
    /// used like base class for any kind of 
    /// reinforcement bars
    public abstract class GALRIVORnfBarEntity : GALRIVORnfEntity
    {
        /// <summary>
        /// Keys looked up in the SortedList passed to the stirrup constructors; each key is
        /// optional, and a missing one leaves its field at its default.
        /// </summary>
        public struct PAR
        {
            public const string POINTS_PTA = "POINTS";
            public const string DIAMETER_DBL = "DIAMETER";
            public const string COVER_DBL = "COVER";
            public const string STEEL_STR = "STEEL";
            public const string HOOKANGLES_INTARR = "HOOKANGLES";
            public const string ONAXIS_BOOL = "ONAXIS";
            public const string ISCLOSED_BOOL = "ISCLOSED";
            public const string CENTER_PT = "CENTER";
            public const string RADIUS_DBL = "RADIUS";
            public const string LAPSPLICE_DBL = "LAPSPLICE";
            public const string CURVEPT_PTARR = "CURVEPT";
        }

        protected double objDiameter;
        protected string objSteel;
        protected double objCover;
        protected GALRIVOPointArray ptaPoints;

        /// <summary>
        /// Hook angles in whole degrees as given by the caller; SetHooks derives dblHookAngles and
        /// HookLength from them.
        /// </summary>
        protected int[] intHookAngles;
        protected double[] dblHookAngles;
        protected double[] HookLength;

        protected GALRIVOPoint[] CurvePoints;

        protected EBarType BType;
        /// Constructor
        /// <param name="_sys">Galrivo system</param>
        /// <param name="_sAreaName">Area name (In case of in-wall reinforcement)</param>
        public GALRIVORnfBarEntity(GALRIVOSystem _sys, string _sAreaName, EBarType _Type)
            : base(_sys, _sAreaName)
        {
            BType = _Type;
            // Both hooks default to DefaultHookAngle, so a caller that gives no angles gets
            // 135-degree hooks at both ends.
            intHookAngles = new int[2] { DefaultHookAngle, DefaultHookAngle };
            dblHookAngles = new double[2];
            HookLength = new double[2];
            // Every bar built here is a single bar, and the free-shape Draw creates its editor
            // from this type.
            ObjType = ERbcrObjectType.ERbcrSingleBar;
        }

        protected int DefaultHookAngle
        {
            get { return 135; }
        }

        protected void SetHooks()
        {

            // Converts both angles to radians; for example, angles {135, 90} give about 2.356 and
            // 1.571.
            dblHookAngles = new double[2] { intHookAngles[0]*Math.PI/180,intHookAngles[1]*Math.PI/180 };
            HookLength = new double[2] { 0,0 };
            // The bar database expects the diameter in work units, so Diameter is converted from
            // user units first and each returned length is converted back to user units. Steel and
            // Diameter must already be set when this runs.
            double d = rcSys.Pref.Convert(Diameter, rcSys.Pref.Unit.User, rcSys.Pref.Unit.Work);
            HookLength[0] = rcSys.Pref.Convert(
                        rcSys.Database.Bar.HookLength(Steel, d, intHookAngles[0], BType==EBarType.Stirrup), 
                        rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User);
            // The second lookup happens only when the two angles differ; otherwise the first
            // length is reused.
            HookLength[1] = (intHookAngles[0] != intHookAngles[1]) ?
                            rcSys.Pref.Convert(
                        rcSys.Database.Bar.HookLength(Steel, d, intHookAngles[1], BType == EBarType.Stirrup),
                        rcSys.Pref.Unit.Work, rcSys.Pref.Unit.User) :
                        HookLength[0];
        }

        /// Diameter of bar
        public double Diameter
        {
            get { return objDiameter; }
        }

        /// Cover
        public double Cover
        {
            get { return objCover; }
        }

        /// Steel class
        public string Steel
        {
            get { return objSteel; }
        }

        /// Points
        public GALRIVOPointArray Points
        {
            get { return ptaPoints; }
        }

        /// Set main bar and shape attributes
        protected void SET_MAIN_ATTRIBUTES(string _steel, double _diameter, double _cover)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
                // Only a plain bar also gets the LnBar subtype; any BType other than Bar or
                // Special is written as Stirrup.
                if (BType == EBarType.Bar)
                {
                    pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", (int)EBarType.Bar);
                    pAtt.SetLongValue("RBCR_PAR_BAR_ETYP", (int)ELocVarBarType.LnBar);
                }
                else if (BType == EBarType.Special)
                {
                    pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", (int)EBarType.Special);
                }
                else
                {
                    pAtt.SetLongValue("RBCR_PAR_BAR_TYPE", (int)EBarType.Stirrup);
                }
                // The cover, like every length these writers store, passes through the
                // one-argument rcSys.Pref.Convert before it is written.
                pAtt.SetDoubleValue("RBCR_PAR_BAR_COV", rcSys.Pref.Convert(_cover));

                pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", -1);
                double dia = rcSys.Pref.Convert(_diameter);

                IRbcrBarNormDbCtrl bnWork = rcSys.RBCRService.CreateBarNormDbCtrl();
                // The diameter name is looked up from the converted diameter, and the real
                // diameter is then looked up from that name rather than from the input value.
                string DiamName = bnWork.GetDiamNameFromDiam(dia);
                double DiamReal = bnWork.GetDiamRealFromDiamName(DiamName);

                pAtt.SetStringValue("RBCR_PAR_CLASS", _steel);
                pAtt.SetStringValue("RBCR_PAR_DIAMETER", DiamName);
                pAtt.SetDoubleValue("RBCR_PAR_DIAMETER", dia);
                pAtt.SetDoubleValue("RBCR_PAR_DIAMETER_REAL", DiamReal);
            }
            catch
            {
                // Any failure, including a failed lookup, is replaced by one generic exception, so
                // the original exception is not passed on.
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_STIRRUP_TYPE(int _type)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BAR_GEN", -1);
                // Writes the bar subtype on the general bar attribute, which the round stirrup
                // uses to mark itself as round.
                pAtt.SetLongValue("RBCR_PAR_BAR_ETYP", _type);
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_SEGMENTS_POINTS_AND_COVERS(GALRIVOPointArray _points, double[] _cover)
        {
            SET_SEGMENTS_POINTS_AND_COVERS(_points, _cover, null);
        }

        protected void SET_SEGMENTS_POINTS_AND_COVERS(GALRIVOPointArray _points, double[] _cover, GALRIVOPoint[] _curvept)
        {
            try
            {
                double[] p;

                // The segment count is set to the number of points first, because each point
                // becomes the first point of its own segment; _cover, and _curvept when given,
                // must have at least as many entries as _points.
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)_points.Count);

                for (short i = 0; i < _points.Count; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)i);
                    p = _points[i].ToArray();
                    pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(p));
                    // A non-null curve point makes that segment an arc through it; segments
                    // without one get no type written here.
                    if (_curvept != null)
                    {
                        if (null != _curvept[i])
                        {
                            p = _curvept[i].ToArray();
                            pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(p));
                            pAtt.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", (int)EBarSegmentType.Arc);
                        }
                    }
                    pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(_cover[i])); 
                }
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }

        }

        protected void SET_ROUND_STIRRUP_POINTS(GALRIVOPoint _center, double _radius, double _cover)
        {
            try
            {
                double[] p;
                double angle;
                GALRIVOPoint pt = new GALRIVOPoint();

                // A round stirrup is a single boundary segment holding three points on the circle.
                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);

                // The three points lie at 90, 330 and 210 degrees, 120 degrees apart; for center
                // (0,0) and radius 10 they are (0,10), (8.66,-5) and (-8.66,-5), all at the
                // center's Z.
                angle = 90 * Math.PI / 180;
                pt.Set(_center.X + _radius * Math.Cos(angle),
                       _center.Y + _radius * Math.Sin(angle),
                       _center.Z);
                p = pt.ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(p));

                angle = 330 * Math.PI / 180;
                pt.Set(_center.X + _radius * Math.Cos(angle),
                       _center.Y + _radius * Math.Sin(angle),
                       _center.Z);
                p = pt.ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(p));

                angle = 210 * Math.PI / 180;
                pt.Set(_center.X + _radius * Math.Cos(angle),
                       _center.Y + _radius * Math.Sin(angle),
                       _center.Z);
                p = pt.ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", rcSys.Pref.Convert(p));
                pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(_cover));
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_ROUND_STIRRUP_POINTS(GALRIVOPointArray pta, double cover)
        {
            try
            {
                // Fewer than three points throws, and the catch reports it as bad editor data like
                // any other failure; only the first three points are used.
                if (pta.Count < 3) throw new Exception();
                double[] p;

                pData.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", 1);
                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", 0);

                p = pta[0].ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", rcSys.Pref.Convert(p));
                p = pta[1].ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", rcSys.Pref.Convert(p));
                p = pta[2].ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", rcSys.Pref.Convert(p));
                pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", rcSys.Pref.Convert(cover));
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_NODE_COVER(int _idx, double _cover)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)_idx);
                // _idx is a segment index; the free-shape Draw sets node covers on the first and
                // last segments.
                pAtt.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_NODECOVER", rcSys.Pref.Convert(_cover));
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_HOOKS(double[] _angle, double[] _length)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                // Angles are stored as given, and SetHooks supplies them in radians; only the two
                // lengths are converted, and the bar's alpha parameter is always written as 0.
                pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKA1", _angle[0]);
                pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKA2", _angle[1]);
                pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKL1", rcSys.Pref.Convert(_length[0]));
                pAtt.SetDoubleValue("RBCR_PAR_BAR_HOOKL2", rcSys.Pref.Convert(_length[1]));
                pAtt.SetDoubleValue("RBCR_PAR_BAR_ALPHA", 0);
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected void SET_LAP(double _lap)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_BAR_DEFPARAM", -1);
                pAtt.SetDoubleValue("RBCR_PAR_BAR_LAP", rcSys.Pref.Convert(_lap));
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }

        protected  void SET_LCS(GALRIVOPoint galriVoPoint,GALRIVOVector galriVoVector)
        {
            try
            {
                pAtt = pData.GetAttribute("RBCR_ATT_LCS", -1);
                double[] pts;

                // The origin and the X direction vector both pass through the same conversion
                // before being stored.
                pts = galriVoPoint.ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_ORIGIN", rcSys.Pref.Convert(pts));

                pts = galriVoVector.ToArray();
                pAtt.SetPoint3dValue("RBCR_PAR_X_VECTOR", rcSys.Pref.Convert(pts));

            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRBadEdData);
            }
        }
 
    }

    #endregion GALRIVORnfBarEntity

    #region GALRIVORnfStir

    /// Stirup with free shape
    public class GALRIVORnfStir : GALRIVORnfBarEntity
    {
        /// <summary>
        /// Set by each constructor, with the most derived one running last, so it ends up naming
        /// the concrete stirrup class.
        /// </summary>
        public EStirrupType StirrupType;
        protected bool isClosed;
        protected bool bOnAxis;

        internal GALRIVORnfStir(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName, EBarType.Stirrup)
        {
            // Parameters are read only when their key is present; a value of the wrong type throws
            // an invalid cast, which is reported as an initialization error.
            try
            {
                if (listpar.ContainsKey(PAR.POINTS_PTA)) 
                    ptaPoints = new GALRIVOPointArray((GALRIVOPointArray)listpar[PAR.POINTS_PTA]);

                if (listpar.ContainsKey(PAR.DIAMETER_DBL)) 
                    objDiameter = (double)listpar[PAR.DIAMETER_DBL];

                if (listpar.ContainsKey(PAR.COVER_DBL)) 
                    objCover = (double)listpar[PAR.COVER_DBL];

                if (listpar.ContainsKey(PAR.STEEL_STR)) 
                    objSteel = (string)listpar[PAR.STEEL_STR];

                if (listpar.ContainsKey(PAR.ISCLOSED_BOOL)) 
                    isClosed = (bool)listpar[PAR.ISCLOSED_BOOL];

                if (listpar.ContainsKey(PAR.HOOKANGLES_INTARR)) 
                    intHookAngles = (int[])listpar[PAR.HOOKANGLES_INTARR];

                if (listpar.ContainsKey(PAR.ONAXIS_BOOL))
                    bOnAxis = (bool)listpar[PAR.ONAXIS_BOOL];

                // SetHooks runs after all keys are read because it needs Steel, Diameter and the
                // final hook angles.
                SetHooks();
                StirrupType = EStirrupType.FreeShape;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }


        #region Draw Functions

        internal override long Draw()
        {
            // Call order: create and open a new editor, write the attributes into its data,
            // refresh, release, then register the object under ID and set its boundary. Any
            // exception returns 0 instead of ID, so callers must check for 0.
            try
            {
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType,
                                                               ERbcrEditorType.ERbcrGraphicalDefinition);

                ad = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();

                SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
                SET_POSITION_MULTIPLIER(rcSys.Galrivo.PositionMultiplier);

                // With bOnAxis the points are taken as the bar axis and moved half a diameter off
                // it: each inner vertex becomes the intersection of its two adjacent edges, each
                // shifted by -Diameter/2 along its normal, and open ends are shifted along the
                // normal of their only edge. A bar of diameter 12 moves every edge by 6. The
                // shifted points replace ptaPoints.
                if (bOnAxis)
                {
                    GALRIVOPointArray apts = new GALRIVOPointArray();
                    GALRIVOPoint pt=null;
                
                    for (int i = 0; i < ptaPoints.Count; i++)
                    {
                        // For a closed loop the last point repeats the first, so the neighbour
                        // before index 0 is Count - 2 and the one after the last index is 1,
                        // skipping the duplicate point.
                        int prev = (i == 0) ? ptaPoints.Count - 2 : i - 1;
                        int next = (i == ptaPoints.Count - 1) ? 1 : i + 1;

                        if (i == 0 && !isClosed)
                        {
                            GALRIVOVector tmp = new GALRIVOVector(ptaPoints[i], ptaPoints[i + 1]);
                            tmp = tmp.Normal*(-Diameter/2);
                            pt = ptaPoints[i] + tmp.ToPoint();
                        }
                        else if (i == ptaPoints.Count - 1 && !isClosed)
                        {
                            GALRIVOVector tmp = new GALRIVOVector(ptaPoints[i - 1], ptaPoints[i]);
                            tmp = tmp.Normal * (-Diameter / 2);
                            pt = ptaPoints[i] + tmp.ToPoint();
                        }
                        else
                        {
                            GALRIVOVector cur = new GALRIVOVector(ptaPoints[prev], ptaPoints[i]);
                            GALRIVOVector tmp = cur.Normal * (-Diameter / 2);
                            GALRIVOVector line1 = new GALRIVOVector(ptaPoints[prev] + tmp.ToPoint(), 
                                                              ptaPoints[i] + tmp.ToPoint());

                            cur = new GALRIVOVector(ptaPoints[i], ptaPoints[next]);
                            tmp = cur.Normal * (-Diameter / 2);

                            GALRIVOVector line2 = new GALRIVOVector(ptaPoints[i] + tmp.ToPoint(), 
                                                              ptaPoints[next] + tmp.ToPoint());
                            pt = GALRIVOGeom.Intersection(line1.ToLine(), line2.ToLine());
                        }
                        apts.Add(pt);
                    }
                    ptaPoints = new GALRIVOPointArray(apts);
                }


                // Every segment gets the same cover.
                double[] itmp = new double[ptaPoints.Count];
                for (int i = 0; i < itmp.Length; i++)
                {
                    itmp[i] = Cover;
                }

                SET_SEGMENTS_POINTS_AND_COVERS(ptaPoints, itmp);
                // Node covers are written only on the first and last segments, both equal to the
                // bar cover.
                SET_NODE_COVER(0, Cover);
                SET_NODE_COVER(ptaPoints.Count - 1, Cover);

                SET_HOOKS(dblHookAngles, HookLength);

                irEd.RefreshObject();
                irEd.RefreshEntity();

                KillEdAll();

                // The object is registered in its area only after the editor has been released.
                rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
                SetBoundary();
                bIsDrawn = true;
                // When the preference is on, the new bar is also passed to ShapeBar by its ID.
                if (rcSys.Pref.RBCR.AutoShapeBar)
                {
                    rcSys.ShapeBar.Set(ID);
                }
                return ID;
            }
            catch
            {
                return 0;
            }
        }

        #endregion Draw Functions

    }

    #endregion GALRIVORnfStir

    #region GALRIVORnfStirRect

    /// Rectangular stirup
    public class GALRIVORnfStirRect : GALRIVORnfStir
    {
        internal GALRIVORnfStirRect(GALRIVOSystem _sys, string _sAreaName, SortedList param)
            : base(_sys, _sAreaName, param)
        {
            try
            {
                // An open point list is closed by appending its first point, which the wrap-around
                // neighbour indexing in Draw relies on; a null point list fails here and is
                // reported as an initialization error.
                if (!isClosed)
                {
                    ptaPoints.Add(ptaPoints[0]);
                    isClosed = true;
                }
                StirrupType = EStirrupType.Rectangular;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }

        internal override long Draw()
        {
            // Drawing is the same as for a free-shape stirrup; only the closed loop set up in the
            // constructor differs.
            return base.Draw();
        }
    }

    #endregion GALRIVORnfStirRect

    #region GALRIVORnfStirRound

    /// Round stirup
    public class GALRIVORnfStirRound : GALRIVORnfStir
    {
        public double Radius;
        public GALRIVOPoint Center;

        protected double LapSplice;

        internal GALRIVORnfStirRound(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName, listpar)
        {
            try
            {
                // The base constructor has already read the shared keys and computed the hooks;
                // only the circle's center, radius and lap splice are added here.
                if (listpar.ContainsKey(GALRIVORnfBarEntity.PAR.CENTER_PT)) 
                    Center = new GALRIVOPoint((GALRIVOPoint)listpar[GALRIVORnfBarEntity.PAR.CENTER_PT]);

                if (listpar.ContainsKey(GALRIVORnfBarEntity.PAR.RADIUS_DBL)) 
                    Radius = (double)listpar[GALRIVORnfBarEntity.PAR.RADIUS_DBL];

                if (listpar.ContainsKey(GALRIVORnfBarEntity.PAR.LAPSPLICE_DBL)) 
                    LapSplice = (double)listpar[GALRIVORnfBarEntity.PAR.LAPSPLICE_DBL];

                StirrupType = EStirrupType.Round;
            }
            catch
            {
                throw new Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
        }

        #region Draw Functions

        internal override long Draw()
        {
            try
            {
                // Unlike the free-shape Draw, no per-point segments or node covers are written:
                // the subtype is set to Round, the circle is written from Center and Radius, and
                // then the hooks and lap splice follow.
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ERbcrObjectType.ERbcrSingleBar,
                                                               ERbcrEditorType.ERbcrGraphicalDefinition);
                ad = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();

                SET_MAIN_ATTRIBUTES(Steel, Diameter, Cover);
                SET_STIRRUP_TYPE((int)EStirrupType.Round);
                SET_POSITION_MULTIPLIER(rcSys.Galrivo.PositionMultiplier);
                SET_ROUND_STIRRUP_POINTS(Center, Radius, Cover);
                SET_HOOKS(dblHookAngles, HookLength);
                SET_LAP(LapSplice);

                irEd.RefreshObject();
                irEd.RefreshEntity();
                KillEdAll();

                // The object is registered with the single-bar type, the same type used to create
                // its editor above.
                rcSys.Trash.AddRnfObj(sAreaName, ID, ERbcrObjectType.ERbcrSingleBar);
                SetBoundary();
                bIsDrawn = true;
                if (rcSys.Pref.RBCR.AutoShapeBar)
                {
                    rcSys.ShapeBar.Set(ID);
                }
                return ID;
            }
            catch
            {
                return 0;
            }
        }

        #endregion Draw Functions

    }

    #endregion GALRIVORnfStirRound
}
