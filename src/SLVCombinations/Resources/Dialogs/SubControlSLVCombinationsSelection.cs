using System;
using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations;
using DM2008Steel.DM2008SLVCombinations.Cases;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using REX.SLVCombinations.Resources.Strings;

namespace REX.SLVCombinations.Resources.Dialogs {
    /// <summary>
    /// SLV combinations window user interface.
    /// </summary>
    public partial class SubControlSLVCombinationsSelection : REXExtensionControl {
        /// <summary>
        /// Constructor of SubControlWindowSLV class.
        /// </summary>
        /// <param name="Ext"></param>
        public SubControlSLVCombinationsSelection(REXExtension Ext) : base(Ext) {
            // Columns must exist before rows are added, and the grid is filled before the simple
            // cases.
            InitializeComponent();
            AddDataGridViewColumns();
            AddAllCombinationsToGrid();
            AddSimpleCases();
        }

        /// <summary>
        /// ThisExtension cast to the main Extension type.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// This dialog is called once in Main Extension
        /// </summary>
        public void SetDialog() {
            Data data = ThisMainExtension.Data;
            // The checked list is cleared because AddSimpleCases only appends; without this, every
            // call would duplicate the cases.
            checkedListBoxSimpleCase.Items.Clear();
            dataGridViewSLVCombinations.Rows.Clear();
            AddAllCombinationsToGrid();
            AddSimpleCases();
        }

        /// <summary>
        /// This method configure the headers of the columns in the table.
        /// </summary>
        private void AddDataGridViewColumns() {
            // Format dataGridview
            DataGridFormatFunction.FormatDataGridView(dataGridViewSLVCombinations);
            /// <param name="comboCombinationsCasesCheck">COlumn to select SLV combinations </param>
            DataGridViewCheckBoxColumn comboCombinationsCasesCheck = new DataGridViewCheckBoxColumn();
            // Add Column Header using texts.resx
            comboCombinationsCasesCheck.HeaderText = Texts.COLUMN_combinations_check;
            // Define name to interact with column
            comboCombinationsCasesCheck.Name = "ColCombinationsCaseCheck";
            // define length of column
            comboCombinationsCasesCheck.Width = 95;
            // Add comboCombinationsCasesCheck to datagriview
            dataGridViewSLVCombinations.Columns.Add(comboCombinationsCasesCheck);

            /// <param name="ColCombinationsNum">Column to combinations Number</param>
            dataGridViewSLVCombinations.Columns.Add("ColCombinationsNum", Texts.COLUMN_combinations_num);

            /// <param name="ColCombinationseName">Column to combinations Name</param>
            dataGridViewSLVCombinations.Columns.Add("ColCombinationseName", Texts.COLUMN_combinations_name);

            /// <param name="ColCombinationsDefinition">Column to combinations Def</param>
            dataGridViewSLVCombinations.Columns.Add("ColCombinationsDefinition", Texts.COLUMN_combinations_definition);
            // These widths override the width set earlier, giving 95, 95, 160 and 320 for the
            // check, number, name and definition columns.
            DataGridViewColumn combCol = null;
            // Format columns added and widths
            for (int i = 0; i < dataGridViewSLVCombinations.Columns.Count; i++) {
                // Save column to acces its properties
                combCol = dataGridViewSLVCombinations.Columns[i];
                // Depends from col index set a widths
                if (i == 1 || i == 0) {
                    combCol.Width = 95;
                } else if (i == 2) {
                    combCol.Width = 160;
                } else {
                    combCol.Width = 320;
                }
                // first column header is centered
                DataGridFormatFunction.FormatColumns(combCol, i == 0);
            }
        }

        /// <summary>
        /// This method add to the grid a row with the SLV combination value.
        /// </summary>
        /// <param name="SLVCombination"></param>
        private void AddCombinationToGrid(SLVCombination SLVCombination) {
            // The value order must match the column order: check, number, name, definition. The
            // number column (GetCombinationName) is the key used by FindAssociateIndex and
            // FindAssociateRow.
            dataGridViewSLVCombinations.Rows.Add(SLVCombination.selected, SLVCombination.GetCombinationName, SLVCombination.name, SLVCombination.definition);
        }

