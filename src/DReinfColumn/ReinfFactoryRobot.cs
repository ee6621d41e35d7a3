/*
 * Links the column reinforcement module to the active Robot concrete column. It reads the column's
 * geometry, steel and existing bars into the module data, and it turns the form settings into
 * parametric reinforcement written back to that column. OnCreate checks the Robot version and
 * loads stored host data. OnSetDialogs (fresh start) or OnDataLoaded (file load) then fill the
 * data from the column and set the form defaults. OnRun and GetColumnReinforcementParameters build
 * a steel element table and a column parameter block through the private Set...Params helpers,
 * then let AREXRnfColMngr compute the reinforcement. OnRun also converts the result to Robot
 * rebars and saves the module data to the host. m_Settings and the three public flags carry state
 * between these calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using butl;
using Autodesk.REX.Framework;
using REX.Common;
using REX.Common.Robot;
using REX.Common.Robot.Reinforcement;
using static REX.Common.REXSystem;
using REX.Common.Structural.Concrete;
using REX.Common.Geometry;
using RobotOM;
using REX.Common.Parameters;

namespace REX.DReinfColumn
{
    /// <summary>
    /// The ReinfFactory members OnCreate, OnDataBack, OnClear and OnClose are explicit interface
    /// implementations, so they are reached only through a ReinfFactory reference. OnRun,
    /// OnSetDialogs and OnDataLoaded are public virtual and can be overridden.
    /// </summary>
    class ReinfFactoryRobot : ReinfFactoryBase, ReinfFactory
    {
        /// <summary>
        /// Slot of the longitudinal bar steel in RnfColSteelElemParam.Elem. With the dowel and
        /// stirrup slots it fills indices 0 to 2, and additional stirrups take index 3 onward.
        /// </summary>
        const int longSteelIndex = 0;
        /// <summary>
        /// Slot of the dowel steel; SetDowelParams fills it and rnfColParams.intDowelMatIdx points
        /// to it.
        /// </summary>
        const int dowelSteelIndex = 1;
        /// <summary>
        /// Slot of the main stirrup (transverse) steel; SetStirrParams fills it and
        /// rnfColParams.intStirMatIdx points to it.
        /// </summary>
        const int tranSteelIndex = 2;

        /// <summary>
        /// OnDataLoaded sets this after a successful load. OnRun then removes every existing bar on
        /// the column and recreates the arbitrary bars from Data.ArbitRnf before writing parametric
        /// bars.
        /// </summary>
        public bool IsDataLoadedFromRXD = false;
        /// <summary>
        /// Result of LoadFromHost in OnCreate. When false, OnSetDialogs takes the stirrup cover
        /// from the Robot column's calculation options instead of keeping a stored value.
        /// </summary>
        public bool IsLoadedFromHost = false;
        /// <summary>
        /// Set in OnDataLoaded when the user chooses the file geometry over the Robot geometry.
        /// OnRun then writes that geometry into the Robot column before generating bars.
        /// </summary>
        public bool TakeGemetryFromRXD = false;

        /// <summary>
        /// Created at the end of a successful OnCreate. OnRun adds diameters and steel names to it
        /// and stores the frozen and ribbed flags. GetColumnReinforcementParameters reads the steel
        /// names already stored here.
        /// </summary>
        protected REX.Common.Robot.RobotReinfSettings m_Settings;
        /// <summary>
        /// When not null, OnRun, OnSetDialogs and OnDataLoaded work on this column instead of
        /// asking Robot for the active one.
        /// </summary>
        protected IRConcrColumn m_RcColumn = null;
        protected string m_AsdObjectId = null;

        /// <summary>
        /// Passes the extension to ReinfFactoryBase, which exposes it as ThisExtension to every
        /// method here.
        /// </summary>
        public ReinfFactoryRobot(REX.Common.REXExtension Extension)
            : base(Extension)
        {
        }

        /// <summary>
        /// Stops creation with a message if the running Robot is older than the minimum version,
        /// and without one if no column is active outside the API context. Otherwise it loads any
        /// data stored on the active column. The source program is set to RSA only when it is
        /// still unknown, so a source that is already set is kept.
        /// </summary>
        void ReinfFactory.OnCreate()
        {
            // The extension gives access to the module data, the Robot parameter storage and the
            // creation failure reporting.
            REX.DReinfColumn.Extension currentExtension = (Extension)ThisExtension;

            if (currentExtension.Data.SourceProgram == REX.DReinfColumn.eSourceProgram.Unknown)
                currentExtension.Data.SourceProgram = REX.DReinfColumn.eSourceProgram.RSA;

            // The version check comes before the column lookup, so an unsupported Robot fails
            // creation with an explanatory message and no data is read.
            REX.Common.Robot.RobotImport robotImport = new REX.Common.Robot.RobotImport();
            string minProgramVersion = "24.3.0.3645";
            if (!robotImport.IsVersion(minProgramVersion))
            {
                string message = string.Format(REX.DReinfColumn.Resources.Strings.Texts.ROBOT_VersionInfo, minProgramVersion, robotImport.ProgramVersion);
                currentExtension.SetCreateFail(message);
                return;
            }
            // The column can be null, for example when none is active. Creation then fails,
            // except in the API context, whose Draw gives the column later.
            IRConcrColumn rcColumn = (IRConcrColumn)robotImport.GetCurrentRnfColumn();

            // With a column present, its UniqueId keys the stored data, and the same key is used
            // by SaveToHost at the end of OnRun.
            if (rcColumn != null)
                IsLoadedFromHost = currentExtension.Robot.Parameters.LoadFromHost(rcColumn.UniqueId, DataOperationType.create);
            else if (!currentExtension.ExtensionContext.Control.APIContext)
            {
                // Without a message, unlike the version failure above.
                currentExtension.SetCreateFail();
                return;
            }

            // Reached only when creation proceeds. An early return above leaves m_Settings
            // unassigned.
            m_Settings = new REX.Common.Robot.RobotReinfSettings();
        }

        /// <summary>
        /// Writes the module geometry into the given Robot column: element count, the four height
        /// dimensions, then section type and section dimensions chosen by SectType. Does nothing
        /// for a null column. Any exception is logged and swallowed, so dimensions set before the
        /// failing call stay applied. A SectType matching none of the cases changes only the
        /// heights and element count.
        /// </summary>
        internal void SaveGeomInRCT(IRConcrColumn robotColumn)
        {
            Extension extension = (Extension)ThisExtension;
            Data data = extension.Data;

            if (robotColumn != null)
            {
                try
                {
                    // One Robot element per entry in Data.Ident.
                    robotColumn.NumberOfElements = extension.Data.Ident.Count;

                    // Heights
                    robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeight, data.GeomData.H_slab);
                    // Height above the slab. For example, Height 3.0 and H_slab 0.2 give
                    // ColHeightA 2.8.
                    robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeightA, data.GeomData.Height - data.GeomData.H_slab);
                    // BeamHeight and UpperColBeamHeight both get Height minus H_beam. For example,
                    // Height 3.0 and H_beam 0.5 give 2.5 for each.
                    robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.BeamHeight, data.GeomData.Height - data.GeomData.H_beam);
                    robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.UpperColBeamHeight, data.GeomData.Height - data.GeomData.H_beam);

                    // Column shape
                    switch (data.GeomData.SectType)
                    {
                        // IRColumn
                        case (int)REXSectionType.Type_Rectangle:
                            // For a rectangle, width B and depth H are written with their fixed
                            // flags. Only the rectangle and circle-based sections transfer fixed
                            // flags.
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.Rectangular;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColWidth, data.GeomData.B);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeightB, data.GeomData.H);
                            robotColumn.Geometry.set_DimIsFixed(IRConcrColumnDimensionType.ColWidth, data.GeomData.B_fixed);
                            robotColumn.Geometry.set_DimIsFixed(IRConcrColumnDimensionType.ColHeightB, data.GeomData.H_fixed);
                            break;
                        // IRColumn
                        case (int)REXSectionType.Type_Circle:
                            // The module stores a radius and Robot takes a diameter. For example,
                            // Rad 0.25 gives ColDiameter 0.5.
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.Circle;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColDiameter, 2 * data.GeomData.Rad);
                            robotColumn.Geometry.set_DimIsFixed(IRConcrColumnDimensionType.ColDiameter, data.GeomData.Rad_fixed);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_T:
                            // T and L sections send the same six dimensions: B, H, h1, h2, l1 and
                            // l2.
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.T;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColWidth, data.GeomData.B);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeightB, data.GeomData.H);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTWidth, data.GeomData.h1);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTHeight, data.GeomData.h2);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTA, data.GeomData.l1);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTB, data.GeomData.l2);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_I:
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.I;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColWidth, data.GeomData.B);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeightB, data.GeomData.H);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTWidth, data.GeomData.h1);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTA, data.GeomData.l1);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_L:
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.L;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColWidth, data.GeomData.B);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColHeightB, data.GeomData.H);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTWidth, data.GeomData.h1);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTHeight, data.GeomData.h2);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTA, data.GeomData.l1);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColPolyTB, data.GeomData.l2);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_Circular_Ring:
                            // The ring also sends its segment count n along with the diameter and
                            // fixed flag.
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.Circle_Ring;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColDiameter, 2 * data.GeomData.Rad);
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColNumberOfSegments, data.GeomData.n);
                            robotColumn.Geometry.set_DimIsFixed(IRConcrColumnDimensionType.ColDiameter, data.GeomData.Rad_fixed);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_Polygon:
                            // Polygon and ellipse pass only a diameter derived from Rad, with no
                            // fixed flag.
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.Polygonal;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColDiameter, 2 * data.GeomData.Rad);
                            break;
                        // IRColumnPolygonal
                        case (int)REXSectionType.Type_Ellipsis:
                            robotColumn.Geometry.Section = IRConcrColumnSectionType.Ellipse;
                            robotColumn.Geometry.set_Dim(IRConcrColumnDimensionType.ColDiameter, 2 * data.GeomData.Rad);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Logged under an empty logger context, and the error does not reach the
                    // caller.
                    REXLogger.Set("");
                    REXLogger.Log(REXLogger.Level.error, "RSA: RCT column geometry definition exception!: ", exc);
                }
            }
        }

        /// <summary>
        /// Generates the reinforcement and writes it to the Robot column. It first handles the
        /// geometry modes, then fills m_Settings and the parameter blocks in a fixed order and
        /// computes bars with AREXRnfColMngr. It empties the groups whose form is switched off and
        /// converts the rest to Robot rebars. It rewrites arbitrary bars when data came from a
        /// file, and recreates parametric bars unless they are frozen. Finally it stamps the source
        /// program and saves the data to the host. Failures inside the main block are logged, and
        /// in that case nothing is saved.
        /// </summary>
        public virtual void OnRun()
        {
            // The wait cursor is disposed when the using block ends, including on the early return
            // in geometry definition mode.
            using (new REX.Common.WaitCursor())
            {
                REX.DReinfColumn.Extension extension = (Extension)ThisExtension;
                // This import object uses the Robot application and the shared m_Settings, so
                // settings written below reach the rebar creation calls.
                REX.Common.Robot.RobotImport robot = new REX.Common.Robot.RobotImport(ThisExtension.Robot.RobotApplication, m_Settings);

                // active column
                string levelName = "";
                // levelName stays empty when m_RcColumn is used, because only
                // GetCurrentRnfColumn(out) provides it.
                IRConcrColumn robotColumn = null;
                if (m_RcColumn != null)
                    robotColumn = m_RcColumn;
                else
                    robotColumn = (IRConcrColumn)robot.GetCurrentRnfColumn(out levelName);

                // geometry definition check
                if (extension.IsRobotGeomDefinitionMode || TakeGemetryFromRXD)
                {
                    // In geometry definition mode the run only writes the geometry (when allowed)
                    // and returns without generating bars.
                    if (extension.CouldSaveGeomToRobot())
                        SaveGeomInRCT(robotColumn);

                    if (extension.IsRobotGeomDefinitionMode)
                        return;

                    // After writing the file geometry, it is read back from Robot so GeomData
                    // holds what the column actually accepted.
                    Robot2REX.CopyGeometryFromRobot(robotColumn, extension.Data.GeomData, false);
                }


                REX.DReinfColumn.Data data = extension.Data;

                // Parametric bar data is rebuilt on every run, except in the GalriVo context where
                // the existing data is kept.
                if (extension.ExtensionContext.Control.RunContext != "GalriVo")
                    data.ParamRnf.Clear();

                // Each bar diameter from the info collection is added to both the module and the
                // Robot diameter lists in m_Settings.
                foreach (REXBar bar in data.InfoData.CollectionReinfBar)
                {
                    m_Settings.REXdiams.Add(bar.Diameter);
                    m_Settings.ROBOTdiams.Add(bar.Diameter);
                }

                // Longitudinal and transverse steel names come from the bar and stirrup forms. The
                // ribbed checks below and GetColumnReinforcementParameters read them from
                // m_Settings.
                m_Settings.LongSteelName = data.FormsRnfB.ParamMain.Material.Name;
                m_Settings.TranSteelName = data.FormsRnfS.ParamMain.Material.Name;

                if (robotColumn != null)
                {
                    try
                    {
                        // Everything that touches the column is inside this try. An exception
                        // skips the remaining steps, including the save to the host.
                        AREXRnfColMngr RnfColMngr = new AREXRnfColMngr();

                        RnfColParam rnfColParams = new RnfColParam();
                        // The element table has the three fixed slots plus one per additional
                        // stirrup. For example, two additional stirrups give intElemNum 5, with
                        // the additional ones at Elem[3] and Elem[4].
                        RnfColSteelElemParam steelParams = new RnfColSteelElemParam();

                        // +1 for dowels, +1 for hairpin stirrup
                        steelParams.intElemNum = 3 + extension.Data.FormsRnfSAdd.Stirrups.Count;
                        // Every slot gets an object before the Set...Params helpers write into it
                        // by index.
                        steelParams.Elem = new REX.Common.Reinforcement.RnfSteelElem[steelParams.intElemNum];
                        for (int i = 0; i < steelParams.intElemNum; i++)
                            steelParams.Elem[i] = new REX.Common.Reinforcement.RnfSteelElem();

                        // The material indices tell the manager which Elem slot belongs to bars,
                        // dowels and stirrups.
                        rnfColParams.intBarMatIdx = longSteelIndex;
                        rnfColParams.intDowelMatIdx = dowelSteelIndex;
                        rnfColParams.intStirMatIdx = tranSteelIndex;

                        // The bar norm database is taken from the column's own steel settings. It
                        // supplies bend diameters, hook lengths and the ribbed flags.
                        RobotBarNormDb barNormDb = new RobotBarNormDb();
                        barNormDb.Open(robotColumn.Steel.BarsDatabasePath);
                        // The frozen state is recorded before any bar is changed.
                        m_Settings.IsFreezed = robotColumn.Reinforcement.IsFrozen;
                        m_Settings.IsLongSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.LongSteelName);
                        m_Settings.IsTranSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.TranSteelName);

                        // Geometry must be filled first, because the reference point step below
                        // reads rnfColParams. The move flag is true only when the data did not
                        // come from RSA and bars or stirrups are enabled.
                        SetGeomParams(ref rnfColParams);
                        extension.Data.SetRefPointAndMoveRnf(extension, rnfColParams, extension.Data.SourceProgram != eSourceProgram.RSA && (extension.Data.FormsRnfB.BarsExist || extension.Data.FormsRnfS.Exist));

                        // SetBarParams also resets the stirrup type to CLOSED, so it must run
                        // before SetStirrParams, which picks hook angles by stirrup type.
                        // SetAddStirrParams fills Elem[3] onward, which the array size above
                        // allows for.
                        SetBarParams(ref rnfColParams, ref steelParams, barNormDb, m_Settings.IsLongSteelRibbed);
                        SetDowelParams(ref rnfColParams, ref steelParams, barNormDb, m_Settings.IsLongSteelRibbed);
                        SetStirrParams(ref rnfColParams, ref steelParams, barNormDb, m_Settings.IsTranSteelRibbed);
                        SetAddStirrParams(ref rnfColParams, ref steelParams, barNormDb, m_Settings.IsTranSteelRibbed);
                        SetBaseDowelStirrParams(ref rnfColParams);

                        // The manager computes all bar, dowel and stirrup groups. The blocks below
                        // then empty each group whose form is switched off, so the conversion
                        // loops skip it.
                        REX.Common.Reinforcement.RnfColReinforcement resColReinfocementParams = RnfColMngr.GetColReinf(ref rnfColParams, steelParams);

                        if (!data.FormsRnfB.BarsExist)
                        {
                            resColReinfocementParams.intBarNum = 0;
                            resColReinfocementParams.Bar = new REX.Common.Reinforcement.RnfBar[0];
                        }

                        if (!data.FormsRnfB.DowelsExist)
                        {
                            resColReinfocementParams.intDowelNum = 0;
                            resColReinfocementParams.Dowel = new REX.Common.Reinforcement.RnfBar[0];
                        }

                        if (!data.FormsRnfS.Exist)
                        {
                            resColReinfocementParams.intStirNum = 0;
                            resColReinfocementParams.Stir = new REX.Common.Reinforcement.RnfStirrup[0];
                        }

                        if (!data.FormsRnfDowelS.DowelStirrupsExist)
                        {
                            resColReinfocementParams.intDowelStirNum = 0;
                            resColReinfocementParams.DowelStir = new REX.Common.Reinforcement.RnfStirrup[0];
                        }

                        // parametric bars exist flag
                        data.ParamRnf.Exist = RobotImport.ParametricBarsExist(robotColumn.Reinforcement);

                        // Both level names are the column's level. The bottom sits at zero and the
                        // top offset equals the column height, for example 3.0.
                        SetLevelParams(ref rnfColParams, levelName);

                        // The database names are stored with the data. OnDataLoaded later compares
                        // BarDbName with the current Robot database and refuses a mismatch.
                        data.BarDbName = robot.GetDbName();
                        data.ShapeDbName = robot.GetShapeDbName();
                        GetParametricShapes(resColReinfocementParams, steelParams, ExtractPath(robotColumn.Steel.BarsDatabasePath), data.BarDbName, data.ShapeDbName);

                        // Maps module coordinates to Robot rebar coordinates. The origin shift
                        // depends on the base shape, and BasisX points along the column axis.
                        TransformDbl arbBarTr = new TransformDbl();
                        arbBarTr.BasisX = new double[3] { 0, 0, 1 };
                        switch (rnfColParams.eColBaseShape)
                        {
                            case REXSectionType.Type_Circle:
                                // For a circle the origin moves by the radius in both directions.
                                // For example, Rad 0.25 gives (-0.25, -0.25, 0).
                                arbBarTr.Origin = new double[3] { -data.GeomData.Rad, -data.GeomData.Rad, 0 };
                                arbBarTr.BasisY = new double[3] { 1, 0, 0 };
                                arbBarTr.BasisZ = new double[3] { 0, 1, 0 };
                                break;
                            case REXSectionType.Type_T:
                                // For a T section the origin is at +half width and +half height,
                                // and the Y and Z axes are reversed. For example, B 0.8 and H 0.6
                                // give (0.4, 0.3, 0).
                                arbBarTr.Origin = new double[3] { 0.5 * data.GeomData.B, 0.5 * data.GeomData.H, 0 };
                                arbBarTr.BasisY = new double[3] { -1, 0, 0 };
                                arbBarTr.BasisZ = new double[3] { 0, -1, 0 };
                                break;
                            default:
                                // Other shapes shift by minus half the size. For example, B 0.4
                                // and H 0.6 give (-0.2, -0.3, 0).
                                arbBarTr.Origin = new double[3] { -0.5 * data.GeomData.B, -0.5 * data.GeomData.H, 0 };
                                arbBarTr.BasisY = new double[3] { 1, 0, 0 };
                                arbBarTr.BasisZ = new double[3] { 0, 1, 0 };
                                break;
                        }

                        // Longitudinal bars and dowels go into the parametric list. All stirrup
                        // groups go into the second list, which CreateRnf receives as stirrups.
                        REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew RnfConverter = new REX.Common.Robot.Reinforcement.AREXRnf2RobotRebarNew(robot.GetNewRobotReinfShapeCode(), arbBarTr);
                        List<RobotRebarNew> rnfParametrNew = new List<RobotRebarNew>();
                        List<RobotRebarNew> rnfArbitraryNew = new List<RobotRebarNew>();

                        Data.ParametricReinf paramRnf = ((Extension)ThisExtension).Data.ParamRnf;
                        if (resColReinfocementParams.intBarNum > 0)
                        {
                            for (int i = 0; i < resColReinfocementParams.intBarNum; i++)
                            {
                                // Bars are read from ParamRnf with the count taken from the
                                // computed result, so both must hold the same number of entries.
                                REX.Common.Robot.Reinforcement.RobotRebarNew newBar = RnfConverter.ConvertBar(paramRnf.Bars[i]);
                                rnfParametrNew.Add(newBar);
                            }
                        }
                        if (resColReinfocementParams.intDowelNum > 0)
                        {
                            for (int i = 0; i < resColReinfocementParams.intDowelNum; i++)
                            {
                                REX.Common.Robot.Reinforcement.RobotRebarNew newDowel = RnfConverter.ConvertBar(paramRnf.Dowels[i]);
                                // Dowels differ from main bars only by the Cadwelding subtype.
                                newDowel.BarSubType = IRCBarSubType.Cadwelding;
                                rnfParametrNew.Add(newDowel);
                            }
                        }
                        if (resColReinfocementParams.intStirNum > 0)
                        {
                            for (int i = 0; i < resColReinfocementParams.intStirNum; i++)
                            {
                                REX.Common.Robot.Reinforcement.RobotRebarNew newBar = RnfConverter.ConvertStir(paramRnf.Stirrups[i]);
                                newBar.BarType = IRCBarType.Stirrup;
                                newBar.BarSubType = IRCBarSubType.ColumnStandard;
                                // Stirrup i is placed along its distribution zone DZone[i] from
                                // the computed result.
                                RnfConverter.SetInsPnts(newBar, resColReinfocementParams.DZone[i], true);

                                // round stirrups (if exist) should have bigger diamater than column -> set insertion points and direction manually
                                if (newBar.NewShapeCode == "RoundStirrup")
                                {
                                    newBar.DirY = new REX.Common.Robot.Reinforcement.RobotPoint(0, 1, 0);
                                    foreach (REX.Common.Robot.Reinforcement.RobotPoint it in newBar.InsPnt)
                                    {
                                        it.Y = data.GeomData.Rad;
                                        // The Z of each insertion point is the full diameter minus
                                        // cover minus half the bar diameter. For example, Rad 0.3,
                                        // cover 0.03 and a 0.01 bar give Y 0.3 and Z 0.565.
                                        it.Z = 2 * data.GeomData.Rad - data.FormsRnfS.Cover - newBar.Diameter * 0.5;
                                    }
                                }
                                rnfArbitraryNew.Add(newBar);
                            }
                        }
                        if (resColReinfocementParams.intAddStirNum > 0)
                        {
                            for (int i = 0; i < resColReinfocementParams.intAddStirNum; i++)
                            {
                                REX.Common.Robot.Reinforcement.RobotRebarNew newBar = RnfConverter.ConvertStir(paramRnf.AdditionalStirrups[i]);
                                newBar.BarType = IRCBarType.Stirrup;
                                newBar.BarSubType = IRCBarSubType.ColumnStandard;
                                // Additional stirrups use their own zones DAddZone and get no
                                // round-stirrup adjustment.
                                RnfConverter.SetInsPnts(newBar, resColReinfocementParams.DAddZone[i], true);
                                rnfArbitraryNew.Add(newBar);
                            }
                        }
                        if (resColReinfocementParams.intDowelStirNum > 0)
                        {
                            for (int i = 0; i < resColReinfocementParams.intDowelStirNum; i++)
                            {
                                REX.Common.Robot.Reinforcement.RobotRebarNew newBar = RnfConverter.ConvertStir(paramRnf.DowelStirrups[i]);
                                newBar.BarType = IRCBarType.Stirrup;
                                newBar.BarSubType = IRCBarSubType.ColumnStandard;
                                // Dowel stirrups use DDowelStirZone for placement.
                                RnfConverter.SetInsPnts(newBar, resColReinfocementParams.DDowelStirZone[i], true);

                                // round stirrups (if exist) should have bigger diamater than column -> set insertion points and direction manually
                                if (newBar.NewShapeCode == "RoundStirrup")
                                {
                                    newBar.DirY = new REX.Common.Robot.Reinforcement.RobotPoint(0, 1, 0);
                                    foreach (REX.Common.Robot.Reinforcement.RobotPoint it in newBar.InsPnt)
                                    {
                                        it.Y = data.GeomData.Rad;
                                        double dowelRad = data.GeomData.Rad;
                                        if (data.FormsRnfB.DowelType == 4)      // IC dowel
                                            dowelRad -= data.FormsRnfB.DowelDim3;
                                        else if (data.FormsRnfB.DowelType == 3)    // link dowel
                                            dowelRad -= data.FormsRnfB.RebarMain.Diameter;
                                        // Z is Rad plus the reduced dowel radius, minus cover and
                                        // half the bar diameter. For example, Rad 0.3 with
                                        // DowelType 4 and DowelDim3 0.05 gives dowelRad 0.25, so
                                        // with cover 0.03 and a 0.01 bar Z is 0.515.
                                        it.Z = data.GeomData.Rad + dowelRad - data.FormsRnfS.Cover - newBar.Diameter * 0.5;
                                    }
                                }
                                rnfArbitraryNew.Add(newBar);
                            }
                        }

                        // arbitrary reinforcement
                        RCReinforcement arbRcRnf = robotColumn.Reinforcement as RCReinforcement;
                        // Both column interfaces are cast to the concrete types so they can be
                        // passed by ref to CreateRnf.
                        RCSteel arbRcSteel = robotColumn.Steel as RCSteel;
                        Data.ArbitraryReinf arbitraryData = ((Extension)ThisExtension).Data.ArbitRnf;
                        // Only after a file load: all existing bars on the column are removed and
                        // the stored arbitrary bars and stirrups are written back.
                        if (IsDataLoadedFromRXD)
                        {
                            // remove existing arbitrary bars
                            ((IRCReinforcement)arbRcRnf).RemoveAll();

                            List<RobotRebarNew> normalBars = new List<RobotRebarNew>();
                            List<RobotRebarNew> stirrups = new List<RobotRebarNew>();
                            if (arbitraryData.Bars.Count > 0)
                            {
                                for (int i = 0; i < arbitraryData.Bars.Count; i++)
                                {
                                    RobotRebarNew newBar = RnfConverter.ConvertBar(arbitraryData.Bars[i]);
                                    normalBars.Add(newBar);
                                }
                            }
                            if (arbitraryData.Stirrups.Count > 0)
                            {
                                for (int i = 0; i < arbitraryData.Stirrups.Count; i++)
                                {

                                    RobotRebarNew newBar = RnfConverter.ConvertStir(arbitraryData.Stirrups[i]);
                                    // Arbitrary stirrup i is placed using the zones stored at the
                                    // same index in StirZones, so both lists must match in length.
                                    RnfConverter.SetInsPnts(newBar, arbitraryData.StirZones[i].GetZonesArray(), false);
                                    stirrups.Add(newBar);
                                }
                            }

                            // The progress tool from the system base reports progress while Robot
                            // bars are created.
                            robot.CreateRnf(ref arbRcRnf, ref arbRcSteel, ref normalBars, ref stirrups, extension.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateArbitrary);
                        }

                        // parametric bars
                        if (!RobotImport.ParametricBarsExist(robotColumn.Reinforcement) || !robotColumn.Reinforcement.IsFrozen)
                        {
                            // Parametric bars are recreated when none exist or the reinforcement
                            // is not frozen. Frozen existing parametric bars are left untouched,
                            // although the data is still stamped and saved below.
                            robotColumn.Reinforcement.RemoveParametric();
                            // When arbitrary data exists, the reinforcement is frozen before the
                            // parametric bars are created. Otherwise freezed stays false and
                            // Freeze(false) is called afterwards.
                            bool freezed = false;
                            if (arbitraryData.Exist)
                                freezed = ((IRCReinforcement)arbRcRnf).Freeze(true);
                            // The parametric list carries bars and dowels, and the second list
                            // carries all generated stirrups.
                            robot.CreateRnf(ref arbRcRnf, ref arbRcSteel, ref rnfParametrNew, ref rnfArbitraryNew, extension.System.SystemBase.Tools.Prograss, RobotImport.eCreateRnfType.CreateParametric);
                            paramRnf.Exist = true;      // parametric bars exist flag
                            ((IRCReinforcement)arbRcRnf).Freeze(freezed);   // restore freezing
                        }

                        // After a successful run the data is marked as coming from RSA. OnCreate
                        // and OnSetDialogs then treat the stored data as RSA data.
                        data.SourceProgram = eSourceProgram.RSA;
                        data.NoReinfGeneration = false;
                        // Stores the name of Robot's active concrete code with the data.
                        data.RsaRcCode = robot.GetRnfCodeName(ThisExtension.Robot.RobotApplication.Project.Preferences.GetActiveCodeNumber(IRobotCodeType.rcctConcrete));

                        // save REX data to RCT file
                        extension.Robot.Parameters.SaveToHost(robotColumn.UniqueId, DataOperationType.create);
                    }
                    catch (Exception exc)
                    {
                        REXLogger.Set("");
                        REXLogger.Log(REXLogger.Level.error, "Reinforcement export exception!: ", exc);
                    }
                }
            }
        }

        /// <summary>
        /// Needs no action on the Robot side.
        /// </summary>
        void ReinfFactory.OnDataBack()
        {
        }

        /// <summary>
        /// Clearing in GalriVo does not affect Robot, so the clear is always allowed.
        /// </summary>
        bool ReinfFactory.OnClear()
        {
            // RSA independent on Clear button in GalriVo
            return true;
        }

        /// <summary>
        /// Prepares the forms for a new session from the Robot column. It reads the main data,
        /// geometry, cover and info data, copies the existing bars as arbitrary reinforcement, and
        /// decides whether the arbitrary and additional stirrup layouts show. It resets all form
        /// defaults with Robot units and steel names. When no fixed column is held, it stores the
        /// database names and sets the reference point.
        /// </summary>
        public virtual void OnSetDialogs()
        {
            REX.DReinfColumn.Extension extension = (Extension)ThisExtension;
            REX.DReinfColumn.Data data = extension.Data;

            REX.Common.Robot.RobotImport robot = new RobotImport();

            IRConcrColumn robotRcColumn = null;
            if (m_RcColumn != null)
                robotRcColumn = m_RcColumn;
            else
                robotRcColumn = (IRConcrColumn)robot.GetCurrentRnfColumn();

            //  Geometry
            data.GeomData.SetDefault(REXInterfaceType.Robot, ThisApplication.Context2.Engine.Units.UnitsSystem);
            Robot2REX.CopyMainDataFromRobot(robotRcColumn, data);
            Robot2REX.CopyGeometryFromRobot(robotRcColumn, data.GeomData, false);
            if (!IsLoadedFromHost)
                data.FormsRnfS.Cover = robotRcColumn.CalculationOptions.Cover;  // default cover from Robot

            //  Info data 
            Data.InfoContx infoData = data.InfoData;
            Robot2REX.FillInfoDataFromRobot(robotRcColumn, ref infoData, ThisExtension.Units);

            // Prepare reinforcement
            Robot2REX.CopyArbitraryRnfFromRobot(robot, data.ArbitRnf, robotRcColumn);   // copy current reinforcement BEFORE parametric bars
            // ArbitRnf keeps the copied bars, and only the display list is cleared and then
            // refilled from them.
            data.Arbitrary.ArbitraryBars.Clear();                               // but clear it for display
            data.FillArbitraryInfoFromArbitRnf(REX.DReinfColumn.Resources.Strings.Texts.StandardBar, REX.DReinfColumn.Resources.Strings.Texts.StirrupTie);

            // Show arbitrary layout if arbitrary bars are defined and SetGeomAfterCreated flag is not set
            extension.IsArbitrary = (!extension.IsRobotGeomDefinitionMode && data.Arbitrary.ArbitraryBars.Count > 0);
            extension.ShowArbitraryLayout(extension.IsArbitrary);

            // The forms' defaults use Robot steel names: longitudinal for the bar form, transverse
            // for the stirrup form.
            data.SetDefaults();
            data.FormsGeom.SetDefault();
            data.FormsRnfB.SetDefault(REXInterfaceType.Robot, ThisApplication.Context2.Engine.Units.UnitsSystem, robotRcColumn.Steel.get_SelectedName(IRConcrSteelType.rcstLongitudinal));
            data.FormsRnfS.SetDefault(REXInterfaceType.Robot, ThisApplication.Context2.Engine.Units.UnitsSystem, robotRcColumn.Steel.get_SelectedName(IRConcrSteelType.rcstTransverse));
            data.FormsRnfSAdd.SetDefault();
            data.FormsRnfDowelS.SetDefault();

            // if arbitrary bars exist -> only arbitrary -> disable forms
            if (!extension.IsRobotGeomDefinitionMode && RobotImport.ArbitraryBarsExist(robotRcColumn.Reinforcement) && !RobotImport.ParametricBarsExist(robotRcColumn.Reinforcement))
            {
                // A column with only arbitrary bars gets every parametric group switched off, so
                // OnRun empties them and generates nothing over the existing bars.
                data.FormsRnfB.BarsExist = false;
                data.FormsRnfB.DowelsExist = false;
                data.FormsRnfS.Exist = false;
                data.FormsRnfDowelS.DowelStirrupsExist = false;
            }

            // if stirrup additional definition allowed -> enable it
            if (!extension.IsRobotGeomDefinitionMode && data.FormsRnfSAdd.Allowed)
            {
                // Only turns the layout on; it never turns it off here.
                extension.IsStirrupAdd = true;
            }
            // Set unconditionally for the Robot interface.
            data.UsingContentGenerator = true;

            // Only when working on the active column: database names are stored for the later load
            // check, and the reference point is set. Reinforcement moves only when the data source
            // is not RSA.
            if (m_RcColumn == null)
            {
                data.BarDbName = robot.GetDbName();
                data.ShapeDbName = robot.GetShapeDbName();

                RnfColParam rnfColParams = new RnfColParam();
                SetGeomParams(ref rnfColParams);
                extension.Data.SetRefPointAndMoveRnf(extension, rnfColParams, extension.Data.SourceProgram != eSourceProgram.RSA);
            }
        }

        /// <summary>
        /// Needs no action on the Robot side.
        /// </summary>
        void ReinfFactory.OnClose()
        {
        }

        /// <summary>
        /// Fills the per-stirrup arrays in RectColPar and one steel slot per additional stirrup,
        /// starting at Elem[3]. Every additional stirrup uses the main stirrup diameter and
        /// material from FormsRnfS, with hook angles converted from radians. Bend diameters and
        /// hook lengths come from the stirrup tables of the bar norm database. Elem must hold at
        /// least 3 plus the stirrup count; with no additional stirrups, all arrays are empty.
        /// </summary>
        private void SetAddStirrParams(ref RnfColParam RectColPar, ref RnfColSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
        {
            REX.DReinfColumn.Data data = ((Extension)ThisExtension).Data;

            Data.UserCntrlStirrAdd addStirrups = data.FormsRnfSAdd;

            RectColPar.eAddStirType = new REX.Common.Reinforcement.RnfInterStirType[addStirrups.Stirrups.Count];
            RectColPar.bAddSeismic = new bool[addStirrups.Stirrups.Count];
            RectColPar.intAddPtsIdx = new int[addStirrups.Stirrups.Count][];
            RectColPar.dblAddStirLap = new double[addStirrups.Stirrups.Count];
            RectColPar.intAddStirLapEdge = new int[addStirrups.Stirrups.Count][];
            RectColPar.intAddStirMatIdx = new int[addStirrups.Stirrups.Count];

            // Stirrup i goes to Elem[3 + i]. For example, the second additional stirrup uses
            // Elem[4].
            int baseIndex = 3;  // steelElems[0] = long, [1] = dowel, [2] = hairpin stirrup
            for (int i = 0; i < addStirrups.Stirrups.Count; i++)
            {
                RectColPar.eAddStirType[i] = (REX.Common.Reinforcement.RnfInterStirType)addStirrups.Stirrups[i].Type;
                RectColPar.bAddSeismic[i] = addStirrups.Stirrups[i].IsSeismic;
                // Tie point indices are copied into a new array per stirrup.
                RectColPar.intAddPtsIdx[i] = addStirrups.Stirrups[i].Ties.ToArray();
                RectColPar.dblAddStirLap[i] = addStirrups.Stirrups[i].LapLength;
                // Every additional stirrup gets the edge pair {3, 1}.
                RectColPar.intAddStirLapEdge[i] = new int[] { 3, 1 };   // default
                RectColPar.intAddStirMatIdx[i] = baseIndex;
                SteelPar.Elem[baseIndex].dblDiam = data.FormsRnfS.RebarMain.Diameter;
                SteelPar.Elem[baseIndex].intHookStart = REXGeometry.RadiansToDegrees(addStirrups.Stirrups[i].Hook1.Angle);
                SteelPar.Elem[baseIndex].intHookEnd = REXGeometry.RadiansToDegrees(addStirrups.Stirrups[i].Hook2.Angle);
                SteelPar.Elem[baseIndex].strSteel = data.FormsRnfS.ParamMain.Material.Name;
                SteelPar.Elem[baseIndex].RebarObj = data.FormsRnfS.RebarMain;
                SteelPar.Elem[baseIndex].HookObjStart = addStirrups.Stirrups[i].Hook1;
                SteelPar.Elem[baseIndex].HookObjEnd = addStirrups.Stirrups[i].Hook2;
                SteelPar.Elem[baseIndex].dblHookBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[baseIndex].strSteel, IsSteelRibbed, SteelPar.Elem[baseIndex].dblDiam, SteelPar.Elem[baseIndex].intHookStart);
                SteelPar.Elem[baseIndex].dblBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[baseIndex].strSteel, IsSteelRibbed, SteelPar.Elem[baseIndex].dblDiam, SteelPar.Elem[baseIndex].intHookStart);
                SteelPar.Elem[baseIndex].dblHookStartLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[baseIndex].strSteel, IsSteelRibbed, SteelPar.Elem[baseIndex].dblDiam, SteelPar.Elem[baseIndex].intHookStart);
                SteelPar.Elem[baseIndex].dblHookEndLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[baseIndex].strSteel, IsSteelRibbed, SteelPar.Elem[baseIndex].dblDiam, SteelPar.Elem[baseIndex].intHookEnd);
                baseIndex++;
            }
        }

        /// <summary>
        /// Fills the dowel slot from the dowel form fields, after SetBaseDowelParams prepares the
        /// dowel part of RectColPar. Bend and hook values use the bar tables, not the stirrup
        /// tables. OnRun and GetColumnReinforcementParameters pass the longitudinal ribbed flag
        /// here.
        /// </summary>
        private void SetDowelParams(ref RnfColParam RectColPar, ref RnfColSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
        {
            REX.DReinfColumn.Data data = ((Extension)ThisExtension).Data;

            SetBaseDowelParams(ref RectColPar);

            SteelPar.Elem[dowelSteelIndex].dblDiam = data.FormsRnfB.RebarDowel.Diameter;
            SteelPar.Elem[dowelSteelIndex].intHookStart = REXGeometry.RadiansToDegrees(data.FormsRnfB.HookDowelStr.Angle);
            SteelPar.Elem[dowelSteelIndex].intHookEnd = REXGeometry.RadiansToDegrees(data.FormsRnfB.HookDowelEnd.Angle);
            SteelPar.Elem[dowelSteelIndex].strSteel = data.FormsRnfB.ParamDowel.Material.Name;
            SteelPar.Elem[dowelSteelIndex].RebarObj = data.FormsRnfB.RebarDowel;
            SteelPar.Elem[dowelSteelIndex].HookObjStart = data.FormsRnfB.HookDowelStr;
            SteelPar.Elem[dowelSteelIndex].HookObjEnd = data.FormsRnfB.HookDowelEnd;
            SteelPar.Elem[dowelSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
            SteelPar.Elem[dowelSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
            SteelPar.Elem[dowelSteelIndex].dblHookStartLen = barNormDb.GetBarHookLength(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookStart);
            SteelPar.Elem[dowelSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[dowelSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[dowelSteelIndex].dblDiam, SteelPar.Elem[dowelSteelIndex].intHookEnd);
        }

        /// <summary>
        /// Fills the main stirrup slot from FormsRnfS after SetBaseStirrParams fills the stirrup
        /// part of RectColPar. Hook angles come from HookMain1 and HookMain11, or from HookMain2
        /// and HookMain21 for a U-shaped stirrup.
        /// </summary>
        private void SetStirrParams(ref RnfColParam RectColPar, ref RnfColSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
        {
            REX.DReinfColumn.Data data = ((Extension)ThisExtension).Data;

            SetBaseStirrParams(ref RectColPar);

            SteelPar.Elem[tranSteelIndex].dblDiam = data.FormsRnfS.RebarMain.Diameter;
            // The type read here is whatever SetBarParams set (CLOSED) or SetBaseStirrParams
            // changed it to.
            if (RectColPar.eStirType != REX.Common.Reinforcement.RnfStirType.U_LETTER)
            {
                SteelPar.Elem[tranSteelIndex].intHookStart = REXGeometry.RadiansToDegrees(data.FormsRnfS.HookMain1.Angle);
                SteelPar.Elem[tranSteelIndex].intHookEnd = REXGeometry.RadiansToDegrees(data.FormsRnfS.HookMain11.Angle);
            }
            else
            {
                SteelPar.Elem[tranSteelIndex].intHookStart = REXGeometry.RadiansToDegrees(data.FormsRnfS.HookMain2.Angle);
                SteelPar.Elem[tranSteelIndex].intHookEnd = REXGeometry.RadiansToDegrees(data.FormsRnfS.HookMain21.Angle);
            }
            SteelPar.Elem[tranSteelIndex].strSteel = data.FormsRnfS.ParamMain.Material.Name;
            SteelPar.Elem[tranSteelIndex].RebarObj = data.FormsRnfS.RebarMain;
            SteelPar.Elem[tranSteelIndex].HookObjStart = data.FormsRnfS.HookMain;
            SteelPar.Elem[tranSteelIndex].HookObjEnd = data.FormsRnfS.HookMainSecond;
            SteelPar.Elem[tranSteelIndex].dblHookBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[tranSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[tranSteelIndex].dblDiam, SteelPar.Elem[tranSteelIndex].intHookStart);
            SteelPar.Elem[tranSteelIndex].dblBendDiam = barNormDb.GetStirrupBendDiam(SteelPar.Elem[tranSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[tranSteelIndex].dblDiam, SteelPar.Elem[tranSteelIndex].intHookStart);
            SteelPar.Elem[tranSteelIndex].dblHookStartLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[tranSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[tranSteelIndex].dblDiam, SteelPar.Elem[tranSteelIndex].intHookStart);
            SteelPar.Elem[tranSteelIndex].dblHookEndLen = barNormDb.GetStirrupHookLength(SteelPar.Elem[tranSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[tranSteelIndex].dblDiam, SteelPar.Elem[tranSteelIndex].intHookEnd);
        }

        /// <summary>
        /// Resets the stirrup type to CLOSED and distribution to SIMPLE, sets the bar count, and
        /// fills the longitudinal slot from FormsRnfB. Bend diameters and hook lengths come from
        /// the bar tables of the norm database.
        /// </summary>
        private void SetBarParams(ref RnfColParam RectColPar, ref RnfColSteelElemParam SteelPar, REX.Common.Robot.Reinforcement.RobotBarNormDb barNormDb, bool IsSteelRibbed)
        {
            REX.DReinfColumn.Data data = ((Extension)ThisExtension).Data;

            RectColPar.eStirType = REX.Common.Reinforcement.RnfStirType.CLOSED;
            RectColPar.eStirDistType = REX.Common.Reinforcement.RnfStirDistType.SIMPLE;

            // The bar count is set before the steel slot, independent of it.
            SetParamBarsNumber(ref RectColPar);

            SteelPar.Elem[longSteelIndex].dblDiam = data.FormsRnfB.RebarMain.Diameter;
            SteelPar.Elem[longSteelIndex].intHookStart = REXGeometry.RadiansToDegrees(data.FormsRnfB.HookMainStr.Angle);
            SteelPar.Elem[longSteelIndex].intHookEnd = REXGeometry.RadiansToDegrees(data.FormsRnfB.HookMainEnd.Angle);
            SteelPar.Elem[longSteelIndex].strSteel = data.FormsRnfB.ParamMain.Material.Name;
            SteelPar.Elem[longSteelIndex].RebarObj = data.FormsRnfB.RebarMain;
            SteelPar.Elem[longSteelIndex].HookObjStart = data.FormsRnfB.HookMainStr;
            SteelPar.Elem[longSteelIndex].HookObjEnd = data.FormsRnfB.HookMainEnd;
            SteelPar.Elem[longSteelIndex].dblHookBendDiam = barNormDb.GetBarHookBendDiam(SteelPar.Elem[longSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[longSteelIndex].dblDiam, SteelPar.Elem[longSteelIndex].intHookStart);
            SteelPar.Elem[longSteelIndex].dblBendDiam = barNormDb.GetBarBendDiam(SteelPar.Elem[longSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[longSteelIndex].dblDiam, SteelPar.Elem[longSteelIndex].intHookStart);
            SteelPar.Elem[longSteelIndex].dblHookStartLen = barNormDb.GetBarHookLength(SteelPar.Elem[longSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[longSteelIndex].dblDiam, SteelPar.Elem[longSteelIndex].intHookStart);
            SteelPar.Elem[longSteelIndex].dblHookEndLen = barNormDb.GetBarHookLength(SteelPar.Elem[longSteelIndex].strSteel, IsSteelRibbed, SteelPar.Elem[longSteelIndex].dblDiam, SteelPar.Elem[longSteelIndex].intHookEnd);
        }

        private void SetGeomParams(ref RnfColParam RectColPar)
        {
            REX.DReinfColumn.Data data = ((Extension)ThisExtension).Data;

            if (data.GeomData.Section == null || data.GeomData.Section.GetLength(0) == 0)
            {
                Robot2REX.UpdateSection(data.GeomData);
            }

            // Robot takes 0.0 as point of the bottom/left curner, axis are in default orientation - no rotation
            RectColPar.eColBaseShape = (REXSectionType)data.GeomData.SectType;
            // The outline array is assigned, not copied, and is declared clockwise below.
            RectColPar.dblOutline = data.GeomData.Section;
            RectColPar.dblColH = data.GeomData.Height;
            RectColPar.dblRadius = data.GeomData.Rad;
            RectColPar.dblBeamH = data.GeomData.H_beam;
            RectColPar.dblSlabH = data.GeomData.H_slab;
            RectColPar.blnIsOutlineClockwise = true;

            switch (data.GeomData.SectType)
            {
                case (int)REXSectionType.Type_Circle:
                    // The circle centre is the zero vector, matching the bottom-left origin noted
                    // above.
                    RectColPar.dblCenter = new double[3];       // circle
                    break;
                case (int)REXSectionType.Type_T:
                    RectColPar.dblRefDims = new double[8];      // T
                    // Eight edge lengths of the T outline. For example, H 0.6, h1 0.2, B 0.8, l1
                    // 0.2 and l2 0.3 give 0.4, 0.3, 0.2, 0.3, 0.2, 0.2, 0.4 and 0.8.
                    RectColPar.dblRefDims[0] = data.GeomData.H - data.GeomData.h1;
                    RectColPar.dblRefDims[1] = data.GeomData.l2;
                    RectColPar.dblRefDims[2] = data.GeomData.h1;
                    RectColPar.dblRefDims[3] = data.GeomData.B - data.GeomData.l1 - data.GeomData.l2;
                    RectColPar.dblRefDims[4] = data.GeomData.h1;
                    RectColPar.dblRefDims[5] = data.GeomData.l1;
                    RectColPar.dblRefDims[6] = data.GeomData.H - data.GeomData.h1;
                    RectColPar.dblRefDims[7] = data.GeomData.B;
                    break;
                case (int)REXSectionType.Type_I:
                    RectColPar.dblRefDims = new double[6];      // I
                    RectColPar.dblRefDims[0] = data.GeomData.H;
                    RectColPar.dblRefDims[1] = data.GeomData.B - data.GeomData.l1;
                    RectColPar.dblRefDims[2] = data.GeomData.h1;
                    RectColPar.dblRefDims[3] = data.GeomData.l1;
                    RectColPar.dblRefDims[4] = data.GeomData.H - data.GeomData.h1;
                    RectColPar.dblRefDims[5] = data.GeomData.B;
                    break;
            }
            RectColPar.IsUpperColumn = data.GeomData.IsUpperColumn;
            if (RectColPar.IsUpperColumn)
            {
                // The upper outline is passed only for an upper column, otherwise dblUpperOutline
                // is left as it was.
                RectColPar.dblUpperOutline = data.GeomData.UpperSection;
            }
        }

        /// <summary>
        /// True when the Robot section type converts to the given module section type.
        /// </summary>
        static bool ExualSections(IRConcrColumnSectionType t1, REXSectionType t2)
        {
            return t2 == Robot2REX.ConcrColumnSectionType2REXSectionType(t1);
        }

        /// <summary>
        /// Validates data loaded from a file against the current Robot model, reconciles geometry
        /// and resets the forms. Returns false on a failed load, on a bar database mismatch for
        /// non-RST data, or when the user keeps the Robot geometry of a different section type. A
        /// true result sets IsDataLoadedFromRXD for OnRun.
        /// </summary>
        public virtual bool OnDataLoaded(bool result)
        {
            Extension extension = (Extension)ThisExtension;

            if (!result)
            {
                // A fatal error is raised and loading stops.
                extension.GenerateError(REX.DReinfColumn.Resources.Strings.Texts.ErrorLoadFilesData, REXErrorLevel.FATAL);
                return false;
            }

            REX.Common.Robot.RobotImport robot = new REX.Common.Robot.RobotImport();

            REX.DReinfColumn.Data data = extension.Data;

            IRConcrColumn robotRcColumn = null;
            if (m_RcColumn != null)
                robotRcColumn = m_RcColumn;
            else
                robotRcColumn = (IRConcrColumn)robot.GetCurrentRnfColumn();

            string dbName = robot.GetDbName();
            // RST data is exempt from the database check. Other sources must match the database
            // name saved by OnRun or OnSetDialogs.
            if (data.SourceProgram != eSourceProgram.RST && dbName != data.BarDbName)
            {
                extension.GenerateError(string.Format(REX.DReinfColumn.Resources.Strings.Texts.ErrorBarNormMismatched, data.BarDbName), REXErrorLevel.FATAL);
                return false;
            }

            if (data.SourceProgram == eSourceProgram.RST)
            {
                // this values should noy be visible for RST save (visibility of this uses parameters from current Robot model)
                data.NoReinfGeneration = false;
                // For RST data the info block is rebuilt from the current Robot column instead of
                // the file.
                data.InfoData.Clear();
                Robot2REX.FillInfoDataFromRobot(robotRcColumn, ref data.InfoData, ThisExtension.Units);
            }

            Robot2REX.CopyMainDataFromRobot(robotRcColumn, extension.Data);

            if (!extension.IsRobotGeomDefinitionMode)
            {
                // check input geometry from Robot active project and geometry from the REX file 
                DataGeometry geomData = new DataGeometry();
                // A fresh geometry object is filled from Robot so it can be compared with the
                // loaded GeomData.
                Robot2REX.CopyGeometryFromRobot(robotRcColumn, geomData, false);
                if (geomData != data.GeomData)
                {
                    // geometries are different
                    if (MessageBox.Show(extension.GetWindowForParent(),
                    REX.DReinfColumn.Resources.Strings.Texts.MSG_Robot_GetGeometryFromRXD,
                    REX.DReinfColumn.Resources.Strings.Texts.REX_ModuleDescription,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // use geometry from RXD file
                        TakeGemetryFromRXD = true;
                        // Yes keeps the file geometry and rebuilds its outline. OnRun then writes
                        // it to Robot through TakeGemetryFromRXD.
                        Robot2REX.UpdateSection(data.GeomData);
                    }
                    else
                    {
                        // use geometry from Robot Project
                        if (data.GeomData.SectType != (int)Robot2REX.ConcrColumnSectionType2REXSectionType(robotRcColumn.Geometry.Section))
                        {
                            // Robot geometry cannot replace file data of another section type, so
                            // loading is refused with a warning.
                            MessageBox.Show(extension.GetWindowForParent(), REX.DReinfColumn.Resources.Strings.Texts.MSG_Robot_CouldNotReadREXFile,
        REX.DReinfColumn.Resources.Strings.Texts.REX_ModuleDescription, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        else
                        {
                            Robot2REX.CopyGeometryFromRobot(robotRcColumn, data.GeomData, false);
                        }
                    }
                }
                else
                {
                    // same geometries
                    Robot2REX.CopyGeometryFromRobot(robotRcColumn, data.GeomData, false);
                }
            }

            // ArbitRnf keeps the loaded bars, and only the display list is rebuilt from it.
            data.Arbitrary.ArbitraryBars.Clear();                               // clear arbitrary bars for display
            data.FillArbitraryInfoFromArbitRnf(REX.DReinfColumn.Resources.Strings.Texts.StandardBar, REX.DReinfColumn.Resources.Strings.Texts.StirrupTie);

            // Show arbitrary layout if arbitrary bars are defined and SetGeomAfterCreated flag is not set
            extension.IsArbitrary = (!extension.IsRobotGeomDefinitionMode && data.Arbitrary.ArbitraryBars.Count > 0);
            extension.ShowArbitraryLayout(extension.IsArbitrary);
            // clear stirrup combo
            if (((Extension)ThisExtension).userControlStirrupAdd != null)
                ((Extension)ThisExtension).userControlStirrupAdd.Reset();
            // Show additinal stirrups (only if allowed)
            extension.IsStirrupAdd = data.FormsRnfSAdd.Allowed && !extension.IsRobotGeomDefinitionMode;
            // Unlike OnSetDialogs, this sets the flag both ways and refreshes the layout.
            extension.ShowStirrupAddLayout(extension.IsStirrupAdd);

            // The defaults here take no Robot units or steel names, unlike in OnSetDialogs, so
            // loaded values are not replaced by Robot settings.
            data.FormsGeom.SetDefault();
            data.FormsRnfB.SetDefault();
            data.FormsRnfS.SetDefault();
            data.FormsRnfSAdd.SetDefault();
            data.FormsRnfDowelS.SetDefault();

            IsDataLoadedFromRXD = true;

            return true;
        }

        /// <summary>
        /// Computes the column reinforcement without writing anything to Robot. It follows the same
        /// element table and Set...Params order as OnRun, but always uses the active Robot column
        /// and skips the reference point move and the disabled-group filtering. rnfParams is filled
        /// in place and ColumnReinforcement receives the manager's result.
        /// </summary>
        public override void GetColumnReinforcementParameters(ref RnfColParam rnfParams, ref REX.Common.Reinforcement.RnfColReinforcement ColumnReinforcement)
        {
            Extension extension = (Extension)ThisExtension;
            REX.Common.Robot.RobotImport robot = new REX.Common.Robot.RobotImport(ThisExtension.Robot.RobotApplication, m_Settings);

            string levelName = "";
            IRConcrColumn robotColumn = (IRConcrColumn)robot.GetCurrentRnfColumn(out levelName);

            AREXRnfColMngr RnfColMngr = new AREXRnfColMngr();

            RnfColSteelElemParam steelParams = new RnfColSteelElemParam();

            // +1 for dowels, +1 for hairpin stirrup
            int iniz = 3 + extension.Data.FormsRnfSAdd.Stirrups.Count;
            steelParams.intElemNum = iniz;
            steelParams.Elem = new REX.Common.Reinforcement.RnfSteelElem[iniz];

            for (int i = 0; i < iniz; i++)
                steelParams.Elem[i] = new REX.Common.Reinforcement.RnfSteelElem();

            rnfParams.intBarMatIdx = longSteelIndex;
            rnfParams.intDowelMatIdx = dowelSteelIndex;
            rnfParams.intStirMatIdx = tranSteelIndex;

            RobotBarNormDb barNormDb = new RobotBarNormDb();
            barNormDb.Open(robotColumn.Steel.BarsDatabasePath);
            // The ribbed flags are recomputed from the steel names already stored in m_Settings,
            // which OnRun fills from the forms.
            m_Settings.IsLongSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.LongSteelName);
            m_Settings.IsTranSteelRibbed = barNormDb.IsSteelRibbed(m_Settings.TranSteelName);

            SetGeomParams(ref rnfParams);
            SetBarParams(ref rnfParams, ref steelParams, barNormDb, m_Settings.IsLongSteelRibbed);
            SetDowelParams(ref rnfParams, ref steelParams, barNormDb, m_Settings.IsLongSteelRibbed);
            SetStirrParams(ref rnfParams, ref steelParams, barNormDb, m_Settings.IsTranSteelRibbed);
            SetAddStirrParams(ref rnfParams, ref steelParams, barNormDb, m_Settings.IsTranSteelRibbed);
            SetBaseDowelStirrParams(ref rnfParams);

            // The manager may adjust rnfParams through ref while computing the result.
            ColumnReinforcement = RnfColMngr.GetColReinf(ref rnfParams, steelParams);
        }

        /// <summary>
        /// Uses one level name for bottom and top and sets the top offset to the column height. For
        /// example, dblColH 3.0 gives bottom 0 and top offset 3.0. SetGeomParams must have set
        /// dblColH first. Always returns true.
        /// </summary>
        private bool SetLevelParams(ref RnfColParam RectColPar, string LevelName)
        {
            RectColPar.strBottomLevelName = LevelName;
            RectColPar.dblBottomLevel = 0;
            RectColPar.dblBottomLevelOffset = 0;
            RectColPar.strTopLevelName = LevelName;
            RectColPar.dblTopLevel = 0;
            RectColPar.dblTopLevelOffset = RectColPar.dblColH;

            return true;
        }
    }
}
