/*
 * Defines editbox control states, where eOK is zero and so the default, and fraction rounding
 * steps.
 */
using System.Runtime;

namespace REX.Controls.Forms
{
    namespace CREXEditbox
    {
        public enum EControlState
        {
            eOK = 0,
            eEMPTY = 1,
            eFORMAT = 2,
            eRANGE_MAX = 3,
            eRANGE_MIN = 4,
            eUNKNOWN = 5

        };

        public enum EFractialRound
        {
            ROUNDING_12 = -2,
            ROUNDING_6 = -1,
            ROUNDING_1 = 0,
            ROUNDING_1_2 = 1,
            ROUNDING_1_4 = 2,
            /// <summary>
            /// Values from 0 up follow 1/2^n, so 3 gives 1/8; the negative values break this
            /// pattern.
            /// </summary>
            ROUNDING_1_8 = 3,
            ROUNDING_1_16 = 4,
            ROUNDING_1_32 = 5,
            ROUNDING_1_64 = 6,
            ROUNDING_1_128 = 7,
            ROUNDING_1_256 = 8
        }
    }
}
