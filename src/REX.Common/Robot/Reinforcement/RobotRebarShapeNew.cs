/*
 * Translates rebar shapes between shape codes and hook data for one design standard, which is
 * chosen once when the object is built. The Get...Code methods start from a shape family: stirrup,
 * round stirrup, straight, n, U, Z or L bar. For ACI_2009 stirrups they also use whole-degree hook
 * angles. They return a code string, a start point index, a list of segment indices and a
 * two-entry sign array. GetShapeParam goes the other way, from a bar's integer ShapeCode,
 * Segments, DirY and DirZ to hook angles in whole degrees, hook lengths, directions, an adjusted
 * bend diameter, a start segment index and a closed flag. No method changes instance state, so
 * calls may come in any order and repeat with the same results.
 */
using System;
using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// An instance is bound to one standard through m_Code and holds no other state, so one object
    /// can serve any number of calls for that standard. Results for a second standard need a second
    /// instance. Each public method assigns every one of its out parameters before it branches, so
    /// a caller gets defined values even when no branch applies.
    /// </summary>
    internal class RobotRebarShapeNew
    {
        /// <summary>
        /// The standard chosen at construction, and the value every method switches on. In the code
        /// methods ACI_2009 has a case of its own, and GetLBarCode also tests for BS inside its
        /// default branch. GetShapeParam has blocks for NF, BS and ISO only. The field is assigned
        /// only in the constructor, so the same input gives the same output for the life of the
        /// instance.
        /// </summary>
        private eRobotRnfShapeCode m_Code;
        /// <summary>
        /// Degrees per radian, 180/π to ten decimals. Example: 3π/4 rad × 57.2957795131 =
        /// 135.0000000000, which the (int) casts below keep as 135.
        /// </summary>
        const double RAD2DEG = 57.2957795131;

        /// <summary>
        /// Accepts any enum value without checking it. An unlisted value is not rejected here. Its
        /// effect is decided later, in each method, by the switch branch it falls into: the default
        /// branch in the code methods, and no block at all in GetShapeParam.
        /// </summary>
        public RobotRebarShapeNew(eRobotRnfShapeCode _Code)
        {
            m_Code = _Code;
        }

        #region Strip BAR #################################################################################################

        /// <summary>
        /// Picks the stirrup shape code for the standard. It returns true in every case, even when
        /// nothing fits. Callers must therefore test _NewShapeCode for an empty string and
        /// _AttrSegIdx for null, not the return value. Only ACI_2009 looks at the hook angles.
        /// Every other standard picks by stirrup type alone.
        /// </summary>
        public bool GetStirCode(int _HookStartAngle, int _HookEndAngle, RnfStirType _StirType, bool _IsClosed, 
                                out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // These are the outputs when no branch matches: start point 0, an empty code, no
            // segment list, and _Rot at 1.0, 1.0. The branches below only ever change a _Rot entry
            // to -1.
            _StartPntIdx = 0;
            // Set before the switch so that the out parameter is assigned on every path. A branch
            // that matches replaces it with a non-empty code, so after the call a non-empty string
            // means some branch matched.
            _NewShapeCode = "";
            // Null rather than an empty array. On the no-match path a caller that reads
            // _AttrSegIdx.Length, or indexes it, before checking the code string will get a
            // NullReferenceException.
            _AttrSegIdx = null;
            // A new array is built on each call, so a caller may change its entries without
            // affecting later calls. The branches below change entries by index and never replace
            // the array, so its length stays 2 on every path.
            _Rot = new double[2] { 1.0, 1.0 };

            // Only ACI_2009 has a case of its own. BS, ISO, NF and any other value share the
            // default branch.
            switch (m_Code)
            {
                // ACI_2009 is the one standard where the hook angles take part. They are compared
                // as exact integers, with no tolerance, so 134 and 135 are treated as different
                // angles.
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    {
                        // A stirrup type with no case in this inner switch reaches the closing
                        // break with every output still at its default. For ACI_2009 the result
                        // depends on both the type and the exact pair of hook angles.
                        switch (_StirType)
                        {
                            // Example: start 135 and end 135 give code S3, segments {0, 1, 2},
                            // start point 0 and _Rot {1.0, 1.0}. No assignment in this U branch
                            // touches _Rot.
                            case RnfStirType.U_LETTER:
                                {
                                    // Both hook angles must be equal and one of 0, 90, 135 or 180.
                                    // A mixed pair such as 90 and 135, or any other value, leaves
                                    // the code empty and _AttrSegIdx null.
                                    if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                    {
                                        // An unhooked U stirrup gets 17, the same ACI code that
                                        // GetUBarCode and GetnBarCode return.
                                        _NewShapeCode = "17";
                                        // Three segment indices, 0 to 2. This is the same list the
                                        // non-ACI U branch and GetUBarCode produce. The collection
                                        // expression builds a new int[3] each time this branch
                                        // runs.
                                        _AttrSegIdx =  [0, 1, 2];
                                    }
                                    else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                    {
                                        // Both hooks must be exactly 90. Angles arrive as whole
                                        // degrees, so a 89 produced by truncating a slightly short
                                        // radian value misses this branch and leaves the code
                                        // empty.
                                        _NewShapeCode = "S6";
                                        _AttrSegIdx = [0, 1, 2];
                                    }
                                    else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                    {
                                        // Exactly 135 on both ends gives S3. The 180 branch below
                                        // returns the same code and list.
                                        _NewShapeCode = "S3";
                                        _AttrSegIdx = [0, 1, 2];
                                    }
                                    else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                    {
                                        // 180-degree hooks share code S3 with 135-degree hooks, so
                                        // the code alone cannot tell them apart.
                                        _NewShapeCode = "S3";
                                        // Every U match here yields the same three-entry list and
                                        // start point 0. Only the code string differs from one
                                        // angle pair to the next.
                                        _AttrSegIdx = [0, 1, 2];
                                    }
                                }
                                break;
                            case RnfStirType.SEISMIC:
                                {

                                }
                                break;
                            // Closed and four-leg stirrups share one branch in both the ACI and
                            // the default switch, so their outputs are identical and a caller
                            // cannot tell the two types apart from them.
                            case RnfStirType.CLOSED:
                            case RnfStirType.FOUR_LEG:
                                {
                                    // The equal-pair rule applies here too: 0 and 90 give T2, and
                                    // 135 and 180 give T1. Every match flips _Rot[0] only. A mixed
                                    // pair leaves the code empty and _Rot at 1.0, 1.0.
                                    if (_HookStartAngle == 0 && _HookEndAngle == 0)
                                    {
                                        // Example: a closed stirrup with hooks 0 and 0 gives T2,
                                        // segments {0, 1, 2, 3}, start point 0 and _Rot {-1.0,
                                        // 1.0}.
                                        _NewShapeCode = "T2";
                                        _AttrSegIdx = [0, 1, 2, 3];
                                        _Rot[0] = -1;
                                    }
                                    else if (_HookStartAngle == 90 && _HookEndAngle == 90)
                                    {
                                        // The 90/90 pair produces exactly the same outputs as 0/0.
                                        // The code therefore does not show whether a closed or
                                        // four-leg stirrup had hooks of 0 or 90.
                                        _NewShapeCode = "T2";
                                        _AttrSegIdx = [0, 1, 2, 3];
                                        _Rot[0] = -1;
                                    }
                                    else if (_HookStartAngle == 135 && _HookEndAngle == 135)
                                    {
                                        // Example: a four-leg stirrup with hooks 135 and 135 gives
                                        // T1, segments {0, 1, 2, 3}, start point 0 and _Rot {-1.0,
                                        // 1.0}.
                                        _NewShapeCode = "T1";
                                        _AttrSegIdx = [0, 1, 2, 3];
                                        _Rot[0] = -1;
                                    }
                                    else if (_HookStartAngle == 180 && _HookEndAngle == 180)
                                    {
                                        // 180/180 returns the same T1 and list as 135/135, just as
                                        // 0 and 90 share T2 above.
                                        _NewShapeCode = "T1";
                                        _AttrSegIdx = [0, 1, 2, 3];
                                        _Rot[0] = -1;
                                    }
                                }
                                break;
                        }
                    }
                    // Leaving the ACI case goes straight to the single return at the end, whether
                    // or not a code was set.
                    break;
                // Every standard other than ACI_2009 lands here, BS and ISO included, and the hook
                // angles play no part.
                default: // ISO, COLUMN, BS
                    {
                        // Only the stirrup type decides the result here. Example: BS, SEISMIC,
                        // hooks 90 and 135 give code 41, segments {0, 1, 2, 3, 4}, start point 1
                        // and _Rot {1.0, 1.0}. The unequal angles, which would find nothing under
                        // ACI_2009, play no part.
                        switch (_StirType)
                        {
                            case RnfStirType.U_LETTER:
                                {
                                    // 21 is the same code that GetUBarCode and GetnBarCode return
                                    // outside ACI_2009.
                                    _NewShapeCode = "21";
                                    // The U stirrup in this branch leaves _Rot at {1.0, 1.0} and
                                    // the start point at 0. Only the code and the list are set.
                                    _AttrSegIdx = [0, 1, 2];
                                }
                                break;
                            // Closed and four-leg stirrups get one code, 31, with four segment
                            // indices and _Rot[0] flipped. This is the same sign change as in the
                            // ACI mapping.
                            case RnfStirType.CLOSED:
                            case RnfStirType.FOUR_LEG:
                                {
                                    // Example: ISO with CLOSED gives 31, {0, 1, 2, 3}, start point
                                    // 0 and _Rot {-1.0, 1.0}. FOUR_LEG gives the same outputs.
                                    _NewShapeCode = "31";
                                    _AttrSegIdx = [0, 1, 2, 3];
                                    _Rot[0] = -1;
                                }
                                break;
                            case RnfStirType.SEISMIC:
                                {
                                    // The seismic stirrup is the only stirrup with five segment
                                    // indices, and the only one that starts at point 1 rather than
                                    // 0.
                                    _NewShapeCode = "41";
                                    _AttrSegIdx = [0, 1, 2, 3, 4];
                                    _StartPntIdx = 1;
                                }
                                break;
                        }
                    }
                    break;
            }

            return true;
        }

        #endregion

        #region Round BAR #################################################################################################

        /// <summary>
        /// _AttrValues always has two entries in a fixed order: [0] is _Diam and [1] is _LapSplice,
        /// both passed through unchanged. It returns true for every standard.
        /// </summary>
        public bool GetRoundStirCode(int _HookAngle, double _Diam, double _BarDiam, double _LapSplice, out string _NewShapeCode, out double[] _AttrValues)
        {
            _NewShapeCode = "";
            _AttrValues = new double[2];

            switch (m_Code)
            {

            }
            // These are written after the switch, so they are set whatever the standard.
            _AttrValues[0] = _Diam;
            _AttrValues[1] = _LapSplice;
            return true;
        }

        #endregion

        #region Simple BAR ################################################################################################

        /// <summary>
        /// Straight bar. The hook angles are not read, and it returns true for every standard.
        /// Under ACI_2009 the code stays empty and _AttrSegIdx stays null.
        /// </summary>
        public bool GetSimpleBarCode(int _HookStartAngle, int _HookEndAngle, out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // These are the same starting outputs as in the other code methods: start point 0, an
            // empty code, a null segment list and _Rot {1.0, 1.0}. Under ACI_2009 they are also
            // the final outputs.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[2] { 1.0, 1.0 };

            // ACI_2009 is the only case that leaves the straight-bar code empty. Every other value
            // of m_Code reaches the default branch and gets 00.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    break;
                default: // ISO, COLUMN, BS
                    {
                        // Example: BS with any hook angles gives 00, {0}, start point 1 and _Rot
                        // {1.0, 1.0}. This method never changes _Rot.
                        _NewShapeCode = "00";
                        // A fresh int[1] holds a single 0, so the segment list is {0}.
                        _AttrSegIdx = new int[1];
                        // A straight bar starts at point 1, unlike the U, n, Z and unreversed L
                        // bars, which start at 0.
                        _StartPntIdx = 1;
                    }
                    break;
            }
            return true;
        }

        #endregion

        #region n BAR #####################################################################################################
        
        /// <summary>
        /// The n bar returns the same codes and segment list as the U bar: 17 for ACI_2009 and 21
        /// otherwise. The only difference is that both _Rot entries are -1 here. The hook angles
        /// are not read.
        /// </summary>
        public bool GetnBarCode(int _HookStartAngle, int _HookEndAngle, out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Both branches below overwrite the code, the segment list, the start point and both
            // _Rot entries. These defaults therefore never reach the caller; they only satisfy the
            // definite-assignment rule for out parameters.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[2] { 1.0, 1.0 };

            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    {
                        // Example: ACI_2009 gives 17, {0, 1, 2}, start point 0 and _Rot {-1.0,
                        // -1.0}. BS, ISO or NF give the same outputs except for the code, 21.
                        _NewShapeCode = "17";
                        _AttrSegIdx = new int[3] { 0, 1, 2};
                        _StartPntIdx = 0;
                        // Both signs flip for every standard, so the ACI and non-ACI results
                        // differ only in the code string.
                        _Rot[0] = -1;
                        _Rot[1] = -1;
                    }
                    break;
                default: // ISO, COLUMN, BS
                    {
                        // Every standard other than ACI_2009, NF included, gets 21 here. This
                        // makes the n bar and the U bar share their non-ACI code as well.
                        _NewShapeCode = "21";
                        _AttrSegIdx = new int[3] { 0, 1, 2 };
                        _StartPntIdx = 0;
                        _Rot[0] = -1;
                        _Rot[1] = -1;
                    }
                    break;
            }

            return true;
        }

        #endregion

        #region U BAR #####################################################################################################
        
        /// <summary>
        /// U bar. The hook angles are not read, and _Rot stays 1.0, 1.0. GetnBarCode returns the
        /// same code and segment list with both entries at -1.
        /// </summary>
        public bool GetUBarCode(int _HookStartAngle, int _HookEndAngle, out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[2] { 1.0, 1.0 };

            // Every value of m_Code gets a code: ACI_2009 takes 17 and all others take 21. Both
            // come with the same three-entry list and start point 0, so this method has no
            // empty-code outcome.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    {
                        // Example: ACI_2009 with hooks 90 and 90 gives 17, {0, 1, 2}, start point
                        // 0 and _Rot {1.0, 1.0}. Any other angles give the same outputs, because
                        // the angles are never read.
                        _NewShapeCode = "17";
                        _AttrSegIdx = new int[3] { 0, 1, 2 };
                        _StartPntIdx = 0;
                    }
                    break;
                default: // ISO, COLUMN, BS
                    {
                        _NewShapeCode = "21";
                        _AttrSegIdx = new int[3] { 0, 1, 2 };
                        _StartPntIdx = 0;
                    }
                    break;
            }

            return true;
        }

        #endregion

        #region Z BAR #####################################################################################################

        /// <summary>
        /// Z bar. The hook angles are not read, and it returns true for every standard. Only the
        /// non-ACI path sets a code, 26, along with a four-entry segment list.
        /// </summary>
        public bool GetZBarCode(int _HookStartAngle, int _HookEndAngle, out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[2] { 1.0, 1.0 };

            // Only the default branch sets a code and a segment list. Any non-ACI value, NF
            // included, gets the same Z-bar result.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    {
                        _Rot[1] = -1;
                    }
                    break;
                default: // ISO, COLUMN, BS
                    {
                        // Example: ISO gives 26, {0, 1, 2, 3}, start point 0 and _Rot {-1.0,
                        // -1.0}. These are the same signs as GetnBarCode, but with four segment
                        // indices instead of three.
                        _NewShapeCode = "26";
                        _AttrSegIdx = new int[4] { 0, 1, 2, 3 };
                        _StartPntIdx = 0;
                        _Rot[0] = -1;
                        _Rot[1] = -1;
                    }
                    break;
            }

            return true;
        }

        #endregion

        #region L BAR #####################################################################################################
        
        /// <summary>
        /// L bar. _Reverse is applied after the per-standard choice, so it overrides the start
        /// point in every branch.
        /// </summary>
        public bool GetLBarCode(int _HookStartAngle, int _HookEndAngle, bool _Reverse, out string _NewShapeCode, out int _StartPntIdx, out int[] _AttrSegIdx, out double[] _Rot)
        {
            // Start point 0 is what a non-reversed bar keeps. For a reversed bar, the check after
            // the switch replaces it with 2 in every standard.
            _StartPntIdx = 0;
            _NewShapeCode = "";
            _AttrSegIdx = null;
            _Rot = new double[2] { 1.0, 1.0 };

            // ACI_2009 takes no action here. All other values, BS included, reach the default
            // branch, where an inner test then separates BS from the rest.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.ACI_2009: // ACI
                    break;
                default: // ISO, COLUMN, BS
                    {
                        // BS and the other non-ACI standards share code 11 and flip _Rot[0]. They
                        // differ only in segment order: {0, 1} for BS and {1, 0} otherwise.
                        // Swapping the two arrays changes which segment each index refers to.
                        if (m_Code == eRobotRnfShapeCode.BS)
                        {
                            // Example: BS, not reversed, gives 11, {0, 1}, start point 0 and _Rot
                            // {-1.0, 1.0}. With _Reverse true, only the start point changes, to 2.
                            _NewShapeCode = "11";
                            _AttrSegIdx = new int[2] { 0, 1 };
                            _StartPntIdx = 0;
                            _Rot[0] = -1;
                        }
                        else
                        {
                            // Example: ISO, not reversed, gives 11, {1, 0}, start point 0 and _Rot
                            // {-1.0, 1.0}. NF and any other value that is neither BS nor ACI_2009
                            // take this branch too.
                            _NewShapeCode = "11";
                            _AttrSegIdx = new int[2] { 1, 0 };
                            _StartPntIdx = 0;
                            _Rot[0] = -1;
                        }
                    }
                    break;
            }

            // This runs after the switch, so a reversed bar always starts at point 2, whatever the
            // standard. ACI_2009 is included, even though its code stays empty. If the check moved
            // ahead of the switch, the branches would reset the start point to 0.
            if (_Reverse)
            {
                // Example: ACI_2009 with _Reverse true returns an empty code, a null list, _Rot
                // {1.0, 1.0} and start point 2. The start point is the only output the reverse
                // flag changes.
                _StartPntIdx = 2;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// Reads hook data from _Bar by its ShapeCode, within the numbering of the current
        /// standard. Only NF, BS and ISO have blocks. Any other standard, ACI_2009 among them,
        /// matches no case and returns true with every output at its zero default. A code not
        /// listed in its block returns false. Most cases index Segments[1], so the bar must have at
        /// least two segments. The only exceptions are the codes that break at once without reading
        /// anything. The start hook takes its angle from Segments[1] and its length from
        /// Segments[0]. The end hook takes both its angle and its length from the last segment.
        /// Directions come from _Bar.DirY or _Bar.DirZ, sometimes negated, as arrays of three.
        /// </summary>
        public bool GetShapeParam(RobotRebarNew _Bar, 
                                  out int _HookStartAngle, out int _HookEndAngle, 
                                  out double _HookStartLen, out double _HookEndLen, 
                                  out double _HookBendDiam, 
                                  out double[] _HookStartDir, out double[] _HookEndDir,
                                  out int _StartSegIdx, out bool _IsClosed)
        {
            // VecUnit turns each copied axis into a unit vector before it is returned.
            var lRnfGeom = new AREXRnfGeom();
            var lRnfUtil = new AREXRnfUtil();
            
            // C# requires every out parameter to be set before any return, including the return
            // false in each default case. These values also mean "no hook": angle 0, length 0.0,
            // bend diameter 0.0 and a direction of three zeros. Each case overwrites only what its
            // shape carries.
            _StartSegIdx = 0;
            _HookStartAngle = 0;
            _HookEndAngle = 0;
            _HookStartLen = 0.0;
            _HookEndLen = 0.0;
            _HookBendDiam = 0.0;
            // Each call gets its own pair of three-element arrays. A case that sets only one
            // direction therefore leaves the other as a separate array of zeros, not shared with
            // the first.
            _HookStartDir = new double[3];
            _HookEndDir = new double[3];
            // Only the closed shapes below set this to true. NF and ISO 300 and BS 81 write false
            // explicitly, which is the same as this default.
            _IsClosed = false;

            // Each block looks up the bar's integer ShapeCode, so the same number can mean
            // different reads in different standards. Example: 430 starts at segment 2 under NF
            // and ISO but at segment 1 under BS.
            switch (m_Code)
            {
                case eRobotRnfShapeCode.NF:
                    {
                        // Each matched NF code follows one of five read patterns: nothing, bend
                        // diameter only, start hook only, end hook only, or both hooks. The start
                        // segment index is chosen per code and does not depend on which pattern is
                        // used.
                        switch (_Bar.ShapeCode)
                        {
                            // Codes 0 and 800 read nothing. Any segment count works for them, and
                            // all outputs stay at their defaults.
                            case 0:
                                break;
                            case 800:
                                break;
                            // 101 reads the start hook only. Example: Segments[1].Angle = π/2,
                            // Segments[1].Diameter = 0.10, Segments[0].Length = 0.25 and bar
                            // Diameter 0.012 give start angle 90, start length 0.25, start segment
                            // 1 and end angle 0. After the correction that follows the switch, the
                            // bend diameter is 0.088.
                            case 101:
                                _StartSegIdx = 1;
                                // The (int) cast truncates and does not round, so a value just
                                // under a whole degree drops by one. Example: exactly π/2 gives
                                // 90. An angle stored as 1.5707963 gives 89.9999985 and becomes
                                // 89. Callers that match angles exactly, as GetStirCode does, see
                                // the truncated value.
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                // Every case that reads a bend diameter takes it from Segments[1],
                                // whatever segment the shape starts at. The subtraction after the
                                // switch then removes the bar diameter. A stored 0.010 on a 0.012
                                // bar passes the greater-than-zero guard and comes back as -0.002.
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                // The collection expression copies the three components into a new
                                // double[3], so changing the returned direction does not touch
                                // _Bar.DirZ.
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                // The result of VecUnit replaces the reference, so the
                                // unnormalized copy built on the line above is not kept.
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 102 reads exactly what 101 reads. Only the code number differs.
                            case 102:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 103 repeats 101 and 102 line for line.
                            case 103:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 104 reads only the bend diameter. The start segment moves to 1, but
                            // the hook angle, length and direction stay zero, so the shape is
                            // returned without hooks.
                            case 104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 105 matches 104: start segment 1 and bend diameter only, with no
                            // hook data.
                            case 105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 120 is read like 101: a start hook along DirZ from segment 1 and no
                            // end hook.
                            case 120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 200 reads both hooks. Example with three segments: the start angle
                            // comes from Segments[1], the start length from Segments[0], and the
                            // end angle and length from Segments[2]. With only two segments, Count
                            // - 1 is 1, so the start angle and the end angle both come from
                            // Segments[1].
                            case 200:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                // The end hook takes both its angle and its length from the last
                                // segment. The start hook, by contrast, splits them across
                                // Segments[1] and Segments[0].
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // This assigns the same array object, not a copy. After this line
                                // _HookStartDir and _HookEndDir refer to one array, so writing
                                // into either one changes both.
                                _HookEndDir = _HookStartDir;
                                break;
                            // 201, 202, 203 and 220 read identical data under NF: start segment 1
                            // and both hooks along DirZ, each direction normalized in its own
                            // array.
                            case 201:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // Built as a second array with the same values as the start
                                // direction, so the two outputs are separate objects, unlike case
                                // 200.
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // Same reads as 201. Under ISO the same number reads far less.
                            case 202:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 203 repeats 201 and 202 line for line.
                            case 203:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 220 repeats 201. ISO reads 220 the same way.
                            case 220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 221:
                            // 221 and 2210 share one branch and read only the bend diameter.
                            case 2210:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 222 is read like 221: bend diameter only, from segment 1.
                            case 222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 223 and 224 carry a start hook along DirZ and no end hook. The end
                            // angle, length and direction keep their defaults of 0, 0.0 and three
                            // zeros.
                            case 223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 233 and 234 read only the bend diameter, starting at segment 1. ISO
                            // has no case for either code.
                            case 233:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 234:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 300 takes its start hook from Segments[1] and Segments[0] and its
                            // end hook from the last segment. Setting _IsClosed to false repeats
                            // the default, so the shape is reported as open.
                            case 300:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // In 300 the end hook points along minus DirZ, opposite to the
                                // start hook.
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 326 reads only the bend diameter, from segment 1.
                            case 326:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 329:
                                // 329 keeps the start segment at 0. It reads the start hook length
                                // but no start angle or direction, so only the end hook has an
                                // angle and direction.
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                break;
                            case 330:
                                // 330, 331 and 334 start at segment 3, 335 starts at 4, and 333
                                // stays at 0. All of them read only the bend diameter.
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 331:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 332 moves the start segment to 1, unlike 330, 331 and 334, which use
                            // 3.
                            case 332:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 333:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 334:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 335:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 400:
                                // 400 and 420 point their hooks in opposite directions: the start
                                // hook along DirY and the end hook along minus DirY. Both start at
                                // segment 2.
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 420 reads exactly what 400 reads. Example: with DirY (0, 2, 0), the
                            // start direction is built from (0, 2, 0) and the end direction from
                            // (0, -2, 0), and each is then passed through VecUnit.
                            case 420:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 421 and 422 start at segment 2 and read only the bend diameter.
                            case 421:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 422:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4240:
                                // 4240 keeps the start segment at 0, while 4241 below moves it to
                                // 1. Both read only the bend diameter.
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4241:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 426 starts at segment 1 with bend diameter only, while the
                            // neighbouring 428 to 430 start at 2.
                            case 426:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 428:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 429:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 430:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 500:
                                _StartSegIdx = 2;
                                // 500, 520, 521, 522 and 524 are the closed shapes in this block.
                                // They start at segment 2, with the start hook along DirY and the
                                // end hook along minus DirZ. 529 is also closed, but with both
                                // directions reversed.
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 520, 521, 522 and 524 repeat the reads of 500 line for line,
                            // including the closed flag.
                            case 520:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 521:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 522:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 524:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 525 to 527 start at segment 2 and read the bend diameter only. They
                            // are not flagged closed, even though they sit among the closed 52x
                            // codes.
                            case 525:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 526:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 527:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 528:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                // 528 reads the same hook layout as 529 below: start along minus
                                // DirY, end along DirZ. Only 529 sets _IsClosed, so 528 is
                                // returned as open.
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // Example: with DirY (0, 1, 0) and DirZ (0, 0, 1), 529 builds its
                            // start direction from (0, -1, 0) and its end direction from (0, 0,
                            // 1). 500 builds (0, 1, 0) and (0, 0, -1) from the same axes.
                            case 529:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 533:
                                // 533 reads the end hook and the bend diameter only. The start
                                // angle and length stay zero.
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 534:
                                // 534 and 535 start at segment 0, with both hooks along DirZ. 5340
                                // also starts at 0 but reads only the bend diameter.
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 5340 keeps segment 0, like 534 and 535, but reads no hook data.
                            case 5340:
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 535:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 621:
                                // 621 starts at segment 3, and 6210 and 6211 at segment 4. All
                                // three read only the bend diameter.
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6210:
                            case 6211:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 624 starts at segment 1 with both hooks along DirZ, each in its own
                            // array. ISO reads the same number differently.
                            case 624:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 720:
                            case 7200:
                                // 720 and 7200 start at segment 4. The start hook runs along minus
                                // DirY and the end hook along minus DirZ.
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 8001:
                            case 8002:
                                // In 8001 and 8002 both hooks point the same way, along minus
                                // DirY.
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 21000 reads only the bend diameter and keeps the start segment at 0.
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // The code groups from here to the default case are repeated line for
                            // line in the BS and ISO blocks. A change to one group needs the same
                            // change in the other two to keep the three standards alike.
                            case 21104:
                            case 21105:
                            case 21202:
                            case 21221:
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // These four codes start at segment 1 and add a start hook along DirZ.
                            // No end hook is read.
                            case 21120:
                            case 21220:
                            case 21223:
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 22000 starts at segment 2, the other bend-only 22xxx codes at 3, and
                            // the 22xxx codes with a start hook at 1.
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                            case 22105:
                            case 22202:
                            case 22221:
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                            case 22220:
                            case 22223:
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // All nine 23xxx codes share one branch: start segment 1 and bend
                            // diameter only. This holds even for 23120 and 23220, whose 21xxx and
                            // 22xxx counterparts read a start hook.
                            case 23104:
                            case 23105:
                            case 23120:
                            case 23202:
                            case 23220:
                            case 23221:
                            case 23222:
                            case 23223:
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24104:
                            case 24105:
                            case 24120:
                            case 24202:
                            case 24220:
                            case 24221:
                            case 24222:
                            case 24223:
                            case 24224:
                                // All listed 24xxx codes start at segment 3 and read only the bend
                                // diameter. The 23xxx codes above start at 1.
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // An NF code not listed here returns false. The outputs keep the
                            // defaults set before the switch, and the diameter and angle
                            // adjustments after the switch are skipped.
                            default:
                                return false;
                        }
                    }
                    // A matched NF code breaks here and goes on to the bend-diameter and angle
                    // adjustments after the switch.
                    break;
                // BS has its own numbering. Codes 20 and 9930 read nothing and leave every output
                // at its default.
                case eRobotRnfShapeCode.BS:
                    {
                        switch (_Bar.ShapeCode)
                        {
                            // 20 and 9930 leave every output at its default but still return true.
                            // A BS code with no case returns false with the same zero outputs, so
                            // only the return value tells the two apart.
                            case 20:
                                break;
                            case 9930:
                                break;
                            // 32 reads a start hook only, along DirZ from segment 1, the same
                            // reads as NF 101.
                            case 32:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 33 reads both hooks along DirZ into separate arrays, like NF 201.
                            case 33:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 34 matches 32 line for line.
                            case 34:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 35 reads the same segments as 33. The only difference is how the end
                            // direction is produced.
                            case 35:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // Same shared-array assignment as NF shape 200. Both hook
                                // directions are one array object.
                                _HookEndDir = _HookStartDir;
                                break;
                            // 37 and 38 read only the bend diameter, from segment 1.
                            case 37:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 38:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 39 is read like 32 and 34: a start hook only.
                            case 39:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 43 reads only the bend diameter and keeps the start segment at 0.
                            // 430 below moves it to 1.
                            case 43:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 430 starts at segment 1 here, while the same number starts at
                            // segment 2 under NF and ISO.
                            case 430:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 52, 53 and 55 start at segment 2 and read only the bend diameter.
                            case 52:
                            case 53:
                            case 55:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 60:
                                _StartSegIdx = 2;
                                // 60 is closed, with the same hook layout as NF 500: start along
                                // DirY and end along minus DirZ, from segment 2. 9912 and 9921
                                // below match it.
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 72:
                                // 72 matches NF 400: the start hook along DirY and the end hook
                                // along minus DirY, opposite to each other.
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 73:
                                // Shape 73 reads the end hook but not the bend diameter.
                                // _HookBendDiam stays 0, and the correction after the switch
                                // leaves it at 0.
                                _StartSegIdx = 2;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                break;
                            // 74 starts at segment 2, like 72, but points both hooks along DirZ.
                            // 72 uses DirY and minus DirY.
                            case 74:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 81 reads both hooks from segment 1 and restates the open default for
                            // _IsClosed.
                            case 81:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                // In 81 the end hook points along minus DirZ, opposite to the
                                // start hook, as in NF 300.
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                break;
                            // 85 reads a start hook only, along DirZ, the same as 32.
                            case 85:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 9900:
                                // 9900 and 9901 start at segment 0, with both hooks along DirZ,
                                // like NF 534.
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9901 matches 9900 line for line.
                            case 9901:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9910 and 9911 start at segment 2 and read only the bend diameter.
                            case 9910:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 9911:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 9912 is a closed shape read exactly like 60.
                            case 9912:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 9913 and 9920 share one branch: segment 2, bend diameter only.
                            case 9913:
                            case 9920:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 9921 is closed and read like 60 and 9912.
                            case 9921:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9931:
                            case 9932:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                // In 9931 and 9932 both hooks point along minus DirY, like NF
                                // 8001.
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9950:
                            case 9951:
                                // 9950 and 9951 start at segment 4. The start hook runs along
                                // minus DirY and the end hook along minus DirZ, like NF 720.
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 9960:
                            case 9961:
                            case 9962:
                                // 9960 to 9962 read only the bend diameter, from segment 1.
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // The groups from here match the NF block line for line.
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21104:
                            case 21105:
                            case 21202:
                            case 21221:
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21120:
                            case 21220:
                            case 21223:
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                            case 22105:
                            case 22202:
                            case 22221:
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                            case 22220:
                            case 22223:
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 23104:
                            case 23105:
                            case 23120:
                            case 23202:
                            case 23220:
                            case 23221:
                            case 23222:
                            case 23223:
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24104:
                            case 24105:
                            case 24120:
                            case 24202:
                            case 24220:
                            case 24221:
                            case 24222:
                            case 24223:
                            case 24224:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // A BS code not listed here returns false, with the outputs still at
                            // their defaults.
                            default:
                                return false;
                        }
                    }
                    // A matched BS code continues from here to the adjustments after the switch.
                    break;
                // ISO repeats most of the NF codes but not all of them. 102, 103, 200, 201, 203,
                // 233, 234, 326, 329 to 335, 400 and 426 are absent here and return false under
                // ISO. Some shared codes also read different data: see 202, 428 and 624 below.
                case eRobotRnfShapeCode.ISO:
                    {
                        switch (_Bar.ShapeCode)
                        {
                            // 0 and 800 read nothing under ISO, as under NF, and return true.
                            case 0:
                                break;
                            case 800:
                                break;
                            // 101 reads the same data as NF 101.
                            case 101:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 104 and 105 read only the bend diameter from segment 1, as under NF.
                            case 104:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 105:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 120 reads a start hook along DirZ, as under NF.
                            case 120:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // Under ISO, 202 reads only the bend diameter. Under NF, 202 also
                            // reads both hooks along DirZ.
                            case 202:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 220 reads both hooks along DirZ in separate arrays, as under NF.
                            case 220:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 221 and 2210 share one branch and read the bend diameter only, as
                            // under NF.
                            case 221:
                            case 2210:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 223:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            // 300 reads what NF 300 reads: an open shape from segment 1, with the
                            // start hook along DirZ and the end hook along minus DirZ.
                            case 300:
                                _StartSegIdx = 1;
                                _IsClosed = false;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                break;
                            // 420 is the only 4xx code in this block that reads both hooks. Its
                            // reads match NF 420.
                            case 420:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 421:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 422:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 4240 keeps segment 0 and 4241 moves to 1, as under NF.
                            case 4240:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 4241:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 428:
                                _StartSegIdx = 2;
                                // Under ISO, 428 reads the end hook along minus DirY but no bend
                                // diameter, which therefore stays 0. Under NF, 428 reads only the
                                // bend diameter.
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 429:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 430:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // The closed codes 500, 520, 521, 522 and 524 match their NF
                            // counterparts line for line.
                            case 500:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 520:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 521:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 522:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 524:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 525:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 526:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 527:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // As in NF, 528 matches 529 in hook layout but is not flagged closed.
                            case 528:
                                _StartSegIdx = 2;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 529:
                                _StartSegIdx = 2;
                                _IsClosed = true;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 533 reads the end hook along DirZ and no start hook, as under NF.
                            case 533:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 534 and 535 start at segment 0 with both hooks along DirZ. 5340 also
                            // starts there, with the bend diameter only.
                            case 534:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            case 5340:
                                _StartSegIdx = 0;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 535:
                                _StartSegIdx = 0;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 621 starts at segment 3, and 6210 and 6211 at 4, as under NF.
                            case 621:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 6210:
                            case 6211:
                                _StartSegIdx = 4;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 624:
                                // Under ISO, 624 reads only the bend diameter. Under NF, 624 reads
                                // both hooks along DirZ.
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // 720 and 7200 start at segment 4, with the start hook along minus
                            // DirY and the end hook along minus DirZ.
                            case 720:
                            case 7200:
                                _StartSegIdx = 4;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirZ.X, -_Bar.DirZ.Y, -_Bar.DirZ.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // 8001 and 8002 point both hooks along minus DirY, as under NF.
                            case 8001:
                            case 8002:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                _HookEndAngle = (int)(_Bar.Segments[_Bar.Segments.Count - 1].Angle * RAD2DEG);
                                _HookEndLen = _Bar.Segments[_Bar.Segments.Count - 1].Length;
                                _HookEndDir = [-_Bar.DirY.X, -_Bar.DirY.Y, -_Bar.DirY.Z];
                                _HookEndDir = lRnfGeom.VecUnit(_HookEndDir);
                                break;
                            // The 21xxx to 24xxx groups from here repeat the NF and BS groups
                            // exactly.
                            case 21000:
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21104:
                            case 21105:
                            case 21202:
                            case 21221:
                            case 21222:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 21120:
                            case 21220:
                            case 21223:
                            case 21224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 22000:
                                _StartSegIdx = 2;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22104:
                            case 22105:
                            case 22202:
                            case 22221:
                            case 22222:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 22120:
                            case 22220:
                            case 22223:
                            case 22224:
                                _StartSegIdx = 1;
                                _HookStartAngle = (int)(_Bar.Segments[1].Angle * RAD2DEG);
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                _HookStartLen = _Bar.Segments[0].Length;
                                _HookStartDir = [_Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z];
                                _HookStartDir = lRnfGeom.VecUnit(_HookStartDir);
                                break;
                            case 23104:
                            case 23105:
                            case 23120:
                            case 23202:
                            case 23220:
                            case 23221:
                            case 23222:
                            case 23223:
                            case 23224:
                                _StartSegIdx = 1;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            case 24104:
                            case 24105:
                            case 24120:
                            case 24202:
                            case 24220:
                            case 24221:
                            case 24222:
                            case 24223:
                            case 24224:
                                _StartSegIdx = 3;
                                _HookBendDiam = _Bar.Segments[1].Diameter;
                                break;
                            // An ISO code not listed here returns false, with the outputs still at
                            // their defaults.
                            default:
                                return false;
                        }
                    }
                    // A matched ISO code continues to the adjustments below.
                    break;
            }

            // Corrigiert D-Rebar zu Revit D-Ver.
            if (_HookBendDiam > 0.0)
            {
                // The raw Segments[1].Diameter read in every case is adjusted here, once, after
                // the switch. Example: a bend diameter of 0.100 on a bar of Diameter 0.012 comes
                // back as 0.088. The guard above keeps shapes that read no bend diameter at 0.
                // Without it they would return minus the bar diameter.
                _HookBendDiam = _HookBendDiam - _Bar.Diameter;
            }
            // The cast truncates toward zero, so a negative segment angle gives a negative whole
            // number. Example: -1.5708 rad × 57.2957795131 = -90.0002, which truncates to -90 and
            // is returned as 90. Only the size of the angle leaves this method, never its sign.
            if (_HookStartAngle < 0)
            {
                _HookStartAngle = Math.Abs(_HookStartAngle);
            }
            // Same rule for the end hook angle. It runs after the switch, so it covers every shape
            // code that reads an end hook.
            if (_HookEndAngle < 0)
            {
                _HookEndAngle = Math.Abs(_HookEndAngle);
            }

            // This is also reached for standards without a block in the switch. In that case every
            // output is still zero.
            return true;
        }
    }
}
