using System.Windows.Forms;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    public partial class SubControlColumnSelection
    {
        /// <summary>
        /// A click on a row's check box (committed at once by CurrentCellDirtyStateChanged) marks the
        /// column to be checked or not; the column is found by the definition of its row.
        /// </summary>
        private void dataGridViewMRFColumns_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono also raises the event while Rows.Add fills a row, before the row's definition is set.
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || dataGridViewMRFColumns.Rows[e.RowIndex].Cells[1].Value == null)
            {
                return;
            }

            Data data = ThisMainExtension.Data;
            DataGridViewRow row = dataGridViewMRFColumns.Rows[e.RowIndex];
            int index = FindAssociateIndex(row);
            if (index != -1)
            {
                data.mrfColumnsVerification.GetMRFColumnList[index].ToBeChecked = (bool)row.Cells[0].Value;
            }

            data.ColumnsResultsUpdated = false;
        }
    }
}
