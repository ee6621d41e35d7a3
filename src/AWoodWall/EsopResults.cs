/*
 * Turns a Floor's input data and analysis results into a series of titled tables and returns them
 * as XML from EsopXmlTableManager.CreateXML. GenerateTables checks a fixed list of public on/off
 * switches in order. For each switch that is set, it calls builders that append one or more
 * EsopXmlTable objects to the shared mTabMan.Tables list, so the output order follows the order of
 * those checks. Input tables read wall assemblies, studs, panels, connections, openings and loads.
 * Result tables read stiffness values, and the frontage, internal-force and reaction tables first
 * call CalculateFrontage or CalculateReactions on the floor and then read the values that follow.
 */
using System;
using System.Collections.Generic;
using REX.AWoodWall.Resources.Strings;

namespace REX.AWoodWall
{
    /// <summary>
    /// Holds one Floor and one table manager for its whole life. Nothing in this class clears
    /// mTabMan.Tables, so a second GenerateTables call on the same instance appends another full
    /// set of tables after the first.
    /// </summary>
    internal class EsopResults
    {
        /// <summary>
        /// Floor read by every table builder. The frontage and reaction result tables also call its
        /// calculation methods before reading values from it.
        /// </summary>
        private Floor mFlr;
        /// <summary>
        /// Collects tables in the order they are added. CreateXML at the end of GenerateTables
        /// serialises whatever has accumulated in it.
        /// </summary>
        private EsopXmlTableManager mTabMan;
        /// <summary>
        /// Switches for the input-data tables. Each defaults to true, so a fresh instance emits
        /// every table unless a caller turns some off before calling GenerateTables.
        /// </summary>
        public bool DataGeom = true;
        public bool DataStud = true;
        public bool DataPanel = true;
        public bool DataConn = true;
        public bool DataOpen = true;
        public bool DataLoad = true;
        /// <summary>
        /// Switches for the result tables, which are also all true by default.
        /// </summary>
        public bool ResGlobal = true;
        public bool ResFrontage = true;
        public bool ResWallAss = true;
        public bool ResWall = true;
        public bool ResWallPanels = true;
        public bool ResFrontageCoeff = true;
        public bool ResInternalForces = true;
        public bool ResWallReactions = true;

        /// <summary>
        /// The ref parameter only reaches the assignment below. The field keeps what _Floor held at
        /// construction, so a later reassignment of the caller's variable is not seen here.
        /// </summary>
        public EsopResults(ref Floor _Floor)
        {
            mFlr = _Floor;
            // Each instance gets a fresh manager, so tables from different EsopResults objects
            // never mix.
            mTabMan = new EsopXmlTableManager();
        }

        #region Metody XML
        /// <summary>
        /// Create esop xml tables
        /// </summary>
        public string GenerateTables()
        {
            // Each enabled switch appends its tables immediately, so the final XML lists tables in
            // exactly this order. A disabled switch simply leaves its tables out.
            if (DataGeom)
            {
                mTabMan.Tables.Add(TableWallAssGeom());
            }

            if (DataStud)
            {
                // Adds one stud table per wall assembly rather than a single table, which is why
                // this call returns nothing.
                TableStuds();
            }

            if (DataPanel)
            {
                mTabMan.Tables.Add(TablePanels());
            }

            if (DataConn)
            {
                // Both the connection table and the anchorage table depend on the single DataConn
                // switch, with connections added first.
                mTabMan.Tables.Add(TableConnections());
                mTabMan.Tables.Add(TableAnchorages());
            }

            if (DataOpen)
            {
                mTabMan.Tables.Add(TableOpenings());
            }

            if (DataLoad)
            {
                // Adds three load tables (concentrated, uniform, wind) directly to the manager.
                TableLoads();
            }

            if (ResGlobal)
            {
                mTabMan.Tables.Add(TableGlobalResults());
            }

            if (ResFrontage)
            {
                mTabMan.Tables.Add(TableFrontage());
            }

            if (ResWallAss)
            {
                mTabMan.Tables.Add(TableWallAssRes());
            }

            if (ResWall)
            {
                // Produces one table with a row per wall across all assemblies, not one table per
                // assembly.
                mTabMan.Tables.Add(TableWallsRes());
            }

            if (ResWallPanels)
            {
                mTabMan.Tables.Add(TableWallPanels());
            }

            if (ResFrontageCoeff)
            {
                // Builds its rows by calling mFlr.CalculateFrontage for every qualifying
                // combination, case and frontage. The floor is left as the last such call set it
                // when the following steps run.
                mTabMan.Tables.Add(TableFrontageRes());
            }

            if (ResInternalForces)
            {
                // Recomputes frontage results for each combination again, once for every wall
                // assembly.
                InternalForcesForWallAss();
            }

            if (ResWallReactions)
            {
                // Runs the reaction calculations and adds two groups of tables. It comes last,
                // after all frontage recalculations.
                WallsReactions();
            }

            // Serialises every table collected so far in the manager, including any left from
            // earlier calls.
            return mTabMan.CreateXML();
        }


