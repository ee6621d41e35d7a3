/*
 * Holds an X, Y, Z, W vector, with W defaulting to 1, and provides in-place arithmetic,
 * comparisons, snapping and reading and writing as XML attributes. Add, Sub, Mul, Neg, Min, Max
 * and Snap change only X, Y and Z. The Set overloads that take three coordinates or two points
 * reset W to 1. The static point-to-segment distance helpers share three public static scratch
 * points, which every call overwrites. Numbers are written in the current culture, and FixString
 * adjusts the decimal separator before parsing.
 */
using System;

using System.ComponentModel;
using System.ComponentModel.Design;

using System.Xml;
using System.Xml.Serialization;

namespace REX.AWoodWall
{
	/// <summary>
	/// Point - that encapsulate 4D space vector.
	/// </summary>
	public class Point : IXmlSerializable
	{
        /// <summary>
        /// Coordinates of the point.
        /// </summary>
        private double _X= 0.0;
        private double _Y= 0.0;
        private double _Z= 0.0;
        /// <summary>
        /// With W = 1, Matrix4.Transform applies the translation column; with W = 0 it ignores it.
        /// </summary>
        private double _W= 1.0;

		#region Properties

		/// <summary>
		/// Coordinates of the point.
		/// </summary>
		[Category("Coordinates")]
		[Browsable(true),
		ReadOnly(false),
		Bindable(true),
		DefaultValue("0"),
		DesignOnly(false),
		Description("Enter X coordinate value")]
		public double X
		{
			get { return _X; }
			set { _X = value; }
		}

		[Category("Coordinates")]
		[Browsable(true),
		ReadOnly(false),
		Bindable(true),
		DefaultValue("0"),
		DesignOnly(false),
		Description("Enter Y coordinate value")]
		public double Y
		{
			get { return _Y; }
			set { _Y = value; }
		}

		[Category("Coordinates")]
		[Browsable(true),
		ReadOnly(false),
		Bindable(true),
		DefaultValue("0"),
		DesignOnly(false),
		Description("Enter Z coordinate value")]
		public double Z
		{
			get { return _Z; }
			set { _Z = value; }
		}
		
		public double W
		{
			get { return _W; }
			set { _W = value; }
		}

        #endregion

        #region Point's constructors

        /// <summary>
        /// Ctor. Make a point with all coordinates equal to zero and W = 1.
        /// </summary>
        public Point()
        {
            this._X = 0;
            this._Y = 0;
            this._Z = 0;
            this._W = 1.0;
        }

        /// <summary>
        /// Copy ctor.
        /// </summary>
        public Point(Point p)
        {
			_X = p._X;
			_Y = p._Y;
			_Z = p._Z;
			_W = p._W;
        }

        /// <summary>
        /// Make the vector from point1 to point2.
        /// </summary>
        public Point(Point p1, Point p2)
        {
            // Builds the vector from p1 to p2, not a copy of either; W is 1 whatever p1 and p2
            // hold.
            this._X = p2._X - p1._X;
            this._Y = p2._Y - p1._Y;
            this._Z = p2._Z - p1._Z;
            this._W = 1.0;
        }

		public void Set(Point p1, Point p2)
		{
			this._X = p2._X - p1._X;
			this._Y = p2._Y - p1._Y;
			this._Z = p2._Z - p1._Z;
			this._W = 1.0;
		}

        /// <summary>
        /// Constructor. Make a point with coordinates x, y, z. W is set to 1.
        /// </summary>
        public Point(double x, double y, double z)
        {
            this._X = x;
            this._Y = y;
            this._Z = z;
            this._W = 1.0;
        }

        public void Set(double x, double y, double z)
        {
            this._X = x;
            this._Y = y;
            this._Z = z;
            this._W = 1.0;
        }

		/// <summary>
		/// Sets the point to coordinates x, y, z, w.
		/// </summary>
		public void Set(double x, double y, double z, double w)
		{
			this._X = x;
			this._Y = y;
			this._Z = z;
			this._W = w;
		}

		public void Set(Point pnt)
		{
			this._X = pnt.X;
			this._Y = pnt.Y;
			this._Z = pnt.Z;
            // Copies W as well, unlike Set3, which forces it to 1.
            this._W = pnt._W;
		}

        public void Set3(ref Point pnt)
        {
            this._X = pnt.X;
            this._Y = pnt.Y;
            this._Z = pnt.Z;
            this._W = 1.0;
        }

        public void SwapYZ()
        {
            double t = _Y;
            this._Y = _Z;
            this._Z = t;
        }

