using System;
using System.Collections.Generic;
using Galrivo.Common;
using REX.Common.Geometry;

namespace REX.Common.Reinforcement
{
    /// <summary>
    /// Covers reinforcement bars for defining covers on bar nodes or along bar.
    /// </summary>
    internal class RnfCover
    {
        /// <summary>
        /// Distance of cover point on a bar, from begininig of bar.
        /// Inactive if NULL state.
        /// </summary>
        public double Distance { get; set; }
        /// <summary>
        /// State of cover point - enum: "NULL", "PLUS", "MINUS".
        /// NULL state used for disactive cover, this covees no distance or disactive cover conditions - no covers to right or left of bar at the node.
        /// </summary>
        public ERnfCoverState State { get; set; }
            
        public RnfCover()
        {
        }

        public RnfCover(double distance, ERnfCoverState state)
        {
            this.Distance = distance;
            this.State = state;
        }

        /// <summary>
        /// Multiplies distances in an array of covers.
        /// </summary>
        /// <param name="cover">Array of process covers.</param>
        /// <param name="multiplier">Multiplier for covers.</param>
        public static void ConvertDistances(ref RnfCover[] cover, double multiplier)
        {
            // A null array does nothing and a null element throws. The RnfCover objects are scaled
            // in place, so any other array holding the same objects sees the new Distance.
            if (cover != null)
            {
                for (int i = 0; i < cover.Length; i++)
                {
                    cover[i].Distance *= multiplier;
                }
            }
        }

