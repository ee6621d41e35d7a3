using Autodesk.Common.AResourcesControl;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;

namespace Autodesk.Common
{
    /// <summary>
    /// Instance resources manageru
    /// </summary>
    [ComVisible(false)]
    class AResourcesControlManager
    {
        #region Private atributy
        //Instance resources manageru
        private static Manager m_ResControl;
        //Odkaz na assembly pro nacteni
        private static System.Reflection.Assembly assembly;
        #endregion

        #region Public atributy
        /// <summary>
        /// Metoda predpokladajici hlavni jazyk Čeština
        /// </summary>
        /// <returns>Manageru pro cesky jazyk</returns>
        public static Manager Get()
        {
            // The defaults are the "res" folder and language 1.
            return Get("res", 1L);
        }

        /// <summary>
        /// Metoda vracejici manager resurcu
        /// </summary>
        /// <param name="Lang">ID jazyka</param>
        /// <returns>Manager resourcu pro dany jazyk</returns>
        public static Manager Get(long Lang)
        {
            return Get("res", Lang);
        }

        /// <summary>
        /// Metoda vracejici manager reseourcu
        /// </summary>
        /// <param name="SubPath">Složka s lokalizačními soubory</param>
        /// <param name="Lang">ID jazyka</param>
        /// <returns>Manager resourcu pro dany jazyk</returns>
        public static Manager Get(string SubPath, long Lang)
        {
            // The manager is built once. Later calls return it whatever SubPath and Lang they
            // pass.
            if (m_ResControl == null)
            {
                m_ResControl = new Manager(MainAssembly, Lang, SubPath);
                // When Check returns null, the same manager is switched to language 1 and not
                // rebuilt.
                if (m_ResControl.Check() == null)
                    m_ResControl.Language = 1L;
            }
            return m_ResControl;
        }

        /// <summary>
        /// Sestavení, v němž se nachází soubory s resources (lokalizace apod.)
        /// </summary>
        public static System.Reflection.Assembly MainAssembly
        {
            get
            {
                // When nothing is assigned, the executing assembly is used. Assign any other
                // assembly before the first Get, because the manager takes it when it is built.
                if (assembly == null)
                {
                    return System.Reflection.Assembly.GetExecutingAssembly();
                }
                else
                {
                    return assembly;
                }
            }
            set
            {
                assembly = value;
            }
        }
        #endregion

    }
}
