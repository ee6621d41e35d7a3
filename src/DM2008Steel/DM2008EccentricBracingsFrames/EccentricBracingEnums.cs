/*
 * Classifies eccentric bracing links by orientation and by length category.
 */
namespace DM2008Steel.DM2008EccentricBracingsFrames;

public enum GeometryLinkType
{
    HORIZONTAL, VERTICAL
}

public enum LinkType
{
    SHORT, LONG, INTERMEDIATE
}
