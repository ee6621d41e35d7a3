using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using REX.Common.Revit.Geometry;

namespace REX.Common.Revit.Elements
{
    /// <summary>Where a wall's shape is measured from across its thickness.</summary>
    public enum REXWallAdvancedAlignment
    {
        WALL_ALIGNMENT_CENTER_AXIS = 0,
    }

    /// <summary>A box in a wall's plane: its lower start corner and upper end corner.</summary>
    public class REXBBox2D
    {
        public XYZ Start;
        public XYZ End;
    }

    /// <summary>
    /// The outline of a wall or of an opening in it, in the wall's system (X along the wall from its start, Z up, the
    /// origin at the wall's start on its base, feet) until the wall's TransformToGCS moves it to the document's.
    /// </summary>
    public class REXWallShape
    {
        public XYZ LeftBottomConnPnt;
        public XYZ RightBottomConnPnt;
        public REXBBox2D BBox2D = new REXBBox2D();

        internal REXWallShape(double startX, double endX, double bottomZ, double topZ)
        {
            LeftBottomConnPnt = new XYZ(startX, 0, bottomZ);
            RightBottomConnPnt = new XYZ(endX, 0, bottomZ);
            BBox2D.Start = new XYZ(startX, 0, bottomZ);
            BBox2D.End = new XYZ(endX, 0, topZ);
        }

        internal void Transform(Transform system)
        {
            LeftBottomConnPnt = system.OfPoint(LeftBottomConnPnt);
            RightBottomConnPnt = system.OfPoint(RightBottomConnPnt);
            BBox2D.Start = system.OfPoint(BBox2D.Start);
            BBox2D.End = system.OfPoint(BBox2D.End);
        }
    }

    /// <summary>An opening of a wall.</summary>
    public class REXOpeningAdvanced
    {
        public Element Opening;
        public REXWallShape Shape;
    }

    /// <summary>
    /// A wall with the openings it hosts, each as its extent along the wall and its height, in the wall's system (see
    /// REXWallShape); the wall runs along its box's longer horizontal side through the middle of its thickness.
    /// </summary>
    public class REXWallAdvanced
    {
        private readonly Transform m_System = new Transform();
        private bool m_Global;

        public REXWallAdvanced(ExternalCommandData commandData, Wall wall, REXWallAdvancedAlignment alignment)
        {
            Wall = wall;
            REXElement Axis = new REXAnalyseElement(commandData).GetElemConcrete(wall, false);
            BoundingBoxXYZ Box = wall.get_BoundingBox(null);
            if (Axis == null || Box == null)
            {
                Shape = new REXWallShape(0, 0, 0, 0);
                return;
            }
            m_System.Origin = new XYZ(Axis.rvtStartPoint.X, Axis.rvtStartPoint.Y, Box.Min.Z);
            m_System.BasisX = Axis.rvtTransform.BasisX;
            m_System.BasisY = Axis.rvtTransform.BasisY;
            m_System.BasisZ = Axis.rvtTransform.BasisZ;
            Shape = new REXWallShape(0, Axis.Length, 0, Box.Max.Z - Box.Min.Z);
            Transform ToWall = m_System.Inverse;
            foreach (Element Item in new FilteredElementCollector(wall.Document).OfClass(typeof(Opening)).ToElements())
            {
                BoundingBoxXYZ OpeningBox = ((Opening)Item).Host != null && ((Opening)Item).Host.Id.Value == wall.Id.Value ? Item.get_BoundingBox(null) : null;
                if (OpeningBox == null)
                {
                    continue;
                }
                XYZ Low = ToWall.OfPoint(OpeningBox.Min), High = ToWall.OfPoint(OpeningBox.Max);
                REXOpeningAdvanced Found = new REXOpeningAdvanced();
                Found.Opening = Item;
                Found.Shape = new REXWallShape(System.Math.Min(Low.X, High.X), System.Math.Max(Low.X, High.X), System.Math.Min(Low.Z, High.Z), System.Math.Max(Low.Z, High.Z));
                Openings.Add(Found);
            }
            Openings.Sort((a, b) => a.Shape.LeftBottomConnPnt.X.CompareTo(b.Shape.LeftBottomConnPnt.X));
        }

        public Wall Wall { get; private set; }

        public REXWallShape Shape { get; private set; }

        /// <summary>The openings, in order along the wall.</summary>
        public List<REXOpeningAdvanced> Openings { get; } = new List<REXOpeningAdvanced>();

        /// <summary>Moves the wall's and its openings' shapes to the document's coordinates (once).</summary>
        public void TransformToGCS()
        {
            if (m_Global)
            {
                return;
            }
            m_Global = true;
            Shape.Transform(m_System);
            foreach (REXOpeningAdvanced Item in Openings)
            {
                Item.Shape.Transform(m_System);
            }
        }
    }
}
