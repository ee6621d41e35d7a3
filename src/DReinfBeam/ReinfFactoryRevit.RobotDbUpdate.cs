/*
 * Keeps the beam's reinforcement data in step with the rebar type database and the Revit model.
 * GetStirRebarBarFamiliesList gathers Revit rebar type ids for the stirrup groups, plus user
 * rebars that run along the beam's stirrup direction. DbRnfUpdate walks the parametric and
 * arbitrary reinforcement groups in a fixed order, taking one diameter name and steel per group
 * from the caller's lists. It updates bars through UpdateBar2Robot and UpdateStir2Robot and fills
 * the form objects. UpdateArbitMaterials gives arbitrary bars and stirrups material indices, and
 * UpdateBarParam copies diameter, bend and hook values back from a steel element table by that
 * index, all working on the Data object of ThisExtension and on m_REXRebarMng.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Galrivo.Common;
using REX.Common;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Common.Revit.Concrete;
using REX.Common.Revit.Geometry;
using REX.Common.Structural.Concrete;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Families;
using REX.DReinfBeam.Resources.Strings;

namespace REX.DReinfBeam
{
    internal partial class ReinfFactoryRevit: ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Returns Revit rebar type ids for the beam's stirrups. When Description is passed in, it
        /// is cleared and gets one text per added id at the same position, so types[i] is described
        /// by Description[i].
        /// </summary>
        private List<Int64> GetStirRebarBarFamiliesList(List<String> Description)
        {
            List<Int64> types = new List<Int64>();

            Data data = ((Extension)ThisExtension).Data;
            // Clearing before any Add keeps the two lists the same length; leftover entries from
            // an earlier call would shift every description against its id.
            if (Description == null) Description = new List<String>();
            else                     Description.Clear();

            // Only the first main stirrup is looked up, so main stirrups add at most one id
            // however many entries the list holds.
            if (data.ParamRnf.Stirrups.Count > 0)
            {
                RnfStirrup stirrup = data.ParamRnf.Stirrups[0].GetStirrup();
                RebarBarType rebarType = null;

                // With the content generator, a type name built from diameter and steel is tried
                // first as "name-steel". If no Revit type has that name, the older form with the
                // database name added ("name-steel-db") is tried. Otherwise the lookup goes by
                // diameter and steel directly.
                if (data.UsingContentGenerator)
                {
                    String rebarTypeName = GetNameRebarCG(stirrup.dblDiam, stirrup.strSteel);
                    String rebarTypeFamName = GetRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                    rebarType = GetRevitRebar(rebarTypeFamName);
                    if (rebarType == null)
                    {
                        rebarTypeFamName = GetOldRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                        rebarType = GetRevitRebar(rebarTypeFamName);
                    }
                }
                else
                    rebarType = GetRevitRebar(stirrup.dblDiam, stirrup.strSteel);

                // A stirrup whose rebar type is not in the model adds nothing, so the result may
                // be shorter than the number of stirrup groups.
                if (rebarType != null)
                {
                    // The ElementId value is taken as a 64-bit number, matching the Int64 list.
                    Int64 rebarTypeId = rebarType.Id.Value;
                    types.Add(rebarTypeId);
                    Description.Add(Texts.RebarDescMainStirrups);
                }
            }

            // Anti-shrink stirrups follow the same lookup as the main stirrups and again use only
            // the first entry of their list.
            if (data.ParamRnf.ShrStirrups.Count > 0)
            {
                RnfStirrup stirrup = data.ParamRnf.ShrStirrups[0].GetStirrup();
                RebarBarType rebarType = null;

                if (data.UsingContentGenerator)
                {
                    String rebarTypeName = GetNameRebarCG(stirrup.dblDiam, stirrup.strSteel);
                    String rebarTypeFamName = GetRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                    rebarType = GetRevitRebar(rebarTypeFamName);
                    if (rebarType == null)
                    {
                        rebarTypeFamName = GetOldRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                        rebarType = GetRevitRebar(rebarTypeFamName);
                    }
                }
                else
                    rebarType = GetRevitRebar(stirrup.dblDiam, stirrup.strSteel);

                if (rebarType != null)
                {
                    Int64 rebarTypeId = rebarType.Id.Value;
                    types.Add(rebarTypeId);
                    Description.Add(Texts.RebarDescAntiShrinkStirrups);
                }
            }

            // Arbitrary stirrups are skipped when the source program is RST. Otherwise each one is
            // looked up on its own, so two stirrups with the same diameter and steel add the same
            // id twice.
            if ((data.SourceProgram != eSourceProgram.RST) && (data.ArbitRnf.Stirrups.Count > 0))
            {
                for (int i = 0; i < data.ArbitRnf.Stirrups.Count; i++)
                {
                    RnfStirrup stirrup = data.ArbitRnf.Stirrups[i].GetStirrup();
                    RebarBarType rebarType = null;

                    if (data.UsingContentGenerator)
                    {
                        String rebarTypeName = GetNameRebarCG(stirrup.dblDiam, stirrup.strSteel);
                        String rebarTypeFamName = GetRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                        rebarType = GetRevitRebar(rebarTypeFamName);
                        if (rebarType == null)
                        {
                            rebarTypeFamName = GetOldRebarTypeFamNameCG(rebarTypeName, stirrup.strSteel);
                            rebarType = GetRevitRebar(rebarTypeFamName);
                        }
                    }
                    else
                        rebarType = GetRevitRebar(stirrup.dblDiam, stirrup.strSteel);

                    if (rebarType != null)
                    {
                        Int64 rebarTypeId = rebarType.Id.Value;
                        types.Add(rebarTypeId);
                        Description.Add(Texts.RebarDescArbitStir);
                    }
                }
            }

            // Each rebar in m_delRebarUSER whose contour direction is parallel to the beam's
            // stirrup direction is reported as an arbitrary stirrup, using the rebar's own type
            // id.
            if (m_delRebarUSER.Count > 0)   // bouble tvar - ulozenych podel. vyztuzi hlavního nosníku z minulych verzí REX
            {
                // natoceni transformace Rectangle shape -------------------

                //   POZOR: chybna Base Plane Rectangle shape prvku nosniku (jinak musi byt Left Bottom a UP BOT RIGHT)
                //          transformaci nelze pouzit
                //  Rebar Family (swep "bouble tvar"), ktera je hostena v Rectangle shape, ma spravne Base Plane
                //      --> proto natoceni transformace je provedeno manualne

                TransformDbl rotTrans = new TransformDbl(m_REXSectMng.REXElement().rvtTransform.GetTransformDbl());
                // The copy gets its axes cycled: new X is old Y, new Y is old Z, new Z is old X.
                // The stirrup direction read from BasisZ below is therefore the element's original
                // X axis.
                TransformDbl transBeam1 = new TransformDbl(rotTrans);
                rotTrans.BasisY.CopyTo(transBeam1.BasisX, 0);
                rotTrans.BasisZ.CopyTo(transBeam1.BasisY, 0);
                rotTrans.BasisX.CopyTo(transBeam1.BasisZ, 0);

                Extension extension = (Extension)ThisExtension;
                // Geometry is built on demand, so GeomSupp[0] can be read on the next line even
                // when no geometry was set up before.
                if (extension.Data.GeomData.GeomSupp == null)
                    extension.Data.GeomData = this.InitializeGeometry();
                // The origin moves along X by half the first support value minus the X of the
                // vertical centreline section face. For example, GeomSupp[0] = 0.4 and face origin
                // X = 0.05 lower the origin X by 0.15.
                transBeam1.Origin[0] -= 0.5 * extension.Data.GeomData.GeomSupp[0] - this.m_REXSectMng.SectionParam(REXSectionTypeCut.CanterlineVert).transformFace.Origin.X;

                // konec natoceni transformace Rectangle shape -------------------

                RVTFamilyConverter rexFamilyConverter = m_REXRebarMng.GetRvtFamilyConverter();
                // If the rebar manager has no converter yet, a new one is made from the command
                // data.
                if (rexFamilyConverter == null)
                    rexFamilyConverter = new RVTFamilyConverter(m_commandData, true);

                // Absolute components make the test ignore direction sense, so a bar drawn the
                // opposite way along the same axis still counts as parallel.
                double[] revitBeamStirrupsDir = new double[3]{Math.Abs(transBeam1.BasisZ[0]),   // directional vector of stirrups is transform.BasisZ
                                                                Math.Abs(transBeam1.BasisZ[1]),
                                                                Math.Abs(transBeam1.BasisZ[2])};

                foreach (Rebar delRebar in m_delRebarUSER)
                {
                    REXxyz p = new REXxyz();
                    double length = 0.0;
                    int straight = 0;
                    REXxyz directionBarHook = new REXxyz();

                    // GetRebarContour fills all four values by reference; only p is used below, as
                    // the bar's direction.
                    rexFamilyConverter.GetRebarContour(delRebar, ref p, ref length, ref straight, ref directionBarHook);

                    // Both directions are made absolute and then unit length; they count as
                    // parallel when their difference is shorter than 0.01. Example: p = (0, -3, 0)
                    // against (0, 1, 0) gives a difference of 0 and is accepted. p = (1, 1, 0)
                    // gives a difference of about 0.765 and is rejected.
                    if (REXGeometry.GetLength(REXGeometry.Subtract(
                                                                REXGeometry.GetUnitVector(new double[] {    Math.Abs(p.x), 
                                                                                                            Math.Abs(p.y), 
                                                                                                            Math.Abs(p.z) }), 
                                                                REXGeometry.GetUnitVector(revitBeamStirrupsDir))) < 0.01)
                    {
                        // Here the id comes straight from the existing rebar, so no name lookup
                        // can fail.
                        long rebarTypeId = delRebar.GetTypeId().Value;
                        types.Add(rebarTypeId);
                        Description.Add(Texts.RebarDescArbitStir);
                    }
                }
            }

            // Ids come in this order: main stirrups, anti-shrink stirrups, arbitrary stirrups,
            // then matching user rebars.
            return types;
        }

        /// <summary>
        /// Joins the rebar name and steel with a hyphen; for example, names "A" and "B" give the
        /// family type name "A-B".
        /// </summary>
        private String GetRebarTypeFamNameCG(String Diam, String Steel)
        {
            String src = m_REXRebarMng.DbNameCG;
            if (src.Length > 4) src = src.Substring(4);
            return Diam + "-" + Steel;
        }

        /// <summary>
        /// Older family type names add the full DbNameCG as a third hyphenated part, so "A", "B"
        /// and database "C" give "A-B-C".
        /// </summary>
        private String GetOldRebarTypeFamNameCG(String Diam, String Steel)
        {
            String src = m_REXRebarMng.DbNameCG;

            String name = Diam + "-" + Steel + "-" + src;

            return name;
        }

        /// BarDiameterNames - list of bar diameters (standart or REX current code) from beam interface / Robot / MDB
        /// BarSteels        - list of bar steels from beam interface / Robot / MDB
        /// StirDiameterNames- list of stirrup diameters (standart or REX current code) from beam interface / Robot / MDB
        /// StirSteels       - list of stirrup steels from beam interface / Robot / MDB
        private bool DbRnfUpdate(String BarDbName, List<String> BarDiameterNames, List<String> BarSteels, List<String> StirDiameterNames, List<String> StirSteels,
                                   Boolean SetParamBars, Boolean ArbitraryOnly)
        {
            // DbRnfUpdate runs every lookup through this single converter, which reads the
            // RSTAHLDB database. The description names the BarDbName database in the manager's
            // directory, and each update call overwrites its steel and bar size before asking for
            // a family.
            REXFamilyConverter rexFamilyConverter = new REXFamilyConverter();
            rexFamilyConverter.Settings.DatabaseAccess = EDBAccess.RSTAHLDB;
            REXRebarBarTypeDescription rebarDbDesc = new REXRebarBarTypeDescription(BarDbName);
            rebarDbDesc.Directory = m_REXRebarMng.GetDbPath();

            // Bar names are used in this order: down bars, up bars, each non-empty additional-down
            // list, each non-empty additional-up list, ShrBars, then one per arbitrary bar.
            // Stirrup names run separately: main stirrups, anti-shrink stirrups, then one per
            // arbitrary stirrup.
            Data.ParametricReinf paramRnf = ((Extension)ThisExtension).Data.ParamRnf;
            Data.ArbitraryReinf arbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;
            String steel = "";
            String detailer_diameterBar = "";
            int nameIndex = 0;
            // The first family bar, its first parameter and the first hook are the defaults. A
            // parametric group falls back to them when it has no bars or when the name lists run
            // out before it.
            REXBar curRexBar = m_REXRebarMng.REXFamilyBars[0];
            REXBarParam curRexParam = m_REXRebarMng.REXFamilyBars[0].GetParameter(0);
            REXHook curRexHook = m_REXRebarMng.REXFamilyHooks[0];

            Data.UserCntrlBarAdd fromAdd;
            Data.UserCntrlBarAdd fromAdd2;
            Data.UserCntrlStirr fromStirr;

            // Without ArbitraryOnly, parametric groups are updated and the forms filled. With it,
            // the else branch only moves nameIndex past those groups so the arbitrary bars still
            // get their own names.
            if (!ArbitraryOnly)
            {
                Data.UserCntrlBarMain fromMain = ((Extension)ThisExtension).Data.FormsMain;

                // Down bars need names at the current index in both lists. If either list is too
                // short, the defaults are used and no name is used up.
                if ((paramRnf.DownBars.Count > 0) && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
                {
                    detailer_diameterBar = BarDiameterNames[nameIndex];
                    steel = BarSteels[nameIndex];
                    // SetParamBars decides only whether the stored bars are changed; the form
                    // fields below are set either way.
                    if (SetParamBars)
                    {
                        for (int i = 0; i < paramRnf.DownBars.Count; i++)
                            for (int j = 0; j < paramRnf.DownBars[i].Count; j++)
                            {
                                // Each bar and each of its shape segments gets the same diameter
                                // name and steel. SetBar runs only when the database lookup
                                // succeeds, so a bar whose name or steel is not found keeps its
                                // old values.
                                AREXRnfShapeBar shapeBar = paramRnf.DownBars[i][j];
                                RnfBar strbars = shapeBar.GetBar();
                                if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                    paramRnf.DownBars[i][j].SetBar(strbars);

                                if (shapeBar.ShapeSegments.Count > 0)
                                {
                                    for (int k = 0; k < shapeBar.ShapeSegments.Count; k++)
                                    {
                                        strbars = shapeBar.ShapeSegments[k].GetBar();
                                        if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                            shapeBar.ShapeSegments[k].SetBar(strbars);
                                    }
                                }
                            }
                    }
                    // The form records steel, diameter name and the start hook angle of the first
                    // down bar. The REX bar, parameter and hook are resolved from those same
                    // values.
                    fromMain.Cntr_FamiliesIndx4 = steel;
                    fromMain.Cntr_FamiliesIndx2 = detailer_diameterBar;
                    fromMain.Cntr_FamiliesIndx1 = paramRnf.DownBars[0][0].GetBar().intHookStart.ToString();
                    fromMain.RebarBot = GetRexRebarCG(detailer_diameterBar, steel, out fromMain.ParamBot);
                    fromMain.HookBot = GetRexHookCG(paramRnf.DownBars[0][0].GetBar().intHookStart);
                    // Moving the index means the up bars take the next name pair.
                    nameIndex++;
                }
                else
                {
                    // In the default case the form fields get the names of the default material,
                    // bar and hook instead of values from the lists.
                    fromMain.RebarBot = curRexBar;
                    fromMain.ParamBot = curRexParam;
                    fromMain.HookBot = curRexHook;
                    fromMain.Cntr_FamiliesIndx4 = curRexParam.Material.Name;
                    fromMain.Cntr_FamiliesIndx2 = curRexBar.Name;
                    fromMain.Cntr_FamiliesIndx1 = curRexHook.Name;
                }

                // Up bars repeat the down-bar steps with the next name pair and the top-bar form
                // fields.
                if ((paramRnf.UpBars.Count > 0) && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
                {
                    detailer_diameterBar = BarDiameterNames[nameIndex];
                    steel = BarSteels[nameIndex];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < paramRnf.UpBars.Count; i++)
                            for (int j = 0; j < paramRnf.UpBars[i].Count; j++)
                            {
                                AREXRnfShapeBar shapeBar = paramRnf.UpBars[i][j];
                                RnfBar strbars = shapeBar.GetBar();
                                if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                    paramRnf.UpBars[i][j].SetBar(strbars);

                                if (shapeBar.ShapeSegments.Count > 0)
                                {
                                    for (int k = 0; k < shapeBar.ShapeSegments.Count; k++)
                                    {
                                        strbars = shapeBar.ShapeSegments[k].GetBar();
                                        if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                            shapeBar.ShapeSegments[k].SetBar(strbars);
                                    }
                                }
                            }
                    }
                    fromMain.Cntr_FamiliesIndx5 = steel;
                    fromMain.Cntr_FamiliesIndx7 = detailer_diameterBar;
                    fromMain.Cntr_FamiliesIndx8 = paramRnf.UpBars[0][0].GetBar().intHookStart.ToString();
                    fromMain.RebarTop = GetRexRebarCG(detailer_diameterBar, steel, out fromMain.ParamTop);
                    fromMain.HookTop = GetRexHookCG(paramRnf.UpBars[0][0].GetBar().intHookStart);
                    nameIndex++;
                }
                else
                {
                    fromMain.RebarTop = curRexBar;
                    fromMain.ParamTop = curRexParam;
                    fromMain.HookTop = curRexHook;
                    fromMain.Cntr_FamiliesIndx5 = curRexParam.Material.Name;
                    fromMain.Cntr_FamiliesIndx7 = curRexBar.Name;
                    fromMain.Cntr_FamiliesIndx8 = curRexHook.Name;
                }
            }
            else
            {
                // Each non-empty group uses one name here, as it would in the update path when
                // names are available.
                if (paramRnf.DownBars.Count > 0)
                {
                    nameIndex++;
                }
                if (paramRnf.UpBars.Count > 0)
                {
                    nameIndex++;
                }
            }
            // In both additional groups, iFormIdx counts every list, including empty ones, so form
            // slot i always belongs to list i. nameIndex moves only for non-empty lists.
            fromAdd = ((Extension)ThisExtension).Data.FormsAdd;
            if ((paramRnf.AddDownBars.Count > 0)
                && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
            {
                int iFormIdx = 0;
                foreach (List<AREXRnfShapeBar> lsData in paramRnf.AddDownBars)
                {
                    if (!ArbitraryOnly)
                    {
                        if (lsData.Count > 0)
                        {
                            detailer_diameterBar = BarDiameterNames[nameIndex];
                            steel = BarSteels[nameIndex];
                            if (SetParamBars)
                            {
                                foreach (AREXRnfShapeBar shapeBar in lsData)
                                {
                                    RnfBar strbars = shapeBar.GetBar();
                                    if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                        shapeBar.SetBar(strbars);
                                }
                            }
                            // The slot gets the diameter name, steel and the first bar's start
                            // hook angle, then the REX bar, parameter and hook resolved from those
                            // values.
                            fromAdd.SetBarType(iFormIdx, false, detailer_diameterBar, steel, lsData[0].GetBar().intHookStart.ToString());
                            REXBarParam strIniParam = null;
                            REXBar strarRexBar = GetRexRebarCG(detailer_diameterBar, steel, out strIniParam);
                            REXHook strarHooks = GetRexHookCG(lsData[0].GetBar().intHookStart);
                            fromAdd.SetRexObjects(iFormIdx, false, strarRexBar, strIniParam, strarHooks);
                            nameIndex++;
                        }
                        else
                        {
                            // An empty list gets the defaults and uses no name, so the next
                            // non-empty list takes the same name pair.
                            fromAdd.SetRexObjects(iFormIdx, false, curRexBar, curRexParam, curRexHook);
                            fromAdd.SetBarType(iFormIdx, false, curRexBar.Name, curRexParam.Material.Name, curRexHook.Name);
                        }
                    }
                    else
                    {
                        if (lsData.Count > 0)
                        {
                            nameIndex++;
                        }
                    }
                    iFormIdx++;
                }
            }
            // Additional top bars go through the same steps, with true as the flag passed to the
            // form calls.
            fromAdd2 = ((Extension)ThisExtension).Data.FormsAdd2;
            if ((paramRnf.AddUpBars.Count > 0) && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
            {
                int iFormIdx = 0;
                foreach (List<AREXRnfShapeBar> lsData in paramRnf.AddUpBars)
                {
                    if (!ArbitraryOnly)
                    {
                        if (lsData.Count > 0)
                        {
                            detailer_diameterBar = BarDiameterNames[nameIndex];
                            steel = BarSteels[nameIndex];
                            if (SetParamBars)
                            {
                                foreach (AREXRnfShapeBar shapeBar in lsData)
                                {
                                    RnfBar strbars = shapeBar.GetBar();
                                    if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                        shapeBar.SetBar(strbars);
                                }
                            }
                            fromAdd2.SetBarType(iFormIdx, true, detailer_diameterBar, steel, lsData[0].GetBar().intHookStart.ToString());
                            REXBarParam  strIniParam = null;
                            REXBar strarRexBar = GetRexRebarCG(detailer_diameterBar, steel, out strIniParam);
                            REXHook strarHooks = GetRexHookCG(lsData[0].GetBar().intHookStart);
                            fromAdd2.SetRexObjects(iFormIdx, true, strarRexBar, strIniParam, strarHooks);
                            nameIndex++;
                        }
                        else
                        {
                            fromAdd2.SetRexObjects(iFormIdx, true, curRexBar, curRexParam, curRexHook);
                            fromAdd2.SetBarType(iFormIdx, true, curRexBar.Name, curRexParam.Material.Name, curRexHook.Name);
                        }
                    }
                    else
                    {
                        if (lsData.Count > 0)
                        {
                            nameIndex++;
                        }
                    }
                    iFormIdx++;
                }
            }
            // The stirrup form holds both the ShrBars fields and the stirrup fields filled below.
            fromStirr = ((Extension)ThisExtension).Data.FormsStrr;
            if (!ArbitraryOnly)
            {
                // ShrBars is a single list, so it uses one name pair for all of its bars and
                // records no hook.
                if ((paramRnf.ShrBars.Count > 0) && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
                {
                    detailer_diameterBar = BarDiameterNames[nameIndex];
                    steel = BarSteels[nameIndex];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < paramRnf.ShrBars.Count; i++)
                        {
                            RnfBar strbars = paramRnf.ShrBars[i].GetBar();
                            if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref strbars, detailer_diameterBar, steel) == true)
                                paramRnf.ShrBars[i].SetBar(strbars);
                        }
                    }
                    fromStirr.Cntr_FamiliesIndx7 = steel;
                    fromStirr.Cntr_FamiliesIndx5 = detailer_diameterBar;
                    fromStirr.RebarAddBar = GetRexRebarCG(detailer_diameterBar, steel, out fromStirr.ParamAddBar);
                    nameIndex++;
                }
                else
                {
                    fromStirr.RebarAddBar = curRexBar;
                    fromStirr.ParamAddBar = curRexParam;
                    fromStirr.Cntr_FamiliesIndx7 = curRexParam.Material.Name;
                    fromStirr.Cntr_FamiliesIndx5 = curRexBar.Name;
                }
            }
            else
            {
                if (paramRnf.ShrBars.Count > 0)
                {
                    nameIndex++;
                }
            }
            // Arbitrary bars are updated whatever the values of SetParamBars and ArbitraryOnly,
            // each with its own name at nameIndex + i. The loop stops when either name list ends,
            // and any bars after that keep their values.
            if ((arbitRnf.Bars.Count > 0)
                && (BarDiameterNames.Count > nameIndex) && (BarSteels.Count > nameIndex))
            {
                for (int i = 0; (i < arbitRnf.Bars.Count) && (BarDiameterNames.Count > nameIndex + i) && (BarSteels.Count > nameIndex + i); i++)
                {
                    RnfBar bars = arbitRnf.Bars[i].GetBar();
                    detailer_diameterBar = BarDiameterNames[nameIndex + i];
                    steel = BarSteels[nameIndex + i];
                    if (UpdateBar2Robot(rexFamilyConverter, rebarDbDesc, ref bars, detailer_diameterBar, steel) == true)
                        arbitRnf.Bars[i].SetBar(bars);
                }
                nameIndex += arbitRnf.Bars.Count;
            }
            // Stirrup names come from separate lists, so counting starts again at 0.
            nameIndex = 0;
            if (!ArbitraryOnly)
            {
                // Main stirrups use the first stirrup name pair when both stirrup lists are long
                // enough.
                if ((paramRnf.Stirrups.Count > 0)
                    && (StirSteels.Count > nameIndex) && (StirDiameterNames.Count > nameIndex))
                {
                    detailer_diameterBar = StirDiameterNames[nameIndex];
                    steel = StirSteels[nameIndex];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < paramRnf.Stirrups.Count; i++)
                        {
                            RnfStirrup stirrup = paramRnf.Stirrups[i].GetStirrup();
                            if (UpdateStir2Robot(rexFamilyConverter, rebarDbDesc, ref stirrup, detailer_diameterBar, steel) == true)
                                paramRnf.Stirrups[i].SetStirrup(stirrup);
                        }
                    }
                    fromStirr.Cntr_FamiliesIndx4 = steel;
                    fromStirr.Cntr_FamiliesIndx2 = detailer_diameterBar;
                    // Hook fields for the first set come from the first stirrup's start and end
                    // hooks. The second set comes from the second stirrup when there is one;
                    // otherwise it copies the first set.
                    fromStirr.Cntr_FamiliesIndx1_1 = paramRnf.Stirrups[0].GetStirrup().intHookStart.ToString();
                    fromStirr.Cntr_FamiliesIndx1_2 = paramRnf.Stirrups[0].GetStirrup().intHookEnd.ToString();
                    if (paramRnf.Stirrups.Count > 1)
                    {
                        fromStirr.Cntr_FamiliesIndx3_1 = paramRnf.Stirrups[1].GetStirrup().intHookStart.ToString();
                        fromStirr.Cntr_FamiliesIndx3_2 = paramRnf.Stirrups[1].GetStirrup().intHookEnd.ToString();
                    }
                    else
                    {
                        fromStirr.Cntr_FamiliesIndx3_1 = fromStirr.Cntr_FamiliesIndx1_1;
                        fromStirr.Cntr_FamiliesIndx3_2 = fromStirr.Cntr_FamiliesIndx1_2;
                    }
                    // REX hooks follow the same rule: HookStr2 and HookStr21 repeat the first
                    // stirrup's hooks when only one stirrup exists.
                    fromStirr.RebarStr = GetRexRebarCG(detailer_diameterBar, steel, out fromStirr.ParamStirrup);
                    fromStirr.HookStr1 = GetRexHookCG(paramRnf.Stirrups[0].GetStirrup().intHookStart);
                    fromStirr.HookStr11 = GetRexHookCG(paramRnf.Stirrups[0].GetStirrup().intHookEnd);
                    if (paramRnf.Stirrups.Count > 1)
                    {
                        fromStirr.HookStr2 = GetRexHookCG(paramRnf.Stirrups[1].GetStirrup().intHookStart);
                        fromStirr.HookStr21 = GetRexHookCG(paramRnf.Stirrups[1].GetStirrup().intHookEnd);
                    }
                    else
                    {
                        fromStirr.HookStr2 = fromStirr.HookStr1;
                        fromStirr.HookStr21 = fromStirr.HookStr11;
                    }
                    nameIndex++;
                }
                else
                {
                    // Stirrup defaults use hook index 2 of the family hooks for all four hooks,
                    // not the index 0 hook used for bars.
                    fromStirr.RebarStr = curRexBar;
                    fromStirr.ParamStirrup = curRexParam;
                    fromStirr.HookStr1 = fromStirr.HookStr11 = fromStirr.HookStr2 = fromStirr.HookStr21 = m_REXRebarMng.REXFamilyHooks[2];
                    fromStirr.Cntr_FamiliesIndx4 = curRexParam.Material.Name;
                    fromStirr.Cntr_FamiliesIndx2 = curRexBar.Name;
                    fromStirr.Cntr_FamiliesIndx1_1 = m_REXRebarMng.REXFamilyHooks[2].Name;
                    fromStirr.Cntr_FamiliesIndx1_2 = m_REXRebarMng.REXFamilyHooks[2].Name;
                    if (paramRnf.Stirrups.Count > 1)
                    {
                        fromStirr.Cntr_FamiliesIndx3_1 = m_REXRebarMng.REXFamilyHooks[2].Name;
                        fromStirr.Cntr_FamiliesIndx3_2 = m_REXRebarMng.REXFamilyHooks[2].Name;
                    }
                    else
                    {
                        fromStirr.Cntr_FamiliesIndx3_1 = fromStirr.Cntr_FamiliesIndx1_1;
                        fromStirr.Cntr_FamiliesIndx3_2 = fromStirr.Cntr_FamiliesIndx1_2;
                    }
                }

                // Anti-shrink stirrups take the next stirrup name pair and record only the first
                // stirrup's start hook.
                if ((paramRnf.ShrStirrups.Count > 0)
                    && (StirSteels.Count > nameIndex) && (StirDiameterNames.Count > nameIndex))
                {
                    detailer_diameterBar = StirDiameterNames[nameIndex];
                    steel = StirSteels[nameIndex];
                    if (SetParamBars)
                    {
                        for (int i = 0; i < paramRnf.ShrStirrups.Count; i++)
                        {
                            RnfStirrup stirrup = paramRnf.ShrStirrups[i].GetStirrup();
                            if (UpdateStir2Robot(rexFamilyConverter, rebarDbDesc, ref stirrup, detailer_diameterBar, steel) == true)
                                paramRnf.ShrStirrups[i].SetStirrup(stirrup);
                        }
                    }
                    fromStirr.Cntr_FamiliesIndx10 = steel;
                    fromStirr.Cntr_FamiliesIndx8 = detailer_diameterBar;
                    fromStirr.Cntr_FamiliesIndx11 = paramRnf.ShrStirrups[0].GetStirrup().intHookStart.ToString();
                    fromStirr.RebarAddStr = GetRexRebarCG(detailer_diameterBar, steel, out fromStirr.ParamAddStr);
                    fromStirr.HookAddStr = GetRexHookCG(paramRnf.ShrStirrups[0].GetStirrup().intHookStart);
                    nameIndex++;
                }
                else
                {
                    fromStirr.RebarAddStr = curRexBar;
                    fromStirr.ParamAddStr = curRexParam;
                    fromStirr.HookAddStr = m_REXRebarMng.REXFamilyHooks[2];
                    fromStirr.Cntr_FamiliesIndx10 = curRexParam.Material.Name;
                    fromStirr.Cntr_FamiliesIndx8 = curRexBar.Name;
                    fromStirr.Cntr_FamiliesIndx11 = fromStirr.HookAddStr.Name;
                }
            }
            else
            {
                // Without this step, arbitrary stirrups would read the names meant for the
                // parametric stirrups.
                if (paramRnf.Stirrups.Count > 0)
                {
                    nameIndex++;
                }
                if (paramRnf.ShrStirrups.Count > 0)
                {
                    nameIndex++;
                }
            }
            // Arbitrary stirrups take one name pair each from the current index and stop when
            // either stirrup list ends, as the arbitrary bars do.
            if ((arbitRnf.Stirrups.Count > 0)
                && (StirSteels.Count > nameIndex) && (StirDiameterNames.Count > nameIndex))
            {
                for (int i = 0; (i < arbitRnf.Stirrups.Count) && (StirSteels.Count > nameIndex + i) && (StirDiameterNames.Count > nameIndex + i); i++)
                {
                    RnfStirrup bars = arbitRnf.Stirrups[i].GetStirrup();
                    detailer_diameterBar = StirDiameterNames[nameIndex + i];
                    steel = StirSteels[nameIndex + i];
                    if (UpdateStir2Robot(rexFamilyConverter, rebarDbDesc, ref bars, detailer_diameterBar, steel) == true)
                        arbitRnf.Stirrups[i].SetStirrup(bars);
                }
                nameIndex += arbitRnf.Stirrups.Count;
            }
            rebarDbDesc  = null;
            // The converter is closed only after every lookup, because all groups share it.
            rexFamilyConverter.Close();
            rexFamilyConverter = null;
            // The method reaches its end only by returning true; lookups that find nothing leave
            // bars unchanged and do not change the result.
            return true;
        }

        /// <summary>
        /// Bars first, then stirrups: each gets its REX bar, parameter and start and end hooks,
        /// resolved from its own diameter and steel. GetMaterialDataCG turns these into an index
        /// that is stored in intMaterialIdx. SteelPar and dbParm are passed by reference so that
        /// call can change the caller's tables.
        /// </summary>
        private bool UpdateArbitMaterials(ref RnfBeamSteelElemParam SteelPar, ref GALRIVO_DB_Bar[] dbParm)
        {
            Data.ArbitraryReinf arbitRnf = ((Extension)ThisExtension).Data.ArbitRnf;
            String materialName = "";
            String steel = "";
            for (int i = 0; i < arbitRnf.Bars.Count; i++)
            {
                RnfBar bar = arbitRnf.Bars[i].GetBar();
                steel = bar.strSteel;
                materialName = GetNameRebarCG(bar.dblDiam, steel);
                REXBarParam curRexParam = null;
                REXBar strarRexFamBar = GetRexRebarCG(materialName, steel, out curRexParam);
                REXHook strarRexHookStart = GetRexHookCG(bar.intHookStart);
                REXHook strarRexHookEnd = GetRexHookCG(bar.intHookEnd);
                // The bar is written back with SetBar only after the index is set, so the stored
                // list gets the new index.
                bar.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, strarRexFamBar, curRexParam, strarRexHookStart, strarRexHookEnd);
                arbitRnf.Bars[i].SetBar(bar);
            }
            for (int i = 0; i < arbitRnf.Stirrups.Count; i++)
            {
                RnfStirrup stirrup = arbitRnf.Stirrups[i].GetStirrup();
                steel = stirrup.strSteel;
                materialName = GetNameRebarCG(stirrup.dblDiam, steel);
                REXBarParam curRexParam = null;
                REXBar strarRexFamBar = GetRexRebarCG(materialName, steel, out curRexParam);
                REXHook strarRexFamHookStart = GetRexHookCG(stirrup.intHookStart);
                REXHook strarRexFamHookEnd = GetRexHookCG(stirrup.intHookEnd);
                stirrup.intMaterialIdx = GetMaterialDataCG(ref SteelPar, ref dbParm, false, strarRexFamBar, curRexParam, strarRexFamHookStart, strarRexFamHookEnd);
                arbitRnf.Stirrups[i].SetStirrup(stirrup);
            }
            return true;
        }

        /// <summary>
        /// Looks up the rebar family for this steel and diameter name, and writes the description's
        /// fields first, which changes the caller's shared object. Returns true when any family is
        /// found. If that family is not a rebar bar type, true is still returned but Bar is left as
        /// it was.
        /// </summary>
        private bool UpdateBar2Robot(REXFamilyConverter RexFamConv, REXRebarBarTypeDescription RebarDbDesc, ref RnfBar Bar, String DiameterName, String Steel)
        {
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;
            REXFamilyType rexType = RexFamConv.GetFamily(RebarDbDesc,
                                                         EElementType.Rebar,
                                                         EMaterial.Core_Concrete,
                                                         ECategoryType.Structural_Rebar);
            if (rexType != null)
            {
                REXFamilyType_RebarBarType rebarTypeFamilyType = rexType as REXFamilyType_RebarBarType;
                if (rebarTypeFamilyType != null)
                {
                    // Diameter, standard bend diameters and steel are taken from the database
                    // type.
                    Bar.dblDiam = rebarTypeFamilyType.Parameters.BarDiameter;
                    Bar.dblBend = rebarTypeFamilyType.Parameters.StandardBendDiamBar;
                    Bar.dblHookBend = rebarTypeFamilyType.Parameters.StandardBendDiamHook;
                    Bar.strSteel = Steel;

                    // Hook length is chosen by the absolute angle, so -90 and 90 both use the 90
                    // degree length. Example: intHookStart = -135 takes Angle135, while 0 or any
                    // other angle gives 0.0.
                    switch (Math.Abs(Bar.intHookStart))
                    {
                        case 90:
                            Bar.dblHookStartLen = rebarTypeFamilyType.Parameters.BarHook.Angle90;
                            break;
                        case 135:
                            Bar.dblHookStartLen = rebarTypeFamilyType.Parameters.BarHook.Angle135;
                            break;
                        case 180:
                            Bar.dblHookStartLen = rebarTypeFamilyType.Parameters.BarHook.Angle180;
                            break;
                        default:
                            Bar.dblHookStartLen = 0.0;
                            break;
                    }
                    switch (Math.Abs(Bar.intHookEnd))
                    {
                        case 90:
                            Bar.dblHookEndLen = rebarTypeFamilyType.Parameters.BarHook.Angle90;
                            break;
                        case 135:
                            Bar.dblHookEndLen = rebarTypeFamilyType.Parameters.BarHook.Angle135;
                            break;
                        case 180:
                            Bar.dblHookEndLen = rebarTypeFamilyType.Parameters.BarHook.Angle180;
                            break;
                        default:
                            Bar.dblHookEndLen = 0.0;
                            break;
                    }
                }
                rebarTypeFamilyType = null;
                rexType = null;
                return true;
            }
            // When no family exists, Bar is not touched and the caller skips SetBar.
            rexType = null;
            return false;
        }

        /// <summary>
        /// Same lookup as UpdateBar2Robot, but it copies stirrup bend diameters and StirrupHook
        /// lengths instead of the standard bend diameters and BarHook lengths.
        /// </summary>
        private bool UpdateStir2Robot(REXFamilyConverter RexFamConv, REXRebarBarTypeDescription RebarDbDesc, ref RnfStirrup Stir, String DiameterName, String Steel)
        {
            RebarDbDesc.Steel = Steel;
            RebarDbDesc.BarSize = DiameterName;
            REXFamilyType rexType = RexFamConv.GetFamily(RebarDbDesc,
                                                         EElementType.Rebar,
                                                         EMaterial.Core_Concrete,
                                                         ECategoryType.Structural_Rebar);
            if (rexType != null)
            {
                REXFamilyType_RebarBarType rebarTypeFamilyType = rexType as REXFamilyType_RebarBarType;
                if (rebarTypeFamilyType != null)
                {
                    Stir.dblDiam = rebarTypeFamilyType.Parameters.BarDiameter;
                    Stir.dblBend = rebarTypeFamilyType.Parameters.StirrupBendDiamBar;
                    Stir.dblHookBend = rebarTypeFamilyType.Parameters.StirrupBendDiamHook;
                    Stir.strSteel = Steel;

                    // Same angle rule as for bars: the sign is ignored, and angles other than 90,
                    // 135 and 180 give a zero hook length.
                    switch (Math.Abs(Stir.intHookStart))
                    {
                        case 90:
                            Stir.dblHookStartLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle90;
                            break;
                        case 135:
                            Stir.dblHookStartLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle135;
                            break;
                        case 180:
                            Stir.dblHookStartLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle180;
                            break;
                        default:
                            Stir.dblHookStartLen = 0.0;
                            break;
                    }
                    switch (Math.Abs(Stir.intHookEnd))
                    {
                        case 90:
                            Stir.dblHookEndLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle90;
                            break;
                        case 135:
                            Stir.dblHookEndLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle135;
                            break;
                        case 180:
                            Stir.dblHookEndLen = rebarTypeFamilyType.Parameters.StirrupHook.Angle180;
                            break;
                        default:
                            Stir.dblHookEndLen = 0.0;
                            break;
                    }
                }
                rebarTypeFamilyType = null;
                rexType = null;
                return true;
            }
            rexType = null;
            return false;
        }

        /// <summary>
        /// Fills a bar from the steel element table at index intMaterialIdx, reversing what
        /// UpdateArbitMaterials stored.
        /// </summary>
        private bool UpdateBarParam(ref RnfBar Bar, RnfBeamSteelElemParam SteelPar)
        {
            // Valid indices run from 0 to Length - 1. With three elements, index 3 or -1 returns
            // false and leaves Bar untouched.
            if ((Bar.intMaterialIdx < 0) || (Bar.intMaterialIdx > SteelPar.Elem.Length - 1))
                //nesouhlasi intMaterialIdx - chyba
                return false;

            RnfSteelElem steelpar = SteelPar.Elem[Bar.intMaterialIdx];

            Bar.dblBend = steelpar.dblBendDiam;
            Bar.dblDiam = steelpar.dblDiam;
            Bar.dblHookBend = steelpar.dblHookBendDiam;
            // Start hook length is the hook's length factor times the bar diameter: a factor of 12
            // with diameter 0.016 gives 0.192. The angle is changed from radians to whole degrees,
            // so π/2 becomes 90.
            Autodesk.Revit.DB.Structure.RebarHookType hook = steelpar.HookObjStart as Autodesk.Revit.DB.Structure.RebarHookType;
            double lenFactor = m_REXRebarMng.GetHookLenFactor(hook);
            Bar.dblHookStartLen = lenFactor * steelpar.dblDiam;
            Bar.intHookStart = (int)Math.Round(m_REXRebarMng.GetHookAng(hook) * 180.0 / Math.PI);
            // The end hook is derived the same way from HookObjEnd, reusing the same variable.
            hook = steelpar.HookObjEnd as Autodesk.Revit.DB.Structure.RebarHookType;
            lenFactor = m_REXRebarMng.GetHookLenFactor(hook);
            Bar.dblHookEndLen = lenFactor * steelpar.dblDiam;
            Bar.intHookEnd = (int)Math.Round(m_REXRebarMng.GetHookAng(hook) * 180.0 / Math.PI);

            return true;
        }
    }
}
