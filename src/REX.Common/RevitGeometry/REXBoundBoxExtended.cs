using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace REX.Common.Revit.Geometry
{
    /// <summary>
    /// An element's bounding box, grown to a minimum size, and the elements whose boxes touch it (its potential
    /// neighbours).
    /// </summary>
    public partial class REXBoundBoxRevitElement
    {
        private readonly List<ElementId> neighbors = new List<ElementId>();

        public REXBoundBoxRevitElement(ElementId id, XYZ min, XYZ max)
        {
            Id = id;
            Min = min;
            Max = max;
        }

        public ElementId Id { get; private set; }

        public XYZ Min { get; private set; }

        public XYZ Max { get; private set; }

        public IEnumerable<ElementId> GetPotentialNeighborsIds()
        {
            return neighbors;
        }

        internal void AddNeighbor(ElementId id)
        {
            neighbors.Add(id);
        }

        /// <summary>True when the boxes overlap or lie closer than epsilon in every direction.</summary>
        internal bool Touches(REXBoundBoxRevitElement other, double epsilon)
        {
            return Min.X <= other.Max.X + epsilon && other.Min.X <= Max.X + epsilon
                && Min.Y <= other.Max.Y + epsilon && other.Min.Y <= Max.Y + epsilon
                && Min.Z <= other.Max.Z + epsilon && other.Min.Z <= Max.Z + epsilon;
        }
    }

    public static partial class REXBoundBoxExtended
    {
        /// <summary>
        /// Builds the boxes of the elements that have geometry at the detail level, each grown about its centre to at
        /// least minX, minY, minZ, keyed by element id, and links each box to the boxes that touch it within epsilon.
        /// Elements without geometry get no entry.
        /// </summary>
        public static void BuildElementsBoundingBox(IList<Element> elements, double minX, double minY, double minZ, double epsilon,
            ViewDetailLevel detLevel, out Dictionary<long, REXBoundBoxRevitElement> dictionaryElements)
        {
            dictionaryElements = new Dictionary<long, REXBoundBoxRevitElement>();
            Options options = new Options();
            options.DetailLevel = detLevel;
            foreach (Element element in elements)
            {
                if (element.get_Geometry(options) == null)
                {
                    continue;
                }
                BoundingBoxXYZ box = element.get_BoundingBox(null);
                if (box == null)
                {
                    continue;
                }
                double x = Grow(box.Min.X, box.Max.X, minX), y = Grow(box.Min.Y, box.Max.Y, minY), z = Grow(box.Min.Z, box.Max.Z, minZ);
                dictionaryElements[element.Id.Value] = new REXBoundBoxRevitElement(element.Id,
                    new XYZ(box.Min.X - x, box.Min.Y - y, box.Min.Z - z), new XYZ(box.Max.X + x, box.Max.Y + y, box.Max.Z + z));
            }

            List<REXBoundBoxRevitElement> boxes = new List<REXBoundBoxRevitElement>(dictionaryElements.Values);
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].Touches(boxes[j], epsilon))
                    {
                        boxes[i].AddNeighbor(boxes[j].Id);
                        boxes[j].AddNeighbor(boxes[i].Id);
                    }
                }
            }
        }

        /// <summary>How much each side grows so that the size reaches the minimum.</summary>
        private static double Grow(double min, double max, double minimum)
        {
            return Math.Max(0.0, (minimum - (max - min)) / 2.0);
        }
    }
}
