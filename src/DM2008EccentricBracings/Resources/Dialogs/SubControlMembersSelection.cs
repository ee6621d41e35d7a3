/*
 * Shows the bracing elements held in the extension's Data in a grid and keeps the check box in
 * column 0 of each row in step with the matching element's ToBeChecked flag. Row i of the grid
 * always stands for item i of GetElementList, because rows are added once in list order and users
 * can neither add nor delete rows. The edit box holds a Robot bar list: grid row selection and the
 * current Robot selection write into it, and the Add and Cancel buttons read it back to check or
 * uncheck the matching elements. Every bulk change clears ElementsResultsUpdated. CreateNotes
 * writes the checked rows into an HTML report table.
 */
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008SLVCombinations.SLV;
using REX.Common;
using REX.Controls.Common;
using REX.DM2008EccentricBracings.Resources.Strings;
using REX.Controls.Forms;
using System;
using System.Resources;
using System.Windows.Forms;
using Autodesk.REX.Framework;
using RobotOM;
using ROHTMLLib;
using static DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    public partial class SubControlMembersSelection : REXExtensionControl
    {
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// Stays true until the first SetDialog call has filled the grid, so later calls don't add
        /// the same rows again.
        /// </summary>
        private bool FirstRun;

        private DataGridViewSelectedRowCollection selectedRow;

        public SubControlMembersSelection(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            FirstRun = true;          
            AddDataGridViewColumns();
        }

        public void SetDialog()
        {
            // When SetDialog runs, the verification object may not exist yet and is built here;
            // grid rows are only filled after it exists.
            Data myData = ((Extension)ThisExtension).Data;

            IRobotSelection Sel = myData.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);

            // Row indexes can be used directly as list indexes because the grid rows mirror
            // GetElementList one to one.
            foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
            {
                if(row.Index >= 0)
                {
                    Sel.AddText(myData.dm2008ElementsVerifications.GetElementList[row.Index].BarNumber.ToString());
                }                
            }
            rexEditBoxBarList.Text = Sel.ToText();

            if (myData.dm2008ElementsVerifications == null)
            {
                IREXProgress progBar = ThisExtension.System.SystemBase.Tools.Progress;

                progBar.Show(ThisExtension.GetWindowForParent());

                myData.dm2008ElementsVerifications = new DM2008ECCElementsVerifications(myData.robotApp, myData.slvCombinationsList, myData.schema, myData.NodeTolerance, myData.messageManager, progBar);
            }

            // The grid and the count labels are filled once; later calls only refresh the bar list
            // text and, if needed, the verification object.
            if (FirstRun)
            {
                AddDefiniedElements();

                UpdateLabelBracingsCount();

                UpdateLabelCombinationsCount();   

                FirstRun = false;
            }

        }

        public void SetData()
        {
            Data myData = ((Extension)ThisExtension).Data;

            // Reads the bars currently selected in Robot rather than creating a new selection.
            IRobotSelection Sel = myData.robotApp.Project.Structure.Selections.Get(IRobotObjectType.I_OT_BAR);

            // A non-empty Robot selection takes precedence: it is shown in the edit box, and the
            // grid selection is cleared so the two don't disagree.
            if (Sel.ToText() != "")
            {
                rexEditBoxBarList.Text = Sel.ToText();

                dataGridViewElements.ClearSelection();
            }
            else
            {
                foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
                {
                    if(row.Index >= 0 )
                    {
                        Sel.AddText(myData.dm2008ElementsVerifications.GetElementList[row.Index].BarNumber.ToString());
                    }                                                          
                }
                rexEditBoxBarList.Text = Sel.ToText();
            }            
        }

        private void AddDataGridViewColumns()
        {
            // FORMAT GRID

            DataGridFormatFunction.FormatDataGridView(dataGridViewElements);
            // Columns are laid out in fill mode and then switched to no autosizing, so the
            // explicit widths set below are kept afterwards.
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);
            
            DataGridViewCheckBoxColumn chBoxElement = new DataGridViewCheckBoxColumn();
            chBoxElement.HeaderText = REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_check;
            chBoxElement.Name = "ColElementCheck";
            chBoxElement.Width = 80;
            dataGridViewElements.Columns.Add(chBoxElement);

            dataGridViewElements.Columns.Add("ColElementNum", REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_member);
            dataGridViewElements.Columns.Add("ColElementNum", REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_type);
            dataGridViewElements.Columns.Add("ColElementSection", REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_section);
            dataGridViewElements.Columns.Add("ColElementMaterial", REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_material);
            dataGridViewElements.Columns.Add("ColElementMaterialOverstrength", REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_material_overstrength);

            // FORMAT COLUMNS
            DataGridViewColumn column = null;
            for (int i = 0; i < dataGridViewElements.Columns.Count; i++)
            {
                column = dataGridViewElements.Columns[i];
                // The second argument is true only for the check box column at index 0.
                DataGridFormatFunction.FormatColumns(column, i == 0);

                // Member and overstrength columns get 120, element type gets 160, and the rest,
                // including the check box column, get 80.
                if (i == 1 || i == 5)
                {
                    column.Width = 120;
                }
                else if (i == 2)
                {
                    column.Width = 160;
                }
                else
                {
                    column.Width = 80;
                }
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);
        }

        /// <summary>
        /// Shows how many bracing elements the verification object holds, which equals the number
        /// of grid rows.
        /// </summary>
        private void UpdateLabelBracingsCount()
        {
            int myCount = ((Extension)ThisExtension).Data.dm2008ElementsVerifications.GetElementList.Count;

            labelTotalElements.Text = myCount.ToString();
        }

        /// <summary>
        /// Shows the total number of SLV combinations next to the number currently selected in
        /// Data.
        /// </summary>
        private void UpdateLabelCombinationsCount()
        {
            Data myData = ((Extension)ThisExtension).Data;

            int myTotalCount = myData.slvCombinationsList.Count;

            int mySelectedCount = myData.TotalSelectedSLVCombination;

            labelTotalCombinations.Text = myTotalCount.ToString();
            labelSelectedCombinations.Text = mySelectedCount.ToString();
        }

        /// <summary>
        /// Each element supplies its own row values, converted with the extension's units; the
        /// order of the returned array must match the column order set up in
        /// AddDataGridViewColumns.
        /// </summary>
        private void AddDefiniedElements()
        {
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);
            
            foreach (DM2008BracingElement elem in ((Extension)ThisExtension).Data.dm2008ElementsVerifications.GetElementList)
            {               
                object[] element = elem.ToDataGridViewElementSelection(ThisExtension.Units);
                dataGridViewElements.Rows.Add(element);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);
        }

        /// <summary>
        /// Checks every row and sets ToBeChecked on the element at the same index, then marks the
        /// results as out of date.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            Data myData = ((Extension)ThisExtension).Data;
            int i = 0;

            foreach (DataGridViewRow row in dataGridViewElements.Rows)
            {
                row.Cells[0].Value = true;

                myData.dm2008ElementsVerifications.GetElementList[i].ToBeChecked = true;

                i++;
            }

            myData.ElementsResultsUpdated = false;
        }

        /// <summary>
        /// Unchecks every row and clears ToBeChecked on every element, then marks the results as
        /// out of date.
        /// </summary>
        private void buttonNone_Click(object sender, EventArgs e)
        {
            Data myData = ((Extension)ThisExtension).Data;
            int i = 0;

            foreach (DataGridViewRow row in dataGridViewElements.Rows)
            {
                row.Cells[0].Value = false;

                myData.dm2008ElementsVerifications.GetElementList[i].ToBeChecked = false;

                i++;
            }

           myData.ElementsResultsUpdated = false;
        }

        private void buttonAddSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        private void buttonCancelSelected_Click(object sender, EventArgs e)
        {
            AddCancelElement(false);
        }         

        /// <summary>
        /// A check box edit normally stays pending until the cell loses focus; committing at once
        /// makes the value change take effect on the click itself.
        /// </summary>
        private void dataGridViewElements_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewElements.CurrentCell is DataGridViewCheckBoxCell)
            {
                dataGridViewElements.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Runs only while the grid has focus, so selection changes made in code, such as
        /// ClearSelection in SetData, leave the edit box text alone.
        /// </summary>
        private void dataGridViewElements_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewElements.Focused)
            {
                Data myData = ((Extension)ThisExtension).Data;
                IRobotSelection Sel = myData.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
                foreach (DataGridViewRow row in dataGridViewElements.SelectedRows)
                {
                    if (row.Index >= 0)
                    {
                        Sel.AddText(myData.dm2008ElementsVerifications.GetElementList[row.Index].BarNumber.ToString());
                    }
                }
                rexEditBoxBarList.Text = Sel.ToText();
            }
            
        }

        /// <summary>
        /// Returns the list index of the first element whose Definition equals the text in column 1
        /// of the row, or -1 if none matches.
        /// </summary>
        private int FindAssociateIndex(DataGridViewRow row)
        {
            Data myData = ((Extension)ThisExtension).Data;

            int index = 0;
            string elem_id = (string)row.Cells[1].Value;
            foreach (var item in myData.dm2008ElementsVerifications.GetElementList)
            {
                if (item.Definition == elem_id)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Has the same effect as the add button: checks every listed bar found in the element
        /// list.
        /// </summary>
        private void buttonAddByBars_Click(object sender, EventArgs e)
        {
            AddCancelElement(true);
        }

        /// <summary>
        /// Parses the edit box text into a Robot bar selection and sets, for each bar that belongs
        /// to the element list, both ToBeChecked and the row's check box to add.
        /// </summary>
        private void AddCancelElement(bool add)
        {
            Data myData = ((Extension)ThisExtension).Data;

            IRobotSelection Sel = myData.robotApp.Project.Structure.Selections.Create(IRobotObjectType.I_OT_BAR);
            Sel.FromText(rexEditBoxBarList.Text);

            int barNumber = 1;
            int rowIndex = 0;

            // Robot selections are read with 1-based indexes, so item i is fetched with i + 1. For
            // the text "12 15", Count is 2, Get(1) gives 12 and Get(2) gives 15; if bar 15 is not
            // in the list, its index comes back -1 and it is skipped.
            for (int i = 0; i < Sel.Count; i++)
            {
                barNumber = Sel.Get(i + 1);
                rowIndex = FindBarAssociatedIndex(barNumber);
                if (rowIndex != -1)
                {
                    myData.dm2008ElementsVerifications.GetElementList[rowIndex].ToBeChecked = add;
                    dataGridViewElements.Rows[rowIndex].Cells[0].Value = add;
                }                
            }

            // Marks the results as out of date even when no listed bar matched.
            myData.ElementsResultsUpdated = false;
        }

        /// <summary>
        /// Linear search by bar number; if two elements share a number, the first one's index is
        /// returned, and -1 means the bar is not in the list.
        /// </summary>
        private int FindBarAssociatedIndex(int barNumber)
        {
            int index = 0;

            foreach (DM2008BracingElement elem in ((Extension)ThisExtension).Data.dm2008ElementsVerifications.GetElementList)
            {
                if (elem.BarNumber == barNumber)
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

        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement body = Doc.Body;
            body.AddHeader(1, Texts.Title_ECC_Elements).AddAttribute("align", "center");
            body.AddLineBreak();

            // Builds a five-column table whose first row holds the headers; the check box column
            // is left out of the report.
            IXHTMLElement HTDiv = body.AddBlockquote("");
            IXHTMLTable table = HTDiv.AddTable();
            table.Columns = 5;
            table.AddRow();

            table.Cell[1, 1].AddText(Texts.COLUMN_member);
            table.Cell[1, 2].AddText(Texts.COLUMN_element_type);
            table.Cell[1, 3].AddText(Texts.COLUMN_element_section);
            table.Cell[1, 4].AddText(Texts.COLUMN_element_material);
            table.Cell[1, 5].AddText(Texts.COLUMN_element_material_overstrength);            

            Data myData = ((Extension)ThisExtension).Data;

            // rowIndex counts table rows and starts at 2 below the header, growing only for
            // checked elements, while dataIndex walks the grid rows and the element list together.
            // With flags true, false, true, table rows 2 and 3 receive grid rows 0 and 2.
            int rowIndex = 2;
            int dataIndex = 0;

            foreach (DataGridViewRow Row in dataGridViewElements.Rows)
            {
                // Grid rows beyond the end of the element list are skipped rather than indexing
                // past it.
                if (myData.dm2008ElementsVerifications.GetElementList.Count > dataIndex)
                {
                    if (myData.dm2008ElementsVerifications.GetElementList[dataIndex].ToBeChecked)
                    {
                        table.AddRow();
                        // Cells 1 to 5 of the grid row are copied as displayed text, so the report
                        // shows the same formatted values as the grid.
                        table.Cell[rowIndex, 1].AddText(Row.Cells[1].Value.ToString());
                        table.Cell[rowIndex, 2].AddText(Row.Cells[2].Value.ToString());
                        table.Cell[rowIndex, 3].AddText(Row.Cells[3].Value.ToString());
                        table.Cell[rowIndex, 4].AddText(Row.Cells[4].Value.ToString());
                        table.Cell[rowIndex, 5].AddText(Row.Cells[5].Value.ToString());

                        rowIndex++;
                    }
                }
                dataIndex++;
            }

            table.AutoFormat(ROHTMLTableFormats.PFRT_DOUBLE_BLUE);
        }
    }
}
