using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    /// <summary>
    /// Name cell of the organizer grid. The indentation columns right of a row's button are left
    /// unpainted, so the name is drawn over them: addWidth is their width, added on the left.
    /// </summary>
    class OrganizerTextCell : DataGridViewTextBoxCell
    {
        public int addWidth = 0;

        public override object Clone()
        {
            OrganizerTextCell cell = (OrganizerTextCell)base.Clone();
            cell.addWidth = addWidth;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            Rectangle bounds = new Rectangle(cellBounds.X - addWidth, cellBounds.Y, cellBounds.Width + addWidth, cellBounds.Height);
            Rectangle clip = Rectangle.Union(clipBounds, bounds);
            base.Paint(graphics, clip, bounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
