/*
 * Runs the eccentric-bracing link checks on demand and shows the results in three places: a grid
 * with one row per link, an Ω summary group and a warnings tab. The calculation button builds the
 * element verifications once if the shared Data holds none, then runs the link check over Data and
 * refills the grid from LinksList. Column 0 of the grid holds each link's definition string, which
 * GetLinkIndex maps back to a position in LinksList. The double-click notes and CreateNotes both
 * depend on that mapping, so the grid and LinksList must come from the same run. CreateNotes
 * copies whatever the grid currently shows into an HTML table.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Reflection;

using REX.Common;

using REX.DM2008EccentricBracings.Resources.Strings;
using REX.DM2008EccentricBracings.Resources.Other;

using DM2008Steel.DM2008GlobalFunctions;
using DM2008Steel.DM2008EccentricBracingsFrames;
using ROHTMLLib;
using Autodesk.REX.Framework;
using REX.DM2008EccentricBracings.Main.DM2008;

namespace REX.DM2008EccentricBracings.Resources.Dialogs
{
    internal partial class SubControlLinksVerifications : REXExtensionControl
    {
        /// <summary>
        /// InitializeComponent must run first, because the two setup calls after it touch controls
        /// that only exist once the designer code has built them.
        /// </summary>
        public SubControlLinksVerifications(REXExtension Ext) : base(Ext)
        {
            InitializeComponent();
            AddDataGridViewColumns();
            InitializeTextsImages();            
        }
        /// <summary>
        /// The cast throws InvalidCastException if the extension passed to the constructor is not
        /// an Extension.
        /// </summary>
        internal Extension ThisMainExtension { get { return (Extension)ThisExtension; } }

        /// <summary>
        /// Builds eleven columns in a fixed order: 0 is the member definition, 1 is images, then
        /// come ratio/combination pairs for N, V and M, then ϑ, ϑ max and the ϑ combination.
        /// CreateNotes reads cells by these indices, so reordering columns changes the report.
        /// </summary>
        private void AddDataGridViewColumns()
        {
            DataGridFormatFunction.FormatDataGridView(this.dataGridViewLinksVerifications);
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewLinksVerifications);

            //Add columns
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingNum", Texts.COLUMN_member);
            // The cell template is an image cell, so column 1 displays pictures rather than text;
            // its header is left blank.
            DataGridViewColumn colVer = new DataGridViewColumn(new DataGridViewImageCell());
            colVer.HeaderText = "";
            this.dataGridViewLinksVerifications.Columns.Add(colVer);
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingNedRatio", "Ned/Npl,rd");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingNedComb", Texts.Column_Combination + " (N)");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingMedRatio", "Ved/Vl,rd");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingMedComb", Texts.Column_Combination + " (V)");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedRatio", "Med/Ml,rd");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedComb", Texts.Column_Combination + " (M)");
            char teta = 'ϑ';
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingTeta", teta.ToString());
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingTeta", teta + " max");
            this.dataGridViewLinksVerifications.Columns.Add("ColBracingVedComb", Texts.Column_Combination + " (" + teta + ")");

            //Set columns format
            DataGridViewColumn col = null;
            for (int i = 0; i < this.dataGridViewLinksVerifications.Columns.Count; i++)
            {
                col = this.dataGridViewLinksVerifications.Columns[i];
                DataGridFormatFunction.FormatColumns(col, false);

                // Column 1 gets the very small width and centred images, column 0 gets the element
                // width, and every other column is fixed at 75.
                if (i == 1)//images
                {
                    col.Width = global::System.Math.Max(GlobalCostants.COLUMNS_WIDTH_VERY_SMALL, col.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                    col.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (i == 0)//marker
                    col.Width = GlobalCostants.COLUMNS_WIDTH_ELEMENT;
                else
                    col.Width = 75;

                // Automatic sorting is applied only to indices 2, 4, 6 and 8; all other columns
                // keep whatever sort mode FormatColumns set.
                if (i == 2 || i == 4 || i == 6 || i == 8)//rates
                    col.SortMode= DataGridViewColumnSortMode.Automatic;
            }

            // Fill mode is on only while columns are added and sized, and is switched off here
            // before AutoResizeColumns fits the columns to their content.
            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewLinksVerifications);
            this.dataGridViewLinksVerifications.AutoResizeColumns();
        }
        private void InitializeTextsImages()
        {
            // Until the first calculation the Ω group shows placeholder text and the status
            // picture is hidden.
            char omega = 'Ω';
            this.groupBoxOmega.Text = omega.ToString();
            this.labelDeltaOmegaVal.Text = "n.a.";

            //omega verification
            this.labelOmegaVerified.Text = "n.a.";
            this.pictureBoxOmega.Visible = false;
        }

        /// <summary>
        /// The button stays disabled from here until the end of the handler, so a second click
        /// cannot start a run while this one is still going.
        /// </summary>
        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            this.buttonCalculation.Enabled = false;

            //Deafult
            this.pictureBoxOmega.Visible = false;
            this.labelOmegaVerified.Text = "n.a.";
            this.labelDeltaOmegaVal.Text = "n.a";
            // Clearing the old rows and the message manager keeps earlier results and warnings
            // from mixing with this run's.
            this.dataGridViewLinksVerifications.Rows.Clear();
            DataGridFormatFunction.SetAutoSizeModeFill(this.dataGridViewLinksVerifications);

            Data data = ThisMainExtension.Data;
            data.messageManager.Clear();

            IREXProgress progress = base.ThisExtension.System.SystemBase.Tools.Progress;
            progress.Show(ThisExtension.GetWindowForParent());

            //Verifications
            if (data.dm2008ElementsVerifications == null)
            {
                //Elements
                data.dm2008ElementsVerifications = new DM2008Steel.DM2008EccentricBracingsFrames.DM2008ECCElementsVerifications(
                    data.robotApp, data.slvCombinationsList, data.schema,
                    data.NodeTolerance, data.messageManager, progress);
            }

            // Element verifications are built only when Data holds none, so later clicks reuse the
            // cached result. The progress window is shown again before the link check, which takes
            // those element results together with the SLV combinations, ductility class, Q
            // components and node tolerance.
            progress.Show(ThisExtension.GetWindowForParent());

            //Links
            data.dm2008LinksVerifications.CheckEccentricBracingLinks(data.dm2008ElementsVerifications,
                    data.NumOfDivisionPoint, data.slvCombinationsList,
                    data.ductilityClass, data.Qx, data.Qy, data.Qz,
                    data.NodeTolerance, data.schema, data.messageManager, progress);

            //Datagrid
            foreach (DM2008Link link in data.dm2008LinksVerifications.LinksList)
            {
                // Rows are added in LinksList order, and each row array is produced by the link
                // itself in the extension's units.
                this.dataGridViewLinksVerifications.Rows.Add(link.ToDataGridViewLinkVerification(ThisExtension.Units));
            }

            this.pictureBoxOmega.Visible = true;
            // The maximum Ω delta is shown as a plain number with no unit.
            double deltaOmega = data.dm2008LinksVerifications.MaxDeltaPercentOmega;
            this.labelDeltaOmegaVal.Text = FormatFunctions.FormatValue(ThisExtension.Units, deltaOmega, EUnitType.Other_Number, false);

            bool omegaOk = data.dm2008LinksVerifications.OmegaVerified;
            this.labelOmegaVerified.Text = omegaOk ? Texts.Verified : Texts.NotVerified;
            this.pictureBoxOmega.Image = omegaOk ? Images.Verified : Images.NotVerified;

            // These flags on the shared Data are set only once a run reaches this point.
            data.ResultsUpdated = true;
            data.ElementsResultsUpdated = false;

            progress.Hide();
            data.FormDeactivated = false;
            // Warnings are rebuilt after the progress window closes; this may switch the tab
            // control to the warnings page.
            UpdateWarningsMessage();

            DataGridFormatFunction.SetAutoSizeModeNone(this.dataGridViewLinksVerifications);
            this.buttonCalculation.Enabled = true;
            return;
        }
        /// <summary>
        /// A double-click on the header row has RowIndex -1 and is ignored. Otherwise the row's
        /// definition selects the link, its notes are written to DM2008Notes.mht in the user
        /// location, and they are shown through DM2008Notes.dll, which sits next to this assembly.
        /// </summary>
        private void dataGridViewLinksVerifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            if (e.RowIndex >= 0)
            {
                Data data = ThisMainExtension.Data;
                string definition = this.dataGridViewLinksVerifications.Rows[row].Cells[0].Value.ToString();

                string path = data.ThisExtension.GetREXEnvironment().GetUserLocation() + @"\DM2008Notes.mht";
                string dllpath = GetAssemblyPath() + @"\DM2008Notes.dll";

                CreateLinkNotes(path, GetLinkIndex(definition));
                ExternalNotes.DisplayNotes(dllpath);
            }
        }
        private void UpdateWarningsMessage()
        {
            Data data = ThisMainExtension.Data;
            this.richTextBoxWarnings.Clear();

            // The warning text is the message manager's output plus an Ω line when Ω is not
            // verified. For example, with no messages and Ω failing, msg becomes "\r\n" followed
            // by the warning, which is non-empty, so tab 1 is selected.
            string msg = data.messageManager.ToString(data.robotApp);
            string newLine = "\r\n";

            //Links
            if (!data.dm2008LinksVerifications.OmegaVerified)
            {
                msg += newLine;
                msg += Texts.Warning_Omega_not_verified + newLine;
            }

            // With no messages and Ω verified the text stays empty, and the box stays cleared with
            // the selected tab unchanged.
            if (msg != "")
            {
                this.richTextBoxWarnings.Text = msg;
                this.tabControlVerifications.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Linear search by Definition that returns the first matching position, or -1 when nothing
        /// matches. For definitions "A", "B", "C", searching for "B" returns 1.
        /// </summary>
        private int GetLinkIndex(string definition)
        {
            int index = 0;
            Data data = ThisMainExtension.Data;

            foreach (DM2008Link link in data.dm2008LinksVerifications.LinksList)
            {
                if (link.Definition == definition)
                    return index;
                else
                    index++;
            }
            return -1;
        }
        /// <summary>
        /// CodeBase is a file URI. UriBuilder.Path gives the percent-escaped path,
        /// UnescapeDataString turns sequences such as %20 back into spaces, and GetDirectoryName
        /// removes the file name.
        /// </summary>
        private string GetAssemblyPath()
        {
            var codeBaseUrl = new System.UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            var codeBasePath = Uri.UnescapeDataString(codeBaseUrl.Path);
            return Path.GetDirectoryName(codeBasePath);
        }
        /// <summary>
        /// The extension supplies the HTML document, the chosen link writes its detailed notes into
        /// it, the document is saved as one single-file archive, and the extension then releases
        /// it.
        /// </summary>
        private void CreateLinkNotes(string fullPath, int linkIndex)
        {
            Data data = ThisMainExtension.Data;

            IXHTMLDocument doc = data.ThisExtension.ROHTMLDocument();

            data.dm2008LinksVerifications.LinksList[linkIndex].CreateDetailedNotes(doc,
                            data.slvCombinationsList, base.ThisExtension.Units);

            doc.SaveAsSingleFile(fullPath);
            data.ThisExtension.ROHTMLReleaseDocument();
        }

        /// <summary>
        /// Writes a centred title and an eleven-column table into the report body. Row 1 is the
        /// header, built with subscripts for the ratios and AddSymbol for the angle columns.
        /// </summary>
        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement docBody = Doc.Body;

            //Title
            docBody.AddHeader(1, Texts.Title_ECC_Members_Verification).AddAttribute("align", "center");
            docBody.AddLineBreak();

            IXHTMLElement div = docBody.AddBlockquote("");
            docBody.AddLineBreak();
            IXHTMLTable table = div.AddTable();
            // The table has 11 columns, one for each grid column.
            table.Columns = 11;

            table.AddRow();
            table.get_Cell(1, 1).AddText(Texts.COLUMN_member);
            table.get_Cell(1, 2).AddText("");
            table.get_Cell(1, 3).AddText("N");table.get_Cell(1, 3).AddSubscript("ed");table.get_Cell(1, 3).AddText("/N");table.get_Cell(1, 3).AddSubscript("pl,rd");
            table.get_Cell(1, 4).AddText(Texts.Column_Combination + " (N)");
            table.get_Cell(1, 5).AddText("V");table.get_Cell(1, 5).AddSubscript("ed");table.get_Cell(1, 5).AddText("/V");table.get_Cell(1, 5).AddSubscript("l,rd");
            table.get_Cell(1, 6).AddText(Texts.Column_Combination + " (V)");
            table.get_Cell(1, 7).AddText("M");table.get_Cell(1, 7).AddSubscript("ed");table.get_Cell(1, 7).AddText("/M");table.get_Cell(1, 7).AddSubscript("l,rd");
            table.get_Cell(1, 8).AddText(Texts.Column_Combination + " (M)");
            table.get_Cell(1, 9).AddSymbol("q");
            table.get_Cell(1, 10).AddSymbol("q");table.get_Cell(1, 10).AddText(" max");
            table.get_Cell(1, 11).AddText(Texts.Column_Combination + " (");table.get_Cell(1, 11).AddSymbol("q");table.get_Cell(1, 11).AddText(")");

            // Table rows and cells are 1-based, and data starts at row 2 under the header. Table
            // column c takes grid cell c-1, except column 2, which shows an image from the
            // matching link's Verified flag rather than the grid's image cell.
            int row = 2;
            Data data = ThisMainExtension.Data;
            int index = 0;
            string linkDefinition = "";
            foreach (DataGridViewRow gridRow in dataGridViewLinksVerifications.Rows)
            {
                table.AddRow();
                linkDefinition = gridRow.Cells[0].Value.ToString();
                table.get_Cell(row, 1).AddText(linkDefinition);
                ImagesFunction.AddImageVerified(
                    table.get_Cell(row, 2), data.dm2008LinksVerifications.LinksList[GetLinkIndex(linkDefinition)].Verified);
                table.get_Cell(row, 3).AddText(gridRow.Cells[2].Value.ToString());
                table.get_Cell(row, 4).AddText(gridRow.Cells[3].Value.ToString());
                table.get_Cell(row, 5).AddText(gridRow.Cells[4].Value.ToString());
                table.get_Cell(row, 6).AddText(gridRow.Cells[5].Value.ToString());
                table.get_Cell(row, 7).AddText(gridRow.Cells[6].Value.ToString());
                table.get_Cell(row, 8).AddText(gridRow.Cells[7].Value.ToString());
                table.get_Cell(row, 9).AddText(gridRow.Cells[8].Value.ToString());
                table.get_Cell(row, 10).AddText(gridRow.Cells[9].Value.ToString());
                table.get_Cell(row, 11).AddText(gridRow.Cells[10].Value.ToString());
                row++;
                index++;
            }

            //Format
            table.AutoFormat(ROHTMLTableFormats.F_RF6SO_Grid8_Accent);
        }
    }
}
