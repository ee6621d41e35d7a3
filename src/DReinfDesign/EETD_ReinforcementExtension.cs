/*
 * Connects the reinforcement modules listed in the extension settings to a Robot model and exposes
 * that connection through the IReinforcementDesign entry points. ExternalExtension loads a
 * module's standard extension and checks its assembly version. It creates the extension in a no-UI
 * context that carries the Robot application, then moves element groups in either direction
 * through the module's Draw interface. The ReinforcementAPI export, import and check methods that
 * have bodies all reset operationType, API_Operation_Status and ErrorMessages on the shared
 * Extension, then run connection, selection and module start-up steps. The export and import
 * methods set the status to true only after every step passes, so callers read GetOperationStatus
 * afterwards. Results saves two doubles in a versioned binary form.
 */
using Autodesk.REX.Framework;
using RobotOM;
using REX.API.Reinforcement;
using System;
using System.IO;
using REX.DReinfDesign.Resources.Strings;
using REX.DReinfDesign.Main;
using System.Text.RegularExpressions;
using REX.API;
using System.Collections.Generic;
using System.Linq;
using REX.API.Interfaces;
using System.Windows.Forms;
using System.ComponentModel;
using REX.API.Reinforcement.Design;
using System.Reflection;

namespace REX.DReinfDesign
{
    #region External extension

    /// <summary>
    /// Keeps only the host extension; every method reads or fills fields on the ModuleData it is
    /// given, so per-module state lives in ModuleData and not here.
    /// </summary>
    internal class ExternalExtension : REX.Common.REXExtensionObject
    {
        /// <summary>
        /// The constructor's argument cast to the concrete Extension, which gives access to
        /// Settings, Progress and Selection; the cast throws InvalidCastException if another
        /// REXExtension type is passed in.
        /// </summary>
        private REX.DReinfDesign.Extension m_Ext;

        public ExternalExtension(REX.Common.REXExtension Ext)
        : base(Ext)
        {
            m_Ext = (REX.DReinfDesign.Extension)Ext;
        }

        /// <summary>
        /// Loads the module's standard extension by name and records both the instance and whether
        /// loading produced one. A null moduleData returns false and changes nothing. Each call
        /// replaces any instance loaded before.
        /// </summary>
        public Boolean ExtensionIntalled(REX.DReinfDesign.ModuleData moduleData)
        {
            if (moduleData != null)
            {
                moduleData.Instance = REX.Common.REXAccessibility.LoadStandardExtension(moduleData.Name);
                moduleData.StatusInstalled = (moduleData.Instance != null);
                return moduleData.StatusInstalled;
            }
            return false;
        }

        /// <summary>
        /// Convenience overload that discards the version details and returns only whether the
        /// module was found with a loaded extension.
        /// </summary>
        public Boolean VerifyExtension(REX.DReinfDesign.ModuleData ModuleData)
        {
            Boolean Version;
            String CurrentVersion;
            String NeededVersion;

            return VerifyExtension(ModuleData, out Version, out CurrentVersion, out NeededVersion);
        }

        public Boolean VerifyExtension(ModuleData ModuleData, out Boolean Version, out String CurrentVersion, out String NeededVersion)
        {
            // These defaults are what the caller gets on every false path: null input, a name
            // missing from Settings, or no loaded extension.
            Version = false;
            CurrentVersion = "";
            NeededVersion = "";

            if (ModuleData == null)
            {
                return false;
            }

            foreach (REX.DReinfDesign.Main.DReinfDesignModule module in m_Ext.Settings.Modules)
            {
                // Only the argument's name is lower-cased, so a match needs the settings name to
                // be stored in lower case already; the first matching module decides the result.
                if (ModuleData.Name.ToLower() == module.Name)
                {
                    if (ModuleData.Instance != null && ModuleData.Instance.Extension != null)
                    {
                        // new System.Version throws for a settings string that is not a dotted
                        // number such as "2.1", and the exception leaves this method.
                        System.Version NeededVer = new System.Version(module.Version);
                        System.Version CurrentVer = ModuleData.Instance.Extension.GetType().Assembly.GetName().Version;
                        if(CurrentVer >= NeededVer)
                        {
                            CurrentVersion = CurrentVer.Major.ToString() + "." + CurrentVer.Minor.ToString();
                            NeededVersion = module.Version;
                            Version = true;
                            return true;
                        }
                        else
                        {
                            CurrentVersion = CurrentVer.Major.ToString() + "." + CurrentVer.Minor.ToString();
                            NeededVersion = module.Version;
                            Version = false;
                            return true;
                        }                       
                    }
                    else
                    {
                        return false;
                    }                    
                }
            }

            return false;
        }

