/*
 * Builds the 2D preview drawing of a section or a rebar shape out of closed contours, axis lines
 * and parameter dimension marks. Each subclass fills the three shared lists in its constructor
 * through AddPolygon, AddCircle and AddDimension. Contour_Section calls AddAxes last, because the
 * axes are derived from the bounds of the contours already in Shape. MultiplyLengthDim can then
 * rescale every stored point for display. Section outlines are centred on the origin; a rebar
 * shape starts at the origin and is laid out segment by segment.
 */
using System;
using System.Collections.Generic;
using REX.Common.Geometry;
using REX.ContentGenerator.Families;

namespace REX.ContentGenerator.Geometry
{
    /// <summary>
    /// A drawable 2D outline of a content element: its closed contours (outlines and holes), its axes and its
    /// dimension marks, the content dialog's preview draws. Lengths are the element's (metres) until multiplied.
    /// </summary>
    public class Contour_Compound2D
    {
        /// <summary>
        /// Outlines and holes together; each contour's Hole flag tells them apart, and the lists
        /// keep insertion order.
        /// </summary>
        public List<ContourCont> Shape = new List<ContourCont>();
        public List<ContourLine> Axis = new List<ContourLine>();
        public List<ContourDimension> Dimensions = new List<ContourDimension>();

        /// <summary>Scales every point (e.g. by 1000 from metres to millimetres).</summary>
        public void MultiplyLengthDim(double factor)
        {
            // Covers the contour points and both ends of every axis and dimension, so the whole
            // drawing keeps its proportions.
            foreach (ContourCont c in Shape)
                foreach (REXxyz p in c.Points)
                    Scale(p, factor);
            foreach (ContourLine l in Axis)
            {
                Scale(l.Start, factor);
                Scale(l.End, factor);
            }
            foreach (ContourDimension d in Dimensions)
            {
                Scale(d.Start, factor);
                Scale(d.End, factor);
            }
        }

        /// <summary>
        /// z is scaled too, though every point built here has z = 0.
        /// </summary>
        private static void Scale(REXxyz p, double factor)
        {
            p.x *= factor;
            p.y *= factor;
            p.z *= factor;
        }

        /// <summary>
        /// Values are read as x,y pairs; the loop needs i + 1 &lt; Length, so an odd trailing value
        /// is dropped (5 values give 2 points). The first point is not repeated at the end;
        /// GetPointList(true) closes the contour.
        /// </summary>
        protected void AddPolygon(bool hole, params double[] xy)
        {
            ContourCont c = new ContourCont { Hole = hole };
            for (int i = 0; i + 1 < xy.Length; i += 2)
                c.Points.Add(new REXxyz(xy[i], xy[i + 1], 0));
            Shape.Add(c);
        }

        protected void AddCircle(bool hole, double cx, double cy, double r)
        {
            ContourCont c = new ContourCont { Hole = hole };
            // 36 points, one every 10 degrees, starting at (cx + r, cy) and running
            // counter-clockwise.
            const int n = 36;
            for (int i = 0; i < n; i++)
                c.Points.Add(new REXxyz(cx + r * Math.Cos(2 * Math.PI * i / n), cy + r * Math.Sin(2 * Math.PI * i / n), 0));
            Shape.Add(c);
        }

        /// <summary>The two axes through the centre of the outline's bounding box.</summary>
        protected void AddAxes()
        {
            // The extremes start inverted, so the first point sets all four values.
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            foreach (ContourCont c in Shape)
                foreach (REXxyz p in c.Points)
                {
                    minX = Math.Min(minX, p.x); maxX = Math.Max(maxX, p.x);
                    minY = Math.Min(minY, p.y); maxY = Math.Max(maxY, p.y);
                }
            // With no points at all, minX is still double.MaxValue and maxX is double.MinValue, so
            // no axes are added.
            if (minX > maxX)
                return;
            double cx = (minX + maxX) / 2, cy = (minY + maxY) / 2;
            // Each axis overshoots the box by 10% of its extent on both sides; for x from -0.1 to
            // 0.1, ex = 0.02 and the horizontal axis runs from -0.12 to 0.12.
            double ex = 0.1 * (maxX - minX), ey = 0.1 * (maxY - minY);
            Axis.Add(new ContourLine(new REXxyz(minX - ex, cy, 0), new REXxyz(maxX + ex, cy, 0)));
            Axis.Add(new ContourLine(new REXxyz(cx, minY - ey, 0), new REXxyz(cx, maxY + ey, 0)));
        }

