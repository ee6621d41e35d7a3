using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Xml;
namespace REX.AWoodWall
{
    /// <summary>
    /// Basic class for loads
    /// </summary>
    class Load : RenderableObject
    {
        #region Public members
        public enum Type { Base, Concentrated, Uniform, Trapezoidal, Wind }
        public enum Nature { None, Permanent, Exploatation, Wind, Snow, SnowAccidental}
         
        public WallAssembly _WallAssembly;  // Stup object  
        public String _WallAssemblyName = "";
        public bool Active{set{_Active = value;} get{return _Active;}}   // Span is active     

  
        /// <summary>
        ///  Collection of combinations 
        /// </summary>
        public List<Combination> Combinations { get { return _Combinations; } }
        #endregion
        #region   Protected and private members
        protected List<LoadPoint> _LoadPoints = new List<LoadPoint>();
        protected List<Combination> _Combinations = new List<Combination>();    // Owner collection of combinations 
        protected List<int> _CombinationsIds = new List<int>();    // Owner collection of combination ids. used at loading results
        protected long _Id = -1;               // HTML object id
        protected bool _Active = false;        // Active=selected
        protected Type _Type = Type.Base;      // Load type!
        protected Nature _Nature = Nature.Permanent; // Nature!
        protected String _Name;                // Load name!
        protected double _Intensity = 1.0;     // Load intensity!
        protected Point _Direction = new Point(0, 0, 0);    // Load dircetion!
        #endregion

        /// <summary>
        /// Load constructor
        /// </summary>
        /// <param name="id">Domino line ID</param>
        public Load(Int64 id)
        {
            _Id = id;          // Save Id
        }

        /// <summary>
        /// Object ID - connection with HTML page
        /// </summary>
        public Int64 Id { get { return _Id; } }

        /// <summary>
        /// Change load ID in plugin after paste to HTML plugin did not use same IDs as clipboard!
        /// </summary>
        /// <param name="id">New load Id</param>
        public void ChangeId(Int64 id)
        {
            _Id = id;
        }

        /// <summary>
        /// Load type (Concentrated, Uniform, Wind, ...)
        /// </summary>
        public Type LoadType { get { return _Type; } }

        /// <summary>
        /// Load nature (type)
        /// </summary>
        public virtual Nature LoadNature { get { return _Nature; } set { _Nature = value; } }

