/*
 * Holds a stirrup bar defined by a shape code and its dimension set, on top of the base stirrup's
 * point, outline and hook data, and keeps its placement (insertion point, local transform, axis
 * vector, normal) in step with that data. Constructors either deep-copy another shape stirrup or
 * start from a plain stirrup, with shape fields at defaults. Transform moves the base geometry and
 * then the placement fields with the same transform. The equality operator and the IsLike,
 * IsSimilar and IsColinear methods compare stirrups at different strictness levels. OnSave and
 * OnLoad use one versioned binary layout, so their field order must stay identical.
 */
using System;
using System.IO;
using System.Collections.Generic;
using REX.ContentGenerator.Families;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Represents shape stirrup bar (from shape codes library)
    /// </summary>
    class AREXRnfShapeStirrup : AREXRnfStirrup
    {
        #region Public parameters

        /// <summary>
        /// Compared by exact string equality in every comparison method, so codes differing only in
        /// case count as different shapes.
        /// </summary>
        public string ShapeCode;
        /// <summary>
        /// Dimension set for the shape code; comparisons use its CompareTo, and GetShapeParDict
        /// reads its lettered values.
        /// </summary>
        public REXRebarShapeDimensions ShapeDims;
        public double[] InsPoint;           //Insertion anchor point in LocationCS
        public TransformDbl TranRexLoc;     //HostObjectCS->LocationCS
        public double[] Vector;             //Indicates the direction of the x-axis of the bar at the origin (UCS)
        public int AnalyticalType;          //Stirrup type
        public int AnalyticalSubtype;       //Stirrup subtype 
        public int HookStart;               //Specify if beginning end of stirrup evokes hook
        public int HookEnd;                 //Specify if ending end of stirrup evokes hook
        public double[] Normal;             //Host objects normal

        #endregion

        /// <summary>
        /// Written first by OnSave; OnLoad reads fields added after version 1 only when the stored
        /// number is above 1 or above 3, so new fields must go at the end under a higher number.
        /// </summary>
        public const int SerializationVersion = 4;     // Serialization version for future compatibility

        /// <summary>
        /// Length tolerance shared by IsSimilar (segment lengths) and IsColinearByCoord (single
        /// coordinate); 2 mm if coordinates are in metres.
        /// </summary>
        private const double dEps = 0.002;      //[m]

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AREXRnfShapeStirrup()
        {
            // Every shape-specific array starts as three zeros rather than null, so Transform, the
            // comparisons and OnSave find them allocated.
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
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="Stir">AREXRnfShapeStirrup STIRRUP</param>
        public AREXRnfShapeStirrup(AREXRnfShapeStirrup Stir) : base(Stir)
        {
            ShapeCode = Stir.ShapeCode;
            // Arrays and helper objects are copied rather than shared, so transforming the copy
            // leaves the source unchanged.
            ShapeDims = new REXRebarShapeDimensions(Stir.ShapeDims);    //.... copy
            
            InsPoint = new double[3];
            // CopyTo into a three-element array throws if the source array is longer than three.
            Stir.InsPoint.CopyTo(InsPoint, 0);

            Vector = new double[3];
            Stir.Vector.CopyTo(Vector, 0);

            TranRexLoc = new TransformDbl(Stir.TranRexLoc);     //... copy

            AnalyticalType = Stir.AnalyticalType;
            AnalyticalSubtype = Stir.AnalyticalSubtype;
            HookStart = Stir.HookStart;
            HookEnd = Stir.HookEnd;
            Normal = new double[3];
            Stir.Normal.CopyTo(Normal, 0);
        }

        /// <summary>
        /// Constructor
        /// Upgrades AREXRnfStirrup STIRRUP to AREXRnfShapeStirrup bar
        /// </summary>
        /// <param name="Stir">AREXRnfStirrup STIRRUP</param>
        public AREXRnfShapeStirrup(AREXRnfStirrup Stir) : base(Stir)
        {
            // The base part comes from the given stirrup; all shape fields start at the same
            // defaults as the default constructor.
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
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Stir">RnfStirrup STIRRUP</param>
        public AREXRnfShapeStirrup(RnfStirrup Stir) : base(Stir)
        {
            ShapeCode = "";
            ShapeDims = new REXRebarShapeDimensions();
            InsPoint = new double[3];
            Vector = new double[3];
            TranRexLoc = new TransformDbl();
            AnalyticalType = 0;
            AnalyticalSubtype = 0;
            // The hook flags come from the plain stirrup, so a newly upgraded bar keeps its hook
            // state even though it has no shape code yet.
            HookStart = Stir.intHookStart;
            HookEnd = Stir.intHookEnd;
            Normal = new double[3];
            // The normal is copied only when the source has one; an empty or null normal leaves
            // three zeros, and a source longer than three elements makes CopyTo throw.
            if(Stir.dblNormal != null && Stir.dblNormal.Length > 0) { Stir.dblNormal.CopyTo(Normal, 0); }
        }

        #endregion

        /// <summary>
        /// Performs transformation on rebar
        /// </summary>
        /// <param name="tran">TransformDbl TRAN</param>
        public override void Transform(TransformDbl tran)
        {
            // A null transform makes the whole call do nothing, base geometry included.
            if (tran != null)
            {
                //Update points and outline data
                base.Transform(tran);

                //Update data
                if (InsPoint != null && InsPoint.GetLength(0) > 2) { InsPoint = REXGeometry.TransformSinglePt2Local(InsPoint, tran); }
                // The origin is transformed as a point and the three axes as vectors, so the local
                // frame follows the bar.
                if (TranRexLoc != null)
                {
                    TranRexLoc.Origin = REXGeometry.TransformSinglePt2Local(TranRexLoc.Origin, tran);
                    TranRexLoc.BasisX = REXGeometry.TransformVector2Local(TranRexLoc.BasisX, tran);
                    TranRexLoc.BasisY = REXGeometry.TransformVector2Local(TranRexLoc.BasisY, tran);
                    TranRexLoc.BasisZ = REXGeometry.TransformVector2Local(TranRexLoc.BasisZ, tran);
                }
                // Arrays with fewer than three elements are left unchanged rather than
                // transformed.
                if (Vector != null && Vector.GetLength(0) > 2) { Vector = REXGeometry.TransformVector2Local(Vector, tran); }
                if (Normal != null && Normal.GetLength(0) > 2) { Normal = REXGeometry.TransformVector2Local(Normal, tran); }
            }
        }

        #region Operators

        /// <summary>
        /// Equal operator - compares bars
        /// </summary>
        /// <param name="stir1">AREXRnfShapeStirrup STIR1</param>
        /// <param name="stir2">AREXRnfShapeStirrup STIR2</param>
        public static bool operator ==(AREXRnfShapeStirrup stir1, AREXRnfShapeStirrup stir2)
        {
            // A null operand fails the is test, so two nulls fall through to the final return
            // true, and one null against an instance returns false.
            if (stir1 is AREXRnfShapeStirrup && stir2 is AREXRnfShapeStirrup)
            {
                // One tolerance covers positions, direction components and normal components
                // alike.
                double eps = REXGeometry.EpsilonRadian;     //eps [m]

                //Multi planar bar parameters

                if (stir1.ShapeCode != stir2.ShapeCode) { return false; }

                // Each array check runs only when both sides have the array; if either is null,
                // that part is skipped rather than counted as a mismatch. Elements 0 to 2 are
                // read, so non-null arrays need at least three entries.
                if (stir1.InsPoint != null && stir2.InsPoint != null)
                {
                    if (Math.Abs(stir1.InsPoint[0] - stir2.InsPoint[0]) > eps) { return false; }
                    if (Math.Abs(stir1.InsPoint[1] - stir2.InsPoint[1]) > eps) { return false; }
                    if (Math.Abs(stir1.InsPoint[2] - stir2.InsPoint[2]) > eps) { return false; }
                }

                if (stir1.Vector != null && stir2.Vector != null)
                {
                    if (Math.Abs(stir1.Vector[0] - stir2.Vector[0]) > eps) { return false; }
                    if (Math.Abs(stir1.Vector[1] - stir2.Vector[1]) > eps) { return false; }
                    if (Math.Abs(stir1.Vector[2] - stir2.Vector[2]) > eps) { return false; }
                }

                // ShapeDims is compared the same way: only when both sides have it, and a nonzero
                // CompareTo result means not equal.
                if (stir1.ShapeDims != null && stir2.ShapeDims != null)
                {
                    if (stir1.ShapeDims.CompareTo(stir2.ShapeDims) != 0) { return false; }
                }

                if (stir1.AnalyticalType != stir2.AnalyticalType) { return false; }
                if (stir1.AnalyticalSubtype != stir2.AnalyticalSubtype) { return false; }

                if (stir1.HookStart != stir2.HookStart) { return false; }
                if (stir1.HookEnd != stir2.HookEnd) { return false; }

                if (stir1.Normal != null && stir2.Normal != null)
                {
                    if (Math.Abs(stir1.Normal[0] - stir2.Normal[0]) > eps) { return false; }
                    if (Math.Abs(stir1.Normal[1] - stir2.Normal[1]) > eps) { return false; }
                    if (Math.Abs(stir1.Normal[2] - stir2.Normal[2]) > eps) { return false; }
                }

                // All shape-level checks passed, so the result now depends on comparing the two
                // base stirrups from GetStirrup with their own == operator.
                return stir1.GetStirrup() == stir2.GetStirrup();
            }
            else if (stir1 is AREXRnfShapeStirrup && !(stir2 is AREXRnfShapeStirrup)) { return false; }
            else if (stir2 is AREXRnfShapeStirrup && !(stir1 is AREXRnfShapeStirrup)) { return false; }

            return true;
        }

        /// <summary>
        /// Not equal operator relays on == operator
        /// </summary>
        /// <param name="stir1">AREXRnfShapeStirrup STIR1</param>
        /// <param name="stir2">AREXRnfShapeStirrup STIR2</param>
        public static bool operator !=(AREXRnfShapeStirrup stir1, AREXRnfShapeStirrup stir2)
        {
            // Plain negation of the == operator, so null handling and tolerances are the same.
            if (stir1 == stir2) { return false; }

            return true;
        }

        #endregion

        /// <summary>
        /// Compares two stirrups does not compare global position points
        /// </summary>
        /// <param name="stir2">AREXRnfShapeStirrup STIR2</param>
        public bool IsLike(AREXRnfShapeStirrup stir2)
        {
            // Unlike ==, this skips insertion point, axis vector, normal and hook flags, but still
            // checks code, dimensions, analytical type and the base stirrups.
            if (stir2 == null) { return false; }

            if (ShapeCode != stir2.ShapeCode) { return false; }

            if (ShapeDims != null && stir2.ShapeDims != null)
            {
                if (ShapeDims.CompareTo(stir2.ShapeDims) != 0) { return false; }
            }

            if (AnalyticalType != stir2.AnalyticalType) { return false; }
            if (AnalyticalSubtype != stir2.AnalyticalSubtype) { return false; }

            return GetStirrup() == stir2.GetStirrup();
        }

        /// <summary>
        /// Compares two stirrups and check is it identical up to global transformation
        /// </summary>
        /// <param name="stir2">AREXRnfShapeStirrup STIR2</param>
        public bool IsSimilar(AREXRnfShapeStirrup stir2)
        {
            // Returns true when the bars match in shape and segment lengths, wherever they sit and
            // however they are turned.
            if (stir2 == null) { return false; }
            
            if (ShapeCode != stir2.ShapeCode) { return false; }

            if (ShapeDims != null && stir2.ShapeDims != null)
            {
                if (ShapeDims.CompareTo(stir2.ShapeDims) != 0) { return false; }
            }

            // Only distances between consecutive points are compared, so coordinates can differ by
            // any rotation or translation.
            RnfStirrup stir1 = GetStirrup();
            RnfStirrup s2 = stir2.GetStirrup();
            // A different point count means a different polyline, so no lengths are compared.
            if (stir1.intNumPts != s2.intNumPts) { return false; }

            double eps = dEps;      //[m]
            // With intNumPts 6, i runs 0 to 3, comparing segments 0–1 to 3–4; the final 4–5
            // segment is not checked. With 0.300 against 0.301 the difference is 0.001, inside
            // dEps 0.002, so the bars still count as similar.
            for (int i=0; i<(stir1.intNumPts-2); i++)       //... only for points belonging to stirrup curve
            {
                double d1 = REXGeometry.GetDistance(REXGeometry.GetXYZ(stir1.dblPoints, i), REXGeometry.GetXYZ(stir1.dblPoints, i + 1));
                double d2 = REXGeometry.GetDistance(REXGeometry.GetXYZ(s2.dblPoints, i), REXGeometry.GetXYZ(s2.dblPoints, i + 1));

                if (Math.Abs(d2 - d1) > eps) { return false; }
            }

            if (AnalyticalType != stir2.AnalyticalType) { return false; }
            if (AnalyticalSubtype != stir2.AnalyticalSubtype) { return false; }

            return true;
        }

        /// <summary>
        /// Compares only given coord (y or z)
        /// </summary>
        /// <param name="stir2">AREXRnfShapeStirrup STIR2</param>
        /// <param name="coord">string COORD</param>
        public bool IsColinearByCoord(AREXRnfShapeStirrup stir2, string coord)
        {
            // Any string other than Y, y, Z or z selects index 0 (x).
            int iCoord = 0;     //x
            if (coord == "Y" || coord == "y") { iCoord = 1; }
            else if (coord == "Z" || coord == "z") { iCoord = 2; }

            // Only the first point of each base stirrup is compared. For "z" with first-point z
            // values 1.000 and 1.0015, the difference 0.0015 is below 0.002, so the result is
            // true.
            return Math.Abs(GetStirrup().dblPoints[iCoord] - stir2.GetStirrup().dblPoints[iCoord]) < dEps;
        }

        /// <summary>
        /// IsColinearByNormal
        /// </summary>
        public bool IsColinearByNormal(AREXRnfShapeStirrup stir2)
        {
            // Checks whether the second stirrup's first point lies in the plane through this
            // stirrup's first point that is normal to this stirrup's normal.
            RnfStirrup s1 = GetStirrup();
            RnfStirrup s2 = stir2.GetStirrup();

            // Only this stirrup's normal is used, so swapping the operands can change the result
            // when the normals differ.
            double[] vN1 = new double[3] { s1.dblNormal[0], s1.dblNormal[1], s1.dblNormal[2] };
            double[] vS12 = new double[3] { s2.dblPoints[0] - s1.dblPoints[0], s2.dblPoints[1] - s1.dblPoints[1], s2.dblPoints[2] - s1.dblPoints[2] };
            const double eps = 0.001;       //[m]

            // With normal (0,0,1) and first points (0,0,0) and (1,2,0.0005), the dot product is
            // 0.0005 < 0.001, so the result is true. The test is in length units only if the
            // normal has unit length.
            return Math.Abs(REXGeometry.DotProduct(vN1, vS12)) < eps;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <param name="Data">BinaryWriter DATA</param>
        public bool OnSave(ref BinaryWriter Data)
        {
            // The version is written even when nothing else follows, so OnLoad always reads it
            // first.
            Data.Write(SerializationVersion);   //....            version
            RnfStirrup s = GetStirrup();
            // A stirrup with no point data writes only the version and returns false.
            if (s.dblPoints.Length > 0)     //------- RnfStirrup ------
            {
                Data.Write(s.intNumPts);    //....                     intNumPts

                if (s.dblPoints != null)
                {
                    // Each array is stored as its length and then its values; a null array is
                    // stored as length 0, which OnLoad reads back as an empty array.
                    Data.Write(s.dblPoints.Length);     //....           dblPointsDim (3 * intNumPts)
                    for (int i = 0; i < s.dblPoints.Length; i++) { Data.Write(s.dblPoints[i]); }
                }
                else { Data.Write(0); }

                Data.Write(s.intNumOutlnPts);       //....           intNumOutlnPts

                if (s.dblOutline != null)
                {
                    Data.Write(s.dblOutline.Length);        //....           dblOutlineDim (3 * intNumOutlnPts)
                    for (int i = 0; i < s.dblOutline.Length; i++) { Data.Write(s.dblOutline[i]); }
                }
                else { Data.Write(0); }

                if (s.dblHookDirStart != null)
                {
                    Data.Write(s.dblHookDirStart.Length);   //....           dblHookDirStartDim (3)
                    for (int i = 0; i < s.dblHookDirStart.Length; i++) { Data.Write(s.dblHookDirStart[i]); }
                }
                else { Data.Write(0); }

                if (s.dblHookDirEnd != null)
                {
                    Data.Write(s.dblHookDirEnd.Length);     //....           dblHookDirEndDim (3)
                    for (int i = 0; i < s.dblHookDirEnd.Length; i++) { Data.Write(s.dblHookDirEnd[i]); }
                }
                else { Data.Write(0); }

                if (s.dblNormal != null)
                {
                    Data.Write(s.dblNormal.Length);    //....           dblNormalDim (3)
                    for (int i = 0; i < s.dblNormal.Length; i++) { Data.Write(s.dblNormal[i]); }
                }
                else { Data.Write(0); }

                if (s.dblDistributionDir != null)
                {
                    Data.Write(s.dblDistributionDir.Length);     //....           dblDistributionDirDim (3)
                    for (int i = 0; i < s.dblDistributionDir.Length; i++) { Data.Write(s.dblDistributionDir[i]); }
                }
                else { Data.Write(0); }

                // These scalars must stay in this order, because OnLoad reads them back in exactly
                // this sequence.
                Data.Write(s.dblHookStartLen);      //....           dblHookStartLen
                Data.Write(s.dblHookEndLen);        //....           dblHookEndLen
                Data.Write(s.intHookStart);         //....           intHookStart
                Data.Write(s.intHookEnd);           //....           intHookEnd
                Data.Write(s.dblDiam);              //....            dblDiam
                Data.Write(s.strSteel);             //....             strSteel (String)
                Data.Write(s.dblBend);              //....           dblBend
                Data.Write(s.dblHookBend);          //....           dblHookBend
                Data.Write(s.dblCover);             //....           dblCover
                Data.Write(s.intMaterialIdx);       //....           intMaterialIdx
                Data.Write(s.blnIsClosed);          //....            blnIsClosed (true or false)
                Data.Write(s.dblLapSpliceCoeff);	//....	         dblLapSpliceCoeff

                // The shape-specific block follows the whole base stirrup block, matching the
                // point in OnLoad after which SetStirrup is called.
                Data.Write(ShapeCode);				//....	         ShapeCode (String)
                if (ShapeDims != null) { REXSerialization.Serialize(Data, ShapeDims); }	//	 ShapeDims (object)


                if (InsPoint != null)
                {
                    Data.Write(InsPoint.Length);		//....           InsPoint (double[Length]) 
                    foreach (double d in InsPoint) { Data.Write(d); }
                }
                else { Data.Write(0);}

                if (Vector != null)
                {
                    Data.Write(Vector.Length);		//....           Vector (double[Length]) 
                    foreach (double d in Vector) { Data.Write(d); }
                }
                else { Data.Write(0); }

                // The four frame arrays are written in the order X, Y, Z, Origin, each as length
                // then values.
                if (TranRexLoc != null)
                {
                    Data.Write(TranRexLoc.BasisX.Length);		//....           TranRexLoc BasisX (double[Length]) 
                    foreach (double d in TranRexLoc.BasisX) { Data.Write(d); }
                    Data.Write(TranRexLoc.BasisY.Length);		//....           TranRexLoc BasisY (double[Length]) 
                    foreach (double d in TranRexLoc.BasisY) { Data.Write(d); }
                    Data.Write(TranRexLoc.BasisZ.Length);		//....           TranRexLoc BasisZ (double[Length]) 
                    foreach (double d in TranRexLoc.BasisZ) { Data.Write(d); }
                    Data.Write(TranRexLoc.Origin.Length);		//....           TranRexLoc Origin (double[Length]) 
                    foreach (double d in TranRexLoc.Origin) { Data.Write(d); }
                }
                Data.Write(AnalyticalType);         //....           AnalyticalType
                Data.Write(AnalyticalSubtype);      //....           AnalyticalSubtype

                // Hook flags and the normal were added in version 4; OnLoad reads them only when
                // the stored version is above 3.
                Data.Write(HookStart);              //    VERSION 4
                Data.Write(HookEnd);                 //    VERSION 4
                if (Normal != null)
                {
                    Data.Write(Normal.Length);                   //    VERSION 4
                    foreach (double d in Normal) { Data.Write(d); }
                }
                else { Data.Write(0); }

                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="Data">BinaryReader DATA</param>
        public bool OnLoad(ref BinaryReader Data)
        {
            // A version of 0 or below makes OnLoad return false after consuming only that one
            // integer.
            int iVersion = Data.ReadInt32();      //version
            if (iVersion > 0)
            {
                RnfStirrup s = GetStirrup();
                // Base fields are read into the stirrup from GetStirrup and handed back through
                // SetStirrup once complete.
                s.intNumPts = Data.ReadInt32();     //... intNumPts 

                int iDimListLen = Data.ReadInt32();     //... dblPointsDim (3 * intNumPts)
                s.dblPoints = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { s.dblPoints[i] = Data.ReadDouble(); }

                s.intNumOutlnPts = Data.ReadInt32();        //... intNumOutlnPts

                iDimListLen = Data.ReadInt32();     //... dblOutlineDim (3 * intNumOutlnPts)
                s.dblOutline = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { s.dblOutline[i] = Data.ReadDouble(); }

                iDimListLen = Data.ReadInt32();     //... dblHookDirStartDim (3)
                s.dblHookDirStart = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { s.dblHookDirStart[i] = Data.ReadDouble(); }

                iDimListLen = Data.ReadInt32();     //... dblHookDirEndDim (3)
                s.dblHookDirEnd = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { s.dblHookDirEnd[i] = Data.ReadDouble(); }

                iDimListLen = Data.ReadInt32();     //... dblNormalDim (3)
                s.dblNormal = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { s.dblNormal[i] = Data.ReadDouble(); }

                // Files of version 1 have no distribution direction here, so it is not read and
                // the stirrup keeps its previous value.
                if (iVersion > 1)
                {
                    iDimListLen = Data.ReadInt32();     //... dblDistributionDirDim (3)
                    s.dblDistributionDir = new double[iDimListLen];
                    for (int i = 0; i < iDimListLen; i++) { s.dblDistributionDir[i] = Data.ReadDouble(); }
                }

                s.dblHookStartLen = Data.ReadDouble();      //... dblHookStartLen
                s.dblHookEndLen = Data.ReadDouble();        //... dblHookEndLen

                s.intHookStart = Data.ReadInt32();      //... intHookStart
                s.intHookEnd = Data.ReadInt32();        //... intHookEnd

                s.dblDiam = Data.ReadDouble();          //... dblDiam

                s.strSteel = Data.ReadString();     //... strSteel

                s.dblBend = Data.ReadDouble();      //... dblBend
                s.dblHookBend = Data.ReadDouble();     //... dblHookBend
                s.dblCover = Data.ReadDouble();        //... dblCover
                s.intMaterialIdx = Data.ReadInt32();         //... intMaterialIdx
                s.blnIsClosed = Data.ReadBoolean();       //... blnIsClosed
                s.dblLapSpliceCoeff = Data.ReadDouble();//... dblLapSpliceCoeff

                // The base stirrup is stored back before the shape fields, whose read order
                // matches OnSave.
                SetStirrup(s);

                ShapeCode = Data.ReadString();      //... ShapeCode
                ShapeDims = (REXRebarShapeDimensions)REXSerialization.Deserialize(Data);     //... ShapeDims (object)

                iDimListLen = Data.ReadInt32();     //... InsPoint (double[Length])
                InsPoint = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { InsPoint[i] = Data.ReadDouble(); }

                iDimListLen = Data.ReadInt32();     //... Vector (double[Length])
                Vector = new double[iDimListLen];
                for (int i = 0; i < iDimListLen; i++) { Vector[i] = Data.ReadDouble(); }

                // A fresh transform is created and values are read into its existing axis and
                // origin arrays rather than new ones, so each stored length must fit those arrays.
                TranRexLoc = new TransformDbl();
                iDimListLen = Data.ReadInt32();     //... TranRexLoc BasisX (double[Length]) 
                for (int i = 0; i < iDimListLen; i++) { TranRexLoc.BasisX[i] = Data.ReadDouble(); }
                iDimListLen = Data.ReadInt32();     //... TranRexLoc BasisY (double[Length]) 
                for (int i = 0; i < iDimListLen; i++) { TranRexLoc.BasisY[i] = Data.ReadDouble(); }
                iDimListLen = Data.ReadInt32();     //... TranRexLoc BasisZ (double[Length]) 
                for (int i = 0; i < iDimListLen; i++) { TranRexLoc.BasisZ[i] = Data.ReadDouble(); }
                iDimListLen = Data.ReadInt32();     //... TranRexLoc Origin (double[Length])
                for (int i = 0; i < iDimListLen; i++) { TranRexLoc.Origin[i] = Data.ReadDouble(); }

                // Version 1 files have no analytical classification, so both values reset to 0.
                if (iVersion > 1)
                {
                    AnalyticalType = Data.ReadInt32();
                    AnalyticalSubtype = Data.ReadInt32();    //...                             VERSION 2
                }
                else
                {
                    AnalyticalType = 0;
                    AnalyticalSubtype = 0;
                }
                // Files older than version 4 have no own hook flags or normal, so they are taken
                // from the loaded base stirrup; the copy expects its normal to be non-null and at
                // most three long.
                if (iVersion > 3)
                {
                    HookStart = Data.ReadInt32();
                    HookEnd = Data.ReadInt32();                   //    VERSION 4
                    iDimListLen = Data.ReadInt32();     //... Normal (double[Length])
                    Normal = new double[iDimListLen];
                    for (int i = 0; i < iDimListLen; i++) { Normal[i] = Data.ReadDouble(); }
                }
                else
                {
                    HookStart = s.intHookStart;
                    HookEnd = s.intHookEnd;
                    Normal = new double[3];
                    s.dblNormal.CopyTo(Normal, 0);
                }

                return true;
            }
            else { return false; }
        }

        /// <summary>
        /// Gets predefined dictionary of shape parameters for existing stirrup shape
        /// </summary>
        public void GetShapeParDict(out SortedList<string, double> lst)
        {
            // Only dimensions above 0.0001 are listed, so zero or negative letters are left out;
            // with A = 0.3, B = 0 and C = 0.00005, the list holds only A. Calling this with a null
            // ShapeDims throws.
            double tol = 0.0001;
            // The sorted list orders keys alphabetically, and each letter is added at most once,
            // so Add never meets a duplicate key.
            lst = new SortedList<string, double>();
            if (ShapeDims.A > tol) { lst.Add("A", ShapeDims.A); }
            if (ShapeDims.B > tol) { lst.Add("B", ShapeDims.B); }
            if (ShapeDims.C > tol) { lst.Add("C", ShapeDims.C); }
            if (ShapeDims.D > tol) { lst.Add("D", ShapeDims.D); }
            if (ShapeDims.E > tol) { lst.Add("E", ShapeDims.E); }
            if (ShapeDims.F > tol) { lst.Add("F", ShapeDims.F); }
            if (ShapeDims.G > tol) { lst.Add("G", ShapeDims.G); }
            if (ShapeDims.H > tol) { lst.Add("H", ShapeDims.H); }
            if (ShapeDims.J > tol) { lst.Add("J", ShapeDims.J); }
            if (ShapeDims.K > tol) { lst.Add("K", ShapeDims.K); }
            if (ShapeDims.L > tol) { lst.Add("L", ShapeDims.L); }
            if (ShapeDims.O > tol) { lst.Add("O", ShapeDims.O); }
            if (ShapeDims.R > tol) { lst.Add("R", ShapeDims.R); }
            if (ShapeDims.Z > tol) { lst.Add("Z", ShapeDims.Z); }
        }

        /// <summary>
        /// Equals and GetHashCode use the base class, not the tolerance checks in the == operator,
        /// so Equals and == can give different results for the same pair.
        /// </summary>
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
