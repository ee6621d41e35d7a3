/*
 * Keeps the connection to a Robot Structural Analysis application for the reinforcement design
 * extension and moves reinforced-concrete column, beam and spread-footing components between Robot
 * and the extension's module data. Connect2Robot must run first, because nearly every other member
 * reads _robApp or _robProject without a null check. The code-settings entry cached in
 * _codeSettings is filled by RobotRcCode or SetRobotCode, and BeamSupported, ColumnSupported,
 * SpreadFootSupported and GetShapeDb read it. GetElements fills _elements from the Robot project,
 * FilterElements narrows that list, and AnalyseElements attaches each entry to a module. The
 * Revit-id links of each component are written by SaveToHost and read back by LoadFromHost, keyed
 * by the component's UniqueId, with RevitIdSerialization held true around those calls.
 */
using Autodesk.REX.Framework;

using REX.API;
using REX.API.Reinforcement;
using REX.Common;
using REX.Common.Forms;
using static REX.Common.REXSystem;
using REX.Common.Revit;
using REX.DReinfDesign.Main;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


using System.Windows.Forms;

// Defining alias for RobotApplication so compiler won't get confused 
// with System.Windows.Forms.Application.
using RobotApplication = RobotOM.RobotApplication;

namespace REX.DReinfDesign
{
    /// <summary>
    /// Class for storing and operating with data from Robot Structural Analysis (RSA) application
    /// </summary>
    internal class RobotStatus : IDisposable
    {
        /// <summary>
        /// The extension that owns this object; it supplies the Robot connection helper, settings,
        /// preferences and the shared project data.
        /// </summary>
        private Extension _ext;
        /// <summary>
        /// Set by Connect2Robot and cleared by Quit; most members dereference it directly, so they
        /// fail with an exception if no connection was made.
        /// </summary>
        private RobotApplication _robApp;
        /// <summary>
        /// Project handle refreshed from _robApp.Project by Connect2Robot, CheckProject and
        /// CreateNewProject; CreateNewProject sets it to null while it replaces the project.
        /// </summary>
        private RobotOM.RobotProject _robProject;
        /// <summary>
        /// A single RC component stored by callers through SingleRcElement; this class only clears
        /// it, in Dispose.
        /// </summary>
        private RobotOM.IRobotProjectComponent _rcElem;
        /// <summary>
        /// Cached code-settings entry for the active working-materials code; null means either no
        /// match was found or nothing has been looked up yet, and the Supported properties then
        /// return true.
        /// </summary>
        private DReinfDesignSupportedCode _codeSettings;

        /// <summary>
        /// Set true by CheckProject and CreateNewProject once they have created a fresh beam-column
        /// project.
        /// </summary>
        public bool _newProjectCreated = false;
        public bool _tempColumnCreated = false;
        /// <summary>
        /// Elements collected by GetElements; cleared at the start of each GetElements run and by
        /// CreateNewProject.
        /// </summary>
        private List<ElementData> _elements = [];

        /// <summary>
        /// These three flags are reset at the start of each GetElements run and summarise what that
        /// run found.
        /// </summary>
        private bool _isAnyReinfElement;
        private bool _isNotSupportedElement;
        private bool _isAnySupportedElement;
        /// <summary>
        /// Records the SelectedOnly argument of the last GetElements call; FilterElements sets it
        /// back to false.
        /// </summary>
        private bool _selectedElementsOnly = false;
        /// <summary>
        /// True after FilterElements has narrowed _elements to a selection; GetElements resets it.
        /// </summary>
        private bool _filteredElements = false;

        #region Constructor

        /// <summary>
        /// Creates instance of RobotStatus class.
        /// </summary>
        /// <param name="Ext">DReinfDesign extension already created</param>
        public RobotStatus(Extension Ext)
        {
            // Only the extension is kept; the Robot handles stay null until Connect2Robot runs.
            _ext = Ext;
            _newProjectCreated = false;
            _tempColumnCreated = false;
            _elements = [];
            _isAnyReinfElement = false;
            _isNotSupportedElement = false;
            _isAnySupportedElement = false;
        }

        #endregion Constructor

        /// <summary>
        /// Drops the component and project references before Quit, so no handle taken from the
        /// project is left on this object after disposal.
        /// </summary>
        public void Dispose()
        {
            _rcElem = null;
            _robProject = null;
            Quit();
        }

        /// <summary>
        /// Hands control of the Robot window back to the user and then releases the application
        /// reference; the extension's connection helper keeps its own reference.
        /// </summary>
        public void Quit()
        {
            // Interactive is turned back on only when Robot runs with a UI; in no-UI mode it is
            // left unchanged, matching CheckProject and CreateNewProject, which only turn it off
            // in that same case.
            if (_ext.IsRobotLaunched && !_ext.ExtensionContext.Control.NoUI)
                _robApp.Interactive = 1;

            _robApp = null;
        }

        #region Properties

        /// <summary>
        /// Returns current instance of RobotApplication class.
        /// </summary>
        public RobotApplication RobotApplication
        {
            get { return _robApp; }
        }

        /// <summary>
        /// Returns current active RobotProject class.
        /// </summary>
        public RobotOM.RobotProject RobotProject
        {
            get { return _robProject; }
        }

        /// <summary>
        /// Read-only view of the public field; CheckProject sets it to false when it keeps an
        /// existing RC project.
        /// </summary>
        public bool NewProjectCreated
        {
            get { return _newProjectCreated; }
        }

        public bool TempColumnCreated
        {
            get { return _tempColumnCreated; }
        }

        /// <summary>
        /// Returns Robot code for reinforced concrete from active Robot project.
        /// </summary>
        public string RobotRcCode
        {
            get
            {
                // With no project the code is reported as an empty string, never null.
                if (_robProject != null)
                {
                    // The active working-materials code is identified by number, and that number
                    // is compared with the CodeId of each supported-code entry.
                    int iCodeId = _robApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_WORKING_MATERIALS);

                    // Fast path: the cached entry is reused while the active code number still
                    // matches it, so the settings list is scanned again only after the code
                    // changes.
                    if (_codeSettings != null && _codeSettings.CodeId == iCodeId)
                    {
                        return _codeSettings.Code;
                    }

                    if (_ext.Settings != null && _ext.Settings.SupportedCodes != null && _ext.Settings.SupportedCodes.Count > 0)
                    {
                        // The first entry whose CodeId matches is cached in _codeSettings, so the
                        // Supported properties and GetShapeDb then follow the active code.
                        foreach (DReinfDesignSupportedCode dReinfDesignSupportedCode in _ext.Settings.SupportedCodes)
                        {
                            if (dReinfDesignSupportedCode.CodeId == iCodeId)
                            {
                                _codeSettings = dReinfDesignSupportedCode;
                                return dReinfDesignSupportedCode.Code;
                            }
                        }
                    }

                    // An active code that matches no supported entry gives an empty string and
                    // leaves any previous cache in place.
                    return "";

                }
                return "";
            }
        }

