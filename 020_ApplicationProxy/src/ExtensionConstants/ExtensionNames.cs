/*
 * Collects the fixed strings the extension infrastructure passes around as compile-time constants:
 * configuration section names, registry path fragments, XML file names, resource and data keys,
 * product names, and command and run-context names, with some grouped in three nested structs.
 * Because they are const, each value is copied into the code that uses it when that code is
 * compiled, so a changed value reaches only code rebuilt against it. Only a few names are not
 * fixed, and the getters supply those. Three getters pass straight through to ExtensionHost, and
 * the Civil 3D ProgId is read from the REX configuration with a built-in fallback.
 */
namespace ExtensionConstants
{
    /// <summary>
    /// Names and keys used by the REX infrastructure
    /// </summary>
    internal static class ExtensionNames
    {
        /// <summary>
        /// The plain and the REX_-prefixed section names are different strings, so they name two
        /// separate sections.
        /// </summary>
        public const string ExtensionsSection = "Extensions";
        public const string RexExtensionsSection = "REX_Extensions";
        /// <summary>
        /// Typed as long through the L suffix, so it can be assigned to long settings without a
        /// conversion.
        /// </summary>
        public const long DefaultLongSetting = 48L;
        /// <summary>
        /// A .NET culture name in language-region form, usable wherever a CultureInfo is looked up
        /// by name.
        /// </summary>
        public const string PolishCultureName = "pl-PL";
        public const string RxdExtension = "rxd";
        public const string RxtExtension = "rxt";
        /// <summary>
        /// Held as a string rather than a number, so a caller building an address can concatenate
        /// it directly, while one needing an integer must parse it.
        /// </summary>
        public const string ServicePort = "9191";
        public const string ArexServiceName = "AREXService";
        /// <summary>
        /// Registry subkey paths relative to a hive. The backslashes are escaped in the C# literal,
        /// so the runtime value contains single backslashes.
        /// </summary>
        public const string AutodeskRegistryPath = "SOFTWARE\\Autodesk";
        /// <summary>
        /// On 64-bit Windows, the Wow6432Node form is where the 32-bit view of the SOFTWARE key
        /// lives, so a lookup that misses under the plain path can be tried again here.
        /// </summary>
        public const string AutodeskWow64RegistryPath = "SOFTWARE\\Wow6432Node\\Autodesk";
        public const string RexKey = "REX";
        public const string LanguageKey = "Language";
        public const string CultureInfoKey = "CultureInfo";
        public const string VersionNameKey = "VersionName";
        public const string EngineKey = "Engine";
        public const string VersionKey = "Version";
        public const string DirectoriesKey = "Directories";
        public const string ContextsKey = "Contexts";
        public const string UserModulesKey = "UserModules";
        public const string ModulesKey = "Modules";
        public const string DocumentsKey = "Documents";
        public const string RootKey = "Root";
        public const string ConfigurationKey = "Configuration";
        public const string AssemblyCacheKey = "AssemblyCache";
        public const string AssembliesKey = "Assemblies";
        public const string SharedKey = "Shared";
        /// <summary>
        /// The shared keys add a dot-separated product suffix, which gives Shared, Shared.ASD,
        /// Shared.Robot and Shared.Revit as four separate names.
        /// </summary>
        public const string SharedAsdKey = "Shared.ASD";
        public const string SharedRobotKey = "Shared.Robot";
        public const string SharedRevitKey = "Shared.Revit";
        /// <summary>
        /// This relative folder path has no drive or root, so it resolves only when combined with a
        /// base directory.
        /// </summary>
        public const string AutodeskRexPath = "Autodesk\\REX";
        public const string RexXmlFile = "REX.xml";
        public const string SettingsXmlFile = "settings.xml";
        public const string PreferencesXmlFile = "preferences.xml";
        /// <summary>
        /// Lower-case units differs from UnitsDataKey below only by letter case, so an ordinal
        /// comparison treats the two as different keys.
        /// </summary>
        public const string UnitsKey = "units";
        public const string ArexApplicationName = "AREX.Application";
        public const string RevitName = "Revit";
        public const string StructureName = "Structure";
        public const string ArchitectureName = "Architecture";
        public const string MepName = "MEP";
        public const string EsopName = "ESOP";
        public const string GalriVoName = "GalriVo";
        public const string AsdName = "ASD";
        public const string RobotName = "Robot";
        public const string CbsProName = "CBSPro";
        public const string Civil3DName = "Civil3D";
        public const string InventorName = "Inventor";
        public const string ProductXmlFile = "product.xml";
        /// <summary>
        /// Many keys from here on carry the REX_ prefix, while neighbours such as
        /// SubscriptionIconKey and SubscriptionKey do not. The prefix is part of the value, so it
        /// must be written in full wherever the key is matched.
        /// </summary>
        public const string ProductTrademarksFileKey = "REX_ProductTrademarksFile";
        public const string IconKey = "REX_Icon";
        public const string SubscriptionIconKey = "SubscriptionIcon";
        public const string AboutBitmapKey = "REX_AboutBitmap";
        public const string ProductNameKey = "REX_ProductName";
        public const string ProductSubNameKey = "REX_ProductSubName";
        public const string ProductSubNameDefaultKey = "REX_ProductSubNameDefault";
        public const string UrlKey = "REX_URL";
        public const string FeedbackUrlKey = "REX_FeedbackURL";
        public const string UrlDescriptionKey = "REX_URLDescription";
        public const string ProductObjectKey = "REX_ProductObject";
        public const string OptionsKey = "REX_Options";
        public const string SubscriptionKey = "subscription";
        public const string LanguageResourceKey = "REX_Language";
        public const string AdditionalVersionNameKey = "REX_AdditionalVersionName";
        public const string BitmapAboutKey = "REX_Bitmap_About";
        public const string Bitmap16Key = "REX_Bitmap_16";
        public const string Bitmap32Key = "REX_Bitmap_32";
        /// <summary>
        /// Command names are plain strings, and REFRESH is all upper case, so a case-sensitive
        /// comparison will not match refresh.
        /// </summary>
        public const string RefreshCommand = "REFRESH";
        public const string ManagerHideCommand = "ManagerCommand_Hide";
        /// <summary>
        /// The dot here is part of a single name, not a path separator read by this class.
        /// </summary>
        public const string ExtensionParametersKey = "Extensions.Parameters";
        public const string ParentKey = "REX_Parent";
        public const string ParentCurrentKey = "REX_ParentCurrent";
        public const string RunContextKey = "REX_RunContext";
        public const string VerifySelectionKey = "REX_VerifySelection";
        public const string NoUiKey = "REX_NoUI";
        public const string TemplatePathKey = "REX_TemplatePath";
        public const string NoOverwriteMessageKey = "REX_NoMessageForOverwrite";
        public const string ProductVersionName = "ProductVersion";
        public const string ElementsKey = "Elements";
        public const string ExternalCommandDataKey = "ExternalCommandData";
        public const string MessageKey = "Message";
        public const string Civil3DApplicationKey = "Civil3DApplication";
        public const string Civil3DACadApplicationKey = "Civil3DACadApplication";
        /// <summary>
        /// This is display text containing a space, unlike Civil3DName and Civil3DApplicationKey,
        /// so it suits labels but will not match lookups made with those two keys.
        /// </summary>
        public const string Civil3DDisplayName = "Civil 3D";
        /// <summary>
        /// Same value as GalriVoName above and as CommandNames.GalriVoCommand, so all three
        /// constants produce the identical string and a comparison by value cannot tell them apart.
        /// </summary>
        public const string GalriVoKey = "GalriVo";
        public const string GalriVoAcadKey = "GalriVoACad";
        public const string GalriVoRootKey = "GalriVoRoot";
        public const string BarRexMdbFile = "bar_rex.mdb";
        public const string BarRexImperialMdbFile = "bar_rex_imperial.mdb";
        public const string RobotApplicationKey = "RobotApplication";
        public const string RobotRnfProjectObjectKey = "RobotRnfProjectObject";
        public const string InventorApplicationKey = "InventorApplication";
        public const string RootObjectKey = "RootObject";
        /// <summary>
        /// The RCT keys put a colon between a common prefix and the item name, which gives four
        /// values: RCT:GEOM, RCT:REINF, RCT:FIXED_ON and RCT:FIXED_OFF.
        /// </summary>
        public const string RctGeomKey = "RCT:GEOM";
        public const string RctReinfKey = "RCT:REINF";
        public const string RctFixedOnKey = "RCT:FIXED_ON";
        public const string RctFixedOffKey = "RCT:FIXED_OFF";
        public const string ModuleDescriptionKey = "REX_ModuleDescription";
        public const string VersionInfoKey = "REX_VersionInfo";
        public const string InteractiveCommandQueryKey = "REX_InteractiveCommandQuery";
        public const string InteractiveCommandCallKey = "REX_InteractiveCommandCall";
        /// <summary>
        /// Id and Suffix hold the same strings that UnitSettingsObject writes into its unit data as
        /// literals, so changing these values alone leaves those writes unchanged.
        /// </summary>
        public const string IdKey = "Id";
        public const string IdInterfaceKey = "IdInterface";
        public const string DataKey = "Data";
        public const string SuffixKey = "Suffix";
        /// <summary>
        /// Capitalised Units, as opposed to the lower-case UnitsKey above; InterfaceUnitsKey below
        /// is a separate name again.
        /// </summary>
        public const string UnitsDataKey = "Units";
        public const string InterfaceUnitsKey = "InterfaceUnits";

