using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using REX.Common.Geometry;
using REX.ContentGenerator.Converters;
using REX.ContentGenerator.Geometry;

namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// One bar as the content generator describes it for the BIM host: its bar type and hooks, the shape matched to
    /// its centre line (code, segment lengths, hooks), the bar's local system (X along the first segment, Z its
    /// normal) and its outline in that system; the centre line itself (metres, the document's coordinates): a
    /// polyline, or an arc about Center.
    /// </summary>
    public class REXFamilyType_Rebar : REXFamilyType
    {
        public REXFamilyType_RebarBarType RebarType;
        public REXFamilyType_RebarHook HookStart = new REXFamilyType_RebarHook();
        public REXFamilyType_RebarHook HookEnd = new REXFamilyType_RebarHook();
        public REXFamilyType_RebarShape Shape = new REXFamilyType_RebarShape();
        public bool Stirrup;
        /// <summary>The outline turns clockwise about the given normal (the shape's mirror image).</summary>
        public bool Inversed;
        /// <summary>The direction of the bar's first segment.</summary>
        public double[] Vector;
        /// <summary>The bar's local system in the document's coordinates (metres).</summary>
        public TransformDbl Trans3D_Loc = new TransformDbl();
        /// <summary>The system of the bar's plane drawing: the local one.</summary>
        public TransformDbl Trans3D_2D = new TransformDbl();
        /// <summary>The shape's insertion point in the local system.</summary>
        public REXxyz Origin = new REXxyz(0, 0, 0);
        /// <summary>The centre line in the local system.</summary>
        public ContourCont ContourLoc;
        /// <summary>The centre line's points (document coordinates, metres); for an arc, its ends.</summary>
        public List<REXxyz> Points = new List<REXxyz>();
        public REXxyz Normal = new REXxyz(0, 0, 1);
        public REXxyz Center;
        public double Radius;
        /// <summary>The arc's angle (radians) from its start on the local X axis; 0 for a polyline.</summary>
        public double ArcAngle;
        /// <summary>A spiral's height and pitch along the normal (metres); 0 for other bars.</summary>
        public double Height;
        public double Pitch;

        public override ECategoryType CategoryType
        {
            get { return ECategoryType.REBAR; }
        }

        public override REXDescription Description
        {
            get { return Shape.Parameters; }
        }
    }
}

namespace REX.Common
{
    using REX.ContentGenerator.Families;

    /// <summary>
    /// The content generator's bars (017's rebar managers and shape analysis): the shape of a bar from its centre
    /// line and hooks, and the bar made in the BIM host's document.
    /// </summary>
    public static class REXFamilyConverterRebars
    {
        private const double FeetToMetres = 0.3048;

        /// <summary>
        /// The bar along the points (metres) in the plane normal to normal: its local system, segment lengths and the
        /// shape of the shape database with as many segments (of the code given, when given); null without a bar
        /// type or with fewer than two distinct points.
        /// </summary>
        public static REXFamilyType_Rebar GetRebar(this REXFamilyConverter converter, List<REXxyz> points, REXxyz normal, REXFamilyType_RebarBarType rebarType,
            bool stirrup, REXFamilyType_RebarHook hookStart, REXFamilyType_RebarHook hookEnd, string shapeDbName, string shapeCode = "", bool closedShape = false)
        {
            List<REXxyz> Line = new List<REXxyz>();
            foreach (REXxyz Point in points)
            {
                if (Line.Count == 0 || (Point - Line[Line.Count - 1]).GetLength() > REXGeometry.EpsilonLength)
                {
                    Line.Add(Point);
                }
            }
            if (rebarType == null || Line.Count < 2)
            {
                return null;
            }
            REXFamilyType_Rebar Bar = NewBar(rebarType, stirrup, hookStart, hookEnd, normal, Line[0], Line[1] - Line[0]);
            Bar.Points = Line;
            if (Line.Count > 2)
            {
                Bar.Inversed = (Line[1] - Line[0]).CrossProduct(Line[2] - Line[1]).DotProduct(Bar.Normal) < 0;
            }
            TransformDbl Local = Bar.Trans3D_Loc;
            Bar.ContourLoc = new ContourCont { Points = Line.Select(p => new REXxyz(REXGeometry.TransformSinglePt2Local(p.getDblArray(), Local))).ToList() };
            for (int i = 0; i + 1 < Line.Count; i++)
            {
                Bar.Shape.Parameters.Dimensions.Segments[((char)('A' + i)).ToString()] = (Line[i + 1] - Line[i]).GetLength();
            }
            SetShape(converter, Bar, shapeDbName, string.IsNullOrEmpty(shapeCode) ? null : shapeCode, Line.Count - 1);
            return Bar;
        }

