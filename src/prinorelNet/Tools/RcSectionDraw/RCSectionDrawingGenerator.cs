/*
 * Turns an outline (a list of points) and a set of round bars into an SVG element. Bar extends
 * Point with a diameter. The generator shifts all coordinates into a box with a 10% margin and
 * flips Y so the drawing grows downward as SVG expects. It then emits a background rectangle, the
 * outline polyline and one circle per bar, multiplying every coordinate by the scale and flooring
 * it. CreateSvgFile wires these steps together and writes the markup to a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Linq;


namespace prinorelNet.Tools.RcSectionDraw
{
    public class Bar : Point
    {
        public double Diam { get; set; }
        /// <summary>
        /// Rad is derived from Diam in both directions, so setting Rad to 5 stores a Diam of 10.
        /// </summary>
        public double Rad { get { return 0.5 * Diam; } set { Diam = 2 * value; } }
        public Bar() : base(0, 0) { Diam = 0; }
        public Bar(double x, double y, double diam) : base(x, y) { Diam = diam; }
    }

    public class Point
    {
        public double X { get; set; }
        public double Y { get; set; }
        public Point(double x, double y) { X = x; Y = y; }
        public Point() { X = 0; Y = 0; }
    }

    public class RCSectionDrawingGenerator
    {
        private List<Bar> _vBars;
        private List<Point> _vContour;
        private double _scale;
        private const double _margin = 0.1;
        private double _bBoxX;
        private double _bBoxY;
        private double _width;
        private double _height;
        private double _massCenterX;
        private double _massCenterY;

        /// <summary>
        /// The lists are kept by reference, so transformUCS later moves the caller's own Bar and
        /// Point objects.
        /// </summary>
        public RCSectionDrawingGenerator(List<Bar> vBars, List<Point> vContour, double scale)
        {
            _vBars = vBars;
            _vContour = vContour;
            _scale = scale;
        }

        /// <summary>
        /// Both lists must be non-empty, since Min and Max throw on an empty sequence. Example: x
        /// in [0,10] and y in [0,20] give margins 1 and 2, width 12 and height 24. Point (0,0)
        /// shifts to (1,2), flips to (1,-2) and lifts to (1,22), while (0,20) ends at (1,2). Create
        /// calls this every time, so a second Create on the same generator flips the points back.
        /// </summary>
        public void transformUCS()
        {
            double xmin = Math.Min(_vBars.Min(s => s.X), _vContour.Min(s => s.X));
            double ymin = Math.Min(_vBars.Min(s => s.Y), _vContour.Min(s => s.Y));
            double xmax = Math.Max(_vBars.Max(s => s.X), _vContour.Max(s => s.X));
            double ymax = Math.Max(_vBars.Max(s => s.Y), _vContour.Max(s => s.Y));

            _bBoxX = xmax - xmin;
            _bBoxY = ymax - ymin;

            var marginX = _bBoxX * _margin;
            var marginY = _bBoxY * _margin;

            var transX = xmin - marginX;
            var transY = (ymin - marginY);

            _width = _bBoxX + 2 * marginX;
            _height = _bBoxY + 2 * marginY;

            _massCenterX = _massCenterY = 0;

            foreach (var item in _vBars)
            {
                item.X -= transX;
                item.Y -= transY;
            }

            foreach (var item in _vContour)
            {
                item.X -= transX;
                item.Y -= transY;
            }

            _massCenterX -= transX;
            _massCenterY -= transY;

            foreach (var item in _vBars)
                item.Y *= -1;

            foreach (var item in _vContour)
                item.Y *= -1;

            _massCenterY *= -1;


            foreach (var item in _vBars)
                item.Y += _bBoxY + 2 * marginY;

            foreach (var item in _vContour)
                item.Y += _bBoxY + 2 * marginY;

            _massCenterY += _bBoxY + 2 * marginY;
        }

        /// <summary>
        /// Floors the scaled value to a whole number, so with scale 10 the value 12.37 becomes 123,
        /// and sizes below 1/scale become 0.
        /// </summary>
        private string frmt(double val)
        {
            return Math.Floor(val * _scale).ToString();
        }

        private void addPolyLine(XElement svg, XNamespace nspace, List<Point> vPoints, string style)
        {
            var strPoints = new StringBuilder();

            // Points are written as x,y pairs separated by spaces, in list order. The polyline is
            // closed only if the list repeats its first point, as the background rectangle does.
            foreach (var pt in vPoints)
            {
                strPoints.Append(frmt(pt.X) + "," + frmt(pt.Y) + " ");
            }

            svg.Add(new XElement(nspace + "polyline",
                                 new XAttribute("points", strPoints),
                                 new XAttribute("style", style)));
        }

        public XElement Create()
        {
            // The input coordinates are moved before anything is drawn, so _width and _height are
            // already set when the svg size attributes are written.
            transformUCS();

            XNamespace nspace = "http://www.w3.org/2000/svg";

            XElement svg = new XElement(nspace + "svg");
            svg.SetAttributeValue("width", frmt(_width));
            svg.SetAttributeValue("height", frmt(_height));

            List<Point> vBack = new List<Point>{new Point(0, 0),
                new Point(0, _height),
                new Point(_width, _height),
                new Point(_width, 0),
                new Point(0, 0)};

            addPolyLine(svg, nspace, vBack, "fill:#B2F0E0;fill-opacity=0.5;stroke:black;stroke-width:1");

            var style =
                "fill:#E6E6E6;fill-opacity=0.5;stroke:black;stroke-width:1"
                ;

            addPolyLine(svg, nspace, _vContour, style);

            #region bars

            // The circles are added after the polylines, so in document order they paint on top of
            // the outline.
            foreach (var item in _vBars)
            {
                svg.Add(new XElement(nspace + "circle"
                                       , new XAttribute("cx", frmt(item.X))
                                       , new XAttribute("cy", frmt(item.Y))
                                       , new XAttribute("r", frmt(item.Rad))
                                    ));
            }

            #endregion bars

            return svg;
        }

        /// <summary>
        /// StreamWriter on a path creates the file or overwrites an existing one, and disposing
        /// both using blocks flushes and closes it.
        /// </summary>
        public static void CreateSvgFile(string outputPath, double scale, List<Bar> vBars, List<Point> vContour)
        {
            var gen = new RCSectionDrawingGenerator(vBars, vContour, scale);
            var xmlRoot = gen.Create();

            if (xmlRoot != null)
            {
                //конвертируем XML-дерево в строку
                using (TextReader textXML = new StringReader(xmlRoot.ToString()))
                {
                    //указываем куда будет записан XML-файл
                    using (StreamWriter strStream = new StreamWriter(outputPath))
                    {
                        //берем строку из дерева
                        string line;
                        while ((line = textXML.ReadLine()) != null)
                        {
                            //сразу записываем в XML-файл
                            strStream.WriteLine(line);
                        }
                    }
                }

            }
        }
    }
}
