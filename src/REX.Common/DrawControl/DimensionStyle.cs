/*
 * Plain settings for drawing a dimension: a pen, text font and brush, a mark height, a text offset
 * and an extension-line flag.
 */
namespace DrawControl
{
    public class DimensionStyle
    {
        public int MarkHeight;
        public bool IfExtLine;
        public System.Drawing.Font TxtFont;
        public System.Drawing.Pen DimPen;
        public int TxtOffset;
        public System.Drawing.Brush TxtBrush;
    }
}
