/*
 * Shows the moment-resisting-frame beam check results in a grid with a warnings tab, and builds
 * report pages from those results. A click on the calculation button clears old rows and messages.
 * It then runs the direction/section check and the beam check on the shared Data, adds one grid
 * row per beam and shows any warnings. Column 0 of each row holds the beam Definition, which
 * GetBeams uses to find the MRFBeam again. That lookup serves the double-click handler, which
 * writes and opens a single-beam report, and CreateNotes, which copies the grid into a summary
 * table. Both readers depend on the column positions set in AddDataGridViewColumns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using REX.Common;
using DM2008Steel.DM2008GlobalFunctions;
using REX.DM2008MRFVerifications.Resources.Dialogs;
using Autodesk.REX.Framework;
using REX.Controls;
using REX.DM2008MRFVerifications.Main.DM2008;

namespace REX.DM2008MRFVerifications.Resources.Dialogs
{
    /// <summary>
    /// The control keeps no results of its own. Every method reads the beam list, the combinations
    /// and the flags from ThisMainExtension.Data.
    /// </summary>
    public class SubControlBeamVerifications : REXExtensionControl
    {
        private System.ComponentModel.IContainer components;
        private TabControl tabControlVerifications;
        private TabPage tabPage1;
        private DataGridView dataGridViewMRFBeams;
        private TabPage tabPage2;
        private RichTextBox richTextBoxWarnings;
        private Button buttonCalculation;

        /// <summary>
        /// Casts the base ThisExtension to this module's Extension type to reach its Data. An
        /// extension of any other type makes the cast throw InvalidCastException.
        /// </summary>
        internal Extension ThisMainExtension => (Extension)ThisExtension;

        /// <summary>
        /// The columns are added right after the designer layout, so the grid has all seven columns
        /// before the first calculation adds rows.
        /// </summary>
        public SubControlBeamVerifications(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            AddDataGridViewColumns();
        }

        /// <summary>
        /// Builds the seven grid columns. Rows.Add in buttonCalculation_Click fills cells from
        /// ToMainDataGridResults in this same order. The widths are set between the switch to fill
        /// mode and the switch back to none, the same bracketing used around row filling.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(dataGridViewMRFBeams);
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFBeams);

            dataGridViewMRFBeams.Columns.Add("ColElementNum", Strings.Texts.COLUMN_element_num);
            // The pass/fail image column is built by hand because Columns.Add(name, text) creates
            // text columns. Its header is left empty.
            DataGridViewColumn ImageCol = new DataGridViewColumn(new DataGridViewImageCell())
            {
                HeaderText = ""
            };
            dataGridViewMRFBeams.Columns.Add(ImageCol);
            dataGridViewMRFBeams.Columns.Add("ColElementSection", Strings.Texts.COLUMN_element_section);
            dataGridViewMRFBeams.Columns.Add("ColElementMaterial", Strings.Texts.COLUMN_element_material);
            dataGridViewMRFBeams.Columns.Add("ColElementNedRatio", "Med,y/Mpl,rd,y");
            dataGridViewMRFBeams.Columns.Add("ColElementRatio", "Ned/Npl,rd");
            dataGridViewMRFBeams.Columns.Add("ColElementVedRatio", "(Ved,g,z+Ved,m)/Vpl,rd,z");

            DataGridViewColumn DataGridViewCol = null;
            for (int i = 0; i < dataGridViewMRFBeams.Columns.Count; i++)
            {
                DataGridViewCol = dataGridViewMRFBeams.Columns[i];
                // Every column here is passed false; the column-selection grid passes true only
                // for its checkbox column.
                DataGridFormatFunction.FormatColumns(DataGridViewCol, false);
                // These indices follow the order of the Columns.Add calls above: 1 is the
                // pass/fail image, 4 to 6 are the three ratios. Reordering the columns also shifts
                // the Cells indices read in CreateNotes and in the double-click handler.
                if (i == 1)
                    DataGridViewCol.Width = global::System.Math.Max(GlobalCostants.COLUMNS_WIDTH_VERY_SMALL, DataGridViewCol.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                else if (i == 6)
                    DataGridViewCol.Width = GlobalCostants.COLUMNS_WIDTH_WIDE;
                else
                    DataGridViewCol.Width = GlobalCostants.COLUMNS_WIDTH_SMALL;

                // Only the three ratio columns are made unsortable.
                if (i == 4 || i == 5 || i == 6)
                    DataGridViewCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFBeams);
        }

        private void UpdateWarningsMessage()
        {
            var data = ThisMainExtension.Data;
            // Clearing first means a run without warnings shows an empty box rather than the
            // previous run's text.
            richTextBoxWarnings.Clear();
            string warnings = data.mrfBeamsVerification.Warnings;
             
            // An empty warning text leaves the box cleared and the selected tab unchanged. Index 1
            // is tabPage2, the second tab added in InitializeComponent.
            if (warnings != "")
            {
                richTextBoxWarnings.Text = warnings;
                tabControlVerifications.SelectedIndex = 1; // Select Warnings tab
            }
        }

        /// <summary>
        /// Linear search over GetMRFBeamList that returns the first beam whose Definition equals
        /// the given text under an ordinal, case-sensitive string comparison. It returns null when
        /// no beam matches.
        /// </summary>
        private DM2008Steel.DM2008MRFBeams.MRFBeam GetBeams(string definition)
        {
            foreach (var elem in ThisMainExtension.Data.mrfBeamsVerification.GetMRFBeamList)
            {
                if (elem.Definition == definition)
                    return elem;
            }
            return null;
        }

        /// <summary>
        /// Returns the zero-based position of the first beam with this Definition, or -1.
        /// </summary>
        private int GetBeamIndex(string definition)
        {
            var data = ThisMainExtension.Data;
            int index = 0;
            foreach (var elem in data.mrfBeamsVerification.GetMRFBeamList)
            {
                if (elem.Definition == definition)
                    return index;
                index++;
            }
            return -1;
        }

        /// <summary>
        /// Gives the folder of the executing assembly, where the double-click handler expects the
        /// notes viewer library.
        /// </summary>
        string GetAssemblyPath()
        {
            // CodeBase is a file URI, so its escaped path (e.g. %20 for a space) is unescaped
            // before taking the directory.
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
        }

        /// <summary>
        /// beamIndex must be a valid position in GetMRFBeamList; the -1 from GetBeamIndex is not
        /// accepted. The document is released only after it has been saved.
        /// </summary>
        private void CreateNotes(string fullPath, int beamIndex)
        {
            Data data = ThisMainExtension.Data;
            var doc = ThisMainExtension.ROHTMLDocument();
            // The beam writes its own report into doc, using the same combination list and units
            // that feed its grid row.
            data.mrfBeamsVerification.GetMRFBeamList[beamIndex].CreateNotes(doc, data.slvCombinationsList, ThisExtension.Units);
            // Saving must come before ReleaseDocument, because the document is not used after it
            // is released.
            doc.SaveAsSingleFile(fullPath);
            ThisMainExtension.ROHTMLReleaseDocument();
        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // Disabled while the check runs and re-enabled only at the end. Rows and messages are
            // cleared first, so the grid and warnings come only from this run.
            buttonCalculation.Enabled = false;
            dataGridViewMRFBeams.Rows.Clear();
            Data data = ThisMainExtension.Data;
            data.messageManager.Clear();

            // The progress window is shown before the run and passed to CheckMRFBeams. It is
            // hidden only after the grid and warnings are updated.
            IREXProgress progress = ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());
            DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewMRFBeams);

            // When this check fails, no rows are added, but warnings are still shown and
            // BeamResultsUpdated is still set.
            if (data.mrfBeamsVerification.ControlBeamDirectionAndSection())
            {
                // CheckMRFBeams also takes Data's NumOfDivisionPoint. Results are then read back
                // from GetMRFBeamList in list order, so grid row i shows list item i.
                data.mrfBeamsVerification.CheckMRFBeams(data.slvCombinationsList, data.NumOfDivisionPoint, progress);

                foreach (var elem in data.mrfBeamsVerification.GetMRFBeamList)
                    dataGridViewMRFBeams.Rows.Add(elem.ToMainDataGridResults(ThisExtension.Units));
            }

            UpdateWarningsMessage();
            DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewMRFBeams);
            progress.Hide();
            data.BeamResultsUpdated = true;

            buttonCalculation.Enabled = true;
        }

        /// <summary>
        /// Writes the report of the double-clicked beam to a fixed file under the user location,
        /// then asks the viewer library next to this assembly to show it.
        /// </summary>
        private void dataGridViewMRFBeams_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            // Row index -1 is the column header row, so double-clicks on headers do nothing.
            if (e.RowIndex >= 0)
            {
                var data = ThisMainExtension.Data;

                // Column 0 holds the beam Definition, the only key that ties a grid row back to
                // its MRFBeam; GetBeams returns the first match, or null when none matches.
                string definition = dataGridViewMRFBeams.Rows[rowIndex].Cells[0].Value.ToString();

                var beamData = GetBeams(definition);

                // Every double-click overwrites the same report file, which the notes viewer in
                // this assembly's folder then displays.
                string filePath = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";
                var pathAssembly = GetAssemblyPath() + "\\DM2008Notes.dll";

                // CreateNotesBeam saves and releases the document before DisplayNotes starts the
                // viewer, so the file is complete when it is opened.
                CreateNotesBeam(filePath, beamData);
                ExternalNotes.DisplayNotes(pathAssembly);
            }
        }

        /// <summary>
        /// Builds the summary table from the rows now in the grid, so it reflects the last
        /// calculation shown; an empty grid yields only the header row.
        /// </summary>
        public void CreateNotes(ROHTMLLib.IXHTMLDocument Doc)
        {
            ROHTMLLib.IXHTMLElement oRoot = Doc.Body;
            oRoot.AddHeader(1, Strings.Texts.Title_MRF_Beams).AddAttribute("align", "center");
            oRoot.AddLineBreak();

            ROHTMLLib.IXHTMLTable table1 = oRoot.AddBlockquote("").AddTable();
            // Seven columns, mirroring the grid's column order.
            table1.Columns = 7;
            table1.AddRow();

            // The header row repeats the grid headers. Each ratio symbol is split into plain and
            // subscript runs; for example, cell 5 reads M, subscript ed,y, /M, subscript pl,rd,y.
            table1.get_Cell(1, 1).AddText(Strings.Texts.COLUMN_element_num);
            table1.get_Cell(1, 2).AddText("");
            table1.get_Cell(1, 3).AddText(Strings.Texts.COLUMN_element_section);
            table1.get_Cell(1, 4).AddText(Strings.Texts.COLUMN_element_material);
            table1.get_Cell(1, 5).AddText("M");
            table1.get_Cell(1, 5).AddSubscript("ed,y");
            table1.get_Cell(1, 5).AddText("/M");
            table1.get_Cell(1, 5).AddSubscript("pl,rd,y");
            table1.get_Cell(1, 6).AddText("N");
            table1.get_Cell(1, 6).AddSubscript("ed");
            table1.get_Cell(1, 6).AddText("/N");
            table1.get_Cell(1, 6).AddSubscript("pl,rd");

            table1.get_Cell(1, 7).AddText("(V");
            table1.get_Cell(1, 7).AddSubscript("ed,g,z");
            table1.get_Cell(1, 7).AddText("+V");
            table1.get_Cell(1, 7).AddSubscript("ed,m");
            table1.get_Cell(1, 7).AddText(")/V");
            table1.get_Cell(1, 7).AddSubscript("pl,rd,z");

            // Table cells are addressed from 1 and row 1 is the header, so data rows start at 2.
            int i = 2;
            var data = ThisMainExtension.Data;
            string SectionVal = "";

            // Each grid row becomes one table row. The image column is not copied; the icon comes
            // from the Verified flag of the beam that GetBeams finds by the row's Definition.
            foreach (DataGridViewRow row in dataGridViewMRFBeams.Rows)
            {
                table1.AddRow();

                // SectionVal takes column 0, the beam Definition, and is reused to look up
                // Verified for the image cell.
                SectionVal = row.Cells[0].Value.ToString();
                table1.get_Cell(i, 1).AddText(SectionVal);

                ImagesFunction.AddImageVerified(table1.get_Cell(i, 2), GetBeams(SectionVal).Verified);

                // Cells 2 to 6 map to table columns 3 to 7. Grid cell 1, the image, is skipped
                // here.
                table1.get_Cell(i, 3).AddText(row.Cells[2].Value.ToString());
                table1.get_Cell(i, 4).AddText(row.Cells[3].Value.ToString());
                table1.get_Cell(i, 5).AddText(row.Cells[4].Value.ToString());
                table1.get_Cell(i, 6).AddText(row.Cells[5].Value.ToString());
                table1.get_Cell(i, 7).AddText(row.Cells[6].Value.ToString());

                i++;
            }
            table1.AutoFormat(ROHTMLLib.ROHTMLTableFormats.ROHTMLStyle8 | ROHTMLLib.ROHTMLTableFormats.RHTMLTableBorders | ROHTMLLib.ROHTMLTableFormats.ROHTMLHeadingBold);
        }

        /// <summary>
        /// Does the same work as CreateNotes(string, int), but takes the beam itself instead of a
        /// list index. The document must be saved before ROHTMLReleaseDocument.
        /// </summary>
        private void CreateNotesBeam(string fullPath, DM2008Steel.DM2008MRFBeams.MRFBeam element)
        {
            Data data = ThisMainExtension.Data;
            var doc = data.ThisExtension.ROHTMLDocument();
            element.CreateNotes(doc, data.slvCombinationsList, ThisExtension.Units);
            doc.SaveAsSingleFile(fullPath);
            data.ThisExtension.ROHTMLReleaseDocument();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a tab control with the results grid and the warnings box, plus the
        /// calculation button. ApplyResources sets size, position and text for each control by name
        /// from the resource file. Only the grid's double-click and the button's click are wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubControlBeamVerifications));
            tabControlVerifications = new TabControl();
            tabPage1 = new TabPage();
            dataGridViewMRFBeams = new DataGridView();
            tabPage2 = new TabPage();
            richTextBoxWarnings = new RichTextBox();
            buttonCalculation = new Button();
            tabControlVerifications.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewMRFBeams).BeginInit();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // tabControlVerifications
            // 
            tabControlVerifications.Controls.Add(tabPage1);
            tabControlVerifications.Controls.Add(tabPage2);
            resources.ApplyResources(tabControlVerifications, "tabControlVerifications");
            tabControlVerifications.Name = "tabControlVerifications";
            tabControlVerifications.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(dataGridViewMRFBeams);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewMRFBeams
            // 
            dataGridViewMRFBeams.AllowUserToAddRows = false;
            dataGridViewMRFBeams.AllowUserToDeleteRows = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewMRFBeams.ColumnHeadersDefaultCellStyle = headerCellStyle;
            dataGridViewMRFBeams.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.ControlLightLight;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridViewMRFBeams.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(dataGridViewMRFBeams, "dataGridViewMRFBeams");
            dataGridViewMRFBeams.Name = "dataGridViewMRFBeams";
            dataGridViewMRFBeams.RowHeadersVisible = false;
            dataGridViewMRFBeams.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewMRFBeams.RowTemplate.Height = 24;
            dataGridViewMRFBeams.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewMRFBeams_CellDoubleClick_1);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(richTextBoxWarnings);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // richTextBoxWarnings
            // 
            resources.ApplyResources(richTextBoxWarnings, "richTextBoxWarnings");
            richTextBoxWarnings.Name = "richTextBoxWarnings";
            richTextBoxWarnings.Text = "";
            // 
            // buttonCalculation
            // 
            resources.ApplyResources(buttonCalculation, "buttonCalculation");
            buttonCalculation.Name = "buttonCalculation";
            buttonCalculation.UseVisualStyleBackColor = true;
            buttonCalculation.Click += new EventHandler(buttonCalculation_Click);
            // 
            // SubControlBeamVerifications
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlVerifications);
            Controls.Add(buttonCalculation);
            Name = "SubControlBeamVerifications";
            tabControlVerifications.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewMRFBeams).EndInit();
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
