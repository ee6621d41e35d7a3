using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using REX.Common.Geometry;
using REX.Common.Revit.Geometry;

namespace REX.Common.Revit.Steel.Connections
{
    /// <summary>
    /// The geometry of a connection's members in the BIM host, over their axes and sections as the element analysis
    /// reads them (REXElement, in the host's units, feet): the connection's local system (TransformObj: X normal to
    /// the members' plane, Y across the column towards the beam, Z up the column, its origin on the column's axis),
    /// the members' lines, the crossing of the beam's line with the column's axis, the column's face towards the
    /// beam, the section's outline, and the changes of the members the connection needs (the beam extended or cut
    /// back at its end, the column extended at its top or base).
    /// </summary>
    public class RexRevitConnectionAnalyzer
    {
        /// <summary>The connection's local system (the global one until SetConnectionLCS).</summary>
        public TransformDbl TransformObj { get; set; } = new TransformDbl();

        /// <summary>The structural material of the instance (its own, else its type's); null when it takes its
        /// category's.</summary>
        public Material GetMaterial(FamilyInstance fi)
        {
            ElementId id = REXGeometryRvt.GetParameterId(fi, BuiltInParameter.STRUCTURAL_MATERIAL_PARAM);
            if ((id == null || id == ElementId.InvalidElementId) && fi.Symbol != null)
            {
                id = REXGeometryRvt.GetParameterId(fi.Symbol, BuiltInParameter.STRUCTURAL_MATERIAL_PARAM);
            }
            return id == null ? null : fi.Document.GetElement(id) as Material;
        }

        /// <summary>
        /// The member's centre line (the axis the element analysis reads, through the section's centre) as its two
        /// ends, in the document's coordinates; with orderToOrigin, the end nearer the connection's origin first.
        /// False when the member has no length.
        /// </summary>
        public bool GetGlobalCenterLineLocationBased(FamilyInstance fi, REXElement el, out REXxyz start, out REXxyz end, bool centerLine,
            bool orderToOrigin = false)
        {
            start = ToRex(el.rvtStartPoint);
            end = ToRex(el.rvtEndPoint);
            if ((end - start).GetLength() < REXGeometry.EpsilonLength)
            {
                return false;
            }
            if (orderToOrigin)
            {
                REXxyz origin = new REXxyz(TransformObj.Origin);
                if ((end - origin).GetLength() < (start - origin).GetLength())
                {
                    Replace(ref start, ref end);
                }
            }
            return true;
        }

        /// <summary>Sets the connection's local system: its three axes and origin.</summary>
        public void SetConnectionLCS(REXxyz basisX, REXxyz basisY, REXxyz basisZ, REXxyz origin)
        {
            TransformObj = new TransformDbl();
            TransformObj.BasisX = basisX.getDblArray();
            TransformObj.BasisY = basisY.getDblArray();
            TransformObj.BasisZ = basisZ.getDblArray();
            TransformObj.Origin = origin.getDblArray();
        }

        /// <summary>Swaps the two points.</summary>
        public static void Replace(ref REXxyz a, ref REXxyz b)
        {
            REXxyz c = a;
            a = b;
            b = c;
        }

        /// <summary>True when the two lines (unbounded) meet.</summary>
        public bool IsLineCrossingLine(REXxyz a1, REXxyz a2, REXxyz b1, REXxyz b2)
        {
            return REXGeometry.IsIntersectionLine3D(a1.getDblArray(), a2.getDblArray(), b1.getDblArray(), b2.getDblArray(), false, out double[] p);
        }

        /// <summary>
        /// Brings the beam's line to the column: its near end (beamStart) becomes the crossing of its line with the
        /// column's axis, and the column's ends are ordered upwards. reversed tells whether the beam runs from the
        /// crossing against the local system's Y (the beam lies on the column's other side). False when the lines do
        /// not meet.
        /// </summary>
        public bool GetLocLineOnProfInterWithEl(REXElement el, ref REXxyz beamStart, ref REXxyz beamEnd, ref REXxyz elStart, ref REXxyz elEnd,
            ref bool reversed)
        {
            if (!REXGeometry.IsIntersectionLine3D(beamStart.getDblArray(), beamEnd.getDblArray(), elStart.getDblArray(), elEnd.getDblArray(), false,
                out double[] p))
            {
                return false;
            }
            REXxyz crossing = new REXxyz(p);
            if ((beamEnd - crossing).GetLength() < (beamStart - crossing).GetLength())
            {
                Replace(ref beamStart, ref beamEnd);
            }
            beamStart = crossing;
            if (elEnd.z < elStart.z)
            {
                Replace(ref elStart, ref elEnd);
            }
            reversed = (beamEnd - beamStart).DotProduct(new REXxyz(TransformObj.BasisY)) < 0;
            return true;
        }

        /// <summary>The axis of the member's box (its ends as the element analysis reads them).</summary>
        public void GetCenterBoxLine(REXElement el, out REXxyz start, out REXxyz end)
        {
            start = ToRex(el.rvtStartPoint);
            end = ToRex(el.rvtEndPoint);
        }

