/*
 * Distinguishes the first node (value 0) from the second node (1).
 */
namespace DM2008Steel.DM2008SLVCombinations.SLV
{
    public enum NodePosition
    {
        FIRST_NODE,

        SECOND_NODE
    }
}
