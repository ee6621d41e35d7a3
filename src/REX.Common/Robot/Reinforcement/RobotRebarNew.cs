/*
 * Converts a reinforcing bar description between an in-memory form (shape code, template
 * dimensions, hooks, bend diameters and polyline points) and the bar objects of an
 * IRCReinforcingBars collection. SetRobot opens the new bar's IROBarEditor data and writes one of
 * three things: template parameters, a single circular boundary segment, or one boundary segment
 * per point. It then places the bar and repeats it at each further insertion point by copying;
 * SetCopy repeats an existing bar instead. GetFromRobot goes the other way, reading code, hooks,
 * template parameters and abstract geometry back into points and hook vectors, and UpdateFromRobot
 * remaps another instance's points into a bar's frame. Lengths cross the editor boundary
 * multiplied or divided by 1000, hook angles by RAD2DEG, and the comparers use a 0.002 tolerance.
 */
using Autodesk.REX.Framework;
using butl;
using REX.Common.Geometry;
using REX.Common.Reinforcement;
using REX.ContentGenerator.Families;
using ROBarShapeDbLib;
using System;
using System.Collections.Generic;

#nullable disable
namespace REX.Common.Robot.Reinforcement
{
    /// <summary>
    /// Extends RobotRebar with a shape code, bar point lists, template dimensions and a local
    /// frame; SetRobot and SetCopy read these members, while GetFromRobot and UpdateFromRobot fill
    /// them from an existing bar.
    /// </summary>
    internal class RobotRebarNew : RobotRebar
    {
        /// <summary>
        /// Degrees per radian: hook angles are kept in degrees here, divided by this on write and
        /// multiplied by it on read.
        /// </summary>
        private const double RAD2DEG = 57.2957795131;
        /// <summary>
        /// An empty code writes no template parameters in SetRobot; the value "RoundStirrup"
        /// selects the circular single-segment path and is sent to Add2 as an empty code.
        /// </summary>
        protected string m_NewShapeCode;
        /// <summary>
        /// One point list per entry; SetRobot reads only entry 0, because its polyline branch runs
        /// for the first insertion point only, and GetFromRobot and UpdateFromRobot write entry 0.
        /// </summary>
        protected List<List<RobotPoint>> m_BarPoints;
        /// <summary>
        /// Template dimensions: GetFromRobot stores each template parameter under its own name, and
        /// the round-stirrup path in SetRobot takes half of A as the circle radius.
        /// </summary>
        public REXRebarShapeDimensions ShapeDims;
        /// <summary>
        /// Local frame whose origin is the bar position and whose X and Y bases are DirectionY and
        /// DirectionZ; UpdateFromRobot uses the source instance's frame to bring points into local
        /// coordinates.
        /// </summary>
        public TransformDbl TranRexLoc;
        /// <summary>
        /// Template X axis from the editor's local coordinate system, converted to global by
        /// GetFromRobot.
        /// </summary>
        public double[] Vector;
        /// <summary>
        /// Per-insertion-point span numbers, used only for TB_BENT and TB_STIRRUP bars and only
        /// where an entry exists for that insertion index; every other case falls back to m_Span.
        /// </summary>
        public List<short> Spans;

        /// <summary>
        /// Every collection and helper object starts empty, so a fresh instance can be read, copied
        /// or filled without null checks.
        /// </summary>
        public RobotRebarNew()
        {
            this.m_NewShapeCode = "";
            this.m_BarPoints = new List<List<RobotPoint>>();
            this.ShapeDims = new REXRebarShapeDimensions();
            this.TranRexLoc = new TransformDbl();
            this.Vector = new double[3];
            this.Spans = new List<short>();
        }

        /// <summary>
        /// Same empty initial state as the default constructor; LongBar is passed through to the
        /// base.
        /// </summary>
        public RobotRebarNew(bool LongBar)
          : base(LongBar)
        {
            this.m_NewShapeCode = "";
            this.m_BarPoints = new List<List<RobotPoint>>();
            this.ShapeDims = new REXRebarShapeDimensions();
            this.TranRexLoc = new TransformDbl();
            this.Vector = new double[3];
            this.Spans = new List<short>();
        }

        /// <summary>
        /// Copies in depth: the outer and inner point lists, the points, the dimensions, the frame,
        /// the vector array and the span list are all new objects rather than shared references.
        /// </summary>
        public RobotRebarNew(RobotRebarNew source)
          : base(source)
        {
            this.m_NewShapeCode = source.NewShapeCode;
            this.m_BarPoints = new List<List<RobotPoint>>();
            foreach (List<RobotPoint> sourcePoints in source.m_BarPoints)
            {
                List<RobotPoint> copiedPoints = new List<RobotPoint>();
                foreach (RobotPoint point in sourcePoints)
                    copiedPoints.Add(new RobotPoint(point));
                this.m_BarPoints.Add(copiedPoints);
            }
            this.ShapeDims = new REXRebarShapeDimensions(source.ShapeDims);
            this.TranRexLoc = new TransformDbl(source.TranRexLoc);
            this.Vector = new double[3];
            // Assumes the source vector has no more than three entries, since CopyTo throws when
            // the source is longer than the destination.
            source.Vector.CopyTo(this.Vector, 0);
            this.Spans = new List<short>();
            foreach (short span in source.Spans)
                this.Spans.Add(span);
        }

