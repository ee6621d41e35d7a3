/*
 * Builds the reinforcement of a multi-span beam section: stirrups, their spacing zones along
 * supports and spans, and longitudinal main, additional, side and shrink bars. It can also compute
 * the steel area at given sections along the beam. The first GetBeamReinf overload copies five
 * parameter objects into fields and runs Calculate. Calculate reorients the outline when needed,
 * builds stirrups by type and the optional shrink stirrup, spaces them, places bars on them and
 * divides main bars, each step reading what earlier steps left in rcRnf and the rc* fields. The
 * second overload only packs ready-made bars, stirrups and zones into a fresh result.
 * CalculateReinfAreas reads rcBar, so it relies on the first overload having run on the same
 * instance.
 */
using System;
using System.Collections.Generic;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.Reinforcement.ReinfAreas.CalculationPoints;

namespace REX.DReinfBeam
{
    /// <summary>
    /// State lives in instance fields that every step reads and writes, so the private steps must
    /// run in Calculate's order and one instance builds one result at a time.
    /// </summary>
    internal class AREXRnfBeamMngr
    {
        #region Variables

        // - konfiguracja
        private RnfBeamGeomParam rcGeom;
        /// <summary>
        /// Stirrup settings: type, cover, lap, side and support distances, span zone lengths and
        /// spacings, and the steel index used to look up rcSt.Elem.
        /// </summary>
        private RnfBeamStirParam rcStir;
        /// <summary>
        /// Bar settings per group and per support or span. DivideMainBars also appends the computed
        /// segment lengths to its dblTopSegmentLength and dblBottomSegmentLength lists, which then
        /// persist on this object.
        /// </summary>
        private RnfBeamBarParam rcBar;
        /// <summary>
        /// Shrink options: blnShrink turns the extra stirrup and bars on. blnSameAsStirs decides
        /// whether that stirrup rides in the main stirrup list during distribution or gets its own
        /// constant spacing.
        /// </summary>
        private RnfBeamShrParam rcShr;
        /// <summary>
        /// Steel catalogue. Every diameter, bend diameter and hook value is read from Elem at an
        /// index taken from the other parameter objects, so those indices must be valid Elem
        /// positions.
        /// </summary>
        private RnfBeamSteelElemParam rcSt;

        // - obiekty programu
        private RnfBeamReinforcement rcRnf;
        /// <summary>
        /// Builder reused for each stirrup; it is replaced on every use and only its GetStirrup
        /// output is stored.
        /// </summary>
        private AREXRnfStirrup rnfStir;
        /// <summary>
        /// Builder for one set of distribution zones, replaced for every support or span slot and
        /// read back with GetZonesArray.
        /// </summary>
        private AREXRnfDistZone rnfZone;
        /// <summary>
        /// Builder for one bar, replaced for each bar and read back with GetBar.
        /// </summary>
        private AREXRnfBar rnfBar;

        /// <summary>
        /// Point helpers working on flat coordinate arrays with 1-based point numbers; static, so
        /// shared by all instances.
        /// </summary>
        private static AREXRnfUtil Util = new AREXRnfUtil();
        /// <summary>
        /// Vector helpers on three-element arrays, shared by all instances.
        /// </summary>
        private static AREXRnfGeom Geom = new AREXRnfGeom();
        /// <summary>
        /// Helper that distributes bar points on stirrup sides and computes points for additional
        /// bars, shared by all instances.
        /// </summary>
        private static AREXRnfStructure Stru = new AREXRnfStructure();
        #endregion

        #region Methods
        #region Public
        /// <summary>
        /// Stores the parameters in fields before calling Calculate because every step reads them
        /// from there. The fields keep these values after return, which CalculateReinfAreas depends
        /// on. The stirrup type is copied onto the result before the stirrups are made.
        /// </summary>
        public RnfBeamReinforcement GetBeamReinf(RnfBeamGeomParam _geom, RnfBeamStirParam _stir, RnfBeamBarParam _bar, RnfBeamShrParam _shr, RnfBeamSteelElemParam _steel)
        {
            rcGeom = _geom;
            rcStir = _stir;
            rcBar = _bar;
            rcShr = _shr;
            rcSt = _steel;

            // A new result per call keeps arrays from an earlier calculation out of this one.
            rcRnf = new RnfBeamReinforcement();

            // - ustawienie rodzaju strzemion
            rcRnf.StirType = rcStir.eStirType;

            // - wykonanie obliczen
            Calculate();

            // - zwrocenie wyniku
            return rcRnf;
        }
        /// <summary>
        /// Packs externally made bars and stirrup zones into a fresh result without running
        /// Calculate; the rc* configuration fields are left as they were.
        /// </summary>
        public RnfBeamReinforcement GetBeamReinf(List<RnfBar> bar, List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones)
        {
            rcRnf = new RnfBeamReinforcement();

            // CalculateBar and CalculateStr fill disjoint parts of the result, so their order here
            // does not matter.
            CalculateBar(bar);
            CalculateStr(stirrups, stirZones);

            return rcRnf;
        }

        /// <summary>
        /// Builds one new area per input area. At z = Position + startPosOffset it sums π(d/2)² of
        /// every bar whose chosen straight segment passes that z. The sum goes into ReinfAlongTop
        /// when the bar's x,y lies in the top band and into ReinfAlongBottom when it lies in the
        /// bottom band. A null list gives an empty result. Each entry must be a ReinfAreaBeam, and
        /// rcBar must hold the configuration that produced beamReinf.
        /// </summary>
        public List<ReinfArea> CalculateReinfAreas(RnfBeamReinforcement beamReinf, RnfBeamGeomParam beamParam, List<ReinfArea> areas,
            double startPosOffset, double sectPercent)
        {
            List<ReinfArea> newAreas = new List<ReinfArea>();
            if (areas is not null)
            {
                // Bands reaching sectPercent of the section depth in from the two edges picked by
                // indices 2 and 4 of the bounding rectangle; GetAreaPolygon has a traced example.
                double[] topArea = GetAreaPolygon(beamParam, sectPercent, 2);
                double[] bottomArea = GetAreaPolygon(beamParam, sectPercent, 4);
                for (int areaIdx = 0; areaIdx < areas.Count; areaIdx++) {
                    // Only Position is taken from the input area; the bar sums are added onto the
                    // new object.
                    ReinfAreaBeam newArea = new ReinfAreaBeam((areas[areaIdx] as ReinfAreaBeam).Position);
                    int endIdx = 1;

                    // Main up bars
                    int startIdx = 1;
                    for (int i = 0; i < beamReinf.UpBar.Length; i++) {
                        // Bars of the first group with a left extension carry an extra leading
                        // point, so their straight part runs from point 2 to 3 instead of 1 to 2.
                        // This matches the point layout SetBars writes; other groups use point 1.
                        startIdx = (i == 0 && !REXGeometry.IsZero(rcBar.dblUpBarLenLeft[i])) ? 2 : 1;
                        for (int j = 0; j < beamReinf.UpBar[i].Length; j++) {
                            // Start and end of the straight part; only the start's x,y feed the
                            // test point.
                            double[] point = Util.GetPoint(beamReinf.UpBar[i][j].dblPoints, startIdx);
                            double[] endPoint = Util.GetPoint(beamReinf.UpBar[i][j].dblPoints, startIdx + 1);
                            // The test point keeps the bar's x,y but takes the section's z, so
                            // IsPointOnLine decides whether the bar reaches this section along the
                            // beam.
                            double[] areaPoint = new double[] { point[0], point[1], newArea.Position + startPosOffset };
                            if (REXGeometry.IsPointOnLine(point, endPoint, areaPoint)) {
                                if (REXGeometry.InsideObjectXY(topArea, areaPoint)) {
                                    // Bar area π(d/2)²: a 16 diameter adds π·64 ≈ 201.06. A bar
                                    // lying in both bands is counted in both sums.
                                    newArea.ReinfAlongTop += Math.PI * Math.Pow(beamReinf.UpBar[i][j].dblDiam / 2f, 2f);
                                }
                                if (REXGeometry.InsideObjectXY(bottomArea, areaPoint)) {
                                    newArea.ReinfAlongBottom += Math.PI * Math.Pow(beamReinf.UpBar[i][j].dblDiam / 2f, 2f);
                                }
                            }
                        }
                    }

                    // Main down bars
                    for (int i = 0; i < beamReinf.DownBar.Length; i++) {
                        // Down bars store a right extension as their first point. So the straight
                        // part starts at point 2 only for the group matched with the last entry of
                        // dblDownBarLenRight, and only when that length is non-zero.
                        endIdx = (i == rcBar.dblDownBarLenRight.Length - 1 && !REXGeometry.IsZero(rcBar.dblDownBarLenRight[i])) ? 2 : 1;
                        for (int j = 0; j < beamReinf.DownBar[i].Length; j++) {
                            double[] point = Util.GetPoint(beamReinf.DownBar[i][j].dblPoints, endIdx);
                            double[] endPoint = Util.GetPoint(beamReinf.DownBar[i][j].dblPoints, endIdx + 1);
                            double[] areaPoint = new double[] { point[0], point[1], newArea.Position + startPosOffset };
                            if (REXGeometry.IsPointOnLine(point, endPoint, areaPoint)) {
                                if (REXGeometry.InsideObjectXY(topArea, areaPoint)) {
                                    newArea.ReinfAlongTop += Math.PI * Math.Pow(beamReinf.DownBar[i][j].dblDiam / 2f, 2f);
                                }
                                if (REXGeometry.InsideObjectXY(bottomArea, areaPoint)) {
                                    newArea.ReinfAlongBottom += Math.PI * Math.Pow(beamReinf.DownBar[i][j].dblDiam / 2f, 2f);
                                }
                            }
                        }
                    }

                    // Add up bars
                    for (int i = 0; i < beamReinf.intAddUpBarNum.Length; i++) {
                        // Additional top bars over the first support start at point 2 when that
                        // support has a left extension, as SetBars lays them out.
                        startIdx = (i == 0 && !REXGeometry.IsZero(rcBar.dblAddUpBarLenLeft[i])) ? 2 : 1;
                        // intAddUpBarNum gives how many bars to read from each AddUpBar row, so it
                        // must not exceed that row's length.
                        for (int j = 0; j < beamReinf.intAddUpBarNum[i]; j++) {
                            double[] point = Util.GetPoint(beamReinf.AddUpBar[i][j].dblPoints, startIdx);
                            double[] endPoint = Util.GetPoint(beamReinf.AddUpBar[i][j].dblPoints, startIdx + 1);
                            double[] areaPoint = new double[] { point[0], point[1], newArea.Position + startPosOffset };
                            if (REXGeometry.IsPointOnLine(point, endPoint, areaPoint)) {
                                if (REXGeometry.InsideObjectXY(topArea, areaPoint)) {
                                    newArea.ReinfAlongTop += Math.PI * Math.Pow(beamReinf.AddUpBar[i][j].dblDiam / 2f, 2f);
                                }
                                if (REXGeometry.InsideObjectXY(bottomArea, areaPoint)) {
                                    newArea.ReinfAlongBottom += Math.PI * Math.Pow(beamReinf.AddUpBar[i][j].dblDiam / 2f, 2f);
                                }
                            }
                        }
                    }

                    // Add down bars
                    for (int i = 0; i < beamReinf.intAddDownBarNum.Length; i++) {
                        // intAddDownBarNum holds supports followed by spans, spanNum + 1 + spanNum
                        // entries, so Length / 2 is the last support: with 2 spans, 5 / 2 = 2.
                        // Those bars were reversed in SetBars, which moves a right extension to
                        // point 1.
                        endIdx = (i == beamReinf.intAddDownBarNum.Length / 2 && !REXGeometry.IsZero(rcBar.dblAddDownBarLenRight[i])) ? 2 : 1;
                        for (int j = 0; j < beamReinf.intAddDownBarNum[i]; j++) {
                            double[] point = Util.GetPoint(beamReinf.AddDownBar[i][j].dblPoints, endIdx);
                            double[] endPoint = Util.GetPoint(beamReinf.AddDownBar[i][j].dblPoints, endIdx + 1);
                            double[] areaPoint = new double[] { point[0], point[1], newArea.Position + startPosOffset };
                            if (REXGeometry.IsPointOnLine(point, endPoint, areaPoint)) {
                                if (REXGeometry.InsideObjectXY(topArea, areaPoint)) {
                                    newArea.ReinfAlongTop += Math.PI * Math.Pow(beamReinf.AddDownBar[i][j].dblDiam / 2f, 2f);
                                }
                                if (REXGeometry.InsideObjectXY(bottomArea, areaPoint)) {
                                    newArea.ReinfAlongBottom += Math.PI * Math.Pow(beamReinf.AddDownBar[i][j].dblDiam / 2f, 2f);
                                }
                            }
                        }
                    }

                    // The output keeps the input order, one area per input area.
                    newAreas.Add(newArea);
                }
            }
            return newAreas;
        }
        #endregion

