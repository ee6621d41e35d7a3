namespace REX.Common.Steel.Connections
{
    /// <summary>
    /// The number of the host's active steel joints design code (the host gives it as a plain number). The column
    /// base details reuse the code numbers 508..528 as detail numbers (CB508, CB523...); several parts name the same
    /// number differently.
    /// </summary>
    public enum JointCodeNumber
    {
        NF_P22_250 = 501,
        NF_P22_255 = 502,
        NF_P22_258 = 503,
        NF_P22_430 = 504,
        NF_P22_460 = 505,
        GER = 506,
        USA = 507,
        PN03200 = 508,
        BEL = 509,
        ESP = 510,
        ITALY = 511,
        UK = 512,
        NORGE = 513,
        EURO = 514,
        CM66 = 515,
        ASD = 517,
        LRFD = 518,
        BS5950 = 519,
        PN03215 = 520,
        SNIP = 521,
        CAN = 522,
        EURO2004 = 523,
        EURO2004_POL = 524,
        EURO2004_ESP = 525,
        EURO2004_FRA = 526,
        EURO2004_SWE = 527,
        /// <summary>The generic (code-independent) joint.</summary>
        keGenericCode = 528,

        // column base details
        CB508 = 508,
        CB523 = 523,
        CB524 = 524,
        CB526 = 526,
        CB527 = 527,
        CN508 = 508,
        JointN508 = 508,
        JointN528 = 528,
        NeNc508 = 508,
        Code508 = 508,

        // the splice joint's names of the codes it designs to, and of codes it has no pages for
        SteelCodeAISC = LRFD,
        SteelCodeAISC_ASD = ASD,
        SteelCodeEC3 = EURO2004,
        SteelCodeEC3_NF = EURO2004_FRA,
        SteelCodeCanadaCAN = CAN,
        SteelCodeBrazilABNT = 529,
        SteelCodeIndiaIS = 530,
        CISC_BASE_PLATE = 531,
        ROBOT_CLAMPED3P_COLUMN_BEAM_EUROCODE = 532,
        // the column base on a tube or hollow-section core (the detail that has a third, base plate)
        SteelColumn_TubeCore = 533,
        SteelColumn_HssCore = 534,
        // The column base's names: the base-column-end codes with a base plate, the CM66 clamped (CP) and pinned (PP)
        // plate codes, the PN90 code and its friction and quarter variants, the CN90 code and its friction variant.
        RS_AISC_BASE_COLUMN_END_STANDARD = SteelColumn_TubeCore,
        RS_AISC_BASE_COLUMN_END_3D = SteelColumn_HssCore,
        cod_CP_CM66 = CM66,
        cod_PP_CM66 = 544,
        cod_PN90 = PN03200,
        cod_PN90_FRICTION = 545,
        cod_PN90_QUARTER = 546,
        cod_CN90 = 547,
        cod_CN90_FRICTION = 548,
        // The tie joint's names: its code before the host gives one (the generic joint), and the EN 1993-1-8 national
        // annexes and SIA 263 codes it designs to.
        TieBar = keGenericCode,
        SC_EN_1993_1_8_2005_BG = 560, SC_EN_1993_1_8_2005_CZ = 561, SC_EN_1993_1_8_2005_DK = 562, SC_EN_1993_1_8_2005_ES = 563,
        SC_SIA_263_1993_CH = 564, SC_SIA_263_2013_CH = 565,
        // The beam-to-column end-plate joint's names of the five Eurocode 3 (2004) codes, where the column's web plates are offered.
        BETO_122_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_S_S = EURO2004, BETO_211_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x = EURO2004_POL,
        BETO_232_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x = EURO2004_ESP, BETO_233_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_S_S = EURO2004_FRA,
        BETO_244_FU_D_D_x_D_D_x_D_x_1_0_D_D_x_D_D_x_D_x = EURO2004_SWE,
    }
}
