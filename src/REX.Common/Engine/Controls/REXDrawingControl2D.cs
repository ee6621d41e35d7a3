using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using Autodesk.Common.AResourcesControl;




namespace REX.Common.Engine.Controls
{
    public class REXDrawingControl2D : UserControl
    {
        public delegate void DrawMouseClick(XYdbl PointClick, System.Windows.Forms.MouseButtons MButton);
        public event DrawMouseClick EventMouseClick;
        public delegate void DrawMouseMove(XYdbl PointClick, System.Windows.Forms.MouseButtons MButton);
        public event DrawMouseMove EventMouseMove;
        public delegate void DrawMouseEnter();
        public event DrawMouseEnter EventMouseEnter;
        public delegate void DrawMouseLeave();
        public event DrawMouseLeave EventMouseLeave;
        public delegate void DrawKeyDown(KeyEventArgs e);
        public event DrawKeyDown EventKeyDown;

        #region Draw Global Data

        /// <summary>
        /// List of all added Elements
        /// </summary>
        List<DrawElement> _DrawElementList;

        /// <summary>
        /// List of Layers 
        /// </summary>
        List<DrawLayer> _DrawLayerList;

        /// <summary>
        /// Current Drawing Bitmap
        /// </summary>
        Bitmap _DrawBitmap;



        /// <summary>
        /// Current Drawing Settings
        /// </summary>
        private DrawSettings _Settings;
        /// <summary>
        /// Current Mouse Click Point
        /// </summary>
        private XYint _MouseClickPoint;
        /// <summary>
        /// Current Mouse Move Point
        /// </summary>
        private XYint _MouseMovePoint;

        private int _FreeElemId;

        private bool _DrawByLayer;
        public System.Drawing.Bitmap CurrentBitmap 
        { 
            get 
            {
                return _DrawBitmap;
            }
        }

        /// <summary>
        /// If this property is true Draw will be in order of layers. Else Draw in order of added Elements
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool DrawByLayer
        {
            get
            {
                return _DrawByLayer;
            }
            set
            {
                _DrawByLayer = value;
            }
        }
        private bool _AnalyzeSelection;
        /// <summary>
        /// If this property is true Selection list is actualized with mouse click/move. 
        /// If you have many Elements and don't need Selectionlist interaction better is to set this property to false.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool AnalyzeSelection
        {
            get
            {
                return _AnalyzeSelection;
            }
            set
            {
                _AnalyzeSelection = value;
            }
        }
        private List<DrawElement> _SelectionList;

