/*
 * Same Z and Y values as Direction, plus a third, OTHER.
 */
namespace DM2008Steel.DM2008Section
{
    public enum GravityDirection
    {
        DIR_Z, DIR_Y, OTHER
    }
}
