/*
 * Turns a beam's parametric and arbitrary reinforcement into rebar definitions and sends them to
 * the rebar manager m_REXRebarMng, then draws the mounting parts. Every bar or stirrup is first
 * moved by one transform built from the section contour and support width, and is then converted
 * to 3D. Each element is built one of two ways, chosen per element by UsingContentGenerator: from
 * content-generator bars and hooks, or from Revit RebarBarType and RebarHookType objects taken
 * from SteelPar. Groups run in a fixed order and each reports its own error text. The
 * GetHookOrient overloads turn signed hook codes into start and end hook orientations.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.REX.Framework;
using Galrivo.Common;
using REX.Common;
using REX.Common.Revit.Geometry;
using REX.Common.Revit.Concrete;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Structural.Concrete;

using REX.DReinfBeam.Resources.Strings;
using BrhRC = REX.Common.Revit.Concrete;

namespace REX.DReinfBeam
{
    ///////////////////////////////////////////////////////////////////////////////
    //параметрические данные отдельных позиций армирования
    ///////////////////////////////////////////////////////////////////////////////
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        //формирование конструктива
        private void GenerateReinforcement(RnfBeamReinforcement Reinf, RnfBeamSteelElemParam SteelPar, 
            GALRIVO_DB_Bar[] dbParm, Extension ext, bool GenerateArbitrary)
        {
            // The post-generate correction is reset to off on every call and is switched on only
            // when m_delRebarUSER holds at least one entry. The setting therefore never keeps its
            // value from an earlier generation.
            m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = false;
            if (m_delRebarUSER != null && m_delRebarUSER.Count > 0)
            {
                m_REXRebarMng.GetRvtFamilyConverter().Settings.RebarPostGenerateCorrection = true;
            }

            //нарисовать контур сечения как регион, чтобы вычислить геометрию сечения для элемента, поэтому нужно вызвать метод REXElement()
            int idx = 0;
            // These locals are declared once and reused by every loop below. In each iteration
            // only one set is refreshed: rexBar, barParam, hook1 and hook2 in content-generator
            // mode, or rebarType, hookStart and hookEnd otherwise. The other set keeps whatever
            // the last iteration that used it left there.
            RebarBarType rebarType = null;
            RebarHookType hookStart = null;
            RebarHookType hookEnd = null;
            // These starting orientations are the same defaults GetHookOrient assigns. Every loop
            // overwrites them through GetHookOrient before they are passed on.
            REXTypeHookOrient orientStart = REXTypeHookOrient.Orient1;
            REXTypeHookOrient orientEnd = REXTypeHookOrient.Orient3;
            double[] pt;
            double[] pt1;
            REXBar rexBar = null;
            REXBarParam barParam = null;
            REXHook hook1 = null;
            REXHook hook2 = null;

            // REXElement has to run before SectionParam, so that the section parameters read on
            // the next line come from the computed section geometry.
            m_REXSectMng.REXElement();
            ParamSection prm = m_REXSectMng.SectionParam(REXSectionTypeCut.GraphicCenter);
            // Frame is the bounding box of the section contour at the graphic centre. Only
            // Frame[0] and Frame[3] are used, and only when the source program is RST.
            double[] Frame = REXGeometry.GetBoundaryBox(prm.dblContour);
            // This single transform is applied to every stirrup and bar in this method, parametric
            // and arbitrary alike. It runs before any OnConvertCoor call, so changing it shifts
            // all the generated reinforcement together.
            TransformDbl trf = new TransformDbl();
            if (ext.Data.SourceProgram == eSourceProgram.RST)
            {
                // For RST the first coordinate is the midpoint of Frame[0] and Frame[3]. The third
                // is half the original first support width minus the X of the section face origin.
                // Example: Frame[0] = -0.15, Frame[3] = 0.15, support width 0.4 and face origin X
                // 0.05 give the origin (0.0, 0.0, 0.15).
                trf.Origin = new double[] { 0.5 * (Frame[0] + Frame[3]), 0.0, 0.5 * m_originalFirstSupWidth - prm.transformFace.Origin.X };
            }
            else
            {
                // Other source programs keep the first coordinate at zero and use the same
                // third-coordinate rule as the RST case.
                trf.Origin = new double[] { 0.0, 0.0, 0.5 * m_originalFirstSupWidth - prm.transformFace.Origin.X };
            }
            try
            {
                // SetCountProgress stores the number of reinforcement positions in the
                // m_numberReinf field. The progress setup below reads that value.
                m_numberReinf = SetCountProgress(Reinf);
                // PRnf and aRnf are read separately. Parametric groups run only when PRnf.Exist is
                // true. Arbitrary groups run only when GenerateArbitrary is set and aRnf.Exist is
                // true, whatever the parametric data holds.
                Data.ParametricReinf PRnf = ext.Data.ParamRnf;
                Data.ArbitraryReinf aRnf = ext.Data.ArbitRnf;
                bool result;
                // The progress bar is shown only when m_flagProgressRevit is set. The rebar
                // manager is told to advance it through ProgressBarVisit.
                if (m_flagProgressRevit)
                {
                    m_REXRebarMng.ProgressBarVisit = true;
                    // The step count is positions times sections. Example: 12 positions in a
                    // manager holding 3 sections give 36 steps, and the same number goes to both
                    // Show and Steps.
                    int prSteps = m_numberReinf * m_REXSectMng.Count;
                    ext.System.SystemBase.Tools.Prograss.Show(prSteps);
                    ext.System.SystemBase.Tools.Prograss.Header = Texts.ProgressHeader;
                    ext.System.SystemBase.Tools.Prograss.Text = Texts.ProgressGenerated;
                    ext.System.SystemBase.Tools.Prograss.Steps = prSteps;
                }
                result = false;
                if (PRnf.Exist)
                {
                    // Stirrups without distribution start with result true only when the list is
                    // non-empty, so an empty stirrup list raises ErrorStirrupGener. After that,
                    // only a failed zone draw sets result to false. The DefineStirrup calls
                    // themselves are not checked.
                    result = (PRnf.Stirrups.Count != 0);
                    //стержни ярма без распределения
                    for (int i = 0; i < PRnf.Stirrups.Count; i++)
                    {
                        // GetStirrup supplies the RnfStirrup whose normal, points and hooks are
                        // transformed and converted in place below.
                        AREXRnfShapeStirrup shpStir = PRnf.Stirrups[i];
                        RnfStirrup stir = shpStir.GetStirrup();
                        stir.Transform(trf);

                        if (ext.Data.UsingContentGenerator)
                        {
                            // The content-generator bar is looked up by a name built from diameter
                            // and steel grade. If no bar is found, continue skips this stirrup
                            // together with all of its distribution zones, and nothing else marks
                            // the group as failed.
                            rexBar = GetRexRebarCG(GetNameRebarCG(stir.dblDiam, stir.strSteel), stir.strSteel, out barParam);
                            if (rexBar == null)
                            {
                                continue;
                            }
                            hook1 = GetRexHookCG(stir.intHookStart);
                            hook2 = GetRexHookCG(stir.intHookEnd);
                        }
                        else
                        {
                            // In Revit-type mode the bar and hook types come from the SteelPar
                            // element at intMaterialIdx. The as-casts give null for an object of
                            // another type, and that null is passed on as it is.
                            rebarType = SteelPar.Elem[stir.intMaterialIdx].RebarObj as RebarBarType;
                            hookStart = SteelPar.Elem[stir.intMaterialIdx].HookObjStart as RebarHookType;
                            hookEnd = SteelPar.Elem[stir.intMaterialIdx].HookObjEnd as RebarHookType;
                        }

                        //получить нормаль
                        pt = stir.dblNormal;
                        //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                        OnConvertCoor(ref pt);

                        // The point conversion overload depends on the mode: with the
                        // content-generator bar, or with the Revit bar type and the StirrupTie
                        // style. The normal was already converted above without a bar.
                        if (ext.Data.UsingContentGenerator)
                        {
                            OnConvertCoor(ref stir.dblPoints, rexBar);
                        }
                        else
                        {
                            OnConvertCoor(ref stir.dblPoints, rebarType, RebarStyle.StirrupTie);
                        }

                        //определить ориентацию крюков
                        GetHookOrient(stir, out orientStart, out orientEnd);
                        //сформировать хомут
                        if (Reinf.StirType == RnfStirType.SEISMIC)
                        {
                            // Seismic stirrups pass their converted points through GetPointStirrCG
                            // or GetPointStirr before DefineStirrup. Ordinary stirrups pass the
                            // points directly.
                            if (ext.Data.UsingContentGenerator)
                            {
                                // DefineStirrupCG returns an index in idx. The zone draws below
                                // use it to refer back to this stirrup definition, so the zones
                                // must be drawn before the next stirrup overwrites idx.
                                idx = m_REXRebarMng.DefineStirrupCG(GetPointStirrCG(stir.dblPoints, rexBar), pt, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpStir.ShapeCode);
                            }
                            else
                            {
                                idx = m_REXRebarMng.DefineStirrup(GetPointStirr(stir.dblPoints, rebarType), pt, rebarType, hookStart, hookEnd, orientStart, orientEnd);
                            }
                        }
                        else
                        {
                            if (ext.Data.UsingContentGenerator)
                            {
                                // For a non-seismic stirrup in content-generator mode the
                                // converted normal pt is passed twice: as the normal and as the
                                // extra direction argument. The Revit-type call below takes no
                                // extra direction.
                                idx = m_REXRebarMng.DefineStirrupCG(stir.dblPoints, pt, rexBar, hook1, hook2, orientStart, orientEnd, barParam, pt, shpStir.ShapeCode);
                            }
                            else
                            {
                                idx = m_REXRebarMng.DefineStirrup(stir.dblPoints, pt, rebarType, hookStart, hookEnd, orientStart, orientEnd);
                            }
                        }
                        // StirZones runs parallel to Stirrups by index i. A stirrup without a zone
                        // entry, or whose entry is null, is defined but not distributed, and it
                        // does not count as a failure.
                        if (PRnf.StirZones != null && PRnf.StirZones.Count > i && PRnf.StirZones[i] != null)
                        {
                            foreach (AREXRnfDistZone distZone in PRnf.StirZones[i])
                            {
                                if (distZone != null)
                                {
                                    RnfDistZone[] zones = distZone.GetZonesArray();
                                    if (zones != null)
                                    {
                                        foreach (RnfDistZone zone in zones)
                                        {
                                            // Zones with intElemNum of zero or less are skipped
                                            // without drawing and without changing result.
                                            if (zone.intElemNum > 0)
                                            {
                                                if (ext.Data.UsingContentGenerator)
                                                {
                                                    // One failed zone draw sets result to false for the
                                                    // whole group, but the loop still goes on with the
                                                    // remaining zones and stirrups.
                                                    if (!m_REXRebarMng.DrawZoneStirrCG(idx, zone.dblStartPos, zone.dblSpacing, zone.intElemNum))
                                                    {
                                                        result = false;
                                                    }
                                                }
                                                else if (!m_REXRebarMng.DrawZoneStirr(idx, zone.dblStartPos, zone.dblSpacing, zone.intElemNum))
                                                {
                                                    result = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // At most one error message is raised per group, after all its stirrups have
                    // been handled.
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorStirrupGener, REXErrorLevel.Error);
                    }

                    //стержни ярма с распределением
                    result = true;
                    // The shear stirrup group starts from result = true, so an empty ShrStirrups
                    // list raises no error. This differs from the first stirrup group.
                    for (int i = 0; i < PRnf.ShrStirrups.Count; i++)
                    {
                        AREXRnfShapeStirrup shpStir = PRnf.ShrStirrups[i];
                        RnfStirrup stir = shpStir.GetStirrup();
                        stir.Transform(trf);

                        if (ext.Data.UsingContentGenerator)
                        {
                            rexBar = GetRexRebarCG(GetNameRebarCG(stir.dblDiam, stir.strSteel), stir.strSteel, out barParam);
                            if (rexBar == null)
                            {
                                continue;
                            }
                            hook1 = GetRexHookCG(stir.intHookStart);
                            hook2 = GetRexHookCG(stir.intHookEnd);
                        }
                        else
                        {
                            rebarType = SteelPar.Elem[stir.intMaterialIdx].RebarObj as RebarBarType;
                            hookStart = SteelPar.Elem[stir.intMaterialIdx].HookObjStart as RebarHookType;
                            hookEnd = SteelPar.Elem[stir.intMaterialIdx].HookObjEnd as RebarHookType;
                        }

                        //получить нормаль
                        pt = stir.dblNormal;
                        //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                        OnConvertCoor(ref pt);
                        // pt1 is a fixed direction along the first axis. It is passed as the extra
                        // direction argument to both DefineStirrupCG and DefineStirrup for every
                        // stirrup in this group.
                        pt1 = new double[] { 1.0, 0.0, 0.0 };

                        if (ext.Data.UsingContentGenerator)
                        {
                            // In content-generator mode these points are converted with the
                            // overload that takes no bar, unlike the first stirrup loop, which
                            // passes rexBar.
                            OnConvertCoor(ref stir.dblPoints);
                        }
                        else
                        {
                            OnConvertCoor(ref stir.dblPoints, rebarType, RebarStyle.StirrupTie);
                        }

                        //определить ориентацию крюков
                        GetHookOrient(stir, out orientStart, out orientEnd);

                        //сформировать хомут
                        if (ext.Data.UsingContentGenerator)
                        {
                            // idx is the link between this definition and the ShrStirZones entries
                            // drawn just below.
                            idx = m_REXRebarMng.DefineStirrupCG(stir.dblPoints, pt, rexBar, hook1, hook2, orientStart, orientEnd, barParam, pt1, shpStir.ShapeCode);
                        }
                        else
                        {
                            idx = m_REXRebarMng.DefineStirrup(stir.dblPoints, pt, rebarType, hookStart, hookEnd, orientStart, orientEnd, pt1);
                        }

                        // ShrStirZones is indexed by the same i as ShrStirrups, with the same null
                        // and count guards as StirZones.
                        if (PRnf.ShrStirZones != null && PRnf.ShrStirZones.Count > i && PRnf.ShrStirZones[i] != null)
                        {
                            foreach (AREXRnfDistZone distZone in PRnf.ShrStirZones[i])
                            {
                                if (distZone != null)
                                {
                                    RnfDistZone[] zones = distZone.GetZonesArray();
                                    if (zones != null)
                                    {
                                        foreach (RnfDistZone zone in zones)
                                        {
                                            // As in the first group, zones with no elements are
                                            // skipped.
                                            if (zone.intElemNum > 0)
                                            {
                                                if (ext.Data.UsingContentGenerator)
                                                {
                                                    if (!m_REXRebarMng.DrawZoneStirrCG(idx, zone.dblStartPos, zone.dblSpacing, zone.intElemNum))
                                                    {
                                                        result = false;
                                                    }
                                                }
                                                else if (!m_REXRebarMng.DrawZoneStirr(idx, zone.dblStartPos, zone.dblSpacing, zone.intElemNum))
                                                {
                                                    result = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Failures in the shear stirrup zones are reported under ErrorShrikeGener.
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorShrikeGener, REXErrorLevel.Error);
                    }

                    //верхн. стержни
                    result = (PRnf.UpBars.Count != 0);
                    // UpBars is a list of lists, so every UpBars[i][j] is handled. result starts
                    // false when there are no top bars at all, so an empty list raises
                    // ErrorBarsTopGener.
                    int iRnfCount = PRnf.UpBars.Count;
                    List<AREXRnfShapeBar> LstPRnfBars = new List<AREXRnfShapeBar>();
                    for (int i = 0; i < iRnfCount; i++)
                    {
                        for (int j = 0; j < PRnf.UpBars[i].Count; j++)
                        {
                            AREXRnfShapeBar shpBar = PRnf.UpBars[i][j];
                            // When SegmentCount is above 1, each entry of ShapeSegments is
                            // generated as its own bar, and the parent shape itself is not drawn.
                            bool isMultiBar = (shpBar.SegmentCount > 1);  // "Мульти стержень" -- группа стержней являющихся частями одного реального стержня
                            // LstPRnfBars is cleared for every shape bar because the list is
                            // reused across shapes and, further down, by the bottom bar loop as
                            // well.
                            LstPRnfBars.Clear();
                            if (isMultiBar)
                            {
                                foreach (AREXRnfShapeBar item in shpBar.ShapeSegments)
                                {
                                    LstPRnfBars.Add(item);
                                }
                            }
                            else
                            {
                                LstPRnfBars.Add(shpBar);
                            }
                            for (int j2 = 0; j2 < LstPRnfBars.Count; j2++)
                            {
                                // shpBar is reassigned to the current segment, so the ShapeCode
                                // passed to the draw call comes from the segment and not from the
                                // parent shape.
                                shpBar = LstPRnfBars[j2];
                                RnfBar bar = shpBar.GetBar();
                                bar.Transform(trf);

                                if (ext.Data.UsingContentGenerator)
                                {
                                    rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                                    if (rexBar == null)
                                    {
                                        // This continue skips only the current segment. The other
                                        // segments of the same multi-bar are still drawn.
                                        continue;
                                    }
                                    // A hook is created only for a positive hook code. Zero or a
                                    // negative code leaves the hook null. GetHookOrient below
                                    // still reads the sign of the same codes to choose
                                    // orientation.
                                    if (bar.intHookStart > 0)
                                    {
                                        hook1 = GetRexHookCG(bar.intHookStart);
                                    }
                                    else
                                    {
                                        hook1 = null;
                                    }
                                    if (bar.intHookEnd > 0)
                                    {
                                        hook2 = GetRexHookCG(bar.intHookEnd);
                                    }
                                    else
                                    {
                                        hook2 = null;
                                    }

                                }
                                else
                                {
                                    // Same rule in Revit-type mode: a hook type is read from
                                    // SteelPar only when the code is positive, and otherwise it is
                                    // set to null.
                                    rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                                    if (bar.intHookStart > 0)
                                    {
                                        hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                                    }
                                    else
                                    {
                                        hookStart = null;
                                    }
                                    if (bar.intHookEnd > 0)
                                    {
                                        hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                                    }
                                    else
                                    {
                                        hookEnd = null;
                                    }
                                }
                                //получить нормаль
                                pt = bar.dblNormal;
                                //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                                OnConvertCoor(ref bar.dblNormal);
                                // Top and bottom bars use the Standard rebar style in Revit-type
                                // mode, while the stirrup loops use StirrupTie.
                                if (ext.Data.UsingContentGenerator)
                                {
                                    OnConvertCoor(ref bar.dblPoints, rexBar);
                                }
                                else
                                {
                                    OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                                }
                                //определить ориентацию крюков
                                GetHookOrient(bar, out orientStart, out orientEnd);
                                //добавить верхний стержень
                                if (ext.Data.UsingContentGenerator)
                                {
                                    // pt was taken from bar.dblNormal before the normal was
                                    // converted, and it is the value handed to the draw call here.
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, pt, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode))
                                    {
                                        result = false;
                                    }
                                }
                                else
                                if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, pt, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    // ErrorBarsTopGener is raised if the list was empty or if any top bar segment
                    // failed to draw.
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorBarsTopGener, REXErrorLevel.Error);
                    }

                    //нижн. стержни
                    result = (PRnf.DownBars.Count!=0);
                    // The bottom bar loop repeats the top bar loop exactly: nested lists,
                    // multi-bar expansion and positive-only hooks. An empty DownBars list raises
                    // ErrorBarsBotGener.
                    iRnfCount = PRnf.DownBars.Count;
                    for (int i = 0; i < iRnfCount; i++)
                    {
                        for (int j = 0; j < PRnf.DownBars[i].Count; j++)
                        {
                            AREXRnfShapeBar shpBar = PRnf.DownBars[i][j];
                            bool isMultiBar = (shpBar.SegmentCount > 1);  // "Мульти стержень" -- группа стержней являющихся частями одного реального стержня
                            // This is the same list used for the top bars, cleared again here.
                            LstPRnfBars.Clear();
                            if (isMultiBar)
                            {
                                foreach (AREXRnfShapeBar item in shpBar.ShapeSegments)
                                {
                                    LstPRnfBars.Add(item);
                                }
                            }
                            else
                            {
                                LstPRnfBars.Add(shpBar);
                            }
                            for (int j2 = 0; j2 < LstPRnfBars.Count; j2++)
                            {
                                shpBar = LstPRnfBars[j2];
                                RnfBar bar = shpBar.GetBar();
                                bar.Transform(trf);

                                if (ext.Data.UsingContentGenerator)
                                {
                                    rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                                    if (rexBar == null)
                                    {
                                        // A missing content-generator bar skips only this segment
                                        // of the bottom bar.
                                        continue;
                                    }
                                    if (bar.intHookStart > 0)
                                    {
                                        hook1 = GetRexHookCG(bar.intHookStart);
                                    }
                                    else
                                    {
                                        hook1 = null;
                                    }
                                    if (bar.intHookEnd > 0)
                                    {
                                        hook2 = GetRexHookCG(bar.intHookEnd);
                                    }
                                    else
                                    {
                                        hook2 = null;
                                    }

                                }
                                else
                                {
                                    rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                                    if (bar.intHookStart > 0)
                                    {
                                        hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                                    }
                                    else
                                    {
                                        hookStart = null;
                                    }
                                    if (bar.intHookEnd > 0)
                                    {
                                        hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                                    }
                                    else
                                    {
                                        hookEnd = null;
                                    }
                                }
                                //получить нормаль
                                pt = bar.dblNormal;
                                //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    OnConvertCoor(ref bar.dblPoints, rexBar);
                                }
                                else
                                {
                                    OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                                }
                                //определить ориентацию крюков
                                GetHookOrient(bar, out orientStart, out orientEnd);
                                //добавить нижний стержень
                                if (ext.Data.UsingContentGenerator)
                                {
                                    // A failed draw clears result, but the remaining bottom
                                    // segments are still processed.
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, pt, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode))
                                    {
                                        result = false;
                                    }
                                }
                                else
                                if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, pt, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    // This reports the bottom-bar result, which was collected over every segment
                    // of every DownBars entry.
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorBarsBotGener, REXErrorLevel.Error);
                    }
                    // result is reset to true, so an empty additional-top list raises no error.
                    result = true;

                    //доп стержни верхн
                    if (PRnf.AddUpBars.Count > 0)
                    {
                        // Additional top bars are not expanded into segments. Each AddUpBars[i][j]
                        // is drawn as one bar.
                        for (int i = 0; i < PRnf.AddUpBars.Count; i++)
                        {
                            for (int j = 0; j < PRnf.AddUpBars[i].Count; j++)
                            {
                                AREXRnfShapeBar shpBar = PRnf.AddUpBars[i][j];
                                RnfBar bar = shpBar.GetBar();
                                bar.Transform(trf);

                                if (ext.Data.UsingContentGenerator)
                                {
                                    rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                                    if (rexBar == null)
                                    {
                                        continue;
                                    }
                                    // Unlike the main top and bottom bars, hooks here are
                                    // requested for every code, with no check for a positive
                                    // value. Whatever GetRexHookCG returns for zero or negative
                                    // codes is passed on.
                                    hook1 = GetRexHookCG(bar.intHookStart);
                                    hook2 = GetRexHookCG(bar.intHookEnd);
                                }
                                else
                                {
                                    rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                                    // In Revit-type mode both hook types are always read from
                                    // SteelPar, whatever the bar's hook codes are.
                                    hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                                    hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                                }
                                //получить нормаль
                                pt = bar.dblNormal;
                                //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    OnConvertCoor(ref bar.dblPoints, rexBar);
                                }
                                else
                                {
                                    OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                                }
                                //определить ориентацию крюков
                                GetHookOrient(bar, out orientStart, out orientEnd);
                                //добавить верхний стержень
                                if (ext.Data.UsingContentGenerator)
                                {
                                    // A draw failure here clears result, and that leads to
                                    // ErrorBarsAddTopGener below.
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, pt, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode))
                                    {
                                        result = false;
                                    }
                                }
                                else
                                if (!m_REXRebarMng.DrawSingleBars(bar.dblPoints, pt, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorBarsAddTopGener, REXErrorLevel.Error);
                    }

                    // result is reset again so that additional bottom bars report only their own
                    // failures.
                    result = true;
                    //доп стержни нижн
                    if (PRnf.AddDownBars.Count > 0)
                    {
                        // Additional bottom bars follow the additional top bar rules: one bar per
                        // entry and unconditional hook lookup.
                        for (int i = 0; i < PRnf.AddDownBars.Count; i++)
                        {
                            for (int j = 0; j < PRnf.AddDownBars[i].Count; j++)
                            {
                                AREXRnfShapeBar shpBar = PRnf.AddDownBars[i][j];
                                RnfBar bar = shpBar.GetBar();
                                bar.Transform(trf);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                                    if (rexBar == null)
                                    {
                                        continue;
                                    }
                                    hook1 = GetRexHookCG(bar.intHookStart);
                                    hook2 = GetRexHookCG(bar.intHookEnd);
                                }
                                else
                                {
                                    rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                                    hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                                    hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                                }
                                //получить нормаль
                                pt = bar.dblNormal;
                                //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                                OnConvertCoor(ref bar.dblNormal);
                                if (ext.Data.UsingContentGenerator)
                                {
                                    OnConvertCoor(ref bar.dblPoints, rexBar);
                                }
                                else
                                {
                                    OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                                }
                                //определить ориентацию крюков
                                GetHookOrient(bar, out orientStart, out orientEnd);
                                //добавить нижний стержень
                                if (ext.Data.UsingContentGenerator)
                                {
                                    // A failed draw here clears result, and ErrorBarsAddBotGener
                                    // is then raised below.
                                    if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, pt, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode))
                                    {
                                        result = false;
                                    }
                                }
                                else
                                if(!m_REXRebarMng.DrawSingleBars(bar.dblPoints, pt, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd))
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorBarsAddBotGener, REXErrorLevel.Error);
                    }
                    // The mounting bar loop that follows does not update result and raises no
                    // error message of its own.
                    result = true;

                    //монтажные стержни
                    for (int i = 0; i < PRnf.ShrBars.Count; i++)
                    {
                        // ShrBars is a flat list, so each entry is a single shape bar without
                        // segments.
                        AREXRnfShapeBar shpBar = PRnf.ShrBars[i];
                        RnfBar bar = shpBar.GetBar();
                        bar.Transform(trf);

                        if (ext.Data.UsingContentGenerator)
                        {
                            rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                            if (rexBar == null)
                            {
                                // A missing content-generator bar skips this mounting bar without
                                // any error message.
                                continue;
                            }
                            hook1 = GetRexHookCG(bar.intHookStart);
                            hook2 = GetRexHookCG(bar.intHookEnd);
                        }
                        else
                        {
                            rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                            hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                            hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                        }
                        //получить нормаль
                        pt = bar.dblNormal;
                        //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                        OnConvertCoor(ref bar.dblNormal);
                        if (ext.Data.UsingContentGenerator)
                        {
                            OnConvertCoor(ref bar.dblPoints, rexBar);
                        }
                        else
                        {
                            OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                        }
                        //определить ориентацию крюков
                        GetHookOrient(bar, out orientStart, out orientEnd);
                        //добавить монтажный стержень
                        if (ext.Data.UsingContentGenerator)
                        {
                            // The return value of the draw call is not read. Mounting bars pass
                            // bar.dblNormal after conversion, while the earlier bar groups pass
                            // pt.
                            m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, bar.dblNormal, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode);
                        }
                        else
                        m_REXRebarMng.DrawSingleBars(bar.dblPoints, bar.dblNormal, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd);
                    }
                }
                //дополнительные стержни, штучное задание
                if (GenerateArbitrary && aRnf.Exist)
                {
                    // Arbitrary bars run after the whole parametric block and use the same trf
                    // transform. They are generated only when the caller asks for them through
                    // GenerateArbitrary.
                    result = true;
                    //стержни без распределения
                    for (int i = 0; i < aRnf.Bars.Count; i++)
                    {
                        // Each arbitrary bar is drawn as one bar. Shape segments are not expanded
                        // here.
                        AREXRnfShapeBar shpBar = aRnf.Bars[i];
                        RnfBar bar = shpBar.GetBar();
                        bar.Transform(trf);
                        if (ext.Data.UsingContentGenerator)
                        {
                            rexBar = GetRexRebarCG(GetNameRebarCG(bar.dblDiam, bar.strSteel), bar.strSteel, out barParam);
                            if (rexBar == null)
                            {
                                // A bar with no matching content-generator bar is skipped and does
                                // not affect result.
                                continue;
                            }
                            hook1 = GetRexHookCG(bar.intHookStart);
                            hook2 = GetRexHookCG(bar.intHookEnd);
                        }
                        else
                        {
                            rebarType = SteelPar.Elem[bar.intMaterialIdx].RebarObj as RebarBarType;
                            hookStart = SteelPar.Elem[bar.intMaterialIdx].HookObjStart as RebarHookType;
                            hookEnd = SteelPar.Elem[bar.intMaterialIdx].HookObjEnd as RebarHookType;
                        }
                        //получить нормаль
                        pt = bar.dblNormal;
                        //пересчитать координаты доп. точек в 3d (pt дает только точки нормалей)
                        OnConvertCoor(ref bar.dblNormal);
                        if (ext.Data.UsingContentGenerator)
                        {
                            OnConvertCoor(ref bar.dblPoints, rexBar);
                        }
                        else
                        {
                            OnConvertCoor(ref bar.dblPoints, rebarType, RebarStyle.Standard);
                        }
                        //определить ориентацию крюков
                        GetHookOrient(bar, out orientStart, out orientEnd);
                        //добавить стержень
                        if (ext.Data.UsingContentGenerator)
                        {
                            // As with mounting bars, the converted bar.dblNormal is passed as the
                            // normal. A failure clears result.
                            if (!m_REXRebarMng.DrawSingleBarsCG(bar.dblPoints, bar.dblNormal, 0, rexBar, hook1, hook2, orientStart, orientEnd, barParam, shpBar.ShapeCode))
                            {
                                result = false;
                            }
                        }
                        else
                        if(!m_REXRebarMng.DrawSingleBars(bar.dblPoints, bar.dblNormal, 0, rebarType, hookStart, hookEnd, orientStart, orientEnd))
                        {
                            result = false;
                        }
                    }
                    // Arbitrary bar failures are reported with the same ErrorShrikeGener text as
                    // the parametric shear stirrups.
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorShrikeGener, REXErrorLevel.Error);
                    }

                    // result is reset so that arbitrary stirrups report only their own zone
                    // failures.
                    result = true;
                    
                    //стержни с распределением
                    for (int i = 0; i < aRnf.Stirrups.Count; i++)
                    {
                        // Arbitrary stirrups carry their own distribution direction, so they are
                        // not tied to the fixed direction pt1 used for parametric shear stirrups.
                        AREXRnfShapeStirrup shpStir = aRnf.Stirrups[i];
                        RnfStirrup stir = shpStir.GetStirrup();
                        stir.Transform(trf);

                        if (ext.Data.UsingContentGenerator)
                        {
                            rexBar = GetRexRebarCG(GetNameRebarCG(stir.dblDiam, stir.strSteel), stir.strSteel, out barParam);
                            if (rexBar == null)
                            {
                                // Skipping a stirrup here also skips its zones, because the zone
                                // lookup below happens inside the same iteration.
                                continue;
                            }
                            hook1 = GetRexHookCG(stir.intHookStart);
                            hook2 = GetRexHookCG(stir.intHookEnd);
                        }
                        else
                        {
                            rebarType = SteelPar.Elem[stir.intMaterialIdx].RebarObj as RebarBarType;
                            hookStart = SteelPar.Elem[stir.intMaterialIdx].HookObjStart as RebarHookType;
                            hookEnd = SteelPar.Elem[stir.intMaterialIdx].HookObjEnd as RebarHookType;
                        }
                        //пересчитать нормаль, точки и направление распределения в 3d и определить ориентацию крюков
                        OnConvertCoor(ref stir.dblNormal);
                        // Normal, points and distribution direction are all converted before
                        // GetHookOrient, so the comparison inside it works on 3D vectors.
                        OnConvertCoor(ref stir.dblPoints);
                        OnConvertCoor(ref stir.dblDistributionDir);
                        // This overload flips both hook orientations when the distribution
                        // direction differs from the stirrup normal.
                        GetHookOrient(stir, out orientStart, out orientEnd, stir.dblDistributionDir);
                        //добавить стержень в распределение
                        if (ext.Data.UsingContentGenerator)
                        {
                            // The converted distribution direction is passed as the extra
                            // direction argument. idx then refers to this stirrup in the zone
                            // draws that follow.
                            idx = m_REXRebarMng.DefineStirrupCG(stir.dblPoints, stir.dblNormal, rexBar, hook1, hook2, orientStart, orientEnd, barParam, stir.dblDistributionDir, shpStir.ShapeCode);
                        }
                        else
                        {
                            idx = m_REXRebarMng.DefineStirrup(stir.dblPoints, stir.dblNormal, rebarType, hookStart, hookEnd, orientStart, orientEnd, stir.dblDistributionDir);
                        }

                        // aRnf.StirZones is read at the same index i as aRnf.Stirrups, with no
                        // null or count check. Every zone is drawn, including zones whose
                        // intElemNum is zero or less.
                        RnfDistZone[] zonesArray = aRnf.StirZones[i].GetZonesArray();
                        foreach (RnfDistZone dz in zonesArray)
                        {
                            if (ext.Data.UsingContentGenerator)
                            {
                                // A failed zone draw clears result. ErrorStirrupGener is raised
                                // after the loop.
                                if (!m_REXRebarMng.DrawZoneStirrCG(idx, dz.dblStartPos, dz.dblSpacing, dz.intElemNum))
                                {
                                    result = false;
                                }
                            }
                            else
                            if (!m_REXRebarMng.DrawZoneStirr(idx, dz.dblStartPos, dz.dblSpacing, dz.intElemNum))
                            {
                                result = false;
                            }
                        }
                    }
                    if (!result)
                    {
                        ext.GenerateError(Texts.ErrorStirrupGener, REXErrorLevel.Error);
                    }
                }
            }
            catch (Exception exc)
            {
                // An exception in any group ends the remaining generation steps of this method and
                // is reported through ext.GenerateError. Progress and error flags raised before it
                // are left as they were.
                ext.GenerateError(exc.Message, REXErrorLevel.Error);
            }
        }

        //формирование монтажных изделий
        private void GenerateMountingParts(Extension ext)
        {
            // Draws every mounting part from the FormsMountParts list in order. An exception stops
            // the parts that follow and is reported as an error.
            try
            {
                List<MountingPart> mList = ext.Data.FormsMountParts.MountingPartList;
                for (int i = 0; i < mList.Count; i++)
                {
                    // Each part is handed to the mounting part manager on its own. Their return
                    // values are not collected.
                    m_REXMountPartMng.DrawMountingParts(mList[i]);
                }
            }
            catch (Exception exc)
            {
                ext.GenerateError(exc.Message, REXErrorLevel.Error);
            }
        }

        //получить ориентацию крюков
        private bool GetHookOrient(RnfBar bar, out REXTypeHookOrient oStart, out REXTypeHookOrient oEnd)
        {
            // Hook codes are signed. A negative code reverses that end's default orientation, and
            // a positive or zero code keeps it. The returned value is always true.
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;
            //если на стержне ориентированный в лево начальный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в право)
            if (bar.intHookStart < 0)
            {
                // Example: intHookStart = -2 and intHookEnd = 3 give Orient3 at both ends.
                oStart = REXTypeHookOrient.Orient3;
            }
            //если на стержне ориентированный в право конечный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в лево)
            if (bar.intHookEnd < 0)
            {
                // Example: intHookStart = 1 and intHookEnd = -1 give Orient1 at both ends.
                oEnd = REXTypeHookOrient.Orient1;
            }
            return true;
        }

        /// <summary>
        /// Same sign rule as the RnfBar overload, applied to a stirrup's hook codes. The return is
        /// always true.
        /// </summary>
        private bool GetHookOrient(RnfStirrup stir, out REXTypeHookOrient oStart, out REXTypeHookOrient oEnd)
        {
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;
            //если на стержне ориентированный в лево начальный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в право)
            if (stir.intHookStart < 0)
            {
                oStart = REXTypeHookOrient.Orient3;
            }
            //если на стержне ориентированный в право конечный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в лево)
            if (stir.intHookEnd < 0)
            {
                oEnd = REXTypeHookOrient.Orient1;
            }
            return true;
        }

        //получить ориентацию крюков
        private bool GetHookOrient(RnfStirrup stir, out REXTypeHookOrient oStart, out REXTypeHookOrient oEnd, double[] distDir)
        {
            // The sign rule runs first. The direction check below can then invert both results.
            oStart = REXTypeHookOrient.Orient1;
            oEnd = REXTypeHookOrient.Orient3;
            //если на стержне ориентированный в лево начальный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в право)
            if (stir.intHookStart < 0)
            {
                oStart = REXTypeHookOrient.Orient3;
            }
            //если на стержне ориентированный в право конечный крюк, то с этой стороны ориентация меняется на противоположную (Ориентированно в лево)
            if (stir.intHookEnd < 0)
            {
                oEnd = REXTypeHookOrient.Orient1;
            }

            // Both vectors are normalised, so their lengths do not matter. Normal (0, 0, 2) and
            // direction (0, 0, 5) both become (0, 0, 1), and no flip happens.
            double[] dblVecN = REXGeometry.GetUnitVector(stir.dblNormal);
            double[] dblVecD = REXGeometry.GetUnitVector(distDir);
            // The vectors count as different when any component differs by more than 0.001. An
            // opposite direction such as (0, 0, -1) against (0, 0, 1) also counts as different and
            // causes a flip.
            if (Math.Abs(dblVecN[0] - dblVecD[0]) > 0.001 || Math.Abs(dblVecN[1] - dblVecD[1]) > 0.001 || Math.Abs(dblVecN[2] - dblVecD[2]) > 0.001)
            {
                // Each end is swapped between Orient1 and Orient3. With default codes and
                // direction (0, 1, 0) against normal (0, 0, 1), the start becomes Orient3 and the
                // end becomes Orient1.
                if (oStart == REXTypeHookOrient.Orient3)
                {
                    oStart = REXTypeHookOrient.Orient1;
                }
                else
                {
                    oStart = REXTypeHookOrient.Orient3;
                }
                if (oEnd == REXTypeHookOrient.Orient3)
                {
                    oEnd = REXTypeHookOrient.Orient1;
                }
                else
                {
                    oEnd = REXTypeHookOrient.Orient3;
                }
            }
            // Callers ignore this value. The result is carried only by the out parameters.
            return true;
        }
    }
}
