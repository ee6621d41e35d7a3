/*
 * Places a set of free distribution points on a reinforcement bar through the RBCT editor service.
 * GALRIVORnfDistrPtFree.Draw first creates a bent bar from its length, steel class, diameter and
 * principal flag. It then packs its own points and the new bar's editor id into a SortedList and
 * hands them to a GALRIVORnfDistrPtFreeBar, whose Draw writes the points and a hard pointer to
 * that bar. Both constructors read only the keys present in the list, and both Draw methods turn
 * any exception into a return value of 0.
 */
using RBCTCOMSERVERLib;
using System;
using System.Collections.Generic;
using System.Collections;

namespace Galrivo.Common.Reinforcement
{
    public class GALRIVORnfDistrPtFreeBar : GALRIVORnfDistrPt
    {
        /// <summary>
        /// Missing keys leave objPoints or BarID at their defaults; a value of the wrong type makes
        /// the cast throw, and that is rethrown as a generic initialisation error built from
        /// RCADTXT texts.
        /// </summary>
        internal GALRIVORnfDistrPtFreeBar(GALRIVOSystem _sys, string _sAreaName, SortedList listpar) : base(_sys, _sAreaName)
        {
            try
            {

                if (listpar.ContainsKey(PAR.POINTS_PTA))
                {
                    objPoints = new GALRIVOPointArray((GALRIVOPointArray)listpar[PAR.POINTS_PTA]);
                }
                if (listpar.ContainsKey(PAR.BARID_LONG))
                {
                    BarID = (long)(listpar[PAR.BARID_LONG]);
                }
            }
            catch
            {
                //nije uspela inicijalizacija
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
            //base funkcije
            ObjType = ERbcrObjectType.RBCT_OBJ_DISTRPOINTBARSHAPE;
        }
        internal override long Draw()
        {

            try
            {
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RBCT_EDITOR_GENOBJ);

                // Create returns the editor's id for the new object, kept in ad; the editor is
                // then opened so that GetData gives access to the attributes.
                ad = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();
                // The boundary point count is set before the loop so that GetAttribute can be
                // indexed from 0 to Count-1; each point passes through rcSys.Pref.Convert before
                // it is written.
                pData.SetAttributeNumber(RBCR_ATT_BOUNDARYPOINT, (short)objPoints.Count);
                for (int iPoint = 0; iPoint < objPoints.Count; iPoint++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_BOUNDARYPOINT, (short)iPoint);
                    pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, rcSys.Pref.Convert(objPoints[iPoint].ToArray()));
                }

                pAtt = pData.GetAttribute(RBCR_ATT_RESHAPE, (short)-1);
                // Links this distribution to its host bar; BarID is held as a long but is passed
                // to the editor as an int.
                pAtt.SetObjectIdValue(RBCR_PAR_HARDPOINTER_LONG, (int)BarID);
                
                //ENTITY
                pData = irEd.GetEntityData();
                // The entity gets one show-line slot per point; unlike the zone classes, the slots
                // are not filled in here.
                pData.SetAttributeNumber(RBCR_ATT_SHOWLINE, (short)objPoints.Count);

