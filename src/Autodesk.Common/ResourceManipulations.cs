/*
 * Provides assembly version constants and two static caches for localized resource managers.
 * AResourcesControlManager builds one manager on its first Get and then reuses it.
 * AResourcesControlCultureManager rebuilds its manager whenever the requested language code or
 * culture name changes, and falls back to language 1 or en-US when Check returns null. Both caches
 * build from MainAssembly, which defaults to the executing assembly; for AResourcesControlManager
 * it must be set before the first Get. The culture class also swaps the current thread's cultures
 * for a while and caches cultures built from the system default LCID.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

// Resource manager: this class manipulates user module path and handle localized module
namespace Autodesk.Common
{
    // For internal usage only
    internal class ROFileProperties {
        public const String   Major = TextIDs.MajorVersion;
        public const String   Minor = TextIDs.MinorVersion;
        public const String   Patch = TextIDs.PatchVersion;
        public const String   Compilation = TextIDs.BuildVersion;
        /// <summary>
        /// Const concatenation happens at compile time, giving Major.Minor.Patch.Compilation as one
        /// dotted string.
        /// </summary>
        public const String   Version = Major + "." + Minor + "." + Patch + "." + Compilation;
        public const String   Company = "Autodesk, Inc.";
        public const String   Description = "Structural Common Component";
        public const String   Product = "Structural Common Component 2027";
        public const String   Copyright = "© 2026 Autodesk, Inc. All rights reserved.";
        public const String   Trademark = "Autodesk®";
    }

    [ComVisibleAttribute(false)]
    class AResourcesControlManager {
        private static AResourcesControl.Manager m_ResControl;
        private static Assembly assembly = null;

        public static AResourcesControl.Manager   Get() {
            return Get("res", 1);
        }

        public static AResourcesControl.Manager   Get(long Lang) {
            return Get("res", Lang);
        }

        /// <summary>
        /// Only the first call creates the manager, and SubPath and Lang on later calls are
        /// ignored. A failed Check switches that manager's Language to 1 rather than building a new
        /// one.
        /// </summary>
        public static AResourcesControl.Manager   Get(String SubPath, long Lang) {
            if (m_ResControl == null) {
                m_ResControl = new AResourcesControl.Manager(MainAssembly, Lang, SubPath);
                if (m_ResControl.Check() == null) {
                    m_ResControl.Language = 1;       // English resources as default
                }
            }
            return m_ResControl;
        }

        public static System.Reflection.Assembly    MainAssembly {
            get {
                // When the field is unset, each read falls back to the executing assembly without
                // storing it.
                if (assembly == null) {
                    return System.Reflection.Assembly.GetExecutingAssembly();
                }
                else {
                    return assembly;
                }
            }
            set {
                assembly = value;
            }
        }
    }

    class AResourcesControlCultureManager {
        private static System.Reflection.Assembly assembly = null;
        private static AResourcesControl.CultureManager m_ResControl;
        /// <summary>
        /// Starts at -1, so the first Get(long) with any other code always goes through ReGet.
        /// </summary>
        private static long m_Language = -1;
        private static string m_CultureInfo = "";    // Default value used to ReGet when the thread update the culture info
        public static System.Reflection.Assembly MainAssembly {
            get {
                if (assembly == null) {
                    return System.Reflection.Assembly.GetExecutingAssembly();
                }
                else {
                    return assembly;
                }
            }
            set {
                assembly = value;
            }
        }

        [DllImport("kernel32.dll")]
        private static extern System.IntPtr GetSystemDefaultLCID();

        /// <summary>
        /// Returns null until one of the building overloads has run.
        /// </summary>
        public static AResourcesControl.CultureManager Get() {
            return m_ResControl;
        }

        // Culture change by default
        public static AResourcesControl.CultureManager Get(long Lang) {
            // The null branch below is reached only when Lang equals the cached code, for example
            // a first call with -1.
            if (Lang != m_Language) {
                // Reget is needed for any culture/thread change
                m_Language = Lang;
                return ReGet(Lang);
            }
            if (m_ResControl == null) {
                m_ResControl = new AResourcesControl.CultureManager(MainAssembly, Lang);
                if (m_ResControl.Check() == null) {
                    m_ResControl = new AResourcesControl.CultureManager(MainAssembly, 1);       // English resources as default
                }
            }
            return m_ResControl;
        }
        /// <summary>
        /// Builds unconditionally and does not record Lang; only Get(long) records it, before
        /// calling this method.
        /// </summary>
        public static AResourcesControl.CultureManager ReGet(long Lang) {
            m_ResControl = new AResourcesControl.CultureManager(MainAssembly, Lang);
            if (m_ResControl.Check() == null) {
                m_ResControl = new AResourcesControl.CultureManager(MainAssembly, 1);       // English resources as default
            }
            return m_ResControl;
        }

        // CultureInfo change by User
        public static AResourcesControl.CultureManager Get(string CultureInfoName) {
            // Rebuilds when the name changes or when the current thread's UI culture name differs
            // from the cached one. Both overloads share m_ResControl, so it holds whichever
            // manager was built last, even after a call whose language code matched.
            if (CultureInfoName != m_CultureInfo || m_CultureInfo !=  System.Threading.Thread.CurrentThread.CurrentUICulture.Name) {
                // Reget is needed for any culture/thread change
                m_CultureInfo = CultureInfoName;
                return ReGet(CultureInfoName);
            }
            if (m_ResControl == null) {
                m_ResControl = new AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
                if (m_ResControl.Check() == null) {
                    m_ResControl = new AResourcesControl.CultureManager(MainAssembly, "en-US");       // English resources as default
                }
            }
            return m_ResControl;
        }
        public static AResourcesControl.CultureManager ReGet(string CultureInfoName) {
            m_ResControl = new AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null) {
                m_ResControl = new AResourcesControl.CultureManager(MainAssembly, "en-US");       // English resources as default
            }
            return m_ResControl;
        }

        #region Multithreaded Issues
        // CurrentCulture : Date Format for example
        // CurrentUICulture : Resources folder, depend as well of the culture info
        private static System.Globalization.CultureInfo TempUICultureRef = null;
        private static System.Globalization.CultureInfo TempCultureRef = null;

        /// <summary>
        /// Saves into one static slot, so nested Set calls overwrite the cultures saved first. The
        /// saving happens before the new CultureInfo is created, so an unknown name throws after
        /// the slot has already been overwritten.
        /// </summary>
        public static void CurrentThreadCultureSet(string CultureName) {
            // Save the original culture
            TempUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
            TempCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Launch the new culture for the limited scope of the current thread
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureName);
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureName);
        }
        /// <summary>
        /// Must follow a CurrentThreadCultureSet on the same thread, since the saved fields start
        /// null and assigning a null culture throws.
        /// </summary>
        public static void CurrentThreadCultureRestore() {
            System.Threading.Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            System.Threading.Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }
        #endregion
        #region Default Thread Culture Info Depending On Calling Process

        /// <summary>
        /// Cached separately from the temporary slots; each culture is built once and then kept for
        /// the life of the process.
        /// </summary>
        private static System.Globalization.CultureInfo CurrentUICultureRef = null;
        private static System.Globalization.CultureInfo CurrentCultureRef = null;

        public static System.Globalization.CultureInfo UserCurrentCulture {
            get {
                if (CurrentCultureRef == null) {
                    try {
                        // GetSystemDefaultLCID returns the system locale as a number. If
                        // CultureInfo rejects it, the thread's culture at the time of the first
                        // read is cached instead.
                        CurrentCultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (System.Exception) {
                        CurrentCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
                    }
				}
				return CurrentCultureRef;
            }
        }

        public static System.Globalization.CultureInfo UserCurrentUICulture {
            get {
                if (CurrentUICultureRef == null) {
                    try {
                        // Uses the same system LCID as UserCurrentCulture, so both properties
                        // normally give the same culture; only the fallbacks differ, this one
                        // taking CurrentUICulture.
                        CurrentUICultureRef = new System.Globalization.CultureInfo((int)GetSystemDefaultLCID());
                    }
                    catch (System.Exception) {
                        CurrentUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture;
                    }
                }
				return CurrentUICultureRef;
            }
        }

        #endregion

    }

}
