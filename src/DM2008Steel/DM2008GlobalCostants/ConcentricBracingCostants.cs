/*
 * Limits, tolerances and parameter names for concentric bracing checks. The diameter-to-thickness
 * cap is 36 for both CHS and RHS. X bracing slenderness lies between 1.3 and 2, V and plain
 * diagonals are capped at 2, and the omega spread limit is 25 percent.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class ConcentricBracingCostants
{
    //limiti geometrici
    public const double CONCENTRIC_BRACINGS_CHS_MAX_D_ON_T = 36 ;
    public const double CONCENTRIC_BRACINGS_RHS_MAX_D_ON_T = 36 ;
    public const double CONCENTRIC_BRACINGS_X_MAX_SLENDERNESS = 2 ;
    public const double CONCENTRIC_BRACINGS_X_MIN_SLENDERNESS = 1.3 ;
    public const double CONCENTRIC_BRACINGS_V_DIAGONAL_MAX_SLENDERNESS = 2 ;
    public const double CONCENTRIC_BRACINGS_DIAGONAL_MAX_SLENDERNESS = 2 ;
    
    public const double CONCENTRIC_BRACING_MAX_DELTA_PERCENT_OMEGA = 25 ;
    
    /// <summary>
    /// This is separate from DIRECTION_TOL_DEFAULT below, though both equal 0.01.
    /// </summary>
    public const double DM2008_DIRECTION_TOL = 0.01 ;
    public const double DM2008_MAX_BRACINGS_RATIO = 0.05 ;
    
    //parameters Name
    public const string CONC_BRACING_RIGID_TUBE_PARAMETER_NAME = "RigidTube" ;
    public const string CONC_BRACING_LANDA_PARAMETER_NAME = "Landa" ;

    /// <summary>
    /// Rigid tube defaults to off and the Landa check defaults to on.
    /// </summary>
    public const bool CONC_BRACING_RIGID_TUBE_PARAMETER_DEFAULT_VALUE = false ;
    public const bool CONC_BRACING_LANDA_PARAMETER_DEFAULT_VALUE =  true ;
    
    public const string CONC_BRACING_BETAY_PARAMETER_NAME = "BetaY" ;
    public const string CONC_BRACING_BETAZ_PARAMETER_NAME = "BetaZ" ;
    
    public const double CONC_BRACING_BETA_DEFAULT_VALUE = 1.0 ;
    public const double CONC_BRACING_BETA_MAX_VALUE = 10.0 ;
    public const double CONC_BRACING_BETA_MIN_VALUE = 0.1 ;
    
    //colonne plastiche
    public const double MAX_NedOnNplrd = 1.0 ;
    
    //tollerances
    public const double DIRECTION_TOL_DEFAULT = 0.01 ;
    /// <summary>
    /// The direction tolerance defaults to 0.01 and is bounded from 0.0001 to 0.1.
    /// </summary>
    public const double DIRECTION_TOL_MAX = 0.1 ;
    public const double DIRECTION_TOL_MIN = 0.0001 ;
    
    public const double N_TOL = 1 ;
    public const double OMEGA_TOL = 1 ;
    public const double LENGHT_TOL = 0.0001 ;
    
    
    //columns landa check
    public const string COLUMNS_LANDA_CHECK_ACTIVE = "Landa active" ;
    
    
}
