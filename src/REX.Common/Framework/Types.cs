using System;
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    /// <summary>
    /// Command codes are contiguous from 1 to 10, with Status set apart at 20; the later names
    /// of the same commands share their codes.
    /// </summary>
    public enum REXCommandType
    {
        Apply = 1,
        OK = 2,
        Run = 3,
        Close = 4,
        Help = 5,
        About = 6,
        Command = 7,
        Query = 8,
        Status = 20,
        Execute = 9,
        ExecuteAndClose = 10,
        Destroy = Close,
        SendCommand = Command,
        Requests = Query,
        OvOther = Command,
        CalculationStart = Execute,
        HelpOpenOnline = Help,
        AboutThisExtensionBox = About,
        // Names the splice joint uses: the availability question, the host's general command, the module info request.
        RC_GET_AVAILABILITY = Query, RC_GENERAL_COMMAND = Command, COMMAND_MODULE_INFO = Query,
        // The beam-to-column joint's form buttons: Apply runs, OK runs and closes, Close quits.
        UpdateModel = Execute, Finish = ExecuteAndClose, QuitExtension = Destroy,
        // The column-in-footing joint's names: the host's question ("UserInterface") and its messages ("RASS:...").
        Function = Query, Message = Command,
        // The timber walls module's menu commands.
        CALCULATE = Execute, HELP = Help, CLOSE = Close, ABOUT = About,
        // The model transfer module's dialog buttons: OK, Apply (check), Cancel.
        REX_COMMAND_OK = OK, REX_COMMAND_CHECK = Apply, REX_COMMAND_CANCEL = Close,
        // The gusset bracing joint's names: the host's question and its "RASS:" notices.
        REX_C_QUESTION = Query, REX_C_RETURNSTRING = Command,
        // The tube truss joint's names: the host's question ("UserInterface") and its "RASS:" notices.
        LoadUserData = Query, RunCommand = Command,
        // The tie joint's names: the system query ("APIInterface"), the host's "RASS:" notices, its question ("UserInterface").
        keSystem = Query, k_CMDEVentData = Command, k_CMDAllowUserInterface = Query,
        // The content generator's command carrying the content dialog's settings.
        SET_DIALOG_SETTINGS = Command,
        // The RC design transfer's request of a module's programming interface ("APIInterface").
        REXCommand_GetAPIInterface = Requests,
        // The content mapper's command from its owner (a "Refresh" rebuilds the map from the settings).
        DesignerDialog = Command,
        // The rotated end-plate joint's names in the steel-detailing host: its questions ("UserInterface", "MatchProp", ...), the engine's dialogs, the model changes.
        Edit = Query, Read = 21, DialogPopUp = Read, Create = 22, Delete = 23,
    }

    public enum REXControlMode
    {
        Dialog = 1,
        ModalDialog = 2,
        Control = 3,
        APIVisible = 4,
        DeviceContext = 5,
        Modal = ModalDialog,
        Interactive = Dialog,
        Modeless = Dialog,
        ModelessDialog = Dialog,
        Attached = Control,
        Graphic = Dialog,
        StandAloneForm = Dialog,
        // The RC design transfer's BIM-host command: it reads the dialog's result as soon as it is shown.
        eINTERACTIVE_MANAGED = ModalDialog,
        // The timber walls module's script entry: the script waits for the dialog.
        Synchron = ModalDialog,
        // The model transfer module's standalone run: the module's dialog within the application.
        ControlModeAddinToApplication = Dialog,
        // The tube truss joint's debug run.
        Develop = Dialog,
        // The tie joint's BIM-host command: the module's modal dialog.
        Auto = ModalDialog,
    }

    /// <summary>
    /// Values follow the Windows Forms DialogResult numbering, so casts between the two keep their
    /// meaning.
    /// </summary>
    public enum REXDialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7,
    }

    public enum REXErrorContext
    {
        Create = 1,
        Run = 2,
        Results = 3,
        Setup = 4,
        Command = Run,
    }

    /// <summary>
    /// Levels rise with severity, so they can be compared numerically.
    /// </summary>
    public enum REXErrorLevel
    {
        Info = 1,
        Warning = 2,
        Error = 3,
        Critical = 4,
        LEVEL_ERROR = Error,
        REX_ERROR_LEVEL_INFO = Info, REX_ERROR_LEVEL_WARNING = Warning, REX_ERROR_LEVEL_ERROR = Error,
        REL_FATAL = Critical,
        // The tie joint's error shown in a message box.
        keShowErrorDialog = Critical,
        // The RC column's names (an invalid element is an error the user is shown).
        eError = Error, eWarning = Warning, eInformation = Info, VALIDITY_INVALID_ELEMENT = Error,
        // The RC beam's names (a run the user cancels or a creation that stops, an element error).
        Abort = Critical, Cancel = Critical, TRC_ERROR = Error,
        // The RC column's name of an error that stops the module.
        FATAL = Critical,
    }

    public delegate void REXErrorsEventHandler(object sender, REXErrorsEventArgs e);

    /// <summary>
    /// Code at 200 stands apart from the document and element events numbered 1 to 26.
    /// </summary>
    public enum REXEventType
    {
        PreferencesChanged = 1,
        DocumentSynchronizingWithCentral = 2,
        DocumentSynchronizedWithCentral = 3,
        DocumentSavingAs = 4,
        DocumentSaving = 5,
        DocumentSavedAs = 6,
        DocumentSaved = 7,
        DocumentPrinting = 8,
        DocumentPrinted = 9,
        DocumentOpening = 10,
        DocumentOpened = 11,
        DocumentCreating = 12,
        DocumentCreated = 13,
        DocumentClosing = 14,
        DocumentClosed = 15,
        ViewPrinting = 16,
        ViewPrinted = 17,
        FileImporting = 18,
        FileImported = 19,
        FileExporting = 20,
        FileExported = 21,
        SelectionChanged = 22,
        ElementModified = 23,
        ElementAdded = 24,
        ElementRemoved = 25,
        DocumentChanged = 26,
        Code = 200,
        Preferences = PreferencesChanged,
    }

    /// <summary>
    /// Identifies the host application; None is 0 for an unset value.
    /// </summary>
    public enum REXInterfaceType
    {
        None = 0,
        Revit = 1,
        ESOP = 2,
        GALRIVO = 3,
        Robot = 4,
        CBSPro = 5,
        Common = 6,
        ASD = 7,
        Civil3D = 8,
        Inventor = 9,
        Unknown = None,
        NoProduct = None,
        RBT = Robot,
        // Names the steel-joint parts use: no host (a standalone run) and the two hosts.
        NONE = None,
        STANDALONE = None,
        Default = None,
        REX_ROBOT_STEEL = Robot,
        REX_REVIT = Revit,
        REX_IT_ROBOT_STRUCTURAL_STEEL = Robot,
        REX_IT_REVIT_STRUCTURAL_STEEL = Revit,
        // The splice joint's names: the generic host, and the units the joint codes give (the analysis host's).
        GENERIC = Common, CODES = Robot,
        // The column-in-footing joint's names: the analysis (FEM) host and the BIM host's structural product.
        FEM = Robot, Structural = Revit,
        // The beam-to-column joint's names: the analysis host, the steel-detailing host, the standalone 2D product.
        EngineeringPlus = Robot, Hsbx = ASD, V2D = Common,
        // The timber walls module's script host.
        Script = ESOP,
        // The BIM-host connections' geometry: the host's own (internal) units (the units' context "REX").
        REX = 10,
        // The tube truss joint's names: the analysis host's interface units, no host, the steel-detailing host.
        iRPIM = Robot, kREXInterfaceTypeStandalone = None, ST = ASD,
        // The model transfer module's names: the hosts, and a standalone (Windows application) run.
        InterfaceTypeRobot = Robot, InterfaceTypeInventor = Inventor, REX_INVENTOR = Inventor,
        InterfaceTypeApplication = None, REX_WINDOWS = None,
        // The gusset bracing joint's names: the analysis host, the steel-detailing host, an add-in of no host product.
        RFP_PUBLIC_INTERFACE_ROBOT_APP = Robot, REX_PI_STRUCTURAL_CONCEPT_APP = ASD, RexTypeAddin = None,
        // The RC element utilities' name of the BIM host's interface units.
        Value = Revit,
        // The beam-to-column end-plate joint's names: the units of an edit-box helper with no host.
        Editor = None, CUSTOM = Common,
        // The tie joint's names: the analysis host, and the steel-detailing host (its "ASDCreate"/"ASDModify" runs).
        k_INTERFACE_TYPE_ROBOT = Robot, k_INTERFACE_TYPE_REX = ASD,
        // The rotated end-plate joint's name of the steel-detailing host.
        webUI = ASD,
        // The content generator's name of the BIM host.
        REXINTERFACE_REVIT = Revit,
        // The RC column's name of the analysis host.
        RSA = Robot,
        // The RC spread footing pages' names of the detailing host (its covers typed, not picked from the BIM host's cover types).
        Abascus = ASD, AutoCAD = ASD, BentleyExtension = ASD, BentleyWorkspace = ASD,
        // The RC column's names: the two hosts; the BIM host's foundation and plug-in products, its content products
        // and versions (each its own value where the column's switch names them apart).
        eREVIT = Revit, eROBOT = Robot, REX_INTERFACE_REVIT_FND = Revit, REX_INTERFACE_REVIT_PLUGIN = 14,
        REXCONTENT = 11, REXCONTENT_DIRECT = 12, REXREVIT2008 = 13, REXREVIT2010 = Revit,
        // The RC beam's additional bars page's name of the detailing host (GALRIVO, as its other pages name it).
        rit_IntelliCAD = GALRIVO,
        // The RC beam's names: the BIM host (and its architecture/MEP product); the content generator's and another
        // vendor's hosts, the drawing album and the host's results products (each its own value, the beam's switches
        // name them apart).
        REVIT = Revit, ITF_REVIT = Revit, ARCMEP = Revit, CGC = 15, TEKLA = 16, ITF_ALBUM = 17, ResultsBuilderCalc = 18,
        ResultsBuilderDesign = 19,
    }

    /// <summary>
    /// Levels are spaced by 100 and increase, so a numeric comparison orders them.
    /// </summary>
    public enum REXLevel
    {
        LevelLow = 100,
        LevelMiddle = 200,
        LevelHi = 300,
    }

    public enum REXManagerEventType
    {
        ReginalSettingsLoad = 0,
        ReginalSettingsChanged = 1,
        Open = ReginalSettingsLoad,
        Save = ReginalSettingsChanged,
        PREFERENCES_LOADED = ReginalSettingsLoad,
        PREFERENCES_UPDATED = ReginalSettingsChanged,
    }

    /// <summary>
    /// Arguments pass by ref so a handler can replace them.
    /// </summary>
    public delegate void REXManagerHandler(object sender, ref REXManagerEventArgs e);

    public enum REXMode
    {
        Application = 1,
        Dialog = 2,
        Batch = 3,
        Unit = Application,
        Standalone = Application,
        Module = Application,
        System = Application,
        ModeAsApplication = Application, ModeAsAddin = Dialog,
        // The tube truss joint's debug run.
        Develop = Application,
        // The tie joint's BIM-host command.
        Finish = Dialog,
        // The RC design transfer's BIM-host command.
        eDIRECT = Dialog,
    }

    public enum REXPresentationTechnologyType
    {
        None = 0,
        Forms = 1,
        WPF = 2,
        Default = None,
    }

    /// <summary>
    /// Describes a product; arrays may be null until filled.
    /// </summary>
    public struct REXProduct
    {
        public REXInterfaceType Type;
        public string Name;
        public object[] Objects;
        public string[] Data;
        public string[] Resources;
        public object Product;
    }

    /// <summary>
    /// Filled from REXProduct XML using the names in ProductTags.
    /// </summary>
    public struct REXProductData
    {
        public string About;
        public string Icon;
        public string URL;
        public REXProductObject Object;
        public Dictionary<string, string> Data;
        public string Information;
    }

    public struct REXProductObject
    {
        public REXProductObjectType Type;
        public string Library;
        public string Class;
    }

    public enum REXProductObjectType
    {
        None = 0,
        Assembly = 1,
        COM = 2,
    }

    public enum REXProgressButtons
    {
        None = 0,
        Break = 1,
    }

    public delegate void REXProgressEventHandler(object sender, REXProgressEventArgs e);

    /// <summary>
    /// Flag values are powers of two so they can be combined.
    /// </summary>
    [Flags]
    public enum REXRegionalSettingsCatalogueControlColumnsType
    {
        Name = 1,
        CatalogueName = 2,
        Description = 4,
        UseAll = Name | CatalogueName | Description,
    }

    public delegate void REXRegionalSettingsCatalogueControlEvent(object sender, REXRegionalSettingsCatalogueControlEventArgs e);

    /// <summary>
    /// Each option is a separate bit; combine with bitwise OR.
    /// </summary>
    [Flags]
    public enum REXRegionalSettingsCatalogueControlOptionsType
    {
        Add = 1,
        Remove = 2,
        Current = 4,
        Order = 8,
        Certified = 16,
        User = 32,
        None = 0,
        AddItem = Add,
        DeleteItem = Remove,
        SetCurrent = Current,
        SortItems = Order,
        UseCertificatedFamilies = Certified,
        ShowUserDatabases = User,
    }

    public delegate void REXRegionalSettingsFormEventHandler(object sender, REXRegionalSettingsFormEventArgs e);

    /// <summary>
    /// Succeeded is 3, so a default 0 result means None rather than success.
    /// </summary>
    public enum REXResultType
    {
        None = 0,
        Cancelled = 1,
        Failed = 2,
        Succeeded = 3,
        Visible = 4,
        Invisible = 5,
        Closed = 6,
        Cancel = Cancelled,
        // The tie joint's BIM-host command.
        Success = Succeeded, Failure = Failed,
        // The RC design transfer's BIM-host command.
        eOK = Succeeded, eOK_CHANGED = Succeeded, eCANCEL = Cancelled,
    }

    public enum REXStatusType
    {
        None = 0,
        Visible = 1,
        Hidden = 2,
        Closed = 3,
        Busy = 4,
        Invisible = Hidden,
        Termination = Closed,
    }

    public delegate void REXUnitsCategorySettingsHandler(object sender, ref REXUnitsCategorySettingsEventArgs e);

    /// <summary>
    /// The fractional types apply only to imperial display.
    /// </summary>
    public enum REXUnitsDisplayTypes
    {
        Text = 0,
        Decimal = 1,
        ImperialFractionalInches = 2,
        ImperialFractionalFeetInches = 3,
        Mixed = ImperialFractionalInches,
        FeetInchesFraction = ImperialFractionalFeetInches,
        // 017's names.
        DECIMAL = Decimal, IMPERIAL_FRACTIONAL_INCHES = ImperialFractionalInches, IMPERIAL_FRACTIONAL_FEET_INCHES = ImperialFractionalFeetInches,
    }

    /// <summary>
    /// Undefined is 3, not 0, so a default-initialized field holds no named member.
    /// </summary>
    public enum REXUnitsSystemType
    {
        Imperial = 1,
        Metric = 2,
        Undefined = 3,
        EnglishImperialUnits = Imperial,
        SIUnits = Metric,
        REX_METRIC_SYSTEM = Metric, REX_IMPERIAL_METRIC_SYSTEM = Imperial,
        S = Metric,
        REX_UNITS_US = Imperial,
        // The tube truss joint's names.
        SI = Metric, US = Imperial,
        // The tie joint's names.
        keMetric = Metric, keEnglish = Imperial, METRIC = Metric, EMPERIAL = Imperial,
        // The RC design transfer's names.
        REXSI = Metric, REXUS = Imperial,
        // The RC column's names: metric, and the international (foot) units; its sample defaults' metric and imperial.
        IS_METRIC = Metric, IS_INTERNAT = Imperial, REX_US_CUST_1 = Metric, REX_US_IMPERIAL = Imperial,
    }

    public enum REXVersionType
    {
        Engine = 0,
        Common = 1,
        Controls = 2,
        Math = 3,
        CommercialEngine = 4,
        Framework = 5,
        Forms = 6,
        Extension = 7,
        DataModel = 8,
        // Names the beam-to-girder module asks for.
        EngineAPIVersion = Engine,
        ExtensionAPIVersion = Extension,
        UnitsSystemAPIVersion = Common,
        // The RC design transfer's names (each kind its own value: its GetVersion switches on them).
        eENGINE_VERSION = Engine, eAPI_VERSION = Framework, eUI_VERSION = Forms, ePROGRAM_VERSION = Extension, eCONTENT_VERSION = DataModel,
        PluginVersion = Framework,
        MinORCADVersion = CommercialEngine,
        // The timber walls module's parts.
        Kernel = Engine, Interface = Forms, Font = 9, Script = 10, Help = 11,
        // The model transfer module's names.
        REX_VERSION_BASIC = Engine, REX_VERSION_FOUNDATION = Framework, REX_VERSION_APPLICATION = Extension,
        REX_VERSION_INTERFACE = Forms, REX_VERSION_ADDITIONAL = DataModel,
        // The rotated end-plate joint's names.
        ExtensionInterface = Extension, NativeApplication = Engine, NativeExtensionInterface = Framework, NativeApplicationDuplication = Common, NativeExtensionInterfaceAlternative = Forms,
    }
}
