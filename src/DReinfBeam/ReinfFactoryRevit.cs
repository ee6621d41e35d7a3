/*
 * Drives the beam reinforcement command between Revit and Robot. OnRun picks a mode from the run
 * context and the transfer flags. It then does one of three things: imports reinforcement from
 * Robot and generates it in the model, exports the host geometry and reinforcement to Robot, or
 * regenerates parametric and arbitrary bars in the model and saves the command data. Before any of
 * this, ReInitialize builds the rebar, mounting-part and section managers and resets every
 * transfer flag, and OnInitializeObj fills the section managers with concrete, non-tapered family
 * instances and analyzes them. The Search methods collect generated, other and user rebars and
 * mounting parts into the m_del lists, which the delete calls in OnRun and OnClear receive.
 * OnClose releases the managers and empties those lists.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Structure.StructuralSections;
using Autodesk.Revit.DB.ExtensibleStorage;

using RobotOM;

using Galrivo.Common;
using REX.Common;
using REX.Common.ACIS;
using REX.Common.Upgrade;
using REX.Common.Revit.Storage;
using static REX.Common.REXParameter;
using REX.Common.Reinforcement;
using REX.Common.Revit.Geometry;
using REX.Common.Geometry;
using REX.Common.Geometry.Objects;
using REX.Common.Structural.Material;
using REX.Common.Revit.Storage.Commands;
using REX.Common.Revit.Concrete;
using REX.Contours;
using Autodesk.REX.Framework;

namespace REX.DReinfBeam
{
    /// <summary>
    /// Creates reinforcement for a parametric object created in ASD/REVIT for the calculation in ROBOT.
    /// It loads reinfocements object from Robot (both arbitrary and parametric reinforcement) and 
    /// modifies it according user's choice before returning it to Robot. 
    /// </summary>
    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Is called when the import-export reinforcement command is started
        /// </summary>
        public virtual void OnRun()
        {
            Extension ext = (Extension)base.ThisExtension;

            // Direct mode covers the GalriVo run context and the m_Draw2Asd flag. It shares the
            // content-generator setup with the Robot branch but takes its database names from
            // m_Settings.
            bool bDirect = ext.ExtensionContext.Control.RunContext == "GalriVo" || m_Draw2Asd;
            // Robot mode is the only mode that opens a RobotImport. Whether data goes from Robot
            // or to Robot is decided later by m_Rsa2Rst and m_Rst2Rsa.
            bool bRSA = ext.ExtensionContext.Control.RunContext == "Robot";

            // Starts as an empty reinforcement object. GetBeamReinf replaces it in the import
            // branch or in the parametric section; otherwise it is passed empty to export or
            // generation.
            RnfBeamReinforcement reinforcement = new RnfBeamReinforcement();
            AREXRnfBeamMngr BeamReinfMngr = new AREXRnfBeamMngr();

            // Filled through ref by the Set*Params, GetArbitrary and UpdateArbitMaterials calls.
            // It stays null when none of them run.
            GALRIVO_DB_Bar[] aBars = null;
            RnfBeamSteelElemParam reinfSteelElemParams = new RnfBeamSteelElemParam();
            // Without settings the object-reinforcement flag stays false. It is only forwarded to
            // ExportToRobot.
            bool inObjectReinf = false;
            if (m_Settings != null)
                inObjectReinf = m_Settings.IsReinfObject;
            // Selection state is reset at the start of every run, before any branch reads it.
            m_bDontUseSelection = false;
            m_ElementIDs = null;
            // A preset m_RobotBeam marks a run started by an import command. Such runs skip every
            // progress-bar call guarded by bImportByCmd, and the m_flagProgressRevit guards are
            // switched off as well.
            bool bImportByCmd = m_RobotBeam != null;
            if (bImportByCmd)
                m_flagProgressRevit = false;
            

            // Stays null outside Robot mode. ImportFromRobot and ExportToRobot receive it, and
            // both are reached only when bRSA is set.
            REX.Common.Robot.RobotImport robotImport = null;
            if (bRSA)
            {
                // Robot mode always uses the content generator. Its bar and shape database names
                // come from the settings that RobotImport loads.
                ext.Data.UsingContentGenerator = true;
                robotImport = new REX.Common.Robot.RobotImport(base.ThisExtension.Robot.RobotApplication, new REX.Common.Robot.RobotReinfSettings(m_Settings));
                // Load settings
                robotImport.LoadSettings();
                m_REXRebarMng.DbNameCG = robotImport.GetDbName();
                m_REXRebarMng.ShapeDbNameCG = robotImport.GetShapeDbName();
                // For system or RST input the Exist flags are recomputed from the rebars collected
                // for deletion. Parametric exists when generated rebars were found, unless
                // generation is suppressed or only data is saved. Arbitrary is only ever turned on
                // here, when user rebars were found, and is never cleared.
                if (ext.Data.SourceProgram == eSourceProgram.SYSTEM || ext.Data.SourceProgram == eSourceProgram.RST)
                {
                    // Mark there is Reinforcement (used for saving the required input)
                    if (!ext.Data.NoReinfGeneration && !ext.Data.SaveDataOnly)
                        ext.Data.ParamRnf.Exist = (m_delRebarREX.Count) > 0;
                    if (!ext.Data.ArbitRnf.Exist)
                        ext.Data.ArbitRnf.Exist = (m_delRebarUSER.Count ) > 0;
                }
            }
            bool bFormworkOnly = false;
            // In direct mode the bar and shape databases come from m_Settings. A formwork-only run
            // sets both Exist flags to false, so no parametric or arbitrary reinforcement is built
            // later.
            if (bDirect)
            {
                // re-check arbitrary/tr reinforcement indication
                bFormworkOnly = m_Settings.FormworkOnly;
                if (!bFormworkOnly)
                {
                    ext.Data.UsingContentGenerator = true;
                    m_REXRebarMng.DbNameCG = m_Settings.BarDbName;
                    m_REXRebarMng.ShapeDbNameCG = m_Settings.ShapeDbName;
                    ext.Data.BarDbName = m_Settings.BarDbName;
                    ext.Data.ShapeDbName = m_Settings.ShapeDbName;
                    // Same Exist recomputation as in the Robot branch, applied after the
                    // direct-mode database names are stored.
                    if (ext.Data.SourceProgram == eSourceProgram.SYSTEM || ext.Data.SourceProgram == eSourceProgram.RST)
                    {
                        // Mark there is Reinforcement (used for saving the required input)
                        if (!ext.Data.NoReinfGeneration && !ext.Data.SaveDataOnly)
                            ext.Data.ParamRnf.Exist = (m_delRebarREX.Count) > 0;
                        if (!ext.Data.ArbitRnf.Exist)
                            ext.Data.ArbitRnf.Exist = (m_delRebarUSER.Count) > 0;
                    }
                }
                else
                {
                    // With both flags false the parametric section below is skipped, and
                    // flagArbitImportRSA2RST is false because bFormworkOnly is true.
                    ext.Data.ParamRnf.Exist = false;
                    ext.Data.ArbitRnf.Exist = false;
                }
            }
            // instance the factory of rebar for contentGenerator option
            if (ext.Data.UsingContentGenerator && (bRSA || bDirect))
            {
                // InitializeCG runs before CreateNewFamilyBarHookCG, and only when the content
                // generator is on in Robot or direct mode.
                m_REXRebarMng.InitializeCG(false);
                CreateNewFamilyBarHookCG();
            }
            // Existing generated rebars and mounting parts are deleted in plain local runs and in
            // Robot import, unless m_NoGeneration is set. Export to Robot and direct mode keep
            // them.
            if (!bRSA && !bDirect || (bRSA && m_Rsa2Rst))
            {
                // Deletes the reinforcement on RSA and repeats its generation.
                // This has to do here because it is used two times in conditions
                if (!m_NoGeneration)
                {
                    OnDeleteRebar(ext);
                    OnDeleteMountingParts(ext);
                }
            }
            // Clear only if no RST in the input
            if (ext.Data.SourceProgram == eSourceProgram.RST)
                ext.Data.ArbitRnf.Clear();
            // SetGeomParams fills the geometry once, and every branch below reads it: dblH sets
            // the import offset and dblSupWidth drives the support check before export.
            AREXRnfUtil RnfUtil = new AREXRnfUtil();
            RnfBeamGeomParam geometry = new RnfBeamGeomParam();
            SetGeomParams(ref geometry, ref RnfUtil, ext);
            // SetParams Arbitraire
            RnfBeamStirParam stirrupRebarParams;
            RnfBeamBarParam barRebarParams;
            RnfBeamShrParam shorRebarParams;
            // Assigned only after the import branch, which always returns before the flag would be
            // read.
            bool flagArbitImportRSA2RST;

            #region RSA to Revit  ( bRSA && m_Rsa2Rst )
            // Import from Robot. Every path through this block returns, so none of the export or
            // local generation code below runs for it.
            if (bRSA && m_Rsa2Rst)
            {
                // Saved data is cleared first. The imported result is written back by OnSaveData
                // near the end of this block.
                OnClearSave(ext);
                // If the connection fails, nothing is imported, but the progress bar is still
                // hidden and OnClose still releases the managers.
                if (base.ThisExtension.Robot.Connect() == true)
                {
                    // Arbitrary rebars are deleted before the import, because both reinforcement
                    // collections are rebuilt from Robot data right after.
                    OnDeleteArbitraryRebar(ext);

                    List<RnfBar> barsParamRnf;
                    List<RnfStirrup> stirrupsParamRnf;
                    List<List<RnfDistZone>> distzonesParamRnf;
                    List<REXMaterialSteel> rnfSteelGrade;
                    REXMaterialConcrete concreteGrade;
                    List<AREXRnfShapeBar> barsFromUserRnf;
                    List<AREXRnfShapeStirrup> stirrupsFromUserRnf;
                    bool importUserArbitRnf = false;

                    try
                    {
                        ext.Data.ParamRnf.Clear();
                        ext.Data.ArbitRnf.Clear();
                        // ImportFromRobot fills every out list, and importUserArbitRnf picks the
                        // branch. When it returns false, neither branch runs, but the block still
                        // goes on to transform, generate, save and close.
                        if (ImportFromRobot(robotImport, geometry,
                                            out barsParamRnf, out stirrupsParamRnf, out distzonesParamRnf,
                                            out rnfSteelGrade, out concreteGrade, out barsFromUserRnf, out stirrupsFromUserRnf, out importUserArbitRnf))
                        {
                            Data.ParametricReinf paramRnfData = ext.Data.ParamRnf;
                            Data.ArbitraryReinf arbRnfData = ext.Data.ArbitRnf;
                            // Robot user bars become arbitrary reinforcement with one empty zone
                            // each, so Bars and BarZones grow together. Stirrup zones come from
                            // the parametric zone lists, one AREXRnfDistZone per list.
                            if (!importUserArbitRnf)
                            {
                                // Set the user-defined reinforcement on the output:
                                paramRnfData.Exist = false;
                                arbRnfData.Exist = true;
                                foreach (AREXRnfShapeBar barShape in barsFromUserRnf)
                                {
                                    arbRnfData.Bars.Add(barShape);
                                    // The zones are the same as for parametric bars
                                    arbRnfData.BarZones.Add(new AREXRnfDistZone());
                                }
                                foreach (AREXRnfShapeStirrup stirShape in stirrupsFromUserRnf)
                                {
                                    arbRnfData.Stirrups.Add(stirShape);
                                }
                                foreach (List<RnfDistZone> zoneList in distzonesParamRnf)
                                {
                                    AREXRnfDistZone rnfDistZone = new AREXRnfDistZone(zoneList.ToArray());
                                    arbRnfData.StirZones.Add(rnfDistZone);
                                }
                                // We have to define the reinforcement material also for arbitrary rnf import.
                                if (m_REXSectMng.FamilyMaterial.Count > 0)
                                    SetConcreteParams(ref concreteGrade);
                                if (!bImportByCmd)
                                    ext.System.SystemBase.Tools.Prograss.Step();
                                // The parametric lists still build the reinforcement object.
                                // Setting NoReinfGeneration and source RSA marks the saved data as
                                // coming from Robot.
                                reinforcement = BeamReinfMngr.GetBeamReinf(barsParamRnf, stirrupsParamRnf, distzonesParamRnf);
                                ext.Data.NoReinfGeneration = true;
                                ext.Data.SourceProgram = eSourceProgram.RSA;
                            }
                            else
                            {
                                // Correctly transform the parametric rnf data to CmdConverter (R&S program) class instance coord system:
                                if(ext.Data.SourceProgram != eSourceProgram.RST)
                                {
                                    // Shifts the parametric data by -0.5·dblH along y; for
                                    // example, dblH 0.6 gives origin (0, -0.3, 0). RST input is
                                    // left unshifted.
                                    TransformDbl trans = new TransformDbl();
                                    trans.Origin = new double[] { 0, -0.5*geometry.dblH, 0 };
                                    ext.Data.ParamRnf.Transform(trans);
                                }
                                // Set the parameters for reinforcement converter
                                if (paramRnfData.Exist == true)
                                    //Set the new parameters from Robot
                                    SetReinfParamsCG(ref barsParamRnf, ref stirrupsParamRnf, ref rnfSteelGrade, ref reinfSteelElemParams, ref aBars);
                                // Set concrete parameters
                                if (m_REXSectMng.FamilyMaterial.Count > 0)
                                    SetConcreteParams(ref concreteGrade);
                                if (!bImportByCmd)
                                    ext.System.SystemBase.Tools.Prograss.Step();
                                reinforcement = BeamReinfMngr.GetBeamReinf(barsParamRnf, stirrupsParamRnf, distzonesParamRnf);
                                // When no parametric reinforcement exists after import, the same
                                // RSA marking as in the user-bar branch is applied.
                                if (!paramRnfData.Exist)
                                {
                                    ext.Data.NoReinfGeneration = true;
                                    ext.Data.SourceProgram = eSourceProgram.RSA;
                                }
                            }
                        }
                    }
                    // If exception raised during import.
                    catch (Exception ex)
                    {
                        // Any import exception is logged and the method returns without
                        // generating, saving or calling OnClose. The progress bar is hidden only
                        // when m_flagProgressRevit is set.
                        REXLogger.Set("");
                        REXLogger.Log(REXLogger.Level.Error, "Reinforcement import exception!: ", ex);
                        if (m_flagProgressRevit)
                        {
                            ext.System.SystemBase.Tools.Prograss.Hide();
                        }
                        return;
                    }

                    // Arbitrary data gets the same half-height shift in every case, RST input
                    // included, unlike the parametric shift above. For example, dblH 0.5 gives
                    // origin (0, -0.25, 0).
                    TransformDbl arbitTransform = new TransformDbl();
                    arbitTransform.Origin = new double[] { 0, -0.5 * geometry.dblH, 0 };
                    ext.Data.ArbitRnf.Transform(arbitTransform);
                    if (!bImportByCmd)
                        ext.System.SystemBase.Tools.Prograss.Step();
                    // GenerateReinforcement is called with true as the last argument here. The
                    // local generation further down passes true only for non-RST sources.
                    GenerateReinforcement(reinforcement, reinfSteelElemParams, aBars, ext, true);
                    GenerateMountingParts(ext);
                    if (!bImportByCmd)
                        ext.System.SystemBase.Tools.Prograss.Steps = 1;
                    // Source, content-generator use and disabled dynamic update are set right
                    // before OnSaveData, so the saved data carries the Robot import state.
                    ext.Data.SourceProgram = eSourceProgram.RSA;
                    ext.Data.UsingContentGenerator = true;
                    ext.Data.EnableDynamicUpdate = false;
                    OnSaveData(ext);
                }

                if (!bImportByCmd)
                    ext.System.SystemBase.Tools.Prograss.Hide();

                // OnClose empties the managers and the deletion lists, so nothing from this run is
                // left for a following call.
                OnClose();
                return;
            }
            #endregion

            #region Revit to RSA (bRSA && m_Rst2Rsa && m_TransferReinforcement) or (bDirect && !bFormowrkOnly)
            // Runs for Robot export with reinforcement transfer, or for direct mode that is not
            // formwork-only. The parametric materials are updated from the database, diameter and
            // steel names in m_Settings. The last argument, false here, separates this call from
            // the arbitrary one after GetArbitrary.
            if ((bRSA && (m_Rst2Rsa && m_TransferReinforcement)) || (bDirect && !bFormworkOnly))
            {
                // Transfer new reinforcement materials to all arbitrary bars
                // in order that corresponding shape type is loaded correctly during export to Robot
                // Nov 2014: Used only for parametric (only one material transferred, arbitrary is done separately)
                if (ext.Data.ParamRnf.Exist)
                    DbRnfUpdate(m_Settings.BarDbName, m_Settings.RsaBarDiamName, m_Settings.RsaBarSteel, m_Settings.RsaStirDiamName, m_Settings.RsaStirSteel, true, false);
            }

            #region Parametric reinforcement
            stirrupRebarParams = new RnfBeamStirParam();
            barRebarParams = new RnfBeamBarParam();
            shorRebarParams = new RnfBeamShrParam();
            // Parametric parameters are built only when reinforcement exists and either geometry
            // transfer is off or reinforcement transfer is on. Otherwise the three parameter
            // objects stay default and the reinforcement object keeps its earlier value.
            if (ext.Data.ParamRnf.Exist)
            {
                // Each setter has a content-generator variant and a plain variant. All of them
                // share reinfSteelElemParams and aBars by ref, so they must run in this order.
                if (m_TransferGeometry == false || m_TransferReinforcement == true)
                {
                    // By default the parametric reinforcement is exported.
                    if (ext.Data.UsingContentGenerator)
                        SetStirParamsCG(ref stirrupRebarParams, ref reinfSteelElemParams, ref aBars, ext);
                    else
                        SetStirParams(ref stirrupRebarParams, ref reinfSteelElemParams, ref aBars, ext);
                    if (ext.Data.UsingContentGenerator)
                        SetBarParamsCG(ref barRebarParams, ref reinfSteelElemParams, geometry, ref aBars, ext);
                    else
                        SetBarParams(ref barRebarParams, ref reinfSteelElemParams, geometry, ref aBars, ext);
                    // Shear parameters are set last, because SetShr*Params takes the bar
                    // parameters that SetBar*Params just filled.
                    if (ext.Data.UsingContentGenerator)
                        SetShrParamsCG(ref shorRebarParams, ref barRebarParams, ref reinfSteelElemParams, ref aBars, ext);
                    else
                        SetShrParams(ref shorRebarParams, ref barRebarParams, ref reinfSteelElemParams, ref aBars, ext);
                    // GetBeamReinf combines the geometry, the three parameter sets and the steel
                    // element parameters into the reinforcement used by export and local
                    // generation.
                    reinforcement = BeamReinfMngr.GetBeamReinf(geometry, stirrupRebarParams, barRebarParams, shorRebarParams, reinfSteelElemParams);
                }
            }
            #endregion
            
            #region Arbitrary reinformcement
            // Arbitrary bars are taken unless the run is formwork-only. For RST input they are
            // taken whenever user rebars were collected; for other input, only in direct mode or
            // in Robot export with reinforcement transfer. For example, RST input with two user
            // rebars gives true, and RSA input in a plain local run gives false.
            flagArbitImportRSA2RST = (!bFormworkOnly && ((ext.Data.SourceProgram == eSourceProgram.RST && m_delRebarUSER.Count > 0) ||
                                     (ext.Data.SourceProgram != eSourceProgram.RST && (bDirect || (bRSA && m_Rst2Rsa && m_TransferReinforcement)))));
            // GetArbitrary also needs at least one collected user rebar. Its last argument is true
            // only outside direct mode and outside Robot export.
            if (flagArbitImportRSA2RST && m_delRebarUSER.Count > 0)
                GetArbitrary(ref reinfSteelElemParams, ref aBars, !((bRSA && m_Rst2Rsa) || bDirect));
            #endregion

            // After GetArbitrary, arbitrary bars get the same database update with the final
            // argument true. UpdateArbitMaterials then applies the new materials to the steel
            // parameters and the bar array.
            if ((bRSA && m_Rst2Rsa && m_TransferReinforcement) || (bDirect && !bFormworkOnly))
            {
                // Transfer new reinforcement materials to all arbitrary bars
                // in order that corresponding shape type is loaded correctly during export to Robot
                // Nov 2014: Used only for arbitrary
                if (ext.Data.ArbitRnf.Exist)
                {
                    DbRnfUpdate(m_Settings.BarDbName, m_Settings.RsaBarDiamName, m_Settings.RsaBarSteel, m_Settings.RsaStirDiamName, m_Settings.RsaStirSteel, true, true);
                    UpdateArbitMaterials(ref reinfSteelElemParams, ref aBars);
                }
            }
            
            #region Export to ROBOT
            // Export to Robot. This block always returns, so nothing is generated or saved in
            // Revit on this path.
            if (bRSA && m_Rst2Rsa)
            {
                // When the first two support widths are both below 0.001, the beam has no
                // supports, so a warning is shown and the export stops.
                if ((geometry.dblSupWidth[0] < 0.001) && (geometry.dblSupWidth[1] < 0.001))
                {
                    ext.System.SystemBase.Tools.Prograss.Hide();
                    MessageBox.Show(ext.GetWindowForParent(), Resources.Strings.Texts.ErrorSupportLack, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ext.System.SystemBase.Tools.Prograss.Hide();
                    return;
                }
                // Counts supports wider than 0.01, and export needs at least two. For example,
                // widths {0.3, 0.0, 0.3} count 2 and pass, while {0.3, 0.005} pass the check above
                // but count 1 and stop.
                int iNoSups = 0;
                for (int iSup = 0; iSup < geometry.dblSupWidth.GetLength(0); iSup++)
                {
                    if (geometry.dblSupWidth[iSup] > 0.01)
                        iNoSups++;
                }
                if (iNoSups < 2)
                {
                    MessageBox.Show(ext.GetWindowForParent(), Resources.Strings.Texts.ErrNo2Supports, Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ext.System.SystemBase.Tools.Prograss.Hide();
                    return;
                }
                // A failed connection skips the export without a message and only hides the
                // progress bar.
                if (base.ThisExtension.Robot.Connect() == true)
                {
                    if (!bImportByCmd)
                    {
                        ext.System.SystemBase.Tools.Prograss.Show(1);
                        ext.System.SystemBase.Tools.Prograss.Header = Resources.Strings.Texts.ProgressHeader;
                        ext.System.SystemBase.Tools.Prograss.Text = Resources.Strings.Texts.ProgressExportToRobot;
                        ext.System.SystemBase.Tools.Prograss.Steps = 0;
                    }
                    try
                    {
                        REXMaterialConcrete concreteGrade = m_REXSectMng.REXMaterial();
                        int retcode = 0;
                        // With no generated rebars collected, parametric reinforcement is marked
                        // absent, unless generation is suppressed or only data is saved.
                        if (m_delRebarREX.Count == 0 && !ext.Data.NoReinfGeneration && !ext.Data.SaveDataOnly)
                            ext.Data.ParamRnf.Exist = false;
                        // The support-lack text is shown only when ExportToRobot returns false
                        // with retcode 1. Other false results show nothing.
                        if (ExportToRobot(robotImport, geometry, stirrupRebarParams, barRebarParams, shorRebarParams, reinfSteelElemParams,
                                          reinforcement, aBars,
                                          ext, inObjectReinf, m_FreezeRobotReinforcement, 
                                          m_TransferGeometry, m_TransferReinforcement, concreteGrade, out retcode) == false && retcode == 1)
                        {
                            MessageBox.Show(Resources.Strings.Texts.ErrorSupportLack);
                        }
                        if (!bImportByCmd)
                            ext.System.SystemBase.Tools.Prograss.Steps = 1;
                    }
                    // If there is an exception - it has to be deleted so far because of runtime debugging (CR 21-08173)
                    catch (Exception ex)
                    {
                        // Export exceptions are logged and not rethrown. The method still hides
                        // the progress bar and returns.
                        REXLogger.Set("");
                        REXLogger.Log(REXLogger.Level.Error, "Reinforcement export exception!: ", ex);
                    }
                }
                if (!bImportByCmd)
                    ext.System.SystemBase.Tools.Prograss.Hide();
                return;
            }
            #endregion

            #region Generation Revit
            // Local generation runs when generation is allowed, when non-RST input has arbitrary
            // bars or stirrups, in direct mode, or when m_bRsaRxdLoaded is set.
            if ((!ext.Data.NoReinfGeneration || (ext.Data.SourceProgram != eSourceProgram.RST && ext.Data.ArbitRnf.Exist && (ext.Data.ArbitRnf.Bars.Count > 0 || ext.Data.ArbitRnf.Stirrups.Count > 0))) || bDirect || m_bRsaRxdLoaded)
            {
                // For RST input the CG database name is written out as well, so the saved names
                // match the content generator.
                ext.Data.ShapeDbName = m_REXRebarMng.ShapeDbNameCG;
                // To continue consistent reinforcement creation using CGEnerator, we run it also for RST reinforcement.
                // But to be consistent with normal TARR approach, we set DbName from CG to the output (if there is no DB error)
                if (ext.Data.SourceProgram == eSourceProgram.RST && ext.Data.UsingContentGenerator)
                    ext.Data.BarDbName = m_REXRebarMng.DbNameCG;

                // Initialize progress bar:
                if (m_flagProgressRevit)
                {
                    IREXProgress progressRevit = ext.System.SystemBase.Tools.Prograss;
                    progressRevit.Header = Resources.Strings.Texts.ProgressHeader;
                    progressRevit.Steps = 1;
                    progressRevit.Show(1);
                }

                // Get the shapes of the bars and stirups
                if (flagArbitImportRSA2RST)
                    // Because in this place old barLeafs are on the input:
                    GetArbitraryShapes(reinfSteelElemParams);

                // Work with the parametric reinforcement
                if (!m_NoGeneration)
                {
                    // Parametric shapes are rebuilt from the reinforcement object. The CG path
                    // also gets the shape database name stored just above.
                    ext.Data.ParamRnf.Clear();
                    if (ext.Data.ParamRnf.Exist)
                    {
                        if (ext.Data.UsingContentGenerator)
                            GetParametricShapesCG(reinforcement, reinfSteelElemParams, ext.Data.ShapeDbName);
                        else
                            GetParametricShapes(reinforcement, reinfSteelElemParams);
                    }
                }

                // Rebars are created only when data is not save-only and generation is not
                // suppressed. The last argument is false for RST input.
                if ((!ext.Data.SaveDataOnly && !m_NoGeneration))
                    GenerateReinforcement(reinforcement, reinfSteelElemParams, aBars, ext, (ext.Data.SourceProgram != eSourceProgram.RST));
            }

            // Mounting parts are generated even when the generation block above was skipped,
            // unless only data is saved.
            if (!ext.Data.SaveDataOnly)
                GenerateMountingParts(ext);
            #endregion

            #region Save Data
            // Saving marks the data as not coming from Robot and records the CG database names.
            // Without the content generator the bar database name is an empty string.
            ext.Data.InfoData.ReinfFromRSA = false;
            ext.Data.ShapeDbName = m_REXRebarMng.ShapeDbNameCG;

            if (ext.Data.UsingContentGenerator)
                ext.Data.BarDbName = m_REXRebarMng.DbNameCG;
            else
                ext.Data.BarDbName = "";

            OnSaveData(ext);

            if (m_flagProgressRevit)
                ext.System.SystemBase.Tools.Prograss.Hide();
            #endregion
            #endregion
        }

        /// <summary>
        /// Removes the information about reinforcement from the model object.
        /// </summary>
        /// <returns>True - recalculate, false - no need to recalculate</returns>
        public virtual bool OnClear()
        {
            Extension ext = (Extension)base.ThisExtension;
            // Two passes over the selection. The first loads host data for the elements this
            // extension wrote parameters to and collects their rebars and mounting parts. After
            // deletion, the second pass removes the host data from those same elements.
            List<FamilyInstance> locObjects = CheckSelectElement();
            REXParameter.ParameterState[] stateParameter = new REXParameter.ParameterState[locObjects.Count];
            for (int n = 0; n < locObjects.Count; n++)
            {
                Element revitElement = locObjects[n];
                stateParameter[n] = ext.Revit.Parameters.State(revitElement);
                List<Element> revitElementListExtension = new List<Element>();
                // Generate (delete and generate) some parameters ONLY in the extension who created them
                if (base.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(revitElement, ref revitElementListExtension).Contains(base.ThisApplication.Context2.Extension.Name))
                {
                    // Search the Id of Bar and MountPart in the object generate for the extension
                    ext.Data.InitializeCounter = 0;
                    // The searches run only when LoadFromHost succeeds, because they read the
                    // rebar and mounting-part ids that it loads into InfoData.
                    if (LoadFromHost(revitElement, ext))
                    {
                        SearchBarInObject(revitElement, ext);
                        SearchMountPartInObject(revitElement, ext);
                    }
                }
            }
            // The save-only flag and the rebar count are read before deleting. The result is true
            // when either shows existing content; for example, 3 rebars gives true, and 0 rebars
            // with no saved data gives false.
            bool existData = ext.Data.SaveDataOnly;
            int numberRebars = OnDeleteRebarCount;
            // Delete reinforcement and mounting
            OnDeleteRebar(ext);
            OnDeleteMountingParts(ext);

            for (int n = 0; n < locObjects.Count; n++)
            {
                Element revitElement = locObjects[n];
                List<Element> revitElementListExtension = new List<Element>();
                // Generate (delete and generate) some parameters ONLY in the extension who created them
                if (base.ThisExtension.Revit.Parameters.GetExtensionsIdFromElement(revitElement, ref revitElementListExtension).Contains(base.ThisApplication.Context2.Extension.Name))
                {
                    // Host data is removed only from elements this extension wrote to, the same
                    // test as in the first pass.
                    RemoveFromHost(revitElement, ext);
                }

            }
            if (m_flagProgressRevit)
                ext.System.SystemBase.Tools.Prograss.Hide();

            if ((numberRebars != 0) || existData)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The data of the command will back to the original input: without changes
        /// </summary>
        public virtual void OnDataBack()
        {
            Extension ext = (Extension)base.ThisExtension;
            // Every form group returns to its defaults before the outline is rebuilt.
            ext.Data.FormsGeom.SetDefault();
            ext.Data.FormsStrr.SetDefault();
            ext.Data.FormsZone.SetDefault();
            ext.Data.FormsMain.SetDefault();
            ext.Data.FormsAdd.SetDefault();
            ext.Data.FormsAdd2.SetDefault();
            ext.Data.FormsAreas.SetDefault();
            ext.Data.FormsBarDivision.SetDefault();

            ParamSection param = m_REXSectMng.SectionParam(REXSectionTypeCut.FACE);
            // Only the orientation of the face transform is kept. Zeroing the origin makes the
            // outline local to the section's axes with no translation.
            TransformDbl TransOut = new TransformDbl(param.transformFace.GetTransformDbl());
            TransOut.Origin[0] = 0;
            TransOut.Origin[1] = 0;
            TransOut.Origin[2] = 0;
            double[] aveOutlineContur = param.dblContourFaceCoord;
            aveOutlineContur = REXGeometry.TransformManyPt2Local(aveOutlineContur, TransOut);

            ext.Data.GeomData.OutlineContur = aveOutlineContur;
        }

        //-------------------------------------------------------------------------------------------------------------------------------
        
        /// <summary>
        /// Release/Dispose all the resources
        /// </summary>
        public void OnClose()
        {
            // Dropping the cached box makes GetBoxModel rebuild it the next time it is used.
            m_BoxModel = null;
            if (m_REXRebarMng != null)
            {
                // Content-generator data is cleared before the regular rebar data, and the
                // converters are closed last.
                m_REXRebarMng.ClearCG();
                m_REXRebarMng.Clear();
                m_REXRebarMng.CloseConverters();
            }

            if (m_REXMountPartMng != null)
                m_REXMountPartMng.Clear();

            if (m_REXSectMng != null)
                m_REXSectMng.Close();

            // The deletion lists are emptied but kept, so ReInitialize and later searches reuse
            // the same objects. The null checks skip lists that are not set.
            if (m_delRebarREX != null)
                m_delRebarREX.Clear();

            if (m_delRebarOTHER != null)
                m_delRebarOTHER.Clear();

            if (m_delRebarUSER != null)
                m_delRebarUSER.Clear();

            if (m_delMountParts != null)
                m_delMountParts.Clear();

            m_iter = null;

            if (m_elements != null)
                m_elements.Clear();
            m_SelectElemIds = null;

            // m_commandData and m_SelectElemIds are nulled, so ReInitialize fetches them again.
            // m_activeDocument stays set, and ReInitialize keeps it.
            m_commandData = null;

            m_RobotBeam = null;
        }
        
        //**********************************************************************************************************************************
        /// <summary>
        /// Reinitialize all the object-variables of the command
        /// </summary>
        protected void ReInitialize()
        {
            Extension ext = (Extension)base.ThisExtension;
            // Check the ExternalCommandData
            if (m_commandData == null)
            {
                // Command data, selection and active document are fetched only when missing, so
                // values set before this call are kept.
                m_commandData = ext.Revit.CommandData();
            }
            if (m_SelectElemIds == null)
            {
                m_SelectElemIds = m_commandData.Application.ActiveUIDocument.Selection.GetElementIds();
            }
            // Check the Active Document
            if (m_activeDocument == null)
            {
                m_activeDocument = m_commandData.Application.ActiveUIDocument.Document;
            }
            // Reinitialize all
            m_REXRebarMng = new REXRebarMngr(ext);

            // The rebar manager is always replaced. The mounting-part manager and both section
            // managers are created only when missing, so instances added earlier stay in them.
            if (m_REXMountPartMng == null)
                m_REXMountPartMng = new REXMountPartMngr(ext);
            if (m_REXSectMng == null)
                m_REXSectMng = new REXElementMngr(ext, REXObjectType.BEAM);
            // A second beam section manager. OnInitializeObj fills it with the same instances and
            // analyzes it with the support placed at CENTER instead of DOWN.
            if (m_REXSectMngT == null)
            {
                m_REXSectMngT = new REXElementMngr(ext, REXObjectType.BEAM);
            }
            // The rebar and mounting-part managers both work against the main section manager, not
            // m_REXSectMngT.
            m_REXRebarMng.REXElementMngr = m_REXSectMng;
            m_REXMountPartMng.REXElementMngr = m_REXSectMng;
            m_bImperialDiam = false;
            // Progress display is on by default. OnRun turns it off only when m_RobotBeam is set,
            // which this method nulls.
            m_flagProgressRevit = true;
            m_AddJoinAcisFilesAbstractGeom = new List<string>();
            m_AddJoinAcisFilesRealGeom = new List<string>();
            m_AsdObjectId = "";
            // Every transfer flag starts false, so OnRun runs in plain local mode unless the flags
            // are set after this call.
            m_Draw2Asd = false;
            m_Rst2Rsa = false;
            m_Rsa2Rst = false;
            m_TransferGeometry = false;
            m_TransferReinforcement = false;
            m_FreezeRobotReinforcement = false;
            m_RobotBeam = null;

            // The lists are emptied only when they exist, so a null list stays null here.
            if (m_delRebarUSER != null)
            {
                m_delRebarUSER.Clear();
            }
            if (m_delRebarREX != null)
            {
                m_delRebarREX.Clear();
            }
            if (m_delRebarOTHER != null)
            {
                m_delRebarOTHER.Clear();
            }
            if (m_delMountParts != null)
            {
                m_delMountParts.Clear();
            }
            if (m_iter != null)
            {
                m_iter.Reset();
            }
        }
        
        /// <summary>
        /// Gets the model bounding box.
        /// </summary>
        /// <returns></returns>
        public Dictionary<Int64, REXBoundBoxRevitElement> GetBoxModel()
        {
            // Computed once and cached in m_BoxModel until OnClose nulls it.
            if (m_BoxModel == null)
            {
                // Get all the elements of the model
                IList<Element> docElements = REXGeometryRvt.FilterElements(m_activeDocument, new Type[] { typeof(FamilyInstance), typeof(Wall), typeof(Opening),
                                                typeof(Floor), typeof(WallFoundation) });
                // Get all the bounding boxes of the elements
                ViewDetailLevel viewDetailLev = ViewDetailLevel.Fine;
                // Boxes are built at fine detail. Edges within 2.0 count as the same edge, and a
                // quarter of that, 0.5, is passed as the next tolerance, together with 20.
                double maxDistSameEdge = 2.0;
                REXBoundBoxExtended.BuildElementsBoundingBox(docElements, 20, maxDistSameEdge, 0.25 * maxDistSameEdge, viewDetailLev, ref m_BoxModel);
            }
            return m_BoxModel;
        }

        /// <summary>
        /// Gets the theoretical reinforcement result packages.
        /// </summary>
        public List<object> GetTheoreticalResultPackages()
        {
            return TheoreticalReinfPackages;
        }
                     
        /// <summary>
        /// Clear some lists
        /// </summary>
        protected void ClearRebar()
        {
            // Only the generated and other-extension lists are emptied; m_delRebarUSER and
            // m_delMountParts keep their entries.
            m_delRebarREX.Clear();
            m_delRebarOTHER.Clear();
        }

        /// <summary>
        /// To analyze the state parameter of the reinforcement
        /// </summary>
        /// <param name="param">state of parameter for each family instance selected</param>
        protected void OnCheckReinf(REXParameter.ParameterState[] param)
        {
            Extension ext = (Extension)base.ThisExtension;
            // The dialog is shown only when CheckReinforcement returns true.
            if(CheckReinforcement(param, ext))
            {
                CheckDialog(param);
            }
        }

        /// <summary>
        /// To analyze the state parameter of the reinforcement from Robot
        /// </summary>
        /// <param name="param">state of parameter for each family instance selected</param>
        protected void OnCheckReinfRobot(REXParameter.ParameterState[] param)
        {
            Extension ext = (Extension)base.ThisExtension;
            // Same check as OnCheckReinf, but the result is ignored and no dialog is shown.
            CheckReinforcement(param, ext);
        }

        /// <summary>
        /// Reconciliate the rebar save in m_delRebarUSER with the state of parameter because some parameter can be deleted
        /// </summary>
        protected void ReconciliateRebarUser()
        {
            // Walks backward so that removing an entry does not skip the next one. Every rebar
            // whose parameter state is anything other than None leaves the list. Null entries
            // stay.
            for (int n = m_delRebarUSER.Count - 1; n >= 0; n--)
            {
                Element delRebar = m_delRebarUSER[n];
                IREXStorage<Element> parameters = base.ThisExtension.Revit.Parameters;
                if (delRebar != null && parameters.State(delRebar) != REXParameter.ParameterState.None)
                {
                    m_delRebarUSER.Remove(m_delRebarUSER[n]);
                }
            }
        }

        /// <summary>
        /// Search the user arbitrary bar present in the object (to remove the rebar)
        /// </summary>
        protected bool SearchUserBarInObject(Rebar bar)
        {
            // A rebar is added at most once, on the first section whose element id matches its
            // host id. The method returns false when the rebar is hosted elsewhere.
            for (int n = 0; n < m_REXSectMng.Count; n++)
            {
                if (bar.GetHostId().Value == m_REXSectMng.FamilyObj(n).Id.Value)
                {
                    m_delRebarUSER.Add(bar);
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Search the rebar present in the object (to remove the rebar)
        /// </summary>
        protected void SearchBarInObject()
        {
            // Ids stored in InfoData are resolved in the active document. Rebars hosted by any
            // section element go to m_delRebarREX, and an id that no longer resolves to a Rebar
            // sets m_RemovedRebars.
            Data.InfoContx infoData = ((Extension)base.ThisExtension).Data.InfoData;
            if (infoData != null)
            {
                for (int n = 0; n < infoData.Count_RebarInfoId; n++)
                {
                    ElementId searchID = new ElementId(infoData.Get_RebarInfoId(n));
                    Rebar bar = m_commandData.Application.ActiveUIDocument.Document.GetElement(searchID) as Rebar;
                    if (bar != null)
                    {
                        for (int i = 0; i < m_REXSectMng.Count; i++)
                        {
                            if (bar.GetHostId().Value == m_REXSectMng.FamilyObj(i).Id.Value)
                            {
                                m_delRebarREX.Add(bar);
                                break;
                            }
                        }
                    }
                    else
                    {
                        m_RemovedRebars = true;
                    }
                }
            }
        }

        /// <summary>
        /// Search the rebar present in the object (to remove the rebar)
        /// </summary>
        /// <param name="bar">The bar in the document</param>
        /// <param name="param">The parameter's State of the object (exist, need to create...)</param>
        protected void SearchBarInObject(Rebar bar, REXParameter.ParameterState[] param)
        {
            // param is indexed like the section manager, so the host section's state picks the
            // list. A state of None or other extensions present sends the rebar to
            // m_delRebarOTHER; any other state sends it to m_delRebarREX.
            for (int i = 0; i < m_REXSectMng.Count; i++)
            {
                if (bar.GetHostId().Value == m_REXSectMng.FamilyObj(i).Id.Value)
                {
                    if (param[i] == REXParameter.ParameterState.CreatedOtherExtensionsPresent || param[i] == REXParameter.ParameterState.None)
                        m_delRebarOTHER.Add(bar);
                    else
                        m_delRebarREX.Add(bar);
                    break;
                }
            }
        }

        /// <summary>
        /// Search the rebar present in the object (to remove the rebar)
        /// </summary>
        protected void SearchBarInObject(Element element, Extension ext)
        {
            Data.InfoContx infoData = ext.Data.InfoData;
            // Unlike the overload without arguments, only rebars hosted by the given element are
            // collected. Ids that no longer resolve are ignored without setting m_RemovedRebars.
            for (int n = 0; n < infoData.Count_RebarInfoId; n++)
            {
                ElementId searchID = new ElementId(infoData.Get_RebarInfoId(n));
                Rebar bar = m_commandData.Application.ActiveUIDocument.Document.GetElement(searchID) as Rebar;
                if (bar != null)
                {
                    if (bar.GetHostId().Value == element.Id.Value)
                    {
                        m_delRebarREX.Add(bar);
                    }
                }
            }
        }


        /// <summary>
        /// Search the mountParts present in the object (to remove the mountParts)
        /// </summary>
        protected void SearchMountPartInObject()
        {
            Data.InfoContx infoData = ((Extension)base.ThisExtension).Data.InfoData;
            if (infoData != null)
            {
                for (int n = 0; n < infoData.Count_MountPartInfoId; n++)
                {
                    ElementId searchID = new ElementId(infoData.Get_MountPartInfoId(n));
                    // Ids that no longer resolve to an element are skipped.
                    Element part = m_commandData.Application.ActiveUIDocument.Document.GetElement(searchID);
                    if (part != null)
                    {
                        for (int i = 0; i < m_REXSectMng.Count; i++)
                        {
                            m_delMountParts.Add(part);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Search the mountParts present in the object (to remove the mountParts)
        /// </summary>
        protected void SearchMountPartInObject(Element element, Extension ext)
        {
            Data.InfoContx infoData = ext.Data.InfoData;
            for (int n = 0; n < infoData.Count_MountPartInfoId; n++)
            {
                // Every stored mounting-part id that still resolves to an element is added to
                // m_delMountParts.
                ElementId searchID = new ElementId(infoData.Get_MountPartInfoId(n));
                Element part = m_commandData.Application.ActiveUIDocument.Document.GetElement(searchID);
                if (part != null)
                {
                    m_delMountParts.Add(part);
                }
            }
        }


        /// <summary>
        /// Test if the element is present in the list of element
        /// </summary>
        /// <param name="locObject">list of element</param>
        /// <param name="obj">element to test</param>
        protected void AddNewFamilyInst(List<FamilyInstance> locObject, FamilyInstance obj)
        {
            // Compares by element id, so a second wrapper for the same instance is not added
            // again.
            foreach (FamilyInstance itemLoc in locObject)
            {
                if (itemLoc.Id.Value == obj.Id.Value)
                    return;
            }
            locObject.Add(obj);
        }

        /// <summary>
        /// Test if the object can be reinforced
        /// </summary>
        /// <param name="locObject">object to check</param>
        /// <returns>true: the object can be reinforced, false: the object can't be reinforced</returns>
        protected bool AddNewFamilyInst(FamilyInstance locObject)
        {
            // Only concrete and precast concrete instances are accepted; any other structural
            // material returns false.
            if ((REXGeometryRvt.GetFamilyMaterial(locObject).Equals(StructuralMaterialType.Concrete)) ||
                 (REXGeometryRvt.GetFamilyMaterial(locObject).Equals(StructuralMaterialType.PrecastConcrete)))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Initialize the object with list of family to reinforce
        /// </summary>
        /// <param name="familyList">list of family</param>
        protected bool OnInitializeObj(List<FamilyInstance> familyList)
        {
            Extension ext = (Extension)base.ThisExtension;
            // An empty list reports ErrorSelectType. Instances that fail the material test are
            // skipped silently, while a tapered section or any exception stops the whole
            // initialization with an error.
            if (familyList.Count != 0)
            {
                for (int n = 0; n < familyList.Count; n++)
                {
                    try
                    {
                        if (AddNewFamilyInst(familyList[n]))
                        {
                            // A temporary family converter reads the section parameters only to
                            // reject tapered sections. It is closed on both the reject path and
                            // the accept path.
                            REX.ContentGenerator.Converters.RVTFamilyConverter converterTemp = new REX.ContentGenerator.Converters.RVTFamilyConverter(m_commandData, false);
                            REX.ContentGenerator.Families.REXFamilyType_ParamSection familyBoxTemp = converterTemp.
                                                                                GetFamily(familyList[n], REX.ContentGenerator.Families.ECategoryType.CATEGORY_SectionBased)
                                                                                as REX.ContentGenerator.Families.REXFamilyType_ParamSection;
                            if (familyBoxTemp != null && familyBoxTemp.Parameters.Tapered)
                            {
                                ((Extension)base.ThisExtension).GenerateError(Resources.Strings.Texts.ErrorVariableInertia, REXErrorLevel.TRC_ERROR);
                                familyBoxTemp = null;
                                converterTemp.Close();
                                converterTemp = null;
                                return false;
                            }
                            // Each accepted instance goes into both section managers, which are
                            // analyzed with different support placement below.
                            m_REXSectMng.Add(familyList[n]);
                            m_REXSectMngT.Add(familyList[n]);
                            familyBoxTemp = null;
                            converterTemp.Close();
                            converterTemp = null;
                        }
                    }
                    catch
                    {
                        ((Extension)base.ThisExtension).GenerateError(Resources.Strings.Texts.ErrorElement, REXErrorLevel.TRC_ERROR); // "can not check the rebar"
                        return false;
                    }
                }
                // When no instance passed the material test, ErrorElement is reported and the
                // method returns false.
                if (m_REXSectMng.Count != 0)
                {
                    bool resultRebarMng = false;
                    // The rebar manager is initialized the same way as the content-generator
                    // setting, CG or plain.
                    if (((Extension)base.ThisExtension).Data.UsingContentGenerator)
                        resultRebarMng = m_REXRebarMng.InitializeCG(false);
                    else
                        resultRebarMng = m_REXRebarMng.Initialize();
                    if (m_BoxModel == null)
                    {
                        m_BoxModel = GetBoxModel();
                    }
                    // The result needs both the main DOWN analysis and the rebar manager setup.
                    // The CENTER analysis only sets m_bCheckT, and the mounting-part
                    // initialization only sets IsMountPartPanel.
                    bool resultSectMng = (m_REXSectMng.Analize(true, REXPlaceSupport.DOWN, m_BoxModel) && resultRebarMng);
                    m_bCheckT = m_REXSectMngT.Analize(true, REXPlaceSupport.CENTER, m_BoxModel);
                    ext.IsMountPartPanel = m_REXMountPartMng.Initialize();

                    // Errors collected by both managers are passed on before the span check, so
                    // they are reported even when it fails.
                    ext.GenerateError(m_REXSectMng.REXException);
                    ext.GenerateError(m_REXRebarMng.REXException);
                    // A geometry with zero spans fails even when both analyses succeeded.
                    if(InitializeGeometry().GeomNumberSpan == 0)
                    {
                        ext.GenerateError(Resources.Strings.Texts.ErrorElementSpan, REXErrorLevel.TRC_ERROR);
                        return false;
                    }
                    return resultSectMng;
                }
                else
                    ext.GenerateError(Resources.Strings.Texts.ErrorElement, REXErrorLevel.TRC_ERROR); //"select family instance"
                return false;
            }
            ((Extension)base.ThisExtension).GenerateError(Resources.Strings.Texts.ErrorSelectType, REXErrorLevel.TRC_ERROR);
            return false;
        }
    }
    //*************************************************************************************************************************************
}
