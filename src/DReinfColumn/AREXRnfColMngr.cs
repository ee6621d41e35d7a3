/*
 * Builds the reinforcement of one column cross-section (circular, polygonal, T or L) from
 * geometric input and a table of steel elements. GetColReinf stores the input in the rcParam, rcSt
 * and rcReinf fields and normalises the outline: it reverses a counter-clockwise polygon, or finds
 * the start point and walking direction of a T or L outline. It then runs a shape routine that
 * creates stirrups first, then longitudinal bars laid against them, then the stirrup height zones
 * and, when requested, dowel stirrups. Later steps read what earlier steps left in rcReinf, so
 * that order matters. Other public members report section dimensions, sum bar areas at given
 * heights, or wrap ready bars and stirrups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common.Reinforcement;
using REX.Common.Geometry;
using REX.Reinforcement.ReinfAreas.CalculationPoints;
using Galrivo.Common;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Keeps the whole state of one reinforcement run in instance fields. The private helpers read
    /// and write these fields instead of passing values, so calls on one instance must not
    /// interleave.
    /// </summary>
    class AREXRnfColMngr
    {
        #region Private members member
        /// <summary>
        /// Input of the current run, replaced by every public entry point. Its arrays (outline, bar
        /// counts per edge, lap edges) are changed in place by ReverseOutline and by the
        /// cut-stirrup routines, which sort the lap edges. Because arrays are references, the
        /// caller's arrays change too.
        /// </summary>
        private RnfColParam rcParam;
        /// <summary>
        /// Steel element table. Every diameter, bend diameter, hook flag, hook length and steel
        /// name is read from Elem at one of the material indices held in rcParam (bars, stirrups,
        /// dowels, internal stirrups).
        /// </summary>
        private RnfColSteelElemParam rcSt;
        /// <summary>
        /// Result under construction. Each step fills some of its arrays and later steps read them:
        /// bar placement reads Stir[0], internal stirrups read Bar, and the zone routines read
        /// intStirNum and intAddStirLayerCount.
        /// </summary>
        private RnfColReinforcement rcReinf;
        /// <summary>
        /// Last stirrup builder. Each creating routine overwrites it and copies GetStirrup() into
        /// rcReinf at once, so it carries nothing from one routine to the next.
        /// </summary>
        private AREXRnfStirrup rnfStir;
        /// <summary>
        /// Last zone builder. Each stirrup gets a new one, and its zone array is copied out
        /// immediately.
        /// </summary>
        private AREXRnfDistZone rnfZone;
        /// <summary>
        /// Last bar builder, replaced for every bar and every dowel in SetBars.
        /// </summary>
        private AREXRnfBar rnfBar;

        /// <summary>
        /// Helper objects shared by every instance through static fields. Util reads and writes
        /// points in flat x,y,z arrays using 1-based point numbers, as the i + 1 calls throughout
        /// show.
        /// </summary>
        static private AREXRnfUtil Util = new AREXRnfUtil();
        /// <summary>
        /// Vector helper for double[3] values: define from two points, add, scale, make unit,
        /// length and angle between vectors.
        /// </summary>
        static private AREXRnfGeom Geom = new AREXRnfGeom();
        /// <summary>
        /// Bar distribution helper used by the circle and polygon bar routines. It returns the bar
        /// count and fills the point, hook-direction and visibility arrays.
        /// </summary>
        static private AREXRnfStructure Stru = new AREXRnfStructure();
        #endregion

        #region Public members
        /// <summary>
        /// starting stirrup's point index of L- and T- sections
        /// </summary>
		public int iStartSectIdx;
        /// <summary>
        /// is section geometry clock-wise reversed
        /// </summary>
        public bool bReversedSect;
        /// <summary>
        /// When true, the geometric helpers swap left and right neighbours, start and end points,
        /// or the side flags before computing, which mirrors their results. This class only reads
        /// it.
        /// </summary>
        public bool Mirror;

        /// <summary>
        /// Lower bound in the helper guards. With the value 0, strict checks reject zero or
        /// negative covers and diameters, while the &gt;= checks let zero through.
        /// </summary>
        private const double m_Eps = 0.0;
        /// <summary>
        /// Added to covers in CalcCoverPnt, so the offset lines sit a hair beyond the nominal
        /// cover.
        /// </summary>
        private const double m_BarEps = 0.000001;
        #endregion

        /// <summary>
        /// Creates the reinforcement of a column section
        /// </summary>
        /// <param name="param">input parameters of the reinforment</param>
        /// <param name="steel">additional steel parameters of the reinforment</param>
        /// <returns>reinforcement of a column section</returns>
        public RnfColReinforcement GetColReinf(ref RnfColParam param, RnfColSteelElemParam steel)
        {
            // The input is stored in fields so that every helper of this run sees the same
            // parameters and steel table.
            rcParam = param;
            rcSt = steel;
            // Each call gets a fresh result, so nothing from an earlier run carries over. Only
            // eColBaseShape is set before the shape routine runs.
            rcReinf = new RnfColReinforcement();
            rcReinf.eColBaseShape = rcParam.eColBaseShape;

            // Reinforcement is built only when the steel table has at least one element, because
            // every routine indexes Elem by material index. Without it the outline is still
            // normalised and an empty result with only the base shape is returned.
            bool bDefSteelParam = false;
            if ((steel.Elem != null) && (steel.Elem.GetLength(0) > 0))
                bDefSteelParam = true;

            switch (rcParam.eColBaseShape)
            {
                // A circle needs no outline normalisation; its routines work from dblCenter and
                // dblRadius.
                case REXSectionType.EST_CIRCLE: // circle column
                    if (bDefSteelParam) CircleColRnf();
                    break;
                case REXSectionType.EST_POLYGON: // polygonal column
                    // The polygon routines assume a clockwise outline. ReverseOutline fixes the
                    // point order in place, together with the per-edge bar counts and lap edges,
                    // so it must run before any stirrup or bar is made.
                    if (!rcParam.blnIsOutlineClockwise)
                        ReverseOutline();
                    if (bDefSteelParam) PolyColRnf();   // new realisation
                    break;
                case REXSectionType.EST_T_SECTION: // T- column
                	// The T and L routines address outline points relative to iStartSectIdx and
                	// bReversedSect, which FindSectionOrient sets. When no start point matches the
                	// reference dimensions, nothing is built for these shapes.
                	if(FindSectionOrient() )
                    	if (bDefSteelParam) TColRnf();
                    break;
                case REXSectionType.EST_L_SECTION: // L- column
                	if(FindSectionOrient() )
                    	if (bDefSteelParam) LColRnf();
                    break;
                 // Any other base shape yields a result with no stirrups or bars.
                 default:
                    break;
            }

            // The closed T and L stirrup routines write the internal corner indices on rcParam.
            // They are copied back to the caller's param explicitly, since param is passed by ref.
            param.InternalCorner1Idx = rcParam.InternalCorner1Idx;
            param.InternalCorner2Idx = rcParam.InternalCorner2Idx;

            // The returned object is also kept in rcReinf and stays there until the next run
            // replaces it.
            return rcReinf;
        }

        /// <summary>
        /// Runs only the outline normalisation of GetColReinf and builds nothing. The result of
        /// FindSectionOrient is ignored, so when no start matches, iStartSectIdx and bReversedSect
        /// keep their earlier values. rcSt is not touched.
        /// </summary>
        public void SetGeomParamOnly(ref RnfColParam param)
        {
            rcParam = param;

            switch (rcParam.eColBaseShape)
            {
                case REXSectionType.EST_CIRCLE: // circle column
                    break;
                case REXSectionType.EST_POLYGON: // polygonal column
                    if (!rcParam.blnIsOutlineClockwise)
                        ReverseOutline();
                    break;
                case REXSectionType.EST_T_SECTION: // T- column
                	FindSectionOrient();
                    break;
                case REXSectionType.EST_L_SECTION: // L- column
                	FindSectionOrient();
                    break;
                 default:
                    break;
            }

            // No step on this path writes the internal corner indices, so the copy-back returns
            // the values rcParam already held.
            param.InternalCorner1Idx = rcParam.InternalCorner1Idx;
            param.InternalCorner2Idx = rcParam.InternalCorner2Idx;
        }

        #region overloaded GetColReinf
        /// <summary>
        /// output of reinforcement managing class
        /// </summary>
        /// <param name="bar">vector of all longitudinal bars</param>
        /// <param name="stirrups">vector of all stirrups</param>
        /// <param name="stirZones">vector of distribution zones of stirrups</param>
        /// <returns>reinforcement of a column section</returns>
        public RnfColReinforcement GetColReinf(List<RnfBar> bar, List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones)
        {
            // Wraps ready-made bars, stirrups and zones without any geometry work. eColBaseShape
            // keeps its default. Stirrups and zones are taken only when CalculateStr accepts the
            // lists.
            rcReinf = new RnfColReinforcement();
            CalculateBar(bar);
            CalculateStr(stirrups, stirZones);
            return rcReinf;
        }
        #endregion

        /// <summary>
        /// Reports L-section dimensions measured from the start point found by FindSectionOrient,
        /// so a normalising call must have run on this instance. It walks forward with the
        /// three-argument GetPtIdx whatever bReversedSect says. For other shapes only StartPt is
        /// filled; the numbers stay zero and the vectors stay zero arrays.
        /// </summary>
        public void GetLSectionParam(out double B, out double H, out double H1, out double L1, out double [] VecY, out double [] VecZ, out double [] StartPt)
        {
            B = 0.0;
            H = 0.0;
            H1 = 0.0;
            L1 = 0.0;
            VecY = new double[3];
            VecZ = new double[3];
            // Wraps the flat outline as a 0-based point array, unlike the 1-based Util calls
            // elsewhere.
            GALRIVOPointArray points = new GALRIVOPointArray(rcParam.dblOutline);
            // StartPt is read before the shape test, so iStartSectIdx must be a valid index even
            // for other shapes.
            StartPt = points[iStartSectIdx].ToArray();

            if (rcParam.eColBaseShape == REXSectionType.EST_L_SECTION)
            {
                // With s the start point, H1 is the edge from s+2 to s+3 and L1 the edge from s+3
                // to s+4. Indices wrap around the outline.
                H1 = GetPtsDist(points[GetPtIdx(iStartSectIdx, 2, points.Count)], points[GetPtIdx(iStartSectIdx, 3, points.Count)]);
                L1 = GetPtsDist(points[GetPtIdx(iStartSectIdx, 4, points.Count)], points[GetPtIdx(iStartSectIdx, 3, points.Count)]);

                /// the vector based in StartPt and YVect
                GALRIVOVector seg = new GALRIVOVector(points[GetPtIdx(iStartSectIdx, 0, points.Count)], points[GetPtIdx(iStartSectIdx, -1, points.Count)]);
                // B is the length of the edge from s back to the previous point. VecY is that edge
                // as an unnormalised vector, so its length also equals B.
                B = seg.Length;
                VecY = seg.ToArray();

                /// the vector based in StartPt and ZVect
                seg = new GALRIVOVector(points[GetPtIdx(iStartSectIdx, 0, points.Count)], points[GetPtIdx(iStartSectIdx, 1, points.Count)]);
                // H and VecZ come the same way from the edge from s to s+1.
                H = seg.Length;
                VecZ = seg.ToArray();
            }
        }

        /// <summary>
        /// Same as GetLSectionParam for a T outline, with one more dimension L2. Here VecZ is the
        /// edge s+2 to s+3, while H adds that edge length H1 to the edge s to s+1, so VecZ is H1
        /// long, not H.
        /// </summary>
        public void GetTSectionParam(out double B, out double H, out double H1, out double L1, out double L2, out double[] VecY, out double[] VecZ, out double[] StartPt)
        {
            B = 0.0;
            H = 0.0;
            H1 = 0.0;
            L1 = 0.0;
            L2 = 0.0;
            VecY = new double[3];
            VecZ = new double[3];
            GALRIVOPointArray points = new GALRIVOPointArray(rcParam.dblOutline);
            StartPt = points[iStartSectIdx].ToArray();

            if (rcParam.eColBaseShape == REXSectionType.EST_T_SECTION)
            {
                // H1 is edge s+2..s+3, L1 is edge s+5..s+6 and L2 is edge s+1..s+2, all counted
                // forward with wrapping.
                H1 = GetPtsDist(points[GetPtIdx(iStartSectIdx, 2, points.Count)], points[GetPtIdx(iStartSectIdx, 3, points.Count)]);
                L1 = GetPtsDist(points[GetPtIdx(iStartSectIdx, 6, points.Count)], points[GetPtIdx(iStartSectIdx, 5, points.Count)]);
                L2 = GetPtsDist(points[GetPtIdx(iStartSectIdx, 2, points.Count)], points[GetPtIdx(iStartSectIdx, 1, points.Count)]);
                /// the vector based in StartPt and YVect
                GALRIVOVector seg = new GALRIVOVector(points[GetPtIdx(iStartSectIdx, 0, points.Count)], points[GetPtIdx(iStartSectIdx, -1, points.Count)]);
                B = seg.Length;
                VecY = seg.ToArray();

                /// the vector based in StartPt and ZVect
                seg = new GALRIVOVector(points[GetPtIdx(iStartSectIdx, 2, points.Count)], points[GetPtIdx(iStartSectIdx, 3, points.Count)]);
                VecZ = seg.ToArray();
                // Example: with edge s..s+1 of 300 and H1 of 200, H is 500.
                H = H1 + GetPtsDist(points[GetPtIdx(iStartSectIdx, 0, points.Count)], points[GetPtIdx(iStartSectIdx, 1, points.Count)]);
            }
        }

        /// <summary>
        /// Normalises the outline like SetGeomParamOnly, but with no circle case and without
        /// copying the corner indices back to param. The FindSectionOrient result is ignored here
        /// as well.
        /// </summary>
        public void AnalizeSections(ref RnfColParam param)
        {
            rcParam = param;

            switch(rcParam.eColBaseShape)
            {
                case REXSectionType.EST_POLYGON:
                    if (!rcParam.blnIsOutlineClockwise)
                        ReverseOutline();
                    break;
                case REXSectionType.EST_T_SECTION:
                	FindSectionOrient();
                    break;
                case REXSectionType.EST_L_SECTION:
                	FindSectionOrient();
                    break;
                default:
                    break;
            }            
        }
        
        /// <summary>
        /// Calculates areas of reinforcement in non-algorithmic calculation
        /// </summary>
        /// <param name="colReinf">Reinforcement</param>
        /// <param name="areas">Dafault reinforcement areas</param>
        /// <returns>List of reinfarcement areas with their reinforcement</returns>
        public List<ReinfArea> CalculateReinfAreas(RnfColReinforcement colReinf, RnfColParam colParam, List<ReinfArea> areas, double sectPercent)
        {
            // For every given area, sums the cross-section areas of bars and dowels that reach the
            // area's height. Returns an empty list when areas is null. Areas of shapes other than
            // polygon and circle add no entry. Each area is rebuilt from its Position only, so
            // totals it already carried are not kept.
            List<ReinfArea> rArea = new List<ReinfArea>();
            if (areas != null)
            {
                // Both bands come from the outline's bounding box. Index 1 gives a band of
                // sectPercent of the X extent along one X side; index 2 gives a band of
                // sectPercent of the Y extent along one Y side (see GetAreaPolygon).
                double[] areaPointsH = GetAreaPolygon(colParam, sectPercent, 1);
                double[] areaPointsB = GetAreaPolygon(colParam, sectPercent, 2);
                for (int i = 0; i < areas.Count; i++)
                {
                    // The cast to ReinfAreaColumn gives access to Position, the height at which
                    // the bars are cut.
                    ReinfAreaColumn ar = new ReinfAreaColumn((areas[i] as ReinfAreaColumn).Position);
                    if (colParam.eColBaseShape == REXSectionType.EST_POLYGON)
                    {
                        // j stays 1, so only the first segment of each bar, between its points 1
                        // and 2, is tested.
                        int j = 1;
                        for (int k = 0; k < colReinf.intBarNum; k++)
                        {
                            double[] ptBar = Util.GetPoint(colReinf.Bar[k].dblPoints, j);
                            double[] ptBar1 = Util.GetPoint(colReinf.Bar[k].dblPoints, j + 1);
                            // The test point is the bar's first point in plan, lifted to the area
                            // height. It passes when IsPointOnLine finds it on the bar's first
                            // segment.
                            double[] normal = new double[] { ptBar[0], ptBar[1], ar.Position };
                            if (REXGeometry.IsPointOnLine(ptBar, ptBar1, normal))
                            {
                                // A passing bar adds π(d/2)² to each band its plan point lies in;
                                // a 16 bar adds about 201.1. A bar inside both bands, such as one
                                // near their shared corner, counts toward both totals.
                                if (REXGeometry.InsideObjectXY(areaPointsH, normal))
                                    ar.ReinfAlongH += Math.PI * Math.Pow(colReinf.Bar[k].dblDiam / 2, 2);
                                if (REXGeometry.InsideObjectXY(areaPointsB, normal))
                                    ar.ReinfAlongB += Math.PI * Math.Pow(colReinf.Bar[k].dblDiam / 2, 2);
                            }
                        }
                        // Dowels go through the same test, so where a bar and a dowel both reach
                        // that height, both count.
                        for (int k = 0; k < colReinf.intDowelNum; k++)
                        {
                            double[] ptBar = Util.GetPoint(colReinf.Dowel[k].dblPoints, j);
                            double[] ptBar1 = Util.GetPoint(colReinf.Dowel[k].dblPoints, j + 1);
                            double[] normal = new double[] { ptBar[0], ptBar[1], ar.Position };
                            if (REXGeometry.IsPointOnLine(ptBar, ptBar1, normal))
                            {
                                if (REXGeometry.InsideObjectXY(areaPointsH, normal))
                                    ar.ReinfAlongH += Math.PI * Math.Pow(colReinf.Dowel[k].dblDiam / 2, 2);
                                if (REXGeometry.InsideObjectXY(areaPointsB, normal))
                                    ar.ReinfAlongB += Math.PI * Math.Pow(colReinf.Dowel[k].dblDiam / 2, 2);
                            }
                        }
                        rArea.Add(ar);
                    }
                    else if (colParam.eColBaseShape == REXSectionType.EST_CIRCLE)
                    {
                        int j = 1;
                        for (int k = 0; k < colReinf.intBarNum; k++)
                        {
                            double[] ptBar = Util.GetPoint(colReinf.Bar[k].dblPoints, j);
                            double[] ptBar1 = Util.GetPoint(colReinf.Bar[k].dblPoints, j + 1);
                            double[] normal = new double[] { ptBar[0], ptBar[1], ar.Position };
                            if (REXGeometry.IsPointOnLine(ptBar, ptBar1, normal))
                            {
                                ar.ReinfAlongB += Math.PI * Math.Pow(colReinf.Bar[k].dblDiam / 2, 2);
                            }
                        }

                        for (int k = 0; k < colReinf.intDowelNum; k++)
                        {
                            double[] ptBar = Util.GetPoint(colReinf.Dowel[k].dblPoints, j);
                            double[] ptBar1 = Util.GetPoint(colReinf.Dowel[k].dblPoints, j + 1);
                            double[] normal = new double[] { ptBar[0], ptBar[1], ar.Position };
                            if (REXGeometry.IsPointOnLine(ptBar, ptBar1, normal))
                            {
                                ar.ReinfAlongB += Math.PI * Math.Pow(colReinf.Dowel[k].dblDiam / 2, 2);
                            }
                        }
                        rArea.Add(ar);
                    }
                }
            }

            return rArea;
        }

        /// <summary>
        /// Return polyggon that represents section area.
        /// </summary>
        /// <param name="colParam">Column Parameters</param>
        /// <param name="sectPercent">Width percentage in length of section</param>
        /// <param name="index">Index of first point</param>
        /// <returns>Polyggon points array</returns>
        private double[] GetAreaPolygon(RnfColParam colParam, double sectPercent, int index)
        {
            // Builds a four-point band inside the outline's bounding box and returns null when the
            // box is null.
            double[] areaPnts = null;
            double[] sectPnts = REXGeometry.GetBoundaryBox(colParam.dblOutline);
            if (sectPnts != null)
            {
                areaPnts = new double[12];

                double[] tmpPnts = new double[12];
                // The four box corners, with box points 1 and 2 taken as opposite corners (x1,y1)
                // and (x2,y2): corner 1 is (x1,y1), 2 is (x1,y2), 3 is (x2,y2), 4 is (x2,y1). Z
                // follows the box point each corner takes its X from.
                Util.SetPnt(tmpPnts, 1, Util.GetX(sectPnts, 1), Util.GetY(sectPnts, 1), Util.GetZ(sectPnts, 1));
                Util.SetPnt(tmpPnts, 2, Util.GetX(sectPnts, 1), Util.GetY(sectPnts, 2), Util.GetZ(sectPnts, 1));
                Util.SetPnt(tmpPnts, 3, Util.GetX(sectPnts, 2), Util.GetY(sectPnts, 2), Util.GetZ(sectPnts, 2));
                Util.SetPnt(tmpPnts, 4, Util.GetX(sectPnts, 2), Util.GetY(sectPnts, 1), Util.GetZ(sectPnts, 2));

                // NPts is 4. The modulo wraps index, so an edge that would pass corner 4 starts
                // again at corner 1.
                int NPts = tmpPnts.Length / 3;
                // The first edge runs from corner index%4+1 to the next corner. Its first
                // sectPercent fraction becomes the band's width.
                double[] pt1 = Util.GetPoint(tmpPnts, index % NPts + 1);
                double[] pt2 = Util.GetPoint(tmpPnts, (index + 1) % NPts + 1);
                double[] vect = Geom.VecDefine(pt1, pt2);
                double[] unitVect = Geom.VecUnit(vect);

                Util.GetFromPnt(areaPnts, 1, pt1, 1);
                // Example: box 0..400 by 0..600 with sectPercent 0.25. Index 1 starts at (0,600)
                // along X, so band points 1 and 2 are (0,600) and (100,600).
                Util.GetFromPnt(areaPnts, 2, Geom.VecAdd(pt1, Geom.VecMultiply(unitVect, Geom.VecLen(vect) * sectPercent)), 1);

                // The second edge is the next side of the box; its full length gives the band's
                // depth.
                pt1 = Util.GetPoint(tmpPnts, (index + 1) % NPts + 1);
                pt2 = Util.GetPoint(tmpPnts, (index + 2) % NPts + 1);
                vect = Geom.VecDefine(pt1, pt2);
                unitVect = Geom.VecUnit(vect);

                // Points 3 and 4 come from moving points 2 and 1 the whole second edge. In the
                // example, index 1 gives x 0..100 by y 0..600, and index 2 starts at (400,600)
                // going down and gives y 450..600 across x 0..400.
                Util.GetFromPnt(areaPnts, 3, Geom.VecAdd(Util.GetPoint(areaPnts, 2), Geom.VecMultiply(unitVect, Geom.VecLen(vect))), 1);
                Util.GetFromPnt(areaPnts, 4, Geom.VecAdd(Util.GetPoint(areaPnts, 1), Geom.VecMultiply(unitVect, Geom.VecLen(vect))), 1);
            }

            return areaPnts;
        }

        #region Private functions        
        /// <summary>
        /// Copies the caller's bars into the result array. An empty list leaves intBarNum and Bar
        /// as the new result had them.
        /// </summary>
        private void CalculateBar(List<RnfBar> bar)
        {
            // Longitudinal bars
            if (bar.Count != 0)
            {
                rcReinf.intBarNum = bar.Count;
                rcReinf.Bar = new RnfBar[bar.Count];
                for (int i = 0; i < bar.Count; i++)
                    rcReinf.Bar[i] = bar[i];
            }
        }

        /// <summary>
        /// Accepts stirrups only with exactly one zone list per stirrup. Empty or mismatched input
        /// leaves all stirrup and zone fields at their defaults. An empty zone list leaves its
        /// DZone entry null.
        /// </summary>
        private void CalculateStr(List<RnfStirrup> stirrups, List<List<RnfDistZone>> stirZones)
        {
            // General and additional stirrups
            if ((stirrups.Count != 0) && (stirrups.Count == stirZones.Count))
            {
                rcReinf.intStirNum = stirrups.Count;
                rcReinf.Stir = new RnfStirrup[stirrups.Count];
                rcReinf.DZone = new RnfDistZone[stirZones.Count][];

                for (int i = 0; i < stirrups.Count; i++)
                    rcReinf.Stir[i] = stirrups[i];

                for (int i = 0; i < stirZones.Count; i++)
                {
                    List<RnfDistZone> stirZone = stirZones[i];
                    if (stirZone.Count != 0)
                    {
                        rcReinf.DZone[i] = new RnfDistZone[stirZone.Count];
                        for (int j = 0; j < stirZone.Count; j++)
                            rcReinf.DZone[i][j] = stirZone[j];
                    }
                }
            }
        }

        /// <summary>
        /// Setting 'InnerCorner1Idx' & 'InnerCorner2Idx' & 'StartSectIdx' points indexes
        /// for C-, T-, and L-overview columns constructed according to ISO rotation
        /// </summary>
        /// <returns>true if the starting stirrup's point index was found</returns>
        private bool FindSectionOrient()
        {
            // Tries each outline point as a start and walks forward, comparing consecutive edge
            // lengths with dblRefDims within 0.01. The first point whose edges all match becomes
            // iStartSectIdx with bReversedSect false, and the method returns true.
            bool IsCorrectOrder = false;
            GALRIVOPointArray pa = new GALRIVOPointArray(rcParam.dblOutline);
            for (int i = 0; i < pa.Count; i++)
            {
                IsCorrectOrder = true;
                // GetPtIdx wraps past the last point, so the compared edges may run across the
                // closing edge of the outline.
                for (int j = 0; j < rcParam.dblRefDims.GetLength(0); j++)
                {
                    int p1 = GetPtIdx(i, j, pa.Count);
                    int p2 = GetPtIdx(i, j + 1, pa.Count);
                    // Example: dims {600, 200} match at point i when |p(i)p(i+1)| is 600 ± 0.01
                    // and |p(i+1)p(i+2)| is 200 ± 0.01. The tolerance is absolute, in outline
                    // units.
                    if (Math.Abs(GetPtsDist(pa[p1], pa[p2]) - rcParam.dblRefDims[j]) > 0.01)
                    {
                        IsCorrectOrder = false;
                        break;
                    }
                }
                if (IsCorrectOrder)
                {
                    iStartSectIdx = i;
                    bReversedSect = false;
                    return true;
                }
            }

            // The second pass compares the forward edges with the dimensions in reverse order.
            // When dblRefDims lists every edge of the outline, walking backward from a matching
            // point gives the original order. bReversedSect therefore makes the four-argument
            // GetPtIdx step backward later.
            List<double> ReversedRefDims = new List<double>();
            for (int i = rcParam.dblRefDims.GetLength(0) - 1; i >= 0; i--)
                ReversedRefDims.Add(rcParam.dblRefDims[i]);

            for (int i = 0; i < pa.Count; i++)
            {
                IsCorrectOrder = true;
                for (int j = 0; j < ReversedRefDims.Count; j++)
                {
                    int p1 = GetPtIdx(i, j, pa.Count);
                    int p2 = GetPtIdx(i, j + 1, pa.Count);
                    if (Math.Abs(GetPtsDist(pa[p1], pa[p2]) - ReversedRefDims[j]) > 0.01)
                    {
                        IsCorrectOrder = false;
                    }
                }
                if (IsCorrectOrder)
                {
                    iStartSectIdx = i;
                    bReversedSect = true;
                    return true;
                }
            }
            // No match in either direction: the start index and direction keep whatever they held.
            return false;
        }

        /// <summary>
        /// Reverses the outline's winding in place while keeping point 1 first, then remaps the
        /// per-edge data to the new edge order.
        /// </summary>
        private void ReverseOutline()
        {
            double[] tmpP = new double[3];
            int Num = rcParam.dblOutline.Length / 3;
            // Swaps point i with point Num−i+2 for i from 2 to the rounded half. Num 5 swaps 2↔5
            // and 3↔4, giving 1,5,4,3,2. Num 4 swaps only 2↔4, giving 1,4,3,2.
            for (int i = 2; i <= (int)(Num / 2.0 + 0.5); i++)
            {
                Util.GetFromPnt(tmpP, 1, rcParam.dblOutline, i);
                Util.GetFromPnt(rcParam.dblOutline, i, rcParam.dblOutline, Num - i + 2);
                Util.GetFromPnt(rcParam.dblOutline, Num - i + 2, tmpP, 1);
            }

            int intTmp;
            // New edge k (1-based) is old edge Num+1−k, so the per-edge bar counts are fully
            // reversed. With points 1,5,4,3,2, the new first edge 1–5 is the old last edge.
            // intNumBar needs at least Num entries.
            for (int i = 0; i < Num / 2; i++)
            {
                intTmp = rcParam.intNumBar[i];
                rcParam.intNumBar[i] = rcParam.intNumBar[Num - i - 1];
                rcParam.intNumBar[Num - i - 1] = intTmp;
            }

            // Lap edges follow the same mapping and swap places, so they stay ascending. Example
            // with Num 6: edges {1,3} become {4,6}.
            if (rcParam.intStirLapEdge.Length > 1)
            {
                int tmp = rcParam.intStirLapEdge[0];
                rcParam.intStirLapEdge[0] = Num - rcParam.intStirLapEdge[1] + 1;
                rcParam.intStirLapEdge[1] = Num - tmp + 1;
            }
        }

        /// <summary>
        /// Computes the height over which the main stirrups are spread and builds one zone set per
        /// main stirrup. It reads intAddStirLayerCount, so for polygons CalcAddStirLayers must run
        /// first.
        /// </summary>
        private void CreateStirDist()
        {
            double dblLen = 0.0;
            // Length from the bottom stirrup cover up to the beam or slab soffit, less top cover
            // and one stirrup diameter. Example: column 3000, slab 200, top cover 30, bottom cover
            // 50, stirrup 8 gives 2712.
            if (rcParam.bDistUpToBeam)
                dblLen = rcParam.dblColH - rcParam.dblBeamH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam;				//		added distance to first stirrup from the top of Beam
            else
                dblLen = rcParam.dblColH - rcParam.dblSlabH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            // The first stirrup to be put must not be under dowels in the BENT type
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                // With bent dowels the length is also capped below the crank. In the example with
                // L2 of 600, the cap 3000−30−50−8−600 = 2312 is smaller and wins.
                double dblAddLen = rcParam.dblColH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam - rcParam.dblDowelLenL2;
                if (dblAddLen < dblLen)
                    dblLen = dblAddLen;
            }
            // Cut stirrups (U and four-leg) come in two stacked pieces, and every internal stirrup
            // layer sits above the main ones, so each takes one more stirrup diameter off the
            // length.
            if (rcParam.eStirType == RnfStirType.U_LETTER || rcParam.eStirType == RnfStirType.FOUR_LEG)
                dblLen -= rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            if (rcReinf.intAddStirLayerCount > 0)
                dblLen -= rcReinf.intAddStirLayerCount * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            // The first stirrup to be put cannot be on the half of bend radius fom bottom of column.
            double StirAdditionalHeight = 0;
            // A start hook on the bars raises the first stirrup by half the hook bend diameter and
            // shortens the length by the same amount. An end hook shortens it only when there are
            // no dowels.
            if (rcSt.Elem[rcParam.intBarMatIdx].intHookStart != 0)
            {
                StirAdditionalHeight = rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;
                dblLen -= rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;
            }
            if (rcSt.Elem[rcParam.intBarMatIdx].intHookEnd != 0 && rcParam.eDowelType == RnfDowelType.NO_DOWELS)
                dblLen -= rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;

            // One zone set per main stirrup. Each starts one diameter higher than the one before,
            // so the stirrups of one level sit stacked: with cover 50 and diameter 8, stirrup 0
            // starts at 54 and stirrup 1 at 62.
            rcReinf.DZone = new RnfDistZone[rcReinf.intStirNum][];
            for (int i = 0; i < rcReinf.intStirNum; i++)
            {
                rnfZone = new AREXRnfDistZone(dblLen, rcParam.dblStirDistSpacing, rcParam.dblStirDistDenseLen, rcParam.dblStirDistDenseSpacing, (int)rcParam.eStirDistType, rcParam.dblCoverStirBottom + StirAdditionalHeight + (i + 0.5) * rcSt.Elem[rcParam.intStirMatIdx].dblDiam);
                rcReinf.DZone[i] = rnfZone.GetZonesArray();
            }
            // The numeric value of the distribution type is used as the zone count, the same value
            // handed to AREXRnfDistZone.
            rcReinf.intZonesNum = (int)rcParam.eStirDistType;
        }

        /// <summary>
        /// Uses the same length rule as CreateStirDist, repeated here, for the internal stirrups.
        /// Each one starts above all main stirrups and above the internal layers below it.
        /// </summary>
        private void CreateAddStirDist(List<int> layers)
        {
            double dblLen = 0.0;
            if (rcParam.bDistUpToBeam)
                dblLen = rcParam.dblColH - rcParam.dblBeamH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam;				//		added distance to first stirrup from the top of Beam
            else
                dblLen = rcParam.dblColH - rcParam.dblSlabH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            // The first stirrup to be put must not be under dowels in the BENT type
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                double dblAddLen = rcParam.dblColH - rcParam.dblCoverTop - rcParam.dblCoverStirBottom - rcSt.Elem[rcParam.intStirMatIdx].dblDiam - rcParam.dblDowelLenL2;
                if (dblAddLen < dblLen)
                    dblLen = dblAddLen;
            }
            if (rcParam.eStirType == RnfStirType.U_LETTER || rcParam.eStirType == RnfStirType.FOUR_LEG)
                dblLen -= rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            if (rcReinf.intAddStirLayerCount > 0)
                dblLen -= rcReinf.intAddStirLayerCount * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

            // The first stirrup to be put cannot be on the half of bend radius fom bottom of column.
            double StirAdditionalHeight = 0;
            if (rcSt.Elem[rcParam.intBarMatIdx].intHookStart != 0)
            {
                StirAdditionalHeight = rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;
                dblLen -= rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;
            }
            if (rcSt.Elem[rcParam.intBarMatIdx].intHookEnd != 0 && rcParam.eDowelType == RnfDowelType.NO_DOWELS)
                dblLen -= rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam * 0.5;

            rcReinf.DAddZone = new RnfDistZone[rcReinf.intAddStirNum][];
            // count accumulates the layer breaks met so far and is never reset. Since layers holds
            // the indices where a new layer begins, count is the layer number of stirrup i.
            int count = 0;
            for (int i = 0; i < rcReinf.intAddStirNum; i++)
            {
                foreach (int leyerIndex in layers)
                {
                    if (leyerIndex == i)
                    {
                        count++;
                    }
                }
                // Example: one main stirrup of diameter 8 and layers {2}. Internal stirrups 0 and
                // 1 start at cover+1.5·8; stirrups 2 and 3 start at cover+2.5·8.
                rnfZone = new AREXRnfDistZone(dblLen, rcParam.dblStirDistSpacing, rcParam.dblStirDistDenseLen, rcParam.dblStirDistDenseSpacing, (int)rcParam.eStirDistType, rcParam.dblCoverStirBottom + StirAdditionalHeight + (rcReinf.intStirNum + 0.5 + count) * rcSt.Elem[rcParam.intStirMatIdx].dblDiam);
                rcReinf.DAddZone[i] = rnfZone.GetZonesArray();
            }
            // The zone count again comes from the distribution type's numeric value.
            rcReinf.intAddZoneNum = (int)rcParam.eStirDistType;
        }

        /// <summary>
        /// Detects layers of internal stirrups that have common sides 
        /// and shifts their positions to avoid their collision
        /// </summary>
        /// <param name="layers">Layers positions list</param>
        /// <returns>Number of stirrups layers</returns>
        private int CalcAddStirLayers(out List<int> layers)
        {
            // First reorders AddStir so the second half of each DOUBLE pair is moved behind the
            // stirrups that follow its first half. Then it groups the stirrups into height layers,
            // so stirrups that collide are stacked rather than placed at the same level.
            List<RnfStirrup> stirList = new List<RnfStirrup>();
            List<RnfStirrup> bendStirList = new List<RnfStirrup>();
            List<RnfInterStirType> stirTypeList = new List<RnfInterStirType>();
            // iCounter walks AddStir in the order CreatePolyColRnfStirAdd filled it: one stirrup
            // per entry, two consecutive ones for DOUBLE.
            int iCounter = 0;
            // Place bent stirrups after their main bent stirrups
            for (int i = 0; i < rcParam.intAddPtsIdx.Length; i++)
            {
                // Pending second halves are flushed before the current entry when it is not
                // DOUBLE, or when it is DOUBLE and its first segment is perpendicular to that of
                // the first pending half (dot product below EpsilonDouble). Otherwise they keep
                // waiting and gather further halves.
                if (bendStirList.Count > 0)
                {
                    bool placeBentStir = false;
                    // If bent stirrup lower neighbour isn't vertical add next together bend stirrups as additional stirrups
                    if (rcParam.eAddStirType[i] != RnfInterStirType.DOUBLE)
                        placeBentStir = true;
                    else
                    {
                        double[] thisStirDist = REXGeometry.Subtract(Util.GetPoint(rcReinf.AddStir[iCounter].dblPoints, 2), Util.GetPoint(rcReinf.AddStir[iCounter].dblPoints, 1));
                        double[] twinStirDist = REXGeometry.Subtract(Util.GetPoint(bendStirList[0].dblPoints, 2), Util.GetPoint(bendStirList[0].dblPoints, 1));
                        if (Math.Abs(REXGeometry.DotProduct(thisStirDist, twinStirDist)) < REXGeometry.EpsilonDouble)
                            placeBentStir = true;
                    }

                    if (placeBentStir)
                    {
                        // Flushed in reverse order of collection, each marked DOUBLE in the type
                        // list.
                        for (int j = bendStirList.Count - 1; j >= 0; j--)
                        {
                            stirList.Add(bendStirList[j]);
                            stirTypeList.Add(RnfInterStirType.DOUBLE);
                        }
                        bendStirList.Clear();
                    }
                }

                switch (rcParam.eAddStirType[i])
                {
                    case RnfInterStirType.SHACKLE:
                        stirList.Add(rcReinf.AddStir[iCounter]);
                        break;
                    // The first half is placed now. iCounter moves on to the second half, which is
                    // held back.
                    case RnfInterStirType.DOUBLE:
                        stirList.Add(rcReinf.AddStir[iCounter]);
                        iCounter++;
                        bendStirList.Add(rcReinf.AddStir[iCounter]);
                        break;
                    case RnfInterStirType.DIAMOND:
                        stirList.Add(rcReinf.AddStir[iCounter]);
                        break;
                    default:
                        stirList.Add(rcReinf.AddStir[iCounter]);
                        break;
                }

                // The type list grows in step with stirList, so each reordered stirrup keeps a
                // matching type.
                stirTypeList.Add(rcParam.eAddStirType[i]);
                iCounter++;
            }

            // Place the last bent stirrups into the end of stirrup's list
            for (int i = bendStirList.Count - 1; i >= 0; i--)
            {
                stirList.Add(bendStirList[i]);
                stirTypeList.Add(RnfInterStirType.DOUBLE);
            }

            // AddStir and eAddStirType are replaced by the reordered arrays. Their length equals
            // the intAddStirNum set earlier, since every stirrup is placed exactly once.
            rcReinf.AddStir = stirList.ToArray();
            rcReinf.eAddStirType = stirTypeList.ToArray();

            // Layer pass: a stirrup starts a new layer when it collides with the one before it, or
            // with any stirrup gathered since the last break. Example: if 0 and 1 are apart and 2
            // touches 1, layers is {2} and there are two layers.
            layers = new List<int>();
            List<RnfStirrup> stirPrevLayer = new List<RnfStirrup>();
            for (int i = 0; i < rcReinf.intAddStirNum - 1; i++)
            {
                if (IsColisionBetween(rcReinf.AddStir[i], rcReinf.AddStir[i + 1]))
                {
                    stirPrevLayer.Clear();
                    layers.Add(i + 1);
                }
                else
                {
                    foreach (RnfStirrup item in stirPrevLayer)
                    {
                        if (IsColisionBetween(item, rcReinf.AddStir[i + 1]))
                        {
                            stirPrevLayer.Clear();
                            layers.Add(i + 1);
                            break;
                        }
                    }
                    stirPrevLayer.Add(rcReinf.AddStir[i + 1]);
                }
            }

            // With no internal stirrups the layer count keeps its previous value. Otherwise it is
            // one more than the number of breaks.
            if (rcReinf.intAddStirNum > 0)
                rcReinf.intAddStirLayerCount = 1 + layers.Count;

            return rcReinf.intAddStirLayerCount;
        }

        /// <summary>
        /// The single circular stirrup must exist before bars are placed, because
        /// CreateBarsOnCircleShape reads its cover and diameter. Dowel stirrups are added only when
        /// dowels exist and bDowelStir is set.
        /// </summary>
        private void CircleColRnf()
        {
            CreateCircleColRnfStir(rcParam.RotateCircleStirrup);
            CreateStirDist();
            CreateBarsOnCircleShape(rcParam.RotateCircleStirrup);
            if (rcParam.eDowelType != RnfDowelType.NO_DOWELS)
                if (rcParam.bDowelStir)
                {
                    CreateCircleColRnfDowelStir(rcParam.RotateCircleStirrup);
                    CreateDowelStirDist();
                }
        }

        /// <summary>
        /// Order matters here. Stirrups come first, then bars laid against them, then internal
        /// stirrups whose corners come from those bars, then layer counting, which shortens the
        /// height CreateStirDist uses, and finally dowel stirrups.
        /// </summary>
        private void PolyColRnf()
        {
            // A stirrup type not listed creates no main stirrup.
            switch (rcParam.eStirType)
            {
                case RnfStirType.CLOSED:
                    CreatePolyColRnfStirClsd();
                    break;
                case RnfStirType.FOUR_LEG:
                    CreatePolyColRnfStirCut();
                    break;
                case RnfStirType.U_LETTER:
                    CreatePolyColRnfStirCut();
                    break;
                case RnfStirType.SEISMIC:
                    CreatePolyColRnfStirSeismic();
                    break;
            }

            CreateBarsOnStirs();

            // Only closed and seismic main stirrups get internal stirrups and internal zones.
            bool stirHasInternalStirs =
                rcParam.eStirType == RnfStirType.CLOSED
                || rcParam.eStirType == RnfStirType.SEISMIC;

            List<int> layers = new List<int>();
            if (stirHasInternalStirs)
            {
                CreatePolyColRnfStirAdd();
                CalcAddStirLayers(out layers);
            }

            CreateStirDist();

            if (stirHasInternalStirs)
                CreateAddStirDist(layers);

            if (rcParam.eDowelType != RnfDowelType.NO_DOWELS)
                if (rcParam.bDowelStir)
                {
                    // The dowel stirrup shape follows eDowelStirType, which may differ from the
                    // main type. An unlisted type still reaches CreateDowelStirDist.
                    switch (rcParam.eDowelStirType)
                    {
                        case RnfStirType.CLOSED:
                            CreatePolyColRnfDowelStirClsd();
                            break;
                        case RnfStirType.SEISMIC:
                            CreatePolyColRnfDowelStirSeismic();
                            break;
                        case RnfStirType.FOUR_LEG:
                        case RnfStirType.U_LETTER:
                            CreatePolyColRnfDowelStirCut();
                            break;
                    }
                    CreateDowelStirDist();
                }
        }

        /// <summary>
        /// Any type other than seismic is built as closed. CreateBarsOnStirsTsection places bars
        /// only for closed and seismic types, so any other type ends with two closed stirrups and
        /// no bars. The distribution step does not read the bars.
        /// </summary>
        private void TColRnf()
        {
            switch (rcParam.eStirType)
            {
                case RnfStirType.CLOSED:
                    CreateTColRnfStirClsd();
                    break;
                case RnfStirType.SEISMIC:
                    CreateTColRnfStirSeismic();
                    break;
                default:
                    CreateTColRnfStirClsd();
                    break;
            }
            CreateStirDist();

            CreateBarsOnStirsTsection();

            if (rcParam.eDowelType != RnfDowelType.NO_DOWELS)
                if (rcParam.bDowelStir)
                {
                    CreateTColRnfDowelStirClsd();
                    CreateDowelStirDist();
                }
        }

        /// <summary>
        /// Same flow as TColRnf for an L section: unlisted types get closed stirrups, and bars are
        /// placed only for closed and seismic types.
        /// </summary>
        private void LColRnf()
        {
            switch (rcParam.eStirType)
            {
                case RnfStirType.CLOSED:
                    CreateLColRnfStirClsd();
                    break;
                case RnfStirType.SEISMIC:
                    CreateLColRnfStirSeismic();
                    break;
                default:
                    CreateLColRnfStirClsd();
                    break;
            }
            CreateStirDist();

            CreateBarsOnStirsLsection();

            if (rcParam.eDowelType != RnfDowelType.NO_DOWELS)
                if (rcParam.bDowelStir)
                {
                    CreateLColRnfDowelStirClsd();
                    CreateDowelStirDist();
                }
        }

        /// <summary>
        /// Distributes longitudinal bars along the circular stirrup
        /// </summary>
        /// <param name="rotate">is the stirrup rotated</param>
        private void CreateBarsOnCircleShape(bool rotate)
        {
            // The start direction is X for a rotated stirrup and Y otherwise, matching the quarter
            // turn in CreateCircleColRnfStir. sideCover is the stirrup cover plus its diameter,
            // the same offset passed to SetBars as side cover.
            double[] barPoints = null;
            double[] hookDirs = null;
            double[] startDir = new double[] { rotate ? 1.0 : 0.0, rotate ? 0.0 : 1.0, 0.0 };
            bool[] isVisible = null;
            double sideCover = rcReinf.Stir[0].dblCover + rcReinf.Stir[0].dblDiam;

            // Stru fills the points, hook directions and visibility flags and returns the bar
            // count. That count bounds every loop in SetBars, so the arrays must hold at least
            // that many entries.
            int barCount = Stru.SetPtDistrOnCircle(ref barPoints, ref hookDirs, rcParam.dblCenter, startDir, rcParam.dblRadius,
                                                   sideCover, rcParam.intNumBar[0], rcSt.Elem[rcParam.intBarMatIdx].dblDiam, true, ref isVisible);

            SetBars(barPoints, hookDirs, barCount, sideCover, isVisible);
        }

        /// <summary>
        /// Distributes longitudinal bars along the stirrups of a polygonal column
        /// </summary>
        private void CreateBarsOnStirs()
        {
            // Closed and seismic types spread bars along the single main stirrup (seismic with an
            // extra true flag). The cut types pass both halves together with the lap edges.
            double[] barPoints = null;
            double[] hookDirs = null;
            int barCount = 0;
            bool[] isVisible = null;
            double barDiam = rcSt.Elem[rcParam.intBarMatIdx].dblDiam;

            switch (rcParam.eStirType)
            {
                case RnfStirType.CLOSED:
                    barCount = Stru.SetPtDistrOnStir(ref barPoints, ref hookDirs, rcReinf.Stir[0], rcParam.intNumBar, rcParam.intNumBundle, barDiam, ref isVisible);
                    break;
                case RnfStirType.SEISMIC:
                    barCount = Stru.SetPtDistrOnStir(ref barPoints, ref hookDirs, rcReinf.Stir[0], rcParam.intNumBar, rcParam.intNumBundle, barDiam, true, ref isVisible);
                    break;
                default:
                    barCount = Stru.SetPtDistrOnStirCut(ref barPoints, ref hookDirs, rcReinf.Stir, rcParam.eStirType, rcParam.intNumBar, rcParam.intNumBundle, rcParam.intStirLapEdge, barDiam);
                    break;
            }

            // The side cover handed on is the first stirrup's cover plus its diameter, whatever
            // the stirrup type.
            SetBars(barPoints, hookDirs, barCount, rcReinf.Stir[0].dblCover + rcReinf.Stir[0].dblDiam, isVisible);
        }

        /// <summary>
        /// Distributes longitudinal bars along the stirrups of a T- column
        /// </summary>
        private void CreateBarsOnStirsTsection()
        {
            // Places the bars of a T section: eight corner bars at stirrup bends, two where the
            // two stirrups cross, then intermediate bars on each face. With s the start point,
            // outline indices go through GetPtIdx with bReversedSect, so they step backward on a
            // reversed outline.
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            int Count = OutlinePoints.Count;
            GALRIVOVector distVec = new GALRIVOVector();
            List<GALRIVOVector> hookDirs = new List<GALRIVOVector>();
            List<GALRIVOPoint> barPts = new List<GALRIVOPoint>();
            int barCount = 0;
            double barDiam = rcSt.Elem[rcParam.intBarMatIdx].dblDiam;
            double stirDiam = rcReinf.Stir[0].dblDiam;
            double stirBend = rcReinf.Stir[0].dblBend;

            if (rcParam.eStirType == RnfStirType.CLOSED || rcParam.eStirType == RnfStirType.SEISMIC)
            {
                // Corner bars use cover plus stirrup diameter as the cover and pass zero as the
                // stirrup diameter, so CalcBallCornerPt seats each bar against the inner face of
                // the stirrup bend.
                double cornerCover = rcParam.dblCoverLateral + stirDiam;

                // Corner bars
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                // Each hook direction is added right after its point, keeping hookDirs
                // index-aligned with barPts. The corners end up as: 0 at s+3, 1 at s+4, 2 at the
                // first stirrup's outline point 3, 3 at its point 4, 4 at s+7, 5 at s, 6 at s+1, 7
                // at s+6. Later counts refer to these positions.
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblOutline, 3)), OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)],
                                            OutlinePoints[iStartSectIdx], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblOutline, 4)), OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 6, Count, bReversedSect)],
                                            OutlinePoints[iStartSectIdx], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], OutlinePoints[iStartSectIdx],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 6, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);

                // Bars in the crossings of both stirrups
                GALRIVOPoint Intersection = CalcBallIntersectPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 1)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 4)),
                                                             new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 2)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 3)),
                                                             stirDiam, stirDiam, barDiam, true, false, ref distVec);
                // Bars 8 and 9 sit where the first stirrup's legs (points 1–4 and 3–2) cross the
                // second stirrup's leg 2–3, offset so they touch both legs.
                barPts.Add(Intersection);
                hookDirs.Add(distVec);
                Intersection = CalcBallIntersectPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 3)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 2)),
                                                   new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 2)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 3)),
                                                   stirDiam, stirDiam, barDiam, true, false, ref distVec);
                barPts.Add(Intersection);
                hookDirs.Add(distVec);

                List<GALRIVOPoint> SegmentPts = null;

                // Bars along the first side
                int numBarsFirst = rcParam.intNumBar[0];
                // Each count includes the two end bars of its run, which are shared with the
                // neighbouring runs, so numBarsFirst = left + middle + right − 2. Four bars leave
                // every run with only its two ends.
                int countMiddle = 0;
                int countLeft = 0;
                int countRight = 0;
                if (numBarsFirst == 4)
                {
                    countMiddle = 2;
                    countLeft = 2;
                    countRight = 2;
                }
                else
                {
                    // The right run count is the share of span 7..9 in span 6..7, times
                    // numBarsFirst. Adding 0.49999 before Round makes it round up, except on
                    // near-exact values. Example with 8 bars: 150 of 600 gives 2, while 160 of 600
                    // gives Round(2.633) = 3.
                    countRight = (int)Math.Round(GetPtsDist(barPts[7], barPts[9]) / GetPtsDist(barPts[6], barPts[7]) * numBarsFirst + 0.49999);
                    if (countRight < 2)
                        countRight = 2;
                    countLeft = (int)Math.Round(GetPtsDist(barPts[6], barPts[8]) / GetPtsDist(barPts[6], barPts[7]) * numBarsFirst + 0.49999);
                    if (countLeft < 2)
                        countLeft = 2;
                    // Example: 8 bars with left 3 and right 3 leaves middle 4.
                    countMiddle = numBarsFirst - countLeft - countRight + 2;
                }

                // A count above 2 adds count−2 interior bars on each of two opposite faces.
                // CalcBallSegmentPts is called without end points because the corner bars already
                // exist.
                if (countMiddle > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)],
                                                    barPts[0], barPts[1], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countMiddle, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    // Every interior bar of a run takes that run's single normal as its hook
                    // direction.
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)],
                                                    barPts[2], barPts[3], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countMiddle, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                if (countLeft > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)],
                                                    barPts[6], barPts[8], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countLeft, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)],
                                                    barPts[3], barPts[5], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countLeft, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                if (countRight > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 6, Count, bReversedSect)],
                                                    barPts[9], barPts[7], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countRight, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)], OutlinePoints[iStartSectIdx],
                                                    barPts[4], barPts[2], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countRight, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                // Bars along the second side
                int numBarsSecond = rcParam.intNumBar[1];
                int countUpper = 0;
                int countLower = 0;
                // The second side splits into an upper and a lower run: numBarsSecond = upper +
                // lower − 1, with bar 8 shared. Three bars leave both runs at their ends.
                if (numBarsSecond == 3)
                {
                    countUpper = 2;
                    countLower = 2;
                }
                else
                {
                    // The upper run takes the share of span 0..8 in span 0..3 times the bar count,
                    // rounded up as above; the lower run gets the rest.
                    countUpper = (int)Math.Round(GetPtsDist(barPts[0], barPts[8]) / GetPtsDist(barPts[0], barPts[3]) * numBarsSecond + 0.49999);
                    if (countUpper < 2)
                        countUpper = 2;
                    countLower = numBarsSecond - countUpper + 1;
                }

                if (countUpper > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)],
                                                    barPts[8], barPts[0], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countUpper, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)],
                                                    barPts[1], barPts[9], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countUpper, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                if (countLower > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 0, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)],
                                                    barPts[5], barPts[6], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countLower, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 6, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 7, Count, bReversedSect)],
                                                    barPts[7], barPts[4], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countLower, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                // Bars are counted only for closed and seismic stirrups. Otherwise the lists stay
                // empty and SetBars makes zero bars.
                barCount = barPts.Count;
            }

            // Visibility is null, so every bar keeps the visibility the bar builder gives it.
            SetBars(GetDoubleArray(barPts), GetDoubleArray(hookDirs), barCount, rcReinf.Stir[0].dblCover + rcReinf.Stir[0].dblDiam, null);
        }

        /// <summary>
        /// Flattens points into x,y,z triples in list order, the layout Util reads.
        /// </summary>
        private double[] GetDoubleArray(List<GALRIVOPoint> _Points)
        {
            double[] Result = new double[_Points.Count * 3];
            for (int i = 0; i < _Points.Count; i++)
            {
                Result[i * 3] = _Points[i].X;
                Result[i * 3 + 1] = _Points[i].Y;
                Result[i * 3 + 2] = _Points[i].Z;
            }
            return Result;
        }

        /// <summary>
        /// Same flattening for vectors, used for the hook directions.
        /// </summary>
        private double[] GetDoubleArray(List<GALRIVOVector> _Vectors)
        {
            double[] Result = new double[_Vectors.Count * 3];
            for (int i = 0; i < _Vectors.Count; i++)
            {
                Result[i * 3] = _Vectors[i].X;
                Result[i * 3 + 1] = _Vectors[i].Y;
                Result[i * 3 + 2] = _Vectors[i].Z;
            }
            return Result;
        }

        /// <summary>
        /// Distributes longitudinal bars along the stirrups of an L- column
        /// </summary>
        private void CreateBarsOnStirsLsection()
        {
            // Places the bars of an L section: seven corner bars, one where the two stirrups
            // cross, then intermediate bars on both legs, indexed as in the T routine.
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            int Count = OutlinePoints.Count;
            GALRIVOVector distVec = new GALRIVOVector();
            List<GALRIVOVector> hookDirs = new List<GALRIVOVector>();
            List<GALRIVOPoint> barPts = new List<GALRIVOPoint>();
            int barCount = 0;
            double barDiam = rcSt.Elem[rcParam.intBarMatIdx].dblDiam;
            double stirDiam = rcReinf.Stir[0].dblDiam;
            double stirBend = rcReinf.Stir[0].dblBend;

            if (rcParam.eStirType == RnfStirType.CLOSED || rcParam.eStirType == RnfStirType.SEISMIC)
            {
                double cornerCover = rcParam.dblCoverLateral + stirDiam;

                // Corner bars
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], OutlinePoints[iStartSectIdx],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                // The corners end up as: 0 at s+1, 1 at s+2, 2 at the first stirrup's outline
                // point 3, 3 at s, 4 at s+5, 5 at the second stirrup's crossing corner, 6 at s+4;
                // bar 7 is the crossing bar.
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblOutline, 3)), OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)],
                                            OutlinePoints[iStartSectIdx], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)],
                                            OutlinePoints[iStartSectIdx], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                // In the point lists given to the stirrup builder, the crossing point of the
                // second stirrup is third for the closed shape and fourth for the seismic one,
                // which has an extra leading point.
                if (rcParam.eStirType == RnfStirType.CLOSED)
                    barPts.Add(CalcBallCornerPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblOutline, 3)), OutlinePoints[iStartSectIdx],
                                                OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                else
                    barPts.Add(CalcBallCornerPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblOutline, 4)), OutlinePoints[iStartSectIdx],
                                                OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);
                barPts.Add(CalcBallCornerPt(OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)],
                                            OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], cornerCover, 0.0, barDiam, stirBend, false, ref distVec));
                hookDirs.Add(distVec);

                // Bar in the crossing of both stirrups
                GALRIVOPoint Intersection = null;
                // For closed stirrups on a reversed outline, CreateLColRnfStirClsd reverses its
                // point lists, so other point numbers pick out the same pair of crossing legs.
                if (rcParam.eStirType == RnfStirType.CLOSED)
                {
                    if (bReversedSect)
                        Intersection = CalcBallIntersectPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 3)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 4)),
                                                           new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 2)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 3)),
                                                           stirDiam, stirDiam, barDiam, false, false, ref distVec);
                    else
                        Intersection = CalcBallIntersectPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 2)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 3)),
                                                           new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 3)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 4)),
                                                           stirDiam, stirDiam, barDiam, false, false, ref distVec);
                }
                else
                {
                    Intersection = CalcBallIntersectPt(new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 2)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[0].dblPoints, 3)),
                                                       new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 4)), new GALRIVOPoint(Util.GetPoint(rcReinf.Stir[1].dblPoints, 5)),
                                                       stirDiam, stirDiam, barDiam, false, false, ref distVec);
                }
                barPts.Add(Intersection);
                hookDirs.Add(distVec);

                List<GALRIVOPoint> SegmentPts = null;

                // Bars along the second side
                int numBarsSecond = rcParam.intNumBar[1];
                // Second leg: the outer run takes the share of span 0..5 in span 0..3, and
                // numBarsSecond = outer + inner − 1. Three bars leave both runs at their ends.
                int countOuter = 0;
                int countInner = 0;
                if (numBarsSecond == 3)
                {
                    countOuter = 2;
                    countInner = 2;
                }
                else
                {
                    countOuter = (int)Math.Round(GetPtsDist(barPts[0], barPts[5]) / GetPtsDist(barPts[0], barPts[3]) * numBarsSecond + 0.49999);
                    // An outer count equal to the whole side would leave the inner run with one
                    // bar; capping it at n−1 keeps two. Example: 5 bars with a share of 0.9 give
                    // Round(4.99999) = 5, capped to 4, so inner is 2.
                    if (countOuter == numBarsSecond)
                        countOuter = numBarsSecond - 1;
                    if (countOuter < 2)
                        countOuter = 2;
                    countInner = numBarsSecond - countOuter + 1;
                }

                if (countOuter > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)],
                                                    barPts[5], barPts[0], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countOuter, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)],
                                                    barPts[1], barPts[7], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countOuter, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                if (countInner > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)],
                                                    barPts[3], barPts[5], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countInner, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)],
                                                    barPts[6], barPts[4], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countInner, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                // Bars along the first side
                int numBarsFirst = rcParam.intNumBar[0];
                // First leg uses the same rule, with the share of span 6..7 in span 6..5.
                int countFirstOuter = 0;
                int countFirstInner = 0;
                if (numBarsFirst == 3)
                {
                    countFirstOuter = 2;
                    countFirstInner = 2;
                }
                else
                {
                    countFirstOuter = (int)Math.Round(GetPtsDist(barPts[6], barPts[7]) / GetPtsDist(barPts[6], barPts[5]) * numBarsFirst + 0.49999);
                    // Same cap as on the second leg, so countFirstInner never drops below 2.
                    if (countFirstOuter == numBarsFirst)
                        countFirstOuter = numBarsFirst - 1;
                    if (countFirstOuter < 2)
                        countFirstOuter = 2;
                    countFirstInner = numBarsFirst - countFirstOuter + 1;
                }

                if (countFirstOuter > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 3, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 4, Count, bReversedSect)],
                                                    barPts[7], barPts[6], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countFirstOuter, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], OutlinePoints[iStartSectIdx],
                                                    barPts[4], barPts[2], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countFirstOuter, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                if (countFirstInner > 2)
                {
                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 1, Count, bReversedSect)], OutlinePoints[GetPtIdx(iStartSectIdx, 2, Count, bReversedSect)],
                                                    barPts[0], barPts[1], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countFirstInner, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);

                    SegmentPts = CalcBallSegmentPts(OutlinePoints[GetPtIdx(iStartSectIdx, 5, Count, bReversedSect)], OutlinePoints[iStartSectIdx],
                                                    barPts[2], barPts[3], rcParam.dblCoverLateral, stirDiam, barDiam, stirBend, countFirstInner, bReversedSect, true, ref distVec);
                    barPts.AddRange(SegmentPts);
                    foreach (GALRIVOPoint pt in SegmentPts)
                        hookDirs.Add(distVec);
                }

                // The count includes the corner and crossing bars plus all interior bars added
                // above.
                barCount = barPts.Count;
            }

            SetBars(GetDoubleArray(barPts), GetDoubleArray(hookDirs), barCount, rcReinf.Stir[0].dblCover + rcReinf.Stir[0].dblDiam, null);
        }

        /// <summary>
        /// Turns plan points into vertical bars and, for additional dowels, into separate dowel
        /// bars. All heights are measured from the Z of the outline's first point.
        /// </summary>
        private void SetBars(double[] _dPoint, double[] _dHookDir, int _nBars, double _sideCover, bool[] isVisible)
        {
            bool bDowel = false;

            double dblStartHook = Util.GetZ(rcParam.dblOutline, 1);
            // Default bar runs from that base to the column height less the top cover.
            double dblEndHook = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH - rcParam.dblCoverTop;
            double dblDowStartHook = 0.0;
            double dblDowEndHook = 0.0;
            double dblDowBendIn = 0.0;
            double dblDowBendOut = 0.0;
            double[] dblBarHookStartDir;
            double[] Dpoint = new double[6];
            double dblBottomCover = 0.0;
            double dblTopCover = rcParam.dblCoverTop;

            switch (rcParam.eDowelType)
            {
                // Simple dowels: the bars themselves go on dowel length above the column, with no
                // top cover.
                case RnfDowelType.SIMPLE:
                    dblEndHook = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH + rcParam.dblDowelLen;
                    dblTopCover = 0.0;
                    break;
                // Additional dowels: separate bars centred on the column top, from colH−dowelLen
                // to colH+dowelLen. With base 0, colH 3000 and dowelLen 600 they run from 2400 to
                // 3600.
                case RnfDowelType.ADDITIONAL:
                    bDowel = true;
                    dblDowStartHook = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH - rcParam.dblDowelLen;
                    dblDowEndHook = dblDowStartHook + 2 * rcParam.dblDowelLen;
                    break;
                // Bent dowels: bars get four points, hence the 12-value Dpoint. They go up to
                // colH−L2, crank to the offset position at colH−L1, then go up to colH+dowelLen
                // with no top cover.
                case RnfDowelType.BENT:
                    Dpoint = new double[12];
                    dblDowBendIn = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH - rcParam.dblDowelLenL1;
                    dblDowBendOut = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH - rcParam.dblDowelLenL2;
                    dblEndHook = Util.GetZ(rcParam.dblOutline, 1) + rcParam.dblColH + rcParam.dblDowelLen;
                    dblTopCover = 0.0;
                    break;
            }

            rcReinf.intBarNum = _nBars;
            rcReinf.Bar = new RnfBar[rcReinf.intBarNum];

            // A dowel array exists only for additional dowels, with one dowel per bar at the same
            // index.
            rcReinf.intDowelNum = bDowel ? _nBars : 0;
            rcReinf.Dowel = bDowel ? new RnfBar[rcReinf.intDowelNum] : null;

            for (int i = 0; i < _nBars; i++)
            {
                // Point 1 is the bar's plan point at the base height; point 2, set below, shares
                // its plan position.
                Util.SetPnt(Dpoint, 1, Util.GetX(_dPoint, i + 1), Util.GetY(_dPoint, i + 1), dblStartHook);
                GALRIVOVector vn = new GALRIVOVector(Util.GetPoint(_dHookDir, i + 1));
                GALRIVOVector vn2 = new GALRIVOVector(Util.GetPoint(_dHookDir, i + 1));
                int iCount = 2;
                if (rcParam.eDowelType == RnfDowelType.BENT)
                {
                    Util.SetPnt(Dpoint, 2, Util.GetX(_dPoint, i + 1), Util.GetY(_dPoint, i + 1), dblDowBendOut);
                    GALRIVOVector vn3 = vn.Unitary;
                    // The crank offset follows the hook direction. For circles and axis-aligned
                    // directions it is L3 long; otherwise it is √2·L3, so a 45° direction moves L3
                    // in both X and Y: (0.707,0.707)·1.414·L3 ≈ (L3, L3).
                    if (rcParam.eColBaseShape == REXSectionType.EST_CIRCLE ||
                        Math.Abs(Math.Abs(vn3.X) - 1.0) < 0.001 ||
                        Math.Abs(Math.Abs(vn3.Y) - 1.0) < 0.001)
                        vn3 *= rcParam.dblDowelLenL3;
                    else
                        vn3 *= Math.Sqrt(2 * Math.Pow(rcParam.dblDowelLenL3, 2));

                    GALRIVOPoint ptBend = new GALRIVOPoint(Util.GetX(_dPoint, i + 1), Util.GetY(_dPoint, i + 1), dblDowBendIn);
                    ptBend += vn3;
                    Util.SetPnt(Dpoint, 3, ptBend.X, ptBend.Y, ptBend.Z);
                    // Point 4 keeps the cranked plan position and rises to the dowel top.
                    Util.SetPnt(Dpoint, 4, Util.GetX(Dpoint, 3), Util.GetY(Dpoint, 3), dblEndHook);
                    iCount = 4;
                }
                else
                {
                    Util.SetPnt(Dpoint, 2, Util.GetX(_dPoint, i + 1), Util.GetY(_dPoint, i + 1), dblEndHook);
                }

                // End covers: zero at the bottom and the top cover set by the dowel type.
                RnfCover[] Cover = new RnfCover[2];
                Cover[0] = new RnfCover(dblBottomCover, ERnfCoverState.PLUS);
                Cover[1] = new RnfCover(dblTopCover, ERnfCoverState.PLUS);

                // One side cover per segment: one for a straight bar, three for a bent one.
                RnfCover[] SideCover = new RnfCover[iCount - 1];
                for (int k = 0; k < SideCover.Length; k++)
                    SideCover[k] = new RnfCover(_sideCover, ERnfCoverState.PLUS);

                rnfBar = new AREXRnfBar(
                    Dpoint,
                    vn2.ToArray(),
                    vn.ToArray(),
                    vn.ToArray(),
                    iCount,
                    rcSt.Elem[rcParam.intBarMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intBarMatIdx].intHookEnd,
                    rcSt.Elem[rcParam.intBarMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intBarMatIdx].strSteel,
                    rcSt.Elem[rcParam.intBarMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam,
                    rcParam.intBarMatIdx,
                    rcSt.Elem[rcParam.intBarMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intBarMatIdx].dblHookEndLen,
                    Cover,
                    SideCover
                );

                // Visibility flags, when given, are indexed like the points and copied onto bar
                // and dowel alike.
                rcReinf.Bar[i] = rnfBar.GetBar();

                // Setting visibility of rebars
                if (isVisible != null)
                    rcReinf.Bar[i].Visible = isVisible[i];

                if (bDowel)
                {
                    // The dowel stands beside its bar, shifted along the hook direction by half
                    // the bar plus half the dowel diameter so the two touch. Bar 16 with dowel 12
                    // gives a shift of 14.
                    dblBarHookStartDir = Geom.VecAdd(Util.GetPoint(Dpoint, 1), Geom.VecMultiply(vn.ToArray(), 0.5 * (rcSt.Elem[rcParam.intBarMatIdx].dblDiam + rcSt.Elem[rcParam.intDowelMatIdx].dblDiam)));
                    Util.SetPnt(Dpoint, 1, Util.GetX(dblBarHookStartDir, 1), Util.GetY(dblBarHookStartDir, 1), dblDowStartHook);
                    Util.SetPnt(Dpoint, 2, Util.GetX(dblBarHookStartDir, 1), Util.GetY(dblBarHookStartDir, 1), dblDowEndHook);

                    Cover[0] = new RnfCover(0, ERnfCoverState.PLUS);
                    Cover[1] = new RnfCover(0, ERnfCoverState.PLUS);

                    // Its side cover grows by one bar diameter; both end covers are zero. The
                    // dowel always has two points.
                    double DowelSideCover = _sideCover + rcSt.Elem[rcParam.intBarMatIdx].dblDiam;
                    SideCover = new RnfCover[2];
                    for (int k = 0; k < SideCover.Length; k++)
                        SideCover[k] = new RnfCover(DowelSideCover, ERnfCoverState.PLUS);

                    rnfBar = new AREXRnfBar(
                        Dpoint,
                        vn2.ToArray(),
                        vn.ToArray(),
                        vn.ToArray(),
                        2,
                        rcSt.Elem[rcParam.intDowelMatIdx].intHookStart,
                        rcSt.Elem[rcParam.intDowelMatIdx].intHookEnd,
                        rcSt.Elem[rcParam.intDowelMatIdx].dblDiam,
                        rcSt.Elem[rcParam.intDowelMatIdx].strSteel,
                        rcSt.Elem[rcParam.intDowelMatIdx].dblBendDiam,
                        rcSt.Elem[rcParam.intDowelMatIdx].dblHookBendDiam,
                        rcParam.intDowelMatIdx,
                        rcSt.Elem[rcParam.intDowelMatIdx].dblHookStartLen,
                        rcSt.Elem[rcParam.intDowelMatIdx].dblHookEndLen,
                        Cover,
                        SideCover
                    );

                    rcReinf.Dowel[i] = rnfBar.GetBar();

                    // Setting visibility of dowels
                    if (isVisible != null)
                        rcReinf.Dowel[i].Visible = isVisible[i];
                }
            }
        }

        /// <summary>
        /// Finds the largest side count from 36 down to 6 for which the stirrup bend radius is
        /// below 0.8 of R·sin(π/n), half a side of the regular polygon inscribed in the column
        /// circle. Example: R 200 and bend diameter 32 give 31. When no count qualifies, the loop
        /// ends at 5.
        /// </summary>
        private int noSides()
        {
            int noSides = 0;
            double CoverY;
            double Alfa;
            double BarDiamHmatI;

            BarDiamHmatI = rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam / 2.0;

            for (noSides = 36; noSides >= 6; noSides--)
            {
                Alfa = 2 * Math.PI / noSides / 2.0;
                CoverY = Math.Sin(Alfa) * rcParam.dblRadius;

                if (BarDiamHmatI < CoverY * 0.8) break;
            }

            return noSides;
        }

        /// <summary>
        /// Returns dAlfa or, when larger, 2.6 times atan(r/√(R²−r²)), where r is the stirrup bend
        /// radius and R the column radius. Example: R 200 and r 16 give about 0.208, so 0.1 becomes
        /// 0.208. When r equals R the height is zero and dAlfa is returned.
        /// </summary>
        private double AddAngle(double dAlfa)
        {
            double Radius1, Height, BarDiam, ddAlfa;
            BarDiam = rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam / 2.0;
            Radius1 = rcParam.dblRadius;
            Height = Math.Sqrt(Radius1 * Radius1 - BarDiam * BarDiam);
            ddAlfa = 0.0;
            if (Height != 0.0)
            {
                ddAlfa = Math.Atan(BarDiam / Height);
            }

            if (ddAlfa * 2.6 > dAlfa)
            {
                return ddAlfa * 2.6;
            }
            else
            {
                return dAlfa;
            }
        }


        /// <summary>
        /// Approximates the circular stirrup by an open polyline of 43 points on the column radius,
        /// turning clockwise from the start angle.
        /// </summary>
        private void CreateCircleColRnfStir(bool rotateStirrup)
        {
            rcReinf.intStirNum = 1;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            int iNum = 43; // Num of stirrups polygon points
            double dblAdElevation = 0.3141592653589793;
            // The step spreads a full turn plus twice the fixed start offset over 42 intervals.
            // The polyline therefore goes past its start, and its two ends overlap by that extra
            // angle.
            double dblSideLenth = (2 * Math.PI + (2 * dblAdElevation)) / (iNum - 1);
            double H = 0.0;

            double R = rcParam.dblRadius;
            double[] newPoint = new double[3 * iNum];
            // An unrotated stirrup adds a quarter turn to the start angle; CreateBarsOnCircleShape
            // chooses its start direction the same way.
            double dAlfa = dblAdElevation + (rotateStirrup ? 0.0 : (Math.PI / 2.0));

            for (int i = 0; i < iNum; i++)
            {
                Util.SetPnt(newPoint, i + 1, Util.GetX(rcParam.dblCenter, 1) + R * Math.Cos(dAlfa), Util.GetY(rcParam.dblCenter, 1) + R * Math.Sin(dAlfa), Util.GetZ(rcParam.dblCenter, 1) + H);
                dAlfa = dAlfa - dblSideLenth;
            }

            double[] P2, P3, tmpVec;
            double x1;

            // The first point is pushed back along the direction from point 2 to point 1 by the
            // lateral cover, lengthening that end.
            P2 = Util.GetPoint(newPoint, 1);
            P3 = Util.GetPoint(newPoint, 2);
            tmpVec = REXGeometry.GetUnitVector(REXGeometry.Subtract(P2, P3));
            x1 = rcParam.dblCoverLateral;
            tmpVec = REXGeometry.Multiply(tmpVec, x1);
            P2 = REXGeometry.Add(P2, tmpVec);
            Util.SetPnt(newPoint, 1, P2[0], P2[1], P2[2]);

            // The last point is pushed forward along the final segment by the same cover.
            P2 = Util.GetPoint(newPoint, iNum - 1);
            P3 = Util.GetPoint(newPoint, iNum);
            tmpVec = REXGeometry.GetUnitVector(REXGeometry.Subtract(P3, P2));
            tmpVec = REXGeometry.Multiply(tmpVec, x1);
            P3 = REXGeometry.Add(P3, tmpVec);
            Util.SetPnt(newPoint, iNum, P3[0], P3[1], P3[2]);

            // REXGeometry.EpsilonLength is static and shared, so it is tightened to 0.0001 only
            // while the builder runs and then restored.
            double oldLenTol = REXGeometry.EpsilonLength;
            REXGeometry.EpsilonLength = 0.0001;

            rnfStir = new AREXRnfStirrup(
                    newPoint,
                    iNum,
                    false,
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );

            rcReinf.Stir[0] = rnfStir.GetStirrup();
            // The normal is set to +Z after the builder has made the stirrup.
            rcReinf.Stir[0].dblNormal = new double[] { 0.0, 0.0, 1.0 };

            REXGeometry.EpsilonLength = oldLenTol;
        }

        /// <summary>
        /// A closed stirrup through all outline points in their order, one main stirrup in total.
        /// </summary>
        private void CreatePolyColRnfStirClsd()
        {
            double[] STIRcontour = new double[rcParam.dblOutline.Length];
            rcReinf.intStirNum = 1;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            for (int i = 0; i < rcParam.dblOutline.Length / 3; i++)
            {
                Util.SetPnt(STIRcontour, i + 1, Util.GetX(rcParam.dblOutline, i + 1), Util.GetY(rcParam.dblOutline, i + 1), Util.GetZ(rcParam.dblOutline, i + 1));
            }

            rnfStir = new AREXRnfStirrup(
                    STIRcontour,
                    rcParam.dblOutline.Length / 3,
                    true,
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );

            rcReinf.Stir[0] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Open stirrup of N+2 points. It starts at the first point of the lap edge, runs around
        /// the outline and ends on the lap edge again, so that edge is covered twice.
        /// </summary>
        private void CreatePolyColRnfStirSeismic()
        {
            double[] STIRcontour = new double[rcParam.dblOutline.Length + 6];
            rcReinf.intStirNum = 1;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];
            int pointIterator = 1;
            int outlinePtsCount = rcParam.dblOutline.Length / 3;
            int iElements = 0;
            bool bOddElementIndex = false;

            // Example with N 4 and lap edge 2: points 2,3,4 here, then 1,2,3 below, six in all.
            for (int i = rcParam.intStirLapEdge[0] - 1; i < outlinePtsCount; i++)
            {
                Util.SetPnt(STIRcontour, pointIterator++, Util.GetX(rcParam.dblOutline, i + 1), Util.GetY(rcParam.dblOutline, i + 1), Util.GetZ(rcParam.dblOutline, i + 1));
            }

            iElements = 0;
            // When the lap edge is the last one, the wrap takes all N points and then point 1
            // again: N 4 with lap 4 gives 4,1,2,3,4,1.
            if (rcParam.intStirLapEdge[0] + 1 > outlinePtsCount)
            {
                iElements = outlinePtsCount;
                bOddElementIndex = true;
            }
            else
            {
                iElements = rcParam.intStirLapEdge[0] + 1;
                bOddElementIndex = false;
            }

            for (int i = 0; i < iElements; i++)
            {
                Util.SetPnt(STIRcontour, pointIterator++, Util.GetX(rcParam.dblOutline, i + 1), Util.GetY(rcParam.dblOutline, i + 1), Util.GetZ(rcParam.dblOutline, i + 1));
            }

            if (bOddElementIndex)
            {
                for (int i = 0; i < (rcParam.intStirLapEdge[0] + 1) - iElements; i++)
                {
                    Util.SetPnt(STIRcontour, pointIterator++, Util.GetX(rcParam.dblOutline, i + 1), Util.GetY(rcParam.dblOutline, i + 1), Util.GetZ(rcParam.dblOutline, i + 1));
                }
            }

            // The point count passed is N+2, matching the two overlap points added to the contour.
            rnfStir = new AREXRnfStirrup(
                    STIRcontour,
                    rcParam.dblOutline.Length / 3 + 2,
                    false,
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );

            rcReinf.Stir[0] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Moves each outline point by Diff in X and Y towards the reference point. The reference
        /// used here is the centre of the bounding box.
        /// </summary>
        private double[] GetBendDowelOutline(double Diff)
        {
            // Takes the bounding box centre as the reference point, reading box entries 0,1 and
            // 3,4 as the X,Y of opposite corners. The local copy only feeds the box.
            double[] Result = new double[rcParam.dblOutline.Length];
            rcParam.dblOutline.CopyTo(Result, 0);
            double[] _boundBox = REXGeometry.GetBoundaryBox(Result);
            double[] InternalPnt = new double[3];
            InternalPnt[0] = (_boundBox[3] + _boundBox[0]) / 2.0;
            InternalPnt[1] = (_boundBox[4] + _boundBox[1]) / 2.0;
            InternalPnt[2] = _boundBox[2];

            return GetBendDowelOutline(Diff, InternalPnt);
        }

        /// <summary>
        /// Moves each outline point Diff toward the reference point in X and in Y separately.
        /// Example with reference (200,300) and Diff 20: (0,0) goes to (20,20) and (400,600) to
        /// (380,580). A coordinate equal to the reference's moves down.
        /// </summary>
        private double[] GetBendDowelOutline(double Diff, double[] InternalPnt)
        {
            double[] Result = new double[rcParam.dblOutline.Length];
            rcParam.dblOutline.CopyTo(Result, 0);
            for (int i = 0; i < Result.Length / 3; i++)
            {
                double[] _pnt = new double[3];
                _pnt = Util.GetPoint(Result, i + 1);
                if (_pnt[0] < InternalPnt[0]) _pnt[0] += Diff;
                else _pnt[0] -= Diff;

                if (_pnt[1] < InternalPnt[1]) _pnt[1] += Diff;
                else _pnt[1] -= Diff;
                Util.SetPnt(Result, i + 1, _pnt[0], _pnt[1], _pnt[2]);
            }
            return Result;
        }

        /// <summary>
        /// Closed dowel stirrup on an outline pulled in by L3 for bent dowels, matching the crank
        /// offset. For additional dowels it is pulled in by a bar diameter over √2 per axis, which
        /// is one bar diameter along a 45° corner diagonal. Otherwise the outline is used as it is.
        /// </summary>
        private void CreatePolyColRnfDowelStirClsd()
        {
            double[] DOWELSTIRcontour = new double[rcParam.dblOutline.Length];
            rcReinf.intDowelStirNum = 1;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];
            double[] DowelStirOutline = new double[rcParam.dblOutline.Length];
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                DowelStirOutline = GetBendDowelOutline(rcParam.dblDowelLenL3);
            }
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                DowelStirOutline = GetBendDowelOutline(rcSt.Elem[rcParam.intBarMatIdx].dblDiam / Math.Sqrt(2));
            }
            else
            {
                rcParam.dblOutline.CopyTo(DowelStirOutline, 0);
            }

            for (int i = 0; i < DowelStirOutline.Length / 3; i++)
            {
                Util.SetPnt(DOWELSTIRcontour, i + 1, Util.GetX(DowelStirOutline, i + 1), Util.GetY(DowelStirOutline, i + 1), Util.GetZ(DowelStirOutline, i + 1));
            }
            rnfStir = new AREXRnfStirrup(
                DOWELSTIRcontour,
                DowelStirOutline.Length / 3,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.DowelStir[0] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Seismic dowel stirrup, built like CreatePolyColRnfStirSeismic on the pulled-in outline
        /// using intDowelStirLapEdge. It has no separate case for a lap on the last edge.
        /// </summary>
        private void CreatePolyColRnfDowelStirSeismic()
        {
            double[] DOWELSTIRcontour = new double[rcParam.dblOutline.Length + 6];
            rcReinf.intDowelStirNum = 1;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];
            double[] DowelStirOutline = new double[rcParam.dblOutline.Length];
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                DowelStirOutline = GetBendDowelOutline(rcParam.dblDowelLenL3);
            }
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                DowelStirOutline = GetBendDowelOutline(rcSt.Elem[rcParam.intBarMatIdx].dblDiam / Math.Sqrt(2));
            }
            else
            {
                rcParam.dblOutline.CopyTo(DowelStirOutline, 0);
            }

            int pointIterator = 1;

            for (int i = rcParam.intDowelStirLapEdge[0] - 1; i < DowelStirOutline.Length / 3; i++)
            {
                Util.SetPnt(DOWELSTIRcontour, pointIterator++, Util.GetX(DowelStirOutline, i + 1), Util.GetY(DowelStirOutline, i + 1), Util.GetZ(DowelStirOutline, i + 1));
            }

            for (int i = 0; i < rcParam.intDowelStirLapEdge[0] + 1; i++)
            {
                Util.SetPnt(DOWELSTIRcontour, pointIterator++, Util.GetX(DowelStirOutline, i + 1), Util.GetY(DowelStirOutline, i + 1), Util.GetZ(DowelStirOutline, i + 1));
            }

            rnfStir = new AREXRnfStirrup(
                DOWELSTIRcontour,
                DowelStirOutline.Length / 3 + 2,
                false,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.DowelStir[0] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Builds two cut dowel stirrups (U or four-leg) on the pulled-in outline. Invalid lap
        /// edges (not exactly two, or fewer than two apart) return with two empty DowelStir slots.
        /// </summary>
        private void CreatePolyColRnfDowelStirCut()
        {
            double[][] dMainBodyMid = new double[2][];
            double[][] dMainBodyVec = new double[2][];
            double[][] dDowelStirNormVec = new double[2][];
            double[] Stir = null; // temporary stirrup container
            double[] vec;
            double hookOff, angle, ex;
            int j, side;
            int iNum = rcParam.dblOutline.Length / 3;
            int[][] idx = new int[2][];
            int[][] idxMove = new int[2][];

            rcReinf.intDowelStirNum = 2;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];

            // Checking input data
            if (rcParam.intDowelStirLapEdge.Length != 2)
                return;

            if (Math.Abs(rcParam.intDowelStirLapEdge[0] - rcParam.intDowelStirLapEdge[1]) < 2)
                return;


            // The lap edges are sorted ascending in rcParam itself.
            if (rcParam.intDowelStirLapEdge[1] < rcParam.intDowelStirLapEdge[0])
                Util.ReverseArray(ref rcParam.intDowelStirLapEdge);

            double[] DowelStirOutline = new double[rcParam.dblOutline.Length];
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                DowelStirOutline = GetBendDowelOutline(rcParam.dblDowelLenL3);
            }
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                DowelStirOutline = GetBendDowelOutline(rcSt.Elem[rcParam.intBarMatIdx].dblDiam / Math.Sqrt(2));
            }
            else
            {
                rcParam.dblOutline.CopyTo(DowelStirOutline, 0);
            }
            // SetPolyColRnfStirCutParams supplies each half's point numbers, the lap edge
            // midpoints and directions, the shift vectors and the numbers of the points to move.
            SetPolyColRnfStirCutParams(DowelStirOutline, rcParam.intDowelStirLapEdge, rcParam.eDowelStirType, ref dMainBodyMid, ref dMainBodyVec, ref dDowelStirNormVec, ref idx, ref idxMove, iNum);

            // With four bars on the first side, the lap splice is overwritten by a value built
            // from bars 1 and 2. It is the gap between them in the X value of their last point,
            // plus one stirrup diameter, 1.3 bar diameters and a fixed fraction of the stirrup
            // bend diameter.
            if (rcParam.intNumBar[0] == 4)
            {
                if (this.rcReinf.Bar != null
                    && this.rcReinf.Bar.GetLength(0) > 2)
                {
                    int coordnateIdx = rcReinf.Bar[1].dblPoints.GetLength(0) - 3;
                    if (coordnateIdx > 0)
                    {
                        rcParam.dblDowelStirLapSplice = Math.Abs(rcReinf.Bar[1].dblPoints[coordnateIdx] - rcReinf.Bar[2].dblPoints[coordnateIdx]) + rcSt.Elem[rcParam.intStirMatIdx].dblDiam + 1.3 * rcSt.Elem[rcParam.intBarMatIdx].dblDiam + 0.14644661 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam;
                    }
                }
            }
            // ex is how far each cut end lies from the middle of its lap edge, measured along the
            // shift vector: half the lap, half a stirrup diameter and the cover.
            ex = 0.5 * rcParam.dblDowelStirLapSplice + 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam + rcParam.dblCoverLateral;
            for (side = 0; side < 2; side++)
            {
                hookOff = 0.0;
                Stir = new double[3 * idx[side].Length];
                for (j = 0; j < idx[side].Length; j++)
                {
                    Util.SetPnt(Stir, j + 1, Util.GetX(DowelStirOutline, idx[side][j]), Util.GetY(DowelStirOutline, idx[side][j]), hookOff);
                }

                for (j = 0; j < 2; j++)
                {
                    // Moving along the edge by ex/cos(angle) gives a shift of ex along the shift
                    // vector: at 0° it moves ex, at 60° it moves 2·ex along the edge.
                    // Near-perpendicular cases (|cos| ≤ 0.01) keep the point where it is.
                    angle = Geom.GetAngleByVectors(dDowelStirNormVec[side], dMainBodyVec[j]);
                    if (Math.Abs(Math.Cos(angle)) > 0.01)
                    {
                        vec = Geom.VecAdd(dMainBodyMid[j], Geom.VecMultiply(Geom.VecUnit(dMainBodyVec[j]), ex / Math.Cos(angle)));
                        Util.SetPnt(Stir, idxMove[side][j], Util.GetX(vec, 1), Util.GetY(vec, 1), hookOff);
                    }
                }

                // ISO modification about detailed stirrup's hooks configuration
                bool IsExceptionCutStirrup;
                // A U dowel stirrup under a different main stirrup type gets no hooks: its hook
                // flags and hook lengths are passed as zero.
                if (rcParam.eDowelStirType != rcParam.eStirType &&
                    rcParam.eDowelStirType == RnfStirType.U_LETTER)
                    IsExceptionCutStirrup = true;
                else
                    IsExceptionCutStirrup = false;

                rnfStir = new AREXRnfStirrup(
                    Stir,
                    Stir.Length / 3,
                    (rcParam.eDowelStirType == RnfStirType.FOUR_LEG),
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    IsExceptionCutStirrup ? 0 : rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    IsExceptionCutStirrup ? 0 : rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    IsExceptionCutStirrup ? 0 : rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    IsExceptionCutStirrup ? 0 : rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );
                rcReinf.DowelStir[side] = rnfStir.GetStirrup();
            }
        }

        /// <summary>
        /// Same construction as CreateCircleColRnfStir, on a radius reduced by L3 for bent dowels
        /// or by one bar diameter for additional dowels.
        /// </summary>
        private void CreateCircleColRnfDowelStir(bool rotateStirrup)
        {
            rcReinf.intDowelStirNum = 1;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];

            int iNum = 43; // Num of stirrups polygon points
            double dblAdElevation = 0.3141592653589793;
            double dblSideLenth = (2 * Math.PI + (2 * dblAdElevation)) / (iNum - 1);
            double H = 0.0;

            double R = rcParam.dblRadius;

            if (rcParam.eDowelType == RnfDowelType.BENT) R -= rcParam.dblDowelLenL3;
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
                R -= rcSt.Elem[rcParam.intBarMatIdx].dblDiam;

            double[] newPoint = new double[3 * iNum];
            double dAlfa = dblAdElevation + (rotateStirrup ? 0.0 : (Math.PI / 2.0));

            for (int i = 0; i < iNum; i++)
            {
                Util.SetPnt(newPoint, i + 1, Util.GetX(rcParam.dblCenter, 1) + R * Math.Cos(dAlfa), Util.GetY(rcParam.dblCenter, 1) + R * Math.Sin(dAlfa), Util.GetZ(rcParam.dblCenter, 1) + H);
                dAlfa = dAlfa - dblSideLenth;
            }

            double[] P2, P3, tmpVec;
            double x1;

            P2 = Util.GetPoint(newPoint, 1);
            P3 = Util.GetPoint(newPoint, 2);
            tmpVec = REXGeometry.GetUnitVector(REXGeometry.Subtract(P2, P3));
            x1 = rcParam.dblCoverLateral;
            tmpVec = REXGeometry.Multiply(tmpVec, x1);
            P2 = REXGeometry.Add(P2, tmpVec);
            Util.SetPnt(newPoint, 1, P2[0], P2[1], P2[2]);

            P2 = Util.GetPoint(newPoint, iNum - 1);
            P3 = Util.GetPoint(newPoint, iNum);
            tmpVec = REXGeometry.GetUnitVector(REXGeometry.Subtract(P3, P2));
            tmpVec = REXGeometry.Multiply(tmpVec, x1);
            P3 = REXGeometry.Add(P3, tmpVec);
            Util.SetPnt(newPoint, iNum, P3[0], P3[1], P3[2]);

            double oldLenTol = REXGeometry.EpsilonLength;
            REXGeometry.EpsilonLength = 0.0001;

            rnfStir = new AREXRnfStirrup(
                    newPoint,
                    iNum,
                    false,
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );

            rcReinf.DowelStir[0] = rnfStir.GetStirrup();
            rcReinf.DowelStir[0].dblNormal = new double[] { 0.0, 0.0, 1.0 };

            REXGeometry.EpsilonLength = oldLenTol;
        }

        /// <summary>
        /// Two closed four-corner dowel stirrups for an L section, built like CreateLColRnfStirClsd
        /// on an outline pulled in toward the midpoint of s and s+3. Each point list repeats its
        /// first point at the end, hence five points for a count of 4.
        /// </summary>
        private void CreateLColRnfDowelStirClsd()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray DowelStirArray = new GALRIVOPointArray();
            rcReinf.intDowelStirNum = 2;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];

            double[] PointCenterMainBodyInS = new double[3];
            double[] PointL = new double[3];
            double[] PointR = new double[3];
            // Util uses 1-based point numbers while the point array is 0-based, hence the +1 on
            // the start index and on GetPtIdx results.
            PointL = Util.GetPoint(rcParam.dblOutline, iStartSectIdx + 1);
            PointR = Util.GetPoint(rcParam.dblOutline, GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect) + 1);
            PointCenterMainBodyInS[0] = (PointL[0] + PointR[0]) / 2.0;
            PointCenterMainBodyInS[1] = (PointL[1] + PointR[1]) / 2.0;
            PointCenterMainBodyInS[2] = (PointL[2] + PointR[2]) / 2.0;

            double[] Outline = new double[rcParam.dblOutline.Length];
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                Outline = GetBendDowelOutline(rcParam.dblDowelLenL3, PointCenterMainBodyInS);
            }
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                Outline = GetBendDowelOutline(rcSt.Elem[rcParam.intBarMatIdx].dblDiam / Math.Sqrt(2), PointCenterMainBodyInS);
            }
            else
            {
                rcParam.dblOutline.CopyTo(Outline, 0);
            }

            GALRIVOPointArray ModifiedOutlinePoints = new GALRIVOPointArray(Outline);

            int Index = GetPtIdx(iStartSectIdx, 1, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 2, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);

            // Records s+3 as the internal corner; GetColReinf copies it back to the caller.
            rcParam.InternalCorner1Idx = GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect);

            GALRIVOVector[] SegArray = new GALRIVOVector[4];

            SegArray[0] = new GALRIVOVector(ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 2, ModifiedOutlinePoints.Count, bReversedSect)],
                                       ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(ModifiedOutlinePoints[iStartSectIdx], ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 5, ModifiedOutlinePoints.Count, bReversedSect)]);

            // The first stirrup's third corner is where the edge s+2→s+3 meets the edge s→s+5, as
            // the geometry library's Intersection computes it.
            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            DowelStirArray.Add(Intersection);
            DowelStirArray.Add(ModifiedOutlinePoints[iStartSectIdx]);

            Index = GetPtIdx(iStartSectIdx, 1, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(DowelStirArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.DowelStir[0] = rnfStir.GetStirrup();

            DowelStirArray = new GALRIVOPointArray();

            Index = GetPtIdx(iStartSectIdx, 5, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            DowelStirArray.Add(ModifiedOutlinePoints[iStartSectIdx]);

            SegArray[2] = new GALRIVOVector(ModifiedOutlinePoints[iStartSectIdx],
                                                    ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 1, ModifiedOutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 4, ModifiedOutlinePoints.Count, bReversedSect)],
                                       ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect)]);

            // The second stirrup's third corner is where the edge s→s+1 meets the edge s+4→s+3.
            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            DowelStirArray.Add(Intersection);

            Index = GetPtIdx(iStartSectIdx, 4, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 5, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(DowelStirArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.DowelStir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Two closed dowel stirrups for a T section, built like CreateTColRnfStirClsd on a
        /// pulled-in outline. The reference point averages the midpoints of s+2..s+5 and s..s+7.
        /// </summary>
        private void CreateTColRnfDowelStirClsd()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray DowelStirArray = new GALRIVOPointArray();
            GALRIVOVector[] SegArray = new GALRIVOVector[4];
            rcReinf.intDowelStirNum = 2;
            rcReinf.DowelStir = new RnfStirrup[rcReinf.intDowelStirNum];

            double[] PointCenterMainBodyInS = { 0, 0, 0 };
            double[] PointCenterSideBodyInS = { 0, 0, 0 };

            double[] PointMainLL = new double[3];
            double[] PointMainRR = new double[3];
            double[] PointSideLU = new double[3];
            double[] PointSideRD = new double[3];

            PointMainLL = Util.GetPoint(rcParam.dblOutline, iStartSectIdx + 1);
            PointMainRR = Util.GetPoint(rcParam.dblOutline, GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect) + 1);
            PointSideLU = Util.GetPoint(rcParam.dblOutline, GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect) + 1);
            PointSideRD = Util.GetPoint(rcParam.dblOutline, GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect) + 1);

            PointCenterMainBodyInS[0] = (PointSideLU[0] + PointSideRD[0]) / 2.0;
            PointCenterMainBodyInS[1] = (PointSideLU[1] + PointSideRD[1]) / 2.0;
            PointCenterMainBodyInS[2] = (PointSideLU[2] + PointSideRD[2]) / 2.0;

            PointCenterSideBodyInS[0] = (PointMainLL[0] + PointMainRR[0]) / 2.0;
            PointCenterSideBodyInS[1] = (PointMainLL[1] + PointMainRR[1]) / 2.0;
            PointCenterSideBodyInS[2] = (PointMainLL[2] + PointMainRR[2]) / 2.0;

            PointCenterMainBodyInS[0] = (PointCenterMainBodyInS[0] + PointCenterSideBodyInS[0]) / 2.0;
            PointCenterMainBodyInS[1] = (PointCenterMainBodyInS[1] + PointCenterSideBodyInS[1]) / 2.0;
            PointCenterMainBodyInS[2] = (PointCenterMainBodyInS[2] + PointCenterSideBodyInS[2]) / 2.0;

            double[] Outline = new double[rcParam.dblOutline.Length];
            if (rcParam.eDowelType == RnfDowelType.BENT)
            {
                Outline = GetBendDowelOutline(rcParam.dblDowelLenL3, PointCenterMainBodyInS);
            }
            else if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                Outline = GetBendDowelOutline(rcSt.Elem[rcParam.intBarMatIdx].dblDiam / Math.Sqrt(2), PointCenterMainBodyInS);
            }
            else
            {
                rcParam.dblOutline.CopyTo(Outline, 0);
            }

            GALRIVOPointArray ModifiedOutlinePoints = new GALRIVOPointArray(Outline);

            int Index = GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 4, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);

            // Internal corners s+5 and s+2, the same as the closed main T stirrups record.
            rcParam.InternalCorner1Idx = GetPtIdx(iStartSectIdx, 5, ModifiedOutlinePoints.Count, bReversedSect);
            rcParam.InternalCorner2Idx = GetPtIdx(iStartSectIdx, 2, ModifiedOutlinePoints.Count, bReversedSect);

            SegArray[0] = new GALRIVOVector(ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 4, ModifiedOutlinePoints.Count, bReversedSect)],
                                       ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 5, ModifiedOutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(ModifiedOutlinePoints[iStartSectIdx],
                                                   ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 7, ModifiedOutlinePoints.Count, bReversedSect)]);

            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            DowelStirArray.Add(Intersection);

            SegArray[2] = new GALRIVOVector(ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 2, ModifiedOutlinePoints.Count, bReversedSect)],
                                                   ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(ModifiedOutlinePoints[iStartSectIdx],
                                                   ModifiedOutlinePoints[GetPtIdx(iStartSectIdx, 7, ModifiedOutlinePoints.Count, bReversedSect)]);

            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            DowelStirArray.Add(Intersection);

            Index = GetPtIdx(iStartSectIdx, 3, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(DowelStirArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.DowelStir[0] = rnfStir.GetStirrup();

            DowelStirArray = new GALRIVOPointArray();
            DowelStirArray.Add(ModifiedOutlinePoints[iStartSectIdx]);

            Index = GetPtIdx(iStartSectIdx, 1, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 6, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 7, ModifiedOutlinePoints.Count, bReversedSect);
            DowelStirArray.Add(ModifiedOutlinePoints[Index]);
            DowelStirArray.Add(ModifiedOutlinePoints[iStartSectIdx]);

            rnfStir = new AREXRnfStirrup(DowelStirArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                );

            rcReinf.DowelStir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Builds distribution zones for the dowel stirrups, measured from the column top: Btm is
        /// the column height. Each dowel stirrup j is raised by j diameters, so the stirrups of one
        /// level do not overlap.
        /// </summary>
        private void CreateDowelStirDist()
        {
            /// left bottom distance of lowest dowel stirrup off the foundation
            double StirDiam = rcSt.Elem[rcParam.intStirMatIdx].dblDiam;
            double Btm = rcParam.dblColH;
            double DowLen = rcParam.dblDowelLen;

            // An end hook on the dowel (additional dowels) or on the bar (simple and bent dowels)
            // shortens the usable length by half the hook bend diameter plus one diameter.
            if (rcParam.eDowelType == RnfDowelType.ADDITIONAL)
            {
                if (rcSt.Elem[rcParam.intDowelMatIdx].intHookEnd > 0)
                    DowLen -= 0.5 * rcSt.Elem[rcParam.intDowelMatIdx].dblHookBendDiam + rcSt.Elem[rcParam.intDowelMatIdx].dblDiam;
            }
            else if ((rcParam.eDowelType == RnfDowelType.SIMPLE) || (rcParam.eDowelType == RnfDowelType.BENT))
            {
                if (rcSt.Elem[rcParam.intBarMatIdx].intHookEnd > 0)
                    DowLen -= 0.5 * rcSt.Elem[rcParam.intBarMatIdx].dblHookBendDiam + rcSt.Elem[rcParam.intBarMatIdx].dblDiam;
            }

            // Offset mode needs bUseOffset, spacing in use, more than two stirrups, and a
            // spacing-based total that misses the usable length by more than one stirrup diameter.
            // It then adds a second zone.
            bool bUseOffset = rcParam.bUseOffset && (rcParam.bUseSpacing && (rcParam.intDowelStirCount > 2) &&
                                (Math.Abs(DowLen - (0.5 * StirDiam + rcParam.intDowelStirCount * rcParam.dblDowelStirSpacing + rcParam.dblDowelStirOffset)) > StirDiam));
            rcReinf.DDowelStirZone = new RnfDistZone[rcReinf.intDowelStirNum][];

            for (int j = 0; j < rcReinf.intDowelStirNum; j++)
            {
                bool bOneStirAlongTotalLen = (rcParam.intDowelStirCount == 2);
                rcReinf.DDowelStirZone[j] = new RnfDistZone[(bUseOffset ? 2 : 1)];

                int iStirOffset = 0;
                double AdditionalOffset = 0.0, MiddleLen = 0.0;

                // A single stirrup sits at the top end, from Btm+DowLen−d/2 to Btm+DowLen.
                if (rcParam.intDowelStirCount == 1)
                {
                    rcReinf.DDowelStirZone[j][iStirOffset].SetZone(Btm + DowLen - 0.5 * StirDiam + j * StirDiam, Btm + DowLen + j * StirDiam, rcParam.dblDowelStirSpacing, 1);
                    rcReinf.intDowelStirZonesNum = 1;
                }
                else if (bUseOffset || bOneStirAlongTotalLen)
                {
                    // MiddleLen is the gap left after the offset and count−1 spacings. Example:
                    // DowLen 600, d 8, one dowel stirrup, count 2, spacing 100, offset 50 gives
                    // 600−4−100−50 = 446; plus one spacing, 546.
                    MiddleLen = DowLen - (0.5 + (rcReinf.intDowelStirNum > 1 ? 1 : 0)) * StirDiam - (rcParam.intDowelStirCount - 1) * rcParam.dblDowelStirSpacing - rcParam.dblDowelStirOffset;
                    // If the gap is negative, one spacing fewer is subtracted instead; if it is
                    // below one diameter it becomes one spacing.
                    if ((MiddleLen < 0) && (rcParam.intDowelStirCount > 1))
                    {
                        MiddleLen = DowLen - (0.5 + (rcReinf.intDowelStirNum > 1 ? 1 : 0)) * StirDiam - (rcParam.intDowelStirCount - 2) * rcParam.dblDowelStirSpacing - rcParam.dblDowelStirOffset;
                    }
                    else if (MiddleLen < StirDiam)
                    {
                        // Last stirrup too close to spiral!
                        MiddleLen = rcParam.dblDowelStirSpacing;
                    }
                    else MiddleLen += rcParam.dblDowelStirSpacing;

                    // With two stirrups the zone runs from the offset to the top with spacing
                    // MiddleLen; in the example they land at Btm+50 and Btm+596.
                    if (bOneStirAlongTotalLen)
                        rcReinf.DDowelStirZone[j][iStirOffset].SetZone(Btm + rcParam.dblDowelStirOffset + j * StirDiam, Btm + DowLen + j * StirDiam, MiddleLen, 2);
                    else
                        rcReinf.DDowelStirZone[j][iStirOffset].SetZone(Btm + rcParam.dblDowelStirOffset + j * StirDiam, Btm + rcParam.dblDowelStirOffset + MiddleLen + j * StirDiam, MiddleLen, 2);

                    rcReinf.intDowelStirZonesNum = 1;
                    AdditionalOffset = rcParam.dblDowelStirOffset + MiddleLen;
                    iStirOffset++;
                }
                // With more than two, there is either a second zone of count−2 stirrups after the
                // first one, or a single zone of all count stirrups at the set spacing.
                if (rcParam.intDowelStirCount > 2)
                {
                    if (bUseOffset)
                    {
                        rcReinf.DDowelStirZone[j][iStirOffset].SetZone(Btm + rcParam.dblDowelStirOffset + rcParam.dblDowelStirSpacing + MiddleLen + j * StirDiam, DowLen - AdditionalOffset, rcParam.dblDowelStirSpacing, rcParam.intDowelStirCount - 2);
                    }
                    else
                    {
                        rcReinf.DDowelStirZone[j][iStirOffset].SetZone(Btm + rcParam.dblDowelStirOffset + j * StirDiam, DowLen, rcParam.dblDowelStirSpacing, rcParam.intDowelStirCount);
                    }
                    rcReinf.intDowelStirZonesNum = iStirOffset + 1;
                }
            }
        }

        /// <summary>
        /// Two closed stirrups for a T. The first goes through s+3 and s+4 and the two points where
        /// the edges s+4→s+5 and s+2→s+3 meet the edge s→s+7. The second is s, s+1, s+6, s+7. Both
        /// lists repeat their first point.
        /// </summary>
        private void CreateTColRnfStirClsd()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray StirrupArray = new GALRIVOPointArray();
            GALRIVOVector[] SegArray = new GALRIVOVector[4];
            rcReinf.intStirNum = 2;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            int Index = GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            // Internal corners s+5 and s+2; GetColReinf copies them back to the caller.
            rcParam.InternalCorner1Idx = GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect);
            rcParam.InternalCorner2Idx = GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect);

            SegArray[0] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(OutlinePoints[iStartSectIdx],
                                                   OutlinePoints[GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect)]);

            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            StirrupArray.Add(Intersection);

            SegArray[2] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(OutlinePoints[iStartSectIdx],
                                                   OutlinePoints[GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect)]);

            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            StirrupArray.Add(Intersection);

            Index = GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[0] = rnfStir.GetStirrup();

            StirrupArray = new GALRIVOPointArray();
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);
            Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 6, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Same corners as the closed T stirrups, but as open six-point stirrups: the first two
        /// points are repeated at the end, so the first leg overlaps. Unlike the closed version it
        /// does not set the internal corner indices.
        /// </summary>
        private void CreateTColRnfStirSeismic()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray StirrupArray = new GALRIVOPointArray();
            GALRIVOVector[] SegArray = new GALRIVOVector[4];
            rcReinf.intStirNum = 2;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            int Index = GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            SegArray[0] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(OutlinePoints[iStartSectIdx],
                                                   OutlinePoints[GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect)]);

            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            StirrupArray.Add(Intersection);

            SegArray[2] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(OutlinePoints[iStartSectIdx],
                                                   OutlinePoints[GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect)]);

            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            StirrupArray.Add(Intersection);

            Index = GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            
            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                6,
                false,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[0] = rnfStir.GetStirrup();

            StirrupArray = new GALRIVOPointArray();
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);
            Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 6, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 7, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);
            Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                6,
                false,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                );

            rcReinf.Stir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Two closed stirrups for an L. The first is s+1, s+2, the meeting point of the edges
        /// s+2→s+3 and s→s+5, then s. The second is s+5, s, the meeting point of the edges s→s+1
        /// and s+4→s+3, then s+4.
        /// </summary>
        private void CreateLColRnfStirClsd()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray StirrupArray = new GALRIVOPointArray();
            rcReinf.intStirNum = 2;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            int Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            rcParam.InternalCorner1Idx = GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect);

            GALRIVOVector[] SegArray = new GALRIVOVector[4];

            SegArray[0] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect)]);

            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            StirrupArray.Add(Intersection);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);

            Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            // On a reversed outline the points are gathered by walking backward, so the list is
            // reversed to give the stirrup the same turning sense as on a forward outline.
            if (bReversedSect)
                StirrupArray.Reverse();

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[0] = rnfStir.GetStirrup();

            StirrupArray = new GALRIVOPointArray();
            Index = GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);

            SegArray[2] = new GALRIVOVector(OutlinePoints[iStartSectIdx],
                                                    OutlinePoints[GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect)],
                                       OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            StirrupArray.Add(Intersection);

            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            Index = GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            if (bReversedSect)
                StirrupArray.Reverse();

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                4,
                true,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Open six-point variant of the L stirrups. The second stirrup starts at s+4, so its
        /// crossing point is fourth. Internal corner indices are not set.
        /// </summary>
        private void CreateLColRnfStirSeismic()
        {
            GALRIVOPointArray OutlinePoints = new GALRIVOPointArray(rcParam.dblOutline);
            GALRIVOPointArray StirrupArray = new GALRIVOPointArray();
            GALRIVOVector[] SegArray = new GALRIVOVector[4];
            rcReinf.intStirNum = 2;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            int Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            SegArray[0] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect)],
                OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            SegArray[1] = new GALRIVOVector(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect)]);

            GALRIVOPoint Intersection = GALRIVOGeom.Intersection(SegArray[0], SegArray[1]);

            StirrupArray.Add(Intersection);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);

            Index = GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 2, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                6,
                false,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[0] = rnfStir.GetStirrup();

            StirrupArray = new GALRIVOPointArray();
            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            Index = GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            StirrupArray.Add(OutlinePoints[iStartSectIdx]);

            SegArray[2] = new GALRIVOVector(OutlinePoints[iStartSectIdx], OutlinePoints[GetPtIdx(iStartSectIdx, 1, OutlinePoints.Count, bReversedSect)]);

            SegArray[3] = new GALRIVOVector(OutlinePoints[GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect)],
                OutlinePoints[GetPtIdx(iStartSectIdx, 3, OutlinePoints.Count, bReversedSect)]);

            Intersection = GALRIVOGeom.Intersection(SegArray[2], SegArray[3]);

            StirrupArray.Add(Intersection);
            Index = GetPtIdx(iStartSectIdx, 4, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);
            Index = GetPtIdx(iStartSectIdx, 5, OutlinePoints.Count, bReversedSect);
            StirrupArray.Add(OutlinePoints[Index]);

            rnfStir = new AREXRnfStirrup(StirrupArray.ToArray(),
                6,
                false,
                rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                rcParam.intStirMatIdx,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
               );

            rcReinf.Stir[1] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// For two ascending lap edges l0 &lt; l1 on an N-point outline, supplies each half's point
        /// numbers, the lap edges' vectors and midpoints, one shift vector per half, and which of
        /// its points get moved.
        /// </summary>
        private void SetPolyColRnfStirCutParams(double[] Outline, int[] StirLapEdge, RnfStirType StirType,
                                                ref double[][] _dEdgeMid, ref double[][] _dEdgeVec,
                                                ref double[][] _dShiftVec, ref int[][] _idx, ref int[][] _iMovePt,
                                                int _nPts)
        {
            int[] nLengh = new int[2];
            // Half 0 covers N−l1+l0+2 points and half 1 covers l1−l0+2, so each half includes both
            // lap edges.
            nLengh[0] = _nPts - StirLapEdge[1] + StirLapEdge[0] + 2;
            nLengh[1] = StirLapEdge[1] - StirLapEdge[0] + 2;
            int i, iBeginPt;

            for (i = 0; i < 2; i++)
            {
                _dEdgeVec[i] = Geom.VecDefine(Util.GetPoint(Outline, StirLapEdge[i]), Util.GetPoint(Outline, StirLapEdge[i] + 1 > _nPts ? 1 : StirLapEdge[i] + 1));
                _dEdgeMid[i] = Geom.VecAdd(Util.GetPoint(Outline, StirLapEdge[i]), Geom.VecMultiply(_dEdgeVec[i], 0.5));
                _idx[i] = new int[nLengh[i]];
                // Example: N 6, lap edges {2,5}, U type. Half 0 starts at 5 and gives 5,6,1,2,3;
                // half 1 starts at 2 and gives 2,3,4,5,6. Reaching the end point of its own lap
                // edge jumps to the other lap edge, and numbers wrap past N to 1. Four-leg halves
                // both start at l0.
                iBeginPt = StirType == RnfStirType.FOUR_LEG ? StirLapEdge[0] : StirLapEdge[1 - i];
                for (int j = 0; j < nLengh[i]; j++)
                {
                    _idx[i][j] = iBeginPt;
                    if (iBeginPt == StirLapEdge[i] + 1)
                        iBeginPt = StirLapEdge[1 - i] - 1;
                    iBeginPt++;
                    if (iBeginPt > _nPts)
                        iBeginPt = 1;
                }
            }
            for (i = 0; i < 2; i++)
            {
                // Shift vector: Geom.VecNorm of the line from the other lap edge's midpoint to
                // this one's.
                _dShiftVec[i] = Geom.VecNorm(Geom.VecDefine(_dEdgeMid[1 - i], _dEdgeMid[i])); //vector for shifting from main body
            }
            // setting of points for svitek (4-leg) cutting shift: [0] - points to move in positive halfplane (first stirrup configure)
            //                                                     [1] - points to move in negative halfplane (second stirrup configure)
            _iMovePt[0] = StirType == RnfStirType.FOUR_LEG ? new int[] { 2, 3 } : new int[] { _idx[0].Length, 1 };
            _iMovePt[1] = new int[] { 1, _idx[1].Length };
        }

        /// <summary>
        /// Two cut main stirrups, built as in CreatePolyColRnfDowelStirCut but on the outline
        /// itself, with the main lap length, always with hooks, and without overriding the lap.
        /// </summary>
        private void CreatePolyColRnfStirCut()
        {
            double[][] dMainBodyMid = new double[2][];
            double[][] dMainBodyVec = new double[2][];
            double[][] dDowelStirNormVec = new double[2][];
            double[] Stir = null; // temporary stirrup container
            double[] vec;
            double hookOff, angle, ex;
            int j, side;
            int iNum = rcParam.dblOutline.Length / 3;
            int[][] idx = new int[2][];
            int[][] idxMove = new int[2][];

            rcReinf.intStirNum = 2;
            rcReinf.Stir = new RnfStirrup[rcReinf.intStirNum];

            // Checking input data
            if (rcParam.intStirLapEdge.Length != 2)
                return;

            if (Math.Abs(rcParam.intStirLapEdge[0] - rcParam.intStirLapEdge[1]) < 2)
                return;

            if (rcParam.intStirLapEdge[1] < rcParam.intStirLapEdge[0])
                Util.ReverseArray(ref rcParam.intStirLapEdge);

            SetPolyColRnfStirCutParams(rcParam.dblOutline, rcParam.intStirLapEdge, rcParam.eStirType,
                                       ref dMainBodyMid, ref dMainBodyVec, ref dDowelStirNormVec, ref idx,
                                       ref idxMove, iNum);

            // ex sets the distance of each cut end from the middle of its lap edge along the shift
            // vector: half the lap, half a stirrup diameter and the cover.
            ex = 0.5 * rcParam.dblStirLap + 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam + rcParam.dblCoverLateral;
            for (side = 0; side < 2; side++)
            {
                hookOff = 0.0;
                Stir = new double[3 * idx[side].Length];
                for (j = 0; j < idx[side].Length; j++)
                {
                    Util.SetPnt(Stir, j + 1, Util.GetX(rcParam.dblOutline, idx[side][j]),
                                             Util.GetY(rcParam.dblOutline, idx[side][j]), hookOff);
                }

                for (j = 0; j < 2; j++)
                {
                    angle = Geom.GetAngleByVectors(dDowelStirNormVec[side], dMainBodyVec[j]);
                    if (Math.Abs(Math.Cos(angle)) > 0.01)
                    {
                        vec = Geom.VecAdd(dMainBodyMid[j], Geom.VecMultiply(Geom.VecUnit(dMainBodyVec[j]), ex / Math.Cos(angle)));
                        Util.SetPnt(Stir, idxMove[side][j], Util.GetX(vec, 1), Util.GetY(vec, 1), hookOff);
                    }
                }

                rnfStir = new AREXRnfStirrup(
                    Stir,
                    Stir.Length / 3,
                    (rcParam.eStirType == RnfStirType.FOUR_LEG),
                    rcSt.Elem[rcParam.intStirMatIdx].dblDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].strSteel,
                    rcParam.dblCoverLateral,
                    rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookBendDiam,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookStart,
                    rcSt.Elem[rcParam.intStirMatIdx].intHookEnd,
                    rcParam.intStirMatIdx,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookStartLen,
                    rcSt.Elem[rcParam.intStirMatIdx].dblHookEndLen
                   );
                rcReinf.Stir[side] = rnfStir.GetStirrup();
            }
        }

        /// <summary>
        /// Sizes AddStir for one stirrup per entry plus one more per DOUBLE entry. It then fills
        /// the array in entry order through AddStirNumCount, which each builder advances.
        /// </summary>
        private void CreatePolyColRnfStirAdd()
        {
            int AddStirCount = rcParam.intAddPtsIdx.Length;
            int BentStirCount = 0;
            int AddStirNumCount = 0;

            for (int i = 0; i < AddStirCount; i++)
            {
                if (rcParam.eAddStirType[i] == RnfInterStirType.DOUBLE)
                    BentStirCount++;
            }

            rcReinf.intAddStirNum = AddStirCount + BentStirCount;
            rcReinf.AddStir = new RnfStirrup[rcReinf.intAddStirNum];

            for (int i = 0; i < rcParam.intAddPtsIdx.Length; i++)
            {
                switch (rcParam.eAddStirType[i])
                {
                    case RnfInterStirType.SHACKLE:
                        CreatePolyColRnfStirAddShackle(i, ref AddStirNumCount);
                        break;
                    case RnfInterStirType.DOUBLE:
                        CreatePolyColRnfStirAddDouble(i, ref AddStirNumCount);
                        break;
                    case RnfInterStirType.DIAMOND:
                        CreatePolyColRnfStirAddDiamond(i, ref AddStirNumCount);
                        break;
                    default:
                        CreatePolyColRnfStirAddSimple(i, ref AddStirNumCount);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds an internal stirrup around the bars chosen by intAddPtsIdx[index]. Each corner is
        /// pushed out from its bar, away from its neighbours, by stirrup and bar half-diameters
        /// plus cover. Pins (entries without a visible hook) are moved differently along one side.
        /// </summary>
        private void CreatePolyColRnfStirAddSimple(int index, ref int stirrupIdx)
        {
            int pointsCount = rcParam.intAddPtsIdx[index].Length;
            bool stirHasVisibleHook = !(rcParam.eAddStirType[index] == RnfInterStirType.PIN);
            bool stirIsInSeismicZoneX = rcParam.bAddSeismic[index];
            double[] ptsPosition = GetPtsPositionsAccordingToIdxes(index);
            double[] ptsCirclesCenters = GetBendCircleCenters(ptsPosition);
            double[] addStirCoordinates = new double[pointsCount * 3];
            int nextArrIdx;
            int previousArrIdx;
            // Fewer than four points means a straight tie: it gets no bend allowance, and both
            // ends are lengthened below.
            bool bHaveTwoPoints = pointsCount < 4;

            for (int i = 1; i <= pointsCount; i++)
            {
                // Odd points take the larger push away from the next point, even points away from
                // the previous one, so alternate corners take the bend allowance on alternate
                // sides.
                bool stirHasLeftHook = i % 2 == 1;
                nextArrIdx = i + 1 > pointsCount ? 1 : i + 1;
                previousArrIdx = i - 1 < 1 ? pointsCount : i - 1;
                double[] perpPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, i), Util.GetPoint(ptsCirclesCenters, nextArrIdx));
                perpPtsVec = Geom.VecUnit(perpPtsVec);
                double[] parallPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, i), Util.GetPoint(ptsCirclesCenters, previousArrIdx));
                parallPtsVec = Geom.VecUnit(parallPtsVec);
                double moveLen = rcSt.Elem[rcParam.intStirMatIdx].dblDiam / 2 + rcParam.dblCoverLateral;
                // Example: stirrup 8, cover 30, bar 16 gives 4+30+12 = 46. With bend diameter 32,
                // the other direction gets 46+12 = 58.
                moveLen += (rcSt.Elem[rcParam.intBarMatIdx].dblDiam + rcSt.Elem[rcParam.intStirMatIdx].dblDiam) / 2;

                if (stirHasLeftHook)
                {
                    parallPtsVec = Geom.VecMultiply(parallPtsVec, -moveLen);

                    if (!bHaveTwoPoints)
                        moveLen += 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam - 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

                    perpPtsVec = Geom.VecMultiply(perpPtsVec, -moveLen);
                }
                else
                {
                    perpPtsVec = Geom.VecMultiply(perpPtsVec, -moveLen);

                    if (!bHaveTwoPoints)
                        moveLen += 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam - 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;

                    parallPtsVec = Geom.VecMultiply(parallPtsVec, -moveLen);
                }

                double[] pt = Geom.VecAdd(Util.GetPoint(ptsPosition, i), perpPtsVec);

                if (stirHasVisibleHook)
                {
                    pt = Geom.VecAdd(pt, parallPtsVec);
                }
                else
                {
                    // Pins: the move along the side is cover minus half the bend diameter, along
                    // the vector Geom.VecNorm gives for the side direction. It is negated at the
                    // last point, or at the first one in a seismic zone.
                    moveLen = rcParam.dblCoverLateral - 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam;
                    moveLen *= (((i == pointsCount) && !stirIsInSeismicZoneX) || ((i == 1) && stirIsInSeismicZoneX)) ? -1 : 1;
                    parallPtsVec = Geom.VecMultiply(Geom.VecNorm(Geom.VecUnit(parallPtsVec)), moveLen);
                    pt = Geom.VecAdd(pt, parallPtsVec);
                }

                Util.SetPnt(addStirCoordinates, i, Util.GetX(pt, 1), Util.GetY(pt, 1), Util.GetZ(pt, 1));
            }

            // In a seismic zone the point order is shifted by half the count through
            // Util.ShiftPoints.
            if (stirIsInSeismicZoneX)
            {
                Util.ShiftPoints(addStirCoordinates, pointsCount / 2);
            }

            // A straight tie is lengthened by half a stirrup diameter at each end, along its own
            // line.
            if (bHaveTwoPoints)
            {
                double[] tmpVec = Geom.VecDefine(Util.GetPoint(addStirCoordinates, 1), Util.GetPoint(addStirCoordinates, 2));
                tmpVec = Geom.VecUnit(tmpVec);
                tmpVec = Geom.VecMultiply(tmpVec, 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam);
                double[] newPointBerie = Util.GetPoint(addStirCoordinates, 2);
                newPointBerie = Geom.VecAdd(newPointBerie, tmpVec);
                Util.SetPnt(addStirCoordinates, 2, newPointBerie[0], newPointBerie[1], newPointBerie[2]);

                tmpVec = Geom.VecUnit(tmpVec);
                tmpVec = Geom.VecMultiply(tmpVec, -0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam);
                newPointBerie = Util.GetPoint(addStirCoordinates, 1);
                newPointBerie = Geom.VecAdd(newPointBerie, tmpVec);
                Util.SetPnt(addStirCoordinates, 1, newPointBerie[0], newPointBerie[1], newPointBerie[2]);
            }

            rnfStir = new AREXRnfStirrup(
                addStirCoordinates,
                pointsCount,
                stirHasVisibleHook,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd,
                rcParam.intAddStirMatIdx[index],
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookStartLen,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookEndLen
           );

            rcReinf.AddStir[stirrupIdx++] = rnfStir.GetStirrup();

            // For a pin, the hook directions and the normal come from the vector from the last
            // point to the first.
            if (!stirHasVisibleHook)
            {
                double[] stirNormVec = Geom.VecDefine(Util.GetPoint(addStirCoordinates, pointsCount), Util.GetPoint(addStirCoordinates, 1));
                stirNormVec = Geom.VecUnit(stirNormVec);
                rcReinf.AddStir[stirrupIdx - 1].dblHookDirStart = Geom.VecNorm(stirNormVec);
                rcReinf.AddStir[stirrupIdx - 1].dblHookDirEnd = Geom.VecNorm(stirNormVec);
                rcReinf.AddStir[stirrupIdx - 1].dblNormal = Geom.ProdVect(stirNormVec, Geom.VecNorm(stirNormVec));
            }
        }

        /// <summary>
        /// Builds a shackle: each chosen bar gives two points. Both are pulled back from the next
        /// bar by half the bar diameter plus one stirrup diameter, and set to either side by half
        /// the bend diameter plus one diameter. The 2N points form an open stirrup.
        /// </summary>
        private void CreatePolyColRnfStirAddShackle(int index, ref int stirrupIdx)
        {
            int pointsCount = rcParam.intAddPtsIdx[index].Length;
            bool stirIsInSeismicZoneX = rcParam.bAddSeismic[index];
            double[] ptsPosition = GetPtsPositionsAccordingToIdxes(index);
            double[] addStirCoordinates = new double[pointsCount * 6];

            int arrayIterator = 1;
            int coordinateIterator = 1;

            //Calculating middlebars positions
            while (arrayIterator <= pointsCount)
            {
                int nextArrIdx = arrayIterator + 1 > pointsCount ? 1 : arrayIterator + 1;
                double[] mainBarHookAngle = Geom.VecDefine(Util.GetPoint(ptsPosition, arrayIterator), Util.GetPoint(ptsPosition, nextArrIdx));
                mainBarHookAngle = Geom.VecUnit(mainBarHookAngle);

                double[] normalToMainBarHook = Geom.VecNorm(mainBarHookAngle);
                // The side offset flips with point parity, so consecutive bars turn opposite ways.
                normalToMainBarHook = (((arrayIterator % 2) == 1) ? Geom.VecMultiply(normalToMainBarHook, -1) : normalToMainBarHook);
                double[] parallelToMainBarHook = Geom.VecMultiply(normalToMainBarHook, -1);
                double mainBarCover = rcSt.Elem[rcParam.intBarMatIdx].dblDiam / 2 + rcSt.Elem[rcParam.intStirMatIdx].dblDiam;
                double bendStirCover = rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam / 2 + rcSt.Elem[rcParam.intStirMatIdx].dblDiam + REXGeometry.EpsilonRadian;

                mainBarHookAngle = Geom.VecMultiply(mainBarHookAngle, -mainBarCover);
                normalToMainBarHook = Geom.VecMultiply(normalToMainBarHook, -bendStirCover);
                parallelToMainBarHook = Geom.VecMultiply(parallelToMainBarHook, -bendStirCover);

                double[] innerPoint = Geom.VecAdd(Util.GetPoint(ptsPosition, arrayIterator), mainBarHookAngle);
                innerPoint = Geom.VecAdd(innerPoint, normalToMainBarHook);
                // Odd bars write the normal-side point first and even bars the other one first, so
                // the path zigzags.
                Util.SetPnt(addStirCoordinates, coordinateIterator + ((arrayIterator + 1) % 2), Util.GetX(innerPoint, 1), Util.GetY(innerPoint, 1), Util.GetZ(innerPoint, 1));

                innerPoint = Geom.VecAdd(Util.GetPoint(ptsPosition, arrayIterator), mainBarHookAngle);
                innerPoint = Geom.VecAdd(innerPoint, parallelToMainBarHook);
                Util.SetPnt(addStirCoordinates, coordinateIterator + arrayIterator % 2, Util.GetX(innerPoint, 1), Util.GetY(innerPoint, 1), Util.GetZ(innerPoint, 1));

                arrayIterator++;
                coordinateIterator = coordinateIterator + 2;
            }

            // The point order is shifted by one point, then by N more in a seismic zone.
            Util.ShiftPoints(addStirCoordinates, 1);

            if (stirIsInSeismicZoneX)
            {
                Util.ShiftPoints(addStirCoordinates, pointsCount);
            }

            // The builder gets cover 0. The lateral cover is then set explicitly on both nodes and
            // on all 2N+1 sides.
            rnfStir = new AREXRnfStirrup(
                addStirCoordinates,
                pointsCount * 2,
                false,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].strSteel,
                0,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd,
                rcParam.intAddStirMatIdx[index],
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookStartLen,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookEndLen
           );

            rcReinf.AddStir[stirrupIdx] = rnfStir.GetStirrup();
            RnfCover ShackleCover = new RnfCover(rcParam.dblCoverLateral, ERnfCoverState.PLUS);
            rcReinf.AddStir[stirrupIdx].CoverNode = new RnfCover[] { ShackleCover, ShackleCover };
            rcReinf.AddStir[stirrupIdx].CoverSide = new RnfCover[2 * pointsCount + 1];
            for (int j = 0, top = rcReinf.AddStir[stirrupIdx].CoverSide.Length; j < top; j++)
                rcReinf.AddStir[stirrupIdx].CoverSide[j] = ShackleCover;

            stirrupIdx++;
        }

        /// <summary>
        /// Builds a closed diamond through the chosen bars. Each corner is pushed away from its
        /// opposite bar (index i+N/2) far enough for the bend to wrap the bar.
        /// </summary>
        private void CreatePolyColRnfStirAddDiamond(int index, ref int stirrupIdx)
        {
            int pointsCount = rcParam.intAddPtsIdx[index].Length;
            bool stirIsInSeismicZoneX = rcParam.bAddSeismic[index];
            double[] ptsPosition = GetPtsPositionsAccordingToIdxes(index);
            double[] ptsCirclesCenters = GetBendCircleCenters(ptsPosition);
            double[] addStirCoordinates = new double[pointsCount * 3];

            int nextArrIdx;
            int previousArrIdx;

            for (int i = 1; i <= pointsCount; i++)
            {
                nextArrIdx = i + 1 > pointsCount ? 1 : i + 1;
                previousArrIdx = i - 1 < 1 ? pointsCount : i - 1;
                double[] perpPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, i), Util.GetPoint(ptsCirclesCenters, nextArrIdx));
                perpPtsVec = Geom.VecUnit(perpPtsVec);
                double[] parallPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, i), Util.GetPoint(ptsCirclesCenters, previousArrIdx));
                parallPtsVec = Geom.VecUnit(parallPtsVec);

                double moveLen = 0.0;
                double angleBetSegments = Geom.GetAngleByVectors(perpPtsVec, parallPtsVec) / 2;

                // The first point, or the middle one in a seismic zone, uses a fixed half-angle
                // instead of the measured one.
                if ((!stirIsInSeismicZoneX && i == 1) || (stirIsInSeismicZoneX && i == pointsCount / 2 + 1))
                {
                    angleBetSegments = 0.7662421106316569;
                }

                // moveLen = (bend/2 + d)/sin(half angle) − bend/2 + bar/2. Example at a right
                // angle (half 45°) with bend 32, d 8, bar 16: 24/0.7071 − 16 + 8 ≈ 25.9. A zero
                // sine leaves the point on the bar.
                double sinOfAngle = Math.Sin(angleBetSegments);
                if (!(sinOfAngle == 0))
                {
                    double cutCover = rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam / 2 + rcSt.Elem[rcParam.intStirMatIdx].dblDiam;
                    moveLen += (cutCover) / sinOfAngle;
                    moveLen -= rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam / 2;
                    moveLen += rcSt.Elem[rcParam.intBarMatIdx].dblDiam / 2;
                }

                int oppositeArrayIterator = i + pointsCount / 2;
                nextArrIdx = oppositeArrayIterator > pointsCount ? oppositeArrayIterator - pointsCount : oppositeArrayIterator;
                double[] oppositeBendStirVect = Geom.VecDefine(Util.GetPoint(ptsPosition, i), Util.GetPoint(ptsPosition, nextArrIdx));
                oppositeBendStirVect = Geom.VecUnit(oppositeBendStirVect);
                oppositeBendStirVect = Geom.VecMultiply(oppositeBendStirVect, -moveLen);
                double[] pt = Geom.VecAdd(Util.GetPoint(ptsPosition, i), oppositeBendStirVect);
                Util.SetPnt(addStirCoordinates, i, Util.GetX(pt, 1), Util.GetY(pt, 1), Util.GetZ(pt, 1));
            }

            if (stirIsInSeismicZoneX)
            {
                Util.ShiftPoints(addStirCoordinates, pointsCount / 2);
            }

            rnfStir = new AREXRnfStirrup(
                addStirCoordinates,
                pointsCount,
                true,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].strSteel,
                0,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd,
                rcParam.intAddStirMatIdx[index],
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookStartLen,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookEndLen
           );

            rcReinf.AddStir[stirrupIdx] = rnfStir.GetStirrup();

            // The cover is the distance from the midpoint of outline edge 2→3 to the point where
            // that edge meets stirrup edge 3→4, projected on that stirrup edge's negative unit
            // normal. It applies to both nodes and all N+1 sides.
            GALRIVOVector[] SegArray = new GALRIVOVector[2];
            SegArray[0] = new GALRIVOVector(new GALRIVOPoint(Util.GetPoint(addStirCoordinates, 3)), new GALRIVOPoint(Util.GetPoint(addStirCoordinates, 4)));
            SegArray[1] = new GALRIVOVector(new GALRIVOPoint(Util.GetPoint(rcParam.dblOutline, 2)), new GALRIVOPoint(Util.GetPoint(rcParam.dblOutline, 3)));

            GALRIVOPoint Mid = SegArray[1].Mid;
            GALRIVOVector Vector = new GALRIVOVector(GALRIVOGeom.Intersection(SegArray[0], SegArray[1]), Mid);
            RnfCover Cover = new RnfCover((-SegArray[0].Normal.Unitary).ProductScalar(Vector), ERnfCoverState.PLUS);

            rcReinf.AddStir[stirrupIdx].CoverNode = new RnfCover[] { Cover, Cover };
            rcReinf.AddStir[stirrupIdx].CoverSide = new RnfCover[pointsCount + 1];

            for (int j = 0, top = rcReinf.AddStir[stirrupIdx].CoverSide.Length; j < top; j++)
                rcReinf.AddStir[stirrupIdx].CoverSide[j] = Cover;


            stirrupIdx++;
        }

        /// <summary>
        /// Builds two overlapping U stirrups over the chosen bars. Corner points are found as in
        /// the simple stirrup, always with the bend allowance. Then the two split edges are
        /// extended from both ends past their middle by half the lap plus the cover.
        /// </summary>
        private void CreatePolyColRnfStirAddDouble(int index, ref int stirrupIdx)
        {
            int pointsCount = rcParam.intAddPtsIdx[index].Length;
            double[] ptsPosition = GetPtsPositionsAccordingToIdxes(index);
            double[] ptsCirclesCenters = GetBendCircleCenters(ptsPosition);
            double[] tmpStirCoordinates = new double[pointsCount * 3];

            int nextArrIdx;
            int previousArrIdx;

            int arrayIterator;

            for (arrayIterator = 1; arrayIterator <= pointsCount; arrayIterator++)
            {
                bool stirHasLeftHook = (arrayIterator % 2) == 1;
                nextArrIdx = arrayIterator + 1 > pointsCount ? 1 : arrayIterator + 1;
                previousArrIdx = arrayIterator - 1 < 1 ? pointsCount : arrayIterator - 1;
                double[] perpPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, arrayIterator), Util.GetPoint(ptsCirclesCenters, nextArrIdx));
                perpPtsVec = Geom.VecUnit(perpPtsVec);
                double[] parallPtsVec = Geom.VecDefine(Util.GetPoint(ptsCirclesCenters, arrayIterator), Util.GetPoint(ptsCirclesCenters, previousArrIdx));
                parallPtsVec = Geom.VecUnit(parallPtsVec);
                double moveLen = rcSt.Elem[rcParam.intStirMatIdx].dblDiam / 2 + rcParam.dblCoverLateral;
                moveLen += (rcSt.Elem[rcParam.intBarMatIdx].dblDiam + rcSt.Elem[rcParam.intStirMatIdx].dblDiam) / 2;

                if (stirHasLeftHook)
                {
                    parallPtsVec = Geom.VecMultiply(parallPtsVec, -moveLen);
                    moveLen += 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam - 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;
                    perpPtsVec = Geom.VecMultiply(perpPtsVec, -moveLen);
                }
                else
                {
                    perpPtsVec = Geom.VecMultiply(perpPtsVec, -moveLen);
                    moveLen += 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam - 0.5 * rcSt.Elem[rcParam.intStirMatIdx].dblDiam;
                    parallPtsVec = Geom.VecMultiply(parallPtsVec, -moveLen);
                }

                double[] pt = Geom.VecAdd(Util.GetPoint(ptsPosition, arrayIterator), perpPtsVec);
                pt = Geom.VecAdd(pt, parallPtsVec);
                Util.SetPnt(tmpStirCoordinates, arrayIterator, Util.GetX(pt, 1), Util.GetY(pt, 1), Util.GetZ(pt, 1));
            }

            double[] addStirCoordinates = new double[tmpStirCoordinates.Length * 2];
            int coordinateIterator = 1;
            arrayIterator = 1;
            while (arrayIterator <= pointsCount)
            {
                nextArrIdx = arrayIterator + 1 > pointsCount ? 1 : arrayIterator + 1;
                previousArrIdx = arrayIterator - 1 < 1 ? pointsCount : arrayIterator - 1;
                // Odd points pair with the previous point and even points with the next. For 4
                // points the pairs are 1–4 and 2–3, the edges that get split.
                int oppositeArrayIterator = (arrayIterator % 2 == 1 ? previousArrIdx : nextArrIdx);
                double[] perpPtsVec = Geom.VecDefine(Util.GetPoint(tmpStirCoordinates, arrayIterator), Util.GetPoint(tmpStirCoordinates, oppositeArrayIterator));
                double moveLen = Geom.VecLen(perpPtsVec);
                moveLen /= 2;
                // Example: ends 400 apart, lap 200, cover 30. Each end reaches 200+100+30 = 330
                // toward the other, so they overlap by 260. Stirrups without hooks add half a
                // diameter more.
                moveLen += rcParam.dblAddStirLap[index] / 2 + rcParam.dblCoverLateral;

                if ((rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart == 0) && (rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd == 0))
                {
                    moveLen += 0.5 * rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam;
                }

                perpPtsVec = Geom.VecUnit(perpPtsVec);
                perpPtsVec = Geom.VecMultiply(perpPtsVec, (moveLen));
                double[] pt = Geom.VecAdd(Util.GetPoint(tmpStirCoordinates, arrayIterator), perpPtsVec);

                // Each point and its extension land in alternating slots, giving ext1,P1,P2,ext2
                // and ext3,P3,P4,ext4 for four points. The first N slots form one U and the rest
                // form the other.
                Util.SetPnt(addStirCoordinates, coordinateIterator + arrayIterator % 2, Util.GetX(tmpStirCoordinates, arrayIterator), Util.GetY(tmpStirCoordinates, arrayIterator), Util.GetZ(tmpStirCoordinates, arrayIterator));
                Util.SetPnt(addStirCoordinates, coordinateIterator + ((arrayIterator + 1) % 2), Util.GetX(pt, 1), Util.GetY(pt, 1), Util.GetZ(pt, 1));

                arrayIterator++;
                coordinateIterator += 2;
            }

            rnfStir = new AREXRnfStirrup(
                Util.GetRangeFromPnt(addStirCoordinates, 1, pointsCount),
                pointsCount,
                false,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd,
                rcParam.intAddStirMatIdx[index],
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookStartLen,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookEndLen
           );

            rcReinf.AddStir[stirrupIdx++] = rnfStir.GetStirrup();

            rnfStir = new AREXRnfStirrup(
                Util.GetRangeFromPnt(addStirCoordinates, pointsCount + 1, pointsCount * 2),
                pointsCount,
                false,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].strSteel,
                rcParam.dblCoverLateral,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookBendDiam,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookStart,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].intHookEnd,
                rcParam.intAddStirMatIdx[index],
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookStartLen,
                rcSt.Elem[rcParam.intAddStirMatIdx[index]].dblHookEndLen
           );

            rcReinf.AddStir[stirrupIdx++] = rnfStir.GetStirrup();
        }

        /// <summary>
        /// Returns the first points of the bars chosen by intAddPtsIdx[index]. The numbers count
        /// only intermediate bars, walking the bars as if ordered: a corner group of intNumBundle
        /// bars, then the intNumBar[k]−2 intermediate bars of side k, and so on.
        /// </summary>
        private double[] GetPtsPositionsAccordingToIdxes(int index)
        {
            int pointsCount = rcParam.intAddPtsIdx[index].Length;
            double[] ptsPosition = new double[pointsCount * 3];
            int nextMainBarStartIdx = rcParam.intNumBundle;
            int iteratorBarPoints = 1;
            int iteratorSectPoints = 1;
            int numOfPtsInCurSide = 0;
            int numOfCurSidePts = 2;

            while (nextMainBarStartIdx < rcReinf.intBarNum)
            {
                // Example with one bar per corner and intNumBar {4,3}: bar 0 is a corner, bars 1
                // and 2 are numbers 1 and 2, bar 3 is a corner, bar 4 is number 3. Points come out
                // in walk order, and an unmatched number leaves zeros.
                if (rcParam.intNumBar[numOfPtsInCurSide] > numOfCurSidePts)
                {
                    for (int j = 0; j < pointsCount; j++)
                    {
                        if (iteratorSectPoints == rcParam.intAddPtsIdx[index][j])
                        {
                            Util.SetPnt(ptsPosition, iteratorBarPoints, Util.GetX(rcReinf.Bar[nextMainBarStartIdx].dblPoints, 1), Util.GetY(rcReinf.Bar[nextMainBarStartIdx].dblPoints, 1), Util.GetZ(rcReinf.Bar[nextMainBarStartIdx].dblPoints, 1));
                            iteratorBarPoints++;
                            break;
                        }
                    }

                    iteratorSectPoints++;
                    nextMainBarStartIdx++;
                    numOfCurSidePts++;
                }
                else
                {
                    numOfPtsInCurSide++;
                    numOfCurSidePts = 2;
                    nextMainBarStartIdx += rcParam.intNumBundle;
                }
            }

            return ptsPosition;
        }

        /// <summary>
        /// Moves each point toward its opposite point (i+N/2, wrapped) by (bend diameter − bar
        /// diameter)/2, e.g. 8 for bend 32 and bar 16. The stirrup builders take their corner
        /// directions from these centres.
        /// </summary>
        private double[] GetBendCircleCenters(double[] mainBarsPts)
        {
            int ptCnt = mainBarsPts.Length / 3;
            double[] bendCirclesCenters = new double[mainBarsPts.Length];

            for (int i = 1; i <= ptCnt; i++)
            {
                int nextMainBarsPtIndex = i + ptCnt / 2;
                int prevMainBarsPtIndex = nextMainBarsPtIndex > ptCnt ? nextMainBarsPtIndex - ptCnt : nextMainBarsPtIndex;

                double[] tmpVec = Geom.VecDefine(Util.GetPoint(mainBarsPts, i), Util.GetPoint(mainBarsPts, prevMainBarsPtIndex));
                tmpVec = Geom.VecUnit(tmpVec);
                tmpVec = Geom.VecMultiply(tmpVec, (rcSt.Elem[rcParam.intStirMatIdx].dblBendDiam - rcSt.Elem[rcParam.intBarMatIdx].dblDiam) / 2);
                double[] newBendCircleCenter = Geom.VecAdd(Util.GetPoint(mainBarsPts, i), tmpVec);
                Util.SetPnt(bendCirclesCenters, i, Util.GetX(newBendCircleCenter, 1), Util.GetY(newBendCircleCenter, 1), Util.GetZ(newBendCircleCenter, 1));
            }

            return bendCirclesCenters;
        }

        /// <summary>
        /// True when any segment of one stirrup crosses any segment of the other, or when an
        /// endpoint lies closer to the other's segment than that segment's stirrup diameter.
        /// Stirrups with fewer than two points never collide.
        /// </summary>
        private bool IsColisionBetween(RnfStirrup Stir1, RnfStirrup Stir2)
        {
            if ((Stir1.intNumPts > 1) && (Stir2.intNumPts > 1))
            {
                double[] IntersectionPoint = new double[3];
                for (int Start1 = 0; Start1 < Stir1.intNumPts - 1; Start1++)
                {
                	for (int Start2 = 0; Start2 < Stir2.intNumPts - 1; Start2++)
                	{
                        if (REXGeometry.IsIntersectionLine2D(Util.GetPoint(Stir1.dblPoints, Start1 + 1), Util.GetPoint(Stir1.dblPoints, Start1 + 2),
                                                                Util.GetPoint(Stir2.dblPoints, Start2 + 1), Util.GetPoint(Stir2.dblPoints, Start2 + 2), true, out IntersectionPoint))
                            return true;

                        if ((GetDistanceToVector2D(Util.GetPoint(Stir1.dblPoints, Start1 + 1), Util.GetPoint(Stir1.dblPoints, Start1 + 2), Util.GetPoint(Stir2.dblPoints, Start2 + 1)) < (Stir1.dblDiam)) ||
                            (GetDistanceToVector2D(Util.GetPoint(Stir1.dblPoints, Start1 + 1), Util.GetPoint(Stir1.dblPoints, Start1 + 2), Util.GetPoint(Stir2.dblPoints, Start2 + 2)) < (Stir1.dblDiam)) ||
                            (GetDistanceToVector2D(Util.GetPoint(Stir2.dblPoints, Start2 + 1), Util.GetPoint(Stir2.dblPoints, Start2 + 2), Util.GetPoint(Stir1.dblPoints, Start1 + 1)) < (Stir2.dblDiam)) ||
                            (GetDistanceToVector2D(Util.GetPoint(Stir2.dblPoints, Start2 + 1), Util.GetPoint(Stir2.dblPoints, Start2 + 2), Util.GetPoint(Stir1.dblPoints, Start1 + 2)) < (Stir2.dblDiam)))
                            return true;
                	}
                }
            }
            return false;
        }

        /// <summary>
        /// Distance in plan from pt to the segment pt1–pt2. The line is written as Bx − y + C = 0,
        /// or x − x1 = 0 when vertical; when the projection falls outside the segment, the distance
        /// to the nearer end replaces it.
        /// </summary>
        private double GetDistanceToVector2D(double[] pt1, double[] pt2, double[] pt)
        {
            double A, B, C;

            /// The point p projection on line
            if (Math.Abs(pt1[0] - pt2[0]) > (REXGeometry.EpsilonLength))
            {
                A = -1.0;
                B = (pt2[1] - pt1[1]) / (pt2[0] - pt1[0]);
                C = pt1[1] - B * pt1[0];
            }
            else
            {	/// solution for a vertical line
                A = 0.0;
                B = 1.0;
                C = -pt1[0];
            }

            double DistanceToLine = Math.Abs(A * pt[1] + B * pt[0] + C) / Math.Sqrt(A * A + B * B);

            double Length2 = REXGeometry.DotProduct(REXGeometry.Subtract(pt1, pt2), REXGeometry.Subtract(pt1, pt2));
            if (Math.Abs(Length2) > REXGeometry.EpsilonLength)
            {
                double t = REXGeometry.DotProduct(REXGeometry.Subtract(pt, pt1), REXGeometry.Subtract(pt2, pt1)) / Length2;
                double[] Projection = REXGeometry.Add(pt1, REXGeometry.Multiply((REXGeometry.Subtract(pt2, pt1)), t));
                double Dist1 = REXGeometry.GetLength(REXGeometry.Subtract(pt1, Projection));
                double Dist2 = REXGeometry.GetLength(REXGeometry.Subtract(pt2, Projection));
                double LengthSegment = REXGeometry.GetLength(REXGeometry.Subtract(pt2, pt1));
                // Example: pt1 (0,0), pt2 (10,0), pt (15,3). The line distance is 3, but the
                // projection lies 15 from pt1, beyond the segment, so the result is the distance
                // to pt2, √34 ≈ 5.83.
                if ((Dist1 > LengthSegment + REXGeometry.EpsilonLength) && (Dist1 > Dist2))
                {
                    DistanceToLine = REXGeometry.GetLength(REXGeometry.Subtract(pt2, pt));
                }
                else if ((Dist2 > LengthSegment + REXGeometry.EpsilonLength) && (Dist2 > Dist1))
                {
                    DistanceToLine = REXGeometry.GetLength(REXGeometry.Subtract(pt1, pt));
                }
            }
            return DistanceToLine;
        }

        /// <summary>
        /// Returns zero when either point is null, so callers get no exception for a missing
        /// corner.
        /// </summary>
        private double GetPtsDist(GALRIVOPoint p1, GALRIVOPoint p2)
        {
            if ((p1 == null) || (p2 == null))
                return 0.0;
            GALRIVOVector vect = new GALRIVOVector(p1, p2);
            return vect.Length;
        }

        /// <summary>
        /// Wraps RefIdx+Change into 0..Count−1, negative values included: 1−3 with Count 6 gives 4.
        /// </summary>
        private int GetPtIdx(int RefIdx, int Change, int Count)
        {
            int NewPtIdx = RefIdx + Change;
            NewPtIdx = NewPtIdx % Count;
            return (NewPtIdx >= 0) ? NewPtIdx : NewPtIdx + Count;
        }

        /// <summary>
        /// Same wrap, but steps backward on a reversed section: start 2 with change 3 and Count 8
        /// gives 7 reversed and 5 forward.
        /// </summary>
        private int GetPtIdx(int RefIdx, int Change, int Count, bool ReversedSection)
        {
            int NewRefIdx = RefIdx;
            if (ReversedSection)
                NewRefIdx -= Change;
            else
                NewRefIdx += Change;

            int NewPtIdx = NewRefIdx % Count;
            return (NewPtIdx >= 0) ? NewPtIdx : NewPtIdx + Count;
        }

        /// <summary>
        /// Offsets both edges meeting at _ptMain by the cover plus m_BarEps along their normals and
        /// intersects the offset lines, giving the corner of the covered region. Mirror swaps the
        /// neighbours. Returns null unless all points exist and the cover is positive.
        /// </summary>
        private GALRIVOPoint CalcCoverPnt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _Cover)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _Cover > m_Eps)
            {
                _Cover += m_BarEps;

                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                }

                // Cover on left
                GALRIVOVector A = new GALRIVOVector(_ptLeft, _ptMain);
                GALRIVOVector LeftDist = new GALRIVOVector(_ptLeft, _ptMain).Normal.Unitary * _Cover;
                GALRIVOPoint LeftPt = _ptMain + LeftDist;

                // Cover on right
                GALRIVOVector B = new GALRIVOVector(_ptMain, _ptRight);
                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _Cover;
                GALRIVOPoint RightPt = _ptMain + RightDist;

                GALRIVOLine SegA = A.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = B.ToLine();
                SegB.MoveTo(RightPt);

                return GALRIVOGeom.Intersection(SegA, SegB);
            }
            else
                return null;
        }

		/// <summary>
		/// Two-cover variant: zero covers are allowed, Mirror also swaps the covers, and the offset
		/// points start from the neighbours instead of from _ptMain.
		/// </summary>
		private GALRIVOPoint CalcCoverPnt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _CoverLeft, double _CoverRight)
		{
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _CoverLeft >= m_Eps && _CoverRight >= m_Eps)
            {
                _CoverLeft += m_BarEps;
                _CoverRight += m_BarEps;

                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                    double tmpCov = _CoverLeft;
                    _CoverLeft = _CoverRight;
                    _CoverRight = tmpCov;
                }

                // Cover on left
                GALRIVOVector A = new GALRIVOVector(_ptLeft, _ptMain);
                GALRIVOVector LeftDist = new GALRIVOVector(_ptLeft, _ptMain).Normal.Unitary * _CoverLeft;
                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                // Cover on right
                GALRIVOVector B = new GALRIVOVector(_ptMain, _ptRight);
                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _CoverRight;
                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = A.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = B.ToLine();
                SegB.MoveTo(RightPt);

                return GALRIVOGeom.Intersection(SegA, SegB);
            }
            else
                return null;
		}

        /// <summary>
        /// Like the two-cover variant, but with strictly positive covers; _MirrorAngle flips both
        /// offsets to the other side.
        /// </summary>
        private GALRIVOPoint CalcCoverPnt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _CoverLeft, double _CoverRight, bool _MirrorAngle)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _CoverLeft > m_Eps && _CoverRight > m_Eps)
            {
                _CoverLeft += m_BarEps;
                _CoverRight += m_BarEps;

                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                    double tmpCov = _CoverLeft;
                    _CoverLeft = _CoverRight;
                    _CoverRight = tmpCov;
                }

                // Cover on left
                GALRIVOVector A = new GALRIVOVector(_ptLeft, _ptMain);
                GALRIVOVector LeftDist = new GALRIVOVector(_ptLeft, _ptMain).Normal.Unitary * _CoverLeft;
                if (_MirrorAngle)
                    LeftDist = -LeftDist;
                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                // Cover on right
                GALRIVOVector B = new GALRIVOVector(_ptMain, _ptRight);
                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _CoverRight;
                if (_MirrorAngle)
                    RightDist = -RightDist;
                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = A.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = B.ToLine();
                SegB.MoveTo(RightPt);

                return GALRIVOGeom.Intersection(SegA, SegB);
            }
            else
                return null;
        }

        /// <summary>
        /// Point beside _ptMain at cover plus half the bar diameter, along the normal of
        /// _ptMain→_ptEnd. _LeftSide, toggled by Mirror, flips the side.
        /// </summary>
        private GALRIVOPoint CalcSpecCoverPnt(GALRIVOPoint _ptMain, GALRIVOPoint _ptEnd, bool _LeftSide, double _Cover, double _BarDiam)
        {
            if (_ptMain != null && _ptEnd != null && _Cover >= m_Eps && _BarDiam > m_Eps)
            {
                if (Mirror)
                    _LeftSide = !_LeftSide;

                GALRIVOVector a = new GALRIVOVector(_ptMain, _ptEnd);
                GALRIVOVector dist = a.Normal.Unitary;
                if (_LeftSide)
                    dist *= -1.0;

                return new GALRIVOPoint(_ptMain) + dist * (_Cover + 0.5 * _BarDiam);
            }
            else
                return null;
        }

        /// <summary>
        /// Same point, also returning the unit offset direction, or null with a null point when the
        /// inputs fail.
        /// </summary>
        private GALRIVOPoint CalcSpecCoverPnt(GALRIVOPoint _ptMain, GALRIVOPoint _ptEnd, bool _LeftSide, double _Cover, double _BarDiam, ref GALRIVOVector _distVec)
        {
            if (_ptMain != null && _ptEnd != null && _Cover >= m_Eps && _BarDiam > m_Eps)
            {
                if (Mirror)
                    _LeftSide = !_LeftSide;

                GALRIVOVector a = new GALRIVOVector(_ptMain, _ptEnd);
                GALRIVOVector dist = a.Normal.Unitary;
                if (_LeftSide)
                    dist *= -1.0;

                GALRIVOPoint Result = new GALRIVOPoint(_ptMain) + dist * (_Cover + 0.5 * _BarDiam);

                _distVec = dist.Unitary;
                return Result; 
            }
            else
            {
                _distVec = null;
                return null;
            }
        }

        /// <summary>
        /// Start, evenly spaced interior points and end of a segment, split into Num =
        /// ceil(length/spacing) equal parts. Example with 1000 and 300: Num 4, points at 0, 250,
        /// 500, 750 and 1000. A length not above the spacing gives the two ends only.
        /// </summary>
        private List<GALRIVOPoint> CalcBallDistPts(GALRIVOPoint _ptStart, GALRIVOPoint _ptEnd, double _Spacing)
        {
            List<GALRIVOPoint> BarArray = new List<GALRIVOPoint>();

            if (_ptStart != null && _ptEnd != null && _ptStart != _ptEnd && _Spacing > 0.001)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptStart);
                    _ptStart = new GALRIVOPoint(_ptEnd);
                    _ptEnd = new GALRIVOPoint(tmpPt);
                }

                BarArray.Add(_ptStart);
                GALRIVOVector vec = new GALRIVOVector(_ptStart, _ptEnd);
                if (vec.Length > _Spacing)
                {
                    int Num = (int)Math.Ceiling(vec.Length / _Spacing);
                    double NewLen = vec.Length / Num;
                    vec = vec.Unitary * NewLen;
                    GALRIVOPoint TmpPt = new GALRIVOPoint(_ptStart);

                    for (int i = 0; i < Num - 1; i++)
                    {
                        TmpPt += vec;
                        BarArray.Add(TmpPt);
                    }
                }
                BarArray.Add(_ptEnd);
            }
            return BarArray;
        }

        /// <summary>
        /// Same points, also returning the segment normal, taken after any Mirror swap. _distVec
        /// stays unchanged when the input is rejected.
        /// </summary>
        private List<GALRIVOPoint> CalcBallDistPts(GALRIVOPoint _ptStart, GALRIVOPoint _ptEnd, double _Spacing, ref GALRIVOVector _distVec)
        {
            List<GALRIVOPoint> BarArray = new List<GALRIVOPoint>();

            if (_ptStart != null && _ptEnd != null && _ptStart != _ptEnd && _Spacing > 0.001)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptStart);
                    _ptStart = new GALRIVOPoint(_ptEnd);
                    _ptEnd = new GALRIVOPoint(tmpPt);
                }

                BarArray.Add(_ptStart);
                GALRIVOVector vec = new GALRIVOVector(_ptStart, _ptEnd);
                if (vec.Length > _Spacing)
                {
                    int Num = (int)Math.Ceiling(vec.Length / _Spacing);
                    double NewLen = vec.Length / Num;
                    vec = vec.Unitary * NewLen;
                    GALRIVOPoint TmpPt = new GALRIVOPoint(_ptStart);

                    for (int i = 0; i < Num - 1; i++)
                    {
                        TmpPt += vec;
                        BarArray.Add(TmpPt);
                    }
                }
                BarArray.Add(_ptEnd);

                _distVec = (new GALRIVOVector(_ptStart, _ptEnd)).Normal;
            }
            return BarArray;
        }

        /// <summary>
        /// Centre of a bar seated in a stirrup bend at _ptMain. Each edge is offset by the cover
        /// toward the inside, choosing the sign whose direction is nearer the other edge. The
        /// offset lines meet at Result, and the bar centre lies further along the bisector.
        /// </summary>
        private GALRIVOPoint CalcBallCornerPt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _Cover, double _StirDiam, double _BallDiam, double _StirBendDiam, bool _MirrorAngle)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _Cover > m_Eps)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                }

                GALRIVOVector LeftEnd = new GALRIVOVector(_ptMain, _ptLeft).Unitary;
                GALRIVOVector RightEnd = new GALRIVOVector(_ptMain, _ptRight).Unitary;
                GALRIVOVector BallCenterDir = new GALRIVOVector(Geom.VecUnit(Geom.VecAdd(LeftEnd.ToArray(), RightEnd.ToArray())));
                GALRIVOVector LeftDist = new GALRIVOVector(_ptMain, _ptLeft).Normal.Unitary * _Cover;
                if (Geom.GetAngleByVectors(RightEnd.ToArray(), LeftDist.ToArray()) > Geom.GetAngleByVectors(RightEnd.ToArray(), (-LeftDist).ToArray()))
                    LeftDist = -LeftDist;
                if (_MirrorAngle)
                    LeftDist = -LeftDist;

                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _Cover;
                if (Geom.GetAngleByVectors(LeftEnd.ToArray(), RightDist.ToArray()) > Geom.GetAngleByVectors(LeftEnd.ToArray(), (-RightDist).ToArray()))
                    RightDist = -RightDist;
                if (_MirrorAngle)
                    RightDist = -RightDist;

                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = LeftEnd.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = RightEnd.ToLine();
                SegB.MoveTo(RightPt);

                GALRIVOPoint Result = GALRIVOGeom.Intersection(SegA, SegB);

                // x is the sine of half the corner angle. For a near-zero angle, a vanished
                // bisector falls back to −LeftEnd and only half a stirrup diameter is added.
                double x = Math.Sin(Geom.GetAngleByVectors(LeftEnd.ToArray(), RightEnd.ToArray()) / 2.0);
                double x1 = 0.0;
                if (Math.Abs(x) < 0.001)
                {
                    if (Geom.VecLen(BallCenterDir.ToArray()) == 0.0)
                        BallCenterDir = new GALRIVOVector(Geom.VecMultiply(LeftEnd.ToArray(), -1.0));
                    x1 += _StirDiam / 2.0;
                }
                else
                {
                    // Otherwise the bend term is r/x − r, with r half the bend diameter, plus half
                    // the stirrup and bar diameters. Example at 90° with stirrup 0, bend 32, bar
                    // 16: 16/0.7071 − 16 + 8 ≈ 14.6, so the bar touches the inner face of the
                    // bend. A zero bend divides the last term by x.
                    x1 += (_StirDiam + _StirBendDiam * (1.0 - x)) / (2.0 * x);
                }
                x1 += (_StirDiam + _BallDiam) / 2.0 / (_StirBendDiam == 0.0 ? x : 1.0);

                BallCenterDir *= x1;

                return Result + BallCenterDir;
            }
            else
                return null;
        }

        /// <summary>
        /// Same computation, also returning the unit bisector as the hook direction; the T and L
        /// routines use this one.
        /// </summary>
        private GALRIVOPoint CalcBallCornerPt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _Cover, double _StirDiam, double _BallDiam, double _StirBendDiam, bool _MirrorAngle, ref GALRIVOVector _distVec)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _Cover > m_Eps)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                }

                GALRIVOVector LeftEnd = new GALRIVOVector(_ptMain, _ptLeft).Unitary;
                GALRIVOVector RightEnd = new GALRIVOVector(_ptMain, _ptRight).Unitary;
                GALRIVOVector BallCenterDir = new GALRIVOVector(Geom.VecUnit(Geom.VecAdd(LeftEnd.ToArray(), RightEnd.ToArray())));

                _distVec = BallCenterDir.Unitary;

                GALRIVOVector LeftDist = new GALRIVOVector(_ptMain, _ptLeft).Normal.Unitary * _Cover;
                if (Geom.GetAngleByVectors(RightEnd.ToArray(), LeftDist.ToArray()) > Geom.GetAngleByVectors(RightEnd.ToArray(), (-LeftDist).ToArray()))
                    LeftDist = -LeftDist;

                if (_MirrorAngle)
                    LeftDist = -LeftDist;

                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _Cover;
                if (Geom.GetAngleByVectors(LeftEnd.ToArray(), RightDist.ToArray()) > Geom.GetAngleByVectors(LeftEnd.ToArray(), (-RightDist).ToArray()))
                    RightDist = -RightDist;

                if (_MirrorAngle)
                    RightDist = -RightDist;

                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = LeftEnd.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = RightEnd.ToLine();
                SegB.MoveTo(RightPt);

                GALRIVOPoint Result = GALRIVOGeom.Intersection(SegA, SegB);

                double x = Math.Sin(Geom.GetAngleByVectors(LeftEnd.ToArray(), RightEnd.ToArray()) / 2.0);
                double x1 = 0.0;
                if (Math.Abs(x) < 0.001)
                {
                    if (Geom.VecLen(BallCenterDir.ToArray()) == 0.0)
                        BallCenterDir = new GALRIVOVector(Geom.VecMultiply(LeftEnd.ToArray(), -1.0));
                    x1 += _StirDiam / 2.0;
                }
                else
                {
                    x1 += (_StirDiam + _StirBendDiam * (1.0 - x)) / (2.0 * x);
                }
                x1 += (_StirDiam + _BallDiam) / 2.0 / (_StirBendDiam == 0.0 ? x : 1.0);

                BallCenterDir *= x1;

                return Result + BallCenterDir;
            }
            else
            {
                _distVec = null;
                return null;
            }
        }

        /// <summary>
        /// Two-cover variant: zero covers are allowed, and Mirror swaps the covers along with the
        /// neighbours.
        /// </summary>
        private GALRIVOPoint CalcBallCornerPt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _CoverLeft, double _CoverRight, double _StirDiam, double _BallDiam, double _StirBendDiam, bool _MirrorAngle)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _CoverLeft >= m_Eps && _CoverRight >= m_Eps)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                    double tmpCov = _CoverLeft;
                    _CoverLeft = _CoverRight;
                    _CoverRight = tmpCov;
                }

                GALRIVOVector LeftEnd = new GALRIVOVector(_ptMain, _ptLeft).Unitary;
                GALRIVOVector RightEnd = new GALRIVOVector(_ptMain, _ptRight).Unitary;
                GALRIVOVector BallCenterDir = new GALRIVOVector(Geom.VecUnit(Geom.VecAdd(LeftEnd.ToArray(), RightEnd.ToArray())));

                GALRIVOVector LeftDist = new GALRIVOVector(_ptMain, _ptLeft).Normal.Unitary * _CoverLeft;
                if (Geom.GetAngleByVectors(RightEnd.ToArray(), LeftDist.ToArray()) > Geom.GetAngleByVectors(RightEnd.ToArray(), (-LeftDist).ToArray()))
                    LeftDist = -LeftDist;

                if (_MirrorAngle)
                    LeftDist = -LeftDist;

                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _CoverRight;
                if (Geom.GetAngleByVectors(LeftEnd.ToArray(), RightDist.ToArray()) > Geom.GetAngleByVectors(LeftEnd.ToArray(), (-RightDist).ToArray()))
                    RightDist = -RightDist;

                if (_MirrorAngle)
                    RightDist = -RightDist;

                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = LeftEnd.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = RightEnd.ToLine();
                SegB.MoveTo(RightPt);

                GALRIVOPoint Result = GALRIVOGeom.Intersection(SegA, SegB);

                double x = Math.Sin(Geom.GetAngleByVectors(LeftEnd.ToArray(), RightEnd.ToArray()) / 2.0);
                double x1 = 0.0;
                if (Math.Abs(x) < 0.001)
                {
                    if (Geom.VecLen(BallCenterDir.ToArray()) == 0.0)
                        BallCenterDir = new GALRIVOVector(Geom.VecMultiply(LeftEnd.ToArray(), -1.0));
                    x1 += _StirDiam / 2.0;
                }
                else
                {
                    x1 += (_StirDiam + _StirBendDiam * (1.0 - x)) / (2.0 * x);
                }
                x1 += (_StirDiam + _BallDiam) / 2.0 / (_StirBendDiam == 0.0 ? x : 1.0);

                BallCenterDir *= x1;

                return Result + BallCenterDir;
            }
            else
                return null;
        }

        /// <summary>
        /// Two-cover variant that also returns the unit bisector, or null on rejected input.
        /// </summary>
        private GALRIVOPoint CalcBallCornerPt(GALRIVOPoint _ptMain, GALRIVOPoint _ptLeft, GALRIVOPoint _ptRight, double _CoverLeft, double _CoverRight, double _StirDiam, double _BallDiam, double _StirBendDiam, bool _MirrorAngle, ref GALRIVOVector _distVec)
        {
            if (_ptMain != null && _ptLeft != null && _ptRight != null && _CoverLeft >= m_Eps && _CoverRight >= m_Eps)
            {
                if (Mirror)
                {
                    GALRIVOPoint tmpPt = new GALRIVOPoint(_ptLeft);
                    _ptLeft = new GALRIVOPoint(_ptRight);
                    _ptRight = new GALRIVOPoint(tmpPt);
                    double tmpCov = _CoverLeft;
                    _CoverLeft = _CoverRight;
                    _CoverRight = tmpCov;
                }

                GALRIVOVector LeftEnd = new GALRIVOVector(_ptMain, _ptLeft).Unitary;
                GALRIVOVector RightEnd = new GALRIVOVector(_ptMain, _ptRight).Unitary;
                GALRIVOVector BallCenterDir = new GALRIVOVector(Geom.VecUnit(Geom.VecAdd(LeftEnd.ToArray(), RightEnd.ToArray())));

                _distVec = BallCenterDir.Unitary;

                GALRIVOVector LeftDist = new GALRIVOVector(_ptMain, _ptLeft).Normal.Unitary * _CoverLeft;
                if (Geom.GetAngleByVectors(RightEnd.ToArray(), LeftDist.ToArray()) > Geom.GetAngleByVectors(RightEnd.ToArray(), (-LeftDist).ToArray()))
                    LeftDist = -LeftDist;

                if (_MirrorAngle)
                    LeftDist = -LeftDist;

                GALRIVOPoint LeftPt = _ptLeft + LeftDist;

                GALRIVOVector RightDist = new GALRIVOVector(_ptMain, _ptRight).Normal.Unitary * _CoverRight;
                if (Geom.GetAngleByVectors(LeftEnd.ToArray(), RightDist.ToArray()) > Geom.GetAngleByVectors(LeftEnd.ToArray(), (-RightDist).ToArray()))
                    RightDist = -RightDist;

                if (_MirrorAngle)
                    RightDist = -RightDist;

                GALRIVOPoint RightPt = _ptRight + RightDist;

                GALRIVOLine SegA = LeftEnd.ToLine();
                SegA.MoveTo(LeftPt);
                GALRIVOLine SegB = RightEnd.ToLine();
                SegB.MoveTo(RightPt);

                GALRIVOPoint Result = GALRIVOGeom.Intersection(SegA, SegB);

                double x = Math.Sin(Geom.GetAngleByVectors(LeftEnd.ToArray(), RightEnd.ToArray()) / 2.0);
                double x1 = 0.0;
                if (Math.Abs(x) < 0.001)
                {
                    if (Geom.VecLen(BallCenterDir.ToArray()) == 0.0)
                        BallCenterDir = new GALRIVOVector(Geom.VecMultiply(LeftEnd.ToArray(), -1.0));
                    x1 += _StirDiam / 2.0;
                }
                else
                {
                    x1 += (_StirDiam + _StirBendDiam * (1.0 - x)) / (2.0 * x);
                }
                x1 += (_StirDiam + _BallDiam) / 2.0 / (_StirBendDiam == 0.0 ? x : 1.0);

                BallCenterDir *= x1;

                return Result + BallCenterDir;
            }
            else
            {
                _distVec = null;
                return null;
            }
        }

        /// <summary>
        /// Intermediate bars along a face. Both corner bars are projected onto the face line, the
        /// span is split into ceil(span/spacing) parts, and interior points are moved off the face
        /// by cover + stirrup diameter + half a bar diameter. End points are included only when
        /// _WithoutEndPts is false.
        /// </summary>
        private List<GALRIVOPoint> CalcBallSegmentPts(GALRIVOPoint _ptLineStart, GALRIVOPoint _ptLineEnd, GALRIVOPoint _ptCornerStart, GALRIVOPoint _ptCornerEnd,
                                                   double _Cover, double _StirDiam, double _BallDiam, double _StirBendDiam, double _Spacing, bool _Leftside, bool _WithoutEndPts)
        {
            if (_ptLineStart != null && _ptLineEnd != null && _ptCornerStart != null && _ptCornerEnd != null && _Cover >= m_Eps && _StirDiam >= m_Eps && _BallDiam >= m_Eps && _StirBendDiam >= m_Eps)
            {
                List<GALRIVOPoint> BarArray = new List<GALRIVOPoint>();
                if (Mirror)
                    _Leftside = !_Leftside;

                GALRIVOVector MainSeg = new GALRIVOVector(_ptLineStart, _ptLineEnd);
                GALRIVOPoint ptMainProjStart = MainSeg.Project(_ptCornerStart);
                GALRIVOPoint ptMainProjEnd = MainSeg.Project(_ptCornerEnd);
                GALRIVOVector SidePart = new GALRIVOVector(ptMainProjStart, ptMainProjEnd);
                GALRIVOVector TotalDist = SidePart.Normal.Unitary;
                if (_Leftside)
                    TotalDist *= -1.0;
                TotalDist *= _Cover + _StirDiam + 0.5 * _BallDiam;

                int Num = (int)Math.Ceiling(SidePart.Length / _Spacing);
                double NewLen = SidePart.Length / Num;
                GALRIVOVector vec = SidePart.Unitary * NewLen;

                GALRIVOPoint TmpPt = new GALRIVOPoint(ptMainProjStart);

                if (!_WithoutEndPts)
                    BarArray.Add(_ptCornerStart);

                for (int i = 0; i < Num - 1; i++)
                {
                    TmpPt += vec;
                    BarArray.Add(TmpPt + TotalDist);
                }

                if (!_WithoutEndPts)
                    BarArray.Add(_ptCornerEnd);


                return BarArray;
            }
            else
                return null;
        }

        /// <summary>
        /// Count version: the span is split into _Count−1 equal parts, giving _Count−2 interior
        /// bars; 800 with count 5 gives bars at 200, 400 and 600. The returned normal is not
        /// flipped by _Leftside. _StirBendDiam only enters the input check.
        /// </summary>
        private List<GALRIVOPoint> CalcBallSegmentPts(GALRIVOPoint _ptLineStart, GALRIVOPoint _ptLineEnd, GALRIVOPoint _ptCornerStart, GALRIVOPoint _ptCornerEnd,
                                                   double _Cover, double _StirDiam, double _BallDiam, double _StirBendDiam, int _Count, bool _Leftside, bool _WithoutEndPts,
                                                   ref GALRIVOVector _distVec)
        {
            if (_ptLineStart != null && _ptLineEnd != null && _ptCornerStart != null && _ptCornerEnd != null && _Cover >= m_Eps && _StirDiam >= m_Eps && _BallDiam >= m_Eps && _StirBendDiam >= m_Eps)
            {
                List<GALRIVOPoint> BarArray = new List<GALRIVOPoint>();
                if (Mirror)
                    _Leftside = !_Leftside;

                GALRIVOVector MainSeg = new GALRIVOVector(_ptLineStart, _ptLineEnd);
                GALRIVOPoint ptMainProjStart = MainSeg.Project(_ptCornerStart);
                GALRIVOPoint ptMainProjEnd = MainSeg.Project(_ptCornerEnd);
                GALRIVOVector SidePart = new GALRIVOVector(ptMainProjStart, ptMainProjEnd);
                GALRIVOVector Dist = SidePart.Normal.Unitary;
                if (_Leftside)
                    Dist *= -1.0;
                Dist *= _Cover + _StirDiam + 0.5 * _BallDiam;

                _distVec = SidePart.Normal.Unitary;

                double NewLen = SidePart.Length / (_Count - 1);
                GALRIVOVector vec = SidePart.Unitary * NewLen;

                GALRIVOPoint TmpPt = new GALRIVOPoint(ptMainProjStart);

                if (!_WithoutEndPts)
                    BarArray.Add(_ptCornerStart);

                for (int i = 0; i < _Count - 2; i++)
                {
                    TmpPt += vec;
                    BarArray.Add(TmpPt + Dist);
                }

                if (!_WithoutEndPts)
                    BarArray.Add(_ptCornerEnd);

                return BarArray;
            }
            else
            {
                _distVec = null;
                return null;
            }
        }
 
        /// <summary>
        /// Centre of a bar touching two stirrup legs. Each leg's line is moved sideways by half its
        /// diameter plus half the bar's, and the moved lines are intersected. Example: legs of 8
        /// with a bar of 16 are both moved 12.
        /// </summary>
        private GALRIVOPoint CalcBallIntersectPt(GALRIVOPoint _ptBar1Start, GALRIVOPoint _ptBar1End, GALRIVOPoint _ptBar2Start, GALRIVOPoint _ptBar2End, double _Bar1Diam, double _Bar2Diam, double _BallDiam, bool _Bar1LeftSide, bool _Bar2LeftSide)
        {
            if (_ptBar1Start != null && _ptBar1End != null && _ptBar2Start != null && _ptBar2End != null && _Bar1Diam > m_Eps && _Bar2Diam > m_Eps && _BallDiam > m_Eps)
            {
                if (Mirror)
                {
                    _Bar1LeftSide = !_Bar1LeftSide;
                    _Bar2LeftSide = !_Bar2LeftSide;
                }

                GALRIVOVector ab = new GALRIVOVector(_ptBar1Start, _ptBar1End);
                GALRIVOVector cd = new GALRIVOVector(_ptBar2Start, _ptBar2End);
                GALRIVOVector moveab = ab.Normal.Unitary * 0.5 * (_Bar1Diam + _BallDiam);
                if (_Bar1LeftSide)
                    moveab = -moveab;
                GALRIVOVector movecd = cd.Normal.Unitary * 0.5 * (_Bar2Diam + _BallDiam);
                if (_Bar2LeftSide)
                    movecd = -movecd;

                GALRIVOPoint movedStartab = _ptBar1Start + moveab;
                GALRIVOLine NewAB = ab.ToLine();
                NewAB.MoveTo(movedStartab);

                GALRIVOPoint movedStartcd = _ptBar2Start + movecd;
                GALRIVOLine NewCD = cd.ToLine();
                NewCD.MoveTo(movedStartcd);

                return GALRIVOGeom.Intersection(NewAB, NewCD);
            }
            else
                return null;
        }

        /// <summary>
        /// Same point, also returning the unit sum of the two shifts as the hook direction, which
        /// points between the two legs.
        /// </summary>
        private GALRIVOPoint CalcBallIntersectPt(GALRIVOPoint _ptBar1Start, GALRIVOPoint _ptBar1End, GALRIVOPoint _ptBar2Start, GALRIVOPoint _ptBar2End, double _Bar1Diam, double _Bar2Diam, double _BallDiam, bool _Bar1LeftSide, bool _Bar2LeftSide, ref GALRIVOVector _distVec)
        {
            if (_ptBar1Start != null && _ptBar1End != null && _ptBar2Start != null && _ptBar2End != null && _Bar1Diam > m_Eps && _Bar2Diam > m_Eps && _BallDiam > m_Eps)
            {
                if (Mirror)
                {
                    _Bar1LeftSide = !_Bar1LeftSide;
                    _Bar2LeftSide = !_Bar2LeftSide;
                }

                GALRIVOVector ab = new GALRIVOVector(_ptBar1Start, _ptBar1End);
                GALRIVOVector cd = new GALRIVOVector(_ptBar2Start, _ptBar2End);
                GALRIVOVector moveab = ab.Normal.Unitary * 0.5 * (_Bar1Diam + _BallDiam);
                if (_Bar1LeftSide)
                    moveab = -moveab;
                GALRIVOVector movecd = cd.Normal.Unitary * 0.5 * (_Bar2Diam + _BallDiam);
                if (_Bar2LeftSide)
                    movecd = -movecd;

                GALRIVOPoint movedStartab = _ptBar1Start + moveab;
                GALRIVOLine NewAB = ab.ToLine();
                NewAB.MoveTo(movedStartab);

                GALRIVOPoint movedStartcd = _ptBar2Start + movecd;
                GALRIVOLine NewCD = cd.ToLine();
                NewCD.MoveTo(movedStartcd);

                _distVec = moveab + movecd;
                _distVec = _distVec.Unitary;

                return GALRIVOGeom.Intersection(NewAB, NewCD);
            }
            else
            {
                _distVec = null;
                return null;
            }
        }

        /// <summary>
        /// Variant that takes the first leg as a vector, moved from its Start.
        /// </summary>
        private GALRIVOPoint CalcBallIntersectPt(GALRIVOVector _Bar1Seg, GALRIVOPoint _ptBar2Start, GALRIVOPoint _ptBar2End, double _Bar1Diam, double _Bar2Diam, double _BallDiam, bool _Bar1LeftSide, bool _Bar2LeftSide)
        {
            if (_Bar1Seg != null && _ptBar2Start != null && _ptBar2End != null && _Bar1Diam > m_Eps && _Bar2Diam > m_Eps && _BallDiam > m_Eps)
            {
                if (Mirror)
                {
                    _Bar1LeftSide = !_Bar1LeftSide;
                    _Bar2LeftSide = !_Bar2LeftSide;
                }

                GALRIVOVector ab = _Bar1Seg;
                GALRIVOVector cd = new GALRIVOVector(_ptBar2Start, _ptBar2End);
                GALRIVOVector moveab = ab.Normal.Unitary * 0.5 * (_Bar1Diam + _BallDiam);
                if (_Bar1LeftSide)
                    moveab = -moveab;
                GALRIVOVector movecd = cd.Normal.Unitary * 0.5 * (_Bar2Diam + _BallDiam);
                if (_Bar2LeftSide)
                    movecd = -movecd;

                GALRIVOPoint movedStartab = ab.Start + moveab;
                GALRIVOLine NewAB = ab.ToLine();
                NewAB.MoveTo(movedStartab);

                GALRIVOPoint movedStartcd = _ptBar2Start + movecd;
                GALRIVOLine NewCD = cd.ToLine();
                NewCD.MoveTo(movedStartcd);

                return GALRIVOGeom.Intersection(NewAB, NewCD);
            }
            else
                return null;
        }

        /// <summary>
        /// Vector-leg variant that also returns the unit sum of the shifts, or null when the inputs
        /// are rejected.
        /// </summary>
        private GALRIVOPoint CalcBallIntersectPt(GALRIVOVector _Bar1Seg, GALRIVOPoint _ptBar2Start, GALRIVOPoint _ptBar2End, double _Bar1Diam, double _Bar2Diam, double _BallDiam, bool _Bar1LeftSide, bool _Bar2LeftSide, ref GALRIVOVector _distVec)
        {
            if (_Bar1Seg != null && _ptBar2Start != null && _ptBar2End != null && _Bar1Diam > m_Eps && _Bar2Diam > m_Eps && _BallDiam > m_Eps)
            {
                if (Mirror)
                {
                    _Bar1LeftSide = !_Bar1LeftSide;
                    _Bar2LeftSide = !_Bar2LeftSide;
                }

                GALRIVOVector ab = _Bar1Seg;
                GALRIVOVector cd = new GALRIVOVector(_ptBar2Start, _ptBar2End);
                GALRIVOVector moveab = ab.Normal.Unitary * 0.5 * (_Bar1Diam + _BallDiam);
                if (_Bar1LeftSide)
                    moveab = -moveab;
                GALRIVOVector movecd = cd.Normal.Unitary * 0.5 * (_Bar2Diam + _BallDiam);
                if (_Bar2LeftSide)
                    movecd = -movecd;

                GALRIVOPoint movedStartab = ab.Start + moveab;
                GALRIVOLine NewAB = ab.ToLine();
                NewAB.MoveTo(movedStartab);

                GALRIVOPoint movedStartcd = _ptBar2Start + movecd;
                GALRIVOLine NewCD = cd.ToLine();
                NewCD.MoveTo(movedStartcd);

                _distVec = moveab + movecd;
                _distVec = _distVec.Unitary;

                return GALRIVOGeom.Intersection(NewAB, NewCD);
            }
            else
            {
                _distVec = null;
                return null;
            }
        }

        /// <summary>
        /// Removes the middle point of every three consecutive points that Are3PtsOneLine finds
        /// collinear, restarting from the first point after each removal. Returns whether anything
        /// changed.
        /// </summary>
        private bool Remove3OneLinePts(ref double[] _BarPts)
        {
            GALRIVOPointArray _barPoints = new GALRIVOPointArray(_BarPts);
            bool bChanged = false;
            int i = 0;

            while (i < _barPoints.Count - 2)
            {
                GALRIVOPoint P1 = _barPoints[i];
                GALRIVOPoint P2 = _barPoints[i + 1];
                GALRIVOPoint P3 = _barPoints[i + 2];

                if (Are3PtsOneLine(P1, P2, P3))
                {
                    _barPoints.RemoveAt(i + 1);
                    i = 0;
                    bChanged = true;
                }
                else
                    i++;
            }
            _BarPts = _barPoints.ToArray();

            return bChanged;
        }

        /// <summary>
        /// Compares the directions of p1→p2 and p2→p3, brought near 0..2π with values within 0.03
        /// of 2π folded to near zero; they must differ by less than 0.03 rad. Example: 0.01 and
        /// 6.28 become 0.01 and about −0.003, so the points count as collinear. A reversal by π
        /// does not.
        /// </summary>
        private bool Are3PtsOneLine(GALRIVOPoint _p1, GALRIVOPoint _p2, GALRIVOPoint _p3)
        {
            double rEps = 0.03;

            GALRIVOVector v21 = new GALRIVOVector(_p1, _p2);
            GALRIVOVector v32 = new GALRIVOVector(_p2, _p3);

            double a21 = v21.Angle();
            if (a21 >= 2.0 * Math.PI - rEps)
                a21 -= 2.0 * Math.PI;
            if (a21 < -rEps)
                a21 += 2.0 * Math.PI;

            double a32 = v32.Angle();
            if (a32 >= 2.0 * Math.PI - rEps)
                a32 -= 2.0 * Math.PI;
            if (a32 < -rEps)
                a32 += 2.0 * Math.PI;

            if (Math.Abs(a21 - a32) < rEps)
                return true;
            else
                return false;
        }
        #endregion
    }
}
