/*
 * Creates one ResourceManager over this assembly's embedded Texts resources the first time it is
 * read and keeps it, then serves each text as a property that looks its key up under Culture, so
 * every page and dialog string comes from the resources of the current language.
 */
namespace REX.DSteelConnTubeTruss.Resources.Strings
{
    /// <summary>
    /// The module's texts (page names, window title, question before the run, the module description), read from
    /// the embedded Texts resources.
    /// </summary>
    internal class Texts
    {
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null until set, and GetString with a null culture uses the thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built only on the first read of a text, then reused for every
                // later lookup.
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name (namespace plus
                    // file name), or every lookup throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnTubeTruss.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Setting Culture changes the language of every property read afterwards; the cached
            // manager stays the same.
            set { resourceCulture = value; }
        }

        internal static string Layout_Brackets
        {
            // GetString returns null when the key is missing from the chosen culture and from its
            // fallbacks, so callers can get null rather than an exception.
            get { return ResourceManager.GetString("Layout_Brackets", resourceCulture); }
        }

        internal static string Layout_Diagonals
        {
            get { return ResourceManager.GetString("Layout_Diagonals", resourceCulture); }
        }

        internal static string Layout_Geometry
        {
            get { return ResourceManager.GetString("Layout_Geometry", resourceCulture); }
        }

        internal static string MessageBox_CaptionQuestion
        {
            get { return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture); }
        }

        internal static string MessageBox_ErrorQuestion
        {
            get { return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture); }
        }

        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        internal static string ROBOT_DiagonalLeft
        {
            get { return ResourceManager.GetString("ROBOT_DiagonalLeft", resourceCulture); }
        }

        internal static string ROBOT_DiagonalLower
        {
            get { return ResourceManager.GetString("ROBOT_DiagonalLower", resourceCulture); }
        }

        internal static string ROBOT_DiagonalRight
        {
            get { return ResourceManager.GetString("ROBOT_DiagonalRight", resourceCulture); }
        }

        internal static string ROBOT_DiagonalUpper
        {
            get { return ResourceManager.GetString("ROBOT_DiagonalUpper", resourceCulture); }
        }

        internal static string ROBOT_Tube
        {
            get { return ResourceManager.GetString("ROBOT_Tube", resourceCulture); }
        }

        internal static string TUBE_RightTransversePlate
        {
            get { return ResourceManager.GetString("TUBE_RightTransversePlate", resourceCulture); }
        }

        internal static string TUBE_TransversePlate
        {
            get { return ResourceManager.GetString("TUBE_TransversePlate", resourceCulture); }
        }
    }
}
