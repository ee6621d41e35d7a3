/*
 * Places reinforcement on every beam element held by an element manager in a Revit model, and
 * estimates bar lengths. A shape is written once in an element's local frame. Each Define call
 * moves it through every element's transform, hands the global geometry to a base-class overload,
 * and stores that overload's per-element indices as one array in a stirrup list or a main-bar
 * list. The position of that array is what the call returns, and the DrawZone calls later take it
 * back. The single-bar, stirrup, spiral and mesh draw calls transform and draw directly, without a
 * definition step. After each element is drawn, the newest rebar is raised through an event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using nsGeometry = REX.Common.Revit.Geometry;
using nsGeometrica = REX.Common.Geometry;
using nsStructural = REX.Common.Structural.Concrete;
using REX.Common.Revit.Geometry;
using Autodesk.REX.Framework;

namespace REX.Common.Revit.Concrete
{
#pragma warning disable CS0419 //For compatibility
    /// <summary>
    /// Builds on REXRebarCG, whose overloads receive geometry that is already global and one host
    /// element at a time. This class adds two things: the repetition over every managed element,
    /// and the mapping from its own returned positions to the base-class indices for each element.
    /// </summary>
    internal class REXRebarMngr : REXRebarCG
    {
        #region MemberVar
        /// <summary>
        /// Set through ProgressBarVisit. While it is false, every draw loop skips the progress
        /// step, so m_Progress is not touched at all during drawing.
        /// </summary>
        private Boolean m_ProgressVisit = false;
        /// <summary>
        /// Progress reporter taken from the extension's tools in the constructor. When the flag is
        /// on, each draw loop calls Step once per element, before that element is drawn.
        /// </summary>
        private IREXProgress m_Progress = null;
        /// <summary>
        /// Holds one entry per stirrup definition. Each entry is an array whose slot i holds the
        /// base-class index for element i, as counted when the definition was made. The list
        /// position is what the stirrup Define calls return and what DrawZoneStirr and
        /// DrawZoneStirrCG accept.
        /// </summary>
        private List<Int32[]> m_StirrIndx = new List<Int32[]>();
        /// <summary>
        /// The main-bar counterpart of m_StirrIndx. It is filled by DefineBar and DefineBarCG and
        /// read by DrawZoneBars and DrawZoneBarsCG. A position in this list means nothing in the
        /// stirrup list, and the reverse is also true.
        /// </summary>
        private List<Int32[]> m_MainBIndx = new List<Int32[]>();
        /// <summary>
        /// This is the rebar whose length the parameterless GetLength reports. Clear resets it to
        /// null.
        /// </summary>
        private Rebar m_activeRebar = null;
        /// <summary>
        /// Supplies the element count, and for each element its transform, host instance, curve
        /// type and length. Every public loop reads Count from it, so it has to be assigned through
        /// the REXElementMngr property before any Define, Draw or length call.
        /// </summary>
        private REXElementMngr m_rexElemMngr = null;
        private const Double multiDiam = 1.5;
        /// <summary>
        /// Read once from the geometry library when the object is built. CompareTwoVal uses it, and
        /// so does CloseBar through CompareTwoVal.
        /// </summary>
        private readonly Double m_Eps = nsGeometrica.REXGeometry.EpsilonRadian;
        #endregion
        #region Event
        /// <summary>
        /// CreateEvents raises this event after each element has been drawn successfully, with the
        /// last rebar in the base class's drawn list as the argument. Handlers run synchronously
        /// inside the draw loop, before the next element is processed.
        /// </summary>
        public event EventHandler GenerateReinfForElement;
        /// <summary>
        /// Inside the class this nested delegate hides System.EventHandler. The event above
        /// therefore carries a single Rebar rather than a sender and event arguments.
        /// </summary>
        public delegate void EventHandler(Rebar rebarOject);
        #endregion
        #region Constructor
        /// <summary>
        /// Passes the extension to the base class and then sets again the fields that their
        /// initializers already set. The element manager stays null until it is assigned through
        /// the property, so a fresh instance cannot define or draw anything yet.
        /// </summary>
        public REXRebarMngr(REXExtension Extension)
            : base(Extension)
        {
            m_activeRebar = null;            
            m_ProgressVisit = false;
            m_StirrIndx = new List<Int32[]>();
            m_MainBIndx = new List<Int32[]>();
            m_rexElemMngr = null;
            // Progress steps are taken only when ProgressBarVisit is true.
            m_Progress = Extension.System.SystemBase.Tools.Prograss;
        }
        #endregion Constructor
        #region Property
        /// <summary>
        /// !!!- Indicate to show the shareline progress visibility
        /// </summary>
        public Boolean ProgressBarVisit 
        {
            get
            {
                return (this.m_ProgressVisit);
            }
            set
            {
                // The flag is read per element inside every draw loop. A handler that changes it
                // during GenerateReinfForElement therefore affects the remaining elements of the
                // same call.
                this.m_ProgressVisit = value;
            }
        }
        /// <summary>
        /// !!!- Manager of rex element
        /// </summary>
        public REXElementMngr REXElementMngr
        {
            get
            {
                return this.m_rexElemMngr;
            }
            set
            {
                // Replacing the manager after Define calls leaves the stored index arrays sized
                // for the old element count. The DrawZone loops, however, run over the new
                // manager's Count and index those arrays by element position.
                this.m_rexElemMngr = value;
            }
        }
        #endregion Property
        #region Public
        /// <summary>
        /// !!!- Get Revit Family Converter
        /// </summary>
        public ContentGenerator.Converters.RVTFamilyConverter GetRvtFamilyConverter()
        {
            // Exposes the family converter field inherited from the base class.
            return this.m_RvtFamConv;
        }
        /// <summary>
        /// !!!- Clear the drawn rebar
        /// </summary>
        public override void Clear()
        {
            // Both index lists are emptied before the base state is cleared, so no position
            // returned by an earlier Define call stays valid after Clear.
            if (this.m_StirrIndx != null)
            {
                this.m_StirrIndx.Clear();
            }

            if (this.m_MainBIndx != null)
            {
                this.m_MainBIndx.Clear();
            }

            base.Clear();
            // Indices from earlier Define calls now point past the emptied lists, and GetLength()
            // has no active rebar until one is set again.
            m_activeRebar = null;
        }
        #region Geometry
        /// <summary>
        /// !!!- Get Bar length
        /// </summary>
        public Double GetLength()
        {
            // Get Curve Bar Lenghth:
            return this.GetLength(this.m_activeRebar);
        }
        /// <summary>
        /// !!!- Get Bar length
        /// </summary>
        public Double GetLengthBar(Double[] Points, RebarBarType rebarTypes, RebarHookType hookStart, RebarHookType hookEnd, RebarStyle rebarStyle)
        {
            #region Variables
            // This is the running total. The straight sum, the corner corrections and the hooks
            // all accumulate here, unless the curved-host branch overwrites it.
            Double Length = 0.0;
            // These three buffers are reused on every pass of both loops. Each pass overwrites all
            // of their coordinates before reading them, so no value carries over between passes.
            Double[] firstPoint =
                    new Double[3];
            Double[] secondPoint =
                    new Double[3];
            Double[] nextPoint =
                    new Double[3];
            // Both diameters come from base-class lookups on the Revit bar type. The bend diameter
            // is looked up with the rebar style as well, so the same bar type can give a different
            // bend for another style.
            Double diam = GetDiameter(rebarTypes);
            Double bend = GetBendDiameter(rebarTypes, rebarStyle);
            nsGeometry.REXElement rexEl = null;
            #endregion
            #region Straight Bars
            // Points is a flat x,y,z list. Each pass reads one point and the point after it, and
            // the loop's own increment lands on the next point, so this adds up every segment.
            // Example: (0,0,0),(1,0,0),(1,2,0) gives 1 + 2 = 3.
            for (Int32 Index = 0; Index < Points.Length - 3; Index++)
            {
                // With fewer than two points the loop condition fails at once and the straight sum
                // stays zero. Example: three values give Points.Length − 3 = 0, so no pass runs.
                firstPoint[0] =
                    Points[Index];
                // The index moves inside the body as well as in the loop header, so one pass
                // consumes exactly three values.
                Index++;
                firstPoint[1] =
                    Points[Index];
                Index++;
                firstPoint[2] =
                    Points[Index];

                // Index now sits on the first point's z value, so the next three values are the
                // following vertex.
                secondPoint[0] =
                    Points[Index + 1];
                secondPoint[1] =
                    Points[Index + 2];
                secondPoint[2] =
                    Points[Index + 3];

                // The distance is in the coordinate units of Points. The result is the length
                // along the vertices, before any bend correction.
                Length += nsGeometrica.REXGeometry.GetDistance(firstPoint, secondPoint);
            }
            #endregion

            #region Lessening stirrups
            // Corner pass: it reads a point, the vertex after it and the point after that. The
            // body steps back by one point at its end, so together with the header each pass
            // advances three values and every interior vertex is taken.
            for (Int32 Index = 0; Index < Points.Length - 6; Index++)
            {
                // This loop runs only when there are at least three points, so a two-point bar
                // gets no corner correction. Example: nine values give one pass, with the vertex
                // at values 3 to 5.
                firstPoint[0] =
                    Points[Index];
                Index++;
                firstPoint[1] =
                    Points[Index];
                Index++;
                firstPoint[2] =
                    Points[Index];
                Index++;
                // nextPoint is the corner vertex, and firstPoint and secondPoint are its
                // neighbours. Both legs are later measured from nextPoint outward.
                nextPoint[0] =
                    Points[Index];
                Index++;
                nextPoint[1] =
                    Points[Index];
                Index++;
                nextPoint[2] =
                    Points[Index];

                // Index is now on the vertex's z value, so these three reads give the point after
                // the corner.
                secondPoint[0] =
                    Points[Index + 1];
                secondPoint[1] =
                    Points[Index + 2];
                secondPoint[2] =
                    Points[Index + 3];

                // Both legs point away from the vertex, so their sum bisects the corner. The angle
                // between that bisector and one leg is half the corner angle.
                Double[] firstVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Subtract(firstPoint, nextPoint));
                Double[] secondVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Subtract(secondPoint, nextPoint));

                Double[] bisVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Add(firstVect, secondVect));

                Double bisLen = nsGeometrica.REXGeometry.GetLength(bisVect);
                Double rebLen = nsGeometrica.REXGeometry.GetLength(firstVect);

                // The unit vectors make bisLen and rebLen 1 for any real corner, so verExt equals
                // acos of the dot product. If the legs are collinear and opposite, their sum is a
                // zero vector and the result depends on GetUnitVector.
                Double verExt =
                    Math.Acos(nsGeometrica.REXGeometry.DotProduct(bisVect, firstVect) / (bisLen * rebLen));

                // The bend radius is measured to the bar axis, which is why half the bar diameter
                // is added. minLen is the tangent length that the bend cuts from each leg.
                // Example: bend 0.1 and diam 0.02 give radius 0.06; a 90° corner gives verExt 45°
                // and tan 1, so minLen is 0.06.
                Double maxStrRad = (bend + diam) / 2;
                Double minLen = maxStrRad / Math.Tan(verExt);

                // Both legs lose the tangent length, and one bar diameter is removed as well. With
                // the example numbers that is 0.06 + 0.06 + 0.02 = 0.14.
                Length -= nsGeometrica.REXGeometry.GetLength(nsGeometrica.REXGeometry.Multiply(firstVect, minLen));
                Length -= nsGeometrica.REXGeometry.GetLength(nsGeometrica.REXGeometry.Multiply(secondVect, minLen));
                Length -= diam;

                // The arc added back is measured on the bend radius alone, without the bar
                // diameter.
                maxStrRad = bend / 2;

                // The turn of the bar is π − corner = 2·(90° − half corner). The expression
                // reduces to radius·2·(π/2 − verExt). For the 90° example that is 0.05·π/2 ≈
                // 0.0785.
                verExt = (90 * Math.PI / 180) - verExt;
                Length += (2 * Math.PI * maxStrRad) * (verExt * 2) / (2 * Math.PI);
                Index -= 3;
            }
            #endregion

            // The element manager must be assigned before any length call, because the constructor
            // leaves it null.
            rexEl = this.m_rexElemMngr.REXElement();
            #region Arc
            // The element returned by the parameterless REXElement call is the one used here. Its
            // curve type decides whether the arc formula replaces the straight and corner sums.
            if (rexEl != null)
            {
                // For a curved host the straight and corner sums are replaced, not added to. The
                // length becomes the arc between the two bar ends, and only Points[0..5] are used.
                if (rexEl.typeCurveObj == nsGeometry.REXCurveType.ARC)
                {
                    nsGeometry.REXElementArc ArcObj =
                        rexEl as nsGeometry.REXElementArc;

                    XYZ startPoint =
                        new XYZ(Points[0], Points[1], Points[2]);
                    XYZ endPoint =
                        new XYZ(Points[3], Points[4], Points[5]);

                    // x runs along the beam in its local frame. The start offset is measured from
                    // x = 0 and the end offset from the beam length, so the end value is normally
                    // zero or negative.
                    Double xStart = startPoint.X;
                    // The parameterless Length() is used here. Example: if the bar's end x equals
                    // that length, xEnd is 0 and the end angle stays the host arc's own.
                    Double xEnd = endPoint.X - this.m_rexElemMngr.Length();

                    XYZ center = ArcObj.rvtCenterPoint;
                    // Only the start point is moved into the local frame. The center is flattened
                    // to the bar's height so that the radius is measured in plan.
                    startPoint = REXGeometryRvt.TransformSinglePt2Local(startPoint, rexEl.rvtTransform);
                    center = new XYZ(center.X, center.Y, startPoint.Z);
                    // Example: a start point 5 away from the center in plan gives a radius of 5 at
                    // any height, because the center now shares the point's z.
                    Double radius = REXGeometryRvt.GetDistance(startPoint, center);

                    // These are the host arc's own end angles. GetStartAngle and GetEndAngle
                    // already swap them for clockwise arcs, so the turn below always runs from
                    // start to end.
                    Double startAngle = GetStartAngle(rexEl);
                    Double endAngle = GetEndAngle(rexEl);

                    // The end offsets are turned into angles through chord length, which widens or
                    // shrinks the host arc to the bar's actual ends.
                    startAngle += GetAngle(xStart, radius);
                    // xEnd is usually negative, so this shortens the arc when the bar stops before
                    // the beam end. Example: xEnd −1 on radius 5 gives 2·asin(−0.1) ≈ −0.2003 rad.
                    endAngle += GetAngle(xEnd, radius);

                    Double TurnAngle = 0.0;
                    // This handles the arc crossing angle zero. Example: start 5.5 rad and end 0.5
                    // rad give 0.5 + (2π − 5.5) ≈ 1.283 rad rather than a negative turn.
                    if (startAngle > endAngle)
                    {
                        TurnAngle = endAngle + (2 * Math.PI - startAngle);
                    }
                    else
                    {
                        // Example: a start of 0.5 rad and an end of 2.0 rad give a turn of 1.5
                        // rad. With radius 4, the length set below is 6.
                        TurnAngle = endAngle - startAngle;
                    }

                    Length = TurnAngle * radius;
                }

                // Hooks are added only when a host element exists, so with no element the result
                // is the bare straight-plus-bends length.
                Length += GetLengthHook(hookStart, bend, diam);
                // A null hook type adds nothing, so a bar with one hook gets only that end's extra
                // length.
                Length += GetLengthHook(hookEnd, bend, diam);
            }
            #endregion

            // The method does no unit conversion. The result is in the units of Points and of the
            // diameters the bar type returns.
            return Length;
        }
        /// <summary>
        /// !!!- Get length 
        /// </summary>
        public Double GetLengthBarCG(Double[] Points, nsStructural.REXBar rebarTypes, nsStructural.REXBarParam rebarParam, nsStructural.REXHook hookStart, nsStructural.REXHook hookEnd, Boolean IsStirrup)
        {
            #region Variables
            // This mirrors GetLengthBar but takes sizes from the bar description. Stirrups use the
            // stirrup bend diameter, and all other bars use the main-bar bend diameter.
            Double Length = 0.0;
            Double[] firstPoint =
                    new Double[3];
            Double[] secondPoint =
                    new Double[3];
            Double[] nextPoint =
                    new Double[3];
            // The diameter is read straight from the bar description, with no Revit type lookup.
            Double diam = rebarTypes.Diameter;
            Double bend;

            // Example: for a stirrup with BendStirrupDiameter 0.08 and diameter 0.02, each 90°
            // corner removes 0.05 + 0.05 + 0.02 = 0.12 and adds back 0.04·π/2 ≈ 0.0628.
            if (IsStirrup)
            {
                bend = rebarParam.BendStirrupDiameter;
            }
            else
            {
                bend = rebarParam.BendDiameter;
            }
            nsGeometry.REXElement rexEl = null;
            #endregion

            #region Straight Bars
            // This is the same straight pass as in GetLengthBar, with one segment per pair of
            // consecutive points and three values consumed per pass.
            for (Int32 Index = 0; Index < Points.Length - 3; Index++)
            {
                firstPoint[0] =
                    Points[Index];
                Index++;
                firstPoint[1] =
                    Points[Index];
                Index++;
                firstPoint[2] =
                    Points[Index];

                secondPoint[0] =
                    Points[Index + 1];
                secondPoint[1] =
                    Points[Index + 2];
                secondPoint[2] =
                    Points[Index + 3];

                Length += nsGeometrica.REXGeometry.GetDistance(firstPoint, secondPoint);
            }
            #endregion

            #region Arcs
            // The same three-value stride as in GetLengthBar applies, so bends are taken at every
            // interior vertex.
            for (Int32 Index = 0; Index < Points.Length - 6; Index++)
            {
                firstPoint[0] =
                    Points[Index];
                Index++;
                firstPoint[1] =
                    Points[Index];
                Index++;
                firstPoint[2] =
                    Points[Index];

                Index++;
                nextPoint[0] =
                    Points[Index];
                Index++;
                nextPoint[1] =
                    Points[Index];
                Index++;
                nextPoint[2] =
                    Points[Index];

                secondPoint[0] =
                    Points[Index + 1];
                secondPoint[1] =
                    Points[Index + 2];
                secondPoint[2] =
                    Points[Index + 3];

                Double[] firstVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Subtract(firstPoint, nextPoint));
                Double[] secondVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Subtract(secondPoint, nextPoint));

                Double[] bisVect =
                    nsGeometrica.REXGeometry.GetUnitVector(nsGeometrica.REXGeometry.Add(firstVect, secondVect));

                Double bisLen = nsGeometrica.REXGeometry.GetLength(bisVect);
                Double rebLen = nsGeometrica.REXGeometry.GetLength(firstVect);

                // At a right-angle corner the dot product is cos 45°, so verExt is π/4 and
                // tan(verExt) is 1. minLen then equals the bend radius to the bar axis.
                Double verExt =
                    Math.Acos(nsGeometrica.REXGeometry.DotProduct(bisVect, firstVect) / (bisLen * rebLen));

                // Example: bend 0.1 and diam 0.02 on a 90° corner remove 0.14 and add back about
                // 0.0785.
                Double maxStrRad = (bend + diam) / 2;
                Double minLen = maxStrRad / Math.Tan(verExt);

                Length -= nsGeometrica.REXGeometry.GetLength(nsGeometrica.REXGeometry.Multiply(firstVect, minLen));
                Length -= nsGeometrica.REXGeometry.GetLength(nsGeometrica.REXGeometry.Multiply(secondVect, minLen));
                Length -= diam;

                // From here on the radius leaves out the bar diameter, so the arc added back
                // follows the bend diameter only.
                maxStrRad = bend / 2;

                verExt = (90 * Math.PI / 180) - verExt;
                Length += (2 * Math.PI * maxStrRad) * (verExt * 2) / (2 * Math.PI);
                Index -= 3;
            }
            #endregion

            // This uses the manager's current element, as GetLengthBar does. Both methods give the
            // same arc result for the same points and radius.
            rexEl = this.m_rexElemMngr.REXElement();
            #region Arc
            if (rexEl != null)
            {
                if (rexEl.typeCurveObj == nsGeometry.REXCurveType.ARC)
                {
                    nsGeometry.REXElementArc ArcObj =
                        rexEl as nsGeometry.REXElementArc;

                    XYZ startPoint =
                        new XYZ(Points[0], Points[1], Points[2]);
                    XYZ endPoint =
                        new XYZ(Points[3], Points[4], Points[5]);

                    // Example: a beam length of 10 and an end x of 9.5 give xEnd −0.5, which pulls
                    // the end angle back.
                    Double xStart = startPoint.X;
                    Double xEnd = endPoint.X - this.m_rexElemMngr.Length();

                    XYZ center = ArcObj.rvtCenterPoint;
                    startPoint = REXGeometryRvt.TransformSinglePt2Local(startPoint, rexEl.rvtTransform);
                    center = new XYZ(center.X, center.Y, startPoint.Z);
                    Double radius = REXGeometryRvt.GetDistance(startPoint, center);

                    Double startAngle = this.GetStartAngle(rexEl);
                    Double endAngle = this.GetEndAngle(rexEl);

                    startAngle += this.GetAngle(xStart, radius);
                    endAngle += this.GetAngle(xEnd, radius);

                    Double TurnAngle = 0.0;
                    if (startAngle > endAngle)
                    {
                        TurnAngle = endAngle + (2 * Math.PI - startAngle);
                    }
                    else
                    {
                        TurnAngle = endAngle - startAngle;
                    }

                    // This overwrites the straight sum, exactly as in GetLengthBar.
                    Length = TurnAngle * radius;
                }

                // These are the base-class hook lengths for the bar-description hooks; the private
                // GetLengthHookCG below is not used here.
                Length += base.GetLengthHook(hookStart, bend, diam);
                Length += base.GetLengthHook(hookEnd, bend, diam);
            }
            #endregion

            return Length;
        }
        #endregion Geometry
        #region Stirrup
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrup(double[] pline, double[] normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            #region Variable
            // There is one base-class index per managed element, in element order. The returned
            // number indexes this array inside m_StirrIndx, and the DrawZoneStirr methods rely on
            // that alignment.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            // Count is read on each pass. An empty manager gives a zero-length array, which is
            // still stored, and its position is still returned.
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                // The same local polyline is re-read for every element and then moved by that
                // element's own transform. This is how one shape is repeated on several beams.
                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
                
                XYZ normalStr;
                // The transform of element Index maps the local shape coordinates to model
                // coordinates for that element only.
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                #endregion

                // Only the first converted vector is used as the normal.
                normalStr = REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);

                // A nonzero fitted radius marks the section as circular. Circular stirrups are
                // passed on as a center, two angles and a radius instead of a polyline.
                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Stirrup
                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    // The base call returns the index of this element's polygonal stirrup
                    // definition. The index is stored in the slot that matches the element's
                    // position.
                    curentIndx[Index] = base.DefineStirrup(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    // The arc center is taken as the middle of the bounding box of the points.
                    // This matches the circle center only when the points span the full circle or
                    // a symmetric part of it.
                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    // Angles are measured in global coordinates, so the center is moved by the
                    // same transform as the points.
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    // Angles are taken around the transformed center, from the first and last
                    // points of the transformed polyline. The stirrup arc is defined between these
                    // two directions.
                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[globPoints.Size - 1]);

                    // The circular base overload takes a center, two angles and the fitted radius
                    // instead of a point list.
                    curentIndx[Index] = base.DefineStirrup(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2); 
                    #endregion
                }
            }

            // The returned value is the position in m_StirrIndx. It stays valid until Clear
            // empties the list.
            this.m_StirrIndx.Add(curentIndx);
            // Example: after two earlier stirrup definitions this returns 2, however many elements
            // were processed in this call.
            return (this.m_StirrIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrup(double[] pline, double[] normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, double[] distrDir)
        {
            #region Variable
            // This has the same per-element layout as the overload without a distribution
            // direction. The only addition is distrDir, which is rotated with each element.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
                // distrDir arrives as a flat triple, like normal, and only its first converted
                // vector is used.
                XYZArray convDistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir);
                
                XYZ normalStr;
                XYZ distrDirStr;
                nsGeometry.TransformRvt curTransform =
                    this.m_rexElemMngr.REXElement(Index).rvtTransform;
                #endregion

                normalStr = REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);
                // The distribution direction is a vector, so it is rotated with the element but
                // not translated.
                distrDirStr = REXGeometryRvt.TransformVector2Global(convDistrDir[0], curTransform);

                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Bars
                    
                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    // Both branches forward the transformed direction, so the polygonal and the
                    // circular base overloads receive it in model coordinates.
                    curentIndx[Index] = base.DefineStirrup(globPoints, normalStr, rebarType, rebarHook1, rebarHook2,OrientHook1, OrientHook2, distrDirStr); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[globPoints.Size - 1]);

                    curentIndx[Index] = base.DefineStirrup(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDirStr); 
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            // Every stirrup overload appends to the same list. The returned position therefore
            // counts definitions made by all of them since the last Clear.
            return (this.m_StirrIndx.Count - 1);
        }

        /// <summary>
        /// This public entry skips the circle test. The polyline always goes to the polygonal base
        /// overload, and the normal and direction are forwarded without any transform.
        /// </summary>
        public Int32 DefineStirrupBaseMethod(XYZArray pline, XYZ normal, RebarBarType rebarType,
           RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
        {
            // This bypasses the per-element transform. The polyline is used as given, in model
            // coordinates, and one index is stored for a single element.
            Int32[] curentIndx = new Int32[1];
            curentIndx[0] = base.DefineStirrup(pline, normal, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDir); 
            // Note that index arrays of length one sit in the same list as per-element arrays, and
            // DrawZoneStirr indexes them by element position.
            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }

        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrupCG(double[] pline, double[] normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            #region Variable
            // This has the same per-element index layout as DefineStirrup, here for bars given as
            // bar descriptions with a shape code.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            // Unlike DefineStirrup, this passes the bar description, the bar parameters and the
            // shape code to the base class unchanged for every element. Only the geometry differs
            // between elements.
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

                XYZ normalStr;
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                #endregion

                normalStr = REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);

                // The circle test runs on the local points, before the transform. The result
                // decides between a polygonal stirrup and an arc given by a center and two angles.
                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Stirrup
                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    curentIndx[Index] = base.DefineStirrupCG(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[globPoints.Size - 1]);

                    // ShapeCode goes to both branches alike, so a circular stirrup receives the
                    // same code as a polygonal one would.
                    curentIndx[Index] = base.DefineStirrupCG(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode); 
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override Int32 DefineStirrupCG(double[] pline, double[] normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, double[] distrDir, string ShapeCode)
        {
            #region Variable
            // This combines two patterns: bar-description parameters as in DefineStirrupCG, and a
            // rotated distribution direction as in the distrDir overload of DefineStirrup.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
                XYZArray convDistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir);

                XYZ normalStr;
                XYZ distrDirStr;
                nsGeometry.TransformRvt curTransform =
                    this.m_rexElemMngr.REXElement(Index).rvtTransform;
                #endregion

                normalStr = REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);
                distrDirStr = REXGeometryRvt.TransformVector2Global(convDistrDir[0], curTransform);

                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Bars

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    // In the base call the distribution direction comes before ShapeCode, which
                    // matches this method's own parameter order.
                    curentIndx[Index] = base.DefineStirrupCG(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirStr, ShapeCode); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[globPoints.Size - 1]);

                    curentIndx[Index] = base.DefineStirrupCG(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirStr, ShapeCode); 
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrup(XYZArray pline, XYZ normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            #region Variable
            // In this XYZArray overload the polyline and normal are already Revit points, so no
            // conversion from flat arrays takes place.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                // The array is used as given, not copied, and it is transformed per element.
                XYZArray points = pline;
                XYZ normalStr = REXGeometryRvt.TransformVector2Global(normal, curTransform);
                #endregion

                // points is the caller's array, so the circle test and the fitted radius come from
                // the same local points for every element and do not vary by element.
                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Stirrup
                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    curentIndx[Index] = base.DefineStirrup(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2);  
                    #endregion
                }
                else
                {
                    #region Arc
                    // The radius comes from the local points and is passed on without a transform.
                    // This is consistent with the center only as long as each transform keeps
                    // distances.
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);


                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    // The last point is indexed by the size of the local list; this is the same
                    // count as the global list.
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[points.Size - 1]);


                    curentIndx[Index] = base.DefineStirrup(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2);
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }

        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrup(XYZArray pline, XYZ normal, RebarBarType rebarType,
           RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
        {
            #region Variable
            // This is the XYZArray form of the distribution-direction overload, with the same
            // indexing and the same circular branch.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                XYZArray points = pline;
                XYZ normalStr = REXGeometryRvt.TransformVector2Global(normal, curTransform);
                XYZ distrDirStr = REXGeometryRvt.TransformVector2Global(distrDir, curTransform);
                #endregion

                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Bars

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    curentIndx[Index] = base.DefineStirrup(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDirStr); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[points.Size - 1]);

                    curentIndx[Index] = base.DefineStirrup(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDirStr); 
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrupCG(XYZArray pline, XYZ normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            #region Variable
            // This is the XYZArray form of DefineStirrupCG. The bar description, parameters and
            // shape code pass through unchanged for each element.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                XYZArray points = pline;
                XYZ normalStr = REXGeometryRvt.TransformVector2Global(normal, curTransform);
                #endregion

                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Stirrup
                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    curentIndx[Index] = base.DefineStirrupCG(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);


                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[points.Size - 1]);


                    curentIndx[Index] = base.DefineStirrupCG(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode);
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define stirrs in environment
        /// </summary>
        public override int DefineStirrupCG(XYZArray pline, XYZ normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, XYZ distrDir, string ShapeCode)
        {
            #region Variable
            // This is the XYZArray form with both a bar description and a distribution direction.
            // The direction is rotated per element, and the shape code is forwarded to both
            // branches.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable

                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;
                XYZArray points = pline;
                XYZ normalStr = REXGeometryRvt.TransformVector2Global(normal, curTransform);
                XYZ distrDirStr = REXGeometryRvt.TransformVector2Global(distrDir, curTransform);
                #endregion

                if (!this.GetSectionCIRCLE(points))
                {
                    #region Straight Bars

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    curentIndx[Index] = base.DefineStirrupCG(globPoints, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirStr, ShapeCode); 
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(points);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(points);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    XYZArray globPoints = REXGeometryRvt.TransformManyPt2Global(points, curTransform);
                    ArcCenter = REXGeometryRvt.TransformSinglePt2Global(ArcCenter, curTransform);

                    Double startAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[0]);
                    Double endAngle = REXGeometryRvt.AngleBetweenX(ArcCenter, globPoints[points.Size - 1]);

                    curentIndx[Index] = base.DefineStirrupCG(ArcCenter, startAngle, endAngle, radius, normalStr, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirStr, ShapeCode); 
                    #endregion
                }
            }

            this.m_StirrIndx.Add(curentIndx);
            return (this.m_StirrIndx.Count - 1);
        }
        #endregion
        #region BarReinf
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBar(double[] pline, double[] normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            #region Variable
            // Main bars need no circular-section branch. Every element gets the transformed
            // polyline, and the index array lands in m_MainBIndx for DrawZoneBars.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                // No arc handling happens here. For curved hosts, DrawZoneBars later passes the
                // host arc's center and radius together with this definition's index.
                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
                XYZArray globPoints = 
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar = 
                    REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);
                #endregion

                // The base call returns the index of the bar definition for element Index. That
                // index is stored at the element's position.
                curentIndx[Index] = base.DefineBar(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2); 
            }

            // This index refers to m_MainBIndx and must be used only with the DrawZoneBars
            // methods, not with the stirrup ones.
            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBar(double[] pline, double[] normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, double[] distrDir)
        {
            #region Variable
            // This is the same as the previous DefineBar plus a distribution direction, which is
            // converted from its first triple and rotated per element.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

                XYZArray convDistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir);

                XYZArray globPoints = 
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar = 
                    REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);

                XYZ distrDirBar =
                    REXGeometryRvt.TransformVector2Global(convDistrDir[0], curTransform);
                
                #endregion

                curentIndx[Index] = base.DefineBar(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDirBar); 
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBarCG(double[] pline, double[] normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            #region Variable
            // In this bar-description variant the REXBar, hooks, parameters and shape code are
            // forwarded untouched, and only the geometry is transformed.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);
                #endregion

                curentIndx[Index] = base.DefineBarCG(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode);
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override Int32 DefineBarCG(double[] pline, double[] normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, double[] distrDir, string ShapeCode)
        {
            #region Variable
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
                XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

                XYZArray convDistrDir = REXGeometryRvt.DoubleArrayToXYZArray(distrDir);

                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(convNormal[0], curTransform);

                XYZ distrDirBar =
                    REXGeometryRvt.TransformVector2Global(convDistrDir[0], curTransform);

                #endregion

                // The direction comes before ShapeCode in the base call, as in the stirrup
                // counterpart.
                curentIndx[Index] = base.DefineBarCG(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirBar, ShapeCode);
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBar(XYZArray pline, XYZ normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            #region Variable
            // In this XYZArray form the caller's polyline is transformed for each element, with no
            // conversion from flat arrays.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = pline;
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);
                #endregion

                curentIndx[Index] = base.DefineBar(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2); 
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBar(XYZArray pline, XYZ normal, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, XYZ distrDir)
        {
            #region Variable
            // This is the XYZArray form with a distribution direction. Both vectors are rotated
            // with the element, and the points are also translated.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = pline;
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);


                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                XYZ distrDirBar =
                    REXGeometryRvt.TransformVector2Global(distrDir, curTransform);
                #endregion

                curentIndx[Index] = base.DefineBar(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, distrDirBar); 
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBarCG(XYZArray pline, XYZ normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            #region Variable
            // This is the XYZArray bar-description form. The main-bar list receives one index
            // array per call, as in the other DefineBar overloads.
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = pline;
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);

                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);
                #endregion
                curentIndx[Index] = base.DefineBarCG(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode); 
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        /// <summary>
        /// !!!- Define main bars in environment
        /// </summary>
        public override int DefineBarCG(XYZArray pline, XYZ normal, nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, XYZ distrDir, string ShapeCode)
        {
            #region Variable
            Int32[] curentIndx = new Int32[this.m_rexElemMngr.Count];
            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.TransformRvt curTransform = this.m_rexElemMngr.REXElement(Index).rvtTransform;

                XYZArray points = pline;
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(points, curTransform);


                XYZ normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                XYZ distrDirBar =
                    REXGeometryRvt.TransformVector2Global(distrDir, curTransform);
                #endregion

                curentIndx[Index] = base.DefineBarCG(globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, distrDirBar, ShapeCode); 
            }

            this.m_MainBIndx.Add(curentIndx);
            return (this.m_MainBIndx.Count - 1);
        }
        #endregion
        #region Operations
        /// <summary>
        /// !!!- Distributed stirrups
        /// </summary>
        public Boolean DrawZoneStirr(Int32 indexStirr, Double start, Double space, Int32 count)
        {
            #region Input Check
            // An index not returned by a DefineStirrup call since the last Clear throws out of
            // range here.
            Int32[] indexStirrCurent =
                this.m_StirrIndx[indexStirr];
            
            #endregion

            // The loop runs over the element list as it is now. If elements were added after the
            // definition, indexStirrCurent is too short for them.
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                // Each element is drawn with its own base index, host instance and transform.
                // start, space and count are the same for all elements.
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);

                // The transform is needed only for the arc center. The straight branch passes just
                // the base index, the host and the distribution values.
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                // In this overload the element's own family instance serves as the host. The
                // overloads that take HostObj can replace it.
                Element hostObj =
                    RebarSketch.familyInst;
                // The progress bar steps once per element, before drawing, whether or not the draw
                // succeeds.
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                // The curve type is checked per element, so one call can handle a manager that
                // mixes straight and curved beams.
                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    // This is the stored host arc radius. It is passed together with the center,
                    // which is moved into model coordinates just below.
                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    // sideOrient true means the arc is walked clockwise. This uses the same flag
                    // that swaps the start and end angles in GetStartAngle and GetEndAngle.
                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    // The first failing element stops the loop. Rebars already made for earlier
                    // elements stay in place and their events have already been raised.
                    if (!base.DrawZoneStirrArc(indexStirrCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    // start, space and count are forwarded unchanged to the straight base routine
                    // along with this element's base index.
                    if (!base.DrawZoneStirr(indexStirrCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                // This runs once per element after a successful draw and reports only the most
                // recently created rebar.
                CreateEvents();
            }

            // The result is true only after every element was drawn. With no elements the loop is
            // skipped, and true is returned with nothing created.
            return true;
        }
        /// <summary>
        /// !!!- Distributed stirrups
        /// </summary>
        public Boolean DrawZoneStirrCG(Int32 indexStirr, Double start, Double space, Int32 count)
        {
            #region Input Check
            // The index is read from the same stirrup list as in DrawZoneStirr, so nothing checks
            // which Define overload produced it.
            Int32[] indexStirrCurent =
                this.m_StirrIndx[indexStirr];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);

                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);                    

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    // This arc branch calls the CG base routine with the same center, radius and
                    // orientation that DrawZoneStirr computes.
                    if (!base.DrawZoneStirrArcCG(indexStirrCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneStirrCG(indexStirrCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed stirrups
        /// </summary>
        public Boolean DrawZoneStirr(Int32 indexStirr, Double start, Double space, Int32 count, List<Element> HostObj)
        {
            #region Input Check
            // A null HostObj throws at the count check inside the loop. Pass an empty list to keep
            // each element's own host.
            Int32[] indexStirrCurent =
                this.m_StirrIndx[indexStirr];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);

                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                // A host from the caller's list replaces the element's own family instance. When
                // the list is shorter than the element count, the remaining elements keep their
                // own instance.
                if (HostObj.Count > Index)
                {
                    // List items beyond the element count are ignored, because the loop runs only
                    // over the managed elements.
                    hostObj = HostObj[Index];
                }
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    if (!base.DrawZoneStirrArc(indexStirrCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneStirr(indexStirrCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed stirrups
        /// </summary>
        public Boolean DrawZoneStirrCG(Int32 indexStirr, Double start, Double space, Int32 count, List<Element> HostObj)
        {
            #region Input Check
            Int32[] indexStirrCurent =
                this.m_StirrIndx[indexStirr];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);

                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                // Host substitution follows the same rule as in DrawZoneStirr with a host list.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    if (!base.DrawZoneStirrArcCG(indexStirrCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneStirrCG(indexStirrCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed main bars
        /// </summary>
        public Boolean DrawZoneBars(Int32 indexBar, Double start, Double space, Int32 count)
        {
            #region Input Check
            // A position not present in the main-bar list throws ArgumentOutOfRangeException from
            // the list indexer before any element is drawn or stepped.
            Int32[] indexBarCurent =
                this.m_MainBIndx[indexBar];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    // The arc center is stored in local coordinates and is moved to model
                    // coordinates with the element's transform before the base call.
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    // On failure the method returns at once. The progress step for this element
                    // has already been taken.
                    if (!base.DrawZoneBarsArc(indexBarCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneBars(indexBarCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed main bars
        /// </summary>
        public Boolean DrawZoneBarsCG(Int32 indexBar, Double start, Double space, Int32 count)
        {
            #region Input Check
            Int32[] indexBarCurent =
                this.m_MainBIndx[indexBar];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    // Curved hosts go to the CG arc routine, with the orientation taken from
                    // sideOrient.
                    if (!base.DrawZoneBarsArcCG(indexBarCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneBarsCG(indexBarCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }
                // The event is raised for straight and curved hosts alike, once the element's draw
                // has succeeded.
                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed main bars
        /// </summary>
        public Boolean DrawZoneBars(Int32 indexBar, Double start, Double space, Int32 count, List<Element> HostObj)
        {
            #region Input Check
            Int32[] indexBarCurent =
                this.m_MainBIndx[indexBar];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                // This uses the same host substitution rule as the other overloads that take a
                // host list.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    if (!base.DrawZoneBarsArc(indexBarCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    if (!base.DrawZoneBars(indexBarCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Distributed main bars
        /// </summary>
        public Boolean DrawZoneBarsCG(Int32 indexBar, Double start, Double space, Int32 count, List<Element> HostObj)
        {
            #region Input Check
            Int32[] indexBarCurent =
                this.m_MainBIndx[indexBar];

            #endregion

            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;
                Element hostObj =
                    RebarSketch.familyInst;
                // The replacement host changes only where the bars are attached. The center,
                // radius and orientation still come from the managed element.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc Arc =
                        RebarSketch as nsGeometry.REXElementArc;

                    Double radius = Arc.radius;
                    XYZ center =
                        REXGeometryRvt.TransformSinglePt2Global(Arc.rvtCenterPoint, curTransform);

                    REXTurnAngleOrient TAO =
                        Arc.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    if (!base.DrawZoneBarsArcCG(indexBarCurent[Index], hostObj, center, radius, start, space, count, TAO))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Line
                    // Straight hosts use the CG routine with the base index and the substituted
                    // host.
                    if (!base.DrawZoneBarsCG(indexBarCurent[Index], hostObj, start, space, count))
                    {
                        return (false);
                    }
                    #endregion
                }
                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBars(Double[] pline, double[] normal, double startCoor,
            RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            // The flat arrays are converted first, and the XYZArray overload does the work,
            // including the two-point check.
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            // Only the first triple of normal becomes the bar normal.
            return (this.DrawSingleBars(points, convNormal[0], startCoor, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2));
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBarsCG(Double[] pline, double[] normal, double startCoor,
            nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            // This is the same conversion for the bar-description variant. barParam and ShapeCode
            // are forwarded as they are.
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            return (this.DrawSingleBarsCG(points, convNormal[0], startCoor, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode));
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBars(Double[] pline, double[] normal, double startCoor,
            RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, List<Element> HostObj)
        {
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            return (this.DrawSingleBars(points, convNormal[0], startCoor, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, HostObj));
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBarsCG(Double[] pline, double[] normal, double startCoor,
            nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, List<Element> HostObj, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            // Here HostObj comes before barParam and ShapeCode, which matches the XYZArray
            // overload that is called.
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            return (this.DrawSingleBarsCG(points, convNormal[0], startCoor, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, HostObj, barParam, ShapeCode));
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBars(XYZArray pline, XYZ normal, Double startCoor,
            RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            // One point cannot form a bar, so nothing is drawn and no event is raised.
            if (pline.Size < 2)
            {
                return (false);
            }
            // The same local polyline is placed once per element, using that element's transform.
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZ normalBar;
                XYZArray globPoints;
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;

                Element hostObj =
                    RebarSketch.familyInst;

                // globPoints is used by the straight and circular branches. The curved-host branch
                // works from the local pline instead.
                globPoints = 
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);
                
                normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);
                
                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                // A curved host is checked first. In that case the bar follows the host arc, and
                // the shape of pline matters only through its two end points.
                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc ArcObj =
                        RebarSketch as nsGeometry.REXElementArc;

                    REXTurnAngleOrient TAO =
                        ArcObj.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    #region Calculation Offset
                    // The end points are taken from the local polyline so that their x values are
                    // still distances along the beam.
                    Double curDiam = this.GetDiameter(rebarType);
                    XYZ firstPoint = new XYZ(pline[0].X , pline[0].Y, pline[0].Z);
                    XYZ secondPoint = new XYZ(pline[pline.Size - 1].X , pline[pline.Size - 1].Y, pline[pline.Size - 1].Z);
                    
                    // When a hook is present, each end moves half a bar diameter toward the other
                    // end. The second correction measures from the already corrected first point.
                    firstPoint = this.CorrectedPt(firstPoint, secondPoint, rebarHook1, curDiam);
                    secondPoint = this.CorrectedPt(secondPoint, firstPoint, rebarHook2, curDiam);
                    
                    
                    // startCoor is the x of the beam start in the local frame. xStart is how far
                    // the bar begins past it, and xEnd how far the bar ends before or after the
                    // beam's far end.
                    Double xStart = firstPoint.X - startCoor;
                    // Length(Index) is this element's own length. Bars on beams of different
                    // lengths therefore end at the same offset from each beam's far end.
                    Double xEnd = secondPoint.X - (startCoor + this.m_rexElemMngr.Length(Index));
                    #endregion

                    XYZ center = REXGeometryRvt.TransformSinglePt2Global(ArcObj.rvtCenterPoint, curTransform);
                    firstPoint = REXGeometryRvt.TransformSinglePt2Global(firstPoint, curTransform);
                    // The center is dropped to the bar's height so that the radius is the plan
                    // distance from the axis to the bar.
                    center = new XYZ(center.X, center.Y, firstPoint.Z);
                    Double radius = REXGeometryRvt.GetDistance(firstPoint, center);

                    // These are the host arc angles, already ordered for clockwise arcs, before
                    // the chord offsets are added.
                    Double startAngle = this.GetStartAngle(RebarSketch);
                    Double endAngle = this.GetEndAngle(RebarSketch);

                    // Chord offsets become angles. Example: offset 1 on radius 1 gives 2·asin(0.5)
                    // = 60°.
                    startAngle += this.GetAngle(xStart, radius);
                    endAngle += this.GetAngle(xEnd, radius);

                    // The base arc routine receives the adjusted angles and the radius at the
                    // bar's position, not the host arc radius that DrawZoneBars uses.
                    if (!base.DrawSingleBarsArc(hostObj, center,
                        normalBar, radius, startAngle, endAngle, TAO, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }
                else if (!this.GetSectionCIRCLE(globPoints))
                {
                    #region Straight Bars
                    // On a straight host, a polyline whose fitted radius is zero is drawn as the
                    // polyline itself.
                    if (!base.DrawSingleBars(hostObj, globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Arc
                    // On a straight host with a circular polyline, no start or end angle is
                    // passed; only the center and the radius describe the bar.
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X -boundBox[0].X)/2, 
                                            boundBox[0].Y + (boundBox[1].Y -boundBox[0].Y) /2, 
                                            boundBox[0].Z + (boundBox[1].Z -boundBox[0].Z) /2);

                    if (!base.DrawSingleBars(hostObj, ArcCenter, radius, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBarsCG(XYZArray pline, XYZ normal, Double startCoor,
            nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            // This needs at least two points, as the Revit-type version does.
            if (pline.Size < 2)
            {
                return (false);
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZ normalBar;
                XYZArray globPoints;
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;

                Element hostObj =
                    RebarSketch.familyInst;

                globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc ArcObj =
                        RebarSketch as nsGeometry.REXElementArc;

                    REXTurnAngleOrient TAO =
                        ArcObj.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    #region Calculation Offset
                    // The bar description carries its diameter directly, so no lookup through a
                    // Revit bar type is needed.
                    Double curDiam = rebarType.Diameter;
                    XYZ firstPoint = new XYZ(pline[0].X, pline[0].Y, pline[0].Z);
                    XYZ secondPoint = new XYZ(pline[pline.Size - 1].X, pline[pline.Size - 1].Y, pline[pline.Size - 1].Z);

                    firstPoint = this.CorrectedPt(firstPoint, secondPoint, rebarHook1, curDiam);
                    secondPoint = this.CorrectedPt(secondPoint, firstPoint, rebarHook2, curDiam);
                    
                    Double xStart = firstPoint.X - startCoor;
                    // The offsets are measured against this element's own length, as in
                    // DrawSingleBars.
                    Double xEnd = secondPoint.X - (startCoor + this.m_rexElemMngr.Length(Index));
                    #endregion

                    XYZ center = REXGeometryRvt.TransformSinglePt2Global(ArcObj.rvtCenterPoint, curTransform);
                    firstPoint = REXGeometryRvt.TransformSinglePt2Global(firstPoint, curTransform);
                    center = new XYZ(center.X, center.Y, firstPoint.Z);
                    Double radius = REXGeometryRvt.GetDistance(firstPoint, center);

                    Double startAngle = this.GetStartAngle(RebarSketch);
                    Double endAngle = this.GetEndAngle(RebarSketch);

                    startAngle += this.GetAngle(xStart, radius);
                    endAngle += this.GetAngle(xEnd, radius);

                    // barParam goes to the arc routine, while ShapeCode is passed only to the
                    // straight and circular routines below.
                    if (!base.DrawSingleBarsArcCG(hostObj, center,
                        normalBar, radius, startAngle, endAngle, TAO, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam))
                    {
                        return (false);
                    }
                    #endregion
                }
                else if (!this.GetSectionCIRCLE(globPoints))
                {
                    #region Straight Bars
                    if (!base.DrawSingleBarsCG(hostObj, globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);


                    if (!base.DrawSingleBarsCG(hostObj, ArcCenter, radius, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBars(XYZArray pline, XYZ normal, Double startCoor,
            RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, List<Element> HostObj)
        {
            if (pline.Size < 2)
            {
                return (false);
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZ normalBar;
                XYZArray globPoints;
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;

                Element hostObj =
                    RebarSketch.familyInst;
                // Host substitution changes only which element the bars attach to. The geometry
                // still comes from the managed element's transform and arc.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }

                globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc ArcObj =
                        RebarSketch as nsGeometry.REXElementArc;

                    REXTurnAngleOrient TAO =
                        ArcObj.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    #region Calculation Offset
                    Double curDiam = this.GetDiameter(rebarType);
                    XYZ firstPoint = new XYZ(pline[0].X, pline[0].Y, pline[0].Z);
                    XYZ secondPoint = new XYZ(pline[pline.Size - 1].X, pline[pline.Size - 1].Y, pline[pline.Size - 1].Z);

                    firstPoint = this.CorrectedPt(firstPoint, secondPoint, rebarHook1, curDiam);
                    secondPoint = this.CorrectedPt(secondPoint, firstPoint, rebarHook2, curDiam);


                    Double xStart = firstPoint.X - startCoor;
                    // The end offset uses this element's length, so the same local bar fits beams
                    // of different lengths.
                    Double xEnd = secondPoint.X - (startCoor + this.m_rexElemMngr.Length(Index));
                    #endregion

                    XYZ center = REXGeometryRvt.TransformSinglePt2Global(ArcObj.rvtCenterPoint, curTransform);
                    firstPoint = REXGeometryRvt.TransformSinglePt2Global(firstPoint, curTransform);
                    center = new XYZ(center.X, center.Y, firstPoint.Z);
                    Double radius = REXGeometryRvt.GetDistance(firstPoint, center);

                    Double startAngle = this.GetStartAngle(RebarSketch);
                    Double endAngle = this.GetEndAngle(RebarSketch);

                    startAngle += this.GetAngle(xStart, radius);
                    endAngle += this.GetAngle(xEnd, radius);

                    if (!base.DrawSingleBarsArc(hostObj, center,
                        normalBar, radius, startAngle, endAngle, TAO, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }
                else if (!this.GetSectionCIRCLE(globPoints))
                {
                    #region Straight Bars
                    if (!base.DrawSingleBars(hostObj, globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    if (!base.DrawSingleBars(hostObj, ArcCenter, radius, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Draw single bars
        /// </summary>
        public Boolean DrawSingleBarsCG(XYZArray pline, XYZ normal, Double startCoor,
            nsStructural.REXBar rebarType, nsStructural.REXHook rebarHook1, nsStructural.REXHook rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, List<Element> HostObj, nsStructural.REXBarParam barParam, string ShapeCode)
        {
            if (pline.Size < 2)
            {
                return (false);
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZ normalBar;
                XYZArray globPoints;
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;

                Element hostObj =
                    RebarSketch.familyInst;
                // This host list follows the same rule as in the other overloads, and later
                // elements keep their own instances.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }

                globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.ARC)
                {
                    #region Arc
                    nsGeometry.REXElementArc ArcObj =
                        RebarSketch as nsGeometry.REXElementArc;

                    REXTurnAngleOrient TAO =
                        ArcObj.sideOrient ?
                        REXTurnAngleOrient.Clockwise : REXTurnAngleOrient.Antirectangular;

                    #region Calculation Offset
                    // The diameter comes from the REXBar here, so the half-diameter hook
                    // correction uses the description's size.
                    Double curDiam = rebarType.Diameter;
                    XYZ firstPoint = new XYZ(pline[0].X, pline[0].Y, pline[0].Z);
                    XYZ secondPoint = new XYZ(pline[pline.Size - 1].X, pline[pline.Size - 1].Y, pline[pline.Size - 1].Z);

                    firstPoint = this.CorrectedPt(firstPoint, secondPoint, rebarHook1, curDiam);
                    secondPoint = this.CorrectedPt(secondPoint, firstPoint, rebarHook2, curDiam);


                    Double xStart = firstPoint.X - startCoor;
                    Double xEnd = secondPoint.X - (startCoor + this.m_rexElemMngr.Length(Index));
                    #endregion

                    XYZ center = REXGeometryRvt.TransformSinglePt2Global(ArcObj.rvtCenterPoint, curTransform);
                    firstPoint = REXGeometryRvt.TransformSinglePt2Global(firstPoint, curTransform);
                    center = new XYZ(center.X, center.Y, firstPoint.Z);
                    Double radius = REXGeometryRvt.GetDistance(firstPoint, center);

                    Double startAngle = this.GetStartAngle(RebarSketch);
                    Double endAngle = this.GetEndAngle(RebarSketch);

                    startAngle += this.GetAngle(xStart, radius);
                    endAngle += this.GetAngle(xEnd, radius);

                    if (!base.DrawSingleBarsArcCG(hostObj, center,
                        normalBar, radius, startAngle, endAngle, TAO, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam))
                    {
                        return (false);
                    }
                    #endregion
                }
                else if (!this.GetSectionCIRCLE(globPoints))
                {
                    #region Straight Bars
                    if (!base.DrawSingleBarsCG(hostObj, globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode))
                    {
                        return (false);
                    }
                    #endregion
                }
                else
                {
                    #region Arc
                    Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                    XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);

                    XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                            boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                            boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                    if (!base.DrawSingleBarsCG(hostObj, ArcCenter, radius, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2, barParam, ShapeCode))
                    {
                        return (false);
                    }
                    #endregion
                }

                CreateEvents();
            }

            return true;
        }
        /// <summary>
        /// !!!- Draw single stirrup
        /// </summary>
        public Boolean DrawSingleStirrup(double[] pline, double[] normal, double startCoor, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            // Only the first triple of normal is used, after conversion.
            XYZArray convNormal = REXGeometryRvt.DoubleArrayToXYZArray(normal);

            return (this.DrawSingleStirrup(points, convNormal[0], startCoor, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2));
        }
        /// <summary>
        /// !!!- Draw single stirrup
        /// </summary>
        public Boolean DrawSingleStirrup(XYZArray pline, XYZ normal, double startCoor, RebarBarType rebarType, RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2)
        {
            if (pline.Size < 2)
            {
                return (false);
            }
            // The polyline is placed on every element with that element's transform.
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                XYZ normalBar;
                XYZArray globPoints;
                nsGeometry.REXElement RebarSketch =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     RebarSketch.rvtTransform;

                Element hostObj =
                    RebarSketch.familyInst;

                globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                normalBar =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                // Stirrups are drawn only on straight hosts. On a curved host nothing is created,
                // yet CreateEvents still runs and raises the event again for the last rebar in the
                // list, if there is one.
                if (RebarSketch.typeCurveObj ==
                    nsGeometry.REXCurveType.LINE)
                {
                    // On a straight host the polyline is drawn as given. When its fitted radius is
                    // nonzero, it is drawn as a circle around the bounding-box middle instead.
                    if (!this.GetSectionCIRCLE(globPoints))
                    {
                        #region Straight Stirrup
                        if (!base.DrawSingleStirrup(hostObj, globPoints, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                        {
                            return (false);
                        }
                        #endregion
                    }
                    else
                    {
                        #region Arc
                        Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                        XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);
                                                
                        XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X -boundBox[0].X)/2, 
                                                boundBox[0].Y + (boundBox[1].Y -boundBox[0].Y) /2, 
                                                boundBox[0].Z + (boundBox[1].Z -boundBox[0].Z) /2);

                        if (!base.DrawSingleStirrup(hostObj, ArcCenter, radius, normalBar, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                        {
                            return (false);
                        }
                        #endregion
                    }
                }
                CreateEvents();
            }
            // The result is true even when some elements were curved and received nothing.
            return true;
        }
        /// <summary>
        /// !!!- Draw spiral bar 
        /// </summary>
        public Boolean DrawSpiralBars(XYZArray pline, XYZ normal, double height, double pitch, RebarBarType rebarType,
            RebarHookType rebarHook1, RebarHookType rebarHook2, REXTypeHookOrient OrientHook1, REXTypeHookOrient OrientHook2, List<Element> HostObj)
        {
            // At least two points are required, as in the other polyline draw methods. Otherwise
            // false is returned with no progress step.
            if (pline.Size < 2)
            {
                return false;
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement rexEl =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     rexEl.rvtTransform;

                Element hostObj =
                    rexEl.familyInst;
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                XYZ normalSpir =
                    REXGeometryRvt.TransformVector2Global(normal, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                // A spiral is always treated as circular. The radius is fitted from the points,
                // and the axis passes through the bounding-box middle.
                Double radius = nsGeometry.REXGeometryRvt.GetRadius(globPoints);
                XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(globPoints);

                XYZ ArcCenter = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2,
                                        boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                                        boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);

                // height and pitch are passed through unchanged, so every element gets the same
                // spiral dimensions. Only the center and the axis direction vary by element.
                if (!base.DrawSpiralBars(hostObj, ArcCenter, radius, height, pitch, normalSpir, rebarType, rebarHook1, rebarHook2, OrientHook1, OrientHook2))
                {
                    return (false);
                }

                CreateEvents();
            }
            return true;
        }
        /// <summary>
        /// Insert REBAR Mesh
        /// </summary>
        public Boolean DrawMesh(double[] pline, double[] direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor,
            RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh)
        {
            // The flat pline and direction are converted before the call is delegated to the
            // XYZArray overload.
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convDirection = REXGeometryRvt.DoubleArrayToXYZArray(direction);
            // Only the first converted direction vector is used.
            return (this.DrawMesh(points, convDirection[0], spaceMajor, spaceMinor, rebarTypeMajor, rebarTypeMinor, rebarHookMajor, rebarHookMinor, numMesh));
        }
        /// <summary>
        /// Insert REBAR Mesh
        /// </summary>
        public Boolean DrawMesh(double[] pline, double[] direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor,
            RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh, List<Element> HostObj)
        {
            XYZArray points = REXGeometryRvt.DoubleArrayToXYZArray(pline);
            XYZArray convDirection = REXGeometryRvt.DoubleArrayToXYZArray(direction);
            return (this.DrawMesh(points, convDirection[0], spaceMajor, spaceMinor, rebarTypeMajor, rebarTypeMinor, rebarHookMajor, rebarHookMinor, numMesh, HostObj));
        }
        /// <summary>
        /// Insert REBAR Mesh
        /// </summary>
        public Boolean DrawMesh(XYZArray pline, XYZ direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor,
            RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh)
        {
            // At least two points are needed. Otherwise false is returned with nothing drawn and
            // no progress step.
            if (pline.Size < 2)
            {
                return (false);
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement rexEl =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     rexEl.rvtTransform;

                Element hostObj =
                    rexEl.familyInst;
                // The boundary points and the direction are moved into each element's frame. The
                // direction is rotated only.
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                XYZ directMesh =
                    REXGeometryRvt.TransformVector2Global(direction, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                // Spacing and bar counts are passed on unchanged for each element. The mesh is
                // only translated and rotated per beam.
                if (!base.DrawMesh(hostObj, globPoints, directMesh, spaceMajor, spaceMinor, rebarTypeMajor,
                    rebarTypeMinor, rebarHookMajor, rebarHookMinor, numMesh))
                {
                    return (false);
                }

                CreateEvents();
            }
            return true;
        }
        /// <summary>
        /// Insert REBAR Mesh
        /// </summary>
        public Boolean DrawMesh(XYZArray pline, XYZ direction, double spaceMajor, double spaceMinor, RebarBarType rebarTypeMajor,
            RebarBarType rebarTypeMinor, RebarHookType rebarHookMajor, RebarHookType rebarHookMinor, int numMesh, List<Element> HostObj)
        {
            if (pline.Size < 2)
            {
                return (false);
            }
            for (Int32 Index = 0; Index < this.m_rexElemMngr.Count; Index++)
            {
                #region Variable
                nsGeometry.REXElement rexEl =
                    this.m_rexElemMngr.REXElement(Index);
                nsGeometry.TransformRvt curTransform =
                     rexEl.rvtTransform;

                Element hostObj =
                    rexEl.familyInst;
                // A host from the list overrides the element's family instance, as in the other
                // overloads that take a host list.
                if (HostObj.Count > Index)
                {
                    hostObj = HostObj[Index];
                }
                XYZArray globPoints =
                    REXGeometryRvt.TransformManyPt2Global(pline, curTransform);

                XYZ directMesh =
                    REXGeometryRvt.TransformVector2Global(direction, curTransform);

                if (this.m_ProgressVisit)
                {
                    this.m_Progress.Step();
                }
                #endregion

                if (!base.DrawMesh(hostObj, globPoints, directMesh, spaceMajor, spaceMinor, rebarTypeMajor,
                    rebarTypeMinor, rebarHookMajor, rebarHookMinor, numMesh))
                {
                    return (false);
                }

                CreateEvents();
            }
            return true;
        }
        #endregion
        #endregion Public
        #region Private
        /// <summary>
        /// !!!- regenerer events
        /// </summary>
        private void CreateEvents()
        {
            // Only the last rebar in the drawn list is reported, so one event is raised per call
            // however many rebars the call created.
            ReadOnlyCollection<Rebar> actRebars = this.GetDrawRebar;
            // Without subscribers nothing is raised, and with an empty drawn list nothing is
            // raised either.
            if (actRebars.Count > 0 && this.GenerateReinfForElement != null)
            {
                // If a draw step adds no rebar, the same last rebar as before is reported again.
                this.GenerateReinfForElement(actRebars[actRebars.Count - 1]);
            }
        }
        /// <summary>
        /// !!!- Get offset point
        /// </summary>
        private XYZ GetOffsetPt(XYZ normal, XYZArray pline, Double start)
        {
            // This is the middle of the polyline's bounding box moved start units along the
            // normal. It is a unit offset only when the normal is a unit vector.
            XYZArray boundBox = REXGeometryRvt.GetBoundaryBox(pline);
            // Example: a box from (0,0,0) to (2,4,6) gives the center (1,2,3). start 2 along the
            // normal (0,0,1) moves it to (1,2,5).
            XYZ center = new XYZ(boundBox[0].X + (boundBox[1].X - boundBox[0].X) / 2, 
                boundBox[0].Y + (boundBox[1].Y - boundBox[0].Y) / 2,
                boundBox[0].Z + (boundBox[1].Z - boundBox[0].Z) / 2);
            center = new XYZ(center.X + start * normal.X, center.Y + start * normal.Y,
                center.Z + start * normal.Z);

            return (center);
        }
        /// <summary>
        /// !!!- Convert stirpt
        /// </summary>
        private XYZArray GetConvertStirrPt(XYZArray pline)
        {
            // A closed polyline is rotated so that it begins at the vertex before the repeated end
            // point and ends on that vertex again. Example: A,B,C,A becomes C,A,B,C.
            Int32 lastIndex = pline.Size - 1;
            if (this.CloseBar(pline))
            {
                XYZArray newPline = new XYZArray();
                // lastIndex − 1 is the last vertex before the repeated closing point, and it
                // becomes the new start.
                XYZ newPt = pline[lastIndex - 1];
                newPline.Append(newPt);
                // The loop copies points 0 to lastIndex − 1. This drops the duplicate closing
                // point and ends on the chosen start vertex, so the result stays closed.
                for (Int32 Index = 0; Index < lastIndex; Index++)
                {
                    newPt = pline[Index];
                    newPline.Append(newPt);
                }

                // The result has as many points as the input.
                return (newPline);
            }

            // An open polyline is returned as the same instance, not a copy.
            return (pline);
        }
        /// <summary>
        /// !!!- Check the open bar
        /// </summary>
        protected Boolean CloseBar(XYZArray pline)
        {
            // Closed means the first and last points coincide within the tolerance of
            // CompareTwoVal. A one-point list counts as closed.
            Int32 lastIndex = pline.Size - 1;
            XYZ fstPoint = pline[0];
            XYZ secPoint = pline[lastIndex];

            if (!this.CompareTwoVal(fstPoint, secPoint))
            {
                return (false);
            }
            
            return (true);
        }
        /// <summary>
        /// !!!- Compare two value
        /// </summary>
        protected Boolean CompareTwoVal(XYZ Pt1, XYZ Pt2)
        {
            // The angular epsilon is reused here as a per-axis length tolerance, so points count
            // as equal when every coordinate differs by less than it.
            if (Math.Abs(Pt1.X - Pt2.X) < this.m_Eps &&
                Math.Abs(Pt1.Y - Pt2.Y) < this.m_Eps &&
                Math.Abs(Pt1.Z - Pt2.Z) < this.m_Eps)
            {
                return (true);
            }

            return (false);
        }
        /// <summary>
        /// !!!- Correct the bar point
        /// </summary>
        private XYZ CorrectedPt(XYZ FstPt, XYZ SecPt, RebarHookType Hook, Double diam)
        {
            // The shift is half a bar diameter along the line from FstPt to SecPt. It is applied
            // only when the end has a hook.
            XYZ vector = nsGeometry.REXGeometryRvt.Subtract(SecPt, FstPt);
            // The direction is normalized first, so the shift does not depend on the distance
            // between the two points.
            vector = nsGeometry.REXGeometryRvt.GetUnitVector(vector);
            vector = nsGeometry.REXGeometryRvt.Multiply(vector, diam / 2);

            // Example: FstPt (0,0,0), SecPt (10,0,0), diameter 0.02 and a hook give (0.01,0,0).
            // Without a hook the point is returned unchanged.
            if (Hook != null)
            {
                return (new XYZ(FstPt.X + vector.X, FstPt.Y + vector.Y, FstPt.Z + vector.Z));
            }

            return (FstPt);
        }
        /// <summary>
        /// !!!- Get arc angle from chord length and radius
        /// </summary>
        private Double GetAngle(Double Length, Double Rad)
        {
            // With a zero radius the angle is zero. Math.Asin returns NaN when the absolute value
            // of Length/2/Rad is above 1, that is, when the chord is longer than the diameter.
            Double arg = 0f;
            if (Rad != 0)
            {
                // Example: a chord of −1 on radius 5 gives arg −0.1 and an angle of about −0.2003.
                // The sign follows the chord, so negative offsets move the angle back.
                arg = Length / 2 / Rad;
            }
            
            // The angle is found from chord length: θ = 2·asin(c / 2r). Example: c = 1 and r = 1
            // give π/3.
            return (Math.Asin(arg) * 2);
        }
        /// <summary>
        /// !!!- Get lenght hook
        /// </summary>
        private Double GetLengthHook(RebarHookType hookObj, double diamBend, double diamBar)
        {
            // With no hook the extra length is zero.
            Double Length = 0.0;
            if (hookObj != null)
            {
                // GetHookAng reads the hook type's bend angle through the base class, and it is
                // treated as radians below.
                Double hookAngle = this.GetHookAng(hookObj);
                
                // Hook length is the bend arc plus the straight tail plus half a bar, minus the
                // half bend already counted in the leg. Example: angle π/2, bend 0.1, diam 0.02
                // and factor 12 give −0.05 + 0.0785 + 0.24 + 0.01 = 0.2785.
                Length -= diamBend / 2;
                // The angle is used as radians, so arc length = angle × bend radius.
                Length += hookAngle * 2 * Math.PI * (diamBend / 2) / (2 * Math.PI);
                // The tail length is the hook's length factor times the bar diameter.
                Length += this.GetHookLenFactor(hookObj) * diamBar;
                Length += diamBar / 2;
            }

            return (Length);
        }
        /// <summary>
        /// !!!- GEt lenght from hook
        /// </summary>
        private Double GetLengthHookCG(nsStructural.REXHook hookObj, double diamBend, double diamBar)
        {
            Double Length = 0.0;
            if (null != hookObj)
            {
                // This uses the same formula as GetLengthHook, with the angle and the length
                // factor read from the hook description.
                Double hookAngle = hookObj.Angle;

                Length -= diamBend / 2;
                Length += hookAngle * 2 * Math.PI * (diamBend / 2) / (2 * Math.PI);
                // Example: angle π, bend 0.1, diameter 0.02 and factor 5 give −0.05 + 0.1571 + 0.1
                // + 0.01 ≈ 0.2171.
                Length += hookObj.LenFactory * diamBar;
                Length += diamBar / 2;
            }

            return (Length);
        }
        /// <summary>
        /// !!!- check an its aux type of curve
        /// </summary>
        private Boolean GetSectionCIRCLE(XYZArray points)
        {
            // Exact comparison: any nonzero fitted radius, however small, makes the section count
            // as circular.
            if (nsGeometry.REXGeometryRvt.GetRadius(points) == 0.0)
            {
                return (false);
            }

            return (true);
        }
        /// <summary>
        /// !!!- Get start angle
        /// </summary>
        private Double GetStartAngle(nsGeometry.REXElement RexObj)
        {
            // The angle of the host arc's start point is returned, measured around its center. All
            // three points are moved to model coordinates with the arc's own transform.
            nsGeometry.REXElementArc Obj = RexObj as nsGeometry.REXElementArc;

            if (Obj != null)
            {
                XYZ start =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtStartPoint, Obj.rvtTransform);
                XYZ end =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtEndPoint, Obj.rvtTransform);
                XYZ center =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtCenterPoint, Obj.rvtTransform);

                // Both end angles are computed so that either one can be returned, depending on
                // sideOrient.
                Double startAngle = REXGeometryRvt.AngleBetweenX(center, start);
                Double endAngle = REXGeometryRvt.AngleBetweenX(center, end);

                // On a clockwise arc the host's start and end are swapped, so angles always run
                // from the returned start toward the returned end. GetEndAngle swaps the same way.
                if (Obj.sideOrient)
                {
                    return (endAngle);
                }

                return (startAngle);
            }

            // A host that is not an arc gives angle zero.
            return (0.0);
        }        
        /// <summary>
        /// !!!- Get end angle
        /// </summary>
        private Double GetEndAngle(nsGeometry.REXElement RexObj)
        {
            // This mirrors GetStartAngle and computes the same two angles from the same
            // transformed points.
            nsGeometry.REXElementArc Obj =
                RexObj as nsGeometry.REXElementArc;
            if (Obj != null)
            {

                XYZ start =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtStartPoint, Obj.rvtTransform);
                XYZ end =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtEndPoint, Obj.rvtTransform);
                XYZ center =
                    REXGeometryRvt.TransformSinglePt2Global(Obj.rvtCenterPoint, Obj.rvtTransform);

                Double startAngle = REXGeometryRvt.AngleBetweenX(center, start);
                Double endAngle = REXGeometryRvt.AngleBetweenX(center, end);

                if (Obj.sideOrient)
                {
                    // This swaps in the opposite direction to GetStartAngle, which keeps the pair
                    // consistent.
                    return (startAngle);
                }

                return (endAngle);
            }

            return (0.0);
        }
        #endregion Private
    }
#pragma warning restore CS0419 //For compatibility
}
