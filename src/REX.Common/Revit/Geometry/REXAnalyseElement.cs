using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using REX.Common.Geometry;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// Reads a BIM-host element into a REXElement: its kind (from its class and category), its axis and local system,
    /// its box in that system and its rectangular cuts (base, top, longitudinal, width), from the element's geometry box.
    /// A beam or wall runs along its longer horizontal side at mid-width and mid-height; a column or footing runs up
    /// its vertical centre line. The local system has X along the axis, Z up (for a vertical element, Y is the
    /// document's Y), its origin at the axis start; an RC member's origin is where its axis line passes nearest the
    /// document's origin, so that its points (start, end, sections) keep their place along the axis in the local system.
    /// </summary>
    public class REXAnalyseElement
    {
        private readonly ExternalCommandData m_CommandData;
        private readonly bool m_Concrete;

        public REXAnalyseElement(ExternalCommandData commandData)
            : this(commandData, false)
        {
        }

        /// <param name="concrete">True when the elements are read as RC members (in metres).</param>
        public REXAnalyseElement(ExternalCommandData commandData, bool concrete)
        {
            m_CommandData = commandData;
            m_Concrete = concrete;
        }

        /// <summary>The element as an RC member (with its cuts when withSections); null when it has no geometry or is
        /// of no kind the analysis knows.</summary>
        public REXElement GetElemConcrete(Element element, bool withSections)
        {
            return Analyse(element, withSections);
        }

        /// <summary>The steel member (a beam or column family instance) with its section; null when it has no
        /// geometry.</summary>
        public REXElement GetElemSteel(FamilyInstance element)
        {
            REXElement Result = Analyse(element, true);
            if (Result == null)
            {
                return null;
            }
            Result.sectionBase.type = REXSectionType.I;
            Element Type = element.Document == null ? null : element.Document.GetElement(element.GetTypeId());
            Result.sectionBase.Dimens.tf = TypeValue(Type, "tf");
            Result.sectionBase.Dimens.tf2 = TypeValue(Type, "tf2", Result.sectionBase.Dimens.tf);
            Result.sectionBase.Dimens.tw = TypeValue(Type, "tw");
            Result.sectionBase.Dimens.r = TypeValue(Type, "r");
            Result.sectionTop.Dimens.Copy(Result.sectionBase.Dimens);
            Result.sectionTop.type = REXSectionType.I;
            return Result;
        }

        /// <summary>
        /// A copy of the element with its axis, system and cuts given in the local system transform (the document's
        /// coordinates of another element's system): its points seen from that system.
        /// </summary>
        public REXElement TransformElem(REXElement element, Transform transform)
        {
            if (element == null)
            {
                return null;
            }
            Transform ToLocal = transform.Inverse;
            REXElement Result = Copy(element);
            Result.rvtStartPoint = ToLocal.OfPoint(element.rvtStartPoint);
            Result.rvtEndPoint = ToLocal.OfPoint(element.rvtEndPoint);
            Result.rvtTransform = new TransformRvt(Compose(ToLocal, element.rvtTransform));
            foreach (REXSectionParams Section in new[] { Result.sectionBase, Result.sectionTop, Result.sectionLong, Result.sectionWidth })
            {
                if (Section != null)
                {
                    Section.transformFace = Compose(ToLocal, Section.transformFace);
                }
            }
            return Result;
        }

        private static Transform Compose(Transform outer, Transform inner)
        {
            Transform Result = new Transform();
            Result.Origin = outer.OfPoint(inner.Origin);
            Result.BasisX = outer.OfVector(inner.BasisX);
            Result.BasisY = outer.OfVector(inner.BasisY);
            Result.BasisZ = outer.OfVector(inner.BasisZ);
            return Result;
        }

        private static REXElement Copy(REXElement source)
        {
            REXElement Result = source.ShallowCopy();
            Result.sectionBase = CopySection(source.sectionBase);
            Result.sectionTop = CopySection(source.sectionTop);
            Result.sectionLong = CopySection(source.sectionLong);
            Result.sectionWidth = CopySection(source.sectionWidth);
            return Result;
        }

        private static REXSectionParams CopySection(REXSectionParams source)
        {
            if (source == null)
            {
                return null;
            }
            REXSectionParams Result = new REXSectionParams();
            Result.type = source.type;
            Result.angle = source.angle;
            Result.Dimens.Copy(source.Dimens);
            Result.rvtContour = source.rvtContour;
            Result.rvtContourFaceCoord = source.rvtContourFaceCoord;
            Result.dblContour = source.dblContour;
            Result.transformFace = new Transform(source.transformFace);
            return Result;
        }

        /// <summary>The kind of element the analysis reads it as.</summary>
        private static REXElementType KindOf(Element element)
        {
            if (element is Wall)
            {
                return REXElementType.WALL;
            }
            if (element is Floor)
            {
                return REXElementType.FLOOR;
            }
            if (element is Opening)
            {
                return REXElementType.OPENING;
            }
            if (element is FamilyInstance)
            {
                switch (((FamilyInstance)element).StructuralType)
                {
                    case StructuralType.Beam: return REXElementType.BEAM;
                    case StructuralType.Column: return REXElementType.COLUMN;
                    case StructuralType.Footing: return REXElementType.FOOTING;
                    case StructuralType.Brace: return REXElementType.Brace;
                }
            }
            return REXElementType.NULL;
        }

        private REXElement Analyse(Element element, bool withSections)
        {
            if (element == null)
            {
                return null;
            }
            REXElementType Kind = KindOf(element);
            BoundingBoxXYZ Box = element.get_BoundingBox(null);
            if (Kind == REXElementType.NULL || Box == null)
            {
                return null;
            }
            if (m_Concrete)
            {
                // An RC member is read in metres, the base units its analysis works in (the document's are feet).
                Box = new BoundingBoxXYZ { Min = Box.Min.Multiply(0.3048), Max = Box.Max.Multiply(0.3048) };
            }
            double SizeX = Box.Max.X - Box.Min.X, SizeY = Box.Max.Y - Box.Min.Y, SizeZ = Box.Max.Z - Box.Min.Z;
            XYZ Centre = new XYZ((Box.Min.X + Box.Max.X) / 2, (Box.Min.Y + Box.Max.Y) / 2, (Box.Min.Z + Box.Max.Z) / 2);
            bool Vertical = Kind == REXElementType.COLUMN || Kind == REXElementType.FOOTING;

            REXElement Result = new REXElement();
            Result.element = element;
            Result.familyInst = element;
            Result.typeElement = Kind;
            Result.typeCurveObj = REXCurveType.CURVE_LINE;
            double Width, Height;
            Transform System = new Transform();
            if (Vertical)
            {
                Result.rvtStartPoint = new XYZ(Centre.X, Centre.Y, Box.Min.Z);
                Result.rvtEndPoint = new XYZ(Centre.X, Centre.Y, Box.Max.Z);
                System.BasisX = new XYZ(0, 0, 1);
                System.BasisY = new XYZ(0, 1, 0);
                System.BasisZ = new XYZ(-1, 0, 0);
                Width = SizeY;
                Height = SizeX;
            }
            else if (SizeX >= SizeY)
            {
                Result.rvtStartPoint = new XYZ(Box.Min.X, Centre.Y, Centre.Z);
                Result.rvtEndPoint = new XYZ(Box.Max.X, Centre.Y, Centre.Z);
                Width = SizeY;
                Height = SizeZ;
            }
            else
            {
                Result.rvtStartPoint = new XYZ(Centre.X, Box.Min.Y, Centre.Z);
                Result.rvtEndPoint = new XYZ(Centre.X, Box.Max.Y, Centre.Z);
                System.BasisX = new XYZ(0, 1, 0);
                System.BasisY = new XYZ(-1, 0, 0);
                Width = SizeX;
                Height = SizeZ;
            }
            System.Origin = m_Concrete ? Result.rvtStartPoint.Subtract(System.BasisX.Multiply(REXGeometryRvt.DotProduct(Result.rvtStartPoint, System.BasisX))) : Result.rvtStartPoint;
            Result.rvtTransform = new TransformRvt(System);
            double Length = REXGeometryRvt.GetDistance(Result.rvtStartPoint, Result.rvtEndPoint);
            Result.rvtBox.Append(new XYZ(0, -Width / 2, -Height / 2));
            Result.rvtBox.Append(new XYZ(Length, Width / 2, Height / 2));
            if (withSections || m_Concrete)
            {
                Result.sectionBase = Cut(System, 0.0, Width, Height);
                Result.sectionTop = Cut(System, Length, Width, Height);
                Result.sectionLong = LongCut(System, Length, Height, false);
                Result.sectionWidth = LongCut(System, Length, Width, true);
            }
            return Result;
        }

        /// <summary>The rectangular cut across the axis at distance x: its face system has Z along the axis, X and Y
        /// along the element's Y and Z.</summary>
        private static REXSectionParams Cut(Transform system, double x, double width, double height)
        {
            Transform Face = new Transform();
            Face.Origin = system.OfPoint(new XYZ(x, 0, 0));
            Face.BasisX = system.BasisY;
            Face.BasisY = system.BasisZ;
            Face.BasisZ = system.BasisX;
            return Rectangle(Face, width, height, width, height);
        }

        /// <summary>The longitudinal cut through the axis: in the element's X-Z plane (its height), or its X-Y plane
        /// (its width).</summary>
        private static REXSectionParams LongCut(Transform system, double length, double size, bool width)
        {
            Transform Face = new Transform();
            Face.Origin = system.OfPoint(new XYZ(length / 2, 0, 0));
            Face.BasisX = system.BasisX;
            Face.BasisY = width ? system.BasisY : system.BasisZ;
            Face.BasisZ = width ? system.BasisZ : new XYZ(-system.BasisY.X, -system.BasisY.Y, -system.BasisY.Z);
            return Rectangle(Face, length, size, width ? size : 0, width ? 0 : size);
        }

        /// <summary>A rectangle of sizeX by sizeY about the face origin, counter-clockwise from its lower left corner:
        /// its points in the face's plane (rvtContourFaceCoord, dblContour) and in the document (rvtContour).</summary>
        private static REXSectionParams Rectangle(Transform face, double sizeX, double sizeY, double b, double h)
        {
            REXSectionParams Section = new REXSectionParams();
            Section.type = REXSectionType.RECTANGLE;
            Section.transformFace = face;
            Section.Dimens.b = b > 0 ? b : sizeX;
            Section.Dimens.h = h > 0 ? h : sizeY;
            double[,] Corners = { { -sizeX / 2, -sizeY / 2 }, { sizeX / 2, -sizeY / 2 }, { sizeX / 2, sizeY / 2 }, { -sizeX / 2, sizeY / 2 } };
            Section.dblContour = new double[12];
            for (int i = 0; i < 4; i++)
            {
                XYZ Local = new XYZ(Corners[i, 0], Corners[i, 1], 0);
                Section.rvtContourFaceCoord.Append(Local);
                Section.rvtContour.Append(face.OfPoint(Local));
                Section.dblContour[3 * i] = Local.X;
                Section.dblContour[3 * i + 1] = Local.Y;
            }
            return Section;
        }

        /// <summary>A number parameter of the element type by name; fallback when it has none.</summary>
        private static double TypeValue(Element type, string name, double fallback = 0.0)
        {
            if (type == null)
            {
                return fallback;
            }
            foreach (Parameter Item in type.Parameters)
            {
                if (Item.Definition != null && Item.Definition.Name == name && Item.StorageType == StorageType.Double)
                {
                    return Item.AsDouble();
                }
            }
            return fallback;
        }
    }
}
