using Autodesk.REX.Framework;
using REX.Common;
using System.IO;

namespace REX.DSteelConnTubeTruss
{
    /// <summary>
    /// Results of calculations
    /// </summary>
    internal class Results : REXResults
    {
        /// <summary>
        /// Both values are written to the project file, so their order is part of the saved format.
        /// </summary>
        public double C;
        public double D;

        public Results(REXExtension Ext)
          : base(Ext)
        {
            VersionCurrent = 1;
        }

        /// <summary>
        /// Both unit systems reset to zero; any other unit system leaves previous values untouched.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Nastaveni vysledku extension
            if (UnitsSystem == REXUnitsSystemType.SI)
            {
                C = 0;
                D = 0;
            }
            else if (UnitsSystem == REXUnitsSystemType.US)
            {
                C = 0;
                D = 0;
            }
        }

        /// <summary>
        /// Tato metoda zajistuje ulozeni dat. Parametrem je instance 
        /// BinaryWriteru, kam se zapisuji data.
        /// </summary>
        /// <param name="Data">BinaryWriter pro zapis dat</param>
        /// <returns>True, pokud se vse zdarilo</returns>
        protected override bool OnSave(ref System.IO.BinaryWriter Data)
        {
            // Zapis vysledku extension
            Data.Write(C);
            // Order must match OnLoad: C first, then D, each an 8-byte double.
            Data.Write(D);

            return true;
        }

        /// <summary>
        /// Tato metoda zajistuje nacteni dat. Parametrem je instance 
        /// BinaryReaderu, odkud se nacitaji data.
        /// Metoda vraci TRUE, pokud se vse zdarilo
        /// </summary>
        /// <param name="Data">BinaryReader pro nacitani dat</param>
        /// <returns>True, pokud se vse zdarilo</returns>
        protected override bool OnLoad(ref System.IO.BinaryReader Data)
        {
            // Files saved before version 1 carry no results, so C and D keep their defaults.
            if (VersionLoaded >= 1)
            {
                // Nacteni vysledku extension
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }
            return true;
        }
    }
}
