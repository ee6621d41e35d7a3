/*
 * Edits the current floor's loads in three grids, concentrated, uniform and horizontal wind,
 * keeping each row in step with a load object on the extension's current floor and redrawing the
 * view after changes. Conversions between base units and the user's display units go through four
 * unit edit boxes registered with the DFM: a helper writes a value in one form and reads it back
 * in another. Entering a cell picks the active load by load type and row index and records the
 * grid and cell, which the later edits, the "+" buttons and SetCurrentWallAssembly all act on. The
 * concentrated and uniform tables are rebuilt from the floor's load list when the control becomes
 * visible or a row is removed, and refresh flags keep RowsAdded and RowsRemoved from creating or
 * deleting loads during a rebuild. The wind table holds four fixed rows, one per frontage, whose
 * derived columns are recomputed from the stored load after each edit.
 */
using System;
using System.Windows.Forms;
using REX.Common;
using Autodesk.REX.Framework;

namespace REX.AWoodWall.Resources.Dialogs
{
    //------------------------------------------------------
    internal partial class uctrlLoads : REXExtensionControl
    {
        /// <summary>
        /// The extension cast to its concrete type once, so every handler can reach CurrentFloor
        /// and View through it.
        /// </summary>
        private Extension _Extension;
        /// <summary>
        /// Load of the row last entered in any of the three grids; it is shared by all grids, so an
        /// edit acts on whatever load the last CellEnter, RowEnter or RowsAdded chose, and it is
        /// null when that lookup found none.
        /// </summary>
        private Load _ActiveLoad;
        /// <summary>
        /// Unit manager taken from the extension; it holds the four edit boxes that every
        /// conversion helper below reads and writes.
        /// </summary>
        private REXDFM _Dfm;

        /// <summary>
        /// Column and row of the last entered cell; SetCurrentWallAssembly writes the chosen wall
        /// name back into this cell.
        /// </summary>
        private DataGridCell _DataGridCell;
        /// <summary>
        /// Grid of the last entered cell, also set when the concentrated or uniform table is
        /// rebuilt on becoming visible.
        /// </summary>
        private DataGridView _DataGridView;
        /// <summary>
        /// True while the uniform table is being rebuilt, so rows added or cleared by the rebuild
        /// itself do not create or delete loads.
        /// </summary>
        private bool _RefreshingUniform;
        /// <summary>
        /// The same guard for the concentrated table.
        /// </summary>
        private bool _RefreshingConcentrated;

