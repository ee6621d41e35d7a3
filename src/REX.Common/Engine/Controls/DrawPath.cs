using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.Common.Engine.Controls
{
	public class DrawPath : DrawElement
	{			
		public List<DrawElement> _elemLists; // LINES & ARCS

		public List<DrawElement> ElemList { get { return _elemLists; } }

		public DrawPath(Pen in_Pen,
							  Brush in_Brush, 
							  DrawSettings in_Settings, 
							  DrawLayer in_Layer, 
							  string in_Name,
							  int in_Id,
							  bool in_Transform,
							  bool in_AnalyzeSelect, 
							  bool in_virtual, 
							  int in_shadow)
										: base(in_Pen,
											   in_Brush, 
											   in_Settings, 
											   in_Layer, 
											   in_Id,
											   in_Transform, 
											   in_AnalyzeSelect, 
											   DrawElementType.polygon, 
											   in_virtual, 
											   in_shadow)
		{			
			_elemLists = new List<DrawElement>();
		}

		public void AddLine(XYdbl in_Pt1, XYdbl in_Pt2)
		{			
			// Segments share this path's pen, settings, layer and flags and all get id 0. Only the
			// path itself carries the selectable id.
			_elemLists.Add(new DrawLine(_DrawPen, in_Pt1, in_Pt2, _Settings, _Layer,
										0, _Transform, _AnalyzeSelection, _ShadowHeight, _Virtual));
		}

		public void AddArc(XYdbl in_Pt, double in_Width, double in_Height, double in_AngleStart, double in_AngleSweep)
		{
			 _elemLists.Add(new DrawArc(_DrawPen, in_Pt, in_Width, in_Height, in_AngleStart, in_AngleSweep, false,
										_Settings, _Layer, 0,  _AnalyzeSelection, _Transform, _Virtual, _ShadowHeight));
		}


		#region REVITDRAW

		/// <summary>
		/// draw the element to a Graphic
		/// </summary>
		/// <param name="objGraphics"></param>
		public override void DrawMe(Graphics objGraphics)
		{
			// The path is rebuilt from the child elements on every draw, and InMyRange hit-tests
			// this same path. Selection therefore matches the geometry of the last DrawMe call,
			// and always returns false before the first draw.
			_ElemPath.Reset();
			_ElemPath.StartFigure();						
			foreach (DrawElement elem in _elemLists)
			{
				XYint pt, pt2;
				DrawArc arc;
				int sweepAngle, width, height;
				DrawLine line;

				switch (elem.Type)
				{
					case DrawElementType.line :
						line = elem as DrawLine;
						// With _Transform the points are model coordinates mapped by the settings.
						// Otherwise they are pixels with Y measured upwards, so Y is flipped
						// against ControlHeight; e.g. ControlHeight 400 and Y 100 give screen Y
						// 300.
						if (_Transform) //to model from screen
						{
							pt = _Settings.GetScreenCoord(line.PointStart);
							pt2 = _Settings.GetScreenCoord(line.PointEnd);
						}
						else
						{
							pt = new XYint((int)line.PointStart.X, _Settings.ControlHeight - (int)line.PointStart.Y);
							pt2 = new XYint((int)line.PointEnd.X, _Settings.ControlHeight - (int)line.PointEnd.Y);
						}						
						_ElemPath.AddLine(pt.X, pt.Y, pt2.X, pt2.Y);
						break;
					case DrawElementType.arc:
						arc = elem as DrawArc;
						if (_Transform)
						{
							pt = _Settings.GetScreenCoord(arc.PointStart);
							// width and height are doubled and used as the full bounding box, then
							// the box is shifted by half its size so the stored point becomes its
							// centre, because GraphicsPath.AddArc takes the top-left corner.
							width = 2 * _Settings.GetLength(arc.width);							
							height = 2 * _Settings.GetLength(arc.height);
						}
						else
						{
							pt = new XYint((int)(arc.PointStart.X), _Settings.ControlHeight - (int)arc.PointStart.Y);						
							width = 2 * (int)(arc.width);
							height = 2 * (int)arc.height;
						}
						pt.X = pt.X - width / 2;
						pt.Y = pt.Y - height / 2;
						//Graphics.Arc Start sweep CW, Revit sweep CCW
						_ElemPath.AddArc(pt.X, //this is the beginning point of the bounding rectangle arc	
										 //we must start drawing the arc from the beginning of the bounding rectangle		
										 pt.Y,
										 width,
									     height,
									     (float)(-arc.AngleStart * 180 / Math.PI),
									     (float)(-arc.AngleSweep * 180 / Math.PI));
						break;
				}
				
				
			}
			// Closing the figure joins the last segment back to the first, so the fill and hit
			// area are a closed outline even if the segments do not meet.
			_ElemPath.CloseFigure();
			try
			{

				// Virtual paths are still built above so they can be hit-tested, but they are
				// never painted.
				if (!_Virtual)
				{

					// The fill is painted before the outline so the pen stays visible on top.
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

		/// <summary>
		/// determine if the element is in range, based on a certain click point, used in selection
		/// </summary>
		/// <param name="in_Point"></param>
		/// <returns></returns>
		public override bool InMyRange(XYint in_Point)
		{
			if (_AnalyzeSelection)
			{
				// Inside counts only when a fill brush exists; an outline-only path is hit solely
				// within the selection pen's width of its edge.
				if ((DrawBrush != null) && (_ElemPath.IsVisible(new Point(in_Point.X, in_Point.Y))))
				{
					//the point is inside
					return true;
				}
				else
				{
					if ((_DrawPen != null) && (_ElemPath.IsOutlineVisible(new Point(in_Point.X, in_Point.Y), GetSelectionPen())))
					{
						//the point might be on the edge
						return true;
					}
				}
			}
			return false;
        }

        #endregion
    }
}