        public int RobotRcCodeNumber
        {
            get
            {
                // Returns the raw code number that RobotRcCode looks up, or 0 when no project is
                // held.
                if (_robProject != null)
                    return _robApp.Project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_WORKING_MATERIALS);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Returns Robot code database for reinforced concrete from active Robot project.
        /// </summary>
        public string RobotRcDb
        {
            get
            {
                if (_robProject != null)
                {
                    // The database name may come with a file extension; the two checks below
                    // remove the last four characters when ".xml" or ".mdb" appears, so "bars.xml"
                    // becomes "bars", the form that SetRobotCode compares against.
                    string sDbName = _robProject.Preferences.GetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DBT_WORKING_MATERIALS);

                    // Only the upper- and lower-case spellings are tested, and the cut always
                    // takes the final four characters, wherever in the name the extension text was
                    // found.
                    if (sDbName.Contains(".xml") || sDbName.Contains(".XML"))
                        sDbName = sDbName.Substring(0, sDbName.Length - 4);

                    if (sDbName.Contains(".mdb") || sDbName.Contains(".MDB"))
                        sDbName = sDbName.Substring(0, sDbName.Length - 4);

                    return sDbName;
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Return ElementData class.
        /// </summary>
        public List<ElementData> Elements
        {
            get { return _elements; }
        }

        /// <summary>
        /// Returns IElement class.
        /// </summary>
        public List<IElement> IElements
        {
            // Builds a new list on every call, so adding to or removing from the result does not
            // change Elements.
            get
            {
                if (_elements != null)
                {
                    List<IElement> elements = [];

                    foreach (ElementData element in _elements)
                    {
                        elements.Add(element);
                    }

                    return elements;
                }

                return null;
            }
        }

        public bool IsAnyReinfElement
        {
            get { return _isAnyReinfElement; }
        }

        public bool IsAnySupportedElement
        {
            get { return _isAnySupportedElement; }
        }

        public bool IsNotSupportedElement
        {
            get { return _isNotSupportedElement; }
        }

        public bool SelectedElementsOnly
        {
            get { return _selectedElementsOnly; }
        }

        public bool FilteredElements
        {
            get { return _filteredElements; }
        }

        /// <summary>
        /// Returns or sets the single RC element.
        /// </summary>
        public RobotOM.IRobotProjectComponent SingleRcElement
        {
            get { return _rcElem; }
            set { _rcElem = value; }
        }

        public bool BeamSupported
        {
            // With no cached code settings every element type is reported as supported;
            // ColumnSupported and SpreadFootSupported below follow the same rule.
            get { return _codeSettings == null ? true : _codeSettings.BeamSupported; }
        }

        public bool ColumnSupported
        {
            get { return _codeSettings == null ? true : _codeSettings.ColumnSupported; }
        }

        public bool SpreadFootSupported
        {
            get { return _codeSettings == null ? true : _codeSettings.SpreadFootSupported; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Connects to Robot instance.
        /// </summary>
        /// <returns>True if success, otherwise False.</returns>
        public bool Connect2Robot()
        {
            try
            {
                // The extension's Robot helper does the actual connection; on failure the handles
                // keep whatever values they held before.
                if (!_ext.Robot.Connect())
                    return false;

                // The helper exposes the application as an object, so it is cast to the RobotOM
                // type used by the rest of the class.
                _robApp = (RobotApplication)_ext.Robot.RobotApplication;

                if (_robApp != null)
                    _robProject = _robApp.Project;

                // Reading RobotRcCode here fills the _codeSettings cache, so BeamSupported and the
                // other Supported properties reflect the active code right after connecting.
                string? sRcCode = RobotRcCode;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into false, so callers only have to test the
                // return value.
                REXLogger.Set("");
                REXLogger.Log(REXLogger.Level.Error, "Error connection to Autodesk Robot Structural Analysis!", ex);

                return false;
            }
        }

        /// <summary>
        /// Set Robot project code and database data
        /// </summary>
        /// <param name="_ReinfCode"></param>
        /// <param name="_RnfDb"></param>
        /// <returns></returns>
        public bool SetRobotCode(string _ReinfCode, string _RnfDb)
        {
            // set Robot code
            try
            {
                // Stays true when no code change is needed, so a call that only changes the
                // database still reports success.
                bool iSuccess = true;

                // The code is changed only when a non-blank name differs from the active one,
                // compared exactly; an empty _ReinfCode leaves the code untouched.
                if (_ReinfCode.Trim().Length > 0 && _robApp.Project.Preferences.GetActiveCode(RobotOM.IRobotCodeType.I_CT_WORKING_MATERIALS) != _ReinfCode)
                {
                    // Clearing the cache first means the Supported properties fall back to true if
                    // no settings entry matches the new name.
                    _codeSettings = null;

                    if (_ext.Settings != null && _ext.Settings.SupportedCodes != null && _ext.Settings.SupportedCodes.Count > 0)
                    {
                        foreach (DReinfDesignSupportedCode dReinfDesignSupportedCode in _ext.Settings.SupportedCodes)
                        {
                            // Matching is case-insensitive, and no break follows, so with
                            // duplicate names the last match wins.
                            if (dReinfDesignSupportedCode.Code.ToUpper() == _ReinfCode.ToUpper())
                            {
                                _codeSettings = dReinfDesignSupportedCode;
                            }
                        }
                    }

                    // If no entry matched, _codeSettings is null here and the exception from
                    // reading CodeId is caught below, which makes the whole call return false.
                    iSuccess = _robProject.Preferences.SetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_WORKING_MATERIALS, _codeSettings.CodeId);
                }

                // set rebar database

                string sDbName = _robProject.Preferences.GetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DBT_WORKING_MATERIALS);

                // Same extension stripping as RobotRcDb, so sDbName and _RnfDb are compared
                // without extensions.
                if (sDbName.Contains(".xml") || sDbName.Contains(".XML"))
                    sDbName = sDbName.Substring(0, sDbName.Length - 4);

                if (sDbName.Contains(".mdb") || sDbName.Contains(".MDB"))
                    sDbName = sDbName.Substring(0, sDbName.Length - 4);

                // The database is switched only for a non-blank name that differs from the current
                // one, and it is always set with an ".xml" extension appended.
                if (_RnfDb.Trim().Length > 0 && sDbName != _RnfDb)
                    _robProject.Preferences.SetCurrentDatabase(RobotOM.IRobotDatabaseType.I_DBT_WORKING_MATERIALS, _RnfDb + ".xml");

                return iSuccess;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets rebar databases
        /// </summary>
        /// <returns>List of rebar databse names</returns>
        public List<string> GetRebarDatabases()
        {
            List<string> dbList = [];

            // Rebar databases come from the bar catalogue of the extension's regional settings,
            // not from Robot.
            REXDatabases rebarDbs = _ext.Preferences.PreferencesBase2.RegionalSettings.Catalogues.GetOne(REXCatalogues.KnownNames.Bar).Databases;

            if (rebarDbs != null)
            {
                foreach (REXDatabase rebarDb in rebarDbs)
                {
                    // Duplicate names are dropped, and the sorted result is empty when the
                    // catalogue has no databases.
                    if (!dbList.Contains(rebarDb.Name))
                        dbList.Add(rebarDb.Name);
                }
            }

            dbList.Sort();

            return dbList;
        }

        public bool IsLicenceForRobot()
        {
            bool iCheck;

            // Reading Project.Structure is used as a probe: any exception counts as no access, and
            // a missing connection gives false without probing.
            if (_robApp != null)
            {
                try
                {
                    RobotOM.RobotStructure test = _robApp.Project.Structure;

                    iCheck = true;
                }
                catch (Exception)
                {
                    iCheck = false;
                }

            }
            else
                return false;

            return iCheck;
        }

        public bool GetRobotVersion(out Int16 MainVersion, out Int16 AddVersion, out Int16 MPVersion, out Int16 Compilation)
        {
            // The outputs are zeroed first, so every failure path leaves them at 0.
            MainVersion = 0;
            AddVersion = 0;
            MPVersion = 0;
            Compilation = 0;

            if (_robApp == null)
                return false;
            else
            {
                try
                {
                    // The version string is read by position: characters 0–1 give the main
                    // version, character 3 the additional version, character 5 the MP version, and
                    // everything from character 7 the compilation number.
                    string version = _robApp.ProgramVersion;

                    // A failed parse only leaves that part at 0 and still returns true; a string
                    // too short for one of the Substring calls throws, and the catch returns
                    // false.
                    Int16.TryParse(version.Substring(0, 2), out MainVersion);
                    Int16.TryParse(version.Substring(3, 1), out AddVersion);
                    Int16.TryParse(version.Substring(5, 1), out MPVersion);
                    Int16.TryParse(version.Substring(7), out Compilation);

                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks if the Robot version is supported
        /// </summary>
        public bool VerifyRobotVersion()
        {
            // Only the main and additional versions are checked; the MP and compilation numbers
            // are read but play no part in the decision.
            if (!GetRobotVersion(out short iMainVersion, out short iAddVersion, out short iMPVersion, out short iCompilation))
                return false;

            // Accepted: any main version 40, or main version 39 with additional version 3 or 4;
            // for example 39 with 2 is rejected.
            if (iMainVersion == 40 || (iMainVersion == 39 && (iAddVersion == 3 || iAddVersion == 4)))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks if the active project is an RC design project and if not, a new project will be created.
        /// </summary>
        /// <returns>True if an active project has been replaced by a new one, otherwise False.</returns>
        public bool CheckProject()
        {
            if (_robApp != null)
            {
                // The project handle is refreshed first, because the user may have switched
                // projects in Robot since the last connection.
                _robProject = _robApp.Project;

                bool pActiveProject = _robProject.IsActive != 0;

                if (pActiveProject)
                {
                    // An active shell, RC beam or RC column project is kept as it is, and the
                    // method returns false without creating anything.
                    if (_robProject.Type == RobotOM.IRobotProjectType.I_PT_SHELL ||
                        _robProject.Type == RobotOM.IRobotProjectType.I_PT_CONCRETE_BEAM ||
                        _robProject.Type == RobotOM.IRobotProjectType.I_PT_CONCRETE_COLUMN)
                    {
                        _newProjectCreated = false;

                        return false;
                    }
                }

                bool pReturnValue;

                // The result is true only when an active project of some other type is about to be
                // replaced; an inactive project or an active RUNEX project is also replaced, but
                // gives false.
                if (!pActiveProject ||
                    _robProject.Type == RobotOM.IRobotProjectType.I_PT_RUNEX)
                    pReturnValue = false;
                else
                    pReturnValue = true;

                // Interactive is turned off while the project is replaced and turned back on
                // afterwards, unless Robot runs without a UI.
                if (!_ext.ExtensionContext.Control.NoUI)
                    _robApp.Interactive = 0;

                // The extension's Robot parameters are cleaned up before the old project goes and
                // set up again after the new one exists, the same order CreateNewProject uses.
                _ext.Robot.Parameters.Cleanup();

                // The new project is always of beam-column type, whatever type the replaced
                // project had.
                _robApp.Project.New(RobotOM.IRobotProjectType.I_PT_BEAM_COLUMN);

                _ext.Robot.Parameters.Setup(_ext);

                // _robProject is refreshed because Project.New replaces the project that the old
                // handle pointed to.
                _robProject = _robApp.Project;

                if (!_ext.ExtensionContext.Control.NoUI)
                    _robApp.Interactive = 1;

                _newProjectCreated = true;

                return pReturnValue;
            }
            else
                return false;
        }

        /// <summary>
        /// Removes the temporary column used to create other Robot element types
        /// </summary>
        public void RemoveTempColumn()
        {
            // Fetches the standard-level column collection and then clears the flag; nothing else
            // is done with the collection here.
            if (_tempColumnCreated)
            {
                RobotOM.RobotProjectComponentMngr rcMngr = _robProject.ComponentMngr;
                RobotOM.IRobotCollection lvlCol = rcMngr.Get(RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, rcMngr.StdLevelName);

                _tempColumnCreated = false;
            }
        }

        /// <summary>
        /// Set Robot Structural Analysis components with reinforcement mapping
        /// </summary>
        /// <param name="RcProject"></param>
        /// <param name="LongSteel"></param>
        /// <param name="TranSteel"></param>
        /// <returns>True if sucessfull</returns>
        public bool SetRcProjectSteel(object RcProject, string LongSteel, string TranSteel)
        {
            if (RcProject != null)
            {
                RobotOM.IRConcrSteel rcSlabSteel = null;
                // The steel object is taken from the component's data, whose interface depends on
                // the component type; any other type leaves it null and the method returns false.
                RobotOM.IRobotProjectComponent comp = RcProject as RobotOM.IRobotProjectComponent;

                switch (comp.Type)
                {
                    case RobotOM.IRobotProjectComponentType.I_PCT_COLUMN:
                        RobotOM.IRConcrColumn rcColData = (RobotOM.IRConcrColumn)comp.Data;
                        rcSlabSteel = rcColData.Steel;
                        break;

                    case RobotOM.IRobotProjectComponentType.I_PCT_BEAM:
                        RobotOM.IRConcrBeam rcBeamData = (RobotOM.IRConcrBeam)comp.Data;
                        rcSlabSteel = rcBeamData.Steel;
                        break;

                    case RobotOM.IRobotProjectComponentType.I_PCT_FOOTING:
                        RobotOM.IRConcrFooting rcFootData = (RobotOM.IRConcrFooting)comp.Data;
                        rcSlabSteel = rcFootData.Steel;
                        break;
                }

                if (rcSlabSteel != null)
                {
                    // Longitudinal names are added before stirrup names, so the fallback choice is
                    // the first longitudinal name, or the first stirrup name when there are no
                    // longitudinal ones.
                    RobotOM.IRConcrSteelNames names1 = rcSlabSteel.get_AvailableNames(RobotOM.IRConcrSteelSurfaceType.I_RCSST_LONGITUDAL);
                    RobotOM.IRConcrSteelNames names2 = rcSlabSteel.get_AvailableNames(RobotOM.IRConcrSteelSurfaceType.I_RCSST_STIRRUPS);

                    // Both requested names are looked up in this one combined list, so a
                    // transverse name may also come from the longitudinal list and the other way
                    // round.
                    List<string> mappingsavail = [];

                    foreach (string name in names1)
                        mappingsavail.Add(name);

                    foreach (string name in names2)
                        mappingsavail.Add(name);

                    string preselect = "";

                    // When both lists are empty, preselect stays empty and an unmatched name
                    // leaves the current selection unchanged.
                    if (mappingsavail.Count > 0)
                        preselect = mappingsavail[0];

                    // For example, with longitudinal names {A, B}, stirrup names {C}, TranSteel
                    // "X" and LongSteel "C", transverse becomes A and longitudinal, top and bottom
                    // all become C.
                    if (mappingsavail.Contains(TranSteel))
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_TRANSVERSE, TranSteel);
                    else if (preselect.Length > 0)
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_TRANSVERSE, preselect);

                    // The longitudinal choice is written to the longitudinal, top and bottom slots
                    // together, so all three always hold the same name after this call.
                    if (mappingsavail.Contains(LongSteel))
                    {
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_LONGITUDAL, LongSteel);
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_TOP, LongSteel);
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_BOTTOM, LongSteel);
                    }
                    else if (preselect.Length > 0)
                    {
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_LONGITUDAL, preselect);
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_TOP, preselect);
                        rcSlabSteel.set_SelectedName(RobotOM.IRConcrSteelType.I_RCST_BOTTOM, preselect);
                    }

                    // True means a steel object was found and updated, even when no name could be
                    // chosen.
                    return true;
                }
            }

            // False also covers a null RcProject.
            return false;
        }

        /// <summary>
        /// Extracts reinfocement mapping settings from RC element
        /// </summary>
        /// <param name="RcProject"></param>
        /// <returns></returns>
        public ReinforcementSettings GetMapSettings(object RcProject)
        {
            // The code, bar database and shape database come from the project-wide settings, not
            // from the component itself.
            ReinforcementSettings settings = new()
            {
                FromRobot = true,
                BarDbName = RobotRcDb,
                ReinfCode = RobotRcCode,
                ShapeDbName = GetShapeDb()
            };

            RobotOM.IRConcrSteel rcSlabSteel = null;
            RobotOM.IRobotProjectComponent comp = RcProject as RobotOM.IRobotProjectComponent;

            // Only columns, beams and footings have steel data read; for any other type the steel
            // names keep their default values.
            switch (comp.Type)
            {
                case RobotOM.IRobotProjectComponentType.I_PCT_COLUMN:
                    RobotOM.IRConcrColumn rcColData = (RobotOM.IRConcrColumn)comp.Data;
                    rcSlabSteel = rcColData.Steel;
                    break;

                case RobotOM.IRobotProjectComponentType.I_PCT_BEAM:
                    RobotOM.IRConcrBeam rcBeamData = (RobotOM.IRConcrBeam)comp.Data;
                    rcSlabSteel = rcBeamData.Steel;
                    break;

                case RobotOM.IRobotProjectComponentType.I_PCT_FOOTING:
                    RobotOM.IRConcrFooting rcFootData = (RobotOM.IRConcrFooting)comp.Data;
                    rcSlabSteel = rcFootData.Steel;
                    break;
            }

            if (rcSlabSteel != null)
            {
                // Only the transverse and longitudinal selections are read; the top and bottom
                // selections that SetRcProjectSteel also writes are not.
                settings.TranSteelName = rcSlabSteel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCST_TRANSVERSE);
                settings.LongSteelName = rcSlabSteel.get_SelectedName(RobotOM.IRConcrSteelType.I_RCST_LONGITUDAL);
            }

            return settings;
        }

        /// <summary>
        /// Create RSA elements from Revit elements
        /// </summary>
        /// <returns></returns>
        public bool CreateRcElements()
        {
            // Returns false only for an empty module list; otherwise it returns true even when no
            // module is supported and nothing is created.
            List<ModuleData> mods = _ext.Data.ProjectSet.ModuleList;

            if (mods.Count == 0)
            {
                return false;
            }

            // works for all supported modules
            foreach (ModuleData mod in mods)
            {
                if (mod.IsSupported)
                {
                    RobotOM.IRobotProjectComponentType rcType;

                    // Any module type other than Beam or SpreadFooting is created as a Robot
                    // column component.
                    switch (mod.Type)
                    {
                        case ElementType.Beam:
                            rcType = RobotOM.IRobotProjectComponentType.I_PCT_BEAM;
                            break;

                        case ElementType.SpreadFooting:
                            rcType = RobotOM.IRobotProjectComponentType.I_PCT_FOOTING;
                            break;

                        default:
                            rcType = RobotOM.IRobotProjectComponentType.I_PCT_COLUMN;
                            break;
                    }

                    foreach (ElementGroup elemGrp in mod.Elements)
                    {

                        // The standard level is used unless the group's first element names a
                        // level; that first level's name is then used for the whole group.
                        string lvlName = _robProject.ComponentMngr.StdLevelName;

                        if (elemGrp.Elements.Count > 0)
                        {
                            if (elemGrp.Elements[0].Levels != null && elemGrp.Elements[0].Levels.Count > 0)
                                lvlName = elemGrp.Elements[0].Levels[0] as string;
                        }

                        // One Robot component is created per element group and named after the
                        // group.
                        RobotOM.RobotProjectComponent rcComp = _robProject.ComponentMngr.Create(rcType, elemGrp.Name, lvlName);

                        // The component is kept on the group, so later steps can reach the Robot
                        // object from the group.
                        elemGrp.RsaRcObject = rcComp;

                        ReinforcementSettings revitMappingProps;

                        // Group-level settings take priority over the first element's mapping
                        // data; when neither is present, the steel selection keeps Robot's
                        // defaults.
                        if (elemGrp.Settings != null)
                            revitMappingProps = elemGrp.Settings;
                        else
                            revitMappingProps = elemGrp.Elements[0].ReinfMappingData as ReinforcementSettings;

                        if (revitMappingProps != null)
                            SetRcProjectSteel(elemGrp.RsaRcObject, revitMappingProps.LongSteelName, revitMappingProps.TranSteelName);

                        //  list with relationship between robot and revit elements

                        _ext.Data.RevitElementIds.Clear();

                        // RevitElementIds is cleared and then filled with every id of every
                        // element in this group, so it holds only this group's ids when SaveToHost
                        // runs.
                        foreach (IElement el in elemGrp.Elements)
                        {
                            foreach (long uid in el.ElementID)
                                _ext.Data.RevitElementIds.Add(uid);
                        }

                        int hashcode = 0;

                        // UniqueId is read through reflection from the component's data object;
                        // this value keys the saved ids, and GetElements passes the same UniqueId
                        // to LoadFromHost to read them back.
                        hashcode = (int)rcComp.Data.GetType().InvokeMember("UniqueId",
                            BindingFlags.GetProperty, null, rcComp.Data, null);

                        // Nothing is saved when the UniqueId is not positive or the group has no
                        // ids.
                        if (hashcode > 0 && _ext.Data.RevitElementIds.Count > 0)
                        {
                            // prepare marshaling
                            _ext.Data.RevitIdSerialization = true;
                            // SaveToHost runs with RevitIdSerialization set true, and the flag is
                            // reset straight after, matching how GetElements brackets
                            // LoadFromHost.
                            _ext.Robot.Parameters.SaveToHost(hashcode);
                            _ext.Data.RevitIdSerialization = false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Set List of element data according to single selected RSA element in Revit.
        /// </summary>
        /// <param name="rcElem"></param>
        /// <returns></returns>
        public bool SetOneGroupRcElem(RobotOM.IRobotProjectComponent rcElem)
        {
            // A null component gives false before any module is looked at.
            if (rcElem == null)
                return false;

            List<ModuleData> mods = _ext.Data.ProjectSet.ModuleList;

            if (mods.Count == 0)
                return false;

            // works for all supported modules
            foreach (ModuleData mod in mods)
            {
                if (mod.IsSupported)
                {
                    foreach (ElementGroup elemGrp in mod.Elements)
                    {
                        string lvlName = _robProject.ComponentMngr.StdLevelName;

                        if (elemGrp.Elements.Count > 0)
                        {
                            // As in CreateRcElements the level count is checked; lvlName is not
                            // used afterwards.
                            if (elemGrp.Elements[0].Levels != null && elemGrp.Elements[0].Levels.Count > 0)
                            {
                                lvlName = elemGrp.Elements[0].Levels[0] as string;
                            }
                        }

                        // Unlike CreateRcElements, no component is created: the same given
                        // component is assigned to every group of every supported module.
                        elemGrp.RsaRcObject = rcElem;

                        ReinforcementSettings revitMappingProps;

                        if (elemGrp.Settings != null)
                            revitMappingProps = elemGrp.Settings;
                        else
                            revitMappingProps = elemGrp.Elements[0].ReinfMappingData as ReinforcementSettings;

                        // Steel is set only when both names are non-empty, so empty mapping names
                        // cannot replace Robot's current selection with the fallback name.
                        if (revitMappingProps != null && revitMappingProps.LongSteelName != "" && revitMappingProps.TranSteelName != "")
                            SetRcProjectSteel(elemGrp.RsaRcObject, revitMappingProps.LongSteelName, revitMappingProps.TranSteelName);

                        // list with relationship between robot and revit elements

                        _ext.Data.RevitElementIds.Clear();

                        foreach (IElement el in elemGrp.Elements)
                        {
                            foreach (long uid in el.ElementID)
                                _ext.Data.RevitElementIds.Add(uid);
                        }

                        int hashcode = 0;

                        // Every group saves under the same UniqueId, because all groups share the
                        // one component.
                        hashcode = (int)rcElem.Data.GetType().InvokeMember("UniqueId",
                            BindingFlags.GetProperty, null, rcElem.Data, null);

                        if (hashcode > 0 && _ext.Data.RevitElementIds.Count > 0)
                        {
                            // prepare marshaling
                            _ext.Data.RevitIdSerialization = true;
                            _ext.Robot.Parameters.SaveToHost(hashcode);
                            _ext.Data.RevitIdSerialization = false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Minimum supported version of RSA
        /// </summary>
        public string MinSupportedRobotVersion
        {
            // Returns a constant name from REXConst; this class performs no comparison with it.
            get { return REXConst.ENG_DedicatedVersionName; }
        }

        /// <summary>
        /// Get the supported RSA rebar codes
        /// </summary>
        /// <returns></returns>
        public List<string> GetRsaRcCodes()
        {
            // Keeps the settings order and any duplicates; the list is empty when no supported
            // codes are configured.
            List<string> codeList = [];

            if (_ext.Settings != null && _ext.Settings.SupportedCodes != null && _ext.Settings.SupportedCodes.Count > 0)
            {
                foreach (DReinfDesignSupportedCode dReinfDesignSupportedCode in _ext.Settings.SupportedCodes)
                {
                    codeList.Add(dReinfDesignSupportedCode.Code);
                }
            }

            return codeList;
        }

        /// <summary>
        /// Identification of design code
        /// </summary>
        /// <param name="Database"></param>
        /// <returns></returns>
        public string GetSuggestedRcCode(string Database)
        {
            // The first suggested-code entry whose bar database matches, ignoring case, supplies
            // the code.
            if (_ext.Settings != null && _ext.Settings.SuggestedCodes != null && _ext.Settings.SuggestedCodes.Count > 0)
            {
                foreach (DReinfDesignSuggestedCode dReinfDesignSuggestedCode in _ext.Settings.SuggestedCodes)
                {
                    if (dReinfDesignSuggestedCode.BarDB.ToLower() == Database.ToLower())
                    {
                        return dReinfDesignSuggestedCode.Code;
                    }
                }
            }

            // With no match, or no suggestions configured, a fixed default code name is returned.
            return "EN 1992-1-1:2004 AC:2008";
        }

        /// <summary>
        /// Gets selections in RSA
        /// </summary>
        /// <returns></returns>
        public bool GetRobotSelection()
        {
            // Selected and reinforced components only, with no UniqueId filter.
            return GetElements(true, true);
        }

        /// <summary>
        /// Gets elements in RSA
        /// </summary>
        /// <param name="SelectedOnly"></param>
        /// <returns></returns>
        public bool GetElements(bool SelectedOnly)
        {
            // Reinforced components only; the selection filter depends on the argument.
            return GetElements(SelectedOnly, true);
        }

        /// <summary>
        /// Gets RSA elements
        /// </summary>
        /// <param name="SelectedOnly"></param>
        /// <param name="ReinforcedOnly"></param>
        /// <returns></returns>
        public bool GetElements(bool SelectedOnly, bool ReinforcedOnly)
        {
            // A UniqueId of 0 disables the UniqueId filter in the full overload.
            return GetElements(SelectedOnly, ReinforcedOnly, 0);
        }

        /// <summary>
        /// Gets list of element data
        /// </summary>
        /// <param name="SelectedOnly"></param>
        /// <param name="ReinforcedOnly"></param>
        /// <param name="UniqueId"></param>
        /// <returns></returns>
        public bool GetElements(bool SelectedOnly, bool ReinforcedOnly, int UniqueId)
        {
            // All result state is reset first, so the flags and list always describe only this
            // run, including a run that ends in an exception.
            _elements.Clear();

            _isAnySupportedElement = false;
            _isAnyReinfElement = false;
            _isNotSupportedElement = false;
            _selectedElementsOnly = SelectedOnly;
            _filteredElements = false;

            try
            {
                // The flag stays true through every LoadFromHost call below and is reset on both
                // the success path and the exception path.
                _ext.Data.RevitIdSerialization = true;

                RobotOM.RobotProjectComponentMngr comps = _robProject.ComponentMngr;

                bool iAnyReinfElements = false;

                // loop on all levels

                for (int lvl = 1; lvl <= comps.LevelCount; lvl++)
                {
                    // Levels and components are walked with 1-based indexes, from 1 up to the
                    // count inclusive.
                    string levelName = comps.GetLevelName(lvl);

                    // Columns
                    RobotOM.IRobotCollection rcComponents1 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, levelName);

                    // loop over all columns in this level
                    for (int i = 1; i <= rcComponents1.Count; i++)
                    {
                        // The component's data is cast to the column interface; a null result
                        // skips the component.
                        RobotOM.IRConcrColumn rcCol = (RobotOM.IRConcrColumn)((RobotOM.IRobotProjectComponent)rcComponents1.Get(i)).Data;

                        if (rcCol != null)
                        {
                            // Recomputed for every component, so it reflects only the current
                            // column and is also what goes into its ElementData.
                            iAnyReinfElements = rcCol.Reinforcement.Bars.Count > 0;

                            // Three filters must all pass: the selection filter (only with
                            // SelectedOnly), the bar filter (only with ReinforcedOnly, requiring
                            // at least one bar) and the UniqueId filter (only when UniqueId is
                            // non-zero).
                            if (!SelectedOnly || (SelectedOnly && rcCol.IsSelected))
                            {
                                if (!ReinforcedOnly || (ReinforcedOnly & iAnyReinfElements))
                                {
                                    if (UniqueId == 0 || UniqueId == rcCol.UniqueId)
                                    {
                                        // The component object itself is wrapped as the element's
                                        // single component.
                                        List<object> comps1 = []; ;
                                        comps1.Add(rcComponents1.Get(i));
                                        bool iMapExists = false;
                                        List<object> elementIds = [];

                                        // LoadFromHost succeeds only when ids were stored for this
                                        // UniqueId; those ids are then copied out of the shared
                                        // RevitElementIds list.
                                        if (_ext.Robot.Parameters.LoadFromHost(rcCol.UniqueId, DataOperationType.Get))
                                        {
                                            foreach (long val in _ext.Data.RevitElementIds)
                                            {
                                                elementIds.Add(val);
                                            }

                                            iMapExists = true;
                                        }

                                        // With UniqueId 0, a component without stored ids is
                                        // skipped; when a specific UniqueId is requested, the
                                        // matching component is kept even with an empty id list.
                                        if (iMapExists || UniqueId == rcCol.UniqueId)
                                        {
                                            // The element's level list holds only the name of the
                                            // level being walked.
                                            List<object> lvlslist1 = [new object()];
                                            lvlslist1[0] = levelName;

                                            ElementType elType = ElementType.Column;

                                            // The supported flag is set for every element added,
                                            // and the reinforced flag only when that element has
                                            // bars.
                                            _isAnySupportedElement = true;

                                            if (rcCol.Reinforcement.Bars.Count > 0)
                                                _isAnyReinfElement = true;

                                            // GetMapSettings reads the component's current steel
                                            // selections, so each element carries the mapping
                                            // Robot holds now.
                                            ElementData eldata = new(comps1,
                                                                     elementIds,
                                                                     elType,
                                                                     lvlslist1,
                                                                     rcCol.Name,
                                                                     rcCol.Concrete.CharacteristicStrength,
                                                                     rcCol.Name,
                                                                     null,
                                                                     false,
                                                                     GetMapSettings(rcComponents1.Get(i)),
                                                                     iAnyReinfElements,
                                                                     0,
                                                                     null);

                                            _elements.Add(eldata);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Beams
                    rcComponents1 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_BEAM, levelName);

                    // loop over all beams in this level
                    for (int i = 1; i <= rcComponents1.Count; i++)
                    {
                        // Beams go through the same filters and mapping lookup as columns, with
                        // ElementType.Beam.
                        RobotOM.IRConcrBeam rcBeam = (RobotOM.IRConcrBeam)((RobotOM.IRobotProjectComponent)rcComponents1.Get(i)).Data;

                        if (rcBeam != null)
                        {
                            iAnyReinfElements = rcBeam.Reinforcement.Bars.Count > 0;

                            if (!SelectedOnly || (SelectedOnly && rcBeam.IsSelected))
                            {
                                if (!ReinforcedOnly || (ReinforcedOnly & iAnyReinfElements))
                                {
                                    if (UniqueId == 0 || UniqueId == rcBeam.UniqueId)
                                    {
                                        List<object> comps1 = []; ;
                                        comps1.Add(rcComponents1.Get(i));
                                        bool iMapExists = false;
                                        List<object> elementIds = [];

                                        if (_ext.Robot.Parameters.LoadFromHost(rcBeam.UniqueId, DataOperationType.Get))
                                        {
                                            foreach (long val in _ext.Data.RevitElementIds)
                                                elementIds.Add(val);

                                            iMapExists = true;
                                        }

                                        if (iMapExists || UniqueId == rcBeam.UniqueId)
                                        {
                                            List<object> lvlslist1 = [new object()];
                                            lvlslist1[0] = levelName;

                                            ElementType elType = ElementType.Beam;

                                            _isAnySupportedElement = true;

                                            if (rcBeam.Reinforcement.Bars.Count > 0)
                                                _isAnyReinfElement = true;

                                            ElementData eldata = new(comps1,
                                                                     elementIds,
                                                                     elType,
                                                                     lvlslist1,
                                                                     rcBeam.Name,
                                                                     rcBeam.Concrete.CharacteristicStrength,
                                                                     rcBeam.Name,
                                                                     null,
                                                                     false,
                                                                     GetMapSettings(rcComponents1.Get(i)),
                                                                     iAnyReinfElements,
                                                                     0,
                                                                     null);

                                            _elements.Add(eldata);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Spread Footings
                    RobotOM.IRobotCollection rcComponents2 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_FOOTING, levelName);

                    // loop over all footings in this level
                    for (int i = 1; i <= rcComponents2.Count; i++)
                    {
                        RobotOM.IRConcrFooting rcSpreadFootng = (RobotOM.IRConcrFooting)((RobotOM.IRobotProjectComponent)rcComponents2.Get(i)).Data;

                        // Only footings with spread geometry are considered; other footing
                        // geometries are skipped here and in GetRcElement.
                        if (rcSpreadFootng != null && rcSpreadFootng.Geometry.Type == RobotOM.IRConcrFootingType.I_RCFT_SPREAD)
                        {
                            iAnyReinfElements = rcSpreadFootng.Reinforcement.Bars.Count > 0;

                            if (!SelectedOnly || (SelectedOnly && rcSpreadFootng.IsSelected))
                            {
                                if (!ReinforcedOnly || (ReinforcedOnly & iAnyReinfElements))
                                {
                                    if (UniqueId == 0 || UniqueId == rcSpreadFootng.UniqueId)
                                    {
                                        List<object> comps1 = []; ;
                                        comps1.Add(rcComponents2.Get(i));
                                        bool iMapExists = false;
                                        List<object> elementIds = [];

                                        if (_ext.Robot.Parameters.LoadFromHost(rcSpreadFootng.UniqueId, DataOperationType.Get))
                                        {
                                            foreach (long val in _ext.Data.RevitElementIds)
                                            {
                                                elementIds.Add(val);
                                            }

                                            iMapExists = true;
                                        }

                                        if (iMapExists || UniqueId == rcSpreadFootng.UniqueId)
                                        {
                                            List<object> lvlslist1 = [new object()];
                                            lvlslist1[0] = levelName;

                                            ElementType elType = ElementType.SpreadFooting;

                                            _isAnySupportedElement = true;

                                            if (rcSpreadFootng.Reinforcement.Bars.Count > 0)
                                                _isAnyReinfElement = true;

                                            ElementData eldata = new(comps1,
                                                                     elementIds,
                                                                     elType,
                                                                     lvlslist1,
                                                                     rcSpreadFootng.Name,
                                                                     rcSpreadFootng.Concrete.CharacteristicStrength,
                                                                     rcSpreadFootng.Name,
                                                                     null,
                                                                     false,
                                                                     GetMapSettings(rcComponents2.Get(i)),
                                                                     iAnyReinfElements,
                                                                     0,
                                                                     null);

                                            _elements.Add(eldata);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // True only when at least one component passed every filter.
                _ext.Data.RevitIdSerialization = false;

                return _elements.Count > 0;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user in a message box and ends with false, after
                // the flag is reset below; elements added before the failure stay in _elements.
                MessageBox.Show(ex.Message);
            }

            _ext.Data.RevitIdSerialization = false;

            return false;
        }

        /// <summary>
        /// comparison method not needed as information already retrievable from Revit elements
        /// </summary>
        /// <param name="el1"></param>
        /// <param name="el2"></param>
        /// <returns></returns>
        public bool Compare(IElement el1, IElement el2)
        {
            // Returns false for every pair of elements.
            return false;
        }

        /// <summary>
        /// Adds Robot elements to module data
        /// </summary>
        /// <returns></returns>
        public bool AnalyseElements()
        {
            // Every module's element groups are cleared first, even when there are no elements to
            // attach.
            List<ModuleData> mods = _ext.Data.ProjectSet.ModuleList;

            foreach (ModuleData mod in mods)
            {
                mod.Elements.Clear();
            }

            if (Elements.Count > 0)
            {
                foreach (ElementData el in Elements)
                {
                    bool iFound = false;

                    foreach (ModuleData mod in mods)
                    {
                        // Each element is attached to the first module of its own type.
                        if (mod.Type == el.ElementType)
                        {
                            iFound = true;
                            el.ModuleData = mod;
                            break;
                        }
                    }

                    if (!iFound)
                    {
                        // A missing module is created with an empty group list and named by
                        // element type; any other type leaves the name unset.
                        List<ElementGroup> elementGroups = [];
                        ModuleData mod = new(el.ElementType, elementGroups);

                        switch (mod.Type) // cannot contain MappingProperties without ReinforcementType
                        {
                            case ElementType.Column:
                                mod.Name = "DReinfColumn";
                                break;

                            case ElementType.Beam:
                                mod.Name = "DReinfBeam";
                                break;

                            case ElementType.SpreadFooting:
                                mod.Name = "DReinfFootingSpread";
                                break;
                        }

                        // The new module is added to the shared list, so later elements of the
                        // same type attach to it instead of creating another.
                        mods.Add(mod);
                        el.ModuleData = mod;
                    }
                }

                return true;
            }

            return false;
        }

        public string GetShapeDb()
        {
            // The shape database follows the cached code settings, with a fixed library name as
            // the default when no code is cached.
            if (_codeSettings != null)
                return _codeSettings.ShapeDB;
            else
                return "barlib7_iso";
        }

        /// <summary>
        /// Filters list of Element Data to only those selected in Revit
        /// </summary>
        /// <param name="selectedRevitId"></param>
        /// <returns></returns>
        public bool FilterElements(List<long> selectedRevitId)
        {
            if (Elements.Count > 0)
            {
                // Called on an empty list, the method returns false without setting either flag.
                _filteredElements = true;
                _selectedElementsOnly = false;

                // Indexes of elements to drop are gathered first, so the list is not changed while
                // the loop is still indexing into it.
                List<int> removeList = [];

                for (int el = 0; el < _elements.Count; el++)
                {
                    ElementData element = _elements[el];
                    bool iRemove = true;

                    List<object> elids2 = [];

                    foreach (long val in element.ElementID)
                    {
                        // An element survives if at least one of its ids is in the selection, and
                        // its id list is cut down to only the selected ids.
                        if (selectedRevitId.Contains(val))
                        {
                            iRemove = false;
                            elids2.Add(val);
                        }
                    }

                    if (iRemove)
                        removeList.Add(el);
                    else
                        element.SetElementId(elids2);
                }

                if (removeList.Count > 0)
                {
                    // Removal runs from the highest index down, so earlier indexes stay valid; for
                    // example, dropping [1, 3] from five items removes index 3 first, then 1.
                    for (int el = removeList.Count - 1; el >= 0; el--)
                    {
                        _elements.RemoveAt(removeList[el]);
                    }
                }

                // True only when at least one element is left after filtering.
                if (Elements.Count > 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets RSA element based on UniqueId
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <returns></returns>
        public RobotOM.IRobotProjectComponent GetRcElement(int uniqueId)
        {
            // Walks levels and component types in the same order as GetElements and returns the
            // first component whose UniqueId matches.
            try
            {
                RobotOM.RobotProjectComponentMngr comps = _robProject.ComponentMngr;

                // loop on all levels

                for (int lvl = 1; lvl <= comps.LevelCount; lvl++)
                {
                    string levelName = comps.GetLevelName(lvl);

                    // Columns
                    RobotOM.IRobotCollection rcComponents1 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, levelName);

                    // loop over all columns in this level
                    for (int i = 1; i <= rcComponents1.Count; i++)
                    {
                        RobotOM.IRConcrColumn rcCol = (RobotOM.IRConcrColumn)((RobotOM.IRobotProjectComponent)rcComponents1.Get(i)).Data;

                        if (rcCol != null)
                        {
                            if (rcCol.UniqueId == uniqueId)
                            {
                                return (RobotOM.IRobotProjectComponent)rcComponents1.Get(i);
                            }
                        }
                    }

                    // Beams
                    rcComponents1 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_BEAM, levelName);

                    // loop over all beams in this level
                    for (int i = 1; i <= rcComponents1.Count; i++)
                    {
                        RobotOM.IRConcrBeam rcBeam = (RobotOM.IRConcrBeam)((RobotOM.IRobotProjectComponent)rcComponents1.Get(i)).Data;

                        if (rcBeam != null)
                        {
                            if (rcBeam.UniqueId == uniqueId)
                            {
                                return (RobotOM.IRobotProjectComponent)rcComponents1.Get(i);
                            }
                        }
                    }

                    // Spread Footings
                    RobotOM.IRobotCollection rcComponents2 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_FOOTING, levelName);

                    // loop over all footings in this level
                    for (int i = 1; i <= rcComponents2.Count; i++)
                    {
                        RobotOM.IRConcrFooting rcSpreadFootng = (RobotOM.IRConcrFooting)((RobotOM.IRobotProjectComponent)rcComponents2.Get(i)).Data;

                        // A footing matches only when its geometry is spread, so other footings
                        // are never returned even when their UniqueId matches.
                        if (rcSpreadFootng != null && rcSpreadFootng.Geometry.Type == RobotOM.IRConcrFootingType.I_RCFT_SPREAD
                            && rcSpreadFootng.UniqueId == uniqueId)
                        {
                            return (RobotOM.IRobotProjectComponent)rcComponents2.Get(i);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and give null, the same result as no match.
                MessageBox.Show(ex.Message);
            }

            return null;
        }

        /// <summary>
        /// Checks if the project in Autodesk Robot Structural Analysis contains RC components
        /// </summary>
        /// <returns></returns>
        public bool RemoveProject()
        {
            // With no project handle yet, CheckProject is called first, and it may replace the
            // active project in Robot with a new one.
            if (_robProject == null)
                CheckProject();

            // Reports whether any level holds at least one column, beam or footing component;
            // footings of any geometry count here, unlike in GetElements.
            if (_robProject != null)
            {
                RobotOM.RobotProjectComponentMngr comps = _robProject.ComponentMngr;

                // loop on all levels - return as soon a component exists

                for (int lvl = 1; lvl <= comps.LevelCount; lvl++)
                {
                    string levelName = comps.GetLevelName(lvl);

                    // get all RC components in level
                    RobotOM.IRobotCollection rcComponents1 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_COLUMN, levelName);
                    RobotOM.IRobotCollection rcComponents2 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_BEAM, levelName);
                    RobotOM.IRobotCollection rcComponents3 = comps.Get(RobotOM.IRobotProjectComponentType.I_PCT_FOOTING, levelName);

                    // loop over all components in this level
                    if (rcComponents1.Count > 0 || rcComponents2.Count > 0 || rcComponents3.Count > 0)
                    {
                        // Returns at the first level that has any such component, without looking
                        // at the remaining levels.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Create a new project in RSA with correct reinforement code and rebar data.
        /// </summary>
        /// <returns></returns>
        public bool CreateNewProject()
        {
            if (_robApp != null)
            {
                // The element list is emptied first, because its entries refer to components of
                // the project that is about to close.
                _elements.Clear();

                if (!_ext.ExtensionContext.Control.NoUI)
                    _robApp.Interactive = 0;

                // The code and bar database are read before closing, since both properties read
                // them from the current project, and they are applied to the new one below.
                string reinfCode = RobotRcCode;
                string rnfDbName = RobotRcDb;

                // The handle stays null until the new project exists, so if a step fails the
                // properties that depend on _robProject report empty values.
                _robProject = null;

                try
                {
                    // Parameters are cleaned up before the close and set up after the new project,
                    // the same order CheckProject uses.
                    _ext.Robot.Parameters.Cleanup();

                    _robApp.Project.Close();

                    _robApp.Project.New(RobotOM.IRobotProjectType.I_PT_BEAM_COLUMN);

                    _robProject = _robApp.Project;

                    _ext.Robot.Parameters.Setup(_ext);

                    // The return value of SetRobotCode is not checked, so a code or database that
                    // cannot be applied does not make this method fail.
                    SetRobotCode(reinfCode, rnfDbName);
                }
                catch (Exception ex)
                {
                    REXLogger.Log(REXLogger.Level.Error, "Error creating new project!", ex);

                    return false;
                }
                finally
                {
                    // The finally block turns Interactive back on for UI sessions, so the Robot
                    // window is handed back to the user on failure as well as on success.
                    if (!_ext.ExtensionContext.Control.NoUI)
                        _robApp.Interactive = 1;
                }

                // Reached only when every step inside the try succeeded.
                _newProjectCreated = true;

                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Methods
    }
}
