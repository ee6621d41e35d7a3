/*
 * Constants for the SLV load case and combination grids: the names given to their columns and a
 * set of standard column widths, shared by the dialogs that build those grids.
 */
namespace REX.SLVCombinations.Main.DM2008
{
    public static class GlobalCostants
    {
        // casi di carico SLV
        public const string COLUMNS_LOAD_CASE_CHECKED = "ColLoadCaseCheck";
        public const string COLUMNS_LOAD_CASE_NUM = "ColLoadCaseNum";
        public const string COLUMNS_LOAD_CASE_NAME = "ColLoadCaseName";
        public const string COLUMNS_LOAD_CASE_LABEL = "ColLoadCaseLabel";
        public const string COLUMNS_LOAD_CASE_ANALIZE_TYPE = "ColLoadCaseAnalizeType";

        // combinazioni SLV
        public const string COLUMNS_COMBINATIONS_CHECKED = "ColCombinationsCaseCheck";
        public const string COLUMNS_COMBINATIONS_NUM = "ColCombinationsNum";
        public const string COLUMNS_COMBINATIONS_NAME = "ColCombinationseName";
        public const string COLUMNS_COMBINATIONS_DEFINITION = "ColCombinationsDefinition";

        /// <summary>
        /// Column widths in pixels. The load case grid gives SMALL to its first three columns, WIDE
        /// to the name column and MEDIUM to the analysis type column.
        /// </summary>
        public const int COLUMNS_WIDTH_SMALL = 95;
        public const int COLUMNS_WIDTH_MEDIUM = 160;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;
    }
}
