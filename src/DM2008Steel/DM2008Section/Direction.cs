/*
 * Two directions; DIR_Z comes first, so it is the default (0).
 */
namespace DM2008Steel.DM2008Section
{
    public enum Direction
    {
        DIR_Z, DIR_Y
    }
}
