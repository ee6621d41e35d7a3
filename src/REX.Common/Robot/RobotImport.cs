/*
 * Drives the Robot reinforced-concrete application through its COM object model. It creates
 * single-member beam, column and footing projects under the configured design code and bar
 * database, and tags each one with host element ids kept in print-page variables so a later run
 * can recognise it. Other methods find the active component, compare its geometry with host values
 * within 1 mm, write bars, and translate design-code names, ids and bar-shape families. Code
 * lookups read the settings.xml entries before the built-in tables, so LoadSettings should run
 * first, and every method that reads Settings needs the two-argument constructor.
 */
namespace REX.Common.Robot
{
    using bbm;
    using bcl;
    using bsf;
    using butl;
    using RobotOM;
    using REX.Common.Geometry;
    using REX.Common.Structural;
    using REX.Common.Structural.Material;
    using REX.Common.Robot.Reinforcement;
    using Autodesk.REX.Framework;
    using System;
    using System.Collections.Generic;

    internal partial class RobotImport
    {

        /// <summary>
        /// A factor of exactly 1.00, so multiplying a length by it leaves the value unchanged.
        /// </summary>
        public const double FT2M = 1.00;

        /// <summary>
        /// The Robot application that every call in this class goes through; either a new instance
        /// made by the parameterless constructor or one handed in by the caller.
        /// </summary>
        private RobotOM.RobotApplication robApp;
        /// <summary>
        /// The reinforcement settings: code name, bar database, steel names, element ids, the
        /// paired REX and Robot diameter tables and the freeze flag. Only the two-argument
        /// constructor sets it, so with the parameterless constructor it stays null and any method
        /// that reads it throws.
        /// </summary>
        private RobotReinfSettings Settings;
        /// <summary>
        /// When true, the methods that edit Robot switch its Interactive property to 0 while they
        /// work and back to 1 afterwards; when false, they leave that property alone.
        /// </summary>
        public bool RobotInteractive = true;
        /// <summary>
        /// Names of the elements and attributes in settings.xml. The parser below reads the CODES
        /// and CODE elements and the name, codeid, shapedb, beam, column and spreadfoot attributes
        /// of each code.
        /// </summary>
        internal struct XMLTags
        {
            public const string ROBOT = @"robot";
            public const string ROBOTVER = "version";
            public const string CODE = @"code";

            public const string MODULES = "modules";
            public const string MODULE = "module";
            public const string RUN = "run";

            public const string CONTEXT = "context";
            public const string AREGIONAL = "regional";
            public const string ANAME = "name";
            public const string AVERSION = "version";
            public const string ADESCRIPTION = "description";

            // Supported codes list info
            public const string CODES = "codes";
            /// <summary>
            /// The same text as ANAME; the two are attribute names read on different elements, so
            /// sharing a value does not clash.
            /// </summary>
            public const string CODENAME = "name";
            public const string CODEID = "codeid";
            public const string SHAPEDB = "shapedb";
            public const string BEAM = "beam";
            public const string COLUMN = "column";
            public const string SPREADFOOT = "spreadfoot";
            public const string BARDB = "bardb";

            public const string SUGGESTEDCODES = "suggestedcodes";
        }

        /// <summary>
        /// One code entry read from settings.xml: the name matched by GetRnfCodeNumber, the id
        /// matched by GetRnfCodeName and GetShapeDbName, the shape database name and the member
        /// kinds the code is flagged for.
        /// </summary>
        public  class SupportedCode
        {
            public string Code;
            public int CodeId;
            public string ShapeDB;
            public bool ColumnSupported;
            public bool BeamSupported;
            public bool SpreadFootSupported;
        }
        /// <summary>
        /// Filled only by ParseSettingsCodes and empty until a settings file has been read; while
        /// it is empty, every code lookup goes straight to the built-in tables.
        /// </summary>
        private List<SupportedCode> SupportedCodes = new List<SupportedCode>();

        /// <summary>
        /// Environment
        /// </summary>
        private REXEnvironment EnvRef = new REXEnvironment(REXConst.ENG_DedicatedVersionName);


        /// <summary>
        /// Starts a new Robot application through its COM class; Settings stays null with this
        /// constructor.
        /// </summary>
        public RobotImport()
        {
            robApp = new RobotOM.RobotApplicationClass();
        }

        /// <summary>
        /// Uses the application and settings the caller already holds; neither is checked for null
        /// here.
        /// </summary>
        public RobotImport(RobotOM.RobotApplication _RobApplication, RobotReinfSettings _Settings)
        {
            this.robApp = _RobApplication;
            this.Settings = _Settings;
        }

        /// <summary>
        /// Returns false when the install folder cannot be resolved. A missing settings.xml counts
        /// as success, and the built-in code tables are used instead.
        /// </summary>
        public bool LoadSettings()
        {
            try
            {
                // Resolves the install folder of the "DReinfDesign" module; an exception from this
                // lookup is caught below and reported as false, while the overload it calls
                // catches and logs its own.
                string Folder = EnvRef.GetModulePath(REXEnvironment.PathType.Install, "DReinfDesign");
                return LoadSettings(Folder);
            }
            catch
            {
                return false;
            }
        }

