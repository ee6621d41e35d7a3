/*
 * Base 3D view renderer that holds camera and viewport state and turns it into projection and
 * model matrices. Update builds those matrices. Project then maps world points to viewport pixels,
 * and ProjectOnProjectionPlane and ViewRay map pixels back into world-space points and rays.
 * Grids, cursors, arrows and boxes are built from DrawLine, DrawPoly and DrawString, which are
 * empty here and are meant to be overridden by subclasses. A frame is bracketed by Begin and End.
 * Initialize must run before DrawGrid or ViewRay, because it allocates the scratch points those
 * methods use.
 */
using System;
using System.Drawing;

namespace REX.AWoodWall
{
	public class Renderer : IDisposable
	{
        protected bool _Antialiasing;

        #region Properties

        public virtual System.Boolean Antialiasing
        {
            get { return _Antialiasing; }
            set { _Antialiasing = value; }
        }

        #endregion

        #region ViewerCameraMode enum
        public enum ViewerCameraMode
		{
			LookAt,
			PlaneXY,
			PlaneXZ,
			PlaneYZ
		}
		#endregion

        #region ViewerType enum
        public enum ViewerType
        {
            Base,
			GDI,
			DirectX
        }
        #endregion

        #region ProjectionType enum
        public enum ProjectionType
        {
            Perspective,
            Parallel
        }
        #endregion

        #region Camera class

        /// <summary>
        /// Holds its own camera parameters and matrices. These are separate from the renderer's own
        /// fields of the same names, and its Update does nothing.
        /// </summary>
        public class Camera
		{
			protected Point _CameraPosition = new Point();
			protected Point _CameraTarget = new Point();
			protected double _CameraNear = 1.0f;
			protected double _CameraFar = 100.0f;
			protected double _CameraFov = 45.0f;
			protected double _ViewportRatio = 1.0f;

			protected Matrix4 _Projection = new Matrix4();
			protected Matrix4 _Model = new Matrix4();

			public Matrix4 Projection
			{
				get
				{
					return _Projection;
				}
			}
			public Matrix4 Model
			{
				get
				{
					return _Model;
				}
			}

			public void Update()
			{
			}
		}
        #endregion

        protected ViewerType _Type;
		protected ViewerCameraMode _CameraMode;
		protected ProjectionType _ProjectionType = ProjectionType.Parallel;

		/// <summary>
		/// The eight corner points of the box being drawn; InitializeBox refills them in place.
		/// </summary>
		protected Point[] box = new Point[8];
		protected PointF[] _quad = new PointF[4];
		protected PointF[] _tri = new PointF[3];

		protected Matrix4 _Model = new Matrix4();
		protected Matrix4 _Projection = new Matrix4();
		protected Matrix4 _LookAt = new Matrix4();
		protected Matrix4 _ProjectionModel = new Matrix4();
		protected Matrix4 _GridPlaneXZ = new Matrix4();

        protected bool _DrawGrid = true;

        /// <summary>
        /// Grid extents in fifth-of-a-unit steps: -10..40 covers world X from -2 to 8. SetBoundary
        /// recomputes them.
        /// </summary>
        protected int _GridPlaneXZMinX = -10;
        protected int _GridPlaneXZMaxX =  40;
        protected int _GridPlaneXZMinZ = -10;
        protected int _GridPlaneXZMaxZ =  10;

        /// <summary>
        /// Scales the camera distance to the target in perspective mode and the view half-width in
        /// parallel mode. It is read only by Update and the unprojection code.
        /// </summary>
        protected double _Zoom = 1.0f;

        public ProjectionType Projection
        {
            get { return _ProjectionType; }
            set { _ProjectionType = value; }
        }
        public Matrix4 ProjectionModel
        {
            get { return _ProjectionModel; }
        }

		protected Point _BoundaryMin = new Point();
		protected Point _BoundaryMax = new Point();
		protected Point _CameraTarget = new Point(0, 0, 0);
		protected Point _CameraPosition = new Point(0, 0, 0);
		protected Point _CameraOrbit = new Point();

        protected double _CameraFov = 60.0f;
        protected double _CameraNear = 1.0f;
        protected double _CameraFar = 100.0f;

        protected int _FontSize = 11;
        protected string _FontName = "Tahoma";

        /// <summary>
        /// Shared pen whose colour DrawGrid overwrites before every batch of lines.
        /// </summary>
        private System.Drawing.Pen _GridPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(240, 240, 240));
		/// <summary>
		/// Scratch copy of the camera position, scaled toward the target by the zoom in perspective
		/// mode.
		/// </summary>
		private Point _ModCamPos = new Point();

		public double CameraFov
		{
			get
			{
				return _CameraFov;
			}
			set
			{
				_CameraFov = value;
			}
		}
        #region Object properties

