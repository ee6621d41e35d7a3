/*
 * Serves the module's localized texts from the resources embedded in this assembly. The
 * ResourceManager is created on first use and kept for later calls. Each property looks up the key
 * spelled exactly like its own name, in the culture held by Culture. When Culture is null, the
 * thread's current UI culture decides the language. A key missing from every resource set gives
 * null rather than an error.
 */
namespace REX.DSteelConnColumnB.Resources.Strings
{
    /// <summary>The module's texts (page names, window title, labels), read from the embedded Texts resources.</summary>
    internal class Texts
    {
        /// <summary>
        /// Cached manager, created by the first read of ResourceManager and reused by every later
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Stays null until Culture is set; passing null to GetString makes lookups follow the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Creates the manager once; every later call returns the cached instance.
                if (resourceMan == null)
                {
                    // The base name must equal the embedded resource's full name (namespace plus
                    // file name); if either is renamed, lookups throw because no resource of that
                    // name is found.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnColumnB.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this makes every property below return text in that language, whatever the
        /// thread's UI culture is; setting null restores the default.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// Each property passes its own name as the key, so this one returns the entry stored under
        /// ANCHORAGE_Class. Renaming a property without renaming its resource entry makes it return
        /// null.
        /// </summary>
        internal static string ANCHORAGE_Class
        {
            get { return ResourceManager.GetString("ANCHORAGE_Class", resourceCulture); }
        }

        internal static string LBL_Material
        {
            get { return ResourceManager.GetString("LBL_Material", resourceCulture); }
        }

        internal static string LBL_Profile
        {
            get { return ResourceManager.GetString("LBL_Profile", resourceCulture); }
        }

        internal static string Layout_Anchorage
        {
            get { return ResourceManager.GetString("Layout_Anchorage", resourceCulture); }
        }

        internal static string Layout_Angles
        {
            get { return ResourceManager.GetString("Layout_Angles", resourceCulture); }
        }

        /// <summary>
        /// The key must keep this exact spelling, because the resource entry is looked up by this
        /// literal string.
        /// </summary>
        internal static string Layout_Bearning
        {
            get { return ResourceManager.GetString("Layout_Bearning", resourceCulture); }
        }

        internal static string Layout_CodeParams
        {
            get { return ResourceManager.GetString("Layout_CodeParams", resourceCulture); }
        }

        internal static string Layout_Column
        {
            get { return ResourceManager.GetString("Layout_Column", resourceCulture); }
        }

        internal static string Layout_Foot
        {
            get { return ResourceManager.GetString("Layout_Foot", resourceCulture); }
        }

        internal static string Layout_Plates
        {
            get { return ResourceManager.GetString("Layout_Plates", resourceCulture); }
        }

        internal static string Layout_Stiffeners
        {
            get { return ResourceManager.GetString("Layout_Stiffeners", resourceCulture); }
        }

        internal static string Layout_Wedge
        {
            get { return ResourceManager.GetString("Layout_Wedge", resourceCulture); }
        }

        internal static string Layout_Welds
        {
            get { return ResourceManager.GetString("Layout_Welds", resourceCulture); }
        }

        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        internal static string ROBOT_ColumnBase
        {
            get { return ResourceManager.GetString("ROBOT_ColumnBase", resourceCulture); }
        }

        internal static string WEDGE_Ctrl_Spacing
        {
            get { return ResourceManager.GetString("WEDGE_Ctrl_Spacing", resourceCulture); }
        }

        internal static string WELDS_BasePlate
        {
            get { return ResourceManager.GetString("WELDS_BasePlate", resourceCulture); }
        }

        internal static string WELDS_Column
        {
            get { return ResourceManager.GetString("WELDS_Column", resourceCulture); }
        }

        internal static string WELDS_Stiffeners
        {
            get { return ResourceManager.GetString("WELDS_Stiffeners", resourceCulture); }
        }

        internal static string WELDS_Thickness
        {
            get { return ResourceManager.GetString("WELDS_Thickness", resourceCulture); }
        }

        internal static string WELDS_Wedge
        {
            get { return ResourceManager.GetString("WELDS_Wedge", resourceCulture); }
        }
    }
}
