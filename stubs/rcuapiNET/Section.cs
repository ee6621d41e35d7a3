// Stand-in for the section classes of the outside RC section solver library rcuapiNET: the concrete outline
// (a list of points), the rebars and the plane points. Lengths are in the script's unit (the samples use m).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.CodeChecking.Concrete
{
    public class Point2D
    {
        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    /// <summary>
    /// The concrete outline as one closed polygon in point order. The shapes are centred on the origin; a hole is
    /// joined to the outline by a cut walked there and back (outline anticlockwise, hole clockwise).
    /// </summary>
    public class Geometry : IEnumerable<Point2D>
    {
        private readonly List<Point2D> points = new List<Point2D>();

        public Geometry()
        {
        }

        /// <summary>A round section of radius r, as a polygon of 72 points.</summary>
        public Geometry(double r)
        {
            for (int i = 0; i < 72; i++)
                Add(r * Math.Cos(i * Math.PI / 36), r * Math.Sin(i * Math.PI / 36));
        }

        public Geometry(double height, double width)
        {
            AddRectangle(width, height, false);
        }

        /// <summary>A rectangle with a centred rectangular hole.</summary>
        public Geometry(double height, double holeWidth, double width, double holeHeight)
        {
            AddRectangle(width, height, false);
            Add(-width / 2, -height / 2);
            AddRectangle(holeWidth, holeHeight, true);
            Add(-holeWidth / 2, -holeHeight / 2);
        }

        private void AddRectangle(double width, double height, bool clockwise)
        {
            double x = width / 2, y = height / 2;
            Add(-x, -y);
            if (clockwise)
            {
                Add(-x, y);
                Add(x, y);
                Add(x, -y);
            }
            else
            {
                Add(x, -y);
                Add(x, y);
                Add(-x, y);
            }
        }

        public void Add(double x, double y)
        {
            points.Add(new Point2D(x, y));
        }

        public int Count => points.Count;

        public Point2D Point(int index)
        {
            return points[index];
        }

        public IEnumerator<Point2D> GetEnumerator()
        {
            return points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Rebar
    {
        public Rebar(double x, double y, double area)
        {
            X = x;
            Y = y;
            Area = area;
        }

        public double X { get; }
        public double Y { get; }
        public double Area { get; }
    }
}