        /// <summary>
        /// Loads the module's extension, builds a separate REXContext from the host's Context2,
        /// marks it as a no-UI API run holding the Robot application object, and calls the module's
        /// Create. It then asks for the API interface to fill ModuleData.Automation and Draw, which
        /// GetElementData, Revit2Robot and Robot2Revit depend on. Any exception is logged and, like
        /// a failed load, ends with Instance null and a false result.
        /// </summary>
        public Boolean Create(REX.DReinfDesign.ModuleData moduleData, Object RobotAppObject)
        {
            try
            {
                moduleData.Instance = REX.Common.REXAccessibility.LoadStandardExtension(moduleData.Name);
                if (moduleData.Instance != null && moduleData.Instance.Extension != null)
                {
                    IREXApplication2 extension = moduleData.Instance.Extension;
                    if (extension == null)
                    {
                        throw new Exception("Extension does not implement IREXApplication2 interface!");
                    }

                    REXContext context = this.ThisExtension.ThisApplication.Context2;
                    // A new context is created for the module and populated through REXContext.Set
                    // from the host's context; the entries below are written into
                    // moduleData.Context.
                    moduleData.Context = new REXContext();
                    REXContext.Set(ref moduleData.Context, ref context);

                    moduleData.Context.Extension.Name = moduleData.Name;

                    // Each of these keys is set whether or not the populated context already held
                    // it, so the value written here is the one the module sees.
                    if (moduleData.Context.Extension.References.ContainsKey("REX_ModuleDescription"))
                    {
                        moduleData.Context.Extension.References["REX_ModuleDescription"] = moduleData.Name;
                    }
                    else
                    {
                        moduleData.Context.Extension.References.Add("REX_ModuleDescription", moduleData.Name);
                    }

                    if (moduleData.Context.Extension.References.ContainsKey("REX_RunContext"))
                    {
                        moduleData.Context.Extension.References["REX_RunContext"] = "GalriVo";
                    }
                    else
                    {
                        moduleData.Context.Extension.References.Add("REX_RunContext", "GalriVo");
                    }

                    // REX_NoUI is present only around the module's Create call and is removed
                    // right after it, so later commands on this context run without that flag.
                    if (moduleData.Context.Product.References.ContainsKey("REX_NoUI"))
                    {
                        moduleData.Context.Product.References["REX_NoUI"] = true;
                    }
                    else
                    {
                        moduleData.Context.Product.References.Add("REX_NoUI", true);
                    }

                    moduleData.Context.Product.Objects.Add("REX_NoMessageForOverwrite", true);

                    if (moduleData.Context.Product.Objects.ContainsKey("RobotApplication"))
                    {
                        moduleData.Context.Product.Objects["RobotApplication"] = RobotAppObject;
                    }
                    else
                    {
                        moduleData.Context.Product.Objects.Add("RobotApplication", RobotAppObject);
                    }

                    if (moduleData.Context.Extension.References.ContainsKey("REX_VerifySelection"))
                    {
                        moduleData.Context.Extension.References["REX_VerifySelection"] = false;
                    }
                    else
                    {
                        moduleData.Context.Extension.References.Add("REX_VerifySelection", false);
                    }

                    REX.Common.REXController.SetAPIRunContext(ref moduleData.Context);

                    // The module's own Create result is what this method returns; the interface
                    // lookup below does not change it.
                    Boolean Status = extension.Create(ref moduleData.Context);

                    if(moduleData.Context.Product.References.ContainsKey("REX_NoUI"))
                    {
                        moduleData.Context.Product.References.Remove("REX_NoUI");
                    }

                    // Asks the module for its API object. If the answer is not IExtensionAPI2,
                    // Automation and Draw keep their previous values, and the transfer methods
                    // skip the module when Draw is null.
                    REXCommand api = new REXCommand(REXCommandType.REXCommand_GetAPIInterface, "APIInterface");
                    REX.API.IExtensionAPI2 ia = moduleData.Instance.Extension.Command(ref api) as REX.API.IExtensionAPI2;
                    if (ia != null)
                    {
                        moduleData.Automation = ia.Automation;
                        moduleData.Draw = ia.Draw;
                    }
                    
                    return Status;
                }
            }
            catch (Exception exception)
            {
                REX.Common.REXLogger.Set("");
                REX.Common.REXLogger.Log(REX.Common.REXErrors.ErrorCode.RuntimeError, exception);
            }

            // Reached after a caught exception or when loading gave no extension; Instance is
            // cleared so later checks see the module as not created.
            moduleData.Instance = null;
            return false;
        }

