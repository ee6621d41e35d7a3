/*
 * Draws the level columns of DataGridViewOrganizer with most borders stripped, so the indentation
 * reads as tree guides. A row's expander cell is painted twice: first as a blank Null_icon
 * background, then with its icon centred at plus_icon's size. st and Value come from the grid's
 * OnCellFormatting, and tree comes from Clone or the owning grid.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    class OrganizerImageCell : DataGridViewImageCell
    {
        /// <summary>
        /// Set by OnCellFormatting: true on a row's expander column, where the right border is
        /// kept; false drops top, left and right.
        /// </summary>
        public bool st = false;
        public OrganizerTreeSer tree = null;

        #region Clone (overriden)
        /// <summary>
        /// Copies tree into the clone, so cells created from a column template share the template's
        /// tree.
        /// </summary>
        public override object Clone()
        {
            OrganizerImageCell cell = (OrganizerImageCell)base.Clone();
            cell.tree = tree;
            return cell;
        }
        #endregion

        #region Paint (overriden)
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Cells that OnCellFormatting left empty draw nothing, not even a background.
            if (value == null && this.Value == null)
                return;
            Rectangle rect;
            if (this.st)
            {
                advancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                advancedBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
            }
            else
            {
                advancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
            }
            // The bottom border is dropped here and restored below only where the next row steps
            // back to a shallower level.
            advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            // A cell without its own tree takes the grid's _tree; the cast assumes the owner is a
            // DataGridViewOrganizer.
            if (tree == null && this.DataGridView != null)
                tree = ((DataGridViewOrganizer)this.DataGridView)._tree;
            if (tree != null && tree.GetState(rowIndex) != 0 && tree.GetDep(rowIndex) == ColumnIndex)
            {
                int i;
                for (i = rowIndex; i < tree.size && tree.GetDep(i) < 0; i++) ;
                int nextDep = tree.GetDep(i + 1);
                if (nextDep > -1 && nextDep < ColumnIndex)
                {
                    advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                }

                // The first pass fills the cell with Null_icon, selection colour equal to back
                // colour; the style then turns black and gray for the icon pass.
                cellStyle.SelectionBackColor = cellStyle.BackColor;
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState,
                          tree.Null_icon, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                cellStyle.SelectionBackColor = Color.Black;
                cellStyle.BackColor = Color.Gray;
                // Centred by integer division: a 14 by 18 cell with a 9 by 9 icon gives offsets 2
                // and 4.
                rect = new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width, cellBounds.Height);
                rect.X = rect.X + (cellBounds.Size.Width - tree.plus_icon.Size.Width) / 2;
                rect.Y = rect.Y + (cellBounds.Size.Height - tree.plus_icon.Size.Height) / 2;
                rect.Size = tree.plus_icon.Size;
                advancedBorderStyle.All = DataGridViewAdvancedCellBorderStyle.None;
                if (rowIndex < tree.size)
                {
                    if (ColumnIndex > tree.GetDep(rowIndex + 1))
                    {
                        advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                    }
                }
                if (value != null)
                {
                    base.Paint(graphics, clipBounds, rect, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                else if (this.Value != null)
                {
                    base.Paint(graphics, clipBounds, rect, rowIndex, cellState, this.Value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                return;
            }
            else
            {
                // A bottom line is drawn when the next row's GetDep is below this column, for
                // example column 2 over a row at GetDep 1. A hidden next row, with negative
                // GetDep, also gets the line.
                if (tree != null && rowIndex + 1 < tree.size)
                {
                    if (ColumnIndex > tree.GetDep(rowIndex + 1))
                    {
                        advancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.Single;
                    }
                }
                if (value != null)
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
                else if (this.Value != null)
                {
                    base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, this.Value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
        }
        #endregion
    }
}