        /// <summary>
        /// Every call here passes level 1; Up marks the dimensions placed on the upper or left
        /// edge.
        /// </summary>
        protected void AddDimension(string parameter, double x0, double y0, double x1, double y1, bool up, int level)
        {
            Dimensions.Add(new ContourDimensionLine { Parameter = parameter, Start = new REXxyz(x0, y0, 0), End = new REXxyz(x1, y1, 0), Up = up, Level = level });
        }
    }

    /// <summary>One closed contour: an outline or a hole.</summary>
    public class ContourCont
    {
        public List<REXxyz> Points = new List<REXxyz>();
        public bool Hole;

        /// <summary>The contour's points; with close, the first point again at the end.</summary>
        public List<REXxyz> GetPointList(bool close)
        {
            // A copy, so closing the list leaves Points unchanged. The first point is only
            // appended when there are at least three points.
            List<REXxyz> list = new List<REXxyz>(Points);
            if (close && Points.Count > 2)
                list.Add(Points[0]);
            return list;
        }
    }

    /// <summary>A straight line (an axis).</summary>
    public class ContourLine
    {
        public REXxyz Start;
        public REXxyz End;

        public ContourLine(REXxyz start, REXxyz end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// The close flag has no effect; the result is always the two ends.
        /// </summary>
        public List<REXxyz> GetPointList(bool close)
        {
            return new List<REXxyz> { Start, End };
        }
    }

    /// <summary>A dimension mark of a parameter (its name) between two points.</summary>
    public class ContourDimension
    {
        public string Parameter = "";
        public REXxyz Start;
        public REXxyz End;
        public bool Up;
    }

    /// <summary>A linear dimension, set off the outline by its level.</summary>
    public class ContourDimensionLine : ContourDimension
    {
        public int Level;
        public bool Extend2Right;
    }

    /// <summary>A radius (or diameter) dimension from the centre.</summary>
    public class ContourDimensionRadius : ContourDimension
    {
    }

    /// <summary>
    /// The outline of a section: of a database section from its dimensions and shape number (the analysis host's
    /// shape numbering: 1 I, 2 T, 4 C, 5 L, 6 U, 7 and 21 round tube and bar, 13/22/23 solid rectangles, 14 box);
    /// of a parametric section from its shape and dimensions (start or end of a tapered one).
    /// </summary>
    public class Contour_Section : Contour_Compound2D
    {
        public Contour_Section(REXSectionDimensions dim, int shapeType)
        {
            // EA becomes the web thickness tw and ES the flange thickness tf of the shape
            // builders.
            double b = dim.B, h = dim.H, tw = dim.EA, tf = dim.ES;
            switch (shapeType)
            {
                case 1:
                    MakeI(b, h, tw, tf, "B", "H");
                    break;
                case 2:
                    MakeT(b, h, tw, tf, "B", "H");
                    break;
                case 4:
                case 6:
                    MakeU(b, h, tw, tf, "B", "H");
                    break;
                case 5:
                    // The L shape takes its width and height from the sums VY + VPY and VZ + VPZ,
                    // not from B and H.
                    MakeL(dim.VY + dim.VPY, dim.VZ + dim.VPZ, tw, tf, "B", "H");
                    break;
                case 7:
                    AddCircle(false, 0, 0, b / 2);
                    // The inner circle, of radius b / 2 - tw, is drawn only for a positive
                    // thickness; with tw = 0 the tube is drawn as a solid disc.
                    if (tw > 0)
                        AddCircle(true, 0, 0, b / 2 - tw);
                    // The radius mark runs from the centre to the right edge and is labelled with
                    // the diameter's name "B".
                    Dimensions.Add(new ContourDimensionRadius { Parameter = "B", Start = new REXxyz(0, 0, 0), End = new REXxyz(b / 2, 0, 0) });
                    break;
                case 21:
                    AddCircle(false, 0, 0, b / 2);
                    Dimensions.Add(new ContourDimensionRadius { Parameter = "B", Start = new REXxyz(0, 0, 0), End = new REXxyz(b / 2, 0, 0) });
                    break;
                case 14:
                    MakeRect(b, h, "B", "H");
                    // The hole is inset by tw at the sides and tf at the bottom and top; for b =
                    // 0.2 and tw = 0.01, the inner x runs from -0.09 to 0.09.
                    AddPolygon(true, -b / 2 + tw, -h / 2 + tf, b / 2 - tw, -h / 2 + tf, b / 2 - tw, h / 2 - tf, -b / 2 + tw, h / 2 - tf);
                    break;
                default:
                    // Any other shape number, such as 13, 22 or 23, falls here and draws a plain
                    // rectangle with its two dimensions.
                    MakeRect(b, h, "B", "H");
                    break;
            }
            AddAxes();
        }

