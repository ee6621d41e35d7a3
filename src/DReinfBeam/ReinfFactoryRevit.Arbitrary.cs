/*
 * Converts the user-drawn Revit rebars held in m_delRebarUSER into the arbitrary-reinforcement
 * data of the extension, and supplies helpers for hook lengths, hook orientation and rebar names.
 * GetArbitrary walks each rebar and reads its contour, bar type and hook types through the family
 * converter and the rebar manager. It moves the rebar's points into the element's local frame and
 * files it as a stirrup when its face normal lies along the element's X basis, or as a bar
 * otherwise. Each stirrup or bar gets a matching distribution-zone entry, so Stirrups and
 * StirZones, and Bars and BarZones, grow in step. The hook-length helpers come in Revit-type and
 * CG (REXBar/REXHook) pairs that share one search: the given hook first, then the family hook
 * list. The naming helpers either expand a per-language template or look up a family bar by
 * diameter and steel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Mathematics;
using REX.Common.Reinforcement;
using REX.Common.Robot;
using REX.Common.Robot.Design;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Structural;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.ContentGenerator;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Drawing;
using REX.ContentGenerator.Geometry;

namespace REX.DReinfBeam
{
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Fills ext.Data.ArbitRnf from m_delRebarUSER and returns whether any rebar was found;
        /// with an empty list it only clears Exist and returns false. SteelPar and dbParm are
        /// handed on to GetMaterialData only when SetMaterialData is true, so passing false builds
        /// the geometry without touching the material tables.
        /// </summary>
        private bool GetArbitrary(ref REX.DReinfBeam.RnfBeamSteelElemParam SteelPar, ref Galrivo.Common.GALRIVO_DB_Bar[] dbParm, bool SetMaterialData)
        {
            Extension ext = (Extension)this.ThisExtension;
            REX.DReinfBeam.Data.ArbitraryReinf arbRnf = ext.Data.ArbitRnf;

            if (m_delRebarUSER.Count == 0)
            {
                arbRnf.Exist = false;
                return false;
            }

            REXElement rebarBase = m_REXSectMng.REXElement();
            // pts is read below as lower bounds on x, y, z at indices 0 to 2 and upper bounds at 3
            // to 5; the upper z is replaced by the beam length, so zones running along -z are
            // measured from the element's far end.
            double[] pts = REXGeometry.GetBoundaryBox(ext.Data.GeomData.OutlineContur);
            pts[5] = ext.Data.GeomData.GeomLength;
            

            TransformDbl ElemTransformDbl = new TransformDbl(rebarBase.rvtTransform.GetTransformDbl());
            // PrevElemTransformDbl copies the element frame with its bases rotated one step (X
            // from Y, Y from Z, Z from X), so its BasisZ equals the element's BasisX; only that
            // BasisZ is used, as the reference axis for the stirrup test.
            TransformDbl PrevElemTransformDbl = new TransformDbl(ElemTransformDbl);
            ElemTransformDbl.BasisY.CopyTo(PrevElemTransformDbl.BasisX, 0);
            ElemTransformDbl.BasisZ.CopyTo(PrevElemTransformDbl.BasisY, 0);
            ElemTransformDbl.BasisX.CopyTo(PrevElemTransformDbl.BasisZ, 0);

            ParamSection param_section = m_REXSectMng.SectionParam(Common.Revit.Geometry.REXSectionTypeCut.CUT_BEGIN);
            TransformDbl transf = new TransformDbl();
            // transf is a pure shift along local z: the begin-cut face origin's X minus half of
            // GeomSupp[0]. Every stirrup and bar is moved by it after its points have been taken
            // into local coordinates.
            transf.Origin = new double[] { 0, 0, param_section.transformFace.Origin.X - 0.5 * ext.Data.GeomData.GeomSupp[0] };

            // The rebar manager's converter is reused when it has one; otherwise a new one is
            // built from the command data.
            REX.ContentGenerator.Converters.RVTFamilyConverter sConverter = this.m_REXRebarMng.GetRvtFamilyConverter();
            if (sConverter == null)
            {
                sConverter = new REX.ContentGenerator.Converters.RVTFamilyConverter(m_commandData, true);
            }

            // These four are declared once and passed to GetRebarContour by ref for every rebar,
            // so each iteration sees whatever the converter last wrote into them.
            REXxyz rFaceOrientation = null;
            REXxyz dFaceOrientation = null;
            double dSpacing = 0;
            int iCount = 0;

            for (int i = 0; i < this.m_delRebarUSER.Count; i++)
            {
                Autodesk.Revit.DB.Structure.Rebar rebar = m_delRebarUSER[i];
                // Besides the contour, the converter reports the face normal, the distribution
                // direction, the spacing and the bar count through the ref arguments.
                Contour_3D rebarContour = sConverter.GetRebarContour(rebar, ref rFaceOrientation, ref dSpacing, ref iCount, ref dFaceOrientation);

                Autodesk.Revit.DB.Structure.RebarBarType rebarBarType = REXGeometryRvt.GetRebarBarType(rebar, m_activeDocument);
                Autodesk.Revit.DB.Element shape = m_activeDocument.GetElement(rebar.GetShapeId());

                Autodesk.Revit.DB.Parameter HookStrId = rebar.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.REBAR_ELEM_HOOK_START_TYPE);
                Autodesk.Revit.DB.Parameter HookEndId = rebar.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.REBAR_ELEM_HOOK_END_TYPE);

                Autodesk.Revit.DB.Structure.RebarHookType rebarHookTypeEnd = null;
                // A hook type is resolved only when the parameter holds a positive element id;
                // otherwise it stays null, and the hook angle and length lookups below receive
                // null.
                if (HookStrId.AsElementId().Value > 0)
                {
                    Autodesk.Revit.DB.ElementId id = HookStrId.AsElementId();
                    rebarHookTypeEnd = m_activeDocument.GetElement(id) as Autodesk.Revit.DB.Structure.RebarHookType;
                }

                Autodesk.Revit.DB.Structure.RebarHookType rebarHookTypeStr = null;
                if (HookEndId.AsElementId().Value > 0)
                {
                    Autodesk.Revit.DB.ElementId id = HookEndId.AsElementId();
                    rebarHookTypeStr = m_activeDocument.GetElement(id) as Autodesk.Revit.DB.Structure.RebarHookType;
                }                  

                // Both vectors use absolute components, so a normal pointing either way along the
                // element's X basis passes. Example: normal (0,0,-1) and basis (0,0,1) both become
                // (0,0,1), the difference has length 0, which is below 0.01, and the rebar is
                // taken as a stirrup.
                double[] vect = new double[] { Math.Abs(rFaceOrientation.x), Math.Abs(rFaceOrientation.y), Math.Abs(rFaceOrientation.z) };
                double[] vectNorm = new double[] { Math.Abs(PrevElemTransformDbl.BasisZ[0]), Math.Abs(PrevElemTransformDbl.BasisZ[1]), Math.Abs(PrevElemTransformDbl.BasisZ[2]) };

                if ((REXGeometry.GetLength(REXGeometry.Subtract(REXGeometry.GetUnitVector(vect), REXGeometry.GetUnitVector(vectNorm)))) < 0.01)
                {
                    RnfStirrup stirr = new RnfStirrup();

                    stirr.dblDiam = m_REXRebarMng.GetDiameter(rebarBarType);
                    stirr.blnIsClosed = false;
                    stirr.dblCover = 0;
                    stirr.dblBend = m_REXRebarMng.GetBendDiameter(rebarBarType, rebar);
                    stirr.dblHookBend = stirr.dblBend;
                    // Hook angles come back in radians and are stored as whole degrees, so pi/2
                    // rounds to 90 and 3pi/4 to 135. Hook lengths are the hook's length factor
                    // times the bar diameter.
                    stirr.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(rebarHookTypeEnd) * 180 / Math.PI);
                    stirr.dblHookEndLen = m_REXRebarMng.GetHookLenFactor(rebarHookTypeEnd) * stirr.dblDiam;
                    stirr.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(rebarHookTypeStr) * 180 / Math.PI);
                    stirr.dblHookStartLen = m_REXRebarMng.GetHookLenFactor(rebarHookTypeStr) * stirr.dblDiam;
                    stirr.strSteel = m_REXRebarMng.GetSteelName(rebarBarType);
                    if (rFaceOrientation != null)
                    {
                        stirr.dblNormal = rFaceOrientation.getDblArray();
                        stirr.dblNormal = REXGeometry.TransformVector2Local(stirr.dblNormal, ElemTransformDbl);
                    }
                    // The distribution direction prefers the converter's distribution vector and
                    // falls back to the face normal; whichever is used is normalised before it is
                    // taken into the local frame.
                    if (dFaceOrientation != null)
                    {
                        stirr.dblDistributionDir = REXGeometry.GetUnitVector(dFaceOrientation.getDblArray());
                    }
                    else if (rFaceOrientation != null)
                    {
                        stirr.dblDistributionDir = REXGeometry.GetUnitVector(rFaceOrientation.getDblArray());
                    }

                    if (stirr.dblDistributionDir != null)
                        stirr.dblDistributionDir = REXGeometry.TransformVector2Local(stirr.dblDistributionDir, ElemTransformDbl);

                    // GetMaterialData receives the StirrupTie style here and the Standard style
                    // for bars, and its result is kept as the material index.
                    if (SetMaterialData) stirr.intMaterialIdx = this.GetMaterialData(ref SteelPar, ref dbParm, stirr.strSteel, Autodesk.Revit.DB.Structure.RebarStyle.StirrupTie, rebarBarType, rebarHookTypeEnd, rebarHookTypeStr);

                    // Points are written in reverse contour order and flattened to x, y, z
                    // triples, so point k sits at indices 3k to 3k+2. The outline starts as an
                    // exact copy of these points.
                    List<REXxyz> points = rebarContour.GetPointList(true);
                    stirr.intNumPts = points.Count;
                    stirr.intNumOutlnPts = stirr.intNumPts;

                    stirr.dblPoints = new double[stirr.intNumPts * 3];
                    stirr.dblOutline = new double[stirr.intNumPts * 3];
                    for (int j = 0; j < points.Count; j++)
                    {
                        double[] pt = points[points.Count - j - 1].getDblArray();
                        // The local transform is applied only when the section element exists;
                        // otherwise the points keep the converter's coordinates.
                        if (rebarBase != null)
                        {
                            pt = REXGeometry.TransformSinglePt2Local(pt, ElemTransformDbl);
                        }
                        stirr.dblPoints[j * 3] = pt[0];
                        stirr.dblPoints[j * 3 + 1] = pt[1];
                        stirr.dblPoints[j * 3 + 2] = pt[2];
                    }
                    stirr.dblPoints.CopyTo(stirr.dblOutline, 0);

                    // Hook directions are the unit cross products of the first and last segments
                    // with the local normal, so the contour needs at least two points. Example:
                    // first segment (0,1,0) with normal (1,0,0) gives the start direction
                    // (0,0,-1).
                    double[] vector1 = REXGeometry.Subtract(REXGeometry.GetXYZ(stirr.dblOutline, 1), REXGeometry.GetXYZ(stirr.dblOutline, 0));
                    if (stirr.dblHookDirStart == null)
                        stirr.dblHookDirStart = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vector1, stirr.dblNormal));
                     
                    double[] vector2 = REXGeometry.Subtract(REXGeometry.GetXYZ(stirr.dblOutline, stirr.intNumOutlnPts - 1), REXGeometry.GetXYZ(stirr.dblOutline, stirr.intNumOutlnPts - 2));
                   
                    if (stirr.dblHookDirEnd == null)
                        stirr.dblHookDirEnd = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vector2, stirr.dblNormal));
                  

                    // CalculateOutline runs before Transform. Afterwards stirr is read back from
                    // the shape, so the zone start below comes from the shape's state rather than
                    // from the local copy.
                    AREXRnfShapeStirrup stir = new AREXRnfShapeStirrup(stirr);
                    stir.CalculateOutline();
                    stir.Transform(transf);
                    arbRnf.Stirrups.Add(stir);
                    stirr = stir.GetStirrup();

                    // One zone entry is added per stirrup, and an empty one when the stirrup is
                    // single, so StirZones stays index-aligned with Stirrups.
                    if (iCount > 1)
                    {
                        RnfDistZone rZone = new RnfDistZone();
                        double sTop = 0;
                        // sTop is the distance from the bounding-box face where the distribution
                        // starts to the first point. The face is chosen by the axis whose
                        // direction component is exactly +1 or -1, and a direction along no axis
                        // falls through to the z branch. Example: direction (0,0,-1), beam length
                        // 5.0 and first point z 4.8 give sTop = 5.0 - 4.8 = 0.2.
                        if (Math.Abs(stirr.dblDistributionDir[0]) == 1)
                        {
                            if (stirr.dblDistributionDir[0] == 1)
                            {
                                sTop = stirr.dblPoints[0] - pts[0];
                            }
                            else
                            {
                                sTop = pts[3] - stirr.dblPoints[0];
                            }
                        }
                        else if (Math.Abs(stirr.dblDistributionDir[1]) == 1)
                        {
                            if (stirr.dblDistributionDir[1] == 1)
                            {
                                sTop = stirr.dblPoints[1] - pts[1];
                            }
                            else
                            {
                                sTop = pts[4] - stirr.dblPoints[1];
                            }
                        }
                        else
                        {
                            if (stirr.dblDistributionDir[2] == 1)
                            {
                                sTop = stirr.dblPoints[2] - pts[2];
                            }
                            else
                            {
                                sTop = pts[5] - stirr.dblPoints[2];
                            }
                        }
                        // The zone length is spacing times count, so a spacing of 0.2 with 10 bars
                        // gives 2.0.
                        rZone.SetZone(sTop, dSpacing * iCount, dSpacing, iCount);

                        AREXRnfDistZone dZone = new AREXRnfDistZone(new RnfDistZone[] { rZone });
                        arbRnf.StirZones.Add(dZone);
                    }
                    else
                        arbRnf.StirZones.Add(new AREXRnfDistZone());
                }
                else
                {
                    // Bars follow the stirrup steps with three differences: no outline is
                    // calculated, Visible is set, and the zone start is taken from bar itself
                    // instead of a copy read back from the shape.
                    RnfBar bar = new RnfBar();

                    bar.dblDiam = m_REXRebarMng.GetDiameter(rebarBarType);
                    bar.dblBend = m_REXRebarMng.GetBendDiameter(rebarBarType, rebar);
                    bar.dblHookBend = bar.dblBend;
                    bar.dblCover = 0;
                    bar.Visible = true;
                    bar.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(rebarHookTypeEnd) * 180 / Math.PI);
                    bar.dblHookEndLen = m_REXRebarMng.GetHookLenFactor(rebarHookTypeEnd) * bar.dblDiam;
                    bar.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(rebarHookTypeStr) * 180 / Math.PI);
                    bar.dblHookStartLen = m_REXRebarMng.GetHookLenFactor(rebarHookTypeStr) * bar.dblDiam;
                    if (rFaceOrientation != null)
                    {
                        bar.dblNormal = rFaceOrientation.getDblArray();
                        bar.dblNormal = REXGeometry.TransformVector2Local(bar.dblNormal, ElemTransformDbl);
                    }
                    if (dFaceOrientation != null)
                    {
                        bar.dblDistributionDir = REXGeometry.GetUnitVector(dFaceOrientation.getDblArray());
                    }
                    else if (rFaceOrientation != null)
                    {
                        bar.dblDistributionDir = REXGeometry.GetUnitVector(rFaceOrientation.getDblArray());
                    }

                    if (bar.dblDistributionDir != null)
                        bar.dblDistributionDir = REXGeometry.TransformVector2Local(bar.dblDistributionDir, ElemTransformDbl);
                    bar.strSteel = m_REXRebarMng.GetSteelName(rebarBarType);
                    if (SetMaterialData) bar.intMaterialIdx = this.GetMaterialData(ref SteelPar, ref dbParm, bar.strSteel, Autodesk.Revit.DB.Structure.RebarStyle.Standard, rebarBarType, rebarHookTypeEnd, rebarHookTypeStr);

                    List<REXxyz> points = rebarContour.GetPointList(true);
                    bar.intNumPts = points.Count;
                    bar.intNumOutlnPts = bar.intNumPts;

                    bar.dblPoints = new double[bar.intNumPts * 3];
                    bar.dblOutline = new double[bar.intNumPts * 3];
                    for (int j = 0; j < points.Count; j++)
                    {
                        double[] pt = points[points.Count - j - 1].getDblArray();
                        if (rebarBase != null)
                        {
                            pt = REXGeometry.TransformSinglePt2Local(pt, ElemTransformDbl);
                        }
                        bar.dblPoints[j * 3] = pt[0];
                        bar.dblPoints[j * 3 + 1] = pt[1];
                        bar.dblPoints[j * 3 + 2] = pt[2];
                    }
                    bar.dblPoints.CopyTo(bar.dblOutline, 0);
                    
                    double[] vector1 = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, 1), REXGeometry.GetXYZ(bar.dblOutline, 0));
                    if (bar.dblHookDirStart == null)
                        bar.dblHookDirStart = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vector1, bar.dblNormal));

                    double[] vector2 = REXGeometry.Subtract(REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 1), REXGeometry.GetXYZ(bar.dblOutline, bar.intNumOutlnPts - 2));

                    if (bar.dblHookDirEnd == null)
                        bar.dblHookDirEnd = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vector2, bar.dblNormal));
                    

                    AREXRnfShapeBar bar3 = new AREXRnfShapeBar(bar);
                    bar3.Transform(transf);
                    arbRnf.Bars.Add(bar3);

                    // One BarZones entry is added per bar, and an empty one for a single bar, so
                    // BarZones stays index-aligned with Bars.
                    if (iCount > 1)
                    {
                        RnfDistZone rZone = new RnfDistZone();
                        double sTop = 0;
                        if (Math.Abs(bar.dblDistributionDir[0]) == 1)
                        {
                            if (bar.dblDistributionDir[0] == 1)
                            {
                                sTop = bar.dblPoints[0] - pts[0];
                            }
                            else
                            {
                                sTop = pts[3] - bar.dblPoints[0];
                            }
                        }
                        else if (Math.Abs(bar.dblDistributionDir[1]) == 1)
                        {
                            if (bar.dblDistributionDir[1] == 1)
                            {
                                sTop = bar.dblPoints[1] - pts[1];
                            }
                            else
                            {
                                sTop = pts[4] - bar.dblPoints[1];
                            }
                        }
                        else
                        {
                            if (bar.dblDistributionDir[2] == 1)
                            {
                                sTop = bar.dblPoints[2] - pts[2];
                            }
                            else
                            {
                                sTop = pts[5] - bar.dblPoints[2];
                            }
                        }
                        rZone.SetZone(sTop, dSpacing * iCount, dSpacing, iCount);

                        AREXRnfDistZone dZone = new AREXRnfDistZone(new RnfDistZone[] { rZone });
                        arbRnf.BarZones.Add(dZone);
                    }
                    else
                        arbRnf.BarZones.Add(new AREXRnfDistZone());
                }
            }
            // Exist is set only after every rebar has been filed.
            arbRnf.Exist = true;
            return true;
        }

        /// <summary>
        /// Rotates a vector 90 degrees about the x axis by mapping (x, y, z) to (x, -z, y); for
        /// example, (0,1,0) becomes (0,0,1).
        /// </summary>
        private double[] GetPerpendicularVect(double[] vect)
        {
            return new double[] { vect[0], -vect[2], vect[1] };
        }

        /// <summary>
        /// Returns the 180-degree hook length as length factor times Diam. The given hook is used
        /// when its angle is pi within EpsilonRadian; otherwise the first family hook with that
        /// angle is used, and 0 is returned when none matches. The factor depends on bar type, hook
        /// and rebar style.
        /// </summary>
        private double SetAngle180Len(Autodesk.Revit.DB.Structure.RebarBarType RebarObj, Autodesk.Revit.DB.Structure.RebarHookType HookObj, double Diam, Autodesk.Revit.DB.Structure.RebarStyle rebarStyle)
        {
            double angle = Math.PI;
            if (HookObj != null)
            {
                if (Math.Abs(m_REXRebarMng.GetHookAng(HookObj) - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
            }
            foreach (Autodesk.Revit.DB.Structure.RebarHookType hook in m_REXRebarMng.FamilyHooks)
            {
                if (Math.Abs(m_REXRebarMng.GetHookAng(hook) - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook, rebarStyle) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// Uses the same search as SetAngle180Len, but a hook matches at either pi/4 (45 degrees)
        /// or 3pi/4 (135 degrees). The given hook is tried at both angles before any family hook.
        /// </summary>
        private double SetAngle135Len(Autodesk.Revit.DB.Structure.RebarBarType RebarObj, Autodesk.Revit.DB.Structure.RebarHookType HookObj, double Diam, Autodesk.Revit.DB.Structure.RebarStyle rebarStyle)
        {
            if (HookObj != null)
            {
                 double angle = Math.PI / 4.0;
                double angle_hook = m_REXRebarMng.GetHookAng(HookObj);
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }

                angle += Math.PI / 2.0;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
            }
            foreach (Autodesk.Revit.DB.Structure.RebarHookType hook in m_REXRebarMng.FamilyHooks)
            {
                double angle = Math.PI / 4.0;
                double angle_hook = m_REXRebarMng.GetHookAng(hook);
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook, rebarStyle) * Diam;
                }

                angle += Math.PI / 2.0;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook, rebarStyle) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// Uses the same search, matching pi/2 or 3pi/2 (90 or 270 degrees); it returns 0 when no
        /// hook fits.
        /// </summary>
        private double SetAngle90Len(Autodesk.Revit.DB.Structure.RebarBarType RebarObj, Autodesk.Revit.DB.Structure.RebarHookType HookObj, double Diam, Autodesk.Revit.DB.Structure.RebarStyle rebarStyle)
        {
            if (HookObj != null)
            {
                double angle = Math.PI / 2.0;
                double angle_hook = m_REXRebarMng.GetHookAng(HookObj);
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }

                angle += Math.PI;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj, rebarStyle) * Diam;
                }
            }
            foreach (Autodesk.Revit.DB.Structure.RebarHookType hook in m_REXRebarMng.FamilyHooks)
            {
                double angle = Math.PI / 2.0;
                double angle_hook = m_REXRebarMng.GetHookAng(hook);
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook, rebarStyle) * Diam;
                }

                angle += Math.PI;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook, rebarStyle) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// REXBar/REXHook counterpart of SetAngle180Len: the angle comes from the Angle property,
        /// the fallback list is REXFamilyHooks, and the length factor takes no rebar style.
        /// </summary>
        private double SetAngle180LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            double angle = Math.PI;
            if (null != HookObj)
            {
                if (Math.Abs(HookObj.Angle - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
            }
            foreach (REXHook hook in m_REXRebarMng.REXFamilyHooks)
            {
                if (Math.Abs(hook.Angle - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// REXHook counterpart of SetAngle135Len, matching pi/4 or 3pi/4 on the given hook first
        /// and then on REXFamilyHooks.
        /// </summary>
        private double SetAngle135LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            if (null != HookObj)
            {
                double angle = Math.PI / 4.0;
                double angle_hook = HookObj.Angle;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }

                angle += Math.PI / 2.0;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
            }
            foreach (REXHook hook in m_REXRebarMng.REXFamilyHooks)
            {
                double angle = Math.PI / 4.0;
                double angle_hook = hook.Angle;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook) * Diam;
                }

                angle += Math.PI / 2.0;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// REXHook counterpart of SetAngle90Len, matching pi/2 or 3pi/2 on the given hook first and
        /// then on REXFamilyHooks.
        /// </summary>
        private double SetAngle90LenCG(REXBar RebarObj, REXHook HookObj, double Diam)
        {
            if (null != HookObj)
            {
                double angle = Math.PI / 2.0;
                double angle_hook = HookObj.Angle;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }

                angle += Math.PI;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, HookObj) * Diam;
                }
            }
            foreach (REXHook hook in m_REXRebarMng.REXFamilyHooks)
            {
                double angle = Math.PI / 2.0;
                double angle_hook = hook.Angle;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook) * Diam;
                }

                angle += Math.PI;
                if (Math.Abs(angle_hook - angle) < REXGeometry.EpsilonRadian)
                {
                    return m_REXRebarMng.GetHookLenFactor(RebarObj, hook) * Diam;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the first steel whose Name equals name under case-sensitive comparison, or null
        /// when none does or the list is empty.
        /// </summary>
        private REXMaterialSteel GetSteelParam(List<REXMaterialSteel> sParam, string name)
        {
            for (int i = 0; i < sParam.Count; i++)
            {
                if (sParam[i].Name == name)
                {
                    return sParam[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Changes pt in place and returns the same array: the second-to-last value grows by the
        /// bar diameter and index 1 shrinks by it. Example: for a six-value array holding two
        /// points and a diameter of 0.01, the second point's y rises by 0.01 and the first point's
        /// y drops by 0.01.
        /// </summary>
        double[] GetPointStirr(double[] pt, Autodesk.Revit.DB.Structure.RebarBarType rebar)
        {
            double diam = m_REXRebarMng.GetDiameter(rebar);
            pt[pt.Length - 2] += diam;
            pt[1] -= diam;
            return pt;
        }
        /// <summary>
        /// Makes the same in-place edit as GetPointStirr, with the diameter taken from the REXBar.
        /// </summary>
        double[] GetPointStirrCG(double[] pt, REXBar rebar)
        {
            double diam = rebar.Diameter;
            pt[pt.Length - 2] += diam;
            pt[1] -= diam;
            return pt;
        }
        /// <summary>
        /// The three listed unit names return val unchanged; any other name, null included, returns
        /// 0.
        /// </summary>
        private double ConvertToGALRIVO(double val, string NameDimen)
        {
            switch (NameDimen)
            {
                case "UC_SectionDiam":
                    {
                        return val;
                    }
                case "UC_Coeff":
                    {
                        return val;
                    }
                case "UC_ForceDistLen":
                    {
                        return val;
                    }
            }
            return 0;
        }
        /// <summary>
        /// Sets a stirrup's start and end hook orientations from its flattened points. The first
        /// segment and, when a third point exists, the second segment give a winding test: the z of
        /// their cross product is negative for a clockwise turn in XY. With fewer than three
        /// points, the normal is the first segment rotated 90 degrees anticlockwise, which gives a
        /// positive z for a segment in the XY plane.
        /// </summary>
        private void CorrectedStir(double[] Pt, double[] distStrHook, double[] distEndHook, ref REXTypeHookOrient orientStr, ref REXTypeHookOrient orientEnd)
        {
            int iStr1 = 0;
            int iStr2 = 1;
            int iStr3 = 2;
            if (iStr3 >= (Pt.Length / 3))
            {
                iStr3 = 0;
            }
            double[] pt = { Pt[iStr1 * 3], Pt[iStr1 * 3 + 1], Pt[iStr1 * 3 + 2] };
            double[] pt_next = { Pt[iStr2 * 3], Pt[iStr2 * 3 + 1], Pt[iStr2 * 3 + 2] };
            double[] vect_str = REXGeometry.GetUnitVector(REXGeometry.Subtract(pt_next, pt));
            double[] norm_str = REXGeometry.RotateXYAntiClockwise(vect_str, Math.PI / 2.0);
            if (iStr3 != iStr1)
            {
                pt = new double[] { Pt[iStr3 * 3], Pt[iStr3 * 3 + 1], Pt[iStr3 * 3 + 2] };
                norm_str = REXGeometry.GetUnitVector(REXGeometry.Subtract(pt, pt_next));
            }

            int istr = 1;
            int iend = 1;
            // Example: points (0,0,0), (1,0,0) and (1,1,0) give vect_str (1,0,0), norm_str (0,1,0)
            // and d (0,0,1), so d[2] is positive.
            double[] d = REXGeometry.CrossProduct(vect_str, norm_str);
            // Each hook offset is added to its end point, and the result is tested against the end
            // segment with IsPointOnLineXY; the outcome is flipped when d[2] is negative. A null
            // offset leaves the side at 1.
            if (distStrHook != null)
            {
                iStr1 = 0;
                iStr2 = 1;
                pt = new double[] { Pt[iStr1 * 3], Pt[iStr1 * 3 + 1], Pt[iStr1 * 3 + 2] };
                pt_next = new double[] { Pt[iStr2 * 3], Pt[iStr2 * 3 + 1], Pt[iStr2 * 3 + 2] };
                double[] pt1 = REXGeometry.Add(pt, distStrHook);
                istr = REXGeometry.IsPointOnLineXY(pt, pt_next, pt1);

                if (d[2] < 0)
                {
                    istr = -istr;
                }
            }

            if (distEndHook != null)
            {
                iStr1 = Pt.Length / 3 - 2;
                iStr2 = Pt.Length / 3 - 1;
                pt = new double[] { Pt[iStr1 * 3], Pt[iStr1 * 3 + 1], Pt[iStr1 * 3 + 2] };
                pt_next = new double[] { Pt[iStr2 * 3], Pt[iStr2 * 3 + 1], Pt[iStr2 * 3 + 2] };
                double[] pt1 = REXGeometry.Add(pt_next, distEndHook);
                iend = REXGeometry.IsPointOnLineXY(pt, pt_next, pt1);
                if (d[2] < 0)
                {
                    iend = -iend;
                }
            }

            // When the side test gives 1 or -1, its flip above and the swapped mapping here
            // cancel, so the side alone decides. With a null offset the default 1 is not flipped,
            // so the winding alone decides: d[2] > 0 with no offsets gives Orient1 at the start
            // and Orient3 at the end.
            if (d[2] < 0)
            {
                orientStr = istr == 1 ? REXTypeHookOrient.Orient3 : REXTypeHookOrient.Orient1;
                orientEnd = iend == 1 ? REXTypeHookOrient.Orient1 : REXTypeHookOrient.Orient3;
            }
            else
            {
                orientStr = istr == 1 ? REXTypeHookOrient.Orient1 : REXTypeHookOrient.Orient3;
                orientEnd = iend == 1 ? REXTypeHookOrient.Orient3 : REXTypeHookOrient.Orient1;
            }
        }
        /// <summary>
        /// Sets hook orientations from the chord between the first and last points. The chord is
        /// flattened by giving the first point the last point's z, normalised, rotated 90 degrees
        /// anticlockwise in XY, and compared with normal projected onto XY. The sign of Orient[2]
        /// then picks the pair, with the test reversed when the two directions differ; a zero
        /// Orient[2] gives Orient1 at the start and Orient3 at the end either way.
        /// </summary>
        private void CorrectedPt(double[] Pt, double[] normal, double[] Orient, ref REXTypeHookOrient orientStr, ref REXTypeHookOrient orientEnd)
        {
            int strPtFirst = 0;
            int endPtLast = Pt.Length / 3 - 1;

            double[] pt = { Pt[strPtFirst * 3], Pt[strPtFirst * 3 + 1], Pt[strPtFirst * 3 + 2] };
            double[] pt1 = { Pt[endPtLast * 3], Pt[endPtLast * 3 + 1], Pt[endPtLast * 3 + 2] };
            // Example: first point (0,0,0), last point (2,0,5) and normal (0,3,1) give the rotated
            // chord (0,1,0) and the projected normal (0,1,0), which match, so Orient[2] > 0 sets
            // the start to Orient3 and the end to Orient1.
            pt[2] = pt1[2];
            double[] vect_norm = REXGeometry.Subtract(pt1, pt);
            vect_norm = REXGeometry.GetUnitVector(vect_norm);
            vect_norm = REXGeometry.RotateXYAntiClockwise(vect_norm, Math.PI / 2.0);
            double[] norm = { normal[0], normal[1], 0 };
            norm = REXGeometry.GetUnitVector(norm);
            if (REXGeometry.PointsAreAlmostEqual(vect_norm, norm))
            {
                if (Orient[2] > 0)
                {
                    orientStr = REXTypeHookOrient.Orient3;
                    orientEnd = REXTypeHookOrient.Orient1;
                }
                else
                {
                    orientStr = REXTypeHookOrient.Orient1;
                    orientEnd = REXTypeHookOrient.Orient3;
                }
            }
            else
            {
                if (Orient[2] < 0)
                {
                    orientStr = REXTypeHookOrient.Orient3;
                    orientEnd = REXTypeHookOrient.Orient1;
                }
                else
                {
                    orientStr = REXTypeHookOrient.Orient1;
                    orientEnd = REXTypeHookOrient.Orient3;
                }
            }
        }
        /// <summary>
        /// Builds a bar name from the saved design settings. The first family named "rebar" is
        /// searched for the current culture's language, then for "default" when that gives an empty
        /// string. Returns an empty string when the settings fail to load or nothing matches;
        /// trailing white space is removed.
        /// </summary>
        private string GetNameRebar(double diam, string Steel)
        {
            string str = "";
            Extension ext = (Extension)this.ThisExtension;
            DesignSettings dSettings = new DesignSettings(ext);

            if (dSettings.LoadSettings())
            {
                List<DesignFamilly> DesignFamilly = dSettings.Families.Families;
                for (int i = 0; i < DesignFamilly.Count; i++)
                {
                    if (DesignFamilly[i].Name == "rebar")
                    {
                        List<DesignLanguage> desLang = DesignFamilly[i].Languages;
                        str = GetNameRebar(diam, Steel, desLang, ext.ThisApplication.Context2.Control.CultureInfoName);
                        if (str == "")
                        {
                            str = GetNameRebar(diam, Steel, desLang, "default");
                        }
                        break;
                    }
                }
            }
            return str.TrimEnd(null);
        }
        /// <summary>
        /// Uses the first language whose Name equals CultureInfoName, turns the diameter into the
        /// number for the active unit system, and fills the matching template. Returns an empty
        /// string when no language matches.
        /// </summary>
        private string GetNameRebar(double diam, string Steel, List<DesignLanguage> dl, string CultureInfoName)
        {
            string str = "";
            for (int i = 0; i < dl.Count; i++)
            {
                if (dl[i].Name == CultureInfoName)
                {
                    DesignDescription desDecrip = dl[i].Description;
                    if (this.m_bImperialDiam)
                    {
                        // The imperial number is the diameter times 8/0.0254, rounded. Example:
                        // 0.01905 gives 6, which is written as "#6".
                        diam *= 8.0 / 0.0254;
                        str = desDecrip.Imperial;
                        diam = (int)Math.Round(diam);
                        str = GetNameRebar(str, diam, Steel, "#");
                    }
                    else
                    {
                        // Metric names use the diameter in millimetres, rounded and with no
                        // prefix, so 0.016 gives 16.
                        diam *= 1000;
                        str = desDecrip.Metric;
                        diam = (int)Math.Round(diam);
                        str = GetNameRebar(str, diam, Steel, "");
                    }
                    break;
                }
            }
            return str;
        }
        /// <summary>
        /// Expands a template: "%d" becomes codeBar followed by the diameter, and "%s" becomes
        /// Steel. A "%" before any other character is dropped and that character is kept. Example:
        /// "%d %s" with diameter 16, steel S1 and prefix "#" gives "#16 S1". A template ending in a
        /// lone "%" makes the next Substring throw ArgumentOutOfRangeException.
        /// </summary>
        private string GetNameRebar(string str, double diam, string Steel, string codeBar)
        {
            string strRes = "";
            for (int i = 0; i < str.Length; i++)
            {
                string s_ = str.Substring(i, 1);
                if (s_ == "%")
                {
                    i++;
                    s_ = str.Substring(i, 1);
                    if (s_ == "d")
                    {
                        s_ = codeBar + diam.ToString();
                    }
                    if (s_ == "s")
                    {
                        s_ = Steel;
                    }
                }
                strRes += s_;
            }
            return strRes;
        }
        /// <summary>
        /// Returns the Name of the first family bar whose diameter is within EpsilonRadian of diam
        /// and that has a parameter whose material is named Steel; otherwise it returns an empty
        /// string.
        /// </summary>
        private string GetNameRebarCG(double diam, string Steel)
        {
            foreach (REXBar rebar in m_REXRebarMng.REXFamilyBars)
            {
                if (Math.Abs(rebar.Diameter - diam) < REXGeometry.EpsilonRadian)
                {
                    foreach (REXBarParam param in rebar.CollectionParameter)
                    {
                        if (param.Material.Name == Steel)
                        {
                            return rebar.Name;
                        }
                    }
                }
            }
            return "";
        }
    }
}
