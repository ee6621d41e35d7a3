using System.Windows.Forms;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    public partial class SubControlMembersSelection
    {
        /// <summary>
        /// A click on a row's check box (committed at once by CurrentCellDirtyStateChanged) marks the
        /// member to be checked or not; the element is found by the member definition of its row.
        /// </summary>
        private void dataGridViewElements_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono also raises the event while Rows.Add fills a row, before the row's definition is set.
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || dataGridViewElements.Rows[e.RowIndex].Cells[1].Value == null)
            {
                return;
            }

            Data myData = ((Extension)ThisExtension).Data;
            DataGridViewRow row = dataGridViewElements.Rows[e.RowIndex];
            int index = FindAssociateIndex(row);
            if (index != -1)
            {
                myData.dm2008ElementsVerifications.GetElementList[index].ToBeChecked = (bool)row.Cells[0].Value;
            }

            myData.ElementsResultsUpdated = false;
        }
    }
}
