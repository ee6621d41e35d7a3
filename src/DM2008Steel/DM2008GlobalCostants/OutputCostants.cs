/*
 * Format strings: two decimals in general, five for rotation values.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class OutputCostants
{
    public const string GENERIC_NUMBER_FORMAT = "{0:0.00}";

    public const string TETA_ROTATION_NUMBER_FORMAT= "{0:0.00000}";


}
