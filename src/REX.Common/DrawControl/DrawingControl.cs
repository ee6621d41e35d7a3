/*
 * Provides a scrollable WinForms drawing control that converts caller coordinates into pixels and
 * paints shapes into one or all three bitmaps held by an inner MultiPictBox: BackBmp, ActBmp and
 * SelBmp. The Initialize overloads size the inner surface, choose the scale m_Coefficient (1, or
 * surface height divided by a real-world height), set up the scrollbar through EnableScroll and
 * derive the dimension-line style in InitDimStyle. The draw, dimension and most region methods
 * multiply their inputs by m_Coefficient as it stands when they are called. Dimension-line methods
 * add extension lines, tick marks and a measured label, and some of them also register clickable
 * regions. Drawing becomes visible only after pictDraw is invalidated, for example by Confirm or
 * ClearBmp, and clicks reported by MultiPictBox are re-raised as EventSelectionChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace DrawControl
{
    /// <summary>
    /// Hosts two child controls: pictDraw, which can be wider than this control, and hScroll placed
    /// under it, whose value slides pictDraw to the left so its hidden part comes into view. The
    /// size of this control sets the visible window, while pictDraw's size sets how much drawing
    /// area exists.
    /// </summary>
    public class DrawingControl : UserControl
    {                   
      
        /// <summary>
        /// Multiplied into caller coordinates and sizes by the draw and dimension methods and by
        /// most region methods at the moment each runs, so a new value affects later calls only and
        /// nothing already drawn is rescaled. It is 1.0 after construction. The parameterless
        /// Initialize and the width-taking overloads set it to 1, the real-size overloads set it to
        /// pictDraw.Height / RealHeight, and the colours-only overload leaves it alone. Example: a
        /// 400-pixel surface showing a 200-unit height gives 2.0.
        /// </summary>
        double m_Coefficient;   //wsp. skalujący      
        /// <summary>
        /// Shared styling read by every DrawDimHoriz and DrawDimVert variant: MarkHeight sizes the
        /// ticks and the overshoot past the dimension line, TxtOffset and TxtFont place and size
        /// the label, DimPen and TxtBrush paint. Every Initialize overload calls InitDimStyle,
        /// which recomputes these from pictDraw.Height and replaces whatever a caller set through
        /// DimLineStyle.
        /// </summary>
        DimensionStyle m_DimStyle; //ustawienia linii wymiarującej
        private IContainer components = null;
        /// <summary>
        /// Its Height doubles as the scroll switch: an Initialize overload called with scroll false
        /// sets it to 0, the layout then gives pictDraw the full control height, and EnableScroll
        /// disables and hides the bar.
        /// </summary>
        private HScrollBar hScroll;
        /// <summary>
        /// Owns the three bitmaps BackBmp, ActBmp and SelBmp that the draw methods write into, the
        /// region list, and the colours exposed by the properties below; this control forwards to
        /// it and positions it.
        /// </summary>
        private MultiPictBox pictDraw;
        /// <summary>
        /// Raised by ChangeSelReg, which the constructor subscribes to pictDraw.EventMouseClick, so
        /// subscribers receive the region index MultiPictBox passes with a click.
        /// </summary>
        public event SelectionChanged EventSelectionChanged;

        /// <summary> Zdarzenie zmiany zaznaczonego regionu </summary>
        public delegate void SelectionChanged(int indeks);

        //Właściwości
        #region Fields & Properties

        /// <summary> kolor tła </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BackGroundColor
        {
            // Reads and writes pictDraw.BackColor, the WinForms background of the inner surface,
            // and not pictDraw's own BackGroundColor property that InitializeComponent also sets.
            get { return pictDraw.BackColor; }
            set { pictDraw.BackColor = value; }
        }

        /// <summary> kolor bitmapy tla</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BColor
        {
            // Forwards straight to pictDraw with no local copy, so a value set here reaches the
            // inner surface at once; the same holds for SColor and AColor below.
            get { return pictDraw.BColor; }
            set { pictDraw.BColor = value; }
        }

        /// <summary> kolor bitmapy rysunku </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SColor
        {
            get { return pictDraw.SColor; }
            set { pictDraw.SColor = value; }
        }

        /// <summary> kolor bitmapy aktywnepo </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color AColor
        {
            get { return pictDraw.AColor; }
            set { pictDraw.AColor = value; }
        }

        /// <summary> kontrolka scrolla </summary>
        public HScrollBar HScroll             
        {
            // Hands out the live scrollbar, so callers can change Maximum or LargeChange;
            // hScroll_ValueChanged divides by Maximum - LargeChange + 1 when it moves pictDraw, so
            // those values decide how far each step slides the surface.
            get { return this.hScroll; }
        }

        /// <summary> wspólczynnik przeliczenia współrzedncyh </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public double Coeff
        {
            // The setter touches only the field: the next draw call uses the new scale but
            // existing bitmap content keeps the old one, and the next resize, which runs the
            // parameterless Initialize, puts it back to 1.
            get { return m_Coefficient; }
            set { m_Coefficient = value; }
        }

        /// <summary> ustawienia linii wymiarujących </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public DimensionStyle DimLineStyle
        {
            // A style object set here keeps its sizes, font, pen and brush only until the next
            // Initialize, where InitDimStyle rewrites them. Setting null makes InitDimStyle skip
            // the object, and the dimension methods then throw NullReferenceException when they
            // read MarkHeight.
            get { return m_DimStyle; }
            set { m_DimStyle = value; }
        }

        /// <summary>
        /// Szerokość kontrolki
        /// </summary>
        public int ControlWidth
        {
            // Width of the inner drawing surface, which exceeds this control's own Width when an
            // Initialize overload widens it for scrolling, and can be narrower when a width-taking
            // overload is given a small width.
            get { return this.pictDraw.Width; }
        }

        /// <summary>
        /// Wysokość kontrolki
        /// </summary>
        public int ControlHeight
        {
            // Height of the drawing surface: after Initialize it equals this control's height
            // minus the scrollbar height, or the full height when scrolling was switched off.
            get { return this.pictDraw.Height; }
        }

#endregion

        #region Constructors

        /// <summary> Konstruktor DrawingControl </summary>
        public DrawingControl(Color BackGroundColor)
        {
            // The style object exists before the designer code and any Initialize call, so
            // InitDimStyle always has an object to fill; until the first Initialize or resize it
            // carries whatever defaults DimensionStyle gives it.
            this.m_DimStyle = new DimensionStyle();
            InitializeComponent();
            // The one colour goes to all three colour arguments of pictDraw.Initialize, so the
            // three colour slots start equal until a three-colour Initialize overload passes
            // different ones.
            pictDraw.Initialize(BackGroundColor, BackGroundColor, BackGroundColor);
            m_Coefficient = 1.0;
            // Links clicks handled inside pictDraw to ChangeSelReg, which re-raises them to this
            // control's subscribers; the subscription is made once, here.
            pictDraw.EventMouseClick += new MultiPictBox.MouseClickSel(this.ChangeSelReg);
            
        }

        /// <summary> Konstruktor DrawingControl </summary>
        public DrawingControl()
            : this(Color.White)
        {
           
        }    
        #endregion

        #region Initialize methods

        //Część wejściowa

        /// <summary> Bez ustawienia wielkości - działa zmiana kolorów i scrolla </summary>
        public void Initialize()
        {
            // Runs on every SizeChanged through DrawingControl_SizeChanged as well as on direct
            // calls, so any resize puts pictDraw back at the origin, at the full control width and
            // at scale 1, dropping the width and scale a sizing overload chose earlier.
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            this.pictDraw.Width = base.Width;           
            // Leaves room for the scrollbar below the surface; when an earlier call set
            // hScroll.Height to 0 the surface takes the whole height. Example: a 300-pixel control
            // with a 17-pixel bar gives a 283-pixel surface.
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;
            pictDraw.Initialize();
            // EnableScroll has to follow the width assignment, because it compares pictDraw.Width
            // with this control's width to decide whether the bar is enabled.
            EnableScroll();
            // The bar sits directly under the surface and spans this control's visible width, not
            // the possibly larger surface width.
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            // InitDimStyle runs after the height is final because tick size, label offset and font
            // size are all fractions of pictDraw.Height.
            InitDimStyle();
            m_Coefficient = 1;
        }

        /// <summary> Bez ustawienia wielkości - działa zmiana kolorów i scrolla </summary>
        public void Initialize(int width, Color ColorBack, Color ColorAct, Color ColorSel, bool scroll)
        {
            // A false scroll flag zeroes the bar height, which both gives the surface the full
            // control height below and makes EnableScroll hide the bar.
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            m_Coefficient = 1;
            // Both branches assign the requested width, so the surface takes exactly that width
            // even when it is narrower than the control; EnableScroll then leaves the bar
            // disabled.
            if (width > base.Width)
            {
                this.pictDraw.Width = width;               
            }
            else
            {
                this.pictDraw.Width = width;               
            }
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;
            // Unlike the parameterless overload, this one hands the three caller colours to
            // pictDraw.Initialize.
            pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }
        
        /// <summary> Bez ustawienia wielkości - działa zmiana kolorów i scrolla </summary>
        public void Initialize(double RealWidth, double RealHeight, Color ColorBack, Color ColorAct, Color ColorSel, bool scroll)
        {
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            // The scale is pictDraw.Height as it stands at this point divided by RealHeight; int
            // divided by double gives a double. Example: height 400 and RealHeight 250 give 1.6,
            // and a RealWidth of 500 then needs 800 pixels. A RealHeight of 0 gives an infinite
            // scale, and Convert.ToInt32 on the next line throws OverflowException.
            m_Coefficient = pictDraw.Height / RealHeight;
            // Convert.ToInt32 rounds to the nearest integer and halves go to the even neighbour,
            // so 812.5 becomes 812 and 813.5 becomes 814.
            int width = Convert.ToInt32(m_Coefficient * RealWidth);

            // The surface is widened past the control only when the scaled drawing needs it: 800
            // against a 600-pixel control gives 800 and an enabled bar, while 400 gives 600 and a
            // disabled bar.
            if (width > base.Width)
            {
                this.pictDraw.Width = width;               
            }
            else
            {
                this.pictDraw.Width = base.Width;               
            }
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;
            pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }

        /// <summary> Bez ustawienia wielkości - działa zmiana kolorów i scrolla </summary>
        public void Initialize(Color ColorBack, Color ColorAct, Color ColorSel, bool scroll)
        {
            // This overload never assigns m_Coefficient, so a scale set through Coeff or by an
            // earlier call survives it, although the next resize still resets the scale to 1.
            if (!scroll)
                this.hScroll.Height = 0;            
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            this.pictDraw.Width = base.Width;            
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;
            pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }

        /// <summary> Z ustawienenim wielkości - działa zmiana scrolla i szerokość </summary>
        public void Initialize(int width, bool scroll)
        {
            // Same layout steps as the colour overload with a width, but pictDraw.Initialize is
            // called without colours.
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            // Both branches again assign the given width, so the surface may end up narrower than
            // the control, in which case EnableScroll disables the bar.
            if (width > base.Width)
            {
                this.pictDraw.Width = width;
            }
            else
            {
                this.pictDraw.Width = width;
            }
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;
            pictDraw.Initialize();
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            // The scale is reset after the scrollbar layout; nothing between the start of the
            // method and this step reads it.
            m_Coefficient = 1;
            InitDimStyle();
        }

        /// <summary> Z ustawienenim wielkości - działa zmiana scrolla i szerokość </summary>
        public void Initialize(double RealWidth, double RealHeight, bool scroll)
        {
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            // Here the surface height is set before the scale is computed, so the scale reflects
            // the control height minus the bar: a 420-pixel control with a 20-pixel bar and
            // RealHeight 100 gives 400 / 100 = 4.0.
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            m_Coefficient = pictDraw.Height / RealHeight;
            int width = Convert.ToInt32(m_Coefficient * RealWidth);

            // The surface takes the larger of the scaled drawing width and the control width, as
            // in the colour overload with a real size.
            if (width > base.Width)
            {
                this.pictDraw.Width = width;
            }
            else
            {
                this.pictDraw.Width = base.Width;
            }
            this.pictDraw.Location = new Point(0, 0);
            this.pictDraw.Parent = this;
            pictDraw.Initialize();
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }

        /// <summary> Z ustawienenim wielkości - działa zmiana scrolla i szerokość </summary>
        public void Initialize(double RealHeight, bool scroll)
        {
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            // Height first, then scale, as in the overload above; with no real width given, the
            // surface below is always the control width, so EnableScroll never enables the bar
            // after this call.
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            m_Coefficient = pictDraw.Height / RealHeight;
            this.pictDraw.Width = base.Width;
            this.pictDraw.Location = new Point(0, 0);
            this.pictDraw.Parent = this;
            pictDraw.Initialize();
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }


        /// <summary> Z ustawienenim wielkości - działa zmiana scrolla i szerokość </summary>
        public void Initialize(double RealHeight, Color ColorBack, Color ColorAct, Color ColorSel, bool scroll)
        {
            if (!scroll)
                this.hScroll.Height = 0;
            this.pictDraw.BackgroundImage = null;
            this.pictDraw.Location = new Point(0, 0);
            // The scale uses pictDraw.Height as left by the previous layout, because the height is
            // reassigned only two steps later; the overloads without colours reassign the height
            // first.
            m_Coefficient = pictDraw.Height / RealHeight;
            this.pictDraw.Width = base.Width;
            this.pictDraw.Height = base.Height - this.hScroll.Height;
            this.pictDraw.Parent = this;           
            pictDraw.Initialize(ColorBack, ColorAct, ColorSel);
            EnableScroll();
            this.hScroll.Location = new Point(0, this.pictDraw.Height);
            this.hScroll.Width = base.Width;
            InitDimStyle();
        }

        /// <summary>
        /// Sets only the surface width and returns the surface to the origin; it neither changes
        /// the scale nor re-evaluates the scrollbar through EnableScroll nor reruns InitDimStyle.
        /// </summary>
        public void InitDrawSurfWidth(int width)
        {
            this.pictDraw.Width = width;
            this.pictDraw.Location = new Point(0, 0);
        }
                
        // Inicjalizacja ustawien linii wymiarujących
        private void InitDimStyle()
        {
            // The system scale is the screen's vertical DPI over 96, read from a Graphics for the
            // desktop window handle: 1.0 at 96 DPI and 1.25 at 120 DPI. Every size below is
            // divided by it.
            float DpiX = Graphics.FromHwnd(IntPtr.Zero).DpiY / 96; // skala systemu
            if (m_DimStyle != null)
            {
                // Worked example at 96 DPI with a 400-pixel surface: MarkHeight = 400 / 20 = 20,
                // TxtOffset = (int)(400 / 17) = 23 and the font size 400 / 16 = 25 points. At 120
                // DPI the same surface gives 16, 18 and 20.
                m_DimStyle.MarkHeight = (int)(pictDraw.Height / (20.0f * DpiX));
                m_DimStyle.IfExtLine = true;
                m_DimStyle.TxtOffset = (int)(pictDraw.Height / (17.0f * DpiX));

                // If creating the Arial font throws, the same size is retried with this control's
                // font family. A surface height of 0 gives size 0, which the Font constructor
                // rejects in both attempts, so the exception from the retry escapes.
                try
                {
                    m_DimStyle.TxtFont = new Font("Arial", pictDraw.Height / (DpiX * 16.0f)); 
                }
                catch
                {
                    m_DimStyle.TxtFont = new Font(this.Font.Name, pictDraw.Height / (DpiX * 16.0f));
                }

                // A new one-pixel black pen and the system window-text brush are installed on each
                // call, so a pen or brush set earlier through DimLineStyle is replaced by any
                // Initialize.
                m_DimStyle.DimPen = new Pen(Color.Black, 1);
                m_DimStyle.TxtBrush = SystemBrushes.WindowText;
            }
        }

        #endregion   

        #region Drawing methods

        /// <summary>
        /// Each endpoint is multiplied by m_Coefficient and rounded by Convert.ToInt32, then the
        /// same segment is drawn on BackBmp, ActBmp and SelBmp, each with its own pen, so the three
        /// layers stay geometrically aligned. Example: scale 1.5 turns the point (3, 5) into (4,
        /// 8), because 4.5 rounds to the even 4 and 7.5 to 8.
        /// </summary>
        public void DrawLine(int x1, int y1, int x2, int y2, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            x2 = Convert.ToInt32(m_Coefficient * x2);
            y2 = Convert.ToInt32(m_Coefficient * y2);
            // A Graphics is opened and disposed for each bitmap in turn; the lines reach the
            // screen only once pictDraw is invalidated, for example through Confirm.
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawLine(BPenDraw, x1, y1, x2, y2);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawLine(APenDraw, x1, y1, x2, y2);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawLine(SPenDraw, x1, y1, x2, y2);
            GraphSel.Dispose();            
        }
        
        /// <summary>
        /// Single-layer variant: only ActBmp receives the line, with the same scaling and rounding
        /// as the three-layer overload, and BackBmp and SelBmp are left untouched.
        /// </summary>
        public void DrawLineAct(int x1, int y1, int x2, int y2, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            x2 = Convert.ToInt32(m_Coefficient * x2);
            y2 = Convert.ToInt32(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawLine(PenDraw, x1, y1, x2, y2);
            gr.Dispose();
        }

        /// <summary>
        /// Single-layer variant for BackBmp; coordinates are scaled and rounded exactly as in the
        /// other int overloads, so a line drawn here lines up with one drawn on another layer.
        /// </summary>
        public void DrawLineBack(int x1, int y1, int x2, int y2, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            x2 = Convert.ToInt32(m_Coefficient * x2);
            y2 = Convert.ToInt32(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawLine(PenDraw, x1, y1, x2, y2);
            gr.Dispose();
        }

        /// <summary>
        /// Single-layer variant for SelBmp, with the same int scaling and rounding.
        /// </summary>
        public void DrawLineSel(int x1, int y1, int x2, int y2, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            x2 = Convert.ToInt32(m_Coefficient * x2);
            y2 = Convert.ToInt32(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawLine(PenDraw, x1, y1, x2, y2);
            gr.Dispose();
        }
        
        /// <summary>
        /// Keeps fractional pixels: coordinates are scaled and cast to float instead of rounded, so
        /// at scale 1.5 the value 3 reaches GDI+ as 4.5, where the int overload would pass 4.
        /// </summary>
        public void DrawLine(double x1, double y1, double x2, double y2, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float X2 = (float)(m_Coefficient * x2);
            float Y1 = (float)(m_Coefficient * y1);
            float Y2 = (float)(m_Coefficient * y2);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawLine(BPenDraw, X1, Y1, X2, Y2);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawLine(APenDraw, X1, Y1, X2, Y2);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawLine(SPenDraw, X1, Y1, X2, Y2);
            GraphSel.Dispose();
        }
      
        /// <summary>
        /// Double-precision counterpart of DrawLineAct: float coordinates, ActBmp only.
        /// </summary>
        public void DrawLineAct(double x1, double y1, double x2, double y2, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float X2 = (float)(m_Coefficient * x2);
            float Y1 = (float)(m_Coefficient * y1);
            float Y2 = (float)(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawLine(PenDraw, X1, Y1, X2, Y2);
            gr.Dispose();
        }

        /// <summary>
        /// Double-precision counterpart of DrawLineBack: float coordinates, BackBmp only.
        /// </summary>
        public void DrawLineBack(double x1, double y1, double x2, double y2, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float X2 = (float)(m_Coefficient * x2);
            float Y1 = (float)(m_Coefficient * y1);
            float Y2 = (float)(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawLine(PenDraw, X1, Y1, X2, Y2);
            gr.Dispose();
        }

        /// <summary>
        /// Double-precision counterpart of DrawLineSel: float coordinates, SelBmp only.
        /// </summary>
        public void DrawLineSel(double x1, double y1, double x2, double y2, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float X2 = (float)(m_Coefficient * x2);
            float Y1 = (float)(m_Coefficient * y1);
            float Y2 = (float)(m_Coefficient * y2);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawLine(PenDraw, X1, Y1, X2, Y2);
            gr.Dispose();
        }

        /// <summary>
        /// Corner and size are scaled and rounded separately, so the far edge can differ from
        /// scaling the far corner directly. Example at scale 1.5: x 1 and width 1 give x 2 and
        /// width 2, ending at 4, while scaling x + width = 2 directly would give 3.
        /// </summary>
        public void DrawRectangle(int x1, int y1, int width, int height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawRectangle(BPenDraw, x1, y1, width, height);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawRectangle(APenDraw, x1, y1, width, height);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawRectangle(SPenDraw, x1, y1,  width, height);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Rectangle outline on BackBmp only, scaled and rounded like the three-layer int overload.
        /// </summary>
        public void DrawRectangleBack(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawRectangle(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }

        /// <summary>
        /// Rectangle outline on ActBmp only, scaled and rounded like the three-layer int overload.
        /// </summary>
        public void DrawRectangleAct(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawRectangle(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }

        /// <summary>
        /// Rectangle outline on SelBmp only, scaled and rounded like the three-layer int overload.
        /// </summary>
        public void DrawRectangleSel(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawRectangle(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }
        
        /// <summary>
        /// Float version: corner and size keep their fractions after scaling, so the rounding drift
        /// of the int overload does not arise.
        /// </summary>
        public void DrawRectangle(double x1, double y1, double width, double height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawRectangle(BPenDraw, X1, Y1, W, H);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawRectangle(APenDraw, X1, Y1, W, H);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawRectangle(SPenDraw, X1, Y1, W, H);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Float rectangle outline on BackBmp only.
        /// </summary>
        public void DrawRectangleBack(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawRectangle(PenDraw, X1, Y1, W, H);
            gr.Dispose();
        }
        
        /// <summary>
        /// Float rectangle outline on ActBmp only.
        /// </summary>
        public void DrawRectangleAct(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawRectangle(PenDraw, X1, Y1, W, H);
            gr.Dispose();
        }

        /// <summary>
        /// Float rectangle outline on SelBmp only.
        /// </summary>
        public void DrawRectangleSel(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawRectangle(PenDraw, X1, Y1, W, H);
            gr.Dispose();
        }
        
        /// <summary>
        /// Fills instead of outlining: FillRectangle covers exactly width by height pixels from the
        /// scaled corner, while a one-pixel DrawRectangle outline reaches one pixel further right
        /// and down. Each layer gets its own brush; a null brush makes FillRectangle throw
        /// ArgumentNullException.
        /// </summary>
        public void DrawFilledRect(int x1, int y1, int width, int height, Brush BrushBack, Brush BrushAct, Brush BrushSel)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.FillRectangle(BrushBack, x1, y1, width, height);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.FillRectangle(BrushAct, x1, y1, width, height);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.FillRectangle(BrushSel, x1, y1, width, height);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Filled rectangle on BackBmp only; the odd spelling of the name is part of the public
        /// surface that callers use.
        /// </summary>
        public void DrawFilledRecteBack(int x1, int y1, int width, int height, Brush BrushBack)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.FillRectangle(BrushBack, x1, y1, width, height);
            GraphBack.Dispose();
        }

        /// <summary>
        /// Filled rectangle on ActBmp only, scaled and rounded like the three-layer overload.
        /// </summary>
        public void DrawFilledRectAct(int x1, int y1, int width, int height, Brush BrushAct)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.FillRectangle(BrushAct, x1, y1, width, height);
            GraphAct.Dispose();
        }

        /// <summary>
        /// Filled rectangle on SelBmp only, scaled and rounded like the three-layer overload.
        /// </summary>
        public void DrawFilledRectSel(int x1, int y1, int width, int height, Brush BrushSel)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.FillRectangle(BrushSel, x1, y1, width, height);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Float version of the three-layer fill: corner and size keep their fractions after
        /// scaling.
        /// </summary>
        public void DrawFilledRect(double x1, double y1, double width, double height, Brush BrushBack, Brush BrushAct, Brush BrushSel)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.FillRectangle(BrushBack, X1, Y1, W, H);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.FillRectangle(BrushAct, X1, Y1, W, H);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.FillRectangle(BrushSel, X1, Y1, W, H);
            GraphSel.Dispose();
        }
      
        /// <summary>
        /// Float filled rectangle on BackBmp only.
        /// </summary>
        public void DrawFilledRecteBack(double x1, double y1, double width, double height, Brush BrushBack)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.FillRectangle(BrushBack, X1, Y1, W, H);
            GraphBack.Dispose();
        }

        /// <summary>
        /// Float filled rectangle on ActBmp only.
        /// </summary>
        public void DrawFilledRectAct(double x1, double y1, double width, double height, Brush BrushAct)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.FillRectangle(BrushAct, X1, Y1, W, H);
            GraphAct.Dispose();
        }

        /// <summary>
        /// Float filled rectangle on SelBmp only.
        /// </summary>
        public void DrawFilledRectSel(double x1, double y1, double width, double height, Brush BrushSel)
        {
            float X1 = (float)(m_Coefficient * x1);
            float W = (float)(m_Coefficient * width);
            float Y1 = (float)(m_Coefficient * y1);
            float H = (float)(m_Coefficient * height);
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.FillRectangle(BrushSel, X1, Y1, W, H);
            GraphSel.Dispose();
        }

        /// <summary>
        /// (x1, y1) is the top-left corner of the ellipse's bounding box, not its centre, and width
        /// and height are the box size; all four are scaled and rounded like the rectangle methods
        /// before the ellipse goes to all three layers.
        /// </summary>
        public void DrawEllipse(int x1, int y1, int width, int height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawEllipse(BPenDraw, x1, y1, width, height);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawEllipse(APenDraw, x1, y1, width, height);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawEllipse(SPenDraw, x1, y1,  width, height);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Ellipse outline on BackBmp only, bounding box scaled and rounded.
        /// </summary>
        public void DrawEllipseBack(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawEllipse(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }

        /// <summary>
        /// Ellipse outline on ActBmp only, bounding box scaled and rounded.
        /// </summary>
        public void DrawEllipseAct(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawEllipse(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }

        /// <summary>
        /// Ellipse outline on SelBmp only, bounding box scaled and rounded.
        /// </summary>
        public void DrawEllipseSel(int x1, int y1, int width, int height, Pen PenDraw)
        {
            x1 = Convert.ToInt32(m_Coefficient * x1);
            y1 = Convert.ToInt32(m_Coefficient * y1);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawEllipse(PenDraw, x1, y1, width, height);
            gr.Dispose();
        }
        
        /// <summary>
        /// Float version: the bounding box keeps its fractions after scaling and the ellipse goes
        /// to all three layers.
        /// </summary>
        public void DrawEllipse(double x1, double y1, double width, double height, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            float X1 = (float)(this.m_Coefficient * x1);
            float Y1 = (float)(this.m_Coefficient * y1);
            float W = (float)(this.m_Coefficient * width);
            float H = (float)(this.m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawEllipse(BPenDraw, X1, Y1, W, H);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawEllipse(APenDraw, X1, Y1, W, H);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawEllipse(SPenDraw, X1, Y1, W, H);
            GraphSel.Dispose();
        }
        
        /// <summary>
        /// Float ellipse outline on BackBmp only.
        /// </summary>
        public void DrawEllipseBack(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(this.m_Coefficient * x1);
            float Y1 = (float)(this.m_Coefficient * y1);
            float W = (float)(this.m_Coefficient * width);
            float H = (float)(this.m_Coefficient * height);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawEllipse(PenDraw, X1, Y1, W, H);
            GraphBack.Dispose();
        }

        /// <summary>
        /// Float ellipse outline on ActBmp only.
        /// </summary>
        public void DrawEllipseAct(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(this.m_Coefficient * x1);
            float Y1 = (float)(this.m_Coefficient * y1);
            float W = (float)(this.m_Coefficient * width);
            float H = (float)(this.m_Coefficient * height);
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawEllipse(PenDraw, X1, Y1, W, H);
            GraphAct.Dispose();
        }

        /// <summary>
        /// Float ellipse outline on SelBmp only.
        /// </summary>
        public void DrawEllipseSel(double x1, double y1, double width, double height, Pen PenDraw)
        {
            float X1 = (float)(this.m_Coefficient * x1);
            float Y1 = (float)(this.m_Coefficient * y1);
            float W = (float)(this.m_Coefficient * width);
            float H = (float)(this.m_Coefficient * height);
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawEllipse(PenDraw, X1, Y1, W, H);
            GraphSel.Dispose();
        }

        /// <summary>
        /// The value named radius becomes both the box width and height, so it is the circle's
        /// diameter and (x1, y1) is the box's top-left corner. Example at scale 1: x1 10, y1 10 and
        /// radius 20 give a circle centred at (20, 20) with a 10-pixel radius.
        /// </summary>
        public void DrawCircle(int x1, int y1, int radius, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            DrawEllipse(x1, y1, radius, radius, BPenDraw, APenDraw, SPenDraw);
        }

        /// <summary>
        /// Circle on BackBmp, with the same diameter and corner behaviour through DrawEllipseBack.
        /// </summary>
        public void DrawCircleBack(int x1, int y1, int radius, Pen PenDraw)
        {
            DrawEllipseBack(x1, y1, radius, radius, PenDraw);
        }

        /// <summary>
        /// Circle on ActBmp, with the same diameter and corner behaviour through DrawEllipseAct.
        /// </summary>
        public void DrawCircleAct(int x1, int y1, int radius, Pen PenDraw)
        {
            DrawEllipseAct(x1, y1, radius, radius, PenDraw);
        }

        /// <summary>
        /// Circle on SelBmp, with the same diameter and corner behaviour through DrawEllipseSel.
        /// </summary>
        public void DrawCircleSel(int x1, int y1, int radius, Pen PenDraw)
        {
            DrawEllipseSel(x1, y1, radius, radius, PenDraw);
        }
        
        /// <summary>
        /// Float circle on all three layers; the radius argument again becomes the bounding box
        /// size.
        /// </summary>
        public void DrawCircle(double x1, double y1, double radius, Pen BPenDraw, Pen APenDraw, Pen SPenDraw)
        {
            DrawEllipse(x1, y1, radius, radius, BPenDraw, APenDraw, SPenDraw);
        }

        /// <summary>
        /// Float circle on BackBmp only.
        /// </summary>
        public void DrawCircleBack(double x1, double y1, double radius, Pen PenDraw)
        {
            DrawEllipseBack(x1, y1, radius, radius, PenDraw);
        }

        /// <summary>
        /// Float circle on ActBmp only.
        /// </summary>
        public void DrawCircleAct(double x1, double y1, double radius, Pen PenDraw)
        {
            DrawEllipseAct(x1, y1, radius, radius, PenDraw);
        }

        /// <summary>
        /// Float circle on SelBmp only.
        /// </summary>
        public void DrawCircleSel(double x1, double y1, double radius, Pen PenDraw)
        {
            DrawEllipseSel(x1, y1, radius, radius, PenDraw);
        }

        /// <summary>
        /// Only the position is scaled: txtHeight goes to the Font constructor unchanged as a size
        /// in points, so text keeps its size when m_Coefficient changes while shapes grow or
        /// shrink. This overload takes FontStyle before the height, while the single-layer
        /// overloads take the height first.
        /// </summary>
        public void DrawText(string text, string FontName, FontStyle FontStyl, int txtHeight, Brush txtBrush, int x, int y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            // DrawString with a point places the upper-left corner of the text's layout box there,
            // not the baseline, so a label at y sits below that line.
            GraphBack.DrawString(text, fon, txtBrush, x, y);           
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawString(text, fon, txtBrush, x, y);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawString(text, fon, txtBrush, x, y);
            GraphSel.Dispose();
        }


        /// <summary>
        /// Text on BackBmp only; note the parameter order height, then FontStyle, which differs
        /// from the three-layer overload.
        /// </summary>
        public void DrawTextBack(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, int x, int y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawString(text, fon, txtBrush, x, y);
            gr.Dispose();
        }

        /// <summary>
        /// Text on ActBmp only; position scaled and rounded, font size unscaled.
        /// </summary>
        public void DrawTextAct(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, int x, int y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawString(text, fon, txtBrush, x, y);
            gr.Dispose();
        }

        /// <summary>
        /// Text on SelBmp only; position scaled and rounded, font size unscaled.
        /// </summary>
        public void DrawTextSel(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, int x, int y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawString(text, fon, txtBrush, x, y);
            gr.Dispose();
        }
        
        /// <summary>
        /// Float version of the three-layer text call: the scaled position keeps its fraction, the
        /// font size is still unscaled.
        /// </summary>
        public void DrawText(string text, string FontName, FontStyle FontStyl, int txtHeight, Brush txtBrush, double x, double y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            float X = (float)(this.m_Coefficient * x);
            float Y = (float)(this.m_Coefficient * y);
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawString(text, fon, txtBrush, X, Y);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawString(text, fon, txtBrush, X, Y);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawString(text, fon, txtBrush, X, Y);
            GraphSel.Dispose();
        }
        
        /// <summary>
        /// Float text on BackBmp only, with height before FontStyle in the parameter list.
        /// </summary>
        public void DrawTextBack(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, double x, double y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            float X = (float)(this.m_Coefficient * x);
            float Y = (float)(this.m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawString(text, fon, txtBrush, X, Y);
            gr.Dispose();
        }

        /// <summary>
        /// Float text on ActBmp only.
        /// </summary>
        public void DrawTextAct(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, double x, double y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            float X = (float)(this.m_Coefficient * x);
            float Y = (float)(this.m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawString(text, fon, txtBrush, X, Y);
            gr.Dispose();
        }

        /// <summary>
        /// Float text on SelBmp only.
        /// </summary>
        public void DrawTextSel(string text, string FontName, int txtHeight, FontStyle FontStyl, Brush txtBrush, double x, double y)
        {
            Font fon = new Font(FontName, txtHeight, FontStyl);
            float X = (float)(this.m_Coefficient * x);
            float Y = (float)(this.m_Coefficient * y);
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawString(text, fon, txtBrush, X, Y);
            gr.Dispose();
        }
        
        /// <summary>
        /// Vertices are scaled and rounded into a Point array, added as one polygon to a
        /// GraphicsPath, and that single path is stroked on the three layers with their own pens. A
        /// null PointTab throws at PointTab.Length before anything is drawn.
        /// </summary>
        public void DrawPolygon(Pen BPenDraw, Pen APenDraw, Pen SPenDraw, PointDraw[] PointTab)
        {
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {               
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            // AddPolygon already adds a closed figure, so the outline joins the last vertex back
            // to the first without repeating the first point in PointTab.
            gp.AddPolygon(punkty);            
            gp.CloseFigure();
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawPath(BPenDraw, gp);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawPath(APenDraw, gp);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawPath(SPenDraw, gp);
            GraphSel.Dispose();
        }

        /// <summary>
        /// Polygon outline on BackBmp only, vertices scaled and rounded like the three-layer
        /// overload.
        /// </summary>
        public void DrawPolygonBack(Pen PenDraw, PointDraw[] PointTab)
        {
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            Graphics gr = Graphics.FromImage(pictDraw.BackBmp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Polygon outline on ActBmp only; the name's spelling is what callers use.
        /// </summary>
        public void DrawPlolygonAct(Pen PenDraw, PointDraw[] PointTab)
        {
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            Graphics gr = Graphics.FromImage(pictDraw.ActBmp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Polygon outline on SelBmp only, vertices scaled and rounded like the three-layer
        /// overload.
        /// </summary>
        public void DrawPlolygonSel(Pen PenDraw, PointDraw[] PointTab)
        {
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            Graphics gr = Graphics.FromImage(pictDraw.SelBmp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }
   
        /// <summary>
        /// Fills the scaled polygon on each layer whose brush is not null, so passing null for a
        /// layer leaves that bitmap untouched while its Graphics is still opened and disposed; no
        /// outline is drawn.
        /// </summary>
        public void DrawFilling(PointDraw[] PointTab, Brush BfillBrush, Brush AfillBrush, Brush SfillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {               
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);            
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.BackBmp);
            // The null check is what lets a caller fill only some layers in one call, for example
            // null for SfillBrush to keep the selection bitmap unchanged.
            if (BfillBrush != null)
                gr.FillPath(BfillBrush, gp);
            gr.Dispose();
            gr = Graphics.FromImage(pictDraw.ActBmp);
            if(AfillBrush != null)
                gr.FillPath(AfillBrush, gp);
            gr.Dispose();
            gr = Graphics.FromImage(pictDraw.SelBmp);
            if(SfillBrush != null)
                gr.FillPath(SfillBrush, gp);
            gr.Dispose();           
        }

        /// <summary>
        /// Fill on BackBmp only; a null fillBrush makes the call draw nothing.
        /// </summary>
        public void DrawFillingBack(PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.BackBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.Dispose(); 
        }

        /// <summary>
        /// Fill on ActBmp only; a null fillBrush makes the call draw nothing.
        /// </summary>
        public void DrawFillingAct(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.ActBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Fill on SelBmp only; a null fillBrush makes the call draw nothing.
        /// </summary>
        public void DrawFillingSel(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.SelBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.Dispose();
        }
        
        /// <summary>
        /// On each layer the fill is painted first and the outline second, so the pen line lies on
        /// top of the fill's edge. A null brush skips only the fill, but a null pen still reaches
        /// DrawPath, which throws ArgumentNullException.
        /// </summary>
        public void DrawPolygFilled(Pen BPenDraw, Pen APenDraw, Pen SPenDraw, PointDraw[] PointTab, Brush BfillBrush, Brush AfillBrush, Brush SfillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.BackBmp);
            // Fill and outline share one Graphics per layer, so both use the same path and stay
            // exactly aligned.
            if (BfillBrush != null)
                gr.FillPath(BfillBrush, gp);
            gr.DrawPath(BPenDraw, gp);
            gr.Dispose();
            gr = Graphics.FromImage(pictDraw.ActBmp);
            if (AfillBrush != null)
                gr.FillPath(AfillBrush, gp);
            gr.DrawPath(APenDraw, gp);
            gr.Dispose();
            gr = Graphics.FromImage(pictDraw.SelBmp);
            if (SfillBrush != null)
                gr.FillPath(SfillBrush, gp);
            gr.DrawPath(SPenDraw, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Filled and outlined polygon on BackBmp only, fill before outline.
        /// </summary>
        public void DrawPolygFilledBack(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.BackBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Filled and outlined polygon on ActBmp only, fill before outline.
        /// </summary>
        public void DrawPolygFilledAct(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.ActBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }

        /// <summary>
        /// Filled and outlined polygon on SelBmp only, fill before outline.
        /// </summary>
        public void DrawPolygFilledSel(Pen PenDraw, PointDraw[] PointTab, Brush fillBrush)
        {
            Graphics gr;
            Point[] punkty = new Point[PointTab.Length];
            GraphicsPath gp = new GraphicsPath();
            gp.StartFigure();
            for (int i = 0; i < PointTab.Length; i++)
            {
                punkty[i] = new Point(Convert.ToInt32(PointTab[i].X * m_Coefficient), Convert.ToInt32(PointTab[i].Y * m_Coefficient));
            }
            gp.AddPolygon(punkty);
            gp.CloseFigure();
            gr = Graphics.FromImage(pictDraw.SelBmp);
            if (fillBrush != null)
                gr.FillPath(fillBrush, gp);
            gr.DrawPath(PenDraw, gp);
            gr.Dispose();
        }
        #endregion
        
        /// <summary>
        /// Czyszczenie kontrolki
        /// </summary>
        public void ClearBmp()
        {
            // Clears pictDraw's bitmaps and then invalidates, so the cleared surface is repainted
            // without a separate Confirm.
            this.pictDraw.ClearBmp();
            this.Confirm();
        }

        /// <summary> potwierdznie odswiezenia kontrolki </summary>
        public void Confirm()
        {
            // Invalidate only queues a repaint for the next paint message, so a caller can issue
            // many draw calls and then show them all with one call here.
            this.pictDraw.Invalidate();
        }
        
        //Linie wymiarujące

        #region Dimension lines
        public void DrawDimHoriz(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
        {
            // Worked example used below: scale 2, x1 10, x2 60, y 60, OffDimLine -10, OffExtLine
            // -2 and MarkHeight 20 give xa 20, xb 120, y0 120, offDimLine -20 and offExtLine -4.
            // These conversions use a cast, so values are truncated toward zero rather than
            // rounded as in the draw methods.
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            // The dimension line overshoots each end by half a mark: with x1 < x2 it runs from x0a
            // 10 to x0b 130; when x1 > x2 the signs swap so it still overshoots outward. Equal x1
            // and x2 take the else branch and give a line one mark long centred on xa.
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            // The dimension line's row is the measured row moved by the scaled offset: 120 - 20 =
            // 100 in the example, so a negative OffDimLine places the line above the measured
            // points.
            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            // offDimLine / Math.Abs(offDimLine) is its sign, so each extension line starts
            // offExtLine from the measured row and runs half a mark past the dimension line: ya1 =
            // 116 and ya2 = 100 + (-1 * 20) / 2 = 90. An OffDimLine that scales to 0 divides by
            // zero here and throws DivideByZeroException.
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            // The ticks are 45-degree slashes through each end of the dimension line, from (xa -
            // 10, y1 + 10) to (xa + 10, y1 - 10), which is (10, 110) to (30, 90) in the example,
            // and the same around xb.
            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            // The default label is the unscaled distance |x1 - x2| in general format under the
            // current culture, so 50 gives 50 and 12.5 gives 12,5 under a culture with a decimal
            // comma.
            string txt = String.Format("{0:G}", val);

            // Any non-empty text replaces the measured value and an empty string keeps it; null
            // also counts as non-empty, so txt becomes null and txt.Length below throws
            // NullReferenceException.
            if (text != "") { txt = text; }
            
            // The label box is sized from the font height: a quarter height of padding, and a
            // width estimate of one font height per character. With TxtFont.Height 30, the label
            // 50 needs 60 pixels and txtPosYOff is 7.
            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(xb - xa);
            // The box normally spans the dimension line, 100 pixels from 20 in the example; when
            // the text estimate is wider, the box grows to the estimate and shifts left by half
            // the excess so the centred label stays over the middle. Example: a 40-pixel span and
            // a 60-pixel estimate move the box 10 pixels left.
            if (boxWidth < textWidth)
            {
                txtPosX -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;              
            }         

            // The box sits above the dimension line by TxtOffset plus padding: top = y1 - font
            // height - TxtOffset - txtPosYOff = 100 - 30 - 23 - 7 = 40, and its height 37 reaches
            // down to 77.
            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            // Center alignment puts the label in the horizontal middle of the box; vertically the
            // text starts at the box top because LineAlignment keeps its default.
            txtStringFormat.Alignment = StringAlignment.Center;
            

            // Rysowanie składowych wymiaru           
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            // Each layer receives the same five strokes in the same order: the dimension line, the
            // two extension lines and the two ticks, followed by the label.
            GraphBack.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();
            Graphics GraphRect = Graphics.FromImage(pictDraw.ActBmp);
            GraphRect.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);           
            GraphRect.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphRect.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphRect.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphRect.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);            
            GraphRect.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphRect.Dispose();
            Graphics GraphOut = Graphics.FromImage(pictDraw.SelBmp);
            GraphOut.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphOut.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphOut.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphOut.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphOut.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphOut.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphOut.Dispose();

        }

        /// <summary>
        /// Same geometry and label as the three-layer DrawDimHoriz, drawn on BackBmp only; the
        /// arithmetic is repeated in each of these copies, so a layout change made in one has to be
        /// made in all of them to keep the layers matching.
        /// </summary>
        public void DrawDimHorizBack(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(xb - xa);
            if (boxWidth < textWidth)
            {
                txtPosX -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru            
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();
        }

        /// <summary>
        /// ActBmp-only copy of the three-layer dimension, with identical arithmetic and the same
        /// failure when OffDimLine scales to 0.
        /// </summary>
        public void DrawDimHorizAct(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(xb - xa);
            if (boxWidth < textWidth)
            {
                txtPosX -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru            
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);            
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);            
            GraphAct.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);            
            GraphAct.Dispose();
        }

        /// <summary>
        /// SelBmp-only copy of the three-layer dimension, with identical arithmetic and the same
        /// failure when OffDimLine scales to 0.
        /// </summary>
        public void DrawDimHorizSel(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(xb - xa);
            if (boxWidth < textWidth)
            {
                txtPosX -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru            
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);           
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);            
            GraphSel.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);            
            GraphSel.Dispose();
        }

        public void DrawDimHoriz(string text1, string text2, double x1, double x2, double y, double OffDimLine, double OffExtLine)
        {
            // delta is a twentieth of the unscaled span; xb and xd lie that far inside each end
            // and serve only as minimum label-box widths. Example at scale 1 with x1 0 and x2 200:
            // delta 10, xa 0, xb 10, xc 200, xd 190.
            double delta = Math.Abs(x1 - x2) / 20.0;

            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * (x1 + delta));
            int xc = (int)(this.m_Coefficient * x2);
            int xd = (int)(this.m_Coefficient * (x2 - delta));

            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            // No dimension line or ticks are drawn in this overload; the extension lines are
            // computed as in the single-label version, and ya2 again needs OffDimLine to scale to
            // a non-zero value.
            int y1 = y0 + offDimLine;//początek wydłużenia
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xc; int yb1 = y0 + offExtLine;
            int xb2 = xc; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            // Each end gets a V-shaped arrow of two strokes that meet at the start of its
            // extension line, (xa, ya1) or (xc, yb1), and open half a mark to each side at yMark,
            // which is half a mark above ya1 on screen.
            int xa3 = xa - m_DimStyle.MarkHeight / 2;
            int xa4 = xa + m_DimStyle.MarkHeight / 2;
            int xc3 = xc - m_DimStyle.MarkHeight / 2;
            int xc4 = xc + m_DimStyle.MarkHeight / 2;
            int yMark = ya1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            string txt1 = String.Format("{0:G}", 0.0);
            // The left label defaults to 0 and the right one to the distance |x1 - x2|, so the two
            // labels show 0 and the length; either is replaced by the matching non-empty text.
            double val = Math.Abs(x1 - x2);
            string txt2 = String.Format("{0:G}", val);
            if (text1 != "") { txt1 = text1; }
            if (text2 != "") { txt2 = text2; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            // Each label box is at least delta pixels wide and at least the
            // one-font-height-per-character estimate, and is centred on its own extension line
            // rather than on the span. Example with a 30-pixel font and the label 200: rect2 is 90
            // wide starting at 155.
            int textWidth = txt1.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(xb - xa);
            if (boxWidth < textWidth) boxWidth = textWidth;
            Rectangle rect1 = new Rectangle(xa1 - boxWidth / 2,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            textWidth = txt2.Length * m_DimStyle.TxtFont.Height;
            boxWidth = Math.Abs(xc - xd);
            if (boxWidth < textWidth) boxWidth = textWidth;
            Rectangle rect2 = new Rectangle(xb1 - boxWidth/2,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;

            // Rysowanie składowych wymiaru
            Graphics gr1, gr2, gr3;

            // Zwrócenie objektu graficznego odpowiadającego tablicy tła
            gr1 = Graphics.FromImage(pictDraw.BackBmp);
            // Per layer the order is both extension lines, both arrows, then the two labels, and
            // all three layers receive identical content.
            gr1.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            gr1.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            gr1.DrawLine(this.m_DimStyle.DimPen, xa3, yMark, xa, ya1);
            gr1.DrawLine(this.m_DimStyle.DimPen, xa4, yMark, xa, ya1);
            gr1.DrawLine(this.m_DimStyle.DimPen, xc3, yMark, xc, yb1);
            gr1.DrawLine(this.m_DimStyle.DimPen, xc4, yMark, xc, yb1);
            gr1.DrawString(txt1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect1, txtStringFormat);
            gr1.DrawString(txt2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect2, txtStringFormat);
            gr1.Dispose();

            gr2 = Graphics.FromImage(pictDraw.ActBmp);
            gr2.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            gr2.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            gr2.DrawLine(this.m_DimStyle.DimPen, xa3, yMark, xa, ya1);
            gr2.DrawLine(this.m_DimStyle.DimPen, xa4, yMark, xa, ya1);
            gr2.DrawLine(this.m_DimStyle.DimPen, xc3, yMark, xc, yb1);
            gr2.DrawLine(this.m_DimStyle.DimPen, xc4, yMark, xc, yb1);
            gr2.DrawString(txt1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect1, txtStringFormat);
            gr2.DrawString(txt2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect2, txtStringFormat);
            gr2.Dispose();

            gr3 = Graphics.FromImage(pictDraw.SelBmp);
            gr3.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            gr3.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            gr3.DrawLine(this.m_DimStyle.DimPen, xa3, yMark, xa, ya1);
            gr3.DrawLine(this.m_DimStyle.DimPen, xa4, yMark, xa, ya1);
            gr3.DrawLine(this.m_DimStyle.DimPen, xc3, yMark, xc, yb1);
            gr3.DrawLine(this.m_DimStyle.DimPen, xc4, yMark, xc, yb1);
            gr3.DrawString(txt1, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect1, txtStringFormat);
            gr3.DrawString(txt2, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect2, txtStringFormat);
            gr3.Dispose();

        }
        
        public void DrawDimHoriz(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine, int regId)
        {
            // Draws the same dimension as the plain three-layer overload, but the label box is
            // always resized to the text estimate, and two rectangles are registered under regId
            // in pictDraw's region list. The rectangles are already in pixels, which is why
            // addRegionUnScaled is used for them.
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            // The tick end points also feed the first region: its top is the smallest of ya1, ya2,
            // y1, ym1 and ym2, its left x0a, its width x0b - x0a + 1 and its height |yb1 - yb2|,
            // the extension-line length. Example: top min(116, 90, 100, 110, 90) = 90, left 10,
            // width 121, height 26.
            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            //dodaj region
            addRegionUnScaled(regId, x0a, GetMin(ya1, ya2, y1, ym1, ym2), (x0b - x0a) + 1, (Math.Abs(yb1 - yb2)));
            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }
            
            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            // The width estimate here is 0.65 font height per character, and the box always takes
            // that width centred on the span even when the span is wider. Example: a span of 100
            // from 20 and an estimate of 39 (2 * 30 * 0.65) give a box starting at 50, since (39 -
            // 100) / 2 truncates to -30.
            int textWidth = (int)(txt.Length * m_DimStyle.TxtFont.Height*0.65);
            int boxWidth = Math.Abs(xb - xa);
            int w = textWidth;
            txtPosX -= (textWidth - boxWidth) / 2;
            boxWidth = textWidth;          

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            // The second region is the label box itself, registered under the same regId as the
            // region around the lines.
            addRegionUnScaled(regId, txtPosX, y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff, w, m_DimStyle.TxtFont.Height + txtPosYOff);

            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;
          


            // Rysowanie składowych wymiaru
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphAct.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphSel.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphSel.Dispose();

        }

        /// <summary>
        /// BackBmp-only copy of the regId overload; it registers the same two regions on every
        /// call, so drawing one dimension on several layers through these single-layer methods
        /// registers its regions once per call.
        /// </summary>
        public void DrawDimHorizBack(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine, int regId)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            //dodaj region
            addRegionUnScaled(regId, x0a, GetMin(ya1, ya2, y1, ym1, ym2), (x0b - x0a) + 1, (Math.Abs(yb1 - yb2)));
            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = (int)(txt.Length * m_DimStyle.TxtFont.Height*0.65);
            int boxWidth = Math.Abs(xb - xa);
            int w = textWidth;
            txtPosX -= (textWidth - boxWidth) / 2;
            boxWidth = textWidth;

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            addRegionUnScaled(regId, txtPosX, y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff, w, m_DimStyle.TxtFont.Height + txtPosYOff);

            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;



            // Rysowanie składowych wymiaru
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();            
        }

        /// <summary>
        /// ActBmp-only copy of the regId overload, registering both regions before drawing.
        /// </summary>
        public void DrawDimHorizAct(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine, int regId)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            //dodaj region
            addRegionUnScaled(regId, x0a, GetMin(ya1, ya2, y1, ym1, ym2), (x0b - x0a) + 1, (Math.Abs(yb1 - yb2)));
            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = (int)(txt.Length * m_DimStyle.TxtFont.Height * 0.65);
            int boxWidth = Math.Abs(xb - xa);
            int w = textWidth;
            txtPosX -= (textWidth - boxWidth) / 2;
            boxWidth = textWidth;

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            addRegionUnScaled(regId, txtPosX, y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff, w, m_DimStyle.TxtFont.Height + txtPosYOff);

            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;



            // Rysowanie składowych wymiaru
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphAct.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphAct.Dispose();            
        }

        /// <summary>
        /// SelBmp-only copy of the regId overload, registering both regions before drawing.
        /// </summary>
        public void DrawDimHorizSel(string text, double x1, double x2, double y, double OffDimLine, double OffExtLine, int regId)
        {
            int xa = (int)(this.m_Coefficient * x1);
            int xb = (int)(this.m_Coefficient * x2);
            int y0 = (int)(this.m_Coefficient * y);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int x0a, x0b;
            if (x1 < x2)
            {
                x0a = xa - m_DimStyle.MarkHeight / 2;
                x0b = xb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                x0a = xa + m_DimStyle.MarkHeight / 2;
                x0b = xb - m_DimStyle.MarkHeight / 2;
            }

            int y1 = y0 + offDimLine;//początek wydłużenia              
            int xa1 = xa; int ya1 = y0 + offExtLine;
            int xa2 = xa; int ya2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int xb1 = xb; int yb1 = y0 + offExtLine;
            int xb2 = xb; int yb2 = y1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int xm1 = xa - m_DimStyle.MarkHeight / 2; int ym1 = y1 + m_DimStyle.MarkHeight / 2;
            int xm2 = xa + m_DimStyle.MarkHeight / 2; int ym2 = y1 - m_DimStyle.MarkHeight / 2;
            int xn1 = xb - m_DimStyle.MarkHeight / 2; int yn1 = y1 + m_DimStyle.MarkHeight / 2;
            int xn2 = xb + m_DimStyle.MarkHeight / 2; int yn2 = y1 - m_DimStyle.MarkHeight / 2;

            //dodaj region
            addRegionUnScaled(regId, x0a, GetMin(ya1, ya2, y1, ym1, ym2), (x0b - x0a) + 1, (Math.Abs(yb1 - yb2)));
            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(x1 - x2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosX; if (xa < xb) txtPosX = xa; else txtPosX = xb;
            int textWidth = (int)(txt.Length * m_DimStyle.TxtFont.Height * 0.65);
            int boxWidth = Math.Abs(xb - xa);
            int w = textWidth;
            txtPosX -= (textWidth - boxWidth) / 2;
            boxWidth = textWidth;

            Rectangle rect = new Rectangle(txtPosX,
                                            y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            addRegionUnScaled(regId, txtPosX, y1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff, w, m_DimStyle.TxtFont.Height + txtPosYOff);

            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;



            // Rysowanie składowych wymiaru
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, x0a, y1, x0b, y1);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xa1, ya1, xa2, ya2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xb1, yb1, xb2, yb2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xm1, ym1, xm2, ym2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, xn1, yn1, xn2, yn2);
            GraphSel.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphSel.Dispose();
        }
       
        public void DrawDimVert(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
        {
            // The vertical dimension reuses the horizontal layout in a rotated frame: y values are
            // scaled, truncated and negated, and each Graphics below is rotated by -90 degrees,
            // which maps a drawn point (u, v) to the bitmap point (v, -u). The negation cancels
            // that sign flip: scale 2 and y1 30 give ya -60, and a stroke at (-60, x) lands at
            // bitmap (x, 60).
            int ya = -(int)(this.m_Coefficient * y1);
            int yb = -(int)(this.m_Coefficient * y2);
            int x0 = (int)(this.m_Coefficient * x);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int y0a, y0b;
            // The comparison runs on the negated values, so ya < yb holds when y1 > y2; either way
            // the dimension line overshoots both ends by half a mark along the rotated axis.
            if (ya < yb)
            {
                y0a = ya - m_DimStyle.MarkHeight / 2;
                y0b = yb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                y0a = ya + m_DimStyle.MarkHeight / 2;
                y0b = yb - m_DimStyle.MarkHeight / 2;
            }

            // x1 is the bitmap column of the dimension line, x0 plus the scaled OffDimLine; as in
            // the horizontal methods, an OffDimLine that scales to 0 throws DivideByZeroException
            // in the next lines.
            int x1 = x0 + offDimLine;//początek wydłużenia
            int ya1 = ya; int xa1 = x0 + offExtLine;
            int ya2 = ya; int xa2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int yb1 = yb; int xb1 = x0 + offExtLine;
            int yb2 = yb; int xb2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            // The tick slashes mirror the horizontal ones with the two coordinates swapped, each
            // spanning one mark in both directions around (ya, x1) and (yb, x1) in the rotated
            // frame.
            int ym1 = ya - m_DimStyle.MarkHeight / 2; int xm1 = x1 + m_DimStyle.MarkHeight / 2;
            int ym2 = ya + m_DimStyle.MarkHeight / 2; int xm2 = x1 - m_DimStyle.MarkHeight / 2;
            int yn1 = yb - m_DimStyle.MarkHeight / 2; int xn1 = x1 + m_DimStyle.MarkHeight / 2;
            int yn2 = yb + m_DimStyle.MarkHeight / 2; int xn2 = x1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(y1 - y2);
            // The default label is the unscaled |y1 - y2|, replaced by any non-empty text as in
            // the horizontal methods.
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosY; if (ya < yb) txtPosY = ya; else txtPosY = yb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(yb - ya);
            if (boxWidth < textWidth)
            {
                txtPosY -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }


            // The label box is built in the rotated frame: its first coordinate runs along the
            // measured span and its second sits TxtOffset plus padding before x1, so after
            // rotation the text lies to the left of the dimension line and reads from bottom to
            // top.
            Rectangle rect = new Rectangle(txtPosY,
                                            x1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            // RotateTransform has to come before every stroke because it changes the world
            // transform used by all later calls on this Graphics; each layer opens its own
            // Graphics and so needs its own rotation.
            GraphBack.RotateTransform(-90);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.RotateTransform(-90);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphAct.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphAct.Dispose();
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.RotateTransform(-90);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphSel.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphSel.Dispose();
        }
        
        /// <summary>
        /// BackBmp-only copy of the vertical dimension, with the same negation and rotation.
        /// </summary>
        public void DrawDimVertBack(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
        {
            int ya = -(int)(this.m_Coefficient * y1);
            int yb = -(int)(this.m_Coefficient * y2);
            int x0 = (int)(this.m_Coefficient * x);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int y0a, y0b;
            if (ya < yb)
            {
                y0a = ya - m_DimStyle.MarkHeight / 2;
                y0b = yb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                y0a = ya + m_DimStyle.MarkHeight / 2;
                y0b = yb - m_DimStyle.MarkHeight / 2;
            }

            int x1 = x0 + offDimLine;//początek wydłużenia
            int ya1 = ya; int xa1 = x0 + offExtLine;
            int ya2 = ya; int xa2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int yb1 = yb; int xb1 = x0 + offExtLine;
            int yb2 = yb; int xb2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int ym1 = ya - m_DimStyle.MarkHeight / 2; int xm1 = x1 + m_DimStyle.MarkHeight / 2;
            int ym2 = ya + m_DimStyle.MarkHeight / 2; int xm2 = x1 - m_DimStyle.MarkHeight / 2;
            int yn1 = yb - m_DimStyle.MarkHeight / 2; int xn1 = x1 + m_DimStyle.MarkHeight / 2;
            int yn2 = yb + m_DimStyle.MarkHeight / 2; int xn2 = x1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(y1 - y2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosY; if (ya < yb) txtPosY = ya; else txtPosY = yb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(yb - ya);
            if (boxWidth < textWidth)
            {
                txtPosY -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }


            Rectangle rect = new Rectangle(txtPosY,
                                            x1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru
            Graphics GraphBack = Graphics.FromImage(pictDraw.BackBmp);
            GraphBack.RotateTransform(-90);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphBack.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphBack.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphBack.Dispose();
        }

        /// <summary>
        /// ActBmp-only copy of the vertical dimension, with the same negation and rotation.
        /// </summary>
        public void DrawDimVertAct(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
        {
            int ya = -(int)(this.m_Coefficient * y1);
            int yb = -(int)(this.m_Coefficient * y2);
            int x0 = (int)(this.m_Coefficient * x);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int y0a, y0b;
            if (ya < yb)
            {
                y0a = ya - m_DimStyle.MarkHeight / 2;
                y0b = yb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                y0a = ya + m_DimStyle.MarkHeight / 2;
                y0b = yb - m_DimStyle.MarkHeight / 2;
            }

            int x1 = x0 + offDimLine;//początek wydłużenia
            int ya1 = ya; int xa1 = x0 + offExtLine;
            int ya2 = ya; int xa2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int yb1 = yb; int xb1 = x0 + offExtLine;
            int yb2 = yb; int xb2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int ym1 = ya - m_DimStyle.MarkHeight / 2; int xm1 = x1 + m_DimStyle.MarkHeight / 2;
            int ym2 = ya + m_DimStyle.MarkHeight / 2; int xm2 = x1 - m_DimStyle.MarkHeight / 2;
            int yn1 = yb - m_DimStyle.MarkHeight / 2; int xn1 = x1 + m_DimStyle.MarkHeight / 2;
            int yn2 = yb + m_DimStyle.MarkHeight / 2; int xn2 = x1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(y1 - y2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosY; if (ya < yb) txtPosY = ya; else txtPosY = yb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(yb - ya);
            if (boxWidth < textWidth)
            {
                txtPosY -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }


            Rectangle rect = new Rectangle(txtPosY,
                                            x1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru
            Graphics GraphAct = Graphics.FromImage(pictDraw.ActBmp);
            GraphAct.RotateTransform(-90);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphAct.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphAct.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphAct.Dispose();
        }

        /// <summary>
        /// SelBmp-only copy of the vertical dimension, with the same negation and rotation.
        /// </summary>
        public void DrawDimVertSel(string text, double y1, double y2, double x, double OffDimLine, double OffExtLine)
        {
            int ya = -(int)(this.m_Coefficient * y1);
            int yb = -(int)(this.m_Coefficient * y2);
            int x0 = (int)(this.m_Coefficient * x);
            int offDimLine = (int)(this.m_Coefficient * OffDimLine);
            int offExtLine = (int)(this.m_Coefficient * OffExtLine);

            int y0a, y0b;
            if (ya < yb)
            {
                y0a = ya - m_DimStyle.MarkHeight / 2;
                y0b = yb + m_DimStyle.MarkHeight / 2;
            }
            else
            {
                y0a = ya + m_DimStyle.MarkHeight / 2;
                y0b = yb - m_DimStyle.MarkHeight / 2;
            }

            int x1 = x0 + offDimLine;//początek wydłużenia
            int ya1 = ya; int xa1 = x0 + offExtLine;
            int ya2 = ya; int xa2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;
            int yb1 = yb; int xb1 = x0 + offExtLine;
            int yb2 = yb; int xb2 = x1 + offDimLine / Math.Abs(offDimLine) * m_DimStyle.MarkHeight / 2;

            int ym1 = ya - m_DimStyle.MarkHeight / 2; int xm1 = x1 + m_DimStyle.MarkHeight / 2;
            int ym2 = ya + m_DimStyle.MarkHeight / 2; int xm2 = x1 - m_DimStyle.MarkHeight / 2;
            int yn1 = yb - m_DimStyle.MarkHeight / 2; int xn1 = x1 + m_DimStyle.MarkHeight / 2;
            int yn2 = yb + m_DimStyle.MarkHeight / 2; int xn2 = x1 - m_DimStyle.MarkHeight / 2;

            // Wyznaczenie wartości wymiaru i formatowanie tekstu  
            double val = Math.Abs(y1 - y2);
            string txt = String.Format("{0:G}", val);

            if (text != "") { txt = text; }

            int txtPosYOff = m_DimStyle.TxtFont.Height / 4;
            int txtPosY; if (ya < yb) txtPosY = ya; else txtPosY = yb;
            int textWidth = txt.Length * m_DimStyle.TxtFont.Height;
            int boxWidth = Math.Abs(yb - ya);
            if (boxWidth < textWidth)
            {
                txtPosY -= (textWidth - boxWidth) / 2;
                boxWidth = textWidth;
            }


            Rectangle rect = new Rectangle(txtPosY,
                                            x1 - m_DimStyle.TxtFont.Height - m_DimStyle.TxtOffset - txtPosYOff,
                                            boxWidth,
                                            m_DimStyle.TxtFont.Height + txtPosYOff);
            StringFormat txtStringFormat = new StringFormat();
            txtStringFormat.Alignment = StringAlignment.Center;


            // Rysowanie składowych wymiaru
            Graphics GraphSel = Graphics.FromImage(pictDraw.SelBmp);
            GraphSel.RotateTransform(-90);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, y0a, x1, y0b, x1);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, ya1, xa1, ya2, xa2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, yb1, xb1, yb2, xb2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, ym1, xm1, ym2, xm2);
            GraphSel.DrawLine(this.m_DimStyle.DimPen, yn1, xn1, yn2, xn2);
            GraphSel.DrawString(txt, m_DimStyle.TxtFont, m_DimStyle.TxtBrush, rect, txtStringFormat);
            GraphSel.Dispose();
        }

        #endregion Dimension lines

        #region Regions support

        /// <summary>
        /// Zmiana wkazanego regionu na wiodący w kontrolce
        /// </summary>
        /// <param name="indeks">indeks regionu</param>
        public void ChangeActiveRegion(int indeks)
        {
            // Passes the index through unchanged; it refers to the same indices given to the
            // indexed addRegion overloads.
            this.pictDraw.ChangeActiveRegion(indeks);
        }


        /// <summary>
        /// Zmiana wkazanego regionu na zaznaczony w kontrolce
        /// </summary>
        /// <param name="indeks">indeks regionu</param>
        public void ChangeSelectRegion(int indeks)
        {
            // Passes the index through unchanged to pictDraw, like ChangeActiveRegion.
            this.pictDraw.ChangeSelectRegion(indeks);
        }

        /// <summary> Zmiana kolorów na regionie zaznaczonym</summary>
        public void ChangeSelReg(int indeks)
        {
            // Raising is skipped when nobody has subscribed; the index from pictDraw is forwarded
            // as received.
            if (this.EventSelectionChanged != null)
                this.EventSelectionChanged(indeks);
        }

        /// <summary>
        /// Dodanie regionu o wymiarach
        /// </summary>
        /// <param name="x">Pozycja na osi poziomej</param>
        /// <param name="y">Pozycja na osi pionowej</param>
        /// <param name="width">Szerokość</param>
        /// <param name="height">Wysokość</param>
        public int addRegion(int x, int y, int width, int height)
        {
            // Scales and rounds like the int draw methods, so a region given the same caller
            // coordinates as a shape covers the same pixels; the return value is the constant 1,
            // not a region index.
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            pictDraw.addRegion(x, y, width, height);
            return 1;
        }

        /// <summary>
        /// Dodanie regionu o wymiarach
        /// </summary>
        /// <param name="x">Pozycja na osi poziomej</param>
        /// <param name="y">Pozycja na osi pionowej</param>
        /// <param name="width">Szerokość</param>
        /// <param name="height">Wysokość</param>
        public int addRegion(double x, double y, double width, double height)
        {
            // Double overload with the same rounding through Convert.ToInt32 and the same constant
            // return value of 1.
            int x1 = Convert.ToInt32(m_Coefficient * x);
            int y1 = Convert.ToInt32(m_Coefficient * y);
            int width1 = Convert.ToInt32(m_Coefficient * width);
            int height1 = Convert.ToInt32(m_Coefficient * height);
            pictDraw.addRegion(x1, y1, width1, height1);
            return 1;
        }

        /// <summary>
        /// Dodanie regionu o wymiarach
        /// </summary>
        /// <param name="indeks">Indeks regionu</param>
        /// <param name="x">Pozycja na osi poziomej</param>
        /// <param name="y">Pozycja na osi pionowej</param>
        /// <param name="width">Szerokość</param>
        /// <param name="height">Wysokość</param>
        public int addRegion(int indeks, int x, int y, int width, int height)
        {
            // Registers the scaled rectangle under the caller's index and returns that index
            // unchanged.
            x = Convert.ToInt32(m_Coefficient * x);
            y = Convert.ToInt32(m_Coefficient * y);
            width = Convert.ToInt32(m_Coefficient * width);
            height = Convert.ToInt32(m_Coefficient * height);
            pictDraw.addRegion(indeks, x, y, width, height);
            return indeks;
        }

        public int addRegionUnScaled(double x, double y, double width, double height)
        {
            // The position is only rounded and treated as pixels, while width and height are still
            // multiplied by m_Coefficient. Example at scale 2: (10.4, 20.6, 5, 5) registers x 10,
            // y 21 and a 10 by 10 size.
            int x1 = System.Convert.ToInt32(x);
            int y1 = System.Convert.ToInt32(y);
            int width1 = Convert.ToInt32(m_Coefficient * width);
            int height1 = Convert.ToInt32(m_Coefficient * height);
            pictDraw.addRegion(x1, y1, width1, height1);
            return 1;
        }

        public int addRegionUnScaled(int indeks, int x, int y, int width, int height)
        {           
            // Passes pixel values straight through with no scaling; the regId dimension overloads
            // use it because their rectangles are computed after scaling.
            pictDraw.addRegion(indeks,x,y,width,height);
            return indeks;
        }

        /// <summary>
        /// Dodanie regionu o wymiarach
        /// </summary>
        /// <param name="indeks">Indeks regionu</param>
        /// <param name="x">Pozycja na osi poziomej</param>
        /// <param name="y">Pozycja na osi pionowej</param>
        /// <param name="width">Szerokość</param>
        /// <param name="height">Wysokość</param>
        public int addRegion(int indeks, double x, double y, double width, double height)
        {
            // Double indexed overload: scales and rounds all four values, then returns the
            // caller's index.
            int x1 = Convert.ToInt32(m_Coefficient * x);
            int y1 = Convert.ToInt32(m_Coefficient * y);
            int width1 = Convert.ToInt32(m_Coefficient * width);
            int height1 = Convert.ToInt32(m_Coefficient * height);
            pictDraw.addRegion(indeks, x1, y1, width1, height1);
            return indeks;
        }

        public void delRegion()
        {
            // Only pictDraw.ClearRegions is called; no repaint is requested here.
            this.pictDraw.ClearRegions();
        }
        #endregion Regions support

        /// <summary>
        /// Czyszczenie danych kontrolki
        /// </summary>
        public void ClearControl()
        {
            // Disposes both child controls after pictDraw.ClearMe, leaving this control without a
            // working surface or scrollbar; nothing here recreates them.
            this.pictDraw.ClearMe();
            this.pictDraw.Dispose();
            this.HScroll.Dispose();         
        }

        private void DrawingControl_Scroll(object sender, ScrollEventArgs e)
        {
        }

        private void DrawingControl_Load(object sender, EventArgs e)
        {
        }

        private void hScroll_ValueChanged(object sender, EventArgs e)
        {
            // Maps the bar value linearly onto pictDraw's left edge: 0 at value 0 and Width -
            // pictDraw.Width at the largest value a user can reach, Maximum - LargeChange + 1.
            // Example: control 500, surface 800, Maximum 100 and LargeChange 10 give a divisor of
            // 91; value 91 gives -300 and value 45 gives -13500 / 91, truncated to -148.
            this.pictDraw.Location = new Point(((this.Size.Width - this.pictDraw.Size.Width) * this.hScroll.Value) / (this.hScroll.Maximum - this.hScroll.LargeChange + 1), this.pictDraw.Top);
        }

        private void pictDraw_SizeChanged(object sender, EventArgs e)
        {
            if (this.pictDraw.Width <= base.Width)
            {
                this.pictDraw.Width = base.Width;
                this.hScroll.Enabled = false;
                pictDraw.Initialize();
            }
            else
            {
                this.hScroll.Enabled = true;
            }
        }

        private void DrawingControl_SizeChanged(object sender, EventArgs e)
        {
            // Every resize reruns the parameterless Initialize, resetting the scale to 1 and the
            // surface to the control width, so sizing chosen by the real-size overloads lasts only
            // until the next SizeChanged.
            Initialize();
        }

        private void pictDraw_Click(object sender, EventArgs e)
        {
        }              
        
        //Przesunięcie scrolla
        private void ChangeScrollPosition(int indeks)
        {
            int widthOne = this.pictDraw.Width;
            int widthTwo = 0;
            for (int i = 0; i < indeks; i++)
            {
                widthTwo += pictDraw.PBDList[i].Width;
            }

            int curPos = Convert.ToInt16((Convert.ToDouble(widthTwo) / Convert.ToDouble(widthOne)) * Convert.ToDouble(this.hScroll.Maximum));
            this.hScroll.Value = curPos;
        }

        /// <summary> Włącza lub wyłącza suwak</summary>
        private void EnableScroll()
        {
            // The bar is enabled only when it still has height and the surface is wider than this
            // control; a zero height means scrolling was switched off, so the bar is also hidden,
            // and this method does not set Visible back to true.
            if (this.hScroll.Height > 0)
            {
                if (this.pictDraw.Width <= base.Width)
                {
                    this.hScroll.Enabled = false;
                }
                else
                {
                    this.hScroll.Enabled = true;
                }
            }
            else
            {
                this.hScroll.Enabled = false;
                this.hScroll.Visible = false;
            }
        }

        /// <summary> Dodanie wartości </summary>
        private int AddItems(params int[] newItemTab)
        {
            int count = 0;
            for (int i = 0; i < newItemTab.Length; i++)
            {
                count += newItemTab[i];
            }
            return count;
        }

        /// <summary>odswieżenie zaznaczonych regionów</summary>
        public void InvalidateRegions()
        {
            // Each PictureBoxDraw in pictDraw.PBDList paints itself at once through OnPaint onto a
            // Graphics created from this control, without waiting for a paint message.
            foreach (PictureBoxDraw pBd in pictDraw.PBDList)
            {
                pBd.OnPaint(this.CreateGraphics());
            }
        }

        /// <summary>Zapis stanu kontrolki </summary>
        public void SaveState()
        {
            // Delegates entirely to pictDraw.SaveState; ReloadSave below is its counterpart.
            this.pictDraw.SaveState();
        }

        /// <summary>Odczyt stanu kontrolki i refresh </summary>
        public void ReloadSave()
        {
            // Delegates entirely to pictDraw.ReloadSave.
            pictDraw.ReloadSave();
        }

        //znajdycie min
        private int GetMin(params int[] tab)
        {
            // Starts from the first element, so at least one value is required and an empty array
            // throws IndexOutOfRangeException; comparing the first element with itself changes
            // nothing.
            int min = tab[0];
            foreach (int i in tab)
            {
                if (i < min)
                    min = i;
            }
            return min;
        }

        /// <summary> Wstrzymanie rysowania po zmianach </summary>
        public void SuspendMyLayout()
        {
            // SetBufor runs before Frozen is set, and Refresh repaints synchronously, so pictDraw
            // is painted once in its frozen state before this method returns.
            this.pictDraw.SetBufor();
            this.pictDraw.Frozen = true;
            this.pictDraw.Invalidate();
            this.pictDraw.Refresh();
        }

        /// <summary> Wznowienie rysowania </summary>
        public void ResumeMyLayout()
        {
            // Frozen is cleared before the repaint so that the synchronous Refresh paints the
            // current state rather than the frozen one.
            this.pictDraw.Frozen = false;
            this.pictDraw.Invalidate();
            this.pictDraw.Refresh();
        }

        /// <summary>Ustawienia widoczności regionów </summary>
        /// <param name="visible">true - widoczny</param>
        public void RegionsVisible(bool visible)
        {
            // Forwards the flag to pictDraw.IfRegions, which InitializeComponent sets to true.
            this.pictDraw.IfRegions = visible;
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: components is disposed only on an explicit Dispose call,
            // and base.Dispose then disposes the child controls, including pictDraw and hScroll.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates the two children, applies sizes and positions from the resource
        /// file, sets pictDraw's starting colours and region visibility, and wires the scrollbar,
        /// load, scroll and resize handlers; SuspendLayout and ResumeLayout(false) keep layout from
        /// running between these steps.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DrawingControl));
            this.hScroll = new HScrollBar();
            this.pictDraw = new MultiPictBox();
            this.SuspendLayout();

            resources.ApplyResources(this.hScroll, "hScroll");
            this.hScroll.Name = "hScroll";
            this.hScroll.ValueChanged += new EventHandler(this.hScroll_ValueChanged);

            this.pictDraw.AColor = Color.White;
            this.pictDraw.BackColor = SystemColors.ButtonHighlight;
            this.pictDraw.BackGroundColor = SystemColors.ButtonHighlight;
            this.pictDraw.BColor = Color.White;
            this.pictDraw.Frozen = false;
            this.pictDraw.IfRegions = true;
            resources.ApplyResources(this.pictDraw, "pictDraw");
            this.pictDraw.Name = "pictDraw";
            this.pictDraw.SColor = Color.White;
            this.pictDraw.Tag = "-1";
            this.pictDraw.Click += new EventHandler(this.pictDraw_Click);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictDraw);
            this.Controls.Add(this.hScroll);
            this.Name = "DrawingControl";
            this.Load += new EventHandler(this.DrawingControl_Load);
            this.Scroll += new ScrollEventHandler(this.DrawingControl_Scroll);
            this.SizeChanged += new EventHandler(this.DrawingControl_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
