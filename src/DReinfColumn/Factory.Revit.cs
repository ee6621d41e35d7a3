/*
 * Maps lists of rebar size names and steel names onto the column's parametric and arbitrary
 * reinforcement, and fills the bar and stirrup form data from them, while running inside Revit.
 * DbRnfUpdate walks the name lists by position, with one shared counter for main bars, dowels and
 * arbitrary bars and a second one for stirrups. For each entry it asks a content-generator family
 * converter for a rebar family type through UpdateBar2Robot or UpdateStir2Robot, which copy
 * diameter, bend diameters, steel and hook lengths into the bar or stirrup. UpdateArbitMaterials
 * goes the other way: it rebuilds size names from the diameters and steels stored in arbitrary
 * bars and stirrups, and records a material index for each of them.
 */
using System;
using System.IO;
using System.Collections.Generic;

using REX.Common;
using REX.Common.Revit;
using REX.Common.Revit.Concrete;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Класс создания и работы с арматурой при работе из Revit
    /// </summary>
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Класс данных элемента
        /// </summary>
        private class RebarParams
        {
            public string Comment;
            public string Mark;
            public string ScheduleMark;
            public Dictionary<long, bool> ViewUnobscured;
            public Dictionary<long, bool> ViewAsSolid;

            /// <summary>
            /// Both dictionaries are created here, so code holding a RebarParams can add or look up
            /// entries without checking for null.
            /// </summary>
            public RebarParams()
            {
                ViewUnobscured = new Dictionary<long, bool>();
                ViewAsSolid = new Dictionary<long, bool>();
            }
        }

        /// <summary>
        /// Обновить базу арматуры в REX.CG компоненте
        /// </summary>
        private bool DbRnfUpdate(string BarDbName, List<string> BarDiameterNames, List<string> BarSteels,
            List<string> StirDiameterNames, List<string> StirSteels, bool SetParamBars, bool ArbitraryOnly)
        {
            // One converter serves every family lookup in this call and is closed only after the
            // last one, so UpdateBar2Robot and UpdateStir2Robot must be called between its
            // creation and the Close call below.
            REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv = new REX.ContentGenerator.Converters.REXFamilyConverter();
            RexFamConv.Settings.DatabaseAccess = REX.ContentGenerator.Converters.EDBAccess.Forms;
            // One description object is reused for every lookup; UpdateBar2Robot and
            // UpdateStir2Robot overwrite its Steel and BarSize before each query, so it only ever
            // holds the last size and steel asked for.
            REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc = new REX.ContentGenerator.Families.REXRebarBarTypeDescription(BarDbName);
            RebarDbDesc.Directory = m_REXRebarMng.GetDbPath();

            //Если параметрическое армирование
            Data.ParametricReinf ParamRnf = ((Extension)ThisExtension).Data.ParamRnf;
            Data.ArbitraryReinf ArbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;
            
            string BarDiameterName = "", BarSteel = "";
            // iType is the position in BarDiameterNames and BarSteels that the next reinforcement
            // group reads. For example, with parametric main bars, dowels and two arbitrary bars,
            // index 0 is the main bars, 1 the dowels, and 2 and 3 the arbitrary bars.
            int iType = 0; //Тип армирования (0 ст.армирование, 1 дюбели, 2 ст.произв., 3 дюб.произв.)

            //===============================================================================

            REX.Common.Structural.Concrete.REXBar DefaultBar = m_REXRebarMng.REXFamilyBars[0];
            REX.Common.Structural.Concrete.REXBarParam DefaultParam = m_REXRebarMng.REXFamilyBars[0].GetParameter(0);
            REX.Common.Structural.Concrete.REXHook DefaultHook = m_REXRebarMng.REXFamilyHooks[0];
            Data.UserCntrlBars FmBar = ((Extension)ThisExtension).Data.FormsRnfB;

            //===============================================================================

            if (!ArbitraryOnly)
            {
                // The main-bar group is taken only if bars exist and both name lists have an entry
                // at the current position; otherwise the form falls back to the defaults and iType
                // is not advanced.
                if (ParamRnf.Bars.Count > 0 && BarDiameterNames.Count > iType && BarSteels.Count > iType)
                {
                    BarDiameterName = BarDiameterNames[iType];
                    BarSteel = BarSteels[iType];
                    // When SetParamBars is false, the stored parametric bars are left as they are,
                    // but the form is still filled from the names at this position.
                    if (SetParamBars)
                    {
                        for (int i = 0; i < ParamRnf.Bars.Count; i++)
                        {
                            REX.Common.Reinforcement.RnfBar Bar = ParamRnf.Bars[i].GetBar();
                            // The bar is written back only when the family lookup succeeds; on a
                            // failed lookup UpdateBar2Robot changes nothing and the stored bar
                            // stays as it was.
                            if (UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, BarDiameterName, BarSteel))
                            {
                                ParamRnf.Bars[i].SetBar(Bar);
                            }
                        }
                    }

                    FmBar.RebarMain = GetRexRebarCG(BarDiameterName, BarSteel, out FmBar.ParamMain);
                    // The form shows only the hooks of the first main bar; index 0 is always
                    // present here because the group was entered only with a non-zero count.
                    FmBar.HookMainStr = GetRexHookCG(ParamRnf.Bars[0].GetBar().intHookStart);
                    FmBar.HookMainEnd = GetRexHookCG(ParamRnf.Bars[0].GetBar().intHookEnd);

                    FmBar.Cntrl_FamiliesSteelMain = BarSteel;
                    FmBar.Cntrl_FamiliesRebarMain = BarDiameterName;
                    // The Cntrl_ fields hold text for the form: the hook angle as a number string
                    // here, while the default branch below stores hook names instead.
                    FmBar.Cntrl_FamiliesMainHookStr = ParamRnf.Bars[0].GetBar().intHookStart.ToString();
                    FmBar.Cntrl_FamiliesMainHookEnd = ParamRnf.Bars[0].GetBar().intHookEnd.ToString();

                    // Moves past the main-bar entry, so the dowels read the next position in the
                    // lists.
                    iType++;
                }
                else
                {
                    FmBar.RebarMain = DefaultBar;
                    FmBar.ParamMain = DefaultParam;
                    FmBar.HookMainStr = DefaultHook;
                    FmBar.HookMainEnd = DefaultHook;

                    FmBar.Cntrl_FamiliesSteelMain = DefaultParam.Material.Name;
                    FmBar.Cntrl_FamiliesRebarMain = DefaultBar.Name;
                    FmBar.Cntrl_FamiliesMainHookStr = DefaultHook.Name;
                    FmBar.Cntrl_FamiliesMainHookEnd = DefaultHook.Name;
                }
            }
            else if (ParamRnf.Bars.Count > 0)
            {
                // In arbitrary-only mode the parametric main bars are not touched, but their list
                // position is still skipped so that the arbitrary entries keep the same indices as
                // in a full update.
                iType++;
            }

            //===============================================================================

            if (!ArbitraryOnly)
            {
                // Dowels follow the same rules as the main bars: one list entry for the whole
                // group, taken at the position after the main bars if those were present.
                if (ParamRnf.Dowels.Count > 0 && BarDiameterNames.Count > iType && BarSteels.Count > iType)
                {
                    BarDiameterName = BarDiameterNames[iType];
                    BarSteel = BarSteels[iType];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < ParamRnf.Dowels.Count; i++)
                        {
                            REX.Common.Reinforcement.RnfBar Bar = ParamRnf.Dowels[i].GetBar();
                            if (UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, BarDiameterName, BarSteel))
                            {
                                ParamRnf.Dowels[i].SetBar(Bar);
                            }
                        }
                    }

                    FmBar.RebarDowel = GetRexRebarCG(BarDiameterName, BarSteel, out FmBar.ParamDowel);
                    FmBar.HookDowelStr = GetRexHookCG(ParamRnf.Dowels[0].GetBar().intHookStart);
                    FmBar.HookDowelEnd = GetRexHookCG(ParamRnf.Dowels[0].GetBar().intHookEnd);

                    FmBar.Cntrl_FamiliesSteelDowel = BarSteel;
                    FmBar.Cntrl_FamiliesRebarDowel = BarDiameterName;
                    FmBar.Cntrl_FamiliesDowelHookStr = ParamRnf.Dowels[0].GetBar().intHookStart.ToString();
                    FmBar.Cntrl_FamiliesDowelHookEnd = ParamRnf.Dowels[0].GetBar().intHookEnd.ToString();

                    iType++;
                }
                else
                {
                    FmBar.RebarDowel = DefaultBar;
                    FmBar.ParamDowel = DefaultParam;
                    FmBar.HookDowelStr = DefaultHook;
                    FmBar.HookDowelEnd = DefaultHook;

                    FmBar.Cntrl_FamiliesSteelDowel = DefaultParam.Material.Name;
                    FmBar.Cntrl_FamiliesRebarDowel = DefaultBar.Name;
                    FmBar.Cntrl_FamiliesDowelHookStr = DefaultHook.Name;
                    FmBar.Cntrl_FamiliesDowelHookEnd = DefaultHook.Name;
                }
            }
            else if (ParamRnf.Dowels.Count > 0)
            {
                // Keeps the dowel position reserved in arbitrary-only mode, as for the main bars
                // above.
                iType++;
            }

            //===============================================================================

            if (ArbitRnf.Bars.Count > 0 && BarDiameterNames.Count > iType && BarSteels.Count > iType)
            {
                for (int i = 0; i < ArbitRnf.Bars.Count; i++)
                {
                    REX.Common.Reinforcement.RnfBar Bar = ArbitRnf.Bars[i].GetBar();
                    BarDiameterName = BarDiameterNames[iType + i];
                    BarSteel = BarSteels[iType + i];

                    if (UpdateBar2Robot(RexFamConv, RebarDbDesc, ref Bar, BarDiameterName, BarSteel))
                    {
                        ArbitRnf.Bars[i].SetBar(Bar);
                    }
                }
                iType += ArbitRnf.Bars.Count;
            }

            //===============================================================================
            //===============================================================================
            //===============================================================================

            iType = 0;
            Data.UserCntrlStirr FmStir = ((Extension)ThisExtension).Data.FormsRnfS;

            //===============================================================================

            if (!ArbitraryOnly)
            {
                // The parametric stirrup group takes one entry for all stirrups, like the main
                // bars, and arbitrary stirrups follow it in the same lists.
                if (ParamRnf.Stirrups.Count > 0 && StirSteels.Count > iType && StirDiameterNames.Count > iType)
                {
                    BarDiameterName = StirDiameterNames[iType];
                    BarSteel = StirSteels[iType];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < ParamRnf.Stirrups.Count; i++)
                        {
                            REX.Common.Reinforcement.RnfStirrup Stir = ParamRnf.Stirrups[i].GetStirrup();
                            if (UpdateStir2Robot(RexFamConv, RebarDbDesc, ref Stir, BarDiameterName, BarSteel))
                            {
                                ParamRnf.Stirrups[i].SetStirrup(Stir);
                            }
                        }
                    }

                    FmStir.RebarMain = GetRexRebarCG(BarDiameterName, BarSteel, out FmStir.ParamMain);
                    // The form holds two hook pairs. The first pair comes from the first stirrup's
                    // start and end hooks; the second pair comes from the second stirrup when
                    // there is one.
                    FmStir.HookMain1 = GetRexHookCG(ParamRnf.Stirrups[0].GetStirrup().intHookStart);
                    FmStir.HookMain11 = GetRexHookCG(ParamRnf.Stirrups[0].GetStirrup().intHookEnd);

                    if (ParamRnf.Stirrups.Count > 1)
                    {
                        FmStir.HookMain2 = GetRexHookCG(ParamRnf.Stirrups[1].GetStirrup().intHookStart);
                        FmStir.HookMain21 = GetRexHookCG(ParamRnf.Stirrups[1].GetStirrup().intHookEnd);
                    }
                    else
                    {
                        // With a single stirrup the second hook pair repeats the first, so the
                        // form never holds an unset second pair.
                        FmStir.HookMain2 = FmStir.HookMain1;
                        FmStir.HookMain21 = FmStir.HookMain11;
                    }

                    FmStir.Cntrl_FamiliesSteelMain = BarSteel;
                    FmStir.Cntrl_FamiliesRebarMain = BarDiameterName;
                    FmStir.Cntrl_FamiliesHookType1 = ParamRnf.Stirrups[0].GetStirrup().intHookStart.ToString();
                    FmStir.Cntrl_FamiliesHookType11 = ParamRnf.Stirrups[0].GetStirrup().intHookEnd.ToString();

                    if (ParamRnf.Stirrups.Count > 1)
                    {
                        FmStir.Cntrl_FamiliesHookType2 = ParamRnf.Stirrups[1].GetStirrup().intHookStart.ToString();
                        FmStir.Cntrl_FamiliesHookType21 = ParamRnf.Stirrups[1].GetStirrup().intHookEnd.ToString();
                    }
                    else
                    {
                        FmStir.Cntrl_FamiliesHookType2 = FmStir.Cntrl_FamiliesHookType1;
                        FmStir.Cntrl_FamiliesHookType21 = FmStir.Cntrl_FamiliesHookType11;
                    }

                    iType++;
                }
                else
                {
                    FmStir.RebarMain = DefaultBar;
                    FmStir.ParamMain = DefaultParam;
                    // Default stirrup hooks come from the third family hook entry, not the first
                    // one used for the bar defaults, so REXFamilyHooks must have at least three
                    // entries when this branch runs.
                    FmStir.HookMain1 = FmStir.HookMain11 = FmStir.HookMain2 = FmStir.HookMain21 = m_REXRebarMng.REXFamilyHooks[2];

                    FmStir.Cntrl_FamiliesSteelMain = DefaultParam.Material.Name;
                    FmStir.Cntrl_FamiliesRebarMain = DefaultBar.Name;
                    FmStir.Cntrl_FamiliesHookType1 = m_REXRebarMng.REXFamilyHooks[2].Name;
                    FmStir.Cntrl_FamiliesHookType11 = m_REXRebarMng.REXFamilyHooks[2].Name;

                    if (ParamRnf.Stirrups.Count > 1)
                    {
                        FmStir.Cntrl_FamiliesHookType2 = m_REXRebarMng.REXFamilyHooks[2].Name;
                        FmStir.Cntrl_FamiliesHookType21 = m_REXRebarMng.REXFamilyHooks[2].Name;
                    }
                    else
                    {
                        FmStir.Cntrl_FamiliesHookType2 = FmStir.Cntrl_FamiliesHookType1;
                        FmStir.Cntrl_FamiliesHookType21 = FmStir.Cntrl_FamiliesHookType11;
                    }
                }
            }
            else if (ParamRnf.Stirrups.Count > 0)
            {
                // Reserves the parametric stirrup position in arbitrary-only mode, so arbitrary
                // stirrups start at index 1 whenever parametric stirrups exist.
                iType++;
            }

            //===============================================================================

            if (ArbitRnf.Stirrups.Count > 0 && StirSteels.Count > iType && StirDiameterNames.Count > iType)
            {
                for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
                {
                    REX.Common.Reinforcement.RnfStirrup Stir = ArbitRnf.Stirrups[i].GetStirrup();
                    BarDiameterName = StirDiameterNames[iType + i];
                    BarSteel = StirSteels[iType + i];

                    if (UpdateStir2Robot(RexFamConv, RebarDbDesc, ref Stir, BarDiameterName, BarSteel))
                    {
                        ArbitRnf.Stirrups[i].SetStirrup(Stir);
                    }
                }
                iType += ArbitRnf.Stirrups.Count;
            }

            // The converter is closed once all lookups are done. The method returns true whether
            // or not any lookup found a family.
            RexFamConv.Close();
            return true;
        }

        /// <summary>
        /// For each arbitrary bar and stirrup, turns its stored diameter and steel back into a size
        /// name, resolves the bar type, its parameter and both hooks, and stores the index returned
        /// by GetMaterialDataCG in intMaterialIdx. SteelPar and dbParm are passed by reference
        /// through every call, so all elements share the same collections, bars first and then
        /// stirrups. Always returns true.
        /// </summary>
        private bool UpdateArbitMaterials(ref RnfColSteelElemParam SteelPar, ref Galrivo.Common.GALRIVO_DB_Bar[] dbParm)
        {
            Data.ArbitraryReinf ArbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;

            //Отрезки арбитрари арматуры
            string Name = "";
            string Material = "";
            for (int i = 0; i < ArbitRnf.Bars.Count; i++)
            {
                REX.Common.Reinforcement.RnfBar Bar = ArbitRnf.Bars[i].GetBar();
                Material = Bar.strSteel;
                // The name is derived from the diameter the bar already holds, so this pass relies
                // on diameters set earlier, for example by DbRnfUpdate.
                Name = GetNameRebarCG(Bar.dblDiam, Material);

                REX.Common.Structural.Concrete.REXBarParam BarParam;
                REX.Common.Structural.Concrete.REXBar Rebar = GetRexRebarCG(Name, Material, out BarParam);
                REX.Common.Structural.Concrete.REXHook HookStart = GetRexHookCG(Bar.intHookStart);
                REX.Common.Structural.Concrete.REXHook HookEnd = GetRexHookCG(Bar.intHookEnd);

                // The false argument is the same for bars and stirrups in this method.
                Bar.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, Rebar, BarParam, HookStart, HookEnd);
                ArbitRnf.Bars[i].SetBar(Bar);
            }
            
            //Хомуты арбитрари арматуры
            for (int i = 0; i < ArbitRnf.Stirrups.Count; i++)
            {
                REX.Common.Reinforcement.RnfStirrup Stir = ArbitRnf.Stirrups[i].GetStirrup();
                Material = Stir.strSteel;
                Name = GetNameRebarCG(Stir.dblDiam, Material);

                REX.Common.Structural.Concrete.REXBarParam BarParam;
                REX.Common.Structural.Concrete.REXBar Rebar = GetRexRebarCG(Name, Material, out BarParam);
                REX.Common.Structural.Concrete.REXHook HookStart = GetRexHookCG(Stir.intHookStart);
                REX.Common.Structural.Concrete.REXHook HookEnd = GetRexHookCG(Stir.intHookEnd);

                Stir.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, Rebar, BarParam, HookStart, HookEnd);
                ArbitRnf.Stirrups[i].SetStirrup(Stir);
            }

            return true;
        }

        /// <summary>
        /// Points the shared description at the given steel and size, then asks the converter for a
        /// structural concrete rebar family. On a match it copies the family's diameter, its
        /// standard bend diameters for bar and hook, and the steel into the bar, and then sets both
        /// hook lengths from the hook angles. Returns false and leaves the bar untouched when no
        /// family is found.
        /// </summary>
        private bool UpdateBar2Robot(REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv,
            REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc, ref REX.Common.Reinforcement.RnfBar Bar,
            string DiameterName, string Steel)
        {
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;

            REX.ContentGenerator.Families.REXFamilyType FamType = RexFamConv.GetFamily(
                RebarDbDesc, REX.ContentGenerator.Families.EElementType.Structural,
                REX.ContentGenerator.Families.EMaterial.Concrete, REX.ContentGenerator.Families.ECategoryType.Rebars);

            if (FamType != null)
            {
                REX.ContentGenerator.Families.REXFamilyType_RebarBarType BarFamType =
                    FamType as REX.ContentGenerator.Families.REXFamilyType_RebarBarType;

                Bar.dblDiam = BarFamType.Parameters.BarDiameter;
                Bar.dblBend = BarFamType.Parameters.StandardBendDiamBar;
                Bar.dblHookBend = BarFamType.Parameters.StandardBendDiamHook;
                Bar.strSteel = Steel;

                // The hook length is chosen from the absolute hook angle, so the sign of the angle
                // does not matter. For example, an intHookStart of -135 gives 135 and takes the
                // Angle135 length, while 0 or any angle other than 90, 135 or 180 gives a length
                // of 0.
                switch (Math.Abs(Bar.intHookStart))
                {
                    case 90:
                        Bar.dblHookStartLen = BarFamType.Parameters.BarHook.Angle90;
                        break;
                    case 135:
                        Bar.dblHookStartLen = BarFamType.Parameters.BarHook.Angle135;
                        break;
                    case 180:
                        Bar.dblHookStartLen = BarFamType.Parameters.BarHook.Angle180;
                        break;
                    default:
                        Bar.dblHookStartLen = 0;
                        break;
                }

                switch (Math.Abs(Bar.intHookEnd))
                {
                    case 90:
                        Bar.dblHookEndLen = BarFamType.Parameters.BarHook.Angle90;
                        break;
                    case 135:
                        Bar.dblHookEndLen = BarFamType.Parameters.BarHook.Angle135;
                        break;
                    case 180:
                        Bar.dblHookEndLen = BarFamType.Parameters.BarHook.Angle180;
                        break;
                    default:
                        Bar.dblHookEndLen = 0;
                        break;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like UpdateBar2Robot, but takes the stirrup bend diameters and the StirrupHook
        /// lengths from the family, so a stirrup and a bar of the same size and steel can get
        /// different bends and hook lengths.
        /// </summary>
        private bool UpdateStir2Robot(REX.ContentGenerator.Converters.REXFamilyConverter RexFamConv,
            REX.ContentGenerator.Families.REXRebarBarTypeDescription RebarDbDesc, ref REX.Common.Reinforcement.RnfStirrup Stir,
            string DiameterName, string Steel)
        {
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;

            REX.ContentGenerator.Families.REXFamilyType FamType = RexFamConv.GetFamily(
                RebarDbDesc, REX.ContentGenerator.Families.EElementType.Structural,
                REX.ContentGenerator.Families.EMaterial.Concrete, REX.ContentGenerator.Families.ECategoryType.Rebars);

            if (FamType != null)
            {
                REX.ContentGenerator.Families.REXFamilyType_RebarBarType BarFamType =
                    FamType as REX.ContentGenerator.Families.REXFamilyType_RebarBarType;

                Stir.dblDiam = BarFamType.Parameters.BarDiameter;
                Stir.dblBend = BarFamType.Parameters.StirrupBendDiamBar;
                Stir.dblHookBend = BarFamType.Parameters.StirrupBendDiamHook;
                Stir.strSteel = Steel;

                // Hook lengths follow the same rule as for bars: the absolute angle 90, 135 or 180
                // selects a length, and any other angle gives 0.
                switch (Math.Abs(Stir.intHookStart))
                {
                    case 90:
                        Stir.dblHookStartLen = BarFamType.Parameters.StirrupHook.Angle90;
                        break;
                    case 135:
                        Stir.dblHookStartLen = BarFamType.Parameters.StirrupHook.Angle135;
                        break;
                    case 180:
                        Stir.dblHookStartLen = BarFamType.Parameters.StirrupHook.Angle180;
                        break;
                    default:
                        Stir.dblHookStartLen = 0;
                        break;
                }

                switch (Math.Abs(Stir.intHookEnd))
                {
                    case 90:
                        Stir.dblHookEndLen = BarFamType.Parameters.StirrupHook.Angle90;
                        break;
                    case 135:
                        Stir.dblHookEndLen = BarFamType.Parameters.StirrupHook.Angle135;
                        break;
                    case 180:
                        Stir.dblHookEndLen = BarFamType.Parameters.StirrupHook.Angle180;
                        break;
                    default:
                        Stir.dblHookEndLen = 0;
                        break;
                }

                return true;
            }

            return false;
        }
        
    }
}
