/*
 * Draws a lengthwise view of a multi-span beam in a DrawingControl and overlays, for the chosen
 * layout, its stirrups, main bars and additional bars, with dimension chains and clickable span
 * regions. SetDialog must run first: it fits the beam to the control through GetParam, creates the
 * pens, brushes and per-layout span slots, and draws the outline and geometry dimensions. It then
 * calls SaveState on the control. Each later SetLayout call runs a layout method that starts with
 * ReloadSave, draws that layout's reinforcement from Data and the Extension's panels, and ends
 * with Confirm. Every model point goes through CorectPt, which shifts X by the side margin and
 * flips Y. A click on a region reaches SelectioncurSpan, which records the span and forwards it to
 * the matching panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using DrawControl;
using REX.Common;

namespace REX.DReinfBeam.Resources.Dialogs
{
    /// <summary>
    /// Panel control that owns one DrawingControl and all drawing state. Its members share m_Data,
    /// the margins set by GetParam and the per-layout span selection, so they rely on SetDialog
    /// having filled these.
    /// </summary>
    class UserControlDraw : REXExtensionControl
    {
        //---------------------------------------------
        // Layouts
        //  0-весь конструктив(глобальный синий выбор)
        //  1-хомуты общего назначения(локальный синий выбор)
        //  2-зонные хомуты(глобальный зеленый выбор)
        //  3-основная с верхней арматурой(глобальный синий выбор)
        //  4-дополнительная с верхней арматурой( локальный зеленый выбор)
        //  5-дополнительная с нижней арматурой( локальный зеленый выбор)
        //  6-антиусадочные zone и dens(глобальный синий выбор)
        //  7-Площадная арматура
        // 11-Раскроечная схема
        //---------------------------------------------
        private Pen[] m_Pen;
        /// <summary>
        /// Three fills. Index 0 hatches separate support blocks in LayoutBeam, 1 fills the beam
        /// body and 2 is the beam's selection fill. Brushes 1 and 2 use the same colour for hatch
        /// and back, so they look solid.
        /// </summary>
        private HatchBrush[] m_HatchBrush;
        /// <summary>
        /// When false, LayoutAllReinf returns at once and LayoutZoneStirrup skips DimenStirrups,
        /// leaving only the outline, the regions and the non-stirrup dimensions.
        /// </summary>
        public bool DrawRnf = true;
        /// <summary>
        /// Layout index last passed to SetLayout. DimenStirrups and SelectioncurSpan use it to pick
        /// which m_CurSpan slot to read or write.
        /// </summary>
        private int m_CurLayout;
        private int[] m_CurSpan;
        /// <summary>
        /// Drawing metrics set by GetParam, in model length units. m_HElement is the drawn beam
        /// height, m_WidthAdd the margin left and right of the beam, and m_HeightAdd the margin
        /// above and below it. Support drops and dimension offsets elsewhere are fractions of
        /// m_HeightAdd.
        /// </summary>
        private double m_HeightAdd, m_WidthAdd, m_HElement;
        /// <summary>
        /// Data of the owning extension, taken in SetDialog; it is null until then.
        /// </summary>
        private Data m_Data;
        /// <summary>
        /// Display unit handed to every Units.Display and Units.DisplayText call in this control.
        /// </summary>
        private REXUnits.EnumUnits NameUnit = (REXUnits.EnumUnits)3;
        /// <summary>
        /// The extension cast once in the constructor. It is used for IsGalrivo, IsAreaFromRobot
        /// and the panels that receive span clicks.
        /// </summary>
        private Extension m_Ext;
        private System.ComponentModel.IContainer components;
        private DrawControl.DrawingControl drawingControl1;

        public UserControlDraw(Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            // Ext must be an Extension, otherwise this cast throws InvalidCastException. No
            // drawing state exists until SetDialog runs.
            m_Ext = (Extension)Ext;
        }

        #region public Methods
        /// <summary>
        /// Builds all drawing state and the base picture. It must be called before SetLayout,
        /// SetCurSpanInLayout or any click, since those index m_CurSpan and use m_Data and the pens
        /// created here.
        /// </summary>
        public void SetDialog()
        {
            Extension Ext = (Extension)ThisExtension;

            m_Data = Ext.Data;

            // Only the ratio of these two values matters: GetParam uses them solely as Height /
            // Width.
            double Width = drawingControl1.ControlWidth;
            double Height = drawingControl1.ControlHeight;

            // оригинальные размеры
            double L = m_Data.GeomData.GeomLength;
            double H = m_Data.GeomData.GeomHBeam;

            // GetParam sets m_HElement, m_WidthAdd and m_HeightAdd so that total height over total
            // width equals the control's Height over Width. Total height is 2*m_HeightAdd +
            // m_HElement and total width is L + 2*m_WidthAdd. Worked numbers are at GetParam.
            GetParam(L, H, Width, Height, true);
            // Total model height of the drawing, which is the value passed to
            // drawingControl1.Initialize below.
            H = 2 * m_HeightAdd + m_HElement;
            L = L + 2 * m_WidthAdd;
            // One selected span per layout 0 to 11 (11: the bar division), stored 0-based.
            m_CurSpan = new int[12];

            // Pen table by index. 0 and 1 are thin black, used for outlines. 2 is dashed black,
            // for the base of a monolithic support. 3 is thin gray, for the underside of a
            // separate support. 4 and 6 are wide gray, for bars and stirrups that are not
            // highlighted. 5 is wide black, for additional bars. 7 is wide red and 8 wide blue;
            // they go in the selected and active pen slots of DrawLine.
            m_Pen = new Pen[9];
            m_HatchBrush = new HatchBrush[3];
            m_Pen[0] = new Pen(Color.Black);
            m_Pen[0].Width = 1;
            m_Pen[0].LineJoin = LineJoin.MiterClipped;
            m_Pen[1] = new Pen(Color.Black);
            m_Pen[1].Width = 1;
            m_Pen[1].LineJoin = LineJoin.MiterClipped;
            m_Pen[2] = new Pen(Color.Black);
            m_Pen[2].DashStyle = DashStyle.Dash;
            m_Pen[2].Width = 1;
            m_Pen[2].LineJoin = LineJoin.MiterClipped;
            m_Pen[3] = new Pen(Color.Gray);
            m_Pen[3].Width = 1;
            m_Pen[3].LineJoin = LineJoin.MiterClipped;
            m_Pen[4] = new Pen(Color.Gray);
            m_Pen[4].Width = 2;
            m_Pen[4].LineJoin = LineJoin.MiterClipped;
            m_Pen[5] = new Pen(Color.Black);
            m_Pen[5].Width = 2;
            m_Pen[5].LineJoin = LineJoin.MiterClipped;
            m_Pen[6] = new Pen(Color.Gray);
            m_Pen[6].Width = 2;
            m_Pen[6].LineJoin = LineJoin.MiterClipped;
            m_Pen[7] = new Pen(Color.Red);
            m_Pen[7].Width = 2;
            m_Pen[7].LineJoin = LineJoin.MiterClipped;
            m_Pen[8] = new Pen(Color.Blue);
            m_Pen[8].Width = 2;
            m_Pen[8].LineJoin = LineJoin.MiterClipped;

            m_HatchBrush[0] = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.LightGray);
            m_HatchBrush[1] = new HatchBrush(HatchStyle.BackwardDiagonal, Color.LightGray, Color.LightGray);
            m_HatchBrush[2] = new HatchBrush(HatchStyle.BackwardDiagonal, Color.FromArgb(193, 193, 193), Color.FromArgb(193, 193, 193));

            // Layout 0 starts on the first span. Layouts 1 to 4 start on the span saved in their
            // form, which is 1-based. A value above GeomNumberSpan falls back to 1, and the
            // decrement below turns 1..n into 0..n-1 while leaving 0 at 0. Example with 2 spans:
            // SpanBars 2 gives slot 1, and SpanBars 5 gives slot 0. Slots 5 to 11 stay at 0.
            m_CurSpan[0] = 0;
            m_CurSpan[1] = (m_Data.FormsStrr.SpanStirr <= m_Data.GeomData.GeomNumberSpan) ? (m_Data.FormsStrr.SpanStirr) : 1;
            m_CurSpan[2] = (m_Data.FormsZone.SpanStirr <= m_Data.GeomData.GeomNumberSpan) ? (m_Data.FormsZone.SpanStirr) : 1;
            m_CurSpan[3] = (m_Data.FormsMain.SpanBars <= m_Data.GeomData.GeomNumberSpan) ? (m_Data.FormsMain.SpanBars) : 1;
            m_CurSpan[4] = (m_Data.FormsAdd.SpanBars <= m_Data.GeomData.GeomNumberSpan) ? (m_Data.FormsAdd.SpanBars) : 1;
            if (m_CurSpan[1] > 0) m_CurSpan[1]--;
            if (m_CurSpan[2] > 0) m_CurSpan[2]--;
            if (m_CurSpan[3] > 0) m_CurSpan[3]--;
            if (m_CurSpan[4] > 0) m_CurSpan[4]--;

            drawingControl1.BackGroundColor = Color.White;

            drawingControl1.Initialize(H, Color.White, Color.White, Color.White, false);
            drawingControl1.DimLineStyle.TxtOffset = -1;

            // The outline and geometry dimensions are drawn here, before SaveState. Every layout
            // method calls ReloadSave before drawing its own items and Confirm after them.
            LayoutBeam();
            LayoutDimen();
            drawingControl1.SaveState();

            // Subscribed only after all state above is built; the handler writes
            // m_CurSpan[m_CurLayout].
            drawingControl1.EventSelectionChanged += SelectioncurSpan;
        }

        public void SetData()
        {

        }

        /// <summary>
        /// Redraws layout Index on the span last stored for it. Index must be 0 to 11, the length
        /// of m_CurSpan.
        /// </summary>
        public void SetLayout(int Index)
        {
            SetLayout(Index, m_CurSpan[Index]);
        }

        /// <summary>
        /// Stores span as the layout's selection, then rebuilds the picture between SuspendMyLayout
        /// and ResumeMyLayout. Indexes 8 to 10 only store the span and draw nothing. Any index
        /// outside 0 to 11 throws IndexOutOfRangeException at the store. Layouts 2 and 6 both draw
        /// with LayoutZoneStirrup and differ only in how SelectioncurSpan forwards clicks.
        /// </summary>
        public void SetLayout(int Index, int span)
        {
            drawingControl1.SuspendMyLayout();
            m_CurLayout = Index;
            m_CurSpan[Index] = span;
            switch (Index)
            {
                case 0:
                    // With IsGalrivo, the whole-structure layout reuses the zone drawing, so spans
                    // are clickable and zone dimensions show. Otherwise only the plain geometry is
                    // drawn, with regions hidden.
                    if (m_Ext.IsGalrivo)
                        LayoutZoneStirrup();
                    else
                        LayoutGeom();
                    // The highlight is set after drawing, because LayoutZoneStirrup and the
                    // additional-bar layouts delete and re-add the span regions first.
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 1:
                    LayoutStirrup();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 2:
                    LayoutZoneStirrup();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 3:
                    LayoutMainBar();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 4:
                    LayoutAddBar2();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 5:
                    LayoutAddBar();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 6:
                    LayoutZoneStirrup();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                case 7:
                    LayoutAreaReinf();
                    drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
                    break;
                // Layout 11 selects no region.
                case 11:
                    LayoutBarDivision();
                    break;
                default:
                    break;
            }
            drawingControl1.ResumeMyLayout();
        }

        /// <summary>
        /// Stores the span and moves the highlighted region straight away, without rebuilding the
        /// drawing.
        /// </summary>
        public void SetCurSpanInLayout(int Index, int curSpan)
        {
            m_CurSpan[Index] = curSpan;
            drawingControl1.ChangeSelectRegion(m_CurSpan[Index]);
        }

        /// <summary>
        /// Stores the span only. It takes effect at the next SetLayout(Index) call, which reads
        /// this slot.
        /// </summary>
        public void SetCurSpanInLayoutIndx(int Index, int curSpan)
        {
            m_CurSpan[Index] = curSpan;
        }
        #endregion

        #region Layouts
        /// <summary>
        /// Regions are hidden and reinforcement is drawn with TypeContext -1, so no bar or stirrup
        /// gets the blue and red pens.
        /// </summary>
        private void LayoutGeom()
        {
            //геометрия
            drawingControl1.RegionsVisible(false);
            drawingControl1.ReloadSave();
            LayoutAllReinf(-1);
            drawingControl1.Confirm();
        }

        /// <summary>
        /// TypeContext 3 gives every stirrup the red pen as its base pen, while the main bars stay
        /// gray.
        /// </summary>
        private void LayoutStirrup()
        {
            //стремена
            drawingControl1.RegionsVisible(false);
            drawingControl1.ReloadSave();
            LayoutAllReinf(3);
            drawingControl1.Confirm();
        }

        /// <summary>
        /// The order matters. ReloadSave comes first, then delRegion and RegionAdd(false) for one
        /// region per span, then bars and stirrups, then the selected span's zone dimensions, and
        /// finally Confirm.
        /// </summary>
        private void LayoutZoneStirrup()
        {
            //зонные стремена
            drawingControl1.RegionsVisible(true);
            drawingControl1.ReloadSave();
            drawingControl1.delRegion();
            RegionAdd(false);
            LayoutAllReinf(2);
            if (DrawRnf == true)
                DimenStirrups();
            drawingControl1.Confirm();
        }

        private void LayoutMainBar()
        {
            //основные стержни
            drawingControl1.RegionsVisible(false);
            drawingControl1.ReloadSave();
            LayoutAllReinf(0);
            DimenMainBar();
            drawingControl1.Confirm();
        }

        /// <summary>
        /// Bottom additional bars (TypeContext 1). DrawAddBars adds regions around bars over
        /// supports, on top of the span regions, and the dimension chain comes from FormsAdd.
        /// </summary>
        private void LayoutAddBar()
        {
            //доборные стержни что внизу
            drawingControl1.RegionsVisible(true);
            drawingControl1.ReloadSave();
            drawingControl1.delRegion();
            RegionAdd(false);
            LayoutAllReinf(1);
            DimenAddBar(m_Data.FormsAdd);
            drawingControl1.Confirm();
        }

        /// <summary>
        /// Top additional bars (TypeContext 4), dimensioned from FormsAdd2. The bar at the last
        /// support gets no region here, since DrawAddBars2 receives bAdd false in this context.
        /// </summary>
        private void LayoutAddBar2()
        {
            //доборные стержни что вверху
            drawingControl1.RegionsVisible(true);
            drawingControl1.ReloadSave();
            drawingControl1.delRegion();
            RegionAdd(false);
            LayoutAllReinf(4);
            DimenAddBar(m_Data.FormsAdd2);
            drawingControl1.Confirm();
        }

        /// <summary>
        /// Regions are hidden, reinforcement is drawn with TypeContext -1, and DimenAreaReinf adds
        /// a single overall dimension.
        /// </summary>
        private void LayoutAreaReinf()
        {
            drawingControl1.RegionsVisible(false);
            drawingControl1.ReloadSave();
            LayoutAllReinf(-1);
            DimenAreaReinf();
            drawingControl1.Confirm();
        }

        private void LayoutBarDivision()
        {
            //деление арматуры

        }
        #endregion

        #region Methods
        /// <summary>
        /// Adds one region per span, keyed by span index, covering that span's share of the beam.
        /// The first and last span take their whole end support, while inner supports are split
        /// half and half. Example with supports 300, 400, 300 and clear spans 5000, 4000: span 0
        /// gets 300+5000+200 = 5500 and span 1 gets 200+4000+300 = 4500, together the 10000 of the
        /// beam. With Add true each region is widened by 0.1*m_HElement on both sides.
        /// </summary>
        private void RegionAdd(bool Add)
        {
            double L = 0;
            PointDraw Pt2;
            Pt2.X = 0;
            // Regions start 2/Coeff beyond the beam top (Y = m_HElement) and are 2*m_HeightAdd
            // tall.
            Pt2.Y = m_HElement + 2 / drawingControl1.Coeff;
            Pt2 = CorectPt(Pt2);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                if (i == 0)
                {
                    L = m_Data.GetGeomSupp(i) + m_Data.GetGeomSpanSupp(i);
                    if (i == m_Data.GeomData.GeomNumberSpan - 1)
                        L += m_Data.GetGeomSupp(i + 1);
                    else
                        L += m_Data.GetGeomSupp(i + 1) / 2;
                }
                else if (i == m_Data.GeomData.GeomNumberSpan - 1)
                    L = m_Data.GetGeomSupp(i) / 2 + m_Data.GetGeomSupp(i + 1) + m_Data.GetGeomSpanSupp(i);
                else
                    L = m_Data.GetGeomSupp(i) / 2 + m_Data.GetGeomSupp(i + 1) / 2 + m_Data.GetGeomSpanSupp(i);

                if (Add == true)
                {
                    drawingControl1.addRegion(i, Pt2.X - m_HElement * 0.1, Pt2.Y, L + m_HElement * 0.2, 2 * m_HeightAdd);
                }
                else
                {
                    drawingControl1.addRegion(i, Pt2.X, Pt2.Y, L, 2 * m_HeightAdd);
                }
                // Adding a model length to an X that has already been mapped is valid, because
                // CorectPt shifts X without scaling it. LayoutDimen and the bar methods rely on
                // the same property.
                Pt2.X += L;
            }
        }

        /// <summary>
        /// Draws the beam as one closed polygon, Line, filled with brush 1, or brush 2 when
        /// selected. The path runs along the top edge left to right and down the right end. It then
        /// walks the underside right to left, support by support, back to the top-left corner. A
        /// monolithic support makes the polygon dip m_HeightAdd/3 below the beam. A separate
        /// support (GetGeomSuppSeperate) keeps the underside straight and gets its own hatched
        /// block, Line2.
        /// </summary>
        private void LayoutBeam()
        {
            PointDraw Pt1, Pt2, Pt3;
            Line Line = new Line(drawingControl1);
            Line Line2 = new Line(drawingControl1);

            Pt2.X = 0;
            Pt2.Y = m_HElement;
            Pt3.X = m_Data.GeomData.GeomLength;
            Pt3.Y = m_HElement;
            // The two-point call gives the top edge its pens. Each later single-point call
            // supplies the pens of the segment that ends at its point; see Line.Redraw.
            Line.AddPointPolyline(CorectPt(Pt2), CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);

            Pt1.X = m_Data.GeomData.GeomLength;
            Pt1.Y = 0;
            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);

            // Supports are numbered 0 to GeomNumberSpan. The loop counts down because Pt1 walks
            // from the right end, stepping left over one clear span and one support per pass.
            for (int i = m_Data.GeomData.GeomNumberSpan; i >= 0; i--)
            {
                if (i == 0)
                {
                    // A zero-width first support only moves Pt1 back over the first clear span to
                    // x = 0, with no notch.
                    if (m_Data.GetGeomSupp(i) != 0)
                    {
                        if (m_Data.GetGeomSuppSeperate(i) == true)
                        {
                            Pt1.X -= m_Data.GetGeomSpanSupp(i);
                            Pt1.X -= m_Data.GetGeomSupp(i);
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                            // Line2 is reused for every separate support, so it is cleared first.
                            // Its block sits m_HeightAdd/15 under the beam bottom, is as wide as
                            // the support and m_HeightAdd/3 deep, and has a gray lower edge and
                            // hatch 0.
                            Line2.Clear();
                            Pt2 = Pt1;
                            Pt3 = Pt1;
                            Pt2.X -= 0;
                            Pt2.Y -= m_HeightAdd / 15;
                            Pt3.X += m_Data.GetGeomSupp(i);
                            Pt3.Y -= m_HeightAdd / 15;
                            Line2.AddPointPolyline(CorectPt(Pt2), CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt3.Y -= m_HeightAdd / 3;
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt3.X -= m_Data.GetGeomSupp(i);
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[3], m_Pen[8], m_Pen[3]);
                            Pt3.Y += m_HeightAdd / 3;
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Line2.FillMode(m_HatchBrush[0]);
                            Line2.Redraw();
                        }
                        else
                        {
                            // Monolithic support: the outline goes down m_HeightAdd/3 at the
                            // support's right face, runs along its base with the dashed pen, and
                            // comes back up at its left face.
                            Pt1.X -= m_Data.GetGeomSpanSupp(i);
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt1.Y -= m_HeightAdd / 3;
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt1.X -= m_Data.GetGeomSupp(i);
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[2], m_Pen[8], m_Pen[2]);
                            Pt1.Y += m_HeightAdd / 3;
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        }
                    }
                    else
                    {
                        Pt1.X -= m_Data.GetGeomSpanSupp(i);
                        Pt1.X -= m_Data.GetGeomSupp(i);
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                    }
                }
                else if (i == m_Data.GeomData.GeomNumberSpan)
                {
                    // Last support: Pt1 is still at GeomLength, so only the support width is
                    // stepped here. The clear span to its left is taken by the next pass, and a
                    // zero width draws nothing.
                    if (m_Data.GetGeomSupp(i) != 0)
                    {
                        if (m_Data.GetGeomSuppSeperate(i) == true)
                        {
                            Pt1.X -= m_Data.GetGeomSupp(i);
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Line2.Clear();
                            Pt2 = Pt1;
                            Pt3 = Pt1;
                            Pt2.X += m_Data.GetGeomSupp(i);
                            Pt2.Y -= m_HeightAdd / 15;
                            Pt3.Y -= m_HeightAdd / 15;
                            Line2.AddPointPolyline(CorectPt(Pt2), CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt3.Y -= m_HeightAdd / 3;
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt3.X += m_Data.GetGeomSupp(i);
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[3], m_Pen[8], m_Pen[3]);
                            Pt3.Y += m_HeightAdd / 3;
                            Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Line2.FillMode(m_HatchBrush[0]);
                            Line2.Redraw();
                        }
                        else
                        {
                            Pt1.Y -= m_HeightAdd / 3;
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                            Pt1.X -= m_Data.GetGeomSupp(i);
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[2], m_Pen[8], m_Pen[2]);
                            Pt1.Y += m_HeightAdd / 3;
                            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        }
                    }
                }
                else
                {
                    // Inner pass: Pt1 steps over clear span i, which lies between supports i and
                    // i+1, and then over support i.
                    if (m_Data.GetGeomSuppSeperate(i) == true)
                    {
                        Pt1.X -= m_Data.GetGeomSpanSupp(i);
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Pt1.X -= m_Data.GetGeomSupp(i);
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Line2.Clear();
                        Pt2 = Pt1;
                        Pt3 = Pt1;
                        Pt2.X += m_Data.GetGeomSupp(i);
                        Pt2.Y -= m_HeightAdd / 15;
                        Pt3.Y -= m_HeightAdd / 15;
                        Line2.AddPointPolyline(CorectPt(Pt2), CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Pt3.Y -= m_HeightAdd / 3;
                        Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Pt3.X += m_Data.GetGeomSupp(i);
                        Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[3], m_Pen[8], m_Pen[3]);
                        Pt3.Y += m_HeightAdd / 3;
                        Line2.AddPointPolyline(CorectPt(Pt3), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Line2.FillMode(m_HatchBrush[0]);
                        Line2.Redraw();
                    }
                    else
                    {
                        Pt1.X -= m_Data.GetGeomSpanSupp(i);
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Pt1.Y -= m_HeightAdd / 3;
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                        Pt1.X -= m_Data.GetGeomSupp(i);
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[2], m_Pen[8], m_Pen[2]);
                        Pt1.Y += m_HeightAdd / 3;
                        Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
                    }
                }
            }

            // This returns to the start point, which closes the polygon. Nothing of the outline is
            // drawn until Redraw runs.
            Pt1.X = 0;
            Pt1.Y = m_HElement;
            Line.AddPointPolyline(CorectPt(Pt1), m_Pen[1], m_Pen[8], m_Pen[1]);
            Line.FillMode(m_HatchBrush[1]);
            Line.FillModeSel(m_HatchBrush[2]);
            Line.Redraw();

        }

        /// <summary>
        /// Draws two chains of geometry dimensions from the beam's bottom line. The inner chain
        /// gives each support width and clear span end to end. The outer chain gives axis spans
        /// measured from the middle of the first support. A zero length is skipped, and since Pt2
        /// stays put, the chain continues unbroken.
        /// </summary>
        private void LayoutDimen()
        {
            double H = 0, L = 0;
            string str = "";
            PointDraw Pt1, Pt2;

            Pt1.X = 0;
            Pt1.Y = 0;
            Pt2.X = m_Data.GetGeomSupp(0);
            Pt2.Y = 0;
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);
            if (m_Data.GetGeomSupp(0) != 0)
            {
                // H is the room between the bottom line and the control's lower edge in drawing
                // units: Height divided by Coeff, less Pt1.Y. The two offsets are 55% and 30% of
                // it.
                H = drawingControl1.Height / drawingControl1.Coeff - Pt1.Y;
                L = Math.Abs(Pt2.X - Pt1.X);
                L = ThisExtension.Units.Display(L, NameUnit, 1);
                str = ThisExtension.Units.DisplayText(L, NameUnit, 1, true);
                drawingControl1.DrawDimHoriz(str, Pt1.X, Pt2.X, Pt1.Y, H * 0.55, H * 0.3);
            }

            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                double S = m_Data.GetGeomSpanSupp(i);
                if (S != 0)
                {
                    Pt1 = Pt2;
                    Pt2.X += S;
                    H = drawingControl1.Height / drawingControl1.Coeff - Pt1.Y;
                    L = Math.Abs(Pt2.X - Pt1.X);
                    L = ThisExtension.Units.Display(L, NameUnit, 1);
                    str = ThisExtension.Units.DisplayText(L, NameUnit, 1, true);
                    drawingControl1.DrawDimHoriz(str, Pt1.X, Pt2.X, Pt1.Y, H * 0.55, H * 0.3);
                }
                S = m_Data.GetGeomSupp(i + 1);
                if (S != 0)
                {
                    Pt1 = Pt2;
                    Pt2.X += S;
                    H = drawingControl1.Height / drawingControl1.Coeff - Pt1.Y;
                    L = Math.Abs(Pt2.X - Pt1.X);
                    L = ThisExtension.Units.Display(L, NameUnit, 1);
                    str = ThisExtension.Units.DisplayText(L, NameUnit, 1, true);
                    drawingControl1.DrawDimHoriz(str, Pt1.X, Pt2.X, Pt1.Y, H * 0.55, H * 0.3);
                }
            }
            // Axis chain: it starts at half the first support, steps by GetGeomSpan, and uses
            // larger offsets (85% and 50%) than the first chain.
            Pt2.X = m_Data.GetGeomSupp(0) / 2;
            Pt2.Y = 0;
            Pt2 = CorectPt(Pt2);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                L = m_Data.GetGeomSpan(i);
                if (L != 0)
                {
                    Pt1 = Pt2;
                    Pt2.X += L;
                    H = drawingControl1.Height / drawingControl1.Coeff - Pt1.Y;
                    L = Math.Abs(Pt2.X - Pt1.X);
                    L = ThisExtension.Units.Display(L, NameUnit, 1);
                    str = ThisExtension.Units.DisplayText(L, NameUnit, 1, true);
                    drawingControl1.DrawDimHoriz(str, Pt1.X, Pt2.X, Pt1.Y, H * 0.85, H * 0.5);
                }
            }

        }

        /// <summary>
        /// TypeContext chooses what is highlighted: 0 main bars, 1 bottom additional bars, 2 zone
        /// stirrups, 3 all stirrups with a red base pen, and -1 nothing. Highlighted items get blue
        /// in the active slot and red in the selected slot; the rest are drawn gray. The drawing
        /// order is main bars, then additional bars, then stirrups span by span, then stirrups over
        /// the end supports.
        /// </summary>
        private void LayoutAllReinf(int TypeContext)
        {
            if (DrawRnf == false)
                return;
            Extension Ext = (Extension)ThisExtension;

            UserControlStirrup ConorlStr = Ext.userControlStirrup;
            UserControlStirrupZone ConorlStrZone = Ext.userControlStirrupZone;
            UserControlBarsAdd ConorlBar = Ext.userControlBarsAdd;
            UserControlBarsAdd2 ConorlBar2 = Ext.userControlBarsAdd2;
            UserControlBarsMain ConorlMain = Ext.userControlBarsMain;
            uctrBarDivision BarDivision = Ext.userControlBarDivision;

            // Cover in drawing units: a tenth of the drawn height, or the stirrup panel's GetCover
            // if that is larger. All bar lines and stirrup ends are inset by it.
            double m_Cover = m_HElement * 0.1;
            if (m_Cover < ConorlStr.GetCover)
                m_Cover = ConorlStr.GetCover;

            Pen PenMain, PenAct, PenSel;
            // Outside context 0 the main bars are drawn before everything else, with the wide gray
            // pen in all three slots.
            if (TypeContext != 0)
                DrawMainBars(m_Cover, m_Pen[4], m_Pen[4], ConorlMain, BarDivision);

            PenAct = m_Pen[5];
            PenSel = m_Pen[5];
            if (TypeContext == 4)
            {
                PenAct = m_Pen[8];
                PenSel = m_Pen[7];

                // Reached only with TypeContext 4, where the bAdd argument evaluates to false.
                DrawAddBars2(m_Cover, PenAct, PenSel, ConorlBar2, (TypeContext == 1) ? true : false);
            }

            if (TypeContext == 1)
            {
                PenAct = m_Pen[8];
                PenSel = m_Pen[7];
                DrawAddBars(m_Cover, PenAct, PenSel, ConorlBar, (TypeContext == 1) ? true : false);
            }

            PenAct = m_Pen[4];
            PenSel = m_Pen[4];
            if (TypeContext == 0)
            {
                PenAct = m_Pen[8];
                PenSel = m_Pen[7];
            }

            if (TypeContext == 0)
                DrawMainBars(m_Cover, PenAct, PenSel, ConorlMain, BarDivision);

            // Stirrups use a gray base pen by default. Context 2 makes blue and red the active and
            // selected pens, and context 3 makes the base pen red.
            PenAct = m_Pen[6];
            PenSel = m_Pen[6];
            PenMain = m_Pen[6];
            if (TypeContext == 2)
            {
                PenAct = m_Pen[8];
                PenSel = m_Pen[7];
            }
            if (TypeContext == 3)
                PenMain = m_Pen[7];

            // LenCurr is the left face of clear span i. For the first span it is the first support
            // width; after that it is the running axis position plus half the next support.
            // Example: support 0 of 300, axis span 5350 and support 1 of 400 give 150 + 5350 + 200
            // = 5700 for span 1.
            double LenTemp = m_Data.GetGeomSupp(0) / 2;
            double LenCurr = m_Data.GetGeomSupp(0);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                DrawStirrups(i, m_Cover, LenCurr, PenMain, PenAct, PenSel, ConorlStrZone);

                LenTemp += m_Data.GetGeomSpan(i);
                LenCurr = LenTemp + m_Data.GetGeomSupp(i + 1) / 2;
            }
            DrawStirrupsSupport(m_Cover, PenMain, PenAct, PenSel, ConorlStrZone);
        }

        /// <summary>
        /// Draws the vertical stirrup lines of one span, from cover up to m_HElement - cover,
        /// starting at LenCurr plus the span's left offset GetSL. The zone type from the zone panel
        /// decides how the panel's zone lengths and steps become positions. Counts are the length
        /// divided by the step, truncated, so L1 1000 with D1 300 gives 3. A zone with step 0 keeps
        /// count 0.
        /// </summary>
        private void DrawStirrups(int span, double m_Cover, double LenCurr,
            Pen PenMain, Pen PenAct, Pen PenSel, UserControlStirrupZone ConorlStrZone)
        {
            PointDraw Pt1, Pt2;
            double m_SLeft = m_HElement * 0.1;
            double m_SRigth = m_HElement * 0.1;
            double m_DLeft = ConorlStrZone.GetSL(span);
            double m_DRight = ConorlStrZone.GetSR(span);
            double m_Lenth_1 = ConorlStrZone.GetL1(span);
            double m_Lenth_2 = ConorlStrZone.GetL2(span);
            double m_Lenth_3 = ConorlStrZone.GetL3(span);
            double m_Step_1 = ConorlStrZone.GetD1(span);
            double m_Step_2 = ConorlStrZone.GetD2(span);
            double m_Step_3 = ConorlStrZone.GetD3(span);

            int m_Number_1 = 0;
            int m_Number_2 = 0;
            int m_Number_3 = 0;

            // m_SLeft and m_SRigth are the end offsets actually kept. At the first and last span
            // they are at least a tenth of the drawn height; elsewhere they equal the panel's
            // offsets, so the corrections below are zero for inner spans.
            if (m_SLeft < m_DLeft)
                m_SLeft = m_DLeft;
            if (m_SRigth < m_DRight)
                m_SRigth = m_DRight;

            if (span != 0)
                m_SLeft = m_DLeft;
            if (span != m_Data.GeomData.GeomNumberSpan - 1)
                m_SRigth = m_DRight;

            if (m_Step_1 != 0) m_Number_1 = (int)(m_Lenth_1 / m_Step_1);
            if (m_Step_2 != 0) m_Number_2 = (int)(m_Lenth_2 / m_Step_2);
            if (m_Step_3 != 0) m_Number_3 = (int)(m_Lenth_3 / m_Step_3);

            // SIMPLE: one zone over the whole clear span. The count still comes from the panel's
            // L1/D1, but the step is re-spread over the clear span less both offsets. One more
            // stirrup is added so both ends get one. Example: L1 4900 and D1 200 give 24 gaps. A
            // 5000 clear span with offsets of 50 then gives a step of 4900/24 ≈ 204.2 and 25
            // stirrups from 50 to 4950.
            if (ConorlStrZone.GetTypeZones(span) == REX.Common.Reinforcement.RnfStirDistType.SIMPLE)
            {
                m_Lenth_1 = m_Data.GetGeomSpanSupp(span);
                if (m_Number_1 != 0) m_Step_1 = (m_Lenth_1 - m_DLeft - m_DRight) / m_Number_1;
                m_Number_1 = m_Number_1 + 1;
                m_Number_2 = 0;
                m_Number_3 = 0;
            }
            else if (ConorlStrZone.GetTypeZones(span) == REX.Common.Reinforcement.RnfStirDistType.BOTTOM_DENSE)
            {
                if (m_Number_1 != 0) m_Step_1 = (m_Lenth_1 + m_DLeft - m_SLeft) / m_Number_1;
                if (m_Number_2 != 0) m_Step_2 = (m_Lenth_2 + m_DRight - m_SRigth) / m_Number_2;
                m_Number_2 = m_Number_2 + 1;
                m_Number_3 = 0;
            }
            else if (ConorlStrZone.GetTypeZones(span) == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE)
            {
                if (m_Number_1 != 0) m_Step_1 = (m_Lenth_1 + m_DLeft - m_SLeft) / m_Number_1;
                if (m_Number_2 != 0) m_Step_2 = m_Lenth_2 / m_Number_2;
                if (m_Number_3 != 0) m_Step_3 = (m_Lenth_3 + m_DRight - m_SRigth) / m_Number_3;
                m_Number_3 = m_Number_3 + 1;
            }
            // Every type except FREE walks the zones in order. Each zone's stirrups sit one step
            // apart, and the next zone starts where the last step ended. A type other than the
            // three above keeps the panel's own counts and steps, with no closing stirrup.
            if (ConorlStrZone.GetTypeZones(span) != REX.Common.Reinforcement.RnfStirDistType.FREE)
            {
                LenCurr = LenCurr + m_DLeft;
                for (int j = 0; j < m_Number_1; j++)
                {
                    Pt1.X = LenCurr;
                    Pt2.X = LenCurr;
                    Pt1.Y = m_Cover;
                    Pt2.Y = m_HElement - m_Cover;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                    LenCurr += m_Step_1;
                }

                for (int j = 0; j < m_Number_2; j++)
                {
                    Pt1.X = LenCurr;
                    Pt2.X = LenCurr;
                    Pt1.Y = m_Cover;
                    Pt2.Y = m_HElement - m_Cover;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                    LenCurr += m_Step_2;
                }

                for (int j = 0; j < m_Number_3; j++)
                {
                    Pt1.X = LenCurr;
                    Pt2.X = LenCurr;
                    Pt1.Y = m_Cover;
                    Pt2.Y = m_HElement - m_Cover;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                    LenCurr += m_Step_3;
                }
            }
            else
            {
                // FREE: FormsZone.DecodeAnyValues turns the panel string into a count and a step
                // per interval. Each interval draws its count of stirrups, and the last interval
                // gets one more to close the end. Example: intervals 3 and 2 with steps 100 and
                // 200 draw at 0, 100, 200, 300, 500 and 700 from the start. Nothing is drawn if
                // the lists are empty or differ in length.
                List<int> Intervals;
                List<double> Steps;
                string temp = ConorlStrZone.GetAnySpace(span);
                m_Data.FormsZone.DecodeAnyValues(temp, out Intervals, out Steps);
                if (Intervals.Count > 0 && Intervals.Count == Steps.Count)
                {
                    LenCurr = LenCurr + m_DLeft;
                    for (int i = 0; i < Intervals.Count; i++)
                    {
                        int n = 0;
                        if (i < Intervals.Count - 1)
                        {
                            n = Intervals[i];
                        }
                        else
                        {
                            n = Intervals[i] + 1;
                        }
                        for (int j = 0; j < n; j++)
                        {
                            Pt1.X = LenCurr;
                            Pt2.X = LenCurr;
                            Pt1.Y = m_Cover;
                            Pt2.Y = m_HElement - m_Cover;
                            Pt1 = CorectPt(Pt1);
                            Pt2 = CorectPt(Pt2);
                            drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                            LenCurr += Steps[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws stirrups over the first and last support only, from the beam ends inward. Each
        /// count is (width - Dp) / Sp, truncated and floored at 0. The step is then re-spread over
        /// the width less max(Dp, cover). The left set starts at max(Dp, cover) and goes right; the
        /// right set starts that far from GeomLength and goes left. Example: left support 400, Dp
        /// 50, Sp 100, cover 40 gives 3 stirrups at 50, 166.7 and 283.3, and the next step would
        /// land on the support face at 400.
        /// </summary>
        private void DrawStirrupsSupport(double m_Cover,
            Pen PenMain, Pen PenAct, Pen PenSel, UserControlStirrupZone ConorlStrZone)
        {
            PointDraw Pt1, Pt2;
            double m_DLeft = m_Data.GetGeomSupp(0);
            double m_DRight = m_Data.GetGeomSupp(m_Data.GeomData.GeomNumberSupp - 1);
            double m_Dp_L = ConorlStrZone.GetDpL();
            double m_Dp_R = ConorlStrZone.GetDpR();
            double m_Sp_L = ConorlStrZone.GetSpL();
            double m_Sp_R = ConorlStrZone.GetSpR();

            int m_Number_L = 0;
            int m_Number_R = 0;
            if (m_Sp_L != 0)
            {
                m_Number_L = (int)((m_DLeft - m_Dp_L) / m_Sp_L);
            }
            if (m_Sp_R != 0)
            {
                m_Number_R = (int)((m_DRight - m_Dp_R) / m_Sp_R);
            }
            if (m_Number_L < 0) m_Number_L = 0;
            if (m_Number_R < 0) m_Number_R = 0;
            m_DLeft = m_DLeft - (m_Dp_L < m_Cover ? m_Cover : m_Dp_L);
            m_DRight = m_DRight - (m_Dp_R < m_Cover ? m_Cover : m_Dp_R);

            if (m_Number_L != 0) m_Sp_L = m_DLeft / m_Number_L;
            if (m_Number_R != 0) m_Sp_R = m_DRight / m_Number_R;
            double LenCurr = (m_Dp_L < m_Cover ? m_Cover : m_Dp_L);
            for (int j = 0; j < m_Number_L; j++)
            {
                Pt1.X = LenCurr;
                Pt2.X = LenCurr;
                Pt1.Y = m_Cover;
                Pt2.Y = m_HElement - m_Cover;
                Pt1 = CorectPt(Pt1);
                Pt2 = CorectPt(Pt2);
                drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                LenCurr += m_Sp_L;
            }
            LenCurr = m_Data.GeomData.GeomLength - (m_Dp_R < m_Cover ? m_Cover : m_Dp_R);
            for (int j = 0; j < m_Number_R; j++)
            {
                Pt1.X = LenCurr;
                Pt2.X = LenCurr;
                Pt1.Y = m_Cover;
                Pt2.Y = m_HElement - m_Cover;
                Pt1 = CorectPt(Pt1);
                Pt2 = CorectPt(Pt2);
                drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenMain, PenAct, PenSel);
                LenCurr -= m_Sp_R;
            }
        }

        private void DrawAntiShrinkageStirrups(int span, double m_Cover, double LenCurr,
    Pen PenMain, Pen PenAct, Pen PenSel, UserControlStirrupZone ConorlStrZone)
        {

        }

        /// <summary>
        /// Draws the main top and bottom bars, inset by cover, each with a vertical leg at both
        /// beam ends. Top legs hang down by CheckTypeSupport of the A and B top lengths; bottom
        /// legs rise by GetLengthABottom and GetLengthBBottom as given. PenSel is passed in both
        /// the first and the third pen slot.
        /// </summary>
        private void DrawMainBars(double m_Cover, Pen PenAct, Pen PenSel,
            UserControlBarsMain ConorlStrMain, uctrBarDivision BarDivision)
        {
            PointDraw Pt1, Pt2;
            //стержни верхние
            Pt1.X = m_Cover;
            Pt1.Y = m_HElement - m_Cover;
            Pt2.X = Pt1.X;
            Pt2.Y = Pt1.Y - CheckTypeSupport(0, ConorlStrMain.GetLenghtATop, m_Cover);
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);
            drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

            Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
            Pt1.Y = m_HElement - m_Cover;
            Pt2.X = Pt1.X;
            Pt2.Y = Pt1.Y - CheckTypeSupport(m_Data.GeomData.GeomNumberSupp - 1, ConorlStrMain.GetLenghtBTop, m_Cover);
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);
            drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
            //стержни нижние

            Pt1.X = m_Cover;
            Pt1.Y = m_Cover;
            Pt2.X = Pt1.X;
            Pt2.Y = Pt1.Y + ConorlStrMain.GetLengthABottom;
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);
            drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

            Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
            Pt1.Y = m_Cover;
            Pt2.X = Pt1.X;
            Pt2.Y = Pt1.Y + ConorlStrMain.GetLengthBBottom;
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);
            drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

            // With more than two supports, each layer is either one bar end to end or, when
            // BarDivision divides it over supports, one piece per span. Each piece runs from the
            // support length before the right face of the support on its left to the support
            // length past the left face of the support on its right. Example: supports 300, 400,
            // 300, clear spans 5000, 4000, length 600 give pieces 40–5900 and 5100–9960,
            // overlapping over the middle support at 5300–5700.
            if (m_Data.GeomData.GeomNumberSupp > 2)
            {
                double LenTemp = 0;
                if (BarDivision.TopBarsDividedOverSupport == true)
                {
                    Pt1.X = m_Cover;
                    Pt1.Y = m_HElement - m_Cover;

                    Pt2.X = m_Data.GeomData.GeomSupp[0] + m_Data.GeomData.GeomSpanSupp[0] + BarDivision.GetTopSupportLength;
                    Pt2.Y = Pt1.Y;
                    LenTemp = m_Data.GeomData.GeomSupp[0] + m_Data.GeomData.GeomSpanSupp[0] + m_Data.GeomData.GeomSupp[1];
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

                    // Inner spans only, 1 to GeomNumberSpan-2. LenTemp advances to the right face
                    // of the next support.
                    for (int i = 1; i < m_Data.GeomData.GeomNumberSpan - 1; i++)
                    {
                        Pt1.X = LenTemp - BarDivision.GetTopSupportLength;
                        Pt1.Y = m_HElement - m_Cover;

                        Pt2.X = LenTemp + m_Data.GeomData.GeomSpanSupp[i] + BarDivision.GetTopSupportLength;
                        Pt2.Y = Pt1.Y;
                        LenTemp += m_Data.GeomData.GeomSpanSupp[i] + m_Data.GeomData.GeomSupp[i + 1];
                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                    }
                    Pt1.X = LenTemp - BarDivision.GetTopSupportLength;
                    Pt1.Y = m_HElement - m_Cover;
                    Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                    Pt2.Y = Pt1.Y;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                }
                else
                {
                    Pt1.X = m_Cover;
                    Pt1.Y = m_HElement - m_Cover;
                    Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                    Pt2.Y = Pt1.Y;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                }

                if (BarDivision.BottomBarsDividedOverSupport == true)
                {
                    Pt1.X = m_Cover;
                    Pt1.Y = m_Cover;
                    Pt2.X = m_Data.GeomData.GeomSupp[0] + m_Data.GeomData.GeomSpanSupp[0] + BarDivision.GetBottomSupportLength;
                    Pt2.Y = Pt1.Y;
                    LenTemp = m_Data.GeomData.GeomSupp[0] + m_Data.GeomData.GeomSpanSupp[0] + m_Data.GeomData.GeomSupp[1];
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

                    for (int i = 1; i < m_Data.GeomData.GeomNumberSpan - 1; i++)
                    {
                        Pt1.X = LenTemp - BarDivision.GetBottomSupportLength;
                        Pt1.Y = m_Cover;

                        Pt2.X = LenTemp + m_Data.GeomData.GeomSpanSupp[i] + BarDivision.GetBottomSupportLength;
                        Pt2.Y = Pt1.Y;
                        LenTemp += m_Data.GeomData.GeomSpanSupp[i] + m_Data.GeomData.GeomSupp[i + 1];
                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                    }
                    Pt1.X = LenTemp - BarDivision.GetBottomSupportLength;
                    Pt1.Y = m_Cover;
                    Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                    Pt2.Y = Pt1.Y;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                }
                else
                {
                    Pt1.X = m_Cover;
                    Pt1.Y = m_Cover;
                    Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                    Pt2.Y = Pt1.Y;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
                }
            }
            else
            {
                Pt1.X = m_Cover;
                Pt1.Y = m_HElement - m_Cover;
                Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                Pt2.Y = Pt1.Y;
                Pt1 = CorectPt(Pt1);
                Pt2 = CorectPt(Pt2);
                drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);

                Pt1.X = m_Cover;
                Pt1.Y = m_Cover;
                Pt2.X = m_Data.GeomData.GeomLength - m_Cover;
                Pt2.Y = Pt1.Y;
                Pt1 = CorectPt(Pt1);
                Pt2 = CorectPt(Pt2);
                drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, PenSel, PenAct, PenSel);
            }
        }

        /// <summary>
        /// Bottom additional bars, drawn at height cover. Edge bars belong to supports. At the
        /// first and last support, a bar runs inward from the cover line and has a full-height
        /// vertical leg at the beam end. At an inner support, the bar is centred on the support
        /// axis LenTemp, which advances by GetGeomSpan. Centre bars belong to spans and sit around
        /// the middle of the clear span.
        /// </summary>
        private void DrawAddBars(double m_Cover, Pen PenAct, Pen PenSel, UserControlBarsAdd ConorlBar, bool bAdd)
        {
            PointDraw Pt1, Pt2;
            double LenTemp = m_Data.GetGeomSupp(0) / 2;
            for (int i = 0; i < m_Data.GeomData.GeomNumberSupp; i++)
            {
                if (ConorlBar.CheckEdge(i) == true)
                {
                    if (i == 0)
                    {
                        Pt1.X = m_Cover;
                        Pt1.Y = m_Cover;
                        Pt2.X = Pt1.X + ConorlBar.GetLenghtRightEdge(i);
                        Pt2.Y = Pt1.Y;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);

                        Pt1.X = m_Cover;
                        Pt1.Y = m_HElement - m_Cover;
                        Pt2.X = Pt1.X;
                        Pt2.Y = m_Cover;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                    }
                    else if (i == m_Data.GeomData.GeomNumberSupp - 1)
                    {
                        Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
                        Pt1.Y = m_Cover;
                        Pt2.X = Pt1.X - ConorlBar.GetLenghtLeftEdge(i);
                        Pt2.Y = Pt1.Y;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                        // bAdd decides whether the bar at the last support becomes a region of the
                        // last span, i-1.
                        if (bAdd == true)
                            drawingControl1.addRegion(i - 1, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);

                        Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
                        Pt1.Y = m_HElement - m_Cover;
                        Pt2.X = Pt1.X;
                        Pt2.Y = m_Cover;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                    }
                    else
                    {
                        Pt1.X = LenTemp - ConorlBar.GetLenghtLeftEdge(i);
                        Pt1.Y = m_Cover;
                        Pt2.X = LenTemp + ConorlBar.GetLenghtRightEdge(i);
                        Pt2.Y = Pt1.Y;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);

                        // The 2*cover strip around an inner-support bar is registered under both
                        // span i and span i-1, the spans on either side of the support. The first
                        // support's bar gets no region.
                        drawingControl1.addRegion(i, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);
                        drawingControl1.addRegion(i - 1, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);
                    }
                }
                // LenTemp moves from one support axis to the next.
                LenTemp += m_Data.GetGeomSpan(i);
            }

            // Second pass over spans. LenTemp is now the left face of clear span i, so each centre
            // bar is placed around that span's midpoint.
            LenTemp = m_Data.GetGeomSupp(0);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                if (ConorlBar.CheckCenter(i) == true)
                {
                    Pt1.X = LenTemp + m_Data.GetGeomSpanSupp(i) / 2;
                    Pt2.X = LenTemp + m_Data.GetGeomSpanSupp(i) / 2;
                    Pt1.X = Pt1.X - ConorlBar.GetLenghtLeftCenter(i);
                    Pt2.X = Pt2.X + ConorlBar.GetLenghtRightCenter(i);
                    Pt1.Y = m_Cover;
                    Pt2.Y = Pt1.Y;
                    Pt1 = CorectPt(Pt1);
                    Pt2 = CorectPt(Pt2);
                    drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                }
                LenTemp += m_Data.GetGeomSpanSupp(i) + m_Data.GetGeomSupp(i + 1);
            }
        }

        /// <summary>
        /// Top counterpart of DrawAddBars, drawn at m_HElement - cover and without centre bars. End
        /// bars get a leg hanging down by CheckTypeSupport of the A or B edge length, instead of a
        /// full-height leg.
        /// </summary>
        private void DrawAddBars2(double m_Cover, Pen PenAct, Pen PenSel, UserControlBarsAdd2 ConorlBar2, bool bAdd)
        {
            PointDraw Pt1, Pt2;
            double LenTemp = m_Data.GetGeomSupp(0) / 2;
            for (int i = 0; i < m_Data.GeomData.GeomNumberSupp; i++)
            {
                if (ConorlBar2.CheckEdge(i) == true)
                {
                    if (i == 0)
                    {
                        Pt1.X = m_Cover;
                        Pt1.Y = m_HElement - m_Cover;

                        Pt2.X = Pt1.X + ConorlBar2.GetLenghtRightEdge(i);
                        Pt2.Y = Pt1.Y;
                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);

                        Pt1.X = m_Cover;
                        Pt1.Y = m_HElement - m_Cover;

                        Pt2.X = Pt1.X;
                        Pt2.Y = Pt1.Y - CheckTypeSupport(i, ConorlBar2.GetLenghtAEdge(i), m_Cover);
                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                    }
                    else if (i == m_Data.GeomData.GeomNumberSupp - 1)
                    {
                        Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
                        Pt1.Y = m_HElement - m_Cover;

                        Pt2.X = Pt1.X - ConorlBar2.GetLenghtLeftEdge(i);
                        Pt2.Y = Pt1.Y;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                        if (bAdd == true)
                            drawingControl1.addRegion(i - 1, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);

                        Pt1.X = m_Data.GeomData.GeomLength - m_Cover;
                        Pt1.Y = m_HElement - m_Cover;
                        Pt2.X = Pt1.X;
                        Pt2.Y = Pt1.Y - CheckTypeSupport(i, ConorlBar2.GetLenghtBEdge(i), m_Cover);

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);
                    }
                    else
                    {
                        Pt1.X = LenTemp - ConorlBar2.GetLenghtLeftEdge(i);
                        Pt1.Y = m_HElement - m_Cover;
                        Pt2.X = LenTemp + ConorlBar2.GetLenghtRightEdge(i);
                        Pt2.Y = Pt1.Y;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);
                        drawingControl1.DrawLine(Pt1.X, Pt1.Y, Pt2.X, Pt2.Y, m_Pen[5], PenAct, PenSel);

                        drawingControl1.addRegion(i, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);
                        drawingControl1.addRegion(i - 1, Pt1.X, Pt1.Y - m_Cover, Pt2.X - Pt1.X, 2 * m_Cover);
                    }
                }
                LenTemp += m_Data.GetGeomSpan(i);
            }
        }

        /// <summary>
        /// Dimensions the stirrup zones of the selected span only, along the beam top. Each
        /// dimension is drawn once as Sel and once as Act, tagged with the span index. Zone lengths
        /// come from the zone panel's GetRealL1, GetRealL2 and GetRealL3, chained from the span's
        /// left face. LenTemp and LenCurr walk the spans the same way as in LayoutAllReinf.
        /// </summary>
        private void DimenStirrups()
        {
            PointDraw Pt1, Pt2;
            UserControlStirrupZone Conorl = ((Extension)ThisExtension).userControlStirrupZone;
            double LenTemp = m_Data.GetGeomSupp(0) / 2;
            double LenCurr = m_Data.GetGeomSupp(0);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                // m_CurSpan slots are 0-based, like i.
                if (m_CurSpan[m_CurLayout] == i)
                {
                    if (Conorl.GetTypeZones(i) == REX.Common.Reinforcement.RnfStirDistType.SIMPLE)
                    {
                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL1(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        double temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL1(i), NameUnit, 1);
                        string stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);
                    }
                    else if (Conorl.GetTypeZones(i) == REX.Common.Reinforcement.RnfStirDistType.BOTH_DENSE)
                    {
                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL1(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        double temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL1(i), NameUnit, 1);
                        string stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);
                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL2(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL2(i), NameUnit, 1);
                        stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);
                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL3(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL3(i), NameUnit, 1);
                        stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);
                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);
                    }
                    else if (Conorl.GetTypeZones(i) == REX.Common.Reinforcement.RnfStirDistType.BOTTOM_DENSE)
                    {
                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL1(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        double temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL1(i), NameUnit, 1);
                        string stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        Pt1.X = LenCurr;
                        Pt1.Y = m_HElement;
                        LenCurr += Conorl.GetRealL2(i);
                        Pt2.X = LenCurr;
                        Pt2.Y = m_HElement;

                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        temporRnfStep = ThisExtension.Units.Display(Conorl.GetRealL2(i), NameUnit, 1);
                        stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);
                        drawingControl1.DrawDimHorizSel(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr,
                            Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);
                    }
                    else
                    {
                        // FREE and any other type: after the left offset GetSL, one dimension is
                        // drawn per decoded interval, its length being the count times the step.
                        // Nothing is drawn if decoding gives empty or unequal lists.
                        double m_Spcl, m_Spcr;
                        List<int> Intervals;
                        List<double> Steps;
                        double temporRnfStep;
                        string stepStr;

                        m_Spcl = Conorl.GetSL(i);
                        m_Spcr = Conorl.GetSR(i);
                        string temp = Conorl.GetAnySpace(i);
                        m_Data.FormsZone.DecodeAnyValues(temp, out Intervals, out Steps);

                        if (Intervals.Count > 0 && Intervals.Count == Steps.Count)
                        {
                            LenCurr += m_Spcl;
                            for (int k = 0; k < Intervals.Count; k++)
                            {
                                Pt1.X = LenCurr;
                                Pt1.Y = m_HElement;
                                double step = Intervals[k] * Steps[k];
                                LenCurr += step;
                                Pt2.X = LenCurr;
                                Pt2.Y = m_HElement;

                                Pt1 = CorectPt(Pt1);
                                Pt2 = CorectPt(Pt2);

                                temporRnfStep = ThisExtension.Units.Display(step, NameUnit, 1);
                                stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

                                drawingControl1.DrawDimHorizSel(stepStr,
                                    Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                                drawingControl1.DrawDimHorizAct(stepStr,
                                    Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);
                            }
                        }
                    }
                }

                // Same span walk as LayoutAllReinf: the axis position plus half the next support
                // gives the next clear-span face.
                LenTemp += m_Data.GetGeomSpan(i);
                LenCurr = LenTemp + m_Data.GetGeomSupp(i + 1) / 2;
            }
        }

        private void DimenAntiShrinkageStirrups()
        {
        }

        /// <summary>
        /// One overall dimension along the beam top, from 0 to GeomLength, labelled with "l = "
        /// followed by the length.
        /// </summary>
        private void DimenMainBar()
        {
            PointDraw Pt1, Pt2;
            Extension Ext = (Extension)ThisExtension;
            Pt1.X = 0;
            Pt1.Y = m_HElement;
            Pt2.X = m_Data.GeomData.GeomLength;
            Pt2.Y = m_HElement;
            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);

            double temporRnfStep = ThisExtension.Units.Display(m_Data.GeomData.GeomLength, NameUnit, 1);
            string stepStr = "l = "+ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

            drawingControl1.DrawDimHoriz(stepStr,
                Pt1.X, Pt2.X, Pt1.Y, -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1);
            drawingControl1.DrawDimHoriz(stepStr, Pt1.X, Pt2.X, Pt1.Y,
                -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1);
        }

        /// <summary>
        /// For each span, collects the clear-span faces and the ends of any centre bar or edge bar
        /// touching the span. It then sorts them and dimensions each gap between distinct points.
        /// Conorl holds the bars dimensioned: FormsAdd the bottom ones, FormsAdd2 the top ones.
        /// </summary>
        private void DimenAddBar(Data.UserCntrlBarAdd Conorl)
        {
            PointDraw Pt1, Pt2;

            double LenTemp = m_Data.GetGeomSupp(0);
            for (int i = 0; i < m_Data.GeomData.GeomNumberSpan; i++)
            {
                // Leng gets two slots for the clear-span faces, plus two more for each bar
                // present: the span's centre bar, the edge bar at support i and the edge bar at
                // support i+1.
                int n = 2;
                if (Conorl.CheckCenter(i) == true)
                {
                    n += 2;
                }
                if (Conorl.CheckEdge(i) == true)
                {
                    n += 2;
                }
                if (Conorl.CheckEdge(i + 1) == true)
                {
                    n += 2;
                }
                double[] Leng = new double[n];

                n = -1;
                n++;
                Leng[n] = LenTemp;
                n++;
                Leng[n] = LenTemp + m_Data.GetGeomSpanSupp(i);
                if (Conorl.CheckCenter(i) == true)
                {
                    n++;
                    if (n < Leng.Length)
                    {
                        Leng[n] = LenTemp + m_Data.GetGeomSpanSupp(i) / 2 - Conorl.GetLenghtLeftCenter(i);
                    }
                    n++;
                    if (n < Leng.Length)
                    {
                        Leng[n] = LenTemp + m_Data.GetGeomSpanSupp(i) / 2 + Conorl.GetLenghtRightCenter(i);
                    }
                }
                if (Conorl.CheckEdge(i) == true)
                {
                    n++;
                    if (n < Leng.Length)
                    {
                        Leng[n] = LenTemp;
                    }
                    n++;
                    if (n < Leng.Length)
                    {
                        // At the first support the edge length counts from the beam end, elsewhere
                        // from the support axis. That is why the whole or half support width is
                        // subtracted from the face. Example: face 300 and right edge 1500 at
                        // support 0 give 1500.
                        if (i == 0)
                        {
                            Leng[n] = LenTemp + Conorl.GetLenghtRightEdge(i) - m_Data.GetGeomSupp(i);
                        }
                        if (i != 0)
                        {
                            Leng[n] = LenTemp + Conorl.GetLenghtRightEdge(i) - m_Data.GetGeomSupp(i) / 2;
                        }
                    }
                }
                if (Conorl.CheckEdge(i + 1) == true)
                {
                    n++;
                    if (n < Leng.Length)
                    {
                        // Mirror of the left end: at the last support the length counts from the
                        // beam end, elsewhere from the axis of support i+1.
                        if (i == m_Data.GeomData.GeomNumberSpan - 1)
                        {
                            Leng[n] = LenTemp - Conorl.GetLenghtLeftEdge(i + 1) + m_Data.GetGeomSpanSupp(i) +
                                m_Data.GetGeomSupp(i + 1);
                        }
                        if (i != m_Data.GeomData.GeomNumberSpan - 1)
                        {
                            Leng[n] = LenTemp - Conorl.GetLenghtLeftEdge(i + 1) + m_Data.GetGeomSpanSupp(i) +
                                m_Data.GetGeomSupp(i + 1) / 2;
                        }
                    }
                    n++;
                    if (n < Leng.Length)
                    {
                        Leng[n] = LenTemp + m_Data.GetGeomSpanSupp(i);
                    }
                }

                // Sorting and then skipping gaps under 0.00001 drops repeated points, such as a
                // face stored twice. Example: faces 300 and 5300 with an edge bar ending at 1500
                // give [300, 300, 1500, 5300], which yields dimensions of 1200 and 3800.
                Array.Sort(Leng);

                double LenLast = Leng[0];
                for (int j = Leng.GetLowerBound(0) + 1; j <= Leng.GetUpperBound(0); j++)
                {
                    if (Math.Abs(Leng[j] - LenLast) > 0.00001)
                    {
                        Pt1.X = LenLast;
                        Pt1.Y = m_HElement;
                        Pt2.X = Leng[j];
                        Pt2.Y = m_HElement;
                        Pt1 = CorectPt(Pt1);
                        Pt2 = CorectPt(Pt2);

                        double temporRnfStep = Math.Abs(Leng[j] - LenLast);
                        temporRnfStep = ThisExtension.Units.Display(temporRnfStep, NameUnit, 1);
                        string stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

                        drawingControl1.DrawDimHorizSel(stepStr, Pt1.X, Pt2.X, Pt1.Y,
                            -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        drawingControl1.DrawDimHorizAct(stepStr, Pt1.X, Pt2.X, Pt1.Y,
                            -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1, i);

                        LenLast = Leng[j];
                    }
                }
                // LenTemp moves to the left face of the next clear span.
                LenTemp += m_Data.GetGeomSpanSupp(i) + m_Data.GetGeomSupp(i + 1);
            }
        }

        /// <summary>
        /// One overall dimension for area reinforcement along the beam top. With IsAreaFromRobot,
        /// each end is moved in by half its end support, unless that support is separate or of zero
        /// width; otherwise the dimension spans the whole beam. Example: length 10000 with
        /// monolithic ends of 300 and 400 gives 150 to 9800, labelled 9650.
        /// </summary>
        private void DimenAreaReinf()
        {
            PointDraw Pt1, Pt2;
            Extension Ext = (Extension)ThisExtension;
            double dS = Ext.Data.GetGeomSuppSeperate(0) ? 0 : Ext.Data.GetGeomSupp(0);
            double dD = Ext.Data.GetGeomSuppSeperate(Ext.Data.GeomData.GeomNumberSupp - 1) ? 0 :
                Ext.Data.GetGeomSupp(Ext.Data.GeomData.GeomNumberSupp - 1);
            Pt1.X = Ext.IsAreaFromRobot ? (dS > 0 ? dS/2 : 0) : 0;
            Pt1.Y = m_HElement;
            Pt2.X = m_Data.GeomData.GeomLength - (Ext.IsAreaFromRobot ? (dD > 0 ? dD / 2 : 0) : 0);
            Pt2.Y = m_HElement;


            double temporRnfStep = 0;
            string stepStr = "";
            // indexStr is a zero value formatted in NameUnit; it is passed as the dimension's
            // first text.
            string indexStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);


            temporRnfStep = ThisExtension.Units.Display(Pt2.X - Pt1.X, NameUnit, 1);
            stepStr = ThisExtension.Units.DisplayText(temporRnfStep, NameUnit, 1, true);

            Pt1 = CorectPt(Pt1);
            Pt2 = CorectPt(Pt2);

            drawingControl1.DrawDimHoriz(indexStr, stepStr, Pt1.X, Pt2.X, Pt1.Y,
                -(m_HeightAdd) * 0.3, -m_HeightAdd * 0.1);
        }

        /// <summary>
        /// Maps a model point to control coordinates. X is shifted right by m_WidthAdd, and Y is
        /// flipped so that a larger model Y gives a smaller result. The beam bottom (Y = 0) maps to
        /// m_HeightAdd + 0.8*m_HElement, and the beam top (Y = m_HElement) maps to m_HeightAdd -
        /// 0.2*m_HElement. There is no scaling, so differences in X survive the mapping.
        /// </summary>
        private PointDraw CorectPt(PointDraw Pt)
        {
            return (new PointDraw(Pt.X + m_WidthAdd, m_HeightAdd + m_HElement * 0.8 - Pt.Y));
        }

        /// <summary>
        /// Fits beam length l and height h into a control of width L and height H. The width gets
        /// m_WidthAdd on each side, and the total height, 2*m_HeightAdd + m_HElement, always equals
        /// (l + 2*m_WidthAdd) * H / L. With Resize, a beam lower than a third of that height keeps
        /// its true h and the spare height goes to the margins. A taller beam sets the side margin
        /// to h and is drawn a third high. Example: l 6000, h 500, control 600 by 300 give
        /// m_HeightAdd 1750 and m_HElement 500.
        /// </summary>
        private void GetParam(double l, double h, double L, double H, bool Resize)
        {
            // высота конструктива
            m_HElement = l * H / L;
            m_WidthAdd = m_HElement / 3;

            m_HElement = (l + 2 * m_WidthAdd) * H / L / 3;
            if (Resize == true)
            {
                if (h < m_HElement)
                {
                    m_HeightAdd = m_HElement + (m_HElement - h) / 2;
                    m_HElement = h;
                }
                else
                {
                    m_WidthAdd = h;
                    m_HElement = (l + 2 * m_WidthAdd) * H / L / 3;
                    m_HeightAdd = m_HElement;
                }
            }
            else
                m_HeightAdd = m_HElement;
        }

        /// <summary>
        /// Handler for a click on a span region. It stores the span for the current layout, then
        /// passes it to the matching panel. Layouts 0 and 6 pass it on only with IsGalrivo; layouts 1,
        /// 3 and 7 only store it.
        /// </summary>
        private void SelectioncurSpan(int Indx)
        {
            // Stored for every layout, so a later SetLayout(Index) redraws on the clicked span.
            m_CurSpan[m_CurLayout] = Indx;
            switch (m_CurLayout)
            {
                default: break;
                case 0:
                    if (m_Ext.IsGalrivo)
                        m_Ext.userControlGeomAsd.SetCurrentSpanOnViewer(Indx);
                    break;
                case 2:
                    m_Ext.userControlStirrupZone.SetNumberSpan(Indx);
                    break;
                case 6:
                    if (m_Ext.IsGalrivo)
                        m_Ext.userControlGeomAsdSection.SetCurrentSpanOnViewer(Indx);
                    break;
                case 4:
                    m_Ext.userControlBarsAdd2.SetNumberSpan(Indx);
                    break;
                case 5:
                    m_Ext.userControlBarsAdd.SetNumberSpan(Indx);
                    break;
            }
        }

        /// <summary>
        /// Turns an end-leg length into a drawn height. If the length exceeds a limit, the limit is
        /// returned. For a separate support the limit is the beam height less both covers (tested
        /// against m_HElement - cover); for a monolithic one it is the beam height plus the support
        /// drop, m_HeightAdd/3. Otherwise the length is scaled by m_HElement / GeomHBeam, or
        /// returned unchanged when GeomHBeam is 0. Example: a separate support, m_HElement 500,
        /// cover 50 and length 700 give 400.
        /// </summary>
        private double CheckTypeSupport(int noSupp, double Len, double m_Cover)
        {
            if (m_Data.GetGeomSuppSeperate(noSupp) == true)
            {
                if (Len > m_HElement - m_Cover)
                {
                    return (m_HElement - 2 * m_Cover);
                }
            }
            else
            {
                if (Len > m_HElement + m_HeightAdd / 3)
                {
                    return (m_HElement + m_HeightAdd / 3);
                }
            }
            if(m_Data.GeomData.GeomHBeam != 0)
                return (Len * m_HElement / m_Data.GeomData.GeomHBeam);
            else
                return Len;
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the designer's components container when disposing, then lets the base control
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: creates drawingControl1 with white colours, Coeff 1 and a new dimension
        /// style, applies resources and adds it as the only child control.
        /// </summary>
        private void InitializeComponent()
        {
            DrawControl.DimensionStyle dimensionStyle1 = new DrawControl.DimensionStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDraw));
            this.drawingControl1 = new DrawControl.DrawingControl();
            this.SuspendLayout();
            // 
            // drawingControl1
            // 
            this.drawingControl1.AColor = Color.White;
            this.drawingControl1.BackGroundColor = SystemColors.ButtonHighlight;
            this.drawingControl1.BColor = Color.White;
            this.drawingControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.drawingControl1.Coeff = 1D;
            this.drawingControl1.DimLineStyle = dimensionStyle1;
            resources.ApplyResources(this.drawingControl1, "drawingControl1");
            ((Control)this.drawingControl1).Name = "drawingControl1";
            this.drawingControl1.SColor = Color.White;
            // 
            // UserControlDraw
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.drawingControl1);
            this.Name = "UserControlDraw";
            this.ResumeLayout(false);
        }
        #endregion

        #region LineClass
        /// <summary>
        /// Polyline builder over a DrawingControl. It collects points with per-segment pens and
        /// optional hatch brushes, and Redraw emits the filling and then the segments. Clear resets
        /// it for reuse, as LayoutBeam does for each separate support.
        /// </summary>
        class Line
        {
            /// <summary>
            /// The three pen lists run in parallel: entry i draws the segment from point i to point
            /// i+1.
            /// </summary>
            private List<Pen> m_Pen;
            private List<Pen> m_ActPen;
            private List<Pen> m_SelPen;
            private List<PointDraw> m_PtRegion;
            private DrawControl.DrawingControl m_drawingControl;
            private HatchBrush m_HatchBrush, m_HatchBrushSel, m_HatchBrushAct;
            /// <summary>
            /// m_HatchBrush stays null, meaning no filling, until FillMode is called.
            /// </summary>
            public Line(DrawControl.DrawingControl drawingControl)
            {
                m_HatchBrush = null;
                m_Pen = new List<Pen>();
                m_ActPen = new List<Pen>();
                m_SelPen = new List<Pen>();
                m_PtRegion = new List<PointDraw>();
                m_drawingControl = drawingControl;
            }

            /// <summary>
            /// Only m_HatchBrush is reset. The active and selected brushes keep their old values,
            /// but Redraw fills nothing while m_HatchBrush is null.
            /// </summary>
            public void Clear()
            {
                m_Pen.Clear();
                m_ActPen.Clear();
                m_SelPen.Clear();
                m_PtRegion.Clear();
                m_HatchBrush = null;
            }

            /// <summary>
            /// Starts a polyline with two points and a single pen set, which belongs to the segment
            /// between them.
            /// </summary>
            public void AddPointPolyline(PointDraw Pt1, PointDraw Pt2, Pen myPen, Pen ActPen, Pen SelPen)
            {
                m_Pen.Add(myPen);
                m_ActPen.Add(ActPen);
                m_SelPen.Add(SelPen);
                m_PtRegion.Add(Pt1);
                m_PtRegion.Add(Pt2);
            }

            /// <summary>
            /// Appends a point. Its pens draw the segment from the previous point to this one.
            /// </summary>
            public void AddPointPolyline(PointDraw Pt, Pen myPen, Pen ActPen, Pen SelPen)
            {
                m_Pen.Add(myPen);
                m_ActPen.Add(ActPen);
                m_SelPen.Add(SelPen);
                m_PtRegion.Add(Pt);
            }

            /// <summary>
            /// Sets the same brush for the normal, active and selected fill. Call FillModeSel or
            /// FillModeAct afterwards to override one of them, since this call overwrites both.
            /// </summary>
            public void FillMode(HatchBrush HatchBrush)
            {
                m_HatchBrush = HatchBrush;
                m_HatchBrushAct = HatchBrush;
                m_HatchBrushSel = HatchBrush;
            }

            public void FillModeSel(HatchBrush HatchBrush)
            {
                m_HatchBrushSel = HatchBrush;
            }

            public void FillModeAct(HatchBrush HatchBrush)
            {
                m_HatchBrushAct = HatchBrush;
            }

            /// <summary>
            /// Draws nothing when there are no points. Otherwise it fills the polygon of all points
            /// when a brush is set, then draws each consecutive pair of points with that segment's
            /// pens. No closing segment is added, so a closed shape must repeat its first point, as
            /// LayoutBeam does.
            /// </summary>
            public void Redraw()
            {

                if (m_PtRegion.Count > 0)
                {
                    PointDraw[] PointDraw = new PointDraw[m_PtRegion.Count];
                    for (int i = 0; i < m_PtRegion.Count; i++)
                    {
                        PointDraw[i] = new PointDraw();
                        PointDraw[i] = m_PtRegion[i];
                    }
                    if (m_HatchBrush != null)
                    {
                        m_drawingControl.DrawFilling(PointDraw, m_HatchBrush, m_HatchBrushAct, m_HatchBrushSel);
                    }

                    for (int i = 0; i < m_PtRegion.Count - 1; i++)
                    {
                        int n = i + 1;
                        m_drawingControl.DrawLine(PointDraw[i].X, PointDraw[i].Y,
                            PointDraw[n].X, PointDraw[n].Y, m_Pen[i], m_ActPen[i], m_SelPen[i]);
                    }
                }
            }
        }
        #endregion
    }
}
