/*
 * Stores two numeric results, C and D, and moves them through the framework's binary save and
 * load. Both start at zero for the S and Imperial unit systems.
 */
using Autodesk.REX.Framework;
using REX.Common;
using System.IO;

namespace REX.DSteelConnColumnC
{
    // dane raportu
    internal class Results : REXResults
    {
        

        public double C, D;

        // konstruktor
        public Results(REXExtension Ext)
                       : base(Ext)
        {
            VersionCurrent = 1;
        }

        // ustawienie wartosci domyslnych
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            if (UnitsSystem == REXUnitsSystemType.S)
            {
                C = 0.0;
                D = 0.0;
            }
            else if (UnitsSystem == REXUnitsSystemType.Imperial)
            {
                C = 0.0;
                D = 0.0;
            }
        }

        // zapisanie parametrow w ramie
        protected override bool OnSave(ref BinaryWriter Data)
        {
            Data.Write(C);
            Data.Write(D);


            return true;
        }

        // odczytanie parametrow z ramy
        protected override bool OnLoad(ref BinaryReader Data)
        {
            // sprawdzenie wersji wczytanej
            if (VersionLoaded >= 1)
            {
                // Read in the same order OnSave writes them, and only when the loaded version is 1
                // or higher; otherwise the defaults remain.
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }

            return true;

        }
    }
}
