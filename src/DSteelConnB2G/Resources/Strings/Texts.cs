/*
 * Gives typed access to strings stored under fixed keys in the assembly's embedded Texts
 * resources. One ResourceManager is built on the first read of ResourceManager and reused after
 * that. Every string property asks it for its own key under the culture held here. Until Culture
 * is set, lookups follow the thread's current UI culture and fall back through parent cultures to
 * the neutral resources.
 */
namespace REX.DSteelConnB2G.Resources.Strings
{
    /// <summary>
    /// The module's texts (page names, window titles, the module description), read from the
    /// embedded Texts resources.
    /// </summary>
    internal class Texts
    {
        /// <summary>
        /// Null only before the first read of ResourceManager; from then on the same manager serves
        /// every property for the life of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Shared by all properties: setting Culture changes the language of every string read
        /// afterwards, but not of strings already read.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must equal the manifest name of the embedded .resources file;
                    // a mismatch is not noticed here, and the first GetString throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnB2G.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string REX_ModuleDescription
        {
            // Each property passes its own name as the key. GetString returns null when no culture
            // in the fallback chain has the key, and throws if the stored value is not a string.
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        /// <summary>
        /// The ROBOT_ and Layout_ properties follow the same pattern; if a resource key is renamed,
        /// the literal in its property must change with it, or the property returns null.
        /// </summary>
        internal static string ROBOT_Girder
        {
            get { return ResourceManager.GetString("ROBOT_Girder", resourceCulture); }
        }

        internal static string ROBOT_ToGirder
        {
            get { return ResourceManager.GetString("ROBOT_ToGirder", resourceCulture); }
        }

        internal static string ROBOT_Girder_Angle_Welds
        {
            get { return ResourceManager.GetString("ROBOT_Girder_Angle_Welds", resourceCulture); }
        }

        internal static string ROBOT_B2G_Web
        {
            get { return ResourceManager.GetString("ROBOT_B2G_Web", resourceCulture); }
        }

        internal static string ROBOT_B2G_Flange
        {
            get { return ResourceManager.GetString("ROBOT_B2G_Flange", resourceCulture); }
        }

        internal static string Layout_Geometry
        {
            get { return ResourceManager.GetString("Layout_Geometry", resourceCulture); }
        }

        internal static string Layout_Sections
        {
            get { return ResourceManager.GetString("Layout_Sections", resourceCulture); }
        }

        internal static string Layout_Angles
        {
            get { return ResourceManager.GetString("Layout_Angles", resourceCulture); }
        }

        internal static string Layout_Plate
        {
            get { return ResourceManager.GetString("Layout_Plate", resourceCulture); }
        }

        internal static string Layout_Seats
        {
            get { return ResourceManager.GetString("Layout_Seats", resourceCulture); }
        }

        internal static string Layout_Stiffeners
        {
            get { return ResourceManager.GetString("Layout_Stiffeners", resourceCulture); }
        }

        internal static string Layout_Welds
        {
            get { return ResourceManager.GetString("Layout_Welds", resourceCulture); }
        }

        internal static string Layout_Seat_Welds
        {
            get { return ResourceManager.GetString("Layout_Seat_Welds", resourceCulture); }
        }

        internal static string Layout_BoltsAngle
        {
            get { return ResourceManager.GetString("Layout_BoltsAngle", resourceCulture); }
        }

        internal static string Layout_BoltsPlate
        {
            get { return ResourceManager.GetString("Layout_BoltsPlate", resourceCulture); }
        }

        internal static string Layout_BoltsSeats
        {
            get { return ResourceManager.GetString("Layout_BoltsSeats", resourceCulture); }
        }

        internal static string Layout_BoltsStiff
        {
            get { return ResourceManager.GetString("Layout_BoltsStiff", resourceCulture); }
        }
    }
}
