// Stand-in for the BIM host API (Autodesk.Revit.DB): points, boxes and an element's geometry, which is the list of
// boxes its document file gives (in feet); nothing is computed from the element's type or regenerated.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class XYZ
    {
        public XYZ()
        {
        }

        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; private set; }

        public double Y { get; private set; }

        public double Z { get; private set; }

        public XYZ Add(XYZ source)
        {
            return new XYZ(X + source.X, Y + source.Y, Z + source.Z);
        }

        public XYZ Subtract(XYZ source)
        {
            return new XYZ(X - source.X, Y - source.Y, Z - source.Z);
        }

        public XYZ Multiply(double value)
        {
            return new XYZ(X * value, Y * value, Z * value);
        }

        /// <summary>"x y z" with invariant numbers, as the document file writes points.</summary>
        internal static XYZ Parse(string text)
        {
            string[] Parts = text.Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
            return new XYZ(double.Parse(Parts[0], CultureInfo.InvariantCulture), double.Parse(Parts[1], CultureInfo.InvariantCulture),
                double.Parse(Parts[2], CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return X.ToString("R", CultureInfo.InvariantCulture) + " " + Y.ToString("R", CultureInfo.InvariantCulture) + " "
                + Z.ToString("R", CultureInfo.InvariantCulture);
        }
    }

    public class BoundingBoxXYZ
    {
        public XYZ Min { get; set; }

        public XYZ Max { get; set; }
    }

    public class Options
    {
        public ViewDetailLevel DetailLevel { get; set; }

        public bool ComputeReferences { get; set; }
    }

    /// <summary>The boxes of an element's geometry.</summary>
    public class GeometryElement : IEnumerable<BoundingBoxXYZ>
    {
        private readonly List<BoundingBoxXYZ> Boxes;

        internal GeometryElement(List<BoundingBoxXYZ> boxes)
        {
            Boxes = boxes;
        }

        public IEnumerator<BoundingBoxXYZ> GetEnumerator()
        {
            return Boxes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Boxes.GetEnumerator();
        }
    }
}
