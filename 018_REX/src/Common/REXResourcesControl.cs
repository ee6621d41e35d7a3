using Autodesk.Common;
using Autodesk.Common.AResourcesControl;

namespace REX.Common
{
    public static partial class REXResourcesControl
    {
        #region Statické atribúty

        /// <summary>
        /// Sestavení, v němž se nachází soubory s resources (lokalizace apod.)
        /// </summary>
        public static System.Reflection.Assembly MainAssembly => AResourcesControlManager.MainAssembly;

        public static REXResourceForm Resources
        {
            get
            {
                // This reads the manager last built by AResourcesControlCultureManager. Until one
                // of its building overloads has run, that Get returns null.
                return AResourcesControlCultureManager.Get().ResForm;
            }
        }

        /// <summary>
        /// Získanie aktuálneho objektu jazykových zdrojov.
        /// </summary>
        /// <returns>aktuálny objekt jazykových zdrojov.</returns>
        public static CultureManager Get()
        {
            return AResourcesControlCultureManager.Get();
        }
        #endregion

    }
}
