using System;
using System.Drawing;

namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// przechowywanie danych na preint i predicie przy zapisie
    /// </summary>
    public class DrawSettings
    {
        //bieg¹cy uk³ad koordynatów
        private XYdbl _RangeOrigin;
        /// <summary>
        /// Width of the visible drawing area in drawing units at zoom 1; ControlWidth / _width is
        /// the pixels-per-unit scale used by every conversion.
        /// </summary>
        private double _width;
        private double _height;
        //wspo³czynnik zoom obrazu
        private double _Zoom;
        //punkt wykonywania wspó³rzêdnych do punktu ekranu
        private XYdbl _ZoomOrigin;
        //przechowuje punkty rysunku i z nich robi siatkê z podpisami
        private int _GridPointSize;
        /// <summary>
        /// Distance between grid lines in drawing units; SetGridSpacement derives it and
        /// GetGridStartAndSetSpace rounds it to 1, 2 or 5 times a power of ten.
        /// </summary>
        private double _GridSpacement;
        /// <summary>
        /// Number of grid intervals wanted across the visible width; zero makes SetGridSpacement
        /// fall back to a spacing of 1.
        /// </summary>
        private double _GridSpacementCount;
        private int _axisGridLength;
        private int _GridDescriptRepeat;
        private Font _GridFont;
        private Brush _GridBrush;
        private REXDrawingControl2D _DrawControl;
        private UnitParser _UnitMenager;
        /// <summary>
        /// Raw leading digit minus the rounded one (1, 2 or 5); DrawGridText uses it to decide how
        /// many grid lines to skip between labels.
        /// </summary>
        private double _SpaceDiff;
        private XYdbl _GridStartPoint;

        /// <summary>
        /// bieg¹cy uk³ad odniesienia wizualizacji
        /// </summary>
        public XYdbl RangeOrigin
        {
            get { return _RangeOrigin; }
            set { _RangeOrigin = value; }
        }
        public double width
        {
            get { return _width; }
            set { _width = value; }
        }
        public double height
        {
            get { return _height; }
            set { _height = value; }
        }
        /// <summary>
        /// wspó³czynnik powiêkszenia rysunku
        /// </summary>
        public double Zoom
        {
            get { return _Zoom; }
            set { _Zoom = value; }
        }

        /// <summary>
        /// punkt wzglêdem którego odbywa siê powiêkszanie rysunku
        /// </summary>
        public XYdbl ZoomOrigin
        {
            get { return _ZoomOrigin; }
            set { _ZoomOrigin = value; }
        }

        /// <summary>
        /// Reads the control on each call, so it throws if the control passed to the constructor
        /// was null.
        /// </summary>
        public int ControlWidth
        {
            get { return _DrawControl.Width; }
        }
        public int ControlHeight
        {
            get { return _DrawControl.Height; }
        }

        public int GridPointSize
        {
            get { return _GridPointSize; }
            set { _GridPointSize = value; }
        }
        public double GridSpacement
        {
            get { return _GridSpacement; }
            set { _GridSpacement = value; }
        }
        public double GridSpacementCount
        {
            get { return _GridSpacementCount; }
            set { _GridSpacementCount = value; }
        }
        public int axisGridLength
        {
            get { return _axisGridLength; }
            set { _axisGridLength = value; }
        }
        public int GridDescriptRepeat
        {
            get { return _GridDescriptRepeat; }
            set { _GridDescriptRepeat = value; }
        }
        public Font GridFont
        {
            get { return _GridFont; }
            set { _GridFont = value; }
        }
        public Brush GridBrush
        {
            get { return _GridBrush; }
            set { _GridBrush = value; }
        }

        public UnitParser UnitMenager
        {
            get { return _UnitMenager; }
            set { _UnitMenager = value; }
        }

        public XYdbl GridStartPoint
        {
            get { return _GridStartPoint; }

        }
        public REXDrawingControl2D DrawControl
        {
            get { return _DrawControl; }

        }
        /// <summary>
        /// pobiera wysokoœæ w mieszkanych rzeczywistych rysunku uwzglêdiaj¹c zoom
        /// </summary>
        /// <returns></returns>
        public double GetCurrentRealHeight()
        {
            // At zoom 2 a height of 100 shows only 50 drawing units.
            return _height / Zoom;
        }
        /// <summary>
        /// ustawia nowy rozmiar mierzony w pikselach  
        /// </summary>
        /// <param name="in_height">wysokoœæ ekranu</param>
        /// <param name="in_width">szerokoœæ ekranu</param>
        public void SetNewControlSize(int in_height, int in_width)
        {
            // A zero size would divide by zero below, so a minimized or not yet laid out control
            // leaves the view unchanged.
            if (ControlHeight <= 0 || ControlWidth <= 0 || in_height <= 0 || in_width <= 0)
            {
                return;
            }
            else
            {
                // Height in drawing units stays fixed and the width follows the aspect ratio; for
                // example height 100 and a 800x400 control give width 200.
                _width = _height * in_width / in_height;
                SetGridSpacement();
            }



        }

        /// <summary>
        /// tworzy now¹ instancjê danych na ekran z uwzglêdnieniem obszaru rysunku
        /// </summary>
        /// <param name="in_DCont"></param>
        public DrawSettings(REXDrawingControl2D in_DCont)
        {
            _DrawControl = in_DCont;
            _GridStartPoint = new XYdbl();
        }
        /// <summary>
        /// zwraca pozycje ekranow¹ punktu na ekranie
        /// </summary>
        /// <param name="in_Point">punkt rzeczywisty do sprawdzenia</param>
        /// <returns></returns>
        public XYint GetScreenCoord(XYdbl in_Point)
        {
            XYint ScreenPoint = new XYint();
            double Screem2RealCoord;
            Screem2RealCoord = ControlWidth / _width;
            // X grows to the right from ZoomOrigin; the cast truncates toward zero, so points left
            // of the origin round toward it.
            ScreenPoint.X = (int)(Screem2RealCoord * (in_Point.X - _ZoomOrigin.X) * _Zoom);
            // Screen Y grows downward, so drawing Y is flipped against the bottom edge; ZoomOrigin
            // maps to the bottom-left pixel.
            ScreenPoint.Y = ControlHeight - (int)(Screem2RealCoord * (in_Point.Y - _ZoomOrigin.Y) * _Zoom);
            return ScreenPoint;
        }
        /// <summary>
        /// pobiera wartoœæ koordynatu na podstawie pomiaru ekranowego
        /// </summary>
        /// <param name="in_Point"></param>
        /// <returns></returns>
        public XYdbl GetRealCoord(XYint in_Point)
        {
            XYdbl RealPoint = new XYdbl();
            double Screem2RealCoord;
            // Exact inverse of GetScreenCoord apart from the integer rounding there; both use the
            // width scale for X and Y, so pixels are treated as square.
            Screem2RealCoord = _width / ControlWidth;
            RealPoint.X = Screem2RealCoord * in_Point.X / _Zoom + _ZoomOrigin.X;
            RealPoint.Y = Screem2RealCoord * (ControlHeight - in_Point.Y) / _Zoom + _ZoomOrigin.Y;
            return RealPoint;
        }
        /// <summary>
        /// zapewnia wspó³czynnik powiêkszenia
        /// </summary>
        /// <param name="in_Length"></param>
        /// <returns></returns>
        public int GetLength(double in_Length)
        {
            // Converts a length, not a point, so no origin offset or Y flip applies.
            return (int)(((ControlWidth) / _width * in_Length) * _Zoom);
        }

        /// <summary>
        /// sprawdza czy obszar jest w granicach widoku
        /// </summary>
        /// <param name="in_Point">punkt do sprawdzenia</param>
        /// <returns></returns>
        public bool CheckInRange(XYdbl in_Point)
        {
            bool resultX, resultY;
            double range;
            // Pixels per drawing unit at the current zoom; dividing the control size by it gives
            // the visible extent in drawing units.
            range = this._Zoom * this.ControlWidth / this._width;
            resultX = false;
            resultY = false;
            // Strict comparisons, so points exactly on the view border count as outside.
            if (in_Point.X > this._ZoomOrigin.X && in_Point.X < this._ZoomOrigin.X + ControlWidth / range)
            {
                resultX = true; ;
            }
            if (in_Point.Y > this._ZoomOrigin.Y && in_Point.Y < this._ZoomOrigin.Y + ControlHeight / range)
            {
                resultY = true; ;
            }
            if (resultX && resultY)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// jak szerokie granice zobaczy u¿ytkownik przy zoom czyli ile jest mu w granicach widzeia
        /// </summary>
        /// <param name="in_X">wspó³czynnik powiêksznia</param>
        /// <param name="in_Y"></param>
        /// <param name="in_Zoom"></param>
        public void SetZoomOrigin(int in_X, int in_Y, int in_Zoom)
        {

            // The wheel delta is scaled down; a delta of 120 adds 0.024 to the zoom.
            double Zoom = _Zoom + (in_Zoom / 5000.0);
            // Zoom may not fall to 1 or below here; once it would, the view is reset to the full
            // range instead.
            if (Zoom > 1)
            {
                this._Zoom = Zoom;
                double Screem2RealCoord = Zoom * ControlWidth / this._width;
                // The offset is in pixels and is converted to drawing units at the new zoom.
                _ZoomOrigin.X = _ZoomOrigin.X + (in_X / Screem2RealCoord);
                _ZoomOrigin.Y = _ZoomOrigin.Y + (in_Y / Screem2RealCoord);
                VerifyZoomOrigin();
                return;
            }
            _Zoom = 1;
            _ZoomOrigin.X = _RangeOrigin.X;
            _ZoomOrigin.Y = _RangeOrigin.Y;


        }


        /// <summary>
        /// jak szerokie granice zobaczy u¿ytkownik przy zoom czyli ile jest mu w granicach widzeia
        /// </summary>
        /// <param name="in_X">wspó³czynnik powiêksznia</param>
        /// <param name="in_Y"></param>
        /// <param name="in_Zoom"></param>
        public void SetZoomOriginCenter(int in_X, int in_Y, int in_Zoom)
        {
            double Zoom;
            double pt_x, pt_y, pt_x2, pt_y2;
            double diff_x, diff_y;
            // Only the sign of the delta matters; every step is a fixed 5 percent.
            if ((in_Zoom / 5000.0) < 0)
            {
                Zoom = this._Zoom * 0.95;
            }
            else
            {
                Zoom = this._Zoom * 1.05;
            }

            int pozX = in_X;
            int pozY = in_Y;
            // The drawing point under the cursor is read before the zoom changes so the origin can
            // be shifted to keep that point under the cursor.
            XYdbl p = GetRealCoord(new XYint(pozX, pozY));
            pt_x = p.X; pt_y = p.Y;
            // Must be set between the two GetRealCoord calls; the difference between them is the
            // drift caused by the zoom.
            _Zoom = Zoom;
            XYdbl p2 = GetRealCoord(new XYint(pozX, pozY));
            pt_x2 = p2.X; pt_y2 = p2.Y;


            diff_x = pt_x2 - pt_x;
            diff_y = pt_y2 - pt_y;
            _ZoomOrigin.X -= diff_x;
            _ZoomOrigin.Y -= diff_y;
            // The spacing depends on zoom, so it is recomputed before the grid is redrawn.
            SetGridSpacement();
            this._DrawControl.RedrawGrid();

        }
        /// <summary>
        /// ustawia spacment dla rysunku ekranowego
        /// </summary>
        public void SetGridSpacement()
        {
            if (Zoom != 0 && GridSpacementCount != 0)
            {
                // About GridSpacementCount intervals across the visible width; width 200, zoom 2
                // and count 10 give 10 units.
                double spacement = (width / Zoom) / GridSpacementCount;
                GridSpacement = spacement;
                return;
            }
            else
            {
                GridSpacement = 1;
            }
        }
        /// <summary>
        /// wyznacza pocz¹tek siatki i warorci odczytowe
        /// </summary>
        /// <returns></returns>
        public XYdbl GetGridStartAndSetSpace2()
        {
            // Only ever cleared when the spacing is too small to normalize, which leaves the raw
            // spacing in place.
            bool autoGridPointer = true;
            XYdbl respoint = new XYdbl();
            //tworzy bie¿¹cy punkt siatki
            respoint.X = _ZoomOrigin.X;
            respoint.Y = _ZoomOrigin.Y;
            //wykreœla spacement po bieg¹cyzoomEn
            SetGridSpacement();

            //1. Sprowadza do liczb ca³kowitych dale od zera
            double realWidth = this._width / this.Zoom;
            double realHeight = this._height / this.Zoom;
            // Very deep zoom would make later steps meaningless, so the origin is returned
            // unrounded.
            if (realWidth < 0.000000001 || realHeight < 0.000000001)
            {//punkt pocz¹tkowy i tak jest w miejscu
                return respoint;
            }
            double spacement = _GridSpacement;
            int Dimention = 0;
            //2. sprowadza to 1, 2,3,5,10
            if (spacement >= 1)
            {
                respoint.X = Math.Floor(respoint.X);
                respoint.Y = Math.Floor(respoint.Y);
                _GridSpacement = Math.Floor(spacement);
                // Counts digits before the decimal point; a spacing of 37 gives Dimention 2 and
                // leaves 0.37.
                do//wyznaczanie wymiarów
                {
                    Dimention++;
                    spacement = spacement / 10;
                } while (spacement >= 1);//wyznaczenie wielkoœci

                if (autoGridPointer)
                {
                    // Brings the value back to its leading digit in [1, 10); 3.7 rounds to 5, so
                    // the spacing becomes 50.
                    spacement = spacement * 10;
                    double diffoldspace = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5;
                    }
                    else if (spacement > 1.5)
                    {
                        spacement = 2;
                    }
                    else
                    {
                        spacement = 1;
                    }
                    _SpaceDiff = diffoldspace - spacement;
                    _GridSpacement = Convert.ToDouble(spacement * Math.Pow(10, Dimention - 1));
                }
            }
            else
            {//jeœli liczba jest mniejsza od 1
                int Dimention2 = 0;
                do//wyznaczanie wymiarów
                {
                    Dimention2++;
                    // Stops after ten decades; below about 1e-10 the spacing is left unrounded.
                    if (Dimention2 > 10)//to w pêtli nieskoñczonej odejmujemy jak do niczego nie doprowadzi to nie liczymy wcale
                    {
                        autoGridPointer = false;
                        break;

                    }
                    spacement = spacement * 10;
                } while (spacement <= 1);//wyznaczenie wielkoœci
                if (autoGridPointer)
                {
                    double diffoldspace;

                    if (Dimention2 < 3)
                    {//jeœli wziêto pod uwagê mniejsze liczby jak 0.001
                        respoint.X = Math.Floor(_ZoomOrigin.X);
                        respoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                    else
                    {
                        // Truncation through long and float loses precision for large coordinates
                        // times 10^Dimention2.
                        float temppry = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) * Math.Pow(10, Dimention2));
                        respoint.Y = Convert.ToDouble(temppry / Math.Pow(10, Dimention2));
                        float tempprx = Convert.ToInt64(_ZoomOrigin.X * Math.Pow(10, Dimention2));
                        respoint.X = Convert.ToDouble(tempprx / Math.Pow(10, Dimention2));
                    }

                    diffoldspace = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5;
                    }
                    else if (spacement > 1.5)
                    {
                        spacement = 2;
                    }
                    else
                    {
                        spacement = 1;
                    }
                    _SpaceDiff = diffoldspace - spacement;
                    _GridSpacement = Convert.ToDouble(spacement / (Math.Pow(10, Dimention2)));
                    // A spacing this small is replaced by the unrounded one, and the start falls
                    // back to whole numbers.
                    if (_GridSpacement < 0.000001)
                    {
                        SetGridSpacement();
                        respoint.X = Math.Floor(_ZoomOrigin.X);
                        respoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                }
            }

            _GridStartPoint = new XYdbl(respoint.X, respoint.Y);
            return respoint;


        }
        /// <summary>
        /// wyznacza pocz¹tek siatki i warorci odczytowe
        /// </summary>
        /// <returns></returns>
        public XYdbl GetGridStartAndSetSpace()
        {
            bool autoGridPointer;
            XYdbl respoint = new XYdbl();
            autoGridPointer = true;
            //tworzy bie¿¹cy punkt siatki
            respoint.X = _ZoomOrigin.X;
            respoint.Y = _ZoomOrigin.Y;
            //wykreœla spacement po bieg¹cyzoomEn
            SetGridSpacement();

            //1. Sprowadza do liczb ca³kowitych dale od zera
            double realWidth = _width / _Zoom;
            double realHeight = _height / _Zoom;
            if (realWidth < 0.000000001 || realHeight < 0.000000001)
            {//punkt pocz¹tkowy i tak jest w miejscu
                return respoint;
            }
            double spacement = this._GridSpacement;
            int Dimention = 0;
            //2. sprowadza to 1, 2,3,5,10
            if (spacement >= 1)
            {
                _GridSpacement = Math.Floor(spacement);
                do//wyznaczanie wymiarów
                {
                    Dimention++;
                    spacement = spacement / 10;
                } while (spacement >= 1);//wyznaczenie wielkoœci

                if (autoGridPointer)
                {
                    spacement = spacement * 10;
                    double diffoldspace = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5;
                    }
                    else if (spacement > 1.5)
                    {
                        spacement = 2;
                    }
                    else
                    {
                        spacement = 1;
                    }
                    _SpaceDiff = diffoldspace - spacement;
                    _GridSpacement = Convert.ToDouble(spacement * Math.Pow(10, Dimention - 1));
                    // Snaps the start to a multiple of the spacing so labels show round values;
                    // Convert.ToInt64 rounds half to even.
                    float py = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) / _GridSpacement);
                    respoint.Y = (py) * _GridSpacement;
                    float px = Convert.ToInt64(_ZoomOrigin.X / _GridSpacement);
                    respoint.X = px * _GridSpacement;
                }
            }
            else
            {//jeœli liczba jest mniejsza od 1
                int Dimention2 = 0;
                do//wyznaczanie wymiarów
                {
                    Dimention2++;
                    if (Dimention2 > 10)//to w pêtli nieskoñczonej odejmujemy jak do niczego nie doprowadzi to nie liczymy wcale
                    {
                        autoGridPointer = false;
                        break;

                    }
                    spacement = spacement * 10;
                } while (spacement <= 1);//wyznaczenie wielkoœci
                if (autoGridPointer)
                {

                    double diffoldspace = spacement;
                    if (spacement > 3.5)
                    {
                        spacement = 5;
                    }
                    else if (spacement > 1.5)
                    {
                        spacement = 2;
                    }
                    else
                    {
                        spacement = 1;
                    }
                    _SpaceDiff = diffoldspace - spacement;
                    _GridSpacement = Convert.ToDouble(spacement / (Math.Pow(10, Dimention2)));
                    if (Dimention2 < 3)
                    {//jeœli wziêto pod uwagê mniejsze liczby jak 0.001
                        respoint.X = Math.Floor(_ZoomOrigin.X);
                        respoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                    else
                    {
                        // Y is floored before snapping but X is not, so both axes can snap
                        // differently for the same origin.
                        float py = Convert.ToInt64(Math.Floor(_ZoomOrigin.Y) / _GridSpacement);
                        respoint.Y = (py) * _GridSpacement;
                        float px = Convert.ToInt64(_ZoomOrigin.X / _GridSpacement);
                        respoint.X = px * _GridSpacement;
                    }
                    if (_GridSpacement < 0.000001)
                    {
                        SetGridSpacement();
                        respoint.X = Math.Floor(_ZoomOrigin.X);
                        respoint.Y = Math.Floor(_ZoomOrigin.Y);
                    }
                }
            }

            _GridStartPoint = new XYdbl(respoint.X, respoint.Y);
            return respoint;


        }

        /// <summary>
        /// weryfikuje ZoomOrigin czy jest w dobrym miejscu
        /// </summary>
        public void VerifyZoomOrigin()
        {
        }
        /// <summary>
        /// zwiêksza punkt pocz¹tkowy rysunku o podane wspó³rzêdne (punkt pocz¹tku przeuniêcia miski)
        /// </summary>
        /// <param name="in_X">wspó³rzêdna x</param>
        /// <param name="in_Y">wspó³rzêdna y</param>
        public void SetZoomOrigin(int in_X, int in_Y)
        {
            // Same as IncreaseZoomOrigin but without the call to VerifyZoomOrigin.
            double Screem2RealCoord = _Zoom * ControlWidth / _width;

            _ZoomOrigin.X = _ZoomOrigin.X + (in_X / Screem2RealCoord);
            _ZoomOrigin.Y = _ZoomOrigin.Y + (in_Y / Screem2RealCoord);
        }
        /// <summary>
        /// zwiêksza punkt pocz¹tkowy rysunku o podane wspó³rzêdne
        /// </summary>
        /// <param name="in_X">wspó³rzêdna x</param>
        /// <param name="in_Y">wspó³rzêdna y</param>
        public void IncreaseZoomOrigin(int in_X, int in_Y)
        {
            double Screem2RealCoord = _Zoom * ControlWidth / _width;

            _ZoomOrigin.X = _ZoomOrigin.X + (in_X / Screem2RealCoord);
            _ZoomOrigin.Y = _ZoomOrigin.Y + (in_Y / Screem2RealCoord);
            VerifyZoomOrigin();
        }
        /// <summary>
        /// rysuje opis tekstu siatki i zwraca wartoœci boolens czy jest tam miejsce
        /// </summary>
        /// <param name="ifHorizontal">jeœli poziomo to wartosc true</param>
        /// <param name="in_Pos">pozycja</param>
        /// <param name="in_Number"></param>
        /// <returns></returns>
        public bool DrawGridText(bool ifHorizontal, double in_Pos, int in_Number)
        {
            XYint CurentScreePoint;
            if (ifHorizontal)
            {
                CurentScreePoint = GetScreenCoord(new XYdbl(0, in_Pos));

                //  tolerancja przeniesienia wartoœci o wysokoœæ czcionki do osi
                if (CurentScreePoint.Y < 2 * _axisGridLength + _GridFont.Height)
                {

                    return false;

                }
                //if konsumpcja wysokoœci czcioonki do górnej krawêdzi rysunku
                if (ControlHeight - CurentScreePoint.Y < 2 * _axisGridLength + _GridFont.Height)
                {
                    return false;
                }

            }
            else
            {

                CurentScreePoint = GetScreenCoord(new XYdbl(in_Pos, 0));
                //Tolerancja +,-2*axisgrindlength
                if (CurentScreePoint.X < 2 * _axisGridLength)
                {
                    return false;

                }
                if (ControlWidth - CurentScreePoint.X < 2 * _axisGridLength)
                {
                    return false;
                }
            }

            double granica;
            // The more the raw spacing was rounded down, the more lines are skipped: every line,
            // every 2nd or every 3rd gets a label.
            if (_SpaceDiff < 0)
            {
                granica = 1;
            }
            else
            {
                if (_SpaceDiff < 2.5)
                {
                    granica = 2;
                }
                else
                {
                    granica = 3;
                }

            }
            // in_Number is an int and granica a double, so the modulo is done in double.
            if (_GridSpacement > 0 && in_Number % granica == 0)
            {
                return true;
            }

            return false;


        }


        /// <summary>
        /// przekszta³ca punkt o odpowiednie wspó³rzêdne fi
        /// </summary>
        /// <param name="in_Pt">punkt bazowy</param>
        /// <param name="Ang">convent rady</param>
        /// <returns>zwraca punkt nowy</returns>
        public XYdbl TransofrmPoint(XYdbl in_Pt, double Ang)
        {
            // Rotates clockwise by Ang radians in a Y-up system; Ang = pi/2 turns (1, 0) into (0,
            // -1).
            double c = Math.Cos(Ang);
            double s = Math.Sin(Ang);
            XYdbl result = new XYdbl((c * in_Pt.X + s * in_Pt.Y), 
                (-1 * s * in_Pt.X + c * in_Pt.Y));
            return result;
        }
        /// <summary>
        /// przekszta³ca punkt o odpowiednie wspó³rzêdne fi w punkcie center
        /// </summary>
        /// <param name="in_Pt">punkt bazowy</param>
        /// <param name="in_center">punkt center obrotu</param>
        /// <param name="Ang">convent radianach</param>
        /// <returns>zwraca punkt nowy</returns>
        public XYdbl TransofrmPoint(XYdbl in_Pt,XYdbl in_center, double Ang)
        {
            // Works on a copy so the caller's point is not changed.
            XYdbl LocPt = new XYdbl(in_Pt);
            LocPt.X = LocPt.X - in_center.X;
            LocPt.Y = LocPt.Y - in_center.Y;
            XYdbl ResPt = TransofrmPoint(LocPt, Ang);
            ResPt.X = ResPt.X + in_center.X;
            ResPt.Y = ResPt.Y + in_center.Y;
            return ResPt;
        }

        /// <summary>
        /// pobiera tekst odpowiednio sformatowany 
        /// </summary>
        /// <param name="in_Value"></param>
        /// <returns></returns>
        public string GetFormatedText(double in_Value)
        {
            if (_UnitMenager != null)
                return _UnitMenager.GetFormatedText(in_Value);
            // Rounds to two decimals when no unit parser is set; 1.005 gives 1 because of binary
            // rounding.
            return Convert.ToString((int)(Math.Round(in_Value * 100)) / 100.0);
        }
    }
}
