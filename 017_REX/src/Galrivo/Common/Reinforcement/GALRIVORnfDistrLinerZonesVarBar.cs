/*
 * Extends the linear zone distribution with an outline polygon and a list of shape segment
 * numbers, written to a dense-zones editor object. The base constructor first reads the bar id,
 * boundary, view and zones; this constructor then adds the outline and segment list and overrides
 * ObjType. Draw repeats the base sequence of editor calls with exactly two boundary points and one
 * boundary segment per outline point. It also writes a reinforcement area for each zone with
 * positive spacing and one shape segment attribute per VarSeg entry, then registers the object and
 * marks it drawn.
 */
using RBCTCOMSERVERLib;
using System;
using System.Collections;

namespace Galrivo.Common.Reinforcement
{
    public class GALRIVORnfDistrLinerZonesVarBar : GALRIVORnfDistrLinearZone
    {
        /// <summary>
        /// Outline points, each of which is written as the first point of a boundary segment; Z is
        /// set to 0 when they are read.
        /// </summary>
        protected GALRIVOPointArray PtaOutline;
        /// <summary>
        /// Segment numbers copied out of the caller's array, so later changes to that array do not
        /// reach this object.
        /// </summary>
        protected int[] VarSeg;


        /// <summary>
        /// Runs after the base constructor, so a failure there is thrown before these keys are
        /// read; OUTLINE and VARSEG are optional here, but without them Draw fails and returns 0.
        /// </summary>
        internal GALRIVORnfDistrLinerZonesVarBar(GALRIVOSystem _sys, string _sAreaName, SortedList listpar)
            : base(_sys, _sAreaName, listpar)
        {
            try
            {
                if (listpar.ContainsKey(PAR.OUTLINE_PTA))
                {
                    PtaOutline = new GALRIVOPointArray((GALRIVOPointArray)listpar[PAR.OUTLINE_PTA]);
                    PtaOutline.Z = 0;
                }
                if (listpar.ContainsKey(PAR.VARSEG_INTARR))
                {
                    VarSeg = new int[((int[])listpar[PAR.VARSEG_INTARR]).Length];
                    ((int[])listpar[PAR.VARSEG_INTARR]).CopyTo(VarSeg, 0);
                }
            }
            catch
            {
                //nije uspela inicijalizacija
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
            //base funkcije
            ObjType = ERbcrObjectType.RBCT_OBJ_DISTRLINEARDENSEZONES;
        }
        internal override long Draw()
        {
            try
            {
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ERbcrObjectType.RBCT_OBJ_DISTRLINEARDENSEZONES, ERbcrEditorType.RBCT_EDITOR_GENOBJ);

                ad = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();
                GALRIVORnfBarData rnfbarReinf = new GALRIVORnfBarData(rcSys, BarID);


                // Only the first two boundary points are written, so a boundary with fewer than
                // two points makes Draw return 0.
                pData.SetAttributeNumber(RBCR_ATT_BOUNDARYPOINT, (short)2);
                for (int iPoint = 0; iPoint < 2; iPoint++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_BOUNDARYPOINT, (short)iPoint);
                    pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, rcSys.Pref.Convert(ptaBoundary[iPoint].ToArray()));
                }
                pData.SetAttributeNumber(RBCR_ATT_BOUNDARYSEGMENT, (short)PtaOutline.Count);
                for (int iPoint = 0; iPoint < PtaOutline.Count; iPoint++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_BOUNDARYSEGMENT, (short)iPoint);
                    pAtt.SetPoint3dValue(RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT, rcSys.Pref.Convert(PtaOutline[iPoint].ToArray()));
                    // Every outline segment gets the host bar's first cover segment as its cover.
                    pAtt.SetDoubleValue(RBCR_PAR_BOUNDARYSEGMENT_COVER, rcSys.Pref.Convert(rnfbarReinf.CoverSeg[0]));
                }

