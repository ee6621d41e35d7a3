/*
 * Collects grid column names and pixel widths as compile-time constants, in three groups: the
 * bracings list, the element verification list and a set of widths.
 */
namespace REX.DM2008ConcentricBracings.Main.DM2008
{
    public static class GUIGlobalCostants
    {
        //Columns bracings list
        public const string COLUMNS_BRACING_STOREY = "ColBracingStorey";
        public const string COLUMNS_BRACING_NUM = "ColBracingNum";
        public const string COLUMNS_BRACING_ELEMENT_TYPE = "ColBracingElementType";
        public const string COLUMNS_BRACING_SECTION = "ColBracingSection";
        public const string COLUMNS_BRACING_NED_ON_NPLRD = "ColBracingNedOnNplrd";
        public const string COLUMNS_BRACING_MATERIAL = "ColBracingMaterial";

        //Colunms verification
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        /// <summary>
        /// SubControlColumnVerifications adds its grid columns with string literals equal to
        /// several of these names rather than with the constants, so editing a value here leaves
        /// that grid unchanged.
        /// </summary>
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED = "ColElementNed";
        public const string COLUMNS_ELEMENT_MEDY= "ColElementMedy";
        public const string COLUMNS_ELEMENT_MEDZ = "ColElementMedz";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_NPLRD = "ColElementNplrd";
        public const string COLUMNS_ELEMENT_RATIO = "ColElementRatio";

        //Section width
        public const int COLUMNS_WIDTH_VERY_SMALL = 22;
        /// <summary>
        /// The element width of 105 and the very small width of 22 match the widths that dialog
        /// sets by literal for its data columns and its image column.
        /// </summary>
        public const int COLUMNS_WIDTH_SMALL = 90;
        public const int COLUMNS_WIDTH_ELEMENT = 105;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;
    }
}
