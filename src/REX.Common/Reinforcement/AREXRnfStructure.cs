/*
 * Computes positions and bend or hook directions for longitudinal bars held by stirrups: evenly
 * around a circle, side by side along a polygonal stirrup, or across two overlapping stirrups
 * whose two lapped sides are laid out together. Corner bars come first, offset from each stirrup
 * vertex (SetPtDistrOnStirCornerPts). Extra bundle bars around each corner are derived from those
 * corner bars (SetBundlePtOnStirCornerPts). Intermediate bars are spaced evenly between the corner
 * or bundle bars of each side (the _SetPtDistrOnStirSide overloads). The public methods assemble
 * flat x, y, z arrays, or one array per side, together with visibility flags: corner and bundle
 * bars are mostly false and side bars true. All output goes through ref parameters that each call
 * reallocates.
 */
using REX.Common;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
    internal class AREXRnfStructure
    {
        /// <summary>
        /// Both helpers are static, so every instance and every call share the same Geom and Util
        /// objects; the class keeps no other fields, so each result depends only on the arguments
        /// passed.
        /// </summary>
        private static AREXRnfGeom Geom = new AREXRnfGeom();
        private static AREXRnfUtil Util = new AREXRnfUtil();

        /// <summary>
        /// Convenience overload that passes a throwaway flag array, returning points and hook
        /// directions without visibility flags.
        /// </summary>
        public int SetPtDistrOnCircle(ref double[] dPoints, ref double[] dHookDir, double[] _dCentPt, double[] _dStartDir, double _dRadius,
                                      double _dCover, int _NumBar, double _dBarDiam, bool _bClockWise)
        {
            bool[] bTmp = null;
            return SetPtDistrOnCircle(ref dPoints, ref dHookDir, _dCentPt, _dStartDir, _dRadius, _dCover, _NumBar, _dBarDiam, _bClockWise, ref bTmp);
        }

        /// <summary>
        /// Places _NumBar bars at equal angles around _dCentPt, starting along _dStartDir and
        /// turning counter-clockwise unless _bClockWise is set, and returns _NumBar. With _NumBar
        /// of 0 the step is infinite but the loop never runs, so all three outputs are empty and 0
        /// is returned.
        /// </summary>
        public int SetPtDistrOnCircle(ref double[] dPoints, ref double[] dHookDir, double[] _dCentPt, double[] _dStartDir, double _dRadius,
                                      double _dCover, int _NumBar, double _dBarDiam, bool _bClockWise, ref bool[] isVisble)
        {
            // Each bar takes three consecutive doubles (x, y, z); the Util point indices used
            // below are 1-based, hence i + 1.
            dPoints = new double[3 * _NumBar];      // Vector to global nodes
            dHookDir = new double[3 * _NumBar];     // Bend direction
            isVisble = new bool[_NumBar];

            // Angular step 2π / n; for example, 8 bars give π/4 between neighbours.
            double dAngleDelta = 6.283185307179586 / _NumBar;
            double dX, dY;
            const double dCircleBendDirZ = 0;
            // The loop writes each rotated direction back into dStartDir, so its original X and Y
            // are read once into dX and dY before the loop; rotating the overwritten vector
            // instead would compound the angles. Any Z of the start direction is lost because each
            // rotated vector gets Z = 0.
            double[] dStartDir = Geom.VecUnit(_dStartDir);
            double[] dPtPos = new double[3];

            // Negating the angle for clockwise placement turns the counter-clockwise rotation
            // below into a clockwise one.
            double dClockDir = _bClockWise ? -1 : 1;

            dX = Util.GetX(dStartDir);
            dY = Util.GetY(dStartDir);
            double dHalfPi = System.Math.PI / 2;

            for (int i = 0; i < _NumBar; i++)
            {
                // Angle of bar i, always measured from the original start direction, not from the
                // previous bar.
                double dAngle = i * dClockDir * dAngleDelta;
                //rotate the vector
                Util.SetPnt(dStartDir, 1, System.Math.Cos(dAngle) * dX - System.Math.Sin(dAngle) * dY,
                    System.Math.Sin(dAngle) * dX + System.Math.Cos(dAngle) * dY, dCircleBendDirZ);

                //define point positions
                dPtPos = Geom.VecAdd(_dCentPt, Geom.VecMultiply(dStartDir, _dRadius - _dCover - _dBarDiam / 2));
                // The bar centre sits cover plus half a bar inside the circle: radius 300, cover
                // 40 and bar 20 give 300 − 40 − 10 = 250 from the centre. The hook direction
                // written next points back toward the centre.
                Util.GetFromPnt(dPoints, i + 1, dPtPos);
                //define hook directions
                Util.GetFromPnt(dHookDir, i + 1, Geom.VecMultiply(dStartDir, -1));

                // A bar is visible when its angle is a whole multiple of π/2 (ratio within 0.01 of
                // an integer). With 8 bars the ratios are 0, 0.5, 1, 1.5 …, so bars 0, 2, 4 and 6
                // are visible; with 6 bars the ratios are 0, 0.67, 1.33, 2 …, so only bars 0 and 3
                // are.
                dAngle = System.Math.Abs(dAngle / dHalfPi);
                isVisble[i] = (System.Math.Abs(dAngle - (int)dAngle) < 0.01);
            }

            return _NumBar;
        }

        /// <summary>
        /// Convenience overload that discards the visibility flags.
        /// </summary>
        public int SetPtDistrOnStirCut(ref double[] dPoint, ref double[] dHookDir, RnfStirrup[] Stir, RnfStirType eSType, int[] _NumBar,
                                       int _NumCornerBar, int[] _LapEdge, double _dBarDiam)
        {
            bool[] bTmp = null;
            return SetPtDistrOnStirCut(ref dPoint, ref dHookDir, Stir, eSType, _NumBar, _NumCornerBar, _LapEdge, _dBarDiam, ref bTmp);
        }

        /// <summary>
        /// Builds one flat bar list for two overlapping stirrups Stir[0] and Stir[1]. _LapEdge
        /// holds the two lapped sides as 1-based side numbers, and _NumBar holds the bar count per
        /// side. The order is: first lapped side; remaining sides of Stir[1] with their corners;
        /// bundle bars at Stir[1] corners 2 and 3; second lapped side; remaining sides of Stir[0];
        /// bundle bars at two Stir[0] corners. Corner and bundle bars are hidden and side bars
        /// visible. Returns the number of points.
        /// </summary>
        public int SetPtDistrOnStirCut(ref double[] dPoint, ref double[] dHookDir, RnfStirrup[] Stir, RnfStirType eSType, int[] _NumBar, int _NumCornerBar,
                                       int[] _LapEdge, double _dBarDiam, ref bool[] bVisible)
        {
            double[] dS1Points = null;
            double[] dS1Hook = null;
            double[] dS2Points = null;
            double[] dS2Hook = null;
            double[] allPoints = null;
            double[] allHook = null;
            double[] fullPoints = null;
            double[] fullHook = null;
            double[] dSidePtTmp = null;
            double[] dSideHookTmp = null;
            bool[] bVistmp = null;
            bool[] bSidePtsVis = null;
            double[] STirCornerPoints = null;
            double[] STirCornerHook = null;
            double[] STirBundlePoints = null;

            // ReSharper disable once IdentifierTypo
            double[] dPlanPt = new double[3];
            // ReSharper disable once InconsistentNaming
            double[] dPtTmp = new double[3];

            int i, j;

            int k;
            int l;

            // Four-leg layouts change which stirrup vertices border the lapped sides, and with
            // them the vertex ranges walked below.
            bool bIsFourLeg = eSType == RnfStirType.FOUR_LEG;

            // ReSharper disable once IdentifierTypo
            _SetPtDistrOnStirCutSideParams(Stir, _LapEdge, 1, bIsFourLeg, _dBarDiam, ref dS1Points, ref dS1Hook, ref dS2Points, ref dS2Hook);

            // Lays out lapped side 1 from its four corners plus extra bars; the line returned in
            // dPlanPt and dPtTmp is not used further here.
            _SetPtDistrOnStirCutSide(ref fullPoints, ref fullHook, ref dPlanPt, ref dPtTmp, dS1Points, dS1Hook, dS2Points, dS2Hook, _NumBar[_LapEdge[0] - 1], ref bSidePtsVis);
            // The last point of lapped side 1 is the XY copy of corner 2 of Stir[1]. The edge-2
            // loop adds that corner as its first bar, so the point is trimmed here to avoid
            // listing it twice.
            allPoints = Util.AddPoints(allPoints, Util.TrimVector(fullPoints, fullPoints.Length / 3 - 1));
            allHook = Util.AddPoints(allHook, Util.TrimVector(fullHook, fullHook.Length / 3 - 1));
            // Drops the last flag as well, keeping flags aligned one-to-one with points.
            System.Array.Resize(ref bSidePtsVis, bSidePtsVis.Length - 1);
            bVistmp = Util.AddFlags(bVistmp, bSidePtsVis);

            // draw edge 2
            SetPtDistrOnStirCornerPts(ref STirCornerPoints, ref STirCornerHook, Stir[1], _dBarDiam);

            // Walks the Stir[1] vertices off the lapped sides, from 2 up to, but not including,
            // intNumPts − 2 (four-leg) or intNumPts − 1. Each vertex adds its corner bar (hidden)
            // and then the bars of the side starting there.
            for (i = 2; i < Stir[1].intNumPts - (bIsFourLeg ? 2 : 1); i++)
            {
                bVistmp = Util.AddFlags(bVistmp, new bool[1]);

                allPoints = Util.AddPoints(allPoints, Util.GetPoint(STirCornerPoints, i));
                allHook = Util.AddPoints(allHook, Util.GetPoint(STirCornerHook, i));
                // The _NumBar index _LapEdge[0] − 2 + i is 0-based: for i = 2 it selects side
                // _LapEdge[0] + 1, the side right after the first lapped one, and it moves on one
                // side per vertex.
                _SetPtDistrOnStirSide(ref dSidePtTmp, ref dSideHookTmp, STirCornerPoints, Stir[1], _NumBar[_LapEdge[0] - 2 + i], i, _dBarDiam);

                // The side count includes both end corners, so only count − 2 intermediate bars
                // come from the side routine; a side with 2 bars adds none.
                for (j = 1; j <= _NumBar[_LapEdge[0] - 2 + i] - 2; j++)
                {
                    bVistmp = Util.AddFlags(bVistmp, new[] { true });

                    allPoints = Util.AddPoints(allPoints, Util.GetPoint(dSidePtTmp, j));
                    allHook = Util.AddPoints(allHook, Util.GetPoint(dSideHookTmp, j));
                }
            }

            // Bundle points come in blocks of _NumCornerBar − 1 per corner, and (i −
            // 1)·(_NumCornerBar − 1) + j picks bar j of corner i's block. For example, 3 corner
            // bars and i = 3 give entries 5 and 6. Each bundle bar reuses its corner's hook
            // direction and is hidden.
            SetBundlePtOnStirCornerPts(ref STirBundlePoints, STirCornerPoints, _NumCornerBar, Stir[1], _dBarDiam);
            for (i = 2; i <= 3; i++)
            {
                for (j = 1; j <= _NumCornerBar - 1; j++)
                {
                    bVistmp = Util.AddFlags(bVistmp, new bool[1]);

                    allPoints = Util.AddPoints(allPoints, Util.GetPoint(STirBundlePoints, (i - 1) * (_NumCornerBar - 1) + j));
                    allHook = Util.AddPoints(allHook, Util.GetPoint(STirCornerHook, i));
                }
            }

            // Draw edge 3
            // ReSharper disable once IdentifierTypo
            _SetPtDistrOnStirCutSideParams(Stir, _LapEdge, 2, bIsFourLeg, _dBarDiam, ref dS1Points, ref dS1Hook, ref dS2Points, ref dS2Hook);
            _SetPtDistrOnStirCutSide(ref fullPoints, ref fullHook, ref dPlanPt, ref dPtTmp, dS1Points, dS1Hook, dS2Points, dS2Hook, _NumBar[_LapEdge[1] - 1], ref bSidePtsVis);

            // Trimmed for the same reason as side 1: its last point is the Stir[0] corner (4 for
            // four-leg, else 2) where the Stir[0] walk below starts.
            allPoints = Util.AddPoints(allPoints, Util.TrimVector(fullPoints, fullPoints.Length / 3 - 1));
            allHook = Util.AddPoints(allHook, Util.TrimVector(fullHook, fullHook.Length / 3 - 1));
            System.Array.Resize(ref bSidePtsVis, bSidePtsVis.Length - 1);
            bVistmp = Util.AddFlags(bVistmp, bSidePtsVis);

            // Draw edge 0
            // ReSharper disable once IdentifierTypo
            int iStart = bIsFourLeg ? 4 : 2;
            // Walks Stir[0] vertices from 4 to intNumPts − 1 for four-leg layouts, otherwise from
            // 2 to intNumPts − 2, each adding its corner bar and the side starting there.
            k = bIsFourLeg ? Stir[0].intNumPts : Stir[0].intNumPts - 1;

            SetPtDistrOnStirCornerPts(ref STirCornerPoints, ref STirCornerHook, Stir[0], _dBarDiam);

            for (i = iStart; i < k; i++)
            {
                allPoints = Util.AddPoints(allPoints, Util.GetPoint(STirCornerPoints, i));
                allHook = Util.AddPoints(allHook, Util.GetPoint(STirCornerHook, i));
                bVistmp = Util.AddFlags(bVistmp, new bool[1]);
                // Maps the Stir[0] side at vertex i to a 1-based side number counting on from the
                // second lapped side, wrapping once past the last side. With 4 sides, not
                // four-leg, and _LapEdge[1] = 3: i = 2 gives 4, and i = 3 gives 5, which wraps to
                // 1.
                l = _LapEdge[1] + i - (bIsFourLeg ? 3 : 1);
                if (l > _NumBar.Length)
                    l -= _NumBar.Length;
                _SetPtDistrOnStirSide(ref dSidePtTmp, ref dSideHookTmp, STirCornerPoints, Stir[0], _NumBar[l - 1], i, _dBarDiam);
                for (j = 1; j <= _NumBar[l - 1] - 2; j++)
                {
                    allPoints = Util.AddPoints(allPoints, Util.GetPoint(dSidePtTmp, j));
                    allHook = Util.AddPoints(allHook, Util.GetPoint(dSideHookTmp, j));
                    bVistmp = Util.AddFlags(bVistmp, new[] { true });
                }
            }

            // Bundle bars at two Stir[0] corners (1 and 4 for four-leg layouts, 2 and 3
            // otherwise), alternating between the two corners for each j.
            SetBundlePtOnStirCornerPts(ref STirBundlePoints, STirCornerPoints, _NumCornerBar, Stir[0], _dBarDiam);
            for (j = 1; j <= _NumCornerBar - 1; j++)
            {
                l = bIsFourLeg ? 1 : 2;
                allPoints = Util.AddPoints(allPoints, Util.GetPoint(STirBundlePoints, (l - 1) * (_NumCornerBar - 1) + j));
                allHook = Util.AddPoints(allHook, Util.GetPoint(STirCornerHook, l));
                bVistmp = Util.AddFlags(bVistmp, new bool[1]);

                l = bIsFourLeg ? 4 : 3;
                allPoints = Util.AddPoints(allPoints, Util.GetPoint(STirBundlePoints, (l - 1) * (_NumCornerBar - 1) + j));
                allHook = Util.AddPoints(allHook, Util.GetPoint(STirCornerHook, l));
                bVistmp = Util.AddFlags(bVistmp, new bool[1]);
            }

            // The outputs are fresh arrays holding copies of the assembled lists; the return value
            // counts points, not doubles.
            dPoint = new double[allPoints.Length];
            allPoints.CopyTo(dPoint, 0);
            dHookDir = new double[allHook.Length];
            allHook.CopyTo(dHookDir, 0);
            bVisible = new bool[bVistmp.Length];
            bVistmp.CopyTo(bVisible, 0);

            return allPoints.Length / 3;
        }

        /// <summary>
        /// For lapped side 1 or 2, picks on each stirrup the two corners bounding that side and
        /// builds a three-point chain per stirrup: corner, one midpoint bar, corner. Stir[0] feeds
        /// the S1 outputs and Stir[1] the S2 outputs; for side 2 they are exchanged at the end.
        /// Only 1 and 2 are handled by the switch; any other value leaves iIner unset.
        /// </summary>
        private void _SetPtDistrOnStirCutSideParams(RnfStirrup[] Stir, int[] _LapEdge, // ReSharper disable once IdentifierTypo
            int _LapEdgeNum, bool _isFourLeg,
            double _dBarDiam, ref double[] _dS1Pts, ref double[] _dS1HookPts, ref double[] _dS2Pts, ref double[] _dS2HookPts)
        {
            // ReSharper disable once IdentifierTypo
            double[][] dCorPts = new double[2][];
            double[][] dCorHook = new double[2][];
            double[][] dSidePts = new double[2][];
            double[][] dSideHook = new double[2][];
            double[][] dCPts = new double[2][];
            double[][] dCHook = new double[2][];
            int[][] iIner = new int[2][];

            int i;

            for (i = 0; i < 2; i++)
            {
                // Corner bars of both stirrups are computed first so the chains can take two of
                // them.
                SetPtDistrOnStirCornerPts(ref dCorPts[i], ref dCorHook[i], Stir[i], _dBarDiam);
            }

            switch (_LapEdgeNum)
            {
                case 1:
                    // Side 1: on Stir[0], corners 1 and 2 for four-leg layouts, otherwise its last
                    // two points; on Stir[1], always corners 1 and 2.
                    iIner[0] = _isFourLeg ? new[] { 1, 2 } : new[] { Stir[0].intNumPts - 1, Stir[0].intNumPts };
                    iIner[1] = new[] { 1, 2 };
                    break;

                case 2:
                    iIner[0] = _isFourLeg ? new[] { 3, 4 } : new[] { 1, 2 };
                    // Side 2: on Stir[0], corners 3 and 4 (four-leg) or 1 and 2; on Stir[1], the
                    // two corners ending 1 (four-leg) or 0 before intNumPts.
                    iIner[1] = new[] { Stir[1].intNumPts - (_isFourLeg ? 2 : 1), Stir[1].intNumPts - (_isFourLeg ? 1 : 0) };
                    break;
            }

            for (i = 0; i < 2; i++)
            {
                dCPts[i] = Util.GetRangeFromPnt(dCorPts[i], iIner[i][0], iIner[i][1]);
                dCHook[i] = Util.GetRangeFromPnt(dCorHook[i], iIner[i][0], iIner[i][1]);
                // Asking for 3 bars on the side yields exactly one intermediate bar, halfway
                // between the projections of the side's two corner bars.
                _SetPtDistrOnStirSide(ref dSidePts[i], ref dSideHook[i], dCorPts[i], Stir[i], 3, iIner[i][0], _dBarDiam);
            }

            _AddSidePtsToCornerPts(ref _dS1Pts, dSidePts[0], dCPts[0], ref _dS1HookPts, dSideHook[0], dCHook[0]);
            _AddSidePtsToCornerPts(ref _dS2Pts, dSidePts[1], dCPts[1], ref _dS2HookPts, dSideHook[1], dCHook[1]);

            // For side 2 the chains are exchanged so that Stir[1] comes first. The 9-double buffer
            // fits exactly: each chain is always 3 points, two corners plus one side bar, so the
            // in-place CopyTo calls match in length.
            if (_LapEdgeNum == 2)
            {
                double[] dPtsTmp = new double[9];

                _dS1Pts.CopyTo(dPtsTmp, 0);
                _dS2Pts.CopyTo(_dS1Pts, 0);
                dPtsTmp.CopyTo(_dS2Pts, 0);

                _dS1HookPts.CopyTo(dPtsTmp, 0);
                _dS2HookPts.CopyTo(_dS1HookPts, 0);
                dPtsTmp.CopyTo(_dS2HookPts, 0);
            }
        }

        /// <summary>
        /// Concatenates corner 1, the side points, then corner 2 into _dSPts, and the same for the
        /// hooks; the raw offset of 3 skips the slot holding corner 1.
        /// </summary>
        private void _AddSidePtsToCornerPts(ref double[] _dSPts, double[] _dSidePts, double[] _dCorPts, ref double[] _dSHook, double[] _dSideHook, double[] _dCorHook)
        {
            int i, j;
            _dSPts = new double[_dSidePts.Length + _dCorPts.Length];
            _dSHook = new double[_dSideHook.Length + _dCorHook.Length];

            Util.GetFromPnt(_dSPts, 1, _dCorPts);

            for (i = 0; i < _dSidePts.Length; i++)
            {
                _dSPts[i + 3] = _dSidePts[i];
            }
            // The last slot index is total length / 3, filled from point 2 of the corner pair.
            Util.GetFromPnt(_dSPts, _dSPts.Length / 3, _dCorPts, 2);

            Util.GetFromPnt(_dSHook, 1, _dCorHook);
            for (j = 0; j < _dSideHook.Length; j++)
            {
                _dSHook[j + 3] = _dSideHook[j];
            }
            Util.GetFromPnt(_dSHook, _dSHook.Length / 3, _dCorHook, 2);
        }

        /// <summary>
        /// Overload without visibility flags and without lapping.
        /// </summary>
        public int SetPtDistrOnStir(ref double[] dPoints, ref double[] dHookDir, RnfStirrup _Stir, int[] _NumBar,
                                    int _NumCornerBar, double _dBarDiam)
        {
            bool[] bTmp = null;
            return SetPtDistrOnStir(ref dPoints, ref dHookDir, _Stir, _NumBar, _NumCornerBar, _dBarDiam, ref bTmp);
        }

        /// <summary>
        /// Not lapped: corner and bundle bars are used exactly as computed.
        /// </summary>
        public int SetPtDistrOnStir(ref double[] dPoints, ref double[] dHookDir, RnfStirrup _Stir, int[] _NumBar,
                                    int _NumCornerBar, double _dBarDiam, ref bool[] isVisible)
        {
            return SetPtDistrOnStir(ref dPoints, ref dHookDir, _Stir, _NumBar, _NumCornerBar, _dBarDiam, false, ref isVisible);
        }

        /// <summary>
        /// Overload that honours bLapped but discards the visibility flags.
        /// </summary>
        public int SetPtDistrOnStir(ref double[] dPoints, ref double[] dHookDir, RnfStirrup _Stir, int[] _NumBar,
                                    int _NumCornerBar, double _dBarDiam, bool bLapped)
        {
            bool[] bTmp = null;
            return SetPtDistrOnStir(ref dPoints, ref dHookDir, _Stir, _NumBar, _NumCornerBar, _dBarDiam, bLapped, ref bTmp);
        }

        /// <summary>
        /// Lists bars side by side: corner bar i, its _NumCornerBar − 1 bundle bars, then the
        /// _NumBar[i − 1] − 2 intermediate bars. Each side's end corner is the next side's start
        /// corner, so it is not repeated. Open stirrups that are not lapped also get their last
        /// vertex and its bundle appended. Returns the number of bars written.
        /// </summary>
        public int SetPtDistrOnStir(ref double[] dPoints, ref double[] dHookDir, RnfStirrup _Stir, int[] _NumBar,
                                    int _NumCornerBar, double _dBarDiam, bool bLapped, ref bool[] isVisible)
        {
            double[] dCornerPoints = null;
            double[] dCornerHook = null;
            double[] dBundlePoints = null;
            double[] dSidePts = null;
            double[] dSideHook = null;

            int i, j;
            int ptCount = 0;
       
            for (i = 0; i < _NumBar.Length; i++)
            {
                // Per side: its bars minus the shared end corner, plus the bundle bars. Four sides
                // of 3 bars with 2 corner bars give 4 × (2 + 1) = 12, matching the 1 corner, 1
                // bundle and 1 side bar written per side.
                ptCount += _NumBar[i] - 1 + _NumCornerBar - 1;
            }
            if (!_Stir.blnIsClosed && !bLapped)
            {
                // Open, unlapped stirrups add the final corner and its _NumCornerBar − 1 bundle
                // bars.
                ptCount += _NumCornerBar;
            }

            dPoints = new double[3 * ptCount];      
            dHookDir = new double[3 * ptCount];
            isVisible = new bool[ptCount];

            SetPtDistrOnStirCornerPts(ref dCornerPoints, ref dCornerHook, _Stir, _dBarDiam);
            // Bundle points are derived from the untuned corner points. With _NumCornerBar of 1,
            // dBundlePoints stays null and the bundle loops below run zero times.
            SetBundlePtOnStirCornerPts(ref dBundlePoints, dCornerPoints, _NumCornerBar, _Stir, _dBarDiam);
            if (bLapped)
            {
                // For a lapped stirrup, corner 1 is replaced by the shifted corner _NumBar.Length
                // + 1 and the bundle block of corner 1 is overwritten, before the sides use them
                // as end references.
                TuneLappedCornerPoints(ref dCornerPoints, ref dCornerHook, _Stir, _NumBar.Length);
                TuneLappedBundlePoints(ref dBundlePoints, _Stir, _NumBar.Length, _NumCornerBar);
            }

            int visibleCount = 0;
            int tmpI = 0;

            for (i = 1; i < _NumBar.Length + 1; i++)
            {
                // The corner bar starts hidden; tmpI remembers its slot so it can be made visible
                // if its side gets no intermediate bars.
                isVisible[visibleCount] = false;
                tmpI = visibleCount;
                visibleCount++;
                // visibleCount is incremented before the copy because the Util slots are 1-based:
                // after the increment it is the slot of the bar just flagged.
                Util.GetFromPnt(dPoints, visibleCount, dCornerPoints, i);
                Util.GetFromPnt(dHookDir, visibleCount, dCornerHook, i);

                // Bundle block of corner i; with _NumCornerBar = 3 and i = 2, this covers j =
                // 3..4.
                for (j = (i - 1) * (_NumCornerBar - 1) + 1; j <= (_NumCornerBar - 1) * i; j++)
                {
                    isVisible[visibleCount] = true;
                    visibleCount++;

                    Util.GetFromPnt(dPoints, visibleCount, dBundlePoints, j);
                    Util.GetFromPnt(dHookDir, visibleCount, dCornerHook, i);
                }

                // With enough corner bars, the side bars are spaced between bundle bars instead of
                // between corner bars.
                _SetPtDistrOnStirSide(ref dSidePts, ref dSideHook, dCornerPoints, dBundlePoints, _Stir, _NumBar[i - 1], _NumCornerBar, i, _dBarDiam);
                // An empty side array means the side has exactly two bars, so the corner bar
                // becomes that side's visible bar.
                if (dSidePts.Length == 0)
                {
                    isVisible[tmpI] = true;
                }
                for (j = 1; j <= _NumBar[i - 1] - 2; j++)
                {
                    isVisible[visibleCount] = true;
                    visibleCount++;
                    Util.GetFromPnt(dPoints, visibleCount, dSidePts, j);
                    Util.GetFromPnt(dHookDir, visibleCount, dSideHook, j);
                }
            }

            // An open, unlapped stirrup's final vertex has no following side, so only its corner
            // and bundle bars are appended, all hidden.
            if (!_Stir.blnIsClosed && !bLapped)
            {
                isVisible[visibleCount] = false;
                tmpI = visibleCount;
                visibleCount++;
                Util.GetFromPnt(dPoints, visibleCount, dCornerPoints, _Stir.intNumPts);
                Util.GetFromPnt(dHookDir, visibleCount, dCornerHook, _Stir.intNumPts);

                // Bundle block of the last vertex, using the same block arithmetic as above with i
                // = intNumPts.
                for (j = (_Stir.intNumPts - 1) * (_NumCornerBar - 1) + 1; j <= (_NumCornerBar - 1) * _Stir.intNumPts; j++)
                {
                    isVisible[visibleCount] = false;
                    visibleCount++;

                    Util.GetFromPnt(dPoints, visibleCount, dBundlePoints, j);
                    Util.GetFromPnt(dHookDir, visibleCount, dCornerHook, _Stir.intNumPts);
                }
            }

            // Number of bars actually written.
            return visibleCount;
        }

        /// <summary>
        /// For each bundle bar j, copies the entry of block nSides + 1 into block 1, then copies
        /// block 1 back. The second copy reads the slot just overwritten, so both blocks end up
        /// holding the original block nSides + 1 entries.
        /// </summary>
        private void TuneLappedBundlePoints(ref double[] dBundlePts, RnfStirrup stir, int nSides, int nNumCornerBar)
        {
            for (int i = 1; i <= nNumCornerBar - 1; i++)
            {
                Util.GetFromPnt(dBundlePts, i,dBundlePts, nSides * (nNumCornerBar - 1) + i);
                Util.GetFromPnt(dBundlePts, nSides * (nNumCornerBar - 1) + i, dBundlePts, i);
            }
        }
        /// <summary>
        /// Corner 1 takes the point and hook direction of corner nSides + 1, moved along that hook
        /// direction by (hookBend − bend)(1 − s)/(2s), where s is the sine of half the angle at
        /// stirrup vertex nSides + 1. This is the change in the SetPtDistrOnStirCornerPts radius
        /// when the hook bend replaces the ordinary bend. For a right angle (s ≈ 0.7071), hookBend
        /// 40 and bend 20 give a shift of about 4.14.
        /// </summary>
        private void TuneLappedCornerPoints(ref double[] dCrnPts, ref double[] dCrnPtsHookDir, RnfStirrup stir, int nSides)
        {
            // Index of the second adjusted corner; for example, 6 stirrup points and 4 sides give
            // ssidx = 2.
            int ssidx = stir.intNumPts - nSides;

            Util.GetFromPnt(dCrnPts, 1, dCrnPts, nSides + 1);
            Util.GetFromPnt(dCrnPtsHookDir, 1, dCrnPtsHookDir, nSides + 1);

            double[] dVecF = Geom.VecDefine(Util.GetPoint(stir.dblPoints, nSides + 1), Util.GetPoint(stir.dblPoints, nSides + 2));
            double[] dVecB = Geom.VecDefine(Util.GetPoint(stir.dblPoints, nSides + 1), Util.GetPoint(stir.dblPoints, nSides));

            double dSinAngle = System.Math.Sin(Geom.GetAngleByVectors(dVecF, dVecB) / 2);
            // A zero sine would divide by zero, so the shift is skipped.
            if (dSinAngle != 0)
            {
                double[] dAdjVec = Geom.VecMultiply(Util.GetPoint(dCrnPtsHookDir, 1), (stir.dblHookBend - stir.dblBend) * (1 - dSinAngle) / (2 * dSinAngle));
                Util.GetFromPnt(dCrnPts, 1, Geom.VecAdd(Util.GetPoint(dCrnPts, 1), dAdjVec));
            }

            // The shifted corner 1 is written back to corner nSides + 1 so both slots agree.
            Util.GetFromPnt(dCrnPts, nSides + 1, dCrnPts, 1);
            Util.GetFromPnt(dCrnPtsHookDir, nSides + 1, dCrnPtsHookDir, 1);

            // Same shift for corner ssidx, based on the angle at stirrup vertex ssidx.
            dVecF = Geom.VecDefine(Util.GetPoint(stir.dblPoints, ssidx), Util.GetPoint(stir.dblPoints, ssidx + 1));
            dVecB = Geom.VecDefine(Util.GetPoint(stir.dblPoints, ssidx), Util.GetPoint(stir.dblPoints, ssidx - 1));

            dSinAngle = System.Math.Sin(Geom.GetAngleByVectors(dVecF, dVecB) / 2);
            if (dSinAngle != 0)
            {
                double[] dAdjVec = Geom.VecMultiply(Util.GetPoint(dCrnPtsHookDir, ssidx), (stir.dblHookBend - stir.dblBend) * (1 - dSinAngle) / (2 * dSinAngle));
                Util.GetFromPnt(dCrnPts, ssidx, Geom.VecAdd(Util.GetPoint(dCrnPts, ssidx), dAdjVec));
            }

            return;
        }

        /// <summary>
        /// Spaces nPts − 2 bars evenly along stirrup side idx (vertex idx to idx + 1). Both ends
        /// are first offset by half the stirrup plus half the bar diameter along dBndDir, then slid
        /// along the side to where the neighbouring corner bars project. The bars therefore fall
        /// between the corner bars, not the stirrup vertices. With nPts below 2 it returns before
        /// assigning dPts or dBendDir.
        /// </summary>
        private void _SetPtDistrOnStirSide(ref double[] dPts, ref double[] dBendDir, double[] _CrnPts,
                                           RnfStirrup _Stir, int nPts, int idx, double _dBarDiam)
        {
            double[] dP1 = Util.GetPoint(_Stir.dblPoints, idx);
            double[] dP2 = Util.GetPoint(_Stir.dblPoints, idx + 1);
            double[] dDir = Geom.VecUnit(Geom.VecDefine(dP1, dP2));
            double[] dBndDir = Geom.VecNorm(dDir);

            // Move the ends to the diameter
            dP1 = Geom.VecAdd(dP1, Geom.VecMultiply(dBndDir, 0.5 * (_Stir.dblDiam + _dBarDiam)));
            dP2 = Geom.VecAdd(dP2, Geom.VecMultiply(dBndDir, 0.5 * (_Stir.dblDiam + _dBarDiam)));

            if (nPts < 2)
            {
                return;
            }
            nPts -= 2;

            dPts = new double[3 * nPts];
            dBendDir = new double[3 * nPts];

            // |v|·cos θ is the component, along the side, of the vector from the offset end to
            // corner idx, so dP1 moves to that corner bar's projection onto the bar line.
            double[] dVec = Geom.VecDefine(dP1, Util.GetPoint(_CrnPts, idx));
            double dAng;
            if (Geom.VecLen(dVec) > 0)
            {
                dAng = Geom.GetAngleByVectors(dDir, dVec);
                dP1 = Geom.VecAdd(dP1, Geom.VecMultiply(dDir, Geom.VecLen(dVec) * System.Math.Cos(dAng)));
            }

            // On the closing side of a closed stirrup, idx is the last corner (idx·3 equals the
            // corner array length), so the far corner wraps to corner 1.
            dVec = Geom.VecDefine(dP2,
                                  Util.GetPoint(_CrnPts,
                                                _Stir.blnIsClosed && idx * 3 == _CrnPts.Length ? 1 : idx + 1));
            if (Geom.VecLen(dVec) > 0)
            {
                // Measured against the reversed direction, so a positive component moves dP2 back
                // toward dP1.
                dAng = Geom.GetAngleByVectors(Geom.VecMultiply(dDir, -1), dVec);
                dP2 = Geom.VecAdd(dP2, Geom.VecMultiply(dDir, -Geom.VecLen(dVec) * System.Math.Cos(dAng)));
            }

            // Equal spacing: a span of 400 with nPts originally 5 gives 3 bars at 100, 200 and 300
            // from dP1.
            double dLen = Geom.VecLen(Geom.VecDefine(dP1, dP2)) / (nPts + 1);
            for (int i = 0; i < nPts; i++)
            {
                Util.GetFromPnt(dPts, i + 1, Geom.VecAdd(dP1, Geom.VecMultiply(dDir, (i + 1) * dLen)));
                Util.GetFromPnt(dBendDir, i + 1, dBndDir);
            }
        }

        /// <summary>
        /// Same spacing as the overload above, but with 2 or more corner bars the span ends come
        /// from bundle bars. For a side along the Y axis (angle to (0, 1, 0) a multiple of π), the
        /// first bundle bar of each end corner's block is used. Otherwise, with 3 or more corner
        /// bars, the second is used. Other sides with exactly 2 corner bars keep the corner bars as
        /// ends.
        /// </summary>
        private void _SetPtDistrOnStirSide(ref double[] dPts, ref double[] dBendDir, double[] _CrnPts, double[] _BundlePts,
                                           RnfStirrup _Stir, int nPts, int nCornerBars, int idx, double _dBarDiam)
        {
            double[] dP1 = Util.GetPoint(_Stir.dblPoints, idx);
            double[] dP2 = Util.GetPoint(_Stir.dblPoints, idx + 1);
            double[] dDir = Geom.VecUnit(Geom.VecDefine(dP1, dP2));
            double[] dBndDir = Geom.VecNorm(dDir);

            // Move the ends to the diameter
            dP1 = Geom.VecAdd(dP1, Geom.VecMultiply(dBndDir, 0.5 * (_Stir.dblDiam + _dBarDiam)));
            dP2 = Geom.VecAdd(dP2, Geom.VecMultiply(dBndDir, 0.5 * (_Stir.dblDiam + _dBarDiam)));

            double[] dCoP1 = Util.GetPoint(_CrnPts, idx);
            double[] dCoP2 =
                Util.GetPoint(_CrnPts, _Stir.blnIsClosed && idx * 3 == _CrnPts.Length ? 1 : idx + 1);

            if (nCornerBars >= 2)
            {
                double[] dHDir = { 0, 1, 0 };
                if (REX.Common.Geometry.REXGeometry.IsEqual(Geom.GetAngleByVectors(dDir, dHDir) % System.Math.PI, 0))
                {
                    // Blocks hold nCornerBars − 1 entries per corner, so (corner − 1)·(nCornerBars
                    // − 1) + 1 is the first entry of that corner's block.
                    int nNextIdx = _Stir.blnIsClosed && idx * 3 == _CrnPts.Length ? 1 : idx + 1;
                    dCoP1 = Util.GetPoint(_BundlePts, (idx - 1) * (nCornerBars - 1) + 1);
                    dCoP2 = Util.GetPoint(_BundlePts, (nNextIdx - 1) * (nCornerBars - 1) + 1);
                }
                else if (nCornerBars >= 3)
                {
                    dCoP1 = Util.GetPoint(_BundlePts, (idx - 1) * (nCornerBars - 1) + 2);
                    // On the closing side of a closed stirrup the next corner wraps to the first.
                    dCoP2 = Util.GetPoint(_BundlePts, ((_Stir.blnIsClosed && idx * 3 == _CrnPts.Length ? 1 : idx + 1) - 1) * (nCornerBars - 1) + 2);
                }
            }

            // The ends are resolved before this return, but with fewer than two bars nothing is
            // written.
            if (nPts < 2)
            {
                return;
            }

            nPts -= 2;

            dPts = new double[3 * nPts];
            dBendDir = new double[3 * nPts];

            double[] dVec = Geom.VecDefine(dP1, dCoP1);
            double dAng;
            if (Geom.VecLen(dVec) > 0)
            {
                dAng = Geom.GetAngleByVectors(dDir, dVec);
                dP1 = Geom.VecAdd(dP1, Geom.VecMultiply(dDir, Geom.VecLen(dVec) * System.Math.Cos(dAng)));
            }

            dVec = Geom.VecDefine(dP2, dCoP2);
            if (Geom.VecLen(dVec) > 0)
            {
                dAng = Geom.GetAngleByVectors(Geom.VecMultiply(dDir, -1), dVec);
                dP2 = Geom.VecAdd(dP2, Geom.VecMultiply(dDir, -Geom.VecLen(dVec) * System.Math.Cos(dAng)));
            }

            double dLen = Geom.VecLen(Geom.VecDefine(dP1, dP2)) / (nPts + 1);
            for (int i = 0; i < nPts; i++)
            {
                Util.GetFromPnt(dPts, i + 1, Geom.VecAdd(dP1, Geom.VecMultiply(dDir, (i + 1) * dLen)));
                Util.GetFromPnt(dBendDir, i + 1, dBndDir);
            }
        }

        /// <summary>
        /// Also returns the line the side bars lie on: dAddDir is the side's unit direction, and
        /// dAddPts is the start vertex offset by half the stirrup plus half the bar diameter,
        /// before any slide toward a corner bar.
        /// </summary>
        private void _SetPtDistrOnStirSide(ref double[] dPts, ref double[] dBendDir, ref double[] dAddPts, ref double[] dAddDir, double[] _CrnPts,
                                           RnfStirrup _Stir, int nPts, int idx, double _dBarDiam)
        {
            double[] dP1 = Util.GetPoint(_Stir.dblPoints, idx);
            double[] dP2 = Util.GetPoint(_Stir.dblPoints, idx + 1);
            double[] dDir = Geom.VecUnit(Geom.VecDefine(dP1, dP2));
            double[] dBndDir = Geom.VecNorm(dDir);

            dAddDir = dDir;
            dAddPts = Geom.VecAdd(dP1, Geom.VecMultiply(dBndDir, 0.5 * (_Stir.dblDiam + _dBarDiam)));

            _SetPtDistrOnStirSide(ref dPts, ref dBendDir, _CrnPts, _Stir, nPts, idx, _dBarDiam);
        }

        /// <summary>
        /// Lays out a lapped side from the two three-point chains. Their end corners, flattened to
        /// Z = 0, become four plane points, and nPts − 4 extra bars are shared among the three gaps
        /// between them. The extra bars lie on the line through the two chains' middle points,
        /// which is also returned through dAddPts and dAddDir. Plane points are hidden and extra
        /// bars visible.
        /// </summary>
        private void _SetPtDistrOnStirCutSide(ref double[] dPts, ref double[] dBendDir, ref double[] dAddPts, ref double[] dAddDir,
                                            double[] _dS1Pts, double[] _dS1Hook, double[] _dS2Pts, double[] _dS2Hook,
                                              int nPts, ref bool[] bVisible)
        {            
            double[] dPlnPts = new double[12];
            double[] dPlnHook = new double[12];
            Util.SetPnt(dPlnPts, 1, Util.GetX(_dS1Pts, 1), Util.GetY(_dS1Pts, 1), 0);
            Util.SetPnt(dPlnPts, 2, Util.GetX(_dS2Pts, 1), Util.GetY(_dS2Pts, 1), 0);
            Util.SetPnt(dPlnPts, 3, Util.GetX(_dS1Pts, 3), Util.GetY(_dS1Pts, 3), 0);
            Util.SetPnt(dPlnPts, 4, Util.GetX(_dS2Pts, 3), Util.GetY(_dS2Pts, 3), 0);

            Util.GetFromPnt(dPlnHook, 1, _dS1Hook);
            Util.GetFromPnt(dPlnHook, 2, _dS2Hook);
            Util.GetFromPnt(dPlnHook, 3, _dS1Hook, 3);
            Util.GetFromPnt(dPlnHook, 4, _dS2Hook, 3);

            // bSwap is true when S1's far corner lies farther from S1's near corner than S2's near
            // corner does; the order S1 near, S2 near, S1 far, S2 far is then kept. Only when
            // bSwap is false are points 2 and 3 exchanged, giving S1 near, S1 far, S2 near, S2
            // far.
            bool bSwap = Geom.VecLen(Geom.VecDefine(Util.GetPoint(dPlnPts, 1), Util.GetPoint(dPlnPts, 3))) > Geom.VecLen(Geom.VecDefine(Util.GetPoint(dPlnPts, 1), Util.GetPoint(dPlnPts, 2)));
            if (!bSwap)
            {
                Util.ReplacePoints(dPlnPts, 2, 3);
                Util.ReplacePoints(dPlnHook, 2, 3);
            }

            // The output holds at least the four plane points. In the exchanged order an odd extra
            // count is rounded up below, adding one bar: nPts = 7 leaves 3 extra, rounded to 4 and
            // split 2 and 2, so 8 points are written.
            int nSize = System.Math.Max(4, nPts);
            if (!bSwap && nPts > 4 && (nPts - 4) % 2 > 0)
                ++nSize;
            dPts = new double[3 * nSize];
            dBendDir = new double[3 * nSize];
            bVisible = new bool[nSize];

            double[] dLens = new double[4];
            int[] iPtCount = new int[4];
            double dOldLen1 = 0, dOldLen2 = 0;
            double dNewLen1 = 0, dNewLen2 = 0;
            double dLenFull = 0;
            // Lengths of the three gaps between consecutive plane points; dLens[3] and iPtCount[3]
            // stay 0, so nothing follows the fourth point.
            for (int i = 0; i < 3; i++)
            {
                dLens[i] = Geom.VecLen(Geom.VecDefine(Util.GetPoint(dPlnPts, i + 1), Util.GetPoint(dPlnPts, i + 2)));
                dLenFull += dLens[i];
            }

            nPts -= 4;
            if (nPts > 0)
            {
                // Exchanged order: the middle gap runs from S1's far corner to S2's near corner
                // and gets no bars; the extras go to the two outer gaps in equal halves.
                if (!bSwap)
                {
                    if (nPts % 2 > 0)
                        ++nPts;
                    iPtCount[0] = nPts / 2;
                    iPtCount[2] = nPts - iPtCount[0];
                }
                else
                {
                    // Kept order: an odd extra bar goes to the middle gap, then pairs move from
                    // the outer gaps to the middle while that brings the spacings closer. With 2
                    // extras, outer gap 100 and middle gap 300, the split (1, 0, 1) gives spacings
                    // 50 and 300, while (0, 2, 0) gives 100 and 100, so the bars move to the
                    // middle. With both gaps 100, the differences are 50 versus 67, so (1, 0, 1)
                    // is kept.
                    if (nPts % 2 > 0)
                    {
                        iPtCount[1] = 1;
                        --nPts;
                    }

                    // Steps back one move (middle − 2, remaining + 2) so the first loop pass
                    // evaluates the current split.
                    iPtCount[1] -= 2;
                    nPts += 2;

                    do
                    {
                        iPtCount[1] += 2;
                        nPts -= 2;
                        iPtCount[0] = nPts / 2;
                        dOldLen1 = dLens[0] / (iPtCount[0] + 1);
                        dOldLen2 = dLens[1] / (iPtCount[1] + 1);
                        dNewLen1 = nPts > 1 ? dLens[0] / iPtCount[0] : 0;
                        dNewLen2 = nPts > 1 ? dLens[1] / (iPtCount[1] + 3) : dLenFull;

                    } while (System.Math.Abs(dOldLen2 - dOldLen1) > System.Math.Abs(dNewLen2 - dNewLen1) && nPts > 1);

                    iPtCount[2] = iPtCount[0];
                }
            }

            // The fan line joins the middle bars of both chains in the XY plane; dAddPts is the
            // first plane point projected onto it.
            double[] dFanPt1 = { Util.GetX(_dS1Pts, 2), Util.GetY(_dS1Pts, 2), 0 };
            double[] dFanPt2 = { Util.GetX(_dS2Pts, 2), Util.GetY(_dS2Pts, 2), 0 };
            double[] dFanDir = Geom.VecUnit(Geom.VecDefine(dFanPt1, dFanPt2));
            dAddDir = Util.GetPoint(dFanDir, 1);
            dAddPts = Geom.ProjectPtOnPtVec(Util.GetPoint(dPlnPts, 1), dFanPt1, dFanDir);


            int ii = 1;

            // Writes each plane point (hidden) followed by its gap's extra bars (visible). The
            // extra bars start at the plane point's projection on the fan line and step by gap
            // length / (count + 1) along it, all taking S1's middle-bar hook direction.
            for (int i = 0; i < 4; i++)
            {
                bVisible[ii - 1] = false;
                Util.GetFromPnt(dPts, ii, dPlnPts, i + 1);
                Util.GetFromPnt(dBendDir, ii++, dPlnHook, i + 1);

                double[] dOrg = Geom.ProjectPtOnPtVec(Util.GetPoint(dPlnPts, i + 1), dFanPt1, dFanDir);
                double dStep = dLens[i] / (iPtCount[i] + 1);
                int j;
                if (iPtCount[i] > 0)
                    for (j = 0; j < iPtCount[i]; j++)
                    {
                        bVisible[ii - 1] = true;
                        Util.GetFromPnt(dPts, ii, Geom.VecAdd(dOrg, Geom.VecMultiply(dFanDir, (j + 1) * dStep)), 1);
                        Util.GetFromPnt(dBendDir, ii++, _dS1Hook, 2);
                    }
            }

        }

        /// <summary>
        /// Also reports which interval SetAddPoints-style filling should skip. In the exchanged
        /// order it rounds nPts up to even and stores nPts / 2 − 1, the 0-based position of S1's
        /// far corner, so the interval from it to S2's near corner is the one listed. For example,
        /// nPts = 6 gives S1 near, one bar, then S1 far at position 2. In the kept order, iSpaceIdx
        /// is left as passed.
        /// </summary>
        private void _SetPtDistrOnStirCutSide(ref double[] dPts, ref double[] dBendDir, ref double[] dAddPts, ref double[] dAddDir,
                                              double[] _dS1Pts, double[] _dS1Hook, double[] _dS2Pts, double[] _dS2Hook,
                                              int nPts, ref int[] iSpaceIdx, ref bool[] bVisible)
        {
            double[] dPlnPts = new double[9];
            Util.SetPnt(dPlnPts, 1, Util.GetX(_dS1Pts, 1), Util.GetY(_dS1Pts, 1), 0);
            Util.SetPnt(dPlnPts, 2, Util.GetX(_dS2Pts, 1), Util.GetY(_dS2Pts, 1), 0);
            Util.SetPnt(dPlnPts, 3, Util.GetX(_dS1Pts, 3), Util.GetY(_dS1Pts, 3), 0);

            bool bSwap = Geom.VecLen(Geom.VecDefine(Util.GetPoint(dPlnPts, 1), Util.GetPoint(dPlnPts, 3))) > Geom.VecLen(Geom.VecDefine(Util.GetPoint(dPlnPts, 1), Util.GetPoint(dPlnPts, 2)));
            if (!bSwap)
            {
                if (nPts % 2 > 0)
                    ++nPts;
                iSpaceIdx = new[] { nPts / 2 - 1 };
            }
            _SetPtDistrOnStirCutSide(ref dPts, ref dBendDir, ref dAddPts, ref dAddDir, _dS1Pts, _dS1Hook, _dS2Pts, _dS2Hook, nPts, ref bVisible);
        }

        /// <summary>
        /// Open stirrup ends get the end placement rather than the bent-corner formula.
        /// </summary>
        public double[] SetPtDistrOnStirCornerPts(ref double[] dPts, ref double[] dBendDir, RnfStirrup _Stir, double _dBarDiam)
        {
            return SetPtDistrOnStirCornerPts(ref dPts, ref dBendDir, _Stir, _dBarDiam, false);
        }

        /// <summary>
        /// One bar per stirrup vertex; for closed stirrups nSize leaves out the last point, and
        /// vertex 1 takes point nSize as its previous neighbour. Bent corners sit on the bisector
        /// of the two edge directions at (D + b(1 − s))/(2s) + d/2, where D is the stirrup
        /// diameter, b the bend value, s the sine of the half angle and d the bar diameter. For b =
        /// 0 this becomes (D + d)/(2s), half a stirrup plus half a bar from both edges.
        /// </summary>
        public double[] SetPtDistrOnStirCornerPts(ref double[] dPts, ref double[] dBendDir, RnfStirrup _Stir, double _dBarDiam, bool bForcePtInHooks)
        {
            int i, nSize;
            double[] dV1 = new double[3];
            double[] dV2 = new double[3];
            double[] dVTotal, dP;

            nSize = _Stir.blnIsClosed ? _Stir.intNumPts - 1 : _Stir.intNumPts;
            dPts = new double[3 * nSize];
            dBendDir = new double[3 * nSize];

            for (i = 1; i <= nSize; i++)
            {
                bool bBelowCover = false;
                bool bIsEnd = false;

                dP = Util.GetPoint(_Stir.dblPoints, i);

                if (i > 1)
                {
                    // dV1 and dV2 are unit vectors from the vertex toward its previous and next
                    // points.
                    dV1 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, i - 1)));
                }

                if (i < nSize || (i == nSize && _Stir.blnIsClosed))
                {
                    dV2 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, i + 1)));
                }

                if (i == 1)
                {
                    bIsEnd = true;
                    if (_Stir.blnIsClosed)
                    {
                        dV1 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, nSize)));
                    }
                    else
                    {
                        // An open start has no previous edge, so dV1 is Geom.VecNorm of the
                        // next-edge direction; a start without a hook (intHookStart 0) uses the
                        // smaller side offset below.
                        dV1 = Geom.VecNorm(dV2);

                        if (_Stir.intHookStart == 0)
                            bBelowCover = true;
                    }
                }
                if (i == nSize && !_Stir.blnIsClosed)
                {
                    bIsEnd = true;
                    if (_Stir.blnIsClosed)
                    {
                        dV2 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, 1)));
                    }
                    else
                    {
                        // An open end mirrors the start: dV2 is the negated Geom.VecNorm of the
                        // previous-edge direction.
                        dV2 = Geom.VecMultiply(Geom.VecNorm(dV1), -1);

                        if (_Stir.intHookEnd == 0)
                            bBelowCover = true;
                    }
                }

                // ReSharper disable once InconsistentNaming
                if (_Stir.blnIsClosed || !bIsEnd || bForcePtInHooks)
                {
                    // End vertices forced into this branch use the hook bend instead of the
                    // ordinary bend.
                    double dTmpBendAngle = bIsEnd ? _Stir.dblHookBend : _Stir.dblBend;
                    // ReSharper disable once IdentifierTypo
                    double dRadius;
                    dVTotal = Geom.VecUnit(Geom.VecAdd(dV1, dV2));
                    double dSine = System.Math.Sin(Geom.GetAngleByVectors(dV1, dV2) / 2);
                    // Near a straight vertex (half-angle sine below 0.001) the formula would blow
                    // up, so the radius falls back to half the stirrup diameter; if the two
                    // directions cancel, the direction is taken opposite to dV1.
                    if (System.Math.Abs(dSine) < 0.001)
                    {
                        if (Geom.VecLen(dVTotal) == 0)
                        {
                            dVTotal = Geom.VecMultiply(dV1, -1);
                        }
                        dRadius = _Stir.dblDiam / 2;
                    }
                    else
                        dRadius = (_Stir.dblDiam + dTmpBendAngle * (1 - dSine)) / (2 * dSine);

                    // For a right angle (s ≈ 0.7071) with D = 10, b = 20 and d = 20: (10 + 20 ×
                    // 0.2929)/1.4142 ≈ 11.21, plus 10 gives about 21.21 along the bisector. With b
                    // = 0 the half bar is also divided by s, so both diameters scale the same way.
                    dRadius += _dBarDiam / 2 / (dTmpBendAngle == 0 ? dSine : 1);

                    Util.GetFromPnt(dBendDir, i, dVTotal);
                    Util.GetFromPnt(dPts, i, Geom.VecAdd(dP, Geom.VecMultiply(dVTotal, dRadius)));
                }
                else
                {
                    // End
                    double dCPCover = 0.5 * (_Stir.dblDiam + _dBarDiam); // dimension of the rebar bent toward the cover
                    double dCPSide = 0.5 * (bBelowCover ? _Stir.dblDiam + _dBarDiam : _Stir.dblDiam + _dBarDiam + _Stir.dblHookBend); // dimension of the rebar bent toward the side
                    // The bar sits half a stirrup plus half a bar from the vertex along dV1
                    // (start) or dV2 (end), and along the edge by half diameters plus half the
                    // hook bend when the end has a hook; the bend direction is that first vector.
                    dVTotal = Geom.VecAdd(Geom.VecMultiply(i == 1 ? dV1 : dV2, dCPCover), Geom.VecMultiply(i == 1 ? dV2 : dV1, dCPSide));

                    Util.GetFromPnt(dBendDir, i, (i == 1 ? dV1 : dV2));
                    Util.GetFromPnt(dPts, i, Geom.VecAdd(dP, dVTotal));
                }
            }

            return dPts;
        }

        /// <summary>
        /// Builds three candidate bundle bars around each corner bar in dCPts and keeps the first
        /// _NumCornerBar − 1 of each. Returns null without assigning dBundlePts when _NumCornerBar
        /// is 1 or less.
        /// </summary>
        public double[] SetBundlePtOnStirCornerPts(ref double[] dBundlePts, double[] dCrnPts, int _NumCornerBar, RnfStirrup _Stir, double _dBarDiam)
        {
            if (_NumCornerBar - 1 <= 0)
            {
                return null;
            }

            int i, nSize;
            double[] dV1 = new double[3];
            double[] dV2 = new double[3];
            double[] dP, dBendPt;

            double[] dCP1;

            double[] dOff;
            double[] dChn;
            double[] dVF;

            double dDis;
            double dDisNew;

            double dFi;
            double dFan;
            double dDisOff;
            double dDisHypo;
            double[] dVOff1;
            double[] dVOff2;

            nSize = _Stir.blnIsClosed ? _Stir.intNumPts - 1 : _Stir.intNumPts;
            double[] dCPts = new double[9 * nSize];

            for (i = 1; i <= nSize; i++)
            {
                bool bIsEnd = false;

                dP = Util.GetPoint(_Stir.dblPoints, i);

                if (i > 1)
                {
                    dV1 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, i - 1)));
                }

                if (i < nSize || (i == nSize && _Stir.blnIsClosed))
                {
                    dV2 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, i + 1)));
                }

                if (i == 1)
                {
                    if (_Stir.blnIsClosed)
                    {
                        dV1 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, nSize)));
                    }
                    else
                    {
                        dV1 = Geom.VecNorm(dV2);
                    }
                }
                if (i == nSize && !_Stir.blnIsClosed)
                {
                    if (_Stir.blnIsClosed)
                    {
                        dV2 = Geom.VecUnit(Geom.VecDefine(dP, Util.GetPoint(_Stir.dblPoints, 1)));
                    }
                    else
                    {
                        dV2 = Geom.VecMultiply(Geom.VecNorm(dV1), -1);
                    }
                }

                dVF = new double[] { 0, 1, 0 };
                // When the previous edge runs along the Y axis, the two directions are exchanged
                // and bIsEnd is set, which flips the sign of the fan angle below so the two
                // rotated neighbours swap places.
                if (REX.Common.Geometry.REXGeometry.IsEqual(Geom.GetAngleByVectors(dV1, dVF) % System.Math.PI, 0.0))
                {
                    double[] dVswap = dV1;
                    dV1 = dV2;
                    dV2 = dVswap;
                    bIsEnd = true;
                }

                // Offsetting the vertex by (bend + D)/2 along both edges gives dBendPt; for a
                // right-angle corner this is the centre of an arc of that radius tangent to both
                // edges.
                dV1 = Geom.VecMultiply(dV1, (_Stir.dblBend + _Stir.dblDiam) / 2);
                dV2 = Geom.VecMultiply(dV2, (_Stir.dblBend + _Stir.dblDiam) / 2);

                dBendPt = Geom.VecAdd(dP, dV1);
                dBendPt = Geom.VecAdd(dBendPt, dV2);

                dOff = Util.GetPoint(dCrnPts, i);
                dChn = Geom.VecDefine(dBendPt, dOff);

                dDis = Geom.VecLen(dChn);
                dFan = 0;
                // Rotating dChn by ±2·asin((d/2)/dDis) about dBendPt gives two points on the same
                // circle, each with a chord of 2·dDis·(d/2)/dDis = d to the corner bar, so each
                // touches it. For example, dDis = 40 and d = 20 give asin(0.25) ≈ 0.253 and a fan
                // of about 0.505 rad.
                dFi = 0.5 * _dBarDiam / dDis;

                if (dDis != 0 && dFi <= 1)
                {
                    dFan = System.Math.Asin(dFi);
                    dFan *= (bIsEnd ? -2 : 2);
                }

                // The rotation is used only for fans up to π/4; dDis = 20 with d = 20 gives π/3
                // and falls through to the offset construction.
                if (dFan != 0 && System.Math.Abs(dFan) <= (System.Math.PI / 4))
                {
                    Util.GetFromPnt(dCPts, (i - 1) * 3 + 1, Geom.VecAdd(dBendPt, Geom.VecRotateXY(dChn, -dFan)));
                    Util.GetFromPnt(dCPts, (i - 1) * 3 + 2, Geom.VecAdd(dBendPt, Geom.VecRotateXY(dChn, dFan)));
                }
                else
                {
                    // Fallback: each neighbour is offset from the corner bar by dDisOff along one
                    // edge and √(d² − dDisOff²) along the other, so it lies exactly d away.
                    // dDisOff is the |Y| difference between the corner bar and the vertex moved
                    // half diameters along dV2.
                    dV1 = Geom.VecUnit(dV1);
                    dV2 = Geom.VecUnit(dV2);
                    dV2 = Geom.VecMultiply(dV2, (_dBarDiam + _Stir.dblDiam) / 2);

                    dDisOff = System.Math.Abs(Util.GetY(dOff));
                    dDisOff -= System.Math.Abs(Util.GetY(Geom.VecAdd(dP, dV2)));
                    dDisHypo = _dBarDiam * _dBarDiam - dDisOff * dDisOff;
                    dDisHypo = System.Math.Sqrt(dDisHypo);

                    dV1 = Geom.VecUnit(dV1);
                    dV2 = Geom.VecUnit(dV2);

                    dVOff1 = Geom.VecAdd(Geom.VecMultiply(dV1, dDisOff), Geom.VecMultiply(dV2, dDisHypo));
                    dVOff2 = Geom.VecAdd(Geom.VecMultiply(dV1, dDisHypo), Geom.VecMultiply(dV2, dDisOff));

                    Util.GetFromPnt(dCPts, (i - 1) * 3 + 1, Geom.VecAdd(dOff, dVOff1));
                    Util.GetFromPnt(dCPts, (i - 1) * 3 + 2, Geom.VecAdd(dOff, dVOff2));
                }

                // Third candidate: along the sum of the two offsets from the corner bar, at that
                // sum's length if greater than d, otherwise at d.
                dCP1 = Geom.VecAdd(Geom.VecDefine(dOff, Util.GetPoint(dCPts, (i - 1) * 3 + 1)), Geom.VecDefine(dOff, Util.GetPoint(dCPts, (i - 1) * 3 + 2)));
                dDisNew = Geom.VecLen(dCP1) > _dBarDiam ? Geom.VecLen(dCP1) : _dBarDiam;
                dCP1 = Geom.VecMultiply(Geom.VecUnit(dCP1), dDisNew);
                Util.GetFromPnt(dCPts, (i - 1) * 3 + 3, Geom.VecAdd(dOff, dCP1));
            }

            // Keeps entry k = i − 3·((i − 1)/3) (1 to 3) of each vertex when k ≤ _NumCornerBar −
            // 1, packed in vertex order; with 3 corner bars, entries 1 and 2 of every vertex are
            // kept.
            dBundlePts = new double[3 * nSize * (_NumCornerBar - 1)];
            int jj = 0;
            for (i = 1; i <= 3 * nSize; i++)
            {
                if ((_NumCornerBar - 1) >= (i - 3 * ((i - 1) / 3)))
                {
                    Util.GetFromPnt(dBundlePts, ++jj, dCPts, i);
                }
            }

            return dBundlePts;
        }

        /// <summary>
        /// Overload without visibility flags and without lapping.
        /// </summary>
        public int SetPtDistrOnStirSides(ref double[][] dPoint, ref double[][] dHookDir, ref double[][] dAddPt, ref double[][] dAddDir,
                                         RnfStirrup _Stir, int[] _NumBar, double _dBarDiam)
        {
            bool[][] bTmp = null;
            return SetPtDistrOnStirSides(ref dPoint, ref dHookDir, ref dAddPt, ref dAddDir, _Stir, _NumBar, _dBarDiam, ref bTmp);
        }

        /// <summary>
        /// Not lapped: corners are used as computed.
        /// </summary>
        public int SetPtDistrOnStirSides(ref double[][] dPoint, ref double[][] dHookDir, ref double[][] dAddPt, ref double[][] dAddDir,
                                     RnfStirrup _Stir, int[] _NumBar, double _dBarDiam, ref bool[][] bVisible)
        {
            return SetPtDistrOnStirSides(ref dPoint, ref dHookDir, ref dAddPt, ref dAddDir, _Stir, _NumBar, _dBarDiam, false, ref bVisible);
        }

        /// <summary>
        /// Overload that honours bLapped but discards the flags.
        /// </summary>
        public int SetPtDistrOnStirSides(ref double[][] dPoint, ref double[][] dHookDir, ref double[][] dAddPt, ref double[][] dAddDir,
                                     RnfStirrup _Stir, int[] _NumBar, double _dBarDiam,bool bLapped)
        {
            bool[][] bTmp = null;
            return SetPtDistrOnStirSides(ref dPoint, ref dHookDir, ref dAddPt, ref dAddDir, _Stir, _NumBar, _dBarDiam, bLapped, ref bTmp);
        }
        /// <summary>
        /// Per-side output: each side array holds its start corner (hidden), _NumBar − 2 side bars
        /// (visible) and its end corner (hidden). A corner bar therefore appears in both sides
        /// meeting there, and the returned sum of _NumBar counts it twice. Each side needs at least
        /// two bars, since both corners are always written. Lapped stirrups use the adjusted
        /// corners; bundle bars are not included.
        /// </summary>
        public int SetPtDistrOnStirSides(ref double[][] dPoint, ref double[][] dHookDir, ref double[][] dAddPt, ref double[][] dAddDir, 
            RnfStirrup _Stir, int[] _NumBar, double _dBarDiam, bool bLapped,ref bool[][] bVisible)
        {
            double[] dCornerPoints = null;
            double[] dCornerHook = null;
            double[] dSidePts = null;
            double[] dSideHook = null;
            int nEdges, j;

            int ptCount = 0;
            nEdges = 0;

            dPoint = new double[_NumBar.Length][];
            dHookDir = new double[_NumBar.Length][];
            dAddPt = new double[_NumBar.Length][];
            dAddDir = new double[_NumBar.Length][];

            bVisible = new bool[_NumBar.Length][];

            SetPtDistrOnStirCornerPts(ref dCornerPoints, ref dCornerHook, _Stir, _dBarDiam);
            if (bLapped)
            {
                TuneLappedCornerPoints(ref dCornerPoints, ref dCornerHook, _Stir, _NumBar.Length);
            }
            int tmpVIdx;
            for (nEdges = 0; nEdges < dPoint.Length; nEdges++)
            {
                tmpVIdx = 0;
                ptCount += _NumBar[nEdges];
                dPoint[nEdges] = new double[3 * _NumBar[nEdges]];
                dHookDir[nEdges] = new double[3 * _NumBar[nEdges]];
                bVisible[nEdges] = new bool[_NumBar[nEdges]];

                bVisible[nEdges][tmpVIdx] = false;
                tmpVIdx++;
                Util.GetFromPnt(dPoint[nEdges], tmpVIdx, dCornerPoints, nEdges + 1);
                Util.GetFromPnt(dHookDir[nEdges], tmpVIdx, dCornerHook, nEdges + 1);
                // The 10-argument overload also yields this side's bar line in dAddPt and dAddDir.
                _SetPtDistrOnStirSide(ref dSidePts, ref dSideHook, ref dAddPt[nEdges], ref dAddDir[nEdges], dCornerPoints, _Stir, _NumBar[nEdges], nEdges + 1, _dBarDiam);

                for (j = 1; j < _NumBar[nEdges] - 1; j++)
                {
                    bVisible[nEdges][tmpVIdx] = true;
                    tmpVIdx++;

                    Util.GetFromPnt(dPoint[nEdges], tmpVIdx, dSidePts, j);
                    Util.GetFromPnt(dHookDir[nEdges], tmpVIdx, dSideHook, j);
                }

                bVisible[nEdges][tmpVIdx] = false;
                tmpVIdx++;
                // The last side of a closed stirrup ends at corner 1; & and && give the same
                // result for these two bools.
                Util.GetFromPnt(dPoint[nEdges], tmpVIdx, dCornerPoints,
                                nEdges == dPoint.Length - 1 & _Stir.blnIsClosed ? 1 : nEdges + 2);
                Util.GetFromPnt(dHookDir[nEdges], tmpVIdx, dCornerHook,
                                nEdges == dPoint.Length - 1 && _Stir.blnIsClosed ? 1 : nEdges + 2);
            }

            return ptCount;
        }

        /// <summary>
        /// Per-side counterpart of SetPtDistrOnStirCut. The two lapped sides come from the cut-side
        /// layout, with the interval to skip in iSpaceIdx. The other sides come from Stir[1] after
        /// the first lapped side and from Stir[0] after the second, each with hidden corners at
        /// both ends. Arrays are indexed by 1-based side number minus one; the return value is the
        /// bar count summed over all sides.
        /// </summary>
        public int SetPtDistrOnStirCutSides(ref double[][] dPoint, ref double[][] dHookDir, ref double[][] dAddPt, ref double[][] dAddDir, ref int[][] iSpaceIdx,
                                            RnfStirrup[] Stir, RnfStirType eSType, int[] _NumBar, int[] _LapEdge, double _dBarDiam, ref bool[][] bVisible)
        {
            double[] dS1Points = null;
            double[] dS1Hook = null;
            double[] dS2Points = null;
            double[] dS2Hook = null;

            double[] dSidePts = null;
            double[] dSideHook = null;

            // Placeholders only; SetPtDistrOnStirCornerPts replaces both arrays.
            double[] dCornerPoints = { 0, 0, 0 };
            double[] dCornerHook = { 0, 0, 0 };

            int i, j, k, l, idxO;
            int ptCount = 0;
            int tmpVIdx;

            bool bIsFourLeg = eSType == RnfStirType.FOUR_LEG;

            dPoint = new double[_NumBar.Length][];
            dHookDir = new double[_NumBar.Length][];
            dAddPt = new double[_NumBar.Length][];
            dAddDir = new double[_NumBar.Length][];
            iSpaceIdx = new int[_NumBar.Length][];
            bVisible = new bool[_NumBar.Length][];

            _SetPtDistrOnStirCutSideParams(Stir, _LapEdge, 1, bIsFourLeg, _dBarDiam, ref dS1Points, ref dS1Hook, ref dS2Points, ref dS2Hook);
            _SetPtDistrOnStirCutSide(ref dPoint[_LapEdge[0] - 1], ref dHookDir[_LapEdge[0] - 1],
                                    ref dAddPt[_LapEdge[0] - 1], ref dAddDir[_LapEdge[0] - 1],
                                    dS1Points, dS1Hook, dS2Points, dS2Hook, _NumBar[_LapEdge[0] - 1], ref iSpaceIdx[_LapEdge[0] - 1], ref bVisible[_LapEdge[0] - 1]);

            ptCount += dPoint[_LapEdge[0] - 1].Length / 3;

            // Edge 2
            SetPtDistrOnStirCornerPts(ref dCornerPoints, ref dCornerHook, Stir[1], _dBarDiam);
            for (i = 2; i < Stir[1].intNumPts - (bIsFourLeg ? 2 : 1); i++)
            {
                // idxO is the 1-based side number: i = 2 gives _LapEdge[0] + 1, matching the
                // _NumBar index used in SetPtDistrOnStirCut.
                idxO = (_LapEdge[0] - 1 + i);
                tmpVIdx = 0;

                _SetPtDistrOnStirSide(ref dSidePts, ref dSideHook, ref dAddPt[idxO - 1], ref dAddDir[idxO - 1],
                                      dCornerPoints, Stir[1], _NumBar[idxO - 1], i, _dBarDiam);

                dPoint[idxO - 1] = new double[3 * _NumBar[idxO - 1]];
                dHookDir[idxO - 1] = new double[3 * _NumBar[idxO - 1]];

                bVisible[idxO - 1] = new bool[_NumBar[idxO - 1]];

                ptCount += _NumBar[idxO - 1];
                bVisible[idxO - 1][tmpVIdx] = false;
                tmpVIdx++;
                Util.GetFromPnt(dPoint[idxO - 1], tmpVIdx, dCornerPoints, i);
                Util.GetFromPnt(dHookDir[idxO - 1], tmpVIdx, dCornerHook, i);

                for (j = 1; j < _NumBar[idxO - 1] - 1; j++)
                {
                    bVisible[idxO - 1][tmpVIdx] = true;
                    tmpVIdx++;

                    Util.GetFromPnt(dPoint[idxO - 1], tmpVIdx, dSidePts, j);
                    Util.GetFromPnt(dHookDir[idxO - 1], tmpVIdx, dSideHook, j);
                }

                bVisible[idxO - 1][tmpVIdx] = false;
                tmpVIdx++;
                Util.GetFromPnt(dPoint[idxO - 1], tmpVIdx, dCornerPoints, i + 1);
                Util.GetFromPnt(dHookDir[idxO - 1], tmpVIdx, dCornerHook, i + 1);
            }

            //Edge 3
            _SetPtDistrOnStirCutSideParams(Stir, _LapEdge, 2, bIsFourLeg, _dBarDiam, ref dS1Points, ref dS1Hook, ref dS2Points, ref dS2Hook);
            _SetPtDistrOnStirCutSide(ref dPoint[_LapEdge[1] - 1], ref dHookDir[_LapEdge[1] - 1],
                                    ref dAddPt[_LapEdge[1] - 1], ref dAddDir[_LapEdge[1] - 1],
                                    dS1Points, dS1Hook, dS2Points, dS2Hook, _NumBar[_LapEdge[1] - 1], 
                                    ref iSpaceIdx[_LapEdge[1] - 1], ref bVisible[_LapEdge[1] - 1]);

            ptCount += dPoint[_LapEdge[1] - 1].Length / 3;

            //Edge 0
            i = bIsFourLeg ? 4 : 2;
            // Stir[0] vertices from 4 to intNumPts − 1 (four-leg) or from 2 to intNumPts − 2, the
            // same range as SetPtDistrOnStirCut.
            k = bIsFourLeg ? Stir[0].intNumPts : Stir[0].intNumPts - 1;
            SetPtDistrOnStirCornerPts(ref dCornerPoints, ref dCornerHook, Stir[0], _dBarDiam);
            for (j = i; j < k; j++)
            {
                // Side number counting on from the second lapped side: the first vertex gives
                // _LapEdge[1] + 1, wrapping once past the last side.
                l = _LapEdge[1] + j - i + 1;
                l = l > _NumBar.Length ? l - _NumBar.Length : l;
                tmpVIdx = 0;

                _SetPtDistrOnStirSide(ref dSidePts, ref dSideHook, ref dAddPt[l - 1], ref dAddDir[l - 1],
                                      dCornerPoints, Stir[0], _NumBar[l - 1], j, _dBarDiam);

                dPoint[l - 1] = new double[3 * _NumBar[l - 1]];
                dHookDir[l - 1] = new double[3 * _NumBar[l - 1]];

                bVisible[l - 1] = new bool[_NumBar[l - 1]];

                ptCount += _NumBar[l - 1];
                bVisible[l - 1][tmpVIdx] = false;
                tmpVIdx++;
                Util.GetFromPnt(dPoint[l - 1], tmpVIdx, dCornerPoints, j);
                Util.GetFromPnt(dHookDir[l - 1], tmpVIdx, dCornerHook, j);

                for (int m = 1; m < _NumBar[l - 1] - 1; m++)
                {
                    bVisible[l - 1][tmpVIdx] = true;
                    tmpVIdx++;

                    Util.GetFromPnt(dPoint[l - 1], tmpVIdx, dSidePts, m);
                    Util.GetFromPnt(dHookDir[l - 1], tmpVIdx, dSideHook, m);

                }

                bVisible[l - 1][tmpVIdx] = false;
                tmpVIdx++;
                // The end corner wraps to corner 1 when j is the last corner bar, closing the loop
                // for a four-leg Stir[0].
                Util.GetFromPnt(dPoint[l - 1], tmpVIdx, dCornerPoints, j == dCornerPoints.Length / 3 ? 1 : j + 1);
                Util.GetFromPnt(dHookDir[l - 1], tmpVIdx, dCornerHook, j == dCornerHook.Length / 3 ? 1 : j + 1);
            }

            return ptCount;
        }

        /// <summary>
        /// Inserts extra bars between consecutive points of _Points. For each set i with _iNum[i]
        /// &gt; 0, every interval j (points j + 1 and j + 2) not listed in _iSpaceIdx gets _iNum[i]
        /// evenly spaced points on that interval's projection onto the line through _dSPoint along
        /// _dDirVec. All added points share Geom.VecNorm of _dDirVec as hook direction, and sets
        /// with _iNum[i] ≤ 0 stay null.
        /// </summary>
        public void SetAddPoints(ref double[][] dAddPoint, ref double[][] dAddHookDir, double[] _dSPoint, double[] _dDirVec, int[] _iNum, double[] _Points,
                                 int[] _iSpaceIdx)
        {
            double[] dP1, dP2, dVec, dDir;
            bool bFound;

            int nPoints = _Points.Length / 3;

            dAddPoint = new double[_iNum.Length][];
            dAddHookDir = new double[_iNum.Length][];

            dDir = Geom.VecNorm(_dDirVec);

            for (int i = 0; i < _iNum.Length; i++)
            {
                if (_iNum[i] > 0)
                {
                    for (int j = 0; j < nPoints - 1; j++)
                    {
                        bFound = false;

                        // A null _iSpaceIdx skips no interval.
                        if (_iSpaceIdx != null)
                        {
                            for (int k = 0; k < _iSpaceIdx.Length && !bFound; k++)
                            {
                                if (j == _iSpaceIdx[k])
                                {
                                    bFound = true;
                                }
                            }
                        }

                        if (!bFound)
                        {
                            dP1 = Geom.ProjectPtOnPtVec(Util.GetPoint(_Points, j + 1), _dSPoint, _dDirVec);
                            dP2 = Geom.ProjectPtOnPtVec(Util.GetPoint(_Points, j + 2), _dSPoint, _dDirVec);

                            dVec = Geom.VecDefine(dP1, dP2);
                            // Step = projected interval / (n + 1): projections at 0 and 300 with 2
                            // bars give points at 100 and 200.
                            dVec = Geom.VecMultiply(dVec, 1.0 / (_iNum[i] + 1));
                            for (int k = 0; k < _iNum[i]; k++)
                            {
                                dP1 = Geom.VecAdd(dP1, dVec);
                                // Util.AddPoints appends to the set's list, which starts out null.
                                dAddPoint[i] = Util.AddPoints(dAddPoint[i], dP1);
                                dAddHookDir[i] = Util.AddPoints(dAddHookDir[i], dDir);
                            }
                        }
                    }
                }
            }
        }


    }
}