        /// <summary>
        /// This method add to the grid a row with the SLV combination value.
        /// </summary>
        private void AddAllCombinationsToGrid() {
            Autodesk.REX.Framework.IREXProgress Progress;
            // Columns fill the grid while rows are added, then are fixed at that width by
            // SetAutoSizeModeNone afterwards.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVCombinations);
            dataGridViewSLVCombinations.Rows.Clear();
            Data Data = ThisMainExtension.Data;
            // On the first run the list already built in Data is reused. Every later call rebuilds
            // it from Robot behind a progress window.
            if (!Data.FirstRun) {
                /// <param name="Progress">Progress Window </param>
                Progress = Data.ThisExtension.System.SystemBase.Tools.Progress;
                // Show progress
                Progress.Show(Data.ThisExtension.GetWindowForParent());
                Data.slvCombinationsList = new SLVCombinationsList(Data.robotApp, Data.slvLoadCasesList, Progress, Data.slvMessageManager, ThisExtension.Units);
            } else {
                // Clearing the flag makes the next call rebuild the list from the model.
                Data.FirstRun = false;
            }
            Data.slvMessageManager.ReportWarnings();
            Progress = Data.ThisExtension.System.SystemBase.Tools.Progress;
            Progress.Show(Data.ThisExtension.GetWindowForParent());
            Progress.Header = Texts.REX_Progress_Title_Add_SLV_To_Grid;
            Progress.Text = "";
            // There is one progress step per combination; with an empty list the loop adds no
            // rows.
            Progress.Steps = Data.slvCombinationsList.Count;
            Progress.Position = 0;
            int count = 0;
            Progress.Step(Texts.REX_Progress_Title_Add_SLV_To_Grid);
            foreach (SLVCombination SLVCombination in Data.slvCombinationsList) {
                Progress.Position = count;
                AddCombinationToGrid(SLVCombination);
                count++;
            }
            Progress.Hide();
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVCombinations);
            Data.FormDeactivated = false;
        }

        public void UpdateGrid() {
            Data Data = ThisMainExtension.Data;
            // The grid is rebuilt only after the load case selection changed, and the flag is
            // reset so the rebuild happens once.
            if (Data.SLVCasesSelectionChanged) {
                AddAllCombinationsToGrid();
                Data.SLVCasesSelectionChanged = false;
            }
        }

        /// <summary>
        /// This method add to the checklistbox the rows with the simples cases value.
        /// </summary>
        private void AddSimpleCases() {
            foreach (SimpleCase SimpleCase in ThisMainExtension.Data.simpleCasesList) {
                // Every case starts unchecked, so the by-cases buttons act only on cases ticked
                // after the list is loaded.
                checkedListBoxSimpleCase.Items.Add(SimpleCase.GetDefinition, false);
            }
        }

        /// <summary>
        /// This method enables or disables the selection buttons and the check column.
        /// </summary>
        private void EnableDisableButtonColumns(bool enabled) {
            buttonAll.Enabled = enabled;
            buttonNone.Enabled = enabled;
            buttonAddSelected.Enabled = enabled;
            buttonCancelSelected.Enabled = enabled;
            buttonAddByCases.Enabled = enabled;
            buttonRemoveByCases.Enabled = enabled;
            // Column 0 is the check box column; making it read-only blocks clicks while a button
            // action runs.
            dataGridViewSLVCombinations.Columns[0].ReadOnly = !enabled;
        }

