/*
 * Holds two double results, C and D, which reset to zero under either units system and are saved
 * to and loaded from a binary stream in a fixed order.
 */
using REX.Common;
using Autodesk.REX.Framework;
using System.Windows.Forms;
using System.IO;

namespace REX.DSteelConnB2G
{
    class Results : REXResults
    {
        public double C = 0;
        public double D = 0;

        public Results(REXExtension Ext)
            : base(Ext)
        {
            this.VersionCurrent = 1;
        }

        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Both branches set zero, and any other units system leaves C and D unchanged.
            if (UnitsSystem == REXUnitsSystemType.EnglishImperialUnits)
            {
                C = (0);
                D = (0);
            }
            else if (UnitsSystem == REXUnitsSystemType.SIUnits)
            {
                C = (0);
                D = (0);
            }
               
        }

        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            // C must be written before D to match the read order in OnLoad; swapping either side
            // would exchange the two values.
            Data.Write(C);
            Data.Write(D);

            return true;
        }

        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            // Data saved with a version below 1 is not read, so C and D keep their current values.
            if (VersionLoaded >= 1)
            {
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }

            return true;
        }
    }
}
