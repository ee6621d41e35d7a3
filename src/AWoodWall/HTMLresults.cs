/*
 * Turns a calculated Floor into one HTML report, built through the host's HTML document object and
 * saved in a dedicated temporary folder. GenerateHtml runs the floor calculation and returns its
 * error text if there is one. Otherwise it calls the table writers in a fixed order, each guarded
 * by one of the public boolean flags, and then saves. Each writer appends a bold heading, a
 * bordered table whose first row is the header, and a line break to the shared document, and most
 * size the table by counting items before filling rows. The result sections for frontages,
 * internal forces and reactions recalculate the floor per combination, case or frontage just
 * before reading values, because those values hold only the last calculation.
 */
using System.IO;
using REX.AWoodWall.Resources.Strings;
using ROHTMLLib;

namespace REX.AWoodWall
{
    /// <summary>
    /// Builds one HTML report from a Floor and saves it to a fixed file in a per-user temporary
    /// folder. The public flags choose which sections are written, and each section is appended in
    /// the order GenerateHtml calls it.
    /// </summary>
    class HTMLresults : System.IDisposable
    {
        /// <summary>
        /// Raw paragraph tags written with AddValue around each cell's content, so every cell opens
        /// and closes its own aligned paragraph.
        /// </summary>
        private const string PARAGRAPH_CENTER_BEGIN= "<p align=\"center\">";
        /// <summary>
        /// Most numeric cells use this right alignment, while names, labels and ids are centred.
        /// Some numeric columns, such as the anchorage, opening, wind and reaction values, are
        /// centred as well.
        /// </summary>
        private const string PARAGRAPH_RIGHT_BEGIN = "<p align=\"right\">";
        /// <summary>
        /// Closes either opening tag. Each cell writes exactly one begin tag and one end tag, so
        /// the three AddValue calls per cell must stay paired.
        /// </summary>
        private const string PARAGRAPH_END = "</p>";

        /// <summary>
        /// Kept by reference, so calculations run during generation act on the caller's Floor
        /// itself.
        /// </summary>
        private Floor mFlr;

        /// <summary>
        /// Every table is appended to this single document, so calling GenerateHtml twice on one
        /// instance adds the sections again after the first set.
        /// </summary>
        private IXHTMLDocument mDoc;

        #region public fields
        /// <summary>
        /// Input-data flags. Each true flag makes GenerateHtml write the matching input section.
        /// Every flag starts as true, so a new instance writes all sections unless the caller
        /// clears flags before calling GenerateHtml.
        /// </summary>
        public bool DataGeom = true;
        public bool DataStud = true;
        /// <summary>
        /// Panel table for every assembly. It has no empty-list check, so a floor without
        /// assemblies still gets a heading and a header-only table.
        /// </summary>
        public bool DataPanel = true;
        public bool DataConn = true;
        public bool DataOpen = true;
        /// <summary>
        /// Covers three load tables: concentrated, uniform and wind. Each of them is still skipped
        /// when the floor has no load of its own type, so true here can add nothing.
        /// </summary>
        public bool DataLoad = true;
        /// <summary>
        /// Result flags. They follow the same rule as the input flags, and their sections are
        /// always written after every input section.
        /// </summary>
        public bool ResGlobal = true;
        public bool ResFrontage = true;
        /// <summary>
        /// Even when true, this section adds nothing if the floor has no wall assemblies.
        /// </summary>
        public bool ResWallAss = true;
        public bool ResWall = true;
        public bool ResWallPanels = true;
        /// <summary>
        /// Writes rows only for combinations that are active and hold a wind load. With none, the
        /// section adds nothing.
        /// </summary>
        public bool ResFrontageCoeff = true;
        /// <summary>
        /// Produces one table per wall assembly, each recalculating frontages for every qualifying
        /// combination, case and frontage.
        /// </summary>
        public bool ResInternalForces = true;
        /// <summary>
        /// Produces an extreme-reaction table and then a per-combination reaction table for each
        /// assembly, recalculating reactions on the floor as it goes.
        /// </summary>
        public bool ResWallReactions = true;
        #endregion

        /// <summary>
        /// The report language comes from the host application's control language, so localized
        /// Texts and the document follow the same setting.
        /// </summary>
        public HTMLresults(ref Floor _Floor, Extension _Ext)
        {
            // Holds the object reference taken from the caller's variable. Assigning a different
            // Floor to that variable later does not change which floor this instance reports on.
            mFlr = _Floor;
            // Creates the one document that every table writer appends to. It lives for the whole
            // instance and is saved by GenerateHtml.
            mDoc = _Ext.ROHTMLDocument();
            // The control language value is cast to short to fit the document's Language property.
            mDoc.Language = (short)_Ext.ThisApplication.Context2.Control.Language;
        }
        /// <summary>
        /// Returns the report folder and creates it, and the parent temp folder when needed, so
        /// callers can write into it straight away.
        /// </summary>
        public string getTempPath()
        {
            // Get the temporary folder.
            string temppath = System.Environment.GetEnvironmentVariable("temp");
            // Falls back to the Temp folder beside LocalApplicationData when the "temp"
            // environment variable is unset or names a missing folder.
            if (Directory.Exists(temppath) == false) {
                // GetFullPath resolves the ".." segment. For example, a LocalApplicationData of
                // ...\AppData\Local combined with ..\Temp becomes ...\AppData\Temp.
                temppath = System.IO.Path.GetFullPath(
                    System.IO.Path.Combine(
                        System.Environment.GetFolderPath(
                            System.Environment.SpecialFolder.LocalApplicationData),
                        @"..\Temp"));
                // The fallback folder is created when it is missing, so the subfolder below always
                // has an existing parent.
                if (Directory.Exists(temppath) == false) {
                    Directory.CreateDirectory(temppath);
                }
            }
            // The report gets its own subfolder, so Clean can delete the whole folder without
            // touching other temporary files.
            temppath += @"\AWoodWall Temp";
            // This check runs on every call. Every caller, Clean and GenerateHtml included, gets
            // the subfolder created again if it has been deleted.
            if (Directory.Exists(temppath) == false) {
                Directory.CreateDirectory(temppath);
            }
            // Return an updated path name.
            return temppath;
        }
        /// <summary>
        /// Deletes the report folder and everything in it. Returns false when the folder is missing
        /// or the delete throws, for example when a file is still open.
        /// </summary>
        public bool Clean()
        {
            // Cleaning the temporary folder by deleting it with all its content.
            string temppath = getTempPath();
            // getTempPath has just created the folder if it was missing, so this test normally
            // succeeds and the delete that follows removes whatever is inside, even nothing.
            if (Directory.Exists(temppath)) {
                try {
                    // The recursive delete removes the saved report and anything else in the
                    // subfolder. The next getTempPath call recreates an empty folder.
                    Directory.Delete(temppath, true);
                    return true;
                } catch {
                    // Any exception, such as a locked file, is caught and reported only as false.
                    // The caller gets no reason.
                    return false;
                }
            } else
                return false;
        }
        /// <summary>
        /// Recalculates the floor, then appends the selected sections in a fixed order and saves
        /// the document as AWoodWallHtmlRes.htm.
        /// </summary>
        public string GenerateHtml()
        {
            // string variable used to report an error, if there is one.
            string error = "";
            // Runs before any table is written, so input and result tables read values from this
            // same calculation.
            mFlr.Calculate(ref error);
            // A calculation error ends generation before any table is appended or any file is
            // saved. The error text becomes the return value, so a non-empty result means failure.
            if (error != "") return error;
            // Generate html        
            string html = "";
            // tables
            if (DataGeom) TableWallAssGeom();
            if (DataStud) TableStuds();
            if (DataPanel) TablePanels();
            // Connections and anchorage share one flag, so they are always shown or hidden
            // together.
            if (DataConn) { TableConnections(); TableAncorage(); }
            if (DataOpen) TableOpenings();
            // The three load tables are written together, concentrated first, then uniform, then
            // wind.
            if (DataLoad)
            {
                TableConcentratedLoads();
                TableUniformLoads();
                TableHorizontalWindLoads();
            }
            // Result sections follow. TableWallPanels, TableFrontageRes, InternalForcesForWallAss
            // and WallsReactions each call a Floor calculation method and read values right after
            // it, so their relative order decides which calculation the later tables see.
            if (ResGlobal) TableGlobalResults();
            if (ResFrontage) TableFrontage();
            if (ResWallAss) TableWallAssRes();
            if (ResWall) TableWallsRes();
            if (ResWallPanels) TableWallPanels();
            if (ResFrontageCoeff) TableFrontageRes();
            if (ResInternalForces) InternalForcesForWallAss();
            if (ResWallReactions) WallsReactions();
            // Save the html file in the temporary folder.
            mDoc.Save(getTempPath() + @"\AWoodWallHtmlRes.htm");
            // On success this returns the empty string that html was initialised with, which is
            // the same value that signals no error. The report itself exists only as the saved
            // file.
            return html;
        }
        // Preparing the tables with paragraph alignments.
        private void TableWallAssGeom()
        {
            // The heading comes from the localized resources, and a line break keeps the table on
            // the next line.
            mDoc.Body.AddTextBold(Texts.tbWaGeom);
            mDoc.Body.AddLineBreak();

            // Table of wall assemblies
            XHTMLTable tabel = mDoc.Body.AddTable();
            // Marking one header row means data rows start at row 2. Cell indices in get_Cell are
            // 1-based, row first, then column.
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // Row count is the header plus one per assembly. The row counter below starts at 2 and
            // must stay within this count.
            tabel.Rows = mFlr.WallAssemblies.Count + 1;
            tabel.Columns = 4;
            // Header row: column 1 names the assembly. Columns 2 to 4 add a second line with the
            // unit in metres.
            IXHTMLElement c = tabel.get_Cell(1, 1);
            // alignament and text in the corresponding cell 
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaGeomCol1);
            c.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddText(Texts.tbWaGeomCol2);
            c1.AddLineBreak();
            c1.AddText("[m]");
            c1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c2 = tabel.get_Cell(1, 3);
            c2.AddValue(PARAGRAPH_CENTER_BEGIN);
            c2.AddText(Texts.tbWaGeomCol3);
            c2.AddLineBreak();
            c2.AddText("[m]");
            c2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c3 = tabel.get_Cell(1, 4);
            c3.AddValue(PARAGRAPH_CENTER_BEGIN);
            c3.AddText(Texts.tbWaGeomCol4);
            c3.AddLineBreak();
            c3.AddText("[m]");
            c3.AddValue(PARAGRAPH_END);
            
