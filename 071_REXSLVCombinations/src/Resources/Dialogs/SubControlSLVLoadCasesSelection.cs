/*
 * Shows the SLV load cases held in the extension's Data as a checkbox grid and lets the user mark
 * them as selected. Rows are added in list order, one per case, so a row's index equals its index
 * in data.slvLoadCasesList; every handler relies on this to update the grid cell and the list
 * entry together. Cases can be set all at once or from the edit box text, read either as Robot
 * case numbers or as a name fragment, depending on the combo box. After each change the whole list
 * is saved to Robot and SLVCasesSelectionChanged is raised. Selecting rows in number mode writes
 * their case numbers into the edit box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using REX.SLVCombinations.Main;
using REX.SLVCombinations.Main.DM2008;
using REX.SLVCombinations.Resources.Strings;
using RobotOM;

namespace REX.SLVCombinations.Resources.Dialogs
{
    public partial class SubControlSLVLoadCasesSelection : REXExtensionControl
    {
        /// <summary>
        /// Gives the control access to the shared Data object through the program's Extension type.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        /// <summary>
        /// Columns are built before rows because AddLoadCasesToGrid fills cells by position. The
        /// combo box is filled first, so number mode (index 0) is already set before any grid event
        /// reads it.
        /// </summary>
        public SubControlSLVLoadCasesSelection(REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();

            InitializeComboBoxItems();

            Data data = ThisMainExtension.Data;

            AddDataGridViewColumns();

            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVLoadCases);

            foreach (SLVCase slvCase in data.slvLoadCasesList)
            {
                AddLoadCasesToGrid(slvCase);
            }         

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVLoadCases);

        }

        /// <summary>
        /// Rebuilds the grid from data.slvLoadCasesList. Clearing first keeps exactly one row per
        /// case in list order.
        /// </summary>
        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;

            dataGridViewSLVLoadCases.Rows.Clear();

            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewSLVLoadCases);

            foreach (SLVCase slvCase in data.slvLoadCasesList)
            {
                AddLoadCasesToGrid(slvCase);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewSLVLoadCases);
        }

        /// <summary>
        /// The item order fixes the meaning of SelectedIndex elsewhere: 0 reads the edit box as
        /// case numbers and 1 as a name fragment.
        /// </summary>
        private void InitializeComboBoxItems()
        {
            comboBoxMethod.Items.Add(Texts.ComboBox_Cases_Number);
            comboBoxMethod.Items.Add(Texts.ComboBox_Cases_Name);
            comboBoxMethod.SelectedIndex = 0;
        }

        /// <summary>
        /// The column order set here is the cell order every handler relies on: 0 checkbox, 1
        /// number, 2 label, 3 name, 4 analysis type.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewSLVLoadCases);

            // add the Selected column
            DataGridViewCheckBoxColumn col0 = new DataGridViewCheckBoxColumn();
            col0.HeaderText = Texts.COLUMN_load_case_check;
            col0.Name = GlobalCostants.COLUMNS_LOAD_CASE_CHECKED;
            col0.Width = 95;
            dataGridViewSLVLoadCases.Columns.Add(col0);

            // add columns to DataGridView
            dataGridViewSLVLoadCases.Columns.Add(GlobalCostants.COLUMNS_LOAD_CASE_NUM, Texts.COLUMN_load_case_num);
            dataGridViewSLVLoadCases.Columns.Add(GlobalCostants.COLUMNS_LOAD_CASE_LABEL, Texts.COLUMN_load_case_label);
            dataGridViewSLVLoadCases.Columns.Add(GlobalCostants.COLUMNS_LOAD_CASE_NAME, Texts.COLUMN_load_case_name);
            dataGridViewSLVLoadCases.Columns.Add(GlobalCostants.COLUMNS_LOAD_CASE_ANALIZE_TYPE, Texts.COLUMN_load_case_analize_type);

            DataGridViewColumn col = null;

            for (int i = 0; i < dataGridViewSLVLoadCases.Columns.Count; i++)
            {
                col = dataGridViewSLVLoadCases.Columns[i];

                // Widths follow that order: columns 0 to 2 get 95, column 3 (name) gets 200 and
                // column 4 (analysis type) gets 160. Only column 0 is passed true to
                // FormatColumns.
                if (i < 3)
                {
                    col.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;
                }
                else if (i == 3)
                {
                    col.Width = GlobalCostants.COLUMNS_WIDTH_WIDE;
                }
                else if (i == 4)
                {
                    col.Width = GlobalCostants.COLUMNS_WIDTH_MEDIUM;
                }

                DataGridFormatFunction.FormatColumns(col, i == 0);
            }
        }

        /// <summary>
        /// Values are placed by position to match AddDataGridViewColumns; the checkbox cell takes
        /// the case's selected flag.
        /// </summary>
        private void AddLoadCasesToGrid(SLVCase slvCase)
        {
            Object[] row = new Object[6];
            row[0] = slvCase.selected;
            row[1] = slvCase.caseNumber;
            row[2] = slvCase.label;
            row[3] = slvCase.name;
            row[4] = slvCase.analizeType;
            dataGridViewSLVLoadCases.Rows.Add(row);
        }

        /// <summary>
        /// Called with false at the start and true at the end of each bulk update, so the buttons
        /// and the checkbox column can't be used while the list is being changed and saved.
        /// </summary>
        private void EnableDisableButtonsColumns(bool enabled)
        {
            buttonAll.Enabled = enabled;
            buttonNone.Enabled = enabled;
            buttonAddSelected.Enabled = enabled;
            buttonCancelSelected.Enabled = enabled;
            dataGridViewSLVLoadCases.Columns[0].ReadOnly = !enabled;
        }

        /// <summary>
        /// Walks the rows and the list with one shared counter, which is valid because rows mirror
        /// the list order; for example, row 2 updates slvLoadCasesList[2].
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            EnableDisableButtonsColumns(false);

            Data data = ThisMainExtension.Data;

            int i = 0;

            // imposto a selezionato tutti i casi di carico
            foreach (DataGridViewRow loadCaseRow in dataGridViewSLVLoadCases.Rows)
            {
                loadCaseRow.Cells[0].Value = true;
                data.slvLoadCasesList[i].selected = true;
                i++;
            }

            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            data.SLVCasesSelectionChanged = true;

            EnableDisableButtonsColumns(true);
        }


        /// <summary>
        /// Mirror of buttonAll_Click: it clears every checkbox and selected flag, then saves to
        /// Robot.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e)
        {
            EnableDisableButtonsColumns(false);

            Data data = ThisMainExtension.Data;

            int i = 0;

            // imposto a deselezionato tutti i casi di carico
            foreach (DataGridViewRow loadCaseRow in dataGridViewSLVLoadCases.Rows)
            {
                loadCaseRow.Cells[0].Value = false;
                data.slvLoadCasesList[i].selected = false;
                i++;
            }

            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();
            data.SLVCasesSelectionChanged = true;

            EnableDisableButtonsColumns(true);
        }

        private void dataGridViewSLVLoadCases_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // da fare solo se la cella corrente è nella prima colonna (checkbox)
            if (dataGridViewSLVLoadCases.CurrentCell is DataGridViewCheckBoxCell)
            {
                // Committing at once makes a checkbox click raise CellValueChanged immediately,
                // instead of only when the cell loses focus.
                dataGridViewSLVLoadCases.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void buttonAddSelected_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(true);
        }

        private void buttonCancelSelected_Click(object sender, EventArgs e)
        {
            AddRemoveLoadCaseSelection(false);
        }

        // funzione che stabilisce se una striga è contenuta in un'altra
        private bool ContainsString(string completeString, string stringToSearch)
        {
            // Case-insensitive substring test; for example, "wind" matches "Wind X+". An empty
            // search text matches every name, because IndexOf returns 0 for it.
            if (completeString.IndexOf(stringToSearch, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies select to the cases named by the edit box text, in the mode chosen in
        /// comboBoxMethod. The whole list is then saved to Robot even if nothing matched.
        /// </summary>
        private void AddRemoveLoadCaseSelection(bool select)
        {
            EnableDisableButtonsColumns(false);

            Data data = ThisMainExtension.Data;

            if (comboBoxMethod.SelectedIndex == 1)  // caso di selezione del caso di carico per nome
            {
                string completeName = "";

                foreach (DataGridViewRow loadCaseRow in dataGridViewSLVLoadCases.Rows)
                {
                    // Column 3 holds the case name. The row's Index doubles as the list index
                    // because rows follow list order.
                    completeName = loadCaseRow.Cells[3].Value.ToString();

                    if (ContainsString(completeName, rexEditBoxSLVCases.Text))
                    {
                        loadCaseRow.Cells[0].Value = select;
                        data.slvLoadCasesList[loadCaseRow.Index].selected = select;
                        // The changed flag is raised only for rows that matched.
                        data.SLVCasesSelectionChanged = true;
                    }

                }
            }
            else     // caso di selezione del caso di carico tramite numero
            {
                // ottengo le selezioni tramite una selezione robot
                IRobotSelection selLoadCases = (IRobotSelection)data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_CASE);
                // Robot parses the typed text with its own selection syntax, so ranges and lists
                // become individual case numbers.
                selLoadCases.AddText(rexEditBoxSLVCases.Text);

                int selectedLoadCase = 0;
                int selectedLoadCaseIndex = 0;

                // Robot selection items are read from 1 to Count inclusive.
                for (int i = 1; i <= selLoadCases.Count; i++)
                {
                    // ottengo il numero di carico
                    selectedLoadCase = selLoadCases.Get(i);

                    // trovo l'indice nell'array della lista di carichi corretto
                    selectedLoadCaseIndex = FindSLVLoadCaseIndex(selectedLoadCase);

                    // A result of -1 means the Robot case is not one of the SLV cases shown, so it
                    // is skipped.
                    if (selectedLoadCaseIndex != -1)
                    {
                        data.slvLoadCasesList[selectedLoadCaseIndex].selected = select;
                        dataGridViewSLVLoadCases.Rows[selectedLoadCaseIndex].Cells[0].Value = select;
                        data.SLVCasesSelectionChanged = true;
                    }
                }
            }

            data.slvLoadCasesList.SaveSelectedLoadCaseListToRobot();

            EnableDisableButtonsColumns(true);
        }


        private void buttonAddSLVCases_Click(object sender, EventArgs e)
        {
            // Performs the same add as buttonAddSelected_Click.
            AddRemoveLoadCaseSelection(true);
        }

        private void buttonRemoveSLVCases_Click(object sender, EventArgs e)
        {
            // Performs the same removal as buttonCancelSelected_Click.
            AddRemoveLoadCaseSelection(false);
        }

        private void comboBoxMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing stops text typed for one mode from being read in the other, such as a name
            // fragment being parsed as case numbers.
            rexEditBoxSLVCases.Text = "";
        }

        private void dataGridViewSLVLoadCases_SelectionChanged(object sender, EventArgs e)
        {
            // se ho selezionato sulla griglia e il metodo del combobox è attivo
            if (dataGridViewSLVLoadCases.Focused && comboBoxMethod.SelectedIndex == 0)
            {
                // ottengo le selezioni tramite una selezione robot
                IRobotSelection sel = (IRobotSelection)ThisMainExtension.Data.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_CASE);

                foreach (DataGridViewRow row in dataGridViewSLVLoadCases.SelectedRows)
                {
                    sel.AddText(row.Cells[1].Value.ToString());
                }

                // ToText returns Robot's text form of the collected numbers, which Add or Remove
                // later parses back through AddText.
                rexEditBoxSLVCases.Text = sel.ToText();
            }
        }

        /// <summary>
        /// Linear search that returns the list position of the first case with that number, or -1.
        /// For example, with case numbers 3, 7 and 9, loadCaseNum 7 gives 1.
        /// </summary>
        private int FindSLVLoadCaseIndex(int loadCaseNum)
        {
            Data data = ThisMainExtension.Data;

            int index = 0;

            foreach (SLVCase slvCase in data.slvLoadCasesList)
            {
                if (slvCase.caseNumber == loadCaseNum)
                {
                    return index;
                }

                index++;
            }

            return -1;
        }


    }
}
