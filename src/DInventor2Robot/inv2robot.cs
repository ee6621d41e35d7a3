/*
 * Drives a one-shot transfer of a structural model between Inventor, through an add-in object
 * found by GUID, and Robot, through the RobotOM COM API. The model goes either as an .rtd file the
 * user saves or loads, or as a temporary .rtd exported from the active Inventor document. execute
 * dispatches on eMode and, for loading and importing, on iMode: CREATE_NEW opens or merges into a
 * fresh Robot project, and UPDATE merges into the current one. The Robot and add-in references are
 * cached in fields and flagged for re-acquisition by robotOMSet and IFASet. Messages are collected
 * through Add2Log and shown at the end, after which reset clears all state for the next run.
 */
using System;
using System.IO;
using System.Globalization;

using System.Runtime.InteropServices;
using Autodesk.REX.Framework;
using Autodesk.Common;
using Inventor;
using RobotOM;
using System.Windows.Forms;
using REX.DInventor2Robot.Resources.Dialogs;
using REX.DInventor2Robot.Resources.Strings;

using System.Collections.Generic;
using System.Diagnostics;

using System.Reflection;


namespace REX.DInventor2Robot
{
    /// <summary>
    /// Holds the connection state and the options for one transfer run. Callers set the context,
    /// form, modes and handle through the setters before calling execute, because execute and the
    /// logging read those fields directly.
    /// </summary>
    public class inv2robot
    {
        #region Definitions

        #region member variables
        /// <summary>
        /// Selects what execute does: save an .rtd from Inventor, load an .rtd into Robot, or
        /// import straight from the Inventor add-in.
        /// </summary>
        protected extMode eMode;
        /// <summary>
        /// Chooses between building a new Robot project (CREATE_NEW) and merging into the open one
        /// (UPDATE) when loading or importing.
        /// </summary>
        protected impMode iMode;
        /// <summary>
        /// Compared against REX_INVENTOR by isRobotMode, which picks which variant of each message
        /// text is logged.
        /// </summary>
        protected REXInterfaceType type;
        /// <summary>
        /// Owner window for the progress display and the final log window. It may be null.
        /// </summary>
        protected System.Windows.Forms.IWin32Window wndHandle;
        /// <summary>
        /// Form that execute hides while running and shows again afterwards. It is also passed into
        /// the parameters dialog, so it must be set through setForm before execute.
        /// </summary>
        protected MainForm mainFormRef;
        /// <summary>
        /// When true, the next RobotCOMGet call tries to create the Robot COM object. RobotCOMGet
        /// clears it so only one attempt is made until reset or resetReferences sets it again.
        /// </summary>
        protected bool robotOMSet;
        /// <summary>
        /// Error sink taken from the REX context. While it is null, Add2Log drops every message.
        /// </summary>
        protected IREXSystemErrors REXErrors;
        /// <summary>
        /// Progress service from the REX context, wrapped into a progress object at the start of
        /// execute.
        /// </summary>
        protected IREXProgress REXPRogress;        
        /// <summary>
        /// Messages already sent to REXErrors in this run. Add2Log skips any text already listed
        /// here, so a repeated message appears only once.
        /// </summary>
        protected List<string> REXErrorsLst;
        /// <summary>
        /// Automation object of the Inventor add-in. Export methods are invoked on it by name
        /// through reflection.
        /// </summary>
        protected object theIFA;
        /// <summary>
        /// Same one-attempt flag as robotOMSet, but for IFACOMGet and theIFA.
        /// </summary>
        protected bool IFASet;
        /// <summary>
        /// Inventor application object. Only IFACOMExist assigns it, and getInventorApp returns it,
        /// so IFACOMExist must have succeeded before any method that calls getInventorApp.
        /// </summary>
        protected Object m_inventorApp;
        protected Object m_robotApp;
        /// <summary>
        /// Robot application object created in RobotCOMGet. getRobot returns it cast to
        /// RobotApplication.
        /// </summary>
        protected Object theRobot;
        #endregion
        //Robot Structure schema definition - Robot and Inventor plug-in should use the same ID
        private const String SCH1 = "Inventor2RobotSchema";
        //Parameters for the command
        private const String PARAM_IFA_VERSION = "IFAVersion";
        /// <summary>
        /// Parameter names read or written in the SCH1 schema of a structure's extended parameters,
        /// used to pass flags and results to the merge.
        /// </summary>
        private const String PARAM_COMMAND_SECT_UPDTAE_NEEDED = "SectUpdateNeeded";
        private const String PARAM_COMMAND_SECT_UPDATED_COUNT = "SectUpdatedCount";
        private const String PARAM_COMMAND_MODEL_CORRECTION_NEEDED = "ModelCorrectionNeeded";
        private const String PARAM_COMMAND_ZAXE_CORRECTION_NEEDED = "ZAxeCorrectionNeeded";
        /// <summary>
        /// Command names sent to RobotStructure.Merge as "NAME=TRUE" entries of a RobotNamesArray.
        /// </summary>
        private const String COMMAND_DO_COPY = "UseCopyMethod";
        private const String COMMAND_CORRECT_MODEL = "CorrectModel";
        private const String COMMAND_CORRECT_ZAXIS = "CorrectZAxis";
        /// <summary>
        /// Sent as "MergeFromSchemaId=Inventor2RobotSchema" in UPDATE mode, so the merge can link
        /// incoming objects through that schema.
        /// </summary>
        private const String PARAM_COMMAND_MERGE = "MergeFromSchemaId";
        private const String PARAM_NAME_OBJ = "Object";
        /// <summary>
        /// Sent as "Section=Section" in the UPDATE-mode merge command array.
        /// </summary>
        private const String PARAM_NAME_SECT = "Section";
        private const String PARAM_NAME_RECLOAD = "Rec";
        private const String PARAM_NAME_CASE = "Case";
        private const String PARAM_NAME_NODSUP = "NodSup";
        /// <summary>
        /// Name of the SCH1 parameter that holds the path of the merge log file. Add2Log(ref
        /// RobotStructure, int) reads that file.
        /// </summary>
        private const String PARAM_COMMAND_LOG = "LogFile";
        /// <summary>
        /// Level prefixes at the start of each log-file line. The prefix is followed by the ':'
        /// separator and then the message, for example "WARN:some text".
        /// </summary>
        private const String PARAM_COMMAND_LOG_SECT = "SECT";
        private const String PARAM_COMMAND_LOG_WARN = "WARN";
        private const String PARAM_COMMAND_LOG_INFO = "INFO";
        private const String PARAM_COMMAND_LOG_ERR = "ERR";
        private const String PARAM_COMMAND_LOG_INFO_MODEL_CORRECTED = "INFO_MODEL_CORR";
        private const String PARAM_COMMAND_LOG_INFO_AXE_CORRECTED = "INFO_AXE_CORR";
        private const String PARAM_COMMAND_LOG_WARN_MODEL_DIFF= "INFO_MODEL_DIFF";
        private const char PARAM_COMMAND_LOG_SEP = (char)0x3a; //':'
        #endregion