        /// <summary>
        /// Reads data for the first native element only: geometry through Automation, and mapping
        /// settings, name, mark, volume, flags, material and levels through Draw. Either interface
        /// may be missing, and its fields on ElData then stay unchanged; the method still returns
        /// true once both arguments and a non-empty element list are present.
        /// </summary>
        public bool GetElementData(ModuleData ModuleData, ElementData ElData)
        {
            if (ModuleData != null && ElData != null && ElData.Elements != null && ElData.Elements.Count > 0)
            {
                Object element = ElData.Elements[0];
                if (ModuleData.Automation != null)
                {
                    ElData.GeometricalData = ModuleData.Automation.GetElementData(element);
                }
                if (ModuleData.Draw != null)
                {
                    // A fresh ReinforcementSettings is passed by ref so the module can fill or
                    // replace it; whatever comes back is stored as ReinfMappingData.
                    Object mappingData = new ReinforcementSettings();
                    String elName, elMark;
                    Double vol;
                    Boolean rexDataExist, rnfExist;
                    List<Object> levels;
                    Object material;
                    REX.API.REXElementData rexdata = ModuleData.Draw.GetExtendedElementData(element, ref mappingData, out elName, out elMark, out vol, out rnfExist, out rexDataExist, out levels, out material);
                    ElData.ReinfMappingData = mappingData;
                    ElData.REXData = rexdata;
                    ElData.Name = elName;
                    ElData.Mark = elMark;
                    ElData.ReinforcementVolume = vol;
                    ElData.REXDataExist = rexDataExist;
                    ElData.ReinforcementExist = rnfExist;
                    ElData.Material = material;
                    ElData.SetLevels(levels);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// For each element group in the module, collects the first native object of every member
        /// and sends them in one Draw.Revit2Robot call with the first member's mapping settings and
        /// the group's Robot object. Errors from all groups are merged into one list, and the first
        /// member's Result is true only when its own group returned none.
        /// </summary>
        public List<String> Revit2Robot(REX.DReinfDesign.ModuleData ModuleData, Boolean Progress, Boolean TransferGeometry, Boolean TransferReinforcement, Boolean FreezeReinforcement)
        {
            try
            {
                List<String> Errors = new List<String>();

                if (ModuleData != null && ModuleData.Instance != null && ModuleData.Instance.Extension != null && ModuleData.Draw != null)
                {
                    foreach (ElementGroup el in ModuleData.Elements)
                    {
                        if (Progress)
                        {
                            // The progress text has its %s replaced by the group name in double
                            // quotes; a group named B1 shows as "B1" inside the message.
                            m_Ext.Progress.Step(REX.DReinfDesign.Resources.Strings.Texts.RunStepTransfer.Replace("%s", "\"" + el.Name + "\""));
                        }

                        List<String> Err = new List<String>();
                        List<object> Elements = new List<object>();

                        foreach (IElement ele in el.Elements)
                        {
                            Elements.Add(ele.Elements[0]);
                        }

                        // The first member stands for the whole group: its mapping data and
                        // OneSteelOnly flag are used for every member, and only it receives
                        // Result.
                        REX.DReinfDesign.ElementData ElData = el.Elements[0] as REX.DReinfDesign.ElementData;
                        ReinforcementSettings settings = ElData.ReinfMappingData as ReinforcementSettings;
                        if (settings != null)
                        {
                            // The settings get the first ID of every member in member order,
                            // replacing any list from an earlier call; three members with IDs 101,
                            // 102 and 103 give [101, 102, 103]. Each ID must be a boxed long,
                            // since the unboxing cast throws InvalidCastException for any other
                            // boxed type.
                            settings.ElementIDs = new List<long>();
                            foreach (IElement ele in el.Elements)
                            {
                                settings.ElementIDs.Add((long)ele.ElementID[0]);
                            }
                        }
                        // Reinforcement is sent only when the caller asks for it and the first
                        // member has OneSteelOnly set; the geometry and freeze flags pass straight
                        // through.
                        Err = ModuleData.Draw.Revit2Robot(Elements, ElData.ReinfMappingData, TransferGeometry, TransferReinforcement && (ElData == null || ElData.OneSteelOnly),
                            FreezeReinforcement, Progress, el.RsaRcObject);
                        foreach (String er in Err)
                        {
                            Errors.Add(er);
                        }
                        if (Err.Count == 0)
                        {
                            ElData.Result = true;
                        }
                        else
                        {
                            ElData.Result = false;
                        }
                    }
                }
                // A module that is not ready yields an empty list, while a logged exception yields
                // null below, so callers can tell the two apart.
                return Errors;
            }
            catch (Exception exception)
            {
                REX.Common.REXLogger.Set("");
                REX.Common.REXLogger.Log(REX.Common.REXErrors.ErrorCode.RuntimeError, exception);
            }

            return null;
        }

        /// <summary>
        /// Reverse direction: for each group, every ID of every member is turned back into elements
        /// through Selection.GetFromId for the module type, and all of them go to Draw.Robot2Revit
        /// with the first member's mapping data and the group's Robot object. Result on the first
        /// member and the empty-list and null returns follow the same rules as Revit2Robot.
        /// </summary>
        public List<String> Robot2Revit(REX.DReinfDesign.ModuleData ModuleData, Boolean Progress)
        {
            try
            {
                List<String> Errors = new List<String>();

                if (ModuleData != null && ModuleData.Instance != null && ModuleData.Instance.Extension != null && ModuleData.Draw != null)
                {
                    foreach (ElementGroup el in ModuleData.Elements)
                    {
                        if (Progress)
                        {
                            // Here the group name is inserted without quotes.
                            m_Ext.Progress.Step(REX.DReinfDesign.Resources.Strings.Texts.RunStepTransfer.Replace("%s", el.Name));
                        }

                        List<String> Err = new List<String>();
                        List<object> Elements = new List<object>();

                        foreach (IElement ell in el.Elements)
                        {
                            List<long> ids = new List<long>();
                            foreach (object id in ell.ElementID)
                            {
                                // Unboxing needs each stored ID to be a boxed long; any other type
                                // throws, and the catch below logs it and returns null.
                                ids.Add((long)id);
                            }
                            // The elements found for each member of the group are collected in
                            // Elements.
                            Elements.AddRange(m_Ext.Selection.GetFromId(ids, ModuleData.Type));
                        }

                        // The mapping data is read through the IElement interface, and no
                        // ElementIDs are written into the settings in this direction.
                        Err = ModuleData.Draw.Robot2Revit(Elements, el.Elements[0].ReinfMappingData, Progress, el.RsaRcObject);

                        foreach (String er in Err)
                        {
                            Errors.Add(er);
                        }

                        REX.DReinfDesign.ElementData ElData = el.Elements[0] as REX.DReinfDesign.ElementData;
                        if (Err.Count == 0)
                        {
                            ElData.Result = true;
                        }
                        else
                        {
                            ElData.Result = false;
                        }
                    }
                }
                return Errors;
            }
            catch (Exception exception)
            {
                REX.Common.REXLogger.Set("");
                REX.Common.REXLogger.Log(REX.Common.REXErrors.ErrorCode.RuntimeError, exception);
            }

            return null;
        }

        /// <summary>
        /// Returns the first available of: the REX_ModuleDescription entry on the module's context,
        /// which Create sets to the module name; the Description of the settings module with the
        /// lower-cased name; or the raw name. Null input or a null name gives an empty string.
        /// </summary>
        public String GetExtensionDescription(ModuleData moduleData)
        {
            if (moduleData == null)
            {
                return "";
            }

            if (moduleData.Context != null && moduleData.Context.Extension.References.ContainsKey("REX_ModuleDescription"))
            {
                return (String)moduleData.Context.Extension.References["REX_ModuleDescription"];
            }
            else
            {
                if(moduleData.Name == null)
                {
                    return "";
                }
                REX.DReinfDesign.Main.DReinfDesignModule module = this.m_Ext.Settings.FindModule(moduleData.Name.ToLower());
                if (module != null)
                {
                    return module.Description;
                }
                else
                {
                    return moduleData.Name;
                }
            }
        }

        /// <summary>
        /// Fills %s with the description and turns the two-character sequence backslash-n into a
        /// real line break. Resource text "Module %s\nfailed" with description "Beam" becomes the
        /// two lines "Module Beam" and "failed". A null Text throws NullReferenceException.
        /// </summary>
        public String TextWithExtensionName(String Text, ModuleData ModuleData)
        {
            return Text.Replace("%s", GetExtensionDescription(ModuleData)).Replace(@"\n", "\n");
        }
    }
    #endregion

    #region Extension Api definition

    /// <summary>
    /// API for the extension
    /// </summary>
    public class ExtensionAPI : REX.Common.REXExtensionObject, REX.API.IExtensionAPI
    {
        /// <summary>
        /// Created once per ExtensionAPI, so every read of Reinforcement returns the same object
        /// and therefore the same ReinforcementAPI.
        /// </summary>
        private ExtensionReinforcement ExtRnf;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">Extension object</param>
        public ExtensionAPI(REX.Common.REXExtension Ext) : base(Ext)
        {
            ExtRnf = new ExtensionReinforcement(Ext);
        }

        /// <summary>
        /// Automation API
        /// </summary>
        public REX.API.IAutomation Automation
        {
            get
            {
                // Only the reinforcement interface is offered; callers asking for Automation or
                // Draw get null.
                return null;
            }
        }

        /// <summary>
        /// Reinforcement API
        /// </summary>
        public REX.API.IReinforcement Reinforcement
        {
            get
            {
                return ExtRnf;
            }
        }

        /// <summary>
        /// Draw API
        /// </summary>
        public REX.API.IDraw Draw
        {
            get
            {
                return null;
            }
        }

    }

    /// <summary>
    /// Object for implementation of reinforcement API
    /// </summary>
    public class ExtensionReinforcement : REX.Common.REXExtensionObject, REX.API.IReinforcement
    {

        /// <summary>
        /// Returned untyped through Definition, so callers must cast it to IReinforcementDesign to
        /// use the operations.
        /// </summary>
        private ReinforcementAPI ReinfAPIRef;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Ext">Extension object</param>
        public ExtensionReinforcement(REX.Common.REXExtension Ext) : base(Ext)
        {
            ReinfAPIRef = new ReinforcementAPI(Ext);
        }

        /// <summary>
        /// Reinforcement API definition
        /// </summary>
        public Object Definition
        {
            get
            {
                return ReinfAPIRef;
            }
        }

    }

    /// <summary>
    /// Each call drives the shared Extension in a fixed order: connect to Robot, copy the Robot
    /// status's support flags to Selection, select the given elements, start the modules and create
    /// element controls. The state left on the Extension (operationType, API_Operation_Status,
    /// ErrorMessages, module element lists, RobotReinfSetting) is what the status queries below
    /// read, so every new call overwrites the previous call's outcome.
    /// </summary>
    public class ReinforcementAPI : REX.Common.REXExtensionObject, REX.API.Interfaces.IReinforcementDesign
    {
        /// <summary>
        /// Shared with every other user of the Extension; constructing this object also resets its
        /// operationType to AOP_None.
        /// </summary>
        private Extension _ext;
        public ReinforcementAPI(REX.Common.REXExtension Ext) : base(Ext)
        {
            _ext = (Extension)Ext;
            _ext.operationType = ApiOperationType.AOP_None;
        }
        
        /// <summary>
        /// Exports from RST to RSA - one element
        /// </summary>
        /// <param name="ElementID">Reinforced element's ID in RST</param>
        /// <param name="RsaReinfProject">Concrete element reinforcement project in RSA</param>
        /// <param name="Freeze">Freeze reinforcement</param>
        /// <param name="Settings">Settings</param>
        public void ExportFromRST2RSA(long ElementID, object RsaReinfProject, bool Freeze, REX.API.Reinforcement.Design.DesignSettings Settings)
        {
        }

        /// <summary>
        /// Exports from RST to RSA - one element
        /// </summary>
        /// <param name="ElementID">Reinforced element's ID in RST</param>
        /// <param name="RsaReinfProject">Concrete element reinforcement project in RSA</param>
        /// <param name="Freeze">Freeze reinforcement</param>
        public void ExportFromRST2RSA(long ElementID, object RsaReinfProject, bool Freeze)
        {
            // Starts as a failed check, with operation type AOP_IsElementWithRexReinf and status
            // false, so any early return below reports false.
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;
            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<String>();

            // Clearing every module's element list drops groups left by earlier calls before the
            // new selection is made.
            foreach (REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }
            List<long> elIds = new List<long>();
                elIds.Add(ElementID);                        //we need only ids for element
                                                             //nothing else is needed
            if (!_ext.Connect2Robot())
            {
                return;
            }

            // Copied after Connect2Robot and before GetElements, so selection runs with the
            // support flags of the Robot that was just connected.
            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            if (!_ext.Selection.GetElements(false, elIds))
            {
                // When selection fails, the foundation filter message with the Robot code inserted
                // is shown if spread footings are supported; otherwise the generic unsupported
                // message appears.
                if (_ext.Selection.SpreadFootSupported)
                {
                    _ext.ShowErrorMessageBox(Texts.MSG_FilterFoot.Replace("%s", _ext.RsaStatus.RobotRcCode));
                }
                else
                {
                    _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                }
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.Selection.AnalyseElements())
            {
                return;
            }

            // A selection with any unsupported element is rejected outright, and so is one with no
            // supported element; both cases show a message and keep the status false.
            if (_ext.Selection.IsNotSupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotSupportedInSelection);
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.Selection.IsAnySupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.StartReinforcementModules())
            {
                return;
            }

            _ext.StartRevit2RobotMode();

            if (!_ext.ElementControlCreate())
            {
                return;
            }

            int RobotID = 0;
            // Reads UniqueId by late binding, so RsaReinfProject may be any object exposing that
            // property; the value must unbox to int, and InvokeMember throws when no such public
            // property exists.
            RobotID = (int)RsaReinfProject.GetType().
                       InvokeMember("UniqueId", System.Reflection.BindingFlags.GetProperty, null, RsaReinfProject, null);    //stores all data from RSA on given element from its ID 
            // The Robot element with that ID becomes the single RC element held on RsaStatus.
            _ext.RsaStatus.SingleRcElement = _ext.RsaStatus.GetRcElement(RobotID);
            // The shared Robot reinforcement settings take the bar database, code and shape
            // database from the connected Robot. FromRobot is false here and true in the imports,
            // which marks the direction.
            ReinforcementSettings ReinfSet = _ext.Data.ProjectSet.RobotReinfSetting;
            ReinfSet.BarDbName = _ext.RsaStatus.RobotRcDb;
            ReinfSet.ReinfCode = _ext.RsaStatus.RobotRcCode;
            ReinfSet.ShapeDbName = _ext.RsaStatus.GetShapeDb();
            ReinfSet.FromRobot = false;
            ReinfSet.FormworkOnly = false;
            ReinfSet.IsFreezed = false;
            // Status and operation type change only after every step succeeded;
            // GetOperationsStatus reports element results only under this operation type.
            _ext.operationType = ApiOperationType.AOP_ExportFromRST2RSA;
            _ext.API_Operation_Status = true;

            return;
        }

        /// <summary>
        /// Imports from RSA to RST - one element
        /// </summary>
        /// <param name="ElementID">Reinforced element ID in RST</param>
        /// <param name="RsaReinfProject">Reinforced element ID in RSA</param>
        /// <param name="Settings">Settings</param>
        public void ImportFromRSA2RST(long ElementID, object RsaReinfProject, REX.API.Reinforcement.Design.DesignSettings Settings)
        {
        }

        /// <summary>
        /// Imports from RSA to RST - one element
        /// </summary>
        /// <param name="ElementID">Reinforced element ID in RST</param>
        /// <param name="RsaReinfProject">Reinforced element ID in RSA</param>
        public void ImportFromRSA2RST(long ElementID, object RsaReinfProject)
        {
            // A zero ElementID or a null Robot object returns at once, before connecting, with
            // status false.
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;
            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<string>();
            if (ElementID == 0 || RsaReinfProject == null) { return; }

            if (!_ext.Connect2Robot()) { return; }

            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            foreach (REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }
            List<long> elIds = new List<long>();
            elIds.Add(ElementID);
            // A failed selection returns silently here, without a message box.
            if(!_ext.Selection.GetElements(false, elIds)) 
            {               
                return; 
            }

            int RobotID = 0;
            RobotID = (int)RsaReinfProject.GetType().
                       InvokeMember("UniqueId", System.Reflection.BindingFlags.GetProperty, null, RsaReinfProject, null);
            // Status.Elements[0] contains all information we need
            if(!_ext.RsaStatus.GetElements(false, true, RobotID)) { return; }
            // The Robot element loaded for RobotID is given the Revit ID as its element ID, which
            // pairs both sides in RsaStatus.Elements[0].
            List<object> eIds = new List<object>();
            eIds.Add(ElementID);
            _ext.RsaStatus.Elements[0].SetElementId(eIds);
            // The first native object of that entry is cast to IRobotProjectComponent and held as
            // the single RC element; the cast throws if it is another type.
            _ext.RsaStatus.SingleRcElement = (IRobotProjectComponent)_ext.RsaStatus.Elements[0].Elements[0];

            // SetMode(true) is used here in place of the exports' StartRevit2RobotMode, and it
            // runs before the modules start.
            _ext.SetMode(true);

            if (!_ext.StartReinforcementModules()) { return; }

            if (!_ext.ElementControlCreate()) { return; }

            // Filtering by the Revit IDs comes after the element controls exist; a failure leaves
            // operationType at AOP_IsElementWithRexReinf and the status false.
            if(!_ext.RsaStatus.FilterElements(elIds)) { return; }

            _ext.operationType = ApiOperationType.AOP_ImportFromRSA2RST;

            ReinforcementSettings ReinfSet = _ext.Data.ProjectSet.RobotReinfSetting;
            ReinfSet.BarDbName = _ext.RsaStatus.RobotRcDb;
            ReinfSet.ReinfCode = _ext.RsaStatus.RobotRcCode;
            ReinfSet.ShapeDbName= _ext.RsaStatus.GetShapeDb();
            ReinfSet.FromRobot = true;
            ReinfSet.FormworkOnly= false;
            ReinfSet.IsFreezed= false;

            // Import flags: only the Revit selection is imported, not the whole project or a Robot
            // selection, and SelectElementsInRevit is turned off.
            _ext.Data.ImportProject = false;
            _ext.Data.ImportRevitSelection = true;
            _ext.Data.ImportRobotSelection = false;
            _ext.Data.SelectElementsInRevit = false;

            _ext.API_Operation_Status = true;
            return;
        }

        /// <summary>
        /// Verifies whether selected REXReinforcement elements
        /// </summary>
        /// <param name="ElementID">Selected element's ID</param>
        public void IsElementWithRexReinf(long ElementID)
        {
            // Here the status is the answer rather than a success flag. It stays false on any
            // failed step and otherwise becomes the first selected element's ReinforcementExist,
            // read only after GetElementsData and ElementControlCreate have both succeeded.
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;
            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<String>();

            foreach (REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }
            List<long> elIds = new List<long>();
            elIds.Add(ElementID);
            if (!_ext.Connect2Robot())
            {
                return;
            }

            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            // A failed selection returns without showing any message.
            if (!_ext.Selection.GetElements(false, elIds))
            {
                return;
            }
            if (!_ext.Selection.AnalyseElements())
            {
                return;
            }

            if (_ext.Selection.IsNotSupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotSupportedInSelection);
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.Selection.IsAnySupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                _ext.API_Operation_Status = false;
                return;
            }
            
            if (!_ext.StartReinforcementModules())
            {
                return;
            }

            if (!_ext.Selection.GetElementsData())
            {
                return;
            }            

            if (!_ext.ElementControlCreate())
            {
                return;
            }

            // With no selected elements, the status stays false.
            if(_ext.Selection.Elements.Count > 0)
            {
                _ext.API_Operation_Status = _ext.Selection.Elements[0].ReinforcementExist;
            }
            return;
        }

        /// <summary>
        /// Get operation status
        /// </summary>
        public Boolean GetOperationStatus()
        {
            // Reflects only the latest call on the Extension; after a successful export it stays
            // true until the next call resets it.
            return _ext.API_Operation_Status;
        }

        /// <summary>
        /// Retrieves error messages
        /// </summary>
        public List<String> GetErrorMessages()
        {
            // Returns the Extension's own list, which each call replaces with a new one, so a list
            // obtained before a later call does not show that call's messages.
            return _ext.ErrorMessages;
        }

        /// <summary>
        /// Verifies whether selected REXReinforcement elements
        /// </summary>
        /// <param name="ElementID">Selected elements' IDs</param>
        public List<Boolean> IsElementWithRexReinf(List<long> ElementID)
        {
            // Returns one ReinforcementExist flag per selected element in Selection.Elements
            // order, so its length follows Selection.Elements rather than ElementID. Any failed
            // step returns an empty list, and API_Operation_Status is never set to true here.
            List<Boolean> result = new();
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;

            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<String>();
            foreach(REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }
            if (!_ext.Connect2Robot())
            {
                return result;
            }

            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            if (!_ext.Selection.GetElements(false, ElementID))
            {
                return result;
            }
            if (!_ext.Selection.AnalyseElements())
            {
                return result;
            }

            if (_ext.Selection.IsNotSupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotSupportedInSelection);
                _ext.API_Operation_Status = false;
                return result;
            }

            if (!_ext.Selection.IsAnySupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                _ext.API_Operation_Status = false;
                return result;
            }

            if (!_ext.StartReinforcementModules())
            {
                return result;
            }

            if (!_ext.Selection.GetElementsData())
            {
                return result;
            }

            if (!_ext.ElementControlCreate())
            {
                return result;
            }
            
            if(_ext.Selection.Elements.Count > 0)
            {
                foreach(var elem in _ext.Selection.Elements) 
                { 
                    result.Add (elem.ReinforcementExist);
                }
            }

            return result;
        }