        public Contour_Section(REXSectionParamParameters parameters, bool start)
        {
            // The end dimensions are used only for the end of a tapered section; otherwise both
            // ends draw the start dimensions.
            REXSectionParamDimensions d = start || !parameters.Tapered ? parameters.Dimensions : parameters.DimensionsEnd;
            switch (parameters.SectionType)
            {
                case ESectionType.GenericI:
                    // GenericI has a single thickness t, used for both the web and the flanges.
                    MakeI(d.b, d.h, d.t, d.t, "b", "h");
                    break;
                case ESectionType.CompositeSteelI:
                    MakeI(d.b, d.h, d.tw, d.tf, "b", "h");
                    break;
                case ESectionType.GenericT:
                    MakeT(d.b, d.h, d.tw, d.tf, "b", "h");
                    break;
                case ESectionType.GenericU:
                    MakeU(d.b, d.h, d.tw, d.tf, "b", "h");
                    break;
                case ESectionType.GenericL:
                    MakeL(d.b, d.h, d.tw, d.tf, "b", "h");
                    break;
                case ESectionType.GenericCircular:
                case ESectionType.CircularBeam:
                case ESectionType.GenericCircularUnidirectional:
                    AddCircle(false, 0, 0, d.d / 2);
                    Dimensions.Add(new ContourDimensionRadius { Parameter = "d", Start = new REXxyz(0, 0, 0), End = new REXxyz(d.d / 2, 0, 0) });
                    break;
                case ESectionType.GenericCircularUnidirectionalTubular:
                case ESectionType.GenericCircularRingUnidirectional:
                    AddCircle(false, 0, 0, d.d / 2);
                    AddCircle(true, 0, 0, d.d / 2 - d.t);
                    Dimensions.Add(new ContourDimensionRadius { Parameter = "d", Start = new REXxyz(0, 0, 0), End = new REXxyz(d.d / 2, 0, 0) });
                    break;
                case ESectionType.GenericTubular:
                case ESectionType.GenericRectangular:
                {
                    // One branch for both types: the tube uses t on all four sides, while the
                    // rectangular type uses tw at the sides and tf at the top and bottom.
                    bool tube = parameters.SectionType == ESectionType.GenericTubular;
                    double tw = tube ? d.t : d.tw, tf = tube ? d.t : d.tf;
                    MakeRect(d.b, d.h, "b", "h");
                    AddPolygon(true, -d.b / 2 + tw, -d.h / 2 + tf, d.b / 2 - tw, -d.h / 2 + tf, d.b / 2 - tw, d.h / 2 - tf, -d.b / 2 + tw, d.h / 2 - tf);
                    break;
                }
                case ESectionType.GenericTrapecial:
                    // The bottom width is b1 and the top width b2, both centred. The "h" mark runs
                    // along the right slanted edge, from (b1/2, -h/2) to (b2/2, h/2).
                    AddPolygon(false, -d.b1 / 2, -d.h / 2, d.b1 / 2, -d.h / 2, d.b2 / 2, d.h / 2, -d.b2 / 2, d.h / 2);
                    AddDimension("h", d.b1 / 2, -d.h / 2, d.b2 / 2, d.h / 2, false, 1);
                    break;
                default:
                    MakeRect(d.b, d.h, "b", "h");
                    break;
            }
            AddAxes();
        }

        private void MakeRect(double b, double h, string nb, string nh)
        {
            // The width mark lies on the bottom edge and the height mark goes up the right edge.
            AddPolygon(false, -b / 2, -h / 2, b / 2, -h / 2, b / 2, h / 2, -b / 2, h / 2);
            AddDimension(nb, -b / 2, -h / 2, b / 2, -h / 2, false, 1);
            AddDimension(nh, b / 2, -h / 2, b / 2, h / 2, false, 1);
        }

