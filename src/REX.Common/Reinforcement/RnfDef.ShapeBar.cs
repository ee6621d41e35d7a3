/*
 * Extends a divided reinforcement bar with shape data: a shape code and dimensions, an insertion
 * point and placement transform, analytical type codes, hook codes, a normal and nested shape-bar
 * segments. The constructors build one from a shape bar, a plain AREXRnfBar, an RnfBar or a
 * divided bar. Transform moves every location and direction field, recursing into the segments.
 * IsLike, IsSimilar and the == operator compare bars with different sets of fields and tolerances.
 * OnSave and OnLoad write and read a versioned binary record: first the RnfBar obtained through
 * GetBar, then the shape fields, with segments nested as complete records of their own.
 */
using REX.Common.Geometry;
using REX.ContentGenerator.Families;
using System;
using System.Collections.Generic;
using System.IO;

namespace REX.Common.Reinforcement
{

    /// <summary>
    /// Location data (InsPoint, Vector, Normal, TranRexLoc) is kept in plain three-value arrays and
    /// a TransformDbl, and Transform keeps them in step with the base bar.
    /// </summary>
    internal class AREXRnfShapeBar : AREXRnfDividedBar
    {

        public string ShapeCode;

        public REXRebarShapeDimensions ShapeDims;

        /// <summary>
        /// This is the host host location
        /// </summary>
        public double[] InsPoint;
        /// <summary>
        /// Transformation from 0,0,0 to Bar location
        /// </summary>
        public TransformDbl TranRexLoc;
        /// <summary>
        /// Vector from inspoint to 0,0,0
        /// </summary>
        public double[] Vector;

        /// <summary>
        /// Analytical type and subtype are integer codes matched exactly by IsLike, IsSimilar and
        /// ==, and written only from serialization version 2 onward.
        /// </summary>
        public int AnalyticalType;

        public int AnalyticalSubtype;

        public List<AREXRnfShapeBar> ShapeSegments;

        /// <summary>
        /// HookStart and HookEnd are integer codes, copied from RnfBar.intHookStart and intHookEnd
        /// when built from an RnfBar or loaded from a record older than version 4.
        /// </summary>
        public int HookStart;

        public int HookEnd;

        public double[] Normal;

        /// <summary>
        /// Written first by OnSave. OnLoad reads the fields added after version 1 only when the
        /// stored number is higher than the version that introduced them.
        /// </summary>
        public const int SerializationVersion = 4;

        #region EQUALITY TOLERANCE
        /// <summary>
        /// Length and coordinate tolerance for IsSimilar and IsColinearByCoord. The == operators
        /// use REXGeometry.EpsilonRadian instead.
        /// </summary>
        private const double dEps = 0.002;
        #endregion

        public AREXRnfShapeBar() : 
            base()
        {
            ShapeCode = "";
            ShapeDims = new REXRebarShapeDimensions();
            InsPoint = new double[3];
            Vector = new double[3];
            TranRexLoc = new TransformDbl();
            AnalyticalType = 0;
            AnalyticalSubtype = 0;
            ShapeSegments = new List<AREXRnfShapeBar>();
            HookStart = 0;
            HookEnd = 0;
            Normal = new double[3];
        }

        /// <summary>
        /// Makes a separate copy: arrays get fresh storage, and ShapeDims and TranRexLoc go through
        /// their copy constructors. Bar's InsPoint, Vector and Normal must not be null and must
        /// hold at most three values for CopyTo to fit. ShapeSegments starts empty and is not
        /// filled from Bar.
        /// </summary>
        public AREXRnfShapeBar(AREXRnfShapeBar Bar) : 
            base(Bar)
        {
            ShapeCode = Bar.ShapeCode;
            ShapeDims = new REXRebarShapeDimensions(Bar.ShapeDims);
            InsPoint = new double[3];
            Bar.InsPoint.CopyTo(this.InsPoint, 0);
            Vector = new double[3];
            Bar.Vector.CopyTo(this.Vector, 0);
            TranRexLoc = new TransformDbl(Bar.TranRexLoc);
            AnalyticalType = Bar.AnalyticalType;
            AnalyticalSubtype = Bar.AnalyticalSubtype;
            ShapeSegments = new List<AREXRnfShapeBar>();
            HookStart = Bar.HookStart;
            HookEnd = Bar.HookEnd;
            Normal = new double[3];
            Bar.Normal.CopyTo(this.Normal, 0);
        }

