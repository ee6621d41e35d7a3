/*
 * Lists the current floor's wall assemblies by name in a combo box and shows the selected one's
 * length, height and calculation height in unit-aware edit boxes registered with the extension's
 * DFM. Picking an entry makes that assembly the extension's current one and loads its values into
 * the boxes. A confirmed edit of the calculation height box is written back to the current
 * assembly. SetCurrentFloor fills the list, and SetCurrentWallAssembly reselects an assembly that
 * was changed elsewhere.
 */
using Autodesk.REX.Framework;
using Microsoft.Win32;
using REX.Common;
using REX.Common.Engine;
using REX.Common.Engine.Controls;
using REX.Common.Forms;
using REX.Controls;
using REX.Controls.Common;
using REX.Controls.Forms;
using REX.Mathematics;
using System;
using System.Windows.Forms;

namespace REX.AWoodWall.Resources.Dialogs
{
  internal partial class uctrlWallAssembly : REXExtensionControl
  {
    private Extension _Extension;
    private REXDFM _Dfm;

    public uctrlWallAssembly(REXExtension Ext)
      : base(Ext)
    {
      _Extension = (Extension)Ext;

      InitializeComponent();

      // The boxes must already exist from InitializeComponent before they are registered as
      // structure-dimension unit objects.
      _Dfm = ThisExtension.DFM;
      _Dfm.AddUnitObject(txtLength, EUnitType.utStructureDimension, 1);
      _Dfm.AddUnitObject(txtHeight, EUnitType.utStructureDimension, 1);
      _Dfm.AddUnitObject(txtCalculationHeight, EUnitType.utStructureDimension, 1);

      // These starting values stay in the boxes until a selection loads the assembly's own values.
      _Dfm.SetDataBase(txtLength, 1.0);
      _Dfm.SetDataBase(txtHeight, 2.0);
      _Dfm.SetDataBase(txtCalculationHeight, 3.0);
      // The DFM raises this for every registered box, so the handler has to filter by sender.
      _Dfm.ControlUnitObjectOk += new REXDFM.EventHandlerChange(_EditCntr_ControlEditBoxOk);
      REXTools.UpdateUnitName(ThisExtension, Controls);
    }


    private void _EditCntr_ControlEditBoxOk(IUnitObject sender)
    {
      // Length and height edits are ignored here; only the calculation height goes back to the
      // model.
      if (!sender.Equals(txtLength))
      {
        if (sender.Equals(txtCalculationHeight) && _Extension.CurrentWallAssembly != null)
        {
          double d = _Dfm.GetDataBase(txtCalculationHeight);
          // The value is written only when a current wall assembly is set.
          _Extension.CurrentWallAssembly.CalcHeight = d;
        }

      }
    }

    private void button1_Click(object sender, EventArgs e)
    {
      // With no view, the button does nothing.
      if (_Extension.View != null)
      {
        _Extension.View.CurrentAppMode = EC5View.AppMode.AddOpening;
      }
    }

    public void SetCurrentFloor(Floor floor)
    {
      this.cmbWallAssemblies.Items.Clear();

      for (int i = 0; i < floor.WallAssemblies.Count; i++)
      {
        this.cmbWallAssemblies.Items.Add(floor.WallAssemblies[i].Name);
      }

      // Setting Text to a listed name selects it and raises SelectedIndexChanged. Selecting index
      // 0 does the same, which makes the first assembly current. An empty floor leaves nothing
      // selected.
      if (_Extension.CurrentWallAssembly != null)
      {
        cmbWallAssemblies.Text = _Extension.CurrentWallAssembly.Name;
      }
      else if (cmbWallAssemblies.Items.Count > 0)
      {
        cmbWallAssemblies.SelectedIndex = 0;
      }
    }

    private void button2_Click(object sender, EventArgs e)
    {
      if (_Extension.View != null)
      {
        _Extension.View.CurrentAppMode = EC5View.AppMode.DeleteOpening;
      }
    }

    // Current wall asembly is able to change outside of this control. 
    // In same case we want that in combo box is selected correct wall assembly.
    public void SetCurrentWallAssembly(WallAssembly wallAssembly)
    {
      if (wallAssembly != null)
      {
        cmbWallAssemblies.Text = wallAssembly.Name;
      }
    }

    private void cmbWallAssemblies_SelectedIndexChanged(object sender, EventArgs e)
    {
      // While hidden, selection changes neither update the current assembly nor reload the boxes.
      if (Visible)
      {
        // The lookup is by the displayed name; a name that is not found leaves everything
        // unchanged.
        WallAssembly selectedAssembly = _Extension.CurrentFloor.WallAssemblies.Item(cmbWallAssemblies.Text);

        if (selectedAssembly != null)
        {
          if (_Extension.CurrentWallAssembly != selectedAssembly)
          {
            _Extension.CurrentWallAssembly = selectedAssembly;
          }

          if (selectedAssembly != null)
          {
            _Dfm.SetDataBase(txtLength, selectedAssembly.Dimension.X);
            _Dfm.SetDataBase(txtHeight, selectedAssembly.Dimension.Z);
            _Dfm.SetDataBase(txtCalculationHeight, selectedAssembly.CalcHeight);
          }
        }
      }
    }
  }
}
