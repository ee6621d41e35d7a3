/*
 * Roles of a member within an eccentric bracing: beam, column, diagonal.
 */
namespace DM2008Steel.DM2008GlobalFunctions;

public enum EccentricBracingElementType
{
    BEAM, COLUMN, DIAGONAL
}
