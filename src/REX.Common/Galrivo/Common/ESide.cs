namespace Galrivo.Common
{
    //! Defines sides
    public enum ESide
    {
        /// <summary>
        /// NULL is 0 and means all sides, so a default value selects every side rather than none.
        /// </summary>
        NULL = 0,       //!< All sides
        /// <summary>
        /// The remaining sides run clockwise from TOP.
        /// </summary>
        TOP,            //!< Top side
        TOP_RIGHT,      //!< Top right side
        RIGHT,          //!< Right side
        BOTTOM_RIGHT,   //!< Bottom right side
        BOTTOM,         //!< Bottom side
        BOTTOM_LEFT,    //!< Bottom left side
        LEFT,           //!< Left side
        TOP_LEFT        //!< Top left side
    }
}
