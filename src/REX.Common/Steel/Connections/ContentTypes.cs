namespace REX.API.Steel
{
    /// <summary>Where a steel connection was started from: the analysis host, a drawing with wires, or unknown.</summary>
    public enum ESteelConnectionContext
    {
        REX_FROM_UNKOWN = 0,
        REX_FROM_ROBOT = 1,
        REX_FROM_CAD_WITH_WIRE = 2,
        /// <summary>The BIM host's elements.</summary>
        REX_FROM_REVIT = 3,
        // The tie joint's name.
        ECONTEXT_ROBOTSTEEL = REX_FROM_ROBOT,
    }

    /// <summary>The kinds of content (database entries) a connection's data names.</summary>
    public enum EContentType
    {
        Material = 0,
        BoltDiameter = 1,
        BoltClass = 2,
        // The tie joint's names.
        SteelMaterial = Material, BoltDiam = BoltDiameter, BoltProp = BoltClass,
    }
}
