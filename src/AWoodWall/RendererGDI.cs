/*
 * Draws the scene with GDI+ into an off-screen bitmap and copies it to the parent control in one
 * step. SetViewport must run first: it gets the control's Graphics and allocates a bitmap the size
 * of the viewport. Begin opens a Graphics on that bitmap and clears it. The Draw methods then map
 * their points with the base class's Transform (and, for lines and polygons, Division) and paint
 * onto the bitmap. End releases that Graphics and copies the bitmap to the control. Scratch points
 * and brushes are fields reused by every call, so their contents hold only for one draw call.
 */
namespace REX.AWoodWall {
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  internal class RendererGDI : Renderer {
    /// <summary>
    /// Regular and bold fonts are built once in the constructor from the base class's _FontName and
    /// _FontSize, measured in pixels.
    /// </summary>
    protected System.Drawing.Font _Font;
    protected System.Drawing.Font _FontBold;
    /// <summary>
    /// Graphics of the parent control, obtained in SetViewport; End copies the finished frame onto
    /// it.
    /// </summary>
    protected System.Drawing.Graphics _Viewer;
    /// <summary>
    /// Graphics on _BackBuffer, valid only between Begin and End; every Draw method paints through
    /// it.
    /// </summary>
    protected System.Drawing.Graphics _g;
    /// <summary>
    /// Off-screen frame, kept across SetViewport calls and replaced only when the viewport size
    /// changes.
    /// </summary>
    protected System.Drawing.Bitmap _BackBuffer;
    /// <summary>
    /// Working copies for DrawLine, so the caller's points are not changed by Transform and
    /// Division.
    /// </summary>
    private Point lp1 = new Point();
    private Point lp2 = new Point();
    /// <summary>
    /// Working points for DrawPoly; their projected coordinates are copied into the base class's
    /// _quad and _tri arrays.
    /// </summary>
    protected Point[] quad = new Point[] { new Point(), new Point(), new Point(), new Point() };
    protected Point[] tri = new Point[] { new Point(), new Point(), new Point() };
    /// <summary>
    /// One brush reused for all polygon fills; its Color is set before each fill instead of
    /// allocating a new brush.
    /// </summary>
    private System.Drawing.SolidBrush _brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
    private System.Drawing.SolidBrush _FontColorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0x00));
    /// <summary>
    /// The back buffer stays null here, so SetViewport must run before Begin.
    /// </summary>
    public RendererGDI() {
      _Font = new System.Drawing.Font(_FontName, _FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      _FontBold = new System.Drawing.Font(_FontName, _FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      _BackBuffer = null;
      _Type = ViewerType.GDI;
    }
    public RendererGDI(Control ctrl)
      : base(ctrl) {
      _Font = new System.Drawing.Font(_FontName, _FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      _FontBold = new System.Drawing.Font(_FontName, _FontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
      _BackBuffer = null;
      _Type = ViewerType.GDI;
    }
    public override void Begin() {
      // Needs the bitmap from SetViewport, since FromImage cannot work on a null image; clearing
      // with _ClearColor erases the previous frame.
      _g = System.Drawing.Graphics.FromImage(_BackBuffer);
      _g.Clear(_ClearColor);
      _g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
      _g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
      base.Begin();
    }
    public override void End() {
      base.End();
      // The bitmap Graphics is released first, and only then is the whole frame copied 1:1 to the
      // control, so the screen changes in a single copy.
      _g.Dispose();
      _Viewer.DrawImageUnscaled(_BackBuffer, 0, 0);
    }
    public override void SetViewport(int x, int y, int width, int height) {
      base.SetViewport(x, y, width, height);
      // The old bitmap Graphics is dropped because the bitmap may be replaced below.
      _g = null;
      _Viewer = _ParentCtrl.CreateGraphics();
      // Example: a viewport resized from 800x600 to 1024x768 disposes the old bitmap and allocates
      // a new one, while the same size keeps it.
      if ((_BackBuffer == null) || (_BackBuffer.Width != _Viewport.Width) || (_BackBuffer.Height != _Viewport.Height)) {
        if (_BackBuffer != null)
          _BackBuffer.Dispose();
        _BackBuffer = new Bitmap(_Viewport.Width, _Viewport.Height);
      }
    }
    public override void DrawLine(System.Drawing.Pen pen, Point p1, Point p2) {
      lp1.Set(p1);
      lp2.Set(p2);
      // Transform maps world coordinates and Division then finishes the projection; both change
      // the point they are given.
      Transform(lp1);
      Transform(lp2);
      Division(lp1);
      Division(lp2);
      // Any exception from the GDI+ call is caught, so that line is left out of the frame.
      try {
        _g.DrawLine(pen, (float)lp1.X, (float)lp1.Y, (float)lp2.X, (float)lp2.Y);
      } catch {
      }
    }
    public override void DrawVector(System.Drawing.Pen pen, Point p1, Point p2) {
      // p2 is an offset: the end point p1 + p2 is built in tmpP1. Only Transform is applied,
      // without Division, and p1 itself is transformed.
      tmpP1.Set(p1);
      tmpP1.Add(p2);
      Transform(p1);
      Transform(tmpP1);
      _g.DrawLine(pen, (float)p1.X, (float)p1.Y, (float)tmpP1.X, (float)tmpP1.Y);
    }
    protected override void DrawRectangle(System.Drawing.Pen pen, System.Drawing.Brush brush, float x, float y, float width, float height) {
      tmpP1.Set(x, y, 0);
      tmpP2.Set(x + width, y + height, 0);
      Transform(tmpP1);
      Transform(tmpP2);
      // Transform can flip an axis, so the corners are re-sorted into top-left and bottom-right.
      // Example: corners mapping to (10,50) and (30,40) give X=10, Y=40 and a 20 by 10 rectangle.
      double X = Math.Min(tmpP1.X, tmpP2.X);
      double Y = Math.Min(tmpP1.Y, tmpP2.Y);
      double X1 = Math.Max(tmpP1.X, tmpP2.X);
      double Y1 = Math.Max(tmpP1.Y, tmpP2.Y);
      tmpP1.Set(X, Y, 0);
      tmpP2.Set(X1, Y1, 0);
      // The fill comes first so the outline drawn next stays on top; a null brush draws the
      // outline only.
      if (brush != null)
        _g.FillRectangle(brush, (float)tmpP1.X, (float)(tmpP1.Y), (float)Math.Abs(tmpP2.X - tmpP1.X), (float)Math.Abs(tmpP2.Y - tmpP1.Y));
      _g.DrawRectangle(pen, (float)tmpP1.X, (float)(tmpP1.Y), (float)Math.Abs(tmpP2.X - tmpP1.X), (float)Math.Abs(tmpP2.Y - tmpP1.Y));
    }

    public override void DrawPoly(System.Drawing.Pen pen, System.Drawing.Color brush, Point[] poly) {
      // Only polygons of three or four points are drawn; any other length draws nothing.
      if (poly.Length == 3) {
        tri[0].Set(poly[0]);
        tri[1].Set(poly[1]);
        tri[2].Set(poly[2]);
        for (int i = 0; i < 3; i++) {
          Transform(tri[i]);
          Division(tri[i]);
          _tri[i].X = (float)tri[i].X;
          _tri[i].Y = (float)tri[i].Y;
        }
        // With _Culling off, every polygon is drawn; with it on, only polygons that IsPolyVisible
        // accepts for the projected points are drawn.
        if ((IsPolyVisible(_tri) || (!_Culling))) {
          _brush.Color = brush;
          _g.FillPolygon(_brush, _tri);
          // A null pen gives a filled polygon with no outline.
          if (pen != null) {
            _g.DrawPolygon(pen, _tri);
          }
        }
      } else if (poly.Length == 4) {
        quad[0].Set(poly[0]);
        quad[1].Set(poly[1]);
        quad[2].Set(poly[2]);
        quad[3].Set(poly[3]);
        for (int i = 0; i < 4; i++) {
          Transform(quad[i]);
          Division(quad[i]);
          _quad[i].X = (float)quad[i].X;
          _quad[i].Y = (float)quad[i].Y;
        }
        if ((IsPolyVisible(_quad) || (!_Culling))) {
          _brush.Color = brush;
          _g.FillPolygon(_brush, _quad);
          if (pen != null) {
            _g.DrawPolygon(pen, _quad);
          }
        }
      }
    }

    /// <summary>
    /// Same as the four-point case above, but cullFace replaces _Culling for this call. poly must
    /// hold at least four points, and only the first four are used.
    /// </summary>
    public override void DrawPoly(System.Drawing.Pen pen, System.Drawing.Color brush, Point[] poly, bool cullFace) {
      quad[0].Set(poly[0]);
      quad[1].Set(poly[1]);
      quad[2].Set(poly[2]);
      quad[3].Set(poly[3]);
      for (int i = 0; i < 4; i++) {
        Transform(quad[i]);
        Division(quad[i]);
        _quad[i].X = (float)quad[i].X;
        _quad[i].Y = (float)quad[i].Y;
      }
      if ((IsPolyVisible(_quad) || (!cullFace))) {
        _brush.Color = brush;
        _g.FillPolygon(_brush, _quad);
        if (pen != null) {
          _g.DrawPolygon(pen, _quad);
        }
      }
    }

    /// <summary>
    /// Text positions are pixel coordinates used as given, without Transform, in all DrawString
    /// overloads.
    /// </summary>
    public override void DrawString(string str, int x, int y) {
      // The shared brush takes the current _FontColor on every call, so a change of font color
      // applies to the next string.
      _FontColorBrush.Color = _FontColor;
      _g.DrawString(str, _Font, _FontColorBrush, x, y);
    }
    public override void DrawString(string str, int x, int y, Color color, bool bold) {
      _FontColorBrush.Color = color;
      _g.DrawString(str, bold ? _FontBold : _Font, _FontColorBrush, x, y);
    }

    public override void DrawString(string str, int x, int y, Brush brush) {
      _g.DrawString(str, _Font, brush, x, y);
    }

    public override void DrawString(string str, int x, int y, Brush brush, System.Drawing.Font font) {
      _g.DrawString(str, font, brush, x, y);
    }

    public override void Initialize() {
      // _ViewerVersion is set after base.Initialize, so this value replaces anything the base
      // sets.
      base.Initialize();
      _ViewerVersion = "GDI+";
    }
  }
}
