/*
 * Holds compile-time constants for grid columns: string keys and widths, grouped by the
 * element-result, beam and node grids. Each key is a const string, so its value is copied into
 * every place that reads it when the code is compiled. Code that reads a cell should use the same
 * constant as the code that created the column, rather than repeating the literal. The widths rise
 * in steps from 22 to 320.
 */
namespace REX.DM2008MRFVerifications.Main.DM2008
{
    /// <summary>
    /// Static and internal, so the class can't be instantiated and its constants are visible only
    /// inside this assembly.
    /// </summary>
    internal static class GlobalCostants
    {
        // Columns DataGridView Settings
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        /// <summary>
        /// Code refers to the identifier as spelled here, so a rename must update every reference
        /// together with it.
        /// </summary>
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED_RATIO = "ColElementNedRatio";
        public const string COLUMNS_ELEMENT_MED_RATIO = "ColElementRatio";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_VED_RATIO = "ColElementVedRatio";
        public const string COLUMNS_ELEMENT_NED = "ColElementNed";
        public const string COLUMNS_ELEMENT_MEDY = "ColElementMedy";
        public const string COLUMNS_ELEMENT_MEDZ = "ColElementMedz";
        public const string COLUMNS_ELEMENT_NPLRD = "ColElementNplrd";
        public const string COLUMNS_ELEMENT_RATIO = "ColElementRatio";

        // Width of the column for the data grid view
        public const int COLUMNS_WIDTH_VERY_SMALL = 22;
        /// <summary>
        /// Widths run 22, 100, 105, 120, 200 and 320. Reuse the nearest step instead of a new
        /// literal so that grids keep matching sizes.
        /// </summary>
        public const int COLUMNS_WIDTH_SMALL = 100;
        public const int COLUMNS_WIDTH_ELEMENT = 105;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;

        // Columns DataGridView beam
        public const string COLUMNS_BEAM_LOCAL_Z = "ColBeamLocalZ";
        /// <summary>
        /// The beam grid has its own key prefix, so these values never clash with the element keys
        /// above.
        /// </summary>
        public const string COLUMNS_BEAM_NUM = "ColBeamNum";
        public const string COLUMNS_BEAM_ELEMENT_TYPE = "ColBeamElementType";
        public const string COLUMNS_BEAM_SECTION = "ColBeamSection";
        public const string COLUMNS_BEAM_MATERIAL = "ColBeamMaterial";


        // Columns DataGridView Node
        public const string COLUMNS_NODE_NUMBER = "ColNodeNumber";
        /// <summary>
        /// Each node row pairs a node number with its top and bottom columns and its beams in the Y
        /// and Z directions.
        /// </summary>
        public const string COLUMNS_NODE_TOP_COLUMN = "ColNodeTopColumn";
        public const string COLUMNS_NODE_BOTTOM_COLUMN = "ColNodeBottomColumn";
        public const string COLUMNS_NODE_BEAM_DIR_Y = "ColNodeBeamDirY";
        public const string COLUMNS_NODE_BEAM_DIR_Z = "ColNodeBeamDirZ";

    }
}
