namespace REX.ContentGenerator.Families
{
    /// <summary>
    /// The content categories: database sections, parametric sections, materials, rebar bar types, rebar shapes and
    /// hooks. The callers of several generations name the same category differently: those names stand for one value.
    /// </summary>
    public enum ECategoryType
    {
        Unknown = 0,
        SECTION = 1,
        PROFILE = 2,
        MATERIAL = 3,
        REBAR = 4,
        REBAR_SHAPE = 5,
        HOOK = 6,
        RebarCouplerType = 7,
        RebarAnchorType = 8,
        AreaRebarType = 9,
        PathRebarType = 10,
        MEPSpaceType = 11,
        Revit = 12,
        DB = SECTION,
        DB_Sections = SECTION,
        DBSection = SECTION,
        DBSECT = SECTION,
        Section = SECTION,
        StructuralSections = SECTION,
        FamilySymbol = SECTION,
        ctSectionDBProperties = SECTION,
        PARAMETERS = PROFILE,
        Section_Parametric = PROFILE,
        ParamSection = PROFILE,
        ParametricSectionSerie = PROFILE,
        ctSectionsProperties = PROFILE,
        CATEGORY_SectionBased = PROFILE,
        Material = MATERIAL,
        DBMaterial = MATERIAL,
        ctMaterialProperties = MATERIAL,
        REINFORCEMENT = REBAR,
        RebarBars = REBAR,
        Rebar = REBAR,
        Rebars = REBAR,
        RebarBarType = REBAR,
        DBRebarType = REBAR,
        RebarType = REBAR,
        Reinforcing_Steel_Bar_Types = REBAR,
        Structural_Rebar = REBAR,
        SHAPE = REBAR_SHAPE,
        RebarShapes = REBAR_SHAPE,
        RebarShape = REBAR_SHAPE,
        Shape = REBAR_SHAPE,
        CT_RebarShapes = REBAR_SHAPE,
        Reinforcing_Steel_Hook_Types = HOOK,
    }

    /// <summary>Whether a family type stands for the family itself or for one of its types.</summary>
    public enum EElementType
    {
        Element = 0,
        ElementFamilyType = 1,
        Beam = 2,
        Column = 3,
        N_A = Element, INSTANCE = Element, Rebar = Element,
        // The RC column's names of a rebar bar type (a family type).
        ET_RebarBarType = ElementFamilyType, Structural = ElementFamilyType,
    }

    /// <summary>The material kind of a section or a material.</summary>
    public enum EMaterial
    {
        Unknown = 0,
        Concrete = 1,
        Steel = 2,
        Wood = 3,
        N_A = Unknown, STEEL = Steel, CONCRETE = Concrete,
        // The RC column's name.
        M_Concrete = Concrete,
        // The RC beam's name.
        Core_Concrete = Concrete,
    }

    /// <summary>Hook angles of a rebar bar type, in degrees.</summary>
    public enum EHookAngles
    {
        H0 = 0,
        H90 = 90,
        H135 = 135,
        H180 = 180,
        // The RC beam's and shape analysis' names.
        Angle_0 = H0, HookAngle0 = H0, HookAngle90 = H90, HookAngle135 = H135, HookAngle180 = H180,
        HA_NO = H0, HA_90 = H90, HA_135 = H135, HA_180 = H180,
    }

    /// <summary>Hook orientation at a rebar shape's ends.</summary>
    public enum EHookOrient
    {
        LeftTop = 0,
        RightTop = 1,
        // The RC beam's and shape analysis' names: the first orientation turns left (standard), the second right.
        Orient1 = LeftTop, Orient2 = RightTop, Left = LeftTop, Right = RightTop, HE_STANDARD = LeftTop, HE_REVERSED = RightTop,
    }

    /// <summary>
    /// The section shapes: the parametric generic shapes the content generator builds, and the database shapes of
    /// the section catalogues.
    /// </summary>
    public enum ESectionType
    {
        Any = 0,
        GenericI, RectangularBeam, GenericCircular, CircularBeam, GenericCircularUnidirectional, CompositeSteelI,
        GenericDoubleC, GenericDoubleL, GenericCruciform, GenericT, GenericTrapecial, GenericTubular, GenericGeneral,
        GenericU, GenericZ, GenericL, GenericCircularUnidirectionalTubular, GenericRectangular, GenericDoubleRectangular,
        GenericCircularRingUnidirectional,
        RECTANGLE, CIRCLE, HOLLOWED, HEXAGON, WEDGE, TRIANGLE, IBEAM, IBEAM_Steel, IBEAM_CompleteSteel, TBEAM,
        LCHANGINGBEAM, LSYMMETRICALBEAM, LASYMMETRICALBEAM, NOSECTION, NOSECTIONMETRIC, ASYMETRICALPROFILE, POLYGON,
        HOLLOWEDPOLYGON, CHANNELBEAM, RECTANGLEWITHHOLE,
    }
}
