// Stand-in for the BIM host API (Autodesk.Revit.DB): a coordinate system (Transform: origin and three axes, mapping
// local points and vectors to the document's) and the older point list XYZArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Transform
    {
        public Transform()
        {
            Origin = new XYZ(0, 0, 0);
            BasisX = new XYZ(1, 0, 0);
            BasisY = new XYZ(0, 1, 0);
            BasisZ = new XYZ(0, 0, 1);
        }

        public Transform(Transform source)
        {
            Origin = source.Origin;
            BasisX = source.BasisX;
            BasisY = source.BasisY;
            BasisZ = source.BasisZ;
        }

        public static Transform Identity
        {
            get { return new Transform(); }
        }

        public XYZ Origin { get; set; }

        public XYZ BasisX { get; set; }

        public XYZ BasisY { get; set; }

        public XYZ BasisZ { get; set; }

        /// <summary>A local vector in the document's axes.</summary>
        public XYZ OfVector(XYZ vector)
        {
            return new XYZ(BasisX.X * vector.X + BasisY.X * vector.Y + BasisZ.X * vector.Z,
                BasisX.Y * vector.X + BasisY.Y * vector.Y + BasisZ.Y * vector.Z,
                BasisX.Z * vector.X + BasisY.Z * vector.Y + BasisZ.Z * vector.Z);
        }

        /// <summary>A local point in the document's coordinates.</summary>
        public XYZ OfPoint(XYZ point)
        {
            XYZ Vector = OfVector(point);
            return new XYZ(Origin.X + Vector.X, Origin.Y + Vector.Y, Origin.Z + Vector.Z);
        }

        /// <summary>The inverse mapping (the axes are orthonormal).</summary>
        public Transform Inverse
        {
            get
            {
                // Transposing the axes inverts a transform only when its axes are orthonormal.
                // Revit's Inverse also inverts a transform with scaled axes, and this transpose
                // does not give the inverse of such a transform.
                Transform Result = new Transform();
                Result.BasisX = new XYZ(BasisX.X, BasisY.X, BasisZ.X);
                Result.BasisY = new XYZ(BasisX.Y, BasisY.Y, BasisZ.Y);
                Result.BasisZ = new XYZ(BasisX.Z, BasisY.Z, BasisZ.Z);
                XYZ Moved = Result.OfVector(Origin);
                Result.Origin = new XYZ(-Moved.X, -Moved.Y, -Moved.Z);
                return Result;
            }
        }
    }

    public class XYZArray : IEnumerable<XYZ>
    {
        private readonly List<XYZ> Items = new List<XYZ>();

        public int Size
        {
            get { return Items.Count; }
        }

        public bool IsEmpty
        {
            get { return Items.Count == 0; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public XYZArray()
        {
        }

        public XYZArray(IEnumerable<XYZ> points)
        {
            Items.AddRange(points);
        }

        [System.Runtime.CompilerServices.IndexerName("Point")]
        public XYZ this[int index]
        {
            get { return Items[index]; }
            set { Items[index] = value; }
        }

        public void Append(XYZ item)
        {
            Items.Add(item);
        }

        public void Add(XYZ item)
        {
            Items.Add(item);
        }

        public XYZ get_Item(int index)
        {
            return Items[index];
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        public void Reverse(int index, int count)
        {
            Items.Reverse(index, count);
        }

        public void Insert(XYZ item, int index)
        {
            Items.Insert(index, item);
        }

        public void Clear()
        {
            Items.Clear();
        }

        public IEnumerator<XYZ> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
