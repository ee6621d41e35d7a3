/*
 * A three-way sign value: positive, negative, or none.
 */
namespace DM2008Steel.DM2008ConcentricBracingFrames;

public enum Versus
{
    POS, NEG, NONE
}
