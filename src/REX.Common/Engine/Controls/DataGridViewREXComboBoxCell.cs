/*
 * Grid cell that names DataGridViewREXComboBoxEditingControl as its editor, stores its value as a
 * string and gives new rows an empty string. When editing starts it loads the cell's value into
 * the grid's editing control. While the cell is in edit mode, each selection change in that
 * control is written back into the cell's Value.
 */
using REX.Controls.Common;
using REX.Controls.Forms;

using System;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  internal class DataGridViewREXComboBoxCell : DataGridViewComboBoxCell
  {
    REXComboBox ComboBox = null;

    public DataGridViewREXComboBoxCell()
    {
      ComboBox = new REXComboBox();

      ComboBox.TextBoxMode = false;
      ComboBox.ListValidation = false;
      ComboBox.DataType = EControlType.INTEGER;
    }

    public override object Clone()
    {
      // The list (the column's) carries over to the grid's new rows.
      return base.Clone();
    }

    /// <summary>
    /// Gets the control type used to host the cell
    /// </summary>
    public override Type EditType { get => typeof(DataGridViewREXComboBoxEditingControl); }
    
    public override Type ValueType { get => typeof(string);  }    
    public override object DefaultNewRowValue { get => "";  }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      DataGridViewREXComboBoxEditingControl ctrl = (DataGridViewREXComboBoxEditingControl)DataGridView.EditingControl;

      // Detaching before base initialization and the selection setup keeps those programmatic
      // selection changes out of Value. It also keeps this cell's handler from being attached
      // twice to the same editing control.
      ctrl.SelectedIndexChanged -= new EventHandler(ctrl_SelectedIndexChanged);

      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

      // A null or empty value clears the selection (index -1) instead of being passed to SetValue.
      if (Value != null && string.Empty != Value.ToString())
      {
        ctrl.SetValue(Value.ToString());
      }
      else
      {
        ctrl.SelectedIndex = -1;
      }

      ctrl.SelectedIndexChanged += new EventHandler(ctrl_SelectedIndexChanged);      
    }

    private void ctrl_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Selection changes that arrive after editing has ended leave Value untouched.
      if (IsInEditMode == true)
      {
        DataGridViewREXComboBoxEditingControl ComboBox = sender as DataGridViewREXComboBoxEditingControl;
        Value = ComboBox.SelectedText;
      }
    }

  }
}
