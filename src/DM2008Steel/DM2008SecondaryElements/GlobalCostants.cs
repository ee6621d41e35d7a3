/*
 * Public constants: schema, parameter and value strings, a shear tolerance of 1, and a permitted
 * shear percentage range whose bounds are 1 and 15, as the inline comments state.
 */
namespace DM2008Steel.DM2008SecondaryElements
{
    public static class GlobalCostants
    {

        #region Param

        public const string SCHEMA_NAME = "NTC2008";

        public const string PARAMETER_NAME = "Secondary";

        public const string VALUE_SECONDARY = "sec";

        #endregion

        #region Vincoli

        public const double SHEAR_TOL = 1;

        #endregion

        #region Percentuali di taglio

        public const double MAX_SHEAR_PERCENTAGE = 15; //Taglio massimo consentito

        public const double MIN_SHEAR_PERCENTAGE = 1; //Taglio minimo consentito

        #endregion

    }
}
