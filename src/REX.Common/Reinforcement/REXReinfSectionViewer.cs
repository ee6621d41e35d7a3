/*
 * Shows a reinforcement cross-section in an embedded REXDrawingControl2D: the section outline,
 * bars as circles, and stirrups as strips of quads built from their point chain, with corner bends
 * and end hooks expanded into arc points. Points from the section, bars and text grow BoundingBox,
 * which ZoomAll fits to the view; Clear resets both the box and the drawing. Hovering and left
 * clicks hit-test the stirrup and bar layers and redraw the element found on the hovered or
 * selected layer. A click that changes the selection raises SelectedItemChanged.
 */
using REX.Common.Engine.Controls;
using REX.Common.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Reinforcement
{
    internal class REXReinfSectionViewer : UserControl
    {
        public static string LayerSection = "Section";
        public static string LayerBars = "Longidual";
        public static string LayerStirrups = "Stirrups";
        public static string LayerDescription = "Description";
        public static string LayerSelected = "Selected";
        public static string LayerHovered = "Hovered";
        /// <summary>
        /// Step count for every arc, both corner bends and hooks; being static, a change affects
        /// all viewers.
        /// </summary>
        public static int AngleDiscreetCount = 20;
        public delegate void EventSelectedItemChanged(object sender, object item);
        public event EventSelectedItemChanged SelectedItemChanged;
        /// <summary>
        /// Tag of the selected drawn element, an RnfStirrup or RnfBar, or null when nothing is
        /// selected.
        /// </summary>
        private object SelectedElement;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ColorSelected { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ColorHovered { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public REXDrawingControl2D Viewer { get; private set;}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public BoundingBoxREXxyz BoundingBox { get; private set; }

        /// <summary>
        /// Viewer must exist before the Init calls, which add layers and handlers to it, and
        /// BoundingBox stays null until Clear creates the first empty box.
        /// </summary>
        public REXReinfSectionViewer()
        {
            Viewer = new REXDrawingControl2D();
            Viewer.Dock = DockStyle.Fill;
            Controls.Add(Viewer);
            InitDrawingSetting();
            InitLayers();
            InitDrawingTools();
            Clear();
        }
       
        #region PRIVATE 
        private void InitLayers()
        {
            // Bars and stirrups are the only layers added with the last flag true, and the only
            // layers GetHoveredItem queries.
            Viewer.AddLayer(LayerSection, true, false);
            Viewer.AddLayer(LayerBars, true, true);
            Viewer.AddLayer(LayerStirrups, true, true);
            Viewer.AddLayer(LayerDescription, true, false);
            Viewer.AddLayer(LayerSelected, true, false);
            Viewer.AddLayer(LayerHovered, true, false);
        }

        private void InitDrawingTools()
        {
            ColorSelected = Color.Blue;
            ColorHovered = Color.LightGreen;
        }

        private void InitDrawingSetting()
        {
            Viewer.DrawByLayer = true;
            Viewer.ZoomFreeze = true;
            Viewer.TransFreeze = true;
            Viewer.MouseMove += Viewer_MouseMove;
            Viewer.MouseClick += Viewer_MouseClick;
            Viewer.MouseLeave += Viewer_MouseLeave;
        }

        public void Clear()
        {
            BoundingBox = new BoundingBoxREXxyz();
            Viewer.RemoveAllElements();
        }

        public void ZoomAll()
        {
            // get coords
            var max_X = BoundingBox.Max.x;
            var min_X = BoundingBox.Min.x;
            var max_Y = BoundingBox.Max.y;
            var min_Y = BoundingBox.Min.y;

            const double ratio = 0.1;

            var delta_X = ratio * (max_X - min_X);
            var delta_Y = ratio * (max_Y - min_Y);

            var ratio_X = (max_X - min_X + 2.0 * delta_X) / Viewer.Width;
            var ratio_Y = (max_Y - min_Y + 2.0 * delta_Y) / Viewer.Height;

            var zoom_factor = 0.0;
            var dx = 0.0;
            var dy = 0.0;

            // Pads the box by 10% per side and lets the axis needing more model units per pixel
            // govern, centring the other axis; zoom_factor is the model height the view spans.
            // Example: a 100 by 50 box in a 200 by 200 view gives ratio_X 120/200 = 0.6 over
            // ratio_Y 60/200 = 0.3, so zoom_factor = 120, the Y padding is dropped, dy = (120 -
            // 50)/2 = 35, and the corner is (-10, -35).
            if (ratio_X > ratio_Y)
            {
                zoom_factor = ratio_X * Viewer.Height;
                var size_pov_Y = zoom_factor - (max_Y - min_Y);
                delta_Y = 0.0;
                dy = size_pov_Y / 2.0;
            }
            else
            {
                // Here Y governs: zoom_factor is the padded Y extent, and the visible X width,
                // Width * zoom_factor / Height, minus the box width is split evenly on both sides.
                zoom_factor = ratio_Y * Viewer.Height;
                var size_pov_X = Viewer.Width * zoom_factor / Viewer.Height - (max_X - min_X);
                delta_X = 0.0;
                dx = size_pov_X / 2.0;
            }

            // zoom
            Viewer.Zoom(new XYdbl((min_X - delta_X) - dx, (min_Y-delta_Y) - dy), zoom_factor);
        }

        /// <summary>
        /// Stirrups never add to BoundingBox, here or when redrawn, so ZoomAll does not account for
        /// their points.
        /// </summary>
        public void DrawStirrup(RnfStirrup stirrup, Brush brush, bool forSelection, bool closed)
        {
            var pen = new Pen(brush, 1.0f);
            DrawStirrup(stirrup, brush, forSelection, pen, false, LayerStirrups, closed);            
        }

        private void DrawStirrup(RnfStirrup stirrup, Brush brush, bool forSelection, Pen pen, bool add2BB, string layer, bool closed)
        {
            // Tolerances are set to one hundredth of the bar diameter for the whole build and
            // restored at the end; the save and restore must stay paired.
            REXGeometry.SaveEpsilon();
            var epsilon = stirrup.dblDiam / 100;
            REXGeometry.EpsilonLength = REXGeometry.EpsilonDouble = epsilon;
            var points = new List<REXxyz>();

            for (var index = 0; index < stirrup.intNumPts; index++)
            {
                // dblPoints holds three values per point and only x and y are read, so at least
                // intNumPts * 3 values are expected.
                var pt = new REXxyz(stirrup.dblPoints[index * 3], stirrup.dblPoints[index * 3 + 1]);
                if (add2BB)
                {
                    BoundingBox.AddPoint(pt);
                }
                points.Add(pt);
            }

            // with bending
            points = ApplyBending(points, stirrup.dblBend / 2 + stirrup.dblDiam / 2);

            // with hooking
            REXxyz hookOrientStart = null;
            REXxyz hookOrientEnd = null;
            if (stirrup.dblHookDirStart != null)
                hookOrientStart = new REXxyz(stirrup.dblHookDirStart);
            if (stirrup.dblHookDirEnd != null)
                hookOrientEnd = new REXxyz(stirrup.dblHookDirEnd);

            // Closed stirrups hook straight from the end point, while open ones pass the bar
            // diameter so GetHook pulls each hook back by a further half diameter.
            var offsetDist = closed ? 0 : stirrup.dblDiam;       
            // Hook angles are stored in degrees and converted to radians; the hook bend radius is
            // half of dblHookBend plus half the diameter.
            points = ApplyHooks(points, stirrup.intHookStart * Math.PI / 180, stirrup.dblHookStartLen, hookOrientStart,
                                        stirrup.intHookEnd * Math.PI / 180, stirrup.dblHookEndLen, hookOrientEnd,
                                        stirrup.dblHookBend / 2 + stirrup.dblDiam / 2, offsetDist);

            // polygon curve
            points = GeneratePolygon(points, stirrup.dblDiam);

            // GeneratePolygon returns one offset side followed by the other side reversed, so n
            // centre points give 2n points and point i pairs with point 2n - 1 - i. Each quad
            // spans segment i to i + 1 on both sides; with n = 3 the quads are 0,1,4,5 and
            // 1,2,3,4.
            for (var i = 0; i < points.Count / 2 - 1; i++)
            {
                var polyPoints = new List<XYdbl>();
                polyPoints.Add(new XYdbl(points[i].x, points[i].y));
                polyPoints.Add(new XYdbl(points[i + 1].x, points[i + 1].y));
                polyPoints.Add(new XYdbl(points[points.Count - i - 2].x, points[points.Count - i - 2].y));
                polyPoints.Add(new XYdbl(points[points.Count - i - 1].x, points[points.Count - i - 1].y));

                var elem = Viewer.AddPolyg(polyPoints, pen, brush, true, layer, true, forSelection);
                // Every quad carries the stirrup as Tag, so hit-testing any piece yields the whole
                // stirrup.
                elem.Tag = stirrup;
            }

            REXGeometry.RestoreEpsilon();
        }

        private void DrawBar(RnfBar bar, Brush brush, bool forSelection, Pen pen, bool add2BB, string layer)
        {
            // Only the first two values of dblPoints are used, as the centre of a circle of
            // diameter dblDiam.
            var pos = new REXxyz(bar.dblPoints[0], bar.dblPoints[1]);
            if (add2BB)
            {
                BoundingBox.AddPoint(pos);
            }

            var elem = Viewer.AddEllipse(pos.x, pos.y, bar.dblDiam, bar.dblDiam, pen, brush, layer, true, forSelection, 0, false);
            elem.Tag = bar;
        }

        public void DrawBar(RnfBar bar, Brush brush, bool forSelection)
        {
            var pen = new Pen(brush, 1.0f);
            DrawBar(bar, brush, forSelection, pen, true, LayerBars);
        }

        public void DrawSection(List<REXxyz> section, Pen pen, Brush brush)
        {
            foreach (var point in section)
            {
                BoundingBox.AddPoint(point);
            }
            // The section sits on a layer that hit-testing never queries, so it cannot be hovered
            // or selected.
            Viewer.AddPolyg(GetList(section), pen, brush, true, LayerSection, true, false);
        }

        public void DrawText(string text, REXxyz point, double textHeight, string fontName, Brush fontBrush, FontStyle fontStyle)
        {
            // Only the anchor point grows BoundingBox, not the text's extent.
            BoundingBox.AddPoint(point);
            Viewer.AddText(point.x, point.y, text, textHeight, fontName, fontBrush, fontStyle, LayerDescription, true);          
        }

        public void DrawText(string text, REXxyz point, REXxyz offset, int fontHeight, string fontName, Brush fontBrush, FontStyle fontStyle)
        {
            // As in the other overload, only the anchor grows the box.
            BoundingBox.AddPoint(point);
            
            Viewer.AddStaticDesc(point.x, (point.y), text, fontHeight, fontName, fontBrush, fontStyle, null, null, offset.x, offset.y, false, false, LayerDescription, true);   
        }

        private List<XYdbl> GetList(List<REXxyz> points)
        {
            var lst = new List<XYdbl>();
            foreach (var point in points)
            {
                lst.Add(new XYdbl(point.x, point.y));
            }
            return lst;
        }

        /// <summary>
        /// Builds the closed outline of a strip of width offset around the centre line: one-sided
        /// offset points in order, then the same offset over a reversed copy, which lands on the
        /// other side because the walking direction flips.
        /// </summary>
        private List<REXxyz> GeneratePolygon(List<REXxyz> points, double offset)
        {
            var ptsInRev = new List<REXxyz>(points);
            var polyPoints = new List<REXxyz>();
            polyPoints.AddRange(GeneratePolygonOneSide(ptsInRev, offset / 2));
            ptsInRev.Reverse();
            polyPoints.AddRange(GeneratePolygonOneSide(ptsInRev, offset / 2));
            return polyPoints;
        }

        private List<REXxyz> GeneratePolygonOneSide(List<REXxyz> points, double offset)
        {
            var results = new List<REXxyz>();
            for (var i = 0; i < points.Count; i++)
            {
                var ptPrev = i > 0 ? points[i - 1] : null;
                var ptNext = i < points.Count - 1 ? points[i + 1] : null;
                results.Add(GenerateOffsetPoint(ptPrev, points[i], ptNext, offset));
            }
            return results;
        }

        private REXxyz GenerateOffsetPoint(REXxyz ptPrev, REXxyz pt, REXxyz ptNext, double offset)
        {
            REXxyz point = null;
            // At an interior point both normals point left of the walking direction; the two
            // neighbouring segments are shifted by offset and their lines intersected, giving a
            // mitred corner. If no intersection is reported, the unshifted point is returned.
            if (ptPrev != null && ptNext != null)
            {
                var vectPrev = ptPrev.Subtract(pt).GetUnitVector();
                var vectNext = ptNext.Subtract(pt).GetUnitVector();

                var needPrev = REXGeometry.RotateXYClockwise(vectPrev, Math.PI / 2).GetUnitVector();
                var needNext = REXGeometry.RotateXYAntiClockwise(vectNext, Math.PI / 2).GetUnitVector();

                var m1 = new REXxyz(ptPrev.x + needPrev.x * offset, ptPrev.y + needPrev.y * offset);
                var m2 = new REXxyz(pt.x + needPrev.x * offset, pt.y + needPrev.y * offset);
                var n1 = new REXxyz(ptNext.x + needNext.x * offset, ptNext.y + needNext.y * offset);
                var n2 = new REXxyz(pt.x + needNext.x * offset, pt.y + needNext.y * offset);

                // The length tolerance is tightened to 1e-9 only for this test and restored on
                // both return paths.
                REXGeometry.SaveEpsilon();
                REXGeometry.EpsilonLength = 1e-9;
                REXxyz intersect;
                if (REXGeometry.IsIntersectionLine2D(m1, m2, n2, n1, false, out intersect))
                {
                    REXGeometry.RestoreEpsilon();
                    return intersect;
                }
                REXGeometry.RestoreEpsilon();
                return pt;                
            }
            else if (ptPrev != null)
            {
                // An end point has only one segment, so it moves along that segment's normal, on
                // the same side as interior points; a point with no neighbours comes back as an
                // unshifted copy.
                var vectPrev = ptPrev.Subtract(pt).GetUnitVector();
                point = REXGeometry.RotateXYClockwise(vectPrev, Math.PI / 2);
            }
            else if (ptNext != null)
            {
                var vectNext = ptNext.Subtract(pt).GetUnitVector();
                point = REXGeometry.RotateXYAntiClockwise(vectNext, Math.PI / 2);
            }

            if (point != null)
            {
                return new REXxyz(pt.x + offset * point.x, pt.y + offset * point.y);
            }

            return new REXxyz(pt);
        }

        /// <summary>
        /// Replaces the corner at pt2 by an arc of radius bendRadius tangent to both segments:
        /// tangent points lie bendRadius / tan(half angle) from the corner and the centre lies
        /// bendRadius / sin(half angle) along the bisector. For a right angle and radius 10, the
        /// tangent points are 10 from the corner, the centre is about 14.14 away, and the 90 degree
        /// turn takes 20 steps of 4.5 degrees.
        /// </summary>
        private List<REXxyz> GetBendingInMiddlePoint(REXxyz pt1, REXxyz pt2, REXxyz pt3, double bendRadius)
        {
            var vector1 = pt1.Subtract(pt2).GetUnitVector();
            var vector2 = pt3.Subtract(pt2).GetUnitVector();
            
            var vectorBetween = REXGeometry.AngleBetween(vector1, vector2);
            var angle = vectorBetween / 2;
            var tan = bendRadius / Math.Tan(angle);
            var hypotenuse = bendRadius / Math.Sin(angle);
            var vectorBis = vector1.Add(vector2).GetUnitVector();
            var vcenter = new REXxyz(pt2.x + vectorBis.x * hypotenuse, pt2.y + vectorBis.y * hypotenuse);
            var tan1 = new REXxyz(pt2.x + vector2.x * tan, pt2.y + vector2.y * tan);
            var tan2 = new REXxyz(pt2.x + vector1.x * tan, pt2.y + vector1.y * tan);

            //generate points
            var angleTurn = Math.PI - vectorBetween;
            var cw = REXGeometry.IsClockwiseOrientation(new List<REXxyz> {pt1, pt2, pt3});

            var res = new List<REXxyz>();
            res.Add(tan2);
            var angleTemp = angleTurn / AngleDiscreetCount;
            if (!cw)
            {
                angleTemp = -angleTemp;
            }
            // tan2, then AngleDiscreetCount - 1 rotated points, then tan1, giving
            // AngleDiscreetCount + 1 points; the rotation sign follows the orientation of the
            // three points, so the arc turns the way the corner does.
            for (var i = 0; i < AngleDiscreetCount - 1; i++)
            {
                res.Add(REXGeometry.RotateXYClockwise(res[res.Count - 1], vcenter, angleTemp));
            }

            res.Add(tan1);
            return res;
        }

        /// <summary>
        /// Fewer than three points come back as the same list. Otherwise the ends are kept and each
        /// interior corner becomes an arc built from its original neighbours; with the default
        /// count, n points become 2 + 21 * (n - 2).
        /// </summary>
        private List<REXxyz> ApplyBending(List<REXxyz> curve, double bendRadius)
        {
            var points = new List<REXxyz>();

            if (curve.Count < 3)
                return curve;

            points.Add(curve[0]);
            for (var i = 1; i < curve.Count - 1; i++)
            {
                var angles = GetBendingInMiddlePoint(curve[i-1], curve[i], curve[i+1], bendRadius);
                points.AddRange(angles);
            }
            points.Add(curve[curve.Count - 1]);

            return points;
        }

        /// <summary>
        /// Drops both end points and puts a hook in place of each. The start hook is built from
        /// curve[1] towards curve[0] and reversed so its points run along the curve. A skipped hook
        /// returns only its end point, so the curve keeps its ends. At least two points are needed.
        /// </summary>
        private List<REXxyz> ApplyHooks(List<REXxyz> curve, double angStart, double lengthStart, REXxyz orientStart, 
                                                            double angEnd, double lenghtEnd, REXxyz orientEnd, double radius, double diam)
        {
            var points = new List<REXxyz>();
            for (var i=1; i < curve.Count - 1; i++)
            {
                points.Add(curve[i]);
            }

            // end hook
            var eHook = GetHook(curve[curve.Count-2], curve[curve.Count-1], angEnd, radius, lenghtEnd, orientEnd, diam);
            var sHook = GetHook(curve[1], curve[0], angStart, radius, lengthStart, orientStart, diam);         
            sHook.Reverse();
            points.InsertRange(0, sHook);
            points.AddRange(eHook);
            return points;
        }

        /// <summary>
        /// Works in a local frame with origin start and X along the final segment; Y turns 90
        /// degrees to the side given by the signs of the cross product with orient and of ang. A
        /// zero angle or null orient gives only end1.
        /// </summary>
        private List<REXxyz> GetHook(REXxyz start, REXxyz end1, double ang, double r, double l, REXxyz orient, double diam)
        {
           var points = new List<REXxyz>();

            if (REXGeometry.IsEqual(Math.Abs(ang), 0) || orient == null)
            {
                return new List<REXxyz> { end1 };
            }

            var hookangle = Math.Abs(ang);

            // transform system
            var trans = new TransformREXxyz();
            var basisX = end1.Subtract(start).GetUnitVector();
            var angleSign = Math.Sign(basisX.CrossProduct(orient).z) * ang / Math.Abs(ang);
            var basisY = REXGeometry.RotateXYAntiClockwise(basisX, angleSign * Math.PI / 2);
            trans.BasisX = basisX;
            trans.BasisY = basisY;
            trans.Origin = start;

            var end = REXGeometry.TransformSinglePt2Local(end1, trans);
            // Backs the arc start off by the radius plus half of diam and places the centre r
            // along local Y, so the arc leaves the segment tangentially. Example: a 90 degree
            // hook, r = 5, diam = 0 and segment length L runs from (L - 5, 0) about (L - 5, 5) to
            // (L, 5), then the tail runs along Y by l.
            end.x -= (r + 0.5 * diam);

            // points
            var center = new REXxyz(end.x, r, 0);
            REXGeometry.Subtract(end, center);

            var numberOfRotations = AngleDiscreetCount;

            var angleDiscreetReal = hookangle / numberOfRotations;

            // first point
            var vect1 = REXGeometry.Subtract(end, center);

            // global
            var pt = REXGeometry.TransformSinglePt2Global(end, trans);
            var prevPt = new REXxyz(pt);
            points.Add(new REXxyz(pt));
            // The arc yields AngleDiscreetCount + 1 points, each rotated a further hookangle /
            // AngleDiscreetCount and mapped back to global coordinates.
            for (var i = 0; i < numberOfRotations; i++)
            {
                vect1 = REXGeometry.RotateXYAntiClockwise(vect1, angleDiscreetReal);
                prevPt = new REXxyz(pt);

                pt = REXGeometry.Add(vect1, center);
                pt = REXGeometry.TransformSinglePt2Global(pt, trans);
                points.Add(pt);
            }

            //last point
            REXxyz v;

            // The tail direction is set exactly for 90, 180 and 135 degree hooks; for any other
            // angle it is taken from the last arc chord.
            if (Math.Abs(hookangle - Math.PI / 2) < REXGeometry.EpsilonRadian)
            {
                v = basisY;
            }
            else if (Math.Abs(hookangle - Math.PI) < REXGeometry.EpsilonRadian)
            {
                v = new REXxyz(-basisX.x, -basisX.y, 0);
            }
            else if (Math.Abs(hookangle - 3 * Math.PI / 4) < REXGeometry.EpsilonRadian)
            {
                v = REXGeometry.RotateXYAntiClockwise(basisX, angleSign * hookangle);
                v = v.GetUnitVector();
            }
            else
            {
                v = REXGeometry.Subtract(pt, prevPt);
                v = REXGeometry.GetUnitVector(v);
            }

            // Scaling the unit direction by l gives the straight tail, whose end is the hook's
            // last point.
            v.x = v.x * l;
            v.y = v.y * l;
            var p = REXGeometry.Add(pt, v);
            points.Add(p);
            return points;
        }

        /// <summary>
        /// Selects in code and redraws the highlight without raising SelectedItemChanged.
        /// </summary>
        public void SetSelectedElement(object selectedObj)
        {
            SelectedElement = selectedObj;
            RedrawSelected();
        }

        #endregion

        #region EVENTS

        private void Viewer_MouseLeave(object sender, EventArgs e)
        {
            Viewer.RemoveElementsFromLayer(LayerHovered);
        }

        private void Viewer_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on a stirrup or bar selects its Tag, and a click on empty space clears
            // the selection; the event fires and the selected layer is redrawn only when the
            // selection actually changes.
            if (e.Button == MouseButtons.Left)
            {
                var drElem = GetHoveredItem();
                var changed = false;
                if (drElem != null)
                {
                    if (drElem.Tag != SelectedElement)
                    {
                        SelectedElement = drElem.Tag;
                        changed = true;
                    }
                }
                else
                {
                    if (SelectedElement != null)
                    {
                        changed = true;
                    }
                    SelectedElement = null;
                }

                if (changed)
                {
                    if (SelectedItemChanged != null)
                    {
                        SelectedItemChanged(this, SelectedElement);
                    }
                    RedrawSelected();
                }
            }
        }

        /// <summary>
        /// Each move rebuilds the hover layer from scratch, so at most one element is highlighted
        /// as hovered.
        /// </summary>
        private void Viewer_MouseMove(object sender, MouseEventArgs e)
        {
            // remove layer
            Viewer.RemoveElementsFromLayer(LayerHovered);

            // get element and draw it if it's not null
            var drElem = GetHoveredItem();
            if (drElem != null)
            {
                Redraw(drElem.Tag, LayerHovered, ColorHovered);
            }

            // refresh
            Viewer.Invalidate();
        }

        private void RedrawSelected()
        {
            Redraw(SelectedElement, LayerSelected, ColorSelected);
        }

        /// <summary>
        /// Redraws without growing BoundingBox. Any non-null object that is not an RnfStirrup is
        /// cast to RnfBar, so only those two types may be passed; null just empties the layer.
        /// </summary>
        private void Redraw(object obj, string layer, Color color)
        {
            Viewer.RemoveElementsFromLayer(layer);

            if (obj != null)
            {
                //we test if element is stirrup or rebar
                if (obj is RnfStirrup)
                {
                    var stirr = (RnfStirrup)obj;
                    DrawStirrup(stirr, new SolidBrush(color), false, new Pen(color,1.0f), false, layer, stirr.blnIsClosed);
                }
                else //it is bar
                {
                    var bar = (RnfBar)obj;
                    DrawBar(bar, new SolidBrush(color), false, new Pen(color, 1.0f), false, layer);
                }
            }

            // refresh
            Viewer.Invalidate();
        }

        /// <summary>
        /// Stirrups are checked before bars, so where both lie under the cursor the stirrup wins;
        /// the first element reported for the layer is taken.
        /// </summary>
        private DrawElement GetHoveredItem()
        {            
            var elems = Viewer.GetSelectElemFromLayer(LayerStirrups);
            if (elems.Count > 0)
            {
                return elems[0];
            }

            elems = Viewer.GetSelectElemFromLayer(LayerBars);
            if (elems.Count > 0)
            {
                return elems[0];
            }

            return null;
        }
        #endregion
    }
}
