/*
 * Two message codes, for an associated QPR or Newmark entry not found.
 */
namespace DM2008Steel.DM2008SLVCombinations.MessageManager
{
    public enum SLV_MESSAGE_CODE
    {
        ASSOCIATED_QPR_NOT_FOUND,

        ASSOCIATED_NEWMARK_NOT_FOUND
    }
}
