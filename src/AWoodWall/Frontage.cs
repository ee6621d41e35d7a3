/*
 * Represents one wall face that takes wind load in a load combination. Initialize flattens the
 * frame's box onto one face and sets its length, ApplyCombination stores the combination, and
 * Calculate finds where the wind resultant acts and passes its offset from the floor centre to
 * Case. Case turns the wind load into force components C4 and C5, displacements U and V and a
 * rotation Theta, which callers read back through the properties. Calculate needs ApplyCombination
 * first, since it reads _Combination without a null check, and needs Initialize to have set a
 * non-zero length.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace REX.AWoodWall
{
    class Frontage : AssemblyGroup
    {
        /// <summary>
        /// Case1 places the resultant at the face centre and reduces by KredU; Case2 and Case3
        /// place it ea in from the start or from the end and both reduce by KredT.
        /// </summary>
        public enum CalculationCase
        {
            Case1,
            Case2,
            Case3
        }
        public enum FrontageSurface
        {
            Simple,
            Advanced
        }
        protected Combination _Combination;
        protected LoadWind _LoadWind;
        protected double _Length;
        protected double _C4;
        protected double _C5;
        protected double _u;
        protected double _v;
        protected double _Theta;

        protected Point _Direction = new Point();
        protected int _Id = -1;

        #region Properties
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public LoadWind LoadWind
        {
            get { return _LoadWind; }
            set { _LoadWind = value; }
        }
        #endregion
        #region Public Functions
        /// <summary>
        /// Simple gives the larger of the two vertical face areas: a box of 6 by 0 by 3 gives
        /// max(18, 0), which is 18. Advanced returns that same value.
        /// </summary>
        public double Surface(FrontageSurface frontageArea)
        {
            switch (frontageArea)
            {
                case FrontageSurface.Simple:
                    {
                        return Math.Max(Dimension.X * Dimension.Z, Dimension.Y * Dimension.Z);
                    }
                case FrontageSurface.Advanced:
                    {
                        return Surface(FrontageSurface.Simple);
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        public override bool Draw(Renderer vwr)
        {
            // Copies into view-only points with Y and Z swapped, leaving Position and Dimension
            // untouched, then draws a half-transparent blue box with a black outline.
            _ViewPosition.Set(Position); _ViewDimension.Set(Dimension);
            _ViewPosition.SwapYZ(); _ViewDimension.SwapYZ();
            vwr.DrawBox(System.Drawing.Pens.Black, System.Drawing.Color.FromArgb(128, 0, 0, 255), _ViewPosition, _ViewDimension);
            return true;
        }
        
        public Point Direction
        {
            get { return _Direction; }
        }
        /// <summary>
        /// Collapses the box onto the face on the dominant axis of (dx, dy, dz). A negative sign
        /// keeps the near face, a positive one moves Position to the far face; the size on that
        /// axis then becomes 0. The X and Y branches set _Length to the other horizontal size,
        /// while the Z branch leaves it unchanged.
        /// </summary>
        public void Initialize(double dx, double dy, double dz)
        {
            int init = 0;

            double x = Math.Abs(dx);
            double y = Math.Abs(dy);
            double z = Math.Abs(dz);

            // Strict comparisons mean a tie for the largest component, such as dx equal to dy,
            // matches no branch, so init stays 0 and the box is left as it was.
            if (x > y && x > z)
            {
                init = Math.Sign(dx);
                _Length = Dimension.Y;
            }
            else if (y > x && y > z)
            {
                init = 2 * Math.Sign(dy);
                _Length = Dimension.X;
            }
            else if (z > x && z > y)
            {
                init = 3 * Math.Sign(dz);
            }
            // Example: dx -2, dy 1, dz 0 makes X dominant with init -1, so _Length becomes
            // Dimension.Y and Dimension.X is set to 0 at the current Position.
            switch (init)//dx, dy, dz
            {
                case -1:
                    {
                        Dimension.X = 0;
                        break;
                    }
                case 1:
                    {
                        Position.X += Dimension.X;
                        Dimension.X = 0;
                        break;
                    }
                case -2:
                    {
                        Dimension.Y = 0;
                        break;
                    }
                case 2:
                    {
                        Position.Y += Dimension.Y;
                        Dimension.Y = 0;
                        break;
                    }
                case -3:
                    {
                        Dimension.Z = 0;
                        break;
                    }
                case 3:
                    {
                        Position.Z += Dimension.Z;
                        Dimension.Z = 0;
                        break;
                    }
                case 0:
                    {
                        return;
                    }
            }
        }
        public double Length()
        {
            return _Length;
        }

        public void ApplyCombination(Combination combination)
        {
            _Combination = combination;
        }

        public double C4
        {
            get { return _C4; }
        }
        public double C5
        {
            get { return _C5; }
        }

        public double U
        {
            get { return _u; }
        }
        public double V
        {
            get { return _v; }
        }
        public double Theta
        {
            get { return _Theta; }
        }

        #endregion
        #region Protected Functions
        /// <summary>
        /// Uses the wind load of the stored combination. dwx and dwy are the resultant's offset
        /// from the floor centre, and C1, C2, C3 and C6 are stiffness terms that the caller
        /// supplies.
        /// </summary>
        protected void Case(CalculationCase calcCase, double C1, double C2, double C3, double C6, double K_pref, double dwx, double dwy, double wind_dir_x, double wind_dir_y)
        {
            LoadWind wind = (LoadWind)_Combination.FindLoad(Load.Type.Wind);

            // A NaN PsiW means no psi factor applies, so only W scales the load.
            double combFactor = (!double.IsNaN(_Combination.Coeffs.PsiW)) ? _Combination.Coeffs.W * _Combination.Coeffs.PsiW : _Combination.Coeffs.W;
            double Qp = wind.Ze;
            double Kred = 0;
            switch (calcCase)
            {
                case CalculationCase.Case1:
                    {
                        Kred = wind.Intensity * EC5Calc.KredU(Qp, _Length) * combFactor;
                        break;
                    }
                case CalculationCase.Case2:
                    {
                        Kred = wind.Intensity * EC5Calc.KredT(wind.CpeD, wind.CpeE) * combFactor;
                        break;
                    }

                case CalculationCase.Case3:
                    {
                        Kred = wind.Intensity * EC5Calc.KredT(wind.CpeD, wind.CpeE) * combFactor;
                        break;
                    }
            }
            // The total wind force on the face is split along the wind angle from the X axis.
            // Example: wind along (1, 0) gives an angle of 0, so C4 is reaction over K_pref, C5 is
            // 0 and dw is -1000 times dwy.
            double reaction = Kred * Surface(FrontageSurface.Simple);
            double wind_theta = Point.CalcAngleXY(new Point(1, 0, 0), new Point(wind_dir_x, wind_dir_y, 0));

            _C4 = reaction * Math.Cos(wind_theta) / K_pref;
            _C5 = reaction * Math.Sin(wind_theta) / K_pref;
            // dw is the lever arm of the offset measured across the wind direction, scaled by
            // 1000.
            double dw = (1000.0 * dwx * Math.Sin(wind_theta) - 1000.0 * dwy * Math.Cos(wind_theta));
            // U and V solve the system C1 u + C2 v = C4 and C2 u + C3 v = C5 by Cramer's rule,
            // with C1 C3 minus C2 squared as the determinant; a zero determinant gives non-finite
            // results.
            _u = (_C4 * C3 - _C5 * C2) / (C1 * C3 - Math.Pow(C2, 2.0));
            _v = (C1 * _C5 - _C4 * C2) / (C1 * C3 - Math.Pow(C2, 2.0));
            _Theta = reaction * dw / C6;
        }
        #endregion
        /// <summary>
        /// Only the frontage that the combination's wind load names is loaded; for any other
        /// frontage, or a combination without wind, it returns and keeps the earlier results.
        /// </summary>
        public void Calculate(CalculationCase calcCase, double C1, double C2, double C3, double C6, double K_pref, Point floorCenter)
        {
            LoadWind wind = (LoadWind)_Combination.FindLoad(Load.Type.Wind);

            if (wind == null) return;
            if (wind._Frontage != this) return;
            double ea = 0;

            Point rp = new Point();//Wart sily wypadkowej
            _WindDir.Set(wind.Direction.X, wind.Direction.Y, 0);
            switch (calcCase)
            {
                case CalculationCase.Case1:
                    {
                        rp.Set(Dimension); rp.Mul(0.5); rp.Add(Position);//Wart sily wypadkowej
                        Case(CalculationCase.Case1, C1, C2, C3, C6, K_pref, rp.X - floorCenter.X, rp.Y - floorCenter.Y, _WindDir.X, _WindDir.Y);
                        break;
                    }
                case CalculationCase.Case2:
                    {
                        // Case2 scales the whole Dimension by ea over _Length. Example: Position
                        // at the origin, Dimension (10, 0, 3), _Length 10 and ea 4 put rp at (4,
                        // 0, 1.2).
                        rp.Set(Dimension);
                        ea = EC5Calc.ea(wind.CpeD, wind.CpeE, _Length);
                        rp.Mul(ea / _Length); rp.Add(Position);//Wart sily wypadkowej
                        Case(CalculationCase.Case2, C1, C2, C3, C6, K_pref, rp.X - floorCenter.X, rp.Y - floorCenter.Y, _WindDir.X, _WindDir.Y);
                        break;
                    }

                case CalculationCase.Case3:
                    {
                        // The mirror of Case2: with the same numbers, (10 - 4) / 10 puts rp at (6,
                        // 0, 1.8).
                        rp.Set(Dimension);
                        ea = EC5Calc.ea(wind.CpeD, wind.CpeE, _Length);
                        rp.Mul((_Length - ea) / _Length); rp.Add(Position);//Wart sily wypadkowej
                        Case(CalculationCase.Case3, C1, C2, C3, C6, K_pref, rp.X - floorCenter.X, rp.Y - floorCenter.Y, _WindDir.X, _WindDir.Y);
                        break;
                    }
            }
        }

        //private variables
        Point _ViewPosition = new Point();
        Point _ViewDimension = new Point();
        Point _WindDir = new Point();
    }
}
