/*
 * MRF limits: direction tolerances are bounded from 0.0001 to 0.1 with a default of 0.001. Moment,
 * axial and shear ratios are capped at 1.0, 0.15 and 0.5.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class MRFCostants
{
    public const double DM2008_MRF_DIRECTION_TOL_XY_AXIS = 0.0001 ;
    public const double DM2008_MRF_DIRECTION_TOL_DEFAULT = 0.001 ;
    public const double DM2008_MRF_DIRECTION_TOL_MAX = 0.1 ;
    public const double DM2008_MRF_DIRECTION_TOL_MIN = 0.0001 ;
    
    public const double MAX_MedOnMplrd = 1.0 ;
    public const double MAX_NedOnNplrd = 0.15 ;
    public const double MAX_VedOnVplrd = 0.5 ;
    
    //parameters
    public const double MRF_COLUMN_BETA_DEFAULT_VALUE = 1 ;


}