		public void Neg()
		{
			_X = -_X;
			_Y = -_Y;
			_Z = -_Z;
		}

		public void CrossProd(ref Point v1, ref Point v2)
		{
			// Computes v1 x v2 into this. this must not be v1 or v2, because _X is overwritten
			// before the next two lines read it.
			_X = v1._Y * v2._Z - v1._Z * v2._Y;
			_Y = v1._Z * v2._X - v1._X * v2._Z;
			_Z = v1._X * v2._Y - v1._Y * v2._X;
			_W = 1.0;
		}

		public double DotProd(Point v1)
		{
			return _X*v1.X + _Y*v1.Y + _Z*v1.Z;
		}
		
		public double DotProd()
		{
			return _X*_X + _Y*_Y + _Z*_Z;
		}

		public double DotProdXZ()
		{
			return _X*_X + _Z*_Z;
		}

		public double DotProdY()
		{
			return _Y*_Y;
		}

		public void Mul(double val)
		{
			_X *= val;
			_Y *= val;
			_Z *= val;
		}

		public void Normalize()
		{
			// A zero-length vector divides by zero and turns all three components into NaN; W is
			// unchanged.
			Mul(1.0 / Math.Sqrt(DotProd()));
		}

        public void Add(Point p)
        {
			_X += p._X;
			_Y += p._Y;
			_Z += p._Z;
		}

        public void Add(double x, double y, double z)
        {
            _X += x;
            _Y += y;
            _Z += z;
        }

		public void Sub(Point p)
		{
			_X -= p._X;
			_Y -= p._Y;
			_Z -= p._Z;
		}

        public void Sub(double x, double y, double z)
        {
            _X -= x;
            _Y -= y;
            _Z -= z;
        }

		public static double Dist(Point p1, Point p2)
		{
			return Math.Sqrt((p2.X-p1.X)*(p2.X-p1.X) +
							 (p2.Y-p1.Y)*(p2.Y-p1.Y) +
							 (p2.Z-p1.Z)*(p2.Z-p1.Z));
		}

		public static double CalcAngleXY(Point v1, Point v2)
		{
			// t is v1 turned 90 degrees counterclockwise in XY, so cX and sX act as cosine and
			// sine terms and the result lies in [0, 2*PI). For example, v1 (1,0,0) and v2
			// (-1,-1,0) give cX = -1 and sX = -1, and the result is 5*PI/4.
			Point t = new Point(-v1.Y, v1.X, v1.Z);
			double cX = v1.DotProd(v2);
			double sX = t.DotProd(v2);

			if (cX > 0 && sX == 0)
				return 0;
			if (cX > 0 && sX > 0)
				return Math.Atan(sX / cX);
			if (cX == 0 && sX > 0)
				return Math.PI / 2;
			if (cX < 0 && sX > 0)
				return Math.PI / 2 + Math.Atan(-cX / sX);
			if (cX < 0 && sX == 0)
				return Math.PI;
			if (cX < 0 && sX < 0)
				return Math.PI + Math.Atan(-sX / -cX);
			if (cX == 0 && sX < 0)
				return 3 * Math.PI / 2;
			if (cX > 0 && sX < 0)
				return 3 * Math.PI / 2 + Math.Atan(cX / -sX);
			// Reached when cX and sX are both zero, as with a zero vector, or when either is NaN.
			return 0;
		}

		public void Min(Point p)
		{
			// Componentwise minimum; together with Max over a set of points, it builds their
			// bounding box.
			if (_X > p._X)
				_X = p._X;
			if (_Y > p._Y)
				_Y = p._Y;
			if (_Z > p._Z)
				_Z = p._Z;
		}

		public void Max(Point p)
		{
			if (_X < p._X)
				_X = p._X;
			if (_Y < p._Y)
				_Y = p._Y;
			if (_Z < p._Z)
				_Z = p._Z;
		}

        public void Snap(double snapX, double snapY, double snapZ)
        {
			// Rounds to the nearest multiple. Floor rounds down for negative values too, so
			// -0.7 with snap 1 gives -1.
			_X = Math.Floor((_X + snapX/2) / snapX) * snapX;
            // Y and Z are rounded the same way; a step of 0 turns the coordinate into NaN.
            _Y = Math.Floor((_Y + snapY / 2) / snapY) * snapY;
            _Z = Math.Floor((_Z + snapZ / 2) / snapZ) * snapZ;
        }

        #endregion

        #region Serializing

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema() 
        {
            return null;
        }

