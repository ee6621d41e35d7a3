/*
 * Lazily builds one shared Manager for resources, using the "res" subpath and language 1 by
 * default, and exposes the assembly it reads from.
 */
using System.Reflection;
using System.Runtime.InteropServices;
using Autodesk.Common.AResourcesControl;


namespace Autodesk.Common
{
    [ComVisible(false)]
    class AResourcesControlManager
    {
        private static Manager   m_ResControl;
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
        /// Only the first call's arguments matter, since once the manager exists, later SubPath or
        /// Lang values are ignored; a failed Check() switches that same instance to language 1
        /// instead of rebuilding it.
        /// </summary>
        public static Manager Get(string SubPath, long Lang)
        {
            if (m_ResControl == null)
            {
                m_ResControl = new
                    Manager(MainAssembly, Lang, SubPath);

                if (m_ResControl.Check() == null)
                    m_ResControl.Language = 1;
            }
            return m_ResControl;
        }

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
    }
}
