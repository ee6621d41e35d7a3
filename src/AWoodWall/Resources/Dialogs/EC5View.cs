/*
 * Hosts a three-tab viewer over a swappable renderer. The tabs show the whole floor, a single wall
 * assembly and a report. Every mouse move casts a view ray that picks the nearest wall assembly,
 * stud and, in some modes, opening. The AppMode value chosen from the menus then decides what
 * clicks and drags do: select working assemblies, draw an opening rectangle, drag a
 * keyboard-placed rectangle, or delete or modify openings. One rectangle helper is reused for
 * every opening edit and is on screen only while it is in the renderer's helper list. Camera
 * orbit, zoom and projection are saved per tab and restored when the tab changes.
 */
using System;

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using REX.Common;

using REX.AWoodWall.Resources.Strings;
using System.Xml.Serialization;

namespace REX.AWoodWall.Resources.Dialogs
{
    /// <summary>
    /// Windows Forms control that owns the renderer, the viewer panel, the report control and all
    /// interaction state for the structure and wall views.
    /// </summary>
    internal class EC5View : REXExtensionControl
    {
        /// <summary>
        /// Loads the named assembly from the folder of the executing assembly and creates the named
        /// type from it. The working directory is changed only for the duration of LoadFrom. The
        /// result is null when loading fails, when any exception is thrown, or when InstanceName is
        /// empty.
        /// </summary>
        object CreateAssemblyClass(String File, String InstanceName)
        {
            String oldDir = System.Environment.CurrentDirectory;
            String newDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Removes the assembly's simple name plus four characters for the extension, leaving
            // the folder with its trailing separator; for example "C:\app\Foo.dll" (14 characters)
            // with name "Foo" keeps 14 - 3 - 4 = 7 characters, "C:\app\", so File can be appended
            // directly.
            newDir = newDir.Substring(0, newDir.Length - System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.Length - 4);
            System.Environment.CurrentDirectory = newDir;
            try
            {
                System.Reflection.Assembly a = System.Reflection.Assembly.LoadFrom(newDir + File);
                // Restored right after the load so the rest of the method, including the early
                // returns, runs with the caller's directory.
                System.Environment.CurrentDirectory = oldDir;
                if (a == null)
                    return null;


                if (InstanceName == "") return null;

                // Assembly.CreateInstance returns null when the type is not found in the assembly,
                // so a bad InstanceName also yields null.
                return a.CreateInstance(InstanceName);
            }
            catch
            {
                // Any exception, including one from CreateInstance, restores the directory and
                // turns into a null result.
                System.Environment.CurrentDirectory = oldDir;
                return null;
            }
        }

        /// <summary>
        /// Builds a renderer of the requested kind. GDI is constructed directly, while DirectX is
        /// created by reflection from Renderer.dll. A failed load, a failed cast to Renderer or an
        /// unlisted type all give null.
        /// </summary>
        Renderer CreateRenderer(Renderer.ViewerType type)
        {
            Renderer viewRenderer = null;

            switch(type)
            {
                case Renderer.ViewerType.GDI:
                    viewRenderer = new RendererGDI();
                    break;

                case Renderer.ViewerType.DirectX:
                    try
                    {
                        // The cast throws if the created object is not a Renderer; the catch below
                        // turns that into null as well.
                        viewRenderer = (Renderer)CreateAssemblyClass("Renderer.dll", "REX.AWoodWall.RendererMDX");
                    }
                    catch
                    {
                        viewRenderer = null;
                    }
                    break;
            }            
            return viewRenderer;
        }

        /// <summary>
        /// Creates the requested renderer and attaches it to viewPanel. If creation returns null or
        /// SetParentControl throws, it drops back to GDI and clears _DxRendererFound, which
        /// UpdateToolBar uses to disable the DirectX menu item.
        /// </summary>
        void InitializeRenderer(Renderer.ViewerType type)
        {
            bool InitRendererFailed = false;

            ViewRenderer = CreateRenderer(type);                        
            if (ViewRenderer == null)
            {
                InitRendererFailed = true;
                _DxRendererFound = false;
            }
            else
            {
                try
                {
                    ViewRenderer.SetParentControl(viewPanel);
                }
                catch
                {
                    InitRendererFailed = true;
                    _DxRendererFound = false;
                }
            }

            // The GDI fallback is not wrapped in a try block, so an exception from it reaches the
            // caller.
            if (InitRendererFailed)
            {
                ViewRenderer = CreateRenderer(Renderer.ViewerType.GDI);
                ViewRenderer.SetParentControl(viewPanel);
            }
        }

        #region Public properties
        /// <summary>
        /// Current zoom handed to the renderer by UpdateViewer; the mouse wheel changes it and
        /// keeps it at 0.001 or above.
        /// </summary>
        protected double _Zoom = 1;

        /// <summary>
        /// Report control created in the constructor and placed on the report tab the first time
        /// that tab is shown.
        /// </summary>
        public uctrlReport Report
        {
            get { return _Report; }
        }
        #endregion

        #region Private variables
        /// <summary>
        /// Zoom saved for the structure tab and restored into _Zoom when that tab is shown again.
        /// </summary>
        protected double _SZoom = 1;
        /// <summary>
        /// Zoom saved for the wall tab; InitWallAssembly also writes its fitted zoom here.
        /// </summary>
        protected double _WZoom = 1;

        /// <summary>
        /// Projection restored when the wall tab is shown; ResetViewer sets it back to Parallel.
        /// </summary>
        protected Renderer.ProjectionType _WProjection = Renderer.ProjectionType.Parallel;
        #endregion

        #region Protected variables

        /// <summary>
        /// Camera position and target copied from the renderer when leaving the structure tab for
        /// the wall tab.
        /// </summary>
        protected Point _SCamPosition = new Point();
        protected Point _SCamTarget = new Point();
        /// <summary>
        /// Projection restored when the structure tab is shown; saved when leaving it and changed
        /// by the projection menu items while on tab 0.
        /// </summary>
        protected Renderer.ProjectionType _SProjection;

        /// <summary>
        /// Camera position and target copied from the renderer when leaving the wall tab for the
        /// structure tab.
        /// </summary>
        protected Point _WCamPosition = new Point();
        protected Point _WCamTarget = new Point();

        /// <summary>
        /// Wall assemblies chosen for work; index 0 is the target of keyboard opening placement.
        /// Clicks and SetWorkingWallAssembly fill it, and Highlight tints its members.
        /// </summary>
        private List<WallAssembly> _WorkingWallAssemblies = new List<WallAssembly>();

        /// <summary>
        /// The CurrentAppMode setter moves the old value into _PreviousAppMode, which lets it
        /// detect a modify-then-keyboard-add sequence.
        /// </summary>
        protected AppMode _CurrentAppMode = AppMode.None;
        protected AppMode _PreviousAppMode = AppMode.None;

        /// <summary>
        /// Grid used to snap the first corner of a rectangle drawn in AddOpening mode.
        /// </summary>
        private double _GridStep = 0.01;

        /// <summary>
        /// Hit point of the nearest wall assembly under the mouse; Draw places the cursor there and
        /// prints it as coordinates in the wall view.
        /// </summary>
        private Point _TestRayPoint = new Point();
        /// <summary>
        /// View ray refreshed on every mouse move; click handlers reuse it, so a click acts on the
        /// ray from the last move event.
        /// </summary>
        private Point _MouseRayStart = new Point();
        private Point _MouseRayDirection = new Point();
        /// <summary>
        /// Scratch point that receives each TestRay hit before the nearest one is kept.
        /// </summary>
        private Point _point = new Point();

        /// <summary>
        /// Pixel positions where buttons went down; the middle and right ones are moved to the
        /// current position on each drag event so every move adds only its own delta.
        /// </summary>
        protected Point _LmbDown = new Point();
        protected Point _MmbDown = new Point();
        protected Point _RmbDown = new Point();

        /// <summary>
        /// Orbit angles in degrees, with X turning about Y and Y turning about X in UpdateViewer.
        /// The S and W copies hold the values for the structure and wall tabs.
        /// </summary>
        protected Point _SOrbitPosition = new Point();
        protected Point _WOrbitPosition = new Point();
        protected Point _OrbitPosition = new Point();
        #endregion

        #region Public variables
        /// <summary>
        /// Last mouse position over the panel, updated on every move.
        /// </summary>
        public int MousePosX = 0;
        public int MousePosY = 0;
        /// <summary>
        /// Active renderer; replaced by SwitchRenderer and disposed in Dispose.
        /// </summary>
        public Renderer ViewRenderer;
        #endregion

        /// <summary>
        /// The extension passed to the constructor, cast once for the calls this control makes to
        /// it.
        /// </summary>
        private Extension _Extension;

        /// <summary>
        /// InitializeComponent must run first because the renderer setup uses viewPanel. The
        /// renderer starts with an empty boundary, a full-panel viewport and perspective
        /// projection, before any floor or wall assembly is assigned.
        /// </summary>
        public EC5View(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();

            viewPanel.KeyPressed += new ViewerPanel.EventKeyPressed(viewPanel_KeyPressed);

            // DirectX is tried first; InitializeRenderer falls back to GDI if it cannot be created
            // or attached.
            InitializeRenderer(Renderer.ViewerType.DirectX);
            ViewRenderer.SetBoundary(new Point(0, 0, 0), new Point(0, 0, 0));
            ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
            ViewRenderer.Projection = Renderer.ProjectionType.Perspective;
            UpdateViewer();
            {
                // The report below is built from _Extension, so this cast has to come first.
                _Extension = (Extension)Ext;


                viewPanel.MouseWheel += new MouseEventHandler(viewPanel_MouseWheel);
            }
            {
                _Report = new uctrlReport(_Extension);

                // The grid and ghost-structure items are shown only when their registry flags are
                // set; both flags default to false when absent.
                siatkaToolStripMenuItem.Visible = EC5Utils.GetRegBool("ViewerGrid", false);
                ghostStructureToolStripMenuItem.Visible = EC5Utils.GetRegBool("GhostStructure", false);
            }
        }

