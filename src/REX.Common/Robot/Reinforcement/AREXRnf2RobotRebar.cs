/*
 * Turns reinforcement descriptions (stirrups, round stirrups, straight bars, bent bars and L bars)
 * into RobotRebar objects, and derives beam and column section sizes from outline data. Most
 * Convert methods ask a RobotRebarShape, built from the stored code, for a shape code, a start
 * point index, the segment indices that become lettered attributes, and a two-entry flip array.
 * They then fill in hooks and diameters and finish with one of the private Set...DirPos methods,
 * which sets the insertion point and the DirX, DirY and DirZ axes. Every insertion point is
 * remapped from source (x, y, z) to (z, x, y) and shifted by the element start given to the
 * constructor. SetInsPnts then turns a converted rebar's single insertion point into a row of
 * points along distribution zones.
 */
using System;
using System.Collections.Generic;

using REX.Common.Reinforcement;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Accepts a REX.Common.Reinforcement object. Generates a RobotRebar object and sets its property data.
    /// </summary>
    internal class AREXRnf2RobotRebar
    {
        /// <summary>
        /// Every length taken from the source data is multiplied by this factor. Because it is 1,
        /// values keep their input scale; changing it rescales all converted lengths, but not the
        /// hook lengths and hook bend diameters passed in by callers.
        /// </summary>
        public const double FT2M = 1;
        /// <summary>
        /// Origin subtracted from every insertion point and converted point, so Robot positions are
        /// relative to the element start. Its X, Y and Z hold the source x, y and z, and they are
        /// subtracted in the swapped (z, x, y) order.
        /// </summary>
        private RobotPoint m_ElemStart;
        private double m_SectionB;
        private double m_SectionH;
        /// <summary>
        /// Passed to each RobotRebarShape so that shape-code lookups follow the same code for every
        /// bar this instance converts.
        /// </summary>
        private eRobotRnfCode m_Code;

        /// <summary>
        /// Vector and point-reading helpers shared by the geometry, segment-length and direction
        /// methods. Both are created once in the constructor.
        /// </summary>
        private AREXRnfGeom m_Geom;
        private AREXRnfUtil m_Util;
      
        /// <summary>
        /// _Start must hold at least three values, read as x, y, z. The section sizes are scaled by
        /// FT2M and stored, and the element start is kept for later offsetting.
        /// </summary>
        public AREXRnf2RobotRebar(eRobotRnfCode _Code, double[] _Start, double _SectionB, double _SectionH)
        {
            m_SectionB = FT2M * _SectionB;
            m_SectionH = FT2M * _SectionH;
            m_ElemStart = new RobotPoint(_Start[0], _Start[1], _Start[2]);
            m_Code = _Code;
            m_Geom = new AREXRnfGeom();
            m_Util = new AREXRnfUtil();
        }

        /// <summary>
        /// Converts one stirrup. The shape code, start point, attribute segments and flip flags
        /// come from GetStirCode. Attributes are filled first, then hooks and diameters, and
        /// SetStirDirPos runs last because it reads the final flip array and negates the axes set
        /// just below.
        /// </summary>
        public RobotRebar ConvertStir(RnfStirrup _Stir, RnfStirType _StirType, double _HookLen, double _HookBendDiam, bool _PosOffset, bool _RotY)
        {
            RobotRebar RRebar = new RobotRebar(false);
            
            // The rebar starts from the identity frame; SetStirDirPos negates pairs of these axes
            // in place, so they must be set before that call.
            RRebar.DirX = new RobotPoint(1, 0, 0);
            RRebar.DirY = new RobotPoint(0, 1, 0);
            RRebar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;
            
            // dirRot has two entries; SetStirDirPos checks each for exactly -1 to decide which
            // axis pair to flip. ptStartIdx selects the stirrup point used as the insertion point.
            shape.GetStirCode(_Stir.intHookStart, _Stir.intHookEnd, _StirType, _Stir.blnIsClosed, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetStirAttributes(attributeSegIdx, ref _Stir, ref RRebar, _HookLen, _HookBendDiam);

            RRebar.BendDiam   = FT2M * _Stir.dblBend;
            RRebar.Diameter = FT2M * _Stir.dblDiam;
            RRebar.ShapeCode = shapeCode;

            RRebar.StartHook.Angle = _Stir.intHookStart;
            RRebar.StartHook.BendDiam   = _HookBendDiam;
            RRebar.StartHook.Length     = _HookLen;

            RRebar.EndHook.Angle = _Stir.intHookEnd;
            RRebar.EndHook.Length = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            // Mirroring about Y negates the second flip flag. A start point index of 2 also
            // becomes 1, so the insertion point moves to the second stirrup point. Any other index
            // is kept.
            if (_RotY)
            {
                dirRot[1] = -dirRot[1];
                if (ptStartIdx == 2) ptStartIdx = 1;
            }

            // Placement runs last because it appends the only insertion point and flips axes
            // according to the adjusted dirRot.
            SetStirDirPos(ref _Stir, ref RRebar, dirRot, ptStartIdx, _PosOffset);
            
            return RRebar;
        }
        /// <summary>
        /// Same as the six-argument ConvertStir, with an extra _RotX switch that negates the first
        /// flip flag after the Y handling.
        /// </summary>
        public RobotRebar ConvertStir(RnfStirrup _Stir, RnfStirType _StirType, double _HookLen, double _HookBendDiam, bool _PosOffset, bool _RotY, bool _RotX)
        {
            RobotRebar RRebar = new RobotRebar(false);

            RRebar.DirX = new RobotPoint(1, 0, 0);
            RRebar.DirY = new RobotPoint(0, 1, 0);
            RRebar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            shape.GetStirCode(_Stir.intHookStart, _Stir.intHookEnd, _StirType, _Stir.blnIsClosed, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetStirAttributes(attributeSegIdx, ref _Stir, ref RRebar, _HookLen, _HookBendDiam);

            RRebar.StartHook.Angle = _Stir.intHookStart;
            RRebar.StartHook.Length = _HookLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;
            
            RRebar.EndHook.Angle    = _Stir.intHookEnd;
            RRebar.EndHook.Length   = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;
            
            RRebar.BendDiam = FT2M * _Stir.dblBend;
            RRebar.Diameter = FT2M * _Stir.dblDiam;
            RRebar.ShapeCode = shapeCode;

            if (_RotY)
            {
                dirRot[1] = -dirRot[1];
                if (ptStartIdx == 2) ptStartIdx = 1;
            }
            // Negating dirRot[0] makes SetStirDirPos toggle the DirY/DirX flip and the diameter
            // shift along Y. If the flag was -1 it becomes 1, so a flip the shape lookup asked for
            // is cancelled.
            if (_RotX)
            {
                dirRot[0] = -dirRot[0];
            }

            SetStirDirPos(ref _Stir, ref RRebar, dirRot, ptStartIdx, _PosOffset);

            return RRebar;
        }
        /// <summary>
        /// Converts a round stirrup. Its shape code and attribute values come straight from
        /// GetRoundStirCode, and no SetDirPos step runs, so the axes stay the identity frame and
        /// the insertion point is built here.
        /// </summary>
        public RobotRebar ConvertRoundStir(RnfStirrup _Stir, double _HookLen, double _HookBendDiam, double _Diam, double  _LapSplice, double[] _Center, double _Cover)
        {
            RobotRebar RRebar = new RobotRebar(false);

            RRebar.DirX = new RobotPoint(1, 0, 0);
            RRebar.DirY = new RobotPoint(0, 1, 0);
            RRebar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            double[] attrValues;
            // The first size passed is _Diam minus one bar diameter. For example, _Diam 0.5 with
            // bar diameter 0.01 passes 0.49 and 0.01.
            shape.GetRoundStirCode(_Stir.intHookStart, (_Diam - FT2M * _Stir.dblDiam), (FT2M * _Stir.dblDiam), _LapSplice, out shapeCode, out attrValues);
            // The returned values are used directly as attributes A, B, C and so on, with no
            // further scaling.
            SetRoundStirAttributes(attrValues, ref _Stir, ref RRebar);

            RRebar.StartHook.Angle = _Stir.intHookStart;
            RRebar.StartHook.Length = _HookLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle = _Stir.intHookEnd;
            RRebar.EndHook.Length = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Stir.dblBend;
            RRebar.Diameter = FT2M * _Stir.dblDiam;
            RRebar.ShapeCode = shapeCode;
            double[] dirRot = new double[2] { 1.0, 1.0 };

            // The insertion point is set from the center in the (z, x, y) order. Y adds twice the
            // cover plus _Diam, and Z moves the center y down by half a bar diameter and up by
            // half of _Diam. For example, center (1, 2, 3), cover 0.04, _Diam 0.5 and bar diameter
            // 0.01 give (3, 1.58, 2.245) before the element start shift.
            RobotPoint insPnt = new RobotPoint(FT2M * _Center[2], FT2M * _Center[0] + 2 * _Cover + _Diam, FT2M *(_Center[1] - 0.5*_Stir.dblDiam) + 0.5*_Diam);
            insPnt.X -= 1 * m_ElemStart.Z;
            insPnt.Y += 1 * m_ElemStart.X;
            insPnt.Z -= 1 * m_ElemStart.Y;
            RRebar.InsPnt.Add(insPnt);
            

            return RRebar;
        }
        /// <summary>
        /// Builds the round stirrup as a free shape instead of a looked-up code. The geometry is
        /// carried by the two segments added below, and no attributes are added.
        /// </summary>
        public RobotRebar ConvertRoundStirFreeShape(RnfStirrup _Stir, double _HookLen, double _HookBendDiam, double _Diam, double _LapSplice, double[] _Center, double _Cover)
        {
            RobotRebar RRebar = new RobotRebar(false);

            RRebar.DirX = new RobotPoint(1, 0, 0);
            RRebar.DirY = new RobotPoint(0, 1, 0);
            RRebar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            double[] attrValues;
            // The shape code is assigned directly, with no RobotRebarShape lookup, and attrValues
            // is left empty.
            shapeCode = 999;
            attrValues = new double[0];

            // Both segments use the same diameter, _Diam minus one bar diameter, and length
            // 0.0001. They differ only in Angle: 0 for the first and -6.2832 for the second.
            RobotBarSegment seg1 = new RobotBarSegment();
            seg1.Angle = 0;
            seg1.Diameter = _Diam - FT2M * _Stir.dblDiam;
            seg1.Length = 0.0001;
            RRebar.Segments.Add(seg1);

            seg1 = new RobotBarSegment();
            seg1.Angle = -6.2832;
            seg1.Diameter = _Diam - FT2M * _Stir.dblDiam;
            seg1.Length = 0.0001;
            RRebar.Segments.Add(seg1);

            RRebar.StartHook.Angle = _Stir.intHookStart;
            RRebar.StartHook.Length = _HookLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle    = _Stir.intHookEnd;
            RRebar.EndHook.Length   = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Stir.dblBend;
            RRebar.Diameter = FT2M * _Stir.dblDiam;
            RRebar.ShapeCode = shapeCode;
            double[] dirRot = new double[2] { 1.0, 1.0 };

            // Same insertion point formula and element start shift as ConvertRoundStir, so both
            // round variants place the bar at the same spot.
            RobotPoint insPnt = new RobotPoint(FT2M * _Center[2], FT2M * _Center[0] + 2 * _Cover + _Diam, FT2M * (_Center[1] - 0.5 * _Stir.dblDiam) + 0.5 * _Diam);
            insPnt.X -= 1 * m_ElemStart.Z;
            insPnt.Y += 1 * m_ElemStart.X;
            insPnt.Z -= 1 * m_ElemStart.Y;
            RRebar.InsPnt.Add(insPnt);
            return RRebar;
        }
        
        
        
        /// <summary>
        /// Converts a stirrup using the simple-bar shape lookup instead of GetStirCode, and then
        /// places it through the stirrup placement path.
        /// </summary>
        public RobotRebar ConvertShrinkStir(RnfStirrup _Stir, double _HookLen, double _HookBendDiam, bool _PosOffset)
        {
            RobotRebar RRebar = new RobotRebar(false);
            
            RRebar.DirX = new RobotPoint(1, 0, 0);
            RRebar.DirY = new RobotPoint(0, 1, 0);
            RRebar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            // The shape is chosen from the two hook angles only. The stirrup type and the closed
            // flag are not consulted.
            shape.GetSimpleBarCode(_Stir.intHookStart, _Stir.intHookEnd, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetStirAttributes(attributeSegIdx, ref _Stir, ref RRebar, _HookLen, _HookBendDiam);

            RRebar.StartHook.Angle = _Stir.intHookStart;
            RRebar.StartHook.Length = _HookLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle = _Stir.intHookEnd;
            RRebar.EndHook.Length = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Stir.dblBend;
            RRebar.Diameter = FT2M * _Stir.dblDiam;
            RRebar.ShapeCode = shapeCode;
            // The second flip flag is forced to -1 whatever the lookup returned. SetStirDirPos
            // therefore always negates DirZ and DirX and shifts the insertion point by one bar
            // diameter along Z.
            dirRot[1] = -1;

            SetStirDirPos(ref _Stir, ref RRebar, dirRot, ptStartIdx, _PosOffset);
            
            return RRebar;
        }
        /// <summary>
        /// Converts a straight bar. Attributes use GetBarSegLen without reversal, and separate
        /// start and end hook lengths are kept. SetSimpleDirPos then derives DirY from a bar
        /// segment instead of using the identity frame.
        /// </summary>
        public RobotRebar ConvertSimpleBar(RnfBar _Bar, double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _RotY)
        {
            RobotRebar RRebar = new RobotRebar(true);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            shape.GetSimpleBarCode(_Bar.intHookStart, _Bar.intHookEnd, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetBarAttributes(attributeSegIdx, ref _Bar, ref RRebar, _HookStartLen, _HookEndLen, _HookBendDiam, false);

            RRebar.StartHook.Angle = _Bar.intHookStart;
            RRebar.StartHook.Length = _HookStartLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle = _Bar.intHookEnd;
            RRebar.EndHook.Length = _HookEndLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Bar.dblBend;
            RRebar.Diameter = FT2M * _Bar.dblDiam;
            RRebar.ShapeCode = shapeCode;
            // Mirroring about Y negates the second flip flag. SetSimpleDirPos applies it only if
            // the first flag is not -1.
            if(_RotY)
            {
                dirRot[1] = -dirRot[1];
            }
            
            SetSimpleDirPos(ref _Bar, ref RRebar, dirRot, ptStartIdx);
            
            return RRebar;
        }

        /// <summary>
        /// Like ConvertSimpleBar, but the caller supplies the Z axis through _DirZ (three values,
        /// source x, y, z order). DirX is then derived from it in SetSimpleDirPos2.
        /// </summary>
        public RobotRebar ConvertSimpleBar(RnfBar _Bar, double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _RotY, double[] _DirZ)
        {
            RobotRebar RRebar = new RobotRebar(true);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            shape.GetSimpleBarCode(_Bar.intHookStart, _Bar.intHookEnd, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetBarAttributes(attributeSegIdx, ref _Bar, ref RRebar, _HookStartLen, _HookEndLen, _HookBendDiam, false);

            RRebar.StartHook.Angle = _Bar.intHookStart;
            RRebar.StartHook.Length = _HookStartLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle = _Bar.intHookEnd;
            RRebar.EndHook.Length = _HookEndLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Bar.dblBend;
            RRebar.Diameter = FT2M * _Bar.dblDiam;
            RRebar.ShapeCode = shapeCode;
            if (_RotY)
            {
                dirRot[1] = -dirRot[1];
            }

            SetSimpleDirPos2(ref _Bar, ref RRebar, dirRot, ptStartIdx, _DirZ);

            return RRebar;
        }

        /// <summary>
        /// Converts a bar through GetnBarCode. The same hook length is used at both ends, and the
        /// flip array from the lookup is passed on unchanged, with no rotation switches.
        /// </summary>
        public RobotRebar ConvertnBar(RnfBar _Bar, double _HookLen, double _HookBendDiam)
        {
            RobotRebar RRebar = new RobotRebar(true);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            shape.GetnBarCode(_Bar.intHookStart, _Bar.intHookEnd, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetBarAttributes(attributeSegIdx, ref _Bar, ref RRebar, _HookLen, _HookLen, _HookBendDiam, false);

            RRebar.StartHook.Angle = _Bar.intHookStart;
            RRebar.StartHook.Length = _HookLen;
            RRebar.StartHook.BendDiam = _HookBendDiam;

            RRebar.EndHook.Angle = _Bar.intHookEnd;
            RRebar.EndHook.Length = _HookLen;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Bar.dblBend;
            RRebar.Diameter = FT2M * _Bar.dblDiam;
            RRebar.ShapeCode = shapeCode;

            SetnBarDirPos(ref _Bar, ref RRebar, dirRot, ptStartIdx);
            
            return RRebar;
        }
        /// <summary>
        /// Converts an L bar. With _Reverse set, the point order is treated as flipped: the shape
        /// lookup, the attribute segment mapping, the hook assignment and the direction build all
        /// receive the flag.
        /// </summary>
        public RobotRebar ConvertLBar(RnfBar _Bar, double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _Reverse)
        {
            RobotRebar RRebar = new RobotRebar(true);

            RobotRebarShape shape = new RobotRebarShape(m_Code);

            ushort shapeCode = 0;
            int ptStartIdx = 0;
            int[] attributeSegIdx;
            double[] dirRot;

            shape.GetLBarCode(_Bar.intHookStart, _Bar.intHookEnd, _Reverse, out shapeCode, out ptStartIdx, out attributeSegIdx, out dirRot);
            SetBarAttributes(attributeSegIdx, ref _Bar, ref RRebar, _HookStartLen, _HookEndLen, _HookBendDiam, _Reverse);

            // When reversed, the bar's end hook becomes the Robot start hook and the other way
            // round, so each hook's angle and length follow the end they belong to.
            if (!_Reverse)
            {
                RRebar.StartHook.Angle = _Bar.intHookStart;
                RRebar.StartHook.Length = _HookStartLen;

                RRebar.EndHook.Angle = _Bar.intHookEnd;
                RRebar.EndHook.Length = _HookEndLen;
            }
            else
            {
                RRebar.StartHook.Angle = _Bar.intHookEnd;
                RRebar.StartHook.Length = _HookEndLen;

                RRebar.EndHook.Angle = _Bar.intHookStart;
                RRebar.EndHook.Length = _HookStartLen;
            }

            // The hook bend diameter is shared, so it needs no swapping.
            RRebar.StartHook.BendDiam = _HookBendDiam;
            RRebar.EndHook.BendDiam = _HookBendDiam;

            RRebar.BendDiam = FT2M * _Bar.dblBend;
            RRebar.Diameter = FT2M * _Bar.dblDiam;
            RRebar.ShapeCode = shapeCode;

            SetLBarDirPos(ref _Bar, ref RRebar, dirRot, ptStartIdx, _Reverse);
            
            return RRebar;
        }

        /// <summary>
        /// Spreads an already converted rebar along three levels of distribution zones. Each zone
        /// adds intElemNum positions along X, starting at its dblStartPos and stepping by
        /// dblSpacing. Always returns true.
        /// </summary>
        public bool SetInsPnts(RobotRebar _RBar, RnfDistZone[][][] _Zones)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            // If InsertionPoints does not hold exactly one entry, y and z stay 0, and every
            // position is appended as (x, 0, 0).
            bool first = _RBar.InsertionPoints.Count == 1;
            for (int i = 0; i < _Zones.GetLength(0); i++)
            {
                for (int j = 0; j < _Zones[i].GetLength(0); j++)
                {
                    // Null entries at the second level are skipped. A zone with intElemNum 0 adds
                    // nothing.
                    if (_Zones[i][j] != null)
                    {
                        for (int k = 0; k < _Zones[i][j].GetLength(0); k++)
                        {
                            // X restarts at each zone's own start, so zones do not continue one
                            // another's spacing.
                            x = FT2M * _Zones[i][j][k].dblStartPos;
                            for (int l = 0; l < _Zones[i][j][k].intElemNum; l++)
                            {
                                // If the rebar holds exactly one insertion point, the first
                                // position overwrites its X and keeps Y and Z.
                                // Every later position is appended with that Y and Z.
                                if(first && l == 0)
                                {
                                    y = _RBar.InsPnt[0].Y;
                                    z = _RBar.InsPnt[0].Z;
                                    _RBar.InsPnt[0] = new RobotPoint(x, y, z);
                                    first = false;
                                }
                                else
                                {
                                _RBar.InsPnt.Add(new RobotPoint(x, y, z));
                            }
                                // For example, a zone with start 1.0, spacing 0.2 and three
                                // elements over an existing point (0, 4, 5) gives (1.0, 4, 5),
                                // (1.2, 4, 5) and (1.4, 4, 5).
                                x += FT2M * _Zones[i][j][k].dblSpacing;
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Two-level version of SetInsPnts. It skips null groups, and with _Offset it shifts every
        /// start by the element start's Z so positions are relative to the element.
        /// </summary>
        public bool SetInsPnts(RobotRebar _RBar, RnfDistZone[][] _Zones, bool _Offset)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            bool first = _RBar.InsertionPoints.Count == 1;
            for (int i = 0; i < _Zones.GetLength(0); i++)
            {
                if (_Zones[i] != null)
                {
                    for (int k = 0; k < _Zones[i].GetLength(0); k++)
                    {
                        // With _Offset, X becomes dblStartPos minus m_ElemStart.Z, the same X
                        // shift the placement methods apply to insertion points. For example,
                        // start 3.0 and element start Z 1.0 give 2.0.
                        if (_Offset)
                        {
                            x = -1 * m_ElemStart.Z + FT2M * _Zones[i][k].dblStartPos;
                        }
                        else
                        {
                            x = FT2M * _Zones[i][k].dblStartPos;
                        }
                        for (int l = 0; l < _Zones[i][k].intElemNum; l++)
                        {
                            // The one existing point has its X replaced and keeps its Y and Z.
                            // Every later position is appended with that Y and Z.
                            if (first && l == 0)
                            {
                                y = _RBar.InsPnt[0].Y;
                                z = _RBar.InsPnt[0].Z;
                                _RBar.InsPnt[0] = new RobotPoint(x, y, z);
                                first = false;
                            }
                            else
                            {
                                _RBar.InsPnt.Add(new RobotPoint(x, y, z));
                            }
                            x += FT2M * _Zones[i][k].dblSpacing;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Single-level version of SetInsPnts. A null _Zones leaves the rebar unchanged and still
        /// returns true.
        /// </summary>
        public bool SetInsPnts(RobotRebar _RBar, RnfDistZone[] _Zones, bool _Offset)
        {
            double x = 0;
            double y = 0;
            double z = 0;
            bool first = _RBar.InsertionPoints.Count == 1;
            if (_Zones != null)
            {
                for (int k = 0; k < _Zones.GetLength(0); k++)
                {
                    if (_Offset)
                    {
                        x = -1 * m_ElemStart.Z + FT2M * _Zones[k].dblStartPos;
                    }
                    else
                    {
                        x = FT2M * _Zones[k].dblStartPos;
                    }
                    for (int l = 0; l < _Zones[k].intElemNum; l++)
                    {
                        // Same rule as the other overloads: with exactly one existing insertion
                        // point, the first position reuses it and later positions copy its Y and
                        // Z.
                        if (first && l == 0)
                        {
                            y = _RBar.InsPnt[0].Y;
                            z = _RBar.InsPnt[0].Z;
                            _RBar.InsPnt[0] = new RobotPoint(x, y, z);
                            first = false;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(x, y, z));
                        }
                        x += FT2M * _Zones[k].dblSpacing;
                    }
                }
            }
            return true;
        }
        #region Conversion of geometry
        /// <summary>
        /// Derives span lengths, support widths and section sizes. _SupPos and _SupWidth must each
        /// hold at least _SpanNum + 1 entries. If _SpanNum is 0 or less, the lists stay empty, both
        /// sizes stay 0 and false is returned.
        /// </summary>
        public bool ConvertBeamGeom(int _SpanNum, double[] _Outline, double[] _SupPos, double[] _SupWidth,
                                    int _TopEdgeNum, int _BottomEdgeNum,
                                    out double _SectH, out double _SectB,
                                    out List<double> _SpanLen, out List<double> _SupportWidth)
        {
            _SpanLen = new List<double>();
            _SupportWidth = new List<double>();
            _SectH = 0;
            _SectB = 0;
            if (_SpanNum > 0)
            {
                // Each span is the gap between consecutive support positions. For example,
                // supports at 0, 5 and 11 with _SpanNum 2 give spans 5 and 6.
                for (int i = 0; i < _SpanNum; i++)
                {
                    _SpanLen.Add((FT2M * (_SupPos[i + 1] - _SupPos[i])));
                }
                // There is one support more than there are spans, so _SpanNum + 1 widths are
                // copied.
                for (int i = 0; i < _SpanNum + 1; i++)
                {
                    _SupportWidth.Add(FT2M * _SupWidth[i]);
                }
                // The lower of the two edge numbers picks the outline point where measuring
                // starts. B is its distance to the next point, and H is the distance from that
                // point to the one after.
                int edgeNum = Math.Min(_TopEdgeNum, _BottomEdgeNum);
                double[] vec = m_Geom.VecDefine(m_Util.GetPoint(_Outline, edgeNum), m_Util.GetPoint(_Outline, edgeNum + 1));
                _SectB = FT2M * m_Geom.VecLen(vec);
                vec = m_Geom.VecDefine(m_Util.GetPoint(_Outline, edgeNum + 1), m_Util.GetPoint(_Outline, edgeNum + 2));
                _SectH = FT2M * m_Geom.VecLen(vec);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Derives column heights and section sizes. A round section sets only the two diameters,
        /// and a rectangular one sets only B and H, with the other pair set to 0. Always returns
        /// true.
        /// </summary>
        public bool ConvertColumnGeom(double _ColumnH, double _StartCoord,
                                      double _TopPlateH,
                                      double _TopBeamH,
                                      double _BottomPlateH,
                                      double _BottomBeamH,
                                      double[] _Outline,
                                      bool bRoundSection, double _Radius, double _StirCover,
                                      out double _Hsp,
                                      out double _Hsd,
                                      out double _Epd,
                                      out double _DiamRobot,
                                      out double _SizeB,
                                      out double _SizeH,
                                      out double _DiamStirRobot,
                                      out double _Cover)
        {
            _Epd = FT2M * _TopPlateH;
            _Hsp = FT2M * _ColumnH;
            // _Hsd is the column height plus the top beam height. For example, 3.0 and 0.5 give
            // 3.5.
            _Hsd = _Hsp + FT2M * _TopBeamH;
            _Cover = FT2M * _StirCover;

            // The stirrup diameter is the section diameter minus cover on both sides. For example,
            // radius 0.25 and cover 0.04 give 0.5 and 0.42.
            if (bRoundSection)
            {
                _DiamRobot = 2 * _Radius * FT2M;
                _DiamStirRobot = _DiamRobot - 2 * _Cover;
                _SizeH = 0;
                _SizeB = 0;
            }
            else
            {
                // B is the distance from outline point 1 to point 2, and H is the distance from
                // point 2 to point 3, so the outline must start with two adjacent sides in that
                // order.
                double[] vec = new double[3];
                double[] ptTemp = new double[3];
                double[] ptTemp1 = new double[3];
                m_Util.GetFromPnt(ptTemp, 1, _Outline, 1);
                m_Util.GetFromPnt(ptTemp1, 1, _Outline, 2);
                vec = m_Geom.VecDefine(ptTemp, ptTemp1);
                _SizeB = FT2M * m_Geom.VecLen(vec);
                m_Util.GetFromPnt(ptTemp, 1, _Outline, 3);
                vec = m_Geom.VecDefine(ptTemp1, ptTemp);
                _SizeH = FT2M * m_Geom.VecLen(vec);
                _DiamRobot = 0;
                _DiamStirRobot = 0;
            }
            return true;
        }
        #endregion
        #region Private methods
        /// <summary>
        /// Adds one attribute per entry of _AttrSegIdx, named A, B, C and so on in order. Indices
        /// below 100 measure that bar segment, 100 and 101 give hook-end values, and any other
        /// index adds an attribute whose Value is not set here. Returns false, adding nothing, when
        /// the array is empty.
        /// </summary>
        private bool SetBarAttributes(int[] _AttrSegIdx, ref RnfBar _RexBar, ref RobotRebar _RobotBar
                                        ,double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _Reverse)
        {
            if (_AttrSegIdx.GetLength(0) > 0)
            {
                // Letters follow the order of _AttrSegIdx, so reordering that array renames the
                // attributes.
                char ch = 'A';
                for (int i = 0; i < _AttrSegIdx.GetLength(0); i++)
                {
                    RobotRebarAttr attr = new RobotRebarAttr();
                    attr.Unit = "m";
                    attr.Name = ch.ToString();
                    if (_AttrSegIdx[i] < 100)
                    {
                        if (!_Reverse)
                        {
                            attr.Value = FT2M * GetBarSegLen(ref _RexBar, _AttrSegIdx[i]);
                        }
                        else
                        {
                            // Reversal counts segments from the other end. For example, with
                            // intNumPts 3 (segments 0 and 1), index 0 reads segment 1 and index 1
                            // reads segment 0.
                            attr.Value = FT2M * GetBarSegLen(ref _RexBar, _RexBar.intNumPts - _AttrSegIdx[i] - 2);
                        }
                    }
                    else if (_AttrSegIdx[i] == 100)
                    {
                        if (!_Reverse)
                        {
                            // Index 100 is half the hook bend diameter plus half the bar diameter
                            // plus the hook length. For example, 0.04, 0.01 and 0.1 give 0.125.
                            // When reversed, index 100 uses the end hook length and 101 the start
                            // one.
                            attr.Value = 0.5 * _HookBendDiam + 0.5 * _RexBar.dblDiam  + _HookStartLen;
                        }
                        else
                        {
                            attr.Value = 0.5 * _HookBendDiam + 0.5 * _RexBar.dblDiam + _HookEndLen;
                        }
                    }
                    else if (_AttrSegIdx[i] == 101)
                    {
                        if (!_Reverse)
                        {
                            attr.Value = 0.5 * _HookBendDiam + 0.5 * _RexBar.dblDiam + _HookEndLen;
                        }
                        else
                        {
                            attr.Value = 0.5 * _HookBendDiam + 0.5 * _RexBar.dblDiam + _HookStartLen;
                        }
                    }
                    _RobotBar.Attributes.Add(attr);
                    ch++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Adds stirrup attributes named A, B, C and so on. Indices below 100 are segment lengths
        /// including one bar diameter, and 100 and 101 share one hook value because both stirrup
        /// hooks have the same length. Returns false on an empty array.
        /// </summary>
        private bool SetStirAttributes(int[] _AttrSegIdx, ref RnfStirrup _RexStir, ref RobotRebar _RobotBar
                                , double _HookLen, double _HookBendDiam)
        {
            if (_AttrSegIdx.GetLength(0) > 0)
            {
                char ch = 'A';
                for (int i = 0; i < _AttrSegIdx.GetLength(0); i++)
                {
                    RobotRebarAttr attr = new RobotRebarAttr();
                    attr.Unit = "m";
                    attr.Name = ch.ToString();
                    if (_AttrSegIdx[i] < 100)
                    {
                        attr.Value = FT2M * GetStirSegLen(ref _RexStir, _AttrSegIdx[i]);
                    }
                    else if (_AttrSegIdx[i] == 100 || _AttrSegIdx[i] == 101)
                    {
                        // For example, hook bend diameter 0.04, bar diameter 0.01 and hook length
                        // 0.1 give 0.5 × 0.05 + 0.1 = 0.125.
                        attr.Value = 0.5 * (_HookBendDiam + _RexStir.dblDiam) + _HookLen;
                    }
                    _RobotBar.Attributes.Add(attr);
                    ch++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Copies the precomputed values into attributes named A, B, C and so on in order. Returns
        /// false, adding nothing, when there are no values.
        /// </summary>
        private bool SetRoundStirAttributes(double[] _AttrValues, ref RnfStirrup _RexStir, ref RobotRebar _RobotBar)
        {
            if (_AttrValues.GetLength(0) > 0)
            {
                char ch = 'A';
                for (int i = 0; i < _AttrValues.GetLength(0); i++)
                {
                    RobotRebarAttr attr = new RobotRebarAttr();
                    attr.Unit = "m";
                    attr.Name = ch.ToString();
                    attr.Value = _AttrValues[i];
                    _RobotBar.Attributes.Add(attr);
                    ch++;
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Length of segment _Seg, measured between point numbers _Seg + 1 and _Seg + 2 as passed
        /// to GetFromPnt. The result is not scaled here; callers apply FT2M.
        /// </summary>
        private double GetBarSegLen(ref RnfBar _RexBar, int _Seg)
        {
            double[] pt1 = new double[3];
            double[] pt2 = new double[3];
            m_Util.GetFromPnt(pt1, 1, _RexBar.dblPoints, _Seg + 1);
            m_Util.GetFromPnt(pt2, 1, _RexBar.dblPoints, _Seg + 2);
            double[] vec = m_Geom.VecDefine(pt1, pt2);
            return m_Geom.VecLen(vec);
        }
        /// <summary>
        /// Like GetBarSegLen, but one bar diameter is added to the measured length.
        /// </summary>
        private double GetStirSegLen(ref RnfStirrup _RexStir, int _Seg)
        {
            double[] pt1 = new double[3];
            double[] pt2 = new double[3];
            // With only two points stored, the single segment between them is always measured,
            // whatever _Seg is.
            if (_RexStir.dblPoints.GetLength(0) == 6)  //1 segment closed stirrup,
            {
                m_Util.GetFromPnt(pt1, 1, _RexStir.dblPoints, 1);
                m_Util.GetFromPnt(pt2, 1, _RexStir.dblPoints, 2);
            }
            else
            {
                m_Util.GetFromPnt(pt1, 1, _RexStir.dblPoints, _Seg + 1);
                m_Util.GetFromPnt(pt2, 1, _RexStir.dblPoints, _Seg + 2);
            }
            double[] vec = m_Geom.VecDefine(pt1, pt2);
            // For example, points 0.3 apart with bar diameter 0.01 give 0.31.
            return m_Geom.VecLen(vec) + _RexStir.dblDiam;
        }

        /// <summary>
        /// Appends the stirrup's single insertion point and flips axis pairs. The point is the
        /// stored point at _StartPntIdx, remapped to (z, x, y) and shifted by the element start.
        /// Each flag in _Rot counts only when it is exactly -1, and the two checks are independent.
        /// </summary>
        private bool SetStirDirPos(ref RnfStirrup _Stir, ref RobotRebar _Bar, double[] _Rot, int _StartPntIdx, bool _PosOffset)
        {
            // For example, a stored point (2, 3, 5) with element start (1, 1, 1) and no offset
            // becomes (5 − 1, 2 − 1, 3 − 1) = (4, 1, 2).
            RobotPoint insPnt1 = new RobotPoint(FT2M * _Stir.dblPoints[_StartPntIdx * 3 + 2], FT2M * _Stir.dblPoints[_StartPntIdx * 3], FT2M * _Stir.dblPoints[_StartPntIdx * 3 + 1]);

            if (_PosOffset)
            {
                //Plan offset is given at the center of the stirrup, convert it to stirrup center by doing offset
                insPnt1.X -= 1 * m_ElemStart.Z;
                insPnt1.Y -= 1 * (m_ElemStart.X + 0.5 * _Stir.dblDiam);
                insPnt1.Z -= 1 * (m_ElemStart.Y + 0.5 * _Stir.dblDiam);
            }
            else
            {
                insPnt1.X -= 1 * m_ElemStart.Z;
                insPnt1.Y -= 1 * m_ElemStart.X;
                insPnt1.Z -= 1 * m_ElemStart.Y;
            }

            // Negating DirY and DirX together keeps the frame's handedness. The insertion point
            // then moves one bar diameter along Y to the other face of the bar.
            if (_Rot[0] == -1)
            {
                _Bar.DirY.X = -_Bar.DirY.X;
                _Bar.DirY.Y = -_Bar.DirY.Y;
                _Bar.DirY.Z = -_Bar.DirY.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;

                insPnt1.Y += 1 * _Stir.dblDiam;
            }

            // This check can also run after the first one. When both flags are -1, DirX is negated
            // twice and ends unchanged, while DirY and DirZ are both reversed.
            if (_Rot[1] == -1)
            {
                _Bar.DirZ.X = -_Bar.DirZ.X;
                _Bar.DirZ.Y = -_Bar.DirZ.Y;
                _Bar.DirZ.Z = -_Bar.DirZ.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;

                insPnt1.Z += 1 * _Stir.dblDiam;
            }
            _Bar.InsPnt.Add(insPnt1);
            return true;
        }

        /// <summary>
        /// Places a straight bar. DirY comes from a bar segment, DirX is the ±Y unit axis on the
        /// opposite side of DirY's X sign, and DirZ is only negated, never assigned here, so it
        /// keeps the value it had on entry.
        /// </summary>
        private bool SetSimpleDirPos(ref RnfBar _ABar, ref RobotRebar _Bar, double[] _Rot, int _StartPntIdx)
        {
          
            RobotPoint insPnt1 = new RobotPoint(FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 2], FT2M * _ABar.dblPoints[_StartPntIdx * 3], FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 1]);
            
            insPnt1.X -= 1 * m_ElemStart.Z;
            insPnt1.Y -= 1 * m_ElemStart.X;
            insPnt1.Z -= 1 * m_ElemStart.Y;

            _Bar.InsPnt.Add(insPnt1);

            double[] seg1 = new double[3], seg2 = new double[3];
            // From start index 0, the segment runs from point number 1 to point number 2. From any
            // other index, it runs from _StartPntIdx + 2 back to _StartPntIdx + 1, so DirY points
            // away from the chosen start.
            if (_StartPntIdx == 0)
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 1);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx + 2);
            }
            else
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 2);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx + 1);
            }
            double[] vec = m_Geom.VecDefine(seg1, seg2);
            vec = m_Geom.VecUnit(vec);
            // The unit vector is remapped to (z, −x, y). For example, a segment along source z,
            // (0, 0, 1), gives DirY (1, 0, 0), and then DirX (0, −1, 0).
            _Bar.DirY = new RobotPoint(vec[2], -vec[0], vec[1]);
            if (_Bar.DirY.X < 0)
            {
                _Bar.DirX = new RobotPoint(0, 1, 0);
            }
            else
            {
                _Bar.DirX = new RobotPoint(0, -1, 0);
            }

            // Unlike SetStirDirPos, these flips are exclusive: when _Rot[0] is -1, _Rot[1] is
            // ignored, and the insertion point is not shifted.
            if (_Rot[0] == -1)
            {
                _Bar.DirY.X = -_Bar.DirY.X;
                _Bar.DirY.Y = -_Bar.DirY.Y;
                _Bar.DirY.Z = -_Bar.DirY.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            else if (_Rot[1] == -1)
            {
                _Bar.DirZ.X = -_Bar.DirZ.X;
                _Bar.DirZ.Y = -_Bar.DirZ.Y;
                _Bar.DirZ.Z = -_Bar.DirZ.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            return true;
        }
        /// <summary>
        /// Variant of SetSimpleDirPos with a caller-given Z axis. DirX is then replaced by the
        /// ProdVect of DirZ and DirY, so the sign-based DirX chosen first does not reach the
        /// result.
        /// </summary>
        private bool SetSimpleDirPos2(ref RnfBar _ABar, ref RobotRebar _Bar, double[] _Rot, int _StartPntIdx, double[] _DirZ)
        {

            RobotPoint insPnt1;
            
            // When the first flag is -1, the insertion point is taken from the next stored point
            // instead of the start point.
            if (_Rot[0] == -1)
            {
                insPnt1 = new RobotPoint(FT2M * _ABar.dblPoints[(_StartPntIdx + 1) * 3 + 2], FT2M * _ABar.dblPoints[(_StartPntIdx + 1) * 3], FT2M * _ABar.dblPoints[(_StartPntIdx + 1) * 3 + 1]);
            }
            else
            {
                insPnt1 = new RobotPoint(FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 2], FT2M * _ABar.dblPoints[_StartPntIdx * 3], FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 1]);
            }

            insPnt1.X -= 1 * m_ElemStart.Z;
            insPnt1.Y -= 1 * m_ElemStart.X;
            insPnt1.Z -= 1 * m_ElemStart.Y;

            _Bar.InsPnt.Add(insPnt1);

            double[] seg1 = new double[3], seg2 = new double[3];
            if (_StartPntIdx == 0)
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 1);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx + 2);
            }
            else
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 2);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx + 1);
            }
            double[] vec = m_Geom.VecDefine(seg1, seg2);
            vec = m_Geom.VecUnit(vec);
            _Bar.DirY = new RobotPoint(vec[2], -vec[0], vec[1]);
            if (_Bar.DirY.X < 0)
            {
                _Bar.DirX = new RobotPoint(0, 1, 0);
            }
            else
            {
                _Bar.DirX = new RobotPoint(0, -1, 0);
            }

            // The given Z axis is remapped to (z, −x, −y). This differs from DirY's (z, −x, y), so
            // the sign of the third component matters when changing either line.
            _Bar.DirZ = new RobotPoint(_DirZ[2], -_DirZ[0], -_DirZ[1]);

            double[] diry, dirz, dirx;
            diry = new double[3] { _Bar.DirY.X, _Bar.DirY.Y, _Bar.DirY.Z };
            dirz = new double[3] { _Bar.DirZ.X, _Bar.DirZ.Y, _Bar.DirZ.Z };
            dirx = new double[3] { _Bar.DirX.X, _Bar.DirX.Y, _Bar.DirX.Z };

            // ProdVect takes DirZ first and DirY second. The flips below then act on this computed
            // DirX.
            dirx = m_Geom.ProdVect(dirz, diry);
            _Bar.DirX = new RobotPoint(dirx[0], dirx[1], dirx[2]);

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X = -_Bar.DirY.X;
                _Bar.DirY.Y = -_Bar.DirY.Y;
                _Bar.DirY.Z = -_Bar.DirY.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            else if (_Rot[1] == -1)
            {
                _Bar.DirZ.X = -_Bar.DirZ.X;
                _Bar.DirZ.Y = -_Bar.DirZ.Y;
                _Bar.DirZ.Z = -_Bar.DirZ.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            return true;
        }
        /// <summary>
        /// Places a bar from GetnBarCode in the same way as SetSimpleDirPos. Only the choice of the
        /// direction segment differs, and the flips are exclusive with the first flag taking
        /// precedence.
        /// </summary>
        private bool SetnBarDirPos(ref RnfBar _ABar, ref RobotRebar _Bar, double[] _Rot, int _StartPntIdx)
        {
          
            RobotPoint insPnt1 = new RobotPoint(FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 2], FT2M * _ABar.dblPoints[_StartPntIdx * 3], FT2M * _ABar.dblPoints[_StartPntIdx * 3 + 1]);
            
            insPnt1.X -= 1 * m_ElemStart.Z;
            insPnt1.Y -= 1 * m_ElemStart.X;
            insPnt1.Z -= 1 * m_ElemStart.Y;

            _Bar.InsPnt.Add(insPnt1);

            double[] seg1 = new double[3], seg2 = new double[3];
            // Start indices 0 and 1 use the segment forward from point number _StartPntIdx + 1.
            // Higher indices use the segment backward from that same point to point number
            // _StartPntIdx.
            if (_StartPntIdx == 0 || _StartPntIdx == 1)
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 1);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx + 2);
            }
            else
            {
                m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _StartPntIdx + 1);
                m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, _StartPntIdx);
            }
            double[] vec = m_Geom.VecDefine(seg1, seg2);
            vec = m_Geom.VecUnit(vec);
            _Bar.DirY = new RobotPoint(vec[2], -vec[0], vec[1]);
            if (_Bar.DirY.X < 0)
            {
                _Bar.DirX = new RobotPoint(0, 1, 0);
            }
            else
            {
                _Bar.DirX = new RobotPoint(0, -1, 0);
            }

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X = -_Bar.DirY.X;
                _Bar.DirY.Y = -_Bar.DirY.Y;
                _Bar.DirY.Z = -_Bar.DirY.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            else if (_Rot[1] == -1)
            {
                _Bar.DirZ.X = -_Bar.DirZ.X;
                _Bar.DirZ.Y = -_Bar.DirZ.Y;
                _Bar.DirZ.Z = -_Bar.DirZ.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            return true;
        }

        /// <summary>
        /// Builds an L bar's frame from its first three points, with point 2 as the corner. All
        /// points pass through ConvPntFromRexLCS2RobotLCS first, so the vectors are already in
        /// Robot order and need no further remapping.
        /// </summary>
        private bool SetLBarDirPos(ref RnfBar _ABar, ref RobotRebar _Bar, double[] _Rot, int _StartPntIdx, bool _Reverse)
        {
            double[] tempPt = new double[3];
            m_Util.GetFromPnt(tempPt, 1, _ABar.dblPoints, _StartPntIdx + 1);
            tempPt = ConvPntFromRexLCS2RobotLCS(tempPt);
            RobotPoint insPnt1 = new RobotPoint(tempPt[0], tempPt[1], tempPt[2]);
            _Bar.InsPnt.Add(insPnt1);

            double[] seg1 = new double[3], seg2 = new double[3], seg3 = new double[3];
            // Reversal swaps the two leg ends, so DirY always runs from the corner along the leg
            // that ends at the Robot end.
            m_Util.GetFromPnt(seg1, 1, _ABar.dblPoints, _Reverse ? 3 : 1);
            m_Util.GetFromPnt(seg2, 1, _ABar.dblPoints, 2);
            m_Util.GetFromPnt(seg3, 1, _ABar.dblPoints, _Reverse ? 1 : 3);
            seg1 = ConvPntFromRexLCS2RobotLCS(seg1);
            seg2 = ConvPntFromRexLCS2RobotLCS(seg2);
            seg3 = ConvPntFromRexLCS2RobotLCS(seg3);

            // DirY is the unit vector from the corner toward seg3.
            double[] vec = m_Geom.VecDefine(seg2, seg3);
            vec = m_Geom.VecUnit(vec);
            _Bar.DirY = new RobotPoint(vec[0], vec[1], vec[2]);

            // DirX is the ProdVect of the unit vector from the corner toward seg1 and DirY, so it
            // depends on the angle between the two legs.
            double[] tempVec = m_Geom.VecDefine(seg2, seg1);
            tempVec = m_Geom.VecUnit(tempVec);
            double[] tempVec1 = m_Geom.ProdVect(tempVec, vec);
            _Bar.DirX = new RobotPoint(tempVec1[0], tempVec1[1], tempVec1[2]);

            double[] tempVec2 = m_Geom.ProdVect(tempVec1, vec);
            // DirZ is the ProdVect of DirX and DirY with its second component negated.
            _Bar.DirZ = new RobotPoint(tempVec2[0], -tempVec2[1], tempVec2[2]);

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X = -_Bar.DirY.X;
                _Bar.DirY.Y = -_Bar.DirY.Y;
                _Bar.DirY.Z = -_Bar.DirY.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            else if (_Rot[1] == -1)
            {
                _Bar.DirZ.X = -_Bar.DirZ.X;
                _Bar.DirZ.Y = -_Bar.DirZ.Y;
                _Bar.DirZ.Z = -_Bar.DirZ.Z;

                _Bar.DirX.X = -_Bar.DirX.X;
                _Bar.DirX.Y = -_Bar.DirX.Y;
                _Bar.DirX.Z = -_Bar.DirX.Z;
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Converts a source point to Robot order relative to the element start: (z − start Z, x −
        /// start X, y − start Y), each scaled by FT2M. For example, (1, 2, 3) with start (0.5, 0.5,
        /// 1) gives (2, 0.5, 1.5).
        /// </summary>
        private double[] ConvPntFromRexLCS2RobotLCS(double[] _RexPnt)
        {
            double[] rbPnt = new double[3] { FT2M * (_RexPnt[2] - m_ElemStart.Z), FT2M * (_RexPnt[0] - m_ElemStart.X), FT2M * (_RexPnt[1] - m_ElemStart.Y) };
            return rbPnt;
        }
    }
}