        /// <summary>
        /// Imports from RSA to RST - multiple elements
        /// </summary>
        /// <param name="ElementID">Reinforced elements' IDs in RST</param>
        /// <param name="RsaReinfProject">Reinforced elements' IDs in RSA</param>
        public void ImportFromRSA2RST(List<long> ElementID, object RsaReinfProject)
        {
            // Same flow as the single-element import, but the Robot object is resolved once and
            // all Revit IDs are attached to that one Robot element entry. A null or empty ID list
            // returns before connecting.
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;
            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<string>();
            if (ElementID == null || ElementID.Count == 0 || RsaReinfProject == null) { return; }

            if (!_ext.Connect2Robot()) { return; }

            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            foreach (REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }
            if (!_ext.Selection.GetElements(false, ElementID)) { return; }

            int RobotID = 0;
            RobotID = (int)RsaReinfProject.GetType().
                       InvokeMember("UniqueId", System.Reflection.BindingFlags.GetProperty, null, RsaReinfProject, null);
            // Status.Elements[0] contains all information we need
            if (!_ext.RsaStatus.GetElements(false, true, RobotID)) { return; }
            List<object> eIds = new List<object>();
            foreach (long el in ElementID)
            {
                // IDs are kept as long, the type the transfer step reads back.
                long x = el;
                eIds.Add(x);
            }
            _ext.RsaStatus.Elements[0].SetElementId(eIds);              //mape them back to List<object>
            _ext.RsaStatus.SingleRcElement = (IRobotProjectComponent)_ext.RsaStatus.Elements[0].Elements[0];

            _ext.SetMode(true);

            if (!_ext.StartReinforcementModules()) { return; }

            if (!_ext.ElementControlCreate()) { return; }

            // RsaStatus is filtered by the full Revit ID list.
            if (!_ext.RsaStatus.FilterElements(ElementID)) { return; }

            _ext.operationType = ApiOperationType.AOP_ImportFromRSA2RST;

            ReinforcementSettings ReinfSet = _ext.Data.ProjectSet.RobotReinfSetting;
            ReinfSet.BarDbName = _ext.RsaStatus.RobotRcDb;
            ReinfSet.ReinfCode = _ext.RsaStatus.RobotRcCode;
            ReinfSet.ShapeDbName = _ext.RsaStatus.GetShapeDb();
            ReinfSet.FromRobot = true;
            ReinfSet.FormworkOnly = false;
            ReinfSet.IsFreezed = false;

            _ext.Data.ImportProject = false;
            _ext.Data.ImportRevitSelection = true;
            _ext.Data.ImportRobotSelection = false;
            _ext.Data.SelectElementsInRevit = false;
            _ext.API_Operation_Status = true;
            return;
        }

