/*
 * Shows beam verification results for the concentric bracing frames in a grid on one tab and the
 * checker's warnings on a second tab, and writes beam notes as HTML. The constructor builds the
 * grid columns, and SetDialog enables the calculation button from the state of the shared
 * extension Data. A click runs the beam check with a progress window, fills the grid with the
 * elements marked ToBeChecked and shows any warnings. A double-click on a row writes that
 * element's notes to a file and opens the notes viewer. The public CreateNotes copies the grid's
 * rows into a report table, so it reflects whatever the last calculation put in the grid.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using ROHTMLLib;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlBeamVerifications : REX.Common.REXExtensionControl
    {
        public SubControlBeamVerifications(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // The columns can only be added after InitializeComponent, because that call creates
            // dataGridViewBeams.
            InitializeComponent();
            AddDataGridViewColumns();
        }

        internal Extension ThisMainExtension
        {
            get { return (Extension)base.ThisExtension; }
        }

        /// <summary>
        /// The button is enabled only when all three hold: the first bracing calculation is done,
        /// CheckOnlyStoreys is false and beamVerifications exists. Otherwise it is disabled.
        /// </summary>
        public void SetDialog()
        {
            var data = ((Extension)base.ThisExtension).Data;

            if ((data.BracingFirstCalculationDone == true) && (data.CheckOnlyStoreys == false) && (data.beamVerifications != null))
            {
                buttonCalculation.Enabled = true;
            }
            else
            {
                buttonCalculation.Enabled = false;
            }
        }

        /// <summary>
        /// Builds 14 columns: 0 element number (the Definition, later used as the lookup key), 1
        /// verified image, 2 section, 3 material, 4 to 8 the Ned (+) group and 9 to 13 the Ned (-)
        /// group. This order must match the values from ToDataGridViewResults and the cell indices
        /// read in CreateNotes.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(dataGridViewBeams);
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBeams);

            // Cells[0] of every row is matched against element Definitions by GetBeam, so this
            // column must stay first.
            dataGridViewBeams.Columns.Add("ColElementNum", Resources.Strings.Texts.COLUMN_element_num);

            var columnVerified = new DataGridViewColumn(new DataGridViewImageCell());
            columnVerified.HeaderText = "";
            dataGridViewBeams.Columns.Add(columnVerified);

            dataGridViewBeams.Columns.Add("ColElementSection", Resources.Strings.Texts.COLUMN_element_section);
            dataGridViewBeams.Columns.Add("ColElementMaterial", Resources.Strings.Texts.COLUMN_element_material);
            dataGridViewBeams.Columns.Add("ColElementNed", "Ned (+)");
            dataGridViewBeams.Columns.Add("ColElementMedy", "Myeq");
            dataGridViewBeams.Columns.Add("ColElementMedz", "Mzeq");
            dataGridViewBeams.Columns.Add("ColElementCombination", Resources.Strings.Texts.Column_Combination);
            dataGridViewBeams.Columns.Add("ColElementRatio", "Ratio");
            dataGridViewBeams.Columns.Add("ColElementNed", "Ned (-)");
            dataGridViewBeams.Columns.Add("ColElementMedy", "Myed");
            dataGridViewBeams.Columns.Add("ColElementMedz", "Mzed");
            dataGridViewBeams.Columns.Add("ColElementCombination", Resources.Strings.Texts.Column_Combination);
            dataGridViewBeams.Columns.Add("ColElementRatio", "Ratio");

            DataGridViewColumn cell = null;
            // Every column is formatted and gets a width of 105, except the narrow image column at
            // index 1.
            for (int i = 0; i < dataGridViewBeams.Columns.Count; i++)
            {
                cell = dataGridViewBeams.Columns[i];
                DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(cell, false);

                if (i == 1)
                {
                    cell.Width = global::System.Math.Max(22, cell.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                }
                else
                {
                    cell.Width = 105;
                }

                // Indices 8 and 13 are the two Ratio columns, and only they are set to automatic
                // sorting. This is why rows may not stay in element order.
                if ((i == 8) || (i == 13))
                {
                    cell.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }

            // Autosize is set back to none after the widths are assigned, before AutoResizeColumns
            // runs.
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBeams);
            dataGridViewBeams.AutoResizeColumns();
        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the check runs. It is enabled again only at the end
            // of the non-empty omega branch; the error branch does not enable it here.
            buttonCalculation.Enabled = false;
            // Old rows are cleared first, so the grid never mixes results from two runs.
            dataGridViewBeams.Rows.Clear();

            var data = ((Extension)base.ThisExtension).Data;

            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBeams);

            // The beam check needs the omega results from the bracing verification. With an empty
            // list it shows an error and marks the beam results as not updated.
            if (data.concentricBracingVerifications.GetOmegaResultList.Count != 0)
            {
                IREXProgress pg;
                pg = base.ThisExtension.System.SystemBase.Tools.Progress;
                pg.Show(base.ThisExtension.GetWindowForParent());
                // The progress object is shown before CheckElements, which receives it, and it is
                // hidden only after the grid and warnings are filled.
                data.beamVerifications.CheckElements(data.NumOfDivisionPoint, data.concentricBracingVerifications, pg, data.slvCombinationsList);
                // Rows are added only when the bracing verification is Verified. Otherwise the
                // grid stays empty and beamResultsUpdated is false.
                if (data.concentricBracingVerifications.Verified)
                {
                    foreach (DM2008ConcentricBracingElement el in data.beamVerifications.ElementList)
                    {
                        if (el.ToBeChecked)
                        {
                            dataGridViewBeams.Rows.Add(el.ToDataGridViewResults(base.ThisExtension.Units));
                        }
                    }
                   
                    data.beamResultsUpdated = true;
                }
                else
                {
                    data.beamResultsUpdated = false;
                }

                // Warnings are refreshed whether or not the results were accepted.
                UpdateWarningsMessage();

                pg.Hide();
                buttonCalculation.Enabled = true;
            }
            else
            {
                MessageBox.Show(Resources.Strings.Texts.OmegaListError, Resources.Strings.Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                data.beamResultsUpdated = false;
            }

            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBeams);

            // FormDeactivated is reset on both branches.
            data.FormDeactivated = false;
        }

        /// <summary>
        /// Clears the box first. A non-empty warnings string is shown and switches to tab index 1.
        /// An empty one leaves the box blank and the selected tab unchanged.
        /// </summary>
        private void UpdateWarningsMessage()
        {
            var data = ((Extension)base.ThisExtension).Data;
            richTextBoxWarnings.Clear();
            var warnings = data.beamVerifications.Warnings;
            if (warnings != "")
            {
                richTextBoxWarnings.Text = warnings;
                tabControlVerifications.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Linear search returning the first element whose Definition equals the given text, or
        /// null when none does.
        /// </summary>
        private DM2008ConcentricBracingElement GetBeam(string definition)
        {
            DM2008ConcentricBracingElement element = null;

            var data = ((Extension)base.ThisExtension).Data;

            foreach (DM2008ConcentricBracingElement el in data.beamVerifications.ElementList)
            {
                if (el.Definition == definition)
                {
                    element = el;
                    break;
                }
            }

            return element;
        }

        private string GetAssemblyPath()
        {
            var codeBase = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(codeBase.Path));
        }

        /// <summary>
        /// Takes a document from the extension, has the element write its notes into it, and saves
        /// the document as one file. The release comes last, after the save.
        /// </summary>
        private void CreateNotes(string fullPath, DM2008ConcentricBracingElement element)
        {
            var data = (Common.REXExtensionObject)((Extension)base.ThisExtension).Data;
            var doc = data.ThisExtension.ROHTMLDocument();
             
            element.CreateNotes(doc, base.ThisExtension.Units);

            doc.SaveAsSingleFile(fullPath);

            data.ThisExtension.ROHTMLReleaseDocument();
        }

        private void dataGridViewBeams_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int v = e.RowIndex;
            // A header double-click gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                var data = ((Extension)base.ThisExtension).Data;
                // Column 0 holds the element Definition that GetBeam matches on.
                var name = dataGridViewBeams.Rows[v].Cells[0].Value.ToString();
                var notesPath = data.ThisExtension.GetREXEnvironment().GetUserLocation() + @"\" + "DM2008Notes.mht";
                var pathNotesDLL = GetAssemblyPath() + @"\" + "DM2008Notes.dll";

                // The notes file is written before the viewer is started, so the viewer opens the
                // notes of the clicked element.
                CreateNotes(notesPath, GetBeam(name));

                // The notes DLL is looked up in the same folder as this assembly.
                DM2008Steel.DM2008GlobalFunctions.ExternalNotes.DisplayNotes(pathNotesDLL);
            }
        }

        /// <summary>
        /// Writes a 14-column table whose first row is the header. Each grid row is then written
        /// out in grid order, with grid column k going to table column k+1, because table cells are
        /// 1-based.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            var body = Doc.Body;
            body.AddHeader(1, Resources.Strings.Texts.Title_CBF_Beams_Verification).AddAttribute("align", "center");
            body.AddLineBreak();
            var tableBeamsInfo = body.AddBlockquote("").AddTable();
            tableBeamsInfo.Columns = 14;
            tableBeamsInfo.AddRow();
            
            tableBeamsInfo.Cell[1, 1].AddText(Resources.Strings.Texts.COLUMN_element_num);
            tableBeamsInfo.Cell[1, 2].AddText("");
            tableBeamsInfo.Cell[1, 3].AddText(Resources.Strings.Texts.COLUMN_element_section);
            tableBeamsInfo.Cell[1, 4].AddText(Resources.Strings.Texts.COLUMN_element_material);
            tableBeamsInfo.Cell[1, 5].AddText("N"); tableBeamsInfo.Cell[1, 5].AddSubscript("ed"); tableBeamsInfo.Cell[1, 5].AddText("(+)");
            tableBeamsInfo.Cell[1, 6].AddText("M"); tableBeamsInfo.Cell[1, 6].AddSubscript("y,eq");
            tableBeamsInfo.Cell[1, 7].AddText("M"); tableBeamsInfo.Cell[1, 7].AddSubscript("z,eq");
            tableBeamsInfo.Cell[1, 8].AddText(Resources.Strings.Texts.Column_Combination);
            tableBeamsInfo.Cell[1, 9].AddText("Ratio");
            tableBeamsInfo.Cell[1, 10].AddText("N"); tableBeamsInfo.Cell[1, 10].AddSubscript("ed"); tableBeamsInfo.Cell[1, 10].AddText("(-)"); ;
            tableBeamsInfo.Cell[1, 11].AddText("M"); tableBeamsInfo.Cell[1, 11].AddSubscript("y,ed");
            tableBeamsInfo.Cell[1, 12].AddText("M"); tableBeamsInfo.Cell[1, 12].AddSubscript("z,ed");
            tableBeamsInfo.Cell[1, 13].AddText(Resources.Strings.Texts.Column_Combination);
            tableBeamsInfo.Cell[1, 14].AddText("Ratio");

            var data = ((Extension)base.ThisExtension).Data;
 
            // Data rows start at 2 because row 1 holds the header.
            var r = 2;
            var w = 0;
            foreach (DataGridViewRow row in dataGridViewBeams.Rows)
            {
                // w counts every grid row, while r counts only the table rows written. Grid rows
                // hold only ToBeChecked elements and may be sorted, so each row finds its element
                // by the Definition shown in column 0.
                if (GetBeam(row.Cells[0].Value.ToString()).ToBeChecked)
                {
                    tableBeamsInfo.AddRow();
                    var beamName = row.Cells[0].Value.ToString();

                    tableBeamsInfo.Cell[r, 1].AddText(beamName);

                    // The grid's image cell has no usable text, so the verified mark is drawn from
                    // the element's own Verified flag.
                    DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(tableBeamsInfo.Cell[r, 2], GetBeam(beamName).Verified);

                    tableBeamsInfo.Cell[r, 3].AddText(row.Cells[2].Value.ToString());
                    tableBeamsInfo.Cell[r, 4].AddText(row.Cells[3].Value.ToString());
                    tableBeamsInfo.Cell[r, 5].AddText(row.Cells[4].Value.ToString());
                    tableBeamsInfo.Cell[r, 6].AddText(row.Cells[5].Value.ToString());
                    tableBeamsInfo.Cell[r, 7].AddText(row.Cells[6].Value.ToString());
                    tableBeamsInfo.Cell[r, 8].AddText(row.Cells[7].Value.ToString());
                    tableBeamsInfo.Cell[r, 9].AddText(row.Cells[8].Value.ToString());
                    tableBeamsInfo.Cell[r, 10].AddText(row.Cells[9].Value.ToString());
                    tableBeamsInfo.Cell[r, 11].AddText(row.Cells[10].Value.ToString());
                    tableBeamsInfo.Cell[r, 12].AddText(row.Cells[11].Value.ToString());
                    tableBeamsInfo.Cell[r, 13].AddText(row.Cells[12].Value.ToString());
                    tableBeamsInfo.Cell[r, 14].AddText(row.Cells[13].Value.ToString());
              

                    r++;
                }
                w++;
            }

            // The table format is applied once all rows exist.
            tableBeamsInfo.AutoFormat(ROHTMLTableFormats.roTable3DEffects3);
        }
    }
}
