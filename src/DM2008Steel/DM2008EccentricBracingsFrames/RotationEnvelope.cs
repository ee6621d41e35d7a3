/*
 * Holds one maximum rotation, its limit, and the combination name.
 */
#pragma warning disable CS8618

using RobotOM;


namespace DM2008Steel.DM2008EccentricBracingsFrames;

internal struct RotationEnvelope
{
    public   double maxRotation;
    public   double rotationLimit;
    public  string combinationName;
}
