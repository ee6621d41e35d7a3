/*
 * Copies a Robot concrete column (RobotOM IRConcrColumn) into REX data objects: the section type,
 * the arbitrary reinforcement, the section geometry and outline, the bar and hook catalog from the
 * Robot bar database, and the column's name and count. Every method is static and keeps no state;
 * each one reads the Robot column passed to it, or the one the import object returns, and writes
 * into the target object the caller supplies. CopyGeometryFromRobot calls itself once for an upper
 * column, and UpdateSection rebuilds an outline later from dimensions already stored in
 * DataGeometry. CopyArbitraryRnfFromRobot clears its target before filling it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RobotOM;

namespace REX.DReinfColumn {
    /// <summary>
    /// Класс конвертации структур данных 2Rnf в REX.
    /// </summary>
    class Robot2REX {

        #region Convert

        /// <summary>
        /// Конвертация типа сечения из Robot в REX
        /// </summary>
        public static REX.Common.Geometry.REXSectionType ConcrColumnSectionType2REXSectionType(IRConcrColumnSectionType t) {
            // Any Robot section type not listed here falls to the default branch and is treated as
            // a rectangle, so unknown shapes still get a valid REX type.
            switch (t) {
                case IRConcrColumnSectionType.I_icSecTypeCircle:
                    return Common.Geometry.REXSectionType.rectCircle2D;
                case IRConcrColumnSectionType.I_icSecTypeRectangle:
                    return Common.Geometry.REXSectionType.rectangle;
                case IRConcrColumnSectionType.I_icSecTypeT:
                    return Common.Geometry.REXSectionType.rectT;
                case IRConcrColumnSectionType.I_icSecTypeTbl:
                    return Common.Geometry.REXSectionType.rectTit;
                case IRConcrColumnSectionType.I_icSecTypeTeeShaped:
                    return Common.Geometry.REXSectionType.rectTeeShaped;
                case IRConcrColumnSectionType.I_icSecTypeCircleHole:
                    return Common.Geometry.REXSectionType.tubeRound2D;
                case IRConcrColumnSectionType.I_icSecTypeCircleL:
                    return Common.Geometry.REXSectionType.bendCircle2D;
                case IRConcrColumnSectionType.I_icSecTypeCircleSemi:
                    return Common.Geometry.REXSectionType.semiCircl2D;
                default:
                    return Common.Geometry.REXSectionType.rectangle;
            }
        }

        #endregion


        #region Arbitrary rebars

        /// <summary>
        /// Копирование пользовательского армирования из Robot в Dll
        /// </summary>
        public static bool CopyArbitraryRnfFromRobot(Common.Robot.RobotImport import, Data.ArbitraryReinf arbit) {
            // The cast to IRConcrColumn throws InvalidCastException if the import returns some
            // other COM object, so this overload only works when the current element is a concrete
            // column.
            IRConcrColumn robotColumn = (IRConcrColumn)import.GetCurrentRnfColumn();
            return CopyArbitraryRnfFromRobot(import, arbit, robotColumn);
        }

        /// <summary>
        /// Копирование пользовательского армирования из Robot в Dll
        /// </summary>
        public static bool CopyArbitraryRnfFromRobot(Common.Robot.RobotImport import, Data.ArbitraryReinf arbit, IRConcrColumn robotColumn) {
            // The column's steel object supplies the selected longitudinal and transverse steel
            // names that are passed to the converter further down.
            IRConcrSteel robotMaterialReinforcement = robotColumn.Steel;
            //-----------------------------------
            Common.Robot.Reinforcement.RobotRC2RobotRebarNew conv = new Common.Robot.Reinforcement.RobotRC2RobotRebarNew();
            // The Robot bars are first converted into an intermediate RobotRebarNew list; the
            // result is checked for null as well as for being empty before any use.
            List<Common.Robot.Reinforcement.RobotRebarNew> robotRebarNew = conv.ConvertAbtitraryBars(
                        (butl.IRCReinforcement)robotColumn.Reinforcement, robotColumn.Reinforcement.Bars);
            //-----------------------------------
            arbit.Clear();
            // The target was cleared just before, so on null or empty input it ends up with no
            // bars and Exist false rather than keeping earlier data.
            if (robotRebarNew != null && robotRebarNew.Count > 0) {
                arbit.Exist = true;
                //-----------------------------------
                // Систнма коорд.
                Common.Geometry.TransformDbl transform = new Common.Geometry.TransformDbl();
                // By default the basis is a cyclic permutation of the axes: the transform's X, Y
                // and Z axes point along Y, Z and X respectively.
                transform.BasisX = new double[] { 0, 1, 0 };
                transform.BasisY = new double[] { 0, 0, 1 };
                transform.BasisZ = new double[] { 1, 0, 0 };
                // The origin is offset by half of each section dimension, which is the centre of
                // the BX by BY box (or the D by D box for a circle). CopyGeometryFromRobot centres
                // its outlines at the same point. Example: BX = 0.4 and BY = 0.6 give an origin of
                // (0, 0.2, 0.3).
                switch (robotColumn.Geometry.Section) {
                    case IRConcrColumnSectionType.I_icSecTypeCircle:
                        transform.Origin = new double[] { 0, 0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter),
                        0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter) };
                        break;
                    case IRConcrColumnSectionType.I_icSecTypeTbl:
                        transform.Origin = new double[] { 0, 0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX),
                        0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY) };
                        // For this section type the in-plane X and Y axes are negated, which
                        // mirrors both of them, while the origin stays the same as in the default
                        // case.
                        transform.BasisX = new double[] { 0, -1, 0 };
                        transform.BasisY = new double[] { 0, 0, -1 };
                        transform.BasisZ = new double[] { 1, 0, 0 };
                        break;
                    default:
                        transform.Origin = new double[] { 0, 0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX),
                        0.5 * robotColumn.Geometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY) };
                        break;
                }
                //-----------------------------------
                Common.Robot.RobotReinfSettings rebarSettings = new Common.Robot.RobotReinfSettings();
                // The steel names are read by type: rebar steel for the longitudinal bars and clip
                // steel for the transverse bars.
                rebarSettings.LongSteelName = robotMaterialReinforcement.get_SelectedName(IRConcrSteelType.I_icstRebarSteel);
                rebarSettings.TranSteelName = robotMaterialReinforcement.get_SelectedName(IRConcrSteelType.I_icstClipSteel);
                // The converter is built with the import's shape code, the two steel names and the
                // transform. It fills five output lists; robotRebarNew is passed by ref, so the
                // converter may replace or change it.
                new Common.Robot.Reinforcement.RobotRebarNew2AREXRnf(import.GetNewRobotReinfShapeCode(), rebarSettings, transform)
                    .Convert(ref robotRebarNew, out List<Common.Reinforcement.RnfBar> bars, out List<Common.Reinforcement.RnfStirrup> stirrups,
                                out List<List<Common.Reinforcement.RnfDistZone>> algoBarZones,
                                out List<Common.Reinforcement.AREXRnfShapeBar> rebars, out List<Common.Reinforcement.AREXRnfShapeStirrup> CustomStirrups);
                //-----------------------------------
                foreach (Common.Reinforcement.AREXRnfShapeBar item in rebars) {
                    arbit.Bars.Add(item);
                    arbit.BarZones.Add(new Common.Reinforcement.AREXRnfDistZone());
                }
                foreach (Common.Reinforcement.AREXRnfShapeStirrup item in CustomStirrups) {
                    arbit.Stirrups.Add(item);
                }
                // Each inner list of distribution zones from the converter becomes one
                // AREXRnfDistZone entry in StirZones.
                foreach (List<Common.Reinforcement.RnfDistZone> item in algoBarZones) {
                    Common.Reinforcement.AREXRnfDistZone add = new Common.Reinforcement.AREXRnfDistZone(item.ToArray());
                    arbit.StirZones.Add(add);
                }
                //-----------------------------------
                if (arbit.Bars.Count == bars.Count) {
                    for (int i = 0; i < bars.Count; i++) {
                        Common.Reinforcement.RnfBar data = bars[i];
                        arbit.Bars[i].SetBar(data);
                    }
                }
                //-----------------------------------
                if (arbit.Stirrups.Count == stirrups.Count) {
                    for (int i = 0; i < stirrups.Count; i++) {
                        Common.Reinforcement.RnfStirrup data = stirrups[i];
                        // Before each stirrup is set, its distribution direction is overwritten
                        // with the unit Z vector (0, 0, 1), whatever the converter produced.
                        data.dblDistributionDir = new double[] { 0.0, 0.0, 1.0 };
                        arbit.Stirrups[i].SetStirrup(data);
                    }
                }
            }
            else // если пустой - то перестраховка
            {
                arbit.Exist = false;
            }
            // The method returns true on every path, including the empty case, so failures show up
            // only as exceptions from the COM or converter calls.
            return true;
        }
        #endregion


        #region Geometry

        /// <summary>
        /// Копирование геометрии из Robot в Dll
        /// </summary>
        public static void CopyGeometryFromRobot(IRConcrColumn robotColumn, DataGeometry g, bool isUpperColumn) {
            // Fills g from the Robot column. Which fields are set depends on the section type, and
            // for a non-upper column the upper column's geometry is copied as well.
            IRConcrColumnGeometry robotColumnGeometry = robotColumn.Geometry;

            // SectType is stored as the integer value of the mapped REXSectionType. UpdateSection
            // later compares it against SectionType values.
            g.SectType = (int)Robot2REX.ConcrColumnSectionType2REXSectionType(robotColumnGeometry.Section);
            switch (robotColumnGeometry.Section) {
                case IRConcrColumnSectionType.I_icSecTypeCircle:
                    g.Rad = 0.5 * robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter);
                    // The circle is approximated by 36 points spaced every 10 degrees, stored as
                    // flat (x, y, 0) triples. For example, i = 9 gives 90 degrees, which is the
                    // point (0, Rad, 0).
                    g.Section = new double[36 * 3];
                    for (int i = 0; i < 36; i++) {
                        g.Section[i * 3] = g.Rad * Math.Cos(i * 2 * Math.PI / 36.0);
                        g.Section[i * 3 + 1] = g.Rad * Math.Sin(i * 2 * Math.PI / 36.0);
                        g.Section[i * 3 + 2] = 0;
                    }
                    break;
                // This case builds an eight-vertex outline with its centre at the origin. Example:
                // B = 0.6, H = 0.8, h1 = 0.2, l1 = l2 = 0.2 gives (0.3, 0.4), (0.3, -0.2), (0.1,
                // -0.2), (0.1, -0.4), (-0.1, -0.4) and so on, ending at (-0.3, 0.4).
                case IRConcrColumnSectionType.I_icSecTypeTbl:
                    g.B = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX);
                    g.H = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY);
                    g.h1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHZ);
                    g.l1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBZ);
                    g.l2 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY2);
                    g.h2 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHY2);
                    g.Section = new double[24] {
                                 0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, g.h1 - 0.5 * g.H, 0,
                                 0.5 * g.B - g.l2, g.h1 - 0.5 * g.H, 0,
                                 0.5 * g.B - g.l2, -0.5 * g.H, 0,
                                 -0.5 * g.B + g.l1, -0.5 * g.H, 0,
                                 -0.5 * g.B + g.l1, g.h1 - 0.5 * g.H, 0,
                                 -0.5 * g.B, g.h1 - 0.5 * g.H, 0,
                                 -0.5 * g.B, 0.5 * g.H, 0,
                        };
                    break;
                // This case builds a six-vertex outline: a B by H box with an l1 by h1 notch cut
                // from one corner. Example: B = H = 0.5 and l1 = h1 = 0.2 give (-0.25, -0.25),
                // (-0.25, 0.25), (0.05, 0.25), (0.05, 0.05), (0.25, 0.05), (0.25, -0.25).
                case IRConcrColumnSectionType.I_icSecTypeT:
                    g.B = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX);
                    g.H = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY);
                    g.h1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHZ);
                    g.l1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBZ);
                    g.Section = new double[18] {
                                 -0.5 * g.B, -0.5 * g.H, 0,
                                 -0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B - g.l1, 0.5 * g.H, 0,
                                 0.5 * g.B - g.l1, 0.5 * g.H - g.h1, 0,
                                 0.5 * g.B, 0.5 * g.H - g.h1, 0,
                                 0.5 * g.B, -0.5 * g.H, 0
                        };
                    break;
                // For this case and the three circular variants below, only dimensions are read.
                // No outline is built, so g.Section keeps whatever it held before.
                case IRConcrColumnSectionType.I_icSecTypeTeeShaped:
                    g.B = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX);
                    g.H = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY);
                    g.h1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHZ);
                    g.l1 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBZ);
                    g.l2 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY2);
                    g.h2 = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHY2);
                    break;
                case IRConcrColumnSectionType.I_icSecTypeCircleHole:
                    g.Rad = 0.5 * robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter);
                    // The wall dimension is cast to int, which truncates toward zero before it is
                    // stored in n.
                    g.n = (int)robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimWall);
                    break;
                case IRConcrColumnSectionType.I_icSecTypeCircleSemi:
                    g.Rad = 0.5 * robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter);
                    break;
                case IRConcrColumnSectionType.I_icSecTypeCircleL:
                    g.Rad = 0.5 * robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimDiameter);
                    break;
                // This branch covers the rectangle and any unmapped type. It also records whether
                // BX and BY are fixed, which no other branch does.
                default:
                    g.B = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBX);
                    g.H = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimBY);
                    g.B_fixed = robotColumnGeometry.get_DimIsFixed(IRConcrColumnDimensionType.I_icdimBX);
                    g.H_fixed = robotColumnGeometry.get_DimIsFixed(IRConcrColumnDimensionType.I_icdimBY);
                    g.Section = new double[12] {
                                 -0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, -0.5 * g.H, 0,
                                 -0.5 * g.B, -0.5 * g.H, 0
                        };
                    break;
            }

            // The heights are derived from three Robot dimensions. Example: HBT = 0.3, H = 3.0 and
            // HT = 0.5 give Height = 3.3 and H_beam = 2.8.
            g.H_slab = robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHBT);
            g.Height = g.H_slab + robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimH);
            g.H_beam = g.Height - robotColumnGeometry.get_Dim(IRConcrColumnDimensionType.I_icdimHT);

            // IsUpperColumn records whether this column has a column above it, not the
            // isUpperColumn argument.
            g.IsUpperColumn = robotColumn.HasUpperColumn;
            // The recursive call passes isUpperColumn = true, so the descent stops after one level
            // even if the upper column has another column above it.
            if (!isUpperColumn && robotColumn.HasUpperColumn) {
                IRConcrColumn robotUpperColumn = robotColumn.UpperColumn;

                DataGeometry gUpper = new DataGeometry();
                CopyGeometryFromRobot(robotUpperColumn, gUpper, true);

                // Only the outline, the type, B, H, h1, l1, l2 and Rad are taken from the upper
                // geometry. The offsets come from the lower column's UpperColumnDY and
                // UpperColumnDZ.
                g.UpperSection = gUpper.Section;
                g.UpperSectType = gUpper.SectType;
                g.UpperB = gUpper.B;
                g.UpperH = gUpper.H;
                g.UpperH1 = gUpper.h1;
                g.UpperL1 = gUpper.l1;
                g.UpperL2 = gUpper.l2;
                g.UpperRad = gUpper.Rad;

                g.UpperOffsetB = robotColumn.UpperColumnDY;
                g.UpperOffsetH = robotColumn.UpperColumnDZ;
            }
        }

        /// <summary>
        /// Перестроение 
        /// </summary>
        public static void UpdateSection(DataGeometry g) {
            // A null geometry is ignored. Otherwise the outline is rebuilt from the dimensions
            // already stored in g, with no access to Robot.
            if (g != null) {
                switch (g.SectType) {
                    // This produces the same four-corner rectangle as the default branch of
                    // CopyGeometryFromRobot.
                    case (int)SectionType.RECTANGULAR:
                        g.Section = new double[12] {
                                 -0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, -0.5 * g.H, 0,
                                 -0.5 * g.B, -0.5 * g.H, 0
                                };
                        break;
                    // This is the same 36-point, 10-degree circle as in CopyGeometryFromRobot,
                    // built from the stored Rad.
                    case (int)SectionType.CIRCULAR:
                        g.Section = new double[36 * 3];
                        for (int i = 0; i < 36; i++) {
                            g.Section[i * 3] = g.Rad * Math.Cos(i * 2 * Math.PI / 36.0);
                            g.Section[i * 3 + 1] = g.Rad * Math.Sin(i * 2 * Math.PI / 36.0);
                            g.Section[i * 3 + 2] = 0;
                        }
                        break;
                    // This case uses the eight-vertex outline that CopyGeometryFromRobot builds
                    // for the I_icSecTypeTbl Robot type.
                    case (int)SectionType.T_SECTION:
                        g.Section = new double[24] {
                                 0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B, g.h1 - 0.5 * g.H, 0,
                                 0.5 * g.B - g.l2, g.h1 - 0.5 * g.H, 0,
                                 0.5 * g.B - g.l2, -0.5 * g.H, 0,
                                 -0.5 * g.B + g.l1, -0.5 * g.H, 0,
                                 -0.5 * g.B + g.l1, g.h1 - 0.5 * g.H, 0,
                                 -0.5 * g.B, g.h1 - 0.5 * g.H, 0,
                                 -0.5 * g.B, 0.5 * g.H, 0,
                        };
                        break;
                    // This case uses the six-vertex notched outline that CopyGeometryFromRobot
                    // builds for the I_icSecTypeT Robot type.
                    case (int)SectionType.L_SECTION:
                        g.Section = new double[18] {
                                 -0.5 * g.B, -0.5 * g.H, 0,
                                 -0.5 * g.B, 0.5 * g.H, 0,
                                 0.5 * g.B - g.l1, 0.5 * g.H, 0,
                                 0.5 * g.B - g.l1, 0.5 * g.H - g.h1, 0,
                                 0.5 * g.B, 0.5 * g.H - g.h1, 0,
                                 0.5 * g.B, -0.5 * g.H, 0
                        };
                        break;
                    // Any other SectType leaves g.Section untouched.
                    default:
                        break;
                }
            }
        }
        #endregion


        #region ContentGenerator

        /// <summary>
        /// Заполнение справочника и прочей инфоромации из Robot в DataInfo
        /// </summary>
        public static void FillInfoDataFromRobot(IRConcrColumn robotColumn, ref Data.InfoContx d, Common.REXUnits units) {
            // Opens the bar database at the path given by the column's steel. Every later catalog
            // query reads from it.
            Common.Robot.Reinforcement.RobotBarNormDb robotBarNormDb = new Common.Robot.Reinforcement.RobotBarNormDb();
            robotBarNormDb.Open(robotColumn.Steel.BarsDatabasePath);

            List<string> uniqueBarName = new List<string>();
            // A nonzero IsMetric means the stored sizes are in millimetres and are scaled by
            // 0.001; otherwise they are in inches and scaled by 0.0254. For example, 16 becomes
            // 0.016 m in metric, and 0.5 becomes 0.0127 m otherwise.
            bool isMetrics = robotBarNormDb.Access.IsMetric() != 0;
            int SteelSize = robotBarNormDb.Access.SteelSize();
            // The first pass collects each bar name once, in first-seen order across all steels.
            // Contains is a linear search, so duplicate names across steels are skipped.
            for (int indSteel = 0; indSteel < SteelSize; indSteel++) {
                int diamSize = robotBarNormDb.Access.Steel_DiamSize(indSteel);
                for (int indDiam = 0; indDiam < diamSize; indDiam++) {
                    string varName = robotBarNormDb.Access.GetSteelDiam_Name(indSteel, indDiam);
                    if (!uniqueBarName.Contains(varName)) {
                        uniqueBarName.Add(varName);
                    }
                }
            }

            // The second pass rescans every steel for each unique name. Each match adds one
            // parameter that carries that steel's name and hook bend diameter. Diameter is
            // overwritten on every match, so the last matching steel sets it.
            foreach (string diamName in uniqueBarName) {
                // создаем новый diam
                Common.Structural.Concrete.REXBar diamDataInfo = new Common.Structural.Concrete.REXBar(diamName, 0);

                //---------------------------
                for (int indSteel = 0; indSteel < SteelSize; indSteel++) {
                    int diamSize = robotBarNormDb.Access.Steel_DiamSize(indSteel);
                    for (int indDiam = 0; indDiam < diamSize; indDiam++) {
                        if (robotBarNormDb.Access.GetSteelDiam_Name(indSteel, indDiam) == diamName) {
                            // Diam
                            diamDataInfo.Diameter = robotBarNormDb.Access.GetSteelDiam(indSteel, indDiam) * (isMetrics ? 0.001 : 0.0254);

                            // Param
                            Common.Structural.Material.REXMaterial param1Material = new Common.Structural.Material.REXMaterial();
                            param1Material.Name = robotBarNormDb.Access.GetSteel(indSteel);
                            double param1BendDiam = robotBarNormDb.Access.GetSteelDiam_HookBendDiam(indSteel, indDiam) * (isMetrics ? 0.001 : 0.0254);
                            Common.Structural.Concrete.REXBarParam param1 = new Common.Structural.Concrete.REXBarParam(0, param1BendDiam,
                                                                                                                        0, param1Material);
                            diamDataInfo.AddParameter(param1);
                        }
                    }
                }

                //---------------------------
                if (diamDataInfo.CountParameter > 0)
                    d.Add_ReinfBar(diamDataInfo);

            }

            // --------------------------------------
            // hook стержня
            d.Add_ReinfHook(new Common.Structural.Concrete.REXHook(Resources.Strings.Texts.ComboNull, 0, 0));

            // --------------------------------------
            // hook хомута
            d.Add_ReinfStirrupTieHook(new Common.Structural.Concrete.REXHook(Resources.Strings.Texts.ComboNull, 0, 0));

            // Both hook lists already start with a "none" entry. Each database angle is truncated
            // to int, and only positive angles are added, to the bar list and the stirrup list
            // alike, with the value in radians. For example, 135 degrees becomes about 2.356.
            int angleSize = robotBarNormDb.Access.HookAngleSize();
            for (int i = 0; i < angleSize; i++) {
                int curAngle = (int)robotBarNormDb.Access.GetHookAngle(i);
                if (curAngle > 0) {
                    // строка с углом
                    string angleString = units.DisplayTextFromBase(Common.Geometry.REXGeometry.DegreesToRadians(curAngle), Autodesk.REX.Framework.EUnitType.Angle, true);
                    //стержень
                    d.Add_ReinfHook(new Common.Structural.Concrete.REXHook(angleString, Common.Geometry.REXGeometry.DegreesToRadians(curAngle), 0));
                    // хомут
                    d.Add_ReinfStirrupTieHook(new Common.Structural.Concrete.REXHook(angleString, Common.Geometry.REXGeometry.DegreesToRadians(curAngle), 0));
                }
            }

            // The result is replaced with an InfoContxRevit that copies the collected values
            // through SetValue and adds the column's name, section name and element count. This
            // replacement is why d is passed by ref.
            Data.InfoContxRevit infoRevit = new Data.InfoContxRevit();
            infoRevit.SetValue(d);
            infoRevit.GeomFamilyName = robotColumn.Name;
            infoRevit.GeomSectionName = robotColumn.Geometry.SectionName;
            infoRevit.GeomGroupsCount = robotColumn.NumberOfElements;

            d = infoRevit;
        }

        #endregion


        #region Data

        /// <summary>
        /// Копирование основных данных из Robot в Dll
        /// </summary>
        public static void CopyMainDataFromRobot(IRConcrColumn robotColumn, Data d) {
            // Copies the column's name and element count into the identifier and switches on the
            // content-generator flag.
            d.Ident.Name = robotColumn.Name;
            d.Ident.Count = robotColumn.NumberOfElements;
            d.UsingContentGenerator = true;
        }
        #endregion
    }
}