        /// <summary>
        /// Select All button handler.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e) {
            // The buttons and the check column stay locked while the list is updated and saved, so
            // no second change can start part-way through.
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            int count = 0;
            // Rows are paired with list entries by position, which is the order in which
            // AddAllCombinationsToGrid added them. Each assignment to Cells[0].Value also raises
            // CellValueChanged.
            foreach (DataGridViewRow row in dataGridViewSLVCombinations.Rows) {
                row.Cells[0].Value = true;
                Data.slvCombinationsList[count].selected = true;
                count++;
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }

        /// <summary>
        /// Unselect All button handler.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e) {
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            int count = 0;
            foreach (DataGridViewRow row in dataGridViewSLVCombinations.Rows) {
                row.Cells[0].Value = false;
                Data.slvCombinationsList[count].selected = false;
                count++;
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }

        /// <summary>
        /// Select fromselection button handler.
        /// </summary>
        private void buttonAddSelected_Click(object sender, EventArgs e) {
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            int numSelected = 0;
            // Select all rows from grid selection
            try {
                foreach (DataGridViewRow row in dataGridViewSLVCombinations.Rows) {
                    if (row.Selected) {
                        row.Cells[0].Value = true;
                        Data.slvCombinationsList[FindAssociateIndex(row)].selected = true;
                        numSelected++;
                    }
                }
                // An empty grid selection only shows a message; the save still runs.
                if (numSelected == 0) {
                    MessageBox.Show(Texts.MessageBox_Any_rows_selected);
                }
            } catch {
                MessageBox.Show(Texts.MessageBox_Error_Selection);
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }

        /// <summary>
        /// SelectUnselected CheckBox dirty state.
        /// </summary>
        private void dataGridViewSLVCombinations_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            if (dataGridViewSLVCombinations.CurrentCell is DataGridViewCheckBoxCell) {
                // Committing at once makes CellValueChanged fire as soon as a check box is
                // clicked, instead of waiting until the cell loses focus, so every click is saved
                // to Robot immediately.
                dataGridViewSLVCombinations.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// SelectUnselected CheckBox value changed.
        /// </summary>
        private void dataGridViewSLVCombinations_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            Data Data = ThisMainExtension.Data;
            DataGridViewRow row = dataGridViewSLVCombinations.Rows[e.RowIndex];
            // The row is matched to the list by the combination name in column 1, not by row
            // position. The lookup returns -1 when no name matches.
            int comboIndex = FindAssociateIndex(row);
            // Mono raises this while Rows.Add fills the row, before its name is in column 1.
            if (comboIndex == -1) return;
            if ((bool)row.Cells[0].Value == true) {
                Data.slvCombinationsList[comboIndex].selected = true;
            } else {
                Data.slvCombinationsList[comboIndex].selected = false;
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
        }

        /// <summary>
        /// Select from deselection button handler.
        /// </summary>
        private void buttonCancelSelected_Click(object sender, EventArgs e) {
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            int numSelected = 0;
            // Select all rows from grid selection
            try {
                foreach (DataGridViewRow row in dataGridViewSLVCombinations.Rows) {
                    if (row.Selected) {
                        row.Cells[0].Value = false;
                        Data.slvCombinationsList[FindAssociateIndex(row)].selected = false;
                        numSelected++;
                    }
                }
                if (numSelected == 0) {
                    MessageBox.Show(Texts.MessageBox_Any_rows_selected);
                }
            } catch {
                MessageBox.Show(Texts.MessageBox_Error_Selection);
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }

        /// <summary>
        /// This method return the SLVCombinationList index of row.
        /// </summary>
        /// <param name="row">DataGridVoew selectred row</param>
        /// <returns>The index</returns>
        private int FindAssociateIndex(DataGridViewRow row) {
            Data Data = ThisMainExtension.Data;
            int cont = 0;
            // Column 1 holds the name from GetCombinationName, stored as a string by
            // AddCombinationToGrid.
            string combination = (string)row.Cells[1].Value;
            foreach (SLVCombination SLVCombination in Data.slvCombinationsList) {
                // The first matching name wins, so the combination names are taken to be unique.
                if (SLVCombination.GetCombinationName == combination)
                    return cont;
                cont++;
            }
            return -1;
        }

        /// <summary>
        /// This method return the grid row of the SLV combination.
        /// </summary>
        /// <param name="slvCombination">SLV combination that has a unique name</param>
        /// <returns>The row</returns>
        private DataGridViewRow FindAssociateRow(SLVCombination slvCombination) {
            Data Data = ThisMainExtension.Data;
            string rowCombination = "";
            foreach (DataGridViewRow row in dataGridViewSLVCombinations.Rows) {
                rowCombination = (string)row.Cells[1].Value;
                if (slvCombination.GetCombinationName == rowCombination)
                    return row;
            }
            return null;
        }

        private void buttonAddByCases_Click(object sender, EventArgs e) {
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            // Save old selection
            System.Collections.Generic.List<bool> oldCombosSelected = new System.Collections.Generic.List<bool>();
            // Snapshot the current flags first, because UpdateSelectionOfSLV rewrites every
            // combination's selected flag from the chosen simple cases. The snapshot is paired
            // back by list position below.
            foreach (SLVCombination slvCombo in Data.slvCombinationsList) {
                oldCombosSelected.Add(slvCombo.selected);
            }
            // Item i of the checked list is paired with simpleCasesList[i], which holds because
            // AddSimpleCases adds them in list order. Unchecked items are set back to false so
            // earlier choices do not carry over.
            for (int i = 0; i < checkedListBoxSimpleCase.Items.Count; i++) {
                if (checkedListBoxSimpleCase.GetItemChecked(i)) {
                    Data.simpleCasesList[i].selected = true;
                } else {
                    Data.simpleCasesList[i].selected = false;
                }
            }
            // Update Select characteristic in SLV Comobinations
            Data.slvCombinationsList.UpdateSelectionOfSLV(Data.simpleCasesList);
            // Update selection
            bool selected = true;
            int count = 0;
            foreach (SLVCombination slvCombo in Data.slvCombinationsList) {
                // Union of old and new: a combination stays selected if it already was, and
                // becomes selected if the chosen cases mark it. For example, old false and marked
                // true gives true; old true and marked false stays true.
                selected = oldCombosSelected[count] || slvCombo.selected;
                slvCombo.selected = selected;
                // The grid cell is found by name, and assigning it also raises CellValueChanged
                // for that row.
                FindAssociateRow(slvCombo).Cells[0].Value = slvCombo.selected;
                count++;
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }

        private void buttonRemoveByCases_Click(object sender, EventArgs e) {
            EnableDisableButtonColumns(false);
            Data Data = ThisMainExtension.Data;
            // Save old selection
            System.Collections.Generic.List<bool> oldCombosSelected = new System.Collections.Generic.List<bool>();
            foreach (SLVCombination slvCombo in Data.slvCombinationsList) {
                oldCombosSelected.Add(slvCombo.selected);
            }
            for (int i = 0; i < checkedListBoxSimpleCase.Items.Count; i++) {
                if (checkedListBoxSimpleCase.GetItemChecked(i)) {
                    Data.simpleCasesList[i].selected = true;
                } else {
                    Data.simpleCasesList[i].selected = false;
                }
            }
            // Update Select characteristic in SLV Comobinations
            Data.slvCombinationsList.UpdateSelectionOfSLV(Data.simpleCasesList);
            // Update selection
            bool selected = true;
            int count = 0;
            foreach (SLVCombination slvCombo in Data.slvCombinationsList) {
                // Old selection minus the marked ones: old true and marked true gives false; old
                // true and marked false stays true; old false always stays false.
                selected = oldCombosSelected[count] && !slvCombo.selected;
                slvCombo.selected = selected;
                FindAssociateRow(slvCombo).Cells[0].Value = slvCombo.selected;
                count++;
            }
            // Save SLVCombinationList to Robot
            Data.slvCombinationsList.SaveSelectedCombinationListToRobot();
            EnableDisableButtonColumns(true);
        }
    }
}
