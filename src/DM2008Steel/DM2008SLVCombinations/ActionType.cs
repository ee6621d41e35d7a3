/*
 * Names five action kinds, numbered 0 to 4 in declaration order.
 */
namespace DM2008Steel.DM2008SLVCombinations
{
    public enum ActionType
    {
        N,

        MY,

        MZ,

        VY,

        VZ
    }
}
