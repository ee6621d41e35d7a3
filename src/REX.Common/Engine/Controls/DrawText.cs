/*
 * Defines text and dimension annotations that each paint themselves onto a Graphics in DrawMe.
 * Every DrawMe turns model points into screen pixels in one of two ways: through the shared
 * settings when _Transform is set, or by taking X as is and flipping Y against the control height.
 * Descriptions draw an optional leader line and box around centred text, plain texts draw a string
 * at a point, and dimensions rotate the Graphics to line up with the measured segment and draw in
 * that local frame. Drawing errors are caught and dropped, so the element is simply left undrawn.
 */
using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
	/// <summary>
	/// A label placed at the end of a leader that runs from PointStart by LineVector, with an
	/// optional box behind the text.
	/// </summary>
	public class DrawStaticDescription : DrawElement
	{		
		public XYdbl _PointStart;
		/// <summary>
		/// A pixel offset: DrawMe adds it to the screen point after conversion, subtracting Y
		/// because screen Y grows downward.
		/// </summary>
		public XYdbl _LineVector;
		public double _RectWidth;
		public double _RectHeight;
		public string _Text;
		/// <summary>
		/// Passed to Font as its size; times 1.5 it also gives the box height.
		/// </summary>
		public int _Txtheight;
		public Brush _DrawTxtBrush;
		public FontStyle _DrawFontStyle;
		public string _FontName;
		public bool _DrawLine;
		public bool _DrawRect;

		public XYdbl PointStart { get { return _PointStart; } set { _PointStart = value; } }
		public XYdbl LineVector { get { return _LineVector; } set { _LineVector = value; } }
		public double RectWidth { get { return _RectWidth; } set { _RectWidth = value; } }
		public double RectHeight { get { return _RectHeight; } set { _RectHeight = value; } }
		public string Text { get { return _Text; } set { _Text = value; } }
		public int Txtheight { get { return _Txtheight; } set { _Txtheight = value; } }
		public Brush DrawTxtBrush { get { return _DrawTxtBrush; } set { _DrawTxtBrush = value; } }
		public FontStyle DrawFontStyle { get { return _DrawFontStyle; } set { _DrawFontStyle = value; } }
		public string FontName { get {return _FontName; } set { _FontName = value; } }
		public bool DrawLine { get { return _DrawLine; } set { _DrawLine = value; } }
		public bool DrawRect { get { return _DrawRect; } set { _DrawRect = value; } }

		public DrawStaticDescription(bool in_DrawLine ,
									 bool in_DrawRect,
									Brush in_TxtBrush,
									FontStyle in_TxtStyle,
									string in_FontName,
									int in_TxtHeight,
									Pen in_Pen,
									Brush in_Brush, 
									XYdbl in_Start, 
									XYdbl in_Vector, 
									string in_Text, 
									DrawSettings in_Settings, 
									DrawLayer in_Layer,
									int in_Id, 
									bool in_Transform)
					: base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.desc, false, 0)
		{			
			_PointStart = in_Start;
			_DrawBrush = in_Brush;
			_LineVector = in_Vector;
			_Text = in_Text;
			_DrawTxtBrush = in_TxtBrush;
			_DrawFontStyle = in_TxtStyle;
			_FontName = in_FontName;
			_Txtheight = in_TxtHeight;
			_DrawLine = in_DrawLine;
			_DrawRect = in_DrawRect;
		}

		public override void DrawMe(Graphics objGraphics)
		{			
			XYint pt1, pt2 = new XYint();
			XYint rect = new XYint();
			try
			{
                // Text that is empty or only whitespace draws nothing, not even the leader or box.
                if (_Text.Trim() != "")
                {
                    if (_Transform) //to model from screen
                    {
                        pt1 = _Settings.GetScreenCoord(_PointStart);
                    }
                    else
                    {
                        // Without transform the point is already in pixels measured from the
                        // bottom, e.g. ControlHeight 400 and Y 50 give screen Y 350.
                        pt1 = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
                    }

                    // Only applies when the offset flag is set and exactly one offset vector
                    // exists; a vector of (10, 20) moves the point 10 right and 20 up on screen.
                    if ((_TransformType) && (_TransVectorList.Count == 1))
                    {
                        pt1.X = pt1.X + _TransVectorList[0].X;
                        pt1.Y = pt1.Y - _TransVectorList[0].Y;
                    }


                    // End of the leader, e.g. a start at (100, 300) with vector (30, 40) ends at
                    // (130, 260).
                    pt2.X = pt1.X + Convert.ToInt32(_LineVector.X);
                    pt2.Y = pt1.Y - Convert.ToInt32(_LineVector.Y);
                    Font txtFont = new Font(_FontName, _Txtheight, _DrawFontStyle);

                    // The box is as wide as the measured text and 1.5 times the font size high,
                    // e.g. size 10 gives 15.
                    int w = DrawTextParser.GetTextLength(_Text, _Settings.DrawControl, txtFont);
                    int h = Convert.ToInt32(_Txtheight * 1.5);


                    // The box's bottom-left corner sits on the leader end, so the text rests above
                    // the line's tip.
                    rect.X = pt2.X;
                    rect.Y = pt2.Y - h;
                    Rectangle in_rect = new Rectangle(rect.X, rect.Y, w, h);


                    if (_DrawLine)
                    {
                        // A zero vector has no length to draw, so the leader is skipped.
                        if ((_LineVector.X != 0) || (_LineVector.Y != 0))
                            objGraphics.DrawLine(_DrawPen, pt1.X, pt1.Y, pt2.X, pt2.Y);
                    }

                    if (_DrawRect)
                    {
                        // Fill comes before the outline so the border is painted on top of it.
                        if (_DrawBrush != null)
                            objGraphics.FillRectangle(_DrawBrush, in_rect);
                        if (_DrawPen != null)
                            objGraphics.DrawRectangle(_DrawPen, in_rect);
                    }

                    StringFormat drawFormat = new StringFormat();
                    // Centres the text horizontally inside the box measured above.
                    drawFormat.Alignment = StringAlignment.Center;
                    objGraphics.DrawString(_Text, txtFont, _DrawTxtBrush, in_rect, drawFormat);
                }
			}
			catch
			{				
			}	
		}
	}


	/// <summary>
	/// Same description, but drawn with a fixed screen-space offset supplied at construction.
	/// </summary>
	public class DrawTransStaticDescription : DrawStaticDescription
	{						
		public DrawTransStaticDescription(bool in_DrawLine ,
										  bool in_DrawRect,
										  Brush in_TxtBrush,
										  FontStyle in_TxtStyle,
										  string in_FontName,
										  int in_TxtHeight,
										  Pen in_Pen,
										  Brush in_Brush,										  
										  XYdbl in_Start,
										  XYdbl in_Vector,
										  XYint in_TransVector, 
										  string in_Text, 
										  DrawSettings in_Settings, 
										  DrawLayer in_Layer,
										  int in_Id, 
										  bool in_Transform)
					: base (in_DrawLine, in_DrawRect, in_TxtBrush, in_TxtStyle, in_FontName, in_TxtHeight, in_Pen, 
							in_Brush, in_Start, in_Vector, in_Text, in_Settings, in_Layer, in_Id, in_Transform)
		{						
			_TransformType = true;
			// Clearing first leaves exactly one entry, and DrawMe applies the offset only when the
			// list holds exactly one.
			_TransVectorList.Clear();
			_TransVectorList.Add(in_TransVector);
		}
	}

	
	/// <summary>
	/// Text whose size is a fixed integer font size, so it keeps the same size at every zoom; it
	/// has no pen.
	/// </summary>
	public class DrawStaticText : DrawElement
	{				
		public XYdbl _PointStart;
		public int _height;
		public FontStyle _DrawFontStyle;
		public string _FontName;
		public string _Text;

		public XYdbl PointStart { get { return _PointStart; } set { _PointStart = value; } }
		public int height { get { return _height; } set { _height = value; } }
		public string Text { get { return _Text; } set { _Text = value; } }		
		public FontStyle DrawFontStyle { get { return _DrawFontStyle; } set { _DrawFontStyle = value; } }
		public string FontName { get { return _FontName; } set { _FontName = value; } }
		
		public DrawStaticText(				
									Brush in_Brush,
									FontStyle in_Style,
									string in_FontName,									
									XYdbl in_Start, 
									int in_Height,
									string in_Text, 
									DrawSettings in_Settings, 
									DrawLayer in_Layer,
									int in_Id, 
									bool in_Transform)
					: base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.sText, false, 0)
		{									
			_PointStart = in_Start;			
			_height = in_Height;
			_DrawFontStyle = in_Style;
			_FontName = in_FontName;
			_Text = in_Text;			
		}

		public override void DrawMe(Graphics objGraphics)
		{																							
			XYint pt;
						
			if (_Transform) //to model from screen
			{
				// Only the position is converted; the font size is used as given.
				pt = _Settings.GetScreenCoord(_PointStart);				
			}
			else
			{
				pt = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
			}
														
			Font txtFont = new Font(_FontName, _height, _DrawFontStyle);
			float TxtX = pt.X;
			float TxtY = pt.Y;
			try
			{				
				// The point is the top-left corner of the text layout, not its baseline.
				objGraphics.DrawString(_Text, txtFont , DrawBrush, TxtX, TxtY); 
			}
			catch
			{							
			}
		}
	}


	/// <summary>
	/// Text whose height is in model units, so with _Transform set it grows and shrinks with the
	/// view scale.
	/// </summary>
	public class DrawText : DrawElement
	{	
		private XYdbl _PointStart;
		private double _height;
		private FontStyle _DrawFontStyle;
		private string _FontName;
		private string _Text;

		public XYdbl PointStart { get { return _PointStart; } set { _PointStart = value; } }
		public double height { get { return _height; } set { _height = value; } }
		public string Text { get { return _Text; } set { _Text = value; } }		
		public FontStyle DrawFontStyle { get { return _DrawFontStyle; } set { _DrawFontStyle = value; } }
		public string FontName { get { return _FontName; } set { _FontName = value; } }
		
		public DrawText(				
								Brush in_Brush,
								FontStyle in_Style,
								string in_FontName,									
								XYdbl in_Start, 
								double in_Height,
								string in_Text, 
								DrawSettings in_Settings, 
								DrawLayer in_Layer,
								int in_Id, 
								bool in_Transform)
					: base(null, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.Text, false, 0)
		{									
			_PointStart = in_Start;			
			_height = in_Height;
			_DrawFontStyle = in_Style;
			_FontName = in_FontName;
			_Text = in_Text;			
		}

		public override void DrawMe(Graphics objGraphics)
		{																							
			XYint pt;
			int height;
			
			if (_Transform) //to model from screen
			{
				pt = _Settings.GetScreenCoord(_PointStart);
				// Converts the model height into pixels with the same scale used for the position.
				height = _Settings.GetLength(_height);
			}
			else
			{
				pt = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
				height = (int)_height;
			}

            // Stops when the height comes out at zero or below, for example when zooming far out
            // rounds it down, since a font needs a positive size.
            if (height <= 0)
                return;

			Font txtFont = new Font(_FontName, height, _DrawFontStyle);
			float TxtX = pt.X;
			float TxtY = pt.Y;
			try
			{				
				objGraphics.DrawString(_Text, txtFont , DrawBrush, TxtX, TxtY); 
			}
			catch
			{							
			}
		}
	}


	/// <summary>
	/// Shared data for dimension annotations: the two measured points, the side to draw on, a tick
	/// size and the text style; subclasses supply DrawMe.
	/// </summary>
	public class DrawDimension : DrawElement
	{		
		protected XYdbl _PointStart;
		protected XYdbl _PointEnd;		
		protected bool _Up;
		/// <summary>
		/// Size in pixels of the end ticks or arrowhead strokes, used in the rotated local frame.
		/// </summary>
		protected int _Mark;
		protected string _Text;
		protected int _Txtheight;
		protected Brush _DrawTxtBrush;
		protected FontStyle _DrawFontStyle;
		protected string _FontName;

		public XYdbl PointStart { get { return _PointStart; } set { _PointStart = value; } }
		public XYdbl PointEnd { get { return _PointEnd; } set { _PointEnd = value; } }		
		public string Text { get { return _Text; } set { _Text = value; } }
		public int Txtheight { get { return _Txtheight; } set { _Txtheight = value; } }
		public Brush DrawTxtBrush { get { return _DrawTxtBrush; } set { _DrawTxtBrush = value; } }
		public FontStyle DrawFontStyle { get { return _DrawFontStyle; } set { _DrawFontStyle = value; } }
		public string FontName { get {return _FontName; } set { _FontName = value; } }

		public DrawDimension(Brush in_TxtBrush,
									FontStyle in_TxtStyle,
									string in_FontName,
									int in_TxtHeight,
									Pen in_Pen,
									Brush in_Brush, 
									XYdbl in_Start, 
									XYdbl in_End,
									bool in_up, 
									int in_Mark,
									string in_Text, 
									DrawSettings in_Settings, 
									DrawLayer in_Layer,
									int in_Id, 
									bool in_Transform)
					: base(in_Pen, in_Brush, in_Settings, in_Layer, in_Id, in_Transform, false, DrawElementType.desc, false, 0)
		{			
			_PointStart = in_Start;
			_PointEnd = in_End;
			_Up = in_up;
			_Mark = in_Mark;
			_DrawBrush = in_Brush;
			_Text = in_Text;
			_DrawTxtBrush = in_TxtBrush;
			_DrawFontStyle = in_TxtStyle;
			_FontName = in_FontName;
			_Txtheight = in_TxtHeight;
		}
	}



	/// <summary>
	/// A linear dimension: extension lines, a dimension line offset from the measured segment, end
	/// ticks and the value centred above the line.
	/// </summary>
	public class DrawDimensionLine : DrawDimension
	{
		/// <summary>
		/// Distance from the segment to the dimension line; _ExtensionOffset is where the extension
		/// lines start, both in pixels along local Y.
		/// </summary>
		int _Offset;
		int _ExtensionOffset;
		bool _Extend2Right;
		bool _drawMark;
		bool _drawLine;

		public DrawDimensionLine(Brush in_TxtBrush,
									FontStyle in_TxtStyle,
									string in_FontName,
									int in_TxtHeight,
									Pen in_Pen,									
									XYdbl in_Start, 
									XYdbl in_End,
									bool in_up, 
									int in_Offset,
									int in_ExtOffset,
									int in_Mark,
									string in_Text, 
									bool in_Extend2Right,
									bool in_drawMark,
									bool in_drawLine,
									DrawSettings in_Settings, 
									DrawLayer in_Layer,
									int in_Id, 
									bool in_Transform)
					: base(in_TxtBrush, in_TxtStyle, in_FontName, in_TxtHeight, in_Pen, null, in_Start, in_End, in_up, in_Mark,
						in_Text, in_Settings, in_Layer, in_Id, in_Transform)
		{			
			_Offset = in_Offset;
			_ExtensionOffset = in_ExtOffset;
			_Extend2Right = in_Extend2Right;
			_drawMark = in_drawMark;
			_drawLine = in_drawLine;
		}

		public override void DrawMe(Graphics objGraphics)
		{
			XYdbl vector = PointEnd.SubstractVector(PointStart);
			double dblLength = vector.GetLength();
			vector = vector.GetUnitVector();
			// Negated because screen Y points down; a unit vector (1, 1) gives atan2 of 45 degrees
			// and a rotation of -45, which on screen turns the axis up and to the right.
			double angle = -(Math.Atan2(vector.Y, vector.X) * 180 / Math.PI);
			XYint pt, pt2 = new XYint();
			try
			{
				
				// _Up puts the dimension on negative local Y, the side above a segment that runs
				// left to right.
				int direction = _Up ? -1 : 1;
				if (_Transform)
				{
					pt = _Settings.GetScreenCoord(_PointStart);
					pt2 = _Settings.GetScreenCoord(_PointEnd);
					// Converts the model length to pixels so that local X coordinates match screen
					// pixels; without transform the length is used as is.
					dblLength = _Settings.GetLength(dblLength);
				}
				else
				{
					pt = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
					pt2 = new XYint((int)_PointEnd.X, _Settings.ControlHeight - (int)_PointEnd.Y);
				}
				// Both are prepended, so the local origin is the start point and local X runs
				// along the segment; all later coordinates are in this frame.
				objGraphics.TranslateTransform(pt.X, pt.Y, System.Drawing.Drawing2D.MatrixOrder.Prepend);				
				objGraphics.RotateTransform((float)angle, System.Drawing.Drawing2D.MatrixOrder.Prepend);

				XYint kota0, kota0e, kota1, kota1e, mark0, mark1, mark0e, mark1e;
				XYint p0i, p0, p1i, p1;
				
				// kota0 and kota1 are the ends of the dimension line; kota0e and kota1e are where
				// the extension lines begin, e.g. offset 20 with _Up gives local Y -20.
				kota0 = new XYint(0, direction * _Offset);
				kota1 = new XYint((int)dblLength, kota0.Y);
				
				kota0e = new XYint(0, direction * _ExtensionOffset); 
				kota1e = new XYint((int)dblLength, kota0e.Y);				

				

				// Half the tick size: each end gets a straight tick across the line and a slash,
				// e.g. _Mark 10 gives a tick from (0, y+5) to (0, y-5) and a slash from (-5, y+5)
				// to (5, y-5).
				int mrk = _Mark / 2;
				mark0 = new XYint(kota0.X, kota0.Y + mrk);
				mark0e = new XYint(kota0.X, kota0.Y - mrk);
				mark1 = new XYint(kota1.X, kota0.Y + mrk);
				mark1e = new XYint(kota1.X, kota0.Y - mrk);

				p0i = new XYint(kota0.X - mrk, kota0.Y + mrk);
				p0 = new XYint(kota0.X + mrk, kota0.Y - mrk);
				p1i = new XYint(kota1.X - mrk, kota0.Y + mrk);
				p1 = new XYint(kota1.X + mrk, kota0.Y - mrk);


				
				Font txtFont = new Font(_FontName, _Txtheight, _DrawFontStyle);
				int DescW, DescH;
				// By default the text box spans the dimension line and is 1.5 times the font size
				// high.
				DescW = (int)dblLength;
				DescH = Convert.ToInt32(_Txtheight * 1.5);

				int w = DrawTextParser.GetTextLength(_Text, _Settings.DrawControl, txtFont);
				int X = 0;
				int TxtWidthAddition = 0;

				// Text wider than the line either starts past the end plus one tick size, with the
				// line extended by the text width, or is centred with the overhang split, e.g.
				// length 100 and text 140 give X -20 and width 140.
				if (w > DescW)
				{
					if (_Extend2Right)
					{
						X = DescW + _Mark;
						TxtWidthAddition = w;
					}
					else
					{
						X = -(w - DescW) / 2;
					}					
					DescW = w;
				}

				pt2.X = X;
				// The box's bottom edge sits on the dimension line, so the text is drawn just
				// above it.
				pt2.Y = kota0.Y - DescH;								
				Rectangle rect = new Rectangle(pt2.X, pt2.Y, DescW, DescH);



				if (_drawLine)
				{
					// Draws the start extension line, the dimension line, stretched when the text
					// was pushed right, and then the end extension line.
					objGraphics.DrawLine(_DrawPen, kota0e.X, kota0e.Y, kota0.X, kota0.Y);
					objGraphics.DrawLine(_DrawPen, kota0.X, kota0.Y, kota1.X + TxtWidthAddition, kota1.Y);
					objGraphics.DrawLine(_DrawPen, kota1.X, kota1.Y, kota1e.X, kota1e.Y);
				}

				if (_drawMark)
				{
					objGraphics.DrawLine(_DrawPen, mark0.X, mark0.Y, mark0e.X, mark0e.Y);
					objGraphics.DrawLine(_DrawPen, mark1.X, mark1.Y, mark1e.X, mark1e.Y);
					objGraphics.DrawLine(_DrawPen, p0i.X, p0i.Y, p0.X, p0.Y);
					objGraphics.DrawLine(_DrawPen, p1i.X, p1i.Y, p1.X, p1.Y);
				}

				StringFormat drawFormat = new StringFormat();
				drawFormat.Alignment = StringAlignment.Center;
				objGraphics.DrawString(_Text, txtFont, _DrawTxtBrush, rect, drawFormat);
		
				// Resets to the identity matrix, which clears any transform the Graphics held
				// before this call, not only the one set here.
				objGraphics.ResetTransform();
			}
			catch
			{				
			}
			
		}
	}


	/// <summary>
	/// A radius dimension: a line from the start point to the end point, an arrowhead at the end,
	/// and the text placed unrotated at one of the two points.
	/// </summary>
	public class DrawDimensionRadius : DrawDimension
	{				
		public DrawDimensionRadius(Brush in_TxtBrush,
										FontStyle in_TxtStyle,
										string in_FontName,
										int in_TxtHeight,
										Pen in_Pen,									
										XYdbl in_Start, 
										XYdbl in_End,
										bool in_up, 
										int in_Mark,
										string in_Text, 
										DrawSettings in_Settings, 
										DrawLayer in_Layer,
										int in_Id, 
										bool in_Transform)
				: base(in_TxtBrush, in_TxtStyle, in_FontName, in_TxtHeight, in_Pen, null, in_Start, in_End, in_up, in_Mark,
						in_Text, in_Settings, in_Layer, in_Id, in_Transform)
		{			
			
		}

		public override void DrawMe(Graphics objGraphics)
		{
			XYdbl vector = PointEnd.SubstractVector(PointStart);
			double dblLength = vector.GetLength();
			vector = vector.GetUnitVector();
			double angle = -(Math.Atan2(vector.Y, vector.X) * 180 / Math.PI);
			try
			{
				
				XYint pt, pt3;
				if (_Transform)
				{
					pt = _Settings.GetScreenCoord(_PointStart);
					pt3 = _Settings.GetScreenCoord(_PointEnd);
					dblLength = _Settings.GetLength(dblLength);
				}
				else
				{
					pt = new XYint((int)_PointStart.X, _Settings.ControlHeight - (int)_PointStart.Y);
					pt3 = new XYint((int)_PointEnd.X, _Settings.ControlHeight - (int)_PointEnd.Y);
				}
				objGraphics.TranslateTransform(pt.X, pt.Y, System.Drawing.Drawing2D.MatrixOrder.Prepend);				
				objGraphics.RotateTransform((float)angle, System.Drawing.Drawing2D.MatrixOrder.Prepend);

				XYint mark, mark2, markSuph, markSuph2;
				
							
				// Full tick size: the arrow strokes run back and sideways from the tip, e.g.
				// length 80 and mark 6 give (80, 0) to (74, 6) and (80, 0) to (74, -6).
				int mrk = _Mark;
				mark = new XYint((int)dblLength, 0);
				mark2 = new XYint((int)dblLength - mrk, mrk);

				markSuph = new XYint((int)dblLength, 0);
				markSuph2 = new XYint((int)dblLength - mrk, -mrk);

				
				Font txtFont = new Font(_FontName, _Txtheight, _DrawFontStyle);				

				objGraphics.DrawLine(_DrawPen, 0, 0, (int)dblLength ,0);
				objGraphics.DrawLine(_DrawPen, mark.X, mark.Y, mark2.X, mark2.Y);

				objGraphics.DrawLine(_DrawPen, markSuph.X, markSuph.Y, markSuph2.X, markSuph2.Y);
				
				// Resetting before the text keeps it horizontal; _Up places it at the end point,
				// otherwise at the start point.
				objGraphics.ResetTransform();
				if (_Up)
				{
					objGraphics.DrawString(_Text, txtFont, _DrawTxtBrush, pt3.X, pt3.Y);
				}
				else
				{
					objGraphics.DrawString(_Text, txtFont, _DrawTxtBrush, pt.X, pt.Y);
				}
				objGraphics.ResetTransform();
			}
			catch
			{				
			}
			
		}
	}
}
