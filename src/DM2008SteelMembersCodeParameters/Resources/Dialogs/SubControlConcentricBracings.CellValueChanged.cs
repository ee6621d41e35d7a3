using System;
using System.Windows.Forms;
using DM2008Steel.DM2008SteelElement;

namespace REX.DM2008SteelMembersCodeParameters.Resources.Dialogs
{
    // The tube grid's check box handler, which the page wires but does not hold.
    public partial class SubControlConcentricBracings
    {
        /// <summary>
        /// A tick in the rigid tube column (1) writes the RigidTube parameter of the bracing of
        /// that row; row i is concentricBracingsTube[i], as the grid is built in list order.
        /// </summary>
        private void dataGridViewBracingTube_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
                return;

            var data = ((REX.DM2008SteelMembersCodeParameters.Extension)base.ThisExtension).Data;
            DataGridViewRow row = this.dataGridViewBracingTube.Rows[e.RowIndex];
            SteelElement element = data.concentricBracingsTube[row.Index];
            data.schema.SetElementParameter(element.uniqueID, "RigidTube", Convert.ToBoolean(row.Cells[1].Value).ToString());
        }
    }
}
