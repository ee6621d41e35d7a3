using System;
using System.Windows.Forms;
using DM2008Steel.DM2008SteelElement;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    // The links grid's check box handler, which the page's designer wires but the page does not hold.
    public partial class SubControlEccentricBracingLinks
    {
        /// <summary>
        /// A tick in the omega active column (1) writes the OmegaEccActive parameter of the link
        /// whose bar number the row shows.
        /// </summary>
        private void dataGridViewLinks_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
                return;

            Data lData = ThisMainExtension.Data;
            DataGridViewRow row = dataGridViewLinks.Rows[e.RowIndex];
            int barNumber = int.Parse(row.Cells[0].Value.ToString());
            foreach (SteelElement lLink in lData.eccentricBracingsLinks)
            {
                if (lLink.elementNumber == barNumber)
                {
                    lData.schema.SetElementParameter(lLink.uniqueID, "OmegaEccActive", Convert.ToBoolean(row.Cells[1].Value).ToString());
                }
            }
        }
    }
}
