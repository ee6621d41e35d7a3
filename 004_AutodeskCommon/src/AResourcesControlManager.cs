/*
 * Builds one shared resource Manager on the first Get and returns that same instance on every
 * later call, ignoring later Lang and SubPath arguments. If Check() returns null, it switches the
 * existing manager's Language to 1 in place instead of building a new one. The parameterless and
 * number-only overloads use the subpath "res", and the parameterless one asks for language 1.
 */
using System.Windows.Forms;
using Autodesk.Common.AResourcesControl;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Reflection.Emit;

namespace Autodesk.Common
{
    [ComVisible(false)]
    class AResourcesControlManager
    {
        private static Autodesk.Common.AResourcesControl.Manager m_ResControl = null;
        private static System.Reflection.Assembly assembly = null;

        public static Autodesk.Common.AResourcesControl.Manager Get()
        {
            return Get("res", 1);
        }
        public static Autodesk.Common.AResourcesControl.Manager Get(long Lang)
        {
            return Get("res", Lang);
        }
        public static Autodesk.Common.AResourcesControl.Manager Get(string SubPath, long Lang)
        {
            if (m_ResControl == null)
            {
                m_ResControl = new Autodesk.Common.AResourcesControl.Manager(MainAssembly, Lang, SubPath);
                if (m_ResControl.Check() == null)
                {                 
                    m_ResControl.Language = 1;
                }
            }
            return m_ResControl;
        }

        /// <summary>
        /// A separate field from AResourcesControlCultureManager.MainAssembly, so setting one does
        /// not change the other. It must be set before the first Get to have any effect.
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
}
