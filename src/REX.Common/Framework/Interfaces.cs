/*
 * Declares the contracts that connect an engine, its extension modules and the services they
 * share. An engine exposes Preferences and System; System leads on to Modules, Tools (progress
 * objects), Resources and Errors, and Preferences leads to Units. Each numbered interface extends
 * the one before it with overloads or members, so an object implementing the highest number can be
 * passed wherever an earlier contract is expected. Events here use the delegates declared with the
 * framework's types, whose argument classes hold the data each event carries.
 */
using System;
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public interface IREXApplication
    {
        /// <summary>
        /// Modal and Create take the context by ref, so whatever the callee assigns to the
        /// parameter is seen in the caller's variable.
        /// </summary>
        bool Modal(ref REXApplicationContext AppContext);
        bool Create(ref REXApplicationContext AppContext);
        bool Show();
        void Close();
        object Control();
        object Event(ref REXEvent EventStruct);
        object Command(ref REXCommand CommandStruct);
    }

    /// <summary>
    /// These overloads differ from IREXApplication's only in the context type, and IREXApplication3
    /// then adds by-value forms, so an IREXApplication4 implementer must provide three Modal and
    /// three Create methods.
    /// </summary>
    public interface IREXApplication2 : IREXApplication
    {
        bool Modal(ref REXContext AppContext);
        bool Create(ref REXContext AppContext);
    }

    public interface IREXApplication3 : IREXApplication2
    {
        bool Modal(REXContext AppContext);
        bool Create(REXContext AppContext);
    }

    public interface IREXApplication4 : IREXApplication3
    {
        object GetService();
        Guid GetUniqueId();
    }

    public interface IREXAsyncCommand
    {
        void RunCmd();
        void CmdFailed();
        void CmdCancelled();
        void CmdWillStart();
        void CmdEnded();
        void CmdEndedDirect();
    }

    public interface IREXDynamicUpdateManager
    {
        /// <summary>
        /// The per-name flags come back as a dictionary and the overall switch through the out
        /// parameter; SetDynamicUpdateSettings takes the same pair back.
        /// </summary>
        Dictionary<string, bool> GetDynamicUpdateSettings(out bool enableDynamicUpdate);
        void SetDynamicUpdateSettings(Dictionary<string, bool> extensionsSettings, bool enableDynamicUpdate);
        Dictionary<string, string> UpdaterModules { get; }
    }

    public interface IREXEngine
    {
        REXPresentationTechnologyType PresentationTechnology { get; set; }
        IREXPreferences Preferences { get; }
        IREXSystem System { get; }
    }

    public interface IREXExtensionModule
    {
        string Name { get; }
        string Description { get; }
        string FullDescription { get; }
        string CategoryName { get; }
        string CategoryDescription { get; }
        string ImageLargePath { get; }
        string ImagePath { get; }
        long ImageLarge { get; }
        long Image { get; }
        string VersionName { get; }
        string ProductContextName { get; }
        Version Version { get; }
        string FullPath { get; }
        bool IsExternal { get; }
        REXResultType Run(string Context);
    }

    public interface IREXLicenseService
    {
        void Refresh();
        void Initialize();
        void UnInitialize();
        REXLevel Level(string id);
        bool About(long hWnd, string BitmapPath, string TrademarksFilePath, int Language);
    }

    /// <summary>
    /// IREXLoader derives from IDisposable, so the loader can be released in a using block; Init
    /// takes root by ref, so the caller's variable may be replaced.
    /// </summary>
    public interface IREXLoader : IDisposable
    {
        int Init(ref object root, long appHWND, string appName);
        int Run(string name, string context);
    }

    public interface IREXLocalCommon
    {
        IREXLocalRegionalSettings RegionalSettings { get; }
    }

    public interface IREXLocalCommon2 : IREXLocalCommon
    {
        IREXLicenseService LicenseService { get; }
    }

    public interface IREXLocalRegionalSettings
    {
        bool SetDataBasePath(ref REXDatabase DataBase);
    }

    /// <summary>
    /// SetDataBasePath(REXDatabase) and the ref form inherited from IREXLocalRegionalSettings
    /// differ only by ref, so a caller chooses between them by writing or omitting the ref keyword.
    /// </summary>
    public interface IREXLocalRegionalSettings2 : IREXLocalRegionalSettings
    {
        bool SetDataBasePath(REXDatabase DataBase);
        bool SetDataBasePath(REXCatalogue Catalogue);
        bool SetDataBasePath(REXCatalogues Catalogues);
        bool ValidateDataBase(REXDatabase DataBase, REXCatalogue Catalogue);
    }

    /// <summary>
    /// ManagerEvent uses REXManagerHandler, which passes REXManagerEventArgs by ref, so a handler
    /// can hand a different argument object back to the code raising the event.
    /// </summary>
    public interface IREXManager2 : IREXManager
    {
        REXResultType Run(REXContext context);
        event REXManagerHandler ManagerEvent;
    }

    public interface IREXPreferences
    {
        IREXSystem System { get; set; }
        IREXUnits Units();
    }

    /// <summary>
    /// IREXPreferences2 does not extend IREXPreferences, so an object offers both Units and
    /// RegionalSettings only if it implements both interfaces.
    /// </summary>
    public interface IREXPreferences2
    {
        IREXRegionalSettings RegionalSettings { get; }
    }

    /// <summary>
    /// Show has overloads taking a parent, a step count or both; Step and StepBack each have forms
    /// taking header and text, text only, or nothing. ProgressEventHandler passes
    /// REXProgressEventArgs, whose writable Break field sits next to the Progress reference.
    /// </summary>
    public interface IREXProgress
    {
        void ConnectExternal(object ProgressBar, object HeaderLabel, object Label);
        string Header { get; set; }
        void Hide();
        int Position { get; set; }
        void Show(object Parent);
        void Show(int Steps);
        void Show(object Parent, int Steps);
        void Step(string Text);
        void Step(string Header, string Text);
        void Step();
        void StepBack(string Header, string Text);
        void StepBack(string Text);
        void StepBack();
        int Steps { get; set; }
        string Text { get; set; }
        long Buttons { get; set; }
        event REXProgressEventHandler ProgressEventHandler;
    }

    public interface IREXProgress2 : IREXProgress
    {
        void SetButtonText(long Button, string Text);
    }

    public interface IREXProgressThread
    {
        event REXProgressEventHandler ProgressEventHandler;
        void Run();
    }

    public interface IREXRegionalSettings
    {
        IREXRegionalSettings NewInstance { get; }
        REXCatalogues Catalogues { get; }
        REXRegional Selected { get; }
        IREXRegionalSettingsForm Form { get; }
        List<REXRegional> Regionals { get; }
        /// <summary>
        /// The ref string forms and the path forms of Save and Load differ only by ref, so a call
        /// without ref always reaches the path overload.
        /// </summary>
        bool Save(ref string Data);
        bool Load(ref string Data);
        bool Save(string FullPath);
        bool Load(string FullPath);
        bool SaveDefaults();
        bool LoadDefaults();
        bool ResetToBuildIn();
        object GetData(string Name);
    }

    public interface IREXRegionalSettings2 : IREXRegionalSettings
    {
        IREXRegionalSettingsCatalogueControl NewControl { get; }
    }

    public interface IREXRegionalSettings3 : IREXRegionalSettings2
    {
        REXDMUData DMU { get; }
    }

    public interface IREXRegionalSettingsCatalogueControl
    {
        object CatalogueControl { get; }
        void Setup();
        string CatalogueName { get; set; }
        string RegionName { get; set; }
        /// <summary>
        /// Catalogue is a REXCatalogues.KnownNames value; aliases such as Sections and Profiles are
        /// the same number, so setting either gives the same property value.
        /// </summary>
        REXCatalogues.KnownNames Catalogue { get; set; }
        event REXRegionalSettingsCatalogueControlEvent Event;
        List<string> Filter { get; set; }
        List<string> List { get; set; }
        List<REXDatabase> GetDatabases();
        /// <summary>
        /// Options and Columns are [Flags] enums whose values combine with |; for example Add |
        /// Remove | Current is 7, and Columns.UseAll is also 7 (Name, CatalogueName and
        /// Description).
        /// </summary>
        REXRegionalSettingsCatalogueControlOptionsType Options { get; set; }
        REXRegionalSettingsCatalogueControlColumnsType Columns { get; set; }
    }

    public interface IREXRegionalSettingsForm
    {
        REXDialogResult ShowDialog();
        REXDialogResult ShowDialog(object ParentWindow);
        event REXRegionalSettingsFormEventHandler Event;
    }

    public interface IREXSystem
    {
        REXContext Context { get; set; }
        IREXSystemModules Modules { get; }
        IREXSystemTools Tools { get; }
        IREXSystemResources Resources { get; }
        IREXSystemErrors Errors { get; }
    }

    /// <summary>
    /// GetTag and GetDescription take the same Name string that AddError receives; the AddError
    /// overloads accept either an image or a REXErrorLevel, whose Info to Critical values run from
    /// 1 to 4.
    /// </summary>
    public interface IREXSystemErrors
    {
        void AddError(string Name, string Description, object Tag);
        void AddError(string Name, string Description, object Tag, object ErrorImage);
        void AddError(string Name, string Description, object Tag, REXErrorLevel Level);
        object GetTag(string Name);
        string GetDescription(string Name);
        void Clear();
        int Count { get; }
        bool Is { get; }
        string Caption { get; set; }
        void Show(bool Modal, object Parent);
        void Close();
        REXErrorContext Context { get; set; }
        event REXErrorsEventHandler ErrorsEventHandler;
    }

    public interface IREXSystemErrors2 : IREXSystemErrors
    {
        string Information { get; set; }
        bool OneErrorAsMessageBox { get; set; }
    }

    public interface IREXSystemErrors3 : IREXSystemErrors2
    {
        /// <summary>
        /// CreateNewInstance is typed as IREXSystemErrors3, so reaching IREXSystemErrors4's Source
        /// overloads on the new object needs a cast.
        /// </summary>
        IREXSystemErrors3 CreateNewInstance();
    }

    /// <summary>
    /// The Source overloads put one more string before Name; Clear(string) and IsError(string) take
    /// that same Source, while the inherited Clear() takes none.
    /// </summary>
    public interface IREXSystemErrors4 : IREXSystemErrors3
    {
        void AddError(string Source, string Name, string Description, object Tag);
        void AddError(string Source, string Name, string Description, object Tag, object ErrorImage);
        void AddError(string Source, string Name, string Description, object Tag, REXErrorLevel Level);
        void RemoveError(string Name);
        void Clear(string Source);
        bool IsError(string Source);
    }

    public interface IREXSystemModules
    {
        REXLevel Level(string Name);
        void Help(string Name, long Context);
        void About(string Name);
    }

    public interface IREXSystemResources
    {
        string Text(string Name);
        object Image(string Name);
        object Icon(string Name);
        object EngineIcon();
        object EngineIcon(string Name);
    }

    public interface IREXSystemTools
    {
        /// <summary>
        /// Tools has five getters: three return IREXProgress and two return IREXProgressThread.
        /// </summary>
        IREXProgress Progress { get; }
        IREXProgress Prograss { get; }
        IREXProgress ProgressTask { get; }
        IREXProgressThread PrograssThread { get; }
        IREXProgressThread ProgressThread { get; }
    }

    /// <summary>
    /// Each conversion names its unit category by string: Display takes a base value and Base takes
    /// a display value. The Interface overloads and their matching Base overloads pick the
    /// interface either by REXInterfaceType or by name, and each family also has a form with an
    /// extra Power double.
    /// </summary>
    public interface IREXUnits
    {
        REXUnitsSystemType UnitsSystem { get; set; }
        REXUnitsSettings Settings { get; }
        string DecimalSeparatorConversion { get; }
        string DecimalSeparatorDisplay { get; }
        double Display(double BaseValue, string CategoryName);
        double Display(double BaseValue, string CategoryName, double Power);
        double Base(double DisplayValue, string CategoryName);
        double Base(double DisplayValue, string CategoryName, double Power);
        double Interface(double BaseValue, string CategoryName, REXInterfaceType InterfaceType);
        double Interface(double BaseValue, string CategoryName, double Power, REXInterfaceType InterfaceType);
        double Interface(double BaseValue, string CategoryName, string InterfaceName);
        double Interface(double BaseValue, string CategoryName, double Power, string InterfaceName);
        double Base(double InterfaceValue, string CategoryName, REXInterfaceType InterfaceType);
        double Base(double InterfaceValue, string CategoryName, double Power, REXInterfaceType InterfaceType);
        double Base(double InterfaceValue, string CategoryName, string InterfaceName);
        double Base(double InterfaceValue, string CategoryName, double Power, string InterfaceName);
        double Calculate(double Value, double Power, string CategoryName, string FromDefinition, string ToDefinition);
        double Calculate(double Value, double Power, string FromDefinition, string ToDefinition);
        double CalculateToBase(double Value, double Power, string FromDefinition);
        double CalculateFromBase(double Value, double Power, string ToDefinition);
        double CalculateToBase(double Value, double Power, string CategoryName, string FromDefinition);
        double CalculateFromBase(double Value, double Power, string CategoryName, string ToDefinition);
        string DisplayName(string CategoryName);
        string BaseName(string CategoryName);
        string FormatDisplayValue(string CategoryName, double Value);
        string FormatDisplayValue(string CategoryName, double Value, double Power);
        double Precision(string CategoryName);
        double Precision(string CategoryName, double Power);
        bool Exponential(string CategoryName);
        REXUnitsDisplayTypes DisplayType(string CategoryName);
        string DisplayName(string CategoryName, double Power);
        string BaseName(string CategoryName, double Power);
        bool SetPrecision(string CategoryName, double Precision);
        bool SetExponential(string CategoryName, bool Exponential);
        bool SetDisplayName(string CategoryName, string Definition);
        bool SetDisplayType(string CategoryName, REXUnitsDisplayTypes DisplayType);
        bool SetCategories(string PathXML, string InterfaceName);
        bool SetCategories(REXInterfaceType InterfaceType);
        bool SetCategories(string InterfaceName);
        /// <summary>
        /// CategoryEventHandler passes REXUnitsCategorySettingsEventArgs by ref; the args carry
        /// Precision, Exponential, DisplayType, DisplaySystem, Definition and a Data dictionary.
        /// </summary>
        event REXUnitsCategorySettingsHandler CategoryEventHandler;
    }

    /// <summary>
    /// The DisplayName overloads here add a ForceReturn flag after the arguments of IREXUnits' two
    /// DisplayName forms.
    /// </summary>
    public interface IREXUnits2 : IREXUnits
    {
        string DisplayName(string CategoryName, bool ForceReturn);
        string DisplayName(string CategoryName, double Power, bool ForceReturn);
        REXUnitsSystemType DisplayUnitSystem(string CategoryName);
        string GetExternalUnitId(string CategoryName);
    }
}