        //------------------------------------------------------
        public uctrlLoads(REXExtension Ext)
          : base(Ext)
        {
            _Extension = (Extension)Ext;
            InitializeComponent();

            _Dfm = base.ThisExtension.DFM;

            // Each box is registered with one unit kind, so writing and reading through it
            // converts between base units and display units of that kind.
            _Dfm.AddUnitObject(txtUnitStructureDim, EUnitType.Length, 1);
            _Dfm.AddUnitObject(txtUnitForceDistLen, EUnitType.ForcePerLength, 1);
            _Dfm.AddUnitObject(txtUnitForce, EUnitType.Force, 1);
            _Dfm.AddUnitObject(txtUnitForceDistSurf, EUnitType.ForcePerArea, 1);



            // Seeds each box with a base value of 1 before its first use as a converter.
            _Dfm.SetDataBase(txtUnitStructureDim, 1);
            _Dfm.SetDataBase(txtUnitForceDistLen, 1);
            _Dfm.SetDataBase(txtUnitForce, 1);
            _Dfm.SetDataBase(txtUnitForceDistSurf, 1);

            // Refreshes the unit names shown on this control's children once all the boxes are
            // registered.
            Common.Engine.Controls.REXTools.UpdateUnitName(base.ThisExtension, this.Controls);
        }
        //------------------------------------------------------
        private double UserToBaseForceDistLen(string str)
        {
            // Converts typed text in user units to a base force per length by writing the text
            // into the box and reading the base value back; the box keeps that value until the
            // next conversion.
            _Dfm.SetDataText(txtUnitForceDistLen, str);
            return _Dfm.GetDataBase(txtUnitForceDistLen);
        }
        //------------------------------------------------------
        private double UserToBaseForceDistSurf(string str)
        {
            // Used for the wind intensity, whose raw cell text arrives here without a TryParse
            // check first; the unit box parses it itself.
            _Dfm.SetDataText(txtUnitForceDistSurf, str);
            return _Dfm.GetDataBase(txtUnitForceDistSurf);
        }
        //------------------------------------------------------
        private double UserToBaseForce(double value)
        {
            // Takes an already parsed number in display units and returns it in base force units.
            _Dfm.SetDataDisplay(txtUnitForce, value);
            return _Dfm.GetDataBase(txtUnitForce);
        }
        //------------------------------------------------------
        private double UserToBaseForceDistLen(double value)
        {
            // Number-based overload used by the uniform grid after its own TryParse.
            _Dfm.SetDataDisplay(txtUnitForceDistLen, value);
            return _Dfm.GetDataBase(txtUnitForceDistLen);
        }
        //------------------------------------------------------
        private double UserToBaseStructureDim(double value)
        {
            // Used for lengths, namely concentrated load positions and the wind Ze value.
            _Dfm.SetDataDisplay(txtUnitStructureDim, value);
            return _Dfm.GetDataBase(txtUnitStructureDim);
        }
        //------------------------------------------------------
        private string BaseToTextForceDistSurf(double value)
        {
            // The reverse path: a base value becomes formatted text in user units, ready to put in
            // a grid cell.
            _Dfm.SetDataBase(txtUnitForceDistSurf, value);
            return _Dfm.GetDataText(txtUnitForceDistSurf);
        }
        //------------------------------------------------------
        private string BaseToTextForceDistLen(double value)
        {
            _Dfm.SetDataBase(txtUnitForceDistLen, value);
            return _Dfm.GetDataText(txtUnitForceDistLen);
        }
        //------------------------------------------------------
        private string BaseToTextForce(double value)
        {
            // Formats a concentrated load's intensity for column 1 of its grid.
            _Dfm.SetDataBase(txtUnitForce, value);
            return _Dfm.GetDataText(txtUnitForce);
        }
        //------------------------------------------------------
        private string BaseToTextStructureDim(double value)
        {
            // Formats positions, frontage lengths, Ze and the computed column 8 of the wind grid.
            _Dfm.SetDataBase(txtUnitStructureDim, value);
            return _Dfm.GetDataText(txtUnitStructureDim);
        }
        //------------------------------------------------------
        private void UpdateActiveLoad()
        {
            // Rebuilds the load's derived state and redraws only when a load is active and has a
            // wall; otherwise nothing is recomputed or drawn.
            if ((_ActiveLoad != null) && (_ActiveLoad._WallAssembly != null))
            {
                _ActiveLoad.Initialize();
                _Extension.View.Draw();
            }
        }
        //------------------------------------------------------
        public void SetCurrentWallAssembly(WallAssembly wallAssembly)
        {
            // Acts only when the last entered cell was a wall column, column 3 in the concentrated
            // grid or column 2 in the uniform grid; entering any other column, or the wind grid,
            // makes this call do nothing.
            if (_DataGridView == concentratedLoad)
            {
                if ((_DataGridCell.ColumnNumber == 3) && (wallAssembly != null))
                {
                    if (_ActiveLoad != null)
                        _ActiveLoad._WallAssembly = wallAssembly;

                    // The cell receives the assembly name, which has to be one of the wall combo
                    // items for the combo cell to show it.
                    concentratedLoad[_DataGridCell.ColumnNumber, _DataGridCell.RowNumber].Value = wallAssembly.Name;

                    UpdateActiveLoad();
                }
            }
            else
            if (_DataGridView == uniformLoad)
            {
                if ((_DataGridCell.ColumnNumber == 2) && (wallAssembly != null))
                {
                    if (_ActiveLoad != null)
                        _ActiveLoad._WallAssembly = wallAssembly;

                    uniformLoad[_DataGridCell.ColumnNumber, _DataGridCell.RowNumber].Value = wallAssembly.Name;

                    UpdateActiveLoad();
                }
            }
        }
        //------------------------------------------------------
        private void SetHorizontaWind(int row)
        {
            // The row index serves both as frontage index and as the wind load index passed to
            // FindLoad, so row n shows Frontages[n] with its wind load.
            _ActiveLoad = _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Wind, row);
            LoadWind l = (LoadWind)_ActiveLoad;

