/*
 * Holds one tolerance value, 0.01, named for generic actions.
 */
namespace DM2008Steel.DM2008GlobalCostants;

public static class ActionsCostants
{
    public const double GENERIC_ACTIONS_TOL = 0.01 ;
}
