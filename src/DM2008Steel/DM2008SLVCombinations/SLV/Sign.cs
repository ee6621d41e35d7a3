/*
 * Two-valued sign flag; POSITIVE is numbered 0, so it is the default.
 */
namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public enum Sign
    {
        POSITIVE,

        NEGATIVE
    }
}
