/*
 * Names, defaults and bounds for the Q factor in each direction. X and Y default to 1 and Z to
 * 1.5, and each is bounded from 1 to 10, so the Z default already sits above the shared minimum.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class QFactorCostants
{
    public const string Q_FACTOR_DIRECTION_X_PARAMETER_NAME = "Qx";
    public const string Q_FACTOR_DIRECTION_Y_PARAMETER_NAME = "Qy";
    public const string Q_FACTOR_DIRECTION_Z_PARAMETER_NAME = "Qz";
    
    public const double Q_FACTOR_DEFAULT_X = 1;
    public const double Q_FACTOR_DEFAULT_Y = 1;
    public const double Q_FACTOR_DEFAULT_Z = 1.5;

    public const double Q_X_MIN_VALUE = 1.0 ;
    public const double Q_Y_MIN_VALUE = 1.0 ;
    public const double Q_Z_MIN_VALUE = 1.0 ;

    public const double Q_X_MAX_VALUE = 10 ;
    public const double Q_Y_MAX_VALUE = 10 ;
    public const double Q_Z_MAX_VALUE = 10 ;
}