        /// <summary>
        /// Load name, slovak language dependent
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; } }  
        
        /// <summary>
        /// Load intensity
        /// </summary>
        public double Intensity { get { return _Intensity; } set { _Intensity = value; } }   
        
        /// <summary>
        /// Load intensity coefficient; constant factor for all loads
        /// </summary>
        public virtual double GetIntensity(double intensityCoefficient) { return intensityCoefficient * 1.0; }

        /// <summary>
        /// Load direction
        /// </summary>
        public Point Direction { get { return _Direction; } } // Load direction!

        public void ClearLoadPoints()
        {
            _LoadPoints.Clear();
        }
        public void AddLoadPoint(double px, double py, double pz, double intensity)
        {
            LoadPoint a = new LoadPoint();
            a.Position.Set(px, py, pz);   
            a.Intensity = intensity;
            _LoadPoints.Add(a);
        }

        /// <summary>
        /// Checks if all neccessary data are filled (load direction, ...)
        /// </summary>
        public virtual bool IsValid
        {
            get
            {
                // A load needs at least one point and a nonzero direction; a Load built from the
                // constructor alone has a zero direction and is never valid.
                return (_LoadPoints.Count > 0) && (_Direction.Length() > 0.0);
            }
        }

        /// <summary>
        /// Draws Load to provided renderer
        /// </summary>
        /// <param name="renderer">Renderer object</param>
        public override bool Draw(Renderer renderer)
        {
            for(int i=0; i<_LoadPoints.Count; i++)
                _LoadPoints[i].Draw(renderer, Direction);
            return false;
        }

        /// <summary>
        /// Returns load intenstity at region
        /// </summary>
        /// <param name="region">Given region</param>
        public double Q
        (
            Region region       // Given beam
        )
        {
            // A load acts only on regions of its own wall assembly; every other region gets zero,
            // and within the assembly the intensity is the same everywhere.
            if (_WallAssembly != region.ParentAssembly)
                return 0;

 
            return Intensity;
        }

        /// <summary>
        /// Localized display names for the UI; LoadNatureEnum maps them back, so both must use the
        /// same resource strings or a round trip yields Nature.None.
        /// </summary>
        public static String LoadNatureName(Nature nature)
        {
            switch (nature)
            {
                case Nature.Permanent:
                    return REX.AWoodWall.Resources.Strings.Texts.tbLoadTypePerm;
                case Nature.Exploatation:
                    return REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeExpl;
                case Nature.Wind:
                    return REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeWind;
                case Nature.Snow:
                    return REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeSnow;
                case Nature.SnowAccidental:
                    return REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeSnowAcc;
                default:
                    return "";
            }
        }
        public static Nature LoadNatureEnum(string value)
        {
            if (value == REX.AWoodWall.Resources.Strings.Texts.tbLoadTypePerm)
                return Nature.Permanent;
            if (value == REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeExpl)
                return Nature.Exploatation;
            if (value == REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeWind)
                return Nature.Wind;
            if (value == REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeSnow)
                return Nature.Snow;
            if (value == REX.AWoodWall.Resources.Strings.Texts.tbLoadTypeSnowAcc)
                return Nature.SnowAccidental;

            return Nature.None;
        }
        /// <summary>
        /// Fixed English names used in XML; these must match LoadNatureEnumEx exactly, including
        /// the space in "Snow Accidental".
        /// </summary>
        public static String LoadNatureNameEx(Nature nature)
        {
            switch (nature)
            {
                case Nature.Permanent:
                    return "Permanent";
                case Nature.Exploatation:
                    return "Exploatation";
                case Nature.Wind:
                    return "Wind";
                case Nature.Snow:
                    return "Snow";
                case Nature.SnowAccidental:
                    return "Snow Accidental";
                default:
                    return "";
            }
        }
        public static Nature LoadNatureEnumEx(string value)
        {
            if (value == "Permanent")
                return Nature.Permanent;
            if (value == "Exploatation")
                return Nature.Exploatation;
            if (value == "Wind")
                return Nature.Wind;
            if (value == "Snow")
                return Nature.Snow;
            if (value == "Snow Accidental")
                return Nature.SnowAccidental;

            return Nature.None;
        }

        /// <summary>
        /// Trapezoidal has no name here, so it maps to and from Base; LoadTypeName returns "" for
        /// it.
        /// </summary>
        public static Type LoadTypeEnum(string value)
        {
            switch (value)
            {
                case "Wind":
                    return Type.Wind;
                case "Concentrated":   
                    return Type.Concentrated;
                case "Uniform":        
                    return Type.Uniform;
                default:   
                    return Type.Base;
            }
        }

        /// <summary>
        /// Returns load type name 
        /// </summary>
        public static String LoadTypeName(Type value)
        {
            switch (value)
            {
                case Type.Wind:
                    return "Wind";
                case Type.Concentrated:
                    return "Concentrated";
                case Type.Uniform:
                    return "Uniform";
                default:
                    return "";
            }
        }

        // Initializes internal variables after loading from database or coping/pasting process
        public virtual void Initialize()
        {

        }

        /// <summary>
        /// Read stup information from XML
        /// </summary>
        /// <param name="xml"></param>
        public virtual void ReadXml(XmlReader xml)
        {
            // Clears points and combinations first so that reading into a reused object never
            // appends to old data; only load points are rebuilt here, so combinations stay empty
            // after a read.
            _LoadPoints.Clear();
            _Combinations.Clear();
            _CombinationsIds.Clear();

            // Attributes are read by name in any order; an unknown attribute is ignored and a
            // missing one keeps the field's current value. Id is parsed as int, so an Id written
            // beyond the int range fails to read.
            for (int i = 0; i < xml.AttributeCount; ++i)
            {
                xml.MoveToAttribute(i);
                switch (xml.Name)
                {
                    case "Id":
                        this._Id = int.Parse(xml.Value);
                        break;
                    case "Intensity":
                        // Numbers pass through EC5Utils.FixString before Double.Parse, while
                        // WriteXml uses plain ToString, so the written text depends on the current
                        // culture's decimal separator.
                        this.Intensity = Double.Parse(EC5Utils.FixString(xml.Value));
                        break;
                    case "WallAssembly":
                        this._WallAssemblyName = xml.Value;
                        break;
                    case "Nature":
                        // Nature is stored under its fixed English name rather than the localized
                        // text, so saved files read back the same under any UI language; an
                        // unknown name becomes Nature.None.
                        this._Nature = LoadNatureEnumEx(xml.Value);
                        break;

                }
            }

            bool done = false; // Nacitavam a cakam v tomto cykle ak končím načítavanie premenej znamená, že som sa dostal na koniec XMl súboru a čítanie končí
            // Walks forward node by node until the LoadPoints element is handled, its end tag is
            // met, or the reader reaches a node with an empty name, which is how the end of input
            // shows up.
            while (!done && xml.Name != "")
            {
                xml.Read();

                // The Combinations element written by WriteXml is passed over here, and its
                // Combination children are skipped by the same loop.
                if (xml.NodeType == XmlNodeType.Element && xml.Name == "Combinations")
                {
                    // Combinations are not read here
                }
                else if (xml.NodeType == XmlNodeType.Element && xml.Name == "LoadPoints")
                {
                    // Count drives how many LoadPoint elements are taken; a missing or non-numeric
                    // Count makes int.Parse throw.
                    xml.MoveToAttribute("Count");
                    int maxi = int.Parse(xml.Value);
                    for (int i = 0; i < maxi; i++)
                    {
                        bool prepinac = true;
                        // Reads until the next LoadPoint element so whitespace or other nodes
                        // between points are skipped; if fewer LoadPoint elements exist than Count
                        // says, this loop keeps reading past the end.
                        while (prepinac)
                        {
                            xml.Read(); // nacitavacia slucka zacina na count ako som teraz ale tim padom sa mi nenacita strom prveho bodu hodnota i je tu 0 aby som nepreskakoval prvy bod
                            if (xml.NodeType == XmlNodeType.Element && xml.Name == "LoadPoint")
                            {
                                LoadPoint p = new LoadPoint();
                                p.ReadXml(xml);
                                _LoadPoints.Add(p);
                                prepinac = false;
                            }
                        }

                    }
                    // Stops right after the last expected point, leaving the reader inside
                    // LoadPoints; derived readers such as LoadWind continue from this position.
                    done = true;
                }
                else if (xml.NodeType == XmlNodeType.EndElement && xml.Name == "LoadPoints")
                {
                    done = true;
                }
            }
        }

        /// <summary>
        /// Write load information to XML
        /// </summary>
        /// <param name="xml"></param>
        public virtual void WriteXml(XmlWriter xml)
        {
            // Attributes must be written before any child element, so the order here matters:
            // derived classes add their own attributes before calling this.
            xml.WriteAttributeString("Intensity", Intensity.ToString()); // zapisovanie atributu. ToString-sposob zapisu.
            
            xml.WriteAttributeString("Id", Id.ToString());

            if (_WallAssembly != null)
                xml.WriteAttributeString("WallAssembly", _WallAssembly.Name);

            xml.WriteAttributeString("Nature", LoadNatureNameEx(_Nature));

            // Combinations ID
            xml.WriteStartElement("Combinations");
            xml.WriteAttributeString("Count", _Combinations.Count.ToString());
            for (int i = 0; i < this._Combinations.Count; i++)
            {
                xml.WriteStartElement("Combination");
                xml.WriteAttributeString("Id", _Combinations[i].Id.ToString());
                xml.WriteEndElement();
            }
            xml.WriteEndElement();

            xml.WriteStartElement("LoadPoints");
            xml.WriteAttributeString("Count", _LoadPoints.Count.ToString());
            for (int i = 0; i < this._LoadPoints.Count; i++)
            {
                _LoadPoints[i].WriteXml(xml);
            }
            xml.WriteEndElement();
        }
  
    }

    class LoadConcentrated : Load
    {
        private double _RelativePosition;   // Position along Stup - good for both saving/restoring from XML
        private Point _LoadPosition = new Point();
        private Point _Start = new Point();
        private Point _End = new Point();
        double _LoadIntensity = 0;
        private Pen _PenRed = new Pen(Brushes.Red);  // Pen used when drawing stup

        /// <summary>
        /// Span constructor
        /// </summary>
        /// <param name="id">Span Id</param>
        public LoadConcentrated(Int64 id) : base(id)
        {
            _Type = Load.Type.Concentrated;
        }

        /// <summary>
        ///  Relative 
        /// </summary>
        public double RelativePosition { get { return _RelativePosition; } set { _RelativePosition = value; } }

        Point p1 = new Point();
        Point p2 = new Point();
        Point p3 = new Point();
        Point p4 = new Point();
        Point p = new Point(); //pomocny bodik pre vypocty a kreslenie
        /// <summary>
        /// Draws concentrated load to renderer
        /// </summary>
        /// <param name="renderer">Renderer object</param>
        public override bool Draw(Renderer renderer)
        {
            // A concentrated load is drawn only with exactly one point; no points or several
            // points draw nothing.
            if (_LoadPoints.Count == 0)
                return false;

            if (_LoadPoints.Count > 1)
                return false;

            // Draw lines
            _LoadPosition.Set(_LoadPoints[0].Position);
            _LoadIntensity = _LoadPoints[0].Intensity; 
            _Start.Set(_LoadPosition);
            // The arrow tail is 1.5 direction lengths opposite the direction; with direction
            // (0,-1,0) at (2,0,1) the tail is at (2,1.5,1).
            _End.Set(Direction);
            _End.Neg();
            _End.Mul(1.5);
            _End.Add(_LoadPosition);

            if (_Active)
            {
 

                p1.Set(_Start);
                p2.Set(_End);
                // When selected, two thin red quads, 0.06 wide in Z and then in X, frame the arrow
                // so it stays visible from any view angle.
                p1.Sub(0, 0, 0.03); p2.Sub(0, 0, 0.03);
                p3.Set(_End);
                p4.Set(_Start);
                p3.Add(0, 0, 0.03);p4.Add(0, 0, 0.03);
                // This array holds the same point objects as p1..p4, so the second DrawPoly draws
                // their updated values.
                Point[] p = new Point[] { p1, p2, p3, p4 };
                // Culling is turned off so the quads show from both sides, then turned back on for
                // the rest of the scene.
                renderer.Culling = false;
                renderer.DrawPoly(null, Color.FromArgb(255, 0, 0), p);
                renderer.Culling = true;   // Wall hit testing start

                p1.Set(_Start);
                p2.Set(_End);
                p1.Sub(0.03, 0, 0); p2.Sub(0.03, 0, 0);
                p3.Set(_End);
                p4.Set(_Start);
                p3.Add(0.03, 0, 0); p4.Add(0.03, 0, 0);   
                renderer.Culling = false;
                renderer.DrawPoly(null, Color.FromArgb(255, 0, 0), p);
                renderer.Culling = true;   // Wall hit testing start
            }
            renderer.DrawVector(_PenRed, _End, _Start, 0.2);

            return true;
        }

    

        #region Vlastnosti
        /// <summary>
        /// Valid only after Initialize or ReadXml has created a point; otherwise indexing throws.
        /// </summary>
        public Point Position { get { return _LoadPoints[0].Position; }}
        #endregion
        /// <summary>
        /// Computes load point from relative position along the wall assembly
        /// </summary>
        public override void Initialize()
        {
            // Load points

            ClearLoadPoints();
 

            // The position is clamped to 0..Dimension.X; for example 5.0 on a wall with
            // Dimension.X 4.0 becomes 4.0.
            double z = RelativePosition;
            if (z < 0) z = 0;
            if (z > _WallAssembly.Dimension.X) z = _WallAssembly.Dimension.X;

            Point p1 = _WallAssembly.GetStartPoint();
            Point p2 = _WallAssembly.GetEndPoint();
          
            p.Set(p2);
            p.Sub(p1);
            p.Z = 0;
            // Interpolates in plan only, then takes the end point's Z. For a wall from (0,0) to
            // (4,0) with Length 4, z = 1 gives X 1. A zero Length divides by zero.
            p.Mul(z / _WallAssembly.Length);
            p.Add(p1);
            p.Z = p2.Z;

            // Y and Z are swapped on purpose, so the stored point has height in Y, matching the
            // downward direction (0,-1,0).
            AddLoadPoint(p.X, p.Z, p.Y, Intensity);

            // Load direction
            Direction.Set(0, -1, 0);
        }

        /// <summary>
        /// Read Span information from XML
        /// </summary>
        /// <param name="xml"></param>
        public override void ReadXml(XmlReader xml)
        {
            for (int i = 0; i < xml.AttributeCount; ++i)
            {
                xml.MoveToAttribute(i);
                switch (xml.Name)
                {
                    // "RealtivePosition" is the attribute name used by the file format, matching
                    // WriteXml; changing its spelling in only one place breaks reading of saved
                    // files.
                    case "RealtivePosition":
                        this.RelativePosition = Double.Parse(EC5Utils.FixString(xml.Value));
                        break;
                }
            }
            // Reads its own attribute first, because base.ReadXml moves the reader away from this
            // element's attributes.
            base.ReadXml(xml);
        }

        /// <summary>
        /// Write Span information to XML
        /// </summary>
        /// <param name="xml"></param>
        public override void WriteXml(XmlWriter xml)
        {
            xml.WriteAttributeString("RealtivePosition", RelativePosition.ToString());
            base.WriteXml(xml);
        }

       
  
    }

    /// <summary>
    /// Load point is a class of time instantiate at Load class
    /// </summary>
    class LoadPoint
    {
        #region Public members
        public Point Position = new Point();        
        public Double Intensity;
        #endregion


        #region  Pravate members
        protected Pen _Pen = new Pen(Color.FromArgb(255, 0, 0));
        private Point _Start = new Point();
        private Point _End = new Point();
        #endregion


        public virtual bool Draw(Renderer renderer, Point direction)
        {
            // Draw lines
            _Start.Set(Position);
            _End.Set(direction);
            _End.Neg();
            // The line length scales with intensity and points against the direction, so a
            // negative intensity draws on the other side.
            _End.Mul(Intensity);
            _End.Add(Position);

            renderer.DrawLine(_Pen, _Start, _End);
            return true;
        }

        public void ReadXml(XmlReader xml)
        {
            for (int i = 0; i < xml.AttributeCount; ++i)
            {
                xml.MoveToAttribute(i);
                switch (xml.Name)
                {

                    case "Intensity":
                        this.Intensity = Double.Parse(EC5Utils.FixString(xml.Value));
                        break;
                }
            }

            // Position reads from the same element, so the reader must still be on the LoadPoint
            // element here.
            Position.ReadXml(xml);
        }

        public void WriteXml(XmlWriter xml)
        {
            xml.WriteStartElement("LoadPoint");
            xml.WriteAttributeString("Intensity", Intensity.ToString());
            Position.WriteXml(xml);
            xml.WriteEndElement();
        }




    }


    class LoadUniform : LoadTrapezoidal
    {
 
        /// <summary>
        /// Uniform span constructor 
        /// </summary>
        /// <param name="id">Span Id</param>
        public LoadUniform(Int64 id) : base(id)
        {
            _Type = Load.Type.Uniform; 
        }
        #region Public members
        #endregion

        /// <summary>
        /// Creates load points at both ends of the wall assembly
        /// </summary>
        public override void Initialize() 
        {
            ClearLoadPoints();
            Point p1 = _WallAssembly.GetStartPoint();
            Point p2 = _WallAssembly.GetEndPoint();
            // Both points take the end point's Z as height, putting the load line level at the end
            // point's height; the two points share one intensity, which makes the load uniform.
            AddLoadPoint(p1.X, p2.Z, p1.Y, Intensity);
            AddLoadPoint(p2.X,p2.Z, p2.Y,Intensity);
            Direction.Set(0, -1, 0);
        }


        /// <summary>
        /// Write Span information to XML
        /// </summary>
        /// <param name="xml"></param>
        public override void WriteXml(XmlWriter xml)
        {
  
            base.WriteXml(xml);
        }

    }

    class LoadTrapezoidal : Load
    {
        #region Private members
        private double _LoadIntensity = 0;

        private Pen _Pen = new Pen(Color.FromArgb(0, 0, 0));
        private Pen _PenRed = new Pen(Color.FromArgb(255, 0, 0));
        protected Point _Start = new Point();
        protected Point _End = new Point();
        private Point _LoadPosition = new Point();
        #endregion


        /// <summary>
        /// Span constructor
        /// </summary>
        /// <param name="id">Span Id</param>
        public LoadTrapezoidal(Int64 id): base(id)
        {
            _Type = Load.Type.Trapezoidal;
        }


        /// <summary>
        /// Draws Trapezoidal to provided renderer
        /// </summary>
        /// <param name="renderer">Renderer object</param>
        Point p1 = new Point();
        Point p2 = new Point();
        Point p3 = new Point();
        Point p4 = new Point();
        public override bool Draw(Renderer renderer)
        {
            // Requires at least two points; a single point would make the _LoadPoints[1] access
            // throw.
            if (_LoadPoints.Count == 0)
                return false;

            // Draw lines

            _Start.Set(_LoadPoints[0].Position); _Start.Sub(_Direction);
            _End.Set(_LoadPoints[1].Position); _End.Sub(_Direction);
            renderer.DrawLine(_PenRed, _Start, _End);


            if (_Active)
            {
                p1.Set(_Start);
                p2.Set(_End);
                p1.Sub(0, 0.04, 0); p2.Sub(0, 0.04, 0);
                p3.Set(_End);
                p4.Set(_Start);
                p3.Add(0, 0.04, 0); p4.Add(0, 0.04, 0);
                Point[] p = new Point[] { p1, p2, p3, p4 };
                renderer.Culling = false;
                renderer.DrawPoly(null, Color.FromArgb(255, 0, 0), p);
                renderer.Culling = true;   // Wall hit testing start               
            }
 




            // Vykreslujeme iba šipky, plnú čiaru už máme vykreslenú

            double dist = Point.Dist(_Start, _End);
            double ppm = 1.0;
            // One arrow per metre of length plus both ends; for example 2.3 m gives Ceiling = 3
            // and four arrows at d = 0, 1/3, 2/3, 1. A zero length gives 0/0 for d.
            int maxPoints = (int)Math.Ceiling(dist * ppm);

            // Draw arrows
            for (int i = 0; i <= maxPoints; i++)
            {
                // Draw the intensity
                double d = i / ((double)maxPoints);

                _LoadPosition.Set(_LoadPoints[1].Position);
                _LoadPosition.Sub(_LoadPoints[0].Position);
                _LoadPosition.Mul(d);
                _LoadPosition.Add(_LoadPoints[0].Position);

                // Linear interpolation of intensity between the two end points.
                _LoadIntensity = _LoadPoints[0].Intensity + d * (_LoadPoints[1].Intensity - _LoadPoints[0].Intensity);

                // _Start and _End are reused here for each arrow, so the outline drawn above must
                // come before this loop.
                _Start.Set(_LoadPosition);
                _End.Set(Direction);
                _End.Neg();
                _End.Mul(1);
                _End.Add(_LoadPosition);

                renderer.DrawVector(_PenRed, _End, _Start, 0.2);
            }

            return true;
        }



	

    }

    class LoadWind : LoadUniform
    {
        protected double _Ze = 3.0; //Max. building/wall height in [m] - wind
        protected double _CpeE = 0.25; // Cpe for A and B-zone
        protected double _CpeD = 1.0;  // Cpe for D-zone

        public Frontage _Frontage = null; //Pointer to frontage

        /// <summary>
        /// Uniform span constructor 
        /// </summary>
        /// <param name="id">Span Id</param>
        public LoadWind(Int64 id)
            : base(id)
        {
            _Type = Load.Type.Wind; 
            // Wind loads start at 700, while other loads start at 1.0.
            _Intensity = 700;   // WIND, default value  
        }

        /// <summary>
        /// Maximum building/wall height
        /// </summary>
        public double Ze { get { return _Ze; } set { _Ze = value; } }

        /// <summary>
        /// Cpe for A and B zone
        /// </summary>
        public double CpeE { get { return _CpeE; } set { _CpeE = value; } }

        /// <summary>
        /// Cpe for D zone
        /// </summary>
        public double CpeD { get { return _CpeD; } set { _CpeD = value; } }

        /// <summary>
        /// Nature is fixed to Wind; assignments are ignored, so reading "Nature" from XML, which
        /// writes the field directly, does not change what this reports.
        /// </summary>
        public override Load.Nature LoadNature
        {
            get { return Load.Nature.Wind; }
            set { }
 
        }
   
        Point _FrontageStart = new Point();
        Point _FrontageEnd = new Point();
        Point p1 = new Point();
        Point p2 = new Point();
        Point p3 = new Point();
        Point p4 = new Point();
        Point p = new Point(); //pomocny bodik pre vypocty a kreslenie
        /// <summary>
        /// Draws wind load to provided renderer
        /// </summary>
        /// <param name="renderer">Renderer object</param>
        public override bool Draw(Renderer renderer)
        {
            if (_Frontage == null)
                return false;

            Pen _Pen = Pens.Red;

            _FrontageStart.Set(_Frontage.Position);
            _FrontageEnd.Set(_Frontage.Position); _FrontageEnd.Add(_Frontage.Dimension);
            // The frontage is in a Y-up/Z-swapped frame relative to the renderer, so coordinates
            // are swapped before drawing.
            _FrontageEnd.SwapYZ(); _FrontageStart.SwapYZ();
            _FrontageStart.Y = (_FrontageStart.Y + _FrontageEnd.Y) / 2; //z 3D povrchu vypocita priemernu Y-ovu suradnicu bodu
            _FrontageEnd.Y = _FrontageStart.Y;
            // Swaps the frontage's shared direction in place; the method swaps it back at the end,
            // so no early return may be added in between.
            _Frontage.Direction.SwapYZ();
            _FrontageStart.Add(_Frontage.Direction);
            _FrontageEnd.Add(_Frontage.Direction);

            if (_Active)
            {
                p1.Set(_FrontageStart);
                p2.Set(_FrontageEnd);
                p1.Sub(0, 0.04, 0); p2.Sub(0, 0.04, 0);
                p3.Set(_FrontageEnd);
                p4.Set(_FrontageStart);
                p3.Add(0, 0.04, 0); p4.Add(0, 0.04, 0);
                Point[] points = new Point[] { p1, p2, p3, p4 };
                renderer.Culling = false;
                renderer.DrawPoly(null, Color.FromArgb(255, 0, 0), points);
                renderer.Culling = true;   // Wall hit testing start

                // Zapaba 2D vystup pre model view
                p.Set(_Frontage.Direction);
                p.Mul(0.04);
                p1.Set(_FrontageStart);
                p2.Set(_FrontageEnd);
                p1.Sub(p); p2.Sub(p);
                p3.Set(_FrontageEnd);
                p4.Set(_FrontageStart);
                p3.Add(p); p4.Add(p);   
 
                renderer.Culling = false;
                // Draws the same points array again, now holding the offsets along the frontage
                // direction.
                renderer.DrawPoly(null, Color.FromArgb(255, 0, 0), points);
                renderer.Culling = true;   // Wall hit testing start
            }
         

            renderer.DrawLine(_Pen, _FrontageStart, _FrontageEnd);

            _FrontageStart.Sub(_Frontage.Direction);
            _FrontageEnd.Sub(_Frontage.Direction);

            // Arrows are drawn at mid-length and at distance ea from each end, with ea coming from
            // EC5Calc.ea using CpeD, CpeE and the length; with length 10 and ea 2, they land at 2,
            // 5 and 8.
            double x = 0.5;
            p1.Set(_FrontageEnd);
            p1.Sub(_FrontageStart);
            p1.Mul(x);
            p1.Add(_FrontageStart);
            p.Set(_FrontageEnd);
            p.Sub(_FrontageStart);
            p2.Set(_Frontage.Direction);
            p2.Mul(1);
            p2.Add(p1);
  
            renderer.DrawVector(_Pen, p2, p1, 0.2);

            x = EC5Calc.ea(CpeD, CpeE, _Frontage.Length());
            p1.Set(_FrontageEnd);
            p1.Sub(_FrontageStart);
            p1.Mul(x / _Frontage.Length());
            p1.Add(_FrontageStart);
            p.Set(_FrontageEnd);
            p.Sub(_FrontageStart);
            p2.Set(_Frontage.Direction);
            p2.Mul(1);
            p2.Add(p1);
            renderer.DrawVector(_Pen, p2, p1, 0.2);

            x = _Frontage.Length() - EC5Calc.ea(CpeD, CpeE, _Frontage.Length());
            p1.Set(_FrontageEnd);
            p1.Sub(_FrontageStart);
            p1.Mul(x / _Frontage.Length());
            p1.Add(_FrontageStart);
            p.Set(_FrontageEnd);
            p.Sub(_FrontageStart);
            p2.Set(_Frontage.Direction);
            p2.Mul(1);
            p2.Add(p1);
            renderer.DrawVector(_Pen, p2, p1, 0.2);

            _Frontage.Direction.SwapYZ();

            return true;
        }
        /// <summary>
        /// Read Span information from XML
        /// </summary>
        /// <param name="xml"></param>
        public override void ReadXml(XmlReader xml)
        {
            base.ReadXml(xml);


            // Skips forward past the base content to the Direction element; if none exists, this
            // loop keeps reading past the end.
            while (xml.Name != "Direction")
                xml.Read();

            xml.MoveToAttribute("X");
            // Only X and Y are stored, so the direction's Z is not restored from XML.
            Direction.X = Double.Parse(EC5Utils.FixString(xml.Value));
            xml.MoveToAttribute("Y");
            Direction.Y = Double.Parse(EC5Utils.FixString(xml.Value));

            // Skip Directon element
            xml.Read();

        }

        /// <summary>
        /// Write Span information to XML
        /// </summary>
        /// <param name="xml"></param>
        public override void WriteXml(XmlWriter xml)
        {
            base.WriteXml(xml);
            xml.WriteStartElement("Direction");
            xml.WriteAttributeString("X", Direction.X.ToString());
            xml.WriteAttributeString("Y", Direction.Y.ToString());
            xml.WriteEndElement();
        }

        /// <summary>
        /// Wind load points and direction come from XML and the frontage, not from the wall
        /// assembly, so nothing is rebuilt here.
        /// </summary>
        public override void Initialize() {
 
        }
    }
}