        /// <summary>
        /// Exports from RST to RSA - multiple elements
        /// </summary>
        /// <param name="ElementID">Reinforced elements' IDs in RSA</param>
        /// <param name="RsaReinfProject">Reinforced elements' IDs in RST</param>
        /// <param name="Freeze">Freeze reinforcement</param>
        public void ExportFromRST2RSA(List<long> ElementID, List<object> RsaReinfProject, bool Freeze)
        {
            // Like the single export, but RsaStatus.Compare is passed as the element comparison
            // while the controls are created, and each selected element's group receives one Robot
            // object from RsaReinfProject by position.
            _ext.ExtensionContext.Control.NoUI = true;
            _ext.operationType = ApiOperationType.AOP_IsElementWithRexReinf;
            _ext.API_Operation_Status = false;
            _ext.ErrorMessages = new List<String>();

            foreach (REX.DReinfDesign.ModuleData ModuleData in _ext.Data.ProjectSet.ModuleList)
            {
                ModuleData.Elements.Clear();
            }

            if (!_ext.Connect2Robot())
            {
                return;
            }

            _ext.Selection.BeamSupported = _ext.RsaStatus.BeamSupported;
            _ext.Selection.ColumnSupported = _ext.RsaStatus.ColumnSupported;
            _ext.Selection.SpreadFootSupported = _ext.RsaStatus.SpreadFootSupported;

            // When selection fails, Selection gets the first chance to explain its limits; the
            // generic message appears only when ShowLimitationMessageBox returns false.
            if (!_ext.Selection.GetElements(false, ElementID))
            {
                if (!_ext.Selection.ShowLimitationMessageBox())
                {
                    _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                }
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.Selection.AnalyseElements())
            {
                return;
            }

            if (_ext.Selection.IsNotSupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotSupportedInSelection);
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.Selection.IsAnySupportedElement)
            {
                _ext.ShowErrorMessageBox(Texts.MSG_NotRobotSupported);
                _ext.API_Operation_Status = false;
                return;
            }