        /// <summary>
        /// Frames the single wall assembly. The camera target is the midpoint of its local start
        /// and end points with Y and Z exchanged, the same swap applied wherever model points reach
        /// the renderer. The position starts at that midpoint moved 10 along Z. The zoom is then
        /// raised step by step until the assembly's position projects far enough inside the panel.
        /// </summary>
        void InitWallAssembly()
        {
            ViewRenderer.SetBoundary(_EC5WallAssembly.GetLocalStartPoint(),
                                     _EC5WallAssembly.GetLocalEndPoint());
            ViewRenderer.CameraTarget.Set(_EC5WallAssembly.GetLocalStartPoint());
            ViewRenderer.CameraTarget.Add(_EC5WallAssembly.GetLocalEndPoint());
            ViewRenderer.CameraTarget.Mul(0.5);
            ViewRenderer.CameraTarget.SwapYZ();

            ViewRenderer.CameraPosition.Set(_EC5WallAssembly.GetLocalStartPoint());
            ViewRenderer.CameraPosition.Add(_EC5WallAssembly.GetLocalEndPoint());
            ViewRenderer.CameraPosition.Mul(0.5);
            ViewRenderer.CameraPosition.SwapYZ();

            ViewRenderer.CameraPosition.Z += - 10;

            // Built with the same two-point Set as CameraOrbit below, whose result UpdateViewer
            // adds to the target as an offset; adding p moves the position by that offset once
            // more.
            p.Set(ViewRenderer.CameraTarget, ViewRenderer.CameraPosition);
            ViewRenderer.CameraPosition.Add(p);

            // The orbit holds the target-to-position offset that UpdateViewer rotates by the orbit
            // angles and adds back to the target.
            ViewRenderer.CameraOrbit.Set(ViewRenderer.CameraTarget, ViewRenderer.CameraPosition);

            _Zoom = 1;

            Point t = new Point();
            t.X = 0;
            t.Y = viewPanel.Height;
            // t starts at (0, panel height) so the loop runs at least once. Each pass applies the
            // current zoom, adds 0.01, and projects the assembly position. The loop ends once the
            // projected X is at least 20 and Y is at most height - 40. Because the increment comes
            // after UpdateViewer, the final _Zoom is 0.01 above the zoom that passed the test; if
            // 1.00 already passes, _Zoom ends at 1.01.
            while ((t.X < 20) || (t.Y> (viewPanel.Height-40)))
            {
                t.Set(_EC5WallAssembly.Position);
                t.SwapYZ();
                UpdateViewer();
                _Zoom += 0.01;
                ViewRenderer.Project(ref t);
            }
            // Keeps the fitted zoom as the wall tab's saved zoom.
            _WZoom = _Zoom;
        }
        /// <summary>
        /// Shows or hides the toolbar menus from a combination of ViewerMenuItem flags. EditOpening
        /// (1) and EditLoads (2) are separate bits, so passing 3 shows both menus.
        /// </summary>
        public void EnableViewerMenuItems(ViewerMenuItem vmt)
        {
            menuView.Visible = (vmt & ViewerMenuItem.Viewer) == 0;
            menuEditOpening.Visible = ((vmt & ViewerMenuItem.EditOpening) == ViewerMenuItem.EditOpening);
            menuLoads.Visible = ((vmt & ViewerMenuItem.EditLoads) == ViewerMenuItem.EditLoads);

            {
                bool add = EC5Utils.GetRegBool("AddOpeningIn3D", false);
                // The edit menu is enabled off the structure tab (index 0), or when the menu is
                // hidden, or when the AddOpeningIn3D registry flag is true; on the structure tab
                // with the flag off it is disabled.
                menuEditOpening.Enabled = ((viewerTab.SelectedIndex != 0) || (!menuEditOpening.Visible)) | add;
            }
        }

        /// <summary>
        /// Frames the whole floor. The boundary box is computed first because both the renderer
        /// boundary and the camera come from its corners. The target is the box midpoint and the
        /// position is the same midpoint with Z set to zero. Then 2.5 times their two-point offset
        /// is added to the position before the renderer is updated.
        /// </summary>
        void InitFloor()
        {
            _EC5Floor.CalculateBoundaryBox();
            ViewRenderer.SetBoundary(_EC5Floor.FloorBoundaryMin,
                                     _EC5Floor.FloorBoundaryMax);
            ViewRenderer.CameraTarget.Set(_EC5Floor.FloorBoundaryMin);
            ViewRenderer.CameraTarget.Add(_EC5Floor.FloorBoundaryMax);
            ViewRenderer.CameraTarget.Mul(0.5);
            ViewRenderer.CameraTarget.SwapYZ();                    

            ViewRenderer.CameraPosition.Set(_EC5Floor.FloorBoundaryMax);
            ViewRenderer.CameraPosition.Add(_EC5Floor.FloorBoundaryMin);
            ViewRenderer.CameraPosition.Mul(0.5);
            ViewRenderer.CameraPosition.SwapYZ();
            // Applied after the swap, so this zeroes the renderer-space Z of the position.
            ViewRenderer.CameraPosition.Z = 0;


            p.Set(ViewRenderer.CameraTarget,
                      ViewRenderer.CameraPosition);
            // Scales the offset before it is added, placing the position further out than a single
            // offset would.
            p.Mul(2.5);

            ViewRenderer.CameraPosition.Add(p);
            ViewRenderer.CameraOrbit.Set(ViewRenderer.CameraTarget,
                                         ViewRenderer.CameraPosition);
            ViewRenderer.Update();

            for (int i = 0; i < _EC5Floor.WallAssemblies.Count; i++)
            {
                // Assigning false and then true means the final assignment is always a change from
                // false, whatever the flag held before.
                _EC5Floor.WallAssemblies[i].GlobalCoords = false;
                _EC5Floor.WallAssemblies[i].GlobalCoords = true;
            }
        }

