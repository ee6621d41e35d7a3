/*
 * Wraps a versioned registry helper to resolve engine, module and data paths, languages and
 * cultures, and loads a product's context before a module runs. LoadEngine fills the context's
 * presentation technology, version, product name and language, then calls LoadProduct. LoadProduct
 * goes through LoadProductData and LoadProductXML to read product.xml and fill icons, URL, data
 * and the product object. Settings are read lazily from settings.xml in the Configuration and
 * Resources folders into one static REXSettings that every instance shares; a language or culture
 * change in LoadEngine clears it so the next load rereads it. The first instance built becomes
 * Current, which the static logging helper uses. The class also starts and stops the REX.Service
 * process when UseService is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using System.Diagnostics;

namespace Autodesk.REX.Framework
{
    public class REXEnvironment
    {
        /// <summary>
        /// Static, so names registered through any instance are seen by all of them. Duplicates are
        /// kept, and lookups are case-sensitive.
        /// </summary>
        static private List<String> InternalModuleNames = new List<string>();

        /// <summary>
        /// Values are cast by number to the registry helper's path type, so the members' order and
        /// numbers must match that type. Aliases such as Product, Module, CONFIG and Install take
        /// the number of the member they name.
        /// </summary>
        public enum PathType
        {
            Engine,
            Modules,
            Resources,
            Configuration,
            AssemblyCache,
            Products,
            Components,
            Interop,
            Foundation,
            External,
            Framework,
            SDK,
            SDKSources,
            Data,
            UserModules,
            NetworkModules,
            AppModules,
            Local,
            Program,
            Help,
            REXAPI,
            Product = Products,
            // A module's own folders (under its folder): the user's and the common settings.
            perUser = 21, common = 22,
            Module = Modules,
            CONFIG = Configuration,
            Install = Modules,
        };

        /// <summary>
        /// Registry access for the version given to the constructor. Almost every path, language
        /// and culture query goes through it.
        /// </summary>
        private global::REX.Common.REXRegistry Reg = null;

        /// <summary>
        /// Used when the context asks for the Default presentation technology. It is overwritten
        /// when a context names its own.
        /// </summary>
        private REXPresentationTechnologyType PresentationTechnology;

        #region Static Helper

        /// <summary>
        /// Holds the first REXEnvironment ever built. Later instances do not replace it.
        /// </summary>
        public static REXEnvironment Current { get; private set; }

        /// <summary>
        /// Maps an interface type to the folder and product name used in registry paths. Note
        /// "GalriVo" differs in case from the enum member. Types not listed fall back to the enum
        /// name.
        /// </summary>
        public static string MapTypeForName(REXInterfaceType Type)
        {
            if (Type == REXInterfaceType.Revit) return "Revit";
            else if (Type == REXInterfaceType.ESOP) return "ESOP";
            else if (Type == REXInterfaceType.GALRIVO) return "GalriVo";
            else if (Type == REXInterfaceType.Robot) return "Robot";
            else if (Type == REXInterfaceType.CBSPro) return "CBSPro";
            return Type.ToString();
        }

        #endregion
        #region Constructors

        public REXEnvironment() : this(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString())
        {
        }

        public REXEnvironment(string DedicatedVersionName)
        {
            if (REXEnvironment.Current == null)
            {
                // Only the first instance becomes Current, so ShowLogDialog always works against
                // that one.
                REXEnvironment.Current = this;
            }

            this.UseService = false;
            this.Reg = new global::REX.Common.REXRegistry(DedicatedVersionName);
            this.PresentationTechnology = REXPresentationTechnologyType.Forms;
        }

        public REXEnvironment(string DedicatedVersionName, REXPresentationTechnologyType PresentationTechnology)
        {
            if (REXEnvironment.Current == null)
            {
                REXEnvironment.Current = this;
            }

            this.UseService = false;
            this.Reg = new global::REX.Common.REXRegistry(DedicatedVersionName);
            this.PresentationTechnology = PresentationTechnology;
        }

        #endregion
        #region REXApplication Helper Methods

        /// <summary>
        /// Loads Name.dll from the module's engine folder and starts the class REX.Name.Application
        /// in it. For example, "Foo" gives &lt;folder&gt;Foo.dll and REX.Foo.Application. It
        /// returns null if the file is missing or loading fails.
        /// </summary>
        public REXApplicationInstance LoadStandardExtension(string Name)
        {
            string PE_Dir = GetModulePath(REXEnvironment.PathType.Engine, Name);
            // Plain concatenation, so the folder from the registry must end with a separator.
            string PE_Dll = PE_Dir + Name + ".dll";
            if (File.Exists(PE_Dll) == true)
            {
                REXApplicationInstance Ret = new REXApplicationInstance();
                if (Ret.LoadExtension(PE_Dll, "REX." + Name + ".Application") == true)
                {
                    return Ret;
                }
                return null;
            }
            return null;
        }

        #endregion
        #region REXEngine Helper Methods

        public string GetEngineVersion()
        {
            return this.Reg.GetEngineVersion();
        }

        public string GetUserLocation()
        {
            return GetUserLocation(true, false);
        }

        public string GetUserLocationModules(bool external = false)
        {
            return this.Reg.GetUserLocationModules(external);
        }

        public string GetUserLocation(bool Version, bool Resources)
        {
            return this.Reg.GetUserLocation(Version, Resources);
        }

        public string GetCommonDataLocation()
        {
            return GetCommonDataLocation(true, false);
        }

        /// <summary>
        /// Builds a folder under the public profile on NT 6 or later, and under the common
        /// application data folder otherwise. For example, with both flags true the result is
        /// &lt;base&gt;\Autodesk\REX\&lt;engine version&gt;\&lt;resources name&gt;.
        /// </summary>
        public string GetCommonDataLocation(bool Version, bool Resources)
        {
            string APP_PATH = string.Empty;
            bool IS_WIN_NT = (Environment.OSVersion.Platform == PlatformID.Win32NT);
            bool IS_WIN_NT6 = (Environment.OSVersion.Version.Major >= 6);
            if (IS_WIN_NT && IS_WIN_NT6)
            {
                APP_PATH = Environment.ExpandEnvironmentVariables("%PUBLIC%");
            }
            else
            {
                APP_PATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            APP_PATH += "\\Autodesk\\REX";
            if (Version == true)
            {
                APP_PATH += "\\" + GetEngineVersion();
            }
            if (Resources == true)
            {
                APP_PATH += "\\" + this.GetResourcesName();
            }

            // CreateDirectory creates every missing folder along the path and returns the path
            // unchanged. An empty string is returned only if the folder still does not exist
            // afterwards.
            if (Directory.CreateDirectory(APP_PATH).Exists == true)
            {
                return APP_PATH;
            }
            else
            {
                return "";
            }
        }

        public int GetLanguage()
        {
            return this.Reg.GetLanguage();
        }

        public void SetLanguage(int Lang)
        {
            this.Reg.SetLanguage(Lang);
        }

        public string GetCultureInfo()
        {
            return this.Reg.GetCultureInfo();
        }

        public string GetCultureInfo(bool ForLanguage)
        {
            return this.Reg.GetCultureInfo(ForLanguage);
        }

        public void SetCultureInfo(string CultureInfo)
        {
            this.Reg.SetCultureInfo(CultureInfo);
        }

        public string GetResourcesName()
        {
            return this.Reg.GetResourcesName();
        }

        public string GetVersionName()
        {
            return this.Reg.GetVersionName();
        }

        public string GetDocumentsLocation()
        {
            return this.Reg.GetDocumentsPath();
        }

        public void SetDocumentsLocation(string Location)
        {
            this.Reg.SetDocumentsPath(Location);
        }

        /// <summary>
        /// The enum value is passed by number; see PathType.
        /// </summary>
        public string GetPath(PathType Path)
        {
            return this.Reg.GetPath((global::REX.Common.REXRegistry.RegPathType)Path);
        }

        public string GetPath(PathType Path, string ContextName)
        {
            return this.Reg.GetPath((global::REX.Common.REXRegistry.RegPathType)Path, ContextName);
        }

        public string GetModulePath(PathType Path, string ModuleName)
        {
            return this.Reg.GetModulePath((global::REX.Common.REXRegistry.RegPathType)Path, ModuleName);
        }

        public void RegisterModulePath(string moduleName, string path)
        {
            this.Reg.RegisterModulePath(moduleName, path);
        }

        /// <summary>
        /// Records a name in the shared static list. Nothing here removes names again.
        /// </summary>
        public void RegisterInternalModuleName(string moduleName)
        {
            InternalModuleNames.Add(moduleName);
        }

        public bool IsInternalModule(string moduleName)
        {
            return InternalModuleNames.Contains(moduleName);
        }

        public string GetUserModulePath(PathType Path, string ModuleName)
        {
            return this.Reg.GetUserModulePath((global::REX.Common.REXRegistry.RegPathType)Path, ModuleName);
        }

        public string[] GetUserModulesPaths()
        {
            return this.Reg.GetUserModulesPaths();
        }

        public Dictionary<string, string> GetAllModulesList()
        {
            return this.Reg.GetAllModulesList();
        }

        public Dictionary<string, string> FindREXModules(string Path)
        {
            return this.Reg.FindREXModules(Path);
        }

        #endregion
        #region Logging

        /// <summary>
        /// Shows a message through the service assembly's event-log dialog, loaded by reflection.
        /// It does nothing when Current is unset, or when the user registry value
        /// DoNotShowExceptionMessage is the integer 1. Every exception is swallowed, so logging
        /// never throws back to the caller.
        /// </summary>
        public static void ShowLogDialog(string message)
        {
            if (REXEnvironment.Current == null)
            {
                return;
            }

            try
            {
                object value = REXEnvironment.Current.GetRegistryData("DoNotShowExceptionMessage");
                if ((value != null) && (value is int) && ((int)REXEnvironment.Current.GetRegistryData("DoNotShowExceptionMessage") == 1))
                {
                    return;
                }

                var assembly = Assembly.LoadFrom(REXEnvironment.Current.GetPath(REXEnvironment.PathType.Engine) + "REX.Service.exe");
                if (assembly != null)
                {
                    // The second argument ignores case when looking up the type name.
                    object exceptionLogger = assembly.CreateInstance("REX.Service.AREXEventLogHandler", true);
                    if (exceptionLogger != null)
                    {
                        object[] parameters = new object[] { message };
                        exceptionLogger.GetType().InvokeMember("ShowDialog", BindingFlags.InvokeMethod, null, exceptionLogger, parameters);
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region REXEnvironment Settings for Use Service

        /// <summary>
        /// Opens the versioned engine user key, creating it if it is missing, and releases it after
        /// the single write.
        /// </summary>
        public void SetRegistryData(string name, object value)
        {
            using (var key = this.GetEngineUserKey(true, true))
                key.SetValue(name, value);
        }

        public object GetRegistryData(string name)
        {
            using (var key = this.GetEngineUserKey(true, true))
                return key.GetValue(name);
        }

        public bool UseService { get; set; }

        /// <summary>
        /// Ends any running REX.Service processes before starting a new one, so a single fresh
        /// instance is left. A start failure is logged and not thrown.
        /// </summary>
        public void StartService()
        {
            if (this.UseService == true)
            {
                this.StopService();

                string REX_SERVICE_BIN = this.GetPath(PathType.Engine) + "REX.Service.exe";
                try
                {
                    Process.Start(REX_SERVICE_BIN);
                }
                catch (Exception)
                {
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eSERVICE_START_FAIL, REX_SERVICE_BIN);
                }
            }
        }

        public void StopService()
        {
            if (this.UseService == true)
            {
                // Each running process is ended and its local handle freed. Errors are logged and
                // never rethrown.
                Process[] PP = Process.GetProcessesByName("REX.Service");
                try
                {
                    if (PP.Length > 0)
                    {
                        foreach (Process P in PP)
                        {
                            // The wait makes sure the process has ended before the handle is
                            // closed and a new service is started.
                            P.Kill();
                            P.WaitForExit();
                            P.Close();
                        }
                    }
                }
                catch (Exception)
                {
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eSERVICE_STOP_FAIL);
                }
            }
        }

        #endregion

        /// <summary>
        /// Prepares the context in a fixed order: presentation technology, engine version, version
        /// name, product name, language and culture, then the engine path, and finally the product.
        /// An exception in the language block is logged with the last Step reached and returns
        /// false. LoadProduct's result does not change the value returned.
        /// </summary>
        public bool LoadEngine(ref REXContext Context)
        {
            // Records the stage reached, so a logged failure names it.
            string Step = "";
            // A Default request takes this environment's technology. Any other value replaces this
            // environment's own for later calls.
            if (Context.Control.PresentationTechnology == REXPresentationTechnologyType.Default)
            {
                Context.Control.PresentationTechnology = this.PresentationTechnology;
            }
            else
            {
                this.PresentationTechnology = Context.Control.PresentationTechnology;
            }

            Step = "Step: EngineVersion";
            // The registry's engine version changes only when the context gives a non-empty value.
            if ((Context.Control.EngineVersion != "") && (Context.Control.EngineVersion != null))
            {
                this.Reg.EngineVersion = Context.Control.EngineVersion;
            }

            if (string.IsNullOrEmpty(Context.Product.VersionName) == true)
            {
                if (string.IsNullOrEmpty(this.GetVersionName()) == false)
                {
                    Context.Product.VersionName = this.GetVersionName();
                }
            }

            string ProductName = MapTypeForName(Context.Product.Type);
            if (Context.Product.Data.ContainsKey("REX_ProductSubName") == true)
            {
                string SubName = Context.Product.Data["REX_ProductSubName"];
                if (string.IsNullOrEmpty(SubName) == false)
                {
                    // Upper-cases only the first letter of the sub-name. For example, "Revit" with
                    // sub-name "structure" gives "RevitStructure", which then selects the registry
                    // entries.
                    SubName = SubName[0].ToString().ToUpper() + SubName.Remove(0, 1);
                    ProductName += SubName;
                }
            }
            this.Reg.ProductName = ProductName;

            try
            {
                Step = "Step: GetLanguage";
                // Language numbers are preferred over culture names, and -1 means not given. Each
                // branch derives the missing one of the two values through the resources manager,
                // then stores the culture.
                if (Context.Control.Language != -1)
                {
                    // priority to Context.Control.Language
                    this.Reg.Language = Context.Control.Language;
                    Context.Control.CultureInfoName = this.Reg.CultureInfo = Autodesk.Common.AResourcesControl.Manager.GetCultureInfoName(this.Reg.Language);
                    this.SetCultureInfo(Context.Control.CultureInfoName);
                }
                else if (string.IsNullOrEmpty(Context.Control.CultureInfoName) == false)
                {
                    // priority to Context.Control.CultureInfoName
                    this.Reg.CultureInfo = Context.Control.CultureInfoName;
                    Context.Control.Language = this.Reg.Language = Autodesk.Common.AResourcesControl.Manager.GetLanguage(this.Reg.CultureInfo);
                    this.SetCultureInfo(Context.Control.CultureInfoName);
                }
                else
                {
                    // if there is no context data, use last values
                    Context.Control.Language = GetLanguage();
                    Context.Control.CultureInfoName = GetCultureInfo();
                    if (Context.Control.Language == -1)
                    {
                        Context.Control.Language = GetLanguage();
                    }
                    if (Context.Control.CultureInfoName == "")
                    {
                        Context.Control.CultureInfoName = GetCultureInfo();
                    }
                }

                // If neither value could be found, language 1 and "en-US" are written to both the
                // registry helper and the context.
                if ((Context.Control.Language == -1) && (Context.Control.CultureInfoName == ""))
                {
                    // use default one
                    this.Reg.Language = Context.Control.Language = 1;
                    this.Reg.CultureInfo = Context.Control.CultureInfoName = "en-US";
                }

                // When language or culture differ from the previous load, the cached static
                // settings are dropped, so the next LoadSettings reads them again.
                if ((this.Reg.OldCultureInfo != this.Reg.CultureInfo) || (this.Reg.OldLanguage != this.Reg.Language))
                {
                    this.Reg.OldCultureInfo = this.Reg.CultureInfo;
                    this.Reg.OldLanguage = this.Reg.Language;
                    REXEnvironment.SettingsRef = null;
                }

                string resPath = GetPath(REXEnvironment.PathType.Engine);
                // Added only when missing, so a path the caller supplied is kept.
                if (Context.Control.References.ContainsKey("REX_EnginePath") == false)
                {
                    Context.Control.References.Add("REX_EnginePath", resPath);
                }
            }
            catch (Exception Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eENGINE_LOAD_ENGINE, Step, Ex);
                return false;
            }

            this.LoadProduct(ref Context);

            return true;
        }

        /// <summary>
        /// Fills the context's product entries from product.xml. It returns false if the data
        /// cannot be loaded or an exception occurs. Failing to load the information assembly does
        /// not make it fail.
        /// </summary>
        public bool LoadProduct(ref REXContext Context)
        {
            try
            {
                REXProductData ProductData = new REXProductData();
                // Starts Class and Library empty, so the check below skips creating the object
                // when product.xml has no Object entry.
                ProductData.Object.Class = "";
                ProductData.Object.Library = "";
                if (string.IsNullOrEmpty(Context.Product.VersionName) == true)
                {
                    Context.Product.VersionName = this.Reg.DedicatedVersionName;
                }
                if (this.LoadProductData(ref Context, ref ProductData) == false)
                {
                    return false;
                }
                // LoadProductData has normally stored the mapped name here already. The enum-name
                // fallback covers the Unknown and Common types, for which nothing is stored.
                string ProductName = REXContext.GetObject("REX_ProductName", Context.Product.Data);
                if (ProductName == "")
                {
                    ProductName = Context.Product.Type.ToString();
                }

                if ((ProductData.Object.Class != "") && (ProductData.Object.Library != ""))
                {
                    // The library is loaded from the engine folder for that product name, and the
                    // resulting object is stored under REX_ProductObject. A null result stores
                    // nothing.
                    object Class = REXApplicationCaller.CreateAssemblyClass((this.GetPath(REXEnvironment.PathType.Engine, ProductName)) + ProductData.Object.Library, ProductData.Object.Class);
                    if (Class != null)
                    {
                        Context.Product.References.Set("REX_ProductObject", Class);
                    }
                }

                Context.Product.Resources.Set("REX_Icon", ProductData.Icon);

                Context.Product.Resources.Set("REX_AboutBitmap", ProductData.About);

                Context.Product.Data.Set("REX_URL", ProductData.URL);

                // Copies every Data entry from product.xml into the context's product data.
                if (ProductData.Data != null)
                {
                    foreach (string Key in ProductData.Data.Keys)
                    {
                        Context.Product.Data.Set(Key, ProductData.Data[Key]);
                    }
                }

                if (ProductData.Information != "")
                {
                    try
                    {
                        Assembly A = System.Reflection.Assembly.LoadFrom((this.GetPath(REXEnvironment.PathType.Engine, ProductName)) + ProductData.Information);
                        if ( A != null )
                        {
                            Context.Product.Data.Set("ProductVersion", A.GetName().Version.Major.ToString() + "." + A.GetName().Version.Minor.ToString());
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eENGINE_LOAD_PRODUCT, Ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the product's configuration folder and parses product.xml from it. It returns true
        /// without reading anything when no product name is given and the type is Unknown or
        /// Common. A missing folder or file is logged as a warning and returns false.
        /// </summary>
        public bool LoadProductData(ref REXContext Context, ref REXProductData ProductData)
        {
            try
            {
                string ProductName = REXContext.GetObject("REX_ProductName", Context.Product.Data);
                if ((ProductName == "") || (ProductName == null))
                {
                    if ((Context.Product.Type == REXInterfaceType.Unknown) || (Context.Product.Type == REXInterfaceType.Common))
                    {
                        // no data provided to pick right product, so not going further
                        return true;
                    }

                    // Stores the mapped name back, so later readers of REX_ProductName see it.
                    ProductName = MapTypeForName(Context.Product.Type);
                    Context.Product.Data.Set("REX_ProductName", ProductName);
                }
                if ((ProductName == "") || (ProductName == null))
                {
                    return false;
                }

                string Configuration = this.GetPath(REXEnvironment.PathType.Configuration, ProductName);
                if (Configuration == "")
                {
                    global::REX.Common.REXLogger.Set("Engine");
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXWarnings.WarningCode.eENGINE_PRODUCT_NOINFO, ProductName + "\n" + Environment.StackTrace);
                    return false;
                }

                string ProductXML = Configuration + "\\product.xml";
                if (File.Exists(ProductXML) == false)
                {
                    global::REX.Common.REXLogger.Set("Engine");
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXWarnings.WarningCode.eENGINE_PRODUCT_NOINFO, ProductName + " / " + ProductXML + "\n" + Environment.StackTrace);
                    return false;
                }

                return this.LoadProductXML(ProductXML, ref ProductData);
            }
            catch (Exception Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log("Load product xml data exception!", Ex);
                return false;
            }
        }

        /// <summary>
        /// Loads settings once per process into the static SettingsRef. Configuration is read
        /// first, and Resources only if that succeeds. The object is assigned before parsing, so
        /// the parsers can add to it. It stays assigned even when loading fails, so a later call
        /// without ReLoad returns true and does not try again.
        /// </summary>
        public bool LoadSettings()
        {
            if (REXEnvironment.SettingsRef != null)
            {
                return true;
            }
            REXEnvironment.SettingsRef = new REXSettings();
            return LoadSettings(GetPath(REXEnvironment.PathType.Configuration)) && LoadSettings(GetPath(REXEnvironment.PathType.Resources));
        }

        /// <summary>
        /// Passing true drops the cached settings first, so both XML files are read again.
        /// </summary>
        public bool LoadSettings(bool ReLoad)
        {
            if (ReLoad == true)
            {
                // force reload
                REXEnvironment.SettingsRef = null;
            }

            return this.LoadSettings();
        }

        /// <summary>
        /// Reads settings.xml from one folder. An empty folder path, a missing file or an exception
        /// is logged and returns false.
        /// </summary>
        private bool LoadSettings(string Folder)
        {
            try
            {
                string Configuration = Folder;
                if (Configuration == "")
                {
                    global::REX.Common.REXLogger.Set("Engine");
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eENGINE_BAD_ENV, Environment.StackTrace);
                    return false;
                }

                string SettingsXML = Configuration + "\\settings.xml";
                if (File.Exists(SettingsXML) == false)
                {
                    global::REX.Common.REXLogger.Set("Engine");
                    global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.ePREFS_LOAD_UNITS, SettingsXML + "\n" + Environment.StackTrace);
                    return false;
                }

                return LoadSettingsXML(SettingsXML);
            }
            catch (Exception Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log("Load settings xml data exception!", Ex);
                return false;
            }
        }

        private Microsoft.Win32.RegistryKey GetEngineKey()
        {
            return this.Reg.GetEngineKey();
        }

        private Microsoft.Win32.RegistryKey GetEngineKey(bool Version)
        {
            return this.Reg.GetEngineKey(Version);
        }

        private Microsoft.Win32.RegistryKey GetEngineUserKey()
        {
            return this.Reg.GetEngineUserKey();
        }

        private Microsoft.Win32.RegistryKey GetEngineUserKey(bool Version, bool Create)
        {
            return this.Reg.GetEngineUserKey(Version, Create);
        }

        #region Settings

        /// <summary>
        /// Static, so every REXEnvironment shares one settings object, and clearing it affects them
        /// all.
        /// </summary>
        private static REXSettings SettingsRef = null;
        public REXSettings Settings
        {
            get
            {
                return SettingsRef;
            }
        }

        #endregion
        #region Hardware Architecture

        /// <summary>
        /// On a 64-bit system, tries three candidates in order. For example, for C:\Program Files
        /// (x86)\R\a.dll it tries the lowercased c:\program files\r\a.dll, then ...\x64\a.dll, then
        /// ...\ax64.dll. The first existing file is returned. Otherwise, or on 32-bit, the path is
        /// returned unchanged.
        /// </summary>
        public static string LocateModuleX86X64(string FullPath)
        {
            if (global::REX.Common.REXVersionControl.IsX64Architecture == true)
            {
                string New_Path = "";
                if (FullPath.ToLower().IndexOf("\\program files (x86)\\") >= 0)
                {
                    // The candidate and any path returned from this branch are in lower case.
                    New_Path = FullPath.ToLower().Replace("\\program files (x86)\\", "\\program files\\");
                    if (File.Exists(New_Path) == true)
                    {
                        return New_Path;
                    }
                }

                New_Path = Path.Combine(Path.Combine(Path.GetDirectoryName(FullPath), "x64"), Path.GetFileName(FullPath));
                if (File.Exists(New_Path) == true)
                {
                    return New_Path;
                }

                New_Path = Path.Combine(Path.GetDirectoryName(FullPath), Path.GetFileNameWithoutExtension(FullPath) + "x64" + Path.GetExtension(FullPath));
                if (File.Exists(New_Path) == true)
                {
                    return New_Path;
                }
            }
            return FullPath;
        }

        #endregion
        #region Product XML

        /// <summary>
        /// Parses only top-level elements named REXProduct. Only XML parse errors are caught and
        /// logged here. File errors reach the caller's handler.
        /// </summary>
        private bool LoadProductXML(string FileName, ref REXProductData ProductData)
        {
            try
            {
                System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();

                XMLDoc.Load(FileName);
                if (XMLDoc.HasChildNodes == true)
                {
                    for (int Count = 0; Count < XMLDoc.ChildNodes.Count; Count++)
                    {
                        if (XMLDoc.ChildNodes[Count].Name == "REXProduct")
                        {
                            if (this.ParseProductXMLNode(XMLDoc.ChildNodes[Count], ref ProductData) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (System.Xml.XmlException Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eXML_PARSER_FATAL, Ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the node against each known tag and then walks its children recursively, so tags
        /// are found at any depth. When a tag repeats, the last one read wins for Object, Icon,
        /// About, URL and Information.
        /// </summary>
        private bool ParseProductXMLNode(System.Xml.XmlNode Node, ref REXProductData ProductData)
        {
            try
            {
                if (global::REX.Common.XML.REXXML.IsNode(Node, "Object"))
                {
                    // The type is reset on each Object node. Any value other than Assembly or COM
                    // leaves it as None.
                    ProductData.Object.Type = REXProductObjectType.None;
                    System.Xml.XmlAttribute Att = Node.Attributes["Type"];
                    if (Att != null)
                    {
                        if (Att.Value == "Assembly")
                        {
                            ProductData.Object.Type = REXProductObjectType.Assembly;
                        }
                        if (Att.Value == "COM")
                        {
                            ProductData.Object.Type = REXProductObjectType.COM;
                        }
                    }
                    Att = Node.Attributes["Library"];
                    if (Att != null)
                    {
                        ProductData.Object.Library = Att.Value;
                    }
                    Att = Node.Attributes["Class"];
                    if (Att != null)
                    {
                        ProductData.Object.Class = Att.Value;
                    }
                }
                if (global::REX.Common.XML.REXXML.IsNode(Node, "Icon"))
                {
                    System.Xml.XmlAttribute Att = Node.Attributes["Name"];
                    if (Att != null)
                    {
                        ProductData.Icon = Att.Value;
                    }
                }

                if (global::REX.Common.XML.REXXML.IsNode(Node, "About"))
                {
                    System.Xml.XmlAttribute Att = Node.Attributes["Name"];
                    if (Att != null)
                    {
                        ProductData.About = Att.Value;
                    }
                }

                if (global::REX.Common.XML.REXXML.IsNode(Node, "URL"))
                {
                    System.Xml.XmlAttribute Att = Node.Attributes["Name"];
                    if (Att != null)
                    {
                        ProductData.URL = Att.Value;
                    }
                }

                if (global::REX.Common.XML.REXXML.IsNode(Node, "Information"))
                {
                    System.Xml.XmlAttribute Att = Node.Attributes["Library"];
                    if (Att != null)
                    {
                        ProductData.Information = Att.Value;
                    }
                }

                // Each Data node adds one pair, its Name attribute to its Object attribute,
                // creating the dictionary the first time one appears.
                if (global::REX.Common.XML.REXXML.IsNode(Node, "Data"))
                {
                    if (ProductData.Data == null)
                    {
                        ProductData.Data = new Dictionary<string, string>();
                    }

                    ProductData.Data.Set(
                        global::REX.Common.XML.REXXML.GetAttributeAsString(Node, "Name"),
                        global::REX.Common.XML.REXXML.GetAttributeAsString(Node, "Object"));
                }

                if (Node.HasChildNodes == true)
                {
                    for (int Count = 0; Count < Node.ChildNodes.Count; Count++)
                    {
                        if (this.ParseProductXMLNode(Node.ChildNodes[Count], ref ProductData) == false)
                        {
                            return false;
                        }
                    }
                }
            }
            catch (System.Xml.XmlException Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log(global::REX.Common.REXErrors.ErrorCode.eXML_PARSER_FATAL, Ex);
                return false;
            }
            return true;
        }
        
        #endregion
        #region Settings XML

        /// <summary>
        /// Accepts settings only under a top-level ROXML element. Its content is added to the
        /// shared static settings, so each file read adds to the previous one.
        /// </summary>
        private bool LoadSettingsXML(string FullPath)
        {
            try
            {
                System.Xml.XmlDocument XMLDoc = new System.Xml.XmlDocument();
                XMLDoc.Load(FullPath);

                if (XMLDoc.HasChildNodes == true)
                {
                    for (int Count = 0; Count < XMLDoc.ChildNodes.Count; Count++)
                    {
                        if (XMLDoc.ChildNodes[Count].Name == "ROXML")
                        {
                            if (this.ParseSettingsXMLROXML(XMLDoc.ChildNodes[Count]) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            catch (System.Xml.XmlException Ex)
            {
                global::REX.Common.REXLogger.Set("Engine");
                global::REX.Common.REXLogger.Log("Parse settings xml data exception!", Ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks only the direct children of ROXML and parses each child named settings.
        /// </summary>
        private bool ParseSettingsXMLROXML(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes == true)
            {
                for (int Count = 0; Count < Node.ChildNodes.Count; Count++)
                {
                    if (Node.ChildNodes[Count].Name == "settings")
                    {
                        if (this.ParseSettingsXMLSettings(Node.ChildNodes[Count]) == false)
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        private bool ParseSettingsXMLSettings(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes == true)
            {
                for (int Count = 0; Count < Node.ChildNodes.Count; Count++)
                {
                    if (Node.ChildNodes[Count].Name == "languages")
                    {
                        string tmpList = global::REX.Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[Count], "list");
                        if ((tmpList != null) && (tmpList != ""))
                        {
                            // Splits on semicolons without trimming. For example, "en;fr" adds two
                            // entries, and a trailing semicolon adds an empty one.
                            string[] tmpSplit = tmpList.Split(';');
                            foreach (string tmpItem in tmpSplit)
                            {
                                REXEnvironment.SettingsRef.Languages.Add(tmpItem);
                            }
                        }
                    }
                    if (Node.ChildNodes[Count].Name == "regionals")
                    {
                        if (this.ParseSettingsRegionals(Node.ChildNodes[Count]) == false)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds one REXRegional from each regional child's attributes and appends it. No
        /// duplicates are checked, so a regional found in both folders appears twice.
        /// </summary>
        private bool ParseSettingsRegionals(System.Xml.XmlNode Node)
        {
            if (Node.HasChildNodes == true)
            {
                for (int Count = 0; Count < Node.ChildNodes.Count; Count++)
                {
                    if (Node.ChildNodes[Count].Name == "regional")
                    {
                        REXRegional R = new REXRegional();
                        R.Country = global::REX.Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[Count], "country");
                        R.Language = global::REX.Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[Count], "language");
                        R.Name = global::REX.Common.XML.REXXML.GetAttributeAsString(Node.ChildNodes[Count], "name");
                        R.CountryCode = global::REX.Common.XML.REXXML.GetAttributeAsInteger(Node.ChildNodes[Count], "countrycode");
                        R.LCID = global::REX.Common.XML.REXXML.GetAttributeAsInteger(Node.ChildNodes[Count], "LCID");
                        R.Supported = global::REX.Common.XML.REXXML.GetAttributeAsBool(Node.ChildNodes[Count], "supported");

                        REXEnvironment.SettingsRef.Regionals.Add(R);
                    }
                }
            }

            return true;
        }
        #endregion
    }

    /// <summary>
    /// Pairs an event type with an optional payload. The one-argument constructor leaves the
    /// payload null.
    /// </summary>
    public class REXEvent
    {
        public REXEvent(REXEventType eventType)
            : this(eventType, null)
        {
        }

        public REXEvent(REXEventType eventType, object eventObject)
        {
            Event = eventType;
            EventObject = eventObject;
        }
        public object EventObject { get; set; }

        public REXEventType Event { get; set; }
    }
}
