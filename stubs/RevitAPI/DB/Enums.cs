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
        public static readonly ForgeTypeId String = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");

        public static class Reference
        {
            public static readonly ForgeTypeId Material = new ForgeTypeId("autodesk.spec.reference:material-1.0.0");
        }
    }
}
