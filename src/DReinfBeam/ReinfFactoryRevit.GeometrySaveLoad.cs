/*
 * Builds the beam's geometry description from the section manager: cross-section size, an outline
 * rotated into the face's local axes, and a span/support list that is normalized by merging
 * overlapping supports and spans with near-zero clear length. It also adds a slab flange height
 * for T sections, and fills the bar, hook and cover lists either from Revit types or from content
 * generator lists. OnSetData ties these together: it refreshes geometry through CheckData, clears
 * loaded data on mismatch, rebuilds the context info, resets the forms and loads reinforcement
 * areas. LoadReinfAreasFromHost fills the TheoreticalReinfPackages field, which
 * UpdateResultsBuilderTheoreticalResults later reads, so that load must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ResultsBuilder;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Revit;
using REX.Common.Revit.Boundary;
using REX.Common.Revit.Parameters;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.GraphicalWindow;
using REX.Common.Revit.RevitHost;
using REX.Common.Revit.Concrete;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.Common.UI;
using REX.DReinfBeam.Resources.Strings;
using REX.Reinforcement.ReinfAreas;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using RevitApp = Autodesk.Revit.ApplicationServices.Application;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Class of reinforcement of arbitrary shape concrete beams
    /// </summary>  
    partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region Geometry data

        /// <summary>
        /// Initialize geometry
        /// </summary>
        /// <returns>Geometry data</returns>
        protected DataGeometry InitializeGeometry()
        {
            DataGeometry geomData = new DataGeometry();

            // The `as` cast yields null when the support is not a span support; the whole
            // span/support block is then skipped and those fields keep their DataGeometry
            // defaults.
            REXSupportSpan supportSpan = m_REXSectMng.REXSupport() as REXSupportSpan;

            // Width and height come from the face cut of the section; the same parameters supply
            // the contour and the face transform used below.
            REXSectionParams beamParam = m_REXSectMng.SectionParam(REXSectionTypeCut.Face) as REXSectionParams;
            geomData.GeomBBeam = beamParam.Dimens.b;
            geomData.GeomHBeam = beamParam.Dimens.h;

            geomData.GeomLength = m_REXSectMng.Length();

            // The box is later read as two corner points: its midpoint (indices 0/3 and 1/4) gives
            // the offsets, and CorrectedOutline2Stirr builds a point from indices 0, 4 and 2.
            double[] box = REXGeometry.GetBoundaryBox(beamParam.dblContour);

            CorrectedOutline2Stirr(beamParam.dblContour, box);

            // A copy of the face transform with its origin zeroed, so converting the contour
            // applies only the rotation and no translation.
            TransformDbl transformF = new TransformDbl(beamParam.transformFace.GetTransformDbl());
            transformF.Origin[0] = 0;
            transformF.Origin[1] = 0;
            transformF.Origin[2] = 0;

            double[] rot = beamParam.dblContourFaceCoord;
            rot = REXGeometry.TransformManyPt2Local(rot, transformF);
            geomData.OutlineContur = rot;

            if (supportSpan != null)
            {
                // The loops below read GeomSupp[j + 1] for each span j, so they rely on there
                // being at least one more support than spans.
                geomData.GeomNumberSpan = supportSpan.Get_CountSpan;
                geomData.GeomNumberSupp = supportSpan.Get_CountSupp;
                geomData.GeomSpan = new double[geomData.GeomNumberSpan];
                geomData.GeomSpanSupp = new double[geomData.GeomNumberSpan];
                geomData.GeomSupp = new double[geomData.GeomNumberSupp];
                geomData.GeomSuppConnect = new TypeSupportConnect[geomData.GeomNumberSupp];
                for (int i = 0; i < geomData.GeomNumberSpan; i++)
                {
                    geomData.GeomSpan[i] = supportSpan.Get_LegthSpan(i);
                    geomData.GeomSpanSupp[i] = supportSpan.Get_LegthSpanBetweenSupp(i);
                }
                for (int i = 0; i < geomData.GeomNumberSupp; i++)
                {
                    REXTypeSupportConnect typesuppconnect = supportSpan.Get_TypeSuppConnect(i);
                    geomData.GeomSuppConnect[i] = (TypeSupportConnect)typesuppconnect;
                    geomData.GeomSupp[i] = supportSpan.Get_WidthSupp(i);
                    if (i == 0)
                    {
                        // Keeps the first support width as read from the model, before any merging
                        // below widens it.
                        m_originalFirstSupWidth = geomData.GeomSupp[i];
                    }
                }

                ///////////////////
                if (geomData.GeomNumberSupp > 1)
                {
                    // Merges supports that overlap: a centre-to-centre span shorter than half the
                    // sum of its two support widths means the supports cover each other.
                    bool corSpan = false;
                    // The index only advances when no merge happened, so a merged support is
                    // checked again against its new right-hand neighbour.
                    for (int j = 0; j < geomData.GeomNumberSupp-1;)
                    {
                        if (geomData.GeomSpan[j] < 0.5 * (geomData.GeomSupp[j] + geomData.GeomSupp[j+1]))
                        {
                            corSpan = true;
                            // Positions are measured from support j's centre. Example: widths 0.4
                            // and 0.6, span 0.3 give lUL = max(0.2, 0.6) = 0.6 and lBL = min(-0.2,
                            // 0.0) = -0.2, so the merged support is 0.8 wide and centred at lLL =
                            // 0.2.
                            double lUL = Math.Max(0.5 * geomData.GeomSupp[j], geomData.GeomSpan[j] + 0.5 * geomData.GeomSupp[j + 1]);
                            double lBL = Math.Min(-0.5 * geomData.GeomSupp[j], geomData.GeomSpan[j] - 0.5 * geomData.GeomSupp[j + 1]);
                            double lLL = 0.5 * (lUL + lBL);
                            geomData.GeomSupp[j] = lUL - lBL;
                            if (j > 0)
                            {
                                // The merged centre moved by lLL, so the span on the left grows by
                                // lLL and span j shrinks by it (0.3 - 0.2 = 0.1 in the example).
                                geomData.GeomSpan[j - 1] = geomData.GeomSpan[j - 1] + lLL;
                            }
                            geomData.GeomSpan[j] = geomData.GeomSpan[j] - lLL;
                            // A DOWN_JOINT and a DOWN_SEPERATE pair becomes DOWN_JOINT; any other
                            // combination keeps support j's type.
                            if (geomData.GeomSuppConnect[j + 1] == TypeSupportConnect.DOWN_JOINT && geomData.GeomSuppConnect[j] == TypeSupportConnect.DOWN_SEPERATE || geomData.GeomSuppConnect[j + 1] == TypeSupportConnect.DOWN_SEPERATE && geomData.GeomSuppConnect[j] == TypeSupportConnect.DOWN_JOINT)
                            { geomData.GeomSuppConnect[j] = TypeSupportConnect.DOWN_JOINT; }
                            // Removes support j + 1 by shifting later entries left; the first step
                            // adds the following span onto span j (0.1 + next span in the
                            // example), which equals the distance from the merged centre to the
                            // next support.
                            for (int j2 = j + 1; j2 < geomData.GeomNumberSpan; j2++)
                            {
                                if (j2 == j + 1)
                                {
                                    geomData.GeomSpan[j2 - 1] = geomData.GeomSpan[j2-1] + geomData.GeomSpan[j2];
                                }
                                else
                                {
                                    geomData.GeomSpan[j2 - 1] = geomData.GeomSpan[j2];
                                }
                                geomData.GeomSupp[j2] = geomData.GeomSupp[j2+1];
                                geomData.GeomSuppConnect[j2] = geomData.GeomSuppConnect[j2+1];
                                geomData.GeomSpanSupp[j2 - 1] = geomData.GeomSpanSupp[j2];
                            }

                            // Only the counts shrink here; the arrays keep their length, and
                            // entries past the counts are left stale until the trim below.
                            geomData.GeomNumberSpan--;
                            geomData.GeomNumberSupp--;
                        }
                        else {j++;}
                    }
                    if (corSpan)
                    {
                        for (int j = 0; j < geomData.GeomNumberSpan; j++)
                        {
                            // Clear span is the centre-to-centre span minus half of each adjacent
                            // support width, e.g. 2.0 - 0.5 * (0.4 + 0.6) = 1.5.
                            geomData.GeomSpanSupp[j] = geomData.GeomSpan[j] - 0.5 * (geomData.GeomSupp[j] + geomData.GeomSupp[j + 1]);
                        }
                    }
                }
                ///////////////////

                double eps = 1e-3;
                // Set when the first clear span is removed; the trim below then copies connection
                // types starting at index 1.
                bool SaveFirstBearingConnectType = false;

                // Spans whose clear length is under eps, including negative ones, are removed by
                // joining their two supports into one; the index stays put so the joined support
                // is rechecked.
                for (int i = 0; i < geomData.GeomNumberSpan;)
                {
                    // support and span =0 
                    if (geomData.GeomSpanSupp[i] < eps)
                    {
                        if (i == 0) // saving first support connect type
                        {
                            SaveFirstBearingConnectType = true;
                        }

                        // Subtracting the clear span keeps the total length consistent; a negative
                        // clear span lengthens it.
                        geomData.GeomLength = geomData.GeomLength - geomData.GeomSpanSupp[i];
                        // The joined support width is the sum of both widths, e.g. 0.4 + 0.6 =
                        // 1.0.
                        geomData.GeomSupp[i] = geomData.GeomSupp[i] + geomData.GeomSupp[i + 1];
                        for (int k = i + 1; k < geomData.GeomNumberSpan; k++)
                        {
                            geomData.GeomSpanSupp[k - 1] = geomData.GeomSpanSupp[k];
                            geomData.GeomSupp[k] = geomData.GeomSupp[k + 1];
                            // A NODES connection is replaced by the type of the support being
                            // shifted in; any other type is kept.
                            geomData.GeomSuppConnect[k] = (geomData.GeomSuppConnect[k] == TypeSupportConnect.NODES) ? geomData.GeomSuppConnect[k + 1] : geomData.GeomSuppConnect[k];
                            // Rebuilds the centre-to-centre span from the shifted clear span and
                            // the two support widths.
                            geomData.GeomSpan[k - 1] = geomData.GeomSpanSupp[k - 1] + 0.5 * (geomData.GeomSupp[k-1] + geomData.GeomSupp[k]);
                        }

                        geomData.GeomNumberSpan--;
                        geomData.GeomNumberSupp--;
                    }
                    else
                    {
                        i++;
                    }
                }

                // Any merge or removal lowered the counts, so all four arrays are copied into new
                // arrays of the exact counts.
                if (geomData.GeomNumberSpan != geomData.GeomSpan.Length)
                {
                    double[] arr = new double[geomData.GeomNumberSpan];
                    for (int j = 0; j < arr.Length; j++)
                    {
                        arr[j] = geomData.GeomSpan[j];
                    }
                    geomData.GeomSpan = new double[geomData.GeomNumberSpan];
                    arr.CopyTo(geomData.GeomSpan, 0);

                    for (int j = 0; j < arr.Length; j++)
                    {
                        arr[j] = geomData.GeomSpanSupp[j];
                    }
                    geomData.GeomSpanSupp = new double[geomData.GeomNumberSpan];
                    arr.CopyTo(geomData.GeomSpanSupp, 0);

                    arr = new double[geomData.GeomNumberSupp];
                    for (int j = 0; j < arr.Length; j++)
                    {
                        arr[j] = geomData.GeomSupp[j];
                    }
                    geomData.GeomSupp = new double[geomData.GeomNumberSupp];
                    arr.CopyTo(geomData.GeomSupp, 0);

                    int n = 0;
                    if (SaveFirstBearingConnectType)
                    {
                        n = 1;
                    }

                    TypeSupportConnect[] arrTSC = new TypeSupportConnect[geomData.GeomNumberSupp];
                    for (int j = 0; j < arrTSC.Length; j++)
                    {
                        // With n = 1 this reads one index past the new count, which still exists
                        // because the old array was longer.
                        arrTSC[j] = geomData.GeomSuppConnect[j + n];
                    }
                    geomData.GeomSuppConnect = new TypeSupportConnect[geomData.GeomNumberSupp];
                    arrTSC.CopyTo(geomData.GeomSuppConnect, 0);

                    // Length is rebuilt as the sum of support widths plus clear spans, e.g.
                    // supports 0.4, 0.6, 0.4 and clear spans 1.5, 2.0 give 4.9.
                    geomData.GeomLength = 0;
                    for (int j = 0; j < geomData.GeomSupp.Length; j++)
                    {
                        geomData.GeomLength = geomData.GeomLength + geomData.GeomSupp[j];
                    }
                    for (int j = 0; j < geomData.GeomSpanSupp.Length; j++)
                    {
                        geomData.GeomLength = geomData.GeomLength + geomData.GeomSpanSupp[j];
                    }
                }
            }
            // The slab height stays 0, giving a rectangular section, when selection is not used or
            // a Robot beam is present.
            double hTopPlate = 0;
            if (!m_bDontUseSelection)
                if (m_RobotBeam == null)
                    GetSlabHeight(out hTopPlate);

            geomData.GeomH1 = hTopPlate;

            if (hTopPlate > 1e-3)
            {
                geomData.Section = eBeamSection.Tshape;
                // For a T section GeomH1 holds the part of the beam height below the slab, e.g.
                // 0.6 - 0.2 = 0.4.
                geomData.GeomH1 = geomData.GeomHBeam - hTopPlate;
            }
            else
            {
                geomData.Section = eBeamSection.Rectangular;
            }

            // The offsets are the centre of the contour's bounding box in x and y.
            geomData.Xoffset = 0.5 * (box[0] + box[3]);

            geomData.Yoffset = 0.5 * (box[1] + box[4]);
            
            geomData.CrossSectionRotation = m_REXSectMng.GetCrossSectionRotation();

            return geomData;
        }

        /// <summary>
        /// Gets slab height
        /// </summary>
        /// <param name="hTopPlate">Height of slab</param>
        private void GetSlabHeight(out double hTopPlate)
        {
            // Assigned first so each early return reports a height of 0.
            hTopPlate = 0;
            double zBottomPlate = 0;
            XYZ dirAxis = new XYZ(0, 0, 0);
            // Without the T-section check no slab is searched and the section stays rectangular.
            if (!m_bCheckT)
            {
                return;
            }

            REXElement refBeam = m_REXSectMngT.REXElement();
            REXSupportSpan supportSpan = m_REXSectMngT.REXSupport() as REXSupportSpan;
            // Neighbouring elements of the reference beam; a null list means no slab height is
            // taken.
            List<REXElement> neighbourList = supportSpan.Get_REXElementList(1);
            if (neighbourList == null)
            {
                return;
            }

            double zRef1Beam = refBeam.rvtEndPoint.Z;
            double zRef2Beam = refBeam.rvtEndPoint.Z;

            foreach (REXElement neighbour in neighbourList)
            {
                dirAxis = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(neighbour.rvtEndPoint, neighbour.rvtStartPoint));

                // The vertical extent of the neighbour's bounding box is used as its thickness;
                // only slab neighbours count, and the thickest one wins.
                zBottomPlate = neighbour.rvtBox[1].Z - neighbour.rvtBox[0].Z;
                if (neighbour.typeElement == REXElementType.RevitSlab)
                {
                    if (hTopPlate < zBottomPlate)
                    {
                        hTopPlate = zBottomPlate;
                        double basePlate = neighbour.rvtStartPoint.Z;
                        double refPlate = (neighbour.rvtEndPoint.Z - neighbour.rvtStartPoint.Z) / 2;
                    }
                }
            }
        }

        /// <summary>
        /// CorrectedOutline2Stirr
        /// </summary>
        /// <param name="outline">outline</param>
        /// <param name="box">box</param>
        /// <returns>outline</returns>
        private double[] CorrectedOutline2Stirr(double[] outline, double[] box)
        {
            // The outline is a flat array of x, y, z triples; loops step by three and assume its
            // length is a multiple of 3.
            int outlineInd = 0;
            double[] outline1 = new double[outline.Length];
            // The reference corner is built from box indices 0, 4 and 2 and compared against each
            // vertex.
            double[] box1 = { box[0], box[4], box[2] };
            for (int i = 0; i < outline.Length; i++)
            {
                double[] pt1 = { outline[i], 0, 0 };
                i++; pt1[1] = outline[i];
                i++; pt1[2] = outline[i];
                if (REXGeometry.PointsAreAlmostEqual(pt1, box1))
                {
                    // Points to the x of the matching vertex; with no match it stays 0 and the
                    // copy keeps the original order.
                    outlineInd = i - 2;
                    break;
                }
            }
            int i2 = -1;
            // Copies from the matched vertex to the end, then the vertices before it, so the
            // matched corner comes first. Example: four vertices with a match at vertex 2 give the
            // order 2, 3, 0, 1.
            for (int i1 = outlineInd; i1 < outline.Length; i1++)
            {
                i2++;
                outline1[i2] = outline[i1];
                i1++;
                i2++;
                outline1[i2] = outline[i1];
                i1++;
                i2++;
                outline1[i2] = outline[i1];
            }
            for (int i1 = 0; i1 < outlineInd; i1++)
            {
                i2++;
                outline1[i2] = outline[i1];
                i1++;
                i2++;
                outline1[i2] = outline[i1];
                i1++;
                i2++;
                outline1[i2] = outline[i1];
            }
            return outline1;
        }
        #endregion

        #region Families

        /// <summary>
        /// Fills the bar, hook and cover lists from the Revit bar, hook and cover types
        /// </summary>
        protected void CreateNewFamilyBarHook()
        {
            // The lists are cleared before refilling, so repeated calls do not duplicate entries.
            Extension thisExtension = (Extension)ThisExtension;

            ReadOnlyCollection<RebarBarType> familyBars = m_REXRebarMng.FamilyBars;
            ReadOnlyCollection<RebarHookType> familyHooks = m_REXRebarMng.FamilyHooks;
            ReadOnlyCollection<RebarCoverType> familyCovers = m_REXSectMng.FamilyCover;

            thisExtension.Data.InfoData.Clear_ReinfBar();
            thisExtension.Data.InfoData.Clear_ReinfHook();
            thisExtension.Data.InfoData.Clear_ReinfCover();

            // Bars
            for (int i = 0; i < familyBars.Count; i++)
            {
                REXMaterial material = ((REXRebar)m_REXRebarMng).REXMaterial(familyBars[i]);
                // A missing or unnamed material is replaced by a placeholder material named from
                // the resource text.
                if (null == material || material.Name == "")
                {
                    material = new REXMaterial();
                    material.Name = Texts.FormTypeMaterialNull;
                }

                double lenFactor = 0;
                // The standard bend diameter is passed twice and the stirrup/tie bend diameter
                // third, with a length factor of 0.
                REXBarParam barParam = new REXBarParam(m_REXRebarMng.GetBendDiameter(familyBars[i], RebarStyle.Standard), m_REXRebarMng.GetBendDiameter(familyBars[i], RebarStyle.Standard), m_REXRebarMng.GetBendDiameter(familyBars[i], RebarStyle.StirrupTie), material, lenFactor);
                REXBar bar = new REXBar(familyBars[i].Name, m_REXRebarMng.GetDiameter(familyBars[i]), barParam);
                thisExtension.Data.InfoData.Add_ReinfBar(bar);
            }

            // Hooks
            REXHook hook = new REXHook(Texts.ComboNull, 0, 0.0);
            // A "none" entry is added at index 0 of both the standard and stirrup/tie hook lists
            // before any real hooks.
            thisExtension.Data.InfoData.Add_ReinfHook(hook);
            thisExtension.Data.InfoData.Add_ReinfStirrupTieHook(hook);
            // The loop is 1-based and reads i - 1; each hook goes only to the list matching its
            // style, Standard hooks to the bar list and all others to the stirrup/tie list.
            for (int i = 1; i <= familyHooks.Count; i++)
            {
                hook = new REXHook(familyHooks[i - 1].Name, m_REXRebarMng.GetHookAng(familyHooks[i - 1]), m_REXRebarMng.GetHookLenFactor(familyHooks[i - 1]));
                if (m_REXRebarMng.GetHookStyle(familyHooks[i - 1]) == RebarStyle.Standard)
                {
                    thisExtension.Data.InfoData.Add_ReinfHook(hook);
                }
                else
                {
                    thisExtension.Data.InfoData.Add_ReinfStirrupTieHook(hook);
                }
            }

            // Covers
            string coverName = m_REXSectMng.GetCover(m_REXSectMng.REXElement());
            for (int i = 0; i < familyCovers.Count; i++)
            {
                // Cover distance is converted through REXUnitChar with the current context before
                // being stored.
                REXCover cover = new REXCover(familyCovers[i].Name, REXUtilities.REXUnitChar(ThisContext, familyCovers[i].CoverDistance));
                thisExtension.Data.InfoData.Add_ReinfCover(cover);
                // The cover whose name matches the element's current cover becomes the form's
                // selected cover, except in an API context.
                if (cover.Name == coverName && !ThisExtension.ExtensionContext.Control.APIContext)
                {
                    thisExtension.Data.FormsStrr.NewCover = cover;
                }
            }
        }

        /// <summary>
        /// Fills the bar, hook and cover lists from the content generator bars and hooks
        /// </summary>
        protected void CreateNewFamilyBarHookCG()
        {
            // Same flow as CreateNewFamilyBarHook, but bars and hooks are taken directly from the
            // content generator lists.
            Extension thisExtension = (Extension)ThisExtension;

            ReadOnlyCollection<REXBar> familyBars = m_REXRebarMng.REXFamilyBars;
            ReadOnlyCollection<REXHook> familyHooks = m_REXRebarMng.REXFamilyHooks;
            ReadOnlyCollection<RebarCoverType> familyCovers = m_REXSectMng.FamilyCover;

            thisExtension.Data.InfoData.Clear_ReinfBar();
            thisExtension.Data.InfoData.Clear_ReinfHook();
            thisExtension.Data.InfoData.Clear_ReinfCover();

            // Bars
            for (int i = 0; i < familyBars.Count; i++)
            {
                thisExtension.Data.InfoData.Add_ReinfBar(familyBars[i]);
            }

            // Hooks
            REXHook hook = new REXHook(Texts.ComboNull, 0, 0.0);
            thisExtension.Data.InfoData.Add_ReinfHook(hook);
            thisExtension.Data.InfoData.Add_ReinfStirrupTieHook(hook);
            // The loop starts at 1, so the generator's first hook is not added; every other hook
            // goes into both hook lists.
            for (int i = 1; i < familyHooks.Count; i++)
            {
                thisExtension.Data.InfoData.Add_ReinfHook(familyHooks[i]);
                thisExtension.Data.InfoData.Add_ReinfStirrupTieHook(familyHooks[i]);
            }

            // Covers
            string coverName = m_REXSectMng.GetCover(m_REXSectMng.REXElement());
            for (int i = 0; i < familyCovers.Count; i++)
            {
                REXCover cover = new REXCover(familyCovers[i].Name, REXUtilities.REXUnitChar(ThisContext, familyCovers[i].CoverDistance));
                thisExtension.Data.InfoData.Add_ReinfCover(cover);
                // Unlike the Revit variant, the matching cover is selected regardless of API
                // context.
                if (cover.Name == coverName)
                {
                    thisExtension.Data.FormsStrr.NewCover = cover;
                }
            }
        }
        #endregion

        #region Save/Load

        /// <summary>
        /// Sets a data to framework
        /// </summary>
        /// <param name="d">Data for update</param>
        private void OnSetData(Data d)
        {
            Extension thisExtension = (Extension)ThisExtension;

            int NumOfSpansBefore = 0;

            bool dummy = false;
            // CheckData runs first in the condition, so geometry is always refreshed even when
            // InitializeData is false; loaded data is cleared if span counts differ (outside a
            // TsPlugin run) or data is not initialized.
            if (!CheckData(d, false, out dummy) || !d.InitializeData)
            {
                // CheckData has already replaced d.GeomData at this point, so this count is the
                // one of the freshly computed geometry.
                NumOfSpansBefore = d.GeomData.GeomNumberSpan;
                d.OnClearLoadedData(NumOfSpansBefore);
            }

            // The family lists must be rebuilt before the context is created, because the context
            // copies d.InfoData just below.
            if (d.UsingContentGenerator)
            {
                CreateNewFamilyBarHookCG();
            }
            else
            {
                CreateNewFamilyBarHook();
            }

            // Create a instance of ContextRevit                                   
            Data.InfoContxRevit infoContext = new Data.InfoContxRevit();
            // The current info data is copied into a new context, which is then filled with the
            // element's family, section, level, offset and mounting-part data.
            infoContext.SetValue(d.InfoData);

            infoContext.GeomFamilyName = m_REXSectMng.GetFamilyName();
            infoContext.GeomSectionName = m_REXSectMng.GetSectionName();

            // add reference levels or pick lower level
            infoContext.GeomLevelReferences = m_REXSectMng.GetLevel1();

            //add parameter "Lower End Level"
            infoContext.GeomCheckLevelParam = m_REXSectMng.GetCheckLevelParam();

            //add parameter "Start Extension"
            infoContext.GeomCheckOffsetParam = m_REXSectMng.GetCheckOffsetParam();

            //Groups count
            infoContext.GeomGroupsCount = m_REXSectMng.Count;

            //Add parameters "Start Extension" and "End Extension"
            infoContext.GeomOffsetStart = m_REXSectMng.GetOffset1();
            infoContext.GeomOffsetEnd = m_REXSectMng.GetOffset2();

            // Add mounting parts
            infoContext.Add_MountingParts(m_REXMountPartMng.MountSymFam);

            // The context replaces the info data, so form defaults set below can use the new bar,
            // hook and cover lists.
            d.InfoData = infoContext;

            d.FormsGeom.SetDefault();
            d.FormsStrr.SetDefault();
            d.FormsZone.SetDefault();
            d.FormsMain.SetDefault();
            d.FormsAdd.SetDefault();
            d.FormsAdd2.SetDefault();
            d.FormsBarDivision.SetDefault();
            d.FormsAreas.SetDefault();
            d.FormsMountParts.SetDefault();

            // Arbitrary
            if (d.SourceProgram != eSourceProgram.RST)
            {
                // Arbitrary reinforcement info is filled only for sources other than RST and only
                // when arbitrary reinforcement exists.
                if (d.ArbitRnf.Exist)
                {
                    d.FillArbitraryInfoFromArbitRnf(Texts.StandardBar, Texts.StirrupTie);
                }
            }

            // Look for reinforcement areas
            bool resultBuilderArea = false;
            // With the results builder loaded, areas come from it or from the older storage per
            // element; otherwise only the older storage is read.
            if (REXResultsBuilder.IsResultsBuilderLoaded())
            {
                if (LoadReinfAreasFromHost(d, out resultBuilderArea))
                {
                    thisExtension.IsAreaFromRobot = true;
                    thisExtension.IsResultsBuilderArea = resultBuilderArea;
                }
            }
            else if (LoadOldReinfAreasFromHost(d))
            {
                thisExtension.IsAreaFromRobot = true;
                thisExtension.IsResultsBuilderArea = false;
            }

            // The area layout is shown whether or not any areas were loaded.
            thisExtension.ShowReinfAreaLayout(true);
        }

        /// <summary>
        /// Checks editing geometry data
        /// </summary>
        /// <param name="d">Data</param>
        /// <param name="compareGeometry">Compare geometry</param>
        /// <returns>Correct state</returns>
        protected bool CheckData(Data d, bool compareGeometry, out bool UpdatedGeometry)
        {
            // Geometry is recomputed from the model on every call, and every branch stores it into
            // d.GeomData.
            UpdatedGeometry = false;
            DataGeometry currGeom = InitializeGeometry();

            // Offsets are copied into the stored geometry first, so both sides carry the same
            // offsets when compared.
            d.GeomData.Xoffset = currGeom.Xoffset;
            d.GeomData.Yoffset = currGeom.Yoffset;

            if (compareGeometry)
            {
                if (currGeom == d.GeomData)
                {
                    d.GeomData = currGeom;
                    return true;
                }

                d.GeomData = currGeom;
                return false;
            }
            else
            {
                // Without full comparison only the span count must match, or the run is a TsPlugin
                // run; UpdatedGeometry then reports whether anything else differs.
                if (currGeom.GeomNumberSpan == d.GeomData.GeomNumberSpan || d.ThisExtension.ExtensionContext.Control.StandardRunContext == REXExtensionContext.REXStandardRunContext.TsPlugin)
                {
                    UpdatedGeometry = !(currGeom == d.GeomData);
                    d.GeomData = currGeom;
                    return true;
                }

                d.GeomData = currGeom;
                return false;
            }
        }

        /// <summary>
        /// Saving data to framework host
        /// </summary>
        /// <param name="elem">Element</param>
        /// <param name="ext">Extension</param>
        /// <returns>Saved</returns>
        protected bool SaveToHost(Element elem, Extension ext)
        {
            // The dynamic update flag is captured before the storage save and restored after it,
            // keeping the value in effect before saving.
            bool logSave = ext.Data.EnableDynamicUpdate;
            REXRevitExtensibleStorage revitES = new REXRevitExtensibleStorage();
            revitES.Save(elem, ext);

            ext.Data.EnableDynamicUpdate = logSave;
            // The extension id is added to the element before the parameters are saved; the result
            // reflects only the parameter save.
            ext.Revit.Parameters.AddExtensionId(elem);
            return ext.Revit.Parameters.SaveToHost(elem);
        }

        /// <summary>
        /// Loading data from framework host
        /// </summary>
        /// <param name="elem">Element</param>
        /// <param name="ext">Extension</param>
        /// <returns>Loaded</returns>
        protected bool LoadFromHost(Element elem, Extension ext)
        {
            // Parameters are read before extensible storage; the returned value reflects only the
            // parameter load.
            bool loadFromHost = ext.Revit.Parameters.LoadFromHost(elem);

            REXRevitExtensibleStorage revitES = new REXRevitExtensibleStorage();
            revitES.Load(elem, ext);

            return loadFromHost;
        }

        /// <summary>
        /// Removing data from framework host
        /// </summary>
        /// <param name="elem">Element</param>
        /// <param name="ext">Extension</param>
        /// <returns>Removed</returns>
        protected bool RemoveFromHost(Element elem, Extension ext)
        {
            // Extensible storage is removed only when the data version is at least the storage
            // serialization version; parameters are always removed.
            if (ext.Data.VersionData >= ext.Data.EsSerializationVersion)
            {
                REXRevitExtensibleStorage revitES = new REXRevitExtensibleStorage();
                revitES.RemoveData(elem, ThisExtension, 0);
            }

            return ext.Revit.Parameters.RemoveFromHost(elem);
        }

        /// <summary>
        /// Load reinforcement areas from the results builder or from the host.
        /// </summary>
        /// <param name="d">Data</param>
        /// <param name="resultBuilderArea">Areas come from the results builder</param>
        /// <returns>Loaded</returns>
        private bool LoadReinfAreasFromHost(Data d, out bool resultBuilderArea)
        {
            bool reinfAreaLoaded = false;
            resultBuilderArea = false;

            // Each element of the section is checked; the returned flags and the areas list end up
            // reflecting the last element processed, since each one clears and refills
            // TheoreticalReinf.
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                // The out argument fills the TheoreticalReinfPackages field, which
                // UpdateResultsBuilderTheoreticalResults reads later.
                if (REXResultsBuilder.IsAnyResultForElement(m_activeDocument, m_REXSectMng.FamilyObj(i).Id, out TheoreticalReinfPackages))
                {
                    resultBuilderArea = true;

                    // get the result package
                    Autodesk.Revit.DB.ResultsBuilder.ResultsPackage resultPackage = null;
                    // A stored package GUID selects that package; if no package matches, nothing
                    // is loaded for this element.
                    if (!d.FormsAreas.IsZeroGuid(d.FormsAreas.PackageGuid))
                    {
                        // look for the package
                        foreach (Autodesk.Revit.DB.ResultsBuilder.ResultsPackage pckg in TheoreticalReinfPackages)
                        {
                            if (pckg.GUID == d.FormsAreas.PackageGuid)
                            {
                                resultPackage = pckg;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // take the last one
                        resultPackage = TheoreticalReinfPackages[TheoreticalReinfPackages.Count - 1] as Autodesk.Revit.DB.ResultsBuilder.ResultsPackage;
                        // The last package's GUID is stored so later loads and updates select the
                        // same package.
                        d.FormsAreas.PackageGuid = resultPackage.GUID;
                    }

                    if (resultPackage != null)
                    {
                        d.FormsAreas.TheoreticalReinf.Clear();
                        foreach (ReinfArea ra in REXResultsBuilder.GetBeamResult(resultPackage, m_REXSectMng.FamilyObj(i).Id))
                        {
                            d.FormsAreas.TheoreticalReinf.Add(ra);
                        }

                        reinfAreaLoaded = true;
                    }
                }
                else
                {
                    // Elements with no results-builder results fall back to the older host
                    // storage.
                    reinfAreaLoaded = LoadOldReinfAreasFromHost(d);
                    resultBuilderArea = false;
                }
            }
            return reinfAreaLoaded;
        }

        /// <summary>
        /// Load reinforcement areas from the host.
        /// </summary>
        /// <param name="d">Data</param>
        /// <returns>Loaded</returns>
        private bool LoadOldReinfAreasFromHost(Data d)
        {
            bool reinfAreaLoaded = false;

            // Areas are read from each section element; a successful load replaces the whole list.
            REXReinfAreasBeam reinfArea = new REXReinfAreasBeam(m_commandData.Application.Application);

            for (int i = 0; i < m_REXSectMng.Count; i++)
            {

                if (reinfArea.LoadFromHost(m_REXSectMng.FamilyObj(i)))
                {
                    // Loaded ok
                    d.FormsAreas.TheoreticalReinf.Clear();
                    foreach (ReinfArea ra in reinfArea.ReinfAreasList)
                    {
                        d.FormsAreas.TheoreticalReinf.Add(ra);
                    }

                    reinfAreaLoaded = true;
                }
            }
            return reinfAreaLoaded;
        }

        /// <summary>
        /// Update reinforcement areas from result builder results
        /// </summary>
        /// <returns>Is the reinforcement area updated</returns>
        public bool UpdateTheoreticalResults()
        {
            // Returns false without touching the areas when the results builder is not loaded.
            if (REXResultsBuilder.IsResultsBuilderLoaded())
            {
                return UpdateResultsBuilderTheoreticalResults();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Update reinforcement areas from result builder results
        /// </summary>
        /// <returns>Is the reinforcement area updated</returns>
        private bool UpdateResultsBuilderTheoreticalResults()
        {
            // Relies on TheoreticalReinfPackages having been filled by an earlier
            // LoadReinfAreasFromHost call.
            Data d = ((Extension)ThisExtension).Data;

            // get the result package
            Autodesk.Revit.DB.ResultsBuilder.ResultsPackage resultPackage = null;
            if (!d.FormsAreas.IsZeroGuid(d.FormsAreas.PackageGuid))
            {
                // look for the package
                foreach (Autodesk.Revit.DB.ResultsBuilder.ResultsPackage pckg in TheoreticalReinfPackages)
                {
                    if (pckg.GUID == d.FormsAreas.PackageGuid)
                    {
                        resultPackage = pckg;
                        break;
                    }
                }
            }
            else
            {
                // take the last one
                resultPackage = TheoreticalReinfPackages[TheoreticalReinfPackages.Count - 1] as Autodesk.Revit.DB.ResultsBuilder.ResultsPackage;
                // Stores the chosen package's GUID so the selection stays stable across updates.
                d.FormsAreas.PackageGuid = resultPackage.GUID;
            }

            if (resultPackage != null)
            {
                d.FormsAreas.TheoreticalReinf.Clear();
                // Unlike the load path, results are read only for the element returned by
                // FamilyObj() without an index.
                foreach (ReinfArea ra in REXResultsBuilder.GetBeamResult(resultPackage, m_REXSectMng.FamilyObj().Id))
                {
                    d.FormsAreas.TheoreticalReinf.Add(ra);
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
