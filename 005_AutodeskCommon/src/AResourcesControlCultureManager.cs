/*
 * Keeps one process-wide CultureManager for the main assembly and rebuilds it when the requested
 * language or culture name changes. When the new manager's Check() returns null, it falls back to
 * language 1 or "en-US". All state lives in static fields, so every caller shares the same cached
 * manager, language and culture name. Separately, it saves and swaps the current thread's cultures
 * for a temporary change. It also lazily reads the system default locale through a kernel32 call,
 * falling back to the thread's cultures if that locale cannot be built.
 */
using System;
using System.Runtime.InteropServices;

using Autodesk.Common.AResourcesControl;
using System.Globalization;
using System.Threading;
using System.Reflection;

namespace Autodesk.Common
{
    internal class AResourcesControlCultureManager
    {

        private static System.Reflection.Assembly assembly;

        /// <summary>
        /// Returns the assigned assembly, or the assembly that contains this code when none was
        /// set; the fallback is not stored, so setting null later brings it back.
        /// </summary>
        public static System.Reflection.Assembly MainAssembly
        {
            get
            {
                if (assembly == null)
                    return System.Reflection.Assembly.GetExecutingAssembly();

                return assembly;
            }
            set
            {
                assembly = value;
            }
        }

        /// <summary>
        /// Starts at -1, so the first Get(long) with any other code takes the rebuild path.
        /// </summary>
        private static long m_Language = -1;
        private static string m_CultureInfo = "";
        private static CultureManager m_ResControl;

        [DllImport("kernel32.dll")]
        private static extern int GetSystemDefaultLCID();

        public static CultureManager Get()
        {
            return m_ResControl;
        }

        /// <summary>
        /// A changed code always rebuilds through ReGet; the null check below only matters when
        /// Lang equals the stored code, e.g. a first call with -1.
        /// </summary>
        public static CultureManager Get(long Lang)
        {
            if (Lang != m_Language)
            {

                m_Language = Lang;

                return ReGet(Lang);
            }
            if (m_ResControl == null)
            {
                m_ResControl = new CultureManager(MainAssembly, Lang);
                if (m_ResControl.Check() == null)
                {
                    m_ResControl = new CultureManager(MainAssembly, 1);
                }
            }
            return m_ResControl;
        }
        /// <summary>
        /// Always replaces the shared manager; if Check() on the new one returns null, language 1
        /// is used instead.
        /// </summary>
        public static CultureManager ReGet(long Lang)
        {
            m_ResControl = new CultureManager(MainAssembly, Lang);
            if (m_ResControl.Check() == null)
            {
                m_ResControl = new CultureManager(MainAssembly, 1);
            }
            return m_ResControl;
        }
      

        public static CultureManager Get(string CultureInfoName)
        {
            // Rebuilds when the name differs from the cached one, or when the cached name no
            // longer matches the thread's UI culture. For example, a cached "fr-FR" while the
            // thread runs "de-DE" rebuilds even for a repeated "fr-FR" request.
            if (CultureInfoName != m_CultureInfo || m_CultureInfo != System.Threading.Thread.CurrentThread.CurrentUICulture.Name)
            {

                m_CultureInfo = CultureInfoName;

                return ReGet(CultureInfoName);
            }
            if (m_ResControl == null)
            {
                m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
                if (m_ResControl.Check() == null)
                {
                    m_ResControl = new CultureManager(MainAssembly, "en-US");
                }
            }
            return m_ResControl;
        }


        public static CultureManager ReGet(string CultureInfoName)
        {
            m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null)
            {
                m_ResControl = new CultureManager(MainAssembly, "en-US");
            }
            return m_ResControl;
        }


        // Temporarily set the current thread culture
        private static System.Globalization.CultureInfo TempUICultureRef = null;
        private static System.Globalization.CultureInfo TempCultureRef = null;
        /// <summary>
        /// Call this before CurrentThreadCultureRestore; the saved cultures sit in static fields,
        /// so a second call before restoring overwrites them and Restore can no longer return to
        /// the first state.
        /// </summary>
        public static void CurrentThreadCultureSet(string CultureName)
        {
            TempUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;

            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureName);

        }

        public static void CurrentThreadCultureRestore()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            System.Threading.Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }

        // Get User configuration, probably not same as current thread 
        private static System.Globalization.CultureInfo CurrentUICultureRef = null;
        private static System.Globalization.CultureInfo CurrentCultureRef = null;

        /// <summary>
        /// Built once from the system default LCID; if CultureInfo rejects that ID, the thread's
        /// culture at first access is cached instead, and later thread changes are not seen.
        /// </summary>
        public static System.Globalization.CultureInfo UserCurrentCulture
        {
            get
            {
                if (CurrentCultureRef == null)
                {
                    try
                    {
                        CurrentCultureRef = new CultureInfo(GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        CurrentCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
                    }
                }

                return CurrentCultureRef;
            }
        }

        public static System.Globalization.CultureInfo UserCurrentUICulture
        {
            get
            {
                if (CurrentUICultureRef == null)
                {
                    try
                    {
                        CurrentUICultureRef = new CultureInfo(GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        CurrentUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    }
                }

                return CurrentUICultureRef;
            }
        }

    }
}
