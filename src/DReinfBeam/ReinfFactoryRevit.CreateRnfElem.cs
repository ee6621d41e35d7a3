/*
 * Transfers a reinforced concrete beam, with its geometry and reinforcement, into a Robot beam
 * object, and collects the Revit rebar types that a beam's reinforcement uses. ExportToRobot is
 * the main path: it rebuilds the parametric and arbitrary shape lists, turns support and span data
 * into Robot beam geometry, converts each bar and stirrup into a Robot rebar with a span
 * assignment, and pushes everything through the RobotImport object. GetRsaBarSpan and
 * GetRsaStirSpan match bar midpoints and stirrup insertion points against the support positions to
 * find span numbers. GetDiamList and GetBarRebarBarFamiliesList read rebars the class has already
 * gathered and look up their diameters and rebar types in the active Revit document.
 */
namespace REX.DReinfBeam
{
    using REX.Common;
    using REX.Common.Geometry;
    using REX.Common.Reinforcement;
    using REX.Common.Revit;
    using REX.Common.Revit.Concrete;
    using REX.Common.Revit.Geometry;
    using REX.Common.Revit.NortaRixegory;
    using REX.Common.Robot;
    using REX.Common.Robot.Reinforcement;
    using REX.Common.Structural.Material;
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.DB.Structure;
    using ContentGenerator = REX.ContentGenerator;
    using static REX.DReinfBeam.Data;

    internal partial class ReinfFactoryRevit : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Returns false without touching the model when Robot cannot be reached or no Robot beam
        /// is held. It returns true once the geometry and optional reinforcement steps have run.
        /// _ErrCode is set to 0 on every path. Geometry goes to Robot only when _TransferGeometry
        /// is set. Bars are created only when _TransferReinforcement and IsReinfObject are both set
        /// and the beam is frozen or running without UI.
        /// </summary>
        private bool ExportToRobot
        (
            RobotImport import,
            RnfBeamGeomParam GeomPar,
            RnfBeamStirParam StirPar,
            RnfBeamBarParam BarPar,
            RnfBeamShrParam ShrPar,
            RnfBeamSteelElemParam SteelPar,
            RnfBeamReinforcement Reinf,
            Galrivo.Common.GALRIVO_DB_Bar[] dbParm,
            Extension ext,
            bool IsReinfObject,
            bool _IsFreezed,
            bool _TransferGeometry,
            bool _TransferReinforcement,
            REXMaterialConcrete _ConcretePar,
            out int _ErrCode
        )
        {
            _ErrCode = 0;

            // Reading RobotApplication can itself throw when Robot is unavailable, so the check
            // sits inside try and any exception counts as no connection.
            try
            {
                if (ThisExtension.Robot.RobotApplication == null)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            if (m_RobotBeam == null) return false;

            bool blnIsNoUI = ext.ExtensionContext.Control.NoUI;

            import.RobotInteractive = false;

            var ParamRnf = ext.Data.ParamRnf;
            var ArbRnf = ext.Data.ArbitRnf;
            // Shape lists are rebuilt against the Robot shape database before conversion so that
            // shape codes match what Robot expects.
            if (_TransferReinforcement)
            {
                if (ParamRnf.Exist)
                {
                    // Parametric shapes are cleared and regenerated from Reinf and SteelPar, so
                    // stale shapes from an earlier run are not exported twice.
                    ext.Data.ParamRnf.Clear();
                    GetParametricShapesCG(Reinf, SteelPar, import.GetShapeDbName());
                }

                // Arbitrary shapes are re-derived when they did not come from RSA, or when they
                // came from RSA with a shape database name that differs from the current Robot
                // one.
                if ((ArbRnf.Exist && ext.Data.SourceProgram == eSourceProgram.RSA && ext.Data.ShapeDbName != import.GetShapeDbName())
                    || (ext.Data.SourceProgram != eSourceProgram.RSA))
                {
                    GetArbitraryShapes(SteelPar, import.GetShapeDbName());
                }
            }

            var robBeam = (global::bbm.RCBeam)m_RobotBeam;

            if (robBeam == null) return false;

            // When element IDs are set, the Robot beam gets one element per ID.
            if (m_Settings.ElementIDs != null)
            {
                m_RobotBeam.NumberOfElements = m_Settings.ElementIDs.Count;
            }

            //set specified settings
            var robSteel = (global::butl.RCSteel)robBeam.Steel;


            // Steel grade names are written only when reinforcement is transferred, so a
            // geometry-only export keeps the steel already selected in Robot.
            if (_TransferReinforcement)
            {
                robSteel.set_SelectedName(global::butl.IRCSteelType.RCSTEEL_TRANSVERSAL, m_Settings.TranSteelName);
                robSteel.set_SelectedName(global::butl.IRCSteelType.RCSTEEL_LONGITUDINAL, m_Settings.LongSteelName);
            }
            var RobotReinf = (global::butl.RCReinforcement)robBeam.Reinforcement;
            // Reinforcement is unfrozen before any changes. Its final frozen state is set again
            // from _IsFreezed after the bars are created.
            RobotReinf.Freeze(false);

            List<double> spanLength = new List<double>();
            List<double> barLength = new List<double>();
            double suppArea, contAreaVert;
            double[] dummy = new double[3];
            // This converter gets a zero origin and is only used for ConvertBeamGeom below. Bars
            // use a second converter with a real transform.
            var rnf2Rebar = new AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), dummy, 0, 0);

