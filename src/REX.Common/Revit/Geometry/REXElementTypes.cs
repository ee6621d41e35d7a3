namespace REX.Common.Revit.Geometry
{
    /// <summary>The kind of a BIM-host element, as the element analysis classifies it (later names alias the older
    /// ones).</summary>
    public enum REXElementType
    {
        NULL = 0,
        BEAM = 1,
        COLUMN = 2,
        WALL = 3,
        FLOOR = 4,
        FOOTING = 5,
        OPENING = 6,
        Brace = 7,
        RevitSlab = 8,
        Unknown = 9,
        Beam = BEAM,
        Column = COLUMN,
        Wall = WALL,
    }

    /// <summary>The shape of an element's axis.</summary>
    public enum REXCurveType
    {
        CURVE_NULL = 0,
        CURVE_LINE = 1,
        CURVE_ARC = 2,
        CURVE_CIRCUL = 3,
        CURVE_DOUBLE_LINE = 4,
        LINE = CURVE_LINE,
        ARC = CURVE_ARC,
    }

    /// <summary>Which cut of an element a section describes: its base (start) face, its top (end) face, the
    /// longitudinal cut along its height or the cut across its width.</summary>
    public enum REXSectionTypeCut
    {
        BASE = 0,
        TOP = 1,
        LONG = 2,
        WIDTH = 3,
        Base = BASE,
        Top = TOP,
        Long = LONG,
        Width = WIDTH,
        // the RC beam's names: the cross section at the beam's start face, the vertical section along its axis
        Face = BASE, FACE = BASE, CUT_BEGIN = BASE, SectionHeight = BASE, GraphicCenter = BASE,
        CanterlineVert = LONG, CutFront = LONG,
    }
}
