using Autodesk.Revit.DB;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// A section of an element: its shape, its contour in the face's own plane (rvtContour, flat in dblContour) and
    /// in the element's coordinates (rvtContourFaceCoord), the face's system and the section's turn about the axis.
    /// </summary>
    public class ParamSection
    {
        public REXSectionType type = REXSectionType.NULL;
        public XYZArray rvtContour = new XYZArray();
        public XYZArray rvtContourFaceCoord = new XYZArray();
        public double[] dblContour = new double[0];
        public Transform transformFace = new Transform();
        public double angle;

        /// <summary>The contour in the element's coordinates as x, y, z triples (the RC beam's outline).</summary>
        public double[] dblContourFaceCoord
        {
            get
            {
                double[] coords = new double[3 * rvtContourFaceCoord.Size];
                for (int i = 0; i < rvtContourFaceCoord.Size; i++)
                {
                    XYZ point = rvtContourFaceCoord.get_Item(i);
                    coords[3 * i] = point.X;
                    coords[3 * i + 1] = point.Y;
                    coords[3 * i + 2] = point.Z;
                }
                return coords;
            }
        }
    }

    /// <summary>A section with its dimensions (b, h, ... in host units).</summary>
    public class REXSectionParams : ParamSection
    {
        public REXSectionDimens Dimens = new REXSectionDimens();
    }

    /// <summary>
    /// A BIM-host element as the element analysis reads it: its kind, its axis (start and end in the document's
    /// coordinates, feet), its local system (X along the axis), its box in that system and its cuts.
    /// </summary>
    public partial class REXElement
    {
        public Element element;
        /// <summary>The element read (a family instance, wall, floor ...).</summary>
        public Element familyInst;
        public REXElementType typeElement = REXElementType.NULL;
        public REXCurveType typeCurveObj = REXCurveType.CURVE_NULL;
        public XYZ rvtStartPoint = new XYZ(0, 0, 0);
        public XYZ rvtEndPoint = new XYZ(0, 0, 0);
        public TransformRvt rvtTransform = new TransformRvt();
        /// <summary>The element's box in its local system: minimum [0] and maximum [1].</summary>
        public XYZArray rvtBox = new XYZArray();
        public REXSectionParams sectionBase;
        public REXSectionParams sectionTop;
        public REXSectionParams sectionLong;
        public REXSectionParams sectionWidth;

        public REXElement()
        {
        }

        /// <summary>
        /// An element given by its contour in one cut (for example an opening's box in a wall's local XZ plane): the
        /// cut's section holds the contour; the element (null for such a contour alone) is kept as read.
        /// </summary>
        public REXElement(Element element, XYZArray contour, REXSectionTypeCut cut, Autodesk.Revit.UI.ExternalCommandData commandData)
        {
            this.element = element;
            familyInst = element;
            REXSectionParams Section = new REXSectionParams();
            Section.rvtContour = contour;
            Section.dblContour = new double[3 * contour.Size];
            for (int i = 0; i < contour.Size; i++)
            {
                Section.dblContour[3 * i] = contour[i].X;
                Section.dblContour[3 * i + 1] = contour[i].Y;
                Section.dblContour[3 * i + 2] = contour[i].Z;
            }
            switch (cut)
            {
                case REXSectionTypeCut.BASE: sectionBase = Section; break;
                case REXSectionTypeCut.TOP: sectionTop = Section; break;
                case REXSectionTypeCut.LONG: sectionLong = Section; break;
                default: sectionWidth = Section; break;
            }
        }

        public XYZ Set_StartPoint
        {
            set { rvtStartPoint = value; }
        }

        public XYZ Set_EndPoint
        {
            set { rvtEndPoint = value; }
        }

        public double[] dblStartPoint
        {
            get { return rvtStartPoint.getDblArray(); }
        }

        public double[] dblEndPoint
        {
            get { return rvtEndPoint.getDblArray(); }
        }

        /// <summary>A copy sharing the points, system and cuts.</summary>
        internal REXElement ShallowCopy()
        {
            return (REXElement)MemberwiseClone();
        }

        /// <summary>The axis length; setting it moves the end point along the axis.</summary>
        public double Length
        {
            get { return REXGeometryRvt.GetDistance(rvtStartPoint, rvtEndPoint); }
            set
            {
                XYZ Direction = REXGeometryRvt.GetUnitVector(REXGeometryRvt.Subtract(rvtEndPoint, rvtStartPoint));
                rvtEndPoint = REXGeometryRvt.Add(rvtStartPoint, REXGeometryRvt.Multiply(Direction, value));
            }
        }

        /// <summary>The box in the local system as minimums (0..2) and maximums (3..5); null before it is read.</summary>
        public double[] dblBox
        {
            get
            {
                return rvtBox.Size < 2 ? null : new[] { rvtBox[0].X, rvtBox[0].Y, rvtBox[0].Z, rvtBox[1].X, rvtBox[1].Y, rvtBox[1].Z };
            }
        }
    }

    /// <summary>An element whose axis is an arc: the axis runs from the start to the end point about the centre.</summary>
    public partial class REXElementArc : REXElement
    {
        public XYZ rvtCenterPoint = new XYZ(0, 0, 0);
    }
}
