/*
 * Defines the drawable shapes of a canvas, namely lines, arcs, rectangles, ellipses, point markers
 * and polygons, each able to paint itself with GDI+ and to answer whether a screen point hits it.
 * Every shape converts its stored coordinates to pixels in DrawMe, either through the shared
 * DrawSettings or by flipping Y against the control height. DrawMe also rebuilds the protected
 * GraphicsPath that InMyRange later tests, so hit testing reflects the geometry from the most
 * recent DrawMe call. The "Trans" subclasses fill the shared vector list and turn on the
 * _TransformType flag, so their base DrawMe adds per-point pixel offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// Base of all shapes. It holds the pen, brush, settings, layer and flags that every DrawMe
    /// reads, plus the GraphicsPath that DrawMe writes and InMyRange reads. The base DrawMe and
    /// InMyRange do nothing, so a subclass that does not override them is never drawn and never
    /// hit.
    /// </summary>
    public abstract class DrawElement
    {
        // u podstawy klasy wszystkich rysowanych elementów

        protected Pen _DrawPen;                 // pióro do rysowania konturu
        /// <summary>
        /// May be null. Subclasses check it before filling, except DrawPoint, which passes it to
        /// FillEllipse directly.
        /// </summary>
        protected Brush _DrawBrush;             // pędzel do wypełnienia powierzchni
        protected DrawSettings _Settings;       // ustawienia pulpitu, na którym element jest umieszczony
        protected DrawLayer _Layer;             // warstwa, na której element jest umieszczony
        protected DrawElementType _Type;        // typ rysowanego elementu
        /// <summary>
        /// Assigned once by the constructor and exposed read-only through Id, so it cannot change
        /// after creation.
        /// </summary>
        protected int _Id;                      // numer element na liście elementów rysunku (0..n)
        /// <summary>
        /// When true, DrawMe maps the coordinates through _Settings. When false, X is used as
        /// pixels and Y is taken as pixels measured upward from the bottom edge, giving a screen Y
        /// of ControlHeight - Y.
        /// </summary>
        protected Boolean _Transform;           // czy element ma położenie w układzie [m] - pulpitowy - prawda; ekranowy - fałsz
        /// <summary>
        /// Rebuilt by DrawMe when selection analysis is on and read by InMyRange. Before the first
        /// DrawMe it is empty, so InMyRange returns false.
        /// </summary>
        protected GraphicsPath _ElemPath;       // ścieżka tworząca zarys elementu
        protected Boolean _AnalyzeSelection;    // czy analizować kliknięcie myszą na elemencie
        protected Object _Tag;                  // użytkownik własny z tagiem o typie user
        /// <summary>
        /// Zero or less means "not set". GetShadowHeight then falls back to the pen width, and
        /// DrawPoint falls back to the marker size.
        /// </summary>
        protected int _ShadowHeight;            // wysokość obszaru analizowanego
        /// <summary>
        /// A virtual element still rebuilds its hit path in DrawMe. It therefore acts as an
        /// invisible clickable zone when AnalyzeSelection is true.
        /// </summary>
        protected Boolean _Virtual;             // czy nie rysować elementu? - tylko uaktualnienie analizy
        /// <summary>
        /// Pixel offsets indexed in step with the element's points. Each X is added to screen X and
        /// each Y is subtracted from screen Y, because offsets use the upward-positive convention.
        /// </summary>
        protected List<XYint> _TransVectorList; // wektory uzupełniające przeliczenie elementu na ekran tylko, gdy Transform=false (mają zastosowanie w klasach pochodnych)
        /// <summary>
        /// False after the base constructor. Only the Trans subclasses switch it on, and DrawMe
        /// applies the offsets only when the list length matches the shape's point count.
        /// </summary>
        protected Boolean _TransformType;       // stosować uzupełniające wektory do elementu tylko gdy Transform=false - prawda

        public Pen DrawPen
        {
            get { return _DrawPen; }
            set { _DrawPen = value; }
        }
        public Brush DrawBrush
        {
            get { return _DrawBrush; }
            set { _DrawBrush = value; }
        }
        public DrawLayer Layer
        {
            get { return _Layer; }
            set { _Layer = value; }
        }
        /// <summary>
        /// No setter: the kind is fixed by the subclass constructor through the base call.
        /// </summary>
        public DrawElementType Type
        {
            get { return _Type; }
        }
        public int Id
        {
            get { return _Id; }
        }
        public Boolean Transform
        {
            get { return _Transform; }
            set { _Transform = value; }
        }
        public Boolean AnalyzeSelection
        {
            get { return _AnalyzeSelection; }
            set { _AnalyzeSelection = value; }
        }
        public Object Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        public int ShadowHeight
        {
            get { return _ShadowHeight; }
            set { _ShadowHeight = value; }
        }
        public Boolean Virtual
        {
            get { return _Virtual; }
            set { _Virtual = value; }
        }

        /// <summary>
        /// All fields come from the arguments except the path and the vector list, which start
        /// empty, and _TransformType, which starts false. _ShadowHeight is first zeroed and then
        /// overwritten by in_shadow, so the argument value is what remains.
        /// </summary>
        public DrawElement(Pen in_Pen, Brush in_Brush, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, DrawElementType in_Type, Boolean in_Virtual, int in_shadow)
        {
            _Layer = in_Layer;
            _DrawPen = in_Pen;
            _DrawBrush = in_Brush;
            _Settings = in_Settings;
            _Id = in_Id;
            _Transform = in_Transform;
            _AnalyzeSelection = in_AnalyzeSelect;
            _ElemPath = new GraphicsPath();
            _ShadowHeight = 0;
            _Virtual = in_Virtual;
            _Type = in_Type;
            _ShadowHeight = in_shadow;
            _TransVectorList = new List<XYint>();
            _TransformType = false;
        }

        /// <summary>
        /// Base no-op. Subclasses override it to compute pixel coordinates, refresh _ElemPath and
        /// paint.
        /// </summary>
        public virtual void DrawMe(Graphics objGraphics)
        {
        }

        /// <summary>
        /// Base answer is always false. Overrides test the point against _ElemPath as it was left
        /// by the last DrawMe.
        /// </summary>
        public virtual Boolean InMyRange(XYint in_Point)
        {
            return false;
        }

        /// <summary>
        /// Picks the width of the band used for outline hit tests. An explicit _ShadowHeight above
        /// zero wins. Otherwise the pen width is used, rounded by Convert.ToInt32 to the nearest
        /// integer with halves to even, so a width of 2.5 gives 2 and 3.5 gives 4. With no pen the
        /// result is 0.
        /// </summary>
        protected int GetShadowHeight()
        {
            if (_ShadowHeight > 0)
            {
                return _ShadowHeight;
            }
            else 
            {
                if (_DrawPen != null)
                {
                    return Convert.ToInt32(_DrawPen.Width);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Builds a pen that is never painted with. Only its width matters, because
        /// IsOutlineVisible widens the path by it, so a larger shadow height makes thin outlines
        /// easier to click. A new Pen is created on every call.
        /// </summary>
        protected Pen GetSelectionPen()
        {
            return new Pen(System.Drawing.Color.Empty, GetShadowHeight());
        }
    }

    /// <summary>
    /// Straight segment between two points. It has no brush, so hit testing only checks the widened
    /// outline.
    /// </summary>
    public class DrawLine : DrawElement
    {
        // element rysunku - linia

        private XYdbl _PointStart;
        private XYdbl _PointEnd;

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }
        public XYdbl PointEnd
        {
            get { return _PointEnd; }
            set { _PointEnd = value; }
        }


        /// <summary>
        /// The brush is always null for a line. Note that the argument order (shadow before
        /// virtual) differs from the base constructor, which takes virtual before shadow.
        /// </summary>
        public DrawLine(Pen in_Pen, XYdbl in_Start, XYdbl in_End, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, int in_shadow, Boolean in_virtual)
            : base(in_Pen, null, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.line, in_virtual, in_shadow)
        {
            _PointStart = in_Start;
            _PointEnd = in_End;
        }

        /// <summary>
        /// Converts both endpoints to pixels, applies the optional offsets, rebuilds the hit path
        /// when selection is analysed, and paints unless the element is virtual.
        /// </summary>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;
            XYint pEnd;

            // Screen-mode example: with ControlHeight 400 and a point at (50.7, 100), the cast
            // truncates X to 50 and the result is pixel (50, 300).
            if (_Transform)
            {
                // element w [m]
                pStart = _Settings.GetScreenCoord(_PointStart);
                pEnd = _Settings.GetScreenCoord(_PointEnd);
            }
            else
            {
                // element w [ekr]
                pStart = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
                pEnd = new XYint((int)_PointEnd.X, (_Settings.ControlHeight - (int)_PointEnd.Y));
            }

            // Offsets apply only when exactly two vectors exist: index 0 shifts the start and
            // index 1 shifts the end. Any other count leaves the endpoints unchanged.
            if (_TransformType)
            {
                if (_TransVectorList.Count == 2)
                {
                    pStart.X += _TransVectorList[0].X;
                    pStart.Y -= _TransVectorList[0].Y;
                    pEnd.X += _TransVectorList[1].X;
                    pEnd.Y -= _TransVectorList[1].Y;
                }
            }
            // Any exception from the path or drawing calls is caught and discarded, so DrawMe
            // simply returns.
            try
            {
                // rysuj
                if (_AnalyzeSelection == true)
                {
                    // element oczekuje na zaznaczenie i analizę
                    _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                    _ElemPath.StartFigure();

                    // The path holds a single open segment. InMyRange can only hit it through the
                    // widened outline test, never through a fill test.
                    _ElemPath.AddLine(pStart.X, pStart.Y, pEnd.X, pEnd.Y);
                    if (_Virtual == false)
                    {
                        objGraphics.DrawLine(_DrawPen, pStart.X, pStart.Y, pEnd.X, pEnd.Y);
                    }

                }
                else
                {
                    // element rysowany - nie jest oczekiwany na zaznaczenie przez użytkownika
                    if (_Virtual == false)
                    {
                        objGraphics.DrawLine(_DrawPen, pStart.X, pStart.Y, pEnd.X, pEnd.Y);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the point lies within the selection pen width of the segment drawn
        /// last. With _ShadowHeight 0 and a 3-pixel pen, the band is 3 pixels wide, centred on the
        /// segment.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_ElemPath.IsOutlineVisible(new System.Drawing.Point(in_Point.X, in_Point.Y), GetSelectionPen()) == true)
                {
                    // trafiona ścianka figury
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Line whose endpoints carry extra pixel offsets. Its constructor leaves exactly two vectors
    /// in the list, which is the count DrawLine.DrawMe requires.
    /// </summary>
    public class DrawTransLine : DrawLine
    {
        // element rysunku - linia z dodatkowymi wektorami uzupełniającymi przeliczenie, stosowanymi do end-startu, gdy Transform=false i TransformType=true

        public XYint VectorStart
        {
            // Index 0 exists only because the constructor adds it. Replacing the whole list
            // elsewhere with a shorter one would make this accessor throw.
            get { return _TransVectorList[0]; }         // wektor uzupełniający element na ekranie, stosowanego dla startu; efekt razem z właściwymi wspórzędnymi końcowymi elementu, gdy Transform=false
            set { _TransVectorList[0] = value; }
        }
        public XYint VectorEnd
        {
            get { return _TransVectorList[1]; }         // wektor uzupełniający element na ekranie, stosowanego dla końca; efekt razem z właściwymi wspórzędnymi końcowymi elementu, gdy Transform=false
            set { _TransVectorList[1] = value; }
        }

        /// <summary>
        /// The base constructor has already created an empty list. Clearing it and adding the two
        /// vectors gives start at index 0 and end at index 1, and setting _TransformType makes
        /// DrawMe apply them.
        /// </summary>
        public DrawTransLine(Pen in_Pen, XYdbl in_Start, XYdbl in_End, XYint in_VekStart, XYint in_VekEnd, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, int in_shadow, Boolean in_virtual)
            : base(in_Pen, in_Start, in_End, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, in_shadow, in_virtual)
        {
            _TransVectorList.Clear();
            _TransformType = true;
            _TransVectorList.Add(in_VekStart);
            _TransVectorList.Add(in_VekEnd);
        }
    }

    /// <summary>
    /// Elliptical arc defined by a centre, semi-axes and angles in radians. It is painted only with
    /// a pen and hit-tested only on its outline.
    /// </summary>
    public class DrawArc : DrawElement
    {
        // element rysunku - granica elipsy

        private XYdbl _PointStart;          // punkt środkowy elipsy
        /// <summary>
        /// Used as half the bounding box size: DrawMe doubles it, so the value acts as a radius
        /// along X. The same holds for _height along Y.
        /// </summary>
        private Double _width;              // szerokość poła elipsy - wymagane dopasowanie do realnego zakresu w Revit
        private Double _height;              // wysokość pola elipsy

        private Double _AngleStart;
        private Double _AngleSweep;

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }
        public Double width
        {
            get { return _width; }
            set { _width = value; }
        }
        public Double height
        {
            get { return _height; }
            set { _height = value; }
        }
        public Double AngleStart
        {
            get { return _AngleStart; }     // kąt od osi OX - dodatni lewoskrętny
            set { _AngleStart = value; }    // [rad]
        }
        public Double AngleSweep
        {
            get { return _AngleSweep; }     // kąt rozwarcia - dodatni lewoskrętny
            set { _AngleSweep = value; }    // [rad]
        }
        public Boolean StaticSize
        {
            get { return _StaticSize; }     // czy stosować stałe rozmiary w pikselach
            set { _StaticSize = value; }
        }

        /// <summary>
        /// Only consulted when _Transform is true. It then keeps the semi-axes in pixels instead of
        /// scaling them through _Settings.GetLength.
        /// </summary>
        private Boolean _StaticSize;        // czy stosować stałe rozmiary w pikselach

        public DrawArc(Pen in_Pen, XYdbl in_Start, Double in_Width, Double in_Height, Double in_AngStart, Double in_AngleSweep, Boolean in_static, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, Boolean in_virtual, int in_shadow)
            : base(in_Pen, null, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.arc, in_virtual, in_shadow)
        {
            _PointStart = in_Start;
            _width = in_Width;
            _height = in_Height;
            _AngleStart = in_AngStart;
            _AngleSweep = in_AngleSweep;
            _StaticSize = in_static;
        }

        /// <summary>
        /// Works out the pixel centre and the full box size, moves the centre to the box's top-left
        /// corner, then either rebuilds the hit path and draws it, or draws the arc directly.
        /// </summary>
        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;
            int width;
            int height;

            if (_Transform == true)
            {
                // element w [m]
                pStart = _Settings.GetScreenCoord(_PointStart);

                // With static size, semi-axes of 5 and 3 give a 10 by 6 pixel box at any zoom.
                // Otherwise the box scales with the settings' length conversion.
                if (_StaticSize)
                {
                    width = 2 * (int) _width;
                    height = 2 * (int) _height;
                }
                else
                {
                    width = 2 * _Settings.GetLength(_width);
                    height = 2 * _Settings.GetLength(_height);
                }
            }
            else
            {
                // element w [ekr]
                pStart = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
                // In screen mode the semi-axes are always taken as pixels, whatever StaticSize
                // holds.
                width = 2 * (int)_width;
                height = 2 * (int)_height;
            }
            // Turns the centre into the top-left corner GDI+ expects. Example: centre (100, 200)
            // with a 10 by 6 box gives corner (95, 197).
            pStart.X = pStart.X - width / 2;
            pStart.Y = pStart.Y - height / 2;

            if (_AnalyzeSelection == true)
            {
                // element oczekuje na zaznaczenie i analizę
                _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                _ElemPath.StartFigure();
                try
                {
                    // Radians become degrees, and the sign is flipped because GDI+ measures angles
                    // clockwise on a Y-down screen while these angles are counterclockwise. A
                    // start of π/2 becomes -90°, which points upward on screen.
                    _ElemPath.AddArc(pStart.X, pStart.Y, width, height, -(float)(_AngleStart * 180.0f / Math.PI), -(float)(_AngleSweep * 180.0f / Math.PI));
                    if ((_Virtual == false) && (_DrawPen != null))
                    {
                        objGraphics.DrawPath(_DrawPen, _ElemPath);
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    // rysuj
                    if ((_Virtual == false) && (_DrawPen != null))
                    {
                        // Same angle conversion as the path branch, but no path is kept, so
                        // InMyRange has nothing to test against in this mode.
                        objGraphics.DrawArc(_DrawPen, pStart.X, pStart.Y, width, height, -(float)(_AngleStart * 180.0f / Math.PI), -(float)(_AngleSweep * 180.0f / Math.PI));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Requires a non-null pen even though the test uses the separate selection pen. An arc
        /// without a pen therefore can never be hit.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new System.Drawing.Point(in_Point.X, in_Point.Y), GetSelectionPen()) == true)
                    {
                        // trafiona ścianka figury
                        return true;
                    }
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Axis-aligned rectangle that may be filled, outlined, or both. A fill makes its whole
    /// interior clickable.
    /// </summary>
    public class DrawRectangle : DrawElement
    {
        // element rysunku - prostokąt

        private XYdbl _PointStart;          // punkt startu - górny rogi
        private Double _width;              // szerokość prostokąta - wymagane dopasowanie do realnego zakresu w Revit
        private Double _height;             // wysokość prostokąta

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }
        public Double width
        {
            get { return _width; }
            set { _width = value; }
        }
        public Double height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Passes the brush through to the base, unlike a line. Either the pen or the brush may be
        /// null, and each is checked before use.
        /// </summary>
        public DrawRectangle(Pen in_Pen, Brush in_Brush, XYdbl in_Start, Double in_Width, Double in_Height, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, int in_shadow, Boolean in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.Rect, in_Virtual, in_shadow)
        {
            _PointStart = in_Start;
            _width = in_Width;
            _height = in_Height;
        }

        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;
            int width;
            int height;

            // In both branches the converted point ends up as the bottom-left corner on screen.
            // Subtracting the height moves it to the top-left corner for GDI+. Example in screen
            // mode: ControlHeight 400, point (10, 50), height 30 gives a top edge at 400 - 50 - 30
            // = 320.
            if (_Transform)
            {
                // prostokąt w [m]
                pStart = _Settings.GetScreenCoord(_PointStart);
                width = _Settings.GetLength(_width);
                height = _Settings.GetLength(_height);
                pStart.Y = (pStart.Y - height);
            }
            else
            {
                // prostokąt w [ekr]
                pStart = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
                width = (int)_width;
                height = (int)_height;
                pStart.Y = (pStart.Y - height);
            }

            if (_AnalyzeSelection == true)
            {
                // element oczekuje na zaznaczenie i analizę
                _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                _ElemPath.StartFigure();
                // A negative width or height here, for example from a negative stored size, is
                // passed straight to the Rectangle and path without being normalised.
                Rectangle rectangle = new Rectangle(pStart.X, pStart.Y, width, height);
                _ElemPath.AddRectangle(rectangle);
                _ElemPath.CloseFigure();

                try
                {
                    if (_Virtual == false)
                    {
                        if (_DrawBrush != null)
                        {
                            objGraphics.FillPath(_DrawBrush, _ElemPath);
                        }
                        if (_DrawPen != null)
                        {
                            objGraphics.DrawPath(_DrawPen, _ElemPath);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    if (_Virtual == false)
                    {
                        if (_DrawBrush != null)
                        {
                            objGraphics.FillRectangle(_DrawBrush, pStart.X, pStart.Y, width, height);
                        }
                        if (_DrawPen != null)
                        {
                            objGraphics.DrawRectangle(_DrawPen, pStart.X, pStart.Y, width, height);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// With a brush, any point inside the path counts. With a pen, a point within the selection
        /// band of the border also counts. With neither, nothing is hit.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new System.Drawing.Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new System.Drawing.Point(in_Point.X, in_Point.Y), GetSelectionPen()) == true)
                    {
                        // trafiona ścianka figury
                        return true;
                    }
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Ellipse centred on PointStart. Unlike DrawArc, width and height are the full diameters, not
    /// semi-axes.
    /// </summary>
    public class DrawEllipse : DrawElement
    {
        // element rysunku - elipsa

        private XYdbl _PointStart;          // punkt środkowy elipsy
        private Double _width;              // szerskość pola elipsy - wymagane dopasowanie do realnego zakresu w Revit
        private Double _height;             // wysokość pola elipsy

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }
        public Double width
        {
            get { return _width; }
            set { _width = value; }
        }
        public Double height
        {
            get { return _height; }
            set { _height = value; }
        }

        public DrawEllipse(Pen in_Pen, Brush in_Brush, XYdbl in_Start, Double in_Width, Double in_Height, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, int in_shadow, Boolean in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.elipse, in_Virtual, in_shadow)
        {
            _PointStart = in_Start;
            _width = in_Width;
            _height = in_Height;
        }

        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;
            int width;
            int height;

            // Example in transform mode: a width that GetLength converts to 40 pixels places the
            // left edge 20 pixels left of the centre, after the shift below.
            if (_Transform == true)
            {
                // element w [m]
                pStart = _Settings.GetScreenCoord(PointStart);
                width = _Settings.GetLength(this.width);
                height = _Settings.GetLength(this.height);
            }
            else
            {
                // element w [ekr]
                pStart = new XYint((int)PointStart.X, (_Settings.ControlHeight - (int)PointStart.Y));
                width = (int)this.width;
                height = (int)this.height;
            }
            // Converts the centre into the bounding box's top-left corner. Integer division drops
            // the odd pixel, so a width of 41 shifts by 20.
            pStart.X = pStart.X - width / 2;
            pStart.Y = pStart.Y - height / 2;

            if (_AnalyzeSelection == true)
            {
                // element oczekuje na zaznaczenie i analizę
                _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                _ElemPath.StartFigure();
                _ElemPath.AddEllipse(pStart.X, pStart.Y, width, height);
                _ElemPath.CloseFigure();        // zamknij ścieżkę
                try
                {
                    if (_Virtual == false)
                    {
                        if (DrawBrush != null)
                        {
                            objGraphics.FillPath(DrawBrush, _ElemPath);
                        }
                        if (_DrawPen != null)
                        {
                            objGraphics.DrawPath(_DrawPen, _ElemPath);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    if (_Virtual == false)
                    {
                        if (DrawBrush != null)
                        {
                            objGraphics.FillEllipse(DrawBrush, pStart.X, pStart.Y, width, height);
                        }
                        if (_DrawPen != null)
                        {
                            objGraphics.DrawEllipse(_DrawPen, pStart.X, pStart.Y, width, height);
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Interior hits need a brush. Outline hits need a pen.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new System.Drawing.Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    // This test widens the outline by the drawing pen's own width rather than by
                    // the selection pen, so ShadowHeight has no effect on an ellipse border.
                    if (_ElemPath.IsOutlineVisible(new System.Drawing.Point(in_Point.X, in_Point.Y), _DrawPen) == true)
                    {
                        // trafiona ścianka figury
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Filled circular marker of fixed pixel size around a point. It has no pen, and its hit zone
    /// is a filled circle whose size may differ from the drawn marker.
    /// </summary>
    public class DrawPoint : DrawElement
    {
        // element rysunku - punkt lokalny wg paradyjmatów rysowania elementów REX

        private XYdbl _PointStart;          // punkt startu - górny rogi
        private int _height;                // wymiar boku punku

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }

        public int height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// The pen is always null, so drawing relies only on the brush.
        /// </summary>
        public DrawPoint(Brush in_Brush, XYdbl in_Start, int in_Height, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, Boolean in_virtual, int in_shadow)
            : base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.point, in_virtual, in_shadow)
        {
            _PointStart = in_Start;
            _height = in_Height;
        }

        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;

            if (_Transform)
            {
                // prostokąt w [m]
                pStart = _Settings.GetScreenCoord(_PointStart);
                // A point outside the range that CheckInRange accepts returns before both painting
                // and the path rebuild. _ElemPath then keeps whatever the previous DrawMe built.
                if (!_Settings.CheckInRange(_PointStart))
                {
                    return;     // obszar niewidzialny
                }
            }
            else
            {
                // prostokąt w [ekr]
                pStart = new XYint((int)_PointStart.X, (_Settings.ControlHeight - (int)_PointStart.Y));
            }
            // Keeps the marker centre before pStart is moved to the top-left corner, because the
            // hit circle below is centred separately with its own size.
            XYint pStart_test = new XYint(pStart.X, pStart.Y);
            pStart.X = (pStart.X - _height / 2);
            pStart.Y = (pStart.Y - _height / 2);

            // Only a single vector is applied, and it shifts the whole marker. The same offset is
            // applied again to the hit circle so both stay aligned.
            if ((_TransformType == true) && (_TransVectorList.Count == 1))
            {
                // korektura wektorami uzupełniającymi
                pStart.X += _TransVectorList[0].X;
                pStart.Y -= _TransVectorList[0].Y;
            }
            try
            {
                if (_Virtual == false)
                {
                    // The brush is not checked for null here. A null brush throws inside
                    // FillEllipse, the catch swallows it, and the hit path below is then not
                    // rebuilt.
                    objGraphics.FillEllipse(DrawBrush, pStart.X, pStart.Y, _height, _height);
                }

                if (_AnalyzeSelection == true)
                {
                    // element oczekuje na zaznaczenie i analizę
                    _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                    _ElemPath.StartFigure();

                    int shp;
                    // Example: a marker of height 8 with _ShadowHeight 0 gets an 8-pixel hit
                    // circle. With _ShadowHeight 20 it gets a 20-pixel circle around the same
                    // centre, so the clickable area can be larger or smaller than the marker.
                    if (_ShadowHeight <= 0)
                    {
                        shp = _height;
                    }
                    else 
                    {
                        shp = _ShadowHeight;
                    }
                    pStart_test.X = (pStart_test.X - shp / 2);
                    pStart_test.Y = (pStart_test.Y - shp / 2);
                    if ((_TransformType == true) && (_TransVectorList.Count == 1))
                    {
                        // korektura wektorami uzupełniającymi
                        pStart_test.X += _TransVectorList[0].X;
                        pStart_test.Y -= _TransVectorList[0].Y;
                    }
                    _ElemPath.AddEllipse(pStart_test.X, pStart_test.Y, shp, shp);
                    _ElemPath.CloseFigure();        // zamknij ścieżkę
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses a fill test only, because the hit path is a closed circle.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_ElemPath.IsVisible(new System.Drawing.Point(in_Point.X, in_Point.Y)) == true)
                {
                    // trafiona ścianka figury
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Marker with one pixel offset. The constructor leaves exactly one vector in the list, which
    /// is the count DrawPoint.DrawMe checks for.
    /// </summary>
    public class DrawTransPoint : DrawPoint
    {
        // element rysunku - punkt lokalny wg paradyjmatów rysowania elementów REX - uzupełnony wektorami uzupełniającymi  gdy Transform=false i TransformType=true

        public XYint VectorStart
        {
            get { return _TransVectorList[0]; }         // wektor uzupełniający element na ekranie, stosowanego dla startu; efekt razem z właściwymi wspórzędnymi końcowymi elementu, gdy Transform=false
            set { _TransVectorList[0] = value; }
        }

        /// <summary>
        /// Clears the empty list created by the base, stores the single offset at index 0, and
        /// enables it through _TransformType.
        /// </summary>
        public DrawTransPoint(Brush in_Brush, XYdbl in_Start, int in_Height, XYint in_VekStart, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, Boolean in_virtual, int in_shadow)
            : base(in_Brush, in_Start, in_Height, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, in_virtual, in_shadow)
        {
            _TransVectorList.Clear();
            _TransVectorList.Add(in_VekStart);
            _TransformType = true;
        }
    }

    /// <summary>
    /// Point marker drawn as a circle, square, triangle or one of two crosses, all centred on the
    /// converted point. Its hit zone is always a circle at least as large as the marker.
    /// </summary>
    public class DrawExtraPoint : DrawElement
    {
        // element rysunku - punkt zapisany parametrycznie

        private XYdbl _PointStart;          // punkt startu - górny rogi

        public DrawExtraPointShape Shape
        {
            get { return _Shape; }
            set { _Shape = value; }
        }

        private DrawExtraPointShape _Shape;

        public XYdbl PointStart
        {
            get { return _PointStart; }
            set { _PointStart = value; }
        }

        public int height
        {
            get { return _height; }
            set { _height = value; }
        }

        private int _height;                // wymiar boku punku

        /// <summary>
        /// Reports the same element type as DrawPoint. Shape is what tells the two marker kinds
        /// apart when drawing.
        /// </summary>
        public DrawExtraPoint(DrawExtraPointShape in_Shape, Pen in_Pen, Brush in_Brush, XYdbl in_Start, int in_Height, DrawSettings in_Settings, DrawLayer in_Layer, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, int in_shadow, Boolean in_Virtual)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.point, in_Virtual, in_shadow)
        {
            this.PointStart = in_Start;
            this.height = in_Height;
            _Shape = in_Shape;
        }

        public override void DrawMe(Graphics objGraphics)
        {
            XYint pStart;

            if (_Transform)
            {
                // prostokąt w [m]
                pStart = _Settings.GetScreenCoord(this.PointStart);
                if (!_Settings.CheckInRange(this.PointStart))
                {
                    return;     // obszar niewidzialny
                }
            }
            else
            {
                // prostokąt w [ekr]
                pStart = new XYint((int)this.PointStart.X, (_Settings.ControlHeight - (int)this.PointStart.Y));
            }
            // Copy of the marker centre. After the switch it becomes the centre of the hit circle,
            // whichever shape was drawn.
            XYint pStart_test = new XYint(pStart.X, pStart.Y);

            switch (_Shape)
            {
                // Height is the full diameter here: a height of 10 gives a 10-pixel circle whose
                // corner sits 5 pixels up and left of the centre.
                case DrawExtraPointShape.circle:
                    // Okrąg
                    pStart.X = (pStart.X - this.height / 2);
                    pStart.Y = (pStart.Y - this.height / 2);
                    try
                    {
                        if (_Virtual == false)
                        {
                            if (DrawBrush != null)
                            {
                                objGraphics.FillEllipse(DrawBrush, pStart.X, pStart.Y, this.height, this.height);
                            }
                            if (_DrawPen != null)
                            {
                                objGraphics.DrawEllipse(_DrawPen, pStart.X, pStart.Y, this.height, this.height);
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
                case DrawExtraPointShape.rectangle:
                    // Kwadrat
                    pStart_test = new XYint(pStart.X, pStart.Y);
                    pStart.X = (pStart.X - this.height / 2);
                    pStart.Y = (pStart.Y - this.height / 2);

                    try
                    {
                        if (_Virtual == false)
                        {
                            if (DrawBrush != null)
                            {
                                objGraphics.FillRectangle(DrawBrush, pStart.X, pStart.Y, this.height, this.height);
                            }
                            if (_DrawPen != null)
                            {
                                objGraphics.DrawRectangle(_DrawPen, pStart.X, pStart.Y, this.height, this.height);
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
                // Draws an equilateral triangle with its apex up, built in a temporary path. That
                // path is not kept, so hit testing still uses the circle built below.
                case DrawExtraPointShape.triangle:
                    // Trójkąt równoboczny
                    GraphicsPath pMyGraphPath = new GraphicsPath();
                    int nh = 0;

                    // obliczenia pod trójkąt wpisany
                    nh = System.Convert.ToInt32(height * System.Math.Sqrt(3) / 2);             // wysokość trójkąta równobocznego
                    // Example with height 10: nh = Convert.ToInt32(8.66) = 9, and ny = 18 / 3 = 6
                    // using integer division. The apex then sits 6 pixels above the centre and the
                    // base 3 pixels below it.
                    int ny = System.Convert.ToInt32(2 * nh / 3);                                            // odległość punktu X do końca boku - wpisanie boku trójkąta w cirkel

                    // trójkąt sam będzie narysowany poprzez wpisanie boku w cirkel
                    Point cP1 = new Point(pStart.X - System.Convert.ToInt32(nh / 2), pStart.Y + System.Convert.ToInt32(nh - ny));
                    // Both base corners use the triangle height halved (9 / 2 = 4), not the side
                    // length. The base is therefore narrower than an exact equilateral side of the
                    // same height would be.
                    Point cP2 = new Point(pStart.X + System.Convert.ToInt32(nh / 2), pStart.Y + System.Convert.ToInt32(nh - ny));
                    Point cP3 = new Point(pStart.X, pStart.Y - ny);
                    Point[] cPunktTrojkata = new Point[] { cP1, cP2, cP3 };

                    pMyGraphPath.AddPolygon(cPunktTrojkata);
                    try
                    {
                        if (_Virtual == false)
                        {
                            if (DrawBrush != null)
                            {
                                objGraphics.FillPath(DrawBrush, pMyGraphPath);
                            }
                            if (_DrawPen != null)
                            {
                                objGraphics.DrawPath(_DrawPen, pMyGraphPath);
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
                // Vertical and horizontal strokes, each height pixels long through the centre. The
                // brush is never used, so a cross without a pen draws nothing.
                case DrawExtraPointShape.regular_cross:
                    // Krzyż regularny
                    Point mP1 = new Point(pStart.X, pStart.Y + System.Convert.ToInt32(height / 2));
                    Point mP2 = new Point(pStart.X, pStart.Y - System.Convert.ToInt32(height / 2));
                    Point mP3 = new Point(pStart.X + System.Convert.ToInt32(height / 2), pStart.Y);
                    Point mP4 = new Point(pStart.X - System.Convert.ToInt32(height / 2), pStart.Y);

                    try
                    {
                        if (_Virtual == false)
                        {
                            if (_DrawPen != null)
                            {
                                objGraphics.DrawLine(_DrawPen, mP1, mP2);
                                objGraphics.DrawLine(_DrawPen, mP3, mP4);
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
                // Diagonal strokes: nP2 (+,-) to nP3 (-,+), and nP1 (+,+) to nP4 (-,-), so each
                // arm reaches height / 2 pixels along both axes from the centre.
                case DrawExtraPointShape.turned_cross:
                    // Krzyż obrócony o 45 stopni
                    Point nP1 = new Point(pStart.X + System.Convert.ToInt32(height / 2), pStart.Y + System.Convert.ToInt32(height / 2));
                    Point nP2 = new Point(pStart.X + System.Convert.ToInt32(height / 2), pStart.Y - System.Convert.ToInt32(height / 2));
                    Point nP3 = new Point(pStart.X - System.Convert.ToInt32(height / 2), pStart.Y + System.Convert.ToInt32(height / 2));
                    Point nP4 = new Point(pStart.X - System.Convert.ToInt32(height / 2), pStart.Y - System.Convert.ToInt32(height / 2));

                    try
                    {
                        if (_Virtual == false)
                        {
                            if (_DrawPen != null)
                            {
                                objGraphics.DrawLine(_DrawPen, nP2, nP3);
                                objGraphics.DrawLine(_DrawPen, nP1, nP4);
                            }
                        }
                    }
                    catch
                    {
                    }
                    break;
            }

            // Unlike the drawing calls, this rebuild is not inside a try block, and no translation
            // vectors are applied to it.
            if (_AnalyzeSelection == true)
            {
                // element oczekuje na zaznaczenie i analizę
                _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                _ElemPath.StartFigure();

                int shp;
                // Takes the larger of the shadow height and the marker size. Example: height 12
                // with shadow 8 gives a 12-pixel circle; shadow 20 gives a 20-pixel circle.
                if (_ShadowHeight < height)
                {
                    shp = height;
                }
                else
                {
                    shp = _ShadowHeight;
                }
                pStart_test.X = (pStart_test.X - shp / 2);
                pStart_test.Y = (pStart_test.Y - shp / 2);
                _ElemPath.AddEllipse(pStart_test.X, pStart_test.Y, shp, shp);
                _ElemPath.CloseFigure();        // zamknij ścieżkę
            }
        }

        /// <summary>
        /// Fill test against the circular hit zone built in DrawMe.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (_ElemPath.IsVisible(new System.Drawing.Point(in_Point.X, in_Point.Y)) == true)
                {
                    // trafiona ścianka figury
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Closed polygon or open polyline through a list of vertices. An open shape is painted from
    /// _ElemPath, so the path is rebuilt whenever the shape is open, even with selection off.
    /// </summary>
    public class DrawPolygon : DrawElement
    {
        // element rysunku - wielokąt

        public List<XYdbl> _PointTab;       // tabela punktów - wierzchołków wielokąta
        /// <summary>
        /// Chooses AddPolygon and DrawPolygon when true, and AddLines with DrawPath when false.
        /// </summary>
        public Boolean _Closed;             // czy wielokąt jest zamknięty

        public List<XYdbl> PointTab
        {
            get { return _PointTab; }
            set { _PointTab = value; }
        }
        public Boolean Closed
        {
            get { return _Closed; }
            set { _Closed = value; }
        }

        /// <summary>
        /// Keeps the caller's list by reference, so later changes to that list alter the drawn
        /// shape on the next DrawMe.
        /// </summary>
        public DrawPolygon(Pen in_Pen, Brush in_Brush, List<XYdbl> in_PointTab, DrawSettings in_Settings, DrawLayer in_Layer, Boolean in_Close, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, Boolean in_virtual, int in_shadow)
            : base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, in_AnalyzeSelect, DrawElementType.polygon, in_virtual, in_shadow)
        {
            this._PointTab = in_PointTab;
            this._Closed = in_Close;
        }

        public override void DrawMe(Graphics objGraphics)
        {
            Point[] pp = new Point[_PointTab.Count];
            // With fewer than three vertices nothing is drawn and _ElemPath is not rebuilt, so a
            // two-point polyline is never shown and keeps any earlier hit path.
            if (_PointTab.Count < 3)
            {
                return;
            }
            // Each vertex is converted on its own. Example in screen mode with ControlHeight 300:
            // vertex (20, 40) becomes pixel (20, 260).
            for (int i = 0; i < _PointTab.Count; i++)
            {
                XYint pStart;
                if (_Transform)
                {
                    // punkt w [m]
                    pStart = _Settings.GetScreenCoord(_PointTab[i]);
                }
                else
                {
                    // prostokąt w [ekr]
                    pStart = new XYint((int)_PointTab[i].X, _Settings.ControlHeight-(int)_PointTab[i].Y);
                }
                pp[i] = new Point(pStart.X, pStart.Y);
            }
            // Offsets apply only when there is exactly one vector per vertex. A count mismatch
            // skips all of them rather than applying part.
            if (_TransformType)
            {
                if (_PointTab.Count == _TransVectorList.Count)    
                {
                    // try correct points
                    for (int i = 0; i < _PointTab.Count; i++)
                    {
                        pp[i].X += _TransVectorList[i].X;
                        pp[i].Y -= _TransVectorList[i].Y;
                    }
                }
            }
            // The path is needed both for hit testing and for painting an open polyline, which is
            // why either condition triggers the rebuild.
            if ((_AnalyzeSelection == true) || (_Closed == false))
            {
                // element oczekuje na zaznaczenie i analizę
                _ElemPath.Reset();      // skasuj poprzednią ścieżkę
                _ElemPath.StartFigure();
                if (_Closed)
                {
                    _ElemPath.AddPolygon(pp);       // formuj ścieżkę z punktów pExpr jako zamknięty kontur
                }
                else
                {
                    _ElemPath.AddLines(pp);         // formuj ścieżkę z punktów pExpr jako linię łamaną, nie analizujemy
                }
                if (_Closed)
                {
                    _ElemPath.CloseFigure();        // zamknij ścieżkę - inicjalne przygotowanie do sprawdzania elementu
                }
            }
            try
            {
                if (_Virtual == false)
                {
                    // FillPolygon closes the shape implicitly, so a brush fills an open polyline
                    // as if it were closed.
                    if (DrawBrush != null)
                    {
                        objGraphics.FillPolygon(DrawBrush, pp);
                    }
                    if (_DrawPen != null)
                    {
                        if (_Closed)
                        {
                            objGraphics.DrawPolygon(_DrawPen, pp);
                        }
                        else
                        {
                            // Relies on the path built above. This branch only runs when _Closed
                            // is false, which always triggers that rebuild.
                            objGraphics.DrawPath(_DrawPen, _ElemPath);  // rysowanie linii łączących punkty
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same rules as the rectangle: a brush enables interior hits and a pen enables hits within
        /// the selection band of the edges.
        /// </summary>
        public override Boolean InMyRange(XYint in_Point)
        {
            if (_AnalyzeSelection == true)
            {
                if (DrawBrush != null)
                {
                    if (_ElemPath.IsVisible(new System.Drawing.Point(in_Point.X, in_Point.Y)) == true)
                    {
                        return true;
                    }
                }
                if (_DrawPen != null)
                {
                    if (_ElemPath.IsOutlineVisible(new System.Drawing.Point(in_Point.X, in_Point.Y), GetSelectionPen()) == true)
                    {
                        // trafiona ścianka figury
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Polygon with one pixel offset per vertex. The offsets take effect only while their count
    /// equals the vertex count.
    /// </summary>
    public class DrawTransPolygon : DrawPolygon
    {
        // element rysunku - wielokąt z dodatkowymi wektorami uzupełniającymi do każdego punktu wielokąta

        // wektory uzupełniające przeliczenie elementu na ekran tylko, gdy Transform=false (mają zastosowanie w klasach pochodnych)
        // tylko gdy Transform=false - stosować uzupełniające wektory do elementu - ustawione na true

        public List<XYint> VectorTab
        {
            // Returns the live list itself. Adding or removing items changes whether DrawMe
            // applies the offsets at all.
            get { return _TransVectorList; }     // wektory uzupełniające każdy punkt wielokąta na ekranie, stosowanego dla; efekt razem z właściwymi wspórzędnymi końcowymi elementu, gdy Transform=false
            set { _TransVectorList = value; }
        }

        public DrawTransPolygon(Pen in_Pen, Brush in_Brush, List<XYdbl> in_PointTab, List<XYint> in_TransVecTab, DrawSettings in_Settings, DrawLayer in_Layer, Boolean in_Close, int in_Id, Boolean in_Transform, Boolean in_AnalyzeSelect, Boolean in_virtual, int in_shadow)
            : base(in_Pen, in_Brush, in_PointTab, in_Settings, in_Layer, in_Close, in_Id, in_Transform, in_AnalyzeSelect, in_virtual, in_shadow)
        {
            // Replaces the base's empty list with the caller's list by reference, without copying
            // it. A null argument leaves _TransVectorList null, and DrawMe then fails reading its
            // Count before any drawing.
            this._TransVectorList = in_TransVecTab;
            this._TransformType = true;
        }
    }
}
