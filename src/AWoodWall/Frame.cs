/*
 * Models a box given by a corner Position and a signed Dimension, optionally turned by
 * _Orientation, that can be sorted by distance and hit-tested. SetReferencePoint stores the
 * smallest offset measure from a reference point in _SqrtDistance, which CompareXZ then orders on.
 * TestPoint and TestRay test against the box face at Position.Y that spans X and Z, working in
 * view axes where Y and Z are swapped. Many methods write into shared scratch Point fields instead
 * of allocating, so values returned by GetStartPoint and GetEndPoint are overwritten by the next
 * call.
 */
using REX;
using System;

namespace REX.AWoodWall
{
	class Frame : RenderableObject, IDisposable
	{
        /// <summary>
        /// Shared scratch frame that IsIntersection writes into; every call overwrites it.
        /// </summary>
        static Frame _TmpI = new Frame();

        protected double _Modulate;
        protected bool _GlobalCoords = false;
        /// <summary>
        /// Smallest DotProd() of the offset vectors from the reference point, set by
        /// SetReferencePoint; it stays 0 until that method runs, so sorting before then compares
        /// zeros.
        /// </summary>
        protected double _SqrtDistance = 0;

        #region Properties and Fields
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public virtual bool GlobalCoords
        {
            get { return _GlobalCoords; }
            set { _GlobalCoords = value; }
        }
        public virtual double AlphaCoeff
        {
            get { return _AlphaCoeff; }
            set { _AlphaCoeff = value; }
        }
        public virtual double Modulate
        {
            get { return _Modulate; }
            set { _Modulate = value; }
        }
        public virtual System.Drawing.Color ModulateColor
        {
            get { return _ModulateColor; }
            set { _ModulateColor = value; }
        }
        public Point Position
        {
            get { return _Position; }
            set { _Position = value; }
        }
        public Point Dimension
        {
            get { return _Dimension; }
            set { _Dimension = value; }
        }
        