        /// <summary>
        /// The setter is internal; GetFromRobot assigns it from the bar's code attribute, and
        /// SetRobot clears the field directly when it falls back to an empty code.
        /// </summary>
        public string NewShapeCode
        {
            get
            {
                return this.m_NewShapeCode;
            }
            internal set
            {
                this.m_NewShapeCode = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, or null for an out-of-range index.
        /// </summary>
        public List<RobotPoint> GetBarPoints(int index)
        {
            return index >= 0 && index < this.m_BarPoints.Count ? this.m_BarPoints[index] : null;
        }

        /// <summary>
        /// An in-range index replaces that list. Any index at or past Count appends at the end
        /// rather than at that position, and a negative index changes nothing. Example: with one
        /// list held, index 5 appends as entry 1. Returns the whole outer list.
        /// </summary>
        public List<List<RobotPoint>> SetBarPoints(
          int index,
          List<RobotPoint> OneBarPoints)
        {
            if (index >= 0 && index < this.m_BarPoints.Count)
                this.m_BarPoints[index] = OneBarPoints;
            else if (index >= 0)
                this.m_BarPoints.Add(OneBarPoints);
            return this.m_BarPoints;
        }

        /// <summary>
        /// Flattens one point list to consecutive x,y,z triples, so two points give a six-element
        /// array; an out-of-range index returns null.
        /// </summary>
        public double[] BarPointsAsArray(int index)
        {
            if (index >= 0 && index < this.m_BarPoints.Count)
            {
                double[] coordinates = new double[3 * this.m_BarPoints[index].Count];
                int pointIndex = 0;
                foreach (RobotPoint barPoint in this.m_BarPoints[index])
                {
                    coordinates[pointIndex * 3] = barPoint.X;
                    coordinates[pointIndex * 3 + 1] = barPoint.Y;
                    coordinates[pointIndex * 3 + 2] = barPoint.Z;
                    ++pointIndex;
                }
                return coordinates;
            }
            return null;
        }

        /// <summary>
        /// Forwards with no progress reporter; that overload in turn forwards as non-parametric.
        /// </summary>
        public RCReinforcingBar SetRobot(
          IRCReinforcingBars _Bars,
          double _RobotDiameter)
        {
            return this.SetRobot(_Bars, _RobotDiameter, (IREXProgress)null);
        }

        /// <summary>
        /// Forwards with isParametric false.
        /// </summary>
        public RCReinforcingBar SetRobot(
          IRCReinforcingBars _Bars,
          double _RobotDiameter,
          IREXProgress _Progress)
        {
            return this.SetRobot(_Bars, _RobotDiameter, _Progress, false);
        }

        /// <summary>
        /// Builds the bar for the first insertion point from scratch, then makes each further
        /// insertion point a displaced copy of that first bar. Returns the last bar handled, or
        /// null in four cases: _Bars is null, InsPnt is empty, every Add2 attempt fails, or neither
        /// the template, circle nor polyline branch applies. m_Len and m_Weight are taken from the
        /// first bar.
        /// </summary>
        public RCReinforcingBar SetRobot(
          IRCReinforcingBars _Bars,
          double _RobotDiameter,
          IREXProgress _Progress,
          bool isParametric)
        {
            if (_Bars != null)
            {
                string shapeCode = "";
                bool isRoundStirrup = false;
                // The round-stirrup marker is not a real code: Add2 receives an empty code and the
                // circle geometry is written by hand below.
                if (this.m_NewShapeCode == "RoundStirrup")
                {
                    shapeCode = "";
                    isRoundStirrup = true;
                }
                else
                    shapeCode = this.m_NewShapeCode;
                // Tracks the position in InsPnt, both for the first-point test and for the Spans
                // lookup.
                int insertIndex = -1;
                RCReinforcingBar firstBar = null;
                RCReinforcingBar bar = null;
                foreach (RobotPoint insertPoint in this.InsPnt)
                {
                    ++insertIndex;
                    if (insertIndex == 0)
                    {
                        // With a zero bend diameter the four-argument Add2 is used. Otherwise up
                        // to three attempts are made with an extra 0.001 argument: as given, then
                        // with sub type 0, then with an empty shape code.
                        if (this.m_BendDiam == 0.0)
                            bar = _Bars.Add2(shapeCode, this.m_BarType, this.m_BarSubType, _RobotDiameter);
                        else
                        {
                            if (bar == null)
                                bar = _Bars.Add2(shapeCode, this.m_BarType, this.m_BarSubType, _RobotDiameter, 0.001);
                            if (bar == null)
                                bar = _Bars.Add2(shapeCode, this.m_BarType, (IRCBarSubType)0, _RobotDiameter, 0.001);
                            if (bar == null)
                            {
                                // Clearing the field as well makes the template branch below skip
                                // parameter writing, since it tests m_NewShapeCode.
                                shapeCode = "";
                                this.m_NewShapeCode = "";
                                bar = _Bars.Add2(shapeCode, this.m_BarType, this.m_BarSubType, _RobotDiameter, 0.001);
                            }
                        }
                        if (bar == null)
                            return null;
                        // The edited data reaches the bar only through SetROBarEditor and
                        // RefreshObject further down; each path out of this block after this point
                        // closes the editor.
                        IROBarEditor editor = (IROBarEditor)bar.GetROBarEditor(false);
                        IRbctData data = editor.GetData();
                        IRbctAttribute attrib = null;
                        short index = 0;
                        if (!isRoundStirrup && this.m_NewShapeCode != "")
                        {
                            // Template path: attribute values are copied in list order into the
                            // template parameter slots, scaled by 1000, stopping when slots run
                            // out. Extra attributes are ignored, and missing ones leave their
                            // slots unchanged.
                            int paramCount = data.GetAttributeNumber("RBCR_ATT_BAR_TEMPLATE_PARAM");
                            foreach (RobotRebarAttr attribute in this.Attributes)
                            {
                                if (index <= paramCount - 1)
                                {
                                    data.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", index).SetDoubleValue("RBCR_PAR_SHAPEPARAM", attribute.Value * 1000.0);
                                    ++index;
                                }
                                else
                                    break;
                            }
                            // Bend radii are written only when the bend diameter is above 0.001.
                            if (this.m_BendDiam > 0.001)
                            {
                                short segmentCount = data.GetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT");
                                for (index = 0; index < segmentCount; ++index)
                                {
                                    attrib = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", index);
                                    // Radius is half the diameter scaled by 1000. The first
                                    // segment takes the start hook's bend diameter when that hook
                                    // has an angle, the last segment takes the end hook's, and all
                                    // others take the bar's. Example: m_BendDiam 0.04 writes 20.
                                    if (index == 0 && this.StartHook.Angle != 0.0)
                                        attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.StartHook.BendDiam * 1000.0);
                                    else if (index == segmentCount - 1 && this.EndHook.Angle != 0.0)
                                        attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.EndHook.BendDiam * 1000.0);
                                    else
                                        attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.m_BendDiam * 1000.0);
                                }
                            }
                        }
                        else if (isRoundStirrup && this.ShapeDims.A > 0.001)
                        {
                            // Circle path: bar type 2, entity type 1, an identity local system and
                            // exactly one boundary segment of type 2, which GetFromRobot reads
                            // back as a circle.
                            attrib = data.GetAttribute("RBCR_ATT_BAR_GEN");
                            attrib.SetLongValue("RBCR_PAR_BAR_TYPE", 2);
                            attrib.SetLongValue("RBCR_PAR_BAR_ETYP", 1);
                            attrib = data.GetAttribute("RBCR_ATT_LCS", (short)0);
                            double[,] identity = new double[4, 4]
                            {
                {
                  1.0,
                  0.0,
                  0.0,
                  0.0
                },
                {
                  0.0,
                  1.0,
                  0.0,
                  0.0
                },
                {
                  0.0,
                  0.0,
                  1.0,
                  0.0
                },
                {
                  0.0,
                  0.0,
                  0.0,
                  1.0
                }
                            };
                            attrib.SetMatrix3dValue("RBCR_PAR_MATRIX", identity);
                            data.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", (short)1);
                            attrib = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)0);
                            attrib.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE", 2);
                            // ShapeDims.A acts as the circle diameter. The centre sits one radius
                            // below the origin, so the first point lands at the origin: A of 0.4
                            // gives radius 0.2, centre (0,-0.2,0) and first point (0,0,0) before
                            // scaling.
                            double radius = 0.5 * this.ShapeDims.A;
                            _ = this.ShapeDims.B;
                            RobotPoint centre = new RobotPoint(0.0, -radius, 0.0);
                            RobotPoint[] arcPoints = new RobotPoint[5];
                            arcPoints[0] = new RobotPoint(centre);
                            arcPoints[0].Y += radius;
                            arcPoints[0].X *= 1000.0;
                            arcPoints[0].Y *= 1000.0;
                            arcPoints[0].Z *= 1000.0;
                            attrib.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", arcPoints[0].GetDoubleArray());
                            // The second and third defining points lie on the same circle at two
                            // fixed angles in radians, and each is scaled by 1000 after placement.
                            double angle = 5.759586531581288;
                            arcPoints[1] = new RobotPoint(centre.X + radius * Math.Cos(angle), centre.Y + radius * Math.Sin(angle), centre.Z);
                            arcPoints[1].X *= 1000.0;
                            arcPoints[1].Y *= 1000.0;
                            arcPoints[1].Z *= 1000.0;
                            attrib.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT", arcPoints[1].GetDoubleArray());
                            angle = 3.6651914291880923;
                            arcPoints[2] = new RobotPoint(centre.X + radius * Math.Cos(angle), centre.Y + radius * Math.Sin(angle), centre.Z);
                            arcPoints[2].X *= 1000.0;
                            arcPoints[2].Y *= 1000.0;
                            arcPoints[2].Z *= 1000.0;
                            attrib.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT", arcPoints[2].GetDoubleArray());
                            // The single segment carries the start hook's bend radius when that
                            // hook has an angle, otherwise the bar's.
                            if (this.StartHook.Angle != 0.0)
                                attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.StartHook.BendDiam * 1000.0);
                            else
                                attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.m_BendDiam * 1000.0);
                            attrib.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0.0);
                            attrib.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0);
                            attrib.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0);
                            attrib = data.GetAttribute("RBCR_ATT_BAR_DEFPARAM", (short)-1);
                        }
                        else if (this.m_BarPoints[insertIndex].Count > 1)
                        {
                            // Polyline path: one boundary segment per bar point, each holding its
                            // point as the segment's first point.
                            data.SetAttributeNumber("RBCR_ATT_BOUNDARYSEGMENT", Convert.ToInt16(this.m_BarPoints[insertIndex].Count));
                            // Local frame for the boundary points, with origin at the first bar
                            // point and axes DirectionY, DirectionZ, DirectionX, so the first
                            // point maps to the local origin.
                            TransformDbl transform = new TransformDbl();
                            transform.Origin = this.m_BarPoints[insertIndex][0].GetDoubleArray();
                            transform.BasisX = this.m_DirectionY.GetDoubleArray();
                            transform.BasisY = this.m_DirectionZ.GetDoubleArray();
                            transform.BasisZ = this.m_DirectionX.GetDoubleArray();
                            index = 0;
                            for (; index < this.m_BarPoints[insertIndex].Count; ++index)
                            {
                                attrib = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", index);
                                double[] localPoint = REXGeometry.TransformSinglePt2Local(this.m_BarPoints[insertIndex][index].GetDoubleArray(), transform);
                                localPoint[0] *= 1000.0;
                                localPoint[1] *= 1000.0;
                                localPoint[2] *= 1000.0;
                                attrib.SetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT", localPoint);
                                // Same radius rule as the template path: hook bend diameters at
                                // the two ends, the bar bend diameter elsewhere; cover is zeroed
                                // and switched off on every segment.
                                if (index == 0 && this.StartHook.Angle != 0.0)
                                    attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.StartHook.BendDiam * 1000.0);
                                else if (index == this.m_BarPoints[insertIndex].Count - 1 && this.EndHook.Angle != 0.0)
                                    attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.EndHook.BendDiam * 1000.0);
                                else
                                    attrib.SetDoubleValue("RBCR_PAR_BEND_RADIUS", 0.5 * this.m_BendDiam * 1000.0);
                                attrib.SetDoubleValue("RBCR_PAR_BOUNDARYSEGMENT_COVER", 0.0);
                                attrib.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_COVER", 0);
                                attrib.SetLongValue("RBCR_PAR_BOUNDARYSEGMENT_HAVE_NODECOVER", 0);
                            }
                        }
                        else
                        {
                            // With one point or none there is no geometry to write, so the editor
                            // is closed and no bar is returned.
                            editor.Close();
                            return null;
                        }
                        IRbctAttribute defParam = data.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
                        // Hook angles go from degrees to radians and hook lengths are scaled by
                        // 1000. Example: a 90-degree hook writes about 1.5708.
                        defParam.SetDoubleValue("RBCR_PAR_BAR_HOOKA1", this.StartHook.Angle / RAD2DEG);
                        defParam.SetDoubleValue("RBCR_PAR_BAR_HOOKL1", this.StartHook.Length * 1000.0);
                        defParam.SetDoubleValue("RBCR_PAR_BAR_HOOKA2", this.EndHook.Angle / RAD2DEG);
                        defParam.SetDoubleValue("RBCR_PAR_BAR_HOOKL2", this.EndHook.Length * 1000.0);
                        // The edited data is applied to the bar and refreshed before the editor is
                        // closed; the local references are dropped first.
                        bar.SetROBarEditor(editor);
                        editor.RefreshObject();
                        attrib = null;
                        data = null;
                        editor.Close();
                        editor = null;
                        // The bar is oriented by DirectionX and DirectionY, then moved to the
                        // insertion point.
                        bar.SetDirections(this.m_DirectionX.X, this.m_DirectionX.Y, this.m_DirectionX.Z, this.m_DirectionY.X, this.m_DirectionY.Y, this.m_DirectionY.Z);
                        bar.Position.X = insertPoint.X;
                        bar.Position.Y = insertPoint.Y;
                        bar.Position.Z = insertPoint.Z;
                        // Bent and stirrup bars take a per-insertion span when Spans has an entry
                        // for this index; all others use m_Span.
                        if ((this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_BENT || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_STIRRUP) && this.Spans.Count > insertIndex)
                            bar.Span = this.Spans[insertIndex];
                        else
                            bar.Span = (short)this.m_Span;
                        bar.SteelType = this.m_SteelType;
                        ((RobotOM.IRConcrReinforcingBar)bar).IsParametric = isParametric;
                        // Length and weight are read back from the finished first bar, so they
                        // describe one bar rather than the whole set.
                        this.m_Len = bar.Shape.Length;
                        this.m_Weight = bar.Weight;
                        firstBar = bar;
                    }
                    else
                    {
                        // Each further insertion point is reached by copying the first bar by its
                        // offset from the first bar's position. The copy is then taken as the item
                        // at index Count, the newest in the collection.
                        double dx = insertPoint.X - firstBar.Position.X;
                        double dy = insertPoint.Y - firstBar.Position.Y;
                        double dz = insertPoint.Z - firstBar.Position.Z;
                        (firstBar as RobotOM.IRConcrReinforcingBar).CreateCopy(dx, dy, dz, 1);
                        bar = _Bars[_Bars.Count];
                        if ((this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_BENT || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_STIRRUP) && this.Spans.Count > insertIndex)
                            bar.Span = this.Spans[insertIndex];
                        else
                            bar.Span = (short)this.m_Span;
                    }
                    // One progress step per insertion point, whether the bar was built or copied.
                    if (_Progress != null)
                        _Progress.Step();
                }
                return bar;
            }
            return null;
        }

        /// <summary>
        /// Places a copy of an existing Source bar at every insertion point, the first included,
        /// and then orients and configures each copy; Source's position is not touched. Returns the
        /// last copy, or null when InsPnt is empty. m_Len and m_Weight come from the first copy.
        /// </summary>
        public RCReinforcingBar SetCopy(
          RCReinforcingBar Source,
          IRCReinforcingBars _Bars,
          double _RobotDiameter,
          IREXProgress _Progress,
          bool isParametric)
        {
            int insertIndex = -1;
            bool useDirectionZ = false;
            RCReinforcingBar bar = null;
            foreach (RobotPoint insertPoint in this.InsPnt)
            {
                ++insertIndex;
                double dx = insertPoint.X - Source.Position.X;
                double dy = insertPoint.Y - Source.Position.Y;
                double dz = insertPoint.Z - Source.Position.Z;
                (Source as RobotOM.IRConcrReinforcingBar).CreateCopy(dx, dy, dz, 1);
                bar = _Bars[_Bars.Count];
                // The flag depends only on m_BarType, so it has the same value on every iteration
                // and, once set, is never cleared.
                if (this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_DOWEL || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_INTERSTORY || (this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_TOP || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_WELDED) || (this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_BENT || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_FOUNDATION_TIEBACK || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_STIRRUP))
                    useDirectionZ = true;
                // The listed bar types use DirectionZ as the second orientation vector and all
                // others use DirectionY, whereas SetRobot always passes DirectionY.
                if (useDirectionZ)
                    bar.SetDirections(this.m_DirectionX.X, this.m_DirectionX.Y, this.m_DirectionX.Z, this.m_DirectionZ.X, this.m_DirectionZ.Y, this.m_DirectionZ.Z);
                else
                    bar.SetDirections(this.m_DirectionX.X, this.m_DirectionX.Y, this.m_DirectionX.Z, this.m_DirectionY.X, this.m_DirectionY.Y, this.m_DirectionY.Z);
                bar.Position.X = insertPoint.X;
                bar.Position.Y = insertPoint.Y;
                bar.Position.Z = insertPoint.Z;
                if ((this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_BENT || this.m_BarType == IRCBarType.I_RC_BAR_TYPE_TB_STIRRUP) && this.Spans.Count > insertIndex)
                    bar.Span = this.Spans[insertIndex];
                else
                    bar.Span = (short)this.m_Span;
                bar.SteelType = this.m_SteelType;
                ((RobotOM.IRConcrReinforcingBar)bar).IsParametric = isParametric;
                if (insertIndex == 0)
                {
                    this.m_Len = bar.Shape.Length;
                    this.m_Weight = bar.Weight;
                }
            }
            return bar;
        }

        /// <summary>
        /// Casts the interface arguments to their concrete types and forwards.
        /// </summary>
        public bool GetFromRobot(IRCReinforcement reinf, RobotOM.IRConcrReinforcingBar bar)
        {
            return this.GetFromRobot((RCReinforcement)reinf, (RCReinforcingBar)bar);
        }

        /// <summary>
        /// Reads a bar back into this instance: shape code, hook angles and lengths, template
        /// dimensions, bar points in global coordinates and hook direction vectors. Returns false
        /// when bar is null or its editor or data cannot be obtained, and true otherwise. The read
        /// points replace entry 0 of the point lists.
        /// </summary>
        public bool GetFromRobot(RCReinforcement reinf, RCReinforcingBar bar)
        {
            if (bar != null)
            {
                // The single-argument overload runs first; m_DirectionY and m_DirectionZ, read
                // afterwards, build the local frame.
                this.GetFromRobot(bar);
                double[] position = new double[3]
                {
          bar.Position.X,
          bar.Position.Y,
          bar.Position.Z
                };
                IROBarEditor editor = (IROBarEditor)bar.GetROBarEditor(true);
                if (editor == null)
                    return false;
                IRbctData data = editor.GetData();
                if (data == null)
                    return false;
                this.NewShapeCode = data.GetAttribute("RBCR_ATT_BAR_CODE").GetStringValue("RBCR_PAR_CODE");
                IRbctAttribute defParam = data.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
                // The inverse of SetRobot: angles go from radians back to degrees and lengths are
                // divided by 1000.
                this.StartHook.Angle = defParam.GetDoubleValue("RBCR_PAR_BAR_HOOKA1") * RAD2DEG;
                this.StartHook.Length = defParam.GetDoubleValue("RBCR_PAR_BAR_HOOKL1") / 1000.0;
                this.EndHook.Angle = defParam.GetDoubleValue("RBCR_PAR_BAR_HOOKA2") * RAD2DEG;
                this.EndHook.Length = defParam.GetDoubleValue("RBCR_PAR_BAR_HOOKL2") / 1000.0;
                // Reset so that the first nonzero segment bend radius read below becomes the bar's
                // bend diameter.
                this.m_BendDiam = 0.0;
                // Frame built from the bar position, DirectionY and DirectionZ, with their cross
                // product as the third axis. It is stored as TranRexLoc and brings every local
                // point and vector below to global.
                TransformDbl transform = new TransformDbl();
                transform.Origin = new double[3];
                position.CopyTo(transform.Origin, 0);
                transform.BasisX = this.m_DirectionY.GetDoubleArray();
                transform.BasisY = this.m_DirectionZ.GetDoubleArray();
                transform.BasisZ = REXGeometry.CrossProduct(this.m_DirectionY.GetDoubleArray(), this.m_DirectionZ.GetDoubleArray());
                this.TranRexLoc = transform;
                IRbctAttribute templateLcs = data.GetAttribute("RBCR_ATT_BAR_TEMPLATE_LCS");
                // The editor returns a generic array, so each element is converted separately
                // before the vector is turned to global.
                System.Array xVector = templateLcs.GetPoint3dValue("RBCR_PAR_X_VECTOR") as System.Array;
                this.Vector = new double[3]
                {
          Convert.ToDouble(xVector.GetValue(0)),
          Convert.ToDouble(xVector.GetValue(1)),
          Convert.ToDouble(xVector.GetValue(2))
                };
                this.Vector = REXGeometry.TransformVector2Global(this.Vector, transform);
                // Each template parameter is stored in ShapeDims under its own name, divided by
                // 1000.
                int paramCount = data.GetAttributeNumber("RBCR_ATT_BAR_TEMPLATE_PARAM");
                for (short paramIndex = 0; paramIndex < paramCount; ++paramIndex)
                {
                    IRbctAttribute param = data.GetAttribute("RBCR_ATT_BAR_TEMPLATE_PARAM", paramIndex);
                    string name = param.GetStringValue("RBCR_PAR_NAME");
                    double value = param.GetDoubleValue("RBCR_PAR_SHAPEPARAM") / 1000.0;
                    this.ShapeDims.SetValue(name, value);
                }
                // The final geometry lives in nested data under the abstract geometry attribute,
                // with one shape entry per segment.
                IRbctAttribute geometryAttr = data.GetAttribute("RBCR_ATT_ABSTRACT_GEOMETRY");
                IRbctData geometryData = geometryAttr.GetDataPointerValue("RBCR_PAR_OBJECTDATA");
                int shapeCount = geometryData.GetAttributeNumber("RBCR_ATT_AG_SHAPE");
                int firstSegmentType = geometryData.GetAttribute("RBCR_ATT_AG_SHAPE", (short)0).GetLongValue("RBCR_PAR_BOUNDARYSEGMENT_TYPE");
                List<RobotPoint> points = new List<RobotPoint>();
                double[] secondPoint = new double[3];
                double[] beforeLastPoint = new double[3];
                double[] lastPoint = new double[3];
                double[] firstPoint = new double[3];
                bool isCircle = false;
                // A single shape whose first segment has type 2 is read as a circle, matching what
                // SetRobot writes for a round stirrup.
                if (firstSegmentType == 2 && shapeCount == 1)
                    isCircle = true;
                if (isCircle)
                {
                    List<RobotPoint> arcPoints = new List<RobotPoint>();
                    // The bend radius comes from the bar's boundary segment, while the three
                    // circle points come from the abstract shape.
                    IRbctAttribute segment = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", (short)0);
                    IRbctAttribute shape = geometryData.GetAttribute("RBCR_ATT_AG_SHAPE", (short)0);
                    double[] arcStart = (double[])shape.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT");
                    arcStart[0] /= 1000.0;
                    arcStart[1] /= 1000.0;
                    arcStart[2] /= 1000.0;
                    arcPoints.Add(new RobotPoint(arcStart[0], arcStart[1], arcStart[2]));
                    if (this.m_BendDiam == 0.0)
                        this.m_BendDiam = segment.GetDoubleValue("RBCR_PAR_BEND_RADIUS") * 2.0 / 1000.0;
                    double[] arcSecond = (double[])shape.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CURVESECONDPOINT");
                    arcSecond[0] /= 1000.0;
                    arcSecond[1] /= 1000.0;
                    arcSecond[2] /= 1000.0;
                    arcPoints.Add(new RobotPoint(arcSecond[0], arcSecond[1], arcSecond[2]));
                    double[] arcThird = (double[])shape.GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_CIRCLETHIRDPOINT");
                    arcThird[0] /= 1000.0;
                    arcThird[1] /= 1000.0;
                    arcThird[2] /= 1000.0;
                    arcPoints.Add(new RobotPoint(arcThird[0], arcThird[1], arcThird[2]));
                    RobotPoint Center;
                    // Without a centre (fewer than three points or a near-zero triangle), no
                    // points are produced and the end points stay at zero.
                    if (this.CircleCentre(arcPoints, out Center))
                    {
                        double[] centrePoint = Center.GetDoubleArray();
                        double radius = REXGeometry.GetDistance(arcSecond, centrePoint);
                        // Both end points sit at the bottom of the circle and both neighbouring
                        // points at the centre, so both end directions used for the hook vectors
                        // point straight down along local Y.
                        secondPoint = centrePoint;
                        firstPoint = centrePoint;
                        double[] bottomPoint = new double[3]
                        {
              centrePoint[0],
              centrePoint[1] - radius,
              centrePoint[2]
                        };
                        firstPoint = bottomPoint;
                        beforeLastPoint = centrePoint;
                        lastPoint = bottomPoint;
                        // RADIUS and LAPSPLICE are appended to Attributes each time this runs; the
                        // lap value is stored as read, without scaling.
                        RobotRebarAttr radiusAttr = new RobotRebarAttr();
                        radiusAttr.Name = "RADIUS";
                        radiusAttr.Value = radius;
                        radiusAttr.Unit = "m";
                        this.Attributes.Add(radiusAttr);
                        RobotRebarAttr lapAttr = new RobotRebarAttr();
                        lapAttr.Name = "LAPSPLICE";
                        IRbctAttribute lapParam = data.GetAttribute("RBCR_ATT_BAR_DEFPARAM");
                        lapAttr.Value = lapParam.GetDoubleValue("RBCR_PAR_BAR_LAP");
                        lapAttr.Unit = "m";
                        this.Attributes.Add(lapAttr);
                        // Sampling starts halfLap short of π/2 and sweeps clockwise through 2π
                        // plus twice halfLap in 36 equal steps. Example: halfLap 0 starts at π/2
                        // with steps of 2π/36, that is 10 degrees.
                        double halfLap = 0.5 * lapAttr.Value * this.Diameter;
                        double startAngle = 1.5707963267948966 - halfLap;
                        double angleStep = (6.283185307179586 + 2.0 * halfLap) / 36.0;
                        double _Angle = startAngle;
                        for (int index = 0; index < 36; ++index)
                        {
                            // arcSecond is reused as scratch space; each local point is
                            // transformed to global before it is added.
                            arcSecond[0] = Center.X + radius * Math.Cos(_Angle);
                            arcSecond[1] = Center.Y + radius * Math.Sin(_Angle);
                            arcSecond[2] = Center.Z;
                            arcSecond = REXGeometry.TransformSinglePt2Global(arcSecond, transform);
                            points.Add(new RobotPoint(arcSecond[0], arcSecond[1], arcSecond[2]));
                            _Angle -= angleStep;
                        }
                    }
                }
                else
                {
                    // shapeCount shapes give shapeCount+1 points: each shape's first point, then
                    // the last shape's last point. Example: 3 shapes give 4 points.
                    for (short index = 0; index < shapeCount + 1; ++index)
                    {
                        object pointValue = null;
                        if (index == shapeCount)
                            pointValue = geometryData.GetAttribute("RBCR_ATT_AG_SHAPE", (short)(index - 1)).GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_LASTPOINT");
                        else
                            pointValue = geometryData.GetAttribute("RBCR_ATT_AG_SHAPE", index).GetPoint3dValue("RBCR_PAR_BOUNDARYSEGMENT_FIRSTPOINT");
                        double[] localPoint = (double[])pointValue;
                        localPoint[0] /= 1000.0;
                        localPoint[1] /= 1000.0;
                        localPoint[2] /= 1000.0;
                        // The first, second, before-last and last local points are kept for the
                        // hook vectors.
                        if (index == 0)
                            firstPoint = localPoint;
                        if (index == 1)
                            secondPoint = localPoint;
                        if (index == shapeCount - 1)
                            beforeLastPoint = localPoint;
                        if (index == shapeCount)
                            lastPoint = localPoint;
                        double[] globalPoint = REXGeometry.TransformSinglePt2Global(localPoint, transform);
                        points.Add(new RobotPoint(globalPoint[0], globalPoint[1], globalPoint[2]));
                        // Once the second point exists, a start hook longer than 0.001 moves the
                        // first point outward along the end segment so that segment grows by half
                        // the bar diameter. Example: length 0.1 and diameter 0.02 give 0.11.
                        if (this.StartHook.Length > 0.001 && index == 1)
                        {
                            double[] hookEnd = points[0].GetDoubleArray();
                            double[] hookStart = points[1].GetDoubleArray();
                            double[] direction = REXGeometry.Subtract(hookEnd, hookStart);
                            double[] unitVector = REXGeometry.GetUnitVector(direction);
                            double length = REXGeometry.GetDistance(hookEnd, hookStart);
                            double extendedLength = length + 0.5 * bar.Diameter;
                            double[] offset = new double[3]
              {
                unitVector[0] * extendedLength,
                unitVector[1] * extendedLength,
                unitVector[2] * extendedLength
                            };
                            double[] newEnd = REXGeometry.Add(hookStart, offset);
                            points[0] = new RobotPoint(newEnd[0], newEnd[1], newEnd[2]);
                        }
                        // The end hook gets the same half-diameter extension on its last segment.
                        if (this.EndHook.Length > 0.001 && index == shapeCount)
                        {
                            double[] hookEnd = points[index].GetDoubleArray();
                            double[] hookStart = points[index - 1].GetDoubleArray();
                            double[] direction = REXGeometry.Subtract(hookEnd, hookStart);
                            double[] unitVector = REXGeometry.GetUnitVector(direction);
                            double length = REXGeometry.GetDistance(hookEnd, hookStart);
                            double extendedLength = length + 0.5 * bar.Diameter;
                            double[] offset = new double[3]
              {
                unitVector[0] * extendedLength,
                unitVector[1] * extendedLength,
                unitVector[2] * extendedLength
                            };
                            double[] newEnd = REXGeometry.Add(hookStart, offset);
                            points[index] = new RobotPoint(newEnd[0], newEnd[1], newEnd[2]);
                        }
                        // Reads boundary segments at the current index only until one gives a
                        // nonzero bend radius; later segments are skipped.
                        if (this.m_BendDiam == 0.0)
                        {
                            IRbctAttribute segment = data.GetAttribute("RBCR_ATT_BOUNDARYSEGMENT", index);
                            this.m_BendDiam = segment.GetDoubleValue("RBCR_PAR_BEND_RADIUS") * 2.0 / 1000.0;
                        }
                    }
                }
                // Replaces the first point list, or appends it when there is none yet.
                this.SetBarPoints(0, points);
                // End directions in local coordinates, each pointing from the inner neighbour out
                // to the end point.
                double[] startDir = REXGeometry.Subtract(firstPoint, secondPoint);
                double[] endDir = REXGeometry.Subtract(lastPoint, beforeLastPoint);
                double[] startNormal = new double[3]
                {
          startDir[0],
          startDir[1],
          startDir[2]
                };
                double[] endNormal = new double[3]
                {
          endDir[0],
          endDir[1],
          endDir[2]
                };
                // Turns each end direction a quarter turn in local XY, keeping Z. A start angle
                // not below -0.001 turns counter-clockwise and a more negative one clockwise; the
                // end hook uses the opposite turn. Example: start direction (1,0,0) with angle 90
                // gives (0,1,0).
                if ((double)this.StartHook.Angle > -0.001)
                {
                    startNormal[0] = -startDir[1];
                    startNormal[1] = startDir[0];
                }
                else
                {
                    startNormal[0] = startDir[1];
                    startNormal[1] = -startDir[0];
                }
                double[] globalStart = REXGeometry.TransformVector2Global(startNormal, transform);
                this.StartHook.Vector = new RobotPoint(globalStart[0], globalStart[1], globalStart[2]);
                if ((double)this.EndHook.Angle > -0.001)
                {
                    endNormal[0] = endDir[1];
                    endNormal[1] = -endDir[0];
                }
                else
                {
                    endNormal[0] = -endDir[1];
                    endNormal[1] = endDir[0];
                }
                double[] globalEnd = REXGeometry.TransformVector2Global(endNormal, transform);
                this.EndHook.Vector = new RobotPoint(globalEnd[0], globalEnd[1], globalEnd[2]);
                templateLcs = null;
                data = null;
                geometryData = null;
                editor.Close();
                editor = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds this instance from bar, copies source's attributes, and maps source's first
        /// point list into bar's frame. Points go to source-local through source.TranRexLoc, then
        /// back to global through a new frame built from bar's position and directions. Both
        /// instances need a point list at entry 0; this instance's list is cleared and refilled in
        /// place. Returns false only for a null bar.
        /// </summary>
        public bool UpdateFromRobot(RCReinforcingBar bar, RobotRebarNew source)
        {
            if (bar != null)
            {
                this.GetFromRobot(bar);
                // Copies are appended after whatever attributes this instance already holds.
                foreach (RobotRebarAttr attribute in source.Attributes)
                    this.Attributes.Add(new RobotRebarAttr(attribute));
                this.TranRexLoc = new TransformDbl();
                this.TranRexLoc.Origin = new double[3]
                {
          bar.Position.X,
          bar.Position.Y,
          bar.Position.Z
                };
                this.TranRexLoc.BasisX = this.m_DirectionY.GetDoubleArray();
                this.TranRexLoc.BasisY = this.m_DirectionZ.GetDoubleArray();
                this.TranRexLoc.BasisZ = REXGeometry.CrossProduct(this.m_DirectionY.GetDoubleArray(), this.m_DirectionZ.GetDoubleArray());
                List<RobotPoint> points = this.GetBarPoints(0);
                List<RobotPoint> sourcePoints = source.GetBarPoints(0);
                // Points are flattened to x,y,z triples so the whole outline is transformed in one
                // call each way.
                double[] coordinates = new double[3 * sourcePoints.Count];
                for (int index = 0; index < sourcePoints.Count; ++index)
                {
                    double[] point = sourcePoints[index].GetDoubleArray();
                    coordinates[index * 3] = point[0];
                    coordinates[index * 3 + 1] = point[1];
                    coordinates[index * 3 + 2] = point[2];
                }
                double[] localCoordinates = REXGeometry.TransformManyPt2Local(coordinates, source.TranRexLoc);
                double[] globalCoordinates = REXGeometry.TransformManyPt2Global(localCoordinates, this.TranRexLoc);
                points.Clear();
                for (int index = 0; index < sourcePoints.Count; ++index)
                {
                    double[] xyz = REXGeometry.GetXYZ(globalCoordinates, index);
                    points.Add(new RobotPoint(xyz));
                }
                this.SetBarPoints(0, points);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Changes only an eight-point list with shape code "33". Points 0, 1, 2, 5, 6 and 7 move
        /// three bar diameters along the direction from point 4 to point 5, and points 3 and 4 move
        /// the same distance the other way. Example: diameter 0.012 gives a 0.036 shift. The list
        /// is modified in place and also returned.
        /// </summary>
        public List<RobotPoint> CorrectPoints(List<RobotPoint> points)
        {
            double[] direction = new double[3];
            double offset = 0.0;
            if (points.Count == 8 && this.m_NewShapeCode == "33")
            {
                double factor = 3.0;
                direction = REXGeometry.Subtract(points[5].GetDoubleArray(), points[4].GetDoubleArray());
                offset = factor * this.m_Diameter;
                double[] shift = REXGeometry.Multiply(REXGeometry.GetUnitVector(direction), offset);
                points[0] = new RobotPoint(REXGeometry.Add(points[0].GetDoubleArray(), shift));
                points[1] = new RobotPoint(REXGeometry.Add(points[1].GetDoubleArray(), shift));
                points[2] = new RobotPoint(REXGeometry.Add(points[2].GetDoubleArray(), shift));
                points[5] = new RobotPoint(REXGeometry.Add(points[5].GetDoubleArray(), shift));
                points[6] = new RobotPoint(REXGeometry.Add(points[6].GetDoubleArray(), shift));
                points[7] = new RobotPoint(REXGeometry.Add(points[7].GetDoubleArray(), shift));
                double[] backShift = REXGeometry.Multiply(shift, -1.0);
                points[3] = new RobotPoint(REXGeometry.Add(points[3].GetDoubleArray(), backShift));
                points[4] = new RobotPoint(REXGeometry.Add(points[4].GetDoubleArray(), backShift));
            }
            return points;
        }

        /// <summary>
        /// Packs the outline as x,y,z triples, runs the stirrup calculator with the outline, normal
        /// and diameter, and returns one result point per outline point.
        /// </summary>
        private List<RobotPoint> GetPoints(
          double Diam,
          List<RobotPoint> Outline,
          double[] Normal)
        {
            double[] outlinePoints = new double[Outline.Count * 3];
            for (int index = 0; index < Outline.Count; ++index)
                Outline[index].GetDoubleArray().CopyTo(outlinePoints, index * 3);
            AREXRnfStirrup calculator = new AREXRnfStirrup();
            RnfStirrup stirrup = calculator.GetStirrup();
            stirrup.dblOutline = outlinePoints;
            stirrup.intNumOutlnPts = Outline.Count;
            stirrup.dblNormal = Normal;
            stirrup.dblDiam = Diam;
            calculator.SetStirrup(stirrup);
            calculator.Calculate();
            // Reads exactly as many points as the outline has, so the calculator's dblPoints must
            // hold at least that many triples.
            double[] resultPoints = new double[Outline.Count * 3];
            calculator.GetStirrup().dblPoints.CopyTo(resultPoints, 0);
            List<RobotPoint> points = new List<RobotPoint>();
            for (int index = 0; index < Outline.Count; ++index)
                points.Add(new RobotPoint(REXGeometry.GetXYZ(resultPoints, index)));
            return points;
        }

        /// <summary>
        /// Rotates _End about _Start in the XY plane by _Angle radians, keeps its Z, and returns
        /// the rotated end minus the start through RobotPoint's subtraction. Example: start (0,0),
        /// end (1,0) and angle π/2 give about (0,1).
        /// </summary>
        private RobotPoint RotateVector(
          RobotPoint _Start,
          RobotPoint _End,
          double _Angle)
        {
            _End = new RobotPoint((_End.X - _Start.X) * Math.Cos(_Angle) - (_End.Y - _Start.Y) * Math.Sin(_Angle) + _Start.X, (_End.X - _Start.X) * Math.Sin(_Angle) + (_End.Y - _Start.Y) * Math.Cos(_Angle) + _Start.Y, _End.Z);
            return new RobotPoint(_End - _Start);
        }

        /// <summary>
        /// Circumcentre of the first three points in XY by the determinant formula, with Z taken
        /// from the first point. Returns false for fewer than three points or a signed area of at
        /// most 0.001 in size, where the triple is too close to a straight line. Example: (1,0),
        /// (0,1), (-1,0) have area 1 and centre (0,0).
        /// </summary>
        private bool CircleCentre(List<RobotPoint> Points, out RobotPoint Center)
        {
            Center = new RobotPoint();
            if (Points.Count < 3)
                return false;
            double area = this.SignedArea(Points);
            if (Math.Abs(area) <= 0.001)
                return false;
            RobotPoint point1 = Points[0];
            RobotPoint point2 = Points[1];
            RobotPoint point3 = Points[2];
            double dy12 = point1.Y - point2.Y;
            double dy23 = point2.Y - point3.Y;
            double dy31 = point3.Y - point1.Y;
            double dx12 = point1.X - point2.X;
            double dx23 = point2.X - point3.X;
            double dx31 = point3.X - point1.X;
            // Four times the signed area is the usual circumcentre denominator; each dy and dx
            // triple product equals the negated sum of the squared y or x terms, so subtracting it
            // adds those terms.
            double denominator = area * 4.0;
            Center.X = (point1.X * point1.X * dy23 + point2.X * point2.X * dy31 + point3.X * point3.X * dy12 - dy31 * dy23 * dy12) / denominator;
            Center.Y = -(point1.Y * point1.Y * dx23 + point2.Y * point2.Y * dx31 + point3.Y * point3.Y * dx12 - dx31 * dx23 * dx12) / denominator;
            Center.Z = point1.Z;
            return true;
        }

        /// <summary>
        /// Half the cross-product determinant of the first three points in XY: positive for
        /// counter-clockwise order, negative for clockwise, and 0 for fewer than three points.
        /// Example: (0,0), (1,0), (0,1) give 0.5.
        /// </summary>
        private double SignedArea(List<RobotPoint> Points)
        {
            if (Points.Count < 3)
                return 0.0;
            RobotPoint point1 = Points[0];
            RobotPoint point2 = Points[1];
            RobotPoint point3 = Points[2];
            return (point1.X * (point2.Y - point3.Y) + point2.X * (point3.Y - point1.Y) + point3.X * (point1.Y - point2.Y)) / 2.0;
        }

        /// <summary>
        /// Needs both non-null, equal base parts, shape codes and directions, and the same count of
        /// first-list points. For the listed bar types, any pair of insertion points within 0.002
        /// in X while DirectionX lies within 0.002 of the X axis gives false. Segment lengths must
        /// then match within 0.002. The result is true only when the first insertion points differ
        /// by more than 0.002 along exactly one axis: (0,0,0) against (0.5,0,0) is true, identical
        /// points are false.
        /// </summary>
        public static bool operator ==(RobotRebarNew _bar1, RobotRebarNew _bar2)
        {
            if ((object)_bar1 != null && (object)_bar2 != null && (RobotRebar)_bar1 == (RobotRebar)_bar2 && _bar1.NewShapeCode == _bar2.NewShapeCode && (_bar1.DirX == _bar2.DirX && _bar1.DirY == _bar2.DirY) && (_bar1.DirZ == _bar2.DirZ && _bar1.GetBarPoints(0).Count == _bar2.GetBarPoints(0).Count))
            {
                double tolerance = 0.002;
                if (_bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_BENT || _bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_DOWEL || (_bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_INTERSTORY || _bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_TOP) || (_bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_WELDED || _bar1.BarType == IRCBarType.I_RC_BAR_TYPE_FOUNDATION_TIEBACK || _bar1.BarType == IRCBarType.I_RC_BAR_TYPE_TB_STIRRUP))
                {
                    foreach (RobotPoint point1 in _bar1.InsPnt)
                    {
                        foreach (RobotPoint point2 in _bar2.InsPnt)
                        {
                            if (Math.Abs(point1.X - point2.X) < tolerance && Math.Abs(Math.Abs(_bar1.m_DirectionX.X) - 1.0) < tolerance)
                                return false;
                        }
                    }
                }
                for (int index = 0; index < _bar1.GetBarPoints(0).Count - 1; ++index)
                {
                    double length1 = REXGeometry.GetDistance(_bar1.GetBarPoints(0)[index + 1].GetDoubleArray(), _bar1.GetBarPoints(0)[index].GetDoubleArray());
                    if (Math.Abs(REXGeometry.GetDistance(_bar2.GetBarPoints(0)[index + 1].GetDoubleArray(), _bar2.GetBarPoints(0)[index].GetDoubleArray()) - length1) > tolerance)
                        return false;
                }
                if ((Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) > tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < tolerance && Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < tolerance) || Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) > tolerance && Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < tolerance || Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < tolerance && Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) > tolerance)
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// With both non-null this negates ==; exactly one null gives true and both null give
        /// false.
        /// </summary>
        public static bool operator !=(RobotRebarNew _bar1, RobotRebarNew _bar2)
        {
            if ((object)_bar1 != null && (object)_bar2 != null)
                return !(_bar1 == _bar2);
            return (object)_bar1 == null && (object)_bar2 != null || (object)_bar1 != null && (object)_bar2 == null;
        }

        /// <summary>
        /// A non-null object of another type throws on the cast and yields false; null casts
        /// without error and then fails the non-null test in ==.
        /// </summary>
        public override bool Equals(object _obj)
        {
            try
            {
                RobotRebarNew other = (RobotRebarNew)_obj;
                return this == other;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Makes the same checks as == except the insertion-point loop. The single-axis offset
        /// between the first insertion points must also lie along an axis where _bar1's DirectionX
        /// has a component above 0.002. Example: an X offset of 0.5 is true with DirectionX (1,0,0)
        /// and false with (0,1,0).
        /// </summary>
        public static bool IsEqual2(RobotRebarNew _bar1, RobotRebarNew _bar2)
        {
            if ((object)_bar1 != null && (object)_bar2 != null && (RobotRebar)_bar1 == (RobotRebar)_bar2 && _bar1.NewShapeCode == _bar2.NewShapeCode && (_bar1.DirX == _bar2.DirX && _bar1.DirY == _bar2.DirY) && (_bar1.DirZ == _bar2.DirZ && _bar1.GetBarPoints(0).Count == _bar2.GetBarPoints(0).Count))
            {
                double tolerance = 0.002;
                for (int index = 0; index < _bar1.GetBarPoints(0).Count - 1; ++index)
                {
                    double length1 = REXGeometry.GetDistance(_bar1.GetBarPoints(0)[index + 1].GetDoubleArray(), _bar1.GetBarPoints(0)[index].GetDoubleArray());
                    if (Math.Abs(REXGeometry.GetDistance(_bar2.GetBarPoints(0)[index + 1].GetDoubleArray(), _bar2.GetBarPoints(0)[index].GetDoubleArray()) - length1) > tolerance)
                        return false;
                }
                if ((Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) > tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < tolerance && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < tolerance && Math.Abs(_bar1.DirectionX.X) > tolerance)) || Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) > tolerance && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) < tolerance && Math.Abs(_bar1.DirectionX.Y) > tolerance) || Math.Abs(_bar1.InsPnt[0].X - _bar2.InsPnt[0].X) < tolerance && Math.Abs(_bar1.InsPnt[0].Y - _bar2.InsPnt[0].Y) < tolerance && (Math.Abs(_bar1.InsPnt[0].Z - _bar2.InsPnt[0].Z) > tolerance && Math.Abs(_bar1.DirectionX.Z) > tolerance))
                    return true;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Compares only shape code, diameters, types, steel, span, hooks and template dimensions;
        /// positions, directions and points are ignored.
        /// </summary>
        public static bool IsLike(RobotRebarNew _bar1, RobotRebarNew _bar2)
        {
            if ((object)_bar1 != null && (object)_bar2 != null && (_bar1.NewShapeCode == _bar2.NewShapeCode && _bar1.Diameter == _bar2.Diameter && _bar1.BendDiam == _bar2.BendDiam) && (_bar1.HookBendDiam == _bar2.HookBendDiam && _bar1.BarSubType == _bar2.BarSubType && (_bar1.BarType == _bar2.BarType && _bar1.SteelType == _bar2.SteelType) && (_bar1.Span == _bar2.Span && _bar1.StartHook == _bar2.StartHook && _bar1.EndHook == _bar2.EndHook)) && _bar1.ShapeDims.CompareTo(_bar2.ShapeDims) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// A reference test that avoids the overloaded == operator.
        /// </summary>
        public static bool IsNull(RobotRebarNew _bar1)
        {
            return (object)_bar1 == null;
        }

        /// <summary>
        /// Delegates to the base hash, so none of the members added here affect it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
