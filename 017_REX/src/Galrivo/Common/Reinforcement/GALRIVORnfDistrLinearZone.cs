/*
 * Builds a linear bar distribution along a host bar, split into consecutive zones that each carry
 * a bar count, a spacing and start and end offsets. The constructor reads the host bar id,
 * boundary points, view direction and zone array from a SortedList. Draw then writes these through
 * an RBCT reinforcement editor and sums the zone bar counts into NumBar on the way. Count and
 * Points read that state afterwards: Count returns NumBar once the object has a nonzero ID, and
 * Points rebuilds bar positions from the zones without unit conversion.
 */
using System.Collections;
using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
    public class GALRIVORnfDistrLinearZone : GALRIVORnfDistr
    {
        /// <summary>
        /// Zones follow one another along the axis from the first boundary point, and each zone's
        /// dEnd is where the next zone begins.
        /// </summary>
        protected GALRIVODistrZone[] rdzZone ;
        /// <summary>
        /// Total bar count over all zones; only Draw sets it, so before Draw it keeps its default
        /// of 0.
        /// </summary>
        protected int NumBar;


        /// <summary>
        /// Gets the vector.
        /// </summary>
        /// <returns></returns>
        public GALRIVOVector Vector()
        {
            // Needs at least two boundary points; with fewer, or with no boundary at all, the
            // indexing throws and null is returned.
            try
            {
                return new GALRIVOVector(ptaBoundary[0], ptaBoundary[1]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Every key is optional. VIEWVECTOR sets a free view, but VIEWTYPE is read after it and
        /// takes precedence. Only the X and Y views get a fixed vector, (1,0,0) and (0,-1,0); any
        /// other type keeps whatever vecView already held.
        /// </summary>
        internal GALRIVORnfDistrLinearZone(GALRIVOSystem _sys, string _sAreaName, SortedList listpar): base(_sys , _sAreaName)
        {
            try
            {
                if ( listpar.ContainsKey(PAR.BARID_LONG))
                {
                    BarID = (long)listpar[PAR.BARID_LONG];
                }
                if (listpar.ContainsKey(PAR.BOUNDARY_PTA))
                {
                    ptaBoundary = new GALRIVOPointArray((GALRIVOPointArray)listpar[PAR.BOUNDARY_PTA]);
                    // Z is set to 0 on the boundary as soon as it is read.
                    ptaBoundary.Z = 0;
                }
                if (listpar.ContainsKey(PAR.VIEWVECTOR_VEC))
                {
                    vecView = (GALRIVOVector)listpar[PAR.VIEWVECTOR_VEC];
                    ViewType = EViewType.I_VIEW_FREE;
                }
                if (listpar.ContainsKey(PAR.VIEWTYPE_VIEWTYPE))
                {
                    // The value is parsed from its ToString, so either an EViewType or its name
                    // given as a string is accepted.
                    ViewType = (EViewType)System.Enum.Parse(typeof(EViewType), (listpar[PAR.VIEWTYPE_VIEWTYPE].ToString()));
                    if (ViewType == EViewType.I_VIEW_X)
                    {
                        vecView = new GALRIVOVector(1, 0, 0);
                    }
                    else if (ViewType == EViewType.I_VIEW_Y)
                    {
                        vecView = new GALRIVOVector(0, -1, 0);
                    }
                }
                if (listpar.ContainsKey(PAR.ZONE_DISTRZONE))
                {
                    // The zone array is kept by reference, so the caller's array is the one Draw
                    // and Points read.
                    rdzZone = (GALRIVODistrZone[])listpar[PAR.ZONE_DISTRZONE];
                }
            }
            catch
            {
                //nije uspela inicijalizacija
                throw new System.Exception(RCADTXT.ERR + RCADTXT.ERRCantInit);
            }
            //base funkcije
            ObjType = ERbcrObjectType.RBCT_OBJ_DISTRLINEARZONES;
        }

        internal override long Draw()
        {
            try
            {
                irEd = rcSys.RBCTService.CreateReinforcementEditor(ObjType, ERbcrEditorType.RBCT_EDITOR_GENOBJ);

                // Create gives the new object's id in ad; Open and GetData must follow before any
                // attribute is written.
                ad = irEd.Create();
                irEd.Open(1);
                pData = irEd.GetData();
                
                GALRIVORnfBarData rnfbarReinf = new GALRIVORnfBarData(rcSys, BarID);
                // The axis runs from the first to the second boundary point after conversion; only
                // its Normal and Unitary are used below.
                GALRIVOVector vecAxis = new GALRIVOVector(rcSys.Pref.Convert(ptaBoundary[0]), rcSys.Pref.Convert(ptaBoundary[1]));

                pAtt = pData.GetAttribute(RBCR_ATT_VECTOR, (short)0);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, vecAxis.Normal.ToArray());

                // The three cover attributes, indices 0 to 2, all receive the host bar's first
                // cover segment.
                for (int i = 0; i < 3; i++)
                {
                    pAtt = pData.GetAttribute("RBCR_ATT_COVER", (short)i);
                    pAtt.SetDoubleValue("RBCR_PAR_DOUBLE_DOUBLE", rcSys.Pref.Convert(rnfbarReinf.CoverSeg[0]));
                }
                pData.SetAttributeNumber(RBCR_ATT_BOUNDARYPOINT, (short)ptaBoundary.Count);
                for (int iPoint = 0; iPoint < ptaBoundary.Count; iPoint++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_BOUNDARYPOINT, (short)iPoint);
                    pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, rcSys.Pref.Convert(ptaBoundary[iPoint].ToArray()));
                }

                //Point
                GALRIVOPoint ptPostion = rcSys.Pref.Convert(ptaBoundary[0]);
                pAtt = pData.GetAttribute(RBCR_ATT_POINT, (short)0);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, ptPostion.ToArray());

                // If no zones were given, rdzZone is null, this line throws and Draw returns 0.
                pData.SetAttributeNumber(RBCR_ATT_DISTR_ZONE, (short)rdzZone.Length);
                NumBar = 0;
                for (int idistrzone = 0; idistrzone < rdzZone.Length; idistrzone++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_DISTR_ZONE, (short)idistrzone);
                    // Each zone end lies dEnd along the unit axis; for example, a start of
                    // (0,0,0), an axis along X and a converted dEnd of 2 give (2,0,0).
                    GALRIVOPoint p3 = ptPostion + vecAxis.Unitary.ToPoint() * rcSys.Pref.Convert(rdzZone[idistrzone].dEnd);
                    pAtt.SetPoint3dValue(RBCR_PAR_DISTR_POINT, p3.ToArray());
                    pAtt.SetLongValue(RBCR_PAR_DISTR_BARNUM, rdzZone[idistrzone].nBar);
                    // With zones of 3 and 5 bars, NumBar ends at 8; that total sizes the show
                    // lines below and is the value Count returns.
                    NumBar = NumBar + rdzZone[idistrzone].nBar;
                    double dSpace = rcSys.Pref.Convert(rdzZone[idistrzone].dSpace);
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_SPACE, dSpace);
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_OFF1, rcSys.Pref.Convert(rdzZone[idistrzone].dOffsetBeg));
                    pAtt.SetDoubleValue(RBCR_PAR_DISTR_OFF2, rcSys.Pref.Convert(rdzZone[idistrzone].dOffsetEnd));
                }


                //Host Bar 
                pAtt = pData.GetAttribute(RBCR_ATT_RESHAPE, (short)-1);
                // Attaches the distribution to its host bar through a hard pointer; BarID is
                // narrowed to int for the editor.
                pAtt.SetObjectIdValue(RBCR_PAR_HARDPOINTER_LONG, (int)BarID);

                pAtt = pData.GetAttribute(RBCR_ATT_SHAPE_VIEWVECTOR, (short)-1);
                pAtt.SetPoint3dValue(RBCR_PAR_POINT_POINT, vecView.ToArray());

                //ENTITY
                pData = irEd.GetEntityData();
                pAtt = pData.GetAttribute(RBCR_ATT_ENTITY_REPREZENTATION, (short)-1);
                pAtt.SetStringValue(RBCR_PAR_ENTITY_REPREZENTATION_NAME, RBCR_DEFAULT);

                pData = irEd.GetEntityData();
                // One show line per bar, and the loop below sets each one to 1.
                pData.SetAttributeNumber(RBCR_ATT_SHOWLINE, (short)NumBar);

                for (int iShow = 0; iShow < NumBar; iShow++)
                {
                    pAtt = pData.GetAttribute(RBCR_ATT_SHOWLINE, (short)iShow);
                    pAtt.SetLongValue(RBCR_PAR_LONG_LONG, 1);
                }

                irEd.RefreshObject();
                irEd.RefreshEntity();
                // The editor is released, then the object is registered in rcSys.Trash under the
                // area name before SetBoundary runs.
                KillEdAll();
                rcSys.Trash.AddRnfObj(sAreaName, ID, ObjType);
                SetBoundary();
                bIsDrawn = true;
                return ID;
            }
            catch
            {
                // Any failure returns 0; NumBar may already hold a partial sum if the zone loop
                // got that far.
                return 0;
            }
        }

        /// <summary>
        /// Gets number of items in array.
        /// </summary>
        /// <returns>Number of items.</returns>
        public override int Count()
        {
            // An object whose ID is 0 reports no bars, whatever NumBar holds.
            if (ID == 0)
                return 0;

            return NumBar;
        }

        /// <summary>
        /// Creates array of points.
        /// </summary>
        /// <returns>Array of reinforcement points.</returns>
        public override GALRIVOPointArray Points()
        {
            GALRIVOPointArray ptaRet = new GALRIVOPointArray();
            // Unlike Draw, positions here come from the boundary points and zone values without
            // rcSys.Pref.Convert.
            GALRIVOVector vecBar = new GALRIVOVector(ptaBoundary[0], ptaBoundary[1]).Unitary;
            double dZoneBeg = 0;
            for (int iz = 0; iz < rdzZone.Length; iz++)
            {
                for (int ib = 0; ib < rdzZone[iz].nBar; ib++)
                {
                    // Points are in model units: zone start + (dOffsetBeg + ib * dSpace) along the
                    // axis; offset 0.05, space 0.2, ib 2 gives 0.45 from the zone start.
                    GALRIVOPoint pt = ptaBoundary[0] + (dZoneBeg + rdzZone[iz].dOffsetBeg + (double)ib * rdzZone[iz].dSpace) * vecBar;
                    ptaRet.Add(pt);
                }
                // The next zone starts where this one ends, and the first zone starts at 0.
                dZoneBeg = rdzZone[iz].dEnd;
            }
            return ptaRet;
        }
    }//class
}//namespace