        protected System.Drawing.Color _ModulateColor = System.Drawing.Color.FromArgb(255, 255, 255);
        protected double _AlphaCoeff = 1;
        protected string _Name = "no name";
        protected Matrix4 _Orientation = new Matrix4();
        protected Point _Position = new Point();
        protected Point _Dimension = new Point();
        protected Point _DistanceVector = new Point();
        protected Point tmp = new Point();
        /// <summary>
        /// Eight corners rebuilt by SetReferencePoint: indices 0 to 3 lie at the start Y and 4 to 7
        /// at the end Y.
        /// </summary>
        protected Point[] _Box = new Point[] { new Point(), new Point(), new Point(), new Point(), new Point(), new Point(), new Point(), new Point() };
        Point _Start = new Point(), _End = new Point();
        /// <summary>
        /// Scratch points reused by TestPoint and TestRay, so their contents hold only until the
        /// next call.
        /// </summary>
        Point[] p = new Point[] { new Point(), new Point(), new Point(), new Point() };
        Point n = new Point();
        Point start = new Point(), end = new Point();
        #endregion
        public Frame() { }
        static void Intersection(Frame f1, Frame f2, Frame I)
        {
            double X1 = Math.Min(f1.Position.X, f1.Position.X + f1.Dimension.X);
            double Y1 = Math.Min(f1.Position.Y, f1.Position.Y + f1.Dimension.Y);
            double Z1 = Math.Min(f1.Position.Z, f1.Position.Z + f1.Dimension.Z);
            double X2 = Math.Max(f1.Position.X, f1.Position.X + f1.Dimension.X);
            double Y2 = Math.Max(f1.Position.Y, f1.Position.Y + f1.Dimension.Y);
            double Z2 = Math.Max(f1.Position.Z, f1.Position.Z + f1.Dimension.Z);
            double X3 = Math.Min(f2.Position.X, f2.Position.X + f2.Dimension.X);
            double Y3 = Math.Min(f2.Position.Y, f2.Position.Y + f2.Dimension.Y);
            double Z3 = Math.Min(f2.Position.Z, f2.Position.Z + f2.Dimension.Z);
            double X4 = Math.Max(f2.Position.X, f2.Position.X + f2.Dimension.X);
            double Y4 = Math.Max(f2.Position.Y, f2.Position.Y + f2.Dimension.Y);
            double Z4 = Math.Max(f2.Position.Z, f2.Position.Z + f2.Dimension.Z);
            double X5 = Math.Max(X1, X3);
            double Y5 = Math.Max(Y1, Y3);
            double Z5 = Math.Max(Z1, Z3);
            double X6 = Math.Min(X2, X4);
            double Y6 = Math.Min(Y2, Y4);
            double Z6 = Math.Min(Z2, Z4);
            I._Position.Set(X5, Y5, Z5);
            I._Dimension.Set((X6 - X5), (Y6 - Y5), (Z6 - Z5));
        }
        /// <summary>
        /// True only when the product of the overlap widths is positive; boxes that merely touch
        /// give a zero width and so return false.
        /// </summary>
        static bool IsIntersection(Frame f1, Frame f2)
        {
            Intersection(f1, f2, _TmpI);
            return (_TmpI._Dimension.X * _TmpI._Dimension.Y * _TmpI._Dimension.Z) > 0;
        }
        /// <summary>
        /// Rebuilds the corner list and takes the minimum over the eight corners and the centre, so
        /// the result is the nearest of these nine points, not the nearest point of the box.
        /// </summary>
        public void SetReferencePoint(Point referencePoint)
        {
            _Start.Set(_Position);
            _End.Set(_Position); _End.Add(_Dimension);

            _Box[0].Set(_Start.X, _Start.Y, _Start.Z );
            _Box[1].Set(_End.X,   _Start.Y, _Start.Z );
            _Box[2].Set(_End.X,   _Start.Y, _End.Z   );
            _Box[3].Set(_Start.X, _Start.Y, _End.Z   );
            _Box[4].Set(_Start.X, _End.Y,   _Start.Z );
            _Box[5].Set(_End.X,   _End.Y,   _Start.Z );
            _Box[6].Set(_End.X,   _End.Y,   _End.Z   );
            _Box[7].Set(_Start.X, _End.Y,   _End.Z   );

            // Starting at MaxValue lets the first corner always set the minimum.
            _SqrtDistance = double.MaxValue;
            for(int i = 0; i < 8; ++i)
            {
                if(_GlobalCoords)
                {
                    tmp.Set(_Box[i]); _Orientation.Transform(tmp); 
                    _DistanceVector.Set(tmp);
                }
                else
                {
                    _DistanceVector.Set(_Box[i]);
                }
                // Swapping Y and Z puts the corner in the same axes as referencePoint before the
                // offset is taken.
                _DistanceVector.SwapYZ();
                _DistanceVector.Sub(referencePoint);
                _SqrtDistance = Math.Min(_SqrtDistance, _DistanceVector.DotProd());
            }
            // The centre is the mean of the transformed start and end corners; unlike the corner
            // loop it always applies _Orientation, whatever GlobalCoords holds.
            tmp.Set(_Start); _Orientation.Transform(tmp);
            _DistanceVector.Set(tmp);
            tmp.Set(_End); _Orientation.Transform(tmp);
            _DistanceVector.Add(tmp);
            _DistanceVector.Mul(0.5);
            _DistanceVector.SwapYZ();
            _DistanceVector.Sub(referencePoint);
            _SqrtDistance = Math.Min(_SqrtDistance, _DistanceVector.DotProd());
        }
        /// <summary>
        /// Comparer that orders frames by descending _SqrtDistance: with s1 at 4 and s2 at 9 it
        /// returns 1, so s2 sorts before s1. Every frame needs SetReferencePoint with the same
        /// point before sorting.
        /// </summary>
        public static int CompareXZ(Frame s1, Frame s2)
        {
            if (s1._SqrtDistance < s2._SqrtDistance) return 1;
            else if (s1._SqrtDistance > s2._SqrtDistance) return -1;
            return 0;
        }
        public override bool Draw(Renderer renderer)
        {
            return false;
        }
        /// <summary>
        /// p[0] and p[2] are opposite corners of the face at Position.Y; after the swap that face
        /// lies in view X and Y, which is where point is compared.
        /// </summary>
        public virtual bool TestPoint(Point point)
        {
            p[0].Set(Position);
            p[2].Set(Position.X + Dimension.X, Position.Y, Position.Z + Dimension.Z);

            p[0].SwapYZ();
            p[2].SwapYZ();

            // Strict comparisons put points on an edge outside, and a negative Dimension.X or
            // Dimension.Z makes the test fail for every point.
            if (p[0].X < point.X && point.X < p[2].X && p[0].Y < point.Y && point.Y < p[2].Y) return true;

            return false;
        }
        /// <summary>
        /// Returns the ray parameter d of the hit on the face, with testRay set to the hit point,
        /// or double.MaxValue on a miss.
        /// </summary>
        public virtual double TestRay(Point rayStart, Point rayDir, Point testRay)
        {
            double d;

            if (!_GlobalCoords)
            {
                p[0].Set(Position);
                p[2].Set(Position.X + Dimension.X, Position.Y, Position.Z + Dimension.Z);

                p[0].SwapYZ();
                p[2].SwapYZ();

                // The face lies in the plane view Z equal to p[0].Z. Example: rayStart.Z 0,
                // rayDir.Z 2 and p[0].Z 10 give d 5, so the hit is rayStart plus five times
                // rayDir.
                d = (p[0].Z - rayStart.Z) / rayDir.Z;

                // A ray that starts on the plane gives d 0 and counts as a miss.
                if (d != 0)
                {
                    testRay.Set(rayStart.X + rayDir.X * d, rayStart.Y + rayDir.Y * d, rayStart.Z + rayDir.Z * d);

                    if (p[0].X < testRay.X && testRay.X < p[2].X && p[0].Y < testRay.Y && testRay.Y < p[2].Y) return d;
                    else return double.MaxValue;
                }
                else
                {
                    return double.MaxValue;
                }
            }
            else
            {
                p[0].Set(Position);
                p[2].Set(Position.X + Dimension.X, Position.Y, Position.Z + Dimension.Z);

                _Orientation.Transform(p[0]);
                _Orientation.Transform(p[2]);
            
                p[0].SwapYZ();
                p[2].SwapYZ();

                // The plane normal is elements 4 to 6 of _Orientation, swapped into view axes like
                // the corners.
                n.Set(_Orientation.GetM(4), _Orientation.GetM(5), _Orientation.GetM(6)); n.SwapYZ();

                // Plane intersection in general form: d is the distance along rayDir at which the
                // dot product with n equals that of the face corner p[0].
                d = (p[0].DotProd(n) - rayStart.DotProd(n)) / rayDir.DotProd(n);

                if (d != 0)
                {
                    testRay.Set(rayStart.X + rayDir.X * d, rayStart.Y + rayDir.Y * d, rayStart.Z + rayDir.Z * d);
                    // p[1] is built from p[0] and the hit point, then swapped back into model axes
                    // so it can be projected on the orientation rows 0 to 2 and 8 to 10.
                    p[1].Set(p[0], testRay); p[1].SwapYZ();

                    n.Set(_Orientation.GetM(0), _Orientation.GetM(1), _Orientation.GetM(2));
                    double angleX = p[1].DotProd(n);

                    n.Set(_Orientation.GetM(8), _Orientation.GetM(9), _Orientation.GetM(10));
                    double angleZ = p[1].DotProd(n);

                    // The projections are the hit's coordinates along the face's own X and Z
                    // edges; both must lie strictly between 0 and the matching dimension.
                    if ((0.0 + 0 < angleX && angleX < 0.0 + Dimension.X) && (0.0 + 0 < angleZ && angleZ < 0.0 + Dimension.Z)) return d;
                }
                return double.MaxValue;
            }
        }
        public virtual void Dispose()
        {

        }
        /// <summary>
        /// Returns the shared start field, so a later call overwrites what an earlier caller holds.
        /// </summary>
        public Point GetStartPoint()
        {
            start.Set(_Position);
            _Orientation.Transform(start);
            return start;
        }
        /// <summary>
        /// The far corner, Position plus Dimension, transformed by _Orientation into the shared end
        /// field.
        /// </summary>
        public Point GetEndPoint()
        {
            end.Set(_Position);
            end.Add(_Dimension);
            _Orientation.Transform(end);
            return end;
        }
    }
}
