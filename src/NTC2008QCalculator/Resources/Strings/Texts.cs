/*
 * Gives the calculator module typed access to its localized texts: each static property looks up
 * the string stored under a key equal to its name in the Texts resources embedded in the assembly.
 * All lookups share one ResourceManager, created on first use, and one optional culture override.
 * While Culture is unset, each lookup follows the thread's current UI culture and falls back to
 * the neutral resources when a localized set lacks the key. A key absent everywhere returns null
 * rather than throwing.
 */
namespace REX.NTC2008QCalculator.Resources.Strings {
    /// <summary>
    ///   The module's texts (Texts.resx beside this file).
    /// </summary>
    internal class Texts {
        
        /// <summary>
        /// Stays null until the first read of ResourceManager, so no resources load until a text is
        /// asked for.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Backing field of Culture; GetString receives it on every call below, so one value
        /// decides the language of all of them.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Texts() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the namespace-qualified name of the embedded Texts
                    // resource, or the first lookup throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("REX.NTC2008QCalculator.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Setting null returns lookups to the thread's UI culture; the setter stores any value
        /// without checking it.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Keys are literal strings equal to the property names; renaming a resource entry needs
        /// the literal changed too, or the property returns null.
        /// </summary>
        internal static string LayoutGroupStructure {
            get {
                return ResourceManager.GetString("LayoutGroupStructure", resourceCulture);
            }
        }

        internal static string Masonry_Name {
            get {
                return ResourceManager.GetString("Masonry_Name", resourceCulture);
            }
        }

        /// <summary>
        /// The masonry keys cover three types in group 1 and two types each in groups 2 and 3; no
        /// property exists for any other combination.
        /// </summary>
        internal static string Masonry_Group1_Type1 {
            get {
                return ResourceManager.GetString("Masonry_Group1_Type1", resourceCulture);
            }
        }

        internal static string Masonry_Group1_Type2 {
            get {
                return ResourceManager.GetString("Masonry_Group1_Type2", resourceCulture);
            }
        }

        internal static string Masonry_Group1_Type3 {
            get {
                return ResourceManager.GetString("Masonry_Group1_Type3", resourceCulture);
            }
        }

        internal static string Masonry_Group2_Type1 {
            get {
                return ResourceManager.GetString("Masonry_Group2_Type1", resourceCulture);
            }
        }

        internal static string Masonry_Group2_Type2 {
            get {
                return ResourceManager.GetString("Masonry_Group2_Type2", resourceCulture);
            }
        }

        internal static string Masonry_Group3_Type1 {
            get {
                return ResourceManager.GetString("Masonry_Group3_Type1", resourceCulture);
            }
        }

        internal static string Masonry_Group3_Type2 {
            get {
                return ResourceManager.GetString("Masonry_Group3_Type2", resourceCulture);
            }
        }

        internal static string Steel_Name {
            get {
                return ResourceManager.GetString("Steel_Name", resourceCulture);
            }
        }

        internal static string Steel_type {
            get {
                return ResourceManager.GetString("Steel_type", resourceCulture);
            }
        }

        /// <summary>
        /// Three ductility texts whose suffixes match the DuctilityClass members None, CDB and CDA.
        /// </summary>
        internal static string Steel_Duct_none {
            get {
                return ResourceManager.GetString("Steel_Duct_none", resourceCulture);
            }
        }

        internal static string Steel_Duct_CDB {
            get {
                return ResourceManager.GetString("Steel_Duct_CDB", resourceCulture);
            }
        }

        internal static string Steel_Duct_CDA {
            get {
                return ResourceManager.GetString("Steel_Duct_CDA", resourceCulture);
            }
        }

        /// <summary>
        /// Steel_Type1 to Steel_Type7 are separate keys; code choosing one by number must map that
        /// number to these properties itself, as there is no indexed lookup.
        /// </summary>
        internal static string Steel_Type1 {
            get {
                return ResourceManager.GetString("Steel_Type1", resourceCulture);
            }
        }

        internal static string Steel_Type2 {
            get {
                return ResourceManager.GetString("Steel_Type2", resourceCulture);
            }
        }

        internal static string Steel_Type3 {
            get {
                return ResourceManager.GetString("Steel_Type3", resourceCulture);
            }
        }

        internal static string Steel_Type4 {
            get {
                return ResourceManager.GetString("Steel_Type4", resourceCulture);
            }
        }

        internal static string Steel_Type5 {
            get {
                return ResourceManager.GetString("Steel_Type5", resourceCulture);
            }
        }

        internal static string Steel_Type6 {
            get {
                return ResourceManager.GetString("Steel_Type6", resourceCulture);
            }
        }

        internal static string Steel_Type7 {
            get {
                return ResourceManager.GetString("Steel_Type7", resourceCulture);
            }
        }
    }
}
