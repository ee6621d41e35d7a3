/*
 * Lets the user pick which concentric-bracing columns are verified, keeping a grid and the shared
 * Data in step. SetDialog builds the column verification set once, fills the grid with one row per
 * element in ElementList order, and shows the element and SLV combination counts. Every handler
 * afterwards assumes grid row i is ElementList[i]: the All and None buttons, selection syncing,
 * the add and remove buttons and CreateNotes all index elements by row position. Selected rows are
 * written into the bar-list box as Robot selection text, and the add and remove buttons read bar
 * numbers back from that text. Any change to ToBeChecked clears columnResultsUpdated.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalCostants;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations;
using REX.Common;
using REX.DM2008ConcentricBracings.Resources.Strings;
using ROHTMLLib;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlColumnSelection : REXExtensionControl
    {
        public SubControlColumnSelection(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
        }

        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// Each call resets the bar-list box to the text of a newly created bar selection. The grid
        /// is built only when columnVerifications is still null, so later calls do not add rows or
        /// columns a second time.
        /// </summary>
        public void SetDialog()
        {
            Data data = ((Extension)ThisExtension).Data;

            RobotOM.RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            rexEditBoxBarList.Text = selection.ToText();

            if (data.columnVerifications == null)
            {
                // The progress window stays up while the verifications are built, because the
                // constructor receives it and the build can take a while.
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());

                // Limiting the type list to COLUMNS_CONCENTRIC_BRACINGS means only bracing-frame
                // columns are collected, each checked against data.slvCombinationsList.
                List<DM2008SteelElementType> typeList = new List<DM2008SteelElementType>();
                typeList.Add(DM2008SteelElementType.COLUMNS_CONCENTRIC_BRACINGS);
                data.columnVerifications = new DM2008ConcentricElementVerifications(data.robotApp, typeList, data.slvCombinationsList, progress);
                
                // The columns must exist before AddDefiniedColumns runs, because its rows are
                // added as plain object arrays that fill the columns by position.
                AddDataGridViewColumns();
                AddDefiniedColumns();

                UpdateLabelCombinationsCount();
                UpdateLabelBeamsCount();
                progress.Hide();
                data.FormDeactivated = false;
            }

        }

        /// <summary>
        /// Sets the column order that other methods rely on: check box at 0, storey 1, number 2,
        /// section 3, material 4, overstrength 5. The handlers read and write cells by these
        /// indices, for example Cells[0] for the check state and Cells[2] for the number.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewColumns);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);

            DataGridViewCheckBoxColumn colEleCheck = new()
            {
                HeaderText = REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_check,
                Name = "ColElementCheck",
                Width = 90
            };
            dataGridViewColumns.Columns.Add(colEleCheck);

            dataGridViewColumns.Columns.Add("ColElementStorey", REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_storey);
            dataGridViewColumns.Columns.Add("ColElementNum", REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_num);
            dataGridViewColumns.Columns.Add("ColElementSection", REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_section);
            dataGridViewColumns.Columns.Add("ColElementMaterial", REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_material);
            dataGridViewColumns.Columns.Add("ColElementMaterialOverstrength", REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_material_overstrength);

            for (int i = 0; i < dataGridViewColumns.Columns.Count; i++)
            {
                DataGridViewColumn column = dataGridViewColumns.Columns[i];
                // Passing i == 0 tells the formatter that the first column is the check-box
                // column.
                DataGridFormatFunction.FormatColumns(column, i == 0);
                column.Width = 90;
            }
            // Fill mode is switched off before AutoResizeColumns, so each column is sized to its
            // content instead of being stretched to the grid width.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);
            dataGridViewColumns.AutoResizeColumns();
        }
        private void AddDefiniedColumns()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);

            // Rows are appended in ElementList order; this is what lets every other method treat a
            // row index as an element index.
            foreach (var element in ((Extension)ThisExtension).Data.columnVerifications.ElementList)
            {
                // The array returned here must hold six values in the column order set by
                // AddDataGridViewColumns.
                Object[] rowData = element.ToDataGridViewElementSelection(ThisExtension.Units);
                dataGridViewColumns.Rows.Add(rowData);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);
        }

        private void UpdateLabelCombinationsCount()
        {
            Data data = ((Extension)ThisExtension).Data;
            int totalSLV = data.slvCombinationsList.Count;
            labelSLVCombinations.Text = totalSLV.ToString();
            // Shows the total number of SLV combinations next to the number selected for checking.
            labelSLVCombinationsSelected.Text = data.TotalSelectedSLVCombination.ToString();
        }

        private void UpdateLabelBeamsCount()
        {
            int totalColumns = ((Extension)ThisExtension).Data.columnVerifications.ElementCount;
            labelTotalColumns.Text = totalColumns.ToString();
        }

        /// <summary>
        /// Walks the grid rows and ElementList together with one counter, updating both the check
        /// box and the element flag. Clearing columnResultsUpdated marks any earlier results as out
        /// of date.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;

            foreach (DataGridViewRow row in dataGridViewColumns.Rows)
            {
                row.Cells[0].Value = true;
                data.columnVerifications.ElementList[index].ToBeChecked = true;
                index++;
            }
            data.columnResultsUpdated = false;
        }

        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;

            foreach (DataGridViewRow row in dataGridViewColumns.Rows)
            {
                row.Cells[0].Value = false;
                data.columnVerifications.ElementList[index].ToBeChecked = false;
                index++;
            }
            data.columnResultsUpdated = false;
        }

        private void buttonCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonUnCheckSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Returns the position of the first element whose Definition equals the number cell of the
        /// row, or -1 if none matches. The cast requires that cell to hold a string or null.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data data = ((Extension)ThisExtension).Data;
            int index = 0;            
            string nomeBarra = (string)row.Cells[2].Value;

            foreach (var element in data.columnVerifications.ElementList)
            {
                if (element.Definition == nomeBarra)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Committing at once makes a check-box click raise CellValueChanged immediately, instead
        /// of only when the cell loses focus.
        /// </summary>
        private void dataGridViewColumns_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewColumns.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridViewColumns.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void buttonAddByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        /// <summary>
        /// Runs only while the grid has focus, so selection changes made by code, such as during
        /// row loading, do not overwrite the bar list typed by the user.
        /// </summary>
        private void dataGridViewColumns_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewColumns.Focused)
            {
                Data data = ((Extension)ThisExtension).Data;

                RobotOM.RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in dataGridViewColumns.SelectedRows)
                {
                    // Row.Index is -1 for shared rows, so this test skips rows that cannot be
                    // mapped to an element.
                    if (row.Index >= 0)
                    {
                        selection.AddText(data.columnVerifications.ElementList[row.Index].BarNumber.ToString());
                    }
                }
                rexEditBoxBarList.Text = selection.ToText();
            }
        }

        /// <summary>
        /// Parses the bar-list text as a Robot bar selection and sets the check state of every
        /// listed bar that is a column in the grid. Bars that are not columns give -1 and are
        /// skipped. For example, with the text "3 7" where bar 7 is not a column, only the row of
        /// bar 3 changes. Results are marked stale even when nothing matched.
        /// </summary>
        private void AddCancelElement(bool add)
        {
            Data data = ((Extension)ThisExtension).Data;

            // Cria la lista delle barre da selezionare
            RobotOM.RobotSelection selection = data.robotApp.Project.Structure.Selections.Create(RobotOM.IRobotObjectType.I_OT_BAR);
            selection.FromText(rexEditBoxBarList.Text);

            int barNumber = 1;
            int barNumberIndex = 0;
            for (int i = 0; i < selection.Count; i++)
            {
                // Robot selections are indexed from 1, hence i + 1.
                barNumber = selection.Get(i + 1);
                barNumberIndex = FindBarAssociatedIndex(barNumber);
                if(barNumberIndex != -1)
                {
                    data.columnVerifications.ElementList[barNumberIndex].ToBeChecked = add;
                    dataGridViewColumns.Rows[barNumberIndex].Cells[0].Value = add;
                }
            }

            data.columnResultsUpdated = false;
        }

        /// <summary>
        /// Linear search by bar number that returns the first matching position in ElementList,
        /// which is also its grid row, or -1.
        /// </summary>
        private int FindBarAssociatedIndex(int barNumber)
        {
            int index = 0;
            foreach (DM2008ConcentricBracingElement element in ((Extension)ThisExtension).Data.columnVerifications.ElementList)
            {
                if(element.BarNumber == barNumber)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private void buttonRemoveByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }

        /// <summary>
        /// Writes the checked columns as an XHTML table: row 1 holds the headers, and the check-box
        /// column is left out, so the table has five columns.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement ObjEl = Doc.Body;

            ObjEl.AddHeader(1, REX.DM2008ConcentricBracings.Resources.Strings.Texts.Title_CBF_Columns).AddAttribute("align", "center");
            ObjEl.AddLineBreak();

            IXHTMLTable ObjTable = ObjEl.AddBlockquote("").AddTable();
            ObjTable.Columns = 5;
            ObjTable.AddRow();
            ObjTable.get_Cell(1, 1).AddText(REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_storey);
            ObjTable.get_Cell(1, 2).AddText(REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_num);
            ObjTable.get_Cell(1, 3).AddText(REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_section);
            ObjTable.get_Cell(1, 4).AddText(REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_material);
            ObjTable.get_Cell(1, 5).AddText(REX.DM2008ConcentricBracings.Resources.Strings.Texts.COLUMN_element_material_overstrength);

            Data data = ((Extension)ThisExtension).Data;
            // indexTable moves on only for checked elements, while index follows every grid row,
            // so the table has no gaps. For example, with three rows where the middle one is
            // unchecked, elements 0 and 2 go to table rows 2 and 3.
            int indexTable = 2;
            int index = 0;
            foreach (DataGridViewRow row in dataGridViewColumns.Rows)
            {
                if(data.columnVerifications.ElementList[index].ToBeChecked)
                {
                    ObjTable.AddRow();
                    // ToString is called on each cell value, so cells 1 to 5 must not be null for
                    // a checked row.
                    ObjTable.get_Cell(indexTable, 1).AddText(row.Cells[1].Value.ToString());
                    ObjTable.get_Cell(indexTable, 2).AddText(row.Cells[2].Value.ToString());
                    ObjTable.get_Cell(indexTable, 3).AddText(row.Cells[3].Value.ToString());
                    ObjTable.get_Cell(indexTable, 4).AddText(row.Cells[4].Value.ToString());
                    ObjTable.get_Cell(indexTable, 5).AddText(row.Cells[5].Value.ToString());
                    indexTable++;
                }
                index++;
            }
            ObjTable.AutoFormat(ROHTMLTableFormats.COOL3);
        }
    }
}
