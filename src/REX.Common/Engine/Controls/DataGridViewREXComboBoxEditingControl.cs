/*
 * Editing control the grid hosts for DataGridViewREXComboBoxCell: a REXComboBox that exposes its
 * Text as the formatted value and reports changes to the grid. Typed text and text set through
 * EditingControlFormattedValue both pass through NotifyDataGridViewOfValueChange. That method sets
 * the changed flag and marks the current cell dirty so the grid commits the text. Exceptions
 * thrown while the drop-down opens are caught and ignored.
 */
using REX.Controls.Common;
using REX.Controls.Forms;

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  internal class DataGridViewREXComboBoxEditingControl : REXComboBox, IDataGridViewEditingControl
  {
    #region IDataGridViewEditingControl Members
    /// <summary>
    /// Set by every text change; the grid reads and sets it through EditingControlValueChanged.
    /// </summary>
    protected bool valueChanged = false;

    protected DataGridView dataGridView = null;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public DataGridView EditingControlDataGridView
    {
      get
      {
        return dataGridView;
      }
      set
      {
        dataGridView = value;
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public object EditingControlFormattedValue
    {
      get
      {
        return Text;
      }
      set
      {
        // Setting Text raises OnTextChanged only when the text differs, so the explicit call still
        // flags an unchanged assignment as a change.
        Text = value.ToString();
        NotifyDataGridViewOfValueChange();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public virtual int EditingControlRowIndex { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public bool EditingControlValueChanged
    {
      get
      {
        return valueChanged;
      }
      set
      {
        valueChanged = value;
      }
    }

    /// <summary>
    /// Gets the custom cursor used for the editing panel.
    /// </summary>
    public virtual Cursor EditingPanelCursor
    {
      get
      {
        return Cursors.Default;
      }
    }

    /// <summary>
    /// Indicates whether this editing control needs to be repositioned when its formatted value changes. 
    /// </summary>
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
      // The control takes a key only when the grid does not claim it.
      return !dataGridViewWantsInputKey;
    }

    object IDataGridViewEditingControl.GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
    {
      return Text;
    }

    void IDataGridViewEditingControl.PrepareEditingControlForEdit(bool selectAll)
    {
    }
    #endregion

    protected override void OnTextChanged(EventArgs e)
    {
      base.OnTextChanged(e);
      NotifyDataGridViewOfValueChange();
    }
    

    protected virtual void NotifyDataGridViewOfValueChange()
    {
      valueChanged = true;
      // dataGridView stays null until the grid assigns EditingControlDataGridView, so changes
      // before hosting only set the flag.
      if (dataGridView != null)
      {
        dataGridView.NotifyCurrentCellDirty(true);
      }
    }    

    protected override void OnDropDown(EventArgs e)
    {
      try
      {
        base.OnDropDown(e);
      }
      catch
      { }
    }
  }
}
