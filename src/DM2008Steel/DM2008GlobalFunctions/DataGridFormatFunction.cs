// Buil-in Namespaces
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DM2008Steel.DM2008GlobalFunctions
{
    /// <summary>
    /// Shared styling helpers for WinForms DataGridView tables. FormatDataGridView sets the look
    /// and behaviour of the whole grid, and FormatColumns styles one column. The two
    /// SetAutoSizeMode methods switch between widths that follow content and fixed widths the user
    /// can drag.
    /// </summary>
    public static class DataGridFormatFunction
    {
        public static void FormatDataGridView(DataGridView dataGridView)
        {
            // Header visual styles are turned off first; otherwise the system theme draws the
            // headers and ignores the header colours and fonts that FormatColumns sets.
            dataGridView.EnableHeadersVisualStyles = false;

            // datagrid general settings
            dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            // No row header
            dataGridView.RowHeadersVisible = false;
            //select the border style of the row header
            dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            // Select the sizing mode for column header heights.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            // column header height
            dataGridView.ColumnHeadersHeight = 35;
            // don't allow user to order columns
            dataGridView.AllowUserToOrderColumns = false;
            // Allow user to resize rows and columns
            dataGridView.AllowUserToResizeRows = true;
            dataGridView.AllowUserToResizeColumns = true;
            // Select full rows
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // set border style
            dataGridView.BorderStyle = BorderStyle.FixedSingle;
            // set the default row height
            dataGridView.RowTemplate.Height = 22;
            dataGridView.RowTemplate.MinimumHeight = 16;
        }

        /// <summary>
        /// Freezes the current column widths. Columns are first sized to their content. Each width
        /// is then read, AutoSizeMode is set to None, and the width is written back, so the fitted
        /// width survives the mode change.
        /// </summary>
        public static void SetAutoSizeModeNone(DataGridView dataGridView)
        {
            dataGridView.AutoResizeColumns();

            int columnWidth = 0;
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                // The width must be read before AutoSizeMode changes, because turning off auto
                // sizing can reset the width.
                columnWidth = col.Width;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                col.Width = columnWidth;
                col.Resizable = DataGridViewTriState.True;
            }

            dataGridView.AllowUserToResizeColumns = true;
            dataGridView.AutoSize = false;
        }

        /// <summary>
        /// Makes column widths follow the content of the displayed cells, and AutoResizeColumns
        /// applies the fit at once. Only rows on screen are measured, so widths can change as the
        /// user scrolls.
        /// </summary>
        public static void SetAutoSizeModeFill(DataGridView dataGridView)
        {
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            dataGridView.AutoResizeColumns();
        }

        /// <summary>
        /// Styles one column by its position. Index 0 gets silver, bold, centred cells like a row
        /// label. Other columns get white cells in regular font, right-aligned for values and
        /// centred for check boxes. Columns that are not check boxes become read-only, and sorting
        /// is turned off for every column this method styles.
        /// </summary>
        public static void FormatColumns( DataGridViewColumn column, bool isACheckBox)
        {
            // For headers
            column.HeaderCell.Style.BackColor = Color.Silver;
            column.HeaderCell.Style.Font = new Font("Arial", 8, FontStyle.Bold);
            column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // For text
            if (column.Index != 0)  // No color in the first column
            {
                // Styles are set on CellTemplate, which new cells are copied from, so a column
                // should be formatted before its rows are added.
                column.CellTemplate.Style.BackColor = Color.White;
                if (!isACheckBox)
                {
                    column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                {
                    column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                column.CellTemplate.Style.Font = new Font("Arial", 8, FontStyle.Regular);
            }
            else
            {
                column.CellTemplate.Style.BackColor = Color.Silver;
                column.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.CellTemplate.Style.Font = new Font("Arial", 8, FontStyle.Bold);
            }

            // Cell with data are ReadOnly
            if (!isACheckBox)
            {
                column.ReadOnly = true;
            }

            // column dimensions
            column.MinimumWidth = 50;
            // NotSortable stops header clicks from reordering rows, so rows stay in the order they
            // were added.
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }
    }
}
