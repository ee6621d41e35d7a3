// Stand-in for the BIM host API (Autodesk.Revit.DB, Autodesk.Revit.Creation): the curves rebars and area
// reinforcement are made of (bounded lines and arcs, in feet), and the solids of an element's geometry as the
// mounting-part placement reads them: each box of the element's document file is a solid of six planar faces,
// each face triangulated into its four corners.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
    }

    /// <summary>A bounded curve: its ends and its length.</summary>
    public abstract class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);

        public abstract double Length { get; }

        /// <summary>The curve as the document file keeps it (in a rebar's or area reinforcement's geometry).</summary>
        internal abstract XElement Write();

        internal static Curve Read(XElement node)
        {
            if (node.Name.LocalName == "Arc")
            {
                return Arc.Create(XYZ.Parse((string)node.Attribute("center")), Number(node, "radius"), Number(node, "start"),
                    Number(node, "end"), XYZ.Parse((string)node.Attribute("xAxis")), XYZ.Parse((string)node.Attribute("yAxis")));
            }
            return Line.CreateBound(XYZ.Parse((string)node.Attribute("start")), XYZ.Parse((string)node.Attribute("end")));
        }

        internal static string Text(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        private static double Number(XElement node, string name)
        {
            return double.Parse((string)node.Attribute(name), CultureInfo.InvariantCulture);
        }
    }

    public class Line : Curve
    {
        private XYZ Start;
        private XYZ End;

        private Line()
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.Subtract(endpoint2).Multiply(1.0).DistanceTo(new XYZ(0, 0, 0)) < 1.0e-9)
            {
                throw new ArgumentException("The curve's ends are too close to each other.");
            }
            return new Line { Start = endpoint1, End = endpoint2 };
        }

        public override XYZ GetEndPoint(int index)
        {
            return index == 0 ? Start : End;
        }

        public override double Length
        {
            get { return Start.DistanceTo(End); }
        }

        internal override XElement Write()
        {
            return new XElement("Line", new XAttribute("start", Start), new XAttribute("end", End));
        }
    }

    /// <summary>An arc about its center in the plane of its x and y axes, from the start to the end angle (radians).</summary>
    public class Arc : Curve
    {
        private Arc()
        {
        }

        public XYZ Center { get; private set; }

        public double Radius { get; private set; }

        public XYZ XDirection { get; private set; }

        public XYZ YDirection { get; private set; }

        private double StartAngle;
        private double EndAngle;

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            if (radius <= 0 || endAngle <= startAngle)
            {
                throw new ArgumentException("The arc's radius must be positive and its end angle past its start angle.");
            }
            return new Arc { Center = center, Radius = radius, StartAngle = startAngle, EndAngle = endAngle, XDirection = xAxis, YDirection = yAxis };
        }

        public override XYZ GetEndPoint(int index)
        {
            double Angle = index == 0 ? StartAngle : EndAngle;
            return Center.Add(XDirection.Multiply(Radius * Math.Cos(Angle))).Add(YDirection.Multiply(Radius * Math.Sin(Angle)));
        }

        public override double Length
        {
            get { return Radius * (EndAngle - StartAngle); }
        }

        internal override XElement Write()
        {
            return new XElement("Arc", new XAttribute("center", Center), new XAttribute("radius", Text(Radius)), new XAttribute("start", Text(StartAngle)),
                new XAttribute("end", Text(EndAngle)), new XAttribute("xAxis", XDirection), new XAttribute("yAxis", YDirection));
        }
    }

    public class CurveArray : IEnumerable<Curve>
    {
        private readonly List<Curve> Items = new List<Curve>();

        public int Size
        {
            get { return Items.Count; }
        }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        public Curve this[int index]
        {
            get { return Items[index]; }
        }

        public void Append(Curve curve)
        {
            Items.Add(curve);
        }

        public void Clear()
        {
            Items.Clear();
        }

        public IEnumerator<Curve> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public partial class XYZ
    {
        /// <summary>The points lie within the tolerance (1e-9 feet when none is given) of each other.</summary>
        public bool IsAlmostEqualTo(XYZ source, double tolerance = 1.0e-9)
        {
            return DistanceTo(source) <= tolerance;
        }

        public double DistanceTo(XYZ source)
        {
            double Dx = X - source.X, Dy = Y - source.Y, Dz = Z - source.Z;
            return Math.Sqrt(Dx * Dx + Dy * Dy + Dz * Dz);
        }
    }

    /// <summary>The triangulation of a face: its vertices.</summary>
    public class Mesh : GeometryObject
    {
        internal Mesh(IList<XYZ> vertices)
        {
            Vertices = vertices;
        }

        public IList<XYZ> Vertices { get; private set; }
    }

    public abstract partial class Face
    {
        /// <summary>The face's corners in order round it.</summary>
        internal List<XYZ> Corners = new List<XYZ>();

        public Mesh Triangulate()
        {
            return new Mesh(new List<XYZ>(Corners));
        }
    }

    public partial class PlanarFace
    {
        internal PlanarFace(Element element, List<XYZ> corners, XYZ normal)
            : this(element)
        {
            Corners = corners;
            FaceNormal = normal;
        }

        /// <summary>The outward normal of the face.</summary>
        public XYZ FaceNormal { get; private set; }
    }

    public class FaceArray : IEnumerable<Face>
    {
        private readonly List<Face> Items;

        internal FaceArray(List<Face> items)
        {
            Items = items;
        }

        public int Size
        {
            get { return Items.Count; }
        }

        public Face this[int index]
        {
            get { return Items[index]; }
        }

        public IEnumerator<Face> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class EdgeArray
    {
        internal EdgeArray(int size)
        {
            Size = size;
        }

        public int Size { get; private set; }
    }

    /// <summary>A box of an element's geometry as a solid: six planar faces with outward normals, twelve edges.</summary>
    public class Solid : GeometryObject
    {
        /// <summary>The solid of one box of the element's geometry (its document file's box, in feet).</summary>
        public Solid(Element element, BoundingBoxXYZ box)
        {
            XYZ a = box.Min, b = box.Max;
            Func<double, double, double, XYZ> P = (x, y, z) => new XYZ(x, y, z);
            List<Face> Sides = new List<Face>
            {
                new PlanarFace(element, new List<XYZ> { P(a.X, a.Y, a.Z), P(a.X, b.Y, a.Z), P(b.X, b.Y, a.Z), P(b.X, a.Y, a.Z) }, new XYZ(0, 0, -1)),
                new PlanarFace(element, new List<XYZ> { P(a.X, a.Y, b.Z), P(b.X, a.Y, b.Z), P(b.X, b.Y, b.Z), P(a.X, b.Y, b.Z) }, new XYZ(0, 0, 1)),
                new PlanarFace(element, new List<XYZ> { P(a.X, a.Y, a.Z), P(b.X, a.Y, a.Z), P(b.X, a.Y, b.Z), P(a.X, a.Y, b.Z) }, new XYZ(0, -1, 0)),
                new PlanarFace(element, new List<XYZ> { P(a.X, b.Y, a.Z), P(a.X, b.Y, b.Z), P(b.X, b.Y, b.Z), P(b.X, b.Y, a.Z) }, new XYZ(0, 1, 0)),
                new PlanarFace(element, new List<XYZ> { P(a.X, a.Y, a.Z), P(a.X, a.Y, b.Z), P(a.X, b.Y, b.Z), P(a.X, b.Y, a.Z) }, new XYZ(-1, 0, 0)),
                new PlanarFace(element, new List<XYZ> { P(b.X, a.Y, a.Z), P(b.X, b.Y, a.Z), P(b.X, b.Y, b.Z), P(b.X, a.Y, b.Z) }, new XYZ(1, 0, 0)),
            };
            Faces = new FaceArray(Sides);
            Edges = new EdgeArray(12);
            Volume = (b.X - a.X) * (b.Y - a.Y) * (b.Z - a.Z);
        }

        public FaceArray Faces { get; private set; }

        public EdgeArray Edges { get; private set; }

        public double Volume { get; private set; }
    }

    /// <summary>A family instance's geometry in its type's coordinates (no document element gives one: its boxes are solids).</summary>
    public class GeometryInstance : GeometryObject
    {
        internal GeometryInstance(IEnumerable<GeometryObject> symbolGeometry)
        {
            SymbolGeometry = new List<GeometryObject>(symbolGeometry);
        }

        public IEnumerable<GeometryObject> SymbolGeometry { get; private set; }
    }

    public static class CurveCollections
    {
        public static ICollection<ElementId> ToElementIds(this FilteredElementCollector collector)
        {
            return collector.Select(e => e.Id).ToList();
        }

        /// <summary>
        /// The element's parameter of the name (its own or a bound shared one); null when it has none. A family type's
        /// parameters are its family file's, which can't be read here: the type makes one (a number, 0) as it is looked up.
        /// </summary>
        public static Parameter LookupParameter(this Element element, string name)
        {
            Parameter Found = element.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Definition.Name == name);
            return Found == null && element is FamilySymbol ? ConcreteParameters.Named(element, name, StorageType.Double) : Found;
        }
    }
}