        #region Private
        /// <summary>
        /// Returns a four-point band polygon. The corners of the section's bounding rectangle are
        /// numbered 1 to 4, and the band starts at corner (index mod 4) + 1. It runs sectPercent of
        /// the way along that corner's edge, then across the full length of the next edge. With a
        /// box (0,0)-(300,500) and sectPercent 0.2, index 2 gives (300,500), (300,400), (0,400),
        /// (0,500), and index 4 gives (0,0), (0,100), (300,100), (300,0). Returns null when the box
        /// is null.
        /// </summary>
        private double[] GetAreaPolygon(RnfBeamGeomParam beamParam, double sectPercent, int index)
        {
            double[] pointsArea = null;
            double[] beamDimensions = REXGeometry.GetBoundaryBox(beamParam.dblOutline);
            if (beamDimensions is not null)
            {
                pointsArea = new double[12];
                double[] beamPoints = new double[12];
                // Corners are ordered (x1,y1), (x1,y2), (x2,y2), (x2,y1) from the two box points,
                // so consecutive corners share an edge.
                Util.SetPnt(beamPoints, 1, Util.GetX(beamDimensions, 1), Util.GetY(beamDimensions, 1), Util.GetZ(beamDimensions, 1));
                Util.SetPnt(beamPoints, 2, Util.GetX(beamDimensions, 1), Util.GetY(beamDimensions, 2), Util.GetZ(beamDimensions, 1));
                Util.SetPnt(beamPoints, 3, Util.GetX(beamDimensions, 2), Util.GetY(beamDimensions, 2), Util.GetZ(beamDimensions, 2));
                Util.SetPnt(beamPoints, 4, Util.GetX(beamDimensions, 2), Util.GetY(beamDimensions, 1), Util.GetZ(beamDimensions, 2));
                // Always 4, which gives the wrap-around for the modulo below.
                int numPoints = beamPoints.Length / 3;
                // Edge from corner (index mod 4) + 1 to the next corner; only the first
                // sectPercent of it forms the band's depth.
                double[] firstEdgePoint = Util.GetPoint(beamPoints, (index % numPoints) + 1);
                double[] lastEdgePoint = Util.GetPoint(beamPoints, ((index + 1) % numPoints) + 1);
                double[] vecDefine = Geom.VecDefine(firstEdgePoint, lastEdgePoint);
                double[] vecUnit = Geom.VecUnit(vecDefine);
                Util.GetFromPnt(pointsArea, 1, firstEdgePoint, 1);
                // The second point lies sectPercent of the edge length from the first: 0.2 of a
                // 500 edge is 100.
                Util.GetFromPnt(pointsArea, 2, Geom.VecAdd(firstEdgePoint,
                    Geom.VecMultiply(vecUnit, Geom.VecLen(vecDefine) * sectPercent)), 1);
                // The next edge, whose full length and direction give the band's width.
                firstEdgePoint = Util.GetPoint(beamPoints, ((index + 1) % numPoints) + 1);
                lastEdgePoint = Util.GetPoint(beamPoints, ((index + 2) % numPoints) + 1);
                vecDefine = Geom.VecDefine(firstEdgePoint, lastEdgePoint);
                vecUnit = Geom.VecUnit(vecDefine);
                // Points 3 and 4 are points 2 and 1 shifted across the whole next edge, closing
                // the band.
                Util.GetFromPnt(pointsArea, 3, Geom.VecAdd(Util.GetPoint(pointsArea, 2), Geom.VecMultiply(vecUnit, Geom.VecLen(vecDefine))), 1);
                Util.GetFromPnt(pointsArea, 4, Geom.VecAdd(Util.GetPoint(pointsArea, 1), Geom.VecMultiply(vecUnit, Geom.VecLen(vecDefine))), 1);
            }
            return pointsArea;
        }
        /// <summary>
        /// Splits the bars by the sign of the y part of their distribution direction. A positive y
        /// goes into DownBar, a negative y into UpBar, and a zero y drops the bar. Each side
        /// becomes one group; an empty side leaves its group row null, and an empty list leaves the
        /// result untouched.
        /// </summary>
        private void CalculateBar(List<RnfBar> bar)
        {
            List<RnfBar> topBars = new List<RnfBar>();
            List<RnfBar> bottomBars = new List<RnfBar>();

            if (bar.Count != 0)
            {
                for (int i = 0; i < bar.Count; i++)
                {
                    // Index 1 is the y component of the direction vector.
                    if (bar[i].dblDistributionDir[1] > 0)
                    {
                        topBars.Add(bar[i]);
                    }
                    else if (bar[i].dblDistributionDir[1] < 0)
                    {
                        bottomBars.Add(bar[i]);
                    }
                }

                // The counts follow the same crossed mapping: the negative-direction list fills
                // both UpBar and intUpBarNum.
                rcRnf.intUpBarNum = bottomBars.Count;
                rcRnf.intDownBarNum = topBars.Count;

                rcRnf.DownBar = new RnfBar[1][];
                rcRnf.UpBar = new RnfBar[1][];

                if (topBars.Count != 0)
                {
                    rcRnf.DownBar[0] = new RnfBar[topBars.Count];
                    for (int i = 0; i < topBars.Count; i++)
                    {
                        rcRnf.DownBar[0][i] = topBars[i];
                    }
                }

                if (bottomBars.Count != 0)
                {
                    rcRnf.UpBar[0] = new RnfBar[bottomBars.Count];
                    for (int i = 0; i < bottomBars.Count; i++)
                    {
                        rcRnf.UpBar[0][i] = bottomBars[i];
                    }
                }
            }

        }
        /// <summary>
        /// Copies stirrups and their zone lists only when both lists are non-empty and of equal
        /// length, pairing stirrup i with zone list i; otherwise no stirrups are set. Each zone
        /// gets its own one-element slot, and an empty zone list leaves DZone[i] null.
        /// </summary>
        private void CalculateStr(List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones)
        {
            if (stirrups.Count != 0 && stirrups.Count == stirZones.Count)
            {
                rcRnf.intStirNum = stirrups.Count;

                rcRnf.Stir = new RnfStirrup[stirrups.Count];
                rcRnf.DZone = new RnfDistZone[stirZones.Count][][];

                for (int i = 0; i < stirrups.Count; i++)
                {
                    rcRnf.Stir[i] = stirrups[i];
                }

                for (int i = 0; i < stirZones.Count; i++)
                {
                    List<RnfDistZone> newZone = stirZones[i];
                    if (newZone.Count != 0)
                    {
                        rcRnf.DZone[i] = new RnfDistZone[newZone.Count][];

                        for (int j = 0; j < newZone.Count; j++)
                        {
                            // Keeps the three-level shape [stirrup][slot][zones] that the
                            // calculated path also produces.
                            rcRnf.DZone[i][j] = new RnfDistZone[1];
                            rcRnf.DZone[i][j][0] = newZone[j];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the steps in a fixed order, each relying on the ones before. An outline that is not
        /// clockwise is reversed first, because everything after indexes vertices and edge numbers.
        /// The main stirrups are then built by type, CLOSED, SEISMIC or two cut stirrups for the
        /// rest, which sizes rcRnf.Stir. The shrink stirrup fills its extra slot before
        /// CreateStirDist spaces all stirrups, bars are placed on the finished stirrups, and main
        /// bars are divided last. The result of DivideMainBars is not used here.
        /// </summary>
        private void Calculate()
        {
            // - sprawdzenie orientacji zbrojenia
            if (!rcGeom.blnIsOutlineClockwise)
                ReverseOutline();

            // - tworzenie strzemion glownych
            if (rcStir.eStirType == RnfStirType.CLOSED)
                CreateStirClsd();
            else if (rcStir.eStirType == RnfStirType.SEISMIC)
                CreateStirSeismic();
            else
                CreateStirCut();

            // - tworzenie strzemion wariantowych
            if (rcShr.blnShrink)
                CreateShrStir();

            // - rozstawa glownych
            CreateStirDist();

            // A separate constant spacing is needed only when the shrink stirrup is not spaced
            // with the main stirrups; in the other case CreateStirDist already filled ShrDZone.
            // The non-short-circuit & gives the same result as && for these bools.
            if (rcShr.blnShrink & !rcShr.blnSameAsStirs)
                CreateShrStirConstDist();

            // - nanoszenie pretow na strzemiona
            CreateBarsOnStirs();

            // - Dzielenie pretow
            DivideMainBars();
        }
        /// <summary>
        /// Fills ShrDZone[0] with spanNum + 2 slots, all using the single spacing
        /// dblShrDistSpacing. Slot 0 is the left support, 1..spanNum are the spans and spanNum + 1
        /// is the right support. Support slots stay null when the support width or its side spacing
        /// is not positive.
        /// </summary>
        private void CreateShrStirConstDist()
        {
            double[] _dPos = new double[2];
            double[] _dSpac = new double[] { rcShr.dblShrDistSpacing };

            double _dd = rcSt.Elem[rcShr.intShrBarIdx].dblDiam;
            double _d;
            double _cov = rcStir.dblStirCover;

            rcRnf.ShrDZone = new RnfDistZone[1][][];
            rcRnf.ShrDZone[0] = new RnfDistZone[rcGeom.intSpanNum + 2][];

            // _d starts as the shrink bar diameter plus one main stirrup diameter per stirrup: a
            // 12 bar with two 8 stirrups gives 28. It then serves as the running position along
            // the beam.
            _d = 0;
            _d += _dd;
            for (int i = 0; i < rcRnf.intStirNum; i++)
            {
                _d += rcSt.Elem[rcStir.intStirIdx].dblDiam;
            }

            //Left Support
            if (rcGeom.dblSupWidth[0] > 0 & rcStir.dblLeftSideSpacing > 0)
            {
                // The left support zone starts past the larger of cover plus half the shrink bar
                // diameter and the left side distance. It ends before the support's far face by
                // the larger of that same value and rcStir.dblLeftSideSpacing.
                _dPos[0] = _d + Util.Max(_cov + 0.5 * _dd, rcStir.dblLeftSideDistance);
                _dPos[1] = (_d + rcGeom.dblSupWidth[0]) - Util.Max(_cov + 0.5 * _dd, rcStir.dblLeftSideSpacing);

                rnfZone = new AREXRnfDistZone(_dPos, _dSpac);

                rcRnf.ShrDZone[0][0] = rnfZone.GetZonesArray();
            }

            //Middle Supports
            for (int i = 0; i < rcGeom.intSpanNum; i++)
            {
                // Moves past support i. On the first span this adds to the diameter sum; on later
                // spans _d already holds the left face of support i, so the sum is its right face.
                _d += rcGeom.dblSupWidth[i];

                _dPos[0] = _d + rcStir.dblLeftSuppDistance[i];
                // _d becomes the absolute left face of the next support, pos(i+1) − width(i+1)/2:
                // a support at 6000 that is 300 wide gives 5850. The zone stops
                // dblRightSuppDistance[i] before it.
                _d = rcGeom.dblSupPos[(i + 1)] - rcGeom.dblSupWidth[(i + 1)] / 2;
                _dPos[1] = _d - rcStir.dblRightSuppDistance[i];

                rnfZone = new AREXRnfDistZone(_dPos, _dSpac);

                rcRnf.ShrDZone[0][(i + 1)] = rnfZone.GetZonesArray();

            }

            //Right Support
            if (rcGeom.dblSupWidth[rcGeom.intSpanNum] > 0 & rcStir.dblRightSideSpacing > 0)
            {
                // After the loop _d is the left face of the last support, so this zone spans
                // across that support.
                _dPos[0] = _d + Util.Max(_cov + 0.5 * _dd, rcStir.dblRightSideSpacing);
                _dPos[1] = (_d + rcGeom.dblSupWidth[rcGeom.intSpanNum]) - Util.Max(_cov + 0.5 * _dd, rcStir.dblRightSideDistance);


                rnfZone = new AREXRnfDistZone(_dPos, _dSpac);

                rcRnf.ShrDZone[0][(rcGeom.intSpanNum + 1)] = rnfZone.GetZonesArray();
            }

        }
        /// <summary>
        /// Builds DZone[stirrup][slot]: slot 0 is the left support, 1..spanNum are the spans and
        /// spanNum + 1 is the right support. Each stirrup gets the same zones shifted along the
        /// beam by the accumulated half-diameters of the stirrups before it, so parallel stirrups
        /// sit side by side. Positions are measured from the left face of the first support. When
        /// the shrink stirrup is spaced with the main ones, its zones are copied to ShrDZone and it
        /// is then dropped from Stir and DZone.
        /// </summary>
        private void CreateStirDist()
        {
            double[] _dPos, _dSpac, _dSpacZone, _dZoneLen;
            double _dCurPos = 0;
            double _dSuppCurPos = 0;
            double _dMidCurPos = 0;
            double _dMidSpan = 0;
            double _dZoneMove;
            double _cov = rcStir.dblStirCover;
            int _count = rcRnf.intStirNum;

            _dSpacZone = new double[_count];
            // One diameter per stirrup slot, each the main stirrup diameter.
            for (int i = 0; i < _count; i++) _dSpacZone[i] = rcSt.Elem[rcStir.intStirIdx].dblDiam;
            // When the shrink stirrup shares the list it occupies the last slot, so its own
            // diameter replaces the last entry.
            if (rcShr.blnShrink & rcShr.blnSameAsStirs) _dSpacZone[_dSpacZone.Length - 1] = rcSt.Elem[rcShr.intShrStirIdx].dblDiam;

            double _dHeight = 0;
            for (int i = 0; i < _count - 1; i++) _dHeight += 0.5 * (_dSpacZone[i] + _dSpacZone[i + 1]);

            rcRnf.DZone = new RnfDistZone[_count][][];

            // ShrDZone is sized whenever shrinking, so the loop can copy the last stirrup's zones
            // into it in the shared case.
            if (rcShr.blnShrink)
            {
                rcRnf.ShrDZone = new RnfDistZone[1][][];
                rcRnf.ShrDZone[0] = new RnfDistZone[rcGeom.intSpanNum + 2][];
            }

            //Left UpBar Excess
            double _dUpBarExcessLeft = 0;
            // Left end allowance: a main bar with a left extension adds its diameter plus half its
            // bend diameter, and the larger of the top and bottom values wins. A 20 bar with bend
            // 140 gives 90 and a 16 bar with bend 112 gives 72, so 90 is kept. Lengths up to 0.001
            // count as no extension.
            if (rcBar.dblUpBarLenLeft[0] > 0.001)
                _dUpBarExcessLeft = rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam + 0.5 * rcSt.Elem[rcBar.intUpBarIdx[0]].dblBendDiam;

            if (rcBar.dblDownBarLenLeft[0] > 0.001)
            {
                double _tmpMax = rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam + 0.5 * rcSt.Elem[rcBar.intDownBarIdx[0]].dblBendDiam;
                if (_dUpBarExcessLeft < _tmpMax)
                    _dUpBarExcessLeft = _tmpMax;
            }

            //Right DownBar Excess
            double _dUpBarExcessRight = 0;
            // The same allowance at the right end, taken from the first entries of the right
            // extension lengths.
            if (rcBar.dblUpBarLenRight[0] > 0.001)
                _dUpBarExcessRight = rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam + 0.5 * rcSt.Elem[rcBar.intUpBarIdx[0]].dblBendDiam;

            if (rcBar.dblDownBarLenRight[0] > 0.001)
            {
                double _tmpMax = rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam + 0.5 * rcSt.Elem[rcBar.intDownBarIdx[0]].dblBendDiam;
                if (_dUpBarExcessRight < _tmpMax)
                    _dUpBarExcessRight = _tmpMax;
            }

            //Distribution Correction
            for (int _count_idx = 0; _count_idx < _count; _count_idx++)
            {

                // Each stirrup restarts from position 0; only its shift differs.
                _dCurPos = 0;
                _dSuppCurPos = 0;
                int _i = 0;
                _dZoneMove = 0;
                // The shift for stirrup k sums half of each neighbouring pair's diameters before
                // it: diameters 8, 8, 10 give shifts 0, 8 and 17.
                for (; _i < _count_idx; _i++) _dZoneMove += 0.5 * (_dSpacZone[_i] + _dSpacZone[_i + 1]); //Move StirZone to original position


                // Slots stay null for supports whose zone is skipped.
                rcRnf.DZone[_count_idx] = new RnfDistZone[rcGeom.intSpanNum + 2][];

                //Left Support =================================================================================================================================
                if (rcGeom.dblSupWidth[0] > 0 & rcStir.dblLeftSideSpacing > 0)
                {
                    _dPos = new double[2];

                    // Starts after the cover plus either the end allowance or half the first
                    // stirrup diameter, but no less than the left side distance. Cover 30, no
                    // allowance, diameter 8 and distance 50 give max(34, 50) = 50.
                    _dPos[0] = _dCurPos + Util.Max(_cov + (_dUpBarExcessLeft > 0 ? _dUpBarExcessLeft : 0.5 * _dSpacZone[0]), rcStir.dblLeftSideDistance) + _dZoneMove;
                    // Ends cover plus half a diameter inside the support's far face: a width of
                    // 400 gives 400 − 34 = 366.
                    _dPos[1] = (_dCurPos + rcGeom.dblSupWidth[0]) - (_cov + 0.5 * _dSpacZone[0]) + _dZoneMove;

                    _dSpac = new double[] { rcStir.dblLeftSideSpacing };

                    // The zone mode differs per slot: KeepLeft here, KeepRight for the right
                    // support, Free or Divisible in spans.
                    rnfZone = new AREXRnfDistZone(_dPos, _dSpac, false, AREXRnfDistZone.EZoneCalculateMode.KeepLeft);
                    rcRnf.DZone[_count_idx][0] = rnfZone.GetZonesArray();
                    // The last stirrup is the shrink stirrup when it shares the list, so its zones
                    // are also stored as the shrink zones.
                    if (_count_idx == _count - 1 & rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.ShrDZone[0][0] = rnfZone.GetZonesArray();
                }

                //Middle Support ===============================================================================================================================
                for (int i = 0; i < rcGeom.intSpanNum; i++)
                {
                    _dMidCurPos = 0;

                    _dSpac = new double[rcStir.dblStirDistSpacing[i].Length];
                    rcStir.dblStirDistSpacing[i].CopyTo(_dSpac, 0);

                    // With no zone lengths given for the span, one zero-length zone is used and
                    // the boundary array gets two entries.
                    _dZoneLen = new double[rcStir.dblStirDistZoneLen[i].Length != 0 ? rcStir.dblStirDistZoneLen[i].Length : 1];
                    rcStir.dblStirDistZoneLen[i].CopyTo(_dZoneLen, 0);

                    // Boundaries between zones, one more than the zone count.
                    _dPos = new double[rcStir.dblStirDistZoneLen[i].Length != 0 ? rcStir.dblStirDistZoneLen[i].Length + 1 : 2];

                    // Clear distance between the faces of supports i and i+1: positions 0 and 6000
                    // with widths 400 and 300 give 6000 − 150 − 0 − 200 = 5650.
                    _dSuppCurPos = rcGeom.dblSupPos[i + 1] - 0.5 * rcGeom.dblSupWidth[i + 1] - rcGeom.dblSupPos[i] - 0.5 * rcGeom.dblSupWidth[i];
                    _dCurPos += rcGeom.dblSupWidth[i];
                    // _dCurPos now sits at the right face of support i in the running coordinate
                    // and _dMidSpan at the left face of the next support: 400 + 5650 = 6050 in
                    // that example.
                    _dMidSpan = _dCurPos + _dSuppCurPos;

                    //Left Concidence
                    if (i == 0)
                        _dMidCurPos = _dUpBarExcessLeft + _cov - rcGeom.dblSupWidth[i] - rcStir.dblLeftSuppDistance[i];
                    // Left overlap for the first span: how far cover plus end allowance reach past
                    // the support width and the left support distance. Width 0, distance 50,
                    // allowance 90 and cover 30 give 70. Values under 0.001 count as none.
                    if (_dMidCurPos < 0.001) _dMidCurPos = 0;

                    // A positive overlap shortens the first zone, and the next step moves the
                    // start right by the same amount, so the first zone's far boundary stays put.
                    if (_dMidCurPos > 0.001) _dZoneLen[0] -= _dMidCurPos;

                    _dCurPos += rcStir.dblLeftSuppDistance[i] + _dMidCurPos;

                    //Right Concidence
                    _dMidCurPos = 0;
                    // Right overlap for the last span, computed the same way from the right
                    // allowance and the right support distance.
                    if (i == rcGeom.intSpanNum - 1)
                        _dMidCurPos = _dUpBarExcessRight + _cov - rcGeom.dblSupWidth[i + 1] - rcStir.dblRightSuppDistance[i];
                    if (_dMidCurPos < 0.001) _dMidCurPos = 0;

                    // Only the last zone shrinks, so the span's end boundary moves left by the
                    // overlap.
                    if (_dMidCurPos > 0.001) _dZoneLen[_dZoneLen.Length - 1] -= _dMidCurPos;

                    int j = 0;
                    for (; j < _dZoneLen.Length; j++)
                    {
                        // Boundaries accumulate the zone lengths: start 450 with zones 1000, 3000,
                        // 1000 gives 450, 1450, 4450, 5450, each plus the stirrup shift.
                        _dPos[j] = _dCurPos + _dZoneMove;
                        _dCurPos += _dZoneLen[j];
                    }

                    _dPos[j] = _dCurPos + _dZoneMove;

                    // Resets to the next support's left face, so the next span and the right
                    // support measure from there whatever zone lengths were used.
                    _dCurPos = _dMidSpan;

                    // Spans use Free mode when blnFreeDistribution is set for them, otherwise
                    // Divisible.
                    rnfZone = new AREXRnfDistZone(_dPos, _dSpac, false, (rcStir.blnFreeDistribution[i] ? AREXRnfDistZone.EZoneCalculateMode.Free : AREXRnfDistZone.EZoneCalculateMode.Divisible));
                    rcRnf.DZone[_count_idx][(i + 1)] = rnfZone.GetZonesArray();

                    //shrink sameAsStirs
                    if (_count_idx == _count - 1 & rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.ShrDZone[0][(i + 1)] = rnfZone.GetZonesArray();

                }

                //Right Support ================================================================================================================================
                if (rcGeom.dblSupWidth[rcGeom.intSpanNum] > 0 & rcStir.dblRightSideSpacing > 0)
                {
                    _dPos = new double[2];

                    // The right support zone starts cover plus half a diameter past the support's
                    // near face. It ends before the far face by the larger of two values: cover
                    // plus the right allowance (or half a diameter), and the right side distance.
                    _dPos[0] = _dCurPos + _cov + 0.5 * _dSpacZone[0] + _dZoneMove;
                    _dPos[1] = (_dCurPos + rcGeom.dblSupWidth[(rcGeom.intSpanNum)]) - Util.Max(_cov + (_dUpBarExcessRight > 0 ? _dUpBarExcessRight : 0.5 * _dSpacZone[0]), rcStir.dblRightSideDistance) + _dZoneMove;

                    _dSpac = new double[] { rcStir.dblRightSideSpacing };

                    rnfZone = new AREXRnfDistZone(_dPos, _dSpac, false, AREXRnfDistZone.EZoneCalculateMode.KeepRight);
                    rcRnf.DZone[_count_idx][(rcGeom.intSpanNum + 1)] = rnfZone.GetZonesArray();

                    //shrink sameAsStirs
                    if (_count_idx == _count - 1 & rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.ShrDZone[0][(rcGeom.intSpanNum + 1)] = rnfZone.GetZonesArray();
                }
            }

            // The shrink stirrup's zones were copied to ShrDZone in the loop, so it is now removed
            // from the main stirrups; it remains in ShrStir.
            if (rcShr.blnShrink & rcShr.blnSameAsStirs)
            {
                // The count is lowered together with the arrays so later loops over intStirNum
                // match their lengths.
                rcRnf.intStirNum -= 1;
                rcRnf.Stir = RemoveLast(rcRnf.Stir);
                rcRnf.DZone = RemoveLast(rcRnf.DZone);
            }
        }

        /// <summary>
        /// Returns a copy without the last stirrup; callers pass an array with at least one entry.
        /// </summary>
        private RnfStirrup[] RemoveLast(RnfStirrup[] _stir)
        {
            RnfStirrup[] _ret = new RnfStirrup[_stir.Length - 1];
            for (int i = 0; i < _ret.Length; i++) _ret[i] = _stir[i];
            return _ret;
        }
        /// <summary>
        /// Returns a copy of the zone table without its last stirrup row. Each slot array is
        /// rebuilt, so the result does not share slot arrays with the input, and null slots stay
        /// null.
        /// </summary>
        private RnfDistZone[][][] RemoveLast(RnfDistZone[][][] _dzone)
        {
            RnfDistZone[][][] _ret = new RnfDistZone[_dzone.Length - 1][][];

            for (int i = 0; i < _ret.Length; i++)
            {
                _ret[i] = new RnfDistZone[_dzone[i].Length][];

                for (int j = 0; j < _ret[i].Length; j++)
                {
                    if (_dzone[i][j] != null)
                    {
                        _ret[i][j] = new RnfDistZone[_dzone[i][j].Length];
                        _dzone[i][j].CopyTo(_ret[i][j], 0);
                    }

                }
            }
            return _ret;
        }

        /// <summary>
        /// Builds the shrink stirrup as an open two-point tie between the two edges that meet the
        /// top edge's ends. Each end sits on its edge, _a short of that edge's midpoint on the side
        /// of the top edge's corner. Both ends are then pushed outward along the tie by half the
        /// shrink stirrup diameter. The stirrup always becomes ShrStir[0] and, when spaced with the
        /// main stirrups, also the last slot of Stir.
        /// </summary>
        private void CreateShrStir()
        {
            double[] _dPts = new double[6];
            int _d;
            double _a;
            double _cov;
            int _cip;
            double[] _dDir;

            // Cover passed for the shrink stirrup: main cover plus main stirrup diameter less
            // shrink stirrup diameter, e.g. 30 + 8 − 6 = 32.
            _cov = rcStir.dblStirCover + rcSt.Elem[rcStir.intStirIdx].dblDiam - rcSt.Elem[rcShr.intShrStirIdx].dblDiam;
            // Half of bend plus diameter added to that cover: bend 24 and diameter 6 give 15 + 32
            // = 47.
            _a = 0.5 * (rcSt.Elem[rcShr.intShrStirIdx].dblBendDiam + rcSt.Elem[rcShr.intShrStirIdx].dblDiam) + _cov;

            _cip = rcGeom.intTopEdgeNum;
            // The vertex before the top edge's start, wrapping from vertex 1 to the last vertex.
            _d = _cip - 1 == 0 ? rcGeom.dblOutline.Length / 3 + _cip - 1 : _cip - 1;
            _dDir = Geom.VecDefine(Util.GetPoint(rcGeom.dblOutline, _cip), Util.GetPoint(rcGeom.dblOutline, _d));
            // Half the edge vector minus _a along its unit direction; on a 500 edge the point
            // lands 250 − 47 = 203 from the corner.
            _dDir = Geom.VecAdd(Geom.VecMultiply(_dDir, 0.5), Geom.VecMultiply(Geom.VecUnit(_dDir), -_a));
            Util.GetFromPnt(_dPts, 1, Geom.VecAdd(Util.GetPoint(rcGeom.dblOutline, _cip), _dDir), 1);

            // The vertex after the top edge and the one after it, both wrapping past the last
            // vertex to 1.
            _cip = rcGeom.intTopEdgeNum + 1 > rcGeom.dblOutline.Length / 3 ? 1 : rcGeom.intTopEdgeNum + 1;
            _d = _cip + 1 > rcGeom.dblOutline.Length / 3 ? 1 : _cip + 1;
            _dDir = Geom.VecDefine(Util.GetPoint(rcGeom.dblOutline, _cip), Util.GetPoint(rcGeom.dblOutline, _d));
            _dDir = Geom.VecAdd(Geom.VecMultiply(_dDir, 0.5), Geom.VecMultiply(Geom.VecUnit(_dDir), -_a));
            Util.GetFromPnt(_dPts, 2, Geom.VecAdd(Util.GetPoint(rcGeom.dblOutline, _cip), _dDir), 1);

            double[] _dHookOfst = Geom.VecDefine(Util.GetPoint(_dPts, 1), Util.GetPoint(_dPts, 2));
            _dHookOfst = Geom.VecUnit(_dHookOfst);
            // Half the shrink stirrup diameter along the line from point 1 to point 2.
            _dHookOfst = Geom.VecMultiply(_dHookOfst, 0.5 * rcSt.Elem[rcShr.intShrStirIdx].dblDiam);

            double[] _dHookP = Util.GetPoint(_dPts, 2);
            _dHookP = Geom.VecAdd(_dHookP, _dHookOfst);
            Util.SetPnt(_dPts, 2, _dHookP[0], _dHookP[1], _dHookP[2]);

            // Reverses the same offset so point 1 moves the other way; the tie grows by one
            // diameter in total.
            _dHookOfst = Geom.VecUnit(_dHookOfst);
            _dHookOfst = Geom.VecMultiply(_dHookOfst, -0.5 * rcSt.Elem[rcShr.intShrStirIdx].dblDiam);
            _dHookP = Util.GetPoint(_dPts, 1);
            _dHookP = Geom.VecAdd(_dHookP, _dHookOfst);
            Util.SetPnt(_dPts, 1, _dHookP[0], _dHookP[1], _dHookP[2]);


            // Open stirrup (false) with two points and the shrink steel's values, with _cov passed
            // as its cover.
            rnfStir = new AREXRnfStirrup(_dPts, 2, false,
                rcSt.Elem[rcShr.intShrStirIdx].dblDiam, rcSt.Elem[rcShr.intShrStirIdx].strSteel,
                _cov,
                rcSt.Elem[rcShr.intShrStirIdx].dblBendDiam, rcSt.Elem[rcShr.intShrStirIdx].dblHookBendDiam,
                rcSt.Elem[rcShr.intShrStirIdx].intHookStart, rcSt.Elem[rcShr.intShrStirIdx].intHookEnd, rcShr.intShrStirIdx,
                rcSt.Elem[rcShr.intShrStirIdx].dblHookStartLen, rcSt.Elem[rcShr.intShrStirIdx].dblHookEndLen);

            if (rcShr.blnSameAsStirs)
                rcRnf.Stir[rcRnf.intStirNum - 1] = rnfStir.GetStirrup();

            rcRnf.intShrStirNum = 1;
            rcRnf.ShrStir = new RnfStirrup[1];
            rcRnf.ShrStir[0] = rnfStir.GetStirrup();

        }
        /// <summary>
        /// Builds one open stirrup that walks the whole outline from the lap edge and repeats that
        /// edge at the end, giving nPts + 2 points. With 4 vertices and lap edge 2 the order is 2,
        /// 3, 4, 1, 2, 3, so edge 2–3 is covered twice.
        /// </summary>
        private void CreateStirSeismic()
        {
            double[] _dPts = new double[rcGeom.dblOutline.Length + 6];

            rcRnf.intStirNum = 1;
            // One main stirrup, plus an empty slot for CreateShrStir when the shrink stirrup
            // shares the list.
            if (rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.intStirNum += 1;
            rcRnf.Stir = new RnfStirrup[rcRnf.intStirNum];

            int _cip = 1;
            // Vertices from the lap edge's start to the last vertex.
            for (int i = rcGeom.intStirLapEdge[0] - 1; i < rcGeom.dblOutline.Length / 3; i++)
                Util.SetPnt(_dPts, _cip++, Util.GetX(rcGeom.dblOutline, i + 1),
                    Util.GetY(rcGeom.dblOutline, i + 1), Util.GetZ(rcGeom.dblOutline, i + 1));
            // Then vertex 1 up to the lap edge's end vertex, closing the loop and overlapping the
            // lap edge.
            for (int i = 0; i < rcGeom.intStirLapEdge[0] + 1; i++)
                Util.SetPnt(_dPts, _cip++, Util.GetX(rcGeom.dblOutline, i + 1),
                    Util.GetY(rcGeom.dblOutline, i + 1), Util.GetZ(rcGeom.dblOutline, i + 1));

            rnfStir = new AREXRnfStirrup(_dPts, rcGeom.dblOutline.Length / 3 + 2, false,
                rcSt.Elem[rcStir.intStirIdx].dblDiam, rcSt.Elem[rcStir.intStirIdx].strSteel,
                rcStir.dblStirCover, rcSt.Elem[rcStir.intStirIdx].dblBendDiam, rcSt.Elem[rcStir.intStirIdx].dblHookBendDiam,
                rcSt.Elem[rcStir.intStirIdx].intHookStart, rcSt.Elem[rcStir.intStirIdx].intHookEnd, rcStir.intStirIdx,
                rcSt.Elem[rcStir.intStirIdx].dblHookStartLen, rcSt.Elem[rcStir.intStirIdx].dblHookEndLen);

            rcRnf.Stir[0] = rnfStir.GetStirrup();

        }
        /// <summary>
        /// Builds one closed stirrup through all outline vertices in their order, with a slot left
        /// for the shrink stirrup when it shares the list.
        /// </summary>
        private void CreateStirClsd()
        {
            double[] _dPts = new double[rcGeom.dblOutline.Length];

            rcRnf.intStirNum = 1;
            if (rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.intStirNum += 1;
            rcRnf.Stir = new RnfStirrup[rcRnf.intStirNum];

            for (int i = 0; i < rcGeom.dblOutline.Length / 3; i++) Util.GetFromPnt(_dPts, i + 1, rcGeom.dblOutline, i + 1);

            rnfStir = new AREXRnfStirrup(_dPts, rcGeom.dblOutline.Length / 3, true,
                rcSt.Elem[rcStir.intStirIdx].dblDiam, rcSt.Elem[rcStir.intStirIdx].strSteel,
                rcStir.dblStirCover, rcSt.Elem[rcStir.intStirIdx].dblBendDiam, rcSt.Elem[rcStir.intStirIdx].dblHookBendDiam,
                rcSt.Elem[rcStir.intStirIdx].intHookStart, rcSt.Elem[rcStir.intStirIdx].intHookEnd,
                rcStir.intStirIdx, rcSt.Elem[rcStir.intStirIdx].dblHookStartLen, rcSt.Elem[rcStir.intStirIdx].dblHookEndLen);

            rcRnf.Stir[0] = rnfStir.GetStirrup();
        }
        /// <summary>
        /// Builds two stirrups whose ends meet on the two lap edges: open ones, or closed ones for
        /// FOUR_LEG. Both are copies of outline vertices chosen by SetStirCutParams. Their end
        /// points are moved along the lap edges from the edge midpoints by a shift that includes
        /// half the lap. On the early returns Stir is already sized but its entries stay null.
        /// </summary>
        private void CreateStirCut()
        {
            double[][] _dEdgeMid = new double[2][];
            double[][] _dEdgeVec = new double[2][];
            double[][] _dShiftVec = new double[2][];
            double[] _dPts = null;
            double _dDist, _dAng, _dShiftLen, _dZ;
            int _n;
            int _nPts = rcGeom.dblOutline.Length / 3;
            //AddPtIdxs - indeksy z outlina do ktorych trzeba dodac puny w celu utworzenia strzemienia
            int[][] _idx = new int[2][];
            int[][] _imPt = new int[2][];

            rcRnf.intStirNum = 2;
            if (rcShr.blnShrink & rcShr.blnSameAsStirs) rcRnf.intStirNum += 1;
            rcRnf.Stir = new RnfStirrup[rcRnf.intStirNum];

            // Needs exactly two lap edges at least two apart; otherwise no stirrup is built.
            if (rcGeom.intStirLapEdge.Length != 2) return;
            if (Math.Abs(rcGeom.intStirLapEdge[0] - rcGeom.intStirLapEdge[1]) < 2) return;
            // Orders the lap edges ascending, in place on rcGeom.
            if (rcGeom.intStirLapEdge[1] < rcGeom.intStirLapEdge[0]) Util.ReverseArray(ref rcGeom.intStirLapEdge);

            //Ustawienie parametrow strzemion: middle pts, edge vec, mid2mid vec, idx 
            SetStirCutParams(ref _dEdgeMid, ref _dEdgeVec, ref _dShiftVec, ref _idx, ref _imPt, _nPts);

            //Shift Len
            _dShiftLen = 0.5 * rcStir.dblStirLap + 0.5 * rcSt.Elem[rcStir.intStirIdx].dblDiam + rcStir.dblStirCover;

            //generowanie strzemion: 
            for (_n = 0; _n < 2; _n++)
            {
                //Z
                _dZ = Util.GetZ(rcGeom.dblOutline, 1);

                //iteracja punktow
                _dPts = new double[3 * _idx[_n].Length];

                // _idx[n] lists the 1-based outline vertices for stirrup n.
                for (int j = 0; j < _idx[_n].Length; j++)
                    Util.GetFromPnt(_dPts, j + 1, rcGeom.dblOutline, _idx[_n][j]);

                for (int ij = 0; ij < 2; ij++)
                {
                    // Angle between stirrup n's shift direction and lap edge ij.
                    _dAng = Geom.GetAngleByVectors(_dShiftVec[_n], _dEdgeVec[ij]);

                    // Skips the move when that direction is nearly perpendicular to the edge,
                    // |cos| ≤ 0.01, where the division below would grow without bound.
                    if (Math.Abs(Math.Cos(_dAng)) > 0.01)
                    {
                        // The distance along the edge whose projection on the shift direction
                        // equals the shift. A lap of 400, diameter 8 and cover 30 give a shift of
                        // 200 + 4 + 30 = 234; cos 0.5 doubles it to 468.
                        _dDist = _dShiftLen / Math.Cos(_dAng);

                        // The new end point is the edge midpoint moved that distance along the
                        // edge's unit vector; the sign of cos picks the direction.
                        double[] _pp = Geom.VecAdd(_dEdgeMid[ij], Geom.VecMultiply(Geom.VecUnit(_dEdgeVec[ij]), _dDist));

                        // Z is reset to the outline's first vertex so the moved point stays in the
                        // section plane.
                        Util.SetPnt(_dPts, _imPt[_n][ij], Util.GetX(_pp, 1), Util.GetY(_pp, 1), _dZ); //Z correction
                    }
                }

                // FOUR_LEG stirrups are closed, the other cut types open.
                rnfStir = new AREXRnfStirrup(_dPts, _dPts.Length / 3,
                    rcStir.eStirType == RnfStirType.FOUR_LEG,
                    rcSt.Elem[rcStir.intStirIdx].dblDiam, rcSt.Elem[rcStir.intStirIdx].strSteel,
                    rcStir.dblStirCover, rcSt.Elem[rcStir.intStirIdx].dblBendDiam, rcSt.Elem[rcStir.intStirIdx].dblHookBendDiam,
                    rcSt.Elem[rcStir.intStirIdx].intHookStart, rcSt.Elem[rcStir.intStirIdx].intHookEnd, rcStir.intStirIdx,
                    rcSt.Elem[rcStir.intStirIdx].dblHookStartLen, rcSt.Elem[rcStir.intStirIdx].dblHookEndLen);

                rcRnf.Stir[_n] = rnfStir.GetStirrup();
            }
        }
        /// <summary>
        /// Fills, for lap edges 0 and 1, their vectors and midpoints, the vertex lists of the two
        /// stirrups and the shift directions. It also records which point of each stirrup moves
        /// onto which lap edge. For a 4-vertex outline with lap edges 1 and 3 and open stirrups,
        /// stirrup 0 takes vertices 3, 4, 1, 2 and stirrup 1 takes 1, 2, 3, 4; the moved points are
        /// 4 and 1 for stirrup 0 and 1 and 4 for stirrup 1. For FOUR_LEG both take 1, 2, 3, 4 and
        /// stirrup 0 moves points 2 and 3.
        /// </summary>
        private void SetStirCutParams(ref double[][] _dEdgeMid, ref double[][] _dEdgeVec, ref double[][] _dShiftVec, ref int[][] _idx, ref int[][] _iMovePt, int _nPts)
        {
            int[] _cnt;

            _cnt = new int[2]; //[innerAngle, outerAngle]
            // Vertex counts: stirrup 0 goes round through vertex 1, nPts − e1 + e0 + 2, and
            // stirrup 1 covers e0 to e1 + 1, e1 − e0 + 2. With 4 vertices and edges 1 and 3 both
            // are 4.
            _cnt[0] = _nPts - rcGeom.intStirLapEdge[1] + rcGeom.intStirLapEdge[0] + 2;
            _cnt[1] = rcGeom.intStirLapEdge[1] - rcGeom.intStirLapEdge[0] + 2;
            int _p;

            //Edge Params
            for (int i = 0; i < 2; i++)
            {
                // Lap edge vector from its start vertex to the next, wrapping past the last
                // vertex.
                _dEdgeVec[i] = Geom.VecDefine(Util.GetPoint(rcGeom.dblOutline, rcGeom.intStirLapEdge[i]),
                    Util.GetPoint(rcGeom.dblOutline, rcGeom.intStirLapEdge[i] + 1 > _nPts ? 1 : rcGeom.intStirLapEdge[i] + 1));

                _dEdgeMid[i] = Geom.VecAdd(Util.GetPoint(rcGeom.dblOutline, rcGeom.intStirLapEdge[i]), Geom.VecMultiply(_dEdgeVec[i], 0.5));

                _idx[i] = new int[_cnt[i]];

                // An open stirrup i starts at the other lap edge's start vertex; FOUR_LEG stirrups
                // both start at the first lap edge.
                _p = rcStir.eStirType == RnfStirType.FOUR_LEG ? rcGeom.intStirLapEdge[0] : rcGeom.intStirLapEdge[1 - i];

                for (int j = 0; j < _cnt[i]; j++)
                {
                    _idx[i][j] = _p;
                    // After the end vertex of lap edge i is listed, the walk jumps so the next
                    // vertex is the other lap edge's start.
                    if (_p == rcGeom.intStirLapEdge[i] + 1)
                        _p = rcGeom.intStirLapEdge[1 - i] - 1;

                    _p += 1;

                    // Wraps from the last vertex back to 1.
                    if (_p > _nPts) _p = 1;
                }
            }

            //Hook Params
            for (int i = 0; i < 2; i++)
                _dShiftVec[i] = Geom.VecNorm(Geom.VecDefine(_dEdgeMid[1 - i], _dEdgeMid[i]));

            // 1-based positions inside each stirrup's own point list, first for lap edge 0 and
            // then for lap edge 1.
            _iMovePt[0] = rcStir.eStirType == RnfStirType.FOUR_LEG ? new int[] { 2, 3 } : new int[] { _idx[0].Length, 1 };
            _iMovePt[1] = new int[] { 1, _idx[1].Length };
        }

        /// <summary>
        /// Reverses the vertex order while keeping vertex 1 in place, by swapping vertex i with
        /// nPts − i + 2: 1,2,3,4 becomes 1,4,3,2 and 1..5 becomes 1,5,4,3,2. Edge k then becomes
        /// edge nPts − k + 1, so the lap, top and bottom edge numbers are remapped with that
        /// formula.
        /// </summary>
        private void ReverseOutline()
        {
            double[] _ptTmp = new double[3];
            int _nPts = rcGeom.dblOutline.Length / 3;

            // (int)(nPts/2 + 0.5) stops at the middle, 2 for 4 vertices and 3 for 5, so each pair
            // is swapped once.
            for (int i = 2; i <= (int)(_nPts / 2d + 0.5); i++)
            {
                Util.GetFromPnt(_ptTmp, 1, rcGeom.dblOutline, i);
                Util.GetFromPnt(rcGeom.dblOutline, i, rcGeom.dblOutline, _nPts - i + 2);
                Util.GetFromPnt(rcGeom.dblOutline, _nPts - i + 2, _ptTmp, 1);
            }

            if (rcGeom.intStirLapEdge.Length > 1)
            {
                int _iTmp = rcGeom.intStirLapEdge[0];
                // Lap edges are remapped crosswise so they stay ascending: edges 1 and 3 of a
                // 4-vertex outline become 2 and 4.
                rcGeom.intStirLapEdge[0] = _nPts - rcGeom.intStirLapEdge[1] + 1;
                rcGeom.intStirLapEdge[1] = _nPts - _iTmp + 1;
            }

            rcGeom.intTopEdgeNum = _nPts - rcGeom.intTopEdgeNum + 1;
            rcGeom.intBottomEdgeNum = _nPts - rcGeom.intBottomEdgeNum + 1;
        }

        /// <summary>
        /// Places the longitudinal bars on the stirrups. It asks Stru for bar points and hook
        /// directions per outline edge and snaps every hook direction to ±y. It then computes
        /// support and span points for additional bars, adds shrink bar points when needed and
        /// hands everything to SetBars. Edge arrays are indexed by 0-based edge number.
        /// </summary>
        private void CreateBarsOnStirs()
        {
            double[][] _dPts = null;
            double[][] _dHookDir = null;
            double[][] _dPt = null;
            double[][] _dHookOfst = null;
            double[][] _dAddSuppPointUp = null;
            double[][] _dAddSuppHookDirUp = null;
            double[][] _dAddSuppPointDown = null;
            double[][] _dAddSuppHookDirDown = null;
            double[][] _dAddSpanPoint = null;
            double[][] _dAddSpanHookDir = null;
            double[] _dShrPoint = null;
            double[] _dShrHookDir = null;

            //Wykrywanie liczby prętow na kazdym boku
            int[] _nPt = new int[rcGeom.dblOutline.Length / 3];
            int[][] _nSkipPts = null;
            _nSkipPts = new int[_nPt.Length][];

            int iMoveBar = 0;
            // Edge numbers in rcGeom are 1-based, the arrays here 0-based.
            int iUpEdge = rcGeom.intTopEdgeNum - 1;
            int iDownEdge = rcGeom.intBottomEdgeNum - 1;
            bool[][] _bVisible = null;
            for (int i = 0; i < _nPt.Length; i++)
            {
                // The top edge gets the top bar count, the bottom edge the bottom count and every
                // other edge 2.
                if (i == iUpEdge)
                    _nPt[i] = rcBar.intUpBarNum;
                else if (i == iDownEdge)
                    _nPt[i] = rcBar.intDownBarNum;
                else
                    _nPt[i] = 2;
            }

            // Closed and seismic stirrups use one outline. The other types distribute over the cut
            // stirrups and also fill points to skip per edge. The returned count sizes the side
            // bar buffers in SetBars.
            switch (rcStir.eStirType)
            {
                case RnfStirType.CLOSED:
                    iMoveBar = Stru.SetPtDistrOnStirSides(ref _dPts, ref _dHookDir, ref _dPt, ref _dHookOfst, rcRnf.Stir[0], _nPt, rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam, ref _bVisible);
                    break;

                case RnfStirType.SEISMIC:
                    iMoveBar = Stru.SetPtDistrOnStirSides(ref _dPts, ref _dHookDir, ref _dPt, ref _dHookOfst, rcRnf.Stir[0], _nPt, rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam, true, ref _bVisible);
                    break;

                default:
                    iMoveBar = Stru.SetPtDistrOnStirCutSides(ref _dPts, ref _dHookDir, ref _dPt, ref _dHookOfst, ref _nSkipPts, rcRnf.Stir, rcStir.eStirType, _nPt,
                        rcGeom.intStirLapEdge, rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam, ref _bVisible);
                    break;
            }

            for (int j = 0; j < _dHookDir.GetLength(0); j++)
            {
                if (_dHookDir[j] != null)
                {
                    // (length + 1) / 3 in integer division equals length / 3 for whole triples: 12
                    // gives 4.
                    int n = (_dHookDir[j].GetLength(0) + 1) / 3;
                    for (int i = 0; i < n; i++)
                    {
                        double[] _dPPt = Util.GetPoint(_dHookDir[j], i + 1);

                        // A y below −EpsilonRadian becomes (0,−1,0) and anything else (0,1,0), so
                        // a zero y maps to +y.
                        if (_dPPt[1] < -REXGeometry.EpsilonRadian)
                            _dPPt = new double[3] { 0d, -1d, 0d };
                        else
                            _dPPt = new double[3] { 0d, 1d, 0d };

                        Util.SetPnt(_dHookDir[j], i + 1, _dPPt[0], _dPPt[1], _dPPt[2]);
                    }
                }
            }

            // Support points for additional top and bottom bars; for closed and seismic stirrups
            // the skip entries passed are null.
            Stru.SetAddPoints(ref _dAddSuppPointUp, ref _dAddSuppHookDirUp, _dPt[iUpEdge], _dHookOfst[iUpEdge], rcBar.intAddUpBarNum, _dPts[iUpEdge], _nSkipPts[iUpEdge]);
            Stru.SetAddPoints(ref _dAddSuppPointDown, ref _dAddSuppHookDirDown, _dPt[iDownEdge], _dHookOfst[iDownEdge], rcBar.intAddDownBarNum, _dPts[iDownEdge], _nSkipPts[iDownEdge]);
            // Span points use the bottom edge data and bottom counts, the same inputs as the
            // support call above.
            Stru.SetAddPoints(ref _dAddSpanPoint, ref _dAddSpanHookDir, _dPt[iDownEdge], _dHookOfst[iDownEdge], rcBar.intAddDownBarNum, _dPts[iDownEdge], _nSkipPts[iDownEdge]);


            //Set Shrink
            if (rcShr.blnShrink)
                CreateShrBars(ref _dShrPoint, ref _dShrHookDir);

            double _cov = rcStir.dblStirCover;
            SetBars(_dPts, _dHookDir, _dAddSuppPointUp, _dAddSuppHookDirUp,
                _dAddSuppPointDown, _dAddSuppHookDirDown, _dAddSpanPoint, _dAddSpanHookDir, _dShrPoint, _dShrHookDir, iMoveBar, _cov, _bVisible);

        }
        /// <summary>
        /// Places one shrink bar on side 2 of the shrink stirrup using the shrink bar diameter; it
        /// needs ShrStir from CreateShrStir.
        /// </summary>
        private void CreateShrBars(ref double[] _dPts, ref double[] _dHookPts)
        {
            int[] _dIdx = new int[] { 2 };

            Stru.SetPtDistrOnStir(ref _dPts, ref _dHookPts, rcRnf.ShrStir[0], _dIdx, 1, rcSt.Elem[rcShr.intShrBarIdx].dblDiam);
        }
        /// <summary>
        /// Turns the edge points into bars. It first registers every main and additional bar with
        /// an RnfBeamMngr and calls DistributeBars. It then builds each polyline using the
        /// manager's X in place of the point's own x. The manager's lists are read by index in the
        /// order bars were added, so the add loops and the build loops must stay in step. Side
        /// bars, shrink bars and the additional bars over supports and in spans follow.
        /// </summary>
        private void SetBars(double[][] _dPoint, double[][] _dHookDir, double[][] _dAddSuppPointUp, double[][] _dAddSuppHookDirUp,
            double[][] _dAddSuppPointDown, double[][] _dAddSuppHookDirDown, double[][] _dAddSpanPoint, double[][] _dAddSpanHookDir, double[] _dShrPoint, double[] _dShrHookDir,
            int _nBars, double _cover, bool[][] _bVisible)
        {
            double _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcStir.dblStirCover;
            double _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

            double[] _dLine = new double[6];
            double[] _dOfst = new double[3];
            double[] _dDefPts = new double[3 * _nBars];
            double[] _dVector = new double[3 * _nBars];

            bool[] _bSeisVisible = new bool[_nBars];

            int _k = 0;
            int _nIdxOffset;
            bool _blnLeftExt, _blnRightExt, _blnRegion;
            double[] _dHookStart = new double[3];
            double[] _dHookEnd = new double[3];
            double[] _dDir = new double[3];
            double _regionLength;

            int iUpEdge = rcGeom.intTopEdgeNum - 1;
            int iDownEdge = rcGeom.intBottomEdgeNum - 1;

            // Division type 2 makes one main bar group per span instead of one group for the whole
            // beam.
            bool _blnUpRegion = rcBar.blnTopBarDivision && rcBar.intTopBarDivisionType == 2;
            int _nUpBarGroup = _blnUpRegion ? rcGeom.intSpanNum : 1;

            //Utworzenie pretow podporowych
            rcRnf.intUpBarNum = _dPoint[iUpEdge].Length / 3;
            rcRnf.UpBar = new RnfBar[_nUpBarGroup][];
            // The top bar diameter is the reference: other bars are shifted along their hook
            // direction by half their diameter difference from it.
            double _dTopDiam = rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam;

            bool _blnDownRegion = rcBar.blnBottomBarDivision && rcBar.intBottomBarDivisionType == 2;
            int _nDownBarGroup = _blnDownRegion ? rcGeom.intSpanNum : 1;

            rcRnf.intDownBarNum = _dPoint[iDownEdge].Length / 3;
            rcRnf.DownBar = new RnfBar[_nDownBarGroup][];

            //--HookOffset
            _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iDownEdge], _dPoint[iDownEdge].Length / 3), Geom.VecMultiply(Util.GetPoint(_dHookDir[iDownEdge], _dPoint[iDownEdge].Length / 3), 0.5 * (rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam - _dTopDiam)));
            double _dHookOfstLeft = _dOfst[0];

            _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iDownEdge], 1), Geom.VecMultiply(Util.GetPoint(_dHookDir[iDownEdge], 1), 0.5 * (rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam - _dTopDiam)));
            // The same for the first bottom point.
            double _dHookOfstRight = _dOfst[0];

            RnfBeamMngr mng = null;
            if (rcStir.eStirType == RnfStirType.FOUR_LEG)
            {

                double _dBrnd = 0.5 * rcSt.Elem[rcBar.intDownBarIdx[0]].dblBendDiam;
                double _dDiam = rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam;
                // Inset from the stirrups' x extents, depending on the bottom bar's diameter and
                // bend and on the top diameter.
                double _dHookSlope = 0.9 * (_dDiam + _dBrnd - (_dBrnd - _dTopDiam) * Math.Cos(0.7853981633974483));
                // Left and right inner legs for each of the two stirrups.
                double[] _dStirMinLeft = new double[] { Util.minX(rcRnf.Stir[0].dblOutline) + _dHookSlope, Util.minX(rcRnf.Stir[1].dblOutline) + _dHookSlope };
                double[] _dStirMinRight = new double[] { Util.maxX(rcRnf.Stir[0].dblOutline) - _dHookSlope, Util.maxX(rcRnf.Stir[1].dblOutline) - _dHookSlope };

                //Zmiana kolejnosci elementów przez manager !!!

                int _nUpBarIdxLeft = 0;
                int _nUpBarIdxRight = 0;
                int _nDownBarIdxLeft = 0;
                int _nDownBarIdxRight = 0;


                // The top bar nearest in x to the second stirrup's left leg, kept off index 0.
                _nUpBarIdxLeft = GetMinDistX(_dPoint[iUpEdge], _dStirMinLeft[1]);
                if (_nUpBarIdxLeft == 0) _nUpBarIdxLeft += 1;

                _nUpBarIdxRight = GetMinDistX(_dPoint[iUpEdge], _dStirMinRight[0]);
                if (_nUpBarIdxRight == rcRnf.intUpBarNum - 1) _nUpBarIdxRight -= 1;

                // Bottom indices are clamped at the opposite ends from the top ones; the bottom
                // build loop also reads the manager's bottom list in reverse order.
                _nDownBarIdxLeft = GetMinDistX(_dPoint[iDownEdge], _dStirMinLeft[1]);
                if (_nDownBarIdxLeft == rcRnf.intDownBarNum - 1) _nDownBarIdxLeft -= 1;

                _nDownBarIdxRight = GetMinDistX(_dPoint[iDownEdge], _dStirMinRight[0]);
                if (_nDownBarIdxRight == 0) _nDownBarIdxRight += 1;



                //Zgrupowanie wedlug podpory

                int[] _iCpMap = new int[6];

                // Groups for more than 4 bars on either side: [0..2] top left, middle and right,
                // [3..5] bottom left, middle and right, sized from the gaps between the legs. Four
                // bars per side stay outside the groups.
                if (rcRnf.intUpBarNum > 4 | rcRnf.intDownBarNum > 4)
                {
                    double[] _dDist;
                    _dDist = new double[3];
                    // Gaps between the left legs, from the second left leg to the first right leg,
                    // and between the right legs. Legs at 50, 150, 250, 350 give 100 each and
                    // coefficients of 1/3.
                    _dDist[0] = Math.Abs(_dStirMinLeft[0] - _dStirMinLeft[1]);
                    _dDist[1] = Math.Abs(_dStirMinRight[0] - _dStirMinLeft[1]);
                    _dDist[2] = Math.Abs(_dStirMinRight[1] - _dStirMinRight[0]);

                    double _dDistSum = _dDist[0] + _dDist[1] + _dDist[2];
                    var _dDistCoe = new double[6];
                    if (_dDistSum > 0)
                    {
                        _dDistCoe[0] = _dDist[0] / _dDistSum;
                        _dDistCoe[1] = _dDist[1] / _dDistSum;
                        _dDistCoe[2] = _dDist[2] / _dDistSum;
                    }

                    //Nieparzysta liczba pretow
                    if (rcRnf.intUpBarNum % 2 == 1) //Skok parza
                    {
                        //Mid
                        _iCpMap[1] = (int)Math.Round((_dDistCoe[1] * rcRnf.intUpBarNum) - 1, 0);
                        // The middle count is capped at n − 4, made odd by taking one off an even
                        // value, and set to 1 if negative. With 7 bars and coefficient 1/3,
                        // round(7/3 − 1) = 1.
                        if (_iCpMap[1] > (rcRnf.intUpBarNum - 4)) _iCpMap[1] = rcRnf.intUpBarNum - 4;
                        if (_iCpMap[1] % 2 == 0) _iCpMap[1]--; //korektaa olway na nieparzysty
                        if (_iCpMap[1] < 0) _iCpMap[1] = 1;

                        //left right
                        _iCpMap[0] = (int)(0.5 * Math.Round((rcRnf.intUpBarNum - 4d) - _iCpMap[1]));
                        // Left and right split the rest equally: (7 − 4 − 1)/2 = 1 each. If
                        // rounding leaves one over, both sides get one more.
                        if (_iCpMap[0] < 0) _iCpMap[0] = 0;
                        _iCpMap[2] = (int)(0.5 * Math.Round((rcRnf.intUpBarNum - 4d) - _iCpMap[1]));
                        if (_iCpMap[2] < 0) _iCpMap[2] = 0;
                        if ((rcRnf.intUpBarNum - 4) - _iCpMap[1] - _iCpMap[0] - _iCpMap[2] != 0)
                        {
                            _iCpMap[0] += 1;
                            _iCpMap[2] += 1;
                        }
                    }
                    else //Skok nieparzysty
                    {
                        //Left
                        _iCpMap[0] = (int)Math.Round((_dDistCoe[0] * rcRnf.intUpBarNum) - 1, 0);
                        // Even count: each side comes from its coefficient, with Math.Round's
                        // default to-even rule turning 2.5 into 2. 8 bars give round(8/3 − 1) = 2
                        // per side and 8 − 4 − 2 − 2 = 0 in the middle; a negative middle takes
                        // one from each side.
                        if (_iCpMap[0] < 0) _iCpMap[0] = 0;
                        //Right
                        _iCpMap[2] = (int)Math.Round((_dDistCoe[2] * rcRnf.intUpBarNum) - 1, 0);
                        if (_iCpMap[2] < 0) _iCpMap[2] = 0;
                        //Mid
                        _iCpMap[1] = (rcRnf.intUpBarNum - 4) - _iCpMap[0] - _iCpMap[2];
                        if (_iCpMap[1] < 0)
                        {
                            _iCpMap[0]--;
                            _iCpMap[2]--;
                            _iCpMap[1] = (rcRnf.intUpBarNum - 4) - _iCpMap[0] - _iCpMap[2];
                        }
                    }

                    if (rcRnf.intDownBarNum % 2 == 1) //Skok parza
                    {
                        //Mid
                        _iCpMap[4] = (int)Math.Round((_dDistCoe[1] * rcRnf.intDownBarNum) - 1, 0);
                        // The bottom odd case follows the same rules with the bottom count.
                        if (_iCpMap[4] > (rcRnf.intDownBarNum - 4)) _iCpMap[4] = rcRnf.intDownBarNum - 4;
                        if (_iCpMap[4] % 2 == 0) _iCpMap[4]--;
                        if (_iCpMap[4] < 0) _iCpMap[4] = 1;

                        //left right
                        _iCpMap[3] = (int)Math.Round(0.5 * ((rcRnf.intDownBarNum - 4) - _iCpMap[4]));
                        if (_iCpMap[3] < 0) _iCpMap[3] = 0;
                        _iCpMap[5] = (int)Math.Round(0.5 * ((rcRnf.intDownBarNum - 4) - _iCpMap[4]));
                        if (_iCpMap[5] < 0) _iCpMap[5] = 0;
                        if ((rcRnf.intDownBarNum - 4) - _iCpMap[4] - _iCpMap[3] - _iCpMap[5] != 0)
                        {
                            _iCpMap[3] += 1;
                            _iCpMap[5] += 1;
                        }
                    }
                    else //Skok nieparzysty
                    {
                        //Left
                        _iCpMap[3] = (int)Math.Round((_dDistCoe[2] * rcRnf.intDownBarNum) - 1, 0);
                        // In the bottom even case the left side takes the right gap's coefficient
                        // and the right side the left one.
                        if (_iCpMap[3] < 0) _iCpMap[3] = 0;
                        //Right
                        _iCpMap[5] = (int)Math.Round((_dDistCoe[0] * rcRnf.intDownBarNum) - 1, 0);
                        if (_iCpMap[5] < 0) _iCpMap[5] = 0;
                        //Mid
                        _iCpMap[4] = (rcRnf.intDownBarNum - 4) - _iCpMap[3] - _iCpMap[5];
                        if (_iCpMap[4] < 0)
                        {
                            _iCpMap[3]--;
                            _iCpMap[5]--;
                            _iCpMap[4] = (rcRnf.intDownBarNum - 4) - _iCpMap[3] - _iCpMap[5];
                        }
                    }
                }
                else
                {
                    //6 Podelny
                    _iCpMap[0] = 0;
                    // Four bars or fewer on both sides: no groups.
                    _iCpMap[1] = 0;
                    _iCpMap[2] = 0;
                    _iCpMap[3] = 0;
                    _iCpMap[4] = 0;
                    _iCpMap[5] = 0;
                }

                //--HookOffset
                _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iDownEdge], _nDownBarIdxLeft + 1), Geom.VecMultiply(Util.GetPoint(_dHookDir[iDownEdge], _nDownBarIdxLeft + 1), 0.5 * (rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam - _dTopDiam)));
                double _dHookOfstDownLeft = _dOfst[0];

                _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iDownEdge], _nDownBarIdxRight + 1), Geom.VecMultiply(Util.GetPoint(_dHookDir[iDownEdge], _nDownBarIdxRight + 1), 0.5 * (rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam - _dTopDiam)));
                double _dHookOfstDownRight = _dOfst[0];