        #region Getters
        /// <summary>
        /// Gets the name of the extension data
        /// </summary>
        /// <returns>Extension data name</returns>
        public static string GetExtensionDataName()
        {
            // Delegates to ExtensionHost on every call and caches nothing, so the result is
            // whatever the host returns at that moment.
            return ExtensionHost.GetDataName();
        }

        /// <summary>
        /// Gets the name of the extension results
        /// </summary>
        /// <returns>Extension results name</returns>
        public static string GetResultsName()
        {
            // Same pass-through as GetExtensionDataName, here for the results name.
            return ExtensionHost.GetResultsName();
        }

        /// <summary>
        /// Gets the Civil 3D application ProgId
        /// </summary>
        /// <returns>Configured ProgId or the default one</returns>
        public static string GetCivil3DProgId()
        {
            // Initialises the REX configuration from the executing assembly on every call before
            // reading it, so the ProgId below is only read after initialisation in this method.
            Autodesk.REX.Common.REXConfiguration.Initialize(System.Reflection.Assembly.GetExecutingAssembly());
            // A null or empty configured ProgId falls back to the literal below. For example, an
            // empty string in the configuration returns the fallback, while any non-empty text,
            // even a single space, is returned as configured.
            if (string.IsNullOrEmpty(Autodesk.REX.Common.REXConfiguration.Control.Civil3D.ProgId))
            {
                // Fallback ProgId, used only when the configuration supplies nothing.
                return "AeccXUiLand.AeccApplication.8.0";
            }

            // Reads the configured value a second time rather than keeping the first read; both
            // reads follow the same Initialize call.
            return Autodesk.REX.Common.REXConfiguration.Control.Civil3D.ProgId;
        }