                // Here the axis comes from the boundary points before conversion; its Normal and
                // Unitary supply directions, while the zone end points below are offset from the
                // converted first point.
                GALRIVOVector vecAxis = new GALRIVOVector(ptaBoundary[0], ptaBoundary[1]);
                pAtt = pData.GetAttribute(RBCR_ATT_VECTOR, (short)0);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, vecAxis.Normal.ToArray());

                GALRIVOPoint ptPostion = rcSys.Pref.Convert(ptaBoundary[0]);
                pAtt = pData.GetAttribute(RBCR_ATT_POINT, (short)0);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, ptPostion.ToArray());

                pData.SetAttributeNumber(RBCR_ATT_DISTR_ZONE, (short)rdzZone.Length);
                NumBar = 0;
                for (int idistrzone = 0; idistrzone < rdzZone.Length; idistrzone++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_DISTR_ZONE, (short)idistrzone);
                    GALRIVOPoint p3 = ptPostion + vecAxis.Unitary.ToPoint() * rcSys.Pref.Convert(rdzZone[idistrzone].dEnd);
                    pAtt.SetPoint3dValue(RBCR_PAR_DISTR_POINT, p3.ToArray());
                    pAtt.SetLongValue(RBCR_PAR_DISTR_BARNUM, rdzZone[idistrzone].nBar);
                    NumBar = NumBar + rdzZone[idistrzone].nBar;
                    double dSpace = rcSys.Pref.Convert(rdzZone[idistrzone].dSpace);
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_SPACE, dSpace);
                    // AS is written only when the spacing is positive, which avoids a division by
                    // zero. It equals PI * (0.05 * Diameter)^2 divided by the spacing converted
                    // from user units to metres; for example, a diameter of 12 and a spacing of
                    // 0.2 m give PI * 0.36 / 0.2 ≈ 5.65.
                    if (dSpace > 0)
                    {
                        pAtt.SetDoubleValue(RBCR_PAR_DISTR_AS, System.Math.PI * System.Math.Pow(0.05 * rnfbarReinf.Diameter, 2) / rcSys.Pref.Convert(rdzZone[idistrzone].dSpace, rcSys.Pref.Unit.User, EUnit.M));
                    }
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_OFF1, rcSys.Pref.Convert(rdzZone[idistrzone].dOffsetBeg));
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_OFF2, rcSys.Pref.Convert(rdzZone[idistrzone].dOffsetEnd));
                }

                pAtt = pData.GetAttribute(RBCR_ATT_RESHAPE, (short)-1);
                pAtt.SetObjectIdValue(RBCR_PAR_HARDPOINTER_LONG, (int)BarID);

                // One shape segment attribute per VarSeg entry, each holding that segment number
                // as a long.
                pData.SetAttributeNumber(RBCR_ATT_SHAPE_SEGMENT, (short)VarSeg.Length);
                for (int iArrSeg = 0; iArrSeg < VarSeg.Length; iArrSeg++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_SHAPE_SEGMENT, (short)iArrSeg);
                    pAtt.SetLongValue(RBCR_PAR_LONG, VarSeg[iArrSeg]);
                }

                pAtt = pData.GetAttribute(RBCR_ATT_SHAPE_VIEWVECTOR, (short)-1);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, vecView.ToArray());


                //ENTITY
                pData = irEd.GetEntityData();
                pAtt = pData.GetAttribute(RBCR_ATT_ENTITY_REPREZENTATION, (short)-1);
                pAtt.SetStringValue(RBCR_PAR_ENTITY_REPREZENTATION_NAME, RBCR_DEFAULT);

                pData = irEd.GetEntityData();
                // As in the base Draw, there is one show line per bar summed over all zones, and
                // each is set to 1.
                pData.SetAttributeNumber(RBCR_ATT_SHOWLINE, (short)NumBar);

                for (int iShow = 0; iShow < NumBar; iShow++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_SHOWLINE, (short)iShow);
                    pAtt.SetLongValue(RBCR_PAR_LONG_LONG, 1);
                }

                irEd.RefreshObject();
                irEd.RefreshEntity();
                // The editor is released before the object is registered in rcSys.Trash and its
                // boundary is computed.
                KillEdAll();
                rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
                SetBoundary();
                bIsDrawn = true;
                return ID;
            }
            catch
            {
                // Any exception, including one caused by a missing outline or segment list,
                // returns 0.
                return 0;
            }
        }

    }//class
}//namespace
