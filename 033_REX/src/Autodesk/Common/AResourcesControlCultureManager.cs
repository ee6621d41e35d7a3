/*
 * Keeps one process-wide CultureManager for resource lookup in a static field and rebuilds it when
 * the requested language id or culture name changes. Whenever a freshly built manager's Check()
 * returns null, it is replaced by one for language 1 or for "en-US". The numeric and the named Get
 * overloads share that one cached manager but track their keys in separate fields. Apart from the
 * cache, the class can switch the current thread's culture pair and later put it back, and it
 * lazily caches the workstation's default culture read from the Windows system LCID.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Autodesk.Common.AResourcesControl;

namespace Autodesk.Common
{
    class AResourcesControlCultureManager
    {
        /// <summary>
        /// Starts at -1, so the first Get(long) call with any other id goes through ReGet.
        /// </summary>
        private static long m_Language = -1;
        /// <summary>
        /// Starts empty, so the first Get(string) call with a non-empty name always rebuilds.
        /// </summary>
        private static string m_CultureInfo = "";
        /// <summary>
        /// Override for MainAssembly; while it stays null, the assembly containing this class is
        /// used.
        /// </summary>
        private static Assembly assembly = null;
        /// <summary>
        /// Shared by both Get families, so Get(long) can return a manager that Get(string) built
        /// when its stored id still matches.
        /// </summary>
        private static CultureManager m_ResControl = null;
        private static CultureInfo CurrentUICultureRef = null;
        private static CultureInfo CurrentCultureRef = null;
        /// <summary>
        /// Hold the culture pair saved by CurrentThreadCultureSet until CurrentThreadCultureRestore
        /// puts it back.
        /// </summary>
        private static CultureInfo TempUICultureRef = null;
        private static CultureInfo TempCultureRef = null;

        [DllImport("kernel32.dll")]
        static extern IntPtr GetSystemDefaultLCID();

        public static Assembly MainAssembly
        {
            get
            {
                if (assembly == null)
                {
                    return Assembly.GetExecutingAssembly();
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

        public static CultureManager Get()
        {
            return m_ResControl;
        }

        /// <summary>
        /// Only a changed id rebuilds; an unchanged id returns the cached manager, and builds one
        /// only if none exists yet.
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
        /// Always builds a new manager, and falls back to language 1 when Check() returns null.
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


        /// <summary>
        /// Also rebuilds when the stored name differs from the thread's current UI culture name, so
        /// if it is "fr-FR" while the thread runs "de-DE", every Get("fr-FR") call builds a new
        /// manager.
        /// </summary>
        public static CultureManager Get(string CultureInfoName)
        {
            if (CultureInfoName != m_CultureInfo || m_CultureInfo != Thread.CurrentThread.CurrentUICulture.Name)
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

        /// <summary>
        /// Always builds a new manager, and falls back to "en-US" when Check() returns null.
        /// </summary>
        public static CultureManager ReGet(string CultureInfoName)
        {
            m_ResControl = new CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null)
            {
                m_ResControl = new CultureManager(MainAssembly, "en-US");
            }
            return m_ResControl;
        }

        /// <summary>
        /// Only one level can be restored, because a second call overwrites the saved pair; an
        /// unknown culture name makes the CultureInfo constructor throw.
        /// </summary>
        public static void CurrentThreadCultureSet(string CultureName)
        {
            // Save old locales
            TempUICultureRef = Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureName);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureName);
        }
        /// <summary>
        /// Needs an earlier CurrentThreadCultureSet, since the saved references are still null
        /// before one.
        /// </summary>
        public static void CurrentThreadCultureRestore()
        {
            // Restore old locales
            Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }
        
        // Gets the default culture from the workstation.
        public static CultureInfo UserCurrentCulture
        {
            get
            {
                // Computed once and cached, so later changes to the thread culture do not affect
                // the value returned.
                if (CurrentCultureRef == null)
                {
                    try
                    {
                        CurrentCultureRef = new CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (Exception)
                    {
                        // Any failure to build a culture from the system LCID falls back to the
                        // calling thread's culture as it is at first access.
                        CurrentCultureRef = Thread.CurrentThread.CurrentCulture;
                    }
                }
                return CurrentCultureRef;
            }
        }
        
        // Gets the default UI culture from the workstation.
        public static CultureInfo UserCurrentUICulture
        {
            get
            {
                if (CurrentUICultureRef == null)
                {
                    try
                    {
                        // Uses the same system LCID as UserCurrentCulture, so both properties
                        // normally yield the same culture.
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
    }
}