            // j is the row for the next assembly. Starting at 2 skips the header, so the Nth
            // assembly in the list lands in row N+1, for example the third in row 4.
            int j = 2;
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                IXHTMLElement c4 = tabel.get_Cell(j, 1);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                // The name is written as given, between the centring tags.
                c4.AddValue(w.Name);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(j, 2);
                c5.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Lengths are shown in metres with three decimals, for example 2.5 -> "2.500".
                c5.AddValue(w.Length.ToString("#0.000"));
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(j, 3);
                c6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Height and CalcHeight use the same three-decimal format. The "0" before the
                // point keeps a leading digit, so 0.25 prints as "0.250".
                c6.AddValue(w.Height.ToString("#0.000"));
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(j, 4);
                c7.AddValue(PARAGRAPH_RIGHT_BEGIN);
                c7.AddValue(w.CalcHeight.ToString("#0.000"));
                c7.AddValue(PARAGRAPH_END);
                j++;
            }
            // A line break after each table keeps the next heading on its own line. Every writer
            // ends this way.
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// Writes one separate stud table for each wall assembly, in list order.
        /// </summary>
        private void TableStuds()
        {
            // Each assembly gets its own heading and table. An empty assembly list writes nothing
            // for this section, not even a heading.
            foreach (WallAssembly w in mFlr.WallAssemblies)
                TableWallAssStud(w);
        }
        private void TableWallAssStud(WallAssembly _wlAss)
        {
            // The heading is the localized title, a space and the assembly name, so the tables can
            // be told apart.
            mDoc.Body.AddTextBold(Texts.tbWaStud + " " + _wlAss.Name);
            mDoc.Body.AddLineBreak();
            // Table of wall studs 
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // Eight rows: the header plus seven stud kinds, matching the seven cases of the switch
            // below.
            tabel.Rows = 8;
            // Six columns: stud kind, two section dimensions in metres, the rotation label, the
            // material name and the density in kg/m3.
            tabel.Columns = 6;
            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol1);
            c.AddValue(PARAGRAPH_END);
            
