using System;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    // The grid's check box handler, which the page's designer wires but the page does not hold.
    public partial class SubControlColumnSelection
    {
        /// <summary>
        /// A tick in the check box column marks the element of that row to be checked (or not);
        /// the column results are then out of date.
        /// </summary>
        private void dataGridViewColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
                return;

            Data data = ((Extension)ThisExtension).Data;
            DataGridViewRow row = dataGridViewColumns.Rows[e.RowIndex];
            int index = FindAssociateIndex(row);
            if (index != -1)
            {
                data.columnVerifications.ElementList[index].ToBeChecked = Convert.ToBoolean(row.Cells[0].Value);
                data.columnResultsUpdated = false;
            }
        }
    }
}