            if (!_ext.StartReinforcementModules())
            {
                return;
            }
            
            _ext.StartRevit2RobotMode();

            if (!_ext.ElementControlCreate(new ElementCompareDelegate(_ext.RsaStatus.Compare)))
            {
                return;
            }
            // Every group member gets a back reference to its group, so the loop below can reach
            // the group from a selected element.
            foreach(var mod in _ext.Data.ProjectSet.ModuleList)
            {
                foreach(var el in mod.Elements)
                {
                    foreach(var ele in el.Elements)
                    {
                        ((ElementData)ele).Group = el;
                    }
                }
            }
            // Robot objects are matched to Selection.Elements by index, so RsaReinfProject needs
            // at least as many entries and in the same order: elements E0 and E1 receive objects 0
            // and 1. If two selected elements share a group, the later assignment overwrites the
            // earlier one on that group.
            int i = 0;
            foreach(ElementData el in  _ext.Selection.Elements)
            {
                el.Group.RsaRcObject = RsaReinfProject[i];
                i++;
            } 
            // Same settings as the single export; FromRobot stays false for this direction.
            ReinforcementSettings ReinfSet = _ext.Data.ProjectSet.RobotReinfSetting;
            ReinfSet.BarDbName = _ext.RsaStatus.RobotRcDb;
            ReinfSet.ReinfCode = _ext.RsaStatus.RobotRcCode;
            ReinfSet.ShapeDbName = _ext.RsaStatus.GetShapeDb();
            ReinfSet.FromRobot = false;
            ReinfSet.FormworkOnly = false;
            ReinfSet.IsFreezed = false;
            _ext.operationType = ApiOperationType.AOP_ExportFromRST2RSA;
            _ext.API_Operation_Status = true;