        /// <summary>
        /// Name of BackGroundLayer, where you can add Elements
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string BackgroundLayerName
        {
            get
            {
                return _BackGroundLayer.Name;
            }
        }
        /// <summary>
        /// Name of ForeGroundLayer, where you can add Elements
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string ForeGroundLayerName
        {
            get
            {
                return _ForeGroundLayer.Name;
            }
        }
        /// <summary>
        /// Name of Grid Layer. You can't add any Elements to this Layer. Use Propery DrawGrid.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string GridLayerName
        {
            get
            {
                return _GridLayer.Name;
            }
        }
        /// <summary>
        /// Property returns Id of next Element
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int FreeElemId
        {
            get
            {
                return _FreeElemId;
            }
        }
        /// <summary>
        /// Property returns current Zoom value
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double CurrentZoom
        {
            get
            {
                // Returns 0 before settings exist, because properties can be read during
                // construction or by the designer.
                if (_Settings != null)
                {
                    return _Settings.Zoom;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Property returns current width value
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double CurrentBaseWidth
        {
            get
            {
                if (_Settings != null)
                {
                    return _Settings.width;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Property returns current height value
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double CurrentBaseHeight
        {
            get
            {
                if (_Settings != null)
                {
                    return _Settings.height;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Layer containing Elements on background. It is first in Layer List and will be drawed first, so it is allways on background.
        /// </summary>
        DrawLayer _BackGroundLayer;
        /// <summary>
        /// Layer containing Elements on forground. It is last in Layer List and will be drawed last, so it is allways on forground.
        /// </summary>
        DrawLayer _ForeGroundLayer;

        /// <summary>
        /// Grid Layer
        /// </summary>
        DrawLayer _GridLayer;
        private bool _DrawGrid;
        /// <summary>
        /// If this property is true Grid will be drawed
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool DrawGrid
        {
            get
            {
                return _DrawGrid;
            }
            set
            {
                _DrawGrid = value;
            }
        }

        private System.Windows.Forms.Timer timer1;

        #endregion

        #region SelectionProperties

        #region SELECTIONLIST

        public ReadOnlyCollection<DrawElement> SelectionList
        {
            get
            {
                // A new read-only wrapper is built on each call, but it still views the live list,
                // which changes on the next selection pass.
                return new ReadOnlyCollection<DrawElement>(_SelectionList);
            }
        }

        #endregion

        #endregion

        #region Init


        private bool _ZoomFreeze;
        /// <summary>
        /// If true zoom with mouse is not posible
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool ZoomFreeze
        {
            get
            {
                return _ZoomFreeze;
            }
            set
            {
                _ZoomFreeze = value;
            }
        }

        private bool _TransFreeze;
        /// <summary>
        /// If true translation with mouse is not posible
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public bool TransFreeze
        {
            get
            {
                return _TransFreeze;
            }
            set
            {
                _TransFreeze = value;
            }
        }


        /// <summary>
        /// Reads settings without a null check; valid only after the constructor has run.
        /// </summary>
        public XYdbl CurrentOrigin
        {
            get
            {
                return _Settings.ZoomOrigin;
            }
        }

        public REXDrawingControl2D()
        {

            _DrawElementList = new List<DrawElement>();
            _DrawLayerList = new List<DrawLayer>();
            // Settings are created before the layers because every element keeps a reference to
            // this same DrawSettings object. Zoom and pan act on all elements by changing it in
            // place.
            _Settings = new DrawSettings(this);

            _DrawBitmap = new Bitmap(this.Width, this.Height);

            this.BackColor = System.Drawing.Color.White;
            _FreeElemId = 0;

            _SelectionList = new List<DrawElement>();

            this.timer1 = new System.Windows.Forms.Timer();
            this.timer1.Interval = 100;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            _ZoomFreeze = false;
            // The constructor passes the pixel height as the drawing height, so until Initialize
            // is called one drawing unit equals one pixel vertically. The grid is off.
            Initialize(0, 0, this.Height, this.BackColor,false);

        }

        /// <summary>
        /// Initializes the specified All Coordinates must be on Control
        /// </summary>
        /// <param name="in_Xstart">x value of left top corner point.</param>
        /// <param name="in_Ystart">y value of left top corner point.</param>
        /// <param name="in_Height">Height of controll in drawing coordinates</param>
        /// <param name="in_Color">Background Color</param>
        /// <param name="in_DrawGrid">if true grids will be drawed</param>
        private void Initialize(double in_Xstart, double in_Ystart, double in_Height, Color in_Color,bool in_DrawGrid)
        {
            _Settings.RangeOrigin = new XYdbl(in_Xstart, in_Ystart);
            // The drawing width follows from the requested height and the control's pixel aspect
            // ratio. For example, a 400x300 pixel control with height 30 gives width 40.
            _Settings.width = in_Height / _Settings.ControlHeight * _Settings.ControlWidth;
            _Settings.height = in_Height;
            _Settings.Zoom = 1;
            _Settings.ZoomOrigin = new XYdbl(in_Xstart, in_Ystart);

            // AddLayer returns an existing layer when the name is already present, so calling
            // Initialize again through SetNewRange reuses the three fixed layers and their
            // elements instead of duplicating them.
            _BackGroundLayer = AddLayer("BackgroundLayerName", true, true);
            _ForeGroundLayer = AddLayer("ForegroundLayerName", true, false);
            // List order after construction is background, foreground, grid; user layers follow.
            // The draw loops special-case these three, so their list positions do not decide draw
            // order.
            _GridLayer = AddLayer("Grids", true, false);


            this.BackColor = in_Color;

            _DrawBitmap = new Bitmap(this.Width, this.Height);




            _AnalyzeSelection = true;

            _DrawGrid = in_DrawGrid;
        }
        /// <summary>
        /// Initializes the specified All Coordinates must be on Control
        /// </summary>
        /// <param name="in_Xstart">x value of left top corner point.</param>
        /// <param name="in_Ystart">y value of left top corner point.</param>
        /// <param name="in_Height">Height of controll in drawing coordinates</param>
        /// <param name="in_Color">Background Color</param>
        /// <param name="in_DrawGrid">if true grids will be drawed</param>
        /// <param name="in_GridCount">Number of grids on height</param>
        /// <param name="in_GridDotSize">Size of Elements on cross sections of grids</param>
        public void Initialize(double in_Xstart, double in_Ystart, double in_Height, Color in_Color, bool in_DrawGrid,
            double in_GridCount, int in_GridDotSize,int in_DescRepeat,Font in_GridFont,Brush in_GridBrush,int in_GridLength, bool in_ZoomFreeze,
            bool in_TransFreeze, UnitParser in_UnitParser)
        {
            Initialize(in_Xstart, in_Ystart, in_Height, in_Color, in_DrawGrid);

            // Here spacing is derived from height divided by count, then handed to
            // SetGridSpacement. Zoom later recomputes spacing from width instead.
            _Settings.GridSpacement = in_Height / in_GridCount;
            _Settings.GridSpacementCount = in_GridCount;
            _Settings.GridPointSize = in_GridDotSize;
            _Settings.GridDescriptRepeat = in_DescRepeat;
            _Settings.GridBrush = in_GridBrush;
            _Settings.GridFont = in_GridFont;
            _Settings.axisGridLength = in_GridLength;
            _Settings.UnitMenager = in_UnitParser;

            _Settings.SetGridSpacement();
             

            _ZoomFreeze = in_ZoomFreeze;
            _TransFreeze = in_TransFreeze;

            // Returns at once when in_DrawGrid is false or the spacing is not positive.
            RedrawGrid();

        }

        public void Initialize(double in_Xstart, double in_Ystart, double in_Height, Color in_Color, bool in_ZoomFreeze, bool in_TransFreeze)
        {
            // Passes a grid count of 1 with no font or brush. This is only usable while DrawGrid
            // stays false.
            Initialize(in_Xstart, in_Ystart, in_Height, in_Color, false, 1, 1, 1, null, null, 1,in_ZoomFreeze,in_TransFreeze,null);
        }

        #endregion

        #region Layer

        /// <summary>
        /// Adds a new Layer
        /// </summary>
        /// <param name="in_Name">Layer Name must be unique</param>
        /// <param name="in_Visible">If true Elements in layer are drawed</param>
        /// <param name="in_AnalyzeSelect">If true Elements in layer are added to selectionlist(with added or with set to true parameter in_AnalyzeSelection in element)</param>
        /// <returns>returns Layer or if Layer exists returns existing Layer</returns>
        public DrawLayer AddLayer(string in_Name, bool in_Visible, bool in_AnalyzeSelect)
        {
            DrawLayer tmp = GetLayer(in_Name);

            if (tmp == null)
            {

                tmp = new DrawLayer(in_Name, in_Visible, in_AnalyzeSelect);
                _DrawLayerList.Add(tmp);
            }

            return tmp;
        }
        /// <summary>
        /// Brings an existing Layer (WithName) over others. It will bi drawed on special Bitmap as last....
        /// </summary>
        /// <param name="in_Name">Name of Layer</param>
        public void GiveLayerOnTop(string in_Name)
        {
            // The list is modified inside the foreach and the method returns immediately.
            // Continuing the loop after Remove/Add would make the enumerator throw.
            foreach (DrawLayer item in _DrawLayerList)
            {
                if (item.Name == in_Name)
                {
                    _DrawLayerList.Remove(item);
                    _DrawLayerList.Add(item);

                    return;
                }
            }

            // Reached only when no layer has the name; the foreground layer is then moved to the
            // end instead.
            _DrawLayerList.Remove(_ForeGroundLayer);
            _DrawLayerList.Add(_ForeGroundLayer);
        }
        /// <summary>
        /// Removes an existing Layer with specified Name
        /// </summary>
        /// <param name="in_Name">Name of existing Layer</param>
        public void RemoveLayer(string in_Name)
        {
            DrawLayer tmp;

            tmp = GetLayer(in_Name);
            if (tmp != null)
            {
                for (int i = 0; i < tmp.ElementList.Count; i++)
                {
                    _DrawElementList.Remove(tmp.ElementList[i]);
                }

                tmp.RemoveAll();
                _DrawLayerList.Remove(tmp);
            }


        }
        /// <summary>
        /// Unknown ids are ignored. The element leaves both the control-wide list and its layer, so
        /// it is neither drawn nor selectable afterwards.
        /// </summary>
        public void RemoveElement(int in_Id)
        {
            DrawElement tmpElem = GetElement(in_Id);

            if (tmpElem != null)
            {
                  
                   DrawLayer tmpLayer = tmpElem.Layer;
    
                   _DrawElementList.Remove(tmpElem);
    
                   if (tmpLayer != null)
                   {
                       tmpLayer.RemoveItem(tmpElem.Id);
                   }
            }
            
            
        }
        /// <summary>
        /// Removes all Elements from Layer specified with in_Name
        /// </summary>
        /// <param name="in_Name">Name of Layer</param>
        public void RemoveElementsFromLayer(string in_Name)
        {
            DrawLayer tmp;

            tmp = GetLayer(in_Name);
            if (tmp != null)
            {
                for (int i = 0; i < tmp.ElementList.Count; i++)
                {
                    _DrawElementList.Remove(tmp.ElementList[i]);
                }

                tmp.RemoveAll();
            }
        }
        /// <summary>
        /// Layers stay registered; only elements are removed. Ids keep counting from the current
        /// FreeElemId.
        /// </summary>
        public void RemoveAllElements()
        {


            foreach (var item in _DrawLayerList)
            {

                item.RemoveAll();

            }

            _DrawElementList.Clear();
        }
        /// <summary>
        /// Finds existing Layer with specified Name
        /// </summary>
        /// <param name="in_Name">Name of existing Layer</param>
        /// <returns>Existing Layer or null is not exists</returns>
        public DrawLayer GetLayer(string in_Name)
        {
            foreach (DrawLayer item in _DrawLayerList)
            {
                if (item.Name == in_Name)
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// Specifies if Layer with specified Name myst be drawed
        /// </summary>
        /// <param name="in_Name">Name of Layer</param>
        /// <param name="in_Visible">If True Elements in layer are drawed</param>
        public void LayerVisible(string in_Name, bool in_Visible)
        {
            DrawLayer tmp;

            tmp = GetLayer(in_Name);

            if (tmp != null)
            {
                tmp.Visible = in_Visible;
            }

        }
        /// <summary>
        /// List of selected Elements in Layer with Name
        /// </summary>
        /// <param name="in_Name">Name of Layer</param>
        /// <returns>Selected Elements, if Layer with Name doesn't exist, returns an empty collection.</returns>
        
        public ReadOnlyCollection<DrawElement> GetSelectElemFromLayer(string in_Name)
        {
            DrawLayer tmp;
            List<DrawElement> tmpList = new List<DrawElement>();


            tmp = GetLayer(in_Name);
            if (tmp != null)
            {
                // The wrapper is over the layer's live list, so a later mouse move or click
                // changes what the caller sees.
                tmpList = tmp.SelectionList;
            }
            return new ReadOnlyCollection<DrawElement>(tmpList);
        }

        #endregion

        #region Elements

        /// <summary>
        /// Linear search over all elements, grid elements included. Returns null when the id is not
        /// present.
        /// </summary>
        public DrawElement GetElement(int in_Id)
        {
            foreach (DrawElement item in _DrawElementList)
            {
                if (item.Id == in_Id)
                {
                    return item;
                }
            }

            return null;
        }
        #endregion 

      
     
        #region GRID

        /// <summary>
        /// Calculates Point gridLayer accord to zoom and width and height
        /// </summary>
        /// <param name="in_PtStart">Start point of grid</param>
        private void InitPointGridLayer(XYdbl in_PtStart)
        {


            // The visible extent is origin + width / Zoom. For example, origin 0, width 40 and
            // zoom 2 give an upper limit of 20.
            for (double i = in_PtStart.X; i < _Settings.ZoomOrigin.X + _Settings.width / _Settings.Zoom; i = i + _Settings.GridSpacement)
            {
                for (double j = in_PtStart.Y; j < _Settings.ZoomOrigin.Y + _Settings.height / _Settings.Zoom; j = j + _Settings.GridSpacement)
                {
                        if (j >= _Settings.ZoomOrigin.Y)
                        {
                            AddPoint(i, j, _Settings.GridPointSize, Brushes.Gray, _GridLayer.Name, true, false);
                        }
                }
            }

        }
        /// <summary>
        /// Calculates Lines on axis gridLayer accord to zoom and width and height
        /// </summary>
        /// <param name="in_PtStart">Start point of grid</param>
        private void InitAxisGrid(XYdbl in_PtStart)
        {

            double i = in_PtStart.X;
            int k = 0;
            for (; i < _Settings.ZoomOrigin.X + _Settings.width / _Settings.Zoom; i = i + _Settings.GridSpacement)
            {
                if (i >= _Settings.ZoomOrigin.X)
                {
                    k++;
                    // The second coordinate is a pixel position (0 or ControlHeight), not a
                    // drawing coordinate. DrawGridLine.DrawMe relies on this.
                    AddGridLine(i, 0, _Settings.axisGridLength, new Pen(Color.Gray, 1), _GridLayer.Name, false, k);
                    AddGridLine(i, _Settings.ControlHeight, -_Settings.axisGridLength, new Pen(Color.Gray, 1), _GridLayer.Name, false, k);
                }

            }

            double j = in_PtStart.Y;
            k = 0;
            for (; j < _Settings.ZoomOrigin.Y + _Settings.height / _Settings.Zoom; j = j + _Settings.GridSpacement)
            {
                if (j >= _Settings.ZoomOrigin.Y)
                {
                    k++;
                    AddGridLine(0, j, _Settings.axisGridLength, new Pen(Color.Gray, 1), _GridLayer.Name, true, k);
                    AddGridLine(_Settings.ControlWidth, j, -_Settings.axisGridLength, new Pen(Color.Gray, 1), _GridLayer.Name, true, k);
                }
            }
        }
        /// <summary>
        /// Calculates actual Gridlayer, use after setting new zoom or width and height
        /// </summary>
        public void RedrawGrid()
        {

            if (!_DrawGrid)
            {
                return;
            }
            // A zero or negative spacing would keep the loops below from advancing, so the rebuild
            // is skipped.
            if (_Settings.GridSpacement <= 0)
            {
                return;
            }


            // Old grid elements must be removed first, or each rebuild would stack a new grid on
            // top of the previous one.
            RemoveElementsFromLayer(_GridLayer.Name);

            // Despite the name, this call may also change the spacing, so the point and dot
            // generation must come after it.
            XYdbl PointStart = _Settings.GetGridStartAndSetSpace();

            InitPointGridLayer(PointStart);
            InitAxisGrid(PointStart);
        }

        /// <summary>
        /// Calculates next grid cross section point
        /// </summary>
        /// <param name="in_CurrentPoint">current drawing coordinates</param>
        /// <returns>real coordinates of cross section point</returns>
        public XYdbl GetNearesGridPoint(XYdbl in_CurrentPoint)
        {
            XYdbl tmpNearestPoint = new XYdbl(in_CurrentPoint.X, in_CurrentPoint.Y);
            int XSpace, YSpace;
            XSpace = (int)((in_CurrentPoint.X - _Settings.GridStartPoint.X) / _Settings.GridSpacement);
            YSpace = (int)((in_CurrentPoint.Y - _Settings.GridStartPoint.Y) / _Settings.GridSpacement);

            double XValid = in_CurrentPoint.X - _Settings.GridStartPoint.X - XSpace * _Settings.GridSpacement;

            // Here XSpace is the truncated count of whole spacings. A remainder of half a spacing
            // or more moves one step further away from the start, in the direction of XSpace's
            // sign. For example, -27 gives XSpace -2 and remainder -7, so the result is (-2-1)*10
            // = -30.
            if (XSpace != 0)
            {
                if (Math.Abs(XValid) < 0.5 * _Settings.GridSpacement)
                {
                    tmpNearestPoint.X = XSpace * _Settings.GridSpacement + _Settings.GridStartPoint.X;
                }
                else
                {
                    tmpNearestPoint.X = (XSpace + XSpace / Math.Abs(XSpace)) * _Settings.GridSpacement + _Settings.GridStartPoint.X;
                }
            }
            else
            {
                // Within the first spacing on either side, the point snaps to the start itself, or
                // one spacing toward the point's side. A point exactly on the start takes the
                // first branch, so the sign division below never sees zero.
                if (Math.Abs(in_CurrentPoint.X - _Settings.GridStartPoint.X) < 0.5 * _Settings.GridSpacement)
                {
                    tmpNearestPoint.X = _Settings.GridStartPoint.X;
                }
                else
                {
                    tmpNearestPoint.X = (in_CurrentPoint.X - _Settings.GridStartPoint.X) / Math.Abs(in_CurrentPoint.X - _Settings.GridStartPoint.X) * _Settings.GridSpacement + _Settings.GridStartPoint.X;
                }
            }



            // Same rounding rule as for X, applied to Y.
            double YValid = in_CurrentPoint.Y - _Settings.GridStartPoint.Y - YSpace * _Settings.GridSpacement;
            if (YSpace != 0)
            {
                if (Math.Abs(YValid) < 0.5 * _Settings.GridSpacement)
                {
                    tmpNearestPoint.Y = YSpace * _Settings.GridSpacement + _Settings.GridStartPoint.Y;
                }
                else
                {
                    tmpNearestPoint.Y = (YSpace + YSpace / Math.Abs(YSpace)) * _Settings.GridSpacement + _Settings.GridStartPoint.Y;
                }
            }
            else
            {
                if (Math.Abs(in_CurrentPoint.Y - _Settings.GridStartPoint.Y) < 0.5 * _Settings.GridSpacement)
                {
                    tmpNearestPoint.Y = _Settings.GridStartPoint.Y;
                }
                else
                {
                    tmpNearestPoint.Y = (in_CurrentPoint.Y - _Settings.GridStartPoint.Y) / Math.Abs(in_CurrentPoint.Y - _Settings.GridStartPoint.Y) * _Settings.GridSpacement + _Settings.GridStartPoint.Y;
                }
            }

            return tmpNearestPoint;

        }

        

        #endregion

        #region Draw elements

        #region lines

        /// <summary>
        /// Creates new DrawLine, which is drawned in Layer specified with in_LayerName
        /// Coordinates must be REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the Left point location.</param>
        /// <param name="in_YStart">Set the Left point location.</param>
        /// <param name="in_XEnd">Set the Right point location.</param>
        /// <param name="in_YEnd">Set the Right point location.</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer, where element is drawned</param>
        /// <param name="in_Transform">if true coordinates are reverted. It is for Engineering Constreue. Giving for example YValue -3 with height 10 we get real Coordinates 7.</param>
        /// <param name="in_AnalyzeSelect">If true DrawLine is added to selectionlist</param>
        /// <returns>Added DrawLine</returns>
        public DrawLine AddLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, Pen in_Pen, string in_LayerName, bool in_Transform, bool in_AnalyzeSelect)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                // Ids are pre-incremented, so the first element gets 1. Ids are never reused; grid
                // rebuilds consume ids too, so gaps appear. An unknown layer name returns null
                // without using an id.
                _FreeElemId++;

                DrawLine tmpLine = new DrawLine(in_Pen, tmpStart, tmpEnd, _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect, 0, false);
                _DrawElementList.Add(tmpLine);
                tmpLayer.AddDrawElement(tmpLine);

                return tmpLine;
            }
            else
            {
                return null;
            }
        }

        public DrawLine AddLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, Pen in_Pen, string in_LayerName, bool in_Transform, bool in_AnalyzeSelect,int in_ShadowHeight,bool in_Virtual)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawLine tmpLine = new DrawLine(in_Pen, tmpStart, tmpEnd, _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,in_ShadowHeight,in_Virtual);
                _DrawElementList.Add(tmpLine);
                tmpLayer.AddDrawElement(tmpLine);

                return tmpLine;
            }
            else
            {
                return null;
            }
        }

        public DrawLine AddLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, Pen in_Pen, string in_LayerName, bool in_Transform, bool in_AnalyzeSelect,int in_ShadowHeight)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawLine tmpLine = new DrawLine(in_Pen, tmpStart, tmpEnd, _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect, in_ShadowHeight,false);
                _DrawElementList.Add(tmpLine);
                tmpLayer.AddDrawElement(tmpLine);

                return tmpLine;
            }
            else
            {
                return null;
            }
        }


        public DrawTransLine AddTransLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, 
            double in_TransX, double in_TransY, 
            Pen in_Pen, string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {

            return AddTransLine(in_XStart, in_YStart, in_XEnd, in_YEnd, in_TransX, in_TransY, in_TransX, in_TransY, in_Pen, in_LayerName,
                                in_Transform, in_AnalyzeSelect, in_ShadowHeight);
        }

        public DrawTransLine AddTransLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd,
            double in_TransXStart, double in_TransYStart,
            double in_TransXEnd, double in_TransYEnd,
            Pen in_Pen, string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            // Offsets are truncated to whole pixels by the int casts; for example, 2.9 becomes 2.
            XYint tmpTransStr = new XYint((int)in_TransXStart, (int)in_TransYStart);
            XYint tmpTransEnd = new XYint((int)in_TransXEnd, (int)in_TransYEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawTransLine tmpLine = new DrawTransLine(in_Pen, tmpStart, tmpEnd,tmpTransStr, tmpTransEnd, _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect, in_ShadowHeight,false);
                _DrawElementList.Add(tmpLine);
                tmpLayer.AddDrawElement(tmpLine);

                return tmpLine;
            }
            else
            {
                return null;
            }
        }

        #endregion
        #region Arcs

        /// <summary>
        /// Adds new Arc to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the left top corner of the Elypse location</param>
        /// <param name="in_YStart">Set the left top corner of the Elypse location</param>
        /// <param name="in_Width">width of the ellipse</param>
        /// <param name="in_Height">height of the ellipse</param>
        /// <param name="in_AngStart">Set the starting angle of the arc. Angle 0 is on right.</param>
        /// <param name="in_AngleSweep">Set the sweep angle.Angle 0 is on right.</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Arc is added to selectionlist</param>
        /// <returns>Returns Added DrawArc</returns>
        public DrawArc AddArc(double in_XStart, double in_YStart,
            double in_Width, double in_Height,
            double in_AngStart, double in_AngleSweep,
            Pen in_Pen,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect,int in_ShadowHeight,bool in_Virtual)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawArc tmpArc = new DrawArc(in_Pen,
                    tmpStart, in_Width, in_Height,
                    in_AngStart, in_AngleSweep,false,
                    _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,false,0);

                _DrawElementList.Add(tmpArc);
                tmpLayer.AddDrawElement(tmpArc);

                return tmpArc;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Adds new Static Arc to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the left top corner of the Elypse location</param>
        /// <param name="in_YStart">Set the left top corner of the Elypse location</param>
        /// <param name="in_Width">width of the ellipse</param>
        /// <param name="in_Height">height of the ellipse</param>
        /// <param name="in_AngStart">Set the starting angle of the arc. Angle 0 is on right.</param>
        /// <param name="in_AngleSweep">Set the sweep angle.Angle 0 is on right.</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Arc is added to selectionlist</param>
        /// <returns>Returns Added DrawArc</returns>
        public DrawArc AddStaticArc(double in_XStart, double in_YStart,
            double in_Width, double in_Height,
            double in_AngStart, double in_AngleSweep,
            Pen in_Pen,
            string in_LayerName,
            bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight, bool in_Virtual)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawArc tmpArc = new DrawArc(in_Pen,
                    tmpStart, in_Width, in_Height,
                    in_AngStart, in_AngleSweep, true,
                    _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,false,0);

                _DrawElementList.Add(tmpArc);
                tmpLayer.AddDrawElement(tmpArc);

                return tmpArc;
            }
            else
            {
                return null;
            }
        }