        public AREXRnfShapeBar(AREXRnfBar Bar) : 
            base(Bar)
        {
            ShapeCode = "";
            ShapeDims = new REXRebarShapeDimensions();
            InsPoint = new double[3];
            Vector = new double[3];
            TranRexLoc = new TransformDbl();
            AnalyticalType = 0;
            AnalyticalSubtype = 0;
            ShapeSegments = new List<AREXRnfShapeBar>();
            HookStart = 0;
            HookEnd = 0;
            Normal = new double[3];
        }

        /// <summary>
        /// Takes hook codes and the normal from the RnfBar. All other shape data starts at its
        /// defaults.
        /// </summary>
        public AREXRnfShapeBar(RnfBar Bar) : 
            base(Bar)
        {
            ShapeCode = "";
            ShapeDims = new REXRebarShapeDimensions();
            InsPoint = new double[3];
            Vector = new double[3];
            TranRexLoc = new TransformDbl();
            AnalyticalType = 0;
            AnalyticalSubtype = 0;
            ShapeSegments = new List<AREXRnfShapeBar>();
            HookStart = Bar.intHookStart;
            HookEnd = Bar.intHookEnd;
            Normal = new double[3];
            // A null or empty dblNormal leaves Normal at (0, 0, 0).
            if (Bar.dblNormal != null && Bar.dblNormal.Length > 0)
            {
                Bar.dblNormal.CopyTo(this.Normal, 0);
            }
        }

        public AREXRnfShapeBar(AREXRnfDividedBar Bar) : 
            base(Bar)
        {
            ShapeCode = "";
            ShapeDims = new REXRebarShapeDimensions();
            InsPoint = new double[3];
            Vector = new double[3];
            TranRexLoc = new TransformDbl();
            AnalyticalType = 0;
            AnalyticalSubtype = 0;
            HookStart = 0;
            HookEnd = 0;
            Normal = new double[3];
            ShapeSegments = new List<AREXRnfShapeBar>();
            // Each plain segment is wrapped through the AREXRnfBar constructor, so every new
            // segment carries default shape data and no segments of its own.
            foreach (AREXRnfBar item in Bar.Segments)
            {
                ShapeSegments.Add(new AREXRnfShapeBar(item));
            }
        }

        /// <summary>
        /// Transformation of bar in
        ///  Local Geometry to Model Loc.
        /// </summary>
        /// <param name="tran">Transformation to apply</param>
        public override void Transform(TransformDbl tran)
        {
            // A null transform leaves the bar unchanged, including the base bar and the segments.
            if (tran == null)
            {
                return;
            }

            // The base bar is transformed first. Positions (InsPoint, TranRexLoc.Origin) go
            // through TransformSinglePt2Local, and directions (Vector, Normal and the three basis
            // vectors) go through TransformVector2Local.
            base.Transform(tran);

            // Each array must hold at least three values (x, y, z) to be transformed. Shorter or
            // null arrays are left as they are.
            if (InsPoint != null && InsPoint.GetLength(0) > 2)
            {
                InsPoint = REXGeometry.TransformSinglePt2Local(InsPoint, tran);
            }

            if (TranRexLoc != null)
            {
                TranRexLoc.Origin = REXGeometry.TransformSinglePt2Local(TranRexLoc.Origin, tran);
                TranRexLoc.BasisX = REXGeometry.TransformVector2Local(TranRexLoc.BasisX, tran);
                TranRexLoc.BasisY = REXGeometry.TransformVector2Local(TranRexLoc.BasisY, tran);
                TranRexLoc.BasisZ = REXGeometry.TransformVector2Local(TranRexLoc.BasisZ, tran);
            }

            if (Vector != null && Vector.GetLength(0) > 2)
            {
                Vector = REXGeometry.TransformVector2Local(Vector, tran);
            }

            if (Normal != null && Normal.GetLength(0) > 2)
            {
                Normal = REXGeometry.TransformVector2Local(Normal, tran);
            }

            // Segments take the same transform recursively, so a nested segment tree moves as one
            // piece.
            foreach (AREXRnfShapeBar ssBar in ShapeSegments)
            {
                ssBar.Transform(tran);
            }
        }