        #region additional
        /// <summary>
        /// Cleared by RobotVerOK when the Robot version is below the required one. reset sets it
        /// back to true.
        /// </summary>
        public bool RSAVersionOK = true;
        #endregion

        #region Constructor/Deconstructor


        /// <summary>
        /// Starts in the same state that reset produces.
        /// </summary>
        public inv2robot()
        {
            reset();
        }

        /// <summary>
        /// Restores every field to its default: import mode, create-new, Windows interface, no COM
        /// references, acquisition flags set, and an empty message list. REXErrors and REXPRogress
        /// become null as well, so setRexContext must be called again before the next run can log.
        /// </summary>
        public void reset()
        {
            RSAVersionOK = true;
            eMode = extMode.IMPORT_FROM_IFA;
            iMode = impMode.CREATE_NEW;
            theRobot = null;
            robotOMSet = true;
            theIFA = null;
            IFASet = true;
            m_inventorApp = null;
            m_robotApp = null;
            REXErrors = null;
            REXPRogress = null;
            REXErrorsLst = new List<string>();
            wndHandle = null;
            type = REXInterfaceType.REX_WINDOWS;
            mainFormRef = null;
        }

        #endregion

        #region public functions
        /// <summary>
        /// Takes the error and progress services from the REX engine. With the extended error
        /// interface it turns off showing a single error as a message box, so all messages go to
        /// the collected log.
        /// </summary>
        public void setRexContext(REXContext context)
        {
            REXErrors = context.Engine.System.Errors;
            if (REXErrors is IREXSystemErrors2)
            {
                ((IREXSystemErrors2)REXErrors).OneErrorAsMessageBox = false;
            }
            REXPRogress = context.Engine.System.Tools.Progress;

        }

        public void setExtMode(extMode md) { eMode = md; }
        public void setImpMode(impMode md) { iMode = md; }
        public void setForm(ref MainForm FormRef) { mainFormRef = FormRef; }
        public void setInterfaceType(REXInterfaceType tp) { type = tp; }
        public void setHandle(System.Windows.Forms.IWin32Window hndl) { wndHandle = hndl; }

        /// <summary>
        /// True when the interface type is REX_INVENTOR. Callers use this to choose between the two
        /// variants of each message text.
        /// </summary>
        public bool isRobotMode()
        {
            return type == REXInterfaceType.REX_INVENTOR;
        }

