/*
 * A pair of double coordinates, with a constructor setting both.
 */
namespace DrawControl
{
    public struct PointDraw
    {
        public double X;
        public double Y;

        public PointDraw(double X, double Y)
        {
            this.X = X;
            this.Y = Y;
        }
    }
}