            c = tabel.get_Cell(1, 2);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol2);
            c.AddLineBreak();
            c.AddText("[m]");
            c.AddValue(PARAGRAPH_END);
            
            c = tabel.get_Cell(1, 3);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol3);
            c.AddLineBreak();
            c.AddText("[m]");
            c.AddValue(PARAGRAPH_END);
            
            c = tabel.get_Cell(1, 4);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol4);
            c.AddValue(PARAGRAPH_END);
            
            c = tabel.get_Cell(1, 5);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol5);
            c.AddValue(PARAGRAPH_END);
            
            c = tabel.get_Cell(1, 6);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbWaStudCol6);
            c.AddLineBreak();
            c.AddText("[kg/m3]");
            c.AddValue(PARAGRAPH_END);
            
            // The row index is the StudSet index plus 2, so StudSet entry 0 goes to row 2. An
            // index above 6 leaves the kind label empty and falls outside the eight rows.
            for (int i = 0; i < _wlAss.Settings.StudSet.GetLength(0); i++) {
                // Reset for every row, so a label never carries over from the previous stud entry.
                string type = "";
                switch (i)
                {
                    case 0: type = Texts.tbStudType1;
                        break;
                    case 1: type = Texts.tbStudType2;
                        break;
                    case 2: type = Texts.tbStudType3;
                        break;
                    case 3: type = Texts.tbStudType4;
                        break;
                    case 4: type = Texts.tbStudType5;
                        break;
                    case 5: type = Texts.tbStudType6;
                        break;
                    case 6: type = Texts.tbStudType7;
                        break;
                }
                
                c = tabel.get_Cell(i + 2, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(type);
                c.AddValue(PARAGRAPH_END);
                
                c = tabel.get_Cell(i + 2, 2);
                c.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Section height and width use three decimals, matching the metre headers, for
                // example 0.12 -> "0.120".
                c.AddValue(_wlAss.Settings.StudSet[i].Section.Height.ToString("#0.000"));
                c.AddValue(PARAGRAPH_END);
                
                c = tabel.get_Cell(i + 2, 3);
                c.AddValue(PARAGRAPH_RIGHT_BEGIN);
                c.AddValue(_wlAss.Settings.StudSet[i].Section.Width.ToString("#0.000"));
                c.AddValue(PARAGRAPH_END);
                
                c = tabel.get_Cell(i + 2, 4);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                // The Yes/No text comes from the localized resources rather than from the
                // boolean's own string form.
                if (_wlAss.Settings.StudSet[i].Section.IsRotated)
                    c.AddText(Texts.tbStudIsRotated);
                else
                    c.AddText(Texts.tbStudIsRotatedNot);
                c.AddValue(PARAGRAPH_END);
                
                c = tabel.get_Cell(i + 2, 5);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(_wlAss.Settings.StudSet[i].Material.Name);
                c.AddValue(PARAGRAPH_END);
                
                c = tabel.get_Cell(i + 2, 6);
                c.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Density uses two decimals, for example 420 -> "420.00".
                c.AddValue(_wlAss.Settings.StudSet[i].Material.Ro.ToString("#0.00"));
                c.AddValue(PARAGRAPH_END);
            }
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// One row per assembly, holding both the external and the internal panel material.
        /// </summary>
        private void TablePanels()
        {
            mDoc.Body.AddTextBold(Texts.tbPanel);
            mDoc.Body.AddLineBreak();
            // Table of every wall assembly and his panels
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // One row per assembly plus the header. An empty list gives a header-only table.
            tabel.Rows = mFlr.WallAssemblies.Count + 1;
            // Ten columns: name, panel length and height, panel side, then name, thickness and
            // density for the external material, then the same three for the internal material.
            tabel.Columns = 10;

            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbPanelCol1);
            c.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddText(Texts.tbPanelCol2);
            c1.AddLineBreak();
            c1.AddText("[m]");
            c1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c2 = tabel.get_Cell(1, 3);
            c2.AddValue(PARAGRAPH_CENTER_BEGIN);
            c2.AddText(Texts.tbPanelCol3);
            c2.AddLineBreak();
            c2.AddText("[m]");
            c2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c3 = tabel.get_Cell(1, 4);
            c3.AddValue(PARAGRAPH_CENTER_BEGIN);
            c3.AddText(Texts.tbPanelCol4);
            c3.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c4 = tabel.get_Cell(1, 5);
            c4.AddValue(PARAGRAPH_CENTER_BEGIN);
            c4.AddText(Texts.tbPanelCol5);
            c4.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c5 = tabel.get_Cell(1, 6);
            c5.AddValue(PARAGRAPH_CENTER_BEGIN);
            c5.AddValue(Texts.tbPanelCol6);
            c5.AddLineBreak();
            c5.AddText("[mm]");
            c5.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c6 = tabel.get_Cell(1, 7);
            c6.AddValue(PARAGRAPH_CENTER_BEGIN);
            c6.AddValue(Texts.tbPanelCol7);
            c6.AddLineBreak();
            c6.AddText("[kg/m3]");
            c6.AddValue(PARAGRAPH_END);
            
            IXHTMLElement cZ = tabel.get_Cell(1, 8);
            cZ.AddValue(PARAGRAPH_CENTER_BEGIN);
            cZ.AddText(Texts.tbPanelCol8);
            cZ.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c7 = tabel.get_Cell(1, 9);
            c7.AddValue(PARAGRAPH_CENTER_BEGIN);
            c7.AddValue(Texts.tbPanelCol9);
            c7.AddLineBreak();
            c7.AddText("[mm]");
            c7.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c8 = tabel.get_Cell(1, 10);
            c8.AddValue(PARAGRAPH_CENTER_BEGIN);
            c8.AddValue(Texts.tbPanelCol10);
            c8.AddLineBreak();
            c8.AddText("[kg/m3]");
            c8.AddValue(PARAGRAPH_END);
            
            int j = 2;
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                IXHTMLElement c9 = tabel.get_Cell(j, 1);
                c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                c9.AddValue(w.Name);
                c9.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d1 = tabel.get_Cell(j, 2);
                d1.AddValue(PARAGRAPH_RIGHT_BEGIN);
                d1.AddValue(w.PanelLength.ToString("#0.000"));
                d1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d2 = tabel.get_Cell(j, 3);
                d2.AddValue(PARAGRAPH_RIGHT_BEGIN);
                d2.AddValue(w.PanelHeight.ToString("#0.000"));
                d2.AddValue(PARAGRAPH_END);
                
                string panType = "";
                // Both flags set gives "internal and external". Only internal gives "internal".
                // Every other case, including neither flag set, is labelled external.
                if (w.InternalPanels && w.ExternalPanels)
                    panType = Texts.tbPanelIntExt;
                else if (w.InternalPanels )
                    panType = Texts.tbPanelInt;
                else 
                    panType = Texts.tbPanelExt;
                
                IXHTMLElement d3 = tabel.get_Cell(j, 4);
                d3.AddValue(PARAGRAPH_CENTER_BEGIN);
                d3.AddValue(panType);
                d3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d4 = tabel.get_Cell(j, 5);
                d4.AddValue(PARAGRAPH_CENTER_BEGIN);
                // Both panel materials are read whatever the side label says, so every assembly
                // needs both material objects present for this table to be written.
                d4.AddValue(w.ExternalPanelMaterial.Name);
                d4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d5 = tabel.get_Cell(j, 6);
                d5.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Thickness is held in metres and shown in millimetres with no decimals, for
                // example 0.015 -> "15".
                d5.AddValue((w.ExternalPanelMaterial._Thickness * 1000).ToString("#0"));
                d5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d6 = tabel.get_Cell(j, 7);
                d6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                d6.AddValue(w.ExternalPanelMaterial.Ro.ToString("#0.00"));
                d6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d7 = tabel.get_Cell(j, 8);
                d7.AddValue(PARAGRAPH_CENTER_BEGIN);
                d7.AddValue(w.InternalPanelMaterial.Name);
                d7.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d8 = tabel.get_Cell(j, 9);
                d8.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Same metre-to-millimetre conversion as the external thickness, for example 0.012
                // -> "12".
                d8.AddValue((w.InternalPanelMaterial._Thickness * 1000).ToString("#0"));
                d8.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d9 = tabel.get_Cell(j, 10);
                d9.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Internal panel density uses two decimals, like the external one.
                d9.AddValue(w.InternalPanelMaterial.Ro.ToString("#0.00"));
                d9.AddValue(PARAGRAPH_END);
                j++;
            }
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// Fastener data per assembly. The fastener kind is shown as nails, and any other
        /// ConnectionType is shown as staples.
        /// </summary>
        private void TableConnections()
        {
            mDoc.Body.AddTextBold(Texts.tbConn);
            mDoc.Body.AddLineBreak();
            // Table of wall assemblies and their connections
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // Sized by the assembly count only. With no assemblies, the heading and the header row
            // are still written.
            tabel.Rows = mFlr.WallAssemblies.Count + 1;
            // Six columns: name, fastener kind, connection name, diameter in millimetres, and the
            // regular and intermediate spacings in metres.
            tabel.Columns = 6;
            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbConnCol1);
            c.AddValue(PARAGRAPH_END);
           
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddText(Texts.tbConnCol2);
            c1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c2 = tabel.get_Cell(1, 3);
            c2.AddValue(PARAGRAPH_CENTER_BEGIN);
            c2.AddText(Texts.tbConnCol3);
            c2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c3 = tabel.get_Cell(1, 4);
            c3.AddValue(PARAGRAPH_CENTER_BEGIN);
            c3.AddText(Texts.tbConnCol4);
            c3.AddLineBreak();
            c3.AddText("[mm]");
            c3.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c4 = tabel.get_Cell(1, 5);
            c4.AddValue(PARAGRAPH_CENTER_BEGIN);
            c4.AddText(Texts.tbConnCol5);
            c4.AddLineBreak();
            c4.AddText("[m]");
            c4.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c5 = tabel.get_Cell(1, 6);
            c5.AddValue(PARAGRAPH_CENTER_BEGIN);
            c5.AddText(Texts.tbConnCol6);
            c5.AddLineBreak();
            c5.AddText("[m]");
            c5.AddValue(PARAGRAPH_END);
            
            int j = 2;
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                IXHTMLElement c6 = tabel.get_Cell(j, 1);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(w.Name);
                c6.AddValue(PARAGRAPH_END);
                
                string connType = "";
                if (w.ConnectionSettings.ConnectionType == Connection.ConnType.Nails)
                    connType = Texts.tbConnNails;
                else 
                    connType = Texts.tbConnStaples;
                
                IXHTMLElement c7 = tabel.get_Cell(j, 2);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(connType);
                c7.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c8 = tabel.get_Cell(j, 3);
                c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                // The connection name is shown as held in ConnectionSettings, centred.
                c8.AddValue(w.ConnectionSettings.Name);
                c8.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c9 = tabel.get_Cell(j, 4);
                c9.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Diameter is converted from metres to millimetres, for example 0.0031 -> 3.1. It
                // is written without a format string, so it uses default number formatting.
                c9.AddValue(w.ConnectionSettings.Diameter  * 1000);
                c9.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d1 = tabel.get_Cell(j, 5);
                d1.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // Spacings are written unformatted and in metres, matching the "[m]" headers.
                d1.AddValue(w.ConnectionSettings.SpacingRegular);
                d1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement d2 = tabel.get_Cell(j, 6);
                d2.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // The intermediate spacing is written unformatted, like the regular spacing.
                d2.AddValue(w.ConnectionSettings.SpacingIntermediate);
                d2.AddValue(PARAGRAPH_END);
                j++;
            }
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// Anchorage per assembly. Diameter is converted to millimetres. Stiffness and count per
        /// metre are written as stored.
        /// </summary>
        private void TableAncorage()
        {
            mDoc.Body.AddTextBold(Texts.tbAnchorage);
            mDoc.Body.AddLineBreak();
            // Table of wall assemblies and their anchorage
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // One row per assembly plus the header, with no empty-list check.
            tabel.Rows = mFlr.WallAssemblies.Count + 1;
            // Four columns: name, anchor diameter in millimetres, anchor stiffness in N/m, and
            // anchors per metre.
            tabel.Columns = 4;
            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddText(Texts.tbAnchorageCol1);
            c.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddText(Texts.tbAnchorageCol2);
            c1.AddLineBreak();
            c1.AddText("[mm]");
            c1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c2 = tabel.get_Cell(1, 3);
            c2.AddValue(PARAGRAPH_CENTER_BEGIN);
            c2.AddText(Texts.tbAnchorageCol3);
            c2.AddLineBreak();
            c2.AddText("[N/m]");
            c2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c3 = tabel.get_Cell(1, 4);
            c3.AddValue(PARAGRAPH_CENTER_BEGIN);
            c3.AddText(Texts.tbAnchorageCol4);
            c3.AddValue(PARAGRAPH_END);
            
            int j = 2;
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                IXHTMLElement c4 = tabel.get_Cell(j, 1);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(w.Name);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(j, 2);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                // Multiplied by 1000 to match the [mm] header. It is written without a format
                // string and centred, unlike the right-aligned diameter in the connections table.
                c5.AddValue(w.ConnectionSettings.AnchorDimeter * 1000);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(j, 3);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                // Stiffness is written as stored, in the N/m unit shown in the header.
                c6.AddValue(w.ConnectionSettings.AnchorStiffness);
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(j, 4);
                c7.AddValue(PARAGRAPH_RIGHT_BEGIN);
                // The anchor count per metre is right-aligned, while the other two values in this
                // row are centred.
                c7.AddValue(w.ConnectionSettings.AnchorPerMeter);
                c7.AddValue(PARAGRAPH_END);
                j++;
            }
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// One row per opening across all assemblies. Nothing is written, not even the heading,
        /// when no assembly has openings.
        /// </summary>
        private void TableOpenings()
        {
            // First pass: k totals the openings of every assembly. For example, assemblies with 2,
            // 0 and 3 openings give k = 5 and a table of 6 rows.
            int k = 0;
            foreach (WallAssembly w in mFlr.WallAssemblies)
                k += w.Openings.Count;
            // Verifying if openings exists
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbOpening);
                mDoc.Body.AddLineBreak();
                // Table of wall assemblies and openings
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                // k is the total number of openings, so the header plus k rows exactly fits the
                // nested loops below.
                tabel.Rows = k + 1;
                tabel.Columns = 6;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbOpeningCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbOpeningCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbOpeningCol3);
                c2.AddLineBreak();
                c2.AddText("[m]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbOpeningCol4);
                c3.AddLineBreak();
                c3.AddText("[m]");
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbOpeningCol5);
                c4.AddLineBreak();
                c4.AddText("[m]");
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbOpeningCol6);
                c5.AddLineBreak();
                c5.AddText("[m]");
                c5.AddValue(PARAGRAPH_END);
                // row is shared across assemblies, so each assembly's openings continue directly
                // below the previous assembly's.
                int row = 2;
                foreach (WallAssembly w in mFlr.WallAssemblies)
                {
                    // Assemblies without openings add no rows and no gaps.
                    if (w.Openings.Count > 0)
                    {
                        for (int i = 0; i < w.Openings.Count; i++)
                        {
                            IXHTMLElement c6 = tabel.get_Cell(row, 1);
                            c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                            // The assembly name repeats on each of its opening rows.
                            c6.AddValue(w.Name);
                            c6.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c7 = tabel.get_Cell(row, 2);
                            c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                            // Openings are numbered from 1 within each assembly, so the numbering
                            // restarts for every assembly.
                            c7.AddValue(i + 1);
                            c7.AddValue(PARAGRAPH_END);
                            
                            Opening op = w.Openings[i];
                            IXHTMLElement c8 = tabel.get_Cell(row, 3);
                            c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                            // Only the X and Z components of position and dimension are written,
                            // each with two decimals, for example 1.5 -> "1.50".
                            c8.AddValue(op.Position.X.ToString("#0.00"));
                            c8.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c9 = tabel.get_Cell(row, 4);
                            c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                            c9.AddValue(op.Position.Z.ToString("#0.00"));
                            c9.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c10 = tabel.get_Cell(row, 5);
                            c10.AddValue(PARAGRAPH_CENTER_BEGIN);
                            c10.AddValue(op.Dimension.X.ToString("#0.00"));
                            c10.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c11 = tabel.get_Cell(row, 6);
                            c11.AddValue(PARAGRAPH_CENTER_BEGIN);
                            c11.AddValue(op.Dimension.Z.ToString("#0.00"));
                            c11.AddValue(PARAGRAPH_END);
                            row++;
                        }
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Only loads of type Concentrated are listed. The first pass counts them so the table size
        /// matches the rows written in the second pass.
        /// </summary>
        private void TableConcentratedLoads()
        {
            // Counting pass: k is the number of concentrated loads, so the table gets exactly k
            // data rows and the fill loop below must use the same type test.
            int k = 0;
            foreach (Load l in mFlr.Loads)
            {
                if (l.LoadType == Load.Type.Concentrated)
                    k++;
            }
            // Verifying if the concentrated loads exist
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbConLoad);
                mDoc.Body.AddLineBreak();
                // Generating the table
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Six columns: load number, intensity in N, relative position, assembly name,
                // nature, and the combinations holding the load.
                tabel.Columns = 6;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbConLoadCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbConLoadCol2);
                c1.AddLineBreak();
                c1.AddText("[N]");
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbConLoadCol3);
                c2.AddLineBreak();
                c2.AddText("[m]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbConLoadCol4);
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbConLoadCol5);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbConLoadCol6);
                c5.AddValue(PARAGRAPH_END);
                
                // j advances only on concentrated loads, so loads of other types leave no empty
                // rows between the listed ones.
                int j = 2;
                foreach (Load l in mFlr.Loads)
                {
                    if (l.LoadType == Load.Type.Concentrated)
                    {
                        IXHTMLElement c6 = tabel.get_Cell(j, 1);
                        c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // Ids are 0-based internally and shown 1-based.
                        c6.AddValue(l.Id + 1);
                        c6.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c7 = tabel.get_Cell(j, 2);
                        c7.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        // Intensity is read from the base Load and shown with two decimals.
                        c7.AddValue(l.Intensity.ToString("#0.00"));
                        c7.AddValue(PARAGRAPH_END);
                        
                        // The cast depends on LoadType Concentrated only ever being set on
                        // LoadConcentrated objects. Any other object would throw
                        // InvalidCastException here.
                        LoadConcentrated loadC = (LoadConcentrated)l;
                        IXHTMLElement c8 = tabel.get_Cell(j, 3);
                        c8.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        // RelativePosition exists only on the concrete type, which is why the cast
                        // above is needed. It is shown with two decimals.
                        c8.AddValue(loadC.RelativePosition.ToString("#0.00"));
                        c8.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c9 = tabel.get_Cell(j, 4);
                        c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // Name of the assembly that carries the load, read through the
                        // concentrated load.
                        c9.AddValue(loadC._WallAssembly.Name);
                        c9.AddValue(PARAGRAPH_END);
                        
                        string stringType = "";
                        // A nature not handled by the switch leaves the cell empty.
                        switch (l.LoadNature)
                        {
                            case Load.Nature.Exploatation: stringType = Texts.tbLoadTypeExpl;
                                break;
                            case Load.Nature.Permanent: stringType = Texts.tbLoadTypePerm;
                                break;
                            case Load.Nature.Snow: stringType = Texts.tbLoadTypeSnow;
                                break;
                            case Load.Nature.SnowAccidental: stringType = Texts.tbLoadTypeSnowAcc;
                                break;
                            case Load.Nature.Wind: stringType = Texts.tbLoadTypeWind;
                                break;
                        }
                        IXHTMLElement d1 = tabel.get_Cell(j, 5);
                        d1.AddValue(PARAGRAPH_CENTER_BEGIN);
                        d1.AddValue(stringType);
                        d1.AddValue(PARAGRAPH_END);
                        
                        // Builds a comma-separated list of combination ids, for example ids 1, 3
                        // -> "1, 3". A load in no combination gets an empty cell.
                        string comb = "";
                        foreach (Combination cm in l.Combinations)
                        {
                            if (comb == "") comb += cm.Id;
                            else comb += ", " + cm.Id;
                        }
                        // Combination ids are written as stored. Unlike load and frontage ids,
                        // they are not shifted by one.
                        IXHTMLElement d2 = tabel.get_Cell(j, 6);
                        d2.AddValue(PARAGRAPH_CENTER_BEGIN);
                        d2.AddValue(comb);
                        d2.AddValue(PARAGRAPH_END);
                        j++;
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Uniform loads use the same count-then-fill pattern as concentrated loads. The assembly
        /// name is read through the base Load.
        /// </summary>
        private void TableUniformLoads()
        {
            // Counting pass for uniform loads. It must use the same type test as the fill loop so
            // that j ends at k+1.
            int k = 0;
            foreach (Load l in mFlr.Loads)
            {
                if (l.LoadType == Load.Type.Uniform)
                    k++;
            }
            // Verifying if uniform loads exist.
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbUniLoad);
                mDoc.Body.AddLineBreak();
                // Generating the table
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Five columns: number, intensity in N, assembly, nature and combinations. There
                // is no position column, unlike the concentrated table.
                tabel.Columns = 5;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbUniLoadCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbUniLoadCol2);
                c1.AddLineBreak();
                c1.AddText("[N]");
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbUniLoadCol3);
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbUniLoadCol4);
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbUniLoadCol5);
                c4.AddValue(PARAGRAPH_END);

                int j = 2;
                foreach (Load l in mFlr.Loads)
                {
                    if (l.LoadType == Load.Type.Uniform)
                    {
                        IXHTMLElement c5 = tabel.get_Cell(j, 1);
                        c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // The load id is shown 1-based, matching the concentrated table.
                        c5.AddValue(l.Id + 1);
                        c5.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c6 = tabel.get_Cell(j, 2);
                        c6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        c6.AddValue(l.Intensity.ToString("#0.00"));
                        c6.AddValue(PARAGRAPH_END);
                        LoadUniform loadU = (LoadUniform)l;
                        IXHTMLElement c7 = tabel.get_Cell(j, 3);
                        c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // The name of the assembly the load sits on, centred.
                        c7.AddValue(l._WallAssembly.Name);
                        c7.AddValue(PARAGRAPH_END);
                        
                        string stringType = "";
                        // A nature outside the five cases leaves an empty cell, as in the
                        // concentrated table.
                        switch (l.LoadNature)
                        {
                            case Load.Nature.Exploatation: stringType = Texts.tbLoadTypeExpl;
                                break;
                            case Load.Nature.Permanent: stringType = Texts.tbLoadTypePerm;
                                break;
                            case Load.Nature.Snow: stringType = Texts.tbLoadTypeSnow;
                                break;
                            case Load.Nature.SnowAccidental: stringType = Texts.tbLoadTypeSnowAcc;
                                break;
                            case Load.Nature.Wind: stringType = Texts.tbLoadTypeWind;
                                break;
                        }
                        IXHTMLElement c8 = tabel.get_Cell(j, 4);
                        c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c8.AddValue(stringType);
                        c8.AddValue(PARAGRAPH_END);
                        
                        string comb = "";
                        // The combination ids are comma-joined as stored. A load in no combination
                        // gets an empty cell.
                        foreach (Combination cm in l.Combinations)
                        {
                            if (comb == "") comb += cm.Id;
                            else comb += ", " + cm.Id;
                        }
                        IXHTMLElement c9 = tabel.get_Cell(j, 5);
                        c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c9.AddValue(comb);
                        c9.AddValue(PARAGRAPH_END);

                        j++;
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// One row per wind load. The reduction factors and eccentricity are computed here for
        /// display from the load's frontage and pressure coefficients, not stored on the load.
        /// </summary>
        private void TableHorizontalWindLoads()
        {
            // Counting pass for wind loads. The fill loop uses the same Load.Type.Wind test.
            int k = 0;
            foreach (Load l in mFlr.Loads)
            {
                if (l.LoadType == Load.Type.Wind)
                    k++;
            }
            // Verifying if  wind loads exist
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbHorWindLoad);
                mDoc.Body.AddLineBreak();
                // Generting the table
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Ten columns: frontage, frontage length, load number, Ze, CpeE, CpeD, two
                // reduction factors, eccentricity, and combinations.
                tabel.Columns = 10;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbHorWindLoadCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbHorWindLoadCol2);
                c1.AddLineBreak();
                c1.AddText("[m]");
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbHorWindLoadCol3);
                c2.AddLineBreak();
                c2.AddText("[m]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbHorWindLoadCol4);
                c3.AddLineBreak();
                c3.AddText("[N/m2]");
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbHorWindLoadCol5);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbHorWindLoadCol6);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(1, 7);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(Texts.tbHorWindLoadCol7);
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(1, 8);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(Texts.tbHorWindLoadCol8);
                c7.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c8 = tabel.get_Cell(1, 9);
                c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                c8.AddValue(Texts.tbHorWindLoadCol9);
                c8.AddLineBreak();
                c8.AddText("[m]");
                c8.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c9 = tabel.get_Cell(1, 10);
                c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                c9.AddValue(Texts.tbHorWindLoadCol10);
                c9.AddValue(PARAGRAPH_END);
                
                int j = 2;
                foreach (Load l in mFlr.Loads)
                {
                    if (l.LoadType == Load.Type.Wind)
                    {
                        // The cast depends on LoadType Wind only ever being set on LoadWind
                        // objects.
                        LoadWind windL = (LoadWind)l;
                        IXHTMLElement c10 = tabel.get_Cell(j, 1);
                        c10.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // Shows the frontage id 1-based in the first column and the wind load id
                        // 1-based in the third.
                        c10.AddValue(windL._Frontage.Id + 1);
                        c10.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c11 = tabel.get_Cell(j, 2);
                        c11.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // The frontage length comes from a method call and is written unformatted,
                        // while the other numbers in this row use two decimals.
                        c11.AddValue(windL._Frontage.Length());
                        c11.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c12 = tabel.get_Cell(j, 3);
                        c12.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c12.AddValue(l.Id + 1);
                        c12.AddValue(PARAGRAPH_END);                     
                        
                        IXHTMLElement c13 = tabel.get_Cell(j, 4);
                        c13.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // Ze, CpeE and CpeD come straight from the wind load, each with two
                        // decimals.
                        c13.AddValue(windL.Ze.ToString("#0.00"));
                        c13.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c14 = tabel.get_Cell(j, 5);
                        c14.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c14.AddValue(windL.CpeE.ToString("#0.00"));
                        c14.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c15 = tabel.get_Cell(j, 6);
                        c15.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c15.AddValue(windL.CpeD.ToString("#0.00"));
                        c15.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c16 = tabel.get_Cell(j, 7);
                        c16.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // KredU is given Ze and the frontage length. Its result is shown only and
                        // is not kept.
                        c16.AddValue(EC5Calc.KredU(windL.Ze, windL._Frontage.Length()).ToString("#0.00"));
                        c16.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c17 = tabel.get_Cell(j, 8);
                        c17.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // KredT is called with CpeD first and CpeE second, the same order that ea
                        // uses below.
                        c17.AddValue(EC5Calc.KredT(windL.CpeD, windL.CpeE).ToString("#0.00"));
                        c17.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c18 = tabel.get_Cell(j, 9);
                        c18.AddValue(PARAGRAPH_CENTER_BEGIN);
                        // ea takes the same two coefficients plus the frontage length. Its header
                        // gives the unit as metres.
                        c18.AddValue(EC5Calc.ea(windL.CpeD, windL.CpeE, windL._Frontage.Length()).ToString("#0.00"));
                        c18.AddValue(PARAGRAPH_END);
                        
                        string comb = "";
                        // Combination ids are comma-joined as in the other load tables. A wind
                        // load in no combination gets an empty cell.
                        foreach (Combination cm in l.Combinations)
                        {
                            if (comb == "") comb += cm.Id;
                            else comb += ", " + cm.Id;
                        }

                        IXHTMLElement c19 = tabel.get_Cell(j, 10);
                        c19.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c19.AddValue(comb);
                        c19.AddValue(PARAGRAPH_END);

                        j++;
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        // Generate html for results
        private void TableGlobalResults()
        {
            mDoc.Body.AddTextBold(Texts.tbGlobRes);
            mDoc.Body.AddLineBreak();

            // Generate floor result table
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // Exactly two rows: the header and one row of floor-wide values.
            tabel.Rows = 2;
            // Seven columns: floor K_pref, the stiffness centre's X and Y, then C1, C2, C3 and C6.
            tabel.Columns = 7;
            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddValue(Texts.tbGlobResCol1);
            c.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddValue(Texts.tbGlobResCol2);
            c1.AddLineBreak();
            c1.AddText("[m]");
            c1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c2 = tabel.get_Cell(1, 3);
            c2.AddValue(PARAGRAPH_CENTER_BEGIN);
            c2.AddValue(Texts.tbGlobResCol3);
            c2.AddLineBreak();
            c2.AddText("[m]");
            c2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c3 = tabel.get_Cell(1, 4);
            c3.AddValue(PARAGRAPH_CENTER_BEGIN);
            c3.AddValue(Texts.tbGlobResCol4);
            c3.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c4 = tabel.get_Cell(1, 5);
            c4.AddValue(PARAGRAPH_CENTER_BEGIN);
            c4.AddValue(Texts.tbGlobResCol5);
            c4.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c5 = tabel.get_Cell(1, 6);
            c5.AddValue(PARAGRAPH_CENTER_BEGIN);
            c5.AddValue(Texts.tbGlobResCol6);
            c5.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c6 = tabel.get_Cell(1, 7);
            c6.AddValue(PARAGRAPH_CENTER_BEGIN);
            c6.AddValue(Texts.tbGlobResCol7);
            c6.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c7 = tabel.get_Cell(2, 1);
            c7.AddValue(PARAGRAPH_CENTER_BEGIN);
            // K_pref is written unformatted, unlike the other values in this table.
            c7.AddValue(mFlr.K_pref);
            c7.AddValue(PARAGRAPH_END);
            // Coordinates of the floor's stiffness centre, shown with three decimals.
            Point p = mFlr.GetFloorStiffnessCenter();
            
            // X and Y of the stiffness centre fill columns 2 and 3 with three decimals, for
            // example 4.2 -> "4.200".
            IXHTMLElement c8 = tabel.get_Cell(2, 2);
            c8.AddValue(PARAGRAPH_CENTER_BEGIN);
            c8.AddValue(p.X.ToString("#0.000"));
            c8.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c9 = tabel.get_Cell(2, 3);
            c9.AddValue(PARAGRAPH_CENTER_BEGIN);
            c9.AddValue(p.Y.ToString("#0.000"));
            c9.AddValue(PARAGRAPH_END);
            
            IXHTMLElement d1 = tabel.get_Cell(2, 4);
            d1.AddValue(PARAGRAPH_CENTER_BEGIN);
            // C1, C2, C3 and C6 are read straight from the floor with two decimals each. C4 and C5
            // appear per frontage in the frontage results table.
            d1.AddValue(mFlr.C1.ToString("#0.00"));
            d1.AddValue(PARAGRAPH_END);
            
            IXHTMLElement d2 = tabel.get_Cell(2, 5);
            d2.AddValue(PARAGRAPH_CENTER_BEGIN);
            d2.AddValue(mFlr.C2.ToString("#0.00"));
            d2.AddValue(PARAGRAPH_END);
            
            IXHTMLElement d3 = tabel.get_Cell(2, 6);
            d3.AddValue(PARAGRAPH_CENTER_BEGIN);
            d3.AddValue(mFlr.C3.ToString("#0.00"));
            d3.AddValue(PARAGRAPH_END);
            
            IXHTMLElement d4 = tabel.get_Cell(2, 7);
            d4.AddValue(PARAGRAPH_CENTER_BEGIN);
            d4.AddValue(mFlr.C6.ToString("#0.00"));
            d4.AddValue(PARAGRAPH_END);
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// One row per frontage, listing the names of its wall assemblies.
        /// </summary>
        private void TableFrontage()
        {
            mDoc.Body.AddTextBold(Texts.tbFrontage);
            mDoc.Body.AddLineBreak();
            // Generate table 
            XHTMLTable tabel = mDoc.Body.AddTable();
            tabel.HeaderRows = 1;
            tabel.Border = 1;
            // One row per frontage. With no frontages, the heading and the header row are still
            // written.
            tabel.Rows = mFlr.Frontages.Count + 1;
            tabel.Columns = 2;
            IXHTMLElement c = tabel.get_Cell(1, 1);
            c.AddValue(PARAGRAPH_CENTER_BEGIN);
            c.AddValue(Texts.tbFrontageCol1);
            c.AddValue(PARAGRAPH_END);
            
            IXHTMLElement c1 = tabel.get_Cell(1, 2);
            c1.AddValue(PARAGRAPH_CENTER_BEGIN);
            c1.AddValue(Texts.tbFrontageCol2);
            c1.AddValue(PARAGRAPH_END);
            
            int j = 2;
            foreach (Frontage f in mFlr.Frontages)
            {
                IXHTMLElement c2 = tabel.get_Cell(j, 1);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                // Frontage ids are shown 1-based, the same numbering used in the wind,
                // frontage-result and internal-force tables.
                c2.AddValue(f.Id + 1);
                c2.AddValue(PARAGRAPH_END);
                
                string wallAssemblies = "";
                foreach (WallAssembly w in f.WallAssemblies)
                {
                    // Comma-joined names. A frontage with no assemblies gets an empty cell.
                    if (wallAssemblies == "") wallAssemblies += w.Name;
                    else wallAssemblies += ", " + w.Name;
                }
                
                IXHTMLElement c3 = tabel.get_Cell(j, 2);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(wallAssemblies);
                c3.AddValue(PARAGRAPH_END);
                j++;

            }
            mDoc.Body.AddLineBreak();
        }
        /// <summary>
        /// Per-assembly stiffness. The whole section is skipped when the floor has no assemblies.
        /// </summary>
        private void TableWallAssRes()
        {
            if (mFlr.WallAssemblies.Count > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbWaRes);
                mDoc.Body.AddLineBreak();

                // Generate wall assemblies table
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = mFlr.WallAssemblies.Count + 1;
                // Three columns: name, the assembly's K_pref, and the value returned by
                // CalculateSigmaCeqs.
                tabel.Columns = 3;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWaResCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWaResCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbWaResCol3);
                c2.AddValue(PARAGRAPH_END);

                int j = 2;
                foreach (WallAssembly w in mFlr.WallAssemblies)
                {
                    IXHTMLElement c3 = tabel.get_Cell(j, 1);
                    c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                    c3.AddValue(w.Name);
                    c3.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c4 = tabel.get_Cell(j, 2);
                    c4.AddValue(PARAGRAPH_RIGHT_BEGIN);
                    // The assembly stiffness is right-aligned with two decimals, for example
                    // 1234.5 -> "1234.50".
                    c4.AddValue(w.K_pref.ToString("#0.00"));
                    c4.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c5 = tabel.get_Cell(j, 3);
                    c5.AddValue(PARAGRAPH_RIGHT_BEGIN);
                    // CalculateSigmaCeqs is called while the row is written, so the value is
                    // computed each time this table is generated.
                    c5.AddValue(w.CalculateSigmaCeqs().ToString("#0.00"));
                    c5.AddValue(PARAGRAPH_END);
                    j++;
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// One row per wall across all assemblies. The first loop only counts walls to size the
        /// table.
        /// </summary>
        private void TableWallsRes()
        {
            // Counting pass over the walls of all assemblies. For example, assemblies with 3 and 2
            // walls give k = 5.
            int k = 0;
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                foreach (Wall wall in w.Walls)
                {
                    k++;
                }
            }
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbWlRes);
                mDoc.Body.AddLineBreak();
                // Generate table
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Eight columns: assembly, wall, wall dimension X in metres, then K_pref, K_wall,
                // K_sm, K_anc and Ceqsm.
                tabel.Columns = 8;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWlResCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWlResCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbWlResCol3);
                c2.AddLineBreak();
                c2.AddText("[m]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbWlResCol4);
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbWlResCol5);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbWlResCol6);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(1, 7);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(Texts.tbWlResCol7);
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(1, 8);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(Texts.tbWlResCol8);
                c7.AddValue(PARAGRAPH_END);
                // j continues across assemblies, so the second assembly's walls follow the first
                // assembly's directly.
                int j = 2;
                foreach (WallAssembly w in mFlr.WallAssemblies)
                {
                    foreach (Wall wall in w.Walls)
                    {
                        IXHTMLElement c8 = tabel.get_Cell(j, 1);
                        c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c8.AddValue(w.Name);
                        c8.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement c9 = tabel.get_Cell(j, 2);
                        c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                        c9.AddValue(wall.Name);
                        c9.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d1 = tabel.get_Cell(j, 3);
                        d1.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        // Dimension.X fills the metre column with three decimals.
                        d1.AddValue(wall.Dimension.X.ToString("#0.000"));
                        d1.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d2 = tabel.get_Cell(j, 4);
                        d2.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        // The stiffness values in this row each use two decimals.
                        d2.AddValue(wall.K_pref.ToString("#0.00"));
                        d2.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d3 = tabel.get_Cell(j, 5);
                        d3.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        d3.AddValue(wall.K_wall.ToString("#0.00"));
                        d3.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d4 = tabel.get_Cell(j, 6);
                        d4.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        d4.AddValue(wall.K_sm.ToString("#0.00"));
                        d4.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d5 = tabel.get_Cell(j, 7);
                        d5.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        d5.AddValue(wall.K_anc.ToString("#0.00"));
                        d5.AddValue(PARAGRAPH_END);
                        
                        IXHTMLElement d6 = tabel.get_Cell(j, 8);
                        d6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                        d6.AddValue(wall.Ceqsm.ToString("#0.00"));
                        d6.AddValue(PARAGRAPH_END);
                        j++;
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// One row per panel across all walls of all assemblies. The first loop only counts panels
        /// to size the table.
        /// </summary>
        private void TableWallPanels()
        {
            // Verify if there are wall panels
            int k = 0;
            // Three-level counting pass over assemblies, walls and panels. The fill loop below
            // walks the same three levels in the same order.
            foreach (WallAssembly w in mFlr.WallAssemblies)
            {
                foreach (Wall wall in w.Walls)
                {
                    foreach (WallPanel wp in wall.WallPanels)
                    {
                        k++;
                    }
                }
            }
            if (k > 0)
            {
                // Called before the panel values are read and only when there are panels, so the
                // centre of stiffness is recalculated just before this section.
                mFlr.CalculateCenterOfStiffness();
                mDoc.Body.AddTextBold(Texts.tbWlPnlRes);
                mDoc.Body.AddLineBreak();
                
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Nine columns: assembly, wall, panel, Kser, Kserp, Kserf, Kserfp, K_smp and
                // Ceqsmp.
                tabel.Columns = 9;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWlPnlResCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWlPnlResCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbWlPnlResCol3);
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbWlPnlResCol4);
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbWlPnlResCol5);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbWlPnlResCol6);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(1, 7);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(Texts.tbWlPnlResCol7);
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(1, 8);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(Texts.tbWlPnlResCol8);
                c7.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c8 = tabel.get_Cell(1, 9);
                c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                c8.AddValue(Texts.tbWlPnlResCol9);
                c8.AddValue(PARAGRAPH_END);
                
                // Same nesting as the counting pass, so j reaches k+1 after the last panel and
                // never passes the table size.
                int j = 2;
                foreach (WallAssembly w in mFlr.WallAssemblies)
                {
                    foreach (Wall wall in w.Walls)
                    {
                        foreach (WallPanel wp in wall.WallPanels)
                        {
                            IXHTMLElement c9 = tabel.get_Cell(j, 1);
                            c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                            // Assembly and wall names repeat on every panel row that belongs to
                            // them.
                            c9.AddValue(w.Name);
                            c9.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c10 = tabel.get_Cell(j, 2);
                            c10.AddValue(PARAGRAPH_CENTER_BEGIN);
                            c10.AddValue(wall.Name);
                            c10.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c11 = tabel.get_Cell(j, 3);
                            c11.AddValue(PARAGRAPH_CENTER_BEGIN);
                            c11.AddValue(wp.Name);
                            c11.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c12 = tabel.get_Cell(j, 4);
                            c12.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            // Panel values come after CalculateCenterOfStiffness and are shown
                            // with two decimals.
                            c12.AddValue(wp.Kser.ToString("#0.00"));
                            c12.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c13 = tabel.get_Cell(j, 5);
                            c13.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            c13.AddValue(wp.Kserp.ToString("#0.00"));
                            c13.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c14 = tabel.get_Cell(j, 6);
                            c14.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            c14.AddValue(wp.Kserf.ToString("#0.00"));
                            c14.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c15 = tabel.get_Cell(j, 7);
                            c15.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            c15.AddValue(wp.Kserfp.ToString("#0.00"));
                            c15.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c16 = tabel.get_Cell(j, 8);
                            c16.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            c16.AddValue(wp.K_smp.ToString("#0.00"));
                            c16.AddValue(PARAGRAPH_END);
                            
                            IXHTMLElement c17 = tabel.get_Cell(j, 9);
                            c17.AddValue(PARAGRAPH_RIGHT_BEGIN);
                            c17.AddValue(wp.Ceqsmp.ToString("#0.00"));
                            c17.AddValue(PARAGRAPH_END);
                            j++;
                        }
                    }
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Frontage results for each active combination that contains a wind load, with every
        /// calculation case for every frontage.
        /// </summary>
        private void TableFrontageRes()
        {
            // k gets three rows per frontage for each combination that is active and holds a wind
            // load. Other combinations add nothing.
            int k = 0;
            foreach (Combination cm in mFlr.Combinations)
            {
                // IsActive is checked first, so FindLoad is called only for active combinations. A
                // null from FindLoad means the combination holds no wind load.
                if (cm.IsActive && cm.FindLoad(Load.Type.Wind) != null)
                {
                    foreach (Frontage f in mFlr.Frontages)
                    {
                        // Adds three rows per frontage, one per calculation case. For example, 2
                        // qualifying combinations and 4 frontages give 24 rows plus the header.
                        k = k + 3;
                    }
                }
            }
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbFrontRes);
                mDoc.Body.AddLineBreak();
                
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Eight columns: combination number, case, frontage, C4, C5, U, V and Theta.
                tabel.Columns = 8;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbFrontResCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbFrontResCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbFrontResCol3);
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbFrontResCol4);
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbFrontResCol5);
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbFrontResCol6);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(1, 7);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(Texts.tbFrontResCol7);
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(1, 8);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(Texts.tbFrontResCol8);
                c7.AddValue(PARAGRAPH_END);
                // j is the combination number shown in the first column and m is the table row. j
                // also advances for combinations that are skipped, so the number matches the
                // combination's 1-based position in the list.
                int j = 1, m = 2;
                foreach (Combination cm in mFlr.Combinations)
                {
                    // Must use the same condition as the counting pass. Otherwise rows would run
                    // past the k+1 table rows or stay empty.
                    if (cm.IsActive && cm.FindLoad(Load.Type.Wind) != null)
                    {
                        // Three passes map to Case1, Case2 and Case3. The default branch covers i
                        // == 2.
                        for (int i = 0; i < 3; i++)
                        {
                            // ca is assigned on every path, because the default branch takes every
                            // value of i that the two cases don't.
                            Frontage.CalculationCase ca;
                            string caseType = "";
                            switch (i)
                            {
                                case 0: ca = Frontage.CalculationCase.Case1; 
                                    caseType = Texts.tbCase1; 
                                    break;
                                case 1: ca = Frontage.CalculationCase.Case2; 
                                    caseType = Texts.tbCase2; 
                                    break;
                                default: ca = Frontage.CalculationCase.Case3; 
                                    caseType = Texts.tbCase3; 
                                    break;
                            }
                            // Rows are ordered by combination, then case, then frontage, so each
                            // case block lists every frontage before the next case begins.
                            foreach (Frontage f in mFlr.Frontages)
                            {
                                // Must run before the reads below. C4, C5, U, V and Theta hold the
                                // state for the last combination, case and frontage calculated.
                                mFlr.CalculateFrontage(cm, ca, f);
                                IXHTMLElement c8 = tabel.get_Cell(m, 1);
                                c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                                // The combination number, for example 3 for the third combination
                                // in the list, even when the first two were not printed.
                                c8.AddValue(j);
                                c8.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement c9 = tabel.get_Cell(m, 2);
                                c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                                c9.AddValue(caseType);
                                c9.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d1 = tabel.get_Cell(m, 3);
                                d1.AddValue(PARAGRAPH_CENTER_BEGIN);
                                d1.AddValue(f.Id + 1);
                                d1.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d2 = tabel.get_Cell(m, 4);
                                d2.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                // C4, C5, U, V and Theta are read from the frontage object right
                                // after CalculateFrontage, each with two decimals.
                                d2.AddValue(f.C4.ToString("#0.00"));
                                d2.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d3 = tabel.get_Cell(m, 5);
                                d3.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                d3.AddValue(f.C5.ToString("#0.00"));
                                d3.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d4 = tabel.get_Cell(m, 6);
                                d4.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                d4.AddValue(f.U.ToString("#0.00"));
                                d4.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d5 = tabel.get_Cell(m, 7);
                                d5.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                d5.AddValue(f.V.ToString("#0.00"));
                                d5.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement d6 = tabel.get_Cell(m, 8);
                                d6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                d6.AddValue(f.Theta.ToString("#0.00"));
                                d6.AddValue(PARAGRAPH_END);
                                m++;
                            }
                        }
                    }
                    // Runs after the if, so it counts every combination and not only the ones that
                    // were printed.
                    j++;
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Writes one internal-force table per assembly, in list order.
        /// </summary>
        private void InternalForcesForWallAss()
        {
            // Each assembly is handed to the table writer, which itself decides whether there are
            // rows to write.
            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly w = mFlr.WallAssemblies[i];
                // The ref applies to the local copy w, so the list entry itself is never replaced.
                TableWallAssInternalForces(ref w);
            }
        }
        /// <summary>
        /// Internal forces of one assembly, with one row per panel for each frontage, each of the
        /// three cases and each active wind combination.
        /// </summary>
        private void TableWallAssInternalForces(ref WallAssembly _wa)
        {
            // Verifying if the internal forces exist
            int k = 0;
            foreach (Combination cm in mFlr.Combinations)
            {
                if (cm.IsActive && cm.FindLoad(Load.Type.Wind) != null)
                {
                    foreach (Frontage f in mFlr.Frontages)
                    {
                        foreach (Wall wall in _wa.Walls)
                        {
                            foreach (WallPanel wp in wall.WallPanels)
                            {
                                // Three rows per panel per frontage per qualifying combination.
                                // For example, 1 combination, 2 frontages and 5 panels give 30
                                // rows plus the header.
                                k = k + 3;
                            }
                        }
                    }
                }
            }
            if (k > 0)
            {
                // The heading adds the assembly name, so the per-assembly tables can be told
                // apart.
                mDoc.Body.AddTextBold(Texts.tbWaIntForce + " " + _wa.Name);
                mDoc.Body.AddLineBreak();
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Nine columns: combination, case, frontage, Dveds, Fveds, wall, Fvedsm, panel and
                // Fvedsmp.
                tabel.Columns = 9;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWlIntFrcCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWlIntFrcCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                // The frontage column reuses the frontage-results header text.
                c2.AddValue(Texts.tbFrontResCol3);
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbWlIntFrcCol3);
                c3.AddLineBreak();
                c3.AddText("[m]");
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbWlIntFrcCol4);
                c4.AddLineBreak();
                c4.AddText("[N]");
                c4.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c5 = tabel.get_Cell(1, 6);
                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                c5.AddValue(Texts.tbWlIntFrcCol5);
                c5.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c6 = tabel.get_Cell(1, 7);
                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                c6.AddValue(Texts.tbWlIntFrcCol6);
                c6.AddLineBreak();
                c6.AddText("[N]");
                c6.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c7 = tabel.get_Cell(1, 8);
                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                c7.AddValue(Texts.tbWlIntFrcCol7);
                c7.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c8 = tabel.get_Cell(1, 9);
                c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                c8.AddValue(Texts.tbWlIntFrcCol8);
                c8.AddLineBreak();
                c8.AddText("[N]");
                c8.AddValue(PARAGRAPH_END);
                // j is the combination's position in the list and m is the next free table row,
                // just below the header.
                int j = 1, m = 2;
                foreach (Combination cm in mFlr.Combinations)
                {
                    // Must match the counting condition above so that m stays within the k+1 rows.
                    if (cm.IsActive && cm.FindLoad(Load.Type.Wind) != null)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            Frontage.CalculationCase ca;
                            string caseType = "";
                            switch (i)
                            {
                                case 0: ca = Frontage.CalculationCase.Case1; 
                                    caseType = Texts.tbCase1; 
                                    break;
                                case 1: ca = Frontage.CalculationCase.Case2; 
                                    caseType = Texts.tbCase2; 
                                    break;
                                default: ca = Frontage.CalculationCase.Case3; 
                                    caseType = Texts.tbCase3; 
                                    break;
                            }
                            // Frontages are looped inside each case, matching the order of the
                            // frontage results table.
                            foreach (Frontage f in mFlr.Frontages)
                            {
                                // Recalculates before reading Dveds, Fveds, Fvedsm and Fvedsmp,
                                // because these values reflect only the last CalculateFrontage
                                // call.
                                mFlr.CalculateFrontage(cm, ca, f);
                                // Walls and panels are walked in the same order as in the counting
                                // pass. One CalculateFrontage call serves every panel row of this
                                // frontage.
                                foreach (Wall wall in _wa.Walls)
                                {
                                    foreach (WallPanel wp in wall.WallPanels)
                                    {
                                        IXHTMLElement c9 = tabel.get_Cell(m, 1);
                                        c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                                        c9.AddValue(j);
                                        c9.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d1 = tabel.get_Cell(m, 2);
                                        d1.AddValue(PARAGRAPH_CENTER_BEGIN);
                                        d1.AddValue(caseType);
                                        d1.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d2 = tabel.get_Cell(m, 3);
                                        d2.AddValue(PARAGRAPH_CENTER_BEGIN);
                                        d2.AddValue(f.Id + 1);
                                        d2.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d3 = tabel.get_Cell(m, 4);
                                        d3.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                        // Assembly-level values are repeated on every panel row
                                        // that comes from the same frontage calculation.
                                        d3.AddValue(_wa.Dveds.ToString("#0.00"));
                                        d3.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d4 = tabel.get_Cell(m, 5);
                                        d4.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                        d4.AddValue(_wa.Fveds.ToString("#0.00"));
                                        d4.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d5 = tabel.get_Cell(m, 6);
                                        d5.AddValue(PARAGRAPH_CENTER_BEGIN);
                                        d5.AddValue(wall.Name);
                                        d5.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d6 = tabel.get_Cell(m, 7);
                                        d6.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                        // The wall-level force is repeated on each panel row of
                                        // that wall, with two decimals.
                                        d6.AddValue(wall.Fvedsm.ToString("#0.00"));
                                        d6.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d7 = tabel.get_Cell(m, 8);
                                        d7.AddValue(PARAGRAPH_CENTER_BEGIN);
                                        d7.AddValue(wp.Name);
                                        d7.AddValue(PARAGRAPH_END);
                                        
                                        IXHTMLElement d8 = tabel.get_Cell(m, 9);
                                        d8.AddValue(PARAGRAPH_RIGHT_BEGIN);
                                        // The panel's own force, with two decimals. It is the only
                                        // value in the row that changes from panel to panel within
                                        // a wall.
                                        d8.AddValue(wp.Fvedsmp.ToString("#0.00"));
                                        d8.AddValue(PARAGRAPH_END);
                                        m++;
                                    }
                                }
                            }
                        }
                    }
                    // Advanced for every combination so the number shown is the combination's
                    // 1-based position in the list.
                    j++;
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Extreme reactions for all assemblies are written first, then the reactions for each
        /// combination.
        /// </summary>
        private void WallsReactions()
        {
            // Calculates the extreme reactions read in the next loop. The per-combination tables
            // call the overload with a combination for each row group.
            mFlr.CalculateReactions();
            // All the extreme tables are written first, one per assembly, before any
            // per-combination table.
            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly w = mFlr.WallAssemblies[i];
                TableExtremeWallsReactions(ref w);
            }
            // Second pass: per-combination tables. Each of these calls CalculateReactions with a
            // combination, so this loop runs after the extreme tables, which read the values from
            // the call without one.
            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly w = mFlr.WallAssemblies[i];
                TableWallsReactions(ref w);
            }
        }
        /// <summary>
        /// Extreme support reactions per wall. k is used only to tell whether any active
        /// combination carries a concentrated or uniform load.
        /// </summary>
        private void TableExtremeWallsReactions(ref WallAssembly _wa)
        {
            int k = 0;
            foreach (Combination cm in mFlr.Combinations)
            {
                if (cm.IsActive)
                {
                    // A combination qualifies when it holds at least one concentrated or uniform
                    // load. Wind-only combinations do not count.
                    if (cm.FindLoad(Load.Type.Concentrated) != null || cm.FindLoad(Load.Type.Uniform) != null)
                    {
                           k++;
                    }
                }
            }
            // Written only when the assembly has walls and at least one such combination exists.
            // The table has one row per wall whatever k is.
            if (_wa.Walls.Count > 0 && k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbWaExtrReaction + " " + _wa.Name);
                mDoc.Body.AddLineBreak();
                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                // One row per wall of this assembly, plus the header.
                tabel.Rows = _wa.Walls.Count + 1;
                // Five columns: wall name, then RminusMax, RminusMin, RplusMax and RplusMin in
                // newtons.
                tabel.Columns = 5;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWaExtrReactionCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWaExtrReactionCol2);
                c1.AddLineBreak();
                c1.AddText("[N]");
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbWaExtrReactionCol3);
                c2.AddLineBreak();
                c2.AddText("[N]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbWaExtrReactionCol4);
                c3.AddLineBreak();
                c3.AddText("[N]");
                c3.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c4 = tabel.get_Cell(1, 5);
                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                c4.AddValue(Texts.tbWaExtrReactionCol5);
                c4.AddLineBreak();
                c4.AddText("[N]");
                c4.AddValue(PARAGRAPH_END);
                
                int j = 2;
                foreach (Wall w in _wa.Walls)
                {
                    IXHTMLElement c5 = tabel.get_Cell(j, 1);
                    c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                    c5.AddValue(w.Name);
                    c5.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c6 = tabel.get_Cell(j, 2);
                    c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                    // The extreme values come from the CalculateReactions call in WallsReactions
                    // and are centred with two decimals.
                    c6.AddValue(w.RminusMax.ToString("#0.00"));
                    c6.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c7 = tabel.get_Cell(j, 3);
                    c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                    c7.AddValue(w.RminusMin.ToString("#0.00"));
                    c7.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c8 = tabel.get_Cell(j, 4);
                    c8.AddValue(PARAGRAPH_CENTER_BEGIN);
                    c8.AddValue(w.RplusMax.ToString("#0.00"));
                    c8.AddValue(PARAGRAPH_END);
                    
                    IXHTMLElement c9 = tabel.get_Cell(j, 5);
                    c9.AddValue(PARAGRAPH_CENTER_BEGIN);
                    c9.AddValue(w.RplusMin.ToString("#0.00"));
                    c9.AddValue(PARAGRAPH_END);
                    j++;
                }
                mDoc.Body.AddLineBreak();
            }
        }
        /// <summary>
        /// Reactions per wall for each active combination that carries a concentrated or uniform
        /// load.
        /// </summary>
        private void TableWallsReactions(ref WallAssembly _wa)
        {
            // Verifying if reactions exist
            int k = 0;
            foreach (Combination cm in mFlr.Combinations)
            {
                if (cm.IsActive)
                {
                    // Same qualifying test as the extreme table: active, with a concentrated or
                    // uniform load.
                    if (cm.FindLoad(Load.Type.Concentrated) != null || cm.FindLoad(Load.Type.Uniform) != null)
                    {
                        foreach (Wall w in _wa.Walls)
                        {
                            // One row per wall per qualifying combination. For example, 3 walls
                            // and 2 combinations give 6 rows plus the header.
                            k++;
                        }
                    }
                }
            }
            if (k > 0)
            {
                mDoc.Body.AddTextBold(Texts.tbWaReaction + " " + _wa.Name);
                mDoc.Body.AddLineBreak();

                XHTMLTable tabel = mDoc.Body.AddTable();
                tabel.HeaderRows = 1;
                tabel.Border = 1;
                tabel.Rows = k + 1;
                // Four columns: combination number, wall name, Rminus and Rplus in newtons.
                tabel.Columns = 4;
                IXHTMLElement c = tabel.get_Cell(1, 1);
                c.AddValue(PARAGRAPH_CENTER_BEGIN);
                c.AddValue(Texts.tbWaReactionCol1);
                c.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c1 = tabel.get_Cell(1, 2);
                c1.AddValue(PARAGRAPH_CENTER_BEGIN);
                c1.AddValue(Texts.tbWaReactionCol2);
                c1.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c2 = tabel.get_Cell(1, 3);
                c2.AddValue(PARAGRAPH_CENTER_BEGIN);
                c2.AddValue(Texts.tbWaReactionCol3);
                c2.AddLineBreak();
                c2.AddText("[N]");
                c2.AddValue(PARAGRAPH_END);
                
                IXHTMLElement c3 = tabel.get_Cell(1, 4);
                c3.AddValue(PARAGRAPH_CENTER_BEGIN);
                c3.AddValue(Texts.tbWaReactionCol4);
                c3.AddLineBreak();
                c3.AddText("[N]");
                c3.AddValue(PARAGRAPH_END);

                // j starts at 1 for the first combination in the list. m starts at 2, below the
                // header.
                int j = 1, m = 2;
                foreach (Combination cm in mFlr.Combinations)
                {
                    if (cm.IsActive)
                    {
                        if (cm.FindLoad(Load.Type.Concentrated) != null || cm.FindLoad(Load.Type.Uniform) != null)
                        {
                            // Recalculates for this combination before reading Rminus and Rplus,
                            // which hold only the most recent combination's values.
                            mFlr.CalculateReactions(cm);
                            // Each wall of the assembly gets one row for this combination,
                            // matching the per-wall count above.
                            foreach (Wall w in _wa.Walls)
                            {
                                IXHTMLElement c4 = tabel.get_Cell(m, 1);
                                c4.AddValue(PARAGRAPH_CENTER_BEGIN);
                                c4.AddValue(j);
                                c4.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement c5 = tabel.get_Cell(m, 2);
                                c5.AddValue(PARAGRAPH_CENTER_BEGIN);
                                c5.AddValue(w.Name);
                                c5.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement c6 = tabel.get_Cell(m, 3);
                                c6.AddValue(PARAGRAPH_CENTER_BEGIN);
                                // Rminus and Rplus come from the CalculateReactions call above,
                                // centred with two decimals.
                                c6.AddValue(w.Rminus.ToString("#0.00"));
                                c6.AddValue(PARAGRAPH_END);
                                
                                IXHTMLElement c7 = tabel.get_Cell(m, 4);
                                c7.AddValue(PARAGRAPH_CENTER_BEGIN);
                                c7.AddValue(w.Rplus.ToString("#0.00"));
                                c7.AddValue(PARAGRAPH_END);
                                
                                m++;
                            }
                        }
                    }
                    // Advanced for every combination, matching the numbering used in the other
                    // result tables.
                    j++;
                }
                mDoc.Body.AddLineBreak();
            }
        }
        #region IDisposable
        /// <summary>
        /// Only drops the document reference. Later calls that use mDoc will throw
        /// NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            // The document is not saved here, so GenerateHtml must run first. The floor reference
            // stays set.
            mDoc = null;
        }
        #endregion     
    }
}