        #region Renderer
        #region Renderer switching
        /// <summary>
        /// Replaces the renderer with one of another type and keeps the current projection. It does
        /// nothing if the type is unchanged. The scene's camera is rebuilt by InitFloor or
        /// InitWallAssembly, so orbit offsets and zoom are reset by the switch.
        /// </summary>
        public void SwitchRenderer(Renderer.ViewerType viewerType)
        {
            // Parallel is used only when there was no renderer to copy a projection from.
            Renderer.ProjectionType prevProjection = Renderer.ProjectionType.Parallel;
            if (ViewRenderer != null)
            {
                if (ViewRenderer.Type == viewerType) return;

                prevProjection = ViewRenderer.Projection;
                ViewRenderer.Dispose();
                ViewRenderer = null;
            }

            InitializeRenderer(viewerType);

            ViewRenderer.SetBoundary(new Point(0, 0, 0), new Point(0, 0, 0));
            ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
            ViewRenderer.Projection = prevProjection;
            // Antialiasing follows the menu check; UpdateToolBar leaves that item enabled only for
            // a DirectX renderer.
            ViewRenderer.Antialiasing = antialiasingToolStripMenuItem.Checked;

            // The floor takes priority, matching Draw; the tab change handler keeps one of the two
            // null.
            if (_EC5Floor != null)
            {
                InitFloor();                
            }
            else if (_EC5WallAssembly != null)
            {
                InitWallAssembly();
            }
            
            UpdateViewer();

            Draw();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Applies a projection and refreshes the camera and the picture.
        /// </summary>
        public void SetProjectionType(Renderer.ProjectionType projectionType)
        {
            ViewRenderer.Projection = projectionType;
            UpdateViewer();
            Draw();
        }
        #endregion

        #endregion

        #region Renderer
        #region Protected variables
        #endregion

        #region Methods
        /// <summary>
        /// Makes one assembly the only working one, re-tints all assemblies and redraws.
        /// </summary>
        public void SetWorkingWallAssembly(WallAssembly wallAssembly)
        {
            WorkingWallAssemblies.Clear();
            WorkingWallAssemblies.Add(wallAssembly);
            Highlight();
            Draw();
        }

        /// <summary>
        /// Sets tint and transparency for every assembly on the extension's current floor, from
        /// whether it is the picked one (selected) and whether it is in the working list. Neither:
        /// untinted white, and alpha 0.15 when ghost structure is on both in the menu and in the
        /// registry. Both: modulate 0.15 with (255,128,128). Selected only: modulate 0.15 with
        /// white. Working only: modulate 0 with (255,128,128). In the wall view only the one
        /// assembly is reset to untinted.
        /// </summary>
        void Highlight()
        {
            if (_EC5Floor != null)
            {
                WallAssemblyCol wallAssemblies = _Extension.CurrentFloor.WallAssemblies;
                for (int i = 0; i < wallAssemblies.Count; i++)
                {
                    WallAssembly wallAssembly = wallAssemblies[i];
                    bool working = false;
                    for (int j = 0; j < _WorkingWallAssemblies.Count; j++)
                    {
                        // Membership is tested by reference over the whole list.
                        working |= _WorkingWallAssemblies[j] == wallAssembly;
                    }

                    // Alpha is reset to opaque for every assembly first, so only assemblies that
                    // are neither selected nor working can end up transparent.
                    wallAssemblies[i].AlphaCoeff = 1.0;

                    if (wallAssembly != _SelectedWallAssembly && !working)
                    {
                        wallAssemblies[i].Modulate = 0;
                        wallAssemblies[i].ModulateColor = Color.FromArgb(255, 255, 255);

                        if (_GhostStructure && EC5Utils.GetRegBool("GhostStructure",false))
                            wallAssemblies[i].AlphaCoeff = 0.15;
                    }
                    else if ((wallAssembly == _SelectedWallAssembly) &
                             (working))
                    {
                        wallAssemblies[i].Modulate = 0.15;
                        wallAssemblies[i].ModulateColor = Color.FromArgb(255, 128, 128);
                    }
                    else if (wallAssembly == _SelectedWallAssembly)
                    {

                        wallAssemblies[i].Modulate = 0.15;
                        wallAssemblies[i].ModulateColor = Color.FromArgb(255, 255, 255);
                    }
                    else if (working)
                    {

                        wallAssemblies[i].Modulate = 0;
                        wallAssemblies[i].ModulateColor = Color.FromArgb(255, 128, 128);
                    }
                }
            }
            else if (_EC5WallAssembly != null)
            {
                _EC5WallAssembly.Modulate = 0;
                _EC5WallAssembly.ModulateColor = Color.FromArgb(255, 255, 255);
            }
        }

        /// <summary>
        /// Assembly and stud under the mouse ray, refreshed on each move by FindWallAssembly.
        /// </summary>
        WallAssembly _SelectedWallAssembly = null;
        Stud _SelectedStud = null;
        /// <summary>
        /// Opening under the mouse in the delete, modify and select-opening modes.
        /// </summary>
        private Opening _SelectedOpening = null;
        /// <summary>
        /// Assembly and interior wall where a rectangle drawn in AddOpening mode was started; the
        /// closing click must land on the same wall for the opening to be created.
        /// </summary>
        private WallAssembly _AddOpeningToAssembly = null;
        private Wall _AddOpeningToWall = null;
        /// <summary>
        /// Set on mouse down and cleared by any mouse move, so a right click cancels the rectangle
        /// only when the mouse did not move between press and release.
        /// </summary>
        private bool _PureSingleClick = false;
        /// <summary>
        /// Buttons held at the last move; Draw hides the add cursor while middle or right is held
        /// for panning or orbiting.
        /// </summary>
        private MouseButtons _MouseButtons;
        /// <summary>
        /// Picks the wall assembly nearest along the ray, marks it selected, and highlights the
        /// stud it hits. Every call first clears the previous selection and stud. The ray is tested
        /// against each floor assembly, or the single wall assembly, and the smallest distance
        /// wins, with the earlier assembly kept on a tie. Returns whether any assembly was picked.
        /// </summary>
        bool FindWallAssembly(Point rayStart, Point rayDirection, bool enableHighlight)
        {
            if (_SelectedWallAssembly != null)
            {
                _SelectedWallAssembly.IsSelected = false;
                _SelectedWallAssembly = null;
            }

            if (_EC5Floor != null)
            {
                double distance = double.MaxValue;
                for (int i = 0; i < _EC5Floor.WallAssemblies.Count; i++)
                {
                    // TestRay writes its hit into _point; it is copied into _TestRayPoint only
                    // when this distance beats the best so far. A distance equal to
                    // double.MaxValue never passes the strict test.
                    double newDistance = _EC5Floor.WallAssemblies[i].TestRay(rayStart, rayDirection, _point);
                    if (newDistance < distance)
                    {
                        distance = newDistance;
                        _SelectedWallAssembly = _EC5Floor.WallAssemblies[i];
                        _TestRayPoint.Set(_point);
                    }
                }
            }
            else if (_EC5WallAssembly != null)
            {
                double distance = double.MaxValue;
                // Same test for the single wall assembly; with only one candidate, any distance
                // below double.MaxValue selects it.
                double newDistance = _EC5WallAssembly.TestRay(rayStart, rayDirection, _point);
                if (newDistance < distance)
                {
                    distance = newDistance;
                    _SelectedWallAssembly = _EC5WallAssembly;
                    _TestRayPoint.Set(_point);
                }
            }
            if (_SelectedStud != null)
            {
                _SelectedStud.IsHighlighted = false;
                _SelectedStud = null;
            }
            if (_SelectedWallAssembly != null)
            {
                _SelectedWallAssembly.IsSelected = true;
                // The stud test uses the stored mouse-ray fields rather than the parameters;
                // MouseMove passes those same fields.
                _SelectedStud = _SelectedWallAssembly.TestRayOnStuds(_MouseRayStart, _MouseRayDirection);
                if (_SelectedStud != null)
                {
                    _SelectedStud.IsHighlighted = true;
                }
            }
            // MouseMove asks for the re-tint only when no button is held, so dragging does not
            // recompute tints.
            if (enableHighlight)
                Highlight();

            return _SelectedWallAssembly != null;
        }
        #endregion
        #endregion

        #region Renderer
        #region Public properties
        /// <summary>
        /// Assigning a floor switches Draw to the floor view and reframes the camera for it;
        /// assigning null leaves the wall assembly, if any, to be drawn. UpdateToolBar runs before
        /// the field changes, so it sees the previous floor state.
        /// </summary>
        public Floor EC5Floor
        {
            get { return _EC5Floor; }
            set
            {
                UpdateToolBar();

                _EC5Floor = value;
                if (_EC5Floor != null)
                {
                    InitFloor();

                    UpdateViewer();
                    Draw();
                }
            }
        }
        /// <summary>
        /// Reframes the camera only when a different assembly is assigned; assigning the same
        /// object again keeps the current view. Null only clears the field.
        /// </summary>
        public WallAssembly EC5WallAssembly
        {
            get { return _EC5WallAssembly; }
            set
            {
                if (_EC5WallAssembly != value)
                {
                    _EC5WallAssembly = value;
                    if (_EC5WallAssembly != null)
                    {
                        InitWallAssembly();

                        UpdateViewer();

                        Draw();
                    }
                }
            }
        }
        /// <summary>
        /// The live list, not a copy; callers that change it affect picking and Highlight directly.
        /// </summary>
        public List<WallAssembly> WorkingWallAssemblies
        {
            get { return _WorkingWallAssemblies; }
        }
        #endregion
        #region Private properties

        #endregion
        #region Private fields
        #endregion
        #region Private fields
        private Floor _EC5Floor;
        private WallAssembly _EC5WallAssembly;
        #endregion
        /// <summary>
        /// Renders the scene. It is skipped while _Draw is off during tab changes or while the
        /// panel is hidden, and the renderer is initialized on first use. The floor is drawn if
        /// present, otherwise the single wall assembly plus a short gray vector. Overlays follow:
        /// the add cursor, the coordinate label in the wall view, and the full-screen hint.
        /// </summary>
        public void Draw()
        {
            if (!_Draw) return;
            if (!viewPanel.Visible) return;
            if (ViewRenderer != null)
            {
                if (!ViewRenderer.IsInitialized)
                    ViewRenderer.Initialize();
                ViewRenderer.Begin();
                if (_EC5Floor != null)
                {
                    _EC5Floor.Draw(ViewRenderer);
                }
                else if (_EC5WallAssembly != null)
                {
                    // The single wall assembly is always drawn in its local coordinates.
                    _EC5WallAssembly.GlobalCoords = false;
                    _EC5WallAssembly.Draw(ViewRenderer);
                    p1.Set(0, -0.5, 0);
                    p2.Set(0, 0, 0);
                    ViewRenderer.DrawVector(Pens.LightGray, p1, p2, 0.2); 
                }
                // The cursor is drawn only while placing an opening on a picked assembly and not
                // while middle- or right-dragging.
                if ((_CurrentAppMode == AppMode.AddOpening) &&
                    (_SelectedWallAssembly != null) &&
                    (_MouseButtons != MouseButtons.Middle) &&
                    (_MouseButtons != MouseButtons.Right))
                {                    
                    ViewRenderer.DrawCursor(_TestRayPoint, _IdentityMatrix);
                }
                // Vertical text offset in pixels for top-left messages, advanced 12 per line.
                int next = 0;
                if (_EC5WallAssembly != null)
                {
                    // "F" format gives fixed-point with the culture's default decimal count, for
                    // example 1.5 shown as 1.50 in most cultures; the label is right-aligned one
                    // pixel from the panel edge.
                    String s = Texts.MsgCoordinates+" X = " + _TestRayPoint.X.ToString("F") + "m, Y = " + (_TestRayPoint.Y).ToString("F") + "m";
                    SizeF size = ViewRenderer.StringSize(s, false);
                    ViewRenderer.DrawString(s, (int)(viewPanel.Width - size.Width-1), 0);
                }

                if (_FullScreen)
                {
                    String s = Texts.MsgFullScreenInfo;
                    s.Replace("Ctrl+F", "F11");
                    ViewRenderer.DrawString(s, 2, next, Color.DarkGray, false);
                    next += 12;
                }

                ViewRenderer.End();
            }
        }
        #endregion

        #region Renderer

        #region Private fields

        #endregion
        #region Public events

        #endregion

        #region Controls callbacks
        /// <summary>
        /// Sets the field directly, so the CurrentAppMode setter's helper cleanup and redraw do not
        /// run.
        /// </summary>
        private void selectWallAssemblyBtn_Click(object sender, EventArgs e)
        {
            _CurrentAppMode = AppMode.SelectWorkingAssembly;
        }
        #endregion

        #region Public methods

        #endregion
        #endregion

        #region Renderer
        #region Public enums
        /// <summary>
        /// Values equal viewerTab page indices and are compared with SelectedIndex and
        /// _PreviousActiveTab.
        /// </summary>
        public enum TabItems
        {
            Structure = 0,
            Wall = 1,
            Report = 2
        }
        /// <summary>
        /// Bit values tested with &amp; in EnableViewerMenuItems.
        /// </summary>
        public enum ViewerMenuItem
        {
            Viewer = 0,
            EditOpening = 1,
            EditLoads = 2
        }
        /// <summary>
        /// Interaction modes that decide how mouse moves and clicks are handled.
        /// </summary>
        public enum AppMode
        {
            None = 1,

            AddOpening = 2,
            AddOpeningFromKeyboard = 3,
            DeleteOpening = 4,
            ModifyOpening = 5,

            SelectWorkingAssembly = 6,
            SelectWorkingOpening = 7,
            SelectWorkingStud = 8,

            AddWallAssembly = 9,
            DeleteWallAssembly = 10,

            ShowWallProperties = 11,
            ShowStudProperties = 12,
            ShowWallAssemblyProperties = 13
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Changing the mode tidies up the rectangle helper. When leaving keyboard add after a
        /// modify, with the helper still shown, the extension is asked to finish the keyboard add
        /// first, so the opening that ModifyOpening erased is committed again. The helper is then
        /// removed for every new mode other than keyboard add. Assigning the current value does
        /// nothing, not even a redraw.
        /// </summary>
        public AppMode CurrentAppMode
        {
            get { return _CurrentAppMode; }
            set
            {
                if (_CurrentAppMode != value)
                {
                    if ((_PreviousAppMode == AppMode.ModifyOpening) &&
                        (_CurrentAppMode == AppMode.AddOpeningFromKeyboard) &&
                        (value != AppMode.AddOpeningFromKeyboard) &&
                        (ViewRenderer._Helpers.Contains(_HlpNewOpening)))
                    {
                        _Extension.FinishOpeningAdvancedAdd();
                    }

                    if ((value != AppMode.AddOpeningFromKeyboard) &&
                        (ViewRenderer._Helpers.Contains(_HlpNewOpening)))
                    {
                        // Attaching a point at double.MinValue before removal leaves the helper
                        // attached to a value far from any wall.
                        _HlpNewOpening.AttachElement(new Point(double.MinValue, double.MinValue, double.MinValue));
                        ViewRenderer._Helpers.Remove(_HlpNewOpening);
                    }

                    // Must precede the assignment so the previous mode records the mode being
                    // left.
                    _PreviousAppMode = _CurrentAppMode;
                    _CurrentAppMode = value;
                    Draw();
                }
            }
        }
        /// <summary>
        /// Same as SetProjectionType, exposed as a property.
        /// </summary>
        public Renderer.ProjectionType Projection
        {
            get { return ViewRenderer.Projection; }
            set
            {
                ViewRenderer.Projection = value;
                UpdateViewer();
                Draw();
            }
        }
        #endregion

        #region Private properties

        #endregion

        #region Private fields
        /// <summary>
        /// Scratch matrix and point reused by UpdateViewer on every call.
        /// </summary>
        Matrix4 mtx = new Matrix4();
        Point pos = new Point();

        #endregion

        #region Public events

        #endregion

        #region Public methods
        /// <summary>
        /// Places the camera on its orbit. The stored orbit offset is copied, rotated by
        /// _OrbitPosition.X degrees about Y and then by _OrbitPosition.Y degrees about X, and added
        /// to the target. For example an X angle of 90 gives PI * 90 / 180 = PI / 2 radians. The
        /// target stays fixed, so orbiting turns the view around it.
        /// </summary>
        public void UpdateViewer()
        {
            if (ViewRenderer != null)
            {                
                pos.Set(ViewRenderer.CameraOrbit);

                mtx.Identity();
                mtx.RotateY(Math.PI * _OrbitPosition.X / 180);
                mtx.RotateX(Math.PI * _OrbitPosition.Y / 180);
                mtx.Transform(pos);

                ViewRenderer.SetZoom(_Zoom);
                ViewRenderer.CameraPosition.Set(ViewRenderer.CameraTarget.X + pos.X,
                                         ViewRenderer.CameraTarget.Y + pos.Y,
                                         ViewRenderer.CameraTarget.Z + pos.Z);
                ViewRenderer.Update();
            }
        }        
        #endregion

        #region Control callbacks
        /// <summary>
        /// Records where the button went down; middle and right drags measure from these points. In
        /// keyboard add a left press stores the hit on the first working assembly in _Old, the base
        /// for the drag deltas in MouseMove.
        /// </summary>
        private void viewPanel_MouseDown(object sender, MouseEventArgs e)
        {
            _PureSingleClick = true;

            if (e.Button == MouseButtons.Left)
            {
                _LmbDown.Set(e.X, e.Y, 0);
            }
            else if (e.Button == MouseButtons.Middle)
            {
                _MmbDown.Set(e.X, e.Y, 0);
            }
            else if (e.Button == MouseButtons.Right)
            {
                _RmbDown.Set(e.X, e.Y, 0);
            }


            if ((_CurrentAppMode == AppMode.AddOpeningFromKeyboard) &&
                (e.Button == MouseButtons.Left) &&
                (WorkingWallAssemblies.Count > 0))
            {
                WorkingWallAssemblies[0].TestRay(_MouseRayStart,
                                                 _MouseRayDirection,
                                                 _Old);
            }
        }
        /// <summary>
        /// Scratch point used by the camera framing methods.
        /// </summary>
        Point p = new Point();
        /// <summary>
        /// Passed to DrawCursor as the cursor transform.
        /// </summary>
        Matrix4 _IdentityMatrix = new Matrix4();
        /// <summary>
        /// Off while the tab change handler sets several properties whose setters would each
        /// redraw.
        /// </summary>
        bool _Draw = true;
        /// <summary>
        /// Cleared when a renderer fails to build or attach; disables the DirectX menu item.
        /// </summary>
        bool _DxRendererFound = true;
        /// <summary>
        /// Runs on every move. It refreshes the view ray and the pick, then applies the drag or
        /// mode effect and redraws. Panning and orbiting use per-event pixel deltas. The opening
        /// modes update the rectangle helper or the hover selection only while no button is held,
        /// except keyboard add, which moves the rectangle on a left drag.
        /// </summary>
        private void viewPanel_MouseMove(object sender, MouseEventArgs e)
        {
            _PureSingleClick = false;
            {
                _MouseButtons = e.Button;

                MousePosX = e.X;
                MousePosY = e.Y;

                ViewRenderer.SetMousePosition(e.X, e.Y);
                ViewRenderer.ViewRay(e.X, e.Y,
                                     _MouseRayStart,
                                     _MouseRayDirection);
                // Re-tinting is requested only when no button is held.
                FindWallAssembly(_MouseRayStart,
                                 _MouseRayDirection,
                                 e.Button == MouseButtons.None);


                if (e.Button == MouseButtons.Middle)
                {
                    double dx = e.X - _MmbDown.X;
                    double dy = e.Y - _MmbDown.Y;

                    _MmbDown.X = e.X;
                    _MmbDown.Y = e.Y;

                    // 0.01 units per pixel with X negated; a 50-pixel drag to the right gives
                    // TranslateCamera(-0.5, 0).
                    ViewRenderer.TranslateCamera(-dx * 0.01, dy * 0.01);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // 0.25 degrees per pixel; a 40-pixel horizontal drag adds 10 degrees, and
                    // UpdateViewer then moves the camera around the target.
                    _OrbitPosition.X += (e.X - _RmbDown.X) * 0.25;
                    _OrbitPosition.Y += (e.Y - _RmbDown.Y) * 0.25;

                    _RmbDown.X = e.X;
                    _RmbDown.Y = e.Y;

                    UpdateViewer();
                }
                // While a rectangle is being drawn, the frame turns red if the ray now hits a
                // different interior wall than the starting one and blue otherwise, both at alpha
                // 128. The free corner then follows the hit point, and the extension receives the
                // rectangle in the assembly's coordinates.
                if ((_CurrentAppMode == AppMode.AddOpening) &&
                    (e.Button == MouseButtons.None))
                {
                    if (_HlpNewOpening.IsValid)
                    {
                        if (_AddOpeningToAssembly != null)
                        {
                            if (_AddOpeningToAssembly.TestRayOnWallsInterior(_MouseRayStart, _MouseRayDirection) != _AddOpeningToWall)
                            {
                                _HlpNewOpening.FrameColor = Color.FromArgb(128, 255, 0, 0);
                            }
                            else
                            {
                                _HlpNewOpening.FrameColor = Color.FromArgb(128, 0, 0, 255);
                            }
                        }
                        else
                        {
                            _HlpNewOpening.FrameColor = Color.FromArgb(128, 0, 0, 255);
                        }
                    }

                    if (_AddOpeningToAssembly != null)
                    {
                        _AddOpeningToAssembly.TestRay(_MouseRayStart, _MouseRayDirection, _point);
                        _HlpNewOpening.End.Set(_point);
                        if (_HlpNewOpening.IsValid)
                        {
                            p1.Set(_HlpNewOpening.Start);
                            p2.Set(_HlpNewOpening.End);
                            _AddOpeningToAssembly.RealToWallAssembly(p1);
                            _AddOpeningToAssembly.RealToWallAssembly(p2);
                            
                            // Corners are sorted so the extension gets the lower-left corner and
                            // positive sizes; start X,Z (3, 2) and end (1, 0.5) become
                            // SetNewOpening(1, 0.5, 2, 1.5).
                            if (p1.X > p2.X)
                            {
                                double tmp = p1.X;
                                p1.X = p2.X;
                                p2.X = tmp;
                            }

                            if (p1.Z > p2.Z)
                            {
                                double tmp = p1.Z;
                                p1.Z = p2.Z;
                                p2.Z = tmp;
                            }

                            _Extension.SetNewOpening(p1.X, p1.Z, p2.X - p1.X, p2.Z - p1.Z);
                        }
                    }
                }
                else if ((_CurrentAppMode == AppMode.DeleteOpening) &&
                         (e.Button == MouseButtons.None))
                {
                    // Hovering marks at most one opening: the old one is unmarked before the
                    // opening under the ray on the picked assembly is marked.
                    if (_SelectedOpening != null)
                    {
                        _SelectedOpening.IsSelected = false;
                        _SelectedOpening = null;
                    }
                    if (_SelectedWallAssembly != null)
                    {
                        _SelectedOpening = _SelectedWallAssembly.TestRayOnOpenings(_MouseRayStart, _MouseRayDirection);
                        if (_SelectedOpening != null)
                        {
                            _SelectedOpening.IsSelected = true;
                        }
                    }
                }
                else if ((_CurrentAppMode == AppMode.ModifyOpening) &&
                         (e.Button == MouseButtons.None))
                {
                    if (_SelectedOpening != null)
                    {
                        _SelectedOpening.IsSelected = false;
                        _SelectedOpening = null;
                    }
                    if (_SelectedWallAssembly != null)
                    {
                        _SelectedOpening = _SelectedWallAssembly.TestRayOnOpenings(_MouseRayStart, _MouseRayDirection);
                        if (_SelectedOpening != null)
                        {
                            _SelectedOpening.IsSelected = true;
                        }
                    }
                }

                if ((_CurrentAppMode == AppMode.SelectWorkingOpening) &&
                    (e.Button == MouseButtons.None))
                {
                    // Here the previous opening is unmarked but only replaced, not cleared first.
                    if (_SelectedOpening != null)
                    {
                        _SelectedOpening.IsSelected = false;
                    }
                    _SelectedOpening = _SelectedWallAssembly.TestRayOnOpenings(_MouseRayStart, _MouseRayDirection);
                    if (_SelectedOpening != null)
                    {
                        _SelectedOpening.IsSelected = true;
                    }
                }

                // Keyboard add with the rectangle shown. The frame is blue when both corners lie
                // on the same wall of the first working assembly and red otherwise. A left drag
                // moves the rectangle, and a move with no button held re-anchors it to the hit
                // point.
                if (_CurrentAppMode == AppMode.AddOpeningFromKeyboard
                    && ViewRenderer._Helpers.Contains(_HlpNewOpening))
                {
                    if (_HlpNewOpening != null && _WorkingWallAssemblies.Count>0
                        && _WorkingWallAssemblies[0] != null)
                    {
                        Wall w1 = _WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.Start);
                        if (w1 != null && w1==_WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.End))
                        {
                            _HlpNewOpening.FrameColor = Color.FromArgb(128, 0, 0, 255);
                        }
                        else
                        {
                            _HlpNewOpening.FrameColor = Color.FromArgb(128, 255, 0, 0);
                        }
                    }

                    if (e.Button == MouseButtons.Left)
                    {
                        if (_WorkingWallAssemblies.Count > 0 && _WorkingWallAssemblies[0] != null)
                        {
                            _WorkingWallAssemblies[0].TestRay(_MouseRayStart, _MouseRayDirection, _Cur);
                            // Delta from the previous hit to the current one; _Old advances so
                            // each event applies only its own movement.
                            _Delta.Set(_Old, _Cur);
                            _Old.Set(_Cur);
                            if (_WorkingWallAssemblies.Count > 0 && _WorkingWallAssemblies[0].GlobalCoords)
                            {
                                // In global coordinates the delta is rotated by the assembly's
                                // orientation, with Y and Z exchanged around the transform.
                                _Delta.SwapYZ();
                                _WorkingWallAssemblies[0].Orientation.Transform3(_Delta);
                                _Delta.SwapYZ();
                            }
                            // In local coordinates the rectangle jumps to the current hit point
                            // snapped to a 0.1 grid instead of moving by the delta.
                            if (!_WorkingWallAssemblies[0].GlobalCoords)
                            {
                                _Delta.Set(_Cur);
                                _Delta.Snap(0.1, 0.1, 0.1);
                                _HlpNewOpening.MoveTo(_Delta);
                            }
                            else
                                _HlpNewOpening.Move(_Delta);

                            // Sizes use X and Y because a keyboard-placed rectangle lies in the
                            // X-Y plane, unlike the X-Z values of the drawn rectangle.
                            double x = Math.Abs(_HlpNewOpening.End.X - _HlpNewOpening.Start.X);
                            double y = Math.Abs(_HlpNewOpening.End.Y - _HlpNewOpening.Start.Y);

                            _Extension.SetNewOpening(_HlpNewOpening.Start.X, _HlpNewOpening.Start.Y, x, y);
                        }
                    }
                    else if (e.Button == MouseButtons.None)
                    {
                        // Re-anchoring happens only when the ray actually hits the assembly, which
                        // TestRay signals with a value other than double.MaxValue.
                        if (_WorkingWallAssemblies.Count > 0 && _WorkingWallAssemblies[0] != null
                            && _WorkingWallAssemblies[0].TestRay(_MouseRayStart, _MouseRayDirection, _Old) != double.MaxValue)
                        {
                            // Global hits are converted to wall-assembly coordinates and Y-Z
                            // swapped into the rectangle's plane.
                            if (_WorkingWallAssemblies[0].GlobalCoords)
                            {
                                _WorkingWallAssemblies[0].RealToWallAssembly(_Old);
                                _Old.SwapYZ();
                            }
                            if (_EC5Floor != null)
                            {
                                if (_WorkingWallAssemblies.Count > 0)
                                {
                                    // The rectangle takes the assembly's orientation only in the
                                    // floor view with global coordinates; otherwise it has none.
                                    _HlpNewOpening.Orientation = (_WorkingWallAssemblies[0].GlobalCoords) ? _WorkingWallAssemblies[0].Orientation : null;
                                }
                                else
                                {
                                    _HlpNewOpening.Orientation = null;
                                }
                            }
                            else
                            {
                                _HlpNewOpening.Orientation = null;
                            }
                            if (!_WorkingWallAssemblies[0].GlobalCoords)
                            {
                                _Old.Snap(0.1, 0.1, 0.1);
                            }
                            _HlpNewOpening.AttachElement(_Old);
                        }
                    }

                }

                Draw();
            }
        }        