        /// <summary>Orders the line to run as the line from a to b.</summary>
        public void OrderLineDueToLine(ref REXxyz start, ref REXxyz end, REXxyz a, REXxyz b)
        {
            if (!IsLineOrientedAs(start, end, a, b))
            {
                Replace(ref start, ref end);
            }
        }

        /// <summary>True when the line p1→p2 runs as q1→q2 (the angle between them below a right angle).</summary>
        public bool IsLineOrientedAs(REXxyz p1, REXxyz p2, REXxyz q1, REXxyz q2)
        {
            return (p2 - p1).DotProduct(q2 - q1) > 0;
        }

        /// <summary>
        /// The angle of the line from the origin to the point in the connection's plane: from the local Y (across the
        /// column, towards the beam) to the local Z (up), radians.
        /// </summary>
        public double GetAngleOfCurveInConnection(REXxyz origin, REXxyz pt)
        {
            REXxyz v = pt - origin;
            return Math.Atan2(v.DotProduct(new REXxyz(TransformObj.BasisZ)), v.DotProduct(new REXxyz(TransformObj.BasisY)));
        }

        /// <summary>
        /// The side of the instance's box facing the normal: the one whose outward normal is nearest the given
        /// (with exact, only one within the angle tolerance); null when the instance has no geometry or no side
        /// faces that way.
        /// </summary>
        public Face getFaceOfNormal(REXxyz normal, FamilyInstance fi, bool exact)
        {
            BoundingBoxXYZ box = fi.get_BoundingBox(null);
            if (box == null || normal == null)
            {
                return null;
            }
            REXxyz n = normal.GetUnitVector();
            REXxyz[] sides = { new REXxyz(1, 0, 0), new REXxyz(-1, 0, 0), new REXxyz(0, 1, 0), new REXxyz(0, -1, 0), new REXxyz(0, 0, 1), new REXxyz(0, 0, -1) };
            double cos = sides.Max(s => s.DotProduct(n));
            if (cos <= 0 || (exact && cos < Math.Cos(REXGeometry.EpsilonLength)))
            {
                return null;
            }
            return new PlanarFace(fi);
        }

        /// <summary>The turn of the member's section about its axis, radians.</summary>
        public double GetAngleOfEl(REXxyz start, REXxyz end, REXElement el)
        {
            return el.sectionBase == null ? 0 : el.sectionBase.angle;
        }

        /// <summary>
        /// The outline of the member's I section in the connection's plane (its own plane across the axis: x along
        /// the flanges, y along the web, about the section's centre), counter-clockwise from the lower flange's left
        /// corner; with outer, the box of the section only.
        /// </summary>
        public List<REXxyz> GetProfileInLocalConnection(REXxyz start, REXxyz end, REXElement el, bool outer)
        {
            REXSectionDimens d = el.sectionBase.Dimens;
            double b = d.bf > 0 ? d.bf : d.b, h = d.h, tw = d.tw, tf = d.tf;
            double[,] points = outer || tw <= 0 || tf <= 0
                ? new double[,] { { -b / 2, -h / 2 }, { b / 2, -h / 2 }, { b / 2, h / 2 }, { -b / 2, h / 2 } }
                : new double[,]
                {
                    { -b / 2, -h / 2 }, { b / 2, -h / 2 }, { b / 2, -h / 2 + tf }, { tw / 2, -h / 2 + tf }, { tw / 2, h / 2 - tf }, { b / 2, h / 2 - tf },
                    { b / 2, h / 2 }, { -b / 2, h / 2 }, { -b / 2, h / 2 - tf }, { -tw / 2, h / 2 - tf }, { -tw / 2, -h / 2 + tf }, { -b / 2, -h / 2 + tf },
                };
            List<REXxyz> contour = new List<REXxyz>();
            for (int i = 0; i < points.GetLength(0); i++)
            {
                contour.Add(new REXxyz(points[i, 0], points[i, 1], 0));
            }
            return contour;
        }

        /// <summary>
        /// Extends the beam's end at the column by the length (negative: cuts it back), through the beam's end
        /// extension parameter (its start's, or its end's). False when the beam has no such parameter.
        /// </summary>
        public bool CopeAndExtendBeam(bool atStart, double extension, FamilyInstance beam, FamilyInstance column)
        {
            Parameter parameter = beam.get_Parameter(atStart ? BuiltInParameter.STRUCTURAL_BEAM_END0_EXTENSION : BuiltInParameter.STRUCTURAL_BEAM_END1_EXTENSION);
            return parameter != null && parameter.Set(extension);
        }

        /// <summary>Extends the column at its top (or base) by the length, through its top (base) offset.</summary>
        public void ExtendColumn(bool top, double extension, FamilyInstance column)
        {
            Parameter offset = column.get_Parameter(top ? BuiltInParameter.FAMILY_TOP_LEVEL_OFFSET_PARAM : BuiltInParameter.FAMILY_BASE_LEVEL_OFFSET_PARAM);
            if (offset != null)
            {
                offset.Set(offset.AsDouble() + (top ? extension : -extension));
            }
        }

        public static XYZ GetRvtXYZ(REXxyz pt)
        {
            return new XYZ(pt.x, pt.y, pt.z);
        }

        private static REXxyz ToRex(XYZ pt)
        {
            return new REXxyz(pt.X, pt.Y, pt.Z);
        }
    }
}
