using System;
using System.Windows.Forms;
using Autodesk.Common.AResourcesControl;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Threading;

namespace Autodesk.Common
{
    /// <summary>
    /// Definice jazykove zavislych resourcu
    /// </summary>
    class AResourcesControlCultureManager
    {
        #region Atributy

        /// <summary>
        /// Vrací výchozí identifikátor národního prostředí systému.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern IntPtr GetSystemDefaultLCID();
        //Odkaz na assembly pro nacteni
        private static System.Reflection.Assembly assembly;
        //Aktualni objekt jazykovych resourcu
        private static CultureManager m_ResControl;

        /// <summary>
        /// Sestavení, v němž se nachází soubory s resources (lokalizace apod.)
        /// </summary>
        public static System.Reflection.Assembly MainAssembly
        {
            get
            {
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


        /// <summary>
        /// Tato metoda vrací aktuální objekt jazykových resourců.
        /// </summary>
        /// <returns>Aktuální objekt jazykových resourců</returns>
        public static CultureManager Get()
        {
            // This returns null until Get(long), Get(string) or a ReGet overload has built a
            // manager.
            return m_ResControl;
        }

        /// <summary>
        /// Okomentována metoda vracející Manager resourců.
        /// </summary>
        /// <param name="Lang">Jazyk</param>
        /// <returns>Manager resourců</returns>
        public static CultureManager Get(long Lang)
        {
            // m_Language starts at -1, and any different language rebuilds the manager through
            // ReGet. The null check below runs only when the same language is requested again.
            if (Lang != m_Language)
            {
                //Sluzi pro porovnani, jestli uz je jazyk zmenen
                m_Language = Lang;
                return ReGet(Lang);
            }
            else if (m_ResControl == null)
            {
                m_ResControl = new CultureManager(MainAssembly, Lang);
                // When Check returns null, the manager is rebuilt for language 1.
                if (m_ResControl.Check() == null)
                    m_ResControl = new CultureManager(MainAssembly, 1L);
            }
            return m_ResControl;
        }


        /// <summary>
        /// Okomentována metoda vracející Manager resourců.
        /// </summary>
        /// <param name="Lang">Jazyk</param>
        /// <returns>Manager resourců</returns>
        public static CultureManager ReGet(long Lang)
        {
            m_ResControl = new CultureManager(MainAssembly, Lang);
            if (m_ResControl.Check() == null)
                m_ResControl = new CultureManager(MainAssembly, 1L);
            return m_ResControl;
        }

        /// <summary>
        /// Okomentována metoda vracející Manager resourců.
        /// </summary>
        /// <param name="CultureInfoName">Zkratka jazyka</param>
        /// <returns>Manager resourců</returns>
        public static CultureManager Get(string CultureInfoName)
        {
            // The manager is rebuilt when the requested name differs from the stored one, or when
            // the thread's UI culture has changed since it was stored.
            if (CultureInfoName != m_CultureInfo || (m_CultureInfo != Thread.CurrentThread.CurrentUICulture.Name))
            {
                //Ulozi se, cimz se potvrdi zmena jazyka
                m_CultureInfo = CultureInfoName;
                return ReGet(CultureInfoName);
            }
            else if (m_ResControl == null)
            {
                m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
                // When Check returns null, the manager falls back to "en-US".
                if (m_ResControl.Check() == null)
                    m_ResControl = new CultureManager(MainAssembly, "en-US");
            }
            return m_ResControl;
        }

        /// <summary>
        /// Okomentována metoda vracející Manager resourců.
        /// </summary>
        /// <param name="CultureInfoName">Zkratka jazyka</param>
        /// <returns>Manager resourců</returns>
        public static CultureManager ReGet(string CultureInfoName)
        {
            m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null)
                m_ResControl = new CultureManager(MainAssembly, "en-US");
            return m_ResControl;
        }

        /// <summary>
        /// Nastavuje prave bezici vlakno na zadany jazyk
        /// </summary>
        /// <param name="CultureName">Nazev jazyka</param>
        public static void CurrentThreadCultureSet(string CultureName)
        {
            // Only one saved pair exists. A second Set before Restore overwrites it, so calls do
            // not nest.
            TempUICultureRef = Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = Thread.CurrentThread.CurrentCulture;
            // An unknown name makes CultureInfo throw, and by then the saved pair has already been
            // replaced.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureName);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureName);
        }

        /// <summary>
        /// Nastavi puvodni jazyk v danem vlakne
        /// </summary>
        public static void CurrentThreadCultureRestore()
        {
            Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }

        /// <summary>
        /// Systémový Culture vztahující se k uživateli
        /// </summary>
        public static CultureInfo UserCurrentCulture
        {
            get
            {
                if (CurrentCultureRef == null)
                {
                    try
                    {
                        // The system default LCID is read once and cached. If no culture matches
                        // it, the thread culture at the time of the first read is cached instead.
                        CurrentCultureRef = new CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        CurrentCultureRef = Thread.CurrentThread.CurrentCulture;
                    }
                }
                return CurrentCultureRef;
            }
        }

        /// <summary>
        /// Systémový Culture vztahující se k uživatelskému rozhraní
        /// </summary>
        public static CultureInfo UserCurrentUICulture
        {
            get
            {
                if (CurrentUICultureRef == null)
                {
                    try
                    {
                        CurrentUICultureRef = new CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        CurrentUICultureRef = Thread.CurrentThread.CurrentUICulture;
                    }
                }
                return CurrentUICultureRef;
            }
        }
        #endregion Public atributy


        #region Private attributes ------------ 
        /// <summary>
        /// These fields are static and shared by every thread, so each process holds one saved
        /// culture pair.
        /// </summary>
        private static long m_Language = -1;
        private static string m_CultureInfo = "";
        private static System.Globalization.CultureInfo CurrentUICultureRef = null;
        private static System.Globalization.CultureInfo CurrentCultureRef = null;
        private static System.Globalization.CultureInfo TempUICultureRef = null;
        private static System.Globalization.CultureInfo TempCultureRef = null;
        #endregion
    }
}
