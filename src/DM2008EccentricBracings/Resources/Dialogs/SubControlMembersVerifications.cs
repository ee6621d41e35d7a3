/*
 * A WinForms page that runs the member checks for eccentric bracings and shows the results, all
 * state living in the shared Data reached through ThisMainExtension. SetDialog must run first: it
 * creates the elements verification object once and enables the calculation button only when
 * Data.ResultsUpdated is set. The button runs CheckElements against the links verification's omega
 * list, lists each element flagged ToBeChecked in a 14-column grid and shows collected messages on
 * the warnings tab. Double-clicking a row writes an HTML note for that element and opens it
 * through an external notes library. CreateNotes(Doc) copies the grid into a 14-column report
 * table.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008EccentricBracingsFrames;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008GlobalFunctions;
using REX.DM2008EccentricBracings.Main.DM2008;
using REX.Common;
using ROHTMLLib;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    public partial class SubControlMembersVerifications : REX.Common.REXExtensionControl
    {
        public SubControlMembersVerifications(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // Columns are added after InitializeComponent because the grid only exists once the
            // designer code has run.
            InitializeComponent();

            AddDataGridViewColumns();
        }

        /// <summary>
        /// Casts the base extension; any other extension type would throw InvalidCastException
        /// here.
        /// </summary>
        internal Extension ThisMainExtension
        {
            get { return (Extension)ThisExtension; }
        }

        public void SetDialog()
        {
            Data data = ThisMainExtension.Data;
            // The verification object is built only while null, so later calls reuse it along with
            // whatever it already holds.
            if(data.dm2008ElementsVerifications == null)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());
                data.dm2008ElementsVerifications = new DM2008ECCElementsVerifications(data.robotApp, data.slvCombinationsList, data.schema, data.NodeTolerance, data.messageManager, progress);
            }
                
            // The button is usable only once Data reports updated results; otherwise it stays
            // disabled.
            if (data.ResultsUpdated)
            {
                this.buttonCalculation.Enabled = true;
            }
            else
                this.buttonCalculation.Enabled = false;
        }

        /// <summary>
        /// Builds the 14 columns whose order every index in this class depends on: 0 definition, 1
        /// image, 2 section, 3 material, 4–8 the (+) group, 9–13 the (−) group.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewElements);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NUM, Resources.Strings.Texts.COLUMN_element_definition);

            // Unnamed image column with an empty header; its cell content comes from each
            // element's ToDataGridViewResults row.
            DataGridViewColumn col = new DataGridViewColumn(new DataGridViewImageCell());
            col.HeaderText = "";
            dataGridViewElements.Columns.Add(col);

            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_SECTION, Resources.Strings.Texts.COLUMN_element_section);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MATERIAL, Resources.Strings.Texts.COLUMN_element_material);
            // From here two groups of five columns share the same keys, the first for Ned (+) and
            // the second for Ned (−).
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NED, "Ned (+)");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDY, "My,eq");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDZ, "Mz,eq");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_COMBINATION, Resources.Strings.Texts.Column_Combination);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_RATIO, "Ratio");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_NED, "Ned (-)");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDY, "My,ed");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_MEDZ, "Mz,ed");
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_COMBINATION, Resources.Strings.Texts.Column_Combination);
            dataGridViewElements.Columns.Add(GlobalCostants.COLUMNS_ELEMENT_RATIO, "Ratio");

            DataGridViewColumn dataGridViewColumn = null;
            // Width pass over all 14 columns: index 1 gets 26 pixels (or the column's MinimumWidth
            // if larger) and the other 13 get 90 each, so 26 + 13 × 90 = 1196 pixels before any
            // larger minimum.
            for (int i = 0; i < dataGridViewElements.Columns.Count; i++)
            {
                dataGridViewColumn = dataGridViewElements.Columns[i];
                DataGridFormatFunction.FormatColumns(dataGridViewColumn, false);

                if (i == 1)
                {
                    dataGridViewColumn.Width = global::System.Math.Max(GlobalCostants.COLUMNS_WIDTH_VERY_SMALL, dataGridViewColumn.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                    dataGridViewColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    dataGridViewColumn.Width = GlobalCostants.COLUMNS_WIDTH_ELEMENT;
                }

                // Indices 8 and 13 are the two Ratio columns, and only they are given automatic
                // sorting here.
                if (i == 8 || i == 13)//ratio
                    dataGridViewColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            }
            // Fill mode wraps the column setup and None follows the explicit widths; the click
            // handler brackets row filling the same way.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);
        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // Rows and messages are cleared first so a rerun never mixes old and new results; the
            // button is re-enabled at the end whichever branch runs.
            this.buttonCalculation.Enabled = false;
            this.dataGridViewElements.Rows.Clear();
            Data data = this.ThisMainExtension.Data;
            data.messageManager.Clear();
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewElements);
            
            // Checks need at least one entry in the links verification's OmegaMinList; with none
            // an error box is shown and the grid stays empty. dm2008ElementsVerifications must
            // already exist from SetDialog.
            if (data.dm2008LinksVerifications.OmegaMinList.Count > 0)
            {
                IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
                progress.Show(ThisExtension.GetWindowForParent());

                data.dm2008ElementsVerifications.CheckElements(data.dm2008LinksVerifications, data.slvCombinationsList, data.NumOfDivisionPoint, data.ductilityClass, data.dm2008LinksVerifications.OmegaMinList, data.NodeTolerance, data.messageManager, progress);

                // Only elements with ToBeChecked set get a row, so grid row numbers do not match
                // positions in GetElementList; lookups go through GetElementIndex by definition.
                foreach (DM2008BracingElement element in data.dm2008ElementsVerifications.GetElementList)
                {
                    if (element.ToBeChecked)
                        this.dataGridViewElements.Rows.Add(element.ToDataGridViewResults(this.ThisExtension.Units));
                }

                progress.Hide();
                UpdateWarningsMessage();
                // Set only on the path where checks actually ran; the progress window is likewise
                // shown and hidden only there.
                data.ElementsResultsUpdated = true;
            }
            else
            {
                MessageBox.Show(Resources.Strings.Texts.OmegaListError, Resources.Strings.Texts.Title_warnings, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewElements);

            // Reset in both branches, after the grid's auto-size mode is put back.
            data.FormDeactivated = false;
            this.buttonCalculation.Enabled = true;
        }

        private void UpdateWarningsMessage()
        {
            Data data = this.ThisMainExtension.Data;
            richTextBoxWarnings.Clear();
            // An empty message string leaves the warnings box empty and the selected tab
            // unchanged; any text is shown and tab index 1 (the warnings page) is brought forward.
            string cantMessage = data.messageManager.ToString(data.robotApp);
            if (cantMessage != "")
            {
                this.richTextBoxWarnings.Text = cantMessage;
                this.tabControlVerifications.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Linear search for the first element whose Definition equals the text, returning its
        /// position in the full element list or -1 if none matches; e.g. definitions "1", "5", "9"
        /// and input "5" give 1. Callers index GetElementList with the result directly.
        /// </summary>
        private int GetElementIndex(string definition)
        {
            Data data = this.ThisMainExtension.Data;
            int index = 0;
            foreach (DM2008BracingElement element in data.dm2008ElementsVerifications.GetElementList)
            {
                if (element.Definition == definition)
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        private string GetAssemblyPath()
        {
            // CodeBase is a file URI; Path is unescaped so sequences such as %20 come back as
            // spaces before the file name is stripped to leave the directory.
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        /// <summary>
        /// elementIndex refers to the full element list, not a grid row. The document is obtained,
        /// filled by the element, saved as one file and then released, in that order.
        /// </summary>
        private void CreateNotes(string fullPath, int elementIndex)
        {
            Data data = ThisMainExtension.Data;
            ROHTMLLib.IXHTMLDocument doc = data.ThisExtension.ROHTMLDocument();
            data.dm2008ElementsVerifications.GetElementList[elementIndex].CreateNotes(doc, this.ThisExtension.Units);
            doc.SaveAsSingleFile(fullPath);
            data.ThisExtension.ROHTMLReleaseDocument();
        }

        private void dataGridViewElements_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            // RowIndex is -1 for a header double-click, which is ignored.
            if (e.RowIndex >= 0)
            {
                Data data = ThisMainExtension.Data;
                // Column 0 holds the element definition, which GetElementIndex matches against
                // Definition.
                string elementNum = dataGridViewElements.Rows[row].Cells[0].Value.ToString();
                // The same fixed file name under the user location is used for every element, and
                // the notes library is expected beside this assembly.
                string pathNotes = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";
                string prgPath = GetAssemblyPath() + "\\DM2008Notes.dll";
                CreateNotes(pathNotes, GetElementIndex(elementNum));
                ExternalNotes.DisplayNotes(prgPath);
            }
        }
        
        /// <summary>
        /// Writes a centered title and a 14-column table whose header row mirrors the grid's
        /// captions, using subscripts for N, My and Mz.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            IXHTMLElement body = Doc.Body;
            body.AddHeader(1, REX.DM2008EccentricBracings.Resources.Strings.Texts.Title_ECC_Members_Verification).AddAttribute("align", "center");
            body.AddLineBreak();
            IXHTMLTable table = body.AddBlockquote("").AddTable();
            // Table cells are 1-based, so table column c takes grid cell c − 1, except column 2,
            // which gets a verified image looked up by definition rather than the grid's image
            // cell.
            table.Columns = 14;
            table.AddRow();
            table.get_Cell(1, 1).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_definition);
            table.get_Cell(1, 2).AddText("");
            table.get_Cell(1, 3).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_section);
            table.get_Cell(1, 4).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.COLUMN_element_material);
            table.get_Cell(1, 5).AddText("N");
            table.get_Cell(1, 5).AddSubscript("ed");
            table.get_Cell(1, 5).AddText("(+)");
            table.get_Cell(1, 6).AddText("M");
            table.get_Cell(1, 6).AddSubscript("y,eq");
            table.get_Cell(1, 7).AddText("M");
            table.get_Cell(1, 7).AddSubscript("z,eq");
            table.get_Cell(1, 8).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.Column_Combination);
            table.get_Cell(1, 9).AddText("Ratio");
            table.get_Cell(1, 10).AddText("N");
            table.get_Cell(1, 10).AddSubscript("ed");
            table.get_Cell(1, 10).AddText("(-)");
            table.get_Cell(1, 11).AddText("M");
            table.get_Cell(1, 11).AddSubscript("y,ed");
            table.get_Cell(1, 12).AddText("M");
            table.get_Cell(1, 12).AddSubscript("z,ed");
            table.get_Cell(1, 13).AddText(REX.DM2008EccentricBracings.Resources.Strings.Texts.Column_Combination);
            table.get_Cell(1, 14).AddText("Ratio");

            Data data = ThisMainExtension.Data;
            // Row 1 is the header, so grid row k lands in table row k + 2; an empty grid yields a
            // header-only table.
            int row = 2;
            string txt = "";
            foreach (DataGridViewRow elementRow in dataGridViewElements.Rows)
            {
                table.AddRow();
                txt = elementRow.Cells[0].Value.ToString();
                table.get_Cell(row, 1).AddText(txt);
                IXHTMLElement cell2 = table.get_Cell(row, 2);
                ImagesFunction.AddImageVerified(cell2, data.dm2008ElementsVerifications.GetElementList[GetElementIndex(txt)].Verified);
                table.get_Cell(row, 3).AddText(elementRow.Cells[2].Value.ToString());
                table.get_Cell(row, 4).AddText(elementRow.Cells[3].Value.ToString());
                table.get_Cell(row, 5).AddText(elementRow.Cells[4].Value.ToString());
                table.get_Cell(row, 6).AddText(elementRow.Cells[5].Value.ToString());
                table.get_Cell(row, 7).AddText(elementRow.Cells[6].Value.ToString());
                table.get_Cell(row, 8).AddText(elementRow.Cells[7].Value.ToString());
                table.get_Cell(row, 9).AddText(elementRow.Cells[8].Value.ToString());
                table.get_Cell(row, 10).AddText(elementRow.Cells[9].Value.ToString());
                table.get_Cell(row, 11).AddText(elementRow.Cells[10].Value.ToString());
                table.get_Cell(row, 12).AddText(elementRow.Cells[11].Value.ToString());
                table.get_Cell(row, 13).AddText(elementRow.Cells[12].Value.ToString());
                table.get_Cell(row, 14).AddText(elementRow.Cells[13].Value.ToString());
                row++;
            }
            // Formatting is applied once, after every row is in place.
            table.AutoFormat(ROHTMLTableFormats.ROHTMLTABLEFORMAT_TABLE3);
        }
    }
}