        #endregion

        #region grid lines

        private int AddGridLine(double in_XStart, double in_YStart, int length,
            Pen in_Pen,
            string in_LayerName, bool in_Horizontal,int in_Number)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawElement tmpGrid = new DrawGridLine(in_Pen,
                    tmpStart,length, _Settings, tmpLayer, _FreeElemId,in_Horizontal,in_Number);

                _DrawElementList.Add(tmpGrid);
                tmpLayer.AddDrawElement(tmpGrid);

                return _FreeElemId;
            }
            else
            {
                return -1;
            }
        }


        #endregion

        #region rectangles

        /// <summary>
        /// Adds new Rectangle to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the left top corner of the Rectangle location</param>
        /// <param name="in_YStart">Set the left top corner of the Rectangle location</param>
        /// <param name="in_Width">width of the rectangle</param>
        /// <param name="in_Height">height of the rectangle</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_Brush">Set the Brush for filling rectangle. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Rectangle is added to selectionlist</param>
        /// <returns>Returns Added DrawRectangle</returns>
        public DrawRectangle AddRect(double in_XStart, double in_YStart,
            double in_Width, double in_Height,
            Pen in_Pen, Brush in_Brush,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight, bool in_Virtual)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawRectangle tmpRect = new DrawRectangle(in_Pen, in_Brush,
                    tmpStart, in_Width, in_Height, _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect, in_ShadowHeight,in_Virtual);

                _DrawElementList.Add(tmpRect);
                tmpLayer.AddDrawElement(tmpRect);

                return tmpRect;

            }
            else
            {
                return null;
            }
        }

        public DrawRectangle AddRect(double in_XStart, double in_YStart,
           double in_Width, double in_Height,
           Pen in_Pen, Brush in_Brush,
           string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            return AddRect(in_XStart, in_YStart, in_Width, in_Height, in_Pen, in_Brush, in_LayerName, in_Transform, in_AnalyzeSelect, in_ShadowHeight, false );
        }

        #endregion

        #region polygons

        /// <summary>
        /// Adds new Polygon to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_List">List of Real (x,y) points</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_Brush">Set the Brush for filling Polygon. It can be null!!!!! </param>
        /// <param name="in_Close">if true polygon is closed</param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Polygon is added to selectionlist</param>
        /// <returns>Returns Added DrawPolygon</returns>
        public DrawPolygon AddPolyg(List<XYdbl> in_List,
            Pen in_Pen, Brush in_Brush, bool in_Close,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect)
        {
            return AddPolyg(in_List, in_Pen, in_Brush, in_Close, in_LayerName, in_Transform, in_AnalyzeSelect, 0,false);
        }
        /// <summary>
        /// Adds new Polygon to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_List">List of Real (x,y) points</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_Brush">Set the Brush for filling Polygon. It can be null!!!!! </param>
        /// <param name="in_Close">if true polygon is closed</param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Polygon is added to selectionlist</param>
        /// <param name="in_ShadowHeight">If positive reserved space is above, else under drawn element</param>
        /// <returns>Returns Added DrawPolygon</returns>
        public DrawPolygon AddPolyg(List<XYdbl> in_List,
            Pen in_Pen, Brush in_Brush, bool in_Close,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            return AddPolyg(in_List, in_Pen, in_Brush, in_Close, in_LayerName, in_Transform, in_AnalyzeSelect, in_ShadowHeight, false);
        }
        public DrawPolygon AddPolyg(List<XYdbl> in_List,
            Pen in_Pen, Brush in_Brush, bool in_Close,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight, bool in_virtual)
        {
            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                // The element is built as non-virtual and the flag is set afterwards, unlike
                // AddTransPolyg, which passes it to the constructor.
                DrawPolygon tmpPolyg = new DrawPolygon(in_Pen, in_Brush, in_List, _Settings, 
                    tmpLayer, in_Close, 
                    _FreeElemId, in_Transform, in_AnalyzeSelect,false, in_ShadowHeight);

                _DrawElementList.Add(tmpPolyg);
                tmpPolyg.Virtual = in_virtual;
                tmpLayer.AddDrawElement(tmpPolyg);

                return tmpPolyg;

            }
            else
            {
                return null;
            }
        }

        public DrawTransPolygon AddTransPolyg(List<XYdbl> in_List, List<XYint> in_TransList,
                    Pen in_Pen, Brush in_Brush, bool in_Close,
                    string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            return AddTransPolyg(in_List,in_TransList,in_Pen,in_Brush,in_Close,in_LayerName,in_Transform,in_AnalyzeSelect,in_ShadowHeight,false);
        }
        public DrawTransPolygon AddTransPolyg(List<XYdbl> in_List, List<XYint> in_TransList, 
            Pen in_Pen, Brush in_Brush, bool in_Close,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight,bool in_virtual)
        {
            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawTransPolygon tmpPolyg = new DrawTransPolygon(in_Pen, in_Brush, in_List, in_TransList, _Settings,
                    tmpLayer, in_Close,
                    _FreeElemId, in_Transform, in_AnalyzeSelect,in_virtual,in_ShadowHeight);

                _DrawElementList.Add(tmpPolyg);
                tmpLayer.AddDrawElement(tmpPolyg);

                return tmpPolyg;

            }
            else
            {
                return null;
            }
        }



        #endregion

        #region paths

        public DrawPath AddPath(Pen in_Pen,Brush in_Brush,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight,bool in_virtual)
        {

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                // The id, in text form, is also passed as the path's name.
                DrawPath tmpPath = new DrawPath(in_Pen, in_Brush, _Settings,
                    tmpLayer, Convert.ToString(_FreeElemId), _FreeElemId, in_Transform, in_AnalyzeSelect,in_virtual, in_ShadowHeight);

                _DrawElementList.Add(tmpPath);
                tmpLayer.AddDrawElement(tmpPath);

                return tmpPath;

            }
            else
            {
                return null;
            }
        }


        #endregion

        #region ellipses


        /// <summary>
        /// Adds new Ellipse to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the left top corner of the Ellipse location</param>
        /// <param name="in_YStart">Set the left top corner of the Ellipse location</param>
        /// <param name="in_Width">width of the ellipse</param>
        /// <param name="in_Height">height of the ellipse</param>
        /// <param name="in_Pen">Set the Pen for drawing. It can be null!!!!! </param>
        /// <param name="in_Brush">Set the Brush for filling Ellipse. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Ellipse is added to selectionlist</param>
        /// <returns>Returns Added DrawEllipse</returns>
        public DrawEllipse AddEllipse(double in_XStart, double in_YStart,
            double in_Width, double in_Height,
            Pen in_Pen, Brush in_Brush,
            string in_LayerName, bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight,bool in_virtual)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawEllipse tmpElps = new DrawEllipse(in_Pen, in_Brush,
                    tmpStart, in_Width, in_Height, _Settings,
                    tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,in_ShadowHeight,in_virtual);

                _DrawElementList.Add(tmpElps);
                tmpLayer.AddDrawElement(tmpElps);

                return tmpElps;

            }
            else
            {
                return null;
            }
        }



        #endregion

        #region points

        /// <summary>
        /// Adds new circular Point to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the centre point location.</param>
        /// <param name="in_YStart">Set the centre point location.</param>
        /// <param name="in_Height">Height in pixes of point</param>
        /// <param name="in_Brush">Set the Brush for filling Point. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Point is added to selectionlist</param>
        /// <param name="in_ShadowHeight">If positive reserved space is above, else under drawn element</param>
        /// <returns>Returns Added DrawPoint</returns>
        public DrawPoint AddPoint(double in_XStart, double in_YStart, int in_Height,
            Brush in_Brush, string in_LayerName,
            bool in_Transform, bool in_AnalyzeSelect,int in_ShadowHeight)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawPoint tmpPnt = new DrawPoint(in_Brush, tmpStart, in_Height,
                    _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,false,in_ShadowHeight);

                // Assigned again after construction with the same value already passed to the
                // constructor.
                tmpPnt.ShadowHeight = in_ShadowHeight;
                _DrawElementList.Add(tmpPnt);
                tmpLayer.AddDrawElement(tmpPnt);

                return tmpPnt;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Adds new circular Point to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the centre point location.</param>
        /// <param name="in_YStart">Set the centre point location.</param>
        /// <param name="in_Height">Height in pixes of the point</param>
        /// <param name="in_Brush">Set the Brush for filling Point. It can be null!!!!! </param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <param name="in_AnalyzeSelect">If true Point is added to selectionlist</param>
        /// <returns>Returns Added DrawPoint</returns>
        public DrawPoint AddPoint(double in_XStart, double in_YStart, int in_Height,
            Brush in_Brush, string in_LayerName,
            bool in_Transform, bool in_AnalyzeSelect)
        {
            return AddPoint(in_XStart,in_YStart,in_Height,in_Brush,in_LayerName,in_Transform,in_AnalyzeSelect,0);
 
        }

        public DrawTransPoint AddTransPoint(double in_XStart, double in_YStart, double in_TransX,double in_TransY,int in_Height,
            Brush in_Brush, string in_LayerName,
            bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYint tmpTransInt = new XYint((int)in_TransX,(int) in_TransY);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawTransPoint tmpPnt = new DrawTransPoint(in_Brush, tmpStart, in_Height,
                    tmpTransInt,_Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect, false, in_ShadowHeight);

                _DrawElementList.Add(tmpPnt);
                tmpLayer.AddDrawElement(tmpPnt);

                return tmpPnt;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region extra points

        public DrawExtraPoint AddExtraPoint(double in_XStart, double in_YStart, int in_Height, DrawExtraPointShape in_Shape,
            Pen in_Pen, Brush in_Brush, string in_LayerName,
            bool in_Transform, bool in_AnalyzeSelect, int in_ShadowHeight)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawExtraPoint tmpPnt = new DrawExtraPoint(in_Shape, in_Pen, in_Brush, tmpStart, in_Height,
                    _Settings, tmpLayer, _FreeElemId, in_Transform, in_AnalyzeSelect,0, false);

                // Shadow height is set after construction, because the constructor receives 0.
                tmpPnt.ShadowHeight = in_ShadowHeight;
                _DrawElementList.Add(tmpPnt);
                tmpLayer.AddDrawElement(tmpPnt);

                return tmpPnt;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region texts

        /// <summary>
        /// Adds new Text to Layer specified with in_LayerName. 
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the start point location for text</param>
        /// <param name="in_YStart">Set the start point location for text</param>
        /// <param name="in_Text">String of Text</param>
        /// <param name="in_Height">size of Pixels in Control for drawing.</param>
        /// <param name="in_FontName">Name of Font. For error check system fonts</param>
        /// <param name="in_Brush">brush for drawing string.</param>
        /// <param name="in_FontStyle"> Bold , italic or strikeout or underlined or regular.</param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <returns>Returns Adde DrawText</returns>
        public DrawText AddText(double in_XStart, double in_YStart, string in_Text, double in_Height,
            string in_FontName, Brush in_Brush, FontStyle in_FontStyle,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawText tmpTxt = new DrawText(in_Brush, in_FontStyle, in_FontName, tmpStart, in_Height,
                    in_Text, _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpTxt);
                tmpLayer.AddDrawElement(tmpTxt);

                return tmpTxt;
            }
            else
            {
                return null;
            }

        }
        /// <summary>
        /// Adds new static text to Layer specified with in_LayerName. Static text doesnt change its size in zoom function !!!!
        /// Coordinates are REAL coordinates of Drawing not of Control. Right point must be on right and upper of left point. On width of Example, this means right point must be greater and on height smallest. 
        /// </summary>
        /// <param name="in_XStart">Set the start point location for text</param>
        /// <param name="in_YStart">Set the start point location for text</param>
        /// <param name="in_Text">String of Text</param>
        /// <param name="in_Height">size of Text</param>
        /// <param name="in_FontName">Name of Font. For error check system fonts</param>
        /// <param name="in_Brush">brush for drawing string.</param>
        /// <param name="in_FontStyle"> Bold , italic or strikeout or underlined or regular.</param>
        /// <param name="in_LayerName">Name of Layer</param>
        /// <param name="in_Transform">if true coordinates are transformed.</param>
        /// <returns>Returns Adde DrawStaticText</returns>
        public DrawStaticText AddStaticText(double in_XStart, double in_YStart, string in_Text, int in_Height,
            string in_FontName, Brush in_Brush, FontStyle in_FontStyle,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawStaticText tmpTxt = new DrawStaticText(in_Brush, in_FontStyle, in_FontName, tmpStart, in_Height,
                    in_Text, _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpTxt);
                tmpLayer.AddDrawElement(tmpTxt);

                return tmpTxt;
            }
            else
            {
                return null;
            }

        }

        #endregion

        #region static descriptions

        public DrawStaticDescription AddStaticDesc(double in_XStart, double in_YStart, 
            string in_Text, int in_Height,
            string in_FontName, Brush in_TxtBrush, FontStyle in_FontStyle,
            Brush in_Brush, Pen in_Pen,
            double in_XVekt, double in_YVekt, bool in_DrawLine, bool in_DrawRect,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpVekt = new XYdbl(in_XVekt, in_YVekt);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawStaticDescription tmpDesc = new DrawStaticDescription(in_DrawLine, in_DrawRect,
                    in_TxtBrush, in_FontStyle, in_FontName, in_Height, in_Pen, in_Brush, 
                     tmpStart, tmpVekt,in_Text, _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpDesc);
                tmpLayer.AddDrawElement(tmpDesc);

                return tmpDesc;
                
            }
            else
            { 
                return null; 
            }
        }

        public DrawTransStaticDescription AddTransStaticDesc(double in_XStart, double in_YStart,
            double in_TransX,double in_TransY,
            string in_Text, int in_Height,
            string in_FontName, Brush in_TxtBrush, FontStyle in_FontStyle,
            Brush in_Brush, Pen in_Pen,
            double in_XVekt, double in_YVekt, bool in_DrawLine, bool in_DrawRect,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpVekt = new XYdbl(in_XVekt, in_YVekt);

            XYint tmpTransInt = new XYint((int)in_TransX, (int)in_TransY);
            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawTransStaticDescription tmpDesc = new DrawTransStaticDescription(in_DrawLine, in_DrawRect,
                    in_TxtBrush, in_FontStyle, in_FontName, in_Height, in_Pen, in_Brush,
                     tmpStart, tmpVekt,
                     tmpTransInt,in_Text, _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpDesc);
                tmpLayer.AddDrawElement(tmpDesc);

                return tmpDesc;

            }
            else
            {
                return null;
            }
        }
        #endregion


       
        /// <summary>
        /// Renders into a fresh bitmap the size of the control, with the same layer order as
        /// OnPaint. Inclusion is decided by the name list, so the grid is drawn when listed even if
        /// DrawGrid is false. The caller owns the returned bitmap.
        /// </summary>
        public Bitmap DrawSpecialBitmap(List<string> in_LayersList)
        {
            Bitmap tmpBitmap = new Bitmap(this.Width, this.Height);
            Graphics drawGraphics = Graphics.FromImage(tmpBitmap);
            drawGraphics.Clear(this.BackColor);

            if (in_LayersList.Contains(_BackGroundLayer.Name))
            {
                _BackGroundLayer.DrawMyElemsSpecial(drawGraphics);
            }
            if (in_LayersList.Contains(_GridLayer.Name))
            {
                _GridLayer.DrawMyElemsSpecial(drawGraphics);
            }

            if (_DrawByLayer)
            {
                foreach (DrawLayer item in _DrawLayerList)
                {
                    if (item != _GridLayer && item != _BackGroundLayer && item != _ForeGroundLayer)
                    {
                        if (in_LayersList.Contains(item.Name))
                        {
                            item.DrawMyElemsSpecial(drawGraphics);
                        }
                    }
                }
            }
            else
            {
                // In element order, the name list alone decides which user elements are drawn.
                foreach (DrawElement item in _DrawElementList)
                {
                    if (item.Layer != _GridLayer && item.Layer != _BackGroundLayer && item.Layer != _ForeGroundLayer)
                    {
                        if (in_LayersList.Contains(item.Layer.Name))
                        {
                            item.DrawMe(drawGraphics);
                        }
                    }
                }
            }

            if (in_LayersList.Contains(_ForeGroundLayer.Name))
            {
                _ForeGroundLayer.DrawMyElemsSpecial(drawGraphics);
            }
            drawGraphics.Dispose();
            return tmpBitmap;

        }

        public Bitmap DrawSpecialBitmap(List<string> in_LayersList,
                                        bool in_ZoomAll, XYdbl in_ZoomOrigin, double in_Height)
        {
            // Temporarily zooms to the requested view, renders, then restores every saved setting
            // field. RedrawGrid afterwards rebuilds the grid elements, which Zoom replaced with
            // ones for the temporary view.
            if (in_ZoomAll)
            {
                XYdbl OldRangeOrigin = new XYdbl(_Settings.RangeOrigin.X, _Settings.RangeOrigin.Y);
                double OldWidth = _Settings.width;
                double OldHeight = _Settings.height;
                double OldZoom = _Settings.Zoom;
                XYdbl OldZoomOrigin = new XYdbl(_Settings.ZoomOrigin.X, _Settings.ZoomOrigin.Y);
                double OldGridSpace = _Settings.GridSpacement;

                Zoom(in_ZoomOrigin, in_Height);

                Bitmap TmpBitmap = DrawSpecialBitmap(in_LayersList);

                // New XYdbl instances are assigned rather than the saved ones, so the stored
                // origin values cannot be shared with the settings object.
                _Settings.RangeOrigin = new XYdbl(OldRangeOrigin.X, OldRangeOrigin.Y);
                _Settings.width = OldWidth;
                _Settings.height = OldHeight;
                _Settings.Zoom = OldZoom;
                _Settings.ZoomOrigin = new XYdbl(OldZoomOrigin.X, OldZoomOrigin.Y);
                _Settings.GridSpacement = OldGridSpace;

                RedrawGrid();
                this.Invalidate();
                return TmpBitmap;
            }
            else
            {
                return DrawSpecialBitmap(in_LayersList);
            }
        }



        #endregion

        #region Dimensions

        #region lines

        public DrawDimensionLine AddDimensionLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, 
            string in_Text, bool in_up, int in_Offset, int in_ExtOffset, int in_mark, bool in_Extend2Right, 
            int in_Height, string in_FontName, Brush in_TxtBrush, FontStyle in_FontStyle, Pen in_Pen,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawDimensionLine tmpDimLine = new DrawDimensionLine(in_TxtBrush, in_FontStyle,in_FontName, in_Height, in_Pen,
                    tmpStart, tmpEnd, in_up, in_Offset, in_ExtOffset, in_mark, in_Text, in_Extend2Right, true,true,
                    _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpDimLine);
                tmpLayer.AddDrawElement(tmpDimLine);
                return tmpDimLine;
            }
            else
            {
                return null;
            }
        }
        public DrawDimensionLine AddDimensionLine(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd,
            string in_Text, bool in_up, int in_Offset, int in_ExtOffset, int in_mark, bool in_Extend2Right,
            bool in_DrawMark, bool in_DrawLine,
            int in_Height, string in_FontName, Brush in_TxtBrush, FontStyle in_FontStyle, Pen in_Pen,
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);

            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawDimensionLine tmpDimLine = new DrawDimensionLine(in_TxtBrush, in_FontStyle, in_FontName, in_Height, in_Pen,
                    tmpStart, tmpEnd, in_up, in_Offset, in_ExtOffset, in_mark, in_Text, in_Extend2Right, in_DrawMark, in_DrawLine,
                    _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpDimLine);
                tmpLayer.AddDrawElement(tmpDimLine);

                return tmpDimLine;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region radius

        public DrawDimensionRadius AddDimensionRadius(double in_XStart, double in_YStart, double in_XEnd, double in_YEnd, string in_Text,
            int in_mark, bool in_DescOnEnd,int in_Height, string in_FontName, Brush in_TxtBrush, FontStyle in_FontStyle, Pen in_Pen, 
            string in_LayerName, bool in_Transform)
        {
            XYdbl tmpStart = new XYdbl(in_XStart, in_YStart);
            XYdbl tmpEnd = new XYdbl(in_XEnd, in_YEnd);


            DrawLayer tmpLayer = GetLayer(in_LayerName);

            if (tmpLayer != null)
            {
                _FreeElemId++;

                DrawDimensionRadius tmpDimRadius = new DrawDimensionRadius(in_TxtBrush, in_FontStyle, in_FontName, in_Height, in_Pen,
                    tmpStart, tmpEnd,in_DescOnEnd,in_mark,in_Text,
                    _Settings, tmpLayer, _FreeElemId, in_Transform);

                _DrawElementList.Add(tmpDimRadius);
                tmpLayer.AddDrawElement(tmpDimRadius);
                return tmpDimRadius;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region zooming

        /// <summary>
        /// Changes Zooming to new Origin and height value
        /// </summary>
        /// <param name="in_ZoomOrigin">point in drawing coordinates, to which new zoom is centred</param>
        /// <param name="in_Height">drawing height of new zoom</param>
        public void Zoom(XYdbl in_ZoomOrigin, double in_Height)
        {
            // A height of zero or less is ignored entirely: settings, grid and display are left
            // unchanged.
            if (in_Height > 0)
            {
                _Settings.RangeOrigin = new XYdbl(in_ZoomOrigin.X, in_ZoomOrigin.Y);
                _Settings.width = in_Height / _Settings.ControlHeight * _Settings.ControlWidth;
                _Settings.height = in_Height;
                // Zoom is reset to 1 and both origins to the requested point, so any wheel zoom or
                // pan done before is discarded.
                _Settings.Zoom = 1;
                _Settings.ZoomOrigin = new XYdbl(in_ZoomOrigin.X, in_ZoomOrigin.Y);

                // The count check guards the division below. With Zoom already 1, spacing is width
                // / count; for example, width 40 and count 8 give 5.
                if (_Settings.GridSpacementCount > 0.001)
                {
                    _Settings.GridSpacement = _Settings.width / _Settings.Zoom / _Settings.GridSpacementCount;

                }

                RedrawGrid();
                this.Invalidate();
            }
        }

        /// <summary>
        /// return actual height of drawing space
        /// </summary>
        public double GetCurrentRealHeight()
        {
            return _Settings.GetCurrentRealHeight();
        }
        #endregion
        /// <summary>
        /// rewrites all settings data, like it is after Initialization
        /// </summary>
        /// <param name="in_Xstart">x value of left top corner point.</param>
        /// <param name="in_Ystart">y value of left top corner point.</param>
        /// <param name="in_Height">Height of controll in drawing coordinates</param>
        public void SetNewRange(double in_Xstart, double in_Ystart, double in_Height)
        {
            Initialize(in_Xstart, in_Ystart, in_Height,this.BackColor,_DrawGrid) ;
        }

        #endregion


        #region Mouse Events


        /// <summary>
        /// Rebuilds all selection lists from scratch for a pixel point. Elements on invisible
        /// layers, or on layers with AnalyzeSelection false, are never picked. If nothing is hit,
        /// every list ends up empty.
        /// </summary>
        private void FillSelectionList(XYint in_Pt)
        {
            // Clearing first means a point that hits nothing leaves the selection empty rather
            // than keeping the previous pick.
            _SelectionList.Clear();

            foreach (DrawLayer item in _DrawLayerList)
            {
                item.SelectionList.Clear();
            }

            foreach (DrawElement item in _DrawElementList)
            {
                if (item.Layer.Visible && item.Layer.AnalyzeSelection)
                {
                    if (item.InMyRange(in_Pt))
                    {

                        _SelectionList.Add(item);
                        item.Layer.SelectionList.Add(item);
                    }
                }
            }

            foreach (DrawLayer item in _DrawLayerList)
            {
                // Each layer's list is reversed after filling, so the element added last (drawn on
                // top) comes first. The control-wide _SelectionList is not reversed and stays in
                // insertion order.
                item.SelectionList.Reverse();
            }
        }



        #endregion

        #region Protected Procedures


        /// <summary>
        /// Rebuilds the off-screen bitmap on every paint so it always matches the current control
        /// size. The fixed order is: clear to BackColor, background layer, grid (only when DrawGrid
        /// is true), the user layers, then the foreground layer. Background and foreground
        /// therefore always frame the user content, wherever they sit in the layer list.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            _DrawBitmap.Dispose();
            _DrawBitmap = new Bitmap(this.Width,this.Height);
            Graphics drawGraphics = Graphics.FromImage(_DrawBitmap);
            drawGraphics.Clear(this.BackColor);

            if (_BackGroundLayer != null)
            {
              _BackGroundLayer.DrawMyElems(drawGraphics);
            }
            if ( _DrawGrid && _GridLayer != null)
            {
                _GridLayer.DrawMyElems(drawGraphics);
            }

            // With DrawByLayer, user content is drawn in layer-list order, which GiveLayerOnTop
            // can change. Otherwise it is drawn in the order elements were added, regardless of
            // which layer they belong to. The grid, background and foreground layers are skipped
            // in both branches because they are drawn separately before and after.
            if (_DrawByLayer)
            {
                foreach (DrawLayer item in _DrawLayerList)
                {
                    if(item != _GridLayer && item !=  _BackGroundLayer && item != _ForeGroundLayer)
                    {
                            item.DrawMyElems(drawGraphics);
                    }
                }
            }
            else
            {
                foreach (DrawElement item in _DrawElementList)
                {
                    // This branch checks layer visibility here, per element, because it bypasses
                    // the layer's own drawing routine.
                    if (item.Layer.Visible && item.Layer != _GridLayer && item.Layer != _BackGroundLayer
                        && item.Layer != _ForeGroundLayer)
                    {
                            item.DrawMe(drawGraphics);
                    }
                }
            }

            if (_ForeGroundLayer != null)
            {
                _ForeGroundLayer.DrawMyElems(drawGraphics);
            }
            drawGraphics.Dispose();

            drawGraphics = e.Graphics;

            drawGraphics.SmoothingMode = SmoothingMode.AntiAlias;
            drawGraphics.DrawImageUnscaledAndClipped(_DrawBitmap, new Rectangle(0, 0, this.Width, this.Height));
            base.OnPaint(e);
        }



        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Selection analysis is switched off for the duration of the wheel zoom and then
            // restored to the caller's setting. Restoring the saved value keeps a user-chosen
            // false from being overwritten with true.
            bool AnSelect = _AnalyzeSelection;
            _AnalyzeSelection = false;

            if (!_ZoomFreeze)
            {
                _Settings.SetZoomOriginCenter(e.X, e.Y, e.Delta);
            }
            this.Invalidate();
            base.OnMouseWheel(e);

            _AnalyzeSelection = AnSelect;

        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Selection is skipped while the middle button is held, so panning does not rescan
            // every element on each move.
            if (_AnalyzeSelection && e.Button != System.Windows.Forms.MouseButtons.Middle)
            {
                FillSelectionList(new XYint(e.X, e.Y));
            }
            if (!_TransFreeze)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                {

                    // Pans by the pixel delta since the previous move event. The signs differ per
                    // axis: X uses previous minus current, Y uses current minus previous, because
                    // screen Y grows downward. For example, a drag from (100,50) to (110,60)
                    // passes (-10, 10).
                    _Settings.IncreaseZoomOrigin(_MouseMovePoint.X - e.X, e.Y - _MouseMovePoint.Y);
                    this.Invalidate();
                }
            }
            // Must be updated only after the pan above, which needs the previous position. The
            // event below reports this point converted to drawing coordinates.
            _MouseMovePoint = new XYint(e.X, e.Y);
            if (EventMouseMove != null)
            {
                EventMouseMove(_Settings.GetRealCoord(_MouseMovePoint), e.Button);
            }
            base.OnMouseMove(e);
        }



        protected override void OnMouseClick(MouseEventArgs e)
        {

            _MouseClickPoint = new XYint(e.X, e.Y);

            // Only a left click refreshes the selection. The click event is raised for every
            // button, with the point in drawing coordinates.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                FillSelectionList(new XYint(e.X, e.Y));

            }
            if (EventMouseClick != null)
            {
                EventMouseClick(_Settings.GetRealCoord(_MouseClickPoint), e.Button);
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {

            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                // While the middle button is down, the timer rebuilds the grid and repaints every
                // 100 ms, so grid points and labels follow the pan. Without it the grid would stay
                // stale until release.
                timer1.Start();
            }
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {

            // Stopped on any button release, and the grid is rebuilt once more so the final view
            // has a grid matching the last pan position.
            timer1.Stop();
            RedrawGrid();
            this.Invalidate();
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Left empty on purpose. OnPaint already fills the whole client area with BackColor
        /// through the bitmap, so an erase pass here would only paint the surface twice and cause
        /// flicker.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }


        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            RedrawGrid();
            this.Invalidate();
        }


        /// <summary>
        /// Axis tick for the grid. Its start mixes spaces: one coordinate is a drawing value, the
        /// other a pixel edge chosen by InitAxisGrid.
        /// </summary>
        private class DrawGridLine : DrawElement
        {

            public XYdbl PointStart;
            public bool Horizontal;
            public int length;
            public int Number;

            public DrawGridLine(Pen in_Pen, XYdbl in_Start,int in_Length,DrawSettings in_Settings, DrawLayer in_Layer,
                int in_Id, bool in_Horizontal,int in_Number)
                : base(in_Pen, null, in_Settings, in_Layer, in_Id, false,false, DrawElementType.line,false,0)
            {
                PointStart = in_Start;
                Horizontal = in_Horizontal;
                length = in_Length;
                Number = in_Number;
            }

            public override void DrawMe(Graphics objGraphics)
            {
                XYint CPointStart = _Settings.GetScreenCoord(PointStart);
                XYint CEnd = new XYint(CPointStart.X,CPointStart.Y);


                if (Horizontal)
                {
                    // For row ticks, X is the pixel edge (0 or ControlWidth), while Y comes from
                    // converting the drawing start to screen coordinates.
                    CPointStart.X = (int)PointStart.X;
                    CEnd.X = CPointStart.X + length;

                    if (_Settings.DrawGridText(Horizontal, PointStart.Y, Number))
                    {
                        // Labelled ticks are drawn at double length. The label rectangle starts at
                        // the tick end and spans the full control width so the text is not
                        // clipped, aligned away from the edge.
                        CEnd.X = CEnd.X + length;

                        StringFormat tmpStrForm = new StringFormat();
                        Rectangle tmpRec;
                        if (length > 0)
                        {
                            tmpRec = new Rectangle(CEnd.X, CEnd.Y - _Settings.GridFont.Height / 2, _Settings.ControlWidth, _Settings.GridFont.Height);
                            tmpStrForm.Alignment = StringAlignment.Near;
                        }
                        else
                        {
                            tmpRec = new System.Drawing.Rectangle(CEnd.X - _Settings.ControlWidth, CEnd.Y - _Settings.GridFont.Height / 2,
                                _Settings.ControlWidth, _Settings.GridFont.Height);
                            tmpStrForm.Alignment = StringAlignment.Far;
                        }
                        string text = _Settings.GetFormatedText(PointStart.Y);
                        objGraphics.DrawString(text, _Settings.GridFont, _Settings.GridBrush, tmpRec, tmpStrForm);
                    }
                }
                else
                {
                    // For column ticks, Y is measured upward from the bottom pixel edge. For
                    // example, with ControlHeight 300, start 0 gives pixel 300, and a length of 10
                    // ends at 290.
                    CPointStart.Y = _Settings.ControlHeight - (int)PointStart.Y;
                    CEnd.Y = CPointStart.Y - length;

                    if (_Settings.DrawGridText(Horizontal, PointStart.X, Number))
                    {
                        CEnd.Y = CEnd.Y - length;

                        StringFormat tmpStrForm = new StringFormat();
                        Rectangle tmpRec;
                        if (length > 0)
                        {
                            tmpRec = new Rectangle(CEnd.X - _Settings.ControlWidth / 2, CEnd.Y - _Settings.GridFont.Height, _Settings.ControlWidth, _Settings.GridFont.Height);
                            tmpStrForm.Alignment = StringAlignment.Center;
                        }
                        else
                        {
                            tmpRec = new Rectangle(CEnd.X - _Settings.ControlWidth / 2, CEnd.Y,
                                _Settings.ControlWidth, _Settings.GridFont.Height);
                            tmpStrForm.Alignment = StringAlignment.Center;
                        }

                        string text = _Settings.GetFormatedText(PointStart.X);
                        objGraphics.DrawString(text, _Settings.GridFont, _Settings.GridBrush, tmpRec, tmpStrForm);
                    }
                }
                // Exceptions from drawing one tick line are swallowed, so a failure there does not
                // abort the whole paint.
                try
                {
                    objGraphics.DrawLine(_DrawPen, CPointStart.X, CPointStart.Y, CEnd.X, CEnd.Y);
                }
                catch
                {
                  
                }

            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            if (EventMouseEnter != null)
            {
                EventMouseEnter();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            if (EventMouseLeave != null)
            {
                EventMouseLeave();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// EventKeyDown is raised on key release, not on key press.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (EventKeyDown != null)
            {
                EventKeyDown(e);
            }

            base.OnKeyUp(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Guarded because the base constructor can trigger a size change before _Settings
            // exists. RedrawGrid is harmless then, since DrawGrid is still false.
            if (_Settings != null)
            {
                _Settings.SetNewControlSize(this.Height, this.Width);
            }

            RedrawGrid();
            base.OnSizeChanged(e);
        }

    }
}
