/*
 * Serves the module's localized texts as static string properties. Each property looks up its own
 * key through one shared resource manager, which is built on first use over the embedded Texts
 * resource of this assembly. The optional Culture value picks which language those lookups return.
 * No call order is needed, because reading any property creates the manager if it does not exist
 * yet.
 */
namespace REX.DSteelConnB2CEP.Resources.Strings
{
    /// <summary>The module's texts (page names, messages), read from the embedded Texts resources.</summary>
    internal class Texts
    {
        /// <summary>
        /// Cached manager: null until ResourceManager is first read, then reused by every later
        /// lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // This check builds the manager only once; without it, every text lookup would
                // construct a fresh manager.
                if (resourceMan == null)
                {
                    // The base name must match the embedded resource's full name in this assembly,
                    // or lookups throw MissingManifestResourceException because no resource set is
                    // found for any culture.
                    resourceMan = new global::System.Resources.ResourceManager("REX.DSteelConnB2CEP.Resources.Strings.Texts", typeof(Texts).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, in which case GetString resolves against the thread's current UI
        /// culture; setting it switches the language of every property below.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each property repeats the lookup on every read, so a Culture change shows on the next
        /// read; a key missing from the resources yields null rather than an exception.
        /// </summary>
        internal static string Layout_Bolts => ResourceManager.GetString("Layout_Bolts", Culture);

        internal static string Layout_Brackets => ResourceManager.GetString("Layout_Brackets", Culture);

        internal static string Layout_CodeParams => ResourceManager.GetString("Layout_CodeParams", Culture);

        internal static string Layout_Geometry => ResourceManager.GetString("Layout_Geometry", Culture);

        internal static string Layout_Plates => ResourceManager.GetString("Layout_Plates", Culture);

        internal static string Layout_StiffenerDetails => ResourceManager.GetString("Layout_StiffenerDetails", Culture);

        internal static string Layout_Stiffeners => ResourceManager.GetString("Layout_Stiffeners", Culture);

        internal static string Layout_Welds => ResourceManager.GetString("Layout_Welds", Culture);

        /// <summary>
        /// Layout_ keys hold the editor's page names and RVT_ERROR_ keys hold error messages; the
        /// remaining RVT_ keys hold other texts and labels.
        /// </summary>
        internal static string REX_ModuleDescription => ResourceManager.GetString("REX_ModuleDescription", Culture);

        internal static string RVT_ConnectionGeneration => ResourceManager.GetString("RVT_ConnectionGeneration", Culture);

        internal static string RVT_ERROR_BeamGeometryInvalid => ResourceManager.GetString("RVT_ERROR_BeamGeometryInvalid", Culture);

        internal static string RVT_ERROR_BeamMatCatInvalid => ResourceManager.GetString("RVT_ERROR_BeamMatCatInvalid", Culture);

        internal static string RVT_ERROR_BeamMaterialInvalid => ResourceManager.GetString("RVT_ERROR_BeamMaterialInvalid", Culture);

        internal static string RVT_ERROR_BeamNotDetected => ResourceManager.GetString("RVT_ERROR_BeamNotDetected", Culture);

        internal static string RVT_ERROR_BeamSectionInvalid => ResourceManager.GetString("RVT_ERROR_BeamSectionInvalid", Culture);

        internal static string RVT_ERROR_ColMatCatInvalid => ResourceManager.GetString("RVT_ERROR_ColMatCatInvalid", Culture);

        internal static string RVT_ERROR_Column2ShortExtend => ResourceManager.GetString("RVT_ERROR_Column2ShortExtend", Culture);

        internal static string RVT_ERROR_ColumnGeometryInvalid => ResourceManager.GetString("RVT_ERROR_ColumnGeometryInvalid", Culture);

        internal static string RVT_ERROR_ColumnMaterialInvalid => ResourceManager.GetString("RVT_ERROR_ColumnMaterialInvalid", Culture);

        internal static string RVT_ERROR_ColumnNotDetected => ResourceManager.GetString("RVT_ERROR_ColumnNotDetected", Culture);

        internal static string RVT_ERROR_ColumnSectionInvalid => ResourceManager.GetString("RVT_ERROR_ColumnSectionInvalid", Culture);

        internal static string RVT_ERROR_ConnectionGeometryInvalid => ResourceManager.GetString("RVT_ERROR_ConnectionGeometryInvalid", Culture);

        internal static string RVT_ERROR_ElementsNotFound => ResourceManager.GetString("RVT_ERROR_ElementsNotFound", Culture);

        internal static string RVT_ERROR_GenerationFailed => ResourceManager.GetString("RVT_ERROR_GenerationFailed", Culture);

        internal static string RVT_ERROR_MoreThan1ConnSelected => ResourceManager.GetString("RVT_ERROR_MoreThan1ConnSelected", Culture);

        internal static string RVT_ERROR_MoreThan2ElementsSelected => ResourceManager.GetString("RVT_ERROR_MoreThan2ElementsSelected", Culture);

        internal static string RVT_ERROR_SerializedElementsNotFound => ResourceManager.GetString("RVT_ERROR_SerializedElementsNotFound", Culture);

        internal static string RVT_FamilyName => ResourceManager.GetString("RVT_FamilyName", Culture);

        internal static string RVT_Type => ResourceManager.GetString("RVT_Type", Culture);
    }
}
