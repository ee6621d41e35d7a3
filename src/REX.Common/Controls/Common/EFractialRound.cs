namespace REX.Controls.Common
{
    /// <summary>
    /// Fractional rounding step. None rounds to RoundingIncrement; any other value rounds to the
    /// fraction its name gives, e.g. ROUNDING_1_8 rounds 2.3 to 2.25 and shows "2.25". MM1 rounds a
    /// length to 1 mm, in the control's length unit (0.001 in m, 1 in mm).
    /// </summary>
    public enum EFractialRound
    {
        None = 0,
        ROUNDING_1 = 1,
        ROUNDING_1_2 = 2,
        ROUNDING_1_4 = 3,
        ROUNDING_1_8 = 4,
        ROUNDING_1_16 = 5,
        ROUNDING_1_32 = 6,
        ROUNDING_1_64 = 7,
        ROUNDING_1_128 = 8,
        ROUNDING_1_256 = 9,
        MM1 = 10,
        // Names the steel-joint pages use.
        frNONE = None, NONE = None, frClassic = None, ROUNDING_0 = None, cFractialCentesimal = None, RE16 = ROUNDING_1_16,
        // The splice joint's names (rounding to RoundingIncrement).
        Round = None, Math = None, eRounding = None, Up = None,
        FR_IGNORE = None,
        // The column-in-footing joint's names.
        ButEpsilon = None, NoRounding = None, eTRUNCATED = None, ROUND_DEFAULT = None,
        // The timber walls module's names.
        TwoDecimals = None, Normal = None,
        // The column base's names.
        BASIC = None, Nearest = None, Ceiling = None, RF_NONE = None, rUp = None, kRegular = None, Standard = None, efrNone = None, eFrNone = None,
        REX_UNIT_OBJECT_FRACTIAL_ROUND_RECALCULATE = None,
        // The tube truss joint's names.
        Safty = None, EBankers = None,
        // The beam-to-column end-plate joint's names.
        Decimal = None, Exact = None, Off = None, ToNearest = None, Accuracy = None, All = None, No = None, Base = None,
        // The tie joint's names.
        NoRound = None, Closest = None, RFR_DIST = None, FR_None = None,
        // The RC spread footing's names.
        REX_UCBox_RoundNone = None, ToCeiling = None,
        // The RC column's names.
        EFR_None = None, Classic = None, ROUND_STANDARDLY = None,
        // The RC beam pages' names.
        General = None, fr_Binaly = None, DECIMAL_PART = None, ND = None,
    }
}
