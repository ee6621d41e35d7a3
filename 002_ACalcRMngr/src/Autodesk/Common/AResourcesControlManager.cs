/*
 * Two static caches hand out resource managers loaded from a chosen assembly.
 * AResourcesControlManager builds one Manager on the first request and returns that same object
 * afterward, whatever arguments later calls pass. AResourcesControlCultureManager keeps one
 * CultureManager keyed by a numeric language or a culture name. It rebuilds that manager when the
 * requested key changes, and falls back to language 1 or "en-US" when Check() returns null.
 * MainAssembly must be set before the first Get for the override to reach a cached instance. The
 * second class also saves and restores thread cultures and caches cultures built from the system
 * default LCID.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using Autodesk.Common.AResourcesControl;

namespace Autodesk.Common
{
    [ComVisible(false)]
    class AResourcesControlManager
    {
        /// <summary>
        /// Created on the first Get and never replaced afterward; every caller shares this one
        /// instance.
        /// </summary>
        private static Manager m_ResControl = null;

        private static Assembly assembly = null;


        public static Manager Get()
        {
            return Get("res", 1);
        }
        public static Manager Get(long Lang)
        {
            return Get("res", Lang);
        }

        /// <summary>
        /// Only the first call's arguments take effect; e.g. Get("res", 5) followed by Get("other",
        /// 7) returns the manager built for "res" and 5.
        /// </summary>
        public static Manager Get(string SubPath, long Lang)
        {
            if (m_ResControl == null)
            {
                m_ResControl = new Manager(MainAssembly, Lang, SubPath);
                // When Check() returns null for the requested language, the same instance is
                // switched to language 1 instead of being rebuilt.
                if (m_ResControl.Check() == null)
                {
                    m_ResControl.Language = 1;
                }
            }
            return m_ResControl;
        }

        /// <summary>
        /// Falls back to the executing assembly while no assembly has been assigned; assigning null
        /// brings that fallback back.
        /// </summary>
        public static Assembly MainAssembly
        {
            get
            {
                if (assembly == null)
                    return Assembly.GetExecutingAssembly();
                else return assembly;
            }
            set
            {
                assembly = value;
            }
        }
    }

    class AResourcesControlCultureManager
    {
        /// <summary>
        /// -1 means no numeric language is current; ReGet(string) resets it to -1 so that a later
        /// Get(long) rebuilds.
        /// </summary>
        private static long m_Language = -1;
        private static Assembly assembly = null;
        private static CultureManager m_ResControl = null;
        /// <summary>
        /// Holds the name last passed to Get(string); it starts empty, so a first request with a
        /// non-empty name rebuilds.
        /// </summary>
        private static string m_CultureInfo = "";

        public static Assembly MainAssembly
        {
            get
            {
                if (assembly == null)
                    return Assembly.GetExecutingAssembly();
                else return assembly;
            }
            set
            {
                assembly = value;
            }
        }

        /// <summary>
        /// Returns the cache without building anything, so the result is null until a Get or ReGet
        /// with an argument has run.
        /// </summary>
        public static CultureManager Get()
        {
            return m_ResControl;
        }

        public static CultureManager Get(long Lang)
        {
            // A changed language always goes through ReGet; e.g. the first Get(5) sees -1, stores
            // 5 and builds, while a repeated Get(5) skips this branch and returns the cache.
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
                    m_ResControl = new CultureManager(MainAssembly, 1L);
                }
            }
            return m_ResControl;
        }

        /// <summary>
        /// Always builds a new manager and replaces the cache, with language 1 as the fallback when
        /// Check() returns null for Lang.
        /// </summary>
        public static CultureManager ReGet(long Lang)
        {
            m_ResControl = new CultureManager(MainAssembly, Lang);
            if (m_ResControl.Check() == null)
            {
                m_ResControl = new CultureManager(MainAssembly, 1L);
            }
            return m_ResControl;
        }

        public static CultureManager Get(string CultureInfoName)
        {
            // Rebuilds when the name differs from the last request or when the stored name no
            // longer matches the thread's UI culture name, so Get("de-DE") on a thread whose UI
            // culture is "en-US" rebuilds on every call.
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
            // Clearing the numeric key makes the next Get(long) rebuild, because the cache now
            // holds a manager built from a name.
            m_Language = -1;
            m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null)
            {
                m_ResControl = new CultureManager(MainAssembly, "en-US");
            }
            return m_ResControl;
        }

        /// <summary>
        /// Returns the system default locale identifier, which the properties below narrow to int
        /// to build a CultureInfo.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern nint GetSystemDefaultLCID();

        private static System.Globalization.CultureInfo CurrentUICultureRef = null;
        private static System.Globalization.CultureInfo CurrentCultureRef = null;
        private static System.Globalization.CultureInfo TempUICultureRef = null;
        private static System.Globalization.CultureInfo TempCultureRef = null;

        /// <summary>
        /// Saves the thread's current cultures and then applies CultureName to both; each call must
        /// be paired with CurrentThreadCultureRestore, because a second Set before Restore
        /// overwrites the saved values.
        /// </summary>
        public static void CurrentThreadCultureSet(string CultureName)
        {
            TempUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureName);
        }
        /// <summary>
        /// Reapplies whatever the last Set saved; before any Set, both saved references are still
        /// null.
        /// </summary>
        public static void CurrentThreadCultureRestore()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            System.Threading.Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }
        /// <summary>
        /// Built once from the system default LCID; if CultureInfo rejects that identifier, the
        /// thread's culture at first access is cached instead.
        /// </summary>
        public static System.Globalization.CultureInfo UserCurrentCulture
        {
            get
            {
                if (CurrentCultureRef == null)
                {
                    try
                    {
                        CurrentCultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        CurrentCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
                    }
                }
                return CurrentCultureRef;
            }
        }
        /// <summary>
        /// Uses the same lookup as UserCurrentCulture but keeps its own cache, with the thread's UI
        /// culture as the fallback.
        /// </summary>
        public static System.Globalization.CultureInfo UserCurrentUICulture
        {
            get
            {
                if (CurrentUICultureRef == null)
                {
                    try
                    {
                        CurrentUICultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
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
