/*
 * Limits, formats and bounds for eccentric bracing checks. The omega spread limit is 25 percent,
 * link rotation is capped at 0.08 for short links and 0.02 for long links, and beta factors run
 * from 0.1 to 10.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class EccentricBracingCostants
{
    //eccentric bracing limits
    public const double ECCENTRIC_BRACING_MAX_DELTA_PERCENT_OMEGA = 25.0 ;
    public const double ECCENTRIC_BRACING_MAX_TETA_SHORT_LINK =  0.08 ;
    public const double ECCENTRIC_BRACING_MAX_TETA_LONG_LINK = 0.02 ;
    //number format
    public const string TETA_NUMBER_FORMAT = "{0:0.000000}";
    //parameters name
    public const string ECC_BRACING_BETAY_PARAMETER_NAME = "BetaY" ;
    public const string ECC_BRACING_BETAZ_PARAMETER_NAME = "BetaZ" ;
    //buckling lenght factor beta
    public const double ECC_BRACING_BETA_DEFAULT_VALUE = 1 ;
    public const double ECC_BRACING_BETA_MAX_VALUE = 10 ;
    public const double ECC_BRACING_BETA_MIN_VALUE = 0.1 ;

    //tollerances
    public const double OMEGA_TOL = 1 ; 
    /// <summary>
    /// The node tolerance defaults to 0.01 and is bounded from 0.0001 to 0.1.
    /// </summary>
    public const double NODE_TOL_DEFAULT = 0.01 ;
    public const double NODE_TOL_MAX = 0.1 ;
    public const double NODE_TOL_MIN  = 0.0001 ;

}