            var data = ext.Data;
            var geomData = data.GeomData;
            // Holds the position of each support along the beam, measured from the start of the
            // outline.
            double[] DistSuppPos = new double[geomData.GeomNumberSupp];
            double AddDimSupp = 0;
            
            // Despite its name, this list holds one support type per support, and each entry is
            // PINNED.
            List<RobotImport.eBeamSuppType> listSuppWidth = new List<RobotImport.eBeamSuppType>();

            for (int i = 0; i < geomData.GeomNumberSupp; i++)
            {
                double suppWidth = data.GetGeomSupp(i);   //[mm]
                
                // Zpracování typu podepření DOWN_SEPERATE
                if (geomData.GeomSuppConnect[i] == TypeSupportConnect.DOWN_SEPERATE)
                {
                    // The change is written back into the shared geometry data, so later readers
                    // of GeomSuppConnect see DOWN_JOINT instead of DOWN_SEPERATE.
                    geomData.GeomSuppConnect[i] = TypeSupportConnect.DOWN_JOINT;
                }
                
                // The first support sits at half its width. Each later one adds the previous span,
                // minus AddDimSupp, which stays 0 here. Example: first support 300 mm wide with a
                // 5000 mm first span gives positions 150 and 5150.
                if (i == 0)
                {
                    DistSuppPos[i] = suppWidth / 2;
                }
                else
                {
                    DistSuppPos[i] = DistSuppPos[i - 1] + geomData.GeomSpan[i - 1] - AddDimSupp;
                }
                
                if(i != 0)
                    AddDimSupp = 0;
                
                listSuppWidth.Add(RobotImport.eBeamSuppType.PINNED);
            }
            
            //get new controur
            rnf2Rebar.ConvertBeamGeom(geomData.GeomNumberSpan, geomData.OutlineContur, DistSuppPos, geomData.GeomSupp, GeomPar.intTopEdgeNum,
                                 GeomPar.intBottomEdgeNum, out contAreaVert, out suppArea, out spanLength, out barLength);

            //put results here
            if (_TransferGeometry)
                import.SetBeamGeom(ref robBeam, spanLength, barLength, listSuppWidth, contAreaVert, suppArea, _ConcretePar);

            // The single cover distance from the stirrup form is applied to the bottom, top and
            // side covers alike.
            var calcOptions = robBeam.CalculationOptions;
            calcOptions.CoverBottom = ext.Data.FormsStrr.NewCover.Distance;
            calcOptions.CoverTop = ext.Data.FormsStrr.NewCover.Distance;
            calcOptions.CoverSide = ext.Data.FormsStrr.NewCover.Distance;

