/*
 * Creates one ResourceManager over this assembly's Texts resources on first use and keeps it. Each
 * method looks up its key under the current UI culture, because none is passed.
 */
using System.Resources;

namespace REX.DSynchRevit.Resources.Strings
{
    /// <summary>The extension's texts (Texts.resx).</summary>
    internal static class Texts
    {
        private static ResourceManager Manager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (Manager == null)
                {
                    Manager = new ResourceManager("REX.DSynchRevit.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return Manager;
            }
        }

        /// <summary>
        /// Null when the key is missing from the current culture and from its fallbacks.
        /// </summary>
        public static string REX_ModuleDescription()
        {
            return ResourceManager.GetString("REX_ModuleDescription");
        }

        public static string REX_VersionInfo()
        {
            return ResourceManager.GetString("REX_VersionInfo");
        }

        public static string Description()
        {
            return ResourceManager.GetString("Description");
        }

        public static string Version()
        {
            return ResourceManager.GetString("Version");
        }
    }
}
