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
        // The RC column's numbering (026 stores it as an int: rectangle 2, L 3, T 4, circle 7; its older files' 1 and 2
        // are moved to 2 and 7), under the names its generations give them.
        Type_Rectangle = 2, rectangle = Type_Rectangle, Rectangular = Type_Rectangle,
        Type_L = 3, rectT = Type_L, L = Type_L,
        Type_T = 4, rectTit = Type_T, T = Type_T,
        Type_Circle = 7, rectCircle2D = Type_Circle, Circular = Type_Circle,
        Type_I = I, rectTeeShaped = Type_I,
        Type_Polygon = 10, bendCircle2D = Type_Polygon, NPolar = Type_Polygon,
        Z = 11, C2 = 12, C4 = 13,
        Type_Ellipsis = 14, semiCircl2D = Type_Ellipsis,
        Type_Circular_Ring = 15, tubeRound2D = Type_Circular_Ring,
        // The RC column generator's names (AREXRnfColMngr): a rectangle's outline is taken as a polygon; a circle is
        // given by its centre (ST_POLYLINE); the stirrups of 4 and 8 legs of a rectangle.
        EST_POLYGON = Type_Rectangle, EST_CIRCLE = Type_Circle, EST_T_SECTION = Type_T, EST_L_SECTION = Type_L,
        R_CIRCLE = Type_Circle, ST_POLYLINE = Type_Circle, RECT_4LEG = 16, RECT_8LEG = 17,
        RECTANGULAR = Type_Rectangle, L_SHAPED = Type_L, T_SHAPED = Type_T, Special_Lshape = Type_L, Special_Tshape = Type_T,
    }
}
