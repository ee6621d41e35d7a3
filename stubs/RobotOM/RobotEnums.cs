// Stand-in for the analysis host's COM object model (type library RobotOM): the enumerations the parts name.
// The XML model file (see RobotModelLoader) spells these values by their member names.
namespace RobotOM
{
    public enum IRobotObjectType
    {
        I_OT_NODE = 0,
        I_OT_BAR = 1,
        I_OT_CASE = 2,
    }

    public enum IRobotProjectType
    {
        I_PT_NORMAL = 0,
        I_PT_FRAME_2D = 1,
        I_PT_TRUSS_2D = 2,
        I_PT_GRILLAGE = 3,
        I_PT_FRAME_3D = 4,
        I_PT_TRUSS_3D = 5,
        I_PT_PLATE = 6,
        I_PT_SHELL = 7,
        I_PT_SPACE_GRID = 8,
        I_PT_PLANE_GRID = 9,
        I_PT_CABLE = 10,
        I_PT_BRIDGE = 11,
        I_PT_SPACE_FRAME_SHELL = 12,
        I_PT_CONCRETE_BEAM = 13,
        I_PT_CONCRETE_COLUMN = 14,
        I_PT_BEAM_COLUMN = 15,
        I_PT_RUNEX = 16,
        I_PT_RC_BEAM = 17,
        I_PT_RC_COLUMN = 18,
        I_PT_RC_FOOT = 19,
    }

    public enum IRobotCaseType
    {
        I_CT_SIMPLE = 0,
        I_CT_COMBINATION = 1,
        I_CT_CODE_COMBINATION = 2,
    }

    public enum IRobotCaseNature
    {
        I_CN_PERMANENT = 0,
        I_CN_EXPLOATATION = 1,
        I_CN_ACCIDENTAL = 5,
        I_CN_SEISMIC = 6,
        I_CN_USER = 9,
        I_CN_OTHER = 10,
    }

    public enum IRobotCaseAnalizeType
    {
        I_CAT_STATIC_LINEAR = 1,
        I_CAT_STATIC_NONLINEAR = 2,
        I_CAT_STATIC_NON_LINEAR_1 = 3,
        I_CAT_STATIC_NON_LINEAR_2_NO_RIGID = 4,
        I_CAT_STATIC_NON_LINEAR_2_RIGID = 5,
        I_CAT_STATIC_MODAL = 6,
        I_CAT_SPECTRUM = 7,
        I_CAT_DYNAMIC_SEISMIC = 8,
        I_CAT_LIN_GENERATING_MASS = 9,
    }

    /// <summary>
    /// The I_CT_ names are the older spelling of the I_CBT_ ones; both stand for the same value.
    /// </summary>
    public enum IRobotCombinationType
    {
        I_CBT_ULS = 0,
        I_CBT_SLS = 1,
        I_CBT_ACC = 2,
        I_CT_ULS = I_CBT_ULS,
        I_CT_SLS = I_CBT_SLS,
        I_CT_ACC = I_CBT_ACC,
    }

    public enum IRobotObjectStructuralType
    {
        I_OST_UNDEFINED = 0,
        I_OST_BEAM = 1,
        I_OST_COLUMN = 2,
        I_OST_NONE = 3,
    }

    public enum IRobotLabelType
    {
        I_LT_NODE_SUPPORT = 0,
        I_LT_BAR_SECTION = 3,
        I_LT_MATERIAL = 7,
        I_LT_NODE_RIGID_LINK = 13,
    }

    public enum IRobotMaterialType
    {
        I_MT_STEEL = 1,
        I_MT_CONCRETE = 3,
        I_MT_GENERIC = 5,
    }

    public enum IRobotParamValueType
    {
        I_PVT_STRING = 0,
        I_PVT_DOUBLE = 1,
        I_PVT_LOGICAL = 2,
    }

    public enum IRobotBarSectionDataValue
    {
        I_BSDV_D = 0,
        I_BSDV_BF = 1,
        I_BSDV_TW = 2,
        I_BSDV_TF = 3,
        I_BSDV_RA = 4,
        I_BSDV_RI = 5,
        I_BSDV_H = 6,
        I_BSDV_B = 7,
        I_BSDV_H_W = 8,
        I_BSDV_AX = 10,
        I_BSDV_IX = 11,
        I_BSDV_IY = 12,
        I_BSDV_IZ = 13,
        I_BSDV_JX = 14,
        I_BSDV_JY = 15,
        I_BSDV_JZ = 16,
        I_BSDV_VY = 17,
        I_BSDV_VPY = 18,
        I_BSDV_VZ = 19,
        I_BSDV_VPZ = 20,
        I_BSDV_WX = 21,
        I_BSDV_WY = 22,
        I_BSDV_WZ = 23,
        I_BSDV_WEL_PY = 24,
        I_BSDV_WEL_PZ = 25,
        I_BSDV_A_WY = 26,
        I_BSDV_A_WZ = 27,
        I_BSDV_WEIGHT = 28,
    }