namespace Autodesk.Revit.Creation
{
    using Autodesk.Revit.DB;

    public static class GeometryOptionsCreation
    {
        public static Options NewGeometryOptions(this Application application)
        {
            return new Options();
        }
    }
}

namespace Autodesk.Revit.DB
{
    /// <summary>The groups parameters are shown in.</summary>
    public static class GroupTypeId
    {
        public static readonly ForgeTypeId Geometry = new ForgeTypeId("autodesk.parameter.group:geometry");
        public static readonly ForgeTypeId Construction = new ForgeTypeId("autodesk.parameter.group:construction");
    }

    public partial class Parameter
    {
        /// <summary>The value as text: a number in invariant form, an element id's number, a text as it is.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                case StorageType.Double: return AsDouble().ToString(CultureInfo.InvariantCulture);
                case StorageType.Integer: return AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId: return AsElementId() == null ? "" : AsElementId().Value.ToString(CultureInfo.InvariantCulture);
                default: return AsString() ?? "";
            }
        }
    }

    public partial class FamilyInstance
    {
        /// <summary>A hosted (face-placed) instance's work plane can be flipped.</summary>
        public bool CanFlipWorkPlane
        {
            get { return HostIdValue != -1; }
        }

        /// <summary>The instance faces into its host's face (kept as the instance's "Work Plane Flipped" value).</summary>
        public bool IsWorkPlaneFlipped
        {
            get
            {
                Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Work Plane Flipped");
                return Found != null && Found.AsInteger() != 0;
            }
            set
            {
                if (!CanFlipWorkPlane)
                {
                    throw new InvalidOperationException("The instance's work plane cannot be flipped.");
                }
                Parameter Found = OwnParameters.FirstOrDefault(p => p.Definition.Name == "Work Plane Flipped");
                if (Found == null)
                {
                    Found = new Parameter(this, new InternalDefinition("Work Plane Flipped", null, BuiltInParameter.INVALID), StorageType.Integer);
                    OwnParameters.Add(Found);
                }
                Found.Value = value ? 1 : 0;
            }
        }
    }

    public partial class PropertySetElement
    {
        /// <summary>The asset's name and behaviour on the element (its class stays the element's).</summary>
        public void SetStructuralAsset(StructuralAsset asset)
        {
            Name = asset.Name;
            GetStructuralAsset().Behavior = asset.Behavior;
        }
    }
}
