/*
 * Shows an OrganizerTreeSer as an indented tree in a grid: one narrow image column per level, then
 * a name column, a check-box column and a bitmap column. SetRows rebuilds those columns and adds
 * one row per tree entry. Refresh hides the rows whose GetDep is negative. OnCellFormatting pulls
 * each cell's icon, text, check state and tint from the tree as the cell is drawn.
 * SetCurrentCellAddressCore confines the current cell to the check-box column or a row's expander
 * icon, and OnKeyPress lets the space key expand or collapse there; _tree is the shared state,
 * also read by the image and check-box cells.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.Common.DOptionSetOrganizer.Resources.Dialogs
{
    class DataGridViewOrganizer : DataGridView
    {
        /// <summary>
        /// Tree being shown, null until SetRows is given one. Refresh, OnCellFormatting and
        /// OnKeyPress skip all tree work while it is null, and image cells read it when their own
        /// reference is unset.
        /// </summary>
        public OrganizerTreeSer _tree = null;
        /// <summary>
        /// While true, SetCurrentCellAddressCore refuses every request without moving, so
        /// rebuilding rows and columns cannot fire navigation logic against a half-built grid.
        /// </summary>
        bool delMode;
        /// <summary>
        /// Height in pixels of each row SetRows builds; InitializeComponent sets it to 18.
        /// </summary>
        public int checkBoxHeight;

        #region Initialize Component
        private void InitializeComponent()
        {
            this.checkBoxHeight = 18;
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region SetRows
        /// <summary>
        /// Rebuilds columns and rows for tree. Returns false only when stripping the old level
        /// columns leaves fewer than four columns. With a null tree it just empties the rows,
        /// resets the layout and returns true.
        /// </summary>
        public bool SetRows(OrganizerTreeSer tree)
        {
            // Clears the current cell first; the (-1,-1) address goes straight to the base, and
            // delMode is still false at this point, so the request is not refused.
            SetCurrentCellAddressCore(-1, -1, true, false, false);
            this._tree = tree;
            int i;
            delMode = true;
            this.Rows.Clear();
            // Level columns inserted by an earlier call sit between column 0 and the name column,
            // so column 1 is removed until the text column is back at index 1.
            while (this.Columns[1].CellType != typeof(OrganizerTextCell) && this.Columns[1].CellType != typeof(DataGridViewTextBoxCell))
            {
                this.Columns.RemoveAt(1);
                if (this.Columns.Count < 4)
                    return false;
            }
            // In the restored four-column layout, Count-3 and Count-2 are the name and check-box
            // headers; both glyphs are cleared before SortState picks one.
            this.Columns[this.Columns.Count - 2].HeaderCell.SortGlyphDirection = SortOrder.None;
            this.Columns[this.Columns.Count - 3].HeaderCell.SortGlyphDirection = SortOrder.None;
            if (tree != null)
            {
                // A SortState of +k marks column Count-4+k ascending, and -k marks the same column
                // descending. With four columns, +1 puts an ascending glyph on the name column and
                // -2 a descending one on the check-box column.
                if (tree.SortState != 0)
                {
                    if (tree.SortState > 0)
                    {
                        this.Columns[this.Columns.Count - 4 + tree.SortState].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                    else
                    {
                        this.Columns[this.Columns.Count - 4 - tree.SortState].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                }

                // One image column is inserted at index 1 per level, so afterwards columns
                // 0..maxDep are level columns. The name, check-box and bitmap columns then sit at
                // maxDep+1, maxDep+2 and maxDep+3, offsets that OnCellFormatting and
                // SetCurrentCellAddressCore rely on.
                int maxDep = tree.GetMaxDep();
                for (i = 0; i < maxDep; i++)
                {
                    DataGridViewImageColumn imageTemplate = new DataGridViewImageColumn();
                    this.Columns.Insert(1, imageTemplate);
                    // New level columns take column 0's back colour.
                    this.Columns[1].DefaultCellStyle.BackColor = this.Columns[0].DefaultCellStyle.BackColor;
                }
                for (i = 0; i <= maxDep; i++)
                {
                    // Level columns are fixed at 14 pixels scaled by the horizontal DPI factor (21
                    // at a factor of 1.5), and cannot be resized or auto-sized.
                    this.Columns[i].Width = (int)(ScreenResolution.GetDpiFactor(ScreenResolution.DIR.DIR_X) * 14);
                    this.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    this.Columns[i].Resizable = DataGridViewTriState.False;
                    // Each level column gets an OrganizerImageCell template carrying the tree;
                    // Clone copies that reference into every cell made from the template.
                    OrganizerImageCell cell = new OrganizerImageCell();
                    cell.tree = _tree;
                    this.Columns[i].CellTemplate = cell;
                }

                // OnCellFormatting casts the name cell to OrganizerTextCell, so this template must
                // be set before any formatting happens.
                this.Columns[maxDep+1].CellTemplate = new OrganizerTextCell();
                this.Columns[maxDep+2].CellTemplate = new OrganizerCheckBoxCell();
                // Rows are added empty, one per tree entry; their contents come from
                // OnCellFormatting when they are drawn.
                for (i = 0; i < tree.size; i++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.Height = checkBoxHeight;
                    row.Resizable = DataGridViewTriState.False;
                    this.Rows.Add(row);
                }
                // Refresh then shows or hides each row from the tree. delMode is cleared only
                // after that, so current-cell requests made during the rebuild are refused.
                tree.Synch();
                this.Refresh();
                delMode = false;
            }

            return true;
        }
        #endregion

        #region Refresh (overriden)
        /// <summary>
        /// Sets each row's visibility before repainting: a negative GetDep hides the row, any other
        /// value shows it. Row i stands for tree entry i, so the grid needs at least _tree.size
        /// rows, as SetRows builds.
        /// </summary>
        public override void Refresh()
        {
            if (_tree != null)
            {
                for (int i = 0; i < _tree.size; i++)
                {
                    if (_tree.GetDep(i) < 0)
                    {
                        this.Rows[i].Visible = false;
                    }
                    else
                    {
                        this.Rows[i].Visible = true;
                    }
                }
            }
            base.Refresh();
        }
        #endregion

        #region PaintNow
        /// <summary>
        /// Paints the whole client area at once through OnPaint with a new Graphics, rather than
        /// waiting for an invalidation, then disposes that Graphics.
        /// </summary>
        public void PaintNow()
        {
            Graphics g = CreateGraphics();
            this.OnPaint(new PaintEventArgs(g, this.ClientRectangle));
            g.Dispose();
        }
        #endregion

        #region OnCellFormatting (overriden)
        /// <summary>
        /// Fills each cell from the tree while the grid formats it, and also stores the result in
        /// the cell's Value so the custom cells can paint it. For a row with GetDep d, column d
        /// shows the expander icon, columns left of d show the blank icon, and other level columns
        /// up to maxDep are emptied. Columns past maxDep are tinted and filled one by one.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (this._tree == null)
            {
                base.OnCellFormatting(e);
                return;
            }
            int ind = e.RowIndex;
            if (e.ColumnIndex == _tree.GetDep(ind))
            {
                // A positive state shows minus_icon, a negative one plus_icon and zero Null_icon.
                // st=true makes OrganizerImageCell keep this cell's right border.
                if (_tree.GetState(ind) > 0)
                    e.Value = _tree.minus_icon;
                else if (_tree.GetState(ind) < 0)
                    e.Value = _tree.plus_icon;
                else
                    e.Value = _tree.Null_icon;

                this.Rows[ind].Cells[e.ColumnIndex].Value = e.Value;
                ((OrganizerImageCell)this.Rows[ind].Cells[e.ColumnIndex]).st = true;
            }
            else
            {
                // Level columns left of the row's own level draw the blank icon with st=false, so
                // no top, left or right border is drawn for them.
                if (e.ColumnIndex < _tree.GetDep(ind))
                {
                    e.Value = _tree.Null_icon;
                    this.Rows[ind].Cells[e.ColumnIndex].Value = e.Value;

                    ((OrganizerImageCell)this.Rows[ind].Cells[e.ColumnIndex]).st = false;
                }
                else
                {
                    // Level columns right of the row's level, up to maxDep, stay empty; a null
                    // Value makes OrganizerImageCell skip painting them.
                    if (_tree.GetMaxDep() >= e.ColumnIndex)
                    {
                        e.Value = null;
                        this.Rows[ind].Cells[e.ColumnIndex].Value = null;
                    }
                    else
                    {
                        // Data columns are tinted by level using fraction = (GetDep-1)/maxDep.
                        // With maxDep 5, GetDep 3 gives 0.4 and colour (222, 234, 252), while
                        // GetDep 1 gives (200, 220, 250). Rows with state 0 and GetDep below 1
                        // keep the default colour. SelectionBackColor is set equal, so selection
                        // does not change the tint.
                        if (_tree.GetState(ind) != 0)
                        {
                            float depthFraction = (_tree.GetDep(ind) - 1) / (float)_tree.GetMaxDep();
                            e.CellStyle.BackColor = Color.FromArgb(
                                (int)(200f + 55f * depthFraction),
                                (int)(220f + 35f * depthFraction),
                                (int)(250f + 5f * depthFraction));
                            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                        }
                        else if (_tree.GetState(ind) == 0 && _tree.GetDep(ind) >= 1)
                        {
                            float depthFraction = (_tree.GetDep(ind) - 1) / (float)_tree.GetMaxDep();
                            e.CellStyle.BackColor = Color.FromArgb(
                                (int)(200f + 55f * depthFraction),
                                (int)(220f + 35f * depthFraction),
                                (int)(250f + 5f * depthFraction));
                            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                        }
                        switch (e.ColumnIndex - _tree.GetMaxDep())
                        {
                            case 1:		//name field
                                // addWidth hands the name cell the width of the level columns this
                                // row leaves unused: with 14-pixel columns, maxDep 4 and GetDep 1
                                // it is 42.
                                e.Value = _tree.GetName(ind);
                                ((OrganizerTextCell)this.Rows[ind].Cells[e.ColumnIndex]).addWidth =
                                    this.Columns[0].Width * (_tree.GetMaxDep() - _tree.GetDep(ind));		//column width * free cells
                                break;
                            case 2:		//CheckBox
                                OrganizerCheckBoxCell cell = this.Rows[ind].Cells[e.ColumnIndex] as OrganizerCheckBoxCell;
                                // For CheckNone the box is hidden and the cell made read-only, and
                                // e.Value is left as it came in.
                                switch (_tree.GetValue(ind))
                                {
                                    case OrganizerTreeSer.CheckValue.CheckTrue:
                                        e.Value = CheckState.Checked;
                                        break;
                                    case OrganizerTreeSer.CheckValue.CheckFalse:
                                        e.Value = CheckState.Unchecked;
                                        break;
                                    case OrganizerTreeSer.CheckValue.CheckInter:
                                        e.Value = CheckState.Indeterminate;
                                        break;
                                    case OrganizerTreeSer.CheckValue.CheckNone:
                                        if (cell != null)
                                            cell.vis = false;
                                        this.Rows[ind].Cells[e.ColumnIndex].ReadOnly = true;
                                        break;
                                }
                                if (cell != null)
                                    cell.tree = _tree;
                                this.Rows[ind].Cells[e.ColumnIndex].Value = e.Value;
                                break;
                            case 3:		//image last column
                                e.Value = _tree.GetBitmap(ind);
                                this.Rows[ind].Cells[e.ColumnIndex].Value = e.Value;
                                break;
                            default: break;
                        }
                    }
                }
            }
            // While focus is outside the grid, selected cells keep their normal back colour, so
            // the selection is not highlighted.
            if (!this.ContainsFocus)
                e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            return;
        }
        #endregion

        #region SetCurrentCellAddressCore (overriden)
        /// <summary>
        /// Confines the current cell to two kinds of target: the check-box column (maxDep+2) and a
        /// row's expander cell, whose column equals its GetDep and whose state is nonzero. A click
        /// elsewhere, or a key move that cannot be redirected, re-applies the current cell instead.
        /// Apart from the delMode refusal and the (-1,-1) pass-through it reports true, even when
        /// the base call declined. Exceptions are swallowed the same way, including those thrown by
        /// calls on a null _tree.
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex,
            bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            try // Because of Synch at beginning of substream, currentCell in DataGridView can be NULL.
            {
                if (delMode) return false;
                if (columnIndex == -1 && rowIndex == -1)
                    return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                // With no current cell and a non-mouse request, the first row's check box is made
                // current if that column exists, and the requested address is dropped.
                if (this.CurrentCell == null && _tree != null && !throughMouseClick)
                {
                    if (this.Rows.Count > 0 && _tree.GetMaxDep() + 2 < this.Rows[0].Cells.Count &&
                        base.SetCurrentCellAddressCore(_tree.GetMaxDep() + 2, 0, setAnchorCellAddress, validateCurrentCell, throughMouseClick)
                        )
                    {
                        this.ClearSelection();
                        this.SetSelectedCellCore(CurrentCell.ColumnIndex, CurrentCell.RowIndex, true);
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                int i, curCol = -1, curRow = -1;
                if (this.CurrentCell != null)
                {
                    curCol = this.CurrentCell.ColumnIndex;
                    curRow = this.CurrentCell.RowIndex;
                }


                // A click moves only onto an allowed target; any other click re-selects the
                // current cell, so the highlight stays put.
                if (throughMouseClick)
                {
                    if ((_tree.GetMaxDep() + 2) == columnIndex || (_tree.GetDep(rowIndex) == columnIndex && _tree.GetState(rowIndex) != 0))
                    {
                        if (base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
                        {
                            this.ClearSelection();
                            this.SetSelectedCellCore(columnIndex, rowIndex, true);
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (this.CurrentCell != null
                            && base.SetCurrentCellAddressCore(curCol, curRow, setAnchorCellAddress, validateCurrentCell, throughMouseClick)
                            )
                        {
                            this.ClearSelection();
                            this.SetSelectedCellCore(curCol, curRow, true);
                            return true;
                        }
                        else
                        {
                            return true;
                        }
                    }

                }
                // i is the row distance, raised to 1 when zero, so a same-row request matches
                // neither the down nor the up branch and falls through to the left/right checks.
                i = Math.Abs(rowIndex - curRow);
                i = i == 0 ? 1 : i;
                // A down move in the same column, outside the check-box column, scans forward past
                // rows with state 0 or negative GetDep to the first expandable visible row's
                // expander. If none remains, it stays on the current row. Example: from (1, 2), a
                // request for (1, 3) where row 3 has state 0 and row 4 has GetDep 2 and state -1
                // ends at (2, 4).
                if (rowIndex == curRow + i)
                {
                    if (columnIndex == curCol)
                    {
                        if (_tree.GetMaxDep() + 2 != columnIndex)
                        {
                            for (; rowIndex < _tree.size && (_tree.GetState(rowIndex) == 0 || _tree.GetDep(rowIndex) < 0); rowIndex++);
                            if (rowIndex < _tree.size)
                            {
                                columnIndex = _tree.GetDep(rowIndex);
                            }
                            else
                            {
                                rowIndex = curRow;
                            }
                        }
                    }
                }
                else if (rowIndex == curRow - i)
                {
                    if (columnIndex == curCol)
                    {
                        if (_tree.GetMaxDep() + 2 != columnIndex)
                        {
                            // Same scan as the down move, walking toward row 0.
                            for (; rowIndex >= 0 && (_tree.GetState(rowIndex) == 0 || _tree.GetDep(rowIndex) < 0); rowIndex--) ;
                            if (rowIndex >= 0)
                            {
                                columnIndex = _tree.GetDep(rowIndex);
                            }
                            else
                            {
                                rowIndex = curRow;
                            }
                        }
                    }
                }
                else if (columnIndex == curCol - 1)
                {
                    // Left on the same row scans upward starting from the current row itself. From
                    // an expandable row's check box this reaches that row's own expander;
                    // otherwise it reaches the nearest expandable visible row above.
                    if (rowIndex == curRow)	//tree controll buttons
                    {
                        columnIndex = _tree.GetDep(rowIndex);
                        for (; rowIndex >= 0 && (_tree.GetState(rowIndex) == 0 || _tree.GetDep(rowIndex) < 0); rowIndex--) ;
                        if (rowIndex >= 0)
                        {
                            columnIndex = _tree.GetDep(rowIndex);
                        }
                        else
                        {
                            rowIndex = curRow;
                        }
                    }
                }
                else if (columnIndex == curCol + 1 && rowIndex == curRow)
                {
                    // Right on the same row jumps to the check-box column.
                    columnIndex = _tree.GetMaxDep() + 2;
                }
                // Moves to the computed cell only if it is an allowed target. Otherwise it
                // re-applies the current cell, with its column clamped to maxDep+2.
                if ((_tree.GetMaxDep() + 2) == columnIndex || (_tree.GetDep(rowIndex) == columnIndex && _tree.GetState(rowIndex) != 0))
                {
                    columnIndex = columnIndex > _tree.GetMaxDep() + 2 ? _tree.GetMaxDep() + 2 : columnIndex;
                    if (base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
                    {
                        this.ClearSelection();
                        this.SetSelectedCellCore(columnIndex, rowIndex, true);
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    curCol = curCol > _tree.GetMaxDep() + 2 ? _tree.GetMaxDep() + 2 : curCol;
                    if (base.SetCurrentCellAddressCore(curCol, curRow, setAnchorCellAddress, validateCurrentCell, throughMouseClick))
                    {
                        this.ClearSelection();
                        this.SetSelectedCellCore(curCol, curRow, true);
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }

            }
            catch (Exception)
            {
                return true;
            }
        }
        #endregion

        #region SetSelectedCellCore (overriden)
        protected override void SetSelectedCellCore(int columnIndex, int rowIndex, bool selected)
        {
            base.SetSelectedCellCore(columnIndex, rowIndex, selected);
        }
        #endregion

        #region ShowFocusCues	(overriden)
        /// <summary>
        /// Returning false suppresses the focus rectangle around the current cell.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region OnKeyPress (overriden) - for expaning/collapsing
        /// <summary>
        /// The &amp;&amp; chain runs ExpandStruct only for a current cell in its row's GetDep
        /// column, and Refresh re-applies row visibility only when ExpandStruct returns true; the
        /// key still reaches the base handler.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' &&													//user pressed 'space'
                this.CurrentCell != null &&											//cell is active
                _tree != null &&													//tree set
                _tree.GetDep(this.CurrentCell.RowIndex) == this.CurrentCell.ColumnIndex &&	//cell in the "state-column"
                _tree.ExpandStruct(this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex))//expanding/collapsing
                this.Refresh();
            base.OnKeyPress(e);
        }
        #endregion
    }
}
