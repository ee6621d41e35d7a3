/*
 * Maps an eccentric bracing member role to the matching steel element type. BEAM and COLUMN map
 * one to one. DIAGONAL maps to the eccentric bracing diagonals type, and so does any other value,
 * because it shares the default branch.
 */
namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class EccentricBracingsFunctions
    {
        public static DM2008GlobalCostants.DM2008SteelElementType BracingTypeToSteelElementType(EccentricBracingElementType bracingElementType)
        {
            switch (bracingElementType)
            {
                case EccentricBracingElementType.BEAM:
                    return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_BEAMS;
                case EccentricBracingElementType.COLUMN:
                    return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_COLUMNS;
                case EccentricBracingElementType.DIAGONAL:
                default:
                    return DM2008GlobalCostants.DM2008SteelElementType.ECCENTRIC_BRACINGS_DIAGONALS;
            }
        }
    }
}