        /// <summary>
        /// Gets the name of the CAD proxy
        /// </summary>
        /// <returns>CAD proxy name</returns>
        public static string GetCadProxyName()
        {
            // Pass-through to ExtensionHost, like the other host getters.
            return ExtensionHost.GetCadProxyName();
        }
        #endregion Getters

        /// <summary>
        /// Valid command strings (calls)
        /// </summary>
        public struct CommandNames
        {
            /// <summary>
            /// Civil 3D application name
            /// </summary>
            public const string Civil3DCommand = "Civil3D";

            /// <summary>
            /// Inventor application name
            /// </summary>
            public const string InventorCommand = "Inventor";

            /// <summary>
            /// GalriVo application name
            /// </summary>
            public const string GalriVoCommand = "GalriVo";

            /// <summary>
            /// Interactive  application name
            /// </summary>
            public const string RobotCommand = "Robot";

            /// <summary>
            /// Revit application name
            /// </summary>
            public const string RevitCommand = "Revit";

            /// <summary>
            /// ESOP application name
            /// </summary>
            public const string EsopCommand = "ESOP";

            /// <summary>
            /// CBSPro application name
            /// </summary>
            public const string CbsProCommand = "CBSPro";

            /// <summary>
            /// Operation mode - Clear
            /// </summary>
            public const string OperationClearCommand = "OperationClear";

            /// <summary>
            /// Operation mode - Edit template
            /// </summary>
            public const string OperationEditTemplateCommand = "OperationEditTemplate";

            /// <summary>
            /// ASD Create run context
            /// </summary>
            public const string AsdCreateCommand = "ASDCreate";

            /// <summary>
            /// ASD Modify run context
            /// </summary>
            public const string AsdModifyCommand = "ASDModify";

            /// <summary>
            /// ASD Mcopy run context
            /// </summary>
            public const string AsdMcopyCommand = "ASDMcopy";

            /// <summary>
            /// ASD Update run context
            /// </summary>
            public const string AsdUpdateCommand = "ASDUpdate";

            /// <summary>
            /// ASD Generate run context
            /// </summary>
            public const string AsdGenerateCommand = "ASDGenerate";

            /// <summary>
            /// ASD Formwork run context
            /// </summary>
            public const string AsdFormworkCommand = "ASDFormwork";

            /// <summary>
            /// ASD Create3d run context
            /// </summary>
            public const string AsdCreate3dCommand = "ASDCreate3d";

            /// <summary>
            /// ASD Create3dShape run context
            /// </summary>
            public const string AsdCreate3dShapeCommand = "ASDCreate3dShape";

            /// <summary>
            /// ASD CreateShape run context
            /// </summary>
            public const string AsdCreateShapeCommand = "ASDCreateShape";

            /// <summary>
            /// UI request command
            /// </summary>
            public const string UserInterfaceCommand = "UserInterface";

            /// <summary>
            /// UI API command
            /// </summary>
            public const string ApiInterfaceCommand = "APIInterface";
        }

        /// <summary>
        /// Valid property keys
        /// </summary>
        public struct CommandMetadata
        {
            /// <summary>
            /// Command description key
            /// </summary>
            public const string CommandDescriptionKey = "CommandDescription";

            /// <summary>
            /// Command image key
            /// </summary>
            public const string CommandImageKey = "CommandImage";
        }

        /// <summary>
        /// REX journaling constants
        /// </summary>
        public struct JournalingNames
        {
            /// <summary>
            /// Journaling module name constant
            /// </summary>
            public const string JournalingModuleNameKey = "REXJournalingModuleName";

            /// <summary>
            /// Journaling module data constant
            /// </summary>
            public const string JournalingModuleDataKey = "REXJournalingModuleData";
        }
    }
}