            //create reinforcement
            if (_TransferReinforcement && IsReinfObject && (_IsFreezed || blnIsNoUI))
            {
                // Parametric bars go to listRobotRebarPar and parametric stirrups to
                // listRobotRebarArb, since CreateRnf takes bars and stirrups as separate lists.
                List<RobotRebarNew> listRobotRebarPar = new List<RobotRebarNew>();      
                List<RobotRebarNew> listRobotRebarArb = new List<RobotRebarNew>();      

                //transform Fs into local CS
                double[] insPtUser = new double[3];
                AREXRnfUtil Util = new AREXRnfUtil();

                // The outline vertex that becomes the local origin depends on winding: bottom edge
                // number plus one for a clockwise outline, the bottom edge number itself
                // otherwise.
                int outIndVert = 0;
                if (GeomPar.blnIsOutlineClockwise)
                    outIndVert = GeomPar.intBottomEdgeNum + 1;
                else
                    outIndVert = GeomPar.intBottomEdgeNum;

                Util.GetFromPnt(insPtUser, 1, GeomPar.dblOutline, outIndVert);
                var TrReinfOst = new TransformDbl();

                // The basis vectors cycle the axes, so local X lies along global Z, local Y along
                // global X and local Z along global Y, with the origin at the chosen outline
                // vertex.
                TrReinfOst.BasisX = new double[] { 0, 0, 1};
                TrReinfOst.BasisY = new double[] { 1, 0, 0 };
                TrReinfOst.BasisZ = new double[] { 0, 1, 0 };
                TrReinfOst.Origin = insPtUser;

                var rnf2Rebar2 = new AREXRnf2RobotRebarNew(import.GetNewRobotReinfShapeCode(), TrReinfOst);

                //Get span for division
                int topDivCnt = (BarPar.blnTopBarDivision && BarPar.intTopBarDivisionType == 2) ? GeomPar.intSpanNum : 1;
                int botDivCnt = (BarPar.blnBottomBarDivision && BarPar.intBottomBarDivisionType == 2) ? GeomPar.intSpanNum : 1;
                if (ParamRnf.Exist)
                {
                    //Bottom bars
                    if (Reinf.intDownBarNum > 0)
                    {
                        for (int i = 0; i < botDivCnt; i++)
                        {

                            for (int k = 0; k < Reinf.intDownBarNum; k++)
                            {
                                var shpCntrlPar = ParamRnf.DownBars[i][k];
                                // A shape with several segments becomes one Robot bar per segment,
                                // and each segment gets its own span from its own midpoint.
                                bool blnIsArbit = shpCntrlPar.SegmentCount > 1;
                                RobotRebarNew robBar = null;
                                if (blnIsArbit)
                                {
                                    foreach (var seg in shpCntrlPar.ShapeSegments)
                                    {
                                        robBar = rnf2Rebar2.ConvertBar(seg);
                                        robBar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                        robBar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_DOWN;
                                        robBar.Span = (ushort)GetRsaBarSpan(GeomPar, seg);
                                        listRobotRebarPar.Add(robBar);
                                    }
                                }
                                else
                                {
                                    robBar = rnf2Rebar2.ConvertBar(shpCntrlPar);
                                    robBar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                    robBar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_DOWN;
                                    robBar.Span = (ushort)GetRsaBarSpan(GeomPar, shpCntrlPar);
                                    listRobotRebarPar.Add(robBar);
                                }
                            }
                        }
                    }

                    //Top bars
                    if (Reinf.intUpBarNum > 0)
                    {
                        for (int i = 0; i < topDivCnt; i++)
                        {
                            for (int k = 0; k < Reinf.intUpBarNum; k++)
                            {
                                var shpCntrlPar = ParamRnf.UpBars[i][k];
                                bool blnIsArbit = shpCntrlPar.SegmentCount > 1;
                                RobotRebarNew robBar = null;
                                if (blnIsArbit)
                                {
                                    foreach(var seg in shpCntrlPar.ShapeSegments)
                                    {
                                        robBar = rnf2Rebar2.ConvertBar(seg);
                                        robBar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                        robBar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_TOP;
                                        robBar.Span = (ushort)GetRsaBarSpan(GeomPar, seg);
                                        listRobotRebarPar.Add(robBar);
                                    }
                                }
                                else
                                {
                                    robBar = rnf2Rebar2.ConvertBar(shpCntrlPar);
                                    robBar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                    robBar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_TOP;
                                    robBar.Span = (ushort)GetRsaBarSpan(GeomPar, shpCntrlPar);
                                    listRobotRebarPar.Add(robBar);
                                }
                            }
                        }
                    }

                    //Additional bottom bars
                    for (int i = 0; i < Reinf.intAddDownBarNum.GetLength(0); i++)
                    {
                        if (Reinf.intAddDownBarNum[i] > 0)
                        {
                            for (int k = 0; k < Reinf.intAddDownBarNum[i]; k++)
                            {
                                //Convert RSA bar to Robot rebar
                                var robotRebar = rnf2Rebar2.ConvertBar(ParamRnf.AddDownBars[i][k]);

                                //set parameters
                                robotRebar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                robotRebar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_DOWN;
                                robotRebar.Span = (ushort)GetRsaBarSpan(GeomPar, ParamRnf.AddDownBars[i][k]);
                                listRobotRebarPar.Add(robotRebar);
                            }
                        }
                    }

                    //Additional top bars
                    for (int i = 0; i < Reinf.intAddUpBarNum.GetLength(0); i++)
                    {
                        if (Reinf.intAddUpBarNum[i] > 0)
                        {
                           for (int k = 0; k < Reinf.intAddUpBarNum[i]; k++)
                            {
                                //Convert RSA bar to Robot rebar
                                var robotRebar = rnf2Rebar2.ConvertBar(ParamRnf.AddUpBars[i][k]);

                                //set parameters
                                robotRebar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                                robotRebar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_TOP;
                                robotRebar.Span = (ushort)GetRsaBarSpan(GeomPar, ParamRnf.AddUpBars[i][k]);
                                listRobotRebarPar.Add(robotRebar);
                            }
                        }
                    }

                    //Antishrink bars
                    if (Reinf.ShrBar != null && Reinf.ShrBar.GetLength(0) > 0)
                    {
                        for (int i = 0; i < Reinf.ShrBar.GetLength(0); i++)
                        {
                            //Convert RSA bar to Robot rebar
                            var robotRebar = rnf2Rebar2.ConvertBar(ParamRnf.ShrBars[i]);

                            robotRebar.BarType = global::butl.IRCBarType.REINF_BAR_CONSTRUCTION;
                            robotRebar.BarSubType = 0;
                            robotRebar.Span = (ushort)GetRsaBarSpan(GeomPar, ParamRnf.ShrBars[i]);
                            listRobotRebarPar.Add(robotRebar);
                        }
                    }

                    //Stirrups
                    if (Reinf.Stir.GetLength(0) > 0)
                    {
                        for (int i = 0; i < Reinf.Stir.GetLength(0); i++)
                        {
                            //Convert RSA bar to Robot rebar
                            var robotRebar = rnf2Rebar2.ConvertStir(ParamRnf.Stirrups[i]);

                            //set parameters
                            robotRebar.BarType = global::butl.IRCBarType.REINF_STIRRUP;
                            robotRebar.BarSubType = 0;
                            rnf2Rebar2.SetInsPnts(robotRebar, Reinf.DZone[i], true);
                            listRobotRebarArb.Add(robotRebar);
                        }
                    }

                    //Antishrinkage stirrups
                    if (Reinf.ShrStir != null && Reinf.ShrStir.GetLength(0) > 0)
                    {
                        for (int i = 0; i < Reinf.ShrStir.GetLength(0); i++)
                        {
                            //Convert RSA bar to Robot rebar
                            var robotRebar = rnf2Rebar2.ConvertStir(ParamRnf.ShrStirrups[i]);

                            // Span is set to 1, but the Spans list is recomputed from the
                            // insertion points in the loop below.
                            robotRebar.Span = 1;

                            //set parameters
                            robotRebar.BarType = global::butl.IRCBarType.REINF_STIRRUP_CONSTRUCTION;
                            robotRebar.BarSubType = 0;
                            rnf2Rebar2.SetInsPnts(robotRebar, Reinf.ShrDZone[i], true);
                            listRobotRebarArb.Add(robotRebar);
                        }
                    }

                    //Set span
                    foreach (RobotRebarNew robRebar in listRobotRebarArb)
                    {
                        var spans = GetRsaStirSpan(GeomPar, robRebar, TrReinfOst);
                        robRebar.Spans = spans;
                    }

                }

                //Arbitrary shapes
                List<RobotRebarNew> listRobotRebarParArb = new List<RobotRebarNew>();
                List<RobotRebarNew> listRobotRebarArbArb = new List<RobotRebarNew>();


                if (ArbRnf.Exist)
                {
                    //Add stirrups
                    if (ArbRnf.Stirrups.Count > 0)
                    {
                        // Stirrup zones are paired with stirrups by position. A stirrup with no
                        // zone at its index, or a zone with zero entries, keeps no insertion
                        // points from zones.
                        int icnt = 0;
                        foreach (AREXRnfShapeStirrup stir in ArbRnf.Stirrups)
                        {
                            //Convert RSA bar to Robot rebar
                            RobotRebarNew robotRebar = rnf2Rebar2.ConvertStir(stir);

                            robotRebar.BarType = global::butl.IRCBarType.REINF_STIRRUP;
                            robotRebar.BarSubType = 0;

                            if (ArbRnf.StirZones.Count > icnt)
                            {
                                if (ArbRnf.StirZones[icnt].NumZones > 0)
                                {
                                    // The SetInsPnts overload depends on whether the stirrup's
                                    // third point coordinate is nearly zero (below 0.001).
                                    // Otherwise the stirrup geometry itself is passed with the
                                    // zones.
                                    if (stir.GetStirrup().dblPoints[2] < 0.001)
                                        rnf2Rebar2.SetInsPnts(robotRebar, ArbRnf.StirZones[icnt].GetZonesArray(), false);
                                    else
                                        rnf2Rebar2.SetInsPnts(stir.GetStirrup(), robotRebar, ArbRnf.StirZones[icnt].GetZonesArray());
                                }
                            }

                            listRobotRebarArbArb.Add(robotRebar);
                            icnt++;
                        }


                        foreach (RobotRebarNew robRebar in listRobotRebarArbArb)
                        {
                            var spans = GetRsaStirSpan(GeomPar, robRebar, TrReinfOst);
                            robRebar.Spans = spans;
                        }
                    }

                    //Add bars
                    if (ArbRnf.Bars.Count > 0)
                    {
                        double[] boundBox = REXGeometry.GetBoundaryBox( GeomPar.dblOutline);
                        // Bars are classed by comparing their fifth point coordinate with the
                        // midpoint of bounding box entries 1 and 4. For a box running from 0 to
                        // 600 on that axis, a bar at 50 is DOWN and a bar at 550 is TOP.
                        double maxZCoord = (boundBox[1] + boundBox[4])/2;

                        int icnt = 0;
                        foreach (AREXRnfShapeBar bar in ArbRnf.Bars)
                        {
                            //Convert RSA bar to Robot rebar
                            RobotRebarNew robotRebar = rnf2Rebar2.ConvertBar(bar);

                            robotRebar.BarType = global::butl.IRCBarType.REINF_BAR_TYPE_MAIN;
                            robotRebar.Span = (ushort)GetRsaBarSpan(GeomPar, bar);
                            if (bar.GetBar().dblPoints[4] < maxZCoord) 
                                robotRebar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_DOWN;
                            else
                                robotRebar.BarSubType = global::butl.IRCBarSubType.REINF_BAR_SUBTYPE_TOP;

                            if (ArbRnf.BarZones.Count > icnt)
                            {
                                if (ArbRnf.BarZones[icnt].NumZones > 0)
                                {
                                    rnf2Rebar2.SetInsPnts(bar.GetBar(), robotRebar, ArbRnf.BarZones[icnt].GetZonesArray());
                                }
                            }

                            listRobotRebarParArb.Add(robotRebar);
                            icnt++;
                        }
                    }
                }

                //GET ZONE NUMBER
                int barcnt = 0;

                if (ParamRnf.Exist)
                {
                    for (int i = 0; i < listRobotRebarPar.Count; i++)
                    {
                        barcnt = barcnt + listRobotRebarPar[i].InsertionPoints.Count;
                    }

                    for (int i = 0; i < listRobotRebarArb.Count; i++)
                    {
                        barcnt = barcnt + listRobotRebarArb[i].InsertionPoints.Count;
                    }
                }

                if (ArbRnf.Exist)
                {

                    for (int i = 0; i < listRobotRebarParArb.Count; i++)
                    {
                        barcnt = barcnt + listRobotRebarParArb[i].InsertionPoints.Count;
                    }

                    for (int i = 0; i < listRobotRebarArbArb.Count; i++)
                    {
                        barcnt = barcnt + listRobotRebarArbArb[i].InsertionPoints.Count;
                    }

                }

                barcnt = barcnt + 4;

                // Progress is only driven with a UI. In NoUI mode CreateRnf also receives null for
                // the progress object.
                if (!blnIsNoUI)
                {
                    ext.System.SystemBase.Tools.Prograss.Steps = barcnt;
                    ext.System.SystemBase.Tools.Prograss.Step();
                }

                var robotBeamReinforcement = (global::butl.RCReinforcement)robBeam.Reinforcement;
                var robotRebars = robotBeamReinforcement.Bars;
                
                var robotBeamGeom = robBeam.Geometry;
                
                if (!blnIsNoUI)
                {
                    ext.System.SystemBase.Tools.Prograss.Step();
                }

                //Arbitrary settings
                if (ArbRnf.Exist)
                {
                    import.CreateRnf(ref robotBeamReinforcement, ref robSteel, ref listRobotRebarParArb, ref listRobotRebarArbArb,
                        blnIsNoUI ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateArbitrary);
                }

                //Parametric settings
                if (ParamRnf.Exist)
                {
                    import.CreateRnf(ref robotBeamReinforcement, ref robSteel, ref listRobotRebarPar, ref listRobotRebarArb,
                        blnIsNoUI ? null : ext.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateParametric);
                }
                
                // Restores the frozen state requested by the caller, after the unfreeze at the
                // start.
                robotBeamReinforcement.Freeze(_IsFreezed);
                // Marks the data as now held in Robot: bar database name from Robot, source RST,
                // dynamic update off, and the info list emptied.
                ext.Data.UsingContentGenerator = true;

                ext.Data.BarDbName = import.GetDbName();
                ext.Data.SourceProgram = eSourceProgram.RST;
                ext.Data.EnableDynamicUpdate = false;
                ext.Data.InfoData.Clear();

                var IBeam = (RobotOM.IRConcrBeam)robBeam;

                // Extension parameters are stored on the Robot beam under its UniqueId, and a
                // property is created if it does not exist yet.
                ext.Robot.Parameters.SaveToHost(IBeam.UniqueId, Common.REXSystem.DataOperationType.CreatePropertyIfNotExist);

                if (m_flagProgressRevit)
                {
                    ext.System.SystemBase.Tools.Prograss.Step();
                }

            }