        /// <summary>
        /// Copies the node and side covers of a stirrup.
        /// </summary>
        /// <param name="stirrup">Source stirrup.</param>
        /// <param name="covNode">Copy of node covers, null if none.</param>
        /// <param name="covSide">Copy of side covers, null if none.</param>
        public static void GetCovers(RnfStirrup stirrup, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            // The arrays and their RnfCover objects are new, so scaling the copies leaves the
            // stirrup's covers as they are.
            covNode = null;
            covSide = null;
            if(stirrup.CoverNode != null)
            {
                covNode = Array.ConvertAll(stirrup.CoverNode, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
            if (stirrup.CoverSide != null)
            {
                covSide = Array.ConvertAll(stirrup.CoverSide, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
        }


        public static void GetCovers(RnfBar bar, out RnfCover[] covNode, out RnfCover[] covSide)
        {
            // The arrays and their RnfCover objects are new, so scaling the copies leaves the
            // bar's covers as they are.
            covNode = null;
            covSide = null;
            if (bar.CoverNode != null)
            {
                covNode = Array.ConvertAll(bar.CoverNode, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
            if (bar.CoverSide != null)
            {
                covSide = Array.ConvertAll(bar.CoverSide, Cover => (RnfCover)Cover?.MemberwiseClone());
            }
        }

        /// <summary>
        /// A single shared instance. A change to it reaches every user of Null.
        /// </summary>
        private static RnfCover nullCover = new RnfCover(0, ERnfCoverState.NULL);
        public static RnfCover Null
        {
            get { return RnfCover.nullCover; }
        }
    }

    /// <summary>
    /// Represents one rebar.
    /// </summary>
    internal struct RnfBar
    {
        /// <summary>
        /// ID of this bar.
        /// </summary>
        public int intID;

        /// <summary>
        /// Centerline points of this bar. Coordinates are in Revit global coordinate system.      
        /// </summary>
        public double[] dblPoints;

        /// <summary>
        /// Number of points in centerline array of points.
        /// </summary>
        public int intNumPts;

        /// <summary>
        /// Outline points of the rebar. Use it for Revit or SAP/SAFE import.
        /// Coordinates are in Revit global coordinate system.
        /// </summary>
        public double[] dblOutline;

        /// <summary>
        /// Number of outline points, related to dblOutline.
        /// </summary>
        public int intNumOutlnPts;

        /// <summary>
        /// Type of the bar steel.
        /// </summary>
        public string strSteel;

        /// <summary>
        /// Diameter of the bar.
        /// </summary>
        public double dblDiam;

        /// <summary>
        /// Start hook type. Warning: use REX.Common.Reinforcement.ReinforcingTypeNames as type names!
        /// </summary>
        public int intHookStart;

        /// <summary>
        /// End hook type. Warning: use REX.Common.Reinforcement.ReinforcingTypeNames as type names!        
        /// </summary>
        public int intHookEnd;

        /// <summary>
        /// Length of the start hook in cm.
        /// </summary>
        public double dblHookStartLen;

        /// <summary>
        /// Length of the end hook in cm.
        /// </summary>
        public double dblHookEndLen;

        /// <summary>
        /// Start hook initial direction in 3D.
        /// </summary>
        public double[] dblHookDirStart;

        /// <summary>
        /// End hook initial direction in 3D.
        /// </summary>
        public double[] dblHookDirEnd;

        /// <summary>
        /// /// Transverse direction of the bar. Bar can be moved along it when distributing
        /// </summary>
        public double[] dblDistributionDir;
        /// <summary>
        /// Unit vector set by the full AREXRnfBar constructor from the start hook direction and the
        /// first segment. It stays null when their product is 0.001 long or shorter.
        /// </summary>
        public double[] dblNormal;
        /// <summary>
        /// Cover > (simple cover for the whole bar)
        /// </summary>
        public double dblCover;
        /// <summary>
        /// Bend of the bar. >
        /// </summary>
        public double dblBend;
        /// <summary>
        /// Hook bend of the bar. >
        /// </summary>
        public double dblHookBend;
        /// <summary>
        /// Length of the whole bar rounded to int by the table rounding.
        /// </summary>
        public double dblLength;
        public int intMaterialIdx;
        /// <summary>
        /// With the side-cover constructor, CoverNode has two entries and CoverSide has intNumPts +
        /// 1.
        /// </summary>
        public RnfCover[] CoverNode;
        public RnfCover[] CoverSide;
        /// <summary>
        /// The parameterless AREXRnfBar constructor sets this to true; a default RnfBar has false.
        /// </summary>
        public bool Visible;

        /// <summary>
        /// Checks if two rebars are the same. Doesn't check weight.
        /// </summary>
        /// <param name="bar1">One rebar.</param>
        /// <param name="bar2">Another rebar.</param>
        /// <returns>True if rebars are the same.</returns>
        public static bool operator ==(RnfBar bar1, RnfBar bar2)
        {
            // This one tolerance is used for every compared double, diameters and bends included.
            // strSteel, dblCover, hook lengths, dblLength, outline coordinates, covers, intID and
            // Visible are not compared.
            const double eps = REXGeometry.EpsilonRadian;
        
            if (bar1 != null && bar2 != null) 
            {
                // 1. Перевірка скалярних параметрів
                if (Math.Abs(bar1.dblDiam - bar2.dblDiam) > eps) return false;
                if (Math.Abs(bar1.dblBend - bar2.dblBend) > eps) return false;
                if (Math.Abs(bar1.dblHookBend - bar2.dblHookBend) > eps) return false;
                if (bar1.intMaterialIdx != bar2.intMaterialIdx) return false;
            
                // 2. Перевірка цілочисельних індексів/типів
                if (bar1.intNumPts != bar2.intNumPts) return false;
                if (bar1.intNumOutlnPts != bar2.intNumOutlnPts) return false;
                if (bar1.intHookStart != bar2.intHookStart) return false;
                if (bar1.intHookEnd != bar2.intHookEnd) return false;

                // 3. Перевірка векторів
            
                // Нормаль
                if (bar1.dblNormal != null && bar2.dblNormal != null)
                {
                    // Reached only when both normals exist; a null on either side counts as a
                    // match. The same holds for the three vectors below, and each vector needs at
                    // least 3 entries.
                    if (Math.Abs(bar1.dblNormal[0] - bar2.dblNormal[0]) > eps) return false;
                    if (Math.Abs(bar1.dblNormal[1] - bar2.dblNormal[1]) > eps) return false;
                    if (Math.Abs(bar1.dblNormal[2] - bar2.dblNormal[2]) > eps) return false;
                }

                if (bar1.dblHookDirStart != null && bar2.dblHookDirStart != null)
                {
                    if (Math.Abs(bar1.dblHookDirStart[0] - bar2.dblHookDirStart[0]) > eps) return false;
                    if (Math.Abs(bar1.dblHookDirStart[1] - bar2.dblHookDirStart[1]) > eps) return false;
                    if (Math.Abs(bar1.dblHookDirStart[2] - bar2.dblHookDirStart[2]) > eps) return false;
                }
            
                if (bar1.dblHookDirEnd != null && bar2.dblHookDirEnd != null)
                {
                    if (Math.Abs(bar1.dblHookDirEnd[0] - bar2.dblHookDirEnd[0]) > eps) return false;
                    if (Math.Abs(bar1.dblHookDirEnd[1] - bar2.dblHookDirEnd[1]) > eps) return false;
                    if (Math.Abs(bar1.dblHookDirEnd[2] - bar2.dblHookDirEnd[2]) > eps) return false;
                }

                // Напрямок розподілу
                if (bar1.dblDistributionDir != null && bar2.dblDistributionDir != null)
                {
                    if (Math.Abs(bar1.dblDistributionDir[0] - bar2.dblDistributionDir[0]) > eps) return false;
                    if (Math.Abs(bar1.dblDistributionDir[1] - bar2.dblDistributionDir[1]) > eps) return false;
                    if (Math.Abs(bar1.dblDistributionDir[2] - bar2.dblDistributionDir[2]) > eps) return false;
                }
            
                // 4. Перевірка масиву точок (dblPoints)
                if (bar1.dblPoints != null && bar2.dblPoints != null)
                {
                    // Перевірка довжини масиву
                    if (bar1.dblPoints.Length != bar2.dblPoints.Length) return false;
                
                    int ptsCount = (bar1.dblPoints.Length + 1) / 3;
                
                    // Points are compared through DistPts results for each index pair on both
                    // bars, not coordinate by coordinate.
                    AREXRnfUtil utils = new AREXRnfUtil();
                
                    for (int i = 0; i < ptsCount - 1; i++)
                    {
                        double dist1 = utils.DistPts(bar1.dblPoints, i + 1, i + 2);
                        double dist2 = utils.DistPts(bar2.dblPoints, i + 1, i + 2);
                    
                        if (Math.Abs(dist1 - dist2) > eps) return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Checks if two rebars are different.
        /// </summary>
        /// <param name="bar1">One rebar.</param>
        /// <param name="bar2">Another rebar.</param>
        /// <returns>True if rebars are different.</returns>
        public static bool operator !=(RnfBar bar1, RnfBar bar2)
        {
            // The exact negation of ==, so it uses the same tolerance and ignores the same fields.
            if (bar1 == bar2)
                return false;
            else
                return true;
        }

        #region Hook Sequence
        /// <summary>
        ///     Replaces Start and End hooks.
        /// </summary>
        /// <see cref="REX.Common.Reinforcement.ReinforcingTypeNames">Names of types of reinforcing elements and other accompanying steel products</see>
        public void ReplaceHooks()
        {
            double tempDouble;
            // Only hook data is swapped; point order, outline and covers stay as they are. As a
            // struct method it changes only the value it is called on.
            int intHook = this.intHookStart;
            this.intHookStart = this.intHookEnd;
            this.intHookEnd = intHook;

            tempDouble = this.dblHookStartLen;
            this.dblHookStartLen = this.dblHookEndLen;
            this.dblHookEndLen = tempDouble;

            double[] tempVec;
            if (this.dblHookDirStart != null)
            {
                // Fresh arrays keep start and end from sharing one instance after the swap and
                // leave the old arrays untouched for other holders. Each direction may have at
                // most 3 entries, or CopyTo throws.
                tempVec = new double[3];
                this.dblHookDirStart.CopyTo(tempVec, 0);
            }
            else
                tempVec = null;

            if (this.dblHookDirEnd != null)
            {
                this.dblHookDirStart = new double[3];
                this.dblHookDirEnd.CopyTo(this.dblHookDirStart, 0);
            }
            else
                this.dblHookDirStart = null;

            if (tempVec != null)
            {
                this.dblHookDirEnd = new double[3];
                tempVec.CopyTo(this.dblHookDirEnd, 0);
            }
            else
                this.dblHookDirEnd = null;
        }
        #endregion

        #region Local Coordinates System

        /// <summary>
        /// Transforms rebar arrays. Does not transform weight.
        /// Important! This method doesn't transform diameter!
        /// </summary>
        public void Transform(TransformDbl tran)
        {
            // A null transform leaves the bar unchanged, and arrays with fewer than 3 values are
            // skipped. Diameter, hook lengths, dblLength and covers are not transformed. The
            // fields reassigned are those of the value it is called on, so calling it on a GetBar
            // result does not move the bar held by AREXRnfBar.
            if (tran != null)
            {
                if ((dblPoints != null) && (dblPoints.GetLength(0) > 2))
                {
                    dblPoints = REXGeometry.TransformManyPt2Local(dblPoints, tran);
                }
                if ((dblOutline != null) && (dblOutline.GetLength(0) > 2))
                {
                    dblOutline = REXGeometry.TransformManyPt2Local(dblOutline, tran);
                }
                if ((dblHookDirStart != null) && (dblHookDirStart.GetLength(0) > 2))
                {
                    dblHookDirStart = REXGeometry.TransformVector2Local(dblHookDirStart, tran);
                }
                if ((dblHookDirEnd != null) && (dblHookDirEnd.GetLength(0) > 2))
                {
                    dblHookDirEnd = REXGeometry.TransformVector2Local(dblHookDirEnd, tran);
                }
                if ((dblDistributionDir != null) && (dblDistributionDir.GetLength(0) > 2))
                {
                    dblDistributionDir = REXGeometry.TransformVector2Local(dblDistributionDir, tran);
                }
                if ((dblNormal != null) && (dblNormal.GetLength(0) > 2))
                {
                    dblNormal = REXGeometry.TransformVector2Local(dblNormal, tran);
                }
            }
        }

        /// <summary>
        /// Standard method.
        /// </summary>
        /// <param name="obj">Standard parameter.</param>
        /// <returns>Standard parameter.</returns>
        public override bool Equals(object obj)
        {
            // Keeps the default value-type Equals, which does not use the tolerance of ==.
            return base.Equals(obj);
        }

        /// <summary>
        /// Standard method.
        /// </summary>
        /// <returns>Standard parameter.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Represents one rebar.
    /// </summary>
    internal class AREXRnfBar
    {

        /// <summary>
        /// RnfBar object.
        /// </summary>
        protected RnfBar rcBar;
        /// <summary>
        /// Initial state of the object.
        /// </summary>
        public AREXRnfBar()
        {
            // Fields start at their defaults; only Visible is set.
            rcBar = new RnfBar();
            rcBar.Visible = true;
        }

        /// <summary>
        /// Creates a new bar.
        /// </summary>
        /// <param name="_dPts">Coordinates of the bar points.</param>
        /// <param name="_dDir">Coordinates of one of the rotation faces (zero - all points lie in a plane - along XZ).</param>
        /// <param name="_nPts">The number of points.</param>
        /// <param name="_hookStart">Hook type, beginning, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_hookEnd">End hook type, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_Diam">Rebar diameter.</param>
        /// <param name="_Steel">Type of steel (see methods HelperRnfFd)</param>
        /// <param name="_Bend">The bend diameter exceeds the diameter of the rod.</param>
        /// <param name="_HookBend">Diameter of the bar hook in units of its diameter.</param>
        /// <param name="_Material"></param>
        public AREXRnfBar(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material) :

            this(_dPts, _dDistributionDir, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam,
            _Steel, _Bend, _HookBend, _Material, 0, 0)
        {
        }

        /// <summary>
        /// Creates a new bar.
        /// </summary>
        /// <param name="_dPts">Coordinates of the bar points.</param>
        /// <param name="_nPts">The number of points.</param>
        /// <param name="_hookStart">Hook type, beginning, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_hookEnd">End hook type, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_Diam">Rebar diameter.</param>
        /// <param name="_Steel">Type of steel (see methods HelperRnfFd)</param>
        /// <param name="_Bend">The bend diameter exceeds the diameter of the rod.</param>
        /// <param name="_HookBend">Diameter of the bar hook in units of its diameter.</param>
        /// <param name="_Material"></param>
        public AREXRnfBar(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material, double _dblHookStartLen, double _dblHookEndLen) :
            this(_dPts, _dDistributionDir, _dHookDirStart, _dHookDirEnd, _nPts,
            _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material, _dblHookStartLen, _dblHookEndLen, null, null)
        {

        }

        /// <summary>
        /// Creates a new bar.
        /// </summary>
        /// <param name="_dPts">Coordinates of the bar points.</param>
        /// <param name="_nPts">The number of points.</param>
        /// <param name="_hookStart">Hook type, beginning, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_hookEnd">End hook type, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_Diam">Rebar diameter.</param>
        /// <param name="_Steel">Type of steel (see methods HelperRnfFd)</param>
        /// <param name="_Bend">The bend diameter exceeds the diameter of the rod.</param>
        /// <param name="_HookBend">Diameter of the bar hook in units of its diameter.</param>
        /// <param name="_Material"></param>
        public AREXRnfBar(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material, double _dblHookStartLen, double _dblHookEndLen, double sideCover) :
            this(_dPts, _dDistributionDir, _dHookDirStart, _dHookDirEnd, _nPts,
            _hookStart, _hookEnd, _Diam, _Steel, _Bend, _HookBend, _Material, _dblHookStartLen, _dblHookEndLen, null, null)
        {
            // One instance with PLUS state fills both node entries and every side entry, so a
            // change made through one entry shows in all.
            RnfCover cover = new RnfCover(sideCover, ERnfCoverState.PLUS);
            rcBar.CoverNode = new RnfCover[] { cover, cover };
            // One side entry more than the point count, e.g. 4 points give 5 entries. intNumPts is
            // already set by the chained constructor.
            rcBar.CoverSide = new RnfCover[rcBar.intNumPts+1];
            for(int i=0,j= rcBar.CoverSide.Length;i<j;i++)
            {
                rcBar.CoverSide[i] = cover;
            }
        }

        /// <summary>
        /// Creates a new bar.
        /// </summary>
        public AREXRnfBar(double[] _dPts, double[] _dDistributionDir, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material, double _dblHookStartLen, double _dblHookEndLen, RnfCover[] covNode, RnfCover[] covSide)
            : this()
        {
            // All array arguments must be non-null. The outline starts as a copy of the centerline
            // with the same point count.
            rcBar.dblPoints = new double[_dPts.Length];
            _dPts.CopyTo(rcBar.dblPoints, 0);
            rcBar.intNumPts = _nPts;
            rcBar.dblOutline = new double[_dPts.Length];
            _dPts.CopyTo(rcBar.dblOutline, 0);
            rcBar.intNumOutlnPts = _nPts;

            rcBar.dblDistributionDir = new double[_dDistributionDir.Length];
            _dDistributionDir.CopyTo(rcBar.dblDistributionDir, 0);

            rcBar.dblHookDirStart = new double[_dHookDirStart.Length];
            _dHookDirStart.CopyTo(rcBar.dblHookDirStart, 0);
            rcBar.dblHookDirEnd = new double[_dHookDirEnd.Length];
            _dHookDirEnd.CopyTo(rcBar.dblHookDirEnd, 0);

            // _dPts needs at least 6 values; the first two points give the first segment.
            GALRIVOVector vec0 = new GALRIVOVector(new GALRIVOPoint(rcBar.dblPoints[0], rcBar.dblPoints[1], rcBar.dblPoints[2]),
                new GALRIVOPoint(rcBar.dblPoints[3], rcBar.dblPoints[4], rcBar.dblPoints[5]));
            GALRIVOVector vec1 = GALRIVOVector.ProductVector(
                new GALRIVOVector(rcBar.dblHookDirStart), vec0);
            // At 0.001 or shorter, dblNormal stays null; otherwise it stores the unit vector.
            if (vec1.Length > 0.001)
            {
                rcBar.dblNormal = vec1.Unitary.ToArray();
            }

            rcBar.intHookStart = _hookStart;
            rcBar.intHookEnd = _hookEnd;

            rcBar.dblHookStartLen = _dblHookStartLen;
            rcBar.dblHookEndLen = _dblHookEndLen;

            rcBar.dblDiam = _Diam;
            rcBar.strSteel = _Steel;
            rcBar.dblBend = _Bend;
            rcBar.dblHookBend = _HookBend;
            // dblCover starts at 0. dblLength and intID are not set here, so they stay 0.
            rcBar.dblCover = 0;

            rcBar.intMaterialIdx = _Material;
            // Null covers leave CoverNode and CoverSide null. Given arrays are copied, but their
            // RnfCover objects are shared with the caller.
            if(covNode!=null)
            {
                rcBar.CoverNode = new RnfCover[covNode.Length];
                covNode.CopyTo(rcBar.CoverNode, 0);
            }
            if (covSide != null)
            {
                rcBar.CoverSide = new RnfCover[covSide.Length];
                covSide.CopyTo(rcBar.CoverSide, 0);
            }
        }

        /// <summary>
        /// Creates a new bar.
        /// </summary>
        /// <param name="_dPts">Coordinates of the bar points.</param>
        /// <param name="_dDir">Coordinates of one of the rotation faces (zero - all points lie in a plane - along XZ).</param>
        /// <param name="_nPts">The number of points.</param>
        /// <param name="_hookStart">Hook type, beginning, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_hookEnd">End hook type, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_Diam">Rebar diameter.</param>
        /// <param name="_Steel">Type of steel (see methods HelperRnfFd)</param>
        /// <param name="_Bend">The bend diameter exceeds the diameter of the rod.</param>
        /// <param name="_HookBend">Diameter of the bar hook in units of its diameter.</param>
        /// <param name="_Material"></param>
        public AREXRnfBar(double[] _dPts, double[] _dHookDirStart, double[] _dHookDirEnd, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material) :
            this(_dPts, _dHookDirStart, _dHookDirStart, _dHookDirEnd, _nPts, _hookStart, _hookEnd, _Diam,
            _Steel, _Bend, _HookBend, _Material)
        {
        }

        /// <summary>
        /// Creates a new rebar.
        /// </summary>
        /// <param name="_dPts">Coordinates of the bar points.</param>
        /// <param name="_nPts">The number of points.</param>
        /// <param name="_hookStart">Hook type, beginning, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_hookEnd">End hook type, appropriate type RINFORCING_CONST hook.</param>
        /// <param name="_Diam">Rebar diameter.</param>
        /// <param name="_Steel">Type of steel (see methods HelperRnfFd)</param>
        /// <param name="_Bend">The bend diameter exceeds the diameter of the rod.</param>
        /// <param name="_HookBend">Diameter of the bar hook in units of its diameter.</param>
        /// <param name="_Material"></param>
        public AREXRnfBar(double[] _dPts, double[] _dHookDir, int _nPts, int _hookStart, int _hookEnd, double _Diam,
            string _Steel, double _Bend, double _HookBend, int _Material) :
            this(_dPts, _dHookDir, _dHookDir, _nPts, _hookStart, _hookEnd, _Diam,
            _Steel, _Bend, _HookBend, _Material)
        {
        }

        /// <summary>
        /// Creates a duplicate of bar.
        /// </summary>
        /// <param name="Source">Source bar for duplication.</param>
        public AREXRnfBar(AREXRnfBar Source)
        {
            // Does not chain to the parameterless constructor, so Visible is copied rather than
            // set to true. intID is not copied and stays 0. dblPoints and dblOutline must be
            // non-null.
            rcBar = new RnfBar();
            RnfBar barSource = Source.GetBar();
            this.rcBar.dblPoints = new double[barSource.dblPoints.Length];
            barSource.dblPoints.CopyTo(this.rcBar.dblPoints, 0);
            this.rcBar.intNumPts = barSource.intNumPts;
            this.rcBar.dblOutline = new double[barSource.dblOutline.Length];
            barSource.dblOutline.CopyTo(this.rcBar.dblOutline, 0);
            this.rcBar.intNumOutlnPts = barSource.intNumOutlnPts;
            if (barSource.dblNormal != null)
            {
                this.rcBar.dblNormal = new double[barSource.dblNormal.Length];
                barSource.dblNormal.CopyTo(this.rcBar.dblNormal, 0);
            }
            else
                this.rcBar.dblNormal = null;

            if (barSource.dblDistributionDir != null)
            {
                this.rcBar.dblDistributionDir = new double[barSource.dblDistributionDir.Length];
                barSource.dblDistributionDir.CopyTo(this.rcBar.dblDistributionDir, 0);
            }
            else
                this.rcBar.dblDistributionDir = null;

            if (barSource.dblHookDirStart != null)
            {
                this.rcBar.dblHookDirStart = new double[barSource.dblHookDirStart.Length];
                barSource.dblHookDirStart.CopyTo(this.rcBar.dblHookDirStart, 0);
            }
            else
                this.rcBar.dblHookDirStart = null;

            if (barSource.dblHookDirEnd != null)
            {
                this.rcBar.dblHookDirEnd = new double[barSource.dblHookDirEnd.Length];
                barSource.dblHookDirEnd.CopyTo(this.rcBar.dblHookDirEnd, 0);
            }
            else
                this.rcBar.dblHookDirEnd = null;

            this.rcBar.intHookStart = barSource.intHookStart;
            this.rcBar.intHookEnd = barSource.intHookEnd;

            this.rcBar.dblDiam = barSource.dblDiam;
            this.rcBar.strSteel = barSource.strSteel;
            this.rcBar.dblBend = barSource.dblBend;
            this.rcBar.dblHookBend = barSource.dblHookBend;
            this.rcBar.dblCover = barSource.dblCover;

            this.rcBar.intMaterialIdx = barSource.intMaterialIdx;
            this.rcBar.dblHookStartLen = barSource.dblHookStartLen;
            this.rcBar.dblHookEndLen = barSource.dblHookEndLen;
            this.rcBar.dblHookBend = barSource.dblHookBend;
            this.rcBar.dblLength = barSource.dblLength;
            // Only the cover arrays are new; the RnfCover objects are shared with the source.
            if (barSource.CoverNode != null)
            {
                rcBar.CoverNode = new RnfCover[barSource.CoverNode.Length];
                barSource.CoverNode.CopyTo(rcBar.CoverNode, 0);
            }
            if (barSource.CoverSide != null)
            {
                rcBar.CoverSide = new RnfCover[barSource.CoverSide.Length];
                barSource.CoverSide.CopyTo(rcBar.CoverSide, 0);
            }

            this.rcBar.Visible = barSource.Visible;
        }

        /// <summary>
        ///  Creates a duplicate of bar.
        /// </summary>
        /// <param name="Source">Source bar for duplication.</param>
        public AREXRnfBar(RnfBar Source)
        {
            // Same field copy as the AREXRnfBar overload. intID is not copied, and dblPoints and
            // dblOutline must be non-null.
            this.rcBar = new RnfBar();
            this.rcBar.dblPoints = new double[Source.dblPoints.Length];
            Source.dblPoints.CopyTo(this.rcBar.dblPoints, 0);
            this.rcBar.intNumPts = Source.intNumPts;
            this.rcBar.dblOutline = new double[Source.dblOutline.Length];
            Source.dblOutline.CopyTo(this.rcBar.dblOutline, 0);
            this.rcBar.intNumOutlnPts = Source.intNumOutlnPts;
            if (Source.dblNormal != null)
            {
                this.rcBar.dblNormal = new double[Source.dblNormal.Length];
                Source.dblNormal.CopyTo(this.rcBar.dblNormal, 0);
            }
            else
                this.rcBar.dblNormal = null;

            if (Source.dblDistributionDir != null)
            {
                this.rcBar.dblDistributionDir = new double[Source.dblDistributionDir.Length];
                Source.dblDistributionDir.CopyTo(this.rcBar.dblDistributionDir, 0);
            }
            else
                this.rcBar.dblDistributionDir = null;

            if (Source.dblHookDirStart != null)
            {
                this.rcBar.dblHookDirStart = new double[Source.dblHookDirStart.Length];
                Source.dblHookDirStart.CopyTo(this.rcBar.dblHookDirStart, 0);
            }
            else
                this.rcBar.dblHookDirStart = null;

            if (Source.dblHookDirEnd != null)
            {
                this.rcBar.dblHookDirEnd = new double[Source.dblHookDirEnd.Length];
                Source.dblHookDirEnd.CopyTo(this.rcBar.dblHookDirEnd, 0);
            }
            else
                this.rcBar.dblHookDirEnd = null;

            this.rcBar.intHookStart = Source.intHookStart;
            this.rcBar.intHookEnd = Source.intHookEnd;

            this.rcBar.dblDiam = Source.dblDiam;
            this.rcBar.strSteel = Source.strSteel;
            this.rcBar.dblBend = Source.dblBend;
            this.rcBar.dblHookBend = Source.dblHookBend;
            this.rcBar.dblCover = Source.dblCover;

            this.rcBar.intMaterialIdx = Source.intMaterialIdx;
            this.rcBar.dblHookStartLen = Source.dblHookStartLen;
            this.rcBar.dblHookEndLen = Source.dblHookEndLen;
            this.rcBar.dblHookBend = Source.dblHookBend;
            this.rcBar.dblLength = Source.dblLength;
            if (Source.CoverNode != null)
            {
                rcBar.CoverNode = new RnfCover[Source.CoverNode.Length];
                Source.CoverNode.CopyTo(rcBar.CoverNode, 0);
            }
            if (Source.CoverSide != null)
            {
                rcBar.CoverSide = new RnfCover[Source.CoverSide.Length];
                Source.CoverSide.CopyTo(rcBar.CoverSide, 0);
            }
            this.rcBar.Visible = Source.Visible;
        }

        /// <summary>
        /// Retrieves RnfBar object.
        /// </summary>
        public RnfBar GetBar()
        {
            // Returns a copy of the struct whose arrays are the same instances. Editing array
            // elements changes this bar. Reassigning fields, or calling Transform or ReplaceHooks
            // on the copy, does not.
            return rcBar;
        }

        /// <summary>
        /// Sets this parameters to RnfBar parameters.
        /// </summary>
        public void SetBar(RnfBar Source)
        {
            // Stores the struct as given; its arrays stay shared with the caller's value.
            rcBar = Source;
        }

        #region Transformation Methods

        /// <summary>
        /// Virtual method for transformation of rebar from one coordinate system to another.
        /// </summary>
        /// <param name="tran">
        /// Transformation object with appropriate start and end coordinate systems.
        /// Can be nullif no transformation required. (e.g. both locations are in world CS.)
        /// </param>
        public virtual void Transform(TransformDbl tran)
        {
            // Acts on the stored field, so the change persists, unlike calling RnfBar.Transform on
            // a GetBar result.
            rcBar.Transform(tran);
        }
        #endregion

        #region Object Methods

        /// <summary>
        /// Checks if two rebars are the same.
        /// </summary>
        /// <param name="bar1">One rebar.</param>
        /// <param name="bar2">Another rebar.</param>
        /// <returns>True if rebars are the same.</returns>
        public static bool operator ==(AREXRnfBar bar1, AREXRnfBar bar2)
        {
            // Uses the tolerance rules and field selection of RnfBar ==.
            if (object.ReferenceEquals(bar1, bar2))
                return true;
            if (object.ReferenceEquals(bar1, null) || object.ReferenceEquals(bar2, null))
                return false;
            return (bar1.GetBar() == bar2.GetBar());
        }

        /// <summary>
        /// Checks if two rebars are different.
        /// </summary>
        /// <param name="bar1">One rebar.</param>
        /// <param name="bar2">Another rebar.</param>
        /// <returns>True if rebars are different.</returns>
        public static bool operator !=(AREXRnfBar bar1, AREXRnfBar bar2)
        {
            if (bar1 == bar2)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Standard method.
        /// </summary>
        /// <param name="obj">Standard parameter.</param>
        /// <returns>Standard parameter.</returns>
        public override bool Equals(object obj)
        {
            // Reference equality is kept, so Equals and hash-based collections do not follow ==.
            return base.Equals(obj);
        }

        /// <summary>
        /// Standard method.
        /// </summary>
        /// <returns>Standard parameter.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
    }

}
