/*
 * Column whose cell template is DataGridViewREXComboBoxCell, so its cells edit through the REX
 * combo control; one constructor also sets header text.
 */
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  public class DataGridViewREXComboBoxColumn : DataGridViewComboBoxColumn
  {
    public DataGridViewREXComboBoxColumn()
    {
      this.CellTemplate = new DataGridViewREXComboBoxCell();
    }

    public DataGridViewREXComboBoxColumn(string header)
    {
      this.CellTemplate = new DataGridViewREXComboBoxCell();
      HeaderText = header;
    }
  }
}
