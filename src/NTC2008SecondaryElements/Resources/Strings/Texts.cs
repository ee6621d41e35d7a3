/*
 * Gives the secondary-elements module typed access to its localized texts, each static property
 * reading the string stored under a key equal to its own name from the Texts resources embedded in
 * the assembly. One lazily created ResourceManager and one static culture override serve every
 * property. Until Culture is set, lookups follow the thread's current UI culture and fall back to
 * the neutral resources; a key missing from all of them yields null.
 */
namespace REX.NTC2008SecondaryElements.Resources.Strings {
    /// <summary>
    ///   The module's texts (Texts.resx beside this file).
    /// </summary>
    internal class Texts {
        
        /// <summary>
        /// Null until the first lookup; the getter below then creates and keeps one manager for the
        /// rest of the process.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Left null, GetString reads the current UI culture at each call, so a later change of
        /// that culture takes effect at once.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Texts() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name ties to this namespace and file name; moving Texts.resx
                    // without changing it makes every property throw
                    // MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.NTC2008SecondaryElements.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // The override is static and shared by every caller; setting null returns lookups to
            // the UI culture.
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each getter runs a fresh lookup; the manager caches its resource sets per culture, so
        /// repeated reads stay cheap.
        /// </summary>
        internal static string Beam {
            get {
                return ResourceManager.GetString("Beam", resourceCulture);
            }
        }

        internal static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }

        internal static string EXCEL_error {
            get {
                return ResourceManager.GetString("EXCEL_error", resourceCulture);
            }
        }

        internal static string File_not_saved {
            get {
                return ResourceManager.GetString("File_not_saved", resourceCulture);
            }
        }

        internal static string LAYOUTGroupVerification {
            get {
                return ResourceManager.GetString("LAYOUTGroupVerification", resourceCulture);
            }
        }

        internal static string LAYOUT_item_report {
            get {
                return ResourceManager.GetString("LAYOUT_item_report", resourceCulture);
            }
        }

        internal static string LayoutItemCalculation {
            get {
                return ResourceManager.GetString("LayoutItemCalculation", resourceCulture);
            }
        }

        internal static string LayoutItemSelection {
            get {
                return ResourceManager.GetString("LayoutItemSelection", resourceCulture);
            }
        }

        internal static string LayoutItemSetElements {
            get {
                return ResourceManager.GetString("LayoutItemSetElements", resourceCulture);
            }
        }

        internal static string MessageBox_NotResults {
            get {
                return ResourceManager.GetString("MessageBox_NotResults", resourceCulture);
            }
        }

        internal static string NOTE_title {
            get {
                return ResourceManager.GetString("NOTE_title", resourceCulture);
            }
        }

        internal static string REX_ModuleDescription {
            get {
                return ResourceManager.GetString("REX_ModuleDescription", resourceCulture);
            }
        }

        internal static string REX_VersionInfo {
            get {
                return ResourceManager.GetString("REX_VersionInfo", resourceCulture);
            }
        }

        internal static string Sec_Elements_List {
            get {
                return ResourceManager.GetString("Sec_Elements_List", resourceCulture);
            }
        }

        internal static string SmallShear {
            get {
                return ResourceManager.GetString("SmallShear", resourceCulture);
            }
        }

        internal static string TextAllShear {
            get {
                return ResourceManager.GetString("TextAllShear", resourceCulture);
            }
        }

        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
    }
}