            Frontage f = _Extension.CurrentFloor.Frontages[row];

            // Columns 0 to 5 show stored input: a row number counted from 1, frontage length, Ze
            // and intensity in user units, and CpeE and CpeD without unit conversion.
            horizontalWind[0, row].Value = (row + 1).ToString();
            horizontalWind[1, row].Value = BaseToTextStructureDim(f.Length());

            horizontalWind[2, row].Value = BaseToTextStructureDim(l.Ze);
            horizontalWind[3, row].Value = BaseToTextForceDistSurf(l.Intensity);
            horizontalWind[4, row].Value = l.CpeE;
            horizontalWind[5, row].Value = l.CpeD;

            // Columns 6 to 8 are recomputed from the stored values on every call, so they follow
            // each change of Ze, CpeE, CpeD or frontage length.
            horizontalWind[6, row].Value = EC5Calc.KredU(l.Ze, f.Length()).ToString("#0.00");
            horizontalWind[7, row].Value = EC5Calc.KredT(l.CpeD, l.CpeE).ToString("#0.00");

            double e = EC5Calc.ea(l.CpeD, l.CpeE, f.Length());

            horizontalWind[8, row].Value = BaseToTextStructureDim(e);

            _Extension.View.Draw();
        }
        //------------------------------------------------------
        private void SetConcentratedLoad(int row, LoadConcentrated load)
        {
            // Column 0 shows the Id plus one; intensity and position are converted from base units
            // to user-unit text.
            concentratedLoad[0, row].Value = load.Id + 1;
            concentratedLoad[1, row].Value = BaseToTextForce(load.Intensity);
            concentratedLoad[2, row].Value = BaseToTextStructureDim(load.RelativePosition);

            // Needs the load to have a wall assembly; its name has to match a wall combo item.
            concentratedLoad[3, row].Value = load._WallAssembly.Name;
            // The nature text has to be one of the five load-type items added when the grid
            // becomes visible for the combo cell to accept it.
            concentratedLoad[4, row].Value = REX.AWoodWall.Load.LoadNatureName(load.LoadNature);
        }
        //------------------------------------------------------
        private void SetUniformLoad(int row, LoadUniform load)
        {
            uniformLoad[0, row].Value = load.Id + 1;
            uniformLoad[1, row].Value = BaseToTextForceDistLen(load.Intensity);

            uniformLoad[2, row].Value = load._WallAssembly.Name;
            uniformLoad[3, row].Value = REX.AWoodWall.Load.LoadNatureName(load.LoadNature);
        }
        //------------------------------------------------------
        void uniformLoad_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Skipped during a rebuild, so only rows the user adds create a load.
            if (!_RefreshingUniform)
            {
                // A new uniform load gets the floor's next Id, a base intensity of 1.0 and the
                // first wall assembly, so the floor needs at least one wall assembly.
                long Id = _Extension.CurrentFloor.NextLoadId(REX.AWoodWall.Load.Type.Uniform);

                _ActiveLoad = new LoadUniform(Id);
                _ActiveLoad.Intensity = 1.0;
                _ActiveLoad._WallAssembly = _Extension.CurrentFloor.WallAssemblies[0];

                _Extension.CurrentFloor.Loads.Add(_ActiveLoad);

                UpdateActiveLoad();

                // When the user starts typing in the new-row placeholder, the grid appends a fresh
                // placeholder and reports that one, so the row being filled is RowIndex - 1;
                // typing in row 2 raises RowsAdded with RowIndex 3.
                SetUniformLoad(e.RowIndex - 1, (LoadUniform)_ActiveLoad);
            }
        }
        //------------------------------------------------------
        private void concentratedLoad_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the highlight of the previous load, whichever grid it came from, before
            // choosing the load at this row.
            if (_ActiveLoad != null)
                _ActiveLoad.Active = false;

            // The lookup may yield null, in which case no load is activated and later edits of
            // this row store nothing.
            _ActiveLoad = _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Concentrated, e.RowIndex);
            if (_ActiveLoad != null)
                _ActiveLoad.Active = true;

            // Recorded for SetCurrentWallAssembly, which writes into this grid and cell.
            _DataGridView = concentratedLoad;
            _DataGridCell.ColumnNumber = e.ColumnIndex;
            _DataGridCell.RowNumber = e.RowIndex;

            // Redraws so the view shows the newly active load.
            _Extension.View.Draw();
        }
        //------------------------------------------------------
        private void uniformLoad_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Same steps as the concentrated grid, looking up uniform loads instead.
            if (_ActiveLoad != null)
                _ActiveLoad.Active = false;

            _ActiveLoad = _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Uniform, e.RowIndex);
            if (_ActiveLoad != null)
                _ActiveLoad.Active = true;

            _DataGridView = uniformLoad;
            _DataGridCell.RowNumber = e.RowIndex;
            _DataGridCell.ColumnNumber = e.ColumnIndex;

            _Extension.View.Draw();
        }
        //------------------------------------------------------
        private void horizontalWind_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_ActiveLoad != null)
                _ActiveLoad.Active = false;

            // Active is set without a null check, so each wind row is expected to have its wind
            // load.
            _ActiveLoad = _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Wind, e.RowIndex);
            _ActiveLoad.Active = true;

            _DataGridView = horizontalWind;
            _DataGridCell.RowNumber = e.RowIndex;
            _DataGridCell.ColumnNumber = e.ColumnIndex;

            _Extension.View.Draw();
        }
        //------------------------------------------------------
        private void concentratedLoad_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 is the "+" button column; the dialog opens modeless for _ActiveLoad, which
            // the preceding CellEnter set to this row's load.
            if (e.ColumnIndex == 5)
            {
                if (_ActiveLoad != null)
                {
                    ActiveCombinations activeCombinations = new ActiveCombinations(_Extension, _ActiveLoad);
                    activeCombinations.Show();
                }
            }
        }
        //------------------------------------------------------
        private void uniformLoad_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 is the uniform grid's button column.
            if (e.ColumnIndex == 4)
            {
                if (_ActiveLoad != null)
                {
                    ActiveCombinations activeCombinations = new ActiveCombinations(_Extension, _ActiveLoad);
                    activeCombinations.Show();
                }
            }
        }
        //------------------------------------------------------
        private void horizontalWind_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 9 is the wind grid's button column.
            if (e.ColumnIndex == 9)
            {
                if (_ActiveLoad != null)
                {
                    ActiveCombinations activeCombinations = new ActiveCombinations(_Extension, _ActiveLoad);
                    activeCombinations.Show();
                }
            }
        }
        //------------------------------------------------------
        void concentratedLoad_VisibleChanged(object sender, EventArgs e)
        {
            // Checks the user control's visibility, not the grid's, and rebuilds only when shown.
            if (this.Visible)
            {
                // Wall items are refilled from the current floor each time, so assemblies added
                // meanwhile become choices.
                concentratedLoadWalls.Items.Clear();
                for (int n = 0; n < _Extension.CurrentFloor.WallAssemblies.Count; n++)
                    concentratedLoadWalls.Items.Add(_Extension.CurrentFloor.WallAssemblies[n].Name);

                concentratedLoadCombination.Text = "+";

                // The five load-type texts; the nature names written by SetConcentratedLoad have
                // to be among them.
                concentratedLoadType.Items.Clear();
                concentratedLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypePerm);
                concentratedLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeExpl);
                concentratedLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeWind);
                concentratedLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeSnow);
                concentratedLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeSnowAcc);

                _DataGridView = concentratedLoad;
                // The flag stops Rows.Clear and Rows.Add below from deleting or creating loads
                // through RowsRemoved and RowsAdded.
                _RefreshingConcentrated = true;
                concentratedLoad.Rows.Clear();
                for (int n = 0; n < _Extension.CurrentFloor.Loads.Count; n++)
                {
                    if (_Extension.CurrentFloor.Loads[n].LoadType == REX.AWoodWall.Load.Type.Concentrated)
                    {
                        LoadConcentrated l = (LoadConcentrated)_Extension.CurrentFloor.Loads[n];
                        concentratedLoad.Rows.Add();

                        // The row is picked by the load's Id, so rows and loads line up when
                        // concentrated Ids run 0, 1, 2 in list order.
                        SetConcentratedLoad((int)l.Id, l);
                    }
                }
                _RefreshingConcentrated = false;
            }
        }
        //------------------------------------------------------
        void uniformLoad_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                uniformLoadWalls.Items.Clear();
                for (int n = 0; n < _Extension.CurrentFloor.WallAssemblies.Count; n++)
                    uniformLoadWalls.Items.Add(_Extension.CurrentFloor.WallAssemblies[n].Name);

                uniformLoadCombinations.Text = "+";

                uniformLoadType.Items.Clear();
                uniformLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypePerm);
                uniformLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeExpl);
                uniformLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeWind);
                uniformLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeSnow);
                uniformLoadType.Items.Add(Resources.Strings.Texts.tbLoadTypeSnowAcc);


                _DataGridView = uniformLoad;
                _RefreshingUniform = true;
                uniformLoad.Rows.Clear();
                for (int n = 0; n < _Extension.CurrentFloor.Loads.Count; n++)
                {
                    if (_Extension.CurrentFloor.Loads[n].LoadType == REX.AWoodWall.Load.Type.Uniform)
                    {
                        LoadUniform l = (LoadUniform)_Extension.CurrentFloor.Loads[n];
                        uniformLoad.Rows.Add();

                        SetUniformLoad((int)l.Id, l);
                    }
                }
                _RefreshingUniform = false;
            }
        }
        //------------------------------------------------------
        private void concentratedLoad_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Before editing, the formatted text is swapped for the plain number in display units,
            // so the user edits a number that CellEndEdit can parse.
            if (e.ColumnIndex == 1)
            {
                if (_ActiveLoad != null)
                {
                    _Dfm.SetDataBase(txtUnitForce, _ActiveLoad.Intensity);
                    concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataDisplay(txtUnitForce);
                }
            }
            else
            if (e.ColumnIndex == 2)
            {
                if (_ActiveLoad != null)
                {
                    // Column 2 holds a concentrated load's position, so _ActiveLoad has to be a
                    // LoadConcentrated here.
                    LoadConcentrated l = (LoadConcentrated)_ActiveLoad;

                    _Dfm.SetDataBase(txtUnitStructureDim, l.RelativePosition);
                    concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataDisplay(txtUnitStructureDim);
                }
            }
        }
        //------------------------------------------------------
        private void horizontalWind_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Same swap for Ze and intensity in the wind grid; columns 4 and 5 already hold plain
            // numbers.
            if (e.ColumnIndex == 2)
            {
                LoadWind l = (LoadWind)_ActiveLoad;
                _Dfm.SetDataBase(txtUnitStructureDim, l.Ze);
                horizontalWind[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataDisplay(txtUnitStructureDim);
            }
            else
            if (e.ColumnIndex == 3)
            {
                LoadWind l = (LoadWind)_ActiveLoad;
                _Dfm.SetDataBase(txtUnitForceDistSurf, l.Intensity);
                horizontalWind[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataDisplay(txtUnitForceDistSurf);
            }
        }
        //------------------------------------------------------
        void concentratedLoad_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Same scheme as for uniform rows, except that no intensity is set here.
            if (!_RefreshingConcentrated)
            {
                long Id = _Extension.CurrentFloor.NextLoadId(REX.AWoodWall.Load.Type.Concentrated);

                _ActiveLoad = new LoadConcentrated(Id);

                _ActiveLoad._WallAssembly = _Extension.CurrentFloor.WallAssemblies[0];

                _Extension.CurrentFloor.Loads.Add(_ActiveLoad);

                UpdateActiveLoad();

                // RowIndex - 1 for the same placeholder reason as in uniformLoad_RowsAdded.
                SetConcentratedLoad(e.RowIndex - 1, (LoadConcentrated)_ActiveLoad);
            }
        }
        //------------------------------------------------------
        private void concentratedLoad_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Double.Parse uses the current culture and throws on text that is still not a
                // number after FixString. Such text puts the stored value back in the cell.
                double value;
                if (!Double.TryParse(EC5Utils.FixString(concentratedLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                {
                    if (_ActiveLoad != null)
                        concentratedLoad[e.ColumnIndex, e.RowIndex].Value = BaseToTextForce(_ActiveLoad.Intensity);
                    return;
                }

                // The parsed value is in display units; UserToBaseForce converts it before it is
                // stored.
                if (_ActiveLoad != null)
                {
                    _ActiveLoad.Intensity = UserToBaseForce(value);
                    UpdateActiveLoad();
                }

                // The cell text is rebuilt from the display value so it gets the unit formatting.
                _Dfm.SetDataDisplay(txtUnitForce, value);
                concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitForce);
            }
            else
            if (e.ColumnIndex == 2)
            {
                double value;
                if (!Double.TryParse(EC5Utils.FixString(concentratedLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                {
                    if (_ActiveLoad != null)
                        concentratedLoad[e.ColumnIndex, e.RowIndex].Value = BaseToTextStructureDim(((LoadConcentrated)_ActiveLoad).RelativePosition);
                    return;
                }

                if (_ActiveLoad != null)
                {
                    LoadConcentrated l = (LoadConcentrated)_ActiveLoad;
                    // The position is clamped to the range from 0 to the wall's X dimension: with
                    // Dimension.X 3.0 in base units, an entry converting to 3.5 is stored and
                    // shown as 3.0, and -0.2 becomes 0.
                    l.RelativePosition = UserToBaseStructureDim(value);

                    if (l.RelativePosition < 0.0)
                    {
                        l.RelativePosition = 0.0;
                        _Dfm.SetDataDisplay(txtUnitStructureDim, l.RelativePosition);
                        concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitStructureDim);
                    }
                    else
                    if (l.RelativePosition > _ActiveLoad._WallAssembly.Dimension.X)
                    {
                        l.RelativePosition = _ActiveLoad._WallAssembly.Dimension.X;
                        _Dfm.SetDataDisplay(txtUnitStructureDim, l.RelativePosition);
                        concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitStructureDim);
                    }
                    else
                    {
                        // Within range, the typed display value is formatted back as entered.
                        _Dfm.SetDataDisplay(txtUnitStructureDim, value);
                        concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitStructureDim);
                    }

                    UpdateActiveLoad();
                }
                else
                {
                    // With no active load the entry is only reformatted and nothing is stored.
                    _Dfm.SetDataDisplay(txtUnitStructureDim, value);
                    concentratedLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitStructureDim);
                }
            }
            else
            if (e.ColumnIndex == 3)
            {
                // Matches the chosen name against the floor's assemblies; with duplicate names the
                // last match wins.
                for (int n = 0; n < _Extension.CurrentFloor.WallAssemblies.Count; n++)
                {
                    if (_Extension.CurrentFloor.WallAssemblies[n].Name == concentratedLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString())
                        if (_ActiveLoad != null)
                            _ActiveLoad._WallAssembly = _Extension.CurrentFloor.WallAssemblies[n];
                }

                UpdateActiveLoad();
            }
            else
            if (e.ColumnIndex == 4)
            {
                // The nature is stored without UpdateActiveLoad, so no redraw follows this change.
                if (_ActiveLoad != null)
                {
                    LoadConcentrated l = (LoadConcentrated)_ActiveLoad;
                    string value = concentratedLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();

                    l.LoadNature = REX.AWoodWall.Load.LoadNatureEnum(value);
                }
            }
        }
        //------------------------------------------------------
        private void uniformLoad_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e != null)
            {
                if (e.ColumnIndex == 1)
                {
                    double value;
                    if (!Double.TryParse(EC5Utils.FixString(uniformLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                    {
                        if (_ActiveLoad != null)
                            uniformLoad[e.ColumnIndex, e.RowIndex].Value = BaseToTextForceDistLen(_ActiveLoad.Intensity);
                        return;
                    }

                    // The display value is converted to base first, and the cell is then formatted
                    // from that base value.
                    value = UserToBaseForceDistLen(value);

                    if (_ActiveLoad != null)
                    {
                        ((LoadUniform)_ActiveLoad).Intensity = value;
                        UpdateActiveLoad();
                    }

                    _Dfm.SetDataBase(txtUnitForceDistLen, value);
                    uniformLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataText(txtUnitForceDistLen);
                }
                else
                if (e.ColumnIndex == 2)
                {
                    // Same name lookup as in the concentrated grid, for column 2.
                    for (int n = 0; n < _Extension.CurrentFloor.WallAssemblies.Count; n++)
                    {
                        if (_Extension.CurrentFloor.WallAssemblies[n].Name == uniformLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString())
                            if (_ActiveLoad != null)
                                _ActiveLoad._WallAssembly = _Extension.CurrentFloor.WallAssemblies[n];
                    }

                    UpdateActiveLoad();
                }
                else
                if (e.ColumnIndex == 3)
                {
                    if (_ActiveLoad != null)
                    {
                        LoadUniform l = (LoadUniform)_ActiveLoad;
                        string value = uniformLoad[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();

                        // Unlike the concentrated grid, a nature change here reinitializes and
                        // redraws the load.
                        l.LoadNature = REX.AWoodWall.Load.LoadNatureEnum(value);
                        UpdateActiveLoad();
                    }
                }
            }
        }
        //------------------------------------------------------
        private void horizontalWind_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e != null)
            {
                if (e.ColumnIndex == 2)
                {
                    // Columns 2, 4 and 5 keep the old stored value when the text does not parse;
                    // SetHorizontaWind below then rewrites the cell from it.
                    LoadWind l = (LoadWind)_ActiveLoad;
                    Frontage f = _Extension.CurrentFloor.Frontages[e.RowIndex];
                    double value;

                    if (Double.TryParse(EC5Utils.FixString(horizontalWind[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                        l.Ze = UserToBaseStructureDim(value);
                }
                else
                if (e.ColumnIndex == 3)
                {
                    LoadWind l = (LoadWind)_ActiveLoad;
                    string value = horizontalWind[e.ColumnIndex, e.RowIndex].FormattedValue.ToString();

                    // The raw text goes straight to the unit box, which does its own parsing.
                    l.Intensity = UserToBaseForceDistSurf(value);
                }
                else
                if (e.ColumnIndex == 4)
                {
                    double value;
                    // Pressure coefficients are stored as typed, with no unit conversion.
                    if (Double.TryParse(EC5Utils.FixString(horizontalWind[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                        ((LoadWind)_ActiveLoad).CpeE = value;
                }
                else
                if (e.ColumnIndex == 5)
                {
                    double value;
                    if (Double.TryParse(EC5Utils.FixString(horizontalWind[e.ColumnIndex, e.RowIndex].FormattedValue.ToString()), out value))
                        ((LoadWind)_ActiveLoad).CpeD = value;
                }

                // Rewrites the whole row from the stored load, recomputing derived columns 6 to 8
                // and redrawing.
                SetHorizontaWind(e.RowIndex);
            }
        }
        //------------------------------------------------------
        private void horizontalWind_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the active wind load in step with row changes; unlike CellEnter it neither
            // records the cell nor redraws.
            if (_ActiveLoad != null)
                _ActiveLoad.Active = false;

            _ActiveLoad = _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Wind, e.RowIndex);
            _ActiveLoad.Active = true;
        }
        //------------------------------------------------------
        private void btnCombination_Click(object sender, EventArgs e)
        {
            // Opens the combinations dialog modally for the whole extension, unlike the modeless
            // per-load dialog of the grid buttons.
            Combinations combinations = new Combinations(_Extension);
            combinations.ShowDialog();
        }
        //------------------------------------------------------
        private void uniformLoad_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Mono's grid also reports its new-row placeholder removed when the table first shows: no load stands there.
            if (!_RefreshingUniform && _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Uniform, e.RowIndex) != null)
            {
                // Row index and load type select the removed load, the same lookup CellEnter uses.
                LoadUniform l = (LoadUniform)_Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Uniform, e.RowIndex);

                _Extension.CurrentFloor.RemoveLoad(l);

                // The table is rebuilt so the remaining rows follow the remaining loads in list
                // order, then the view drops the removed load.
                RefreshUniformTable();
                _Extension.View.Draw();
            }
        }
        //------------------------------------------------------
        private void concentratedLoad_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Mono's grid also reports its new-row placeholder removed when the table first shows: no load stands there.
            if (!_RefreshingConcentrated && _Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Concentrated, e.RowIndex) != null)
            {
                LoadConcentrated l = (LoadConcentrated)_Extension.CurrentFloor.FindLoad(REX.AWoodWall.Load.Type.Concentrated, e.RowIndex);

                _Extension.CurrentFloor.RemoveLoad(l);

                RefreshConcentratedTable();
                _Extension.View.Draw();
            }
        }
        //------------------------------------------------------
        private void RefreshConcentratedTable()
        {
            // The flag covers both the Clear and the Adds, so neither removes nor creates loads.
            _RefreshingConcentrated = true;
            concentratedLoad.Rows.Clear();
            for (int n = 0; n < _Extension.CurrentFloor.Loads.Count; n++)
            {
                if (_Extension.CurrentFloor.Loads[n].LoadType == REX.AWoodWall.Load.Type.Concentrated)
                {
                    LoadConcentrated l = (LoadConcentrated)_Extension.CurrentFloor.Loads[n];
                    concentratedLoad.Rows.Add();

                    // Rows.Count includes the new-row placeholder at the end, so the row just
                    // added is Count - 2: after the first Add, Count is 2 and the load goes to row
                    // 0.
                    SetConcentratedLoad(concentratedLoad.Rows.Count - 2, l);
                }
            }
            _RefreshingConcentrated = false;
        }
        //------------------------------------------------------
        private void RefreshUniformTable()
        {
            _RefreshingUniform = true;
            uniformLoad.Rows.Clear();
            for (int n = 0; n < _Extension.CurrentFloor.Loads.Count; n++)
            {
                if (_Extension.CurrentFloor.Loads[n].LoadType == REX.AWoodWall.Load.Type.Uniform)
                {
                    LoadUniform l = (LoadUniform)_Extension.CurrentFloor.Loads[n];
                    uniformLoad.Rows.Add();

                    // Same Count - 2 rule as in the concentrated rebuild.
                    SetUniformLoad(uniformLoad.Rows.Count - 2, l);
                }
            }

            _RefreshingUniform = false;
        }
        //------------------------------------------------------
        private void uniformLoad_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the intensity gets the number swap; the other columns are the read-only index,
            // combos or the button.
            if (e.ColumnIndex == 1)
            {
                if (_ActiveLoad != null)
                {
                    _Dfm.SetDataBase(txtUnitForceDistLen, _ActiveLoad.Intensity);
                    uniformLoad[e.ColumnIndex, e.RowIndex].Value = _Dfm.GetDataDisplay(txtUnitForceDistLen);
                }
            }
        }
        //------------------------------------------------------
        private void horizontalWind_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every visibility change, shown or hidden, and rebuilds exactly four rows;
            // this grid allows no user-added rows, so rows 0 to 3 are the only rows.
            horizontalWind.Rows.Clear();
            horizontalWind.Rows.Add(4);
            // Needs at least four frontages and a wind load for each of rows 0 to 3.
            SetHorizontaWind(0);
            SetHorizontaWind(1);
            SetHorizontaWind(2);
            SetHorizontaWind(3);
        }

    }
}