        public Matrix4 ObjectTransform
        {
            get { return _ObjectTransform; }
            set { _ObjectTransform = value; }
        }
        #endregion Object properties

        /// <summary>
        /// Stores the control used for text measurement and then allocates the scratch points, so
        /// the renderer is ready to draw.
        /// </summary>
        public void SetParentControl(System.Windows.Forms.Control ctrl)
        {
            _ParentCtrl = ctrl;
            Initialize();
        }

        public Renderer()
		{
			_Type = ViewerType.Base;
			_Helpers = new System.Collections.Generic.List<HlpObject>();
			_Viewport = new System.Drawing.Rectangle();
			for (int i = 0; i < 8; ++i)
			{
				box[i] = new Point();
			}
			for (int i = 0; i < 4; ++i)
			{
				_quad[i] = new System.Drawing.PointF();
			}
            _FontColor = System.Drawing.Color.FromArgb(255, 160, 160, 160);
            _ClearColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }

		protected bool _EnableGrid = true;
		/// <summary>
		/// Unlike SetParentControl, this constructor stores the control without calling Initialize.
		/// </summary>
		public Renderer(System.Windows.Forms.Control ctrl)
		{
			_Type = ViewerType.Base;
			_ParentCtrl = ctrl;
			_Helpers = new System.Collections.Generic.List<HlpObject>();
			_Viewport = new System.Drawing.Rectangle();
			for (int i = 0; i < 8; ++i)
			{
				box[i] = new Point();
			}
			for (int i = 0; i < 4; ++i)
			{
				_quad[i] = new System.Drawing.PointF();
			}
            _FontColor = System.Drawing.Color.FromArgb(255, 160, 160, 160);
            _ClearColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
        public System.Drawing.Rectangle Viewport
        {
            get
            {
                return _Viewport;
            }
        }
        /// <summary>
        /// Calls Update, so the aspect ratio and matrices follow the new size straight away.
        /// </summary>
        public virtual void SetViewport(int x, int y, int width, int height)
        {
            _Viewport.X = x;
            _Viewport.Y = y;
            _Viewport.Width = width;
            _Viewport.Height = height;
            Update();
        }

        /// <summary>
        /// Does not call Update, so the new zoom takes effect on the next Update, SetViewport or
        /// TranslateCamera.
        /// </summary>
        public void SetZoom(double zoom)
        {
            _Zoom = zoom;
        }

		/// <summary>
		/// Resets the boundary to extreme values, then folds in the origin, min+max, min and max
		/// through Min/Max, and swaps Y and Z. The grid extents become five times the X and Z
		/// bounds, padded by 2. For example, bounds X 0..3 give a grid X of -10..25. The int cast
		/// truncates toward zero, so -1.5 becomes -1.
		/// </summary>
		public void SetBoundary(Point min, Point max)
		{
			_BoundaryMin.X = double.MaxValue;
			_BoundaryMin.Y = double.MaxValue;
			_BoundaryMin.Z = double.MaxValue;

			_BoundaryMax.X = double.MinValue;
			_BoundaryMax.Y = double.MinValue;
			_BoundaryMax.Z = double.MinValue;

			Point sum = new Point(min);
			sum.Add(max);

			_BoundaryMin.Min(new Point(0, 0, 0));
			_BoundaryMax.Max(new Point(0, 0, 0));

			_BoundaryMin.Min(sum);
			_BoundaryMax.Max(sum);

			_BoundaryMin.Min(min);
			_BoundaryMin.Min(min);
			_BoundaryMax.Max(max);
			_BoundaryMax.Max(max);

			_BoundaryMin.SwapYZ();
			_BoundaryMax.SwapYZ();

			_GridPlaneXZMinX = 5 * ((int)_BoundaryMin.X - 2);
			_GridPlaneXZMaxX = 5 * ((int)_BoundaryMax.X + 2);
			_GridPlaneXZMinZ = 5 * ((int)_BoundaryMin.Z - 2);
			_GridPlaneXZMaxZ = 5 * ((int)_BoundaryMax.Z + 2);
		}

		protected System.Drawing.Color _FontColor;
		private System.Drawing.SizeF _StringSize;
		protected Point[] _poly = new Point[4];
		private System.Drawing.SolidBrush _GridSolidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(192, 192, 192));