        public static REXFamilyType_Rebar GetRebar(this REXFamilyConverter converter, List<REXxyz> points, REXxyz normal, REXFamilyType_RebarBarType rebarType,
            bool stirrup, REXFamilyType_RebarHook hookStart, REXFamilyType_RebarHook hookEnd, string shapeDbName, bool closedShape)
        {
            return GetRebar(converter, points, normal, rebarType, stirrup, hookStart, hookEnd, shapeDbName, "", closedShape);
        }

        /// <summary>A round bar: an arc of the length given (metres) on the circle of the diameter given about center.</summary>
        public static REXFamilyType_Rebar GetRoundRebar(this REXFamilyConverter converter, REXxyz center, REXxyz normal, double diameter, double arcLength,
            REXFamilyType_RebarBarType rebarType, bool stirrup, REXFamilyType_RebarHook hookStart, REXFamilyType_RebarHook hookEnd)
        {
            if (rebarType == null || diameter <= 0 || arcLength <= 0)
            {
                return null;
            }
            REXxyz Axis = normal.GetUnitVector();
            REXxyz XAxis = Math.Abs(Axis.z) < 0.9 ? new REXxyz(0, 0, 1).CrossProduct(Axis).GetUnitVector() : new REXxyz(1, 0, 0).CrossProduct(Axis).GetUnitVector();
            REXFamilyType_Rebar Bar = NewBar(rebarType, stirrup, hookStart, hookEnd, normal, center, XAxis);
            Bar.Center = center;
            Bar.Radius = diameter / 2;
            Bar.ArcAngle = Math.Min(arcLength / Bar.Radius, 2 * Math.PI);
            Bar.Points = new List<REXxyz> { ArcPoint(Bar, 0.0), ArcPoint(Bar, Bar.ArcAngle) };
            Bar.Shape.Parameters.Dimensions.Segments["D"] = diameter;
            Bar.Shape.Parameters.Dimensions.Segments["L"] = arcLength;
            SetShape(converter, Bar, "", "ROUND", 1);
            return Bar;
        }

        /// <summary>A spiral about the axis through point along normal: its diameter, height and pitch (document units).</summary>
        public static REXFamilyType_Rebar GetSpiralRebar(this REXFamilyConverter converter, REXxyz point, REXxyz normal, double diameter, double height, double pitch,
            REXFamilyType_RebarBarType rebarType, bool stirrup, REXFamilyType_RebarHook hookStart, REXFamilyType_RebarHook hookEnd)
        {
            if (rebarType == null || diameter <= 0 || height <= 0 || pitch <= 0)
            {
                return null;
            }
            REXxyz Axis = normal.GetUnitVector();
            REXxyz XAxis = Math.Abs(Axis.z) < 0.9 ? new REXxyz(0, 0, 1).CrossProduct(Axis).GetUnitVector() : new REXxyz(1, 0, 0).CrossProduct(Axis).GetUnitVector();
            REXFamilyType_Rebar Bar = NewBar(rebarType, stirrup, hookStart, hookEnd, normal, point, XAxis);
            Bar.Center = point;
            Bar.Radius = diameter / 2;
            Bar.Height = height;
            Bar.Pitch = pitch;
            // The spiral's centre line as a polyline of 16 points a turn, rising pitch a turn.
            int Steps = (int)Math.Ceiling(height / pitch * 16);
            for (int i = 0; i <= Steps; i++)
            {
                double Angle = 2 * Math.PI * i / 16;
                Bar.Points.Add(ArcPoint(Bar, Angle) + Axis * Math.Min(height, pitch * i / 16));
            }
            Bar.Shape.Parameters.Dimensions.Segments["D"] = diameter;
            Bar.Shape.Parameters.Dimensions.Segments["H"] = height;
            Bar.Shape.Parameters.Dimensions.Segments["P"] = pitch;
            SetShape(converter, Bar, "", "SPIRAL", Steps);
            return Bar;
        }

        /// <summary>
        /// The bar made in the converter's document in the host: its bar type (the bar type's element, else the
        /// document's bar type of its name, made from the database's entry when there is none) and hook types (their
        /// elements), its centre line in feet.
        /// </summary>
        public static Rebar CreateRebar(this RVTFamilyConverter converter, REXFamilyType_Rebar rebar, Element host)
        {
            Document Doc = converter.Document;
            RebarBarType BarType = rebar.RebarType.Element as RebarBarType
                ?? converter.GetElement(rebar.RebarType, ECategoryType.REBAR) as RebarBarType;
            if (BarType == null || host == null)
            {
                return null;
            }
            List<Curve> Curves = new List<Curve>();
            if (rebar.ArcAngle > 0)
            {
                TransformDbl Local = rebar.Trans3D_Loc;
                Curves.Add(Arc.Create(Feet(rebar.Center), rebar.Radius / FeetToMetres, 0.0, rebar.ArcAngle, Direction(Local.BasisX), Direction(Local.BasisY)));
            }
            else
            {
                for (int i = 0; i + 1 < rebar.Points.Count; i++)
                {
                    Curves.Add(Line.CreateBound(Feet(rebar.Points[i]), Feet(rebar.Points[i + 1])));
                }
            }
            BarTerminationsData Hooks = new BarTerminationsData(Doc);
            Hooks.HookTypeIdAtStart = HookId(rebar.HookStart);
            Hooks.HookTypeIdAtEnd = HookId(rebar.HookEnd);
            Hooks.TerminationOrientationAtStart = rebar.HookStart.Parameters.HookOrient == EHookOrient.Orient1 ? RebarTerminationOrientation.Left : RebarTerminationOrientation.Right;
            Hooks.TerminationOrientationAtEnd = rebar.HookEnd.Parameters.HookOrient == EHookOrient.Orient2 ? RebarTerminationOrientation.Left : RebarTerminationOrientation.Right;
            return Rebar.CreateFromCurves(Doc, rebar.Stirrup ? RebarStyle.StirrupTie : RebarStyle.Standard, BarType, host,
                Direction(rebar.Normal.getDblArray()), Curves, Hooks, true, true);
        }

