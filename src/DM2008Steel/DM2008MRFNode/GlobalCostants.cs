/*
 * Holds internal compile-time constants: string column keys for element, column-beam and node
 * tables, a ladder of integer column widths, and three direction tolerances. The tolerances keep
 * MIN 0.0001 < DEFAULT 0.001 < MAX 0.1, so the default is ten times the minimum and one hundredth
 * of the maximum.
 */
namespace DM2008Steel.DM2008MRFNode
{
    internal static class GlobalCostants
    {
        #region Costanti per colonne

        /// <summary>
        /// Element table keys, each with the ColElement prefix and all distinct; refer to them
        /// through these constants rather than retyping the strings.
        /// </summary>
        public const string COLUMNS_ELEMENT_CHECKED = "ColElementCheck";
        public const string COLUMNS_ELEMENT_STOREY = "ColElementStorey";
        public const string COLUMNS_ELEMENT_NUM = "ColElementNum";
        public const string COLUMNS_ELEMENT_MATERIAL_OVERTSTRENGTH = "ColElementMaterialOverstrength";
        public const string COLUMNS_ELEMENT_SECTION = "ColElementSection";
        public const string COLUMNS_ELEMENT_MATERIAL = "ColElementMaterial";
        public const string COLUMNS_ELEMENT_NED_RATIO = "ColElementNedRatio";
        public const string COLUMNS_ELEMENT_MED_RATIO = "ColElementRatio";
        public const string COLUMNS_ELEMENT_COMBINATION = "ColElementCombination";
        public const string COLUMNS_ELEMENT_VED_RATIO = "ColElementVedRatio";

        /// <summary>
        /// Widths rise from 32 to 320; ELEMENT, at 105, sits between SMALL (100) and MEDIUM (120).
        /// </summary>
        public const int COLUMNS_WIDTH_VERY_SMALL = 32;
        public const int COLUMNS_WIDTH_SMALL = 100;
        public const int COLUMNS_WIDTH_ELEMENT = 105;
        public const int COLUMNS_WIDTH_MEDIUM = 120;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;

        #endregion

        #region Costanti per trave di colonna

        /// <summary>
        /// Keys for the beam entries tied to a column, all prefixed ColBeam.
        /// </summary>
        public const string COLUMNS_BEAM_LOCAL_Z = "ColBeamLocalZ";
        public const string COLUMNS_BEAM_NUM = "ColBeamNum";
        public const string COLUMNS_BEAM_ELEMENT_TYPE = "ColBeamElementType";
        public const string COLUMNS_BEAM_SECTION = "ColBeamSection";
        public const string COLUMNS_BEAM_MATERIAL = "ColBeamMaterial";

        #endregion

        #region Costanti per nodi

        /// <summary>
        /// Node keys; the two beam-direction keys follow the top and bottom column keys.
        /// </summary>
        public const string COLUMNS_NODE_NUMBER = "ColNodeNumber";
        public const string COLUMNS_NODE_TOP_COLUMN = "ColNodeTopColumn";
        public const string COLUMNS_NODE_BOTTOM_COLUMN = "ColNodeBottomColumn";
        public const string COLUMNS_NODE_BEAM_DIR_Y = "ColNodeBeamDirY";
        public const string COLUMNS_NODE_BEAM_DIR_Z = "ColNodeBeamDirZ";

        #endregion

        #region Tolleranze per calcolo direzioni delle travi

        /// <summary>
        /// Tolleranza di default.
        /// </summary>
        public const double DIRECTION_TOL_DEFAULT = 0.001;

        /// <summary>
        /// Tolleranza massima.
        /// </summary>
        public const double DIRECTION_TOL_MAX = 0.1;

        /// <summary>
        /// Tolleranza minima.
        /// </summary>
        public const double DIRECTION_TOL_MIN = 0.0001;

        #endregion
    }
}
