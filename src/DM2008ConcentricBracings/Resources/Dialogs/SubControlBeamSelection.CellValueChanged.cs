using System;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    // The grid's check box handler, which the page wires but does not hold.
    public partial class SubControlBeamSelection
    {
        /// <summary>
        /// A tick in the check box column marks the element of that row to be checked (or not);
        /// the beam results are then out of date.
        /// </summary>
        private void dataGridViewBeams_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
                return;

            Data data = ThisMainExtension.Data;
            DataGridViewRow row = dataGridViewBeams.Rows[e.RowIndex];
            int index = FindAssociateIndex(row);
            if (index != -1)
            {
                data.beamVerifications.ElementList[index].ToBeChecked = Convert.ToBoolean(row.Cells[0].Value);
                data.beamResultsUpdated = false;
            }
        }
    }
}