        private static REXFamilyType_Rebar NewBar(REXFamilyType_RebarBarType rebarType, bool stirrup, REXFamilyType_RebarHook hookStart,
            REXFamilyType_RebarHook hookEnd, REXxyz normal, REXxyz origin, REXxyz xDirection)
        {
            REXFamilyType_Rebar Bar = new REXFamilyType_Rebar();
            Bar.RebarType = rebarType;
            Bar.Stirrup = stirrup;
            Bar.HookStart = hookStart ?? new REXFamilyType_RebarHook();
            Bar.HookEnd = hookEnd ?? new REXFamilyType_RebarHook();
            Bar.Normal = normal.GetLength() > REXGeometry.EpsilonLength ? normal.GetUnitVector() : new REXxyz(0, 0, 1);
            REXxyz X = xDirection.GetUnitVector();
            REXxyz Y = Bar.Normal.CrossProduct(X);
            if (Y.GetLength() < REXGeometry.EpsilonLength)
            {
                // The normal along the bar: any plane through the bar.
                Y = Math.Abs(X.z) < 0.9 ? new REXxyz(0, 0, 1).CrossProduct(X) : new REXxyz(1, 0, 0).CrossProduct(X);
            }
            Y = Y.GetUnitVector();
            Bar.Trans3D_Loc = new TransformDbl { Origin = origin.getDblArray(), BasisX = X.getDblArray(), BasisY = Y.getDblArray(), BasisZ = X.CrossProduct(Y).getDblArray() };
            Bar.Trans3D_2D = new TransformDbl(Bar.Trans3D_Loc);
            Bar.Vector = X.getDblArray();
            return Bar;
        }

        /// <summary>
        /// The shape: of the code given; else the first of the shape database with as many segments and of the bar's
        /// kind (bar or stirrup); else one named by its number of segments.
        /// </summary>
        private static void SetShape(REXFamilyConverter converter, REXFamilyType_Rebar bar, string shapeDbName, string code, int segments)
        {
            REXRebarShapeDescription Shape = bar.Shape.Parameters;
            Shape.DBName = shapeDbName ?? "";
            Shape.Stirrup = bar.Stirrup;
            Shape.HookStart = bar.HookStart.Parameters.Angle;
            Shape.HookEnd = bar.HookEnd.Parameters.Angle;
            Shape.HookOrientStart = bar.HookStart.Parameters.HookOrient;
            Shape.HookOrientEnd = bar.HookEnd.Parameters.HookOrient;
            if (code == null && !string.IsNullOrEmpty(shapeDbName))
            {
                REXFamilyType_RebarShape Found = converter.GetFamilies(ECategoryType.REBAR_SHAPE, shapeDbName).OfType<REXFamilyType_RebarShape>()
                    .FirstOrDefault(s => s.Parameters.Stirrup == bar.Stirrup && s.Parameters.Dimensions.Segments.Count == segments);
                code = Found == null ? null : Found.Parameters.Code;
            }
            Shape.Code = code ?? "S" + segments;
            bar.TypeName = Shape.GetName();
        }

        private static REXxyz ArcPoint(REXFamilyType_Rebar bar, double angle)
        {
            TransformDbl Local = bar.Trans3D_Loc;
            return bar.Center + new REXxyz(Local.BasisX) * (bar.Radius * Math.Cos(angle)) + new REXxyz(Local.BasisY) * (bar.Radius * Math.Sin(angle));
        }

        private static ElementId HookId(REXFamilyType_RebarHook hook)
        {
            return hook != null && hook.Element != null ? hook.Element.Id : ElementId.InvalidElementId;
        }

        private static XYZ Feet(REXxyz point)
        {
            return new XYZ(point.x / FeetToMetres, point.y / FeetToMetres, point.z / FeetToMetres);
        }

        private static XYZ Direction(double[] v)
        {
            return new XYZ(v[0], v[1], v[2]);
        }
    }
}
