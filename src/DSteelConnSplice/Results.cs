/*
 * Keeps two double result values, C and D, and stores them as a versioned binary record. They are
 * written in order C then D, and read back in that same order.
 */
using REX.Common;
using System.IO;
using Autodesk.REX.Framework;

namespace REX.DSteelConnSplice
{
    class Results : REXResults
    {
        public double C;
        public double D;

        public Results(REXExtension Ext) : base(Ext)
        {
            // OnLoad reads the values only if the loaded version is at least this number.
            VersionCurrent = 1;
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Both listed unit systems set zero; any other unit system leaves C and D as they
            // were.
            if (UnitsSystem == REXUnitsSystemType.REX_METRIC_SYSTEM)
            {
                C = 0.0;
                D = 0.0;
            }
            else if (UnitsSystem == REXUnitsSystemType.REX_IMPERIAL_METRIC_SYSTEM)
            {
                C = 0.0;
                D = 0.0;
            }
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(C);
            Data.Write(D);

            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            // For a record older than version 1 nothing is read, and C and D keep their current
            // values.
            if (VersionLoaded >= 1)
            {
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }

            return true;
        }
    }
}
