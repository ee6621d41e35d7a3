/*
 * Turns a beam's computed reinforcement into shape-analysed bars, stirrups and distribution zones
 * for the Revit side. GetMaterialDataCG finds or appends a steel description that matches a bar's
 * diameter, bend diameters, hook angles and steel name, and keeps SteelPar.Elem and the database
 * bar array in step by index. SetParamDataBase fills a GALRIVO_DB_Bar record from a Revit bar
 * type, and SetParamDataBaseCG fills one from a content-generator family. GetParametricShapes
 * walks each reinforcement group, resolves family types through the material index stored on the
 * bars, runs them through a shape reader and appends the results to data.ParamRnf.
 * GetArbitraryShapes does the same for the freely drawn bars and stirrups already held in
 * data.ArbitRnf. Each bar's intMaterialIdx must point into SteelPar.Elem before the shape methods
 * run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Autodesk.Common;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ARevitExceptions;
using Galrivo.Common;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Structural.Concrete;
using REX.Common.Structural.Material;
using REX.Common.Database;
using REX.Common.Reinforcement;
using REX.Common.Constants;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Concrete.OverideDefaults;
using REX.Common.Revit.Reinforcement;
using REX.Common.Revit.Reinforcement.ScheduleCounter;
using REX.Common.Revit.Structural.Concrete;
using REX.DReinfBeam.Forms;
using REX.DReinfBeam.Properties;

using REX.ContentGenerator;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;

namespace REX.DReinfBeam
{
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        #region MarketFare

        /// <summary>
        /// Returns an index that is valid in both SteelPar.Elem and dbParm, because the two arrays
        /// grow together. A search finds an existing match, or the method appends one entry to each
        /// array. Example: with 3 entries and no match, both arrays become length 4, entries 0 to 2
        /// are copied, and the new description is written and returned at index 3.
        /// </summary>
        private int GetMaterialDataCG(ref RnfBeamSteelElemParam SteelPar,
                                            ref GALRIVO_DB_Bar[] dbParm,
                                            bool IsStirrup,
                                            REXBar RebarObj,
                                            REXBarParam Param,
                                            REXHook HookObjStart,
                                            REXHook HookObjEnd)
        {
            double dblDimAttrib = RebarObj.Diameter;
            double dblBendDiamAttrib, dblHookBendDiamAttrib;
            // Stirrups use the stirrup bend and hook diameters and other bars use the standard
            // ones. The same bar size can therefore produce two separate entries, one for each
            // role.
            if (!IsStirrup)
            {
                dblBendDiamAttrib = Param.BendDiameter;
                dblHookBendDiamAttrib = Param.BendHookDiameter;
            }
            else
            {
                dblBendDiamAttrib = Param.BendStirrupDiameter;
                dblHookBendDiamAttrib = Param.BendStirrupHookDiameter;
            }
            int intHookStartAngle = 0;
            if (HookObjStart != null)
            {
                // Converts the hook angle from radians to whole degrees, so π/2 becomes 90. A
                // missing hook leaves the angle at 0, and that 0 then takes part in the match.
                intHookStartAngle = (int)Math.Round(HookObjStart.Angle * 180.0 / Math.PI);
            }
            int intHookEndAngle = 0;
            if (HookObjEnd != null)
            {
                intHookEndAngle = (int)Math.Round(HookObjEnd.Angle * 180.0 / Math.PI);
            }

            int intMaterialIdx = -1;
            // A null Elem array means there is nothing to match, so control goes straight to
            // appending the first description.
            if (SteelPar.Elem is not null)
            {
                for (int i = 0; i < SteelPar.Elem.Length; i++)
                {
                    // All six properties must agree: the five numeric values within
                    // REXGeometry.EpsilonRadian and the steel name exactly. The loop returns the
                    // first matching index, so duplicates resolve to the earliest entry.
                    if (Math.Abs(SteelPar.Elem[i].dblDiam - dblDimAttrib) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].dblBendDiam - dblBendDiamAttrib) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].dblHookBendDiam - dblHookBendDiamAttrib) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].intHookStart - intHookStartAngle) < REXGeometry.EpsilonRadian
                        && Math.Abs(SteelPar.Elem[i].intHookEnd - intHookEndAngle) < REXGeometry.EpsilonRadian
                        && SteelPar.Elem[i].strSteel == Param.Material.Name)
                    {
                        return i;
                    }
                }
            }

            //build up a new steel description
            if (intMaterialIdx == -1)
            {
                // The new index equals the old length. A null dbParm gives 0, so the first
                // description lands at index 0.
                intMaterialIdx = dbParm is not null ? dbParm.Length : 0;

                // Both arrays are rebuilt one element larger and the old entries are copied in
                // order. This keeps the indexes already stored on bars valid.
                GALRIVO_DB_Bar[] tempdbParm = new GALRIVO_DB_Bar[intMaterialIdx + 1];
                RnfSteelElem[] tempElem = new RnfSteelElem[intMaterialIdx + 1];
                // The copy is bounded by dbParm's length and also reads SteelPar.Elem with that
                // same range, so the two arrays are expected to be the same length on entry.
                for (int i = 0; i < intMaterialIdx; i++)
                {
                    tempdbParm[i] = dbParm[i];
                    tempElem[i] = SteelPar.Elem[i];
                }

                tempElem[intMaterialIdx].dblDiam = dblDimAttrib;
                tempElem[intMaterialIdx].dblBendDiam = dblBendDiamAttrib;
                tempElem[intMaterialIdx].dblHookBendDiam = dblHookBendDiamAttrib;
                tempElem[intMaterialIdx].strSteel = Param.Material.Name;
                tempElem[intMaterialIdx].HookObjStart = HookObjStart;
                tempElem[intMaterialIdx].HookObjEnd = HookObjEnd;
                tempElem[intMaterialIdx].RebarObj = RebarObj;
                tempElem[intMaterialIdx].intHookStart = intHookStartAngle;
                tempElem[intMaterialIdx].intHookEnd = intHookEndAngle;
                // Hook lengths are looked up only for hooks that exist. The lookup passes the
                // angle in radians together with the bar name, steel name and stirrup flag.
                if (HookObjStart != null)
                {
                    tempElem[intMaterialIdx].dblHookStartLen = m_REXRebarMng.GetHookLengthCG(HookObjStart.Angle, RebarObj.Name, Param.Material.Name, IsStirrup);
                }
                if (HookObjEnd != null)
                {
                    tempElem[intMaterialIdx].dblHookEndLen = m_REXRebarMng.GetHookLengthCG(HookObjEnd.Angle, RebarObj.Name, Param.Material.Name, IsStirrup);
                }

                // The database record for the new index comes from the content-generator family,
                // not from the Revit bar type.
                SetParamDataBaseCG(ref tempdbParm[intMaterialIdx], RebarObj, Param);

                // Assigning the rebuilt arrays back through the ref parameters is what lets the
                // caller see the grown arrays and the returned index.
                dbParm = tempdbParm;
                SteelPar.Elem = tempElem;
            }
            return intMaterialIdx;
        }

        /// <summary>
        /// Fills a database bar record from a Revit bar type and hook type. If the rebar manager
        /// reports a diameter of 0, the record is left exactly as it came in.
        /// </summary>
        private void SetParamDataBase(ref GALRIVO_DB_Bar dbParm,
                                            string Steel,
                                            RebarStyle StyleBar,
                                            RebarBarType RebarObj,
                                            RebarHookType HookObj)
        {
            double dblDiam = m_REXRebarMng.GetDiameter(RebarObj);
            if (dblDiam != 0.0)
            {
                REXMaterialSteel Material = ((REXRebar)m_REXRebarMng).REXMaterial(RebarObj);
                dbParm.Diameter = ConvertToGALRIVO(dblDiam, "UC_SectionDiam");
                // Bend diameters are converted with the UC_Coeff key, while the bar diameter uses
                // UC_SectionDiam.
                dbParm.BarBendFormerDiam = ConvertToGALRIVO(m_REXRebarMng.GetBendDiameter(RebarObj, StyleBar), "UC_Coeff");
                // In this path the stirrup bend diameter is a copy of the standard bar bend
                // diameter. SetParamDataBaseCG reads the two separately.
                dbParm.StirrupBendFormerDiam = dbParm.BarBendFormerDiam;
                // Standard bars hook on the type's own hook bend diameter; stirrups and ties hook on
                // their bend diameter read above, which a type without the parameter also keeps.
                Parameter HookBend = RebarObj.get_Parameter(BuiltInParameter.REBAR_STANDARD_HOOK_BEND_DIAMETER);
                dbParm.HookBendFormerDiam = StyleBar == RebarStyle.StirrupTie || HookBend == null ? dbParm.BarBendFormerDiam : ConvertToGALRIVO(REXUtilities.REXUnitDiam(ThisContext, HookBend.AsDouble()), "UC_Coeff");
                dbParm.Steel = Steel;
                // Cross-section area is πd²/4. For d = 0.02 this gives about 3.1416e-4.
                double Area = (Math.PI * dblDiam * dblDiam) / 4.0;
                dbParm.Mass = (Material != null) ? Material.UnitWeight : 0.0; //kg/m.m2
                // Unit weight times area gives mass per length. For example, 7850 × 3.1416e-4 ≈
                // 2.47 before conversion, and a missing material yields 0.
                dbParm.Mass = ConvertToGALRIVO(dbParm.Mass * Area, "UC_ForceDistLen"); //dbParm.Mass is kg -> COGO unit
                // Each hook length is computed by its own helper from the bar type, hook type,
                // diameter and rebar style.
                dbParm.BarHookLen90 = SetAngle90Len(RebarObj, HookObj, dblDiam, StyleBar);
                dbParm.BarHookLen180 = SetAngle180Len(RebarObj, HookObj, dblDiam, StyleBar);
                dbParm.BarHookLen135 = SetAngle135Len(RebarObj, HookObj, dblDiam, StyleBar);
            }
        }

        /// <summary>
        /// Opens a read-only family converter on the content-generator bar database and looks up
        /// the family by steel name and bar size. When no family is found, dbParm keeps its
        /// previous values. Unlike SetParamDataBase, this method does not set the mass.
        /// </summary>
        private void SetParamDataBaseCG(ref GALRIVO_DB_Bar dbParm,
                                            REXBar Bar,
                                            REXBarParam Param)
        {
            REXFamilyConverter converter = new REXFamilyConverter();
            converter.Settings.DatabaseAccess = EDBAccess.READ_ONLY;
            REXRebarBarTypeDescription desc = new(m_REXRebarMng.DbNameCG);
            desc.Directory = m_REXRebarMng.GetDbPath();
            desc.Steel = Param.Material.Name;
            desc.BarSize = Bar.Name;
            // The lookup asks for a steel instance family of the RebarBarType category, so a
            // result is expected to cast to REXFamilyType_RebarBarType.
            REXFamilyType fam = converter.GetFamily(desc, EElementType.INSTANCE, EMaterial.STEEL, ECategoryType.RebarBarType);

            if (fam is not null)
            {
                REXFamilyType_RebarBarType typ = fam as REXFamilyType_RebarBarType;
                dbParm.Diameter = ConvertToGALRIVO(typ.Parameters.BarDiameter, "UC_SectionDiam");
                dbParm.Steel = desc.Steel;
                dbParm.BarBendFormerDiam = ConvertToGALRIVO(typ.Parameters.StandardBendDiamBar, "UC_Coeff");
                dbParm.StirrupBendFormerDiam = ConvertToGALRIVO(typ.Parameters.StirrupBendDiamBar, "UC_Coeff");
                dbParm.HookBendFormerDiam = ConvertToGALRIVO(typ.Parameters.StandardBendDiamHook, "UC_Coeff");
                // Hook lengths for 90, 135 and 180 degrees are converted with the same
                // UC_SectionDiam key as the diameter.
                dbParm.BarHookLen90 = ConvertToGALRIVO(typ.Parameters.BarHook.Angle90, "UC_SectionDiam");
                dbParm.BarHookLen135 = ConvertToGALRIVO(typ.Parameters.BarHook.Angle135, "UC_SectionDiam");
                dbParm.BarHookLen180 = ConvertToGALRIVO(typ.Parameters.BarHook.Angle180, "UC_SectionDiam");
            }

            desc = null;
            // The converter is closed whether or not a family was found.
            converter.Close();
        }

        /// <summary>
        /// Uses the content-generator shape database name held by the rebar manager.
        /// </summary>
        private bool GetParametricShapes(RnfBeamReinforcement Reinf,
                                         RnfBeamSteelElemParam SteelPar)
        {
            return GetParametricShapes(Reinf, SteelPar, m_REXRebarMng.ShapeDbNameCG);
        }

        /// <summary>
        /// Builds shape objects for each reinforcement group in a fixed order: stirrups, shear
        /// stirrups, upper bars, lower bars, additional upper and lower bars, shear bars, then
        /// zones. Each result is appended to the matching list in data.ParamRnf, and the method
        /// returns true.
        /// </summary>
        private bool GetParametricShapes(RnfBeamReinforcement Reinf,
                                         RnfBeamSteelElemParam SteelPar,
                                         string ShapeDbName)
        {
            Extension extension = ThisExtension as Extension;
            Data data = extension.Data;

            // A single shape reader, opened on the given shape database in the rebar manager's
            // database folder, serves every group and is closed at the end.
            AREXShapeAnalyse reader = new(ShapeDbName, m_REXRebarMng.GetDbPath());

            // These type variables live across all groups. A group that does not resolve types for
            // a given bar reuses whatever the previous resolution left here.
            REXFamilyType_RebarBarType typeBar = null;
            REXFamilyType_RebarHook typeHookStart = null;
            REXFamilyType_RebarHook typeHookEnd = null;
            RebarBarType tempRebarObj = null;
            RebarHookType tempHookObjStart = null;
            RebarHookType tempHookObjEnd = null;

            //get stirrup strings
            if (Reinf.Stir is not null)
            {
                // The previous bar's shape code goes into each analysis and is reset to empty at
                // the start of every group or row.
                string PreviousShapeCode = "";
                // The loop runs to intStirNum, not to the length of Stir.
                for (int i = 0; i < Reinf.intStirNum; i++)
                {
                    AREXRnfShapeStirrup shapeStirr = new(Reinf.Stir[i]);
                    RnfStirrup stirr = shapeStirr.GetStirrup();

                    // Types are resolved only from the first stirrup's material index, and every
                    // stirrup in the group is analysed with them.
                    if (i == 0)
                    {
                        tempRebarObj = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as RebarBarType;
                        tempHookObjStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as RebarHookType;
                        tempHookObjEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as RebarHookType;

                        m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                            out typeBar, out typeHookStart, out typeHookEnd);
                    }

                    // SetHooks always precedes the shape call. The stirrup call's last argument is
                    // false only when FormsStrr.TypeReinf is U_LETTER.
                    reader.SetHooks(shapeStirr, typeHookStart, typeHookEnd);

                    //Stirrup Analyse 		
                    reader.GetStirShape(shapeStirr, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode, 
                        !(extension.Data.FormsStrr.TypeReinf == RnfStirType.U_LETTER));

                    // Stirrups are appended in loop order, so the list position matches the
                    // stirrup index.
                    data.ParamRnf.Stirrups.Add(shapeStirr);
                    PreviousShapeCode = shapeStirr.ShapeCode;
                }
            }

            //get shear stirrup strings
            if (Reinf.ShrStir is not null)
            {
                string PreviousShapeCode = "";
                for (int i = 0; i < Reinf.intShrStirNum; i++)
                {
                    AREXRnfShapeStirrup shapeStirr = new(Reinf.ShrStir[i]);
                    RnfStirrup stirr = shapeStirr.GetStirrup();

                    if (i == 0)
                    {
                        tempRebarObj = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as RebarBarType;
                        tempHookObjStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as RebarHookType;
                        tempHookObjEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as RebarHookType;

                        m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                            out typeBar, out typeHookStart, out typeHookEnd);
                    }

                    reader.SetHooks(shapeStirr, typeHookStart, typeHookEnd);

                    // Shear stirrups are analysed without the U-letter flag.
                    reader.GetStirShape(shapeStirr, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);

                    data.ParamRnf.ShrStirrups.Add(shapeStirr);
                    PreviousShapeCode = shapeStirr.ShapeCode;
                }
            }

            //get bar strings and actual values (with laps)
            if (Reinf.UpBar is not null)
            {
                // The first dimension of UpBar gives the number of rows, and each row becomes one
                // list in UpBars.
                int LoopCt = Reinf.UpBar.GetLength(0);
                bool UsingDivBar = false;
                // When divided bars exist they replace the rows: a single list is built from
                // UpDivBar. Example: UpBar with 3 rows and UpDivBar with 5 entries yields one
                // list, whose bars come from UpDivBar up to intUpBarNum.
                if (Reinf.UpDivBar is not null && Reinf.UpDivBar.Count > 0)
                {
                    UsingDivBar = true;
                    LoopCt = 1;
                }

                for (int i = 0; i < LoopCt; i++)
                {
                    List<AREXRnfShapeBar> ShapeBarArrayT = new();

                    string PreviousShapeCode = "";
                    for (int j = 0; j < Reinf.intUpBarNum; j++)
                    {
                        AREXRnfShapeBar shapeBar = null;
                        if (UsingDivBar)
                        {
                            shapeBar = new(Reinf.UpDivBar[j]);
                        }
                        else
                        {
                            shapeBar = new(Reinf.UpBar[i][j]);
                        }
                        RnfBar rnfBar = shapeBar.GetBar();

                        // Divided bars resolve their types for every bar, while ordinary rows
                        // resolve them only at the first bar and reuse them for the rest of the
                        // row.
                        if (UsingDivBar || (!UsingDivBar && j == 0))
                        {
                            tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                            tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out typeBar, out typeHookStart, out typeHookEnd);
                        }

                        reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                        reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);
                        // Each segment of the analysed bar is analysed again on its own, using the
                        // parent bar's material.
                        for (int n = 0; n < shapeBar.SegmentCount; n++)
                        {
                            AREXRnfShapeBar SegBar = shapeBar.ShapeSegments[n];
                            RnfBar SegRnfBar = SegBar.GetBar();
                            // A segment keeps the material's start hook only if its own
                            // intHookStart is positive; otherwise it is analysed with no start
                            // hook. The end hook follows the same rule.
                            if (SegRnfBar.intHookStart > 0)
                            {
                                tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            }
                            else
                            {
                                tempHookObjStart = null;
                            }
                            if (SegRnfBar.intHookEnd > 0)
                            {
                                tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;
                            }
                            else
                            {
                                tempHookObjEnd = null;
                            }

                            // The segment loop resolves its types into locals, so typeBar and the
                            // hook types keep the row's values. The next bar in the row uses them
                            // unless it resolves them again.
                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out REXFamilyType_RebarBarType segTypeBar, out REXFamilyType_RebarHook segHookStart, out REXFamilyType_RebarHook segHookEnd);

							// Segments are analysed without a previous shape code.
							reader.SetHooks(SegBar, segHookStart, segHookEnd);
							reader.GetBarShape(SegBar, segTypeBar, segHookStart, segHookEnd);
                        }

                        //save shape code
                        ShapeBarArrayT.Add(shapeBar);
                        // Only the parent bar's code feeds the next bar, so segment results do not
                        // affect it.
                        PreviousShapeCode = shapeBar.ShapeCode;
                    }

                    // One list is appended per row, so UpBars holds a single list when divided
                    // bars are used.
                    data.ParamRnf.UpBars.Add(ShapeBarArrayT);
                }
            }

            if (Reinf.DownBar is not null)
            {
                // Lower bars follow the same rules as upper bars, using DownBar, DownDivBar and
                // intDownBarNum, and the rows go to DownBars.
                int LoopCt = Reinf.DownBar.GetLength(0);
                bool UsingDivBar = false;
                if (Reinf.DownDivBar is not null && Reinf.DownDivBar.Count > 0)
                {
                    UsingDivBar = true;
                    LoopCt = 1;
                }
                for (int i = 0; i < LoopCt; i++)
                {
                    List<AREXRnfShapeBar> ShapeBarArrayT = new();

                    string PreviousShapeCode = "";
                    for (int j = 0; j < Reinf.intDownBarNum; j++)
                    {
                        AREXRnfShapeBar shapeBar = null;
                        if (UsingDivBar)
                        {
                            shapeBar = new(Reinf.DownDivBar[j]);
                        }
                        else
                        {
                            shapeBar = new(Reinf.DownBar[i][j]);
                        }
                        RnfBar rnfBar = shapeBar.GetBar();

                        if (UsingDivBar || (!UsingDivBar && j == 0))
                        {
                            tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                            tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out typeBar, out typeHookStart, out typeHookEnd);
                        }

                        reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                        reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);
                        for (int n = 0; n < shapeBar.SegmentCount; n++)
                        {
                            AREXRnfShapeBar SegBar = shapeBar.ShapeSegments[n];
                            RnfBar SegRnfBar = SegBar.GetBar();
                            if (SegRnfBar.intHookStart > 0)
                            {
                                tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            }
                            else
                            {
                                tempHookObjStart = null;
                            }
                            if (SegRnfBar.intHookEnd > 0)
                            {
                                tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;
                            }
                            else
                            {
                                tempHookObjEnd = null;
                            }

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out REXFamilyType_RebarBarType segTypeBar, out REXFamilyType_RebarHook segHookStart, out REXFamilyType_RebarHook segHookEnd);

							reader.SetHooks(SegBar, segHookStart, segHookEnd);
							reader.GetBarShape(SegBar, segTypeBar, segHookStart, segHookEnd);
						}

                        //save shape code
                        ShapeBarArrayT.Add(shapeBar);
                        PreviousShapeCode = shapeBar.ShapeCode;
                    }

                    data.ParamRnf.DownBars.Add(ShapeBarArrayT);
                }
            }

            if (Reinf.AddUpBar is not null)
            {
                // The number of rows comes from the length of intAddUpBarNum, and each row's bar
                // count from its entry in that array.
                for (int i = 0; i < Reinf.intAddUpBarNum.Length; i++)
                {
                    List<AREXRnfShapeBar> ShapeBarArrayT = new();

                    string PreviousShapeCode = "";
                    for (int j = 0; j < Reinf.intAddUpBarNum[i]; j++)
                    {
                        AREXRnfShapeBar shapeBar = new(Reinf.AddUpBar[i][j]);
                        RnfBar rnfBar = shapeBar.GetBar();

                        // Types are resolved for every bar of the first row only. Later rows reuse
                        // whatever the last bar of row 0 resolved. For example, row 1 is analysed
                        // with the types from row 0's final bar.
                        if (i == 0)
                        {
                            tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                            tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out typeBar, out typeHookStart, out typeHookEnd);
                        }

                        reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                        reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);

                        //save shape code
                        ShapeBarArrayT.Add(shapeBar);
                        PreviousShapeCode = shapeBar.ShapeCode;
                    }

                    data.ParamRnf.AddUpBars.Add(ShapeBarArrayT);
                }
            }

            if (Reinf.AddDownBar is not null)
            {
                // Additional lower bars use the same row layout and the same first-row type
                // resolution as the additional upper bars.
                for (int i = 0; i < Reinf.intAddDownBarNum.Length; i++)
                {
                    List<AREXRnfShapeBar> ShapeBarArrayT = new();

                    string PreviousShapeCode = "";
                    for (int j = 0; j < Reinf.intAddDownBarNum[i]; j++)
                    {
                        AREXRnfShapeBar shapeBar = new(Reinf.AddDownBar[i][j]);
                        RnfBar rnfBar = shapeBar.GetBar();

                        if (i == 0)
                        {
                            tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                            tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out typeBar, out typeHookStart, out typeHookEnd);
                        }
                        
                        reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                        reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);

                        //save shape code
                        ShapeBarArrayT.Add(shapeBar);
                        PreviousShapeCode = shapeBar.ShapeCode;
                    }

                    data.ParamRnf.AddDownBars.Add(ShapeBarArrayT);
                }
            }

            // Shear bars form one flat list, with types resolved from the first bar and reused for
            // all the others.
            if (Reinf.ShrBar is not null)
            {
                string PreviousShapeCode = "";
                for (int j = 0; j < Reinf.intShrBarNum; j++)
                {
                    AREXRnfShapeBar shapeBar = new(Reinf.ShrBar[j]);
                    RnfBar rnfBar = shapeBar.GetBar();

                    if (j == 0)
                    {
                        tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                        tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                        tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                        m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                            out typeBar, out typeHookStart, out typeHookEnd);
                    }

                    reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                    reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd, PreviousShapeCode);

                    //save shape code
                    data.ParamRnf.ShrBars.Add(shapeBar);
                    PreviousShapeCode = shapeBar.ShapeCode;
                }
            }

            //get zone strings
            if (Reinf.DZone is not null)
            {
                // Rows of DZone that are null are skipped, so a position in StirZones can differ
                // from the position in DZone. Null entries inside a row are kept as null to
                // preserve positions within that row.
                for (int i = 0; i < Reinf.DZone.Length; i++)
                {
                    if (Reinf.DZone[i] is not null)
                    {
                        List<AREXRnfDistZone> ShapeDZoneArrayT = new();

                        for (int j = 0; j < Reinf.DZone[i].Length; j++)
                        {
                            AREXRnfDistZone shapeDZone = null;
                            if (Reinf.DZone[i][j] is not null)
                            {
                                shapeDZone = new(Reinf.DZone[i][j]);
                            }

                            // A null zone is added as null rather than dropped.
                            ShapeDZoneArrayT.Add(shapeDZone);
                        }
                        data.ParamRnf.StirZones.Add(ShapeDZoneArrayT);
                    }
                }
            }
            // Shear distribution zones follow the same rules and go to ShrStirZones.
            if (Reinf.ShrDZone is not null)
            {
                for (int i = 0; i < Reinf.ShrDZone.Length; i++)
                {
                    if (Reinf.ShrDZone[i] is not null)
                    {
                        List<AREXRnfDistZone> ShapeDZoneArrayT = new();

                        for (int j = 0; j < Reinf.ShrDZone[i].Length; j++)
                        {
                            AREXRnfDistZone shapeDZone = null;
                            if (Reinf.ShrDZone[i][j] is not null)
                            {
                                shapeDZone = new(Reinf.ShrDZone[i][j]);
                            }

                            ShapeDZoneArrayT.Add(shapeDZone);
                        }
                        data.ParamRnf.ShrStirZones.Add(ShapeDZoneArrayT);
                    }
                }
            }

            //erase unused types
            typeBar = null;
            typeHookStart = null;
            typeHookEnd = null;

            tempRebarObj = null;
            tempHookObjStart = null;
            tempHookObjEnd = null;

			// Closing the reader is what releases the shape database. The nulling of the locals
			// around it has no effect on the results already stored in data.
			reader.Close();
            reader = null;

            // Every path that finishes returns true, and exceptions from the reader or the type
            // lookups propagate to the caller.
            return true;
        }

        /// <summary>
        /// Passes the rebar manager's database path and content-generator bar database name,
        /// together with the given shape database, to the overload that takes them.
        /// </summary>
        private bool GetParametricShapesCG(RnfBeamReinforcement Reinf, RnfBeamSteelElemParam SteelPar, string ShapeDbName)
        {
            return GetParametricShapes(Reinf, SteelPar, m_REXRebarMng.GetDbPath(), 
                m_REXRebarMng.DbNameCG, ShapeDbName);
        }




        #region ArbitraryShape

        /// <summary>
        /// Uses the content-generator shape database name held by the rebar manager.
        /// </summary>
        private bool GetArbitraryShapes(RnfBeamSteelElemParam SteelPar)
        {
            return GetArbitraryShapes(SteelPar, m_REXRebarMng.ShapeDbNameCG);
        }

        /// <summary>
        /// Analyses the arbitrary bars and stirrups already stored in data.ArbitRnf in place, so
        /// nothing is appended anywhere, and returns true.
        /// </summary>
        private bool GetArbitraryShapes(RnfBeamSteelElemParam SteelPar, string ShapeDbName)
        {
            Data data = (ThisExtension as Extension).Data;

            AREXShapeAnalyse reader = new(ShapeDbName, m_REXRebarMng.GetDbPath());

            // The converter and the description are created once and reused for every lookup.
            // Steel and bar size are overwritten for each bar.
            REXFamilyConverter converter = new();
            converter.Settings.DatabaseAccess = EDBAccess.READ_ONLY;
            REXRebarBarTypeDescription desc = new(m_REXRebarMng.DbNameCG);
            desc.Directory = m_REXRebarMng.GetDbPath();

            REXFamilyType_RebarBarType typeBar = null;
            REXFamilyType_RebarHook typeHookStart = null;
            REXFamilyType_RebarHook typeHookEnd = null;
            RebarBarType tempRebarObj = null;
            RebarHookType tempHookObjStart = null; RebarHookType tempHookObjEnd = null;
            REXBar Bar = null;
            REXBarParam Param = null;

            // When ArbitRnf is null nothing is analysed, but the reader and converter are still
            // closed.
            Data.ArbitraryReinf ArbitRnf = data.ArbitRnf;
            if (ArbitRnf != null)
            {
                if (ArbitRnf.Bars is not null && ArbitRnf.Bars.Count > 0)
                {
                    for (int i = 0; i < ArbitRnf.Bars.Count; i++)
                    {
                        AREXRnfShapeBar shapeBar = ArbitRnf.Bars[i];
                        RnfBar rnfBar = shapeBar.GetBar();
                        // Bar is reset each iteration so that a content-generator hit for one bar
                        // cannot suppress the fallback for the next.
                        Bar = null;

                        // With the content generator on, the bar is found by a name built from its
                        // diameter and steel. If the bar exists, its type comes from the converter
                        // and both hooks are new, empty hook types rather than the material's
                        // hooks.
                        if (data.UsingContentGenerator)
                        {
                            Bar = GetRexRebarCG(GetNameRebarCG(rnfBar.dblDiam, rnfBar.strSteel), rnfBar.strSteel, out Param);
                            if (Bar != null)
                            {
                                desc.Steel = Param.Material.Name;
                                desc.BarSize = Bar.Name;
                                typeBar = converter.GetFamily(desc, EElementType.INSTANCE, EMaterial.STEEL, ECategoryType.RebarBarType) as REXFamilyType_RebarBarType;

                                typeHookStart = new();
                                typeHookEnd = new();
                            }
                        }

                        // When the content generator is off or finds no bar, the types come from
                        // the bar's material index in SteelPar.Elem.
                        if (Bar == null)
                        {
                            tempRebarObj = SteelPar.Elem[rnfBar.intMaterialIdx].RebarObj as RebarBarType;
                            tempHookObjStart = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjStart as RebarHookType;
                            tempHookObjEnd = SteelPar.Elem[rnfBar.intMaterialIdx].HookObjEnd as RebarHookType;

                            m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                                out typeBar, out typeHookStart, out typeHookEnd);
                        }

                        reader.SetHooks(shapeBar, typeHookStart, typeHookEnd);
                        // Arbitrary bars are analysed one by one, without a previous shape code.
                        reader.GetBarShape(shapeBar, typeBar, typeHookStart, typeHookEnd);
                    }
                }
            }

            // Stirrups are checked separately, so bars and stirrups can each be absent
            // independently.
            if (ArbitRnf != null
                && ArbitRnf.Stirrups is not null
                && ArbitRnf.Stirrups.Count > 0)
            {
                for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
                {
                    AREXRnfShapeStirrup shapeStirr = ArbitRnf.Stirrups[i];
                    RnfStirrup stirr = shapeStirr.GetStirrup();
                    Bar = null;

                    if (data.UsingContentGenerator)
                    {
                        // Stirrups use the same content-generator lookup and empty hook types as
                        // the bars above, with the stirrup's own diameter and steel.
                        Bar = GetRexRebarCG(GetNameRebarCG(stirr.dblDiam, stirr.strSteel), stirr.strSteel, out Param);
                        if (Bar != null)
                        {
                            desc.Steel = Param.Material.Name;
                            desc.BarSize = Bar.Name;
                            typeBar = converter.GetFamily(desc, EElementType.INSTANCE, EMaterial.STEEL, ECategoryType.RebarBarType) as REXFamilyType_RebarBarType;

                            typeHookStart = new();
                            typeHookEnd = new();
                        }
                    }

                    // Without a content-generator bar, the stirrup's types come from its material
                    // index.
                    if (Bar == null)
                    {
                        tempRebarObj = SteelPar.Elem[stirr.intMaterialIdx].RebarObj as RebarBarType;
                        tempHookObjStart = SteelPar.Elem[stirr.intMaterialIdx].HookObjStart as RebarHookType;
                        tempHookObjEnd = SteelPar.Elem[stirr.intMaterialIdx].HookObjEnd as RebarHookType;

                        m_REXRebarMng.GetRexFamilyTypes(tempRebarObj, tempHookObjStart, tempHookObjEnd,
                            out typeBar, out typeHookStart, out typeHookEnd);
                    }

                    reader.SetHooks(shapeStirr, typeHookStart, typeHookEnd);
                    // The arbitrary stirrup analysis does not receive a previous shape code or the
                    // U-letter flag.
                    reader.GetStirShape(shapeStirr, typeBar, typeHookStart, typeHookEnd);
                }
            }

            //erase unused types
            typeBar = null;
            typeHookStart = null;
            typeHookEnd = null;

            tempRebarObj = null;
            tempHookObjStart = null; tempHookObjEnd = null;

            // The reader and the converter are both closed before returning.
            reader.Close();

            desc = null;
            converter.Close();
            converter = null;

            // Returns true on every path that completes.
            return true;
        }
        #endregion

        #endregion
    }
}
