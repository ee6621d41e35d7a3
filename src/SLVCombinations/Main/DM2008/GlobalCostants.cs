/*
 * Shared constant keys and widths for the dialog grids that list load cases and combinations, so
 * all code naming these columns uses one set of strings.
 */
namespace REX.SLVCombinations.Main.DM2008
{

    public static class GlobalCostants
    {
        #region # Finestre e colonne di dialogo
        /// <summary>
        /// Load case grid columns: check flag, number, name, label and analysis type; each value is
        /// the column key text.
        /// </summary>
        public const string COLUMNS_LOAD_CASE_CHECKED = "ColLoadCaseCheck";
        public const string COLUMNS_LOAD_CASE_NUM = "ColLoadCaseNum";
        public const string COLUMNS_LOAD_CASE_NAME = "ColLoadCaseName";
        public const string COLUMNS_LOAD_CASE_LABEL = "ColLoadCaseLabel";
        public const string COLUMNS_LOAD_CASE_ANALIZE_TYPE = "ColLoadCaseAnalizeType";

        /// <summary>
        /// Combination grid columns: check flag, number, name and definition.
        /// </summary>
        public const string COLUMNS_COMBINATIONS_CHECKED = "ColCombinationsCaseCheck";
        public const string COLUMNS_COMBINATIONS_NUM = "ColCombinationsNum";
        public const string COLUMNS_COMBINATIONS_NAME = "ColCombinationseName";
        public const string COLUMNS_COMBINATIONS_DEFINITION = "ColCombinationsDefinition";

        #region # Width delle colonne
        /// <summary>
        /// Four column widths rising from 95 to 320.
        /// </summary>
        public const int COLUMNS_WIDTH_SMALL = 95;
        public const int COLUMNS_WIDTH_MEDIUM = 160;
        public const int COLUMNS_WIDTH_WIDE = 200;
        public const int COLUMNS_WIDTH_VERY_WIDE = 320;
        #endregion
        #endregion
    }
}
