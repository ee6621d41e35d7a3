using RBCTCOMSERVERLib;

namespace Galrivo.Common.Reinforcement
{
    /// <summary>
    /// Abstract class for Reinforcement objects in Plane.
    /// </summary>
    public abstract class GALRIVORnfDistrPt : GALRIVORnfEntity
    {
        /// <summary>
        /// Placement points of the single bars, one bar per point.
        /// </summary>
        protected GALRIVOPointArray objPoints;
        protected long BarID;

        /// <summary>
        /// Initializes a new instance of the <see cref="GALRIVORnfDistrPt"/> class.
        /// </summary>
        /// <param name="_sys">The _sys.</param>
        /// <param name="_sAreaName">Name of the _s area.</param>
        public GALRIVORnfDistrPt(GALRIVOSystem _sys, string _sAreaName) : base(_sys , _sAreaName)
        {

        }

        /// <summary>
        /// Gets the points.
        /// </summary>
        /// <value>
        /// The points.
        /// </value>
        public GALRIVOPointArray Points
        {
            get { return objPoints; }
        }

        /// <summary>
        /// Keys the factory uses in the parameter list passed to the constructors.
        /// </summary>
        public struct PAR
        {
            public const string POINTS_PTA = "POINTS";
            public const string BARID_LONG = "BARID";
            public const string DIAM_DBL = "DIAMETER";
            public const string LENGTH_DBL = "LENGTH";
            public const string STEEL_STR = "STEEL";
            public const string PRINCIPAL_BOOL = "PRINCIPAL";
        }
    }
}