        private string FixString(string str)
        {
            // Formats 1.2 in the current culture and takes its second character as the decimal
            // separator. If that separator is '.', commas become dots; otherwise dots become that
            // separator, so "1.5" turns into "1,5" under a comma culture.
            double f = 1.2;

            string s = f.ToString();

            if( s[1].ToString() == "." )
                return str.Replace( ",", s[1].ToString() );

            return str.Replace( ".", s[1].ToString() );
        }

        public void ReadXml(XmlReader reader)
        {
            for (int i=0; i<reader.AttributeCount; i++)
            {
                reader.MoveToAttribute(i);
                // Only the X, Y and Z attributes are read. Missing ones keep their old values, W
                // never changes, and text that cannot be parsed makes double.Parse throw.
                if      (reader.Name == "X") X = double.Parse(FixString(reader.Value));
                else if (reader.Name == "Y") Y = double.Parse(FixString(reader.Value));
                else if (reader.Name == "Z") Z = double.Parse(FixString(reader.Value));
            }
            // Moves back to the element and skips past it, including any children, so the reader
            // ends up after this point's element.
            reader.MoveToElement();
            reader.Skip();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Writes in the current culture and leaves W out.
            writer.WriteAttributeString("X", _X.ToString());
            writer.WriteAttributeString("Y", _Y.ToString());
            writer.WriteAttributeString("Z", _Z.ToString());
        }

        public static bool Diff(Point a, Point b, float eps)
        {
			// True when any coordinate differs by more than eps; a difference of exactly eps
			// counts as equal.
			return Math.Abs(b.X - a.X) > eps ||
				   Math.Abs(b.Y - a.Y) > eps ||
				   Math.Abs(b.Z - a.Z) > eps;
        }

        public double Length()
        {
            return Math.Sqrt(DotProd());
        }

        /// <summary>
        /// Scratch points for the three PointLineDist helpers; each call overwrites them.
        /// </summary>
        public static Point pldP = new Point();
        public static Point pldD = new Point();
        public static Point pldN = new Point();
        
        public static float PointLineDist(Point a, Point b, Point p)
        {
			pldD.Set(a, b);
			pldP.Set(a, p);

			// t is the projection of p onto the line a->b, as a fraction of the way from a to b; a
			// (0,0,0), b (2,0,0), p (1,1,0) give t = 0.5 and a distance of 1. If t is outside the
			// open range (0,1), or a equals b so that t is NaN, the result is -1.
			double t = pldP.DotProd(pldD) / pldD.DotProd();
			if (0 < t && t < 1)
			{
				pldD.Mul(t);
				pldN.Set(pldP);
				pldN.Sub(pldD);
				return (float)pldN.Length();
			}
            return -1;
        }

		// The same as PointLineDist but now eps means the distance from segment endpoints t[0..1]
		public static float PointLineDistX(Point a, Point b, Point p, double eps)
		{
			pldD.Set(a, b);
			pldP.Set(a, p);
            
			double t = pldP.DotProd(pldD) / pldD.DotProd();
			// d expresses eps as a fraction of the segment length; a length of 10 with eps 1 gives
			// d = 0.1, so only projections between 10% and 90% of the way count, and others return
			// float.MaxValue.
			double d = eps / pldD.Length();
			if (d < t && t < 1 - d)
			{
				pldD.Mul(t);
				pldN.Set(pldP);
				pldN.Sub(pldD);
				return (float)pldN.Length();
			}
			return float.MaxValue;
		}
        
		// The same as PointLineDist but now only the distance in the XY plane is measured and reported
		public static float PointLineDistXY(Point a, Point b, Point p)
		{
			pldD.Set(a, b);
			pldP.Set(a, p);
			// Both Z components are dropped before projecting, and unlike PointLineDist the
			// endpoints count (0 <= t <= 1).
			pldD.Z = pldP.Z = 0;
            
			double t = pldP.DotProd(pldD) / pldD.DotProd();
			if (0 <= t && t <= 1)
			{
				pldD.Mul(t);
				pldN.Set(pldP);
				pldN.Sub(pldD);
				return (float)pldN.Length();
			}
			return float.MaxValue;
		}

		public static double Dist(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt((x2 - x1) * (x2 - x1) +
                             (y2 - y1) * (y2 - y1));
        }

        /// <summary>
        /// Returns the squared 2D distance; no square root is taken.
        /// </summary>
        public static double DistSqrt(double x1, double y1, double x2, double y2)
        {
            return (x2 - x1) * (x2 - x1) +
                   (y2 - y1) * (y2 - y1);
        }
        #endregion
	}
}