        /// <summary>
        /// Reports whether Robot can be used. It first checks that the "Robot.Application" ProgID
        /// is registered, and if a Robot object is already held, it also runs the version check
        /// through RobotCOMGet. mergeExist is set true when the ProgID exists and false when it
        /// does not, and may be rewritten by RobotCOMGet. Any exception yields false and an info
        /// message when add2log is set.
        /// </summary>
        public bool robotCOMExist(ref bool mergeExist, bool add2log)
        {
            bool ret = false;
            if (null != m_robotApp)
            {
                m_robotApp = null;
            }
            try
            {
                if (null == m_robotApp)
                {
                    if (MarshalNet8.GetTypeFromProgID("Robot.Application") != null)
                    {
                        ret = true;
                        mergeExist = true;
                        if (this.theRobot != null)
                        {
                            ret = this.RobotCOMGet(ref mergeExist, add2log);
                        }
                    }
                    else
                    {
                        if (add2log) Add2Log(Texts.INFO_RSANotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                        ret = false;
                        mergeExist = false;
                    }
                    return ret;
                }
            }
            catch
            {
                ret = false;
                if (add2log) Add2Log(Texts.INFO_RSANotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
            }
            return ret;
        }

        /// <summary>
        /// Reads the Robot program version as major plus minor/10 and compares it with 23.3, with a
        /// tolerance of 0.0001. Example: "23.4.1" gives i=2, major 23, then j=4 and minor "4", so
        /// version 23.4, which is above 23.2999, so mergeExist becomes true. "22.0.5" gives 22.0,
        /// which logs an error, returns false and clears RSAVersionOK. A version string with no dot
        /// leaves version at 0 and fails. It returns true without any check when no Robot is
        /// attached.
        /// </summary>
        public bool RobotVerOK(ref bool mergeExist, bool add2log)
        {
            bool ret = true;
            try
            {
                // Attaches to a running Robot only if no object is held yet. When called from
                // RobotCOMGet, theRobot is already set, so this does not recurse back into
                // RobotCOMGet.
                this.Connect2RobotIfOpened(add2log);
                if (theRobot != null)
                {
                    String ver = (theRobot as RobotApplication).ProgramVersion;
                    int i = ver.IndexOf('.');
                    double version = 0.0;
                    if (i > 0)
                    {
                        ver = ver.Substring(0, i);
                        try
                        {
                            // If the major part cannot be parsed, version stays 0.0 and the check
                            // below fails.
                            version = double.Parse(ver, NumberStyles.Any);
                        }
                        catch
                        {
                        }
                        // Looks for a second dot after the first. The digits between the two dots
                        // become the tenths, for example "10" adds 1.0.
                        int j = (theRobot as RobotApplication).ProgramVersion.IndexOf('.', i + 1);
                        if (j > i + 1)
                        {
                            ver = (theRobot as RobotApplication).ProgramVersion.Substring(i + 1, j - (i + 1));
                            try
                            {
                                double x = double.Parse(ver, NumberStyles.Any);
                                version += x / 10.0;
                            }
                            catch
                            {
                            }
                        }
                    }
                    double eps = 0.0001;
                    if ((version > (23.3 - eps)))
                    {
                        mergeExist = true;
                    }
                    else
                    {
                        if (version < (24.0 - eps))
                        {
                            if (add2log) Add2Log(Texts.INFO_RSAVersion, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                            ret = false;
                            RSAVersionOK = false;

                        }
                        else
                        {
                            if (add2log) Add2Log(Texts.INFO_RSAVersion, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                        }
                    }

                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// Creates the Robot COM object on the first call after reset, then checks its version on
        /// every call. If the version check fails, it drops the object and returns false.
        /// mergeExist is cleared first and is set again only by RobotVerOK.
        /// </summary>
        public bool RobotCOMGet(ref bool mergeExist, bool add2log)
        {
            bool retval = false;
            mergeExist = false;
            if (robotOMSet)
            {
                robotOMSet = false;
                try
                {
                    // If the COM class cannot be created (Robot not installed or not registered),
                    // theRobot stays null and the else branch below logs once more. Add2Log drops
                    // the second copy as a duplicate.
                    theRobot = new RobotApplicationClass() as object;
                }
                catch
                {
                    theRobot = null;
                    if (add2log) Add2Log(Texts.INFO_RSANotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                }
            }

            if (theRobot != null)
            {
                retval = true;
                mergeExist = false;
                if (!RobotVerOK(ref mergeExist, add2log))
                {
                    theRobot = null;
                    retval = false;
                }
            }
            else
            {
                if (add2log) Add2Log(Texts.INFO_RSANotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
            }
            return retval;

        }

        /// <summary>
        /// Connects to Robot only when a process named "Robot" is running, so no Robot instance is
        /// started when none is open. The merge flag from RobotCOMGet is discarded.
        /// </summary>
        public void Connect2RobotIfOpened(bool add2log)
        {
            if (Process.GetProcessesByName("Robot").Length > 0)
            {
                if (theRobot == null)
                {
                    bool dummy = false;
                    this.RobotCOMGet(ref dummy, add2log);
                }
            }
        }


        /// <summary>
        /// Returns true when there is nothing in Robot to overwrite: Robot is not running, cannot
        /// be reached, is hidden or non-interactive, or has no active project. Otherwise it returns
        /// true only when the active structure has no bars, no nodes and no objects.
        /// </summary>
        public bool RobotProjEmpty(bool add2log)
        {
            bool retval = true;
            if (Process.GetProcessesByName("Robot").Length > 0)
            {
                if (theRobot == null)
                {
                    bool dummy = false;
                    this.RobotCOMGet(ref dummy, add2log);
                }
                var rt = getRobot();
                if ((rt != null)
                    && (rt.Visible != 0)
                    && (rt.Interactive != 0)
                    && (rt.Project != null)
                    && (rt.Project.IsActive != 0))
                {

                    retval = (rt.Project.Structure.Bars.GetAll().Count == 0)
                        && (rt.Project.Structure.Nodes.GetAll().Count == 0)
                        && (rt.Project.Structure.Objects.GetAll().Count == 0);
                }
            }
            return retval;
        }

        /// <summary>
        /// Requires an Inventor edition of kInventorPro or kInventorShop and an activated add-in
        /// with the plug-in GUID. Only then does it ask whether the active document can be
        /// exported, through IFACanExport, which sets symulationExist. get_ItemById returning null
        /// would throw here, and IFACOMExist catches that.
        /// </summary>
        protected bool _IFACOMExist(bool add2log, out bool symulationExist)
        {
            bool ret = true;
            symulationExist = false;
            object prod = getInventorApp().SoftwareVersion.ProductEdition;
            int pr = (int)prod;
            if ((pr != (int)ProductEditionEnum.kInventorPro) && (pr != (int)ProductEditionEnum.kInventorShop))
            {
                if (add2log) Add2Log(Texts.INFO_NoIFA, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                ret = false;
                return ret;
            }
            if (!(getInventorApp().ApplicationAddIns.get_ItemById(Const.INVENTOR_PLUG_IN_GUID)).Activated)
            {

                if (add2log) Add2Log(Texts.INFO_NoIFA, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                ret = false;
            }
            else
            {
                ret = true;
            }
            if (ret)
            {
                symulationExist = IFACanExport(add2log);
            }
            return ret;
        }

        /// <summary>
        /// Attaches only to an already running Inventor; it never starts one. It stores the
        /// instance in m_inventorApp, which getInventorApp relies on. If Inventor is not running,
        /// it logs that, and also logs "not installed" when the ProgID is missing, then returns
        /// false.
        /// </summary>
        public bool IFACOMExist(bool add2log, out bool symulationExist)
        {
            bool ret = false;
            if (null != m_inventorApp)
            {
                m_inventorApp = null;
            }
            symulationExist = false;
            try
            {
                try
                {
                    this.m_inventorApp = MarshalNet8.GetActiveObject("Inventor.Application");
                }
                catch
                {
                }
                if (null == m_inventorApp)
                {
                    if (add2log) Add2Log(Texts.INFO_InventorNotRun, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                    if (MarshalNet8.GetTypeFromProgID("Inventor.Application") == null)
                    {
                        if (add2log) Add2Log(Texts.INFO_InventorNotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                    }
                    ret = false;
                    return ret;
                }
                ret = _IFACOMExist(add2log, out symulationExist);
            }
            catch
            {
                if (add2log) Add2Log(Texts.INFO_InventorNotRun, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                ret = false;
            }
            return ret;
        }




        /// <summary>
        /// Sends a message to the REX error list at the given level, at most once per text per run.
        /// Messages are dropped while REXErrors is null, that is, before setRexContext or after
        /// reset.
        /// </summary>
        public void Add2Log(string msg, REXErrorLevel level)
        {
            if (REXErrors != null)
            {
                if ((this.REXErrorsLst != null) && (REXErrorsLst.IndexOf(msg) < 0))
                {
                    REXErrorsLst.Add(msg);
                    REXErrors.AddError(msg, msg, null, level);
                }
            }
        }
        /// <summary>
        /// Logs transfer statistics for a structure. expPiecNo is the bar count to report; a
        /// negative value means the bars are counted here. Nothing is logged when the count is 0.
        /// After that it logs the updated-section count and then translates each line of the merge
        /// log file named in the SCH1 schema into a REX message.
        /// </summary>
        public void Add2Log(ref RobotStructure str, int expPiecNo)
        {
            string msg;
            var piecNo = expPiecNo;
            if (piecNo < 0)
            {
                piecNo = str.Bars.GetAll().Count;
            }
            if (piecNo > 0)
            {
                if (isRobotMode())
                {
                    msg = string.Format(Texts.INFO_StatBar, piecNo.ToString());
                }
                else
                {
                    msg = string.Format(Texts.INFO_StatBarInv, piecNo.ToString());
                }
                Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                int u = this.getUpdatedSectionsCount(ref str);
                if (u > 0)
                {
                    if (isRobotMode())
                    {
                        msg = string.Format(Texts.INFO_StatSect, u.ToString());
                    }
                    else
                    {
                        msg = string.Format(Texts.INFO_StatSectInv, u.ToString());
                    }
                    Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                }
                var lf = getLogFile(ref str);
                // An empty path, meaning no SCH1 schema or no LogFile parameter, skips the file.
                // An exception while reading or parsing ends the processing of the remaining lines
                // without any message.
                if (lf.Length > 0)
                {
                    try
                    {
                        var logs = System.IO.File.ReadAllLines(lf);
                        foreach (var log in logs)
                        {
                            log.Trim();
                            var i = log.IndexOf(PARAM_COMMAND_LOG_SEP);
                            // Lines with no ':' or with ':' at position 0 are ignored, as are
                            // prefixes not listed below.
                            if (i > 0)
                            {
                                var level = log.Substring(0, i);
                                var message = log.Substring(i + 1);
                                switch (level)
                                {
                                    case PARAM_COMMAND_LOG_SECT:
                                        msg = string.Format(Texts.WARN_SectNotFound, message);
                                        Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                                        break;

                                    case PARAM_COMMAND_LOG_WARN:
                                        Add2Log(message, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                                        break;

                                    case PARAM_COMMAND_LOG_INFO:
                                        Add2Log(message, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                                        break;

                                    case PARAM_COMMAND_LOG_INFO_MODEL_CORRECTED:
                                        msg = Texts.INFO_ModelCorrected;
                                        Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                                        break;

                                    case PARAM_COMMAND_LOG_INFO_AXE_CORRECTED:
                                        // Takes the first two and the next two characters of the
                                        // message as the from and to values for the rotation text.
                                        // A message shorter than four characters throws, which
                                        // ends processing through the outer catch.
                                        string o,
                                              f = message.Substring(0, 2),
                                              t = message.Substring(2, 2);
                                        o = string.Format(Texts.INFO_ZAxeRotaded, f, t);
                                        Add2Log(o, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                                        break;

                                    case PARAM_COMMAND_LOG_WARN_MODEL_DIFF:
                                        msg = Texts.WARN_VER_DIFF;
                                        Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                                        msg = Texts.WARN_VER_DIFF1;
                                        Add2Log(msg, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                                        break;

                                    case PARAM_COMMAND_LOG_ERR:
                                        Add2Log(message, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                                        break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds a CultureInfo from Inventor's Locale value and returns its name. It needs
        /// m_inventorApp to be set.
        /// </summary>
        private String GetIFACultureInfoName()
        {
            CultureInfo ci = new CultureInfo(getInventorApp().Locale);
            return ci.Name;
        }

        /// <summary>
        /// Returns Inventor's culture name, or null when Inventor is not running or lacks the
        /// required edition or activated add-in. No messages are logged.
        /// </summary>
        public string GetCultureInfoName()
        {
            bool dummy = false;
            if (this.IFACOMExist(false, out dummy))
            {
                return this.GetIFACultureInfoName();
            }
            return null;
        }

        /// <summary>
        /// Gets the add-in automation object on the first call after reset; later calls just report
        /// whether theIFA is set. It attaches to a running Inventor or creates one through the
        /// ProgID. It looks up the add-in by GUID and takes its Automation only when the add-in is
        /// activated. The Inventor instance found here is kept in a local variable and not stored
        /// in m_inventorApp.
        /// </summary>
        public bool IFACOMGet(bool add2log)
        {
            bool retval = false;
            if (IFASet)
            {
                IFASet = false;
                try
                {
                    Inventor.Application inventorApp = null;
                    try
                    {
                        try
                        {
                            inventorApp = MarshalNet8.GetActiveObject("Inventor.Application") as Inventor.Application;
                        }
                        catch
                        {
                            inventorApp = null;
                        }
                        if (null == inventorApp)
                        {
                            inventorApp = System.Activator.CreateInstance(
                               System.Type.GetTypeFromProgID("Inventor.Application")) as Inventor.Application;
                            if (add2log) Add2Log(Texts.INFO_InventorNotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                        };
                    }
                    catch
                    {
                        inventorApp = null;
                        if (add2log) Add2Log(Texts.INFO_InventorNotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                    }
                    if (null != inventorApp)
                    {
                        ApplicationAddIn apad = inventorApp.ApplicationAddIns.get_ItemById(Const.INVENTOR_PLUG_IN_GUID);

                        if (null == apad)
                        {
                            if (add2log) Add2Log(Texts.INFO_NoIFA, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                            theIFA = null;
                        }
                        else if (apad.Activated)
                        {
                            theIFA = apad.Automation;
                        }
                        else
                        {
                            if (add2log) Add2Log(Texts.WARN_InventorIFANotActivated, REXErrorLevel.REX_ERROR_LEVEL_WARNING);
                        }
                    }
                }
                catch
                {
                    theIFA = null;
                    if (add2log) Add2Log(Texts.INFO_InventorNotInstalled, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                }
            }
            if (this.theIFA != null) retval = true;
            return retval;
        }

        /// <summary>
        /// Asks the add-in whether the active document can be exported, by calling its
        /// CanExportData method through reflection. The ParameterModifier marks the second argument
        /// as by-reference, so the COM call can write its answer back into args[1], which is then
        /// read as the result. Any exception, or a missing add-in, gives false and a warning when
        /// add2log is set.
        /// </summary>
        public bool IFACanExport(bool add2log)
        {
            bool ret = IFACOMGet(add2log);
            if (ret)
            {
                {
                    try
                    {
                        var actDoc = getInventorApp().ActiveDocument;
                        object[] args = new object[2];
                        args[0] = actDoc;
                        args[1] = ret;

                        ParameterModifier[] modifiers = new ParameterModifier[1];



                        ParameterModifier modifier = new ParameterModifier(2);
                        modifier[1] = true;
                        modifiers[0] = modifier;
                        theIFA.GetType().InvokeMember("CanExportData",
                                                    System.Reflection.BindingFlags.InvokeMethod,
                                                    null, theIFA,
                                                    args,
                                                    modifiers,


                                                    null, null);
                        ret = (bool)args[1];
                    }
                    catch
                    {

                        ret = false;



                    }
                }

                if (!ret & add2log) Add2Log(Texts.INFO_NoSimulation, REXErrorLevel.REX_ERROR_LEVEL_WARNING);

            }
            return ret;
        }



        /// <summary>
        /// Loads the .rtd file into a merge-data object and shows the parameters dialog. It then
        /// merges the loaded structure into Robot's kernel structure with copy mode and the chosen
        /// correction commands. Returns false only when the dialog is canceled, in which case
        /// nothing is merged.
        /// </summary>
        protected bool addStrUsingMerge(string path,
                                        ref MainForm mf,
                                        ref progress prg,
                                        ref ParamsInfo pi, bool showDialogIfIFAFileOnly)
        {
            bool retval = true;
            {
                RobotStructureMergeData rStrMerge = new RobotStructureMergeDataClass();
                (rStrMerge).LoadStructure(path);
                RobotStructure strTmp = rStrMerge.Structure;
                if (setParams(ref pi, ref mf, ref strTmp, ref prg, showDialogIfIFAFileOnly))
                {
                    RobotStructure strRob = (getRobot().Kernel as RobotKernel).Structure;
                    RobotNamesArray arr = new RobotNamesArrayClass();
                    // Slot 1 always holds the copy command. Slots 2 and 3 are filled only when the
                    // model or Z-axis correction is chosen, otherwise they stay empty.
                    arr.SetSize(3);
                    string s = COMMAND_DO_COPY + "=TRUE";
                    (arr).Set(1, s);
                    if (pi.modelCorrect)
                    {
                        s = COMMAND_CORRECT_MODEL + "=TRUE";
                        (arr).Set(2, s);
                    }
                    if (pi.modelZAxisCorrect)
                    {
                        s = COMMAND_CORRECT_ZAXIS + "=TRUE";
                        (arr).Set(3, s);
                    }
                    strRob.Merge(rStrMerge, arr);
                    // After the merge, each named schema definition from the file is recreated in
                    // the Robot project's extended parameters. Only parameter definitions (name,
                    // type and GUI flags) are copied, not parameter values. Schemas with an empty
                    // name are skipped.
                    var epIFA = (rStrMerge.Structure).ExtParams;
                    var epRob = (getRobot() as RobotOM.RobotApplication).Project.Structure.ExtParams;
                    for (int ps = 1; ps <= (epIFA).Schemas.SchemaCount; ps++)
                    {
                        RobotParamSchema schIFA = (epIFA).Schemas.Get(ps);
                        if (schIFA.Def.Name.Length > 0)
                        {
                            RobotParamSchema schRob = (epRob).Schemas.Create(schIFA.Def.Name);
                            for (int pa = 1; pa <= schIFA.Def.ParamCount; pa++)
                            {
                                RobotParamDef pdIFA = schIFA.Def.GetParam(pa);
                                RobotParamDef pdRob = getRobot().CmpntFactory.Create(IRobotComponentType.I_CT_PARAM_DEF)
                                                                    as RobotParamDef;
                                pdRob.GuiReadOnly = pdIFA.GuiReadOnly;
                                pdRob.GuiVisible = pdIFA.GuiVisible;
                                pdRob.Name = pdIFA.Name;
                                pdRob.ValueType = pdIFA.ValueType;
                                schRob.Def.AddParam(pdRob);
                            }
                        }
                    }
                }
                else
                {
                    retval = false;
                }
            }


            return retval;
        }


        /// <summary>
        /// Reads the project structure's bar count so that a stale Robot COM reference throws. The
        /// count itself is not used, and resetReferences catches the exception.
        /// </summary>
        protected void checkRobot()
        {
            if ((getRobot().Project != null)
                    && ((getRobot().Project).Structure != null))
            {
                int noOfBars = (((getRobot().Project).Structure).Bars.GetAll().Count);
            }
        }
        /// <summary>
        /// Probes both cached COM references. Any call that throws means the server is gone, so the
        /// reference is dropped and its acquisition flag set again, and the next Get call
        /// reconnects. execute runs this before each transfer.
        /// </summary>
        public void resetReferences()
        {
            try
            {
                if (theIFA != null)
                {
                    theIFA.ToString();
                }
            }
            catch
            {
                this.IFASet = true;
                this.theIFA = null;
            }
            try
            {
                if (theRobot != null)
                {
                    this.checkRobot();
                }
            }
            catch
            {
                this.robotOMSet = true;
                this.theRobot = null;
            }
        }

        /// <summary>
        /// Opens the collected REX message window, owned by wndHandle. Nothing happens while
        /// REXErrors is null.
        /// </summary>
        public void ShowLog()
        {
            if (REXErrors != null)
            {
                REXErrors.Show(true, wndHandle);
            }
        }

        /// <summary>
        /// Returns true when the structure is null or its extended parameters contain the SCH1
        /// schema, first by name in the schema list, then through Exist or GetByName. Otherwise it
        /// returns true only if some schema answers GetParam for IFAVersion at index 0.
        /// </summary>
        protected bool chkIFARtd(ref RobotStructure str)
        {
            bool retval = true;
            if (null != str)
            {
                RobotParamServer eps = str.ExtParams;
                for (int ss = 1; ss <= eps.Schemas.SchemaCount; ss++)
                {
                    if (eps.Schemas.Get(ss).Def.Name == SCH1)
                    {
                        return retval;
                    }
                }
                if (!((eps.Schemas.Exist(SCH1))
                        || (eps.Schemas.GetByName(SCH1) != null)))
                {
                    retval = false;
                    for (int ss = 0; ss < str.ExtParams.Schemas.SchemaCount; ss++)
                    {
                        string val;
                        if (eps.Schemas.Get(ss).GetParam(0, PARAM_IFA_VERSION, out val))
                        {
                            retval = true;
                            break;
                        }
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// Shows the modal parameters dialog with the current correction choices, hiding the
        /// progress display while it is open. On OK it copies the two checkbox states back into pi
        /// and returns true. On cancel pi is left as it was and false is returned. It reads
        /// mf.ThisContext, so mf must not be null.
        /// </summary>
        protected bool setParams(ref ParamsInfo pi,
                                  ref MainForm mf,
                                  ref RobotStructure str,
                                  ref progress prg,
                                  bool showDialogIfIFAFileOnly)
        {
            bool ret = true;
            Autodesk.Common.AResourcesControlCultureManager.Get(mf.ThisContext.Control.CultureInfoName);
            prg.hide();
            ParamsForm pf = new ParamsForm();
            if (mf != null)
            {
                pf.Text = mf.Text;
                pf.ThisExtension = mf.ThisExtension;
                pf.Icon = mf.Icon;
            }
            pf.Check1(pi.modelCorrect);
            pf.Check2(pi.modelZAxisCorrect);
            pf.ShowDialog();
            prg.show();
            ret = (pf.DialogResult == DialogResult.OK);
            if (ret)
            {
                pi.modelCorrect = pf.Check1();
                pi.modelZAxisCorrect = pf.Check2();
            }
            return ret;
        }

        /// <summary>
        /// Returns the folder of Inventor's active document, or Inventor's projects path when that
        /// folder is empty. It sets FName to the document's base name plus ".rtd"; for example
        /// "C:\Work\Frame.iam" gives "C:\Work" and "Frame.rtd". Any failure, such as Inventor not
        /// running or having no active document, returns "".
        /// </summary>
        protected string _getInventorProjectsPath(ref string FName)
        {
            string retval = "";
            FName = "";
            Inventor.Application inventorApp = null;
            try
            {
                inventorApp = MarshalNet8.GetActiveObject("Inventor.Application") as Inventor.Application;
                if (null != inventorApp)
                {
                    retval = System.IO.Path.GetDirectoryName(inventorApp.ActiveDocument.FullFileName);
                    if (retval.Length == 0) retval = inventorApp.FileOptions.ProjectsPath;
                    FName = System.IO.Path.GetFileNameWithoutExtension(inventorApp.ActiveDocument.FullFileName);
                    if (FName.Length > 0) FName = FName + ".rtd";
                }

            }
            catch
            {

                retval = "";
            }
            return retval;
        }

        /// <summary>
        /// Same as _getInventorProjectsPath, but falls back to "c:\\" when no folder was found.
        /// </summary>
        protected string getInventorProjectsPath(ref string FName)
        {
            string retval = _getInventorProjectsPath(ref FName);
            if (retval.Length == 0) retval = "c:\\";
            return retval;
        }

        /// <summary>
        /// Picks the initial folder for opening an .rtd file: the Inventor document folder if
        /// Inventor and the add-in are available, otherwise Robot's project directory if a Robot
        /// object is held, otherwise "c:\\".
        /// </summary>
        protected string getRobotProjectsPath()
        {
            string retval = "";
            string fName = "";
            bool dummy;
            if (IFACOMExist(false, out dummy))
            {
                retval = _getInventorProjectsPath(ref fName);
            }
            if (retval.Length == 0)
            {
                if (theRobot != null)
                {
                    try
                    {
                        retval = (getRobot().Preferences).GetDirectory(IRobotDirectory.I_DIR_PROJECT);
                    }
                    catch
                    {
                        retval = "";
                    }
                }
            }
            if (retval.Length == 0) retval = "c:\\";
            return retval;
        }
        /// <summary>
        /// Lets the user choose a file name in Inventor's save dialog, then has the add-in write
        /// the active document to that .rtd file through ExportData. Returns true only when the
        /// export call succeeds. Export errors are logged, and canceling the dialog sets canceled
        /// instead.
        /// </summary>
        protected bool saveRTD(ref progress prg, ref bool canceled)
        {
            bool retval = false;
            if (IFACOMGet(true))
            {
                Inventor.FileDialog fd;
                getInventorApp().CreateFileDialog(out fd);
                String FName = "";
                fd.Filter = Texts.INFO_RTD_extension;
                fd.FilterIndex = 1;
                fd.InitialDirectory = getInventorProjectsPath(ref FName);
                fd.FileName = FName;
                // With CancelError set, canceling ShowSave throws. The outer catch turns that into
                // canceled = true, so execute does not show the log.
                fd.CancelError = true;
                try
                {
                    (fd).ShowSave();
                    prg.show(wndHandle);
                    prg.step(Texts.PROGRES_Save);
                    string fn = (fd).FileName;
                    var actDoc = getInventorApp().ActiveDocument;
                    try
                    {
                        theIFA.GetType().InvokeMember("ExportData",
                                                    System.Reflection.BindingFlags.InvokeMethod,
                                                    null, theIFA,
                                                    new object[] { actDoc, fn });
                        retval = true;
                    }
                    catch
                    {
                        if (isRobotMode())
                        {
                            Add2Log(Texts.ERR_IFASave, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                        }
                        else
                        {
                            Add2Log(Texts.ERR_IFASaveInv, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                        }
                    }
                }
                catch
                {
                    canceled = true;
                }
            }
            return retval;
        }
        /// <summary>
        /// Opens an .rtd file chosen by the user into Robot. The dialog appears only if a Robot
        /// object of a sufficient version was obtained. CREATE_NEW starts a new project and either
        /// merges the file (with the parameters dialog) or opens it directly. UPDATE merges the
        /// file into the current structure through the SCH1 schema link and records the incoming
        /// bar count in piecNo. Canceling the file dialog sets canceled; canceling the parameters
        /// dialog sets canceledParams.
        /// </summary>
        protected bool loadRTD(ref progress prg,
                                ref bool canceled,
                                ref bool canceledParams,
                                ref bool useMergeOnOpen,
                                ref ParamsInfo pi,
                                ref int piecNo)
        {
            bool retval = false;
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = Texts.INFO_RTD_extension;
            od.FilterIndex = 1;
            od.RestoreDirectory = true;
            od.InitialDirectory = getRobotProjectsPath();
            bool mergeExist = false;
            if (RobotCOMGet(ref mergeExist, true))
            {
                if ((od).ShowDialog() == DialogResult.OK)
                {
                    prg.show(wndHandle);
                    if ((od).FileName != null)
                    {
                        if (iMode == impMode.CREATE_NEW)
                        {
                            prg.step(Texts.PROGRES_RSAOpen);
                            // Robot is made non-interactive during the transfer. setView restores
                            // Interactive and Visible afterwards.
                            getRobot().Interactive = 0;
                            (getRobot().Project).New(IRobotProjectType.I_PT_NORMAL);
                            if (useMergeOnOpen)
                            {
                                retval = addStrUsingMerge((od).FileName, ref this.mainFormRef, ref prg, ref pi, true);
                                if (!retval)
                                {
                                    canceledParams = true;
                                }
                            }
                            else
                            {
                                (getRobot().Project).Open((od).FileName);
                                retval = true;
                            }
                        }
                        if (iMode == impMode.UPDATE)
                        {

                            getRobot().Interactive = 0;
                            RobotNamesArray arr = new RobotNamesArrayClass();
                            // Slots 1 to 3 always hold the merge-from-schema, section and copy
                            // commands. Slots 4 and 5 receive the correction commands only if they
                            // are chosen.
                            arr.SetSize(5);

                            string s = PARAM_COMMAND_MERGE + "=" + SCH1;
                            (arr).Set(1, s);
                            s = PARAM_NAME_SECT + "=" + PARAM_NAME_SECT;
                            (arr).Set(2, s);
                            s = COMMAND_DO_COPY + "=TRUE";
                            (arr).Set(3, s);
                            RobotStructure strRob = (getRobot().Kernel as RobotKernel).Structure;
                            RobotStructureMergeData rStrMerge = new RobotStructureMergeDataClass();
                            try
                            {
                                prg.step(Texts.PROGRES_RSAOpen);
                                (rStrMerge).LoadStructure((od).FileName);
                                RobotStructure strTmp = rStrMerge.Structure;
                                if (setParams(ref pi, ref this.mainFormRef, ref strTmp, ref prg, true))
                                {
                                    if (pi.modelCorrect)
                                    {
                                        s = COMMAND_CORRECT_MODEL + "=TRUE";
                                        (arr).Set(4, s);
                                    }
                                    if (pi.modelZAxisCorrect)
                                    {
                                        s = COMMAND_CORRECT_ZAXIS + "=TRUE";
                                        (arr).Set(5, s);
                                    }
                                    // The bar count is read from the loaded file before merging,
                                    // and execute later reports it through setView.
                                    piecNo = rStrMerge.Structure.Bars.GetAll().Count;
                                    prg.step(Texts.PROGRES_SectionsConv);
                                    strRob.Merge(rStrMerge, arr);
                                    if (isRobotMode())
                                    {
                                        Add2Log(Texts.INFO_OK, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                                    }
                                    else
                                    {
                                        Add2Log(Texts.INFO_OKInv, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                                    }
                                    retval = true;
                                }
                                else
                                {
                                    canceledParams = true;
                                }

                            }
                            catch
                            {
                                Add2Log(Texts.ERR_Err, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                            }
                            // Robot is made visible again whether the merge succeeded, was
                            // canceled or threw.
                            getRobot().Visible = 1;
                        }
                    }
                }
                else
                {
                    canceled = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Exports the active Inventor document through the add-in into a uniquely named temporary
        /// .rtd, then brings it into Robot. A new project is created when the mode is CREATE_NEW or
        /// when RobotCOMGet reported no merge support. The UPDATE-mode merge block runs whenever
        /// the mode is UPDATE. The temporary file is deleted at the end, and errors from the delete
        /// are ignored. Both the add-in and Robot must be obtained, and IFACanExport must answer
        /// true, or nothing happens and false is returned.
        /// </summary>
        protected bool importFromIFA(
                                    ref progress prg,
                                    ref bool canceled,
                                    ref bool canceledParams,
                                    ref bool useMergeOnOpen,
                                    ref ParamsInfo pi,
                                    ref int piecNo)
        {
            bool retval = false;
            prg.show(wndHandle);
            bool mergeExist = false;

            if (this.IFACOMGet(true) && RobotCOMGet(ref mergeExist, true))
            {
                // getInventorApp returns m_inventorApp, which only IFACOMExist sets, so an earlier
                // IFACOMExist call must have attached to Inventor.
                var actDoc = getInventorApp().ActiveDocument;
                if (IFACanExport(true))
                {
                    prg.step(Texts.PROGRES_Save);
                    // A GUID in the file name keeps concurrent or repeated exports from colliding
                    // in the temp folder.
                    string fn = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + ".rtd";
                    try
                    {
                        theIFA.GetType().InvokeMember("ExportData",
                                                     System.Reflection.BindingFlags.InvokeMethod,
                                                     null, theIFA,
                                                     new object[] { actDoc, fn });
                        retval = true;
                    }
                    catch
                    {
                        if (isRobotMode())
                        {
                            Add2Log(Texts.ERR_IFASave, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                        }
                        else
                        {
                            Add2Log(Texts.ERR_IFASaveInv, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                        }
                    }
                    if (retval)
                    {

                        // mergeExist comes from the version check in RobotCOMGet: it is true only
                        // for versions above 23.3 minus the tolerance.
                        if (this.iMode == impMode.CREATE_NEW || !mergeExist)
                        {
                            getRobot().Interactive = 0;
                            prg.step(Texts.PROGRES_RSAOpen);
                            (getRobot().Project).New(IRobotProjectType.I_PT_NORMAL);
                            prg.step(Texts.PROGRES_SectionsConv);
                            try
                            {
                                if (useMergeOnOpen)
                                {
                                    if (!addStrUsingMerge(fn, ref this.mainFormRef, ref prg, ref pi, false))
                                    {
                                        canceledParams = true;
                                        retval = false;
                                    }
                                }
                                else
                                {
                                    (getRobot().Project).Open(fn);
                                }
                            }

                            catch
                            {
                                retval = false;
                                Add2Log(Texts.ERR_Err, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                            }
                        }
                    }
                    if (this.iMode == impMode.UPDATE)
                    {
                        RobotNamesArray arr = new RobotNamesArrayClass();
                        arr.SetSize(5);

                        string s = PARAM_COMMAND_MERGE + "=" + SCH1;
                        (arr).Set(1, s);
                        s = PARAM_NAME_SECT + "=" + PARAM_NAME_SECT;
                        (arr).Set(2, s);
                        s = COMMAND_DO_COPY + "=TRUE";
                        (arr).Set(3, s);
                        RobotStructure strRob = (getRobot().Kernel as RobotKernel).Structure;
                        RobotStructureMergeData rStrMerge = new RobotStructureMergeDataClass();
                        try
                        {
                            getRobot().Interactive = 0;
                            prg.step(Texts.PROGRES_RSAOpen);
                            (rStrMerge).LoadStructure(fn);
                            RobotStructure strTmp = rStrMerge.Structure;
                            if (setParams(ref pi, ref this.mainFormRef, ref strTmp, ref prg, false))
                            {
                                if (pi.modelCorrect)
                                {
                                    s = COMMAND_CORRECT_MODEL + "=TRUE";
                                    (arr).Set(4, s);
                                }
                                if (pi.modelZAxisCorrect)
                                {
                                    s = COMMAND_CORRECT_ZAXIS + "=TRUE";
                                    (arr).Set(5, s);
                                }
                                piecNo = rStrMerge.Structure.Bars.GetAll().Count;
                                prg.step(Texts.PROGRES_SectionsConv);
                                strRob.Merge(rStrMerge, arr);
                                // Logs statistics from the merged-in structure, whose SCH1 schema
                                // carries the updated-section count and the log-file path. After
                                // that the temporary merge structure is cleared.
                                var str = rStrMerge.Structure;
                                Add2Log(ref str, piecNo);
                                ((RobotStructure)(rStrMerge.Structure)).Clear();
                                retval = true;
                            }
                            else
                            {
                                canceledParams = true;
                            }

                        }
                        catch
                        {
                            Add2Log(Texts.ERR_Err, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                        }
                    }
                    try { System.IO.File.Delete(fn); } catch { };
                }
            }
            return retval;
        }
        /// <summary>
        /// Hands Robot back to the user, made interactive and visible, and logs bar, section and
        /// log-file messages for the project structure. A piecNo of -1 makes Add2Log count the bars
        /// itself. Then it redraws view 1 in isometric projection with nodes shown. It always
        /// returns true, and errors while drawing are only logged.
        /// </summary>
        protected bool setView(ref progress prg, ref int piecNo)
        {
            bool retval = true;
            getRobot().Interactive = 1;
            getRobot().Visible = 1;
            getRobot().UserControl = true;
            try
            {
                RobotStructure str = (getRobot().Project).Structure;
                Add2Log(ref str, piecNo);
            }
            catch
            {

            }
            if (retval)
            {
                if ((getRobot().Interactive != 0))
                {
                    try
                    {
                        prg.step(Texts.PROGRES_RSADraw);
                        RobotView view;
                        view = (RobotView)(getRobot().Project).ViewMngr.GetView(1);
                        if (view != null)
                        {
                            (view).Projection = IRobotViewProjection.I_VP_ISOMETRIC;
                            ((view).ParamsDisplay).Set(IRobotViewDisplayAttributes.I_VDA_NODES, true);
                            (view).Redraw(1);
                        }
                    }
                    catch
                    {
                        Add2Log(Texts.ERR_Err, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                    }
                }

            }
            return retval;
        }
        /// <summary>
        /// Runs one transfer according to eMode and then clears all state through reset. It needs
        /// setRexContext and setForm first. SAVE_RTD skips the Robot version check; load and import
        /// require it. The return value is false only when the user canceled a file dialog; other
        /// failures and canceled parameters still return true and are reported in the log, which is
        /// shown unless canceled.
        /// </summary>
        public bool execute()
        {
            bool retval = false;
            bool canceled = false;
            bool canceledParams = false;
            // Always true here, so both loadRTD and importFromIFA take their merge paths rather
            // than Project.Open.
            bool useMergeOnOpen = true;
            ParamsInfo pi = new ParamsInfo();
            // -1 means no bar count was recorded, so setView lets Add2Log count the bars itself.
            int piecNo = -1;

            mainFormRef.Hide();
            progress prg = new progress(REXPRogress, isRobotMode(), eMode);
            // Stale COM references from an earlier run are dropped here, so the Get calls below
            // reconnect instead of using a dead server.
            resetReferences();
            if (eMode == extMode.SAVE_RTD)
            {
                retval = saveRTD(ref prg, ref canceled);
            }
            else
            {
                bool mergeExist = false;
                if (RobotVerOK(ref mergeExist, true))
                {
                    if (eMode == extMode.LOAD_RTD)
                    {
                        retval = loadRTD(ref prg, ref canceled, ref canceledParams, ref useMergeOnOpen, ref pi, ref piecNo);
                    }
                    else if (eMode == extMode.IMPORT_FROM_IFA)
                    {
                        retval = importFromIFA(ref prg, ref canceled, ref canceledParams, ref useMergeOnOpen, ref pi, ref piecNo);
                    };
                }
                else retval = false;

            }
            // The Robot view is restored whenever a Robot object is held, even after a failed or
            // canceled load or import. This undoes the Interactive = 0 set during the transfer.
            if ((this.eMode != extMode.SAVE_RTD) && (null != theRobot))
            {
                this.setView(ref prg, ref piecNo);
            }
            if (retval)
            {
                if (isRobotMode())
                {
                    Add2Log(Texts.INFO_OK, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                }
                else
                {
                    Add2Log(Texts.INFO_OKInv, REXErrorLevel.REX_ERROR_LEVEL_INFO);
                }


            }
            else
            {
                if (canceledParams)
                {
                    if (isRobotMode())
                    {
                        Add2Log(Texts.ERR_Export_Canceled, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                    }
                    else
                    {
                        Add2Log(Texts.ERR_Export_CanceledInv, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
                    }
                }
                else Add2Log(Texts.ERR_Err, REXErrorLevel.REX_ERROR_LEVEL_ERROR);
            }
            prg.hide();
            prg = null;
            mainFormRef.Show();

            if (!canceled)
            {
                ShowLog();
            }
            // Clears the modes, references and message list. REXErrors becomes null too, so a
            // later run needs setRexContext again.
            this.reset();
            retval = !canceled;
            return retval;
        }


        #region Auxiliary functions for schema from Merge file

        /// <summary>
        /// True when the structure's extended parameters contain the SCH1 schema.
        /// </summary>
        protected bool IFASchemaExist(ref RobotStructure str)
        {
            var schIFA = (str.ExtParams).Schemas.GetByName(SCH1);
            return (schIFA != null);
        }

        /// <summary>
        /// Makes sure the SCH1 schema exists and sets its SectUpdateNeeded parameter at index 0 to
        /// "true". It always returns true.
        /// </summary>
        protected bool updateSections(ref RobotStructure str)
        {
            bool retval = true;
            RobotParamServer eps = str.ExtParams;
            RobotParamSchema schIFA = eps.Schemas.GetByName(SCH1);
            if (schIFA == null)
            {
                schIFA = eps.Schemas.Create(SCH1);
            }
            if (schIFA != null)
            {
                schIFA.SetParam(0, PARAM_COMMAND_SECT_UPDTAE_NEEDED, "true");
            }
            return retval;
        }

        /// <summary>
        /// Returns the LogFile path stored in the SCH1 schema at index 0, or "" when the schema is
        /// missing.
        /// </summary>
        protected String getLogFile(ref RobotStructure str)
        {
            string retval = "";
            RobotParamSchema schIFA = (str.ExtParams).Schemas.GetByName(SCH1);
            if (schIFA != null)
            {
                string val;
                schIFA.GetParam(0, PARAM_COMMAND_LOG, out val);
                retval = val;
            }
            return retval;
        }


        /// <summary>
        /// Parses the SectUpdatedCount parameter of the SCH1 schema. It returns 0 when the schema
        /// is missing, the value is empty or the value is not an integer; for example "12" gives 12
        /// and "abc" gives 0.
        /// </summary>
        protected int getUpdatedSectionsCount(ref RobotStructure str)
        {
            int retval = 0;
            RobotParamSchema schIFA = (str.ExtParams).Schemas.GetByName(SCH1);
            if (schIFA != null)
            {
                string val;
                schIFA.GetParam(0, PARAM_COMMAND_SECT_UPDATED_COUNT, out val);
                if ((val.Length > 0)
                    && (!int.TryParse(val, out retval)))
                {
                    retval = 0;
                }
            }
            return retval;
        }

        /// <summary>
        /// Always returns true without touching its argument.
        /// </summary>
        protected bool update(RobotOM.RobotApplication str)
        {
            return true;
        }

        #endregion
        /// <summary>
        /// Returns m_inventorApp as an Inventor application. The result is null until IFACOMExist
        /// has attached to a running Inventor, or when the stored object is not of that type.
        /// </summary>
        public Inventor.Application getInventorApp()
        {
            if (this.m_inventorApp == null) return null;
            return this.m_inventorApp as Inventor.Application;
        }
        /// <summary>
        /// Returns m_robotApp cast to RobotApplication, or null when it is not set.
        /// </summary>
        public RobotOM.RobotApplication getRobotApp()
        {
            if (this.m_robotApp == null) return null;
            return this.m_robotApp as RobotOM.RobotApplication;
        }
        /// <summary>
        /// Returns the Robot object from RobotCOMGet, or null when none is held. Most Robot calls
        /// in this class go through it without a null check, so they rely on RobotCOMGet having
        /// succeeded first.
        /// </summary>
        public RobotOM.RobotApplication getRobot()
        {
            if (this.theRobot == null) return null;
            return this.theRobot as RobotOM.RobotApplication;
        }


        #endregion
    }
}
