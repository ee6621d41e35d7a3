/*
 * Runs the bracing checks from the verification tab and shows their results: a grid with one row
 * per bracing, omega and storey summary panels, and a warnings tab. The combo box writes
 * CheckOnlyStoreys and CheckStoreys into the shared Data object, and the calculate button reads
 * them back to call CheckConcentricBracings. It then fills the grid from the X, V and diagonal
 * bracing lists and sets the panels. Double-clicking a row finds that bracing by its code in the
 * same lists and writes a notes file for it; the public CreateNotes copies the grid rows into a
 * report table. Both read rows that only a calculation puts in the grid.
 */
using Autodesk.REX.Framework;
using DM2008Steel.DM2008ConcentricBracingFrames;
using DM2008Steel.DM2008GenericBar;
using REX.Common;
using REX.DM2008ConcentricBracings.Resources.Other;
using REX.DM2008ConcentricBracings.Resources.Strings;
using ROHTMLLib;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace REX.DM2008ConcentricBracings.Resources.Dialogs
{
    public partial class SubControlBracingVerifications : REXExtensionControl
    {
        public SubControlBracingVerifications(REX.Common.REXExtension Ext)
            : base(Ext)
        {
            // InitializeComponent has to run first, because the three helpers below work on the
            // controls it creates and InitializeComboBox also writes flags into Data.
            InitializeComponent();

            //Initializacion de la DataGrid
            AddDataGridViewColumns();

            //Initialize ComobBoxRLT
            InitializeComboBox();

            //Initialize Images
            InitializeTextsImages();
        }
        internal Extension ThisMainExtension
        {
            get
            {
                // Plain cast of the base ThisExtension, so it throws InvalidCastException if the
                // extension is not an Extension; the whole control relies on it to reach Data.
                return (Extension)ThisExtension;
            }
        }

        #region DataGridView
        private void AddDataGridViewColumns()
        {
            //Common Election of DataGridView xonmfiguration
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatDataGridView(dataGridViewBracingsVerifications);
            // Fill mode is set while the columns are added and switched back to None at the end,
            // before AutoResizeColumns sizes them from their content; buttonCalculation_Click
            // repeats the same pattern.
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBracingsVerifications);

            //Columns adding
            dataGridViewBracingsVerifications.Columns.Add("ColBracingStorey", Texts.COLUMN_element_num);

            // Column index 1 holds an image cell with an empty header; the width loop below relies
            // on that position.
            DataGridViewColumn colImage = new DataGridViewColumn(new DataGridViewImageCell());
            colImage.HeaderText = "";

            dataGridViewBracingsVerifications.Columns.Add(colImage);

            int colind;

            char lambda = '\u03BB';

            dataGridViewBracingsVerifications.Columns.Add("ColBracingNum", Texts.COLUMN_element_section);
            dataGridViewBracingsVerifications.Columns.Add("ColBracingSection", Texts.COLUMN_element_section_class);
            dataGridViewBracingsVerifications.Columns.Add("ColBracingElementType", Texts.COLUMN_element_material);
            dataGridViewBracingsVerifications.Columns.Add("ColBracingNedOnNplrd", Texts.COLUMN_element_Ned_on_Nplrd);
            // The header text passed here is replaced on the next line by the Greek lambda plus an
            // axis letter, so the grid shows "λy" and "λz" while the notes table keeps the text
            // resources.
            colind = dataGridViewBracingsVerifications.Columns.Add("ColBracingMaterial", Texts.COLUMN_landay);
            dataGridViewBracingsVerifications.Columns[colind].HeaderText = lambda + "y";
            colind = dataGridViewBracingsVerifications.Columns.Add("ColBracingMaterial", Texts.COLUMN_landaz);
            dataGridViewBracingsVerifications.Columns[colind].HeaderText = lambda + "z";

            DataGridViewColumn col = null;

            for (int i = 0; i < dataGridViewBracingsVerifications.Columns.Count; i++)
            {
                col = dataGridViewBracingsVerifications.Columns[i];
                DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.FormatColumns(col, false);

                //Personalization of each column
                if (i == 1)
                {
                    // Index 1 is the narrow image column; every other column starts at 102 pixels
                    // before the auto-resize at the end.
                    col.Width = global::System.Math.Max(22, col.MinimumWidth); // the framework widens a column to its minimum; Mono throws instead
                }
                else
                {
                    col.Width = 102;
                }


                // Indices 5, 6 and 7 are the three numeric result columns (Ned/Npl,rd and the two
                // slenderness values), and only these get click-to-sort.
                if (i == 5 || i == 6 || i == 7)
                {
                    col.SortMode = DataGridViewColumnSortMode.Automatic;
                }
            }

            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBracingsVerifications);
            dataGridViewBracingsVerifications.AutoResizeColumns();  //Autoajustar columnas

        }
        #endregion

        #region Initializations

        private void InitializeTextsImages()
        {
            //Omega
            char omega = '\u03A9';
            // The omega panel takes its title from the Ω character instead of a resource string.
            groupBoxOmega.Text = omega.ToString();

            // Until a calculation runs, the summary labels show "n.a." and the verified or
            // not-verified icons stay hidden; buttonCalculation_Click resets them to this state at
            // the start of each run.
            labelDeltaOmegaVal.Text = "n.a.";
            labelOmegaVerified.Text = "n.a.";
            pictureBoxOmega.Visible = false;

            //Storeys
            labelStoreysVerified.Text = "n.a.";
            pictureBoxStoreys.Visible = false;
        }

        private void InitializeComboBox()
        {
            // The order of these items is what comboBoxVerifications_SelectedIndexChanged maps its
            // indices 0, 1 and 2 to.
            comboBoxVerifications.Items.Add(Texts.ComboBoxBracingsStoreys); //Comprueba arriostramientos y plantas
            comboBoxVerifications.Items.Add(Texts.ComboBoxBracings); //Comprueba arriostramientos
            comboBoxVerifications.Items.Add(Texts.ComboBoxStoreys); //Comprueba plantas
            // The handler is already wired by InitializeComponent, so this assignment also raises
            // SelectedIndexChanged, which writes the same flag values as the lines below.
            comboBoxVerifications.SelectedIndex = 0;

            //Configuracion inlcial de variables que hay que comprobar

            Data data = ((Extension)ThisExtension).Data;

            // Index 0 means both checks: bracings are checked because CheckOnlyStoreys is false,
            // and storeys because CheckStoreys is true.
            data.CheckOnlyStoreys = false;
            data.CheckStoreys = true;
        }
        #endregion

        #region Events

        private void dataGridViewBracingsVerifications_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;

            // RowIndex is -1 for a click on the column header, so only data rows open notes.
            if (e.RowIndex >= 0)    //Es una columna y no la primera fila
            {
                Data data = ((Extension)ThisExtension).Data;
                // Column 0 holds the bracing's definition code, which GetBracing matches against
                // Definition.
                string concentricBracingCode = dataGridViewBracingsVerifications.Rows[rowIndex].Cells[0].Value.ToString();

                // The notes file goes into the user's REX location, while the viewer DLL is loaded
                // from the folder of this assembly.
                string fullPath = data.ThisExtension.GetREXEnvironment().GetUserLocation() + "\\DM2008Notes.mht";

                string libraryNotesDLL = GetAssemblyPath() + "\\DM2008Notes.dll";

                //Creacion de las notas
                CreateNotes(fullPath, GetBracing(concentricBracingCode));

                //Display Notes
                DM2008Steel.DM2008GlobalFunctions.ExternalNotes.DisplayNotes(libraryNotesDLL);
            }
        }

        private void buttonCalculation_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the calculation runs and is turned back on only
            // after the grid, the panels and the layout are updated.
            this.buttonCalculation.Enabled = false;

            //Inicializacion del resultado de la comprobación
            labelDeltaOmegaVal.Text = "n.a.";
            labelOmegaVerified.Text = "n.a.";
            pictureBoxOmega.Visible = false;

            labelStoreysVerified.Text = "n.a.";
            pictureBoxStoreys.Visible = false;

            dataGridViewBracingsVerifications.Rows.Clear();
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeFill(dataGridViewBracingsVerifications);

            Data data = ThisMainExtension.Data;
            // A new BarMessageManager for every run, so messages from an earlier calculation are
            // not carried over.
            data.messageManager = new DM2008Steel.DM2008BarMessageManager.BarMessageManager();

            IREXProgress progress = ThisMainExtension.System.SystemBase.Tools.Progress;
            // The progress window is passed to CheckConcentricBracings and hidden again once the
            // results are on screen.
            progress.Show(ThisMainExtension.GetWindowForParent());


            //Calculo de las comprobaciones
            data.concentricBracingVerifications.CheckConcentricBracings(
                                                                    data.NumOfDivisionPoint,
                                                                    data.storeyList,
                                                                    !data.CheckOnlyStoreys,    //Si solo se comprueban las plantas no se comprueban los arriostramientos
                                                                    data.CheckStoreys,
                                                                    data.DirectionTolerance,
                                                                    progress,
                                                                    data.ConsiderSignForTensionBracings);

            //Dado que los esfuerzos y los resultados de los arriostramientos depende de si hay al menos 3 plantas, entonces calculamos lo indicado cuando los arriostramientos de la misma barra aparecen juntos
            bool moreThanTwoStoreys = data.storeyList.Count > 2;
            // With three storeys, Count is 3 and moreThanTwoStoreys is true; with two it is false,
            // and each bracing formats its results for that case.
            if (!data.CheckOnlyStoreys)
            {
                foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.XConcentricBracingList)
                {
                    // Rows are added in the order X, V, diagonal; GetBracing searches the lists in
                    // that same order.
                    dataGridViewBracingsVerifications.Rows.Add(conBracing.ToDataGridViewResults(moreThanTwoStoreys, ThisExtension.Units));
                }
                foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.VConcentricBracingList)
                {
                    dataGridViewBracingsVerifications.Rows.Add(conBracing.ToDataGridViewResults(moreThanTwoStoreys, ThisExtension.Units));
                }
                foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.DiagonalConcentricBracingList)
                {
                    dataGridViewBracingsVerifications.Rows.Add(conBracing.ToDataGridViewResults(moreThanTwoStoreys, ThisExtension.Units));
                }

                // These two flags are set only when bracings were checked, not on a storeys-only
                // run.
                data.BracingFirstCalculationDone = true;
                data.ResultsUpdated = true;


                //Omega de los arriostramientos verificado o no
                pictureBoxOmega.Visible = true;
                // The omega panel shows results only when bracings were checked; on a storeys-only
                // run it returns to "n.a." with no image.
                if (data.concentricBracingVerifications.OmegaVerified)
                {
                    pictureBoxOmega.Image = Images.Verified;
                }
                else
                {
                    pictureBoxOmega.Image = Images.NotVerified;
                }
                labelDeltaOmegaVal.Text = DM2008Steel.DM2008GlobalFunctions.FormatFunctions.FormatValue(
                                                                                            ThisExtension.Units,
                                                                                            data.concentricBracingVerifications.GetMaxDeltaOmegaPercent,
                                                                                            EUnitType.Other_Coefficient,
                                                                                            false);

                labelOmegaVerified.Text = data.concentricBracingVerifications.OmegaVerified ? Texts.Verified : Texts.NotVerified;
            }
            else
            {
                pictureBoxOmega.Visible = false;
                pictureBoxOmega.Image = null;
                labelDeltaOmegaVal.Text = "n.a.";
                labelOmegaVerified.Text = "n.a.";
            }
            //Plantas verificadas o no verificadas
            if (data.CheckStoreys)
            {
                // When storeys are not checked, this panel stays as the reset at the start of the
                // click left it: hidden image and "n.a.".
                labelStoreysVerified.Text = data.concentricBracingVerifications.StoreysVerified ? Texts.Verified : Texts.NotVerified;
                pictureBoxStoreys.Visible = true;
                if (data.concentricBracingVerifications.StoreysVerified)
                {
                    pictureBoxStoreys.Image = Images.Verified;
                }
                else
                {
                    pictureBoxStoreys.Image = Images.NotVerified;
                }
            }


            progress.Hide();

            ////Warnings
            UpdateWarningsMessage();

            //Selección del layout, dependiendo de si se comprueban solo las plantas
            if (data.CheckOnlyStoreys)
            {
                // A storeys-only run leaves the grid empty, so the view switches to layout "L3".
                ThisExtension.Layout.SelectLayout("L3"); //Selecciona la hoja 3. En el caso de comprobar todo o solo los arriostramientos no hace falta cambiar la hoja (la primera hoja ya está seleccionada)
            }

            //Autoajustar columnas
            DM2008Steel.DM2008GlobalFunctions.DataGridFormatFunction.SetAutoSizeModeNone(dataGridViewBracingsVerifications);
            dataGridViewBracingsVerifications.AutoResizeColumns();  //Autoajustar columnas


            this.buttonCalculation.Enabled = true;

            // Cleared after every completed run, whatever the chosen checks were.
            data.FormDeactivated = false;
        }

        private void UpdateWarningsMessage()
        {
            Data data = ThisMainExtension.Data;
            // Cleared first so that a run with no warnings does not keep the text from an earlier
            // run.
            richTextBoxWarnings.Clear();
            string warnings = data.concentricBracingVerifications.Warnings;



            if (warnings != "")
            {
                richTextBoxWarnings.Text = warnings;
                // Index 1 is tabPage2, which holds the warnings box, so non-empty warnings bring
                // that tab to the front.
                tabControlVerifications.SelectedIndex = 1;  //Selecciona la pestaña de advertencias
            }
        }

        #endregion

        /// <summary>
        /// Devuelve el arriostramiento con la definición definition
        /// </summary>
        /// <param name="definition"></param>
        /// <returns></returns>
        private DM2008ConcentricBracing GetBracing(string definition)
        {
            Data data = ThisMainExtension.Data;
            // Returns the first bracing whose Definition equals the code, or null if no list has a
            // match.
            foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.XConcentricBracingList)
            {
                if (conBracing.Definition == definition)
                {
                    return conBracing;
                }
            }

            foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.VConcentricBracingList)
            {
                if (conBracing.Definition == definition)
                {
                    return conBracing;
                }
            }
            foreach (DM2008ConcentricBracing conBracing in data.concentricBracingVerifications.DiagonalConcentricBracingList)
            {
                if (conBracing.Definition == definition)
                {
                    return conBracing;
                }
            }

            return null;
        }
        private string GetAssemblyPath()
        {
            // CodeBase is a file URI, so its path is escaped; for a folder with a space,
            // UriBuilder.Path holds "%20" and UnescapeDataString turns it back into a space before
            // GetDirectoryName removes the file name.
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;               //Devuelve la URI, que indica el ensamblado actual
            var uriPath = new UriBuilder(codeBase);
            return System.IO.Path.GetDirectoryName(Uri.UnescapeDataString(uriPath.Path));

        }
        private void CreateNotes(string fullPath, DM2008ConcentricBracing bracing)
        {
            Data data = ThisMainExtension.Data;

            // The document comes from the extension and is released by it at the end, after
            // SaveAsSingleFile has written it to fullPath.
            IXHTMLDocument doc = data.ThisExtension.ROHTMLDocument();

            // This call takes the storey-count flag from storeyList itself, not from the
            // storeyList.Count > 2 test that buttonCalculation_Click uses for the grid.
            bracing.CreateNotes(doc, data.storeyList.MoreThanTwoStoreys, ThisExtension.Units);

            doc.SaveAsSingleFile(fullPath);

            data.ThisExtension.ROHTMLReleaseDocument();
        }

        private void comboBoxVerifications_SelectedIndexChanged(object sender, EventArgs e)
        {
            Data data = ThisMainExtension.Data;
            // Index 0 checks bracings and storeys, index 1 only bracings, and any other index only
            // storeys; buttonCalculation_Click passes !CheckOnlyStoreys as the bracing switch.
            if (comboBoxVerifications.SelectedIndex == 0)   //Comprobar arriostramientos y plantas
            {
                data.CheckOnlyStoreys = false;
                data.CheckStoreys = true;
            }
            else if (comboBoxVerifications.SelectedIndex == 1)    //Comprobar arriostramientos
            {
                data.CheckOnlyStoreys = false;
                data.CheckStoreys = false;
            }
            else   //Comprobar plantas
            {
                data.CheckOnlyStoreys = true;
                data.CheckStoreys = true;
            }
        }

        public void CreateNotes(IXHTMLDocument Doc)
        {
            IXHTMLElement eBody = Doc.Body;

            IXHTMLElement eH1 = eBody.AddHeader(1, Texts.Title_CBF_Links);
            eH1.AddAttribute("align", "center");

            eBody.AddLineBreak();

            // The table has 8 columns, one for each grid column; table rows and cells are 1-based,
            // and row 1 is the header.
            IXHTMLTable eTableVerif = eBody.AddBlockquote("").AddTable();
            eTableVerif.Columns = 8;
            eTableVerif.AddRow();
            eTableVerif.get_Cell(1, 1).AddText(Texts.COLUMN_element_num);
            eTableVerif.get_Cell(1, 2).AddText("");
            eTableVerif.get_Cell(1, 3).AddText(Texts.COLUMN_element_section);
            eTableVerif.get_Cell(1, 4).AddText(Texts.COLUMN_element_section_class);
            eTableVerif.get_Cell(1, 5).AddText(Texts.COLUMN_element_material);
            eTableVerif.get_Cell(1, 6).AddText("N");
            // The Ned/Npl,rd header is assembled from text and subscript pieces in the same cell.
            eTableVerif.get_Cell(1, 6).AddSubscript("ed");
            eTableVerif.get_Cell(1, 6).AddText("/N");
            eTableVerif.get_Cell(1, 6).AddSubscript("pl,rd");
            eTableVerif.get_Cell(1, 7).AddText(Texts.COLUMN_landay);
            eTableVerif.get_Cell(1, 8).AddText(Texts.COLUMN_landaz);

            // Data rows start at table row 2, after the header; with three grid rows they become
            // rows 2, 3 and 4.
            int i = 2;   //Es 1 cuando no se cuenta con la cabecera

            Data data = ((Extension)ThisExtension).Data;
            int j = 0;
            int numBracingsX = data.concentricBracingVerifications.XConcentricBracingList.Count;
            int numBracingsV = data.concentricBracingVerifications.VConcentricBracingList.Count;
            string concentricBracingCode = "";
            foreach (DataGridViewRow row in dataGridViewBracingsVerifications.Rows)
            {
                // Each grid row gets a new table row before its cells are written.
                eTableVerif.AddRow();
                concentricBracingCode = row.Cells[0].Value.ToString();
                eTableVerif.get_Cell(i, 1).AddText(concentricBracingCode);
                // The image column of the grid is not copied; cell 2 gets a verified or
                // not-verified image from the bracing found by its code.
                DM2008Steel.DM2008GlobalFunctions.ImagesFunction.AddImageVerified(eTableVerif.get_Cell(i, 2), GetBracing(concentricBracingCode).Verified);

                // Grid cells 2 to 7 map to table columns 3 to 8, one column to the right because
                // grid indices start at 0.
                eTableVerif.get_Cell(i, 3).AddText(row.Cells[2].Value.ToString());
                eTableVerif.get_Cell(i, 4).AddText(row.Cells[3].Value.ToString());
                eTableVerif.get_Cell(i, 5).AddText(row.Cells[4].Value.ToString());
                eTableVerif.get_Cell(i, 6).AddText(row.Cells[5].Value.ToString());
                eTableVerif.get_Cell(i, 7).AddText(row.Cells[6].Value.ToString());
                eTableVerif.get_Cell(i, 8).AddText(row.Cells[7].Value.ToString());

                i = i + 1;
                j = j + 1;
            }
            eTableVerif.AutoFormat(ROHTMLTableFormats.rohtmlTableRawGrid3);
        }
    }
}