		public Point CameraPosition
		{
			get
			{
				return _CameraPosition;
			}
		}
		public Point CameraOrbit
		{
			get
			{
				return _CameraOrbit;
			}
		}
		public Point CameraTarget
		{
			get
			{
				return _CameraTarget;
			}
		}
		/// <summary>
		/// Setting a mode moves the camera position to the centre of the boundary box. It does not
		/// call Update.
		/// </summary>
		public ViewerCameraMode CameraMode
		{
			get
			{
				return _CameraMode;
			}
			set
			{
				_CameraPosition.X = (_BoundaryMin.X + _BoundaryMax.X) * 0.5f;
				_CameraPosition.Y = (_BoundaryMin.Y + _BoundaryMax.Y) * 0.5f;
				_CameraPosition.Z = (_BoundaryMin.Z + _BoundaryMax.Z) * 0.5f;

				_CameraMode = value;
			}
		}
		public ViewerType Type
		{
			get
			{
				return _Type;
			}
		}
		public void SetMousePosition(int mouseX, int mouseY)
		{
			_MouseX = mouseX;
			_MouseY = mouseY;
		}
		/// <summary>
		/// Measures text in pixel units with a temporary Graphics from the parent control. If
		/// anything throws, for example because no control is set, it returns the size from the
		/// last successful call, which starts as zero.
		/// </summary>
		public virtual System.Drawing.SizeF StringSize(string str, bool bold)
		{
			try
			{
				System.Drawing.Graphics g = _ParentCtrl.CreateGraphics();
				System.Drawing.Font f = new System.Drawing.Font(_FontName, _FontSize, bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
				_StringSize = g.MeasureString(str, f);
				g.Dispose();
				f.Dispose();

				g = null;
				f = null;
			}
			catch
			{

			}
			return _StringSize;
		}
		/// <summary>
		/// Rebuilds Projection, Model and their product ProjectionModel from the camera, zoom and
		/// viewport. Project and the unprojection methods depend on the results of the latest call.
		/// </summary>
		public virtual void Update()
		{
			// Height over width. A zero-width viewport makes this Infinity or NaN through double
			// division.
			_ViewportRatio = (double)_Viewport.Height / _Viewport.Width;

			_ModCamPos.Set(_CameraPosition);

			_Projection.Identity();
			switch (_ProjectionType)
			{
				// Moves the camera along the target-to-camera line by the zoom factor. Position
				// (0,0,10) with the target at the origin and zoom 0.5 gives (0,0,5). The
				// half-extent at the near plane is near·tan(fov/2): near 1 and fov 60 give about
				// 0.577.
				case ProjectionType.Perspective:
					_ModCamPos.Set(_CameraPosition);
					_ModCamPos.Sub(CameraTarget);
					_ModCamPos.Mul(_Zoom);
					_ModCamPos.Add(CameraTarget);
					_FinalFov = 1.0f;
					_FinalFov *= _CameraNear * System.Math.Tan(System.Math.PI * _CameraFov * 0.5f / 180.0f);
					_Projection.Frustum(-_FinalFov, _FinalFov, -_FinalFov * _ViewportRatio, _FinalFov * _ViewportRatio, _CameraNear, _CameraFar);
					break;
				// The camera position is not zoomed here. Instead the view half-width is 4·zoom,
				// so zoom 1 spans -4..4 horizontally and ±4·ratio vertically.
				case ProjectionType.Parallel:
					_FinalFov = _Zoom;
					_FinalFov *= 4;
					_Projection.Ortho(-_FinalFov, _FinalFov, -_FinalFov * _ViewportRatio, _FinalFov * _ViewportRatio, _CameraNear, _CameraFar);
					break;
			}

			_Model.Identity();
			// PlaneXZ uses a fixed axis matrix with the camera position in its last column.
			// PlaneXY and PlaneYZ have no case, so Model stays identity.
			switch (_CameraMode)
			{
				case ViewerCameraMode.LookAt:
					{
						_Model.LookAt(_ModCamPos, CameraTarget, _LookAt);
						break;
					}
				case ViewerCameraMode.PlaneXZ:
					_Model.Set(
							-1, 0, 0, _ModCamPos.X,
							0, 0, -1, _ModCamPos.Z,
							0, -1, 0, _ModCamPos.Y,
							0, 0, 0, 1);
					break;
			}



			// Copies Projection and multiplies by Model, so points only need one transform.
			_ProjectionModel.Set(_Projection);
			_ProjectionModel.Mul(_Model);
		}
		/// <summary>
		/// Requires a prior Update. The point is overwritten in place with pixel coordinates.
		/// </summary>
		public void Project(ref Point pnt)
		{
			Transform(pnt);
			Division(pnt);
		}
		/// <summary>
		/// Shifts the camera position and target by the same offset. This offset is dx along Model
		/// elements 0-2 plus dy along elements 4-6, so the view direction is kept. Update then runs
		/// so the matrices follow the move.
		/// </summary>
		public void TranslateCamera(double dx, double dy)
		{
			double lxx = _Model.GetM(0) * dx;
			double lxy = _Model.GetM(1) * dx;
			double lxz = _Model.GetM(2) * dx;

			double lyx = _Model.GetM(4) * dy;
			double lyy = _Model.GetM(5) * dy;
			double lyz = _Model.GetM(6) * dy;

			CameraPosition.X += lxx + lyx;
			CameraPosition.Y += lxy + lyy;
			CameraPosition.Z += lxz + lyz;


			CameraTarget.X += lxx + lyx;
			CameraTarget.Y += lxy + lyy;
			CameraTarget.Z += lxz + lyz;


			Update();
		}
		protected System.Drawing.Color _ClearColor;
		protected Point tmpP1;
		protected Point tmpP2;
		protected Matrix4 _ObjectTransform;

		protected string _ViewerVersion;

		protected double _FinalFov;
		/// <summary>
		/// Set only by Initialize. It guards the scratch points tmpP1 and tmpP2.
		/// </summary>
		private bool _IsInitialized;

		public bool IsInitialized
		{
			get
			{
				return _IsInitialized;
			}
		}

		public virtual void Initialize()
		{
			tmpP1 = new Point();
			tmpP2 = new Point();
			_IsInitialized = true;
		}
		public bool EnableGrid
		{
			get
			{
				return _EnableGrid;
			}
			set
			{
				_EnableGrid = value;
			}
		}
		/// <summary>
		/// Draws lines in the local y=0 plane of gridPlane. Integer steps map to step/5 world
		/// units. Minor lines are drawn first in the lightest colour, then lines at multiples of 5
		/// on top, with the line at 0 darkest. Default -10..40 gives X lines from -2 to 8.
		/// </summary>
		protected virtual void DrawGrid(Matrix4 gridPlane, int gridMin1, int gridMax1, int gridMin2, int gridMax2)
		{
			if (!_EnableGrid)
				return;

			double t = 0.0f;
			_GridPen.Color = System.Drawing.Color.FromArgb(128, 230, 230, 230);

			double gridmin1 = (double)gridMin1 / 5.0f;
			double gridmax1 = (double)gridMax1 / 5.0f;
			double gridmin2 = (double)gridMin2 / 5.0f;
			double gridmax2 = (double)gridMax2 / 5.0f;

			// Minor lines parallel to the first axis. C# % keeps the sign, so -3 % 5 is -3 and
			// still counts as minor.
			for (int x = gridMin2; x <= gridMax2; ++x)
			{
				if (x % 5 == 0)
					continue;
				t = (double)x / 5.0f;
				tmpP1.Set(gridmin1, 0, t);
				tmpP2.Set(gridmax1, 0, t);
				gridPlane.Transform(tmpP1);
				gridPlane.Transform(tmpP2);
				DrawLine(_GridPen, tmpP1, tmpP2);

			}
			for (int x = gridMin1; x <= gridMax1; ++x)
			{
				if (x % 5 == 0)
					continue;
				t = (double)x / 5.0f;
				tmpP1.Set(t, 0, gridmin2);
				tmpP2.Set(t, 0, gridmax2);
				gridPlane.Transform(tmpP1);
				gridPlane.Transform(tmpP2);
				DrawLine(_GridPen, tmpP1, tmpP2);
			}
			// Major lines. The pen colour is chosen per line, because the zero line uses a darker
			// shade.
			for (int x = gridMin2; x <= gridMax2; ++x)
			{
				if (x % 5 != 0)
					continue;
				if (x != 0)
					_GridPen.Color = System.Drawing.Color.FromArgb(128, 190, 190, 190);
				else
					_GridPen.Color = System.Drawing.Color.FromArgb(128, 64, 64, 64);

				t = (double)x / 5.0f;
				tmpP1.Set(gridmin1, 0, t);
				tmpP2.Set(gridmax1, 0, t);
				gridPlane.Transform(tmpP1);
				gridPlane.Transform(tmpP2);
				DrawLine(_GridPen, tmpP1, tmpP2);

			}
			for (int x = gridMin1; x <= gridMax1; ++x)
			{
				if (x % 5 != 0)
					continue;
				if (x != 0)
					_GridPen.Color = System.Drawing.Color.FromArgb(128, 190, 190, 190);
				else
					_GridPen.Color = System.Drawing.Color.FromArgb(128, 64, 64, 64);
				t = (double)x / 5.0f;
				tmpP1.Set(t, 0, gridmin2);
				tmpP2.Set(t, 0, gridmax2);
				gridPlane.Transform(tmpP1);
				gridPlane.Transform(tmpP2);
				DrawLine(_GridPen, tmpP1, tmpP2);
			}
		}
		protected void Transform(Point pnt)
		{
            _ProjectionModel.Transform(pnt);
		}
		/// <summary>
		/// Divides by W, then maps -1..1 to pixels. Perspective mode flips X and parallel mode
		/// flips Y. With a width of 800, x 0.5 becomes 0.5·400+400 = 600.
		/// </summary>
		protected void Division(Point pnt)
		{
			switch (_ProjectionType)
			{
				case ProjectionType.Perspective:
					pnt.X = -pnt.X / pnt.W;
					pnt.Y /= pnt.W;
					break;
				case ProjectionType.Parallel:
					pnt.X /= pnt.W;
					pnt.Y = -pnt.Y / pnt.W;
					break;
			}

			pnt.X *= (double)_Viewport.Width * 0.5f;
			pnt.Y *= (double)_Viewport.Height * 0.5f;

			pnt.X += (double)_Viewport.Width * 0.5f;
			pnt.Y += (double)_Viewport.Height * 0.5f;
		}
		protected System.Drawing.Rectangle _Viewport;
		protected double _ViewportRatio;
		protected System.Windows.Forms.Control _ParentCtrl;
		public System.Collections.Generic.List<HlpObject> _Helpers;

		protected int _MouseX;
		protected int _MouseY;

		/// <summary>
		/// The grid is drawn before the scene when the camera is above it (Y &gt; 0), and in End
		/// when below. At Y exactly 0 it is not drawn at all.
		/// </summary>
		public virtual void Begin()
		{
			if (_CameraPosition.Y > 0 && _DrawGrid)
				DrawGrid(_GridPlaneXZ, _GridPlaneXZMinX, _GridPlaneXZMaxX, _GridPlaneXZMinZ, _GridPlaneXZMaxZ);
		}
		protected virtual void DrawHelpers()
		{
			for (int i = 0; i < _Helpers.Count; ++i)
			{
				_Helpers[i].Draw(this);
			}
		}
		/// <summary>
		/// Draws the grid if the camera is below it, then every helper in list order. Finally it
		/// places the version string so its measured box touches the bottom-right viewport corner.
		/// </summary>
		public virtual void End()
		{
			if (_CameraPosition.Y < 0 && _DrawGrid)
				DrawGrid(_GridPlaneXZ, _GridPlaneXZMinX, _GridPlaneXZMaxX, _GridPlaneXZMinZ, _GridPlaneXZMaxZ);

			DrawHelpers();

            System.Drawing.SizeF size = StringSize(_ViewerVersion, true);
            int vY = _Viewport.Height - (int)size.Height;
            int vX = _Viewport.Width - (int)size.Width;

            DrawString(_ViewerVersion, vX, vY, System.Drawing.Color.FromArgb(232, 232, 232), true);
		}
		/// <summary>
		/// Inverts Division for a pixel. Y is flipped, both axes are centred and scaled to -1..1,
		/// then scaled by the near distance and the half-extent from the last Update. The result is
		/// moved into world space with Model elements 0-10 plus the zoomed camera position. Both
		/// projection branches scale x by -F and y by F·ratio. For example, x = 600 on an 800-wide
		/// view gives 0.5 before scaling.
		/// </summary>
		public void ProjectOnProjectionPlane(int x, int y, Point point)
		{
			double _x = x;
			double _y = _Viewport.Height - y;
			double _z = _CameraNear;

			_x -= _Viewport.Width / 2d;
			_y -= _Viewport.Height / 2d;

			_x /= _Viewport.Width / 2d;
			_y /= _Viewport.Height / 2d;

			_x *= -_CameraNear;
			_y *= _CameraNear;

            switch (_ProjectionType)
            {
                case ProjectionType.Perspective:
                    _x *= -_FinalFov;
                    _y *= _FinalFov * _ViewportRatio;
                    break;
                case ProjectionType.Parallel:
                    _x *= (-_FinalFov - _FinalFov) * 0.5f;
                    _y *= (_FinalFov * _ViewportRatio + _FinalFov * _ViewportRatio) * 0.5f;
                    break;
            }

            _ModCamPos.Set(_CameraPosition);

			if (_ProjectionType == ProjectionType.Perspective)
			{
				_ModCamPos.Set(_CameraPosition);
				_ModCamPos.Sub(CameraTarget);
				_ModCamPos.Mul(_Zoom);
				_ModCamPos.Add(CameraTarget);
			}

			point.Set(_Model.GetM(0) * _x + _Model.GetM(4) * _y + _Model.GetM(8) * _z + _ModCamPos.X,
					   _Model.GetM(1) * _x + _Model.GetM(5) * _y + _Model.GetM(9) * _z + _ModCamPos.Y,
					   _Model.GetM(2) * _x + _Model.GetM(6) * _y + _Model.GetM(10) * _z + _ModCamPos.Z);
		}
		protected System.Drawing.Pen _CursorPen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(128, 0, 0, 0));
		/// <summary>
		/// Draws three 0.5-long lines through p. Two lie in the XZ plane along orientation elements
		/// 0-1 and 4-5. The third is vertical, running from y=0 to 0.25 past p on p's side of the
		/// ground.
		/// </summary>
		public virtual void DrawCursor(Point p, Matrix4 _Orientation)
		{
			dp1.Set(p);
			dp2.Set(p);
			dp1.X += _Orientation.GetM(0) * 0.25f;
			dp1.Z += _Orientation.GetM(1) * 0.25f;
			dp2.X -= _Orientation.GetM(0) * 0.25f;
			dp2.Z -= _Orientation.GetM(1) * 0.25f;

			DrawLine(_CursorPen, dp1, dp2);

			dp1.Set(p);
			dp2.Set(p);
			dp2.Y += dp1.Y < 0 ? -0.25f : 0.25f;
			dp1.Y = 0;

			DrawLine(_CursorPen, dp1, dp2);

			dp1.Set(p);
			dp2.Set(p);
			dp1.X += _Orientation.GetM(4) * 0.25f;
			dp1.Z += _Orientation.GetM(5) * 0.25f;
			dp2.X -= _Orientation.GetM(4) * 0.25f;
			dp2.Z -= _Orientation.GetM(5) * 0.25f;

			DrawLine(_CursorPen, dp1, dp2);
		}
		/// <summary>
		/// Draws an axis-aligned cross in the XZ plane, with half-length 0.25, through p.
		/// </summary>
		public virtual void DrawCursor(Point p)
		{
			dp1.Set(p);
			dp2.Set(p);
			dp1.X += 0.25f;
			dp1.Z += 0.0f;
			dp2.X -= 0.25f;
			dp2.Z -= 0.0f;

			DrawLine(_CursorPen, dp1, dp2);

			dp1.Set(p);
			dp2.Set(p);
			dp1.X += 0.0f;
			dp1.Z += 0.25f;
			dp2.X -= 0.0f;
			dp2.Z -= 0.25f;

			DrawLine(_CursorPen, dp1, dp2);
		}
		/// <summary>
		/// Scratch endpoints shared by both DrawCursor overloads.
		/// </summary>
		protected Point dp1 = new Point();
		protected Point dp2 = new Point();

