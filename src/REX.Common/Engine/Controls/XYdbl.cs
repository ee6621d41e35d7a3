using System;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// klasa rzeczywista
    /// </summary>
    public class XYdbl
    {
        private double _X;
        private double _Y;

        public double X
        {
            get { return _X; }
            set { _X = value; }
        }

        public double Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public XYdbl()
        {
        }
        // KOPIUJ¥CY KONSTRUKTOR JUŒ MAMY
        public XYdbl(XYdbl in_Pt)
        {
            _X = in_Pt.X;
            _Y = in_Pt.Y;
        }

        public XYdbl(XYint in_Pt)
        {
            _X = in_Pt.X;
            _Y = in_Pt.Y;
        }

        public XYdbl(double in_X, double in_Y)
        {
            _X = in_X;
            _Y = in_Y;
        }

        /// <summary>
        /// Zwraca reprezentacje tekstowa
        /// </summary>
        /// <returns></returns>
        public string ToString()
        {
            string Xs = Convert.ToString(_X);
            string Ys = Convert.ToString(_Y);
            return "x = " + Xs + " , y = " + Ys;
        }


        /// <summary>
        /// pobiera index x - 0, y - 1, z - 2
        /// </summary>
        /// <returns></returns>
        public double[] getDblArray()
        {
            // Z is always 0 so the array fits 3D code.
            return new double[]{this._X,this._Y,0};
        }

        public XYdbl getMyCopy()
        {
            return new XYdbl(this._X, this._Y);
        }



        /// <summary>
        /// substract vector vec from this
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        public XYdbl SubstractVector(XYdbl vec)
        {
            return new XYdbl(this.X - vec.X, this.Y - vec.Y);
        }

        /// <summary>
        /// add vector vec to this
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        public XYdbl AddVector(XYdbl vec)
        {
            return new XYdbl(this.X + vec.X, this.Y + vec.Y);
        }

        /// <summary>
        /// w przestrzeni 2D zwraca sk³adow¹ Z
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        public double ProductVector(XYdbl vec)
        {            
              
            // Z component of the 3D cross product; positive when vec is counterclockwise from
            // this.
            return this.X*vec.Y-this.Y*vec.X;
        }
        /// <summary>
        /// zwraca d³ugoœæ wektora
        /// </summary>
        /// <returns></returns>
        public double GetLength()
        {
            return Math.Sqrt(this.X * this.X + this.Y * this.Y );

        }
        /// <summary>
        /// zwraca wektor znormalizowany
        /// </summary>
        /// <returns></returns>
        public XYdbl GetUnitVector()
        {
            double length;
            length = GetLength();
            // A zero-length vector gives NaN components.
            return new XYdbl(this.X /length,this.Y /length);
        }
        /// <summary>
        ///  Product Vector * vec wektor unormalizowany 
        /// </summary>
        /// <param name="vec"></param>
        /// <returns></returns>
        public double DotProduct(XYdbl vec)
        {
            return this.X * vec.X + this.Y * vec.Y;
        }


    }
}