    public enum IRobotBarSectionShapeType
    {
        I_BSST_UNKNOWN_MEMBER = 0,
        I_BSST_GEN_I = 1,
        I_BSST_GEN_T = 2,
        I_BSST_GEN_2L = 3,
        I_BSST_GEN_C = 4,
        I_BSST_GEN_L = 5,
        I_BSST_GEN_U = 6,
        I_BSST_GEN_TUB = 7,
        I_BSST_GEN_PLATE = 8,
        I_BSST_GEN_TRAP = 9,
        I_BSST_GEN_Z = 10,
        I_BSST_GEN_CT = 11,
        I_BSST_GEN_2U = 12,
        I_BSST_GEN_RE = 13,
        I_BSST_GEN_RT = 14,
        I_BSST_GEN_SEG1 = 15,
        I_BSST_GEN_SEG2 = 16,
        I_BSST_GEN_LL = 17,
        I_BSST_GEN_CAZ = 18,
        I_BSST_GEN_Y = 19,
        I_BSST_GEN_V = 20,
        // tubes: round, rectangular, square; the user's tube and rectangular hollow sections (the rectangular hollow
        // shapes under the numbers the joints read as rectangular: 31, 35, 47, 91, 92)
        I_BSST_TRON = 21,
        I_BSST_TREC = 91,
        I_BSST_TCAR = 92,
        I_BSST_USER_TUBE = 24,
        I_BSST_USER_RECT = 47,
        I_BSST_WELD_2CC = 30,
        I_BSST_WELD_2CO = 37,
        I_BSST_WELD_2LL = 32,
        I_BSST_WELD_2LO = 33,
        I_BSST_WELD_4L = 34,
        I_BSST_WELD_UNDEFINED = 38,
        I_BSST_FLA_RECTANGLE = 40,
        I_BSST_FLA_CIRCLE = 41,
        I_BSST_FLA_I = 42,
        I_BSST_FLA_CRC = 43,
        I_BSST_PED_TYPICAL_CROSS_SECTION = 50,
        I_BSST_LAM_BOXI_Z = 51,
        I_BSST_LAM_BOXI_C = 52,
        I_BSST_LAM_BOXI_Y = 53,
        IRBSST_C_Tube = 60,
        IRBSST_CF_Tube = 61,
        IRBSST_CS_Fabricated = 62,
        IRBSST_RS_Fabricated = 31,
        IRBSST_RT_Tube = 35,
        I_BST_SEC_I = 100,
        I_BST_SEC_I_MONOSYM = 101,
        I_BST_SEC_IPE_BS = 102,
        I_BST_SEC_IPN_BS = 103,
        I_BST_SEC_HEB_BS = 104,
        I_BST_SEC_DIN1025_I = 105,
        I_BST_SEC_UPE_BS = 106,
        I_BST_SEC_DIN1026_U = 107,
        I_BST_SEC_ANGLED_I = 108,
        I_BST_SEC_DOUBLE_ANGLED_I = 109,
        I_BST_SEC_DOUBLE_ANGLED_I_AWAY = 110,
        I_BST_SEC_DOUBLE_ANGLED_I_TNEK = 111,
        I_BST_SEC_COMBINED_I = 112,
        I_BST_SEC_COMBINED_TNEK = 113,
        I_BST_SEC_CIRCULAR_RIGIDWEB = 114,
        I_BST_SEC_DOUBLE_CIRC_RIGIDWEB = 115,
        I_BST_SEC_DOUBLE_CIRCULAR = 116,
        I_BST_SEC_SHS = 120,
        I_BST_SEC_DOUBLE_SHS = 121,
        I_BST_SEC_RHS_RIGIDWEB_STANDING = 122,
        I_BST_SEC_DOUBLE_RHS_RIGIDWEB_STANDING = 123,
        I_BST_SEC_ANGLED_II = 130,
        I_BST_SEC_ANGLED_II_BACK = 131,
        I_BST_SEC_DOUBLE_ANGLED_II = 132,
        I_BST_SEC_DOUBLE_ANGLED_II_BACK = 133,
        I_BST_SEC_II_Z254 = 134,
        I_BST_SEC_U = 140,
        I_BST_SEC_STANDING_U = 141,
        I_BST_SEC_STANDING_U_BS = 142,
        I_BST_SEC_DIN1024_STANDING_U = 143,
        I_BST_SEC_CIRCULAR = 150,
        I_BST_SEC_CIRCULAR_BS = 151,
        I_BST_SEC_CIRCULAR_RIGIDWEB_A1 = 152,
        I_BST_SEC_FILLED_CIRCLE = 153,
        I_BST_SEC_FILLED_CIRCULAR_RIGIDWEB_A1 = 154,
    }
}