                // X extents of the top edge points and of the chosen inner top bars.
                double _dOutLine0 = Util.GetPoint(_dPoint[iUpEdge], 1)[0];
                double _dOutLine1 = Util.GetPoint(_dPoint[iUpEdge], _dPoint[iUpEdge].Length / 3)[0];
                double _iUpBarIdxLeft = Util.GetPoint(_dPoint[iUpEdge], _nUpBarIdxLeft + 1)[0];
                double _iUpBarIdxRight = Util.GetPoint(_dPoint[iUpEdge], _nUpBarIdxRight + 1)[0];

                mng = new RnfBeamMngr(
                    _dOutLine0, _dOutLine1,
                    _dHookOfstLeft, _dHookOfstRight,
                    _iUpBarIdxLeft, _iUpBarIdxRight,
                    _dHookOfstDownLeft, _dHookOfstDownRight,
                    _iCpMap);
            }
            else
            {
                // Other stirrup types give the manager only the outer extents and the hook
                // offsets.
                mng = new RnfBeamMngr(Util.GetPoint(_dPoint[iUpEdge], 1)[0], Util.GetPoint(_dPoint[iUpEdge], _dPoint[iUpEdge].Length / 3)[0],
                    _dHookOfstLeft, _dHookOfstRight);
            }

