/*
 * Editing control for grid cells backed by a REXEditBox. The value the grid reads comes from the
 * box's GetValue, not from the EditingControlFormattedValue auto-property. While the control is
 * hosted, each text change marks the current cell dirty. Keys go to the box only when the grid
 * does not want them, and no cell style is applied.
 */
using REX.Controls.Forms;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  internal class DataGridViewREXEditBoxEditingControl : REXEditBox, IDataGridViewEditingControl
  {
    #region IDataGridViewEditingControl Members
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual DataGridView EditingControlDataGridView { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual object EditingControlFormattedValue { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual int EditingControlRowIndex { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual bool EditingControlValueChanged { get; set; }

    public virtual Cursor EditingPanelCursor
    {
      get
      {
        return Cursors.Default;
      }
    }

    public virtual bool RepositionEditingControlOnValueChange
    {
      get
      {
        return false;
      }
    }

    void IDataGridViewEditingControl.ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
    }

    bool IDataGridViewEditingControl.EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
    {
      return !dataGridViewWantsInputKey;
    }

    object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      // Whatever EditingControlFormattedValue holds, the grid commits the result of GetValue.
      return GetValue();
    }

    void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
    {
    }
    #endregion

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      // Before the grid assigns EditingControlDataGridView, text changes are not reported and the
      // changed flag is left as it was.
      if (EditingControlDataGridView != null)
      {
        // Marking the cell dirty signals a change on every keystroke so the grid commits the
        // typed value.
        EditingControlValueChanged = true;
        EditingControlDataGridView.NotifyCurrentCellDirty(true);
      }
    }

  }
}