        /// <summary>
        /// Repaints go through Draw, so the same guards apply.
        /// </summary>
        private void viewPanel_Paint(object sender, PaintEventArgs e)
        {            
            Draw();
        }

        /// <summary>
        /// Handles a click through several independent blocks, not an else chain, so one click can
        /// both change the selection and act on the current mode. Selection: Ctrl toggles the
        /// picked assembly in the working list, and a click with no modifier makes it the only one.
        /// Any other modifier leaves the list unchanged, but the picked assembly still becomes the
        /// extension's current one.
        /// </summary>
        private void viewPanel_MouseClick(object sender, MouseEventArgs e)
        {
            if ((_CurrentAppMode == AppMode.None) ||
                (_CurrentAppMode == AppMode.SelectWorkingAssembly) ||
                ((_CurrentAppMode == AppMode.AddOpeningFromKeyboard) && (!_HlpNewOpening.IsAttachedElement)) ||
                (_CurrentAppMode == AppMode.ModifyOpening))
            {

                if (e.Button == MouseButtons.Left)
                {
                    {
                        if ((ModifierKeys == Keys.Control))
                        {
                            if (!_WorkingWallAssemblies.Contains(_SelectedWallAssembly))
                            {
                                _WorkingWallAssemblies.Add(_SelectedWallAssembly);
                            }
                            else if (_WorkingWallAssemblies.Contains(_SelectedWallAssembly))
                            {
                                _WorkingWallAssemblies.Remove(_SelectedWallAssembly);
                            }
                        }
                        else if (ModifierKeys == Keys.None)
                        {
                            _WorkingWallAssemblies.Clear();
                            if (_SelectedWallAssembly != null)
                            {
                                _WorkingWallAssemblies.Add(_SelectedWallAssembly);
                            }
                        }
                        if (_SelectedWallAssembly != null)
                        {
                           _Extension.CurrentWallAssembly = _SelectedWallAssembly;
                        }
                    }
                }
            }

            // Drawing an opening takes two clicks. The first click, on an interior wall, snaps the
            // hit to _GridStep (0.01) and shows a zero-size rectangle there. The second click
            // creates the opening only if it lands on the same wall and the rectangle is valid.
            // Either way the rectangle is then removed and reset.
            if ((_CurrentAppMode == AppMode.AddOpening) &&
                (e.Button == MouseButtons.Left))
            {
                if (!ViewRenderer._Helpers.Contains(_HlpNewOpening))
                {
                    if (_SelectedWallAssembly != null)
                    {
                        _AddOpeningToAssembly = _SelectedWallAssembly;
                        _AddOpeningToWall = _AddOpeningToAssembly.TestRayOnWallsInterior(_MouseRayStart, _MouseRayDirection);
                        if (_AddOpeningToWall != null)
                        {
                            _TestRayPoint.Snap(_GridStep, _GridStep, _GridStep);
                            _HlpNewOpening.Start.Set(_TestRayPoint);
                            _HlpNewOpening.End.Set(_TestRayPoint);
                            _HlpNewOpening.Orientation = null;
                            _HlpNewOpening.ResetAttachElement();
                            ViewRenderer._Helpers.Add(_HlpNewOpening);
                        }
                        else
                        {
                            MessageBox.Show(Texts.MsgInvalidRegion);
                        }
                    }
                }
                else
                {
                    if (_AddOpeningToAssembly != null)
                    {
                        if (_AddOpeningToAssembly.TestRayOnWallsInterior(_MouseRayStart, _MouseRayDirection) == _AddOpeningToWall)
                        {
                            
                            if (_HlpNewOpening.IsValid)
                            {
                                HelperToOpening();
                            }
                        }
                        else
                        {
                            MessageBox.Show(Texts.MsgCannotAddOpening);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Texts.MsgCannotAddOpening);
                    }

                    // The rectangle is removed and reset whether or not the opening was created,
                    // so a failed second click starts over.
                    ViewRenderer._Helpers.Remove(_HlpNewOpening);
                    _HlpNewOpening.Start.Set(0, 0, 0);
                    _HlpNewOpening.End.Set(0, 0, 0);

                    _AddOpeningToAssembly = null;

                    Draw();
                }
            }

            // Makes the clicked opening the extension's current one; a click on no opening changes
            // nothing there.
            if (_CurrentAppMode == AppMode.SelectWorkingOpening)
            {
                _SelectedOpening = _SelectedWallAssembly.TestRayOnOpenings(_MouseRayStart, _MouseRayDirection);
                if (_SelectedOpening != null)
                {
                    _Extension.CurrentOpening = _SelectedOpening;
                }
            }
            else if (_CurrentAppMode == AppMode.AddOpening)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click cancels the rectangle only when the mouse did not move since
                    // the press; a right drag orbits instead.
                    if (_PureSingleClick)
                    {
                        ViewRenderer._Helpers.Remove(_HlpNewOpening);
                        _HlpNewOpening.Start.Set(0, 0, 0);
                        _HlpNewOpening.End.Set(0, 0, 0);

                        Draw();
                    }
                }
            }
            else if ((_CurrentAppMode == AppMode.DeleteOpening) &&
                     (e.Button == MouseButtons.Left) &&
                     (_SelectedOpening != null))
            {
                // The assembly is regenerated after the opening is erased, and the extension's
                // current opening is cleared because it no longer exists.
                _SelectedWallAssembly.EraseOpening(_SelectedOpening);
                _SelectedOpening = null;

                _SelectedWallAssembly.Generate();


                _Extension.CurrentOpening = null;

                Draw();
            }

