/*
 * Exposes the module's localized strings as static properties, each reading its key from one
 * lazily created ResourceManager over the embedded Texts resources. Culture, when set, is passed
 * to every lookup; left null, the ResourceManager uses the current UI culture.
 */
namespace REX.DSteelConnGussBracing.Resources.Strings
{
    /// <summary>
    /// The module's texts (page names, window title, questions, the module description), read from the embedded
    /// Texts resources.
    /// </summary>
    internal class Texts
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and kept for the process; the base name must match the
                // embedded resource's full name, or lookups throw
                // MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnGussBracing.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Setting this affects all later reads of every property here, since they all share
            // this one static field.
            set { resourceCulture = value; }
        }

        internal static string REX_ModuleDescription
        {
            // Each property passes its own name as the key; a key absent from the resources yields
            // null rather than an exception.
            get { return ResourceManager.GetString("REX_ModuleDescription", resourceCulture); }
        }

        internal static string REX_VersionInfo
        {
            get { return ResourceManager.GetString("REX_VersionInfo", resourceCulture); }
        }

        internal static string ROBOT_GussBracing
        {
            // Read fresh on each access, so a change of Culture or of the UI culture shows up at
            // the next read.
            get { return ResourceManager.GetString("ROBOT_GussBracing", resourceCulture); }
        }

        internal static string Layout_Geometry
        {
            get { return ResourceManager.GetString("Layout_Geometry", resourceCulture); }
        }

        internal static string Layout_Bars13
        {
            get { return ResourceManager.GetString("Layout_Bars13", resourceCulture); }
        }

        internal static string Layout_Bars24
        {
            get { return ResourceManager.GetString("Layout_Bars24", resourceCulture); }
        }

        internal static string Layout_Connectors13
        {
            get { return ResourceManager.GetString("Layout_Connectors13", resourceCulture); }
        }

        internal static string Layout_Connectors24
        {
            get { return ResourceManager.GetString("Layout_Connectors24", resourceCulture); }
        }

        internal static string Layout_Plate
        {
            get { return ResourceManager.GetString("Layout_Plate", resourceCulture); }
        }

        internal static string MessageBox_CaptionQuestion
        {
            get { return ResourceManager.GetString("MessageBox_CaptionQuestion", resourceCulture); }
        }

        internal static string MessageBox_ErrorQuestion
        {
            get { return ResourceManager.GetString("MessageBox_ErrorQuestion", resourceCulture); }
        }
    }
}
