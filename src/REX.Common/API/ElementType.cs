using System;

namespace REX.API
{
    /// <summary>
    /// Represents the type of element used for the elements sent to Advance Design.
    /// </summary>
    [Flags]
    public enum ElementType
    {
        /// <summary>
        /// Each value is a separate bit, so kinds combine, e.g. Beam | Column = 3; Unknown means no
        /// bit set.
        /// </summary>
        Unknown = 0,
        Beam = 1,
        Column = 2,
        SpreadFooting = 4,
        ContinuousFooting = 8,
        Parapet = 16,
        Pile = 32,
        PileCap = 64,
        RetainingWall = 128,
        SlabCorner = 256,
        SlabOpening = 512,
        Wall = 1024,
        WallCorner = 2048,
    }
}
