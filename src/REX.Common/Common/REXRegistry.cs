using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace REX.Common
{
    /// <summary>
    /// Registry access of the framework, one version of it at a time.
    /// Machine key SOFTWARE\Autodesk\REX\&lt;version&gt; (a value the machine key lacks is read from the
    /// current user's key of the same path): value VersionName, subkey Directories with one value per path type
    /// (Engine, Modules, Resources, Configuration, ...), subkey Contexts\&lt;product&gt; with the paths
    /// that differ for one product.
    /// User key Software\Autodesk\REX\&lt;version&gt;: values Language, CultureInfo and Documents, subkey
    /// UserModules with one value per module registered outside the modules folder (name = folder).
    /// Every folder returned ends with a directory separator, or is "" when it is not registered.
    /// </summary>
    public class REXRegistry
    {
        /// <summary>
        /// The first members keep the order of REXEnvironment.PathType, which is cast to this type.
        /// </summary>
        public enum RegPathType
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
            // A module's own folders (under its folder): the user's and the common settings.
            perUser,
            common,
        };

        public const string RootKey = "SOFTWARE\\Autodesk\\REX";
        public const string DirectoriesKey = "Directories";
        public const string ContextsKey = "Contexts";
        public const string UserModulesKey = "UserModules";

        private static string OldCultureInfoVal = null;
        private static int OldLanguageVal = -1;

        public REXRegistry(string DedicatedVersionName)
        {
            // An empty name (a context whose version name was never set) means this generation.
            if (string.IsNullOrEmpty(DedicatedVersionName))
            {
                DedicatedVersionName = REXConst.ENG_DedicatedVersionName;
            }
            this.DedicatedVersionName = DedicatedVersionName;
            this.EngineVersion = DedicatedVersionName;
            this.ProductName = "";
            this.Language = -1;
            this.CultureInfo = "";
        }

        public string DedicatedVersionName { get; private set; }

        /// <summary>
        /// The version whose keys are read; the dedicated version until a context names another.
        /// </summary>
        public string EngineVersion { get; set; }

        public string ProductName { get; set; }

        public int Language { get; set; }

        public string CultureInfo { get; set; }

        /// <summary>
        /// The language and culture the shared settings were last loaded for, in this process.
        /// </summary>
        public string OldCultureInfo
        {
            get { return OldCultureInfoVal; }
            set { OldCultureInfoVal = value; }
        }

        public int OldLanguage
        {
            get { return OldLanguageVal; }
            set { OldLanguageVal = value; }
        }

        #region keys

        public RegistryKey GetEngineKey()
        {
            return GetEngineKey(true);
        }

        /// <summary>
        /// Opens the machine key (read only), or the user key of the same path when the machine has
        /// none; null when neither exists.
        /// </summary>
        public RegistryKey GetEngineKey(bool Version)
        {
            string Name = Version ? RootKey + "\\" + EngineVersion : RootKey;
            RegistryKey Key = null;
            try
            {
                Key = Registry.LocalMachine.OpenSubKey(Name);
            }
            catch (Exception)
            {
            }
            if (Key == null)
            {
                Key = Registry.CurrentUser.OpenSubKey(Name);
            }
            return Key;
        }

        public RegistryKey GetEngineUserKey()
        {
            return GetEngineUserKey(true, false);
        }

        public RegistryKey GetEngineUserKey(bool Version, bool Create)
        {
            string Name = Version ? RootKey + "\\" + EngineVersion : RootKey;
            if (Create)
            {
                return Registry.CurrentUser.CreateSubKey(Name);
            }
            return Registry.CurrentUser.OpenSubKey(Name, true);
        }

        /// <summary>
        /// A value of the machine key, else of the user key of the same path.
        /// </summary>
        private object GetEngineValue(string SubKey, string Name)
        {
            string Path = RootKey + "\\" + EngineVersion + (string.IsNullOrEmpty(SubKey) ? "" : "\\" + SubKey);
            object Value = null;
            try
            {
                Value = ReadValue(Registry.LocalMachine, Path, Name);
            }
            catch (Exception)
            {
            }
            return Value ?? ReadValue(Registry.CurrentUser, Path, Name);
        }

        private static object ReadValue(RegistryKey Root, string Path, string Name)
        {
            using (RegistryKey Key = Root.OpenSubKey(Path))
            {
                return Key == null ? null : Key.GetValue(Name);
            }
        }

        private object GetUserValue(string Name)
        {
            using (RegistryKey Key = GetEngineUserKey(true, false))
            {
                return Key == null ? null : Key.GetValue(Name);
            }
        }

        private void SetUserValue(string Name, object Value)
        {
            using (RegistryKey Key = GetEngineUserKey(true, true))
            {
                Key.SetValue(Name, Value);
            }
        }

        #endregion
        #region version, language

        public string GetEngineVersion()
        {
            return EngineVersion;
        }

        /// <summary>
        /// The registered version name, or the version itself when none is registered.
        /// </summary>
        public string GetVersionName()
        {
            string Name = GetEngineValue(null, "VersionName") as string;
            if (string.IsNullOrEmpty(Name))
            {
                return EngineVersion;
            }
            return Name;
        }

        /// <summary>
        /// The user's language, else the one of the user's culture, else the machine's; -1 when
        /// none is stored.
        /// </summary>
        public int GetLanguage()
        {
            object Value = GetUserValue("Language") ?? GetEngineValue(null, "Language");
            if (Value is int)
            {
                return (int)Value;
            }
            if (Value != null && int.TryParse(Value.ToString(), out int Parsed))
            {
                return Parsed;
            }
            string Culture = GetCultureInfo();
            if (Culture != "")
            {
                return Autodesk.Common.AResourcesControl.Manager.GetLanguage(Culture);
            }
            return -1;
        }

        public void SetLanguage(int Lang)
        {
            SetUserValue("Language", Lang);
        }

        /// <summary>
        /// The user's culture name, else the machine's; "" when none is stored.
        /// </summary>
        public string GetCultureInfo()
        {
            string Culture = (GetUserValue("CultureInfo") ?? GetEngineValue(null, "CultureInfo")) as string;
            return Culture ?? "";
        }

        /// <summary>
        /// ForLanguage gives the culture of the stored language number instead of the stored
        /// culture name.
        /// </summary>
        public string GetCultureInfo(bool ForLanguage)
        {
            if (ForLanguage)
            {
                int Lang = GetLanguage();
                if (Lang != -1)
                {
                    return Autodesk.Common.AResourcesControl.Manager.GetCultureInfoName(Lang);
                }
            }
            return GetCultureInfo();
        }

        public void SetCultureInfo(string CultureInfo)
        {
            SetUserValue("CultureInfo", CultureInfo ?? "");
        }

        /// <summary>
        /// The name of the language resources (help files, localized folders): the culture name,
        /// English when none is set.
        /// </summary>
        public string GetResourcesName()
        {
            string Culture = string.IsNullOrEmpty(CultureInfo) ? GetCultureInfo() : CultureInfo;
            return Culture == "" ? "en-US" : Culture;
        }

        #endregion
        #region folders

        private static string WithSeparator(string Folder)
        {
            if (string.IsNullOrEmpty(Folder))
            {
                return "";
            }
            if (Folder.EndsWith("\\") || Folder.EndsWith("/"))
            {
                return Folder;
            }
            return Folder + Path.DirectorySeparatorChar;
        }

        public string GetDocumentsPath()
        {
            string Folder = GetUserValue("Documents") as string;
            if (string.IsNullOrEmpty(Folder))
            {
                Folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            return Folder;
        }

        public void SetDocumentsPath(string Location)
        {
            SetUserValue("Documents", Location ?? "");
        }

        /// <summary>
        /// &lt;application data&gt;\Autodesk\REX[\version][\resources name], created when missing.
        /// </summary>
        public string GetUserLocation(bool Version, bool Resources)
        {
            string Folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk"), "REX");
            if (Version)
            {
                Folder = Path.Combine(Folder, EngineVersion);
            }
            if (Resources)
            {
                Folder = Path.Combine(Folder, GetResourcesName());
            }
            Directory.CreateDirectory(Folder);
            return Folder;
        }

        /// <summary>
        /// The user's own modules folder (External for the external ones), with a separator.
        /// </summary>
        public string GetUserLocationModules(bool external)
        {
            return WithSeparator(Path.Combine(GetUserLocation(true, false), external ? "External" : "Modules"));
        }

        /// <summary>
        /// A registered folder of the installation. The user module types are the user's modules
        /// folder; the network modules fall back to the modules folder when no network folder is
        /// registered; the application and local modules are the modules folder.
        /// </summary>
        public string GetPath(RegPathType Path)
        {
            switch (Path)
            {
                case RegPathType.UserModules:
                    return GetUserLocationModules(false);
                case RegPathType.NetworkModules:
                    string Network = WithSeparator(GetEngineValue(DirectoriesKey, Path.ToString()) as string);
                    return Network != "" ? Network : GetPath(RegPathType.Modules);
                case RegPathType.AppModules:
                case RegPathType.Local:
                    return GetPath(RegPathType.Modules);
            }
            return WithSeparator(GetEngineValue(DirectoriesKey, Path.ToString()) as string);
        }

        /// <summary>
        /// The folder registered for one product (context), else the general one.
        /// </summary>
        public string GetPath(RegPathType Path, string ContextName)
        {
            if (!string.IsNullOrEmpty(ContextName))
            {
                string Folder = WithSeparator(GetEngineValue(ContextsKey + "\\" + ContextName, Path.ToString()) as string);
                if (Folder != "")
                {
                    return Folder;
                }
            }
            return GetPath(Path);
        }

        /// <summary>
        /// The folder of one module: &lt;modules folder&gt;\&lt;name&gt;\ (the folder registered for the
        /// module by RegisterModulePath wins), or the same under the user or network modules folder.
        /// The other path types give the subfolder of that name in the module's folder, for example
        /// &lt;module&gt;\Configuration\. "" when the modules folder is not registered.
        /// </summary>
        public string GetModulePath(RegPathType Path, string ModuleName)
        {
            string Folder;
            switch (Path)
            {
                case RegPathType.UserModules:
                case RegPathType.NetworkModules:
                    return ModuleFolder(GetPath(Path), ModuleName);
            }

            if (!RegisteredModules().TryGetValue(ModuleName, out Folder) || Folder == "")
            {
                Folder = ModuleFolder(GetPath(RegPathType.Modules), ModuleName);
            }
            if (Folder == "")
            {
                return "";
            }
            switch (Path)
            {
                case RegPathType.Engine:
                case RegPathType.Modules:
                case RegPathType.AppModules:
                case RegPathType.Local:
                    return Folder;
            }
            return WithSeparator(System.IO.Path.Combine(Folder, Path.ToString()));
        }

        private static string ModuleFolder(string Root, string ModuleName)
        {
            if (Root == "")
            {
                return "";
            }
            return WithSeparator(System.IO.Path.Combine(Root, ModuleName));
        }

        public string GetUserModulePath(RegPathType Path, string ModuleName)
        {
            return GetModulePath(RegPathType.UserModules, ModuleName);
        }

        /// <summary>
        /// The folders of the modules registered by RegisterModulePath, by name.
        /// </summary>
        private Dictionary<string, string> RegisteredModules()
        {
            Dictionary<string, string> Folders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (RegistryKey Key = GetEngineUserKey(true, false))
            {
                if (Key != null)
                {
                    using (RegistryKey Modules = Key.OpenSubKey(UserModulesKey))
                    {
                        if (Modules != null)
                        {
                            foreach (string Name in Modules.GetValueNames())
                            {
                                Folders[Name] = WithSeparator(Modules.GetValue(Name) as string);
                            }
                        }
                    }
                }
            }
            return Folders;
        }

        public void RegisterModulePath(string moduleName, string path)
        {
            using (RegistryKey Key = GetEngineUserKey(true, true))
            using (RegistryKey Modules = Key.CreateSubKey(UserModulesKey))
            {
                Modules.SetValue(moduleName, path);
            }
        }

        /// <summary>
        /// The folders of the modules registered by RegisterModulePath.
        /// </summary>
        public string[] GetUserModulesPaths()
        {
            return RegisteredModules().Values.ToArray();
        }

        /// <summary>
        /// Every installed module by name: the modules folder, then the user's modules folder, then
        /// the modules registered by RegisterModulePath (a later one of the same name wins).
        /// </summary>
        public Dictionary<string, string> GetAllModulesList()
        {
            Dictionary<string, string> Modules = FindREXModules(GetPath(RegPathType.Modules));
            foreach (KeyValuePair<string, string> Module in FindREXModules(GetPath(RegPathType.UserModules)))
            {
                Modules[Module.Key] = Module.Value;
            }
            foreach (KeyValuePair<string, string> Module in RegisteredModules())
            {
                Modules[Module.Key] = Module.Value;
            }
            return Modules;
        }

        /// <summary>
        /// The modules in a folder: each subfolder holding a library of its own name
        /// (&lt;Path&gt;\&lt;Name&gt;\&lt;Name&gt;.dll), by name, with its folder.
        /// </summary>
        public Dictionary<string, string> FindREXModules(string Path)
        {
            Dictionary<string, string> Modules = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(Path) || !Directory.Exists(Path))
            {
                return Modules;
            }
            foreach (string Folder in Directory.GetDirectories(Path))
            {
                string Name = System.IO.Path.GetFileName(Folder);
                if (File.Exists(System.IO.Path.Combine(Folder, Name + ".dll")))
                {
                    Modules[Name] = WithSeparator(Folder);
                }
            }
            return Modules;
        }

        #endregion
    }
}
