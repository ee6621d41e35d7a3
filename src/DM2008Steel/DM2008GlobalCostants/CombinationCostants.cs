/*
 * Parameter names and formats for combinations. Index lists are held as text split on a space and
 * default to empty, and factors are printed to two decimals.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class CombinationCostants
{
    public const string LOAD_CASE_INDEX_PARAMETER_NAME =  "SLVLoadCasesIndex";
    public const string COMBINATION_INDEX_PARAMETER_NAME =  "SLVCombinationIndex";
    public const string LOAD_CASE_INDEX_DEFAULT_VALUE = "";
    public const char LOAD_CASE_INDEX_SEPARATOR = ' ';
    public const char COMBINATION_INDEX_SEPARATOR = ' ';
    public const string CODE_COMBINATION_COMPONENT_SYMBOL = "(C)";
    public const string CODE_COMBINATION_FACTOR_NUMBER_FORMAT = "{0:0.00}";
    public const double ACTIONS_TOLERANCE = 0.01;
    
}
