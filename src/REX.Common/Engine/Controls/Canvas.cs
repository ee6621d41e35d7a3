/*
 * Enumerations listing the kinds of drawn elements and the shapes available for extra point
 * markers.
 */
namespace REX.Common.Engine.Controls
{
    public enum DrawElementType
    {
        line,
        polygon,
        elipse,
        sText,
        Text,
        Rect,
        arc,
        desc,
        point
    }

    public enum DrawExtraPointShape
    {
        triangle,
        circle,
        rectangle,
        regular_cross,
        turned_cross
    }
}
