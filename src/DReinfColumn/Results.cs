using Autodesk.REX.Framework;
using REX.Common;
using REX.DReinfColumn.Resources.Strings;
using System.IO;

namespace REX.DReinfColumn
{
    /// <summary>
    /// Results
    /// </summary>
	internal class Results : REXResults
    {
        #region Variables

        #region -: Forces M :-
        public double C;
        public double D;

        #endregion

        #endregion

        /// <summary>Výchozí konstruktor</summary>
        public Results(REXExtension Ext)
            : base(Ext)
        {
            // Written alongside saved data; raise it whenever the OnSave layout changes so OnLoad
            // can tell older files apart.
            VersionCurrent = 1;
        }

        #region REXResults methods

        /// <summary>Nastaví výchozí hodnoty</summary>
        /// <param name="UnitsSystem">Systém jednotek, pro který mají být nastaveny hodnoty</param>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            // Only metric units get defaults; other systems leave fields at zero.
            if (UnitsSystem != REXUnitsSystemType.Metric) return;
        }



        /// <summary>Uloží data do souboru</summary>
        /// <param name="Data">Stream pro zápis</param>
        protected override bool OnSave(ref BinaryWriter Data)
        {
            // Writes nothing, so C and D are not persisted between sessions.
            return true;
        }

        /// <summary>Načte data ze souboru</summary>
        /// <param name="Data">Stream pro čtení</param>
        protected override bool OnLoad(ref BinaryReader Data)
        {
            // The loaded version is read but nothing depends on it yet; a future format change
            // should branch on it here before reading fields.
            int tmpVersion = (int)VersionLoaded;
            return true;
        }

        #endregion
    }


}
