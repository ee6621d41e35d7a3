/*
 * Turns reinforcement stirrups and bars from the source model into RobotRebarNew definitions, and
 * derives section sizes for beams, columns and footings. Each Convert method copies diameters,
 * bend diameters and hook data, builds lettered shape attributes, sets a DirX/DirY/DirZ frame and
 * adds one insertion point; most of them also map the source points into bar point set 0. The
 * local frame comes from the shared m_tran when the transform constructor was used. Otherwise it
 * comes from subtracting m_ElemStart and reordering the axes, so that source Z becomes local X.
 * SetInsPnts and SetRoundInsPnts run after a Convert call: they replace that first insertion point
 * and append one point per further distributed element, copying bar point set 0 for each one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.ContentGenerator.Families;

namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Keeps one element's reference data (start point, optional transform, shape-code standard)
    /// and reuses it for every conversion, so one instance serves the bars of a single element
    /// frame.
    /// </summary>
    internal class AREXRnf2RobotRebarNew
    {
        /// <summary>
        /// Scale applied to lengths and coordinates. At 1.0 every product with it leaves the value
        /// unchanged, so results stay in the units of the source data. Some methods multiply by a
        /// literal 1 instead; both give the same numbers while this stays 1.0.
        /// </summary>
        public const double FT2M = 1.0;

        /// <summary>
        /// Element origin in source coordinates. Without m_tran it is subtracted from every point
        /// with the axes reordered. ConvertRoundStir and the _Offset overloads of SetInsPnts also
        /// read its Z as the along-element origin.
        /// </summary>
        private REX.Common.Robot.Reinforcement.RobotPoint m_ElemStart;
        /// <summary>
        /// Section width and height scaled by FT2M. Only the first constructor sets them; the
        /// transform constructor leaves both at zero.
        /// </summary>
        private double m_SectionB;
        private double m_SectionH;
        /// <summary>
        /// Shape-code standard. ACI_2009 selects separate offset rules in ConvertStir, ConvertBar
        /// and ConvertZBar, and every RobotRebarShapeNew lookup is built from it.
        /// </summary>
        private eRobotRnfShapeCode m_Code;
        private AREXRnfGeom m_Geom;
        private AREXRnfUtil m_Util;
        /// <summary>
        /// Source-to-local transform, null after the first constructor. ConvPntFromRexLCS2RobotLCS
        /// and the one-argument ConvBarPtsFromRexLcs2RobotLcs use it when it is set and fall back
        /// to the axis swap when it is null. ConvertStir, ConvertBar, the RnfBar and RnfStirrup
        /// SetInsPnts overloads and SetRoundInsPnts pass it to REXGeometry directly.
        /// </summary>
        private TransformDbl m_tran;

        /// <summary>
        /// Initilizes an instance of class AREXRnf2RobotRebarNew
        /// </summary>
        /// <param name="_Code"></param>
        /// <param name="_Start"></param>
        /// <param name="_SectionB"></param>
        /// <param name="_SectionH"></param>
        public AREXRnf2RobotRebarNew(eRobotRnfShapeCode _Code, double[] _Start,
            double _SectionB, double _SectionH)
        {
            // _Start must hold at least three values. m_tran is not set here, so point conversions
            // take the axis-swap path.
            m_SectionB = FT2M * _SectionB;
            m_SectionH = FT2M * _SectionH;
            m_ElemStart = new RobotPoint(_Start[0], _Start[1], _Start[2]);
            m_Code = _Code;
            m_Geom = new AREXRnfGeom();
            m_Util = new AREXRnfUtil();
        }


        /// <summary>
        /// Element frame constructor: the transform origin becomes m_ElemStart and the transform
        /// itself drives all local conversions. Section width and height stay zero.
        /// </summary>
        public AREXRnf2RobotRebarNew(eRobotRnfShapeCode _Code, TransformDbl _Trans)
        {
            m_Code = _Code;
            m_Geom = new AREXRnfGeom();
            m_Util = new AREXRnfUtil();
            m_tran = _Trans;
            m_ElemStart = new RobotPoint(_Trans.Origin[0], _Trans.Origin[1], _Trans.Origin[2]);
        }

        #region Public Methods

        /// <summary>
        /// Converts a AREX stirrup into a Robot shape
        /// </summary>
        /// <param name="_Stir"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertRoundStir(AREXRnfShapeStirrup _Stir, double CircleDiam, double LapSplice)
        {
            // Starts from the full stirrup conversion, then overrides the code and the first two
            // dimensions. InsPnt[0] exists here because ConvertStir adds exactly one insertion
            // point for a non-null stirrup.
            RobotRebarNew stirDef = ConvertStir(_Stir);
            stirDef.NewShapeCode = "RoundStirrup";
            // A is the circle diameter less one bar diameter, e.g. 0.40 - 0.012 = 0.388; B carries
            // the lap splice length.
            stirDef.ShapeDims.A = CircleDiam - _Stir.GetStirrup().dblDiam;
            stirDef.ShapeDims.B = LapSplice;
            // Moves the single insertion point down 1.5 bar diameters along local Z, e.g. 0.018
            // for a 0.012 bar. This is added on top of the offsets ConvertStir already applied.
            stirDef.InsPnt[0].Z -= 1.5 * _Stir.GetStirrup().dblDiam;
            return stirDef;
        }

        /// <summary>
        /// Converts a AREX stirrup into a Robot shape
        /// </summary>
        /// <param name="_Stir"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertStir(AREXRnfShapeStirrup _Stir)
        {
            // A null stirrup gives null, so callers must check the result before use.
            if (_Stir == null)
            {
                return null;
            }
            RnfStirrup stir = _Stir.GetStirrup();
            RobotRebarNew stirDef = new RobotRebarNew(false);
            stirDef.NewShapeCode = _Stir.ShapeCode;
            // Dimensions and the transform are built through constructors that take the source
            // objects. Vector is a fresh three-element array filled with CopyTo, which throws if
            // the source vector holds more than three values.
            stirDef.ShapeDims = new REXRebarShapeDimensions(_Stir.ShapeDims);
            stirDef.TranRexLoc = new TransformDbl(_Stir.TranRexLoc);
            stirDef.Vector = new double[3];
            _Stir.Vector.CopyTo(stirDef.Vector, 0);
            // An explicit analytical type and subtype are cast straight to the Robot enums, so the
            // two enum sets must keep matching numeric values. None falls back to Rod with the
            // design-calculation subtype.
            if (_Stir.AnalyticalType != eRnfAnalyticalType.None)
            {
                stirDef.BarType = (butl.IRCBarType)_Stir.AnalyticalType;
                stirDef.BarSubType = (butl.IRCBarSubType)_Stir.AnalyticalSubtype;
            }
            else
            {
                stirDef.BarType = (butl.IRCBarType)eRnfAnalyticalType.Rod;
                stirDef.BarSubType = butl.IRCBarSubType.IDC_ST_ROD_DESIGN_CALCULATION;
            }
            stirDef.SteelType = butl.IRCSteelType.IDC_SIT_REINFORCING;
            stirDef.BendDiam = stir.dblBend;
            stirDef.HookBendDiam = stir.dblHookBend;
            stirDef.Diameter = stir.dblDiam;
            // Both hooks take the main bend diameter dblBend here, while ConvertBar uses
            // dblHookBend for hooks. The hook angles come from the shape object and the lengths
            // from the stirrup data.
            stirDef.StartHook.Angle = _Stir.HookStart;
            stirDef.StartHook.BendDiam = stir.dblBend;
            stirDef.StartHook.Length = stir.dblHookStartLen;
            stirDef.EndHook.Angle = _Stir.HookEnd;
            stirDef.EndHook.BendDiam = stir.dblBend;
            stirDef.EndHook.Length = stir.dblHookEndLen;
            // Only letters whose stored value exceeds REXGeometry.EpsilonRadian become attributes.
            // The attributes carry a value but no name, so their order alone identifies them. For
            // A=0.3, B=0, C=0.2 the list gets two entries, 0.3 then 0.2. A stored value that is
            // not a boxed double makes the cast throw.
            string[] sShapeCodeItems = new string[] {"A", "B", "C", "D", "E", "F", "G", "H",
                "J", "K", "L", "O", "R", "Z"};
            foreach (string attr in sShapeCodeItems)
            {
                object area = _Stir.ShapeDims.GetValue(attr);
                if (area != null)
                {
                    double val = (double)area;
                    if (val > REXGeometry.EpsilonRadian)
                    {
                        RobotRebarAttr attrib = new RobotRebarAttr();
                        attrib.Value = val;
                        stirDef.Attributes.Add(attrib);
                    }
                }
            }

            // Every stirrup point is read from the flat dblPoints array and mapped through m_tran.
            // The list becomes bar point set 0, which SetInsPnts later copies for each distributed
            // element.
            List<RobotPoint> vPts = new List<RobotPoint>();

            for (int p = 0; p < stir.intNumPts; p++)
            {
                vPts.Add(new RobotPoint(REXGeometry.TransformSinglePt2Local(
                    REXGeometry.GetXYZ(stir.dblPoints, p), m_tran)));
            }

            stirDef.SetBarPoints(0, vPts);

            // Local axes: the source BasisX becomes DirY, BasisY becomes DirZ, and DirX is their
            // normalized cross product. With BasisX=(1,0,0) and BasisY=(0,1,0) in local terms,
            // DirX is (0,0,1).
            double[] vDirX;
            double[] vDirY = REXGeometry.TransformVector2Local(_Stir.TranRexLoc.BasisX, m_tran);
            stirDef.DirY = new RobotPoint(vDirY);

            double[] vDirZ = REXGeometry.TransformVector2Local(_Stir.TranRexLoc.BasisY, m_tran);
            stirDef.DirZ = new RobotPoint(vDirZ);

            vDirX = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vDirY, vDirZ));
            stirDef.DirX = new RobotPoint(vDirX);

            double[] vInsPoint = REXGeometry.TransformSinglePt2Local(_Stir.InsPoint, m_tran);
            double[] vOffset;

            // Insertion point offsets depend on the shape code. A non-empty code applies the
            // standard's own shift and always ends with half a bar diameter along DirY. An empty
            // code shifts 1.5 diameters along both DirY and DirZ.
            if (_Stir.ShapeCode != "")
            {
                if (m_Code == eRobotRnfShapeCode.ACI_2009)
                {
                    // For T9 and T5 under ACI_2009 the whole frame is turned round, and the start
                    // and end hook angles and lengths are exchanged. Both bend diameters are
                    // equal, so they are left as set.
                    if (_Stir.ShapeCode == "T9" ||
                        _Stir.ShapeCode == "T5")
                    {
                        vDirY = REXGeometry.Multiply(vDirY, -1);
                        stirDef.DirY = new RobotPoint(vDirY);

                        vDirZ = REXGeometry.Multiply(vDirZ, -1);
                        stirDef.DirZ = new RobotPoint(vDirZ);

                        vDirX = REXGeometry.Multiply(vDirX, -1);
                        stirDef.DirX = new RobotPoint(vDirX);

                        double hookAngle = stirDef.StartHook.Angle;
                        stirDef.StartHook.Angle = stirDef.EndHook.Angle;
                        stirDef.EndHook.Angle = hookAngle;

                        double hookLen = stirDef.StartHook.Length;
                        stirDef.StartHook.Length = stirDef.EndHook.Length;
                        stirDef.EndHook.Length = hookLen;
                    }

                    vOffset = new double[3];

                    // Closed stirrups and T1 or T2 shift half a diameter along DirZ. Open ones
                    // with fewer than three points shift +0.5d for T9/T5 (along the already
                    // flipped DirZ) and -0.5d otherwise. Open ones with three or more points keep
                    // a zero offset. For d=0.012 a closed stirrup moves 0.006 along DirZ, then
                    // 0.006 along DirY below.
                    if (stir.blnIsClosed || 
                        _Stir.ShapeCode == "T1" || _Stir.ShapeCode == "T2")
                    {
                        vOffset = REXGeometry.Multiply(vDirZ, 0.5 * stir.dblDiam);
                    }
                    else
                    {
                        if (stir.intNumPts < 3)// interior face
                        {
                            if (_Stir.ShapeCode == "T9" ||
                                _Stir.ShapeCode == "T5")
                            {
                                vOffset = REXGeometry.Multiply(vDirZ, 0.5 * stir.dblDiam);
                            }
                            else
                            {
                                vOffset = REXGeometry.Multiply(vDirZ, -0.5 * stir.dblDiam);
                            }
                        }
                    }
                    vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
                }
                else
                {
                    // Other standards: every code except 21 moves half a diameter along DirZ.
                    // Codes 41 and 00 also move one diameter back along DirY, so together with the
                    // common +0.5d DirY step their net DirY shift is -0.5d, e.g. -0.006 for a
                    // 0.012 bar.
                    vOffset = new double[3];
                    if (_Stir.ShapeCode != "21")
                    {
                        vOffset = REXGeometry.Multiply(vDirZ, 0.5 * stir.dblDiam);
                        vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
                    }

                    if (_Stir.ShapeCode == "41" ||
                        _Stir.ShapeCode == "00")
                    {
                        vOffset = REXGeometry.Multiply(vDirY, -1 * stir.dblDiam);
                        vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
                    }
                }                
                vOffset = REXGeometry.Multiply(vDirY, 0.5 * stir.dblDiam);
                vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
            }
            else
            {
                vOffset = REXGeometry.Multiply(vDirY, 1.5 * stir.dblDiam);
                vInsPoint = REXGeometry.Add(vInsPoint, vOffset);

                vOffset = REXGeometry.Multiply(vDirZ, 1.5 * stir.dblDiam);
                vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
            }

            // The stirrup leaves with exactly one insertion point; the SetInsPnts overloads
            // replace it and append the distributed copies.
            stirDef.InsPnt.Add(new RobotPoint(vInsPoint));

            return stirDef;
        }


        /// <summary>
        /// Converts a AREX bar into a Robot shape
        /// </summary>
        /// <param name="_Bar"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertBar(AREXRnfShapeBar _Bar)
        {
            // A null bar gives null.
            if (_Bar == null)
            {
                return null;
            }
            RnfBar bar = _Bar.GetBar();
            RobotRebarNew barDef = new RobotRebarNew(false);
            barDef.NewShapeCode = _Bar.ShapeCode;
            barDef.ShapeDims = new REXRebarShapeDimensions(_Bar.ShapeDims);
            barDef.TranRexLoc = new TransformDbl(_Bar.TranRexLoc);
            barDef.Vector = new double[3];
            _Bar.Vector.CopyTo(barDef.Vector, 0);

            // Explicit analytical data is cast to the Robot enums. None defaults to a beam bar
            // with the horizontal-reinforcement subtype, which the torsion test below may still
            // change.
            if (_Bar.AnalyticalType != eRnfAnalyticalType.None)
            {
                barDef.BarType = (butl.IRCBarType)_Bar.AnalyticalType;
                barDef.BarSubType = (butl.IRCBarSubType)_Bar.AnalyticalSubtype;
            }
            else
            {
                barDef.BarType = (butl.IRCBarType)eRnfAnalyticalType.Beam;
                barDef.BarSubType = butl.IRCBarSubType.IDC_ST_BEAM_HORIZONTAL_REINF;
            }
            barDef.SteelType = butl.IRCSteelType.IDC_SIT_LONG_BAR;
            barDef.BendDiam = bar.dblBend;
            barDef.HookBendDiam = bar.dblHookBend;
            barDef.Diameter = bar.dblDiam;
            // A negative hook length means no hook at that end: angle, bend diameter and length
            // are all zero. Zero or positive lengths keep the shape's hook angle, with dblHookBend
            // as the bend diameter.
            if (bar.dblHookStartLen < 0)
            {
                barDef.StartHook.Angle = 0;
                barDef.StartHook.BendDiam = 0;
                barDef.StartHook.Length = 0;
            }
            else
            {
                barDef.StartHook.Angle = _Bar.HookStart;
                barDef.StartHook.BendDiam = bar.dblHookBend;
                barDef.StartHook.Length = bar.dblHookStartLen;
            }
            if (bar.dblHookEndLen < 0)
            {
                barDef.EndHook.Angle = 0;
                barDef.EndHook.BendDiam = 0;
                barDef.EndHook.Length = 0;
            }
            else
            {
                barDef.EndHook.Angle = _Bar.HookEnd;
                barDef.EndHook.BendDiam = bar.dblHookBend;
                barDef.EndHook.Length = bar.dblHookEndLen;
            }


            // Same rule as for stirrups: letters above EpsilonRadian become unnamed attributes,
            // kept in letter order.
            string[] sShapeCodeItems = new string[] {"A", "B", "C", "D", "E", "F", "G", "H",
                "J", "K", "L", "O", "R", "Z"};
            foreach (string attr in sShapeCodeItems)
            {
                object area = _Bar.ShapeDims.GetValue(attr);
                if (area != null)
                {
                    double val = (double)area;
                    if (val > REXGeometry.EpsilonRadian)
                    {
                        RobotRebarAttr attrib = new RobotRebarAttr();
                        attrib.Value = val;
                        barDef.Attributes.Add(attrib);
                    }
                }
            }

            // Bar points are mapped through m_tran and stored as set 0.
            List<RobotPoint> vPts = new List<RobotPoint>();

            for (int p = 0; p < bar.intNumPts; p++)
            {
                vPts.Add(new RobotPoint(REXGeometry.TransformSinglePt2Local(
                    REXGeometry.GetXYZ(bar.dblPoints, p), m_tran)));
            }

            barDef.SetBarPoints(0, vPts);

            // A bar whose normal has a Z component above 0.001 counts as torsional. Its steel type
            // and subtype change only when no analytical type was given. The flag feeds the offset
            // choice for standards other than ACI_2009.
            bool blnTorsional = false;
            if (bar.dblNormal[2] > 0.001)
            {
                if (_Bar.AnalyticalType == eRnfAnalyticalType.None)
                {
                    barDef.SteelType = butl.IRCSteelType.IDC_SIT_REINFORCING;
                    barDef.BarSubType = butl.IRCBarSubType.IDC_ST_BEAM_TORSIONAL_REINF;
                }
                blnTorsional = true;
            }

            double[] vDirX;
            double[] vDirY = REXGeometry.TransformVector2Local(_Bar.TranRexLoc.BasisX, m_tran);
            barDef.DirY = new RobotPoint(vDirY);

            double[] vDirZ = REXGeometry.TransformVector2Local(_Bar.TranRexLoc.BasisY, m_tran);
            barDef.DirZ = new RobotPoint(vDirZ);

            vDirX = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(vDirY, vDirZ));
            barDef.DirX = new RobotPoint(vDirX);

            // blnKorea is true exactly for the ACI_2009 code and selects the first offset branch
            // below.
            bool blnKorea =   m_Code == eRobotRnfShapeCode.ACI_2009;

            double[] vInsPoint = REXGeometry.TransformSinglePt2Local(_Bar.InsPoint, m_tran);
            // Hook-end factor: zero when HookEnd is 0, otherwise -0.5 for other standards and +0.5
            // under ACI_2009. For a 0.02 bar with an end hook under ACI_2009, vOffset is 0.01
            // along DirY. It is built from DirY before any flip below.
            double fHookLen = (blnKorea ? -1 : 1) * (_Bar.HookEnd == 0 ? 0 : -0.5);
            double[] vOffset = REXGeometry.Multiply(vDirY, fHookLen * bar.dblDiam);// Hook End
            double[] vOffset2 = new double[3];

            if (blnKorea)
            {
                if (_Bar.ShapeCode != "")
                {
                    // T9/T5 with HookEnd smaller than HookStart turn the whole frame round and
                    // shift half a diameter along the flipped DirZ. vOffset keeps the DirY
                    // computed before the flip.
                    if ((_Bar.ShapeCode == "T9" ||
                        _Bar.ShapeCode == "T5") &&
                        _Bar.HookEnd < _Bar.HookStart) // standard order
                    {
                        vDirY = REXGeometry.Multiply(vDirY, -1);
                        barDef.DirY = new RobotPoint(vDirY);

                        vDirZ = REXGeometry.Multiply(vDirZ, -1);
                        barDef.DirZ = new RobotPoint(vDirZ);

                        vDirX = REXGeometry.Multiply(vDirX, -1);
                        barDef.DirX = new RobotPoint(vDirX);

                        vOffset2 = REXGeometry.Multiply(vDirZ, 0.5 * bar.dblDiam);
                    }
                    else if (_Bar.ShapeCode == "1")
                    {
                        vOffset2 = REXGeometry.Multiply(vDirZ, -0.5 * bar.dblDiam);
                    }
                    else
                    {
                        // Other codes choose by point count. Two points go -0.5d along DirZ. Three
                        // points replace the hook offset with -0.5d along DirY and add +0.5d along
                        // DirZ. Any other count adds nothing along DirZ.
                        if (bar.intNumPts == 2)
                        {
                            vOffset2 = REXGeometry.Multiply(vDirZ, -0.5 * bar.dblDiam);
                        }
                        else if (bar.intNumPts == 3)
                        {
                            vOffset = REXGeometry.Multiply(vDirY, -0.5 * bar.dblDiam);
                            vOffset2 = REXGeometry.Multiply(vDirZ, 0.5 * bar.dblDiam);
                        }
                        else
                        {
                            vOffset2 = REXGeometry.Multiply(vDirZ,  0 * bar.dblDiam);
                        }
                    }
                }
                else
                {
                    // An empty code under ACI_2009 drops both offsets, including the hook-end one,
                    // so the insertion point is the transformed InsPoint itself.
                    vOffset = new double[3];
                    vOffset2 = new double[3];
                }
            }
            else
            {
                // Other standards keep the hook-end offset. A non-empty code adds half a diameter
                // along DirZ, negative for torsional bars and positive otherwise. An empty code
                // adds only the hook offset.
                if (_Bar.ShapeCode != "")
                {
                    if (blnTorsional)
                    {
                        vOffset2 = REXGeometry.Multiply(vDirZ, -0.5 * bar.dblDiam);
                    }
                    else
                    {
                        vOffset2 = REXGeometry.Multiply(vDirZ, 0.5 * bar.dblDiam);
                    }
                }
            }

            // Both offsets are applied to the transformed insertion point, which becomes the bar's
            // only insertion point.
            vInsPoint = REXGeometry.Add(vInsPoint, vOffset);
            vInsPoint = REXGeometry.Add(vInsPoint, vOffset2);

            barDef.InsPnt.Add(new RobotPoint(vInsPoint));

            return barDef;
        }

        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_StirType"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_PosOffset"></param>
        /// <param name="_RotY"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertStir(RnfStirrup _Stir, RnfStirType _StirType, double _HookLen, double _HookBendDiam,
            bool _PosOffset, bool _RotY)
        {
            // Starts from the identity frame. SetStirDirPos replaces DirX, DirY and DirZ only for
            // closed stirrups; otherwise it only flips these defaults.
            RobotRebarNew rBar = new RobotRebarNew(false);
            rBar.DirX = new RobotPoint(1, 0, 0);
            rBar.DirY = new RobotPoint(0, 1, 0);
            rBar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            // The shape table returns the Robot code, a start point index, one source index per
            // attribute letter and the rotation flags, all chosen from the hook angles, the
            // stirrup type and closure.
            shapeCode.GetStirCode(_Stir.intHookStart, _Stir.intHookEnd, _StirType,
                _Stir.blnIsClosed, out code, out startPntIdx, out attrValueSeg, out rotation);

            // Attributes are built before the hooks: indices below 100 become segment lengths, and
            // 100 and 101 become lengths that include a hook.
            SetStirAttributes(attrValueSeg, ref _Stir, ref rBar, _HookLen, _HookBendDiam);

            rBar.BendDiam = FT2M * _Stir.dblBend;
            rBar.Diameter = FT2M * _Stir.dblDiam;
            rBar.NewShapeCode = code;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.BendDiam = _HookBendDiam;
            // When the first or last attribute index is 100, the start hook is already counted
            // inside that attribute, so the separate start hook is zeroed; 101 does the same for
            // the end hook. Otherwise each hook takes its angle, the given length and the
            // stirrup's dblHookBend.
            if (attrValueSeg != null && (attrValueSeg[0] == 100 || attrValueSeg[attrValueSeg.GetLength(0) - 1] == 100))
            {
                rBar.StartHook.Angle = 0;
                rBar.StartHook.Length = 0;
                rBar.StartHook.BendDiam = 0;
            }
            else
            {
                rBar.StartHook.Angle = _Stir.intHookStart;
                rBar.StartHook.Length = _HookLen;
                rBar.StartHook.BendDiam = _Stir.dblHookBend;
            }
            if (attrValueSeg != null && (attrValueSeg[0] == 101 || attrValueSeg[attrValueSeg.GetLength(0) - 1] == 101))
            {
                rBar.EndHook.Angle = 0;
                rBar.EndHook.Length = 0;
                rBar.EndHook.BendDiam = 0;
            }
            else
            {
                rBar.EndHook.Angle = _Stir.intHookEnd;
                rBar.EndHook.Length = _HookLen;
                rBar.EndHook.BendDiam = _Stir.dblHookBend;
            }

            // _RotY negates the second rotation flag. SetStirDirPos acts only on a value of
            // exactly -1, so 1 becomes -1 and flips DirZ and DirX, -1 becomes 1 and cancels a
            // flip, and 0 has no effect either way.
            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }

            // SetStirDirPos writes the bar points, the frame and the single insertion point. It
            // must come after the code is set because it reads NewShapeCode to decide on the
            // offsets.
            SetStirDirPos(ref _Stir, ref rBar, rotation, startPntIdx, _PosOffset);
            return rBar;
        }

        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_StirType"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_PosOffset"></param>
        /// <param name="_RotX"></param>
        /// <param name="_RotY"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertStir(RnfStirrup _Stir, RnfStirType _StirType, double _HookLen, double _HookBendDiam,
            bool _PosOffset, bool _RotY, bool _RotX)
        {
            RobotRebarNew rBar = new RobotRebarNew(false);
            rBar.DirX = new RobotPoint(1, 0, 0);
            rBar.DirY = new RobotPoint(0, 1, 0);
            rBar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetStirCode(_Stir.intHookStart, _Stir.intHookEnd, _StirType,
                _Stir.blnIsClosed, out code, out startPntIdx, out attrValueSeg, out rotation);

            // Unlike the overload without _RotX, both hooks always keep the given length and bend
            // diameter, even when an attribute index is 100 or 101.
            SetStirAttributes(attrValueSeg, ref _Stir, ref rBar, _HookLen, _HookBendDiam);

            rBar.StartHook.Angle = _Stir.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Stir.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;
            rBar.BendDiam = FT2M * _Stir.dblBend;
            rBar.Diameter = FT2M * _Stir.dblDiam;
            rBar.NewShapeCode = code;

            // Each flag negates one rotation value. With rotation (1,1) and both flags set,
            // SetStirDirPos receives (-1,-1): DirY and DirZ turn round once each, and DirX is
            // negated twice and ends unchanged.
            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }
            if (_RotX)
            {
                rotation[0] = -rotation[0];
            }
            SetStirDirPos(ref _Stir, ref rBar, rotation, startPntIdx, _PosOffset);
            return rBar;
        }

        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertRoundStir(RnfStirrup _Stir, double _HookLen, double _HookBendDiam,
            double _Diam, double _LapSplice, double[] _Center, double _Cover)
        {
            // Identity frame; a round stirrup takes its attributes straight from the shape table.
            RobotRebarNew rBar = new RobotRebarNew(false);
            rBar.DirX = new RobotPoint(1, 0, 0);
            rBar.DirY = new RobotPoint(0, 1, 0);
            rBar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            double[] attrValueSeg;
            // The table gets the inner diameter (_Diam less one bar diameter), the bar diameter
            // and the lap splice. It returns attribute values rather than segment indices.
            shapeCode.GetRoundStirCode(_Stir.intHookStart, _Diam - (FT2M * _Stir.dblDiam), (FT2M * _Stir.dblDiam), _LapSplice, out code, out attrValueSeg);

            // SetRoundStirAttributes names the returned values A, B, C... in order, without
            // further computation.
            SetRoundStirAttributes(attrValueSeg, ref _Stir, ref rBar);

            rBar.StartHook.Angle = _Stir.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Stir.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;
            rBar.BendDiam = FT2M * _Stir.dblBend;
            rBar.Diameter = FT2M * _Stir.dblDiam;
            rBar.NewShapeCode = "RoundStirrup";

            // Insertion point: local X comes from the centre's third coordinate; Y from the first
            // plus twice the cover plus the diameter; Z from the second less half a bar diameter
            // plus half the diameter. The element start is then removed in the same axis order,
            // with Y added. Example: centre (0.1,0.2,0.5), cover 0.03, _Diam 0.3, bar 0.01 and a
            // zero start give (0.5, 0.46, 0.345).
            RobotPoint vPnt = new RobotPoint(FT2M * _Center[2],
                FT2M * _Center[0] + 2 * _Cover + _Diam,
                FT2M * (_Center[1] - 0.5 * _Stir.dblDiam) + 0.5 * _Diam);
            vPnt.X -= FT2M * m_ElemStart.Z;
            vPnt.Y += FT2M * m_ElemStart.X;
            vPnt.Z -= FT2M * m_ElemStart.Y;
            rBar.InsPnt.Add(vPnt);
            return rBar;
        }


        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertRoundStir(RnfStirrup _Stir, double _HookLen, double _HookBendDiam,
            double _Diam, double _LapSplice, double[] _Center, double _Cover, int _Dir)
        {
            RobotRebarNew rBar = new RobotRebarNew(false);
            // _Dir 0 keeps the identity frame. 1 turns it so DirX points along -Z and DirZ along
            // +X. Any other value leaves the axes as RobotRebarNew(false) created them.
            switch (_Dir)
            {
                case 0:
                    rBar.DirX = new RobotPoint(1, 0, 0);
                    rBar.DirY = new RobotPoint(0, 1, 0);
                    rBar.DirZ = new RobotPoint(0, 0, 1);
                    break;
                case 1:
                    rBar.DirX = new RobotPoint(0, 0, -1);
                    rBar.DirY = new RobotPoint(0, 1, 0);
                    rBar.DirZ = new RobotPoint(1, 0, 0);
                    break;
            }

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            double[] attrValueSeg;
            shapeCode.GetRoundStirCode(_Stir.intHookStart, _Diam - (FT2M * _Stir.dblDiam), (FT2M * _Stir.dblDiam), _LapSplice, out code, out attrValueSeg);

            SetRoundStirAttributes(attrValueSeg, ref _Stir, ref rBar);

            rBar.StartHook.Angle = _Stir.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Stir.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;
            rBar.BendDiam = FT2M * _Stir.dblBend;
            rBar.Diameter = FT2M * _Stir.dblDiam;
            rBar.NewShapeCode = "RoundStirrup";

            RobotPoint vPnt;

            // Placement: case 1 maps the centre through m_tran and shifts local X by half the
            // diameter. Every other value, 0 included, uses the element-start formula of the
            // overload without _Dir.
            switch (_Dir)
            {
                default:
                    vPnt = new RobotPoint(FT2M * _Center[2],
                    FT2M * _Center[0] + 2 * _Cover + _Diam,
                    FT2M * (_Center[1] - 0.5 * _Stir.dblDiam) + 0.5 * _Diam);
                    vPnt.X -= FT2M * m_ElemStart.Z;
                    vPnt.Y += FT2M * m_ElemStart.X;
                    vPnt.Z -= FT2M * m_ElemStart.Y;
                    break;
                case 1:
                    double[] vTransPnt = REXGeometry.TransformSinglePt2Local(_Center, m_tran);
                    vPnt = new RobotPoint(vTransPnt[0] + 0.5 * _Diam, vTransPnt[1], vTransPnt[2]);

                    break;


            }
            rBar.InsPnt.Add(vPnt);
            return rBar;
        }

        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertRoundStirFreeShape(RnfStirrup _Stir, double _HookLen, double _HookBendDiam,
            double _Diam, double _LapSplice, double[] _Center, double _Cover)
        {
            // Free-shape variant: no shape-table lookup and no attributes. The bar is described by
            // code 999 and two segments instead.
            RobotRebarNew rBar = new RobotRebarNew(false);
            rBar.DirX = new RobotPoint(1, 0, 0);
            rBar.DirY = new RobotPoint(0, 1, 0);
            rBar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            code = "999";
            // Both segments use the inner diameter (_Diam less one bar diameter) and a length of
            // 0.0001; they differ only in angle, 0 then -6.2832.
            RobotBarSegment RBseg = new RobotBarSegment();
            RBseg.Angle = 0;
            RBseg.Diameter = _Diam - (FT2M * _Stir.dblDiam * 1.0);
            RBseg.Length = 0.0001;
            rBar.Segments.Add(RBseg);
            RBseg = new RobotBarSegment();
            RBseg.Angle = -6.2832;
            RBseg.Diameter = _Diam - (FT2M * _Stir.dblDiam * 1.0);
            RBseg.Length = 0.0001;
            rBar.Segments.Add(RBseg);

            rBar.StartHook.Angle = _Stir.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Stir.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;
            rBar.BendDiam = FT2M * _Stir.dblBend;
            rBar.Diameter = FT2M * _Stir.dblDiam;
            rBar.NewShapeCode = code;

            // The insertion point uses the same centre, cover and element-start formula as
            // ConvertRoundStir.
            RobotPoint vPnt = new RobotPoint(FT2M * _Center[2],
                FT2M * _Center[0] + 2 * _Cover + _Diam,
                FT2M * (_Center[1] - 0.5 * _Stir.dblDiam) + 0.5 * _Diam);
            vPnt.X -= FT2M * m_ElemStart.Z;
            vPnt.Y += FT2M * m_ElemStart.X;
            vPnt.Z -= FT2M * m_ElemStart.Y;
            rBar.InsPnt.Add(vPnt);
            return rBar;
        }

        /// <summary>
        /// Converts a REX stir to a Robot stir with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_PosOffset"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertShrinkStir(RnfStirrup _Stir, double _HookLen, double _HookBendDiam,
            bool _PosOffset)
        {
            // Straight stirrup piece: the code comes from the simple-bar table, keyed only by hook
            // angles, while attributes and placement still go through the stirrup helpers.
            RobotRebarNew rBar = new RobotRebarNew(false);
            rBar.DirX = new RobotPoint(1, 0, 0);
            rBar.DirY = new RobotPoint(0, 1, 0);
            rBar.DirZ = new RobotPoint(0, 0, 1);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetSimpleBarCode(_Stir.intHookStart, _Stir.intHookEnd,
                out code, out startPntIdx, out attrValueSeg, out rotation);

            SetStirAttributes(attrValueSeg, ref _Stir, ref rBar, _HookLen, _HookBendDiam);

            rBar.StartHook.Angle = _Stir.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Stir.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Stir.dblBend;
            rBar.Diameter = 1 * _Stir.dblDiam;
            rBar.NewShapeCode = code;
            // Rotation flags pass through unchanged. SetStirDirPos adds the diameter offsets
            // because NewShapeCode is already set.
            SetStirDirPos(ref _Stir, ref rBar, rotation, startPntIdx, _PosOffset);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot simple bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookStartLen"></param>
        /// <param name="_HookEndLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_RotY"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertSimpleBar(RnfBar _Bar,
            double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _RotY)
        {
            // Simple bar: attributes read segment lengths in forward order, the hooks take
            // separate start and end lengths, and the frame comes from SetSimpleDirPos.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetSimpleBarCode(_Bar.intHookStart, _Bar.intHookEnd, out code,
                out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookStartLen, _HookEndLen, _HookBendDiam, false);

            rBar.StartHook.Angle = _Bar.intHookStart;
            rBar.StartHook.Length = _HookStartLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Bar.intHookEnd;
            rBar.EndHook.Length = _HookEndLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Bar.dblBend;
            rBar.Diameter = 1 * _Bar.dblDiam;
            rBar.NewShapeCode = code;

            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }

            // DirZ is not set here, so SetSimpleDirPos builds DirX from whatever DirZ the new
            // RobotRebarNew(true) already holds.
            SetSimpleDirPos(ref _Bar, ref rBar, rotation, startPntIdx);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot simple bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookStartLen"></param>
        /// <param name="_HookEndLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_RotY"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertSimpleBar(RnfBar _Bar,
            double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _RotY, double[] _DirZ)
        {
            // Same as the previous overload, except that DirZ is taken from _DirZ with its
            // components reordered into local axis order by SetSimpleDirPos2.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetSimpleBarCode(_Bar.intHookStart, _Bar.intHookEnd, out code,
                out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookStartLen, _HookEndLen, _HookBendDiam, false);

            rBar.StartHook.Angle = _Bar.intHookStart;
            rBar.StartHook.Length = _HookStartLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Bar.intHookEnd;
            rBar.EndHook.Length = _HookEndLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Bar.dblBend;
            rBar.Diameter = 1 * _Bar.dblDiam;
            rBar.NewShapeCode = code;

            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }

            SetSimpleDirPos2(ref _Bar, ref rBar, rotation, startPntIdx, _DirZ);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot simple bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertnBar(RnfBar _Bar, double _HookLen, double _HookBendDiam)
        {
            // Bar with one shared hook length for both ends. SetnBarDirPos derives the frame from
            // the second source segment.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetnBarCode(_Bar.intHookStart, _Bar.intHookEnd, out code,
                out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookLen, _HookLen, _HookBendDiam, false);

            rBar.StartHook.Angle = _Bar.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Bar.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = FT2M * _Bar.dblBend;
            rBar.Diameter = FT2M * _Bar.dblDiam;
            rBar.NewShapeCode = code;
            SetnBarDirPos(ref _Bar, ref rBar, rotation, startPntIdx);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot simple bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertUBar(RnfBar _Bar, double _HookLen, double _HookBendDiam)
        {
            // Same attribute and hook handling as ConvertnBar, but placed through the L-bar frame
            // code with _Reverse false.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetUBarCode(_Bar.intHookStart, _Bar.intHookEnd, out code,
                out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookLen, _HookLen, _HookBendDiam, false);

            rBar.StartHook.Angle = _Bar.intHookStart;
            rBar.StartHook.Length = _HookLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Bar.intHookEnd;
            rBar.EndHook.Length = _HookLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Bar.dblBend;
            rBar.Diameter = 1 * _Bar.dblDiam;
            rBar.NewShapeCode = code;
            // The first rotation flag is always negated: 1 becomes -1, which makes SetLBarDirPos
            // turn DirY and DirX round, while -1 becomes 1 and skips that flip.
            rotation[0] *= -1;
            SetLBarDirPos(ref _Bar, ref rBar, rotation, startPntIdx, false);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot simple bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertZBar(RnfBar _Bar, double _HookStartLen, double _HookEndLen,
            double _HookBendDiam, bool _RotY, double[] _DirZ)
        {
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetZBarCode(_Bar.intHookStart, _Bar.intHookEnd, out code,
                out startPntIdx, out attrValueSeg, out rotation);

            // Attributes use reversed segment order (true is passed as _Reverse), while the hooks
            // keep their given start and end roles.
            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookStartLen, _HookEndLen, _HookBendDiam, true);

            rBar.StartHook.Angle = _Bar.intHookStart;
            rBar.StartHook.Length = _HookStartLen;
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.Angle = _Bar.intHookEnd;
            rBar.EndHook.Length = _HookEndLen;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Bar.dblBend;
            rBar.Diameter = 1 * _Bar.dblDiam;
            rBar.NewShapeCode = code;

            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }

            // ACI_2009 places the bar with the plain DirZ frame. Other standards shift every point
            // by the negated fourth attribute (letter D) along DirZ, so at least four attributes
            // must exist or the index throws.
            if (m_Code == eRobotRnfShapeCode.ACI_2009)
                SetSimpleDirPos2(ref _Bar, ref rBar, rotation, startPntIdx, _DirZ);
            else
                SetSimpleDirPos2(ref _Bar, ref rBar, rotation, startPntIdx, _DirZ, -1 * rBar.Attributes[3].Value);

            return rBar;
        }
        /// <summary>
        /// Converts a REX bar to a Robot L shape bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_Reverse"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertLBar(RnfBar _Bar,
            double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _Reverse)
        {
            // L-bar: with _Reverse the attribute segments run backwards and the start and end hook
            // data swap, so the Robot start hook is the source end hook.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetLBarCode(_Bar.intHookStart, _Bar.intHookEnd, _Reverse,
                out code, out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookStartLen, _HookEndLen, _HookBendDiam, _Reverse);
            if (!_Reverse)
            {
                rBar.StartHook.Angle = _Bar.intHookStart;
                rBar.StartHook.Length = _HookStartLen;
                rBar.EndHook.Angle = _Bar.intHookEnd;
                rBar.EndHook.Length = _HookEndLen;
            }
            else
            {
                rBar.StartHook.Angle = _Bar.intHookEnd;
                rBar.StartHook.Length = _HookEndLen;
                rBar.EndHook.Angle = _Bar.intHookStart;
                rBar.EndHook.Length = _HookStartLen;
            }

            // Bend diameters are set only for hooks with a positive angle; a zero-angle end keeps
            // whatever RobotRebarNew(true) holds.
            if (rBar.StartHook.Angle > 0)
            {
                rBar.StartHook.BendDiam = _HookBendDiam;
            }

            if (rBar.EndHook.Angle > 0)
            {
                rBar.EndHook.BendDiam = _HookBendDiam;
            }

            rBar.BendDiam = FT2M * _Bar.dblBend;
            rBar.Diameter = FT2M * _Bar.dblDiam;
            rBar.NewShapeCode = code;
            SetLBarDirPos(ref _Bar, ref rBar, rotation, startPntIdx, _Reverse);
            return rBar;
        }

        /// <summary>
        /// Converts a REX bar to a Robot L shape bar with defined code, shape, rotation, and size.
        /// </summary>
        /// <param name="_Bar"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_RotY"></param>
        /// <param name="_Reverse"></param>
        /// <returns></returns>
        public RobotRebarNew ConvertLBar(RnfBar _Bar,
            double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _Reverse, bool _RotY)
        {
            // Unlike the other ConvertLBar, both hook bend diameters are always set, _Reverse
            // forces startPntIdx to 2, and _RotY can negate the second rotation flag.
            RobotRebarNew rBar = new RobotRebarNew(true);

            RobotRebarShapeNew shapeCode = new RobotRebarShapeNew(m_Code);
            string code = "";
            int startPntIdx = 0;
            int[] attrValueSeg;
            double[] rotation;
            shapeCode.GetLBarCode(_Bar.intHookStart, _Bar.intHookEnd, _Reverse,
                out code, out startPntIdx, out attrValueSeg, out rotation);

            SetBarAttributes(attrValueSeg, ref _Bar, ref rBar, _HookStartLen, _HookEndLen, _HookBendDiam, _Reverse);
            if (!_Reverse)
            {
                rBar.StartHook.Angle = _Bar.intHookStart;
                rBar.StartHook.Length = _HookStartLen;
                rBar.EndHook.Angle = _Bar.intHookEnd;
                rBar.EndHook.Length = _HookEndLen;
            }
            else
            {
                rBar.StartHook.Angle = _Bar.intHookEnd;
                rBar.StartHook.Length = _HookEndLen;
                rBar.EndHook.Angle = _Bar.intHookStart;
                rBar.EndHook.Length = _HookStartLen;
                startPntIdx = 2;
            }
            rBar.StartHook.BendDiam = _HookBendDiam;
            rBar.EndHook.BendDiam = _HookBendDiam;

            rBar.BendDiam = 1 * _Bar.dblBend;
            rBar.Diameter = 1 * _Bar.dblDiam;
            rBar.NewShapeCode = code;

            if (_RotY)
            {
                rotation[1] = -rotation[1];
            }

            SetLBarDirPos(ref _Bar, ref rBar, rotation, startPntIdx, _Reverse);
            return rBar;
        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetInsPnts(RobotRebarNew _RBar, RnfDistZone[][][] _Zones)
        {
            // Y and Z are taken from the existing insertion point the first time only. Every later
            // point reuses them, so all distributed points share one cross-section position and
            // differ only in local X.
            double X = 0;
            double Y = 0;//!
            double Z = 0;//!

            int iPtsCount = 0;

            // Walks every group and sub-array, skipping null sub-arrays, and numbers the points
            // across all zones as one continuous sequence.
            for (int p = 0; p < _Zones.GetLength(0); p++)
            {
                for (int he = 0; he < _Zones[p].GetLength(0); he++)
                {
                    if (_Zones[p][he] == null)
                    { continue; }

                    for (int z = 0; z < _Zones[p][he].GetLength(0); z++)
                    {
                        // Each zone starts at its own start position and advances by its spacing
                        // per element: start 0.1, spacing 0.2 and three elements give X = 0.1,
                        // 0.3, 0.5.
                        X = FT2M * _Zones[p][he][z].dblStartPos;

                        for (int e = 0; e < _Zones[p][he][z].intElemNum; e++)
                        {
                            // The first element overwrites the single existing insertion point
                            // instead of adding one. If the bar arrives with more than one
                            // insertion point, this branch never runs, Y and Z stay 0 and every
                            // element is appended.
                            if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                            {
                                Y = _RBar.InsPnt[0].Y;
                                Z = _RBar.InsPnt[0].Z;
                                _RBar.InsPnt[0] = new RobotPoint(X, Y, Z);//tags

                                iPtsCount++;
                            }
                            else
                            {
                                _RBar.InsPnt.Add(new RobotPoint(X, Y, Z));
                                // Each added insertion point gets its own copy of point set 0 at
                                // index iPtsCount, which keeps point sets and insertion points in
                                // step.
                                _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));//tags
                                iPtsCount++;
                            }
                            X += FT2M * _Zones[p][he][z].dblSpacing;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetInsPnts(RobotRebarNew _RBar, RnfDistZone[][] _Zones, bool _Offset)
        {
            // Same walk over a two-level zone array, skipping null groups.
            double X = 0;
            double Y = 0;//!
            double Z = 0;//!

            int iPtsCount = 0;

            for (int p = 0; p < _Zones.GetLength(0); p++)
            {
                if (_Zones[p] == null)
                { continue; }

                for (int z = 0; z < _Zones[p].GetLength(0); z++)
                {
                    // _Offset measures X from the element start: a start position of 2.5 with
                    // m_ElemStart.Z of 2.0 gives X = 0.5.
                    if (_Offset)
                    {
                        X = -FT2M * m_ElemStart.Z + FT2M * _Zones[p][z].dblStartPos;
                    }
                    else
                    {
                        X = FT2M * _Zones[p][z].dblStartPos;
                    }


                    for (int e = 0; e < _Zones[p][z].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            Y = _RBar.InsPnt[0].Y;
                            Z = _RBar.InsPnt[0].Z;
                            _RBar.InsPnt[0] = new RobotPoint(X, Y, Z);//tags

                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(X, Y, Z));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }
                        X += FT2M * _Zones[p][z].dblSpacing;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetInsPnts(RobotRebarNew _RBar, RnfDistZone[] _Zones, bool _Offset)
        {
            // Single-level zones. Null zones leave the bar unchanged but still return true.
            double X = 0;
            double Y = 0;//!
            double Z = 0;//!

            int iPtsCount = 0;

            if (_Zones != null)
            {
                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    if (_Offset)
                    {
                        X = -FT2M * m_ElemStart.Z + FT2M * _Zones[p].dblStartPos;
                    }
                    else
                    {
                        X = FT2M * _Zones[p].dblStartPos;
                    }
                    

                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            Y = _RBar.InsPnt[0].Y;
                            Z = _RBar.InsPnt[0].Z;
                            _RBar.InsPnt[0] = new RobotPoint(X, Y, Z);//tags

                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(X, Y, Z));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }
                        X += FT2M * _Zones[p].dblSpacing;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <param name="_DistDir"></param>
        /// <returns></returns>
        public bool SetInsPnts(RnfBar _ABar, RobotRebarNew _RBar, RnfDistZone[] _Zones, double[] _DistDir)
        {
            // Places copies along _DistDir in source coordinates and converts each point through
            // m_tran. Every zone restarts from the bar's first source point plus its own start
            // position, so the zones do not chain.
            int iPtsCount = 0;
            if (_Zones != null)
            {
                double[] vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                double[] vOffset;
                double[] vInsPoint;
                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    vInsPoint = new double[] { _ABar.dblPoints[0], _ABar.dblPoints[1], _ABar.dblPoints[2] };

                    double[] vRefDir = REXGeometry.GetUnitVector(_DistDir);
                    // The start position moves only one coordinate: the first axis whose unit
                    // component is exactly ±1, otherwise the third. A direction of (0,0,-1) with
                    // start 0.5 lowers Z by 0.5. An oblique direction shifts only Z, by its third
                    // component times the start.
                    if (Math.Abs(vRefDir[0]) == 1)
                        vInsPoint[0] += vRefDir[0] * _Zones[p].dblStartPos;
                    else if (Math.Abs(vRefDir[1]) == 1)
                        vInsPoint[1] += vRefDir[1] * _Zones[p].dblStartPos;
                    else
                        vInsPoint[2] += vRefDir[2] * _Zones[p].dblStartPos;

                    // The spacing step stays in source coordinates; it is added to the source
                    // point, and each result is transformed on its own.
                    vOffset = REXGeometry.GetUnitVector(_DistDir);               
                    vOffset = REXGeometry.Multiply(vOffset, _Zones[p].dblSpacing);
                    vInsPt = vInsPoint;
                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        double[] vInsPt1 = REXGeometry.TransformSinglePt2Local(vInsPt, m_tran);
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            // The first element replaces the converted insertion point. Here the
                            // position comes entirely from the bar geometry, not from the point
                            // the Convert call set.
                            _RBar.InsPnt[0] = new RobotPoint(vInsPt1[0], vInsPt1[1], vInsPt1[2]);
                            
                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(vInsPt1[0], vInsPt1[1], vInsPt1[2]));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }
                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                }

                return true;
            }
            // Null zones return false and leave the bar untouched.
            return false;
        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetInsPnts(RnfBar _ABar, RobotRebarNew _RBar, RnfDistZone[] _Zones)
        {
            // Uses the bar's own distribution direction, turned into local axes once. Only the
            // first zone starts at the transformed first bar point. Later zones continue from
            // where the previous one stopped, and their start positions are ignored.
            int iPtsCount = 0;
            if (_Zones != null)
            {
                double[] vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                double[] vOffset;

                double[] vInsPoint = new double[] { _ABar.dblPoints[0], _ABar.dblPoints[1], _ABar.dblPoints[2] };
                double[] vRefDir = REXGeometry.GetUnitVector(_ABar.dblDistributionDir);
                vRefDir = REXGeometry.TransformVector2Local(vRefDir, m_tran);
                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    vOffset = REXGeometry.Multiply(vRefDir, _Zones[p].dblSpacing);
                    if (p == 0)
                    {
                        vInsPt = REXGeometry.TransformSinglePt2Local(vInsPoint, m_tran);
                    }
                    // Example: zone 1 with two elements at spacing 0.1 and zone 2 with two at
                    // spacing 0.2, starting at 0, give positions 0, 0.1, 0.2, 0.4 along the
                    // direction.
                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            _RBar.InsPnt[0] = new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]);
                            
                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }
                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                }
                return true;
            }
            return false;

        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_AStir"></param>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <param name="_DistDir"></param>
        /// <returns></returns>
        public bool SetInsPnts(RnfStirrup _AStir, RobotRebarNew _RBar, RnfDistZone[] _Zones, double[] _DistDir)
        {
            // Stirrup form of the explicit-direction overload. Here the spacing step is turned
            // into local axes and the zone start is transformed once; the steps are then added in
            // local terms.
            int iPtsCount = 0;
            if (_Zones != null)
            {
                double[] vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                double[] vOffset;
                double[] vInsPoint;
                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    vInsPoint = new double[] { _AStir.dblPoints[0], _AStir.dblPoints[1], _AStir.dblPoints[2] };
                    
                    double[] vRefDir = REXGeometry.GetUnitVector(_DistDir);
                    // Same single-axis start rule as the bar overload: only the first axis with a
                    // component of exactly ±1, otherwise the third, takes the start position.
                    if (Math.Abs(vRefDir[0]) == 1)
                        vInsPoint[0] += vRefDir[0] * _Zones[p].dblStartPos;
                    else if (Math.Abs(vRefDir[1]) == 1)
                        vInsPoint[1] += vRefDir[1] * _Zones[p].dblStartPos;
                    else
                        vInsPoint[2] += vRefDir[2] * _Zones[p].dblStartPos;

                    vOffset = REXGeometry.GetUnitVector(_DistDir);
                    vOffset = REXGeometry.TransformVector2Local(vOffset, m_tran);
                    vOffset = REXGeometry.Multiply(vOffset, _Zones[p].dblSpacing);
                    vInsPt = REXGeometry.TransformSinglePt2Local(vInsPoint, m_tran);

                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            _RBar.InsPnt[0] = new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]);
                            
                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }
                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                }

                return true;
            }
            return false;
        }


        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_AStir"></param>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetInsPnts(RnfStirrup _AStir, RobotRebarNew _RBar, RnfDistZone[] _Zones)
        {
            // Chained placement like the bar overload without a direction: only the first zone's
            // start uses the stirrup's first point.
            int iPtsCount = 0;
            if (_Zones != null)
            {
                double[] vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                double[] vOffset;

                double[] vInsPoint = new double[] { _AStir.dblPoints[0], _AStir.dblPoints[1], _AStir.dblPoints[2] };
                double[] vRefDir = REXGeometry.GetUnitVector(_AStir.dblDistributionDir);
                vRefDir = REXGeometry.TransformVector2Local(vRefDir, m_tran);
                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    vOffset = REXGeometry.Multiply(vRefDir, _Zones[p].dblSpacing);
                    if (p == 0)
                    {
                        vInsPt = REXGeometry.TransformSinglePt2Local(vInsPoint, m_tran);
                    }
                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            _RBar.InsPnt[0] = new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]);
                            
                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }

                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                }
                return true;
            }
            return false;

        }

        /// <summary>
        /// Sets Robot bar instersection point according Rex Distribution zone.
        /// </summary>
        /// <param name="_RBar"></param>
        /// <param name="_Zones"></param>
        /// <returns></returns>
        public bool SetRoundInsPnts(RobotRebarNew _RBar, RnfDistZone[] _Zones, double[] _DistDir)
        {
            // Round stirrups start from the insertion point ConvertRoundStir computed, which is
            // already local. The first zone's start position is applied along _DistDir once; later
            // zones chain on from the last position with their own spacing.
            int iPtsCount = 0;
            if (_Zones != null)
            {
                double[] vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                double[] vOffset;

                for (int p = 0; p < _Zones.GetLength(0); p++)
                {
                    if (p == 0)
                    {
                        // The direction is scaled before it is transformed, so the start offset is
                        // the start position times the local image of the unit direction.
                        vOffset = REXGeometry.GetUnitVector(_DistDir);
                        vOffset = REXGeometry.Multiply(vOffset, _Zones[p].dblStartPos);
                        vOffset = REXGeometry.TransformVector2Local(vOffset, m_tran);
                        vInsPt = _RBar.InsertionPoints[0].GetDoubleArray();
                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                    vOffset = REXGeometry.GetUnitVector(_DistDir); 
                    vOffset = REXGeometry.Multiply(vOffset, _Zones[p].dblSpacing);
                    vOffset = REXGeometry.TransformVector2Local(vOffset, m_tran);
                    for (int e = 0; e < _Zones[p].intElemNum; e++)
                    {
                        if (_RBar.InsertionPoints.Count == 1 && iPtsCount == 0)
                        {
                            _RBar.InsPnt[0] = new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]);
                            
                            iPtsCount++;
                        }
                        else
                        {
                            _RBar.InsPnt.Add(new RobotPoint(vInsPt[0], vInsPt[1], vInsPt[2]));
                            _RBar.SetBarPoints(iPtsCount, _RBar.GetBarPoints(0));
                            iPtsCount++;
                        }

                        vInsPt = REXGeometry.Add(vInsPt, vOffset);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Converts a REX beam geometry definitions to Robot specific sectional dimentions.
        /// </summary>
        /// <param name="_SpanNum"></param>
        /// <param name="_Outline"></param>
        /// <param name="_SupPos"></param>
        /// <param name="_SupWidth"></param>
        /// <param name="_SectH"></param>
        /// <param name="_SectB"></param>
        /// <returns></returns>
        public bool ConvertBeamGeom(int _SpanNum, double[] _Outline, double[] _SupPos, double[] _SupWidth,
			int _TopEdgeNum,int _BottomEdgeNum, out double _SectH, out double _SectB,
            out List<double> _SpanLen, out List<double> _SupportWidth)
        {
            // Outputs are set first, so a false return still yields empty lists and zero sizes.
            _SpanLen = new List<double>();
            _SupportWidth = new List<double>();
            _SectH = 0;
            _SectB = 0;

            if (_SpanNum > 0)
            {
                // Span lengths are differences of consecutive support positions, so _SupPos needs
                // _SpanNum + 1 entries: supports 0, 5, 11 give spans 5 and 6. _SupWidth likewise
                // needs _SpanNum + 1 widths.
                for (int p = 0; p < _SpanNum; p++)
                {
                    _SpanLen.Add(FT2M * (_SupPos[p + 1] - _SupPos[p]));
                }

                for (int p = 0; p < _SpanNum + 1; p++)
                {
                    _SupportWidth.Add(FT2M * _SupWidth[p]);
                }

                double[] vAvPt;

                // Width is the length of the outline edge that starts at the smaller of the top
                // and bottom edge numbers. Height is the length of the following edge along the
                // outline.
                int edgeNum = Math.Min(_TopEdgeNum, _BottomEdgeNum);

                vAvPt = m_Geom.VecDefine(m_Util.GetPoint(_Outline, edgeNum),
                    m_Util.GetPoint(_Outline, edgeNum + 1));
                _SectB = FT2M * m_Geom.VecLen(vAvPt);

                vAvPt = m_Geom.VecDefine(m_Util.GetPoint(_Outline, edgeNum + 1),
                    m_Util.GetPoint(_Outline, edgeNum + 2));
                _SectH = FT2M * m_Geom.VecLen(vAvPt);

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Converts a REX column geometry definitions to Robot specific sectional dimentions.
        /// </summary>
        /// <param name="_Outline"></param>
        /// <returns></returns>
        public bool ConvertColumnGeom(double _ColumnH, double _StartCoord, double _TopPlateH, double _TopBeamH,
            double _BottomPlateH,double _BottomBeamH, double[] _Outline, bool _bRoundSection, double _Radius,
            double _StirCover, out double _Hsp, out double _Hsd, out double _Epd,
            out double _DiamRobot, out double _SizeB, out double _SizeH,
            out double _DiamStirRobot, out double _Cover)
        {
            // Heights pass through unscaled here, while ConvertFootGeom scales them by FT2M. _Hsd
            // adds the top beam height to the column height, e.g. 3.0 + 0.5 = 3.5.
            _Epd = _TopPlateH;
            _Hsp = _ColumnH;
            _Hsd = _Hsp + _TopBeamH;
            _Cover = FT2M * _StirCover;
            // Round section: the diameter is 2r and the stirrup diameter is that less two covers,
            // e.g. r 0.25 and cover 0.03 give 0.5 and 0.44, with the rectangular sizes zero.
            // Rectangular sections measure B from outline point 1 to 2 and H from 2 to 3, with
            // both diameters zero.
            if (_bRoundSection)
            {
                _DiamRobot = 2 * _Radius;
                _DiamStirRobot = _DiamRobot - (2 * _Cover);
                _SizeH = 0;
                _SizeB = 0;
            }
            else
            {
                double[] vAvPt = new double[3];
                double[] vPt1 = new double[3];
                double[] vPt2 = new double[3];

                m_Util.GetFromPnt(vPt1, 1, _Outline, 1);
                m_Util.GetFromPnt(vPt2, 1, _Outline, 2);
                vAvPt = m_Geom.VecDefine(vPt1, vPt2);
                _SizeB = FT2M * m_Geom.VecLen(vAvPt);

                m_Util.GetFromPnt(vPt1, 1, _Outline, 3);
                vAvPt = m_Geom.VecDefine(vPt2, vPt1);
                _SizeH = FT2M * m_Geom.VecLen(vAvPt);

                _DiamRobot = 0;
                _DiamStirRobot = 0;
            }
            return true;
        }

        /// <summary>
        /// Converts a REX column geometry definitions to Robot specific sectional dimentions.
        /// </summary>
        /// <param name="_Outline"></param>
        /// <returns></returns>
        public bool ConvertFootGeom(double _ColumnH, double _StartCoord, double _TopPlateH, double _TopBeamH,
            double _BottomPlateH, double _BottomBeamH, double[] _Outline, bool bRoundSection, double _Radius,
            double _StirCover, out double _Hsp, out double _Hsd, out double _Epd,
            out double _DiamRobot, out double _SizeB, out double _SizeH,
            out double _DiamStirRobot, out double _Cover)
        {
            // Same split as ConvertColumnGeom, with the plate height, column height and top beam
            // height scaled by FT2M.
            _Epd = FT2M * _TopPlateH;
            _Hsp = FT2M * _ColumnH;
            _Hsd = _Hsp + FT2M * _TopBeamH;
            _Cover = FT2M * _StirCover;
            if (bRoundSection)
            {
                _DiamRobot = 2 * _Radius;
                _DiamStirRobot = _DiamRobot - (2 * _Cover);

                _SizeH = 0;
                _SizeB = 0;
            }
            else
            {
                double[] vAvPt = new double[3];
                double[] vPt1 = new double[3];
                double[] vPt2 = new double[3];

                m_Util.GetFromPnt(vPt1, 1, _Outline, 1);
                m_Util.GetFromPnt(vPt2, 1, _Outline, 2);
                vAvPt = m_Geom.VecDefine(vPt1, vPt2);
                _SizeB = FT2M * m_Geom.VecLen(vAvPt);

                m_Util.GetFromPnt(vPt1, 1, _Outline, 3);
                vAvPt = m_Geom.VecDefine(vPt2, vPt1);
                _SizeH = FT2M * m_Geom.VecLen(vAvPt);

                _DiamRobot = 0;
                _DiamStirRobot = 0;
            }
            return true;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Sets attributes of a Robot Bar.
        /// </summary>
        /// <param name="_AttrSegIdx"></param>
        /// <param name="_RexBar"></param>
        /// <param name="_RobotBar"></param>
        /// <param name="_HookStartLen"></param>
        /// <param name="_HookEndLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <param name="_Reverse"></param>
        /// <returns></returns>
        private bool SetBarAttributes(int[] _AttrSegIdx, ref RnfBar _RexBar, ref RobotRebarNew _RobotBar,
            double _HookStartLen, double _HookEndLen, double _HookBendDiam, bool _Reverse)
        {
            // Null or empty index arrays add nothing and return false.
            if (_AttrSegIdx != null && _AttrSegIdx.GetLength(0) > 0)
            {
                // Letters run A, B, C... in index order, so the attribute at position p is named p
                // letters after A.
                char cAttr = 'A';
                for (int p = 0; p < _AttrSegIdx.GetLength(0); p++)
                {
                    RobotRebarAttr attrib = new RobotRebarAttr();
                    attrib.Unit = "m";
                    attrib.Name = cAttr.ToString();
                    // Indices below 100 are segment numbers. With _Reverse the segment is mirrored
                    // as intNumPts - idx - 2, so for four points index 0 reads segment 2, the last
                    // one.
                    if (_AttrSegIdx[p] < 100)
                    {
                        if (!_Reverse)
                        {
                            attrib.Value = FT2M * GetBarSegLen(_RexBar, _AttrSegIdx[p]);
                        }
                        else
                        {
                            attrib.Value = FT2M * GetBarSegLen(_RexBar, _RexBar.intNumPts - _AttrSegIdx[p] - 2);
                        }
                    }
                    else if (_AttrSegIdx[p] == 100)
                    {
                        // 100 and 101 give a hook leg equal to half of hook bend plus bar
                        // diameter, plus the hook length: bend 0.08, diameter 0.016 and hook 0.2
                        // give 0.248. _Reverse swaps which hook length 100 and 101 use.
                        if (!_Reverse)
                        {
                            attrib.Value = 0.5 * (_HookBendDiam + _RexBar.dblDiam) + _HookStartLen;
                        }
                        else
                        {
                            attrib.Value = 0.5 * (_HookBendDiam + _RexBar.dblDiam) + _HookEndLen;
                        }
                    }
                    else if (_AttrSegIdx[p] == 101)
                    {
                        if (!_Reverse)
                        {
                            attrib.Value = 0.5 * (_HookBendDiam + _RexBar.dblDiam) + _HookEndLen;
                        }
                        else
                        {
                            attrib.Value = 0.5 * (_HookBendDiam + _RexBar.dblDiam) + _HookStartLen;
                        }
                    }
                    else if (_AttrSegIdx[p] == 110)
                    {
                        // 110 takes the plan distance from GetZBarDimD. Any other index of 100 or
                        // more adds an attribute without a value set here.
                        attrib.Value = GetZBarDimD(_RexBar);
                    }
                    _RobotBar.Attributes.Add(attrib);
                    cAttr += (char)1;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets attributes of a Robot Stirrup.
        /// </summary>
        /// <param name="_AttrSegIdx"></param>
        /// <param name="_RexStir"></param>
        /// <param name="_RobotBar"></param>
        /// <param name="_HookLen"></param>
        /// <param name="_HookBendDiam"></param>
        /// <returns></returns>
        private bool SetStirAttributes(int[] _AttrSegIdx, ref RnfStirrup _RexStir, ref RobotRebarNew _RobotBar,
            double _HookLen, double _HookBendDiam)
        {
            // Stirrups use one hook length for both 100 and 101, and their segment lengths include
            // one bar diameter from GetStirSegLen.
            if (_AttrSegIdx != null && _AttrSegIdx.GetLength(0) > 0)
            {
                char cAttr = 'A';
                for (int p = 0; p < _AttrSegIdx.GetLength(0); p++)
                {
                    RobotRebarAttr attrib = new RobotRebarAttr();
                    attrib.Unit = "m";
                    attrib.Name = cAttr.ToString();
                    if (_AttrSegIdx[p] < 100)
                    {
                        attrib.Value = FT2M * GetStirSegLen(ref _RexStir, _AttrSegIdx[p]);
                    }
                    else if (_AttrSegIdx[p] == 100 || _AttrSegIdx[p] == 101)
                    {
                        attrib.Value = 0.5 * (_HookBendDiam + _RexStir.dblDiam) + _HookLen;
                    }
                    _RobotBar.Attributes.Add(attrib);
                    cAttr += (char)1;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets attributes of a Robot Round Stirrup.
        /// </summary>
        /// <param name="_AttrValues"></param>
        /// <param name="_RexStir"></param>
        /// <param name="_RobotBar"></param>
        /// <returns></returns>
        private bool SetRoundStirAttributes(double[] _AttrValues, ref RnfStirrup _RexStir, ref RobotRebarNew _RobotBar)
        {
            // Values arrive already computed, so each one is only named and given the unit m.
            if (_AttrValues.GetLength(0) > 0)
            {
                char cAttr = 'A';
                for (int p = 0; p < _AttrValues.GetLength(0); p++)
                {
                    RobotRebarAttr attrib = new RobotRebarAttr();
                    attrib.Unit = "m";
                    attrib.Name = cAttr.ToString();
                    attrib.Value = _AttrValues[p];
                    _RobotBar.Attributes.Add(attrib);
                    cAttr += (char)1;
                }
                return true;
            }
            return false;
        }

        // Access methods
        private double GetBarSegLen(RnfBar _RexBar, int _Seg)
        {
            // Length of segment _Seg: the distance between points _Seg+1 and _Seg+2 as GetFromPnt
            // counts them.
            double[] vPt1 = new double[3];
            double[] vPt2 = new double[3];

            m_Util.GetFromPnt(vPt1, 1, _RexBar.dblPoints, _Seg + 1);
            m_Util.GetFromPnt(vPt2, 1, _RexBar.dblPoints, _Seg + 2);
            double[] vAvPt = m_Geom.VecDefine(vPt1, vPt2);

            return m_Geom.VecLen(vAvPt);
        }

        private double GetStirSegLen(ref RnfStirrup _RexStir, int _Seg)
        {
            double[] vPt1 = new double[3];
            double[] vPt2 = new double[3];

            // A stirrup stored with six values (two points) always measures its single segment,
            // whatever _Seg is. The result adds one bar diameter, e.g. 0.30 + 0.012 = 0.312.
            if (_RexStir.dblPoints.GetLength(0) == 6)
            {
                m_Util.GetFromPnt(vPt1, 1, _RexStir.dblPoints, 1);
                m_Util.GetFromPnt(vPt2, 1, _RexStir.dblPoints, 2);
            }
            else
            {
                m_Util.GetFromPnt(vPt1, 1, _RexStir.dblPoints, _Seg + 1);
                m_Util.GetFromPnt(vPt2, 1, _RexStir.dblPoints, _Seg + 2);
            }

            double[] vAvPt = m_Geom.VecDefine(vPt1, vPt2);

            return m_Geom.VecLen(vAvPt) + _RexStir.dblDiam;
        }

        private double GetZBarDimD(RnfBar _RexBar)
        {
            // Plan distance between points 1 and 4 as GetPoint counts them. The third coordinates
            // are zeroed before measuring, so only the first two contribute.
            double[] vPt1 = m_Util.GetPoint(_RexBar.dblPoints, 1);
            vPt1[2] = 0;
            double[] vPt2 = m_Util.GetPoint(_RexBar.dblPoints, 4);
            vPt2[2] = 0;
            double[] vAvPt = m_Geom.VecDefine(vPt1, vPt2);

            return m_Geom.VecLen(vAvPt);
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of stir.
        /// </summary>
        /// <param name="_Stir"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <param name="_PosOffset"></param>
        /// <returns></returns>
        private bool SetStirDirPos(ref RnfStirrup _Stir, ref RobotRebarNew _Bar,
            double[] _Rot, int _StartPntIdx, bool _PosOffset)
        {
            // Replaces point set 0 with the converted stirrup points; the insertion point starts
            // as a copy of the first of them.
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_Stir.dblPoints));//tags
            RobotPoint vPnt = new RobotPoint(_Bar.GetBarPoints(0)[0]);

            // Closed stirrups take DirY from point 3 towards point 2 and DirZ from point 3 towards
            // point 4, so they need at least five points. DirX is their cross product, left
            // unnormalized.
            if (_Stir.blnIsClosed)
            {
                double[] vAvPt = m_Geom.VecDefine(_Bar.GetBarPoints(0)[3].GetDoubleArray(),//?tags
                    _Bar.GetBarPoints(0)[2].GetDoubleArray());//tags
                vAvPt = m_Geom.VecUnit(vAvPt);
                _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);

                vAvPt = m_Geom.VecDefine(_Bar.GetBarPoints(0)[3].GetDoubleArray(),//?tags
                    _Bar.GetBarPoints(0)[4].GetDoubleArray());//tags
                vAvPt = m_Geom.VecUnit(vAvPt);
                _Bar.DirZ = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);

                double[] vAvPt1 = REXGeometry.CrossProduct(_Bar.DirY.GetDoubleArray(), _Bar.DirZ.GetDoubleArray());
                _Bar.DirX = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);
            }
            // The flags act only at exactly -1, and the two checks are independent. With both set,
            // DirY and DirZ turn round and DirX is negated twice, ending unchanged.
            if (_Rot[0] == -1)
            {
                _Bar.DirY.X *= -1;
                _Bar.DirY.Y *= -1;
                _Bar.DirY.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }
            if (_Rot[1] == -1)
            {
                _Bar.DirZ.X *= -1;
                _Bar.DirZ.Y *= -1;
                _Bar.DirZ.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }
            int iPntCount = _Bar.GetBarPoints(0).Count;//tags
            // Offsets apply only when a shape code exists, and they use the frame after the flips.
            // Three to five points shift half a diameter along each axis. Other counts shift
            // nothing along DirX, -0.5d along DirY and +0.5d along DirZ. For d=0.01 and four
            // points the point moves 0.005 along each axis.
            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetX = REXGeometry.GetUnitVector(_Bar.DirX.GetDoubleArray());
                double[] vOffsetY = REXGeometry.GetUnitVector(_Bar.DirY.GetDoubleArray());
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                
                if (iPntCount == 3 || iPntCount == 4 || iPntCount == 5)
                {
                    #region main (bent in plane) stirrup
                    vOffsetX[0] *= 0.5 * _Stir.dblDiam;
                    vOffsetX[1] *= 0.5 * _Stir.dblDiam;
                    vOffsetX[2] *= 0.5 * _Stir.dblDiam;

                    vOffsetY[0] *= 0.5 * _Stir.dblDiam;
                    vOffsetY[1] *= 0.5 * _Stir.dblDiam;
                    vOffsetY[2] *= 0.5 * _Stir.dblDiam;

                    vOffsetZ[0] *= 0.5 * _Stir.dblDiam;
                    vOffsetZ[1] *= 0.5 * _Stir.dblDiam;
                    vOffsetZ[2] *= 0.5 * _Stir.dblDiam;
                    #endregion
                }
                else
                {
                    #region lateral (bent out of plane) stirrup
                    vOffsetX[0] *= 0.0 * _Stir.dblDiam;
                    vOffsetX[1] *= 0.0 * _Stir.dblDiam;
                    vOffsetX[2] *= 0.0 * _Stir.dblDiam;

                    vOffsetY[0] *= -0.5 * _Stir.dblDiam;
                    vOffsetY[1] *= -0.5 * _Stir.dblDiam;
                    vOffsetY[2] *= -0.5 * _Stir.dblDiam;

                    vOffsetZ[0] *= 0.5 * _Stir.dblDiam;
                    vOffsetZ[1] *= 0.5 * _Stir.dblDiam;
                    vOffsetZ[2] *= 0.5 * _Stir.dblDiam;
                    #endregion
                }

                vPnt.X += vOffsetX[0] + vOffsetY[0] + vOffsetZ[0];
                vPnt.Y += vOffsetX[1] + vOffsetY[1] + vOffsetZ[1];
                vPnt.Z += vOffsetX[2] + vOffsetY[2] + vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of bar.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <returns></returns>
        private bool SetSimpleDirPos(ref RnfBar _ABar, ref RobotRebarNew _Bar, double[] _Rot, int _StartPntIdx)
        {
            // DirY runs from the first converted point to the second. DirX is DirY crossed with
            // the DirZ the bar already holds, before any flip.
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_ABar.dblPoints));//tags

            double[] vAvPt = m_Geom.VecDefine(_Bar.GetBarPoints(0)[0].GetDoubleArray(), _Bar.GetBarPoints(0)[1].GetDoubleArray());//tags
            vAvPt = m_Geom.VecUnit(vAvPt);
            _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);

            double[] vAvPt1 = REXGeometry.CrossProduct(_Bar.DirY.GetDoubleArray(), _Bar.DirZ.GetDoubleArray());
            _Bar.DirX = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);

            RobotPoint vPnt = new RobotPoint(_Bar.GetBarPoints(0)[0]);//tags

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X *= -1;
                _Bar.DirY.Y *= -1;
                _Bar.DirY.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }
            if (_Rot[1] == -1)
            {
                _Bar.DirZ.X *= -1;
                _Bar.DirZ.Y *= -1;
                _Bar.DirZ.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }

            // With a shape code, the insertion point moves half a bar diameter along the final
            // DirZ.
            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                vOffsetZ[0] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[1] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[2] *= 0.5 * _ABar.dblDiam;

                vPnt.X += vOffsetZ[0];
                vPnt.Y += vOffsetZ[1];
                vPnt.Z += vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of bar.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <returns></returns>
        private bool SetSimpleDirPos2(ref RnfBar _ABar, ref RobotRebarNew _Bar, double[] _Rot, int _StartPntIdx, double[] _DirZ)
        {
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_ABar.dblPoints));//tags

            double[] vAvPt = m_Geom.VecDefine(_Bar.GetBarPoints(0)[0].GetDoubleArray(), _Bar.GetBarPoints(0)[1].GetDoubleArray());//tags
            vAvPt = m_Geom.VecUnit(vAvPt);
            _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);

            // _DirZ is reordered (third, first, second) to match how points map to local axes:
            // (0,1,0) becomes (0,0,1).
            _Bar.DirZ = new RobotPoint(_DirZ[2], _DirZ[0], _DirZ[1]);

            double[] vAvPt1 = REXGeometry.CrossProduct(_Bar.DirY.GetDoubleArray(), _Bar.DirZ.GetDoubleArray());
            _Bar.DirX = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);

            RobotPoint vPnt = _Bar.GetBarPoints(0)[0];//tags

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X *= -1;
                _Bar.DirY.Y *= -1;
                _Bar.DirY.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }
            if (_Rot[1] == -1)
            {
                _Bar.DirZ.X *= -1;
                _Bar.DirZ.Y *= -1;
                _Bar.DirZ.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }

            // Here the shift is half a diameter against DirZ, the opposite sign from
            // SetSimpleDirPos.
            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                vOffsetZ[0] *= -0.5 * _ABar.dblDiam;
                vOffsetZ[1] *= -0.5 * _ABar.dblDiam;
                vOffsetZ[2] *= -0.5 * _ABar.dblDiam;

                vPnt.X += vOffsetZ[0];
                vPnt.Y += vOffsetZ[1];
                vPnt.Z += vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of bar.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <returns></returns>
        private bool SetSimpleDirPos2(ref RnfBar _ABar, ref RobotRebarNew _Bar, double[] _Rot, int _StartPntIdx, double[] _DirZ, double _Offset)
        {
            // Shifts every point before the frame is built. Local X gets the third component of
            // DirZ times _Offset plus the rise from the first to the fourth source point; Y and Z
            // get the other components times _Offset. With unit DirZ (0,0,1), _Offset -0.2 and
            // third coordinates 0 and 0.5, X shifts by 0.3. dblPoints needs at least twelve
            // values.
            double[] vDirZ = m_Geom.VecUnit(_DirZ);
            double[] vOffset = new double[3];
            vOffset[0] = vDirZ[2]*_Offset +(_ABar.dblPoints[11]- _ABar.dblPoints[2]);
            vOffset[1] = vDirZ[0] * _Offset;
            vOffset[2] = vDirZ[1] * _Offset;
            // This conversion always uses the element-start axis swap, even when m_tran is set.
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_ABar.dblPoints, vOffset));//tags
           
            double[] vAvPt = m_Geom.VecDefine(_Bar.GetBarPoints(0)[0].GetDoubleArray(), _Bar.GetBarPoints(0)[1].GetDoubleArray());//tags
            vAvPt = m_Geom.VecUnit(vAvPt);
            _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);

            _Bar.DirZ = new RobotPoint(_DirZ[2], _DirZ[0], _DirZ[1]);

            double[] vAvPt1 = REXGeometry.CrossProduct(_Bar.DirY.GetDoubleArray(), _Bar.DirZ.GetDoubleArray());
            _Bar.DirX = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);

            RobotPoint vPnt = new RobotPoint(_Bar.GetBarPoints(0)[0]);//tags

            if (_Rot[0] == -1)
            {
                _Bar.DirY.X *= -1;
                _Bar.DirY.Y *= -1;
                _Bar.DirY.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }
            if (_Rot[1] == -1)
            {
                _Bar.DirZ.X *= -1;
                _Bar.DirZ.Y *= -1;
                _Bar.DirZ.Z *= -1;
                _Bar.DirX.X *= -1;
                _Bar.DirX.Y *= -1;
                _Bar.DirX.Z *= -1;
            }

            // The shifted insertion point then moves 1.5 bar diameters along the final DirZ.
            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                vOffsetZ[0] *= 1.5 * _ABar.dblDiam;
                vOffsetZ[1] *= 1.5 * _ABar.dblDiam;
                vOffsetZ[2] *= 1.5 * _ABar.dblDiam;

                vPnt.X += vOffsetZ[0];
                vPnt.Y += vOffsetZ[1];
                vPnt.Z += vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of bar.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <returns></returns>
        private bool SetnBarDirPos(ref RnfBar _ABar, ref RobotRebarNew _Bar, double[] _Rot, int _StartPntIdx)
        {
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_ABar.dblPoints));//tags
            RobotPoint vPnt = new RobotPoint(_Bar.GetBarPoints(0)[0]);


            // DirY comes from the second source segment, reordered as (z, -x, y). DirX is fixed to
            // local Y, and DirZ is the normalized DirY × DirX.
            double[] vPt1 = new double[3];
            double[] vPt2 = new double[3];
            m_Util.GetFromPnt(vPt1, 1, _ABar.dblPoints, 2);
            m_Util.GetFromPnt(vPt2, 1, _ABar.dblPoints, 3);
            double[] vAvPt = m_Geom.VecDefine(vPt1, vPt2);
            vAvPt = m_Geom.VecUnit(vAvPt);
            _Bar.DirY = new RobotPoint(vAvPt[2], -vAvPt[0], vAvPt[1]);
 
            _Bar.DirX = new RobotPoint(0, 1, 0);

            double[] vAvPt1 = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(_Bar.DirY.GetDoubleArray(), _Bar.DirX.GetDoubleArray()));
            _Bar.DirZ = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);

            // Here the flips exclude each other: a -1 in the first flag wins, and the second flag
            // is then ignored.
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

            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                vOffsetZ[0] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[1] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[2] *= 0.5 * _ABar.dblDiam;

                vPnt.X += vOffsetZ[0];
                vPnt.Y += vOffsetZ[1];
                vPnt.Z += vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Sets definition of Robot bar according REX definition of bar.
        /// </summary>
        /// <param name="_ABar"></param>
        /// <param name="_Bar"></param>
        /// <param name="_Rot"></param>
        /// <param name="_StartPntIdx"></param>
        /// <returns></returns>
        private bool SetLBarDirPos(ref RnfBar _ABar, ref RobotRebarNew _Bar, double[] _Rot, int _StartPntIdx, bool _Reverse)
        {
            _Bar.SetBarPoints(0, ConvBarPtsFromRexLcs2RobotLcs(_ABar.dblPoints));//tags
            RobotPoint vPnt = new RobotPoint(_Bar.GetBarPoints(0)[0]);

            double[] vPt1 = new double[3];
            double[] vPt2 = new double[3];
            double[] vPt3 = new double[3];
            // Picks the three source points, swapping the first and third when _Reverse is set,
            // and converts them to local axes.
            m_Util.GetFromPnt(vPt1, 1, _ABar.dblPoints, _Reverse ? 3 : 1);
            m_Util.GetFromPnt(vPt2, 1, _ABar.dblPoints, 2);
            m_Util.GetFromPnt(vPt3, 1, _ABar.dblPoints, _Reverse ? 1 : 3);
            vPt1 = ConvPntFromRexLCS2RobotLCS(vPt1);
            vPt2 = ConvPntFromRexLCS2RobotLCS(vPt2);
            vPt3 = ConvPntFromRexLCS2RobotLCS(vPt3);

            // Without a code, DirY runs from the first picked point to the corner, and DirX is
            // ProdVect of the third-to-corner leg with DirY. With a code, DirY runs from the
            // corner to the third point, and DirX is the negated ProdVect of the corner-to-first
            // leg with DirY. DirZ is then the normalized DirY × DirX.
            if (_Bar.NewShapeCode == "")
            {
                double[] vAvPt = m_Geom.VecDefine(vPt1, vPt2);
                vAvPt = m_Geom.VecUnit(vAvPt);
                double[] vAvPt2 = m_Geom.VecDefine(vPt3, vPt2);
                vAvPt2 = m_Geom.VecUnit(vAvPt2);

                double[] vAvPt3 = m_Geom.ProdVect(vAvPt2, vAvPt);

                _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);
                _Bar.DirX = new RobotPoint(vAvPt3[0], vAvPt3[1], vAvPt3[2]);

                double[] vAvPt1 = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(
                    _Bar.DirY.GetDoubleArray(), _Bar.DirX.GetDoubleArray()));
                _Bar.DirZ = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);
            }
            else
            {
                double[] vAvPt = m_Geom.VecDefine(vPt2, vPt3);
                vAvPt = m_Geom.VecUnit(vAvPt);
                double[] vAvPt2 = m_Geom.VecDefine(vPt2, vPt1);
                vAvPt2 = m_Geom.VecUnit(vAvPt2);

                double[] vAvPt3 = m_Geom.ProdVect(vAvPt2, vAvPt);

                _Bar.DirY = new RobotPoint(vAvPt[0], vAvPt[1], vAvPt[2]);
                _Bar.DirX = new RobotPoint(-vAvPt3[0], -vAvPt3[1], -vAvPt3[2]);

                double[] vAvPt1 = REXGeometry.GetUnitVector(REXGeometry.CrossProduct(
                    _Bar.DirY.GetDoubleArray(), _Bar.DirX.GetDoubleArray()));
                _Bar.DirZ = new RobotPoint(vAvPt1[0], vAvPt1[1], vAvPt1[2]);
            }

            // Exclusive flips, as in SetnBarDirPos. The half-diameter offset along DirZ follows
            // only when a code exists. The insertion point stays at the first converted point even
            // when _Reverse swapped the picked points.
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

            if (_Bar.NewShapeCode != "")
            {
                double[] vOffsetZ = REXGeometry.GetUnitVector(_Bar.DirZ.GetDoubleArray());
                vOffsetZ[0] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[1] *= 0.5 * _ABar.dblDiam;
                vOffsetZ[2] *= 0.5 * _ABar.dblDiam;

                vPnt.X += vOffsetZ[0];
                vPnt.Y += vOffsetZ[1];
                vPnt.Z += vOffsetZ[2];
            }

            _Bar.InsPnt.Add(vPnt);
            return true;
        }

        /// <summary>
        /// Converts a REX LCS point 3d to a Robot LCS point 3d.
        /// </summary>
        /// <param name="_RexPnt"></param>
        /// <returns></returns>
        private double[] ConvPntFromRexLCS2RobotLCS(double[] _RexPnt)
        {
            double[] pnt = new double[3];
            // With m_tran set, the transform decides. Otherwise the element start is removed and
            // the axes reorder: source (1,2,5) with start (0,0,1) gives (4,1,2).
            if (m_tran != null)
            {
                pnt = REXGeometry.TransformSinglePt2Local(_RexPnt, m_tran);
            }
            else
            {
                pnt[0] = FT2M * (_RexPnt[2] - m_ElemStart.Z);
                pnt[1] = FT2M * (_RexPnt[0] - m_ElemStart.X);
                pnt[2] = FT2M * (_RexPnt[1] - m_ElemStart.Y);
            }
            return pnt;
        }

        /// <summary>
        /// Converts a collection of REX LCS points[3] to a Robot LCS collection of points[3].
        /// </summary>
        /// <param name="_RexPnt"></param>
        /// <returns></returns>
        private List<RobotPoint> ConvBarPtsFromRexLcs2RobotLcs(double[] _RexPnt)
        {
            List<RobotPoint> pnts = new List<RobotPoint>();
            // Reads the flat array in triples. Integer division drops trailing values, so seven
            // values give two points and fewer than three give an empty list.
            int iPtsCount = _RexPnt.GetLength(0) / 3;
            RobotPoint rPnt = null;
            if (iPtsCount > 0)
            {
                for (int p = 0; p < iPtsCount; p++)
                {
                    // m_tran is checked per point. Null uses the axis swap scaled by FT2M;
                    // otherwise REXGeometry transforms each triple.
                    if (m_tran == null)
                    {
                        rPnt = new RobotPoint(FT2M * (_RexPnt[p * 3 + 2] - m_ElemStart.Z),
                            FT2M * (_RexPnt[p * 3] - m_ElemStart.X),
                            FT2M * (_RexPnt[p * 3 + 1] - m_ElemStart.Y));
                    }
                    else
                    {
                        double[] pnt = new double[] { _RexPnt[p * 3], _RexPnt[p * 3 + 1], _RexPnt[p * 3 + 2] };
                        pnt = REXGeometry.TransformSinglePt2Local(pnt, m_tran);
                        rPnt = new RobotPoint(pnt[0], pnt[1], pnt[2]);
                    }
                    pnts.Add(rPnt);
                }
            }
            return pnts;
        }

        /// <summary>
        /// Converts a collection of REX LCS points[3] to a Robot LCS collection of points[3].
        /// </summary>
        /// <param name="_RexPnt"></param>
        /// <returns></returns>
        private List<RobotPoint> ConvBarPtsFromRexLcs2RobotLcs(double[] _RexPnt, double[] _Offset)
        {
            List<RobotPoint> pnts = new List<RobotPoint>();
            int iPtsCount = _RexPnt.GetLength(0) / 3;
            RobotPoint rPnt = null;
            if (iPtsCount > 0)
            {
                for (int p = 0; p < iPtsCount; p++)
                {
                    // Always uses the axis swap and ignores m_tran. _Offset is already in local
                    // order and is added after scaling.
                    rPnt = new RobotPoint(FT2M * (_RexPnt[p * 3 + 2] - m_ElemStart.Z)+ _Offset[0],
                        FT2M * (_RexPnt[p * 3] - m_ElemStart.X) + _Offset[1],
                        FT2M * (_RexPnt[p * 3 + 1] - m_ElemStart.Y) + _Offset[2]);
                    pnts.Add(rPnt);
                }
            }
            return pnts;
        }
        #endregion
    }
}
