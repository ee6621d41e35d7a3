/*
 * Names of the eccentric and concentric omega-active parameters, each defaulting to the string
 * "True" rather than a bool.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class OmegaCostants
{
    //parameters
    //Omega eccentric active  
    public const string OMEGA_ECCENTRIC_ACTIVE_PARAMETER_NAME = "OmegaEccActive" ;
    public const string OMEGA_ECCENTRIC_ACTIVE_DEFAULT_VALUE = "True" ;
    //Omega concentric active  
    public const string OMEGA_CONCENTRIC_ACTIVE_PARAMETER_NAME = "OmegaConcActive" ;
    public const string OMEGA_CONCENTRIC_ACTIVE_DEFAULT_VALUE = "True" ;
}
