using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    /// <summary>
    /// Check cell of the organizer grid. It shows the row's value as the tree holds it, the
    /// intermediate mark included; vis is false for a row without a checkbox, which then shows only
    /// its background.
    /// </summary>
    class OrganizerCheckBoxCell : DataGridViewCheckBoxCell
    {
        public bool vis = true;
        public OrganizerTreeSer tree = null;

        /// <summary>
        /// Three-state, as a configuration group's row shows the intermediate mark.
        /// </summary>
        public OrganizerCheckBoxCell()
            : base(true)
        {
        }

        public override object Clone()
        {
            OrganizerCheckBoxCell cell = (OrganizerCheckBoxCell)base.Clone();
            cell.vis = vis;
            cell.tree = tree;
            return cell;
        }

        /// <summary>
        /// The grid writes the row's state into the cell on every formatting pass; writing the state
        /// the cell already holds changes nothing, so it asks for no new paint.
        /// </summary>
        protected override bool SetValue(int rowIndex, object value)
        {
            if (Equals(GetValue(rowIndex), value))
                return true;
            return base.SetValue(rowIndex, value);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            if (!vis)
            {
                paintParts &= ~(DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ContentBackground);
            }
            else if (tree != null)
            {
                switch (tree.GetValue(rowIndex))
                {
                    case OrganizerTreeSer.CheckValue.CheckTrue:
                        formattedValue = CheckState.Checked;
                        break;
                    case OrganizerTreeSer.CheckValue.CheckFalse:
                        formattedValue = CheckState.Unchecked;
                        break;
                    case OrganizerTreeSer.CheckValue.CheckInter:
                        formattedValue = CheckState.Indeterminate;
                        break;
                }
            }
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }
    }
}
