/*
 * Keeps one shared resource CultureManager in static fields and rebuilds it when the requested
 * language number or culture name changes. After each rebuild, if the new manager's Check()
 * returns null, it builds a fallback for language 1 or for "en-US". It also saves and restores the
 * current thread's culture pair around a temporary switch, caches the system default culture, and
 * lets callers choose which assembly resources are read from. ScreenResolution in the same file
 * turns the display DPI into a scale factor relative to 96.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Common.AResourcesControl;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Reflection.Emit;

namespace Autodesk.Common
{
    class AResourcesControlCultureManager
    {
        /// <summary>
        /// Starts at -1, so the first Get(long) with any other value goes through ReGet.
        /// </summary>
        private static long m_Language = -1;
        private static System.Reflection.Assembly assembly = null;
        /// <summary>
        /// Shared by the number-keyed and name-keyed overloads; whichever ran last decides what
        /// Get() returns, and neither resets the other's key.
        /// </summary>
        private static Autodesk.Common.AResourcesControl.CultureManager m_ResControl = null;
        private static string m_CultureInfo = "";
        private static System.Globalization.CultureInfo CurrentUICultureRef = null;
        private static System.Globalization.CultureInfo CurrentCultureRef = null;
        /// <summary>
        /// A single saved slot: a second CurrentThreadCultureSet before a restore overwrites the
        /// first saved pair.
        /// </summary>
        private static System.Globalization.CultureInfo TempUICultureRef = null;
        private static System.Globalization.CultureInfo TempCultureRef = null;

        /// <summary>
        /// Returns an LCID; it is declared as IntPtr and narrowed to int before it is passed to
        /// CultureInfo.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetSystemDefaultLCID();

        /// <summary>
        /// Returns whatever the last Get or ReGet built, or null if none has run yet.
        /// </summary>
        public static Autodesk.Common.AResourcesControl.CultureManager Get()
        {
            return m_ResControl;
        }

        /// <summary>
        /// A changed number always rebuilds. A repeated number reuses the cached manager and builds
        /// one only if the field is still null, for example after Get() was never followed by a
        /// build.
        /// </summary>
        public static Autodesk.Common.AResourcesControl.CultureManager Get(long Lang)
        {
            if (Lang != m_Language)
            {
                m_Language = Lang;
                return ReGet(Lang);
            }
            if (m_ResControl == null)
            {
                m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, Lang);
                if (m_ResControl.Check() == null)
                    m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, 1);
            }

            return m_ResControl;
        }

        /// <summary>
        /// Always builds a new manager, discarding the previous one, without touching m_Language.
        /// </summary>
        public static Autodesk.Common.AResourcesControl.CultureManager ReGet(long Lang)
        {
            m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, Lang);
            if (m_ResControl.Check() == null)
                m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, 1);

            return m_ResControl;
        }

        /// <summary>
        /// Rebuilds when the name differs from the last request or when the thread's UI culture has
        /// moved away from it. Example: last request "fr-FR", thread UI culture "de-DE",
        /// Get("fr-FR") still rebuilds.
        /// </summary>
        public static Autodesk.Common.AResourcesControl.CultureManager Get(string CultureInfoName)
        {
            if ((CultureInfoName != m_CultureInfo) || (m_CultureInfo != System.Threading.Thread.CurrentThread.CurrentUICulture.Name))
            {
                m_CultureInfo = CultureInfoName;
                return ReGet(CultureInfoName);
            }
            if (m_ResControl == null)
            {
                m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
                if (m_ResControl.Check() == null)
                    m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, "en-US");
            }

            return m_ResControl;
        }

        /// <summary>
        /// Same as ReGet(long) but keyed by culture name, with "en-US" as the fallback.
        /// </summary>
        public static Autodesk.Common.AResourcesControl.CultureManager ReGet(string CultureInfoName)
        {
            m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, CultureInfoName);
            if (m_ResControl.Check() == null)
                m_ResControl = new Autodesk.Common.AResourcesControl.CultureManager(MainAssembly, "en-US");

            return m_ResControl;
        }

        /// <summary>
        /// Saves both thread cultures before switching. An invalid name makes the CultureInfo
        /// constructor throw after the saves but before either culture changes.
        /// </summary>
        public static void CurrentThreadCultureSet(string CultureName)
        {
            TempUICultureRef = System.Threading.Thread.CurrentThread.CurrentUICulture; 
            TempCultureRef = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(CultureName); 
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(CultureName);
        }

        /// <summary>
        /// Call only after CurrentThreadCultureSet; before that, both saved fields are null.
        /// </summary>
        public static void CurrentThreadCultureRestore()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = TempUICultureRef;
            System.Threading.Thread.CurrentThread.CurrentCulture = TempCultureRef;
        }

        /// <summary>
        /// Computed once per process from the system default LCID. If the constructor throws, it
        /// falls back to the thread culture at first access, and later thread changes never affect
        /// the cached value.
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
        /// Same lookup as UserCurrentCulture, but cached separately, with the thread UI culture as
        /// the fallback.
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

        /// <summary>
        /// Defaults to the assembly containing this class. Setting it affects only managers built
        /// afterwards.
        /// </summary>
        public static System.Reflection.Assembly MainAssembly
        {
            get
            {
                if (assembly == null)
                    return Assembly.GetExecutingAssembly();
                else
                    return assembly;
            }
            set
            {
                assembly = value;
            }
        }
    }

    [ComVisible(false)]
    class ScreenResolution
    {
        public enum DIR { DIR_X, DIR_Y }

        /// <summary>
        /// Measures through a Graphics object for the desktop (hwnd zero). Example: DpiX 144 gives
        /// 144 / 96 = 1.5. An enum value outside the two cases leaves the factor at 1.
        /// </summary>
        public static float GetDpiFactor(DIR dir)
        {
            float dpi = 1;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
            {
                switch (dir)
                {
                    case DIR.DIR_X: dpi = g.DpiX / 96.0f; break;
                    case DIR.DIR_Y: dpi = g.DpiY / 96.0f; break;
                }
            }
            return dpi;
        }
    }
}
