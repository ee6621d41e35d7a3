/*
 * Runs the column check for a moment-resisting frame, shows one grid row per checked column and
 * exports the results to HTML reports. SetDialog enables the Calculation button once beam results
 * exist. A click clears the grid and messages, runs CheckMRFColumns with the beam verification and
 * settings held on Data, adds a row for each column flagged ToBeChecked, then fills the Warnings
 * tab and sets the result flags. Double-clicking a row maps its definition back to the column
 * object, which writes detailed notes to a file that is then displayed. CreateNotes copies the
 * whole grid into a report table, so grid column order, row contents and table layout depend on
 * each other.
 */
using System;
using System.Windows.Forms;

using Autodesk.REX.Framework;
using REX.Common;

using DM2008Steel;
using DM2008Steel.DM2008GenericBar;
using DM2008Steel.DM2008MRFColumns;
using DM2008Steel.DM2008GlobalFunctions;

using ROHTMLLib;

using REX.DM2008MRFVerifications.Resources.Strings;
using REX.DM2008MRFVerifications.Main.DM2008;


namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    /// <summary>
    /// Results panel for the moment-resisting-frame column check. Grid column order is shared by
    /// AddDataGridViewColumns, MRFColumn.ToDataGridViewResults and CreateNotes, so all three must
    /// change together.
    /// </summary>
    public class SubControlColumnVerification : REXExtensionControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it;
        /// the child controls are released by the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCalculation;
        private System.Windows.Forms.TabControl tabControlVerifications;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dataGridViewMRFColumns;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RichTextBox richTextBoxWarnings;

        /// <summary>
        /// The columns are added after InitializeComponent because the grid must exist before
        /// AddDataGridViewColumns formats it.
        /// </summary>
        public SubControlColumnVerification(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            InitializeComponent();
            AddDataGridViewColumns();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the extension passed to the constructor is of
        /// another type.
        /// </summary>
        internal REX.DM2008MRFVerifications.Extension ThisMainExtension
        {
            get
            {
                return (REX.DM2008MRFVerifications.Extension)ThisExtension;
            }
        }

        /// <summary>
        /// Each call reads the flag as it is at that moment, so it has to be called again after the
        /// beam results change for the button to follow.
        /// </summary>
        public void SetDialog()
        {
            // The calculation needs the beam results, so it stays disabled until they exist.
            Data data = ((Extension)ThisExtension).Data;
            buttonCalculation.Enabled = data.BeamResultsUpdated;
        }
        /// <summary>
        /// Builds the 17 columns in this fixed order: 0 definition, 1 image, 2 section, 3 material,
        /// 4 and 5 beam Y and Z directions, then three groups of value, combination and ratio: Ned
        /// with Myeq and Mzeq (6 to 10), Ved,y (11 to 13) and Ved,z (14 to 16).
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFColumns);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFColumns);

            // Cells are read by index, never by column name, so the repeated names below have no
            // effect on lookups. Index 0 holds the element definition used as the key in
            // GetColumns.
            dataGridViewMRFColumns.Columns.Add("ColElementNum", Texts.COLUMN_element_definition);

            // This column uses an image cell template, so cell 1 of each row shows an image rather
            // than text. Its blank header matches the empty header that CreateNotes writes at
            // table column 2.
            DataGridViewColumn c = new DataGridViewColumn(new DataGridViewImageCell());
            c.HeaderText = "";
            dataGridViewMRFColumns.Columns.Add(c);

            dataGridViewMRFColumns.Columns.Add("ColElementSection", Texts.COLUMN_element_section);
            dataGridViewMRFColumns.Columns.Add("ColElementMaterial", Texts.COLUMN_element_material);

            dataGridViewMRFColumns.Columns.Add("ColElementMaterial", Texts.COLUMN_Beam_Y_Direction);
            dataGridViewMRFColumns.Columns.Add("ColElementMaterial", Texts.COLUMN_Beam_Z_Direction);

            dataGridViewMRFColumns.Columns.Add("ColElementNed", "Ned (+)");
            dataGridViewMRFColumns.Columns.Add("ColElementMedy", "Myeq");
            dataGridViewMRFColumns.Columns.Add("ColElementMedz", "Mzeq");
            dataGridViewMRFColumns.Columns.Add("ColElementCombination", Texts.Column_Combination);
            dataGridViewMRFColumns.Columns.Add("ColElementRatio", "Ratio");

            dataGridViewMRFColumns.Columns.Add("ColElementNed", "Ved,y");
            dataGridViewMRFColumns.Columns.Add("ColElementCombination", Texts.Column_Combination);
            dataGridViewMRFColumns.Columns.Add("ColElementRatio", "Ratio");

            dataGridViewMRFColumns.Columns.Add("ColElementMedy", "Ved,z");
            dataGridViewMRFColumns.Columns.Add("ColElementCombination", Texts.Column_Combination);
            dataGridViewMRFColumns.Columns.Add("ColElementRatio", "Ratio");

            DataGridViewColumn col = null;
            for (int iCol = 0; iCol < dataGridViewMRFColumns.Columns.Count; iCol++)
            {
                col = dataGridViewMRFColumns.Columns[iCol];
                DataGridFormatFunction.FormatColumns(col, false);

                // Index 1 is the image column, so it gets a narrow fixed width.
                if (iCol == 1)
                {
                    col.Width = global::System.Math.Max(GlobalCostants.COLUMNS_WIDTH_VERY_SMALL, col.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                }
                else
                {
                    // Every column except the image column gets the same element width.
                    col.Width = GlobalCostants.COLUMNS_WIDTH_ELEMENT;
                }

                // Only the three Ratio columns (10, 13, 16) can be sorted. The other columns keep
                // the order produced by the check.
                switch (iCol)
                {
                    case 10:
                    case 13:
                    case 16:
                        col.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;

                }

            }

            // Auto-sizing is turned off once all columns exist. The click handler switches fill
            // mode back on around adding result rows.
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFColumns);

        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // Stops a second click from starting another run while this one is in progress. It is
            // enabled again only after the run finishes.
            buttonCalculation.Enabled = false;

            // Old rows and messages are cleared before the run so results and warnings from an
            // earlier run are not mixed with new ones.
            dataGridViewMRFColumns.Rows.Clear();

            Data data = ((Extension)(this.ThisExtension)).Data;
            data.messageManager.Clear();

            // The progress window is shown over the extension's parent window and passed into the
            // check, which runs while it is visible. It is hidden only after the result rows are
            // in the grid.
            IREXProgress progressWin = this.ThisExtension.System.SystemBase.Tools.Progress;
            progressWin.Show(this.ThisExtension.GetWindowForParent());

            // The check takes the beam verification results, the SLV combinations, the number of
            // division points, the direction tolerance and ductilicyClass from Data. This is why
            // SetDialog enables the button only once beam results are updated.
            data.mrfColumnsVerification.CheckMRFColumns(data.mrfBeamsVerification, data.slvCombinationsList, data.NumOfDivisionPoint, 
                                                        data.directionTolerance, data.ductilicyClass, progressWin);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFColumns);

            foreach (MRFColumn col in data.mrfColumnsVerification.GetMRFColumnList)
            {
                // Columns not flagged ToBeChecked get no row. CreateNotes reads the grid rows, so
                // they are left out of the report too.
                if (col.ToBeChecked)
                {
                    dataGridViewMRFColumns.Rows.Add(col.ToDataGridViewResults(this.ThisExtension.Units));
                }
            }

            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFColumns);

            progressWin.Hide();

            UpdateWarningsMessage();
            // These flags are set only after the grid and the warnings have been filled.
            data.FormDeactivated = false;
            data.ColumnsResultsUpdated = true;
            buttonCalculation.Enabled = true;
        }

        /// <summary>
        /// A double-click on any cell of a row produces the same report, because only cell 0 of
        /// that row is read to find the column.
        /// </summary>
        private void dataGridViewMRFColumns_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            int row = e.RowIndex;

            // A RowIndex of -1 means the header was double-clicked, which is ignored.
            if (e.RowIndex >= 0)
            {

                Data data = ((Extension)(this.ThisExtension)).Data;
                string def = dataGridViewMRFColumns.Rows[row].Cells[0].Value.ToString();

                // The notes are written as one .mht file in the user location and then shown
                // through the DM2008Notes library.
                string pathFile = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\" + "DM2008Notes" + ".mht";
                string AssemblyPath = GetAssemblyPath();
                // DM2008Notes.dll is looked for in the folder of the running assembly, not in the
                // user location where the notes file is written.
                string path = AssemblyPath + @"\DM2008Notes.dll";

                // The notes are saved before they are displayed, so the viewer opens the file for
                // the column just clicked.
                CreateNotesBeam(pathFile, GetColumns(def));
                ExternalNotes.DisplayNotes(path);


            }
        }
        /// <summary>
        /// The text box is cleared on every call, so warnings from an earlier run disappear even
        /// when the new run has none. In that case the selected tab is not switched back to the
        /// results.
        /// </summary>
        private void UpdateWarningsMessage()
        {
            Data data = ((Extension)(this.ThisExtension)).Data;

            richTextBoxWarnings.Clear();

            // The Warnings tab (index 1) is selected only when there is something to show.
            // Otherwise the results tab stays in front.
            string warningMessage = data.messageManager.ToString(data.robotApp);
            if (warningMessage != "")
            {
                richTextBoxWarnings.Text = warningMessage;
                tabControlVerifications.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Returns the first column whose Definition matches, or null when there is none.
        /// </summary>
        private DM2008Steel.DM2008MRFColumns.MRFColumn GetColumns(string definition)
        {
            Data data = ((Extension)(this.ThisExtension)).Data;

            foreach (MRFColumn col in data.mrfColumnsVerification.GetMRFColumnList)
            {
                // String == compares ordinally, so the definition read from the grid must match
                // exactly, including case.
                if (col.Definition == definition)
                {
                    return col;
                }
            }
            return null;
        }

        private String GetAssemblyPath()
        {
            // CodeBase is a URI, so it is unescaped to get a file path. For example, "%20" becomes
            // a space.
            System.UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            // GetDirectoryName drops the file name and leaves no trailing separator, which is why
            // callers add a backslash before the DLL name.
            return System.IO.Path.GetDirectoryName(System.Uri.UnescapeDataString(uri.Path));
        }
        /// <summary>
        /// Writes the grid as it stands into the report. Row 1 holds the headers and data rows
        /// start at 2. Table cells are 1-based, so grid cell i goes to table column i + 1.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement docBody = Doc.Body;

            IXHTMLElement header = docBody.AddHeader((short)1, Texts.Title_MRF_Columns);
            header.AddAttribute("align", "center");
            docBody.AddLineBreak();
            IXHTMLElement header2 = docBody.AddBlockquote("");

            IXHTMLTable table = header2.AddTable();
            // This must equal the number of grid columns, which is 17.
            table.Columns = 17;

            // AddRow is called once here for the header and once per grid row, so the table ends
            // with the grid row count plus one rows.
            table.AddRow();

            table.get_Cell(1, 1).AddText(Texts.COLUMN_element_definition);
            table.get_Cell(1, 2).AddText("");
            table.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            table.get_Cell(1, 4).AddText(Texts.COLUMN_element_material);
            table.get_Cell(1, 5).AddText(Texts.COLUMN_Beam_Y_Direction);
            table.get_Cell(1, 6).AddText(Texts.COLUMN_Beam_Z_Direction);

            // Headers 7, 8, 9, 12 and 15 are built as text plus subscript, for example N with
            // subscript ed followed by (+), where the grid uses plain text such as "Ned (+)".
            table.get_Cell(1, 7).AddText("N");
            table.get_Cell(1, 7).AddSubscript("ed");
            table.get_Cell(1, 7).AddText("(+)");


            table.get_Cell(1, 8).AddText("M");
            table.get_Cell(1, 8).AddSubscript("y,eq");

            table.get_Cell(1, 9).AddText("M");
            table.get_Cell(1, 9).AddSubscript("z,eq");


            table.get_Cell(1, 10).AddText(Texts.Column_Combination);
            table.get_Cell(1, 11).AddText("Ratio");

            table.get_Cell(1, 12).AddText("V");
            table.get_Cell(1, 12).AddSubscript("ed,y");
            table.get_Cell(1, 13).AddText(Texts.Column_Combination);
            table.get_Cell(1, 14).AddText("Ratio");



            table.get_Cell(1, 15).AddText("V");
            table.get_Cell(1, 15).AddSubscript("ed,z");
            table.get_Cell(1, 16).AddText(Texts.Column_Combination);
            table.get_Cell(1, 17).AddText("Ratio");




            Data data = ((Extension)(this.ThisExtension)).Data;

            int iRow = 2;
            string definition = "";
            // Rows are copied in their current displayed order, so sorting on a Ratio column also
            // changes the order in the report.
            foreach (DataGridViewRow row in dataGridViewMRFColumns.Rows)
            {
                table.AddRow();
                // Cells 0 and 2 to 16 of every row must hold a non-null value, because ToString is
                // called on each of them.
                definition = row.Cells[0].Value.ToString();

                table.get_Cell(iRow, 1).AddText(definition);
                // The grid image cell is not copied. The verified image comes from the column
                // object found by its definition.
                ImagesFunction.AddImageVerified(table.get_Cell(iRow, 2), GetColumns(definition).Verified);
                table.get_Cell(iRow, 3).AddText(row.Cells[2].Value.ToString());
                table.get_Cell(iRow, 4).AddText(row.Cells[3].Value.ToString());
                table.get_Cell(iRow, 5).AddText(row.Cells[4].Value.ToString());
                table.get_Cell(iRow, 6).AddText(row.Cells[5].Value.ToString());

                table.get_Cell(iRow, 7).AddText(row.Cells[6].Value.ToString());
                table.get_Cell(iRow, 8).AddText(row.Cells[7].Value.ToString());
                table.get_Cell(iRow, 9).AddText(row.Cells[8].Value.ToString());
                table.get_Cell(iRow, 10).AddText(row.Cells[9].Value.ToString());
                table.get_Cell(iRow, 11).AddText(row.Cells[10].Value.ToString());

                table.get_Cell(iRow, 12).AddText(row.Cells[11].Value.ToString());
                table.get_Cell(iRow, 13).AddText(row.Cells[12].Value.ToString());
                table.get_Cell(iRow, 14).AddText(row.Cells[13].Value.ToString());

                table.get_Cell(iRow, 15).AddText(row.Cells[14].Value.ToString());
                table.get_Cell(iRow, 16).AddText(row.Cells[15].Value.ToString());
                table.get_Cell(iRow, 17).AddText(row.Cells[16].Value.ToString());
                iRow = iRow + 1;
            }

            // The format is applied after all rows are added so that the style covers the header
            // and every data row.
            table.AutoFormat(ROHTMLTableFormats.ROHTMLTableFormat_List8);

        }

        /// <summary>
        /// The document is released only after it has been saved, because saving uses it.
        /// </summary>
        private void CreateNotesBeam(string fullPath, MRFColumn element)
        {
            Data data = ((Extension)(this.ThisExtension)).Data;
            IXHTMLDocument Doc = data.ThisExtension.ROHTMLDocument();
            // The column writes its own detailed notes into the document, using the SLV
            // combinations and the extension's units. element must not be null, and GetColumns
            // returns null when no definition matches.
            element.CreateDetailedNotes(Doc, data.slvCombinationsList, this.ThisExtension.Units);

            //Saving the document
            Doc.SaveAsSingleFile(fullPath);

            data.ThisExtension.ROHTMLReleaseDocument();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a Calculation button and a tab control with the results grid on the
        /// first tab and the warnings box on the second. Sizes and texts come from the resource
        /// file, the grid blocks adding and deleting rows by the user and hides row headers, and
        /// the click and double-click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlColumnVerification));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCalculation = new System.Windows.Forms.Button();
            this.tabControlVerifications = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewMRFColumns = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.richTextBoxWarnings = new System.Windows.Forms.RichTextBox();
            this.tabControlVerifications.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMRFColumns)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCalculation
            // 
            resources.ApplyResources(this.buttonCalculation, "buttonCalculation");
            this.buttonCalculation.Name = "buttonCalculation";
            this.buttonCalculation.UseVisualStyleBackColor = true;
            this.buttonCalculation.Click += new System.EventHandler(this.buttonCalculation_Click);
            // 
            // tabControlVerifications
            // 
            this.tabControlVerifications.Controls.Add(this.tabPage1);
            this.tabControlVerifications.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControlVerifications, "tabControlVerifications");
            this.tabControlVerifications.Name = "tabControlVerifications";
            this.tabControlVerifications.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridViewMRFColumns);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewMRFColumns
            // 
            this.dataGridViewMRFColumns.AllowUserToAddRows = false;
            this.dataGridViewMRFColumns.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMRFColumns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMRFColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMRFColumns.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dataGridViewMRFColumns, "dataGridViewMRFColumns");
            this.dataGridViewMRFColumns.Name = "dataGridViewMRFColumns";
            this.dataGridViewMRFColumns.RowHeadersVisible = false;
            this.dataGridViewMRFColumns.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMRFColumns.RowTemplate.Height = 24;
            this.dataGridViewMRFColumns.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMRFColumns_CellDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.richTextBoxWarnings);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxWarnings
            // 
            resources.ApplyResources(this.richTextBoxWarnings, "richTextBoxWarnings");
            this.richTextBoxWarnings.Name = "richTextBoxWarnings";
            this.richTextBoxWarnings.Text = "";
            // 
            // SubControlColumnVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlVerifications);
            this.Controls.Add(this.buttonCalculation);
            this.Name = "SubControlColumnVerification";
            this.tabControlVerifications.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMRFColumns)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