            // No lap splice is applied to main bars inside the manager.
            mng.MainBarLapSplice = 0.0;
            mng.SectionB = rcGeom.dblB;
            mng.SectionH = rcGeom.dblH;
            mng.TopMainBarCount = rcRnf.intUpBarNum;
            mng.BottomMainBarCount = rcRnf.intDownBarNum;
            mng.Cover = rcStir.dblStirCover;
            mng.MainStirDiam = rcSt.Elem[rcStir.intStirIdx].dblDiam;
            mng.MainStirBendDiam = rcSt.Elem[rcStir.intStirIdx].dblBendDiam;

            //---->UPPER
            _nZ = 0;
            _nZ_span = 0;

            double _upDiam = rcSt.Elem[rcBar.intUpBarIdx[0]].dblDiam;
            double _dZStart;
            double _dZEnd;
            // Registers the top main bars, one call per group, in the group order the build loop
            // later uses.
            for (int j = 0; j < _nUpBarGroup; j++)
            {
                // Groups after the first start at the right face of support j; the first group
                // starts at 0.
                if (j > 0)
                    _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[j] + 0.5 * rcGeom.dblSupWidth[j];

                // Groups other than the last end at the left face of the next support. The last
                // group ends cover short of the last support's right face.
                if (j < _nUpBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[j + 1] - 0.5 * rcGeom.dblSupWidth[j + 1];

                if (j == _nUpBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

                _dZEnd = 0;
                _dZStart = 0;
                // A left extension on the first group trims half a diameter. On later groups the
                // left length moves the start back: support 1 at 6000, 300 wide, with length 500
                // starts at 6150 − 500 = 5650.
                if (Math.Abs(rcBar.dblUpBarLenLeft[j]) > 0)
                {
                    if (j == 0)
                    {
                        _dZStart = 0.5 * _upDiam;
                    }
                    else
                    {
                        _dZStart = -rcBar.dblUpBarLenLeft[j];
                    }
                }

                // The right end follows the same rule, trimming only on the last group.
                if (Math.Abs(rcBar.dblUpBarLenRight[j]) > 0)
                {
                    if (j == _nUpBarGroup - 1)
                    {
                        _dZEnd = 0.5 * _upDiam;
                    }
                    else
                    {
                        _dZEnd = -rcBar.dblUpBarLenRight[j];
                    }
                }

                mng.AddMainBarTop(_upDiam, _nZ + _dZStart, _nZ_span - _dZEnd);
            }




            //---->LOWER MAIN BARS
            _nZ = 0;
            _nZ_span = 0;

            double _downDiam = rcSt.Elem[rcBar.intDownBarIdx[0]].dblDiam;

            for (int j = 0; j < _nDownBarGroup; j++)
            {
                if (j > 0)
                    _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[j] + 0.5 * rcGeom.dblSupWidth[j];

                if (j < _nDownBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[j + 1] - 0.5 * rcGeom.dblSupWidth[j + 1];

                if (j == _nDownBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

                _dZEnd = 0;
                _dZStart = 0;
                if (Math.Abs(rcBar.dblDownBarLenLeft[j]) > 0)
                {
                    if (j == 0)
                    {
                        _dZStart = 0.5 * _downDiam;
                    }
                    else
                    {
                        _dZStart = -rcBar.dblDownBarLenLeft[j];
                    }
                }

                if (Math.Abs(rcBar.dblDownBarLenRight[j]) > 0)
                {
                    if (j == _nDownBarGroup - 1)
                    {
                        _dZEnd = 0.5 * _downDiam;
                    }
                    else
                    {
                        _dZEnd = -rcBar.dblDownBarLenRight[j];
                    }
                }

                // Bottom bars are shortened at both ends by the top diameter.
                mng.AddMainBarBottom(_downDiam, _nZ + _dZStart + _upDiam, _nZ_span - _dZEnd - _upDiam);
            }

            //--->UPPER ADDITIONAL BARS
            for (int i = 0; i < rcGeom.intSpanNum + 1; i++)
            {
                // First-support bars run from the left face plus cover over the right length.
                // Last-support bars end at the right face less cover. Inner-support bars run from
                // the left length before the support position to the right length after it: 6000
                // with 1500 and 1200 gives 4500 to 7200.
                if (rcBar.intAddUpBarNum[i] > 0)
                {
                    _dZEnd = 0;
                    _dZStart = 0;
                    if (i == 0)
                    {
                        _nZ = rcGeom.dblSupPos[i] - 0.5 * rcGeom.dblSupWidth[i] + rcStir.dblStirCover;
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenRight[i];
                    }
                    else if (i == rcGeom.intSpanNum)
                    {
                        _nZ = rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] - rcStir.dblStirCover - rcBar.dblAddUpBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenLeft[i];
                    }
                    else
                    {
                        _nZ = rcGeom.dblSupPos[i] - rcBar.dblAddUpBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenLeft[i] + rcBar.dblAddUpBarLenRight[i];
                    }

                    int _bars = _dAddSuppPointUp[i].Length / 3;

                    if (i == 0 && rcBar.dblAddUpBarLenLeft[i] > 0)
                    {
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam;
                    }
                    if (i == rcGeom.intSpanNum && rcBar.dblAddUpBarLenRight[i] > 0)
                    {
                        _dZEnd = rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam;
                    }

                    for (int j = 0; j < _bars; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSuppHookDirUp[i], j + 1);
                        // X,Y after the half-diameter shift, handed to the manager with the z
                        // range.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSuppPointUp[i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam - _dTopDiam)));
                        mng.AddNewBarTop(eBarType.AddBarTopOverSupport, rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam,
                            _nZ + _dZStart, _nZ_span - _dZEnd, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1));
                    }
                }

                if (rcBar.intAddDownBarNum[i] > 0)
                {
                    _dZEnd = 0;
                    _dZStart = 0;
                    if (i == 0)
                    {
                        _nZ = rcGeom.dblSupPos[i] - 0.5 * rcGeom.dblSupWidth[i] + rcStir.dblStirCover;
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenRight[i];
                    }
                    else if (i == rcGeom.intSpanNum)
                    {
                        _nZ = rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] - rcStir.dblStirCover - rcBar.dblAddDownBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[i];
                    }
                    else
                    {
                        _nZ = rcGeom.dblSupPos[i] - rcBar.dblAddDownBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[i] + rcBar.dblAddDownBarLenRight[i];
                    }

                    int _bars = _dAddSuppPointDown[i].Length / 3;

                    if (i == 0 && rcBar.dblAddDownBarLenLeft[i] > 0)
                    {
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam;
                    }
                    if (i == rcGeom.intSpanNum && rcBar.dblAddDownBarLenRight[i] > 0)
                    {
                        _dZEnd = 0.5 * rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam;
                    }

                    for (int j = 0; j < _bars; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSuppHookDirDown[i], j + 1);
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSuppPointDown[i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam - _dTopDiam)));
                        mng.AddNewBarBottom(eBarType.AddBarBottomOverSupport, rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam,
                            _nZ + _dZStart, _nZ_span - _dZEnd, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1));
                    }
                }
            }

            //---->LOWER ADDITIONAL BARS
            int _nTmp = rcGeom.intSpanNum + 1;
            for (int i = 0; i < rcGeom.intSpanNum; i++)
            {
                // Span slots follow the support slots, so span i sits at index spanNum + 1 + i.
                if (rcBar.intAddDownBarNum[_nTmp + i] > 0)
                {
                    // Centred on the clear span: faces at 200 and 5850 give a centre of 3025, and
                    // left and right lengths of 2000 give 1025 to 5025.
                    _nZ = 0.5 * (rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] + rcGeom.dblSupPos[i + 1] - 0.5 * rcGeom.dblSupWidth[i + 1]) - rcBar.dblAddDownBarLenLeft[_nTmp + i];
                    _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[_nTmp + i] + rcBar.dblAddDownBarLenRight[_nTmp + i];

                    int _bars = _dAddSpanPoint[_nTmp + i].Length / 3;

                    for (int j = 0; j < _bars; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSpanHookDir[_nTmp + i], j + 1);
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSpanPoint[_nTmp + i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblDiam - _dTopDiam)));
                        mng.AddNewBarBottom(eBarType.AddBarBottomMiddleSpan, rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblDiam,
                            _nZ, _nZ_span, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1));
                    }
                }
            }



            // Must run after every bar is added and before any X is read back.
            mng.DistributeBars();

            // Default z range from cover past the first outline z to cover before the last
            // support's right face.
            _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcStir.dblStirCover;
            _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;


            for (int i = 0; i < _nUpBarGroup; i++)
            {
                //Poprawa pozycji offsetu/hooka dla pierwszego elementu
                if (i == 0)
                {
                    // Moves the top edge points along their hook direction by half the diameter
                    // difference, once, because all groups share these points.
                    for (int j = 0; j < _dPoint[iUpEdge].Length / 3; j++)
                    {
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iUpEdge], j + 1), Geom.VecMultiply(Util.GetPoint(_dHookDir[iUpEdge], j + 1), 0.5 * (rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam - _dTopDiam)));
                        Util.GetFromPnt(_dPoint[iUpEdge], j + 1, _dOfst, 1);
                    }
                }

                if (i > 0)
                    _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i];

                if (i < _nUpBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[i + 1] - 0.5 * rcGeom.dblSupWidth[i + 1];

                if (i == _nUpBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

                _dLine = new double[6];

                _blnLeftExt = false;
                _blnRightExt = false;
                _nIdxOffset = 0;
                rcRnf.UpBar[i] = new RnfBar[rcRnf.intUpBarNum];
                _dZEnd = 0;
                _dZStart = 0;
                if (Math.Abs(rcBar.dblUpBarLenLeft[i]) > 0)
                {
                    if (i == 0)
                    {
                        // A left extension on the first group puts an extra point first, moving
                        // the straight part to points 2 and 3. _dLine grows from 2 to 3 points, or
                        // to 4 with extensions at both ends.
                        _nIdxOffset = 1;
                        _blnLeftExt = true;
                        _dLine = new double[9];
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam;
                    }
                    else
                    {
                        _dZStart = -rcBar.dblUpBarLenLeft[i];
                    }
                }

                if (Math.Abs(rcBar.dblUpBarLenRight[i]) > 0)
                {
                    if (i == _nUpBarGroup - 1)
                    {
                        _blnRightExt = true;
                        _dLine = new double[9];
                        _dZEnd = 0.5 * rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam;
                    }
                    else
                    {
                        _dZEnd = -rcBar.dblUpBarLenRight[i];
                    }
                }

                if (_blnLeftExt & _blnRightExt) _dLine = new double[12];

                double[] _dVectAvg;
                // Unit of the sum of the first and last hook directions; extensions run along it.
                _dVectAvg = Geom.VecUnit(Geom.VecAdd(Util.GetPoint(_dHookDir[iUpEdge], 1), Util.GetPoint(_dHookDir[iUpEdge], rcRnf.intUpBarNum)));

                for (int j = 0; j < rcRnf.intUpBarNum; j++)
                {
                    _dDir = Util.GetPoint(_dHookDir[iUpEdge], j + 1);
                    _dDir.CopyTo(_dHookStart, 0);
                    _dDir.CopyTo(_dHookEnd, 0);

                    Util.SetPnt(_dLine, 1 + _nIdxOffset, Util.GetX(_dPoint[iUpEdge], j + 1), Util.GetY(_dPoint[iUpEdge], j + 1), _nZ + _dZStart);
                    Util.SetPnt(_dLine, 2 + _nIdxOffset, Util.GetX(_dPoint[iUpEdge], j + 1), Util.GetY(_dPoint[iUpEdge], j + 1), _nZ_span - _dZEnd);

                    if (_blnLeftExt)
                    {
                        // The left extension point is the straight start moved along that
                        // direction by the left length, and the start hook turns to +z.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2), Geom.VecMultiply(_dVectAvg, rcBar.dblUpBarLenLeft[i]));
                        Util.GetFromPnt(_dLine, 1, _dOfst, 1);

                        Util.SetPnt(_dHookStart, 1, 0.0, 0.0, 1.0);

                        if (!_blnRightExt)
                        {
                            _dVectAvg.CopyTo(_dHookEnd, 0);
                        }
                    }

                    if (_blnRightExt)
                    {
                        // The right extension point follows the straight end, and the end hook
                        // turns to −z.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2 + _nIdxOffset), Geom.VecMultiply(_dVectAvg, rcBar.dblUpBarLenRight[i]));
                        Util.GetFromPnt(_dLine, 3 + _nIdxOffset, _dOfst, 1);

                        Util.SetPnt(_dHookEnd, 1, 0.0, 0.0, -1.0);

                        if (!_blnLeftExt)
                        {
                            _dVectAvg.CopyTo(_dHookStart, 0);
                        }
                    }

                    // Manager X for bar j of group i, stored at j + i·count; every point of the
                    // polyline takes it.
                    double newUpBarX = mng.MainBarTop[j + (i * rcRnf.intUpBarNum)].X;

                    double _dBendOffset = 0;

                    // In per-span groups, an odd group whose bar moved in x by more than half a
                    // diameter from the previous group's bar is shifted in y by 0.5·(stirrup bend
                    // − bar diameter)·(1 − √2/2). Values of 32 and 16 give about 2.34.
                    if (_blnUpRegion && (i % 2) == 1)
                    {
                        double x = mng.MainBarTop[j + ((i - 1) * rcRnf.intUpBarNum)].X;
                        if (Math.Abs(newUpBarX - x) > 0.5 * rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam)
                        {
                            _dBendOffset = 0.5 * (rcSt.Elem[rcStir.intStirIdx].dblBendDiam - rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam) * (1 - (0.5 * Math.Sqrt(2)));
                        }
                    }


                    for (int ij = 0; ij < _dLine.GetLength(0) / 3; ij++)
                    {
                        _dLine[ij * 3] = newUpBarX;
                        _dLine[(ij * 3) + 1] += _dBendOffset;
                    }

                    rnfBar = new AREXRnfBar(_dLine, _dDir, _dHookStart, _dHookEnd, 2 + (_blnLeftExt ? 1 : 0) + (_blnRightExt ? 1 : 0),
                        rcSt.Elem[rcBar.intUpBarIdx[i]].intHookStart, rcSt.Elem[rcBar.intUpBarIdx[i]].intHookEnd,
                        rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam, rcSt.Elem[rcBar.intUpBarIdx[i]].strSteel, rcSt.Elem[rcBar.intUpBarIdx[i]].dblBendDiam,
                        rcSt.Elem[rcBar.intUpBarIdx[i]].dblHookBendDiam, rcBar.intUpBarIdx[i],
                        rcSt.Elem[rcBar.intUpBarIdx[i]].dblHookStartLen, rcSt.Elem[rcBar.intUpBarIdx[i]].dblHookEndLen, _cover);

                    rcRnf.UpBar[i][j] = rnfBar.GetBar();
                    // Visibility from the distribution step, indexed by edge and bar.
                    rcRnf.UpBar[i][j].Visible = _bVisible[iUpEdge][j];
                }
            }


            //Poprawa dlugosci (start/end) tylko dla prętów niezdyskretyzowanych
            _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcStir.dblStirCover;
            _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

            for (int i = 0; i < _nDownBarGroup; i++)
            {
                //Poprawa pozycji offsetu/hooka dla pierwszego elementu
                if (i == 0)
                {
                    for (int j = 0; j < _dPoint[iDownEdge].Length / 3; j++)
                    {
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[iDownEdge], j + 1), Geom.VecMultiply(Util.GetPoint(_dHookDir[iDownEdge], j + 1), 0.5 * (rcSt.Elem[rcBar.intDownBarIdx[i]].dblDiam - _dTopDiam)));
                        Util.GetFromPnt(_dPoint[iDownEdge], j + 1, _dOfst, 1);
                    }
                }

                double _upMoveZLeft;
                double _upMoveZRight;
                double _dLeftExt;

                if (i > 0)
                    _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i];

                if (i < _nDownBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[i + 1] - 0.5 * rcGeom.dblSupWidth[i + 1];

                if (i == _nDownBarGroup - 1)
                    _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

                _dLine = new double[6];

                _blnLeftExt = false;
                _blnRightExt = false;
                _nIdxOffset = 0;
                rcRnf.DownBar[i] = new RnfBar[rcRnf.intDownBarNum];
                _dZEnd = 0;
                _dZStart = 0;
                // Bottom polylines run from the right end: a right extension on the last group is
                // point 1 and the straight part follows.
                if (Math.Abs(rcBar.dblDownBarLenRight[i]) > 0)
                {
                    if (i == _nDownBarGroup - 1)
                    {
                        _nIdxOffset = 1;
                        _blnRightExt = true;
                        _dLine = new double[9];
                        _dZEnd = 0.5 * rcSt.Elem[rcBar.intDownBarIdx[i]].dblDiam;
                    }
                    else
                    {
                        _dZEnd = -rcBar.dblDownBarLenRight[i];
                    }
                }

                if (Math.Abs(rcBar.dblDownBarLenLeft[i]) > 0)
                {
                    if (i == 0)
                    {
                        _blnLeftExt = true;
                        _dLine = new double[9];
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intDownBarIdx[i]].dblDiam;
                    }
                    else
                    {
                        _dZStart = -rcBar.dblDownBarLenLeft[i];
                    }
                }

                if (_blnLeftExt & _blnRightExt) _dLine = new double[12];

                double[] _dVectAvg;
                _dVectAvg = Geom.VecUnit(Geom.VecAdd(Util.GetPoint(_dHookDir[iDownEdge], 1), Util.GetPoint(_dHookDir[iDownEdge], rcRnf.intDownBarNum)));

                // Bottom bars stop short by the first top bar's diameter wherever the top bars
                // have an extension: on the right for the last group and on the left for the
                // first.
                _upMoveZLeft = rcRnf.UpBar[0][0].dblDiam;
                _upMoveZRight = (i == _nDownBarGroup - 1 && rcBar.dblUpBarLenRight[rcBar.dblUpBarLenRight.GetLength(0) - 1] > 0.001) ? _upMoveZLeft :0.0;
                _dLeftExt = (i == 0 && rcBar.dblUpBarLenLeft[0] > 0.001) ? _upMoveZLeft : 0.0;

                for (int j = 0; j < rcRnf.intDownBarNum; j++)
                {
                    _dDir = Util.GetPoint(_dHookDir[iDownEdge], j + 1);
                    _dDir.CopyTo(_dHookStart, 0);
                    _dDir.CopyTo(_dHookEnd, 0);

                    // Point 1 + offset is the span end and point 2 + offset the start, keeping the
                    // reversed order.
                    Util.SetPnt(_dLine, 1 + _nIdxOffset, Util.GetX(_dPoint[iDownEdge], j + 1), Util.GetY(_dPoint[iDownEdge], j + 1), _nZ_span - _dZEnd - _upMoveZRight);
                    Util.SetPnt(_dLine, 2 + _nIdxOffset, Util.GetX(_dPoint[iDownEdge], j + 1), Util.GetY(_dPoint[iDownEdge], j + 1), _nZ + _dZStart + _dLeftExt);

                    if (_blnRightExt)
                    {
                        // The right extension runs from point 2 along the average hook direction,
                        // and the start hook turns to −z.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2), Geom.VecMultiply(_dVectAvg, rcBar.dblDownBarLenRight[i]));
                        Util.GetFromPnt(_dLine, 1, _dOfst, 1);

                        Util.SetPnt(_dHookStart, 1, 0.0, 0.0, -1.0);

                        if (!_blnLeftExt)
                        {
                            _dVectAvg.CopyTo(_dHookEnd, 0);
                        }
                    }

                    if (_blnLeftExt)
                    {
                        // The left extension runs on from the straight start, and the end hook
                        // turns to +z.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2 + _nIdxOffset), Geom.VecMultiply(_dVectAvg, rcBar.dblDownBarLenLeft[i]));
                        Util.GetFromPnt(_dLine, 3 + _nIdxOffset, _dOfst, 1);

                        Util.SetPnt(_dHookEnd, 1, 0.0, 0.0, 1.0);

                        if (!_blnRightExt)
                        {
                            _dVectAvg.CopyTo(_dHookStart, 0);
                        }
                    }

                    // Bottom manager bars are read in reverse, n − j − 1 for point j, in blocks of
                    // n per group.
                    double _nUpNewBarIndex = mng.MainBarBottom[(rcRnf.intDownBarNum - j - 1) + (i * rcRnf.intDownBarNum)].X;

                    double _dBendOffset = 0;

                    //----Dystans prostych
                    if (_blnDownRegion && (i % 2) == 1)
                    {
                        double x = mng.MainBarBottom[(rcRnf.intDownBarNum - j - 1) + ((i - 1) * rcRnf.intDownBarNum)].X;
                        if (Math.Abs(_nUpNewBarIndex - x) > 0.5 * rcSt.Elem[rcBar.intDownBarIdx[i]].dblDiam)
                        {
                            _dBendOffset = 0.5 * (rcSt.Elem[rcStir.intStirIdx].dblBendDiam - rcSt.Elem[rcBar.intUpBarIdx[i]].dblDiam) * (1 - (0.5 * Math.Sqrt(2)));
                        }
                    }

                    for (int ij = 0; ij < _dLine.GetLength(0) / 3; ij++)
                    {
                        _dLine[ij * 3] = _nUpNewBarIndex;
                        // Bottom bars take the bend offset in the opposite y direction from top
                        // bars.
                        _dLine[(ij * 3) + 1] -= _dBendOffset;
                    }

                    rnfBar = new AREXRnfBar(_dLine, _dDir, _dHookStart, _dHookEnd, 2 + (_blnLeftExt ? 1 : 0) + (_blnRightExt ? 1 : 0),
                        rcSt.Elem[rcBar.intDownBarIdx[i]].intHookStart, rcSt.Elem[rcBar.intDownBarIdx[i]].intHookEnd,
                        rcSt.Elem[rcBar.intDownBarIdx[i]].dblDiam, rcSt.Elem[rcBar.intDownBarIdx[i]].strSteel, rcSt.Elem[rcBar.intDownBarIdx[i]].dblBendDiam,
                        rcSt.Elem[rcBar.intDownBarIdx[i]].dblHookBendDiam, rcBar.intDownBarIdx[i],
                        rcSt.Elem[rcBar.intDownBarIdx[i]].dblHookStartLen, rcSt.Elem[rcBar.intDownBarIdx[i]].dblHookEndLen);

                    rcRnf.DownBar[i][j] = rnfBar.GetBar();
                    rcRnf.DownBar[i][j].Visible = _bVisible[iDownEdge][j];
                }
            }

            //---------------------------

            _nZ = Util.GetZ(rcGeom.dblOutline, 1) + rcStir.dblStirCover;
            _nZ_span = Util.GetZ(rcGeom.dblOutline, 1) + rcGeom.dblSupPos[rcGeom.intSpanNum] + 0.5 * rcGeom.dblSupWidth[rcGeom.intSpanNum] - rcStir.dblStirCover;

            for (int i = 0; i < _dPoint.Length; i++)
            {
                // Side bars come from every edge other than the top and the bottom.
                if (!(i == iUpEdge | i == iDownEdge))
                {
                    // Points 2 to count − 1 of each edge; the first and last are skipped.
                    for (int j = 2; j < _dPoint[i].Length / 3; j++)
                    {
                        //Ustawianie kierunków hooka/offsetu
                        _k++;
                        // _k counts side bars from 1 and must stay within the buffers sized by the
                        // count Stru returned.
                        Util.GetFromPnt(_dVector, _k, _dHookDir[i], j);
                        // Side bars use the half-diameter shift of the side bar steel.
                        _dOfst = Geom.VecAdd(Util.GetPoint(_dPoint[i], j), Geom.VecMultiply(Util.GetPoint(_dHookDir[i], j), 0.5 * (rcSt.Elem[rcBar.intDefBarIdx].dblDiam - _dTopDiam)));
                        Util.GetFromPnt(_dDefPts, _k, _dOfst, 1);
                        // Point j is 1-based and visibility j − 1 is 0-based.
                        _bSeisVisible[_k - 1] = _bVisible[i][j - 1];
                    }
                }
            }

            _dLine = new double[6];

            if (_k > 0)
            {
                rcRnf.intDefBarNum = _k;
                rcRnf.DefBar = new RnfBar[rcRnf.intDefBarNum];

                for (int i = 0; i < rcRnf.intDefBarNum; i++)
                {
                    // Straight side bars over the default z range, using one direction for all
                    // three hook vectors.
                    Util.SetPnt(_dLine, 1, Util.GetX(_dDefPts, i + 1), Util.GetY(_dDefPts, i + 1), _nZ);
                    Util.SetPnt(_dLine, 2, Util.GetX(_dDefPts, i + 1), Util.GetY(_dDefPts, i + 1), _nZ_span);

                    _dOfst = Util.GetPoint(_dVector, i + 1);

                    rnfBar = new AREXRnfBar(_dLine, _dOfst, _dOfst, _dOfst, 2, rcSt.Elem[rcBar.intDefBarIdx].intHookStart, rcSt.Elem[rcBar.intDefBarIdx].intHookEnd,
                        rcSt.Elem[rcBar.intDefBarIdx].dblDiam, rcSt.Elem[rcBar.intDefBarIdx].strSteel,
                        rcSt.Elem[rcBar.intDefBarIdx].dblBendDiam, rcSt.Elem[rcBar.intDefBarIdx].dblHookBendDiam,
                        rcBar.intDefBarIdx, rcSt.Elem[rcBar.intDefBarIdx].dblHookStartLen, rcSt.Elem[rcBar.intDefBarIdx].dblHookEndLen);

                    rcRnf.DefBar[i] = rnfBar.GetBar();
                    rcRnf.DefBar[i].Visible = _bSeisVisible[i];
                }
            }

            if (rcShr.blnShrink)
            {
                // One straight shrink bar per point found on the shrink stirrup.
                rcRnf.intShrBarNum = _dShrPoint.Length / 3;
                rcRnf.ShrBar = new RnfBar[rcRnf.intShrBarNum];

                for (int i = 0; i < rcRnf.intShrBarNum; i++)
                {
                    Util.SetPnt(_dLine, 1, Util.GetX(_dShrPoint, i + 1), Util.GetY(_dShrPoint, i + 1), _nZ);
                    Util.SetPnt(_dLine, 2, Util.GetX(_dShrPoint, i + 1), Util.GetY(_dShrPoint, i + 1), _nZ_span);

                    _dOfst = Util.GetPoint(_dShrHookDir, i + 1);

                    rnfBar = new AREXRnfBar(_dLine, _dOfst, _dOfst, _dOfst, 2, rcSt.Elem[rcShr.intShrBarIdx].intHookStart, rcSt.Elem[rcShr.intShrBarIdx].intHookEnd,
                        rcSt.Elem[rcShr.intShrBarIdx].dblDiam, rcSt.Elem[rcShr.intShrBarIdx].strSteel,
                        rcSt.Elem[rcShr.intShrBarIdx].dblBendDiam, rcSt.Elem[rcShr.intShrBarIdx].dblHookBendDiam,
                        rcShr.intShrBarIdx, rcSt.Elem[rcShr.intShrBarIdx].dblHookStartLen, rcSt.Elem[rcShr.intShrBarIdx].dblHookEndLen);

                    rcRnf.ShrBar[i] = rnfBar.GetBar();
                }

            }

            // Additional bar z values are relative, so the first outline z is added when building
            // them.
            double _dZ = Util.GetZ(rcGeom.dblOutline, 1);

            int _cntUp = 0;
            int _cntDown = 0;

            //Zbrojenie ponad podporami------------------------------------------------------------
            rcRnf.intAddUpBarNum = new int[rcGeom.intSpanNum + 1];
            rcRnf.AddUpBar = new RnfBar[rcGeom.intSpanNum + 1][];

            // Bottom additional slots: supports 0..spanNum, then the spans.
            rcRnf.intAddDownBarNum = new int[rcGeom.intSpanNum + 1 + rcGeom.intSpanNum];
            rcRnf.AddDownBar = new RnfBar[rcGeom.intSpanNum + 1 + rcGeom.intSpanNum][];

            for (int i = 0; i < rcGeom.intSpanNum + 1; i++)
            {
                if (rcBar.intAddUpBarNum[i] > 0)
                {
                    _dZEnd = 0;
                    _dZStart = 0;
                    _dLine = new double[6];
                    _nIdxOffset = 0;
                    _blnRegion = false;
                    _regionLength = 0;
                    if (i == 0)
                    {
                        _nZ = rcGeom.dblSupPos[i] - 0.5 * rcGeom.dblSupWidth[i] + rcStir.dblStirCover;
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenRight[i];
                    }
                    else if (i == rcGeom.intSpanNum)
                    {
                        _nZ = rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] - rcStir.dblStirCover - rcBar.dblAddUpBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenLeft[i];
                    }
                    else
                    {
                        _nZ = rcGeom.dblSupPos[i] - rcBar.dblAddUpBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddUpBarLenLeft[i] + rcBar.dblAddUpBarLenRight[i];
                    }

                    // The result count comes from the points found, not from the requested number.
                    rcRnf.intAddUpBarNum[i] = _dAddSuppPointUp[i].Length / 3;
                    rcRnf.AddUpBar[i] = new RnfBar[rcRnf.intAddUpBarNum[i]];

                    // A left extension at the first support or a right one at the last adds a
                    // third point; _nIdxOffset puts it first in the left case.
                    if (i == 0 && rcBar.dblAddUpBarLenLeft[i] > 0)
                    {
                        _nIdxOffset = 1;
                        _blnRegion = true;
                        _regionLength = rcBar.dblAddUpBarLenLeft[i];
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam;
                    }
                    if (i == rcGeom.intSpanNum && rcBar.dblAddUpBarLenRight[i] > 0)
                    {
                        _blnRegion = true;
                        _regionLength = rcBar.dblAddUpBarLenRight[i];
                        _dZEnd = 0.5 * rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam;
                    }

                    if (_blnRegion)
                    {
                        _dLine = new double[9];
                    }

                    for (int j = 0; j < rcRnf.intAddUpBarNum[i]; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSuppHookDirUp[i], j + 1);
                        _dDir.CopyTo(_dHookStart, 0);
                        _dDir.CopyTo(_dHookEnd, 0);

                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSuppPointUp[i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam - _dTopDiam)));
                        Util.SetPnt(_dLine, 1 + _nIdxOffset, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ + _dZStart);
                        Util.SetPnt(_dLine, 2 + _nIdxOffset, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ_span - _dZEnd);

                        if (_blnRegion)
                        {
                            _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2), Geom.VecMultiply(_dHookStart, _regionLength));

                            // The extension slot is 1 when _nIdxOffset is 1 and 3 when it is 0. It
                            // is point 2 moved along the hook direction by the region length,
                            // where point 2 is the straight start in the first case and the
                            // straight end in the second.
                            Util.GetFromPnt(_dLine, -2 * _nIdxOffset + 3, _dOfst, 1);

                            if (i == 0)
                            {
                                Util.SetPnt(_dHookStart, 1, 0.0, 0.0, 1.0);
                                _dDir.CopyTo(_dHookEnd, 0);
                            }
                            else
                            {
                                Util.SetPnt(_dHookEnd, 1, 0.0, 0.0, -1.0);
                                _dDir.CopyTo(_dHookStart, 0);
                            }
                        }

                        // _cntUp walks mng.AddBarTop in the order bars were added: supports
                        // ascending, then bars within each support.
                        double _nNewBarIndex = mng.AddBarTop[_cntUp++].X;

                        for (int l = 0; l < _dLine.GetLength(0) / 3; l++)
                        {
                            _dLine[l * 3] = _nNewBarIndex;
                        }

                        rnfBar = new AREXRnfBar(_dLine, _dDir, _dHookStart, _dHookEnd, 2 + (_blnRegion ? 1 : 0),
                            rcSt.Elem[rcBar.intAddUpBarIdx[i]].intHookStart, rcSt.Elem[rcBar.intAddUpBarIdx[i]].intHookEnd,
                            rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblDiam, rcSt.Elem[rcBar.intAddUpBarIdx[i]].strSteel,
                            rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblBendDiam, rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblHookBendDiam, rcBar.intAddUpBarIdx[i],
                            rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblHookStartLen, rcSt.Elem[rcBar.intAddUpBarIdx[i]].dblHookEndLen);

                        rcRnf.AddUpBar[i][j] = rnfBar.GetBar();

                    }
                }

                if (rcBar.intAddDownBarNum[i] > 0)
                {
                    _dLine = new double[6];
                    _blnRegion = false;
                    _nIdxOffset = 0;
                    _dZEnd = 0;
                    _dZStart = 0;
                    _regionLength = 0;
                    if (i == 0)
                    {
                        _nZ = rcGeom.dblSupPos[i] - 0.5 * rcGeom.dblSupWidth[i] + rcStir.dblStirCover;
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenRight[i];
                    }
                    else if (i == rcGeom.intSpanNum)
                    {
                        _nZ = rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] - rcStir.dblStirCover - rcBar.dblAddDownBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[i];
                    }
                    else
                    {
                        _nZ = rcGeom.dblSupPos[i] - rcBar.dblAddDownBarLenLeft[i];
                        _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[i] + rcBar.dblAddDownBarLenRight[i];
                    }

                    rcRnf.intAddDownBarNum[i] = _dAddSuppPointDown[i].Length / 3;
                    rcRnf.AddDownBar[i] = new RnfBar[rcRnf.intAddDownBarNum[i]];

                    if (i == 0 && rcBar.dblAddDownBarLenLeft[i] > 0)
                    {
                        _nIdxOffset = 1;
                        _blnRegion = true;
                        _regionLength = rcBar.dblAddDownBarLenLeft[i];
                        _dZStart = 0.5 * rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam;
                    }
                    if (i == rcGeom.intSpanNum && rcBar.dblAddDownBarLenRight[i] > 0)
                    {
                        _blnRegion = true;
                        _regionLength = rcBar.dblAddDownBarLenRight[i];
                        _dZEnd = 0.5 * rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam;
                    }

                    if (_blnRegion)
                    {
                        _dLine = new double[9];
                    }

                    for (int j = 0; j < rcRnf.intAddDownBarNum[i]; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSuppHookDirDown[i], j + 1);
                        _dDir.CopyTo(_dHookStart, 0);
                        _dDir.CopyTo(_dHookEnd, 0);

                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSuppPointDown[i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam - _dTopDiam)));
                        Util.SetPnt(_dLine, 1 + _nIdxOffset, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ + _dZStart);
                        Util.SetPnt(_dLine, 2 + _nIdxOffset, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ_span - _dZEnd);

                        if (_blnRegion)
                        {
                            _dOfst = Geom.VecAdd(Util.GetPoint(_dLine, 2), Geom.VecMultiply(_dHookStart, _regionLength));
                            Util.GetFromPnt(_dLine, -2 * _nIdxOffset + 3, _dOfst, 1);

                            if (i == 0)
                            {
                                Util.SetPnt(_dHookStart, 1, 0.0, 0.0, 1.0);
                                // Bottom region hooks use a fixed +y instead of the bar's own
                                // direction.
                                Util.SetPnt(_dHookEnd, 1, 0.0, 1.0, 0.0);
                            }
                            else
                            {
                                Util.SetPnt(_dHookEnd, 1, 0.0, 0.0, -1.0);
                                Util.SetPnt(_dHookStart, 1, 0.0, 1.0, 0.0);
                            }
                        }

                        // _cntDown covers the support bottom bars first and then the span bars,
                        // matching the order they were added.
                        double _nNewBarIndex = mng.AddBarBottom[_cntDown++].X;

                        for (int l = 0; l < _dLine.GetLength(0) / 3; l++)
                        {
                            _dLine[l * 3] = _nNewBarIndex;
                        }

                        // Reversed so bottom bars run the other way. Hook types, directions and
                        // lengths are passed swapped to keep each hook at its physical end.
                        Util.ReversePoints(ref _dLine);

                        rnfBar = new AREXRnfBar(_dLine, _dDir, _dHookEnd, _dHookStart, 2 + (_blnRegion ? 1 : 0),
                            rcSt.Elem[rcBar.intAddDownBarIdx[i]].intHookEnd, rcSt.Elem[rcBar.intAddDownBarIdx[i]].intHookStart,
                            rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblDiam, rcSt.Elem[rcBar.intAddDownBarIdx[i]].strSteel,
                            rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblBendDiam, rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblHookBendDiam, rcBar.intAddDownBarIdx[i],
                            rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblHookEndLen, rcSt.Elem[rcBar.intAddDownBarIdx[i]].dblHookStartLen);

                        rcRnf.AddDownBar[i][j] = rnfBar.GetBar();
                    }
                }
            }

            //Zbrojenie w przęsłach
            _dLine = new double[6];
            _nTmp = rcGeom.intSpanNum + 1;
            for (int i = 0; i < rcGeom.intSpanNum; i++)
            {
                if (rcBar.intAddDownBarNum[_nTmp + i] > 0)
                {
                    _nZ = 0.5 * (rcGeom.dblSupPos[i] + 0.5 * rcGeom.dblSupWidth[i] + rcGeom.dblSupPos[i + 1] - 0.5 * rcGeom.dblSupWidth[i + 1]) - rcBar.dblAddDownBarLenLeft[_nTmp + i];
                    _nZ_span = _nZ + rcBar.dblAddDownBarLenLeft[_nTmp + i] + rcBar.dblAddDownBarLenRight[_nTmp + i];

                    // The count comes from the span points found.
                    rcRnf.intAddDownBarNum[_nTmp + i] = _dAddSpanPoint[_nTmp + i].Length / 3;
                    rcRnf.AddDownBar[_nTmp + i] = new RnfBar[rcRnf.intAddDownBarNum[_nTmp + i]];

                    for (int j = 0; j < rcRnf.intAddDownBarNum[_nTmp + i]; j++)
                    {
                        _dDir = Util.GetPoint(_dAddSpanHookDir[_nTmp + i], j + 1);

                        _dOfst = Geom.VecAdd(Util.GetPoint(_dAddSpanPoint[_nTmp + i], j + 1), Geom.VecMultiply(_dDir, 0.5 * (rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblDiam - _dTopDiam)));
                        Util.SetPnt(_dLine, 1, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ);
                        Util.SetPnt(_dLine, 2, Util.GetX(_dOfst, 1), Util.GetY(_dOfst, 1), _dZ + _nZ_span);
                        double _nNewBarIndex = mng.AddBarBottom[_cntDown++].X;

                        for (int l = 0; l < _dLine.GetLength(0) / 3; l++)
                        {
                            _dLine[l * 3] = _nNewBarIndex;
                        }

                        // Span bars are reversed like support bottom bars, with hook values
                        // swapped to match.
                        Util.ReversePoints(ref _dLine);

                        rnfBar = new AREXRnfBar(_dLine, _dDir, _dDir, _dDir, 2,
                            rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].intHookEnd, rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].intHookStart,
                            rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblDiam, rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].strSteel,
                            rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblBendDiam, rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblHookBendDiam, rcBar.intAddDownBarIdx[_nTmp + i],
                            rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblHookEndLen, rcSt.Elem[rcBar.intAddDownBarIdx[_nTmp + i]].dblHookStartLen);

                        rcRnf.AddDownBar[_nTmp + i][j] = rnfBar.GetBar();
                    }
                }
            }
        }



        /// <summary>
        /// Rotates each x,y,z triple in place to y,z,x. The loop advances by three using the two
        /// increments inside, so the length must be a multiple of 3.
        /// </summary>
        private void OnConvertCoor(double[] d)
        {
            for (int i = d.GetLowerBound(0); i <= d.GetUpperBound(0); i++)
            {
                double x = d[i + 0];
                double y = d[i + 1];
                double z = d[i + 2];
                d[i + 0] = y;
                i++;
                d[i++] = z;
                d[i] = x;
            }
        }

        /// <summary>
        /// Returns the 0-based index of the point nearest to Point, keeping the first on ties;
        /// returns −1 when either array is empty.
        /// </summary>
        private int GetMinDist(double[] Points, double[] Point)
        {
            int nMinIdx = -1;
            if (Points.GetLength(0) > 0 && Point.GetLength(0) > 0)
            {
                int _n = Points.GetLength(0) / 3;
                double _dist = 0;
                double _min = 0;

                for (int i = 0; i < _n; i++)
                {
                    double[] _d = Geom.VecDefine(Util.GetPoint(Points, i + 1), Point);
                    _dist = Geom.VecLen(_d);

                    if (i == 0)
                    {
                        _min = _dist; nMinIdx = 0;
                    }
                    else if (_dist < _min)
                    {
                        _min = _dist; nMinIdx = i;
                    }
                }
            }

            return nMinIdx;
        }
        /// <summary>
        /// The same search using only |x − X|: points at x 10, 50, 90 and X = 60 give index 1.
        /// </summary>
        private int GetMinDistX(double[] Points, double X)
        {
            int nMinIdx = -1;
            if (Points.GetLength(0) > 0)
            {
                int _n = Points.GetLength(0) / 3;
                double _dist = 0;
                double _min = 0;

                for (int i = 0; i < _n; i++)
                {
                    _dist = Math.Abs(Util.GetPoint(Points, i + 1)[0] - X);

                    if (i == 0)
                    {
                        _min = _dist; nMinIdx = 0;
                    }
                    else if (_dist < _min)
                    {
                        _min = _dist; nMinIdx = i;
                    }
                }
            }

            return nMinIdx;
        }

        /// <summary>
        /// Divides main bars into segments for division type 1; type 2 needs no work here because
        /// SetBars already split the bars per span. Segment lengths are computed once, while the
        /// list on rcBar is empty, then reused for every bar and kept on rcBar. Returns true when
        /// an active division type is 1 or 2.
        /// </summary>
        private bool DivideMainBars()
        {
            bool _bResult = false;
            double _dLen;
            double _dCur;
            double _dCover = rcStir.dblStirCover;
            double _dLap;
            double _dDiam;
            double _dBend;

            double _dBarDiamTop;


            //TopBars
            if (rcBar.blnTopBarDivision)
            {
                switch (rcBar.intTopBarDivisionType)
                {
                    case 1:
                        rcRnf.UpDivBar = new List<AREXRnfDividedBar>();

                        for (int i = 0; i < rcBar.intUpBarNum; i++)
                        {
                            AREXRnfDividedBar _divBar = new AREXRnfDividedBar(rcRnf.UpBar[0][i]);

                            // Lengths are computed only for a beam with spans, a bar without
                            // segments and an empty list.
                            if (rcGeom.intSpanNum > 0 && _divBar.SegmentCount == 0 && rcBar.dblTopSegmentLength.Count == 0) //obliczenie rozstawu
                            {
                                _dLen = 0;
                                _dCur = _dCover;
                                _dLap = rcBar.dblTopLapSplice;
                                _dDiam = _divBar.GetBar().dblDiam;
                                _dBend = _divBar.GetBar().dblBend;


                                for (int j = 0; j < rcGeom.intSpanNum; j++)
                                {
                                    double _dSpan = rcGeom.dblSupPos[j + 1] - rcGeom.dblSupPos[j];
                                    double _dSplit = 0;
                                    int _n;
                                    if (j == 0)
                                    {
                                        // First span: left extension plus half the first support
                                        // plus half the span, less cover. Support 400 and span
                                        // 10000 with cover 30 give 5170. A left extension also
                                        // subtracts a bend allowance.
                                        _dLen = rcBar.dblUpBarLenLeft[0] + 0.5 * rcGeom.dblSupWidth[0] + 0.5 * _dSpan - _dCur;
                                        if (rcBar.dblUpBarLenLeft[0] > 0.005)
                                            _dLen -= (_dBend - 0.7853981633974483 * (_dBend - _dDiam));
                                        _n = 1;
                                        // Halves the length and doubles the count until length +
                                        // half lap fits dblTopLmax. 13000 with lap 800 and Lmax
                                        // 12000 gives two pieces of 6500, each stored as 6900.
                                        while (_dLen + 0.5 * _dLap > rcBar.dblTopLmax)
                                        {
                                            _dLen = _dLen * 0.5;
                                            _n = _n * 2;
                                        }
                                        for (int k = 0; k < _n; k++)
                                        {
                                            _dSplit = _dLen + 0.5 * _dLap;
                                            rcBar.dblTopSegmentLength.Add(_dSplit);
                                        }
                                        // The next span's length starts from half of span plus
                                        // lap: 5400 for a 10000 span and lap 800.
                                        _dLen = 0.5 * (_dSpan + _dLap);
                                    }
                                    else
                                    {
                                        // Inner spans add half their span to the carried length.
                                        _dLen += 0.5 * _dSpan;
                                        _n = 1;
                                        while (_dLen + 0.5 * _dLap > rcBar.dblTopLmax)
                                        {
                                            _dLen = _dLen * 0.5;
                                            _n = _n * 2;
                                        }
                                        for (int k = 0; k < _n; k++)
                                        {
                                            _dSplit = _dLen + 0.5 * _dLap;
                                            rcBar.dblTopSegmentLength.Add(_dSplit);
                                        }
                                        _dLen = 0.5 * (_dSpan + _dLap);

                                        // last segment
                                        if (j == rcGeom.intSpanNum - 1)
                                        {
                                            // The last span adds the rest of the beam: half the
                                            // last support, less cover, plus the right extension,
                                            // plus 1.
                                            _dLen += 0.5 * rcGeom.dblSupWidth[j + 1] - _dCur + rcBar.dblUpBarLenRight[0];
                                            _dLen += 1; //wiec dodanie 1mm

                                            _n = 1;
                                            while (_dLen + 0.5 * _dLap > rcBar.dblTopLmax)
                                            {
                                                _dLen = _dLen * 0.5;
                                                _n = _n * 2;
                                            }
                                            for (int k = 0; k < _n; k++)
                                            {
                                                _dSplit = _dLen + 0.5 * _dLap;
                                                rcBar.dblTopSegmentLength.Add(_dSplit);
                                            }
                                            _dLen = 0;
                                        }
                                    }
                                }
                            }

                            // Divide receives the list by ref; only bars it divides are added.
                            if (_divBar.Divide(ref rcBar.dblTopSegmentLength, rcBar.dblTopLapSplice, rcBar.dblTopLmax, false))
                                rcRnf.UpDivBar.Add(_divBar);
                        }
                        _bResult = true;
                        break;

                    case 2:
                        _bResult = true;
                        break;
                }
            }

            //DownBars
            if (rcBar.blnBottomBarDivision)
            {
                switch (rcBar.intBottomBarDivisionType)
                {
                    case 1: //Dzielenie wg odcinków
                        _dBarDiamTop = rcRnf.UpBar[0][0].dblDiam;

                        rcRnf.DownDivBar = new List<AREXRnfDividedBar>();

                        for (int i = 0; i < rcBar.intDownBarNum; i++)
                        {
                            AREXRnfDividedBar _divBar = new AREXRnfDividedBar(rcRnf.DownBar[0][i]);

                            if (rcGeom.intSpanNum > 0 && _divBar.SegmentCount == 0 && rcBar.dblBottomSegmentLength.Count == 0) //obliczenie rozstawu
                            {
                                _dLen = 0;
                                _dCur = _dCover;
                                _dLap = rcBar.dblBottomLapSplice;
                                _dDiam = _divBar.GetBar().dblDiam;
                                _dBend = _divBar.GetBar().dblBend;

                                for (int j = 0; j < rcGeom.intSpanNum; j++)
                                {
                                    double _dSpan = rcGeom.dblSupPos[j + 1] - rcGeom.dblSupPos[j];


                                    if (j == 0)
                                    {
                                        //--Left Side
                                        _dLen = rcBar.dblDownBarLenLeft[0] + 0.5 * rcGeom.dblSupWidth[0] + _dSpan - _dCur - (rcBar.dblUpBarLenLeft[0] > 0.005 ? _dBarDiamTop : 0);
                                        // The first bottom piece covers the whole first span plus
                                        // the left extension and half the support, less cover and
                                        // less the top diameter when top bars have a left
                                        // extension. A left extension also subtracts the bend
                                        // allowance.
                                        if (rcBar.dblDownBarLenLeft[0] > 0.005)
                                            _dLen -= (_dBend - 0.7853981633974483 * (_dBend - _dDiam)); //Przyblizenie dlugosci zakotwienia

                                        //Split Count
                                        int _n = 1;
                                        while (_dLen + 0.5 * _dLap > rcBar.dblBottomLmax)
                                        {
                                            _dLen = _dLen * 0.5;
                                            _n = _n * 2;
                                        }
                                        for (int k = 0; k < _n; k++)
                                        {
                                            rcBar.dblBottomSegmentLength.Add(_dLen + 0.5 * _dLap);
                                        }
                                        // Later pieces start from half a lap.
                                        _dLen = 0.5 * _dLap;
                                    }
                                    else
                                    {
                                        _dLen += _dSpan;

                                        if (j == rcGeom.intSpanNum - 1)
                                        {
                                            //--Right Side Move
                                            _dLen += 0.5 * rcGeom.dblSupWidth[j + 1] + rcBar.dblDownBarLenRight[0] - _dCur - (rcBar.dblUpBarLenRight[0] > 0.005 ? _dBarDiamTop : 0);
                                            _dLen = _dLen + 1;
                                        }

                                        //Split Count
                                        int _n = 1;
                                        // The last span is checked without the half lap, the
                                        // others with it.
                                        while ((j == rcGeom.intSpanNum - 1 && _dLen > rcBar.dblBottomLmax) ||
                                            (j < rcGeom.intSpanNum - 1 && _dLen + 0.5 * _dLap > rcBar.dblBottomLmax))
                                        {
                                            _dLen = _dLen * 0.5;
                                            _n = _n * 2;
                                        }
                                        for (int k = 0; k < _n; k++)
                                        {
                                            rcBar.dblBottomSegmentLength.Add(_dLen + 0.5 * _dLap);
                                        }
                                        _dLen = 0.5 * _dLap;
                                    }
                                }
                            }

                            // Bottom bars are divided with true where top bars pass false.
                            if (_divBar.Divide(ref rcBar.dblBottomSegmentLength, rcBar.dblBottomLapSplice, rcBar.dblBottomLmax, true))
                                rcRnf.DownDivBar.Add(_divBar);
                        }

                        _bResult = true;
                        break;

                    case 2: //Dzielenie wg pozycji prętów w rozstawie
                        _bResult = true;
                        break;
                }
            }
            return _bResult;
        }
        #endregion
        #endregion
    }
}
