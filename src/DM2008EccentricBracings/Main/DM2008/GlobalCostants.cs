/*
 * String keys used as DataGridView column names and integer column widths in pixels, shared by the
 * result grids. The keys become the Name of each grid column while the visible header text is
 * passed separately, so renaming a key changes no caption. The element grid below reuses
 * COLUMNS_ELEMENT_NED, MEDY, MEDZ, COMBINATION and RATIO for both its positive and negative
 * groups, so within that grid a key does not pick out a single column and the code reaches columns
 * by index instead.
 */
namespace REX.DM2008EccentricBracings.Main.DM2008
{
    public static class GlobalCostants
    {
        /// <summary>
        /// Column name keys; only the COLUMNS_ELEMENT_* ones are used in the grid shown here.
        /// </summary>
        public const string COLUMNS_BRACING_NUM = "ColBracingNum";
        public const string COLUMNS_BRACING_LENGHT = "ColBracingLenght";
        public const string COLUMNS_BRACING_SECTION = "ColBracingSection";
        public const string COLUMNS_BRACING_MATERIAL = "ColBracingMaterial";
        public const string COLUMNS_NED_RATIO = "ColBracingNedRatio";
        public const string COLUMNS_NED_COMB = "ColBracingNedComb";
        public const string COLUMNS_MED_RATIO = "ColBracingMedRatio";
        public const string COLUMNS_MED_COMB = "ColBracingMedComb";
        public const string COLUMNS_VED_RATIO = "ColBracingVedRatio";
        public const string COLUMNS_VED_COMB = "ColBracingVedComb";
        public const string COLUMNS_TETA = "ColBracingTeta";
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED = "ColElementNed";
        public const string COLUMNS_ELEMENT_MEDY = "ColElementMedy";
        public const string COLUMNS_ELEMENT_MEDZ = "ColElementMedz";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_NPLRD = "ColElementNplrd";
        public const string COLUMNS_ELEMENT_RATIO = "ColElementRatio";

        /// <summary>
        /// Widths in pixels: the element grid sets its image column from COLUMNS_WIDTH_VERY_SMALL
        /// and every other column to COLUMNS_WIDTH_ELEMENT.
        /// </summary>
        public const int COLUMNS_WIDTH_VERY_SMALL = 26;
        public const int COLUMNS_WIDTH_SMALL = 80;
        public const int COLUMNS_WIDTH_ELEMENT = 90;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 160;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;

        
    }
}