            robBeam = null;

            return true;
        }


        /// <summary>
        /// Finds the span a bar belongs to from the midpoint of bounding box entries 2 and 5 of its
        /// points. Returns the 1-based span i+1 for dblSupPos[i] &lt;= mid &lt; dblSupPos[i+1], or
        /// 0 when the midpoint lies outside every span. Example: supports at 0, 5000 and 9000 with
        /// a midpoint of 6000 give span 2. dblSupPos needs intSpanNum+1 entries.
        /// </summary>
        private int GetRsaBarSpan(RnfBeamGeomParam BeamGeomParam, AREXRnfShapeBar  bar)
        {
            int span = 0;
            double[] boundBox = REXGeometry.GetBoundaryBox(bar.GetBar().dblPoints);
            double xmin = boundBox[2];
            double xmax = boundBox[5];
            double midPoint = 0.5 * (xmin + xmax);

            for(int i = 0; i < BeamGeomParam.intSpanNum; i++)
                if((midPoint >= BeamGeomParam.dblSupPos[i]) && (midPoint < BeamGeomParam.dblSupPos[i+1]))
                    return i+1;
            return span;
        }


        /// <summary>
        /// Each insertion point is moved into global coordinates with tran, and its third
        /// coordinate is matched against the support positions as in GetRsaBarSpan. A point outside
        /// every span adds nothing, so the list can be shorter than InsertionPoints.
        /// </summary>
        private List<short> GetRsaStirSpan(RnfBeamGeomParam BeamGeomParam, RobotRebarNew bar, TransformDbl tran)
        {
            List<short> spans = new List<short>();
            for (int i = 0; i < bar.InsertionPoints.Count; i++)
            {
                double[] x = bar.InsertionPoints[i].GetDoubleArray();
                x = REXGeometry.TransformSinglePt2Global(x, tran);

                for (int j = 0; j < BeamGeomParam.intSpanNum; j++)
                    if ((x[2] >= BeamGeomParam.dblSupPos[j]) && (x[2] < BeamGeomParam.dblSupPos[j + 1]))
                    {
                        spans.Add((short)(j + 1));
                        break;
                    }
            }
            return spans;
        }

        /// <summary>
        /// Returns the distinct diameters of the rebars in m_delRebarREX and m_delRebarUSER, sorted
        /// ascending. Both lists are read only when m_delRebarREX has entries. Otherwise the result
        /// is empty.
        /// </summary>
        private List<double> GetDiamList()
        {
            List<double> diamList = new List<double>();

            #region Prvky vopsané pomocí REXu

            if (m_delRebarREX.Count > 0)
            {
                foreach (Rebar rebarTemp in m_delRebarREX)
                {
                    // Diameters are read from each rebar's bar type in the active document. Equal
                    // values are kept once.
                    RebarBarType rebarType = m_activeDocument.GetElement((rebarTemp.GetTypeId())) as RebarBarType;
                    double diam = m_REXRebarMng.GetDiameter(rebarType);
                    if (!diamList.Contains(diam))
                        diamList.Add(diam);
                }

                foreach (Rebar rebarTemp in m_delRebarUSER)
                {
                    RebarBarType rebarType = m_activeDocument.GetElement((rebarTemp.GetTypeId())) as RebarBarType;
                    double diam = m_REXRebarMng.GetDiameter(rebarType);
                    if (!diamList.Contains(diam))
                        diamList.Add(diam);
                }

                diamList.Sort();
            }

            #endregion

            return diamList;

        }

        /// <summary>
        /// Builds two lists in step: Revit rebar type ids and, in Description, a text saying which
        /// bar group each id stands for. Each group is represented by its first bar's diameter and
        /// steel. Groups whose type cannot be found add nothing. A null Description is replaced by
        /// a local list, so the texts reach the caller only through a non-null list.
        /// </summary>
        private List<long> GetBarRebarBarFamiliesList(List<string> Description)
        {
            List<long> FamSymbols = new List<long>();
            var data = ((Extension)this.ThisExtension).Data;

            if (Description == null)
            {
                Description = new List<string>();
            }
            else
            {
                Description.Clear();
            }

            // Only the first bar of the first group is looked up, so DownBars[0] must hold at
            // least one shape.
            if (data.ParamRnf.DownBars.Count > 0)
            {
                var bar = data.ParamRnf.DownBars[0][0].GetBar();
                RebarBarType rebarType = null;

                // With content generator names, the current family name is tried first and the
                // older naming scheme is the fallback. Otherwise the type is looked up by diameter
                // and steel.
                if (data.UsingContentGenerator)
                {
                    string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                    rebarType = GetRevitRebar(nameFam);
                    if (rebarType == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                        rebarType = GetRevitRebar(nameFam);
                    }
                }
                else
                {
                    rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                }

                if (rebarType != null)
                {
                    var id = rebarType.Id.Value;
                    FamSymbols.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescMainBottomBars);
                }
            }

            if (data.ParamRnf.UpBars.Count > 0)
            {
                var bar = data.ParamRnf.UpBars[0][0].GetBar();
                RebarBarType rebarType = null;
                
                if (data.UsingContentGenerator)
                {
                    string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                    rebarType = GetRevitRebar(nameFam);
                    
                    if (rebarType == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                        rebarType = GetRevitRebar(nameFam);
                    }
                }
                else
                {
                    rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                }


                if (rebarType != null)
                {
                    var id = rebarType.Id.Value;
                    FamSymbols.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescMainTopBars);
                }
            }

            if (data.ParamRnf.AddDownBars.Count > 0)
            {
                // Each group of additional bottom bars adds its own entry, so the same type id can
                // appear more than once.
                foreach (var bars in data.ParamRnf.AddDownBars)
                {
                    if (bars.Count > 0)
                    {
                        var bar = bars[0].GetBar();
                        RebarBarType rebarType = null;

                        if (data.UsingContentGenerator)
                        {
                            string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                            string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                            rebarType = GetRevitRebar(nameFam);
                            if (rebarType == null)
                            {
                                nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                                rebarType = GetRevitRebar(nameFam);
                            }
                        }
                        else
                        {
                            rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                        }

                        if (rebarType != null)
                        {
                            var id = rebarType.Id.Value;
                            FamSymbols.Add(id);
                            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAddBottomBars);
                        }
                    }
                }
            }

            if (data.ParamRnf.AddUpBars.Count > 0)
            {
                foreach (var bars in data.ParamRnf.AddUpBars)
                {
                    if (bars.Count > 0)
                    {
                        var bar = bars[0].GetBar();

                        RebarBarType rebarType = null;

                        if (data.UsingContentGenerator)
                        {
                            string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                            string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                            rebarType = GetRevitRebar(nameFam);
                            if (rebarType == null)
                            {
                                nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                                rebarType = GetRevitRebar(nameFam);
                            }
                        }
                        else
                        {
                            rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                        }

                        if (rebarType != null)
                        {
                            var id = rebarType.Id.Value;
                            FamSymbols.Add(id);
                            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAddTopBars);
                        }
                    }
                }
            }

            if (data.ParamRnf.ShrBars.Count > 0)
            {
                var bar = data.ParamRnf.ShrBars[0].GetBar();

                RebarBarType rebarType = null;

                if (data.UsingContentGenerator)
                {
                    string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                    string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                    rebarType = GetRevitRebar(nameFam);
                    if (rebarType == null)
                    {
                        nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                        rebarType = GetRevitRebar(nameFam);
                    }
                }
                else
                {
                    rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                }

                if (rebarType != null)
                {
                    
                    var id = rebarType.Id.Value;
                    FamSymbols.Add(id);
                    Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescAntiShrinkBars);
                }
            }

            // Arbitrary bars are listed one by one, but only when the data does not come from RST.
            if (data.SourceProgram != eSourceProgram.RST)
            {
                if(data.ArbitRnf.Bars.Count > 0)
                {
                    for (int i = 0; i < data.ArbitRnf.Bars.Count; i++)
                    {
                        var bar = data.ArbitRnf.Bars[i].GetBar();

                        RebarBarType rebarType = null;

                        if (data.UsingContentGenerator)
                        {
                            string nameRebar = GetNameRebarCG(bar.dblDiam, bar.strSteel);
                            string nameFam = GetRebarTypeFamNameCG(nameRebar, bar.strSteel);
                            rebarType = GetRevitRebar(nameFam);
                            if (rebarType == null)
                            {
                                nameFam = GetOldRebarTypeFamNameCG(nameRebar, bar.strSteel);
                                rebarType = GetRevitRebar(nameFam);
                            }
                        }
                        else
                        {
                            rebarType = GetRevitRebar(bar.dblDiam, bar.strSteel);
                        }

                        if (rebarType != null)
                        {
                            var id = rebarType.Id.Value;
                            FamSymbols.Add(id);
                            Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitBar);
                        }
                    }
                }
            }

            // User-drawn rebars are listed only if they run along a different direction than the
            // beam's alternate axis, which is taken from the section element's transform.
            if (m_delRebarUSER.Count > 0)
            {
                TransformDbl tran = new TransformDbl(m_REXSectMng.REXElement().rvtTransform.GetTransformDbl());

                // tranARBREV cycles the section transform's axes: its X takes the old Y, Y the old
                // Z and Z the old X.
                TransformDbl tranARBREV = new TransformDbl(tran);
                tran.BasisY.CopyTo(tranARBREV.BasisX, 0);
                tran.BasisZ.CopyTo(tranARBREV.BasisY, 0);
                tran.BasisX.CopyTo(tranARBREV.BasisZ, 0);

                var ext = ((Extension)this.ThisExtension);
                // Support widths are needed for the origin shift below, so the geometry is
                // initialized when it has not been set yet.
                if (ext.Data.GeomData.GeomSupp == null) ext.Data.GeomData = InitializeGeometry();


                // The origin is moved back along X by half the first support width, minus the X
                // origin of the front cut face.
                tranARBREV.Origin[0] -= (0.5 * ext.Data.GeomData.GeomSupp[0] - m_REXSectMng.SectionParam(REXSectionTypeCut.CutFront).transformFace.Origin.X);

                var rvtCov = m_REXRebarMng.GetRvtFamilyConverter();
                // A converter is created from the command data when the rebar manager does not
                // supply one.
                if (rvtCov == null) rvtCov = new ContentGenerator.Converters.RVTFamilyConverter(m_commandData, true);

                REXxyz diroriginInsP = new REXxyz();
                double length = 0;
                int shape = 0;
                REXxyz diroriginBar = new REXxyz();

                // Absolute components are used so the comparison ignores the sign of the
                // direction.
                double[] altDir = new double[] { Math.Abs(tranARBREV.BasisZ[0]), Math.Abs(tranARBREV.BasisZ[1]), Math.Abs(tranARBREV.BasisZ[2]) }; //Take alt dir test


                foreach (Rebar rebarTemp in m_delRebarUSER)
                {
                    //Getting of geometry of the alt rebar

                    rvtCov.GetRebarContour(rebarTemp, ref diroriginInsP, ref length, ref shape, ref diroriginBar);
                      
                    // The rebar's insertion direction, made positive and normalized, is compared
                    // with the normalized alternate axis. Example: axis (1,0,0) against a rebar
                    // direction (0,0,-1) gives a difference of length about 1.41, so that rebar is
                    // listed. A direction of (-1,0,0) gives 0 and is skipped.
                    double[] ADR = REXGeometry.GetUnitVector(new double[] { Math.Abs(diroriginInsP.x), Math.Abs(diroriginInsP.y), Math.Abs(diroriginInsP.z) });
                      
                    var res = REXGeometry.Subtract(ADR, REXGeometry.GetUnitVector(altDir));

                    if (REXGeometry.GetLength(res) > 0.01)
                    {
                        var id = rebarTemp.GetTypeId().Value;
                        FamSymbols.Add(id);
                        Description.Add(REX.DReinfBeam.Resources.Strings.Texts.RebarDescArbitBar);
                    }
                }
            }
            return FamSymbols;
        }
    }
}