        /// <summary>
        /// Table wall assembly geometry
        /// </summary>
        EsopXmlTable TableWallAssGeom()
        {
            // One row per wall assembly, in the order of mFlr.WallAssemblies. A floor with no
            // assemblies gives a table with columns and no rows.
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaGeom);

            // The name column is built with an empty key string and false. The measured columns
            // pass a key such as "Length" and true.
            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWaGeomCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaGeomCol2, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaGeomCol3, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaGeomCol4, "Length", true);
            _tab.AddColumn(_col);


            int i = 1;
            foreach (WallAssembly _wa in mFlr.WallAssemblies)
            {
                List<object> _row = new List<object>();
                // Values must be added in column order: name, length, height and calculation
                // height.
                _row.Add(_wa.Name);
                _row.Add(_wa.Length);
                _row.Add(_wa.Height);
                _row.Add(_wa.CalcHeight);
                _tab.AddRow(_row);

                i++;
            }

            return _tab;
        }

        /// <summary>
        /// Table studs
        /// </summary>
        void TableStuds()
        {
            // Each assembly gets its own table, titled with its name by TableWallAssStud. If there
            // are no assemblies, no stud tables are produced at all.
            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                mTabMan.Tables.Add(TableWallAssStud(_ass));
            }
        }

        /// <summary>
        /// Table of studs for wall assembly
        /// </summary>
        private EsopXmlTable TableWallAssStud(WallAssembly _wlAss)
        {
            // The title is the stud table label, a space and the assembly name, so each
            // per-assembly table can be told apart in the output.
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaStud + " " + _wlAss.Name);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWaStudCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaStudCol2, "DimSect", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaStudCol3, "DimSect", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaStudCol4, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaStudCol5, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaStudCol6, "MassDens", true);
            _tab.AddColumn(_col);

            // StudSet is an array. One row is written per entry along its first dimension, in
            // index order.
            for (int i = 0; i < _wlAss.Settings.StudSet.GetLength(0); i++)
            {
                List<object> _row = new List<object>();
                string _type = "";
                // The index alone picks the stud type label: indexes 0 to 6 map to tbStudType1 to
                // tbStudType7, so entry 2 is labelled tbStudType3. An index of 7 or more matches
                // no case and leaves the label empty.
                switch (i)
                {
                    case 0:
                        _type = Texts.tbStudType1;
                        break;
                    case 1:
                        _type = Texts.tbStudType2;
                        break;
                    case 2:
                        _type = Texts.tbStudType3;
                        break;
                    case 3:
                        _type = Texts.tbStudType4;
                        break;
                    case 4:
                        _type = Texts.tbStudType5;
                        break;
                    case 5:
                        _type = Texts.tbStudType6;
                        break;
                    case 6:
                        _type = Texts.tbStudType7;
                        break;
                }
                _row.Add(_type);
                // Section height is written before width, matching the two DimSect columns
                // declared above.
                _row.Add(_wlAss.Settings.StudSet[i].Section.Height);
                _row.Add(_wlAss.Settings.StudSet[i].Section.Width);

                // The rotation flag is written as one of two localised texts instead of a raw
                // bool.
                if (_wlAss.Settings.StudSet[i].Section.IsRotated)
                {
                    _row.Add(Texts.tbStudIsRotated);
                }
                else
                {
                    _row.Add(Texts.tbStudIsRotatedNot);
                }

                _row.Add(_wlAss.Settings.StudSet[i].Material.Name);
                // The material name and its Ro value fill the last two columns, with Ro under the
                // MassDens column.
                _row.Add(_wlAss.Settings.StudSet[i].Material.Ro);

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of panels
        /// </summary>
        private EsopXmlTable TablePanels()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbPanel);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbPanelCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol2, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol3, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol4, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol5, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol6, "DimSect", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol7, "MassDens", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol8, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol9, "DimSect", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbPanelCol10, "MassDens", true);
            _tab.AddColumn(_col);

            // One row per assembly, with ten values matching the ten columns declared above.
            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                List<object> _row = new List<object>();
                _row.Add(_ass.Name);
                _row.Add(_ass.PanelLength);
                _row.Add(_ass.PanelHeight);
                string _nat = "";
                // If both flags are set, the combined label is used. If only InternalPanels is
                // set, the internal label is used. Every other case, including neither flag set,
                // falls to the external label.
                if (_ass.InternalPanels && _ass.ExternalPanels)
                {
                    _nat = Texts.tbPanelIntExt;
                }
                else if (_ass.InternalPanels)
                {
                    _nat = Texts.tbPanelInt;
                }
                else
                {
                    _nat = Texts.tbPanelExt;
                }
                _row.Add(_nat);
                // Both external and internal material data are written whatever the panel nature,
                // so an assembly with only external panels still shows its internal material
                // fields.
                _row.Add(_ass.ExternalPanelMaterial.Name);
                _row.Add(_ass.ExternalPanelMaterial._Thickness);
                _row.Add(_ass.ExternalPanelMaterial.Ro);

                _row.Add(_ass.InternalPanelMaterial.Name);
                _row.Add(_ass.InternalPanelMaterial._Thickness);
                _row.Add(_ass.InternalPanelMaterial.Ro);

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of connections
        /// </summary>
        private EsopXmlTable TableConnections()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbConn);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbConnCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbConnCol2, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbConnCol3, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbConnCol4, "DimDiam", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbConnCol5, "DimSect", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbConnCol6, "DimSect", true);
            _tab.AddColumn(_col);

            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                List<object> _row = new List<object>();
                _row.Add(_ass.Name);
                string _typ = "";
                // Only ConnType.Nails gets the nails label. Any other connection type is reported
                // as staples.
                if (_ass.ConnectionSettings.ConnectionType == Connection.ConnType.Nails)
                {
                    _typ = Texts.tbConnNails;
                }
                else
                {
                    _typ = Texts.tbConnStaples;
                }
                _row.Add(_typ);
                _row.Add(_ass.ConnectionSettings.Name);
                _row.Add(_ass.ConnectionSettings.Diameter);
                // Regular spacing comes before intermediate spacing, under the two DimSect
                // columns.
                _row.Add(_ass.ConnectionSettings.SpacingRegular);
                _row.Add(_ass.ConnectionSettings.SpacingIntermediate);

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of anchorages
        /// </summary>
        private EsopXmlTable TableAnchorages()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbAnchorage);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbAnchorageCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbAnchorageCol2, "DimDiam", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbAnchorageCol3, "ForceDistLen", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbAnchorageCol4, "", true);
            _tab.AddColumn(_col);

            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                List<object> _row = new List<object>();
                _row.Add(_ass.Name);
                // Values are taken as stored in ConnectionSettings, in the order AnchorDimeter,
                // AnchorStiffness, AnchorPerMeter, matching the three columns after the name.
                _row.Add(_ass.ConnectionSettings.AnchorDimeter);
                _row.Add(_ass.ConnectionSettings.AnchorStiffness);
                _row.Add(_ass.ConnectionSettings.AnchorPerMeter);

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of openings
        /// </summary>
        private EsopXmlTable TableOpenings()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbOpening);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbOpeningCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbOpeningCol2, "", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbOpeningCol3, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbOpeningCol4, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbOpeningCol5, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbOpeningCol6, "Length", true);
            _tab.AddColumn(_col);

            // Assemblies without openings add no rows. Every other assembly adds one row per
            // opening.
            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                if (_ass.Openings.Count > 0)
                {
                    for (int i = 0; i < _ass.Openings.Count; i++)
                    {
                        List<object> _row = new List<object>();
                        _row.Add(_ass.Name);
                        // Openings are numbered from 1 within each assembly. Two assemblies with
                        // two openings each give rows 1, 2, 1, 2, told apart by the name column.
                        _row.Add((i+1).ToString());
                        Opening _o = _ass.Openings[i];
                        // Position X and Z are converted to text, while the dimension X and Z go
                        // in as their own values.
                        _row.Add(_o.Position.X.ToString());
                        _row.Add(_o.Position.Z.ToString());
                        _row.Add(_o.Dimension.X);
                        _row.Add(_o.Dimension.Z);

                        _tab.AddRow(_row);
                    }
                }
            }

            return _tab;
        }

        /// <summary>
        /// Tables with loads
        /// </summary>
        private void TableLoads()
        {
            // All three tables are added whenever DataLoad is set, even if the floor has no loads
            // of that type. Each builder then decides whether to add columns and rows.
            mTabMan.Tables.Add(TableConcentratedLoads());
            mTabMan.Tables.Add(TableUniformLoads());
            mTabMan.Tables.Add(TableHorizontalWindLoads());
        }

        /// <summary>
        /// Concentrated loads table
        /// </summary>
        private EsopXmlTable TableConcentratedLoads()
        {
            // The table object is created first, so a titled table with no columns is returned
            // when the floor has no loads at all.
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbConLoad);

            // Columns are added when the floor has a load of any type. A floor with only uniform
            // loads therefore gets a concentrated table with columns but no rows.
            if (mFlr.Loads.Count > 0)
            {
                EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbConLoadCol1, "", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbConLoadCol2, "Force", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbConLoadCol3, "Length", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbConLoadCol4, "", false);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbConLoadCol5, "", false);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbConLoadCol6, "", false);
                _tab.AddColumn(_col);

                foreach (Load _l in mFlr.Loads)
                {
                    if (_l.LoadType == Load.Type.Concentrated)
                    {
                        List<object> _row = new List<object>();
                        // The load Id is shown plus one, so Id 0 appears as "1".
                        _row.Add((_l.Id + 1).ToString());
                        _row.Add(_l.Intensity.ToString());
                        // The cast relies on every load whose LoadType is Concentrated being a
                        // LoadConcentrated. Otherwise it throws InvalidCastException.
                        LoadConcentrated _lConc = (LoadConcentrated)_l;
                        _row.Add(_lConc.RelativePosition);
                        _row.Add(_l._WallAssembly.Name);

                        string _typ = "";
                        // Maps the load nature to a localised label. A nature not listed here
                        // leaves the label empty.
                        switch (_l.LoadNature)
                        {
                            case Load.Nature.Exploatation:
                                _typ = Texts.tbLoadTypeExpl;
                                break;
                            case Load.Nature.Permanent:
                                _typ = Texts.tbLoadTypePerm;
                                break;
                            case Load.Nature.Snow:
                                _typ = Texts.tbLoadTypeSnow;
                                break;
                            case Load.Nature.SnowAccidental:
                                _typ = Texts.tbLoadTypeSnowAcc;
                                break;
                            case Load.Nature.Wind:
                                _typ = Texts.tbLoadTypeWind;
                                break;
                        }

                        _row.Add(_typ);

                        // Joins the Ids in _l.Combinations with ", ": Ids 1, 3 and 4 give "1, 3,
                        // 4", and no combinations give an empty cell. Unlike the load Id, these
                        // Ids are not shifted by one.
                        string _kmb = "";
                        foreach (Combination _c in _l.Combinations)
                        {
                            if (_kmb == "")
                            {
                                _kmb += _c.Id.ToString();
                            }
                            else
                            {
                                _kmb += ", " + _c.Id.ToString();
                            }
                        }

                        _row.Add(_kmb);

                        _tab.AddRow(_row);
                    }
                }
            }

            return _tab;
        }

        /// <summary>
        /// Uniform load table
        /// </summary>
        private EsopXmlTable TableUniformLoads()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbUniLoad);

            // Uses the same guard as the concentrated table: columns appear whenever the floor has
            // any load, and rows appear only for uniform loads.
            if (mFlr.Loads.Count > 0)
            {
                EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbUniLoadCol1, "", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbUniLoadCol2, "Force", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbUniLoadCol3, "", false);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbUniLoadCol4, "", false);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbUniLoadCol5, "", false);
                _tab.AddColumn(_col);

                foreach (Load _l in mFlr.Loads)
                {
                    if (_l.LoadType == Load.Type.Uniform)
                    {
                        List<object> _row = new List<object>();
                        // Five values per row: the shifted Id, the intensity, the assembly name,
                        // the nature label and the combination list. Unlike the concentrated
                        // table, there is no position value.
                        _row.Add((_l.Id + 1).ToString());
                        _row.Add(_l.Intensity.ToString());
                        _row.Add(_l._WallAssembly.Name);

                        string _typ = "";
                        // Same nature-to-label mapping as the concentrated table. Keep the two in
                        // step when adding a nature.
                        switch (_l.LoadNature)
                        {
                            case Load.Nature.Exploatation:
                                _typ = Texts.tbLoadTypeExpl;
                                break;
                            case Load.Nature.Permanent:
                                _typ = Texts.tbLoadTypePerm;
                                break;
                            case Load.Nature.Snow:
                                _typ = Texts.tbLoadTypeSnow;
                                break;
                            case Load.Nature.SnowAccidental:
                                _typ = Texts.tbLoadTypeSnowAcc;
                                break;
                            case Load.Nature.Wind:
                                _typ = Texts.tbLoadTypeWind;
                                break;
                        }

                        _row.Add(_typ);

                        // Same ", "-joined combination Id list as in the concentrated table.
                        string _kmb = "";
                        foreach (Combination _c in _l.Combinations)
                        {
                            if (_kmb == "")
                            {
                                _kmb += _c.Id.ToString();
                            }
                            else
                            {
                                _kmb += ", " + _c.Id.ToString();
                            }
                        }

                        _row.Add(_kmb);

                        _tab.AddRow(_row);
                    }
                }
            }

            return _tab;
        }

        /// <summary>
        /// Horizontal wind loads table
        /// </summary>
        private EsopXmlTable TableHorizontalWindLoads()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbHorWindLoad);

            if (mFlr.Loads.Count > 0)
            {
                EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol1, "", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol2, "Length", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol3, "DimSect", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol4, "Force", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol5, "Coeff", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol6, "Coeff", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol7, "Coeff", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol8, "Coeff", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol9, "Coeff", true);
                _tab.AddColumn(_col);

                _col = new EsopXmlTableColumn(Texts.tbHorWindLoadCol10, "", false);
                _tab.AddColumn(_col);

                // Only loads typed Wind produce rows. Each one is cast to LoadWind, and the cast
                // throws if a Wind-typed load is some other class.
                foreach (Load _l in mFlr.Loads)
                {
                    if (_l.LoadType == Load.Type.Wind)
                    {
                        List<object> _row = new List<object>();
                        LoadWind _lWind = (LoadWind)_l;
                        // The frontage Id is shifted by one like load Ids, but it is added as a
                        // number rather than as text.
                        _row.Add(_lWind._Frontage.Id + 1);
                        // Length() is called on the frontage here and twice more below for the
                        // derived values.
                        _row.Add(_lWind._Frontage.Length().ToString());
                        _row.Add(_lWind.Ze.ToString());
                        _row.Add(_lWind.Intensity.ToString());
                        _row.Add(_lWind.CpeE.ToString());
                        _row.Add(_lWind.CpeD.ToString());
                        // The last three numeric values are computed on the spot by EC5Calc from
                        // Ze, the frontage length, CpeD and CpeE. KredT and ea take CpeD before
                        // CpeE, the reverse of the column order above.
                        _row.Add(EC5Calc.KredU(_lWind.Ze, _lWind._Frontage.Length()).ToString());
                        _row.Add(EC5Calc.KredT(_lWind.CpeD, _lWind.CpeE).ToString());
                        _row.Add(EC5Calc.ea(_lWind.CpeD, _lWind.CpeE, _lWind._Frontage.Length()).ToString());

                        // Combination Ids are joined as in the other load tables and fill the
                        // tenth column.
                        string _kmb = "";
                        foreach (Combination _c in _l.Combinations)
                        {
                            if (_kmb == "")
                            {
                                _kmb += _c.Id.ToString();
                            }
                            else
                            {
                                _kmb += ", " + _c.Id.ToString();
                            }
                        }

                        _row.Add(_kmb);

                        _tab.AddRow(_row);
                    }
                }
            }

            return _tab;
        }

        /// <summary>
        /// Global results table
        /// </summary>
        private EsopXmlTable TableGlobalResults()
        {
            // Single-row table of floor-wide values, built whenever ResGlobal is set, even for an
            // empty floor.
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbGlobRes);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbGlobResCol1, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol2, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol3, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol4, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol5, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol6, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbGlobResCol7, "Coeff", true);
            _tab.AddColumn(_col);

            List<object> _row = new List<object>();
            _row.Add(mFlr.K_pref.ToString());
            // GetFloorStiffnessCenter is called once, and its X and Y fill the two Length columns.
            Point _ptS = mFlr.GetFloorStiffnessCenter();
            _row.Add(_ptS.X.ToString());
            _row.Add(_ptS.Y.ToString());
            // The coefficients go out in the order C1, C2, C3, C6, matching the four Coeff columns
            // after the centre coordinates.
            _row.Add(mFlr.C1.ToString());
            _row.Add(mFlr.C2.ToString());
            _row.Add(mFlr.C3.ToString());
            _row.Add(mFlr.C6.ToString());

            _tab.AddRow(_row);

            return _tab;
        }

        /// <summary>
        /// Table of frontages
        /// </summary>
        private EsopXmlTable TableFrontage()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbFrontage);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbFrontageCol1, "", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontageCol2, "", false);
            _tab.AddColumn(_col);

            int i = 1;
            // One row per frontage: its Id plus one and the names of its wall assemblies joined
            // with ", ". For example, assemblies W1 and W2 give "W1, W2", and a frontage with no
            // assemblies gets an empty cell.
            foreach (Frontage _f in mFlr.Frontages)
            {
                List<object> _row = new List<object>();
                _row.Add(_f.Id + 1);
                string _nams = "";
                foreach (WallAssembly _wa in _f.WallAssemblies)
                {
                    if (_nams == "")
                    {
                        _nams += _wa.Name;
                    }
                    else
                    {
                        _nams += ", " + _wa.Name;
                    }
                }

                _row.Add(_nams);

                i++;

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of wall assemblies
        /// </summary>
        private EsopXmlTable TableWallAssRes()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaRes);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWaResCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaResCol2, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaResCol3, "Coeff", true);
            _tab.AddColumn(_col);

            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                List<object> _row = new List<object>();
                _row.Add(_ass.Name);
                // CalculateSigmaCeqs is called while the row is written, so this table runs that
                // calculation for every assembly each time it is built.
                _row.Add(_ass.K_pref.ToString());
                _row.Add(_ass.CalculateSigmaCeqs().ToString());

                _tab.AddRow(_row);
            }

            return _tab;
        }

        /// <summary>
        /// Table of walls
        /// </summary>
        private EsopXmlTable TableWallsRes()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWlRes);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWlResCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol2, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol3, "Length", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol4, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol5, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol6, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol7, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlResCol8, "Coeff", true);
            _tab.AddColumn(_col);

            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                // One row per wall, grouped under its assembly. The assembly name repeats on each
                // of its walls.
                foreach (Wall _w in _ass.Walls)
                {
                    List<object> _row = new List<object>();
                    _row.Add(_ass.Name);
                    _row.Add(_w.Name);
                    // Dimension.X of the wall fills the Length column. The five values after it
                    // follow the column order declared above.
                    _row.Add(_w.Dimension.X.ToString());
                    _row.Add(_w.K_pref.ToString());
                    _row.Add(_w.K_wall.ToString());
                    _row.Add(_w.K_sm.ToString());
                    _row.Add(_w.K_anc.ToString());
                    _row.Add(_w.Ceqsm.ToString());

                    _tab.AddRow(_row);
                }
            }

            return _tab;
        }

        /// <summary>
        /// Table of wall panels
        /// </summary>
        private EsopXmlTable TableWallPanels()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWlPnlRes);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol2, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol3, "", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol4, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol5, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol6, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol7, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol8, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlPnlResCol9, "Coeff", true);
            _tab.AddColumn(_col);

            foreach (WallAssembly _ass in mFlr.WallAssemblies)
            {
                foreach (Wall _w in _ass.Walls)
                {
                    // Three nested loops give one row per panel, carrying the assembly and wall
                    // names so each row can be traced back. Walls without panels add no rows.
                    foreach (WallPanel _p in _w.WallPanels)
                    {
                        List<object> _row = new List<object>();
                        _row.Add(_ass.Name);
                        _row.Add(_w.Name);
                        _row.Add(_p.Name);
                        _row.Add(_p.Kser.ToString());
                        _row.Add(_p.Kserp.ToString());
                        _row.Add(_p.Kserf.ToString());
                        _row.Add(_p.Kserfp.ToString());
                        _row.Add(_p.K_smp.ToString());
                        _row.Add(_p.Ceqsmp.ToString());

                        _tab.AddRow(_row);
                    }
                }
            }

            return _tab;
        }

        /// <summary>
        /// Table of frontage results
        /// </summary>
        private EsopXmlTable TableFrontageRes()
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbFrontRes);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbFrontResCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol2, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol3, "", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol4, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol5, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol6, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol7, "Coeff", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbFrontResCol8, "Coeff", true);
            _tab.AddColumn(_col);

            // i is the 1-based position of the combination in mFlr.Combinations and is incremented
            // for every combination, skipped or not. With combinations A (inactive) and B (active
            // with wind), the rows for B are numbered 2.
            int i = 1;
            foreach (Combination _c in mFlr.Combinations)
            {
                // Only active combinations whose FindLoad returns a wind load produce rows.
                if (_c.IsActive && _c.FindLoad(Load.Type.Wind) != null)
                {
                    // Every qualifying combination is evaluated for all three calculation cases,
                    // each paired with its label.
                    for (int j = 0; j < 3; j++)
                    {
                        Frontage.CalculationCase _cse;
                        string _csNam = "";
                        switch (j)
                        {
                            case 0:
                                _cse = Frontage.CalculationCase.Case1;
                                _csNam = Texts.tbCase1;
                                break;
                            case 1:
                                _cse = Frontage.CalculationCase.Case2;
                                _csNam = Texts.tbCase2;
                                break;
                            // The default branch covers j == 2. It also makes _cse definitely
                            // assigned on every path, so it can be passed below.
                            default:
                                _cse = Frontage.CalculationCase.Case3;
                                _csNam = Texts.tbCase3;
                                break;
                        }

                        foreach (Frontage _f in mFlr.Frontages)
                        {
                            // Each row reads the frontage's values right after CalculateFrontage
                            // for this combination, case and frontage, so keep the call ahead of
                            // the reads. The row count is qualifying combinations × 3 × frontages,
                            // so 2 × 3 × 4 gives 24 rows.
                            mFlr.CalculateFrontage(_c, _cse, _f);

                            List<object> _row = new List<object>();
                            _row.Add(i.ToString());
                            _row.Add(_csNam);
                            _row.Add(_f.Id + 1);
                            _row.Add(_f.C4.ToString());
                            _row.Add(_f.C5.ToString());
                            _row.Add(_f.U.ToString());
                            _row.Add(_f.V.ToString());
                            _row.Add(_f.Theta.ToString());
                            _tab.AddRow(_row);
                        }
                    }
                }

                i++;
            }

            return _tab;
        }
        #endregion

        #region Internal Forces
        private void InternalForcesForWallAss()
        {
            // Each assembly is copied to a local first because a list indexer cannot be passed by
            // ref. The ref parameter then refers to that local, not to the list slot.
            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly _wa = mFlr.WallAssemblies[i];
                mTabMan.Tables.Add(TableWallAssInternalForces(ref _wa));
            }
        }

        /// <summary>
        /// Builds one table per assembly, with a row for every panel of that assembly under every
        /// active wind combination, calculation case and frontage.
        /// </summary>
        private EsopXmlTable TableWallAssInternalForces(ref WallAssembly _wa)
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaIntForce + " " + _wa.Name);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol2, "", false);
            _tab.AddColumn(_col);

            // The frontage column reuses the header text of the frontage results table.
            _col = new EsopXmlTableColumn(Texts.tbFrontResCol3, "", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol3, "DimDepl", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol4, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol5, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol6, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol7, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWlIntFrcCol8, "Force", true);
            _tab.AddColumn(_col);

            // Uses the same position-based combination numbering as TableFrontageRes: i rises for
            // every combination, whether or not it produces rows.
            int i = 1;
            foreach (Combination _c in mFlr.Combinations)
            {
                if (_c.IsActive && _c.FindLoad(Load.Type.Wind) != null)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        Frontage.CalculationCase _cse;
                        string _csNam = "";
                        switch (j)
                        {
                            case 0:
                                _cse = Frontage.CalculationCase.Case1;
                                _csNam = Texts.tbCase1;
                                break;
                            case 1:
                                _cse = Frontage.CalculationCase.Case2;
                                _csNam = Texts.tbCase2;
                                break;
                            default:
                                _cse = Frontage.CalculationCase.Case3;
                                _csNam = Texts.tbCase3;
                                break;
                        }

                        foreach (Frontage _f in mFlr.Frontages)
                        {
                            // Frontage results are recomputed for each frontage, and the assembly,
                            // wall and panel values below are read right after. Each assembly's
                            // table repeats these CalculateFrontage calls.
                            mFlr.CalculateFrontage(_c, _cse, _f);
                            foreach (Wall _w in _wa.Walls)
                            {
                                foreach (WallPanel _wp in _w.WallPanels)
                                {
                                    // The row count is qualifying combinations × 3 × frontages ×
                                    // panels in this assembly, so 1 combination, 2 frontages and 5
                                    // panels give 30 rows. Assembly and wall values repeat on
                                    // every panel row beneath them.
                                    List<object> _row = new List<object>();
                                    _row.Add(i.ToString());
                                    _row.Add(_csNam);
                                    _row.Add(_f.Id + 1);
                                    // Dveds is divided by 1000 before it is converted to text, so
                                    // a stored 2500 is written as 2.5 under the DimDepl column.
                                    _row.Add((_wa.Dveds / 1000d).ToString());
                                    _row.Add(_wa.Fveds.ToString());
                                    _row.Add(_w.Name);
                                    _row.Add(_w.Fvedsm.ToString());
                                    _row.Add(_wp.Name);
                                    _row.Add(_wp.Fvedsmp.ToString());

                                    _tab.AddRow(_row);
                                }
                            }
                        }
                    }
                }

                i++;
            }

            return _tab;
        }

        private void WallsReactions()
        {
            // The parameterless CalculateReactions runs once before any table. All
            // extreme-reaction tables are then built before TableWallsReactions starts calling
            // CalculateReactions per combination, so no per-combination reaction call runs in
            // between.
            mFlr.CalculateReactions();

            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly _wa = mFlr.WallAssemblies[i];
                mTabMan.Tables.Add(TableExtremeWallsReactions(ref _wa));
            }

            // Second pass: all extreme tables come first in the output, followed by one detailed
            // table per assembly, in assembly order.
            for (int i = 0; i < mFlr.WallAssemblies.Count; i++)
            {
                WallAssembly _wa = mFlr.WallAssemblies[i];
                mTabMan.Tables.Add(TableWallsReactions(ref _wa));
            }
        }

        /// <summary>
        /// Extreme reactions on walls
        /// </summary>
        private EsopXmlTable TableExtremeWallsReactions(ref WallAssembly _wa)
        {
            // Counts active combinations that contain a concentrated or a uniform load, the same
            // test TableWallsReactions uses to pick combinations.
            int cmbCnt = 0;
            foreach (Combination _c in mFlr.Combinations)
            {
                if (_c.IsActive)
                {
                    if (_c.FindLoad(Load.Type.Concentrated) != null || _c.FindLoad(Load.Type.Uniform) != null)
                    {
                        cmbCnt++;
                    }
                }
            }
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaExtrReaction + " " + _wa.Name);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWaExtrReactionCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaExtrReactionCol2, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaExtrReactionCol3, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaExtrReactionCol4, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaExtrReactionCol5, "Force", true);
            _tab.AddColumn(_col);

            // Rows appear only when the assembly has walls and at least one such combination
            // exists. Otherwise the table has its title and columns but no rows.
            if (_wa.Walls.Count > 0 && cmbCnt > 0)
            {
                foreach (Wall _w in _wa.Walls)
                {
                    List<object> _row = new List<object>();
                    _row.Add(_w.Name);
                    // Four values per wall, in the order RminusMax, RminusMin, RplusMax, RplusMin,
                    // matching the four Force columns.
                    _row.Add(_w.RminusMax.ToString());
                    _row.Add(_w.RminusMin.ToString());
                    _row.Add(_w.RplusMax.ToString());
                    _row.Add(_w.RplusMin.ToString());

                    _tab.AddRow(_row);
                }
            }

            return _tab;
        }

        /// <summary>
        /// All reactions on walls
        /// </summary>
        private EsopXmlTable TableWallsReactions(ref WallAssembly _wa)
        {
            EsopXmlTable _tab = new EsopXmlTable(Texts.tbWaReaction + " " + _wa.Name);

            EsopXmlTableColumn _col = new EsopXmlTableColumn(Texts.tbWaReactionCol1, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaReactionCol2, "", false);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaReactionCol3, "Force", true);
            _tab.AddColumn(_col);

            _col = new EsopXmlTableColumn(Texts.tbWaReactionCol4, "Force", true);
            _tab.AddColumn(_col);

            // Combinations are numbered by list position again, counting inactive and
            // non-qualifying combinations too.
            int i = 1;
            foreach (Combination _c in mFlr.Combinations)
            {
                if (_c.IsActive)
                {
                    if (_c.FindLoad(Load.Type.Concentrated) != null || _c.FindLoad(Load.Type.Uniform) != null)
                    {
                        // Reactions are recomputed for this combination, and then each wall's
                        // Rminus and Rplus are read. This recomputation repeats in every
                        // assembly's table, and the floor is left as the last qualifying
                        // combination set it.
                        mFlr.CalculateReactions(_c);

                        // An assembly with no walls gives a table with columns and no rows.
                        foreach (Wall _w in _wa.Walls)
                        {
                            List<object> _row = new List<object>();
                            _row.Add(i.ToString());
                            _row.Add(_w.Name);
                            _row.Add(_w.Rminus.ToString());
                            _row.Add(_w.Rplus.ToString());

                            _tab.AddRow(_row);
                        }
                    }
                }

                i++;
            }

            return _tab;
        }
        #endregion
    }
}