            // A left click in keyboard add with no rectangle shown places a default 1-by-1
            // rectangle at the origin of the first working assembly, in both the extension and the
            // view.
            if ((_CurrentAppMode == AppMode.AddOpeningFromKeyboard) &&
                (e.Button == MouseButtons.Left) &&
                (!ViewRenderer._Helpers.Contains(_HlpNewOpening) &&
                (_WorkingWallAssemblies.Count > 0)))
            {
                if (_WorkingWallAssemblies[0] != null)
                {
                    _Extension.SetNewOpening(0, 0, 1, 1);
                    SetNewOpening(0, 0, 1, 1);
                    Draw();
                }
                else
                {
                    MessageBox.Show(Texts.MsgClickOnWallAssembly);
                }
            }

            // Modify turns the clicked opening back into an editable rectangle. Its X-Z position
            // and size go into the helper and the extension, the opening is erased and the
            // assembly regenerated. The mode then switches to keyboard add with ModifyOpening as
            // the previous mode, so leaving that mode commits the edited rectangle.
            if ((_CurrentAppMode == AppMode.ModifyOpening) &&
                (e.Button == MouseButtons.Left) &&
                (_SelectedOpening != null))
            {
                SetNewOpening(_SelectedOpening.Position.X,
                              _SelectedOpening.Position.Z,
                              _SelectedOpening.Dimension.X,
                              _SelectedOpening.Dimension.Z);

                _Extension.SetNewOpening(_SelectedOpening.Position.X,
                                         _SelectedOpening.Position.Z,
                                         _SelectedOpening.Dimension.X,
                                         _SelectedOpening.Dimension.Z);

                _SelectedWallAssembly.EraseOpening(_SelectedOpening);
                _SelectedOpening = null;
                _SelectedWallAssembly.Generate();

                _Extension.CurrentOpening = null;

                CurrentAppMode = AppMode.AddOpeningFromKeyboard;

                Draw();
            }
        }

        /// <summary>
        /// Drag state for keyboard add: last hit, current hit and their difference.
        /// </summary>
        Point _Delta = new Point();
        Point _Old = new Point();
        Point _Cur = new Point();
        /// <summary>
        /// Scratch corners for the drawn rectangle and the wall-view vector.
        /// </summary>
        Point p1 = new Point();
        Point p2 = new Point();
        /// <summary>
        /// The one rectangle helper reused by every opening edit; it is on screen only while it is
        /// in ViewRenderer._Helpers.
        /// </summary>
        HlpRectangle _HlpNewOpening = new HlpRectangle();
        /// <summary>
        /// Shows the keyboard rectangle at the given place and size on the first working assembly.
        /// For example (0, 0, 1, 1) gives corners (0,0,0) and (1,1,0). The frame is blue when both
        /// corners are on the same wall and red otherwise. Returns false when the working list is
        /// empty or its first entry is null.
        /// </summary>
        public bool SetNewOpening(double x, double y, double width, double height)
        {
            if (_WorkingWallAssemblies.Count == 0)
            {
                return false;
            }
            if (_WorkingWallAssemblies[0] != null)
            {
                _HlpNewOpening.Start.Set(x, y, 0);
                _HlpNewOpening.End.Set(x + width, y + height, 0);
                // The orientation is set only for global coordinates; otherwise any earlier
                // orientation stays.
                if (_WorkingWallAssemblies[0].GlobalCoords)
                {
                    _HlpNewOpening.Orientation = _WorkingWallAssemblies[0].Orientation;
                }
                Wall w1 = _WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.Start);
                if (w1 != null && w1 == _WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.End))
                {
                    _HlpNewOpening.FrameColor = Color.FromArgb(128, 0, 0, 255);
                }
                else
                {
                    _HlpNewOpening.FrameColor = Color.FromArgb(128, 255, 0, 0);
                }
                // Added once; re-adding is skipped so the helper never appears twice, and its
                // attachment is reset only when it is first shown.
                if (!ViewRenderer._Helpers.Contains(_HlpNewOpening))
                {
                    _HlpNewOpening.ResetAttachElement();
                    ViewRenderer._Helpers.Add(_HlpNewOpening);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Creates an opening on _AddOpeningToAssembly from the rectangle's corners, so that field
        /// must be set. The lower corner becomes the position and the absolute differences become
        /// the size, with the middle component 0. For example X corners 2 and 0.5 give X position
        /// 0.5 and width 1.5. In global coordinates the corners are first converted in place to
        /// wall-assembly coordinates and Z is used; locally Y is used.
        /// </summary>
        private void HelperToOpening()
        {
            Opening o = _AddOpeningToAssembly.AddOpening();            
            if (_AddOpeningToAssembly.GlobalCoords)
            {
                _AddOpeningToAssembly.RealToWallAssembly(_HlpNewOpening.Start);
                _AddOpeningToAssembly.RealToWallAssembly(_HlpNewOpening.End);

                o.Position.Set(Math.Min(
                    _HlpNewOpening.Start.X, _HlpNewOpening.End.X), 0,
                    Math.Min(_HlpNewOpening.Start.Z, _HlpNewOpening.End.Z));
                o.Dimension.Set(Math.Abs(_HlpNewOpening.End.X - _HlpNewOpening.Start.X), 0,
                    Math.Abs(_HlpNewOpening.End.Z - _HlpNewOpening.Start.Z));
            }
            else
            {
                o.Position.Set(Math.Min(
                    _HlpNewOpening.Start.X, _HlpNewOpening.End.X), 0,
                    Math.Min(_HlpNewOpening.Start.Y, _HlpNewOpening.End.Y));
                o.Dimension.Set(Math.Abs(_HlpNewOpening.End.X - _HlpNewOpening.Start.X), 0,
                    Math.Abs(_HlpNewOpening.End.Y - _HlpNewOpening.Start.Y));
            }

            // The new opening becomes the extension's current one before the assembly is
            // regenerated.
            _Extension.CurrentOpening = o;

            _AddOpeningToAssembly.Generate();
            // Reassigns the flag to its own value, running the setter again after regeneration.
            _AddOpeningToAssembly.GlobalCoords = _AddOpeningToAssembly.GlobalCoords;
        }
        /// <summary>
        /// Commits the keyboard rectangle as a real opening when both corners lie on the same wall
        /// of the first working assembly. Returns true and hides the rectangle on success. Returns
        /// false outside keyboard add or when the corners are not on one wall. The mode itself is
        /// not changed here.
        /// </summary>
        public bool FinishNewOpening()
        {
            if (_CurrentAppMode == AppMode.AddOpeningFromKeyboard)
            {
                _AddOpeningToAssembly = _WorkingWallAssemblies[0];
                if (_WorkingWallAssemblies[0] != null)
                {
                    Wall w = _WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.Start);
                    if (w != null && w == _WorkingWallAssemblies[0].TestPointOnWalls(_HlpNewOpening.End))
                    {
                        if (_WorkingWallAssemblies[0].GlobalCoords)
                        {
                            // In global coordinates the corners are transformed by the assembly's
                            // orientation with Y and Z exchanged around the transform;
                            // HelperToOpening then converts them to wall-assembly coordinates.
                            _HlpNewOpening.Start.SwapYZ();
                            _HlpNewOpening.End.SwapYZ();

                            _WorkingWallAssemblies[0].Orientation.Transform(_HlpNewOpening.Start);
                            _WorkingWallAssemblies[0].Orientation.Transform(_HlpNewOpening.End);

                            _HlpNewOpening.Start.SwapYZ();
                            _HlpNewOpening.End.SwapYZ();
                        }
                        HelperToOpening();

                        ViewRenderer._Helpers.Remove(_HlpNewOpening);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Focuses the panel when the mouse rests on it, so key presses and wheel events, which go
        /// to the focused control, reach it.
        /// </summary>
        private void viewPanel_MouseHover(object sender, EventArgs e)
        {
            viewPanel.Focus();
        }
        private void viewPanel_MouseWheel(object sender, MouseEventArgs e)
        {

            // One standard wheel notch (delta 120) lowers the zoom by 120 / 5000 = 0.024; turning
            // the other way raises it.
            _Zoom -= e.Delta / 5000.0;
            if (_Zoom < 0.001)
                _Zoom = 0.001;
            ViewRenderer.SetZoom(_Zoom);
            UpdateViewer();
            Draw();
        }

        /// <summary>
        /// Resizes the viewport and redraws when the panel becomes visible; any exception raised
        /// while doing so is ignored.
        /// </summary>
        private void EC5View_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (viewPanel.Visible)
                {
                    ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
                    UpdateViewer();
                    Draw();
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region Menu actions
        void combinationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the combinations dialog modally for the current extension.
            Combinations c = new Combinations(_Extension);
            c.ShowDialog();
        }
        void simpleAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentAppMode = AppMode.AddOpening;
        }
        void advancedAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passing through None makes the setter run even when keyboard add is already active,
            // so its commit and cleanup happen before the mode is entered again.
            CurrentAppMode = AppMode.None;
            CurrentAppMode = AppMode.AddOpeningFromKeyboard;

            // On the wall tab with no rectangle shown, the displayed assembly becomes the only
            // working one and a default 1-by-1 rectangle is placed.
            if (viewerTab.SelectedIndex == 1 && !ViewRenderer._Helpers.Contains(_HlpNewOpening))
            {
                _WorkingWallAssemblies.Clear();
                _WorkingWallAssemblies.Add(this.EC5WallAssembly);
                _Extension.SetNewOpening(0, 0, 1, 1);
                SetNewOpening(0, 0, 1, 1);
                Draw();
            }
        }
        void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentAppMode = AppMode.DeleteOpening;
        }
        void modifyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentAppMode = AppMode.ModifyOpening;
        }

        /// <summary>
        /// Switches between tabs. The camera state of the tab being left is saved according to
        /// _PreviousActiveTab. The single viewPanel is moved onto the new page, and the scene and
        /// saved orbit, zoom and projection of the new tab are restored. _Draw stays off while the
        /// EC5Floor and EC5WallAssembly setters run, so only the final Draw paints.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = viewerTab.SelectedIndex;
            if (i == (int)TabItems.Structure)
            {

                if (menuEditOpening.Visible)
                {
                    menuEditOpening.Enabled = EC5Utils.GetRegBool("AddOpeningIn3D", false);
                }
               
                if (_PreviousActiveTab == (int)TabItems.Wall)
                {
                    _WCamPosition.Set(ViewRenderer.CameraPosition);
                    _WCamTarget.Set(ViewRenderer.CameraTarget);

                    _WProjection = ViewRenderer.Projection;
                    _WOrbitPosition.Set(_OrbitPosition);
                    _WZoom = _Zoom;
                }
                else if (_PreviousActiveTab == (int)TabItems.Report)
                {
                    // The report tab can leave the viewport at the old panel size, so it is
                    // refreshed when the sizes differ.
                    if (ViewRenderer.Viewport.Width != viewPanel.Width ||
                       ViewRenderer.Viewport.Height != viewPanel.Height)
                    {
                        ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
                        UpdateViewer();
                        Draw();
                    }
                }

                if (!viewerTab.TabPages[i].Controls.Contains(viewPanel))
                {
                    viewerTab.TabPages[i].Controls.Add(viewPanel);
                }
                viewPanel.BringToFront();
                viewPanel.Visible = true;                
                viewPanel.Dock = DockStyle.Fill;

                _Draw = false;
                
                // The wall assembly is cleared first so Draw uses the floor. EC5Floor reframes the
                // camera, after which the saved orbit angles and zoom are applied on top.
                EC5WallAssembly = null;
                EC5Floor = _Extension.CurrentFloor;
                _OrbitPosition.Set(_SOrbitPosition);
                _Zoom = _SZoom;
                
                ViewRenderer.Projection = _SProjection;                

                UpdateViewer();
                _Draw = true;

                // Returning to the structure tab always resets the mode to working-assembly
                // selection.
                CurrentAppMode = AppMode.SelectWorkingAssembly;

                Highlight();
                Draw();

                _PreviousActiveTab = (int)TabItems.Structure;
            }
            else if (i == (int)TabItems.Wall)
            {
                if (menuEditOpening.Visible)
                {
                    menuEditOpening.Enabled = true;
                }

                if (_PreviousActiveTab == (int)TabItems.Structure)
                {
                    _SCamPosition.Set(ViewRenderer.CameraPosition);
                    _SCamTarget.Set(ViewRenderer.CameraTarget);

                    _SProjection = ViewRenderer.Projection;
                    _SZoom = _Zoom;
                    _SOrbitPosition.Set(_OrbitPosition);
                }
                else if (_PreviousActiveTab == (int)TabItems.Report)
                {
                    if (ViewRenderer.Viewport.Width != viewPanel.Width ||
                       ViewRenderer.Viewport.Height != viewPanel.Height)
                    {
                        ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
                        UpdateViewer();
                        Draw();
                    }
                }

                if (!viewerTab.TabPages[i].Controls.Contains(viewPanel))
                {
                    viewerTab.TabPages[i].Controls.Add(viewPanel);
                }
                viewPanel.BringToFront();
                viewPanel.Visible = true;                
                viewPanel.Dock = DockStyle.Fill;

                _Draw = false;

                // The floor is cleared so Draw uses the single wall assembly.
                EC5Floor = null;
                _OrbitPosition.Set(_WOrbitPosition);
                _Zoom = _WZoom;

                ViewRenderer.Projection = _WProjection;

                if (_Extension.CurrentWallAssembly != null)
                {
                    EC5WallAssembly = _Extension.CurrentWallAssembly;
                }
                else
                {
                    // Without a current wall assembly, the first one on the current floor is
                    // shown.
                    EC5WallAssembly = _Extension.CurrentFloor.WallAssemblies[0];
                }

                // Shown untinted and in local coordinates on this tab.
                _EC5WallAssembly.ModulateColor = System.Drawing.Color.FromArgb(255, 255, 255);
                _EC5WallAssembly.GlobalCoords = false;
                _Draw = true;

                UpdateViewer();
                Draw();
                _PreviousActiveTab = (int)TabItems.Wall;
            }
            else if (i == (int)TabItems.Report)
            {
                // Leaving a 3D tab for the report saves its projection, zoom and orbit; the camera
                // position and target are not saved on this path.
                if (_PreviousActiveTab == (int)TabItems.Structure)
                {
                    _SProjection = ViewRenderer.Projection;
                    _SZoom = _Zoom;
                    _SOrbitPosition.Set(_OrbitPosition);
                }
                else if (_PreviousActiveTab == (int)TabItems.Wall)
                {
                    _WProjection = ViewRenderer.Projection;
                    _WOrbitPosition.Set(_OrbitPosition);
                    _WZoom = _Zoom;
                }         

                if (!viewerTab.TabPages[i].Controls.Contains(_Report))
                {
                    viewerTab.TabPages[i].Controls.Add(_Report);
                }
                _Report.BringToFront();
                _Report.Visible = true;
                _Report.Dock = DockStyle.Fill;

                _PreviousActiveTab = (int)TabItems.Report;
            }

            UpdateToolBar();
        }

        /// <summary>
        /// Syncs menu checks with the renderer and with the visibility flags of the first wall
        /// assembly on the current floor, which stands for all of them. When walls are visible, the
        /// panel and stud items are shown unchecked. Antialiasing is enabled only for a DirectX
        /// renderer when DirectX could be created.
        /// </summary>
        public void UpdateToolBar()
        {
            if (((Extension)ThisExtension).View != null)
            {
                perspectiveToolStripMenuItem.Checked = ((Extension)ThisExtension).View.ViewRenderer.Projection == Renderer.ProjectionType.Perspective;
                parallelToolStripMenuItem.Checked = !perspectiveToolStripMenuItem.Checked;
            }

            Floor f = _Extension.CurrentFloor;
            if (f.WallAssemblies.Count > 0)
            {
                WallAssembly w1 = f.WallAssemblies[0];
                studsToolStripMenuItem.Checked = w1.VisStuds;
            calculableToolStripMenuItem.Checked = w1.VisWallPanels;
            nonCalculableToolStripMenuItem.Checked = w1.VisNonCalculableWallPanels;
            openingsToolStripMenuItem.Checked = w1.VisOpenings;
            wallsToolStripMenuItem.Checked = w1.VisWalls;
            // All is checked only when both calculable and non-calculable panels are visible.
            allToolStripMenuItem.Checked = nonCalculableToolStripMenuItem.Checked && calculableToolStripMenuItem.Checked;

            if (w1.VisWalls)
            {
                nonCalculableToolStripMenuItem.Checked= false;                
                calculableToolStripMenuItem.Checked = false;                
                studsToolStripMenuItem.Checked = false;
                allToolStripMenuItem.Checked = false;
            }
            }
            directXToolStripMenuItem1.Checked = (_Extension).View.ViewRenderer.Type == Renderer.ViewerType.DirectX;
            gDIToolStripMenuItem1.Checked = (_Extension).View.ViewRenderer.Type == Renderer.ViewerType.GDI;

            directXToolStripMenuItem1.Enabled = _DxRendererFound;
            antialiasingToolStripMenuItem.Enabled = this.ViewRenderer.Type == Renderer.ViewerType.DirectX && _DxRendererFound;
        }

        public void UpdateFromToolBar()
        {
        }
        /// <summary>
        /// CheckOnClick has already toggled the item when Click fires, so unchecking parallel
        /// selects perspective. The result is stored as the saved projection of tab 0 or 1.
        /// </summary>
        private void parallelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewRenderer.Projection = (parallelToolStripMenuItem.Checked ?
                                       Renderer.ProjectionType.Parallel :
                                       Renderer.ProjectionType.Perspective);
            ViewRenderer.Update();
            Draw();

            if (this.viewerTab.SelectedIndex == 0) _SProjection = ViewRenderer.Projection;
            else if (this.viewerTab.SelectedIndex == 1) _WProjection = ViewRenderer.Projection;

            perspectiveToolStripMenuItem.Checked = !parallelToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Mirror of the parallel handler: the item's new check state picks the projection, and the
        /// other item is set to the opposite.
        /// </summary>
        private void perspectiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ViewRenderer.Projection = (perspectiveToolStripMenuItem.Checked) ?
                                       Renderer.ProjectionType.Perspective :
                                       Renderer.ProjectionType.Parallel;
            ViewRenderer.Update();
            Draw();

            if (this.viewerTab.SelectedIndex == 0) _SProjection = ViewRenderer.Projection;
            else if (this.viewerTab.SelectedIndex == 1) _WProjection = ViewRenderer.Projection;

            parallelToolStripMenuItem.Checked = !perspectiveToolStripMenuItem.Checked;
        }

        
        /// <summary>
        /// Moves this control into a maximized form shown modally. ShowDialog blocks, so the
        /// viewport is refitted only after that form closes. A second call while full screen, made
        /// from the menu now hosted in the form, closes it.
        /// </summary>
        private void StartFullScreen()
        {
            if (!_FullScreen)
            {

                _FullScreen = true;

                form = new FullScreenForm();
                form.WindowState = FormWindowState.Maximized;
                form.ParentObject = this.Parent;

                form.Controls.Add(this);
                form.ShowDialog();
                ViewRenderer.SetViewport(0, 0, viewPanel.Width, viewPanel.Height);
                ViewRenderer.Update();
            }
            else
            {
                _FullScreen = false;

                form.Close();                
            }

            
        }
        private void gDIToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            // The toolbar is refreshed afterward so the renderer checks and antialiasing state
            // match the new renderer.
            SwitchRenderer(Renderer.ViewerType.GDI);
            UpdateToolBar();
        }

        private void directXToolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            SwitchRenderer(Renderer.ViewerType.DirectX);
            UpdateToolBar();
        }

        void viewPanel_KeyPressed(KeyEventArgs key)
        {
            if (key.KeyCode == Keys.Return)
            {
                if (CurrentAppMode == AppMode.AddOpeningFromKeyboard)
                {
                    _Extension.FinishOpeningAdvancedAdd();
                }
            }
            else if (key.Control && key.KeyCode == Keys.I)
            {
                MessageBox.Show("Version 18/12/2007, 11:45");
            }
        }

        private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartFullScreen();
        }

        /// <summary>
        /// Selecting a different index raises SelectedIndexChanged and runs the full tab switch.
        /// </summary>
        public void ActivateTab(int tab)
        {
            viewerTab.SelectedIndex = tab;
        }

        /// <summary>
        /// Antialiasing is applied only to a DirectX renderer; with GDI the check state changes but
        /// nothing else does.
        /// </summary>
        private void antialiasingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ViewRenderer.Type == Renderer.ViewerType.DirectX)
            {
                ViewRenderer.Antialiasing = antialiasingToolStripMenuItem.Checked;
                Draw();
            }
        }

        public void ResetViewer(int viewerTabIdx)
        {
            ResetViewer(viewerTabIdx, true);
        }

        /// <summary>
        /// Restores default camera settings for a tab and reframes it; the caller still has to
        /// update the viewer and redraw. Structure: orbit zero, perspective, zoom 1, then
        /// InitFloor, which needs a floor. Wall: orbit zero, parallel, zoom 1, then
        /// InitWallAssembly, which needs a wall assembly and writes the fitted zoom to _WZoom.
        /// Other indices do nothing.
        /// </summary>
        public void ResetViewer(int viewerTabIdx, bool resetProjection)
        {
            if (viewerTabIdx == (int)TabItems.Structure)
            {
                _SOrbitPosition.Set(0,0,0);
                _SProjection = Renderer.ProjectionType.Perspective;
                _SZoom = 1;
                _OrbitPosition.Set(_SOrbitPosition);
                _Zoom = _SZoom;
                // With resetProjection false the saved projection is reset but the renderer keeps
                // its current one.
                if (resetProjection)
                {
                    ViewRenderer.Projection = _SProjection;
                }
                InitFloor();
            }
            else if (viewerTabIdx == (int)TabItems.Wall)
            {
                _WOrbitPosition.Set(0,0,0);
                _WProjection = Renderer.ProjectionType.Parallel;
                _OrbitPosition.Set(_WOrbitPosition);
                _Zoom = 1;
                if (resetProjection)
                {
                    ViewRenderer.Projection = _WProjection;
                }
                InitWallAssembly();
            }
        }

        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetViewer(viewerTab.SelectedIndex);
            UpdateToolBar();
            UpdateViewer();
            Draw();
        }

        /// <summary>
        /// Showing walls hides studs, intermediate studs and both kinds of panels on every assembly
        /// of the current floor; hiding walls shows them again.
        /// </summary>
        private void wallsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < _Extension.CurrentFloor.WallAssemblies.Count; i++)
            {
                _Extension.CurrentFloor.WallAssemblies[i].VisWalls = wallsToolStripMenuItem.Checked;
                _Extension.CurrentFloor.WallAssemblies[i].VisIntermediateStuds = !wallsToolStripMenuItem.Checked;
                _Extension.CurrentFloor.WallAssemblies[i].VisStuds = !wallsToolStripMenuItem.Checked;
                _Extension.CurrentFloor.WallAssemblies[i].VisWallPanels = !wallsToolStripMenuItem.Checked;
                _Extension.CurrentFloor.WallAssemblies[i].VisNonCalculableWallPanels = !wallsToolStripMenuItem.Checked;
            }
            Draw();
        }

        /// <summary>
        /// Acts only when the ViewerGrid registry flag is set, the same flag that makes the item
        /// visible.
        /// </summary>
        private void siatkaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!EC5Utils.GetRegBool("ViewerGrid", false))
                return;

            ViewRenderer.EnableGrid = siatkaToolStripMenuItem.Checked;
            Draw();
        }

        private void ghostStructureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Read by Highlight, so the transparency changes the next time Highlight runs, such as
            // on the next mouse move with no button held.
            _GhostStructure = ghostStructureToolStripMenuItem.Checked;
            Draw();
        }
        protected uctrlReport _Report;
        protected bool _GhostStructure = false;
        #endregion

        #endregion

        #region Private variables
        /// <summary>
        /// Starts at 0, the structure tab, which is the tab selected when the designer code runs.
        /// </summary>
        int _PreviousActiveTab = 0;
        /// <summary>
        /// Set while the control sits inside the full-screen form; Draw then shows the full-screen
        /// hint.
        /// </summary>
        bool _FullScreen = false;
        FullScreenForm form;
        #endregion

        #region Designer-generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The renderer is disposed whatever the value of disposing, before the designer
            // components.
            if (ViewRenderer != null)
            {
                ViewRenderer.Dispose();
                ViewRenderer = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EC5View));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.viewerTab = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.viewPanel = new ViewerPanel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuView = new System.Windows.Forms.ToolStripDropDownButton();
            this.visibleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wallsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wallPanelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonCalculableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.studsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siatkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ghostStructureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rendererToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.directXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gDIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.projectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.parallelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.perspectiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.antialiasingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEditOpening = new System.Windows.Forms.ToolStripDropDownButton();
            this.advancedAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simpleAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoads = new System.Windows.Forms.ToolStripDropDownButton();
            this.combinationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.viewerTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.viewerTab);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // viewerTab
            // 
            resources.ApplyResources(this.viewerTab, "viewerTab");
            this.viewerTab.Controls.Add(this.tabPage1);
            this.viewerTab.Controls.Add(this.tabPage2);
            this.viewerTab.Controls.Add(this.tabPage3);
            this.viewerTab.HotTrack = true;
            this.viewerTab.Multiline = true;
            this.viewerTab.Name = "viewerTab";
            this.viewerTab.SelectedIndex = 0;
            this.viewerTab.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.viewPanel);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // viewPanel
            // 
            resources.ApplyResources(this.viewPanel, "viewPanel");
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseDown);
            this.viewPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseMove);
            this.viewPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.viewPanel_MouseClick);
            this.viewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.viewPanel_Paint);
            this.viewPanel.MouseHover += new System.EventHandler(this.viewPanel_MouseHover);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuView,
            this.menuEditOpening,
            this.menuLoads});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // menuView
            // 
            this.menuView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.visibleToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.resetToolStripMenuItem});
            resources.ApplyResources(this.menuView, "menuView");
            this.menuView.Name = "menuView";
            this.menuView.Tag = "Viewer";
            // 
            // visibleToolStripMenuItem
            // 
            this.visibleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wallsToolStripMenuItem,
            this.openingsToolStripMenuItem,
            this.wallPanelsToolStripMenuItem,
            this.studsToolStripMenuItem,
            this.siatkaToolStripMenuItem,
            this.ghostStructureToolStripMenuItem});
            this.visibleToolStripMenuItem.Name = "visibleToolStripMenuItem";
            resources.ApplyResources(this.visibleToolStripMenuItem, "visibleToolStripMenuItem");
            this.visibleToolStripMenuItem.Tag = "Visible";
            // 
            // wallsToolStripMenuItem
            // 
            this.wallsToolStripMenuItem.CheckOnClick = true;
            this.wallsToolStripMenuItem.Name = "wallsToolStripMenuItem";
            resources.ApplyResources(this.wallsToolStripMenuItem, "wallsToolStripMenuItem");
            this.wallsToolStripMenuItem.Tag = "Walls";
            this.wallsToolStripMenuItem.Click += new System.EventHandler(this.wallsToolStripMenuItem_Click);
            // 
            // openingsToolStripMenuItem
            // 
            resources.ApplyResources(this.openingsToolStripMenuItem, "openingsToolStripMenuItem");
            this.openingsToolStripMenuItem.Name = "openingsToolStripMenuItem";
            this.openingsToolStripMenuItem.Tag = "Openings";
            // 
            // wallPanelsToolStripMenuItem
            // 
            this.wallPanelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculableToolStripMenuItem,
            this.nonCalculableToolStripMenuItem,
            this.allToolStripMenuItem});
            resources.ApplyResources(this.wallPanelsToolStripMenuItem, "wallPanelsToolStripMenuItem");
            this.wallPanelsToolStripMenuItem.Name = "wallPanelsToolStripMenuItem";
            this.wallPanelsToolStripMenuItem.Tag = "Wall panels";
            // 
            // calculableToolStripMenuItem
            // 
            this.calculableToolStripMenuItem.Name = "calculableToolStripMenuItem";
            resources.ApplyResources(this.calculableToolStripMenuItem, "calculableToolStripMenuItem");
            this.calculableToolStripMenuItem.Tag = "Calculable";
            // 
            // nonCalculableToolStripMenuItem
            // 
            this.nonCalculableToolStripMenuItem.Name = "nonCalculableToolStripMenuItem";
            resources.ApplyResources(this.nonCalculableToolStripMenuItem, "nonCalculableToolStripMenuItem");
            this.nonCalculableToolStripMenuItem.Tag = "Non calculable";
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            resources.ApplyResources(this.allToolStripMenuItem, "allToolStripMenuItem");
            this.allToolStripMenuItem.Tag = "All";
            // 
            // studsToolStripMenuItem
            // 
            resources.ApplyResources(this.studsToolStripMenuItem, "studsToolStripMenuItem");
            this.studsToolStripMenuItem.Name = "studsToolStripMenuItem";
            this.studsToolStripMenuItem.Tag = "Studs";
            // 
            // siatkaToolStripMenuItem
            // 
            this.siatkaToolStripMenuItem.Checked = true;
            this.siatkaToolStripMenuItem.CheckOnClick = true;
            this.siatkaToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.siatkaToolStripMenuItem.Name = "siatkaToolStripMenuItem";
            resources.ApplyResources(this.siatkaToolStripMenuItem, "siatkaToolStripMenuItem");
            this.siatkaToolStripMenuItem.Click += new System.EventHandler(this.siatkaToolStripMenuItem_Click);
            // 
            // ghostStructureToolStripMenuItem
            // 
            this.ghostStructureToolStripMenuItem.CheckOnClick = true;
            this.ghostStructureToolStripMenuItem.Name = "ghostStructureToolStripMenuItem";
            resources.ApplyResources(this.ghostStructureToolStripMenuItem, "ghostStructureToolStripMenuItem");
            this.ghostStructureToolStripMenuItem.Click += new System.EventHandler(this.ghostStructureToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rendererToolStripMenuItem1,
            this.projectionToolStripMenuItem,
            this.fullScreenToolStripMenuItem,
            this.antialiasingToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
            this.settingsToolStripMenuItem.Tag = "Settings";
            // 
            // rendererToolStripMenuItem1
            // 
            this.rendererToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.directXToolStripMenuItem1,
            this.gDIToolStripMenuItem1});
            this.rendererToolStripMenuItem1.Name = "rendererToolStripMenuItem1";
            resources.ApplyResources(this.rendererToolStripMenuItem1, "rendererToolStripMenuItem1");
            this.rendererToolStripMenuItem1.Tag = "Renderer";
            // 
            // directXToolStripMenuItem1
            // 
            this.directXToolStripMenuItem1.Name = "directXToolStripMenuItem1";
            resources.ApplyResources(this.directXToolStripMenuItem1, "directXToolStripMenuItem1");
            this.directXToolStripMenuItem1.Click += new System.EventHandler(this.directXToolStripMenuItem1_Click_1);
            // 
            // gDIToolStripMenuItem1
            // 
            this.gDIToolStripMenuItem1.Name = "gDIToolStripMenuItem1";
            resources.ApplyResources(this.gDIToolStripMenuItem1, "gDIToolStripMenuItem1");
            this.gDIToolStripMenuItem1.Click += new System.EventHandler(this.gDIToolStripMenuItem1_Click_1);
            // 
            // projectionToolStripMenuItem
            // 
            this.projectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parallelToolStripMenuItem,
            this.perspectiveToolStripMenuItem});
            this.projectionToolStripMenuItem.Name = "projectionToolStripMenuItem";
            resources.ApplyResources(this.projectionToolStripMenuItem, "projectionToolStripMenuItem");
            this.projectionToolStripMenuItem.Tag = "Projection";
            // 
            // parallelToolStripMenuItem
            // 
            this.parallelToolStripMenuItem.CheckOnClick = true;
            this.parallelToolStripMenuItem.Name = "parallelToolStripMenuItem";
            resources.ApplyResources(this.parallelToolStripMenuItem, "parallelToolStripMenuItem");
            this.parallelToolStripMenuItem.Tag = "Parallel";
            this.parallelToolStripMenuItem.Click += new System.EventHandler(this.parallelToolStripMenuItem_Click);
            // 
            // perspectiveToolStripMenuItem
            // 
            this.perspectiveToolStripMenuItem.CheckOnClick = true;
            this.perspectiveToolStripMenuItem.Name = "perspectiveToolStripMenuItem";
            resources.ApplyResources(this.perspectiveToolStripMenuItem, "perspectiveToolStripMenuItem");
            this.perspectiveToolStripMenuItem.Tag = "Perspective";
            this.perspectiveToolStripMenuItem.Click += new System.EventHandler(this.perspectiveToolStripMenuItem_Click);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            resources.ApplyResources(this.fullScreenToolStripMenuItem, "fullScreenToolStripMenuItem");
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // antialiasingToolStripMenuItem
            // 
            this.antialiasingToolStripMenuItem.CheckOnClick = true;
            this.antialiasingToolStripMenuItem.Name = "antialiasingToolStripMenuItem";
            resources.ApplyResources(this.antialiasingToolStripMenuItem, "antialiasingToolStripMenuItem");
            this.antialiasingToolStripMenuItem.Click += new System.EventHandler(this.antialiasingToolStripMenuItem_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            resources.ApplyResources(this.resetToolStripMenuItem, "resetToolStripMenuItem");
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // menuEditOpening
            // 
            this.menuEditOpening.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuEditOpening.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedAddToolStripMenuItem,
            this.simpleAddToolStripMenuItem,
            this.modifyToolStripMenuItem,
            this.deleteToolStripMenuItem});
            resources.ApplyResources(this.menuEditOpening, "menuEditOpening");
            this.menuEditOpening.Name = "menuEditOpening";
            this.menuEditOpening.Tag = "Edit";
            // 
            // advancedAddToolStripMenuItem
            // 
            this.advancedAddToolStripMenuItem.Name = "advancedAddToolStripMenuItem";
            resources.ApplyResources(this.advancedAddToolStripMenuItem, "advancedAddToolStripMenuItem");
            this.advancedAddToolStripMenuItem.Tag = "Advanced Add";
            this.advancedAddToolStripMenuItem.Click += new System.EventHandler(this.advancedAddToolStripMenuItem_Click);
            // 
            // simpleAddToolStripMenuItem
            // 
            this.simpleAddToolStripMenuItem.Name = "simpleAddToolStripMenuItem";
            resources.ApplyResources(this.simpleAddToolStripMenuItem, "simpleAddToolStripMenuItem");
            this.simpleAddToolStripMenuItem.Tag = "Simple Add";
            this.simpleAddToolStripMenuItem.Click += new System.EventHandler(this.simpleAddToolStripMenuItem_Click);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            resources.ApplyResources(this.modifyToolStripMenuItem, "modifyToolStripMenuItem");
            this.modifyToolStripMenuItem.Tag = "Modify";
            this.modifyToolStripMenuItem.Click += new System.EventHandler(this.modifyToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Tag = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // menuLoads
            // 
            this.menuLoads.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.menuLoads.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.combinationsToolStripMenuItem});
            resources.ApplyResources(this.menuLoads, "menuLoads");
            this.menuLoads.Name = "menuLoads";
            this.menuLoads.Tag = "Edit";
            // 
            // combinationsToolStripMenuItem
            // 
            this.combinationsToolStripMenuItem.Name = "combinationsToolStripMenuItem";
            resources.ApplyResources(this.combinationsToolStripMenuItem, "combinationsToolStripMenuItem");
            this.combinationsToolStripMenuItem.Tag = "Combinations...";
            this.combinationsToolStripMenuItem.Click += new System.EventHandler(this.combinationsToolStripMenuItem_Click);
            // 
            // EC5View
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.toolStripContainer1);
            this.DoubleBuffered = true;
            this.Name = "EC5View";
            this.VisibleChanged += new System.EventHandler(this.EC5View_VisibleChanged);
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.viewerTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private ToolStripContainer toolStripContainer1;
        private ToolStrip toolStrip1;
        private TabControl viewerTab;
        private TabPage tabPage1;
        /// <summary>
        /// The one viewer panel, moved between the structure and wall tab pages by the tab change
        /// handler.
        /// </summary>
        private ViewerPanel viewPanel;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private ToolStripDropDownButton menuView;
        private ToolStripDropDownButton menuEditOpening;
        private ToolStripMenuItem advancedAddToolStripMenuItem;
        private ToolStripMenuItem simpleAddToolStripMenuItem;
        private ToolStripMenuItem modifyToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripDropDownButton menuLoads;
        private ToolStripMenuItem combinationsToolStripMenuItem;
        private ToolStripMenuItem visibleToolStripMenuItem;
        private ToolStripMenuItem wallsToolStripMenuItem;
        private ToolStripMenuItem openingsToolStripMenuItem;
        private ToolStripMenuItem wallPanelsToolStripMenuItem;
        private ToolStripMenuItem calculableToolStripMenuItem;
        private ToolStripMenuItem nonCalculableToolStripMenuItem;
        private ToolStripMenuItem allToolStripMenuItem;
        private ToolStripMenuItem studsToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem rendererToolStripMenuItem1;
        private ToolStripMenuItem directXToolStripMenuItem1;
        private ToolStripMenuItem gDIToolStripMenuItem1;
        private ToolStripMenuItem projectionToolStripMenuItem;
        private ToolStripMenuItem parallelToolStripMenuItem;
        private ToolStripMenuItem perspectiveToolStripMenuItem;
        private ToolStripMenuItem fullScreenToolStripMenuItem;
        private ToolStripMenuItem antialiasingToolStripMenuItem;
        private ToolStripMenuItem resetToolStripMenuItem;
        /// <summary>
        /// Grid toggle, shown only when the ViewerGrid registry flag is set.
        /// </summary>
        private ToolStripMenuItem siatkaToolStripMenuItem;
        private ToolStripMenuItem ghostStructureToolStripMenuItem;
    }
}
