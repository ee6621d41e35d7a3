/*
 * Renders a preview of a family's 2D contour, with its dimensions and axis lines, inside an
 * embedded REXDrawingControl2D. When sendMessage receives a ContentCompositeLevel, the
 * ContourMaker chosen in Initialize for the category builds a Contour_Compound2D from the level's
 * printable family. SelectedProfileChanged then clears the canvas, fits the view range to the
 * contour's extents and adds shapes, dimension lines, radii, texts and axes. Initialize must run
 * before any message arrives, because drawing needs the extension (for parameter display names)
 * and the contour maker. The three ContourMaker subclasses differ in how they build the contour,
 * whether the range comes from the axis lines, and whether polygons are closed and filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using REX.ContentGenerator.Geometry;
using REX.ContentGenerator.Families;

using REX.DRevitContentGenerator.Main;
using REX.DRevitContentGenerator.Resources.Other;

using REX.Common.Engine.Controls;

namespace REX.DRevitContentGenerator.Resources.Dialogs
{
    /// <summary>
    /// The user control
    /// </summary>
    public class ContentDrawingControl : System.Windows.Forms.UserControl, Main.Observer, Main.Subject, IDrawingControl2D
    {
        /// <summary>
        /// Observers added through registerInterest, kept free of null entries and duplicates.
        /// </summary>
        List<Observer> ObserverList;
        /// <summary>
        /// Builds the contour for the current category; it stays null for categories InitEditor has
        /// no case for, and sendMessage then only clears the canvas.
        /// </summary>
        ContourMaker editor;

        /// <summary>
        /// Category passed to Initialize; combined with each parameter name to look up its display
        /// text.
        /// </summary>
        ECategoryType type;

        Extension ThisExtension;

        /// <summary>
        /// Passed unchanged as the tag argument of GetContour; for tapered parametric sections it
        /// is converted with Convert.ToBoolean into the startNot flag of Contour_Section.
        /// </summary>
        public object AdditionalDrawInfo;
        /// <summary>
        /// Last level handled by sendMessage and replayed by RefreshDrawing; null after a message
        /// that is not a ContentCompositeLevel.
        /// </summary>
        ContentCompositeLevel CurrentFamily;

        /// <summary>
        /// Green dash-dot pen (5 on, 5 off) used for axis lines.
        /// </summary>
        System.Drawing.Pen AxisPen;

        /// <summary>
        /// Pen and text style shared by every dimension line, radius and static text added in
        /// SelectedProfileChanged.
        /// </summary>
        System.Drawing.Pen DimPen;
        int TxtDimHeight;
        string TxtDimFont;
        System.Drawing.FontStyle TxtDimStyle;
        System.Drawing.Brush TxtDimBrush;
        /// <summary>
        /// Spacing per dimension level, the amount the extension offset is shorter, and the tick
        /// mark size, all passed to the drawing control.
        /// </summary>
        int DimOffset;
        int DimExtOffset;
        int DimMark;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Construktor of class
        /// </summary>
        public ContentDrawingControl()
        {
            // Creates rexDrawingControl2D1, which the rest of the constructor configures, so it
            // must run first.
            InitializeComponent();

            ObserverList = new List<Observer>();

            this.AxisPen = new Pen(Brushes.Green);
            this.AxisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            this.AxisPen.DashCap = System.Drawing.Drawing2D.DashCap.Flat;
            this.AxisPen.DashOffset = 100f;
            float[] pattern = { 5f, 5f };
            this.AxisPen.DashPattern = pattern;

            this.DimPen = new Pen(Brushes.Black);
            this.TxtDimHeight = 8;
            this.TxtDimFont = "Arial";
            this.TxtDimStyle = FontStyle.Regular;
            this.TxtDimBrush = Brushes.Gray;
            this.DimOffset = 20;
            this.DimExtOffset = 10;
            this.DimMark = 6;
        

             // Prepares the canvas with the control's height and a white background before
             // anything is drawn.
             this.rexDrawingControl2D1.Initialize(0, 0, this.rexDrawingControl2D1.Height, Color.White, true, true);

        }

        public void Initialize(REX.Common.REXExtension ext, ECategoryType type)
        {
            // Throws InvalidCastException if ext is not this add-in's Extension.
            this.ThisExtension = (Extension)ext;
            this.InitEditor(type);
            this.type = type;
            // Stretches the canvas to fill this control, since its designer size is fixed.
            this.rexDrawingControl2D1.Height = this.Height;
            this.rexDrawingControl2D1.Width = this.Width;
        }

        /// <summary>
        /// Picks the ContourMaker for the category; any other category leaves editor unchanged,
        /// which is null on the first call.
        /// </summary>
        private void InitEditor(ECategoryType type)
        {
            switch (type)
            {
                case ECategoryType.DBSection:
                    this.editor = new DBSectionContourMaker();
                    break;
                case ECategoryType.ParamSection:
                    this.editor = new ParamSectionContourMaker();
                    break;
                case ECategoryType.RebarShape:
                    this.editor = new RebarShapeContourMaker();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the canvas and, when in_Prof has at least one point, fits the view to its extents
        /// and adds the requested layers; rangeFromAxis takes the extents from the axis lines
        /// instead of the shape. A null profile or one with no points leaves a blank white canvas,
        /// which is still repainted at the end.
        /// </summary>
        private void SelectedProfileChanged(Contour_Compound2D in_Prof, bool shape, bool dimensions, bool axis, bool rangeFromAxis)
        {
            this.rexDrawingControl2D1.RemoveAllElements();
            this.rexDrawingControl2D1.BackColor = Color.White;
            if (in_Prof != null)
            {
                XYdbl min = new XYdbl();
                XYdbl max = new XYdbl();
                bool minMaxSet;
                if (rangeFromAxis)
                {
                    minMaxSet = SetContourMinMax(in_Prof.Axis, ref min, ref max);
                }
                else
                {
                    minMaxSet = SetContourMinMax(in_Prof, ref min, ref max);
                }

                if (minMaxSet)
                {
                    double X1 = max.X;
                    double X0 = min.X;
                    double Y1 = max.Y;
                    double Y0 = min.Y;
                    // Margins are half the width on each side horizontally and a fifth of the
                    // height vertically; a zero-size extent gets a margin of 1, so dX and dY stay
                    // positive.
                    double OffsetX = 0.5 * (X1 - X0);
                    double OffsetY = 0.2 * (Y1 - Y0);

                    if (OffsetX <= 0.0) OffsetX = 1.0;
                    if (OffsetY <= 0.0) OffsetY = 1.0;

                    // World units per pixel needed along each axis to fit the extents plus
                    // margins.
                    double dX = (X1 - X0 + 2 * (OffsetX)) / this.rexDrawingControl2D1.Width;
                    double dY = (Y1 - Y0 + 2 * (OffsetY)) / this.rexDrawingControl2D1.Height;

                    double Scale;

                    double offSetX = 0;
                    double offSetY = 0;

                    if (dX > dY)
                    {
                        Scale = 1.5 * dX * this.rexDrawingControl2D1.Height;
                    }
                    else
                    {
                        Scale = 1.2 * dY * this.rexDrawingControl2D1.Height;
                    }

                    // The axis that needs more units per pixel governs: Scale becomes the world
                    // height spanned by the control's height, that axis keeps its margin, and the
                    // other axis drops its margin and is centred by splitting the leftover space.
                    // Example: extents 100 x 50 on a 200 x 200 canvas give OffsetX 50, OffsetY 10,
                    // dX 1.0 and dY 0.35, so Scale is 200, offSetY is (200-50)/2 = 75 and the
                    // range starts at (X0-50, Y0-75).
                    if (dX > dY)
                    {
                        Scale = dX * this.rexDrawingControl2D1.Height;
                        double offGroundY = Scale - (Y1 - Y0);
                        OffsetY = 0;
                        offSetY = offGroundY / 2.0;
                    }
                    else
                    {
                        Scale = dY * this.rexDrawingControl2D1.Height;
                        // Visible width in world units is Scale times the width/height ratio; the
                        // surplus beyond the contour's width is split equally between left and
                        // right.
                        double offGroundX = this.rexDrawingControl2D1.Width * Scale / this.rexDrawingControl2D1.Height - (X1 - X0);
                        OffsetX = 0;
                        offSetX = offGroundX / 2.0;
                    }
                    this.rexDrawingControl2D1.BackColor = Color.White;
                    // Passes the lower-left world corner of the visible range, plus Scale as the
                    // world extent covered by the control's height.
                    this.rexDrawingControl2D1.SetNewRange(X0 - OffsetX - offSetX, Y0 - OffsetY - offSetY, Scale);

                    if (shape)
                    {
                        // Each contour, holes included, is added as a line or polygon by
                        // DrawContour.
                        foreach (ContourCont cc in in_Prof.Shape)
                        {
                            this.DrawContour(cc);
                        }
                    }
                    //dimensions
                    if (dimensions)
                    {
                        foreach (ContourDimension cd in in_Prof.Dimensions)
                        {
                            ContourDimensionLine dl = cd as ContourDimensionLine;
                            if (dl != null)
                            {
                                // Level 0 dimensions lie on the measured points with no extension
                                // offset; level n is placed n*DimOffset away with an extension
                                // offset DimExtOffset shorter, so level 2 gives 40 and 30.
                                int offset = dl.Level > 0 ? dl.Level * this.DimOffset - this.DimExtOffset : 0;

                                rexDrawingControl2D1.AddDimensionLine(dl.Start.x, dl.Start.y, dl.End.x, dl.End.y, GetParamName(dl.Parameter), dl.Up,
                                    dl.Level * this.DimOffset, offset, this.DimMark, dl.Extend2Right,
                                    this.TxtDimHeight, this.TxtDimFont, this.TxtDimBrush, this.TxtDimStyle, this.DimPen, this.rexDrawingControl2D1.BackgroundLayerName, true);
                            }
                            else
                            {
                                // A dimension that is neither a line nor a radius is drawn only as
                                // its label at its Start point.
                                ContourDimensionRadius dr = cd as ContourDimensionRadius;
                                if (dr != null)
                                {
                                    rexDrawingControl2D1.AddDimensionRadius(dr.Start.x, dr.Start.y, dr.End.x, dr.End.y, GetParamName(dr.Parameter),
                                        this.DimMark / 2, dr.Up, this.TxtDimHeight, this.TxtDimFont, this.TxtDimBrush, this.TxtDimStyle, this.DimPen, rexDrawingControl2D1.BackgroundLayerName, true);
                                }
                                else
                                {
                                    rexDrawingControl2D1.AddStaticText(cd.Start.x, cd.Start.y, GetParamName(cd.Parameter), this.TxtDimHeight, this.TxtDimFont, this.TxtDimBrush, this.TxtDimStyle, rexDrawingControl2D1.BackgroundLayerName, true);
                                }
                            }
                        }
                    }

                    if (axis)
                    {
                        foreach (ContourLine c in in_Prof.Axis)
                        {
                            rexDrawingControl2D1.AddLine(c.Start.x, c.Start.y, c.End.x, c.End.y, AxisPen, this.rexDrawingControl2D1.BackgroundLayerName, true, false);
                        }
                    }
                }
            }
            // Runs on every path, so a null or empty profile still repaints the cleared canvas.
            this.rexDrawingControl2D1.Invalidate();
            this.rexDrawingControl2D1.RedrawGrid();
        }

        /// <summary>
        /// Maps a parameter name to its display text through the converter settings for this
        /// category; needs Initialize to have set ThisExtension.
        /// </summary>
        protected string GetParamName(string paramName)
        {
            return this.ThisExtension.Manager.REXConverter.Settings.GetParamsForField(paramName, this.type).display;
        }

        /// <summary>
        /// Two-point contours become a single line; longer ones become polygons filled with the
        /// hole or section brush, closed or left open as the maker's CloseContour decides. Always
        /// returns true.
        /// </summary>
        private bool DrawContour(ContourCont cc)
        {
            List<Common.Geometry.REXxyz> points = cc.GetPointList(true);
            List<REX.Common.Engine.Controls.XYdbl> nP = new List<XYdbl>();
            foreach (Common.Geometry.REXxyz p in points)
            {
                nP.Add(new XYdbl(p.x, p.y));
            }

            Brush section = cc.Hole ? this.editor.BrushHoles : this.editor.BrushSection;

            if (nP.Count == 2)
                 this.rexDrawingControl2D1.AddLine(nP[0].X, nP[0].Y, nP[1].X, nP[1].Y, this.editor.PenContour, this.rexDrawingControl2D1.BackgroundLayerName, true, false);
            else
                 this.rexDrawingControl2D1.AddPolyg(nP, this.editor.PenContour, section, this.editor.CloseContour(), this.rexDrawingControl2D1.BackgroundLayerName, true, false);

            return true;
        }

        /// <summary>
        /// Gets section maximal and minimal X and Y values.
        /// </summary>
        /// <param name="cd">Contour section</param>
        /// <param name="min">Output minimal value</param>
        /// <param name="max">Output maximal value</param>
        /// <returns>Returns true if section contains any items</returns>

        public static bool SetContourMinMax(Contour_Compound2D cd, ref XYdbl min, ref XYdbl max)
        {
            // first stays false until the first point, so that point seeds all four bounds
            // whatever their zero starting values are; without it, a contour lying entirely at
            // positive x would report hmin 0.
            bool first = false;
            double vmin = 0;
            double vmax = 0;
            double hmin = 0;
            double hmax = 0;
            foreach (ContourCont cc in cd.Shape)
            {
                foreach (Common.Geometry.REXxyz p in cc.GetPointList(true))
                {
                    if ((p.y > vmax)||(!first)) 
                        vmax = p.y;
                    if ((p.y < vmin) || (!first))
                        vmin = p.y;
                    if ((p.x > hmax) || (!first))
                        hmax = p.x;
                    if ((p.x < hmin) || (!first))
                        hmin = p.x;
                    first = true;
                }
            }
            min = new XYdbl(hmin, vmin);
            max = new XYdbl(hmax, vmax);
            // False when Shape has no points; min and max are then both (0,0).
            return first;
        }

        /// <summary>
        /// Same scan over the points of axis lines, used when the contour maker reports that the
        /// range comes from the axis.
        /// </summary>
        public static bool SetContourMinMax(List<ContourLine> cd, ref XYdbl min, ref XYdbl max)
        {
            bool first = false;
            double vmin = 0;
            double vmax = 0;
            double hmin = 0;
            double hmax = 0;
            foreach (ContourLine cc in cd)
            {
                foreach (Common.Geometry.REXxyz p in cc.GetPointList(true))
                {
                    if ((p.y > vmax) || (!first))
                        vmax = p.y;
                    if ((p.y < vmin) || (!first))
                        vmin = p.y;
                    if ((p.x > hmax) || (!first))
                        hmax = p.x;
                    if ((p.x < hmin) || (!first))
                        hmin = p.x;
                    first = true;
                }
            }
            min = new XYdbl(hmin, vmin);
            max = new XYdbl(hmax, vmax);
            return first;
        }

        /// <summary>
        /// ShapeParameters messages are ignored; any other message that is not a level, including
        /// null, clears the drawing. For a level the shape is always drawn, while dimensions and
        /// axes appear only at type or family level.
        /// </summary>
        public void sendMessage(object message, Subject subject)
        {
            if (message is ShapeParameters) return;

            Contour_Compound2D cs = null;
            ContentCompositeLevel f = message as ContentCompositeLevel;
            bool axis = false;
            bool shape = true;
            bool dims = false;

            bool rangeFromAxis = false;

            if (f != null)
            {
                axis = f.level == GeneralFunctions.levType || f.level == GeneralFunctions.levFamily;
                dims = axis;

                REXFamilyType family = f.GetFamilyToPrint();
                if (family != null && this.editor != null)
                {
                    // The maker sets rangeFromAxis; database section profiles report true.
                    cs = this.editor.GetContour(family, this.AdditionalDrawInfo, out rangeFromAxis);
                }
            }

            CurrentFamily = f;
            SelectedProfileChanged(cs, shape, dims, axis, rangeFromAxis);
        }

        /// <summary>
        /// Replays the last level through sendMessage, rebuilding the contour so that a changed
        /// AdditionalDrawInfo takes effect.
        /// </summary>
        public void RefreshDrawing()
        {
            sendMessage(this.CurrentFamily, null);
        }

        public void registerInterest(Observer obs)
        {
            if ((obs != null) && (!ObserverList.Contains(obs))) ObserverList.Add(obs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rexDrawingControl2D1 = new REXDrawingControl2D();
            this.SuspendLayout();
            // 
            // rexDrawingControl2D1
            // 
            this.rexDrawingControl2D1.AnalyzeSelection = true;
            this.rexDrawingControl2D1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.rexDrawingControl2D1.BackColor = System.Drawing.Color.White;
            this.rexDrawingControl2D1.DrawByLayer = false;
            this.rexDrawingControl2D1.DrawGrid = false;
            this.rexDrawingControl2D1.Location = new System.Drawing.Point(0, 0);
            this.rexDrawingControl2D1.Name = "rexDrawingControl2D1";
            this.rexDrawingControl2D1.Size = new System.Drawing.Size(71, 85);
            this.rexDrawingControl2D1.TabIndex = 0;
            this.rexDrawingControl2D1.TransFreeze = false;
            this.rexDrawingControl2D1.ZoomFreeze = false;
            // 
            // ContentDrawingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.rexDrawingControl2D1);
            this.Name = "ContentDrawingControl";
            this.Size = new System.Drawing.Size(69, 83);
            this.ResumeLayout(false);
        }

        private REXDrawingControl2D rexDrawingControl2D1;
    }

    /// <summary>
    /// Builds a category-specific contour from a family type and supplies the pen and brushes
    /// DrawContour uses; by default outlines are black with width 1, holes white, sections light
    /// grey, and every polygon is closed.
    /// </summary>
    abstract class ContourMaker
    {
        protected REXFamilyType family;
        public Pen PenContour;
        public Brush BrushHoles;
        public Brush BrushSection;
        public abstract Contour_Compound2D GetContour(REXFamilyType fam, object tag, out bool rangeFromAxis);

        public ContourMaker() 
        {
            this.PenContour = new Pen(System.Drawing.Color.Black, 1.0f);
            this.BrushHoles = System.Drawing.Brushes.White;
            this.BrushSection = new SolidBrush(System.Drawing.Color.LightGray);
        }

        public virtual bool CloseContour()
        {
            return true;
        }

    }

    /// <summary>
    /// Database sections build their contour from dimensions and shape type, scaled by 1000; other
    /// family types are handed to a ParamSectionContourMaker.
    /// </summary>
    class DBSectionContourMaker : ContourMaker
    {
        private ParamSectionContourMaker ParamContourMaker;

        public DBSectionContourMaker() : base()
        {
            this.ParamContourMaker = new ParamSectionContourMaker();
        }

        public override Contour_Compound2D GetContour(REXFamilyType fam, object tag, out bool rangeFromAxis)
        {
            // Assigned before the null check because an out parameter must be set on every return
            // path; the delegated call overwrites it with false.
            rangeFromAxis = true;
            if (fam == null) return null;
            REXFamilyType_DBSection prof = fam as REXFamilyType_DBSection;
            if (prof != null)
            {
                // Shape types below 1 yield no contour, so nothing is drawn.
                if (prof.Parameters.Description.SHAPE_TYPE < 1) return null;
                Contour_Section g = new Contour_Section(prof.Parameters.Dimensions, prof.Parameters.Description.SHAPE_TYPE);
                g.MultiplyLengthDim(1000);
                return g;
            }
            return this.ParamContourMaker.GetContour(fam, tag, out rangeFromAxis);
        }
    }

    class ParamSectionContourMaker : ContourMaker
    {
        public ParamSectionContourMaker() : base() { }

        public override Contour_Compound2D GetContour(REXFamilyType fam, object tag, out bool rangeFromAxis)
        {
            rangeFromAxis = false;
            if (fam == null) return null;
            REXFamilyType_ParamSection prof = fam as REXFamilyType_ParamSection;
            
            if (prof != null)
            {
                bool startNot = true;
                // Non-tapered sections always use true; for tapered ones Convert.ToBoolean gives
                // false for a null tag and throws for text other than true or false.
                if (prof.Parameters.Tapered)
                {
			        startNot = System.Convert.ToBoolean(tag);
		        }
                return new Contour_Section(prof.Parameters, startNot);
            }
            return null;
        }
    }

    /// <summary>
    /// Rebar shapes draw as open polylines of width 2 with no fill, since both brushes are null and
    /// CloseContour returns false.
    /// </summary>
    class RebarShapeContourMaker : ContourMaker
    {
        public RebarShapeContourMaker() 
        {
            this.PenContour = new Pen(System.Drawing.Color.Black, 2.0f);
            this.BrushSection = null;
            this.BrushHoles = null;
        }

        public override Contour_Compound2D GetContour(REXFamilyType fam, object tag, out bool rangeFromAxis)
        {
            rangeFromAxis = false;
            if (fam == null) return null;
		    REXFamilyType_RebarShape prof = fam as REXFamilyType_RebarShape;
            
            if (prof != null)
            {
                return new Contour_RebarShape(prof.Parameters.Dimensions, prof.Parameters.DBName, prof.Parameters.Code);
            }
            return null;
        }

        public override bool CloseContour()
        {
            return false;
        }
    }
}
