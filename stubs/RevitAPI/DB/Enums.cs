// Stand-in for the BIM host API (Autodesk.Revit.DB): the built-in categories and parameters the parts and
// document files name, and the storage kinds of parameter values. A category or parameter is named in a
// document file by its member name (OST_Walls, ALL_MODEL_MARK).
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory : long
    {
        INVALID = -1,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Roofs = -2000035,
        OST_Columns = -2000100,
        OST_GenericModel = -2000151,
        OST_Levels = -2000240,
        OST_Views = -2000279,
        OST_Materials = -2000700,
        OST_StructuralFoundation = -2001300,
        OST_StructuralFraming = -2001320,
        OST_StructuralColumns = -2001330,
        OST_StructConnections = -2009030,
        OST_ProjectInformation = -2003101,
        OST_Rebar = -2009000,
        OST_AreaRein = -2009003,
        OST_RebarShape = -2009040,
        OST_BoundaryConditions = -2009630,
        OST_RvtLinks = -2001352,
    }

    public enum BuiltInParameter : long
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
        STRUCTURAL_MATERIAL_PARAM = -1001101,
        MATERIAL_ID_PARAM = -1001100,
        STRUCTURAL_REBAR_ELEMENT_VOLUME = -1013350,
        VIEW_DETAIL_LEVEL = -1005130,
        FAMILY_STRUCT_MATERIAL_TYPE = -1001181,
        PHY_MATERIAL_PARAM_CLASS = -1012350,
        CLEAR_COVER = -1018301,
        CLEAR_COVER_OTHER = -1018302,
        CLEAR_COVER_TOP = -1018303,
        CLEAR_COVER_BOTTOM = -1018304,
        CLEAR_COVER_EXTERIOR = -1018305,
        CLEAR_COVER_INTERIOR = -1018306,
        REBAR_HOOK_ANGLE = -1018310,
        REBAR_HOOK_LINE_LEN_FACTOR = -1018311,
        STRUCTURAL_REBAR_COUNT = -1013352,
        // The RC element manager's and utilities' parameters (materials and their structural assets, rebar types, levels,
        // walls, family instances); the element's rebar cover types under their other names.
        PHY_MATERIAL_PARAM_EXP_COEFF1 = -1900001,
        PHY_MATERIAL_PARAM_YOUNG_MOD1 = -1900002,
        PHY_MATERIAL_PARAM_STRUCTURAL_DENSITY = -1900003,
        PHY_MATERIAL_PARAM_SHEAR_MOD1 = -1900004,
        PHY_MATERIAL_PARAM_POISSON_MOD1 = -1900005,
        PHY_MATERIAL_PARAM_POISSON_MOD = -1900006,
        PHY_MATERIAL_PARAM_REDUCTION_FACTOR = -1900007,
        PHY_MATERIAL_PARAM_MINIMUM_YIELD_STRESS = -1900008,
        PHY_MATERIAL_PARAM_MINIMUM_TENSILE_STRENGTH = -1900009,
        PHY_MATERIAL_PARAM_CONCRETE_COMPRESSION = -1900010,
        PHY_MATERIAL_PARAM_BEHAVIOR = -1900011,
        PHYSICAL_MATERIAL_PARAM_STRUCTURE_TYPE = -1900012,
        STRUCTURAL_ASSET_PARAM = -1900013,
        REBAR_BAR_DIAMETER = -1900014,
        REBAR_STANDARD_BEND_DIAMETER = -1900015,
        REBAR_BAR_STIRRUP_BEND_DIAMETER = -1900016,
        REBAR_STANDARD_HOOK_BEND_DIAMETER = -1900017,
        REBAR_HOOK_STYLE = -1900018,
        LEVEL_ELEV = -1900019,
        FAMILY_LEVEL_PARAM = -1900020,
        FAMILY_BASE_LEVEL_PARAM = -1900021,
        FAMILY_TOP_LEVEL_PARAM = -1900022,
        FAMILY_BASE_LEVEL_OFFSET_PARAM = -1900023,
        FAMILY_TOP_LEVEL_OFFSET_PARAM = -1900024,
        SCHEDULE_BASE_LEVEL_OFFSET_PARAM = -1900025,
        SCHEDULE_TOP_LEVEL_OFFSET_PARAM = -1900026,
        INSTANCE_REFERENCE_LEVEL_PARAM = -1900027,
        WALL_BASE_CONSTRAINT = -1900028,
        WALL_HEIGHT_TYPE = -1900029,
        WALL_BASE_OFFSET = -1900030,
        WALL_TOP_OFFSET = -1900031,
        WALL_ATTR_WIDTH_PARAM = -1900032,
        SYMBOL_FAMILY_NAME_PARAM = -1900033,
        STRUCTURAL_FOUNDATION_ELEVATION = -1900034,
        STRUCTURAL_BEND_DIR_ANGLE = -1900035,
        STRUCTURAL_BEAM_END0_ELEVATION = -1900036,
        STRUCTURAL_BEAM_END1_ELEVATION = -1900037,
        STRUCTURAL_BEAM_END0_EXTENSION = -1900060,
        STRUCTURAL_BEAM_END1_EXTENSION = -1900061,
        STRUCTURAL_BEAM_END1_EXTENSION_ADJUSTMENT = -1900062,
        HOST_VOLUME_COMPUTED = -1900038,
        AREA_ELEMENT_MATERIAL = -1900039,
        CLEAR_COVER_TOP_PARAM = CLEAR_COVER_TOP,
        CLEAR_COVER_BOTTOM_PARAM = CLEAR_COVER_BOTTOM,
        CLEAR_COVER_OTHER_PARAM = CLEAR_COVER_OTHER,
        CLEAR_COVER_EXTERIOR_PARAM = CLEAR_COVER_EXTERIOR,
        CLEAR_COVER_INTERIOR_PARAM = CLEAR_COVER_INTERIOR,
        // A rebar's and area reinforcement's values (stubs/RevitAPI/DB/Structure/RebarCreation.cs), the rebar types' and
        // materials' under the RC beam's names.
        REBAR_ELEM_LAYOUT_RULE = -1910001,
        REBAR_ELEM_QUANTITY_OF_BARS = -1910002,
        REBAR_ELEM_BAR_SPACING = -1910003,
        REBAR_ELEM_LENGTH = -1910004,
        REBAR_ELEM_HOST_MARK = -1910005,
        REBAR_ELEM_HOOK_START_TYPE = -1910006,
        REBAR_ELEM_HOOK_END_TYPE = -1910007,
        REBAR_ELEM_HOOK_START_ORIENT = -1910008,
        REBAR_ELEM_HOOK_END_ORIENT = -1910009,
        REBAR_ELEM_HOOK_STYLE = -1910010,
        REBAR_SHAPE = -1910011,
        REBAR_NUMBER_OF_BAR_POSITIONS = -1910012,
        REBAR_ELEM_BARS_ON_NORMAL_SIDE = -1910013,
        REBAR_ELEM_SCHEDULE_MARK = -1910014,
        REBAR_ELEM_COMMENTS = -1910015,
        REBAR_SYSTEM_SPACING_TOP_DIR_1 = -1910021,
        REBAR_SYSTEM_SPACING_TOP_DIR_2 = -1910022,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_1 = -1910023,
        REBAR_SYSTEM_SPACING_BOTTOM_DIR_2 = -1910024,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_1 = -1910025,
        REBAR_SYSTEM_BAR_TYPE_TOP_DIR_2 = -1910026,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_1 = -1910027,
        REBAR_SYSTEM_BAR_TYPE_BOTTOM_DIR_2 = -1910028,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_1 = -1910029,
        REBAR_SYSTEM_HOOK_TYPE_TOP_DIR_2 = -1910030,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_1 = -1910031,
        REBAR_SYSTEM_HOOK_TYPE_BOTTOM_DIR_2 = -1910032,
        REBAR_SYSTEM_ACTIVE_TOP_DIR_1 = -1910033,
        REBAR_SYSTEM_ACTIVE_TOP_DIR_2 = -1910034,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_1 = -1910035,
        REBAR_SYSTEM_ACTIVE_BOTTOM_DIR_2 = -1910036,
        RELEVANT_ANALYTICAL_MATERIAL_TYPE_PARAM = -1910041,
        STRUCTURAL_MATERIAL_KIND = -1910042,
        ALL_MODEL_TYPE_COMMENTS = -1910043,
        REBAR_BAR_BEND_DIAMETER = REBAR_STANDARD_BEND_DIAMETER,
        REBAR_BAR_BEND_DIAMETER_FOR_STIRRUP_TIE = REBAR_BAR_STIRRUP_BEND_DIAMETER,
        REBAR_HOOK_90_DEGREE_ANGLE = REBAR_HOOK_ANGLE,
        REBAR_HOOK_90_DEGREE_LENGTH_FACTOR = REBAR_HOOK_LINE_LEN_FACTOR,
    }

    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }

    /// <summary>The kinds of value the parts compare a parameter's data type with.</summary>
    public static class SpecTypeId
    {
        public static readonly ForgeTypeId Length = new ForgeTypeId("autodesk.spec.aec:length-2.0.0");
        /// <summary>
        /// In this stub String is one spec field; in Revit, SpecTypeId.String is a nested class
        /// whose members, Text among them, are the string specs.
        /// </summary>
        public static readonly ForgeTypeId String = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");

        public static class Reference
        {
            public static readonly ForgeTypeId Material = new ForgeTypeId("autodesk.spec.reference:material-1.0.0");
        }
    }
}