        private bool LoadSettings(string Folder)
        {
            try
            {
                string sFolderPath = Folder;

                // An empty folder name is logged with the current stack trace under a generic
                // exception code and counts as failure, unlike a missing file, which counts as
                // success.
                if (sFolderPath == "")
                {
                    REXLogger.Set("");
                    REXLogger.Log(REXErrors.ErrorCode.EC_SEXCEPTION, Environment.StackTrace.ToString());
                    return false;
                }

                // The path is joined with a backslash, so a folder that already ends in one gives
                // a doubled separator.
                string sFullPath = sFolderPath + "\\settings.xml";
                if (!System.IO.File.Exists(sFullPath))
                {
                    return true;
                }
                else
                {
                    // The result is whatever the XML parser reports; it returns false only when
                    // the file is not well-formed XML.
                    return LoadSettingsXML(sFullPath);
                }
            }
            catch (Exception ex)
            {
                // Exceptions that are not XmlException pass through the parser untouched, for
                // example a failure while reading an attribute, and are caught and logged here
                // instead.
                REXLogger.Set("Engine");
                REXLogger.Log("Load settings xml data exception!", ex);
                return false;
            }
        }
        private bool LoadSettingsXML(string FullPath)
        {
            try
            {
                // Loading parses the whole file into memory before any code entry is read.
                System.Xml.XmlDocument xmdDoc = new System.Xml.XmlDocument();
                // External resolution is disabled, so DTDs and external entities in the settings
                // file are not fetched.
                xmdDoc.XmlResolver = null;
                xmdDoc.Load(FullPath);
                // The document's children include the XML declaration and comments as well as the
                // root, so the loop picks out the node named "ROXML" and ignores the rest.
                if (xmdDoc.HasChildNodes)
                {
                    for (int i = 0; i < xmdDoc.ChildNodes.Count; i++)
                    {
                        if (xmdDoc.ChildNodes[i].Name == "ROXML")
                        {
                            // The expected nesting is ROXML, then settings, then codes, then code.
                            // Every parse step below returns true, so this branch is left only
                            // through an exception.
                            if (!ParseSettingsXMLROXML(xmdDoc.ChildNodes[i])) { return false; };
                        }
                    }
                }
            }
            catch (System.Xml.XmlException ex)
            {
                REXLogger.Set("Engine");
                REXLogger.Log("Parse settings xml data exception!", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks the children of the root and passes each "settings" node on; other child nodes are
        /// skipped.
        /// </summary>
        private bool ParseSettingsXMLROXML(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (Node.ChildNodes[i].Name == "settings")
                    {
                        if (!ParseSettingsXMLSettings(Node.ChildNodes[i])) { return false; };
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Walks the children of a settings node and passes each "codes" node on; several codes
        /// blocks are all read, each appending to the same list.
        /// </summary>
        private bool ParseSettingsXMLSettings(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (Node.ChildNodes[i].Name == XMLTags.CODES)
                    {
                        if (!ParseSettingsCodes(Node.ChildNodes[i])) { return false; };
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Each &lt;code&gt; element is appended, so loading twice duplicates entries; the first
        /// match wins in the lookups.
        /// </summary>
        private bool ParseSettingsCodes(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes)
            {
                for (int i = 0; i < Node.ChildNodes.Count; i++)
                {
                    if (Node.ChildNodes[i].Name == XMLTags.CODE)
                    {
                        // A fresh entry is made for each code element; its fields come from the
                        // element's attributes through the shared XML helpers.
                        SupportedCode code = new SupportedCode();
                        code.Code = Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[i], XMLTags.CODENAME);
                        code.CodeId = Common.XML.REXXML.GetAttributeAsInteger(Node.ChildNodes[i], XMLTags.CODEID);
                        code.ShapeDB = Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[i], XMLTags.SHAPEDB);
                        code.BeamSupported = Common.XML.REXXML.GetAttributeAsBool(Node.ChildNodes[i], XMLTags.BEAM);
                        code.ColumnSupported = Common.XML.REXXML.GetAttributeAsBool(Node.ChildNodes[i], XMLTags.COLUMN);
                        code.SpreadFootSupported = Common.XML.REXXML.GetAttributeAsBool(Node.ChildNodes[i], XMLTags.SPREADFOOT);
                        // Entries are kept in file order, which is the order the lookups search
                        // them in.
                        SupportedCodes.Add(code);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Gives callers the environment this instance resolves module paths with.
        /// </summary>
        public REXEnvironment GetREXEnvironment
        {
            get
            {
                return this.EnvRef;
            }
        }

        #region External Commands
        /// <summary>
        /// CreateNewBeamProject
        /// </summary>
        public bool CreateNewBeamProject(string beamName)
        {
            try
            {
                // Interactive mode is switched off for the whole setup so Robot does not refresh
                // or prompt while the project is replaced.
                if (RobotInteractive)
                    this.robApp.Interactive = 0;
                // Order matters: the open project is closed and a new RC project is created before
                // the code, bar database and steel can be set on it. The database name gets ".xml"
                // appended.
                this.robApp.Project.Close();
                this.robApp.Project.New(RobotOM.IRobotProjectType.I_PT_RC_BEAM);
                // The code name from the settings is turned into a Robot code id; an unknown name
                // gives 0, which is passed to Robot as it is.
                this.robApp.Project.Preferences.SetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN, GetRnfCodeNumber(this.Settings.ReinfCode));
                // Steel names are set on the beam's steel object, which the next call fetches or
                // creates.
                this.robApp.Project.Preferences.SetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DTT_BARSBarLibName7, this.Settings.BarDbName + ".xml");

                // This call also creates and activates the member if the new project has none. The
                // element ids are written only after the steel names are set.
                butl.RCSteel r = (butl.RCSteel)((bbm.IRCBeam)GetCurrentRnfBeam(beamName)).Steel;
                r.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, this.Settings.TranSteelName);
                r.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, this.Settings.LongSteelName);
                RMISaveElementIDs();

                // Any exception before this point skips restoring interactive mode, leaving Robot
                // non-interactive.
                if (RobotInteractive)
                    this.robApp.Interactive = 1;
                // Any exception in the steps above, including from a null Settings, is caught and
                // reported as false.
                return true;
            }
            catch (Exception) { return false; }

        }
        /// <summary>
        /// Same sequence as the beam project, but the new project is of column type and the steel
        /// comes from the active or newly created column.
        /// </summary>
        public bool CreateNewColumnProject(string columnName)
        {
            try
            {
                if (RobotInteractive)
                    this.robApp.Interactive = 0;
                this.robApp.Project.Close();
                this.robApp.Project.New(RobotOM.IRobotProjectType.I_PT_RC_COLUMN);
                // The design code and bar database must be set on the new project before the
                // column is fetched, as in the beam case.
                this.robApp.Project.Preferences.SetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN, GetRnfCodeNumber(this.Settings.ReinfCode));
                this.robApp.Project.Preferences.SetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DTT_BARSBarLibName7, this.Settings.BarDbName + ".xml");

                butl.RCSteel r = (butl.RCSteel)((bcl.IRCColumn)GetCurrentRnfColumn(columnName)).Steel;
                r.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, this.Settings.TranSteelName);
                r.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, this.Settings.LongSteelName);
                // Element ids are written once the column and its steel exist, so they belong to
                // the new project.
                RMISaveElementIDs();

                if (RobotInteractive)
                    this.robApp.Interactive = 1;
                return true;
            }
            catch (Exception) { return false; }


        }
        /// <summary>
        /// Same sequence again for a footing project, using the footing component and its steel.
        /// </summary>
        public bool CreateNewFootProject(string footName)
        {
            try
            {
                if (RobotInteractive)
                    this.robApp.Interactive = 0;
                this.robApp.Project.Close();
                this.robApp.Project.New(RobotOM.IRobotProjectType.I_PT_RC_FOOT);
                this.robApp.Project.Preferences.SetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN, GetRnfCodeNumber(this.Settings.ReinfCode));
                this.robApp.Project.Preferences.SetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DTT_BARSBarLibName7, this.Settings.BarDbName + ".xml");

