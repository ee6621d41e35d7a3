namespace REX.Common.Engine.Controls
{
    /// <summary>
    /// klasa punktu ekranowego
    /// </summary>
    public class XYint
    {
        private int _X;
        private int _Y;

        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        /// <summary>
        /// tworzy pusty punkt
        /// </summary>
        public XYint()
        {
        }
        /// <summary>
        /// tworzy nowy punkt
        /// </summary>
        /// <param name="in_X">wspó³rzêdna x</param>
        /// <param name="in_Y">wspó³rzêdan y</param>
        public XYint(int in_X, int in_Y)
        {
            _X = in_X;
            _Y = in_Y;
        }
        /// <summary>
        /// tworzy XYint na podstawie XYdbl
        /// </summary>
        /// <param name="in_Pt"></param>
        public XYint(XYdbl in_Pt)
        {
            // Casts truncate toward zero, so -0.7 becomes 0.
            _X = (int)in_Pt.X;
            _Y = (int)in_Pt.Y;
        }



    }
}
