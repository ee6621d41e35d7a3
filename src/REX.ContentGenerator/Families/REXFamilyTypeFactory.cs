/*
 * Builds a new, empty family type for a category by picking the matching subclass; for the five
 * categories listed, its CategoryType returns the category that was asked for.
 */
namespace REX.ContentGenerator.Families
{
    /// <summary>Makes an empty family type of a category.</summary>
    public static class REXFamilyTypeFactory
    {
        public static REXFamilyType Create(ECategoryType category)
        {
            switch (category)
            {
                case ECategoryType.PROFILE: return new REXFamilyType_ParamSection();
                case ECategoryType.MATERIAL: return new REXFamilyType_Material();
                case ECategoryType.REBAR: return new REXFamilyType_RebarBarType();
                case ECategoryType.REBAR_SHAPE: return new REXFamilyType_RebarShape();
                case ECategoryType.HOOK: return new REXFamilyType_RebarHook();
                // SECTION and every category not listed above get a database section, whose
                // CategoryType is always SECTION.
                default: return new REXFamilyType_DBSection();
            }
        }
    }
}
