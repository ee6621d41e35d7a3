/*
 * Section axes and buckling curve labels; the internal curve enum has no a0.
 */
namespace DM2008Steel.DM2008GenericBar;

public enum SectionAxis
{
    yy, zz
}

public enum InstabilityCurveType
{
    a0, a, b, c, d
}

//enum private a torsionalBuckling
internal enum TorsionBucklingCurve
{
    a, b, c, d
}