            return;
        }

        /// <summary>
        /// Imports from RSA to RST - multiple elements
        /// </summary>
        /// <param name="ElementID">Reinforced elements' IDs in RST</param>
        /// <param name="RsaReinfProject">Reinforced elements' IDs in RSA</param>
        public void ImportFromRSA2RST(List<List<long>> ElementID, List<object> RsaReinfProject)
        {

        }

        /// <summary>
        /// Gives each selected element's Result only after an export call has finished its setup;
        /// for any other operation type the list is empty. Result is written by Revit2Robot and
        /// Robot2Revit on the first member of each group.
        /// </summary>
        public List<Boolean> GetOperationsStatus()
        {
            List<Boolean> result = new List<Boolean>();
            if (_ext.operationType == ApiOperationType.AOP_ExportFromRST2RSA)
            {
                foreach(ElementData el in _ext.Selection.Elements)
                {
                    result.Add(el.Result);
                }
            }

            return result;
        }
    }
    #endregion

    /// <summary>
    /// Persists the C and D fields with a format version: saving writes both doubles, and loading
    /// reads them only when the stored version is at least 1.
    /// </summary>
    internal class Results : REX.Common.REXResults
    {
        public Double C;
        public Double D;

        public Results(REX.Common.REXExtension Ext)
        : base(Ext)
        {
            // Version 1 is the format that OnLoad's check accepts, so raising it must keep the
            // version-1 read path intact.
            this.VersionCurrent = 1;
        }

        /// <summary>
        /// Both unit systems set the same zero values; any other unit system leaves the fields
        /// unchanged.
        /// </summary>
        protected override void OnSetDefaults(REXUnitsSystemType UnitsSystem)
        {
            if (UnitsSystem == REXUnitsSystemType.REXSI)
            {
                C = 0;
                D = 0;
            }
            else if (UnitsSystem == REXUnitsSystemType.REXUS)
            {
                C = 0;
                D = 0;
            }
        }

        protected override bool OnSave(ref BinaryWriter Data)
        {
            // The write order must match the read order in OnLoad: C first, then D, 8 bytes each.
            Data.Write(C);
            Data.Write(D);

            return true;
        }

        protected override bool OnLoad(ref BinaryReader Data)
        {
            // Data saved under version 0 keeps the defaults and consumes no bytes from the stream.
            if (this.VersionLoaded >= 1)
            {
                C = Data.ReadDouble();
                D = Data.ReadDouble();
            }

            return true;
        }
    }
}