        /// <summary>
        /// compare bars
        /// same length steel type are equal
        /// </summary>
        /// <param name="bar2">Bar to be compared with</param>
        /// <returns>comparison result</returns>
        public bool IsLike(AREXRnfShapeBar bar2)
        {
            if (bar2 == null)
            {
                return false;
            }
            // Checks run from cheapest to costliest: shape code, dimensions, analytical codes and
            // segment count, then the RnfBar comparison. InsPoint, Vector, TranRexLoc and Normal
            // are not compared here.
            if (ShapeCode != bar2.ShapeCode)
            {
                return false;
            }
            // Dimensions are compared only when both sides have them, so a null ShapeDims on
            // either side passes this step.
            if (ShapeDims != null && bar2.ShapeDims != null)
            {
                if (ShapeDims.CompareTo(bar2.ShapeDims) != 0)
                {
                    return false;
                }
            }
            if (AnalyticalType != bar2.AnalyticalType)
            {
                return false;
            }
            if (AnalyticalSubtype != bar2.AnalyticalSubtype)
            {
                return false;
            }
            if (SegmentCount != bar2.SegmentCount)
            {
                return false;
            }
            return GetBar() == bar2.GetBar();
        }

        /// <summary>
        /// Unlike IsLike, this ignores segment count. It requires the same number of points and
        /// compares consecutive point-to-point distances for indices 0 to intNumPts - 2 within
        /// dEps. Location and direction do not matter.
        /// </summary>
        public bool IsSimilar(AREXRnfShapeBar bar2)
        {
            if (bar2 == null)
            {
                return false;
            }
            if (ShapeCode != bar2.ShapeCode)
            {
                return false;
            }
            if (ShapeDims != null && bar2.ShapeDims != null)
            {
                if (ShapeDims.CompareTo(bar2.ShapeDims) != 0)
                {
                    return false;
                }
            }
            if (AnalyticalType != bar2.AnalyticalType)
            {
                return false;
            }
            if (AnalyticalSubtype != bar2.AnalyticalSubtype)
            {
                return false;
            }
            // The point-count check must come first, because the loop below indexes both point
            // arrays with the same indices.
            RnfBar temp1 = this.GetBar();
            RnfBar temp2 = bar2.GetBar();
            if (temp1.intNumPts != temp2.intNumPts)
            {
                return false;
            }
            // For three points, m takes the values 0 and 1, comparing the lengths p0–p1 and p1–p2
            // of both bars. Lengths of 1.000 and 1.0015 pass, while 1.000 and 1.003 fail against
            // 0.002.
            for (int m = 0; m < temp1.intNumPts - 1; m++)
            {
                double dist1 = REXGeometry.GetDistance(REXGeometry.GetXYZ(temp1.dblPoints, m), REXGeometry.GetXYZ(temp1.dblPoints, m + 1));
                double dist2 = REXGeometry.GetDistance(REXGeometry.GetXYZ(temp2.dblPoints, m), REXGeometry.GetXYZ(temp2.dblPoints, m + 1));
                if (Math.Abs(dist2 - dist1) > dEps)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares a single coordinate of the first point of each bar's point array, within dEps.
        /// "Y" or "y" selects index 1, "Z" or "z" selects index 2, and any other string, including
        /// null, selects X at index 0. bar2 must not be null.
        /// </summary>
        public bool IsColinearByCoord(AREXRnfShapeBar bar2, string coord)
        {
            int ind = 0;
            if (coord == "Y" || coord == "y")
            {
                ind = 1;
            }
            if (coord == "Z" || coord == "z")
            {
                ind = 2;
            }
            return Math.Abs(this.GetBar().dblPoints[ind] - bar2.GetBar().dblPoints[ind]) < dEps;
        }

        /// <summary>
        /// Method to test if bar2 is on the same plane as bar1.
        /// </summary>
        /// <param name="bar2"></param>
        /// <returns></returns>
        public bool IsColinearByNormal(AREXRnfShapeBar bar2)
        {
            // Tests whether bar2's first point lies in the plane through this bar's first point
            // with this bar's dblNormal. For example, a normal of (0, 0, 1) with first points (0,
            // 0, 0) and (5, 3, 0.0005) gives a dot product of 0.0005, which is below 0.001, so the
            // result is true.
            RnfBar temp1 = this.GetBar();
            RnfBar temp2 = bar2.GetBar();
            // Needs a dblNormal with at least three values. Other points of bar2 are not checked.
            double[] normal1 = new double[3] { temp1.dblNormal[0], temp1.dblNormal[1], temp1.dblNormal[2] };
            double[] vector1 = new double[3] { temp2.dblPoints[0] - temp1.dblPoints[0], temp2.dblPoints[1] - temp1.dblPoints[1], temp2.dblPoints[2] - temp1.dblPoints[2] };
            double dotproduct = REXGeometry.DotProduct(normal1, vector1);
            return Math.Abs(dotproduct) < 0.001;
        }

        /// <summary>
        /// Returns Shape Dimension Parameters in a Dictionary. Esentially only non-zero value dimensions are returned in the dict. Zero to 0.0001 values are skipped.
        /// </summary>
        /// <param name="lst">Shape dimension parameters with non-zero values</param>
        public void GetShapeParDict(out SortedList<string, double> lst)
        {
            // Negative values also fail the > minval test and are left out. For example, A =
            // 0.00005 is skipped and A = 0.5 is kept.
            double minval = 0.0001;
            // SortedList keeps the keys in ordinal order, so callers receive the letters sorted.
            // Each letter is added at most once, so Add never meets a duplicate key.
            lst = new SortedList<string, double>();

            // ShapeDims must not be null here.
            if (ShapeDims.A > minval)
                lst.Add("A", ShapeDims.A);

            if (ShapeDims.B > minval)
                lst.Add("B", ShapeDims.B);

            if (ShapeDims.C > minval)
                lst.Add("C", ShapeDims.C);

            if (ShapeDims.D > minval)
                lst.Add("D", ShapeDims.D);

            if (ShapeDims.E > minval)
                lst.Add("E", ShapeDims.E);

            if (ShapeDims.F > minval)
                lst.Add("F", ShapeDims.F);

            if (ShapeDims.G > minval)
                lst.Add("G", ShapeDims.G);

            if (ShapeDims.H > minval)
                lst.Add("H", ShapeDims.H);

            if (ShapeDims.J > minval)
                lst.Add("J", ShapeDims.J);

            if (ShapeDims.K > minval)
                lst.Add("K", ShapeDims.K);

            if (ShapeDims.L > minval)
                lst.Add("L", ShapeDims.L);

            if (ShapeDims.O > minval)
                lst.Add("O", ShapeDims.O);

            if (ShapeDims.R > minval)
                lst.Add("R", ShapeDims.R);

            if (ShapeDims.Z > minval)
                lst.Add("Z", ShapeDims.Z);

        }

        /// <summary>
        /// A null ShapeSegments list counts as zero segments.
        /// </summary>
        public int SegmentCount
        {
            get
            {
                if (ShapeSegments != null)
                {
                    return ShapeSegments.Count;
                }
                return 0;
            }
        }

        public static bool operator ==(AREXRnfShapeBar bar1, AREXRnfShapeBar bar2)
        {
            // The casts to object make these null tests compare references, instead of calling
            // this operator again and recursing.
            if ((object)bar1 != null && (object)bar2 != null)
            {
                // This tolerance applies to every coordinate of InsPoint, Vector and Normal.
                // TranRexLoc and ShapeSegments are not compared by this operator.
                double dTHRESHOLD = REXGeometry.EpsilonRadian;
                // if ShapeCode doesn't match automatically they are different
                if (bar1.ShapeCode != bar2.ShapeCode)
                {
                    return false;
                }
                // Each array pair is compared only when both sides are non-null, and only at
                // indices 0 to 2, so both arrays must then hold at least three values.
                if (bar1.InsPoint != null && bar2.InsPoint != null)
                {
                    if (Math.Abs(bar1.InsPoint[0] - bar2.InsPoint[0]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.InsPoint[1] - bar2.InsPoint[1]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.InsPoint[2] - bar2.InsPoint[2]) > dTHRESHOLD)
                    {
                        return false;
                    }
                }
                if (bar1.Vector != null && bar2.Vector != null)
                {
                    if (Math.Abs(bar1.Vector[0] - bar2.Vector[0]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.Vector[1] - bar2.Vector[1]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.Vector[2] - bar2.Vector[2]) > dTHRESHOLD)
                    {
                        return false;
                    }
                }
                if (bar1.ShapeDims != null && bar2.ShapeDims != null)
                {
                    if (!(bar1.ShapeDims.CompareTo(bar2.ShapeDims) == 0))
                    {
                        return false;
                    }
                }
                if (bar1.AnalyticalType != bar2.AnalyticalType)
                {
                    return false;
                }
                if (bar1.AnalyticalSubtype != bar2.AnalyticalSubtype)
                {
                    return false;
                }
                if (bar1.HookStart != bar2.HookStart)
                {
                    return false;
                }
                if (bar1.HookEnd != bar2.HookEnd)
                {
                    return false;
                }
                if (bar1.Normal != null && bar2.Normal != null)
                {
                    if (Math.Abs(bar1.Normal[0] - bar2.Normal[0]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.Normal[1] - bar2.Normal[1]) > dTHRESHOLD)
                    {
                        return false;
                    }
                    if (Math.Abs(bar1.Normal[2] - bar2.Normal[2]) > dTHRESHOLD)
                    {
                        return false;
                    }
                }
                // The shape fields all match, so the result rests on the RnfBar comparison of the
                // two underlying bars.
                return bar1.GetBar() == bar2.GetBar();
            }
            else
            {
                // Exactly one null operand gives false. Falling through with both operands null
                // gives true.
                if ((object)bar1 != null && (object)bar2 == null)
                {
                    return false;
                }
                if ((object)bar2 != null && (object)bar1 == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Defined as the negation of ==, so the two operators always agree.
        /// </summary>
        public static bool operator !=(AREXRnfShapeBar bar1, AREXRnfShapeBar bar2)
        {
            if (bar1 == bar2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Equals and GetHashCode defer to the base class and do not use the tolerance comparison
        /// of ==.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public bool OnSave(ref BinaryWriter Data)
        {
            // The version is written even when the method goes on to return false, so a caller
            // that sees false still has these four bytes in the stream.
            Data.Write(SerializationVersion);
            RnfBar plainBar = this.GetBar();
            // Nothing beyond the version is written for a bar with no point data, and the method
            // returns false.
            if (plainBar.dblPoints.Length > 0)
            {
                // Each array is written as its length followed by its values, and a length of 0
                // marks a missing array. OnLoad reads the fields back in exactly this order, so
                // the two methods must change together.
                Data.Write(plainBar.intNumPts);
                if (plainBar.dblPoints != null)
                {
                    Data.Write(plainBar.dblPoints.Length);
                    for (int i = 0; i < plainBar.dblPoints.Length; i++)
                    {
                        Data.Write(plainBar.dblPoints[i]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                Data.Write(plainBar.intNumOutlnPts);
                if (plainBar.dblOutline != null)
                {
                    Data.Write(plainBar.dblOutline.Length);
                    for (int i2 = 0; i2 < plainBar.dblOutline.Length; i2++)
                    {
                        Data.Write(plainBar.dblOutline[i2]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (plainBar.dblDistributionDir != null)
                {
                    Data.Write(plainBar.dblDistributionDir.Length);
                    for (int i3 = 0; i3 < plainBar.dblDistributionDir.Length; i3++)
                    {
                        Data.Write(plainBar.dblDistributionDir[i3]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (plainBar.dblHookDirStart != null)
                {
                    Data.Write(plainBar.dblHookDirStart.Length);
                    for (int i4 = 0; i4 < plainBar.dblHookDirStart.Length; i4++)
                    {
                        Data.Write(plainBar.dblHookDirStart[i4]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (plainBar.dblHookDirEnd != null)
                {
                    Data.Write(plainBar.dblHookDirEnd.Length);
                    for (int i5 = 0; i5 < plainBar.dblHookDirEnd.Length; i5++)
                    {
                        Data.Write(plainBar.dblHookDirEnd[i5]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (plainBar.dblNormal != null)
                {
                    Data.Write(plainBar.dblNormal.Length);
                    for (int i6 = 0; i6 < plainBar.dblNormal.Length; i6++)
                    {
                        Data.Write(plainBar.dblNormal[i6]);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                // The scalar RnfBar fields follow the arrays, in the same order OnLoad reads them.
                Data.Write(plainBar.dblHookStartLen);
                Data.Write(plainBar.dblHookEndLen);
                Data.Write(plainBar.intHookStart);
                Data.Write(plainBar.intHookEnd);
                Data.Write(plainBar.dblDiam);
                Data.Write(plainBar.strSteel);
                Data.Write(plainBar.dblBend);
                Data.Write(plainBar.dblHookBend);
                Data.Write(plainBar.dblCover);
                Data.Write(plainBar.intMaterialIdx);
                // The shape fields follow, after all RnfBar data.
                Data.Write(ShapeCode);
                if (ShapeDims != null)
                {
                    REXSerialization.Serialize(Data, ShapeDims);
                }
                if (InsPoint != null)
                {
                    Data.Write(InsPoint.Length);
                    foreach (double item in InsPoint)
                    {
                        Data.Write(item);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (Vector != null)
                {
                    Data.Write(Vector.Length);
                    foreach (double item in Vector)
                    {
                        Data.Write(item);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                if (TranRexLoc != null)
                {
                    // The transform is written as BasisX, BasisY, BasisZ, then Origin, each with
                    // its length prefix.
                    Data.Write(TranRexLoc.BasisX.Length);
                    foreach (double item in TranRexLoc.BasisX)
                    {
                        Data.Write(item);
                    }
                    Data.Write(TranRexLoc.BasisY.Length);
                    foreach (double item in TranRexLoc.BasisY)
                    {
                        Data.Write(item);
                    }
                    Data.Write(TranRexLoc.BasisZ.Length);
                    foreach (double item in TranRexLoc.BasisZ)
                    {
                        Data.Write(item);
                    }
                    Data.Write(TranRexLoc.Origin.Length);
                    foreach (double item in TranRexLoc.Origin)
                    {
                        Data.Write(item);
                    }
                }
                // Fields from version 2 onward follow the base record, in the order the version
                // checks in OnLoad expect.
                Data.Write(AnalyticalType);
                Data.Write(AnalyticalSubtype);
                // The segment count is written before the segments. Each segment then writes a
                // complete record through its own OnSave, including its own version number.
                Data.Write(SegmentCount);
                if (SegmentCount > 0)
                {
                    foreach (AREXRnfShapeBar segment in ShapeSegments)
                    {
                        segment.OnSave(ref Data);
                    }
                }
                // The version 4 fields come last: the hook codes and the Normal array.
                Data.Write(HookStart);
                Data.Write(HookEnd);
                if (Normal != null)
                {
                    Data.Write(Normal.Length);
                    foreach (double item in Normal)
                    {
                        Data.Write(item);
                    }
                }
                else
                {
                    Data.Write(0);
                }
                return true;
            }
            return false;
        }

        public bool OnLoad(ref BinaryReader Data)
        {
            // A version of 0 or less reads nothing further and returns false.
            int iVersion = Data.ReadInt32();
            if (iVersion > 0)
            {
                // The base bar's fields are filled from the stream and handed back through SetBar
                // before the shape fields are read.
                RnfBar rnfBar = this.GetBar();
                rnfBar.intNumPts = Data.ReadInt32();
                int len = Data.ReadInt32();
                rnfBar.dblPoints = new double[len];
                for (int i = 0; i < len; i++)
                {
                    rnfBar.dblPoints[i] = Data.ReadDouble();
                }
                rnfBar.intNumOutlnPts = Data.ReadInt32();
                len = Data.ReadInt32();
                rnfBar.dblOutline = new double[len];
                for (int j = 0; j < len; j++)
                {
                    rnfBar.dblOutline[j] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                rnfBar.dblDistributionDir = new double[len];
                for (int k = 0; k < len; k++)
                {
                    rnfBar.dblDistributionDir[k] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                rnfBar.dblHookDirStart = new double[len];
                for (int l = 0; l < len; l++)
                {
                    rnfBar.dblHookDirStart[l] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                rnfBar.dblHookDirEnd = new double[len];
                for (int m = 0; m < len; m++)
                {
                    rnfBar.dblHookDirEnd[m] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                rnfBar.dblNormal = new double[len];
                for (int n = 0; n < len; n++)
                {
                    rnfBar.dblNormal[n] = Data.ReadDouble();
                }
                rnfBar.dblHookStartLen = Data.ReadDouble();
                rnfBar.dblHookEndLen = Data.ReadDouble();
                rnfBar.intHookStart = Data.ReadInt32();
                rnfBar.intHookEnd = Data.ReadInt32();
                rnfBar.dblDiam = Data.ReadDouble();
                rnfBar.strSteel = Data.ReadString();
                rnfBar.dblBend = Data.ReadDouble();
                rnfBar.dblHookBend = Data.ReadDouble();
                rnfBar.dblCover = Data.ReadDouble();
                rnfBar.intMaterialIdx = Data.ReadInt32();
                this.SetBar(rnfBar);
                ShapeCode = Data.ReadString();
                // The dimensions are restored through the same REXSerialization helper that OnSave
                // uses, and the result is cast back to REXRebarShapeDimensions.
                ShapeDims = (REXRebarShapeDimensions)REXSerialization.Deserialize(Data);
                len = Data.ReadInt32();
                InsPoint = new double[len];
                for (int i = 0; i < len; i++)
                {
                    InsPoint[i] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                Vector = new double[len];
                for (int i = 0; i < len; i++)
                {
                    Vector[i] = Data.ReadDouble();
                }
                // A new transform is created, and each stored value is written into its existing
                // basis and origin arrays, so each stored length must fit the size of those
                // arrays.
                TranRexLoc = new TransformDbl();
                len = Data.ReadInt32();
                for (int i = 0; i < len; i++)
                {
                    TranRexLoc.BasisX[i] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                for (int i = 0; i < len; i++)
                {
                    TranRexLoc.BasisY[i] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                for (int i = 0; i < len; i++)
                {
                    TranRexLoc.BasisZ[i] = Data.ReadDouble();
                }
                len = Data.ReadInt32();
                for (int i = 0; i < len; i++)
                {
                    TranRexLoc.Origin[i] = Data.ReadDouble();
                }
                // Records older than version 2 carry no analytical codes, so both are reset to 0.
                if (iVersion > 1)
                {
                    AnalyticalType = Data.ReadInt32();
                    AnalyticalSubtype = Data.ReadInt32();
                }
                else
                {
                    AnalyticalType = 0;
                    AnalyticalSubtype = 0;
                }
                // From version 3, segments are read recursively. Each one reads its own version
                // header and fields before the next segment starts.
                if (iVersion > 2)
                {
                    ShapeSegments.Clear();
                    len = Data.ReadInt32();
                    for (int i = 0; i < len; i++)
                    {
                        AREXRnfShapeBar segmentBar = new AREXRnfShapeBar();
                        segmentBar.OnLoad(ref Data);
                        ShapeSegments.Add(segmentBar);
                    }
                }
                // Records before version 4 hold no separate hook codes or normal. They are taken
                // from the base bar's intHookStart, intHookEnd and dblNormal, which needs at most
                // three values.
                if (iVersion > 3)
                {
                    HookStart = Data.ReadInt32();
                    HookEnd = Data.ReadInt32();
                    len = Data.ReadInt32();
                    Normal = new double[len];
                    for (int i = 0; i < len; i++)
                    {
                        Normal[i] = Data.ReadDouble();
                    }
                }
                else
                {
                    HookStart = rnfBar.intHookStart;
                    HookEnd = rnfBar.intHookEnd;
                    Normal = new double[3];
                    rnfBar.dblNormal.CopyTo(Normal, 0);
                }
                return true;
            }
            return false;
        }

    }

}
