namespace REX.Common.Geometry
{
    /// <summary>
    /// The shape of a member's cross-section, as the element analysis recognises it. The later names stand for the
    /// same shapes as the older ones.
    /// </summary>
    public enum REXSectionType
    {
        NULL = 0,
        RECTANGLE = 1,
        TRAP = 2,
        TRAP_OLD = 3,
        CIRCLE = 4,
        ELLIPS = 5,
        TEE = 6,
        OCTAGON = 7,
        I = 8,
        FREE_FORM = 9,
        REX_SEC_BASE_RECTANGULAR_2 = RECTANGLE,
        REX_SEC_BASE_L_3 = 10,
        REX_SEC_BASE_T_4 = TEE,
        REX_SEC_BASE_CIRCULAR_7 = CIRCLE,
    }
}
