/*
 * Models a timber-framed wall assembly laid out along a straight line between two plan points, in
 * a local frame where X runs along the wall, Y across it and Z upward. InitAssembly fixes the
 * orientation, length and height. Generate then builds everything in a fixed order: wall segments
 * between the sorted openings, a grid of internal and external panels over those segments and
 * around each opening, and finally the studs, whose horizontal blocking depends on the panel edges
 * already found. Calculate and DisplacementAndForces pass settings, connector spacings and the
 * assembly's share of a global displacement down to the calculable walls. Display state set on the
 * assembly is pushed to every child collection, and Draw orders panels, studs and openings by
 * which side the camera is on.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using REX.Mathematics;
using REX.Controls.Forms;

namespace REX.AWoodWall
{
    /// <summary>
    /// Summary description for WallAssembly
    /// </summary>
    internal class WallAssembly : Frame, IDisposable
    {
        /// <summary>
        /// floor and wall are aliases with the same values as External and Internal, so the enum
        /// has three distinct values and a switch or comparison cannot tell an alias from the name
        /// it shares.
        /// </summary>
        public enum AssType { None, Internal, External, floor = External, wall = Internal };

        /// <summary>
        /// Default geometry. _Height drives the plates, end studs and opening limit, while
        /// _CalcHeight is only handed to the wall calculations and is not changed when Height
        /// changes.
        /// </summary>
        private double _Height = 3.0;
        private double _CalcHeight = 3.0;
        /// <summary>
        /// _PanelLength is both the panel column width and the stud spacing: regular studs sit at
        /// each whole multiple of it from a wall start and intermediate studs at the half
        /// multiples.
        /// </summary>
        private double _PanelLength = 1.196;
        /// <summary>
        /// GenerateWallPanels clamps this into the range from half of _Height up to _Height before
        /// tiling rows.
        /// </summary>
        private double _PanelHeight = 3.0;
        private double _IntPanelThickness = 6.0 / 1000;
        private double _ExtPanelThickness = 6.0 / 1000;
        /// <summary>
        /// _SectionX is the stud thickness in the wall plane, used along X for vertical studs and
        /// along Z for plates; _SectionY is the stud depth across the wall in Y.
        /// </summary>
        private double _SectionX = 6.0 / 100;
        private double _SectionY = 12.0 / 100;

        /// <summary>
        /// Plan start point copied in InitAssembly; Draw measures the camera offset from it to
        /// decide which face of the wall is nearer.
        /// </summary>
        protected Point _WallPosition = new Point();

        /// <summary>
        /// Plan distance from start to end, written only by InitAssembly; there is no setter.
        /// </summary>
        private double _Length;

        public PanelMaterial InternalPanelMaterial = new PanelMaterial();
        public PanelMaterial ExternalPanelMaterial = new PanelMaterial();

        /// <summary>
        /// Its regular and intermediate spacings are multiplied by 1000 in Calculate and it is
        /// serialized under the ConnectionSettings element.
        /// </summary>
        protected Connection _Connection = new Connection();

        /// <summary>
        /// Is Selected
        /// </summary>
        protected bool _IsSelected = false;

        /// <summary>
        /// Collection of openings.
        /// </summary>
        OpeningCol _OpeningsCollection;

        /// <summary>
        /// Collection of walls.
        /// </summary>
        WallCol _Walls;

        /// <summary>
        /// Collection of studs.
        /// </summary>
        StudsColl _Studs;

        /// <summary>
        /// Collection of WallPanels.
        /// </summary>
        WallPanelsColl _WallPanels;

        /// <summary>
        /// Generation and calculation in this class do not read the type; it is only stored here.
        /// </summary>
        protected AssType _Type = AssType.None;
        public AssType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Starts as NaN in every coordinate until a caller sets it, and DisplacementAndForces
        /// reads it directly.
        /// </summary>
        protected Point _StiffnessCenter = new Point(double.NaN, double.NaN, double.NaN);

        /// <summary>
        /// Read-only here; SetSectionDimension is the only way the section changes.
        /// </summary>
        public double SectionX { get { return _SectionX; } }
        public double SectionY { get { return _SectionY; } }

        /// <summary>
        /// returns the center position
        /// </summary>
        /// <returns></returns>
        public Point StiffnessCenter 
        { 
            // The setter drops _StiffBox by setting it to null, so ResetGraphicObjects then skips
            // clearing it.
            get 
            { 
                return _StiffnessCenter; 
            } 
            set 
            { 
                _StiffnessCenter = value;
                _StiffBox = null;
            } 
        }

        public WallCol Walls
        {
            get { return _Walls; }
        }

        /// <summary>
        /// Visibility switches read by Draw and the Draw helpers. Wall outlines appear only when
        /// VisWalls is set and both studs and wall panels are hidden.
        /// </summary>
        public bool VisWalls = false;
        public bool VisOpenings = true;
        public bool VisStuds = true;
        public bool VisIntermediateStuds = true;
        public bool VisWallPanels = true;
        public bool VisNonCalculableWallPanels = true;

        public bool VisStiffnessCenter = false;

        /// <summary>
        /// Largest K_pref over all walls, calculable or not. It starts from 0, so an empty
        /// collection, or walls with only negative values, gives 0; for walls with 2.0 and 3.5 it
        /// returns 3.5.
        /// </summary>
        public double K_pref
        {
            get
            {
                double kmax = 0;
                for (int i = 0; i < _Walls.Count; ++i)
                {
                    if (kmax < _Walls[i].K_pref)
                        kmax = _Walls[i].K_pref;
                }

                return kmax;
            }
        }

        /// <summary>
        /// The mesh is cleared only when the value actually changes, but the value is pushed to
        /// every wall, opening, wall panel and stud on each assignment, even one that repeats the
        /// current value.
        /// </summary>
        public override bool GlobalCoords
        {
            get
            {
                return _GlobalCoords;
            }
            set
            {
                if (_GlobalCoords != value)
                {
                    _GlobalCoords = value;

                    if (_Mesh != null)
                        _Mesh.Clear();
                }

                for (int i = 0; i < _Walls.Count; i++)
                    _Walls[i].GlobalCoords = _GlobalCoords;

                for (int i = 0; i < _OpeningsCollection.Count; i++)
                    _OpeningsCollection[i].GlobalCoords = _GlobalCoords;

                for (int i = 0; i < _WallPanels.Count; i++)
                    _WallPanels[i].GlobalCoords = _GlobalCoords;

                for (int i = 0; i < _Studs.Count; i++)
                    _Studs[i].GlobalCoords = _GlobalCoords;
            }
        }


        /// <summary>
        /// Unlike GlobalCoords, children are updated only when the value differs, and the field is
        /// written directly rather than through the base setter.
        /// </summary>
        public override double Modulate
        {
            get
            {
                return base.Modulate;
            }

            set
            {
                if (_Modulate != value)
                {
                    _Modulate = value;

                    for (int i = 0; i < _Walls.Count; i++)
                        _Walls[i].Modulate = value;
                    
                    for (int i = 0; i < _OpeningsCollection.Count; i++)
                        _OpeningsCollection[i].Modulate = value;

                    for (int i = 0; i < _WallPanels.Count; i++)
                        _WallPanels[i].Modulate = value;

                    for (int i = 0; i < _Studs.Count; i++)
                        _Studs[i].Modulate = value;
                }
            }
        }

        /// <summary>
        /// Only the red, green and blue channels are compared, so a colour that differs only in
        /// alpha is neither stored nor propagated.
        /// </summary>
        public override System.Drawing.Color ModulateColor
        {
            get
            {
                return base.ModulateColor;
            }

            set
            {
                if (_ModulateColor.R != value.R ||
                    _ModulateColor.G != value.G ||
                    _ModulateColor.B != value.B)
                {
                    base.ModulateColor = value;

                    for (int i = 0; i < _Walls.Count; i++)
                        _Walls[i].ModulateColor = value;

                    for (int i = 0; i < _OpeningsCollection.Count; i++)
                        _OpeningsCollection[i].ModulateColor = value;

                    for (int i = 0; i < _WallPanels.Count; i++)
                        _WallPanels[i].ModulateColor = value;

                    for (int i = 0; i < _Studs.Count; i++)
                        _Studs[i].ModulateColor = value;
                }
            }
        }
        /// <summary>
        /// Propagates to all four child collections only on a change of value, as Modulate does.
        /// </summary>
        public override double AlphaCoeff
        {
            get
            {
                return base.AlphaCoeff;
            }

            set
            {
                if (base.AlphaCoeff != value)
                {
                    base.AlphaCoeff = value;

                    for (int i = 0; i < _Walls.Count; i++)
                        _Walls[i].AlphaCoeff = value;

                    for (int i = 0; i < _OpeningsCollection.Count; i++)
                        _OpeningsCollection[i].AlphaCoeff = value;

                    for (int i = 0; i < _WallPanels.Count; i++)
                        _WallPanels[i].AlphaCoeff = value;

                    for (int i = 0; i < _Studs.Count; i++)
                        _Studs[i].AlphaCoeff = value;
                }
            }
        }

        /// <summary>
        /// Clears the assembly's own box and stiffness meshes, then reassigns the current
        /// GlobalCoords value to every child, the same push that the GlobalCoords setter makes.
        /// </summary>
        public void ResetGraphicObjects()
        {
            if (_Mesh != null)
                _Mesh.Clear();
            if (_StiffBox != null)
                _StiffBox.Clear();

            for (int i = 0; i < _Walls.Count; i++)
                _Walls[i].GlobalCoords = _GlobalCoords;

            for (int i = 0; i < _OpeningsCollection.Count; i++)
                _OpeningsCollection[i].GlobalCoords = _GlobalCoords;

            for (int i = 0; i < _WallPanels.Count; i++)
                _WallPanels[i].GlobalCoords = _GlobalCoords;

            for (int i = 0; i < _Studs.Count; i++)
                _Studs[i].GlobalCoords = _GlobalCoords;
        }

        /// <summary>
        /// Selected
        /// </summary>
        public bool IsSelected
        {
            get { return _IsSelected; }
            set { _IsSelected = value; }
        }

        ///<summary>
        /// Orientation
        ///</summary>
        new public Matrix4 Orientation
        {
            get { return _Orientation; }
        }

        /// <summary>
        /// Angle
        /// </summary>
        protected double _Angle;
        /// <summary>
        /// Degrees, computed by InitAssembly from the wall direction; setting it afterwards does
        /// not rotate the orientation matrix.
        /// </summary>
        public double Angle
        {
            get { return _Angle; }
            set { _Angle = value; }
        }

        public double Length
        {
            get
            {
                return _Length;
            }
        }

        /// <summary>
        /// Wall height
        /// </summary>
        public double Height
        {
            get
            {
                return _Height;
            }
            // Order matters: the dimension is updated first so that UpdateOpenings drops openings
            // now too tall for the new height, and only then does Generate rebuild walls, panels
            // and studs. The cached box mesh is cleared last. CalcHeight keeps its old value.
            set
            {
                if (_Height != value)
                {
                    _Height = value;
                    _Dimension.Set(_Length, 0, _Height);

                    UpdateOpenings();
                    Generate();

                    if (_Mesh != null)
                        _Mesh.Clear();
                }
            }
        }

        /// <summary>
        /// Calculation Height
        /// </summary>
        public double CalcHeight
        {
            get
            {
                return _CalcHeight;
            }
            set
            {
                _CalcHeight = value;
            }
        }

        /// <summary>
        /// Opening collection.
        /// </summary>
        public OpeningCol Openings
        {
            get { return _OpeningsCollection; }
        }

        /// <summary>
        /// Orders by d descending, so the assembly with the largest squared distance sorts first;
        /// CalcDist must be called on both assemblies beforehand.
        /// </summary>
        public static int Compare(WallAssembly a1, WallAssembly a2)
        {
            if (a1.d < a2.d)
                return 1;
            else if (a1.d > a2.d)
                return -1;
            else
                return 0;
        }

        public double d;
        /// <summary>
        /// Squared horizontal distance from the plan centre to the camera, with no square root,
        /// which is enough for ordering. The camera's Z is paired with the centre's Y because the
        /// renderer's axes swap Y and Z. For a centre at (2,5) and a camera at X 0, Z 1 the result
        /// is 4 + 16 = 20.
        /// </summary>
        public void CalcDist(Point camPosition)
        {
            d = (_RealCenter.X - camPosition.X) * (_RealCenter.X - camPosition.X) +
                (_RealCenter.Y - camPosition.Z) * (_RealCenter.Y - camPosition.Z);
        }

        /// <summary>
        /// Cached box mesh used when studs and panels are hidden; cleared whenever geometry or
        /// coordinate mode changes.
        /// </summary>
        protected HlpMesh _Mesh = null;

        /// <summary>
        /// The stud collection and Settings are given the same _Orientation instance that
        /// InitAssembly later fills in place with Set calls, rather than replacing it.
        /// </summary>
        public WallAssembly()
        {
            _OpeningsCollection = new OpeningCol();
            _Walls = new WallCol();
            _Studs = new StudsColl(_Orientation);
            _WallPanels = new WallPanelsColl();
            Settings = new WallAssemblySettings(_Orientation);

            VisWalls = false;
            VisOpenings = true;
            VisStuds = true;
            VisIntermediateStuds = true;
            VisWallPanels = true;
            VisNonCalculableWallPanels = true;
        }
        
        /// <summary>
        /// World centre captured once in InitAssembly and read only by CalcDist.
        /// </summary>
        protected Point _RealCenter = new Point();
        /// <summary>
        /// Prefix for the default name that ReadXml(reader, idx) assigns, for example "WA3" for
        /// index 3.
        /// </summary>
        public string _Prefix = "WA";

        /// <summary>
        /// Scratch points shared by GetCenter and the GetLocal methods, which return these
        /// instances; each call overwrites them, so a caller that needs two results at once must
        /// copy the first.
        /// </summary>
        private Point start = new Point();
        private Point end = new Point();
        private Point center = new Point();
        /// <summary>
        /// Builds the local frame from the plan points. For start (0,0) and end (3,4), si is
        /// (3,4,0) and the length is 5, and sj is (4,-3,0) before normalizing, so the local Y axis
        /// points to the right of the wall direction and Z stays vertical. Position is reset to the
        /// origin, so local X runs from 0 to the length. Nothing is regenerated here; Generate must
        /// be called afterwards.
        /// </summary>
        public void InitAssembly(Point start, Point end, double floorHeight)
        {
            Point si = new Point(end.X - start.X, end.Y - start.Y, 0.0);
            Point sj = new Point(si.Y, -si.X, 0.0);
            Point sk = new Point(0.0, 0.0, 1.0);


            _Position.Set(0.0, 0.0, 0.0);

            _Length = Math.Sqrt(si.X * si.X + si.Y * si.Y);
            _Dimension.Set(_Length, 0.0, floorHeight);

            si.Normalize();
            sj.Normalize();
            _Orientation.Set(ref si, ref sj, ref sk);
            _Orientation.SetTranslation(ref start);

            // Swaps the Y and Z rows and is combined with the wall orientation, giving the
            // transform Draw hands to the renderer when GlobalCoords is on.
            Matrix4 viewerMtr = new Matrix4();
            viewerMtr.Set(
                1, 0, 0, 0,
                0, 0, 1, 0,
                0, 1, 0, 0,
                0, 0, 0, 1);
            _ViewerOrientation.Set(viewerMtr);
            _ViewerOrientation.Mul(_Orientation);

            // CalcAngleXY's result is treated as radians and converted to degrees; for the (3,4)
            // direction the stored angle is that of the vector against the X axis.
            _Angle = 180 * Point.CalcAngleXY(new Point(1,0,0), si) / Math.PI;
            _WallPosition.Set(start);

            _RealCenter.Set(GetCenter());

            // floorHeight is stored only after GetCenter has run, and the centre itself uses the
            // dimension set a few steps earlier.
            _Height = floorHeight;
        }

        /// <summary>
        /// Runs each calculable wall's own calculation with shared inputs. The connection spacings
        /// are converted to thousandths, so a spacing of 0.15 becomes 150, and ecm and ecm_90 are
        /// the Ro values of the materials at indices 4 and 5 of Settings.StudSet, which must exist.
        /// Walls that are not calculable keep their previous results.
        /// </summary>
        public void Calculate()
        {
            double mmSpacing = _Connection.SpacingRegular * 1000.0;
            double mmSpacingIntermediate = _Connection.SpacingIntermediate * 1000.0;
            double ecm = Settings.StudSet[4].Material.Ro;
            double ecm_90 = Settings.StudSet[5].Material.Ro;

            for (int i = 0; i < GetWallsCount(); ++i)
            {
                if (GetWall(i).IsCalculable)
                {
                    GetWall(i).Calculate(Settings, _Connection, InternalPanelMaterial, ExternalPanelMaterial, ecm, ecm_90, _CalcHeight, mmSpacing, mmSpacingIntermediate);
                }
            }
        }

        /// <summary>
        /// Sums K_wall / K_pref over calculable walls only. For walls with 200/100 and 50/100 the
        /// sum is 2.5. A calculable wall whose K_pref is 0 makes the sum infinite or NaN.
        /// </summary>
        public double CalculateSigmaCeqs()
        {
            double sum = 0;
            for (int i = 0; i < _Walls.Count; ++i)
            {
                if (GetWall(i).IsCalculable)
                {
                    double q = GetWall(i).K_wall / GetWall(i).K_pref;
                    sum += q;
                }
            }
            return sum;
        }

        /// <summary>
        /// These setters and SetPanelDimension only store values; the layout changes only when
        /// Generate runs again.
        /// </summary>
        public double PanelLength
        {
            get
            {
                return _PanelLength;
            }

            set
            {
                _PanelLength = value;
            }
        }

        public double PanelHeight
        {
            get
            {
                return _PanelHeight;
            }

            set
            {
                _PanelHeight = value;
            }
        }

        public double IntPanelThickness
        {
            get
            {
                return _IntPanelThickness;
            }

            set
            {
                _IntPanelThickness = value;
            }
        }

        public double ExtPanelThickness
        {
            get
            {
                return _ExtPanelThickness;
            }

            set
            {
                _ExtPanelThickness = value;
            }
        }

        public void SetPanelDimension(double panelLength, double panelHeight, double intPanelThickness, double extPanelThickness)
        {
            _PanelLength = panelLength;
            _PanelHeight = panelHeight;
            _IntPanelThickness = intPanelThickness;
            _ExtPanelThickness = extPanelThickness;
        }

        public void SetSectionDimension(double x, double y)
        {
            _SectionX = x;
            _SectionY = y;
        }

        /// <summary>
        /// Remove the opening.
        /// </summary>
        /// <param name="opening"></param>
        public void EraseOpening(Opening opening)
        {
            opening.Clear();
            _OpeningsCollection.Remove(opening);
        }

        /// <summary>
        /// Add new opening.
        /// </summary>
        public Opening AddOpening()
        {
            Opening opening = new Opening(this.Orientation);

            opening.Owner = this;
            _OpeningsCollection.Add(opening);
            _OpeningsCollection[_OpeningsCollection.Count - 1].Name = "OP" + _OpeningsCollection.Count.ToString();
            return _OpeningsCollection[_OpeningsCollection.Count - 1];
        }

        /// <summary>
        /// Add new wall.
        /// </summary>
        public Wall AddWall()
        {
            // Named from the new count in the same way, as "WL1", "WL2" and so on; GenerateWalls
            // clears the collection first, so numbering restarts on each generation.
            _Walls.Add(new Wall(_Orientation));
            _Walls[_Walls.Count - 1].Name = "WL" + _Walls.Count.ToString();
            return _Walls[_Walls.Count - 1];
        }

        /// <summary>
        /// Add new stud.
        /// </summary>
        public Stud AddStud()
        {
            // Studs get no name; the collection item is cast back to Stud.
            _Studs.Add(new Stud(_Orientation));
            return (Stud)_Studs[_Studs.Count - 1];
        }

        /// <summary>
        /// Add new wall panel.
        /// </summary>
        public WallPanel AddWallPanel()
        {
            // Named "WPNL" plus the new count; panels in opening zones are numbered in the same
            // sequence as those on walls.
            _WallPanels.Add(new WallPanel(_Orientation));
            _WallPanels[_WallPanels.Count - 1].Name = "WPNL" + _WallPanels.Count.ToString();
            return _WallPanels[_WallPanels.Count - 1];
        }

        /// <summary>
        /// Return the walls count.
        /// </summary>
        /// <returns></returns>
        public int GetWallsCount()
        {
            return _Walls.Count;
        }

        /// <summary>
        /// Return the wall by index.
        /// </summary>
        /// <returns></returns>
        public Wall GetWall(int i)
        {
            return _Walls[i];
        }

        /// <summary>
        /// Return the walls openings count.
        /// </summary>
        /// <returns></returns>
        public int GetOpeningsCount()
        {
            return _OpeningsCollection.Count;
        }

        /// <summary>
        /// Return the frame studs count.
        /// </summary>
        /// <returns></returns>
        public int GetStudsCount()
        {
            return _Studs.Count;
        }


        /// <summary>
        /// Return the frame stud by index.
        /// </summary>
        /// <returns></returns>
        public Stud GetStud(int i)
        {
            return (Stud)_Studs[i];
        }

        /// <summary>
        /// Return the WallPanels count.
        /// </summary>
        /// <returns></returns>
        public int GetWallPanelsCount()
        {
            return _WallPanels.Count;
        }

        /// <summary>
        /// Counts wall panels flagged by GenerateWallPanels as wide enough to calculate; panels
        /// around openings are never counted.
        /// </summary>
        public int GetCalculableWallPanelsCount()
        {
            int ret = 0;
            for (int i = 0; i < _WallPanels.Count; ++i)
            {
                if(_WallPanels[i].IsCalculable)
                    ++ret;
            }
            return ret;
        }

        /// <summary>
        /// Read from the xml stream.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        public void ReadXml(XmlReader reader, int idx)
        {
            _Name = _Prefix + idx.ToString();
            ReadXml(reader);
        }

        /// <summary>
        /// Read from the xml stream.
        /// </summary>
        /// <param name="reader">The XML reader.</param>
        public void ReadXml(XmlReader reader)
        {
            Point start = new Point();
            Point end = new Point();

            bool done = false;
            for (int i = 0; i < reader.AttributeCount; i++)
            {
                reader.MoveToAttribute(i);
                if (reader.Name == "Name")
                {
                    if (reader.Value.Length != 0)
                        _Name = reader.Value;
                }
                else if (reader.Name == "Height")
                {
                    _Height = Double.Parse(EC5Utils.FixString(reader.Value));
                }
                else if (reader.Name == "PanelLength")
                {
                    _PanelLength = Double.Parse(EC5Utils.FixString(reader.Value));
                }
                else if (reader.Name == "PanelHeight")
                {
                    _PanelHeight = Double.Parse(EC5Utils.FixString(reader.Value));
                }
                else if (reader.Name == "IntPanelThickness")
                {
                    _IntPanelThickness = Double.Parse(EC5Utils.FixString(reader.Value));
                }
                else if (reader.Name == "ExtPanelThickness")
                {
                    _ExtPanelThickness = Double.Parse(EC5Utils.FixString(reader.Value));
                }
                else if (reader.Name == "CalcHeight")
                {
                    _CalcHeight = Double.Parse(EC5Utils.FixString(reader.Value));
                }
            }

            // Walks forward one node at a time and dispatches on element name. Each child reader
            // consumes its own subtree, and the loop ends when it reaches the WallAssembly end
            // element.
            while (!done)
            {
                reader.Read();
                if (reader.Name == "StartPoint" && reader.NodeType == XmlNodeType.Element)
                {
                    start.ReadXml(reader);
                }

                if (reader.Name == "EndPoint" && reader.NodeType == XmlNodeType.Element)
                {
                    end.ReadXml(reader);
                }

                if (reader.Name == "Openings" && reader.NodeType == XmlNodeType.Element)
                {
                    // The Count attribute gives how many Opening readers to run in sequence from
                    // the current reader position.
                    reader.MoveToAttribute("Count");
                    int c = int.Parse(reader.Value);
                    for (int i = 0; i < c; i++)
                        this.AddOpening().ReadXml(reader);
                }

                if (reader.Name == "InternalPanelMaterial" && reader.NodeType == XmlNodeType.Element)
                {
                    reader.MoveToAttribute("Enabled");
                    // The Enabled attribute sets InternalPanels, which only controls drawing;
                    // panel generation does not read it.
                    InternalPanels = bool.Parse(reader.Value);
                    InternalPanelMaterial.ReadXml(reader);
                }

                if (reader.Name == "ExternalPanelMaterial" && reader.NodeType == XmlNodeType.Element)
                {
                    reader.MoveToAttribute("Enabled");
                    ExternalPanels = bool.Parse(reader.Value);
                    ExternalPanelMaterial.ReadXml(reader);
                }


                if (reader.Name == "ConnectionSettings" && reader.NodeType == XmlNodeType.Element)
                {
                    _Connection.ReadXml(reader);
                }

                if (reader.Name == "WallAssemblySettings" && reader.NodeType == XmlNodeType.Element)
                {
                    this.Settings.ReadXml(reader);
                }

                done = reader.Name == "WallAssembly" && reader.NodeType == XmlNodeType.EndElement;
            }

            // Uses the height just read, so a Height attribute overrides the default; the panel
            // sizes are applied only after the frame is built.
            this.InitAssembly(start, end, _Height);
            this.SetPanelDimension(_PanelLength, _PanelHeight, _IntPanelThickness, _ExtPanelThickness);
        }

        /// <summary>
        /// Write to the xml stream.
        /// </summary>
        /// <param name="writer">The xml writer.</param>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("WallAssembly");

            writer.WriteAttributeString("Name", _Name);
            writer.WriteAttributeString("Height", _Height.ToString());
            writer.WriteAttributeString("PanelLength", _PanelLength.ToString());
            writer.WriteAttributeString("PanelHeight", _PanelHeight.ToString());
            writer.WriteAttributeString("IntPanelThickness", _IntPanelThickness.ToString());
            writer.WriteAttributeString("ExtPanelThickness", _ExtPanelThickness.ToString());
            writer.WriteAttributeString("CalcHeight", _CalcHeight.ToString());

            writer.WriteStartElement("StartPoint");
            this.GetStartPoint().WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("EndPoint");
            this.GetEndPoint().WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("Openings");
            writer.WriteAttributeString("Count", this._OpeningsCollection.Count.ToString());
            for (int i = 0; i < this._OpeningsCollection.Count; i++)
                this._OpeningsCollection[i].WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("InternalPanelMaterial");
            writer.WriteAttributeString("Enabled", this.InternalPanels.ToString());
            this.InternalPanelMaterial.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("ExternalPanelMaterial");
            writer.WriteAttributeString("Enabled", this.ExternalPanels.ToString());
            this.ExternalPanelMaterial.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("ConnectionSettings");
            _Connection.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteStartElement("WallAssemblySettings");
            this.Settings.WriteXml(writer);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Returns the center point.
        /// </summary>
        public Point GetCenter()
        {
            start.Set(Position);

            end.Set(Position);
            end.Add(_Dimension);

            _Orientation.Transform(start);
            _Orientation.Transform(end);

            center.Set((start.X + end.X) * 0.5, (start.Y + end.Y) * 0.5, (start.Z + end.Z) * 0.5);

            return center;
        }


        /// <summary>
        /// Same midpoint in local coordinates, with no transform; it also returns the shared center
        /// field.
        /// </summary>
        public Point GetLocalCenter()
        {
            center.Set(
                Position.X + Dimension.X * 0.5,
                Position.Y + Dimension.Y * 0.5,
                Position.Z + Dimension.Z * 0.5);
            return center;
        }

        public Point GetLocalStartPoint()
        {
            start.Set(_Position);
            return start;
        }

        /// <summary>
        /// Local far corner, equal to Position plus Dimension, returned in the shared end field.
        /// </summary>
        public Point GetLocalEndPoint()
        {
            end.Set(_Position);
            end.Add(_Dimension);
            return end;
        }

        /// <summary>
        /// Clear opening collection.
        /// </summary>
        private void ClearOpenings()
        {
            for (int i = 0; i < _OpeningsCollection.Count; i++)
                _OpeningsCollection[i].Clear();

            _OpeningsCollection.Clear();
        }

        /// <summary>
        /// Clear wall collection.
        /// </summary>
        private void ClearWalls()
        {
            for (int i = 0; i < _Walls.Count; i++)
                _Walls[i].Clear();

            _Walls.Clear();
        }

        /// <summary>
        /// Splits the length into wall segments around the openings. For a length of 6 with
        /// openings at X 1 (width 1) and X 3 (width 1.5), the segments are 0 to 1, 2 to 3 and 4.5
        /// to 6. The first segment gets a left end stud, middle segments get none, and the last
        /// gets a right end stud, plus a left one only when there are no openings, in which case a
        /// single full-length segment has both.
        /// </summary>
        private void GenerateWalls()
        {
            ClearWalls();

            // The openings are sorted in place, so the opening indices seen by callers follow this
            // order afterwards.
            _OpeningsCollection.Sort(Opening.PositionComparision);

            Wall wall = null;
            double posX = Position.X;
            double xStart = Position.X;
            double xEnd = 0.0;

            // Each segment runs from the end of the previous opening to the start of this one, at
            // full assembly height.
            for (int i = 0; i < _OpeningsCollection.Count; i++)
            {
                xEnd = _OpeningsCollection[i].Position.X;
                wall = AddWall();
                wall.Position.Set(posX, 0.0, Position.Z);
                double length = xEnd - posX;
                wall.Dimension.Set(length, 0.0, Dimension.Z);

                if (i == 0)
                {
                    wall.LeftStud = true;
                    wall.RightStud = false;
                }
                else if (i <= _OpeningsCollection.Count - 1)
                {
                    wall.LeftStud = false;
                    wall.RightStud = false;
                }

                posX = _OpeningsCollection[i].Position.X + _OpeningsCollection[i].Dimension.X;
            }

            // The closing segment runs from the end of the last opening, or from the start when
            // there are none, to the far end.
            xEnd = Position.X + Dimension.X;
            wall = AddWall();
            wall.Position.Set(posX, 0.0, Position.Z);
            wall.LeftStud = _OpeningsCollection.Count == 0;
            wall.RightStud = true;
            double len = xEnd - posX;
            wall.Dimension.Set(len, 0.0, Dimension.Z);
        }

        /// <summary>
        /// Drops all studs without a per-item Clear call, unlike walls, openings and wall panels.
        /// </summary>
        private void ClearStuds()
        {
            for (int i = 0; i < _Studs.Count; i++)
                _Studs.Clear();

            _Studs.Clear();
        }

        /// <summary>
        /// Rebuilds every stud from the current walls, openings and panels, so GenerateWalls and
        /// GenerateWallPanels must run first. Bottom and top plates come first, each running the
        /// full length and _SectionX high. Each wall then gets its end studs and regular and
        /// intermediate studs; each opening gets eight framing pieces and cripple studs above and
        /// below. Last comes horizontal blocking under internal panel edges.
        /// </summary>
        private void GenerateStuds()
        {
            ClearStuds();

            Stud s = null;
            s = AddStud();
            // The bottom plate sits on the base and the top plate lies _SectionX below the top, so
            // vertical studs run between Z = _SectionX and _Height - _SectionX.
            s.Position.Set(Position.X, 0.0, Position.Z);
            s.Dimension.Set(Dimension.X, this._SectionY, this._SectionX);
            s.From = Stud.StudFrom.FromWallAssembly;
            s.Type = Stud.StudType.Bottom;
            
            s = AddStud();
            s.Position.Set(Position.X, 0.0, Position.Z + Dimension.Z - this._SectionX);
            s.Dimension.Set(Dimension.X, _SectionY, this._SectionX);
            s.From = Stud.StudFrom.FromWallAssembly;
            s.Type = Stud.StudType.Top;
            

            for (int i = 0; i < _Walls.Count; i++)
            {
                Wall wall = _Walls[i];
                if (wall.LeftStud)
                {
                    s = AddStud();
                    s.Position.Set(wall.Position.X, 0.0, wall.Position.Z + this._SectionX);
                    s.Dimension.Set(this._SectionX, this._SectionY, this._Height - 2 * this._SectionX);
                    s.From = Stud.StudFrom.FromWall;


                    // An end stud within 0.01 of the assembly's left edge is typed Left, and one
                    // that abuts an opening is typed Main.
                    if (Math.Abs(wall.Position.X - Position.X) < 0.01)
                        s.Type = Stud.StudType.Left;
                    else
                        s.Type = Stud.StudType.Main;

                    wall.AttachStud(s);
                }

                if (wall.RightStud)
                {
                    s = AddStud();
                    s.Position.Set(wall.Position.X + wall.Dimension.X - this._SectionX, 0.0, wall.Position.Z + this._SectionX);
                    s.Dimension.Set(this._SectionX, this._SectionY, this._Height - 2 * this._SectionX);
                    s.From = Stud.StudFrom.FromWall;
                    wall.AttachStud(s);

                    // The same 0.01 tolerance against the far end decides between Right and Main.
                    if (Math.Abs(wall.Position.X + wall.Dimension.X - (Position.X + Dimension.X)) < 0.01)
                        s.Type = Stud.StudType.Right;
                    else
                        s.Type = Stud.StudType.Main;
                }

                // Regular studs are centred on each whole multiple of _PanelLength from the wall
                // start and stop once a stud would reach within one section of the wall end. For a
                // wall from 0 to 3, with 1.196 panels and a 0.06 section, centres 1.196 and 2.392
                // pass (right edges 1.226 and 2.422 are below 2.94), and 3.588 stops the loop.
                bool regular = true;
                int index = 0;
                while (regular)
                {
                    double xs = wall.Position.X + ((double)index + 1) * this._PanelLength - this._SectionX / 2.0;
                    double ys = wall.Position.Z + this._SectionX;
                    double xe = wall.Position.X + ((double)index + 1) * this._PanelLength + this._SectionX / 2.0;
                    double ye = wall.Position.Z + wall.Dimension.Z - this._SectionX;

                    regular = xe < wall.Position.X + wall.Dimension.X - this._SectionX;

                    if (regular)
                    {
                        s = AddStud();
                        s.Position.Set(xs, 0.0, ys);
                        s.Dimension.Set(xe - xs, this._SectionY, ye - ys);
                        s.From = Stud.StudFrom.FromWall;
                        s.Type = Stud.StudType.Main;
                        wall.AttachStud(s);
                    }
                    ++index;
                }


                // Intermediate studs use the half multiples under the same end test. On the same
                // wall, centres 0.598 and 1.794 pass, while 2.99 has a right edge of 3.02, which
                // is not below 2.94.
                regular = true;
                double interIndex = 0.0;
                while (regular)
                {
                    double xs = wall.Position.X + ((double)interIndex + 0.5) * this._PanelLength - this._SectionX / 2.0;
                    double ys = wall.Position.Z + this._SectionX;
                    double xe = wall.Position.X + ((double)interIndex + 0.5) * this._PanelLength + this._SectionX / 2.0;
                    double ye = wall.Position.Z + wall.Dimension.Z - this._SectionX;

                    regular = xe < wall.Position.X + wall.Dimension.X - this._SectionX;

                    if (regular)
                    {
                        s = AddStud();
                        s.Position.Set(xs, 0.0, ys);
                        s.Dimension.Set(xe - xs, this._SectionY, ye - ys);
                        s.IsIntermediate = true;
                        s.From = Stud.StudFrom.FromWall;
                        s.Type = Stud.StudType.Intermediate;
                        wall.AttachStud(s);
                    }
                    ++interIndex;
                }
            }

            for (int j = 0; j < _OpeningsCollection.Count; j++)
            {
                Opening open = _OpeningsCollection[j];

                // x and d widen the opening by half a section on each side; they set the grid
                // origin and the end limit for the cripple studs further on.
                double x = open.Position.X;
                double d = open.Dimension.X;

                x = x - (this._SectionX * 0.5);
                d = d + (this._SectionX);


                // Sill and header: horizontal pieces _SectionX high, one directly below and one
                // directly above the opening, each one section wider than the opening on both
                // sides.
                s = AddStud();
                s.Position.Set(open.Position.X - this._SectionX, 0.0, open.Position.Z - this._SectionX);
                s.Dimension.Set(open.Dimension.X + 2 * this._SectionX, _SectionY, this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                s = AddStud();
                s.Position.Set(open.Position.X - this._SectionX, 0.0, open.Position.Z + open.Dimension.Z);
                s.Dimension.Set(open.Dimension.X + 2*this._SectionX, _SectionY, this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                // The two studs below the opening run from the top of the bottom plate up to the
                // underside of the sill, one on each side of the opening.
                s = AddStud();
                s.Position.Set(open.Position.X - this._SectionX, 0.0, Position.Z + this._SectionX);
                s.Dimension.Set(this._SectionX, _SectionY, open.Position.Z - Position.Z - 2 * this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                s = AddStud();
                s.Position.Set(open.Position.X + open.Dimension.X + this._SectionX - this._SectionX, 0.0, Position.Z + this._SectionX);
                s.Dimension.Set(this._SectionX, _SectionY, open.Position.Z - Position.Z - 2 * this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                // Studs flanking the opening itself, exactly as tall as the opening.
                s = AddStud();
                s.Position.Set(open.Position.X - this._SectionX, open.Position.Y, open.Position.Z);
                s.Dimension.Set(this._SectionX, _SectionY, open.Dimension.Z);
                s.From = Stud.StudFrom.FromOpening;

                s = AddStud();
                s.Position.Set(open.Position.X + open.Dimension.X, 0.0, open.Position.Z);
                s.Dimension.Set(this._SectionX, _SectionY, open.Dimension.Z);
                s.From = Stud.StudFrom.FromOpening;

                // Studs above the header, running up to the underside of the top plate.
                s = AddStud();
                s.Position.Set(open.Position.X - this._SectionX, 0.0, open.Position.Z + open.Dimension.Z + this._SectionX);
                s.Dimension.Set(this._SectionX, _SectionY, _Height - open.Position.Z - open.Dimension.Z - 2 * this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                s = AddStud();
                s.Position.Set(open.Position.X + open.Dimension.X, 0.0, open.Position.Z + open.Dimension.Z + this._SectionX);
                s.Dimension.Set(this._SectionX, _SectionY, Position.Z + Dimension.Z - (open.Position.Z + open.Dimension.Z) - 2 * this._SectionX);
                s.From = Stud.StudFrom.FromOpening;

                // Cripple studs above the opening are placed only when there is space between the
                // opening top and the top plate, and they span from the header up to the top
                // plate. With an opening at X 1 and width 1.2 and a 0.06 section, x is 0.97 and
                // end is 2.2, so the stud centred at 2.166 passes (right edge 2.196) and the next,
                // at 3.362, ends the loop. A 0.001 tolerance admits a stud that lands exactly on
                // the end.
                if (open.Position.Z + open.Dimension.Z < Position.Z + Dimension.Z - this._SectionX)
                {
                    bool regular = true;
                    int index = 0;
                    while (regular)
                    {
                        double hightSpan = Position.Z + Dimension.Z - this._SectionX - (open.Position.Z + open.Dimension.Z);
                        double xs = x + ((double)index + 1) * this._PanelLength - this._SectionX / 2.0;
                        double ys = open.Position.Z + open.Dimension.Z + this._SectionX;
                        double xe = x + ((double)index + 1) * this._PanelLength + this._SectionX / 2.0;
                        double ye = open.Position.Z + open.Dimension.Z + this._SectionX + hightSpan - this._SectionX;

                        double end = x + d - this._SectionX / 2.0;
                        regular = xe < end ||
                            Math.Abs(xe - end) < 1.0e-3;

                        if (regular)
                        {
                            s = AddStud();
                            // Min and Abs keep the position at the lower corner and the size
                            // non-negative whichever way the corners were computed.
                            s.Position.Set(Math.Min(xs, xe), 0.0, Math.Min(ys, ye));
                            s.Dimension.Set(Math.Abs(xe - xs), this._SectionY, Math.Abs(ye - ys));
                            s.From = Stud.StudFrom.FromOpening;
                        }

                        ++index;
                    }
                }

                // Below the opening the same grid is used when there is space between the bottom
                // plate and the sill; the studs span from the bottom plate up to the underside of
                // the sill.
                if (Position.Z + this._SectionX < open.Position.Z - this._SectionX)
                {
                    bool regular = true;
                    int index = 0;
                    while (regular)
                    {
                        double hightSpan = open.Position.Z - this._SectionX - (Position.Z + this._SectionX);
                        double xs = x + ((double)index + 1) * this._PanelLength - this._SectionX / 2.0;
                        double ys = Position.Z + this._SectionX;
                        double xe = x + ((double)index + 1) * this._PanelLength + this._SectionX / 2.0;
                        double ye = Position.Z + hightSpan + this._SectionX;

                        double end = x + d - this._SectionX / 2.0;
                        regular = xe < end ||
                            Math.Abs(xe - end) < 1.0e-3;

                        if (regular)
                        {
                            s = AddStud();
                            s.Position.Set(Math.Min(xs, xe), 0.0, Math.Min(ys, ye));
                            s.Dimension.Set(Math.Abs(xe - xs), this._SectionY, Math.Abs(ye - ys));
                            s.From = Stud.StudFrom.FromOpening;
                        }

                        ++index;
                    }
                }

                // Intermediate cripples sit at half multiples and have a stricter limit, one full
                // section before x + d and with no tolerance. In the example above, the stud
                // centred at 1.568 passes the 2.17 limit and the one at 2.764 does not.
                if (open.Position.Z + open.Dimension.Z < Position.Z + Dimension.Z - this._SectionX)
                {
                    bool regular = true;
                    double index = 0;
                    while (regular)
                    {
                        double hightSpan = Position.Z + Dimension.Z - this._SectionX - (open.Position.Z + open.Dimension.Z);
                        double xs = x + ((double)index + 0.5) * this._PanelLength - this._SectionX / 2.0;
                        double ys = open.Position.Z + open.Dimension.Z + this._SectionX;
                        double xe = x + ((double)index + 0.5) * this._PanelLength + this._SectionX / 2.0;
                        double ye = open.Position.Z + open.Dimension.Z + this._SectionX + hightSpan - this._SectionX;

                        regular = xe < (x + d - this._SectionX);
                        if (regular)
                        {
                            s = AddStud();
                            s.Position.Set(Math.Min(xs, xe), 0.0, Math.Min(ys, ye));
                            s.Dimension.Set(Math.Abs(xe - xs), this._SectionY, Math.Abs(ye - ys));
                            s.IsIntermediate = true;
                            s.From = Stud.StudFrom.FromOpening;
                        }

                        index = index + 1.0;
                    }
                }

                if (Position.Z + this._SectionX < open.Position.Z - this._SectionX)
                {
                    bool regular = true;
                    double index = 0.0;
                    while (regular)
                    {
                        double hightSpan = open.Position.Z - this._SectionX - (Position.Z + this._SectionX);
                        double xs = x + ((double)index + 0.5) * this._PanelLength - this._SectionX / 2.0;
                        double ys = Position.Z + this._SectionX;
                        double xe = x + ((double)index + 0.5) * this._PanelLength + this._SectionX / 2.0;
                        double ye = Position.Z + hightSpan + this._SectionX;

                        regular = xe < (x + d - this._SectionX);
                        if (regular)
                        {
                            s = AddStud();
                            s.Position.Set(Math.Min(xs, xe), 0.0, Math.Min(ys, ye));
                            s.Dimension.Set(Math.Abs(xe - xs), this._SectionY, Math.Abs(ye - ys));
                            s.IsIntermediate = true;
                            s.From = Stud.StudFrom.FromOpening;
                        }

                        index = index + 1.0;
                    }
                }
            }

            // Adds horizontal blocking along the bottom edge of every internal panel whose south
            // edge is not on the assembly boundary. The blocking is centred on that edge and
            // trimmed by half a section at an internal side or a full section at a boundary side.
            // For a panel from X 1.196 to 2.392 at Z 1.5 with both sides internal, it spans 1.226
            // to 2.362 and Z 1.47 to 1.53.
            for (int i = 0; i < _WallPanels.Count; i++)
            {
                List<Panel> panels = _WallPanels[i].PanelCollection;

                for (int p = 0; p < panels.Count; p++)
                {
                    Panel panel = panels[p];
                    if (panel.Type == PanelType.Internal && panel.EdgeSouth == Panel.EdgeType.Internal)
                    {
                        StudP.Set(panel.Position.X, 0.0, panel.Position.Z - _SectionX * 0.5);
                        StudE.Set(panel.Position.X + panel.Dimension.X, _SectionY, panel.Position.Z + _SectionX * 0.5);

                        if (panel.EdgeWest == Panel.EdgeType.Internal)
                        {
                            StudP.Add(_SectionX * 0.5, 0, 0);
                        }
                        else if (panel.EdgeWest == Panel.EdgeType.Boundary)
                        {
                            StudP.Add(_SectionX, 0, 0);
                        }

                        if (panel.EdgeEast == Panel.EdgeType.Internal)
                        {
                            StudE.Add(-_SectionX *0.5, 0, 0);
                        }
                        else if (panel.EdgeEast == Panel.EdgeType.Boundary)
                        {
                            StudE.Add(-_SectionX, 0, 0);
                        }

                        // StudD is built from the two corners and becomes the blocking's
                        // dimension; From is left unset on these studs.
                        StudD.Set(StudP, StudE);

                        s = AddStud();
                        s.Position.Set(StudP);
                        s.Dimension.Set(StudD);
                        s.Type = Stud.StudType.Horizontal;
                    }
                }
            }
        }
        /// <summary>
        /// Scratch points reused for each blocking piece.
        /// </summary>
        private Point StudP = new Point();
        private Point StudD = new Point();
        private Point StudE = new Point();

        private void ClearWallPanels()
        {
            for (int i = 0; i < _WallPanels.Count; i++)
                _WallPanels[i].Clear();
            _WallPanels.Clear();
        }

        /// <summary>
        /// Tiles each wall segment and each zone above and below every opening with panel cells,
        /// one internal and one external panel per cell. _PanelHeight is clamped first: with a
        /// height of 3, a panel height of 1.2 becomes 1.5 and 3.5 becomes 3.
        /// </summary>
        private void GenerateWallPanels()
        {
            ClearWallPanels();

            if(_PanelHeight < _Height / 2.0)
                _PanelHeight = _Height / 2.0;

            if (_PanelHeight > _Height)
                _PanelHeight = _Height;

            for (int i = 0; i < _Walls.Count; i++)
            {
                Wall wall = _Walls[i];

                double length = wall.Dimension.X;
                double posXx = wall.Position.X;

                // A side without an end stud abuts an opening, so half a section is trimmed there
                // to leave room for the opening's framing.
                if (wall.RightStud == false)
                    length -= _SectionX * 0.5;

                if (wall.LeftStud == false)
                {
                    posXx += _SectionX * 0.5;
                    length -= _SectionX * 0.5;
                }

                // There is one more column than whole panels fit, and the last column is clipped.
                // A wall of trimmed length 2.97 with 1.196 panels gives columns 1.196, 1.196 and
                // 0.578 wide. The rows work the same way, and a row that would start at the wall
                // top has zero height and is skipped.
                double nbrX = Math.Floor(length / _PanelLength);
                double nbrZ = Math.Floor(wall.Dimension.Z / _PanelHeight);

                for (int j = 0; j <= (int)nbrX; j++)
                {
                    double startX = posXx + j * _PanelLength;
                    double endX = startX + _PanelLength;

                    double sX = Math.Max(posXx, startX);
                    double eX = Math.Min(posXx + length, startX + _PanelLength);

                    if (eX - sX > 0)
                    {
                        WallPanel wallPanel = AddWallPanel();
                        wall.AttachWallPanel(ref wallPanel);
                        wall.PanelHeight = _PanelHeight;

                        for (int k = 0; k <= (int)nbrZ; k++)
                        {
                            double startZ = wall.Position.Z + k * _PanelHeight;
                            double endZ = _PanelHeight;

                            double sZ = Math.Max(wall.Position.Z, startZ);
                            double eZ = Math.Min(wall.Position.Z + wall.Dimension.Z, startZ + _PanelHeight);

                            if (eZ - sZ > 0)
                            {
                                // The internal panel lies at negative Y in front of the studs and
                                // the external one starts at _SectionY behind them. Only the
                                // internal panel gets its edges classified, and those edges drive
                                // the blocking in GenerateStuds.
                                Panel wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = -_IntPanelThickness;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _IntPanelThickness;
                                wp.Dimension.Z = eZ - sZ;
                                wp.Type = PanelType.Internal;
                                AnalizePanel(ref wp);

                                wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = _SectionY;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _ExtPanelThickness;
                                wp.Dimension.Z = eZ - sZ;
                                wp.Type = PanelType.External;
                            }
                        }

                        wallPanel.PanelTwosided = false;
                        wallPanel.Position.X = posXx;
                        wallPanel.Position.Y = 0;
                        wallPanel.Position.Z = wall.Position.Z;
                        wallPanel.Dimension.X = eX - sX;
                        wallPanel.Dimension.Y = Math.Max(_IntPanelThickness, _ExtPanelThickness);
                        wallPanel.Dimension.Z = wall.Dimension.Z;
                        // A column is calculable when its width is at least a quarter of _Height,
                        // within 0.001. At a height of 3 the limit is 0.75, so the 0.578 column
                        // above is not calculable.
                        wallPanel.IsCalculable = eX - sX > _Height / 4.0 || Math.Abs(eX - sX - _Height / 4.0) < 0.001;
                    }
                }
            }

            // Panels around each opening use the widened span x to x + d. The zone below runs from
            // Z 0 up to the opening and the zone above runs from the opening top to _Height. These
            // wall panels are not attached to any wall and are never calculable.
            for (int j = 0; j < _OpeningsCollection.Count; j++)
            {
                Opening open = _OpeningsCollection[j];
                double x = open.Position.X;
                double d = open.Dimension.X;

                x = x - (this._SectionX * 0.5);
                d = d + (this._SectionX);

                double posXx = x;
                double posY = 0.0;
                double length = d;
                double posZ = open.Position.Z;

                double nbrX = Math.Floor(length / _PanelLength);
                double nbrZ = Math.Floor(posZ / _PanelHeight);

                for (int k = 0; k <= (int)nbrX; k++)
                {
                    double startX = posXx + k * _PanelLength;
                    double endX = startX + _PanelLength;

                    double sX = Math.Max(posXx, startX);
                    double eX = Math.Min(x + d, startX + _PanelLength);

                    if (eX - sX > 0)
                    {
                        WallPanel wallPanel = AddWallPanel();

                        for (int l = 0; l <= (int)nbrZ; l++)
                        {
                            double startZ = posY + l * _PanelHeight;
                            double endZ = _PanelHeight;

                            double sZ = Math.Max(posY, startZ);
                            double eZ = Math.Min(posY + posZ, startZ + _PanelHeight);

                            if (eZ - sZ > 0)
                            {
                                Panel wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = -_IntPanelThickness;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _IntPanelThickness;
                                wp.Dimension.Z = eZ - sZ;

                                wp.Type = PanelType.Internal;
                                AnalizePanel(ref wp);

                                wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = _SectionY;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _ExtPanelThickness;
                                wp.Dimension.Z = eZ - sZ;
                                wp.Type = PanelType.External;
                            }
                        }

                        wallPanel.PanelTwosided = false;
                        wallPanel.IsCalculable = false;
                    }
                }

                posXx = x;
                posY = open.Position.Z + open.Dimension.Z;
                length = d;
                posZ = _Height - (open.Position.Z + open.Dimension.Z);

                nbrX = Math.Floor(length / _PanelLength);
                nbrZ = Math.Floor(posZ / _PanelHeight);

                for (int k = 0; k <= (int)nbrX; k++)
                {
                    double startX = posXx + k * _PanelLength;
                    double endX = startX + _PanelLength;

                    double sX = Math.Max(posXx, startX);
                    double eX = Math.Min(x + d, startX + _PanelLength);

                    if (eX - sX > 0)
                    {
                        WallPanel wallPanel = AddWallPanel();

                        for (int l = 0; l <= (int)nbrZ; l++)
                        {
                            double startZ = posY + l * _PanelHeight;
                            double endZ = _PanelHeight;

                            double sZ = Math.Max(posY, startZ);
                            double eZ = Math.Min(posY + posZ, startZ + _PanelHeight);

                            if (eZ - sZ > 0)
                            {
                                Panel wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = -_IntPanelThickness;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _IntPanelThickness;
                                wp.Dimension.Z = eZ - sZ;

                                wp.Type = PanelType.Internal;
                                AnalizePanel(ref wp);
                                // The first row above the opening gets its south edge marked
                                // Boundary, so GenerateStuds adds no blocking along the header.
                                if (l == 0)
                                    wp.EdgeSouth = Panel.EdgeType.Boundary;

                                wp = wallPanel.AddPanel();
                                wp.Position.X = startX;
                                wp.Position.Y = _SectionY;
                                wp.Position.Z = startZ;
                                wp.Dimension.X = eX - sX;
                                wp.Dimension.Y = _ExtPanelThickness;
                                wp.Dimension.Z = eZ - sZ;
                                wp.Type = PanelType.External;
                            }
                        }

                        wallPanel.PanelTwosided = false;
                        wallPanel.IsCalculable = false;
                    }
                }
            }
        }

        /// <summary>
        /// Marks each side of the panel as Boundary when it lies within 0.001 of the matching side
        /// of the assembly box, and as Internal otherwise. In an assembly from 0 to 6, a panel from
        /// 0 to 1.196 gets a Boundary west edge and an Internal east edge.
        /// </summary>
        protected void AnalizePanel(ref Panel panel)
        {
            if (Math.Abs(Position.X - panel.Position.X) < 0.001)
                panel.EdgeWest = Panel.EdgeType.Boundary;
            else
                panel.EdgeWest = Panel.EdgeType.Internal;

            if (Math.Abs(Position.X + Dimension.X - (panel.Position.X + panel.Dimension.X)) < 0.001)
                panel.EdgeEast = Panel.EdgeType.Boundary;
            else
                panel.EdgeEast = Panel.EdgeType.Internal;

            if (Math.Abs(Position.Z + Dimension.Z - (panel.Position.Z + panel.Dimension.Z)) < 0.001)
                panel.EdgeNorth = Panel.EdgeType.Boundary;
            else
                panel.EdgeNorth = Panel.EdgeType.Internal;

            if (Math.Abs(Position.Z - panel.Position.Z) < 0.001)
                panel.EdgeSouth = Panel.EdgeType.Boundary;
            else
                panel.EdgeSouth = Panel.EdgeType.Internal;
        }

        /// <summary>
        /// Removes openings whose top reaches within twice the stud depth of the wall top. With a
        /// height of 3 and _SectionY 0.12 the limit is 2.76, so an opening reaching 2.8 goes. The
        /// loop runs backwards so that a removal does not skip the next item.
        /// </summary>
        private void UpdateOpenings()
        {
            for (int i = _OpeningsCollection.Count - 1; i >= 0; --i)
            {
                Opening o = _OpeningsCollection[i];
                if (o.Position.Z + o.Dimension.Z >= _Height - 2.0 * _SectionY)
                {
                    _OpeningsCollection.Remove(o);
                }
            }
        }

        /// <summary>
        /// Panels are built before studs because the blocking step reads the panel edges, and walls
        /// come first because both later steps read the segments and their end-stud flags.
        /// </summary>
        public void Generate()
        {
            GenerateWalls();
            GenerateWallPanels();
            GenerateStuds();
        }

        /// <summary>
        /// Returns the first wall, in collection order, whose own test accepts the point, or null
        /// when none does.
        /// </summary>
        public Wall TestPointOnWalls(Point point)
        {
            for (int i = 0; i < _Walls.Count; i++)
            {
                Wall wall = _Walls[i];
                if (wall.TestPoint(point))
                    return wall;
            }
            return null;
        }

        /// <summary>
        /// Appends matching studs to the caller's list without clearing it first.
        /// </summary>
        public void FindStuds(Stud.StudType type, ref List<Stud> list)
        {
            for (int i = 0; i < _Studs.Count; i++)
            {
                if (((Stud)_Studs[i]).Type == type)
                    list.Add(((Stud)_Studs[i]));
            }
        }

        /// <summary>
        /// Keeps the item reporting the smallest distance; the result is null only when no item
        /// reports a value below double.MaxValue. p[0] is passed to every test as a shared scratch
        /// point.
        /// </summary>
        private Frame TestRayOnCollection(Point rayStart, Point rayDir, List<Frame> collection)
        {
            Frame intersectingObj = null;
            double minDist = double.MaxValue;
            for (int i = 0; i < collection.Count; i++)
            {
                double d = collection[i].TestRay(rayStart, rayDir, p[0]);
                if (d < minDist)
                {
                    minDist = d;
                    intersectingObj = collection[i];
                }
            }
            return intersectingObj;
        }

        /// <summary>
        /// Test ray on openings
        /// </summary>
        public Opening TestRayOnOpenings(Point rayStart, Point rayDir)
        {
            Opening intersectingObj = null;
            double minDist = double.MaxValue;
            for (int i = 0; i < this._OpeningsCollection.Count; i++)
            {
                double d = _OpeningsCollection[i].TestRay(rayStart, rayDir, p[0]);
                if (d < minDist)
                {
                    minDist = d;
                    intersectingObj = _OpeningsCollection[i];
                }
            }
            return intersectingObj;
        }

        /// <summary>
        /// Test ray on studs.
        /// </summary>
        /// <returns></returns>
        public Stud TestRayOnStuds(Point rayStart, Point rayDir)
        {
            return (Stud)TestRayOnCollection(rayStart, rayDir, _Studs);
        }

        /// <summary>
        /// Test ray on wall coll.
        /// </summary>
        /// <returns></returns>
        public Wall TestRayOnWalls(Point rayStart, Point rayDir)
        {
            Wall intersectingWall = null;
            double minDist = double.MaxValue;
            for (int i = 0; i < this._Walls.Count; i++)
            {
                double d = this._Walls[i].TestRay(rayStart, rayDir, p[0]);
                if (d < minDist)
                {
                    minDist = d;
                    intersectingWall = this._Walls[i];
                }
            }
            return intersectingWall;
        }

        /// <summary>
        /// Test ray on wall coll.
        /// </summary>
        /// <returns></returns>
        public Wall TestRayOnWallsInterior(Point rayStart, Point rayDir)
        {
            Wall intersectingWall = null;
            double minDist = double.MaxValue;
            for (int i = 0; i < this._Walls.Count; i++)
            {
                Wall wall = this._Walls[i];

                wall.Position.X += 2.0 * this._SectionX;
                wall.Position.Z += 2.0 * this._SectionX;
                wall.Dimension.X -= 4.0 * this._SectionX;
                wall.Dimension.Z -= 4.0 * this._SectionX;

                double d = this._Walls[i].TestRay(rayStart, rayDir, p[0]);

                if (d < minDist)
                {
                    minDist = d;
                    intersectingWall = this._Walls[i];
                }

                wall.Position.X -= 2.0 * this._SectionX;
                wall.Position.Z -= 2.0 * this._SectionX;
                wall.Dimension.X += 4.0 * this._SectionX;
                wall.Dimension.Z += 4.0 * this._SectionX;
            }
            return intersectingWall;
        }

        /// <summary>
        /// Draw the studs.
        /// </summary>
        protected void DrawStuds(Renderer vwr)
        {
            if (VisStuds)
            {
                if (vwr.Type == Renderer.ViewerType.GDI)
                {
                    for (int i = 0; i < this._Studs.Count; i++)
                        _Studs[i].SetReferencePoint(vwr.CameraPosition);

                    this._Studs.Sort(Frame.CompareXZ);
                }

                if (VisIntermediateStuds)
                {
                    for (int i = 0; i < _Studs.Count; i++)
                        this._Studs[i].Draw(vwr);
                }
                else
                {
                    for (int i = 0; i < _Studs.Count; i++)
                    {
                        if (!((Stud)_Studs[i]).IsIntermediate)
                            this._Studs[i].Draw(vwr);
                    }
                }
            }
        }
        /// <summary>
        /// Draw the walls.
        /// </summary>
        protected void DrawWalls(Renderer vwr)
        {
            if (VisWalls)
            {
                for (int i = 0; i < this._Walls.Count; i++)
                    this._Walls[i].Draw(vwr);
            }
        }

        /// <summary>
        /// Draw the wall panels.
        /// </summary>
        protected void DrawWallPanels(Renderer vwr, bool frontPanels)
        {
            if (VisWallPanels)
            {
                if (VisNonCalculableWallPanels)
                {
                    for (int i = 0; i < _WallPanels.Count; i++)
                    {
                        _WallPanels[i].DrawFrontPanels = frontPanels;
                        this._WallPanels[i].Draw(vwr);
                    }
                }
                else
                {
                    for (int i = 0; i < _WallPanels.Count; i++)
                    {
                        if (_WallPanels[i].IsCalculable)
                        {
                            _WallPanels[i].DrawFrontPanels = frontPanels;
                            this._WallPanels[i].Draw(vwr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draw the openings.
        /// </summary>
        protected void DrawOpenings(Renderer vwr)
        {
            if (VisOpenings)
            {
                for (int i = 0; i < this._OpeningsCollection.Count; i++)
                    this._OpeningsCollection[i].Draw(vwr);
            }
        }

        /// <summary>
        /// These two flags only decide which face Draw renders and what ReadXml and WriteXml store;
        /// panel generation creates both faces regardless.
        /// </summary>
        private bool _InternalPanels = true;
        public bool InternalPanels
        {
            get
            {
                return _InternalPanels;
            }

            set
            {
                _InternalPanels = value;
            }
        }

        private bool _ExternalPanels = true;
        public bool ExternalPanels
        {
            get
            {
                return _ExternalPanels;
            }

            set
            {
                _ExternalPanels = value;
            }
        }

        /// <summary>
        /// _ViewerOrientation is built in InitAssembly; _ViewerPos and _ViewerDim are scratch
        /// copies with Y and Z swapped for drawing in local mode.
        /// </summary>
        protected Matrix4 _ViewerOrientation = new Matrix4();
        protected Point _ViewerPos = new Point();
        protected Point _ViewerDim = new Point();

        /// <summary>
        /// Draws the frame.
        /// </summary>
        /// <param name="vwr"> The viewer.</param>
        public override bool Draw(Renderer vwr)
        {
            if (GlobalCoords)
            {
                vwr.ObjectTransform = _ViewerOrientation;
            }
            else
            {
                vwr.ObjectTransform = null;
            }

            if (!VisStuds && !VisWallPanels)
            {
                if (GlobalCoords == true)
                {
                    System.Drawing.Color brush = _WallAssemblySolidBrush;
                    vwr.DrawBox(System.Drawing.Pens.Black, brush, Position, Dimension, ref _Mesh);
                }
                else
                {
                    this._ViewerPos.Set(Position);
                    this._ViewerDim.Set(Dimension);
                    this._ViewerPos.SwapYZ();
                    this._ViewerDim.SwapYZ();

                    System.Drawing.Color brush = _WallAssemblySolidBrush;
                    vwr.DrawBox(System.Drawing.Pens.Black, brush, _ViewerPos, _ViewerDim, ref _Mesh); 
                }
            }
            else
            {
                if (_Mesh != null)
                    _Mesh.Clear();
            }

            if (!VisStuds && !VisWallPanels)
                this.DrawWalls(vwr);

            else
            {
                for (int i = 0; i < _Walls.Count; i++)
                    _Walls[i].Clear();
            }

            
            // In global mode, the camera offset from the wall start is dotted with the wall's
            // across axis; its Y and Z are crossed because the renderer swaps them. In local mode,
            // the camera's Z alone gives the side.
            double cDot =
                this.GlobalCoords ?
                this.Orientation.GetM(4) * (vwr.CameraPosition.X - _WallPosition.X) +
                this.Orientation.GetM(6) * (vwr.CameraPosition.Y - _WallPosition.Z) +
                this.Orientation.GetM(5) * (vwr.CameraPosition.Z - _WallPosition.Y) : 
                    vwr.CameraPosition.Z - 0.0;

            // A negative value puts the camera on the internal side, so external panels draw first
            // and internal panels last, on top; otherwise the order is reversed.
            if (cDot < 0)
            {
                if (_ExternalPanels)
                    this.DrawWallPanels(vwr, false);

                this.DrawStuds(vwr);
                this.DrawOpenings(vwr);

                if (_InternalPanels)
                    this.DrawWallPanels(vwr, true);
            }
            else
            {
                if (_InternalPanels)
                    this.DrawWallPanels(vwr, true);       

                this.DrawStuds(vwr);
                this.DrawOpenings(vwr);

                if (_ExternalPanels)
                    this.DrawWallPanels(vwr, false);
            }

            if (GlobalCoords)
            {
                vwr.ObjectTransform = null; 
            }

            return true;
        }

        /// <summary>
        /// Converts a point in the renderer's axis order into assembly-local coordinates, in place.
        /// The assembly origin is moved to world space and swapped the same way, the offset to the
        /// point is formed and swapped back, and that offset is projected onto the three axes
        /// stored in the orientation matrix. The scratch fields p and n are overwritten.
        /// </summary>
        public void RealToWallAssembly(Point realPoint)
        {
            p[0].Set(Position);
            _Orientation.Transform(p[0]);
            p[0].SwapYZ();

            p[1].Set(p[0], realPoint);
            p[1].SwapYZ();

            n.Set(_Orientation.GetM(0), this._Orientation.GetM(1), _Orientation.GetM(2));
            double x = p[1].DotProd(n);
            n.Set(_Orientation.GetM(4), this._Orientation.GetM(5), _Orientation.GetM(6));
            double y = p[1].DotProd(n);
            n.Set(_Orientation.GetM(8), this._Orientation.GetM(9), _Orientation.GetM(10));
            double z = p[1].DotProd(n);

            realPoint.Set(x, y, z);
        }

        /// <summary>
        /// Disposes every child in all four collections and empties them; the assembly's own meshes
        /// are left as they are.
        /// </summary>
        public override void Dispose()
        {
            for (int i = 0; i < _Studs.Count; i++)
                _Studs[i].Dispose();
            _Studs.Clear();

            for (int i = 0; i < _OpeningsCollection.Count; i++)
                _OpeningsCollection[i].Dispose();
            _OpeningsCollection.Clear();

            for (int i = 0; i < _Walls.Count; i++)
                _Walls[i].Dispose();
            _Walls.Clear();

            for (int i = 0; i < _WallPanels.Count; i++)
                _WallPanels[i].Dispose();
            _WallPanels.Clear();
        }

        /// <summary>
        /// Scratch points shared by the ray tests and RealToWallAssembly, so those calls overwrite
        /// each other's intermediate values.
        /// </summary>
        protected Point n = new Point();
        protected Point[] p = new Point[] { new Point(), new Point(), new Point(), new Point() };
        /// <summary>
        /// Semi-transparent grey, alpha 128, used for the whole-assembly box.
        /// </summary>
        protected System.Drawing.Color _WallAssemblySolidBrush = System.Drawing.Color.FromArgb(128, 190, 190, 190);

        protected HlpMesh _StiffBox = new HlpMesh();
        protected Point _StiffnessPoint = new Point();
        protected Point _StiffnessDim = new Point();

        /// <summary>
        /// Dveds (di)
        /// </summary>
        protected double _Dveds;
        public double Dveds { get { return _Dveds; } }

        /// <summary>
        /// Fveds (Fi)
        /// </summary>
        protected double _Fveds;
        public double Fveds { get { return _Fveds; } }

        public WallAssemblySettings Settings;

        public Connection ConnectionSettings
        {
            get
            {
                return _Connection;
            }
        }

        /// <summary>
        /// Projects a global displacement onto the assembly direction and derives the assembly
        /// force, then hands it to every wall, calculable or not. With angle 0, u 2, theta 0.001
        /// and a stiffness centre Y of 4 (scaled to 4000), Dveds is 2 - 4 = -2. A StiffnessCenter
        /// still at its NaN default makes both results NaN.
        /// </summary>
        public void DisplacementAndForces(double u, double v, double theta, double Kpref)
        {
            double a = 2 * Math.PI * _Angle / 360.0;
            Point p = new Point(StiffnessCenter);

            // A copy of the stiffness centre is scaled by 1000 so it shares the thousandth
            // units that Calculate uses for the connector spacings.
            p.X *= 1000;
            p.Y *= 1000;

            double CeqsSum = CalculateSigmaCeqs();
            
            _Dveds = (u - p.Y * theta) * Math.Cos(a) + (v + p.X * theta) * Math.Sin(a);
            // The assembly force is Kpref times the stiffness-ratio sum from CalculateSigmaCeqs
            // times the displacement, and each wall then takes its part using that sum.
            _Fveds = Kpref * CeqsSum * _Dveds;

            for (int i = 0; i < _Walls.Count; i++)
                _Walls[i].CalculateForce(_Fveds, CeqsSum, Kpref);
        }

        /// <summary>
        /// Clears the assembly displacement and force along with every wall's results, leaving
        /// geometry and settings untouched.
        /// </summary>
        public void ResetResults()
        {
            _Dveds = 0;
            _Fveds = 0;
            for (int i = 0; i < _Walls.Count; i++)
                _Walls[i].ResetResults();
        }
    }
}
