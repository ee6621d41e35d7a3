/*
 * Reads the module's localized texts from the Texts resource set embedded in this assembly. Each
 * static property passes its own name as the key, along with Culture, to one shared
 * ResourceManager created on first use. Setting Culture switches every later lookup; while it is
 * null, lookups follow the thread's current UI culture.
 */
namespace REX.DSteelConnB2C.Resources.Strings
{
    /// <summary>
    /// The module's texts (page names, window titles, questions, the module description), read from the
    /// embedded Texts resources.
    /// </summary>
    internal class Texts
    {
        /// <summary>
        /// Null until ResourceManager is first read; after that, one manager serves every property.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Null unless Culture is set; passing null to GetString makes the manager use the current
        /// UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must equal the embedded resource's name in this assembly; if
                    // no such resources exist, the first GetString throws
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnB2C.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// This is static, so setting it changes the culture of every later lookup through these
        /// properties, for the whole process.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// A key missing from an existing resource set makes GetString return null rather than
        /// throw, so callers may get null for a renamed entry.
        /// </summary>
        internal static string Layout_Angle_Welds
        {
            get { return ResourceManager.GetString("Layout_Angle_Welds", resourceCulture); }
        }

        internal static string Layout_Angles
        {
            get { return ResourceManager.GetString("Layout_Angles", resourceCulture); }
        }

        internal static string Layout_BoltsAngle
        {
            get { return ResourceManager.GetString("Layout_BoltsAngle", resourceCulture); }
        }

        internal static string Layout_BoltsBrackets
        {
            get { return ResourceManager.GetString("Layout_BoltsBrackets", resourceCulture); }
        }

        internal static string Layout_BoltsSeats
        {
            get { return ResourceManager.GetString("Layout_BoltsSeats", resourceCulture); }
        }

        internal static string Layout_Bracket_Welds
        {
            get { return ResourceManager.GetString("Layout_Bracket_Welds", resourceCulture); }
        }

        internal static string Layout_Brackets
        {
            get { return ResourceManager.GetString("Layout_Brackets", resourceCulture); }
        }

        internal static string Layout_EndPlate
        {
            get { return ResourceManager.GetString("Layout_EndPlate", resourceCulture); }
        }

        internal static string Layout_Geometry
        {
            get { return ResourceManager.GetString("Layout_Geometry", resourceCulture); }
        }

        internal static string Layout_Plate
        {
            get { return ResourceManager.GetString("Layout_Plate", resourceCulture); }
        }

        internal static string Layout_Plate_Welds
        {
            get { return ResourceManager.GetString("Layout_Plate_Welds", resourceCulture); }
        }

        internal static string Layout_Seat_Welds
        {
            get { return ResourceManager.GetString("Layout_Seat_Welds", resourceCulture); }
        }

        internal static string Layout_Seats
        {
            get { return ResourceManager.GetString("Layout_Seats", resourceCulture); }
        }

        /// <summary>
        /// The key string is spelled exactly as the property name; it must match the resource entry
        /// letter for letter.
        /// </summary>
        internal static string Layout_Sectionss
        {
            get { return ResourceManager.GetString("Layout_Sectionss", resourceCulture); }
        }

        internal static string Layout_Welds
        {
            get { return ResourceManager.GetString("Layout_Welds", resourceCulture); }
        }

        /// <summary>
        /// Message box texts are read afresh on each access, so a change of Culture applies to the
        /// next box shown.
        /// </summary>
        internal static string MessageBox_CaptionQuestion
        {
            get { return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture); }
        }

        internal static string MessageBox_ErrorQuestion
        {
            get { return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture); }
        }

        /// <summary>
        /// The module description and version text come from the same resource set and follow
        /// Culture like the page names.
        /// </summary>
        internal static string REX_ModuleDescription
        {
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        /// <summary>
        /// The ROBOT_ entries are read the same way; each getter returns whatever text the
        /// resources hold under its name.
        /// </summary>
        internal static string ROBOT_B2C_Flange
        {
            get { return ResourceManager.GetString("ROBOT_B2C_Flange", resourceCulture); }
        }

        internal static string ROBOT_B2C_Web
        {
            get { return ResourceManager.GetString("ROBOT_B2C_Web", resourceCulture); }
        }

        internal static string ROBOT_Col_Angle_Welds
        {
            get { return ResourceManager.GetString("ROBOT_Col_Angle_Welds", resourceCulture); }
        }

        internal static string ROBOT_Column
        {
            get { return ResourceManager.GetString("ROBOT_Column", resourceCulture); }
        }

        internal static string ROBOT_ToColumn
        {
            get { return ResourceManager.GetString("ROBOT_ToColumn", resourceCulture); }
        }
    }
}
