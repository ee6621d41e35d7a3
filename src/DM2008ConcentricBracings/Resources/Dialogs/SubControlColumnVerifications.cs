/*
 * Shows column verification results for concentric bracings in a grid with a warnings tab, and
 * writes them out as HTML notes. The constructor builds a fixed 14-column grid, and SetDialog
 * enables the calculation button only once the bracing data are ready. A click runs the element
 * check on the shared Data object, adds one row per element to be checked and records in
 * columnResultsUpdated whether the grid holds fresh results. A double-click writes notes for one
 * element to a file and opens them, and the public CreateNotes copies the grid rows into a report
 * table.
 */
using Autodesk.REX.Framework;
using REX.Common;
using ROHTMLLib;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using REX.Controls;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GlobalFunctions;
using REX.DM2008ConcentricBracings.Resources.Strings;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlColumnVerifications : REXExtensionControl
    {
        public SubControlColumnVerifications(REXExtension Ext): base(Ext)
        {
            // The grid is created by InitializeComponent, so that call must come before
            // AddDataGridViewColumns touches dataGridViewColumns.
            InitializeComponent();

            AddDataGridViewColumns();
        }



        internal Extension ThisMainExtension => (Extension)ThisExtension;


        /// <summary>
        /// Enables calculation only when the first bracing calculation is done, storey-only
        /// checking is off and a column verification object exists; in any other state the button
        /// is disabled.
        /// </summary>
        public void SetDialog()
        {
            Data data = ((Extension)ThisExtension).Data;

            if (data.BracingFirstCalculationDone && !data.CheckOnlyStoreys && data.columnVerifications != null) 
            {
                buttonCalculation.Enabled = true;
            }
            else
            {
                buttonCalculation.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the grid columns in a fixed order that later code reads by index: 0 element, 1
        /// status image, 2 section, 3 material, 4 to 8 the Ned(+) set and 9 to 13 the Ned(-) set,
        /// each set ending in combination and ratio.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewColumns);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);

            dataGridViewColumns.Columns.Add("ColElementNum", Texts.COLUMN_element_num);

            DataGridViewColumn imageColumn = new DataGridViewColumn(new DataGridViewImageCell());
            imageColumn.HeaderText = "";
            dataGridViewColumns.Columns.Add(imageColumn);

            dataGridViewColumns.Columns.Add("ColElementSection", Texts.COLUMN_element_section);
            dataGridViewColumns.Columns.Add("ColElementMaterial", Texts.COLUMN_element_material);


            dataGridViewColumns.Columns.Add("ColElementNed", "Ned (+)");
            dataGridViewColumns.Columns.Add("ColElementMedy", "Myeq");
            dataGridViewColumns.Columns.Add("ColElementMedz", "Mzeq");
            dataGridViewColumns.Columns.Add("ColElementCombination", Texts.Column_Combination);
            dataGridViewColumns.Columns.Add("ColElementRatio", "Ratio");

            // These names repeat those of columns 4 to 8, so the two sets differ only by position
            // and header text.
            dataGridViewColumns.Columns.Add("ColElementNed", "Ned (-)");
            dataGridViewColumns.Columns.Add("ColElementMedy", "Myed");
            dataGridViewColumns.Columns.Add("ColElementMedz", "Mzed");
            dataGridViewColumns.Columns.Add("ColElementCombination", Texts.Column_Combination);
            dataGridViewColumns.Columns.Add("ColElementRatio", "Ratio");

            DataGridViewColumn dataGridViewColumn = null;

            for (int i = 0; i < dataGridViewColumns.Columns.Count; i++)
            {
                dataGridViewColumn = dataGridViewColumns.Columns[i];
                DataGridFormatFunction.FormatColumns(dataGridViewColumn, false);

                //set the width 

                if (i == 1)
                {
                    dataGridViewColumn.Width = global::System.Math.Max(22, dataGridViewColumn.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                }
                else
                {
                    dataGridViewColumn.Width = 105;
                }

                //set the sortable ratio columns
                switch (i)
                {
                    // Indices 8 and 13 are the two Ratio columns, the only ones the user can sort
                    // by clicking the header.
                    case 8:
                    case 13:
                        dataGridViewColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;

                }
            }

            // With fill mode off, AutoResizeColumns sizes each column to fit its header and cells.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);
            dataGridViewColumns.AutoResizeColumns();
        }


        /// <summary>
        /// Disables the button for the run and re-enables it at the end in every branch, without
        /// rechecking the conditions SetDialog uses.
        /// </summary>
        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            buttonCalculation.Enabled = false;

            // Old rows are cleared first, so a skipped or unverified run leaves the grid empty.
            dataGridViewColumns.Rows.Clear();
            Data data = ((Extension)ThisExtension).Data;
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewColumns);

            // With an empty Omega result list the check is not run: an error box is shown and the
            // results are marked as not updated.
            if (data.concentricBracingVerifications.GetOmegaResultList.Count != 0)
            {
                IREXProgress iREXProgress = ThisExtension.System.SystemBase.Tools.Progress;
                iREXProgress.Show(ThisExtension.GetWindowForParent());

                // CheckElements gets the division point count, the bracing verifications, the
                // progress window and the SLV combination list.
                data.columnVerifications.CheckElements(data.NumOfDivisionPoint, data.concentricBracingVerifications, iREXProgress, data.slvCombinationsList);

                // Rows are added only when the bracing verification passed; otherwise
                // columnResultsUpdated is set false and the grid stays empty, though warnings are
                // still shown.
                if (data.concentricBracingVerifications.Verified)
                {
                    foreach (DM2008ConcentricBracingElement columns in data.columnVerifications.ElementList)
                    {
                        // Only elements flagged ToBeChecked get a row; the cells come from
                        // ToDataGridViewResults in the current units, in the column order set up
                        // above.
                        if (columns.ToBeChecked)
                        {
                            dataGridViewColumns.Rows.Add(columns.ToDataGridViewResults(ThisExtension.Units));
                        }
                    }
                    data.columnResultsUpdated = true;
                }
                else
                {
                    data.columnResultsUpdated = false;
                }
                UpdateWarningsMessage();
                iREXProgress.Hide();
            }
            else
            {
                MessageBox.Show(Texts.OmegaListError, Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                data.columnResultsUpdated = false;
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewColumns);
            buttonCalculation.Enabled = true;
        }

        /// <summary>
        /// Replaces the warnings text with the check's Warnings and, when there are any, switches
        /// to the warnings tab; with no warnings the box stays empty and the selected tab is
        /// unchanged.
        /// </summary>
        private void UpdateWarningsMessage()
        {
            Data data = ((Extension)ThisExtension).Data;

            richTextBoxWarnings.Clear();

            string message = data.columnVerifications.Warnings;

            if (message != "")
            {
                richTextBoxWarnings.Text = message;
                tabControlVerifications.SelectedIndex = 1;            //set the focus to the warnings (2nd tabpage)
            }
        }

        /// <summary>
        /// Linear search by Definition that returns the first element matching the text of a grid
        /// row's first cell, or null when none matches.
        /// </summary>
        private DM2008ConcentricBracingElement GetColumns(string definition)
        {
            Data data = ((Extension)ThisExtension).Data;

            foreach (DM2008ConcentricBracingElement columns in data.columnVerifications.ElementList)
            {
                if (columns.Definition == definition)
                {
                    return columns;
                }
            }
            return null;
        }
        /// <summary>
        /// Turns the assembly's CodeBase URI into a folder path; UnescapeDataString restores
        /// escaped characters, for example %20 back to a space.
        /// </summary>
        private string GetAssemblyPath()
        {
            UriBuilder uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
        }
        /// <summary>
        /// Fills a fresh HTML document with one element's notes, saves it as a single file at
        /// fullPath and only then releases the document.
        /// </summary>
        private void CreateNotes(string fullPath, DM2008ConcentricBracingElement element)
        {
            IXHTMLDocument iXHTMLDocument = ((Extension)ThisExtension).Data.ThisExtension.ROHTMLDocument();

            element.CreateNotes(iXHTMLDocument, ThisExtension.Units);
            iXHTMLDocument.SaveAsSingleFile(fullPath);
            ((Extension)ThisExtension).Data.ThisExtension.ROHTMLReleaseDocument();
        }

        private void dataGridViewColumns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                Data data = ((Extension)ThisExtension).Data;

                // Cell 0 holds the element's Definition, which GetColumns uses to find the element
                // behind the row.
                string definition = dataGridViewColumns.Rows[rowIndex].Cells[0].Value.ToString();

                // The notes file in the user's REX location is rewritten on each double-click,
                // then shown through the DM2008Notes library found beside this assembly.
                string fullPath = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";
                string executablePathName = GetAssemblyPath() + "\\DM2008Notes.dll";

                CreateNotes(fullPath, GetColumns(definition));
                ExternalNotes.DisplayNotes(executablePathName);
            }
        }
        /// <summary>
        /// Writes the grid into Doc as a 14-column table: a header row matching the grid headers,
        /// then one row per grid row whose element is found and still marked ToBeChecked.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement iXHTMLElement = Doc.Body;

            //Introdution
            iXHTMLElement.AddHeader(1, Texts.Title_CBF_Columns_Verification).AddAttribute("align", "center");
            iXHTMLElement.AddLineBreak();


            IXHTMLTable iXHTMLTable = iXHTMLElement.AddBlockquote("").AddTable();
            // Table cells are numbered from 1 while grid cells start at 0, so table column c takes
            // grid cell c - 1; for example grid cell 8, the positive Ratio, lands in table column
            // 9.
            iXHTMLTable.Columns = 14;
            iXHTMLTable.AddRow();
            iXHTMLTable.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            iXHTMLTable.get_Cell(1, 2).AddText("");
            iXHTMLTable.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            iXHTMLTable.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
            iXHTMLTable.get_Cell(1, 5).AddText("N");
            iXHTMLTable.get_Cell(1, 5).AddSubscript("ed");
            iXHTMLTable.get_Cell(1, 5).AddText("(+)");
            iXHTMLTable.get_Cell(1, 6).AddText("M");
            iXHTMLTable.get_Cell(1, 6).AddSubscript("y,eq");
            iXHTMLTable.get_Cell(1, 7).AddText("M");
            iXHTMLTable.get_Cell(1, 7).AddSubscript("z,eq");
            iXHTMLTable.get_Cell(1, 8).AddText(Texts.Column_Combination);
            iXHTMLTable.get_Cell(1, 9).AddText("Ratio");
            iXHTMLTable.get_Cell(1, 10).AddText("N");
            iXHTMLTable.get_Cell(1, 10).AddSubscript("ed");
            iXHTMLTable.get_Cell(1, 10).AddText("(-)");
            iXHTMLTable.get_Cell(1, 11).AddText("M");
            iXHTMLTable.get_Cell(1, 11).AddSubscript("y,ed");
            iXHTMLTable.get_Cell(1, 12).AddText("M");
            iXHTMLTable.get_Cell(1, 12).AddSubscript("z,ed");
            iXHTMLTable.get_Cell(1, 13).AddText(Texts.Column_Combination);
            iXHTMLTable.get_Cell(1, 14).AddText("Ratio");


            // Row 1 is the header; rowCount advances only when a row is added, so skipped grid
            // rows leave no gaps.
            int rowCount = 2;

            string definitionVerification = "";

            foreach (DataGridViewRow row in dataGridViewColumns.Rows)
            {
                definitionVerification = row.Cells[0].Value.ToString();
                DM2008ConcentricBracingElement element = GetColumns(definitionVerification);
                if (element != null && element.ToBeChecked)
                {
                    iXHTMLTable.AddRow();
                    iXHTMLTable.get_Cell(rowCount, 1).AddText(definitionVerification);
                    // The status image comes from element.Verified, not from the grid's image
                    // cell.
                    ImagesFunction.AddImageVerified(iXHTMLTable.get_Cell(rowCount, 2), element.Verified);
                    iXHTMLTable.get_Cell(rowCount, 3).AddText(row.Cells[2].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 4).AddText(row.Cells[3].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 5).AddText(row.Cells[4].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 6).AddText(row.Cells[5].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 7).AddText(row.Cells[6].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 8).AddText(row.Cells[7].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 9).AddText(row.Cells[8].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 10).AddText(row.Cells[9].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 11).AddText(row.Cells[10].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 12).AddText(row.Cells[11].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 13).AddText(row.Cells[12].Value.ToString());
                    iXHTMLTable.get_Cell(rowCount, 14).AddText(row.Cells[13].Value.ToString());

                    rowCount++;
                }
            }
            iXHTMLTable.AutoFormat(ROHTMLTableFormats.rohtmlTableFormatList9);
        }
    }
}
