using System.IO;
using Autodesk.REX.Framework;
using REX.Common;

namespace REX.DSteelConnTie
{
    /// <summary>
    /// Module results
    /// </summary>
    class Results : REXResults
    {
        #region Results

         public  double C;
         public  double D;

        #endregion

        #region Access
        
        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="Ext">Pointer to the extension</param>
        public Results(REXExtension Ext)
            : base(Ext)
        {
            // Raise this when fields are added to OnSave, and guard the new reads in OnLoad by the
            // new version.
            VersionCurrent = 1;    // Current data and results version (used to load prior versions)
        }

        /// <summary>
        /// Initialization of data members
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Any other units system leaves C and D unchanged.
            if (UnitsSystem == REXUnitsSystemType.keEnglish)
            {
                C = 0.0;
                D = 0.0;
            }
            else if (UnitsSystem == REXUnitsSystemType.keMetric)
            {
                C = 0.0;
                D = 0.0;
            }
        }

        /// <summary>
        /// Save of data members
        /// </summary>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            // C then D are written in this order; OnLoad reads them back in the same order, so
            // both must change together.
            Data.Write(C);
            Data.Write(D);

            return true;
        }

        /// <summary>
        /// Load of data members
        /// </summary>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            // Older saved projects (VersionLoaded below 1) carry no results, so C and D keep their
            // default values.
            if (VersionLoaded >= 1)
            {
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }

            return true;
        }

        #endregion
    }
}