        private void MakeI(double b, double h, double tw, double tf, string nb, string nh)
        {
            // Twelve corners, traced counter-clockwise from the bottom-left, with a web of width
            // tw centred on x = 0.
            AddPolygon(false, -b / 2, -h / 2, b / 2, -h / 2, b / 2, -h / 2 + tf, tw / 2, -h / 2 + tf, tw / 2, h / 2 - tf, b / 2, h / 2 - tf,
                b / 2, h / 2, -b / 2, h / 2, -b / 2, h / 2 - tf, -tw / 2, h / 2 - tf, -tw / 2, -h / 2 + tf, -b / 2, -h / 2 + tf);
            AddDimension(nb, -b / 2, -h / 2, b / 2, -h / 2, false, 1);
            AddDimension(nh, b / 2, -h / 2, b / 2, h / 2, false, 1);
        }

        private void MakeT(double b, double h, double tw, double tf, string nb, string nh)
        {
            // The web stands at the bottom and the flange at the top, so the width mark is on the
            // top edge with Up set.
            AddPolygon(false, -tw / 2, -h / 2, tw / 2, -h / 2, tw / 2, h / 2 - tf, b / 2, h / 2 - tf, b / 2, h / 2, -b / 2, h / 2, -b / 2, h / 2 - tf, -tw / 2, h / 2 - tf);
            AddDimension(nb, -b / 2, h / 2, b / 2, h / 2, true, 1);
            AddDimension(nh, b / 2, -h / 2, b / 2, h / 2, false, 1);
        }

        private void MakeU(double b, double h, double tw, double tf, string nb, string nh)
        {
            // The web lies on the left (x from -b/2 to -b/2 + tw), and the flanges open to the
            // right.
            AddPolygon(false, -b / 2, -h / 2, b / 2, -h / 2, b / 2, -h / 2 + tf, -b / 2 + tw, -h / 2 + tf, -b / 2 + tw, h / 2 - tf, b / 2, h / 2 - tf,
                b / 2, h / 2, -b / 2, h / 2);
            AddDimension(nb, -b / 2, -h / 2, b / 2, -h / 2, false, 1);
            AddDimension(nh, b / 2, -h / 2, b / 2, h / 2, false, 1);
        }

        private void MakeL(double b, double h, double tw, double tf, string nb, string nh)
        {
            // The legs run along the bottom and the left side, so the height mark is on the left
            // edge with Up set.
            AddPolygon(false, -b / 2, -h / 2, b / 2, -h / 2, b / 2, -h / 2 + tf, -b / 2 + tw, -h / 2 + tf, -b / 2 + tw, h / 2, -b / 2, h / 2);
            AddDimension(nb, -b / 2, -h / 2, b / 2, -h / 2, false, 1);
            AddDimension(nh, -b / 2, -h / 2, -b / 2, h / 2, true, 1);
        }
    }

    /// <summary>
    /// The polyline of a rebar shape: its segments (named A, B, C, ...) laid one after the other, turning 90 degrees
    /// left at each joint, drawn open; each segment gets its dimension.
    /// </summary>
    public class Contour_RebarShape : Contour_Compound2D
    {
        public Contour_RebarShape(REXRebarShapeDimensions dimensions, string dbName, string code)
        {
            // A single open contour; Hole keeps its default of false.
            ContourCont line = new ContourCont();
            double x = 0, y = 0;
            int dx = 1, dy = 0;
            line.Points.Add(new REXxyz(x, y, 0));
            List<string> names = new List<string>(dimensions.Segments.Keys);
            // Ordinal order sorts upper case before lower case and compares digit by digit, so
            // "A10" comes before "A2".
            names.Sort(StringComparer.Ordinal);
            foreach (string name in names)
            {
                double length = dimensions.Segments[name];
                // (dx, dy) starts as +x. For A = 1 and B = 0.5, A runs from (0,0) to (1,0); the
                // direction then turns to (0,1) and B ends at (1,0.5).
                double nx = x + dx * length, ny = y + dy * length;
                line.Points.Add(new REXxyz(nx, ny, 0));
                // Up is true for horizontal segments and false for vertical ones.
                AddDimension(name, x, y, nx, ny, dy == 0, 1);
                x = nx;
                y = ny;
                int t = dx;
                // A left turn maps (dx, dy) to (-dy, dx): +x goes to +y, then -x, then -y.
                dx = -dy;
                dy = t;
            }
            // Only added after all segments are in place; no axes are added for a rebar shape.
            Shape.Add(line);
        }
    }
}