                // Fetches the active footing, creating and activating one with the given name when
                // the new project has none.
                butl.RCSteel r = (butl.RCSteel)((bsf.IRCFoot)GetCurrentRnfFoot(footName)).Steel;
                r.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, this.Settings.TranSteelName);
                r.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, this.Settings.LongSteelName);
                RMISaveElementIDs();

                if (RobotInteractive)
                    this.robApp.Interactive = 1;
                return true;
            }
            catch (Exception) { return false; }
        }
        #endregion

        #region Generic Functions

        /// <summary>
        /// The ids are stored as print-page variables in the Robot project so they can be read back
        /// later. "RevitObjectID" holds the first id, "RevitObjectIDsCount" holds the count, and
        /// "RevitObjectID0".."n-1" hold each id. With an empty settings list, indexing [0] throws
        /// and the method returns false before anything is written.
        /// </summary>
        public bool RMISaveElementIDs()
        {
            try
            {
                // The variables live in the print engine's page setup of the open project, so a
                // project created by the methods above must be open when this runs.
                RobotOM.RobotVariableMngr varMgr = this.robApp.Project.PrintEngine.PageSetup.Variables;
                // The first id is also written under the plain name so that a reader falling back
                // to the single variable still finds it.
                varMgr.SetValue("RevitObjectID", this.Settings.ElementIDs[0].ToString());
                varMgr.SetValue("RevitObjectIDsCount", this.Settings.ElementIDs.Count.ToString());
                for (int i = 0; i < this.Settings.ElementIDs.Count; ++i)
                    varMgr.SetValue("RevitObjectID" + i.ToString(), this.Settings.ElementIDs[i].ToString());
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }
        /// <summary>
        /// Writes the given ids instead of those in the settings, which makes it usable without
        /// Settings and with an empty list.
        /// </summary>
        public bool RMISaveElementIDs(List<int> _ElementIDs)
        {
            try
            {
                RobotOM.RobotVariableMngr varMgr = this.robApp.Project.PrintEngine.PageSetup.Variables;
                // The count is written even when the list is empty, so a later read returns no ids
                // rather than stale ones.
                varMgr.SetValue("RevitObjectIDsCount", _ElementIDs.Count.ToString());
                if (_ElementIDs.Count > 0)
                {
                    // With at least one id, the first is also written under the plain name,
                    // matching the settings overload.
                    varMgr.SetValue("RevitObjectID", _ElementIDs[0].ToString());
                    for (int i = 0; i < _ElementIDs.Count; ++i)
                        varMgr.SetValue("RevitObjectID" + i.ToString(), _ElementIDs[i].ToString());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Returns true only when both lists are non-empty and every settings id occurs among the
        /// stored ids. Extra stored ids do not cause a mismatch.
        /// </summary>
        public bool CheckElementIDs()
        {
            // Ids stored in the open project, read as ints; an empty list makes this method return
            // false.
            List<int> ElementIds = GetElementIDsFromRMI();
            if (ElementIds.Count > 0 && this.Settings.ElementIDs.Count > 0)
            {
                // Starts false for each settings id and is set only when that id turns up among
                // the stored ones; one unmatched id ends the check at once.
                bool FoundMatch = false;
                foreach (long _id in this.Settings.ElementIDs)
                {
                    // Settings ids are narrowed to int to match the stored values; an id beyond
                    // the int range will not match.
                    int REVTId = (int)_id;
                    FoundMatch = false;
                    foreach (int rid in ElementIds)
                    {
                        if (REVTId == rid)
                        {
                            FoundMatch = true;
                            break;
                        }
                    }
                    if (!FoundMatch) return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// The same containment test as the settings overload, but over the given list of ints, so
        /// no narrowing takes place; for example stored ids 5, 7 and 9 match a given list of 7 and
        /// 9.
        /// </summary>
        public bool CheckElementIDs(List<int> _ElementIDs)
        {
            List<int> ElementIds = GetElementIDsFromRMI();
            if (ElementIds.Count > 0 && _ElementIDs.Count > 0)
            {
                bool FoundMatch = false;
                foreach (int REVTId in _ElementIDs)
                {
                    FoundMatch = false;
                    foreach (int rid in ElementIds)
                    {
                        if (REVTId == rid)
                        {
                            FoundMatch = true;
                            break;
                        }
                    }
                    if (!FoundMatch) return false;
                }
                return true;
            }
            return false;
        }


        public List<int> GetElementIDsFromRMI()
        {
            List<int> ElementIds = new List<int>();
            // This read is outside the try block, so an exception from reaching the variables
            // propagates to the caller rather than triggering the fallback.
            RobotOM.RobotVariableMngr varMgr = this.robApp.Project.PrintEngine.PageSetup.Variables;
            int resint = 0;
            int varCount = 0;

            try
            {
                // A missing or unparsable value is read as 0. A missing count therefore yields an
                // empty list, and an unparsable id is added as 0.
                int.TryParse(varMgr.GetValue("RevitObjectIDsCount"), out varCount);
                // Reads RevitObjectID0 up to one less than the stored count; for a count of 3 that
                // is RevitObjectID0, RevitObjectID1 and RevitObjectID2.
                for (int i = 0; i < varCount; ++i)
                {
                    int.TryParse(varMgr.GetValue("RevitObjectID" + i.ToString()), out resint);
                    ElementIds.Add(resint);
                }
            }
            catch (Exception)
            {
                // If reading the indexed variables throws, the method falls back to the single
                // "RevitObjectID" value.
                try
                {
                    int.TryParse(varMgr.GetValue("RevitObjectID"), out resint);
                    // Any ids read before the exception are dropped, so the fallback result holds
                    // exactly one id, which is 0 when the plain variable cannot be parsed.
                    ElementIds.Clear();
                    ElementIds.Add(resint);
                }
                catch (Exception)
                {
                }

            }
            return ElementIds;

        }
        /// <summary>
        /// Returns the active beam. If none is active, a new one is created on the standard level
        /// with the given name and made active.
        /// </summary>
        public bbm.RCBeam GetCurrentRnfBeam(string beamName)
        {
            bbm.RCBeam Beam = GetCurrentRnfBeam();
            if (Beam == null)
            {
                // The new component is placed on the project's standard level; its Data object is
                // the RC beam itself.
                Beam = (bbm.RCBeam)((RobotProjectComponent)robApp.Project.ComponentMngr.Create(RobotProjectComponentType.I_PCT_RCBEAM, beamName, this.robApp.Project.ComponentMngr.StdLevelName)).Data;
                // Activating it makes the next parameterless lookup return this beam.
                Beam.Activate();
            }
            return Beam;
        }
        public bbm.RCBeam GetCurrentRnfBeam()
        {
            try
            {
                RobotOM.RobotProjectComponentMngr RnfComponentMngr = this.robApp.Project.ComponentMngr;
                // Levels and components are numbered from 1. The first active component found is
                // returned.
                for (int i = 1; i <= RnfComponentMngr.LevelCount; i++)
                {
                    string sLevName = RnfComponentMngr.GetLevelName(i);
                    RobotOM.IRobotCollection components = RnfComponentMngr.Get(RobotOM.RobotProjectComponentType.I_PCT_RCBEAM, sLevName);
                    int nC;
                    for (nC = 1; nC <= components.Count; nC++)
                    {
                        // Each component's data is cast to a beam; components whose data is null
                        // are skipped.
                        bbm.RCBeam Beam = (bbm.RCBeam)((RobotOM.RobotProjectComponent)components.Get(nC)).Data;
                        if (Beam != null)
                        {
                            if (Beam.IsActive)
                            {
                                return Beam;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown in a message box and the method returns null, so the caller
                // that takes a name then creates a new component.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return null;
        }
        /// <summary>
        /// Same rule as the beam lookup: the active column is returned, else a new one is created
        /// on the standard level with the given name and activated.
        /// </summary>
        public bcl.RCColumn GetCurrentRnfColumn(string columnName)
        {
            bcl.RCColumn Column = GetCurrentRnfColumn();
            if (Column == null)
            {
                Column = (bcl.RCColumn)((RobotProjectComponent)robApp.Project.ComponentMngr.Create(RobotProjectComponentType.I_PCT_RCCOLUMN, columnName, this.robApp.Project.ComponentMngr.StdLevelName)).Data;
                Column.Activate();
            }
            return Column;
        }
        /// <summary>
        /// Discards the level name that the lookup reports.
        /// </summary>
        public bcl.RCColumn GetCurrentRnfColumn()
        {
            string sLevName = "";
            return GetCurrentRnfColumn(out sLevName);
        }
        /// <summary>
        /// Same rule for footings: the active footing, else a new one on the standard level,
        /// activated.
        /// </summary>
        public bsf.RCFoot GetCurrentRnfFoot(string footName)
        {
            bsf.RCFoot Foot = GetCurrentRnfFoot();
            if (Foot == null)
            {
                Foot = (bsf.RCFoot)((RobotProjectComponent)robApp.Project.ComponentMngr.Create(RobotProjectComponentType.I_PCT_RCFOOT, footName, this.robApp.Project.ComponentMngr.StdLevelName)).Data;
                Foot.Activate();
            }
            return Foot;
        }
        /// <summary>
        /// Besides the active column, reports the name of the level it was found on.
        /// </summary>
        public bcl.RCColumn GetCurrentRnfColumn(out string LevelName)
        {
            try
            {
                RobotOM.RobotProjectComponentMngr RnfComponentMngr = this.robApp.Project.ComponentMngr;
                for (int i = 1; i <= RnfComponentMngr.LevelCount; i++)
                {
                    // The out parameter is updated on every level visited, so after a match it
                    // names the level of the returned column.
                    LevelName = RnfComponentMngr.GetLevelName(i);
                    RobotOM.IRobotCollection components = RnfComponentMngr.Get(RobotOM.RobotProjectComponentType.I_PCT_RCCOLUMN, LevelName);
                    int nC;
                    for (nC = 1; nC <= components.Count; nC++)
                    {
                        bcl.RCColumn Column = (bcl.RCColumn)((RobotOM.RobotProjectComponent)components.Get(nC)).Data;
                        if (Column != null)
                        {
                            if (Column.IsActive)
                            {
                                return Column; 
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            // Reset to empty when no active column is found or an exception occurred, so callers
            // never see the name of a level that was only searched.
            LevelName = "";
            return null;
        }
        /// <summary>
        /// Searches every level for the first active footing; errors are shown in a message box and
        /// give null.
        /// </summary>
        public bsf.RCFoot GetCurrentRnfFoot()
        {
            try
            {
                RobotOM.RobotProjectComponentMngr RnfComponentMngr = this.robApp.Project.ComponentMngr;
                for (int i = 1; i <= RnfComponentMngr.LevelCount; i++)
                {
                    string sLevName = RnfComponentMngr.GetLevelName(i);
                    RobotOM.IRobotCollection components = RnfComponentMngr.Get(RobotOM.RobotProjectComponentType.I_PCT_RCFOOT, sLevName);
                    int nC;
                    for (nC = 1; nC <= components.Count; nC++)
                    {
                        bsf.RCFoot Foot = (bsf.RCFoot)((RobotOM.RobotProjectComponent)components.Get(nC)).Data;
                        if (Foot != null)
                        {
                            if (Foot.IsActive)
                            {
                                return Foot;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return null;
        }

        /// <summary>
        /// Entries read from settings.xml are matched first, ignoring case. The built-in table is
        /// used only when no entry matches, and an unknown name returns 0.
        /// </summary>
        public int GetRnfCodeNumber(string Name)
        {
            if (SupportedCodes.Count>0)
            {
                foreach (SupportedCode sc in SupportedCodes)
                {
                    // Comparison ignores case by upper-casing both sides; a null name, or a
                    // settings entry without a name, throws here.
                    if (Name.ToUpper() == sc.Code.ToUpper())
                    {
                        return sc.CodeId;
                    }
                }
            }
            // The upper-cased name is matched against the built-in table; for example "aci 318-05
            // metric" becomes "ACI 318-05 METRIC" and gives 728.
            switch (Name.ToUpper())
            {
                // Each case label is compared with an upper-cased name, so every label is written
                // in upper case.
                case "ACI 318-02":
                    return 782;
                case "ACI 318-02 METRIC":
                    return 783;
                case "ACI 318-02 THAILAND":
                    return 784;
                case "ACI 318-05":
                    return 727;
                case "ACI 318-05 METRIC":
                    return 728;
                case "ACI 318-05 THAILAND":
                    return 729;
                case "ACI 318-08":
                    return 730;
                case "ACI 318-08 METRIC":
                    return 731;
                case "ACI 318-08 THAILAND":
                    return 732;
                case "ACI 318/99":
                    return 703;
                case "ACI 318/99 METRIC":
                    return 722;
                case "ACI 318-11":
                    return 746;
                case "ACI 318-11 METRIC":
                    return 747;
                case "ACI 318-11 THAILAND":
                    return 748;
                case "ACI 318-14":
                    return 756;
                case "ACI 318-14 METRIC":
                    return 757;
                case "ACI 318-19":
                    return 758;
                case "ACI 318-19 METRIC":
                    return 759;
                case "BAEL 91":
                    return 701;
                case "BAEL 91 MOD. 99":
                    return 718;
                case "BS 8110":
                    return 704;
                case "BS EN 1992-1-1:2004 NA:2005":
                    return 737;
                case "CP65":
                    return 781;
                case "CSA A23.3-94":
                    return 725;
                case "CSA A23.3-04":
                    return 733;
                case "D.M. 09/01/1996":
                    return 719;
                case "D.M. 14/01/2008":
                    return 750;
                case "DIN V ENV 1992-1-1:1993":
                    return 712;
                case "EHE 99":
                    return 720;
                case "EN 1992-1-1:2004 AC:2008":
                    return 788;
                case "ENV 1992-1-1:1991":
                // Two names give the same id 702; converting back gives "EC2 (ENV 1992-1-1:1991)",
                // so "ENV 1992-1-1:1991" does not survive a round trip through GetRnfCodeName.
                case "EC2 (ENV 1992-1-1:1991)":
                    return 702;
                case "GB 50010-2002":
                    return 785;
                case "IS 456 : 2000":
                    return 786;
                case "EC2 - BELGIAN NAD":
                // Both names give 707, and converting back gives "EC2 - Belgian NAD" for either.
                case "NBN B 15-002:1995":
                    return 707;
                case "NEN 6720:1995/A3:2004":
                    return 708;
                case "NS 3473:2003":
                    return 726;
                case "NVN-ENV 1992-1-1:1995":
                    return 706;
                case "P 18-711-2:1992":
                    return 710;
                case "PN-84/B-03264":
                    return 705;
                case "PN-B-03264 (2002)":
                    return 721;
                case "PN-EN 1992-1-1:2008":
                    return 738;
                case "SFS-EN 1992-1-1":
                    return 734;
                case "SFS-ENV1992-1-1:1991":
                    return 716;
                case "SNIP 2.03.01-84":
                    return 723;
                case "STAS 10107/0-90":
                    return 780;
                case "UNI-EN1992-1-1":
                    return 736;
                case "NA TO SS EN 1992-1-1:2008":
                    return 741;
                case "EN 1992-1-1/BFS 2011:10 EKS8":
                    return 742;
                case "SR EN 1992-1-1:2004 NB 2008/A91:2009":
                    return 743;
                case "NBN EN 1992-1-1 ANB:2010":
                    return 744;
                case "NEN-EN 1992-1-1:2011/NB":
                    return 745;
                default:
                    // Unknown names give 0, which CreateNew*Project passes to Robot as the active
                    // code id.
                    return 0;
            }
            
        }
        /// <summary>
        /// A name taken from the settings is returned upper-cased, while a built-in one keeps its
        /// mixed case. An unknown id gives an empty string.
        /// </summary>
        public string GetRnfCodeName(int Index)
        {
            // A settings entry with the same id wins over the built-in table, and the first such
            // entry is used when the file lists an id twice.
            if (SupportedCodes.Count > 0)
            {
                foreach (SupportedCode sc in SupportedCodes)
                {
                    if (sc.CodeId == Index)
                    {
                        return sc.Code.ToUpper();
                    }
                }
            }

            // Built-in names keep their mixed case; GetRnfCodeNumber upper-cases its input, so a
            // name returned here maps back to the same id, for example "ACI 318-02 metric" back to
            // 783.
            switch (Index)
            {
                case 782:
                    return "ACI 318-02";
                case 783:
                    return "ACI 318-02 metric";
                case 784:
                    return "ACI 318-02 Thailand";
                case 727:
                    return "ACI 318-05";
                case 728:
                    return "ACI 318-05 metric";
                case 729:
                    return "ACI 318-05 Thailand";
                case 730:
                    return "ACI 318-08";
                case 731:
                    return "ACI 318-08 metric";
                case 732:
                    return "ACI 318-08 Thailand";
                case 703:
                    return "ACI 318/99";
                case 722:
                    return "ACI 318/99 metric";
                case 746:
                    return "ACI 318-11";
                case 747:
                    return "ACI 318-11 metric";
                case 748:
                    return "ACI 318-11 Thailand";
                case 756:
                    return "ACI 318-14";
                case 757:
                    return "ACI 318-14 metric";
                case 758:
                    return "ACI 318-19";
                case 759:
                    return "ACI 318-19 metric";
                case 701:
                    return "BAEL 91";
                case 718:
                    return "BAEL 91 mod. 99";
                case 704:
                    return "BS 8110";
                case 737:
                    return "BS EN 1992-1-1:2004 NA:2005";
                case 781:
                    return "CP65";
                case 725:
                    return "CSA A23.3-94";
                case 733:
                    return "CSA A23.3-04";
                case 719:
                    return "D.M. 09/01/1996";
                case 750:
                    return "D.M. 14/01/2008";
                case 712:
                    return "DIN V ENV 1992-1-1:1993";
                case 720:
                    return "EHE 99";
                case 788:
                    return "EN 1992-1-1:2004 AC:2008";
                case 702:
                    return "EC2 (ENV 1992-1-1:1991)";
                case 785:
                    return "GB 50010-2002";
                case 786:
                    return "IS 456 : 2000";
                case 707:
                    return "EC2 - Belgian NAD";
                case 708:
                    return "NEN 6720:1995/A3:2004";
                case 726:
                    return "NS 3473:2003";
                case 706:
                    return "NVN-ENV 1992-1-1:1995";
                case 710:
                    return "P 18-711-2:1992";
                case 705:
                    return "PN-84/B-03264";
                case 721:
                    return "PN-B-03264 (2002)";
                case 738:
                    return "PN-EN 1992-1-1:2008";
                case 734:
                    return "SFS-EN 1992-1-1";
                case 716:
                    return "SFS-ENV1992-1-1:1991";
                case 723:
                    return "SNIP 2.03.01-84";
                case 780:
                    return "STAS 10107/0-90";
                case 736:
                    return "UNI-EN1992-1-1";
                case 741:
                    return "NA to SS EN 1992-1-1:2008";
                case 742:
                    return "EN 1992-1-1/BFS 2011:10 EKS8";
                case 743:
                    return "SR EN 1992-1-1:2004 NB 2008/A91:2009";
                case 744:
                    return "NBN EN 1992-1-1 ANB:2010";
                case 745:
                    return "NEN-EN 1992-1-1:2011/NB";
                default:
                    // Unknown ids, including the 0 that GetRnfCodeNumber returns for unknown
                    // names, give an empty string.
                    return "";
            }
        }
        public eRobotRnfShapeCode GetNewRobotReinfShapeCode()
        {
            // The active design code decides the bar shape family. Any code that is not listed,
            // including 0, falls back to ISO.
            switch ((int)this.robApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN))
            {
                // NATURAL FRENCH
                case 701:
                case 718:
                    // The two ids that GetRnfCodeNumber gives for the BAEL names select the NF
                    // shape family.
                    return eRobotRnfShapeCode.NF;
                // ACI
                case 782:
                case 783:
                case 784:
                case 727:
                case 728:
                case 729:
                case 730:
                case 731:
                case 732:
                case 703:
                case 722:
                case 746:
                case 747:
                case 748:
                case 756:
                case 757:
                case 758:
                case 759:
                    // The eighteen ACI ids of the name tables, metric and Thailand variants
                    // included, all use the same shape family.
                    return eRobotRnfShapeCode.ACI_2009;
                // BRITISH
                case 704:
                case 781:
                case 786:
                    // 704, 781 and 786 share the BS family here; 737 is not listed and so falls to
                    // ISO.
                    return eRobotRnfShapeCode.BS;
                // SAS
                case 780:
                    // Only 780 selects the SABS family.
                    return eRobotRnfShapeCode.SABS;
                // NORDIC
                case 726:
                    return eRobotRnfShapeCode.NS;
                // ISO
                case 705:
                case 707:
                case 708:
                case 710:
                case 712:
                case 716:
                case 719:
                case 721:
                case 723:
                case 725:
                case 733:
                case 736:
                case 738:
                case 741:
                case 742:
                case 743:
                case 744:
                case 745:
                case 750:
                // These ids have no entry in the name tables; listing them gives the same ISO
                // result as the default.
                case 751:
                case 752:
                case 753:
                case 754:
                case 755:
                case 760:
                case 762:
                case 763:
                case 764:
                case 765:
                case 766:
                case 767:
                case 768:
                case 769:
                case 770:
                case 771:
                case 772:
                case 773:
                case 774:
                case 775:
                case 776:
                case 777:
                case 778:
                case 779:
                case 785:
                case 788:
                default:
                    return eRobotRnfShapeCode.ISO;

            }
        }
        public eRobotRnfShapeCode GetNewRobotReinfShapeCodeFromShapeDb(string ShapeDb)
        {
            // The database name is lower-cased before matching, so "BARLIB7_ACI" also selects
            // ACI_2009; a null name throws.
            switch (ShapeDb.ToLower())
            {
                case "barlib7_nf":
                    return eRobotRnfShapeCode.NF;
                case "barlib7_bs":
                    return eRobotRnfShapeCode.BS;
                case "barlib7_aci":
                    return eRobotRnfShapeCode.ACI_2009;
                case "barlib7_sabs":
                    return eRobotRnfShapeCode.SABS;
                case "barlib7_ns":
                    return eRobotRnfShapeCode.NS;
                default:
                    // Any other name, including "barlib7_iso" from GetShapeDbName, maps to ISO.
                    return eRobotRnfShapeCode.ISO;
            }
        }
        public string GetShapeDbName()
        {
            // The active design code of the open project decides the database, not the code in the
            // settings.
            int nCode = (int)this.robApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN);
            if (SupportedCodes.Count > 0)
            {
                foreach (SupportedCode sc in SupportedCodes)
                {
                    if (sc.CodeId == nCode)
                    {
                        // The settings value is returned as read from the file, without changing
                        // its case.
                        return sc.ShapeDB;
                    }
                }
            }

            // This is the fallback used when the settings give no shape database for the active
            // code. 737 maps to the BS library here but to ISO in the shape-code method.
            switch (nCode)
            {
                // NATURAL FRENCH
                case 701:
                case 718:
                    return "barlib7_nf";
                // BRITISH
                case 704:
                case 737:
                case 781:
                case 786:
                    return "barlib7_bs";
                // ACI
                case 782:
                case 783:
                case 784:
                case 727:
                case 728:
                case 729:
                case 730:
                case 731:
                case 732:
                case 703:
                case 722:
                case 746:
                case 747:
                case 748:
                case 756:
                case 757:
                case 758:
                case 759:
                    return "barlib7_aci";
                // NORDIC
                case 726:
                    return "barlib7_ns";
                // ISO
                default:
                    // Any id not listed, including 0 and 737's neighbours in the ISO group, gives
                    // the ISO library name.
                    return "barlib7_iso";
            }
        }
        /// <summary>
        /// Only the non-metric and Thailand ACI variants are treated as using imperial diameters;
        /// the metric ACI ids return false.
        /// </summary>
        public bool IsCodeWithImperialDiam()
        {
            // Reads the active code of the open project, so the answer changes when another
            // project or code is made active.
            switch ((int)this.robApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_RC_DESIGN))
            {
                // ACI
                case 782:
                case 784:
                case 727:
                case 729:
                case 730:
                case 732:
                case 703:
                case 746:
                case 748:
                case 756:
                case 758:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Removes the last four characters, which is the ".xml" added when the database is set. A
        /// name of four characters or fewer gives an empty string.
        /// </summary>
        public string GetDbName()
        {
            // Reads the bar database set on the open project, the value CreateNew*Project sets
            // with ".xml" appended.
            string dbName = this.robApp.Project.Preferences.GetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DTT_BARSBarLibName7);
            if (dbName.Length > 4)
                return dbName.Substring(0, dbName.Length - 4);
            return "";
        }

        public void CreateRnf(ref butl.RCReinforcement _Reinf, ref butl.RCSteel _Steel, ref List<RobotRebar> _Longbars, ref List<RobotRebar> _Tranbars)
        {
            // Starts false so that, if an exception comes before LockRefresh, the lock is still
            // restored to a defined state below.
            bool oldLock = false;
            if(RobotInteractive)
                this.robApp.Interactive = 0;
            try
            {
                // The steel names are set on every call, whether or not they already match.
                _Steel.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, Settings.TranSteelName);
                _Steel.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, Settings.LongSteelName);
                // The old lock state is kept so that the finally-style code after the catch
                // restores it. An exception is swallowed, and the reinforcement may be left partly
                // written.
                oldLock = _Reinf.LockRefresh(true);
                // All existing bars are removed first, so the lists passed in become the complete
                // reinforcement of the element.
                _Reinf.RemoveAll();
                foreach (RobotRebar Bar in _Longbars)
                {
                    butl.RCReinforcingBar curBar;
                    // One Robot bar is created for each insertion point. A bar with no insertion
                    // points writes nothing.
                    for (int i = 0; i < Bar.InsertionPoints.Count; ++i)
                    {
                        // The diameter is mapped through the settings table; an unmapped diameter
                        // is sent to Robot as 0.0.
                        curBar = (butl.RCReinforcingBar)_Reinf.Bars.Add((short)Bar.ShapeCode, Bar.BarType, Bar.BarSubType, GetMappedDiameter(Bar.Diameter), Bar.BendDiam);
                        foreach (RobotRebarAttr attr in Bar.ShapeParams)
                        {
                            // Each shape parameter of the REX bar is copied onto the Robot bar by
                            // name.
                            curBar.SetAttribute(attr.Name, attr.Value);
                        }
                        curBar.SteelType = butl.IRCSteelType.LongitudinalReinforcingSteel;
                        // The bar's local X and Y directions are passed as two vectors of three
                        // components.
                        curBar.SetDirections(Bar.DirX.X, Bar.DirX.Y, Bar.DirX.Z, Bar.DirY.X, Bar.DirY.Y, Bar.DirY.Z);
                        curBar.Position.X = Bar.InsertionPoints[i].X;
                        curBar.Position.Y = Bar.InsertionPoints[i].Y;
                        curBar.Position.Z = Bar.InsertionPoints[i].Z;
                        // Both the shape code and the span number are narrowed to short for
                        // Robot's calls.
                        curBar.Span = (short)Bar.Span;
                    }
                }
                // Transversal bars are written exactly like the longitudinal ones, differing only
                // in the steel type they are tagged with.
                foreach (RobotRebar Bar in _Tranbars)
                {
                    butl.RCReinforcingBar curBar;
                    for (int i = 0; i < Bar.InsertionPoints.Count; ++i)
                    {
                        curBar = (butl.RCReinforcingBar)_Reinf.Bars.Add((short)Bar.ShapeCode, Bar.BarType, Bar.BarSubType, GetMappedDiameter(Bar.Diameter), Bar.BendDiam);
                        foreach (RobotRebarAttr attr in Bar.ShapeParams)
                        {
                            curBar.SetAttribute(attr.Name, attr.Value);
                        }
                        curBar.SteelType = butl.IRCSteelType.TransversalReinforcingSteel;
                        curBar.SetDirections(Bar.DirX.X, Bar.DirX.Y, Bar.DirX.Z, Bar.DirY.X, Bar.DirY.Y, Bar.DirY.Z);
                        curBar.Position.X = Bar.InsertionPoints[i].X;
                        curBar.Position.Y = Bar.InsertionPoints[i].Y;
                        curBar.Position.Z = Bar.InsertionPoints[i].Z;
                        curBar.Span = (short)Bar.Span;
                    }
                }
            }
            catch (Exception)
            {
            }
            // These steps run whether the try block ended normally or through an exception, so the
            // refresh lock and freeze state are always put back.
            _Reinf.LockRefresh(oldLock);
            _Reinf.Freeze(Settings.IsFreezed);

            if (RobotInteractive)
                this.robApp.Interactive = 1;
        }
        /// <summary>
        /// Bars of the newer kind write themselves through SetRobot, and no diameter mapping is
        /// applied here.
        /// </summary>
        public void CreateRnf(ref butl.RCReinforcement _Reinf, ref butl.RCSteel _Steel, ref List<RobotRebarNew> _Longbars, ref List<RobotRebarNew> _Tranbars)
        {
            bool oldLock = false;
            if (RobotInteractive)
                this.robApp.Interactive = 0;
            try
            {
                _Steel.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, Settings.TranSteelName);
                _Steel.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, Settings.LongSteelName);
                oldLock = _Reinf.LockRefresh(true);
                _Reinf.RemoveAll();
                foreach (RobotRebarNew Bar in _Longbars)
                {
                    // The steel type is set on the bar object before it writes itself into the
                    // collection.
                    Bar.SteelType = butl.IRCSteelType.LongitudinalReinforcingSteel;
                    Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars);
                }
                foreach (RobotRebarNew Bar in _Tranbars)
                {
                    Bar.SteelType = butl.IRCSteelType.TransversalReinforcingSteel;
                    Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars);
                }
            }
            catch (Exception)
            {
            }
            // As in the other overloads, the previous lock is restored and the freeze flag from
            // the settings applied after any failure.
            _Reinf.LockRefresh(oldLock);
            _Reinf.Freeze(Settings.IsFreezed);

            if (RobotInteractive)
                this.robApp.Interactive = 1;
        }
        /// <summary>
        /// The progress object is stepped once after the steel setup and passed to every bar; with
        /// no progress object, interactive mode is not touched at all.
        /// </summary>
        public void CreateRnf(ref butl.RCReinforcement _Reinf, ref butl.RCSteel _Steel, ref List<RobotRebar> _Longbars, ref List<RobotRebar> _Tranbars, IREXProgress _Progress)
        {
            bool oldLock = false;

            // Interactive mode is switched off and on again only when a progress object is given.
            if (_Progress != null)
            {
                if (RobotInteractive)
                    this.robApp.Interactive = 0;
            }
            try
            {
                _Steel.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, Settings.TranSteelName);
                _Steel.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, Settings.LongSteelName);
                // Every configured Robot diameter is added to both steel types without checking
                // whether it already exists.
                foreach (double Diam in this.Settings.ROBOTdiams)
                {
                    // The diameter lists are fetched from the steel object on each add; repeated
                    // calls append the same diameters again.
                    _Steel.get_BarDiameters(butl.IRCSteelType.LongitudinalReinforcingSteel).Add(Diam);
                    _Steel.get_BarDiameters(butl.IRCSteelType.TransversalReinforcingSteel).Add(Diam);
                }
                if (_Progress != null)
                    _Progress.Step();
                oldLock = _Reinf.LockRefresh(true);
                _Reinf.RemoveAll();
                foreach (RobotRebarNew Bar in _Longbars)
                {
                    Bar.SteelType = butl.IRCSteelType.LongitudinalReinforcingSteel;
                    // The REX diameter is mapped through the settings tables first, so an unmapped
                    // diameter reaches Robot as 0.0.
                    Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars, GetMappedDiameter(Bar.Diameter), _Progress);
                }
                foreach (RobotRebarNew Bar in _Tranbars)
                {
                    Bar.SteelType = butl.IRCSteelType.TransversalReinforcingSteel;
                    Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars, GetMappedDiameter(Bar.Diameter), _Progress);
                }
            }
            catch (Exception e)
            {
                // Errors are shown only when a progress object was given, otherwise dropped.
                if (_Progress != null)
                    System.Windows.Forms.MessageBox.Show(e.Message);
            }
            _Reinf.LockRefresh(oldLock);
            _Reinf.Freeze(Settings.IsFreezed);
            if (_Progress != null)
            {

                if (RobotInteractive)
                    this.robApp.Interactive = 1;
            }
        }

        /// <summary>
        /// Compares each bar's raw diameter, with no mapping, against the steel's diameter list and
        /// adds the ones that are missing; for example 0.012 is not added when 0.012000004 is
        /// already listed.
        /// </summary>
        internal void AddDiamIfNotExists(ref IRCBarDiameters diams, ref List<RobotRebarNew> bars)
        {
            foreach (RobotRebarNew Bar in bars)
            {
                bool found = false;
                foreach (double diam in diams)
                {
                    // Diameters count as the same within 1e-5, so values that differ only by
                    // floating-point noise are not added twice.
                    if (Math.Abs(diam-Bar.Diameter)<0.00001)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found) diams.Add(Bar.Diameter);
            }
        }

        /// <summary>
        /// Forwards to the full overload with arbitrary, not parametric, bar creation.
        /// </summary>
        public void CreateRnf(ref butl.RCReinforcement _Reinf, ref butl.RCSteel _Steel, ref List<RobotRebarNew> _Longbars, ref List<RobotRebarNew> _Tranbars, IREXProgress _Progress)
        {
            CreateRnf(ref _Reinf, ref _Steel, ref  _Longbars, ref _Tranbars, _Progress, eCreateRnfType.CreateArbitrary);
        }
        /// <summary>
        /// This overload skips setting the steel names when they already match, and it only appends
        /// bar diameters that are missing. The reinforcement is not cleared first, so the new bars
        /// are added to any that already exist.
        /// </summary>
        public void CreateRnf(ref butl.RCReinforcement _Reinf, ref butl.RCSteel _Steel, ref List<RobotRebarNew> _Longbars, ref List<RobotRebarNew> _Tranbars, IREXProgress _Progress, eCreateRnfType _RnfType)
        {
            bool oldLock = false;
            // The flag is passed to every SetRobot and SetCopy call below.
            bool parametric = (_RnfType == eCreateRnfType.CreateParametric);

            if (_Progress != null)
            {
                if (RobotInteractive)
                    this.robApp.Interactive = 0;
            }
            try
            {
                // Names are set only when they differ, so an unchanged steel is not written again.
                if (_Steel.get_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel) != Settings.TranSteelName)
                    _Steel.set_SelectedName(butl.IRCSteelType.TransversalReinforcingSteel, Settings.TranSteelName);
                if (_Steel.get_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel) != Settings.LongSteelName)
                    _Steel.set_SelectedName(butl.IRCSteelType.LongitudinalReinforcingSteel, Settings.LongSteelName);

                butl.IRCBarDiameters longDiams = _Steel.get_BarDiameters(butl.IRCSteelType.LongitudinalReinforcingSteel);
                // Diameters are taken from the bars as they are, not through GetMappedDiameter.
                AddDiamIfNotExists(ref longDiams, ref _Longbars);

                butl.IRCBarDiameters tranDiams = _Steel.get_BarDiameters(butl.IRCSteelType.TransversalReinforcingSteel);
                AddDiamIfNotExists(ref tranDiams, ref _Tranbars);
                
                if (_Progress != null)
                    _Progress.Step();
                // The refresh lock stays on while the bars are written. The previous lock state is
                // saved here so it can be restored after the loop, even if an error occurs.
                oldLock = _Reinf.LockRefresh(true);
                if (_Progress != null)
                {
                    if (RobotInteractive)
                        this.robApp.Interactive = 0;
                }

                RobotOM.IRConcrReinforcement concReinf = (RobotOM.IRConcrReinforcement)_Reinf;
                // Holds the Robot bar made last, which the copy path below takes as its source.
                butl.RCReinforcingBar curBar=null;
                RobotRebarNew prevBar=null;
                foreach (RobotRebarNew Bar in _Longbars)
                {
                    Bar.SteelType = butl.IRCSteelType.LongitudinalReinforcingSteel;
                    // A longitudinal bar that IsLike the previous one is created as a copy of the
                    // bar just made. The order of the list therefore decides how many bars are
                    // copied rather than built anew.
                    if (RobotRebarNew.IsLike(Bar, prevBar))
                        curBar = Bar.SetCopy(curBar, _Reinf.Bars, Bar.Diameter, _Progress, parametric);
                    else
                        curBar = Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars, Bar.Diameter, _Progress, parametric);
                    prevBar = Bar;
                }
                // Both trackers are cleared so no longitudinal bar becomes the source for a
                // transversal one.
                prevBar = null;
                curBar = null;
                // Transversal bars are always created individually; the copy shortcut applies only
                // to longitudinal bars.
                foreach (RobotRebarNew Bar in _Tranbars)
                {
                    Bar.SteelType = butl.IRCSteelType.TransversalReinforcingSteel;
                    // Each transversal bar is written with its own diameter and the parametric
                    // flag.
                    curBar = Bar.SetRobot((butl.IRCReinforcingBars)_Reinf.Bars, Bar.Diameter, _Progress, parametric);
                    prevBar = Bar;
                }
                prevBar = null;
                curBar = null;
            }
            catch (Exception e)
            {
                // Errors are shown only when a progress object was given; without one they are
                // dropped silently. In either case the lock and freeze state are still restored
                // below.
                if (_Progress != null)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                    // Interactive mode is restored here as well as below, so it ends up on after
                    // an error that was shown.
                    if (RobotInteractive)
                        this.robApp.Interactive = 1;
                }
            }
            // Runs after both normal completion and a caught error.
            _Reinf.LockRefresh(oldLock);
            _Reinf.Freeze(Settings.IsFreezed);
            if (_Progress != null)
            {

                if (RobotInteractive)
                    this.robApp.Interactive = 1;
            }
        }

        public bool IsBeamGeomEqual(ref bbm.RCBeam _Beam, List<double> _SpanLen, List<double> _SupportWidth, double _SectH, double _SectB, out double _RobotSectH, out double _RobotSectB)
        {
            // Every comparison in this method uses a 1 mm tolerance, which assumes all lengths are
            // in metres.
            double mmtol = 0.001; // 1mm
            // Both outputs stay 0.0 when the method returns before reading any span's section.
            _RobotSectH = 0.0;
            _RobotSectB = 0.0;
            try
            {
                // A differing span count fails at once, before any width or length is compared.
                if (_Beam.Geometry.SpanNumber != _SpanLen.Count)
                {
                    return false;
                }
                // A cantilever end must carry a support width of zero (within 1 mm). The support
                // width list holds one more entry than the span list, so index SpanLen.Count is
                // the right end.
                if (_Beam.Geometry.LeftCantilever && _SupportWidth[0] > mmtol)
                {
                    return false;
                }
                if (_Beam.Geometry.RightCantilever && _SupportWidth[_SpanLen.Count] > mmtol)
                {
                    return false;
                }
                // Robot spans are numbered from 1, and each one is compared with entry i. The
                // expected clear length is the axis length minus half of each adjacent support; a
                // cantilever end has nothing subtracted. For example, a 6.0 m span between two 0.4
                // m supports expects a Robot length of 5.6 m.
                for (short i = 0; i < _SpanLen.Count; i++)
                {
                    bbm.RCBeamSpan span = _Beam.Geometry.get_Span((short)(i + 1));
                    double el = 0;
                    el = _SpanLen[i];
                    // Only the first span can have a cantilever on its left end, so only there is
                    // the left support skipped.
                    if (i == 0)
                    {
                        if (!_Beam.Geometry.LeftCantilever)
                        {
                            el -= 0.5 * _SupportWidth[i];
                            if (Math.Abs(span.LeftSupport.Width - _SupportWidth[i]) > mmtol)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // Interior left supports are always subtracted and their widths compared.
                        el -= 0.5 * _SupportWidth[i];
                        if (Math.Abs(span.LeftSupport.Width - _SupportWidth[i]) > mmtol)
                        {
                            return false;
                        }
                    }

                    // Only the last span can have a cantilever on its right; SetBeamGeom subtracts
                    // half of a cantilever width of at most 1 mm, which stays within the tolerance
                    // here.
                    if (i == _SpanLen.Count - 1)
                    {
                        if (!_Beam.Geometry.RightCantilever)
                        {
                            el -= 0.5 * _SupportWidth[i + 1];
                            if (Math.Abs(span.RightSupport.Width - _SupportWidth[i + 1]) > mmtol)
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        el -= 0.5 * _SupportWidth[i + 1];
                        if (Math.Abs(span.RightSupport.Width - _SupportWidth[i + 1]) > mmtol)
                        {
                            return false;
                        }
                    }
                    // The expected clear length is compared with the span length Robot holds; see
                    // the worked figure above.
                    if (Math.Abs(span.Length - el) > mmtol)
                    {
                        return false;
                    }
                    // Only the first segment of each span is checked. The outputs hold the height
                    // and width of the last span read, or of the span where the check failed.
                    RCBeamSegment section = span.get_Segment(1);
                    // Values are read before they are compared, so they are reported even for the
                    // span that fails.
                    _RobotSectH = section.get_Dim(RCBeamSectionDim.SectionDim_H);
                    _RobotSectB = section.get_Dim(RCBeamSectionDim.SectionDim_Bw);
                    if (Math.Abs(_SectB - _RobotSectB) > mmtol)
                    {
                        return false;
                    }
                    if (Math.Abs(_SectH - _RobotSectH) > mmtol)
                    {
                        return false;
                    }
                    // Both H and Hw must equal the expected height, so a beam whose web height
                    // differs from its total height (a flanged section) never counts as equal.
                    if (Math.Abs(_SectH - (double)section.get_Dim(RCBeamSectionDim.SectionDim_Hw)) > mmtol)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The Robot section shape must match the REX base shape, and then the dimensions of that
        /// shape must agree within 1 mm; any other Robot shape fails.
        /// </summary>
        public bool IsColumnGeomEqual(ref bcl.RCColumn _Column, REXSectionType eColBaseShape, double _Hsp, double _Hsd, double _Epd, double _SizeB, double _SizeH, double _Diam, double _H1, double _H2, double _L1, double _L2)
        {
            double mmtol = 0.001; // 1mm
            try
            {
                switch (_Column.Geometry.Section)
                {
                    case IRCColumnSectionType.SectionType_Rectangle:
                        if (eColBaseShape != REXSectionType.REX_SEC_BASE_RECTANGULAR_2)
                        {
                            return false;
                        }
                        // B and H are compared with the given sizes.
                        if (Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_B) - _SizeB) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_H) - _SizeH) > mmtol)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.SectionType_Circle:
                        if (eColBaseShape != REXSectionType.REX_SEC_BASE_CIRCULAR_7)
                        {
                            return false;
                        }
                        // A circle is compared only on its diameter, so the sizes B and H are not
                        // consulted.
                        if (Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_D) - _Diam) > mmtol)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.SectionType_LetterL:
                        if (eColBaseShape != REXSectionType.REX_SEC_BASE_L_3)
                        {
                            return false;
                        }
                        // For an L section the given H1 and L1 are compared with h1 and b1; H2 and
                        // L2 are not read.
                        if (Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_B) - _SizeB) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_H) - _SizeH) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_h1) - _H1) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_b1) - _L1) > mmtol)
                        {
                            return false;
                        }
                        break;
                    case IRCColumnSectionType.SectionType_TeeBeam:
                        if (eColBaseShape != REXSectionType.REX_SEC_BASE_T_4)
                        {
                            return false;
                        }
                        // A tee section checks all six dimensions, pairing H1, H2 with h1, h2 and
                        // L1, L2 with b1, b2.
                        if (Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_B) - _SizeB) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_H) - _SizeH) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_h1) - _H1) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_h2) - _H2) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_b1) - _L1) > mmtol ||
                            Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_b2) - _L2) > mmtol)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }
                // The result is reached only after the section shape matched, and it also requires
                // the upper and lower heights and Er to agree within 1 mm.
                if (Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_HSp) - _Hsp) < mmtol &&
                    Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_HSd) - _Hsd) < mmtol &&
                    Math.Abs(_Column.Geometry.get_Dim(IRCColumnDimensionType.ColumnDimension_Er) - _Epd) < mmtol
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool IsFootGeomEqual(ref bsf.RCFoot _Foot, bool _Trapezoidal, double _A, double _B, double _h1, double _h2, double _h3, double _h4, double _a, double _b, double _ex, double _ey, double _Column_a, double _Column_b, REXMaterialConcrete _ConcretePar)
        {
            double mmtol = 0.001; // 1mm
            try
            {
                // The footing shape must agree with the trapezoidal flag, and each shape adds one
                // height to the shared checks below; other shapes fail.
                switch (_Foot.Geometry.Shape)
                {
                    case IRCFootShape.Foot_Rectangular:
                        if (_Trapezoidal)
                        {
                            return false;
                        }
                        // A rectangular footing is checked on h2.
                        if (Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_h2) - _h2) > mmtol)
                        {
                            return false;
                        }
                        break;
                    case IRCFootShape.Foot_Trapezoidal:
                        if (!_Trapezoidal)
                        {
                            return false;
                        }
                        // A trapezoidal footing is checked on h3.
                        if (Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_h3) - _h3) > mmtol)
                        {
                            return false;
                        }
                        break;
                    default:
                        return false;
                }

                // The concrete argument is not used in the comparison. For a rectangular footing
                // h3 is not checked, and for a trapezoidal one h2 is not checked.
                if (Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_A) - _A) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_B) - _B) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_a) - _a) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_b) - _b) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.FootColumn_a) - _Column_a) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.FootColumn_b) - _Column_b) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_CDim_ex) - _ex) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_CDim_ey) - _ey) < mmtol &&
                    Math.Abs(_Foot.Geometry.get_Dim(IRCFootDimensionType.Foot_h1) - _h1) < mmtol
                    )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Young's modulus comes from the strength in MPa as 11000·(fc+8)^0.3; for 30e6 Pa that is
        /// 11000·38^0.3 ≈ 32800 MPa, stored as about 3.28e10 Pa. The method always returns true.
        /// </summary>
        public bool GetConcreteParams(double _ConcreteStrength, bool _ImperialUnits, out REXMaterialConcrete _ConcreteParams)
        {
            //Area Mpa mm2
            bool recalc = true;

            _ConcreteParams = new REXMaterialConcrete();
            // The strength in Pa is divided by 1e6 to give MPa for the modulus formula.
            _ConcreteParams.YoungModulus = _ConcreteStrength / 1000000.0; // Mpa
            _ConcreteParams.YoungModulus = 11000.0 * Math.Pow(_ConcreteParams.YoungModulus + 8.0, 0.3); // Mpa
            _ConcreteParams.YoungModulus = _ConcreteParams.YoungModulus * 1000000.0; // convert to Pa            
            _ConcreteParams.ConcreteCompression = _ConcreteStrength;
            _ConcreteParams.DampingRatio = 0.15; //%
            if (_ImperialUnits)
            {
                // In imperial mode the strength is rounded to whole steps of 3.375e6 Pa and the
                // label is half that count, so 27.6e6 Pa gives round(8.18)=8 and the name
                // "Concrete 4".
                double Calc = Math.Round(_ConcreteStrength / (1000000 * 6.75 / 2), 0);
                // Odd step counts give a half in the name: 30e6 Pa gives round(8.89) = 9 and
                // "Concrete 4.5".
                _ConcreteParams.Name = "Concrete " + (Calc / 2).ToString();
            }
            else
            {
                // In metric mode the value is truncated to an int first: 30e6 Pa gives
                // (int)(37.5-0.2)=37, then 74, then round(7.4)=7, then 35, so the name is
                // "Concrete 35".
                int val = (int)((_ConcreteStrength / 1000000.0 / 0.8) - 0.2);
                val *= 2;
                val = (int)Math.Round(val / 10.0);
                val *= 5;
                // With the "#" format a zero prints as an empty string, so very low strengths
                // yield the bare name "Concrete ".
                _ConcreteParams.Name = "Concrete " + val.ToString("#");
            }
            // Fixed values independent of the strength, so every concrete made here shares them.
            _ConcreteParams.PoissonRatio = 0.167;
            _ConcreteParams.ThermalExpansion = 0.0000055;
            _ConcreteParams.UnitWeight = 24470; // N/m3
            return recalc;
        }
        /// <summary>
        /// Fills a steel material from fixed values plus the given strength; it always returns
        /// true.
        /// </summary>
        public bool GetSteelParams(double _SteelStrength, out REXMaterialSteel _SteelParams)
        {
            _SteelParams = new REXMaterialSteel();
            _SteelParams.DampingRatio = 0.06;
            _SteelParams.UnitWeight = 490.00 * 157.0875; // 490 lb/ft3 in N/m3
            _SteelParams.ThermalExpansion = 0.0000065;
            _SteelParams.YoungModulus = 29000 * 6894757.3;    // 29000 ksi in Pa
            // G = E/(2(1+ν)) uses whatever PoissonRatio the new material holds, since none is set
            // in this method.
            _SteelParams.ShearModulus = _SteelParams.YoungModulus / (2.0 * (1.0 + _SteelParams.PoissonRatio)); // Pa
            // The strength is stored as given, without unit conversion.
            _SteelParams.MinimumYieldStress = _SteelStrength;
            return true;
        }
        public double GetConcreteCompression(REXMaterialConcrete _ConcreteParams)
        {
            // Rounds the compression to the nearest multiple of 100000 (0.1 MPa in Pa units):
            // 27.63e6 becomes 27.6e6.
            return Math.Round(_ConcreteParams.ConcreteCompression / 100000.0, 0) * 100000.0;
        }
        /// <summary>
        /// Maps a diameter by position: the REX list and the Robot list are read with the same
        /// index, so both lists must stay the same length and order. A diameter that is not within
        /// 0.001 of any REX entry maps to 0.0.
        /// </summary>
        private double GetMappedDiameter(double _REXdiameter)
        {
            // The first REX entry within 0.001 wins; a Robot list shorter than the REX list throws
            // when the match lies past its end.
            for (int i = 0; i < Settings.REXdiams.Count; ++i)
                if (Math.Abs(this.Settings.REXdiams[i] - _REXdiameter) < 0.001)
                    return this.Settings.ROBOTdiams[i];
            return 0.0;
        }

        /// <summary>
        /// Returns true when the running Robot version is the same as or newer than the given
        /// version. A string that is not in version format throws.
        /// </summary>
        public bool IsVersion(string version)
        {
            // Version parsing needs two to four numeric parts; a Robot version string of another
            // form throws as well.
            Version vrobot = new Version(robApp.ProgramVersion);
            Version vyear = new Version(version);
            return (vrobot.CompareTo(vyear) >= 0);
        }

        /// <summary>
        /// Read live from the Robot application on each access.
        /// </summary>
        public string ProgramVersion { get { return this.robApp.ProgramVersion; } }
        #endregion
        /// <summary>
        /// True at the first parametric bar found; an empty bar collection gives false.
        /// </summary>
        public static bool ParametricBarsExist(RobotOM.IRConcrReinforcement rnf)
        {
            foreach(RobotOM.IRConcrReinforcingBar bar in rnf.Bars)
            {
                if (bar.IsParametric)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// True at the first non-parametric bar; with mixed bars both this and ParametricBarsExist
        /// are true, with none both are false.
        /// </summary>
        public static bool ArbitraryBarsExist(RobotOM.IRConcrReinforcement rnf)
        {
            foreach (RobotOM.IRConcrReinforcingBar bar in rnf.Bars)
            {
                if (!bar.IsParametric)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Numbering starts at 1, so FIXED is 2 and SWAY is 3.
        /// </summary>
        public enum eBeamSuppType
        {
            PINNED = 1,
            FIXED,
            SWAY
        }
        /// <summary>
        /// CreateParametric sets the parametric flag in CreateRnf; CreateArbitrary is what the
        /// shorter overload uses.
        /// </summary>
        public enum eCreateRnfType
        {
            CreateParametric=0,
            CreateArbitrary = 1
        }
    }
}
