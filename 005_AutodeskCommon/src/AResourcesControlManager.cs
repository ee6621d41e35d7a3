/*
 * Lazily creates one shared resource Manager for the main assembly and returns that same instance
 * on every later call.
 */
using System.Runtime.InteropServices;

using Autodesk.Common.AResourcesControl;

using System.Reflection;

namespace Autodesk.Common
{
	[ComVisible(false)]
	internal class AResourcesControlManager
	{
		private static Manager m_ResControl;

        private static System.Reflection.Assembly assembly;

        public static Manager Get()
        {
            return Get("res", 1);
        }

        public static Manager Get(long Lang)
        {
            return Get("res",Lang);
        }

        /// <summary>
        /// Only the first call's SubPath and Lang take effect, and later calls return the cached
        /// manager unchanged. If Check() returns null, the same instance is switched to language 1
        /// rather than replaced.
        /// </summary>
        public static Manager Get(string SubPath,long  Lang)
        {
			if (m_ResControl == null)
			{
                m_ResControl = new Manager(MainAssembly, Lang, SubPath);
				if (m_ResControl.Check() == null)
				{
					m_ResControl.Language = 1;
				}
			}
			return m_ResControl;
        }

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

    }

}