                irEd.RefreshObject();
                irEd.RefreshEntity();
                // The editor is released, then the object is registered with rcSys.Trash under the
                // area name before its boundary is computed.
                KillEdAll();
                rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
                SetBoundary();
                bIsDrawn = true;
                return ID;
            }
            catch
            {
                // A failure in any COM call, or objPoints never having been set, ends here as 0
                // instead of an exception.
                return 0;
            }

        }

    }//class

    public class GALRIVORnfDistrPtFree : GALRIVORnfDistrPt
    {
        double Diameter;
        double Length;
        string Steel;
        bool IsPrincipal;

        /// <summary>
        /// Diameter, Length and Steel keep their defaults (0, 0 and null) when their keys are
        /// absent; only IsPrincipal is set explicitly, to false.
        /// </summary>
        internal GALRIVORnfDistrPtFree(GALRIVOSystem _sys, string _sAreaName, SortedList listpar) : base(_sys, _sAreaName)
        {
            try
            {
                if (listpar.ContainsKey(PAR.POINTS_PTA))
                {
                    objPoints = new GALRIVOPointArray((GALRIVOPointArray)listpar[PAR.POINTS_PTA]);
                }
                if (listpar.ContainsKey(PAR.DIAM_DBL))
                {
                    Diameter = (double)listpar[PAR.DIAM_DBL];
                }
                if (listpar.ContainsKey(PAR.LENGTH_DBL))
                {
                    Length = (double)listpar[PAR.LENGTH_DBL];
                }
                if (listpar.ContainsKey(PAR.STEEL_STR))
                {
                    Steel = (string)listpar[PAR.STEEL_STR];
                }
                if (listpar.ContainsKey(PAR.PRINCIPAL_BOOL))
                {
                    IsPrincipal = (bool)listpar[PAR.PRINCIPAL_BOOL];
                } else
                {
                    IsPrincipal = false;
                }
            }
            catch
            {
                //nije uspela inicijalizacija
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
            //base funkcije
            ObjType = ERbcrObjectType.RBCT_OBJ_DISTRPOINTBARSHAPE;
        }
        internal override long Draw()
        {

            try
            {
                // The bar itself is made with a bent-bar editor rather than with ObjType; the id
                // returned by Create becomes the host of the distribution built below.
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ERbcrObjectType.RBCT_OBJ_BENT, ERbcrEditorType.RBCT_EDITOR_GENOBJ);

                long rbctInterfaceid = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();
                pAtt = pData.GetAttribute("RBCR_ATT_SHAPE_GEN", (short)-1);
                pAtt.SetDoubleValue("RBCR_PAR_LENGTH", rcSys.Pref.Convert(Length));
                pAtt.SetStringValue("RBCR_PAR_CLASS", Steel);

                //Converted diameter
                double Diam = rcSys.Pref.Convert(Diameter);
                RBCTCOMSERVERLib.IRbcrBarNormDbCtrl barNormDbCtrl = rcSys.RBCRService.CreateBarNormDbCtrl();
                // The converted diameter is mapped to a norm name, and that name is mapped back to
                // its real diameter, so the name and the real diameter written below come from the
                // same lookup.
                string strDiamName = barNormDbCtrl.GetDiamNameFromDiam(Diam);
                double dblRealDiam = barNormDbCtrl.GetDiamRealFromDiamName(strDiamName);
                pAtt.SetStringValue(RBCRTXT.RBCR_PAR_DIAMETER, strDiamName);
                pAtt.SetDoubleValue(RBCRTXT.RBCR_PAR_DIAMETER_REAL, dblRealDiam);
                pAtt.SetDoubleValue(RBCRTXT.RBCR_PAR_DIAMETER, Diam);
                // The principal flag is stored as a long, 1 for true and 0 for false.
                if (IsPrincipal == true)
                {
                    pAtt.SetLongValue(RBCRTXT.RBCR_PAR_ISPRINCIPAL, 1);
                } else
                {
                    pAtt.SetLongValue(RBCRTXT.RBCR_PAR_ISPRINCIPAL, 0);
                }

                irEd.RefreshObject();
                KillEdAll();

                // The points and the new bar id go into a fresh SortedList keyed by the same PAR
                // constants that the FreeBar constructor reads.
                SortedList list = new SortedList();

                list.Add(PAR.POINTS_PTA, objPoints);
                list.Add(PAR.BARID_LONG, rbctInterfaceid);

                GALRIVORnfDistrPtFreeBar objFreeBar = new GALRIVORnfDistrPtFreeBar(rcSys, sAreaName, list);

                // The FreeBar draws the points on the new bar, and this object's ad is then taken
                // from the FreeBar's ID.
                objFreeBar.Draw();
                ad = (long)objFreeBar.ID;

                SetBoundary();
                bIsDrawn = true;
                return ID;
            }
            catch
            {
                return 0;
            }
        }

    }//class
}