		/// <summary>
		/// Unit axes. Crossing the vector with each of them yields perpendicular candidates for the
		/// arrowhead.
		/// </summary>
		private Point _ad = new Point(1, 0, 0);
		private Point _bd = new Point(0, 1, 0);
		private Point _cd = new Point(0, 0, 1);

		private Point _D = new Point();
		private Point _AX = new Point();
		private Point _BX = new Point();
		private Point _CX = new Point();
		private Point _xd = new Point();
		private Point _yd = new Point();

		private Point _a = new Point();
		private Point _b = new Point();
		private Point _c = new Point();
		private Point _d = new Point();

		/// <summary>
		/// Draws a line plus an arrowhead of length k at p2. Culling is turned off so the head
		/// shows from every side. It is restored after the try, even when an exception is
		/// swallowed.
		/// </summary>
		public virtual void DrawVector(System.Drawing.Pen pen, Point p1, Point p2, double k)
		{
			bool cullState = Culling;
			Culling = false;
			try
			{
				_D.Set(p1, p2);
				double length = _D.Length();

				// Shrinks the head for short vectors: length 0.5 with k 0.2 gives k 0.1.
				if (length < 1.0f)
					k *= length;
				DrawLine(pen, p1, p2);

				_AX.CrossProd(ref _D, ref _ad);
				_BX.CrossProd(ref _D, ref _bd);
				_CX.CrossProd(ref _D, ref _cd);

				double lA = _AX.Length();
				double lB = _BX.Length();
				double lC = _CX.Length();

				// Uses the cross product with the largest length, meaning the axis most
				// perpendicular to the vector. This gives a stable perpendicular xd, and yd is
				// then taken perpendicular to both.
				if (lA >= lB && lA >= lC)
				{
					_xd.Set(_AX);
					_xd.Mul(1 / lA);
					_yd.CrossProd(ref _D, ref _xd);
				}
				else if (lB >= lA && lB >= lC)
				{
					_xd.Set(_BX);
					_xd.Mul(1 / lB);
					_yd.CrossProd(ref _D, ref _xd);
				}
				else if (lC >= lA && lC >= lB)
				{
					_xd.Set(_CX);
					_xd.Mul(1 / lC);
					_yd.CrossProd(ref _D, ref _xd);
				}

				double kms = 0.5f;

				_xd.Normalize();
				_yd.Normalize();

				_xd.Mul(k * kms);
				_yd.Mul(k * kms);

				_D.Normalize();
				_D.Mul(-k);

				// The head's base lies k back from p2 along the vector and extends ±0.5k along xd
				// and yd.
				_a.Set(p2);
				_b.Set(p2);
				_c.Set(p2);
				_d.Set(p2);

				_b.Add(_D);
				_b.Add(_yd);

				_c.Add(_D);
				_c.Sub(_yd);

				// The array holds references to _a, _b and _c. After these points are reset below,
				// drawing it again renders the second triangle, built across xd.
				Point[] _polyY = new Point[] { _a, _b, _c };

				DrawPoly(null, pen.Color, _polyY);

				_a.Set(p2);
				_b.Set(p2);
				_c.Set(p2);

				_b.Add(_D);
				_b.Add(_xd);

				_c.Add(_D);
				_c.Sub(_xd);

				DrawPoly(null, pen.Color, _polyY);

				// Quad closing the head's base, built from the same four point objects once they
				// are reset below.
				Point[] _polyX = new Point[] { _a, _b, _c, _d };

				_a.Set(p2);
				_b.Set(p2);
				_c.Set(p2);
				_d.Set(p2);

				_a.Add(_D);
				_b.Add(_D);
				_c.Add(_D);
				_d.Add(_D);

				_a.Add(_xd);
				_b.Add(_yd);
				_c.Sub(_xd);
				_d.Sub(_yd);

				DrawPoly(null, pen.Color, _polyX);
			}
			catch (Exception)
			{
			}

			Culling = cullState;
		}
		public virtual void DrawLine(System.Drawing.Pen pen, Point p1, Point p2)
		{
		}
		public virtual void DrawVector(System.Drawing.Pen pen, Point p1, Point p2)
		{
		}
		protected virtual void DrawRectangle(System.Drawing.Pen pen, System.Drawing.Brush brush, float x, float y, float width, float height)
		{
		}
		protected bool _Culling = true;
		public virtual bool Culling
		{
			get
			{
				return _Culling;
			}
			set
			{
				_Culling = value;
			}
		}
		/// <summary>
		/// True when the negated z of (p1-p0)×(p2-p0) is positive. For (0,0),(0,1),(1,0) the cross
		/// product is -1, so the polygon is visible. Reversing the order hides it.
		/// </summary>
		protected bool IsPolyVisible(System.Drawing.PointF[] poly)
		{
			return (-(float)((poly[1].X - poly[0].X) * (poly[2].Y - poly[0].Y) - (poly[1].Y - poly[0].Y) * (poly[2].X - poly[0].X)) > 0.0f);
		}
		public virtual void DrawPoly(System.Drawing.Pen pen, System.Drawing.Color brush, Point[] poly)
		{
		}
		public virtual void DrawPoly(System.Drawing.Pen pen, System.Drawing.Color brush, Point[] poly, bool cullFace)
		{
		}
		/// <summary>
		/// Emits the six faces with vertices 0-3 at the start height and 4-7 at the top. The bottom
		/// face is listed in reverse order to the top. _poly is a shared array refilled for each
		/// face.
		/// </summary>
		protected void DrawBoxWalls(System.Drawing.Pen pen, System.Drawing.Color fillColor)
		{
			_poly[0] = box[0];
			_poly[1] = box[3];
			_poly[2] = box[2];
			_poly[3] = box[1];
			DrawPoly(pen, fillColor, _poly);

			_poly[0] = box[4];
			_poly[1] = box[5];
			_poly[2] = box[6];
			_poly[3] = box[7];
			DrawPoly(pen, fillColor, _poly);

			_poly[0] = box[0];
			_poly[1] = box[1];
			_poly[2] = box[5];
			_poly[3] = box[4];
			DrawPoly(pen, fillColor, _poly);

			_poly[0] = box[3];
			_poly[1] = box[7];
			_poly[2] = box[6];
			_poly[3] = box[2];
			DrawPoly(pen, fillColor, _poly);

			_poly[0] = box[0];
			_poly[1] = box[4];
			_poly[2] = box[7];
			_poly[3] = box[3];
			DrawPoly(pen, fillColor, _poly);

			_poly[0] = box[1];
			_poly[1] = box[2];
			_poly[2] = box[6];
			_poly[3] = box[5];
			DrawPoly(pen, fillColor, _poly);
		}
		/// <summary>
		/// Corners go X first, then Z, on the start-height face. Each corner is then transformed in
		/// place by ObjectTransform when one is set.
		/// </summary>
		protected void InitializeBox(Point start, Point dim)
		{
			box[0].Set(start.X, start.Y, start.Z);
			box[1].Set(start.X + dim.X, start.Y, start.Z);
			box[2].Set(start.X + dim.X, start.Y, start.Z + dim.Z);
			box[3].Set(start.X, start.Y, start.Z + dim.Z);
			box[4].Set(start.X, start.Y + dim.Y, start.Z);
			box[5].Set(start.X + dim.X, start.Y + dim.Y, start.Z);
			box[6].Set(start.X + dim.X, start.Y + dim.Y, start.Z + dim.Z);
			box[7].Set(start.X, start.Y + dim.Y, start.Z + dim.Z);

			if (_ObjectTransform != null)
			{
				for (int i = 0; i < 8; ++i)
				{
					_ObjectTransform.Transform(box[i]);
				}
			}
		}
		public virtual void DrawBox(System.Drawing.Pen pen, System.Drawing.Color brush, Point start, Point dim, ref HlpMesh mesh)
		{
			InitializeBox(start, dim);
			DrawBoxWalls(pen, brush);
		}
		public virtual void DrawBox(System.Drawing.Pen pen, System.Drawing.Color brush, Point start, Point dim)
		{
			InitializeBox(start, dim);
			DrawBoxWalls(pen, brush);
		}
		/// <summary>
		/// Unprojects the pixel onto the near plane, which requires Initialize for tmpP1.
		/// Perspective rays start at the zoomed camera position and point toward that near-plane
		/// point. Parallel rays use Model elements 8-10 as the direction, starting from the
		/// unprojected point moved by that direction.
		/// </summary>
		public void ViewRay(int x, int y, Point rayStart, Point rayDirection)
		{
			ProjectOnProjectionPlane(x, y, tmpP1);
			switch (_ProjectionType)
			{
				case ProjectionType.Perspective:
					{
						_ModCamPos.Set(_CameraPosition);
						_ModCamPos.Set(_CameraPosition);
						_ModCamPos.Sub(CameraTarget);
						_ModCamPos.Mul(_Zoom);
						_ModCamPos.Add(CameraTarget);
						rayStart.Set(_ModCamPos);
						rayDirection.Set(_ModCamPos, tmpP1);
						break;
					}
				case ProjectionType.Parallel:
					{
						rayDirection.Set(_Model.GetM(8), _Model.GetM(9), _Model.GetM(10));
						rayStart.Set(tmpP1);
						rayStart.Add(rayDirection);
						break;
					}
			}
		}
		public virtual void DrawString(string str, int x, int y)
		{
		}
		public virtual void DrawString(string str, int x, int y, System.Drawing.Color color, bool bold)
		{
		}
		public virtual void DrawString(string str, int x, int y, System.Drawing.Brush brush)
		{
		}
		public virtual void DrawString(string str, int x, int y, System.Drawing.Brush brush, System.Drawing.Font font)
		{
		}
		/// <summary>
		/// Multiplies the channels as fractions: 200 and 128 give 200/255·128/255·255 ≈ 100.4,
		/// which becomes 100. The existing alpha of output is kept.
		/// </summary>
		public static void Modulate(System.Drawing.Color in1, System.Drawing.Color in2, ref System.Drawing.Color output)
		{
			double r1 = ((double)in1.R) / 255;
			double g1 = ((double)in1.G) / 255;
			double b1 = ((double)in1.B) / 255;

			double r2 = ((double)in2.R) / 255;
			double g2 = ((double)in2.G) / 255;
			double b2 = ((double)in2.B) / 255;

			int r = (int)(r1 * r2 * 255);
			int g = (int)(g1 * g2 * 255);
			int b = (int)(b1 * b2 * 255);

			r = r > 255 ? 255 : r;
			g = g > 255 ? 255 : g;
			b = b > 255 ? 255 : b;

			output = System.Drawing.Color.FromArgb(output.A, r, g, b);
		}
		/// <summary>
		/// Adds mod, in 0..1 units, to each channel with an upper clamp at 255. R 100 with mod 0.5
		/// gives (0.392+0.5)·255 ≈ 227. The alpha of output is kept.
		/// </summary>
		public static void Add(System.Drawing.Color in1, double mod, ref System.Drawing.Color output)
		{
			double r1 = ((double)in1.R) / 255;
			double g1 = ((double)in1.G) / 255;
			double b1 = ((double)in1.B) / 255;

			int r = (int)((r1 + mod) * 255);
			int g = (int)((g1 + mod) * 255);
			int b = (int)((b1 + mod) * 255);

			r = r > 255 ? 255 : r;
			g = g > 255 ? 255 : g;
			b = b > 255 ? 255 : b;

			output = System.Drawing.Color.FromArgb(output.A, r, g, b);
		}
		public virtual void Dispose()
		{
		}
	}
}
