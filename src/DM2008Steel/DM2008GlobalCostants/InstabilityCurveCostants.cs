/*
 * Alpha factor per buckling curve, a0 to d, rising from 0.13 to 0.76.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class InstabilityCurveCostants
{
  public const double ALFA_CURVE_A0 = 0.13 ;
  public const double ALFA_CURVE_A = 0.21 ;
  public const double ALFA_CURVE_B = 0.34 ;
  public const double ALFA_CURVE_C = 0.49 ;
  public const double ALFA_CURVE_D = 0.76 ;
}
